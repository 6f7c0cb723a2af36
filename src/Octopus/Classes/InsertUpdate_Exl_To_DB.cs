/*
 * Imports market product rows from spreadsheet tables into the product_for_files table and records
 * each pull. Insertdata looks up a handler by the chosen market id and column format and runs it
 * on one sheet. The private importers follow one path for each row: read the price and name, look
 * for a stored product by name and internal code, then update or add the product while counting
 * results. At the end LogPullingSheets writes a pull-log record, and for files whose name contains
 * "full" it marks products the run did not touch as out of stock. Each row written during a run is
 * stamped with the run's start time, which keeps those rows inside the window that the
 * out-of-stock update leaves alone.
 */
using Fenmevik.ElasticsearchAPI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static ClsFenmevik.ClsPull_file_logs;
using static Octopus.CGlobal;

namespace Octopus.Classes
{
    public partial class InsertUpdate_Exl_To_DB
    {
        #region Insatances

        /// <summary>
        /// Static, so every instance shares it, and each constructor call replaces it through
        /// InitializeElasticSearchConfigs.
        /// </summary>
        private static ElasticsearchConfigs _elasticsearchConfigs;
        /// <summary>
        /// Built from _elasticsearchConfigs only after the user name and password have been
        /// assigned.
        /// </summary>
        private static ElasticsearchData _elasticsearchData;
        /// <summary>
        /// Built from the same configs object as _elasticsearchData, at the end of
        /// InitializeElasticSearchConfigs.
        /// </summary>
        private static SearchAPI _searchAPI;

        #endregion Insatances

        #region Properties

        /// <summary>
        /// Holds the table passed to the two-argument constructor; the parameterless constructor
        /// leaves it null.
        /// </summary>
        private System.Data.DataTable Data { get; set; }
        /// <summary>
        /// Market id and column-format number that Insertdata compares against the handler table.
        /// Only the two-argument constructor sets it, so Insertdata needs an instance built that
        /// way.
        /// </summary>
        private ClsFenmevik.ClsMarketColumns_number Choosed_Market { get; set; }

        string oldproductname = "";
        decimal oldproductprice = 0;
        int oldmarketid = 0;

        #region خاص بشيت الملتيبل ماركت

        /// <summary>
        /// Ids 1 and 11 each appear under two names, so the list can be searched one-to-one by name
        /// but not by id.
        /// </summary>
        List<market_static> market_lst = new List<market_static>() {
                new market_static() { market_id = 41,market_name="سعودى"},
                new market_static() { market_id = 13,market_name="مترو"},
                new market_static() { market_id = 14,market_name="خير زمان"},
                new market_static() { market_id = 40,market_name="الفا"},
                new market_static() { market_id = 48,market_name="اولاد رجب"},
                new market_static() { market_id = 10,market_name="سبنس"},
                new market_static() { market_id = 43,market_name="بندة"},
                new market_static() { market_id = 44,market_name="العثيم"},
                new market_static() { market_id = 1,market_name="كارفور اكسبرس"},
                new market_static() { market_id = 1,market_name="كارفور داندى مول"},
                new market_static() { market_id = 11,market_name="هايبر وان زايد"},
                new market_static() { market_id = 47,market_name="فتح الله"},
                new market_static() { market_id = 12,market_name="كازيون"},
                new market_static() { market_id = 11,market_name="هايبر وان العاشر"},

            };

        /// <summary>
        /// Each name keeps a trailing "$", as the sheet names handed to Insertdata do before it
        /// strips that sign; one entry also has a space before the "$".
        /// </summary>
        List<string> multipleMarket_DefaultExcelSheetsName_lst = new List<string>
                { "الحلاوة الزنك $",
                     "الحلاوة والطحينة$",
                     "الشيكولاتة$",
                     "الصلصة$",
                     "العسل الأبيض$",
                     "العسل الأسود$",
                     "المربى$",
                     "سلطة طحينة$",
                     "الفول$",
                     "الصوص$"
                };

