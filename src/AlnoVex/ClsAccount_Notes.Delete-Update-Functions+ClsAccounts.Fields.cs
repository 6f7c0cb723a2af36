/*
 * Persists Account_Notes rows through SQL text built from strings and writes per-column audit
 * entries around each change. It also declares the field, change-flag and audit-flag state for the
 * accounts record class. Delete and Update run their statement at once through the shared
 * sqlEngine. DeleteSqlCommands and UpdateSqlCommands instead append the same statement, any
 * replication commands and the audit inserts to caller-owned transactions and parameters lists for
 * a later batch. The Functions loaders fill objects from a SqlDataReader, copy each value into
 * oldData and reset the change flags so a loaded object has nothing pending. Errors turn into a
 * false return unless the debug flags show or rethrow them.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using GenericDBEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using AlnoVex;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsAccount_Notes
        {
            // Basic life-cycle functions
            public bool Delete()
            {
                // Audit logs for Delete
                ClsAudit_actions audit_action;
                // Delete collects one audit log per audited column before it issues the DELETE. A
                // log is built only when the global audit switch, the table switch
                // audit_Account_Notes and that column's own flag are all true. Each log carries
                // the Delete action type and an empty new value. The logs stay in memory and are
                // stored only after the DELETE succeeds, so a failed delete writes no audit rows.
                ClsAudit_logs audit_log;
                long audit_rec_id = 0;
                ArrayList new_audit_logs = new ArrayList();
                // The rec id is the current An_ID, so every log built for this delete points at
                // the same row.
                audit_rec_id = An_ID;
                if (audit)
                {
                    if (audit_Account_Notes)
                    {
                        if (audit_An_ID)
                        {
                            audit_action = new ClsAudit_actions();
                            // The lookup replaces audit_action with the action row for this table
                            // and column, and its act_key ties the log to that action. These
                            // lookups run before the try block, so the catch below does not cover
                            // them.
                            audit_action.GetRecord("act_table_name='Account_Notes' AND act_column_name='An_ID'", out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = DateTime.Now;
                            audit_log.log_rec_id = audit_rec_id;
                            new_audit_logs.Add(audit_log);
                        }
                    }
                }
                // Each audited column repeats the same three-level check and builds its own log;
                // with all four column flags on, one deleted row yields four logs.
                if (audit)
                {
                    if (audit_Account_Notes)
                    {
                        if (audit_An_Note_ID)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='Account_Notes' AND act_column_name='An_Note_ID'", out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = DateTime.Now;
                            audit_log.log_rec_id = audit_rec_id;
                            new_audit_logs.Add(audit_log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_Account_Notes)
                    {
                        if (audit_An_Account_ID)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='Account_Notes' AND act_column_name='An_Account_ID'", out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = DateTime.Now;
                            audit_log.log_rec_id = audit_rec_id;
                            new_audit_logs.Add(audit_log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_Account_Notes)
                    {
                        if (audit_An_Amount)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='Account_Notes' AND act_column_name='An_Amount'", out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = DateTime.Now;
                            audit_log.log_rec_id = audit_rec_id;
                            new_audit_logs.Add(audit_log);
                        }
                    }
                }
                // The condition is built with a trailing ' AND ' and then cut by five characters,
                // the length of ' AND '. For An_ID 42, 'DELETE FROM [Account_Notes] WHERE
                // An_ID='42' AND ' becomes 'DELETE FROM [Account_Notes] WHERE An_ID='42''.
                string sqlDeleteString = "DELETE FROM [Account_Notes] WHERE " +
                "An_ID='" + An_ID.ToString() + "' AND ";
                sqlDeleteString = sqlDeleteString.Substring(0, sqlDeleteString.Length - 5);
                try
                {
                    // A false result from NonQueryCommand is turned into an exception, so it takes
                    // the same catch path as a thrown error and the method returns false without
                    // replicating or auditing.
                    if (!sqlEngine.NonQueryCommand(sqlDeleteString))
                        throw new Exception("Error in Delete function");
                    ResetChangesFlags();
                    // Replication needs both this class's static replicationActive and the outer
                    // ClsValdaren_db1.replicationActive. The unqualified name resolves to the
                    // nested class's own field, so turning off either switch stops replication.
                    // The same DELETE text is passed on.
                    if (replicationActive)
                        if (ClsValdaren_db1.replicationActive)
                            Replicate(sqlDeleteString);
                    // Audit logs are written one at a time after the delete, and
                    // Application.DoEvents lets the Windows Forms message loop run between the
                    // inserts.
                    foreach (ClsAudit_logs log in new_audit_logs)
                    {
                        Application.DoEvents();
                        log.Add();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // Failures show a message box only in debugMode and are rethrown only in
                    // debugExceptionsMode; otherwise control falls through to return false.
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                return false;
            }

            /// <summary>
            /// DeleteSqlCommands builds the same audit logs and DELETE text as Delete but runs
            /// nothing. It appends each command to the caller's transactions list and, at the same
            /// index, an argument list to parameters, so the two lists must stay the same length.
            /// The caller executes the batch later. Unlike Delete, this method does not reset the
            /// change flags.
            /// </summary>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // Audit logs for Delete
                ClsAudit_actions audit_action;
                ClsAudit_logs audit_log;
                long audit_rec_id = 0;
                ArrayList new_audit_logs = new ArrayList();
                // The rec id is taken from An_ID when the commands are queued, so all queued audit
                // rows refer to the key the object holds at that moment.
                audit_rec_id = An_ID;
                if (audit)
                {
                    if (audit_Account_Notes)
                    {
                        // The same switch chain as in Delete decides whether this column gets a
                        // Delete log.
                        if (audit_An_ID)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='Account_Notes' AND act_column_name='An_ID'", out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = DateTime.Now;
                            audit_log.log_rec_id = audit_rec_id;
                            new_audit_logs.Add(audit_log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_Account_Notes)
                    {
                        if (audit_An_Note_ID)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='Account_Notes' AND act_column_name='An_Note_ID'", out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = DateTime.Now;
                            audit_log.log_rec_id = audit_rec_id;
                            new_audit_logs.Add(audit_log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_Account_Notes)
                    {
                        if (audit_An_Account_ID)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='Account_Notes' AND act_column_name='An_Account_ID'", out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = DateTime.Now;
                            audit_log.log_rec_id = audit_rec_id;
                            new_audit_logs.Add(audit_log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_Account_Notes)
                    {
                        if (audit_An_Amount)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='Account_Notes' AND act_column_name='An_Amount'", out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = DateTime.Now;
                            audit_log.log_rec_id = audit_rec_id;
                            new_audit_logs.Add(audit_log);
                        }
                    }
                }
                string sqlDeleteString = "DELETE FROM [Account_Notes] WHERE " +
                "An_ID='" + An_ID.ToString() + "' AND ";
                // The same five-character trim as in Delete leaves only the An_ID condition.
                sqlDeleteString = sqlDeleteString.Substring(0, sqlDeleteString.Length - 5);
                try
                {
                    // The DELETE is queued first, then any replication commands, then the audit
                    // inserts, so a batch run in list order stores the audit rows after the
                    // delete.
                    transactions.Add(sqlDeleteString);
                    // The DELETE has no parameters, but an empty ArrayList is still added so that
                    // each entry in transactions has a matching entry in parameters.
                    parameters.Add(new ArrayList());
                    // Both static replication switches must be on; ReplicateSqlCommands appends to
                    // the same two lists instead of running anything.
                    if (replicationActive)
                        if (ClsValdaren_db1.replicationActive)
                            ReplicateSqlCommands(sqlDeleteString, ref transactions, ref parameters);
                    // AddSqlCommands appends each log's insert to the caller's lists rather than
                    // writing it now.
                    foreach (ClsAudit_logs log in new_audit_logs)
                        log.AddSqlCommands(ref transactions, ref parameters);
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    // Outside debugExceptionsMode, an error here returns false, and the lists may
                    // already hold the entries appended before the failure.
                    if (debugExceptionsMode)
                        throw ex;
                }
                return false;
            }

            /// <summary>
            /// Update writes only the columns whose changed flag is set, takes their values from
            /// the df_ backing fields, and queues an audit log for each changed column that passes
            /// the audit switches. On success it copies the current values into oldData, resets the
            /// flags, replicates and then stores the logs.
            /// </summary>
            public bool Update()
            {
                string sqlUpdateString = "UPDATE [Account_Notes] SET ";
                ClsAudit_actions audit_action;
                ClsAudit_logs audit_log;
                ArrayList new_audit_logs = new ArrayList();
                // The audit rec id and the WHERE condition both use df_An_ID, the key value the
                // object holds when Update runs.
                long audit_rec_id = df_An_ID;
                ArrayList sqlParameters = new ArrayList();
                MemoryStream stream = new MemoryStream();
                try
                {
                    // sqlLine gathers 'column=value,' pieces in a fixed column order, and the
                    // values are written as N'...' literals built from ToString.
                    string sqlLine = "";
                    if (An_ID_changed)
                    {
                        sqlLine += "An_ID=N'" + df_An_ID.ToString() + "',";
                        if (audit)
                        {
                            if (audit_Account_Notes)
                            {
                                if (audit_An_ID)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='Account_Notes' AND act_column_name='An_ID'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    // The action type is chosen from the string form of the
                                    // values. A new value of '0' logs Delete; otherwise an old
                                    // value of '0' logs Insert; otherwise the log is Update. For
                                    // example, An_ID going from 0 to 42 logs Insert, from 42 to 0
                                    // logs Delete, and from 42 to 43 logs Update.
                                    if (df_An_ID.ToString() == "0")
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.An_ID.ToString() == "0")
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    // The log records the property's string form as the new value;
                                    // no old value is set on the log.
                                    audit_log.log_new_value = An_ID.ToString();
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = audit_rec_id;
                                    audit_log.log_time = DateTime.Now;
                                    new_audit_logs.Add(audit_log);
                                }
                            }
                        }
                    }
                    // An_Note_ID follows the same pattern: the SET piece is added only when its
                    // flag is set, and the log only when all three audit switches are on.
                    if (An_Note_ID_changed)
                    {
                        sqlLine += "An_Note_ID=N'" + df_An_Note_ID.ToString() + "',";
                        if (audit)
                        {
                            if (audit_Account_Notes)
                            {
                                if (audit_An_Note_ID)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='Account_Notes' AND act_column_name='An_Note_ID'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    // With an old An_Note_ID of 15, changing it to 0 logs Delete
                                    // and changing it to 20 logs Update.
                                    if (df_An_Note_ID.ToString() == "0")
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.An_Note_ID.ToString() == "0")
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log.log_new_value = An_Note_ID.ToString();
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = audit_rec_id;
                                    audit_log.log_time = DateTime.Now;
                                    new_audit_logs.Add(audit_log);
                                }
                            }
                        }
                    }
                    if (An_Account_ID_changed)
                    {
                        sqlLine += "An_Account_ID=N'" + df_An_Account_ID.ToString() + "',";
                        if (audit)
                        {
                            if (audit_Account_Notes)
                            {
                                if (audit_An_Account_ID)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='Account_Notes' AND act_column_name='An_Account_ID'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    // With a stored An_Account_ID of 0, any nonzero new value is
                                    // logged as Insert.
                                    if (df_An_Account_ID.ToString() == "0")
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.An_Account_ID.ToString() == "0")
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log.log_new_value = An_Account_ID.ToString();
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = audit_rec_id;
                                    audit_log.log_time = DateTime.Now;
                                    new_audit_logs.Add(audit_log);
                                }
                            }
                        }
                    }
                    if (An_Amount_changed)
                    {
                        // An_Amount is nullable, so an empty value writes the bare keyword NULL
                        // instead of a quoted literal. A value of 5 gives An_Amount=N'5', and null
                        // gives An_Amount=NULL.
                        sqlLine += "An_Amount=" + (df_An_Amount.HasValue ? "N'" + df_An_Amount.ToString() + "'" : "NULL") + ",";
                        if (audit)
                        {
                            if (audit_Account_Notes)
                            {
                                if (audit_An_Amount)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='Account_Notes' AND act_column_name='An_Amount'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    // A null amount's ToString is an empty string, which never
                                    // equals '0'. So clearing the amount to null logs Update, and
                                    // setting it from null to 5 also logs Update rather than
                                    // Insert. Only an amount that prints as exactly '0' reaches
                                    // the Delete or Insert branches.
                                    if (df_An_Amount.ToString() == "0")
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.An_Amount.ToString() == "0")
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log.log_new_value = An_Amount.ToString();
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = audit_rec_id;
                                    audit_log.log_time = DateTime.Now;
                                    new_audit_logs.Add(audit_log);
                                }
                            }
                        }
                    }
                    // With no changed flag the SET list is empty, so the method reports success
                    // without running SQL, replicating or storing logs.
                    if (sqlLine == "")
                        return true;
                    sqlUpdateString += sqlLine;
                    // Every piece ends with a comma, so the last comma is cut. For key 7, changing
                    // An_Note_ID to 15 and clearing An_Amount yields UPDATE [Account_Notes] SET
                    // An_Note_ID=N'15',An_Amount=NULL WHERE An_ID='7'.
                    if (sqlUpdateString[sqlUpdateString.Length - 1] == ',')
                        sqlUpdateString = sqlUpdateString.Substring(0, sqlUpdateString.Length - 1);
                    // The condition uses the same build-and-trim pattern with ' AND ' as the
                    // delete, leaving ' WHERE An_ID='7''.
                    string sqlConditionString = " WHERE ";
                    sqlConditionString += "An_ID='" + df_An_ID.ToString() + "' AND ";
                    sqlConditionString = sqlConditionString.Substring(0, sqlConditionString.Length - 5);
                    sqlUpdateString += sqlConditionString;
                    // The plain overload runs when no SQL parameters were collected and the
                    // parameterised overload otherwise; in both cases a false result becomes an
                    // exception.
                    if (sqlParameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(sqlUpdateString))
                            throw new Exception("Error in Update function");
                    }
                    else
                        if (!sqlEngine.NonQueryCommand(sqlUpdateString, sqlParameters))
                            throw new Exception("Error in Update function");
                    // oldData is brought up to date only after the UPDATE succeeds, so the next
                    // Update compares against the stored values when it chooses Insert, Update or
                    // Delete for the audit.
                    oldData.An_ID = An_ID;
                    oldData.An_Note_ID = An_Note_ID;
                    oldData.An_Account_ID = An_Account_ID;
                    oldData.An_Amount = An_Amount;
                    ResetChangesFlags();
                    // Replication again needs both static switches and uses the overload that
                    // matches whether a parameter list was collected.
                    if (replicationActive)
                        if (ClsValdaren_db1.replicationActive)
                        {
                            if (sqlParameters.Count == 0)
                                Replicate(sqlUpdateString); 
                            else
                                Replicate(sqlUpdateString, sqlParameters);
                        }
                    // Logs are stored only after the write and replication succeed, and DoEvents
                    // runs between inserts to keep the UI responsive.
                    foreach (ClsAudit_logs log in new_audit_logs)
                    {
                        Application.DoEvents();
                        log.Add();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    // Outside debugExceptionsMode the error is swallowed. If it came from the
                    // UPDATE itself, oldData and the change flags are left as they were, so a
                    // retry resends the same columns.
                    if (debugExceptionsMode)
                        throw ex;
                }
                return false;
            }

            /// <summary>
            /// UpdateSqlCommands builds the same SET list, condition and audit logs as Update.
            /// Instead of running the statement, it appends it and its parameter list at matching
            /// positions in the caller's transactions and parameters. With no changed flag it
            /// appends nothing and returns true.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string sqlUpdateString = "UPDATE [Account_Notes] SET ";
                ClsAudit_actions audit_action;
                ClsAudit_logs audit_log;
                ArrayList new_audit_logs = new ArrayList();
                long audit_rec_id = df_An_ID;
                ArrayList sqlParameters = new ArrayList();
                MemoryStream stream = new MemoryStream();
                try
                {
                    string sqlLine = "";
                    if (An_ID_changed)
                    {
                        sqlLine += "An_ID=N'" + df_An_ID.ToString() + "',";
                        if (audit)
                        {
                            if (audit_Account_Notes)
                            {
                                if (audit_An_ID)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='Account_Notes' AND act_column_name='An_ID'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    // The audit type follows the same zero-string rule as in
                                    // Update: a new value of '0' logs Delete, an old value of '0'
                                    // logs Insert, and anything else logs Update.
                                    if (df_An_ID.ToString() == "0")
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.An_ID.ToString() == "0")
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log.log_new_value = An_ID.ToString();
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = audit_rec_id;
                                    audit_log.log_time = DateTime.Now;
                                    new_audit_logs.Add(audit_log);
                                }
                            }
                        }
                    }
                    if (An_Note_ID_changed)
                    {
                        sqlLine += "An_Note_ID=N'" + df_An_Note_ID.ToString() + "',";
                        if (audit)
                        {
                            if (audit_Account_Notes)
                            {
                                if (audit_An_Note_ID)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='Account_Notes' AND act_column_name='An_Note_ID'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    if (df_An_Note_ID.ToString() == "0")
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.An_Note_ID.ToString() == "0")
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log.log_new_value = An_Note_ID.ToString();
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = audit_rec_id;
                                    audit_log.log_time = DateTime.Now;
                                    new_audit_logs.Add(audit_log);
                                }
                            }
                        }
                    }
                    if (An_Account_ID_changed)
                    {
                        sqlLine += "An_Account_ID=N'" + df_An_Account_ID.ToString() + "',";
                        if (audit)
                        {
                            if (audit_Account_Notes)
                            {
                                if (audit_An_Account_ID)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='Account_Notes' AND act_column_name='An_Account_ID'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    if (df_An_Account_ID.ToString() == "0")
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.An_Account_ID.ToString() == "0")
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log.log_new_value = An_Account_ID.ToString();
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = audit_rec_id;
                                    audit_log.log_time = DateTime.Now;
                                    new_audit_logs.Add(audit_log);
                                }
                            }
                        }
                    }
                    if (An_Amount_changed)
                    {
                        // A null amount is written as NULL, and any other value as an N'...'
                        // literal of its string form.
                        sqlLine += "An_Amount=" + (df_An_Amount.HasValue ? "N'" + df_An_Amount.ToString() + "'" : "NULL") + ",";
                        if (audit)
                        {
                            if (audit_Account_Notes)
                            {
                                if (audit_An_Amount)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='Account_Notes' AND act_column_name='An_Amount'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    // As in Update, a null amount prints as an empty string, so
                                    // moving to or from null logs Update.
                                    if (df_An_Amount.ToString() == "0")
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.An_Amount.ToString() == "0")
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log.log_new_value = An_Amount.ToString();
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = audit_rec_id;
                                    audit_log.log_time = DateTime.Now;
                                    new_audit_logs.Add(audit_log);
                                }
                            }
                        }
                    }
                    // When nothing changed, no entry is added to either list, so the caller's
                    // batch is left untouched.
                    if (sqlLine == "")
                        return true;
                    sqlUpdateString += sqlLine;
                    if (sqlUpdateString[sqlUpdateString.Length - 1] == ',')
                        sqlUpdateString = sqlUpdateString.Substring(0, sqlUpdateString.Length - 1);
                    string sqlConditionString = " WHERE ";
                    sqlConditionString += "An_ID='" + df_An_ID.ToString() + "' AND ";
                    sqlConditionString = sqlConditionString.Substring(0, sqlConditionString.Length - 5);
                    sqlUpdateString += sqlConditionString;
                    // The statement and its parameter list are appended at the same index, which
                    // keeps transactions and parameters aligned for the caller.
                    transactions.Add(sqlUpdateString);
                    parameters.Add(sqlParameters);
                    // Unlike Update, oldData is synced and the change flags are reset as soon as
                    // the command is queued, before the batch runs. If the caller's batch later
                    // fails, the object no longer records which columns were pending.
                    oldData.An_ID = An_ID;
                    oldData.An_Note_ID = An_Note_ID;
                    oldData.An_Account_ID = An_Account_ID;
                    oldData.An_Amount = An_Amount;
                    ResetChangesFlags();
                    if (replicationActive)
                        if (ClsValdaren_db1.replicationActive)
                        {
                            // Replication commands go after the UPDATE and before the audit
                            // inserts, keeping the list order update, replication, audit.
                            if (sqlParameters.Count == 0)
                                ReplicateSqlCommands(sqlUpdateString, ref transactions, ref parameters); 
                            else
                                ReplicateSqlCommands(sqlUpdateString, sqlParameters, ref transactions, ref parameters);
                        }
                    foreach (ClsAudit_logs log in new_audit_logs)
                    {
                        Application.DoEvents();
                        // Each log's insert is appended to the same two lists, so it runs in the
                        // caller's batch rather than now.
                        log.AddSqlCommands(ref transactions, ref parameters);
                    }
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

            // Old Data Structure
            [Serializable]
            private class OldData
            {
                /// <summary>
                /// OldData holds the last loaded or saved value of each column. The Update paths
                /// read it to choose the audit action type and refresh it after writing. While a
                /// key still holds its default of 0, a nonzero change to that key logs Insert.
                /// </summary>
                public long An_ID = 0;
                public long An_Note_ID = 0;
                public long An_Account_ID = 0;
                /// <summary>
                /// The amount defaults to null, to match the nullable column; its string form is
                /// empty, not '0'.
                /// </summary>
                public Double? An_Amount = null;
            }

            /// <summary>
            /// Table-wide audit switch shared by every instance; when it is false, none of the
            /// per-column audit flags produce logs.
            /// </summary>
            public static bool audit_Account_Notes = true;
            /// <summary>
            /// Table-wide replication switch. Inside this class it hides the outer class's field of
            /// the same name, and both must be true for commands to be replicated.
            /// </summary>
            public static bool replicationActive = true;


            // Column names
            public static class Column_Names
            {
                /// <summary>
                /// These properties return the bare column names, which can be used to build the
                /// raw condition strings the Functions loaders take.
                /// </summary>
                public static string An_ID
                { get { return "An_ID"; } }
                public static string An_Note_ID
                { get { return "An_Note_ID"; } }
                public static string An_Account_ID
                { get { return "An_Account_ID"; } }
                public static string An_Amount
                { get { return "An_Amount"; } }
            }

            public static class Functions
            {
                /// <summary>
                /// GetRecord appends the condition verbatim after WHERE, so the caller supplies a
                /// complete SQL predicate such as An_ID=7. Unlike the other loaders, it opens its
                /// own SqlEngine from connectionString. Only the first row read is used, even if
                /// the condition matches several.
                /// </summary>
                public static bool GetRecord(string condition, out ClsAccount_Notes Account_Notes)
                {
                    Account_Notes = new ClsAccount_Notes();
                    string sqlSelectString = "SELECT * FROM [Account_Notes]";
                    sqlSelectString += " WHERE " + condition;
                    try
                    {
                        SqlEngine sqlEngine = new SqlEngine(connectionString);
                        SqlDataReader reader;
                        if (!sqlEngine.ReadData(sqlSelectString, out reader))
                            throw new Exception("Error in Get function");
                        // Each column is read as text and converted. A database NULL becomes 0 for
                        // the id columns and null for the amount. Each value is copied into
                        // oldData so that later audits compare against what was loaded. The flags
                        // are reset last, after all assignments, so the object starts with no
                        // pending changes.
                        if (reader.Read())
                        {
                            // Check if column value is null
                            if (!Convert.IsDBNull(reader["An_ID"]))
                                Account_Notes.An_ID = Convert.ToInt64(reader["An_ID"].ToString());
                            else
                                Account_Notes.An_ID = 0;
                            // Old Data value
                            Account_Notes.oldData.An_ID = Account_Notes.An_ID;
                            // Check if column value is null
                            if (!Convert.IsDBNull(reader["An_Note_ID"]))
                                Account_Notes.An_Note_ID = Convert.ToInt64(reader["An_Note_ID"].ToString());
                            else
                                Account_Notes.An_Note_ID = 0;
                            // Old Data value
                            Account_Notes.oldData.An_Note_ID = Account_Notes.An_Note_ID;
                            // Check if column value is null
                            if (!Convert.IsDBNull(reader["An_Account_ID"]))
                                Account_Notes.An_Account_ID = Convert.ToInt64(reader["An_Account_ID"].ToString());
                            else
                                Account_Notes.An_Account_ID = 0;
                            // Old Data value
                            Account_Notes.oldData.An_Account_ID = Account_Notes.An_Account_ID;
                            // Check if column value is null
                            if (!Convert.IsDBNull(reader["An_Amount"]))
                                Account_Notes.An_Amount = Convert.ToDouble(reader["An_Amount"].ToString());
                            else
                                Account_Notes.An_Amount = null;
                            // Old Data value
                            Account_Notes.oldData.An_Amount = Account_Notes.An_Amount;
                            // Reset changed fields
                            Account_Notes.ResetChangesFlags();
                        }
                        else
                            Account_Notes = null;
                        // The result combines the return value and the out value: true with an
                        // object when a row matched, true with null when none did, and false with
                        // null after an error.
                        reader.Close();
                        return true;
                    } 
                    catch (Exception ex)
                    {
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw ex;
                    }
                    Account_Notes = null;
                    return false;
                }

                public static bool GetRecords(string condition, out ArrayList Account_NotesRecords)
                {
                    // The list is created before the query, so a successful query with no match
                    // returns an empty list rather than null. If reading fails part way through,
                    // the rows already mapped stay in the list when false is returned.
                    Account_NotesRecords = new ArrayList();
                    ClsAccount_Notes Account_Notes;
                    string sqlSelectString = "SELECT * FROM [Account_Notes]";
                    sqlSelectString += " WHERE " + condition;
                    try
                    {
                        SqlDataReader reader;
                        // GetRecords uses the shared sqlEngine and maps every row the same way as
                        // GetRecord, each into a fresh object with its own oldData and cleared
                        // flags.
                        if (!sqlEngine.ReadData(sqlSelectString, out reader))
                            throw new Exception("Error in Get function");
                        while (reader.Read())
                        {
                            Account_Notes = new ClsAccount_Notes();
                            // Check if column value is null
                            if (!Convert.IsDBNull(reader["An_ID"]))
                                Account_Notes.An_ID = Convert.ToInt64(reader["An_ID"].ToString());
                            else
                                Account_Notes.An_ID = 0;
                            // Old Data value
                            Account_Notes.oldData.An_ID = Account_Notes.An_ID;
                            // Check if column value is null
                            if (!Convert.IsDBNull(reader["An_Note_ID"]))
                                Account_Notes.An_Note_ID = Convert.ToInt64(reader["An_Note_ID"].ToString());
                            else
                                Account_Notes.An_Note_ID = 0;
                            // Old Data value
                            Account_Notes.oldData.An_Note_ID = Account_Notes.An_Note_ID;
                            // Check if column value is null
                            if (!Convert.IsDBNull(reader["An_Account_ID"]))
                                Account_Notes.An_Account_ID = Convert.ToInt64(reader["An_Account_ID"].ToString());
                            else
                                Account_Notes.An_Account_ID = 0;
                            // Old Data value
                            Account_Notes.oldData.An_Account_ID = Account_Notes.An_Account_ID;
                            // Check if column value is null
                            if (!Convert.IsDBNull(reader["An_Amount"]))
                                Account_Notes.An_Amount = Convert.ToDouble(reader["An_Amount"].ToString());
                            else
                                Account_Notes.An_Amount = null;
                            // Old Data value
                            Account_Notes.oldData.An_Amount = Account_Notes.An_Amount;
                            // Reset changed fields
                            Account_Notes.ResetChangesFlags();
                            // Add the new object to the return list
                            Account_NotesRecords.Add(Account_Notes);
                        }
                        reader.Close();
                        // true means only that the query ran; the caller checks Count to learn
                        // whether any row matched.
                        return true;
                    } 
                    catch (Exception ex)
                    {
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw ex;
                    }
                    return false;
                }
                /// <summary>
                /// GetAll runs the select with no WHERE and maps every row in the table exactly as
                /// GetRecords does; an empty table gives true with an empty list.
                /// </summary>
                public static bool GetAll(out ArrayList Account_NotesRecords)
                {
                    Account_NotesRecords = new ArrayList();
                    ClsAccount_Notes Account_Notes;
                    string sqlSelectString = "SELECT * FROM [Account_Notes]";
                    try
                    {
                        SqlDataReader reader;
                        if (!sqlEngine.ReadData(sqlSelectString, out reader))
                            throw new Exception("Error in Get function");
                        while (reader.Read())
                        {
                            Account_Notes = new ClsAccount_Notes();
                            // Check if column value is null
                            if (!Convert.IsDBNull(reader["An_ID"]))
                                Account_Notes.An_ID = Convert.ToInt64(reader["An_ID"].ToString());
                            else
                                Account_Notes.An_ID = 0;
                            // Old Data value
                            Account_Notes.oldData.An_ID = Account_Notes.An_ID;
                            // Check if column value is null
                            if (!Convert.IsDBNull(reader["An_Note_ID"]))
                                Account_Notes.An_Note_ID = Convert.ToInt64(reader["An_Note_ID"].ToString());
                            else
                                Account_Notes.An_Note_ID = 0;
                            // Old Data value
                            Account_Notes.oldData.An_Note_ID = Account_Notes.An_Note_ID;
                            // Check if column value is null
                            if (!Convert.IsDBNull(reader["An_Account_ID"]))
                                Account_Notes.An_Account_ID = Convert.ToInt64(reader["An_Account_ID"].ToString());
                            else
                                Account_Notes.An_Account_ID = 0;
                            // Old Data value
                            Account_Notes.oldData.An_Account_ID = Account_Notes.An_Account_ID;
                            // Check if column value is null
                            if (!Convert.IsDBNull(reader["An_Amount"]))
                                Account_Notes.An_Amount = Convert.ToDouble(reader["An_Amount"].ToString());
                            else
                                Account_Notes.An_Amount = null;
                            // Old Data value
                            Account_Notes.oldData.An_Amount = Account_Notes.An_Amount;
                            // Reset changed fields
                            Account_Notes.ResetChangesFlags();
                            // Add the new object to the return list
                            Account_NotesRecords.Add(Account_Notes);
                        }
                        reader.Close();
                        if (Account_NotesRecords.Count == 0)
                            Account_Notes = null;
                        return true;
                    } 
                    catch (Exception ex)
                    {
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw ex;
                    }
                    return false;
                }
            }
        }

        [Serializable]
        public partial class ClsAccounts
        {
            // Basic life-cycle functions
            public ClsAccounts(){}
            /// <summary>
            /// Assigning through the acc_id property raises acc_id_changed, so an object built this
            /// way already has one pending column.
            /// </summary>
            public ClsAccounts(short acc_id){ this.acc_id = acc_id; }

            // This checks the relationshipcheck list for any possible dependanies to prevent deletion
            public bool DependanciesExist(out bool dependancyExists)
            {
                // dependancyExists starts true. With an empty relationshipChecks list the loop
                // never runs, so the method returns true with dependancyExists still true.
                dependancyExists = true;
                try
                {
                    // Each entry is a SQL query, and DataExists reports through its out argument
                    // whether that query returns rows. The first query that returns rows ends the
                    // loop with dependancyExists true. A failed check returns false, with whatever
                    // DataExists left in the flag.
                    foreach (string sql in relationshipChecks)
                    {
                        if (!sqlEngine.DataExists(sql, out dependancyExists))
                            return false;
                        if (dependancyExists == true) return true;
                    }
                    // Reached when no check found rows; if at least one check ran,
                    // dependancyExists now holds false. The return value tells whether the checks
                    // ran, not whether a dependency exists.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                // An exception caught above ends here with false, and dependancyExists keeps the
                // value it had when the exception was thrown.
                return false;
            }

            /// <summary>
            /// Per-instance list of query strings read by DependanciesExist; it starts empty.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();

            public override string ToString()
            {
                // Returns the table name rather than any field values, so every instance prints
                // the same text.
                return "accounts";
            }

            /// <summary>
            /// The default is a select over the whole accounts table; the setter lets one instance
            /// use a different query.
            /// </summary>
            private string basicQueryString = "SELECT * FROM [accounts]";
            public string BasicQueryString 
            {
                get { return basicQueryString; }
                set { basicQueryString = value; }
            }
            /// <summary>
            /// Backing fields for the accounts columns; the nullable types let a column value be
            /// absent.
            /// </summary>
            private short df_acc_id;
            private string df_acc_code;
            private string df_acc_name;
            private short? df_acc_parent_id;
            private string df_acc_description;
            private float df_acc_Debit_amount;
            private float df_acc_Credit_amount;
            private short df_acc_is_cost_center;
            private short? df_acc_deprec_id;
            private System.DateTime df_acc_date;
            private short? df_acc_curr_id;
            private byte df_acc_type;
            private short df_acc_state;
            private byte? df_acc_entity_type;
            private long? df_acc_entity_id;
            private byte? df_acc_report;
            // Column field properties
            public short acc_id 
            {
                get { return df_acc_id; }
                // This setter raises the changed flag on every assignment, even when the new value
                // equals the current one.
                set { df_acc_id = value; acc_id_changed = true; }
            }
            public string acc_code 
            {
                get { return df_acc_code; }
                // The setter acts only when the value differs from oldData.acc_code. It then
                // stores the value, overwrites oldData.acc_code with it and raises the flag.
                // Setting 'A1' twice changes state only on the first call. Because oldData is
                // overwritten here, it no longer holds the loaded value once acc_code has changed.
                set { if (oldData.acc_code != value){ df_acc_code = value; oldData.acc_code = value; acc_code_changed = true; }}
            }

            // Modified fields properties
            private bool acc_id_changed = false;
            /// <summary>
            /// One flag per column, each false on construction; they record which columns have been
            /// assigned since the last reset.
            /// </summary>
            private bool acc_code_changed = false;
            private bool acc_name_changed = false;
            private bool acc_parent_id_changed = false;
            private bool acc_description_changed = false;
            private bool acc_Debit_amount_changed = false;
            private bool acc_Credit_amount_changed = false;
            private bool acc_is_cost_center_changed = false;
            private bool acc_deprec_id_changed = false;
            private bool acc_date_changed = false;
            private bool acc_curr_id_changed = false;
            private bool acc_type_changed = false;
            private bool acc_state_changed = false;
            private bool acc_entity_type_changed = false;
            private bool acc_entity_id_changed = false;
            private bool acc_report_changed = false;

            // Audit fields properties
            private bool audit_acc_id = false;
            /// <summary>
            /// Per-column audit switches for accounts, each false here, so no accounts column is
            /// audited unless one of them is set to true.
            /// </summary>
            private bool audit_acc_code = false;
            private bool audit_acc_name = false;
            private bool audit_acc_parent_id = false;
            private bool audit_acc_description = false;
            private bool audit_acc_Debit_amount = false;
            private bool audit_acc_Credit_amount = false;
            private bool audit_acc_is_cost_center = false;
            private bool audit_acc_deprec_id = false;
            private bool audit_acc_date = false;
            private bool audit_acc_curr_id = false;
            private bool audit_acc_type = false;
            private bool audit_acc_state = false;
            private bool audit_acc_entity_type = false;
            private bool audit_acc_entity_id = false;
            private bool audit_acc_report = false;

            /// <summary>
            /// Snapshot that the acc_code setter compares against and overwrites.
            /// </summary>
            private OldData oldData = new OldData();
        }
    }
}
