/*
 * Reads one row of the [Product] table into a product object, using SqlEngine.ReadData to get a
 * SqlDataReader. One overload takes a WHERE condition written by the caller and returns a new
 * object through an out parameter. The other fills the current instance, keyed by its df_p_id
 * value. Both copy every column into the matching property with the same null handling, copy each
 * value into oldData, and then call ResetChangesFlags, so the loaded values and their snapshot
 * start out equal. Errors are caught, shown in a message box when debugMode is set, rethrown when
 * debugExceptionsMode is set, and otherwise reported as a false return.
 */
using System;
using System.IO.Compression;
using System.Data;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Management;
using System.Windows.Forms;





using GenericDBEngine;





public static partial class ClsFenmevik
{

    public partial class ClsProduct
    {
        /// <summary>
        /// Returns true with Product filled when a row matches, true with Product null when no row
        /// matches, and false with Product null when the query or a conversion fails and the
        /// exception is not rethrown. Only the first row the reader yields is used, so a condition
        /// that matches several rows silently takes whichever row comes first.
        /// </summary>
        public bool GetRecord(string condition, out ClsProduct Product)
        {
            // The query always selects every column, because the indexer lookups below read each
            // column by name and need all of them in the result.
            string strSql = "SELECT * FROM [Product]";
            // The condition is appended as raw SQL text after " WHERE ". For example, "p_code =
            // 'A1'" gives "SELECT * FROM [Product] WHERE p_code = 'A1'". The caller must therefore
            // pass a complete, valid predicate.
            strSql = strSql + " WHERE " + condition;

            // The out parameter is assigned before the try, so it has a value on every path. The
            // catch path and the no-row path later replace it with null.
            Product = new ClsProduct();
            try
            {
                // A new engine is built for each call from connectionString. No connection or
                // engine object is kept between calls.
                SqlEngine DBEngine = new SqlEngine(connectionString);
                // A false result from ReadData is turned into an exception, so it takes the same
                // catch path as any other failure and ends in a false return.
                if (!DBEngine.ReadData(strSql, out SqlDataReader r))
                    throw new Exception("Error in Get function");

                // Read is called once. A false result means no row matched, which leads to the
                // null-but-successful result in the else branch.
                if (r.Read())
                {

                    // p_id is the only column whose NULL becomes 0. Every other column below
                    // becomes null, so a row with p_price NULL yields p_price null but a NULL p_id
                    // yields 0.
                    if (!Convert.IsDBNull(r["p_id"]))
                        Product.p_id = Convert.ToInt32(r["p_id"].ToString());
                    else
                        Product.p_id = 0;
                    // Each loaded value is copied straight into oldData, so once loading finishes
                    // every property equals its oldData counterpart.
                    Product.oldData.p_id = Product.p_id;

                    if (!Convert.IsDBNull(r["p_title_eng"]))
                        Product.p_title_eng = Convert.ToString(r["p_title_eng"].ToString());
                    else
                        Product.p_title_eng = null;
                    Product.oldData.p_title_eng = Product.p_title_eng;

                    if (!Convert.IsDBNull(r["p_title_ar"]))
                        Product.p_title_ar = Convert.ToString(r["p_title_ar"].ToString());
                    else
                        Product.p_title_ar = null;
                    Product.oldData.p_title_ar = Product.p_title_ar;

                    if (!Convert.IsDBNull(r["p_code"]))
                        Product.p_code = Convert.ToString(r["p_code"].ToString());
                    else
                        Product.p_code = null;
                    Product.oldData.p_code = Product.p_code;

                    // Numeric columns go through ToString and back through a Convert parse. Both
                    // steps use the current culture, so a stored 12.50 turns into the text "12.50"
                    // and then back into 12.50m.
                    if (!Convert.IsDBNull(r["p_price"]))
                        Product.p_price = Convert.ToDecimal(r["p_price"].ToString());
                    else
                        Product.p_price = null;
                    Product.oldData.p_price = Product.p_price;

                    // This column and property are spelled with a capital P, unlike the rest. A
                    // rename must keep the column name, the property and the oldData field in
                    // step.
                    if (!Convert.IsDBNull(r["P_priceString"]))
                        Product.P_priceString = Convert.ToString(r["P_priceString"].ToString());
                    else
                        Product.P_priceString = null;
                    Product.oldData.P_priceString = Product.P_priceString;

                    if (!Convert.IsDBNull(r["p_url"]))
                        Product.p_url = Convert.ToString(r["p_url"].ToString());
                    else
                        Product.p_url = null;
                    Product.oldData.p_url = Product.p_url;

                    if (!Convert.IsDBNull(r["p_subcateg_id"]))
                        Product.p_subcateg_id = Convert.ToInt32(r["p_subcateg_id"].ToString());
                    else
                        Product.p_subcateg_id = null;
                    Product.oldData.p_subcateg_id = Product.p_subcateg_id;

                    if (!Convert.IsDBNull(r["p_categ_id"]))
                        Product.p_categ_id = Convert.ToInt32(r["p_categ_id"].ToString());
                    else
                        Product.p_categ_id = null;
                    Product.oldData.p_categ_id = Product.p_categ_id;

                    if (!Convert.IsDBNull(r["p_EAN_13"]))
                        Product.p_EAN_13 = Convert.ToString(r["p_EAN_13"].ToString());
                    else
                        Product.p_EAN_13 = null;
                    Product.oldData.p_EAN_13 = Product.p_EAN_13;

                    if (!Convert.IsDBNull(r["p_UPC_A"]))
                        Product.p_UPC_A = Convert.ToString(r["p_UPC_A"].ToString());
                    else
                        Product.p_UPC_A = null;
                    Product.oldData.p_UPC_A = Product.p_UPC_A;

                    if (!Convert.IsDBNull(r["p_itemEAN"]))
                        Product.p_itemEAN = Convert.ToString(r["p_itemEAN"].ToString());
                    else
                        Product.p_itemEAN = null;
                    Product.oldData.p_itemEAN = Product.p_itemEAN;

                    if (!Convert.IsDBNull(r["p_EAN_8"]))
                        Product.p_EAN_8 = Convert.ToString(r["p_EAN_8"].ToString());
                    else
                        Product.p_EAN_8 = null;
                    Product.oldData.p_EAN_8 = Product.p_EAN_8;

                    if (!Convert.IsDBNull(r["p_SKU"]))
                        Product.p_SKU = Convert.ToString(r["p_SKU"].ToString());
                    else
                        Product.p_SKU = null;
                    Product.oldData.p_SKU = Product.p_SKU;

                    if (!Convert.IsDBNull(r["p_Model"]))
                        Product.p_Model = Convert.ToString(r["p_Model"].ToString());
                    else
                        Product.p_Model = null;
                    Product.oldData.p_Model = Product.p_Model;

                    // p_IDinSite, p_excelproduct_id and p_item_type are parsed as 64-bit values,
                    // while the id and category columns use 32-bit values. A value too large for
                    // its target type throws OverflowException, which ends in the catch and a
                    // false return.
                    if (!Convert.IsDBNull(r["p_IDinSite"]))
                        Product.p_IDinSite = Convert.ToInt64(r["p_IDinSite"].ToString());
                    else
                        Product.p_IDinSite = null;
                    Product.oldData.p_IDinSite = Product.p_IDinSite;

                    // Date columns are converted directly from the reader's object, not through a
                    // string, so no date text is parsed and culture does not affect these fields.
                    if (!Convert.IsDBNull(r["p_last_ipdate_date"]))
                        Product.p_last_ipdate_date = Convert.ToDateTime(r["p_last_ipdate_date"]);
                    else
                        Product.p_last_ipdate_date = null;
                    Product.oldData.p_last_ipdate_date = Product.p_last_ipdate_date;

                    // p_status and p_edit are parsed as a byte. A stored 300 would fail in
                    // Convert.ToByte with an overflow and make the whole read return false.
                    if (!Convert.IsDBNull(r["p_status"]))
                        Product.p_status = Convert.ToByte(r["p_status"].ToString());
                    else
                        Product.p_status = null;
                    Product.oldData.p_status = Product.p_status;

                    if (!Convert.IsDBNull(r["p_ChkDifferentItem"]))
                        Product.p_ChkDifferentItem = Convert.ToString(r["p_ChkDifferentItem"].ToString());
                    else
                        Product.p_ChkDifferentItem = null;
                    Product.oldData.p_ChkDifferentItem = Product.p_ChkDifferentItem;

                    if (!Convert.IsDBNull(r["p_market_id"]))
                        Product.p_market_id = Convert.ToInt32(r["p_market_id"].ToString());
                    else
                        Product.p_market_id = null;
                    Product.oldData.p_market_id = Product.p_market_id;

                    if (!Convert.IsDBNull(r["p_excelproduct_id"]))
                        Product.p_excelproduct_id = Convert.ToInt64(r["p_excelproduct_id"].ToString());
                    else
                        Product.p_excelproduct_id = null;
                    Product.oldData.p_excelproduct_id = Product.p_excelproduct_id;

                    if (!Convert.IsDBNull(r["p_edit"]))
                        Product.p_edit = Convert.ToByte(r["p_edit"].ToString());
                    else
                        Product.p_edit = null;
                    Product.oldData.p_edit = Product.p_edit;

                    if (!Convert.IsDBNull(r["p_item_type"]))
                        Product.p_item_type = Convert.ToInt64(r["p_item_type"].ToString());
                    else
                        Product.p_item_type = null;
                    Product.oldData.p_item_type = Product.p_item_type;

                    if (!Convert.IsDBNull(r["p_size"]))
                        Product.p_size = Convert.ToInt32(r["p_size"].ToString());
                    else
                        Product.p_size = null;
                    Product.oldData.p_size = Product.p_size;

                    if (!Convert.IsDBNull(r["p_brand_en"]))
                        Product.p_brand_en = Convert.ToString(r["p_brand_en"].ToString());
                    else
                        Product.p_brand_en = null;
                    Product.oldData.p_brand_en = Product.p_brand_en;

                    if (!Convert.IsDBNull(r["p_brand_ar"]))
                        Product.p_brand_ar = Convert.ToString(r["p_brand_ar"].ToString());
                    else
                        Product.p_brand_ar = null;
                    Product.oldData.p_brand_ar = Product.p_brand_ar;

                    if (!Convert.IsDBNull(r["p_seller_en"]))
                        Product.p_seller_en = Convert.ToString(r["p_seller_en"].ToString());
                    else
                        Product.p_seller_en = null;
                    Product.oldData.p_seller_en = Product.p_seller_en;

                    if (!Convert.IsDBNull(r["p_seller_ar"]))
                        Product.p_seller_ar = Convert.ToString(r["p_seller_ar"].ToString());
                    else
                        Product.p_seller_ar = null;
                    Product.oldData.p_seller_ar = Product.p_seller_ar;

                    if (!Convert.IsDBNull(r["p_Is_shiped"]))
                        Product.p_Is_shiped = Convert.ToInt32(r["p_Is_shiped"].ToString());
                    else
                        Product.p_Is_shiped = null;
                    Product.oldData.p_Is_shiped = Product.p_Is_shiped;

                    if (!Convert.IsDBNull(r["p_pricebefore_discount"]))
                        Product.p_pricebefore_discount = Convert.ToDecimal(r["p_pricebefore_discount"].ToString());
                    else
                        Product.p_pricebefore_discount = null;
                    Product.oldData.p_pricebefore_discount = Product.p_pricebefore_discount;

                    if (!Convert.IsDBNull(r["p_discount_startdate"]))
                        Product.p_discount_startdate = Convert.ToDateTime(r["p_discount_startdate"]);
                    else
                        Product.p_discount_startdate = null;
                    Product.oldData.p_discount_startdate = Product.p_discount_startdate;

                    if (!Convert.IsDBNull(r["p_discount_expirydate"]))
                        Product.p_discount_expirydate = Convert.ToDateTime(r["p_discount_expirydate"]);
                    else
                        Product.p_discount_expirydate = null;
                    Product.oldData.p_discount_expirydate = Product.p_discount_expirydate;

                    if (!Convert.IsDBNull(r["p_discount_priceString"]))
                        Product.p_discount_priceString = Convert.ToString(r["p_discount_priceString"].ToString());
                    else
                        Product.p_discount_priceString = null;
                    Product.oldData.p_discount_priceString = Product.p_discount_priceString;
                    // ResetChangesFlags is called only after every property and its oldData copy
                    // are set, and only on the path where a row was found.
                    Product.ResetChangesFlags();
                }
                else
                {
                    // A missing row is not treated as an error: the method still returns true.
                    // Callers must check Product for null to tell "not found" apart from a
                    // success.
                    Product = null;
                }
                r.Close();

                // true means the query ran. It says nothing about whether a row matched, which
                // only the null check on Product shows.
                return true;
            }
            catch (Exception e)
            {
                // With debugMode on, the exception message is shown in a modal message box before
                // the rest of the handling continues.
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(e.Message);
                // With debugExceptionsMode on, the exception leaves the method, so the null
                // assignment and the false return below are skipped.
                if (ClsFenmevik.debugExceptionsMode)
                    throw e;
            }
            // Reached only when the catch did not rethrow. It replaces the possibly partly filled
            // object from the start of the method, so a failed read never hands back half-loaded
            // data.
            Product = null;
            return false;
        }
        /// <summary>
        /// Loads the row whose p_id equals this instance's df_p_id into this instance's own
        /// properties and oldData. It returns true when the row was found and loaded. It returns
        /// false when the query fails, no row matches, or a conversion fails, unless a debug flag
        /// rethrows.
        /// </summary>
        public bool GetRecord()
        {
            try
            {
                // The clause is built as a list of "column='value' AND " terms and then has its
                // trailing " AND " removed.
                string strWhere = " WHERE ";
                // The key is quoted as text, so SQL Server converts it when it compares it with
                // p_id. For df_p_id 7 the clause reads " WHERE p_id='7' AND ".
                strWhere = strWhere + "p_id='" + df_p_id.ToString() + "' AND ";
                // Removing the last five characters drops the trailing " AND ", so " WHERE
                // p_id='7' AND " becomes " WHERE p_id='7'". Any term added above must keep that
                // same suffix for this trim to stay correct.
                strWhere = strWhere.Substring(0, strWhere.Length - 5);
                // The finished query for df_p_id 7 is "SELECT * FROM [Product] WHERE p_id='7'".
                string strSql = "SELECT * FROM [Product]" + strWhere;

                try
                {
                    // This overload names ClsFenmevik.connectionString explicitly. Otherwise it
                    // builds a new engine per call, the same way the other overload does.
                    SqlEngine DBEngine = new SqlEngine(ClsFenmevik.connectionString);
                    if (!DBEngine.ReadData(strSql, out SqlDataReader r))
                        throw new Exception("Error in Get function");

                    // Only the first row is used. Since the lookup is by p_id, any further rows
                    // the reader may hold are ignored.
                    if (r.Read())
                    {

                        // The same column-by-column mapping as the other overload follows, but it
                        // writes into this instance. p_id again falls back to 0 on NULL, while
                        // every other column falls back to null.
                        if (!Convert.IsDBNull(r["p_id"]))
                            p_id = Convert.ToInt32(r["p_id"].ToString());
                        else
                            p_id = 0;
                        oldData.p_id = p_id;

                        if (!Convert.IsDBNull(r["p_title_eng"]))
                            p_title_eng = Convert.ToString(r["p_title_eng"].ToString());
                        else
                            p_title_eng = null;
                        oldData.p_title_eng = p_title_eng;

                        if (!Convert.IsDBNull(r["p_title_ar"]))
                            p_title_ar = Convert.ToString(r["p_title_ar"].ToString());
                        else
                            p_title_ar = null;
                        oldData.p_title_ar = p_title_ar;

                        if (!Convert.IsDBNull(r["p_code"]))
                            p_code = Convert.ToString(r["p_code"].ToString());
                        else
                            p_code = null;
                        oldData.p_code = p_code;

                        // The decimal, integer and byte columns here go through the same ToString
                        // and Convert parse, using the current culture for both steps.
                        if (!Convert.IsDBNull(r["p_price"]))
                            p_price = Convert.ToDecimal(r["p_price"].ToString());
                        else
                            p_price = null;
                        oldData.p_price = p_price;

                        if (!Convert.IsDBNull(r["P_priceString"]))
                            P_priceString = Convert.ToString(r["P_priceString"].ToString());
                        else
                            P_priceString = null;
                        oldData.P_priceString = P_priceString;

                        if (!Convert.IsDBNull(r["p_url"]))
                            p_url = Convert.ToString(r["p_url"].ToString());
                        else
                            p_url = null;
                        oldData.p_url = p_url;

                        if (!Convert.IsDBNull(r["p_subcateg_id"]))
                            p_subcateg_id = Convert.ToInt32(r["p_subcateg_id"].ToString());
                        else
                            p_subcateg_id = null;
                        oldData.p_subcateg_id = p_subcateg_id;

                        if (!Convert.IsDBNull(r["p_categ_id"]))
                            p_categ_id = Convert.ToInt32(r["p_categ_id"].ToString());
                        else
                            p_categ_id = null;
                        oldData.p_categ_id = p_categ_id;

                        if (!Convert.IsDBNull(r["p_EAN_13"]))
                            p_EAN_13 = Convert.ToString(r["p_EAN_13"].ToString());
                        else
                            p_EAN_13 = null;
                        oldData.p_EAN_13 = p_EAN_13;

                        if (!Convert.IsDBNull(r["p_UPC_A"]))
                            p_UPC_A = Convert.ToString(r["p_UPC_A"].ToString());
                        else
                            p_UPC_A = null;
                        oldData.p_UPC_A = p_UPC_A;

                        if (!Convert.IsDBNull(r["p_itemEAN"]))
                            p_itemEAN = Convert.ToString(r["p_itemEAN"].ToString());
                        else
                            p_itemEAN = null;
                        oldData.p_itemEAN = p_itemEAN;

                        if (!Convert.IsDBNull(r["p_EAN_8"]))
                            p_EAN_8 = Convert.ToString(r["p_EAN_8"].ToString());
                        else
                            p_EAN_8 = null;
                        oldData.p_EAN_8 = p_EAN_8;

                        if (!Convert.IsDBNull(r["p_SKU"]))
                            p_SKU = Convert.ToString(r["p_SKU"].ToString());
                        else
                            p_SKU = null;
                        oldData.p_SKU = p_SKU;

                        if (!Convert.IsDBNull(r["p_Model"]))
                            p_Model = Convert.ToString(r["p_Model"].ToString());
                        else
                            p_Model = null;
                        oldData.p_Model = p_Model;

                        if (!Convert.IsDBNull(r["p_IDinSite"]))
                            p_IDinSite = Convert.ToInt64(r["p_IDinSite"].ToString());
                        else
                            p_IDinSite = null;
                        oldData.p_IDinSite = p_IDinSite;

                        // As in the other overload, dates are taken straight from the reader
                        // object rather than parsed from text.
                        if (!Convert.IsDBNull(r["p_last_ipdate_date"]))
                            p_last_ipdate_date = Convert.ToDateTime(r["p_last_ipdate_date"]);
                        else
                            p_last_ipdate_date = null;
                        oldData.p_last_ipdate_date = p_last_ipdate_date;

                        if (!Convert.IsDBNull(r["p_status"]))
                            p_status = Convert.ToByte(r["p_status"].ToString());
                        else
                            p_status = null;
                        oldData.p_status = p_status;

                        if (!Convert.IsDBNull(r["p_ChkDifferentItem"]))
                            p_ChkDifferentItem = Convert.ToString(r["p_ChkDifferentItem"].ToString());
                        else
                            p_ChkDifferentItem = null;
                        oldData.p_ChkDifferentItem = p_ChkDifferentItem;

                        if (!Convert.IsDBNull(r["p_market_id"]))
                            p_market_id = Convert.ToInt32(r["p_market_id"].ToString());
                        else
                            p_market_id = null;
                        oldData.p_market_id = p_market_id;

                        if (!Convert.IsDBNull(r["p_excelproduct_id"]))
                            p_excelproduct_id = Convert.ToInt64(r["p_excelproduct_id"].ToString());
                        else
                            p_excelproduct_id = null;
                        oldData.p_excelproduct_id = p_excelproduct_id;

                        if (!Convert.IsDBNull(r["p_edit"]))
                            p_edit = Convert.ToByte(r["p_edit"].ToString());
                        else
                            p_edit = null;
                        oldData.p_edit = p_edit;

                        if (!Convert.IsDBNull(r["p_item_type"]))
                            p_item_type = Convert.ToInt64(r["p_item_type"].ToString());
                        else
                            p_item_type = null;
                        oldData.p_item_type = p_item_type;

                        if (!Convert.IsDBNull(r["p_size"]))
                            p_size = Convert.ToInt32(r["p_size"].ToString());
                        else
                            p_size = null;
                        oldData.p_size = p_size;

                        if (!Convert.IsDBNull(r["p_brand_en"]))
                            p_brand_en = Convert.ToString(r["p_brand_en"].ToString());
                        else
                            p_brand_en = null;
                        oldData.p_brand_en = p_brand_en;

                        if (!Convert.IsDBNull(r["p_brand_ar"]))
                            p_brand_ar = Convert.ToString(r["p_brand_ar"].ToString());
                        else
                            p_brand_ar = null;
                        oldData.p_brand_ar = p_brand_ar;

                        if (!Convert.IsDBNull(r["p_seller_en"]))
                            p_seller_en = Convert.ToString(r["p_seller_en"].ToString());
                        else
                            p_seller_en = null;
                        oldData.p_seller_en = p_seller_en;

                        if (!Convert.IsDBNull(r["p_seller_ar"]))
                            p_seller_ar = Convert.ToString(r["p_seller_ar"].ToString());
                        else
                            p_seller_ar = null;
                        oldData.p_seller_ar = p_seller_ar;

                        if (!Convert.IsDBNull(r["p_Is_shiped"]))
                            p_Is_shiped = Convert.ToInt32(r["p_Is_shiped"].ToString());
                        else
                            p_Is_shiped = null;
                        oldData.p_Is_shiped = p_Is_shiped;

                        if (!Convert.IsDBNull(r["p_pricebefore_discount"]))
                            p_pricebefore_discount = Convert.ToDecimal(r["p_pricebefore_discount"].ToString());
                        else
                            p_pricebefore_discount = null;
                        oldData.p_pricebefore_discount = p_pricebefore_discount;

                        if (!Convert.IsDBNull(r["p_discount_startdate"]))
                            p_discount_startdate = Convert.ToDateTime(r["p_discount_startdate"]);
                        else
                            p_discount_startdate = null;
                        oldData.p_discount_startdate = p_discount_startdate;

                        if (!Convert.IsDBNull(r["p_discount_expirydate"]))
                            p_discount_expirydate = Convert.ToDateTime(r["p_discount_expirydate"]);
                        else
                            p_discount_expirydate = null;
                        oldData.p_discount_expirydate = p_discount_expirydate;

                        if (!Convert.IsDBNull(r["p_discount_priceString"]))
                            p_discount_priceString = Convert.ToString(r["p_discount_priceString"].ToString());
                        else
                            p_discount_priceString = null;
                        oldData.p_discount_priceString = p_discount_priceString;
                        // Called after the last field and its oldData copy are set, so it runs
                        // only when every value loaded without an exception.
                        ResetChangesFlags();
                    }
                    else 
                    {
                        // The reader is closed here because the throw on the next line skips the
                        // Close call after the if-else.
                        r.Close();
                        throw new Exception("Record not found");
                    }
                    // Normal path. The reader is closed only after every column has been read,
                    // because the reader gives access only to the current row while it is open.
                    r.Close();

                    return true;
                }
                catch (Exception e)
                {
                    // The inner catch handles failures from the query, a missing row and the
                    // conversions. With debugMode on, the message box appears here first.
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(e.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                        throw e;
                }

                // Reached when the inner catch swallowed the exception, so a missing row or a
                // failed conversion gives false, not an exception.
                return false;
            }
            catch (Exception e)
            {
                // Catches anything thrown outside the inner try, and also any exception the inner
                // catch rethrew. In the rethrow case, with debugMode on, the same message is shown
                // a second time before it is rethrown again.
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw e;
            }
            // Reached only when the outer catch ran and did not rethrow. The instance may already
            // hold some values from a load that failed partway.
            return false;
        }
    }
}