        #endregion خاص بشيت الملتيبل ماركت

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Copies the two fields into a fresh object, so later assignments to the caller's object
        /// do not reach this instance.
        /// </summary>
        public InsertUpdate_Exl_To_DB(DataTable data, ClsFenmevik.ClsMarketColumns_number choosed_market)
        {
            Data = data;
            Choosed_Market = new ClsFenmevik.ClsMarketColumns_number();
            Choosed_Market.column_numbers = choosed_market.column_numbers;
            Choosed_Market.market_id = choosed_market.market_id;
            // Re-reads the three Elasticsearch settings on every construction and overwrites the
            // static objects for all instances.
            InitializeElasticSearchConfigs();
        }

        public InsertUpdate_Exl_To_DB()
        {
            // Sets up only the Elasticsearch objects; Choosed_Market stays null.
            InitializeElasticSearchConfigs();
        }

        #endregion Constructor

        /// <summary>
        /// Reads three settings records, each keyed by an ElasticApi value cast to byte. The base
        /// URL is read first because the configs constructor needs it. The user name and password
        /// are passed through Decryption before they are assigned, and the two API objects are
        /// created last.
        /// </summary>
        private void InitializeElasticSearchConfigs()
        {
            ClsFenmevik.ClsConfig_settings set = new ClsFenmevik.ClsConfig_settings(
                               (byte)ElasticApi.BaseUrl);
            // GetRecord fills ctsett_description for the key given to the constructor; a new
            // settings object is made for each key so the values do not mix.
            set.GetRecord();
            _elasticsearchConfigs = new ElasticsearchConfigs(set.ctsett_description);

            set = new ClsFenmevik.ClsConfig_settings(
                               (byte)ElasticApi.UserName);
            set.GetRecord();
            _elasticsearchConfigs.UserName = Decryption(set.ctsett_description);

            set = new ClsFenmevik.ClsConfig_settings(
                                  (byte)ElasticApi.Password);
            set.GetRecord();
            _elasticsearchConfigs.Password = Decryption(set.ctsett_description);
            _elasticsearchData = new ElasticsearchData(_elasticsearchConfigs);
            _searchAPI = new SearchAPI(_elasticsearchConfigs);
        }

        #region Methods

        /// <summary>
        /// Builds one pull-log record from the file's name and last-modified time, the current
        /// employee, the market, both counts, the server time and the format number, then saves it.
        /// </summary>
        public static bool LogPullingSheets(string path, int market_id, int productcount,
                                                        int pricechangeornewcount, int Format,
                                                                 DateTime StartCrawldate, DateTime EndCrawldate)
        {
            // The shared current employee must already be set, because its emp_id is read.
            ClsFenmevik.ClsEmployee curUser = ClsGlobal.SharedData.currentEmployee;
            FileInfo fi = new FileInfo(path);
            ClsFenmevik.ClsPull_file_logs log = new ClsFenmevik.ClsPull_file_logs();
            // Stores only the file name, not the folder path.
            log.pfl_filename = ClsGlobal.toDbString(fi.Name);
            // This stored modification time is what later pulls compare against in their old-file
            // check.
            log.pfl_fileLastModifiedDate = fi.LastWriteTime;
            log.pfl_emp_id = curUser.emp_id;
            log.pfl_market_id = market_id;
            log.pfl_priceChangeOrNewCount = pricechangeornewcount;
            log.pfl_productcount = productcount;
            // Uses the server clock rather than the local machine time.
            log.pfl_pulldate = CGlobal.GetServerDateTime();
            log.pfl_format = Format;

            // The check ignores case. For example, "prices_FULL.xlsx" lowers to "prices_full.xlsx"
            // and triggers the out-of-stock pass, while "prices_part.xlsx" does not. The pass runs
            // before log.Add, whatever Add later returns.
            if (fi.Name.ToLower().Contains("full"))
                UpdateOutOfStockProducts(market_id, StartCrawldate, EndCrawldate);

            // The return value reflects only whether the log record was saved, not how the
            // out-of-stock update went.
            return log.Add();
        }

