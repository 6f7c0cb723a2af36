/*
 * Imports market product sheets into product_for_files and handles the bookkeeping around each
 * import. A caller builds a lookup condition with BuildProductConditionQuery and
 * CheckAndGetIfProductForFilesExistInDb. It then passes the found record, or null, to SaveProduct,
 * which queues insert or update commands into the shared Transaction and Parameters lists and
 * bumps counters held by the caller. The linked product ids that SaveProduct collects in EpIds are
 * meant to be passed to UpdateMarketProductPrice after the batch. The remaining helpers log each
 * pull and mark missing products out of stock after a "full" file. They also restore prices once
 * discounts end, clean price and GTIN text, and export duplicate or bad rows to Excel.
 */
using static ClsFenmevik;
using CrawlerFenmevikEnginDLL;
using CrawlerFenmevikEnginDLL.Markets;

using GenericDBEngine;

using Microsoft.Office.Interop.Excel;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using DataTable = System.Data.DataTable;

namespace Octopus.Markets
{
    public static class MarketHelper
    {
        /// <summary>
        /// Narrows the caller's condition with a full-text match on the market's own product id, so
        /// two products sharing a name in one market can be told apart. With an empty id the
        /// condition is used as given. Single quotes are doubled before embedding.
        /// </summary>
        public static void CheckAndGetIfProductForFilesExistInDb(string internalMarketProductID, string productCondition, out ClsProduct_for_files marketProduct)
        {

            if (!string.IsNullOrEmpty(internalMarketProductID))
            {
                productCondition = productCondition + " AND contains(prf_internalMarketProductID, '\"" + internalMarketProductID.Replace("'", "''") + "\"')";
            }

            ClsProduct_for_files.Functions.GetRecord(productCondition, out marketProduct);
        }
        /// <summary>
        /// Queues one product's insert or update into the caller's Transaction and Parameters lists
        /// rather than running it, and adds to the ref counters only when queuing succeeds. It
        /// returns an Arabic error text on failure and an empty string otherwise. Count,
        /// UpdatedProduct and AddedProduct accumulate across calls, so the caller must keep the
        /// same variables for a whole sheet.
        /// </summary>
        public static string SaveProduct(ClsProduct_for_files ExistProduct, ClsProduct_for_files NewProduct,
            DateTime ServerDate, ref int Count, ref int UpdatedProduct, ref int AddedProduct,
            ref ArrayList Transaction, ref ArrayList Parameters, ref List<int> EpIds, string[] StrGtinsProduct = null)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory;
            FenmevikCrawlerEngin _FenmevikCrawlerEngin =
                new FenmevikCrawlerEngin(ConnectionString, AlnoVex.ClsValdaren_db1.ConnectionString, path);

            string message = string.Empty;
            // A null ExistProduct means no match was found, so the product is new and gets a fresh
            // id and both dates set to the server time.
            if (ExistProduct == null)
            {
                NewProduct.prf_creation_date = ServerDate;
                NewProduct.prf_last_update_date = ServerDate;
                NewProduct.prf_id = (int)CGlobal.GetNextId(Table_Names.product_for_files);

                if (NewProduct.AddSqlCommands(ref Transaction, ref Parameters))
                {
                    Count = Count + 1;
                    AddedProduct = AddedProduct + 1;
                }
                else
                {
                    message += "حدث خطأ اثناء اضافة السلعة في قاعدة البيانات";
                }

            }
            else
            {
                // Reusing the stored id and product_sys_id keeps the update on the same row and
                // its link. Resetting status to 0 undoes the status 1 that
                // UpdateOutOfStockProducts sets on products missing from a full file.
                NewProduct.prf_id = ExistProduct.prf_id;
                NewProduct.prf_status = 0;
                NewProduct.prf_last_update_date = ServerDate;
                NewProduct.prf_product_sys_id = ExistProduct.prf_product_sys_id;

                if (NewProduct.UpdateSqlCommands(ref Transaction, ref Parameters))
                {
                    // Only linked products that carry a price are recorded. EpIds may collect the
                    // same id more than once; UpdateMarketProductPrice removes duplicates.
                    if (NewProduct.prf_product_sys_id != null && NewProduct.prf_price != null)
                    {
                        EpIds.Add(NewProduct.prf_product_sys_id.Value);
                    }

                    Count = Count + 1;
                    UpdatedProduct = UpdatedProduct + 1;
                }
                else
                {
                    message += "حدث خطأ اثناء تعديل السلعة في قاعدة البيانات";
                }
            }
            // GTIN rows, search indexing and price history run after the SQL is queued. Their
            // failures are only logged and never reach the returned message, so a product can
            // count as saved even if indexing failed.
            try
            {
                if (StrGtinsProduct?.Count() > 0)
                    SaveProductMultipleGtin(NewProduct.prf_id, ref Transaction, ref Parameters, StrGtinsProduct);

                Elastic_Search.ElasticOperation.AddProductToElasticSearch(NewProduct);

                // ExistProduct may be null here; its old price is passed with ?. so a new product
                // sends a null previous price.
                if (MarketsHelper.ValidatePriceHistory(NewProduct, ExistProduct, null))
                {
                    MarketsHelper.AddProductAndProductForFilePriceHistoryInElastic(NewProduct, ExistProduct?.prf_price, null);
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }

            return message;
        }

