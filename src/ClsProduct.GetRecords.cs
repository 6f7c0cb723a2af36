/*
 * Reads rows of the Product table into ClsProduct objects, either the one row whose p_id equals
 * this object's df_p_id or every row that matches a caller-supplied SQL predicate. Each method
 * builds a SELECT string, runs it through GenericDBEngine.SqlEngine.ReadData and copies every
 * column into the matching property. Each value is also copied into oldData, and then
 * ResetChangesFlags is called, so a freshly loaded object starts with its snapshot equal to its
 * current values. Failures are reported as a false return, with a message box when debugMode is
 * set and a rethrow when debugExceptionsMode is set.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
	
public static partial class ClsFenmevik
{
	public partial class ClsProduct
	{
		/// <summary>
		/// Loads the row keyed by df_p_id into a new ClsProduct. Returns true whenever the query
		/// ran, even if no row matched; in that case Product is null, so callers must test both the
		/// result and Product. Returns false with Product null when the read fails and
		/// debugExceptionsMode is off.
		/// </summary>
		public bool GetRecord(out ClsProduct Product)
		{
			// The clause is built as a chain of "column='value' AND " parts, and the final five
			// characters are then cut off to drop the trailing " AND ". For df_p_id 7, " WHERE
			// p_id='7' AND " becomes " WHERE p_id='7'". Any further condition must keep the same "
			// AND " suffix, or the cut will remove the wrong text.
			string condition = " WHERE ";
			
			condition += "p_id='"+df_p_id.ToString()+"' AND ";
			// remove and more conditions
			condition = condition.Substring(0, condition.Length - 5);
			// The out parameter is assigned before the try block because the method has to give
			// Product a value on every path. The object starts with df_p_id and is then
			// overwritten field by field from the row.
			Product = new ClsProduct(df_p_id);
			string	sqlstrSelect = "SELECT * FROM [Product]" + condition;
			
			try
			{
				// GetRecord opens its own engine from connectionString. GetRecords, by contrast,
				// uses the sqlEngine already in scope.
				GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
				
				SqlDataReader reader;
				// ReadData reports failure through its bool result. Turning that into an exception
				// sends it to the shared catch block, so Product becomes null and the method
				// returns false.
				if (!sqlEngine.ReadData(sqlstrSelect, out reader))					
					throw new Exception("Error in Get function");
				
				// Only the first row is read. A p_id that matched more than one row would silently
				// ignore the rest.
				if (reader.Read())
				{
					if (!Convert.IsDBNull(reader["p_id"]))
					{
						// Numeric columns are converted through their string form. A DBNull p_id
						// maps to 0, not null, while every other column below maps DBNull to null.
						Product.p_id = Convert.ToInt32(reader["p_id"].ToString());
					}
					else
						Product.p_id = 0;
					// Each property is mirrored into oldData right after it is set. Together with
					// ResetChangesFlags at the end, this makes the loaded values the baseline that
					// later edits are measured against.
					Product.oldData.p_id = Product.p_id;
					if (!Convert.IsDBNull(reader["p_title_eng"]))
					{
						Product.p_title_eng = Convert.ToString(reader["p_title_eng"].ToString());
					}
					else
						Product.p_title_eng = null;
					Product.oldData.p_title_eng = Product.p_title_eng;
					if (!Convert.IsDBNull(reader["p_title_ar"]))
					{
						Product.p_title_ar = Convert.ToString(reader["p_title_ar"].ToString());
					}
					else
						Product.p_title_ar = null;
					Product.oldData.p_title_ar = Product.p_title_ar;
					if (!Convert.IsDBNull(reader["p_code"]))
					{
						Product.p_code = Convert.ToString(reader["p_code"].ToString());
					}
					else
						Product.p_code = null;
					Product.oldData.p_code = Product.p_code;
					if (!Convert.IsDBNull(reader["p_price"]))
					{
						// The decimal is parsed from the reader value's string form, so the text
						// produced by ToString must parse back under the same culture.
						Product.p_price = Convert.ToDecimal(reader["p_price"].ToString());
					}
					else
						Product.p_price = null;
					Product.oldData.p_price = Product.p_price;
					if (!Convert.IsDBNull(reader["P_priceString"]))
					{
						Product.P_priceString = Convert.ToString(reader["P_priceString"].ToString());
					}
					else
						Product.P_priceString = null;
					Product.oldData.P_priceString = Product.P_priceString;
					if (!Convert.IsDBNull(reader["p_url"]))
					{
						Product.p_url = Convert.ToString(reader["p_url"].ToString());
					}
					else
						Product.p_url = null;
					Product.oldData.p_url = Product.p_url;
					if (!Convert.IsDBNull(reader["p_subcateg_id"]))
					{
						Product.p_subcateg_id = Convert.ToInt32(reader["p_subcateg_id"].ToString());
					}
					else
						Product.p_subcateg_id = null;
					Product.oldData.p_subcateg_id = Product.p_subcateg_id;
					if (!Convert.IsDBNull(reader["p_categ_id"]))
					{
						Product.p_categ_id = Convert.ToInt32(reader["p_categ_id"].ToString());
					}
					else
						Product.p_categ_id = null;
					Product.oldData.p_categ_id = Product.p_categ_id;
					if (!Convert.IsDBNull(reader["p_EAN_13"]))
					{
						Product.p_EAN_13 = Convert.ToString(reader["p_EAN_13"].ToString());
					}
					else
						Product.p_EAN_13 = null;
					Product.oldData.p_EAN_13 = Product.p_EAN_13;
					if (!Convert.IsDBNull(reader["p_UPC_A"]))
					{
						Product.p_UPC_A = Convert.ToString(reader["p_UPC_A"].ToString());
					}
					else
						Product.p_UPC_A = null;
					Product.oldData.p_UPC_A = Product.p_UPC_A;
					if (!Convert.IsDBNull(reader["p_itemEAN"]))
					{
						Product.p_itemEAN = Convert.ToString(reader["p_itemEAN"].ToString());
					}
					else
						Product.p_itemEAN = null;
					Product.oldData.p_itemEAN = Product.p_itemEAN;
					if (!Convert.IsDBNull(reader["p_EAN_8"]))
					{
						Product.p_EAN_8 = Convert.ToString(reader["p_EAN_8"].ToString());
					}
					else
						Product.p_EAN_8 = null;
					Product.oldData.p_EAN_8 = Product.p_EAN_8;
					if (!Convert.IsDBNull(reader["p_SKU"]))
					{
						Product.p_SKU = Convert.ToString(reader["p_SKU"].ToString());
					}
					else
						Product.p_SKU = null;
					Product.oldData.p_SKU = Product.p_SKU;
					if (!Convert.IsDBNull(reader["p_Model"]))
					{
						Product.p_Model = Convert.ToString(reader["p_Model"].ToString());
					}
					else
						Product.p_Model = null;
					Product.oldData.p_Model = Product.p_Model;
					if (!Convert.IsDBNull(reader["p_IDinSite"]))
					{
						Product.p_IDinSite = Convert.ToInt64(reader["p_IDinSite"].ToString());
					}
					else
						Product.p_IDinSite = null;
					Product.oldData.p_IDinSite = Product.p_IDinSite;
					if (!Convert.IsDBNull(reader["p_last_ipdate_date"]))
					{
						// Here the date value is passed straight to Convert.ToDateTime. GetRecords
						// instead converts it to text and parses it back.
						Product.p_last_ipdate_date = Convert.ToDateTime(reader["p_last_ipdate_date"]);
					}
					else
						Product.p_last_ipdate_date = null;
					Product.oldData.p_last_ipdate_date = Product.p_last_ipdate_date;
					if (!Convert.IsDBNull(reader["p_status"]))
					{
						// Convert.ToByte accepts only 0 to 255. A larger stored value raises
						// OverflowException, which the catch block turns into a false return.
						Product.p_status = Convert.ToByte(reader["p_status"].ToString());
					}
					else
						Product.p_status = null;
					Product.oldData.p_status = Product.p_status;
					if (!Convert.IsDBNull(reader["p_ChkDifferentItem"]))
					{
						Product.p_ChkDifferentItem = Convert.ToString(reader["p_ChkDifferentItem"].ToString());
					}
					else
						Product.p_ChkDifferentItem = null;
					Product.oldData.p_ChkDifferentItem = Product.p_ChkDifferentItem;
					if (!Convert.IsDBNull(reader["p_market_id"]))
					{
						Product.p_market_id = Convert.ToInt32(reader["p_market_id"].ToString());
					}
					else
						Product.p_market_id = null;
					Product.oldData.p_market_id = Product.p_market_id;
					if (!Convert.IsDBNull(reader["p_excelproduct_id"]))
					{
						Product.p_excelproduct_id = Convert.ToInt64(reader["p_excelproduct_id"].ToString());
					}
					else
						Product.p_excelproduct_id = null;
					Product.oldData.p_excelproduct_id = Product.p_excelproduct_id;
					if (!Convert.IsDBNull(reader["p_edit"]))
					{
						Product.p_edit = Convert.ToByte(reader["p_edit"].ToString());
					}
					else
						Product.p_edit = null;
					Product.oldData.p_edit = Product.p_edit;
					if (!Convert.IsDBNull(reader["p_item_type"]))
					{
						Product.p_item_type = Convert.ToInt64(reader["p_item_type"].ToString());
					}
					else
						Product.p_item_type = null;
					Product.oldData.p_item_type = Product.p_item_type;
					if (!Convert.IsDBNull(reader["p_size"]))
					{
						Product.p_size = Convert.ToInt32(reader["p_size"].ToString());
					}
					else
						Product.p_size = null;
					Product.oldData.p_size = Product.p_size;
					if (!Convert.IsDBNull(reader["p_brand_en"]))
					{
						Product.p_brand_en = Convert.ToString(reader["p_brand_en"].ToString());
					}
					else
						Product.p_brand_en = null;
					Product.oldData.p_brand_en = Product.p_brand_en;
					if (!Convert.IsDBNull(reader["p_brand_ar"]))
					{
						Product.p_brand_ar = Convert.ToString(reader["p_brand_ar"].ToString());
					}
					else
						Product.p_brand_ar = null;
					Product.oldData.p_brand_ar = Product.p_brand_ar;
					if (!Convert.IsDBNull(reader["p_seller_en"]))
					{
						Product.p_seller_en = Convert.ToString(reader["p_seller_en"].ToString());
					}
					else
						Product.p_seller_en = null;
					Product.oldData.p_seller_en = Product.p_seller_en;
					if (!Convert.IsDBNull(reader["p_seller_ar"]))
					{
						Product.p_seller_ar = Convert.ToString(reader["p_seller_ar"].ToString());
					}
					else
						Product.p_seller_ar = null;
					Product.oldData.p_seller_ar = Product.p_seller_ar;
					if (!Convert.IsDBNull(reader["p_Is_shiped"]))
					{
						Product.p_Is_shiped = Convert.ToInt32(reader["p_Is_shiped"].ToString());
					}
					else
						Product.p_Is_shiped = null;
					Product.oldData.p_Is_shiped = Product.p_Is_shiped;
					if (!Convert.IsDBNull(reader["p_pricebefore_discount"]))
					{
						Product.p_pricebefore_discount = Convert.ToDecimal(reader["p_pricebefore_discount"].ToString());
					}
					else
						Product.p_pricebefore_discount = null;
					Product.oldData.p_pricebefore_discount = Product.p_pricebefore_discount;
					if (!Convert.IsDBNull(reader["p_discount_startdate"]))
					{
						Product.p_discount_startdate = Convert.ToDateTime(reader["p_discount_startdate"]);
					}
					else
						Product.p_discount_startdate = null;
					Product.oldData.p_discount_startdate = Product.p_discount_startdate;
					if (!Convert.IsDBNull(reader["p_discount_expirydate"]))
					{
						Product.p_discount_expirydate = Convert.ToDateTime(reader["p_discount_expirydate"]);
					}
					else
						Product.p_discount_expirydate = null;
					Product.oldData.p_discount_expirydate = Product.p_discount_expirydate;
					if (!Convert.IsDBNull(reader["p_discount_priceString"]))
					{
						Product.p_discount_priceString = Convert.ToString(reader["p_discount_priceString"].ToString());
					}
					else
						Product.p_discount_priceString = null;
					Product.oldData.p_discount_priceString = Product.p_discount_priceString;
					// Called after all fields and their oldData copies are set, so the assignments
					// above do not leave the object marked as changed.
					Product.ResetChangesFlags();
				}
				else
					Product = null;
				// The reader is closed only on the success path. The catch block does not close
				// it.
				reader.Close();
				return true;
			}
			catch (Exception ex)
			{
				// In debugMode the message is shown in a MessageBox, which needs a UI thread. If
				// debugExceptionsMode is also set, the exception propagates after the box is
				// dismissed; otherwise execution falls through to the false return.
				if (debugMode)
					MessageBox.Show(ex.Message);
				if (debugExceptionsMode)
					throw ex;
			}
			// This is reached only after a caught exception. It discards any partly filled object
			// so callers never see half-loaded data.
			Product = null;
			return false;
		}
		
		/// <summary>
		/// Returns every Product row matching condition, in reader order, as ClsProduct objects in
		/// an ArrayList. Returns true when the whole result set was read. On an exception it
		/// returns false, but the list still holds any rows added before the failure.
		/// </summary>
		public  bool GetRecords (String condition, out ArrayList ProductRecords)
		{
			// The list is created before the query so the out parameter is set on every path. A
			// query with no matches therefore yields an empty list and true, not null.
			ProductRecords = new ArrayList();
			ClsProduct Product;
			
			String	sqlstrSelect = "SELECT * FROM [Product]";
	
			// The condition is appended verbatim after " WHERE ", so it must be a complete
			// non-empty SQL predicate. For example, "p_categ_id=3" gives "SELECT * FROM [Product]
			// WHERE p_categ_id=3". An empty string leaves a bare WHERE.
			sqlstrSelect = sqlstrSelect + " WHERE " + condition;
			
			try
			{
				SqlDataReader reader;
				// A false result from ReadData is raised as an exception so it follows the same
				// reporting path as driver errors.
				if (!sqlEngine.ReadData(sqlstrSelect, out reader))					
					throw new Exception("Error in Get function");
				
				// Each row gets its own ClsProduct, so no two list entries share state.
				while (reader.Read())
				{
					// This uses the parameterless constructor; every field, including p_id, is
					// then filled from the row.
					Product = new ClsProduct();
					if (!Convert.IsDBNull(reader["p_id"]))
					{
						Product.p_id = Convert.ToInt32 (reader["p_id"].ToString());
					}
					else
						Product.p_id = 0;
					// As in GetRecord, oldData receives each value right after it is set, so the
					// change tracking starts from the stored state.
					Product.oldData.p_id = Product.p_id;
					if (!Convert.IsDBNull(reader["p_title_eng"]))
					{
						Product.p_title_eng = Convert.ToString (reader["p_title_eng"].ToString());
					}
					else
						Product.p_title_eng = null;
					Product.oldData.p_title_eng = Product.p_title_eng;
					if (!Convert.IsDBNull(reader["p_title_ar"]))
					{
						Product.p_title_ar = Convert.ToString (reader["p_title_ar"].ToString());
					}
					else
						Product.p_title_ar = null;
					Product.oldData.p_title_ar = Product.p_title_ar;
					if (!Convert.IsDBNull(reader["p_code"]))
					{
						Product.p_code = Convert.ToString (reader["p_code"].ToString());
					}
					else
						Product.p_code = null;
					Product.oldData.p_code = Product.p_code;
					if (!Convert.IsDBNull(reader["p_price"]))
					{
						Product.p_price = Convert.ToDecimal (reader["p_price"].ToString());
					}
					else
						Product.p_price = null;
					Product.oldData.p_price = Product.p_price;
					if (!Convert.IsDBNull(reader["P_priceString"]))
					{
						Product.P_priceString = Convert.ToString (reader["P_priceString"].ToString());
					}
					else
						Product.P_priceString = null;
					Product.oldData.P_priceString = Product.P_priceString;
					if (!Convert.IsDBNull(reader["p_url"]))
					{
						Product.p_url = Convert.ToString (reader["p_url"].ToString());
					}
					else
						Product.p_url = null;
					Product.oldData.p_url = Product.p_url;
					if (!Convert.IsDBNull(reader["p_subcateg_id"]))
					{
						Product.p_subcateg_id = Convert.ToInt32 (reader["p_subcateg_id"].ToString());
					}
					else
						Product.p_subcateg_id = null;
					Product.oldData.p_subcateg_id = Product.p_subcateg_id;
					if (!Convert.IsDBNull(reader["p_categ_id"]))
					{
						Product.p_categ_id = Convert.ToInt32 (reader["p_categ_id"].ToString());
					}
					else
						Product.p_categ_id = null;
					Product.oldData.p_categ_id = Product.p_categ_id;
					if (!Convert.IsDBNull(reader["p_EAN_13"]))
					{
						Product.p_EAN_13 = Convert.ToString (reader["p_EAN_13"].ToString());
					}
					else
						Product.p_EAN_13 = null;
					Product.oldData.p_EAN_13 = Product.p_EAN_13;
					if (!Convert.IsDBNull(reader["p_UPC_A"]))
					{
						Product.p_UPC_A = Convert.ToString (reader["p_UPC_A"].ToString());
					}
					else
						Product.p_UPC_A = null;
					Product.oldData.p_UPC_A = Product.p_UPC_A;
					if (!Convert.IsDBNull(reader["p_itemEAN"]))
					{
						Product.p_itemEAN = Convert.ToString (reader["p_itemEAN"].ToString());
					}
					else
						Product.p_itemEAN = null;
					Product.oldData.p_itemEAN = Product.p_itemEAN;
					if (!Convert.IsDBNull(reader["p_EAN_8"]))
					{
						Product.p_EAN_8 = Convert.ToString (reader["p_EAN_8"].ToString());
					}
					else
						Product.p_EAN_8 = null;
					Product.oldData.p_EAN_8 = Product.p_EAN_8;
					if (!Convert.IsDBNull(reader["p_SKU"]))
					{
						Product.p_SKU = Convert.ToString (reader["p_SKU"].ToString());
					}
					else
						Product.p_SKU = null;
					Product.oldData.p_SKU = Product.p_SKU;
					if (!Convert.IsDBNull(reader["p_Model"]))
					{
						Product.p_Model = Convert.ToString (reader["p_Model"].ToString());
					}
					else
						Product.p_Model = null;
					Product.oldData.p_Model = Product.p_Model;
					if (!Convert.IsDBNull(reader["p_IDinSite"]))
					{
						Product.p_IDinSite = Convert.ToInt64 (reader["p_IDinSite"].ToString());
					}
					else
						Product.p_IDinSite = null;
					Product.oldData.p_IDinSite = Product.p_IDinSite;
					if (!Convert.IsDBNull(reader["p_last_ipdate_date"]))
					{
						// Dates here are turned into text and parsed back with Convert.ToDateTime.
						// The round trip relies on the current culture reading its own format, and
						// it keeps only the precision that ToString prints.
						Product.p_last_ipdate_date = Convert.ToDateTime (reader["p_last_ipdate_date"].ToString());
					}
					else
						Product.p_last_ipdate_date = null;
					Product.oldData.p_last_ipdate_date = Product.p_last_ipdate_date;
					if (!Convert.IsDBNull(reader["p_status"]))
					{
						// A p_status above 255 overflows the byte conversion and aborts the whole
						// read. Rows already added stay in ProductRecords.
						Product.p_status = Convert.ToByte (reader["p_status"].ToString());
					}
					else
						Product.p_status = null;
					Product.oldData.p_status = Product.p_status;
					if (!Convert.IsDBNull(reader["p_ChkDifferentItem"]))
					{
						Product.p_ChkDifferentItem = Convert.ToString (reader["p_ChkDifferentItem"].ToString());
					}
					else
						Product.p_ChkDifferentItem = null;
					Product.oldData.p_ChkDifferentItem = Product.p_ChkDifferentItem;
					if (!Convert.IsDBNull(reader["p_market_id"]))
					{
						Product.p_market_id = Convert.ToInt32 (reader["p_market_id"].ToString());
					}
					else
						Product.p_market_id = null;
					Product.oldData.p_market_id = Product.p_market_id;
					if (!Convert.IsDBNull(reader["p_excelproduct_id"]))
					{
						Product.p_excelproduct_id = Convert.ToInt64 (reader["p_excelproduct_id"].ToString());
					}
					else
						Product.p_excelproduct_id = null;
					Product.oldData.p_excelproduct_id = Product.p_excelproduct_id;
					if (!Convert.IsDBNull(reader["p_edit"]))
					{
						Product.p_edit = Convert.ToByte (reader["p_edit"].ToString());
					}
					else
						Product.p_edit = null;
					Product.oldData.p_edit = Product.p_edit;
					if (!Convert.IsDBNull(reader["p_item_type"]))
					{
						// p_item_type is read as a 64-bit value, as are p_IDinSite and
						// p_excelproduct_id. The other id columns use Int32, and a value outside
						// its range throws.
						Product.p_item_type = Convert.ToInt64 (reader["p_item_type"].ToString());
					}
					else
						Product.p_item_type = null;
					Product.oldData.p_item_type = Product.p_item_type;
					if (!Convert.IsDBNull(reader["p_size"]))
					{
						Product.p_size = Convert.ToInt32 (reader["p_size"].ToString());
					}
					else
						Product.p_size = null;
					Product.oldData.p_size = Product.p_size;
					if (!Convert.IsDBNull(reader["p_brand_en"]))
					{
						Product.p_brand_en = Convert.ToString (reader["p_brand_en"].ToString());
					}
					else
						Product.p_brand_en = null;
					Product.oldData.p_brand_en = Product.p_brand_en;
					if (!Convert.IsDBNull(reader["p_brand_ar"]))
					{
						Product.p_brand_ar = Convert.ToString (reader["p_brand_ar"].ToString());
					}
					else
						Product.p_brand_ar = null;
					Product.oldData.p_brand_ar = Product.p_brand_ar;
					if (!Convert.IsDBNull(reader["p_seller_en"]))
					{
						Product.p_seller_en = Convert.ToString (reader["p_seller_en"].ToString());
					}
					else
						Product.p_seller_en = null;
					Product.oldData.p_seller_en = Product.p_seller_en;
					if (!Convert.IsDBNull(reader["p_seller_ar"]))
					{
						Product.p_seller_ar = Convert.ToString (reader["p_seller_ar"].ToString());
					}
					else
						Product.p_seller_ar = null;
					Product.oldData.p_seller_ar = Product.p_seller_ar;
					if (!Convert.IsDBNull(reader["p_Is_shiped"]))
					{
						Product.p_Is_shiped = Convert.ToInt32 (reader["p_Is_shiped"].ToString());
					}
					else
						Product.p_Is_shiped = null;
					Product.oldData.p_Is_shiped = Product.p_Is_shiped;
					if (!Convert.IsDBNull(reader["p_pricebefore_discount"]))
					{
						Product.p_pricebefore_discount = Convert.ToDecimal (reader["p_pricebefore_discount"].ToString());
					}
					else
						Product.p_pricebefore_discount = null;
					Product.oldData.p_pricebefore_discount = Product.p_pricebefore_discount;
					if (!Convert.IsDBNull(reader["p_discount_startdate"]))
					{
						Product.p_discount_startdate = Convert.ToDateTime (reader["p_discount_startdate"].ToString());
					}
					else
						Product.p_discount_startdate = null;
					Product.oldData.p_discount_startdate = Product.p_discount_startdate;
					if (!Convert.IsDBNull(reader["p_discount_expirydate"]))
					{
						Product.p_discount_expirydate = Convert.ToDateTime (reader["p_discount_expirydate"].ToString());
					}
					else
						Product.p_discount_expirydate = null;
					Product.oldData.p_discount_expirydate = Product.p_discount_expirydate;
					if (!Convert.IsDBNull(reader["p_discount_priceString"]))
					{
						Product.p_discount_priceString = Convert.ToString (reader["p_discount_priceString"].ToString());
					}
					else
						Product.p_discount_priceString = null;
					Product.oldData.p_discount_priceString = Product.p_discount_priceString;
					// Clears the change flags only after the last oldData copy, matching the order
					// in GetRecord.
					Product.ResetChangesFlags();
						
					// The object is added only once it is fully populated. An exception in a later
					// row therefore never leaves a half-filled entry in the list.
					ProductRecords.Add(Product);
				}
				// The reader is closed only after the loop finishes normally.
				reader.Close();
				
				return true;
			}
			catch (Exception exc)
			{
				// This mirrors GetRecord's handling: a message box in debugMode, a rethrow in
				// debugExceptionsMode, and otherwise a false return.
				if (debugMode)
					MessageBox.Show(exc.Message);
				if (debugExceptionsMode)
					throw exc;
			}
			
			// Reached only after a caught exception. ProductRecords is not cleared, so callers
			// should treat its contents as incomplete when the result is false.
			return false;
		}				
	}
	
}
