/*
 * The body that SliderSerivce.UpdateSliderImages serializes and sends with a PUT.
 */
using Octopus.Models.Slider;
using System.Collections.Generic;

namespace Octopus.BusinessLogic.Requests.Slider
{
    public class SliderUpdateRequest
    {
        public List<SliderImageModel> sliderImages{ get; set; }
    }
}
