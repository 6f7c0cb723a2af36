using Octopus.BusinessLogic.Requests.Slider;
using Octopus.Models.Category.Drop_down;
using Octopus.Models.CategoryAdImage;
using Octopus.Models.ModifitSliderToAsset;
using Octopus.Models.NumberOfProducts.UI_Asset;
using Octopus.Models.PriceRange;
using Octopus.Models.Slider;
using Octopus.ViewModels.Category;
using Octopus.ViewModels.Category.Drop_down;
using Octopus.ViewModels.CategoryAdImage;
using Octopus.ViewModels.IconCatygory;
using Octopus.ViewModels.ModifitSliderToAsset;
using Octopus.ViewModels.NumberOfProducts.UI_Asset;
using Octopus.ViewModels.PriceRange;
using Octopus.ViewModels.Shared;

namespace Octopus.BusinessLogic.Interfaces
{
    /// <summary>
    /// Slider images are addressed by slider id, and an update returns the resulting slider.
    /// </summary>
    public interface ISlider
    {
        SliderModel GetAllSliderImages(int sliderId);
        SliderModel UpdateSliderImages(int sliderId, SliderUpdateRequest sliderUpdateRequest);    
    }
}
