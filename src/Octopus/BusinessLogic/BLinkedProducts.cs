/*
 * Lists the excel products of one product line, each with its number of images. GetProductsQuery
 * formats the line id into a grouped SQL query, the shared ClsFenmevik.sqlEngine reads it into a
 * DataTable, and GetProducts turns every row into a LinkedProductsModel.
 */
using GenericDBEngine;
using Octopus.BusinessLogic.BusinessLogicGlobal;
using Octopus.Models;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Octopus.BusinessLogic
{
    public static class BLinkedProducts
    {

       public static List< LinkedProductsModel> GetProducts(long productLineId)
        {
            

            var resposn = new DataTable();
            var resp = new List<LinkedProductsModel>();

            // ReadData assigns resposn through its out parameter, so the table created above is
            // replaced.
            ClsFenmevik.sqlEngine.ReadData(GetProductsQuery(productLineId), out resposn);

            foreach(DataRow dr in resposn.Rows)
            {
                var m = new LinkedProductsModel();
                m.Id = long.Parse(dr["ep_id"].ToString());
                m.BarCode = dr["ep_Barcode"].ToString();
                m.NameAr = dr["ep_arabicName"].ToString();
                m.NameEn = dr["ep_englishName"].ToString();
                // imgcnt is a COUNT over a left-joined column, so a product without images gives
                // 0, not null.
                m.ImgCnt = int.Parse(dr["imgcnt"].ToString());
                resp.Add(m);
            }
            return resp;

        }
        static string GetProductsQuery(long productLineId)
        {
            return
            string.Format(@"select ep.ep_id,ep_Barcode,ep_englishName,ep.ep_arabicName,count(img.ep_img_id) as imgcnt
                            from excelproducts ep
                            left join excelproducts_images img on ep.ep_id = img.ep_img_epid
                            where ep_productline = {0}
                            group by ep.ep_id,ep_Barcode,ep_englishName,ep.ep_arabicName",productLineId);
        }


        
    }
}
