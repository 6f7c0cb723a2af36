/*
 * Reads and writes rows of the Notification_Image table as ClsNotification_Image objects, with an
 * optional copy of each write sent to remote databases. The read methods fill each object's
 * current fields and its oldData snapshot from a SqlDataReader, then call ResetChangesFlags so the
 * loaded values become the baseline. The write methods build INSERT, UPDATE or DELETE text from
 * only the fields whose _changed flag is set. They either run it at once through sqlEngine or
 * queue it into parallel transactions/parameters lists for a later batch. Replication runs only
 * when both ClsFenmevik.replicationActive and this class's replicationActive are true. Failures
 * are caught, optionally shown or rethrown depending on debugMode and debugExceptionsMode, and
 * reported as false.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

public static partial class ClsFenmevik
{
    public partial class ClsNotification_Image 
    { 
        //Replication
        public static bool      replicationActive = true;
        /// <summary>
        /// Snapshot of the column values as last loaded or last written, one field per table
        /// column. The read methods set it right after filling each field, and Add, Update and
        /// their queued variants overwrite it after the statement succeeds or is queued. Delete
        /// leaves it untouched.
        /// </summary>
        [Serializable]
        private class OldData
        {
            public long           not_img_id = 0;
            public long?          not_img_notid = null;
            public string         not_img_path;
            public byte?          not_img_uploaded = null;
            public byte?          not_img_status = null;
        }
        
        /// <summary>
        /// Each property returns the literal column name used in the SQL text of this file. That
        /// makes them suitable as the colName argument of GetNext, GetPrevious, GetFirst and
        /// GetLast, or as pieces of a caller's condition.
        /// </summary>
        public static class Column_Names
        {
            public static string not_img_id { get { return "not_img_id"; } }
            public static string not_img_notid { get { return "not_img_notid"; } }
            public static string not_img_path { get { return "not_img_path"; } }
            public static string not_img_uploaded { get { return "not_img_uploaded"; } }
            public static string not_img_status { get { return "not_img_status"; } }
        }

        // Get Functions
        public bool GetRecord( out ClsNotification_Image Notification_Image)
        {
            // Each key column is appended as "col='value' AND ", and the last five characters (the
            // trailing " AND ") are then cut. With df_not_img_id = 7 the clause goes from " WHERE
            // not_img_id='7' AND " to " WHERE not_img_id='7'".
            string condition = " WHERE ";
			condition+="not_img_id='"+df_not_img_id.ToString()+"' AND ";
			condition = condition.Substring(0, condition.Length - 5);
            // The out object is created with the current key before the query runs. On a hit its
            // fields are overwritten from the row, and on a miss or a failure it is replaced by
            // null.
            Notification_Image = new ClsNotification_Image(df_not_img_id);
            string sqlstrSelect = "SELECT * FROM [Notification_Image]" + condition;
            try
            {
                // Opens its own SqlEngine on connectionString instead of the shared sqlEngine that
                // GetRecords and the write methods use.
                GenericDBEngine.SqlEngine SqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                SqlDataReader SqlReader;
                if (! SqlEngine.ReadData(sqlstrSelect, out SqlReader)) throw new Exception("Error in Get function");
                // Only the first matching row is read, since the key is expected to pick a single
                // record.
                if (SqlReader.Read()) 
                { 
                    // Each value is turned into text and parsed back into the field's type. A
                    // DBNull key becomes 0, while the nullable columns below become null.
                    if(! Convert.IsDBNull(SqlReader["not_img_id"])) Notification_Image.not_img_id = Convert.ToInt64(SqlReader["not_img_id"].ToString());
                    else Notification_Image.not_img_id =0;
                    // oldData gets the same value straight away, so the snapshot equals the
                    // freshly loaded state.
                    Notification_Image.oldData.not_img_id = Notification_Image.not_img_id;
		            if(! Convert.IsDBNull(SqlReader["not_img_notid"])) Notification_Image.not_img_notid = Convert.ToInt64(SqlReader["not_img_notid"].ToString());
                    else Notification_Image.not_img_notid = null;
                    Notification_Image.oldData.not_img_notid = Notification_Image.not_img_notid;
		            if(! Convert.IsDBNull(SqlReader["not_img_path"])) Notification_Image.not_img_path = Convert.ToString(SqlReader["not_img_path"].ToString());
                    else Notification_Image.not_img_path = null;
                    Notification_Image.oldData.not_img_path = Notification_Image.not_img_path;
		            if(! Convert.IsDBNull(SqlReader["not_img_uploaded"])) Notification_Image.not_img_uploaded = Convert.ToByte(SqlReader["not_img_uploaded"].ToString());
                    else Notification_Image.not_img_uploaded = null;
                    Notification_Image.oldData.not_img_uploaded = Notification_Image.not_img_uploaded;
		            if(! Convert.IsDBNull(SqlReader["not_img_status"])) Notification_Image.not_img_status = Convert.ToByte(SqlReader["not_img_status"].ToString());
                    else Notification_Image.not_img_status = null;
                    Notification_Image.oldData.not_img_status = Notification_Image.not_img_status;
                    // Called after all fields are assigned, so the flags that Add and Update
                    // inspect start from the loaded state rather than from these assignments.
                    Notification_Image.ResetChangesFlags();
                }
                else
                    Notification_Image = null;
                SqlReader.Close();
                return true;
            }
            catch (Exception exc) 
            { 
                // With debugMode the message is shown in a dialog. With debugExceptionsMode the
                // exception propagates to the caller, and otherwise execution falls through to
                // return false.
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            } 
            // Reached only after a caught exception, so the out parameter is null whenever the
            // result is false.
            Notification_Image = null;
            return false;
        }
        /// <summary>
        /// The condition is placed unchanged after WHERE, so the caller must supply a complete,
        /// non-empty SQL predicate with any literals already quoted.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList Notification_ImageRecords)
        {
            Notification_ImageRecords = new ArrayList();
            ClsNotification_Image Notification_Image;
            string sqlstrSelect = "SELECT * FROM [Notification_Image]";
            sqlstrSelect += " WHERE "+condition;
            try
			{
				SqlDataReader SqlReader;
                // Uses the shared sqlEngine, unlike the GetRecord above, which opens its own.
                if (! sqlEngine.ReadData(sqlstrSelect, out SqlReader)) throw new Exception("Error in Get function");
                // Every row becomes a new object, loaded the same way as in GetRecord and with its
                // change flags reset. When no rows match, the list stays empty and the method
                // still returns true.
                while (SqlReader.Read()) 
                { 
                    Notification_Image = new ClsNotification_Image();
                    if(! Convert.IsDBNull(SqlReader["not_img_id"])) Notification_Image.not_img_id = Convert.ToInt64(SqlReader["not_img_id"].ToString());
                    else Notification_Image.not_img_id =0;
                    Notification_Image.oldData.not_img_id = Notification_Image.not_img_id;
		            if(! Convert.IsDBNull(SqlReader["not_img_notid"])) Notification_Image.not_img_notid = Convert.ToInt64(SqlReader["not_img_notid"].ToString());
                    else Notification_Image.not_img_notid = null;
                    Notification_Image.oldData.not_img_notid = Notification_Image.not_img_notid;
		            if(! Convert.IsDBNull(SqlReader["not_img_path"])) Notification_Image.not_img_path = Convert.ToString(SqlReader["not_img_path"].ToString());
                    else Notification_Image.not_img_path = null;
                    Notification_Image.oldData.not_img_path = Notification_Image.not_img_path;
		            if(! Convert.IsDBNull(SqlReader["not_img_uploaded"])) Notification_Image.not_img_uploaded = Convert.ToByte(SqlReader["not_img_uploaded"].ToString());
                    else Notification_Image.not_img_uploaded = null;
                    Notification_Image.oldData.not_img_uploaded = Notification_Image.not_img_uploaded;
		            if(! Convert.IsDBNull(SqlReader["not_img_status"])) Notification_Image.not_img_status = Convert.ToByte(SqlReader["not_img_status"].ToString());
                    else Notification_Image.not_img_status = null;
                    Notification_Image.oldData.not_img_status = Notification_Image.not_img_status;
                    Notification_Image.ResetChangesFlags();
                    Notification_ImageRecords.Add(Notification_Image);
                }
                SqlReader.Close();
				return true;
            }
            catch (Exception exc) 
            { 
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            } 
            return false;
        }
        public bool GetAll(out ArrayList Notification_ImageRecords)
        {
            // The list is created before the query, so even on failure the caller receives an
            // empty list rather than null.
            Notification_ImageRecords = new ArrayList();
            ClsNotification_Image Notification_Image;
            string sqlstrSelect ="SELECT * FROM [Notification_Image]";
            
            try
            {
                SqlDataReader SqlReader;
                if (! sqlEngine.ReadData(sqlstrSelect, out SqlReader)) throw new Exception("Error in Get function");
                // Reads the whole table with no filter or ORDER BY, so row order is whatever the
                // database returns.
                while (SqlReader.Read()) 
                { 
                    Notification_Image = new ClsNotification_Image();
                    if(! Convert.IsDBNull(SqlReader["not_img_id"])) Notification_Image.not_img_id = Convert.ToInt64(SqlReader["not_img_id"].ToString());
                    else Notification_Image.not_img_id =0;
                    Notification_Image.oldData.not_img_id = Notification_Image.not_img_id;
		            if(! Convert.IsDBNull(SqlReader["not_img_notid"])) Notification_Image.not_img_notid = Convert.ToInt64(SqlReader["not_img_notid"].ToString());
                    else Notification_Image.not_img_notid = null;
                    Notification_Image.oldData.not_img_notid = Notification_Image.not_img_notid;
		            if(! Convert.IsDBNull(SqlReader["not_img_path"])) Notification_Image.not_img_path = Convert.ToString(SqlReader["not_img_path"].ToString());
                    else Notification_Image.not_img_path = null;
                    Notification_Image.oldData.not_img_path = Notification_Image.not_img_path;
		            if(! Convert.IsDBNull(SqlReader["not_img_uploaded"])) Notification_Image.not_img_uploaded = Convert.ToByte(SqlReader["not_img_uploaded"].ToString());
                    else Notification_Image.not_img_uploaded = null;
                    Notification_Image.oldData.not_img_uploaded = Notification_Image.not_img_uploaded;
		            if(! Convert.IsDBNull(SqlReader["not_img_status"])) Notification_Image.not_img_status = Convert.ToByte(SqlReader["not_img_status"].ToString());
                    else Notification_Image.not_img_status = null;
                    Notification_Image.oldData.not_img_status = Notification_Image.not_img_status;
                    Notification_Image.ResetChangesFlags();
                    Notification_ImageRecords.Add(Notification_Image);
                }
                SqlReader.Close();
                if (Notification_ImageRecords.Count == 0) Notification_Image = null;
                return true;
            }
            catch (Exception exc) 
            { 
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            } 
            return false;
        }
        public bool GetNext(string colName, string cmpValue, out ClsNotification_Image nextRecord)
        {
            // Builds a condition for the nearest row after cmpValue: the column must be greater
            // than the value, ascending order puts the nearest row first, and the single-record
            // read keeps it. A null cmpValue is treated as an empty string, and single quotes are
            // doubled. For example, colName "not_img_path" with cmpValue "a'b" gives
            // "not_img_path>N'a''b' ORDER BY not_img_path".
            return GetRecord(colName + ">N'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
        }
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsNotification_Image nextRecord)
        {
            // Same as the overload above, but the caller's sqlCondition is joined with AND before
            // the ORDER BY. It is inserted as raw SQL and must be a valid predicate.
            return GetRecord(colName + ">N'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }
        public bool GetPrevious(string colName, string cmpValue, out ClsNotification_Image prevRecord)
        {
            // Mirror of GetNext: less-than plus descending order makes the first returned row the
            // nearest one below cmpValue. For example, "not_img_id" with "10" gives
            // "not_img_id<N'10' ORDER BY not_img_id DESC".
            return GetRecord(colName + "<N'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
        }
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsNotification_Image prevRecord)
        {
            // sqlCondition is ANDed in as raw SQL before the descending ORDER BY, as in the
            // matching GetNext overload.
            return GetRecord(colName + "<N'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }
        public bool GetFirst(string colName, out ClsNotification_Image firstRecord)
        {
            // Set first so the out parameter is defined when ReadData fails and the method returns
            // early.
            firstRecord = null;
            SqlDataReader SqlReader;
            // A failed read returns false without an exception. This method has no try/catch, so
            // the debug flags do not apply to it.
            if (!sqlEngine.ReadData("SELECT * FROM [Notification_Image] ORDER BY " + colName, out SqlReader)) return false;
            else
            {
                // The open reader is handed to a GetRecord overload that takes the reader, which
                // fills the first row in colName order. If that overload returns false, the
                // exception thrown here reaches the caller.
                if (!GetRecord(SqlReader, out firstRecord)) throw new Exception("Error in Get function");
                SqlReader.Close();
                return true;
            }
        }
        /// <summary>
        /// Same as GetFirst above, but only rows matching the raw sqlCondition are considered
        /// before ordering.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsNotification_Image firstRecord)
        {
            firstRecord = null;
            SqlDataReader SqlReader;
            if (!sqlEngine.ReadData("SELECT * FROM [Notification_Image] WHERE " + sqlCondition + " ORDER BY " + colName, out SqlReader)) return false;
            else
            {
                if (!GetRecord(SqlReader, out firstRecord)) throw new Exception("Error in Get function");
                SqlReader.Close();
                return true;
            }
        }
        public bool GetLast(string colName, out ClsNotification_Image lastRecord)
        {
            lastRecord = null;
            SqlDataReader SqlReader;
            // Descending order makes the first row read the one with the largest colName value.
            if (!sqlEngine.ReadData("SELECT * FROM [Notification_Image] ORDER BY " + colName + " DESC", out SqlReader)) return false;
            else
            {
                if (!GetRecord(SqlReader, out lastRecord)) throw new Exception("Error in Get function");
                SqlReader.Close();
                return true;
            }
        }
        /// <summary>
        /// Filtered variant of GetLast: the raw sqlCondition goes after WHERE, then the descending
        /// ORDER BY picks the largest matching colName value.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsNotification_Image lastRecord)
        {
            lastRecord = null;
            SqlDataReader SqlReader;
            if (!sqlEngine.ReadData("SELECT * FROM [Notification_Image] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out SqlReader)) return false;
            else
            {
                if (!GetRecord(SqlReader, out lastRecord)) throw new Exception("Error in Get function");
                SqlReader.Close();
                return true;
            }
        }

        // Control Functions
        public bool Add()
        {
            // Builds the column list and the values list in step, one field at a time, so their
            // positions always match. Columns whose flag is not set are left out of the INSERT,
            // which leaves their values to the database.
            string sqlstrInsert;
			string sqlstrValues = "";
			string sqlstrFields = "";
            ArrayList parameters = new ArrayList();
            try 
			{
                if(not_img_id_changed) 
				{
					sqlstrFields += "not_img_id,";
					// Values are written as N'...' string literals, for example not_img_notid 15
					// becomes "N'15',". The trailing comma is removed once all fields are added.
					sqlstrValues += "N'" + not_img_id.ToString() + "',"; 
				}
                if(not_img_notid_changed) 
				{
					sqlstrFields += "not_img_notid,";
					sqlstrValues += "N'" + not_img_notid.ToString() + "',"; 
				}
                if(not_img_path_changed) 
				{
					sqlstrFields += "not_img_path,";
					// Quotes inside the path are doubled so the literal stays intact, and a null
					// path is written as an empty string. For example, C:\a'b becomes N'C:\a''b'.
					sqlstrValues += "N'" + (not_img_path ?? "").Replace("'", "''") + "',"; 
				}
                if(not_img_uploaded_changed) 
				{
					sqlstrFields += "not_img_uploaded,";
					sqlstrValues += "N'" + not_img_uploaded.ToString() + "',"; 
				}
                if(not_img_status_changed) 
				{
					sqlstrFields += "not_img_status,";
					sqlstrValues += "N'" + not_img_status.ToString() + "',"; 
				}
				
				
				
                 
				
                // With no flagged fields, nothing is executed, replicated or reset, and the call
                // still counts as success.
                if (sqlstrFields == "") return true; // if no field has changed return without doing anything
                // Drops the trailing comma from both lists. For example,
                // "not_img_notid,not_img_path," becomes "not_img_notid,not_img_path".
                sqlstrFields = sqlstrFields.Substring(0, sqlstrFields.Length - 1);
				sqlstrValues = sqlstrValues.Substring(0, sqlstrValues.Length - 1);
				 
                
                // With notid 15 and path x flagged, this produces INSERT INTO [Notification_Image]
                // (not_img_notid,not_img_path) VALUES (N'15',N'x').
                sqlstrInsert = "INSERT INTO [Notification_Image] (" + sqlstrFields + ") VALUES (" + sqlstrValues + ")";

                // execute sql string
                if(parameters.Count==0) {if(!sqlEngine.NonQueryCommand(sqlstrInsert)) throw new Exception("Error in Add function, can not execute sql statement");}
                else {if(!sqlEngine.NonQueryCommand(sqlstrInsert, parameters)) throw new Exception("Error in Add function, can not execute sql statement");}
                
                
                // Runs only after the insert succeeds, so a failed insert leaves oldData at its
                // previous values.
                oldData.not_img_id = not_img_id;
                oldData.not_img_notid = not_img_notid;
                oldData.not_img_path = not_img_path;
                oldData.not_img_uploaded = not_img_uploaded;
                oldData.not_img_status = not_img_status;
                 
                
                // Cleared after a successful insert, so a second Add without new changes does
                // nothing. The same INSERT text is then replicated only when both the global and
                // this class's replicationActive are true.
                ResetChangesFlags();
                // make replication in remote databases
                if(ClsFenmevik.replicationActive) if(replicationActive) if(parameters.Count==0) ClsFenmevik.Replicate(sqlstrInsert ); else ClsFenmevik.Replicate(sqlstrInsert , parameters);
                return true;
            }
            catch (Exception exc) 
            { 
                // Same error handling as the read methods: optional dialog, optional rethrow,
                // otherwise false.
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            } 
            return false;
        }
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlstrInsert;
			string sqlstrValues = "";
			string sqlstrFields = "";
            ArrayList parameters1 = new ArrayList();
            try 
			{
                if(not_img_id_changed) 
				{
					sqlstrFields += "not_img_id,";
					sqlstrValues += "N'" + not_img_id.ToString() + "',"; 
				}
                if(not_img_notid_changed) 
				{
					sqlstrFields += "not_img_notid,";
					sqlstrValues += "N'" + not_img_notid.ToString() + "',"; 
				}
                if(not_img_path_changed) 
				{
					sqlstrFields += "not_img_path,";
					sqlstrValues += "N'" + (not_img_path ?? "").Replace("'", "''") + "',"; 
				}
                if(not_img_uploaded_changed) 
				{
					sqlstrFields += "not_img_uploaded,";
					sqlstrValues += "N'" + not_img_uploaded.ToString() + "',"; 
				}
                if(not_img_status_changed) 
				{
					sqlstrFields += "not_img_status,";
					sqlstrValues += "N'" + not_img_status.ToString() + "',"; 
				}
				
				
				
                 
				
                if (sqlstrFields == "") return true; // if no field has changed return without doing anything
                sqlstrFields = sqlstrFields.Substring(0, sqlstrFields.Length - 1);
				sqlstrValues = sqlstrValues.Substring(0, sqlstrValues.Length - 1);
				 
                
                sqlstrInsert = "INSERT INTO [Notification_Image] (" + sqlstrFields + ") VALUES (" + sqlstrValues + ")";
                // The statement and its parameter list are appended together, so transactions[i]
                // and parameters[i] always belong to the same command. Any code that reads these
                // lists relies on this pairing.
                transactions.Add(sqlstrInsert);
                parameters.Add(parameters1);
                
                // oldData and the change flags are updated as soon as the statement is queued,
                // before the batch is actually executed.
                oldData.not_img_id = not_img_id;
                oldData.not_img_notid = not_img_notid;
                oldData.not_img_path = not_img_path;
                oldData.not_img_uploaded = not_img_uploaded;
                oldData.not_img_status = not_img_status;
                 
                
                // Replication commands are appended to the same transactions and parameters lists
                // through ReplicateSqlCommands, so they run with the batch instead of immediately.
                ResetChangesFlags();
                // make replication in remote databases
                if(ClsFenmevik.replicationActive) if(replicationActive) if(parameters1.Count==0) ClsFenmevik.ReplicateSqlCommands(sqlstrInsert , ref transactions, ref parameters); else ClsFenmevik.ReplicateSqlCommands(sqlstrInsert , parameters1, ref transactions, ref parameters);
                return true;
            }
            catch (Exception exc) 
            { 
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            } 
            return false;
        }
        // sqlstrDelete
        public bool Delete()
        {
            // WHERE Clause primary key to distinguish the record
			string sqlstrDelete	= "DELETE FROM [Notification_Image] WHERE not_img_id='" + not_img_id.ToString() + "' AND ";
            // Cuts the trailing " AND ", leaving for example "DELETE FROM [Notification_Image]
            // WHERE not_img_id='42'". The key comes from not_img_id, the current value, not from
            // oldData.
            sqlstrDelete = sqlstrDelete.Substring(0, sqlstrDelete.Length - 5);
            try
            {
                if(!sqlEngine.NonQueryCommand(sqlstrDelete)) throw new Exception("Error in Delete function");
                // After a successful delete the flags are cleared and the same DELETE text is
                // replicated if both replication switches are on. The object's field values stay
                // as they were.
                ResetChangesFlags();
                // make replication in remote databases
                if(ClsFenmevik.replicationActive) if(replicationActive) ClsFenmevik.Replicate(sqlstrDelete);
                return true;
            }
            catch (Exception exc) 
            { 
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            } 
            return false;
        }
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            // WHERE Clause primary key to distinguish the record
			string sqlstrDelete	= "DELETE FROM [Notification_Image] WHERE not_img_id='" + not_img_id.ToString() + "' AND ";
            // Produces the same DELETE text as Delete, but queues it instead of running it.
            sqlstrDelete = sqlstrDelete.Substring(0, sqlstrDelete.Length - 5);
            try
            {
                transactions.Add(sqlstrDelete);
                // An empty list is added so the parameters list stays the same length as
                // transactions.
                parameters.Add(new ArrayList());
                // make replication in remote databases
                if(ClsFenmevik.replicationActive) if(replicationActive) ClsFenmevik.ReplicateSqlCommands(sqlstrDelete , ref transactions, ref parameters);
                return true;
            }
            catch (Exception exc) 
            { 
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            } 
            return false;
        }
        public bool Update()
        {
            // The SET list contains only flagged fields, with values taken from the df_ fields. A
            // field whose df_ value is null is written as col=null rather than as a quoted
            // literal.
            string sqlstrUpdate = "UPDATE [Notification_Image] SET ";
            ArrayList parameters = new ArrayList();
           
            try
            {
            // available fields
                string sqlstrFields = "";
				if(not_img_id_changed) 
				{ 
					if(df_not_img_id == null) sqlstrFields += "not_img_id=null,"; 
					else sqlstrFields += "not_img_id=N'" + df_not_img_id.ToString() + "',"; 
				}
				if(not_img_notid_changed) 
				{ 
					if(df_not_img_notid == null) sqlstrFields += "not_img_notid=null,"; 
					else sqlstrFields += "not_img_notid=N'" + df_not_img_notid.ToString() + "',"; 
				}
				if(not_img_path_changed) 
				{ 
					if(df_not_img_path == null) sqlstrFields += "not_img_path=null,"; 
					else sqlstrFields += "not_img_path=N'" + df_not_img_path.Replace("'", "''") + "',"; 
				}
				if(not_img_uploaded_changed) 
				{ 
					if(df_not_img_uploaded == null) sqlstrFields += "not_img_uploaded=null,"; 
					else sqlstrFields += "not_img_uploaded=N'" + df_not_img_uploaded.ToString() + "',"; 
				}
				if(not_img_status_changed) 
				{ 
					if(df_not_img_status == null) sqlstrFields += "not_img_status=null,"; 
					else sqlstrFields += "not_img_status=N'" + df_not_img_status.ToString() + "',"; 
				}
				
				 
				 
                // With no flagged fields the method returns true without touching the database,
                // the snapshot or replication.
                if (sqlstrFields == "") return true; // if no field has changed return without doing anything
				sqlstrUpdate += sqlstrFields;
                // Removes the final comma. For example, "UPDATE [Notification_Image] SET
                // not_img_status=N'2'," becomes "... SET not_img_status=N'2'".
                if (sqlstrUpdate[sqlstrUpdate.Length - 1] == ',') sqlstrUpdate = sqlstrUpdate.Substring(0, sqlstrUpdate.Length - 1);

                // WHERE Clause primary key to distinguish the record
                string sqlstrWhere = " WHERE ";
				// The row is found by df_not_img_id. For example, with status 2 flagged and id 42,
				// the statement is "UPDATE [Notification_Image] SET not_img_status=N'2' WHERE
				// not_img_id='42'".
				sqlstrWhere += "not_img_id='"+df_not_img_id.ToString()+"' AND ";
				sqlstrWhere = sqlstrWhere.Substring(0, sqlstrWhere.Length - 5);
				
				
				 
                
                sqlstrUpdate += sqlstrWhere;

                // execute sql string
                
                if(parameters.Count==0) {if( ! sqlEngine.NonQueryCommand(sqlstrUpdate)) throw new Exception("Error in Update function");}
                else{ if(!sqlEngine.NonQueryCommand(sqlstrUpdate, parameters)) throw new Exception("Error in Update function");}

                // remember old data to compare for replication in remote databases
                oldData.not_img_id = not_img_id;
                oldData.not_img_notid = not_img_notid;
                oldData.not_img_path = not_img_path;
                oldData.not_img_uploaded = not_img_uploaded;
                oldData.not_img_status = not_img_status;
                
				 

                // Reset only after the UPDATE succeeds. Replication then sends the identical
                // statement when both replicationActive switches are true.
                ResetChangesFlags();
                if(ClsFenmevik.replicationActive) if(replicationActive) if(parameters.Count==0) ClsFenmevik.Replicate(sqlstrUpdate ); else ClsFenmevik.Replicate(sqlstrUpdate , parameters);
                return true;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                // With debugExceptionsMode the error reaches the caller. Otherwise the flags stay
                // set and false is returned, so a later Update retries the same fields.
                if (debugExceptionsMode) throw exc;
            }
            return false;
        }
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            // Builds the same UPDATE text as Update, but queues it into the caller's parallel
            // lists instead of executing it.
            string sqlstrUpdate = "UPDATE [Notification_Image] SET ";
            ArrayList parameters1 = new ArrayList();
           
            try
            {
            // available fields
                string sqlstrFields = "";
				if(not_img_id_changed) 
				{ 
					if(df_not_img_id == null) sqlstrFields += "not_img_id=null,"; 
					else sqlstrFields += "not_img_id=N'" + df_not_img_id.ToString() + "',"; 
				}
				if(not_img_notid_changed) 
				{ 
					if(df_not_img_notid == null) sqlstrFields += "not_img_notid=null,"; 
					else sqlstrFields += "not_img_notid=N'" + df_not_img_notid.ToString() + "',"; 
				}
				if(not_img_path_changed) 
				{ 
					if(df_not_img_path == null) sqlstrFields += "not_img_path=null,"; 
					else sqlstrFields += "not_img_path=N'" + df_not_img_path.Replace("'", "''") + "',"; 
				}
				if(not_img_uploaded_changed) 
				{ 
					if(df_not_img_uploaded == null) sqlstrFields += "not_img_uploaded=null,"; 
					else sqlstrFields += "not_img_uploaded=N'" + df_not_img_uploaded.ToString() + "',"; 
				}
				if(not_img_status_changed) 
				{ 
					if(df_not_img_status == null) sqlstrFields += "not_img_status=null,"; 
					else sqlstrFields += "not_img_status=N'" + df_not_img_status.ToString() + "',"; 
				}
				
				 
				 
                // Nothing is queued when no field is flagged, so the lengths of the two lists do
                // not change.
                if (sqlstrFields == "") return true; // if no field has changed return without doing anything
				sqlstrUpdate += sqlstrFields;
                if (sqlstrUpdate[sqlstrUpdate.Length - 1] == ',') sqlstrUpdate = sqlstrUpdate.Substring(0, sqlstrUpdate.Length - 1);

                // WHERE Clause primary key to distinguish the record
                string sqlstrWhere = " WHERE ";
				sqlstrWhere += "not_img_id='"+df_not_img_id.ToString()+"' AND ";
				sqlstrWhere = sqlstrWhere.Substring(0, sqlstrWhere.Length - 5);
				
				
				 
                
                sqlstrUpdate += sqlstrWhere;
                // The statement and its empty parameter list are added at the same index, keeping
                // transactions and parameters aligned.
                transactions.Add(sqlstrUpdate);
                parameters.Add(parameters1);
                
                // remember old data to compare for replication in remote databases
                oldData.not_img_id = not_img_id;
                oldData.not_img_notid = not_img_notid;
                oldData.not_img_path = not_img_path;
                oldData.not_img_uploaded = not_img_uploaded;
                oldData.not_img_status = not_img_status;
                
				 

                // Flags are cleared at queue time, before the batch runs. The replication command
                // is queued right after the update so it follows it in the batch.
                ResetChangesFlags();
                if(ClsFenmevik.replicationActive) if(replicationActive) if(parameters1.Count==0) ClsFenmevik.ReplicateSqlCommands(sqlstrUpdate , ref transactions, ref parameters); else ClsFenmevik.ReplicateSqlCommands(sqlstrUpdate , parameters1, ref transactions, ref parameters);
                return true;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            }
            return false;
        }
        
        public static partial class Functions
        {
            // Get Functions
            public static bool GetRecord(string condition, out ClsNotification_Image Notification_Image)
            {
                // Static counterpart of the instance GetRecord, taking any condition instead of
                // the current key. It opens its own SqlEngine, and only the first matching row is
                // loaded.
                Notification_Image = new ClsNotification_Image();
                string sqlstrSelect = "SELECT * FROM [Notification_Image]";
                // The condition follows WHERE as raw SQL and may carry its own ORDER BY, which
                // decides which row comes first.
                sqlstrSelect += " WHERE " + condition;
                try
                {
                    GenericDBEngine.SqlEngine SqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                    SqlDataReader SqlReader;
                    if (!SqlEngine.ReadData(sqlstrSelect, out SqlReader)) throw new Exception("Error in Get function");
                    if (SqlReader.Read())
                    {
                        if (!Convert.IsDBNull(SqlReader["not_img_id"])) Notification_Image.not_img_id = Convert.ToInt64(SqlReader["not_img_id"].ToString());
                        else Notification_Image.not_img_id = 0;
                        Notification_Image.oldData.not_img_id = Notification_Image.not_img_id;
                        if (!Convert.IsDBNull(SqlReader["not_img_notid"])) Notification_Image.not_img_notid = Convert.ToInt64(SqlReader["not_img_notid"].ToString());
                        else Notification_Image.not_img_notid = null;
                        Notification_Image.oldData.not_img_notid = Notification_Image.not_img_notid;
                        if (!Convert.IsDBNull(SqlReader["not_img_path"])) Notification_Image.not_img_path = Convert.ToString(SqlReader["not_img_path"].ToString());
                        else Notification_Image.not_img_path = null;
                        Notification_Image.oldData.not_img_path = Notification_Image.not_img_path;
                        if (!Convert.IsDBNull(SqlReader["not_img_uploaded"])) Notification_Image.not_img_uploaded = Convert.ToByte(SqlReader["not_img_uploaded"].ToString());
                        else Notification_Image.not_img_uploaded = null;
                        Notification_Image.oldData.not_img_uploaded = Notification_Image.not_img_uploaded;
                        if (!Convert.IsDBNull(SqlReader["not_img_status"])) Notification_Image.not_img_status = Convert.ToByte(SqlReader["not_img_status"].ToString());
                        else Notification_Image.not_img_status = null;
                        Notification_Image.oldData.not_img_status = Notification_Image.not_img_status;
                        // The loaded values become the baseline for later Add or Update calls on
                        // the returned object.
                        Notification_Image.ResetChangesFlags();
                    }
                    else
                        Notification_Image = null;
                    SqlReader.Close();
                    return true;
                }
                catch (Exception exc)
                {
                    if (debugMode) MessageBox.Show(exc.Message);
                    if (debugExceptionsMode) throw exc;
                }
                Notification_Image = null;
                return false;
            }
            /// <summary>
            /// Static counterpart of the instance GetRecords, with identical loading and result
            /// rules. It uses the shared sqlEngine and reads every matching row into a new object.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList Notification_ImageRecords)
            {
                Notification_ImageRecords = new ArrayList();
                ClsNotification_Image Notification_Image;
                string sqlstrSelect = "SELECT * FROM [Notification_Image]";
                sqlstrSelect += " WHERE " + condition;
                try
                {
                    SqlDataReader SqlReader;
                    if (!sqlEngine.ReadData(sqlstrSelect, out SqlReader)) throw new Exception("Error in Get function");
                    while (SqlReader.Read())
                    {
                        Notification_Image = new ClsNotification_Image();
                        if (!Convert.IsDBNull(SqlReader["not_img_id"])) Notification_Image.not_img_id = Convert.ToInt64(SqlReader["not_img_id"].ToString());
                        else Notification_Image.not_img_id = 0;
                        Notification_Image.oldData.not_img_id = Notification_Image.not_img_id;
                        if (!Convert.IsDBNull(SqlReader["not_img_notid"])) Notification_Image.not_img_notid = Convert.ToInt64(SqlReader["not_img_notid"].ToString());
                        else Notification_Image.not_img_notid = null;
                        Notification_Image.oldData.not_img_notid = Notification_Image.not_img_notid;
                        if (!Convert.IsDBNull(SqlReader["not_img_path"])) Notification_Image.not_img_path = Convert.ToString(SqlReader["not_img_path"].ToString());
                        else Notification_Image.not_img_path = null;
                        Notification_Image.oldData.not_img_path = Notification_Image.not_img_path;
                        if (!Convert.IsDBNull(SqlReader["not_img_uploaded"])) Notification_Image.not_img_uploaded = Convert.ToByte(SqlReader["not_img_uploaded"].ToString());
                        else Notification_Image.not_img_uploaded = null;
                        Notification_Image.oldData.not_img_uploaded = Notification_Image.not_img_uploaded;
                        if (!Convert.IsDBNull(SqlReader["not_img_status"])) Notification_Image.not_img_status = Convert.ToByte(SqlReader["not_img_status"].ToString());
                        else Notification_Image.not_img_status = null;
                        Notification_Image.oldData.not_img_status = Notification_Image.not_img_status;
                        // Each object's flags are cleared before it is added, so every record in
                        // the list starts without pending changes.
                        Notification_Image.ResetChangesFlags();
                        Notification_ImageRecords.Add(Notification_Image);
                    }
                    // The reader is closed once every row has been read. An empty list with true
                    // means no rows matched the condition.
                    SqlReader.Close();
                    return true;
                }
                catch (Exception exc)
                {
                    if (debugMode) MessageBox.Show(exc.Message);
                    if (debugExceptionsMode) throw exc;
                }
                return false;
            }
        }
    }
}
