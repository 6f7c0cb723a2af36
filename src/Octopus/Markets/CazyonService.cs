/*
 * Imports one market's price sheet into the products-for-files records in batches and returns a
 * message for the user that summarizes the result. Start removes duplicate rows from the sheet and
 * warns the user when a newer file for the same market and format has already been pulled. It then
 * splits the rows into chunks of 500. The rows of each chunk are matched against stored products
 * in parallel, and every shared counter, the message and the batch lists are touched only under
 * one static lock. Each chunk is then committed as one transaction, and its counters are rolled
 * back if that commit fails. Finally the run is logged and the summary is appended to the message.
 */
using System;
using System.IO;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Collections;
using System.Collections.Generic;
using static CrawlerFenmevikEnginDLL.ClsGlobal;
using static ClsFenmevik;

namespace Octopus.Markets
{
    public class CazyonService
    {
        /// <summary>
        /// One lock shared by all parallel row workers. It guards the message string, the counters
        /// and the Transaction, parameters and EpIds lists that SaveProduct fills by ref.
        /// </summary>
        private static readonly object _locker = new object();
        /// <summary>
        /// Returns the accumulated message text, or an empty string if the user cancels at the
        /// older-file warning. Exceptions are caught here, so after the error dialogs the caller
        /// still gets whatever message was built up to that point.
        /// </summary>
        public static string Start(string sheetName, int market_id, DataTable ExcelsheetData, string path)
        {
            string specificMarket_UserMessag = string.Empty;
            int linkedProducts = 0;
            int updatedProducts = 0;
            int addedProducts = 0;
            int Count = 0;
            String ColumnName = "";
            int pricechangecount = 0;
            // Format 1 is used both in the older-file lookup and in LogFileInformations. Only log
            // rows with the same format and market are compared with this file.
            int Format = 1;

            // Server time is read once. That single value stamps every product saved in this run
            // and is logged as the run's start time.
            DateTime serverDate = CGlobal.GetServerDateTime();
            try
            {
                // The table returned here, not the raw ExcelsheetData, is the one that gets
                // chunked and processed.
                DataTable dtExcelDto = MarketHelper.CheckUniquenessDataInExcelFile(ExcelsheetData, "Name").GetAwaiter().GetResult();
                FileInfo fileInfo = new FileInfo(path);
                var ClsTempPull_file_logsNotNewer = new ClsPull_file_logs();
                // Looks for a log row of this market and format whose recorded modified date is
                // later than this file's last write time. The timestamp is formatted with the
                // invariant culture and millisecond precision, so the text in the filter does not
                // depend on the machine's culture.
                ClsPull_file_logs.Functions.GetRecord(
                    $"pfl_fileLastModifiedDate > '{fileInfo.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)}' " +
                    $"and pfl_format = {Format} and pfl_market_id = {market_id}",
                    out ClsTempPull_file_logsNotNewer);
                if (ClsTempPull_file_logsNotNewer != null)
                {
                    var canContinue =
                        System.Windows.Forms.MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n هل تريد استكمال السحب ؟",
                                                             "تحذير", System.Windows.Forms.MessageBoxButtons.OKCancel,
                                                             System.Windows.Forms.MessageBoxIcon.Warning,
                                                             System.Windows.Forms.MessageBoxDefaultButton.Button1,
                                                             System.Windows.Forms.MessageBoxOptions.RightAlign
                                                             | System.Windows.Forms.MessageBoxOptions.RtlReading);

                    if (canContinue == System.Windows.Forms.DialogResult.Cancel)
                    {
                        // Returning here happens before any chunk is processed, so nothing is
                        // saved and no file log is written.
                        return "";
                    }
                }
                var file = Path.GetFileName(path);
                bool IsDiscountFile = false;
                var discountstartdate = DateTime.Now;
                var discountenddate = DateTime.Now;
                // This is a case-sensitive match on the file name only. The helper overwrites both
                // dates by ref; if it leaves them alone they stay at DateTime.Now.
                if (file.Contains("discount"))
                {
                    MarketHelper.GetStartDateAndEndDateForDiscount(file, ref discountstartdate, ref discountenddate);
                    IsDiscountFile = true;
                }
                DateTime startdate = serverDate;
                // Each chunk of up to 500 rows becomes its own transaction, so a failed commit
                // loses only that chunk.
                List<DataTable> splitedDataTablesList = MarketHelper.SpliteDataTableToList(dtExcelDto, 500);
                foreach (DataTable chunks in splitedDataTablesList)
                {
                    // These lists are created fresh for each chunk, so each transaction carries
                    // only this chunk's statements. The counters are snapshotted so that a failed
                    // commit can undo this chunk's contribution.
                    ArrayList Transaction = new ArrayList();
                    ArrayList parameters = new ArrayList();
                    List<int> EpIds = new List<int>();
                    int addedBefore = addedProducts;
                    int updatedBefore = updatedProducts;
                    int linkedBefore = linkedProducts;
                    int priceChangeBefore = pricechangecount;
                    // Task.Run followed by a blocking GetResult makes the loop wait until every
                    // row of the chunk has finished before the commit below.
                    Task.Run(() =>
                    {
                        Parallel.ForEach(chunks.AsEnumerable(), item =>
                        {
                            ClsFenmevik.ClsProduct_for_files item_ = new ClsProduct_for_files();
                            item_.prf_name_ar = item["Name"].ToString();
                            string newPrice = item["NewPrice"].ToString().Trim();
                            var valid = MarketHelper.ValidatePrice(newPrice);
                            decimal sa_price;
                            // If the price does not parse, the row is reported and skipped; the
                            // return leaves only this row's lambda. A price that parses to zero
                            // does not fail, but prf_price is left unset.
                            if (decimal.TryParse(valid, out sa_price))
                            {
                                if (sa_price != 0)
                                    item_.prf_price = sa_price;
                            }
                            else
                            {
                                lock (_locker)
                                {
                                    specificMarket_UserMessag += $"حدث خطأ اثناء سحب ورقة عمل {sheetName}" + "\n" + $"تاكد ان سعر السلعة صحيح في الصف رقم( {Count + 1} )" + "\n\n";
                                }
                                return;
                            }
                            item_.prf_market_id = market_id;
                            string query = MarketHelper.BuildProductConditionQuery(market_id, item_);
                            ClsFenmevik.ClsProduct_for_files ProductInDB = new ClsProduct_for_files();
                            MarketHelper.CheckAndGetIfProductForFilesExistInDb(item_.prf_internalMarketProductID, query, out ProductInDB);
                            // For a discount file, the original price is the stored price of the
                            // matched product, or null when no stored product matches.
                            if (IsDiscountFile)
                            {
                                item_.prf_orignal_price = ProductInDB?.prf_price;
                                item_.prf_discount_startdate = discountstartdate;
                                item_.prf_discountenddate = discountenddate;
                            }
                            // A match that is already linked to a system product passes that link
                            // on to the new record and is counted as linked.
                            if (ProductInDB != null && ProductInDB.prf_product_sys_id.HasValue)
                            {
                                item_.prf_product_sys_id = ProductInDB.prf_product_sys_id;
                                lock (_locker) linkedProducts++;
                            }

                            if (ProductInDB != null)
                            {
                                lock (_locker)
                                {
                                    // A price change is counted only for matched rows whose stored
                                    // price differs from the sheet price. Newly added products are
                                    // added to the change count later, when the run is logged.
                                    if (ProductInDB.prf_price != item_.prf_price)
                                        pricechangecount++;
                                    // SaveProduct is given the stored record for an update, or
                                    // null for an add. It appends to the shared statement,
                                    // parameter and id lists and bumps the counters by ref, and
                                    // its returned text is appended to the message.
                                    specificMarket_UserMessag += MarketHelper.SaveProduct(ProductInDB, item_, serverDate, ref Count, ref updatedProducts, ref addedProducts, ref Transaction, ref parameters, ref EpIds);
                                }

                            }
                            else
                            {
                                lock (_locker)
                                {
                                    specificMarket_UserMessag += MarketHelper.SaveProduct(null, item_, serverDate, ref Count, ref updatedProducts, ref addedProducts, ref Transaction, ref parameters, ref EpIds);
                                }

                            }
                        });
                    }).GetAwaiter().GetResult();

                    // Commits the chunk. On failure the counters go back to their pre-chunk
                    // snapshot, so the summary counts only chunks that were committed. For
                    // example, if 500 rows were added before this chunk and 480 were added inside
                    // it, addedProducts returns to 500.
                    if (!ClsFenmevik.DoTransactions(Transaction, parameters))
                    {
                        ClsFenmevik.LogError("************* Error in transaction ***************");
                        addedProducts = addedBefore;
                        updatedProducts = updatedBefore;
                        linkedProducts = linkedBefore;
                        pricechangecount = priceChangeBefore;
                        specificMarket_UserMessag += "حدث خطأ اثناء حفظ دفعة من ورقة عمل " + sheetName + "\n\n";
                    }
                    // This runs with the chunk's ids whether or not the commit succeeded.
                    MarketHelper.UpdateMarketProductPrice(market_id, EpIds);
                }

                DateTime endDate = CGlobal.GetServerDateTime();
                // The logged change count adds the new products to the changed prices. For
                // example, 10 added, 40 updated and 5 changed prices log 50 processed rows and 15
                // price changes.
                if (!MarketHelper.LogFileInformations(path, market_id, addedProducts + updatedProducts, pricechangecount + addedProducts, Format, startdate, endDate))
                    specificMarket_UserMessag += $"حدث خطأ اثناء حفظ بيانات الملف";

                specificMarket_UserMessag +=
$"تم سحب ( {(addedProducts + updatedProducts)} )" + "سلعة من ورقة عمل ( " + sheetName + " )"
+ $"\n   تم اضافة ( {addedProducts} ) سلعة"
+ $"\n   تم تعديل ( {updatedProducts} ) سلعة ** منهم  ( {linkedProducts} ) سلعة مربوطة سابقا"
+ $"\nتم تعديل اسعار ({pricechangecount}) سلعة\n";
            }
            catch (Exception ex)
            {
                // Count is incremented before it is shown in the row message.
                Count++;
                System.Windows.Forms.MessageBox.Show("Error in Row  = " + Count + " Column" + ColumnName);
                System.Windows.Forms.MessageBox.Show("حدث خطأ اثناء الحفظ برجاء المحاولة مرة اخري");
                ClsFenmevik.LogError(ex);
            }

            return specificMarket_UserMessag;
        }
    }

}
