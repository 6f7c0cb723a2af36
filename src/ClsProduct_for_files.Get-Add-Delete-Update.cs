/*
 * Maps rows of the product_for_files table to ClsProduct_for_files objects and writes changed
 * objects back as INSERT, UPDATE and DELETE statements built as SQL text. GetAll and the GetFirst,
 * GetLast, GetNext and GetPrevious family read rows through sqlEngine, and each loaded field is
 * copied into oldData. Add, Update and Delete run their statement at once. AddSqlCommands and
 * DeleteSqlCommands instead append it to a caller's transactions list, with a matching entry in
 * its parameters list. Each write sends only columns whose _changed flag is set; after success it
 * syncs oldData, calls ResetChangesFlags and, when both replicationActive switches are on,
 * replicates the same SQL text.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using static ClsFenmevik;

public static partial class ClsFenmevik
{
    public partial class ClsProduct_for_files
    {

        /// <summary>
        /// Makes a string fit inside a single-quoted SQL literal by doubling every single quote, so
        /// "O'Neil" becomes "O''Neil". A null input stays null; callers test for null first and
        /// write NULL. Only quotes are changed.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Loads every row of the table into a new ArrayList of ClsProduct_for_files and returns
        /// true, even when the table is empty and the list has no items. On any failure it returns
        /// false, unless debugExceptionsMode rethrows the exception. The list is created before the
        /// try block, so the out parameter is always assigned.
        /// </summary>
        public bool GetAll(out ArrayList product_for_filesRecords)
        {
            product_for_filesRecords = new ArrayList();
            ClsProduct_for_files product_for_files;
            string strcommand = "SELECT * FROM [product_for_files]";
            SqlDataReader reader;
            try
            {
                // A false result from ReadData is turned into an exception, so it takes the same
                // catch path as a failed read.
                if (!sqlEngine.ReadData(strcommand, out reader)) throw new Exception("Error in Get function");
                while (reader.Read())
                {
                    product_for_files = new ClsProduct_for_files();
                    // Each column is tested for DBNull before conversion. prf_id and prf_market_id
                    // fall back to 0, and the other columns fall back to null. The value is turned
                    // into text with ToString and then parsed by the matching Convert method.
                    if (!Convert.IsDBNull(reader["prf_id"]))
                    {
                        product_for_files.prf_id = Convert.ToInt32(reader["prf_id"].ToString());
                    }
                    else
                        product_for_files.prf_id = 0;
                    // Every field is copied into oldData right after it is read, so oldData holds
                    // the row exactly as stored.
                    product_for_files.oldData.prf_id = product_for_files.prf_id;
                    if (!Convert.IsDBNull(reader["prf_market_id"]))
                    {
                        product_for_files.prf_market_id = Convert.ToInt32(reader["prf_market_id"].ToString());
                    }
                    else
                        product_for_files.prf_market_id = 0;
                    product_for_files.oldData.prf_market_id = product_for_files.prf_market_id;
                    if (!Convert.IsDBNull(reader["prf_barcode"]))
                    {
                        product_for_files.prf_barcode = Convert.ToString(reader["prf_barcode"].ToString());
                    }
                    else
                        product_for_files.prf_barcode = null;
                    product_for_files.oldData.prf_barcode = product_for_files.prf_barcode;
                    if (!Convert.IsDBNull(reader["prf_name_ar"]))
                    {
                        product_for_files.prf_name_ar = Convert.ToString(reader["prf_name_ar"].ToString());
                    }
                    else
                        product_for_files.prf_name_ar = null;
                    product_for_files.oldData.prf_name_ar = product_for_files.prf_name_ar;
                    if (!Convert.IsDBNull(reader["prf_name_en"]))
                    {
                        product_for_files.prf_name_en = Convert.ToString(reader["prf_name_en"].ToString());
                    }
                    else
                        product_for_files.prf_name_en = null;
                    product_for_files.oldData.prf_name_en = product_for_files.prf_name_en;
                    if (!Convert.IsDBNull(reader["prf_item_size"]))
                    {
                        product_for_files.prf_item_size = Convert.ToString(reader["prf_item_size"].ToString());
                    }
                    else
                        product_for_files.prf_item_size = null;
                    product_for_files.oldData.prf_item_size = product_for_files.prf_item_size;
                    if (!Convert.IsDBNull(reader["prf_price"]))
                    {
                        // Price columns are read as decimal. Add and Update write them back with
                        // the invariant culture, so the decimal separator in the SQL is always a
                        // dot.
                        product_for_files.prf_price = Convert.ToDecimal(reader["prf_price"].ToString());
                    }
                    else
                        product_for_files.prf_price = null;
                    product_for_files.oldData.prf_price = product_for_files.prf_price;
                    if (!Convert.IsDBNull(reader["prf_internalMarketProductID"]))
                    {
                        product_for_files.prf_internalMarketProductID = Convert.ToString(reader["prf_internalMarketProductID"].ToString());
                    }
                    else
                        product_for_files.prf_internalMarketProductID = null;
                    product_for_files.oldData.prf_internalMarketProductID = product_for_files.prf_internalMarketProductID;
                    if (!Convert.IsDBNull(reader["prf_per_pakage"]))
                    {
                        product_for_files.prf_per_pakage = Convert.ToString(reader["prf_per_pakage"].ToString());
                    }
                    else
                        product_for_files.prf_per_pakage = null;
                    product_for_files.oldData.prf_per_pakage = product_for_files.prf_per_pakage;
                    if (!Convert.IsDBNull(reader["prf_notes"]))
                    {
                        product_for_files.prf_notes = Convert.ToString(reader["prf_notes"].ToString());
                    }
                    else
                        product_for_files.prf_notes = null;
                    product_for_files.oldData.prf_notes = product_for_files.prf_notes;
                    // The date columns are read the same way as the other columns. On write they
                    // are formatted to whole seconds.
                    if (!Convert.IsDBNull(reader["prf_creation_date"]))
                    {
                        product_for_files.prf_creation_date = Convert.ToDateTime(reader["prf_creation_date"].ToString());
                    }
                    else
                        product_for_files.prf_creation_date = null;
                    product_for_files.oldData.prf_creation_date = product_for_files.prf_creation_date;
                    if (!Convert.IsDBNull(reader["prf_last_update_date"]))
                    {
                        product_for_files.prf_last_update_date = Convert.ToDateTime(reader["prf_last_update_date"].ToString());
                    }
                    else
                        product_for_files.prf_last_update_date = null;
                    product_for_files.oldData.prf_last_update_date = product_for_files.prf_last_update_date;
                    if (!Convert.IsDBNull(reader["prf_product_sys_id"]))
                    {
                        product_for_files.prf_product_sys_id = Convert.ToInt32(reader["prf_product_sys_id"].ToString());
                    }
                    else
                        product_for_files.prf_product_sys_id = null;
                    product_for_files.oldData.prf_product_sys_id = product_for_files.prf_product_sys_id;
                    // prf_checkDifrentitem and prf_status are read as bytes. A stored value
                    // outside 0 to 255 makes Convert.ToByte throw, and GetAll then returns false.
                    if (!Convert.IsDBNull(reader["prf_checkDifrentitem"]))
                    {
                        product_for_files.prf_checkDifrentitem = Convert.ToByte(reader["prf_checkDifrentitem"].ToString());
                    }
                    else
                        product_for_files.prf_checkDifrentitem = null;
                    product_for_files.oldData.prf_checkDifrentitem = product_for_files.prf_checkDifrentitem;
                    if (!Convert.IsDBNull(reader["prf_status"]))
                    {
                        product_for_files.prf_status = Convert.ToByte(reader["prf_status"].ToString());
                    }
                    else
                        product_for_files.prf_status = null;
                    product_for_files.oldData.prf_status = product_for_files.prf_status;
                    if (!Convert.IsDBNull(reader["prf_orignal_price"]))
                    {
                        product_for_files.prf_orignal_price = Convert.ToDecimal(reader["prf_orignal_price"].ToString());
                    }
                    else
                        product_for_files.prf_orignal_price = null;
                    product_for_files.oldData.prf_orignal_price = product_for_files.prf_orignal_price;
                    if (!Convert.IsDBNull(reader["prf_discount_startdate"]))
                    {
                        product_for_files.prf_discount_startdate = Convert.ToDateTime(reader["prf_discount_startdate"].ToString());
                    }
                    else
                        product_for_files.prf_discount_startdate = null;
                    product_for_files.oldData.prf_discount_startdate = product_for_files.prf_discount_startdate;
                    if (!Convert.IsDBNull(reader["prf_discountenddate"]))
                    {
                        product_for_files.prf_discountenddate = Convert.ToDateTime(reader["prf_discountenddate"].ToString());
                    }
                    else
                        product_for_files.prf_discountenddate = null;
                    product_for_files.oldData.prf_discountenddate = product_for_files.prf_discountenddate;
                    // Called once all fields and oldData are filled in, the same way Add and
                    // Update end after a successful write.
                    product_for_files.ResetChangesFlags();
                    product_for_filesRecords.Add(product_for_files);
                }
                // The reader is closed only after the loop has read every row.
                reader.Close();
                if (product_for_filesRecords.Count == 0) product_for_files = null;
                return true;
            }
            catch (Exception Ex)
            {
                // Shared error path: a message box appears in debugMode, the exception is rethrown
                // in debugExceptionsMode, and otherwise the caller only sees false.
                if (debugMode) MessageBox.Show(Ex.Message);
                if (debugExceptionsMode) throw Ex;
                return false;
            }
        }

        /// <summary>
        /// Finds the row that comes right after cmpValue in colName order. It builds the text
        /// "col&gt;'value' ORDER BY col" and passes it to the string overload of GetRecord. For
        /// example, colName prf_barcode with cmpValue "O'Neil" gives "prf_barcode&gt;'O''Neil'
        /// ORDER BY prf_barcode". The value is compared as a quoted literal whatever the column's
        /// type. colName goes in unchanged, so it must already be a valid column name.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsProduct_for_files nextRecord)
        {
            return GetRecord(colName + ">'" + EscapeSqlValue(cmpValue) + "' ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Same as the GetNext overload above, but sqlCondition is joined with AND before the ORDER
        /// BY. The condition text goes in unchanged, so it must be valid SQL on its own.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsProduct_for_files nextRecord)
        {
            return GetRecord(colName + ">'" + EscapeSqlValue(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Mirror of GetNext: it uses &lt; and orders DESC, so the closest smaller value comes
        /// first. For example, cmpValue "200" on prf_barcode gives "prf_barcode&lt;'200' ORDER BY
        /// prf_barcode DESC".
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsProduct_for_files prevRecord)
        {
            return GetRecord(colName + "<'" + EscapeSqlValue(cmpValue) + "' ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// GetPrevious with an extra sqlCondition joined by AND, inserted as given.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsProduct_for_files prevRecord)
        {
            return GetRecord(colName + "<'" + EscapeSqlValue(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Reads the whole table ordered by colName and hands the open reader to the reader
        /// overload of GetRecord, which fills firstRecord from the first row. firstRecord is set to
        /// null first, so it has a value even on the early false return.
        /// </summary>
        public bool GetFirst(string colName, out ClsProduct_for_files firstRecord)
        {
            firstRecord = null;
            SqlDataReader reader;
            string strcommand = "SELECT * FROM [product_for_files] ORDER BY " + colName;
            // A failed read returns false here. This method has no catch, so it does not go
            // through the debugMode and debugExceptionsMode handling.
            if (!sqlEngine.ReadData(strcommand, out reader)) return false;
            // There is no catch in this method, so this exception reaches the caller directly, and
            // the reader is not closed on this path.
            if (!GetRecord(reader, out firstRecord)) throw new Exception("Error in Get function");
            reader.Close();
            return true;
        }

        /// <summary>
        /// Like GetFirst, but only rows that match sqlCondition are read. The condition is placed
        /// after WHERE as given.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsProduct_for_files firstRecord)
        {
            firstRecord = null;
            SqlDataReader reader;
            string strcommand = "SELECT * FROM [product_for_files] WHERE " + sqlCondition + " ORDER BY " + colName;
            if (!sqlEngine.ReadData(strcommand, out reader)) return false;
            if (!GetRecord(reader, out firstRecord)) throw new Exception("Error in Get function");
            reader.Close();
            return true;
        }

        /// <summary>
        /// Gets the row with the largest colName value by ordering DESC and taking the first row
        /// from GetRecord. Its failure handling matches GetFirst.
        /// </summary>
        public bool GetLast(string colName, out ClsProduct_for_files lastRecord)
        {
            lastRecord = null;
            SqlDataReader reader;
            string strcommand = "SELECT * FROM [product_for_files] ORDER BY " + colName + " DESC";
            if (!sqlEngine.ReadData(strcommand, out reader)) return false;
            if (!GetRecord(reader, out lastRecord)) throw new Exception("Error in Get function");
            reader.Close();
            return true;
        }

        /// <summary>
        /// GetLast limited to rows that match sqlCondition, placed after WHERE as given and ordered
        /// DESC.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsProduct_for_files lastRecord)
        {
            lastRecord = null;
            SqlDataReader reader;
            string strcommand = "SELECT * FROM [product_for_files] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC";
            if (!sqlEngine.ReadData(strcommand, out reader)) return false;
            if (!GetRecord(reader, out lastRecord)) throw new Exception("Error in Get function");
            reader.Close();
            return true;
        }

        /// <summary>
        /// Inserts this object as a new row. It uses only the columns whose _changed flag is set,
        /// so unset columns get whatever the table supplies by default. It returns true without
        /// touching the database when no flag is set. A failed statement throws inside the try, so
        /// oldData, the flags and replication are left as they were, and the method returns false.
        /// </summary>
        public bool Add()
        {
            string strcommand;
            string strcommand1 = "";
            string strcommand2 = "";

            ArrayList parameters = new ArrayList();
            try
            {
                // Column names collect in strcommand2 and literals in strcommand1, in the same
                // order and each followed by a comma. prf_id and prf_market_id are written with no
                // null check.
                if (prf_id_changed) { strcommand2 += "prf_id,"; strcommand1 = strcommand1 + "N'" + prf_id.ToString() + "',"; }
                if (prf_market_id_changed) { strcommand2 += "prf_market_id,"; strcommand1 = strcommand1 + "N'" + prf_market_id.ToString() + "',"; }
                // Strings become N'...' Unicode literals with quotes doubled. A null string
                // becomes the bare keyword NULL, not the text 'NULL'.
                if (prf_barcode_changed) { strcommand2 += "prf_barcode,"; strcommand1 = strcommand1 + (prf_barcode == null ? "NULL" : "N'" + EscapeSqlValue(prf_barcode) + "'") + ","; }
                if (prf_name_ar_changed) { strcommand2 += "prf_name_ar,"; strcommand1 = strcommand1 + (prf_name_ar == null ? "NULL" : "N'" + EscapeSqlValue(prf_name_ar) + "'") + ","; }
                if (prf_name_en_changed) { strcommand2 += "prf_name_en,"; strcommand1 = strcommand1 + (prf_name_en == null ? "NULL" : "N'" + EscapeSqlValue(prf_name_en) + "'") + ","; }
                if (prf_item_size_changed) { strcommand2 += "prf_item_size,"; strcommand1 = strcommand1 + (prf_item_size == null ? "NULL" : "N'" + EscapeSqlValue(prf_item_size) + "'") + ","; }
                // Decimals are formatted with the invariant culture, so 12.5 is written as N'12.5'
                // whatever the machine's locale.
                if (prf_price_changed) { strcommand2 += "prf_price,"; strcommand1 = strcommand1 + (prf_price == null ? "NULL" : "N'" + prf_price.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'") + ","; }
                if (prf_internalMarketProductID_changed) { strcommand2 += "prf_internalMarketProductID,"; strcommand1 = strcommand1 + (prf_internalMarketProductID == null ? "NULL" : "N'" + EscapeSqlValue(prf_internalMarketProductID) + "'") + ","; }
                if (prf_per_pakage_changed) { strcommand2 += "prf_per_pakage,"; strcommand1 = strcommand1 + (prf_per_pakage == null ? "NULL" : "N'" + EscapeSqlValue(prf_per_pakage) + "'") + ","; }
                if (prf_notes_changed) { strcommand2 += "prf_notes,"; strcommand1 = strcommand1 + (prf_notes == null ? "NULL" : "N'" + EscapeSqlValue(prf_notes) + "'") + ","; }
                // Dates go to the whole second, as before: MarketHelper's out-of-stock pass compares them with whole-second crawl times.
                if (prf_creation_date_changed) { strcommand2 += "prf_creation_date,"; strcommand1 = strcommand1 + (prf_creation_date == null ? "NULL" : "N'" + prf_creation_date.Value.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'") + ","; }
                if (prf_last_update_date_changed) { strcommand2 += "prf_last_update_date,"; strcommand1 = strcommand1 + (prf_last_update_date == null ? "NULL" : "N'" + prf_last_update_date.Value.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'") + ","; }
                // Integer and byte values are written with their default ToString inside N'...'.
                // The server converts the text to the column type.
                if (prf_product_sys_id_changed) { strcommand2 += "prf_product_sys_id,"; strcommand1 = strcommand1 + (prf_product_sys_id == null ? "NULL" : "N'" + prf_product_sys_id.ToString() + "'") + ","; }
                if (prf_checkDifrentitem_changed) { strcommand2 += "prf_checkDifrentitem,"; strcommand1 = strcommand1 + (prf_checkDifrentitem == null ? "NULL" : "N'" + prf_checkDifrentitem.ToString() + "'") + ","; }
                if (prf_status_changed) { strcommand2 += "prf_status,"; strcommand1 = strcommand1 + (prf_status == null ? "NULL" : "N'" + prf_status.ToString() + "'") + ","; }
                if (prf_orignal_price_changed) { strcommand2 += "prf_orignal_price,"; strcommand1 = strcommand1 + (prf_orignal_price == null ? "NULL" : "N'" + prf_orignal_price.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'") + ","; }
                if (prf_discount_startdate_changed) { strcommand2 += "prf_discount_startdate,"; strcommand1 = strcommand1 + (prf_discount_startdate == null ? "NULL" : "N'" + prf_discount_startdate.Value.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'") + ","; }
                if (prf_discountenddate_changed) { strcommand2 += "prf_discountenddate,"; strcommand1 = strcommand1 + (prf_discountenddate == null ? "NULL" : "N'" + prf_discountenddate.Value.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'") + ","; }

                // No changed column means there is nothing to insert. This counts as success and
                // nothing is replicated.
                if (strcommand2 == "") return true;
                // Both lists end with a comma. Removing the last character leaves, for example,
                // "prf_id,prf_price" and "N'7',N'12.5'".
                strcommand2 = strcommand2.Substring(0, strcommand2.Length - 1);
                strcommand1 = strcommand1.Substring(0, strcommand1.Length - 1);

                strcommand = "INSERT INTO [product_for_files] (" + strcommand2 + ") VALUES (" + strcommand1 + ")";
                if (parameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(strcommand)) throw new Exception("Error in Add function, can not execute sql statement");
                }
                else
                {
                    if (!sqlEngine.NonQueryCommand(strcommand, parameters)) throw new Exception("Error in Add function, can not execute sql statement");
                }
                // The insert succeeded, so oldData now matches what is stored, and later
                // comparisons start from this state.
                oldData.prf_id = prf_id;
                oldData.prf_market_id = prf_market_id;
                oldData.prf_barcode = prf_barcode;
                oldData.prf_name_ar = prf_name_ar;
                oldData.prf_name_en = prf_name_en;
                oldData.prf_item_size = prf_item_size;
                oldData.prf_price = prf_price;
                oldData.prf_internalMarketProductID = prf_internalMarketProductID;
                oldData.prf_per_pakage = prf_per_pakage;
                oldData.prf_notes = prf_notes;
                oldData.prf_creation_date = prf_creation_date;
                oldData.prf_last_update_date = prf_last_update_date;
                oldData.prf_product_sys_id = prf_product_sys_id;
                oldData.prf_checkDifrentitem = prf_checkDifrentitem;
                oldData.prf_status = prf_status;
                oldData.prf_orignal_price = prf_orignal_price;
                oldData.prf_discount_startdate = prf_discount_startdate;
                oldData.prf_discountenddate = prf_discountenddate;
                ResetChangesFlags();
                // Both the static ClsFenmevik.replicationActive and this object's
                // replicationActive must be true. Replication runs only after the local write has
                // succeeded.
                if (ClsFenmevik.replicationActive && replicationActive)
                    if (parameters.Count == 0) Replicate(strcommand);
                    else Replicate(strcommand, parameters);
                return true;
            }
            catch (Exception Ex)
            {
                if (debugMode) MessageBox.Show(Ex.Message);
                if (debugExceptionsMode) throw Ex;
                return false;
            }
        }

        /// <summary>
        /// Builds the same INSERT as Add but does not run it. The text is appended to transactions
        /// and an empty list to parameters, so the two lists stay aligned by index for a later
        /// batch run. oldData and the flags are updated at once, so the object counts as saved as
        /// soon as its command is queued. It returns true and adds nothing when no column is
        /// changed.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string strcommand;
            string strcommand1 = "";
            string strcommand2 = "";

            ArrayList parameters1 = new ArrayList();
            try
            {
                if (prf_id_changed) { strcommand2 += "prf_id,"; strcommand1 = strcommand1 + "N'" + prf_id.ToString() + "',"; }
                if (prf_market_id_changed) { strcommand2 += "prf_market_id,"; strcommand1 = strcommand1 + "N'" + prf_market_id.ToString() + "',"; }
                if (prf_barcode_changed) { strcommand2 += "prf_barcode,"; strcommand1 = strcommand1 + (prf_barcode == null ? "NULL" : "N'" + EscapeSqlValue(prf_barcode) + "'") + ","; }
                if (prf_name_ar_changed) { strcommand2 += "prf_name_ar,"; strcommand1 = strcommand1 + (prf_name_ar == null ? "NULL" : "N'" + EscapeSqlValue(prf_name_ar) + "'") + ","; }
                if (prf_name_en_changed) { strcommand2 += "prf_name_en,"; strcommand1 = strcommand1 + (prf_name_en == null ? "NULL" : "N'" + EscapeSqlValue(prf_name_en) + "'") + ","; }
                if (prf_item_size_changed) { strcommand2 += "prf_item_size,"; strcommand1 = strcommand1 + (prf_item_size == null ? "NULL" : "N'" + EscapeSqlValue(prf_item_size) + "'") + ","; }
                if (prf_price_changed) { strcommand2 += "prf_price,"; strcommand1 = strcommand1 + (prf_price == null ? "NULL" : "N'" + prf_price.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'") + ","; }
                if (prf_internalMarketProductID_changed) { strcommand2 += "prf_internalMarketProductID,"; strcommand1 = strcommand1 + (prf_internalMarketProductID == null ? "NULL" : "N'" + EscapeSqlValue(prf_internalMarketProductID) + "'") + ","; }
                if (prf_per_pakage_changed) { strcommand2 += "prf_per_pakage,"; strcommand1 = strcommand1 + (prf_per_pakage == null ? "NULL" : "N'" + EscapeSqlValue(prf_per_pakage) + "'") + ","; }
                if (prf_notes_changed) { strcommand2 += "prf_notes,"; strcommand1 = strcommand1 + (prf_notes == null ? "NULL" : "N'" + EscapeSqlValue(prf_notes) + "'") + ","; }
                if (prf_creation_date_changed) { strcommand2 += "prf_creation_date,"; strcommand1 = strcommand1 + (prf_creation_date == null ? "NULL" : "N'" + prf_creation_date.Value.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'") + ","; }
                if (prf_last_update_date_changed) { strcommand2 += "prf_last_update_date,"; strcommand1 = strcommand1 + (prf_last_update_date == null ? "NULL" : "N'" + prf_last_update_date.Value.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'") + ","; }
                if (prf_product_sys_id_changed) { strcommand2 += "prf_product_sys_id,"; strcommand1 = strcommand1 + (prf_product_sys_id == null ? "NULL" : "N'" + prf_product_sys_id.ToString() + "'") + ","; }
                if (prf_checkDifrentitem_changed) { strcommand2 += "prf_checkDifrentitem,"; strcommand1 = strcommand1 + (prf_checkDifrentitem == null ? "NULL" : "N'" + prf_checkDifrentitem.ToString() + "'") + ","; }
                if (prf_status_changed) { strcommand2 += "prf_status,"; strcommand1 = strcommand1 + (prf_status == null ? "NULL" : "N'" + prf_status.ToString() + "'") + ","; }
                if (prf_orignal_price_changed) { strcommand2 += "prf_orignal_price,"; strcommand1 = strcommand1 + (prf_orignal_price == null ? "NULL" : "N'" + prf_orignal_price.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'") + ","; }
                if (prf_discount_startdate_changed) { strcommand2 += "prf_discount_startdate,"; strcommand1 = strcommand1 + (prf_discount_startdate == null ? "NULL" : "N'" + prf_discount_startdate.Value.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'") + ","; }
                if (prf_discountenddate_changed) { strcommand2 += "prf_discountenddate,"; strcommand1 = strcommand1 + (prf_discountenddate == null ? "NULL" : "N'" + prf_discountenddate.Value.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'") + ","; }

                if (strcommand2 == "") return true;
                strcommand2 = strcommand2.Substring(0, strcommand2.Length - 1);
                strcommand1 = strcommand1.Substring(0, strcommand1.Length - 1);

                strcommand = "INSERT INTO [product_for_files] (" + strcommand2 + ") VALUES (" + strcommand1 + ")";
                // The command and its parameter list are appended together. Keep this pairing if
                // either list changes, or commands would run with the wrong parameters.
                transactions.Add(strcommand);
                parameters.Add(parameters1);
                oldData.prf_id = prf_id;
                oldData.prf_market_id = prf_market_id;
                oldData.prf_barcode = prf_barcode;
                oldData.prf_name_ar = prf_name_ar;
                oldData.prf_name_en = prf_name_en;
                oldData.prf_item_size = prf_item_size;
                oldData.prf_price = prf_price;
                oldData.prf_internalMarketProductID = prf_internalMarketProductID;
                oldData.prf_per_pakage = prf_per_pakage;
                oldData.prf_notes = prf_notes;
                oldData.prf_creation_date = prf_creation_date;
                oldData.prf_last_update_date = prf_last_update_date;
                oldData.prf_product_sys_id = prf_product_sys_id;
                oldData.prf_checkDifrentitem = prf_checkDifrentitem;
                oldData.prf_status = prf_status;
                oldData.prf_orignal_price = prf_orignal_price;
                oldData.prf_discount_startdate = prf_discount_startdate;
                oldData.prf_discountenddate = prf_discountenddate;
                ResetChangesFlags();
                // Replication commands are appended to the same two lists after the insert, so
                // they run in the same batch and after it.
                if (ClsFenmevik.replicationActive && replicationActive)
                    if (parameters1.Count == 0) ReplicateSqlCommands(strcommand, ref transactions, ref parameters);
                    else ReplicateSqlCommands(strcommand, parameters1, ref transactions, ref parameters);
                return true;
            }
            catch (Exception Ex)
            {
                if (debugMode) MessageBox.Show(Ex.Message);
                if (debugExceptionsMode) throw Ex;
                return false;
            }
        }

        /// <summary>
        /// Deletes the row whose prf_id equals this object's prf_id, then clears the change flags
        /// and replicates the same statement if both replication switches are on. A failure returns
        /// false, or rethrows in debugExceptionsMode.
        /// </summary>
        public bool Delete()
        {
            // The condition is built as "prf_id='5' AND " and the last five characters, " AND ",
            // are removed. This leaves "DELETE FROM [product_for_files] WHERE prf_id='5'".
            string strcommand = "DELETE FROM [product_for_files] WHERE prf_id='" + prf_id.ToString() + "' AND ";
            strcommand = strcommand.Substring(0, strcommand.Length - 5);
            try
            {
                if (!sqlEngine.NonQueryCommand(strcommand)) throw new Exception("Error in Delete function");
                ResetChangesFlags();
                // Replication follows the local delete, so a failed delete is never replicated.
                if (ClsFenmevik.replicationActive && replicationActive) Replicate(strcommand);
                return true;
            }
            catch (Exception Ex)
            {
                if (debugMode) MessageBox.Show(Ex.Message);
                if (debugExceptionsMode) throw Ex;
                return false;
            }
        }

        /// <summary>
        /// Queues the same DELETE as Delete without running it. It appends the text and an empty
        /// parameter list so the transactions and parameters lists stay the same length, then
        /// appends any replication commands after it.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string strcommand = "DELETE FROM [product_for_files] WHERE prf_id='" + prf_id.ToString() + "' AND ";
            strcommand = strcommand.Substring(0, strcommand.Length - 5);
            try
            {
                transactions.Add(strcommand);
                parameters.Add(new ArrayList());
                if (ClsFenmevik.replicationActive && replicationActive)
                    ReplicateSqlCommands(strcommand, ref transactions, ref parameters);
                return true;
            }
            catch (Exception Ex)
            {
                if (debugMode) MessageBox.Show(Ex.Message);
                if (debugExceptionsMode) throw Ex;
                return false;
            }
        }

        /// <summary>
        /// Writes each changed column to the row whose prf_id matches df_prf_id. The new values
        /// come from the df_-prefixed members, while oldData is then synced from the plain fields.
        /// It returns true without touching the database when nothing is changed. A failed
        /// statement throws before oldData, the flags or replication are touched, and the method
        /// returns false.
        /// </summary>
        public bool Update()
        {
            string strcommand = "UPDATE [product_for_files] SET ";
            ArrayList parameters = new ArrayList();
            try
            {
                string tmpString = "";
                // Each changed column adds "col=value," to tmpString. A null value writes the
                // keyword null, and other values use the same literal formats as Add.
                if (prf_id_changed)
                {
                    if (df_prf_id == null)
                    {
                        tmpString += "prf_id=null,";
                    }
                    else
                    {
                        tmpString = tmpString + "prf_id=N'" + df_prf_id.ToString() + "',";
                    }
                }
                if (prf_market_id_changed)
                {
                    if (df_prf_market_id == null)
                    {
                        tmpString += "prf_market_id=null,";
                    }
                    else
                    {
                        tmpString = tmpString + "prf_market_id=N'" + df_prf_market_id.ToString() + "',";
                    }
                }
                if (prf_barcode_changed)
                {
                    if (df_prf_barcode == null)
                    {
                        tmpString += "prf_barcode=null,";
                    }
                    else
                    {
                        // Text values have their quotes doubled before being wrapped in N'...'.
                        tmpString = tmpString + "prf_barcode=N'" + EscapeSqlValue(df_prf_barcode) + "',";
                    }
                }
                if (prf_name_ar_changed)
                {
                    if (df_prf_name_ar == null)
                    {
                        tmpString += "prf_name_ar=null,";
                    }
                    else
                    {
                        tmpString = tmpString + "prf_name_ar=N'" + EscapeSqlValue(df_prf_name_ar) + "',";
                    }
                }
                if (prf_name_en_changed)
                {
                    if (df_prf_name_en == null)
                    {
                        tmpString += "prf_name_en=null,";
                    }
                    else
                    {
                        tmpString = tmpString + "prf_name_en=N'" + EscapeSqlValue(df_prf_name_en) + "',";
                    }
                }
                if (prf_item_size_changed)
                {
                    if (df_prf_item_size == null)
                    {
                        tmpString += "prf_item_size=null,";
                    }
                    else
                    {
                        tmpString = tmpString + "prf_item_size=N'" + EscapeSqlValue(df_prf_item_size) + "',";
                    }
                }
                if (prf_price_changed)
                {
                    if (df_prf_price == null)
                    {
                        tmpString += "prf_price=null,";
                    }
                    else
                    {
                        // The invariant culture keeps the decimal separator a dot, so 9.99 is
                        // written as prf_price=N'9.99'.
                        tmpString = tmpString + "prf_price=N'" + df_prf_price.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
                    }
                }
                if (prf_internalMarketProductID_changed)
                {
                    if (df_prf_internalMarketProductID == null)
                    {
                        tmpString += "prf_internalMarketProductID=null,";
                    }
                    else
                    {
                        tmpString = tmpString + "prf_internalMarketProductID=N'" + EscapeSqlValue(df_prf_internalMarketProductID) + "',";
                    }
                }
                if (prf_per_pakage_changed)
                {
                    if (df_prf_per_pakage == null)
                    {
                        tmpString += "prf_per_pakage=null,";
                    }
                    else
                    {
                        tmpString = tmpString + "prf_per_pakage=N'" + EscapeSqlValue(df_prf_per_pakage) + "',";
                    }
                }
                if (prf_notes_changed)
                {
                    if (df_prf_notes == null)
                    {
                        tmpString += "prf_notes=null,";
                    }
                    else
                    {
                        tmpString = tmpString + "prf_notes=N'" + EscapeSqlValue(df_prf_notes) + "',";
                    }
                }
                if (prf_creation_date_changed)
                {
                    if (df_prf_creation_date == null)
                    {
                        tmpString += "prf_creation_date=null,";
                    }
                    else
                    {
                        // Dates are cut to whole seconds in the same format Add uses.
                        tmpString = tmpString + "prf_creation_date=N'" + df_prf_creation_date.Value.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    }
                }
                if (prf_last_update_date_changed)
                {
                    if (df_prf_last_update_date == null)
                    {
                        tmpString += "prf_last_update_date=null,";
                    }
                    else
                    {
                        tmpString = tmpString + "prf_last_update_date=N'" + df_prf_last_update_date.Value.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    }
                }
                if (prf_product_sys_id_changed)
                {
                    if (df_prf_product_sys_id == null)
                    {
                        tmpString += "prf_product_sys_id=null,";
                    }
                    else
                    {
                        tmpString = tmpString + "prf_product_sys_id=N'" + df_prf_product_sys_id.ToString() + "',";
                    }
                }
                if (prf_checkDifrentitem_changed)
                {
                    if (df_prf_checkDifrentitem == null)
                    {
                        tmpString += "prf_checkDifrentitem=null,";
                    }
                    else
                    {
                        tmpString = tmpString + "prf_checkDifrentitem=N'" + df_prf_checkDifrentitem.ToString() + "',";
                    }
                }
                if (prf_status_changed)
                {
                    if (df_prf_status == null)
                    {
                        tmpString += "prf_status=null,";
                    }
                    else
                    {
                        tmpString = tmpString + "prf_status=N'" + df_prf_status.ToString() + "',";
                    }
                }
                if (prf_orignal_price_changed)
                {
                    if (df_prf_orignal_price == null)
                    {
                        tmpString += "prf_orignal_price=null,";
                    }
                    else
                    {
                        tmpString = tmpString + "prf_orignal_price=N'" + df_prf_orignal_price.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
                    }
                }
                if (prf_discount_startdate_changed)
                {
                    if (df_prf_discount_startdate == null)
                    {
                        tmpString += "prf_discount_startdate=null,";
                    }
                    else
                    {
                        tmpString = tmpString + "prf_discount_startdate=N'" + df_prf_discount_startdate.Value.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    }
                }
                if (prf_discountenddate_changed)
                {
                    if (df_prf_discountenddate == null)
                    {
                        tmpString += "prf_discountenddate=null,";
                    }
                    else
                    {
                        tmpString = tmpString + "prf_discountenddate=N'" + df_prf_discountenddate.Value.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    }
                }

                // With no SET items the statement would be invalid, so the method returns early
                // and counts it as success.
                if (tmpString == "") return true;
                strcommand += tmpString;
                // This removes the comma after the last SET item. For example, "SET
                // prf_price=N'9.99'," becomes "SET prf_price=N'9.99'".
                if (strcommand[strcommand.Length - 1] == ',')
                    strcommand = strcommand.Substring(0, strcommand.Length - 1);
                tmpString = " WHERE ";
                // The key comes from df_prf_id, so it is the df_ value that picks which row is
                // updated. The " AND " that follows is cut off again on the next line.
                tmpString = tmpString + "prf_id='" + df_prf_id.ToString() + "' AND ";
                tmpString = tmpString.Substring(0, tmpString.Length - 5);
                // With prf_price changed to 9.99 and df_prf_id 42, the full text is "UPDATE
                // [product_for_files] SET prf_price=N'9.99' WHERE prf_id='42'".
                strcommand += tmpString;
                if (parameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(strcommand)) throw new Exception("Error in Update function");
                }
                else
                {
                    if (!sqlEngine.NonQueryCommand(strcommand, parameters)) throw new Exception("Error in Update function");
                }
                // After a successful update, oldData takes the plain field values and the flags
                // are cleared, so a second call with no new change sends nothing.
                oldData.prf_id = prf_id;
                oldData.prf_market_id = prf_market_id;
                oldData.prf_barcode = prf_barcode;
                oldData.prf_name_ar = prf_name_ar;
                oldData.prf_name_en = prf_name_en;
                oldData.prf_item_size = prf_item_size;
                oldData.prf_price = prf_price;
                oldData.prf_internalMarketProductID = prf_internalMarketProductID;
                oldData.prf_per_pakage = prf_per_pakage;
                oldData.prf_notes = prf_notes;
                oldData.prf_creation_date = prf_creation_date;
                oldData.prf_last_update_date = prf_last_update_date;
                oldData.prf_product_sys_id = prf_product_sys_id;
                oldData.prf_checkDifrentitem = prf_checkDifrentitem;
                oldData.prf_status = prf_status;
                oldData.prf_orignal_price = prf_orignal_price;
                oldData.prf_discount_startdate = prf_discount_startdate;
                oldData.prf_discountenddate = prf_discountenddate;
                ResetChangesFlags();
                // The update is replicated only after it has succeeded locally, and only when both
                // replicationActive switches are true.
                if (ClsFenmevik.replicationActive && replicationActive)
                    if (parameters.Count == 0) Replicate(strcommand);
                    else Replicate(strcommand, parameters);
                return true;
            }
            catch (Exception Ex)
            {
                // Same error policy as the other methods: a message box in debugMode, a rethrow in
                // debugExceptionsMode, otherwise a false result.
                if (debugMode) MessageBox.Show(Ex.Message);
                if (debugExceptionsMode) throw Ex;
                return false;
            }
        }
    }
}
