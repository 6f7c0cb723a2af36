/*
 * Maps the Relocation table onto an object that keeps its last loaded or saved values in oldData
 * and writes back only the columns flagged as changed. Update builds an UPDATE statement from
 * those flags and runs it through the shared ClsValdaren_db1.sqlEngine. It then copies the current
 * values into oldData, replicates the statement when allowed, and saves one audit log entry per
 * changed, audited column. UpdateSqlCommands builds the same statement and log entries but appends
 * them, with their parameter lists, to caller-owned lists for later execution. Functions.GetRecord
 * loads the first row matching a caller-supplied WHERE condition and sets both the current values
 * and oldData from it, so a fetched object starts with its values equal to its baseline.
 */
using GenericDBEngine;
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsRelocation
        {
            /// <summary>
            /// Table-level audit switch shared by every ClsRelocation instance. A changed column is
            /// audited only when ClsValdaren_db1.audit, this flag and that column's own audit_ flag
            /// are all true, so setting this false stops audit entries for Relocation writes alone.
            /// </summary>
            public static bool audit_Relocation = true;
            /// <summary>
            /// Column name strings for the Relocation table, one read-only property per column.
            /// Each returns exactly the text used in the SQL built below, so conditions such as the
            /// one passed to Functions.GetRecord can be composed from these properties instead of
            /// literals.
            /// </summary>
            public static class Column_Names
            {
                /// <summary>
                /// Key column; both update methods locate the row by the current df_ID in their
                /// WHERE clause.
                /// </summary>
                public static System.String ID
                {
                    get
                    {
                        return "ID";
                    }
                }
                public static System.String rel_from
                {
                    get
                    {
                        return "rel_from";
                    }
                }
                public static System.String rel_to
                {
                    get
                    {
                        return "rel_to";
                    }
                }
                public static System.String rel_date
                {
                    get
                    {
                        return "rel_date";
                    }
                }
                public static System.String rel_ItemId
                {
                    get
                    {
                        return "rel_ItemId";
                    }
                }
                public static System.String rel_count
                {
                    get
                    {
                        return "rel_count";
                    }
                }
                public static System.String rel_status
                {
                    get
                    {
                        return "rel_status";
                    }
                }
                public static System.String rel_comment
                {
                    get
                    {
                        return "rel_comment";
                    }
                }
                /// <summary>
                /// Nullable date column; the update methods write it either as SQL NULL or in the
                /// invariant date format used for rel_date.
                /// </summary>
                public static System.String rel_approval_date
                {
                    get
                    {
                        return "rel_approval_date";
                    }
                }
                /// <summary>
                /// Nullable number column; a cleared value is written as SQL NULL by the update
                /// methods.
                /// </summary>
                public static System.String rel_branch_manager_id
                {
                    get
                    {
                        return "rel_branch_manager_id";
                    }
                }
            }
            /// <summary>
            /// Per-table replication switch. The update methods replicate a statement only when
            /// both this and ClsValdaren_db1.replicationActive are true, so either one can turn
            /// replication off for Relocation writes.
            /// </summary>
            public static System.Boolean replicationActive = true;

            /// <summary>
            /// Writes the changed columns of this record to the database at once. Returns true on
            /// success or when nothing changed, and false when an error is swallowed by the catch
            /// block. Columns are checked in a fixed order, and audit entries are gathered while
            /// the SQL is built. The entries are saved only after the UPDATE and any replication
            /// have run. On success oldData takes the written values.
            /// </summary>
            public System.Boolean Update()
            {
                // Only the start of the command; the SET fragments and the WHERE clause are
                // appended after every column has been checked.
                System.String sqlCommand = "UPDATE [Relocation] SET ";
                ClsAudit_actions tempAudit_actions;
                ClsAudit_logs tempAudit_logs;
                // Audit entries wait here until the data write has succeeded. If anything throws
                // before the loop at the end, the list is dropped with the method and no entry is
                // saved.
                System.Collections.ArrayList tmpAuditLogsList = new System.Collections.ArrayList();
                System.Int64 auditRecId = 0;
                System.Data.SqlClient.SqlParameter param1;
                // Holds parameters for the two string columns, rel_ItemId and rel_comment, which
                // are the only columns sent as SqlParameter objects. All other columns are written
                // as literals in the command text. Its count later decides which NonQueryCommand
                // and Replicate overload is used.
                System.Collections.ArrayList sqlParametersList = new System.Collections.ArrayList();
                // Record id written into every audit entry from this call, taken from the current
                // df_ID before any SQL is built.
                auditRecId = this.df_ID;
                System.Text.StringBuilder tempSqlCommand;
                try
                {
                    // Collects one "column=value," fragment per changed column. It stays empty
                    // only when no _changed flag is set, and the emptiness check after the last
                    // column uses that to skip the database entirely.
                    tempSqlCommand = new System.Text.StringBuilder("");
                    // Each column block below has the same shape. It appends the column's SET
                    // fragment, then builds an audit entry for it only if the global, table and
                    // column audit switches are all on.
                    if (ID_changed)
                    {
                        tempSqlCommand.Append("ID=N'" + df_ID.ToString() + "',");
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Relocation)
                            {
                                if (audit_ID)
                                {
                                    tempAudit_actions = new ClsAudit_actions();
                                    // The out argument replaces the fresh instance created just
                                    // above with whatever GetRecord returns for this table and
                                    // column name; its act_key ties the log entry to that action.
                                    tempAudit_actions.GetRecord("act_table_name='Relocation' AND act_column_name='ID'", out tempAudit_actions);
                                    tempAudit_logs = new ClsAudit_logs();
                                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                                    // The action type is chosen from text. A new value whose text
                                    // is "0" logs Delete. Otherwise an oldData value of "0" logs
                                    // Insert, and anything else logs Update.
                                    if (df_ID.ToString() == "0") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.ID.ToString() == "0") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    // Only the new value is put into the entry; no old value is
                                    // set on it here.
                                    tempAudit_logs.log_new_value = this.ID.ToString();
                                    // The user id is read from the shared static when the entry is
                                    // built, so a change to auditUserId during the call affects
                                    // only entries built afterwards.
                                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    tempAudit_logs.log_rec_id = auditRecId;
                                    // Local time taken when the entry is built, not when it is
                                    // saved at the end of the method.
                                    tempAudit_logs.log_time = System.DateTime.Now;
                                    tmpAuditLogsList.Add(tempAudit_logs);
                                }
                            }
                        }
                    }
                    if (rel_from_changed)
                    {
                        // rel_from is embedded as a Unicode string literal rather than a
                        // parameter; for rel_from = 15 the fragment is "rel_from=N'15',".
                        tempSqlCommand.Append("rel_from=N'" + df_rel_from.ToString() + "',");
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Relocation)
                            {
                                if (audit_rel_from)
                                {
                                    // Each audited column triggers its own action lookup before
                                    // the UPDATE runs. An exception from that lookup lands in the
                                    // catch block before any SQL has been executed.
                                    tempAudit_actions = new ClsAudit_actions();
                                    tempAudit_actions.GetRecord("act_table_name='Relocation' AND act_column_name='rel_from'", out tempAudit_actions);
                                    tempAudit_logs = new ClsAudit_logs();
                                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                                    // Worked cases: rel_from going from 0 to 15 logs Insert, from
                                    // 15 to 0 logs Delete, and from 15 to 20 logs Update.
                                    if (df_rel_from.ToString() == "0") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.rel_from.ToString() == "0") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    tempAudit_logs.log_new_value = this.rel_from.ToString();
                                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    tempAudit_logs.log_rec_id = auditRecId;
                                    tempAudit_logs.log_time = System.DateTime.Now;
                                    tmpAuditLogsList.Add(tempAudit_logs);
                                }
                            }
                        }
                    }
                    if (rel_to_changed)
                    {
                        // rel_to uses the same literal form as rel_from; for rel_to = 8 the
                        // fragment is "rel_to=N'8',".
                        tempSqlCommand.Append("rel_to=N'" + df_rel_to.ToString() + "',");
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Relocation)
                            {
                                if (audit_rel_to)
                                {
                                    tempAudit_actions = new ClsAudit_actions();
                                    tempAudit_actions.GetRecord("act_table_name='Relocation' AND act_column_name='rel_to'", out tempAudit_actions);
                                    tempAudit_logs = new ClsAudit_logs();
                                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                                    // Same "0" text test as rel_from, checked on the new value
                                    // first, then on the oldData value.
                                    if (df_rel_to.ToString() == "0") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.rel_to.ToString() == "0") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    tempAudit_logs.log_new_value = this.rel_to.ToString();
                                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    tempAudit_logs.log_rec_id = auditRecId;
                                    tempAudit_logs.log_time = System.DateTime.Now;
                                    tmpAuditLogsList.Add(tempAudit_logs);
                                }
                            }
                        }
                    }
                    if (rel_date_changed)
                    {
                        // The date is formatted with the invariant culture as year, month and day,
                        // a literal T, then hours, minutes, seconds and three digits of
                        // milliseconds, so the SQL text does not change with the machine's
                        // regional settings.
                        tempSqlCommand.Append("rel_date=N'" + df_rel_date.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',");
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Relocation)
                            {
                                if (audit_rel_date)
                                {
                                    tempAudit_actions = new ClsAudit_actions();
                                    tempAudit_actions.GetRecord("act_table_name='Relocation' AND act_column_name='rel_date'", out tempAudit_actions);
                                    tempAudit_logs = new ClsAudit_logs();
                                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                                    // Here the marker is a fixed text for the default DateTime,
                                    // which is what GetRecord loads for a NULL rel_date. A match
                                    // on the new value logs Delete, and a match on the oldData
                                    // value logs Insert.
                                    if (df_rel_date.ToString() == "1/1/0001 12:00:00 AM") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.rel_date.ToString() == "1/1/0001 12:00:00 AM") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    // The logged text comes from the parameterless ToString, not
                                    // the invariant format written to the database.
                                    tempAudit_logs.log_new_value = this.rel_date.ToString();
                                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    tempAudit_logs.log_rec_id = auditRecId;
                                    tempAudit_logs.log_time = System.DateTime.Now;
                                    tmpAuditLogsList.Add(tempAudit_logs);
                                }
                            }
                        }
                    }
                    if (rel_ItemId_changed)
                    {
                        // rel_ItemId goes through the named parameter @rel_ItemId. A null value is
                        // sent as an empty string, so this path writes '' rather than SQL NULL.
                        tempSqlCommand.Append("rel_ItemId=@rel_ItemId,");
                        param1 = new System.Data.SqlClient.SqlParameter("@rel_ItemId", df_rel_ItemId ?? "");
                        sqlParametersList.Add(param1);
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Relocation)
                            {
                                if (audit_rel_ItemId)
                                {
                                    tempAudit_actions = new ClsAudit_actions();
                                    tempAudit_actions.GetRecord("act_table_name='Relocation' AND act_column_name='rel_ItemId'", out tempAudit_actions);
                                    tempAudit_logs = new ClsAudit_logs();
                                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                                    // For strings the empty marker is null or "". Clearing
                                    // rel_ItemId logs Delete, and giving a value to one that was
                                    // null or empty in oldData logs Insert. Replacing one
                                    // non-empty value with another logs Update.
                                    if ((df_rel_ItemId ?? "") == "") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (System.String.IsNullOrEmpty(oldData.rel_ItemId)) tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    // A null value is logged as an empty string, matching what was
                                    // sent to the database.
                                    tempAudit_logs.log_new_value = this.rel_ItemId ?? "";
                                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    tempAudit_logs.log_rec_id = auditRecId;
                                    tempAudit_logs.log_time = System.DateTime.Now;
                                    tmpAuditLogsList.Add(tempAudit_logs);
                                }
                            }
                        }
                    }
                    if (rel_count_changed)
                    {
                        // rel_count is loaded as Int32 by GetRecord but is written the same
                        // literal way as the Int64 columns; for rel_count = 3 the fragment is
                        // "rel_count=N'3',".
                        tempSqlCommand.Append("rel_count=N'" + df_rel_count.ToString() + "',");
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Relocation)
                            {
                                if (audit_rel_count)
                                {
                                    tempAudit_actions = new ClsAudit_actions();
                                    tempAudit_actions.GetRecord("act_table_name='Relocation' AND act_column_name='rel_count'", out tempAudit_actions);
                                    tempAudit_logs = new ClsAudit_logs();
                                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                                    // Worked cases: rel_count going from 3 to 0 logs Delete, from
                                    // 0 to 5 logs Insert, and from 5 to 6 logs Update.
                                    if (df_rel_count.ToString() == "0") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.rel_count.ToString() == "0") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    tempAudit_logs.log_new_value = this.rel_count.ToString();
                                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    tempAudit_logs.log_rec_id = auditRecId;
                                    tempAudit_logs.log_time = System.DateTime.Now;
                                    tmpAuditLogsList.Add(tempAudit_logs);
                                }
                            }
                        }
                    }
                    if (rel_status_changed)
                    {
                        // rel_status is nullable. A null value has ToString text "", which writes
                        // SQL NULL. A set value is written as the Boolean's text inside N'...',
                        // for example N'True'.
                        tempSqlCommand.Append("rel_status=" + (df_rel_status.ToString() == "" ? "NULL" : "N'" + df_rel_status.ToString() + "'") + ",");
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Relocation)
                            {
                                if (audit_rel_status)
                                {
                                    tempAudit_actions = new ClsAudit_actions();
                                    tempAudit_actions.GetRecord("act_table_name='Relocation' AND act_column_name='rel_status'", out tempAudit_actions);
                                    tempAudit_logs = new ClsAudit_logs();
                                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                                    if (df_rel_status.ToString() == "false") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.rel_status.ToString() == "false") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    // The logged text is "" for a null status and otherwise the
                                    // Boolean's text.
                                    tempAudit_logs.log_new_value = this.rel_status.ToString();
                                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    tempAudit_logs.log_rec_id = auditRecId;
                                    tempAudit_logs.log_time = System.DateTime.Now;
                                    tmpAuditLogsList.Add(tempAudit_logs);
                                }
                            }
                        }
                    }
                    if (rel_comment_changed)
                    {
                        // rel_comment is sent as the @rel_comment parameter, so quotes in the
                        // comment need no escaping in the command text. A null comment becomes an
                        // empty string here too.
                        tempSqlCommand.Append("rel_comment=@rel_comment,");
                        param1 = new System.Data.SqlClient.SqlParameter("@rel_comment", df_rel_comment ?? "");
                        sqlParametersList.Add(param1);
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Relocation)
                            {
                                if (audit_rel_comment)
                                {
                                    tempAudit_actions = new ClsAudit_actions();
                                    tempAudit_actions.GetRecord("act_table_name='Relocation' AND act_column_name='rel_comment'", out tempAudit_actions);
                                    tempAudit_logs = new ClsAudit_logs();
                                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                                    if ((df_rel_comment ?? "") == "") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        // Insert is chosen when the oldData comment was either
                                        // null or empty; the two are not told apart.
                                        if (System.String.IsNullOrEmpty(oldData.rel_comment)) tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    tempAudit_logs.log_new_value = this.rel_comment ?? "";
                                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    tempAudit_logs.log_rec_id = auditRecId;
                                    tempAudit_logs.log_time = System.DateTime.Now;
                                    tmpAuditLogsList.Add(tempAudit_logs);
                                }
                            }
                        }
                    }
                    if (rel_approval_date_changed)
                    {
                        // Nullable date: null gives "" from ToString and writes SQL NULL.
                        // Otherwise .Value is read, only after that null test, and formatted the
                        // same invariant way as rel_date.
                        tempSqlCommand.Append("rel_approval_date=" + (df_rel_approval_date.ToString() == "" ? "NULL" : "N'" + df_rel_approval_date.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "'") + ",");
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Relocation)
                            {
                                if (audit_rel_approval_date)
                                {
                                    tempAudit_actions = new ClsAudit_actions();
                                    tempAudit_actions.GetRecord("act_table_name='Relocation' AND act_column_name='rel_approval_date'", out tempAudit_actions);
                                    tempAudit_logs = new ClsAudit_logs();
                                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                                    if (df_rel_approval_date.ToString() == "1/1/0001 12:00:00 AM") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.rel_approval_date.ToString() == "1/1/0001 12:00:00 AM") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    // The logged text is "" when the approval date is null.
                                    tempAudit_logs.log_new_value = this.rel_approval_date.ToString();
                                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    tempAudit_logs.log_rec_id = auditRecId;
                                    tempAudit_logs.log_time = System.DateTime.Now;
                                    tmpAuditLogsList.Add(tempAudit_logs);
                                }
                            }
                        }
                    }
                    if (rel_branch_manager_id_changed)
                    {
                        // Nullable Int64. Null writes SQL NULL, and a number is written as text;
                        // for example, 7 gives "rel_branch_manager_id=N'7',".
                        tempSqlCommand.Append("rel_branch_manager_id=" + (df_rel_branch_manager_id.ToString() == "" ? "NULL" : "N'" + df_rel_branch_manager_id.ToString() + "'") + ",");
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Relocation)
                            {
                                if (audit_rel_branch_manager_id)
                                {
                                    tempAudit_actions = new ClsAudit_actions();
                                    tempAudit_actions.GetRecord("act_table_name='Relocation' AND act_column_name='rel_branch_manager_id'", out tempAudit_actions);
                                    tempAudit_logs = new ClsAudit_logs();
                                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                                    if (df_rel_branch_manager_id.ToString() == "0") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.rel_branch_manager_id.ToString() == "0") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    // A null id is logged as an empty string.
                                    tempAudit_logs.log_new_value = this.rel_branch_manager_id.ToString();
                                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    tempAudit_logs.log_rec_id = auditRecId;
                                    tempAudit_logs.log_time = System.DateTime.Now;
                                    tmpAuditLogsList.Add(tempAudit_logs);
                                }
                            }
                        }
                    }
                    // With no flag set, no fragment was appended and the audit list is also empty.
                    // The method then reports success without running SQL, replicating, touching
                    // oldData or calling ResetChangesFlags.
                    if (tempSqlCommand.ToString() == "") return true;
                    sqlCommand += tempSqlCommand;
                    // Every fragment ends with a comma, so the last one is dropped here. With
                    // rel_from = 15 and rel_count = 3 changed, the command becomes "UPDATE
                    // [Relocation] SET rel_from=N'15',rel_count=N'3'".
                    if (sqlCommand[sqlCommand.Length - 1] == ',') sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 1);
                    // The condition is built with a trailing " AND " and then cut by five
                    // characters. For df_ID = 42 this leaves " WHERE ID='42'".
                    System.String condition = " WHERE ";
                    condition += "ID='" + df_ID.ToString() + "' AND ";
                    condition = condition.Substring(0, condition.Length - 5);
                    sqlCommand += condition;
                    // Commands without parameters use the single-argument NonQueryCommand. If the
                    // engine reports failure, the thrown exception skips everything below.
                    // oldData, the change flags, replication and the audit entries are then left
                    // as they were.
                    if (sqlParametersList.Count == 0)
                    {
                        if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(sqlCommand)) throw new Exception("Error in Update function");
                    }
                    else if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(sqlCommand, sqlParametersList)) throw new Exception("Error in Update function");
                    // Only after the write succeeds does oldData take the current values. They
                    // become the baseline that the next call's Insert, Delete or Update choices
                    // compare against.
                    oldData.ID = this.ID;
                    oldData.rel_from = this.rel_from;
                    oldData.rel_to = this.rel_to;
                    oldData.rel_date = this.rel_date;
                    oldData.rel_ItemId = this.rel_ItemId;
                    oldData.rel_count = this.rel_count;
                    oldData.rel_status = this.rel_status;
                    oldData.rel_comment = this.rel_comment;
                    oldData.rel_approval_date = this.rel_approval_date;
                    oldData.rel_branch_manager_id = this.rel_branch_manager_id;
                    // Called once the baseline copy is complete, before replication and audit
                    // saving begin.
                    ResetChangesFlags();
                    // Replication runs only when both the global and the Relocation switch are on.
                    // It receives the exact command text just executed, with the same parameter
                    // list when there is one.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (sqlParametersList.Count == 0) ClsValdaren_db1.Replicate(sqlCommand);
                            else ClsValdaren_db1.Replicate(sqlCommand, sqlParametersList);
                    //-------auditing-----
                    foreach (ClsAudit_logs tempAudit_logs1 in tmpAuditLogsList)
                    {
                        // Pending Windows messages are processed before each entry is saved, so
                        // the form can repaint or respond while several entries are written.
                        Application.DoEvents();
                        // Entries are saved in the order their columns were checked. An exception
                        // here reaches the catch block after the row has already been updated and
                        // replicated, so the method can return false although the data write took
                        // place.
                        tempAudit_logs1.Add();
                    }
                    return true;
                }
                catch (Exception e)
                {
                    // On any exception, debugMode shows the message and debugExceptionsMode
                    // rethrows it to the caller. With both off the error is swallowed and the
                    // method falls through to return false. When both are on, the message box
                    // appears before the rethrow.
                    if (ClsValdaren_db1.debugMode) MessageBox.Show(e.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw e;
                }
                return false;
            }
            /// <summary>
            /// Builds the same UPDATE and audit entries as Update but runs nothing against the
            /// database. The command goes into transactions and its parameter list into parameters.
            /// Replication and the audit entries then add their own work to the same lists for the
            /// caller to run later. Returns true when nothing changed or everything was added, and
            /// false on a swallowed error.
            /// </summary>
            public System.Boolean UpdateSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
            {
                System.String sqlCommand = "UPDATE [Relocation] SET ";
                ClsAudit_actions tempAudit_actions;
                ClsAudit_logs tempAudit_logs;
                // The gathered entries are not saved directly here; at the end each one passes the
                // caller's lists to AddSqlCommands.
                System.Collections.ArrayList tmpAuditLogsList = new System.Collections.ArrayList();
                System.Int64 auditRecId = 0;
                System.Data.SqlClient.SqlParameter param1;
                System.Collections.ArrayList sqlParametersList = new System.Collections.ArrayList();
                // Same record id as in Update; every entry from one call carries it.
                auditRecId = this.df_ID;
                System.Text.StringBuilder tempSqlCommand;
                try
                {
                    // The column blocks that follow match Update's block for block. A change to a
                    // column's SQL form or audit rule has to be made in both methods to keep
                    // queued and immediate writes alike.
                    tempSqlCommand = new System.Text.StringBuilder("");
                    if (ID_changed)
                    {
                        tempSqlCommand.Append("ID=N'" + df_ID.ToString() + "',");
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Relocation)
                            {
                                if (audit_ID)
                                {
                                    tempAudit_actions = new ClsAudit_actions();
                                    tempAudit_actions.GetRecord("act_table_name='Relocation' AND act_column_name='ID'", out tempAudit_actions);
                                    tempAudit_logs = new ClsAudit_logs();
                                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                                    // For ID, a new value of 0 logs Delete, and a non-zero ID
                                    // whose oldData value was 0 logs Insert.
                                    if (df_ID.ToString() == "0") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.ID.ToString() == "0") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    tempAudit_logs.log_new_value = this.ID.ToString();
                                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    tempAudit_logs.log_rec_id = auditRecId;
                                    tempAudit_logs.log_time = System.DateTime.Now;
                                    tmpAuditLogsList.Add(tempAudit_logs);
                                }
                            }
                        }
                    }
                    if (rel_from_changed)
                    {
                        // Appended in the same column order as in Update, so the same set of
                        // changes yields identical command text from both methods.
                        tempSqlCommand.Append("rel_from=N'" + df_rel_from.ToString() + "',");
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Relocation)
                            {
                                if (audit_rel_from)
                                {
                                    tempAudit_actions = new ClsAudit_actions();
                                    tempAudit_actions.GetRecord("act_table_name='Relocation' AND act_column_name='rel_from'", out tempAudit_actions);
                                    tempAudit_logs = new ClsAudit_logs();
                                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                                    if (df_rel_from.ToString() == "0") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.rel_from.ToString() == "0") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    tempAudit_logs.log_new_value = this.rel_from.ToString();
                                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    tempAudit_logs.log_rec_id = auditRecId;
                                    tempAudit_logs.log_time = System.DateTime.Now;
                                    tmpAuditLogsList.Add(tempAudit_logs);
                                }
                            }
                        }
                    }
                    if (rel_to_changed)
                    {
                        tempSqlCommand.Append("rel_to=N'" + df_rel_to.ToString() + "',");
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Relocation)
                            {
                                if (audit_rel_to)
                                {
                                    tempAudit_actions = new ClsAudit_actions();
                                    tempAudit_actions.GetRecord("act_table_name='Relocation' AND act_column_name='rel_to'", out tempAudit_actions);
                                    tempAudit_logs = new ClsAudit_logs();
                                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                                    if (df_rel_to.ToString() == "0") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.rel_to.ToString() == "0") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    tempAudit_logs.log_new_value = this.rel_to.ToString();
                                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    tempAudit_logs.log_rec_id = auditRecId;
                                    tempAudit_logs.log_time = System.DateTime.Now;
                                    tmpAuditLogsList.Add(tempAudit_logs);
                                }
                            }
                        }
                    }
                    if (rel_date_changed)
                    {
                        // Formatted with the invariant culture when the command is queued, so the
                        // stored text is fixed at this point.
                        tempSqlCommand.Append("rel_date=N'" + df_rel_date.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',");
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Relocation)
                            {
                                if (audit_rel_date)
                                {
                                    tempAudit_actions = new ClsAudit_actions();
                                    tempAudit_actions.GetRecord("act_table_name='Relocation' AND act_column_name='rel_date'", out tempAudit_actions);
                                    tempAudit_logs = new ClsAudit_logs();
                                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                                    if (df_rel_date.ToString() == "1/1/0001 12:00:00 AM") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.rel_date.ToString() == "1/1/0001 12:00:00 AM") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    tempAudit_logs.log_new_value = this.rel_date.ToString();
                                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    tempAudit_logs.log_rec_id = auditRecId;
                                    tempAudit_logs.log_time = System.DateTime.Now;
                                    tmpAuditLogsList.Add(tempAudit_logs);
                                }
                            }
                        }
                    }
                    if (rel_ItemId_changed)
                    {
                        // Parameter names are fixed. A batch holding commands for two Relocation
                        // records therefore keeps one parameter list per command, each with its
                        // own @rel_ItemId.
                        tempSqlCommand.Append("rel_ItemId=@rel_ItemId,");
                        param1 = new System.Data.SqlClient.SqlParameter("@rel_ItemId", df_rel_ItemId ?? "");
                        sqlParametersList.Add(param1);
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Relocation)
                            {
                                if (audit_rel_ItemId)
                                {
                                    tempAudit_actions = new ClsAudit_actions();
                                    tempAudit_actions.GetRecord("act_table_name='Relocation' AND act_column_name='rel_ItemId'", out tempAudit_actions);
                                    tempAudit_logs = new ClsAudit_logs();
                                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                                    if ((df_rel_ItemId ?? "") == "") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (System.String.IsNullOrEmpty(oldData.rel_ItemId)) tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    tempAudit_logs.log_new_value = this.rel_ItemId ?? "";
                                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    tempAudit_logs.log_rec_id = auditRecId;
                                    tempAudit_logs.log_time = System.DateTime.Now;
                                    tmpAuditLogsList.Add(tempAudit_logs);
                                }
                            }
                        }
                    }
                    if (rel_count_changed)
                    {
                        tempSqlCommand.Append("rel_count=N'" + df_rel_count.ToString() + "',");
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Relocation)
                            {
                                if (audit_rel_count)
                                {
                                    tempAudit_actions = new ClsAudit_actions();
                                    tempAudit_actions.GetRecord("act_table_name='Relocation' AND act_column_name='rel_count'", out tempAudit_actions);
                                    tempAudit_logs = new ClsAudit_logs();
                                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                                    if (df_rel_count.ToString() == "0") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.rel_count.ToString() == "0") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    tempAudit_logs.log_new_value = this.rel_count.ToString();
                                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    tempAudit_logs.log_rec_id = auditRecId;
                                    tempAudit_logs.log_time = System.DateTime.Now;
                                    tmpAuditLogsList.Add(tempAudit_logs);
                                }
                            }
                        }
                    }
                    if (rel_status_changed)
                    {
                        // A null status again becomes SQL NULL in the queued text.
                        tempSqlCommand.Append("rel_status=" + (df_rel_status.ToString() == "" ? "NULL" : "N'" + df_rel_status.ToString() + "'") + ",");
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Relocation)
                            {
                                if (audit_rel_status)
                                {
                                    tempAudit_actions = new ClsAudit_actions();
                                    tempAudit_actions.GetRecord("act_table_name='Relocation' AND act_column_name='rel_status'", out tempAudit_actions);
                                    tempAudit_logs = new ClsAudit_logs();
                                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                                    if (df_rel_status.ToString() == "false") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.rel_status.ToString() == "false") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    tempAudit_logs.log_new_value = this.rel_status.ToString();
                                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    tempAudit_logs.log_rec_id = auditRecId;
                                    tempAudit_logs.log_time = System.DateTime.Now;
                                    tmpAuditLogsList.Add(tempAudit_logs);
                                }
                            }
                        }
                    }
                    if (rel_comment_changed)
                    {
                        tempSqlCommand.Append("rel_comment=@rel_comment,");
                        // As in Update, a null comment is queued as an empty string, not as NULL.
                        param1 = new System.Data.SqlClient.SqlParameter("@rel_comment", df_rel_comment ?? "");
                        sqlParametersList.Add(param1);
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Relocation)
                            {
                                if (audit_rel_comment)
                                {
                                    tempAudit_actions = new ClsAudit_actions();
                                    tempAudit_actions.GetRecord("act_table_name='Relocation' AND act_column_name='rel_comment'", out tempAudit_actions);
                                    tempAudit_logs = new ClsAudit_logs();
                                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                                    if ((df_rel_comment ?? "") == "") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (System.String.IsNullOrEmpty(oldData.rel_comment)) tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    tempAudit_logs.log_new_value = this.rel_comment ?? "";
                                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    tempAudit_logs.log_rec_id = auditRecId;
                                    tempAudit_logs.log_time = System.DateTime.Now;
                                    tmpAuditLogsList.Add(tempAudit_logs);
                                }
                            }
                        }
                    }
                    if (rel_approval_date_changed)
                    {
                        // Null still becomes SQL NULL; otherwise the value is formatted
                        // invariantly at queue time.
                        tempSqlCommand.Append("rel_approval_date=" + (df_rel_approval_date.ToString() == "" ? "NULL" : "N'" + df_rel_approval_date.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "'") + ",");
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Relocation)
                            {
                                if (audit_rel_approval_date)
                                {
                                    tempAudit_actions = new ClsAudit_actions();
                                    tempAudit_actions.GetRecord("act_table_name='Relocation' AND act_column_name='rel_approval_date'", out tempAudit_actions);
                                    tempAudit_logs = new ClsAudit_logs();
                                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                                    if (df_rel_approval_date.ToString() == "1/1/0001 12:00:00 AM") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.rel_approval_date.ToString() == "1/1/0001 12:00:00 AM") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    tempAudit_logs.log_new_value = this.rel_approval_date.ToString();
                                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    tempAudit_logs.log_rec_id = auditRecId;
                                    tempAudit_logs.log_time = System.DateTime.Now;
                                    tmpAuditLogsList.Add(tempAudit_logs);
                                }
                            }
                        }
                    }
                    if (rel_branch_manager_id_changed)
                    {
                        tempSqlCommand.Append("rel_branch_manager_id=" + (df_rel_branch_manager_id.ToString() == "" ? "NULL" : "N'" + df_rel_branch_manager_id.ToString() + "'") + ",");
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Relocation)
                            {
                                if (audit_rel_branch_manager_id)
                                {
                                    tempAudit_actions = new ClsAudit_actions();
                                    tempAudit_actions.GetRecord("act_table_name='Relocation' AND act_column_name='rel_branch_manager_id'", out tempAudit_actions);
                                    tempAudit_logs = new ClsAudit_logs();
                                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                                    if (df_rel_branch_manager_id.ToString() == "0") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.rel_branch_manager_id.ToString() == "0") tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else tempAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    tempAudit_logs.log_new_value = this.rel_branch_manager_id.ToString();
                                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    tempAudit_logs.log_rec_id = auditRecId;
                                    tempAudit_logs.log_time = System.DateTime.Now;
                                    tmpAuditLogsList.Add(tempAudit_logs);
                                }
                            }
                        }
                    }
                    // Nothing is added to either list when no column changed, so calling this on
                    // an unchanged record does not grow the batch.
                    if (tempSqlCommand.ToString() == "") return true;
                    sqlCommand += tempSqlCommand;
                    if (sqlCommand[sqlCommand.Length - 1] == ',') sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 1);
                    System.String condition = " WHERE ";
                    condition += "ID='" + df_ID.ToString() + "' AND ";
                    // Same trimmed condition as in Update, for example " WHERE ID='42'".
                    condition = condition.Substring(0, condition.Length - 5);
                    sqlCommand += condition;
                    // The command and its parameter list are added in step, with an empty list
                    // when neither string column changed. For the entries this method adds, each
                    // position in parameters belongs to the command at the same position in
                    // transactions.
                    transactions.Add(sqlCommand);
                    parameters.Add(sqlParametersList);
                    // oldData and the flags are updated when the command is queued, not when the
                    // caller later runs the batch.
                    oldData.ID = this.ID;
                    oldData.rel_from = this.rel_from;
                    oldData.rel_to = this.rel_to;
                    oldData.rel_date = this.rel_date;
                    oldData.rel_ItemId = this.rel_ItemId;
                    oldData.rel_count = this.rel_count;
                    oldData.rel_status = this.rel_status;
                    oldData.rel_comment = this.rel_comment;
                    oldData.rel_approval_date = this.rel_approval_date;
                    oldData.rel_branch_manager_id = this.rel_branch_manager_id;
                    ResetChangesFlags();
                    // Replication is requested through ReplicateSqlCommands with the same lists,
                    // after this command has been added, and only when both switches are on.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (sqlParametersList.Count == 0) ClsValdaren_db1.ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
                            else ClsValdaren_db1.ReplicateSqlCommands(sqlCommand, sqlParametersList, ref transactions, ref parameters);
                    //-------auditing-----
                    foreach (ClsAudit_logs tempAudit_logs1 in tmpAuditLogsList)
                    {
                        // DoEvents still runs between entries although nothing is written to the
                        // database at this point.
                        Application.DoEvents();
                        // Whatever each entry adds comes after the update command added above, in
                        // the order the columns were checked.
                        tempAudit_logs1.AddSqlCommands(ref transactions, ref parameters);
                    }
                    return true;
                }
                catch (Exception e)
                {
                    // Same error policy as Update: message in debugMode, rethrow in
                    // debugExceptionsMode, otherwise false. Anything already added to the lists
                    // before the failure stays there.
                    if (ClsValdaren_db1.debugMode) MessageBox.Show(e.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw e;
                }
                return false;
            }
            public static partial class Functions
            {
                /// <summary>
                /// Loads the first row matching condition, a raw SQL predicate placed after WHERE,
                /// into a new ClsRelocation. Returns true with the record when a row is found, and
                /// true with null when none matches. Returns false with null when an error is
                /// swallowed, so callers need to check both the result and the out value.
                /// </summary>
                public static System.Boolean GetRecord(System.String condition, out ClsRelocation Relocation)
                {
                    // Created up front so the out parameter has a value on every path; it is
                    // replaced by null when no row matches or an error is caught.
                    Relocation = new ClsRelocation();
                    System.String sqlCommand = "SELECT * FROM [Relocation]";
                    // The condition text is inserted as given; for example, "ID=42" yields "SELECT
                    // * FROM [Relocation] WHERE ID=42".
                    sqlCommand += " WHERE " + condition;

                    SqlEngine tempSqlEngine;
                    SqlDataReader tempReader;
                    try
                    {
                        // A new SqlEngine is created on the connection string for this read,
                        // separate from the shared ClsValdaren_db1.sqlEngine that Update uses.
                        tempSqlEngine = new SqlEngine(ClsValdaren_db1.connectionString);
                        // A false result from ReadData is turned into an exception so it follows
                        // the same catch path as any other error.
                        if (!tempSqlEngine.ReadData(sqlCommand, out tempReader)) throw new Exception("Error in Get function");
                        // Only the first row is read; further matching rows are ignored.
                        if (tempReader.Read())
                        {
                            // Each column is tested for DBNull, then converted from its text form.
                            // NULL maps to 0 for the plain number columns, a default DateTime for
                            // rel_date and null for the strings. It maps to an empty Nullable for
                            // rel_status, rel_approval_date and rel_branch_manager_id.
                            if (!System.Convert.IsDBNull(tempReader["ID"]))
                            {
                                Relocation.ID = Convert.ToInt64(tempReader["ID"].ToString());
                            }
                            else Relocation.ID = 0;
                            // Copying each value into oldData right after setting it makes the
                            // baseline equal the loaded row. A later Update then decides Insert,
                            // Update or Delete against what was read.
                            Relocation.oldData.ID = Relocation.ID;
                            if (!System.Convert.IsDBNull(tempReader["rel_from"]))
                            {
                                Relocation.rel_from = Convert.ToInt64(tempReader["rel_from"].ToString());
                            }
                            else Relocation.rel_from = 0;
                            Relocation.oldData.rel_from = Relocation.rel_from;
                            if (!System.Convert.IsDBNull(tempReader["rel_to"]))
                            {
                                Relocation.rel_to = Convert.ToInt64(tempReader["rel_to"].ToString());
                            }
                            else Relocation.rel_to = 0;
                            Relocation.oldData.rel_to = Relocation.rel_to;
                            if (!System.Convert.IsDBNull(tempReader["rel_date"]))
                            {
                                // rel_date is parsed from the reader value's text with
                                // Convert.ToDateTime, which follows the current culture.
                                Relocation.rel_date = Convert.ToDateTime(tempReader["rel_date"].ToString());
                            }
                            else Relocation.rel_date = new DateTime();
                            Relocation.oldData.rel_date = Relocation.rel_date;
                            if (!System.Convert.IsDBNull(tempReader["rel_ItemId"]))
                            {
                                // A non-NULL string keeps its text; an empty string in the
                                // database stays empty rather than becoming null.
                                Relocation.rel_ItemId = Convert.ToString(tempReader["rel_ItemId"].ToString());
                            }
                            else Relocation.rel_ItemId = null;
                            Relocation.oldData.rel_ItemId = Relocation.rel_ItemId;
                            if (!System.Convert.IsDBNull(tempReader["rel_count"]))
                            {
                                // rel_count is read as Int32, unlike the other numeric columns,
                                // which are read as Int64.
                                Relocation.rel_count = Convert.ToInt32(tempReader["rel_count"].ToString());
                            }
                            else Relocation.rel_count = 0;
                            Relocation.oldData.rel_count = Relocation.rel_count;
                            if (!System.Convert.IsDBNull(tempReader["rel_status"]))
                            {
                                Relocation.rel_status = Convert.ToBoolean(tempReader["rel_status"].ToString());
                            }
                            else Relocation.rel_status = new Nullable<System.Boolean>();
                            Relocation.oldData.rel_status = Relocation.rel_status;
                            if (!System.Convert.IsDBNull(tempReader["rel_comment"]))
                            {
                                Relocation.rel_comment = Convert.ToString(tempReader["rel_comment"].ToString());
                            }
                            else Relocation.rel_comment = null;
                            Relocation.oldData.rel_comment = Relocation.rel_comment;
                            if (!System.Convert.IsDBNull(tempReader["rel_approval_date"]))
                            {
                                // A non-NULL approval date is parsed from text the same way as
                                // rel_date, then wrapped in the nullable field.
                                Relocation.rel_approval_date = Convert.ToDateTime(tempReader["rel_approval_date"].ToString());
                            }
                            else Relocation.rel_approval_date = new Nullable<System.DateTime>();
                            Relocation.oldData.rel_approval_date = Relocation.rel_approval_date;
                            if (!System.Convert.IsDBNull(tempReader["rel_branch_manager_id"]))
                            {
                                Relocation.rel_branch_manager_id = Convert.ToInt64(tempReader["rel_branch_manager_id"].ToString());
                            }
                            else Relocation.rel_branch_manager_id = new Nullable<System.Int64>();
                            Relocation.oldData.rel_branch_manager_id = Relocation.rel_branch_manager_id;
                            // Called last, after every property and its oldData copy have been
                            // assigned.
                            Relocation.ResetChangesFlags();
                        }
                        else Relocation = null;
                        // Reached on both the found and not-found paths once reading is done.
                        tempReader.Close();
                    }
                    catch (Exception e)
                    {
                        // Errors follow the same debug policy as the update methods. When nothing
                        // rethrows, the out value is set to null and false is returned.
                        if (ClsValdaren_db1.debugMode) MessageBox.Show(e.Message);
                        if (ClsValdaren_db1.debugExceptionsMode) throw e;
                        Relocation = null;
                        return false;
                    }
                    return true;
                }
            }
        }
    }
}
