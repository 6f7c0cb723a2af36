/*
 * Writes one acct_parents row from an instance whose four column fields each carry a changed flag.
 * Add and Update build parameterised INSERT or UPDATE text from the flagged columns only, and
 * Delete removes the row matching ap_id. Each operation has two forms: the plain one runs the
 * statement through sqlEngine straight away, and the SqlCommands form appends the text and its
 * parameter list to two caller-owned lists that stay aligned by index for a later batch. After the
 * statement runs or is queued, Add and Update copy the current values into oldData and clear the
 * changed flags; Delete clears the flags only in its immediate form. Replication follows when both
 * replication switches are on. The audit-log records prepared beforehand are written or queued
 * last.
 */
namespace AlnoVex
{
    using System;
    using System.Collections;
    using System.Data.OleDb;
    using System.Data.SqlClient;
    using System.IO;
    using System.Windows.Forms;

    public static partial class ClsValdaren_db1
    {
        public partial class ClsAcct_parents
        {

            /// <summary>
            /// Table-level audit switch. Every audit branch below also needs the instance's audit
            /// flag and the matching per-column flag, so clearing this one stops audit records for
            /// all acct_parents columns while the row itself is still written.
            /// </summary>
            public static bool audit_acct_parents = true;
            /// <summary>
            /// Changes are replicated only when this flag and ClsValdaren_db1.replicationActive are
            /// both true.
            /// </summary>
            public static bool replicationActive = true;

            public static partial class Column_Names
            {
                /// <summary>
                /// Each property returns the literal column name as it appears in the SQL text
                /// built below.
                /// </summary>
                public static string ap_id
                {
                    get
                    {
                        return "ap_id";
                    }
                }
                public static string ap_acc_id
                {
                    get
                    {
                        return "ap_acc_id";
                    }
                }
                public static string ap_parent_acc_id
                {
                    get
                    {
                        return "ap_parent_acc_id";
                    }
                }
            }

