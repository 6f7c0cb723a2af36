/*
 * Imports a market's product sheet into the product-for-files store, block by block, and returns a
 * summary message for the user. Start warns when a newer file for the same market and format is
 * already in the pull log. It then splits the rows into blocks of up to 500 and saves each block's
 * rows in parallel through MarketHelper.SaveProduct, which fills one transaction list per block.
 * Each block's list is committed by DoTransactions before the next block starts. Counters and
 * messages are shared across threads under IdLock or Interlocked, and a last log entry records the
 * totals and timings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using static ClsFenmevik;

namespace Octopus.Markets
{
    public class AlfaService
    {
        /// <summary>
        /// Static, so it serialises access across all calls to Start as well as across the parallel
        /// rows of one call.
        /// </summary>
        private static readonly object IdLock = new object();

        /// <summary>
        /// Returns the accumulated user message, or an empty string if the user cancels the
        /// stale-file warning; errors inside the try are shown and logged, not thrown.
        /// </summary>
        public static string Start(string sheetName, int market_id, DataTable ExcelsheetData, string path)
        {
            string specificMarket_UserMessag = string.Empty;

            int linkedProducts = 0;
            int updatedProducts = 0;
            int addedProducts = 0;
            int Count = 0;
            string ColumnName = "";
            int pricechangecount = 0;
            // Format tag used both when looking up earlier pulls and when logging this one, so
            // both must keep the same value.
            int Format = 1;

            // Server time, not local time, is the timestamp passed to every SaveProduct call and
            // used as the pull start time.
            DateTime ServerDate = CGlobal.GetServerDateTime();

            List<int> EpIds = new List<int>();

            try
            {
                // Blocks on the async helper; the table it returns, not ExcelsheetData, is what
                // gets imported.
                var dataTable = MarketHelper.CheckUniquenessDataInExcelFile(ExcelsheetData, "Product Name").GetAwaiter().GetResult();
                FileInfo fileInfo = new FileInfo(path);
                ClsPull_file_logs ClsTempPull_file_logsNotNewer = new ClsPull_file_logs();
                // Finds a log entry for this market and format whose recorded file date is later
                // than this file's last write time, meaning a newer file was already pulled.
                ClsPull_file_logs.Functions.GetRecord($"pfl_fileLastModifiedDate > '{fileInfo.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)}' " + $"and pfl_format = {Format} and pfl_market_id = {market_id}", out ClsTempPull_file_logsNotNewer); //نفس الملف موجد في اللوج
                if (ClsTempPull_file_logsNotNewer != null)
                {
                    DialogResult Result = MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n هل تريد استكمال السحب ؟", "تحذير", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                    if (Result == System.Windows.Forms.DialogResult.Cancel) return "";
                }

                string filename = Path.GetFileName(path);

                bool IsDiscountFile = false;

                DateTime discountstartdate = DateTime.Now;

                DateTime discountenddate = DateTime.Now;

                // A name containing "discount" (case-sensitive) marks a discount file; its start
                // and end dates are parsed from the name and stay DateTime.Now if the helper does
                // not set them.
                if (filename.Contains("discount"))
                {
                    MarketHelper.GetStartDateAndEndDateForDiscount(filename, ref discountstartdate, ref discountenddate);

                    IsDiscountFile = true;
                }
                DateTime pullstartedAt = ServerDate;
                // Each block gets its own transaction and parameter lists, so a failed commit only
                // loses that block.
                var chunks = MarketHelper.SpliteDataTableToList(dataTable, 500);
                foreach (var table in chunks)
                {
                    ArrayList transaction = new ArrayList();
                    ArrayList parameters = new ArrayList();
                    // Counter snapshots taken before the block runs, restored if its commit fails.
                    int addedBefore = addedProducts;
                    int updatedBefore = updatedProducts;
                    int linkedBefore = linkedProducts;
                    int priceChangeBefore = pricechangecount;
                    // Task.Run with GetResult blocks until every row of the block is processed;
                    // rows run concurrently, so shared state is changed only through Interlocked
                    // or inside IdLock.
                    Task.Run(() =>
                    {
                        Parallel.ForEach(table.AsEnumerable(), item =>
                        {
                            ClsProduct_for_files productFilesModel = new ClsProduct_for_files();
                            productFilesModel.prf_name_ar = item["Product Name"].ToString();
                            productFilesModel.prf_barcode = item["Item Barcode"].ToString();
                            var priceonly = item["Shelf Price"].ToString().Trim();
                            var validmarketprice = MarketHelper.ValidatePrice(priceonly);
                            decimal marketProductPrice = new decimal();
                            // An unparseable price adds a row error and skips this row only; a
                            // parsed price of zero leaves prf_price unset.
                            if (decimal.TryParse(validmarketprice, out marketProductPrice))
                            {
                                if (marketProductPrice != 0)
                                    productFilesModel.prf_price = marketProductPrice;
                            }
                            else
                            {
                                lock (IdLock)
                                {
                                    specificMarket_UserMessag +=
                                        "حدث خطأ اثناء سحب ورقة عمل " + sheetName + "\n" +
                                        $"تاكد ان سعر السلعة صحيح في الصف رقم( {(Count + 1)} )" + "\n\n";
                                }
                                return;
                            }
                            productFilesModel.prf_market_id = market_id;

                            // The lookup condition built from the market and the row decides
                            // whether a stored record exists; a null result means the row is new.
                            string query = MarketHelper.BuildProductConditionQuery(market_id, productFilesModel);

                            ClsProduct_for_files dbProductForFiles = new ClsProduct_for_files();

                            MarketHelper.CheckAndGetIfProductForFilesExistInDb(productFilesModel.prf_internalMarketProductID,
                                                          query,
                                                          out dbProductForFiles);

                            if (IsDiscountFile)
                            {
                                // For discounts the original price is the stored record's current
                                // price, or null for a new product.
                                productFilesModel.prf_orignal_price = dbProductForFiles?.prf_price;
                                productFilesModel.prf_discount_startdate = discountstartdate;
                                productFilesModel.prf_discountenddate = discountenddate;
                            }

                            if (dbProductForFiles != null && dbProductForFiles.prf_product_sys_id.HasValue)
                            { // if prf_product_sys_id == null : product not inserted in Product Table yet and it is not linked to any Product
                                productFilesModel.prf_product_sys_id = dbProductForFiles.prf_product_sys_id;
                                Interlocked.Increment(ref linkedProducts);
                            }

                            if (dbProductForFiles != null)
                            {
                                // Counts any difference between the stored and incoming price,
                                // before SaveProduct writes the update.
                                if (dbProductForFiles.prf_price != productFilesModel.prf_price)
                                    Interlocked.Increment(ref pricechangecount);
                                lock (IdLock)
                                {
                                    // SaveProduct updates Count, the added and updated counters,
                                    // the transaction lists and EpIds through ref, so the whole
                                    // call stays under IdLock.
                                    specificMarket_UserMessag +=
                                        MarketHelper.SaveProduct(dbProductForFiles, productFilesModel, ServerDate,
                                        ref Count, ref updatedProducts, ref addedProducts, ref transaction,
                                        ref parameters, ref EpIds, null);
                                }
                            }
                            else
                            {
                                lock (IdLock)
                                {
                                    specificMarket_UserMessag +=
                                        MarketHelper.SaveProduct(null, productFilesModel, ServerDate, ref Count,
                                        ref updatedProducts, ref addedProducts,
                                        ref transaction, ref parameters, ref EpIds, null);
                                }
                            }
                        });
                    }).GetAwaiter().GetResult();

                    // A failed batch is logged and its rows are taken out of the counters; later
                    // batches still run.
                    if (!DoTransactions(transaction, parameters))
                    {
                        LogError("************ Error in transaction ****************");
                        addedProducts = addedBefore;
                        updatedProducts = updatedBefore;
                        linkedProducts = linkedBefore;
                        pricechangecount = priceChangeBefore;
                        specificMarket_UserMessag += "حدث خطأ اثناء حفظ دفعة من ورقة عمل " + sheetName + "\n\n";
                    }

                    // Runs after every block, including failed ones; EpIds is never cleared, so
                    // each call receives the ids gathered by all blocks so far.
                    MarketHelper.UpdateMarketProductPrice(market_id, EpIds);
                }

                DateTime pullEndedAt = CGlobal.GetServerDateTime();

                // Logs added plus updated as the pulled total and price changes plus additions as
                // changed prices; with 3 added, 7 updated and 2 price changes it records 10 and 5.
                if (!MarketHelper.LogFileInformations(path, market_id, addedProducts + updatedProducts, pricechangecount + addedProducts, Format, pullstartedAt, pullEndedAt))
                    specificMarket_UserMessag += "حدث خطأ اثناء حفظ بيانات الملف";

                specificMarket_UserMessag += $"تم سحب ( {(addedProducts + updatedProducts)} )" + "سلعة من ورقة عمل ( " + sheetName + " )" + $"\n" +
                                             $"   تم اضافة ( {addedProducts} ) سلعة" + $"\n" +
                                             $"   تم تعديل ( {updatedProducts} ) سلعة ** منهم  ( {linkedProducts} ) سلعة مربوطة سابقا" + $"\n" +
                                             $"تم تعديل اسعار ({pricechangecount}) سلعة\n";

            }
            catch (Exception ex)
            {
                // Any exception ends the whole import; committed blocks stay saved and the
                // messages gathered so far are still returned.
                Count++;
                MessageBox.Show("Error in Row  = " + Count + " Column" + ColumnName);
                MessageBox.Show("حدث خطأ اثناء الحفظ برجاء المحاولة مرة اخري");
                LogError(ex);
            }

            return specificMarket_UserMessag;
        }
    }
}
