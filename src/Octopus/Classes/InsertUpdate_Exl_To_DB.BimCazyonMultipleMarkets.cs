/*
 * Loads product rows from Excel sheets, already read into DataTables, into the product_for_files
 * records. Each row is matched against stored products by name and is then either updated or added
 * through UpdateOrAddProduct. The single-market importers read one product per row. Before writing
 * anything, they warn when a newer file of the same format and market has already been pulled, and
 * afterwards they record the pull with LogPullingSheets. Insertdata_multiMarkets routes a sheet by
 * its name to a grid importer, where each non-empty cell is one market's price for one product.
 * Every importer returns Arabic text made of any per-row error messages followed by a summary of
 * pulled, added, updated and repriced products.
 */
using static ClsFenmevik;
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Globalization;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Octopus.Properties;
using Newtonsoft.Json;

namespace Octopus.Classes
{
    public partial class InsertUpdate_Exl_To_DB
    {
        #region old

        /// <summary>
        /// Imports one market's sheet by column position: column 2 is the market's internal product
        /// id, column 3 the English name, column 4 the Arabic name, column 5 the package size and
        /// column 6 the notes. No price column is read here. Rows are handled in sheet order, each
        /// one matched first and then updated or added.
        /// </summary>
        private string insert_bim8(string sheetName, int market_id, DataTable ExcelsheetData, string path)
        {
            string Result = string.Empty;
            // count, sheetProCount2 and addedProducts are passed by ref to UpdateOrAddProduct,
            // which advances them. sheetProCount1 counts matches that were already linked to a
            // system product.
            int addedProducts = 0, sheetProCount1 = 0, sheetProCount2 = 0, count = 1;
            string column = "";
            int pricesChanged = 0;
            int source;
            // This value is replaced by pullStartDate before the row loop, so the timestamp
            // actually written on rows comes from that later call.
            CGlobal.sqlEngine.ReadDate("SELECT GETDATE()", out DateTime date);

            try
            {
                // The file's last write time is the key for the older-file check below.
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(path);

                #region حفظ الملف للمراقبة
                // This format code is matched in the pull-log lookup and written with the new log
                // entry. The other two single-market importers use 3 and 1, so each layout's
                // history is checked on its own.
                source = 2;


                //هل الملف تم سحبه سابقا
                ClsPull_file_logs.Functions.GetRecord($"pfl_fileLastModifiedDate > '{fileInfo.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)}' " +
                    $"and pfl_format = {source} and pfl_market_id = {market_id}", out ClsPull_file_logs clspullfile);

                // A log record exists when a file of this format and market with a later
                // modification time was already pulled. For example, a logged time of 10:00
                // against this file's 09:00 triggers the warning.
                if (clspullfile != null)
                {
                    var result = MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n هل تريد استكمال السحب ؟", "تحذير", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    if (result == DialogResult.Cancel)
                    {
                        // Cancelling returns an empty string before any row is read, so no product
                        // is written and no pull is logged.
                        return "";
                    }
                }
                #endregion

                // A single timestamp is used for every row of this pull, and it also marks the
                // pull's start in the log.
                DateTime pullStartDate = CGlobal.GetServerDateTime();
                date = pullStartDate;
                for (int k = 0; k < ExcelsheetData.Rows.Count; k++)
                {
                    #region fill pro
                    ClsProduct_for_files pro = new ClsProduct_for_files();
                    // This instance is discarded. GetMarketProduct's out value replaces it, and a
                    // null there means no stored product matched.
                    ClsProduct_for_files ms = new ClsProduct_for_files();
                    pro.prf_name_ar = (ExcelsheetData.Rows[k].ItemArray.GetValue(4).ToString());
                    pro.prf_name_en = (ExcelsheetData.Rows[k].ItemArray.GetValue(3).ToString()).toDbString();
                    pro.prf_internalMarketProductID = (ExcelsheetData.Rows[k].ItemArray.GetValue(2).ToString());

                    // A stored product matches when either its normalized Arabic name or its
                    // normalized English name equals this row's, within the same market. The
                    // fragment ends in AND because it is passed together with the internal product
                    // id. Single quotes in the Arabic name are doubled so they stay inside the N''
                    // literal.
                    string filtration = $" ( dbo.AdjustArabicText(prf_name_ar) = dbo.AdjustArabicText(N'{pro.prf_name_ar.Replace("'", "''")}') or dbo.AdjustArabicText(prf_name_en) = dbo.AdjustArabicText(N'{pro.prf_name_en}'))" +
                         $" AND prf_market_id =  {market_id} AND";

                    GetMarketProduct(pro.prf_internalMarketProductID, filtration, out ms);

                    pro.prf_market_id = market_id;
                    pro.prf_per_pakage = ExcelsheetData.Rows[k].ItemArray.GetValue(5).ToString();
                    pro.prf_notes = ExcelsheetData.Rows[k].ItemArray.GetValue(6).ToString();

                    // Carrying over the link to the system product means the update keeps it.
                    // sheetProCount1 tallies these already-linked matches.
                    if (ms != null && ms.prf_product_sys_id != null)
                    {
                        pro.prf_product_sys_id = ms.prf_product_sys_id;
                        sheetProCount1++;
                    }
                    if (ms != null && ms.prf_price != pro.prf_price)
                    {
                        pricesChanged++;
                    }
                    #endregion
                    // A matched row reuses the stored prf_id and gets an update date. An unmatched
                    // row takes a fresh id from GetNextId and a creation date, and ms is null on
                    // that branch.
                    if (ms != null)
                    {
                        pro.prf_id = ms.prf_id;
                        pro.prf_last_update_date = date;
                        Result += UpdateOrAddProduct(ms, pro, ref count, ref sheetProCount2, ref addedProducts); //update
                    }
                    else
                    {
                        pro.prf_id = (int)CGlobal.GetNextId(Table_Names.product_for_files);
                        pro.prf_creation_date = date;
                        Result += UpdateOrAddProduct(ms, pro, ref count, ref sheetProCount2, ref addedProducts);//add

                    }

                }
                DateTime pullEndDate = CGlobal.GetServerDateTime();

