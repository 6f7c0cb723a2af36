/*
 * Imports price sheets, already loaded into DataTables, into the product_for_files table for one
 * market, with one import method per sheet layout. Each import method picks a format number from
 * the columns present and warns when a pull log shows that a newer file of the same format and
 * market was already pulled. It then reads the name, internal id and price of every row, looks up
 * a matching stored product and hands both to UpdateOrAddProduct. UpdateOrAddProduct adds or
 * updates the row, raises the caller's counters through ref parameters, indexes the names in
 * Elasticsearch and calls CheckProductForFileSimilarExcelProducts to link the row to a matched
 * Excel product. After the loop each import method writes a pull log with server start and end
 * times and returns an Arabic summary after any per-row error messages.
 */
using static ClsFenmevik;
using Fenmevik.ElasticsearchAPI.Models.ProductModels;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fenmevik.ElasticsearchAPI;
using Fenmevik.ElasticsearchAPI.Models.ResponseModels;
using Nest;
using CrawlerFenmevikEnginDLL;

namespace Octopus.Classes
{
    public partial class InsertUpdate_Exl_To_DB
    {
        /// <summary>
        /// Imports a sheet laid out with either the itme/Price columns or the المنتج/السعر بعد
        /// columns, and also treats a file whose name contains "discount" as a discount file.
        /// Returns the collected row errors followed by a summary, an empty string when the user
        /// cancels the old-file warning, or only what was collected before an exception.
        /// </summary>
        private string Insert_Cazyon3_7(string sheetName, int market_id, DataTable ExcelsheetData, string path)
        {
            string returnedValue = string.Empty;
            // Counters for the summary and the pull log. inserted_products is passed as Count to
            // UpdateOrAddProduct, so it grows on every successful add or update, while
            // update_added_Products grows on adds only and updated_products on updates only.
            int updated_products_already_linked = 0;
            int updated_products = 0;
            int inserted_products = 0;
            int update_added_Products = 0;
            string column = "";
            int priceChanges = 0;
            // Stays 0 when neither column pair is complete, and 0 is then used as the format both
            // in the pull-log lookup and in the log record.
            int format_pulling_type = 0;

            try
            {
                ArrayList mysqlcommands = new ArrayList();
                ArrayList myExceptionmessages = new ArrayList();

                // Columns are looked up by exact header, and a missing header gives null; these
                // nulls decide, for every row, where the name and the price are read from.
                DataColumn _Cazyon3_7Itme = ExcelsheetData.Columns["itme"];
                DataColumn _Cazyon3_7product = ExcelsheetData.Columns["المنتج"];
                DataColumn _Cazyon3_7Price = ExcelsheetData.Columns["Price"];
                DataColumn _Cazyon3_7pricenew = ExcelsheetData.Columns["السعر بعد"];

                // Format 5 needs both itme and Price, and format 6 needs both المنتج and السعر
                // بعد. A sheet with itme and السعر بعد gets format 0, while its rows are still
                // read from those two columns.
                if (_Cazyon3_7Itme != null && _Cazyon3_7Price != null)
                    format_pulling_type = 5; //5 itme/Price
                else if (_Cazyon3_7product != null && _Cazyon3_7pricenew != null)
                    format_pulling_type = 6; //6 المنتج/السعر

                DateTime server_date_time;
                // This first reading is replaced below by the pull start time, so every row of one
                // pull carries the same timestamp.
                ClsFenmevik.sqlEngine.ReadDate("SELECT GETDATE()", out server_date_time);

                FileInfo fileInfo = new FileInfo(path);
                ClsPull_file_logs pull_logs = new ClsPull_file_logs();
                // Finds a pull log for this market and format whose recorded file date is later
                // than this file's last write time, meaning a newer file of this layout was
                // already pulled. The date is written in invariant ISO form with milliseconds, so
                // SQL Server reads it the same under any culture; for example, a file saved at
                // 09:05 is flagged when a log holds a file saved at 10:00.
                ClsPull_file_logs.Functions.GetRecord($"pfl_fileLastModifiedDate > '{fileInfo.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)}' " +
                                                      $"and pfl_format = {format_pulling_type} and pfl_market_id = {market_id}", out pull_logs);

                if (pull_logs != null)
                {
                    // The warning is shown right-to-left with OK as the default button, and OK
                    // continues the import.
                    var confirmation = MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n هل تريد استكمال السحب ؟", "تحذير",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                    // Cancel returns an empty string before any row is read, so no product is
                    // saved and no pull log is written.
                    if (confirmation == DialogResult.Cancel)
                        return "";
                }


                string fileName = System.IO.Path.GetFileName(path);

                bool isDiscountFile = false;
                DateTime discount_start_date = DateTime.Now;
                DateTime discount_end_date = DateTime.Now;

                // string.Contains is ordinal and case-sensitive, so only the lower-case word marks
                // a discount file.
                if (fileName.Contains("discount"))
                {
                    // Fills both dates from the file name. Outside discount files they keep the
                    // local current time and are not copied to any product.
                    DatesForDiscountPriceType(fileName, ref discount_start_date, ref discount_end_date);
                    isDiscountFile = true;
                }

                // Taken from the server rather than the local clock. It stamps the creation or
                // update date of every row and is logged as the pull start.
                DateTime start_pulling_date = CGlobal.GetServerDateTime();
                server_date_time = start_pulling_date;

                foreach (DataRow row in ExcelsheetData.Rows)
                {
                    ClsProduct_for_files productFromFile = new ClsProduct_for_files();
                    ClsProduct_for_files existingProduct = new ClsProduct_for_files();

                    // Only the Arabic name is read in this layout, and with neither name column
                    // present it is not set.
                    if (_Cazyon3_7Itme != null)
                        productFromFile.prf_name_ar = row["itme"].ToString();
                    else if (_Cazyon3_7product != null)
                        productFromFile.prf_name_ar = row["المنتج"].ToString();

                    // Matches the stored Arabic name after both sides pass through
                    // dbo.AdjustArabicText, limited to this market. Single quotes are doubled so
                    // that Mom's becomes Mom''s inside the literal. The text ends in AND, so it is
                    // valid SQL only once GetMarketProduct appends a further clause.
                    string condition = $" dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText('{productFromFile.prf_name_ar?.Replace("'", "''")}') " +
                        $" And prf_market_id = {market_id} AND ";

                    // existingProduct is an out parameter, so the instance created above is always
                    // replaced, and a null result leads to an insert. This method does not set the
                    // internal id it passes from the row.
                    GetMarketProduct(productFromFile.prf_internalMarketProductID,
                        condition, out existingProduct);

                    productFromFile.prf_market_id = market_id;
                    decimal valueprice = 0;
                    // A cell that still fails TryParse after ValidatePrice skips the row with an
                    // error message. A parsed zero is accepted but does not set prf_price, so for
                    // a linked product UpdateOrAddProduct then finds no price to push.
                    if (_Cazyon3_7Price != null)
                    {
                        string pr = row["Price"].ToString().Trim();
                        string newvalue1 = ValidatePrice(pr);
                        if (decimal.TryParse(newvalue1, out valueprice))
                        {
                            if (valueprice != 0)
                                productFromFile.prf_price = valueprice;
                        }
                        else
                        {
                            // The row number shown is inserted_products + 1, one more than the
                            // rows saved so far, not the loop position.
                            returnedValue += $"حدث خطأ اثناء سحب ورقة عمل {sheetName}\n" +
                                                                                                $"تاكد ان سعر السلعة صحيح في الصف رقم( {inserted_products + 1} )" +
                                                                                                $"\n\n";
                            // The row gets no lookup follow-up at all: no add, no update and no
                            // counter change.
                            continue;
                        }

                    }

                    else if (_Cazyon3_7pricenew != null)
                    {
                        // Follows the same rules as the Price branch and is used only when the
                        // Price column is absent.
                        string pr = row["السعر بعد"].ToString().Trim();
                        string newvalue1 = ValidatePrice(pr);
                        if (decimal.TryParse(newvalue1, out valueprice))
                        {
                            if (valueprice != 0)
                                productFromFile.prf_price = valueprice;
                        }
                        else
                        {
                            returnedValue += $"حدث خطأ اثناء سحب ورقة عمل {sheetName}\n" +
                                                                                                $"تاكد ان سعر السلعة صحيح في الصف رقم( {inserted_products + 1} )" +
                                                                                                $"\n\n";
                            continue;
                        }

                    }

                    if (isDiscountFile)
                    {
                        // Keeps the stored price as the original price; for example, a stored 20
                        // and a discount file price of 15 give prf_price 15 and prf_orignal_price
                        // 20. For a product seen for the first time the original price is null.
                        productFromFile.prf_orignal_price = existingProduct?.prf_price;
                        productFromFile.prf_discount_startdate = discount_start_date;
                        productFromFile.prf_discountenddate = discount_end_date;
                    }

                    // if it is already linked to product in DB
                    if (existingProduct != null && existingProduct.prf_product_sys_id.HasValue)
                    {
                        // Carries the link to the system product into the update so that it is
                        // kept. The linked count grows before the save, whether or not the save
                        // succeeds.
                        productFromFile.prf_product_sys_id = existingProduct.prf_product_sys_id;
                        updated_products_already_linked++;
                    }

                    if (existingProduct != null)
                    {
                        // Lifted decimal comparison: a stored 12.50 against 12.5 is equal and not
                        // counted, while a stored null against a new 12.5 counts as a change.
                        if (existingProduct.prf_price != productFromFile.prf_price)
                            priceChanges++;

                        // Reusing the stored prf_id makes Update target the existing row. Only the
                        // update date is set here, not the creation date.
                        productFromFile.prf_id = existingProduct.prf_id;
                        productFromFile.prf_last_update_date = server_date_time;

                        returnedValue += UpdateOrAddProduct(existingProduct, productFromFile, ref inserted_products, ref updated_products,
                            ref update_added_Products);
                    }
                    else
                    {
                        // The id is reserved before the insert and cast to int. Only the creation
                        // date is set for a new row.
                        productFromFile.prf_id = (int)CGlobal.GetNextId(Table_Names.product_for_files);
                        productFromFile.prf_creation_date = server_date_time;
                        returnedValue += UpdateOrAddProduct(null, productFromFile, ref inserted_products, ref updated_products, ref update_added_Products);
                    }
                }

                DateTime end_pulling_date = CGlobal.GetServerDateTime();

                // The log receives the rows saved and the price changes plus additions, so every
                // new product counts as a price change; for example, 3 adds, 7 updates and 2
                // changed prices log 10 and 5.
                bool logRecordInserted = LogPullingSheets(path, market_id, update_added_Products + updated_products,
                    priceChanges + update_added_Products, format_pulling_type, start_pulling_date, end_pulling_date);

                // A failed log insert only adds an error line, and the products already saved stay
                // saved.
                if (!logRecordInserted)
                    returnedValue += $"حدث خطأ اثناء حفظ بيانات الملف";

                // Summary lines: total saved, added, updated with the already linked share, and
                // changed prices.
                returnedValue += $"تم سحب ( {update_added_Products + updated_products} )" + "سلعة من ورقة عمل ( " + sheetName + " )" +
                                          $"\n   تم اضافة ( {update_added_Products} ) سلعة" +
                                          $"\n   تم تعديل ( {updated_products} ) سلعة ** منهم  ( {updated_products_already_linked} ) سلعة مربوطة سابقا" +
                                          $"\nتم تعديل اسعار ({priceChanges}) سلعة\n";

            }
            catch (Exception ex)
            {
                // Any exception ends the whole sheet. Rows saved before it stay saved, no summary
                // is appended, and the messages collected so far are returned. The row shown is
                // one more than the rows saved.
                inserted_products += 1;
                MessageBox.Show("Error in Row  = " + inserted_products.ToString() + " Column" + column);
                MessageBox.Show("حدث خطأ اثناء الحفظ برجاء المحاولة مرة اخري");
                ClsFenmevik.LogError(ex);
            }
            return returnedValue;
        }

