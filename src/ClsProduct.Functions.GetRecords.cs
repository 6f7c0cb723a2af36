/*
 * Reads rows of the Product table into ClsProduct objects. GetRecord returns the first row that
 * matches a caller-supplied WHERE condition, and GetRecords returns every matching row in an
 * ArrayList. Both build "SELECT * FROM [Product] WHERE " plus the condition, open a
 * GenericDBEngine.SqlEngine on the shared connectionString, and walk the SqlDataReader it returns.
 * Each column is copied into the property of the same name and then mirrored into oldData, and
 * ResetChangesFlags runs once the row is complete. Errors are caught, shown in a message box when
 * debugMode is set, rethrown when debugExceptionsMode is set, and otherwise reported as a false
 * return.
 */
using System;
using System.Xml.Serialization;
using System.Data.SqlTypes;

public static partial class ClsFenmevik
{
    public partial class ClsProduct
    {
        public static partial class Functions
        {
            #region Get
            /// <summary>
            /// Has three outcomes. It returns true with Product filled when a row matches, true
            /// with Product null when no row matches, and false with Product null when the query or
            /// a conversion fails and debugExceptionsMode is off. The condition is raw SQL text
            /// placed after WHERE: for example, "p_id = 5" gives "SELECT * FROM [Product] WHERE
            /// p_id = 5". An empty condition leaves a bare WHERE, which the server rejects, so the
            /// call ends on the false path.
            /// </summary>
            public static bool GetRecord(String condition, out ClsFenmevik.ClsProduct Product)
            {
                // The out parameter gets a fresh object before the try, so the mapping below can
                // write into Product and Product.oldData directly. The not-found and failure paths
                // later replace it with null.
                Product = new ClsFenmevik.ClsProduct();

                // The condition is concatenated unchanged, so any string literals in it must
                // already be quoted and escaped by the caller. Column names in it refer to the
                // Product table's columns.
                String myCmd1 = "SELECT * FROM [Product]";
                myCmd1 += " WHERE " + condition;
                GenericDBEngine.SqlEngine sqlEngine;
                System.Data.SqlClient.SqlDataReader sqlReader;
                try
                {
                    // A new engine is created on every call from the shared connectionString
                    // field, and nothing here keeps it for later calls.
                    sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                    // A false result from ReadData is turned into an exception. That way it takes
                    // the same catch path as a thrown error, and failures are handled in one
                    // place.
                    if (!sqlEngine.ReadData(myCmd1, out sqlReader))
                        throw new Exception("Error in Get function");
                    // Only the first row is consumed and any further matches are ignored. Unless
                    // the condition includes an ORDER BY, the server decides which matching row
                    // comes first.
                    if (sqlReader.Read())
                    {

                        // Each column is read by name through the reader's indexer, so a column
                        // missing from the result raises IndexOutOfRangeException and the whole
                        // call fails. p_id alone falls back to 0 on DBNull, while every other
                        // column below falls back to null. Numeric values pass through their
                        // string form and are parsed back: an int 42 becomes "42" and then 42.
                        // Both steps use the current culture, so decimals are parsed with the same
                        // separator they were printed with.
                        if (!Convert.IsDBNull(sqlReader["p_id"]))
                            Product.p_id = Convert.ToInt32(sqlReader["p_id"].ToString());
                        else
                            Product.p_id = 0;

                        // Each property is copied into oldData right after it is set, so once the
                        // row is loaded oldData holds the same values as the object itself. Keep
                        // this pairing when adding a column.
                        Product.oldData.p_id = Product.p_id;

                        if (!Convert.IsDBNull(sqlReader["p_title_eng"]))
                            Product.p_title_eng = Convert.ToString(sqlReader["p_title_eng"].ToString());
                        else
                            Product.p_title_eng = null;

                        Product.oldData.p_title_eng = Product.p_title_eng;

                        if (!Convert.IsDBNull(sqlReader["p_title_ar"]))
                            Product.p_title_ar = Convert.ToString(sqlReader["p_title_ar"].ToString());
                        else
                            Product.p_title_ar = null;

                        Product.oldData.p_title_ar = Product.p_title_ar;

                        if (!Convert.IsDBNull(sqlReader["p_code"]))
                            Product.p_code = Convert.ToString(sqlReader["p_code"].ToString());
                        else
                            Product.p_code = null;

                        Product.oldData.p_code = Product.p_code;

                        // p_price goes through Convert.ToDecimal on its text form. A NULL price
                        // stays null rather than becoming 0, so code that reads it has to allow
                        // for a missing value.
                        if (!Convert.IsDBNull(sqlReader["p_price"]))
                            Product.p_price = Convert.ToDecimal(sqlReader["p_price"].ToString());
                        else
                            Product.p_price = null;

                        Product.oldData.p_price = Product.p_price;

                        // This column name starts with an upper-case P, matching the property
                        // name, unlike the lower-case p of the other columns.
                        if (!Convert.IsDBNull(sqlReader["P_priceString"]))
                            Product.P_priceString = Convert.ToString(sqlReader["P_priceString"].ToString());
                        else
                            Product.P_priceString = null;

                        Product.oldData.P_priceString = Product.P_priceString;

                        if (!Convert.IsDBNull(sqlReader["p_url"]))
                            Product.p_url = Convert.ToString(sqlReader["p_url"].ToString());
                        else
                            Product.p_url = null;

                        Product.oldData.p_url = Product.p_url;

                        // Subcategory and category ids are parsed as Int32 and stay null when the
                        // column is NULL.
                        if (!Convert.IsDBNull(sqlReader["p_subcateg_id"]))
                            Product.p_subcateg_id = Convert.ToInt32(sqlReader["p_subcateg_id"].ToString());
                        else
                            Product.p_subcateg_id = null;

                        Product.oldData.p_subcateg_id = Product.p_subcateg_id;

                        if (!Convert.IsDBNull(sqlReader["p_categ_id"]))
                            Product.p_categ_id = Convert.ToInt32(sqlReader["p_categ_id"].ToString());
                        else
                            Product.p_categ_id = null;

                        Product.oldData.p_categ_id = Product.p_categ_id;

                        if (!Convert.IsDBNull(sqlReader["p_EAN_13"]))
                            Product.p_EAN_13 = Convert.ToString(sqlReader["p_EAN_13"].ToString());
                        else
                            Product.p_EAN_13 = null;

                        Product.oldData.p_EAN_13 = Product.p_EAN_13;

                        if (!Convert.IsDBNull(sqlReader["p_UPC_A"]))
                            Product.p_UPC_A = Convert.ToString(sqlReader["p_UPC_A"].ToString());
                        else
                            Product.p_UPC_A = null;

                        Product.oldData.p_UPC_A = Product.p_UPC_A;

                        if (!Convert.IsDBNull(sqlReader["p_itemEAN"]))
                            Product.p_itemEAN = Convert.ToString(sqlReader["p_itemEAN"].ToString());
                        else
                            Product.p_itemEAN = null;

                        Product.oldData.p_itemEAN = Product.p_itemEAN;

                        if (!Convert.IsDBNull(sqlReader["p_EAN_8"]))
                            Product.p_EAN_8 = Convert.ToString(sqlReader["p_EAN_8"].ToString());
                        else
                            Product.p_EAN_8 = null;

                        Product.oldData.p_EAN_8 = Product.p_EAN_8;

                        if (!Convert.IsDBNull(sqlReader["p_SKU"]))
                            Product.p_SKU = Convert.ToString(sqlReader["p_SKU"].ToString());
                        else
                            Product.p_SKU = null;

                        Product.oldData.p_SKU = Product.p_SKU;

                        if (!Convert.IsDBNull(sqlReader["p_Model"]))
                            Product.p_Model = Convert.ToString(sqlReader["p_Model"].ToString());
                        else
                            Product.p_Model = null;

                        Product.oldData.p_Model = Product.p_Model;

                        // p_IDinSite is parsed as Int64 rather than Int32, as are
                        // p_excelproduct_id and p_item_type further down. Values above
                        // 2,147,483,647 therefore survive the conversion.
                        if (!Convert.IsDBNull(sqlReader["p_IDinSite"]))
                            Product.p_IDinSite = Convert.ToInt64(sqlReader["p_IDinSite"].ToString());
                        else
                            Product.p_IDinSite = null;

                        Product.oldData.p_IDinSite = Product.p_IDinSite;

                        // Date columns are converted straight from the reader's object instead of
                        // through ToString. No culture-dependent date text is produced and parsed
                        // back.
                        if (!Convert.IsDBNull(sqlReader["p_last_ipdate_date"]))
                            Product.p_last_ipdate_date = Convert.ToDateTime(sqlReader["p_last_ipdate_date"]);
                        else
                            Product.p_last_ipdate_date = null;

                        Product.oldData.p_last_ipdate_date = Product.p_last_ipdate_date;

                        // p_status is parsed with Convert.ToByte, which accepts only 0 to 255. A
                        // stored 300 would throw OverflowException, send control to the catch
                        // block and make the whole call return false.
                        if (!Convert.IsDBNull(sqlReader["p_status"]))
                            Product.p_status = Convert.ToByte(sqlReader["p_status"].ToString());
                        else
                            Product.p_status = null;

                        Product.oldData.p_status = Product.p_status;

                        if (!Convert.IsDBNull(sqlReader["p_ChkDifferentItem"]))
                            Product.p_ChkDifferentItem = Convert.ToString(sqlReader["p_ChkDifferentItem"].ToString());
                        else
                            Product.p_ChkDifferentItem = null;

                        Product.oldData.p_ChkDifferentItem = Product.p_ChkDifferentItem;

                        if (!Convert.IsDBNull(sqlReader["p_market_id"]))
                            Product.p_market_id = Convert.ToInt32(sqlReader["p_market_id"].ToString());
                        else
                            Product.p_market_id = null;
                        Product.oldData.p_market_id = Product.p_market_id;

                        if (!Convert.IsDBNull(sqlReader["p_excelproduct_id"]))
                            Product.p_excelproduct_id = Convert.ToInt64(sqlReader["p_excelproduct_id"].ToString());
                        else
                            Product.p_excelproduct_id = null;
                        Product.oldData.p_excelproduct_id = Product.p_excelproduct_id;
                        // p_edit uses the same byte conversion and the same 0 to 255 range as
                        // p_status.
                        if (!Convert.IsDBNull(sqlReader["p_edit"]))
                            Product.p_edit = Convert.ToByte(sqlReader["p_edit"].ToString());
                        else
                            Product.p_edit = null;

                        Product.oldData.p_edit = Product.p_edit;

                        if (!Convert.IsDBNull(sqlReader["p_item_type"]))
                            Product.p_item_type = Convert.ToInt64(sqlReader["p_item_type"].ToString());
                        else
                            Product.p_item_type = null;

                        Product.oldData.p_item_type = Product.p_item_type;

                        if (!Convert.IsDBNull(sqlReader["p_size"]))
                            Product.p_size = Convert.ToInt32(sqlReader["p_size"].ToString());
                        else
                            Product.p_size = null;

                        Product.oldData.p_size = Product.p_size;

                        if (!Convert.IsDBNull(sqlReader["p_brand_en"]))
                            Product.p_brand_en = Convert.ToString(sqlReader["p_brand_en"].ToString());
                        else
                            Product.p_brand_en = null;

                        Product.oldData.p_brand_en = Product.p_brand_en;

                        if (!Convert.IsDBNull(sqlReader["p_brand_ar"]))
                            Product.p_brand_ar = Convert.ToString(sqlReader["p_brand_ar"].ToString());
                        else
                            Product.p_brand_ar = null;

                        Product.oldData.p_brand_ar = Product.p_brand_ar;

                        if (!Convert.IsDBNull(sqlReader["p_seller_en"]))
                            Product.p_seller_en = Convert.ToString(sqlReader["p_seller_en"].ToString());
                        else
                            Product.p_seller_en = null;

                        Product.oldData.p_seller_en = Product.p_seller_en;

                        if (!Convert.IsDBNull(sqlReader["p_seller_ar"]))
                            Product.p_seller_ar = Convert.ToString(sqlReader["p_seller_ar"].ToString());
                        else
                            Product.p_seller_ar = null;

                        Product.oldData.p_seller_ar = Product.p_seller_ar;

                        // p_Is_shiped is parsed as Int32, not as a bool, so it keeps whatever
                        // integer the column stores.
                        if (!Convert.IsDBNull(sqlReader["p_Is_shiped"]))
                            Product.p_Is_shiped = Convert.ToInt32(sqlReader["p_Is_shiped"].ToString());
                        else
                            Product.p_Is_shiped = null;

                        Product.oldData.p_Is_shiped = Product.p_Is_shiped;

                        // Like p_price, the pre-discount price stays null on DBNull, so a missing
                        // value can be told apart from a zero price.
                        if (!Convert.IsDBNull(sqlReader["p_pricebefore_discount"]))
                            Product.p_pricebefore_discount = Convert.ToDecimal(sqlReader["p_pricebefore_discount"].ToString());
                        else
                            Product.p_pricebefore_discount = null;

                        Product.oldData.p_pricebefore_discount = Product.p_pricebefore_discount;

                        // The discount start and expiry dates are converted directly, like
                        // p_last_ipdate_date. Each of them may be null independently of the other.
                        if (!Convert.IsDBNull(sqlReader["p_discount_startdate"]))
                            Product.p_discount_startdate = Convert.ToDateTime(sqlReader["p_discount_startdate"]);
                        else
                            Product.p_discount_startdate = null;

                        Product.oldData.p_discount_startdate = Product.p_discount_startdate;

                        if (!Convert.IsDBNull(sqlReader["p_discount_expirydate"]))
                            Product.p_discount_expirydate = Convert.ToDateTime(sqlReader["p_discount_expirydate"]);
                        else
                            Product.p_discount_expirydate = null;

                        Product.oldData.p_discount_expirydate = Product.p_discount_expirydate;

                        if (!Convert.IsDBNull(sqlReader["p_discount_priceString"]))
                            Product.p_discount_priceString = Convert.ToString(sqlReader["p_discount_priceString"].ToString());
                        else
                            Product.p_discount_priceString = null;

                        Product.oldData.p_discount_priceString = Product.p_discount_priceString;
                        // Called once, after every property and its oldData copy have been
                        // assigned, so whatever it resets reflects the fully loaded row rather
                        // than part of it.
                        Product.ResetChangesFlags();
                    }
                    else
                        Product = null;
                    // Reached on both the found and the not-found paths, so the reader is closed
                    // before true is returned in either case.
                    sqlReader.Close();
                    // True means the query ran, not that a row was found. The caller has to test
                    // Product for null to tell these apart.
                    return true;
                }
                catch (Exception ex)
                {
                    // With debugMode on, the Windows Forms message box blocks the calling thread
                    // until it is dismissed.
                    if (ClsFenmevik.debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    // With debugExceptionsMode on, the exception leaves the method instead of
                    // reaching the false return below, so callers see the error directly.
                    if (ClsFenmevik.debugExceptionsMode)
                        throw ex;
                }
                // Reset to null so that a failure never hands back the partly filled object
                // created at the top.
                Product = null;
                return false;
            }
            /// <summary>
            /// Returns true with one ClsProduct per matching row, in reader order, and true with an
            /// empty list when nothing matches. The list is a non-generic ArrayList, so callers
            /// cast each item back to ClsFenmevik.ClsProduct. The condition follows the same rules
            /// as in GetRecord, as raw SQL text after WHERE.
            /// </summary>
            public static bool GetRecords(String condition, out System.Collections.ArrayList ProductRecords)
            {
                // Created before the try so the out parameter is never null. On failure it is
                // still handed back, holding whichever products were added before the error.
                ProductRecords = new System.Collections.ArrayList();
                ClsFenmevik.ClsProduct Product;
                // Built the same way as in GetRecord, with the condition appended unchanged after
                // WHERE.
                String myCmd1 = "SELECT * FROM [Product]";
                myCmd1 += " WHERE " + condition;
                GenericDBEngine.SqlEngine sqlEngine;
                System.Data.SqlClient.SqlDataReader sqlReader;
                try
                {
                    sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                    // As in GetRecord, a false result from ReadData is converted into an exception
                    // so that it reaches the catch block.
                    if (!sqlEngine.ReadData(myCmd1, out sqlReader))
                        throw new Exception("Error in Get function");
                    // Loops over every returned row with no limit, so a broad condition loads the
                    // whole matching set into memory at once.
                    while (sqlReader.Read())
                    {
                        // A new object is needed for each row so that every list entry is a
                        // separate instance. Reusing one object would leave the list holding the
                        // same reference repeatedly, all showing the last row's values.
                        Product = new ClsProduct();

                        // The column mapping from here down to ResetChangesFlags matches GetRecord
                        // column for column, including p_id defaulting to 0. A column added to or
                        // removed from one method has to be changed in the other as well.
                        if (!Convert.IsDBNull(sqlReader["p_id"]))
                            Product.p_id = Convert.ToInt32(sqlReader["p_id"].ToString());
                        else
                            Product.p_id = 0;

                        Product.oldData.p_id = Product.p_id;

                        if (!Convert.IsDBNull(sqlReader["p_title_eng"]))
                            Product.p_title_eng = Convert.ToString(sqlReader["p_title_eng"].ToString());
                        else
                            Product.p_title_eng = null;

                        Product.oldData.p_title_eng = Product.p_title_eng;

                        if (!Convert.IsDBNull(sqlReader["p_title_ar"]))
                            Product.p_title_ar = Convert.ToString(sqlReader["p_title_ar"].ToString());
                        else
                            Product.p_title_ar = null;

                        Product.oldData.p_title_ar = Product.p_title_ar;

                        if (!Convert.IsDBNull(sqlReader["p_code"]))
                            Product.p_code = Convert.ToString(sqlReader["p_code"].ToString());
                        else
                            Product.p_code = null;

                        Product.oldData.p_code = Product.p_code;

                        // A DBNull price becomes null, while a non-null one is printed and
                        // reparsed as decimal under the current culture.
                        if (!Convert.IsDBNull(sqlReader["p_price"]))
                            Product.p_price = Convert.ToDecimal(sqlReader["p_price"].ToString());
                        else
                            Product.p_price = null;

                        Product.oldData.p_price = Product.p_price;

                        if (!Convert.IsDBNull(sqlReader["P_priceString"]))
                            Product.P_priceString = Convert.ToString(sqlReader["P_priceString"].ToString());
                        else
                            Product.P_priceString = null;

                        Product.oldData.P_priceString = Product.P_priceString;

                        if (!Convert.IsDBNull(sqlReader["p_url"]))
                            Product.p_url = Convert.ToString(sqlReader["p_url"].ToString());
                        else
                            Product.p_url = null;

                        Product.oldData.p_url = Product.p_url;

                        if (!Convert.IsDBNull(sqlReader["p_subcateg_id"]))
                            Product.p_subcateg_id = Convert.ToInt32(sqlReader["p_subcateg_id"].ToString());
                        else
                            Product.p_subcateg_id = null;

                        Product.oldData.p_subcateg_id = Product.p_subcateg_id;

                        if (!Convert.IsDBNull(sqlReader["p_categ_id"]))
                            Product.p_categ_id = Convert.ToInt32(sqlReader["p_categ_id"].ToString());
                        else
                            Product.p_categ_id = null;

                        Product.oldData.p_categ_id = Product.p_categ_id;

                        if (!Convert.IsDBNull(sqlReader["p_EAN_13"]))
                            Product.p_EAN_13 = Convert.ToString(sqlReader["p_EAN_13"].ToString());
                        else
                            Product.p_EAN_13 = null;

                        Product.oldData.p_EAN_13 = Product.p_EAN_13;

                        if (!Convert.IsDBNull(sqlReader["p_UPC_A"]))
                            Product.p_UPC_A = Convert.ToString(sqlReader["p_UPC_A"].ToString());
                        else
                            Product.p_UPC_A = null;

                        Product.oldData.p_UPC_A = Product.p_UPC_A;

                        if (!Convert.IsDBNull(sqlReader["p_itemEAN"]))
                            Product.p_itemEAN = Convert.ToString(sqlReader["p_itemEAN"].ToString());
                        else
                            Product.p_itemEAN = null;

                        Product.oldData.p_itemEAN = Product.p_itemEAN;

                        if (!Convert.IsDBNull(sqlReader["p_EAN_8"]))
                            Product.p_EAN_8 = Convert.ToString(sqlReader["p_EAN_8"].ToString());
                        else
                            Product.p_EAN_8 = null;

                        Product.oldData.p_EAN_8 = Product.p_EAN_8;

                        if (!Convert.IsDBNull(sqlReader["p_SKU"]))
                            Product.p_SKU = Convert.ToString(sqlReader["p_SKU"].ToString());
                        else
                            Product.p_SKU = null;

                        Product.oldData.p_SKU = Product.p_SKU;

                        if (!Convert.IsDBNull(sqlReader["p_Model"]))
                            Product.p_Model = Convert.ToString(sqlReader["p_Model"].ToString());
                        else
                            Product.p_Model = null;

                        Product.oldData.p_Model = Product.p_Model;

                        if (!Convert.IsDBNull(sqlReader["p_IDinSite"]))
                            Product.p_IDinSite = Convert.ToInt64(sqlReader["p_IDinSite"].ToString());
                        else
                            Product.p_IDinSite = null;

                        Product.oldData.p_IDinSite = Product.p_IDinSite;

                        // Converted directly from the reader's object, as in GetRecord, so no date
                        // text is parsed.
                        if (!Convert.IsDBNull(sqlReader["p_last_ipdate_date"]))
                            Product.p_last_ipdate_date = Convert.ToDateTime(sqlReader["p_last_ipdate_date"]);
                        else
                            Product.p_last_ipdate_date = null;

                        Product.oldData.p_last_ipdate_date = Product.p_last_ipdate_date;

                        // An out-of-range status here stops the loop with OverflowException and
                        // leads to a false return. The rows read so far stay in the list.
                        if (!Convert.IsDBNull(sqlReader["p_status"]))
                            Product.p_status = Convert.ToByte(sqlReader["p_status"].ToString());
                        else
                            Product.p_status = null;

                        Product.oldData.p_status = Product.p_status;

                        if (!Convert.IsDBNull(sqlReader["p_ChkDifferentItem"]))
                            Product.p_ChkDifferentItem = Convert.ToString(sqlReader["p_ChkDifferentItem"].ToString());
                        else
                            Product.p_ChkDifferentItem = null;

                        Product.oldData.p_ChkDifferentItem = Product.p_ChkDifferentItem;

                        if (!Convert.IsDBNull(sqlReader["p_market_id"]))
                            Product.p_market_id = Convert.ToInt32(sqlReader["p_market_id"].ToString());
                        else
                            Product.p_market_id = null;
                        Product.oldData.p_market_id = Product.p_market_id;

                        // Parsed as Int64, matching the wider range used for this column in
                        // GetRecord.
                        if (!Convert.IsDBNull(sqlReader["p_excelproduct_id"]))
                            Product.p_excelproduct_id = Convert.ToInt64(sqlReader["p_excelproduct_id"].ToString());
                        else
                            Product.p_excelproduct_id = null;
                        Product.oldData.p_excelproduct_id = Product.p_excelproduct_id;
                        if (!Convert.IsDBNull(sqlReader["p_edit"]))
                            Product.p_edit = Convert.ToByte(sqlReader["p_edit"].ToString());
                        else
                            Product.p_edit = null;

                        Product.oldData.p_edit = Product.p_edit;

                        if (!Convert.IsDBNull(sqlReader["p_item_type"]))
                            Product.p_item_type = Convert.ToInt64(sqlReader["p_item_type"].ToString());
                        else
                            Product.p_item_type = null;

                        Product.oldData.p_item_type = Product.p_item_type;

                        if (!Convert.IsDBNull(sqlReader["p_size"]))
                            Product.p_size = Convert.ToInt32(sqlReader["p_size"].ToString());
                        else
                            Product.p_size = null;

                        Product.oldData.p_size = Product.p_size;

                        if (!Convert.IsDBNull(sqlReader["p_brand_en"]))
                            Product.p_brand_en = Convert.ToString(sqlReader["p_brand_en"].ToString());
                        else
                            Product.p_brand_en = null;

                        Product.oldData.p_brand_en = Product.p_brand_en;

                        if (!Convert.IsDBNull(sqlReader["p_brand_ar"]))
                            Product.p_brand_ar = Convert.ToString(sqlReader["p_brand_ar"].ToString());
                        else
                            Product.p_brand_ar = null;

                        Product.oldData.p_brand_ar = Product.p_brand_ar;

                        if (!Convert.IsDBNull(sqlReader["p_seller_en"]))
                            Product.p_seller_en = Convert.ToString(sqlReader["p_seller_en"].ToString());
                        else
                            Product.p_seller_en = null;

                        Product.oldData.p_seller_en = Product.p_seller_en;

                        if (!Convert.IsDBNull(sqlReader["p_seller_ar"]))
                            Product.p_seller_ar = Convert.ToString(sqlReader["p_seller_ar"].ToString());
                        else
                            Product.p_seller_ar = null;

                        Product.oldData.p_seller_ar = Product.p_seller_ar;

                        if (!Convert.IsDBNull(sqlReader["p_Is_shiped"]))
                            Product.p_Is_shiped = Convert.ToInt32(sqlReader["p_Is_shiped"].ToString());
                        else
                            Product.p_Is_shiped = null;

                        Product.oldData.p_Is_shiped = Product.p_Is_shiped;

                        if (!Convert.IsDBNull(sqlReader["p_pricebefore_discount"]))
                            Product.p_pricebefore_discount = Convert.ToDecimal(sqlReader["p_pricebefore_discount"].ToString());
                        else
                            Product.p_pricebefore_discount = null;

                        Product.oldData.p_pricebefore_discount = Product.p_pricebefore_discount;

                        if (!Convert.IsDBNull(sqlReader["p_discount_startdate"]))
                            Product.p_discount_startdate = Convert.ToDateTime(sqlReader["p_discount_startdate"]);
                        else
                            Product.p_discount_startdate = null;

                        Product.oldData.p_discount_startdate = Product.p_discount_startdate;

                        if (!Convert.IsDBNull(sqlReader["p_discount_expirydate"]))
                            Product.p_discount_expirydate = Convert.ToDateTime(sqlReader["p_discount_expirydate"]);
                        else
                            Product.p_discount_expirydate = null;

                        Product.oldData.p_discount_expirydate = Product.p_discount_expirydate;

                        if (!Convert.IsDBNull(sqlReader["p_discount_priceString"]))
                            Product.p_discount_priceString = Convert.ToString(sqlReader["p_discount_priceString"].ToString());
                        else
                            Product.p_discount_priceString = null;

                        Product.oldData.p_discount_priceString = Product.p_discount_priceString;
                        // Runs after every property and its oldData copy for this row are set,
                        // before the object joins the list.
                        Product.ResetChangesFlags();
                        // Add comes last, so only rows mapped in full reach the list. A row that
                        // throws partway through is never added.
                        ProductRecords.Add(Product);
                    }
                    // Closed after the last row has been read and added, just before the
                    // successful return.
                    sqlReader.Close();
                    // True here also covers an empty list, so the caller checks Count to know
                    // whether anything matched.
                    return true;
                }
                catch (Exception ex)
                {
                    // As in GetRecord, debugMode shows the message in a blocking box before
                    // deciding whether to rethrow.
                    if (ClsFenmevik.debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    // With debugExceptionsMode on, the error propagates and the partly filled list
                    // is not returned through a false result.
                    if (ClsFenmevik.debugExceptionsMode)
                        throw ex;
                }
                // Reached only when the exception was not rethrown. ProductRecords still refers to
                // the list created at the top.
                return false;
            }
            #endregion
        }
    }
}
