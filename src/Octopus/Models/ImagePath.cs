namespace Octopus.Models
{
    /// <summary>
    /// Where one product image can be read from: the local (crawler) copy and the web address.
    /// </summary>
    public class ImagePath
    {
        public string ImageLocalName { get; set; }
        public string ImageUrl { get; set; }
    }
}
