/*
 * Builds the SQL for adding, deleting and updating one client row from the object's fields and
 * change flags. Each statement is either run at once through sqlEngine or appended to caller-owned
 * transactions and parameters lists that stay aligned by index. Each path also collects audit log
 * objects, one per audited column, and looks up the matching audit action by table and column name
 * before any client SQL is sent or queued. When both the namespace-wide flag and the object's
 * replication flag are on, replication follows the main statement, and the audit logs come last.
 * The change flags and oldData tie the methods together: Update reads oldData to choose each log's
 * activity type, and both the insert and update paths refresh oldData before ResetChangesFlags
 * clears the flags.
 */
using System;

namespace AlnoVex {
    public static partial class ClsValdaren_db1 {

        public partial class ClsClient
        {
            /// <summary>
            /// Queues an INSERT of only the changed client columns into transactions, with a
            /// matching entry in parameters. Replication and audit-log commands follow in that
            /// order. Nothing runs against the database here. Returns false on error unless
            /// debugExceptionsMode rethrows.
            /// </summary>
            public bool AddSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
            {
                // cmd stays empty until at least one column has changed. The finished INSERT text
                // is queued and is also passed to ReplicateSqlCommands, so the replica gets
                // exactly the same statement.
                string cmd = "";
                // fields and values grow in step, one entry each per changed column, so the nth
                // column name lines up with the nth literal. Columns are checked in a fixed order
                // (id, name, phone1, phone2, mobile, address, email, state), so the INSERT lists
                // them in that order whichever subset changed.
                string fields = "", values = "";
                // audit_action and audit_log are scratch variables. Each audited column creates
                // fresh objects for them, so every entry added to auditLogs is a separate
                // instance.
                ClsAudit_actions audit_action;
                ClsAudit_logs audit_log;
                // Logs gather here during the column scan and are queued only after the INSERT. An
                // early return, or an exception during the scan, therefore leaves transactions
                // without any audit entries from this call.
                System.Collections.ArrayList auditLogs = new System.Collections.ArrayList();
                // No statement in this method adds to cmdParams. Its Count is therefore 0 at the
                // replication check, and the overload of ReplicateSqlCommands without parameters
                // is taken. The empty list is still what parameters receives for the INSERT.
                System.Collections.ArrayList cmdParams = new System.Collections.ArrayList();

                // The try covers the whole column scan, including every GetRecord lookup, so a
                // failing lookup is handled by the catch block below and not passed to the caller,
                // unless debugExceptionsMode is on.
                try
                {
                    // Only columns whose changed flag is set appear in the INSERT. Columns whose
                    // flag is clear are not named in the statement at all, whatever their current
                    // value in the object.
                    if (client_id_changed)
                    {
                        fields += "client_id,";
                        // Numeric values are written as N-quoted text, for example N'15'. SQL
                        // Server converts the literal to the column type.
                        values += "N'" + client_id.ToString() + "',";

                        if (client_id_changed == true)
                        {
                            if (audit == true)
                            {
                                if (audit_client == true)
                                {
                                    if (audit_client_id == true)
                                    {
                                        // Each audit log is tied to the audit action row for this
                                        // table and column. It is looked up once per logged
                                        // column, so a log is written only when audit,
                                        // audit_client and the per-column switch are all true.
                                        audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_id'",out audit_action);
                                        audit_log = new ClsAudit_logs();
                                        // act_key is copied from whatever record GetRecord
                                        // returned through its out argument. That key is the log's
                                        // only link to the client table and the column being
                                        // logged.
                                        audit_log.log_act_key = audit_action.act_key;
                                        // Every log built by this method has the AddNew type,
                                        // whatever the column held earlier, because the whole row
                                        // is being inserted.
                                        audit_log.log_act_type = (int)ActivityType.AddNew;
                                        // The logged value is the same ToString text that went
                                        // into the VALUES literal, without the surrounding N'...'.
                                        audit_log.log_new_value = client_id.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        // log_time records when the log was built during the scan.
                                        // That is before the INSERT is even queued, let alone
                                        // executed by the caller.
                                        audit_log.log_time = System.DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }

                    }
                    if (client_name_changed)
                    {
                        // A column is included whenever its flag is set, even if the value is null
                        // or empty. For example, a null client_name gives client_name in the
                        // column list and N'' in VALUES.
                        fields += "client_name,";
                        // Single quotes are doubled so the value stays inside its N'...' literal,
                        // and null is sent as an empty string. For example, O'Neil becomes
                        // N'O''Neil'.
                        values += "N'" + (client_name ?? "").Replace("'", "''") + "',";

                        if (client_name_changed == true)
                        {
                            if (audit == true)
                            {
                                if (audit_client == true)
                                {
                                    if (audit_client_name == true)
                                    {
                                        audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_name'",out audit_action);
                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = (int)ActivityType.AddNew;
                                        // The log keeps the raw text, not the escaped literal.
                                        // O'Neil is logged as O'Neil while the SQL holds
                                        // N'O''Neil', and null is logged as an empty string.
                                        audit_log.log_new_value = client_name ?? "";
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }

                    }
                    if (client_phone1_changed)
                    {
                        fields += "client_phone1,";
                        // Phone numbers are stored as text with the same quote doubling as names.
                        // For example, a value of 555-0100 becomes N'555-0100', and a null phone
                        // becomes N''.
                        values += "N'" + (client_phone1 ?? "").Replace("'", "''") + "',";

                        if (client_phone1_changed == true)
                        {
                            if (audit == true)
                            {
                                if (audit_client == true)
                                {
                                    if (audit_client_phone1 == true)
                                    {
                                        audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_phone1'",out audit_action);
                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = (int)ActivityType.AddNew;
                                        // As with the name, the log stores the unescaped phone
                                        // text, and null becomes "".
                                        audit_log.log_new_value = client_phone1 ?? "";
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }

                    }
                    if (client_phone2_changed)
                    {
                        fields += "client_phone2,";
                        // client_phone2 follows the same text pattern as client_phone1, with its
                        // own changed flag and its own per-column audit switch.
                        values += "N'" + (client_phone2 ?? "").Replace("'", "''") + "',";

                        if (client_phone2_changed == true)
                        {
                            if (audit == true)
                            {
                                if (audit_client == true)
                                {
                                    if (audit_client_phone2 == true)
                                    {
                                        audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_phone2'",out audit_action);
                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = (int)ActivityType.AddNew;
                                        // The log gets the unescaped client_phone2 value, and null
                                        // is logged as "".
                                        audit_log.log_new_value = client_phone2 ?? "";
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }

                    }
                    if (client_mobile_changed)
                    {
                        fields += "client_mobile,";
                        // client_mobile is escaped and N-quoted like the other text columns. A
                        // changed flag with an empty mobile still writes N''.
                        values += "N'" + (client_mobile ?? "").Replace("'", "''") + "',";

                        if (client_mobile_changed == true)
                        {
                            if (audit == true)
                            {
                                if (audit_client == true)
                                {
                                    if (audit_client_mobile == true)
                                    {
                                        audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_mobile'",out audit_action);
                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = (int)ActivityType.AddNew;
                                        // Only the new mobile value is logged, because an inserted
                                        // row has no earlier value to record.
                                        audit_log.log_new_value = client_mobile ?? "";
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }

                    }
                    if (client_address_changed)
                    {
                        fields += "client_address,";
                        // Addresses may contain apostrophes, such as O'Brien Street. Doubling them
                        // keeps the literal closed at the intended quote.
                        values += "N'" + (client_address ?? "").Replace("'", "''") + "',";

                        if (client_address_changed == true)
                        {
                            if (audit == true)
                            {
                                if (audit_client == true)
                                {
                                    if (audit_client_address == true)
                                    {
                                        audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_address'",out audit_action);
                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = (int)ActivityType.AddNew;
                                        // The logged address is the raw string, so it can differ
                                        // from the SQL literal wherever a quote was doubled.
                                        audit_log.log_new_value = client_address ?? "";
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }

                    }
                    if (client_email_changed)
                    {
                        fields += "client_email,";
                        // client_email uses the same escaping. An address with no quotes passes
                        // through unchanged inside N'...'.
                        values += "N'" + (client_email ?? "").Replace("'", "''") + "',";

                        if (client_email_changed == true)
                        {
                            if (audit == true)
                            {
                                if (audit_client == true)
                                {
                                    if (audit_client_email == true)
                                    {
                                        audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_email'",out audit_action);
                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = (int)ActivityType.AddNew;
                                        // The email log records the unescaped value, with null
                                        // logged as "".
                                        audit_log.log_new_value = client_email ?? "";
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }

                    }
                    if (client_state_changed)
                    {
                        fields += "client_state,";
                        // State is written as its ToString form in an N-quoted literal, like
                        // client_id.
                        values += "N'" + client_state.ToString() + "',";

                        if (client_state_changed == true)
                        {
                            if (audit == true)
                            {
                                if (audit_client == true)
                                {
                                    if (audit_client_state == true)
                                    {
                                        audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_state'",out audit_action);
                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = (int)ActivityType.AddNew;
                                        // The state log uses the same ToString text that was
                                        // placed in the INSERT, so both show the same digits.
                                        audit_log.log_new_value = client_state.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }

                    }

                    // An object with no changed columns queues nothing and still reports success,
                    // so callers cannot tell a skipped insert from a queued one by the return
                    // value.
                    if (fields == "") return true;

                    // Every field and value was added with a trailing comma, and one is cut here.
                    // For example, "client_name,client_state," becomes "client_name,client_state".
                    fields = fields.Substring(0, fields.Length - 1);
                    // values ends with a comma for the same reason as fields. For example,
                    // "N'Ann',N'1'," becomes "N'Ann',N'1'".
                    values = values.Substring(0, values.Length - 1);

                    // With client_name Ann and client_state 1 changed, the result is INSERT INTO
                    // [client] (client_name,client_state) VALUES (N'Ann',N'1').
                    cmd = "INSERT INTO [client] (" + fields + ") VALUES (" + values + ")";
                    // The statement is only added to the list. This method never executes it, so a
                    // later failure in the caller's transaction is not seen here.
                    transactions.Add(cmd);
                    // Each command in transactions has its parameter list at the same index in
                    // parameters, so these two Add calls must stay paired.
                    parameters.Add(cmdParams);
                    // oldData must match the queued values before the flags are reset. Later
                    // Update calls read it to choose AddNew or Update for the audit, and resetting
                    // first would lose which columns were sent.
                    oldData.client_id = client_id;
                    // oldData takes the same current values that were just placed in the INSERT,
                    // field by field.
                    oldData.client_name = client_name;
                    oldData.client_phone1 = client_phone1;
                    oldData.client_phone2 = client_phone2;
                    oldData.client_mobile = client_mobile;
                    oldData.client_address = client_address;
                    oldData.client_email = client_email;
                    oldData.client_state = client_state;
                    // The flags are cleared as soon as the INSERT is queued, not after it runs. If
                    // the caller's transaction later fails, the object no longer marks these
                    // columns as changed.
                    ResetChangesFlags();

                    // Replication needs both the namespace-wide flag and this object's flag. The
                    // replicated command is queued right after the INSERT, so it keeps the same
                    // order in the transaction list.
                    if (ClsValdaren_db1.replicationActive == true) if (replicationActive == true) if (cmdParams.Count == 0) ReplicateSqlCommands(cmd, ref transactions, ref parameters); else ReplicateSqlCommands(cmd, cmdParams, ref transactions, ref parameters);

                    // Logs are queued after the INSERT and after its replication, so within
                    // transactions they follow the row they describe.
                    foreach (ClsAudit_logs audit_log_ in auditLogs)
                    {
                        // DoEvents lets the Windows Forms message loop run between log entries, so
                        // the UI keeps responding during long audit runs. Event handlers may run
                        // at this point.
                        System.Windows.Forms.Application.DoEvents();
                        // log_rec_id is set only when the log is queued, after the insert command,
                        // so every log for this insert carries the df_client_id value current at
                        // this point.
                        audit_log_.log_rec_id = df_client_id;
                        // The same two lists are passed on by reference, so each log's commands
                        // are appended after the client commands already queued.
                        audit_log_.AddSqlCommands(ref transactions, ref parameters);
                    }

                    // true means the commands were appended, not that they ran. The caller still
                    // has to execute transactions with parameters.
                    return true;
                }
                catch (Exception ee)
                {
                    // debugMode shows the message, and debugExceptionsMode rethrows instead of
                    // returning false. When both are off, the caller only sees false.
                    if (debugMode == true) System.Windows.Forms.MessageBox.Show(ee.Message);
                    // With debugExceptionsMode on, the caller gets the exception instead of false.
                    // Entries appended to transactions before the failure, such as the INSERT when
                    // a later audit step throws, remain there.
                    if (debugExceptionsMode == true) throw ee;
                    return false;
                }

            }
            /// <summary>
            /// Deletes this client row at once. When auditing is on for the table and column, it
            /// then writes one DeleteRow log per enabled column. Returns false and writes no audit
            /// rows if the delete fails.
            /// </summary>
            public bool Delete()
            {
                ClsAudit_actions audit_action;
                ClsAudit_logs audit_log;
                System.Collections.ArrayList auditLogs = new System.Collections.ArrayList();
                // rec_id_audit is a long, so client_id is converted to long when it is assigned.
                // The same value is then copied into every DeleteRow log below.
                long rec_id_audit = 0;
                // The key is captured before the delete runs, so every DeleteRow log refers to the
                // removed row.
                rec_id_audit = client_id;

                // The audit blocks run before the try. An exception from a GetRecord lookup here
                // escapes Delete directly, bypassing the catch, and the DELETE statement is never
                // sent.
                if (audit == true)
                {
                    if (audit_client == true)
                    {
                        if (audit_client_id == true)
                        {
                            // DeleteRow logs have an empty new value. One is built for every
                            // audited column, whether or not it changed.
                            audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_id'",out audit_action);
                            // One DeleteRow log is built per enabled column, regardless of its
                            // changed flag, because the whole row is being removed.
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            // The activity type is fixed at DeleteRow here. Unlike Update, no
                            // value is compared to choose it.
                            audit_log.log_act_type = (int)ActivityType.DeleteRow;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            // The timestamp is taken while the log is built, before the DELETE is
                            // sent to sqlEngine.
                            audit_log.log_time = System.DateTime.Now;
                            // log_rec_id is set now from the key captured earlier, so each log
                            // keeps the deleted row's id even after ResetChangesFlags runs.
                            audit_log.log_rec_id = rec_id_audit;
                            auditLogs.Add(audit_log);
                        }
                    }
                }
                if (audit == true)
                {
                    if (audit_client == true)
                    {
                        if (audit_client_name == true)
                        {
                            // The client_name log carries only the key, the column's action and
                            // the DeleteRow type. The deleted name itself is not stored, since
                            // log_new_value is set to "".
                            audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_name'",out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = (int)ActivityType.DeleteRow;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id_audit;
                            auditLogs.Add(audit_log);
                        }
                    }
                }
                if (audit == true)
                {
                    if (audit_client == true)
                    {
                        if (audit_client_phone1 == true)
                        {
                            // client_phone1 gets its own lookup and log, gated by
                            // audit_client_phone1, in the same way as the columns above.
                            audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_phone1'",out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = (int)ActivityType.DeleteRow;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id_audit;
                            auditLogs.Add(audit_log);
                        }
                    }
                }
                if (audit == true)
                {
                    if (audit_client == true)
                    {
                        if (audit_client_phone2 == true)
                        {
                            // client_phone2 has the same structure, with its own action lookup by
                            // column name.
                            audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_phone2'",out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = (int)ActivityType.DeleteRow;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id_audit;
                            auditLogs.Add(audit_log);
                        }
                    }
                }
                if (audit == true)
                {
                    if (audit_client == true)
                    {
                        if (audit_client_mobile == true)
                        {
                            // If audit_client_mobile is off, the mobile column simply has no
                            // DeleteRow entry, while the other enabled columns still do.
                            audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_mobile'",out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = (int)ActivityType.DeleteRow;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id_audit;
                            auditLogs.Add(audit_log);
                        }
                    }
                }
                if (audit == true)
                {
                    if (audit_client == true)
                    {
                        if (audit_client_address == true)
                        {
                            // The address log also records an empty new value. Every DeleteRow
                            // entry for this row shares the same rec_id and user.
                            audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_address'",out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = (int)ActivityType.DeleteRow;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id_audit;
                            auditLogs.Add(audit_log);
                        }
                    }
                }
                if (audit == true)
                {
                    if (audit_client == true)
                    {
                        if (audit_client_email == true)
                        {
                            // client_email follows the same DeleteRow pattern as the other
                            // columns.
                            audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_email'",out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = (int)ActivityType.DeleteRow;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id_audit;
                            auditLogs.Add(audit_log);
                        }
                    }
                }
                if (audit == true)
                {
                    if (audit_client == true)
                    {
                        if (audit_client_state == true)
                        {
                            // client_state is the last column checked, so its DeleteRow log is the
                            // last one written after the delete.
                            audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_state'",out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = (int)ActivityType.DeleteRow;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id_audit;
                            auditLogs.Add(audit_log);
                        }
                    }
                }


                // The WHERE clause is built by appending " AND " after each key condition and then
                // cutting the last five characters, the length of " AND ". With client_id 7 this
                // gives "DELETE FROM [client] WHERE client_id='7'". Keep the suffix and the cut
                // length in step if the separator changes.
                string cmdq = "DELETE FROM [client] WHERE client_id='" + client_id.ToString() + "' AND ";

                cmdq = cmdq.Substring(0, cmdq.Length - 5);

                // Only the DELETE, the flag reset, replication and the audit writes are inside the
                // try. A failure in any of them leads to the false-or-rethrow handling.
                try
                {
                    // A false result from the engine becomes an exception, so the catch block
                    // reports failure. The flags, replication and audit logs below run only after
                    // the row is deleted.
                    if (!sqlEngine.NonQueryCommand(cmdq)) throw new Exception("Error in Delete function");
                    // The flags are cleared only after the engine confirms the delete. oldData is
                    // not changed here and still holds the values last saved or loaded.
                    ResetChangesFlags();

                    // Replication sends the same DELETE text that ran locally, and only when both
                    // the global flag and this object's flag are on.
                    if (ClsValdaren_db1.replicationActive == true) if (replicationActive == true) Replicate(cmdq);

                    // Audit rows are written only after the delete succeeded and was replicated,
                    // so a failed delete leaves no DeleteRow entries. Each log already carries the
                    // client_id captured before the delete.
                    foreach (ClsAudit_logs audit_log_ in auditLogs)
                    {
                        // DoEvents runs before each Add, so UI event handlers can run between
                        // audit writes while the row is already gone.
                        System.Windows.Forms.Application.DoEvents();
                        // Each log is added on its own. If one Add throws, the logs written before
                        // it remain and the method reports failure, even though the DELETE has
                        // already succeeded.
                        audit_log_.Add();
                    }

                    // true means the row delete, the replication and every audit Add completed
                    // without an exception.
                    return true;
                }
                catch (Exception ee)
                {
                    if (debugMode == true) System.Windows.Forms.MessageBox.Show(ee.Message);
                    // A rethrow here can happen after the row was already deleted, if a later step
                    // such as an audit Add threw.
                    if (debugExceptionsMode == true) throw ee;
                    return false;
                }


            }
            /// <summary>
            /// Queues the same DELETE, its replication and its DeleteRow audit commands for a later
            /// transaction. Nothing runs against the database here, and the change flags are left
            /// as they are.
            /// </summary>
            public bool DeleteSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
            {
                ClsAudit_actions audit_action;
                ClsAudit_logs audit_log;
                System.Collections.ArrayList auditLogs = new System.Collections.ArrayList();
                long rec_id_audit = 0;
                // The key and the audit logs are collected before the try, as in Delete, so an
                // exception from a lookup here is not caught by this method.
                rec_id_audit = client_id;

                if (audit == true)
                {
                    if (audit_client == true)
                    {
                        if (audit_client_id == true)
                        {
                            // The action lookup happens when the commands are queued, not when the
                            // caller later executes the transaction.
                            audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_id'",out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = (int)ActivityType.DeleteRow;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            // log_time is the moment of queuing, which may be earlier than the
                            // time the caller actually runs the DELETE.
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id_audit;
                            auditLogs.Add(audit_log);
                        }
                    }
                }
                if (audit == true)
                {
                    if (audit_client == true)
                    {
                        if (audit_client_name == true)
                        {
                            audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_name'",out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = (int)ActivityType.DeleteRow;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id_audit;
                            // Each queued DeleteRow log gets log_rec_id here, so no later step
                            // needs to fill it in.
                            auditLogs.Add(audit_log);
                        }
                    }
                }
                if (audit == true)
                {
                    if (audit_client == true)
                    {
                        if (audit_client_phone1 == true)
                        {
                            audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_phone1'",out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = (int)ActivityType.DeleteRow;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id_audit;
                            auditLogs.Add(audit_log);
                        }
                    }
                }
                if (audit == true)
                {
                    if (audit_client == true)
                    {
                        if (audit_client_phone2 == true)
                        {
                            audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_phone2'",out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = (int)ActivityType.DeleteRow;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id_audit;
                            auditLogs.Add(audit_log);
                        }
                    }
                }
                if (audit == true)
                {
                    if (audit_client == true)
                    {
                        if (audit_client_mobile == true)
                        {
                            audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_mobile'",out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = (int)ActivityType.DeleteRow;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id_audit;
                            // The mobile log follows the same per-column switch as the other
                            // columns, so disabling one column drops only that entry.
                            auditLogs.Add(audit_log);
                        }
                    }
                }
                if (audit == true)
                {
                    if (audit_client == true)
                    {
                        if (audit_client_address == true)
                        {
                            audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_address'",out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = (int)ActivityType.DeleteRow;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id_audit;
                            auditLogs.Add(audit_log);
                        }
                    }
                }
                if (audit == true)
                {
                    if (audit_client == true)
                    {
                        if (audit_client_email == true)
                        {
                            audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_email'",out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = (int)ActivityType.DeleteRow;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id_audit;
                            auditLogs.Add(audit_log);
                        }
                    }
                }
                if (audit == true)
                {
                    if (audit_client == true)
                    {
                        if (audit_client_state == true)
                        {
                            audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_state'",out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = (int)ActivityType.DeleteRow;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id_audit;
                            auditLogs.Add(audit_log);
                        }
                    }
                }


                // The WHERE clause is built by appending " AND " after each key condition and then
                // cutting the last five characters, the length of " AND ". With client_id 7 this
                // gives "DELETE FROM [client] WHERE client_id='7'".
                string cmd = "DELETE FROM [client] WHERE client_id='" + client_id.ToString() + "' AND ";

                cmd = cmd.Substring(0, cmd.Length - 5);

                try
                {

                    // Only the DELETE text is queued here. Any changed flags set before this call
                    // stay set, and a later AddSqlCommands or Update on this object would still
                    // see them.
                    transactions.Add(cmd);
                    // An empty parameter list is added for each command, so transactions and
                    // parameters stay aligned by index.
                    parameters.Add(new System.Collections.ArrayList());

                    // Replication needs both flags set. Its command follows the DELETE in the
                    // queue, and the audit commands come after both.
                    if (ClsValdaren_db1.replicationActive == true) if (replicationActive == true) ReplicateSqlCommands(cmd, ref transactions, ref parameters);

                    // The audit logs already have log_rec_id set from client_id, so they are
                    // queued as they are.
                    foreach (ClsAudit_logs audit_log_ in auditLogs)
                        audit_log_.AddSqlCommands(ref transactions, ref parameters);

                    // true means the DELETE, any replication command and the audit commands were
                    // appended. None of them has run yet.
                    return true;
                }
                catch (Exception ee)
                {
                    if (debugMode == true) System.Windows.Forms.MessageBox.Show(ee.Message);
                    // With debugExceptionsMode on, entries already appended to transactions and
                    // parameters before the exception stay in both lists.
                    if (debugExceptionsMode == true) throw ee;
                    return false;
                }

            }
            /// <summary>
            /// Runs an UPDATE with only the changed columns, then syncs oldData, resets the flags,
            /// replicates and writes one audit log per audited changed column.
            /// </summary>
            public bool Update()
            {
                // Assignments are appended to this prefix in fixed column order, and the WHERE
                // clause is added last.
                string cmd = "UPDATE [client] SET ";
                ClsAudit_actions audit_action;
                ClsAudit_logs audit_log;
                System.Collections.ArrayList auditLogs = new System.Collections.ArrayList();
                long rec_id_audit = 0;
                // The audit record id is df_client_id, the key the row has after the update.
                rec_id_audit = df_client_id;

                // No statement in this method adds to cmdParams, so the check before execution
                // finds Count 0 and the text-only NonQueryCommand call is taken.
                System.Collections.ArrayList cmdParams = new System.Collections.ArrayList();

                try
                {
                    // tmp_fields collects one column=N'value', pair per changed column. Its
                    // emptiness decides whether any SQL runs at all.
                    string tmp_fields = "";
                    if (client_id_changed == true)
                    {

                        // The SET value comes from df_client_id, while the log's new value uses
                        // client_id. For example, df_client_id 15 gives client_id=N'15',.
                        tmp_fields += "client_id=N'" + df_client_id.ToString() + "',";
                        if (audit == true)
                        {
                            if (audit_client == true)
                            {
                                if (audit_client_id == true)
                                {
                                    audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_id'",out audit_action); ;
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    // The audit type comes from the values: a new value of "0"
                                    // logs DeleteRow. Otherwise a saved value of "0" logs AddNew,
                                    // and anything else logs Update. For example, 0 -> 5 is
                                    // AddNew, 5 -> 8 is Update, and 5 -> 0 is DeleteRow.
                                    if (df_client_id.ToString() == "0") audit_log.log_act_type = (int)ActivityType.DeleteRow;
                                    else
                                    {
                                        // oldData still holds the last saved values, because it is
                                        // refreshed only after a successful UPDATE. This
                                        // comparison is therefore against what the database last
                                        // received.
                                        if (oldData.client_id.ToString() == "0") audit_log.log_act_type = (int)ActivityType.AddNew;
                                        else audit_log.log_act_type = (int)ActivityType.Update;
                                    }
                                    audit_log.log_new_value = client_id.ToString();
                                    audit_log.log_user_id = auditUserId;
                                    // Unlike the insert path, log_rec_id is set while the log is
                                    // built, using the df_client_id captured at the start.
                                    audit_log.log_rec_id = rec_id_audit;
                                    audit_log.log_time = System.DateTime.Now;
                                    auditLogs.Add(audit_log);
                                }
                            }
                        }

                    }
                    if (client_name_changed == true)
                    {

                        // Quotes are doubled and null becomes an empty string, as in the insert
                        // path. The SET value comes from df_client_name, while the audit records
                        // client_name.
                        tmp_fields += "client_name=N'" + (df_client_name ?? "").Replace("'", "''") + "',";
                        if (audit == true)
                        {
                            if (audit_client == true)
                            {
                                if (audit_client_name == true)
                                {
                                    audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_name'",out audit_action); ;
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    // An empty new value logs DeleteRow. Otherwise an empty saved
                                    // value in oldData logs AddNew, and anything else logs Update.
                                    // The same rule repeats for each text column below. A null
                                    // string counts as empty.
                                    if ((df_client_name ?? "") == "") audit_log.log_act_type = (int)ActivityType.DeleteRow;
                                    else
                                    {
                                        // For example, an oldData name of "" with df_client_name
                                        // Ann logs AddNew, Ann to Bob logs Update, and Ann to ""
                                        // logs DeleteRow.
                                        if ((oldData.client_name ?? "") == "") audit_log.log_act_type = (int)ActivityType.AddNew;
                                        else audit_log.log_act_type = (int)ActivityType.Update;
                                    }
                                    audit_log.log_new_value = client_name ?? "";
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = rec_id_audit;
                                    audit_log.log_time = System.DateTime.Now;
                                    auditLogs.Add(audit_log);
                                }
                            }
                        }

                    }
                    if (client_phone1_changed == true)
                    {

                        // For example, a df_client_phone1 of 555-0100 adds
                        // client_phone1=N'555-0100', to the SET list.
                        tmp_fields += "client_phone1=N'" + (df_client_phone1 ?? "").Replace("'", "''") + "',";
                        if (audit == true)
                        {
                            if (audit_client == true)
                            {
                                if (audit_client_phone1 == true)
                                {
                                    audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_phone1'",out audit_action); ;
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    // A phone cleared to null or "" is logged as DeleteRow, while
                                    // the UPDATE only sets the column to N''. The row itself
                                    // stays.
                                    if ((df_client_phone1 ?? "") == "") audit_log.log_act_type = (int)ActivityType.DeleteRow;
                                    else
                                    {
                                        if ((oldData.client_phone1 ?? "") == "") audit_log.log_act_type = (int)ActivityType.AddNew;
                                        else audit_log.log_act_type = (int)ActivityType.Update;
                                    }
                                    audit_log.log_new_value = client_phone1 ?? "";
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = rec_id_audit;
                                    audit_log.log_time = System.DateTime.Now;
                                    auditLogs.Add(audit_log);
                                }
                            }
                        }

                    }
                    if (client_phone2_changed == true)
                    {

                        // client_phone2 uses the same SET pattern, with df_client_phone2 as the
                        // source of the value.
                        tmp_fields += "client_phone2=N'" + (df_client_phone2 ?? "").Replace("'", "''") + "',";
                        if (audit == true)
                        {
                            if (audit_client == true)
                            {
                                if (audit_client_phone2 == true)
                                {
                                    audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_phone2'",out audit_action); ;
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    // The activity type for client_phone2 follows the text rule:
                                    // empty new value gives DeleteRow, empty saved value gives
                                    // AddNew, otherwise Update.
                                    if ((df_client_phone2 ?? "") == "") audit_log.log_act_type = (int)ActivityType.DeleteRow;
                                    else
                                    {
                                        if ((oldData.client_phone2 ?? "") == "") audit_log.log_act_type = (int)ActivityType.AddNew;
                                        else audit_log.log_act_type = (int)ActivityType.Update;
                                    }
                                    audit_log.log_new_value = client_phone2 ?? "";
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = rec_id_audit;
                                    audit_log.log_time = System.DateTime.Now;
                                    auditLogs.Add(audit_log);
                                }
                            }
                        }

                    }
                    if (client_mobile_changed == true)
                    {

                        // client_mobile is added as client_mobile=N'...', with its quotes doubled.
                        tmp_fields += "client_mobile=N'" + (df_client_mobile ?? "").Replace("'", "''") + "',";
                        if (audit == true)
                        {
                            if (audit_client == true)
                            {
                                if (audit_client_mobile == true)
                                {
                                    audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_mobile'",out audit_action); ;
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    if ((df_client_mobile ?? "") == "") audit_log.log_act_type = (int)ActivityType.DeleteRow;
                                    else
                                    {
                                        // A mobile that was saved as null counts as empty here, so
                                        // filling it in logs AddNew.
                                        if ((oldData.client_mobile ?? "") == "") audit_log.log_act_type = (int)ActivityType.AddNew;
                                        else audit_log.log_act_type = (int)ActivityType.Update;
                                    }
                                    audit_log.log_new_value = client_mobile ?? "";
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = rec_id_audit;
                                    audit_log.log_time = System.DateTime.Now;
                                    auditLogs.Add(audit_log);
                                }
                            }
                        }

                    }
                    if (client_address_changed == true)
                    {

                        // An address change adds client_address=N'...', to the SET list, escaped
                        // in the same way.
                        tmp_fields += "client_address=N'" + (df_client_address ?? "").Replace("'", "''") + "',";
                        if (audit == true)
                        {
                            if (audit_client == true)
                            {
                                if (audit_client_address == true)
                                {
                                    audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_address'",out audit_action); ;
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    // Clearing the address logs DeleteRow for that column only.
                                    // The other columns' logs are unaffected.
                                    if ((df_client_address ?? "") == "") audit_log.log_act_type = (int)ActivityType.DeleteRow;
                                    else
                                    {
                                        if ((oldData.client_address ?? "") == "") audit_log.log_act_type = (int)ActivityType.AddNew;
                                        else audit_log.log_act_type = (int)ActivityType.Update;
                                    }
                                    audit_log.log_new_value = client_address ?? "";
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = rec_id_audit;
                                    audit_log.log_time = System.DateTime.Now;
                                    auditLogs.Add(audit_log);
                                }
                            }
                        }

                    }
                    if (client_email_changed == true)
                    {

                        // client_email is the last text column and uses the same escaping and the
                        // same N-quoting.
                        tmp_fields += "client_email=N'" + (df_client_email ?? "").Replace("'", "''") + "',";
                        if (audit == true)
                        {
                            if (audit_client == true)
                            {
                                if (audit_client_email == true)
                                {
                                    audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_email'",out audit_action); ;
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    // An email changed from one non-empty value to another logs
                                    // Update.
                                    if ((df_client_email ?? "") == "") audit_log.log_act_type = (int)ActivityType.DeleteRow;
                                    else
                                    {
                                        if ((oldData.client_email ?? "") == "") audit_log.log_act_type = (int)ActivityType.AddNew;
                                        else audit_log.log_act_type = (int)ActivityType.Update;
                                    }
                                    audit_log.log_new_value = client_email ?? "";
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = rec_id_audit;
                                    audit_log.log_time = System.DateTime.Now;
                                    auditLogs.Add(audit_log);
                                }
                            }
                        }

                    }
                    if (client_state_changed == true)
                    {

                        // State is written from df_client_state's ToString text, quoted like
                        // client_id.
                        tmp_fields += "client_state=N'" + df_client_state.ToString() + "',";
                        if (audit == true)
                        {
                            if (audit_client == true)
                            {
                                if (audit_client_state == true)
                                {
                                    audit_action = new ClsAudit_actions(); audit_action.GetRecord("act_table_name='client' AND act_column_name='client_state'",out audit_action); ;
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    // State follows the numeric rule of client_id. A new value of
                                    // "0" logs DeleteRow, a saved value of "0" logs AddNew, and
                                    // anything else logs Update.
                                    if (df_client_state.ToString() == "0") audit_log.log_act_type = (int)ActivityType.DeleteRow;
                                    else
                                    {
                                        // For example, a state of 0 changed to 1 logs AddNew, 1 to
                                        // 2 logs Update, and 2 to 0 logs DeleteRow.
                                        if (oldData.client_state.ToString() == "0") audit_log.log_act_type = (int)ActivityType.AddNew;
                                        else audit_log.log_act_type = (int)ActivityType.Update;
                                    }
                                    audit_log.log_new_value = client_state.ToString();
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = rec_id_audit;
                                    audit_log.log_time = System.DateTime.Now;
                                    auditLogs.Add(audit_log);
                                }
                            }
                        }

                    }

                    // With no changed column the method returns true without running a statement,
                    // writing audit rows or replicating.
                    if (tmp_fields == "") return true;

                    // cmd now reads, for example, UPDATE [client] SET client_name=N'Ann', before
                    // the trailing comma is removed.
                    cmd += tmp_fields;

                    // Each assignment ends in a comma, and the last one is cut before the WHERE
                    // clause is appended.
                    if (cmd[cmd.Length - 1] == ',') cmd = cmd.Substring(0, cmd.Length - 1);

                    // The key condition uses oldData.client_id, the stored key, so a changed
                    // client_id is written into the row that was loaded.
                    string tmp_where = " WHERE ";

                    // Each key condition ends in " AND " and the next line removes the last five
                    // characters. With oldData.client_id 12 the clause is " WHERE client_id='12'".
                    tmp_where += "client_id='" + oldData.client_id.ToString() + "' AND ";

                    tmp_where = tmp_where.Substring(0, tmp_where.Length - 5);

                    // With only the name changed to Ann and oldData.client_id 12, the full
                    // statement is UPDATE [client] SET client_name=N'Ann' WHERE client_id='12'.
                    cmd += tmp_where;
                    // The command is sent as plain text when no parameters were collected, and
                    // through the parameterised overload otherwise.
                    if (cmdParams.Count == 0)
                    {
                        // A false result from the engine becomes an exception, so oldData, the
                        // flags, replication and audit logging are all skipped by the jump to
                        // catch.
                        if (!sqlEngine.NonQueryCommand(cmd)) throw new Exception("Error in Update function");
                    }
                    else if (!sqlEngine.NonQueryCommand(cmd, cmdParams)) throw new Exception("Error in Update function");
                    // oldData is refreshed only after the UPDATE succeeds. On failure the
                    // exception skips this, so oldData and the changed flags still describe the
                    // unsaved edit and a retry sends the same columns.
                    oldData.client_id = client_id;
                    oldData.client_name = client_name;
                    oldData.client_phone1 = client_phone1;
                    oldData.client_phone2 = client_phone2;
                    oldData.client_mobile = client_mobile;
                    oldData.client_address = client_address;
                    oldData.client_email = client_email;
                    oldData.client_state = client_state;
                    // The flags are cleared after oldData is synced. A second Update with no new
                    // edits then finds tmp_fields empty and returns true without touching the
                    // database.
                    ResetChangesFlags();

                    // Replication sends the exact statement that just ran, with its parameters
                    // when any were collected, and runs only after a successful update.
                    if (ClsValdaren_db1.replicationActive == true) if (replicationActive == true) if (cmdParams.Count == 0) Replicate(cmd); else Replicate(cmd, cmdParams);

                    foreach (ClsAudit_logs audit_log_ in auditLogs)
                    {
                        // DoEvents runs between audit writes so the form stays responsive.
                        // Handlers that fire here see the object already reset.
                        System.Windows.Forms.Application.DoEvents();
                        // Each log is written after the UPDATE and its replication. If one Add
                        // throws, the update has already been applied and replicated, but the
                        // method returns false or rethrows.
                        audit_log_.Add();
                    }

                    // true means the UPDATE, the replication and every audit Add finished without
                    // an exception.
                    return true;
                }
                catch (Exception ee)
                {
                    if (debugMode == true) System.Windows.Forms.MessageBox.Show(ee.Message);
                    // Rethrowing happens only in debugExceptionsMode. Otherwise the caller sees
                    // false, even when the failure came after the UPDATE had already been applied.
                    if (debugExceptionsMode == true) throw ee;
                    return false;
                }

            }
        }
    }
}
