/*
 * Maps rows of the [DesktopPermission] table onto ClsDesktopPermission objects and writes them
 * back. Readers run a SELECT through SqlEngine and copy each column into the object through its
 * property setters. They then mirror the values into oldData and clear the change flags, so a
 * freshly loaded object counts as unchanged. Setters raise a per-column flag, and Add and Update
 * put only flagged columns into their INSERT or UPDATE. After a successful write they copy the
 * values into oldData, clear the flags and pass the same SQL on to replication when both
 * replication switches are on. The ...SqlCommands variants do not execute anything; they append
 * the SQL and its parameter list to two caller-owned lists instead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using GenericDBEngine;
using System.Windows.Forms;

using System.IO;
using System.Net.Mail;
using System.Security.Cryptography;

public static partial class ClsFenmevik
{
    public partial class ClsDesktopPermission
    {
        /// <summary>
        /// Class-level replication switch. Writes replicate only when this field and
        /// ClsFenmevik.replicationActive are both true, so setting it false stops replication for
        /// this class alone.
        /// </summary>
        public static bool replicationActive = true;

        //Old Data
        [Serializable()]
        private class OldData
        {
           /// <summary>
           /// Last known id, written by the DpermId setter, by the loaders and again after each
           /// successful Add or Update.
           /// </summary>
           public short DpermId = 0;
           /// <summary>
           /// Last known name. The DpermName setter compares new values with this field, not with
           /// df_DpermName, to decide whether anything changed.
           /// </summary>
           public string DpermName;
        }
        ///////////////////////////////
        // Column Names
        public static class Column_Names
        {
           /// <summary>
           /// Column names returned as plain strings, for building the condition and ordering text
           /// passed to GetRecord, GetRecords, GetNext, GetPrevious, GetFirst and GetLast.
           /// </summary>
           public static string DpermId {get {return "DpermId";}}
           public static string DpermName {get {return "DpermName";}}
        }
        ///////////////////////////////

        // Properties
        public string BasicQueryString
        {
            set { basicQueryString = value; }
            get { return basicQueryString; }
        }
        public short DpermId
        {
            get
            {
                return df_DpermId;
            }
            set
            {
                   // The id setter marks the column changed on every assignment, even when the
                   // value is the same, and keeps oldData in step with the new id.
                   df_DpermId = value;
                   oldData.DpermId = value;
                   DpermId_changed = true;
            }
        }
        public string DpermName
        {
            get
            {
                return df_DpermName;
            }
            set
            {
                // A name is flagged only when it differs from oldData.DpermName, so assigning the
                // same string twice leaves DpermName_changed as it was. Null compares like any
                // other value, so assigning null after null is no change.
                if (oldData.DpermName != value)
                {
                       df_DpermName = value; 
                       oldData.DpermName = value;
                       DpermName_changed = true;
               }
            }
        }
        ///////////////////////////////

        // Flag Reset Function
        public void ResetChangesFlags()
        {
            // Clearing both flags makes the next Add or Update build an empty column list. They
            // then return true without touching the database until a setter raises a flag again.
            DpermId_changed = false;
            DpermName_changed = false;
        }
        // Functions
        public bool GetRecord(SqlDataReader dr, out ClsDesktopPermission DesktopPermission)
        {
            // Reads at most one row from a reader the caller already opened and leaves closing it
            // to the caller, as GetFirst and GetLast do. The result is true with a filled object,
            // true with null when the reader has no row, or false with null on an exception unless
            // debugExceptionsMode rethrows it.
            DesktopPermission = new ClsFenmevik.ClsDesktopPermission();
            try
            {
                if (dr.Read())
                {
                    // DBNull in DpermId becomes 0. The value goes through ToString and
                    // Convert.ToInt16, so a number outside -32768..32767 throws and the method
                    // ends in the catch.
                    if (!Convert.IsDBNull(dr["DpermId"]))
                        DesktopPermission.DpermId = Convert.ToInt16(dr["DpermId"].ToString());
                    else
                        DesktopPermission.DpermId = 0;
                    // The setters above raised change flags and filled oldData. Writing oldData
                    // again and then calling ResetChangesFlags leaves the loaded object looking
                    // unchanged, so an immediate Update sends nothing.
                    DesktopPermission.oldData.DpermId = DesktopPermission.DpermId;
                    // A DBNull name becomes null rather than an empty string; Update later writes
                    // SQL null for it.
                    if (!Convert.IsDBNull(dr["DpermName"]))
                        DesktopPermission.DpermName = Convert.ToString(dr["DpermName"].ToString());
                    else
                        DesktopPermission.DpermName = null;
                    DesktopPermission.oldData.DpermName = DesktopPermission.DpermName;
                    DesktopPermission.ResetChangesFlags();
                }
                else
                    DesktopPermission = null;
                return true;
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box only in debugMode. With debugExceptionsMode
                // they are rethrown; otherwise the method falls through to return false.
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            DesktopPermission = null;
            return false;
        }
        /// <summary>
        /// condition is appended after WHERE unchanged, so it must be valid SQL on its own and may
        /// carry an ORDER BY, which GetNext and GetPrevious rely on. Only the first row returned is
        /// used. This overload opens its own SqlEngine from connectionString and returns true with
        /// null when nothing matches.
        /// </summary>
        public bool GetRecord(string condition, out ClsDesktopPermission DesktopPermission)
        {
            String queryString = "SELECT * FROM [DesktopPermission]";
            queryString += " WHERE " + condition;
            DesktopPermission = new ClsFenmevik.ClsDesktopPermission();
            try
            {
                // create SqlEngine object
                SqlEngine sqlEngine = new SqlEngine(connectionString);
                // Read from database
                SqlDataReader dr;
                // A false from ReadData is turned into an exception so it takes the same catch
                // path as any other failure.
                if (!sqlEngine.ReadData(queryString, out dr))
                    throw new Exception("Error in Get function");
                // Point to item
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["DpermId"]))
                        DesktopPermission.DpermId = Convert.ToInt16(dr["DpermId"].ToString());
                    else
                        DesktopPermission.DpermId = 0;
                    // Same load-then-reset sequence as in GetRecord(SqlDataReader, ...), so the
                    // returned object carries no change flags.
                    DesktopPermission.oldData.DpermId = DesktopPermission.DpermId;
                    if (!Convert.IsDBNull(dr["DpermName"]))
                        DesktopPermission.DpermName = Convert.ToString(dr["DpermName"].ToString());
                    else
                        DesktopPermission.DpermName = null;
                    DesktopPermission.oldData.DpermName = DesktopPermission.DpermName;
                    DesktopPermission.ResetChangesFlags();
                }
                else
                    DesktopPermission = null;
                // Close data reader
                dr.Close();
                // Done
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            DesktopPermission = null;
            return false;
        }
        /// <summary>
        /// Reloads this instance from the row whose DpermId equals df_DpermId. Unlike the out
        /// overloads, a missing row is an error here: the method throws "Record not found" and the
        /// inner catch turns it into false.
        /// </summary>
        public bool GetRecord()
        {
            // Build condition string
            String query1, query2;
            try
            {
                query1 = " WHERE ";
                // With df_DpermId 12 the text reads  WHERE DpermId='12' AND . Cutting the last
                // five characters removes the trailing " AND " and leaves  WHERE DpermId='12'.
                query1 += "DpermId='" + df_DpermId.ToString() + "' AND ";
                query1 = query1.Substring(0, query1.Length - 5);
                query2 = "SELECT * FROM [DesktopPermission]" + query1;
                try
                {
                    // create engine object
                    SqlEngine sqlEngine = new SqlEngine(connectionString);
                    // read data
                    SqlDataReader dr;
                    if (!sqlEngine.ReadData(query2, out dr))
                        throw new Exception("Error in Get function");
                    // Point to item
                    if (dr.Read())
                    {
                        // Loaded through the public setters, so the change flags go up here and
                        // are cleared again by ResetChangesFlags below.
                        if (!Convert.IsDBNull(dr["DpermId"]))
                            this.DpermId = Convert.ToInt16(dr["DpermId"].ToString());
                        else
                            this.DpermId = 0;
                        oldData.DpermId = this.DpermId;
                        if (!Convert.IsDBNull(dr["DpermName"]))
                            this.DpermName = Convert.ToString(dr["DpermName"].ToString());
                        else
                            this.DpermName = null;
                        oldData.DpermName = this.DpermName;
                        this.ResetChangesFlags();
                    }
                    else
                    {
                        // The reader is closed before throwing because the catch below does not
                        // close it.
                        dr.Close();
                        throw new Exception("Record not found");
                    }
                    // Close data reader
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
                else return false;
            }
        }
        /// <summary>
        /// Like GetRecord() but leaves this instance's fields untouched. The row for df_DpermId is
        /// loaded into a new object passed out, which is null when no row matches.
        /// </summary>
        public bool GetRecord(out ClsDesktopPermission DesktopPermission)
        {
            // Build condition string
            String condition;
            // Same trimming as in GetRecord(): the final " AND " is cut off, leaving one equality
            // test on DpermId.
            condition = " WHERE ";
            condition += "DpermId='" + df_DpermId.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);
            // change instance
            DesktopPermission = new ClsDesktopPermission(df_DpermId);
            // Build the sql statment
            String queryString = "SELECT * FROM [DesktopPermission]" + condition;
            try
            {
                // create engine object
                SqlEngine sqlEngine = new SqlEngine(connectionString);
                // read data
                SqlDataReader dr;
                if (!sqlEngine.ReadData(queryString, out dr))
                    throw new Exception("Error in Get function");
                // Point to item
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["DpermId"]))
                        DesktopPermission.DpermId = Convert.ToInt16(dr["DpermId"].ToString());
                    else
                        DesktopPermission.DpermId = 0;
                    DesktopPermission.oldData.DpermId = DesktopPermission.DpermId;
                    if (!Convert.IsDBNull(dr["DpermName"]))
                        DesktopPermission.DpermName = Convert.ToString(dr["DpermName"].ToString());
                    else
                        DesktopPermission.DpermName = null;
                    DesktopPermission.oldData.DpermName = DesktopPermission.DpermName;
                    DesktopPermission.ResetChangesFlags();
                }
                else
                    DesktopPermission = null;
                // Close data reader
                dr.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            DesktopPermission = null;
            return false;
        }
        /// <summary>
        /// Loads every row matching condition into a new ArrayList of objects, each marked
        /// unchanged. It uses the class's sqlEngine member instead of a fresh SqlEngine. No match
        /// gives an empty list and true. On failure the result is false, and the list may still
        /// hold the rows read before the error.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList DesktopPermissionRecords)
        {
            DesktopPermissionRecords = new ArrayList();
            ClsDesktopPermission DesktopPermission;
            string queryString = "SELECT * FROM [DesktopPermission]";
            queryString += " WHERE " + condition;
            SqlDataReader dr;
             try
             {
                 if (!sqlEngine.ReadData(queryString, out dr))
                     throw new Exception("Error in Get function");
                 while (dr.Read())
                 {
                     // A new object is created per row, so the list never holds the same instance
                     // twice.
                     DesktopPermission = new ClsDesktopPermission();
                     if (!Convert.IsDBNull(dr["DpermId"]))
                         DesktopPermission.DpermId = Convert.ToInt16(dr["DpermId"].ToString());
                     else
                         DesktopPermission.DpermId = 0;
                     DesktopPermission.oldData.DpermId = DesktopPermission.DpermId;
                     if (!Convert.IsDBNull(dr["DpermName"]))
                         DesktopPermission.DpermName = Convert.ToString(dr["DpermName"].ToString());
                     else
                         DesktopPermission.DpermName = null;
                     DesktopPermission.oldData.DpermName = DesktopPermission.DpermName;
                     DesktopPermission.ResetChangesFlags();
                     DesktopPermissionRecords.Add(DesktopPermission);
                 }
                 dr.Close();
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
        /// Same as GetRecords without a WHERE clause, so every row of the table is loaded; an empty
        /// table gives an empty list and true.
        /// </summary>
        public bool GetAll(out ArrayList DesktopPermissionRecords)
        {
            DesktopPermissionRecords = new ArrayList();
            ClsDesktopPermission DesktopPermission;
            string queryString = "SELECT * FROM [DesktopPermission]";
            SqlDataReader dr;
             try
             {
                 if (!sqlEngine.ReadData(queryString, out dr))
                     throw new Exception("Error in Get function");
                 while (dr.Read())
                 {
                     // Each row becomes a separate object marked unchanged, exactly as in
                     // GetRecords.
                     DesktopPermission = new ClsDesktopPermission();
                     if (!Convert.IsDBNull(dr["DpermId"]))
                         DesktopPermission.DpermId = Convert.ToInt16(dr["DpermId"].ToString());
                     else
                         DesktopPermission.DpermId = 0;
                     DesktopPermission.oldData.DpermId = DesktopPermission.DpermId;
                     if (!Convert.IsDBNull(dr["DpermName"]))
                         DesktopPermission.DpermName = Convert.ToString(dr["DpermName"].ToString());
                     else
                         DesktopPermission.DpermName = null;
                     DesktopPermission.oldData.DpermName = DesktopPermission.DpermName;
                     DesktopPermission.ResetChangesFlags();
                     DesktopPermissionRecords.Add(DesktopPermission);
                 }
                 if (DesktopPermissionRecords.Count == 0)
                     DesktopPermission = null;
                 dr.Close();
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
        /// Finds the row whose colName value comes right after cmpValue. The condition keeps values
        /// greater than cmpValue and sorts ascending, and GetRecord takes the first row. Single
        /// quotes are doubled, so it's is sent as 'it''s'. A null cmpValue concatenates as an empty
        /// string, giving colName&gt;''. colName itself is inserted as written.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsDesktopPermission nextRecord)
        {
            return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
        }
        /// <summary>
        /// The extra sqlCondition is ANDed after the comparison and before ORDER BY, so it should
        /// not carry an ORDER BY of its own.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsDesktopPermission nextRecord)
        {
            return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }
        /// <summary>
        /// Mirror of GetNext: a less-than test with descending order, so the first row holds the
        /// largest value below cmpValue. True with a null record means there is no earlier row.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsDesktopPermission prevRecord)
        {
            return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
        }
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsDesktopPermission prevRecord)
        {
            return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }
        /// <summary>
        /// Sorts the whole table by colName and reads the first row through
        /// GetRecord(SqlDataReader, ...). Returns false only when ReadData fails; a false from
        /// GetRecord is raised as an exception, and neither path is caught here. On an empty table
        /// firstRecord stays null and the result is true.
        /// </summary>
        public bool GetFirst(string colName, out ClsDesktopPermission firstRecord)
        {
            string queryString = "SELECT * FROM [DesktopPermission] ORDER BY " + colName;
            firstRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData(queryString, out dr)) return false;
            if (!this.GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");
            dr.Close();
            return true;
        }
        /// <summary>
        /// sqlCondition goes after WHERE and colName after ORDER BY, so the first row read is the
        /// smallest colName value among matching rows.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsDesktopPermission firstRecord)
        {
            string queryString = "SELECT * FROM [DesktopPermission] WHERE " + sqlCondition + " ORDER BY " + colName;
            firstRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData(queryString, out dr)) return false;
            if (!this.GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");
            dr.Close();
            return true;
        }
        /// <summary>
        /// Same as GetFirst but with DESC, so the single row read holds the largest colName value.
        /// </summary>
        public bool GetLast(string colName, out ClsDesktopPermission lastRecord)
        {
            string queryString = "SELECT * FROM [DesktopPermission] ORDER BY " + colName + " DESC";
            lastRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData(queryString, out dr)) return false;
            if (!this.GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
            dr.Close();
            return true;
        }
        public bool GetLast(string colName, string sqlCondition, out ClsDesktopPermission lastRecord)
        {
            string queryString = "SELECT * FROM [DesktopPermission] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC";
            lastRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData(queryString, out dr)) return false;
            if (!this.GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
            dr.Close();
            return true;
        }
        /// <summary>
        /// Inserts a row holding only flagged columns; unflagged columns are left out of the
        /// statement. With nothing flagged it returns true without running any SQL.
        /// </summary>
        public bool Add()
        {
            String queryString;
            String queryColumns = "";
            String queryValues = "";
            // parameters
            SqlParameter parameter;
            ArrayList parameters = new ArrayList();
            // Build queryString
            try
            {
                // Example with both flags set and DpermId 3. The ifs yield columns
                // DpermId,DpermName, and values N'3',@DpermName, and once the trailing commas are
                // cut the statement is INSERT INTO [DesktopPermission] (DpermId,DpermName) VALUES
                // (N'3',@DpermName).
                if (this.DpermId_changed)
                {
                    queryColumns += "DpermId" + ",";
                    // The id goes in as an N'...' literal built from the short value, not as a
                    // parameter.
                    queryValues += "N'" + this.DpermId.ToString() + "',";
                }
                if (this.DpermName_changed)
                {
                    queryColumns += "DpermName" + ",";
                    queryValues += "@DpermName,";
                    parameter = new SqlParameter("@DpermName", SqlDbType.NVarChar);
                    // A null name is sent as an empty string on insert, while Update writes SQL
                    // null for it.
                    parameter.Value = this.DpermName ?? "";
                    parameters.Add(parameter);
                }
                // Check if no changes found
                if (queryColumns == "")
                    return true;
                // Remove last (,)
                queryColumns = queryColumns.Substring(0, queryColumns.Length - 1);
                // Remove last (,)
                queryValues = queryValues.Substring(0, queryValues.Length - 1);
                // Combine parts of queryString
                queryString = "INSERT INTO [DesktopPermission] (" + queryColumns + ") VALUES (" + queryValues + ")";
                // Execute command
                if (parameters.Count == 0)
                {
                    // without parameters
                    if (!sqlEngine.NonQueryCommand(queryString))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else
                {
                    // with parameters
                    if (!sqlEngine.NonQueryCommand(queryString, parameters))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                // Done
                this.oldData.DpermId = this.DpermId;
                // oldData and the flags are updated only after the command succeeds. A failed
                // insert keeps the flags, so calling Add again sends the same columns.
                this.oldData.DpermName = this.DpermName;
                this.ResetChangesFlags();
                // Replication runs after the local write and only when both switches are true. The
                // parameter-free overload is used when no parameters were built, which happens
                // when only DpermId changed.
                if (ClsFenmevik.replicationActive) if (replicationActive)
                        if (parameters.Count == 0) ClsFenmevik.Replicate(queryString);
                        else ClsFenmevik.Replicate(queryString, parameters);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
                return false;
            }
        }
        /// <summary>
        /// Builds the same INSERT as Add but runs nothing. The SQL is appended to transactions and
        /// its parameter list to parameters, so entry i of one list belongs to entry i of the
        /// other, and the caller executes them later.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            String queryString;
            String queryColumns = "";
            String queryValues = "";
            // parameters
            SqlParameter parameter;
            ArrayList parameter2 = new ArrayList();
            // Build queryString
            try
            {
                if (this.DpermId_changed)
                {
                    queryColumns += "DpermId" + ",";
                    queryValues += "N'" + this.DpermId.ToString() + "',";
                }
                if (this.DpermName_changed)
                {
                    queryColumns += "DpermName" + ",";
                    queryValues += "@DpermName,";
                    parameter = new SqlParameter("@DpermName", SqlDbType.NVarChar);
                    parameter.Value = this.DpermName ?? "";
                    parameter2.Add(parameter);
                }
                // Check if no changes found
                if (queryColumns == "")
                    return true;
                // Remove last (,)
                queryColumns = queryColumns.Substring(0, queryColumns.Length - 1);
                // Remove last (,)
                queryValues = queryValues.Substring(0, queryValues.Length - 1);
                // Combine parts of queryString
                queryString = "INSERT INTO [DesktopPermission] (" + queryColumns + ") VALUES (" + queryValues + ")";
                // Execute command
                transactions.Add(queryString);
                // parameter2 is appended even when empty, so the two lists stay aligned by index.
                parameters.Add(parameter2);
                // Done
                oldData.DpermId = this.DpermId;
                oldData.DpermName = this.DpermName;
                // Flags are cleared and oldData updated as soon as the command is queued, before
                // it has run. This object therefore counts as saved whatever later happens to the
                // caller's batch.
                this.ResetChangesFlags();
                // The statement and, when present, its parameters are handed to
                // ReplicateSqlCommands together with both caller lists.
                if (ClsFenmevik.replicationActive) if (replicationActive)
                        if (parameter2.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(queryString, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(queryString, parameter2, ref transactions, ref parameters);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
                return false;
            }
        }
        /// <summary>
        /// Deletes by the current DpermId regardless of the change flags; the same " AND " trimming
        /// leaves one WHERE test.
        /// </summary>
        public bool Delete()
        {
            String queryString = "DELETE FROM [DesktopPermission] WHERE DpermId='" + DpermId.ToString() + "' AND ";
            queryString = queryString.Substring(0, queryString.Length - 5);
            try
            {
                if (!sqlEngine.NonQueryCommand(queryString))
                    throw new Exception("Error in Delete function");
                // Flags are cleared while the field values stay, so a following Add or Update
                // sends nothing until a setter flags a column again.
                this.ResetChangesFlags();
                if (ClsFenmevik.replicationActive)
                    if (replicationActive) ClsFenmevik.Replicate(queryString);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
                return false;
            }
        }
        /// <summary>
        /// Queues the DELETE instead of running it. An empty ArrayList is added to parameters so
        /// that it stays aligned with transactions.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            String queryString = "DELETE FROM [DesktopPermission] WHERE DpermId='" + DpermId.ToString() + "' AND ";
            queryString = queryString.Substring(0, queryString.Length - 5);
            try
            {
                transactions.Add(queryString);
                parameters.Add(new ArrayList());
                if (ClsFenmevik.replicationActive)
                    if (replicationActive) ClsFenmevik.ReplicateSqlCommands(queryString, ref transactions, ref parameters);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
                return false;
            }
        }
        /// <summary>
        /// Builds UPDATE ... SET from flagged columns only, with a WHERE on df_DpermId. Nothing
        /// flagged means true and no SQL.
        /// </summary>
        public bool Update()
        {
            String queryString = "UPDATE [DesktopPermission] SET ";
            // parameters
            SqlParameter parameter;
            ArrayList parameters = new ArrayList();
            try
            {
                // Values
                string queryValues = "";
                // Example with only the name flagged, set to Sales, and id 4. queryValues becomes
                // DpermName=@DpermName, and the final statement is UPDATE [DesktopPermission] SET
                // DpermName=@DpermName WHERE DpermId='4'.
                if (this.DpermId_changed)
                {
                    queryValues += "DpermId=N'" + this.df_DpermId.ToString() + "',";
                }
                if (this.DpermName_changed)
                {
                    // A null name takes the literal path and sets the column to SQL null, so no
                    // parameter is built. That leaves parameters empty and selects the
                    // parameter-free NonQueryCommand and Replicate calls.
                    if (this.df_DpermName == null)
                        queryValues += "DpermName=null" + ",";
                    else
                    {
                        queryValues += "DpermName=@DpermName,";
                        parameter = new SqlParameter("@DpermName", SqlDbType.NVarChar);
                        parameter.Value = this.df_DpermName;
                        parameters.Add(parameter);
                    }
                }
                // Check if no changes found
                if (queryValues == "")
                    return true;
                // Complete the query
                queryString += queryValues;
                // remove last (,)
                if (queryString[queryString.Length - 1] == ',')
                    queryString = queryString.Substring(0, queryString.Length - 1);
                // Build condition string
                String condition;
                condition = " WHERE ";
                // The WHERE is built from the value now in df_DpermId, with the same " AND "
                // trimming as the readers.
                condition += "DpermId='" + df_DpermId.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                // Build the sql statment
                queryString += condition;
                // Execute command
                if (parameters.Count == 0)
                {
                    // without parameters
                    if (!sqlEngine.NonQueryCommand(queryString))
                        throw new Exception("Error in Update function");
                }
                else
                {
                    // with parameters
                    if (!sqlEngine.NonQueryCommand(queryString, parameters))
                        throw new Exception("Error in Update function");
                }
                // Done
                this.oldData.DpermId = this.DpermId;
                // As in Add, oldData and the flags change only after a successful command.
                this.oldData.DpermName = this.DpermName;
                this.ResetChangesFlags();
                if (ClsFenmevik.replicationActive) if (replicationActive)
                        if (parameters.Count == 0) ClsFenmevik.Replicate(queryString);
                        else ClsFenmevik.Replicate(queryString, parameters);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
                return false;
            }
        }
        /// <summary>
        /// Queues the UPDATE built as in Update onto the caller's lists instead of executing it.
        /// Flags and oldData are updated at once, as in AddSqlCommands.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            String queryString = "UPDATE [DesktopPermission] SET ";
            // parameters
            SqlParameter parameter;
            ArrayList parameter2 = new ArrayList();
            try
            {
                // Values
                string queryValues = "";
                if (this.DpermId_changed)
                {
                    queryValues += "DpermId=N'" + this.df_DpermId.ToString() + "',";
                }
                if (this.DpermName_changed)
                {
                    if (this.df_DpermName == null)
                        queryValues += "DpermName=null" + ",";
                    else
                    {
                        queryValues += "DpermName=@DpermName,";
                        parameter = new SqlParameter("@DpermName", SqlDbType.NVarChar);
                        parameter.Value = this.df_DpermName;
                        parameter2.Add(parameter);
                    }
                }
                // Check if no changes found
                if (queryValues == "")
                    return true;
                // Complete the query
                queryString += queryValues;
                // remove last (,)
                if (queryString[queryString.Length - 1] == ',')
                    queryString = queryString.Substring(0, queryString.Length - 1);
                // Build condition string
                String condition;
                condition = " WHERE ";
                condition += "DpermId='" + df_DpermId.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                // Build the sql statment
                queryString += condition;
                // Execute command
                transactions.Add(queryString);
                // Added even when empty, for example when only DpermId or a null name changed, to
                // keep index alignment with transactions.
                parameters.Add(parameter2);
                // Done
                this.oldData.DpermId = this.DpermId;
                this.oldData.DpermName = this.DpermName;
                this.ResetChangesFlags();
                if (ClsFenmevik.replicationActive) if (replicationActive)
                        if (parameter2.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(queryString, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(queryString, parameter2, ref transactions, ref parameters);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
                return false;
            }
        }
        /// <summary>
        /// Static counterparts of the readers for callers that hold no instance. Each result is a
        /// new object or list, loaded and reset the same way as the instance methods of the same
        /// name.
        /// </summary>
        public static class Functions
        {
            public static bool GetRecord(string condition, out ClsDesktopPermission DesktopPermission)
            {
                DesktopPermission = new ClsDesktopPermission();
                String queryString = "SELECT * FROM [DesktopPermission]";
                queryString += " WHERE " + condition;
                try
                {
                    // create SqlEngine object
                    SqlEngine sqlEngine = new SqlEngine(connectionString);
                    // Read from database
                    SqlDataReader dr;
                    if (!sqlEngine.ReadData(queryString, out dr))
                        throw new Exception("Error in Get function");
                    // Point to item
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["DpermId"]))
                            DesktopPermission.DpermId = Convert.ToInt16(dr["DpermId"].ToString());
                        else
                            DesktopPermission.DpermId = 0;
                        DesktopPermission.oldData.DpermId = DesktopPermission.DpermId;
                        if (!Convert.IsDBNull(dr["DpermName"]))
                            DesktopPermission.DpermName = Convert.ToString(dr["DpermName"].ToString());
                        else
                            DesktopPermission.DpermName = null;
                        DesktopPermission.oldData.DpermName = DesktopPermission.DpermName;
                        DesktopPermission.ResetChangesFlags();
                    }
                    else
                        DesktopPermission = null;
                    // Close data reader
                    dr.Close();
                    // Done
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                DesktopPermission = null;
                return false;
            }
            /// <summary>
            /// Reads through the shared sqlEngine, while Functions.GetRecord opens its own
            /// SqlEngine. No match gives an empty list and true.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList DesktopPermissionRecords)
            {
                DesktopPermissionRecords = new ArrayList();
                ClsDesktopPermission DesktopPermission;
                string queryString = "SELECT * FROM [DesktopPermission]";
                queryString += " WHERE " + condition;
                SqlDataReader dr;
                try
                {
                    if (!sqlEngine.ReadData(queryString, out dr))
                        throw new Exception("Error in Get function");
                    while (dr.Read())
                    {
                        DesktopPermission = new ClsDesktopPermission();
                        if (!Convert.IsDBNull(dr["DpermId"]))
                            DesktopPermission.DpermId = Convert.ToInt16(dr["DpermId"].ToString());
                        else
                            DesktopPermission.DpermId = 0;
                        DesktopPermission.oldData.DpermId = DesktopPermission.DpermId;
                        if (!Convert.IsDBNull(dr["DpermName"]))
                            DesktopPermission.DpermName = Convert.ToString(dr["DpermName"].ToString());
                        else
                            DesktopPermission.DpermName = null;
                        DesktopPermission.oldData.DpermName = DesktopPermission.DpermName;
                        DesktopPermission.ResetChangesFlags();
                        DesktopPermissionRecords.Add(DesktopPermission);
                    }
                    dr.Close();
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
            /// Loads the whole table; an empty table gives an empty list and true.
            /// </summary>
            public static bool GetAll(out ArrayList DesktopPermissionRecords)
            {
                DesktopPermissionRecords = new ArrayList();
                ClsDesktopPermission DesktopPermission;
                string queryString = "SELECT * FROM [DesktopPermission]";
                SqlDataReader dr;
                try
                {
                    if (!sqlEngine.ReadData(queryString, out dr))
                        throw new Exception("Error in Get function");
                    while (dr.Read())
                    {
                        DesktopPermission = new ClsDesktopPermission();
                        if (!Convert.IsDBNull(dr["DpermId"]))
                            DesktopPermission.DpermId = Convert.ToInt16(dr["DpermId"].ToString());
                        else
                            DesktopPermission.DpermId = 0;
                        DesktopPermission.oldData.DpermId = DesktopPermission.DpermId;
                        if (!Convert.IsDBNull(dr["DpermName"]))
                            DesktopPermission.DpermName = Convert.ToString(dr["DpermName"].ToString());
                        else
                            DesktopPermission.DpermName = null;
                        DesktopPermission.oldData.DpermName = DesktopPermission.DpermName;
                        DesktopPermission.ResetChangesFlags();
                        DesktopPermissionRecords.Add(DesktopPermission);
                    }
                    if (DesktopPermissionRecords.Count == 0)
                        DesktopPermission = null;
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }
        }
    }
}
