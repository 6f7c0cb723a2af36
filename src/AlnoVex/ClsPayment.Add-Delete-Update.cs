/*
 * Turns one payment record into SQL that inserts, deletes or updates its row in the [payment]
 * table, and writes audit-log rows for the columns being audited. Insert and update only touch
 * columns whose *_changed flag is set. Delete touches the whole row by pay_id. AddSqlCommands and
 * DeleteSqlCommands do not run anything: they append each statement and its parameter list to two
 * parallel ArrayLists that the caller runs as a batch. Delete and Update run their statement at
 * once through sqlEngine, then write audit rows with Add. Each path then refreshes shared state
 * (oldData, the change flags) and can emit replication copies of its statement.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using GenericDBEngine;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        #region payment Class
        public partial class ClsPayment
        {
            #region Functions

            /// <summary>
            /// Queues an INSERT holding only the changed columns, rather than running it, and
            /// returns true on success or when nothing changed. Columns and values are built in
            /// step, one fragment per changed field. Audit rows are prepared during the scan but
            /// only queued after the insert and its replication copies, so in the batch they always
            /// follow the row they describe. The transactions and parameters lists must stay
            /// index-aligned: every command added here is matched by exactly one parameter list.
            /// </summary>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string cmd;
                // The column names and their quoted values grow side by side, each fragment ending
                // in a comma, so position n in cols matches position n in values.
                string values = "";
                string cols = "";
                ClsAudit_actions audit_actions;
                ClsAudit_logs audit_logs;
                // Audit rows collected while scanning the columns; none reaches the batch unless
                // the INSERT itself is queued.
                ArrayList audit_logs_objects = new ArrayList();

                // Handed on with the INSERT as its parameter list, which keeps the parameters list
                // aligned with transactions; the SQL here carries its values inline.
                ArrayList listOfParameters = new ArrayList();

                try
                {
                    // Each column block has the same form. Every value is wrapped as N'…' whatever
                    // its type, so a pay_id of 5 is written as N'5' and the server converts it to
                    // the column type.
                    if (this.pay_id_changed)
                    {
                        cols += "pay_id,";
                        values += "N'" + this.pay_id + "',";
                        if (this.pay_id_changed)
                        {
                            // An audit row needs three switches at once: the global audit flag,
                            // the table-level flag for payment and the flag for this particular
                            // column. If any one is off, the column is inserted without a log.
                            if (audit)
                            {
                                if (audit_payment)
                                {
                                    if (audit_pay_id)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        // Looks up the audit action for this table/column pair by
                                        // its text names. The out argument reassigns audit_actions
                                        // to the found record, whose act_key ties the log row to
                                        // that action.
                                        audit_actions.GetRecord("act_table_name='payment' AND act_column_name='pay_id'", out audit_actions);

                                        audit_logs = new ClsAudit_logs();
                                        audit_logs.log_act_key = audit_actions.act_key;
                                        // Insert logs carry only the new value; there is no old
                                        // value to record for a new row.
                                        audit_logs.log_act_type = (int)AuditLogType.Insert;
                                        audit_logs.log_new_value = this.pay_id.ToString();
                                        audit_logs.log_user_id = auditUserId;
                                        // Each log is stamped when the column is scanned, not when
                                        // the batch later runs, so the stored time can precede the
                                        // real insert.
                                        audit_logs.log_time = DateTime.Now;

                                        audit_logs_objects.Add(audit_logs);
                                    }
                                }
                            }
                        }
                    }
                    // Block order fixes column order: pay_id, pay_order_id, pay_type, pay_date,
                    // pay_amount, pay_status, skipping unchanged ones.
                    if (this.pay_order_id_changed)
                    {
                        cols += "pay_order_id,";
                        values += "N'" + this.pay_order_id + "',";
                        if (this.pay_order_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_payment)
                                {
                                    if (audit_pay_order_id)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='payment' AND act_column_name='pay_order_id'", out audit_actions);

                                        audit_logs = new ClsAudit_logs();
                                        audit_logs.log_act_key = audit_actions.act_key;
                                        audit_logs.log_act_type = (int)AuditLogType.Insert;
                                        audit_logs.log_new_value = this.pay_order_id.ToString();
                                        audit_logs.log_user_id = auditUserId;
                                        audit_logs.log_time = DateTime.Now;

                                        audit_logs_objects.Add(audit_logs);
                                    }
                                }
                            }
                        }
                    }
                    // Same pattern for pay_type; its value is turned into text by plain string
                    // concatenation before quoting.
                    if (this.pay_type_changed)
                    {
                        cols += "pay_type,";
                        values += "N'" + this.pay_type + "',";
                        if (this.pay_type_changed)
                        {
                            if (audit)
                            {
                                if (audit_payment)
                                {
                                    if (audit_pay_type)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='payment' AND act_column_name='pay_type'", out audit_actions);

                                        audit_logs = new ClsAudit_logs();
                                        audit_logs.log_act_key = audit_actions.act_key;
                                        audit_logs.log_act_type = (int)AuditLogType.Insert;
                                        audit_logs.log_new_value = this.pay_type.ToString();
                                        audit_logs.log_user_id = auditUserId;
                                        audit_logs.log_time = DateTime.Now;

                                        audit_logs_objects.Add(audit_logs);
                                    }
                                }
                            }
                        }
                    }
                    if (this.pay_date_changed)
                    {
                        cols += "pay_date,";
                        // The date is made text by default string conversion, so its format
                        // follows the current culture, and the server must be able to parse that
                        // text.
                        values += "N'" + this.pay_date + "',";
                        if (this.pay_date_changed)
                        {
                            if (audit)
                            {
                                if (audit_payment)
                                {
                                    if (audit_pay_date)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='payment' AND act_column_name='pay_date'", out audit_actions);

                                        audit_logs = new ClsAudit_logs();
                                        audit_logs.log_act_key = audit_actions.act_key;
                                        audit_logs.log_act_type = (int)AuditLogType.Insert;
                                        audit_logs.log_new_value = this.pay_date.ToString();
                                        audit_logs.log_user_id = auditUserId;
                                        audit_logs.log_time = DateTime.Now;

                                        audit_logs_objects.Add(audit_logs);
                                    }
                                }
                            }
                        }
                    }
                    if (this.pay_amount_changed)
                    {
                        cols += "pay_amount,";
                        // The amount also goes through default conversion, so the decimal
                        // separator in the SQL text follows the current culture.
                        values += "N'" + this.pay_amount + "',";
                        if (this.pay_amount_changed)
                        {
                            if (audit)
                            {
                                if (audit_payment)
                                {
                                    if (audit_pay_amount)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='payment' AND act_column_name='pay_amount'", out audit_actions);

                                        audit_logs = new ClsAudit_logs();
                                        audit_logs.log_act_key = audit_actions.act_key;
                                        audit_logs.log_act_type = (int)AuditLogType.Insert;
                                        audit_logs.log_new_value = this.pay_amount.ToString();
                                        audit_logs.log_user_id = auditUserId;
                                        audit_logs.log_time = DateTime.Now;

                                        audit_logs_objects.Add(audit_logs);
                                    }
                                }
                            }
                        }
                    }
                    // pay_status is the last candidate; whichever changed column comes last leaves
                    // the trailing comma that is trimmed below.
                    if (this.pay_status_changed)
                    {
                        cols += "pay_status,";
                        values += "N'" + this.pay_status + "',";
                        if (this.pay_status_changed)
                        {
                            if (audit)
                            {
                                if (audit_payment)
                                {
                                    if (audit_pay_status)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='payment' AND act_column_name='pay_status'", out audit_actions);

                                        audit_logs = new ClsAudit_logs();
                                        audit_logs.log_act_key = audit_actions.act_key;
                                        audit_logs.log_act_type = (int)AuditLogType.Insert;
                                        audit_logs.log_new_value = this.pay_status.ToString();
                                        audit_logs.log_user_id = auditUserId;
                                        audit_logs.log_time = DateTime.Now;

                                        audit_logs_objects.Add(audit_logs);
                                    }
                                }
                            }
                        }
                    }
                    // With no changed columns nothing is queued, no audit rows are added, oldData
                    // is left alone, and the call still reports success.
                    if (cols == "")
                        return (true);
                    // Drops the final comma from both lists, e.g. cols "pay_id,pay_amount,"
                    // becomes "pay_id,pay_amount" and values "N'5',N'10'," becomes "N'5',N'10'".
                    cols = cols.Substring(0, cols.Length - 1);
                    values = values.Substring(0, values.Length - 1);
                    // With that example the command reads INSERT INTO [payment]
                    // (pay_id,pay_amount) VALUES (N'5',N'10').
                    cmd = "INSERT INTO [payment] (" + cols + ") VALUES (" + values + ")";
                    // The command and its parameter list are appended together so that entry i of
                    // transactions pairs with entry i of parameters.
                    transactions.Add(cmd);
                    parameters.Add(listOfParameters);

                    // The snapshot and flag reset happen when the insert is queued, not when the
                    // batch runs, so later change checks compare against these values even before
                    // the row exists in the database.
                    this.oldData.pay_id = this.pay_id;
					this.oldData.pay_order_id = this.pay_order_id;
					this.oldData.pay_type = this.pay_type;
					this.oldData.pay_date = this.pay_date;
					this.oldData.pay_amount = this.pay_amount;
					this.oldData.pay_status = this.pay_status;

                    // Clearing the flags means a second call right after this one sees no changes
                    // and returns true without queuing a duplicate insert.
                    ResetChangesFlags();


                    // Replication copies are queued only when both replication flags are true; the
                    // overload is picked by whether the parameter list has entries.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (listOfParameters.Count == 0)
                                ReplicateSqlCommands(cmd, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(cmd, listOfParameters, ref transactions, ref parameters);
                    // Audit inserts are queued after the insert and its replication copies, so a
                    // batch run in order writes the payment row before its logs.
                    foreach (ClsAudit_logs audit_log in audit_logs_objects)
                    {
                        // Lets the Windows Forms message loop handle pending events between log
                        // entries, which keeps a UI thread responsive during long loops.
                        System.Windows.Forms.Application.DoEvents();
                        #region Retrieve Id
                        // The record id is filled in only now, taken from df_pay_id when the batch
                        // is built, not from any key produced when the batch runs.
                        audit_log.log_rec_id = this.df_pay_id;
                        #endregion
                        // Each log appends its own command and parameter list to the same two
                        // shared lists, so the alignment holds.
                        audit_log.AddSqlCommands(ref transactions, ref parameters);
                    }
                    return (true);
                }
                catch (Exception ex)
                {
                    // On failure a message box is shown only in debug mode; in every case the
                    // partly built lists keep whatever was appended before the exception.
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);

                    // In exception-debug mode the error propagates to the caller; otherwise
                    // failure is reported only as false.
                    if (debugExceptionsMode)
                        throw ex;
                    else
                        return (false);
                }
            }

            /// <summary>
            /// Deletes the row by pay_id right away, and afterwards writes one audit row per
            /// audited column through Add. The log objects are built first, while pay_id still
            /// holds the key. They are saved only after the DELETE succeeds, so a failed delete
            /// leaves no audit trace. Returns true on success; errors are handled like the other
            /// methods.
            /// </summary>
            public bool Delete()
            {
                ClsAudit_actions audit_actions;
                ClsAudit_logs audit_logs;
                Int64 log_rec_id = 0;
                //audit
                ArrayList audit_logs_objects = new ArrayList();
                // The key is copied before any work so every log row points at the record being
                // removed.
                log_rec_id = this.pay_id;
                // Unlike insert and update, delete does not look at the change flags: every column
                // whose audit switches are on gets a log row.
                if (audit)
                {
                    if (audit_payment)
                    {
                        if (audit_pay_id)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='payment' AND act_column_name='pay_id'", out audit_actions);

                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = (int)AuditLogType.Delete;
                            audit_logs.log_user_id = auditUserId;
                            // A delete has no new value, so an empty string is stored; the column
                            // is still identified through act_key.
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = log_rec_id;

                            audit_logs_objects.Add(audit_logs);
                        }
                    }
                }
                // Same check for pay_order_id, producing a separate log row with the same record
                // id and delete type.
                if (audit)
                {
                    if (audit_payment)
                    {
                        if (audit_pay_order_id)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='payment' AND act_column_name='pay_order_id'", out audit_actions);

                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = (int)AuditLogType.Delete;
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = log_rec_id;

                            audit_logs_objects.Add(audit_logs);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_payment)
                    {
                        if (audit_pay_type)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='payment' AND act_column_name='pay_type'", out audit_actions);

                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = (int)AuditLogType.Delete;
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = log_rec_id;

                            audit_logs_objects.Add(audit_logs);
                        }
                    }
                }
                // The date column is logged like the others; no value is read from it for a
                // delete.
                if (audit)
                {
                    if (audit_payment)
                    {
                        if (audit_pay_date)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='payment' AND act_column_name='pay_date'", out audit_actions);

                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = (int)AuditLogType.Delete;
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = log_rec_id;

                            audit_logs_objects.Add(audit_logs);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_payment)
                    {
                        if (audit_pay_amount)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='payment' AND act_column_name='pay_amount'", out audit_actions);

                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = (int)AuditLogType.Delete;
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = log_rec_id;

                            audit_logs_objects.Add(audit_logs);
                        }
                    }
                }
                // pay_status is the last audited column, so with all switches on this method
                // builds six log rows.
                if (audit)
                {
                    if (audit_payment)
                    {
                        if (audit_pay_status)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='payment' AND act_column_name='pay_status'", out audit_actions);

                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = (int)AuditLogType.Delete;
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = log_rec_id;

                            audit_logs_objects.Add(audit_logs);
                        }
                    }
                }
                // The WHERE clause is built with a trailing " AND " that is cut off just below.
                string cmd = "DELETE FROM [payment] WHERE pay_id='" + this.pay_id + "' AND ";

                // Removes five characters, the length of " AND ", e.g. for pay_id 42 the text
                // becomes DELETE FROM [payment] WHERE pay_id='42'.
                cmd = cmd.Substring(0, cmd.Length - 5);
                try
                {
                    // A false return from the engine is turned into an exception so it takes the
                    // shared failure path in the catch block.
                    if (!sqlEngine.NonQueryCommand(cmd))
                        throw new Exception("Error in Delete function");
                    // Only the change flags are cleared; oldData keeps the values of the deleted
                    // row.
                    ResetChangesFlags();


                    // Replication sends the same DELETE text, with no parameters, and only when
                    // both replication flags are on.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            Replicate(cmd);
                    // Audit rows are written one by one after the delete; a failure while writing
                    // them is caught below and makes the method report failure even though the row
                    // is already gone.
                    foreach (ClsAudit_logs audit_log in audit_logs_objects)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        audit_log.Add();
                    }
                    return (true);
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);

                    if (debugExceptionsMode)
                        throw ex;
                    else
                        return (false);
                }
            }
            /// <summary>
            /// Batch form of Delete: it builds the same per-column audit rows and the same DELETE
            /// text, but appends them to the shared lists instead of running them. In the resulting
            /// batch the DELETE comes first, then its replication copy, then the audit inserts.
            /// Change flags are not touched here.
            /// </summary>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                ClsAudit_actions audit_actions;
                ClsAudit_logs audit_logs;
                Int64 log_rec_id = 0;
                //audit
                ArrayList audit_logs_objects = new ArrayList();
                // Taken from pay_id, the same source the WHERE clause uses below, so the logs and
                // the delete refer to the same key.
                log_rec_id = this.pay_id;
                // As in Delete, every column whose three audit switches are on is logged whether
                // or not it changed.
                if (audit)
                {
                    if (audit_payment)
                    {
                        if (audit_pay_id)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='payment' AND act_column_name='pay_id'", out audit_actions);

                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = (int)AuditLogType.Delete;
                            audit_logs.log_user_id = auditUserId;
                            // An empty new value marks a delete log; the log time is set while the
                            // batch is built.
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = log_rec_id;

                            audit_logs_objects.Add(audit_logs);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_payment)
                    {
                        if (audit_pay_order_id)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='payment' AND act_column_name='pay_order_id'", out audit_actions);

                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = (int)AuditLogType.Delete;
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = log_rec_id;

                            audit_logs_objects.Add(audit_logs);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_payment)
                    {
                        if (audit_pay_type)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='payment' AND act_column_name='pay_type'", out audit_actions);

                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = (int)AuditLogType.Delete;
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = log_rec_id;

                            audit_logs_objects.Add(audit_logs);
                        }
                    }
                }
                // The pay_date log for a delete is built the same way as the others; only the
                // action key differs.
                if (audit)
                {
                    if (audit_payment)
                    {
                        if (audit_pay_date)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='payment' AND act_column_name='pay_date'", out audit_actions);

                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = (int)AuditLogType.Delete;
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = log_rec_id;

                            audit_logs_objects.Add(audit_logs);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_payment)
                    {
                        if (audit_pay_amount)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='payment' AND act_column_name='pay_amount'", out audit_actions);

                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = (int)AuditLogType.Delete;
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = log_rec_id;

                            audit_logs_objects.Add(audit_logs);
                        }
                    }
                }
                // With all switches on, six delete logs are queued after the DELETE statement.
                if (audit)
                {
                    if (audit_payment)
                    {
                        if (audit_pay_status)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='payment' AND act_column_name='pay_status'", out audit_actions);

                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = (int)AuditLogType.Delete;
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = log_rec_id;

                            audit_logs_objects.Add(audit_logs);
                        }
                    }
                }
                // Same construction as in Delete: the " AND " tail is added and then cut by five
                // characters.
                string cmd = "DELETE FROM [payment] WHERE pay_id='" + this.pay_id + "' AND ";

                cmd = cmd.Substring(0, cmd.Length - 5);
                try
                {
                    // An empty ArrayList goes into parameters next to the command, because the
                    // DELETE has no parameters and the two lists must stay the same length.
                    transactions.Add(cmd);
                    parameters.Add(new ArrayList());

                    // Any replication copy is queued straight after the DELETE, before any audit
                    // rows.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            ReplicateSqlCommands(cmd, ref transactions, ref parameters);
                    // Each audit row appends its own insert command and parameter list; the return
                    // values of these calls are not checked.
                    foreach (ClsAudit_logs audit_log in audit_logs_objects)
                        audit_log.AddSqlCommands(ref transactions, ref parameters);
                    return (true);
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);

                    if (debugExceptionsMode)
                        throw ex;
                    else
                        return (false);
                }
            }

            /// <summary>
            /// Runs an UPDATE that sets only the changed columns, then saves one audit row per
            /// changed and audited column. The SET values and the WHERE key come from the df_
            /// members, while the logged new values come from the plain members. The audit action
            /// type is derived from zero or empty markers, not taken as a plain update. Returns
            /// true when nothing changed or the update succeeded.
            /// </summary>
            public bool Update()
            {
                string cmd = "UPDATE [payment] SET ";
                ClsAudit_actions audit_actions;
                ClsAudit_logs audit_logs;
                ArrayList audit_logs_objects = new ArrayList();

                Int64 log_rec_id = 0;
                // The record id for every log row is taken once, before any column is processed.
                log_rec_id = df_pay_id;

                ArrayList listOfParameters = new ArrayList();

                try
                {
                      // Holds "col=N'value'," fragments, each with a trailing comma.
                      string cols = "";
                        if (this.pay_id_changed)
                        {
                            // The SET value is df_pay_id, while the log below stores pay_id; both
                            // members are used as they stand.
                            cols += "pay_id=N'" + df_pay_id + "',";
                            if (audit)
                            {
                                if (audit_payment)
                                {
                                    if (audit_pay_id)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='payment' AND act_column_name='pay_id'", out audit_actions);

                                        audit_logs = new ClsAudit_logs();
                                        audit_logs.log_act_key = audit_actions.act_key;
                                        // The log type is derived from text forms: a new value of
                                        // "0" counts as Delete; otherwise an old value of "0"
                                        // counts as Insert; otherwise Update. So 0 to 7 is Insert,
                                        // 7 to 0 is Delete and 7 to 9 is Update.
                                        if (this.df_pay_id.ToString() == "0")
                                            audit_logs.log_act_type = (int)AuditLogType.Delete;
                                        else
                                        {
                                            // oldData holds the values saved by the last
                                            // successful insert or update, so it stands for what
                                            // is currently stored.
                                            if (this.oldData.pay_id.ToString() == "0")
                                                audit_logs.log_act_type = (int)AuditLogType.Insert;
                                            else
                                                audit_logs.log_act_type = (int)AuditLogType.Update;
                                        }
                                        audit_logs.log_new_value = this.pay_id.ToString();
                                        audit_logs.log_user_id = auditUserId;
                                        audit_logs.log_rec_id = log_rec_id;
                                        audit_logs.log_time = DateTime.Now;

                                        audit_logs_objects.Add(audit_logs);
                                    }
                                }
                            }
                        }
                        if (this.pay_order_id_changed)
                        {
                            // Same classification for pay_order_id: clearing it to 0 is logged as
                            // a delete of that value, and setting it from 0 is logged as an
                            // insert.
                            cols += "pay_order_id=N'" + df_pay_order_id + "',";
                            if (audit)
                            {
                                if (audit_payment)
                                {
                                    if (audit_pay_order_id)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='payment' AND act_column_name='pay_order_id'", out audit_actions);

                                        audit_logs = new ClsAudit_logs();
                                        audit_logs.log_act_key = audit_actions.act_key;
                                        if (this.df_pay_order_id.ToString() == "0")
                                            audit_logs.log_act_type = (int)AuditLogType.Delete;
                                        else
                                        {
                                            if (this.oldData.pay_order_id.ToString() == "0")
                                                audit_logs.log_act_type = (int)AuditLogType.Insert;
                                            else
                                                audit_logs.log_act_type = (int)AuditLogType.Update;
                                        }
                                        audit_logs.log_new_value = this.pay_order_id.ToString();
                                        audit_logs.log_user_id = auditUserId;
                                        audit_logs.log_rec_id = log_rec_id;
                                        audit_logs.log_time = DateTime.Now;

                                        audit_logs_objects.Add(audit_logs);
                                    }
                                }
                            }
                        }
                        if (this.pay_type_changed)
                        {
                            // The pay_type fragment is appended only when the type changed, so the
                            // SET list never repeats an unchanged column.
                            cols += "pay_type=N'" + df_pay_type + "',";
                            if (audit)
                            {
                                if (audit_payment)
                                {
                                    if (audit_pay_type)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='payment' AND act_column_name='pay_type'", out audit_actions);

                                        audit_logs = new ClsAudit_logs();
                                        audit_logs.log_act_key = audit_actions.act_key;
                                        if (this.df_pay_type.ToString() == "0")
                                            audit_logs.log_act_type = (int)AuditLogType.Delete;
                                        else
                                        {
                                            if (this.oldData.pay_type.ToString() == "0")
                                                audit_logs.log_act_type = (int)AuditLogType.Insert;
                                            else
                                                audit_logs.log_act_type = (int)AuditLogType.Update;
                                        }
                                        audit_logs.log_new_value = this.pay_type.ToString();
                                        audit_logs.log_user_id = auditUserId;
                                        audit_logs.log_rec_id = log_rec_id;
                                        audit_logs.log_time = DateTime.Now;

                                        audit_logs_objects.Add(audit_logs);
                                    }
                                }
                            }
                        }
                        if (this.pay_date_changed)
                        {
                            cols += "pay_date=N'" + df_pay_date + "',";
                            if (audit)
                            {
                                if (audit_payment)
                                {
                                    if (audit_pay_date)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='payment' AND act_column_name='pay_date'", out audit_actions);

                                        audit_logs = new ClsAudit_logs();
                                        audit_logs.log_act_key = audit_actions.act_key;
                                        // For the date the empty marker is the text of the zero
                                        // date, 1/1/0001 12:00:00 AM, as a month/day/year culture
                                        // writes it. Under other culture formats this text does
                                        // not match, and the code falls through to Insert or
                                        // Update.
                                        if (this.df_pay_date.ToString() == "1/1/0001 12:00:00 AM")
                                            audit_logs.log_act_type = (int)AuditLogType.Delete;
                                        else
                                        {
                                            // Likewise an old date whose text equals that
                                            // zero-date form makes the change count as an Insert.
                                            if (this.oldData.pay_date.ToString() == "1/1/0001 12:00:00 AM")
                                                audit_logs.log_act_type = (int)AuditLogType.Insert;
                                            else
                                                audit_logs.log_act_type = (int)AuditLogType.Update;
                                        }
                                        audit_logs.log_new_value = this.pay_date.ToString();
                                        audit_logs.log_user_id = auditUserId;
                                        audit_logs.log_rec_id = log_rec_id;
                                        audit_logs.log_time = DateTime.Now;

                                        audit_logs_objects.Add(audit_logs);
                                    }
                                }
                            }
                        }
                        if (this.pay_amount_changed)
                        {
                            cols += "pay_amount=N'" + df_pay_amount + "',";
                            if (audit)
                            {
                                if (audit_payment)
                                {
                                    if (audit_pay_amount)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='payment' AND act_column_name='pay_amount'", out audit_actions);

                                        audit_logs = new ClsAudit_logs();
                                        audit_logs.log_act_key = audit_actions.act_key;
                                        // For the amount, a change from 0 to 150 logs Insert, from
                                        // 150 to 0 logs Delete, and from 100 to 150 logs Update,
                                        // all based on the ToString text compared with "0".
                                        if (this.df_pay_amount.ToString() == "0")
                                            audit_logs.log_act_type = (int)AuditLogType.Delete;
                                        else
                                        {
                                            if (this.oldData.pay_amount.ToString() == "0")
                                                audit_logs.log_act_type = (int)AuditLogType.Insert;
                                            else
                                                audit_logs.log_act_type = (int)AuditLogType.Update;
                                        }
                                        audit_logs.log_new_value = this.pay_amount.ToString();
                                        audit_logs.log_user_id = auditUserId;
                                        audit_logs.log_rec_id = log_rec_id;
                                        audit_logs.log_time = DateTime.Now;

                                        audit_logs_objects.Add(audit_logs);
                                    }
                                }
                            }
                        }
                        if (this.pay_status_changed)
                        {
                            // pay_status is the last possible SET fragment; its trailing comma,
                            // like any other final comma, is removed below.
                            cols += "pay_status=N'" + df_pay_status + "',";
                            if (audit)
                            {
                                if (audit_payment)
                                {
                                    if (audit_pay_status)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='payment' AND act_column_name='pay_status'", out audit_actions);

                                        audit_logs = new ClsAudit_logs();
                                        audit_logs.log_act_key = audit_actions.act_key;
                                        if (this.df_pay_status.ToString() == "0")
                                            audit_logs.log_act_type = (int)AuditLogType.Delete;
                                        else
                                        {
                                            if (this.oldData.pay_status.ToString() == "0")
                                                audit_logs.log_act_type = (int)AuditLogType.Insert;
                                            else
                                                audit_logs.log_act_type = (int)AuditLogType.Update;
                                        }
                                        audit_logs.log_new_value = this.pay_status.ToString();
                                        audit_logs.log_user_id = auditUserId;
                                        audit_logs.log_rec_id = log_rec_id;
                                        audit_logs.log_time = DateTime.Now;

                                        audit_logs_objects.Add(audit_logs);
                                    }
                                }
                            }
                        }
                        // If no column changed, nothing is sent, nothing is logged, and oldData
                        // and the flags stay as they are.
                        if (cols == "")
                            return (true);
                        cmd += cols;
                        // A non-empty cols always ends in a comma, so this strip runs whenever the
                        // method gets this far.
                        if (cmd[cmd.Length - 1] == ',')
                            cmd = cmd.Substring(0, cmd.Length - 1);

                        string whereStr = " WHERE ";
                        // The row is located by df_pay_id; a trailing " AND " is added and then
                        // cut off by five characters.
                        whereStr += "pay_id='" + this.df_pay_id + "' AND ";

                        // E.g. with pay_status changed to 2 and df_pay_id 7 the command becomes
                        // UPDATE [payment] SET pay_status=N'2' WHERE pay_id='7'.
                        whereStr = whereStr.Substring(0, whereStr.Length - 5);
                        cmd += whereStr;

                        // The engine overload is chosen by whether any SQL parameters were
                        // gathered; a false return becomes an exception and takes the catch path.
                        if (listOfParameters.Count == 0)
                        {
                            if (!sqlEngine.NonQueryCommand(cmd))
                                throw new Exception("Error in Update function");
                        }
                        else
                        {
                            if (!sqlEngine.NonQueryCommand(cmd, listOfParameters))
                                throw new Exception("Error in Update function");
                        }
                        // The snapshot is refreshed only after the UPDATE succeeds, so the zero
                        // checks in the next update compare against the values now stored.
                        this.oldData.pay_id = this.pay_id;
                        this.oldData.pay_order_id = this.pay_order_id;
                        this.oldData.pay_type = this.pay_type;
                        this.oldData.pay_date = this.pay_date;
                        this.oldData.pay_amount = this.pay_amount;
                        this.oldData.pay_status = this.pay_status;

                        // Clearing the flags makes an immediate repeat call a no-op that returns
                        // true.
                        ResetChangesFlags();


                        // The replicated statement is the same text, sent with its parameters when
                        // there are any.
                        if (ClsValdaren_db1.replicationActive)
                            if (replicationActive)
                                if (listOfParameters.Count == 0)
                                    Replicate(cmd);
                                else
                                    Replicate(cmd, listOfParameters);
                    // Logs are saved only after the update and replication steps; if saving one
                    // fails, the catch reports failure even though the row was already changed.
                    foreach (ClsAudit_logs audit_log in audit_logs_objects)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        audit_log.Add();
                    }
                    return (true);
                }
                catch (Exception ex)
                {
                    // Same failure handling as the other methods: a message box in debug mode,
                    // then either rethrow or a false return.
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);

                    if (debugExceptionsMode)
                        throw ex;
                    else
                        return (false);
                }
        }

            #endregion

        }
        #endregion
    }
}