        /// <summary>
        /// Saves one product row: a null ExistProduct means insert, otherwise NewProduct updates
        /// the row with its prf_id. Count grows on each successful save, AddedProduct on inserts
        /// and UpdatedProduct on updates, so each caller decides which of its counters each ref
        /// feeds. Returns an empty string on success or an Arabic error message.
        /// </summary>
        public static string UpdateOrAddProduct(ClsProduct_for_files ExistProduct, ClsProduct_for_files NewProduct, ref int Count, ref int UpdatedProduct,
            ref int AddedProduct)
        {
            string returnedValue = string.Empty;
            try
            {
                string cawwlerApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
                FenmevikCrawlerEngin Crawler = new FenmevikCrawlerEngin(ClsFenmevik.ConnectionString, AlnoVex.ClsValdaren_db1.ConnectionString, cawwlerApplicationPath);
                if (ExistProduct == null)
                {
                    // On a successful insert the counters grow and the similarity check runs. A
                    // failed insert only returns a message and moves no counter.
                    if (NewProduct.Add())
                    {
                        Count += 1;
                        AddedProduct += 1;
                        CheckProductForFileSimilarExcelProducts(NewProduct);
                    }
                    else
                    {
                        returnedValue += "حدث خطأ اثناء اضافة السلعة في قاعدة البيانات";
                    }
                }
                else
                {
                    // prf_status is reset to 0 on every update before saving.
                    NewProduct.prf_status = 0;
                    if (NewProduct.Update())
                    {
                        // The price is pushed only when the row is linked to a system product and
                        // has a price. A row whose zero price was left unset skips this step.
                        if (NewProduct.prf_product_sys_id != null && NewProduct.prf_price != null)
                        {
                             // Passes the linked system product id, the market, null as the third
                             // argument and the current employee's id.
                             CrawlerFenmevikEnginDLL.Markets.MarketsHelper.UpdateMarProPrice(NewProduct.prf_product_sys_id.Value, NewProduct.prf_market_id, null, ClsGlobal.SharedData.currentEmployee.emp_id);                        }
                        Count += 1;
                        UpdatedProduct += 1;
                        CheckProductForFileSimilarExcelProducts(NewProduct);
                    }
                    else
                    {
                        returnedValue += "حدث خطأ اثناء تعديل السلعة في قاعدة البيانات";
                    }
                }

                // Update Elastic Search product for file
                string database_name = CGlobal.GetElasticDatabaseName();
                // Runs after both branches, whether the save succeeded or not, so the names and
                // prf_id reach Elasticsearch even when the database save failed.
                _elasticsearchData.AddProductForFiles(database_name, NewProduct.prf_name_ar, NewProduct.prf_name_en, NewProduct.prf_id);


                return returnedValue;

            }
            catch (Exception ex)
            {
                // An exception here or in the helpers is logged and returned as a message with the
                // product name. Counters raised before the failure keep their increments.
                ClsFenmevik.LogError(ex);
                returnedValue += $" {NewProduct.prf_name_ar} حدث خطأ اثناء حفظ المنتج {ex.Message}";
                return returnedValue;
            }
        }

