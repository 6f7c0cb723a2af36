/*
 * Saves one ship_items row through Add, Update and Delete, each of which builds a SQL string from
 * the row's fields, collects audit log entries for the columns switched on for auditing, and can
 * replicate the statement. Add and Update send only the columns whose *_changed flag is set. After
 * a successful run they copy the current values into oldData and call ResetChangesFlags, so the
 * next call starts from a clean state. AddSqlCommands and DeleteSqlCommands run nothing
 * themselves: they append each statement, with a matching parameter list, to lists the caller
 * supplies, so the caller can execute the batch together. Audit entries are built first and
 * written or queued only after the main statement, and errors caught inside the try blocks become
 * a false return unless debugExceptionsMode rethrows them.
 */
using System;
using System.Web;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Net.Mail;
using System.Net.Security;
using System.Security;
using System.Data.SqlClient;
using System.Security.Cryptography;


namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {

        public partial class ClsShip_items
        {
            /// <summary>
            /// Inserts the row using only the columns whose change flag is set. Returns true on
            /// success, and also when no column has changed; in that case nothing is sent and no
            /// flag is reset. Returns false when an error is caught and not rethrown.
            /// </summary>
            public bool Add()
            {
                string sqlCmd;
                // tempFields and tempValues grow in step, one column name and one value for each
                // changed column. Each piece ends with a comma, and the last comma is trimmed
                // before the statement is built.
                string tempFields = "";
                string tempValues = "";
                ClsAudit_actions aud_action;
                ClsAudit_logs aud_log;
                // Audit entries wait here and are written only once the INSERT has succeeded, so a
                // failed insert leaves no audit rows behind.
                ArrayList aud_actions_list = new ArrayList();
                // Whenever Params holds entries, the parameterised overloads of NonQueryCommand
                // and Replicate are chosen below; when it is empty, the plain-string overloads
                // run.
                ArrayList Params = new ArrayList();
                MemoryStream theStream = new MemoryStream();

                try
                {

                    // Columns are visited in a fixed order: shi_ship_id, shi_item_id,
                    // shi_item_count, shi_item_cost, shi_item_sold. Names and values are appended
                    // in that same order, so the INSERT pairs each column with its own value.
                    if (shi_ship_id_changed)
                    {
                        tempFields += "shi_ship_id,";
                        // Every value is written as an N'…' literal whatever its type, which
                        // leaves conversion to the column type to the database.
                        tempValues += "N'" + shi_ship_id.ToString() + "',";

                        if (shi_ship_id_changed)
                        {
                            // An audit entry needs three switches on at once: the global audit
                            // flag, the ship_items table flag and this column's own flag. Turning
                            // off any one of them skips the entry.
                            if (audit)
                            {
                                if (audit_ship_items)
                                {
                                    if (audit_shi_ship_id)
                                    {
                                        aud_action = new ClsAudit_actions();
                                        // The filter selects the audit_actions row for this table
                                        // and column, and GetRecord hands it back through the out
                                        // parameter. Its act_key links the log entry to that
                                        // action.
                                        aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_ship_id'", out aud_action);
                                        aud_log = new ClsAudit_logs();
                                        aud_log.log_act_key = aud_action.act_key;
                                        aud_log.log_act_type = ClsAudit_actions.Action_Types.Insert; //insert
                                        // An insert entry stores the field's current value as the
                                        // new value; no old value is set.
                                        aud_log.log_new_value = shi_ship_id.ToString();
                                        aud_log.log_user_id = auditUserId;
                                        // log_time is the moment the entry was built, which is
                                        // before the INSERT executes, not the moment the audit row
                                        // is written.
                                        aud_log.log_time = DateTime.Now;
                                        aud_actions_list.Add(aud_log);
                                    }
                                }
                            }
                        }
                    }
                    if (shi_item_id_changed)
                    {
                        tempFields += "shi_item_id,";
                        // Same pattern for the item id: the column name goes into the field list
                        // and the quoted value, for example N'17', into the value list.
                        tempValues += "N'" + shi_item_id.ToString() + "',";

                        if (shi_item_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_ship_items)
                                {
                                    if (audit_shi_item_id)
                                    {
                                        aud_action = new ClsAudit_actions();
                                        // The lookup differs from the ship id block only in the
                                        // column name in the filter.
                                        aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_item_id'", out aud_action);
                                        aud_log = new ClsAudit_logs();
                                        aud_log.log_act_key = aud_action.act_key;
                                        aud_log.log_act_type = ClsAudit_actions.Action_Types.Insert; //insert
                                        aud_log.log_new_value = shi_item_id.ToString();
                                        aud_log.log_user_id = auditUserId;
                                        aud_log.log_time = DateTime.Now;
                                        aud_actions_list.Add(aud_log);
                                    }
                                }
                            }
                        }
                    }
                    if (shi_item_count_changed)
                    {
                        tempFields += "shi_item_count,";
                        // A count of 12 becomes N'12' in the value list.
                        tempValues += "N'" + shi_item_count.ToString() + "',";

                        if (shi_item_count_changed)
                        {
                            if (audit)
                            {
                                if (audit_ship_items)
                                {
                                    if (audit_shi_item_count)
                                    {
                                        aud_action = new ClsAudit_actions();
                                        aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_item_count'", out aud_action);
                                        aud_log = new ClsAudit_logs();
                                        aud_log.log_act_key = aud_action.act_key;
                                        aud_log.log_act_type = ClsAudit_actions.Action_Types.Insert; //insert
                                        aud_log.log_new_value = shi_item_count.ToString();
                                        aud_log.log_user_id = auditUserId;
                                        aud_log.log_time = DateTime.Now;
                                        aud_actions_list.Add(aud_log);
                                    }
                                }
                            }
                        }
                    }
                    if (shi_item_cost_changed)
                    {
                        tempFields += "shi_item_cost,";
                        // The cost is written through its ToString text inside the same N'…'
                        // quoting.
                        tempValues += "N'" + shi_item_cost.ToString() + "',";

                        if (shi_item_cost_changed)
                        {
                            if (audit)
                            {
                                if (audit_ship_items)
                                {
                                    if (audit_shi_item_cost)
                                    {
                                        aud_action = new ClsAudit_actions();
                                        aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_item_cost'", out aud_action);
                                        aud_log = new ClsAudit_logs();
                                        aud_log.log_act_key = aud_action.act_key;
                                        aud_log.log_act_type = ClsAudit_actions.Action_Types.Insert; //insert
                                        aud_log.log_new_value = shi_item_cost.ToString();
                                        aud_log.log_user_id = auditUserId;
                                        aud_log.log_time = DateTime.Now;
                                        aud_actions_list.Add(aud_log);
                                    }
                                }
                            }
                        }
                    }
                    if (shi_item_sold_changed)
                    {
                        tempFields += "shi_item_sold,";
                        // Last column in the order, so its trailing comma is the one removed
                        // further down.
                        tempValues += "N'" + shi_item_sold.ToString() + "',";

                        if (shi_item_sold_changed)
                        {
                            if (audit)
                            {
                                if (audit_ship_items)
                                {
                                    if (audit_shi_item_sold)
                                    {
                                        aud_action = new ClsAudit_actions();
                                        aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_item_sold'", out aud_action);
                                        aud_log = new ClsAudit_logs();
                                        aud_log.log_act_key = aud_action.act_key;
                                        aud_log.log_act_type = ClsAudit_actions.Action_Types.Insert; //insert
                                        aud_log.log_new_value = shi_item_sold.ToString();
                                        aud_log.log_user_id = auditUserId;
                                        aud_log.log_time = DateTime.Now;
                                        aud_actions_list.Add(aud_log);
                                    }
                                }
                            }
                        }
                    }

                    // With no flag set, the method reports success without touching the database,
                    // oldData or the change flags.
                    if (tempFields == "")
                        return true;
                    // Drops the trailing comma. For example "shi_ship_id,shi_item_id," becomes
                    // "shi_ship_id,shi_item_id", and "N'4',N'17'," becomes "N'4',N'17'". Both
                    // strings are non-empty here because they grow together.
                    tempFields = tempFields.Substring(0, tempFields.Length - 1);
                    tempValues = tempValues.Substring(0, tempValues.Length - 1);

                    // With ship 4 and item 17 changed this gives INSERT INTO [ship_items]
                    // (shi_ship_id,shi_item_id) VALUES (N'4',N'17').
                    sqlCmd = "INSERT INTO [ship_items] (" + tempFields + ") VALUES (" + tempValues + ")";

                    if (Params.Count == 0)
                    {
                        // A false return from NonQueryCommand is turned into an exception. It then
                        // reaches the catch block below, so oldData, flags, replication and audit
                        // writes are all skipped.
                        if (!sqlEngine.NonQueryCommand(sqlCmd))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(sqlCmd, Params))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }

                    // After the insert, oldData mirrors the saved row. Update reads these values
                    // when it decides whether an audit entry is an Insert or an Update.
                    oldData.shi_ship_id = shi_ship_id;
                    oldData.shi_item_id = shi_item_id;
                    oldData.shi_item_count = shi_item_count;
                    oldData.shi_item_cost = shi_item_cost;
                    oldData.shi_item_sold = shi_item_sold;

                    // Clearing the flags keeps a later Update from resending columns that are
                    // already stored. This line is not reached on failure, so a retry sends the
                    // same columns again.
                    ResetChangesFlags();

                    // Replication runs only when both the database-wide
                    // ClsValdaren_db1.replicationActive and this object's replicationActive are
                    // true, and only after the local insert has succeeded.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (Params.Count == 0)
                                Replicate(sqlCmd);
                            else
                                Replicate(sqlCmd, Params);

                    // Audit entries are written last. If one of these writes throws, the catch
                    // still returns false even though the row has already been inserted and
                    // replicated.
                    foreach (ClsAudit_logs tempAudLog in aud_actions_list)
                    {
                        // DoEvents lets the Windows Forms message loop handle pending messages
                        // between audit writes.
                        Application.DoEvents();
                        // Every insert entry gets df_shi_ship_id as its record id. It is set only
                        // here, not when the entry was built.
                        tempAudLog.log_rec_id = df_shi_ship_id;
                        tempAudLog.Add();
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    // With debugMode on, a message box shows the error. With debugExceptionsMode
                    // on, the error is then rethrown. With neither, the error is dropped and the
                    // method falls through to return false.
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                // Reached only through the catch block when the exception is not rethrown.
                return false;
            }
            /// <summary>
            /// Uses the same column selection, SQL text and audit entries as Add, but queues
            /// instead of executing. The INSERT goes onto transactions and its Params onto
            /// parameters at the same index, followed by any replication commands and then the
            /// audit inserts. Both lists are extended in place, and the caller runs them.
            /// </summary>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string sqlCmd;
                string tempFields = "";
                string tempValues = "";
                ClsAudit_actions aud_action;
                ClsAudit_logs aud_log;
                ArrayList aud_actions_list = new ArrayList();
                ArrayList Params = new ArrayList();
                MemoryStream theStream = new MemoryStream();

                try
                {

                    // Column order and quoting match Add, so both methods produce identical INSERT
                    // text for the same flags.
                    if (shi_ship_id_changed)
                    {
                        tempFields += "shi_ship_id,";
                        tempValues += "N'" + shi_ship_id.ToString() + "',";

                        if (shi_ship_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_ship_items)
                                {
                                    if (audit_shi_ship_id)
                                    {
                                        aud_action = new ClsAudit_actions();
                                        aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_ship_id'", out aud_action);
                                        aud_log = new ClsAudit_logs();
                                        aud_log.log_act_key = aud_action.act_key;
                                        aud_log.log_act_type = ClsAudit_actions.Action_Types.Insert; //insert
                                        aud_log.log_new_value = shi_ship_id.ToString();
                                        aud_log.log_user_id = auditUserId;
                                        aud_log.log_time = DateTime.Now;
                                        aud_actions_list.Add(aud_log);
                                    }
                                }
                            }
                        }
                    }
                    if (shi_item_id_changed)
                    {
                        tempFields += "shi_item_id,";
                        tempValues += "N'" + shi_item_id.ToString() + "',";

                        if (shi_item_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_ship_items)
                                {
                                    if (audit_shi_item_id)
                                    {
                                        aud_action = new ClsAudit_actions();
                                        aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_item_id'", out aud_action);
                                        aud_log = new ClsAudit_logs();
                                        aud_log.log_act_key = aud_action.act_key;
                                        aud_log.log_act_type = ClsAudit_actions.Action_Types.Insert; //insert
                                        aud_log.log_new_value = shi_item_id.ToString();
                                        aud_log.log_user_id = auditUserId;
                                        aud_log.log_time = DateTime.Now;
                                        aud_actions_list.Add(aud_log);
                                    }
                                }
                            }
                        }
                    }
                    if (shi_item_count_changed)
                    {
                        tempFields += "shi_item_count,";
                        tempValues += "N'" + shi_item_count.ToString() + "',";

                        if (shi_item_count_changed)
                        {
                            if (audit)
                            {
                                if (audit_ship_items)
                                {
                                    if (audit_shi_item_count)
                                    {
                                        aud_action = new ClsAudit_actions();
                                        aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_item_count'", out aud_action);
                                        aud_log = new ClsAudit_logs();
                                        aud_log.log_act_key = aud_action.act_key;
                                        aud_log.log_act_type = ClsAudit_actions.Action_Types.Insert; //insert
                                        aud_log.log_new_value = shi_item_count.ToString();
                                        aud_log.log_user_id = auditUserId;
                                        aud_log.log_time = DateTime.Now;
                                        aud_actions_list.Add(aud_log);
                                    }
                                }
                            }
                        }
                    }
                    if (shi_item_cost_changed)
                    {
                        tempFields += "shi_item_cost,";
                        tempValues += "N'" + shi_item_cost.ToString() + "',";

                        if (shi_item_cost_changed)
                        {
                            if (audit)
                            {
                                if (audit_ship_items)
                                {
                                    if (audit_shi_item_cost)
                                    {
                                        aud_action = new ClsAudit_actions();
                                        aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_item_cost'", out aud_action);
                                        aud_log = new ClsAudit_logs();
                                        aud_log.log_act_key = aud_action.act_key;
                                        aud_log.log_act_type = ClsAudit_actions.Action_Types.Insert; //insert
                                        aud_log.log_new_value = shi_item_cost.ToString();
                                        aud_log.log_user_id = auditUserId;
                                        aud_log.log_time = DateTime.Now;
                                        aud_actions_list.Add(aud_log);
                                    }
                                }
                            }
                        }
                    }
                    if (shi_item_sold_changed)
                    {
                        tempFields += "shi_item_sold,";
                        tempValues += "N'" + shi_item_sold.ToString() + "',";

                        if (shi_item_sold_changed)
                        {
                            if (audit)
                            {
                                if (audit_ship_items)
                                {
                                    if (audit_shi_item_sold)
                                    {
                                        aud_action = new ClsAudit_actions();
                                        aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_item_sold'", out aud_action);
                                        aud_log = new ClsAudit_logs();
                                        aud_log.log_act_key = aud_action.act_key;
                                        aud_log.log_act_type = ClsAudit_actions.Action_Types.Insert; //insert
                                        aud_log.log_new_value = shi_item_sold.ToString();
                                        aud_log.log_user_id = auditUserId;
                                        aud_log.log_time = DateTime.Now;
                                        aud_actions_list.Add(aud_log);
                                    }
                                }
                            }
                        }
                    }

                    // As in Add, nothing is queued and nothing is reset when no column has
                    // changed.
                    if (tempFields == "")
                        return true;
                    // Trims the trailing comma exactly as Add does.
                    tempFields = tempFields.Substring(0, tempFields.Length - 1);
                    tempValues = tempValues.Substring(0, tempValues.Length - 1);

                    sqlCmd = "INSERT INTO [ship_items] (" + tempFields + ") VALUES (" + tempValues + ")";
                    // transactions and parameters must stay the same length. Every statement
                    // pushed here is therefore paired with a list, even an empty one.
                    transactions.Add(sqlCmd);
                    parameters.Add(Params);

                    // oldData and the change flags are updated when the statement is queued,
                    // before it runs. If the caller's batch fails later, this object already
                    // treats the values as saved.
                    oldData.shi_ship_id = shi_ship_id;
                    oldData.shi_item_id = shi_item_id;
                    oldData.shi_item_count = shi_item_count;
                    oldData.shi_item_cost = shi_item_cost;
                    oldData.shi_item_sold = shi_item_sold;

                    ResetChangesFlags();

                    // Replication commands are appended after the INSERT in the same two lists,
                    // under the same two switches as Add.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (Params.Count == 0)
                                ReplicateSqlCommands(sqlCmd, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(sqlCmd, Params, ref transactions, ref parameters);

                    // Each audit entry adds its own statement, through its own AddSqlCommands, to
                    // the same lists after this row's insert and replication commands.
                    foreach (ClsAudit_logs tempAudLog in aud_actions_list)
                    {
                        Application.DoEvents();
                        // Record id comes from df_shi_ship_id, as in Add.
                        tempAudLog.log_rec_id = df_shi_ship_id;
                        tempAudLog.AddSqlCommands(ref transactions, ref parameters);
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
            /// <summary>
            /// Deletes the row matching shi_ship_id and shi_item_id, whatever the change flags
            /// hold. When auditing is on, it writes one Delete entry for each audited column.
            /// </summary>
            public bool Delete()
            {
                ClsAudit_actions aud_action;
                ClsAudit_logs aud_log;
                long log_rec_id = 0;
                ArrayList aud_actions_list = new ArrayList();

                // Captured before the delete and shared by every audit entry of this call.
                log_rec_id = shi_ship_id;

                // Unlike Add, Delete entries do not depend on change flags. Every column whose
                // audit switches are on gets one entry.
                if (audit)
                {
                    if (audit_ship_items)
                    {
                        if (audit_shi_ship_id)
                        {
                            aud_action = new ClsAudit_actions();
                            // Looks up the action row for shi_ship_id in the same way the insert
                            // path does.
                            aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_ship_id'", out aud_action);
                            aud_log = new ClsAudit_logs();
                            aud_log.log_act_key = aud_action.act_key;
                            aud_log.log_act_type = ClsAudit_actions.Action_Types.Delete; //delete
                            aud_log.log_user_id = auditUserId;
                            // A deleted column has no new value, so an empty string is stored.
                            aud_log.log_new_value = "";
                            aud_log.log_time = DateTime.Now;
                            // The record id is set when the entry is built, unlike Add, which sets
                            // it in the write loop.
                            aud_log.log_rec_id = log_rec_id;
                            aud_actions_list.Add(aud_log);
                        }
                    }
                }
                // Same switch check for shi_item_id.
                if (audit)
                {
                    if (audit_ship_items)
                    {
                        if (audit_shi_item_id)
                        {
                            aud_action = new ClsAudit_actions();
                            aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_item_id'", out aud_action);
                            aud_log = new ClsAudit_logs();
                            aud_log.log_act_key = aud_action.act_key;
                            aud_log.log_act_type = ClsAudit_actions.Action_Types.Delete; //delete
                            aud_log.log_user_id = auditUserId;
                            aud_log.log_new_value = "";
                            aud_log.log_time = DateTime.Now;
                            aud_log.log_rec_id = log_rec_id;
                            aud_actions_list.Add(aud_log);
                        }
                    }
                }
                // Same switch check for shi_item_count.
                if (audit)
                {
                    if (audit_ship_items)
                    {
                        if (audit_shi_item_count)
                        {
                            aud_action = new ClsAudit_actions();
                            aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_item_count'", out aud_action);
                            aud_log = new ClsAudit_logs();
                            aud_log.log_act_key = aud_action.act_key;
                            aud_log.log_act_type = ClsAudit_actions.Action_Types.Delete; //delete
                            aud_log.log_user_id = auditUserId;
                            aud_log.log_new_value = "";
                            aud_log.log_time = DateTime.Now;
                            aud_log.log_rec_id = log_rec_id;
                            aud_actions_list.Add(aud_log);
                        }
                    }
                }
                // Same switch check for shi_item_cost.
                if (audit)
                {
                    if (audit_ship_items)
                    {
                        if (audit_shi_item_cost)
                        {
                            aud_action = new ClsAudit_actions();
                            aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_item_cost'", out aud_action);
                            aud_log = new ClsAudit_logs();
                            aud_log.log_act_key = aud_action.act_key;
                            aud_log.log_act_type = ClsAudit_actions.Action_Types.Delete; //delete
                            aud_log.log_user_id = auditUserId;
                            aud_log.log_new_value = "";
                            aud_log.log_time = DateTime.Now;
                            aud_log.log_rec_id = log_rec_id;
                            aud_actions_list.Add(aud_log);
                        }
                    }
                }
                // Same switch check for shi_item_sold, the last audited column.
                if (audit)
                {
                    if (audit_ship_items)
                    {
                        if (audit_shi_item_sold)
                        {
                            aud_action = new ClsAudit_actions();
                            aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_item_sold'", out aud_action);
                            aud_log = new ClsAudit_logs();
                            aud_log.log_act_key = aud_action.act_key;
                            aud_log.log_act_type = ClsAudit_actions.Action_Types.Delete; //delete
                            aud_log.log_user_id = auditUserId;
                            aud_log.log_new_value = "";
                            aud_log.log_time = DateTime.Now;
                            aud_log.log_rec_id = log_rec_id;
                            aud_actions_list.Add(aud_log);
                        }
                    }
                }

                // Each key clause ends with " AND " and the last one is trimmed. For ship 4 and
                // item 17 the string ends in "shi_item_id='17' AND ", and removing 5 characters
                // leaves "shi_item_id='17'".
                string sqlCmd = "DELETE FROM [ship_items] WHERE shi_ship_id='" + shi_ship_id.ToString() + "' AND shi_item_id='" + shi_item_id.ToString() + "' AND ";
                sqlCmd = sqlCmd.Substring(0, sqlCmd.Length - 5);

                // The audit lookups above run outside this try, so an exception from GetRecord
                // goes to the caller instead of becoming a false return.
                try
                {
                    // A false result throws, which skips the flag reset, replication and audit
                    // writes.
                    if (!sqlEngine.NonQueryCommand(sqlCmd))
                        throw new Exception("Error in Delete function");

                    // Delete resets the change flags but leaves oldData as it was.
                    ResetChangesFlags();

                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            Replicate(sqlCmd);

                    foreach (ClsAudit_logs tempAudLog in aud_actions_list)
                    {
                        Application.DoEvents();
                        // The record id is already set on each entry, so the entry only needs to
                        // be added.
                        tempAudLog.Add();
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
            /// <summary>
            /// Queues the DELETE, an empty parameter list, any replication commands, then the audit
            /// inserts, in that order. The caller executes them. Change flags and oldData are left
            /// as they are.
            /// </summary>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                ClsAudit_actions aud_action;
                ClsAudit_logs aud_log;
                long log_rec_id = 0;
                ArrayList aud_actions_list = new ArrayList();

                // Shared record id for all delete entries, taken from shi_ship_id.
                log_rec_id = shi_ship_id;

                // The same per-column audit rule as Delete: entries do not depend on change flags.
                if (audit)
                {
                    if (audit_ship_items)
                    {
                        if (audit_shi_ship_id)
                        {
                            aud_action = new ClsAudit_actions();
                            aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_ship_id'", out aud_action);
                            aud_log = new ClsAudit_logs();
                            aud_log.log_act_key = aud_action.act_key;
                            aud_log.log_act_type = ClsAudit_actions.Action_Types.Delete; //delete
                            aud_log.log_user_id = auditUserId;
                            aud_log.log_new_value = "";
                            aud_log.log_time = DateTime.Now;
                            aud_log.log_rec_id = log_rec_id;
                            aud_actions_list.Add(aud_log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_ship_items)
                    {
                        if (audit_shi_item_id)
                        {
                            aud_action = new ClsAudit_actions();
                            aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_item_id'", out aud_action);
                            aud_log = new ClsAudit_logs();
                            aud_log.log_act_key = aud_action.act_key;
                            aud_log.log_act_type = ClsAudit_actions.Action_Types.Delete; //delete
                            aud_log.log_user_id = auditUserId;
                            aud_log.log_new_value = "";
                            aud_log.log_time = DateTime.Now;
                            aud_log.log_rec_id = log_rec_id;
                            aud_actions_list.Add(aud_log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_ship_items)
                    {
                        if (audit_shi_item_count)
                        {
                            aud_action = new ClsAudit_actions();
                            aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_item_count'", out aud_action);
                            aud_log = new ClsAudit_logs();
                            aud_log.log_act_key = aud_action.act_key;
                            aud_log.log_act_type = ClsAudit_actions.Action_Types.Delete; //delete
                            aud_log.log_user_id = auditUserId;
                            aud_log.log_new_value = "";
                            aud_log.log_time = DateTime.Now;
                            aud_log.log_rec_id = log_rec_id;
                            aud_actions_list.Add(aud_log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_ship_items)
                    {
                        if (audit_shi_item_cost)
                        {
                            aud_action = new ClsAudit_actions();
                            aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_item_cost'", out aud_action);
                            aud_log = new ClsAudit_logs();
                            aud_log.log_act_key = aud_action.act_key;
                            aud_log.log_act_type = ClsAudit_actions.Action_Types.Delete; //delete
                            aud_log.log_user_id = auditUserId;
                            aud_log.log_new_value = "";
                            aud_log.log_time = DateTime.Now;
                            aud_log.log_rec_id = log_rec_id;
                            aud_actions_list.Add(aud_log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_ship_items)
                    {
                        if (audit_shi_item_sold)
                        {
                            aud_action = new ClsAudit_actions();
                            aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_item_sold'", out aud_action);
                            aud_log = new ClsAudit_logs();
                            aud_log.log_act_key = aud_action.act_key;
                            aud_log.log_act_type = ClsAudit_actions.Action_Types.Delete; //delete
                            aud_log.log_user_id = auditUserId;
                            aud_log.log_new_value = "";
                            aud_log.log_time = DateTime.Now;
                            aud_log.log_rec_id = log_rec_id;
                            aud_actions_list.Add(aud_log);
                        }
                    }
                }

                // Same WHERE construction and " AND " trimming as Delete.
                string sqlCmd = "DELETE FROM [ship_items] WHERE shi_ship_id='" + shi_ship_id.ToString() + "' AND shi_item_id='" + shi_item_id.ToString() + "' AND ";
                sqlCmd = sqlCmd.Substring(0, sqlCmd.Length - 5);

                try
                {
                    transactions.Add(sqlCmd);
                    // An empty list keeps parameters aligned by index with transactions for this
                    // DELETE, which carries no parameters.
                    parameters.Add(new ArrayList());

                    // Replication commands follow the DELETE in the same lists when both
                    // replication switches are on.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            ReplicateSqlCommands(sqlCmd, ref transactions, ref parameters);

                    // Each audit insert is appended after the DELETE and its replication commands;
                    // no DoEvents call is made here.
                    foreach (ClsAudit_logs tempAudLog in aud_actions_list)
                        tempAudLog.AddSqlCommands(ref transactions, ref parameters);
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
            /// <summary>
            /// Updates only the changed columns of the row whose keys are df_shi_ship_id and
            /// df_shi_item_id. Returns true on success or when nothing changed, and false when an
            /// error is caught and not rethrown.
            /// </summary>
            public bool Update()
            {
                // The SET list and WHERE clause are appended to this prefix further down.
                string sqlCmd = "UPDATE [ship_items] SET ";
                ClsAudit_actions aud_action;
                ClsAudit_logs aud_log;
                ArrayList aud_actions_list = new ArrayList();
                long log_rec_id = 0;
                ArrayList Params = new ArrayList();
                MemoryStream theStream = new MemoryStream();
                // Every update audit entry uses df_shi_ship_id as its record id.
                log_rec_id = df_shi_ship_id;

                try
                {
                    // Collects "column=N'value'," pairs, each ending with a comma that is trimmed
                    // before the WHERE clause is added.
                    string tempFields = "";

                    if (shi_ship_id_changed)
                    {
                        // The SET value comes from df_shi_ship_id, while the audit entry below
                        // records shi_ship_id as the new value.
                        tempFields += "shi_ship_id=N'" + df_shi_ship_id.ToString() + "',";

                        if (audit)
                        {
                            if (audit_ship_items)
                            {
                                if (audit_shi_ship_id)
                                {
                                    aud_action = new ClsAudit_actions();
                                    aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_ship_id'", out aud_action);
                                    aud_log = new ClsAudit_logs();
                                    aud_log.log_act_key = aud_action.act_key;
                                    // The action type is chosen by the text "0". If the df value
                                    // is "0" the entry is a Delete; otherwise, if the oldData
                                    // value is "0", it is an Insert; otherwise it is an Update.
                                    // Old 0 and new 9 gives Insert, old 5 and new 9 gives Update,
                                    // and a new value of 0 gives Delete.
                                    if (df_shi_ship_id.ToString() == "0")
                                        aud_log.log_act_type = ClsAudit_actions.Action_Types.Delete; //delete
                                    else
                                    {
                                        // Only a value whose string form is exactly "0" counts as
                                        // empty here.
                                        if (oldData.shi_ship_id.ToString() == "0")
                                            aud_log.log_act_type = ClsAudit_actions.Action_Types.Insert; //insert
                                        else
                                            aud_log.log_act_type = ClsAudit_actions.Action_Types.Update; //update
                                    }
                                    aud_log.log_new_value = shi_ship_id.ToString();
                                    aud_log.log_user_id = auditUserId;
                                    // The record id is set at creation, as in Delete.
                                    aud_log.log_rec_id = log_rec_id;
                                    aud_log.log_time = DateTime.Now;
                                    aud_actions_list.Add(aud_log);
                                }
                            }
                        }
                    }
                    if (shi_item_id_changed)
                    {
                        // The item id is written from df_shi_item_id into the SET list.
                        tempFields += "shi_item_id=N'" + df_shi_item_id.ToString() + "',";

                        if (audit)
                        {
                            if (audit_ship_items)
                            {
                                if (audit_shi_item_id)
                                {
                                    aud_action = new ClsAudit_actions();
                                    aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_item_id'", out aud_action);
                                    aud_log = new ClsAudit_logs();
                                    aud_log.log_act_key = aud_action.act_key;
                                    // Same Delete, Insert or Update choice, applied to the item
                                    // id.
                                    if (df_shi_item_id.ToString() == "0")
                                        aud_log.log_act_type = ClsAudit_actions.Action_Types.Delete; //delete
                                    else
                                    {
                                        if (oldData.shi_item_id.ToString() == "0")
                                            aud_log.log_act_type = ClsAudit_actions.Action_Types.Insert; //insert
                                        else
                                            aud_log.log_act_type = ClsAudit_actions.Action_Types.Update; //update
                                    }
                                    aud_log.log_new_value = shi_item_id.ToString();
                                    aud_log.log_user_id = auditUserId;
                                    aud_log.log_rec_id = log_rec_id;
                                    aud_log.log_time = DateTime.Now;
                                    aud_actions_list.Add(aud_log);
                                }
                            }
                        }
                    }
                    if (shi_item_count_changed)
                    {
                        // A count changed to 5 adds "shi_item_count=N'5',".
                        tempFields += "shi_item_count=N'" + df_shi_item_count.ToString() + "',";

                        if (audit)
                        {
                            if (audit_ship_items)
                            {
                                if (audit_shi_item_count)
                                {
                                    aud_action = new ClsAudit_actions();
                                    aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_item_count'", out aud_action);
                                    aud_log = new ClsAudit_logs();
                                    aud_log.log_act_key = aud_action.act_key;
                                    // Same choice for the count. Setting it to 0 logs a Delete
                                    // even though the row stays.
                                    if (df_shi_item_count.ToString() == "0")
                                        aud_log.log_act_type = ClsAudit_actions.Action_Types.Delete; //delete
                                    else
                                    {
                                        if (oldData.shi_item_count.ToString() == "0")
                                            aud_log.log_act_type = ClsAudit_actions.Action_Types.Insert; //insert
                                        else
                                            aud_log.log_act_type = ClsAudit_actions.Action_Types.Update; //update
                                    }
                                    aud_log.log_new_value = shi_item_count.ToString();
                                    aud_log.log_user_id = auditUserId;
                                    aud_log.log_rec_id = log_rec_id;
                                    aud_log.log_time = DateTime.Now;
                                    aud_actions_list.Add(aud_log);
                                }
                            }
                        }
                    }
                    if (shi_item_cost_changed)
                    {
                        tempFields += "shi_item_cost=N'" + df_shi_item_cost.ToString() + "',";

                        if (audit)
                        {
                            if (audit_ship_items)
                            {
                                if (audit_shi_item_cost)
                                {
                                    aud_action = new ClsAudit_actions();
                                    aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_item_cost'", out aud_action);
                                    aud_log = new ClsAudit_logs();
                                    aud_log.log_act_key = aud_action.act_key;
                                    // Same choice for the cost, compared by its ToString text.
                                    if (df_shi_item_cost.ToString() == "0")
                                        aud_log.log_act_type = ClsAudit_actions.Action_Types.Delete; //delete
                                    else
                                    {
                                        if (oldData.shi_item_cost.ToString() == "0")
                                            aud_log.log_act_type = ClsAudit_actions.Action_Types.Insert; //insert
                                        else
                                            aud_log.log_act_type = ClsAudit_actions.Action_Types.Update; //update
                                    }
                                    aud_log.log_new_value = shi_item_cost.ToString();
                                    aud_log.log_user_id = auditUserId;
                                    aud_log.log_rec_id = log_rec_id;
                                    aud_log.log_time = DateTime.Now;
                                    aud_actions_list.Add(aud_log);
                                }
                            }
                        }
                    }
                    if (shi_item_sold_changed)
                    {
                        tempFields += "shi_item_sold=N'" + df_shi_item_sold.ToString() + "',";

                        if (audit)
                        {
                            if (audit_ship_items)
                            {
                                if (audit_shi_item_sold)
                                {
                                    aud_action = new ClsAudit_actions();
                                    aud_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_item_sold'", out aud_action);
                                    aud_log = new ClsAudit_logs();
                                    aud_log.log_act_key = aud_action.act_key;
                                    // Same choice for the sold field.
                                    if (df_shi_item_sold.ToString() == "0")
                                        aud_log.log_act_type = ClsAudit_actions.Action_Types.Delete; //delete
                                    else
                                    {
                                        if (oldData.shi_item_sold.ToString() == "0")
                                            aud_log.log_act_type = ClsAudit_actions.Action_Types.Insert; //insert
                                        else
                                            aud_log.log_act_type = ClsAudit_actions.Action_Types.Update; //update
                                    }
                                    aud_log.log_new_value = shi_item_sold.ToString();
                                    aud_log.log_user_id = auditUserId;
                                    aud_log.log_rec_id = log_rec_id;
                                    aud_log.log_time = DateTime.Now;
                                    aud_actions_list.Add(aud_log);
                                }
                            }
                        }
                    }
                    // With nothing changed, no SQL runs and oldData and the flags are left
                    // untouched.
                    if (tempFields == "")
                        return true;
                    sqlCmd += tempFields;
                    // tempFields is non-empty here and every pair ends with a comma, so this check
                    // always drops the final comma.
                    if (sqlCmd[sqlCmd.Length - 1] == ',')
                        sqlCmd = sqlCmd.Substring(0, sqlCmd.Length - 1);
                    string whereCmd = " WHERE ";
                    // The WHERE keys come from the df_ fields. For example: UPDATE [ship_items]
                    // SET shi_item_count=N'5' WHERE shi_ship_id='4' AND shi_item_id='17'.
                    whereCmd += "shi_ship_id='" + df_shi_ship_id.ToString() + "' AND ";
                    whereCmd += "shi_item_id='" + df_shi_item_id.ToString() + "' AND ";
                    // Removes the trailing " AND ", five characters, as Delete does.
                    whereCmd = whereCmd.Substring(0, whereCmd.Length - 5);
                    sqlCmd += whereCmd;

                    // Chooses the overload by whether Params has entries, in the same way as Add.
                    if (Params.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(sqlCmd))
                            throw new Exception("Error in Update function");
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(sqlCmd, Params))
                            throw new Exception("Error in Update function");
                    }

                    // oldData is refreshed from the shi_ fields after success. The next Update
                    // reads it to choose between Insert and Update.
                    oldData.shi_ship_id = shi_ship_id;
                    oldData.shi_item_id = shi_item_id;
                    oldData.shi_item_count = shi_item_count;
                    oldData.shi_item_cost = shi_item_cost;
                    oldData.shi_item_sold = shi_item_sold;

                    // Reset only after success, so a failed update keeps its flags for a retry.
                    ResetChangesFlags();

                    // Replication follows the local update and needs both switches on.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (Params.Count == 0)
                                Replicate(sqlCmd);
                            else
                                Replicate(sqlCmd, Params);

                    // Audit writes come last. A failure here returns false even though the update
                    // has already been applied.
                    foreach (ClsAudit_logs tempAudLog in aud_actions_list)
                    {
                        Application.DoEvents();
                        // The record id was set when the entry was built.
                        tempAudLog.Add();
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    // Same error handling as Add: show the message, rethrow, or fall through to
                    // false.
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                return false;

            }

        }
    }
}
