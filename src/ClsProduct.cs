/*
 * Holds one row of the [Product] table in private fields, using a nullable type for most columns
 * that are not strings, plus a public change flag per column. The column setters shown compare a
 * new value with oldData, store it, and raise the flag only when it differs, so write code can
 * limit itself to changed columns. relationshipChecks holds SQL condition strings that
 * DependanciesExist runs through sqlEngine to see whether other data refers to this product.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using GenericDBEngine;

using System.Data.SqlClient;
using System.Security.Cryptography;

public static partial class ClsFenmevik
{
    [Serializable()]
    public partial class ClsProduct
    {
        // Member Varaibles
        // Table && Columns
        private int df_p_id;
        private string df_p_title_eng;
        private string df_p_title_ar;
        private string df_p_code;
        /// <summary>
        /// Nullable types keep a database NULL apart from 0 or another real value.
        /// </summary>
        private decimal? df_p_price;
        private string df_P_priceString;
        private string df_p_url;
        private int? df_p_subcateg_id;
        private int? df_p_categ_id;
        private string df_p_EAN_13;
        private string df_p_UPC_A;
        private string df_p_itemEAN;
        private string df_p_EAN_8;
        private string df_p_SKU;
        private string df_p_Model;
        private long? df_p_IDinSite;
        private DateTime? df_p_last_ipdate_date;
        private byte? df_p_status;
        private string df_p_ChkDifferentItem;
        private int? df_p_market_id;
        private long? df_p_excelproduct_id;
        private byte? df_p_edit;
        private long? df_p_item_type;
        private int? df_p_size;
        private string df_p_brand_en;
        private string df_p_brand_ar;
        private string df_p_seller_en;
        private string df_p_seller_ar;
        private int? df_p_Is_shiped;
        private decimal? df_p_pricebefore_discount;
        private DateTime? df_p_discount_startdate;
        private DateTime? df_p_discount_expirydate;
        private string df_p_discount_priceString;

        private string basicQueryString = "SELECT * FROM [Product]";
        /// <summary>
        /// Each entry is a condition string passed to sqlEngine.DataExists; DependanciesExist stops
        /// at the first one that reports data.
        /// </summary>
        public System.Collections.ArrayList relationshipChecks = new System.Collections.ArrayList();

        /// <summary>
        /// The flags are public, so callers can read or clear them directly. p_id_changed is not
        /// raised by the p_id setter shown here.
        /// </summary>
        public bool p_id_changed = false;
        public bool p_title_eng_changed = false;
        public bool p_title_ar_changed = false;
        public bool p_code_changed = false;
        public bool p_price_changed = false;
        public bool P_priceString_changed = false;
        public bool p_url_changed = false;
        public bool p_subcateg_id_changed = false;
        public bool p_categ_id_changed = false;
        public bool p_EAN_13_changed = false;
        public bool p_UPC_A_changed = false;
        public bool p_itemEAN_changed = false;
        public bool p_EAN_8_changed = false;
        public bool p_SKU_changed = false;
        public bool p_Model_changed = false;
        public bool p_IDinSite_changed = false;
        public bool p_last_ipdate_date_changed = false;
        public bool p_status_changed = false;
        public bool p_ChkDifferentItem_changed = false;
        public bool p_market_id_changed = false;
        public bool p_excelproduct_id_changed = false;
        public bool p_edit_changed = false;
        public bool p_item_type_changed = false;
        public bool p_size_changed = false;
        public bool p_brand_en_changed = false;
        public bool p_brand_ar_changed = false;
        public bool p_seller_en_changed = false;
        public bool p_seller_ar_changed = false;
        public bool p_Is_shiped_changed = false;
        public bool p_pricebefore_discount_changed = false;
        public bool p_discount_startdate_changed = false;
        public bool p_discount_expirydate_changed = false;
        public bool p_discount_priceString_changed = false;

        //Old Data
        OldData oldData = new OldData();
        ///////////////////////////////
        public ClsProduct()
        {
        }
        /// <summary>
        /// Assigns through the p_id property, so oldData.p_id matches the new id from the start.
        /// </summary>
        public ClsProduct(int p_id)
        {
            this.p_id = p_id;
        }
        /// <summary>
        /// Reports whether any relationship check finds data and returns at the first match. It
        /// returns false when a DataExists call fails or an exception is caught. With an empty
        /// relationshipChecks list nothing is queried, and dependancyExists stays at its starting
        /// value, true.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            dependancyExists = true;
            try
            {
                foreach (String condition in relationshipChecks)
                {
                    if (!sqlEngine.DataExists(condition, out dependancyExists)) return false;
                    if (dependancyExists) return true;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;

        }
        public override string ToString()
        {
            return "Product";
        }
        ///////////////////////////////
        // Properties
        public String BasicQueryString
        {
            set { basicQueryString = value; }
            get { return basicQueryString; }
        }
        public int p_id
        {
            get
            {
                return df_p_id;
            }
            set
            {
                // Unlike the column setters, this one always assigns and raises no change flag.
                df_p_id = value;
                oldData.p_id = value;
            }
        }
        public string p_title_eng
        {
            get
            {
                return df_p_title_eng;
            }
            set
            {
                // Compares with oldData.p_title_eng rather than the field, so assigning an equal
                // value again leaves the flag untouched.
                if (oldData.p_title_eng != value)
                {
                    df_p_title_eng = value;
                    oldData.p_title_eng = value;
                    p_title_eng_changed = true;
                }
            }
        }
        public string p_title_ar
        {
            get
            {
                return df_p_title_ar;
            }
            set
            {
                // Same change test as p_title_eng, against oldData.p_title_ar.
                if (oldData.p_title_ar != value)
                {
                    df_p_title_ar = value;
                    oldData.p_title_ar = value;
                    p_title_ar_changed = true;
                }
            }
        }
    }
}