        /// <summary>
        /// Links a saved product to an Excel product. It finds the most relevant product line for
        /// the product's names, then an Excel product in that line, and records the pair in the
        /// new-inserted-products table only once.
        /// </summary>
        private static void CheckProductForFileSimilarExcelProducts(ClsProduct_for_files newProduct)
        {
            string database_name = CGlobal.GetElasticDatabaseName();
            #region Check ProductLines   

            // Each index name is the database name, an underscore and the lower-cased enum member;
            // for example, a database called shop gives shop_productline and shop_excelproduct.
            string indexName = database_name + "_" + CGlobal.ElasticSearchIndices.ProductLine.ToString().ToLower();
            string excelProductsIndex = database_name + "_" + CGlobal.ElasticSearchIndices.ExcelProduct.ToString().ToLower();


            ElasticResultModel matched_product_lines = _searchAPI.SearchForProductLines(indexName,
                newProduct.prf_name_ar, newProduct.prf_name_en);

            // A null result, or a line without pl_id, ends the check without writing anything.
            ElasticProductModel mostReleventProduct = _searchAPI.GetMostReleventProduct(matched_product_lines);

            if (mostReleventProduct != null && mostReleventProduct.pl_id != null)
            {
                ArrayList mysqlcommands = new ArrayList();
                ArrayList myExceptionmessages = new ArrayList();

                // The Excel-product search is limited to the chosen product line.
                List<long> excelproductMatch = _searchAPI.SearchForExcelProducts(excelProductsIndex,
                    newProduct.prf_name_ar, newProduct.prf_name_en, mostReleventProduct.pl_id.Value);


                string condition = excelproductMatch.Count() > 0
                    ? $" ep_productLine ={mostReleventProduct.pl_id.Value} and ep_id={excelproductMatch.FirstOrDefault()}"
                    : $" ep_productLine={mostReleventProduct.pl_id.Value}";

                ClsExcelproducts excelProduct = new ClsExcelproducts();

                // excelProduct comes back null when no record fits, and then no link is written.
                ClsExcelproducts.Functions.GetRecord(condition, out excelProduct);

                ClsNew_Inserted_Products newinsertedProduct = new ClsNew_Inserted_Products();

                // if the excelproduct has a match in newinsertedproduct this means that this product is old and shouldn't be added to the table - new insterted
                if (excelProduct != null)
                {
                    condition = $" ep_id={excelProduct.ep_id} and prf_id={newProduct.prf_id}";
                    // Looks for an existing pair of this Excel product and prf_id, so pulling the
                    // same file again does not add a second pair.
                    ClsNew_Inserted_Products.Functions.GetRecord(condition, out newinsertedProduct);

                    if (newinsertedProduct == null)
                    {
                        newinsertedProduct = new ClsNew_Inserted_Products();
                        newinsertedProduct.ep_id = excelProduct.ep_id;
                        newinsertedProduct.prf_id = newProduct.prf_id;
                        // The insert is queued into mysqlcommands and then run by DoTransactions
                        // together with its exception messages.
                        newinsertedProduct.AddSqlCommands(ref mysqlcommands, ref myExceptionmessages);
                        ClsFenmevikCrawler.DoTransactions(mysqlcommands, myExceptionmessages);
                    }

                }
            }
            #endregion
        }

