/*
 * Maps rows of the Notification_Logs table to ClsNotification_Logs objects and inserts new rows.
 * Each property setter writes both its backing field and the oldData snapshot, and every column
 * except notlog_id also raises a matching *_changed flag. The loaders assign every column through
 * the setters, copy the value into oldData, then call ResetChangesFlags, so a freshly loaded
 * object has no pending changes. Add builds an INSERT from only the flagged columns, reads back
 * the generated notlog_id and clears the flags again. Query methods report success as a bool and
 * hand results back through out parameters; they catch exceptions and show or rethrow them
 * depending on debugMode and debugExceptionsMode.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.IO;

public static partial class ClsFenmevik
{
    [Serializable()]
    public partial class ClsNotification_Logs
    {
        #region variables and properties

        /// <summary>
        /// Default SELECT over the whole table, which can be read or replaced through
        /// BasicQueryString.
        /// </summary>
        private string basicQueryString = @"SELECT * FROM [Notification_Logs]";
        /// <summary>
        /// Backing field for notlog_id; GetRecord() and GetRecord(out ...) build their WHERE clause
        /// straight from it.
        /// </summary>
        private System.Int64 df_notlog_id;

        /// <summary>
        /// Assigning the key updates the field and the oldData snapshot but raises no change flag,
        /// so Add never writes notlog_id; the key comes back from the insert instead.
        /// </summary>
        public System.Int64 notlog_id
        {
            get { return df_notlog_id; }
            set { df_notlog_id = value; oldData.notlog_id = value; }
        }
        private System.Nullable<long> df_notlog_not_id;

        public System.Nullable<long> notlog_not_id
        {
            get { return df_notlog_not_id; }
            set
            {
                // The setter compares with oldData rather than with the current field, and an
                // assignment equal to the last recorded value changes nothing, leaving the flag as
                // it was.
                if (oldData.notlog_not_id != value)
                {
                    df_notlog_not_id = value; oldData.notlog_not_id = value; notlog_not_id_changed = true;
                }
            }
        }
        private System.Int64 df_notlog_w_user_id;

        public System.Int64 notlog_w_user_id
        {
            get { return df_notlog_w_user_id; }
            // This setter has no equality test, unlike the other column setters, so every
            // assignment, even of the same value, sets notlog_w_user_id_changed and makes Add
            // include the column.
            set
            {
                    df_notlog_w_user_id = value; oldData.notlog_w_user_id = value; notlog_w_user_id_changed = true;
            }
        }
        private System.DateTime df_notlog_date;

        public System.DateTime notlog_date
        {
            get { return df_notlog_date; }
            set
            {
                // Compares against the snapshot, so assigning the date that was just loaded leaves
                // notlog_date_changed false.
                if (oldData.notlog_date != value)
                {
                    df_notlog_date = value; oldData.notlog_date = value; notlog_date_changed = true;
                }
            }
        }
        private System.Nullable<byte> df_notlog_status;

        public System.Nullable<byte> notlog_status
        {
            get { return df_notlog_status; }
            set
            {
                // Nullable comparison treats null and any value as different, so changing the
                // status from null to 3 or from 3 to null both raise notlog_status_changed.
                if (oldData.notlog_status != value)
                {
                    df_notlog_status = value; oldData.notlog_status = value; notlog_status_changed = true;
                }
            }
        }

        /// <summary>
        /// SQL command strings that DependanciesExist runs in list order; the list starts empty.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();

        #endregion

        #region changes flags

        /// <summary>
        /// The property setters set these flags, and ResetChangesFlags clears them after each load
        /// and after Add; Add emits a column only when its flag is true.
        /// </summary>
        public bool notlog_id_changed = false;
        public bool notlog_not_id_changed = false;
        public bool notlog_w_user_id_changed = false;
        public bool notlog_date_changed = false;
        public bool notlog_status_changed = false;

        #endregion


        #region old data


        /// <summary>
        /// Snapshot of the values last loaded or assigned, kept in step by the setters and by every
        /// loader.
        /// </summary>
        private OldData oldData = new OldData();

        #endregion

        #region Constructors

        public ClsNotification_Logs()
        {
        }

        /// <summary>
        /// Sets only the key, ready for GetRecord() or GetRecord(out ...) to fetch the rest of the
        /// row.
        /// </summary>
        public ClsNotification_Logs(System.Int64 notlog_id)
        {
            this.notlog_id = notlog_id;
        }
        #endregion

        #region Relationship Functions

        /// <summary>
        /// The return value says whether the checks could be run, and the answer goes to
        /// dependancyExists. Each command is run through sqlEngine.DataExists. The first command
        /// that fails to run gives false, and the first that finds data stops the loop with
        /// dependancyExists true. If no command finds data, the out value is the last check's
        /// result.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            // Starts true, so an empty relationshipChecks list returns true while still reporting
            // a dependency.
            dependancyExists = true;
            
            try
            {

                foreach (string sqlCommandString in relationshipChecks)

                {
                    if (!sqlEngine.DataExists(sqlCommandString, out dependancyExists))
                        return false;
                    if (dependancyExists)
                        return true;
                    
                }
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            // Reached only after a caught exception when debugExceptionsMode is off.
            return false;
        }
        #endregion

        #region ToString
        /// <summary>
        /// Gets the Notification_Logs detail as a string.
        /// </summary>
        public override string ToString()
        {
            return "Notification_Logs";
        }
        #endregion

        #region Get Functions

        public string BasicQueryString
        {
            get { return basicQueryString; }
            set { basicQueryString = value; }
        }

        /// <summary>
        /// Gets a Notification_Logs record by setting the data reader and return an ClsNotification_Logs object
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsNotification_Logs Notification_Logs)
        {
            // Reads only the next row from a reader the caller opened and leaves that reader open
            // for the caller to close; GetFirst and GetLast rely on this.
            Notification_Logs = new ClsNotification_Logs();
            try
            {
                // No row gives a null record but still returns true; false is kept for a caught
                // exception.
                if (dr.Read())
                {
                    // Each column is checked for NULL first. A NULL key or user id becomes 0, a
                    // NULL date becomes DateTime's default, and NULL nullable columns stay null.
                    // Values are passed through ToString before conversion.
                    if (!Convert.IsDBNull(dr["notlog_id"]))
                        Notification_Logs.notlog_id = Convert.ToInt64(dr["notlog_id"].ToString());
                    else
                        Notification_Logs.notlog_id = 0;
                    // Copying into oldData after each setter makes the snapshot match what was
                    // read, even where a setter skipped a value equal to the snapshot.
                    Notification_Logs.oldData.notlog_id = Notification_Logs.notlog_id;

                    if (!Convert.IsDBNull(dr["notlog_not_id"]))
                        Notification_Logs.notlog_not_id = Convert.ToInt64(dr["notlog_not_id"].ToString());
                    else
                        Notification_Logs.notlog_not_id = null;
                    Notification_Logs.oldData.notlog_not_id = Notification_Logs.notlog_not_id;

                    if (!Convert.IsDBNull(dr["notlog_w_user_id"]))
                        Notification_Logs.notlog_w_user_id = Convert.ToInt64(dr["notlog_w_user_id"].ToString());
                    else
                        Notification_Logs.notlog_w_user_id = 0;
                    Notification_Logs.oldData.notlog_w_user_id = Notification_Logs.notlog_w_user_id;

                    if (!Convert.IsDBNull(dr["notlog_date"]))
                        Notification_Logs.notlog_date = Convert.ToDateTime(dr["notlog_date"].ToString());
                    else
                        Notification_Logs.notlog_date = new DateTime();
                    Notification_Logs.oldData.notlog_date = Notification_Logs.notlog_date;

                    if (!Convert.IsDBNull(dr["notlog_status"]))
                        Notification_Logs.notlog_status = Convert.ToByte(dr["notlog_status"].ToString());
                    else
                        Notification_Logs.notlog_status = null;
                    Notification_Logs.oldData.notlog_status = Notification_Logs.notlog_status;


                    // The setters above raised change flags; clearing them leaves the loaded
                    // object reading as unmodified.
                    Notification_Logs.ResetChangesFlags();
                }
                else
                    Notification_Logs = null;

                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            Notification_Logs = null;
            return false;
        }

        public bool GetRecord(string condition, out ClsNotification_Logs Notification_Logs)
        {
            // The condition is appended after WHERE as raw SQL text and may carry an ORDER BY, as
            // GetNext and GetPrevious do; only the first row returned is used.
            string sqlCommandString = @"SELECT * FROM [Notification_Logs]";
            sqlCommandString += " WHERE " + condition;
            Notification_Logs = new ClsNotification_Logs();
            SqlDataReader dr;
            try
            {
                // A new engine is built from connectionString for this call, whereas GetRecords
                // and GetAll use sqlEngine.
                GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                // A failed read is turned into an exception so it goes through the same catch as
                // any other error.
                if (!sqlEngine.ReadData(sqlCommandString, out dr))
                    throw new Exception("Error in Get function");

                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["notlog_id"]))
                        Notification_Logs.notlog_id = Convert.ToInt64(dr["notlog_id"].ToString());
                    else
                        Notification_Logs.notlog_id = 0;
                    Notification_Logs.oldData.notlog_id = Notification_Logs.notlog_id;

                    if (!Convert.IsDBNull(dr["notlog_not_id"]))
                        Notification_Logs.notlog_not_id = Convert.ToInt64(dr["notlog_not_id"].ToString());
                    else
                        Notification_Logs.notlog_not_id = null;
                    Notification_Logs.oldData.notlog_not_id = Notification_Logs.notlog_not_id;

                    if (!Convert.IsDBNull(dr["notlog_w_user_id"]))
                        Notification_Logs.notlog_w_user_id = Convert.ToInt64(dr["notlog_w_user_id"].ToString());
                    else
                        Notification_Logs.notlog_w_user_id = 0;
                    Notification_Logs.oldData.notlog_w_user_id = Notification_Logs.notlog_w_user_id;

                    if (!Convert.IsDBNull(dr["notlog_date"]))
                        Notification_Logs.notlog_date = Convert.ToDateTime(dr["notlog_date"].ToString());
                    else
                        Notification_Logs.notlog_date = new DateTime();
                    Notification_Logs.oldData.notlog_date = Notification_Logs.notlog_date;

                    if (!Convert.IsDBNull(dr["notlog_status"]))
                        Notification_Logs.notlog_status = Convert.ToByte(dr["notlog_status"].ToString());
                    else
                        Notification_Logs.notlog_status = null;
                    Notification_Logs.oldData.notlog_status = Notification_Logs.notlog_status;


                    Notification_Logs.ResetChangesFlags();
                }
                else
                    Notification_Logs = null;
                // Closed whether or not a row was found.
                dr.Close();

                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            Notification_Logs = null;
            return false;
        }

        public bool GetRecord()
        {
            // Loads the row whose key equals notlog_id into this instance rather than into a new
            // object.
            string condition = " WHERE ";
            // With notlog_id 42 the text becomes " WHERE notlog_id='42' AND "; cutting the last
            // five characters removes " AND ", leaving " WHERE notlog_id='42'".
            condition += "notlog_id='" + df_notlog_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);

            string sqlCommandString = @"SELECT * FROM [Notification_Logs]" + condition;
            SqlDataReader dr;
            try
            {
                GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                if (!sqlEngine.ReadData(sqlCommandString, out dr))
                    throw new Exception("Error in Get function");

                if (dr.Read())
                {
                    // Assigns through this object's own setters, so the usual flag and snapshot
                    // rules apply until ResetChangesFlags clears the flags below.
                    if (!Convert.IsDBNull(dr["notlog_id"]))
                        notlog_id = Convert.ToInt64(dr["notlog_id"].ToString());
                    else
                        notlog_id = 0;
                    oldData.notlog_id = notlog_id;

                    if (!Convert.IsDBNull(dr["notlog_not_id"]))
                        notlog_not_id = Convert.ToInt64(dr["notlog_not_id"].ToString());
                    else
                        notlog_not_id = null;
                    oldData.notlog_not_id = notlog_not_id;

                    if (!Convert.IsDBNull(dr["notlog_w_user_id"]))
                        notlog_w_user_id = Convert.ToInt64(dr["notlog_w_user_id"].ToString());
                    else
                        notlog_w_user_id = 0;
                    oldData.notlog_w_user_id = notlog_w_user_id;

                    if (!Convert.IsDBNull(dr["notlog_date"]))
                        notlog_date = Convert.ToDateTime(dr["notlog_date"].ToString());
                    else
                        notlog_date = new DateTime();
                    oldData.notlog_date = notlog_date;

                    if (!Convert.IsDBNull(dr["notlog_status"]))
                        notlog_status = Convert.ToByte(dr["notlog_status"].ToString());
                    else
                        notlog_status = null;
                    oldData.notlog_status = notlog_status;


                    ResetChangesFlags();
                }
                else
                {
                    // Unlike the overloads with an out record, a missing row is an error here. The
                    // reader is closed, then the exception leads to a false result, or to a
                    // rethrow in debugExceptionsMode.
                    dr.Close();
                    throw new Exception("Record not found");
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


        public bool GetRecord(out ClsNotification_Logs Notification_Logs)
        {
            // Same key lookup as GetRecord(), but the row goes into a new object seeded with the
            // key and this instance stays unchanged; a missing row yields null and true.
            string condition = " WHERE ";
            condition += "notlog_id='" + df_notlog_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);

            Notification_Logs = new ClsNotification_Logs(df_notlog_id);
            string sqlCommandString = @"SELECT * FROM [Notification_Logs]" + condition;
            SqlDataReader dr;
            try
            {
                GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                if (!sqlEngine.ReadData(sqlCommandString, out dr))
                    throw new Exception("Error in Get function");

                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["notlog_id"]))
                        Notification_Logs.notlog_id = Convert.ToInt64(dr["notlog_id"].ToString());
                    else
                        Notification_Logs.notlog_id = 0;
                    Notification_Logs.oldData.notlog_id = Notification_Logs.notlog_id;

                    if (!Convert.IsDBNull(dr["notlog_not_id"]))
                        Notification_Logs.notlog_not_id = Convert.ToInt64(dr["notlog_not_id"].ToString());
                    else
                        Notification_Logs.notlog_not_id = null;
                    Notification_Logs.oldData.notlog_not_id = Notification_Logs.notlog_not_id;

                    if (!Convert.IsDBNull(dr["notlog_w_user_id"]))
                        Notification_Logs.notlog_w_user_id = Convert.ToInt64(dr["notlog_w_user_id"].ToString());
                    else
                        Notification_Logs.notlog_w_user_id = 0;
                    Notification_Logs.oldData.notlog_w_user_id = Notification_Logs.notlog_w_user_id;

                    if (!Convert.IsDBNull(dr["notlog_date"]))
                        Notification_Logs.notlog_date = Convert.ToDateTime(dr["notlog_date"].ToString());
                    else
                        Notification_Logs.notlog_date = new DateTime();
                    Notification_Logs.oldData.notlog_date = Notification_Logs.notlog_date;

                    if (!Convert.IsDBNull(dr["notlog_status"]))
                        Notification_Logs.notlog_status = Convert.ToByte(dr["notlog_status"].ToString());
                    else
                        Notification_Logs.notlog_status = null;
                    Notification_Logs.oldData.notlog_status = Notification_Logs.notlog_status;


                    Notification_Logs.ResetChangesFlags();
                }
                else
                    Notification_Logs = null;
                dr.Close();

                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            Notification_Logs = null;
            return false;
        }

        /// <summary>
        /// Each matching row becomes a new object appended in reader order, and no match gives an
        /// empty list and true. A failure after some rows were read returns false, with the rows
        /// already read still in the list.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList Notification_LogsRecords)
        {
            Notification_LogsRecords = new ArrayList();
            ClsNotification_Logs Notification_Logs;
            string sqlCommandString = @"SELECT * FROM [Notification_Logs]";
            sqlCommandString += " WHERE " + condition;
            SqlDataReader dr;
            try
            {
                // Reads through sqlEngine instead of building a new engine.
                if (!sqlEngine.ReadData(sqlCommandString, out dr))
                    throw new Exception("Error in Get function");
                while (dr.Read())
                {
                    Notification_Logs = new ClsNotification_Logs();

                    if (!Convert.IsDBNull(dr["notlog_id"]))
                        Notification_Logs.notlog_id = Convert.ToInt64(dr["notlog_id"].ToString());
                    else
                        Notification_Logs.notlog_id = 0;
                    Notification_Logs.oldData.notlog_id = Notification_Logs.notlog_id;

                    if (!Convert.IsDBNull(dr["notlog_not_id"]))
                        Notification_Logs.notlog_not_id = Convert.ToInt64(dr["notlog_not_id"].ToString());
                    else
                        Notification_Logs.notlog_not_id = null;
                    Notification_Logs.oldData.notlog_not_id = Notification_Logs.notlog_not_id;

                    if (!Convert.IsDBNull(dr["notlog_w_user_id"]))
                        Notification_Logs.notlog_w_user_id = Convert.ToInt64(dr["notlog_w_user_id"].ToString());
                    else
                        Notification_Logs.notlog_w_user_id = 0;
                    Notification_Logs.oldData.notlog_w_user_id = Notification_Logs.notlog_w_user_id;

                    if (!Convert.IsDBNull(dr["notlog_date"]))
                        Notification_Logs.notlog_date = Convert.ToDateTime(dr["notlog_date"].ToString());
                    else
                        Notification_Logs.notlog_date = new DateTime();
                    Notification_Logs.oldData.notlog_date = Notification_Logs.notlog_date;

                    if (!Convert.IsDBNull(dr["notlog_status"]))
                        Notification_Logs.notlog_status = Convert.ToByte(dr["notlog_status"].ToString());
                    else
                        Notification_Logs.notlog_status = null;
                    Notification_Logs.oldData.notlog_status = Notification_Logs.notlog_status;


                    Notification_Logs.ResetChangesFlags();

                    Notification_LogsRecords.Add(Notification_Logs);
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
        /// Gets all the Notification_Logs records.
        /// </summary>
        public bool GetAll(out ArrayList Notification_LogsRecords)
        {
            // Uses the same row mapping as GetRecords with no WHERE clause, so every row of the
            // table is loaded into one list.
            Notification_LogsRecords = new ArrayList();
            ClsNotification_Logs Notification_Logs;
            string sqlCommandString = @"SELECT * FROM [Notification_Logs]";
            SqlDataReader dr;
            try
            {
                if (!sqlEngine.ReadData(sqlCommandString, out dr))
                    throw new Exception("Error in Get function");
                while (dr.Read())
                {
                    Notification_Logs = new ClsNotification_Logs();

                    if (!Convert.IsDBNull(dr["notlog_id"]))
                        Notification_Logs.notlog_id = Convert.ToInt64(dr["notlog_id"].ToString());
                    else
                        Notification_Logs.notlog_id = 0;
                    Notification_Logs.oldData.notlog_id = Notification_Logs.notlog_id;

                    if (!Convert.IsDBNull(dr["notlog_not_id"]))
                        Notification_Logs.notlog_not_id = Convert.ToInt64(dr["notlog_not_id"].ToString());
                    else
                        Notification_Logs.notlog_not_id = null;
                    Notification_Logs.oldData.notlog_not_id = Notification_Logs.notlog_not_id;

                    if (!Convert.IsDBNull(dr["notlog_w_user_id"]))
                        Notification_Logs.notlog_w_user_id = Convert.ToInt64(dr["notlog_w_user_id"].ToString());
                    else
                        Notification_Logs.notlog_w_user_id = 0;
                    Notification_Logs.oldData.notlog_w_user_id = Notification_Logs.notlog_w_user_id;

                    if (!Convert.IsDBNull(dr["notlog_date"]))
                        Notification_Logs.notlog_date = Convert.ToDateTime(dr["notlog_date"].ToString());
                    else
                        Notification_Logs.notlog_date = new DateTime();
                    Notification_Logs.oldData.notlog_date = Notification_Logs.notlog_date;

                    if (!Convert.IsDBNull(dr["notlog_status"]))
                        Notification_Logs.notlog_status = Convert.ToByte(dr["notlog_status"].ToString());
                    else
                        Notification_Logs.notlog_status = null;
                    Notification_Logs.oldData.notlog_status = Notification_Logs.notlog_status;


                    Notification_Logs.ResetChangesFlags();

                    Notification_LogsRecords.Add(Notification_Logs);
                }
                dr.Close();

                if (Notification_LogsRecords.Count == 0)
                    Notification_Logs = null;
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;
        }


        public bool GetNext(string colName, string cmpValue, out ClsNotification_Logs nextRecord)
        {
            // Builds a condition such as notlog_id>'10' ORDER BY notlog_id, and
            // GetRecord(condition) keeps the first row, which is the lowest value above cmpValue.
            // Single quotes in cmpValue are doubled, so a'b becomes 'a''b', and null becomes ''.
            // colName is inserted as it is.
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
        }

        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsNotification_Logs nextRecord)
        {
            // sqlCondition sits between the comparison and the ORDER BY, joined with AND, so it
            // has to be a plain predicate without its own ORDER BY.
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }

        public bool GetPrevious(string colName, string cmpValue, out ClsNotification_Logs prevRecord)
        {
            // Mirrors GetNext with < and descending order, so the first row returned holds the
            // highest value below cmpValue.
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
        }

        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsNotification_Logs prevRecord)
        {
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }
        public bool GetFirst(string colName, out ClsNotification_Logs firstRecord)
        {
            // Sorts ascending by colName and keeps the first row through GetRecord(reader), and an
            // empty table gives a null record and true. A ReadData failure returns false, while a
            // GetRecord failure becomes an exception here, because this method has no catch.
            firstRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData("SELECT * FROM [Notification_Logs] ORDER BY " + colName, out dr))
                return false;
            else
            {
                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }
        }

        public bool GetFirst(string colName, string sqlCondition, out ClsNotification_Logs firstRecord)
        {
            // The condition goes between WHERE and ORDER BY, so only matching rows compete for
            // first place.
            firstRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData("SELECT * FROM [Notification_Logs] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
                return false;
            else
            {
                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }
        }

        public bool GetLast(string colName, out ClsNotification_Logs lastRecord)
        {
            // Descending order puts the highest colName value first, and GetRecord reads that row
            // as the last record.
            lastRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData("SELECT * FROM [Notification_Logs] ORDER BY " + colName + " DESC", out dr))
                return false;
            else
            {
                if (!GetRecord(dr, out lastRecord))
                    throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }
        }

        public bool GetLast(string colName, string sqlCondition, out ClsNotification_Logs lastRecord)
        {
            // Same as GetLast above, restricted to rows matching sqlCondition.
            lastRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData("SELECT * FROM [Notification_Logs] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
                return false;
            else
            {
                if (!GetRecord(dr, out lastRecord))
                    throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }
        }

        #endregion
        #region resetChangesFlags
        public void ResetChangesFlags()
        {
            // Clears all five change flags; called after each load and after Add so that only
            // later assignments count as changes.
            notlog_id_changed = false;
            notlog_not_id_changed = false;
            notlog_w_user_id_changed = false;
            notlog_date_changed = false;
            notlog_status_changed = false;
        }
        #endregion

        #region Add, Update and Delete functions

        /// <summary>
        /// Inserts a new row in Notification_Logs table.
        /// </summary>
        public bool Add()
        {
            // Only flagged columns go into the INSERT, and notlog_id is never listed because the
            // database assigns it. Every value, numbers included, is written as an N'...' literal.
            string sqlCommandString;
            string columnNames = "";
            string columnValues = "";
            System.Collections.ArrayList arraylist = new System.Collections.ArrayList();
            try
            {
                if (notlog_not_id_changed)
                {
                    columnNames += "notlog_not_id,";
                    columnValues += "N'" + notlog_not_id + "',";
                }
                if (notlog_w_user_id_changed)
                {
                    columnNames += "notlog_w_user_id,";
                    columnValues += "N'" + notlog_w_user_id + "',";
                }
                if (notlog_date_changed)
                {
                    columnNames += "notlog_date,";
                    // The date is written in a fixed sortable form with invariant culture, so the
                    // text does not depend on the machine's regional settings.
                    columnValues += "N'" + notlog_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                }
                if (notlog_status_changed)
                {
                    columnNames += "notlog_status,";
                    columnValues += "N'" + notlog_status + "',";
                }

                // With nothing flagged there is nothing to insert, and this counts as success. It
                // also makes a second Add straight after a successful one do nothing.
                if (columnNames == "") return true;
                // With not_id and status flagged, "notlog_not_id,notlog_status," loses its
                // trailing comma here, and the values list is trimmed the same way.
                columnNames = columnNames.Substring(0, columnNames.Length - 1);
                columnValues = columnValues.Substring(0, columnValues.Length - 1);
                // The trailing select @@identity makes the batch return the identity value last
                // generated on the connection.
                sqlCommandString = @"INSERT INTO [Notification_Logs] (" + columnNames + ") VALUES (" + columnValues + ") select @@identity";
                if (arraylist.Count == 0)
                {
                    // The scalar result is parsed as the new key and stored through the notlog_id
                    // setter, which also updates oldData; zero or less counts as a failed insert.
                    notlog_id = long.Parse(sqlEngine.ExecuteScalar(sqlCommandString).ToString());
                    if (notlog_id <= 0)
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else
                    if (!sqlEngine.NonQueryCommand(sqlCommandString, arraylist))
                        throw new Exception("Error in Add function, can not execute sql statement");

                // reset old known data and changes markers
                oldData.notlog_id = notlog_id;
                // After the insert the snapshot takes the current values and the flags are
                // cleared, so the object matches the new row.
                oldData.notlog_not_id = notlog_not_id;
                oldData.notlog_w_user_id = notlog_w_user_id;
                oldData.notlog_date = notlog_date;
                oldData.notlog_status = notlog_status;
                ResetChangesFlags();

                // When replication is on, the same INSERT text is handed to Replicate after the
                // local insert succeeds.
                if (replicationActive)
                    if (arraylist.Count == 0)
                        Replicate(sqlCommandString);
                    else
                        Replicate(sqlCommandString, arraylist);

                if (arraylist.Count != 0 && !sqlEngine.GetTopRecordID("[Notification_Logs]", "notlog_id", ref df_notlog_id))
                    throw new Exception("Error in Add function, can't read id");
                return true;

            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;
        }
        #endregion

    }
}
