/*
 * Loads, navigates, inserts and deletes rows of the [Product] table for ClsProduct, sending SQL
 * text through the shared sqlEngine object. GetAll turns every row into a ClsProduct whose loaded
 * values are mirrored into oldData and whose change flags are cleared. The GetNext, GetPrevious,
 * GetFirst and GetLast overloads build comparison and ORDER BY text and leave reading the record
 * to GetRecord. Add and AddSqlCommands build an INSERT from only the fields whose _changed flag is
 * set: the first runs it at once and reads back the new identity, and the second appends it to
 * caller-owned command and parameter lists for later execution. Delete and DeleteSqlCommands make
 * the same split for a DELETE keyed on p_id. Methods with a try block handle failure the same way,
 * and a write is replicated only when both the outer and the product's replicationActive flags are
 * set.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Globalization;

public static partial class ClsFenmevik
{
	//Product class
    public partial class ClsProduct
    {

    	/// <summary>
    	/// Loads every row of [Product] into a fresh list, one ClsProduct per row, in the order the
    	/// reader returns them, since the query has no ORDER BY. It returns true on success, even
    	/// for an empty table, where the list is empty but not null. On failure the out list keeps
    	/// whatever rows were read before the error, and the method returns false unless
    	/// debugExceptionsMode rethrows.
    	/// </summary>
    	public bool GetAll(out ArrayList ProductRecords)
        {
            //Creating the list
            ProductRecords = new ArrayList();

            // Reassigned on every row, and each pass builds a new object, so list entries never
            // share field values.
            ClsProduct tempClsProduct;

            //Constructing the query
            string sqlCondition = "SELECT * FROM [Product]";
            
            SqlDataReader tempDataReader;
			
            // A false return from ReadData and any conversion error while reading rows both end in
            // the single catch below.
            try
            {
            	 
                //Open the data reader
                 if (!sqlEngine.ReadData(sqlCondition, out tempDataReader)) throw new Exception("Error in Get function");

            	// Each pass handles one row, and every column follows the same pattern. A DBNull
            	// becomes null (0 for p_id), any other value is converted through its string form,
            	// and the result is copied into oldData so current and original values start out
            	// equal.
            	while(tempDataReader.Read())
                {
                	//Read the instance
                    tempClsProduct = new ClsProduct();
                        // p_id alone falls back to 0 rather than null when the stored value is
                        // NULL.
                        if (!Convert.IsDBNull(tempDataReader["p_id"]))
                        {
                            // The value is read as text and parsed back: a stored 42 yields "42"
                            // and then 42.
                            tempClsProduct.p_id = Convert.ToInt32(tempDataReader["p_id"].ToString());
                        }
                        else
                            tempClsProduct.p_id = 0;
                        // oldData keeps the value as loaded. Add overwrites the whole snapshot
                        // again after a successful save.
                        tempClsProduct.oldData.p_id = tempClsProduct.p_id;
						if (!Convert.IsDBNull(tempDataReader["p_title_eng"]))
                        {
                            // Text columns are taken as their string form unchanged. Only a
                            // database NULL becomes null, and an empty string stays empty.
                            tempClsProduct.p_title_eng = Convert.ToString(tempDataReader["p_title_eng"].ToString());
                        }
                        else
                            tempClsProduct.p_title_eng = null;
                        tempClsProduct.oldData.p_title_eng = tempClsProduct.p_title_eng;
						if (!Convert.IsDBNull(tempDataReader["p_title_ar"]))
                        {
                            tempClsProduct.p_title_ar = Convert.ToString(tempDataReader["p_title_ar"].ToString());
                        }
                        else
                            tempClsProduct.p_title_ar = null;
                        tempClsProduct.oldData.p_title_ar = tempClsProduct.p_title_ar;
						if (!Convert.IsDBNull(tempDataReader["p_code"]))
                        {
                            tempClsProduct.p_code = Convert.ToString(tempDataReader["p_code"].ToString());
                        }
                        else
                            tempClsProduct.p_code = null;
                        tempClsProduct.oldData.p_code = tempClsProduct.p_code;
						if (!Convert.IsDBNull(tempDataReader["p_price"]))
                        {
                            // Decimal columns also pass through their string form. ToString and
                            // Convert.ToDecimal both use the current culture, so a price such as
                            // 12.50 round-trips under any single culture setting.
                            tempClsProduct.p_price = Convert.ToDecimal(tempDataReader["p_price"].ToString());
                        }
                        else
                            tempClsProduct.p_price = null;
                        tempClsProduct.oldData.p_price = tempClsProduct.p_price;
						if (!Convert.IsDBNull(tempDataReader["P_priceString"]))
                        {
                            tempClsProduct.P_priceString = Convert.ToString(tempDataReader["P_priceString"].ToString());
                        }
                        else
                            tempClsProduct.P_priceString = null;
                        tempClsProduct.oldData.P_priceString = tempClsProduct.P_priceString;
						if (!Convert.IsDBNull(tempDataReader["p_url"]))
                        {
                            tempClsProduct.p_url = Convert.ToString(tempDataReader["p_url"].ToString());
                        }
                        else
                            tempClsProduct.p_url = null;
                        tempClsProduct.oldData.p_url = tempClsProduct.p_url;
						if (!Convert.IsDBNull(tempDataReader["p_subcateg_id"]))
                        {
                            tempClsProduct.p_subcateg_id = Convert.ToInt32(tempDataReader["p_subcateg_id"].ToString());
                        }
                        else
                            tempClsProduct.p_subcateg_id = null;
                        tempClsProduct.oldData.p_subcateg_id = tempClsProduct.p_subcateg_id;
						if (!Convert.IsDBNull(tempDataReader["p_categ_id"]))
                        {
                            tempClsProduct.p_categ_id = Convert.ToInt32(tempDataReader["p_categ_id"].ToString());
                        }
                        else
                            tempClsProduct.p_categ_id = null;
                        tempClsProduct.oldData.p_categ_id = tempClsProduct.p_categ_id;
						if (!Convert.IsDBNull(tempDataReader["p_EAN_13"]))
                        {
                            tempClsProduct.p_EAN_13 = Convert.ToString(tempDataReader["p_EAN_13"].ToString());
                        }
                        else
                            tempClsProduct.p_EAN_13 = null;
                        tempClsProduct.oldData.p_EAN_13 = tempClsProduct.p_EAN_13;
						if (!Convert.IsDBNull(tempDataReader["p_UPC_A"]))
                        {
                            tempClsProduct.p_UPC_A = Convert.ToString(tempDataReader["p_UPC_A"].ToString());
                        }
                        else
                            tempClsProduct.p_UPC_A = null;
                        tempClsProduct.oldData.p_UPC_A = tempClsProduct.p_UPC_A;
						if (!Convert.IsDBNull(tempDataReader["p_itemEAN"]))
                        {
                            tempClsProduct.p_itemEAN = Convert.ToString(tempDataReader["p_itemEAN"].ToString());
                        }
                        else
                            tempClsProduct.p_itemEAN = null;
                        tempClsProduct.oldData.p_itemEAN = tempClsProduct.p_itemEAN;
						if (!Convert.IsDBNull(tempDataReader["p_EAN_8"]))
                        {
                            tempClsProduct.p_EAN_8 = Convert.ToString(tempDataReader["p_EAN_8"].ToString());
                        }
                        else
                            tempClsProduct.p_EAN_8 = null;
                        tempClsProduct.oldData.p_EAN_8 = tempClsProduct.p_EAN_8;
						if (!Convert.IsDBNull(tempDataReader["p_SKU"]))
                        {
                            tempClsProduct.p_SKU = Convert.ToString(tempDataReader["p_SKU"].ToString());
                        }
                        else
                            tempClsProduct.p_SKU = null;
                        tempClsProduct.oldData.p_SKU = tempClsProduct.p_SKU;
						if (!Convert.IsDBNull(tempDataReader["p_Model"]))
                        {
                            tempClsProduct.p_Model = Convert.ToString(tempDataReader["p_Model"].ToString());
                        }
                        else
                            tempClsProduct.p_Model = null;
                        tempClsProduct.oldData.p_Model = tempClsProduct.p_Model;
						if (!Convert.IsDBNull(tempDataReader["p_IDinSite"]))
                        {
                            // p_IDinSite, p_excelproduct_id and p_item_type are read as 64-bit
                            // integers, while the other id-like columns use Int32.
                            tempClsProduct.p_IDinSite = Convert.ToInt64(tempDataReader["p_IDinSite"].ToString());
                        }
                        else
                            tempClsProduct.p_IDinSite = null;
                        tempClsProduct.oldData.p_IDinSite = tempClsProduct.p_IDinSite;
						if (!Convert.IsDBNull(tempDataReader["p_last_ipdate_date"]))
                        {
                            // Date columns skip the string step and convert the boxed DateTime
                            // directly, so no culture-dependent parsing is involved.
                            tempClsProduct.p_last_ipdate_date = Convert.ToDateTime(tempDataReader["p_last_ipdate_date"]);
                        }
                        else
                            tempClsProduct.p_last_ipdate_date = null;
                        tempClsProduct.oldData.p_last_ipdate_date = tempClsProduct.p_last_ipdate_date;
						if (!Convert.IsDBNull(tempDataReader["p_status"]))
                        {
                            // Convert.ToByte accepts only 0 to 255. A stored value such as 300
                            // throws OverflowException, which the catch turns into a false return
                            // with a partial list; p_edit is read the same way.
                            tempClsProduct.p_status = Convert.ToByte(tempDataReader["p_status"].ToString());
                        }
                        else
                            tempClsProduct.p_status = null;
                        tempClsProduct.oldData.p_status = tempClsProduct.p_status;
						if (!Convert.IsDBNull(tempDataReader["p_ChkDifferentItem"]))
                        {
                            tempClsProduct.p_ChkDifferentItem = Convert.ToString(tempDataReader["p_ChkDifferentItem"].ToString());
                        }
                        else
                            tempClsProduct.p_ChkDifferentItem = null;
                        tempClsProduct.oldData.p_ChkDifferentItem = tempClsProduct.p_ChkDifferentItem;
						if (!Convert.IsDBNull(tempDataReader["p_market_id"]))
                        {
                            tempClsProduct.p_market_id = Convert.ToInt32(tempDataReader["p_market_id"].ToString());
                        }
                        else
                            tempClsProduct.p_market_id = null;
                        tempClsProduct.oldData.p_market_id = tempClsProduct.p_market_id;
						if (!Convert.IsDBNull(tempDataReader["p_excelproduct_id"]))
                        {
                            tempClsProduct.p_excelproduct_id = Convert.ToInt64(tempDataReader["p_excelproduct_id"].ToString());
                        }
                        else
                            tempClsProduct.p_excelproduct_id = null;
                        tempClsProduct.oldData.p_excelproduct_id = tempClsProduct.p_excelproduct_id;
						if (!Convert.IsDBNull(tempDataReader["p_edit"]))
                        {
                            tempClsProduct.p_edit = Convert.ToByte(tempDataReader["p_edit"].ToString());
                        }
                        else
                            tempClsProduct.p_edit = null;
                        tempClsProduct.oldData.p_edit = tempClsProduct.p_edit;
						if (!Convert.IsDBNull(tempDataReader["p_item_type"]))
                        {
                            tempClsProduct.p_item_type = Convert.ToInt64(tempDataReader["p_item_type"].ToString());
                        }
                        else
                            tempClsProduct.p_item_type = null;
                        tempClsProduct.oldData.p_item_type = tempClsProduct.p_item_type;
						if (!Convert.IsDBNull(tempDataReader["p_size"]))
                        {
                            tempClsProduct.p_size = Convert.ToInt32(tempDataReader["p_size"].ToString());
                        }
                        else
                            tempClsProduct.p_size = null;
                        tempClsProduct.oldData.p_size = tempClsProduct.p_size;
						if (!Convert.IsDBNull(tempDataReader["p_brand_en"]))
                        {
                            tempClsProduct.p_brand_en = Convert.ToString(tempDataReader["p_brand_en"].ToString());
                        }
                        else
                            tempClsProduct.p_brand_en = null;
                        tempClsProduct.oldData.p_brand_en = tempClsProduct.p_brand_en;
						if (!Convert.IsDBNull(tempDataReader["p_brand_ar"]))
                        {
                            tempClsProduct.p_brand_ar = Convert.ToString(tempDataReader["p_brand_ar"].ToString());
                        }
                        else
                            tempClsProduct.p_brand_ar = null;
                        tempClsProduct.oldData.p_brand_ar = tempClsProduct.p_brand_ar;
						if (!Convert.IsDBNull(tempDataReader["p_seller_en"]))
                        {
                            tempClsProduct.p_seller_en = Convert.ToString(tempDataReader["p_seller_en"].ToString());
                        }
                        else
                            tempClsProduct.p_seller_en = null;
                        tempClsProduct.oldData.p_seller_en = tempClsProduct.p_seller_en;
						if (!Convert.IsDBNull(tempDataReader["p_seller_ar"]))
                        {
                            tempClsProduct.p_seller_ar = Convert.ToString(tempDataReader["p_seller_ar"].ToString());
                        }
                        else
                            tempClsProduct.p_seller_ar = null;
                        tempClsProduct.oldData.p_seller_ar = tempClsProduct.p_seller_ar;
						if (!Convert.IsDBNull(tempDataReader["p_Is_shiped"]))
                        {
                            tempClsProduct.p_Is_shiped = Convert.ToInt32(tempDataReader["p_Is_shiped"].ToString());
                        }
                        else
                            tempClsProduct.p_Is_shiped = null;
                        tempClsProduct.oldData.p_Is_shiped = tempClsProduct.p_Is_shiped;
						if (!Convert.IsDBNull(tempDataReader["p_pricebefore_discount"]))
                        {
                            tempClsProduct.p_pricebefore_discount = Convert.ToDecimal(tempDataReader["p_pricebefore_discount"].ToString());
                        }
                        else
                            tempClsProduct.p_pricebefore_discount = null;
                        tempClsProduct.oldData.p_pricebefore_discount = tempClsProduct.p_pricebefore_discount;
						if (!Convert.IsDBNull(tempDataReader["p_discount_startdate"]))
                        {
                            tempClsProduct.p_discount_startdate = Convert.ToDateTime(tempDataReader["p_discount_startdate"]);
                        }
                        else
                            tempClsProduct.p_discount_startdate = null;
                        tempClsProduct.oldData.p_discount_startdate = tempClsProduct.p_discount_startdate;
						if (!Convert.IsDBNull(tempDataReader["p_discount_expirydate"]))
                        {
                            tempClsProduct.p_discount_expirydate = Convert.ToDateTime(tempDataReader["p_discount_expirydate"]);
                        }
                        else
                            tempClsProduct.p_discount_expirydate = null;
                        tempClsProduct.oldData.p_discount_expirydate = tempClsProduct.p_discount_expirydate;
						if (!Convert.IsDBNull(tempDataReader["p_discount_priceString"]))
                        {
                            tempClsProduct.p_discount_priceString = Convert.ToString(tempDataReader["p_discount_priceString"].ToString());
                        }
                        else
                            tempClsProduct.p_discount_priceString = null;
                        tempClsProduct.oldData.p_discount_priceString = tempClsProduct.p_discount_priceString;
					// Clears every _changed flag once the row is loaded. Add only writes fields
					// whose flag is set, so the loaded values are not treated as pending changes.
					tempClsProduct.ResetChangesFlags();
					//Adding the isntance to the list
					ProductRecords.Add(tempClsProduct);
				}//end of the while

				//Close the data reader
        		tempDataReader.Close();
            
	            if (ProductRecords.Count == 0) tempClsProduct = null;

				// Reached only when every row converted without error.
				return true;
            }
            catch (Exception exc)
            {
                // In debugMode the error text is shown in a message box before the remaining
                // handling.
                if (debugMode) MessageBox.Show(exc.Message);
                // With debugExceptionsMode set, the exception propagates to the caller. Otherwise
                // the failure is reported only through the false return.
                if (debugExceptionsMode) throw exc;
                return false;
            }
        }
        /// <summary>
        /// Builds a condition for GetRecord that selects rows whose colName value is greater than
        /// cmpValue, ascending by colName, so the nearest following value comes first. For colName
        /// p_code and cmpValue A'7 the text is p_code&gt;'A''7' ORDER BY p_code. cmpValue is
        /// escaped and quoted, while colName is inserted as written and must be a column name.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsProduct nextRecord)
        {
            return GetRecord(colName + ">'" + EscapeSqlText(cmpValue) + "' ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Works like the two-argument form, with sqlCondition ANDed after the comparison and
        /// placed before ORDER BY. The condition is not wrapped in parentheses, and SQL's AND binds
        /// tighter than OR, so x&gt;'5' AND a=1 OR b=2 is read as (x&gt;'5' AND a=1) OR b=2.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsProduct nextRecord)
        {
            return GetRecord(colName + ">'" + EscapeSqlText(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Mirrors GetNext with a less-than comparison and descending order, so the nearest
        /// preceding value comes first. With p_code and B the text is p_code&lt;'B' ORDER BY p_code
        /// DESC.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsProduct prevRecord)
        {
            return GetRecord(colName + "<'" + EscapeSqlText(cmpValue) + "' ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Combines the backward comparison with sqlCondition in the same way as the four-argument
        /// GetNext, with the same precedence rule for an unparenthesised condition.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsProduct prevRecord)
        {
            return GetRecord(colName + "<'" + EscapeSqlText(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Opens a reader over the whole table ordered ascending by colName and hands it to the
        /// GetRecord overload that fills firstRecord from a reader.
        /// </summary>
        public bool GetFirst(string colName, out ClsProduct firstRecord)
        {
            // Assigned first so the out parameter has a value when ReadData fails and the method
            // returns false early.
            firstRecord = null;
            SqlDataReader myReader;
            // A failed read returns false quietly. There is no try block here, so no message box
            // or debugExceptionsMode handling applies.
            if (!sqlEngine.ReadData("SELECT * FROM [Product] ORDER BY " + colName, out myReader)) return false;
            // A false from GetRecord becomes an exception that leaves this method uncaught, so the
            // caller sees an exception rather than false.
            if (!GetRecord(myReader, out firstRecord)) throw new Exception("Error in Get function");
            // The reader has to stay open until GetRecord has read from it, so it is closed only
            // afterwards.
            myReader.Close();
            return true;            
        }

        /// <summary>
        /// Works like GetFirst, with sqlCondition placed in a WHERE clause before the ordering. The
        /// condition is used verbatim, so any text values in it must already be quoted and escaped
        /// by the caller.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsProduct firstRecord)
        {
            firstRecord = null;
            SqlDataReader myReader;
            if (!sqlEngine.ReadData("SELECT * FROM [Product] WHERE " + sqlCondition + " ORDER BY " + colName, out myReader)) return false;
            if (!GetRecord(myReader, out firstRecord)) throw new Exception("Error in Get function");
            myReader.Close();
            return true;            
        }

        /// <summary>
        /// Works like GetFirst but orders DESC, so the highest colName value comes first.
        /// </summary>
        public bool GetLast(string colName, out ClsProduct lastRecord)
        {
            lastRecord = null;
            SqlDataReader myReader;
            if (!sqlEngine.ReadData("SELECT * FROM [Product] ORDER BY " + colName+ " DESC", out myReader)) return false;
            if (!GetRecord(myReader, out lastRecord)) throw new Exception("Error in Get function");
            myReader.Close();
            return true;            
        }

        /// <summary>
        /// Descending counterpart of the conditional GetFirst, with the same verbatim use of
        /// sqlCondition.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsProduct lastRecord)
        {
            lastRecord = null;
            SqlDataReader myReader;
            if (!sqlEngine.ReadData("SELECT * FROM [Product] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out myReader)) return false;
            if (!GetRecord(myReader, out lastRecord)) throw new Exception("Error in Get function");
            myReader.Close();
            return true;            
        }
        
        /// <summary>
        /// Inserts the product as a new row using only the fields whose _changed flag is set. It
        /// then reads the generated identity into p_id, snapshots all fields into oldData and
        /// clears the flags. Columns left out get whatever default the table defines. It returns
        /// true without touching the database when nothing has changed.
        /// </summary>
        public bool Add()
        {
            string sqlCmd;
            string valPart = "";
            string colPart = "";
            ArrayList parameters = new ArrayList();
            
            try
            {
                // Text fields are written as Unicode N'...' literals with embedded quotes doubled
                // by EscapeSqlText. A null string concatenates as nothing, so it is stored as the
                // empty string N'' rather than NULL.
                if (p_title_eng_changed) {
                    colPart += "p_title_eng,";
                    valPart += "N'" + EscapeSqlText(p_title_eng) + "',";
                }
                if (p_title_ar_changed) {
                    colPart += "p_title_ar,";
                    valPart += "N'" + EscapeSqlText(p_title_ar) + "',";
                }
                if (p_code_changed) {
                    colPart += "p_code,";
                    valPart += "N'" + EscapeSqlText(p_code) + "',";
                }
                // Nullable decimals write NULL explicitly when unset. Otherwise they use the
                // invariant culture, so the separator is always a dot: 12.5 becomes N'12.5' even
                // under a culture that writes 12,5.
                if (p_price_changed) {
                    colPart += "p_price,";
                    valPart += p_price == null ? "NULL," : "N'" + p_price.Value.ToString(CultureInfo.InvariantCulture) + "',";
                }
                if (P_priceString_changed) {
                    colPart += "P_priceString,";
                    valPart += "N'" + EscapeSqlText(P_priceString) + "',";
                }
                if (p_url_changed) {
                    colPart += "p_url,";
                    valPart += "N'" + EscapeSqlText(p_url) + "',";
                }
                // Integer fields are quoted as text as well. ToString on a null nullable value
                // gives an empty string, so the column receives N''.
                if (p_subcateg_id_changed) {
                    colPart += "p_subcateg_id,";
                    valPart += "N'" + p_subcateg_id.ToString() + "',";
                }
                if (p_categ_id_changed) {
                    colPart += "p_categ_id,";
                    valPart += "N'" + p_categ_id.ToString() + "',";
                }
                if (p_EAN_13_changed) {
                    colPart += "p_EAN_13,";
                    valPart += "N'" + EscapeSqlText(p_EAN_13) + "',";
                }
                if (p_UPC_A_changed) {
                    colPart += "p_UPC_A,";
                    valPart += "N'" + EscapeSqlText(p_UPC_A) + "',";
                }
                if (p_itemEAN_changed) {
                    colPart += "p_itemEAN,";
                    valPart += "N'" + EscapeSqlText(p_itemEAN) + "',";
                }
                if (p_EAN_8_changed) {
                    colPart += "p_EAN_8,";
                    valPart += "N'" + EscapeSqlText(p_EAN_8) + "',";
                }
                if (p_SKU_changed) {
                    colPart += "p_SKU,";
                    valPart += "N'" + EscapeSqlText(p_SKU) + "',";
                }
                if (p_Model_changed) {
                    colPart += "p_Model,";
                    valPart += "N'" + EscapeSqlText(p_Model) + "',";
                }
                if (p_IDinSite_changed) {
                    colPart += "p_IDinSite,";
                    valPart += "N'" + p_IDinSite.ToString() + "',";
                }
                // Dates use the yyyy-MM-ddTHH:mm:ss.fff pattern with a literal T and milliseconds,
                // a form SQL Server reads the same way whatever its language setting. A null date
                // becomes NULL.
                if (p_last_ipdate_date_changed) {
                    colPart += "p_last_ipdate_date,";
                    valPart += p_last_ipdate_date == null ? "NULL," : "N'" + p_last_ipdate_date.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                }
                // Byte and integer fields such as p_status use the default ToString, which adds no
                // grouping separators.
                if (p_status_changed) {
                    colPart += "p_status,";
                    valPart += "N'" + p_status.ToString() + "',";
                }
                if (p_ChkDifferentItem_changed) {
                    colPart += "p_ChkDifferentItem,";
                    valPart += "N'" + EscapeSqlText(p_ChkDifferentItem) + "',";
                }
                if (p_market_id_changed) {
                    colPart += "p_market_id,";
                    valPart += "N'" + p_market_id.ToString() + "',";
                }
                if (p_excelproduct_id_changed) {
                    colPart += "p_excelproduct_id,";
                    valPart += "N'" + p_excelproduct_id.ToString() + "',";
                }
                if (p_edit_changed) {
                    colPart += "p_edit,";
                    valPart += "N'" + p_edit.ToString() + "',";
                }
                if (p_item_type_changed) {
                    colPart += "p_item_type,";
                    valPart += "N'" + p_item_type.ToString() + "',";
                }
                if (p_size_changed) {
                    colPart += "p_size,";
                    valPart += "N'" + p_size.ToString() + "',";
                }
                if (p_brand_en_changed) {
                    colPart += "p_brand_en,";
                    valPart += "N'" + EscapeSqlText(p_brand_en) + "',";
                }
                if (p_brand_ar_changed) {
                    colPart += "p_brand_ar,";
                    valPart += "N'" + EscapeSqlText(p_brand_ar) + "',";
                }
                if (p_seller_en_changed) {
                    colPart += "p_seller_en,";
                    valPart += "N'" + EscapeSqlText(p_seller_en) + "',";
                }
                if (p_seller_ar_changed) {
                    colPart += "p_seller_ar,";
                    valPart += "N'" + EscapeSqlText(p_seller_ar) + "',";
                }
                if (p_Is_shiped_changed) {
                    colPart += "p_Is_shiped,";
                    valPart += "N'" + p_Is_shiped.ToString() + "',";
                }
                if (p_pricebefore_discount_changed) {
                    colPart += "p_pricebefore_discount,";
                    valPart += p_pricebefore_discount == null ? "NULL," : "N'" + p_pricebefore_discount.Value.ToString(CultureInfo.InvariantCulture) + "',";
                }
                if (p_discount_startdate_changed) {
                    colPart += "p_discount_startdate,";
                    valPart += p_discount_startdate == null ? "NULL," : "N'" + p_discount_startdate.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                }
                if (p_discount_expirydate_changed) {
                    colPart += "p_discount_expirydate,";
                    valPart += p_discount_expirydate == null ? "NULL," : "N'" + p_discount_expirydate.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                }
                if (p_discount_priceString_changed) {
                    colPart += "p_discount_priceString,";
                    valPart += "N'" + EscapeSqlText(p_discount_priceString) + "',";
                }
            	// When no field is marked as changed, nothing is executed, and p_id, oldData and
            	// the flags keep their values.
            	if(colPart=="") return true;//nothing to add
            	// Every column and value was appended with a trailing comma. Trimming both leaves,
            	// for example, p_code,p_price and N'X1',N'12.5'.
            	colPart = colPart.Substring(0, colPart.Length - 1);//remove the last ','
            	valPart = valPart.Substring(0, valPart.Length - 1);//remove the last ','
            	// The trailing select @@identity makes the same batch return the identity value
            	// just generated, which the scalar call below reads.
            	sqlCmd ="INSERT INTO [Product] (" + colPart + ") VALUES (" + valPart + ") select @@identity";
            
            	if(parameters.Count==0)
            	{
            		// The scalar is parsed through its string form, so an identity of 17 becomes
            		// "17" and then 17. A value that is not a positive int, including one beyond
            		// Int32 range, ends in the catch.
            		p_id = int.Parse(sqlEngine.ExecuteScalar(sqlCmd).ToString());
                    	if (!(p_id > 0)) throw new Exception("Error in Add function, can not execute sql statement");
            	}
            	else if (!sqlEngine.NonQueryCommand(sqlCmd, parameters)) throw new Exception("Error in Add function, can not execute sql statement");

            	// After a successful insert every field, including the new p_id, is copied into
            	// oldData so the snapshot matches what was written.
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
                // Cleared after the snapshot, so a second Add with no further changes hits the
                // empty-column early return and does nothing.
                ResetChangesFlags();

                // Replicates only when both the outer ClsFenmevik flag and this product's own
                // replicationActive are set. The replicated text is the same INSERT, including its
                // select @@identity.
                if (ClsFenmevik.replicationActive && replicationActive)
                    if (parameters.Count == 0) Replicate(sqlCmd);
                    else Replicate(sqlCmd, parameters);

      		// Runs after the insert and replication, so a failure here makes Add return false even
      		// though the row already exists. It asks sqlEngine for the top p_id of [Product] and
      		// stores it in df_p_id.
      		if (!sqlEngine.GetTopRecordID("[Product]", "p_id", ref df_p_id)) throw new Exception("Error in Add function, can't read id");

                return true;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
                // Failure handling matches GetAll. A false return does not mean the INSERT did not
                // run.
                return false;
            }
        }
        /// <summary>
        /// Builds the same INSERT as Add, but appends it to the caller's transactions list instead
        /// of running it. An empty parameter list goes into parameters, keeping the two lists
        /// aligned by index. With no identity select, p_id is not updated here. Like Add, it
        /// appends nothing and returns true when no field has changed.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlCmd;
            string valPart = "";
            string colPart = "";
            // Always added to parameters, even when empty, so that entry i of parameters belongs
            // to command i of transactions.
            ArrayList parametersTemp = new ArrayList();
            
            try
            {
                if (p_title_eng_changed) {
                    colPart += "p_title_eng,";
                    valPart += "N'" + EscapeSqlText(p_title_eng) + "',";
                }
                if (p_title_ar_changed) {
                    colPart += "p_title_ar,";
                    valPart += "N'" + EscapeSqlText(p_title_ar) + "',";
                }
                if (p_code_changed) {
                    colPart += "p_code,";
                    valPart += "N'" + EscapeSqlText(p_code) + "',";
                }
                if (p_price_changed) {
                    colPart += "p_price,";
                    valPart += p_price == null ? "NULL," : "N'" + p_price.Value.ToString(CultureInfo.InvariantCulture) + "',";
                }
                if (P_priceString_changed) {
                    colPart += "P_priceString,";
                    valPart += "N'" + EscapeSqlText(P_priceString) + "',";
                }
                if (p_url_changed) {
                    colPart += "p_url,";
                    valPart += "N'" + EscapeSqlText(p_url) + "',";
                }
                if (p_subcateg_id_changed) {
                    colPart += "p_subcateg_id,";
                    valPart += "N'" + p_subcateg_id.ToString() + "',";
                }
                if (p_categ_id_changed) {
                    colPart += "p_categ_id,";
                    valPart += "N'" + p_categ_id.ToString() + "',";
                }
                if (p_EAN_13_changed) {
                    colPart += "p_EAN_13,";
                    valPart += "N'" + EscapeSqlText(p_EAN_13) + "',";
                }
                if (p_UPC_A_changed) {
                    colPart += "p_UPC_A,";
                    valPart += "N'" + EscapeSqlText(p_UPC_A) + "',";
                }
                if (p_itemEAN_changed) {
                    colPart += "p_itemEAN,";
                    valPart += "N'" + EscapeSqlText(p_itemEAN) + "',";
                }
                if (p_EAN_8_changed) {
                    colPart += "p_EAN_8,";
                    valPart += "N'" + EscapeSqlText(p_EAN_8) + "',";
                }
                if (p_SKU_changed) {
                    colPart += "p_SKU,";
                    valPart += "N'" + EscapeSqlText(p_SKU) + "',";
                }
                if (p_Model_changed) {
                    colPart += "p_Model,";
                    valPart += "N'" + EscapeSqlText(p_Model) + "',";
                }
                if (p_IDinSite_changed) {
                    colPart += "p_IDinSite,";
                    valPart += "N'" + p_IDinSite.ToString() + "',";
                }
                if (p_last_ipdate_date_changed) {
                    colPart += "p_last_ipdate_date,";
                    valPart += p_last_ipdate_date == null ? "NULL," : "N'" + p_last_ipdate_date.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                }
                if (p_status_changed) {
                    colPart += "p_status,";
                    valPart += "N'" + p_status.ToString() + "',";
                }
                if (p_ChkDifferentItem_changed) {
                    colPart += "p_ChkDifferentItem,";
                    valPart += "N'" + EscapeSqlText(p_ChkDifferentItem) + "',";
                }
                if (p_market_id_changed) {
                    colPart += "p_market_id,";
                    valPart += "N'" + p_market_id.ToString() + "',";
                }
                if (p_excelproduct_id_changed) {
                    colPart += "p_excelproduct_id,";
                    valPart += "N'" + p_excelproduct_id.ToString() + "',";
                }
                if (p_edit_changed) {
                    colPart += "p_edit,";
                    valPart += "N'" + p_edit.ToString() + "',";
                }
                if (p_item_type_changed) {
                    colPart += "p_item_type,";
                    valPart += "N'" + p_item_type.ToString() + "',";
                }
                if (p_size_changed) {
                    colPart += "p_size,";
                    valPart += "N'" + p_size.ToString() + "',";
                }
                if (p_brand_en_changed) {
                    colPart += "p_brand_en,";
                    valPart += "N'" + EscapeSqlText(p_brand_en) + "',";
                }
                if (p_brand_ar_changed) {
                    colPart += "p_brand_ar,";
                    valPart += "N'" + EscapeSqlText(p_brand_ar) + "',";
                }
                if (p_seller_en_changed) {
                    colPart += "p_seller_en,";
                    valPart += "N'" + EscapeSqlText(p_seller_en) + "',";
                }
                if (p_seller_ar_changed) {
                    colPart += "p_seller_ar,";
                    valPart += "N'" + EscapeSqlText(p_seller_ar) + "',";
                }
                if (p_Is_shiped_changed) {
                    colPart += "p_Is_shiped,";
                    valPart += "N'" + p_Is_shiped.ToString() + "',";
                }
                if (p_pricebefore_discount_changed) {
                    colPart += "p_pricebefore_discount,";
                    valPart += p_pricebefore_discount == null ? "NULL," : "N'" + p_pricebefore_discount.Value.ToString(CultureInfo.InvariantCulture) + "',";
                }
                if (p_discount_startdate_changed) {
                    colPart += "p_discount_startdate,";
                    valPart += p_discount_startdate == null ? "NULL," : "N'" + p_discount_startdate.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                }
                if (p_discount_expirydate_changed) {
                    colPart += "p_discount_expirydate,";
                    valPart += p_discount_expirydate == null ? "NULL," : "N'" + p_discount_expirydate.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                }
                if (p_discount_priceString_changed) {
                    colPart += "p_discount_priceString,";
                    valPart += "N'" + EscapeSqlText(p_discount_priceString) + "',";
                }
            	// Returning before anything is appended keeps the two batch lists the same length.
            	if(colPart=="") return true;//nothing to add
            	colPart = colPart.Substring(0, colPart.Length - 1);//remove the last ','
            	valPart = valPart.Substring(0, valPart.Length - 1);//remove the last ','
            	// There is no select @@identity here, because the command runs later as part of
            	// the caller's batch.
            	sqlCmd ="INSERT INTO [Product] (" + colPart + ") VALUES (" + valPart + ")";
            
            	// transactions and parameters grow together, and code reading them pairs entries
            	// by position.
            	transactions.Add(sqlCmd);
            	parameters.Add(parametersTemp);
            
            	// The snapshot and flag reset happen when the command is queued, not when it runs.
            	// The product therefore reports no pending changes even if the batch is never
            	// executed. The p_id copied here is whatever the object held before the insert.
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

                // Replication commands are appended to the same two lists right after the INSERT
                // and its parameter entry.
                if (ClsFenmevik.replicationActive && replicationActive)
                    if (parametersTemp.Count == 0) ReplicateSqlCommands(sqlCmd, ref transactions, ref parameters);
                    else ReplicateSqlCommands(sqlCmd, parametersTemp, ref transactions, ref parameters);

                return true;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
                return false;
            }
        }
        /// <summary>
        /// Deletes the row whose p_id matches this object's p_id and replicates the same statement
        /// when replication is on. The object keeps its field values after the delete, and only the
        /// change flags are cleared.
        /// </summary>
        public bool Delete()
        {
            string sqlCmd = "DELETE FROM [Product] WHERE " ;
            // The key is quoted like text: with p_id 42 this gives p_id='42' AND.
            sqlCmd += "p_id='" + p_id.ToString() + "' AND ";
            // Dropping the five characters of " AND " leaves DELETE FROM [Product] WHERE
            // p_id='42'.
            sqlCmd = sqlCmd.Substring(0, sqlCmd.Length - 5);//remove the last ' AND '
            
            try
            {
                // A false result from sqlEngine is turned into an exception so it reaches the
                // catch below.
                if (!sqlEngine.NonQueryCommand(sqlCmd)) throw new Exception("Error in Delete function");
                // Cleared so edits still pending on the object are not written by a later Add.
                ResetChangesFlags();

                // Replication runs only after the local delete succeeded.
                if (ClsFenmevik.replicationActive && replicationActive) Replicate(sqlCmd);
                
                return true;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
                return false;
            }
        }
        /// <summary>
        /// Queues the same DELETE as Delete into the caller's batch, with an empty parameter list
        /// at the same index, and does not run it. Unlike Delete, it leaves the change flags
        /// untouched.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlCmd = "DELETE FROM [Product] WHERE ";
            sqlCmd += "p_id='" + p_id.ToString() + "' AND ";
            sqlCmd = sqlCmd.Substring(0, sqlCmd.Length - 5);//remove the last ' AND '
            
            try
            {
                transactions.Add(sqlCmd);
                // Keeps parameters the same length as transactions.
                parameters.Add(new ArrayList());

                 // Replication commands go right after the DELETE in both lists.
                 if (ClsFenmevik.replicationActive && replicationActive) ReplicateSqlCommands(sqlCmd, ref transactions, ref parameters);
                
                return true;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
                return false;
            }
        }
        

        //Doubles single quotes so the text stays inside its N'...' literal
        private static string EscapeSqlText(string value)
        {
            // A null input stays null. Otherwise each single quote is doubled, so it's becomes
            // it''s and the literal ends at its intended closing quote.
            return value == null ? null : value.Replace("'", "''");
        }

    }//end of class ClsProduct

	//End of the classes
	}//end of the ClsFenmevik class