        /// <summary>
        /// Imports a sheet read by position rather than by header, always as format 7. Column 0
        /// holds the internal market id, column 1 the English name, column 2 the Arabic name and
        /// column 3 the price. Unlike the other imports it is public and reports row errors by loop
        /// position.
        /// </summary>
        public string Insert_Metro4(string sheetName, int market_id, DataTable ExcelsheetData, string path)
        {
            string returnedValue = string.Empty;
            int updated_products_already_linked = 0;
            int updated_products = 0;
            int inserted_products = 0;
            int update_added_Products = 0;
            string column = "";
            int priceChanges = 0;
            int format_pulling_type = 0;

            DateTime server_date_time;
            // Read before the try block, so a failure of this query reaches the caller instead of
            // the catch below. The value is later replaced by the pull start time.
            ClsFenmevik.sqlEngine.ReadDate("SELECT GETDATE()", out server_date_time);

            try
            {
                ArrayList mysqlcommands = new ArrayList();
                ArrayList myExceptionmessages = new ArrayList();
                // Because the format is fixed, the old-file check compares only against earlier
                // format 7 pulls for this market.
                format_pulling_type = 7;


                FileInfo fileInfo = new FileInfo(path);
                ClsPull_file_logs pull_logs = new ClsPull_file_logs();
                ClsPull_file_logs.Functions.GetRecord($"pfl_fileLastModifiedDate > '{fileInfo.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)}' " +
                                                    $"and pfl_format = {format_pulling_type} and pfl_market_id = {market_id}", out pull_logs);

                if (pull_logs != null)
                {
                    var confirmation = MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n هل تريد استكمال السحب ؟", "تحذير",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                    if (confirmation == DialogResult.Cancel)
                        return "";
                }


                DateTime start_pulling_date = CGlobal.GetServerDateTime();
                server_date_time = start_pulling_date;

                for (int i = 0; i < ExcelsheetData.Rows.Count; i++)
                {
                    ClsProduct_for_files productFromFile = new ClsProduct_for_files();
                    ClsProduct_for_files existingProduct = new ClsProduct_for_files();

                    string prf_name_ar = string.Empty;
                    // A non-empty Arabic cell is trimmed and stored with one trailing space, so "
                    // ABC " becomes "ABC ". An empty cell gives an empty name.
                    if (!string.IsNullOrEmpty(ExcelsheetData.Rows[i].ItemArray.GetValue(2).ToString().Trim()))
                    {
                        prf_name_ar = ExcelsheetData.Rows[i].ItemArray.GetValue(2).ToString().Trim() + " ";
                    }

                    productFromFile.prf_name_ar = prf_name_ar;
                    productFromFile.prf_name_en = ExcelsheetData.Rows[i].ItemArray.GetValue(1).ToString().Trim();
                    productFromFile.prf_internalMarketProductID = ExcelsheetData.Rows[i].ItemArray.GetValue(0).ToString().Trim();
                    // Matches either the Arabic name, sent as an N'' Unicode literal, or the
                    // English name, both passed through dbo.AdjustArabicText. The parentheses keep
                    // the OR inside the market filter.
                    string condition = " ( dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText(N'" + prf_name_ar.Replace("'", "''") + "') Or" +
                        " \n dbo.AdjustArabicText(prf_name_en) like dbo.AdjustArabicText('" + productFromFile.prf_name_en.Replace("'", "''") + "') ) \n " +
                                       $" AND prf_market_id = {market_id} AND ";

                    GetMarketProduct(productFromFile.prf_internalMarketProductID,
                        condition, out existingProduct);

                    productFromFile.prf_market_id = market_id;
                    productFromFile.prf_name_ar = prf_name_ar;
                    // Any parsed price is stored, zero included, whereas Insert_Cazyon3_7 and
                    // InsertKhzman6 treat zero specially.
                    string pr = ExcelsheetData.Rows[i].ItemArray.GetValue(3).ToString().Trim();
                    decimal valueprice = 0;
                    string newvalue = ValidatePrice(pr);
                    if (decimal.TryParse(newvalue, out valueprice))
                    {
                        productFromFile.prf_price = valueprice;
                    }
                    else
                    {
                        // Here the row number is i + 1, the one-based position in the DataTable.
                        returnedValue += $"حدث خطأ اثناء سحب ورقة عمل {sheetName}\n" +
                                                                                        $"تاكد ان سعر السلعة صحيح في الصف رقم( {i + 1} )" +
                                                                                        $"\n\n";
                        continue;
                    }


                    // if it is already linked to product in DB
                    if (existingProduct != null && existingProduct.prf_product_sys_id.HasValue)
                    {
                        // Keeps the existing link; the linked count grows whether or not the
                        // following update succeeds.
                        productFromFile.prf_product_sys_id = existingProduct.prf_product_sys_id;
                        updated_products_already_linked++;
                    }

                    if (existingProduct != null)
                    {
                        // A null stored price against any parsed price counts as a change, and
                        // equal decimals such as 5.0 and 5 do not.
                        if (existingProduct.prf_price != productFromFile.prf_price)
                            priceChanges++;

                        productFromFile.prf_id = existingProduct.prf_id;
                        productFromFile.prf_last_update_date = server_date_time;

                        returnedValue += UpdateOrAddProduct(existingProduct, productFromFile, ref inserted_products, ref updated_products,
                            ref update_added_Products);
                    }
                    else
                    {
                        // New rows get a freshly reserved id and a creation date only.
                        productFromFile.prf_id = (int)CGlobal.GetNextId(Table_Names.product_for_files);
                        productFromFile.prf_creation_date = server_date_time;
                        returnedValue += UpdateOrAddProduct(null, productFromFile, ref inserted_products, ref updated_products, ref update_added_Products);
                    }
                }


                DateTime end_pulling_date = CGlobal.GetServerDateTime();


                // Logs the rows saved and the price changes plus additions, with the server times
                // bracketing the loop.
                bool logRecordInserted = LogPullingSheets(path, market_id, update_added_Products + updated_products,
                    priceChanges + update_added_Products, format_pulling_type, start_pulling_date, end_pulling_date);

                if (!logRecordInserted)
                    returnedValue += $"حدث خطأ اثناء حفظ بيانات الملف";

                returnedValue += $"تم سحب ( {update_added_Products + updated_products} )" + "سلعة من ورقة عمل ( " + sheetName + " )" +
                                          $"\n   تم اضافة ( {update_added_Products} ) سلعة" +
                                          $"\n   تم تعديل ( {updated_products} ) سلعة ** منهم  ( {updated_products_already_linked} ) سلعة مربوطة سابقا" +
                                          $"\nتم تعديل اسعار ({priceChanges}) سلعة\n";

            }
            catch (Exception ex)
            {
                // Ends the whole sheet. Rows already saved stay saved and only the messages
                // collected before the failure are returned.
                inserted_products += 1;
                MessageBox.Show("Error in Row " + inserted_products.ToString() + " Column " + column);
                MessageBox.Show("حدث خطأ اثناء الحفظ برجاء المحاولة مرة اخري");
                ClsFenmevik.LogError(ex);
            }
            return returnedValue;
        }

