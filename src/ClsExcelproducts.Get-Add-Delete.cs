/*
 * Loads rows of the excelproducts table into ClsExcelproducts objects, inserts one object as a new
 * row, and deletes a row by ep_id. The read methods build SELECT text and pass it to
 * sqlEngine.ReadData. Each column is copied into both the live field and its oldData twin, and
 * then ResetChangesFlags is called, so a freshly loaded object and its snapshot agree. Add and
 * AddSqlCommands build an INSERT that lists only fields whose _changed flag is set: text goes in
 * as SqlParameter placeholders and numbers as inline literals. Add runs that statement at once,
 * while AddSqlCommands appends it to caller-owned lists for later execution. After a write,
 * oldData is synced and, when replicationActive is set, the same statement goes to the replication
 * methods.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

public static partial class ClsFenmevik
{
    public partial class ClsExcelproducts
    {
        /// <summary>
        /// Returns every row matching condition as a list of fresh objects. condition is pasted
        /// after WHERE as raw SQL text, so it must be a complete predicate such as "ep_supp_id=5".
        /// The result is true with a possibly empty list, or false when reading or converting fails
        /// and debugExceptionsMode is off. On false, the list holds whatever rows were converted
        /// before the failure.
        /// </summary>
        public bool GetRecords(String condition, out ArrayList excelproductsRecords)
        {
            // The list is created before the try block so the out parameter is assigned on every
            // path, including the failure path that returns false.
            excelproductsRecords = new ArrayList();
            ClsExcelproducts currentRecord;
            // SELECT * means rows are read by column name below, not by position, so the column
            // order in the table does not matter.
            String sqlCmd = "SELECT * FROM [excelproducts]";
            // There is no separator other than the spaces shown, so a condition of "ep_status=1"
            // gives "SELECT * FROM [excelproducts] WHERE ep_status=1".
            sqlCmd = sqlCmd + " WHERE " + condition;
            SqlDataReader myReader;
            try
            {
                // A false result from ReadData is turned into an exception so it goes through the
                // same catch path as conversion errors and ends in the same false return.
                if (!sqlEngine.ReadData(sqlCmd, out myReader))
                    throw new Exception("Error in Get function");
                // Each row gets its own new object, and nothing is shared between rows. A row that
                // fails to convert stops the whole loop; it is not skipped.
                while (myReader.Read())
                {
                    currentRecord = new ClsExcelproducts();
                    // Every value is turned into a string and parsed back with Convert. ep_id
                    // falls back to 0 on DBNull, while every other column falls back to null.
                    if (!Convert.IsDBNull(myReader["ep_id"])) { currentRecord.ep_id = Convert.ToInt64(myReader["ep_id"].ToString()); }
                    else currentRecord.ep_id = 0;
                    // Each oldData assignment follows its field so the snapshot holds exactly the
                    // loaded value. Add later copies all fields back into this snapshot.
                    currentRecord.oldData.ep_id = currentRecord.ep_id;
                    if (!Convert.IsDBNull(myReader["ep_Barcode"])) { currentRecord.ep_Barcode = Convert.ToString(myReader["ep_Barcode"].ToString()); }
                    else currentRecord.ep_Barcode = null;
                    currentRecord.oldData.ep_Barcode = currentRecord.ep_Barcode;
                    if (!Convert.IsDBNull(myReader["ep_englishName"])) { currentRecord.ep_englishName = Convert.ToString(myReader["ep_englishName"].ToString()); }
                    else currentRecord.ep_englishName = null;
                    currentRecord.oldData.ep_englishName = currentRecord.ep_englishName;
                    if (!Convert.IsDBNull(myReader["ep_price"])) { currentRecord.ep_price = Convert.ToDouble(myReader["ep_price"].ToString()); }
                    else currentRecord.ep_price = null;
                    currentRecord.oldData.ep_price = currentRecord.ep_price;
                    if (!Convert.IsDBNull(myReader["ep_arabicName"])) { currentRecord.ep_arabicName = Convert.ToString(myReader["ep_arabicName"].ToString()); }
                    else currentRecord.ep_arabicName = null;
                    currentRecord.oldData.ep_arabicName = currentRecord.ep_arabicName;
                    if (!Convert.IsDBNull(myReader["ep_supp_id"])) { currentRecord.ep_supp_id = Convert.ToInt64(myReader["ep_supp_id"].ToString()); }
                    else currentRecord.ep_supp_id = null;
                    currentRecord.oldData.ep_supp_id = currentRecord.ep_supp_id;
                    if (!Convert.IsDBNull(myReader["ep_Item_Type"])) { currentRecord.ep_Item_Type = Convert.ToInt64(myReader["ep_Item_Type"].ToString()); }
                    else currentRecord.ep_Item_Type = null;
                    currentRecord.oldData.ep_Item_Type = currentRecord.ep_Item_Type;
                    if (!Convert.IsDBNull(myReader["ep_product"])) { currentRecord.ep_product = Convert.ToInt64(myReader["ep_product"].ToString()); }
                    else currentRecord.ep_product = null;
                    currentRecord.oldData.ep_product = currentRecord.ep_product;
                    if (!Convert.IsDBNull(myReader["ep_size"])) { currentRecord.ep_size = Convert.ToInt32(myReader["ep_size"].ToString()); }
                    else currentRecord.ep_size = null;
                    currentRecord.oldData.ep_size = currentRecord.ep_size;
                    // ep_status, ep_has_similerproducts, ep_isOffer, ep_isBundle and
                    // ep_disable_pr_inapp go through Convert.ToByte, so a stored value outside 0
                    // to 255 throws OverflowException and the method returns false.
                    if (!Convert.IsDBNull(myReader["ep_status"])) { currentRecord.ep_status = Convert.ToByte(myReader["ep_status"].ToString()); }
                    else currentRecord.ep_status = null;
                    currentRecord.oldData.ep_status = currentRecord.ep_status;
                    if (!Convert.IsDBNull(myReader["ep_Item_id"])) { currentRecord.ep_Item_id = Convert.ToInt64(myReader["ep_Item_id"].ToString()); }
                    else currentRecord.ep_Item_id = null;
                    currentRecord.oldData.ep_Item_id = currentRecord.ep_Item_id;
                    if (!Convert.IsDBNull(myReader["ep_market"])) { currentRecord.ep_market = Convert.ToInt32(myReader["ep_market"].ToString()); }
                    else currentRecord.ep_market = null;
                    currentRecord.oldData.ep_market = currentRecord.ep_market;
                    if (!Convert.IsDBNull(myReader["ep_category"])) { currentRecord.ep_category = Convert.ToInt32(myReader["ep_category"].ToString()); }
                    else currentRecord.ep_category = null;
                    currentRecord.oldData.ep_category = currentRecord.ep_category;
                    if (!Convert.IsDBNull(myReader["ep_brand_en"])) { currentRecord.ep_brand_en = Convert.ToString(myReader["ep_brand_en"].ToString()); }
                    else currentRecord.ep_brand_en = null;
                    currentRecord.oldData.ep_brand_en = currentRecord.ep_brand_en;
                    if (!Convert.IsDBNull(myReader["ep_has_similerproducts"])) { currentRecord.ep_has_similerproducts = Convert.ToByte(myReader["ep_has_similerproducts"].ToString()); }
                    else currentRecord.ep_has_similerproducts = null;
                    currentRecord.oldData.ep_has_similerproducts = currentRecord.ep_has_similerproducts;
                    if (!Convert.IsDBNull(myReader["ep_productLine"])) { currentRecord.ep_productLine = Convert.ToInt64(myReader["ep_productLine"].ToString()); }
                    else currentRecord.ep_productLine = null;
                    currentRecord.oldData.ep_productLine = currentRecord.ep_productLine;
                    if (!Convert.IsDBNull(myReader["ep_description"])) { currentRecord.ep_description = Convert.ToString(myReader["ep_description"].ToString()); }
                    else currentRecord.ep_description = null;
                    currentRecord.oldData.ep_description = currentRecord.ep_description;
                    if (!Convert.IsDBNull(myReader["ep_numberOfUnites"])) { currentRecord.ep_numberOfUnites = Convert.ToInt16(myReader["ep_numberOfUnites"].ToString()); }
                    else currentRecord.ep_numberOfUnites = null;
                    currentRecord.oldData.ep_numberOfUnites = currentRecord.ep_numberOfUnites;
                    if (!Convert.IsDBNull(myReader["ep_isOffer"])) { currentRecord.ep_isOffer = Convert.ToByte(myReader["ep_isOffer"].ToString()); }
                    else currentRecord.ep_isOffer = null;
                    currentRecord.oldData.ep_isOffer = currentRecord.ep_isOffer;
                    if (!Convert.IsDBNull(myReader["ep_isBundle"])) { currentRecord.ep_isBundle = Convert.ToByte(myReader["ep_isBundle"].ToString()); }
                    else currentRecord.ep_isBundle = null;
                    currentRecord.oldData.ep_isBundle = currentRecord.ep_isBundle;
                    if (!Convert.IsDBNull(myReader["ep_parentID"])) { currentRecord.ep_parentID = Convert.ToInt64(myReader["ep_parentID"].ToString()); }
                    else currentRecord.ep_parentID = null;
                    currentRecord.oldData.ep_parentID = currentRecord.ep_parentID;
                    if (!Convert.IsDBNull(myReader["ep_offer_quantity"])) { currentRecord.ep_offer_quantity = Convert.ToInt32(myReader["ep_offer_quantity"].ToString()); }
                    else currentRecord.ep_offer_quantity = null;
                    currentRecord.oldData.ep_offer_quantity = currentRecord.ep_offer_quantity;
                    if (!Convert.IsDBNull(myReader["ep_disable_pr_inapp"])) { currentRecord.ep_disable_pr_inapp = Convert.ToByte(myReader["ep_disable_pr_inapp"].ToString()); }
                    else currentRecord.ep_disable_pr_inapp = null;
                    currentRecord.oldData.ep_disable_pr_inapp = currentRecord.ep_disable_pr_inapp;
                    // ResetChangesFlags runs only after every field and its oldData copy are set,
                    // so it sees the record in its final loaded state before the record is added
                    // to the list.
                    currentRecord.ResetChangesFlags();
                    excelproductsRecords.Add(currentRecord);			
                }
                // The reader is closed only once all rows have been consumed, just before the
                // success result.
                myReader.Close();
                return true;
            }
            catch (Exception ex)
            {
                // With debugMode set, the message is shown in a dialog. With debugExceptionsMode
                // set, the exception propagates to the caller. With neither set, the method falls
                // through to return false.
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            // Reached only after a caught exception that was not rethrown.
            return false;
        }

        /// <summary>
        /// Identical to GetRecords except that no WHERE clause is added, so every row of the table
        /// is loaded. Column handling is duplicated in both loops, so any change to a column's
        /// conversion must be made in each one.
        /// </summary>
        public bool GetAll(out ArrayList excelproductsRecords)
        {
            excelproductsRecords = new ArrayList();
            ClsExcelproducts currentRecord;
            // The query has no ORDER BY, so the order of the returned list is whatever order the
            // server produces.
            String sqlCmd = "SELECT * FROM [excelproducts]";
            SqlDataReader myReader;
            try
            {
                if (!sqlEngine.ReadData(sqlCmd, out myReader))
                    throw new Exception("Error in Get function");
                while (myReader.Read())
                {
                    currentRecord = new ClsExcelproducts();
                    // Same per-column rule as in GetRecords: ep_id falls back to 0, and every
                    // other column falls back to null on DBNull.
                    if (!Convert.IsDBNull(myReader["ep_id"])) { currentRecord.ep_id = Convert.ToInt64(myReader["ep_id"].ToString()); }
                    else currentRecord.ep_id = 0;
                    currentRecord.oldData.ep_id = currentRecord.ep_id;
                    if (!Convert.IsDBNull(myReader["ep_Barcode"])) { currentRecord.ep_Barcode = Convert.ToString(myReader["ep_Barcode"].ToString()); }
                    else currentRecord.ep_Barcode = null;
                    currentRecord.oldData.ep_Barcode = currentRecord.ep_Barcode;
                    if (!Convert.IsDBNull(myReader["ep_englishName"])) { currentRecord.ep_englishName = Convert.ToString(myReader["ep_englishName"].ToString()); }
                    else currentRecord.ep_englishName = null;
                    currentRecord.oldData.ep_englishName = currentRecord.ep_englishName;
                    if (!Convert.IsDBNull(myReader["ep_price"])) { currentRecord.ep_price = Convert.ToDouble(myReader["ep_price"].ToString()); }
                    else currentRecord.ep_price = null;
                    currentRecord.oldData.ep_price = currentRecord.ep_price;
                    if (!Convert.IsDBNull(myReader["ep_arabicName"])) { currentRecord.ep_arabicName = Convert.ToString(myReader["ep_arabicName"].ToString()); }
                    else currentRecord.ep_arabicName = null;
                    currentRecord.oldData.ep_arabicName = currentRecord.ep_arabicName;
                    if (!Convert.IsDBNull(myReader["ep_supp_id"])) { currentRecord.ep_supp_id = Convert.ToInt64(myReader["ep_supp_id"].ToString()); }
                    else currentRecord.ep_supp_id = null;
                    currentRecord.oldData.ep_supp_id = currentRecord.ep_supp_id;
                    if (!Convert.IsDBNull(myReader["ep_Item_Type"])) { currentRecord.ep_Item_Type = Convert.ToInt64(myReader["ep_Item_Type"].ToString()); }
                    else currentRecord.ep_Item_Type = null;
                    currentRecord.oldData.ep_Item_Type = currentRecord.ep_Item_Type;
                    if (!Convert.IsDBNull(myReader["ep_product"])) { currentRecord.ep_product = Convert.ToInt64(myReader["ep_product"].ToString()); }
                    else currentRecord.ep_product = null;
                    currentRecord.oldData.ep_product = currentRecord.ep_product;
                    if (!Convert.IsDBNull(myReader["ep_size"])) { currentRecord.ep_size = Convert.ToInt32(myReader["ep_size"].ToString()); }
                    else currentRecord.ep_size = null;
                    currentRecord.oldData.ep_size = currentRecord.ep_size;
                    if (!Convert.IsDBNull(myReader["ep_status"])) { currentRecord.ep_status = Convert.ToByte(myReader["ep_status"].ToString()); }
                    else currentRecord.ep_status = null;
                    currentRecord.oldData.ep_status = currentRecord.ep_status;
                    if (!Convert.IsDBNull(myReader["ep_Item_id"])) { currentRecord.ep_Item_id = Convert.ToInt64(myReader["ep_Item_id"].ToString()); }
                    else currentRecord.ep_Item_id = null;
                    currentRecord.oldData.ep_Item_id = currentRecord.ep_Item_id;
                    if (!Convert.IsDBNull(myReader["ep_market"])) { currentRecord.ep_market = Convert.ToInt32(myReader["ep_market"].ToString()); }
                    else currentRecord.ep_market = null;
                    currentRecord.oldData.ep_market = currentRecord.ep_market;
                    if (!Convert.IsDBNull(myReader["ep_category"])) { currentRecord.ep_category = Convert.ToInt32(myReader["ep_category"].ToString()); }
                    else currentRecord.ep_category = null;
                    currentRecord.oldData.ep_category = currentRecord.ep_category;
                    if (!Convert.IsDBNull(myReader["ep_brand_en"])) { currentRecord.ep_brand_en = Convert.ToString(myReader["ep_brand_en"].ToString()); }
                    else currentRecord.ep_brand_en = null;
                    currentRecord.oldData.ep_brand_en = currentRecord.ep_brand_en;
                    if (!Convert.IsDBNull(myReader["ep_has_similerproducts"])) { currentRecord.ep_has_similerproducts = Convert.ToByte(myReader["ep_has_similerproducts"].ToString()); }
                    else currentRecord.ep_has_similerproducts = null;
                    currentRecord.oldData.ep_has_similerproducts = currentRecord.ep_has_similerproducts;
                    if (!Convert.IsDBNull(myReader["ep_productLine"])) { currentRecord.ep_productLine = Convert.ToInt64(myReader["ep_productLine"].ToString()); }
                    else currentRecord.ep_productLine = null;
                    currentRecord.oldData.ep_productLine = currentRecord.ep_productLine;
                    if (!Convert.IsDBNull(myReader["ep_description"])) { currentRecord.ep_description = Convert.ToString(myReader["ep_description"].ToString()); }
                    else currentRecord.ep_description = null;
                    currentRecord.oldData.ep_description = currentRecord.ep_description;
                    if (!Convert.IsDBNull(myReader["ep_numberOfUnites"])) { currentRecord.ep_numberOfUnites = Convert.ToInt16(myReader["ep_numberOfUnites"].ToString()); }
                    else currentRecord.ep_numberOfUnites = null;
                    currentRecord.oldData.ep_numberOfUnites = currentRecord.ep_numberOfUnites;
                    if (!Convert.IsDBNull(myReader["ep_isOffer"])) { currentRecord.ep_isOffer = Convert.ToByte(myReader["ep_isOffer"].ToString()); }
                    else currentRecord.ep_isOffer = null;
                    currentRecord.oldData.ep_isOffer = currentRecord.ep_isOffer;
                    if (!Convert.IsDBNull(myReader["ep_isBundle"])) { currentRecord.ep_isBundle = Convert.ToByte(myReader["ep_isBundle"].ToString()); }
                    else currentRecord.ep_isBundle = null;
                    currentRecord.oldData.ep_isBundle = currentRecord.ep_isBundle;
                    if (!Convert.IsDBNull(myReader["ep_parentID"])) { currentRecord.ep_parentID = Convert.ToInt64(myReader["ep_parentID"].ToString()); }
                    else currentRecord.ep_parentID = null;
                    currentRecord.oldData.ep_parentID = currentRecord.ep_parentID;
                    if (!Convert.IsDBNull(myReader["ep_offer_quantity"])) { currentRecord.ep_offer_quantity = Convert.ToInt32(myReader["ep_offer_quantity"].ToString()); }
                    else currentRecord.ep_offer_quantity = null;
                    currentRecord.oldData.ep_offer_quantity = currentRecord.ep_offer_quantity;
                    if (!Convert.IsDBNull(myReader["ep_disable_pr_inapp"])) { currentRecord.ep_disable_pr_inapp = Convert.ToByte(myReader["ep_disable_pr_inapp"].ToString()); }
                    else currentRecord.ep_disable_pr_inapp = null;
                    currentRecord.oldData.ep_disable_pr_inapp = currentRecord.ep_disable_pr_inapp;
                    // The flags are reset per object, so every record in the returned list starts
                    // with nothing pending for Add.
                    currentRecord.ResetChangesFlags();
                    excelproductsRecords.Add(currentRecord);			
                }
                myReader.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;
        }

        /// <summary>
        /// Builds a condition selecting rows whose colName value is greater than cmpValue, in
        /// ascending order, and hands it to GetRecord. For example, colName "ep_Barcode" and
        /// cmpValue "A1" give "ep_Barcode&gt;'A1' ORDER BY ep_Barcode". colName itself is inserted
        /// unquoted.
        /// </summary>
        public bool GetNext(String colName, String cmpValue, out ClsExcelproducts nextRecord)
        {
            // cmpValue is always wrapped in single quotes, so numeric columns are compared against
            // a string literal and the server converts it.
            return (GetRecord(colName + ">'" + QuoteLiteral(cmpValue) + "' ORDER BY " + colName, out nextRecord));
        }

        /// <summary>
        /// sqlCondition is joined with AND, which binds tighter than OR. A condition of "a=1 OR
        /// b=2" therefore becomes "col&gt;'v' AND a=1 OR b=2", and b=2 rows escape the comparison
        /// unless the caller adds parentheses.
        /// </summary>
        public bool GetNext(String colName, String cmpValue, String sqlCondition, out ClsExcelproducts nextRecord)
        {
            return (GetRecord(colName + ">'" + QuoteLiteral(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord));
        }

        /// <summary>
        /// Mirror of GetNext: it uses &lt; with descending order, so the nearest smaller value
        /// comes first.
        /// </summary>
        public bool GetPrevious(String colName, String cmpValue, out ClsExcelproducts prevRecord)
        {
            return (GetRecord(colName + "<'" + QuoteLiteral(cmpValue) + "' ORDER BY " + colName + " DESC", out prevRecord));
        }

        /// <summary>
        /// The same AND precedence rule as the GetNext overload applies to sqlCondition here.
        /// </summary>
        public bool GetPrevious(String colName, String cmpValue, String sqlCondition, out ClsExcelproducts prevRecord)
        {
            return (GetRecord(colName + "<'" + QuoteLiteral(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord));
        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted SQL literal by doubling each quote. For
        /// example, "O'Neil" becomes "O''Neil". A null value becomes an empty literal.
        /// </summary>
        private static String QuoteLiteral(String value)
        {
            // Only quotes are escaped. The caller supplies the surrounding quotes, as GetNext and
            // GetPrevious do.
            return value == null ? "" : value.Replace("'", "''");
        }

		/// <summary>
		/// Orders the whole table by colName and passes the open reader to GetRecord. There is no
		/// try/catch here, so exceptions reach the caller regardless of debugMode and
		/// debugExceptionsMode.
		/// </summary>
		public bool GetFirst(String colName, out ClsExcelproducts firstRecord)
		{
			firstRecord = null;
			SqlDataReader myReader;
			// A failed ReadData returns false quietly, while a failed GetRecord throws, so callers
			// see two different failure shapes.
			if (!sqlEngine.ReadData("SELECT * FROM [excelproducts] ORDER BY " + colName, out myReader))
					return false;
			// firstRecord was set to null above so the out parameter is defined even when this
			// throws.
			if (!GetRecord(myReader, out firstRecord))
					throw new Exception("Error in Get function");
			myReader.Close();
			return true;
		}
		/// <summary>
		/// sqlCondition goes before ORDER BY as raw SQL and must be a complete predicate. An empty
		/// string would leave "WHERE  ORDER BY".
		/// </summary>
		public bool GetFirst(String colName, String sqlCondition, out ClsExcelproducts firstRecord)
		{
			firstRecord = null;
			SqlDataReader myReader;
			if (!sqlEngine.ReadData("SELECT * FROM [excelproducts] WHERE " + sqlCondition + " ORDER BY " + colName, out myReader))
					return false;
			if (!GetRecord(myReader, out firstRecord))
					throw new Exception("Error in Get function");
			myReader.Close();
			return true;
		}

		/// <summary>
		/// Same flow as GetFirst but with DESC ordering, so the row reaching GetRecord first has
		/// the largest colName value.
		/// </summary>
		public bool GetLast(String colName, out ClsExcelproducts lastRecord)
		{
			lastRecord = null;
			SqlDataReader myReader;
			// colName is inserted unquoted both here and in the condition overload below.
			if (!sqlEngine.ReadData("SELECT * FROM [excelproducts] ORDER BY " + colName + " DESC", out myReader))
					return false;
			if (!GetRecord(myReader, out lastRecord))
					throw new Exception("Error in Get function");
			myReader.Close();
			return true;
		}
		/// <summary>
		/// Combines the filter of the GetFirst overload with descending order.
		/// </summary>
		public bool GetLast(String colName, String sqlCondition, out ClsExcelproducts lastRecord)
		{
			lastRecord = null;
			SqlDataReader myReader;
			if (!sqlEngine.ReadData("SELECT * FROM [excelproducts] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out myReader))
					return false;
			if (!GetRecord(myReader, out lastRecord))
					throw new Exception("Error in Get function");
			myReader.Close();
			return true;
		}

		/// <summary>
		/// Inserts this object as a new row using only fields whose _changed flag is set. Unflagged
		/// columns are left out of the INSERT, so the table's defaults apply to them. Returns true
		/// on success, and also when nothing is flagged, in which case no statement runs. Returns
		/// false on failure unless debugExceptionsMode rethrows.
		/// </summary>
		public bool Add()
		{		
			String sqlCmd;
			String col_names = "";
			String col_values = "";
			SqlParameter myPara;
            ArrayList myParas = new ArrayList();
			try
			{
                // col_names and col_values are built in step, one entry per flagged field, so
                // position n in each list refers to the same column.
                if (ep_id_changed)
                {
                    col_names += "ep_id,";
                    col_values += "N'" + ep_id.ToString() + "'" + ",";
                }
                // Text columns use named placeholders with the value carried in myParas, while
                // numeric columns are written as literals.
                if (ep_Barcode_changed)
                {
                    col_names += "ep_Barcode,";
                    col_values += "@ep_Barcode,";
                    // The ?? operator stores a null text field as an empty string rather than SQL
                    // NULL.
                    myPara = new SqlParameter("@ep_Barcode", ep_Barcode ?? "");
                    myParas.Add(myPara);
                }
                if (ep_englishName_changed)
                {
                    col_names += "ep_englishName,";
                    col_values += "@ep_englishName,";
                    myPara = new SqlParameter("@ep_englishName", ep_englishName ?? "");
                    myParas.Add(myPara);
                }
                // A null number is written as the bare keyword NULL, while a set number is written
                // as a quoted N'' literal that the server converts to the column type.
                if (ep_price_changed)
                {
                    col_names += "ep_price,";
                    // InvariantCulture always uses a dot. For example, 12.5 becomes N'12.5' even
                    // on a machine whose culture writes 12,5, which would otherwise not parse as
                    // one number inside the literal.
                    col_values += (ep_price == null ? "NULL" : "N'" + Convert.ToString(ep_price, System.Globalization.CultureInfo.InvariantCulture) + "'") + ",";
                }
                if (ep_arabicName_changed)
                {
                    col_names += "ep_arabicName,";
                    col_values += "@ep_arabicName,";
                    myPara = new SqlParameter("@ep_arabicName", ep_arabicName ?? "");
                    myParas.Add(myPara);
                }
                // For example, ep_supp_id 42 appends "N'42'," and a null ep_supp_id appends
                // "NULL,".
                if (ep_supp_id_changed)
                {
                    col_names += "ep_supp_id,";
                    col_values += (ep_supp_id == null ? "NULL" : "N'" + ep_supp_id.ToString() + "'") + ",";
                }
                if (ep_Item_Type_changed)
                {
                    col_names += "ep_Item_Type,";
                    col_values += (ep_Item_Type == null ? "NULL" : "N'" + ep_Item_Type.ToString() + "'") + ",";
                }
                if (ep_product_changed)
                {
                    col_names += "ep_product,";
                    col_values += (ep_product == null ? "NULL" : "N'" + ep_product.ToString() + "'") + ",";
                }
                if (ep_size_changed)
                {
                    col_names += "ep_size,";
                    col_values += (ep_size == null ? "NULL" : "N'" + ep_size.ToString() + "'") + ",";
                }
                // ep_status is a byte, so a value of 1 is written as N'1'.
                if (ep_status_changed)
                {
                    col_names += "ep_status,";
                    col_values += (ep_status == null ? "NULL" : "N'" + ep_status.ToString() + "'") + ",";
                }
                if (ep_Item_id_changed)
                {
                    col_names += "ep_Item_id,";
                    col_values += (ep_Item_id == null ? "NULL" : "N'" + ep_Item_id.ToString() + "'") + ",";
                }
                if (ep_market_changed)
                {
                    col_names += "ep_market,";
                    col_values += (ep_market == null ? "NULL" : "N'" + ep_market.ToString() + "'") + ",";
                }
                if (ep_category_changed)
                {
                    col_names += "ep_category,";
                    col_values += (ep_category == null ? "NULL" : "N'" + ep_category.ToString() + "'") + ",";
                }
                if (ep_brand_en_changed)
                {
                    col_names += "ep_brand_en,";
                    col_values += "@ep_brand_en,";
                    myPara = new SqlParameter("@ep_brand_en", ep_brand_en ?? "");
                    myParas.Add(myPara);
                }
                if (ep_has_similerproducts_changed)
                {
                    col_names += "ep_has_similerproducts,";
                    col_values += (ep_has_similerproducts == null ? "NULL" : "N'" + ep_has_similerproducts.ToString() + "'") + ",";
                }
                if (ep_productLine_changed)
                {
                    col_names += "ep_productLine,";
                    col_values += (ep_productLine == null ? "NULL" : "N'" + ep_productLine.ToString() + "'") + ",";
                }
                if (ep_description_changed)
                {
                    col_names += "ep_description,";
                    col_values += "@ep_description,";
                    myPara = new SqlParameter("@ep_description", ep_description ?? "");
                    myParas.Add(myPara);
                }
                if (ep_numberOfUnites_changed)
                {
                    col_names += "ep_numberOfUnites,";
                    col_values += (ep_numberOfUnites == null ? "NULL" : "N'" + ep_numberOfUnites.ToString() + "'") + ",";
                }
                if (ep_isOffer_changed)
                {
                    col_names += "ep_isOffer,";
                    col_values += (ep_isOffer == null ? "NULL" : "N'" + ep_isOffer.ToString() + "'") + ",";
                }
                if (ep_isBundle_changed)
                {
                    col_names += "ep_isBundle,";
                    col_values += (ep_isBundle == null ? "NULL" : "N'" + ep_isBundle.ToString() + "'") + ",";
                }
                if (ep_parentID_changed)
                {
                    col_names += "ep_parentID,";
                    col_values += (ep_parentID == null ? "NULL" : "N'" + ep_parentID.ToString() + "'") + ",";
                }
                if (ep_offer_quantity_changed)
                {
                    col_names += "ep_offer_quantity,";
                    col_values += (ep_offer_quantity == null ? "NULL" : "N'" + ep_offer_quantity.ToString() + "'") + ",";
                }
                if (ep_disable_pr_inapp_changed)
                {
                    col_names += "ep_disable_pr_inapp,";
                    col_values += (ep_disable_pr_inapp == null ? "NULL" : "N'" + ep_disable_pr_inapp.ToString() + "'") + ",";
                }
                // With no flagged fields, nothing is executed, and oldData and the flags are left
                // as they were.
                if (col_names == "")
                    return true;
                // Drops the trailing comma. For example, "ep_id,ep_price," becomes
                // "ep_id,ep_price".
                col_names = col_names.Substring(0, col_names.Length - 1);
                col_values = col_values.Substring(0, col_values.Length - 1);
                // For example, with ep_id 7 and only ep_Barcode flagged, this gives "INSERT INTO
                // [excelproducts] (ep_id,ep_Barcode) VALUES (N'7',@ep_Barcode)".
                sqlCmd = "INSERT INTO [excelproducts] (" + col_names + ") VALUES (" + col_values + ")";

                // The overload without parameters is used when no text field is flagged, so no
                // placeholder can appear without a matching parameter.
                if (myParas.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(sqlCmd))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else
                {
                    if (!sqlEngine.NonQueryCommand(sqlCmd, myParas))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }

                // All fields are copied into oldData, not just the flagged ones, so the snapshot
                // matches the whole object after the insert.
                oldData.ep_id = ep_id;
                oldData.ep_Barcode = ep_Barcode;
                oldData.ep_englishName = ep_englishName;
                oldData.ep_price = ep_price;
                oldData.ep_arabicName = ep_arabicName;
                oldData.ep_supp_id = ep_supp_id;
                oldData.ep_Item_Type = ep_Item_Type;
                oldData.ep_product = ep_product;
                oldData.ep_size = ep_size;
                oldData.ep_status = ep_status;
                oldData.ep_Item_id = ep_Item_id;
                oldData.ep_market = ep_market;
                oldData.ep_category = ep_category;
                oldData.ep_brand_en = ep_brand_en;
                oldData.ep_has_similerproducts = ep_has_similerproducts;
                oldData.ep_productLine = ep_productLine;
                oldData.ep_description = ep_description;
                oldData.ep_numberOfUnites = ep_numberOfUnites;
                oldData.ep_isOffer = ep_isOffer;
                oldData.ep_isBundle = ep_isBundle;
                oldData.ep_parentID = ep_parentID;
                oldData.ep_offer_quantity = ep_offer_quantity;
                oldData.ep_disable_pr_inapp = ep_disable_pr_inapp;
                // ResetChangesFlags runs only after a successful execution. A thrown failure skips
                // this step, and the object keeps its flags for a retry.
                ResetChangesFlags();

                // Replication gets the exact statement text and the same parameter list that were
                // just executed.
                if (replicationActive == true)
                    if (replicationActive)
                        if (myParas.Count == 0)
                            Replicate(sqlCmd);
                        else
                            Replicate(sqlCmd, myParas);
                // Replication runs inside the try block, so an exception from it makes Add return
                // false even though the insert already succeeded.
                return true;
			}
			catch (Exception ex)
			{
					// Same error policy as GetRecords: show a dialog, rethrow, or fall through to
					// false, depending on the two debug flags.
					if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
			}
			// Reached only after a caught exception that was not rethrown.
			return false;
		}
        /// <summary>
        /// Builds the same INSERT as Add but does not execute it. The statement is appended to
        /// transactions and its parameter list to parameters, so the caller can run them as a
        /// batch. The two lists grow together, so index n of each describes the same command.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            String sqlCmd;
            String col_names = "";
            String col_values = "";
            SqlParameter myPara;
            ArrayList myParas = new ArrayList();
            try
            {
                // Field handling matches Add exactly, and any column added to one method must be
                // added to the other.
                if (ep_id_changed)
                {
                    col_names += "ep_id,";
                    col_values += "N'" + ep_id.ToString() + "'" + ",";
                }
                if (ep_Barcode_changed)
                {
                    col_names += "ep_Barcode,";
                    col_values += "@ep_Barcode,";
                    myPara = new SqlParameter("@ep_Barcode", ep_Barcode ?? "");
                    myParas.Add(myPara);
                }
                if (ep_englishName_changed)
                {
                    col_names += "ep_englishName,";
                    col_values += "@ep_englishName,";
                    myPara = new SqlParameter("@ep_englishName", ep_englishName ?? "");
                    myParas.Add(myPara);
                }
                if (ep_price_changed)
                {
                    col_names += "ep_price,";
                    col_values += (ep_price == null ? "NULL" : "N'" + Convert.ToString(ep_price, System.Globalization.CultureInfo.InvariantCulture) + "'") + ",";
                }
                if (ep_arabicName_changed)
                {
                    col_names += "ep_arabicName,";
                    col_values += "@ep_arabicName,";
                    myPara = new SqlParameter("@ep_arabicName", ep_arabicName ?? "");
                    myParas.Add(myPara);
                }
                if (ep_supp_id_changed)
                {
                    col_names += "ep_supp_id,";
                    col_values += (ep_supp_id == null ? "NULL" : "N'" + ep_supp_id.ToString() + "'") + ",";
                }
                if (ep_Item_Type_changed)
                {
                    col_names += "ep_Item_Type,";
                    col_values += (ep_Item_Type == null ? "NULL" : "N'" + ep_Item_Type.ToString() + "'") + ",";
                }
                if (ep_product_changed)
                {
                    col_names += "ep_product,";
                    col_values += (ep_product == null ? "NULL" : "N'" + ep_product.ToString() + "'") + ",";
                }
                if (ep_size_changed)
                {
                    col_names += "ep_size,";
                    col_values += (ep_size == null ? "NULL" : "N'" + ep_size.ToString() + "'") + ",";
                }
                if (ep_status_changed)
                {
                    col_names += "ep_status,";
                    col_values += (ep_status == null ? "NULL" : "N'" + ep_status.ToString() + "'") + ",";
                }
                if (ep_Item_id_changed)
                {
                    col_names += "ep_Item_id,";
                    col_values += (ep_Item_id == null ? "NULL" : "N'" + ep_Item_id.ToString() + "'") + ",";
                }
                if (ep_market_changed)
                {
                    col_names += "ep_market,";
                    col_values += (ep_market == null ? "NULL" : "N'" + ep_market.ToString() + "'") + ",";
                }
                if (ep_category_changed)
                {
                    col_names += "ep_category,";
                    col_values += (ep_category == null ? "NULL" : "N'" + ep_category.ToString() + "'") + ",";
                }
                if (ep_brand_en_changed)
                {
                    col_names += "ep_brand_en,";
                    col_values += "@ep_brand_en,";
                    myPara = new SqlParameter("@ep_brand_en", ep_brand_en ?? "");
                    myParas.Add(myPara);
                }
                if (ep_has_similerproducts_changed)
                {
                    col_names += "ep_has_similerproducts,";
                    col_values += (ep_has_similerproducts == null ? "NULL" : "N'" + ep_has_similerproducts.ToString() + "'") + ",";
                }
                if (ep_productLine_changed)
                {
                    col_names += "ep_productLine,";
                    col_values += (ep_productLine == null ? "NULL" : "N'" + ep_productLine.ToString() + "'") + ",";
                }
                if (ep_description_changed)
                {
                    col_names += "ep_description,";
                    col_values += "@ep_description,";
                    myPara = new SqlParameter("@ep_description", ep_description ?? "");
                    myParas.Add(myPara);
                }
                if (ep_numberOfUnites_changed)
                {
                    col_names += "ep_numberOfUnites,";
                    col_values += (ep_numberOfUnites == null ? "NULL" : "N'" + ep_numberOfUnites.ToString() + "'") + ",";
                }
                if (ep_isOffer_changed)
                {
                    col_names += "ep_isOffer,";
                    col_values += (ep_isOffer == null ? "NULL" : "N'" + ep_isOffer.ToString() + "'") + ",";
                }
                if (ep_isBundle_changed)
                {
                    col_names += "ep_isBundle,";
                    col_values += (ep_isBundle == null ? "NULL" : "N'" + ep_isBundle.ToString() + "'") + ",";
                }
                if (ep_parentID_changed)
                {
                    col_names += "ep_parentID,";
                    col_values += (ep_parentID == null ? "NULL" : "N'" + ep_parentID.ToString() + "'") + ",";
                }
                if (ep_offer_quantity_changed)
                {
                    col_names += "ep_offer_quantity,";
                    col_values += (ep_offer_quantity == null ? "NULL" : "N'" + ep_offer_quantity.ToString() + "'") + ",";
                }
                if (ep_disable_pr_inapp_changed)
                {
                    col_names += "ep_disable_pr_inapp,";
                    col_values += (ep_disable_pr_inapp == null ? "NULL" : "N'" + ep_disable_pr_inapp.ToString() + "'") + ",";
                }
                if (col_names == "")
                    return true;
                col_names = col_names.Substring(0, col_names.Length - 1);
                col_values = col_values.Substring(0, col_values.Length - 1);
                // The statement text is identical to Add's, including placeholder names, so a
                // batch may hold several inserts that each reuse names like @ep_Barcode in
                // separate parameter lists.
                sqlCmd = "INSERT INTO [excelproducts] (" + col_names + ") VALUES (" + col_values + ")"; ;
                // Because the command is only queued here, nothing touches the database in this
                // method.
                transactions.Add(sqlCmd);
                // The parameter list is added even when empty, which keeps the parameters list
                // aligned index by index with transactions.
                parameters.Add(myParas);

                // oldData and the flags are updated when the command is queued, not when the batch
                // later runs.
                oldData.ep_id = ep_id;
                oldData.ep_Barcode = ep_Barcode;
                oldData.ep_englishName = ep_englishName;
                oldData.ep_price = ep_price;
                oldData.ep_arabicName = ep_arabicName;
                oldData.ep_supp_id = ep_supp_id;
                oldData.ep_Item_Type = ep_Item_Type;
                oldData.ep_product = ep_product;
                oldData.ep_size = ep_size;
                oldData.ep_status = ep_status;
                oldData.ep_Item_id = ep_Item_id;
                oldData.ep_market = ep_market;
                oldData.ep_category = ep_category;
                oldData.ep_brand_en = ep_brand_en;
                oldData.ep_has_similerproducts = ep_has_similerproducts;
                oldData.ep_productLine = ep_productLine;
                oldData.ep_description = ep_description;
                oldData.ep_numberOfUnites = ep_numberOfUnites;
                oldData.ep_isOffer = ep_isOffer;
                oldData.ep_isBundle = ep_isBundle;
                oldData.ep_parentID = ep_parentID;
                oldData.ep_offer_quantity = ep_offer_quantity;
                oldData.ep_disable_pr_inapp = ep_disable_pr_inapp;
                ResetChangesFlags();

                // Replication commands are appended to the same two lists through ref, so they run
                // in the same batch right after the insert.
                if (replicationActive == true)
                    if (replicationActive)
                        if (myParas.Count == 0)
                            ReplicateSqlCommands(sqlCmd, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(sqlCmd, myParas, ref transactions, ref parameters);

                // Returns true after queuing. With no flagged fields, nothing is appended to
                // either list.
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;
        }

		/// <summary>
		/// Deletes the row whose ep_id equals this object's current ep_id field, not oldData.ep_id.
		/// The object's field values and oldData are left in place; only ResetChangesFlags runs
		/// after the delete.
		/// </summary>
		public bool Delete()
		{
            // The WHERE clause is assembled with a trailing " AND " and then trimmed.
            String sqlCmd = "DELETE FROM [excelproducts] WHERE ep_id='" + ep_id.ToString() + "' AND ";
            // Removing the last 5 characters, " AND ", leaves the single condition. For ep_id 17
            // the result is "DELETE FROM [excelproducts] WHERE ep_id='17'".
            sqlCmd = sqlCmd.Substring(0, sqlCmd.Length - 5);
			try 
			{
                if (!sqlEngine.NonQueryCommand(sqlCmd))
					throw new Exception("Error in Delete function");
                // This runs only after the delete command reports success.
                ResetChangesFlags();
                // The replicated text is the same DELETE statement, with no parameters.
                if (replicationActive == true)
                    if (replicationActive)
                        Replicate(sqlCmd);
                return true;
			}
			catch (Exception ex)
			{
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
			}
			// Reached only after a caught exception that was not rethrown, with the same
			// debug-flag policy as the other methods.
			return false;
		}
	}
}
