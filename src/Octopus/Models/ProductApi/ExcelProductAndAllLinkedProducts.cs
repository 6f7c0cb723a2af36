using System.Collections.Generic;

namespace Octopus.Models.ProductApi
{
    /// <summary>
    /// The online server's last state of an excel product and of all products linked to it
    /// (api/v2/desktop/{id}).
    /// </summary>
    public class ExcelProductAndAllLinkedProducts
    {
        public ExcelProduct ExcelProduct { get; set; }
        public List<LinkedProducts> Products { get; set; }
        public List<LinkedProducts> Productforfiles { get; set; }
    }
}
