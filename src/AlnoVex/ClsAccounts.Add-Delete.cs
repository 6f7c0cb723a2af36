/*
 * Writes an accounts record to the database in two ways, queuing an insert and deleting at once.
 * AddSqlCommands turns the columns whose change flags are set into one INSERT and appends it to
 * the caller's transactions and parameters lists, so the caller must run those lists later. Delete
 * runs its DELETE right away through sqlEngine. Both read the same instance state: the column
 * values, the per-column change flags, the audit switches (global, table and column), the
 * replication switches and the debug switches. Each resets the change flags only after its
 * statement has been built or run. AddSqlCommands queues its audit entries and replication
 * commands in the same lists, after the insert, while Delete replicates and then writes each audit
 * entry directly.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        #region ---- ACCOUNTS ----

        public partial class ClsAccounts
        {
            /// <summary>
            /// Queues an INSERT into [accounts] holding only the columns whose change flag is set.
            /// The command text is appended to transactions, and its SqlParameter list is appended
            /// to parameters at the same position. Callers rely on the two lists staying
            /// index-aligned, so both must always be added together. Returns true when something
            /// was queued or nothing had changed, and false when an exception was caught.
            /// </summary>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // sqlColumns and sqlValues start empty and grow only inside the change-flag
                // blocks, so an empty sqlColumns after all sixteen blocks is the test that nothing
                // changed; sqlCommand2Execute is set only once both strings are finished.
                string sqlCommand2Execute, sqlColumns = "", sqlValues = "";
                // These two are reassigned in every audited block. Each block creates fresh
                // instances, so each log entry stored in logs is its own object and later blocks
                // do not overwrite earlier entries.
                ClsAudit_actions thisActions;
                ClsAudit_logs thisLog;
                // Audit entries are collected here during the column pass and queued only at the
                // end, so in transactions they come after the INSERT and after any replication
                // commands.
                ArrayList logs = new ArrayList();
                SqlParameter newParameter;
                // myParameters holds only this INSERT's SqlParameter objects and is appended to
                // parameters as one element. Its Count later chooses which ReplicateSqlCommands
                // overload is called.
                ArrayList myParameters = new ArrayList();
                try
                {
                    // Each column block follows the same rule: it adds its name to sqlColumns and
                    // its value to sqlValues in the same order. This keeps the two lists
                    // position-matched. Non-string columns are written inline as N'...' literals
                    // (NULL for a null nullable column), using the value's ToString() (invariant
                    // culture for the amounts and the date).
                    if (acc_id_changed)
                    {
                        sqlColumns += "acc_id,";
                        // For an acc_id of 5 this appends "acc_id," to the columns and "N'5'," to
                        // the values. The key is written as a Unicode text literal, not as a
                        // parameter.
                        sqlValues += "N'" + acc_id.ToString() + "',";
                        // An audit entry is prepared only when the global audit switch, the
                        // accounts-table switch and the per-column switch are all set. Its act_key
                        // comes from the audit action row for this table and column.
                        if (acc_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_accounts)
                                {
                                    if (audit_acc_id)
                                    {
                                        thisActions = new ClsAudit_actions();
                                        // GetRecord receives the filter text, and its out argument
                                        // replaces the instance created just above, so act_key is
                                        // whatever GetRecord returns for the accounts/acc_id
                                        // action row.
                                        thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_id'", out thisActions);
                                        thisLog = new ClsAudit_logs();
                                        thisLog.log_act_key = thisActions.act_key;
                                        // Insert entries are tagged LogUpdate, the same type used
                                        // for changes, and carry the new value as text.
                                        thisLog.log_act_type = (int)Acts.LogUpdate;
                                        // The logged text uses the same plain ToString as the
                                        // literal above, so the audit value and the inserted text
                                        // match for this column.
                                        thisLog.log_new_value = acc_id.ToString();
                                        // auditUserId is read when the entry is built, not when it
                                        // is later queued, so the value at call time is the one
                                        // recorded.
                                        thisLog.log_user_id = auditUserId;
                                        // DateTime.Now is local time and is read separately for
                                        // each entry, so entries from one call can carry slightly
                                        // different times.
                                        thisLog.log_time = DateTime.Now;
                                        // Insert entries set no log_rec_id, unlike the entries
                                        // built in Delete, which all carry the record key.
                                        logs.Add(thisLog);
                                    }
                                }
                            }
                        }
                    }
                    // String columns are sent as named parameters rather than inline text. A null
                    // value is stored as an empty string, not as NULL.
                    if (acc_code_changed)
                    {
                        sqlColumns += "acc_code,";
                        // The placeholder text has to match the parameter name on the next line
                        // exactly, or the server reports a missing parameter when the queued
                        // command runs.
                        sqlValues += "@acc_code,";
                        // In ADO.NET a parameter whose Value is null counts as not supplied, so
                        // coalescing to an empty string keeps the placeholder bound. The value's
                        // .NET type sets the parameter's SQL type, which for a string is NVarChar.
                        newParameter = new SqlParameter("@acc_code", acc_code ?? "");
                        myParameters.Add(newParameter);
                        if (acc_code_changed)
                        {
                            if (audit)
                            {
                                if (audit_accounts)
                                {
                                    if (audit_acc_code)
                                    {
                                        thisActions = new ClsAudit_actions();
                                        // The table and column names in this filter are matched as
                                        // text against audit action rows, so they must match those
                                        // rows as written.
                                        thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_code'", out thisActions);
                                        thisLog = new ClsAudit_logs();
                                        thisLog.log_act_key = thisActions.act_key;
                                        thisLog.log_act_type = (int)Acts.LogUpdate;
                                        // The log gets the same coalesced text as the parameter,
                                        // so a null code shows up in the audit as an empty string.
                                        thisLog.log_new_value = acc_code ?? "";
                                        thisLog.log_user_id = auditUserId;
                                        thisLog.log_time = DateTime.Now;
                                        logs.Add(thisLog);
                                    }
                                }
                            }
                        }
                    }
                    if (acc_name_changed)
                    {
                        // Once acc_code and acc_name have both changed, the strings read
                        // "acc_code,acc_name," and "@acc_code,@acc_name,", with placeholders in
                        // the same order as the column names.
                        sqlColumns += "acc_name,";
                        sqlValues += "@acc_name,";
                        newParameter = new SqlParameter("@acc_name", acc_name ?? "");
                        // Each string column adds exactly one parameter, so myParameters holds
                        // between zero and three entries: acc_code, acc_name and acc_description.
                        myParameters.Add(newParameter);
                        if (acc_name_changed)
                        {
                            if (audit)
                            {
                                if (audit_accounts)
                                {
                                    if (audit_acc_name)
                                    {
                                        thisActions = new ClsAudit_actions();
                                        thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_name'", out thisActions);
                                        thisLog = new ClsAudit_logs();
                                        thisLog.log_act_key = thisActions.act_key;
                                        thisLog.log_act_type = (int)Acts.LogUpdate;
                                        thisLog.log_new_value = acc_name ?? "";
                                        thisLog.log_user_id = auditUserId;
                                        thisLog.log_time = DateTime.Now;
                                        logs.Add(thisLog);
                                    }
                                }
                            }
                        }
                    }
                    if (acc_parent_id_changed)
                    {
                        sqlColumns += "acc_parent_id,";
                        // For this nullable column a null value writes the bare keyword NULL
                        // without quotes. A value such as 12 writes N'12', and SQL Server converts
                        // that text to the column's type when the command runs.
                        sqlValues += acc_parent_id == null ? "NULL," : "N'" + acc_parent_id.ToString() + "',";
                        if (acc_parent_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_accounts)
                                {
                                    if (audit_acc_parent_id)
                                    {
                                        thisActions = new ClsAudit_actions();
                                        thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_parent_id'", out thisActions);
                                        thisLog = new ClsAudit_logs();
                                        thisLog.log_act_key = thisActions.act_key;
                                        thisLog.log_act_type = (int)Acts.LogUpdate;
                                        // The audit text is the plain ToString result of the
                                        // field, not the NULL keyword used in the SQL text for a
                                        // null value.
                                        thisLog.log_new_value = acc_parent_id.ToString();
                                        thisLog.log_user_id = auditUserId;
                                        thisLog.log_time = DateTime.Now;
                                        logs.Add(thisLog);
                                    }
                                }
                            }
                        }
                    }
                    if (acc_description_changed)
                    {
                        sqlColumns += "acc_description,";
                        sqlValues += "@acc_description,";
                        // The description follows the same parameter rule as code and name, so it
                        // is never sent as a NULL either.
                        newParameter = new SqlParameter("@acc_description", acc_description ?? "");
                        myParameters.Add(newParameter);
                        if (acc_description_changed)
                        {
                            if (audit)
                            {
                                if (audit_accounts)
                                {
                                    if (audit_acc_description)
                                    {
                                        thisActions = new ClsAudit_actions();
                                        // Each audited column costs one GetRecord lookup, so one
                                        // call can make up to sixteen lookups, one per column
                                        // block.
                                        thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_description'", out thisActions);
                                        thisLog = new ClsAudit_logs();
                                        thisLog.log_act_key = thisActions.act_key;
                                        thisLog.log_act_type = (int)Acts.LogUpdate;
                                        thisLog.log_new_value = acc_description ?? "";
                                        thisLog.log_user_id = auditUserId;
                                        thisLog.log_time = DateTime.Now;
                                        logs.Add(thisLog);
                                    }
                                }
                            }
                        }
                    }
                    if (acc_Debit_amount_changed)
                    {
                        sqlColumns += "acc_Debit_amount,";
                        // The invariant culture always uses a period as the decimal separator, so
                        // a value of 1234.5 becomes N'1234.5' whatever the thread's regional
                        // settings are.
                        sqlValues += "N'" + acc_Debit_amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
                        if (acc_Debit_amount_changed)
                        {
                            if (audit)
                            {
                                if (audit_accounts)
                                {
                                    if (audit_acc_Debit_amount)
                                    {
                                        thisActions = new ClsAudit_actions();
                                        thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_Debit_amount'", out thisActions);
                                        thisLog = new ClsAudit_logs();
                                        thisLog.log_act_key = thisActions.act_key;
                                        thisLog.log_act_type = (int)Acts.LogUpdate;
                                        // This ToString uses the current culture, unlike the SQL
                                        // literal. Under a culture that uses a comma as decimal
                                        // separator, the logged text can read 1234,5 while the
                                        // inserted text reads 1234.5.
                                        thisLog.log_new_value = acc_Debit_amount.ToString();
                                        thisLog.log_user_id = auditUserId;
                                        thisLog.log_time = DateTime.Now;
                                        logs.Add(thisLog);
                                    }
                                }
                            }
                        }
                    }
                    if (acc_Credit_amount_changed)
                    {
                        sqlColumns += "acc_Credit_amount,";
                        // Credit follows the same invariant-culture rule as Debit, so both amount
                        // literals use the same separator.
                        sqlValues += "N'" + acc_Credit_amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
                        if (acc_Credit_amount_changed)
                        {
                            if (audit)
                            {
                                if (audit_accounts)
                                {
                                    if (audit_acc_Credit_amount)
                                    {
                                        thisActions = new ClsAudit_actions();
                                        thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_Credit_amount'", out thisActions);
                                        thisLog = new ClsAudit_logs();
                                        thisLog.log_act_key = thisActions.act_key;
                                        thisLog.log_act_type = (int)Acts.LogUpdate;
                                        // As with Debit, the audit text for Credit is formatted
                                        // with the current culture and may differ from the
                                        // inserted literal.
                                        thisLog.log_new_value = acc_Credit_amount.ToString();
                                        thisLog.log_user_id = auditUserId;
                                        thisLog.log_time = DateTime.Now;
                                        logs.Add(thisLog);
                                    }
                                }
                            }
                        }
                    }
                    if (acc_is_cost_center_changed)
                    {
                        sqlColumns += "acc_is_cost_center,";
                        // This column is written inline through plain ToString with no culture
                        // argument, so the stored text is whatever that call returns for the
                        // current value.
                        sqlValues += "N'" + acc_is_cost_center.ToString() + "',";
                        if (acc_is_cost_center_changed)
                        {
                            if (audit)
                            {
                                if (audit_accounts)
                                {
                                    if (audit_acc_is_cost_center)
                                    {
                                        thisActions = new ClsAudit_actions();
                                        thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_is_cost_center'", out thisActions);
                                        thisLog = new ClsAudit_logs();
                                        thisLog.log_act_key = thisActions.act_key;
                                        thisLog.log_act_type = (int)Acts.LogUpdate;
                                        thisLog.log_new_value = acc_is_cost_center.ToString();
                                        thisLog.log_user_id = auditUserId;
                                        thisLog.log_time = DateTime.Now;
                                        logs.Add(thisLog);
                                    }
                                }
                            }
                        }
                    }
                    if (acc_deprec_id_changed)
                    {
                        sqlColumns += "acc_deprec_id,";
                        // acc_deprec_id uses the same NULL-or-literal choice as acc_parent_id, so
                        // clearing it and setting its flag writes an explicit NULL.
                        sqlValues += acc_deprec_id == null ? "NULL," : "N'" + acc_deprec_id.ToString() + "',";
                        if (acc_deprec_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_accounts)
                                {
                                    if (audit_acc_deprec_id)
                                    {
                                        thisActions = new ClsAudit_actions();
                                        thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_deprec_id'", out thisActions);
                                        thisLog = new ClsAudit_logs();
                                        thisLog.log_act_key = thisActions.act_key;
                                        thisLog.log_act_type = (int)Acts.LogUpdate;
                                        thisLog.log_new_value = acc_deprec_id.ToString();
                                        thisLog.log_user_id = auditUserId;
                                        thisLog.log_time = DateTime.Now;
                                        logs.Add(thisLog);
                                    }
                                }
                            }
                        }
                    }
                    if (acc_date_changed)
                    {
                        sqlColumns += "acc_date,";
                        // The pattern gives a four-digit year, month and day, a literal T, then
                        // 24-hour time with milliseconds. With the invariant culture the text does
                        // not depend on regional settings, and SQL Server reads this ISO 8601 form
                        // the same way under any language or date-format setting.
                        sqlValues += "N'" + acc_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                        if (acc_date_changed)
                        {
                            if (audit)
                            {
                                if (audit_accounts)
                                {
                                    if (audit_acc_date)
                                    {
                                        thisActions = new ClsAudit_actions();
                                        thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_date'", out thisActions);
                                        thisLog = new ClsAudit_logs();
                                        thisLog.log_act_key = thisActions.act_key;
                                        thisLog.log_act_type = (int)Acts.LogUpdate;
                                        // The audit copy uses the default DateTime ToString, so
                                        // its layout follows the current culture and differs from
                                        // the ISO literal sent to the server.
                                        thisLog.log_new_value = acc_date.ToString();
                                        thisLog.log_user_id = auditUserId;
                                        thisLog.log_time = DateTime.Now;
                                        logs.Add(thisLog);
                                    }
                                }
                            }
                        }
                    }
                    if (acc_curr_id_changed)
                    {
                        sqlColumns += "acc_curr_id,";
                        // The currency key is nullable like the other reference ids, and a null
                        // writes NULL instead of a quoted literal.
                        sqlValues += acc_curr_id == null ? "NULL," : "N'" + acc_curr_id.ToString() + "',";
                        if (acc_curr_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_accounts)
                                {
                                    if (audit_acc_curr_id)
                                    {
                                        thisActions = new ClsAudit_actions();
                                        thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_curr_id'", out thisActions);
                                        thisLog = new ClsAudit_logs();
                                        thisLog.log_act_key = thisActions.act_key;
                                        thisLog.log_act_type = (int)Acts.LogUpdate;
                                        thisLog.log_new_value = acc_curr_id.ToString();
                                        thisLog.log_user_id = auditUserId;
                                        thisLog.log_time = DateTime.Now;
                                        logs.Add(thisLog);
                                    }
                                }
                            }
                        }
                    }
                    if (acc_type_changed)
                    {
                        sqlColumns += "acc_type,";
                        // acc_type has no null branch and is always written as a quoted literal.
                        sqlValues += "N'" + acc_type.ToString() + "',";
                        if (acc_type_changed)
                        {
                            if (audit)
                            {
                                if (audit_accounts)
                                {
                                    if (audit_acc_type)
                                    {
                                        thisActions = new ClsAudit_actions();
                                        thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_type'", out thisActions);
                                        thisLog = new ClsAudit_logs();
                                        thisLog.log_act_key = thisActions.act_key;
                                        thisLog.log_act_type = (int)Acts.LogUpdate;
                                        thisLog.log_new_value = acc_type.ToString();
                                        thisLog.log_user_id = auditUserId;
                                        thisLog.log_time = DateTime.Now;
                                        logs.Add(thisLog);
                                    }
                                }
                            }
                        }
                    }
                    if (acc_state_changed)
                    {
                        sqlColumns += "acc_state,";
                        // acc_state follows the same always-quoted form as acc_type.
                        sqlValues += "N'" + acc_state.ToString() + "',";
                        if (acc_state_changed)
                        {
                            if (audit)
                            {
                                if (audit_accounts)
                                {
                                    if (audit_acc_state)
                                    {
                                        thisActions = new ClsAudit_actions();
                                        thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_state'", out thisActions);
                                        thisLog = new ClsAudit_logs();
                                        thisLog.log_act_key = thisActions.act_key;
                                        thisLog.log_act_type = (int)Acts.LogUpdate;
                                        thisLog.log_new_value = acc_state.ToString();
                                        thisLog.log_user_id = auditUserId;
                                        thisLog.log_time = DateTime.Now;
                                        logs.Add(thisLog);
                                    }
                                }
                            }
                        }
                    }
                    if (acc_entity_type_changed)
                    {
                        sqlColumns += "acc_entity_type,";
                        // entity type, entity id and report each use the nullable NULL-or-literal
                        // form.
                        sqlValues += acc_entity_type == null ? "NULL," : "N'" + acc_entity_type.ToString() + "',";
                        if (acc_entity_type_changed)
                        {
                            if (audit)
                            {
                                if (audit_accounts)
                                {
                                    if (audit_acc_entity_type)
                                    {
                                        thisActions = new ClsAudit_actions();
                                        thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_entity_type'", out thisActions);
                                        thisLog = new ClsAudit_logs();
                                        thisLog.log_act_key = thisActions.act_key;
                                        thisLog.log_act_type = (int)Acts.LogUpdate;
                                        thisLog.log_new_value = acc_entity_type.ToString();
                                        thisLog.log_user_id = auditUserId;
                                        thisLog.log_time = DateTime.Now;
                                        logs.Add(thisLog);
                                    }
                                }
                            }
                        }
                    }
                    if (acc_entity_id_changed)
                    {
                        sqlColumns += "acc_entity_id,";
                        sqlValues += acc_entity_id == null ? "NULL," : "N'" + acc_entity_id.ToString() + "',";
                        if (acc_entity_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_accounts)
                                {
                                    if (audit_acc_entity_id)
                                    {
                                        thisActions = new ClsAudit_actions();
                                        thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_entity_id'", out thisActions);
                                        thisLog = new ClsAudit_logs();
                                        thisLog.log_act_key = thisActions.act_key;
                                        thisLog.log_act_type = (int)Acts.LogUpdate;
                                        thisLog.log_new_value = acc_entity_id.ToString();
                                        thisLog.log_user_id = auditUserId;
                                        thisLog.log_time = DateTime.Now;
                                        logs.Add(thisLog);
                                    }
                                }
                            }
                        }
                    }
                    if (acc_report_changed)
                    {
                        sqlColumns += "acc_report,";
                        // acc_report is the last column block, so it decides the final trailing
                        // comma that the trim below removes.
                        sqlValues += acc_report == null ? "NULL," : "N'" + acc_report.ToString() + "',";
                        if (acc_report_changed)
                        {
                            if (audit)
                            {
                                if (audit_accounts)
                                {
                                    if (audit_acc_report)
                                    {
                                        thisActions = new ClsAudit_actions();
                                        thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_report'", out thisActions);
                                        thisLog = new ClsAudit_logs();
                                        thisLog.log_act_key = thisActions.act_key;
                                        thisLog.log_act_type = (int)Acts.LogUpdate;
                                        thisLog.log_new_value = acc_report.ToString();
                                        thisLog.log_user_id = auditUserId;
                                        thisLog.log_time = DateTime.Now;
                                        logs.Add(thisLog);
                                    }
                                }
                            }
                        }
                    }
                    // When no flag is set, nothing is queued and the method still reports success.
                    // Callers cannot tell this case apart from a queued insert.
                    if (sqlColumns == "")
                        return true;
                    // Both lists end with a comma. Dropping the last character turns
                    // "acc_id,acc_code," into "acc_id,acc_code", giving for example INSERT INTO
                    // [accounts] (acc_id,acc_code) VALUES (N'5',@acc_code).
                    sqlColumns = sqlColumns.Substring(0, sqlColumns.Length - 1);
                    // The values string is trimmed on its own, and the trim relies on every value
                    // block ending with exactly one comma, like the column blocks.
                    sqlValues = sqlValues.Substring(0, sqlValues.Length - 1);
                    // With only acc_id 5 and acc_name changed, this gives INSERT INTO [accounts]
                    // (acc_id,acc_name) VALUES (N'5',@acc_name).
                    sqlCommand2Execute = "INSERT INTO [accounts] (" + sqlColumns + ") VALUES (" + sqlValues + ")";
                    // The command is only queued here. It runs later, when the caller executes the
                    // whole transaction list.
                    transactions.Add(sqlCommand2Execute);
                    // The parameter list is added even when it is empty, so that parameters stays
                    // aligned with transactions by index.
                    parameters.Add(myParameters);
                    // The snapshot in oldData is taken after queuing, so later change checks
                    // compare against the values being inserted, not against what the database
                    // holds if the transaction later fails.
                    oldData.acc_id = acc_id;
                    // The snapshot copies all sixteen columns, changed or not, so oldData matches
                    // the object's full state after the call.
                    oldData.acc_code = acc_code;
                    oldData.acc_name = acc_name;
                    oldData.acc_parent_id = acc_parent_id;
                    oldData.acc_description = acc_description;
                    oldData.acc_Debit_amount = acc_Debit_amount;
                    oldData.acc_Credit_amount = acc_Credit_amount;
                    oldData.acc_is_cost_center = acc_is_cost_center;
                    oldData.acc_deprec_id = acc_deprec_id;
                    oldData.acc_date = acc_date;
                    oldData.acc_curr_id = acc_curr_id;
                    oldData.acc_type = acc_type;
                    oldData.acc_state = acc_state;
                    oldData.acc_entity_type = acc_entity_type;
                    oldData.acc_entity_id = acc_entity_id;
                    oldData.acc_report = acc_report;
                    // The flags must be reset only after the INSERT text has been built from them.
                    // Resetting earlier would make the method see no changes and return with
                    // nothing queued.
                    ResetChangesFlags();
                    // Replication is added to the same transaction lists, right after the insert,
                    // and only when both the static and the instance switch are on. The overload
                    // depends on whether any parameters were created.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (myParameters.Count == 0)
                                ReplicateSqlCommands(sqlCommand2Execute, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(sqlCommand2Execute, myParameters, ref transactions, ref parameters);
                    // Each log entry is given the same two lists, so its own insert and parameters
                    // are queued after the account INSERT and any replication commands.
                    foreach (ClsAudit_logs log in logs)
                        log.AddSqlCommands(ref transactions, ref parameters);
                    // If replication throws, the INSERT has already been added to transactions and
                    // the flags are already reset, yet the method returns false.
                    return true;
                }
                catch (Exception ex)
                {
                    // In debugMode the error is shown in a message box. In debugExceptionsMode it
                    // is rethrown, and "throw ex" restarts the stack trace at this line. Otherwise
                    // the error is swallowed and only the false result reports it.
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    // When neither debug switch is set, the exception goes no further than this
                    // method.
                    if (debugExceptionsMode)
                        throw ex;
                }
                // Only reached from the catch block when the exception is not rethrown; every
                // successful path returns earlier.
                return false;
            }
            /// <summary>
            /// Deletes the row whose acc_id matches this object. On success it resets the change
            /// flags, replicates the statement and stores one audit entry per audited column. It
            /// returns true on success and false when any step throws, unless debugExceptionsMode
            /// rethrows the exception.
            /// </summary>
            public bool Delete()
            {
                ClsAudit_actions thisActions;
                ClsAudit_logs thisLog;
                // The audit record id is read once from df_acc_id before anything runs, and every
                // delete entry below carries this same value.
                long logRecID = df_acc_id;
                // Entries are only gathered in this list at this point; none is written unless the
                // DELETE below succeeds.
                ArrayList logs = new ArrayList();
                // Every audited column gets a delete entry, whatever its change flag says. Each
                // entry has an empty new value and the record's key as record id. The entries are
                // only collected here and are stored after the delete succeeds.
                if (audit)
                {
                    // Unlike AddSqlCommands, these blocks do not check change flags, so only the
                    // three audit switches decide which of the sixteen columns get an entry.
                    if (audit_accounts)
                    {
                        if (audit_acc_id)
                        {
                            thisActions = new ClsAudit_actions();
                            // As in AddSqlCommands, GetRecord's out argument replaces the new
                            // instance, and its act_key ties the entry to the accounts/acc_id
                            // action row.
                            thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_id'", out thisActions);
                            thisLog = new ClsAudit_logs();
                            thisLog.log_act_key = thisActions.act_key;
                            // Delete entries carry LogDelete, whereas the insert path tags its
                            // entries LogUpdate.
                            thisLog.log_act_type = (int)Acts.LogDelete;
                            thisLog.log_user_id = auditUserId;
                            // The new value is set to an empty string, and no old value is
                            // recorded, so the entry notes only that the column's row was removed.
                            thisLog.log_new_value = "";
                            thisLog.log_time = DateTime.Now;
                            // Only Delete sets log_rec_id, which lets each entry point back to the
                            // removed record.
                            thisLog.log_rec_id = logRecID;
                            logs.Add(thisLog);
                        }
                    }
                }
                // Each column block repeats the full three-switch test on its own, so turning off
                // one column's switch removes only that column's entry.
                if (audit)
                {
                    if (audit_accounts)
                    {
                        if (audit_acc_code)
                        {
                            thisActions = new ClsAudit_actions();
                            thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_code'", out thisActions);
                            thisLog = new ClsAudit_logs();
                            thisLog.log_act_key = thisActions.act_key;
                            thisLog.log_act_type = (int)Acts.LogDelete;
                            thisLog.log_user_id = auditUserId;
                            thisLog.log_new_value = "";
                            thisLog.log_time = DateTime.Now;
                            thisLog.log_rec_id = logRecID;
                            logs.Add(thisLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_accounts)
                    {
                        if (audit_acc_name)
                        {
                            thisActions = new ClsAudit_actions();
                            // One GetRecord lookup is made per audited column before the delete
                            // runs, so these lookups happen even when the delete later fails.
                            thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_name'", out thisActions);
                            thisLog = new ClsAudit_logs();
                            thisLog.log_act_key = thisActions.act_key;
                            thisLog.log_act_type = (int)Acts.LogDelete;
                            thisLog.log_user_id = auditUserId;
                            thisLog.log_new_value = "";
                            thisLog.log_time = DateTime.Now;
                            thisLog.log_rec_id = logRecID;
                            logs.Add(thisLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_accounts)
                    {
                        if (audit_acc_parent_id)
                        {
                            thisActions = new ClsAudit_actions();
                            thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_parent_id'", out thisActions);
                            thisLog = new ClsAudit_logs();
                            thisLog.log_act_key = thisActions.act_key;
                            thisLog.log_act_type = (int)Acts.LogDelete;
                            thisLog.log_user_id = auditUserId;
                            thisLog.log_new_value = "";
                            thisLog.log_time = DateTime.Now;
                            thisLog.log_rec_id = logRecID;
                            logs.Add(thisLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_accounts)
                    {
                        if (audit_acc_description)
                        {
                            thisActions = new ClsAudit_actions();
                            thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_description'", out thisActions);
                            thisLog = new ClsAudit_logs();
                            thisLog.log_act_key = thisActions.act_key;
                            thisLog.log_act_type = (int)Acts.LogDelete;
                            thisLog.log_user_id = auditUserId;
                            thisLog.log_new_value = "";
                            thisLog.log_time = DateTime.Now;
                            thisLog.log_rec_id = logRecID;
                            logs.Add(thisLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_accounts)
                    {
                        if (audit_acc_Debit_amount)
                        {
                            thisActions = new ClsAudit_actions();
                            thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_Debit_amount'", out thisActions);
                            thisLog = new ClsAudit_logs();
                            thisLog.log_act_key = thisActions.act_key;
                            thisLog.log_act_type = (int)Acts.LogDelete;
                            thisLog.log_user_id = auditUserId;
                            thisLog.log_new_value = "";
                            thisLog.log_time = DateTime.Now;
                            thisLog.log_rec_id = logRecID;
                            logs.Add(thisLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_accounts)
                    {
                        if (audit_acc_Credit_amount)
                        {
                            thisActions = new ClsAudit_actions();
                            thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_Credit_amount'", out thisActions);
                            thisLog = new ClsAudit_logs();
                            thisLog.log_act_key = thisActions.act_key;
                            thisLog.log_act_type = (int)Acts.LogDelete;
                            thisLog.log_user_id = auditUserId;
                            thisLog.log_new_value = "";
                            thisLog.log_time = DateTime.Now;
                            thisLog.log_rec_id = logRecID;
                            logs.Add(thisLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_accounts)
                    {
                        if (audit_acc_is_cost_center)
                        {
                            thisActions = new ClsAudit_actions();
                            thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_is_cost_center'", out thisActions);
                            thisLog = new ClsAudit_logs();
                            thisLog.log_act_key = thisActions.act_key;
                            thisLog.log_act_type = (int)Acts.LogDelete;
                            thisLog.log_user_id = auditUserId;
                            thisLog.log_new_value = "";
                            thisLog.log_time = DateTime.Now;
                            thisLog.log_rec_id = logRecID;
                            logs.Add(thisLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_accounts)
                    {
                        if (audit_acc_deprec_id)
                        {
                            thisActions = new ClsAudit_actions();
                            // Lookups run in column order, and so the stored entries follow the
                            // same order as the columns in the INSERT path.
                            thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_deprec_id'", out thisActions);
                            thisLog = new ClsAudit_logs();
                            thisLog.log_act_key = thisActions.act_key;
                            thisLog.log_act_type = (int)Acts.LogDelete;
                            thisLog.log_user_id = auditUserId;
                            thisLog.log_new_value = "";
                            thisLog.log_time = DateTime.Now;
                            thisLog.log_rec_id = logRecID;
                            logs.Add(thisLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_accounts)
                    {
                        if (audit_acc_date)
                        {
                            thisActions = new ClsAudit_actions();
                            thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_date'", out thisActions);
                            thisLog = new ClsAudit_logs();
                            thisLog.log_act_key = thisActions.act_key;
                            thisLog.log_act_type = (int)Acts.LogDelete;
                            thisLog.log_user_id = auditUserId;
                            thisLog.log_new_value = "";
                            thisLog.log_time = DateTime.Now;
                            thisLog.log_rec_id = logRecID;
                            logs.Add(thisLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_accounts)
                    {
                        if (audit_acc_curr_id)
                        {
                            thisActions = new ClsAudit_actions();
                            thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_curr_id'", out thisActions);
                            thisLog = new ClsAudit_logs();
                            thisLog.log_act_key = thisActions.act_key;
                            thisLog.log_act_type = (int)Acts.LogDelete;
                            thisLog.log_user_id = auditUserId;
                            thisLog.log_new_value = "";
                            thisLog.log_time = DateTime.Now;
                            thisLog.log_rec_id = logRecID;
                            logs.Add(thisLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_accounts)
                    {
                        if (audit_acc_type)
                        {
                            thisActions = new ClsAudit_actions();
                            thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_type'", out thisActions);
                            thisLog = new ClsAudit_logs();
                            thisLog.log_act_key = thisActions.act_key;
                            thisLog.log_act_type = (int)Acts.LogDelete;
                            thisLog.log_user_id = auditUserId;
                            thisLog.log_new_value = "";
                            thisLog.log_time = DateTime.Now;
                            thisLog.log_rec_id = logRecID;
                            logs.Add(thisLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_accounts)
                    {
                        if (audit_acc_state)
                        {
                            thisActions = new ClsAudit_actions();
                            thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_state'", out thisActions);
                            thisLog = new ClsAudit_logs();
                            thisLog.log_act_key = thisActions.act_key;
                            thisLog.log_act_type = (int)Acts.LogDelete;
                            thisLog.log_user_id = auditUserId;
                            thisLog.log_new_value = "";
                            thisLog.log_time = DateTime.Now;
                            thisLog.log_rec_id = logRecID;
                            logs.Add(thisLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_accounts)
                    {
                        if (audit_acc_entity_type)
                        {
                            thisActions = new ClsAudit_actions();
                            thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_entity_type'", out thisActions);
                            thisLog = new ClsAudit_logs();
                            thisLog.log_act_key = thisActions.act_key;
                            thisLog.log_act_type = (int)Acts.LogDelete;
                            thisLog.log_user_id = auditUserId;
                            thisLog.log_new_value = "";
                            thisLog.log_time = DateTime.Now;
                            thisLog.log_rec_id = logRecID;
                            logs.Add(thisLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_accounts)
                    {
                        if (audit_acc_entity_id)
                        {
                            thisActions = new ClsAudit_actions();
                            thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_entity_id'", out thisActions);
                            thisLog = new ClsAudit_logs();
                            thisLog.log_act_key = thisActions.act_key;
                            thisLog.log_act_type = (int)Acts.LogDelete;
                            thisLog.log_user_id = auditUserId;
                            thisLog.log_new_value = "";
                            thisLog.log_time = DateTime.Now;
                            thisLog.log_rec_id = logRecID;
                            logs.Add(thisLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_accounts)
                    {
                        if (audit_acc_report)
                        {
                            thisActions = new ClsAudit_actions();
                            thisActions.GetRecord("act_table_name='accounts' AND act_column_name='acc_report'", out thisActions);
                            thisLog = new ClsAudit_logs();
                            thisLog.log_act_key = thisActions.act_key;
                            thisLog.log_act_type = (int)Acts.LogDelete;
                            thisLog.log_user_id = auditUserId;
                            thisLog.log_new_value = "";
                            thisLog.log_time = DateTime.Now;
                            thisLog.log_rec_id = logRecID;
                            logs.Add(thisLog);
                        }
                    }
                }
                // The clause is built with a trailing " AND " and then trimmed by five characters,
                // so a key of 7 leaves "DELETE FROM [accounts] WHERE acc_id='7'". Any extra
                // condition added here must keep the " AND " suffix, or the trim will cut into the
                // key text.
                string sqlCommand2Execute = "DELETE FROM [accounts] WHERE acc_id='" + acc_id.ToString() + "' AND ";
                // After this trim the command text holds only the acc_id condition, taken from
                // acc_id and not from df_acc_id.
                sqlCommand2Execute = sqlCommand2Execute.Substring(0, sqlCommand2Execute.Length - 5);
                try
                {
                    // Unlike AddSqlCommands, which only queues its command, Delete runs the
                    // statement at once through sqlEngine. A false result is turned into an
                    // exception, so the flags are not reset, nothing is replicated and no audit
                    // entry is written.
                    if (!sqlEngine.NonQueryCommand(sqlCommand2Execute))
                        throw new Exception("Error in Delete function");
                    // Only the change flags are reset here; oldData is left as it was and keeps
                    // the values of the deleted row.
                    ResetChangesFlags();
                    // Replication needs both the static switch on ClsValdaren_db1 and this
                    // instance's switch. It receives the same trimmed DELETE text that was run
                    // locally.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            Replicate(sqlCommand2Execute);
                    // Audit entries are stored only after the row has been deleted. If one log.Add
                    // throws partway through, the row is already gone, the earlier entries are
                    // stored, and the method still returns false.
                    foreach (ClsAudit_logs log in logs)
                    {
                        // DoEvents lets the form process pending messages between audit writes.
                        // Re-entrant UI events can therefore run while this loop is in progress.
                        Application.DoEvents();
                        // Each entry is written straight away through its own Add call, rather
                        // than being queued in a transaction list as AddSqlCommands does.
                        log.Add();
                    }
                    // True means the DELETE ran, replication was called when switched on, and
                    // every gathered audit entry was written.
                    return true;
                }
                catch (Exception ex)
                {
                    // The same error handling applies as in AddSqlCommands: show the message,
                    // optionally rethrow, otherwise return false.
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    // As in AddSqlCommands, a rethrow here leaves any work already done in place,
                    // including a row that has already been deleted.
                    if (debugExceptionsMode)
                        throw ex;
                }
                // Reached only after a caught and unthrown exception, whether it came from a false
                // sqlEngine result, from replication or from an audit write.
                return false;
            }
        }
        #endregion

    }
}
