using Octopus.Models.ProductApi;
using System.Collections.Generic;

namespace Octopus.BusinessLogic.Interfaces
{
    /// <summary>
    /// Reads current product price data from the online server.
    /// </summary>
    public interface IProductDataOnLine
    {
        /// <summary>
        /// rest client take productId then return the last Update for this product from server 
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        ExcelProductAndAllLinkedProducts GetLastUpdateForExcelProductFromOnlineServer(long productId);

        /// <summary>
        /// rest client take productId then return one product that has multivle links (price location)
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        List<MultiplePriceProducts> GetMultiplePriceLocations(int productId);

    }
}
