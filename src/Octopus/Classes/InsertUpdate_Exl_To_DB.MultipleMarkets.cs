/*
 * Imports price tables in five worksheet layouts into product_for_files records. In each layout a
 * non-empty cell is one product's price at one market. Every method reads the database time once
 * and walks the cells of its layout. For each price it builds an Arabic product name from the
 * sheet name and row or column headers, resolves the market id from market_lst, and looks for an
 * existing record by name and market through GetMarketProduct. It then hands the new record, with
 * the old one or null, to UpdateOrAddProduct. The layouts differ in start cell, scan direction,
 * where the market name and name parts sit, and when scanning stops; cell-level failures are
 * logged and skipped, and each method returns the UpdateOrAddProduct text followed by an Arabic
 * summary of its counters.
 */
using static ClsFenmevik;
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Octopus.Classes
{
    public partial class InsertUpdate_Exl_To_DB
    {
        /// <summary>
        /// Scans row by row from row 3, over columns 3 through 10 inclusive, and treats each
        /// non-empty cell as a price. Column 0 of the row gives the market, column 2 gives the
        /// row's product label, and row 2 gives the column's label. For example, in sheet S a cell
        /// in a row labelled X under a column labelled Y is named "S - X - Y", with a per-kilogram
        /// suffix when row 1 marks prices that way. On an exception it logs and shows a dialog,
        /// then returns what was gathered so far.
        /// </summary>
        public string insertdata_multipleMarkets_ZinkSweetness(string sheetName, DataTable ExcelsheetData, string path)
        {
            string result = string.Empty;
            try
            {
                // The three ref counters go to UpdateOrAddProduct in the order updateMount,
                // updateMount_take, insertMount_take. The summary reports the second as the
                // updated count and the third as the added count, while insertMount is counted
                // here as existing records whose price changed.
                int updateMount = 0, insertMount = 0;
                int updateMount_take = 0, insertMount_take = 0, linked_take = 0;

                ArrayList updateList = new ArrayList();
                ArrayList insertList = new ArrayList();

                DateTime date;
                // Takes the timestamp from the database server once, so every record touched from
                // this sheet gets the same creation or last-update date.
                sqlEngine.ReadDate("SELECT GETDATE()", out date);
                CellIndex originalCell = new CellIndex()
                {
                    Row = 3,
                    Column = 3
                };

                CellIndex current = new CellIndex()
                {
                    Row = 3,
                    Column = 3
                };

                CellIndex last = new CellIndex()
                {
                    Row = ExcelsheetData.Rows.Count,
                    Column = 10
                };

                // These are used as indexes. productNameRaw is a column of the current row and
                // productSubNameRaw is a row for the current column; productpriceColumn with
                // priceSectionRaw locates the cell checked for the full per-kilogram label.
                int productNameRaw = 2;
                int productSubNameRaw = 2;
                int productpriceColumn = 3;
                int priceSectionRaw = 1;
                int marketIndex = 0;

                // The row bound is exclusive because last.Row equals the row count, but the column
                // bound of 10 is inclusive. The table therefore needs at least 11 columns: a
                // narrower one makes GetValue throw, and the outer catch then ends the whole
                // sheet.
                for (current.Row = originalCell.Row; current.Row < last.Row; current.Row++)
                {
                    for (current.Column = originalCell.Column; current.Column <= last.Column; current.Column++)
                    {
                        // An empty cell is skipped without logging, including a DBNull cell, whose
                        // ToString is empty.
                        if (!string.IsNullOrEmpty(ExcelsheetData.Rows[current.Row].ItemArray.GetValue(current.Column).ToString()))
                        {
                            ClsFenmevik.ClsProduct_for_files tem_pro = new ClsFenmevik.ClsProduct_for_files();
                            ClsFenmevik.ClsProduct_for_files oldProduct = new ClsProduct_for_files();
                            decimal price = 0;
                            // Commas become dots before parsing with the current culture. Where
                            // the dot is the decimal separator, "12,5" parses as 12.5, while
                            // "1,250.00" becomes "1.250.00", fails, and goes to the log branch.
                            if (decimal.TryParse(ExcelsheetData.Rows[current.Row].ItemArray.GetValue(current.Column).ToString().Replace(",", ".").Trim(), out price))
                            {
                                tem_pro.prf_price = price;
                                tem_pro.prf_name_ar = sheetName + " - " + ExcelsheetData.Rows[current.Row].ItemArray.GetValue(productNameRaw).ToString().Trim()
                                    + " - " + ExcelsheetData.Rows[productSubNameRaw].ItemArray.GetValue(current.Column).ToString().Trim();

                                // The suffix is added when row 1, column 3 holds exactly the full
                                // per-kilogram label, or when row 1 of the current column contains
                                // the shorter per-kilogram word; either test alone is enough.
                                if (ExcelsheetData.Rows[priceSectionRaw].ItemArray.GetValue(productpriceColumn).ToString() == "السعر بالكيلو جرام"
                                    || ExcelsheetData.Rows[priceSectionRaw].ItemArray.GetValue(current.Column).ToString().Contains(("بالكيلو")))

                                {
                                    tem_pro.prf_name_ar += " - 1كيلو جرام";
                                }
                                // Single quotes are doubled because the name is placed inside an
                                // N'...' literal in the filter text. This runs after the suffix is
                                // added, so the name handed to UpdateOrAddProduct carries the
                                // doubled quotes too.
                                tem_pro.prf_name_ar = tem_pro.prf_name_ar.Replace("'", "''");
                                string marketName = ExcelsheetData.Rows[current.Row].ItemArray.GetValue(0).ToString().Trim();
                                // Rewrites one spelling of a market name to the spelling found in
                                // market_lst; every other name must match exactly after Trim.
                                if (marketName == "يندة")
                                    marketName = "بندة";

                                try
                                {
                                    // FirstOrDefault returns null when no entry in market_lst has
                                    // this name, and reading market_id then throws. The catch logs
                                    // it, and continue moves to the next column of the same row,
                                    // dropping this cell.
                                    tem_pro.prf_market_id = market_lst.FirstOrDefault(mar => mar.market_name == marketName).market_id;
                                    marketIndex = tem_pro.prf_market_id;
                                }
                                catch (Exception ex)
                                {
                                    LogError(string.Format("can't get id of market {0} -- {1}", marketName, ex));
                                    continue;
                                }
                                // Compares names after both the stored and the new value pass
                                // through dbo.AdjustArabicText, and also compares the market id.
                                // Because the operator is LIKE, a '%' or '_' in a name acts as a
                                // wildcard. The fragment ends with AND and is passed to
                                // GetMarketProduct as is.
                                var filters = "  dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText(N'" + tem_pro.prf_name_ar + "') " + string.Format("AND prf_market_id =  {0} AND", tem_pro.prf_market_id);

                                // The out value replaces the placeholder in oldProduct; a null
                                // result means no existing record matched.
                                GetMarketProduct(null, filters, out oldProduct);
                                // Copies an existing link to a system product onto the new record,
                                // so updating the record keeps that link; linked_take counts these
                                // for the summary.
                                if (oldProduct != null && oldProduct.prf_product_sys_id != null)
                                {
                                    tem_pro.prf_product_sys_id = oldProduct.prf_product_sys_id;
                                    linked_take++;
                                }

                                if (oldProduct != null)
                                {
                                    // Only a differing price is counted, but a record with an
                                    // identical price still goes through UpdateOrAddProduct.
                                    if (oldProduct.prf_price != tem_pro.prf_price)
                                        insertMount++;

                                    // Reusing the existing prf_id points UpdateOrAddProduct at the
                                    // same record, stamped with the sheet-wide last-update date.
                                    tem_pro.prf_id = oldProduct.prf_id;
                                    tem_pro.prf_last_update_date = date;
                                    result += UpdateOrAddProduct(oldProduct, tem_pro, ref updateMount, ref updateMount_take, ref insertMount_take);
                                }
                                else
                                {
                                    // A new record takes the next id for product_for_files from
                                    // CGlobal.GetNextId and gets only a creation date.
                                    tem_pro.prf_id = (int)CGlobal.GetNextId(Table_Names.product_for_files);
                                    tem_pro.prf_creation_date = date;
                                    result += UpdateOrAddProduct(null, tem_pro, ref updateMount, ref updateMount_take, ref insertMount_take);
                                }
                            }
                            else
                            {
                                // Logs the DataTable row index plus 2 together with the column,
                                // then skips the cell.
                                LogError(string.Format("can't parse price to decimal in row {0} , and column {1} ", current.Row + 2, current.Column) +
                                    "in InsertUpdate_Exl_To_DB.insertdata_multipleMarkets_ZinkSweetness(DataTable ExcelsheetData)");
                            }
                        }
                    }
                }
                // Appends the summary: total taken (added plus updated), added, updated with how
                // many were already linked, and how many prices changed. For example, 4 added and
                // 6 updated, 2 of them linked, gives a total of 10.
                result += (string.Format("تم سحب ( {0} )", insertMount_take + updateMount_take)) + "سلعة من ورقة عمل ( " + sheetName + " )"
                            + (string.Format("\n   تم اضافة ( {0} ) سلعة", insertMount_take)) + (string.Format("\n   تم تعديل ( {0} ) سلعة ** منهم  ( {1} ) سلعة مربوطة سابقا", updateMount_take, linked_take))
                            + (string.Format("\nتم تعديل اسعار ({0}) سلعة\n", insertMount));

            }
            catch (Exception ex)
            {
                // Any exception not handled per cell stops the whole sheet; the text already
                // gathered in result is still returned, but without the summary.
                LogError(string.Format("-- error at get prodact data from file sheet ( {0} ) -- {1}  ", sheetName, ex));
                MessageBox.Show("حدث خطأ اثناء سحب ورقة عمل " + sheetName);
            }
            return result;
        }

        /// <summary>
        /// Scans row by row from row 4 over columns 3 up to, but not including, the last column of
        /// the table. It stops at the first row whose columns 0, 1 and 2 are all blank. Each price
        /// is named from the sheet name, column 2 of its row, a category label chosen by column
        /// number, and the header in row 3 of its column; column 0 gives the market.
        /// </summary>
        public string insertdata_multipleMarkets_SweetnessAndTahini(string sheetName, DataTable ExcelsheetData, string path)
        {
            string result = string.Empty;
            // Here updateMount_take and insertMount fill the second and third ref slots of
            // UpdateOrAddProduct, and insertMount_take counts price changes. The summary reads
            // them in those roles, not by their names.
            int updateMount = 0, insertMount = 0;
            try
            {
                int updateMount_take = 0, insertMount_take = 0, linked_take = 0;

                ArrayList updateList = new ArrayList();
                ArrayList insertList = new ArrayList();

                CellIndex originalCell = new CellIndex()
                {
                    Row = 4,
                    Column = 3
                };

                CellIndex current = new CellIndex()
                {
                    Row = 4,
                    Column = 3
                };

                CellIndex last = new CellIndex()
                {
                    Row = ExcelsheetData.Rows.Count,
                    Column = 10
                };

                int productsizeRaw = 2;
                int productNameSubColumn = 1;
                DateTime date;
                // One server timestamp serves as the creation or update date for all records from
                // this sheet.
                sqlEngine.ReadDate("SELECT GETDATE()", out date);
                int marketIndex = 0;

                for (current.Row = originalCell.Row; current.Row < ExcelsheetData.Rows.Count; current.Row++)
                {
                    // A row with columns 0, 1 and 2 all blank ends the whole scan, so rows after
                    // the first such gap are never read, even when they hold prices.
                    if ((string.IsNullOrEmpty(ExcelsheetData.Rows[current.Row].ItemArray.GetValue(0).ToString().Trim()))
                        && (string.IsNullOrEmpty(ExcelsheetData.Rows[current.Row].ItemArray.GetValue(1).ToString().Trim()))
                        && (string.IsNullOrEmpty(ExcelsheetData.Rows[current.Row].ItemArray.GetValue(2).ToString().Trim())))
                    {
                        break;
                    }
                    // Unlike the fixed bounds in the other layouts, this follows the table width
                    // and leaves out its final column.
                    for (current.Column = originalCell.Column; current.Column < ExcelsheetData.Columns.Count - 1; current.Column++)
                    {
                        if (!string.IsNullOrEmpty(ExcelsheetData.Rows[current.Row].ItemArray.GetValue(current.Column).ToString()))
                        {
                            ClsFenmevik.ClsProduct_for_files tem_pro = new ClsFenmevik.ClsProduct_for_files();
                            ClsFenmevik.ClsProduct_for_files oldProduct = new ClsProduct_for_files();

                            decimal price = 0;
                            if (decimal.TryParse(ExcelsheetData.Rows[current.Row].ItemArray.GetValue(current.Column).ToString().Replace(",", ".").Trim(), out price))
                            {
                                string temp = "";
                                // Groups column numbers into category labels: 3–5, 6–9, 10–11,
                                // 13–16, 17–20, 21–25 and 26–32 each share one label. Column 12,
                                // and any column past 32, leaves temp empty, giving a name with an
                                // empty middle segment such as "S - size -  - header".
                                switch (current.Column)
                                {
                                    case 3:
                                    case 4:

                                    case 5:
                                        temp = "حلاوة سادة";
                                        break;
                                    case 6:
                                    case 7:

                                    case 8:

                                    case 9:
                                        temp = "حلاوة الاسبريد";
                                        break;
                                    case 10:

                                    case 11:
                                        temp = "حلاوة كيس";
                                        break;
                                    case 13:

                                    case 14:

                                    case 15:

                                    case 16:
                                        temp = "حلاوة طبق";
                                        break;
                                    case 17:

                                    case 18:

                                    case 19:

                                    case 20:
                                        temp = "مكسرات";
                                        break;
                                    case 21:

                                    case 22:

                                    case 23:

                                    case 24:

                                    case 25:
                                        temp = "بار";
                                        break;
                                    case 26:

                                    case 27:

                                    case 28:

                                    case 29:

                                    case 30:

                                    case 31:

                                    case 32:
                                        temp = "طحينة";
                                        break;
                                }
                                tem_pro.prf_price = price;
                                // productsizeRaw (2) is a column of the current row and
                                // productNameSubColumn*3 is row 3, so the name reads "sheet -
                                // column 2 value - category - row 3 header".
                                tem_pro.prf_name_ar = sheetName + " - " + ExcelsheetData.Rows[current.Row].ItemArray.GetValue(productsizeRaw).ToString().Trim()
                                    + " - " + temp + " - " + ExcelsheetData.Rows[productNameSubColumn*3].ItemArray.GetValue(current.Column).ToString().Trim();
                                tem_pro.prf_name_ar = tem_pro.prf_name_ar.Replace("'", "''");
                                string marketName = ExcelsheetData.Rows[current.Row].ItemArray.GetValue(0).ToString().Trim();
                                // The market name spelled with a double space is rewritten to the
                                // single-spaced name held in market_lst.
                                if (marketName == "هايبر وان  زايد")
                                    marketName = "هايبر وان زايد";


                                try
                                {
                                    // An unknown market name makes FirstOrDefault return null and
                                    // the property read throw; the catch logs it and continue
                                    // skips to the next column.
                                    tem_pro.prf_market_id = market_lst.FirstOrDefault(mar => mar.market_name == marketName).market_id;
                                    marketIndex = tem_pro.prf_market_id;
                                }
                                catch (Exception ex)
                                {
                                    LogError(string.Format("can't get id of market {0} -- {1}", marketName, ex));
                                    continue;
                                }

                                // Same lookup as the other layouts: normalized name via
                                // dbo.AdjustArabicText plus market id, with a trailing AND left
                                // for GetMarketProduct.
                                var filters = "  dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText(N'" + tem_pro.prf_name_ar + "') " + string.Format("AND prf_market_id =  {0} AND", tem_pro.prf_market_id);

                                GetMarketProduct(null, filters, out oldProduct);

                                // Keeps an existing system-product link on the new record and
                                // counts it in linked_take.
                                if (oldProduct != null && oldProduct.prf_product_sys_id != null)
                                {
                                    tem_pro.prf_product_sys_id = oldProduct.prf_product_sys_id;
                                    linked_take++;
                                }
                                if (oldProduct != null)
                                {
                                    // In this method price changes are counted in
                                    // insertMount_take, and only for records that already exist.
                                    if (oldProduct.prf_price != tem_pro.prf_price)
                                        insertMount_take++;

                                    tem_pro.prf_id = oldProduct.prf_id;
                                    tem_pro.prf_last_update_date = date;
                                    result += UpdateOrAddProduct(oldProduct, tem_pro, ref updateMount, ref updateMount_take, ref insertMount);
                                }
                                else
                                {
                                    // New records get the next product_for_files id and the
                                    // sheet-wide creation date.
                                    tem_pro.prf_id = (int)CGlobal.GetNextId(Table_Names.product_for_files);
                                    tem_pro.prf_creation_date = date;
                                    result += UpdateOrAddProduct(null, tem_pro, ref updateMount, ref updateMount_take, ref insertMount);
                                }
                            }
                            else
                            {
                                LogError(string.Format("can't parse price to decimal in row {0} , and column {1} ", current.Row + 2, current.Column) +
                                      "in InsertUpdate_Exl_To_DB.insertdata_multipleMarkets_SweetnessAndTahini(DataTable ExcelsheetData)");
                            }
                        }
                    }
                }
                // The total is insertMount (third ref slot, reported as added) plus
                // updateMount_take (second slot, reported as updated); insertMount_take is
                // reported as the number of changed prices.
                result += (string.Format("تم سحب ( {0} )", insertMount + updateMount_take)) + "سلعة من ورقة عمل ( " + sheetName + " )"
                            + (string.Format("\n   تم اضافة ( {0} ) سلعة", insertMount)) + (string.Format("\n   تم تعديل ( {0} ) سلعة ** منهم  ( {1} ) سلعة مربوطة سابقا", updateMount_take, linked_take))
                            + (string.Format("\nتم تعديل اسعار ({0}) سلعة\n", insertMount_take));
            }
            catch (Exception ex)
            {
                LogError(string.Format("-- error at get prodact data from file sheet ( {0} ) -- {1}  ", sheetName, ex));
                MessageBox.Show("حدث خطأ اثناء سحب ورقة عمل " + sheetName);
            }
            return result;
        }

        /// <summary>
        /// Scans column by column from column 3, stopping at the first column whose row 2 cell is
        /// empty; row 2 holds each column's market name. Within a column it reads every row from 3
        /// to the end and names each price from the sheet name and columns 0, 1 and 2 of its row.
        /// On an exception it appends an error message to the returned text instead of showing a
        /// dialog.
        /// </summary>
        public string insertdata_multipleMarkets_Chocolate(string sheetName, DataTable ExcelsheetData, string path)
        {
            int marketIndex = 0;
            string result = string.Empty;
            try
            {
                int updateMount = 0, insertMount = 0;
                int updateMount_take = 0, insertMount_take = 0, linked_take = 0;

                ArrayList updateList = new ArrayList();
                ArrayList insertList = new ArrayList();

                CellIndex originalCell = new CellIndex()
                {
                    Row = 3,
                    Column = 3
                };

                CellIndex current = new CellIndex()
                {
                    Row = 3,
                    Column = 3
                };

                CellIndex last = new CellIndex()
                {
                    Row = ExcelsheetData.Rows.Count,
                    Column = 10
                };

                int productsizeRaw = 2;
                int productTypeRaw = 2;
                int productNameRaw = 1;

                DateTime date;
                sqlEngine.ReadDate("SELECT GETDATE()", out date);

                // The outer loop runs over columns, so every cell of one market column is
                // processed before the next market.
                for (current.Column = originalCell.Column; current.Column < ExcelsheetData.Columns.Count; current.Column++)
                {
                    // A column whose row 2 cell is empty has no market name, and it also ends the
                    // scan of all columns to its right.
                    if (string.IsNullOrEmpty(ExcelsheetData.Rows[productTypeRaw].ItemArray.GetValue(current.Column).ToString()))
                    {
                        break;
                    }
                    for (current.Row = originalCell.Row; current.Row < ExcelsheetData.Rows.Count; current.Row++)
                    {
                        if (!string.IsNullOrEmpty(ExcelsheetData.Rows[current.Row].ItemArray.GetValue(current.Column).ToString()))
                        {
                            ClsFenmevik.ClsProduct_for_files tem_pro = new ClsFenmevik.ClsProduct_for_files();
                            ClsFenmevik.ClsProduct_for_files oldProduct = new ClsProduct_for_files();

                            decimal price = 0;
                            // After commas, any spaces left inside the value once Trim is applied
                            // also become dots, so "12 5" parses as 12.5. A value with both, such
                            // as "1 250,5", becomes "1.250.5" and fails to parse.
                            if (decimal.TryParse(ExcelsheetData.Rows[current.Row].ItemArray.GetValue(current.Column).ToString().Replace(",", ".").Trim().Replace(" ","."), out price))

                            {
                                tem_pro.prf_price = price;
                                // productNameRaw - 1, productNameRaw and productsizeRaw are
                                // columns 0, 1 and 2 of the current row, giving "sheet - col0 -
                                // col1 - col2".
                                tem_pro.prf_name_ar = sheetName + " - " + ExcelsheetData.Rows[current.Row].ItemArray.GetValue(productNameRaw - 1).ToString().Trim()
                                    + " - " + ExcelsheetData.Rows[current.Row].ItemArray.GetValue(productNameRaw).ToString().Trim() + " - " + ExcelsheetData.Rows[current.Row].ItemArray.GetValue(productsizeRaw).ToString().Trim();
                                tem_pro.prf_name_ar = tem_pro.prf_name_ar.Replace("'", "''");
                                // The market name comes from row 2 of the current column, the same
                                // cell that decided whether this column is scanned at all.
                                string marketName = ExcelsheetData.Rows[productTypeRaw].ItemArray.GetValue(current.Column).ToString().Trim();
                                if (marketName == "هايبر وان  زايد")
                                    marketName = "هايبر وان زايد";

                                try
                                {
                                    tem_pro.prf_market_id = market_lst.FirstOrDefault(mar => mar.market_name == marketName).market_id;
                                    marketIndex = tem_pro.prf_market_id;
                                }
                                catch (Exception ex)
                                {
                                    LogError(string.Format("can't get id of market {0} -- {1}", marketName, ex));
                                    // continue moves to the next row of the same column. One
                                    // unknown market name therefore drops every priced cell in
                                    // that column, each logged separately.
                                    continue;
                                }

                                // The stored and new names are both normalized by
                                // dbo.AdjustArabicText, and the market id narrows the match to
                                // this column's market.
                                var filters = "  dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText(N'" + tem_pro.prf_name_ar + "') " + string.Format("AND prf_market_id =  {0} AND", tem_pro.prf_market_id);

                                GetMarketProduct(null, filters, out oldProduct);


                                // Preserves any existing system-product link and counts it in
                                // linked_take.
                                if (oldProduct != null && oldProduct.prf_product_sys_id != null)
                                {
                                    tem_pro.prf_product_sys_id = oldProduct.prf_product_sys_id;
                                    linked_take++;
                                }


                                if (oldProduct != null)
                                {
                                    // insertMount counts changed prices here, while the added
                                    // count lives in insertMount_take, the third ref slot.
                                    if (oldProduct.prf_price != tem_pro.prf_price)
                                        insertMount++;

                                    tem_pro.prf_id = oldProduct.prf_id;
                                    tem_pro.prf_last_update_date = date;
                                    result += UpdateOrAddProduct(oldProduct, tem_pro, ref updateMount, ref updateMount_take, ref insertMount_take);
                                }
                                else
                                {
                                    // New records receive the next product_for_files id and the
                                    // shared creation date.
                                    tem_pro.prf_id = (int)CGlobal.GetNextId(Table_Names.product_for_files);
                                    tem_pro.prf_creation_date = date;
                                    result += UpdateOrAddProduct(null, tem_pro, ref updateMount, ref updateMount_take, ref insertMount_take);
                                }
                            }
                            else
                            {
                                // Logs the row index plus 2 and the column, then moves on to the
                                // next row.
                                LogError(string.Format("can't parse price to decimal in row {0} , and column {1} ", current.Row + 2, current.Column) +
                                      "in InsertUpdate_Exl_To_DB.insertdata_multipleMarkets_Chocolate(DataTable ExcelsheetData)");
                            }
                        }
                    }
                }
                // The total is insertMount_take plus updateMount_take, the added and updated
                // counts from the third and second ref slots.
                result = result + (string.Format("تم سحب ( {0} )", insertMount_take + updateMount_take)) + "سلعة من ورقة عمل ( " + sheetName + " )"
                            + (string.Format("\n   تم اضافة ( {0} ) سلعة", insertMount_take)) + (string.Format("\n   تم تعديل ( {0} ) سلعة ** منهم  ( {1} ) سلعة مربوطة سابقا", updateMount_take, linked_take))
                            + (string.Format("\nتم تعديل اسعار ({0}) سلعة \n", insertMount));
            }
            catch (Exception ex)
            {
                LogError(string.Format("-- error at get prodact data from file sheet ( {0} ) -- {1}  ", sheetName, ex));
                // The message is appended after any text already gathered, so the caller still
                // receives the per-record output produced before the failure.
                result = result + ("حدث خطأ اثناء سحب ورقة عمل " + sheetName);
            }
            return result;
        }

        /// <summary>
        /// Scans row by row from row 3 over the fixed columns 2 to 30 inclusive, so the table must
        /// have at least 31 columns; otherwise the first out-of-range read throws and the outer
        /// catch ends the sheet. Column 0 gives the market. Each price is named from the sheet
        /// name, column 1 of its row, the row 2 header of its column, and a group label read from
        /// row 1.
        /// </summary>
        public string insertdata_multipleMarkets_Sauce(string sheetName, DataTable ExcelsheetData, string path)
        {
            string result = string.Empty;
            try
            {
                int updateMount = 0, insertMount = 0;
                int updateMount_take = 0, insertMount_take = 0, linked_take = 0;

                ArrayList updateList = new ArrayList();
                ArrayList insertList = new ArrayList();

                CellIndex originalCell = new CellIndex()
                {
                    Row = 3,
                    Column = 2
                };

                CellIndex current = new CellIndex()
                {
                    Row = 3,
                    Column = 2
                };

                CellIndex last = new CellIndex()
                {
                    Row = ExcelsheetData.Rows.Count,
                    Column = 10
                };

                int productSubNameColumn = 2;
                int productSubNameRaw = 1;
                DateTime date;
                sqlEngine.ReadDate("SELECT GETDATE()", out date);
                int marketIndex = 0;

                for (current.Row = originalCell.Row; current.Row < ExcelsheetData.Rows.Count; current.Row++)
                {
                    // Unlike the first layout, the row bound is the table's row count directly,
                    // and the column bound is a fixed inclusive 30.
                    for (current.Column = originalCell.Column; current.Column <= 30; current.Column++)
                    {
                        if (!string.IsNullOrEmpty(ExcelsheetData.Rows[current.Row].ItemArray.GetValue(current.Column).ToString()))
                        {
                            decimal price = 0;
                            // Parsing happens before any product objects are built here, so an
                            // unparseable cell only costs the log entry.
                            if (decimal.TryParse(ExcelsheetData.Rows[current.Row].ItemArray.GetValue(current.Column).ToString().Replace(",", ".").Trim(), out price))

                            {
                                ClsFenmevik.ClsProduct_for_files tem_pro = new ClsFenmevik.ClsProduct_for_files();
                                ClsFenmevik.ClsProduct_for_files oldProduct = new ClsProduct_for_files();
                                string temdata = "";
                                // Row 1 holds a group label at the first column of each group, so
                                // the label is read from column 2, 19, 27 or 30 according to the
                                // range. Columns 26 and 29 fall in no range and get an empty last
                                // segment, as in "S - X - Y - ".
                                if (current.Column >= 2 && current.Column <= 18)
                                {
                                    temdata = ExcelsheetData.Rows[1].ItemArray.GetValue(productSubNameColumn).ToString().Trim();
                                }
                                else if (current.Column >= 19 && current.Column < 26)
                                {
                                    temdata = ExcelsheetData.Rows[1].ItemArray.GetValue(19).ToString().Trim();
                                }
                                else if (current.Column >= 27 && current.Column < 29)
                                {
                                    temdata = ExcelsheetData.Rows[1].ItemArray.GetValue(27).ToString().Trim();
                                }
                                else if (current.Column == 30)
                                {
                                    temdata = ExcelsheetData.Rows[1].ItemArray.GetValue(30).ToString().Trim();
                                }
                                tem_pro.prf_price = price;
                                // productSubNameColumn - 1 is column 1 of the current row and
                                // productSubNameRaw + 1 is row 2, the header of the current
                                // column.
                                tem_pro.prf_name_ar = sheetName + " - " + ExcelsheetData.Rows[current.Row].ItemArray.GetValue(productSubNameColumn - 1).ToString().Trim()
                                    + " - " + ExcelsheetData.Rows[productSubNameRaw + 1].ItemArray.GetValue(current.Column).ToString().Trim() + " - " + temdata;
                                tem_pro.prf_name_ar = tem_pro.prf_name_ar.Replace("'", "''");
                                string marketName = ExcelsheetData.Rows[current.Row].ItemArray.GetValue(0).ToString().Trim();
                                // Normalizes the double-spaced spelling of one market name before
                                // the market_lst lookup.
                                if (marketName == "هايبر وان  زايد")
                                    marketName = "هايبر وان زايد";

                                try
                                {
                                    // A name missing from market_lst makes the property read
                                    // throw; the catch logs it and continue skips to the next
                                    // column.
                                    tem_pro.prf_market_id = market_lst.FirstOrDefault(mar => mar.market_name == marketName).market_id;
                                    marketIndex = tem_pro.prf_market_id;
                                }
                                catch (Exception ex)
                                {
                                    LogError(string.Format("can't get id of market {0} -- {1}", marketName, ex));
                                    continue;
                                }

                                var filters = "  dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText(N'" + tem_pro.prf_name_ar + "') " + string.Format("AND prf_market_id =  {0} AND", tem_pro.prf_market_id);

                                GetMarketProduct(null, filters, out oldProduct);

                                // Copies an existing system-product link onto the new record and
                                // counts it in linked_take.
                                if (oldProduct != null && oldProduct.prf_product_sys_id != null)
                                {
                                    tem_pro.prf_product_sys_id = oldProduct.prf_product_sys_id;
                                    linked_take++;
                                }
                                if (oldProduct != null)
                                {
                                    // Price changes are counted in insertMount_take. The ref slots
                                    // here are insertMount, updateMount, updateMount_take, so the
                                    // summary reports updateMount as updated and updateMount_take
                                    // as added.
                                    if (oldProduct.prf_price != tem_pro.prf_price)
                                        insertMount_take++;

                                    tem_pro.prf_id = oldProduct.prf_id;
                                    tem_pro.prf_last_update_date = date;
                                    result += UpdateOrAddProduct(oldProduct, tem_pro, ref insertMount, ref updateMount, ref updateMount_take);
                                }
                                else
                                {
                                    // A new record gets the next product_for_files id and the
                                    // sheet-wide creation date.
                                    tem_pro.prf_id = (int)CGlobal.GetNextId(Table_Names.product_for_files);
                                    tem_pro.prf_creation_date = date;
                                    result += UpdateOrAddProduct(null, tem_pro, ref insertMount, ref updateMount, ref updateMount_take);
                                }
                            }
                            else
                            {
                                LogError(string.Format("can't parse price to decimal in row {0} , and column {1} ", current.Row + 2, current.Column) +
                                      "in InsertUpdate_Exl_To_DB.insertdata_multipleMarkets_Sauce(DataTable ExcelsheetData)");
                            }
                        }
                    }
                }
                // The total is updateMount_take plus updateMount, which in this method's ref order
                // are the added and updated counts.
                result = result + (string.Format("تم سحب ( {0} )", updateMount_take + updateMount)) + "سلعة من ورقة عمل ( " + sheetName + " )"
                            + (string.Format("\n   تم اضافة ( {0} ) سلعة", updateMount_take)) + (string.Format("\n   تم تعديل ( {0} ) سلعة ** منهم  ( {1} ) سلعة مربوطة سابقا", updateMount, linked_take))
                            + (string.Format("\nتم تعديل اسعار ({0}) سلعة\n", insertMount_take));
            }
            catch (Exception ex)
            {
                LogError(string.Format("-- error at get prodact data from file sheet ( {0} ) -- {1}  ", sheetName, ex));
                result = result + ("حدث خطأ اثناء سحب ورقة عمل " + sheetName);
            }
            return result;
        }

        /// <summary>
        /// Scans row by row from row 3 over columns 3 to 15 inclusive, so the table needs at least
        /// 16 columns, or the first out-of-range read throws and the outer catch ends the sheet.
        /// Row 2 holds the market name of each column. Each price is named from the sheet name and
        /// columns 0, 1 and 2 of its row.
        /// </summary>
        public string insertdata_multipleMarkets_WhiteHoney(string sheetName, DataTable ExcelsheetData, string path)
        {
            string result = string.Empty;
            try
            {
                int updateMount = 0, insertMount = 0;
                int updateMount_take = 0, insertMount_take = 0, linked_take = 0;

                ArrayList updateList = new ArrayList();
                ArrayList insertList = new ArrayList();

                CellIndex originalCell = new CellIndex()
                {
                    Row = 3,
                    Column = 3
                };

                CellIndex current = new CellIndex()
                {
                    Row = 3,
                    Column = 3
                };

                CellIndex last = new CellIndex()
                {
                    Row = ExcelsheetData.Rows.Count,
                    Column = 10
                };

                int productNameRaw = 2;
                int productSubNameColumn = 2;

                DateTime date;
                sqlEngine.ReadDate("SELECT GETDATE()", out date);
                int marketIndex = 0;

                for (current.Row = originalCell.Row; current.Row < ExcelsheetData.Rows.Count; current.Row++)
                {
                    for (current.Column = originalCell.Column; current.Column <= 15; current.Column++)
                    {
                        if (!string.IsNullOrEmpty(ExcelsheetData.Rows[current.Row].ItemArray.GetValue(current.Column).ToString()))
                        {
                            ClsFenmevik.ClsProduct_for_files tem_pro = new ClsFenmevik.ClsProduct_for_files();
                            ClsFenmevik.ClsProduct_for_files oldProduct = new ClsProduct_for_files();

                            decimal price = 0;
                            if (decimal.TryParse(ExcelsheetData.Rows[current.Row].ItemArray.GetValue(current.Column).ToString().Replace(",", ".").Trim(), out price))

                            {
                                tem_pro.prf_price = price;
                                // Column 0, productSubNameColumn - 1 (column 1) and productNameRaw
                                // (column 2) of the current row form "sheet - col0 - col1 - col2".
                                tem_pro.prf_name_ar = sheetName + " - " + ExcelsheetData.Rows[current.Row].ItemArray.GetValue(0).ToString().Trim()
                                    + " - " + ExcelsheetData.Rows[current.Row].ItemArray.GetValue(productSubNameColumn - 1).ToString().Trim() + " - " + ExcelsheetData.Rows[current.Row].ItemArray.GetValue(productNameRaw).ToString().Trim();
                                tem_pro.prf_name_ar = tem_pro.prf_name_ar.Replace("'", "''");
                                // productSubNameColumn (2) is used here as a row index, so the
                                // market name comes from row 2 of the current column rather than
                                // from the current row.
                                string marketName = ExcelsheetData.Rows[productSubNameColumn].ItemArray.GetValue(current.Column).ToString().Trim();
                                if (marketName == "هايبر وان  زايد")
                                    marketName = "هايبر وان زايد";

                                try
                                {
                                    tem_pro.prf_market_id = market_lst.FirstOrDefault(mar => mar.market_name == marketName).market_id;
                                    marketIndex = tem_pro.prf_market_id;
                                }
                                catch (Exception ex)
                                {
                                    LogError(string.Format("can't get id of market {0} -- {1}", marketName, ex));
                                    // continue skips to the next column of the same row; the same
                                    // market column fails again on every later row.
                                    continue;
                                }

                                // The leading space before AND differs from the other layouts but
                                // yields the same SQL condition.
                                var filters = "  dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText(N'" + tem_pro.prf_name_ar + "') " + string.Format(" AND prf_market_id =  {0} AND", tem_pro.prf_market_id);

                                GetMarketProduct(null, filters, out oldProduct);

                                if (oldProduct != null && oldProduct.prf_product_sys_id != null)
                                {
                                    tem_pro.prf_product_sys_id = oldProduct.prf_product_sys_id;
                                    linked_take++;
                                }
                                if (oldProduct != null)
                                {
                                    // As in the Sauce layout, insertMount_take counts changed
                                    // prices of existing records.
                                    if (oldProduct.prf_price != tem_pro.prf_price)
                                        insertMount_take++;

                                    tem_pro.prf_id = oldProduct.prf_id;
                                    tem_pro.prf_last_update_date = date;
                                    result += UpdateOrAddProduct(oldProduct, tem_pro, ref insertMount, ref updateMount, ref updateMount_take);
                                }
                                else
                                {
                                    tem_pro.prf_id = (int)CGlobal.GetNextId(Table_Names.product_for_files);
                                    tem_pro.prf_creation_date = date;
                                    // oldProduct is always null in this branch, so this call
                                    // behaves like passing null for a new record.
                                    result += UpdateOrAddProduct(oldProduct, tem_pro, ref insertMount, ref updateMount, ref updateMount_take);
                                }
                            }
                            else
                            {
                                LogError(string.Format("can't parse price to decimal in row {0} , and column {1} ", current.Row + 2, current.Column) +
                                      "in InsertUpdate_Exl_To_DB.insertdata_multipleMarkets_WhiteHoney(DataTable ExcelsheetData)");
                            }
                        }
                    }
                }
                // Reports updateMount_take as added, updateMount as updated and insertMount_take
                // as changed prices, matching this method's ref order.
                result = result + (string.Format("تم سحب ( {0} )", updateMount_take + updateMount)) + "سلعة من ورقة عمل ( " + sheetName + " )"
                            + (string.Format("\n   تم اضافة ( {0} ) سلعة", updateMount_take)) + (string.Format("\n   تم تعديل ( {0} ) سلعة ** منهم  ( {1} ) سلعة مربوطة سابقا", updateMount, linked_take))
                            + (string.Format("\nتم تعديل اسعار ({0}) سلعة\n", insertMount_take));
            }
            catch (Exception ex)
            {
                LogError(string.Format("-- error at get prodact data from file sheet ( {0} ) -- {1}  ", sheetName, ex));
                result = result + ("حدث خطأ اثناء سحب ورقة عمل " + sheetName);
            }
            return result;
        }


    }
}
