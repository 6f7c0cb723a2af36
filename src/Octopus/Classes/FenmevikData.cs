/*
 * Saves a spreadsheet-sourced product together with its linked web products, images and attribute
 * values, and reconciles that product's market price rows. Product, web-product and attribute
 * saves only append SQL commands and parameters to caller-supplied ArrayLists, so the caller must
 * run that batch afterwards. Image changes, price-row deletions and the per-product price update
 * run at once. Updateprice refreshes prices per market, then removes price rows for markets
 * outside the given list, using a comma-joined id string in an SQL IN filter.
 */
using static ClsFenmevik;
using CrawlerFenmevikEnginDLL;
using CrawlerFenmevikEnginDLL.Markets;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static CrawlerFenmevikEnginDLL.DataConverter;
using System.Data.SqlClient;

namespace Octopus.Classes
{
    class FenmevikData
    {
        /// <summary>
        /// These numbers are stored as a byte in ep_status; CorrectProduct (7) is the default
        /// whenever a product is saved without a status.
        /// </summary>
        public enum ProductStatus
        {
            Irrelevant = 5,
            DifferentProduct = 6,
            CorrectProduct = 7
        }

        #region save
        /// <summary>
        /// Returns false only when an exception is caught. Failed per-product updates show a
        /// message box but still end in true. Commands for the product and its web products are
        /// queued in transaction and parameters, not executed here.
        /// </summary>
        public static bool Save_ExcelProduct_WebProduct(ref int excel_product_id, ClsExcelproducts excelprod, List<ClsProduct> WebProduct_lst, ArrayList transaction, ArrayList parameters , bool UpdateDiffProd_Status= false)
        {
            
            try
            {
                // When set, each web product's Update() runs immediately, before and outside the
                // queued batch; a failure only shows a message.
                if (UpdateDiffProd_Status == true)
                {
                    foreach (var p in WebProduct_lst) // update status of product as different product
                    {
                        if (!p.Update())
                            MessageBox.Show("Not Done");
                    }
                }
                
                ClsExcelproducts existed_row = new ClsExcelproducts();
                // existed_row comes back null when no row has this id, which selects the insert
                // branch below.
                ClsExcelproducts.Functions.GetRecord(string.Format("ep_id = {0}", excel_product_id), out existed_row);

                // Both branches default a missing status to CorrectProduct and force ep_id to the
                // passed id; they differ only in queuing an update or an insert.
                if (existed_row != null)//update
                {
                    excelprod.ep_id = excel_product_id;
                    if (!excelprod.ep_status.HasValue)
                    {
                        excelprod.ep_status = (byte)(ProductStatus.CorrectProduct);
                    }
                    excelprod.UpdateSqlCommands(ref transaction, ref parameters);

                }
                else//new
                {
                    if (!excelprod.ep_status.HasValue)
                    {
                        excelprod.ep_status = (byte)(ProductStatus.CorrectProduct);
                    }
                    excelprod.ep_id = excel_product_id;
                    excelprod.AddSqlCommands(ref transaction, ref parameters);
                }
                List<int> ListOfMarketds = new List<int>();
                List<long> webProductIds = new List<long>();
                foreach (var p in WebProduct_lst)
                {
                    // Web products whose p_ChkDifferentItem is not "0" are linked to this product
                    // and take its barcode when it is non-empty. Those marked "0" are unlinked by
                    // nulling the foreign key with its changed flag set.
                    if (p.p_ChkDifferentItem!="0")
                    {

                    
                        p.p_excelproduct_id = excel_product_id;
                        ListOfMarketds.Add(p.p_market_id.GetValueOrDefault());
                        webProductIds.Add(p.p_id);
                        if (excelprod.ep_Barcode!=null && excelprod.ep_Barcode!="")
                        {
                        p.p_code=excelprod.ep_Barcode;
                        }
                        
                    }
                    else
                    {
                        p.p_excelproduct_id_changed = true;
                        p.p_excelproduct_id = null;
                    }

                    // Every web product queues an update, whether it was linked or unlinked above.
                    if (!p.UpdateSqlCommands(ref transaction, ref parameters))
                        MessageBox.Show("Not Saved");

                }
            }
            catch (Exception ex)
            {
                CGlobal.catchy("In Save ExcelProduct & WebProduct fn ", ex);
                return false;
            }
           
                return true;
        }

