/*
 * Imports a sheet with Name and price columns into the product-for-files store and logs the pull
 * as format 1. Start warns when the file is older than one already logged, then splits the rows
 * with SpliteDataTableToList at a size of 500. Each table's rows are processed in parallel, and
 * every change to the counters, the message or SaveProduct's lists is made under _IdLock. Each
 * table is committed in one DoTransactions call and its ids then refresh market prices. At the end
 * the pull is logged and a summary is returned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GenericGUI;

namespace Octopus.Markets
{
    public static class OthaimService
    {
        /// <summary>
        /// Serializes the changes the parallel rows make to shared state; it is static, so
        /// concurrent calls to Start share it too.
        /// </summary>
        private static readonly object _IdLock = new object();
        /// <summary>
        /// Returns the gathered message: per-row price errors, failed-table notices and a final
        /// summary. It returns an empty string when the user cancels the old-file warning, and only
        /// the text gathered so far when an exception stops the import.
        /// </summary>
        public static String Start(string sheetName, int market_id, DataTable ExcelsheetData,
            string path)
        {
            #region MyRegion

            string specificMarket_UserMessag = string.Empty;
            var relatedProducts = 0;
            var updatedProducts = 0;
            var addedProducts = 0;
            // Passed by ref to SaveProduct, which may change it; row errors show Count + 1.
            var Count = 1;
            var pricechangecount = 0;

            var ServerDate = CGlobal.GetServerDateTime();

            var fileFormat = 1;

            #endregion

            try
            {
                #region MyRegion

                // Continues with the table returned for the Name column, waiting on it
                // synchronously.
                var _myExcelDataTable =MarketHelper.CheckUniquenessDataInExcelFile(ExcelsheetData, "Name").GetAwaiter().GetResult();

                #region "Check File's LastDateModified" Logs in DB

                var fileInfo = new System.IO.FileInfo(path);
                var file = new ClsFenmevik.ClsPull_file_logs();
                // Finds an earlier log for this market and format whose recorded file date is
                // later than this file's last write time. The invariant culture keeps the date
                // literal independent of regional settings.
                ClsFenmevik.ClsPull_file_logs.Functions.GetRecord($"pfl_fileLastModifiedDate > '{fileInfo.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)}' " +
                                                      $"and pfl_format = {fileFormat} and pfl_market_id = {market_id}",
                    out file);
                if (file != null)
                {
                    var canContinue = MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n هل تريد استكمال السحب ؟",
                        "تحذير", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    // Cancel returns an empty message before anything is saved.
                    if (canContinue == DialogResult.Cancel)
                        return "";
                }

                #endregion

                #endregion

                var pullStartDatetime = ServerDate;


                // Each table is committed on its own, with its own statement lists and counter
                // snapshot.
                var splitDataTable = MarketHelper.SpliteDataTableToList(_myExcelDataTable, 500);
                foreach (var table in splitDataTable)
                {
                    var transaction = new ArrayList();
                    var parameters = new ArrayList();
                    var EpIds = new List<int>();
                    var addedBefore = addedProducts;
                    var updatedBefore = updatedProducts;
                    var linkedBefore = relatedProducts;
                    var priceChangeBefore = pricechangecount;
                    // GetResult blocks until every row of the table is done, so the commit below
                    // sees complete lists.
                    Task.Run(() =>
                    {
                        Parallel.ForEach(table.AsEnumerable(), item =>
                        {
                            #region Parsing Product from Excel Row

                           
                           

                            #region Product Name With KeyHint

                            var productnew = new ClsFenmevik.ClsProduct_for_files();
                            // The price text is trimmed and parsed directly, without
                            // ValidatePrice, and a zero price is stored as it is.
                            if (decimal.TryParse(item["price"].ToString().Trim(), out var cashPrice))
                            {
                                productnew.prf_price = cashPrice;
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
                                // Skips only this row; the rest of the table still runs and
                                // commits.
                                return;
                            }

                            // The name is trimmed and its line feeds are removed, so a multi-line
                            // cell gives a one-line name before matching.
                            productnew.prf_name_ar = item["Name"].ToString().Trim();
                            if (productnew.prf_name_ar.Contains("\n"))
                            {
                                productnew.prf_name_ar = productnew.prf_name_ar.Replace("\n", "");
                            }
                            productnew.prf_market_id = market_id;

                           
                            #region Strongly Matching (HmCode , Barcode)

                            // The match condition comes from the market id and the parsed product.
                            var query = MarketHelper.BuildProductConditionQuery(market_id, productnew);

                          

                            #endregion Strongly Matching (HmCode , Barcode)

                            var product = new ClsFenmevik.ClsProduct_for_files();
                            // product is null when no stored record matches; otherwise its system
                            // id and price are used below.
                            MarketHelper.CheckAndGetIfProductForFilesExistInDb(productnew.prf_internalMarketProductID, query, out product);

                            #endregion Product Name With KeyHint

                            #endregion

                            #region Save To Datatabase

                            // A stored product that is already linked passes its system id to the
                            // new record and counts as linked.
                            if (product != null && product.prf_product_sys_id.HasValue)
                            {
                                productnew.prf_product_sys_id = product.prf_product_sys_id;
                                lock (_IdLock) relatedProducts++;
                            }

                            if (product != null)
                            {
                                lock (_IdLock)
                                {
                                    // The price change is counted under the same lock as the save,
                                    // so the counter and the lists change together.
                                    if (product.prf_price != productnew.prf_price)
                                    {
                                        pricechangecount++;
                                    }
                                    specificMarket_UserMessag =
                                        $"{specificMarket_UserMessag}{MarketHelper.SaveProduct(product, productnew, ServerDate, ref Count, ref updatedProducts, ref addedProducts, ref transaction, ref parameters, ref EpIds)}";
                                }
                            }
                            else
                            {
                                lock (_IdLock)
                                {
                                    // Passing null saves the row as an unmatched product.
                                    specificMarket_UserMessag =
                                        $"{specificMarket_UserMessag}{MarketHelper.SaveProduct(null, productnew, ServerDate, ref Count, ref updatedProducts, ref addedProducts, ref transaction, ref parameters, ref EpIds)}";
                                }
                            }

                            #endregion

                        });
                    }).GetAwaiter().GetResult();
                    // Here a failed transaction shows a message box instead of being logged, and
                    // its rows are taken out of the counters; the import still goes on.
                    if (!ClsFenmevik.DoTransactions(transaction, parameters))
                    {
                        MessageBox.Show("************ Error in transactions **************");
                        addedProducts = addedBefore;
                        updatedProducts = updatedBefore;
                        relatedProducts = linkedBefore;
                        pricechangecount = priceChangeBefore;
                        specificMarket_UserMessag += "حدث خطأ اثناء حفظ دفعة من ورقة عمل " + sheetName + "\n\n";
                    }
                    // Runs for every table, committed or not, with the ids SaveProduct gathered.
                    MarketHelper.UpdateMarketProductPrice(market_id, EpIds);
                }

                var pullEndDatetime = CGlobal.GetServerDateTime();
                // Logs added + updated and price changes + added; for example, 40 added, 60
                // updated and 10 changes give 100 and 50.
                if (!MarketHelper.LogFileInformations(path, market_id,
                    addedProducts + updatedProducts, pricechangecount +
                                                     addedProducts, fileFormat, pullStartDatetime, pullEndDatetime))
                {
                    specificMarket_UserMessag += "حدث خطأ اثناء حفظ بيانات الملف";
                }

                specificMarket_UserMessag += $"تم سحب ( {addedProducts + updatedProducts} )" + "سلعة من ورقة عمل ( " +
                                             sheetName +
                                             " )" + $"\n   تم اضافة ( {addedProducts} ) سلعة" +
                                             $"\n   تم تعديل ( {updatedProducts} ) سلعة ** منهم " +
                                             $" ( {relatedProducts} ) سلعة مربوطة سابقا" + $"\nتم تعديل اسعار ({pricechangecount}) سلعة" +
                                             $"\n";


            }
            catch (Exception ex)
            {
                // Any exception that escapes the loop, including one from the parallel rows, lands
                // here. The user gets two message boxes, the error is logged and no summary is
                // added.
                Count++;
                MessageBox.Show("Error in Row " + Count);
                MessageBox.Show("حدث خطأ اثناء رفع الملف برجاء المحاولة مرة اخري");
                ClsFenmevik.LogError(ex);
            }

            return specificMarket_UserMessag;
        }
    }
}