                // The pulled total is updates plus additions, and additions also count as price
                // changes. For example, 8 updated rows with 3 repriced plus 2 added rows are
                // logged as 10 pulled and 5 changed. A failed log write only appends a message;
                // nothing already done is reversed here.
                if (!LogPullingSheets(path, market_id, sheetProCount2 + addedProducts, pricesChanged + addedProducts, source, pullStartDate, pullEndDate))
                {
                    Result += "حدث خطأ اثناء حفظ بيانات الملف";
                }
                // The summary gives the pulled total, how many were added, how many were updated
                // and how many of those were already linked, then the repriced count.
                Result += $"تم سحب( {sheetProCount2 + addedProducts} )" + "سلعة من ورقة عمل( " + sheetName + $" )\n   تم اضافة( {addedProducts} ) سلعة" +

                    $"\n   تم تعديل( {sheetProCount2} ) سلعة ** منهم( {sheetProCount1} ) سلعة مربوطة" +
                    $"\nتم تعديل اسعار ({pricesChanged}) سلعة\n";
            }
            catch (Exception ex)
            {
                // The reported row is count plus one. count starts at 1 and moves only through
                // UpdateOrAddProduct, so it tracks processed products rather than the loop index
                // k.
                count++;
                MessageBox.Show("Error in Row " + count.ToString() + "Column " + column);
                MessageBox.Show("حدث خطأ في الحفظ برجاء المحاولة مرة اخري");
                ClsFenmevik.LogError(ex);
            }
            // After an exception, Result holds only the messages gathered before it, without the
            // summary.
            return Result;
        }

        /// <summary>
        /// Imports a sheet whose columns are addressed by header name: "Arabic Desc#", "Desc#" and
        /// "Market Price". Matching is by name alone, because no internal id is passed to
        /// GetMarketProduct.
        /// </summary>
        public string Insert_Cazyon12(string sheetName, int market_id, DataTable ExcelsheetData, string path)
        {
            string Result = string.Empty;
            int addedProducts = 0, sheetProCount1 = 0, sheetProCount2 = 0, count = 1;
            string column = "";
            int pricesChanged = 0;
            int source;
            CGlobal.sqlEngine.ReadDate("SELECT GETDATE() ", out DateTime date);
            try
            {
                // This format code for this layout is used in both the older-file lookup and the
                // pull log entry.
                source = 3;

                System.IO.FileInfo fileInfo = new System.IO.FileInfo(path);

                #region حفظ الملف للمراقبة
                
                //هل الملف تم سحبه سابقا
                ClsPull_file_logs.Functions.GetRecord($"pfl_fileLastModifiedDate > '{fileInfo.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)}' " +
                    $"and pfl_format = {source} and pfl_market_id = {market_id}", out ClsPull_file_logs clspullfile);

                // The same older-file rule as insert_bim8 applies here: Cancel returns "" before
                // any row is touched.
                if (clspullfile != null)
                {

                    var result = MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n هل تريد استكمال السحب ؟", "تحذير", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    if (result == DialogResult.Cancel)
                    {
                        return "";
                    }
                }
                #endregion

                // All rows share this timestamp for their creation or update date.
                DateTime pullStartDate = CGlobal.GetServerDateTime();
                date = pullStartDate;
                for (int k = 0; k < ExcelsheetData.Rows.Count; k++)
                {
                    #region fill pro
                    ClsProduct_for_files pro = new ClsProduct_for_files();
                    ClsProduct_for_files ms = new ClsProduct_for_files();
                    pro.prf_name_ar = (ExcelsheetData.Rows[k]["Arabic Desc#"].ToString()).toDbString();
                    pro.prf_name_en = (ExcelsheetData.Rows[k]["Desc#"].ToString()).toDbString();
                    decimal decpricevar;
                    decpricevar = 0;
                    // The price text goes through ValidatePrice before parsing. If it still fails
                    // to parse, a message naming the 1-based row (k + 1) is added and the row is
                    // skipped, so it is neither saved nor counted.
                    string pricevar = ExcelsheetData.Rows[k]["Market Price"].ToString().Trim();
                    string pr = ValidatePrice(pricevar);
                    if (decimal.TryParse(pr, out decpricevar))
                    {
                        pro.prf_price = decpricevar;
                    }
                    else
                    {
                        Result += "حدث خطأ اثناء سحب ورقة عمل " + sheetName + "\n" + $"تاكد ان سعر السلعة صحيح في الصف رقم( {k + 1} )"
                                    + "\n\n";
                        continue;
                    }
                    pro.prf_market_id = market_id;
                    // Either normalized name matching within the same market counts as a match.
                    // Both names pass through toDbString before being placed in the literals.
                    string filtration = $" ( dbo.AdjustArabicText(prf_name_ar) = dbo.AdjustArabicText(N'{pro.prf_name_ar}') " +
                        $" Or dbo.AdjustArabicText(prf_name_en) = dbo.AdjustArabicText(N'{pro.prf_name_en}') ) " +
                         $"AND prf_market_id =  {pro.prf_market_id} AND";

                    GetMarketProduct(null, filtration, out ms);

                    if (ms != null && ms.prf_product_sys_id != null)
                    {
                        pro.prf_product_sys_id = ms.prf_product_sys_id;
                        sheetProCount1++;
                    }
                    // The comparison is against the parsed sheet price, so only a real difference
                    // from the stored price is counted.
                    if (ms != null && ms.prf_price != pro.prf_price)
                    {
                        pricesChanged++;
                    }

                    #endregion
                    // Matched rows keep their stored id and are stamped as updated. Unmatched rows
                    // get a new id and a creation date.
                    if (ms != null)
                    {
                        pro.prf_id = ms.prf_id;
                        pro.prf_last_update_date = date;
                        Result += UpdateOrAddProduct(ms, pro, ref count, ref sheetProCount2, ref addedProducts); //update
                    }
                    else
                    {
                        pro.prf_id = (int)CGlobal.GetNextId(Table_Names.product_for_files);
                        pro.prf_creation_date = date;
                        Result += UpdateOrAddProduct(ms, pro, ref count, ref sheetProCount2, ref addedProducts);//add

                    }
                }
                DateTime pullEndDate = CGlobal.GetServerDateTime();
                // The logged counts use the same arithmetic as insert_bim8: updates plus additions
                // pulled, repriced plus additions changed.
                if (!LogPullingSheets(path, market_id, sheetProCount2 + addedProducts, pricesChanged + addedProducts, source, pullStartDate, pullEndDate))
                {
                    Result += "حدث خطأ اثناء حفظ بيانات الملف";
                }
                Result += $"تم سحب ( {sheetProCount2 + addedProducts} )" + "سلعة من ورقة عمل ( " + sheetName + $" )\n   تم اضافة ( {addedProducts} ) سلعة" +

                    $"\n   تم تعديل ( {sheetProCount2} ) سلعة ** منهم  ( {sheetProCount1} ) سلعة مربوطة سابقا" +
                    $"\nتم تعديل اسعار ({pricesChanged}) سلعة\n";
            }
            catch (Exception ex)
            {
                // count reflects products processed through UpdateOrAddProduct, not the sheet row
                // where the exception happened.
                count++;
                MessageBox.Show("Error in Row " + count.ToString() + " Column " + column);
                MessageBox.Show("حدث خطأ في الحفظ برجاء المحاولة مرة اخري");
                ClsFenmevik.LogError(ex);
            }
            return Result;
        }
        /// <summary>
        /// Imports a sheet by position, with column 3 as the Arabic name and column 6 as the price.
        /// Matching uses a LIKE on the normalized Arabic name only, with no English name and no
        /// internal id.
        /// </summary>
        public string Insert_Cazyon9(string sheetName, int market_id, DataTable ExcelsheetData, string path)
        {
            string Result = string.Empty;
            int addedProducts = 0, sheetProCount1 = 0, sheetProCount2 = 0, count = 1;
            string column = "";
            int pricesChanged = 0;
            int source;
            CGlobal.sqlEngine.ReadDate("SELECT GETDATE() ", out DateTime date);
            try
            {
                // This format code for this layout is used in the older-file lookup and the pull
                // log entry.
                source = 1;


                System.IO.FileInfo fileInfo = new System.IO.FileInfo(path);

                #region حفظ الملف للمراقبة

                //هل الملف تم سحبه سابقا
                ClsPull_file_logs.Functions.GetRecord($"pfl_fileLastModifiedDate > '{fileInfo.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)}' " +
                    $"and pfl_format = {source} and pfl_market_id = {market_id}", out ClsPull_file_logs clspullfile);

                // A newer pull of the same format and market triggers the warning, and Cancel
                // returns "" with nothing written.
                if (clspullfile != null)
                {

                    var result = MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n هل تريد استكمال السحب ؟", "تحذير", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    if (result == DialogResult.Cancel)
                    {
                        return "";
                    }
                }
                #endregion

                // This timestamp becomes every row's creation or update date and the logged start
                // time.
                DateTime pullStartDate = CGlobal.GetServerDateTime();
                date = pullStartDate;
                for (int k = 0; k < ExcelsheetData.Rows.Count; k++)
                {
                    #region fill pro
                    ClsProduct_for_files pro = new ClsProduct_for_files();
                    ClsProduct_for_files ms = new ClsProduct_for_files();
                    // An empty name ends the whole loop with break, not just this row. Later rows
                    // are never read, yet the pull log and summary are still written for the rows
                    // before it.
                    if (!string.IsNullOrEmpty(ExcelsheetData.Rows[k].ItemArray.GetValue(3).ToString().Trim()))
                    {
                        // The trimmed name gets a trailing space. That spaced form is used both in
                        // the search and in the record handed to UpdateOrAddProduct.
                        pro.prf_name_ar = (ExcelsheetData.Rows[k].ItemArray.GetValue(3).ToString().Trim()) + " ";
                    }
                    else
                    {
                        Result += "حدث خطأ اثناء سحب ورقة عمل " + sheetName + $"تاكد بوجود اسم السلعة في الصف رقم( {k + 1} ) " + "\n\n";
                        break;
                    }
                    // The name is wrapped in % wildcards, so any stored name in this market that
                    // contains it matches. Quotes are doubled to keep the literal intact.
                    string filtration = "" + $@" dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText(N'%{ pro.prf_name_ar.Replace("'", "''")}%') " +
                        $" And prf_market_id = {market_id} AND ";
                    // The lookup runs before the price is parsed, so a row with a bad price is
                    // still queried and only then skipped.
                    GetMarketProduct(null, filtration, out ms);

                    pro.prf_market_id = market_id;
                    decimal decpricevar;
                    decpricevar = 0;
                    // Column 6 goes through ValidatePrice before parsing. On failure the message
                    // cites count rather than the row index, and the row is skipped.
                    string pricevar = ExcelsheetData.Rows[k].ItemArray.GetValue(6).ToString().Trim();
                    string pr = ValidatePrice(pricevar);
                    if (decimal.TryParse(pr, out decpricevar))
                    {
                        pro.prf_price = decpricevar;
                    }
                    else
                    {
                        Result += "حدث خطأ اثناء سحب ورقة عمل " + sheetName + $"\nتاكد ان سعر السلعة صحيح في صف( {count} )و عمود (price)"
                                    + "\n\n";
                        continue;
                    }
                    // A match that is already linked passes its system product id to the new
                    // values and is tallied in sheetProCount1.
                    if (ms != null && ms.prf_product_sys_id != null)
                    {
                        pro.prf_product_sys_id = ms.prf_product_sys_id;
                        sheetProCount1++;
                    }
                    if (ms != null && ms.prf_price != pro.prf_price)
                    {
                        pricesChanged++;
                    }
                    #endregion
                    // Matched rows are updated under their stored id. Unmatched rows get a new id
                    // from GetNextId and a creation date.
                    if (ms != null)
                    {
                        pro.prf_id = ms.prf_id;
                        pro.prf_last_update_date = date;
                        Result += UpdateOrAddProduct(ms, pro, ref count, ref sheetProCount2, ref addedProducts); //update
                    }
                    else
                    {
                        pro.prf_id = (int)CGlobal.GetNextId(Table_Names.product_for_files);
                        pro.prf_creation_date = date;
                        Result += UpdateOrAddProduct(ms, pro, ref count, ref sheetProCount2, ref addedProducts);//add

                    }
                }
                DateTime pullEndDate = CGlobal.GetServerDateTime();
                // The logged figures are updates plus additions pulled and repriced plus additions
                // changed, with the start and end times around the row loop.
                if (!LogPullingSheets(path, market_id, sheetProCount2 + addedProducts, pricesChanged + addedProducts, source, pullStartDate, pullEndDate))
                {
                    Result += "حدث خطأ اثناء حفظ بيانات الملف";
                }
                Result += $"تم سحب ( {sheetProCount2 + addedProducts} )" + "سلعة من ورقة عمل ( " + sheetName + $" )\n   تم اضافة ( {addedProducts} ) سلعة" +
                    $"\n   تم تعديل ( {sheetProCount2} ) سلعة ** منهم  ( {sheetProCount1} ) سلعة مربوطة سابقا" +
                    $"\nتم تعديل اسعار ({pricesChanged}) سلعة\n";
            }
            catch (Exception ex)
            {
                // The row shown after an exception comes from count, which only UpdateOrAddProduct
                // advances.
                count++;
                MessageBox.Show("Error in Row " + count.ToString() + " Column " + column);
                MessageBox.Show("حدث خطأ في الحفظ برجاء المحاولة مرة اخري");
                ClsFenmevik.LogError(ex);
            }
            return Result;
        }

        #endregion

        #region newInsert

        /// <summary>
        /// Removes every "$" from the sheet name and trims it, then compares it exactly against ten
        /// names, each routed to its own importer. Any other name returns an empty string and
        /// nothing is imported.
        /// </summary>
        public string Insertdata_multiMarkets(string sheet, DataTable excelsheetData, string path)
        {
            string Result = string.Empty;
            string sheetName = sheet.Replace("$", "").Trim();


            if (sheetName == "الحلاوة الزنك")
            {
                Result = insertdata_multipleMarkets_ZinkSweetness(sheetName, excelsheetData, path);
            }
            else if (sheetName == "الحلاوة والطحينة")
            {
                Result = insertdata_multipleMarkets_SweetnessAndTahini(sheetName, excelsheetData, path);
            }
            else if(sheetName == "الشيكولاتة")
            {
                Result = insertdata_multipleMarkets_Chocolate(sheetName, excelsheetData, path);
            }
            else if (sheetName == "الصلصة")
            {
                Result = insertdata_multipleMarkets_Sauce(sheetName, excelsheetData, path);
            }
            else if (sheetName == "العسل الأبيض")
            {
                Result = insertdata_multipleMarkets_WhiteHoney(sheetName, excelsheetData, path);
            }
            else if (sheetName == "العسل الأسود")
            {
                Result = insertdata_multipleMarkets_BlackHoney(sheetName, excelsheetData, path);
            }
            else if (sheetName == "المربى")
            {
                Result = insertdata_multipleMarkets_Jam(sheetName, excelsheetData, path);
            }
            else if (sheetName == "سلطة طحينة")
            {
                Result = insertdata_multipleMarkets_TahiniSalad(sheetName, excelsheetData, path);
            }
            else if (sheetName == "الفول")
            {
                Result = insertdata_multipleMarkets_Elphol(sheetName, excelsheetData, path);
            }
            else if (sheetName == "الصوص")
            {
                Result = insertdata_multipleMarkets_Souce(sheetName, excelsheetData, path);
            }

            return Result;
        }

        /// <summary>
        /// Imports a price grid. Rows from index 3 are products, named by columns 0 to 2, and
        /// columns 3 through 16 are prices, one column per market whose name sits in row 2 of that
        /// column. Each non-empty, parseable cell becomes one product record for that market.
        /// </summary>
        private string insertdata_multipleMarkets_Souce(string sheetName, DataTable ExcelsheetData, string path)
        {
            string Result = string.Empty;
            try
            {
                // count starts at 0 here, unlike the single-market importers.
                int sheetProCount2 = 0, addedProducts = 0, sheetProCount1 = 0, count = 0, pricesChanged = 0;
                CellIndex current = new CellIndex() { Row = 3, Column = 3 };
                CellIndex start = new CellIndex() { Row = 3, Column = 3 };
                // The row loop stops before end.Row, which is the row count, so the last DataTable
                // row is included. The column bound 16 is inclusive. With 20 rows, indexes 3 to 19
                // are read across columns 3 to 16.
                CellIndex end = new CellIndex() { Row = ExcelsheetData.Rows.Count, Column = 16 };
                // One timestamp is shared by every cell of the sheet as its creation or update
                // date.
                CGlobal.sqlEngine.ReadDate("SELECT GETDATE()", out DateTime date);

                for (current.Row = start.Row; current.Row < end.Row; current.Row++)
                {
                    for (current.Column = start.Column; current.Column <= end.Column; current.Column++)
                    {
                        // An empty cell means that market has no price for that product, so the
                        // cell is skipped.
                        if (string.IsNullOrEmpty(ExcelsheetData.Rows[current.Row].ItemArray.GetValue(current.Column).ToString()))
                        {
                            continue;
                        }

                        ClsProduct_for_files pro = new ClsProduct_for_files();
                        ClsProduct_for_files ms = new ClsProduct_for_files();
                        decimal price = 0;
                        // Commas become dots before parsing, so "12,50" reads as 12.50 when the
                        // current culture uses a dot decimal separator. A cell that still fails is
                        // logged with row current.Row + 2 and skipped.
                        if (!decimal.TryParse(ExcelsheetData.Rows[current.Row].ItemArray.GetValue(current.Column).ToString().Replace(",", ".").Trim(), out price))
                        {
                            ClsFenmevik.LogError($"can't parse price to decimal in row {current.Row + 2} , and column {current.Column} " +
                                "in InsertUpdate_Exl_To_DB.insertdata_multipleMarkets_Souce(DataTable ExcelsheetData)");
                            continue;
                        }

                        pro.prf_price = price;
                        // The three name columns are joined with " - ", so "A", "B" and "C" give
                        // "A - B - C".
                        pro.prf_name_ar = ExcelsheetData.Rows[current.Row].ItemArray.GetValue(0).ToString().Trim() + " - " +
                            ExcelsheetData.Rows[current.Row].ItemArray.GetValue(1).ToString().Trim() + " - " +
                            ExcelsheetData.Rows[current.Row].ItemArray.GetValue(2).ToString().Trim();
                        // Quotes are doubled so the name can sit in the SQL literal below. This
                        // escaped form is also what is compared with the previous cell and handed
                        // on for saving.
                        pro.prf_name_ar = pro.prf_name_ar.Replace("'", "''");

                        // The market name comes from header row 2 of the current column. One
                        // header spelled with a double space is rewritten to the single-spaced
                        // form looked up in market_lst.
                        string marketName = ExcelsheetData.Rows[2].ItemArray.GetValue(current.Column).ToString().Trim();
                        if (marketName == "هايبر وان  زايد")
                        {
                            marketName = "هايبر وان زايد";
                        }
                        try
                        {
                            // For an unknown name, FirstOrDefault yields null, so reading
                            // market_id throws. The catch logs the name and skips the cell.
                            pro.prf_market_id = market_lst.FirstOrDefault(mar => mar.market_name == marketName).market_id;
                        }
                        catch (Exception ex)
                        {
                            ClsFenmevik.LogError($"can't get id of market {marketName} -- {ex}");
                            continue;
                        }

                        // oldproductname, oldmarketid and oldproductprice are kept outside this
                        // method and compared with the last accepted cell only. A repeat of the
                        // same name and market at a higher price is skipped: 10 then 12 keeps 10,
                        // but 12 then 10 processes both, and the second overwrites. The values are
                        // not reset here, so they carry over from earlier calls.
                        if (pro.prf_name_ar == oldproductname && pro.prf_market_id == oldmarketid && price > oldproductprice)
                        {
                            continue;
                        }
                        oldproductname = pro.prf_name_ar;
                        oldproductprice = price;
                        oldmarketid = pro.prf_market_id;

                        // LIKE without wildcards acts as a normalized name match within the
                        // market.
                        string filtration = $"  dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText(N'{pro.prf_name_ar}') " +
                            $" AND prf_market_id =  {pro.prf_market_id} AND";
                        GetMarketProduct(null, filtration, out ms);

                        if (ms != null && ms.prf_product_sys_id != null)
                        {
                            pro.prf_product_sys_id = ms.prf_product_sys_id;
                            sheetProCount1++;
                        }
                        if (ms != null)
                        {
                            // Price changes are counted only for existing matches; new products do
                            // not raise pricesChanged here.
                            if (ms.prf_price != pro.prf_price)
                            {
                                pricesChanged++;
                            }
                            pro.prf_id = ms.prf_id;
                            pro.prf_last_update_date = date;
                            Result += UpdateOrAddProduct(ms, pro, ref count, ref sheetProCount2, ref addedProducts); //update
                        }
                        else
                        {
                            pro.prf_id = (int)CGlobal.GetNextId(Table_Names.product_for_files);
                            pro.prf_creation_date = date;
                            // The add path passes null explicitly, because no stored product was
                            // found.
                            Result += UpdateOrAddProduct(null, pro, ref count, ref sheetProCount2, ref addedProducts);//add
                        }
                    }
                }
                // The summary reports pulled (added plus updated), added, updated with how many
                // were already linked, and repriced.
                Result += $"تم سحب ( {addedProducts + sheetProCount2} )" + "سلعة من ورقة عمل ( " + sheetName + $" )\n   تم اضافة ( {addedProducts} ) سلعة" +
                    $"\n   تم تعديل ( {sheetProCount2} ) سلعة ** منهم  ( {sheetProCount1} ) سلعة مربوطة سابقا" +
                    $"\nتم تعديل اسعار ({pricesChanged}) سلعة\n";
            }
            catch (Exception ex)
            {
                // Any other exception aborts the rest of the sheet. Result keeps the messages
                // gathered so far, followed by a failure line instead of the summary.
                ClsFenmevik.LogError($"-- error at get prodact data from file sheet ( {sheetName} ) -- {ex}  ");
                Result += "حدث خطأ اثناء سحب ورقة عمل " + sheetName;
            }
            return Result;
        }

        /// <summary>
        /// Imports a price grid in which column 0 of each row names the market, column 1 the
        /// product, and columns 2 through 31 hold prices for the sizes labelled in row 2. The
        /// product name combines the sheet name, product and size, with a one-kilogram suffix when
        /// the unit heading indicates pricing by the kilogram.
        /// </summary>
        private string insertdata_multipleMarkets_Elphol(string sheetName, DataTable ExcelsheetData, string path)
        {
            string Result = string.Empty;
            try
            {
                int sheetProCount2 = 0, addedProducts = 0, sheetProCount1 = 0, pricesChanged = 0, count = 0;
                // These are fixed grid positions: the product name column, the size label row, the
                // unit heading at row 1 (checked both at column 3 and at the current column), and
                // the market name column.
                int nameColumn = 1, sizeRow = 2, unitRow = 1, unitColumn = 3, marketColumn = 0;
                CellIndex current = new CellIndex() { Row = 3, Column = 2 };
                CellIndex start = new CellIndex() { Row = 3, Column = 2 };
                // Rows run from index 3 to the last row, and columns from 2 to 31 inclusive.
                CellIndex end = new CellIndex() { Row = ExcelsheetData.Rows.Count, Column = 31 };
                // A single server timestamp stamps every record created or updated from this
                // sheet.
                CGlobal.sqlEngine.ReadDate("SELECT GETDATE()", out DateTime date);

                for (current.Row = start.Row; current.Row < end.Row; current.Row++)
                {
                    for (current.Column = start.Column; current.Column <= end.Column; current.Column++)
                    {
                        // Empty cells have no price for that market and size, so they are skipped.
                        if (string.IsNullOrEmpty(ExcelsheetData.Rows[current.Row].ItemArray.GetValue(current.Column).ToString()))
                        {
                            continue;
                        }

                        ClsProduct_for_files pro = new ClsProduct_for_files();
                        ClsProduct_for_files ms = new ClsProduct_for_files();
                        decimal price = 0;
                        // Commas are turned into dots before parsing. An unparseable cell is
                        // logged with row current.Row + 2 and skipped.
                        if (!decimal.TryParse(ExcelsheetData.Rows[current.Row].ItemArray.GetValue(current.Column).ToString().Replace(",", ".").Trim(), out price))
                        {
                            ClsFenmevik.LogError($"can't parse price to decimal in row {current.Row + 2} , and column {current.Column} " +
                                "in InsertUpdate_Exl_To_DB.insertdata_multipleMarkets_Elphole(DataTable ExcelsheetData)");
                            continue;
                        }

                        pro.prf_price = price;
                        // For example, sheet "S", product "P" and size label "Z" give "S - P - Z".
                        pro.prf_name_ar = sheetName + " - " + ExcelsheetData.Rows[current.Row].ItemArray.GetValue(nameColumn).ToString().Trim() + " - " +
                            ExcelsheetData.Rows[sizeRow].ItemArray.GetValue(current.Column).ToString().Trim();
                        // The suffix is added when the fixed cell at row 1, column 3 equals the
                        // whole-sheet per-kilogram heading, or when the current column's row-1
                        // heading contains the kilogram word. The name, and so the match, then
                        // differs from an entry without that suffix.
                        if (ExcelsheetData.Rows[unitRow].ItemArray.GetValue(unitColumn).ToString() == "السعر بالكيلو جرام" ||
                            ExcelsheetData.Rows[unitRow].ItemArray.GetValue(current.Column).ToString().Contains("بالكيلو"))
                        {
                            pro.prf_name_ar += " - 1كيلو جرام";
                        }
                        // Quotes are doubled for the SQL literal, and this escaped name is what
                        // gets compared and saved.
                        pro.prf_name_ar = pro.prf_name_ar.Replace("'", "''");

                        // The market is read from column 0 of the current row. One misspelled form
                        // is rewritten to the spelling looked up in market_lst.
                        string marketName = ExcelsheetData.Rows[current.Row].ItemArray.GetValue(marketColumn).ToString().Trim();
                        if (marketName == "يندة")
                        {
                            marketName = "بندة";
                        }
                        try
                        {
                            // A market name missing from market_lst makes FirstOrDefault return
                            // null, so the access throws. The cell is then logged and skipped.
                            pro.prf_market_id = market_lst.FirstOrDefault(mar => mar.market_name == marketName).market_id;
                        }
                        catch (Exception ex)
                        {
                            ClsFenmevik.LogError($"can't get id of market {marketName} -- {ex}");
                            continue;
                        }

                        // This is the same consecutive-duplicate rule as the other grid importer:
                        // an equal name and market at a higher price than the last accepted cell
                        // is skipped, and that state persists across calls.
                        if (pro.prf_name_ar == oldproductname && pro.prf_market_id == oldmarketid && price > oldproductprice)
                        {
                            continue;
                        }
                        oldproductname = pro.prf_name_ar;
                        oldproductprice = price;
                        oldmarketid = pro.prf_market_id;

                        // Without wildcards, this matches a stored product with the same
                        // normalized name in this market.
                        string filtration = $"  dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText(N'{pro.prf_name_ar}') " +
                            $" AND prf_market_id =  {pro.prf_market_id} AND";
                        GetMarketProduct(null, filtration, out ms);

                        if (ms != null && ms.prf_product_sys_id != null)
                        {
                            pro.prf_product_sys_id = ms.prf_product_sys_id;
                            sheetProCount1++;
                        }
                        if (ms != null)
                        {
                            // Only existing matches add to pricesChanged; new products are counted
                            // as added alone.
                            if (ms.prf_price != pro.prf_price)
                            {
                                pricesChanged++;
                            }
                            pro.prf_id = ms.prf_id;
                            pro.prf_last_update_date = date;
                            Result += UpdateOrAddProduct(ms, pro, ref count, ref sheetProCount2, ref addedProducts); //update
                        }
                        else
                        {
                            pro.prf_id = (int)CGlobal.GetNextId(Table_Names.product_for_files);
                            pro.prf_creation_date = date;
                            // No match was found, so null is passed and the record is added under
                            // the new id.
                            Result += UpdateOrAddProduct(null, pro, ref count, ref sheetProCount2, ref addedProducts);//add
                        }
                    }
                }
                // The pulled total is additions plus updates, followed by the added, updated,
                // already-linked and repriced counts.
                Result += $"تم سحب ( {addedProducts + sheetProCount2} )" + "سلعة من ورقة عمل ( " + sheetName + $" )\n   تم اضافة ( {addedProducts} ) سلعة" +
                    $"\n   تم تعديل ( {sheetProCount2} ) سلعة ** منهم  ( {sheetProCount1} ) سلعة مربوطة سابقا" +
                    $"\nتم تعديل اسعار ({pricesChanged}) سلعة\n";
            }
            catch (Exception ex)
            {
                // An unexpected exception stops the rest of the sheet and replaces the summary
                // with a failure line.
                ClsFenmevik.LogError($"-- error at get prodact data from file sheet ( {sheetName} ) -- {ex}  ");
                Result += "حدث خطأ اثناء سحب ورقة عمل " + sheetName;
            }
            return Result;
        }
    
        #endregion
    }
}
