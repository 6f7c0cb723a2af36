/*
 * Reads the price sheets of a multiple-market workbook into the product table, one product for
 * each priced cell and market, and checks a workbook's sheet names against the default list. Each
 * insertdata_multipleMarkets_ method scans a block of cells, skips empty ones, parses the cell as
 * a price, builds the product name from the sheet name and label cells, finds the market id in
 * market_lst by name, and looks the product up by name and market through GetMarketProduct. A row
 * that is found takes its stored id; otherwise a new id is drawn. Both cases go through
 * UpdateOrAddProduct, whose ref counters feed a closing Arabic summary. The three methods differ
 * in which cells hold the market name, the name parts and the price block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Octopus.Classes
{
    public partial class InsertUpdate_Exl_To_DB
    {
        #region properties

        /// <summary>
        /// Holds a market's id and name.
        /// </summary>
        private class market_static { public int market_id { get; set; } public string market_name { get; set; } }
        /// <summary>
        /// A row and column pair, used as a moving cursor over the sheet and as fixed start and end
        /// corners.
        /// </summary>
        private class CellIndex { public int Row { get; set; } public int Column { get; set; } }


        #endregion


        #region Multiple Market Option -- Black Honey 
        /// <summary>
        /// Layout read here: prices in columns 3 to 15 from row 3 down, market names in row 2 above
        /// each price column, and the product label in columns 0 and 1 of the price's row. Returns
        /// the text of each UpdateOrAddProduct call followed by the summary. If an exception
        /// escapes the inner handlers, it returns the text gathered so far plus an error line.
        /// </summary>
        public string insertdata_multipleMarkets_BlackHoney(string sheetName, DataTable ExcelsheetData, string path)
        {
            string res = string.Empty;
            try
            {
                int excelMarket_subItemCount = 0, market_new_InsertedProducts_count = 0, market_linkedProducts_count = 0;
                ArrayList market_oldDB_AllActiveproducts_currentMarket_CodingSystemIDs = new ArrayList();
                ArrayList market_excelSheet_AllActiveproducts_currentMarket_CodingSystemIDs = new ArrayList();

                CellIndex startIndex = new CellIndex { Row = 3, Column = 3 };
                CellIndex lastIndex = new CellIndex { Row = 3, Column = 3 };
                CellIndex endIndex = new CellIndex { Row = ExcelsheetData.Rows.Count, Column = 10 };

                int marketName_RowIndex = 2;

                int markettype_ActiveProducts_AllMarkets = 0;
                // The timestamp comes from the database server once per sheet, so every row this
                // call touches gets the same creation or update time.
                DateTime ExactyNow; ClsFenmevik.sqlEngine.ReadDate("SELECT GETDATE()", out ExactyNow);
                int market_id = 0;
                int count_priceChange = 0;

                // Rows 0 to 2 are skipped as price rows; row 2 is read separately for the market
                // names.
                startIndex.Row = lastIndex.Row;
                for (; startIndex.Row < ExcelsheetData.Rows.Count; startIndex.Row++)
                {
                    // The column cursor is reset for each row; both loops move the one CellIndex
                    // object.
                    startIndex.Column = lastIndex.Column;
                    // Columns up to 15 are read, so the table must have at least 16 columns;
                    // otherwise GetValue throws and the outer catch ends the whole sheet.
                    for (; startIndex.Column <= 15; startIndex.Column++)
                    {
                        // Empty and DBNull cells (DBNull converts to an empty string) are skipped
                        // without any log.
                        if (!string.IsNullOrEmpty(ExcelsheetData.Rows[startIndex.Row].ItemArray.GetValue(startIndex.Column).ToString()))
                        {
                            ClsFenmevik.ClsProduct_for_files prodact_onFaileSheet = new ClsFenmevik.ClsProduct_for_files();
                            ClsFenmevik.ClsProduct_for_files prodact_fromDB = new ClsFenmevik.ClsProduct_for_files();
                            decimal price_onFaileSheet;

                            // Commas become dots before parsing, so a cell holding 12,5 gives 12.5
                            // when the current culture uses a dot as its decimal separator; a
                            // value that still fails is logged and the cell is skipped.
                            if (decimal.TryParse(ExcelsheetData.Rows[startIndex.Row].ItemArray.GetValue(startIndex.Column).ToString().Replace(",", ".").Trim(), out price_onFaileSheet))
                            {
                                prodact_onFaileSheet.prf_price = price_onFaileSheet;
                                // Example: sheet X with row cells A and B gives the name X - A -
                                // B.
                                prodact_onFaileSheet.prf_name_ar = sheetName + " - " + ExcelsheetData.Rows[startIndex.Row].ItemArray.GetValue(0).ToString().Trim() + " - " + ExcelsheetData.Rows[startIndex.Row].ItemArray.GetValue(1).ToString().Trim();
                                // Single quotes are doubled because the name is placed inside the
                                // N'...' literal of the lookup condition below.
                                prodact_onFaileSheet.prf_name_ar = prodact_onFaileSheet.prf_name_ar.Replace("'", "''");


                                string marketName = ExcelsheetData.Rows[marketName_RowIndex].ItemArray.GetValue(startIndex.Column).ToString().Trim();
                                // One market name appears with a double space; it is rewritten to
                                // the single-spaced form so it can match market_lst.
                                if (marketName == "هايبر وان  زايد")
                                {
                                    marketName = "هايبر وان زايد";
                                }
                                try
                                {
                                    // When no market in market_lst has this name, FirstOrDefault
                                    // gives null and reading market_id throws; the catch logs it
                                    // and moves to the next cell.
                                    prodact_onFaileSheet.prf_market_id = market_lst.FirstOrDefault(mar => mar.market_name == marketName).market_id;

                                    market_id = prodact_onFaileSheet.prf_market_id;
                                }
                                catch (Exception ex) { ClsFenmevik.LogError(string.Format("can't get id of market {0} -- {1}", marketName, ex)); continue; }

                                // The stored and sheet names both pass through
                                // dbo.AdjustArabicText and are compared with LIKE, restricted to
                                // the cell's market.
                                string con = @"  dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText(N'" + prodact_onFaileSheet.prf_name_ar + "') "
                                    + string.Format(" AND prf_market_id =  {0} AND", prodact_onFaileSheet.prf_market_id);
                                GetMarketProduct(null, con, out prodact_fromDB);
                                // An existing row already linked to a product keeps that link: its
                                // prf_product_sys_id is carried onto the sheet product, and the
                                // row counts as linked.
                                if (prodact_fromDB != null && prodact_fromDB.prf_product_sys_id.HasValue)
                                {
                                    prodact_onFaileSheet.prf_product_sys_id = prodact_fromDB.prf_product_sys_id;
                                    market_linkedProducts_count++;
                                }
                                if (prodact_fromDB != null)
                                {
                                    // The price is compared before the update, so
                                    // count_priceChange counts existing rows whose stored price
                                    // differs from the sheet; new rows never count.
                                    if (prodact_fromDB.prf_price != prodact_onFaileSheet.prf_price) count_priceChange += 1;
                                    // The sheet product takes the stored row's id and is passed
                                    // together with that row to UpdateOrAddProduct.
                                    prodact_onFaileSheet.prf_id = prodact_fromDB.prf_id;
                                    prodact_onFaileSheet.prf_last_update_date = ExactyNow;
                                    res += UpdateOrAddProduct(prodact_fromDB, prodact_onFaileSheet, ref markettype_ActiveProducts_AllMarkets, ref excelMarket_subItemCount, ref market_new_InsertedProducts_count);
                                }
                                else
                                {
                                    // With no match, a fresh id is taken from CGlobal.GetNextId
                                    // for the product table and null is passed as the stored row.
                                    prodact_onFaileSheet.prf_id = (int)CGlobal.GetNextId(ClsFenmevik.Table_Names.product_for_files);
                                    prodact_onFaileSheet.prf_creation_date = ExactyNow;
                                    res += UpdateOrAddProduct(null, prodact_onFaileSheet, ref markettype_ActiveProducts_AllMarkets, ref excelMarket_subItemCount, ref market_new_InsertedProducts_count);
                                }
                            }
                            else
                            {
                                // The logged row is the DataTable index plus 2, so index 5 is
                                // reported as row 7.
                                ClsFenmevik.LogError(string.Format("can't parse price to decimal in row {0} , and column {1} ", startIndex.Row + 2, startIndex.Column) +
                                   "in InsertUpdate_Exl_To_DB.insertdata_multipleMarkets_BlackHoney(DataTable ExcelsheetData)");
                            }
                        }
                    }
                }

                // The total read is updated plus inserted, so 4 updated and 2 inserted report 6.
                // Then come the inserted count, the updated count with how many of them were
                // already linked, and the price-change count.
                res += string.Format(@"تم سحب ( {0} )", excelMarket_subItemCount+ market_new_InsertedProducts_count) + @"سلعة من ورقة عمل ( " + sheetName
                                  + @" )" + string.Format("\n   تم اضافة ( {0} ) سلعة", market_new_InsertedProducts_count)
                                  + string.Format("\n   تم تعديل ( {0} ) سلعة ** منهم  ( {1} ) سلعة مربوطة سابقا", excelMarket_subItemCount, market_linkedProducts_count)
                                  + string.Format("\nتم تعديل اسعار ({0}) سلعة\n", count_priceChange);
            }
            catch (Exception ex)
            {
                // An exception outside the per-cell handlers stops the sheet; rows already
                // processed keep their results, and the error text is appended to their output.
                ClsFenmevik.LogError(string.Format("-- error at get prodact data from file sheet ( {0} ) -- {1}  ", sheetName, ex));
                res += "حدث خطأ اثناء سحب ورقة عمل " + sheetName;
            }
            return res;
        }
        #endregion

        #region Multiple Market Option -- Jam 
        /// <summary>
        /// Same flow as the Black Honey import with a different layout: prices in columns 3 to 27
        /// from row 3 down, and the market name in column 0 of each row. The name is built from
        /// columns 1 and 2 of the row plus the row-2 header of the price's column.
        /// </summary>
        public string insertdata_multipleMarkets_Jam(string sheetName, DataTable ExcelsheetData, string path)
        {
            string res = string.Empty;
            try
            {
                int excelMarket_subItemCount = 0, market_new_InsertedProducts_count = 0, market_linkedProducts_count = 0;
                ArrayList market_oldDB_AllActiveproducts_currentMarket_CodingSystemIDs = new ArrayList();
                ArrayList market_excelSheet_AllActiveproducts_currentMarket_CodingSystemIDs = new ArrayList();

                CellIndex startIndex = new CellIndex { Row = 3, Column = 3 };
                CellIndex lastIndex = new CellIndex { Row = 3, Column = 3 };
                CellIndex endIndex = new CellIndex { Row = ExcelsheetData.Rows.Count, Column = 10 };

                int markettype_ActiveProducts_AllMarkets = 0;
                DateTime ExactyNow; ClsFenmevik.sqlEngine.ReadDate("SELECT GETDATE()", out ExactyNow);
                int market_id = 0;
                int priceChange_count = 0;

                startIndex.Row = lastIndex.Row;
                for (; startIndex.Row < ExcelsheetData.Rows.Count; startIndex.Row++)
                {
                    startIndex.Column = lastIndex.Column;
                    // Columns up to 27 are read, so the table needs at least 28 columns.
                    for (; startIndex.Column <= 27; startIndex.Column++)
                    {
                        if (!string.IsNullOrEmpty(ExcelsheetData.Rows[startIndex.Row].ItemArray.GetValue(startIndex.Column).ToString()))
                        {
                            ClsFenmevik.ClsProduct_for_files prodact_onFaileSheet = new ClsFenmevik.ClsProduct_for_files();
                            ClsFenmevik.ClsProduct_for_files prodact_fromDB = new ClsFenmevik.ClsProduct_for_files();
                            decimal price_onFaileSheet;

                            if (decimal.TryParse(ExcelsheetData.Rows[startIndex.Row].ItemArray.GetValue(startIndex.Column).ToString().Replace(",", ".").Trim(), out price_onFaileSheet))
                            {
                                prodact_onFaileSheet.prf_price = price_onFaileSheet;
                                // Example: sheet X, row cells A and B and column header H give X -
                                // A - B - H, so each price column becomes its own product.
                                prodact_onFaileSheet.prf_name_ar = sheetName + " - " + ExcelsheetData.Rows[startIndex.Row].ItemArray.GetValue(1).ToString().Trim() + " - "
                                                                                 + ExcelsheetData.Rows[startIndex.Row].ItemArray.GetValue(2).ToString().Trim() + " - "
                                                                                 + ExcelsheetData.Rows[2].ItemArray.GetValue(startIndex.Column).ToString().Trim();
                                prodact_onFaileSheet.prf_name_ar = prodact_onFaileSheet.prf_name_ar.Replace("'", "''");


                                // Here the market comes from the row, not the column, so one row
                                // holds one market's prices for every header.
                                string marketName = ExcelsheetData.Rows[startIndex.Row].ItemArray.GetValue(0).ToString().Trim();
                                if (marketName == "هايبر وان  زايد")
                                {
                                    marketName = "هايبر وان زايد";
                                }
                                try
                                {
                                    prodact_onFaileSheet.prf_market_id =
                                            market_lst.FirstOrDefault(mar => mar.market_name == marketName).market_id;

                                    market_id = prodact_onFaileSheet.prf_market_id;
                                }
                                catch (Exception ex) { ClsFenmevik.LogError(string.Format("can't get id of market {0} -- {1}", marketName, ex)); continue; }

                                string con = @"  dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText(N'" + prodact_onFaileSheet.prf_name_ar + "') "
                                    + string.Format("AND prf_market_id =  {0} AND", prodact_onFaileSheet.prf_market_id);
                                GetMarketProduct(null, con, out prodact_fromDB);
                                if (prodact_fromDB != null && prodact_fromDB.prf_product_sys_id.HasValue)
                                {
                                    prodact_onFaileSheet.prf_product_sys_id = prodact_fromDB.prf_product_sys_id;
                                    market_linkedProducts_count++;
                                }
                                if (prodact_fromDB != null)
                                {
                                    if (prodact_fromDB.prf_price != prodact_onFaileSheet.prf_price) priceChange_count += 1;
                                    prodact_onFaileSheet.prf_id = prodact_fromDB.prf_id;
                                    prodact_onFaileSheet.prf_last_update_date = ExactyNow;
                                    res += UpdateOrAddProduct(prodact_fromDB, prodact_onFaileSheet, ref markettype_ActiveProducts_AllMarkets, ref excelMarket_subItemCount, ref market_new_InsertedProducts_count);
                                }
                                else
                                {
                                    prodact_onFaileSheet.prf_id = (int)CGlobal.GetNextId(ClsFenmevik.Table_Names.product_for_files);
                                    prodact_onFaileSheet.prf_creation_date = ExactyNow;
                                    res += UpdateOrAddProduct(null, prodact_onFaileSheet, ref markettype_ActiveProducts_AllMarkets, ref excelMarket_subItemCount, ref market_new_InsertedProducts_count);
                                }
                            }
                            else
                            {
                                ClsFenmevik.LogError(string.Format("can't parse price to decimal in row {0} , and column {1} ", startIndex.Row + 2, startIndex.Column) +
                                   "in InsertUpdate_Exl_To_DB.insertdata_multipleMarkets_Jam(DataTable ExcelsheetData)");
                            }
                        }
                    }
                }

                res += string.Format(@"تم سحب ( {0} )", excelMarket_subItemCount + market_new_InsertedProducts_count) + @"سلعة من ورقة عمل ( " + sheetName
                                  + @" )" + string.Format("\n   تم اضافة ( {0} ) سلعة", market_new_InsertedProducts_count)
                                  + string.Format("\n   تم تعديل ( {0} ) سلعة ** منهم  ( {1} ) سلعة مربوطة سابقا", excelMarket_subItemCount, market_linkedProducts_count)
                                  + string.Format("\nتم تعديل اسعار ({0}) سلعة\n", priceChange_count);
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(string.Format("-- error at get prodact data from file sheet ( {0} ) -- {1}  ", sheetName, ex));
                res += "حدث خطأ اثناء سحب ورقة عمل " + sheetName;
            }
            return res;
        }
        #endregion

        #region Multiple Market Option -- TahiniSalad
        /// <summary>
        /// Same flow with prices in columns 4 to 16 from row 3 down and market names in row 2 above
        /// each price column. The name is built from columns 1, 2 and 3; both loops stop at
        /// endIndex rather than at fixed numbers.
        /// </summary>
        public string insertdata_multipleMarkets_TahiniSalad(string sheetName, DataTable ExcelsheetData, string path)
        {
            string res = string.Empty;
            try
            {
                int excelMarket_subItemCount = 0, market_new_InsertedProducts_count = 0, market_linkedProducts_count = 0;
                int count_priceChange = 0;
                ArrayList market_oldDB_AllActiveproducts_currentMarket_CodingSystemIDs = new ArrayList();
                ArrayList market_excelSheet_AllActiveproducts_currentMarket_CodingSystemIDs = new ArrayList();

                CellIndex startIndex = new CellIndex { Row = 3, Column = 4 };
                CellIndex lastIndex = new CellIndex { Row = 3, Column = 4 };
                // endIndex bounds both loops here: rows below Rows.Count and columns up to 16
                // inclusive, so the table needs at least 17 columns.
                CellIndex endIndex = new CellIndex { Row = ExcelsheetData.Rows.Count, Column = 16 };

                int marketName_RowIndex = 2;
                int market_id = 0;

                int markettype_ActiveProducts_AllMarkets = 0;
                DateTime ExactyNow; ClsFenmevik.sqlEngine.ReadDate("SELECT GETDATE()", out ExactyNow);

                startIndex.Row = lastIndex.Row;
                for (; startIndex.Row < endIndex.Row; startIndex.Row++)
                {
                    startIndex.Column = lastIndex.Column;
                    for (; startIndex.Column <= endIndex.Column; startIndex.Column++)
                    {
                        if (!string.IsNullOrEmpty(ExcelsheetData.Rows[startIndex.Row].ItemArray.GetValue(startIndex.Column).ToString()))
                        {
                            ClsFenmevik.ClsProduct_for_files prodact_onFaileSheet = new ClsFenmevik.ClsProduct_for_files();
                            ClsFenmevik.ClsProduct_for_files prodact_fromDB = new ClsFenmevik.ClsProduct_for_files();
                            decimal price_onFaileSheet;

                            if (decimal.TryParse(ExcelsheetData.Rows[startIndex.Row].ItemArray.GetValue(startIndex.Column).ToString().Replace(",", ".").Trim(), out price_onFaileSheet))
                            {
                                prodact_onFaileSheet.prf_price = price_onFaileSheet;

                                //product name concat from 1,2,3
                                
                                prodact_onFaileSheet.prf_name_ar = sheetName + " - " + ExcelsheetData.Rows[startIndex.Row].ItemArray.GetValue(1).ToString().Trim() + " - " + 
                                                                                       ExcelsheetData.Rows[startIndex.Row].ItemArray.GetValue(2).ToString().Trim() + " - " + 
                                                                                       ExcelsheetData.Rows[startIndex.Row].ItemArray.GetValue(3).ToString().Trim();
                                // Escaping goes through ClsGlobal.toDbString here, instead of the
                                // inline quote doubling used by the other two imports.
                                prodact_onFaileSheet.prf_name_ar = ClsGlobal.toDbString(prodact_onFaileSheet.prf_name_ar);
                                //get market name from index 2
                                string marketName = ExcelsheetData.Rows[marketName_RowIndex].ItemArray.GetValue(startIndex.Column).ToString().Trim();
                                if (marketName == "هايبر وان  زايد")
                                {
                                    marketName = "هايبر وان زايد";
                                }
                                try
                                {
                                    prodact_onFaileSheet.prf_market_id =
                                                                         market_lst.FirstOrDefault(mar => mar.market_name == marketName).market_id;

                                    market_id = prodact_onFaileSheet.prf_market_id;
                                }
                                catch (Exception ex) { ClsFenmevik.LogError(string.Format("can't get id of market {0} -- {1}", marketName, ex)); continue; }

                                string con = @"  dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText(N'" + prodact_onFaileSheet.prf_name_ar + "') "
                                    + string.Format(" AND prf_market_id =  {0} AND", prodact_onFaileSheet.prf_market_id);
                                GetMarketProduct(null, con, out prodact_fromDB);
                                if (prodact_fromDB != null && prodact_fromDB.prf_product_sys_id.HasValue)
                                {
                                    prodact_onFaileSheet.prf_product_sys_id = prodact_fromDB.prf_product_sys_id;
                                    market_linkedProducts_count++;
                                }
                                if (prodact_fromDB != null)
                                {
                                    if (prodact_fromDB.prf_price != prodact_onFaileSheet.prf_price) count_priceChange += 1;
                                    prodact_onFaileSheet.prf_id = prodact_fromDB.prf_id;
                                    prodact_onFaileSheet.prf_last_update_date = ExactyNow;
                                    res += UpdateOrAddProduct(prodact_fromDB, prodact_onFaileSheet, ref markettype_ActiveProducts_AllMarkets, ref excelMarket_subItemCount, ref market_new_InsertedProducts_count);
                                }
                                else
                                {
                                    prodact_onFaileSheet.prf_id = (int)CGlobal.GetNextId(ClsFenmevik.Table_Names.product_for_files);
                                    prodact_onFaileSheet.prf_creation_date = ExactyNow;
                                    res += UpdateOrAddProduct(null, prodact_onFaileSheet, ref markettype_ActiveProducts_AllMarkets, ref excelMarket_subItemCount, ref market_new_InsertedProducts_count);
                                }
                            }
                            else
                            {
                                ClsFenmevik.LogError(string.Format("can't parse price to decimal in row {0} , and column {1} ", startIndex.Row + 2, startIndex.Column) +
                                   "in InsertUpdate_Exl_To_DB.insertdata_multipleMarkets_TahiniSalad(DataTable ExcelsheetData)");
                            }
                        }
                    }
                }

                res += string.Format(@"تم سحب ( {0} )", excelMarket_subItemCount + market_new_InsertedProducts_count) + @"سلعة من ورقة عمل ( " + sheetName
                                  + @" )" + string.Format("\n   تم اضافة ( {0} ) سلعة", market_new_InsertedProducts_count)
                                  + string.Format("\n   تم تعديل ( {0} ) سلعة ** منهم  ( {1} ) سلعة مربوطة سابقا", excelMarket_subItemCount, market_linkedProducts_count)
                                  + string.Format("\nتم تعديل اسعار ({0}) سلعة\n", count_priceChange);
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(string.Format("-- error at get prodact data from file sheet ( {0} ) -- {1}  ", sheetName, ex));
                res += "حدث خطأ اثناء سحب ورقة عمل " + sheetName;
            }
            return res;
        }
        #endregion

        #region Validations

        /// <summary>
        /// Compares the workbook's sheet names with multipleMarket_DefaultExcelSheetsName_lst in
        /// both directions. Returns an Arabic prompt listing the missing default sheets and the
        /// sheets not in the template, then a hint to download the template and a question whether
        /// to go on. An empty string means the names match as sets. Example: defaults A,B and file
        /// B,C report A as missing and C as new.
        /// </summary>
        public string ValidateFileSheetsNamesWithDefaultTemplet(List<string> _excelSheetNames)
        {
            string res = string.Empty;
            // Except is set-based, so duplicate names collapse and order is ignored; the default
            // string comparer makes the match case-sensitive.
            List<string> except_From_defaultsheets = multipleMarket_DefaultExcelSheetsName_lst.Except(_excelSheetNames).ToList();
            string Str_except_From_defaultsheets = string.Join(",", except_From_defaultsheets.Select(x => x.ToString()).ToArray());
            List<string> _excelSheetNames_Except_From_defaultsheets = _excelSheetNames.Except(multipleMarket_DefaultExcelSheetsName_lst).ToList();
            string Str_ExcelSheetNames_Except_From_defaultsheets = string.Join(",", _excelSheetNames_Except_From_defaultsheets.Select(x => x.ToString()).ToArray());

            if (!string.IsNullOrEmpty(Str_except_From_defaultsheets))
            {
                res = " ملف اسواق متعددة من المفترض ان يحتوي علي ورقة/اوراق  عمل :( " + Str_except_From_defaultsheets.TrimEnd(' ', ',') + " ) ";
                res += "\n\n";

            }

            if (!string.IsNullOrEmpty(Str_ExcelSheetNames_Except_From_defaultsheets))
            {
                // When both lists are non-empty, the second part is joined to the first with an
                // "and also" phrase.
                if (!string.IsNullOrEmpty(Str_except_From_defaultsheets))
                {
                    res += " و ايضا  ";
                }

                res += " الملف المسحوب به ورقة/اوراق  عمل جديد/ة ليست بنموذج المتجر :( " + Str_ExcelSheetNames_Except_From_defaultsheets.TrimEnd(' ', ',') + " ) ";
                res += "\n";
                res += "اطلب من المطور اضافتها في النموذج والكود";
                res += "\n\n";
            }


            // The download hint and question are added only when something differs, which keeps an
            // empty result meaning the sheets match.
            if (!string.IsNullOrEmpty(res))
            {
                res += "  يمكنك تنزيل ملف نموذج الاسواق المتعددة بالضغط علي زرار( تنزيل نموذج لملف المتجر)";
                res += "\n\n";
                res += " هل تريد اتمام العملية علي الملف الحالي بدون مطابقته لنموذج المتجر ؟";
            }

            // Every $ is removed from the finished message, including any in sheet names.
            return (res.Replace("$",""));
            
        }

        #endregion

        /// <summary>
        /// The start and end of the discount of a discount price file: the dates among the
        /// comma-separated parts of its name, earliest first.
        /// </summary>
        private static void DatesForDiscountPriceType(string fileName, ref DateTime discountStartDate, ref DateTime discountEndDate)
        {
            Octopus.Markets.MarketHelper.GetStartDateAndEndDateForDiscount(fileName, ref discountStartDate, ref discountEndDate);
        }
    }
}