        /// <summary>
        /// Chunks rows by index / NumberOfRows. For example, 250 rows with NumberOfRows 100 give
        /// tables of 100, 100 and 50 rows. An empty table gives an empty list, and NumberOfRows
        /// must be positive or the division throws.
        /// </summary>
        public static List<DataTable> SpliteDataTableToList(DataTable SheetDataTable, int NumberOfRows)
        {
            // SpliteDataTableToList with number of rows in every row chunk
            return SheetDataTable.AsEnumerable()
            .Select((row, index) => new { row, index })
            .GroupBy(x => x.index / NumberOfRows)
            .Select(g => g.Select(x => x.row).CopyToDataTable()).ToList();
        }

        /// <summary>
        /// Matches the Arabic product name as a full-text phrase within one market, doubling single
        /// quotes so the name cannot break the literal.
        /// </summary>
        public static string BuildProductConditionQuery(int market_id, ClsProduct_for_files NewProduct)
        {

            return " contains(prf_name_ar, '\"" + NewProduct.prf_name_ar?.Replace("'", "''") + "\"') "
                                     + string.Format("  And prf_market_id = {0} ", market_id);
        }

        /// <summary>
        /// Immediate counterpart of SaveProduct: Add and Update run at once instead of being
        /// queued. The market price refresh also runs per product here instead of being batched
        /// through EpIds.
        /// </summary>
        public static string UpdateOrAddProduct(ClsProduct_for_files ExistProduct,
                ClsProduct_for_files NewProduct, ref int Count, ref int UpdatedProduct, ref int AddedProduct)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory;
            FenmevikCrawlerEngin _FenmevikCrawlerEngin =
                new FenmevikCrawlerEngin(ConnectionString, AlnoVex.ClsValdaren_db1.ConnectionString, path);

            string message = string.Empty;
            if (ExistProduct == null)
            {
                if (NewProduct.Add())
                {
                    Count = Count + 1;
                    AddedProduct = AddedProduct + 1;
                }
                else
                {
                    message += "حدث خطأ اثناء اضافة السلعة في قاعدة البيانات";
                }

            }
            else
            {
                if (NewProduct.Update())
                {
                    if (NewProduct.prf_product_sys_id != null && NewProduct.prf_price != null)
                    {
                        // The refresh is credited to the employee in the shared session, so a
                        // current employee must be set before importing.
                        MarketsHelper.UpdateMarProPrice(NewProduct.prf_product_sys_id.Value, NewProduct.prf_market_id, null, Classes.ClsGlobal.SharedData.currentEmployee.emp_id);
                    }

                    Count = Count + 1;
                    UpdatedProduct = UpdatedProduct + 1;
                }
                else
                {
                    message += "حدث خطأ اثناء تعديل السلعة في قاعدة البيانات";
                }
            }

            try
            {
                Elastic_Search.ElasticOperation.AddProductToElasticSearch(NewProduct);
            }
            catch (Exception ex)
            {
                LogError(ex);
            }

            return message;
        }

