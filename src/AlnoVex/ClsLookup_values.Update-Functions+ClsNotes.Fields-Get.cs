/*
 * Maps rows of the lookup_values and Notes tables to objects and turns edits to lookup_values back
 * into SQL. The loaders read rows through SqlEngine and copy each column into both the live value
 * and an oldData snapshot, then clear the change flags, so a freshly read object has nothing
 * pending. UpdateSqlCommands builds an UPDATE covering only the flagged columns. It appends that
 * statement and its parameter list to two ArrayLists supplied by the caller, then adds optional
 * replication commands and audit-log inserts after it. The reading, update and dependency methods
 * return false on failure; they show the message when debugMode is set and rethrow when
 * debugExceptionsMode is set.
 */
using GenericDBEngine;
using System;
using System.Data.SqlClient;
using System.Collections;
using System.IO;
using System.Data;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Management;
using System.Xml.Serialization;
using System.Diagnostics.PerformanceData;
using Application = System.Windows.Forms.Application;
using System.Drawing.Printing;
using static AlnoVex.ClsValdaren_db1;
using System.Data.SqlTypes;
using System.Linq.Expressions;

using System.Drawing.Imaging;
using System.Collections.Concurrent;
using System.Security.Cryptography;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsLookup_values
        {
            #region public data members
            /// <summary>
            /// Table-wide audit switch. UpdateSqlCommands writes an audit log for a column only
            /// when this flag, the instance's audit flag and that column's own audit flag are all
            /// true.
            /// </summary>
            public static bool audit_lookup_values = true;

            /// <summary>
            /// Table-level replication switch. Replication commands are queued only when both this
            /// flag and ClsValdaren_db1.replicationActive are true.
            /// </summary>
            public static bool replicationActive = true;

            /// <summary>
            /// Column names of lookup_values for building the conditions passed to
            /// Functions.GetRecord and GetRecords. Each property returns a string equal to its own
            /// name.
            /// </summary>
            public static class Column_Names // all Column_Names defined in table lookup_values
            {
                #region Behaviour Type - Widget - Provider

                public static string luv_id
                {
                    get
                    {
                        return "luv_id";
                    }
                }

                public static string luv_title_id
                {
                    get
                    {
                        return "luv_title_id";
                    }
                }

                public static string luv_name
                {
                    get
                    {
                        return "luv_name";
                    }
                }

                public static string luv_desc
                {
                    get
                    {
                        return "luv_desc";
                    }
                }

                public static string luv_status
                {
                    get
                    {
                        return "luv_status";
                    }
                }

                #endregion Behaviour Type - Widget - Provider
            }
            #endregion public data members
            #region private data members

            /// <summary>
            /// Snapshot of the column values as last loaded or last turned into an UPDATE.
            /// UpdateSqlCommands reads it to choose between Insert and Update for audit logs, and
            /// overwrites it once the statement is queued.
            /// </summary>
            private class OldData
            {
                public long luv_id = 0; // In case of null foreign key will be zero
                public long luv_title_id = 0; // In case of null foreign key will be zero
                public string luv_name;
                public string luv_desc;
                public int luv_status = 0; // In case of null foreign key will be zero
            }

            #endregion private data members
            #region private methods
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string updateString = @"UPDATE [lookup_values] SET ";
                ClsAudit_actions act;
                ClsAudit_logs log;
                ArrayList logs = new ArrayList();
                // The current luv_id becomes the record key written into every audit log built
                // below.
                long rec_ID = 0;
                SqlParameter param;
                // Holds parameters for the string columns only, because numeric columns are
                // written into the SQL text. Its count later decides which ReplicateSqlCommands
                // overload is called.
                ArrayList paramsArray = new ArrayList();

                rec_ID = df_luv_id;
                try
                {
                    // Collects "column=value," pairs. If it is still empty after all five checks,
                    // the method ends early.
                    string columnsValues = "";
                    if (luv_id_changed)
                    {

                        // Numeric values go into the SQL text as N'...' literals. For example,
                        // luv_id 5 becomes luv_id=N'5',.
                        columnsValues += "luv_id=N'" + df_luv_id + @"',";
                        // Three nested checks: the instance audit flag, the table-wide
                        // audit_lookup_values, then the per-column flag. A log is built only when
                        // all three pass.
                        if (audit)
                            if (audit_lookup_values)
                                if (audit_luv_id)
                                {
                                    act = new ClsAudit_actions();
                                    // Fetches the audit_actions row for this table and column into
                                    // act, replacing the object created above. Its act_key links
                                    // the log to that column.
                                    act.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_id'", out act);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    // A new value of 0 is logged as Delete. An old value of 0 with
                                    // a non-zero new value is an Insert, and anything else is an
                                    // Update. For example, old 0 and new 7 give Insert, while old
                                    // 3 and new 7 give Update.
                                    if (df_luv_id.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.luv_id.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    // The logged value is the current property value, the same
                                    // value just placed in the SQL text.
                                    log.log_new_value = luv_id.ToString();

                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = rec_ID;
                                    // The timestamp comes from the local clock when the command is
                                    // built, not when the caller executes it.
                                    log.log_time = DateTime.Now;
                                    // Logs are only collected here. They are added to transactions
                                    // after the UPDATE has been queued.
                                    logs.Add(log);
                                }
                    }
                    if (luv_title_id_changed)
                    {
                        // luv_title_id is also written inline as an N'...' literal, e.g. 2 becomes
                        // luv_title_id=N'2',.
                        columnsValues += "luv_title_id=N'" + df_luv_title_id + @"',";
                        if (audit)
                            if (audit_lookup_values)
                                if (audit_luv_title_id)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_title_id'", out act);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    // Same zero rule as luv_id: a new 0 means Delete, an old 0
                                    // means Insert, otherwise Update.
                                    if (df_luv_title_id.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.luv_title_id.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    log.log_new_value = luv_title_id.ToString();

                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = rec_ID;
                                    log.log_time = DateTime.Now;
                                    logs.Add(log);
                                }
                    }
                    if (luv_name_changed)
                    {
                        // String columns use a named parameter instead of inline text.
                        columnsValues += "luv_name=@luv_name,";
                        param = new SqlParameter("@luv_name", SqlDbType.NVarChar);
                        // A null name is sent as an empty string, so this statement never writes
                        // SQL NULL into luv_name.
                        param.Value = df_luv_name ?? "";
                        paramsArray.Add(param);
                        if (audit)
                            if (audit_lookup_values)
                                if (audit_luv_name)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_name'", out act);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    // Null and "" are treated alike. A new empty value gives
                                    // Delete, and an old empty value with a non-empty new one
                                    // gives Insert.
                                    if ((df_luv_name ?? "") == "")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if ((oldData.luv_name ?? "") == "")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    // A null name is logged as "".
                                    log.log_new_value = luv_name ?? "";

                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = rec_ID;
                                    log.log_time = DateTime.Now;
                                    logs.Add(log);
                                }
                    }
                    if (luv_desc_changed)
                    {
                        // Same handling as luv_name: the value goes through @luv_desc, and null is
                        // sent as "".
                        columnsValues += "luv_desc=@luv_desc,";
                        param = new SqlParameter("@luv_desc", SqlDbType.NVarChar);
                        param.Value = df_luv_desc ?? "";
                        paramsArray.Add(param);
                        if (audit)
                            if (audit_lookup_values)
                                if (audit_luv_desc)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_desc'", out act);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    // Same empty-string rule as luv_name for choosing Delete,
                                    // Insert or Update.
                                    if ((df_luv_desc ?? "") == "")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if ((oldData.luv_desc ?? "") == "")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    log.log_new_value = luv_desc ?? "";

                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = rec_ID;
                                    log.log_time = DateTime.Now;
                                    logs.Add(log);
                                }
                    }
                    if (luv_status_changed)
                    {
                        // luv_status is written inline like the other numeric columns, e.g. 1
                        // becomes luv_status=N'1',.
                        columnsValues += "luv_status=N'" + df_luv_status + @"',";
                        if (audit)
                            if (audit_lookup_values)
                                if (audit_luv_status)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_status'", out act);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    // A new status of 0 counts as Delete and an old status of 0 as
                                    // Insert, matching the id columns.
                                    if (df_luv_status.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.luv_status.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    log.log_new_value = luv_status.ToString();

                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = rec_ID;
                                    log.log_time = DateTime.Now;
                                    logs.Add(log);
                                }
                    }
                    // With no changes, nothing is queued: no SQL, no replication and no audit
                    // logs. oldData and the flags are left as they are.
                    if (columnsValues == "")
                        return true;
                    else
                    {
                        updateString += columnsValues;
                        // Every pair ends with a comma, so the last one is dropped. For example,
                        // "luv_id=N'5',luv_name=@luv_name," becomes
                        // "luv_id=N'5',luv_name=@luv_name".
                        if (updateString[updateString.Length - 1] == ',')
                            updateString = updateString.Substring(0, updateString.Length - 1);

                        // The row is matched on luv_id and luv_title_id together, using their
                        // current values.
                        string conditionString = " WHERE ";
                        // condition part
                        conditionString += "luv_id='" + df_luv_id + @"' AND ";
                        conditionString += "luv_title_id='" + df_luv_title_id + @"' AND ";
                        // Removes the trailing " AND " (five characters). For example, " WHERE
                        // luv_id='5' AND luv_title_id='2' AND " becomes " WHERE luv_id='5' AND
                        // luv_title_id='2'".
                        conditionString = conditionString.Substring(0, conditionString.Length - 5);

                        updateString += conditionString;

                        // The statement and its parameter list are added back to back, so the two
                        // caller lists grow together for this entry.
                        transactions.Add(updateString);
                        parameters.Add(paramsArray);
                        // The snapshot is updated only after the statement is queued. The next
                        // call's Insert/Update choice therefore compares against these values.
                        oldData.luv_id = this.luv_id;
                        oldData.luv_title_id = this.luv_title_id;
                        oldData.luv_name = this.luv_name;
                        oldData.luv_desc = this.luv_desc;
                        oldData.luv_status = this.luv_status;

                        // With the flags cleared, a second call made without new edits returns
                        // true and queues nothing.
                        ResetChangesFlags();
                        // Replication needs both the database-wide and the table-wide switches.
                        // The overload without parameters is used when the statement contains only
                        // inline literals.
                        if (ClsValdaren_db1.replicationActive)
                            if (replicationActive)
                                if (paramsArray.Count == 0)
                                    ReplicateSqlCommands(updateString, ref transactions, ref parameters);
                                else
                                    ReplicateSqlCommands(updateString, paramsArray, ref transactions, ref parameters);
                        // Audit inserts come after the UPDATE and any replication commands in the
                        // same lists, so they run in that order when the caller executes them.
                        foreach (ClsAudit_logs item in logs)
                        {
                            // Lets pending window messages be processed between audit entries
                            // while a long batch is built.
                            Application.DoEvents();
                            item.AddSqlCommands(ref transactions, ref parameters);
                        }

                        return true;
                    }
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);

                    if (debugExceptionsMode)
                        throw ex;

                    return false;
                }

            }
            #endregion private methods

            /// <summary>
            /// Read side for lookup_values. Each method builds SELECT * FROM [lookup_values],
            /// appends any caller condition after WHERE as plain text, and maps each row to an
            /// object whose oldData matches the loaded values and whose change flags are clear.
            /// </summary>
            public static class Functions //this class represents the data access layer of the table lookup_values
            {
                /// <summary>
                /// Reads only the first matching row. It returns true with lookup_values null when
                /// nothing matches, and false with null on error, so callers must check both the
                /// result and the object.
                /// </summary>
                public static bool GetRecord(string condition, out ClsLookup_values lookup_values)
                {
                    lookup_values = new ClsLookup_values();
                    string queryString = @"SELECT * FROM [lookup_values]";
                    queryString += " WHERE " + condition;
                    SqlEngine sqlEngine;
                    try
                    {
                        // Opens a new engine from connectionString for this call, while GetRecords
                        // and GetAll use the shared sqlEngine.
                        sqlEngine = new SqlEngine(connectionString);

                        if (!sqlEngine.ReadData(queryString, out SqlDataReader dr))
                            throw new Exception("Error in Get function");
                        // Only one Read is made, so any further matching rows are ignored.
                        if (dr.Read())
                        {

                            // Values are parsed from their text form. DBNull becomes 0 for numeric
                            // columns and null for string columns.
                            if (!Convert.IsDBNull(dr["luv_id"]))
                            {
                                // The value is parsed as Int64, so text outside the long range
                                // throws and the catch block handles it.
                                lookup_values.luv_id = Convert.ToInt64(dr["luv_id"].ToString());
                            }
                            else lookup_values.luv_id = 0; // In the case of nulls for foreign keys will be zero
                            // Copies the loaded value into oldData, so a later UpdateSqlCommands
                            // audits against what was read from the database.
                            lookup_values.oldData.luv_id = lookup_values.luv_id;
                            if (!Convert.IsDBNull(dr["luv_title_id"]))
                            {
                                lookup_values.luv_title_id = Convert.ToInt64(dr["luv_title_id"].ToString());
                            }
                            else lookup_values.luv_title_id = 0; // In the case of nulls for foreign keys will be zero
                            lookup_values.oldData.luv_title_id = lookup_values.luv_title_id;
                            if (!Convert.IsDBNull(dr["luv_name"]))
                            {
                                lookup_values.luv_name = Convert.ToString(dr["luv_name"].ToString());
                            }
                            else lookup_values.luv_name = null;
                            lookup_values.oldData.luv_name = lookup_values.luv_name;
                            if (!Convert.IsDBNull(dr["luv_desc"]))
                            {
                                lookup_values.luv_desc = Convert.ToString(dr["luv_desc"].ToString());
                            }
                            else lookup_values.luv_desc = null;
                            lookup_values.oldData.luv_desc = lookup_values.luv_desc;
                            if (!Convert.IsDBNull(dr["luv_status"]))
                            {
                                // luv_status is parsed as Int32, so a stored value outside int
                                // range throws here.
                                lookup_values.luv_status = Convert.ToInt32(dr["luv_status"].ToString());
                            }
                            else lookup_values.luv_status = 0; // In the case of nulls for foreign keys will be zero
                            lookup_values.oldData.luv_status = lookup_values.luv_status;

                            // Clears the change flags so the loaded object has no pending changes
                            // for UpdateSqlCommands.
                            lookup_values.ResetChangesFlags();
                        }
                        else
                            lookup_values = null;

                        // The reader is closed only after the row has been copied.
                        dr.Close();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode)
                            MessageBox.Show(ex.Message);

                        if (debugExceptionsMode)
                            throw ex;

                        lookup_values = null;
                        return false;
                    }
                }

                /// <summary>
                /// Loads every row matching the condition into the list, in reader order. No
                /// matches gives an empty list and true. On error false is returned, and the list
                /// keeps any rows already added.
                /// </summary>
                public static bool GetRecords(string condition, out ArrayList lookup_valuesRecords)
                {
                    lookup_valuesRecords = new ArrayList();
                    ClsLookup_values lookup_values;
                    string queryString = @"SELECT * FROM [lookup_values]";
                    queryString = queryString + " WHERE " + condition;
                    try
                    {
                        // Uses the shared sqlEngine instead of opening a new one.
                        if (!sqlEngine.ReadData(queryString, out SqlDataReader dr))
                            throw new Exception("Error in Get function");
                        while (dr.Read())
                        {
                            // A new object is created for each row, so list entries share no
                            // state.
                            lookup_values = new ClsLookup_values();

                            if (!Convert.IsDBNull(dr["luv_id"]))
                            {
                                lookup_values.luv_id = Convert.ToInt64(dr["luv_id"].ToString());
                            }
                            else lookup_values.luv_id = 0; // In the case of nulls for foreign keys will be zero
                            lookup_values.oldData.luv_id = lookup_values.luv_id;
                            if (!Convert.IsDBNull(dr["luv_title_id"]))
                            {
                                lookup_values.luv_title_id = Convert.ToInt64(dr["luv_title_id"].ToString());
                            }
                            else lookup_values.luv_title_id = 0; // In the case of nulls for foreign keys will be zero
                            lookup_values.oldData.luv_title_id = lookup_values.luv_title_id;
                            if (!Convert.IsDBNull(dr["luv_name"]))
                            {
                                lookup_values.luv_name = Convert.ToString(dr["luv_name"].ToString());
                            }
                            else lookup_values.luv_name = null;
                            lookup_values.oldData.luv_name = lookup_values.luv_name;
                            if (!Convert.IsDBNull(dr["luv_desc"]))
                            {
                                lookup_values.luv_desc = Convert.ToString(dr["luv_desc"].ToString());
                            }
                            else lookup_values.luv_desc = null;
                            lookup_values.oldData.luv_desc = lookup_values.luv_desc;
                            if (!Convert.IsDBNull(dr["luv_status"]))
                            {
                                lookup_values.luv_status = Convert.ToInt32(dr["luv_status"].ToString());
                            }
                            else lookup_values.luv_status = 0; // In the case of nulls for foreign keys will be zero
                            lookup_values.oldData.luv_status = lookup_values.luv_status;

                            lookup_values.ResetChangesFlags();
                            lookup_valuesRecords.Add(lookup_values);
                        }
                        dr.Close();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode)
                            MessageBox.Show(ex.Message);

                        if (debugExceptionsMode)
                            throw ex;

                        return false;
                    }
                }
                /// <summary>
                /// Same mapping as GetRecords, but over the whole table with no WHERE clause.
                /// </summary>
                public static bool GetAll(out ArrayList lookup_valuesRecords)
                {
                    lookup_valuesRecords = new ArrayList();
                    ClsLookup_values lookup_values;
                    string queryString = @"SELECT * FROM [lookup_values]";
                    try
                    {
                        if (!sqlEngine.ReadData(queryString, out SqlDataReader dr))
                            throw new Exception("Error in Get function");
                        while (dr.Read())
                        {
                            lookup_values = new ClsLookup_values();

                            if (!Convert.IsDBNull(dr["luv_id"]))
                            {
                                lookup_values.luv_id = Convert.ToInt64(dr["luv_id"].ToString());
                            }
                            else lookup_values.luv_id = 0; // In the case of nulls for foreign keys will be zero
                            lookup_values.oldData.luv_id = lookup_values.luv_id;
                            if (!Convert.IsDBNull(dr["luv_title_id"]))
                            {
                                lookup_values.luv_title_id = Convert.ToInt64(dr["luv_title_id"].ToString());
                            }
                            else lookup_values.luv_title_id = 0; // In the case of nulls for foreign keys will be zero
                            lookup_values.oldData.luv_title_id = lookup_values.luv_title_id;
                            if (!Convert.IsDBNull(dr["luv_name"]))
                            {
                                lookup_values.luv_name = Convert.ToString(dr["luv_name"].ToString());
                            }
                            else lookup_values.luv_name = null;
                            lookup_values.oldData.luv_name = lookup_values.luv_name;
                            if (!Convert.IsDBNull(dr["luv_desc"]))
                            {
                                lookup_values.luv_desc = Convert.ToString(dr["luv_desc"].ToString());
                            }
                            else lookup_values.luv_desc = null;
                            lookup_values.oldData.luv_desc = lookup_values.luv_desc;
                            if (!Convert.IsDBNull(dr["luv_status"]))
                            {
                                lookup_values.luv_status = Convert.ToInt32(dr["luv_status"].ToString());
                            }
                            else lookup_values.luv_status = 0; // In the case of nulls for foreign keys will be zero
                            lookup_values.oldData.luv_status = lookup_values.luv_status;

                            lookup_values.ResetChangesFlags();
                            lookup_valuesRecords.Add(lookup_values);
                        }
                        dr.Close();
                        // When the table is empty, the caller still receives an empty ArrayList,
                        // not null.
                        if (lookup_valuesRecords.Count == 0)
                            lookup_values = null;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode)
                            MessageBox.Show(ex.Message);

                        if (debugExceptionsMode)
                            throw ex;

                        return false;
                    }
                }
            }
        }


        public partial class ClsNotes
        {
            // Relationships
            public System.Collections.ArrayList relationshipChecks = new ArrayList();

            /// <summary>
            /// Runs no property setters, so every change flag keeps its false initializer.
            /// </summary>
            public ClsNotes()
            {

            }

            /// <summary>
            /// Assigning through the property also copies the id into oldData and marks Note_ID as
            /// changed.
            /// </summary>
            public ClsNotes(long Note_ID)
            {
                this.Note_ID = Note_ID;

            }

            /// <summary>
            /// Runs each query in relationshipChecks through sqlEngine.DataExists and stops at the
            /// first one that finds rows, returning true with dependancyExists true. If every query
            /// finds nothing, dependancyExists ends false. The method returns false when DataExists
            /// reports failure or an exception is caught.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                // Starts as true, and this is the value reported when relationshipChecks is empty
                // and the loop never runs.
                dependancyExists = true;
                try
                {
                    foreach (string queryString in relationshipChecks)
                    {
                        if (!sqlEngine.DataExists(queryString, out dependancyExists))
                            return false;
                        if (dependancyExists)
                            return true;
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);

                    if (debugExceptionsMode)
                        throw ex;

                    return false;
                }
            }
            /// <summary>
            /// Default query text for the Notes table. Callers can replace it through
            /// BasicQueryString.
            /// </summary>
            private string basicQueryString = "SELECT * FROM [Notes]";
            public override string ToString()
            {
                return "Notes";
            }

            #region Properties

            public string BasicQueryString
            {
                get
                {
                    return basicQueryString;
                }
                set
                {
                    basicQueryString = value;
                }
            }

            /// <summary>
            /// Each column follows the same pattern: a df_ backing field, a _changed flag cleared
            /// by ResetChangesFlags, and an audit_ flag that starts false.
            /// </summary>
            private long df_Note_ID;
            private bool Note_ID_changed = false;
            private bool audit_Note_ID = false;
            public long Note_ID
            {
                get { return df_Note_ID; }
                // Marks the column changed on every assignment, even when the value is the same,
                // and writes the value into oldData as well. The Note_Type, Note_Branch_Number,
                // Note_Number, Note_Serial and Note_Status setters work the same way.
                set { df_Note_ID = value; oldData.Note_ID = value; Note_ID_changed = true; }
            }
            private short df_Note_Type;
            private bool Note_Type_changed = false;
            private bool audit_Note_Type = false;
            public short Note_Type
            {
                get { return df_Note_Type; }
                set { df_Note_Type = value; oldData.Note_Type = value; Note_Type_changed = true; }
            }
            private long df_Note_Branch_Number;
            private bool Note_Branch_Number_changed = false;
            private bool audit_Note_Branch_Number = false;
            public long Note_Branch_Number
            {
                get { return df_Note_Branch_Number; }
                set { df_Note_Branch_Number = value; oldData.Note_Branch_Number = value; Note_Branch_Number_changed = true; }
            }
            private long df_Note_Number;
            private bool Note_Number_changed = false;
            private bool audit_Note_Number = false;
            public long Note_Number
            {
                get { return df_Note_Number; }
                set { df_Note_Number = value; oldData.Note_Number = value; Note_Number_changed = true; }
            }
            private long df_Note_Serial;
            private bool Note_Serial_changed = false;
            private bool audit_Note_Serial = false;
            public long Note_Serial
            {
                get { return df_Note_Serial; }
                set { df_Note_Serial = value; oldData.Note_Serial = value; Note_Serial_changed = true; }
            }
            private DateTime df_Note_Date;
            private bool Note_Date_changed = false;
            private bool audit_Note_Date = false;
            public DateTime Note_Date
            {
                get { return df_Note_Date; }
                // Unlike the numeric setters, this one compares against oldData first, so
                // assigning the value already held changes nothing and leaves the flag as it was.
                // Note_Description, Note_Entity and Note_Module follow the same rule.
                set { if (!oldData.Note_Date.Equals(value)) { df_Note_Date = value; oldData.Note_Date = value; Note_Date_changed = true; } }
            }
            private string df_Note_Description;
            private bool Note_Description_changed = false;
            private bool audit_Note_Description = false;
            public string Note_Description
            {
                get { return df_Note_Description; }
                // String != compares by value, and null and "" count as different. Changing null
                // to "" therefore sets the flag.
                set { if (oldData.Note_Description != value) { df_Note_Description = value; oldData.Note_Description = value; Note_Description_changed = true; } }
            }
            private short df_Note_Status;
            private bool Note_Status_changed = false;
            private bool audit_Note_Status = false;
            public short Note_Status
            {
                get { return df_Note_Status; }
                set { df_Note_Status = value; oldData.Note_Status = value; Note_Status_changed = true; }
            }
            /// <summary>
            /// Nullable, so a database NULL stays null here instead of becoming zero.
            /// </summary>
            private long? df_Note_Entity;
            private bool Note_Entity_changed = false;
            private bool audit_Note_Entity = false;
            public long? Note_Entity
            {
                get { return df_Note_Entity; }
                set
                {
                    // Lifted comparison treats null and 0 as different. Changing null to 0 sets
                    // the flag, while assigning null again when the field already holds null does
                    // nothing.
                    if (oldData.Note_Entity != value)
                    {
                        df_Note_Entity = value;
                        oldData.Note_Entity = value;
                        Note_Entity_changed = true;
                    }
                }
            }
            private int? df_Note_Module;
            private bool Note_Module_changed = false;
            private bool audit_Note_Module = false;
            public int? Note_Module
            {
                get { return df_Note_Module; }
                set
                {
                    if (oldData.Note_Module != value)
                    {
                        df_Note_Module = value;
                        oldData.Note_Module = value;
                        Note_Module_changed = true;
                    }
                }
            }

            #endregion

            /// <summary>
            /// Snapshot written by the property setters and the loaders. The comparing setters read
            /// it to detect a real change.
            /// </summary>
            private OldData oldData = new OldData();

            #region Methods

            /// <summary>
            /// Clears every column's change flag without touching the values or oldData. The
            /// loaders call it last because their property assignments set the flags.
            /// </summary>
            public void ResetChangesFlags()
            {
                Note_ID_changed = false;
                Note_Type_changed = false;
                Note_Branch_Number_changed = false;
                Note_Number_changed = false;
                Note_Serial_changed = false;
                Note_Date_changed = false;
                Note_Description_changed = false;
                Note_Status_changed = false;
                Note_Entity_changed = false;
                Note_Module_changed = false;
            }

            /// <summary>
            /// Reads the next row from a reader the caller opened and still owns. The reader is not
            /// closed here, so repeated calls walk the result set one row per call. It returns true
            /// with Notes null once rows run out, and false with null on error.
            /// </summary>
            public bool GetRecord(SqlDataReader dr, out ClsNotes Notes)
            {
                Notes = new ClsNotes();
                try
                {
                    if (dr.Read())
                    {
                        // On DBNull, the non-nullable numeric columns become 0, Note_Date becomes
                        // default(DateTime), Note_Description becomes null, and the nullable
                        // Note_Entity and Note_Module stay null.
                        if (!Convert.IsDBNull(dr["Note_ID"]))
                        {
                            Notes.Note_ID = Convert.ToInt64(dr["Note_ID"].ToString());
                        }
                        else Notes.Note_ID = 0; // In the case of nulls for foreign keys will be zero
                        Notes.oldData.Note_ID = Notes.Note_ID;
                        if (!Convert.IsDBNull(dr["Note_Type"]))
                        {
                            // Note_Type is parsed as Int16, so a value outside -32768 to 32767
                            // throws and the method returns false with Notes null, unless the
                            // exception is rethrown.
                            Notes.Note_Type = Convert.ToInt16(dr["Note_Type"].ToString());
                        }
                        else Notes.Note_Type = 0; // In the case of nulls for foreign keys will be zero
                        Notes.oldData.Note_Type = Notes.Note_Type;
                        if (!Convert.IsDBNull(dr["Note_Branch_Number"]))
                        {
                            Notes.Note_Branch_Number = Convert.ToInt64(dr["Note_Branch_Number"].ToString());
                        }
                        else Notes.Note_Branch_Number = 0; // In the case of nulls for foreign keys will be zero
                        Notes.oldData.Note_Branch_Number = Notes.Note_Branch_Number;
                        if (!Convert.IsDBNull(dr["Note_Number"]))
                        {
                            Notes.Note_Number = Convert.ToInt64(dr["Note_Number"].ToString());
                        }
                        else Notes.Note_Number = 0; // In the case of nulls for foreign keys will be zero
                        Notes.oldData.Note_Number = Notes.Note_Number;
                        if (!Convert.IsDBNull(dr["Note_Serial"]))
                        {
                            Notes.Note_Serial = Convert.ToInt64(dr["Note_Serial"].ToString());
                        }
                        else Notes.Note_Serial = 0; // In the case of nulls for foreign keys will be zero
                        Notes.oldData.Note_Serial = Notes.Note_Serial;
                        if (!Convert.IsDBNull(dr["Note_Date"]))
                        {
                            // The date is parsed back from its string form using the current
                            // culture.
                            Notes.Note_Date = Convert.ToDateTime(dr["Note_Date"].ToString());
                        }
                        else Notes.Note_Date = default(DateTime);
                        Notes.oldData.Note_Date = Notes.Note_Date;
                        if (!Convert.IsDBNull(dr["Note_Description"]))
                        {
                            Notes.Note_Description = Convert.ToString(dr["Note_Description"].ToString());
                        }
                        else Notes.Note_Description = null;
                        Notes.oldData.Note_Description = Notes.Note_Description;
                        if (!Convert.IsDBNull(dr["Note_Status"]))
                        {
                            // Note_Status is parsed as Int16 as well, with the same range limit as
                            // Note_Type.
                            Notes.Note_Status = Convert.ToInt16(dr["Note_Status"].ToString());
                        }
                        else Notes.Note_Status = 0; // In the case of nulls for foreign keys will be zero
                        Notes.oldData.Note_Status = Notes.Note_Status;
                        if (!Convert.IsDBNull(dr["Note_Entity"]))
                        {
                            Notes.Note_Entity = Convert.ToInt64(dr["Note_Entity"].ToString());
                        }
                        else Notes.Note_Entity = default(long?);
                        Notes.oldData.Note_Entity = Notes.Note_Entity;
                        if (!Convert.IsDBNull(dr["Note_Module"]))
                        {
                            Notes.Note_Module = Convert.ToInt32(dr["Note_Module"].ToString());
                        }
                        else Notes.Note_Module = default(int?);
                        Notes.oldData.Note_Module = Notes.Note_Module;

                        // The flags are cleared last, so the loaded object reports no changes.
                        Notes.ResetChangesFlags();

                    }
                    else
                        Notes = null;

                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);

                    if (debugExceptionsMode)
                        throw ex;

                    Notes = null;
                    return false;
                }
            }

            /// <summary>
            /// Same row mapping as the reader overload, but it builds SELECT * FROM [Notes] WHERE
            /// plus the condition, opens its own SqlEngine from connectionString, and closes the
            /// reader itself. No match gives true with Notes null.
            /// </summary>
            public bool GetRecord(string condition, out ClsNotes Notes)
            {
                string queryString = @"SELECT * FROM [Notes]";
                queryString += " WHERE " + condition;

                Notes = new ClsNotes();
                SqlEngine sqlEngine;
                try
                {
                    sqlEngine = new SqlEngine(connectionString);

                    if (!sqlEngine.ReadData(queryString, out SqlDataReader dr))
                        throw new Exception("Error in Get function");
                    // Only the first matching row is read, and any others are ignored.
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["Note_ID"]))
                        {
                            Notes.Note_ID = Convert.ToInt64(dr["Note_ID"].ToString());
                        }
                        else Notes.Note_ID = 0; // In the case of nulls for foreign keys will be zero
                        Notes.oldData.Note_ID = Notes.Note_ID;
                        if (!Convert.IsDBNull(dr["Note_Type"]))
                        {
                            Notes.Note_Type = Convert.ToInt16(dr["Note_Type"].ToString());
                        }
                        else Notes.Note_Type = 0; // In the case of nulls for foreign keys will be zero
                        Notes.oldData.Note_Type = Notes.Note_Type;
                        if (!Convert.IsDBNull(dr["Note_Branch_Number"]))
                        {
                            Notes.Note_Branch_Number = Convert.ToInt64(dr["Note_Branch_Number"].ToString());
                        }
                        else Notes.Note_Branch_Number = 0; // In the case of nulls for foreign keys will be zero
                        Notes.oldData.Note_Branch_Number = Notes.Note_Branch_Number;
                        if (!Convert.IsDBNull(dr["Note_Number"]))
                        {
                            Notes.Note_Number = Convert.ToInt64(dr["Note_Number"].ToString());
                        }
                        else Notes.Note_Number = 0; // In the case of nulls for foreign keys will be zero
                        Notes.oldData.Note_Number = Notes.Note_Number;
                        if (!Convert.IsDBNull(dr["Note_Serial"]))
                        {
                            Notes.Note_Serial = Convert.ToInt64(dr["Note_Serial"].ToString());
                        }
                        else Notes.Note_Serial = 0; // In the case of nulls for foreign keys will be zero
                        Notes.oldData.Note_Serial = Notes.Note_Serial;
                        if (!Convert.IsDBNull(dr["Note_Date"]))
                        {
                            Notes.Note_Date = Convert.ToDateTime(dr["Note_Date"].ToString());
                        }
                        else Notes.Note_Date = default(DateTime);
                        Notes.oldData.Note_Date = Notes.Note_Date;
                        if (!Convert.IsDBNull(dr["Note_Description"]))
                        {
                            Notes.Note_Description = Convert.ToString(dr["Note_Description"].ToString());
                        }
                        else Notes.Note_Description = null;
                        Notes.oldData.Note_Description = Notes.Note_Description;
                        if (!Convert.IsDBNull(dr["Note_Status"]))
                        {
                            Notes.Note_Status = Convert.ToInt16(dr["Note_Status"].ToString());
                        }
                        else Notes.Note_Status = 0; // In the case of nulls for foreign keys will be zero
                        Notes.oldData.Note_Status = Notes.Note_Status;
                        if (!Convert.IsDBNull(dr["Note_Entity"]))
                        {
                            Notes.Note_Entity = Convert.ToInt64(dr["Note_Entity"].ToString());
                        }
                        else Notes.Note_Entity = default(long?);
                        Notes.oldData.Note_Entity = Notes.Note_Entity;
                        if (!Convert.IsDBNull(dr["Note_Module"]))
                        {
                            Notes.Note_Module = Convert.ToInt32(dr["Note_Module"].ToString());
                        }
                        else Notes.Note_Module = default(int?);
                        Notes.oldData.Note_Module = Notes.Note_Module;

                        Notes.ResetChangesFlags();

                    }
                    else
                        Notes = null;

                    // The reader is closed only after the row has been copied into Notes.
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);

                    if (debugExceptionsMode)
                        throw ex;

                    Notes = null;
                    return false;
                }
            }

            #endregion
        }
    }
}