            /// <summary>
            /// Inserts a row that holds only the columns whose changed flag is set, so unflagged
            /// columns are left to the table's defaults. Returns true on success or when nothing is
            /// flagged. Returns false when the statement fails and debugExceptionsMode is off.
            /// </summary>
            public bool Add()
            {
                // The column list and the placeholder list grow in step, one entry per flagged
                // column, each with a trailing comma that is trimmed once all four columns have
                // been checked.
                string sqlCommand = "";
                string values = "";
                string col_names = "";

                ClsAudit_actions act;
                ClsAudit_logs log;
                // Audit records are only prepared here. They are written after the insert has
                // succeeded and been replicated, so a failed insert leaves no audit records.
                ArrayList auditLogs = new ArrayList();

                // Holds the SqlParameter objects in the same order as the placeholders; every
                // value is passed as its ToString() text.
                ArrayList parameters = new ArrayList();
                MemoryStream ms_Attach_Feature_Commands = new MemoryStream();

                try
                {
                    // Each of the four column blocks follows one pattern: append the name, append
                    // an @name placeholder, add the matching parameter, then prepare an Insert
                    // audit record if auditing is on at all three levels.
                    if (ap_id_changed == true)
                    {
                        col_names = col_names + "ap_id,";
                        values = values + "@ap_id,";
                        // The parameter name must match the placeholder appended just above,
                        // because the command binds parameters by name.
                        parameters.Add(new SqlParameter("@ap_id", ap_id.ToString()));

                        if (ap_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_acct_parents)
                                {
                                    if (audit_ap_id)
                                    {
                                        act = new ClsAudit_actions();
                                        // Looks up the audit action row for this table and column
                                        // through the filter text; its act_key links the log
                                        // record to that action.
                                        act.GetRecord("act_table_name='acct_parents' AND act_column_name='ap_id'", out act);

                                        log = new ClsAudit_logs();
                                        log.log_act_key = act.act_key;
                                        // For an insert only the new value is recorded.
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = ap_id.ToString();
                                        log.log_user_id = auditUserId;
                                        // The timestamp is taken when the record is prepared,
                                        // which is before the insert runs.
                                        log.log_time = DateTime.Now;
                                        auditLogs.Add(log);
                                    }
                                }
                            }
                        }
                    }
                    if (ap_acc_id_changed == true)
                    {
                        col_names = col_names + "ap_acc_id,";
                        values = values + "@ap_acc_id,";
                        parameters.Add(new SqlParameter("@ap_acc_id", ap_acc_id.ToString()));

                        if (ap_acc_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_acct_parents)
                                {
                                    if (audit_ap_acc_id)
                                    {
                                        act = new ClsAudit_actions();
                                        act.GetRecord("act_table_name='acct_parents' AND act_column_name='ap_acc_id'", out act);

                                        log = new ClsAudit_logs();
                                        log.log_act_key = act.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = ap_acc_id.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        auditLogs.Add(log);
                                    }
                                }
                            }
                        }
                    }
                    if (ap_parent_acc_id_changed == true)
                    {
                        col_names = col_names + "ap_parent_acc_id,";
                        values = values + "@ap_parent_acc_id,";
                        parameters.Add(new SqlParameter("@ap_parent_acc_id", ap_parent_acc_id.ToString()));

                        if (ap_parent_acc_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_acct_parents)
                                {
                                    if (audit_ap_parent_acc_id)
                                    {
                                        act = new ClsAudit_actions();
                                        act.GetRecord("act_table_name='acct_parents' AND act_column_name='ap_parent_acc_id'", out act);

                                        log = new ClsAudit_logs();
                                        log.log_act_key = act.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = ap_parent_acc_id.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        auditLogs.Add(log);
                                    }
                                }
                            }
                        }
                    }
                    // Last column checked. The order of these blocks fixes the column order in the
                    // statement and the order in which audit records are written.
                    if (ap_acc_type_changed == true)
                    {
                        col_names = col_names + "ap_acc_type,";
                        values = values + "@ap_acc_type,";
                        parameters.Add(new SqlParameter("@ap_acc_type", ap_acc_type.ToString()));

                        if (ap_acc_type_changed)
                        {
                            if (audit)
                            {
                                if (audit_acct_parents)
                                {
                                    if (audit_ap_acc_type)
                                    {
                                        act = new ClsAudit_actions();
                                        act.GetRecord("act_table_name='acct_parents' AND act_column_name='ap_acc_type'", out act);

                                        log = new ClsAudit_logs();
                                        log.log_act_key = act.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = ap_acc_type.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        auditLogs.Add(log);
                                    }
                                }
                            }
                        }
                    }
                    // With no flagged column there is nothing to insert. The method reports
                    // success without touching the database and leaves the changed flags and
                    // oldData as they were.
                    if (col_names == "") return true;

                    // Drops the trailing comma from both lists. For example, with ap_acc_id and
                    // ap_parent_acc_id flagged, "ap_acc_id,ap_parent_acc_id," becomes
                    // "ap_acc_id,ap_parent_acc_id", and the statement reads INSERT INTO
                    // [acct_parents] (ap_acc_id,ap_parent_acc_id) VALUES
                    // (@ap_acc_id,@ap_parent_acc_id).
                    col_names = col_names.Substring(0, col_names.Length - 1);
                    values = values.Substring(0, values.Length - 1);

                    sqlCommand = "INSERT INTO [acct_parents] (" + col_names + ") VALUES (" + values + ")";

                    if (parameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(sqlCommand)) throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    else
                    {
                        // A false result from sqlEngine is turned into an exception, so the shared
                        // catch below decides between a message box, a rethrow or a false return.
                        if (!sqlEngine.NonQueryCommand(sqlCommand, parameters)) throw new Exception("Error in Add function, can not execute sql statement");
                    }

                    // oldData is refreshed only after the insert succeeded. Update later tests
                    // these values when it chooses between Insert and Update for its audit
                    // records.
                    oldData.ap_id = ap_id;
                    oldData.ap_acc_id = ap_acc_id;
                    oldData.ap_parent_acc_id = ap_parent_acc_id;
                    oldData.ap_acc_type = ap_acc_type;

                    // Runs only after the insert succeeded. On failure the flags are left as they
                    // were, so a retry sends the same columns again.
                    ResetChangesFlags();

                    // Replication needs both the database-wide switch and this table's switch. It
                    // is given the same statement text and parameter list that ran locally.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (parameters.Count == 0) Replicate(sqlCommand);
                            else Replicate(sqlCommand, parameters);

                    // Audit records are written only now, one per flagged and audited column,
                    // after the insert and any replication.
                    foreach (ClsAudit_logs logtmp in auditLogs)
                    {
                        // Application.DoEvents lets the Windows Forms message loop process pending
                        // messages between audit writes, so UI event handlers can run in the
                        // middle of this save.
                        Application.DoEvents();
                        logtmp.Add();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // Error handling shared by every method here: debugMode shows the message,
                    // debugExceptionsMode rethrows to the caller, and otherwise the failure is
                    // reported only as false.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                    return false;
                }
            }

            /// <summary>
            /// Uses the same column selection and audit preparation as Add, but executes nothing.
            /// The INSERT text goes into transactions and its parameter list into parameters at the
            /// same index, followed by any replication commands and then the audit-log commands,
            /// all for the caller to execute later.
            /// </summary>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string sqlCommand = "";
                string values = "";
                string col_names = "";

                ClsAudit_actions act;
                ClsAudit_logs log;
                ArrayList auditLogs = new ArrayList();

                // Kept apart from the caller's parameters list, because that list holds one
                // ArrayList per queued command rather than individual SqlParameters.
                ArrayList cmdParameters = new ArrayList();
                MemoryStream ms_Attach_Feature_Commands = new MemoryStream();

                try
                {
                    // The column blocks match Add block for block; only the target list differs,
                    // here cmdParameters.
                    if (ap_id_changed == true)
                    {
                        col_names = col_names + "ap_id,";
                        values = values + "@ap_id,";
                        cmdParameters.Add(new SqlParameter("@ap_id", ap_id.ToString()));

                        if (ap_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_acct_parents)
                                {
                                    if (audit_ap_id)
                                    {
                                        act = new ClsAudit_actions();
                                        act.GetRecord("act_table_name='acct_parents' AND act_column_name='ap_id'", out act);

                                        log = new ClsAudit_logs();
                                        log.log_act_key = act.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = ap_id.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        auditLogs.Add(log);
                                    }
                                }
                            }
                        }
                    }
                    if (ap_acc_id_changed == true)
                    {
                        col_names = col_names + "ap_acc_id,";
                        values = values + "@ap_acc_id,";
                        cmdParameters.Add(new SqlParameter("@ap_acc_id", ap_acc_id.ToString()));

                        if (ap_acc_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_acct_parents)
                                {
                                    if (audit_ap_acc_id)
                                    {
                                        act = new ClsAudit_actions();
                                        act.GetRecord("act_table_name='acct_parents' AND act_column_name='ap_acc_id'", out act);

                                        log = new ClsAudit_logs();
                                        log.log_act_key = act.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = ap_acc_id.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        auditLogs.Add(log);
                                    }
                                }
                            }
                        }
                    }
                    if (ap_parent_acc_id_changed == true)
                    {
                        col_names = col_names + "ap_parent_acc_id,";
                        values = values + "@ap_parent_acc_id,";
                        cmdParameters.Add(new SqlParameter("@ap_parent_acc_id", ap_parent_acc_id.ToString()));

                        if (ap_parent_acc_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_acct_parents)
                                {
                                    if (audit_ap_parent_acc_id)
                                    {
                                        act = new ClsAudit_actions();
                                        act.GetRecord("act_table_name='acct_parents' AND act_column_name='ap_parent_acc_id'", out act);

                                        log = new ClsAudit_logs();
                                        log.log_act_key = act.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = ap_parent_acc_id.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        auditLogs.Add(log);
                                    }
                                }
                            }
                        }
                    }
                    if (ap_acc_type_changed == true)
                    {
                        col_names = col_names + "ap_acc_type,";
                        values = values + "@ap_acc_type,";
                        cmdParameters.Add(new SqlParameter("@ap_acc_type", ap_acc_type.ToString()));

                        if (ap_acc_type_changed)
                        {
                            if (audit)
                            {
                                if (audit_acct_parents)
                                {
                                    if (audit_ap_acc_type)
                                    {
                                        act = new ClsAudit_actions();
                                        act.GetRecord("act_table_name='acct_parents' AND act_column_name='ap_acc_type'", out act);

                                        log = new ClsAudit_logs();
                                        log.log_act_key = act.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = ap_acc_type.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        auditLogs.Add(log);
                                    }
                                }
                            }
                        }
                    }
                    // When nothing is flagged, nothing is queued and both caller lists are left
                    // untouched.
                    if (col_names == "") return true;

                    // Same comma trimming as in Add, giving a column list and a placeholder list
                    // of equal length.
                    col_names = col_names.Substring(0, col_names.Length - 1);
                    values = values.Substring(0, values.Length - 1);

                    sqlCommand = "INSERT INTO [acct_parents] (" + col_names + ") VALUES (" + values + ")";

                    // Both lists must grow together: entry n of parameters is the parameter list
                    // for command n of transactions.
                    transactions.Add(sqlCommand);
                    parameters.Add(cmdParameters);

                    // oldData and the changed flags are updated as soon as the command is queued,
                    // before the batch runs. If the caller's batch fails later, the instance no
                    // longer shows these columns as changed.
                    oldData.ap_id = ap_id;
                    oldData.ap_acc_id = ap_acc_id;
                    oldData.ap_parent_acc_id = ap_parent_acc_id;
                    oldData.ap_acc_type = ap_acc_type;

                    ResetChangesFlags();

                    // Replication commands are appended after the insert, so they come later in
                    // the batch than the statement they copy.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (cmdParameters.Count == 0) ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
                            else ReplicateSqlCommands(sqlCommand, cmdParameters, ref transactions, ref parameters);

                    // Audit-log commands come last, after the insert and its replication entries.
                    foreach (ClsAudit_logs logtmp in auditLogs)
                    {
                        // Each audit record is handed the same two lists, so its commands join
                        // this batch instead of running on their own.
                        logtmp.AddSqlCommands(ref transactions, ref parameters);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // If the exception came after the insert was appended, that entry stays in the
                    // caller's lists.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                    return false;
                }
            }

            /// <summary>
            /// Deletes the row whose ap_id matches this instance, whatever fields are flagged. It
            /// records a Delete audit entry for every audited column, not only for changed ones.
            /// </summary>
            public bool Delete()
            {
                ClsAudit_actions act;
                ClsAudit_logs log;
                // Never reassigned, so every Delete audit record built here carries record id 0.
                long reg_key = 0;
                ArrayList auditLogs = new ArrayList();

                // These audit lookups run before the try block, so an exception thrown while
                // preparing them reaches the caller directly instead of the catch below.
                if (audit)
                {
                    if (audit_acct_parents)
                    {
                        if (audit_ap_id)
                        {
                            act = new ClsAudit_actions();
                            act.GetRecord("act_table_name='acct_parents' AND act_column_name='ap_id'", out act);

                            log = new ClsAudit_logs();
                            log.log_act_key = act.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = reg_key;
                            auditLogs.Add(log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_acct_parents)
                    {
                        if (audit_ap_acc_id)
                        {
                            act = new ClsAudit_actions();
                            act.GetRecord("act_table_name='acct_parents' AND act_column_name='ap_acc_id'", out act);

                            log = new ClsAudit_logs();
                            log.log_act_key = act.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = reg_key;
                            auditLogs.Add(log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_acct_parents)
                    {
                        if (audit_ap_parent_acc_id)
                        {
                            act = new ClsAudit_actions();
                            act.GetRecord("act_table_name='acct_parents' AND act_column_name='ap_parent_acc_id'", out act);

                            log = new ClsAudit_logs();
                            log.log_act_key = act.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = reg_key;
                            auditLogs.Add(log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_acct_parents)
                    {
                        if (audit_ap_acc_type)
                        {
                            act = new ClsAudit_actions();
                            act.GetRecord("act_table_name='acct_parents' AND act_column_name='ap_acc_type'", out act);

                            log = new ClsAudit_logs();
                            log.log_act_key = act.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = reg_key;
                            auditLogs.Add(log);
                        }
                    }
                }

                string sqlCommand = "DELETE FROM [acct_parents] WHERE ap_id=@ap_id AND ";
                // The WHERE clause is written with a trailing " AND " and then cut back by those
                // five characters, leaving DELETE FROM [acct_parents] WHERE ap_id=@ap_id. The key
                // is the only filter column.
                sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);
                ArrayList parameters = new ArrayList();
                // The key comes from the current ap_id field, not from oldData, so the instance
                // must hold the stored key when Delete is called.
                parameters.Add(new SqlParameter("@ap_id", ap_id.ToString()));

                try
                {
                    if (!sqlEngine.NonQueryCommand(sqlCommand, parameters)) throw new Exception("Error in Delete function");

                    // Delete clears the changed flags but leaves oldData as it was.
                    ResetChangesFlags();

                    // The delete is mirrored only when both replication switches are on, with the
                    // same text and key parameter.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive) Replicate(sqlCommand, parameters);

                    // Delete audit records are written after the row is gone and any replication
                    // was sent, with a DoEvents pause before each one.
                    foreach (ClsAudit_logs logtmp in auditLogs)
                    {
                        Application.DoEvents();
                        logtmp.Add();
                    }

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
            /// Queued form of Delete. The DELETE text and its single-parameter list are appended at
            /// matching indexes, followed by replication and audit-log commands. Unlike Delete, it
            /// does not reset the changed flags.
            /// </summary>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                ClsAudit_actions act;
                ClsAudit_logs log;
                // Stays 0, as in Delete, so each queued Delete audit record carries record id 0.
                long reg_key = 0;
                ArrayList auditLogs = new ArrayList();

                // As in Delete, every audited column gets a Delete record whether or not it was
                // flagged, and these lookups sit outside the try block.
                if (audit)
                {
                    if (audit_acct_parents)
                    {
                        if (audit_ap_id)
                        {
                            act = new ClsAudit_actions();
                            act.GetRecord("act_table_name='acct_parents' AND act_column_name='ap_id'", out act);

                            log = new ClsAudit_logs();
                            log.log_act_key = act.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = reg_key;
                            auditLogs.Add(log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_acct_parents)
                    {
                        if (audit_ap_acc_id)
                        {
                            act = new ClsAudit_actions();
                            act.GetRecord("act_table_name='acct_parents' AND act_column_name='ap_acc_id'", out act);

                            log = new ClsAudit_logs();
                            log.log_act_key = act.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = reg_key;
                            auditLogs.Add(log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_acct_parents)
                    {
                        if (audit_ap_parent_acc_id)
                        {
                            act = new ClsAudit_actions();
                            act.GetRecord("act_table_name='acct_parents' AND act_column_name='ap_parent_acc_id'", out act);

                            log = new ClsAudit_logs();
                            log.log_act_key = act.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = reg_key;
                            auditLogs.Add(log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_acct_parents)
                    {
                        if (audit_ap_acc_type)
                        {
                            act = new ClsAudit_actions();
                            act.GetRecord("act_table_name='acct_parents' AND act_column_name='ap_acc_type'", out act);

                            log = new ClsAudit_logs();
                            log.log_act_key = act.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = reg_key;
                            auditLogs.Add(log);
                        }
                    }
                }

                string sqlCommand = "DELETE FROM [acct_parents] WHERE ap_id=@ap_id AND ";
                // Same trimming as in Delete: removing the trailing " AND " leaves WHERE
                // ap_id=@ap_id.
                sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);
                ArrayList cmdParameters = new ArrayList();
                // Bound to the current ap_id value, so the instance must hold the stored key at
                // the time the command is queued.
                cmdParameters.Add(new SqlParameter("@ap_id", ap_id.ToString()));

                try
                {
                    // Appended as a pair, so the command and its parameter list share an index in
                    // the caller's lists.
                    transactions.Add(sqlCommand);
                    parameters.Add(cmdParameters);

                    // The replication command is queued right after the delete and ahead of the
                    // audit-log commands.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive) ReplicateSqlCommands(sqlCommand, cmdParameters, ref transactions, ref parameters);

                    foreach (ClsAudit_logs logtmp in auditLogs)
                    {
                        logtmp.AddSqlCommands(ref transactions, ref parameters);
                    }

                    // Returns true once everything is queued; nothing has reached the database at
                    // this point.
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
            /// Writes only the flagged columns back to the row identified by df_ap_id and prepares
            /// one audit entry per flagged and audited column. Returns true on success or when
            /// nothing is flagged.
            /// </summary>
            public bool Update()
            {
                // The SET list is appended to this prefix, and the WHERE clause after it.
                string sqlCommand = "UPDATE [acct_parents] SET ";
                ClsAudit_actions act;
                ClsAudit_logs log;
                ArrayList logs = new ArrayList();
                // Never reassigned, so each Update audit record carries record id 0.
                long reg_key = 0;

                ArrayList parameters = new ArrayList();
                MemoryStream ms_Attach_Feature_Commands = new MemoryStream();

                try
                {
                    string col_names = "";
                    // Each column block adds name=@name to the SET list and binds the parameter to
                    // that column's df_ value. The audit record stores the plain field value as
                    // its new value.
                    if (ap_id_changed)
                    {
                        col_names = col_names + "ap_id=@ap_id,";
                        parameters.Add(new SqlParameter("@ap_id", df_ap_id.ToString()));

                        if (audit)
                        {
                            if (audit_acct_parents)
                            {
                                if (audit_ap_id)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='acct_parents' AND act_column_name='ap_id'", out act);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    // Chooses the audit action from the values. A df_ value of "0"
                                    // is logged as Delete, an oldData value of "0" as Insert, and
                                    // anything else as Update. For example, oldData.ap_id 0 with
                                    // df_ap_id 15 gives Insert, oldData 7 with df_ap_id 15 gives
                                    // Update, and df_ap_id 0 gives Delete whatever oldData holds.
                                    if (df_ap_id.ToString() == "0") log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if (oldData.ap_id.ToString() == "0") log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    log.log_new_value = ap_id.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = reg_key;
                                    log.log_time = DateTime.Now;
                                    logs.Add(log);
                                }
                            }
                        }
                    }
                    if (ap_acc_id_changed)
                    {
                        col_names = col_names + "ap_acc_id=@ap_acc_id,";
                        parameters.Add(new SqlParameter("@ap_acc_id", df_ap_acc_id.ToString()));

                        if (audit)
                        {
                            if (audit_acct_parents)
                            {
                                if (audit_ap_acc_id)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='acct_parents' AND act_column_name='ap_acc_id'", out act);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    // Same three-way choice as for ap_id, tested on the text "0".
                                    // The df_ value is checked first, so a zero new value is
                                    // logged as Delete even when oldData was also zero.
                                    if (df_ap_acc_id.ToString() == "0") log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if (oldData.ap_acc_id.ToString() == "0") log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    log.log_new_value = ap_acc_id.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = reg_key;
                                    log.log_time = DateTime.Now;
                                    logs.Add(log);
                                }
                            }
                        }
                    }
                    if (ap_parent_acc_id_changed)
                    {
                        col_names = col_names + "ap_parent_acc_id=@ap_parent_acc_id,";
                        parameters.Add(new SqlParameter("@ap_parent_acc_id", df_ap_parent_acc_id.ToString()));

                        if (audit)
                        {
                            if (audit_acct_parents)
                            {
                                if (audit_ap_parent_acc_id)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='acct_parents' AND act_column_name='ap_parent_acc_id'", out act);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    // Same choice again for the parent account column, based on
                                    // df_ap_parent_acc_id and oldData.ap_parent_acc_id.
                                    if (df_ap_parent_acc_id.ToString() == "0") log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if (oldData.ap_parent_acc_id.ToString() == "0") log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    log.log_new_value = ap_parent_acc_id.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = reg_key;
                                    log.log_time = DateTime.Now;
                                    logs.Add(log);
                                }
                            }
                        }
                    }
                    if (ap_acc_type_changed)
                    {
                        col_names = col_names + "ap_acc_type=@ap_acc_type,";
                        parameters.Add(new SqlParameter("@ap_acc_type", df_ap_acc_type.ToString()));

                        if (audit)
                        {
                            if (audit_acct_parents)
                            {
                                if (audit_ap_acc_type)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='acct_parents' AND act_column_name='ap_acc_type'", out act);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    // Same choice for ap_acc_type, the last of the four columns.
                                    if (df_ap_acc_type.ToString() == "0") log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if (oldData.ap_acc_type.ToString() == "0") log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    log.log_new_value = ap_acc_type.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = reg_key;
                                    log.log_time = DateTime.Now;
                                    logs.Add(log);
                                }
                            }
                        }
                    }
                    // When no column is flagged, no statement is built or run, and the flags and
                    // oldData stay unchanged.
                    if (col_names == "") return true;

                    sqlCommand = sqlCommand + col_names;
                    // Trims the last comma of the SET list. With ap_acc_id and ap_acc_type
                    // flagged, the text becomes UPDATE [acct_parents] SET
                    // ap_acc_id=@ap_acc_id,ap_acc_type=@ap_acc_type.
                    if (sqlCommand[sqlCommand.Length - 1] == ',') sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 1);

                    string where;
                    where = " WHERE ";
                    where = where + "ap_id=@where_ap_id AND ";
                    // The filter uses its own name, @where_ap_id, so it cannot clash with @ap_id
                    // when ap_id itself is in the SET list. Both are bound to df_ap_id.
                    parameters.Add(new SqlParameter("@where_ap_id", df_ap_id.ToString()));
                    where = where.Substring(0, where.Length - 5);
                    // Once the five-character " AND " is cut, the statement ends in WHERE
                    // ap_id=@where_ap_id, and the key parameter is last in the list.
                    sqlCommand = sqlCommand + where;

                    if (parameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(sqlCommand)) throw new Exception("Error in Update function");
                    }
                    else
                    {
                        // Any false result from sqlEngine is raised as an exception for the shared
                        // catch.
                        if (!sqlEngine.NonQueryCommand(sqlCommand, parameters)) throw new Exception("Error in Update function");
                    }

                    // oldData takes the plain field values only after the update succeeded, and
                    // the next Update's Insert or Update choice tests these values.
                    oldData.ap_id = ap_id;
                    oldData.ap_acc_id = ap_acc_id;
                    oldData.ap_parent_acc_id = ap_parent_acc_id;
                    oldData.ap_acc_type = ap_acc_type;

                    // The flags are reset only on success. On failure they stay set, so a retry
                    // resends the same columns.
                    ResetChangesFlags();

                    // Replication uses the exact statement and parameters just executed, and only
                    // when both replication switches are on.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (parameters.Count == 0) Replicate(sqlCommand);
                            else Replicate(sqlCommand, parameters);

                    // Audit records are written after the update and any replication, with a
                    // DoEvents pause before each.
                    foreach (ClsAudit_logs logtmp in logs)
                    {
                        Application.DoEvents();
                        logtmp.Add();
                    }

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
            /// Queued form of Update. It builds the same SET and WHERE text and parameter list and
            /// appends them to transactions and parameters at one index, then queues replication
            /// and audit-log commands after them.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string sqlCommand = "UPDATE [acct_parents] SET ";
                ClsAudit_actions act;
                ClsAudit_logs log;
                ArrayList logs = new ArrayList();
                long reg_key = 0;

                // Parameters for this one command; they are added to the caller's parameters list
                // as a single entry.
                ArrayList cmdParameters = new ArrayList();
                MemoryStream ms_Attach_Feature_Commands = new MemoryStream();

                try
                {
                    string col_names = "";
                    // Same per-column blocks as Update, collecting into cmdParameters.
                    if (ap_id_changed)
                    {
                        col_names = col_names + "ap_id=@ap_id,";
                        cmdParameters.Add(new SqlParameter("@ap_id", df_ap_id.ToString()));

                        if (audit)
                        {
                            if (audit_acct_parents)
                            {
                                if (audit_ap_id)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='acct_parents' AND act_column_name='ap_id'", out act);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    // The audit action is chosen exactly as in Update: a df_ value
                                    // of "0" gives Delete, otherwise an oldData value of "0" gives
                                    // Insert, otherwise Update.
                                    if (df_ap_id.ToString() == "0") log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if (oldData.ap_id.ToString() == "0") log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    log.log_new_value = ap_id.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = reg_key;
                                    log.log_time = DateTime.Now;
                                    logs.Add(log);
                                }
                            }
                        }
                    }
                    if (ap_acc_id_changed)
                    {
                        col_names = col_names + "ap_acc_id=@ap_acc_id,";
                        cmdParameters.Add(new SqlParameter("@ap_acc_id", df_ap_acc_id.ToString()));

                        if (audit)
                        {
                            if (audit_acct_parents)
                            {
                                if (audit_ap_acc_id)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='acct_parents' AND act_column_name='ap_acc_id'", out act);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    if (df_ap_acc_id.ToString() == "0") log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if (oldData.ap_acc_id.ToString() == "0") log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    log.log_new_value = ap_acc_id.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = reg_key;
                                    log.log_time = DateTime.Now;
                                    logs.Add(log);
                                }
                            }
                        }
                    }
                    if (ap_parent_acc_id_changed)
                    {
                        col_names = col_names + "ap_parent_acc_id=@ap_parent_acc_id,";
                        cmdParameters.Add(new SqlParameter("@ap_parent_acc_id", df_ap_parent_acc_id.ToString()));

                        if (audit)
                        {
                            if (audit_acct_parents)
                            {
                                if (audit_ap_parent_acc_id)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='acct_parents' AND act_column_name='ap_parent_acc_id'", out act);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    if (df_ap_parent_acc_id.ToString() == "0") log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if (oldData.ap_parent_acc_id.ToString() == "0") log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    log.log_new_value = ap_parent_acc_id.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = reg_key;
                                    log.log_time = DateTime.Now;
                                    logs.Add(log);
                                }
                            }
                        }
                    }
                    if (ap_acc_type_changed)
                    {
                        col_names = col_names + "ap_acc_type=@ap_acc_type,";
                        cmdParameters.Add(new SqlParameter("@ap_acc_type", df_ap_acc_type.ToString()));

                        if (audit)
                        {
                            if (audit_acct_parents)
                            {
                                if (audit_ap_acc_type)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='acct_parents' AND act_column_name='ap_acc_type'", out act);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    if (df_ap_acc_type.ToString() == "0") log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if (oldData.ap_acc_type.ToString() == "0") log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    log.log_new_value = ap_acc_type.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = reg_key;
                                    log.log_time = DateTime.Now;
                                    logs.Add(log);
                                }
                            }
                        }
                    }
                    // Nothing flagged means no entry is added to either list.
                    if (col_names == "") return true;

                    sqlCommand = sqlCommand + col_names;
                    // Trims the final comma of the SET list, as in Update.
                    if (sqlCommand[sqlCommand.Length - 1] == ',') sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 1);

                    string where;
                    where = " WHERE ";
                    where = where + "ap_id=@where_ap_id AND ";
                    // As in Update, the key filter is bound to df_ap_id under the separate name
                    // @where_ap_id.
                    cmdParameters.Add(new SqlParameter("@where_ap_id", df_ap_id.ToString()));
                    where = where.Substring(0, where.Length - 5);
                    sqlCommand = sqlCommand + where;

                    // The command and its parameter list are appended together, so they keep the
                    // same index.
                    transactions.Add(sqlCommand);
                    parameters.Add(cmdParameters);

                    // oldData and the changed flags are updated at queue time, before the caller
                    // runs the batch, so the instance already treats these columns as saved.
                    oldData.ap_id = ap_id;
                    oldData.ap_acc_id = ap_acc_id;
                    oldData.ap_parent_acc_id = ap_parent_acc_id;
                    oldData.ap_acc_type = ap_acc_type;

                    ResetChangesFlags();

                    // Replication entries follow the UPDATE in the batch, ahead of the audit-log
                    // commands.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (cmdParameters.Count == 0) ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
                            else ReplicateSqlCommands(sqlCommand, cmdParameters, ref transactions, ref parameters);

                    foreach (ClsAudit_logs logtmp in logs)
                    {
                        // Unlike the queued Add and Delete, this loop pumps window messages before
                        // queuing each audit-log command.
                        Application.DoEvents();
                        logtmp.AddSqlCommands(ref transactions, ref parameters);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    // An exception after the UPDATE was appended leaves that entry, and any
                    // replication entries, in the caller's lists.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                    return false;
                }
            }
        }
    }
}
