/*
 * Imports shop price lists from spreadsheet data already loaded into a DataTable into
 * product_for_files records for one market, with one importer per sheet layout, and holds a static
 * routine that turns recent file prices into market price and price history commands. Every
 * importer follows the same path. It checks the pull log for a newer file of the same market and
 * format and asks the user whether to go on. It then walks the rows, builds a product from fixed
 * column positions, parses the price through ValidatePrice and looks up an existing record with
 * GetMarketProduct. It hands each row to UpdateOrAddProduct, which advances the shared counters
 * through ref, and finally records the run with LogPullingSheets. All messages, per-row errors and
 * the closing Arabic summary are gathered into one string that is returned to the caller.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using static ClsFenmevik;
using GenericGUI;
using System.Data;
using System.Globalization;

namespace Octopus.Classes
{  
    public partial class InsertUpdate_Exl_To_DB
    {
        #region private methods
        /// <summary>
        /// ملخص مدته : لسحب الاسعار من ملفات اكسيل السوق الخامس 
        /// </summary>
        private string InsertRayaMarket24(string sheetName, int market_id, System.Data.DataTable ExcelsheetData, string path)
        {
            // s_error is the method's only output: UpdateOrAddProduct's per-row text, the log
            // failure note and the closing summary are appended to it in that order, and an empty
            // string comes back when the user cancels at the old-file prompt.
            string s_error = string.Empty;
            DateTime dtsys;
            // This server date is replaced by the run's start time before the row loop, so the
            // value read here is never written to a row.
            sqlEngine.ReadDate("SELECT GETDATE() ", out dtsys);
            // updateCounter and congregationAdd are not touched directly here; UpdateOrAddProduct
            // increments them through ref, and their sum is the number of rows pulled.
            int updateCounter = 0;
            // Counts matched rows whose existing record is already linked to a system product; it
            // is incremented before UpdateOrAddProduct runs, so it does not depend on that call
            // succeeding.
            int congregationUpdates = 0;
            int congregationAdd = 0;
            // Passed by ref to UpdateOrAddProduct and bumped once more in the catch block, so the
            // row number shown in the error box is whatever that method had reached plus one.
            int rowNum = 1;
            int priceChanged = 0;
            // The format code is stored in the pull log and used in the old-file check, so this
            // layout (2) is compared only with earlier pulls of layout 2 for the same market.
            int format = 0;
            // Row = 3 makes the loop start at DataTable row index 3, so rows 0, 1 and 2 are never
            // read.
            CellIndex index = new CellIndex { Row = 3 };

            try
            {

                ArrayList alParams = new ArrayList();
                ArrayList alTrans = new ArrayList();

                format = 2;
                FileInfo file = new FileInfo(path);

                ClsPull_file_logs pullLog = new ClsPull_file_logs();

                // Looks for any log entry of the same market and format whose recorded
                // file-modified time is later than this file's LastWriteTime; the
                // invariant-culture format with milliseconds produces the same SQL datetime
                // literal whatever the machine's regional settings are.
                ClsPull_file_logs.Functions.GetRecord("pfl_fileLastModifiedDate > '" + file.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "' " +
                    "and pfl_format = " + format + " and pfl_market_id = " + market_id, out pullLog);

                // A log entry means a file of this layout modified later than this one was already
                // pulled; Cancel returns an empty string before any row is touched or any log
                // entry is written.
                if (pullLog != null)
                {
                    DialogResult result = MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n هل تريد استكمال السحب ؟",
                      "تحذير",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1,
            MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    if (result == DialogResult.Cancel)
                        return "";

                }
                // One server time serves as both the timestamp on every row of this run and the
                // start time written to the pull log.
                DateTime start = CGlobal.GetServerDateTime();
                dtsys = start;
                for (var r = index.Row; r < ExcelsheetData.Rows.Count; r++)
                {
                    ClsProduct_for_files proObj = new ClsProduct_for_files();
                    ClsProduct_for_files dbObj = new ClsProduct_for_files();

                    // Column 4 holds the price text for this layout.
                    string priceText = ExcelsheetData.Rows[r].ItemArray.GetValue(4).ToString();


                    // The cleaned text is parsed with decimal.TryParse, which uses the current
                    // culture and leaves price at zero when parsing fails.
                    string priceTobeConvert = ValidatePrice(priceText);
                    decimal price;
                    decimal.TryParse(priceTobeConvert, out price);
                    // Zero stands for both an unparsable and a literal zero price, so either case
                    // skips the row without any message. Example: a cell of "abc" or "0" gives
                    // price 0 and the row is passed over silently.
                    if (price != decimal.Zero)
                        proObj.prf_price = price;
                    else
                        continue;

                    // Column 16 gives the Arabic name, column 11 the English name and column 22
                    // the market's own product ID.
                    proObj.prf_name_ar = ClsGlobal.toDbString(ExcelsheetData.Rows[r].ItemArray.GetValue(16).ToString());

                    // Column 10 is the unit; when it is anything other than the single-piece unit
                    // text, it is appended to the Arabic name. Example: name "X" with unit "Y"
                    // becomes "X( Y )", so the same item in two units matches two different
                    // records.
                    if (ExcelsheetData.Rows[r].ItemArray.GetValue(10).ToString() != "قطعة")
                    {
                        proObj.prf_name_ar = proObj.prf_name_ar + "( " + ClsGlobal.toDbString(ExcelsheetData.Rows[r].ItemArray.GetValue(10).ToString()) + ClsGlobal.toDbString(" )");
                    }

                    proObj.prf_name_en = ClsGlobal.toDbString(ExcelsheetData.Rows[r].ItemArray.GetValue(11).ToString());



                    // The condition matches a record by either its Arabic or its English name,
                    // with both the column and the new value passed through dbo.AdjustArabicText
                    // and compared with LIKE. It deliberately ends in "AND", so it only forms a
                    // complete condition once GetMarketProduct appends its own clause after it.
                    string whereCon = @" ( dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText(N'" + proObj.prf_name_ar + @"') 
  Or dbo.AdjustArabicText(prf_name_en) like dbo.AdjustArabicText('" + proObj.prf_name_en + @"')) 
 " +
                                      string.Format(" And prf_market_id = {0} AND ", market_id);


                    proObj.prf_internalMarketProductID = ExcelsheetData.Rows[r].ItemArray.GetValue(22).ToString();
                    // The internal market product ID is passed alongside the name condition. The
                    // out parameter replaces the placeholder object created above, and a null
                    // result means no existing record matched.
                    GetMarketProduct(proObj.prf_internalMarketProductID, whereCon, out dbObj);

                    proObj.prf_market_id = market_id;

                    // Column 21 holds the barcode for this layout.
                    proObj.prf_barcode = ClsGlobal.toDbString(ExcelsheetData.Rows[r].ItemArray.GetValue(21).ToString());

                    // Carrying over the existing product link keeps an update from detaching the
                    // record from its system product.
                    if (dbObj != null && dbObj.prf_product_sys_id.HasValue)
                    {
                        proObj.prf_product_sys_id = dbObj.prf_product_sys_id;
                        congregationUpdates++;
                    }

                    // For a matched row the existing prf_id is reused and only the last-update
                    // date is stamped. A price that differs from the stored one is counted as a
                    // price change before the update is handed on.
                    if (dbObj != null)
                    {
                        if (dbObj.prf_price != proObj.prf_price)
                            priceChanged++;

                        proObj.prf_id = dbObj.prf_id;
                        proObj.prf_last_update_date = dtsys;
                        // Passing the existing record lets UpdateOrAddProduct take the update
                        // path; any message it returns is appended to s_error.
                        s_error += UpdateOrAddProduct(dbObj, proObj, ref rowNum, ref updateCounter, ref congregationAdd);

                    }
                    else
                    {
                        // A new row gets a fresh id from GetNextId for the product_for_files table
                        // and a creation date instead of an update date; passing null as the
                        // existing record selects the add path.
                        proObj.prf_id = (int)CGlobal.GetNextId(Table_Names.product_for_files);
                        proObj.prf_creation_date = dtsys;
                        s_error += UpdateOrAddProduct(null, proObj, ref rowNum, ref updateCounter, ref congregationAdd);

                    }

                }

                // The log receives pulled = adds + updates and changed = priceChanged + adds, so
                // every new row counts as a price change. Example: 5 added, 20 updated and 3 of
                // those repriced gives pulled 25 and changed 8.
                DateTime end = CGlobal.GetServerDateTime();
                if (!LogPullingSheets(path, market_id, congregationAdd + updateCounter, priceChanged + congregationAdd, format, start, end))
                    s_error += "حدث خطأ اثناء حفظ بيانات الملف";

                // The summary reports the total pulled, the number added, the number updated
                // together with how many of those were already linked, and the number of price
                // changes, all naming the sheet.
                s_error += "تم سحب ( " + (congregationAdd + updateCounter) + " )" +
                                 "سلعة من ورقة عمل ( " + sheetName + " )" +
                                 @"
   تم اضافة ( " + congregationAdd + " ) سلعة" +
                                  @"
   تم تعديل ( " + updateCounter + " ) سلعة " + @"** منهم " + " ( " + congregationUpdates + " ) سلعة مربوطة سابقا" +
                                  string.Format(@"
تم تعديل اسعار ({0}) سلعة
", priceChanged);

            }
            catch (Exception ex)
            {
                // Any exception stops the loop, so the remaining rows are not processed. The user
                // sees the row number and a retry message, the exception is logged, and whatever
                // s_error held so far is returned without the summary.
                rowNum++;
                MessageBox.Show("Error in Row " + rowNum.ToString());
                MessageBox.Show("حدث خطأ اثناء رفع الملف برجاء المحاولة مرة اخري");
                ClsFenmevik.LogError(ex);
            }

            return s_error;

        }
        /// <summary>
        /// ملخص مدته : لسحب الاسعار من ملفات اكسيل السوق الخامس 
        /// </summary>
        private string InsertRayaMarket6(string sheetName, int market_id, System.Data.DataTable ExcelsheetData, string path)
        {
            // This importer reads a plain layout: barcode in column 0, Arabic name in column 2 and
            // price in column 3, from the first DataTable row onward.
            string s_error = string.Empty;
            int updateCounter = 0;
            int congregationUpdates = 0;
            int congregationAdd = 0;
            int rowNum = 1;
            int priceChanged = 0;
            int format = 0;
            try
            {

                ArrayList alParams = new ArrayList();
                ArrayList alTrans = new ArrayList();
                DateTime dtsys;
                // This date is replaced by the start time before the loop, so all rows of the run
                // share one timestamp.
                sqlEngine.ReadDate("SELECT GETDATE() ", out dtsys);
                // Format 1 is also used by the other three importers, and since the old-file check
                // filters by market as well, their log entries only meet when they are run for the
                // same market.
                format = 1;
                FileInfo file = new FileInfo(path);

                ClsPull_file_logs pullLog = new ClsPull_file_logs();

                ClsPull_file_logs.Functions.GetRecord("pfl_fileLastModifiedDate > '" + file.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "' " +
                    "and pfl_format = " + format + " and pfl_market_id = " + market_id, out pullLog);

                if (pullLog != null)
                {
                    DialogResult result = MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n هل تريد استكمال السحب ؟",
                    "تحذير",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning,
                     MessageBoxDefaultButton.Button1,
   MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                    if (result == DialogResult.Cancel)
                        return "";
                }


                DateTime start = CGlobal.GetServerDateTime();
                dtsys = start;
                // The loop starts at index 0, so if the first row holds non-numeric text in the
                // price column it is reported as a bad price and skipped.
                for (var r = 0; r < ExcelsheetData.Rows.Count; r++)
                {
                    ClsProduct_for_files proObj = new ClsProduct_for_files();
                    ClsProduct_for_files dbObj = new ClsProduct_for_files();



                    // The lookup runs before the price is parsed and matches on the Arabic name
                    // only, with no internal ID passed, so it happens even for rows that are later
                    // skipped.
                    proObj.prf_name_ar = ClsGlobal.toDbString(ExcelsheetData.Rows[r].ItemArray.GetValue(2).ToString());
                    string whereCon = @" dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText(N'" + proObj.prf_name_ar + @"') 
" +
                                      string.Format(" And prf_market_id = {0} AND ", market_id);
                    GetMarketProduct(null, whereCon, out dbObj);

                    string priceText = ExcelsheetData.Rows[r].ItemArray.GetValue(3).ToString();


                    string priceTobeConvert = ValidatePrice(priceText);

                    decimal price;
                    // Unlike the importer above, a price of zero is accepted and stored; only text
                    // that fails to parse is reported. Example: unreadable text at DataTable index
                    // 4 produces a message naming row 5, because the message uses r + 1.
                    if (decimal.TryParse(priceTobeConvert, out price))
                        proObj.prf_price = price;
                    else
                    {
                        s_error += "حدث خطأ اثناء سحب ورقة عمل " + sheetName + "\n" + string.Format("تاكد ان سعر السلعة صحيح في الصف رقم( {0} )", r + 1) + "\n\n"; continue;
                    }
                    proObj.prf_market_id = market_id;
                    // The barcode from column 0 is stored as it is, without going through
                    // toDbString.
                    proObj.prf_barcode = ExcelsheetData.Rows[r].ItemArray.GetValue(0).ToString();

                    if (dbObj != null && dbObj.prf_product_sys_id.HasValue)
                    {
                        proObj.prf_product_sys_id = dbObj.prf_product_sys_id;
                        congregationUpdates++;
                    }

                    if (dbObj != null)
                    {
                        if (dbObj.prf_price != proObj.prf_price)
                        {
                            priceChanged++;
                        }
                        proObj.prf_id = dbObj.prf_id;
                        proObj.prf_last_update_date = dtsys;
                        s_error += UpdateOrAddProduct(dbObj, proObj, ref rowNum, ref updateCounter, ref congregationAdd);

                    }
                    else
                    {
                        proObj.prf_id = (int)CGlobal.GetNextId(Table_Names.product_for_files);
                        proObj.prf_creation_date = dtsys;
                        // dbObj is always null on this branch, so this call behaves like the other
                        // importers' add call with null.
                        s_error += UpdateOrAddProduct(dbObj, proObj, ref rowNum, ref updateCounter, ref congregationAdd);

                    }
                }
                DateTime end = CGlobal.GetServerDateTime();
                if (!LogPullingSheets(path, market_id, congregationAdd + updateCounter, priceChanged + congregationAdd, format, start, end))
                    s_error += "حدث خطأ اثناء حفظ بيانات الملف";

                s_error += "تم سحب ( " + (congregationAdd + updateCounter) + " )" +
                                 "سلعة من ورقة عمل ( " + sheetName + " )" +
                                 @"
   تم اضافة ( " + congregationAdd + " ) سلعة" +
                                  @"
   تم تعديل ( " + updateCounter + " ) سلعة " + @"** منهم " + " ( " + congregationUpdates + " ) سلعة مربوطة سابقا" +
                                  string.Format(@"
تم تعديل اسعار ({0}) سلعة 
", priceChanged);

            }
            catch (Exception ex)
            {
                rowNum++;
                MessageBox.Show("Error in Row " + rowNum.ToString());
                MessageBox.Show("حدث خطأ اثناء رفع الملف برجاء المحاولة مرة اخري");
                ClsFenmevik.LogError(ex);
            }

            return s_error;

        }
        /// <summary>
        ///ملخص مدته : لتعديل الاسعار الخاصة بالسلع  
        /// في جدول التحديثات اليومية لاسعار السلع 
        /// وايضا في جدول  الاسعار لكل سوق علي حدة 
        /// وفي حالة كان السعر القديم يختلف عن الجديد  نقوم باكسباند في جدول التاريخ 
        /// </summary>
        public static void Updatepices_Marproprice(long ExcelproductId, int marketId, ArrayList transaction, ArrayList parameter)
        {
            try
            {
                // The setting is looked up by the enum member's hash code, which for an int-based
                // enum equals its numeric value. Its value is the number of days to look back.
                ClsConfig_settings configSettUpdateprice = new ClsConfig_settings();
                ClsConfig_settings.Functions.GetRecord(string.Format("ctsett_id = {0}", ClsGlobal.Config_setting.Updatedateprice.GetHashCode()), out configSettUpdateprice);
                string query = "SELECT DATEADD(DAY, {0}, getdate())";
                // The day count is negated, so a setting of 7 produces "SELECT DATEADD(DAY, -7,
                // getdate())", a cutoff one week before the server's current time.
                string q = string.Format(query, -configSettUpdateprice.ctsett_value);
                DateTime dtsys;
                sqlEngine.ReadDate(q, out dtsys);


                ClsProduct_for_files clsP = new ClsProduct_for_files();
                // Only file records for this system product and market with a non-null price and a
                // last-update date after the cutoff qualify. Records that have only a creation
                // date fail the comparison, because comparing NULL in SQL is never true. The ORDER
                // BY puts the lowest qualifying price first.
                ClsProduct_for_files.Functions.GetRecord(string.Format("prf_product_sys_id  ={0} and prf_market_id = {1} ", ExcelproductId, marketId) +
                    string.Format(CultureInfo.InvariantCulture, "and prf_price is not null and prf_last_update_date > '{0:yyyy-MM-ddTHH:mm:ss.fff}' order by prf_price asc", dtsys), out clsP);

                // When no recent priced record exists, nothing is added to the caller's lists.
                if (clsP != null)
                {

                    ClsMarket_products_prices markProprice = new ClsMarket_products_prices();

                    ClsMarket_products_prices result = new ClsMarket_products_prices();

                    // This fetches the market's current price row for the product, which decides
                    // between the update path and the add path below.
                    ClsMarket_products_prices.Functions.GetRecord(string.Format("[markpr_market_id] = {0}", clsP.prf_market_id) +
                            string.Format(" and [markpr_pr_id] = {0}", clsP.prf_product_sys_id),
                            out markProprice);

                    // A zero price adds nothing, so the market's current price is left as it was.
                    if (clsP.prf_price != 0)
                    {
                        // The update date falls back to the creation date when the record has
                        // never been updated, and the same value chooses the day checked below.
                        result.markpr_updated_date = clsP.prf_last_update_date.HasValue ?
                                                    clsP.prf_last_update_date : clsP.prf_creation_date;

                        result.markpr_market_id = clsP.prf_market_id;
                        // The query above selected this record by prf_product_sys_id, so the
                        // nullable value is present here and its text parses as a long.
                        result.markpr_pr_id = long.Parse(clsP.prf_product_sys_id.ToString());
                        result.markpr_current_price = clsP.prf_price;
                        DateTime? createOrUpdateDay = clsP.prf_last_update_date.HasValue ?
                                                    clsP.prf_last_update_date : clsP.prf_creation_date;

                        // A price already found for that market, product and day suppresses the
                        // history call on both paths below.
                        ClsMarket_products_prices todayPrice = ClsGlobal.GetMarketProductPrice(marketId, ExcelproductId, createOrUpdateDay.Value);

                        // With an existing price row, history for the old and new price is queued
                        // before the update. Without one, the add is queued first and the history
                        // call gets null as the old price. Both use the caller's transaction and
                        // parameter lists.
                        if (markProprice != null)
                        {
                            if (todayPrice == null)
                                ClsGlobal.Historyprices(marketId, ExcelproductId, markProprice.markpr_current_price, clsP.prf_price, transaction, parameter);
                            result.UpdateSqlCommands(ref transaction, ref parameter);
                        }
                        else
                        {
                            result.AddSqlCommands(ref transaction, ref parameter);
                            if (todayPrice == null)
                                ClsGlobal.Historyprices(marketId, ExcelproductId, null, clsP.prf_price, transaction, parameter);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and logged but not reported back, since the method returns
                // nothing; the caller cannot tell from the call whether commands were added to its
                // lists.
                MessageBox.Show("حدث خطأ في الحفظ");
                ClsFenmevik.LogError(ex);
            }
        }

        /// <summary>
        /// ملخص مدته : لسحب الاسعار من ملفات اكسيل السوق التاسع - اولاد رجب 
        /// </summary>
        private string insert_awladragab2(string sheetName, int market_id, System.Data.DataTable ExcelsheetData, string path)
        {
            string s_error = string.Empty;
            int updateCounter = 0;
            int congregationUpdates = 0;
            int congregationAdd = 0;
            int rowNum = 1;
            int priceChanged = 0;
            try
            {
                int format;
                ArrayList alParams = new ArrayList();
                ArrayList alTrans = new ArrayList();
                // This start time is replaced by the start time read below, so every row and the
                // log share that later value.
                DateTime startDate = CGlobal.GetServerDateTime();
                format = 1;
                FileInfo file = new FileInfo(path);

                ClsPull_file_logs pullLog = new ClsPull_file_logs();

                ClsPull_file_logs.Functions.GetRecord("pfl_fileLastModifiedDate > '" + file.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "' " +
                    "and pfl_format = " + format + " and pfl_market_id = " + market_id, out pullLog);

                if (pullLog != null)
                {
                    DialogResult result = MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n هل تريد استكمال السحب ؟",
                      "تحذير",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    if (result == DialogResult.Cancel)
                        return "";
                }

                DateTime start = CGlobal.GetServerDateTime();
                startDate = start;
                for (var r = 0; r < ExcelsheetData.Rows.Count; r++)
                {
                    ClsProduct_for_files proObj = new ClsProduct_for_files();
                    ClsProduct_for_files dbObj = new ClsProduct_for_files();
                    // The Arabic name from column 0 is kept raw for storage; only in the WHERE
                    // literal are single quotes doubled, so a name like O'X becomes O''X and does
                    // not end the SQL string early.
                    proObj.prf_name_ar = ExcelsheetData.Rows[r].ItemArray.GetValue(0).ToString();
                    string priceTobeConvert;
                    string whereCon = @" dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText(N'" + proObj.prf_name_ar.Replace("'", "''")
                        + @"')"
                                      + string.Format(" And prf_market_id = {0} AND ", market_id);

                    GetMarketProduct(null, whereCon, out dbObj);


                    // Column 1 holds the price; a value that fails to parse skips the row with no
                    // message, while a zero that parses is stored. This layout sets no barcode.
                    string priceText = ExcelsheetData.Rows[r].ItemArray.GetValue(1).ToString();

                    priceTobeConvert = ValidatePrice(priceText);


                    decimal price;

                    if (decimal.TryParse(priceTobeConvert, out price))
                        proObj.prf_price = price;
                    else continue;

                    proObj.prf_market_id = market_id;

                    if (dbObj != null && dbObj.prf_product_sys_id.HasValue)
                    {
                        proObj.prf_product_sys_id = dbObj.prf_product_sys_id;
                        congregationUpdates++;
                    }

                    if (dbObj != null)
                    {
                        if (dbObj.prf_price != proObj.prf_price)
                        {
                            priceChanged++;


                        }

                        proObj.prf_id = dbObj.prf_id;
                        proObj.prf_last_update_date = startDate;
                        s_error += UpdateOrAddProduct(dbObj, proObj, ref rowNum, ref updateCounter, ref congregationAdd);


                    }
                    else
                    {
                        proObj.prf_id = (int)CGlobal.GetNextId(Table_Names.product_for_files);
                        proObj.prf_creation_date = startDate;
                        s_error += UpdateOrAddProduct(null, proObj, ref rowNum, ref updateCounter, ref congregationAdd);

                    }


                }

                DateTime end = CGlobal.GetServerDateTime();
                if (!LogPullingSheets(path, market_id, congregationAdd + updateCounter, priceChanged + congregationAdd, format, start, end))
                    s_error += "حدث خطأ اثناء حفظ بيانات الملف";
                s_error += "تم سحب ( " + (congregationAdd + updateCounter) + " )" +
                                 "سلعة من ورقة عمل ( " + sheetName + " )" +
                                 @"
   تم اضافة ( " + congregationAdd + " ) سلعة" +
                                  @"
   تم تعديل ( " + updateCounter + " ) سلعة " + @"** منهم " + " ( " + congregationUpdates + " ) سلعة مربوطة سابقا" +
                                  string.Format(@"
تم تعديل اسعار ({0}) سلعة
", priceChanged);

            }
            catch (Exception ex)
            {
                rowNum++;
                MessageBox.Show("Error in Row " + rowNum.ToString());
                MessageBox.Show("حدث خطأ اثناء رفع الملف برجاء المحاولة مرة اخري");
                ClsFenmevik.LogError(ex);
            }

            return s_error;

        }
        #endregion

        #region public Methods
        /// <summary>
        ///  ملخص مدته : لسحب الاسعار من ملفات اكسيل سوق كارفور  
        /// </summary>
        public string Insert_CarfourEgypt(string sheetName, int market_id, System.Data.DataTable ExcelsheetData, string path)
        {
            // The layout read here is notes in column 2, barcode in column 3, internal product ID
            // in column 4, English name in column 5 and price in column 7, starting at DataTable
            // row 0.
            string s_error = string.Empty;
            int updateCounter = 0;
            int congregationUpdates = 0;
            int congregationAdd = 0;
            int rowNum = 1;
            // The column variable is never assigned, so the error box always shows an empty column
            // name after the row number.
            string column = "";
            int priceChanged = 0;
            int format = 0;
            DateTime dtsys;
            sqlEngine.ReadDate("SELECT GETDATE()", out dtsys);

            try
            {

                ArrayList alParams = new ArrayList();
                ArrayList alTrans = new ArrayList();
                format = 1;
                FileInfo file = new FileInfo(path);

                ClsPull_file_logs pullLog = new ClsPull_file_logs();

                ClsPull_file_logs.Functions.GetRecord("pfl_fileLastModifiedDate > '" + file.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "' " +
                    "and pfl_format = " + format + " and pfl_market_id = " + market_id, out pullLog);

                if (pullLog != null)
                {
                    DialogResult result = MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n هل تريد استكمال السحب ؟",
                      "تحذير",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    if (result == DialogResult.Cancel)
                        return "";
                }

                DateTime start = CGlobal.GetServerDateTime();
                dtsys = start;
                for (var r = 0; r < ExcelsheetData.Rows.Count; r++)
                {
                    ClsProduct_for_files proObj = new ClsProduct_for_files();
                    ClsProduct_for_files dbObj = new ClsProduct_for_files();
                    proObj.prf_name_en = ClsGlobal.toDbString(ExcelsheetData.Rows[r].ItemArray.GetValue(5).ToString());

                    proObj.prf_internalMarketProductID = ClsGlobal.toDbString(ExcelsheetData.Rows[r].ItemArray.GetValue(4).ToString());


                    // The match uses the English name, passed through dbo.AdjustArabicText,
                    // together with the internal product ID given to GetMarketProduct.
                    string whereCon = @" dbo.AdjustArabicText(prf_name_en) like dbo.AdjustArabicText(N'" + proObj.prf_name_en
                        + @"')"
                                      + string.Format(" AND prf_market_id = {0} AND ", market_id);
                    GetMarketProduct(proObj.prf_internalMarketProductID, whereCon, out dbObj);

                    proObj.prf_market_id = market_id;
                    proObj.prf_internalMarketProductID = ClsGlobal.toDbString(ExcelsheetData.Rows[r].ItemArray.GetValue(4).ToString());
                    proObj.prf_name_en = ClsGlobal.toDbString(ExcelsheetData.Rows[r].ItemArray.GetValue(5).ToString());

                    string priceTobeConvert;

                    // The price cell goes through toDbString and then ValidatePrice before
                    // parsing, and text that fails to parse is reported with its row number (r +
                    // 1) and skipped.
                    string priceText = ClsGlobal.toDbString(ExcelsheetData.Rows[r].ItemArray.GetValue(7).ToString());

                    priceTobeConvert = ValidatePrice(priceText);
                    decimal parsedPrice;
                    if (decimal.TryParse(priceTobeConvert, out parsedPrice))
                        proObj.prf_price = parsedPrice;
                    else
                    {
                        s_error += "حدث خطأ اثناء سحب ورقة عمل " + sheetName + "\n" + string.Format("تاكد ان سعر السلعة صحيح في الصف رقم( {0} )", r + 1) + "\n\n"; continue;
                    }

                    proObj.prf_barcode = ClsGlobal.toDbString(ExcelsheetData.Rows[r].ItemArray.GetValue(3).ToString());

                    proObj.prf_notes = ClsGlobal.toDbString(ExcelsheetData.Rows[r].ItemArray.GetValue(2).ToString());


                    // For a record already linked to a system product, the price is parsed again
                    // from the raw trimmed cell without ValidatePrice, and this replaces the
                    // validated price. A cell that parses only after ValidatePrice is therefore
                    // reported as bad and skipped, but only for linked records.
                    if (dbObj != null && dbObj.prf_product_sys_id.HasValue)
                    {
                        decimal price = 0;
                        if (decimal.TryParse(ExcelsheetData.Rows[r].ItemArray.GetValue(7).ToString().Trim(), out price))
                        {
                            proObj.prf_price = price;
                        }
                        else
                        {
                            s_error += "حدث خطأ اثناء سحب ورقة عمل " + sheetName + "\n" + string.Format("تاكد ان سعر السلعة صحيح في الصف رقم( {0} )", r + 1) + "\n\n"; continue;
                        }
                        proObj.prf_product_sys_id = dbObj.prf_product_sys_id;
                        congregationUpdates++;
                    }

                    // priceChanged compares the stored price with the final proObj price, which
                    // for linked records is the raw re-parsed value.
                    if (dbObj != null)
                    {
                        if (dbObj.prf_price != proObj.prf_price)
                            priceChanged++;

                        proObj.prf_id = dbObj.prf_id;
                        proObj.prf_last_update_date = dtsys;
                        s_error += UpdateOrAddProduct(dbObj, proObj, ref rowNum, ref updateCounter, ref congregationAdd);

                    }
                    else
                    {
                        proObj.prf_id = (int)CGlobal.GetNextId(Table_Names.product_for_files);
                        proObj.prf_creation_date = dtsys;
                        s_error += UpdateOrAddProduct(null, proObj, ref rowNum, ref updateCounter, ref congregationAdd);

                    }

                }
                DateTime end = CGlobal.GetServerDateTime();
                if (!LogPullingSheets(path, market_id, congregationAdd + updateCounter, priceChanged + congregationAdd, format, start, end))
                    s_error += "حدث خطأ اثناء حفظ بيانات الملف";

                s_error += "تم سحب ( " + (congregationAdd + updateCounter) + " )" +
                                 "سلعة من ورقة عمل ( " + sheetName + " )" +
                                 @"
   تم اضافة ( " + congregationAdd + " ) سلعة" +
                                  @"
   تم تعديل ( " + updateCounter + " ) سلعة " + @"** منهم " + " ( " + congregationUpdates + " ) سلعة مربوطة سابقا" +
                                  string.Format(@"
تم تعديل اسعار ({0}) سلعة
", priceChanged);

            }
            catch (Exception ex)
            {
                // Unlike the other importers, this catch block logs the error, shows its messages
                // and then rethrows, so the caller receives the exception instead of a returned
                // string.
                ClsFenmevik.LogError(ex);

                rowNum++;
                MessageBox.Show("Error in Row  " + rowNum.ToString() + " Column " + column);
                MessageBox.Show("الرجاءادخال الملف  بالفورمات الصحيحة");
                throw ex;
            }

            return s_error;

        }

        /// <summary>
        /// ملخص مدته : لسحب الاسعار من ملفات اكسيل سوق هايبر هاشم 
        /// </summary>
        public string Insert_Hyper4(string sheetName, int market_id, System.Data.DataTable ExcelsheetData, string path)
        {
            // The product name is built from three cells, columns 0, 1 and 2, and the price comes
            // from column 3. rowNum starts at 0 here rather than 1, so the number shown in the
            // error box is one lower than it would be in the other importers for the same
            // progress.
            string s_error = string.Empty;
            int updateCounter = 0;
            int congregationUpdates = 0;
            int congregationAdd = 0;
            int rowNum = 0;
            string column = "";
            int priceChanged = 0;
            int format = 0;
            DateTime dtsys;
            sqlEngine.ReadDate("SELECT GETDATE()", out dtsys);
            try
            {

                ArrayList alParams = new ArrayList();
                ArrayList alTrans = new ArrayList();
                format = 1;
                FileInfo file = new FileInfo(path);

                ClsPull_file_logs pullLog = new ClsPull_file_logs();

                ClsPull_file_logs.Functions.GetRecord("pfl_fileLastModifiedDate > '" + file.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "' " +
                    "and pfl_format = " + format + " and pfl_market_id = " + market_id, out pullLog);

                if (pullLog != null)
                {
                    DialogResult result = MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n هل تريد استكمال السحب ؟",
                      "تحذير",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    if (result == DialogResult.Cancel)
                        return "";
                }

                DateTime start = CGlobal.GetServerDateTime();
                dtsys = start;
                for (var r = 0; r < ExcelsheetData.Rows.Count; r++)
                {
                    ClsProduct_for_files proObj = new ClsProduct_for_files();
                    ClsProduct_for_files dbObj = new ClsProduct_for_files();

                    string prf_name_ar = string.Empty;
                    // Each of the three name parts must be non-empty after trimming; the first
                    // missing part adds a message naming it with row r + 1 and skips the row.
                    // Example: "A", "B" and "1kg" give the name "A B 1kg".
                    if (!string.IsNullOrEmpty(ExcelsheetData.Rows[r].ItemArray.GetValue(0).ToString().Trim()))
                    {
                        prf_name_ar = ExcelsheetData.Rows[r].ItemArray.GetValue(0).ToString().Trim() + " ";
                    }
                    else
                    {
                        s_error += "حدث خطأ اثناء سحب ورقة عمل " + sheetName + $"تاكد بوجود اسم الشركة في الصف رقم( {r + 1} ) " + "\n\n";
                        continue;
                    }
                    if (!string.IsNullOrEmpty(ExcelsheetData.Rows[r].ItemArray.GetValue(1).ToString().Trim()))
                    {
                        prf_name_ar += ExcelsheetData.Rows[r].ItemArray.GetValue(1).ToString().Trim() + " ";
                    }
                    else
                    {
                        s_error += "حدث خطأ اثناء سحب ورقة عمل " + sheetName + $"تاكد بوجود اسم الصنف في الصف رقم( {r + 1} ) " + "\n\n";
                        continue;
                    }
                    if (!string.IsNullOrEmpty(ExcelsheetData.Rows[r].ItemArray.GetValue(2).ToString().Trim()))
                    {
                        prf_name_ar += ExcelsheetData.Rows[r].ItemArray.GetValue(2).ToString().Trim();
                    }
                    else
                    {
                        s_error += "حدث خطأ اثناء سحب ورقة عمل " + sheetName + $"تاكد بوجودالوزن في الصف رقم( {r + 1} ) " + "\n\n";
                        continue;
                    }
                    proObj.prf_name_ar = prf_name_ar;
                    // Single quotes are doubled only in the SQL literal; the stored name keeps the
                    // text exactly as built.
                    string whereCon = @" dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText(N'" + prf_name_ar.Replace("'", "''")
                        + @"')"
                                      + string.Format(" AND prf_market_id = {0} AND ", market_id);

                    GetMarketProduct(null, whereCon, out dbObj);

                    proObj.prf_market_id = market_id;
                    proObj.prf_name_ar = prf_name_ar;

                    decimal price = 0;
                    // The trimmed cell is cleaned by ValidatePrice; a parse failure is reported
                    // and skipped, while zero is accepted.
                    string priceTobeConvert = ExcelsheetData.Rows[r].ItemArray.GetValue(3).ToString().Trim();
                    string strPrice = ValidatePrice(priceTobeConvert);
                    if (decimal.TryParse(strPrice, out price))
                    {
                        proObj.prf_price = price;
                    }
                    else
                    {
                        s_error += "حدث خطأ اثناء سحب ورقة عمل " + sheetName + "\n" + string.Format("تاكد ان سعر السلعة صحيح في الصف رقم( {0} )", r + 1) + "\n\n"; continue;
                    }

                    if (dbObj != null && dbObj.prf_product_sys_id.HasValue)
                    {
                        proObj.prf_product_sys_id = dbObj.prf_product_sys_id;
                        congregationUpdates++;
                    }

                    // For a matched row only the last-update date is set before the update call;
                    // prf_id is not copied from dbObj on this path.
                    if (dbObj != null)
                    {
                        if (dbObj.prf_price != proObj.prf_price)
                            priceChanged++;

                        proObj.prf_last_update_date = dtsys;
                        s_error += UpdateOrAddProduct(dbObj, proObj, ref rowNum, ref updateCounter, ref congregationAdd);

                    }
                    else
                    {
                        proObj.prf_id = (int)CGlobal.GetNextId(Table_Names.product_for_files);
                        proObj.prf_creation_date = dtsys;
                        s_error += UpdateOrAddProduct(null, proObj, ref rowNum, ref updateCounter, ref congregationAdd);

                    }
                }
                // The log receives pulled = adds + updates and changed = price changes + adds, the
                // same as in the other importers.
                DateTime end = CGlobal.GetServerDateTime();
                if (!LogPullingSheets(path, market_id, congregationAdd + updateCounter, priceChanged + congregationAdd, format, start, end))
                    s_error += "حدث خطأ اثناء حفظ بيانات الملف";
                s_error += "تم سحب ( " + (congregationAdd + updateCounter) + " )" +
                                 "سلعة من ورقة عمل ( " + sheetName + " )" +
                                 @"
   تم اضافة ( " + congregationAdd + " ) سلعة" +
                                  @"
   تم تعديل ( " + updateCounter + " ) سلعة " + @"** منهم " + " ( " + congregationUpdates + " ) سلعة مربوطة سابقا" +
                                  string.Format(@"
تم تعديل اسعار ({0}) سلعة
", priceChanged);

            }
            catch (Exception ex)
            {

                // The error is shown and logged without being rethrown, and the partial s_error is
                // returned without the summary.
                rowNum++;
                MessageBox.Show("Error in Row " + rowNum.ToString() + " Column " + column);
                MessageBox.Show("حدث خطأ اثناء الحفظ برجاء المحاولة مرة اخري");
                ClsFenmevik.LogError(ex);

            }

            return s_error;

        }


        #endregion
    }
}
