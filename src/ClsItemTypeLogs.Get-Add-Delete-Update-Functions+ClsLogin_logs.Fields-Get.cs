/*
 * Writes item type log rows and reads item type and login log rows by building SQL text from an
 * object's fields and passing it to an SQL engine. Each instance keeps one changed flag per
 * column. Add and Update emit only the flagged columns, then copy the current values into oldData
 * and clear the flags, so calling again with nothing new returns true without touching the
 * database. The SqlCommands variants do not execute anything: they append the statement and a
 * parameter list to caller-owned lists so that several statements can be run together later. The
 * readers fill fields through the setters, then sync oldData and reset the flags, so a freshly
 * loaded object looks unchanged.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using GenericDBEngine;
using System.Collections;
public static partial class ClsFenmevik
{
        #region Ic_map

        #region Public Classes
        public partial class ClsItemTypeLogs
        {
            #region declarations

            /// <summary>
            /// Switch for this table only. Each write method replicates only when this flag and
            /// ClsFenmevik.replicationActive are both true, so setting this to false stops
            /// replication for item type logs while the local writes still run.
            /// </summary>
            public static bool replicationActive = true;
            /// <summary>
            /// Each property returns its own name as a literal string. Callers can use these to
            /// build conditions or the colName argument of GetLast without typing the column names
            /// by hand.
            /// </summary>
            public static class Column_Names
            {
                public static string itlog_id { get { return "itlog_id"; } }
                public static string itlog_itid { get { return "itlog_itid"; } }
                public static string itlog_emp_id { get { return "itlog_emp_id"; } }
                public static string itlog_logdate { get { return "itlog_logdate"; } }
                public static string itlog_desc { get { return "itlog_desc"; } }
                public static string itlog_status { get { return "itlog_status"; } }
            }

            /// <summary>
            /// Holds a copy of the values last loaded or written. Add, Update and their SqlCommands
            /// variants refresh it after they build or run their statement.
            /// </summary>
            [Serializable]
            private class OldData
            {
        public long itlog_id = 0;
        public long itlog_itid = 0;
        public long itlog_emp_id = 0;
        /// <summary>
        /// new System.DateTime() is DateTime.MinValue, the same value the readers assign when
        /// itlog_logdate is DBNull.
        /// </summary>
        public DateTime itlog_logdate = new System.DateTime();
        public string itlog_desc;
        /// <summary>
        /// Nullable, so a database NULL status can be told apart from a status of 0.
        /// </summary>
        public byte? itlog_status = null;

            }
            #endregion

            #region Basic Functions

            /// <summary>
            /// ItemTypeLogs Insert basic function, this function returns true if the record is added else false
            /// </summary>
            public bool Add()
            {
                // Every failure in the try block lands in the catch, including the exception
                // thrown when NonQueryCommand returns false. The catch turns it into a false
                // return unless debugExceptionsMode rethrows it.
                try
                {
                    // The column list and the value list grow in step, one entry per changed flag,
                    // always in the same fixed column order.
                    string preparedString = "INSERT INTO [ItemTypeLogs] (";

                    string values = "";
                    string columnNames = "";

                    var parameters = new System.Collections.ArrayList();
        // Unflagged columns are left out of the INSERT entirely. Example: with only itlog_itid = 7
        // and itlog_desc = "O'Neil" flagged, the result is INSERT INTO [ItemTypeLogs]
        // (itlog_itid,itlog_desc) VALUES (N'7',N'O''Neil').
        if (itlog_id_changed)
        {
                    columnNames += "itlog_id,";
                    // Numbers are also sent as N-quoted text, such as N'42', so SQL Server
                    // converts the string to the column's type.
                    values = values + "N'" + itlog_id.ToString() + "',";
        }

        if (itlog_itid_changed)
        {
                    columnNames += "itlog_itid,";
                    values = values + "N'" + itlog_itid.ToString() + "',";
        }

        if (itlog_emp_id_changed)
        {
                    columnNames += "itlog_emp_id,";
                    values = values + "N'" + itlog_emp_id.ToString() + "',";
        }

        if (itlog_logdate_changed)
        {
                    columnNames += "itlog_logdate,";
                    // The fixed pattern, with a literal T and milliseconds, uses the invariant
                    // culture. This keeps the text the same whatever the machine's regional
                    // settings are.
                    values = values + "N'" + itlog_logdate.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
        }

        if (itlog_desc_changed)
        {
                    columnNames += "itlog_desc,";
                    // Single quotes are doubled so that text containing an apostrophe stays inside
                    // the literal. If itlog_desc is null, ?. yields null, concatenation treats it
                    // as empty, and N'' is inserted rather than NULL.
                    values = values + "N'" + itlog_desc?.Replace("'", "''") + "',";
        }

        if (itlog_status_changed)
        {
                    columnNames += "itlog_status,";
                    // A null byte? gives an empty string from ToString, so a flagged but null
                    // status is sent as N''.
                    values = values + "N'" + itlog_status.ToString() + "',";
        }
                    // No flagged column means there is nothing to insert. The method returns true
                    // with no database call, no oldData update and no replication.
                    if (columnNames == "") return true;
                    // Each appended entry ends with a comma, so exactly one trailing comma is cut
                    // from each list.
                    columnNames = columnNames.Substring(0, columnNames.Length - 1);
                    values = values.Substring(0, values.Length - 1);
                    preparedString += columnNames + ") VALUES (" + values + ")";

                    if (parameters.Count == 0)
                    {
                        // A false result from the engine is turned into an exception so that the
                        // single catch block handles every failure the same way.
                        if (!sqlEngine.NonQueryCommand(preparedString)) throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(preparedString, parameters)) throw new Exception("Error in Add function, can not execute sql statement");
                    }

        // After a successful insert, the snapshot matches what was written. ResetChangesFlags then
        // marks the object clean, so a repeated Add with no new setter calls takes the
        // empty-column early return.
        oldData.itlog_id = this.itlog_id;
        oldData.itlog_itid = this.itlog_itid;
        oldData.itlog_emp_id = this.itlog_emp_id;
        oldData.itlog_logdate = this.itlog_logdate;
        oldData.itlog_desc = this.itlog_desc;
        oldData.itlog_status = this.itlog_status;

                    ResetChangesFlags();
                    // Sends the same SQL text for replication, and only after the local write has
                    // succeeded. The nested ifs require both switches to be on.
                    if (replicationActive) if (ClsFenmevik.replicationActive) if (parameters.Count == 0) Replicate(preparedString); else Replicate(preparedString, parameters);
                    return true;
                }
                catch (Exception exception)
                {
                    // debugMode shows the message in a dialog box. debugExceptionsMode passes the
                    // exception on to the caller instead of returning false.
                    if (debugMode) MessageBox.Show(exception.Message);
                    if (debugExceptionsMode) throw exception;
                }
                // Reached only when an exception was caught and not rethrown.
                return false;

            }

            /// <summary>
            /// ItemTypeLogs Insert SQL Commands function, this function returns true if operation is successful else false
            /// </summary>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // Builds the same INSERT text as Add but queues it instead of running it. The
                // statement goes into transactions and its parameter list into parameters at the
                // same index, so the two lists stay aligned for whoever runs the batch.
                try
                {
                    string preparedString = "INSERT INTO [ItemTypeLogs] (";

                    string values = "";
                    string columnNames = "";

                    var parameters1 = new System.Collections.ArrayList();
        if (itlog_id_changed)
        {
                    columnNames += "itlog_id,";
                    values = values + "N'" + itlog_id.ToString() + "',";
        }

        if (itlog_itid_changed)
        {
                    columnNames += "itlog_itid,";
                    values = values + "N'" + itlog_itid.ToString() + "',";
        }

        if (itlog_emp_id_changed)
        {
                    columnNames += "itlog_emp_id,";
                    values = values + "N'" + itlog_emp_id.ToString() + "',";
        }

        if (itlog_logdate_changed)
        {
                    columnNames += "itlog_logdate,";
                    values = values + "N'" + itlog_logdate.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
        }

        if (itlog_desc_changed)
        {
                    columnNames += "itlog_desc,";
                    values = values + "N'" + itlog_desc?.Replace("'", "''") + "',";
        }

        if (itlog_status_changed)
        {
                    columnNames += "itlog_status,";
                    values = values + "N'" + itlog_status.ToString() + "',";
        }
                    // As in Add, having no flagged column returns true and adds nothing to either
                    // list.
                    if (columnNames == "") return true;
                    columnNames = columnNames.Substring(0, columnNames.Length - 1);
                    values = values.Substring(0, values.Length - 1);
                    preparedString += columnNames + ") VALUES (" + values + ")";

                    // transactions and parameters must grow together: the parameter list at index
                    // i belongs to the statement at index i.
                    transactions.Add(preparedString);
                    parameters.Add(parameters1);
        // oldData is updated and the flags are cleared now, before the queued statement actually
        // runs. The object therefore reports no pending changes regardless of how the batch turns
        // out later.
        oldData.itlog_id = this.itlog_id;
        oldData.itlog_itid = this.itlog_itid;
        oldData.itlog_emp_id = this.itlog_emp_id;
        oldData.itlog_logdate = this.itlog_logdate;
        oldData.itlog_desc = this.itlog_desc;
        oldData.itlog_status = this.itlog_status;

                    ResetChangesFlags();
                    // The replication step receives the same lists by reference. Here the
                    // ClsFenmevik switch is checked first, which is the reverse of the order in
                    // Add; both must still be true.
                    if (ClsFenmevik.replicationActive) if (replicationActive) if (parameters1.Count == 0) ReplicateSqlCommands(preparedString, ref transactions, ref parameters); else ReplicateSqlCommands(preparedString, parameters1, ref transactions, ref parameters);
                    return true;
                }
                catch (Exception exception)
                {
                    if (debugMode) MessageBox.Show(exception.Message);
                    if (debugExceptionsMode) throw exception;
                }
                return false;

            }

            /// <summary>
            /// ItemTypeLogs Delete basic function, this function returns true if the record is deleted else false
            /// </summary>
            public bool Delete()
            {
                // The key condition is built with a trailing " AND ", and the next line removes
                // those five characters. For itlog_id 15 the final text is DELETE FROM
                // [ItemTypeLogs] WHERE itlog_id='15'.
                string preparedString = "DELETE FROM [ItemTypeLogs] WHERE itlog_id='" + itlog_id.ToString() + "'" + " AND ";
                preparedString = preparedString.Substring(0, preparedString.Length - 5);

                try
                {
                    // Delete leaves oldData as it is and only clears the change flags after the
                    // row is removed.
                    if (!sqlEngine.NonQueryCommand(preparedString)) throw new Exception("Error in Delete function");
                    ResetChangesFlags();
                    // Replication runs only after the local delete has succeeded and both switches
                    // are on.
                    if (replicationActive) if (ClsFenmevik.replicationActive) Replicate(preparedString);
                    return true;
                }
                catch (Exception exception)
                {
                    if (debugMode) MessageBox.Show(exception.Message);
                    if (debugExceptionsMode) throw exception;
                }
                return false;
            
            }

            /// <summary>
            /// ItemTypeLogs Delete SQL Commands function, this function returns true if operation is successful else false
            /// </summary>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // Produces the same DELETE text as Delete, keyed on the current itlog_id value.
                string preparedString = "DELETE FROM [ItemTypeLogs] WHERE itlog_id='" + itlog_id.ToString() + "'" + " AND ";
                preparedString = preparedString.Substring(0, preparedString.Length - 5);

                try
                {
                    // The DELETE is queued together with a new empty parameter list so the two
                    // lists stay index-aligned. Unlike Delete, this method does not reset the
                    // change flags.
                    transactions.Add(preparedString);
                    parameters.Add(new ArrayList());
                    if (replicationActive) if (ClsFenmevik.replicationActive) ReplicateSqlCommands(preparedString, ref transactions, ref parameters);
                    return true;
                }
                catch (Exception exception)
                {
                    if (debugMode) MessageBox.Show(exception.Message);
                    if (debugExceptionsMode) throw exception;
                }
                return false;

            }

            /// <summary>
            /// ItemTypeLogs Update basic function, this function returns true if the record is updates else false
            /// </summary>
            public bool Update()
            {
                // Builds UPDATE ... SET from the flagged columns, reading the backing df_ fields
                // rather than the properties.
                string preparedString = "UPDATE [ItemTypeLogs] SET ";
                try
                {
                    var parameters = new System.Collections.ArrayList();
                    string values = "";
        if (itlog_id_changed)
        {
                            values = values + "itlog_id=N'" + df_itlog_id.ToString() + "',";
        }

        if (itlog_itid_changed)
        {
                            values = values + "itlog_itid=N'" + df_itlog_itid.ToString() + "',";
        }

        if (itlog_emp_id_changed)
        {
                            values = values + "itlog_emp_id=N'" + df_itlog_emp_id.ToString() + "',";
        }

        if (itlog_logdate_changed)
        {
                            values = values + "itlog_logdate=N'" + df_itlog_logdate.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
        }

        // Unlike Add, the nullable columns get an explicit SQL NULL when the property is null. For
        // example, a flagged null itlog_desc produces itlog_desc=null instead of N''.
        if (itlog_desc_changed)
        {
                        if (itlog_desc == null)
                        {
                            values += "itlog_desc=null" + ",";
                        }
                        else
                        { 
                            values = values + "itlog_desc=N'" + df_itlog_desc.Replace("'", "''") + "',";
                        }
        }

        if (itlog_status_changed)
        {
                        if (itlog_status == null)
                        {
                            values += "itlog_status=null" + ",";
                        }
                        else
                        { 
                            values = values + "itlog_status=N'" + df_itlog_status.ToString() + "',";
                        }
        }
                    // No flagged column means there is nothing to update. The method returns true
                    // with no database call, no snapshot change and no replication.
                    if (values == "") return true;
                    preparedString += values;
                    // Every SET entry ends with a comma, so once values is non-empty exactly one
                    // trailing comma is removed here.
                    if (preparedString[preparedString.Length - 1] == ',') preparedString = preparedString.Substring(0, preparedString.Length - 1);

                    // The WHERE clause is built the same way as in Delete, from df_itlog_id.
                    // Example: with only status 2 flagged on row 15, the text is UPDATE
                    // [ItemTypeLogs] SET itlog_status=N'2' WHERE itlog_id='15'.
                    string pkCondition = " WHERE ";
        pkCondition = pkCondition + "itlog_id='" + df_itlog_id.ToString() + "'" + " AND ";
                    pkCondition = pkCondition.Substring(0, pkCondition.Length - 5);
                    preparedString += pkCondition;

                    if (parameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(preparedString)) throw new Exception("Error in Update function");
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(preparedString, parameters)) throw new Exception("Error in Update function");
                    }
        // After a successful update the snapshot takes the current values, and the flags are then
        // cleared, so a later Update sends only columns changed after this call.
        oldData.itlog_id = this.itlog_id;
        oldData.itlog_itid = this.itlog_itid;
        oldData.itlog_emp_id = this.itlog_emp_id;
        oldData.itlog_logdate = this.itlog_logdate;
        oldData.itlog_desc = this.itlog_desc;
        oldData.itlog_status = this.itlog_status;

                    ResetChangesFlags();
                    // Replication follows the local write, using the same statement text.
                    if (replicationActive) if (ClsFenmevik.replicationActive) if (parameters.Count == 0) Replicate(preparedString); else Replicate(preparedString, parameters);
                    return true;
                }
                catch (Exception exception)
                {
                    if (debugMode) MessageBox.Show(exception.Message);
                    if (debugExceptionsMode) throw exception;
                }
                return false;

            }

            /// <summary>
            /// ItemTypeLogs Update SQL Commands function, this function returns true if operation is successful else false
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // Same SET and WHERE construction as Update, but the result is appended to the
                // caller's lists instead of being executed.
                string preparedString = "UPDATE [ItemTypeLogs] SET ";
                try
                {
                    var parameters1 = new System.Collections.ArrayList();
                    string values = "";
        if (itlog_id_changed)
        {
                            values = values + "itlog_id=N'" + df_itlog_id.ToString() + "',";
        }

        if (itlog_itid_changed)
        {
                            values = values + "itlog_itid=N'" + df_itlog_itid.ToString() + "',";
        }

        if (itlog_emp_id_changed)
        {
                            values = values + "itlog_emp_id=N'" + df_itlog_emp_id.ToString() + "',";
        }

        if (itlog_logdate_changed)
        {
                            values = values + "itlog_logdate=N'" + df_itlog_logdate.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
        }

        if (itlog_desc_changed)
        {
                        if (itlog_desc == null)
                        {
                            values += "itlog_desc=null" + ",";
                        }
                        else
                        { 
                            values = values + "itlog_desc=N'" + df_itlog_desc.Replace("'", "''") + "',";
                        }
        }

        if (itlog_status_changed)
        {
                        if (itlog_status == null)
                        {
                            values += "itlog_status=null" + ",";
                        }
                        else
                        { 
                            values = values + "itlog_status=N'" + df_itlog_status.ToString() + "',";
                        }
        }
                    if (values == "") return true;
                    preparedString += values;
                    if (preparedString[preparedString.Length - 1] == ',') preparedString = preparedString.Substring(0, preparedString.Length - 1);

                    string pkCondition = " WHERE ";
        pkCondition = pkCondition + "itlog_id='" + df_itlog_id.ToString() + "'" + " AND ";
                    pkCondition = pkCondition.Substring(0, pkCondition.Length - 5);
                    preparedString += pkCondition;

                    // The statement and its parameter list are queued at matching indexes in the
                    // two lists.
                    transactions.Add(preparedString);
                    parameters.Add(parameters1);
        // The snapshot and flags are updated at queue time, before the batch actually runs.
        oldData.itlog_id = this.itlog_id;
        oldData.itlog_itid = this.itlog_itid;
        oldData.itlog_emp_id = this.itlog_emp_id;
        oldData.itlog_logdate = this.itlog_logdate;
        oldData.itlog_desc = this.itlog_desc;
        oldData.itlog_status = this.itlog_status;

                    ResetChangesFlags();
                    // The replication statement is handed the same lists by reference, so whatever
                    // it adds follows this UPDATE in the same batch.
                    if (ClsFenmevik.replicationActive) if (replicationActive) if (parameters1.Count == 0) ReplicateSqlCommands(preparedString, ref transactions, ref parameters); else ReplicateSqlCommands(preparedString, parameters1, ref transactions, ref parameters);
                    return true;
                }
                catch (Exception exception)
                {
                    if (debugMode) MessageBox.Show(exception.Message);
                    if (debugExceptionsMode) throw exception;
                }
                return false;

            }

            /// <summary>
            /// ItemTypeLogs Get Last record basic function, this function returns true if ok and puts in the variable passed (lastRecord) the last record else false
            /// </summary>
            /// <param name="colName">
            /// Coloumn name to order by records to get the last one
            /// </param>
            /// <param name="lastRecord">
            /// ClsItemTypeLogs variable sent by refrenece to be initialized inside the function
            /// </param>
            public bool GetLast(string colName, out ClsItemTypeLogs lastRecord)
            {
                // lastRecord is set to null first, so the out value is defined even when ReadData
                // fails and the method returns false.
                lastRecord = null;
                SqlDataReader dr;
                // colName is placed directly after ORDER BY with DESC. The first row read is
                // therefore the one with the largest value in that column.
                if (!sqlEngine.ReadData("SELECT * FROM [ItemTypeLogs] ORDER BY " + colName + " DESC", out dr)) return false;
                // There is no try block in this method. A false result from GetRecord throws, and
                // the exception reaches the caller instead of producing a false return.
                if (!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }

        /// <summary>
        /// ItemTypeLogs Get Last record basic function, this function returns true if ok and puts in the variable passed (lastRecord) the last record else false
        /// </summary>
        /// <param name="colName">
        /// Coloumn name to order by records to get the last one
        /// </param>
        /// <param name="sqlCondition">
        /// the condition of the last record (Where clause)
        /// </param>
        /// <param name="lastRecord">
        /// ClsItemTypeLogs variable sent by refrenece to be initialized inside the function
        /// </param>
        public bool GetLast(string colName, string sqlCondition, out ClsItemTypeLogs lastRecord)
            {
                lastRecord = null;
                SqlDataReader dr;
                // sqlCondition goes after WHERE exactly as given. Example: colName itlog_logdate
                // and condition itlog_itid=7 give SELECT * FROM [ItemTypeLogs] WHERE itlog_itid=7
                // ORDER BY itlog_logdate DESC.
                if (!sqlEngine.ReadData("SELECT * FROM [ItemTypeLogs] WHERE " + sqlCondition + " ORDER BY " +
                    colName + " DESC", out dr)) return false;
                if (!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }

            #endregion
        #endregion
        #region global Functions
        /// <summary>
        /// Static loaders that create new ClsItemTypeLogs objects from query rows, so callers need
        /// no existing instance.
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// Get the first ItemTypeLogs record that satisfies the condition sent as a parameter, this function
            /// returns true if ok and puts in the variable passed (ItemTypeLogs) the record else false
            /// </summary>
            public static bool GetRecord(string condition, out ClsItemTypeLogs ItemTypeLogs)
            {
                // A new object is created first so the out parameter is always set. It becomes
                // null when no row matches or when an error occurs.
                ItemTypeLogs = new ClsItemTypeLogs();
            string getQuery = "SELECT * FROM [ItemTypeLogs]";
            // condition is appended after WHERE exactly as given, so an empty condition leaves a
            // bare WHERE at the end of the query.
            getQuery = getQuery + " WHERE " + condition;
                try
                {
                    // This method opens its own SqlEngine on connectionString, while GetRecords
                    // and GetAll use the shared sqlEngine.
                    SqlEngine s = new SqlEngine(connectionString);
                    if (!s.ReadData(getQuery, out SqlDataReader dr)) throw new Exception("Error in Get function");
                    // Only the first row is read; any further matching rows are ignored. When no
                    // row matches, the method returns true with a null object, so callers must
                    // check both the return value and the out value.
                    if (dr.Read())
                    {
            // When a column is DBNull, ids become 0, the date becomes DateTime.MinValue, and desc
            // and status become null. Non-null values pass through ToString and then Convert, so
            // the date is parsed from text using the current culture.
            if (!Convert.IsDBNull(dr["itlog_id"]))
            {
                ItemTypeLogs.itlog_id = Convert.ToInt64(dr["itlog_id"].ToString());
            }
            else ItemTypeLogs.itlog_id = 0;
            // The setters raise the changed flags. Copying each value into oldData and calling
            // ResetChangesFlags afterwards makes the loaded object look unmodified.
            ItemTypeLogs.oldData.itlog_id = ItemTypeLogs.itlog_id;

            if (!Convert.IsDBNull(dr["itlog_itid"]))
            {
                ItemTypeLogs.itlog_itid = Convert.ToInt64(dr["itlog_itid"].ToString());
            }
            else ItemTypeLogs.itlog_itid = 0;
            ItemTypeLogs.oldData.itlog_itid = ItemTypeLogs.itlog_itid;

            if (!Convert.IsDBNull(dr["itlog_emp_id"]))
            {
                ItemTypeLogs.itlog_emp_id = Convert.ToInt64(dr["itlog_emp_id"].ToString());
            }
            else ItemTypeLogs.itlog_emp_id = 0;
            ItemTypeLogs.oldData.itlog_emp_id = ItemTypeLogs.itlog_emp_id;

            if (!Convert.IsDBNull(dr["itlog_logdate"]))
            {
                ItemTypeLogs.itlog_logdate = Convert.ToDateTime(dr["itlog_logdate"].ToString());
            }
            else ItemTypeLogs.itlog_logdate = new System.DateTime();
            ItemTypeLogs.oldData.itlog_logdate = ItemTypeLogs.itlog_logdate;

            if (!Convert.IsDBNull(dr["itlog_desc"]))
            {
                ItemTypeLogs.itlog_desc = Convert.ToString(dr["itlog_desc"].ToString());
            }
            else ItemTypeLogs.itlog_desc = null;
            ItemTypeLogs.oldData.itlog_desc = ItemTypeLogs.itlog_desc;

            if (!Convert.IsDBNull(dr["itlog_status"]))
            {
                ItemTypeLogs.itlog_status = Convert.ToByte(dr["itlog_status"].ToString());
            }
            else ItemTypeLogs.itlog_status = null;
            ItemTypeLogs.oldData.itlog_status = ItemTypeLogs.itlog_status;

                        // Clearing the flags last means a following Update on this object sends
                        // only the changes made after loading.
                        ItemTypeLogs.ResetChangesFlags();
                    }
                    else ItemTypeLogs = null;
                    dr.Close();
                    return true;
                }
                catch (Exception exception)
                {
                    if (debugMode) MessageBox.Show(exception.Message);
                    if (debugExceptionsMode) throw exception;
                }
                // The error path always ends with a null record and a false return.
                ItemTypeLogs = null;
                return false;

            }

            /// <summary>
            /// Get all ItemTypeLogs records that satisfy the condition sent as a parameter, this function
            /// returns true if ok and puts in the variable passed (ItemTypeLogsRecords) ArrayList of all records else false
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList ItemTypeLogsRecords)
            {
                // The list is created before the query runs. If an exception occurs partway
                // through, the out list keeps the rows added so far while the method returns
                // false.
                ItemTypeLogsRecords = new ArrayList();
                ClsItemTypeLogs ItemTypeLogs;
            string getQuery = "SELECT * FROM [ItemTypeLogs]";
            // A WHERE clause is always added, so this method needs a non-empty condition; GetAll
            // is the unfiltered form.
            getQuery = getQuery + " WHERE " + condition; 
                try
                {
                    if (!sqlEngine.ReadData(getQuery, out SqlDataReader dr)) throw new Exception("Error in Get function");
                    // Each row gets its own new object, filled with the same DBNull mapping and
                    // flag reset as GetRecord.
                    while(dr.Read())
                    {
                        ItemTypeLogs = new ClsItemTypeLogs();
            if (!Convert.IsDBNull(dr["itlog_id"]))
            {
                ItemTypeLogs.itlog_id = Convert.ToInt64(dr["itlog_id"].ToString());
            }
            else ItemTypeLogs.itlog_id = 0;
            ItemTypeLogs.oldData.itlog_id = ItemTypeLogs.itlog_id;

            if (!Convert.IsDBNull(dr["itlog_itid"]))
            {
                ItemTypeLogs.itlog_itid = Convert.ToInt64(dr["itlog_itid"].ToString());
            }
            else ItemTypeLogs.itlog_itid = 0;
            ItemTypeLogs.oldData.itlog_itid = ItemTypeLogs.itlog_itid;

            if (!Convert.IsDBNull(dr["itlog_emp_id"]))
            {
                ItemTypeLogs.itlog_emp_id = Convert.ToInt64(dr["itlog_emp_id"].ToString());
            }
            else ItemTypeLogs.itlog_emp_id = 0;
            ItemTypeLogs.oldData.itlog_emp_id = ItemTypeLogs.itlog_emp_id;

            if (!Convert.IsDBNull(dr["itlog_logdate"]))
            {
                ItemTypeLogs.itlog_logdate = Convert.ToDateTime(dr["itlog_logdate"].ToString());
            }
            else ItemTypeLogs.itlog_logdate = new System.DateTime();
            ItemTypeLogs.oldData.itlog_logdate = ItemTypeLogs.itlog_logdate;

            if (!Convert.IsDBNull(dr["itlog_desc"]))
            {
                ItemTypeLogs.itlog_desc = Convert.ToString(dr["itlog_desc"].ToString());
            }
            else ItemTypeLogs.itlog_desc = null;
            ItemTypeLogs.oldData.itlog_desc = ItemTypeLogs.itlog_desc;

            if (!Convert.IsDBNull(dr["itlog_status"]))
            {
                ItemTypeLogs.itlog_status = Convert.ToByte(dr["itlog_status"].ToString());
            }
            else ItemTypeLogs.itlog_status = null;
            ItemTypeLogs.oldData.itlog_status = ItemTypeLogs.itlog_status;

                        ItemTypeLogs.ResetChangesFlags();
                        // Objects are added in the order the reader returns the rows.
                        ItemTypeLogsRecords.Add(ItemTypeLogs);
                    }
                    dr.Close();
                    return true;
                }
                catch (Exception exception)
                {
                    if (debugMode) MessageBox.Show(exception.Message);
                    if (debugExceptionsMode) throw exception;
                }
                return false;

            }

            /// <summary>
            /// Get all ItemTypeLogs records , this function
            /// returns true if ok and puts in the variable passed (ItemTypeLogsRecords) ArrayList of all records else false
            /// </summary>
            public static bool GetAll(out ArrayList ItemTypeLogsRecords)
            {
                ItemTypeLogsRecords = new ArrayList();
                ClsItemTypeLogs ItemTypeLogs;
            // No WHERE or ORDER BY clause, so every row is loaded in whatever order the server
            // returns them.
            string getQuery = "SELECT * FROM [ItemTypeLogs]";
                try
                {
                    if (!sqlEngine.ReadData(getQuery, out SqlDataReader dr)) throw new Exception("Error in Get function");
                    // With an empty table the loop never runs, and the method returns true with an
                    // empty list.
                    while(dr.Read())
                    {
                        ItemTypeLogs = new ClsItemTypeLogs();
            if (!Convert.IsDBNull(dr["itlog_id"]))
            {
                ItemTypeLogs.itlog_id = Convert.ToInt64(dr["itlog_id"].ToString());
            }
            else ItemTypeLogs.itlog_id = 0;
            ItemTypeLogs.oldData.itlog_id = ItemTypeLogs.itlog_id;

            if (!Convert.IsDBNull(dr["itlog_itid"]))
            {
                ItemTypeLogs.itlog_itid = Convert.ToInt64(dr["itlog_itid"].ToString());
            }
            else ItemTypeLogs.itlog_itid = 0;
            ItemTypeLogs.oldData.itlog_itid = ItemTypeLogs.itlog_itid;

            if (!Convert.IsDBNull(dr["itlog_emp_id"]))
            {
                ItemTypeLogs.itlog_emp_id = Convert.ToInt64(dr["itlog_emp_id"].ToString());
            }
            else ItemTypeLogs.itlog_emp_id = 0;
            ItemTypeLogs.oldData.itlog_emp_id = ItemTypeLogs.itlog_emp_id;

            if (!Convert.IsDBNull(dr["itlog_logdate"]))
            {
                ItemTypeLogs.itlog_logdate = Convert.ToDateTime(dr["itlog_logdate"].ToString());
            }
            else ItemTypeLogs.itlog_logdate = new System.DateTime();
            ItemTypeLogs.oldData.itlog_logdate = ItemTypeLogs.itlog_logdate;

            if (!Convert.IsDBNull(dr["itlog_desc"]))
            {
                ItemTypeLogs.itlog_desc = Convert.ToString(dr["itlog_desc"].ToString());
            }
            else ItemTypeLogs.itlog_desc = null;
            ItemTypeLogs.oldData.itlog_desc = ItemTypeLogs.itlog_desc;

            if (!Convert.IsDBNull(dr["itlog_status"]))
            {
                ItemTypeLogs.itlog_status = Convert.ToByte(dr["itlog_status"].ToString());
            }
            else ItemTypeLogs.itlog_status = null;
            ItemTypeLogs.oldData.itlog_status = ItemTypeLogs.itlog_status;

                        ItemTypeLogs.ResetChangesFlags();
                        ItemTypeLogsRecords.Add(ItemTypeLogs);
                    }
                    dr.Close();
                    if (ItemTypeLogsRecords.Count == 0) ItemTypeLogs = null;
                    return true;
                }
                catch (Exception exception)
                {
                    if (debugMode) MessageBox.Show(exception.Message);
                    if (debugExceptionsMode) throw exception;
                }
                return false;

            }
        }
        #endregion
        }
    #endregion
    #region Login_history
            [Serializable]
            public partial class ClsLogin_logs
            {
                #region declarations
        /// <summary>
        /// Backing fields read by the getters. The setters write these along with the snapshot and
        /// the changed flags.
        /// </summary>
        private long df_emplog_emp_id;
        private string df_emplog_mac_address;
        private string df_emplog_host_name;
        private DateTime df_emplog_log_date;
        private byte? df_emplog_status;
        private DateTime? df_emplog_last_active;

                /// <summary>
                /// Holds SQL text, one check per entry, that DependanciesExist runs in list order.
                /// An empty list means there is nothing to check.
                /// </summary>
                public ArrayList relationshipChecks = new ArrayList();
                /// <summary>
                /// Set by the property setters and cleared together by ResetChangesFlags.
                /// </summary>
                public bool emplog_emp_id_changed = false;
                public bool emplog_mac_address_changed = false;
                public bool emplog_host_name_changed = false;
                public bool emplog_log_date_changed = false;
                public bool emplog_status_changed = false;
                public bool emplog_last_active_changed = false;
                #endregion

                #region Constructors
                public ClsLogin_logs()
                {
                }
                /// <summary>
                /// Assigns through the setters, so emplog_emp_id is always flagged as changed.
                /// emplog_log_date is flagged unless the value equals the one already in oldData.
                /// </summary>
                public ClsLogin_logs(long emplog_emp_id, DateTime emplog_log_date)
                {
                    this.emplog_emp_id = emplog_emp_id;
                    this.emplog_log_date = emplog_log_date;
                }
                #endregion
                
                /// <summary>
                /// Default select text, readable and replaceable through BasicQueryString.
                /// </summary>
                string basicQueryString = "SELECT * FROM [login_logs]";

                #region Dependencies check

                /// <summary>
                /// Runs each relationshipChecks query through DataExists and stops at the first one
                /// that finds data. With no matches, dependancyExists keeps the last check's
                /// result.
                /// </summary>
                public bool DependanciesExist(out bool dependancyExists)
                {
                    // Starts as true, so an empty relationshipChecks list returns true with
                    // dependancyExists still true. The catch path also leaves it true.
                    dependancyExists = true;
                    try
                    {
                        foreach (string sqlDependencyCheck in relationshipChecks)
                        {
                            // If a check cannot be run, the method returns false straight away,
                            // and dependancyExists holds whatever that call wrote to it.
                            if (!sqlEngine.DataExists(sqlDependencyCheck, out dependancyExists)) return false;
                            if (dependancyExists) return true;
                        }
                        return true;

                    }
                    catch (Exception exception)
                    {
                        if (debugMode) MessageBox.Show(exception.Message);
                        if (debugExceptionsMode) throw exception;
                    }
                    return false;
                
                }
                #endregion

                #region ToString

                public override string ToString()
                {
                    // Returns the table name.
                    return "login_logs";
                }
                #endregion

                #region Properties


                /// <summary>
                /// Compared against by the setters to skip assignments that repeat a value. Each
                /// setter also writes to it, so it holds the last assigned value rather than the
                /// last saved one.
                /// </summary>
                OldData oldData = new OldData();

                public string BasicQueryString
                {
                    get { return basicQueryString; }
                    set { basicQueryString = value; }
                }
        /// <summary>
        /// Unlike the other setters, this one has no equality check, so every assignment flags the
        /// column as changed, even with the same value.
        /// </summary>
        public long emplog_emp_id 
		{
			get{ return df_emplog_emp_id; }
			set
            {
                df_emplog_emp_id = value;
                oldData.emplog_emp_id = value;
                emplog_emp_id_changed = true;
            }
		}
        public string emplog_mac_address 
		{
			get{ return df_emplog_mac_address; }
			set
            {
                // Assigning the value already held in oldData leaves both the field and the flag
                // untouched. Setting "a" twice flags the column only once.
                if (oldData.emplog_mac_address == value) return;
                df_emplog_mac_address = value;
                oldData.emplog_mac_address = value;
                emplog_mac_address_changed = true;
            }
		}
        public string emplog_host_name 
		{
			get{ return df_emplog_host_name; }
			set
            {
                if (oldData.emplog_host_name == value) return;
                df_emplog_host_name = value;
                oldData.emplog_host_name = value;
                emplog_host_name_changed = true;
            }
		}
        public DateTime emplog_log_date 
		{
			get{ return df_emplog_log_date; }
			set
            {
                // The same skip rule applies here. DateTime values compare by ticks, so two values
                // that differ only in milliseconds still count as a change.
                if (oldData.emplog_log_date == value) return;
                df_emplog_log_date = value;
                oldData.emplog_log_date = value;
                emplog_log_date_changed = true;
            }
		}
        public byte? emplog_status 
		{
			get{ return df_emplog_status; }
			set
            {
                // Nullable comparison: null == null is true, so assigning null again is ignored,
                // while going from 3 to null flags the column.
                if (oldData.emplog_status == value) return;
                df_emplog_status = value;
                oldData.emplog_status = value;
                emplog_status_changed = true;
            }
		}
        public DateTime? emplog_last_active 
		{
			get{ return df_emplog_last_active; }
			set
            {
                // Follows the same skip rule as the other nullable columns.
                if (oldData.emplog_last_active == value) return;
                df_emplog_last_active = value;
                oldData.emplog_last_active = value;
                emplog_last_active_changed = true;
            }
		}

                #endregion

                #region Basic Functions

                /// <summary>
                /// Resets column changes flags 
                /// </summary>
                public void ResetChangesFlags()
                {

        // Marks every column as unchanged. This does not alter field values or oldData.
        emplog_emp_id_changed = false;
        emplog_mac_address_changed = false;
        emplog_host_name_changed = false;
        emplog_log_date_changed = false;
        emplog_status_changed = false;
        emplog_last_active_changed = false;

                }

                /// <summary>
                /// Get a single record using a datareader , this function return true if ok and put in the variable passed (login_logs) a single record else false
                /// </summary>
                /// <param name="dr"> sql datareader used to search </param>
                /// <param name="login_logs"> login_logs variable to initialize inside the function</param>
                public bool GetRecord(SqlDataReader dr, out ClsLogin_logs login_logs)
                {
                    // A new object is created first so the out value is always set. It is replaced
                    // by null when there is no row or an error occurs.
                    login_logs = new ClsLogin_logs();
                    try
                    {
                        // Reads one row from the reader supplied by the caller. This method does
                        // not close the reader, so that is left to the caller. With no row it
                        // returns true and a null object.
                        if (dr.Read())
                        {
            // When a column is DBNull, the id becomes 0, the log date becomes DateTime.MinValue,
            // and the text, status and last-active columns become null.
            if (!Convert.IsDBNull(dr["emplog_emp_id"]))
            {
                login_logs.emplog_emp_id = Convert.ToInt64(dr["emplog_emp_id"].ToString());
            }
            else login_logs.emplog_emp_id = 0;
            // Setting oldData directly after each setter keeps the snapshot equal to the loaded
            // value, including the case where the setter skipped an equal value.
            login_logs.oldData.emplog_emp_id = login_logs.emplog_emp_id;

            if (!Convert.IsDBNull(dr["emplog_mac_address"]))
            {
                login_logs.emplog_mac_address = Convert.ToString(dr["emplog_mac_address"].ToString());
            }
            else login_logs.emplog_mac_address = null;
            login_logs.oldData.emplog_mac_address = login_logs.emplog_mac_address;

            if (!Convert.IsDBNull(dr["emplog_host_name"]))
            {
                login_logs.emplog_host_name = Convert.ToString(dr["emplog_host_name"].ToString());
            }
            else login_logs.emplog_host_name = null;
            login_logs.oldData.emplog_host_name = login_logs.emplog_host_name;

            if (!Convert.IsDBNull(dr["emplog_log_date"]))
            {
                login_logs.emplog_log_date = Convert.ToDateTime(dr["emplog_log_date"].ToString());
            }
            else login_logs.emplog_log_date = new System.DateTime();
            login_logs.oldData.emplog_log_date = login_logs.emplog_log_date;

            if (!Convert.IsDBNull(dr["emplog_status"]))
            {
                login_logs.emplog_status = Convert.ToByte(dr["emplog_status"].ToString());
            }
            else login_logs.emplog_status = null;
            login_logs.oldData.emplog_status = login_logs.emplog_status;

            if (!Convert.IsDBNull(dr["emplog_last_active"]))
            {
                login_logs.emplog_last_active = Convert.ToDateTime(dr["emplog_last_active"].ToString());
            }
            else login_logs.emplog_last_active = null;
            login_logs.oldData.emplog_last_active = login_logs.emplog_last_active;

                            // Clearing the flags after all the setters have run leaves the loaded
                            // object unmodified.
                            login_logs.ResetChangesFlags();
                        }
                        else login_logs = null;
                        return true;
                    }
                    catch (Exception exception)
                    {
                        if (debugMode) MessageBox.Show(exception.Message);
                        if (debugExceptionsMode) throw exception;
                    }
                    // Error path: a null record and false, unless debugExceptionsMode has already
                    // rethrown the exception.
                    login_logs = null;
                    return false;
                }   

                #endregion
            }
        #endregion
    }
