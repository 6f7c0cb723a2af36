/*
 * Gathers image data for an excel product: its images merged from two tables, its record, the
 * configured image sizes and the image-size lookups. Each method runs its blocking database work
 * inside Task.Run and awaits it. GetProductImages and GetImageSizesConfiguration open their own
 * SqlEngine on ClsFenmevik.ConnectionString, and the other two go through the record classes' own
 * loaders.
 */
using static ClsFenmevik;
using GenericDBEngine;
using Octopus.BusinessLogic.Interfaces.ProductLinkImage;
using Octopus.BusinessLogic.Models.ProductLinkImage;
using Octopus.Classes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace Octopus.BusinessLogic.Services.ProductLinkImage
{
    public class ProductLinkImageService : IProductLinkImageService
    {
        /// <summary>
        /// Merges two sources. The first is the [Image] rows of the products linked to the excel
        /// product whose local name is not yet in excelproducts_images, so their left-joined
        /// columns are null. The second is every excelproducts_images row of the product, with an
        /// empty img_path. All four {0} take the excel product id. DESC on the group id puts null
        /// groups last in SQL Server.
        /// </summary>
        private const string _productImagesQuery = @"select * from 
                                           (select p_img.img_localName, ep_img.ep_img_size, p_img.img_id, ep_img_groupid, ep_img_primary,
                                            format(ep_img_updatedate, 'yyyy-MM-dd HH:mm:ss') as ep_img_updatedate, p_img.img_path
                                            from[Image] as p_img
                                            inner join Product pr on p_excelproduct_id = {0} and pr.p_id = p_img.img_p_id  
                                            left join  excelproducts_images ep_img on ep_img.ep_img_epid = {0} and ep_img_path = p_img.img_localName 
                                            where img_localName not in
                                                                      (select excelproducts_images.ep_img_path
                                                                       from excelproducts_images
                                                                       where excelproducts_images.ep_img_epid = {0} )
                                                                       union
                                                                       select excelproducts_images.ep_img_path  , excelproducts_images.ep_img_size ,
                                                                       excelproducts_images.ep_img_id , excelproducts_images.ep_img_groupid ,
                                                                       excelproducts_images.ep_img_primary , format(excelproducts_images.ep_img_updatedate, 'yyyy-MM-dd HH:mm:ss') as ep_img_updatedate
                                                                        , ''
                                                                       from excelproducts_images where excelproducts_images.ep_img_epid = {0})  images
                                                                       order by images.ep_img_groupid DESC"; public async Task<IEnumerable<ProductLinkImageViewModel>>  GetProductImages(long productId)
        {
            var query = string.Format(_productImagesQuery, productId);
            return await Task.Run(() =>
            {
                // Uses its own SqlEngine, not the shared ClsFenmevik.sqlEngine.
                SqlEngine db = new SqlEngine(ClsFenmevik.ConnectionString);
                DataTable dt;
                db.ReadData(query, out dt);
                List<ProductLinkImageViewModel> response = new List<ProductLinkImageViewModel>(); 
                foreach(DataRow dr in dt.Rows)
                {
                    var image = new ProductLinkImageViewModel();
                    // UNION takes its column names from the first branch. So for
                    // excelproducts_images rows, img_id is ep_img_id, img_localName is ep_img_path
                    // and img_path is empty.
                    var img_id = dr["img_id"];
                    var img_localName = dr["img_localName"];
                    var img_path = dr["img_path"];
                    var ep_img_updatedate = dr["ep_img_updatedate"];
                    var ep_img_primary = dr["ep_img_primary"];
                    var ep_img_groupid = dr["ep_img_groupid"];
                    var ep_img_size = dr["ep_img_size"];
                    image.ImageId = long.Parse(img_id.ToString());
                    image.ImageUpoadedUrl = img_localName.ToString();
                    image.ImageOriginalUrl = img_path.ToString();
                    // The date comes back as FORMAT text. DBNull or empty text leaves
                    // ImageSaveDate null; otherwise Convert.ToDateTime parses the yyyy-MM-dd
                    // HH:mm:ss string.
                    if (ep_img_updatedate != DBNull.Value && !string.IsNullOrEmpty(ep_img_updatedate.ToString()))
                        image.ImageSaveDate = Convert.ToDateTime(ep_img_updatedate);
                    if (ep_img_groupid != DBNull.Value)
                        image.ImageGroup = Convert.ToInt64(ep_img_groupid);
                    if(ep_img_size != DBNull.Value)
                        image.ImageSize = Convert.ToInt64(ep_img_size);
                    // A null flag, as on every [Image]-only row, counts as not primary.
                    if (ep_img_primary != DBNull.Value)
                        image.ImageIsPrimary = Convert.ToBoolean(ep_img_primary);
                    else
                        image.ImageIsPrimary = false;
                    response.Add(image);
                }
                            return response;


                            })
             ;
        }

        /// <summary>
        /// Loads the record with GetRecord on a background thread; its outcome is not checked, so
        /// the object is returned either way.
        /// </summary>
        public async Task<ClsExcelproducts> GetProductInormation(long productId)
        {
            return await Task.Run(() => {


                ClsExcelproducts res = new ClsExcelproducts(productId);
                res.GetRecord(); 
                return res; 
            });
        } 
        /// <summary>
        /// Returns (ctsett_id, ctsett_value) pairs for the small, medium and big size rows. A
        /// missing row is simply absent, so fewer than three pairs can come back.
        /// </summary>
        public async Task<IEnumerable<(int, long)>> GetImageSizesConfiguration()
        {
            var sql = string.Format(@"select ctsett_id as id ,ctsett_value as size from config_settings
                            where ctsett_id in({0},{1},{2})"
            ,CGlobal.ImageSizes.Small.GetHashCode() , CGlobal.ImageSizes.Medium.GetHashCode() ,CGlobal.ImageSizes.Big.GetHashCode());


            var res = new List<(int, long)>();
            var dt = new DataTable();


            // The lambda fills the captured res, which is returned only after the await, so the
            // list is complete by then.
            await Task.Run(() =>
            {
                SqlEngine SqlEngine = new SqlEngine(ClsFenmevik.ConnectionString);
                SqlEngine.ReadData(sql, out dt);

                foreach(DataRow dr in dt.Rows)
                {
                    var id = int.Parse(dr["id"].ToString());
                    // A DBNull or non-integer value makes long.Parse throw, and the awaited task
                    // then fails with that exception.
                    var size = long.Parse(dr["size"].ToString()); 
                    res.Add((id, size)); 
                }
                
            });

            return res; 
        }

        /// <summary>
        /// Reads the lookup_values rows under the Imagesize title (3).
        /// </summary>
        public async Task<IEnumerable<ClsLookup_values>> GetImageSizesLookUps()
        {
            ArrayList dbResult = null; 

            await Task.Run(() => {
                ClsLookup_values.Functions.GetRecords(string.Format(@"luv_title_id = {0}", ClsGlobal.LookUpTitles.Imagesize.GetHashCode()), out dbResult);  
            });
            List<ClsLookup_values> result = new List<ClsLookup_values>();
            // If GetRecords leaves the list null, an empty list is returned instead.
            if (dbResult != null)
                result = dbResult.Cast<ClsLookup_values>().ToList();
            return result; 
        }
    }
}
