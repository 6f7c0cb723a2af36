/*
 * Holds the tracked product fields and loads one product from a data reader. Each property setter
 * writes its df_ backing field only when the new value differs from the copy in oldData, then
 * updates oldData and raises a matching _changed flag, so the flags mark which fields were given a
 * different value. GetRecord reads the next row of a caller-supplied SqlDataReader into a new
 * ClsProduct and copies each loaded value into oldData. It then calls ResetChangesFlags so the
 * loaded record starts with no flagged changes. The return value tells a read that ran (true) from
 * one that threw (false), and a null Product with true means the reader had no row left.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

public static partial class ClsFenmevik
{
    public partial class ClsProduct
    {
        /// <summary>
        /// The check is against oldData rather than the df_ field, and oldData is updated in the
        /// same step, so it holds the last value that passed the check. Example: with
        /// oldData.p_code "A1", assigning "A1" does nothing. Assigning "B2" sets both copies to
        /// "B2" and raises p_code_changed. Assigning "A1" afterwards sets both back to "A1", and
        /// the flag stays true because this setter never clears it.
        /// </summary>
        public string p_code { get { return df_p_code; } set { if (oldData.p_code != value) { df_p_code = value; oldData.p_code = value; p_code_changed = true; } } } 
        /// <summary>
        /// For nullable types the != is the lifted comparison, so null against null counts as equal
        /// and raises no flag, while null against 0 counts as a change.
        /// </summary>
        public decimal? p_price { get { return df_p_price; } set { if (oldData.p_price != value) { df_p_price = value; oldData.p_price = value; p_price_changed = true; } } } 
        /// <summary>
        /// The capital P matches the column name GetRecord looks up. A reader without a column of
        /// exactly that name makes GetRecord fail and return false.
        /// </summary>
        public string P_priceString { get { return df_P_priceString; } set { if (oldData.P_priceString != value) { df_P_priceString = value; oldData.P_priceString = value; P_priceString_changed = true; } } } 
        public string p_url { get { return df_p_url; } set { if (oldData.p_url != value) { df_p_url = value; oldData.p_url = value; p_url_changed = true; } } } 
        public int? p_subcateg_id { get { return df_p_subcateg_id; } set { if (oldData.p_subcateg_id != value) { df_p_subcateg_id = value; oldData.p_subcateg_id = value; p_subcateg_id_changed = true; } } } 
        public int? p_categ_id { get { return df_p_categ_id; } set { if (oldData.p_categ_id != value) { df_p_categ_id = value; oldData.p_categ_id = value; p_categ_id_changed = true; } } } 
        /// <summary>
        /// String != compares contents ordinally and case-sensitively, so replacing "ab" with "AB"
        /// counts as a change, while a different string instance with the same characters does not.
        /// </summary>
        public string p_EAN_13 { get { return df_p_EAN_13; } set { if (oldData.p_EAN_13 != value) { df_p_EAN_13 = value; oldData.p_EAN_13 = value; p_EAN_13_changed = true; } } } 
        public string p_UPC_A { get { return df_p_UPC_A; } set { if (oldData.p_UPC_A != value) { df_p_UPC_A = value; oldData.p_UPC_A = value; p_UPC_A_changed = true; } } } 
        public string p_itemEAN { get { return df_p_itemEAN; } set { if (oldData.p_itemEAN != value) { df_p_itemEAN = value; oldData.p_itemEAN = value; p_itemEAN_changed = true; } } } 
        public string p_EAN_8 { get { return df_p_EAN_8; } set { if (oldData.p_EAN_8 != value) { df_p_EAN_8 = value; oldData.p_EAN_8 = value; p_EAN_8_changed = true; } } } 
        public string p_SKU { get { return df_p_SKU; } set { if (oldData.p_SKU != value) { df_p_SKU = value; oldData.p_SKU = value; p_SKU_changed = true; } } } 
        public string p_Model { get { return df_p_Model; } set { if (oldData.p_Model != value) { df_p_Model = value; oldData.p_Model = value; p_Model_changed = true; } } } 
        public long? p_IDinSite { get { return df_p_IDinSite; } set { if (oldData.p_IDinSite != value) { df_p_IDinSite = value; oldData.p_IDinSite = value; p_IDinSite_changed = true; } } } 
        /// <summary>
        /// DateTime equality compares ticks only, so the same clock time with a different Kind,
        /// such as local versus UTC, counts as unchanged and raises no flag.
        /// </summary>
        public DateTime? p_last_ipdate_date { get { return df_p_last_ipdate_date; } set { if (oldData.p_last_ipdate_date != value) { df_p_last_ipdate_date = value; oldData.p_last_ipdate_date = value; p_last_ipdate_date_changed = true; } } } 
        public byte? p_status { get { return df_p_status; } set { if (oldData.p_status != value) { df_p_status = value; oldData.p_status = value; p_status_changed = true; } } } 
        public string p_ChkDifferentItem { get { return df_p_ChkDifferentItem; } set { if (oldData.p_ChkDifferentItem != value) { df_p_ChkDifferentItem = value; oldData.p_ChkDifferentItem = value; p_ChkDifferentItem_changed = true; } } } 
        public int? p_market_id { get { return df_p_market_id; } set { if (oldData.p_market_id != value) { df_p_market_id = value; oldData.p_market_id = value; p_market_id_changed = true; } } } 
        public long? p_excelproduct_id { get { return df_p_excelproduct_id; } set { if (oldData.p_excelproduct_id != value) { df_p_excelproduct_id = value; oldData.p_excelproduct_id = value; p_excelproduct_id_changed = true; } } } 
        public byte? p_edit { get { return df_p_edit; } set { if (oldData.p_edit != value) { df_p_edit = value; oldData.p_edit = value; p_edit_changed = true; } } } 
        public long? p_item_type { get { return df_p_item_type; } set { if (oldData.p_item_type != value) { df_p_item_type = value; oldData.p_item_type = value; p_item_type_changed = true; } } } 
        public int? p_size { get { return df_p_size; } set { if (oldData.p_size != value) { df_p_size = value; oldData.p_size = value; p_size_changed = true; } } } 
        public string p_brand_en { get { return df_p_brand_en; } set { if (oldData.p_brand_en != value) { df_p_brand_en = value; oldData.p_brand_en = value; p_brand_en_changed = true; } } } 
        public string p_brand_ar { get { return df_p_brand_ar; } set { if (oldData.p_brand_ar != value) { df_p_brand_ar = value; oldData.p_brand_ar = value; p_brand_ar_changed = true; } } } 
        public string p_seller_en { get { return df_p_seller_en; } set { if (oldData.p_seller_en != value) { df_p_seller_en = value; oldData.p_seller_en = value; p_seller_en_changed = true; } } } 
        public string p_seller_ar { get { return df_p_seller_ar; } set { if (oldData.p_seller_ar != value) { df_p_seller_ar = value; oldData.p_seller_ar = value; p_seller_ar_changed = true; } } } 
        public int? p_Is_shiped { get { return df_p_Is_shiped; } set { if (oldData.p_Is_shiped != value) { df_p_Is_shiped = value; oldData.p_Is_shiped = value; p_Is_shiped_changed = true; } } } 
        public decimal? p_pricebefore_discount { get { return df_p_pricebefore_discount; } set { if (oldData.p_pricebefore_discount != value) { df_p_pricebefore_discount = value; oldData.p_pricebefore_discount = value; p_pricebefore_discount_changed = true; } } } 
        public DateTime? p_discount_startdate { get { return df_p_discount_startdate; } set { if (oldData.p_discount_startdate != value) { df_p_discount_startdate = value; oldData.p_discount_startdate = value; p_discount_startdate_changed = true; } } } 
        public DateTime? p_discount_expirydate { get { return df_p_discount_expirydate; } set { if (oldData.p_discount_expirydate != value) { df_p_discount_expirydate = value; oldData.p_discount_expirydate = value; p_discount_expirydate_changed = true; } } } 
        public string p_discount_priceString { get { return df_p_discount_priceString; } set { if (oldData.p_discount_priceString != value) { df_p_discount_priceString = value; oldData.p_discount_priceString = value; p_discount_priceString_changed = true; } } } 

        /// <summary>
        /// Clears the _changed flag of each tracked field, p_id and the two titles included,
        /// without touching the stored values or oldData. GetRecord calls it last so that the flags
        /// raised by its own assignments are dropped.
        /// </summary>
        public void ResetChangesFlags()
        {
            this.p_id_changed = false;
            this.p_title_eng_changed = false;
            this.p_title_ar_changed = false;
            this.p_code_changed = false;
            this.p_price_changed = false;
            this.P_priceString_changed = false;
            this.p_url_changed = false;
            this.p_subcateg_id_changed = false;
            this.p_categ_id_changed = false;
            this.p_EAN_13_changed = false;
            this.p_UPC_A_changed = false;
            this.p_itemEAN_changed = false;
            this.p_EAN_8_changed = false;
            this.p_SKU_changed = false;
            this.p_Model_changed = false;
            this.p_IDinSite_changed = false;
            this.p_last_ipdate_date_changed = false;
            this.p_status_changed = false;
            this.p_ChkDifferentItem_changed = false;
            this.p_market_id_changed = false;
            this.p_excelproduct_id_changed = false;
            this.p_edit_changed = false;
            this.p_item_type_changed = false;
            this.p_size_changed = false;
            this.p_brand_en_changed = false;
            this.p_brand_ar_changed = false;
            this.p_seller_en_changed = false;
            this.p_seller_ar_changed = false;
            this.p_Is_shiped_changed = false;
            this.p_pricebefore_discount_changed = false;
            this.p_discount_startdate_changed = false;
            this.p_discount_expirydate_changed = false;
            this.p_discount_priceString_changed = false;
        }

        /// <summary>
        /// Reads at most one row, because dr.Read() advances the caller's reader, so repeated calls
        /// on the same reader walk the result set row by row. A row gives a filled Product and
        /// true, no row left gives null and true, and a throw from reading or converting any column
        /// gives null and false unless it is rethrown. The instance this is called on is not used,
        /// since the loaded data goes to a new object. The reader is neither closed nor disposed
        /// here.
        /// </summary>
        public Boolean GetRecord(SqlDataReader dr, out ClsProduct Product)
        {
            // The out parameter is set first because it must be assigned on every path, including
            // an exception from the first Read call.
            Product = new ClsProduct();
            try
            {
                if (dr.Read())
                {
                    // Columns are looked up by name, so the query must return each of these names,
                    // and a missing one throws IndexOutOfRangeException, which the catch turns
                    // into false. Unlike every other column, a NULL p_id becomes 0 rather than
                    // null.
                    if (!Convert.IsDBNull(dr["p_id"]))
                        Product.p_id = Convert.ToInt32(dr["p_id"].ToString());
                    else
                        Product.p_id = 0;
                    // Copying into oldData after each assignment keeps oldData equal to the row
                    // even where the setter skipped its write because the value already matched
                    // oldData, for example a NULL column read into a field whose oldData is
                    // already null.
                    Product.oldData.p_id = Product.p_id;

                    if (!Convert.IsDBNull(dr["p_title_eng"]))
                        Product.p_title_eng = Convert.ToString(dr["p_title_eng"].ToString());
                    else
                        Product.p_title_eng = null;
                    Product.oldData.p_title_eng = Product.p_title_eng;

                    if (!Convert.IsDBNull(dr["p_title_ar"]))
                        Product.p_title_ar = Convert.ToString(dr["p_title_ar"].ToString());
                    else
                        Product.p_title_ar = null;
                    Product.oldData.p_title_ar = Product.p_title_ar;

                    if (!Convert.IsDBNull(dr["p_code"]))
                        Product.p_code = Convert.ToString(dr["p_code"].ToString());
                    else
                        Product.p_code = null;
                    Product.oldData.p_code = Product.p_code;

                    // Numbers are turned into text and parsed back rather than read as typed
                    // values. Both steps use the current culture, so 12.50 prints and parses back
                    // as 12.50 whether that culture's separator is a dot or a comma.
                    if (!Convert.IsDBNull(dr["p_price"]))
                        Product.p_price = Convert.ToDecimal(dr["p_price"].ToString());
                    else
                        Product.p_price = null;
                    Product.oldData.p_price = Product.p_price;

                    // Text columns also go through ToString, so the stored text is taken as it is:
                    // empty text stays empty and only NULL becomes null.
                    if (!Convert.IsDBNull(dr["P_priceString"]))
                        Product.P_priceString = Convert.ToString(dr["P_priceString"].ToString());
                    else
                        Product.P_priceString = null;
                    Product.oldData.P_priceString = Product.P_priceString;

                    if (!Convert.IsDBNull(dr["p_url"]))
                        Product.p_url = Convert.ToString(dr["p_url"].ToString());
                    else
                        Product.p_url = null;
                    Product.oldData.p_url = Product.p_url;

                    // A value outside the int range, such as 3000000000, makes Convert.ToInt32
                    // throw OverflowException, and the whole read fails rather than just this
                    // field.
                    if (!Convert.IsDBNull(dr["p_subcateg_id"]))
                        Product.p_subcateg_id = Convert.ToInt32(dr["p_subcateg_id"].ToString());
                    else
                        Product.p_subcateg_id = null;
                    Product.oldData.p_subcateg_id = Product.p_subcateg_id;

                    if (!Convert.IsDBNull(dr["p_categ_id"]))
                        Product.p_categ_id = Convert.ToInt32(dr["p_categ_id"].ToString());
                    else
                        Product.p_categ_id = null;
                    Product.oldData.p_categ_id = Product.p_categ_id;

                    if (!Convert.IsDBNull(dr["p_EAN_13"]))
                        Product.p_EAN_13 = Convert.ToString(dr["p_EAN_13"].ToString());
                    else
                        Product.p_EAN_13 = null;
                    Product.oldData.p_EAN_13 = Product.p_EAN_13;

                    if (!Convert.IsDBNull(dr["p_UPC_A"]))
                        Product.p_UPC_A = Convert.ToString(dr["p_UPC_A"].ToString());
                    else
                        Product.p_UPC_A = null;
                    Product.oldData.p_UPC_A = Product.p_UPC_A;

                    if (!Convert.IsDBNull(dr["p_itemEAN"]))
                        Product.p_itemEAN = Convert.ToString(dr["p_itemEAN"].ToString());
                    else
                        Product.p_itemEAN = null;
                    Product.oldData.p_itemEAN = Product.p_itemEAN;

                    if (!Convert.IsDBNull(dr["p_EAN_8"]))
                        Product.p_EAN_8 = Convert.ToString(dr["p_EAN_8"].ToString());
                    else
                        Product.p_EAN_8 = null;
                    Product.oldData.p_EAN_8 = Product.p_EAN_8;

                    if (!Convert.IsDBNull(dr["p_SKU"]))
                        Product.p_SKU = Convert.ToString(dr["p_SKU"].ToString());
                    else
                        Product.p_SKU = null;
                    Product.oldData.p_SKU = Product.p_SKU;

                    if (!Convert.IsDBNull(dr["p_Model"]))
                        Product.p_Model = Convert.ToString(dr["p_Model"].ToString());
                    else
                        Product.p_Model = null;
                    Product.oldData.p_Model = Product.p_Model;

                    // The text is parsed into a long, so only values within the long range load.
                    // Anything beyond that range throws OverflowException and ends the read with
                    // false.
                    if (!Convert.IsDBNull(dr["p_IDinSite"]))
                        Product.p_IDinSite = Convert.ToInt64(dr["p_IDinSite"].ToString());
                    else
                        Product.p_IDinSite = null;
                    Product.oldData.p_IDinSite = Product.p_IDinSite;

                    // Dates are converted from the column value itself rather than through text,
                    // so any fraction of a second is kept.
                    if (!Convert.IsDBNull(dr["p_last_ipdate_date"]))
                        Product.p_last_ipdate_date = Convert.ToDateTime(dr["p_last_ipdate_date"]);
                    else
                        Product.p_last_ipdate_date = null;
                    Product.oldData.p_last_ipdate_date = Product.p_last_ipdate_date;

                    // p_status is a byte, so only 0 to 255 load. A stored 300 makes Convert.ToByte
                    // throw OverflowException, and the whole record is lost with a false result.
                    if (!Convert.IsDBNull(dr["p_status"]))
                        Product.p_status = Convert.ToByte(dr["p_status"].ToString());
                    else
                        Product.p_status = null;
                    Product.oldData.p_status = Product.p_status;

                    if (!Convert.IsDBNull(dr["p_ChkDifferentItem"]))
                        Product.p_ChkDifferentItem = Convert.ToString(dr["p_ChkDifferentItem"].ToString());
                    else
                        Product.p_ChkDifferentItem = null;
                    Product.oldData.p_ChkDifferentItem = Product.p_ChkDifferentItem;

                    if (!Convert.IsDBNull(dr["p_market_id"]))
                        Product.p_market_id = Convert.ToInt32(dr["p_market_id"].ToString());
                    else
                        Product.p_market_id = null;
                    Product.oldData.p_market_id = Product.p_market_id;

                    if (!Convert.IsDBNull(dr["p_excelproduct_id"]))
                        Product.p_excelproduct_id = Convert.ToInt64(dr["p_excelproduct_id"].ToString());
                    else
                        Product.p_excelproduct_id = null;
                    Product.oldData.p_excelproduct_id = Product.p_excelproduct_id;

                    // This field has the same byte range as p_status, so any value above 255 or
                    // below 0 fails the whole read.
                    if (!Convert.IsDBNull(dr["p_edit"]))
                        Product.p_edit = Convert.ToByte(dr["p_edit"].ToString());
                    else
                        Product.p_edit = null;
                    Product.oldData.p_edit = Product.p_edit;

                    if (!Convert.IsDBNull(dr["p_item_type"]))
                        Product.p_item_type = Convert.ToInt64(dr["p_item_type"].ToString());
                    else
                        Product.p_item_type = null;
                    Product.oldData.p_item_type = Product.p_item_type;

                    if (!Convert.IsDBNull(dr["p_size"]))
                        Product.p_size = Convert.ToInt32(dr["p_size"].ToString());
                    else
                        Product.p_size = null;
                    Product.oldData.p_size = Product.p_size;

                    if (!Convert.IsDBNull(dr["p_brand_en"]))
                        Product.p_brand_en = Convert.ToString(dr["p_brand_en"].ToString());
                    else
                        Product.p_brand_en = null;
                    Product.oldData.p_brand_en = Product.p_brand_en;

                    if (!Convert.IsDBNull(dr["p_brand_ar"]))
                        Product.p_brand_ar = Convert.ToString(dr["p_brand_ar"].ToString());
                    else
                        Product.p_brand_ar = null;
                    Product.oldData.p_brand_ar = Product.p_brand_ar;

                    if (!Convert.IsDBNull(dr["p_seller_en"]))
                        Product.p_seller_en = Convert.ToString(dr["p_seller_en"].ToString());
                    else
                        Product.p_seller_en = null;
                    Product.oldData.p_seller_en = Product.p_seller_en;

                    if (!Convert.IsDBNull(dr["p_seller_ar"]))
                        Product.p_seller_ar = Convert.ToString(dr["p_seller_ar"].ToString());
                    else
                        Product.p_seller_ar = null;
                    Product.oldData.p_seller_ar = Product.p_seller_ar;

                    if (!Convert.IsDBNull(dr["p_Is_shiped"]))
                        Product.p_Is_shiped = Convert.ToInt32(dr["p_Is_shiped"].ToString());
                    else
                        Product.p_Is_shiped = null;
                    Product.oldData.p_Is_shiped = Product.p_Is_shiped;

                    if (!Convert.IsDBNull(dr["p_pricebefore_discount"]))
                        Product.p_pricebefore_discount = Convert.ToDecimal(dr["p_pricebefore_discount"].ToString());
                    else
                        Product.p_pricebefore_discount = null;
                    Product.oldData.p_pricebefore_discount = Product.p_pricebefore_discount;

                    if (!Convert.IsDBNull(dr["p_discount_startdate"]))
                        Product.p_discount_startdate = Convert.ToDateTime(dr["p_discount_startdate"]);
                    else
                        Product.p_discount_startdate = null;
                    Product.oldData.p_discount_startdate = Product.p_discount_startdate;

                    if (!Convert.IsDBNull(dr["p_discount_expirydate"]))
                        Product.p_discount_expirydate = Convert.ToDateTime(dr["p_discount_expirydate"]);
                    else
                        Product.p_discount_expirydate = null;
                    Product.oldData.p_discount_expirydate = Product.p_discount_expirydate;

                    if (!Convert.IsDBNull(dr["p_discount_priceString"]))
                        Product.p_discount_priceString = Convert.ToString(dr["p_discount_priceString"].ToString());
                    else
                        Product.p_discount_priceString = null;
                    // This is the last column. A new tracked field needs its own setter, a flag
                    // cleared in ResetChangesFlags, and a block like these that sets both the
                    // property and oldData.
                    Product.oldData.p_discount_priceString = Product.p_discount_priceString;

                    // The setters above raised _changed flags on the new object during loading.
                    // Clearing them here makes a freshly loaded record report no changes, so this
                    // call must stay after the last column.
                    Product.ResetChangesFlags();
                }
                else
                {
                    // When no row is left, Product is null yet the method still returns true.
                    // Callers must therefore check Product, not only the return value, to tell an
                    // empty read from a loaded one.
                    Product = null;
                }
                return true;
            }
            catch (Exception ex)
            {
                // With debugMode set, the message is shown in a modal dialog, which blocks the
                // calling thread until it is closed.
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(ex.Message);

                // When debugExceptionsMode is set, the exception leaves the method and the false
                // return below is not reached. Otherwise the exception is swallowed after the
                // optional dialog.
                if (debugExceptionsMode)
                {
                    throw ex;
                }
            }

            // This is reached only after a caught exception that was not rethrown. Any partly
            // filled Product is dropped, so callers do not receive half a record from this method.
            Product = null;
            return false;
        }
    }
}