        /// <summary>
        /// Imports a sheet identified by headers in one of three layouts. Format 4 has LINECODE
        /// with ARDESCRIPTION, format 5 has CODE with ARDESCRIPTION, and format 6 has CODE with
        /// ExtendedDescription; any other mix keeps format 0.
        /// </summary>
        private string Insert_Merto3(string sheetName, int market_id, DataTable ExcelsheetData, string path)
        {
            string returnedValue = string.Empty;
            int updated_products_already_linked = 0;
            int updated_products = 0;
            int inserted_products = 0;
            int update_added_Products = 0;
            string column = "";
            int priceChanges = 0;
            int format_pulling_type = 0;

            try
            {
                ArrayList mysqlcommands = new ArrayList();
                ArrayList myExceptionmessages = new ArrayList();

                DataColumn _Merto3_ARDESC = ExcelsheetData.Columns["ARDESCRIPTION"];
                DataColumn _Merto3_linecode_F4 = ExcelsheetData.Columns["LINECODE"];
                DataColumn _Merto3_itemCode_F5 = ExcelsheetData.Columns["CODE"];
                DataColumn _Merto3_Price = ExcelsheetData.Columns["Price"];
                DataColumn _Merto3_desceng_f6 = ExcelsheetData.Columns["ExtendedDescription"];

                // The checks run in order, so a sheet holding LINECODE, CODE and ARDESCRIPTION is
                // format 4.
                if (_Merto3_linecode_F4 != null && _Merto3_ARDESC != null)
                    format_pulling_type = 4;
                else if (_Merto3_itemCode_F5 != null && _Merto3_ARDESC != null)
                    format_pulling_type = 5;
                else if (_Merto3_itemCode_F5 != null && _Merto3_desceng_f6 != null)
                    format_pulling_type = 6;


                DateTime server_date_time;
                ClsFenmevik.sqlEngine.ReadDate("SELECT GETDATE()", out server_date_time);

                FileInfo fileInfo = new FileInfo(path);
                ClsPull_file_logs pull_logs = new ClsPull_file_logs();
                ClsPull_file_logs.Functions.GetRecord($"pfl_fileLastModifiedDate > '{fileInfo.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)}' " +
                                                      $"and pfl_format = {format_pulling_type} and pfl_market_id = {market_id}", out pull_logs);

                if (pull_logs != null)
                {
                    var confirmation = MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n هل تريد استكمال السحب ؟", "تحذير",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                    if (confirmation == DialogResult.Cancel)
                        return "";
                }


                DateTime start_pulling_date = CGlobal.GetServerDateTime();
                server_date_time = start_pulling_date;


                foreach (DataRow row in ExcelsheetData.Rows)
                {
                    // The column set is the same for every row, so when none of these three
                    // headers exists the loop ends at the first row. Only a pull log with zero
                    // counts is then written.
                    if (_Merto3_ARDESC == null && _Merto3_linecode_F4 == null && _Merto3_itemCode_F5 == null)
                    {
                        break;
                    }
                    ClsProduct_for_files productFromFile = new ClsProduct_for_files();
                    ClsProduct_for_files existingProduct = new ClsProduct_for_files();

                    // ExtendedDescription is stored as the Arabic name when ARDESCRIPTION is
                    // absent, and LINECODE wins over CODE as the internal id.
                    if (_Merto3_ARDESC != null)
                        productFromFile.prf_name_ar = row["ARDESCRIPTION"].ToString();
                    else if (_Merto3_desceng_f6 != null)
                        productFromFile.prf_name_ar = row["ExtendedDescription"].ToString();

                    if (_Merto3_linecode_F4 != null)
                        productFromFile.prf_internalMarketProductID = row["LINECODE"].ToString();
                    else if (_Merto3_itemCode_F5 != null)
                        productFromFile.prf_internalMarketProductID = row["CODE"].ToString();


                    // Matches only the Arabic name, as an N'' literal with doubled quotes, within
                    // this market. The trailing AND is completed by GetMarketProduct.
                    string condition = $" dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText(N'{productFromFile.prf_name_ar?.Replace("'", "''")}') " +
                        $" And prf_market_id = {market_id} AND ";

                    GetMarketProduct(productFromFile.prf_internalMarketProductID,
                        condition, out existingProduct);


                    productFromFile.prf_market_id = market_id;
                    decimal valueprice = 0;
                    // Price is read without a column check, so a sheet lacking the Price header
                    // throws from the DataRow indexer and ends in the catch block. Parsed zero
                    // prices are stored.
                    string pr = row["Price"].ToString().Trim();
                    string newvalue = ValidatePrice(pr);
                    if (decimal.TryParse(newvalue, out valueprice))
                    {
                        productFromFile.prf_price = valueprice;
                    }
                    else
                    {
                        // The row number is one more than the rows saved so far.
                        returnedValue += $"حدث خطأ اثناء سحب ورقة عمل {sheetName}\n" +
                                                                                        $"تاكد ان سعر السلعة صحيح في الصف رقم( {inserted_products + 1} )" +
                                                                                        $"\n\n";
                        continue;
                    }

                    // if it is already linked to product in DB
                    if (existingProduct != null && existingProduct.prf_product_sys_id.HasValue)
                    {
                        // Keeps the existing link to the system product and counts it before the
                        // save.
                        productFromFile.prf_product_sys_id = existingProduct.prf_product_sys_id;
                        updated_products_already_linked++;
                    }

                    if (existingProduct != null)
                    {
                        if (existingProduct.prf_price != productFromFile.prf_price)
                            priceChanges++;

                        productFromFile.prf_id = existingProduct.prf_id; // due to single record update
                        productFromFile.prf_last_update_date = server_date_time;

                        returnedValue += UpdateOrAddProduct(existingProduct, productFromFile, ref inserted_products, ref updated_products,
                            ref update_added_Products);
                    }
                    else
                    {
                        // New rows get a reserved id and a creation date.
                        productFromFile.prf_id = (int)CGlobal.GetNextId(Table_Names.product_for_files);
                        productFromFile.prf_creation_date = server_date_time;
                        returnedValue += UpdateOrAddProduct(null,
                            productFromFile, ref inserted_products, ref updated_products, ref update_added_Products);
                    }
                }

                DateTime end_pulling_date = CGlobal.GetServerDateTime();


                // Logs the rows saved and the price changes plus additions for format 4, 5, 6 or
                // 0.
                bool logRecordInserted = LogPullingSheets(path, market_id, update_added_Products + updated_products,
                    priceChanges + update_added_Products, format_pulling_type, start_pulling_date, end_pulling_date);

                if (!logRecordInserted)
                    returnedValue += $"حدث خطأ اثناء حفظ بيانات الملف";


                returnedValue += $"تم سحب ( {update_added_Products + updated_products} )" + "سلعة من ورقة عمل ( " + sheetName + " )" +
                                          $"\n   تم اضافة ( {update_added_Products} ) سلعة" +
                                          $"\n   تم تعديل ( {updated_products} ) سلعة ** منهم  ( {updated_products_already_linked} ) سلعة مربوطة سابقا" +
                                          $"\nتم تعديل اسعار ({priceChanges}) سلعة\n";


            }
            catch (Exception ex)
            {
                // Ends the whole sheet and returns only the messages collected before the failure.
                inserted_products += 1;

                MessageBox.Show("Error in Row  = " + inserted_products.ToString() + " Column" + column);
                MessageBox.Show("حدث خطأ اثناء الحفظ برجاء المحاولة مرة اخري");
                ClsFenmevik.LogError(ex);
            }
            return returnedValue;
        }

        /// <summary>
        /// Imports a sheet with a Price or new price column plus name, code, barcode and English
        /// name columns. Counter roles differ from the other imports: i, starting at 1, is passed
        /// as Count, and inserted_products receives additions only.
        /// </summary>
        private string InsertKhzman6(string sheetName, int market_id, DataTable ExcelsheetData, string path)
        {
            string returnedValue = string.Empty;
            int updated_products_already_linked = 0;
            int updated_products = 0;
            int inserted_products = 0;
            // Starts at 1 and grows with each successful save, so after 4 saved rows it is 5 and
            // an error message names row 6.
            int i = 1;
            int priceChanges = 0;
            int format_pulling_type = 0;

            try
            {
                ArrayList mysqlcommands = new ArrayList();
                ArrayList myExceptionmessages = new ArrayList();

                DataColumn _Khzman6Price = ExcelsheetData.Columns["Price"];
                DataColumn _Khzman6pricenew = ExcelsheetData.Columns["new price"];
                DataColumn _Khzman6barcode = ExcelsheetData.Columns["Alias"];
                DataColumn _Khzman6desceng = ExcelsheetData.Columns["Description"];
                DataColumn _Khzman6item = ExcelsheetData.Columns["Item Description"];
                DataColumn _Khzman6linecode = ExcelsheetData.Columns["Line Code"];

                // Format 4 when Price exists, otherwise 5 when new price exists, otherwise 0.
                // Price wins when both columns are present.
                if (_Khzman6Price != null)
                    format_pulling_type = 4;
                else if (_Khzman6pricenew != null)
                    format_pulling_type = 5;


                DateTime server_date_time;
                ClsFenmevik.sqlEngine.ReadDate("SELECT GETDATE() ", out server_date_time);

                FileInfo fileInfo = new FileInfo(path);
                ClsPull_file_logs pull_logs = new ClsPull_file_logs();
                ClsPull_file_logs.Functions.GetRecord($"pfl_fileLastModifiedDate > '{fileInfo.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)}' " +
                                                      $"and pfl_format = {format_pulling_type} and pfl_market_id = {market_id}", out pull_logs);

                if (pull_logs != null)
                {
                    var confirmation = MessageBox.Show("هذا الملف الذي تريد سحبه هو ملف قديم \n هل تريد استكمال السحب ؟", "تحذير",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                    if (confirmation == DialogResult.Cancel)
                        return "";
                }


                DateTime start_pulling_date = CGlobal.GetServerDateTime();
                server_date_time = start_pulling_date;

                foreach (DataRow row in ExcelsheetData.Rows)
                {
                    ClsProduct_for_files productFromFile = new ClsProduct_for_files();
                    ClsProduct_for_files existingProduct = new ClsProduct_for_files();

                    if (_Khzman6Price != null)
                    {

                        string pr = row["Price"].ToString();
                        string newvalue1 = ValidatePrice(pr);
                        decimal valueprice1;
                        // The TryParse result is ignored, and a failed parse leaves 0, so an
                        // unreadable cell and a zero price both skip the row with an error
                        // message.
                        decimal.TryParse(newvalue1, out valueprice1);
                        if (valueprice1 != 0)
                            productFromFile.prf_price = valueprice1;
                        else
                        {
                            returnedValue += $"حدث خطأ اثناء سحب ورقة عمل {sheetName}\n" +
                                                                                            $"تاكد ان سعر السلعة صحيح في الصف رقم( {i + 1} )" +
                                                                                            $"\n\n";
                            continue;
                        }

                    }


                    else if (_Khzman6pricenew != null)
                    {

                        // Follows the same rules as the Price branch and is used only when there
                        // is no Price column.
                        string pr = row["new price"].ToString();
                        string newvalue1 = ValidatePrice(pr);
                        decimal valueprice1;
                        decimal.TryParse(newvalue1, out valueprice1);
                        if (valueprice1 != 0)
                            productFromFile.prf_price = valueprice1;
                        else
                        {


                            returnedValue += $"حدث خطأ اثناء سحب ورقة عمل {sheetName}\n" +
                                                                                            $"تاكد ان سعر السلعة صحيح في الصف رقم( {i + 1} )" +
                                                                                            $"\n\n";
                            continue;
                        }

                    }

                    // Without Item Description the name is read from Ext'd Description with no
                    // column check, so a sheet lacking both throws into the catch block. Item is
                    // likewise read whenever Line Code is missing.
                    if (_Khzman6item != null)
                        productFromFile.prf_name_ar = row["Item Description"].ToString();
                    else
                        productFromFile.prf_name_ar = row["Ext'd Description"].ToString();

                    if (_Khzman6linecode != null)
                        productFromFile.prf_internalMarketProductID = row["Line Code"].ToString();
                    else
                        productFromFile.prf_internalMarketProductID = row["Item"].ToString();

                    if (_Khzman6desceng != null)
                        productFromFile.prf_name_en = row["Description"].ToString();

                    // The English alternative is added only when Description gave text, and the
                    // parentheses close either way; without it the text reads "( ... N'name' \n )
                    // And prf_market_id = 3 AND ".
                    string condition = $" ( dbo.AdjustArabicText(prf_name_ar) like dbo.AdjustArabicText(N'{productFromFile.prf_name_ar.Replace("'", "''")}') \n " +
                        (!string.IsNullOrEmpty(productFromFile.prf_name_en) ? $" Or dbo.AdjustArabicText(prf_name_en) like dbo.AdjustArabicText('{productFromFile.prf_name_en.Replace("'", "''")}') ) " : ") ") +
                        $" And prf_market_id = {market_id} AND ";

                    GetMarketProduct(productFromFile.prf_internalMarketProductID,
                        condition,
                        out existingProduct);

                    productFromFile.prf_market_id = market_id;

                    // The barcode is taken from Alias only when that column exists.
                    if (_Khzman6barcode != null)
                        productFromFile.prf_barcode = row["Alias"].ToString();


                    // Keeps the existing link; the linked count grows before the save runs.
                    if (existingProduct != null && existingProduct.prf_product_sys_id.HasValue)
                    {
                        productFromFile.prf_product_sys_id = existingProduct.prf_product_sys_id;
                        updated_products_already_linked++;
                    }
                    if (existingProduct != null)
                    {
                        if (existingProduct.prf_price != productFromFile.prf_price)
                            priceChanges++;


                        productFromFile.prf_id = existingProduct.prf_id; // due to single record update
                        productFromFile.prf_last_update_date = server_date_time;

                        // i goes in as Count and inserted_products as AddedProduct, so
                        // inserted_products counts additions here and i counts all saves.
                        returnedValue += UpdateOrAddProduct(existingProduct, productFromFile, ref i, ref updated_products,
                            ref inserted_products);
                    }
                    else
                    {
                        productFromFile.prf_id = (int)CGlobal.GetNextId(Table_Names.product_for_files);
                        productFromFile.prf_creation_date = server_date_time;
                        returnedValue += UpdateOrAddProduct(null, productFromFile,
                            ref i, ref updated_products, ref inserted_products);
                    }
                }
                DateTime end_pulling_date = CGlobal.GetServerDateTime();


                // inserted_products + updated_products is the total saved, and the price changes
                // plus additions give the changed-price figure.
                bool logRecordInserted = LogPullingSheets(path, market_id, inserted_products + updated_products,
                    priceChanges + inserted_products, format_pulling_type, start_pulling_date, end_pulling_date);

                if (!logRecordInserted)
                    returnedValue += $"حدث خطأ اثناء حفظ بيانات الملف";


                returnedValue += $"تم سحب ( {inserted_products + updated_products} )" + "سلعة من ورقة عمل ( " + sheetName + " )" +
                                          $"\n   تم اضافة ( {inserted_products} ) سلعة" +
                                          $"\n   تم تعديل ( {updated_products} ) سلعة ** منهم  ( {updated_products_already_linked} ) سلعة مربوطة سابقا" +
                                          $"\nتم تعديل اسعار ({priceChanges}) سلعة \n";

            }
            catch (Exception ex)
            {
                // The row shown is i after this increment, which is two more than the rows saved;
                // after 3 saves it shows row 5.
                i += 1;
                MessageBox.Show("Error in Row " + i.ToString());
                MessageBox.Show("حدث خطأ اثناء رفع الملف برجاء المحاولة مرة اخري");
                ClsFenmevik.LogError(ex);
            }
            return returnedValue;
        }
    }
}
