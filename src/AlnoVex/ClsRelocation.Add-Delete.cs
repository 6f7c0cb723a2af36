/*
 * Builds the SQL that inserts or deletes one Relocation row, together with the audit log rows for
 * that change. AddSqlCommands goes through each column whose changed flag is set. For each one it
 * appends the column name and a value (an inline literal or an @-parameter) to two comma lists,
 * and it creates an audit log when auditing is switched on for that column. It then appends one
 * INSERT and its parameter list to the caller's transactions and parameters lists, snapshots the
 * values into oldData, resets the flags, and queues replication and the audit logs. Delete runs
 * its DELETE at once through sqlEngine and writes the logs afterwards, while DeleteSqlCommands
 * only queues the same DELETE and its logs for the caller to run.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Data.Sql;
using System.Windows.Forms;
using GenericDBEngine;


namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsRelocation
        {
            #region executeCommands

            #region AddSqlCommands
            /// <summary>
            /// Queues an INSERT for the columns whose changed flags are set, without touching the
            /// database. It returns true when the command was queued, and also when no column was
            /// flagged, in which case nothing is added. It returns false after an exception unless
            /// debugExceptionsMode rethrows it. The caller runs transactions later, so each queued
            /// text pairs with the parameter list added at the same step.
            /// </summary>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // Local vars to create the SQL statement.
                string strCommand;
                // strValues grows in step with strFields. Each column adds one comma-terminated
                // entry to both, so the Nth name and the Nth value match. The trailing comma is
                // cut once the walk is done.
                string strValues = "";
                string strFields = "";
                // Audit logs built during the column walk are held here and queued only after the
                // INSERT, so their commands follow it in transactions.
                ArrayList LogCommands = new ArrayList();
                SqlParameter SqlParm;
                // Holds the SqlParameter objects for the columns sent as placeholders (rel_ItemId
                // and rel_comment). It stays empty when neither of them changed, and it is still
                // added to parameters so the two lists keep their pairing.
                ArrayList SqlCommandParms = new ArrayList();


                // Copy of ID that every queued audit log receives as log_rec_id in the final loop.
                long df_ID = ID;

                try
                {
                    // Columns whose changed flag is false are left out of the INSERT column list
                    // entirely, so the database fills them with its default or NULL.
                    if (ID_changed == true)
                    {

                        strFields = strFields + "ID,";
                        // The value is inlined as a quoted Unicode literal that the server
                        // converts to the column type. For example, an ID of 42 appends N'42', to
                        // strValues.
                        strValues = strValues + "N'" + ID.ToString() + "',";

                        if (ID_changed == true)
                        {
                            // An audit log is created only when three switches are all true: the
                            // global ClsValdaren_db1.audit, the table-level audit_Relocation and
                            // the column-level audit_ID. If any of them is false, only the log is
                            // skipped; the column itself is still inserted.
                            if (ClsValdaren_db1.audit == true)
                            {
                                if (audit_Relocation == true)
                                {
                                    if (audit_ID == true)
                                    {
                                        ClsValdaren_db1.ClsAudit_actions audit_action_ID = new ClsValdaren_db1.ClsAudit_actions();
                                        // The filter text selects the audit action set up for this
                                        // table and column. The record returned through the out
                                        // argument supplies act_key, which links the log to that
                                        // action.
                                        audit_action_ID.GetRecord("act_table_name='Relocation' AND act_column_name='ID'", out audit_action_ID);
                                        ClsValdaren_db1.ClsAudit_logs Log_ID = new ClsValdaren_db1.ClsAudit_logs();
                                        Log_ID.log_act_key = audit_action_ID.act_key;
                                        // The Insert member of ActionType is stored as a byte in
                                        // log_act_type.
                                        Log_ID.log_act_type = (byte)ActionType.Insert;
                                        // Only the new value is recorded, as text from ToString;
                                        // an insert has no previous value to log.
                                        Log_ID.log_new_value = ID.ToString();
                                        Log_ID.log_user_id = ClsValdaren_db1.auditUserId;
                                        // The timestamp is the client's local time when the
                                        // command is built, not when the queued command later
                                        // runs.
                                        Log_ID.log_time = System.DateTime.Now;
                                        // log_rec_id is left unset here and is filled from df_ID
                                        // just before the log is queued.
                                        LogCommands.Add(Log_ID);

                                    }
                                }
                            }
                        }



                    }
                    // rel_from follows the same pattern: the name and an inline N'' literal are
                    // appended, and a log is created if rel_from is audited.
                    if (rel_from_changed == true)
                    {

                        strFields = strFields + "rel_from,";
                        // The value's ToString text is placed between quotes, so the server
                        // converts it to the column type.
                        strValues = strValues + "N'" + rel_from.ToString() + "',";

                        if (rel_from_changed == true)
                        {
                            if (ClsValdaren_db1.audit == true)
                            {
                                if (audit_Relocation == true)
                                {
                                    if (audit_rel_from == true)
                                    {
                                        ClsValdaren_db1.ClsAudit_actions audit_action_rel_from = new ClsValdaren_db1.ClsAudit_actions();
                                        audit_action_rel_from.GetRecord("act_table_name='Relocation' AND act_column_name='rel_from'", out audit_action_rel_from);
                                        ClsValdaren_db1.ClsAudit_logs Log_rel_from = new ClsValdaren_db1.ClsAudit_logs();
                                        Log_rel_from.log_act_key = audit_action_rel_from.act_key;
                                        Log_rel_from.log_act_type = (byte)ActionType.Insert;
                                        // The logged text is the same ToString output that was
                                        // written into the INSERT.
                                        Log_rel_from.log_new_value = rel_from.ToString();
                                        Log_rel_from.log_user_id = ClsValdaren_db1.auditUserId;
                                        Log_rel_from.log_time = System.DateTime.Now;
                                        LogCommands.Add(Log_rel_from);

                                    }
                                }
                            }
                        }



                    }
                    // rel_to is handled like rel_from, with its own column-level audit switch,
                    // audit_rel_to.
                    if (rel_to_changed == true)
                    {

                        // The name and value are appended in the same step, so the column and
                        // value positions stay aligned.
                        strFields = strFields + "rel_to,";
                        strValues = strValues + "N'" + rel_to.ToString() + "',";

                        if (rel_to_changed == true)
                        {
                            if (ClsValdaren_db1.audit == true)
                            {
                                if (audit_Relocation == true)
                                {
                                    if (audit_rel_to == true)
                                    {
                                        ClsValdaren_db1.ClsAudit_actions audit_action_rel_to = new ClsValdaren_db1.ClsAudit_actions();
                                        audit_action_rel_to.GetRecord("act_table_name='Relocation' AND act_column_name='rel_to'", out audit_action_rel_to);
                                        ClsValdaren_db1.ClsAudit_logs Log_rel_to = new ClsValdaren_db1.ClsAudit_logs();
                                        Log_rel_to.log_act_key = audit_action_rel_to.act_key;
                                        Log_rel_to.log_act_type = (byte)ActionType.Insert;
                                        Log_rel_to.log_new_value = rel_to.ToString();
                                        Log_rel_to.log_user_id = ClsValdaren_db1.auditUserId;
                                        Log_rel_to.log_time = System.DateTime.Now;
                                        LogCommands.Add(Log_rel_to);

                                    }
                                }
                            }
                        }



                    }
                    // rel_date is always written as a quoted literal. No NULL branch exists for
                    // it, unlike rel_approval_date.
                    if (rel_date_changed == true)
                    {

                        strFields = strFields + "rel_date,";
                        // The date is inlined as culture-independent ISO 8601 text, so the
                        // server reads it the same whatever the client's culture.
                        strValues = strValues + "N'" + rel_date.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";

                        if (rel_date_changed == true)
                        {
                            if (ClsValdaren_db1.audit == true)
                            {
                                if (audit_Relocation == true)
                                {
                                    if (audit_rel_date == true)
                                    {
                                        ClsValdaren_db1.ClsAudit_actions audit_action_rel_date = new ClsValdaren_db1.ClsAudit_actions();
                                        audit_action_rel_date.GetRecord("act_table_name='Relocation' AND act_column_name='rel_date'", out audit_action_rel_date);
                                        ClsValdaren_db1.ClsAudit_logs Log_rel_date = new ClsValdaren_db1.ClsAudit_logs();
                                        Log_rel_date.log_act_key = audit_action_rel_date.act_key;
                                        Log_rel_date.log_act_type = (byte)ActionType.Insert;
                                        // The log uses the default ToString, which depends on the
                                        // client culture. So the audit text can differ in format
                                        // from the ISO text placed in the INSERT.
                                        Log_rel_date.log_new_value = rel_date.ToString();
                                        Log_rel_date.log_user_id = ClsValdaren_db1.auditUserId;
                                        Log_rel_date.log_time = System.DateTime.Now;
                                        LogCommands.Add(Log_rel_date);

                                    }
                                }
                            }
                        }



                    }
                    // rel_ItemId is passed as a parameter instead of being inlined. The
                    // placeholder written into strValues must match the parameter name exactly.
                    if (rel_ItemId_changed == true)
                    {

                        strFields = strFields + "rel_ItemId,";
                        // Only the placeholder goes into the statement text; the value travels in
                        // SqlCommandParms, which is paired with this INSERT in parameters.
                        strValues = strValues + "@rel_ItemId,";
                        // A null rel_ItemId is sent as an empty string rather than DBNull. The
                        // audit line below logs it as an empty string too.
                        SqlParm = new SqlParameter("@rel_ItemId", rel_ItemId ?? "");
                        SqlCommandParms.Add(SqlParm);

                        if (rel_ItemId_changed == true)
                        {
                            if (ClsValdaren_db1.audit == true)
                            {
                                if (audit_Relocation == true)
                                {
                                    if (audit_rel_ItemId == true)
                                    {
                                        ClsValdaren_db1.ClsAudit_actions audit_action_rel_ItemId = new ClsValdaren_db1.ClsAudit_actions();
                                        audit_action_rel_ItemId.GetRecord("act_table_name='Relocation' AND act_column_name='rel_ItemId'", out audit_action_rel_ItemId);
                                        ClsValdaren_db1.ClsAudit_logs Log_rel_ItemId = new ClsValdaren_db1.ClsAudit_logs();
                                        Log_rel_ItemId.log_act_key = audit_action_rel_ItemId.act_key;
                                        Log_rel_ItemId.log_act_type = (byte)ActionType.Insert;
                                        // Uses the same null-to-empty rule as the parameter, so
                                        // the log and the stored value agree.
                                        Log_rel_ItemId.log_new_value = rel_ItemId ?? "";
                                        Log_rel_ItemId.log_user_id = ClsValdaren_db1.auditUserId;
                                        Log_rel_ItemId.log_time = System.DateTime.Now;
                                        LogCommands.Add(Log_rel_ItemId);

                                    }
                                }
                            }
                        }



                    }
                    // rel_count is inlined as a quoted literal from ToString, like rel_from.
                    if (rel_count_changed == true)
                    {

                        strFields = strFields + "rel_count,";
                        strValues = strValues + "N'" + rel_count.ToString() + "',";

                        if (rel_count_changed == true)
                        {
                            if (ClsValdaren_db1.audit == true)
                            {
                                if (audit_Relocation == true)
                                {
                                    if (audit_rel_count == true)
                                    {
                                        ClsValdaren_db1.ClsAudit_actions audit_action_rel_count = new ClsValdaren_db1.ClsAudit_actions();
                                        audit_action_rel_count.GetRecord("act_table_name='Relocation' AND act_column_name='rel_count'", out audit_action_rel_count);
                                        ClsValdaren_db1.ClsAudit_logs Log_rel_count = new ClsValdaren_db1.ClsAudit_logs();
                                        Log_rel_count.log_act_key = audit_action_rel_count.act_key;
                                        Log_rel_count.log_act_type = (byte)ActionType.Insert;
                                        // Logs the same ToString text that was placed in the
                                        // INSERT.
                                        Log_rel_count.log_new_value = rel_count.ToString();
                                        Log_rel_count.log_user_id = ClsValdaren_db1.auditUserId;
                                        Log_rel_count.log_time = System.DateTime.Now;
                                        LogCommands.Add(Log_rel_count);

                                    }
                                }
                            }
                        }



                    }
                    // rel_status can be written as SQL NULL. When its ToString yields an empty
                    // string, as a nullable with no value does, the bare keyword is used instead
                    // of a quoted literal.
                    if (rel_status_changed == true)
                    {

                        strFields = strFields + "rel_status,";
                        // Example: with no value the entry is NULL, (unquoted), and with a value
                        // of 2 it becomes N'2',.
                        strValues = strValues + (rel_status.ToString() == "" ? "NULL" : "N'" + rel_status.ToString() + "'") + ",";

                        if (rel_status_changed == true)
                        {
                            if (ClsValdaren_db1.audit == true)
                            {
                                if (audit_Relocation == true)
                                {
                                    if (audit_rel_status == true)
                                    {
                                        ClsValdaren_db1.ClsAudit_actions audit_action_rel_status = new ClsValdaren_db1.ClsAudit_actions();
                                        audit_action_rel_status.GetRecord("act_table_name='Relocation' AND act_column_name='rel_status'", out audit_action_rel_status);
                                        ClsValdaren_db1.ClsAudit_logs Log_rel_status = new ClsValdaren_db1.ClsAudit_logs();
                                        Log_rel_status.log_act_key = audit_action_rel_status.act_key;
                                        Log_rel_status.log_act_type = (byte)ActionType.Insert;
                                        // When the column was written as NULL, this logs an empty
                                        // string.
                                        Log_rel_status.log_new_value = rel_status.ToString();
                                        Log_rel_status.log_user_id = ClsValdaren_db1.auditUserId;
                                        Log_rel_status.log_time = System.DateTime.Now;
                                        LogCommands.Add(Log_rel_status);

                                    }
                                }
                            }
                        }



                    }
                    // rel_comment is sent as a parameter like rel_ItemId, with null turned into an
                    // empty string rather than DBNull.
                    if (rel_comment_changed == true)
                    {

                        strFields = strFields + "rel_comment,";
                        strValues = strValues + "@rel_comment,";
                        // The parameter name must equal the placeholder appended just above, or
                        // the command will not bind it.
                        SqlParm = new SqlParameter("@rel_comment", rel_comment ?? "");
                        SqlCommandParms.Add(SqlParm);

                        if (rel_comment_changed == true)
                        {
                            if (ClsValdaren_db1.audit == true)
                            {
                                if (audit_Relocation == true)
                                {
                                    if (audit_rel_comment == true)
                                    {
                                        ClsValdaren_db1.ClsAudit_actions audit_action_rel_comment = new ClsValdaren_db1.ClsAudit_actions();
                                        audit_action_rel_comment.GetRecord("act_table_name='Relocation' AND act_column_name='rel_comment'", out audit_action_rel_comment);
                                        ClsValdaren_db1.ClsAudit_logs Log_rel_comment = new ClsValdaren_db1.ClsAudit_logs();
                                        Log_rel_comment.log_act_key = audit_action_rel_comment.act_key;
                                        Log_rel_comment.log_act_type = (byte)ActionType.Insert;
                                        // Logs the same null-to-empty value that the parameter
                                        // carries.
                                        Log_rel_comment.log_new_value = rel_comment ?? "";
                                        Log_rel_comment.log_user_id = ClsValdaren_db1.auditUserId;
                                        Log_rel_comment.log_time = System.DateTime.Now;
                                        LogCommands.Add(Log_rel_comment);

                                    }
                                }
                            }
                        }



                    }
                    // rel_approval_date is nullable. With no value its ToString is empty and NULL
                    // is written. Otherwise .Value is formatted as invariant ISO 8601 text, the
                    // same way rel_date is.
                    if (rel_approval_date_changed == true)
                    {

                        strFields = strFields + "rel_approval_date,";
                        // The conditional reaches .Value only on the non-empty branch, so .Value
                        // is never read when no value is present.
                        strValues = strValues + (rel_approval_date.ToString() == "" ? "NULL" : "N'" + rel_approval_date.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "'") + ",";

                        if (rel_approval_date_changed == true)
                        {
                            if (ClsValdaren_db1.audit == true)
                            {
                                if (audit_Relocation == true)
                                {
                                    if (audit_rel_approval_date == true)
                                    {
                                        ClsValdaren_db1.ClsAudit_actions audit_action_rel_approval_date = new ClsValdaren_db1.ClsAudit_actions();
                                        audit_action_rel_approval_date.GetRecord("act_table_name='Relocation' AND act_column_name='rel_approval_date'", out audit_action_rel_approval_date);
                                        ClsValdaren_db1.ClsAudit_logs Log_rel_approval_date = new ClsValdaren_db1.ClsAudit_logs();
                                        Log_rel_approval_date.log_act_key = audit_action_rel_approval_date.act_key;
                                        Log_rel_approval_date.log_act_type = (byte)ActionType.Insert;
                                        // With no value this logs an empty string; otherwise it
                                        // logs culture-dependent text rather than the ISO form
                                        // used in the INSERT.
                                        Log_rel_approval_date.log_new_value = rel_approval_date.ToString();
                                        Log_rel_approval_date.log_user_id = ClsValdaren_db1.auditUserId;
                                        Log_rel_approval_date.log_time = System.DateTime.Now;
                                        LogCommands.Add(Log_rel_approval_date);

                                    }
                                }
                            }
                        }



                    }
                    // rel_branch_manager_id uses the same rule as rel_status: an empty ToString
                    // becomes unquoted NULL, anything else becomes a quoted literal.
                    if (rel_branch_manager_id_changed == true)
                    {

                        strFields = strFields + "rel_branch_manager_id,";
                        strValues = strValues + (rel_branch_manager_id.ToString() == "" ? "NULL" : "N'" + rel_branch_manager_id.ToString() + "'") + ",";

                        if (rel_branch_manager_id_changed == true)
                        {
                            if (ClsValdaren_db1.audit == true)
                            {
                                if (audit_Relocation == true)
                                {
                                    if (audit_rel_branch_manager_id == true)
                                    {
                                        ClsValdaren_db1.ClsAudit_actions audit_action_rel_branch_manager_id = new ClsValdaren_db1.ClsAudit_actions();
                                        audit_action_rel_branch_manager_id.GetRecord("act_table_name='Relocation' AND act_column_name='rel_branch_manager_id'", out audit_action_rel_branch_manager_id);
                                        ClsValdaren_db1.ClsAudit_logs Log_rel_branch_manager_id = new ClsValdaren_db1.ClsAudit_logs();
                                        Log_rel_branch_manager_id.log_act_key = audit_action_rel_branch_manager_id.act_key;
                                        Log_rel_branch_manager_id.log_act_type = (byte)ActionType.Insert;
                                        // Logs the empty string when NULL was written, and the
                                        // ToString text otherwise.
                                        Log_rel_branch_manager_id.log_new_value = rel_branch_manager_id.ToString();
                                        Log_rel_branch_manager_id.log_user_id = ClsValdaren_db1.auditUserId;
                                        Log_rel_branch_manager_id.log_time = System.DateTime.Now;
                                        LogCommands.Add(Log_rel_branch_manager_id);

                                    }
                                }
                            }
                        }



                    }


                    // If no column was flagged, the method returns before queuing anything. In
                    // that case no INSERT, oldData copy, flag reset, replication or audit logs
                    // happen. Since both lists grow together, an empty strFields means strValues
                    // is empty too.
                    if (strFields == "")
                        return true;
                    // Both lists are non-empty here, so cutting one character safely removes
                    // exactly the trailing comma from each.
                    strFields = strFields.Substring(0, strFields.Length - 1);
                    strValues = strValues.Substring(0, strValues.Length - 1);

                    // Example: if only rel_from ("3") and rel_count ("7") changed, the command
                    // reads INSERT INTO [Relocation] (rel_from,rel_count) VALUES (N'3',N'7').
                    strCommand = "INSERT INTO [Relocation] (" + strFields + ") VALUES (" + strValues + ")";
                    // The command and its parameter list are added together, so the entry in
                    // parameters at the same position belongs to this INSERT even when it is
                    // empty.
                    transactions.Add(strCommand);
                    parameters.Add(SqlCommandParms);


                    // Every column is copied into oldData, changed or not. This runs when the
                    // command is queued, not when the caller later executes transactions.
                    oldData.ID = ID;
                    oldData.rel_from = rel_from;
                    oldData.rel_to = rel_to;
                    oldData.rel_date = rel_date;
                    oldData.rel_ItemId = rel_ItemId;
                    oldData.rel_count = rel_count;
                    oldData.rel_status = rel_status;
                    oldData.rel_comment = rel_comment;
                    oldData.rel_approval_date = rel_approval_date;
                    oldData.rel_branch_manager_id = rel_branch_manager_id;
                    // The flags are reset only after the column walk and the queuing, because the
                    // walk above reads them to choose the columns.
                    ResetChangesFlags();

                    // Replication needs both the global switch and this instance's
                    // replicationActive. When there are no @-parameters, the overload without a
                    // parameter list is used. Replication entries land after the INSERT and before
                    // the audit logs.
                    if (ClsValdaren_db1.replicationActive == true)
                        if (replicationActive == true)
                            if (SqlCommandParms.Count == 0)
                                ClsValdaren_db1.ReplicateSqlCommands(strCommand, ref transactions, ref parameters);
                            else
                                ClsValdaren_db1.ReplicateSqlCommands(strCommand, SqlCommandParms, ref transactions, ref parameters);

                    // The audit logs are queued last, so in transactions they come after the
                    // INSERT they describe. Each one appends its own command through its
                    // AddSqlCommands.
                    foreach (ClsValdaren_db1.ClsAudit_logs Log in LogCommands)
                    {
                        // Lets the WinForms message loop handle pending messages between logs.
                        // Other event handlers may therefore run in the middle of this loop.
                        Application.DoEvents();
                        // Gives each log the record ID captured at the start of the method.
                        Log.log_rec_id = df_ID;
                        Log.AddSqlCommands(ref transactions, ref parameters);
                    }

                    return true;
                }
                catch (Exception exc)
                {
                    // On an exception, a message box appears in debugMode, and the exception is
                    // rethrown in debugExceptionsMode or else false is returned. Anything already
                    // added to transactions or parameters before the failure stays there.
                    if (debugMode)
                        MessageBox.Show(exc.Message);
                    if (debugExceptionsMode)
                        throw exc;
                    else
                        return false;
                }
            }
            #endregion

            #region Delete
            /// <summary>
            /// Apaga o registo da base de dados que apresentar a 'chave primária' igual ao registo actual.
            /// </summary>
            /// <returns>Retorna true se a operação correr com sucesso e false caso ocorra alguma excepção.</returns>
            /// <remarks>A operação ficará registada na tabela de audit se existir alguma acção configurada no sistema de audit</remarks> 
            public bool Delete()
            {

                // Action and Log are reused by each audited column's block. Each block assigns
                // fresh instances before adding to LogCommands, so every queued log is a distinct
                // object.
                ClsValdaren_db1.ClsAudit_actions Action;

                ClsValdaren_db1.ClsAudit_logs Log;

                // Record ID written into every delete log, taken from ID before the command is
                // built.
                long df_ID = 0;




                // The delete logs are collected before the DELETE runs and written only after it
                // succeeds.
                ArrayList LogCommands = new ArrayList();

                df_ID = ID;

                // Unlike the insert path, no changed flag is checked here. Every column gets a
                // Delete log whenever the global, table and column audit switches are all on, so
                // at most ten logs are created.
                if (ClsValdaren_db1.audit == true)
                {
                    if (audit_Relocation == true)
                    {
                        if (audit_ID == true)
                        {
                            Action = new ClsValdaren_db1.ClsAudit_actions();
                            // Looks up the audit action for the ID column; its act_key ties the
                            // log to that action.
                            Action.GetRecord("act_table_name='Relocation' AND act_column_name='ID'", out Action);
                            Log = new ClsValdaren_db1.ClsAudit_logs();
                            Log.log_act_key = Action.act_key;
                            Log.log_act_type = (byte)ActionType.Delete;
                            Log.log_user_id = ClsValdaren_db1.auditUserId;
                            // A delete has no new value, so an empty string is stored.
                            Log.log_new_value = "";
                            Log.log_time = System.DateTime.Now;
                            // The record ID is set immediately here, whereas the insert path fills
                            // it in later.
                            Log.log_rec_id = df_ID;
                            LogCommands.Add(Log);
                        }
                    }
                }


                // rel_from gets a Delete log under the same three switches, using audit_rel_from.
                if (ClsValdaren_db1.audit == true)
                {
                    if (audit_Relocation == true)
                    {
                        if (audit_rel_from == true)
                        {
                            Action = new ClsValdaren_db1.ClsAudit_actions();
                            Action.GetRecord("act_table_name='Relocation' AND act_column_name='rel_from'", out Action);
                            Log = new ClsValdaren_db1.ClsAudit_logs();
                            Log.log_act_key = Action.act_key;
                            Log.log_act_type = (byte)ActionType.Delete;
                            Log.log_user_id = ClsValdaren_db1.auditUserId;
                            Log.log_new_value = "";
                            Log.log_time = System.DateTime.Now;
                            Log.log_rec_id = df_ID;
                            LogCommands.Add(Log);
                        }
                    }
                }


                // rel_to, gated by audit_rel_to.
                if (ClsValdaren_db1.audit == true)
                {
                    if (audit_Relocation == true)
                    {
                        if (audit_rel_to == true)
                        {
                            Action = new ClsValdaren_db1.ClsAudit_actions();
                            Action.GetRecord("act_table_name='Relocation' AND act_column_name='rel_to'", out Action);
                            Log = new ClsValdaren_db1.ClsAudit_logs();
                            Log.log_act_key = Action.act_key;
                            Log.log_act_type = (byte)ActionType.Delete;
                            Log.log_user_id = ClsValdaren_db1.auditUserId;
                            Log.log_new_value = "";
                            Log.log_time = System.DateTime.Now;
                            Log.log_rec_id = df_ID;
                            LogCommands.Add(Log);
                        }
                    }
                }


                // rel_date, gated by audit_rel_date.
                if (ClsValdaren_db1.audit == true)
                {
                    if (audit_Relocation == true)
                    {
                        if (audit_rel_date == true)
                        {
                            Action = new ClsValdaren_db1.ClsAudit_actions();
                            Action.GetRecord("act_table_name='Relocation' AND act_column_name='rel_date'", out Action);
                            Log = new ClsValdaren_db1.ClsAudit_logs();
                            Log.log_act_key = Action.act_key;
                            Log.log_act_type = (byte)ActionType.Delete;
                            Log.log_user_id = ClsValdaren_db1.auditUserId;
                            Log.log_new_value = "";
                            Log.log_time = System.DateTime.Now;
                            Log.log_rec_id = df_ID;
                            LogCommands.Add(Log);
                        }
                    }
                }


                // rel_ItemId, gated by audit_rel_ItemId.
                if (ClsValdaren_db1.audit == true)
                {
                    if (audit_Relocation == true)
                    {
                        if (audit_rel_ItemId == true)
                        {
                            Action = new ClsValdaren_db1.ClsAudit_actions();
                            Action.GetRecord("act_table_name='Relocation' AND act_column_name='rel_ItemId'", out Action);
                            Log = new ClsValdaren_db1.ClsAudit_logs();
                            Log.log_act_key = Action.act_key;
                            Log.log_act_type = (byte)ActionType.Delete;
                            Log.log_user_id = ClsValdaren_db1.auditUserId;
                            Log.log_new_value = "";
                            Log.log_time = System.DateTime.Now;
                            Log.log_rec_id = df_ID;
                            LogCommands.Add(Log);
                        }
                    }
                }


                // rel_count, gated by audit_rel_count.
                if (ClsValdaren_db1.audit == true)
                {
                    if (audit_Relocation == true)
                    {
                        if (audit_rel_count == true)
                        {
                            Action = new ClsValdaren_db1.ClsAudit_actions();
                            Action.GetRecord("act_table_name='Relocation' AND act_column_name='rel_count'", out Action);
                            Log = new ClsValdaren_db1.ClsAudit_logs();
                            Log.log_act_key = Action.act_key;
                            Log.log_act_type = (byte)ActionType.Delete;
                            Log.log_user_id = ClsValdaren_db1.auditUserId;
                            Log.log_new_value = "";
                            Log.log_time = System.DateTime.Now;
                            Log.log_rec_id = df_ID;
                            LogCommands.Add(Log);
                        }
                    }
                }


                // rel_status, gated by audit_rel_status.
                if (ClsValdaren_db1.audit == true)
                {
                    if (audit_Relocation == true)
                    {
                        if (audit_rel_status == true)
                        {
                            Action = new ClsValdaren_db1.ClsAudit_actions();
                            Action.GetRecord("act_table_name='Relocation' AND act_column_name='rel_status'", out Action);
                            Log = new ClsValdaren_db1.ClsAudit_logs();
                            Log.log_act_key = Action.act_key;
                            Log.log_act_type = (byte)ActionType.Delete;
                            Log.log_user_id = ClsValdaren_db1.auditUserId;
                            Log.log_new_value = "";
                            Log.log_time = System.DateTime.Now;
                            Log.log_rec_id = df_ID;
                            LogCommands.Add(Log);
                        }
                    }
                }


                // rel_comment, gated by audit_rel_comment.
                if (ClsValdaren_db1.audit == true)
                {
                    if (audit_Relocation == true)
                    {
                        if (audit_rel_comment == true)
                        {
                            Action = new ClsValdaren_db1.ClsAudit_actions();
                            Action.GetRecord("act_table_name='Relocation' AND act_column_name='rel_comment'", out Action);
                            Log = new ClsValdaren_db1.ClsAudit_logs();
                            Log.log_act_key = Action.act_key;
                            Log.log_act_type = (byte)ActionType.Delete;
                            Log.log_user_id = ClsValdaren_db1.auditUserId;
                            Log.log_new_value = "";
                            Log.log_time = System.DateTime.Now;
                            Log.log_rec_id = df_ID;
                            LogCommands.Add(Log);
                        }
                    }
                }


                // rel_approval_date, gated by audit_rel_approval_date.
                if (ClsValdaren_db1.audit == true)
                {
                    if (audit_Relocation == true)
                    {
                        if (audit_rel_approval_date == true)
                        {
                            Action = new ClsValdaren_db1.ClsAudit_actions();
                            Action.GetRecord("act_table_name='Relocation' AND act_column_name='rel_approval_date'", out Action);
                            Log = new ClsValdaren_db1.ClsAudit_logs();
                            Log.log_act_key = Action.act_key;
                            Log.log_act_type = (byte)ActionType.Delete;
                            Log.log_user_id = ClsValdaren_db1.auditUserId;
                            Log.log_new_value = "";
                            Log.log_time = System.DateTime.Now;
                            Log.log_rec_id = df_ID;
                            LogCommands.Add(Log);
                        }
                    }
                }


                // rel_branch_manager_id, gated by audit_rel_branch_manager_id, is the last of the
                // ten columns.
                if (ClsValdaren_db1.audit == true)
                {
                    if (audit_Relocation == true)
                    {
                        if (audit_rel_branch_manager_id == true)
                        {
                            Action = new ClsValdaren_db1.ClsAudit_actions();
                            Action.GetRecord("act_table_name='Relocation' AND act_column_name='rel_branch_manager_id'", out Action);
                            Log = new ClsValdaren_db1.ClsAudit_logs();
                            Log.log_act_key = Action.act_key;
                            Log.log_act_type = (byte)ActionType.Delete;
                            Log.log_user_id = ClsValdaren_db1.auditUserId;
                            Log.log_new_value = "";
                            Log.log_time = System.DateTime.Now;
                            Log.log_rec_id = df_ID;
                            LogCommands.Add(Log);
                        }
                    }
                }



                // The row is matched on ID alone, quoted as a literal that the server converts.
                string strCommand = "DELETE FROM [Relocation] WHERE ID='" + ID.ToString() + "' AND ";

                // Cutting five characters removes the " AND " suffix. Example: for ID 42 the text
                // becomes DELETE FROM [Relocation] WHERE ID='42'.
                strCommand = strCommand.Substring(0, strCommand.Length - 5);

                try
                {
                    // The DELETE runs immediately. A false result from NonQueryCommand is turned
                    // into an exception, so the flags are not reset and no logs are written.
                    if (!sqlEngine.NonQueryCommand(strCommand))
                        throw new Exception("Error in Delete function");

                    // The flags are reset only after the DELETE reports success.
                    ResetChangesFlags();
                    // Replication here passes the command text to Replicate directly, instead of
                    // queuing it as the SqlCommands variants do.
                    if (ClsValdaren_db1.replicationActive == true)
                        if (replicationActive == true)
                            ClsValdaren_db1.Replicate(strCommand);
                    // Each log is written at once with Add. If one Add throws, the remaining logs
                    // are skipped and false is returned, even though the row has already been
                    // deleted.
                    foreach (ClsValdaren_db1.ClsAudit_logs LOG in LogCommands)
                    {
                        // Lets the message loop run between log writes so the window stays
                        // responsive while several logs are saved.
                        Application.DoEvents();

                        LOG.Add();
                    }
                    return true;
                }
                catch (Exception exc)
                {
                    // Follows the same debugMode and debugExceptionsMode handling as
                    // AddSqlCommands.
                    if (debugMode)
                        MessageBox.Show(exc.Message);
                    if (debugExceptionsMode)
                        throw exc;
                    else
                        return false;
                }
            }
            #endregion



            #region DeleteSqlCommands
            /// <summary>
            /// Cria a instrução SQL DELETE para se aplicar sobre a base da dados. Caso ocorra alguma excepção um erro será gerado. 
            /// </summary>
            /// <param name="transactions"> A Arraylist onde será colocada a instrução SQL a ser executada depois sobre a base da dados </param>
            /// <param name="parameters"> A lista dos objectos 'SqlParameter' que contêm o valores a serem gravados.</param>
            /// <returns> Retorna true caso a operação de criar a instrução SQL se tenha efectuado com sucesso e false caso o contrário </returns>
            /// <remarks>A operação ficará registada na tabela de audit se existir alguma acção configurada no sistema de audit</remarks> 
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {

                // Reused across the audited columns in the same way as in Delete. Here the logs
                // are queued rather than written.
                ClsValdaren_db1.ClsAudit_actions Action;

                ClsValdaren_db1.ClsAudit_logs Log;

                // Record ID placed in each queued delete log.
                long df_ID = 0;




                // Logs are gathered first and appended to transactions only after the DELETE
                // command.
                ArrayList LogCommands = new ArrayList();

                df_ID = ID;

                // As in Delete, every audited column is logged regardless of changed flags, each
                // under the global, table and column switches.
                if (ClsValdaren_db1.audit == true)
                {
                    if (audit_Relocation == true)
                    {
                        if (audit_ID == true)
                        {
                            Action = new ClsValdaren_db1.ClsAudit_actions();
                            // Looks up the action for the ID column; act_key links the queued log
                            // to it.
                            Action.GetRecord("act_table_name='Relocation' AND act_column_name='ID'", out Action);
                            Log = new ClsValdaren_db1.ClsAudit_logs();
                            Log.log_act_key = Action.act_key;
                            Log.log_act_type = (byte)ActionType.Delete;
                            Log.log_user_id = ClsValdaren_db1.auditUserId;
                            // Empty new value, because the row is being removed.
                            Log.log_new_value = "";
                            Log.log_time = System.DateTime.Now;
                            Log.log_rec_id = df_ID;
                            LogCommands.Add(Log);
                        }
                    }
                }


                // rel_from's Delete log, gated by audit_rel_from.
                if (ClsValdaren_db1.audit == true)
                {
                    if (audit_Relocation == true)
                    {
                        if (audit_rel_from == true)
                        {
                            Action = new ClsValdaren_db1.ClsAudit_actions();
                            Action.GetRecord("act_table_name='Relocation' AND act_column_name='rel_from'", out Action);
                            Log = new ClsValdaren_db1.ClsAudit_logs();
                            Log.log_act_key = Action.act_key;
                            Log.log_act_type = (byte)ActionType.Delete;
                            Log.log_user_id = ClsValdaren_db1.auditUserId;
                            Log.log_new_value = "";
                            Log.log_time = System.DateTime.Now;
                            Log.log_rec_id = df_ID;
                            LogCommands.Add(Log);
                        }
                    }
                }


                // rel_to's Delete log, gated by audit_rel_to.
                if (ClsValdaren_db1.audit == true)
                {
                    if (audit_Relocation == true)
                    {
                        if (audit_rel_to == true)
                        {
                            Action = new ClsValdaren_db1.ClsAudit_actions();
                            Action.GetRecord("act_table_name='Relocation' AND act_column_name='rel_to'", out Action);
                            Log = new ClsValdaren_db1.ClsAudit_logs();
                            Log.log_act_key = Action.act_key;
                            Log.log_act_type = (byte)ActionType.Delete;
                            Log.log_user_id = ClsValdaren_db1.auditUserId;
                            Log.log_new_value = "";
                            Log.log_time = System.DateTime.Now;
                            Log.log_rec_id = df_ID;
                            LogCommands.Add(Log);
                        }
                    }
                }


                // rel_date's Delete log, gated by audit_rel_date.
                if (ClsValdaren_db1.audit == true)
                {
                    if (audit_Relocation == true)
                    {
                        if (audit_rel_date == true)
                        {
                            Action = new ClsValdaren_db1.ClsAudit_actions();
                            Action.GetRecord("act_table_name='Relocation' AND act_column_name='rel_date'", out Action);
                            Log = new ClsValdaren_db1.ClsAudit_logs();
                            Log.log_act_key = Action.act_key;
                            Log.log_act_type = (byte)ActionType.Delete;
                            Log.log_user_id = ClsValdaren_db1.auditUserId;
                            Log.log_new_value = "";
                            Log.log_time = System.DateTime.Now;
                            Log.log_rec_id = df_ID;
                            LogCommands.Add(Log);
                        }
                    }
                }


                // rel_ItemId's Delete log, gated by audit_rel_ItemId.
                if (ClsValdaren_db1.audit == true)
                {
                    if (audit_Relocation == true)
                    {
                        if (audit_rel_ItemId == true)
                        {
                            Action = new ClsValdaren_db1.ClsAudit_actions();
                            Action.GetRecord("act_table_name='Relocation' AND act_column_name='rel_ItemId'", out Action);
                            Log = new ClsValdaren_db1.ClsAudit_logs();
                            Log.log_act_key = Action.act_key;
                            Log.log_act_type = (byte)ActionType.Delete;
                            Log.log_user_id = ClsValdaren_db1.auditUserId;
                            Log.log_new_value = "";
                            Log.log_time = System.DateTime.Now;
                            Log.log_rec_id = df_ID;
                            LogCommands.Add(Log);
                        }
                    }
                }


                // rel_count's Delete log, gated by audit_rel_count.
                if (ClsValdaren_db1.audit == true)
                {
                    if (audit_Relocation == true)
                    {
                        if (audit_rel_count == true)
                        {
                            Action = new ClsValdaren_db1.ClsAudit_actions();
                            Action.GetRecord("act_table_name='Relocation' AND act_column_name='rel_count'", out Action);
                            Log = new ClsValdaren_db1.ClsAudit_logs();
                            Log.log_act_key = Action.act_key;
                            Log.log_act_type = (byte)ActionType.Delete;
                            Log.log_user_id = ClsValdaren_db1.auditUserId;
                            Log.log_new_value = "";
                            Log.log_time = System.DateTime.Now;
                            Log.log_rec_id = df_ID;
                            LogCommands.Add(Log);
                        }
                    }
                }


                // rel_status's Delete log, gated by audit_rel_status.
                if (ClsValdaren_db1.audit == true)
                {
                    if (audit_Relocation == true)
                    {
                        if (audit_rel_status == true)
                        {
                            Action = new ClsValdaren_db1.ClsAudit_actions();
                            Action.GetRecord("act_table_name='Relocation' AND act_column_name='rel_status'", out Action);
                            Log = new ClsValdaren_db1.ClsAudit_logs();
                            Log.log_act_key = Action.act_key;
                            Log.log_act_type = (byte)ActionType.Delete;
                            Log.log_user_id = ClsValdaren_db1.auditUserId;
                            Log.log_new_value = "";
                            Log.log_time = System.DateTime.Now;
                            Log.log_rec_id = df_ID;
                            LogCommands.Add(Log);
                        }
                    }
                }


                // rel_comment's Delete log, gated by audit_rel_comment.
                if (ClsValdaren_db1.audit == true)
                {
                    if (audit_Relocation == true)
                    {
                        if (audit_rel_comment == true)
                        {
                            Action = new ClsValdaren_db1.ClsAudit_actions();
                            Action.GetRecord("act_table_name='Relocation' AND act_column_name='rel_comment'", out Action);
                            Log = new ClsValdaren_db1.ClsAudit_logs();
                            Log.log_act_key = Action.act_key;
                            Log.log_act_type = (byte)ActionType.Delete;
                            Log.log_user_id = ClsValdaren_db1.auditUserId;
                            Log.log_new_value = "";
                            Log.log_time = System.DateTime.Now;
                            Log.log_rec_id = df_ID;
                            LogCommands.Add(Log);
                        }
                    }
                }


                // rel_approval_date's Delete log, gated by audit_rel_approval_date.
                if (ClsValdaren_db1.audit == true)
                {
                    if (audit_Relocation == true)
                    {
                        if (audit_rel_approval_date == true)
                        {
                            Action = new ClsValdaren_db1.ClsAudit_actions();
                            Action.GetRecord("act_table_name='Relocation' AND act_column_name='rel_approval_date'", out Action);
                            Log = new ClsValdaren_db1.ClsAudit_logs();
                            Log.log_act_key = Action.act_key;
                            Log.log_act_type = (byte)ActionType.Delete;
                            Log.log_user_id = ClsValdaren_db1.auditUserId;
                            Log.log_new_value = "";
                            Log.log_time = System.DateTime.Now;
                            Log.log_rec_id = df_ID;
                            LogCommands.Add(Log);
                        }
                    }
                }


                // rel_branch_manager_id's Delete log, gated by audit_rel_branch_manager_id.
                if (ClsValdaren_db1.audit == true)
                {
                    if (audit_Relocation == true)
                    {
                        if (audit_rel_branch_manager_id == true)
                        {
                            Action = new ClsValdaren_db1.ClsAudit_actions();
                            Action.GetRecord("act_table_name='Relocation' AND act_column_name='rel_branch_manager_id'", out Action);
                            Log = new ClsValdaren_db1.ClsAudit_logs();
                            Log.log_act_key = Action.act_key;
                            Log.log_act_type = (byte)ActionType.Delete;
                            Log.log_user_id = ClsValdaren_db1.auditUserId;
                            Log.log_new_value = "";
                            Log.log_time = System.DateTime.Now;
                            Log.log_rec_id = df_ID;
                            LogCommands.Add(Log);
                        }
                    }
                }



                // Produces the same ID-only DELETE text as Delete; the trailing " AND " is cut on
                // the next line.
                string strCommand = "DELETE FROM [Relocation] WHERE ID='" + ID.ToString() + "' AND ";

                strCommand = strCommand.Substring(0, strCommand.Length - 5);

                try
                {
                    // Only queues the command. The database is not touched here, and unlike
                    // Delete, this method does not reset the changed flags.
                    transactions.Add(strCommand);
                    // An empty parameter list keeps parameters aligned with transactions, because
                    // the DELETE has no placeholders.
                    parameters.Add(new ArrayList());
                    // Replication is queued right after the DELETE when both the global and the
                    // instance switch are on.
                    if (ClsValdaren_db1.replicationActive == true)
                        if (replicationActive == true)
                            ClsValdaren_db1.ReplicateSqlCommands(strCommand, ref transactions, ref parameters);
                    // Each audit log appends its own insert command after the DELETE. This loop
                    // does not call DoEvents, unlike the other two loops.
                    foreach (ClsValdaren_db1.ClsAudit_logs LOG in LogCommands)
                        LOG.AddSqlCommands(ref transactions, ref parameters);

                    // True means the commands were queued; whether the delete takes effect depends
                    // on the caller running transactions.
                    return true;
                }
                catch (Exception exc)
                {
                    // On failure, any entries already appended to transactions and parameters stay
                    // in place, and the error is shown, rethrown or turned into false as in the
                    // other methods.
                    if (debugMode)
                        MessageBox.Show(exc.Message);
                    if (debugExceptionsMode)
                        throw exc;
                    else
                        return false;
                }
            }
            #endregion


            #endregion
        }
    }
}
