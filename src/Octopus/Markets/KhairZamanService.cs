/*
 * Imports a market's price sheets in two layouts, Start3 and Start5, and returns a message for the
 * user that summarizes each pull. Both methods remove duplicate rows on the sheet's name column
 * and ask the user before pulling a file older than one already logged for the same market and
 * format. They split the rows into chunks of 500, match and save the rows of a chunk in parallel
 * under the class's one lock, and commit each chunk as one transaction, restoring the counters if
 * it fails. They differ in format number, column names, the lookup condition, how a zero price is
 * treated, barcode handling and the scope of the EpIds list.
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
using System.Linq;

namespace Octopus.Markets
{
    public class KhairZamanService
    {
        /// <summary>
        /// One static lock for both methods. Every write to the message, the counters and the
        /// by-ref batch lists from the parallel row workers goes through it.
        /// </summary>
        private static readonly object IdLock = new object();
        /// <summary>
        /// Pull for the format 2 layout, whose name, code and price columns feed prf_name_ar,
        /// prf_internalMarketProductID and prf_price. It returns the message text, or an empty
        /// string when the user cancels at the older-file warning.
        /// </summary>
        public static string Start3(string sheetName, int market_id, System.Data.DataTable ExcelsheetData, string path)
        {


            string specificMarket_UserMessag = string.Empty;
            int linkedProducts = 0;
            int updatedProducts = 0;
            int addedProducts = 0;
            int Count = 0;
            string ColumnName = "";
            int productChangedPrice = 0;

            // Format 2 keeps this layout's log rows apart from format 1 files of the same market,
            // both in the older-file check and in the final log entry.
            int Format = 2;

            // This single server time stamps every saved product and is logged as the run's start.
            DateTime ServerDate = CGlobal.GetServerDateTime();
            try
            {

                // Duplicate rows are resolved on the same column that becomes prf_name_ar, and the
                // returned table is what gets chunked.
                DataTable dtExcelDto = MarketHelper.CheckUniquenessDataInExcelFile(ExcelsheetData, "الصنف").GetAwaiter().GetResult();
                FileInfo fileInfo = new FileInfo(path);
                var ClsTempPull_file_logsNotNewer = new ClsPull_file_logs();

                // A log row for this market and format with a recorded modified date later than
                // this file's last write time means a newer file was already pulled. The
                // invariant, millisecond-precision timestamp keeps the filter text independent of
                // culture.
                ClsPull_file_logs.Functions.GetRecord($"pfl_fileLastModifiedDate > '{fileInfo.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)}' " +
                                                     $"and pfl_format = {Format} and pfl_market_id = {market_id}",
                    out ClsTempPull_file_logsNotNewer);

                if (ClsTempPull_file_logsNotNewer != null)
                {
                    var canContinue = System.Windows.Forms.MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n هل تريد استكمال السحب ؟",
                                   "تحذير", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning,
                                   System.Windows.Forms.MessageBoxDefaultButton.Button1,
                                   System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);

                    if (canContinue == System.Windows.Forms.DialogResult.Cancel)
                    {
                        // Cancelling here leaves the database and the pull log untouched.
                        return "";
                    }
                }
               
                DateTime startdate = ServerDate;
                List<DataTable> splitedDataTablesList = MarketHelper.SpliteDataTableToList(dtExcelDto, 500);

                foreach (DataTable chunks in splitedDataTablesList)
                {
                    // Each chunk gets fresh batch lists and a snapshot of the counters, so a
                    // failed commit can be undone for this chunk alone.
                    ArrayList Transaction = new ArrayList();
                    ArrayList parameters = new ArrayList();
                    List<int> EpIds = new List<int>();
                    int addedBefore = addedProducts;
                    int updatedBefore = updatedProducts;
                    int linkedBefore = linkedProducts;
                    int priceChangeBefore = productChangedPrice;
                    // Blocking on the task makes the chunk's parallel loop finish completely
                    // before DoTransactions runs.
                    Task.Run(() =>
                    {
                        Parallel.ForEach(chunks.AsEnumerable(), item =>
                        {
                            ClsProduct_for_files item_ = new ClsProduct_for_files();
                            item_.prf_name_ar = item["الصنف"].ToString();
                            item_.prf_internalMarketProductID = item["الكود"].ToString();
                            decimal sa_price;
                            sa_price = 0;
                            var price = item["السعر"].ToString().Trim();
                            var valid = MarketHelper.ValidatePrice(price);
                            // Unlike Start5, a price that parses to zero is stored as zero. If
                            // parsing fails, only this row is skipped, after an error line naming
                            // the sheet.
                            if (decimal.TryParse(valid, out sa_price))
                            {
                                item_.prf_price = sa_price;
                            }
                            else
                            {
                                lock (IdLock)
                                {
                                    specificMarket_UserMessag += $"حدث خطأ اثناء سحب ورقة عمل {sheetName}" + "\n" + $"تاكد ان سعر السلعة صحيح في الصف رقم( {Count + 1} )" + "\n\n";
                                }
                                return;
                            }
                            item_.prf_market_id = market_id;

                            // Builds a full-text CONTAINS phrase condition on the name, limited to
                            // this market. Double quotes are doubled for the phrase and single
                            // quotes are doubled for the SQL literal. For example, a name 5"
                            // pack's becomes contains(prf_name_ar, '"5"" pack''s"').
                            String query = "  contains(prf_name_ar, '\"" + item_.prf_name_ar.Replace("\"", "\"\"").Replace("'", "''") + "\"')  " + $" And prf_market_id = {market_id} ";

                            ClsFenmevik.ClsProduct_for_files ProductInDB = new ClsProduct_for_files();
                            // The code column value is passed alongside the name condition;
                            // ProductInDB is replaced by the out result, and null means no stored
                            // match.
                            MarketHelper.CheckAndGetIfProductForFilesExistInDb(item_.prf_internalMarketProductID, query, out ProductInDB);
                            // A match that already carries a system product id hands it to the new
                            // record and is counted as linked.
                            if (ProductInDB != null && ProductInDB.prf_product_sys_id.HasValue)
                            {
                                item_.prf_product_sys_id = ProductInDB.prf_product_sys_id;
                                lock (IdLock) linkedProducts++;
                            }


                            if (ProductInDB != null)
                            {
                                // A price change is counted only for matched rows whose stored and
                                // new prices differ. Added products join this count at log time.
                                if (ProductInDB.prf_price != item_.prf_price)
                                    lock (IdLock) productChangedPrice++;

                                lock (IdLock)
                                {
                                    // SaveProduct updates the stored record, or adds one when
                                    // given null. It appends to the shared statement, parameter
                                    // and id lists and advances Count and the add/update counters
                                    // by ref, so it has to stay inside the lock.
                                    specificMarket_UserMessag += MarketHelper.SaveProduct(ProductInDB, item_, ServerDate, ref Count, ref updatedProducts, ref addedProducts, ref Transaction, ref parameters, ref EpIds);
                                }

                            }
                            else
                            {
                                lock (IdLock)
                                {
                                    specificMarket_UserMessag += MarketHelper.SaveProduct(null, item_, ServerDate, ref Count, ref updatedProducts, ref addedProducts, ref Transaction, ref parameters, ref EpIds);
                                }

                            }
                        });

                    }).GetAwaiter().GetResult();

                    // On a failed commit the counters go back to the pre-chunk snapshot, so the
                    // summary and the log reflect only committed chunks.
                    if (!ClsFenmevik.DoTransactions(Transaction, parameters))
                    {
                        ClsFenmevik.LogError("**************** Transaction error **************");
                        addedProducts = addedBefore;
                        updatedProducts = updatedBefore;
                        linkedProducts = linkedBefore;
                        productChangedPrice = priceChangeBefore;
                        specificMarket_UserMessag += "حدث خطأ اثناء حفظ دفعة من ورقة عمل " + sheetName + "\n\n";
                    }

                    // This gets only this chunk's ids, and it is called whether or not the commit
                    // succeeded.
                    MarketHelper.UpdateMarketProductPrice(market_id, EpIds);
                }

                DateTime endDate = CGlobal.GetServerDateTime();
                // Logs added plus updated as processed rows, and price changes plus added as
                // changed prices. For example, 3 added, 20 updated and 4 changed prices log 23 and
                // 7.
                if (!MarketHelper.LogFileInformations(path, market_id, addedProducts + updatedProducts, productChangedPrice + addedProducts, Format, startdate, endDate))
                    specificMarket_UserMessag += $"حدث خطأ اثناء حفظ بيانات الملف";

                specificMarket_UserMessag +=
$"تم سحب ( {(addedProducts + updatedProducts)} )" + "سلعة من ورقة عمل ( " + sheetName + " )"
+ $"\n   تم اضافة ( {addedProducts} ) سلعة"
+ $"\n   تم تعديل ( {updatedProducts} ) سلعة ** منهم  ( {linkedProducts} ) سلعة مربوطة سابقا"
+ $"\nتم تعديل اسعار ({productChangedPrice}) سلعة\n";
            }
            catch (Exception ex)
            {
                // Count is advanced before it is shown, and any message text built before the
                // exception is still returned below.
                Count++;
                System.Windows.Forms.MessageBox.Show("Error in Row  = " + Count + " Column" + ColumnName);
                System.Windows.Forms.MessageBox.Show("حدث خطأ اثناء الحفظ برجاء المحاولة مرة اخري");

                ClsFenmevik.LogError(ex);
            }

            return specificMarket_UserMessag;
        }
        /// <summary>
        /// Pull for the format 1 layout with description, line code, price and alias columns. It
        /// returns the message text, or an empty string on cancel.
        /// </summary>
        public static string Start5(string sheetName, int market_id, System.Data.DataTable ExcelsheetData, string path)
        {

            string specificMarket_UserMessag = string.Empty;
            DateTime ServerDate = CGlobal.GetServerDateTime();
            int linkedProducts = 0;
            int updatedProducts = 0;
            int addedProducts = 0;
            // Count starts at 1 here, so the row number in the price error message is one higher
            // than in Start3 for the same number of saved rows.
            int Count = 1;
            String ColumnName = "";
            int pricechangecount = 0;
            // Declared once for the whole run rather than per chunk, so ids accumulate. Each call
            // to UpdateMarketProductPrice receives the ids of every chunk processed so far.
            List<int> EpIds = new List<int>();
            // Format 1 here means this layout's logs are compared and recorded alongside other
            // format 1 pulls of the same market, not with Start3's format 2.
            int Format = 1;


            try
            {
                // Duplicate rows are resolved on the description column, which is the one that
                // becomes prf_name_ar.
                DataTable dtExcelDto = MarketHelper.CheckUniquenessDataInExcelFile(ExcelsheetData, "AR_Description").GetAwaiter().GetResult();
                FileInfo fileInfo = new FileInfo(path);
                var ClsTempPull_file_logsNotNewer = new ClsPull_file_logs();
                // The same older-file lookup as Start3, but with format 1 in the filter.
                ClsPull_file_logs.Functions.GetRecord($"pfl_fileLastModifiedDate > '{fileInfo.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)}' " +
                                                      $"and pfl_format = {Format} and pfl_market_id = {market_id}",
                    out ClsTempPull_file_logsNotNewer);

                if (ClsTempPull_file_logsNotNewer != null)
                {
                    var canContinue = System.Windows.Forms.MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n هل تريد استكمال السحب ؟",
                                   "تحذير", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning,
                                   System.Windows.Forms.MessageBoxDefaultButton.Button1,
                                   System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);

                    if (canContinue == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return "";
                    }
                }
               

                DateTime startdate = ServerDate;
                // Chunks of up to 500 rows, each committed as its own transaction.
                List<DataTable> splitedDataTablesList = MarketHelper.SpliteDataTableToList(dtExcelDto, 500);
                foreach (DataTable chunks in splitedDataTablesList)
                {
                    // The transaction lists and the counter snapshot are per chunk, but EpIds is
                    // not.
                    ArrayList Transaction = new ArrayList();
                    ArrayList parameters = new ArrayList();
                    int addedBefore = addedProducts;
                    int updatedBefore = updatedProducts;
                    int linkedBefore = linkedProducts;
                    int priceChangeBefore = pricechangecount;
                    // The loop blocks here until every row of the chunk is done, so the commit
                    // sees the complete batch.
                    Task.Run(() =>
                    {
                        Parallel.ForEach(chunks.AsEnumerable(), item =>
                        {
                            ClsProduct_for_files item_ = new ClsProduct_for_files();
                            item_.prf_name_ar = item["AR_Description"].ToString();
                            item_.prf_internalMarketProductID = item["Linecode"].ToString();
                            decimal sa_price;
                            sa_price = 0;
                            var price = item["KHZ_Price"].ToString().Trim();
                            var valid = MarketHelper.ValidatePrice(price);
                            // Zero parses but leaves prf_price unset, while a parse failure skips
                            // the row after reporting it.
                            if (decimal.TryParse(valid.Trim(), out sa_price))
                            {
                                if (sa_price != 0)
                                    item_.prf_price = sa_price;
                            }
                            else
                            {
                                lock (IdLock)
                                {
                                    specificMarket_UserMessag += $"حدث خطأ اثناء سحب ورقة عمل {sheetName}" + "\n" + $"تاكد ان سعر السلعة(KHZ_Price) صحيح في الصف رقم( {Count + 1} )" + "\n\n";
                                }
                                return;
                            }
                            item_.prf_market_id = market_id;

                            // The alias cell is split into barcode values. The first becomes
                            // prf_barcode, and the whole array is passed to SaveProduct. An empty
                            // alias gives no primary barcode.
                            string[] prf_Barcodes = MarketHelper.SpliteGitns(item["Alias"] != null ? item["Alias"].ToString() : "");
                            if (prf_Barcodes.Count() > 0)
                            {
                                item_.prf_barcode = prf_Barcodes[0];
                            }

                            string query = String.Empty;
                            // With a name, the helper builds the match condition. Without one, the
                            // condition narrows only by market, and the Linecode value passed as
                            // the first argument of the lookup is what sets one row apart from
                            // another.
                            if (!String.IsNullOrEmpty(item_.prf_name_ar))
                            {
                                query = MarketHelper.BuildProductConditionQuery(market_id, item_);
                            }
                            else
                            {
                                query = $"prf_market_id = {market_id} ";
                            }

                            ClsFenmevik.ClsProduct_for_files ProductInDB = new ClsProduct_for_files();
                            MarketHelper.CheckAndGetIfProductForFilesExistInDb(item_.prf_internalMarketProductID, query, out ProductInDB);
                            // A stored match that is already linked to a system product passes the
                            // link on and is counted as linked.
                            if (ProductInDB != null && ProductInDB.prf_product_sys_id.HasValue)
                            {
                                item_.prf_product_sys_id = ProductInDB.prf_product_sys_id;
                                lock (IdLock) linkedProducts++;
                            }

                            if (ProductInDB != null)
                            {
                                // A differing stored price counts as a change, and the lock keeps
                                // the increment from racing other rows.
                                if (ProductInDB.prf_price != item_.prf_price)
                                    lock (IdLock) pricechangecount++;

                                lock (IdLock)
                                {
                                    // This SaveProduct overload also takes the barcode array. Like
                                    // the other calls, it fills the shared batch lists and
                                    // counters by ref, so it stays inside the lock.
                                    specificMarket_UserMessag += MarketHelper.SaveProduct(ProductInDB, item_, ServerDate, ref Count, ref updatedProducts, ref addedProducts, ref Transaction, ref parameters, ref EpIds, prf_Barcodes);
                                }

                            }
                            else
                            {
                                lock (IdLock)
                                {
                                    specificMarket_UserMessag += MarketHelper.SaveProduct(null, item_, ServerDate, ref Count, ref updatedProducts, ref addedProducts, ref Transaction, ref parameters, ref EpIds, prf_Barcodes);
                                }

                            }

                        });

                    }).GetAwaiter().GetResult();

                    // A failed commit restores the pre-chunk counters and appends a message naming
                    // the sheet.
                    if (!ClsFenmevik.DoTransactions(Transaction, parameters))
                    {
                        ClsFenmevik.LogError("*************** Error in transaction ***************");
                        addedProducts = addedBefore;
                        updatedProducts = updatedBefore;
                        linkedProducts = linkedBefore;
                        pricechangecount = priceChangeBefore;
                        specificMarket_UserMessag += "حدث خطأ اثناء حفظ دفعة من ورقة عمل " + sheetName + "\n\n";
                    }
                    // This passes the run-wide EpIds list, not just this chunk's ids, whether or
                    // not the commit succeeded.
                    MarketHelper.UpdateMarketProductPrice(market_id, EpIds);
                }

                DateTime endDate = CGlobal.GetServerDateTime();
                // The logged changed-price figure includes every added product as well as the
                // changed prices.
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
                // The row number shown is Count after the increment, which starts from 1 in this
                // method.
                Count++;
                System.Windows.Forms.MessageBox.Show("Error in Row  = " + Count + " Column" + ColumnName);
                System.Windows.Forms.MessageBox.Show("حدث خطأ اثناء الحفظ برجاء المحاولة مرة اخري");

                ClsFenmevik.LogError(ex);
            }

            return specificMarket_UserMessag;
        }

    }

}
