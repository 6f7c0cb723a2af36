using static ClsFenmevik;
using Octopus.BusinessLogic.Models.ProductLinkImage;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Octopus.BusinessLogic.Interfaces.ProductLinkImage
{
    public interface IProductLinkImageService
    {


        /// <summary>
        /// Return Product Images 
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>

        Task<IEnumerable<ProductLinkImageViewModel>> GetProductImages(long productId);


        /// <summary>
        /// Return Product Information
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        Task<ClsExcelproducts> GetProductInormation(long productId);

        /// <summary>
        /// Return Image Size configuration array , Image size from , To
        /// </summary>
        /// <returns></returns>
        System.Threading.Tasks.Task<IEnumerable<(int SizeFrom, long SizeTo)>> GetImageSizesConfiguration();


        /// <summary>
        /// Return Lookup values Image Sizes
        /// </summary>
        /// <returns></returns>
        System.Threading.Tasks.Task<IEnumerable<ClsLookup_values>> GetImageSizesLookUps();


    }
}
