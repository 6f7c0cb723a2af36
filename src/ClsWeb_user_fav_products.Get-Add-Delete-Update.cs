/*
 * Reads and writes rows of the web_user_fav_products table, where a row is identified by the pair
 * wufp_w_user_id and wufp_ep_id, and builds every SQL statement as text. The read methods fill the
 * record's fields, copy them into an OldData snapshot and then reset the change flags. Add and
 * Update emit only the columns whose _changed flag is set, and afterwards they refresh the
 * snapshot. Each write has two forms: a direct one that runs through sqlEngine, and a
 * ...SqlCommands form that only appends the statement and a parameter list to caller-owned
 * parallel lists for a later batch. A successful write is replicated only when
 * ClsFenmevik.replicationActive and this class's own flag are both true, and most methods catch
 * failures and return false, with debugMode and debugExceptionsMode deciding whether to show a
 * message box or rethrow.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Sql;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.IO;
using GenericDBEngine;

public static partial class ClsFenmevik
{
    // this class wrap the data be saved for each row in the table
    
    //wufp_w_user_id,wufp_ep_id,wufp_Is_Fav,wufp_status,wufp_viewed_count

    
    public partial class ClsWeb_user_fav_products
    {
        #region class data Flags

        /// <summary>
        /// Per-table replication switch; every write checks it together with
        /// ClsFenmevik.replicationActive, so setting this to false stops replication for this table
        /// alone while other tables keep replicating.
        /// </summary>
        public static bool replicationActive= true;
        #endregion

        #region CRUD

        /// <summary>
        /// Loads into this instance the row whose key equals df_wufp_w_user_id and df_wufp_ep_id.
        /// Returns true when a row was found and false when no row matches (the "Record not found"
        /// exception is caught below) or when the query or a conversion fails.
        /// </summary>
        public bool GetRecord()
        {
            string sqlCMD;
            SqlEngine sqlEngine;
            SqlDataReader sqlDataReader = null;

            #region Create SQL Command
            //create sql cmd
            try
            {
                string strWhere=" WHERE ";
                strWhere+="wufp_w_user_id"+"='"+df_wufp_w_user_id.ToString()+"' AND " ;
strWhere+="wufp_ep_id"+"='"+df_wufp_ep_id.ToString()+"' AND " ;
// Each key clause ends in " AND ", which is 5 characters, so cutting 5 leaves a clean predicate: "
// WHERE wufp_w_user_id='7' AND wufp_ep_id='12' AND " becomes " WHERE wufp_w_user_id='7' AND
// wufp_ep_id='12'".
strWhere = strWhere.Substring(0, strWhere.Length - 5);
                sqlCMD = "SELECT * FROM [web_user_fav_products]" + strWhere;
                // make db process
                try
                {
                    // Opens a new SqlEngine on connectionString for this call, whereas GetRecords,
                    // GetAll and the write methods use the sqlEngine field.
                    sqlEngine = new SqlEngine(connectionString);
                    if (!sqlEngine.ReadData(sqlCMD, out sqlDataReader)) { throw new Exception("Error in Get function"); }
                    // Only the first row is read, because the key pair is expected to match at
                    // most one row.
                    if (sqlDataReader.Read())
                    {
                        // set primary key value
                                                if (!System.Convert.IsDBNull(sqlDataReader["wufp_w_user_id"])){
// A DBNull key becomes 0, while the nullable columns below become null. Values are converted
// through their string form, so text that does not parse throws, the handler below catches it, and
// the method returns false.
wufp_w_user_id = System.Convert.ToInt64(sqlDataReader["wufp_w_user_id"].ToString());
}else wufp_w_user_id = 0;
// Every field that is read is mirrored into oldData, so the snapshot equals the loaded row before
// the change flags are reset.
oldData.wufp_w_user_id=wufp_w_user_id;
if (!System.Convert.IsDBNull(sqlDataReader["wufp_ep_id"])){
wufp_ep_id = System.Convert.ToInt64(sqlDataReader["wufp_ep_id"].ToString());
}else wufp_ep_id = 0;
oldData.wufp_ep_id=wufp_ep_id;
if (!System.Convert.IsDBNull(sqlDataReader["wufp_Is_Fav"])){
wufp_Is_Fav = System.Convert.ToBoolean(sqlDataReader["wufp_Is_Fav"].ToString());
}else wufp_Is_Fav = null;
oldData.wufp_Is_Fav=wufp_Is_Fav;
if (!System.Convert.IsDBNull(sqlDataReader["wufp_status"])){
// Convert.ToByte throws OverflowException for values outside 0 to 255, and that failure ends in a
// false return.
wufp_status = System.Convert.ToByte(sqlDataReader["wufp_status"].ToString());
}else wufp_status = null;
oldData.wufp_status=wufp_status;
if (!System.Convert.IsDBNull(sqlDataReader["wufp_viewed_count"])){
// Convert.ToInt16 accepts only -32768 to 32767; a larger stored count makes the load fail.
wufp_viewed_count = System.Convert.ToInt16(sqlDataReader["wufp_viewed_count"].ToString());
}else wufp_viewed_count = null;
oldData.wufp_viewed_count=wufp_viewed_count;
                        // Runs only after both the fields and oldData hold the loaded values.
                        ResetChangesFlags();
                    }
                    else { throw new Exception("Record not found"); }
                    sqlDataReader.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)      { System.Windows.Forms.MessageBox.Show(ex.Message); }
                    // The rethrown exception leaves this handler and reaches the outer catch,
                    // which applies the same debug flags again.
                    if (debugExceptionsMode){ throw ex; }
                    return false;
                }
                finally
                {
                    // Runs on every exit from the inner try, including the not-found throw, so the
                    // reader is closed even when the method returns false.
                    if (sqlDataReader != null) { sqlDataReader.Close(); }
                }
            #endregion
            }
            catch (Exception ex)
            {
                // Catches failures while the WHERE text is being built, as well as anything
                // rethrown by the inner handler.
                if (debugMode) { System.Windows.Forms.MessageBox.Show(ex.Message); }
                if (debugExceptionsMode) { throw ex; }
                return false;
            }

        }
        /// <summary>
        /// Does not touch this instance. It fills a new instance instead, returns true with null
        /// when no row matches, and returns false with null on failure, so callers must check both
        /// the result and the out value.
        /// </summary>
        public bool GetRecord(out ClsWeb_user_fav_products web_user_fav_products)
        {
            string strWhere = " WHERE ";
            strWhere += "wufp_w_user_id" + "='" + df_wufp_w_user_id.ToString() + "' AND ";
            strWhere += "wufp_ep_id" + "='" + df_wufp_ep_id.ToString() + "' AND ";
            strWhere = strWhere.Substring(0, strWhere.Length - 5);

            // Built from the key values before the query runs, and replaced with null when the
            // reader finds no row.
            web_user_fav_products = new ClsWeb_user_fav_products(df_wufp_w_user_id,df_wufp_ep_id);

            string sqlCMD = "SELECT * FROM [web_user_fav_products]" + strWhere;
            SqlEngine sqlEngine;
            SqlDataReader sqlDataReader;

            #region Create SQL Command
            // make db process
            try
            {
                sqlEngine = new SqlEngine(connectionString);
                // ReadData reporting failure is turned into an exception so that the catch below
                // handles it in one place.
                if (!sqlEngine.ReadData(sqlCMD, out sqlDataReader)) { throw new Exception("Error in Get function"); }
                if (sqlDataReader.Read())
                {
                    // set primary key value
                                        if (!System.Convert.IsDBNull(sqlDataReader["wufp_w_user_id"])){
web_user_fav_products.wufp_w_user_id = System.Convert.ToInt64(sqlDataReader["wufp_w_user_id"].ToString());
}else web_user_fav_products.wufp_w_user_id = 0;
web_user_fav_products.oldData.wufp_w_user_id=web_user_fav_products.wufp_w_user_id;
if (!System.Convert.IsDBNull(sqlDataReader["wufp_ep_id"])){
web_user_fav_products.wufp_ep_id = System.Convert.ToInt64(sqlDataReader["wufp_ep_id"].ToString());
}else web_user_fav_products.wufp_ep_id = 0;
web_user_fav_products.oldData.wufp_ep_id=web_user_fav_products.wufp_ep_id;
if (!System.Convert.IsDBNull(sqlDataReader["wufp_Is_Fav"])){
web_user_fav_products.wufp_Is_Fav = System.Convert.ToBoolean(sqlDataReader["wufp_Is_Fav"].ToString());
}else web_user_fav_products.wufp_Is_Fav = null;
web_user_fav_products.oldData.wufp_Is_Fav=web_user_fav_products.wufp_Is_Fav;
if (!System.Convert.IsDBNull(sqlDataReader["wufp_status"])){
web_user_fav_products.wufp_status = System.Convert.ToByte(sqlDataReader["wufp_status"].ToString());
}else web_user_fav_products.wufp_status = null;
web_user_fav_products.oldData.wufp_status=web_user_fav_products.wufp_status;
if (!System.Convert.IsDBNull(sqlDataReader["wufp_viewed_count"])){
web_user_fav_products.wufp_viewed_count = System.Convert.ToInt16(sqlDataReader["wufp_viewed_count"].ToString());
}else web_user_fav_products.wufp_viewed_count = null;
web_user_fav_products.oldData.wufp_viewed_count=web_user_fav_products.wufp_viewed_count;
                    web_user_fav_products.ResetChangesFlags();
                }
                else { web_user_fav_products=null; }
                sqlDataReader.Close();

                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) { System.Windows.Forms.MessageBox.Show(ex.Message); }
                if (debugExceptionsMode) { throw ex; }
            }
            // Reached only when an exception was handled without a rethrow. The out value is
            // cleared so a half-filled instance is not returned.
            web_user_fav_products = null;
            return false;
            #endregion
        }
        /// <summary>
        /// Loads every row matching condition, which is placed verbatim after WHERE, so it must be
        /// a complete, non-empty SQL predicate such as "wufp_status=1". Each row becomes a separate
        /// instance added in the order the reader returns the rows, and there is no ORDER BY here.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList web_user_fav_productsRecords)
        {
            // Assigned before the try, so a failed call still hands back an empty list rather than
            // null.
            web_user_fav_productsRecords = new ArrayList();

            ClsWeb_user_fav_products item;
            string sqlCMD = "SELECT * FROM [web_user_fav_products]";
            sqlCMD += " WHERE " + condition;

            SqlDataReader sqlDataReader;
            #region Create SQL Command
            // make db process
            try
            {
                if (!sqlEngine.ReadData(sqlCMD, out sqlDataReader)) { throw new Exception("Error in Get function"); }
                while (sqlDataReader.Read())
                {
                    // A fresh instance per row keeps the list entries independent of each other
                    // and of this instance.
                    item = new ClsWeb_user_fav_products();
                    // set primary key value
                                        if (!System.Convert.IsDBNull(sqlDataReader["wufp_w_user_id"])){
item.wufp_w_user_id = System.Convert.ToInt64(sqlDataReader["wufp_w_user_id"].ToString());
}else item.wufp_w_user_id = 0;
item.oldData.wufp_w_user_id=item.wufp_w_user_id;
if (!System.Convert.IsDBNull(sqlDataReader["wufp_ep_id"])){
item.wufp_ep_id = System.Convert.ToInt64(sqlDataReader["wufp_ep_id"].ToString());
}else item.wufp_ep_id = 0;
item.oldData.wufp_ep_id=item.wufp_ep_id;
if (!System.Convert.IsDBNull(sqlDataReader["wufp_Is_Fav"])){
item.wufp_Is_Fav = System.Convert.ToBoolean(sqlDataReader["wufp_Is_Fav"].ToString());
}else item.wufp_Is_Fav = null;
item.oldData.wufp_Is_Fav=item.wufp_Is_Fav;
if (!System.Convert.IsDBNull(sqlDataReader["wufp_status"])){
item.wufp_status = System.Convert.ToByte(sqlDataReader["wufp_status"].ToString());
}else item.wufp_status = null;
item.oldData.wufp_status=item.wufp_status;
if (!System.Convert.IsDBNull(sqlDataReader["wufp_viewed_count"])){
item.wufp_viewed_count = System.Convert.ToInt16(sqlDataReader["wufp_viewed_count"].ToString());
}else item.wufp_viewed_count = null;
item.oldData.wufp_viewed_count=item.wufp_viewed_count;
                    item.ResetChangesFlags();
                    web_user_fav_productsRecords.Add(item);
                }
                sqlDataReader.Close();
                // An empty result is still a success: the method returns true with an empty list.
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) { System.Windows.Forms.MessageBox.Show(ex.Message); }
                if (debugExceptionsMode) { throw ex; }
            }
            return false;
            #endregion
        }
        /// <summary>
        /// Same row mapping as GetRecords but with no WHERE clause, so it returns the whole table.
        /// Returns true with an empty list when the table is empty, and false with an empty list on
        /// failure.
        /// </summary>
        public bool GetAll(out ArrayList web_user_fav_productsRecords)
        {
            web_user_fav_productsRecords = new ArrayList();

            ClsWeb_user_fav_products item;
            string sqlCMD = "SELECT * FROM [web_user_fav_products]" ;
            SqlDataReader sqlDataReader;
            #region Create SQL Command
            // make db process
            try
            {
                if (!sqlEngine.ReadData(sqlCMD, out sqlDataReader)) { throw new Exception("Error in Get function"); }
                while (sqlDataReader.Read())
                {
                    item = new ClsWeb_user_fav_products();
                    // set primary key value
                                        if (!System.Convert.IsDBNull(sqlDataReader["wufp_w_user_id"])){
item.wufp_w_user_id = System.Convert.ToInt64(sqlDataReader["wufp_w_user_id"].ToString());
}else item.wufp_w_user_id = 0;
item.oldData.wufp_w_user_id=item.wufp_w_user_id;
if (!System.Convert.IsDBNull(sqlDataReader["wufp_ep_id"])){
item.wufp_ep_id = System.Convert.ToInt64(sqlDataReader["wufp_ep_id"].ToString());
}else item.wufp_ep_id = 0;
item.oldData.wufp_ep_id=item.wufp_ep_id;
if (!System.Convert.IsDBNull(sqlDataReader["wufp_Is_Fav"])){
item.wufp_Is_Fav = System.Convert.ToBoolean(sqlDataReader["wufp_Is_Fav"].ToString());
}else item.wufp_Is_Fav = null;
item.oldData.wufp_Is_Fav=item.wufp_Is_Fav;
if (!System.Convert.IsDBNull(sqlDataReader["wufp_status"])){
item.wufp_status = System.Convert.ToByte(sqlDataReader["wufp_status"].ToString());
}else item.wufp_status = null;
item.oldData.wufp_status=item.wufp_status;
if (!System.Convert.IsDBNull(sqlDataReader["wufp_viewed_count"])){
item.wufp_viewed_count = System.Convert.ToInt16(sqlDataReader["wufp_viewed_count"].ToString());
}else item.wufp_viewed_count = null;
item.oldData.wufp_viewed_count=item.wufp_viewed_count;
                    item.ResetChangesFlags();
                    web_user_fav_productsRecords.Add(item);
                }
                sqlDataReader.Close();
                if (web_user_fav_productsRecords.Count == 0) { item=null; }
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) { System.Windows.Forms.MessageBox.Show(ex.Message); }
                if (debugExceptionsMode) { throw ex; }
            }
            return false;
            #endregion
        }

        /// <summary>
        /// Accepts only the five names in Column_Names, ignoring case, surrounding spaces and one
        /// pair of brackets, and returns the name in brackets with the caller's casing. For
        /// example, " [WUFP_STATUS] " gives "[WUFP_STATUS]". Null becomes "", which matches no
        /// column and so throws.
        /// </summary>
        private static string ColumnName(string colName)
        {
            string name = colName == null ? "" : colName.Trim();
            // The length check leaves a lone "[" unchanged. "[]" is stripped to "", which then
            // matches nothing.
            if (name.Length > 1 && name[0] == '[' && name[name.Length - 1] == ']') { name = name.Substring(1, name.Length - 2); }
            if (string.Equals(name, Column_Names.wufp_w_user_id, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(name, Column_Names.wufp_ep_id, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(name, Column_Names.wufp_Is_Fav, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(name, Column_Names.wufp_status, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(name, Column_Names.wufp_viewed_count, StringComparison.OrdinalIgnoreCase))
            {
                return "[" + name + "]";
            }
            // Thrown rather than caught, so an unknown column name reaches the caller of GetNext,
            // GetPrevious, GetFirst or GetLast.
            throw new ArgumentException("Unknown column name", "colName");
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its SQL quotes: "a'b" becomes
        /// "a''b". Null becomes "", which compares as an empty literal.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds a condition such as "[wufp_ep_id]&gt;'12' ORDER BY [wufp_ep_id]" and passes it to
        /// the GetRecord overload that takes a condition string. The ascending order puts the
        /// smallest value above cmpValue first.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsWeb_user_fav_products nextRecord)
        {
            colName = ColumnName(colName);
            return GetRecord(colName + ">'" + QuoteLiteral(cmpValue) + "' ORDER BY " + colName, out nextRecord);
        }
        /// <summary>
        /// sqlCondition is inserted unquoted between AND and ORDER BY, so it must be a complete
        /// predicate. A condition that contains OR needs its own parentheses, because AND binds
        /// tighter.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsWeb_user_fav_products nextRecord)
        {
            colName = ColumnName(colName);
            return GetRecord(colName + ">'" + QuoteLiteral(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Uses &lt; with DESC, so the nearest smaller value comes first: cmpValue "12" yields the
        /// row with the largest value below 12.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsWeb_user_fav_products prevRecord)
        {
            colName = ColumnName(colName);
            return GetRecord(colName + "<'" + QuoteLiteral(cmpValue) + "' ORDER BY " + colName + " DESC", out prevRecord);
        }

        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsWeb_user_fav_products prevRecord)
        {
            colName = ColumnName(colName);
            return GetRecord(colName + "<'" + QuoteLiteral(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Orders the whole table ascending by the checked column, and the reader-based GetRecord
        /// overload takes the first row from the open reader.
        /// </summary>
        public bool GetFirst(string colName, out ClsWeb_user_fav_products firstRecord)
        {
            // Assigned first so that the out value is set even on the early false return.
            firstRecord=null;

            SqlDataReader sqlDataReader;
            // A failed ReadData gives false without an exception, unlike the GetRecord failure on
            // the next line.
            if (!sqlEngine.ReadData("SELECT * FROM [web_user_fav_products] ORDER BY " + ColumnName(colName), out sqlDataReader)) { return false; }
            // There is no catch here, so this exception goes straight to the caller.
            if (!GetRecord(sqlDataReader, out firstRecord)) { throw new Exception("Error in Get function"); }
            sqlDataReader.Close();

            return true;
        }

        public bool GetFirst(string colName, string sqlCondition, out ClsWeb_user_fav_products firstRecord)
        {
            firstRecord=null;

            SqlDataReader sqlDataReader;
            // sqlCondition is placed verbatim after WHERE. Only colName passes through ColumnName.
            if (!sqlEngine.ReadData("SELECT * FROM [web_user_fav_products] WHERE " + sqlCondition + " ORDER BY " + ColumnName(colName), out sqlDataReader)) { return false; }
            if (!GetRecord(sqlDataReader, out firstRecord)) { throw new Exception("Error in Get function"); }
            sqlDataReader.Close();

            return true;
        }

        /// <summary>
        /// The same as GetFirst, but with descending order, so the row with the largest value in
        /// colName is returned.
        /// </summary>
        public bool GetLast(string colName, out ClsWeb_user_fav_products lastRecord)
        {

            lastRecord=null;

            SqlDataReader sqlDataReader;
            if (!sqlEngine.ReadData("SELECT * FROM [web_user_fav_products] ORDER BY " + ColumnName(colName) + " DESC", out sqlDataReader)) { return false; }
            if (!GetRecord(sqlDataReader, out lastRecord)) { throw new Exception("Error in Get function"); }
            sqlDataReader.Close();
            return true;
        }

        public bool GetLast(string colName, string sqlCondition, out ClsWeb_user_fav_products lastRecord)
        {

            lastRecord=null;

            SqlDataReader sqlDataReader;
            if (!sqlEngine.ReadData("SELECT * FROM [web_user_fav_products] WHERE " + sqlCondition + " ORDER BY " + ColumnName(colName) + " DESC", out sqlDataReader)) { return false; }
            if (!GetRecord(sqlDataReader, out lastRecord)) { throw new Exception("Error in Get function"); }
            sqlDataReader.Close();
            return true;
        }
        /// <summary>
        /// Inserts a row containing only the changed columns. Returns true without running SQL or
        /// replicating when nothing changed, true after a successful insert, and false when the
        /// command fails.
        /// </summary>
        public bool Add()
        {
            #region Create SQL Command
            string sqlCMD;
            string cmdFields = "";
            string cmdValues = "";
            ArrayList SqlParameters = new ArrayList();

                        #region for bytes variables

            #endregion

            //create sql cmd
            try
            {

                // Every value is written as an N'...' text literal, including the numeric ones,
                // and the server converts it to the column type.
                if (wufp_w_user_id_changed) { cmdFields+="wufp_w_user_id,"; cmdValues+="N'"+wufp_w_user_id.ToString()+"',";}
if (wufp_ep_id_changed) { cmdFields+="wufp_ep_id,"; cmdValues+="N'"+wufp_ep_id.ToString()+"',";}
// A true value is written as 1, while both false and null are written as 0, because null == true
// is false.
if (wufp_Is_Fav_changed) { cmdFields+="wufp_Is_Fav,"; cmdValues+="N'"+ (wufp_Is_Fav==true?1:0).ToString() +"',";}
// A null Byte? gives an empty string from ToString, so a changed but null status is written as
// N''.
if (wufp_status_changed) { cmdFields+="wufp_status,"; cmdValues+="N'"+wufp_status.ToString()+"',";}
if (wufp_viewed_count_changed) { cmdFields+="wufp_viewed_count,"; cmdValues+="N'"+wufp_viewed_count.ToString()+"',";}

                if (cmdFields == "") { return true; }

                // Drops the trailing comma that each field and value piece added.
                cmdFields = cmdFields.Substring(0, cmdFields.Length - 1);
                cmdValues = cmdValues.Substring(0, cmdValues.Length - 1);

                // With the two key columns changed to 7 and 12, this gives: INSERT INTO
                // [web_user_fav_products] (wufp_w_user_id,wufp_ep_id) VALUES (N'7',N'12').
                sqlCMD = "INSERT INTO [web_user_fav_products] (" + cmdFields + ") VALUES (" + cmdValues + ")";
                #endregion

                #region execute sql command
                // make db process
                if (SqlParameters.Count==0)
                {
                    if (!sqlEngine.NonQueryCommand(sqlCMD)) { throw new Exception("Error in Add function, can not execute sql statement"); }
                }
                else if (!sqlEngine.NonQueryCommand(sqlCMD, SqlParameters)) { throw new Exception("Error in Add function, can not execute sql statement"); }
                
                
                // The snapshot is refreshed only after the insert succeeded, so a failed Add
                // leaves oldData and the change flags as they were.
                oldData.wufp_w_user_id=wufp_w_user_id;
oldData.wufp_ep_id=wufp_ep_id;
oldData.wufp_Is_Fav=wufp_Is_Fav;
oldData.wufp_status=wufp_status;
oldData.wufp_viewed_count=wufp_viewed_count;
ResetChangesFlags();

                // replicate new command
                if (ClsFenmevik.replicationActive) if (replicationActive) { if (SqlParameters.Count==0) Replicate(sqlCMD); else Replicate(sqlCMD, SqlParameters); }
                return true;

                #endregion
            }
            catch (Exception ex)
            {
                if (debugMode) { System.Windows.Forms.MessageBox.Show(ex.Message); }
                if (debugExceptionsMode) { throw ex; }
            }            
            return false;
        }
        /// <summary>
        /// Builds the same INSERT as Add but does not run it. It appends the statement to
        /// transactions and its parameter list to parameters at the same index, so the two lists
        /// stay parallel for whoever executes the batch.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            #region Create SQL Command
            string sqlCMD;
            string cmdFields = "";
            string cmdValues = "";
            ArrayList SqlParameters = new ArrayList();

            #region for bytes variables
            
            #endregion
            
            //create sql cmd
            try
            {

                if (wufp_w_user_id_changed) { cmdFields+="wufp_w_user_id,"; cmdValues+="N'"+wufp_w_user_id.ToString()+"',";}
if (wufp_ep_id_changed) { cmdFields+="wufp_ep_id,"; cmdValues+="N'"+wufp_ep_id.ToString()+"',";}
if (wufp_Is_Fav_changed) { cmdFields+="wufp_Is_Fav,"; cmdValues+="N'"+ (wufp_Is_Fav==true?1:0).ToString() +"',";}
if (wufp_status_changed) { cmdFields+="wufp_status,"; cmdValues+="N'"+wufp_status.ToString()+"',";}
if (wufp_viewed_count_changed) { cmdFields+="wufp_viewed_count,"; cmdValues+="N'"+wufp_viewed_count.ToString()+"',";}
                // When nothing has changed, nothing is queued, and both lists are left unchanged.
                if (cmdFields == "") { return true; }

                cmdFields = cmdFields.Substring(0, cmdFields.Length - 1);
                cmdValues = cmdValues.Substring(0, cmdValues.Length - 1);

                sqlCMD = "INSERT INTO [web_user_fav_products] (" + cmdFields + ") VALUES (" + cmdValues + ")";
                #endregion

                #region insert into execution list

               
                // The snapshot and flags below are updated at queue time, so oldData holds the
                // queued values before the batch has run.
                transactions.Add(sqlCMD);
                parameters.Add(SqlParameters);

                #endregion

                // set save data
                oldData.wufp_w_user_id=wufp_w_user_id;
oldData.wufp_ep_id=wufp_ep_id;
oldData.wufp_Is_Fav=wufp_Is_Fav;
oldData.wufp_status=wufp_status;
oldData.wufp_viewed_count=wufp_viewed_count;
ResetChangesFlags();

                // replicate new command
                if (ClsFenmevik.replicationActive) if (replicationActive) { if (SqlParameters.Count==0) ReplicateSqlCommands(sqlCMD, ref transactions, ref parameters); else ReplicateSqlCommands(sqlCMD, SqlParameters, ref transactions, ref parameters); }
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) { System.Windows.Forms.MessageBox.Show(ex.Message); }
                if (debugExceptionsMode) { throw ex; }
            }            
            return false;
        }
        /// <summary>
        /// Deletes by the wufp_ key fields of this instance, whereas the reads and Update match on
        /// the df_ key values. Returns false when the command fails.
        /// </summary>
        public bool Delete()
        {
            #region Create SQL Command
            //Create db primary key condition
            string strWhere ="DELETE FROM [web_user_fav_products] WHERE wufp_w_user_id='"+this.wufp_w_user_id.ToString()+"' AND wufp_ep_id='"+this.wufp_ep_id.ToString()+"' AND ";
            // Cuts the trailing " AND " in the same way as the read methods: the result is "DELETE
            // FROM [web_user_fav_products] WHERE wufp_w_user_id='7' AND wufp_ep_id='12'".
            strWhere = strWhere.Substring(0, strWhere.Length - 5);

            try
            {
                //create db sql cammand
                if (!sqlEngine.NonQueryCommand(strWhere)) { throw new Exception("Error in Delete function"); }
                                // Only the change flags are reset. The field values and oldData
                                // keep the deleted row's data.
                                ResetChangesFlags();

                // replicate new command
                if (ClsFenmevik.replicationActive) if (replicationActive) { Replicate(strWhere); }
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) { System.Windows.Forms.MessageBox.Show(ex.Message); }
                if (debugExceptionsMode) { throw ex; }
            }
            return false;
            #endregion
        }
        /// <summary>
        /// Queues the same DELETE as Delete without running it, and leaves the flags and oldData
        /// untouched.
        /// </summary>
        public bool DeleteSqlCommands( ref ArrayList transactions, ref ArrayList parameters)
        {
            #region Create SQL Command
            //Create db primary key condition
            string strWhere ="DELETE FROM [web_user_fav_products] WHERE wufp_w_user_id='"+this.wufp_w_user_id.ToString()+"' AND wufp_ep_id='"+this.wufp_ep_id.ToString()+"' AND ";
            strWhere = strWhere.Substring(0, strWhere.Length - 5);

            try
            {
                #region insert into execution list

                                
                transactions.Add(strWhere);
                // An empty parameter list is added for the statement so that parameters stays
                // index-aligned with transactions.
                parameters.Add(new ArrayList());

                #endregion

                // replicate new command
                if (ClsFenmevik.replicationActive) if (replicationActive) { ReplicateSqlCommands(strWhere, ref transactions, ref parameters); }
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) { System.Windows.Forms.MessageBox.Show(ex.Message); }
                if (debugExceptionsMode) { throw ex; }
            }

            return false;
            #endregion
        }
        /// <summary>
        /// Writes the changed columns using values from the df_ fields and matches the row by the
        /// df_ key values. The snapshot afterwards is copied from the wufp_ fields. Key columns are
        /// included in SET when their flags are set.
        /// </summary>
        public bool Update()
        {
            #region Create SQL Command
            
            string sqlCMD = "UPDATE [web_user_fav_products] SET ";
            ArrayList parameters = new ArrayList();

            #region for bytes variables
            
            #endregion
            
            string strSet = "" ;

            string strWhere;
            
            //create sql cmd
            try
            {
                
				if (wufp_w_user_id_changed) { if (this.df_wufp_w_user_id==null) {strSet+="wufp_w_user_id=null,";} else { strSet+="wufp_w_user_id"+"=N'"+df_wufp_w_user_id.ToString()+"',";} }
if (wufp_ep_id_changed) { if (this.df_wufp_ep_id==null) {strSet+="wufp_ep_id=null,";} else { strSet+="wufp_ep_id"+"=N'"+df_wufp_ep_id.ToString()+"',";} }
// Unlike Add, a nullable column without a value is written as SQL null instead of 0 or an empty
// literal.
if (wufp_Is_Fav_changed) { if (!this.df_wufp_Is_Fav.HasValue) {strSet+="wufp_Is_Fav=null,";} else {strSet+="wufp_Is_Fav"+"=N'"+(df_wufp_Is_Fav==true?1:0).ToString()+"',";} }
if (wufp_status_changed) { if (!this.df_wufp_status.HasValue) {strSet+="wufp_status=null,";} else {strSet+="wufp_status"+"=N'"+df_wufp_status.ToString()+"',";} }
if (wufp_viewed_count_changed) { if (!this.df_wufp_viewed_count.HasValue) {strSet+="wufp_viewed_count=null,";} else {strSet+="wufp_viewed_count"+"=N'"+df_wufp_viewed_count.ToString()+"',";} }

                // When no flag is set, no statement is built and nothing is replicated.
                if (strSet == "") { return true; }

                sqlCMD += strSet;
                // Every SET piece ends in a comma, so the final one is removed. For example:
                // UPDATE [web_user_fav_products] SET wufp_status=N'2' WHERE wufp_w_user_id='7' AND
                // wufp_ep_id='12'.
                if (sqlCMD[sqlCMD.Length - 1] == ',') {sqlCMD = sqlCMD.Substring(0, sqlCMD.Length - 1);}
                strWhere = " WHERE ";
                strWhere+="wufp_w_user_id"+"='"+df_wufp_w_user_id.ToString()+"' AND " ;
strWhere+="wufp_ep_id"+"='"+df_wufp_ep_id.ToString()+"' AND " ;
strWhere = strWhere.Substring(0, strWhere.Length - 5);

                sqlCMD += strWhere;

                #endregion

                #region execute sql command
                // make db process
                if (parameters.Count==0)
                {
                    if (!sqlEngine.NonQueryCommand(sqlCMD)) { throw new Exception("Error in Update function"); }
                }
                else if (!sqlEngine.NonQueryCommand(sqlCMD, parameters)) { throw new Exception("Error in Update function"); }
                
                // Reached only after the UPDATE succeeded, so a failure leaves the flags set and
                // the changes can be retried.
                oldData.wufp_w_user_id=wufp_w_user_id;
oldData.wufp_ep_id=wufp_ep_id;
oldData.wufp_Is_Fav=wufp_Is_Fav;
oldData.wufp_status=wufp_status;
oldData.wufp_viewed_count=wufp_viewed_count;
ResetChangesFlags();

                // replicate new command
                if (ClsFenmevik.replicationActive) if (replicationActive) { if (parameters.Count==0) Replicate(sqlCMD); else Replicate(sqlCMD, parameters); }
                return true;
                #endregion
            }
            catch (Exception ex)
            {
                if (debugMode) { System.Windows.Forms.MessageBox.Show(ex.Message); }
                if (debugExceptionsMode) { throw ex; }
            }
            return false;
        }
        /// <summary>
        /// Builds the same UPDATE as Update and queues it together with an empty parameter list in
        /// the caller's parallel lists, without running it. The snapshot and flags are refreshed at
        /// queue time.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            #region Create SQL Command
            
            string sqlCMD = "UPDATE [web_user_fav_products] SET ";
            ArrayList SqlParameters = new ArrayList();

            #region for bytes variables
            
            #endregion
            
            string strSet = "" ;

            string strWhere;
            
            //create sql cmd
            try
            {
                
				if (wufp_w_user_id_changed) { if (this.df_wufp_w_user_id==null) {strSet+="wufp_w_user_id=null,";} else { strSet+="wufp_w_user_id"+"=N'"+df_wufp_w_user_id.ToString()+"',";} }
if (wufp_ep_id_changed) { if (this.df_wufp_ep_id==null) {strSet+="wufp_ep_id=null,";} else { strSet+="wufp_ep_id"+"=N'"+df_wufp_ep_id.ToString()+"',";} }
if (wufp_Is_Fav_changed) { if (!this.df_wufp_Is_Fav.HasValue) {strSet+="wufp_Is_Fav=null,";} else {strSet+="wufp_Is_Fav"+"=N'"+(df_wufp_Is_Fav==true?1:0).ToString()+"',";} }
if (wufp_status_changed) { if (!this.df_wufp_status.HasValue) {strSet+="wufp_status=null,";} else {strSet+="wufp_status"+"=N'"+df_wufp_status.ToString()+"',";} }
if (wufp_viewed_count_changed) { if (!this.df_wufp_viewed_count.HasValue) {strSet+="wufp_viewed_count=null,";} else {strSet+="wufp_viewed_count"+"=N'"+df_wufp_viewed_count.ToString()+"',";} }

                if (strSet == "") { return true; }

                sqlCMD += strSet;
                if (sqlCMD[sqlCMD.Length - 1] == ',') {sqlCMD = sqlCMD.Substring(0, sqlCMD.Length - 1);}

                strWhere = " WHERE ";
                strWhere+="wufp_w_user_id"+"='"+df_wufp_w_user_id.ToString()+"' AND " ;
strWhere+="wufp_ep_id"+"='"+df_wufp_ep_id.ToString()+"' AND " ;
strWhere = strWhere.Substring(0, strWhere.Length - 5);

                sqlCMD += strWhere;

                #endregion

                #region insert into execution list

                
                // The statement and its parameter list are added together so their indexes stay
                // equal.
                transactions.Add(sqlCMD);
                parameters.Add(SqlParameters);

                #endregion

                // set save data
                oldData.wufp_w_user_id=wufp_w_user_id;
oldData.wufp_ep_id=wufp_ep_id;
oldData.wufp_Is_Fav=wufp_Is_Fav;
oldData.wufp_status=wufp_status;
oldData.wufp_viewed_count=wufp_viewed_count;
ResetChangesFlags();

                // replicate new command
                if (ClsFenmevik.replicationActive) if (replicationActive) { if (SqlParameters.Count==0) ReplicateSqlCommands(sqlCMD, ref transactions, ref parameters); else ReplicateSqlCommands(sqlCMD, SqlParameters, ref transactions, ref parameters); }
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) { System.Windows.Forms.MessageBox.Show(ex.Message); }
                if (debugExceptionsMode) { throw ex; }
            }
            
            return false;
        }
        #endregion
  

        #region class column names

        /// <summary>
        /// Exact column spellings for the table. ColumnName accepts only these five names in ORDER
        /// BY and comparison clauses.
        /// </summary>
        public static class Column_Names
        {
            public static string wufp_w_user_id { get { return "wufp_w_user_id"; } }
public static string wufp_ep_id { get { return "wufp_ep_id"; } }
public static string wufp_Is_Fav { get { return "wufp_Is_Fav"; } }
public static string wufp_status { get { return "wufp_status"; } }
public static string wufp_viewed_count { get { return "wufp_viewed_count"; } }
                    }

        #endregion

        #region old data

        /// <summary>
        /// The values as last read or written; Add, Update and the read methods all refresh it. The
        /// defaults of 0 for the keys and null for the rest match what the readers store for
        /// DBNull. [Serializable] marks it for .NET serialization.
        /// </summary>
        [Serializable]
        private class OldData
        {
            public Int64 wufp_w_user_id = 0;
            public Int64 wufp_ep_id = 0;
            public Boolean ? wufp_Is_Fav = null;
            public Byte ? wufp_status = null;
            public Int16 ? wufp_viewed_count = null;

            public OldData()
            {
            }
        }

        #endregion
    }
}
