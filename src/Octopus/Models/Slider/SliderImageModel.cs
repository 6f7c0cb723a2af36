namespace Octopus.Models.Slider
{
    /// <summary>
    /// One image of a slider: its address and its place in the slider.
    /// </summary>
    public class SliderImageModel
    {
        public int SliderImageId { get; set; }
        public string SliderImageUrl { get; set; }
        public int SliderImageOrder { get; set; }
    }
}
