using System.Collections.Generic;

namespace Octopus.Models.Slider
{
    /// <summary>
    /// A slider with its images, as the online service returns it (api/v2/slider/{id}).
    /// </summary>
    public class SliderModel
    {
        public int SliderId { get; set; }
        public string SliderName { get; set; }
        public List<SliderImageModel> SliderImages { get; set; }
    }
}
