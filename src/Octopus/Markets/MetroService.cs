/*
 * Imports one market price sheet into the product-for-files store through two entry points, Start5
 * and Start3, which differ in their columns, file format number and discount handling. Each one
 * warns when the file is older than one already logged, then splits the rows with
 * SpliteDataTableToList at a size of 500. Within each table the rows are processed in parallel:
 * each row is matched against stored products, and MarketHelper.SaveProduct queues its statements
 * into lists shared under _IdLock. Those statements are committed in one DoTransactions call per
 * table, and then market prices are refreshed for the ids collected. After the last table the pull
 * is logged and a summary message is returned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Octopus.Markets
{
    public class MetroService
    {
        /// <summary>
        /// Guards all state the parallel row loops change: the message string, the counters, Count,
        /// and the statement and id lists passed to SaveProduct. It is static, so concurrent calls
        /// to Start5 and Start3 also serialize on it.
        /// </summary>
        private static readonly object _IdLock = new object();
        #region Price Update
        /// <summary>
        /// Reads the AR_Description, Linecode, Metro_Price and Alias columns and logs the pull as
        /// format 1. It returns the gathered user message, which holds row errors, failed-table
        /// notices and a closing summary. It returns an empty string when the user cancels the
        /// old-file warning, and only the text gathered so far when an exception stops the import.
        /// </summary>
        public static String Start5(string sheetName, int market_id, DataTable ExcelsheetData,
           string path)
        {
            #region MyRegion
            string specificMarket_UserMessag = string.Empty;
            // Server time, not local time, is stamped on saved products and marks the start of the
            // pull in the file log.
            var ServerDate = CGlobal.GetServerDateTime();
            var relatedProducts = 0;
            var updatedProducts = 0;
            var addedProducts = 0;
            // Passed by ref to SaveProduct, which may change it; row error messages show Count +
            // 1.
            var Count = 1;
            var columnName = "";
            var pricechangecount = 0;
            // Stored with the file log; the old-file lookup compares only logs that have the same
            // format and market.
            var fileFormat = 1;
            #endregion
           
            try
            {
                #region MyRegion
                // Works on the table returned for the AR_Description column rather than on the raw
                // sheet, and blocks synchronously on the call.
                var _myExcelDataTable = MarketHelper.CheckUniquenessDataInExcelFile(ExcelsheetData, "AR_Description").GetAwaiter().GetResult();

                #region "Check File's LastDateModified" Logs in DB
                var fileInfo = new System.IO.FileInfo(path);
                var file = new ClsFenmevik.ClsPull_file_logs();
                // Looks for an earlier pull of this market and format whose recorded file date is
                // later than this file's last write time. The date is formatted in the invariant
                // culture, so the SQL literal keeps the same shape under any regional settings.
                ClsFenmevik.ClsPull_file_logs.Functions.GetRecord($"pfl_fileLastModifiedDate > '{fileInfo.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)}' " +
                                                      $"and pfl_format = {fileFormat} and pfl_market_id = {market_id}", out file);
                if (file != null)
                {
                    DialogResult canContinue = System.Windows.Forms.MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n هل تريد استكمال السحب ؟",
                        "تحذير", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    // Cancel ends the import before anything is written and returns an empty
                    // message; OK carries on.
                    if (canContinue == DialogResult.Cancel)
                        return ("");
                }
                #endregion 
                #endregion
                var pullStartDatetime = ServerDate;
                

                // Each resulting table is a unit of commit, with its own statement lists and
                // counter snapshot, so a failure loses only that table.
                List<DataTable> splitDataTable = MarketHelper.SpliteDataTableToList(_myExcelDataTable,500);
                foreach(var table in splitDataTable)
                {
                     
                        // Filled by SaveProduct for every row of this table and sent in a single
                        // DoTransactions call after the parallel loop.
                        ArrayList transaction = new ArrayList();
                        ArrayList parameters = new ArrayList();

                        // Ids gathered by SaveProduct for this table, then passed to
                        // UpdateMarketProductPrice.
                        List<int> EpIds = new List<int>();
                        var addedBefore = addedProducts;
                        var updatedBefore = updatedProducts;
                        var linkedBefore = relatedProducts;
                        var priceChangeBefore = pricechangecount;
                        // The blocking GetResult makes the caller wait until every row of the
                        // table has run, so the commit below sees the complete lists.
                        Task.Run(() =>
                        {
                            // Rows run concurrently in no set order; every change they make to
                            // shared values happens inside lock (_IdLock).
                            Parallel.ForEach(table.AsEnumerable(), item =>
                            {
                                #region Parsing Product from Excel Row
                                var productnew = new ClsFenmevik.ClsProduct_for_files();
                                

                                #region Product Name With KeyHint
                                productnew.prf_name_ar = item["AR_Description"].ToString();
                                #endregion
                                productnew.prf_internalMarketProductID = item["Linecode"].ToString();
                                var priceString = item["Metro_Price"].ToString().Trim();
                                // ValidatePrice reworks the raw text first. If the result does not
                                // parse as a decimal, the row is reported and skipped.
                                var validatedPrice = MarketHelper.ValidatePrice(priceString);
                                if (decimal.TryParse(validatedPrice.Trim(), out decimal cashPrice))
                                {
                                    // A zero price leaves prf_price unassigned, so a 0 in the
                                    // sheet is not written as a price; any other parsed value is
                                    // kept.
                                    if (cashPrice != 0)
                                        productnew.prf_price = cashPrice;
                                }
                                else
                                {
                                    // Count gives no exact row number under parallel order.
                                    lock (_IdLock)
                                    {
                                        specificMarket_UserMessag =
                            $"{specificMarket_UserMessag}حدث خطأ اثناء سحب ورقة عمل {sheetName}\n" +
                            $"تاكد ان سعر السلعة(KHZ_Price) صحيح في الصف رقم( {Count + 1} )" +
                            "\n\n";
                                    }
                                    // Ends only this row's lambda; the other rows and the table's
                                    // commit still run.
                                    return;
                                }
                                productnew.prf_market_id = market_id;
                                // The Alias cell is split into a barcode list. Its first entry
                                // becomes prf_barcode, or null when the list is empty, and the
                                // whole list goes to SaveProduct.
                                var barCodes = MarketHelper.SpliteGitns(item["Alias"] != null ? item["Alias"].ToString() : "");
                                productnew.prf_barcode = barCodes.Count() > 0 ? barCodes[0] : null;

                                #region Strongly Matching (HmCode , Barcode)
                                string query = string.Empty;
                                // When a name is present, the condition comes from
                                // BuildProductConditionQuery. An empty name falls back to a
                                // condition on the market alone, alongside the Linecode value
                                // passed to the lookup.
                                if (!string.IsNullOrEmpty(productnew.prf_name_ar))
                                {
                                    query = MarketHelper.BuildProductConditionQuery(market_id, productnew);

                                }
                                else
                                {
                                    query = $"prf_market_id = {market_id} ";
                                }
                                #endregion Strongly Matching (HmCode , Barcode)

                                var product = new ClsFenmevik.ClsProduct_for_files();
                                // product is null when no stored record matches; otherwise it is
                                // the stored record whose system id and price drive the branches
                                // below.
                                MarketHelper.CheckAndGetIfProductForFilesExistInDb(productnew.prf_internalMarketProductID, query, out product);
                                #endregion Product Name With KeyHint

                                #region Save To Datatabase
                                // A stored match already linked to a system product hands that
                                // link to the new record and is counted as previously linked.
                                if (product != null && product.prf_product_sys_id.HasValue)
                                {
                                    productnew.prf_product_sys_id = product.prf_product_sys_id;
                                    lock (_IdLock) relatedProducts++;
                                }

                                if (product != null)
                                {
                                    lock (_IdLock)
                                    {
                                        // Counts a matched product whose stored price differs from
                                        // the value read from the sheet.
                                        if (product.prf_price != productnew.prf_price)
                                        {
                                            pricechangecount++;
                                        }
                                        // SaveProduct takes Count, the counters and the statement
                                        // and id lists by ref, so the call must stay under
                                        // _IdLock. Its returned text joins the message.
                                        specificMarket_UserMessag += MarketHelper.SaveProduct(product, productnew, ServerDate, ref Count, ref updatedProducts, ref addedProducts, ref transaction, ref parameters, ref EpIds, barCodes);
                                    }                                   
                                }
                                else
                                {
                                    lock (_IdLock)
                                    {
                                        // Passing null instead of a stored record is how an
                                        // unmatched row is saved.
                                        specificMarket_UserMessag += MarketHelper.SaveProduct(null, productnew, ServerDate, ref Count, ref updatedProducts, ref addedProducts, ref transaction, ref parameters, ref EpIds, barCodes);
                                    }
                                }
                                #endregion

                            });
                        }).GetAwaiter().GetResult();
                        // A failed chunk is logged and its rows are taken out of the counters;
                        // later chunks still run.
                        if (!ClsFenmevik.DoTransactions(transaction, parameters))
                        {
                            ClsFenmevik.LogError("************ Error in transactions **************");
                            addedProducts = addedBefore;
                            updatedProducts = updatedBefore;
                            relatedProducts = linkedBefore;
                            pricechangecount = priceChangeBefore;
                            specificMarket_UserMessag += "حدث خطأ اثناء حفظ دفعة من ورقة عمل " + sheetName + "\n\n";
                        }
                        // Runs after every table, whether or not its commit succeeded, with the
                        // ids gathered for that table.
                        MarketHelper.UpdateMarketProductPrice(market_id, EpIds);
                    
                }
                var pullEndDatetime = CGlobal.GetServerDateTime();
                // Logs two totals: products pulled (added + updated) and products with a new price
                // (price changes + added). For example, 300 added, 200 updated and 50 price
                // changes are logged as 500 and 350. A logging failure only adds a notice.
                if (!MarketHelper.LogFileInformations(path, market_id,
                    addedProducts + updatedProducts, (pricechangecount +
                    addedProducts), fileFormat, pullStartDatetime, pullEndDatetime))
                    specificMarket_UserMessag += "حدث خطأ اثناء حفظ بيانات الملف";
                // The summary uses the counters as they stand after the counts of any failed
                // tables were taken out.
                specificMarket_UserMessag += $"تم سحب ( {addedProducts + updatedProducts} )" + "سلعة من ورقة عمل ( " +
                                             sheetName +
                                             " )" + $"\n   تم اضافة ( {addedProducts} ) سلعة" +
                                             $"\n   تم تعديل ( {updatedProducts} ) سلعة ** منهم " +
                                             $" ( {relatedProducts} ) سلعة مربوطة سابقا" + $"\nتم تعديل اسعار ({pricechangecount}) سلعة" +
                                             $"\n";


            }
            catch (Exception ex)
            {
                // Any exception that escapes the loop, including one rethrown from the parallel
                // rows, lands here. The user gets two message boxes, the error is logged and no
                // summary is added.
                Count++;
                MessageBox.Show("Error in Row  = " + Count + " Column" + columnName);
                MessageBox.Show("حدث خطأ اثناء الحفظ برجاء المحاولة مرة اخري");
                ClsFenmevik.LogError(ex);
            }

            return (specificMarket_UserMessag);
        }
        /// <summary>
        /// Reads the columns with Arabic headers into the name, the internal product id and the
        /// price, and logs the pull as format 2. Matching always uses BuildProductConditionQuery
        /// and passes no barcodes. When the file name contains "discount", each row also records
        /// discount dates and the price that was stored before.
        /// </summary>
        public static String Start3(string sheetName, int market_id, DataTable ExcelsheetData,
            string path)
        {
            string specificMarket_UserMessag = string.Empty;
            var linkedProducts = 0;
            var updatedProducts = 0;
            var addedProducts = 0;
            // Starts at 0 here, while Start5 starts at 1, so row numbers in messages come out one
            // lower.
            var Count = 0;
            var columnName = "";
            var pricechangecount = 0;
            // Format 2 keeps this layout's file logs and old-file checks apart from format 1 pulls
            // of the same market.
            var fileFormat = 2;
            var ServerDate = CGlobal.GetServerDateTime();
            try
            {
                #region MyRegion

                var _myExcelDataTable = MarketHelper.CheckUniquenessDataInExcelFile(ExcelsheetData, "الصنف").GetAwaiter().GetResult();

                #region "Check File's LastDateModified" Logs in DB
                var fileInfo = new System.IO.FileInfo(path);
                var file = new ClsFenmevik.ClsPull_file_logs();
                ClsFenmevik.ClsPull_file_logs.Functions.GetRecord($"pfl_fileLastModifiedDate > '{fileInfo.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)}' " +
                                                      $"and pfl_format = {fileFormat} and pfl_market_id = {market_id}", out file);
                if (file != null)
                {
                    DialogResult canContinue = System.Windows.Forms.MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n هل تريد استكمال السحب ؟",
                        "تحذير", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    if (canContinue == DialogResult.Cancel)
                        return ("");
                }
                #endregion

                var fileName = System.IO.Path.GetFileName(path);
 
                var IsDiscountFile = false;  
                var discountstartdate = DateTime.Now;
                var discountenddate = DateTime.Now;
                // The ordinal, case-sensitive match on the file name makes every row of the file a
                // discount row. GetStartDateAndEndDateForDiscount then fills the two dates from
                // the name.
                if (fileName.Contains("discount"))
                {
                    MarketHelper.GetStartDateAndEndDateForDiscount(fileName, ref discountstartdate, ref discountenddate);
                    IsDiscountFile = true;
                }
                #endregion
                var pullStartDatetime = ServerDate;

                List<DataTable> splitDataTable = MarketHelper.SpliteDataTableToList(_myExcelDataTable, 500);
                
                foreach (var table in splitDataTable)
                {
                    ArrayList transaction = new ArrayList();
                    ArrayList parameters = new ArrayList();
                    List<int> EpIds = new List<int>();
                    var addedBefore = addedProducts;
                    var updatedBefore = updatedProducts;
                    var linkedBefore = linkedProducts;
                    var priceChangeBefore = pricechangecount;
                    Task.Run(() =>
                    {
                        Parallel.ForEach(table.AsEnumerable(), item =>
                        {
                            #region Parsing Product from Excel Row
                            var productnew = new ClsFenmevik.ClsProduct_for_files();
                            #region Product Name With KeyHint
                            productnew.prf_name_ar = item["الصنف"].ToString();
                            #endregion
                            productnew.prf_internalMarketProductID = item["الكود"].ToString();
                            var priceString = item["السعر"].ToString().Trim();
                            var validatedPrice = MarketHelper.ValidatePrice(priceString);
                            if (decimal.TryParse(validatedPrice, out decimal realPrice))
                            {
                                // As in Start5, a zero price leaves prf_price unassigned.
                                if ((realPrice!= 0))
                                    productnew.prf_price = realPrice;
                            }
                            else
                            {
                                lock (_IdLock)
                                {
                                    specificMarket_UserMessag =
                                       $"{specificMarket_UserMessag}حدث خطأ اثناء سحب ورقة عمل {sheetName}\n" +
                                        $"تاكد ان سعر السلعة صحيح في الصف رقم( {Count + 1} )" +
                                       "\n\n";
                                }
                                return;
                            }
                            productnew.prf_market_id = market_id;
                            #region Strongly Matching (HmCode , Barcode)
                            // Built from the row even when the name cell is empty.
                            var query = MarketHelper.BuildProductConditionQuery(market_id, productnew);
                        
                            #endregion Strongly Matching (HmCode , Barcode)
                          
                            var product = new ClsFenmevik.ClsProduct_for_files();
                            MarketHelper.CheckAndGetIfProductForFilesExistInDb(productnew.prf_internalMarketProductID, query,out product);
                            #endregion Product Name With KeyHint

                            #region Save To Datatabase
                            if (IsDiscountFile == true)
                            {
                                // On a discount row the stored price, or null when nothing
                                // matched, becomes the original price, and prf_price keeps the
                                // price from the sheet.
                                productnew.prf_orignal_price = product?.prf_price;
                                productnew.prf_discount_startdate = discountstartdate;
                                productnew.prf_discountenddate = discountenddate;
                            }
                            if (product != null && product.prf_product_sys_id.HasValue)
                            {
                                productnew.prf_product_sys_id = product.prf_product_sys_id;
                                lock (_IdLock) linkedProducts++;
                            }

                            if (product != null)
                            {
                                lock (_IdLock)
                                {
                                    // Counted under the same lock as the SaveProduct call.
                                    if (product.prf_price != productnew.prf_price)
                                    {
                                        pricechangecount++;
                                    }
                                    specificMarket_UserMessag =
                                        $"{specificMarket_UserMessag}{MarketHelper.SaveProduct(product, productnew, ServerDate, ref Count, ref updatedProducts, ref addedProducts, ref transaction, ref parameters,ref EpIds)}";
                                }
                            }
                            else
                            {
                                lock (_IdLock)
                                {
                                    specificMarket_UserMessag =
                                        $"{specificMarket_UserMessag}{MarketHelper.SaveProduct(null, productnew, ServerDate, ref Count, ref updatedProducts, ref addedProducts, ref transaction, ref parameters, ref EpIds)}";
                                }
                            }
                            #endregion

                        });
                    }).GetAwaiter().GetResult();
                    // A failed commit is logged, its counts are undone and a notice is added; the
                    // next table still runs.
                    if (!ClsFenmevik.DoTransactions(transaction, parameters))
                    {
                        ClsFenmevik.LogError("************* Error in transaction ***************");
                        addedProducts = addedBefore;
                        updatedProducts = updatedBefore;
                        linkedProducts = linkedBefore;
                        pricechangecount = priceChangeBefore;
                        specificMarket_UserMessag += "حدث خطأ اثناء حفظ دفعة من ورقة عمل " + sheetName + "\n\n";
                    }
                    // Refreshed with this table's ids even when its commit failed.
                    MarketHelper.UpdateMarketProductPrice(market_id, EpIds);
                }

                var pullEndDatetime = CGlobal.GetServerDateTime();
                // Same two totals as Start5, logged under format 2.
                if (!MarketHelper.LogFileInformations(path, market_id,
                    addedProducts + updatedProducts, (pricechangecount +
                    addedProducts), fileFormat, pullStartDatetime, pullEndDatetime))
                    specificMarket_UserMessag += "حدث خطأ اثناء حفظ بيانات الملف";
                specificMarket_UserMessag +=  $"تم سحب ( {addedProducts+ updatedProducts} )" + "سلعة من ورقة عمل ( " +
                              sheetName +
                              " )" + $"\n   تم اضافة ( {addedProducts} ) سلعة" +
                              $"\n   تم تعديل ( {updatedProducts} ) سلعة ** منهم " +
                              $" ( {linkedProducts} ) سلعة مربوطة سابقا" + $"\nتم تعديل اسعار ({pricechangecount}) سلعة" +
                              $"\n";
            
            }
            catch (Exception ex)
            {
                // Same handling as Start5: two message boxes, an error log entry and no summary.
                Count++;
                MessageBox.Show("Error in Row  = " + Count + " Column" + columnName);
                MessageBox.Show("حدث خطأ اثناء الحفظ برجاء المحاولة مرة اخري");
                ClsFenmevik.LogError(ex);
            }

            return (specificMarket_UserMessag);
        }
        #endregion

    
    }

}
