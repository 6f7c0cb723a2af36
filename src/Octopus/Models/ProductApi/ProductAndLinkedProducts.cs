/*
 * Groups one Excel product with its matching product and product-for-files links.
 */
namespace Octopus.Models.ProductApi
{
    public class ProductAndLinkedProducts
    {
        public ExcelProduct ExcelProduct { get; set; }
        public LinkedProducts Product { get; set; }

        public LinkedProducts Productforfiles { get; set; }
    }
}