        /// <summary>
        /// لو المنتج كان موجود و ليه سحب فترتو بتختلف عن فترة السحب الحالية
        /// ده معناه انو مش موجود في الماركت خالص و مش بس بسعر منخفض
        /// </summary>
        /// <param name="MarketId"></param>
        /// <param name="startCrawldate">بداية السحب الحالي</param>
        /// <param name="endCrawldate">نهاية السحب الحالي</param>
        private static void UpdateOutOfStockProducts(int MarketId, DateTime startCrawldate, DateTime endCrawldate)
        {
            // The start is cut to whole seconds, as product dates are stored to the whole second.
            string query = string.Format(CultureInfo.InvariantCulture, @"update product_for_files 
 set prf_status = 1 
  , prf_price = null   
where prf_market_id = {0} 
  and ( prf_last_update_date is null or prf_last_update_date not between '{1:yyyy-MM-ddTHH:mm:ss}' and '{2:yyyy-MM-ddTHH:mm:ss.fff}' ) 
  and prf_creation_date  not between '{1:yyyy-MM-ddTHH:mm:ss}' and '{2:yyyy-MM-ddTHH:mm:ss.fff}' ", MarketId, startCrawldate, endCrawldate);
            
            // Worked window: a start of 09:15:30.400 and an end of 09:20:05.123 give '09:15:30' to
            // '09:20:05.123'. A row that an importer stamped with the start time stays untouched.
            // A row last updated and created in an earlier run gets status 1 and a null price. The
            // outcome goes only to LogError, in both cases.
            if (ClsFenmevik.sqlEngine.NonQueryCommand(query))
                ClsFenmevik.LogError("Update Out Of Stock Success");
            else
                ClsFenmevik.LogError("Update Out Of Stock Failed");

        }

        #region Inserting Methods

        /// <summary>
        /// Returns the chosen handler's message, or null when no handler matches the market and
        /// format.
        /// </summary>
        public string Insertdata(string sheet, DataTable excelsheetData, string path)
        {
            // Removes every "$" and the surrounding spaces; for example, "Sheet1$ " becomes
            // "Sheet1".
            string sheetName = sheet.Replace("$", "").Trim();

            // The handler table is rebuilt on every call.
            var marketSheetsfunctionsList = InitializeMarketSheetsFunctions(excelsheetData);


            // Compares each enum's GetHashCode with the stored numbers; for an int-backed enum
            // this equals its numeric value. Because LINQ evaluates lazily, FirstOrDefault stops
            // at the first match, so at most one handler runs.
            return marketSheetsfunctionsList.Where(x => x.Item1.GetHashCode() == Choosed_Market.market_id && x.Item2.GetHashCode() == Choosed_Market.column_numbers)
                                    .Select(e => e.Item3.Invoke(sheetName, Choosed_Market.market_id, excelsheetData, path)).FirstOrDefault();
        }

        /// <summary>
        /// Each entry pairs a market, a column format and a handler that takes (sheet name, market
        /// id, table, path) and returns a message. A market may appear with more than one format.
        /// </summary>
        private List<(ClsGlobal.marketName, ClsGlobal.MarketcolumnNumber, Func<string, int, DataTable, string, string>)> InitializeMarketSheetsFunctions(DataTable excelsheetData)
        {
            List<(ClsGlobal.marketName, ClsGlobal.MarketcolumnNumber, Func<string, int, DataTable, string, string>)> functionsList =

                    new List<(ClsGlobal.marketName, ClsGlobal.MarketcolumnNumber, Func<string, int, DataTable, string, string>)>();


            functionsList.Add((ClsGlobal.marketName.Alfa, ClsGlobal.MarketcolumnNumber.KhairZaman3,
                                    Octopus.Markets.AlfaService.Start));

            functionsList.Add((ClsGlobal.marketName.Cazyon, ClsGlobal.MarketcolumnNumber.KhairZaman3,
                        Octopus.Markets.CazyonService.Start));

            // Metro and Khzaman each have two entries, one for the KhairZaman5 format and one for
            // KhairZaman3, and the format number chooses between them.
            functionsList.Add((ClsGlobal.marketName.Metro, ClsGlobal.MarketcolumnNumber.KhairZaman5,
                                Octopus.Markets.MetroService.Start5));

            functionsList.Add((ClsGlobal.marketName.Metro, ClsGlobal.MarketcolumnNumber.KhairZaman3,
                                    Octopus.Markets.MetroService.Start3));
            functionsList.Add((ClsGlobal.marketName.Khzaman, ClsGlobal.MarketcolumnNumber.KhairZaman3,
                                    Octopus.Markets.KhairZamanService.Start3));
            functionsList.Add((ClsGlobal.marketName.Khzaman, ClsGlobal.MarketcolumnNumber.KhairZaman5,
                                    Octopus.Markets.KhairZamanService.Start5));

            functionsList.Add((ClsGlobal.marketName.Othaim, ClsGlobal.MarketcolumnNumber.Othim2,
                                        Octopus.Markets.OthaimService.Start));

            functionsList.Add((ClsGlobal.marketName.Soudi, ClsGlobal.MarketcolumnNumber.Othim2,
                                        Octopus.Markets.SoudiService.Start));

            functionsList.Add((ClsGlobal.marketName.CarfourEgypt, ClsGlobal.MarketcolumnNumber.Carrfour,
                                    Octopus.Markets.ZenreNorervice.Start));

            // Each (market, format) pair appears only once, so the order of entries does not
            // change which handler runs.
            return functionsList;
        }


        /// <summary>
        /// Imports a sheet with "Price", "Item Description" and "Line Code" columns. First it warns
        /// when the file is older than one already pulled. Then, row by row, it updates or adds the
        /// product, and finally it logs the pull and returns the collected messages.
        /// </summary>
        private string InsertKhzman8(string sheetName, int market_id, DataTable ExcelsheetData, string path)
        {
            string msgs = string.Empty;
            int ExistedProducts = 0;
            int counter_existed = 0;
            int counter_new = 0;
            int cellindex = 1;
            int priceChangeCounter = 0;

            try
            {
                // Uses the same format number that LogPullingSheets records at the end, so the
                // old-file check only looks at earlier pulls of this format and market.
                int iFormat = (int)ClsGlobal.MarketcolumnNumber.KhairZaman8;

                ClsFenmevik.sqlEngine.ReadDate("SELECT GETDATE() ", out DateTime serverGetDate);

                FileInfo fi = new FileInfo(path);
                ClsFenmevik.ClsPull_file_logs pull_log = new ClsFenmevik.ClsPull_file_logs();
                // Returns a record when a file modified later than this one has already been
                // pulled for the same market and format, which means this file is older.
                ClsFenmevik.ClsPull_file_logs.Functions.GetRecord($"pfl_fileLastModifiedDate > '{fi.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)}' " +
                                    $"and pfl_format = {iFormat} and pfl_market_id = {market_id}", out pull_log);
                if (pull_log != null)
                {
                    DialogResult dialog = MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n" +
                                                    " هل تريد استكمال السحب ؟",
                                                    "تحذير", MessageBoxButtons.OKCancel,
                                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                    // On Cancel the method returns "" before any row is written or logged.
                    if (dialog == DialogResult.Cancel)
                        return "";
                }

                DateTime startCrawDate = CGlobal.GetServerDateTime();
                // Every row in this run is stamped with the start time, which falls inside the
                // window that UpdateOutOfStockProducts leaves alone.
                serverGetDate = startCrawDate;
                foreach (DataRow row in ExcelsheetData.Rows)
                {
                    ClsFenmevik.ClsProduct_for_files ProductNew = new ClsFenmevik.ClsProduct_for_files();

                    #region Validating Price
                    string PriceString = row["Price"].ToString();
                    string priceExtracted = ValidatePrice(PriceString);
                    decimal Price;
                    // The parse result is ignored: a failed parse leaves Price at 0, so unreadable
                    // and zero prices both take the skip path below. The parse uses the current
                    // culture's decimal separator.
                    decimal.TryParse(priceExtracted, out Price);

                    if (Price != 0)
                        ProductNew.prf_price = Price;
                    else
                    {
                        // The row is reported as cellindex + 1. Only UpdateOrAddProduct changes
                        // cellindex, through ref, so skipped rows do not move it.
                        msgs += "حدث خطأ اثناء سحب ورقة عمل " + sheetName
                            + "\n" + $"تاكد ان سعر السلعة صحيح في الصف رقم( {cellindex + 1} )" + "\n" +
                            "\n" + "";
                        continue;
                    }
                    #endregion

                    #region Getting Row Data

                    ProductNew.prf_name_en = row["Item Description"].ToString();
                    ProductNew.prf_internalMarketProductID = row["Line Code"].ToString();

                    // The fragment ends in "AND", so it is valid SQL only once GetMarketProduct
                    // adds more conditions. Single quotes are doubled for the literal; for
                    // example, O'Neil becomes O''Neil.
                    string er_cond0 = " dbo.AdjustArabicText(prf_name_en) like dbo.AdjustArabicText(N'" + ProductNew.prf_name_en.Replace("'", "''") + "') \n" +
                                           $" And prf_market_id = {market_id} AND ";

                    GetMarketProduct(ProductNew.prf_internalMarketProductID, er_cond0, out ClsFenmevik.ClsProduct_for_files ExistedProdcut);
                    ProductNew.prf_market_id = market_id;

                    // A stored product that is already linked passes its system id to the new
                    // values and is counted as previously linked.
                    if (ExistedProdcut != null && ExistedProdcut.prf_product_sys_id.HasValue)
                    {
                        ProductNew.prf_product_sys_id = ExistedProdcut.prf_product_sys_id;
                        ExistedProducts++;
                    }
                    #endregion Getting Row Data

                    if (ExistedProdcut != null)
                    {
                        // Counts a row only when its price differs from the stored one.
                        if (ExistedProdcut.prf_price != ProductNew.prf_price)
                            priceChangeCounter++;

                        // Keeps the stored id, so UpdateOrAddProduct changes the same record.
                        ProductNew.prf_id = ExistedProdcut.prf_id;
                        ProductNew.prf_last_update_date = serverGetDate;
                        msgs += UpdateOrAddProduct(ExistedProdcut, ProductNew, ref cellindex, ref counter_existed, ref counter_new);
                    }
                    else
                    {
                        // A new product takes the next id for product_for_files and a creation
                        // date instead of an update date.
                        ProductNew.prf_id = (int)CGlobal.GetNextId(ClsFenmevik.Table_Names.product_for_files);
                        ProductNew.prf_creation_date = serverGetDate;
                        msgs += UpdateOrAddProduct(null, ProductNew, ref cellindex, ref counter_existed, ref counter_new);

                    }
                }

                DateTime endCrawDate = CGlobal.GetServerDateTime();

                // New products count as price changes. For example, 5 new, 20 existing and 3
                // changed prices log a product count of 25 and a change count of 8.
                if (!LogPullingSheets(path, market_id, counter_new + counter_existed, priceChangeCounter + counter_new,
                                                    (int)ClsGlobal.MarketcolumnNumber.KhairZaman8, startCrawDate, endCrawDate))
                    msgs += "حدث خطأ اثناء حفظ بيانات الملف";

                msgs += $"تم سحب ( {counter_new + counter_existed } )" + "سلعة من ورقة عمل ( " + sheetName + " )" +
                        $"\n   تم اضافة ( {counter_new } ) سلعة" +
                        $"\n   تم تعديل ( {counter_existed} ) سلعة " +
                        $"** منهم  ( {ExistedProducts} ) سلعة مربوطة سابقا" +
                        $"\nتم تعديل اسعار ({priceChangeCounter}) سلعة " + "\n";
            }
            catch (Exception ex)
            {
                // The catch does not call LogPullingSheets, so a failed pull writes no log record
                // and skips the out-of-stock pass. Rows handled before the error are not undone
                // here, and the returned text has no summary.
                cellindex++;
                MessageBox.Show("Error in Row " + cellindex.ToString());
                MessageBox.Show("حدث خطأ اثناء رفع الملف برجاء المحاولة مرة اخري");
                ClsFenmevik.LogError(ex);
            }

            return msgs;
        }

        /// <summary>
        /// Imports a sheet with Arabic item, code and price columns, following the same old-file
        /// check, matching, counting and logging steps as InsertKhzman8.
        /// </summary>
        private string Insert_KHzaman3(string sheetName, int market_id, DataTable ExcelsheetData, string path)
        {
            string msgs = string.Empty;
            int ExistedProducts = 0;
            int rowindex = 0;
            int counter_existed = 0;
            int counter_new = 0;
            int priceChangeCounter = 0;
            string column = "";

            try
            {

                int iFormat = (int)ClsGlobal.MarketcolumnNumber.KhairZaman3;

                ClsFenmevik.sqlEngine.ReadDate("SELECT GETDATE()", out DateTime serverGetDate);

                FileInfo fi = new FileInfo(path);
                ClsFenmevik.ClsPull_file_logs pull_log = new ClsFenmevik.ClsPull_file_logs();
                ClsFenmevik.ClsPull_file_logs.Functions.GetRecord($"pfl_fileLastModifiedDate > '{fi.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)}' " +
                                    $"and pfl_format = {iFormat} and pfl_market_id = {market_id}", out pull_log);
                if (pull_log != null)
                {
                    DialogResult dialog = MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n" +
                                                    " هل تريد استكمال السحب ؟",
                                                    "تحذير", MessageBoxButtons.OKCancel,
                                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                    if (dialog == DialogResult.Cancel)
                        return "";
                }
                DateTime startCrawDate = CGlobal.GetServerDateTime();
                serverGetDate = startCrawDate;
                foreach (DataRow row in ExcelsheetData.Rows)
                {
                    ClsFenmevik.ClsProduct_for_files ProductNew = new ClsFenmevik.ClsProduct_for_files();

                    #region Getting Row Data

                    // The name is matched against prf_name_ar rather than prf_name_en.
                    ProductNew.prf_name_ar = row["الصنف"].ToString();
                    ProductNew.prf_internalMarketProductID = row["الكود"].ToString();

                    string er_cond0 = " dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText(N'" + ProductNew.prf_name_ar.Replace("'", "''") + "') \n  " +
                                            $" And prf_market_id = {market_id} AND ";

                    // The stored product is looked up before the price is checked, so rows skipped
                    // for a bad price still cost a query.
                    GetMarketProduct(ProductNew.prf_internalMarketProductID, er_cond0, out ClsFenmevik.ClsProduct_for_files ExistedProdcut);
                    ProductNew.prf_market_id = market_id;

                    decimal Price = 0;
                    string PriceString = row["السعر"].ToString().Trim();

                    string priceExtracted = ValidatePrice(PriceString);
                    // Any price that parses is accepted here, including 0, unlike InsertKhzman8,
                    // which skips zero prices.
                    if (decimal.TryParse(priceExtracted, out Price))
                        ProductNew.prf_price = Price;
                    else
                    {
                        msgs += "حدث خطأ اثناء سحب ورقة عمل " + sheetName
                                + "\n" + $"تاكد ان سعر السلعة صحيح في الصف رقم( {rowindex + 1} )"
                                + "\n" + "\n";
                        continue;
                    }

                    if (ExistedProdcut != null && ExistedProdcut.prf_product_sys_id.HasValue)
                    {
                        ProductNew.prf_product_sys_id = ExistedProdcut.prf_product_sys_id;
                        ExistedProducts++;
                    }

                    #endregion Getting Row Data

                    if (ExistedProdcut != null)
                    {
                        if (ExistedProdcut.prf_price != ProductNew.prf_price)
                            priceChangeCounter++;

                        ProductNew.prf_id = ExistedProdcut.prf_id;
                        ProductNew.prf_last_update_date = serverGetDate;
                        msgs += UpdateOrAddProduct(ExistedProdcut, ProductNew, ref rowindex, ref counter_existed, ref counter_new);
                    }
                    else
                    {
                        ProductNew.prf_id = (int)CGlobal.GetNextId(ClsFenmevik.Table_Names.product_for_files);
                        ProductNew.prf_creation_date = serverGetDate;
                        msgs += UpdateOrAddProduct(null, ProductNew, ref rowindex, ref counter_existed, ref counter_new);

                    }
                }

                DateTime endCrawDate = CGlobal.GetServerDateTime();

                // Logged under the KhairZaman3 format, which matches iFormat so later old-file
                // checks find it.
                if (!LogPullingSheets(path, market_id, counter_new + counter_existed, priceChangeCounter+counter_new,
                                                   (int)ClsGlobal.MarketcolumnNumber.KhairZaman3, startCrawDate, endCrawDate))
                    msgs += "حدث خطأ اثناء حفظ بيانات الملف";

                msgs += $"تم سحب ( {counter_new + counter_existed } )" + "سلعة من ورقة عمل ( " + sheetName + " )" +
                       $"\n   تم اضافة ( {counter_new } ) سلعة" +
                       $"\n   تم تعديل ( {counter_existed} ) سلعة " +
                       $"** منهم  ( {ExistedProducts} ) سلعة مربوطة سابقا" +
                        $"\nتم تعديل اسعار ({priceChangeCounter}) سلعة" + "\n";
            }
            catch (Exception ex)
            {
                // Reports rowindex + 1, which only UpdateOrAddProduct advances.
                rowindex++;
                MessageBox.Show("Error in Row  = " + rowindex.ToString() + " Column" + column);
                MessageBox.Show("حدث خطأ اثناء الحفظ برجاء المحاولة مرة اخري");
                ClsFenmevik.LogError(ex);
            }

            return msgs;
        }

        /// <summary>
        /// Reads columns by position rather than by header name, starting at table row 3, and
        /// builds an Arabic name that carries the unit. The pull is logged under the Carrfour
        /// format.
        /// </summary>
        private string InsertRayaMarket21(string sheetName, int market_id, DataTable ExcelsheetData, string path)
        {
            string msgs = string.Empty;
            // This read sits outside the try block, so an error here is not caught by this method.
            ClsFenmevik.sqlEngine.ReadDate("SELECT GETDATE() ",out DateTime serverGetDate);
            int ExistedProducts = 0;
            int counter_existed = 0;
            int counter_new = 0;
            int cellindex = 1;
            int priceChangeCounter = 0;
            CellIndex cell = new CellIndex();
            // Table rows 0 to 2 are never read, so a table with three or fewer rows imports
            // nothing but is still logged.
            cell.Row = 3;

            try
            {
                int iFormat = (int)ClsGlobal.MarketcolumnNumber.Carrfour;

                FileInfo fi = new FileInfo(path);
                ClsFenmevik.ClsPull_file_logs pull_log = new ClsFenmevik.ClsPull_file_logs();
                ClsFenmevik.ClsPull_file_logs.Functions.GetRecord($"pfl_fileLastModifiedDate > '{fi.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)}' " +
                                    $"and pfl_format = {iFormat} and pfl_market_id = {market_id}", out pull_log);
                if (pull_log != null)
                {
                    DialogResult dialog = MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n" +
                                                    " هل تريد استكمال السحب ؟",
                                                    "تحذير", MessageBoxButtons.OKCancel,
                                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                    if (dialog == DialogResult.Cancel)
                        return "";
                }
                DateTime startCrawDate = CGlobal.GetServerDateTime();
                serverGetDate = startCrawDate;
                for (int i = cell.Row; i < ExcelsheetData.Rows.Count; i++)
                {
                    ClsFenmevik.ClsProduct_for_files ProductNew = new ClsFenmevik.ClsProduct_for_files();

                    #region Validating Price
                    // The price is read from column index 4.
                    string PriceString = ExcelsheetData.Rows[i].ItemArray.GetValue(4).ToString();
                    string priceExtracted = ValidatePrice(PriceString);
                    decimal Price;
                    decimal.TryParse(priceExtracted, out Price);

                    // Rows with a zero or unreadable price are skipped without a message, unlike
                    // in the other two importers.
                    if (Price != 0)
                        ProductNew.prf_price = Price;
                    else
                        continue;

                    #endregion

                    #region Getting Row Data

                    ProductNew.prf_name_ar = ClsGlobal.toDbString(ExcelsheetData.Rows[i].ItemArray.GetValue(16).ToString());
                    // When the unit in column 10 is not "قطعة", it is added in parentheses; for
                    // example, name "Tea" with unit "Box" becomes "Tea( Box )".
                    if (ExcelsheetData.Rows[i].ItemArray.GetValue(10).ToString() != "قطعة")
                    {
                        ProductNew.prf_name_ar = ProductNew.prf_name_ar +
                                                "( "+ ClsGlobal.toDbString(ExcelsheetData.Rows[i].ItemArray.GetValue(10).ToString()) +ClsGlobal.toDbString(" )");
                    }

                    ProductNew.prf_name_en = ClsGlobal.toDbString(ExcelsheetData.Rows[i].ItemArray.GetValue(11).ToString());
                    // Matches on either the Arabic or the English name within this market.
                    string er_cond0 = " ( dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText(N'" + ProductNew.prf_name_ar +
                                        "') Or dbo.AdjustArabicText(prf_name_en) like dbo.AdjustArabicText('" + ProductNew.prf_name_en + "')) " +
                                        $"And prf_market_id = {market_id} AND ";

                    // The internal market code comes from column index 18 and the barcode from
                    // column index 17.
                    ProductNew.prf_internalMarketProductID = ExcelsheetData.Rows[i].ItemArray.GetValue(18).ToString();
                    GetMarketProduct(ProductNew.prf_internalMarketProductID, er_cond0, out ClsFenmevik.ClsProduct_for_files ExistedProdcut);
                    ProductNew.prf_market_id = market_id;

                    ProductNew.prf_barcode = ClsGlobal.toDbString(ExcelsheetData.Rows[i].ItemArray.GetValue(17).ToString());

                    if (ExistedProdcut != null && ExistedProdcut.prf_product_sys_id.HasValue)
                    {
                        ProductNew.prf_product_sys_id = ExistedProdcut.prf_product_sys_id;
                        ExistedProducts++;
                    }

                    #endregion Getting Row Data

                    if (ExistedProdcut != null)
                    {
                        if (ExistedProdcut.prf_price != ProductNew.prf_price)
                            priceChangeCounter++;

                        ProductNew.prf_id = ExistedProdcut.prf_id;
                        ProductNew.prf_last_update_date = serverGetDate;
                        msgs += UpdateOrAddProduct(ExistedProdcut, ProductNew, ref cellindex, ref counter_existed, ref counter_new);
                    }
                    else
                    {
                        ProductNew.prf_id = (int)CGlobal.GetNextId(ClsFenmevik.Table_Names.product_for_files);
                        ProductNew.prf_creation_date = serverGetDate;
                        msgs += UpdateOrAddProduct(null, ProductNew, ref cellindex, ref counter_existed, ref counter_new);

                    }

                }

                DateTime endCrawDate = CGlobal.GetServerDateTime();

                // Logged under the Carrfour format, which matches iFormat so later old-file checks
                // find it.
                if (!LogPullingSheets(path, market_id, counter_new + counter_existed, priceChangeCounter + counter_new,
                                                   (int)ClsGlobal.MarketcolumnNumber.Carrfour, startCrawDate, endCrawDate))
                    msgs += "حدث خطأ اثناء حفظ بيانات الملف";

                msgs += $"تم سحب ( {counter_new + counter_existed } )" + "سلعة من ورقة عمل ( " + sheetName + " )" +
                      $"\n   تم اضافة ( {counter_new } ) سلعة" +
                      $"\n   تم تعديل ( {counter_existed} ) سلعة " +
                      $"** منهم  ( {ExistedProducts} ) سلعة مربوطة سابقا" + 
                        $"\nتم تعديل اسعار ({priceChangeCounter}) سلعة" + "\n";

            }
            catch (Exception ex)
            {
                // As in the other importers, the catch skips LogPullingSheets and returns only the
                // messages collected so far.
                cellindex++;
                MessageBox.Show("Error in Row " + cellindex.ToString());
                MessageBox.Show("حدث خطأ اثناء رفع الملف برجاء المحاولة مرة اخري");
                ClsFenmevik.LogError(ex);
            }
            return msgs;
        }

        #endregion

        #endregion

    }
}