        /// <summary>
        /// With a non-empty list, UpdateMarProPrice is called once per distinct market with the
        /// current employee. Price rows for this product in any other market are then deleted. For
        /// example, [3,3,5] gives calls for markets 3 and 5 and the filter "markpr_market_id not in
        /// (3,3,5)". An empty list deletes every price row of the product. Errors are logged and
        /// shown, not rethrown.
        /// </summary>
        public static void Updateprice(List<int> listmarketid, long EXproductid)
        {
            try
            {
                if (listmarketid.Count > 0)
                {

                    foreach (int mark in listmarketid.Distinct())
                    {
                        MarketsHelper.UpdateMarProPrice(EXproductid, mark, null, ClsGlobal.SharedData.currentEmployee.emp_id);
                    }
                    string str = GetMarketIdsAsString(listmarketid);
                    ArrayList prod;
                    ClsMarket_products_prices.Functions.GetRecords(string.Format("markpr_pr_id = {0} and markpr_market_id not in ({1})",
                        EXproductid, str), out prod);
                    DeleteProductPrices(prod);

                }
                else
                {
                    ArrayList prod;
                    ClsMarket_products_prices.Functions.GetRecords(string.Format("markpr_pr_id = {0}",
                    EXproductid), out prod);
                    DeleteProductPrices(prod);
                }
                return;
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ في تحذيث الاسعار");
            }



        }

        /// <summary>
        /// Builds one price row: a location of 0 is stored as null, and the discount flag is kept
        /// only when it equals 1.
        /// </summary>
        private static void UpdatePrice(long Ep_id, int MarketId, decimal NewPrice, DateTime LastUpdate, string productUrl, long EmpId, int? p_id, int? prf_id, int? locationId, byte? Is_disc)
        {
            ArrayList transaction = new ArrayList();
            ArrayList parameter = new ArrayList();
            ClsFenmevikCrawler.ClsMarket_products_prices newprice = new ClsFenmevikCrawler.ClsMarket_products_prices()
            {
                markpr_pr_id = Ep_id,
                markpr_market_id = MarketId,
                markpr_current_price = NewPrice,
                markpr_p_id = p_id,
                markpr_prf_id = prf_id,
                markpr_location_id = locationId == 0 ? null : locationId,
                markpr_updated_date = LastUpdate,
                markpr_is_disc = Is_disc == 1 ? Is_disc : null
            };

            ClsFenmevikCrawler.ClsMarket_products_prices lastprice;

            // The existing row is matched on product id and market id together, so each pair holds
            // at most one price row as seen here; a match means update, otherwise insert.
            ClsFenmevikCrawler.ClsMarket_products_prices.Functions.GetRecord(string.Format("markpr_pr_id = {0}", Ep_id) + string.Format(" AND markpr_market_id = {0}", MarketId), out lastprice);
            if (lastprice != null)
            {



                newprice.UpdateSqlCommands(ref transaction, ref parameter);
            }
            else
            {
                newprice.AddSqlCommands(ref transaction, ref parameter);
            }

            // Unlike the queued saves, this runs its own transaction right away and logs the
            // product URL if it fails.
            if (!ClsFenmevikCrawler.DoTransactions(transaction, parameter))
            {
                ClsFenmevikCrawler.LogError("error on save product prices changed on UpdateMarProPrice(product):product.p_url =  " + productUrl, "UnSavedProduct.txt");
            }

        }

        /// <summary>
        /// Each row is deleted immediately rather than queued; Cast throws if an element is not a
        /// ClsMarket_products_prices.
        /// </summary>
        private static void DeleteProductPrices(ArrayList list)

        {
            var prices = list.Cast<ClsMarket_products_prices>().ToList();
            foreach (var p in prices)
            {
                p.Delete();
            }
        }
        /// <summary>
        /// Joins ids with commas and trims the trailing comma: [3,5] gives "3,5", and an empty list
        /// gives "".
        /// </summary>
        private static string GetMarketIdsAsString(List<int> ListOfMarketds)
        {
            string line = "";
            for (int i = 0; i < ListOfMarketds.Count; i++)
            {
                line = line + ListOfMarketds[i].ToString() + ",";
            }
            if (line != "")
                line = line.Remove(line.Length - 1);
            return line;
        }

