/*
 * Reads and writes rows of the login_logs table for ClsLogin_logs, copying its six columns into
 * the object's fields and into a matching oldData snapshot. The read methods build SELECT text and
 * turn either the first row or every row into ClsLogin_logs objects. GetNext, GetPrevious,
 * GetFirst and GetLast only build an ordered query and pass it to a GetRecord overload. Add and
 * Update include only the columns whose *_changed flag is set and run the statement through
 * sqlEngine. After that they refresh oldData, call ResetChangesFlags and replicate the same
 * statement when both replicationActive switches are on. The *SqlCommands variants add the
 * statement to two parallel lists instead of running it, and errors are reported as set by
 * debugMode and debugExceptionsMode.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using GenericDBEngine;
using System.Management;
using System.Globalization;

static public partial class ClsFenmevik
{
    public partial class ClsLogin_logs
    {
        /// <summary>
        /// Loads the first row that matches a caller-supplied SQL condition into a new object
        /// returned through login_logs. The return value says whether the query ran, not whether a
        /// row was found. A query that matches nothing returns true with login_logs set to null, so
        /// callers must check both.
        /// </summary>
        public bool GetRecord(string condition, out ClsLogin_logs login_logs)
        {
            // The condition is appended verbatim after WHERE, so it may carry trailing clauses
            // such as ORDER BY; GetNext and GetPrevious rely on this to choose which row comes
            // first.
            string sqlCommand = "SELECT * FROM [login_logs]";
            sqlCommand += " WHERE " + condition;
            // The object is created before the query so the column copies below have a target; it
            // is replaced by null when no row matches or the query fails.
            login_logs = new ClsLogin_logs();
            SqlEngine sqlEngine;
            SqlDataReader dataReader;
            try
            {
                // This overload opens its own SqlEngine from connectionString, while GetRecords,
                // GetAll and the write methods use the shared sqlEngine field.
                sqlEngine = new SqlEngine(connectionString);
                // A false result from ReadData is turned into an exception so it goes through the
                // same catch path as any other failure.
                if (!sqlEngine.ReadData(sqlCommand, out dataReader))
                    throw (new Exception("Error in Get function"));
                // Only the first row is read; any further matching rows are ignored, which is why
                // ordering in the condition decides the result.
                if (dataReader.Read())
                {
                    // Each column is checked for DBNull and then converted from its string form. A
                    // NULL emplog_emp_id becomes 0, so a loaded 0 cannot be told apart from a
                    // missing id.
                    if (!Convert.IsDBNull(dataReader["emplog_emp_id"]))
                    {
                        login_logs.emplog_emp_id = Convert.ToInt64(dataReader["emplog_emp_id"].ToString());
                    }
                    else
                        login_logs.emplog_emp_id = 0;
                    // oldData gets the same value right after each field, so once a row is loaded
                    // the current values and the snapshot match.
                    login_logs.oldData.emplog_emp_id = login_logs.emplog_emp_id;
                    if (!Convert.IsDBNull(dataReader["emplog_mac_address"]))
                    {
                        login_logs.emplog_mac_address = Convert.ToString(dataReader["emplog_mac_address"].ToString());
                    }
                    else
                        login_logs.emplog_mac_address = null;
                    login_logs.oldData.emplog_mac_address = login_logs.emplog_mac_address;
                    if (!Convert.IsDBNull(dataReader["emplog_host_name"]))
                    {
                        login_logs.emplog_host_name = Convert.ToString(dataReader["emplog_host_name"].ToString());
                    }
                    else
                        login_logs.emplog_host_name = null;
                    login_logs.oldData.emplog_host_name = login_logs.emplog_host_name;
                    // emplog_log_date is not nullable here, so a NULL column becomes new
                    // DateTime(), that is DateTime.MinValue, rather than null.
                    if (!Convert.IsDBNull(dataReader["emplog_log_date"]))
                    {
                        // The value passes through ToString and back through Convert.ToDateTime,
                        // so it is parsed with the current culture's date rules.
                        login_logs.emplog_log_date = Convert.ToDateTime(dataReader["emplog_log_date"].ToString());
                    }
                    else
                        login_logs.emplog_log_date = new DateTime();
                    login_logs.oldData.emplog_log_date = login_logs.emplog_log_date;
                    // emplog_status and emplog_last_active accept null, so a NULL column is kept
                    // as null instead of a default.
                    if (!Convert.IsDBNull(dataReader["emplog_status"]))
                    {
                        login_logs.emplog_status = Convert.ToByte(dataReader["emplog_status"].ToString());
                    }
                    else
                        login_logs.emplog_status = null;
                    login_logs.oldData.emplog_status = login_logs.emplog_status;
                    if (!Convert.IsDBNull(dataReader["emplog_last_active"]))
                    {
                        login_logs.emplog_last_active = Convert.ToDateTime(dataReader["emplog_last_active"].ToString());
                    }
                    else
                        login_logs.emplog_last_active = null;
                    login_logs.oldData.emplog_last_active = login_logs.emplog_last_active;
                    // ResetChangesFlags runs only after every field and its oldData copy are set,
                    // so the loaded object starts with no pending changes.
                    login_logs.ResetChangesFlags();
                }
                else
                    login_logs = null;
                // The reader is closed on both the found and the not-found path before returning
                // true.
                dataReader.Close();
                return true;
            }
            catch (Exception ex)
            {
                // This is the shared error handling used throughout the file: a message box when
                // debugMode is on, a rethrow when debugExceptionsMode is on, otherwise execution
                // falls through to return false.
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            // On failure the partly filled object is dropped, so the caller never gets a
            // half-loaded record.
            login_logs = null;
            return false;
        }

        /// <summary>
        /// Reloads this instance from the row whose key matches df_emplog_emp_id and
        /// df_emplog_log_date. Unlike the out overloads, a missing row counts as failure and
        /// returns false.
        /// </summary>
        public bool GetRecord()
        {

            // The WHERE text ends each term with " AND " and then cuts the last five characters.
            // For example, id 42 gives " WHERE emplog_emp_id='42' AND
            // emplog_log_date='<yyyy-MM-ddTHH:mm:ss>'".
            string where = " WHERE ";
            where += "emplog_emp_id='" + df_emplog_emp_id.ToString() + "' AND ";
            where += "emplog_log_date='" + df_emplog_log_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "' AND ";
            where = where.Substring(0, where.Length - 5);

            // The key is compared to the log date only to whole seconds, because the format used
            // to build the WHERE text has no fractional part.
            string sqlCommand = "SELECT * FROM [login_logs]" + where;
            SqlEngine sqlEngine;
            SqlDataReader dataReader;
            try
            {
                // As in the condition overload, a fresh SqlEngine is built for this read.
                sqlEngine = new SqlEngine(connectionString);
                if (!sqlEngine.ReadData(sqlCommand, out dataReader))
                    throw (new Exception("Error in Get function"));
                if (dataReader.Read())
                {
                    // The columns are written straight into this object's own fields and oldData,
                    // so a successful load overwrites any unsaved edits.
                    if (!Convert.IsDBNull(dataReader["emplog_emp_id"]))
                    {
                        emplog_emp_id = Convert.ToInt64(dataReader["emplog_emp_id"].ToString());
                    }
                    else
                        emplog_emp_id = 0;
                    oldData.emplog_emp_id = emplog_emp_id;
                    if (!Convert.IsDBNull(dataReader["emplog_mac_address"]))
                    {
                        emplog_mac_address = Convert.ToString(dataReader["emplog_mac_address"].ToString());
                    }
                    else
                        emplog_mac_address = null;
                    oldData.emplog_mac_address = emplog_mac_address;
                    if (!Convert.IsDBNull(dataReader["emplog_host_name"]))
                    {
                        emplog_host_name = Convert.ToString(dataReader["emplog_host_name"].ToString());
                    }
                    else
                        emplog_host_name = null;
                    oldData.emplog_host_name = emplog_host_name;
                    // A NULL log date becomes DateTime.MinValue here, the same as in the other
                    // loaders.
                    if (!Convert.IsDBNull(dataReader["emplog_log_date"]))
                    {
                        emplog_log_date = Convert.ToDateTime(dataReader["emplog_log_date"].ToString());
                    }
                    else
                        emplog_log_date = new DateTime();
                    oldData.emplog_log_date = emplog_log_date;
                    if (!Convert.IsDBNull(dataReader["emplog_status"]))
                    {
                        emplog_status = Convert.ToByte(dataReader["emplog_status"].ToString());
                    }
                    else
                        emplog_status = null;
                    oldData.emplog_status = emplog_status;
                    if (!Convert.IsDBNull(dataReader["emplog_last_active"]))
                    {
                        emplog_last_active = Convert.ToDateTime(dataReader["emplog_last_active"].ToString());
                    }
                    else
                        emplog_last_active = null;
                    oldData.emplog_last_active = emplog_last_active;
                    // Clearing the flags after loading means a later Update or Add sends only what
                    // was changed after this call.
                    ResetChangesFlags();
                }
                else
                {
                    // The reader is closed before throwing, because the close after the if is
                    // skipped on this path; the catch then turns "Record not found" into false or
                    // a rethrow.
                    dataReader.Close();
                    throw (new Exception("Record not found"));
                }
                dataReader.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            // Reached only after an exception that was not rethrown; this instance may already
            // hold some of the new column values.
            return false;
        }

        /// <summary>
        /// Same key-based lookup as GetRecord(), but the row goes into a new object returned
        /// through login_logs, and a missing row returns true with null.
        /// </summary>
        public bool GetRecord(out ClsLogin_logs login_logs)
        {

            string where = " WHERE ";
            where += "emplog_emp_id='" + df_emplog_emp_id.ToString() + "' AND ";
            where += "emplog_log_date='" + df_emplog_log_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "' AND ";
            where = where.Substring(0, where.Length - 5);
            // The new object is built with the key values first; if a row is found, every field is
            // then overwritten from the reader.
            login_logs = new ClsLogin_logs(df_emplog_emp_id, df_emplog_log_date);

            string sqlCommand = "SELECT * FROM [login_logs]" + where;
            SqlEngine sqlEngine;
            SqlDataReader dataReader;
            try
            {
                sqlEngine = new SqlEngine(connectionString);
                if (!sqlEngine.ReadData(sqlCommand, out dataReader))
                    throw (new Exception("Error in Get function"));
                // One row at most is read; the table key is expected to make it unique.
                if (dataReader.Read())
                {
                    if (!Convert.IsDBNull(dataReader["emplog_emp_id"]))
                    {
                        login_logs.emplog_emp_id = Convert.ToInt64(dataReader["emplog_emp_id"].ToString());
                    }
                    else
                        login_logs.emplog_emp_id = 0;
                    login_logs.oldData.emplog_emp_id = login_logs.emplog_emp_id;
                    if (!Convert.IsDBNull(dataReader["emplog_mac_address"]))
                    {
                        login_logs.emplog_mac_address = Convert.ToString(dataReader["emplog_mac_address"].ToString());
                    }
                    else
                        login_logs.emplog_mac_address = null;
                    login_logs.oldData.emplog_mac_address = login_logs.emplog_mac_address;
                    if (!Convert.IsDBNull(dataReader["emplog_host_name"]))
                    {
                        login_logs.emplog_host_name = Convert.ToString(dataReader["emplog_host_name"].ToString());
                    }
                    else
                        login_logs.emplog_host_name = null;
                    login_logs.oldData.emplog_host_name = login_logs.emplog_host_name;
                    if (!Convert.IsDBNull(dataReader["emplog_log_date"]))
                    {
                        login_logs.emplog_log_date = Convert.ToDateTime(dataReader["emplog_log_date"].ToString());
                    }
                    else
                        login_logs.emplog_log_date = new DateTime();
                    login_logs.oldData.emplog_log_date = login_logs.emplog_log_date;
                    if (!Convert.IsDBNull(dataReader["emplog_status"]))
                    {
                        login_logs.emplog_status = Convert.ToByte(dataReader["emplog_status"].ToString());
                    }
                    else
                        login_logs.emplog_status = null;
                    login_logs.oldData.emplog_status = login_logs.emplog_status;
                    if (!Convert.IsDBNull(dataReader["emplog_last_active"]))
                    {
                        login_logs.emplog_last_active = Convert.ToDateTime(dataReader["emplog_last_active"].ToString());
                    }
                    else
                        login_logs.emplog_last_active = null;
                    login_logs.oldData.emplog_last_active = login_logs.emplog_last_active;
                    // Called after both copies of every field are set, as in the other loaders.
                    login_logs.ResetChangesFlags();
                }
                else
                    login_logs = null;
                // Reached on both the found and the not-found path, so a missing row still gives
                // true.
                dataReader.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }

            // A failed query discards the partly filled object and returns null with false.
            login_logs = null;
            return false;
        }

        /// <summary>
        /// Loads every row that matches a caller-supplied condition into an ArrayList of
        /// ClsLogin_logs objects, each with its own oldData snapshot and cleared change flags.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList login_logsRecords)
        {
            // The list is created before the query, so the caller always gets a non-null list. On
            // an exception during the loop, it keeps the rows already added, and false is
            // returned.
            login_logsRecords = new ArrayList();
            ClsLogin_logs currentRecord;

            string sqlCommand = "SELECT * FROM [login_logs]";
            // The condition is inserted as raw SQL after WHERE, exactly as in the single-record
            // overload.
            sqlCommand += " WHERE " + condition;
            SqlDataReader dataReader;
            try
            {
                // This method uses the shared sqlEngine field rather than opening a new engine.
                if (!sqlEngine.ReadData(sqlCommand, out dataReader))
                    throw (new Exception("Error in Get function"));
                while (dataReader.Read())
                {
                    // A new object per row keeps the list entries independent of each other.
                    currentRecord = new ClsLogin_logs();
                    if (!Convert.IsDBNull(dataReader["emplog_emp_id"]))
                    {
                        currentRecord.emplog_emp_id = Convert.ToInt64(dataReader["emplog_emp_id"].ToString());
                    }
                    else
                        currentRecord.emplog_emp_id = 0;
                    currentRecord.oldData.emplog_emp_id = currentRecord.emplog_emp_id;
                    if (!Convert.IsDBNull(dataReader["emplog_mac_address"]))
                    {
                        currentRecord.emplog_mac_address = Convert.ToString(dataReader["emplog_mac_address"].ToString());
                    }
                    else
                        currentRecord.emplog_mac_address = null;
                    currentRecord.oldData.emplog_mac_address = currentRecord.emplog_mac_address;
                    if (!Convert.IsDBNull(dataReader["emplog_host_name"]))
                    {
                        currentRecord.emplog_host_name = Convert.ToString(dataReader["emplog_host_name"].ToString());
                    }
                    else
                        currentRecord.emplog_host_name = null;
                    currentRecord.oldData.emplog_host_name = currentRecord.emplog_host_name;
                    if (!Convert.IsDBNull(dataReader["emplog_log_date"]))
                    {
                        currentRecord.emplog_log_date = Convert.ToDateTime(dataReader["emplog_log_date"].ToString());
                    }
                    else
                        currentRecord.emplog_log_date = new DateTime();
                    currentRecord.oldData.emplog_log_date = currentRecord.emplog_log_date;
                    if (!Convert.IsDBNull(dataReader["emplog_status"]))
                    {
                        currentRecord.emplog_status = Convert.ToByte(dataReader["emplog_status"].ToString());
                    }
                    else
                        currentRecord.emplog_status = null;
                    currentRecord.oldData.emplog_status = currentRecord.emplog_status;
                    if (!Convert.IsDBNull(dataReader["emplog_last_active"]))
                    {
                        currentRecord.emplog_last_active = Convert.ToDateTime(dataReader["emplog_last_active"].ToString());
                    }
                    else
                        currentRecord.emplog_last_active = null;
                    currentRecord.oldData.emplog_last_active = currentRecord.emplog_last_active;
                    // Flags are cleared per record so each list entry starts unchanged.
                    currentRecord.ResetChangesFlags();

                    login_logsRecords.Add(currentRecord);
                }
                dataReader.Close();
                // No matching rows still returns true with an empty list.
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }

            return false;
        }

        /// <summary>
        /// Loads the whole login_logs table into an ArrayList using the same per-row mapping as
        /// GetRecords.
        /// </summary>
        public bool GetAll(out ArrayList login_logsRecords)
        {
            login_logsRecords = new ArrayList();
            ClsLogin_logs currentRecord;

            // With no ORDER BY, the list follows whatever row order the server returns.
            string sqlCommand = "SELECT * FROM [login_logs]";
            SqlDataReader dataReader;
            try
            {
                if (!sqlEngine.ReadData(sqlCommand, out dataReader))
                    throw (new Exception("Error in Get function"));
                while (dataReader.Read())
                {
                    currentRecord = new ClsLogin_logs();
                    if (!Convert.IsDBNull(dataReader["emplog_emp_id"]))
                    {
                        currentRecord.emplog_emp_id = Convert.ToInt64(dataReader["emplog_emp_id"].ToString());
                    }
                    else
                        currentRecord.emplog_emp_id = 0;
                    currentRecord.oldData.emplog_emp_id = currentRecord.emplog_emp_id;
                    if (!Convert.IsDBNull(dataReader["emplog_mac_address"]))
                    {
                        currentRecord.emplog_mac_address = Convert.ToString(dataReader["emplog_mac_address"].ToString());
                    }
                    else
                        currentRecord.emplog_mac_address = null;
                    currentRecord.oldData.emplog_mac_address = currentRecord.emplog_mac_address;
                    if (!Convert.IsDBNull(dataReader["emplog_host_name"]))
                    {
                        currentRecord.emplog_host_name = Convert.ToString(dataReader["emplog_host_name"].ToString());
                    }
                    else
                        currentRecord.emplog_host_name = null;
                    currentRecord.oldData.emplog_host_name = currentRecord.emplog_host_name;
                    if (!Convert.IsDBNull(dataReader["emplog_log_date"]))
                    {
                        currentRecord.emplog_log_date = Convert.ToDateTime(dataReader["emplog_log_date"].ToString());
                    }
                    else
                        currentRecord.emplog_log_date = new DateTime();
                    currentRecord.oldData.emplog_log_date = currentRecord.emplog_log_date;
                    if (!Convert.IsDBNull(dataReader["emplog_status"]))
                    {
                        currentRecord.emplog_status = Convert.ToByte(dataReader["emplog_status"].ToString());
                    }
                    else
                        currentRecord.emplog_status = null;
                    currentRecord.oldData.emplog_status = currentRecord.emplog_status;
                    if (!Convert.IsDBNull(dataReader["emplog_last_active"]))
                    {
                        currentRecord.emplog_last_active = Convert.ToDateTime(dataReader["emplog_last_active"].ToString());
                    }
                    else
                        currentRecord.emplog_last_active = null;
                    currentRecord.oldData.emplog_last_active = currentRecord.emplog_last_active;
                    currentRecord.ResetChangesFlags();

                    login_logsRecords.Add(currentRecord);
                }
                dataReader.Close();
                if (login_logsRecords.Count == 0)
                    currentRecord = null;
                // True is returned even when the table is empty; callers check the list's Count.
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }

            return false;
        }

        /// <summary>
        /// Finds the row with the smallest colName value above cmpValue by passing
        /// "colName&gt;'value' ORDER BY colName" to GetRecord, which keeps only the first row.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsLogin_logs nextRecord)
        {
            // Apostrophes in cmpValue are doubled, so O'Neil is sent as 'O''Neil'. A null cmpValue
            // concatenates as an empty string, giving colName>''.
            return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Same as GetNext but also joins sqlCondition with AND. Because AND binds tighter than OR
        /// in SQL, a condition that contains OR needs its own parentheses to keep the column
        /// comparison applied.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsLogin_logs nextRecord)
        {
            return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition+ " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Finds the row with the largest colName value below cmpValue: the comparison is &lt; and
        /// the order is DESC, so the first row returned is the closest lower one.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsLogin_logs prevRecord)
        {
            // If no row lies below cmpValue, GetRecord returns true with prevRecord null.
            return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Adds sqlCondition with AND before the descending order; the same OR caution as the
        /// GetNext overload applies.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsLogin_logs prevRecord)
        {
            return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Returns the row that sorts first by colName, using the shared sqlEngine and a GetRecord
        /// overload that reads from an open reader.
        /// </summary>
        public bool GetFirst(string colName, out ClsLogin_logs firstRecord)
        {
            firstRecord = null;
            SqlDataReader dataReader;
            // A failed ReadData returns false without throwing, whereas a failure inside
            // GetRecord(dataReader, ...) throws. That exception is not caught here, so the
            // debugMode and debugExceptionsMode handling does not apply to it.
            if (!sqlEngine.ReadData("SELECT * FROM [login_logs] ORDER BY " + colName, out dataReader))
                return false;
            if (!GetRecord(dataReader, out firstRecord))
                throw (new Exception("Error in Get function"));
            dataReader.Close();
            return true;
        }

        /// <summary>
        /// Same as GetFirst with an extra raw WHERE condition placed before the ORDER BY.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsLogin_logs firstRecord)
        {
            firstRecord = null;
            SqlDataReader dataReader;
            if (!sqlEngine.ReadData("SELECT * FROM [login_logs] WHERE " + sqlCondition + " ORDER BY " + colName, out dataReader))
                return false;
            if (!GetRecord(dataReader, out firstRecord))
                throw (new Exception("Error in Get function"));
            dataReader.Close();
            return true;
        }

        /// <summary>
        /// Returns the row that sorts last by colName by reading the same query in DESC order and
        /// taking its first row.
        /// </summary>
        public bool GetLast(string colName, out ClsLogin_logs lastRecord)
        {
            lastRecord = null;
            SqlDataReader dataReader;
            // The column name is concatenated unquoted, so colName must be a valid column
            // expression for the ORDER BY.
            if (!sqlEngine.ReadData("SELECT * FROM [login_logs] ORDER BY " + colName + " DESC", out dataReader))
                return false;
            if (!GetRecord(dataReader, out lastRecord))
                throw (new Exception("Error in Get function"));
            dataReader.Close();
            return true;
        }

        /// <summary>
        /// Same as GetLast with a raw WHERE condition placed before the ORDER BY.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsLogin_logs lastRecord)
        {
            lastRecord = null;
            SqlDataReader dataReader;
            if (!sqlEngine.ReadData("SELECT * FROM [login_logs] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dataReader))
                return false;
            if (!GetRecord(dataReader, out lastRecord))
                throw (new Exception("Error in Get function"));
            dataReader.Close();
            return true;
        }

        /// <summary>
        /// Inserts a row with only the columns whose *_changed flag is set, then refreshes oldData,
        /// clears the flags and optionally replicates the statement. Returns true without touching
        /// the database when nothing is flagged.
        /// </summary>
        public bool Add()
        {
            string sqlCommand;
            string value = "";
            string fields = "";
            SqlParameter prm;
            ArrayList parameters = new ArrayList();
            try
            {
                // Each flagged column adds its name to fields and its value to value in the same
                // order, so the two lists line up position by position.
                if (emplog_emp_id_changed)
                {
                    fields += "emplog_emp_id,";
                    // The id, log date and status are written as N'...' literals, while the two
                    // strings go through SqlParameter objects.
                    value += "N'" + emplog_emp_id.ToString() + "',";
                }
                if (emplog_mac_address_changed)
                {
                    fields += "emplog_mac_address,";
                    value += "@emplog_mac_address,";
                    // A null mac address is sent as an empty string, so Add stores "" where Update
                    // would store NULL.
                    prm = new SqlParameter("@emplog_mac_address", emplog_mac_address ?? "");
                    parameters.Add(prm);
                }
                if (emplog_host_name_changed)
                {
                    fields += "emplog_host_name,";
                    value += "@emplog_host_name,";
                    prm = new SqlParameter("@emplog_host_name", emplog_host_name ?? "");
                    parameters.Add(prm);
                }
                if (emplog_log_date_changed)
                {
                    fields += "emplog_log_date,";
                    // The log date is formatted to whole seconds here, whereas emplog_last_active
                    // below keeps milliseconds with .fff.
                    value += "N'" + emplog_log_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "',";
                }
                if (emplog_status_changed)
                {
                    fields += "emplog_status,";
                    value += "N'" + emplog_status.ToString() + "',";
                }
                if (emplog_last_active_changed)
                {
                    fields += "emplog_last_active,";
                    // A null last-active time becomes the bare NULL keyword rather than a quoted
                    // string.
                    value += emplog_last_active == null ? "NULL," : "N'" + emplog_last_active.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                }
                // With no flagged column there is no statement to run, and oldData, the flags and
                // replication are all left alone.
                if (fields == "")
                    return true;
                // Both lists end with a comma that is cut here. For example, with only the id and
                // host changed the command is INSERT INTO [login_logs]
                // (emplog_emp_id,emplog_host_name) VALUES (N'42',@emplog_host_name).
                fields = fields.Substring(0, fields.Length - 1);
                value = value.Substring(0, value.Length - 1);
                sqlCommand = "INSERT INTO [login_logs] (" + fields + ") VALUES (" + value + ")";
                // The parameterless NonQueryCommand overload is used when no string column was
                // included, and the parameter overload otherwise.
                if (parameters.Count == 0)
                {
                    if (!(sqlEngine.NonQueryCommand(sqlCommand)))
                        throw (new Exception("Error in Add function, can not execute sql statement"));
                }
                else
                    if (!(sqlEngine.NonQueryCommand(sqlCommand, parameters)))
                        throw (new Exception("Error in Add function, can not execute sql statement"));
                // oldData is refreshed only after the insert succeeds; a failed insert throws
                // before this point and leaves the snapshot and flags as they were.
                oldData.emplog_emp_id = emplog_emp_id;
                oldData.emplog_mac_address = emplog_mac_address;
                oldData.emplog_host_name = emplog_host_name;
                oldData.emplog_log_date = emplog_log_date;
                oldData.emplog_status = emplog_status;
                oldData.emplog_last_active = emplog_last_active;

                ResetChangesFlags();
                // Replication runs only when both the outer ClsFenmevik.replicationActive and this
                // object's replicationActive are true. It sends the exact command and parameter
                // list that ran locally, and only after the local insert succeeded.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (parameters.Count == 0)
                            Replicate(sqlCommand);
                        else
                            Replicate(sqlCommand, parameters);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Builds the same INSERT as Add but queues it instead of running it. transactions receives
        /// the SQL text and parameters receives a matching ArrayList of SqlParameter objects at the
        /// same index.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlCommand;
            string value = "";
            string fields = "";
            SqlParameter prm;
            // Each queued statement gets its own parameter list, even an empty one, so the two
            // caller lists keep the same length.
            ArrayList param = new ArrayList();
            try
            {
                if (emplog_emp_id_changed)
                {
                    fields += "emplog_emp_id,";
                    value += "N'" + emplog_emp_id.ToString() + "',";
                }
                if (emplog_mac_address_changed)
                {
                    fields += "emplog_mac_address,";
                    value += "@emplog_mac_address,";
                    prm = new SqlParameter("@emplog_mac_address", emplog_mac_address ?? "");
                    param.Add(prm);
                }
                if (emplog_host_name_changed)
                {
                    fields += "emplog_host_name,";
                    value += "@emplog_host_name,";
                    prm = new SqlParameter("@emplog_host_name", emplog_host_name ?? "");
                    param.Add(prm);
                }
                if (emplog_log_date_changed)
                {
                    fields += "emplog_log_date,";
                    value += "N'" + emplog_log_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "',";
                }
                if (emplog_status_changed)
                {
                    fields += "emplog_status,";
                    value += "N'" + emplog_status.ToString() + "',";
                }
                if (emplog_last_active_changed)
                {
                    fields += "emplog_last_active,";
                    value += emplog_last_active == null ? "NULL," : "N'" + emplog_last_active.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                }
                if (fields == "")
                    return true;
                fields = fields.Substring(0, fields.Length - 1);
                value = value.Substring(0, value.Length - 1);
                sqlCommand = "INSERT INTO [login_logs] (" + fields + ") VALUES (" + value + ")";
                // The command and its parameter list are added together; any code that runs the
                // batch depends on transactions[i] and parameters[i] belonging together.
                transactions.Add(sqlCommand);
                parameters.Add(param);

                // The snapshot and flags are updated when the statement is queued, not when the
                // batch runs, so this object counts as saved even before the batch executes.
                oldData.emplog_emp_id = emplog_emp_id;
                oldData.emplog_mac_address = emplog_mac_address;
                oldData.emplog_host_name = emplog_host_name;
                oldData.emplog_log_date = emplog_log_date;
                oldData.emplog_status = emplog_status;
                oldData.emplog_last_active = emplog_last_active;

                ResetChangesFlags();
                // The replication commands are added to the same two lists after the insert, so
                // they run in the same batch and in that order.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (param.Count == 0)
                            ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(sqlCommand, param, ref transactions, ref parameters);
                return true;

            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Deletes the row whose key is the current emplog_emp_id and emplog_log_date, then clears
        /// the flags and optionally replicates the DELETE text.
        /// </summary>
        public bool Delete()
        {
            // The key comes from the emplog_ members, while Update builds its WHERE from the df_
            // members. The trailing " AND " is added and then cut by the Substring below.
            string sqlCommand = "DELETE FROM [login_logs] WHERE emplog_emp_id='" + emplog_emp_id.ToString() + "' AND emplog_log_date='" + emplog_log_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "' AND ";
            sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);

            try
            {
                // NonQueryCommand returning false becomes an exception so it goes through the
                // shared catch handling.
                if (!(sqlEngine.NonQueryCommand(sqlCommand)))
                    throw (new Exception("Error in Delete function"));
                // oldData is not changed by a delete; only the flags are cleared.
                ResetChangesFlags();
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        Replicate(sqlCommand);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Queues the same DELETE as Delete into the caller's transaction lists without running it.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlCommand = "DELETE FROM [login_logs] WHERE emplog_emp_id='" + emplog_emp_id.ToString() + "' AND emplog_log_date='" + emplog_log_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "' AND ";
            sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);

            try
            {

                transactions.Add(sqlCommand);
                // An empty parameter list is added because the statement has no parameters,
                // keeping parameters aligned with transactions.
                parameters.Add(new ArrayList());
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Builds an UPDATE that sets only the flagged columns from the df_ values and finds the
        /// row by the df_ key. On success it copies the emplog_ values into oldData and clears the
        /// flags.
        /// </summary>
        public bool Update()
        {
            string sqlCommand = "UPDATE [login_logs] SET ";
            SqlParameter prm;
            ArrayList parameters = new ArrayList();
            string colName;
            try
            {
                // colName collects the "column=value," pairs of the SET clause; if it stays empty,
                // nothing is sent.
                colName = "";
                if (emplog_emp_id_changed)
                {
                    // Each flagged column is written as the SQL keyword null when its df_ value is
                    // null, or as a literal or parameter otherwise.
                    if (df_emplog_emp_id == null)
                        colName += "emplog_emp_id=null,";
                    else
                        colName += "emplog_emp_id=N'" + df_emplog_emp_id.ToString() + "',";
                }
                if (emplog_mac_address_changed)
                {
                    if (df_emplog_mac_address == null)
                        colName += "emplog_mac_address=null,";
                    else
                    {
                        // String columns go through named parameters; unlike Add, a null string is
                        // stored as NULL rather than "".
                        colName += "emplog_mac_address=@emplog_mac_address,";
                        prm = new SqlParameter("@emplog_mac_address", df_emplog_mac_address);
                        parameters.Add(prm);
                    }
                }
                if (emplog_host_name_changed)
                {
                    if (df_emplog_host_name == null)
                        colName += "emplog_host_name=null,";
                    else
                    {
                        colName += "emplog_host_name=@emplog_host_name,";
                        prm = new SqlParameter("@emplog_host_name", df_emplog_host_name);
                        parameters.Add(prm);
                    }
                }
                // The log date in SET uses whole seconds, matching the format used in the WHERE
                // key.
                if (emplog_log_date_changed)
                {
                    if (df_emplog_log_date == null)
                        colName += "emplog_log_date=null,";
                    else
                        colName += "emplog_log_date=N'" + df_emplog_log_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "',";
                }
                if (emplog_status_changed)
                {
                    if (df_emplog_status == null)
                        colName += "emplog_status=null,";
                    else
                        colName += "emplog_status=N'" + df_emplog_status.ToString() + "',";
                }
                // The last-active time keeps milliseconds, as it does in Add.
                if (emplog_last_active_changed)
                {
                    if (df_emplog_last_active == null)
                        colName += "emplog_last_active=null,";
                    else
                        colName += "emplog_last_active=N'" + df_emplog_last_active.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                }
                // With no flagged column the method returns true without a query, and oldData and
                // the flags stay unchanged.
                if (colName == "")
                    return true;
                sqlCommand += colName;
                // Every SET pair ends with a comma, so the last one is cut before the WHERE clause
                // is added.
                if (sqlCommand[sqlCommand.Length - 1] == ',')
                    sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 1);
                // The WHERE key uses df_emplog_emp_id and df_emplog_log_date, built and trimmed
                // the same way as in GetRecord(). For example, "... SET emplog_status=N'1' WHERE
                // emplog_emp_id='42' AND emplog_log_date='<yyyy-MM-ddTHH:mm:ss>'".
                string where = " WHERE ";
                where += "emplog_emp_id='" + df_emplog_emp_id.ToString() + "' AND ";
                where += "emplog_log_date='" + df_emplog_log_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "' AND ";
                where = where.Substring(0, where.Length - 5);
                sqlCommand += where;

                // As in Add, the parameter overload of NonQueryCommand is used only when a string
                // column was included.
                if (parameters.Count == 0)
                {
                    if (!(sqlEngine.NonQueryCommand(sqlCommand)))
                        throw (new Exception("Error in Update function"));
                }
                else
                    if (!(sqlEngine.NonQueryCommand(sqlCommand, parameters)))
                    throw (new Exception("Error in Update function"));
                // The snapshot takes the emplog_ members, not the df_ values the statement was
                // built from.
                oldData.emplog_emp_id = emplog_emp_id;
                oldData.emplog_mac_address = emplog_mac_address;
                oldData.emplog_host_name = emplog_host_name;
                oldData.emplog_log_date = emplog_log_date;
                oldData.emplog_status = emplog_status;
                oldData.emplog_last_active = emplog_last_active;

                ResetChangesFlags();
                // Replication sends the exact statement and parameters that just ran, and only
                // after the local update succeeded.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (parameters.Count == 0)
                            Replicate(sqlCommand);
                        else
                            Replicate(sqlCommand, parameters);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                // Rethrowing here lets callers catch update failures directly when
                // debugExceptionsMode is on; otherwise false is returned.
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }
    }
}
