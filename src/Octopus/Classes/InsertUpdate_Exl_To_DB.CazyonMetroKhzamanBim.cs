/*
 * Imports the rows of a spreadsheet into the product_for_files table as market products, with one
 * method per sheet layout. Each import method first looks in the pull-file log for an entry with
 * the same market and format whose recorded last-modified time is later than this file's, and asks
 * the user before going on if one exists. It then walks the rows. For each row it builds a
 * ClsProduct_for_files, looks up an existing record through GetMarketProduct by normalized Arabic
 * name, market and internal code, and hands the result to UpdateOrAddProduct, passing the row,
 * update and add counters by reference. After the loop it logs the pull with server start and end
 * times and returns a summary of pulled, added, updated, linked and repriced counts. ValidatePrice
 * cleans price text before every parse.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static ClsFenmevik;
using static Octopus.Classes.ClsGlobal;

namespace Octopus.Classes
{
    public partial class InsertUpdate_Exl_To_DB
    {
        #region 

        /// <summary>
        /// Reads fixed column positions: index 3 is the market product code, index 4 the Arabic
        /// name and index 5 the price. Format 2 is the key used both to find earlier pulls in the
        /// log and to record this pull.
        /// </summary>
        public string Insert_Cazyon10(string sheetName, int market_id, DataTable ExcelsheetData, string path)
        {
            // Collects per-row error messages, whatever UpdateOrAddProduct returns and, at the
            // end, the summary. A Cancel on the old-file prompt returns an empty string instead.
            string retStr = string.Empty;
            // Linked counts matched records that already carry a system product id.
            // price_updates_row_no counts matched records whose stored price differs from the
            // sheet. row_no, update_row_no and add_row_no are handed to UpdateOrAddProduct by
            // reference.
            int Linked = 0,
                update_row_no = 0,
                add_row_no = 0,
                row_no = 1,
                price_updates_row_no = 0,
                format = 2;
            // Nothing in this method assigns it, so the error dialog in the catch block shows an
            // empty column name.
            string column = "";
            DateTime _serverTime;
            // This first database time is replaced by StartPulling_time before any record is
            // stamped with it.
            sqlEngine.ReadDate("SELECT GETDATE() ", out _serverTime);
            try
            {
                ArrayList products = new ArrayList();
                ArrayList db_products = new ArrayList();
                ClsPull_file_logs pull_LogFile = new ClsPull_file_logs();
                //get file info
                var files_path = new FileInfo(path);
                // The file's write time is formatted with the invariant culture and milliseconds,
                // so the SQL literal has the same shape whatever the machine's regional settings.
                // It is compared with the last-modified times stored for earlier pulls of this
                // market and format.
                ClsPull_file_logs.Functions.GetRecord($"pfl_fileLastModifiedDate > '{files_path.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)}' " +
                    $"and pfl_format = {format} and pfl_market_id = {market_id}", out pull_LogFile);
                // A record here means a pull of a file modified later than this one is already
                // logged. Cancel leaves without writing anything, and OK continues normally.
                if (pull_LogFile != null)
                {
                    DialogResult dialog =
                     MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n هل تريد استكمال السحب ؟", "تحذير",
                     MessageBoxButtons.OKCancel,
                     MessageBoxIcon.Warning,
                     MessageBoxDefaultButton.Button1,
                     MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                    if (dialog == DialogResult.Cancel)
                        return "";
                }
                // The start time comes from the server, so the creation and update stamps on every
                // row match the start time written to the log.
                DateTime StartPulling_time = CGlobal.GetServerDateTime();
                _serverTime = StartPulling_time;
                #region 
                for (int i = 0; i < ExcelsheetData.Rows.Count; i++)
                {
                    ClsProduct_for_files product = new ClsProduct_for_files();
                    // This instance is only a placeholder: GetMarketProduct always assigns its out
                    // parameter, which is null when nothing matches.
                    ClsProduct_for_files existingProduct = new ClsProduct_for_files();
                    product.prf_name_ar = ExcelsheetData.Rows[i].ItemArray.GetValue(4).ToString();
                    product.prf_internalMarketProductID = ExcelsheetData.Rows[i].ItemArray.GetValue(3).ToString();
                    // The name is wrapped in % on both sides, so any stored name that contains the
                    // sheet name after AdjustArabicText matches. Doubling single quotes keeps the
                    // literal intact. The condition ends with "AND " because GetMarketProduct
                    // appends the code clause.
                    string condition = $" dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText('%{product.prf_name_ar.Replace("'", "''")}%') " +
                        $" And prf_market_id = {market_id} AND ";
                    GetMarketProduct(product.prf_internalMarketProductID, condition,
                        out existingProduct);
                    product.prf_market_id = market_id;
                    decimal outValue = 0;
                    //check on product price
                    string initPrice = ExcelsheetData.Rows[i].ItemArray.GetValue(5).ToString().Trim();
                    // Example: "12.50 EGP" becomes "12.50" and parses to 12.50. "1,250" becomes
                    // "1250". An empty cell becomes "", which fails to parse and sends the row to
                    // the error branch.
                    string filterPrice = ValidatePrice(initPrice);
                    if (decimal.TryParse(filterPrice, out outValue))
                    {
                        product.prf_price = outValue;
                    }
                    else
                    {
                        retStr += "حدث خطأ اثناء سحب ورقة عمل " + sheetName + "\n" +
                             $" تاكد ان سعر السلعة صحيح في الصف رقم( {i + 1} )"
                             + "\n\n";
                        // A row whose price cannot be parsed is skipped completely: it is not
                        // written, not counted and not logged.
                        continue;
                    }
                    // Copying the system product id keeps an existing link when the record is
                    // rewritten. Linked counts these rows, and the summary reports them as part of
                    // the updated rows.
                    if (existingProduct != null && existingProduct.prf_product_sys_id != null)
                    {
                        product.prf_product_sys_id = existingProduct.prf_product_sys_id;
                        Linked++;
                    }
                    if (existingProduct != null)
                    {
                        // The price comparison runs before UpdateOrAddProduct. Reusing prf_id
                        // makes the write target the matched record, and only prf_last_update_date
                        // is stamped, not the creation date.
                        if (existingProduct.prf_price != product.prf_price)
                            price_updates_row_no++;
                        product.prf_id = existingProduct.prf_id;
                        product.prf_last_update_date = _serverTime;
                        retStr += UpdateOrAddProduct(existingProduct, product, ref row_no, ref update_row_no, ref add_row_no);
                    }
                    else
                    {
                        // A new record gets the next id for product_for_files plus a creation
                        // stamp. UpdateOrAddProduct receives null as the existing product to mark
                        // it as an add.
                        product.prf_id = (int)CGlobal.GetNextId(Table_Names.product_for_files);
                        product.prf_creation_date = _serverTime;
                        retStr += UpdateOrAddProduct(null, product, ref row_no, ref update_row_no, ref add_row_no);

                    }
                }
                DateTime EndPulling_time = CGlobal.GetServerDateTime();
                // The log receives the total pulled (updates plus adds) and the number of price
                // changes. Every added row counts as a price change. Example: 3 adds and 5
                // updates, 2 of them repriced, log 8 pulled and 5 price changes.
                if (!LogPullingSheets(path, market_id, update_row_no + add_row_no, price_updates_row_no + add_row_no, format, StartPulling_time, EndPulling_time))
                    retStr += "حدث خطأ اثناء حفظ بيانات الملف";
                #endregion
                //save changes
                retStr += $"تم سحب ( {add_row_no + update_row_no} )" + $"سلعة من ورقة عمل ( {sheetName} )"
                    + $"\n   تم اضافة ( {add_row_no} ) سلعة"
                    + $"\n   تم تعديل ( {update_row_no} ) سلعة ** منهم  ( {Linked} ) سلعة مربوطة سابقا"
                    + $"\nتم تعديل اسعار ({price_updates_row_no}) سلعة\n";
            }
            catch (Exception ex)
            {
                // row_no holds whatever UpdateOrAddProduct last left in it and is incremented once
                // more for the message. The summary is not appended, so retStr returns only the
                // messages gathered before the failure.
                row_no++;
                MessageBox.Show("Error in Row " + row_no.ToString() + " Column " + column);
                MessageBox.Show("حدث خطأ في الحفظ برجاء المحاولة مرة اخري");
                LogError(ex);
            }

            return retStr;
        }
        
        /// <summary>
        /// Chooses a layout from the column headers. AR_Description gives format 1 (name from
        /// AR_Description, code from Linecode). Ext'd Description together with item gives format
        /// 2. item alone gives format 3. Otherwise the format stays 0. Prices and barcodes come
        /// from the column-name loop further down.
        /// </summary>
        public string Insert_Metro5_OR_KHzaman(string sheetName, int market_id, DataTable ExcelsheetData, string path)
        {
            string retStr = string.Empty;
            DateTime _serverTime;
            sqlEngine.ReadDate("SELECT GETDATE() ", out _serverTime);
            int Linked = 0,
                update_row_no = 0,
                add_row_no = 0,
                row_no = 1;

            string column = "";
            int price_updates_row_no = 0;
            int format = 0;
            try
            {
                ArrayList products = new ArrayList();
                ArrayList db_products = new ArrayList();
                // DataTable.Columns with a name that is not present returns null, so these null
                // checks decide the layout without throwing.
                DataColumn itemdescription_column = ExcelsheetData.Columns["AR_Description"];
                DataColumn item_col = ExcelsheetData.Columns["item"];
                DataColumn ExtDescription_col = ExcelsheetData.Columns["Ext'd Description"];
                DataColumn linecode = ExcelsheetData.Columns["Linecode"];
                if (itemdescription_column != null) {
                    format = 1;
                }
                else if (ExtDescription_col != null && item_col != null)
                {
                    format = 2;
                }
                else if (item_col != null)
                {
                    format = 3;
                }

                FileInfo files_path = new FileInfo(path);
                ClsPull_file_logs pull_LogFile = new ClsPull_file_logs();
                ClsPull_file_logs.Functions.GetRecord($"pfl_fileLastModifiedDate > '{files_path.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)}' " +
                    $"and pfl_format = {format} and pfl_market_id = {market_id}", out pull_LogFile);
                if (pull_LogFile != null)
                {
                    DialogResult dialog =
                     MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n هل تريد استكمال السحب ؟", "تحذير",
                     MessageBoxButtons.OKCancel,
                     MessageBoxIcon.Warning,
                     MessageBoxDefaultButton.Button1,
                     MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                    if (dialog == DialogResult.Cancel)
                        return "";
                }
                DateTime StartPulling_time = CGlobal.GetServerDateTime();
                _serverTime = StartPulling_time;
                for (int i = 0; i < ExcelsheetData.Rows.Count; i++)
                {
                    ClsProduct_for_files product = new ClsProduct_for_files();
                    ClsProduct_for_files existingProduct = new ClsProduct_for_files();
                    // Matches the format branches above. In the item-only case and the
                    // Linecode-only case, prf_name_ar stays null, which sends the lookup down the
                    // code-and-market-only condition.
                    if (itemdescription_column != null)
                    {
                        product.prf_name_ar = ExcelsheetData.Rows[i]["AR_Description"].ToString();
                        product.prf_internalMarketProductID = ExcelsheetData.Rows[i]["Linecode"].ToString();
                    }
                    else if (ExtDescription_col != null && item_col != null)
                    {
                        product.prf_name_ar = ExcelsheetData.Rows[i]["Ext'd Description"].ToString();
                        product.prf_internalMarketProductID = ExcelsheetData.Rows[i]["item"].ToString();
                    }
                    else if (item_col != null)
                    {
                        product.prf_internalMarketProductID = ExcelsheetData.Rows[i]["item"].ToString();

                    }
                    else if (linecode != null)
                        product.prf_internalMarketProductID = ExcelsheetData.Rows[i]["Linecode"].ToString();
                    string condition = string.Empty;
                    // Without % wildcards, LIKE here matches names equal after AdjustArabicText,
                    // unless the name itself contains % or _. The N prefix makes the literal
                    // Unicode.
                    if (!string.IsNullOrEmpty(product.prf_name_ar))
                    {
                        condition = $" dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText(N'{product.prf_name_ar.Replace("'", "''")}') " +
                            $" And prf_market_id = {market_id} AND ";
                    }
                    else
                    {
                        // With no name, a record matches on market and code alone. An empty code
                        // then matches any uncoded record of the market.
                        condition = $"prf_market_id = {market_id} AND ";
                    }
                    GetMarketProduct(product.prf_internalMarketProductID, condition,
                        out existingProduct);
                    product.prf_market_id = market_id;

                    // Checks the names of the first five columns of Data and, for each recognized
                    // name, reads that column from the current sheet row. column keeps the last
                    // name checked so the catch block can report it. When several recognized
                    // columns set the same field, the later one wins.
                    for (int col = 0; col < 5; col++)
                    {
                        column = Data.Columns[col].ToString();
                        if (column == "Description")
                            product.prf_name_en = ExcelsheetData.Rows[i]["Description"].ToString();
                        else if (column == "alis")
                            product.prf_barcode = ExcelsheetData.Rows[i]["alis"].ToString();
                        else if (column == "new price")
                        {
                            decimal outValue = 0;
                            string initPrice = ExcelsheetData.Rows[i]["new price"].ToString().Trim();
                            string filterPrice = ValidatePrice(initPrice);
                            if (decimal.TryParse(filterPrice, out outValue))
                            {
                                // A zero price leaves prf_price at its default. A parse failure
                                // only adds a message; the row is still written.
                                if (outValue != 0)
                                    product.prf_price = outValue;
                            }
                            else
                            {
                                retStr += "حدث خطأ اثناء سحب ورقة عمل " + sheetName + "\n" +
                                   $"تاكد ان سعر السلعة صحيح في الصف رقم( {i + 1} )"
                                   + "\n\n";
                            }
                        }
                        else if (column == "KHZ_Price" && market_id == marketName.Khzaman.GetHashCode())
                        {
                            decimal outValue = 0;
                            string initPrice = ExcelsheetData.Rows[i]["KHZ_Price"].ToString().Trim();
                            string filterPrice = ValidatePrice(initPrice);

                            if (decimal.TryParse(filterPrice.Trim(), out outValue))
                            {
                                if (outValue != 0)
                                {
                                    product.prf_price = outValue;
                                }
                            }
                            else
                            {
                                retStr += "حدث خطأ اثناء سحب ورقة عمل " + sheetName + "\n" +
                                     $"تاكد ان سعر السلعة(KHZ_Price) صحيح في الصف رقم( {i + 1} )"
                                     + "\n\n";
                            }
                        }
                        else if (column == "Metro_Price" && market_id == marketName.Metro.GetHashCode())
                        {
                            decimal outValue = 0;
                            string initPrice = ExcelsheetData.Rows[i]["Metro_Price"].ToString().Trim();
                            string filterPrice = ValidatePrice(initPrice);

                            if (decimal.TryParse(filterPrice.Trim(), out outValue))
                            {
                                if (outValue != 0)
                                {
                                    product.prf_price = outValue;
                                }
                            }
                            else
                            {
                                retStr += "حدث خطأ اثناء سحب ورقة عمل " + sheetName + "\n" +
                                     $"تاكد ان سعر السلعة(Metro_Price) صحيح في الصف رقم( {i + 1} )"
                                     + "\n\n";
                            }
                        }
                        else if (column == "BARCODE")
                            product.prf_barcode = ExcelsheetData.Rows[i]["BARCODE"].ToString();
                        else if (column == "Alias")
                        {
                            // The Alias cell is split at commas and the first piece becomes the
                            // barcode. Example: "6221,6222" gives "6221". A DBNull cell turns into
                            // "", which splits into one empty element, so the barcode becomes an
                            // empty string.
                            var aliasGintes = SpliteGitns(ExcelsheetData.Rows[i]["Alias"] != null ? ExcelsheetData.Rows[i]["Alias"].ToString() : "");
                            product.prf_barcode = aliasGintes.Count() > 0 ? aliasGintes[0] : null;
                        }
                    }
                    if (existingProduct != null && existingProduct.prf_product_sys_id != null)
                    {
                        product.prf_product_sys_id = existingProduct.prf_product_sys_id;
                        Linked++;
                    }
                    if (existingProduct != null)
                    {
                        // Same rule as in the other imports: a different price counts as a price
                        // update, and the matched record's id is reused so the row is updated
                        // rather than duplicated.
                        if (existingProduct.prf_price != product.prf_price)
                            price_updates_row_no++;
                        product.prf_id = existingProduct.prf_id;
                        product.prf_last_update_date = _serverTime;
                        retStr += UpdateOrAddProduct(existingProduct, product, ref row_no, ref update_row_no, ref add_row_no);

                    }
                    else
                    {
                        product.prf_id = (int)CGlobal.GetNextId(Table_Names.product_for_files);
                        product.prf_creation_date = _serverTime;
                        retStr += UpdateOrAddProduct(null, product, ref row_no, ref update_row_no, ref add_row_no);
                    }
                }
                DateTime EndPulling_time = CGlobal.GetServerDateTime();
                // The format logged here is the header-derived value, so later pulls compare only
                // against files of the same layout.
                if (!LogPullingSheets(path, market_id, add_row_no + update_row_no, price_updates_row_no + add_row_no, format, StartPulling_time, EndPulling_time))
                    retStr += "حدث خطأ اثناء حفظ بيانات الملف";
                //save changes
                retStr += $"تم سحب ( {add_row_no + update_row_no} )" + $"سلعة من ورقة عمل ( {sheetName} )"
                    + $"\n   تم اضافة ( {add_row_no} ) سلعة"
                    + $"\n   تم تعديل ( {update_row_no} ) سلعة ** منهم  ( {Linked} ) سلعة مربوطة سابقا"
                    + $"\nتم تعديل اسعار ({price_updates_row_no}) سلعة\n";

            }
            catch (Exception ex)
            {
                row_no++;
                // The message shows the last column name checked before the exception.
                MessageBox.Show("Error in Row  = " + row_no.ToString() + " Column" + column);
                MessageBox.Show("حدث خطأ اثناء الحفظ برجاء المحاولة مرة اخري");
                LogError(ex);
            }

            return retStr;
        }
        /// <summary>
        /// Keeps only the characters for which char.IsDigit is true, plus '.', and drops signs,
        /// commas, spaces and currency text. Example: "-5" becomes "5", and "1.2.3" stays "1.2.3"
        /// and then fails decimal.TryParse. An all-text input returns "".
        /// </summary>
        private static string ValidatePrice(string pricevalue)
        {
            string _value = "";
            foreach (var item in pricevalue)
            {
                if (char.IsDigit(item) || item == '.')
                {
                    _value += item;
                }
            }

            return _value;
        }
        /// <summary>
        /// Splits the text on commas. If the input is null, Split throws a NullReferenceException,
        /// which is logged here, and the method returns null.
        /// </summary>
        private string[] SpliteGitns(string gitins)
        {
            try
            {
                return gitins.Split(',');
            }
            catch (Exception exx)
            {
                LogError(exx);
                return null;
            }


        }
        /// <summary>
        /// Completes the caller's condition, which must end with "AND ", using the market product
        /// code as an exact match. A null or empty code matches only stored rows that have no
        /// code. GetRecord fills marketProduct from the first match, or with null when nothing
        /// matches.
        /// </summary>
        private void GetMarketProduct(string internalMarketProductID, string productCondition, out ClsProduct_for_files marketProduct)
        {
            if (!string.IsNullOrEmpty(internalMarketProductID))
            {
                productCondition += $" prf_internalMarketProductID = '" + internalMarketProductID.Replace("'", "''") + "'";
                ClsProduct_for_files.Functions.GetRecord(productCondition, out marketProduct);
            }
            else
            {
                // A null code and an empty code are treated alike. insert_bim2 always passes null,
                // so it only ever matches records that have no code.
                productCondition += $" ( prf_internalMarketProductID is Null OR prf_internalMarketProductID = '')";
                ClsProduct_for_files.Functions.GetRecord(productCondition, out marketProduct);
            }
        }
        #endregion
        /// <summary>
        /// Chooses a layout from the headers: Ext'd Description gives format 2 and الصنف gives
        /// format 3; otherwise the format stays 0. Prices may come from NEW PRICE, Price or السعر,
        /// and codes from Item Lookup Code or Item.
        /// </summary>
        public string Insert_Khzaman4(string sheetName, int market_id, DataTable ExcelsheetData, string path)
        {
            string retStr = string.Empty;
            int Linked = 0,
                update_row_no = 0,
                add_row_no = 0,
                row_no = 0,
                price_updates_row_no = 0;
            string column = "";
            int format = 0;

            DateTime _serverTime;
            sqlEngine.ReadDate("SELECT GETDATE()", out _serverTime);
            try
            {


                ArrayList products = new ArrayList();
                ArrayList db_products = new ArrayList();
                DataColumn ExtDescription = ExcelsheetData.Columns["Ext'd Description"];
                DataColumn itemdescription_column = ExcelsheetData.Columns["الصنف"];
                if (ExtDescription != null)
                    format = 2;
                else if (itemdescription_column != null)
                    format = 3;
                FileInfo files_path = new FileInfo(path);
                ClsPull_file_logs pull_LogFile = new ClsPull_file_logs();
                ClsPull_file_logs.Functions.GetRecord($"pfl_fileLastModifiedDate > '{files_path.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)}' " +
                    $"and pfl_format = {format} and pfl_market_id = {market_id}", out pull_LogFile);
                if (pull_LogFile != null)
                {
                    DialogResult dialog =
                     MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n هل تريد استكمال السحب ؟", "تحذير",
                     MessageBoxButtons.OKCancel,
                     MessageBoxIcon.Warning,
                     MessageBoxDefaultButton.Button1,
                     MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                    if (dialog == DialogResult.Cancel)
                        return "";
                }
                DateTime StartPulling_time = CGlobal.GetServerDateTime();
                _serverTime = StartPulling_time;
                foreach (DataRow ExcelsheetData_row in ExcelsheetData.Rows)
                {
                    ClsProduct_for_files product = new ClsProduct_for_files();
                    ClsProduct_for_files existingProduct = new ClsProduct_for_files();
                    if (ExtDescription != null)
                    {
                        product.prf_name_ar = ExcelsheetData_row["Ext'd Description"].ToString();
                        var itemlookup_col = ExcelsheetData.Columns["Item Lookup Code"];
                        // Item Lookup Code takes priority over Item. Columns looked up by name
                        // ignore case when there is no exact-case match, so the "item" check and
                        // the "Item" read find the same column.
                        if (itemlookup_col != null)
                        {
                            product.prf_internalMarketProductID = ExcelsheetData_row["Item Lookup Code"].ToString();
                        }
                        else if (ExcelsheetData.Columns["item"] != null)
                        {
                            product.prf_internalMarketProductID = ExcelsheetData_row["Item"].ToString();
                        }
                    }
                    else if (itemdescription_column != null)
                    {
                        // For this layout the name joins the الشركة, الصنف and الوزن columns with
                        // single spaces. A sheet with الصنف but missing either of the other two
                        // headers throws here.
                        product.prf_name_ar = ExcelsheetData_row["الشركة"].ToString() + " " +
                        ExcelsheetData_row["الصنف"].ToString() + " " + ExcelsheetData_row["الوزن"].ToString();
                    }

                    // If the name is still null, the ?. makes the literal empty, so only records
                    // whose normalized name is empty can match on name.
                    string condition = $" dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText(N'{product.prf_name_ar?.Replace("'", "''")}') " +
                        $" And prf_market_id = {market_id} AND ";
                    // The lookup runs before the column loop, so it uses the name and code
                    // computed above. The loop sets those fields again from the same cells, plus
                    // Description and the price.
                    GetMarketProduct(product.prf_internalMarketProductID, condition,
                        out existingProduct);
                    product.prf_market_id = market_id;
                    // Every column is visited. The Ext'd Description check is a separate if,
                    // outside the else-if chain, so Description and the others are still tested
                    // for that column.
                    foreach (DataColumn datacolumn in ExcelsheetData.Columns)
                    {
                        column = datacolumn.ColumnName;
                        if(ExtDescription != null)
                            if (column == "Ext'd Description")
                                product.prf_name_ar = ExcelsheetData_row["Ext'd Description"].ToString();
                        if (column == "Description")
                        {
                            product.prf_name_en = ExcelsheetData_row["Description"].ToString();
                        }
                        else if (column == "Item Lookup Code")
                        {
                            product.prf_internalMarketProductID = ExcelsheetData_row["Item Lookup Code"].ToString();
                        }
                        else if (column == "الصنف")
                        {
                            product.prf_name_ar = ExcelsheetData_row["الشركة"].ToString() + " " +
                            ExcelsheetData_row["الصنف"].ToString() + " " + ExcelsheetData_row["الوزن"].ToString();
                        }
                        else if (column == "Item")
                        {
                            product.prf_internalMarketProductID = ExcelsheetData_row["Item"].ToString();
                        }
                        else if (column == "NEW PRICE")
                        {
                            decimal outValue = 0;

                            string initPrice = ExcelsheetData_row["NEW PRICE"].ToString().Trim();
                            string filterPrice = ValidatePrice(initPrice);
                            if (decimal.TryParse(filterPrice, out outValue))
                            {
                                product.prf_price = outValue;
                            }
                            else
                            {
                                retStr += "حدث خطأ اثناء سحب ورقة عمل " + sheetName + "\n" +
                   $"تاكد ان سعر السلعة صحيح في الصف رقم( {row_no + 1} )"
                   + "\n\n";
                                // This continue moves to the next column, not the next row. The
                                // row is still written, with its price left as it was before this
                                // column.
                                continue;
                            }
                        }
                        else if (column == "Price")
                        {
                            string initPrice = ExcelsheetData_row["Price"].ToString().Trim();
                            string filterPrice = ValidatePrice(initPrice);
                            decimal outValue = 0;
                            if (decimal.TryParse(filterPrice, out outValue))
                            {
                                product.prf_price = outValue;
                            }
                            else
                            {
                                retStr += "حدث خطأ اثناء سحب ورقة عمل " + sheetName + "\n" +
                   $"تاكد ان سعر السلعة صحيح في الصف رقم( {row_no + 1} )"
                   + "\n\n";
                                continue;
                            }
                        }
                        else if (column == "السعر")
                        {
                            decimal outValue = 0;
                            string initPrice = ExcelsheetData_row["السعر"].ToString().Trim();
                            string filterPrice = ValidatePrice(initPrice);
                            if (decimal.TryParse(filterPrice, out outValue))
                            {
                                product.prf_price = outValue;
                            }
                            else
                            {
                                retStr += "حدث خطأ اثناء سحب ورقة عمل " + sheetName + "\n" +
                   $"تاكد ان سعر السلعة صحيح في الصف رقم( {row_no + 1} )"
                   + "\n\n";
                                continue;
                            }
                        }

                    }
                    if (existingProduct != null && existingProduct.prf_product_sys_id != null)
                    {
                        product.prf_product_sys_id = existingProduct.prf_product_sys_id;
                        Linked++;
                    }
                    if (existingProduct != null)
                    {
                        // A price difference is counted before the write, and the existing id and
                        // link are kept as in the other imports.
                        if (existingProduct.prf_price != product.prf_price)
                            price_updates_row_no++;
                        product.prf_id = existingProduct.prf_id;
                        product.prf_last_update_date = _serverTime;
                        retStr += UpdateOrAddProduct(existingProduct, product, ref row_no, ref update_row_no, ref add_row_no);

                    }
                    else
                    {
                        product.prf_id = (int)CGlobal.GetNextId(Table_Names.product_for_files);
                        product.prf_creation_date = _serverTime;
                        // New rows get the next product_for_files id and the pull's server start
                        // time as their creation date.
                        retStr += UpdateOrAddProduct(null, product, ref row_no, ref update_row_no, ref add_row_no);

                    }
                }
                DateTime EndPulling_time = CGlobal.GetServerDateTime();
                // Pulled and price-change totals are computed the same way as in the other
                // imports, with every added row counted as a price change.
                if (!LogPullingSheets(path, market_id, update_row_no + add_row_no, price_updates_row_no + add_row_no, format, StartPulling_time, EndPulling_time))
                    retStr += "حدث خطأ اثناء حفظ بيانات الملف";
                //save changes
                retStr += $"تم سحب ( {add_row_no + update_row_no} )" + $"سلعة من ورقة عمل ( {sheetName} )"
                    + $"\n   تم اضافة ( {add_row_no} ) سلعة"
                    + $"\n   تم تعديل ( {update_row_no} ) سلعة ** منهم  ( {Linked} ) سلعة مربوطة سابقا"
                    + $"\nتم تعديل اسعار ({price_updates_row_no}) سلعة\n";
            }
            catch (Exception ex)
            {
                row_no++;
                MessageBox.Show("Error in Row  = " + row_no.ToString() + " Column" + column);
                MessageBox.Show("حدث خطأ اثناء الحفظ برجاء المحاولة مرة اخري");
                LogError(ex);
            }

            return retStr;
        }

        /// <param name="sheetName">Sheet Name</param>
        /// <param name="market_id">Market Id</param>
        /// <param name="ExcelsheetData">Sheet Data</param>
        /// <param name="path">Path file</param>
        private string insert_bim2(string sheetName, int market_id, DataTable ExcelsheetData, string path)
        {
            string retStr = string.Empty;
            int Linked = 0,
                row_no = 1,
                update_row_no = 0,
                add_row_no = 0,
                price_updates_row_no = 0;
            int format = 1;
            string column = "";
            DateTime _serverTime;


            sqlEngine.ReadDate("SELECT GETDATE()", out _serverTime);
            try
            {
                ArrayList products = new ArrayList();
                ArrayList db_products = new ArrayList();

                FileInfo files_path = new FileInfo(path);
                ClsPull_file_logs pull_LogFile = new ClsPull_file_logs();
                ClsPull_file_logs.Functions.GetRecord($"pfl_fileLastModifiedDate > '{files_path.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)}' " +
                    $"and pfl_format = {format} and pfl_market_id = {market_id}", out pull_LogFile);
                if (pull_LogFile != null)
                {
                    DialogResult dialog =
                     MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n هل تريد استكمال السحب ؟", "تحذير",
                     MessageBoxButtons.OKCancel,
                     MessageBoxIcon.Warning,
                     MessageBoxDefaultButton.Button1,
                     MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                    if (dialog == DialogResult.Cancel)
                        return "";
                }
                DateTime StartPulling_time = CGlobal.GetServerDateTime();
                _serverTime = StartPulling_time;
                for (int i = 0; i < ExcelsheetData.Rows.Count; i++)
                {
                    ClsProduct_for_files product = new ClsProduct_for_files();
                    ClsProduct_for_files existingProduct = new ClsProduct_for_files();
                    product.prf_name_ar = ExcelsheetData.Rows[i].ItemArray.GetValue(0).ToString();
                    // The condition ends with "AND" without a trailing space. This still works
                    // because the clause GetMarketProduct appends starts with a space.
                    string condition = $" dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText(N'{product.prf_name_ar.Replace("'", "''")}') \n " +
                        $"AND prf_market_id =  {market_id} AND";
                    // Passing null for the code makes GetMarketProduct add the null-or-empty code
                    // clause.
                    GetMarketProduct(null, condition, out existingProduct);
                    product.prf_market_id = market_id;
                    decimal outValue = 0;
                    //check on product price
                    string initPrice = ExcelsheetData.Rows[i].ItemArray.GetValue(1).ToString().Trim();
                    string filterPrice = ValidatePrice(initPrice);
                    if (decimal.TryParse(filterPrice, out outValue))
                    {
                        product.prf_price = outValue;
                    }
                    else
                    {
                        retStr += "حدث خطأ اثناء سحب ورقة عمل " + sheetName + "\n" +
                            $"تاكد ان سعر السلعة صحيح في الصف رقم( {i + 1} )"
                            + "\n\n";
                        // As in Insert_Cazyon10, a row with an unparseable price is skipped and
                        // not counted.
                        continue;
                    }
                    if (existingProduct != null && existingProduct.prf_product_sys_id != null)
                    {
                        product.prf_product_sys_id = existingProduct.prf_product_sys_id;
                        Linked++;
                    }
                    if (existingProduct != null)
                    {
                        if (existingProduct.prf_price != product.prf_price)
                        {
                            price_updates_row_no++;
                        }
                        product.prf_id = existingProduct.prf_id;
                        product.prf_last_update_date = _serverTime;
                        retStr += UpdateOrAddProduct(existingProduct, product, ref row_no, ref update_row_no, ref add_row_no);
                    }
                    else
                    {
                        product.prf_id = (int)CGlobal.GetNextId(Table_Names.product_for_files);
                        product.prf_creation_date = _serverTime;
                        // existingProduct is null in this branch, so this call matches the add
                        // calls made by the other imports.
                        retStr += UpdateOrAddProduct(existingProduct, product, ref row_no, ref update_row_no, ref add_row_no);
                    }
                }
                DateTime EndPulling_time = CGlobal.GetServerDateTime();
                // The log stores the pull totals under format 1, so the old-file prompt for this
                // layout compares only against earlier format 1 pulls of the same market.
                if (!LogPullingSheets(path, market_id, add_row_no + update_row_no, price_updates_row_no + add_row_no, format, StartPulling_time, EndPulling_time))
                    retStr += "حدث خطأ اثناء حفظ بيانات الملف";
                //save changes
                retStr += $"تم سحب( {add_row_no + update_row_no} )" + $"سلعة من ورقة عمل( {sheetName} )"
                    + $"\n   تم اضافة( {add_row_no} ) سلعة"
                    + $"\n   تم تعديل( {update_row_no} ) سلعة ** منهم( {Linked} ) سلعة مربوطة"
                    + $"\n تم تعديل اسعار ({price_updates_row_no}) سلعة \n";
            }
            catch (Exception ex)
            {
                // The row shown is the counter after UpdateOrAddProduct's last change plus one.
                // column is never assigned here, so it prints as empty.
                row_no++;
                MessageBox.Show("Error in row " + row_no.ToString() + " Column " + column);
                MessageBox.Show("حدث خطأ في الحفظ برجاء المحاولة مرة اخري");
                LogError(ex);
            }
            return retStr;

        }

    }
}
