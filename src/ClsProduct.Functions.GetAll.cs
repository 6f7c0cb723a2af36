/*
 * Loads every row of the Product table into a list of ClsProduct objects. GetAll asks
 * ClsFenmevik.sqlEngine.ReadData for a reader over a select-all query. For each row it copies
 * every column into the matching property, mirrors that value into the object's oldData as the
 * loaded baseline, and clears the change flags with ResetChangesFlags before adding the object. A
 * query failure or any conversion error lands in a single catch, where debugMode and
 * debugExceptionsMode choose between showing the message, rethrowing, or returning false.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

public static partial class ClsFenmevik
{
    public partial class ClsProduct
    {
        public static partial class Functions
        {
            /// <summary>
            /// Returns true with the list filled, which may be empty when the table has no rows.
            /// Returns false when the query or any row fails and debugExceptionsMode is off. The
            /// list is created before any database work, so the caller always receives a non-null
            /// ArrayList. After a failure midway it still holds the products read before the
            /// failing row.
            /// </summary>
            public static bool GetAll(out ArrayList ProductRecords)
            {
                ProductRecords = new ArrayList();
                ClsProduct product;
                // The query selects all columns, so each column below is looked up by name. A
                // column that is renamed or dropped in the table makes the reader's name indexer
                // throw, and the whole call fails.
                string queryString = "SELECT * FROM [Product]";
                SqlDataReader dr;
                try
                {
                    // ReadData reports failure through its return value rather than an exception.
                    // That case is turned into an exception here, so it takes the same catch path
                    // as a conversion error.
                    if (ClsFenmevik.sqlEngine.ReadData(queryString, out dr))
                    {
                        // Each pass builds one product from the current row. The reader only moves
                        // forward and the query has no ORDER BY, so products are added in whatever
                        // order the server returns the rows.
                        while (dr.Read())
                        {
                            product = new ClsProduct();
                            // Numbers are read by turning the column value into text and parsing
                            // it back. A DBNull id becomes 0 rather than null, unlike every other
                            // column read here.
                            if (!Convert.IsDBNull(dr["p_id"]))
                            {
                                product.p_id = Convert.ToInt32(dr["p_id"].ToString());
                            }
                            else
                                product.p_id = 0;
                            // oldData receives the same value just assigned to the property, so
                            // the loaded value is held as a baseline next to the current one.
                            product.oldData.p_id = product.p_id;
                            if (!Convert.IsDBNull(dr["p_title_eng"]))
                            {
                                // Text columns keep the value's text form. A DBNull becomes null,
                                // not an empty string.
                                product.p_title_eng = Convert.ToString(dr["p_title_eng"].ToString());
                            }
                            else
                                product.p_title_eng = null;
                            product.oldData.p_title_eng = product.p_title_eng;
                            if (!Convert.IsDBNull(dr["p_title_ar"]))
                            {
                                product.p_title_ar = Convert.ToString(dr["p_title_ar"].ToString());
                            }
                            else
                                product.p_title_ar = null;
                            product.oldData.p_title_ar = product.p_title_ar;
                            if (!Convert.IsDBNull(dr["p_code"]))
                            {
                                product.p_code = Convert.ToString(dr["p_code"].ToString());
                            }
                            else
                                product.p_code = null;
                            product.oldData.p_code = product.p_code;
                            if (!Convert.IsDBNull(dr["p_price"]))
                            {
                                // Both the text form and the parse use the current culture, so the
                                // round trip keeps the value. For example, a stored 12.50 becomes
                                // the text "12.50" and then 12.50m.
                                product.p_price = Convert.ToDecimal(dr["p_price"].ToString());
                            }
                            else
                                product.p_price = null;
                            product.oldData.p_price = product.p_price;
                            if (!Convert.IsDBNull(dr["P_priceString"]))
                            {
                                product.P_priceString = Convert.ToString(dr["P_priceString"].ToString());
                            }
                            else
                                product.P_priceString = null;
                            product.oldData.P_priceString = product.P_priceString;
                            if (!Convert.IsDBNull(dr["p_url"]))
                            {
                                product.p_url = Convert.ToString(dr["p_url"].ToString());
                            }
                            else
                                product.p_url = null;
                            product.oldData.p_url = product.p_url;
                            // Category ids map DBNull to null, so a product with no category has
                            // no id rather than 0.
                            if (!Convert.IsDBNull(dr["p_subcateg_id"]))
                            {
                                product.p_subcateg_id = Convert.ToInt32(dr["p_subcateg_id"].ToString());
                            }
                            else
                                product.p_subcateg_id = null;
                            product.oldData.p_subcateg_id = product.p_subcateg_id;
                            if (!Convert.IsDBNull(dr["p_categ_id"]))
                            {
                                product.p_categ_id = Convert.ToInt32(dr["p_categ_id"].ToString());
                            }
                            else
                                product.p_categ_id = null;
                            product.oldData.p_categ_id = product.p_categ_id;
                            if (!Convert.IsDBNull(dr["p_EAN_13"]))
                            {
                                product.p_EAN_13 = Convert.ToString(dr["p_EAN_13"].ToString());
                            }
                            else
                                product.p_EAN_13 = null;
                            product.oldData.p_EAN_13 = product.p_EAN_13;
                            if (!Convert.IsDBNull(dr["p_UPC_A"]))
                            {
                                product.p_UPC_A = Convert.ToString(dr["p_UPC_A"].ToString());
                            }
                            else
                                product.p_UPC_A = null;
                            product.oldData.p_UPC_A = product.p_UPC_A;
                            if (!Convert.IsDBNull(dr["p_itemEAN"]))
                            {
                                product.p_itemEAN = Convert.ToString(dr["p_itemEAN"].ToString());
                            }
                            else
                                product.p_itemEAN = null;
                            product.oldData.p_itemEAN = product.p_itemEAN;
                            if (!Convert.IsDBNull(dr["p_EAN_8"]))
                            {
                                product.p_EAN_8 = Convert.ToString(dr["p_EAN_8"].ToString());
                            }
                            else
                                product.p_EAN_8 = null;
                            product.oldData.p_EAN_8 = product.p_EAN_8;
                            if (!Convert.IsDBNull(dr["p_SKU"]))
                            {
                                product.p_SKU = Convert.ToString(dr["p_SKU"].ToString());
                            }
                            else
                                product.p_SKU = null;
                            product.oldData.p_SKU = product.p_SKU;
                            if (!Convert.IsDBNull(dr["p_Model"]))
                            {
                                product.p_Model = Convert.ToString(dr["p_Model"].ToString());
                            }
                            else
                                product.p_Model = null;
                            product.oldData.p_Model = product.p_Model;
                            if (!Convert.IsDBNull(dr["p_IDinSite"]))
                            {
                                // p_IDinSite is parsed as a 64-bit integer, so values beyond the
                                // Int32 range load without overflow.
                                product.p_IDinSite = Convert.ToInt64(dr["p_IDinSite"].ToString());
                            }
                            else
                                product.p_IDinSite = null;
                            product.oldData.p_IDinSite = product.p_IDinSite;
                            if (!Convert.IsDBNull(dr["p_last_ipdate_date"]))
                            {
                                // Dates are converted from the column value itself rather than
                                // through text, so any fraction of a second is kept.
                                product.p_last_ipdate_date = Convert.ToDateTime(dr["p_last_ipdate_date"]);
                            }
                            else
                                product.p_last_ipdate_date = null;
                            product.oldData.p_last_ipdate_date = product.p_last_ipdate_date;
                            if (!Convert.IsDBNull(dr["p_status"]))
                            {
                                // p_status is parsed into a byte, which accepts 0 to 255. A stored
                                // value of 300 would throw OverflowException; the catch below
                                // takes it and the whole call returns false. p_edit follows the
                                // same rule.
                                product.p_status = Convert.ToByte(dr["p_status"].ToString());
                            }
                            else
                                product.p_status = null;
                            product.oldData.p_status = product.p_status;
                            if (!Convert.IsDBNull(dr["p_ChkDifferentItem"]))
                            {
                                product.p_ChkDifferentItem = Convert.ToString(dr["p_ChkDifferentItem"].ToString());
                            }
                            else
                                product.p_ChkDifferentItem = null;
                            product.oldData.p_ChkDifferentItem = product.p_ChkDifferentItem;
                            if (!Convert.IsDBNull(dr["p_market_id"]))
                            {
                                product.p_market_id = Convert.ToInt32(dr["p_market_id"].ToString());
                            }
                            else
                                product.p_market_id = null;
                            product.oldData.p_market_id = product.p_market_id;
                            if (!Convert.IsDBNull(dr["p_excelproduct_id"]))
                            {
                                product.p_excelproduct_id = Convert.ToInt64(dr["p_excelproduct_id"].ToString());
                            }
                            else
                                product.p_excelproduct_id = null;
                            product.oldData.p_excelproduct_id = product.p_excelproduct_id;
                            if (!Convert.IsDBNull(dr["p_edit"]))
                            {
                                product.p_edit = Convert.ToByte(dr["p_edit"].ToString());
                            }
                            else
                                product.p_edit = null;
                            product.oldData.p_edit = product.p_edit;
                            if (!Convert.IsDBNull(dr["p_item_type"]))
                            {
                                // p_item_type and p_excelproduct_id are read as 64-bit values,
                                // while p_size and p_Is_shiped use 32-bit parsing and overflow
                                // past that range.
                                product.p_item_type = Convert.ToInt64(dr["p_item_type"].ToString());
                            }
                            else
                                product.p_item_type = null;
                            product.oldData.p_item_type = product.p_item_type;
                            if (!Convert.IsDBNull(dr["p_size"]))
                            {
                                product.p_size = Convert.ToInt32(dr["p_size"].ToString());
                            }
                            else
                                product.p_size = null;
                            product.oldData.p_size = product.p_size;
                            if (!Convert.IsDBNull(dr["p_brand_en"]))
                            {
                                product.p_brand_en = Convert.ToString(dr["p_brand_en"].ToString());
                            }
                            else
                                product.p_brand_en = null;
                            product.oldData.p_brand_en = product.p_brand_en;
                            if (!Convert.IsDBNull(dr["p_brand_ar"]))
                            {
                                product.p_brand_ar = Convert.ToString(dr["p_brand_ar"].ToString());
                            }
                            else
                                product.p_brand_ar = null;
                            product.oldData.p_brand_ar = product.p_brand_ar;
                            if (!Convert.IsDBNull(dr["p_seller_en"]))
                            {
                                product.p_seller_en = Convert.ToString(dr["p_seller_en"].ToString());
                            }
                            else
                                product.p_seller_en = null;
                            product.oldData.p_seller_en = product.p_seller_en;
                            if (!Convert.IsDBNull(dr["p_seller_ar"]))
                            {
                                product.p_seller_ar = Convert.ToString(dr["p_seller_ar"].ToString());
                            }
                            else
                                product.p_seller_ar = null;
                            product.oldData.p_seller_ar = product.p_seller_ar;
                            if (!Convert.IsDBNull(dr["p_Is_shiped"]))
                            {
                                product.p_Is_shiped = Convert.ToInt32(dr["p_Is_shiped"].ToString());
                            }
                            else
                                product.p_Is_shiped = null;
                            product.oldData.p_Is_shiped = product.p_Is_shiped;
                            if (!Convert.IsDBNull(dr["p_pricebefore_discount"]))
                            {
                                product.p_pricebefore_discount = Convert.ToDecimal(dr["p_pricebefore_discount"].ToString());
                            }
                            else
                                product.p_pricebefore_discount = null;
                            product.oldData.p_pricebefore_discount = product.p_pricebefore_discount;
                            if (!Convert.IsDBNull(dr["p_discount_startdate"]))
                            {
                                // Discount dates use the same direct conversion as
                                // p_last_ipdate_date rather than going through text.
                                product.p_discount_startdate = Convert.ToDateTime(dr["p_discount_startdate"]);
                            }
                            else
                                product.p_discount_startdate = null;
                            product.oldData.p_discount_startdate = product.p_discount_startdate;
                            if (!Convert.IsDBNull(dr["p_discount_expirydate"]))
                            {
                                product.p_discount_expirydate = Convert.ToDateTime(dr["p_discount_expirydate"]);
                            }
                            else
                                product.p_discount_expirydate = null;
                            product.oldData.p_discount_expirydate = product.p_discount_expirydate;
                            if (!Convert.IsDBNull(dr["p_discount_priceString"]))
                            {
                                product.p_discount_priceString = Convert.ToString(dr["p_discount_priceString"].ToString());
                            }
                            else
                                product.p_discount_priceString = null;
                            product.oldData.p_discount_priceString = product.p_discount_priceString;
                            // Clearing the change flags after every column is set makes a freshly
                            // loaded product count as unmodified, whatever the property setters
                            // marked during loading.
                            product.ResetChangesFlags();
                            // Only fully populated products are added. A row that throws partway
                            // through is never added to the list.
                            ProductRecords.Add(product);
                        }
                        // The reader is closed only after the last row has been read.
                        dr.Close();
                        if (ProductRecords.Count == 0)
                            product = null;
                        return true;
                    }
                    else
                        throw new Exception("Error in Get function");
                }
                catch (Exception e)
                {
                    // debugMode shows a message box and debugExceptionsMode rethrows. When both
                    // are set, the message appears first and then the exception leaves the method.
                    // With neither set, the error is silent and only the false return reports it.
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                    return false;
                }
            }
        }
    }
}