        /// <summary>
        /// Records one pull of a sheet: file name, the file's last write time, the employee, the
        /// market, counts and format, stamped with the server time. It returns whether the log row
        /// was added.
        /// </summary>
        public static bool LogPullingSheets(string path, int market_id, int productcount, int pricechangeornewcount, int Format)
        {
            ClsEmployee currentEmployee = Classes.ClsGlobal.SharedData.currentEmployee;
            System.IO.FileInfo SheetFileInfo = new System.IO.FileInfo(path);

            ClsPull_file_logs PullLog = new ClsPull_file_logs();
            PullLog.pfl_filename = Classes.ClsGlobal.toDbString(SheetFileInfo.Name);
            PullLog.pfl_fileLastModifiedDate = SheetFileInfo.LastWriteTime;
            PullLog.pfl_emp_id = currentEmployee.emp_id;
            PullLog.pfl_market_id = market_id;
            PullLog.pfl_priceChangeOrNewCount = pricechangeornewcount;
            PullLog.pfl_productcount = productcount;
            PullLog.pfl_pulldate = CGlobal.GetServerDateTime();
            PullLog.pfl_format = Format;

            if (PullLog.Add())
                return true;
            else
                return false;
        }

        /// <summary>
        /// Same log as LogPullingSheets, but a file whose name contains "full" in any letter case
        /// is treated as a complete catalogue and triggers out-of-stock marking first.
        /// </summary>
        public static bool LogFileInformations(string path, int market_id, int productcount, int pricechangeornewcount, int Format, DateTime StartCrawldate, DateTime EndCrawldate)
        {
            ClsEmployee currentEmployee = Classes.ClsGlobal.SharedData.currentEmployee;
            System.IO.FileInfo SheetFileInfo = new System.IO.FileInfo(path);

            ClsPull_file_logs PullLog = new ClsPull_file_logs();
            PullLog.pfl_filename = Classes.ClsGlobal.toDbString(SheetFileInfo.Name);
            PullLog.pfl_fileLastModifiedDate = SheetFileInfo.LastWriteTime;
            PullLog.pfl_emp_id = currentEmployee.emp_id;
            PullLog.pfl_market_id = market_id;
            PullLog.pfl_priceChangeOrNewCount = pricechangeornewcount;
            PullLog.pfl_productcount = productcount;
            PullLog.pfl_pulldate = CGlobal.GetServerDateTime();
            PullLog.pfl_format = Format;

            // The out-of-stock update runs before the log row is added and does not depend on it,
            // so it still happens if the log fails.
            if (SheetFileInfo.Name.ToLower().Contains("full"))
            {
                UpdateOutOfStockProducts(market_id, StartCrawldate, EndCrawldate);
            }
            return PullLog.Add();
        }

        private static void UpdateOutOfStockProducts(int MarketId, DateTime startCrawldate, DateTime endCrawldate)
        {
            // Dates are written invariant and to the whole second, as product dates are stored, so
            // the server reads the same window whatever the machine's culture. Every product of the
            // market whose effective last change (update date, else creation date) falls outside
            // the crawl window is set to status 1 with a null price.
            string UpdateQuery = $@" 
update product_for_files 
               set prf_status = 1 , prf_price = null  
                where prf_market_id = {MarketId}
                and ((case when prf_last_update_date is not null then
                prf_last_update_date else prf_creation_date end ) < '{startCrawldate.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)}' 
			   or (case when prf_last_update_date is not null then
               prf_last_update_date else prf_creation_date end ) > '{endCrawldate.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)}') ";

            // The outcome goes only to the error log, success included; callers get no signal of
            // it.
            if (sqlEngine.NonQueryCommand(UpdateQuery))
                LogError("Update Out Of Stock Success");
            else
                LogError("Update Out Of Stock Failed");
        }
        /// <summary>
        /// Keeps only digits and dots and drops everything else. For example, "SAR 1,250.50"
        /// becomes "1250.50". Arabic-Indic digits pass char.IsDigit and are kept as they are, and
        /// text with no digits yields an empty string.
        /// </summary>
        public static string ValidatePrice(string pricevalue)
        {
            string joinedDigits = "";
            for (int i = 0; i < pricevalue.Length; i++)
            {
                char ch = pricevalue[i];
                if (!char.IsDigit(ch) && ch != '.')
                {
                    continue;
                }
                joinedDigits += ch.ToString();

            }
            return joinedDigits;
        }

