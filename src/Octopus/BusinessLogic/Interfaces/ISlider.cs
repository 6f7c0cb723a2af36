/*
 * Contract for reading a slider's images and updating them, each call keyed by slider id.
 */
using Octopus.BusinessLogic.Requests.Slider;
using Octopus.Models.Slider;

namespace Octopus.BusinessLogic.Interfaces
{
    public interface ISlider
    {
        SliderModel GetAllSliderImages(int sliderId);
        SliderModel UpdateSliderImages(int sliderId, SliderUpdateRequest sliderUpdateRequest);    
    }
}