        /// <summary>
        /// Same joining as GetMarketIdsAsString, for long ids: [10,42] gives "10,42".
        /// </summary>
        public static string GetproductforfileIds(List<long> listproductfromfile)
        {
            string line = "";
            for (int i = 0; i < listproductfromfile.Count; i++)
            {
                line = line + listproductfromfile[i].ToString() + ",";
            }
            if (line != "")
                line = line.Remove(line.Length - 1);
            return line;
        }

        /// <summary>
        /// Deletions run before additions, each executed immediately. New images get the product id
        /// assigned just before Add.
        /// </summary>
        public static void Save_Changed_in_Images(int excel_product_id, List<ClsExcelproducts_images> NewImages_lst, List<ClsExcelproducts_images> DeletedImages_lst)
        {
            if (DeletedImages_lst.Count > 0)
            {
                foreach (var p in DeletedImages_lst)
                {
                    p.Delete();
                }
            }
            if (NewImages_lst.Count > 0)
            {
                foreach (var image in NewImages_lst)
                {
                    image.ep_img_epid = excel_product_id;
                    image.Add();
                }
            }
        }

        public static void Save_product_value(int excel_product_id,int pav_pl_id,long pav_luv_id,string selectedvalue, string product_value, ArrayList transaction, ArrayList parameters)
        {
            // The queue lengths are recorded so that a failure can remove only the entries this
            // call appended, leaving the caller's earlier commands intact.
            int transactionStart = transaction.Count;
            int parametersStart = parameters.Count;
            try
            {
                        
                ClsProductAttributeValues pav_row;
                // The attribute value is matched by its text, with single quotes doubled for the
                // SQL literal, plus pl and luv ids. Its fields fill the new row below.
                ClsProductAttributeValues.Functions.GetRecord(string.Format(" pav_value = N'{0}' and pav_pl_id ={1} ", (product_value ?? "").Replace("'", "''"), pav_pl_id
                  ) + string.Format("AND pav_luv_id = {0}", pav_luv_id), out pav_row);

                ClsExcelProductValues existed_row = new ClsExcelProductValues();

                ArrayList existed_rows;
                // Queues deletion of this product's values under every other pl id, so that after
                // the batch runs only values for pav_pl_id remain.
                ClsExcelProductValues.Functions.GetRecords((string.Format("epv_ep_id = {0} AND epv_pav_pl_id <> {1}", excel_product_id, pav_pl_id)), out existed_rows);
                List<ClsExcelProductValues> rows = existed_rows.Cast<ClsExcelProductValues>().ToList();
                if (existed_rows!=null)
                {
                    foreach (var row in rows)
                        row.DeleteSqlCommands(ref transaction,ref parameters);

                }
                // Any existing row for the same pl and luv is also deleted, so the insert below
                // replaces it rather than duplicating it.
                ClsExcelProductValues.Functions.GetRecord(string.Format("epv_ep_id = {0} AND epv_pav_pl_id = {1}", excel_product_id, pav_pl_id)
                    + string.Format("AND epv_pav_luv_id = {0}", pav_row.pav_luv_id), out existed_row);
                if (existed_row != null)
                {
                    existed_row.DeleteSqlCommands(ref transaction, ref parameters);
                }
                // The new row copies ids, English value and status from the matched attribute row,
                // but stores the caller's product_value as the value text.
                ClsExcelProductValues newRow = new ClsExcelProductValues();

                newRow.epv_ep_id = excel_product_id;
                newRow.epv_pav_luv_id = pav_row.pav_luv_id;
                newRow.epv_pav_pl_id = pav_row.pav_pl_id;
                newRow.epv_pav_title_id = pav_row.pav_title_id;
                newRow.epv_pav_value = product_value;
                newRow.epv_pav_value_en = pav_row.pav_value_en;
                newRow.status = pav_row.status;

                newRow.AddSqlCommands(ref transaction, ref parameters);

            }
            catch (Exception ex)
            {
                // Trims the queues back to their starting lengths. For example, with 4 commands
                // before the call and 7 after, the 3 added here are removed.
                if (transaction.Count > transactionStart)
                    transaction.RemoveRange(transactionStart, transaction.Count - transactionStart);
                if (parameters.Count > parametersStart)
                    parameters.RemoveRange(parametersStart, parameters.Count - parametersStart);
                ClsFenmevik.LogError(ex, "Error in Save_product_value");
                MessageBox.Show("حدث خطأ اثناء الحفظ");
            }
        }
        #endregion



    }
}
