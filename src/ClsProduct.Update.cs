/*
 * Writes a product object's pending edits back to the [Product] table as one UPDATE statement.
 * Update runs the statement at once, and UpdateSqlCommands queues it into lists supplied by the
 * caller. Both methods check each column's changed flag, add a SET clause only for flagged
 * columns, and key the row by p_id. After the statement runs or is queued, the current values are
 * copied into the oldData snapshot and ResetChangesFlags is called, so these methods share state
 * with the rest of the partial class. Replication follows only when both replicationActive
 * switches are on.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using System;
using Microsoft.Win32;
using System.IO;
using System.Security.Principal;

public static partial class ClsFenmevik
{
    public partial class ClsProduct
    {
        /// <summary>
        /// Each property returns its own name as the column name, so callers can refer to [Product]
        /// columns without typing literal strings; P_priceString keeps its capital P to match the
        /// column name used in the UPDATE text below.
        /// </summary>
        public static class Column_Names
        {
            public static string p_id { get { return "p_id"; } }
            public static string p_title_eng { get { return "p_title_eng"; } }
            public static string p_title_ar { get { return "p_title_ar"; } }
            public static string p_code { get { return "p_code"; } }
            public static string p_price { get { return "p_price"; } }
            public static string P_priceString { get { return "P_priceString"; } }
            public static string p_url { get { return "p_url"; } }
            public static string p_subcateg_id { get { return "p_subcateg_id"; } }
            public static string p_categ_id { get { return "p_categ_id"; } }
            public static string p_EAN_13 { get { return "p_EAN_13"; } }
            public static string p_UPC_A { get { return "p_UPC_A"; } }
            public static string p_itemEAN { get { return "p_itemEAN"; } }
            public static string p_EAN_8 { get { return "p_EAN_8"; } }
            public static string p_SKU { get { return "p_SKU"; } }
            public static string p_Model { get { return "p_Model"; } }
            public static string p_IDinSite { get { return "p_IDinSite"; } }
            public static string p_last_ipdate_date { get { return "p_last_ipdate_date"; } }
            public static string p_status { get { return "p_status"; } }
            public static string p_ChkDifferentItem { get { return "p_ChkDifferentItem"; } }
            public static string p_market_id { get { return "p_market_id"; } }
            public static string p_excelproduct_id { get { return "p_excelproduct_id"; } }
            public static string p_edit { get { return "p_edit"; } }
            public static string p_item_type { get { return "p_item_type"; } }
            public static string p_size { get { return "p_size"; } }
            public static string p_brand_en { get { return "p_brand_en"; } }
            public static string p_brand_ar { get { return "p_brand_ar"; } }
            public static string p_seller_en { get { return "p_seller_en"; } }
            public static string p_seller_ar { get { return "p_seller_ar"; } }
            public static string p_Is_shiped { get { return "p_Is_shiped"; } }
            public static string p_pricebefore_discount { get { return "p_pricebefore_discount"; } }
            public static string p_discount_startdate { get { return "p_discount_startdate"; } }
            public static string p_discount_expirydate { get { return "p_discount_expirydate"; } }
            public static string p_discount_priceString { get { return "p_discount_priceString"; } }
        }
        //*************************************
        //             Update
        //*************************************
		
		[Serializable()]private class OldData
		{
			/// <summary>
			/// OldData holds one field per [Product] column, with nullable types for value columns
			/// so a database null can be kept. Update and UpdateSqlCommands fill it after each
			/// save; until then every field is null except p_id, which starts at 0.
			/// </summary>
			public int p_id = 0;
			public string p_title_eng  = null;
			public string p_title_ar  = null;
			public string p_code  = null;
			public Nullable<decimal> p_price  = null;
			public string P_priceString  = null;
			public string p_url  = null;
			public Nullable<int> p_subcateg_id  = null;
			public Nullable<int> p_categ_id  = null;
			public string p_EAN_13  = null;
			public string p_UPC_A  = null;
			public string p_itemEAN  = null;
			public string p_EAN_8  = null;
			public string p_SKU  = null;
			public string p_Model  = null;
			public Nullable<long> p_IDinSite  = null;
			public Nullable<DateTime> p_last_ipdate_date  = null;
			public Nullable<byte> p_status  = null;
			public string p_ChkDifferentItem  = null;
			public Nullable<int> p_market_id  = null;
			public Nullable<long> p_excelproduct_id  = null;
			public Nullable<byte> p_edit  = null;
			public Nullable<long> p_item_type  = null;
			public Nullable<int> p_size  = null;
			public string p_brand_en  = null;
			public string p_brand_ar  = null;
			public string p_seller_en  = null;
			public string p_seller_ar  = null;
			public Nullable<int> p_Is_shiped  = null;
			public Nullable<decimal> p_pricebefore_discount  = null;
			public Nullable<DateTime> p_discount_startdate  = null;
			public Nullable<DateTime> p_discount_expirydate  = null;
			public string p_discount_priceString  = null;
		}
		
		/// <summary>
		/// Per-class switch for replication. Update and UpdateSqlCommands replicate only when both
		/// this and ClsFenmevik.replicationActive are true, so either one alone can turn it off.
		/// </summary>
		public static bool replicationActive = true;
		
		/// <summary>
		/// Runs the UPDATE at once through ClsFenmevik.sqlEngine and returns true on success or
		/// when nothing changed. Any failure, including a false result from NonQueryCommand, lands
		/// in the catch and gives false, unless debugExceptionsMode rethrows it.
		/// </summary>
		public bool Update ()
        {
            // Clauses are appended after SET, then the trailing comma is cut and the WHERE part is
            // added.
            string SQLcomm = "UPDATE [Product] SET ";
            SqlParameter uParam;
            // uParamCol collects one SqlParameter for each changed text column whose value is not
            // null; its count later picks which NonQueryCommand and Replicate overload is used.
            ArrayList uParamCol = new ArrayList();

            string uUpdateText;
            try
            {
                // Each column follows the same rule. It is skipped unless its _changed flag is
                // set, written as a literal null when the df_ value is null, and otherwise sent as
                // a named parameter (text columns) or inlined (numbers and dates). For example,
                // p_title_eng set to a name and p_code set to null give
                // "p_title_eng=@p_title_eng,p_code=null," with one parameter.
                uUpdateText = "";
                // Passing a string value lets SqlParameter infer an nvarchar type from it, so text
                // columns never go into the SQL text itself.
                if (p_title_eng_changed) { if (df_p_title_eng == null) uUpdateText += "p_title_eng=null,"; else { uParam = new SqlParameter("@p_title_eng", df_p_title_eng); uParamCol.Add(uParam); uUpdateText += "p_title_eng=@p_title_eng,"; } }
                if (p_title_ar_changed) { if (df_p_title_ar == null) uUpdateText += "p_title_ar=null,"; else { uParam = new SqlParameter("@p_title_ar", df_p_title_ar); uParamCol.Add(uParam); uUpdateText += "p_title_ar=@p_title_ar,"; } }
                if (p_code_changed) { if (df_p_code == null) uUpdateText += "p_code=null,"; else { uParam = new SqlParameter("@p_code", df_p_code); uParamCol.Add(uParam); uUpdateText += "p_code=@p_code,"; } }
                // Numeric and date columns are inlined as N'...' text, and the server converts
                // that text to the column type. For example, a price of 12.5 gives
                // "p_price=N'12.5',"; decimals and dates are written in invariant form.
                if (p_price_changed) { if (df_p_price == null) uUpdateText += "p_price=null,"; else uUpdateText += "p_price=N'" + df_p_price.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',"; }
                if (P_priceString_changed) { if (df_P_priceString == null) uUpdateText += "P_priceString=null,"; else { uParam = new SqlParameter("@P_priceString", df_P_priceString); uParamCol.Add(uParam); uUpdateText += "P_priceString=@P_priceString,"; } }
                if (p_url_changed) { if (df_p_url == null) uUpdateText += "p_url=null,"; else { uParam = new SqlParameter("@p_url", df_p_url); uParamCol.Add(uParam); uUpdateText += "p_url=@p_url,"; } }
                // Integer ids are inlined through ToString on the nullable value, so 42 becomes
                // p_subcateg_id=N'42'.
                if (p_subcateg_id_changed) { if (df_p_subcateg_id == null) uUpdateText += "p_subcateg_id=null,"; else uUpdateText += "p_subcateg_id=N'" + df_p_subcateg_id.ToString() + "',"; }
                if (p_categ_id_changed) { if (df_p_categ_id == null) uUpdateText += "p_categ_id=null,"; else uUpdateText += "p_categ_id=N'" + df_p_categ_id.ToString() + "',"; }
                if (p_EAN_13_changed) { if (df_p_EAN_13 == null) uUpdateText += "p_EAN_13=null,"; else { uParam = new SqlParameter("@p_EAN_13", df_p_EAN_13); uParamCol.Add(uParam); uUpdateText += "p_EAN_13=@p_EAN_13,"; } }
                if (p_UPC_A_changed) { if (df_p_UPC_A == null) uUpdateText += "p_UPC_A=null,"; else { uParam = new SqlParameter("@p_UPC_A", df_p_UPC_A); uParamCol.Add(uParam); uUpdateText += "p_UPC_A=@p_UPC_A,"; } }
                if (p_itemEAN_changed) { if (df_p_itemEAN == null) uUpdateText += "p_itemEAN=null,"; else { uParam = new SqlParameter("@p_itemEAN", df_p_itemEAN); uParamCol.Add(uParam); uUpdateText += "p_itemEAN=@p_itemEAN,"; } }
                if (p_EAN_8_changed) { if (df_p_EAN_8 == null) uUpdateText += "p_EAN_8=null,"; else { uParam = new SqlParameter("@p_EAN_8", df_p_EAN_8); uParamCol.Add(uParam); uUpdateText += "p_EAN_8=@p_EAN_8,"; } }
                if (p_SKU_changed) { if (df_p_SKU == null) uUpdateText += "p_SKU=null,"; else { uParam = new SqlParameter("@p_SKU", df_p_SKU); uParamCol.Add(uParam); uUpdateText += "p_SKU=@p_SKU,"; } }
                if (p_Model_changed) { if (df_p_Model == null) uUpdateText += "p_Model=null,"; else { uParam = new SqlParameter("@p_Model", df_p_Model); uParamCol.Add(uParam); uUpdateText += "p_Model=@p_Model,"; } }
                // p_IDinSite is a long, so a value such as 1234567890123 is inlined as
                // N'1234567890123'.
                if (p_IDinSite_changed) { if (df_p_IDinSite == null) uUpdateText += "p_IDinSite=null,"; else uUpdateText += "p_IDinSite=N'" + df_p_IDinSite.ToString() + "',"; }
                // The date text here is ISO 8601, which the server reads the same under every
                // date format setting.
                if (p_last_ipdate_date_changed) { if (df_p_last_ipdate_date == null) uUpdateText += "p_last_ipdate_date=null,"; else uUpdateText += "p_last_ipdate_date=N'" + df_p_last_ipdate_date.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',"; }
                // p_status and p_edit are bytes, so their inlined text is always a number from 0
                // to 255.
                if (p_status_changed) { if (df_p_status == null) uUpdateText += "p_status=null,"; else uUpdateText += "p_status=N'" + df_p_status.ToString() + "',"; }
                if (p_ChkDifferentItem_changed) { if (df_p_ChkDifferentItem == null) uUpdateText += "p_ChkDifferentItem=null,"; else { uParam = new SqlParameter("@p_ChkDifferentItem", df_p_ChkDifferentItem); uParamCol.Add(uParam); uUpdateText += "p_ChkDifferentItem=@p_ChkDifferentItem,"; } }
                if (p_market_id_changed) { if (df_p_market_id == null) uUpdateText += "p_market_id=null,"; else uUpdateText += "p_market_id=N'" + df_p_market_id.ToString() + "',"; }
                if (p_excelproduct_id_changed) { if (df_p_excelproduct_id == null) uUpdateText += "p_excelproduct_id=null,"; else uUpdateText += "p_excelproduct_id=N'" + df_p_excelproduct_id.ToString() + "',"; }
                if (p_edit_changed) { if (df_p_edit == null) uUpdateText += "p_edit=null,"; else uUpdateText += "p_edit=N'" + df_p_edit.ToString() + "',"; }
                if (p_item_type_changed) { if (df_p_item_type == null) uUpdateText += "p_item_type=null,"; else uUpdateText += "p_item_type=N'" + df_p_item_type.ToString() + "',"; }
                if (p_size_changed) { if (df_p_size == null) uUpdateText += "p_size=null,"; else uUpdateText += "p_size=N'" + df_p_size.ToString() + "',"; }
                if (p_brand_en_changed) { if (df_p_brand_en == null) uUpdateText += "p_brand_en=null,"; else { uParam = new SqlParameter("@p_brand_en", df_p_brand_en); uParamCol.Add(uParam); uUpdateText += "p_brand_en=@p_brand_en,"; } }
                if (p_brand_ar_changed) { if (df_p_brand_ar == null) uUpdateText += "p_brand_ar=null,"; else { uParam = new SqlParameter("@p_brand_ar", df_p_brand_ar); uParamCol.Add(uParam); uUpdateText += "p_brand_ar=@p_brand_ar,"; } }
                if (p_seller_en_changed) { if (df_p_seller_en == null) uUpdateText += "p_seller_en=null,"; else { uParam = new SqlParameter("@p_seller_en", df_p_seller_en); uParamCol.Add(uParam); uUpdateText += "p_seller_en=@p_seller_en,"; } }
                if (p_seller_ar_changed) { if (df_p_seller_ar == null) uUpdateText += "p_seller_ar=null,"; else { uParam = new SqlParameter("@p_seller_ar", df_p_seller_ar); uParamCol.Add(uParam); uUpdateText += "p_seller_ar=@p_seller_ar,"; } }
                if (p_Is_shiped_changed) { if (df_p_Is_shiped == null) uUpdateText += "p_Is_shiped=null,"; else uUpdateText += "p_Is_shiped=N'" + df_p_Is_shiped.ToString() + "',"; }
                // Like p_price, the pre-discount decimal is written in invariant form, so 99.95
                // stays 99.95 rather than 99,95 under a culture that uses a decimal comma.
                if (p_pricebefore_discount_changed) { if (df_p_pricebefore_discount == null) uUpdateText += "p_pricebefore_discount=null,"; else uUpdateText += "p_pricebefore_discount=N'" + df_p_pricebefore_discount.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',"; }
                // Both discount dates use the same ISO text with milliseconds as
                // p_last_ipdate_date.
                if (p_discount_startdate_changed) { if (df_p_discount_startdate == null) uUpdateText += "p_discount_startdate=null,"; else uUpdateText += "p_discount_startdate=N'" + df_p_discount_startdate.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',"; }
                if (p_discount_expirydate_changed) { if (df_p_discount_expirydate == null) uUpdateText += "p_discount_expirydate=null,"; else uUpdateText += "p_discount_expirydate=N'" + df_p_discount_expirydate.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',"; }
                if (p_discount_priceString_changed) { if (df_p_discount_priceString == null) uUpdateText += "p_discount_priceString=null,"; else { uParam = new SqlParameter("@p_discount_priceString", df_p_discount_priceString); uParamCol.Add(uParam); uUpdateText += "p_discount_priceString=@p_discount_priceString,"; } }
                // With no flag set, the method reports success without touching the database, the
                // snapshot, the flags or replication.
                if (uUpdateText == "") return true;
                SQLcomm += uUpdateText;
                // Every clause ends in a comma, so only the last one is removed, which keeps the
                // SET list valid.
                if (SQLcomm[SQLcomm.Length - 1] == ',') SQLcomm = SQLcomm.Substring(0, SQLcomm.Length - 1);

                // The key clause is built as " WHERE p_id='7' AND ", and then the last five
                // characters, " AND ", are cut, leaving " WHERE p_id='7'". The quoted id is text
                // that the server converts to match the key column.
                uUpdateText = " WHERE ";
                uUpdateText += "p_id='" + df_p_id.ToString() + "' AND ";
                uUpdateText = uUpdateText.Substring(0, uUpdateText.Length - 5);
                // With p_id 7 and only p_title_eng and p_price (12.5) changed, the final text is
                // UPDATE [Product] SET p_title_eng=@p_title_eng,p_price=N'12.5' WHERE p_id='7',
                // with one parameter in uParamCol.
                SQLcomm += uUpdateText;

                // If every changed column is inlined or null, the statement has no parameters and
                // goes through the text-only overload; otherwise the parameter list travels with
                // it.
                if (uParamCol.Count == 0)
                {
                    // A false return becomes an exception so it reaches the catch. That skips the
                    // snapshot, the flag reset and replication, and leaves the pending changes
                    // flagged for a later call.
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(SQLcomm))
                        throw new Exception("Error in Update function");
                }
                else
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(SQLcomm, uParamCol))
                        throw new Exception("Error in Update function");
                }

                // The current p_ values are copied into oldData only after the row is written, so
                // the snapshot matches what the database now holds. p_id is copied too, although
                // it never appears in the SET list.
                oldData.p_id = p_id;
                oldData.p_title_eng = p_title_eng;
                oldData.p_title_ar = p_title_ar;
                oldData.p_code = p_code;
                oldData.p_price = p_price;
                oldData.P_priceString = P_priceString;
                oldData.p_url = p_url;
                oldData.p_subcateg_id = p_subcateg_id;
                oldData.p_categ_id = p_categ_id;
                oldData.p_EAN_13 = p_EAN_13;
                oldData.p_UPC_A = p_UPC_A;
                oldData.p_itemEAN = p_itemEAN;
                oldData.p_EAN_8 = p_EAN_8;
                oldData.p_SKU = p_SKU;
                oldData.p_Model = p_Model;
                oldData.p_IDinSite = p_IDinSite;
                oldData.p_last_ipdate_date = p_last_ipdate_date;
                oldData.p_status = p_status;
                oldData.p_ChkDifferentItem = p_ChkDifferentItem;
                oldData.p_market_id = p_market_id;
                oldData.p_excelproduct_id = p_excelproduct_id;
                oldData.p_edit = p_edit;
                oldData.p_item_type = p_item_type;
                oldData.p_size = p_size;
                oldData.p_brand_en = p_brand_en;
                oldData.p_brand_ar = p_brand_ar;
                oldData.p_seller_en = p_seller_en;
                oldData.p_seller_ar = p_seller_ar;
                oldData.p_Is_shiped = p_Is_shiped;
                oldData.p_pricebefore_discount = p_pricebefore_discount;
                oldData.p_discount_startdate = p_discount_startdate;
                oldData.p_discount_expirydate = p_discount_expirydate;
                oldData.p_discount_priceString = p_discount_priceString;
                // ResetChangesFlags is called after the snapshot and only on success; the next
                // Update builds its SET list from whatever flags are set after this point.
                ResetChangesFlags();

                // Replication reuses the exact SQL text and the same parameter list that ran
                // locally, and it is reached only after the local write succeeded.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (uParamCol.Count == 0)
                            ClsFenmevik.Replicate(SQLcomm);
                        else 
                            ClsFenmevik.Replicate(SQLcomm, uParamCol);
                return true;
            }
            catch (Exception uEx)
            {
                // In debugMode the error text is shown in a message box first; the method then
                // either rethrows (debugExceptionsMode) or falls through to return false.
                if (ClsFenmevik.debugMode) MessageBox.Show(uEx.Message);
                if (ClsFenmevik.debugExceptionsMode) throw uEx;
            }
            // Reached only from the catch, because the successful path has already returned true.
            return false;
        }
		
		/// <summary>
		/// Builds the same UPDATE as Update but does not run it. The SQL string goes into
		/// transactions and its parameter list into parameters, so the caller can execute them
		/// later. Returns true when the command is queued or nothing changed, and false on a caught
		/// error.
		/// </summary>
		public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string SQLcomm = "UPDATE [Product] SET ";
            SqlParameter uParam;
            ArrayList uParamCol = new ArrayList();

            string uUpdateText;
            try
            {
                // The clause building below matches Update column for column, so any change to one
                // method's text or parameter handling needs the same change in the other.
                uUpdateText = "";
                if (p_title_eng_changed) { if (df_p_title_eng == null) uUpdateText += "p_title_eng=null,"; else { uParam = new SqlParameter("@p_title_eng", df_p_title_eng); uParamCol.Add(uParam); uUpdateText += "p_title_eng=@p_title_eng,"; } }
                if (p_title_ar_changed) { if (df_p_title_ar == null) uUpdateText += "p_title_ar=null,"; else { uParam = new SqlParameter("@p_title_ar", df_p_title_ar); uParamCol.Add(uParam); uUpdateText += "p_title_ar=@p_title_ar,"; } }
                if (p_code_changed) { if (df_p_code == null) uUpdateText += "p_code=null,"; else { uParam = new SqlParameter("@p_code", df_p_code); uParamCol.Add(uParam); uUpdateText += "p_code=@p_code,"; } }
                if (p_price_changed) { if (df_p_price == null) uUpdateText += "p_price=null,"; else uUpdateText += "p_price=N'" + df_p_price.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',"; }
                if (P_priceString_changed) { if (df_P_priceString == null) uUpdateText += "P_priceString=null,"; else { uParam = new SqlParameter("@P_priceString", df_P_priceString); uParamCol.Add(uParam); uUpdateText += "P_priceString=@P_priceString,"; } }
                if (p_url_changed) { if (df_p_url == null) uUpdateText += "p_url=null,"; else { uParam = new SqlParameter("@p_url", df_p_url); uParamCol.Add(uParam); uUpdateText += "p_url=@p_url,"; } }
                if (p_subcateg_id_changed) { if (df_p_subcateg_id == null) uUpdateText += "p_subcateg_id=null,"; else uUpdateText += "p_subcateg_id=N'" + df_p_subcateg_id.ToString() + "',"; }
                if (p_categ_id_changed) { if (df_p_categ_id == null) uUpdateText += "p_categ_id=null,"; else uUpdateText += "p_categ_id=N'" + df_p_categ_id.ToString() + "',"; }
                if (p_EAN_13_changed) { if (df_p_EAN_13 == null) uUpdateText += "p_EAN_13=null,"; else { uParam = new SqlParameter("@p_EAN_13", df_p_EAN_13); uParamCol.Add(uParam); uUpdateText += "p_EAN_13=@p_EAN_13,"; } }
                if (p_UPC_A_changed) { if (df_p_UPC_A == null) uUpdateText += "p_UPC_A=null,"; else { uParam = new SqlParameter("@p_UPC_A", df_p_UPC_A); uParamCol.Add(uParam); uUpdateText += "p_UPC_A=@p_UPC_A,"; } }
                if (p_itemEAN_changed) { if (df_p_itemEAN == null) uUpdateText += "p_itemEAN=null,"; else { uParam = new SqlParameter("@p_itemEAN", df_p_itemEAN); uParamCol.Add(uParam); uUpdateText += "p_itemEAN=@p_itemEAN,"; } }
                if (p_EAN_8_changed) { if (df_p_EAN_8 == null) uUpdateText += "p_EAN_8=null,"; else { uParam = new SqlParameter("@p_EAN_8", df_p_EAN_8); uParamCol.Add(uParam); uUpdateText += "p_EAN_8=@p_EAN_8,"; } }
                if (p_SKU_changed) { if (df_p_SKU == null) uUpdateText += "p_SKU=null,"; else { uParam = new SqlParameter("@p_SKU", df_p_SKU); uParamCol.Add(uParam); uUpdateText += "p_SKU=@p_SKU,"; } }
                if (p_Model_changed) { if (df_p_Model == null) uUpdateText += "p_Model=null,"; else { uParam = new SqlParameter("@p_Model", df_p_Model); uParamCol.Add(uParam); uUpdateText += "p_Model=@p_Model,"; } }
                if (p_IDinSite_changed) { if (df_p_IDinSite == null) uUpdateText += "p_IDinSite=null,"; else uUpdateText += "p_IDinSite=N'" + df_p_IDinSite.ToString() + "',"; }
                if (p_last_ipdate_date_changed) { if (df_p_last_ipdate_date == null) uUpdateText += "p_last_ipdate_date=null,"; else uUpdateText += "p_last_ipdate_date=N'" + df_p_last_ipdate_date.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',"; }
                if (p_status_changed) { if (df_p_status == null) uUpdateText += "p_status=null,"; else uUpdateText += "p_status=N'" + df_p_status.ToString() + "',"; }
                if (p_ChkDifferentItem_changed) { if (df_p_ChkDifferentItem == null) uUpdateText += "p_ChkDifferentItem=null,"; else { uParam = new SqlParameter("@p_ChkDifferentItem", df_p_ChkDifferentItem); uParamCol.Add(uParam); uUpdateText += "p_ChkDifferentItem=@p_ChkDifferentItem,"; } }
                if (p_market_id_changed) { if (df_p_market_id == null) uUpdateText += "p_market_id=null,"; else uUpdateText += "p_market_id=N'" + df_p_market_id.ToString() + "',"; }
                if (p_excelproduct_id_changed) { if (df_p_excelproduct_id == null) uUpdateText += "p_excelproduct_id=null,"; else uUpdateText += "p_excelproduct_id=N'" + df_p_excelproduct_id.ToString() + "',"; }
                if (p_edit_changed) { if (df_p_edit == null) uUpdateText += "p_edit=null,"; else uUpdateText += "p_edit=N'" + df_p_edit.ToString() + "',"; }
                if (p_item_type_changed) { if (df_p_item_type == null) uUpdateText += "p_item_type=null,"; else uUpdateText += "p_item_type=N'" + df_p_item_type.ToString() + "',"; }
                if (p_size_changed) { if (df_p_size == null) uUpdateText += "p_size=null,"; else uUpdateText += "p_size=N'" + df_p_size.ToString() + "',"; }
                if (p_brand_en_changed) { if (df_p_brand_en == null) uUpdateText += "p_brand_en=null,"; else { uParam = new SqlParameter("@p_brand_en", df_p_brand_en); uParamCol.Add(uParam); uUpdateText += "p_brand_en=@p_brand_en,"; } }
                if (p_brand_ar_changed) { if (df_p_brand_ar == null) uUpdateText += "p_brand_ar=null,"; else { uParam = new SqlParameter("@p_brand_ar", df_p_brand_ar); uParamCol.Add(uParam); uUpdateText += "p_brand_ar=@p_brand_ar,"; } }
                if (p_seller_en_changed) { if (df_p_seller_en == null) uUpdateText += "p_seller_en=null,"; else { uParam = new SqlParameter("@p_seller_en", df_p_seller_en); uParamCol.Add(uParam); uUpdateText += "p_seller_en=@p_seller_en,"; } }
                if (p_seller_ar_changed) { if (df_p_seller_ar == null) uUpdateText += "p_seller_ar=null,"; else { uParam = new SqlParameter("@p_seller_ar", df_p_seller_ar); uParamCol.Add(uParam); uUpdateText += "p_seller_ar=@p_seller_ar,"; } }
                if (p_Is_shiped_changed) { if (df_p_Is_shiped == null) uUpdateText += "p_Is_shiped=null,"; else uUpdateText += "p_Is_shiped=N'" + df_p_Is_shiped.ToString() + "',"; }
                if (p_pricebefore_discount_changed) { if (df_p_pricebefore_discount == null) uUpdateText += "p_pricebefore_discount=null,"; else uUpdateText += "p_pricebefore_discount=N'" + df_p_pricebefore_discount.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',"; }
                if (p_discount_startdate_changed) { if (df_p_discount_startdate == null) uUpdateText += "p_discount_startdate=null,"; else uUpdateText += "p_discount_startdate=N'" + df_p_discount_startdate.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',"; }
                if (p_discount_expirydate_changed) { if (df_p_discount_expirydate == null) uUpdateText += "p_discount_expirydate=null,"; else uUpdateText += "p_discount_expirydate=N'" + df_p_discount_expirydate.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',"; }
                if (p_discount_priceString_changed) { if (df_p_discount_priceString == null) uUpdateText += "p_discount_priceString=null,"; else { uParam = new SqlParameter("@p_discount_priceString", df_p_discount_priceString); uParamCol.Add(uParam); uUpdateText += "p_discount_priceString=@p_discount_priceString,"; } }
                // With no changes, nothing is added to either list, so the lists grow only for
                // rows that need writing.
                if (uUpdateText == "") return true;
                SQLcomm += uUpdateText;
                if (SQLcomm[SQLcomm.Length - 1] == ',') SQLcomm = SQLcomm.Substring(0, SQLcomm.Length - 1);

                uUpdateText = " WHERE ";
                uUpdateText += "p_id='" + df_p_id.ToString() + "' AND ";
                uUpdateText = uUpdateText.Substring(0, uUpdateText.Length - 5);
                SQLcomm += uUpdateText;

                // A parameter list is added even when it is empty, so transactions and parameters
                // stay index-aligned: entry i of parameters belongs to entry i of transactions.
                transactions.Add(SQLcomm);
                parameters.Add(uParamCol);

                // The snapshot and the flag reset happen as soon as the command is queued, before
                // anything reaches the database, so from here on the object counts its edits as
                // saved. That holds only if the caller runs the queued commands.
                oldData.p_id = p_id;
                oldData.p_title_eng = p_title_eng;
                oldData.p_title_ar = p_title_ar;
                oldData.p_code = p_code;
                oldData.p_price = p_price;
                oldData.P_priceString = P_priceString;
                oldData.p_url = p_url;
                oldData.p_subcateg_id = p_subcateg_id;
                oldData.p_categ_id = p_categ_id;
                oldData.p_EAN_13 = p_EAN_13;
                oldData.p_UPC_A = p_UPC_A;
                oldData.p_itemEAN = p_itemEAN;
                oldData.p_EAN_8 = p_EAN_8;
                oldData.p_SKU = p_SKU;
                oldData.p_Model = p_Model;
                oldData.p_IDinSite = p_IDinSite;
                oldData.p_last_ipdate_date = p_last_ipdate_date;
                oldData.p_status = p_status;
                oldData.p_ChkDifferentItem = p_ChkDifferentItem;
                oldData.p_market_id = p_market_id;
                oldData.p_excelproduct_id = p_excelproduct_id;
                oldData.p_edit = p_edit;
                oldData.p_item_type = p_item_type;
                oldData.p_size = p_size;
                oldData.p_brand_en = p_brand_en;
                oldData.p_brand_ar = p_brand_ar;
                oldData.p_seller_en = p_seller_en;
                oldData.p_seller_ar = p_seller_ar;
                oldData.p_Is_shiped = p_Is_shiped;
                oldData.p_pricebefore_discount = p_pricebefore_discount;
                oldData.p_discount_startdate = p_discount_startdate;
                oldData.p_discount_expirydate = p_discount_expirydate;
                oldData.p_discount_priceString = p_discount_priceString;
                ResetChangesFlags();

                // ReplicateSqlCommands receives the same SQL, the parameters when there are any,
                // and both lists by reference.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (uParamCol.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(SQLcomm, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(SQLcomm, uParamCol, ref transactions, ref parameters);
                return true;
            }
            catch (Exception uEx)
            {
                // This method itself executes no database command, so errors here come from
                // building the text, from adding to the lists, or from the replication call.
                if (ClsFenmevik.debugMode) MessageBox.Show(uEx.Message);
                if (ClsFenmevik.debugExceptionsMode) throw uEx;
            }
            // Reached after a caught exception when debugExceptionsMode is off. If the failure
            // came after the lists were filled, they may already hold this row's command.
            return false;
        }
    }
}
