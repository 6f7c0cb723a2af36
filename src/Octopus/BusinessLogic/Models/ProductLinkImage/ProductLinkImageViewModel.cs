/*
 * Holds one image of a product as ProductLinkImageService.GetProductImages builds it; the nullable
 * fields stay null when the database value is missing.
 */
using System;

namespace Octopus.BusinessLogic.Models.ProductLinkImage
{
    public class ProductLinkImageViewModel
    {
        public long ImageId { get; set; }
        public string ImageUpoadedUrl { get; set; }
        public string ImageOriginalUrl { get; set; }
        public Nullable <long> ImageGroup { get; set; }
        public Nullable<long> ImageSize { get; set; }
        public Nullable<DateTime> ImageSaveDate { get; set; }
        public bool ImageIsPrimary { get; set; }
    }
}
