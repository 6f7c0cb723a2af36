/*
 * Imports a sheet with Description and Price columns into the product-for-files store as format 1,
 * and wraps each table in its own try/catch so one failing table does not stop the others. Start
 * reads the server time and warns when the file is older than one already logged. It then splits
 * the rows at a size of 500 and processes each table's rows in parallel, changing shared counters,
 * the message and SaveProduct's lists under _IdLock. Each table is committed by DoTransactions and
 * its ids refresh market prices. The file log and the summary follow the loop.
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
    public class SoudiService
    {
        /// <summary>
        /// Serializes every change the parallel rows make to shared state; it is static, so
        /// concurrent calls share it too.
        /// </summary>
        private static readonly object _IdLock = new object();

        /// <summary>
        /// Returns the gathered message, or an empty string when the user cancels the old-file
        /// warning. Table-level failures are caught inside the loop, so the outer catch is for
        /// errors outside the per-table work, such as the setup steps or the file log.
        /// </summary>
        public static String Start(string sheetName, int market_id, DataTable ExcelsheetData,
            string path)
        {
            #region MyRegion

            string specificMarket_UserMessag = string.Empty;
            var relatedProducts = 0;
            var updatedProducts = 0;
            var addedProducts = 0;
            // Starts at 0, is passed by ref to SaveProduct, and is shown as Count + 1 in row
            // errors.
            var Count = 0;
            var columnName = "";
            var pricechangecount = 0;
            var fileFormat = 1;

            #endregion

            #region Get Server Time

            var ServerDate = CGlobal.GetServerDateTime();
            // The out argument replaces the GetServerDateTime value with the result of SELECT
            // GETDATE(). That value stamps saved products and becomes the pull start time.
            ClsFenmevik.sqlEngine.ReadDate("SELECT GETDATE()", out ServerDate);
            var pullStartDatetime = ServerDate;

            #endregion
            try
            {
                #region MyRegion

                // Continues with the table returned for the Description column, waiting on it
                // synchronously.
                var _myExcelDataTable =MarketHelper.CheckUniquenessDataInExcelFile(ExcelsheetData, "Description").GetAwaiter().GetResult();

                #region "Check File's LastDateModified" Logs in DB

                var fileInfo = new System.IO.FileInfo(path);
                var file = new ClsFenmevik.ClsPull_file_logs();
                // Looks for an earlier log for this market and format whose recorded file date is
                // later than this file's last write time, formatted in the invariant culture.
                ClsFenmevik.ClsPull_file_logs.Functions.GetRecord($"pfl_fileLastModifiedDate > '{fileInfo.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)}' " +
                                                      $"and pfl_format = {fileFormat} and pfl_market_id = {market_id}",
                    out file);
                if (file != null)
                {
                    var canContinue = MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n هل تريد استكمال السحب ؟",
                        "تحذير", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    // Cancel returns an empty message before any table is touched.
                    if (canContinue == DialogResult.Cancel)
                        return "";
                }

                #endregion

                #endregion
                // Each chunk has its own catch: an exception in one 500-row chunk is logged and
                // the next chunk still runs. Before the chunk's transaction it counts as a failed
                // transaction (counters restored, user told); after it, the saved rows stay counted.
                var splitDataTable = MarketHelper.SpliteDataTableToList(_myExcelDataTable, 500);
                foreach (var table in splitDataTable)
                {
                    var addedBefore = addedProducts;
                    var updatedBefore = updatedProducts;
                    var linkedBefore = relatedProducts;
                    var priceChangeBefore = pricechangecount;
                    // Becomes true as soon as DoTransactions returns, even when it returns false.
                    // An exception from UpdateMarketProductPrice then does not undo the counters
                    // or add the notice a second time.
                    var transactionRan = false;
                    try
                    {
                        // Declared inside the try, so each table starts with empty lists even
                        // after the previous table threw.
                        var transaction = new ArrayList();
                        var parameters = new ArrayList();
                        var EpIds = new List<int>();
                        // GetResult waits for every row and rethrows a failure from the parallel
                        // loop, which this table's catch then handles.
                        Task.Run(() =>
                        {
                            Parallel.ForEach(table.AsEnumerable(), item =>
                            {
                                #region Parsing Product from Excel Row

                                var productnew = new ClsFenmevik.ClsProduct_for_files();
                                productnew.prf_name_ar = item["Description"].ToString();
                                
                                // The price cell is trimmed and passed through ValidatePrice
                                // before parsing; any parsed value, zero included, is stored.
                                if (decimal.TryParse(MarketHelper.ValidatePrice(item["Price"].ToString().Trim()), out var cashPrice))
                               
                                    productnew.prf_price = cashPrice;
                                else
                                {
                                    lock (_IdLock)
                                    {
                                        specificMarket_UserMessag =
                                            $"{specificMarket_UserMessag}حدث خطأ اثناء سحب ورقة عمل {sheetName}\n" +
                                            $"تاكد ان سعر السلعة صحيح في الصف رقم( {Count + 1} )" +
                                            "\n\n";
                                    }
                                    // Skips only this row; the table still commits.
                                    return;
                                }

                                productnew.prf_market_id = market_id;
                                #region Strongly Matching (HmCode , Barcode)

                                var product = new ClsFenmevik.ClsProduct_for_files();

                                var query = MarketHelper.BuildProductConditionQuery(market_id, productnew);

                              
                                #endregion Strongly Matching (HmCode , Barcode)

                                
                                // product comes back null when nothing matches; otherwise its
                                // system id and price drive the steps below.
                                MarketHelper.CheckAndGetIfProductForFilesExistInDb(productnew.prf_internalMarketProductID, query, out product);

                                #endregion Product Name With KeyHint

                                #region Save To Datatabase

                                if (product != null && product.prf_product_sys_id.HasValue)
                                {
                                    productnew.prf_product_sys_id = product.prf_product_sys_id;
                                    lock (_IdLock) relatedProducts++;
                                }

                                if (product != null)
                                {
                                    // Here only the increment takes the lock, separately from the
                                    // SaveProduct call below.
                                    if (product.prf_price != productnew.prf_price)
                                    {
                                        lock (_IdLock) pricechangecount++;
                                    }
                                    lock (_IdLock)
                                    {
                                        // SaveProduct receives Count, the counters and the
                                        // statement lists by ref, so it runs under _IdLock; its
                                        // returned text joins the message.
                                        specificMarket_UserMessag =
                                            $"{specificMarket_UserMessag}{MarketHelper.SaveProduct(product, productnew, ServerDate, ref Count, ref updatedProducts, ref addedProducts, ref transaction, ref parameters, ref EpIds)}";
                                    }
                                }
                                else
                                {
                                    lock (_IdLock)
                                    {
                                        // A null stored record saves the row as unmatched.
                                        specificMarket_UserMessag =
                                        $"{specificMarket_UserMessag}{MarketHelper.SaveProduct(null, productnew, ServerDate, ref Count, ref updatedProducts, ref addedProducts, ref transaction, ref parameters, ref EpIds)}";
                                    }
                                }

                                #endregion

                            });
                        }).GetAwaiter().GetResult();
                        // A false result undoes this table's counts and adds a notice; the loop
                        // moves on.
                        if (!ClsFenmevik.DoTransactions(transaction,parameters))
                        {
                            ClsFenmevik.LogError("**************** Transaction error **************");
                            addedProducts = addedBefore;
                            updatedProducts = updatedBefore;
                            relatedProducts = linkedBefore;
                            pricechangecount = priceChangeBefore;
                            specificMarket_UserMessag += "حدث خطأ اثناء حفظ دفعة من ورقة عمل " + sheetName + "\n\n";
                        }
                        transactionRan = true;
                        // Refreshes market prices for this table's ids after the commit, whether
                        // the commit succeeded or not.
                        MarketHelper.UpdateMarketProductPrice(market_id, EpIds);
                    }
                    catch (Exception ex)
                    {
                        // An exception in this table, including one from a parallel row, is logged
                        // as a marker line followed by the exception.
                        ClsFenmevik.LogError("******************** Error in datatables loop *******************");
                        ClsFenmevik.LogError(ex);
                        // Undone and reported only when the commit had not been reached, since a
                        // failed commit has already done both.
                        if (!transactionRan)
                        {
                            addedProducts = addedBefore;
                            updatedProducts = updatedBefore;
                            relatedProducts = linkedBefore;
                            pricechangecount = priceChangeBefore;
                            specificMarket_UserMessag += "حدث خطأ اثناء حفظ دفعة من ورقة عمل " + sheetName + "\n\n";
                        }
                    }
                }

                // The summary and file log are written even when chunks failed, since chunk errors
                // are caught inside the loop; they count only the rows of chunks that were saved.
                var pullEndDatetime = CGlobal.GetServerDateTime();
                // Logs added + updated and price changes + added; for example, 120 added, 80
                // updated and 30 changes give 200 and 150.
                if (!MarketHelper.LogFileInformations(path, market_id,
                    addedProducts + updatedProducts, pricechangecount +
                                                     addedProducts, fileFormat, pullStartDatetime,
                    pullEndDatetime)) specificMarket_UserMessag += "حدث خطأ اثناء حفظ بيانات الملف";
                specificMarket_UserMessag += $"تم سحب ( {addedProducts + updatedProducts} )" + "سلعة من ورقة عمل ( " +
                                             sheetName +
                                             " )" + $"\n   تم اضافة ( {addedProducts} ) سلعة" +
                                             $"\n   تم تعديل ( {updatedProducts} ) سلعة ** منهم " +
                                             $" ( {relatedProducts} ) سلعة مربوطة سابقا" + $"\nتم تعديل اسعار ({pricechangecount}) سلعة" +
                                             $"\n";

            }
            catch (Exception ex)
            {
                // Reached for errors outside the per-table catch. Count is raised by one and
                // shown, two message boxes appear, the exception is logged and the message is
                // returned without a summary.
                Count++;
                MessageBox.Show("Error in Row  = " + Count + " Column" + columnName);
                MessageBox.Show("حدث خطأ اثناء الحفظ برجاء المحاولة مرة اخري");
                ClsFenmevik.LogError(ex);
            }

            return specificMarket_UserMessag;
        }
    }
}