        /// <summary>
        /// Reads a discount period from comma-separated parts of a file name. Any part that
        /// DateTime.TryParse accepts under the current culture counts as a date, and the rest are
        /// ignored.
        /// </summary>
        public static void GetStartDateAndEndDateForDiscount(string filename, ref DateTime discountstartdate, ref DateTime discountenddate)
        {
            string[] StrDiscountStartAndEndDateAsArray = filename.Split(',');
            DateTime parsedDateFromarrayItem;
            List<DateTime> StartAndEndDateAsListOFDataTime = new List<DateTime>();
            for (int i = 0; i < StrDiscountStartAndEndDateAsArray.Count(); i++)
            {
                if (DateTime.TryParse(StrDiscountStartAndEndDateAsArray[i].Trim(), out parsedDateFromarrayItem))
                {
                    StartAndEndDateAsListOFDataTime.Add(parsedDateFromarrayItem);
                }
            }
            // Sorting makes the order in the name irrelevant: the earliest date becomes the start
            // and the next one the end. Dates after the second are ignored.
            StartAndEndDateAsListOFDataTime = StartAndEndDateAsListOFDataTime.OrderBy(x => x).ToList();
            // Fewer than two parsed dates makes this indexing throw ArgumentOutOfRangeException,
            // so callers need a name that holds two dates.
            discountstartdate = StartAndEndDateAsListOFDataTime[0];
            discountenddate = StartAndEndDateAsListOFDataTime[1];
        }
        /// <summary>
        /// Splits on commas without trimming. For example, "a,,b" gives "a", "" and "b", and
        /// SaveProductMultipleGtin skips the empty entry. A null input is caught and returns null,
        /// which SaveProduct's ?. check treats as no GTINs.
        /// </summary>
        public static string[] SpliteGitns(string gitins)
        {
            try
            {
                return gitins.Split(',');
            }
            catch (Exception ex)
            {
                LogError(ex);
                return null;
            }
        }
        /// <summary>
        /// Extension method that fills a new Excel workbook: headers go in row 1 and values from
        /// row 2, with 1-based cells. A null table or one with no columns throws.
        /// </summary>
        public static void ExportToExcel(this System.Data.DataTable tbl, string excelFilePath = null)
        {
            try
            {
                if (tbl == null || tbl.Columns.Count == 0)
                    throw new Exception("ExportToExcel: Null or empty input table!\n");
                Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                excelApp.Workbooks.Add(Type.Missing);
                // single worksheet
                Microsoft.Office.Interop.Excel._Worksheet workSheet = excelApp.ActiveSheet;
                // column headings               
                for (int i = 0; i < tbl.Columns.Count; i++)
                {
                    workSheet.Cells[1, (i + 1)] = tbl.Columns[i].ColumnName;
                }
                // rows
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    for (int j = 0; j < tbl.Columns.Count; j++)
                    {
                        workSheet.Cells[(i + 2), (j + 1)] = tbl.Rows[i][j];
                    }
                }
                // check file path

                if (!string.IsNullOrEmpty(excelFilePath))
                {
                    try
                    {
                        // The saved name replaces the extension with "-wrongdata.xlsx". For
                        // example, C:\d\sheet.csv becomes C:\d\sheet-wrongdata.xlsx.
                        excelFilePath = Path.GetDirectoryName(excelFilePath) + "\\" + Path.GetFileNameWithoutExtension(excelFilePath) + "-wrongdata.xlsx";
                        string[] fileEntries = Directory.GetFiles(Path.GetDirectoryName(excelFilePath), "*.xlsx");
                        // If the folder already holds any .xlsx files, their count is added. With
                        // 3 files the example becomes C:\d\sheet-wrongdataCopy3.xlsx.
                        if (fileEntries.Count() > 0)
                            excelFilePath = Path.GetDirectoryName(excelFilePath) + "\\" + Path.GetFileNameWithoutExtension(excelFilePath) + $"Copy{fileEntries.Count()}.xlsx";
                        workSheet.SaveAs(excelFilePath);

                        excelApp.Quit();
                        MessageBox.Show("Excel file saved!");
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("ExportToExcel: Excel file could not be saved! Check filepath.\n"
                            + ex.Message);
                    }
                }
                else
                {
                    // Without a path, nothing is saved; the filled workbook is shown to the user
                    // instead.
                    excelApp.Visible = true;
                }


            }
            catch (Exception ex)
            {
                throw new Exception("ExportToExcel: \n" + ex.Message);
            }

        }

        /// <summary>
        /// For one market, puts back the original price on every product whose discount end date
        /// has passed and clears the discount fields. Comparisons use the database server's clock.
        /// The message stays empty if the transaction fails.
        /// </summary>
        public static string UpdateProductForFilesWhenDiscountEnded(int marketId)
        {
            string message = string.Empty;
            string updatematchingquery = $@"update product_for_files set 
prf_price = prf_orignal_price ,
prf_orignal_price = null ,
prf_discount_startdate = null,
prf_discountenddate = null,
prf_last_update_date = GETDATE()
where prf_discountenddate < GETDATE() 
and prf_market_id = {marketId}";


            ArrayList trans = new ArrayList();
            ArrayList Parameters = new ArrayList();

            trans.Add(updatematchingquery);
            Parameters.Add(new ArrayList());

            // When replication is on, the same command is added to the batch for the replicas, so
            // both run in one DoTransactions call.
            if (replicationActive)
                Replication.ReplicateSqlCommands(updatematchingquery, ref trans, ref Parameters);

            if (DoTransactions(trans, Parameters))
                message = "تم تحديث اسعار السلع التي تم انتهاء التخفيض عليها";
            return message;
        }

        /// <summary>
        /// Adds a GTIN row for each non-empty code that the product does not already have in the
        /// database. Existing pairs are left alone, and the inserts are queued into the caller's
        /// transaction, not run.
        /// </summary>
        public static void SaveProductMultipleGtin(int productId, ref ArrayList transaction, ref ArrayList parameters, string[] strArray)
        {
            foreach (string Gtin in strArray)
            {
                if (string.IsNullOrEmpty(Gtin))
                    continue;

                ClsProduct_multiple_gtins.Functions.GetRecord(string.Format(" pmg_prf_id = {0} and pmg_gtin = '{1}'", productId, Gtin.Replace("'", "''")), out ClsProduct_multiple_gtins ExistingGtin);

                if (ExistingGtin == null)
                {
                    ExistingGtin = new ClsProduct_multiple_gtins()
                    {
                        pmg_prf_id = productId,
                        pmg_gtin = Gtin
                    };
                    ExistingGtin.AddSqlCommands(ref transaction, ref parameters);
                }
            }
        }
        /// <summary>
        /// Splits sheet rows by the value in ColumnName. Rows whose value occurs once are returned,
        /// and rows whose value repeats are shown in a warning and offered for export. Null values
        /// group together like any other key.
        /// </summary>
        public static async Task<DataTable> CheckUniquenessDataInExcelFile(DataTable ExcelsheetData, string ColumnName)
        {
            List<DataRow> productAsListOfDataRow = ExcelsheetData.AsEnumerable().ToList();
            // Example: values A, B, B, C give one group, B with count 2, so the rows for A and C
            // are returned.
            List<Octopus.Models.DataTableGrouping> duplicatedData = productAsListOfDataRow.GroupBy(c => c.Field<string>(ColumnName))
                                    .Where(c => c.Count() > 1)
                                    .Select(z => new Octopus.Models.DataTableGrouping()
                                    {
                                        Count = z.Count(),
                                        Name = z.Key?.ToString(),
                                    }).ToList();

            // CopyToDataTable throws InvalidOperationException when no rows are left, for example
            // on an empty sheet or one where every value repeats.
            var rightDataTable = productAsListOfDataRow.Where(row => !duplicatedData.Select(x => x.Name).Contains(row.Field<string>(ColumnName))).CopyToDataTable();


            if (duplicatedData.Count > 0)
            {
                var duplicateDataTable = productAsListOfDataRow.Where(row => duplicatedData.Select(x => x.Name).Contains(row.Field<string>(ColumnName)))
                    .OrderBy(c => c.Field<string>(ColumnName)).CopyToDataTable();

                MessageBox.Show("يوجد تكرار في هذا الملف سيتم سحب السلع الصحيحة و نسخ الداتا المتكررة في ملف اخر برجاء المراجعة والمحاولة مرة اخري", "تحذير", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                // The method pauses here while the user picks a save path; the unique rows are
                // returned whether the export succeeds or not.
                await ExportDataTableToExcel(duplicateDataTable);
            }
            return rightDataTable;

        }
        /// <summary>
        /// Distinct makes sure each linked product's market price is refreshed once, even if
        /// SaveProduct recorded it several times in a batch.
        /// </summary>
        public static void UpdateMarketProductPrice(int market_id, List<int> EpIds)
        {
            foreach (int epid in EpIds.Distinct())
            {
                MarketsHelper.UpdateMarProPrice(epid, market_id, null, Classes.ClsGlobal.SharedData.currentEmployee.emp_id);
            }
        }

        /// <summary>
        /// Asks the user for a path and writes a bordered, grey header row followed by the data
        /// rows. It then saves, opens the file with its default program and quits Excel. It returns
        /// false on cancel or on any error, and the error is logged.
        /// </summary>
        public static async Task<bool> ExportDataTableToExcel(DataTable DT)
        {
            try
            {
                System.Windows.Forms.SaveFileDialog SFD = new System.Windows.Forms.SaveFileDialog();
                SFD.Filter = "Excel Documents (*.xlsx)|*.xlsx";
                SFD.InitialDirectory = @"C:";
                SFD.Title = "الرجاء اختيار المسار";
                SFD.FileName = "";

                if (SFD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Any file already at the chosen path is deleted first, so SaveAs writes a
                    // fresh file.
                    System.IO.File.Delete(SFD.FileName ?? "");
                    Microsoft.Office.Interop.Excel._Application excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                    Microsoft.Office.Interop.Excel._Workbook wBook = excelApp.Workbooks.Add(Type.Missing);
                    Microsoft.Office.Interop.Excel._Worksheet wSheet = null;
                    excelApp.Visible = false;
                    wSheet = wBook.Sheets[1];
                    wSheet = wBook.ActiveSheet;

                    wSheet.DisplayRightToLeft = false;
                    wSheet.Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    wSheet.Columns.AutoFit();
                    wSheet.Columns.ColumnWidth = 20;
                    // The header row is written at row 4.
                    int sheetRow = 4;
                    int sheetColumn = 1;
                    char dmColLetter = 'A';


                    foreach (System.Data.DataColumn dc in DT.Columns)
                    {
                        string cellIndex = dmColLetter.ToString() + sheetRow.ToString();
                        wSheet.Cells[sheetRow, sheetColumn] = dc.ColumnName;
                        wSheet.get_Range(cellIndex, cellIndex).BorderAround2(Type.Missing, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing, Type.Missing);
                        dmColLetter++;
                        wSheet.get_Range(cellIndex, cellIndex).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGray);
                        sheetColumn++;
                    }

                    // Data starts on the row after the header, row 5, and each row restarts at
                    // column 1.
                    sheetRow++;
                    int dataColumn = 1;
                    int columnCount = DT.Columns.Count;

                    foreach (System.Data.DataRow row in DT.Rows)
                    {
                        dataColumn = 1;
                        for (int i = 0; i < columnCount; i++)
                        {
                            // Null and DBNull values are written as empty cells.
                            wSheet.Cells[sheetRow, dataColumn] = row[i] != null && row[i] != DBNull.Value ? row[i] : "";
                            dataColumn++;
                        }
                        sheetRow++;
                    }
                    wBook.SaveAs(SFD.FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    wBook.Close(true);
                    if (System.IO.File.Exists(SFD.FileName))
                    {
                        // The file is opened only if it exists, which confirms the save produced
                        // it.
                        System.Diagnostics.Process.Start(SFD.FileName);
                    }
                    excelApp.Quit();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
                return false;
            }
        }

    }
}
