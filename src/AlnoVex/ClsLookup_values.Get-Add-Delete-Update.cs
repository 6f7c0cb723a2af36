/*
 * Reads, inserts, updates and deletes rows of the lookup_values table for one ClsLookup_values
 * record, as a partial class that shares its fields with the rest of the type. GetFirst and
 * GetLast sort the table by a caller-chosen column and load the top row through GetRecord. Add and
 * Update build SQL only from columns whose change flags are set; Delete matches the row on luv_id
 * and luv_title_id. Add, Delete and Update run their command at once through the static sqlEngine,
 * while AddSqlCommands and DeleteSqlCommands only append it to caller-owned lists. After the main
 * command, each path may replicate it and then writes or queues one audit log per audited column,
 * gated by the audit, audit_lookup_values and per-column flags.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.IO;



namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {

        public partial class ClsLookup_values
        {
            /// <summary>
            /// Sorts the whole table ascending by colName and lets GetRecord read from the open
            /// reader, so the record returned is the one that sorts first. colName must be a valid
            /// column expression for ORDER BY. A false return means only that ReadData reported
            /// failure; once the query has run, a GetRecord failure becomes an exception instead.
            /// </summary>
            public bool GetFirst(string colName, out ClsLookup_values firstRecord)
            {
                // An out parameter must be set before any return, so a caller that gets false
                // still sees null here.
                firstRecord = null;
                SqlDataReader reader;
                if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [lookup_values] ORDER BY " + colName, out reader)) return false;
                // GetRecord takes the first row the reader yields; because the ORDER BY is
                // ascending, that is the lowest value of colName.
                if (!GetRecord(reader, out firstRecord)) throw new Exception("Error in Get function");
                // The reader is closed only after GetRecord has copied the row into firstRecord.
                reader.Close();
                return true;
            }
            /// <summary>
            /// Same as the overload above, but sqlCondition is inserted after WHERE without the
            /// keyword, so "luv_status=1" with colName "luv_name" gives "SELECT * FROM
            /// [lookup_values] WHERE luv_status=1 ORDER BY luv_name".
            /// </summary>
            public bool GetFirst(string colName, string sqlCondition, out ClsLookup_values firstRecord)
            {
                firstRecord = null;
                SqlDataReader reader;
                if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [lookup_values] WHERE " + sqlCondition + " ORDER BY " + colName, out reader)) return false;
                if (!GetRecord(reader, out firstRecord)) throw new Exception("Error in Get function");
                reader.Close();
                return true;
            }
            /// <summary>
            /// Uses a descending sort so the first row read is the last in ascending order; with
            /// luv_id values 1, 2 and 3 and colName "luv_id", the record loaded has luv_id 3.
            /// </summary>
            public bool GetLast(string colName, out ClsLookup_values lastRecord)
            {
                lastRecord = null;
                SqlDataReader reader;
                if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [lookup_values] ORDER BY " + colName + " DESC", out reader)) return false;
                if (!GetRecord(reader, out lastRecord)) throw new Exception("Error in Get function");

                reader.Close();

                return true;
            }
            /// <summary>
            /// Combines the caller's condition with the descending sort, giving the highest colName
            /// value among only the rows that match sqlCondition.
            /// </summary>
            public bool GetLast(string colName, string sqlCondition, out ClsLookup_values lastRecord)
            {
                lastRecord = null;
                SqlDataReader reader;
                if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [lookup_values] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out reader)) return false;
                if (!GetRecord(reader, out lastRecord)) throw new Exception("Error in Get function");
                reader.Close();
                return true;
            }

            /// <summary>
            /// Inserts the record as a new row and returns true on success, or when no field has
            /// been changed. Only columns whose change flags are set are sent. Afterwards it moves
            /// the current values into oldData, clears the flags, replicates the command if enabled
            /// and writes the collected audit logs.
            /// </summary>
            public bool Add()
            {
                string cmdString;
                string valuesString = "";
                string colsString = "";
                ClsAudit_actions audit_action;
                ClsAudit_logs audit_log;
                // Audit entries are built while the columns are scanned but saved only after the
                // insert succeeds, so a failed insert leaves no audit trail.
                ArrayList auditLogs = new ArrayList();

                SqlParameter prm;
                // Holds the SqlParameter objects for the text columns; its count later decides
                // which NonQueryCommand overload runs.
                ArrayList parameters = new ArrayList();
                MemoryStream ms = new MemoryStream();

                try
                {
                    // A column joins the INSERT only when its change flag is set, so a column the
                    // caller never set is left out and gets whatever the table supplies.
                    if (luv_id_changed)
                    {
                        colsString += "luv_id,";
                        // luv_id is written into the SQL text as a quoted N'' literal made from
                        // its ToString value, not as a parameter.
                        valuesString += "N'" + luv_id.ToString() + "',";

                        // An audit entry needs all three switches at once: the global audit flag,
                        // the table-level audit_lookup_values flag and the per-column flag.
                        if (luv_id_changed) if (audit)
                            if (audit_lookup_values) if (audit_luv_id)
                                {
                                    audit_action = new ClsAudit_actions();
                                    // Loads the audit action row registered for this table and
                                    // column; its act_key links the log entry to that action.
                                    audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_id'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    audit_log.log_new_value = luv_id.ToString();
                                    audit_log.log_user_id = auditUserId;
                                    // The timestamp records when the entry was built, which is
                                    // before the insert runs.
                                    audit_log.log_time = DateTime.Now;
                                    auditLogs.Add(audit_log);
                                }
                    }

                    if (luv_title_id_changed)
                    {
                        colsString += "luv_title_id,";
                        // luv_title_id goes into the VALUES list as an N'' literal in the same way
                        // as luv_id.
                        valuesString += "N'" + luv_title_id.ToString() + "',";

                        if (luv_title_id_changed) if (audit)
                            if (audit_lookup_values) if (audit_luv_title_id)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_title_id'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    audit_log.log_new_value = luv_title_id.ToString();
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_time = DateTime.Now;
                                    auditLogs.Add(audit_log);
                                }
                    }

                    if (luv_name_changed)
                    {
                        colsString += "luv_name,";
                        // Text columns go in as named placeholders; the matching SqlParameter
                        // carries the value, so the text never enters the SQL string.
                        valuesString += "@luv_name,";
                        prm = new SqlParameter("@luv_name", SqlDbType.NVarChar);
                        // A null name is stored as an empty string, and the audit entry below
                        // records the same empty string.
                        prm.Value = luv_name ?? "";
                        parameters.Add(prm);

                        if (luv_name_changed) if (audit)
                            if (audit_lookup_values) if (audit_luv_name)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_name'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    audit_log.log_new_value = luv_name ?? "";
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_time = DateTime.Now;
                                    auditLogs.Add(audit_log);
                                }
                    }

                    if (luv_desc_changed)
                    {
                        colsString += "luv_desc,";
                        valuesString += "@luv_desc,";
                        prm = new SqlParameter("@luv_desc", SqlDbType.NVarChar);
                        // A null description is stored as an empty string, as with luv_name.
                        prm.Value = luv_desc ?? "";
                        parameters.Add(prm);

                        if (luv_desc_changed) if (audit)
                            if (audit_lookup_values) if (audit_luv_desc)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_desc'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    audit_log.log_new_value = luv_desc ?? "";
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_time = DateTime.Now;
                                    auditLogs.Add(audit_log);
                                }
                    }

                    if (luv_status_changed)
                    {
                        colsString += "luv_status,";
                        // luv_status is inlined as an N'' literal built from its ToString value.
                        valuesString += "N'" + luv_status.ToString() + "',";

                        if (luv_status_changed) if (audit)
                            if (audit_lookup_values) if (audit_luv_status)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_status'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    audit_log.log_new_value = luv_status.ToString();
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_time = DateTime.Now;
                                    auditLogs.Add(audit_log);
                                }
                    }

                    // With no changed columns, the method returns true without touching the
                    // database, oldData, the change flags or the audit log.
                    if (colsString == "") return true;

                    // Drops the trailing comma left by each append; for example
                    // "luv_name,luv_status," becomes "luv_name,luv_status" and "@luv_name,N'2',"
                    // becomes "@luv_name,N'2'".
                    colsString = colsString.Substring(0, colsString.Length - 1);
                    valuesString = valuesString.Substring(0, valuesString.Length - 1);

                    // For the example above this gives "INSERT INTO [lookup_values]
                    // (luv_name,luv_status) VALUES (@luv_name,N'2')".
                    cmdString = "INSERT INTO [lookup_values] (" + colsString + ") VALUES (" + valuesString + ")";

                    // Only luv_name and luv_desc add parameters, so an insert of id, title and
                    // status alone uses the overload that takes no parameter list.
                    if (parameters.Count == 0)
                    {
                        if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(cmdString)) throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    else
                    {
                        if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(cmdString, parameters)) throw new Exception("Error in Add function, can not execute sql statement");

                    }

                    // oldData becomes the baseline of the stored row; Update compares against it
                    // to decide whether an audit entry is an Insert, an Update or a Delete.
                    oldData.luv_id = luv_id;
                    oldData.luv_title_id = luv_title_id;
                    oldData.luv_name = luv_name;
                    oldData.luv_desc = luv_desc;
                    oldData.luv_status = luv_status;

                    // Clearing the flags stops a later Add or Update on this object from sending
                    // the same columns again.
                    ResetChangesFlags();

                    // Replication runs only when both the static and the instance
                    // replicationActive flags are true, and it reuses the exact command text and
                    // parameter list that were just executed.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (parameters.Count == 0)
                                ClsValdaren_db1.Replicate(cmdString);
                            else
                                ClsValdaren_db1.Replicate(cmdString, parameters);

                    // Audit logs are written one by one after the insert and any replication;
                    // DoEvents lets the Windows Forms message loop handle pending messages between
                    // writes.
                    foreach (ClsAudit_logs log in auditLogs)
                    {
                        Application.DoEvents();
                        // log_rec_id is set here, after the insert, from df_luv_id rather than
                        // when the entry was built.
                        log.log_rec_id = df_luv_id;
                        log.Add();
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    // debugMode shows the message and debugExceptionsMode rethrows; otherwise the
                    // method returns false. A failure during replication or audit writing also
                    // ends here, so false can follow an insert that was already carried out.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                    return false;
                }

            }
            /// <summary>
            /// Builds the same INSERT as Add but does not run it. Instead it appends the command to
            /// transactions and its parameter list to parameters, followed by any replication and
            /// audit commands, so the caller can execute them later as one batch.
            /// </summary>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string cmdString;
                string valuesString = "";
                string colsString = "";
                ClsAudit_actions audit_action;
                ClsAudit_logs audit_log;
                ArrayList auditLogs = new ArrayList();

                SqlParameter prm;
                // Kept apart from the caller's parameters list, which gets one whole list per
                // queued command rather than loose SqlParameter objects.
                ArrayList cmdParameters = new ArrayList();
                MemoryStream ms = new MemoryStream();


                {

                    try
                    {
                        // Column selection, literal and parameter handling, and audit gating
                        // follow the same rules as Add.
                        if (luv_id_changed)
                        {
                            colsString += "luv_id,";
                            valuesString += "N'" + luv_id.ToString() + "',";

                            if (luv_id_changed) if (audit)
                                if (audit_lookup_values) if (audit_luv_id)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_id'", out audit_action);
                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = luv_id.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                        }

                        if (luv_title_id_changed)
                        {
                            colsString += "luv_title_id,";
                            valuesString += "N'" + luv_title_id.ToString() + "',";

                            if (luv_title_id_changed) if (audit)
                                if (audit_lookup_values) if (audit_luv_title_id)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_title_id'", out audit_action);
                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = luv_title_id.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                        }

                        if (luv_name_changed)
                        {
                            colsString += "luv_name,";
                            valuesString += "@luv_name,";
                            prm = new SqlParameter("@luv_name", SqlDbType.NVarChar);
                            prm.Value = luv_name ?? "";
                            cmdParameters.Add(prm);

                            if (luv_name_changed) if (audit)
                                if (audit_lookup_values) if (audit_luv_name)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_name'", out audit_action);
                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = luv_name ?? "";
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                        }

                        if (luv_desc_changed)
                        {
                            colsString += "luv_desc,";
                            valuesString += "@luv_desc,";
                            prm = new SqlParameter("@luv_desc", SqlDbType.NVarChar);
                            prm.Value = luv_desc ?? "";
                            cmdParameters.Add(prm);

                            if (luv_desc_changed) if (audit)
                                if (audit_lookup_values) if (audit_luv_desc)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_desc'", out audit_action);
                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = luv_desc ?? "";
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                        }

                        if (luv_status_changed)
                        {
                            colsString += "luv_status,";
                            valuesString += "N'" + luv_status.ToString() + "',";

                            if (luv_status_changed) if (audit)
                                if (audit_lookup_values) if (audit_luv_status)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_status'", out audit_action);
                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = luv_status.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                        }

                        // Nothing is queued when no column changed, and true is still returned.
                        if (colsString == "") return true;

                        // Trims the trailing commas exactly as in Add.
                        colsString = colsString.Substring(0, colsString.Length - 1);
                        valuesString = valuesString.Substring(0, valuesString.Length - 1);

                        cmdString = "INSERT INTO [lookup_values] (" + colsString + ") VALUES (" + valuesString + ")";

                        // The command and its parameter list are appended together, keeping the
                        // two caller lists paired by index for this insert, even when
                        // cmdParameters is empty.
                        transactions.Add(cmdString);
                        parameters.Add(cmdParameters);

                        // oldData and the change flags are updated at queue time, before the
                        // caller has executed anything.
                        oldData.luv_id = luv_id;
                        oldData.luv_title_id = luv_title_id;
                        oldData.luv_name = luv_name;
                        oldData.luv_desc = luv_desc;
                        oldData.luv_status = luv_status;

                        ResetChangesFlags();

                        // Replication commands are appended right after the insert, using the
                        // overload that matches whether the insert has parameters.
                        if (ClsValdaren_db1.replicationActive)
                            if (replicationActive)
                                if (cmdParameters.Count == 0)
                                    ClsValdaren_db1.ReplicateSqlCommands(cmdString, ref transactions, ref parameters);
                                else
                                    ClsValdaren_db1.ReplicateSqlCommands(cmdString, cmdParameters, ref transactions, ref parameters);

                        // Audit log inserts are queued after the insert and replication entries,
                        // so they run after the row exists if the caller keeps list order.
                        foreach (ClsAudit_logs log in auditLogs)
                        {
                            Application.DoEvents();
                            // df_luv_id is read at queue time, so log_rec_id holds the value it
                            // has when this method runs.
                            log.log_rec_id = df_luv_id;
                            log.AddSqlCommands(ref transactions, ref parameters);
                        }

                        return true;

                    }
                    catch (Exception ex)
                    {
                        // Error handling matches Add; entries appended before the failure stay in
                        // the caller's lists.
                        if (debugMode) MessageBox.Show(ex.Message);
                        if (debugExceptionsMode) throw ex;
                        return false;
                    }
                }
            }
            /// <summary>
            /// Deletes the row matched by luv_id and luv_title_id. Audit entries are logged for
            /// every audited column, whether or not it changed. On success the change flags are
            /// cleared, the command is replicated if enabled and the audit logs are saved.
            /// </summary>
            public bool Delete()
            {
                ClsAudit_actions audit_action;
                ClsAudit_logs audit_log;
                long audit_rec_id = 0;
                ArrayList auditLogs = new ArrayList();

                // The record id for every audit entry is captured from luv_id before anything
                // runs; the implicit conversion to long requires luv_id to be an integer type no
                // wider than long.
                audit_rec_id = luv_id;

                // Unlike Add and Update, no change flag is checked here: each column with auditing
                // on gets a Delete entry with an empty new value.
                if (audit)
                    if (audit_lookup_values)
                        if (audit_luv_id)
                        {
                            audit_action = new ClsAudit_actions();
                            // These audit lookups run before the try block, so an exception from
                            // them reaches the caller whatever the debug flags are.
                            audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_id'", out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = DateTime.Now;
                            audit_log.log_rec_id = audit_rec_id;
                            auditLogs.Add(audit_log);
                        }

                if (audit)
                    if (audit_lookup_values)
                        if (audit_luv_title_id)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_title_id'", out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = DateTime.Now;
                            audit_log.log_rec_id = audit_rec_id;
                            auditLogs.Add(audit_log);
                        }

                if (audit)
                    if (audit_lookup_values)
                        if (audit_luv_name)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_name'", out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = DateTime.Now;
                            audit_log.log_rec_id = audit_rec_id;
                            auditLogs.Add(audit_log);
                        }

                if (audit)
                    if (audit_lookup_values)
                        if (audit_luv_desc)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_desc'", out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = DateTime.Now;
                            audit_log.log_rec_id = audit_rec_id;
                            auditLogs.Add(audit_log);
                        }

                if (audit)
                    if (audit_lookup_values)
                        if (audit_luv_status)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_status'", out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = DateTime.Now;
                            audit_log.log_rec_id = audit_rec_id;
                            auditLogs.Add(audit_log);
                        }

                // The row is matched on both key columns, inlined as quoted literals from their
                // ToString values.
                string cmdString = "DELETE FROM [lookup_values] WHERE luv_id='" + luv_id.ToString() + "' AND luv_title_id='" + luv_title_id.ToString() + "' AND ";

                // Removes the trailing " AND " (five characters); for example "... luv_id='5' AND
                // luv_title_id='1' AND " becomes "... luv_id='5' AND luv_title_id='1'".
                cmdString = cmdString.Substring(0, cmdString.Length - 5);

                try
                {
                    if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(cmdString)) throw new Exception("Error in Delete function");


                    // Only the change flags are reset; oldData keeps the values of the deleted
                    // row.
                    ResetChangesFlags();
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            ClsValdaren_db1.Replicate(cmdString);

                    // Audit logs are written only after the delete succeeds; their log_rec_id was
                    // already set when they were built.
                    foreach (ClsAudit_logs log in auditLogs)
                    {
                        Application.DoEvents();
                        log.Add();
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    // Same reporting as Add: show, rethrow or return false, depending on the debug
                    // flags.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                    return false;
                }
            }
            /// <summary>
            /// Queues the same DELETE as Delete, plus any replication and audit commands, on the
            /// caller's lists instead of running them.
            /// </summary>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                ClsAudit_actions audit_action;
                ClsAudit_logs audit_log;
                long audit_rec_id = 0;

                ArrayList auditLogs = new ArrayList();

                // As in Delete, the audit record id comes from luv_id.
                audit_rec_id = luv_id;

                // Every audited column gets a Delete entry, with no change-flag check, and the
                // lookups run outside the try block.
                if (audit)
                    if (audit_lookup_values)
                        if (audit_luv_id)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_id'", out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = DateTime.Now;
                            audit_log.log_rec_id = audit_rec_id;
                            auditLogs.Add(audit_log);
                        }

                if (audit)
                    if (audit_lookup_values)
                        if (audit_luv_title_id)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_title_id'", out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = DateTime.Now;
                            audit_log.log_rec_id = audit_rec_id;
                            auditLogs.Add(audit_log);
                        }

                if (audit)
                    if (audit_lookup_values)
                        if (audit_luv_name)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_name'", out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = DateTime.Now;
                            audit_log.log_rec_id = audit_rec_id;
                            auditLogs.Add(audit_log);
                        }

                if (audit)
                    if (audit_lookup_values)
                        if (audit_luv_desc)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_desc'", out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = DateTime.Now;
                            audit_log.log_rec_id = audit_rec_id;
                            auditLogs.Add(audit_log);
                        }

                if (audit)
                    if (audit_lookup_values)
                        if (audit_luv_status)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_status'", out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = DateTime.Now;
                            audit_log.log_rec_id = audit_rec_id;
                            auditLogs.Add(audit_log);
                        }

                // Builds the same two-key WHERE clause as Delete.
                string cmdString = "DELETE FROM [lookup_values] WHERE luv_id='" + luv_id.ToString() + "' AND luv_title_id='" + luv_title_id.ToString() + "' AND ";

                // Trims the trailing " AND " in the same way as Delete.
                cmdString = cmdString.Substring(0, cmdString.Length - 5);

                try
                {
                    // An empty parameter list is queued with the command so that transactions and
                    // parameters stay paired by index.
                    transactions.Add(cmdString);
                    parameters.Add(new ArrayList());

                    // A replication copy of the delete is queued right after the delete itself
                    // when both replication flags are on.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            ClsValdaren_db1.ReplicateSqlCommands(cmdString, ref transactions, ref parameters);

                    // Audit inserts are only queued here, so no DoEvents call is made between
                    // them.
                    foreach (ClsAudit_logs log in auditLogs)
                        log.AddSqlCommands(ref transactions, ref parameters);

                    // Unlike Delete, this method leaves the change flags as they are.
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
            /// Updates the stored row from the changed columns and returns true on success, or when
            /// nothing changed. The SET values and the WHERE key come from the df_ members. Each
            /// audit entry is classed as Insert, Update or Delete by comparing the new df_ value
            /// with oldData.
            /// </summary>
            public bool Update()
            {
                string cmdString = "UPDATE [lookup_values] SET ";

                ClsAudit_actions audit_action;
                ClsAudit_logs audit_log;
                ArrayList auditLogs = new ArrayList();
                long audit_rec_id = 0;

                SqlParameter prm;
                ArrayList parameters = new ArrayList();
                MemoryStream ms = new MemoryStream();

                // Every audit entry for this update uses df_luv_id as its record id.
                audit_rec_id = df_luv_id;

                try
                {
                    string str = "";

                    // As in Add, only columns with a set change flag enter the SET list.
                    if (luv_id_changed)
                    {
                        // The SET value is taken from df_luv_id, inlined as an N'' literal.
                        str += "luv_id=N'" + df_luv_id.ToString() + "',";

                        if (audit)
                            if (audit_lookup_values)
                                if (audit_luv_id)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_id'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    // The audit type comes from the values. A new value of "0"
                                    // means Delete; otherwise an old value of "0" means Insert;
                                    // anything else is an Update. For example, df_luv_id 7 with
                                    // oldData.luv_id 0 is logged as an Insert.
                                    if (df_luv_id.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete; else if (oldData.luv_id.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert; else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    // The logged new value is taken from luv_id, while the SET
                                    // clause used df_luv_id.
                                    audit_log.log_new_value = luv_id.ToString();
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = audit_rec_id;
                                    audit_log.log_time = DateTime.Now;
                                    auditLogs.Add(audit_log);
                                }
                    }
                    if (luv_title_id_changed)
                    {
                        // luv_title_id is handled the same way, with df_luv_title_id supplying the
                        // SET value.
                        str += "luv_title_id=N'" + df_luv_title_id.ToString() + "',";

                        if (audit)
                            if (audit_lookup_values)
                                if (audit_luv_title_id)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_title_id'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    if (df_luv_title_id.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete; else if (oldData.luv_title_id.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert; else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log.log_new_value = luv_title_id.ToString();
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = audit_rec_id;
                                    audit_log.log_time = DateTime.Now;
                                    auditLogs.Add(audit_log);
                                }
                    }
                    if (luv_name_changed)
                    {
                        str += "luv_name=@luv_name,";
                        prm = new SqlParameter("@luv_name", SqlDbType.NVarChar);
                        // The parameter carries df_luv_name, with null sent as an empty string.
                        prm.Value = df_luv_name ?? "";
                        parameters.Add(prm);

                        if (audit)
                            if (audit_lookup_values)
                                if (audit_luv_name)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_name'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    // For text columns an empty or null value plays the part that
                                    // "0" plays for numbers: an empty new value means Delete, and
                                    // an empty old value means Insert.
                                    if ((df_luv_name ?? "").ToString() == "") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete; else if ((oldData.luv_name ?? "").ToString() == "") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert; else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log.log_new_value = (luv_name ?? "").ToString();
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = audit_rec_id;
                                    audit_log.log_time = DateTime.Now;
                                    auditLogs.Add(audit_log);
                                }
                    }
                    if (luv_desc_changed)
                    {
                        str += "luv_desc=@luv_desc,";
                        prm = new SqlParameter("@luv_desc", SqlDbType.NVarChar);
                        // df_luv_desc is sent as a parameter, with null turned into an empty
                        // string, like luv_name.
                        prm.Value = df_luv_desc ?? "";
                        parameters.Add(prm);

                        if (audit)
                            if (audit_lookup_values)
                                if (audit_luv_desc)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_desc'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    // The Delete, Insert or Update choice for the description
                                    // follows the same empty-string rule as the name.
                                    if ((df_luv_desc ?? "") == "") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete; else if ((oldData.luv_desc ?? "") == "") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert; else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log.log_new_value = luv_desc ?? "";
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = audit_rec_id;
                                    audit_log.log_time = DateTime.Now;
                                    auditLogs.Add(audit_log);
                                }
                    }
                    if (luv_status_changed)
                    {
                        // luv_status is inlined from df_luv_status, and its audit type follows the
                        // "0" rule used for the numeric columns.
                        str += "luv_status=N'" + df_luv_status.ToString() + "',";

                        if (audit)
                            if (audit_lookup_values)
                                if (audit_luv_status)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='lookup_values' AND act_column_name='luv_status'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    if (df_luv_status.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete; else if (oldData.luv_status.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert; else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log.log_new_value = luv_status.ToString();
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = audit_rec_id;
                                    audit_log.log_time = DateTime.Now;
                                    auditLogs.Add(audit_log);
                                }
                    }

                    // With no changed columns, the method returns true without running SQL,
                    // resetting flags or logging.
                    if (str == "") return true;
                    cmdString += str;

                    // Removes the final comma; for example "UPDATE [lookup_values] SET
                    // luv_name=@luv_name,luv_status=N'2'," loses only its last character.
                    if (cmdString[cmdString.Length - 1] == ',') cmdString = cmdString.Substring(0, cmdString.Length - 1);


                    // The WHERE clause matches on df_luv_id and df_luv_title_id, each as a quoted
                    // literal.
                    string whereClause = " WHERE ";
                    whereClause += "luv_id='" + df_luv_id.ToString() + "' AND ";
                    whereClause += "luv_title_id='" + df_luv_title_id.ToString() + "' AND ";


                    // Trims the trailing " AND ", giving for example " WHERE luv_id='5' AND
                    // luv_title_id='1'".
                    whereClause = whereClause.Substring(0, whereClause.Length - 5);
                    cmdString += whereClause;

                    // As in Add, the overload is chosen by whether any text column added a
                    // parameter.
                    if (parameters.Count == 0)
                    {
                        if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(cmdString)) throw new Exception("Error in Update function");
                    }
                    else
                    {
                        if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(cmdString, parameters)) throw new Exception("Error in Update function");

                    }

                    // After a successful update, oldData takes the current values so that the next
                    // Update classifies its audit entries against them.
                    oldData.luv_id = luv_id;
                    oldData.luv_title_id = luv_title_id;
                    oldData.luv_name = luv_name;
                    oldData.luv_desc = luv_desc;
                    oldData.luv_status = luv_status;
                    ResetChangesFlags();

                    // Replication reuses the executed command and parameters, and needs both the
                    // static and the instance flag to be true.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (parameters.Count == 0)
                                ClsValdaren_db1.Replicate(cmdString);
                            else
                                ClsValdaren_db1.Replicate(cmdString, parameters);

                    // Audit logs are saved one by one after the update and replication, with
                    // DoEvents between writes.
                    foreach (ClsAudit_logs log in auditLogs)
                    {
                        Application.DoEvents();
                        log.Add();
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    // Error handling matches Add; a failure after the update has run still returns
                    // false.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                    return false;
                }

            }
        }

    }
}
