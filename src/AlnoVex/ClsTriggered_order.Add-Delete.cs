/*
 * Builds and runs the write operations for one triggered_order record: an insert that lists only
 * changed columns, an immediate delete, and a queued delete. The queued methods do not touch the
 * database; they append SQL text to a transactions list and a matching SqlParameter list to a
 * parameters list, so a caller can run them later as one batch. Each method gathers audit log
 * objects, one per column whose audit switches are on (and, for the insert, whose value changed),
 * and adds them only after the main command and any replicated copy. AddSqlCommands copies the
 * current values into oldData and clears the change flags, so calling it again without new edits
 * adds nothing. Errors raised inside each try block show a message box in debug mode, rethrow in
 * exception-debug mode, and otherwise yield false.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {

 
        #region ClsTriggered_order Class
        /// <summary>
        /// this class is used to represent a record from the triggered_order table 
        /// implements insert and update statements for the triggered_order table
        /// </summary>
        /// 
        public partial class ClsTriggered_order
        {
            /// <summary>
            /// Generate SqlServer triggered_order table Insert statement
            /// and triggered_order table parameters.
            /// Add the statement and parameters to the passed on ArrayLists.
            /// Field wasn't updated if it wasn't changed.
            /// </summary>
            public bool AddSqlCommands(
                                        ref ArrayList transactions,
                                        ref ArrayList parameters)
            {
                //generate the insert sql query
                const string sqlInsertStatement = "INSERT INTO [triggered_order] ({0}) VALUES ({1})";
                // Column names and their matching @-placeholders are built in step, each followed
                // by a comma; for a record with only order_id and order_price changed they end as
                // "order_id,order_price," and "@order_id,@order_price,".
                string sColumnList = "";
                string sValueList =  "";

                // Scratch variables reused by every audited column below; each new lookup and log
                // replaces these references, while the log objects themselves stay reachable
                // through AuditLogs.
                ClsValdaren_db1.ClsAudit_logs log;
                ClsValdaren_db1.ClsAudit_actions actrec;

                // Audit entries are collected here rather than queued at once, so they reach the
                // transaction list only after the insert itself and only if an insert is actually
                // built.
                ArrayList AuditLogs = new ArrayList();
                // One inner list of SqlParameter objects for this single insert; it is added as
                // one element of the caller's parameters list, not merged into it.
                ArrayList sqlParameters = new ArrayList();

                // The audit lookups, parameter building and queuing all run inside this try, so a
                // failure in any of them makes the method return false, or rethrow in
                // exception-debug mode.
                try
                {
                    // Each column follows the same pattern: only a changed value contributes a
                    // column name, a placeholder and a parameter, so unchanged columns are left
                    // out of the insert and get whatever the table supplies for missing columns.
                    // The value is passed through ToString(), so the parameter is bound as text
                    // and the server converts it to the column type.
                    if (order_id_changed)
                    {
                        sColumnList += "order_id,";
                        sValueList += "@order_id,";
                        sqlParameters.Add(new SqlParameter("@order_id", order_id.ToString()));
                        // An audit entry is made only when the global audit switch, the switch for
                        // this table and the switch for this column are all on; with any of them
                        // off the column is still inserted but not logged.
                        if (order_id_changed)
                            if (audit)
                                if (audit_triggered_order)
                                    if (audit_order_id)
                                    {
                                        actrec = new ClsValdaren_db1.ClsAudit_actions();
                                        // The action record is looked up by table and column name
                                        // and handed back through the out argument; its act_key is
                                        // what ties the log entry to this column.
                                        actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='order_id'", out actrec);
                                        log = new ClsValdaren_db1.ClsAudit_logs();
                                        log.log_act_key = actrec.act_key;
                                        // Insert is the action type for every log made in this
                                        // method, and only a new value is recorded because an
                                        // inserted row has no earlier value.
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert; /*added*/
                                        log.log_new_value = order_id.ToString();
                                        log.log_user_id = auditUserId;
                                        // Each log takes its own DateTime.Now, so the entries for
                                        // one insert can carry slightly different times.
                                        log.log_time = DateTime.Now;
                                        AuditLogs.Add(log);
                                    }
                    }
                    // order_branch and order_sequential are the pair the two delete methods filter
                    // on; here they are inserted only when their change flags are set, exactly
                    // like every other column.
                    if (order_branch_changed)
                    {
                        sColumnList += "order_branch,";
                        sValueList += "@order_branch,";
                        sqlParameters.Add(new SqlParameter("@order_branch", order_branch.ToString()));
                        if (order_branch_changed)
                            if (audit)
                                if (audit_triggered_order)
                                    if (audit_order_branch)
                                    {
                                        actrec = new ClsValdaren_db1.ClsAudit_actions();
                                        actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='order_branch'", out actrec);
                                        log = new ClsValdaren_db1.ClsAudit_logs();
                                        log.log_act_key = actrec.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert; /*added*/
                                        log.log_new_value = order_branch.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        AuditLogs.Add(log);
                                    }
                    }
                    if (order_sequential_changed)
                    {
                        sColumnList += "order_sequential,";
                        sValueList += "@order_sequential,";
                        sqlParameters.Add(new SqlParameter("@order_sequential", order_sequential.ToString()));
                        if (order_sequential_changed)
                            if (audit)
                                if (audit_triggered_order)
                                    if (audit_order_sequential)
                                    {
                                        actrec = new ClsValdaren_db1.ClsAudit_actions();
                                        actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='order_sequential'", out actrec);
                                        log = new ClsValdaren_db1.ClsAudit_logs();
                                        log.log_act_key = actrec.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert; /*added*/
                                        log.log_new_value = order_sequential.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        AuditLogs.Add(log);
                                    }
                    }
                    if (order_client_changed)
                    {
                        sColumnList += "order_client,";
                        sValueList += "@order_client,";
                        sqlParameters.Add(new SqlParameter("@order_client", order_client.ToString()));
                        if (order_client_changed)
                            if (audit)
                                if (audit_triggered_order)
                                    if (audit_order_client)
                                    {
                                        actrec = new ClsValdaren_db1.ClsAudit_actions();
                                        actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='order_client'", out actrec);
                                        log = new ClsValdaren_db1.ClsAudit_logs();
                                        log.log_act_key = actrec.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert; /*added*/
                                        log.log_new_value = order_client.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        AuditLogs.Add(log);
                                    }
                    }
                    // Each column's audit switch is read on its own, so any subset of the inserted
                    // columns may end up logged.
                    if (order_status_changed)
                    {
                        sColumnList += "order_status,";
                        sValueList += "@order_status,";
                        sqlParameters.Add(new SqlParameter("@order_status", order_status.ToString()));
                        if (order_status_changed)
                            if (audit)
                                if (audit_triggered_order)
                                    if (audit_order_status)
                                    {
                                        actrec = new ClsValdaren_db1.ClsAudit_actions();
                                        actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='order_status'", out actrec);
                                        log = new ClsValdaren_db1.ClsAudit_logs();
                                        log.log_act_key = actrec.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert; /*added*/
                                        log.log_new_value = order_status.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        AuditLogs.Add(log);
                                    }
                    }
                    if (order_date_changed)
                    {
                        sColumnList += "order_date,";
                        sValueList += "@order_date,";
                        sqlParameters.Add(new SqlParameter("@order_date", order_date.ToString()));
                        if (order_date_changed)
                            if (audit)
                                if (audit_triggered_order)
                                    if (audit_order_date)
                                    {
                                        actrec = new ClsValdaren_db1.ClsAudit_actions();
                                        actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='order_date'", out actrec);
                                        log = new ClsValdaren_db1.ClsAudit_logs();
                                        log.log_act_key = actrec.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert; /*added*/
                                        log.log_new_value = order_date.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        AuditLogs.Add(log);
                                    }
                    }
                    if (order_discount_changed)
                    {
                        sColumnList += "order_discount,";
                        sValueList += "@order_discount,";
                        sqlParameters.Add(new SqlParameter("@order_discount", order_discount.ToString()));
                        if (order_discount_changed)
                            if (audit)
                                if (audit_triggered_order)
                                    if (audit_order_discount)
                                    {
                                        actrec = new ClsValdaren_db1.ClsAudit_actions();
                                        actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='order_discount'", out actrec);
                                        log = new ClsValdaren_db1.ClsAudit_logs();
                                        log.log_act_key = actrec.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert; /*added*/
                                        log.log_new_value = order_discount.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        AuditLogs.Add(log);
                                    }
                    }
                    if (order_price_changed)
                    {
                        sColumnList += "order_price,";
                        sValueList += "@order_price,";
                        sqlParameters.Add(new SqlParameter("@order_price", order_price.ToString()));
                        if (order_price_changed)
                            if (audit)
                                if (audit_triggered_order)
                                    if (audit_order_price)
                                    {
                                        actrec = new ClsValdaren_db1.ClsAudit_actions();
                                        actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='order_price'", out actrec);
                                        log = new ClsValdaren_db1.ClsAudit_logs();
                                        log.log_act_key = actrec.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert; /*added*/
                                        log.log_new_value = order_price.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        AuditLogs.Add(log);
                                    }
                    }
                    // Modified_Rows follows the same pattern, but it is the only value here
                    // treated as possibly null.
                    if (Modified_Rows_changed)
                    {
                        sColumnList += "Modified_Rows,";
                        sValueList += "@Modified_Rows,";
                        // A null Modified_Rows is replaced by an empty string, so through this
                        // path the inserted column receives '' and never NULL.
                        sqlParameters.Add(new SqlParameter("@Modified_Rows", Modified_Rows ?? ""));
                        if (Modified_Rows_changed)
                            if (audit)
                                if (audit_triggered_order)
                                    if (audit_Modified_Rows)
                                    {
                                        actrec = new ClsValdaren_db1.ClsAudit_actions();
                                        actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='Modified_Rows'", out actrec);
                                        log = new ClsValdaren_db1.ClsAudit_logs();
                                        log.log_act_key = actrec.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert; /*added*/
                                        // The audit log records the same substitution, so a null
                                        // Modified_Rows appears in the log as an empty new value.
                                        log.log_new_value =  Modified_Rows ?? "";
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        AuditLogs.Add(log);
                                    }
                    }

                    //if the insert command doesn't have any columns, then return.
                    if (sColumnList == "")
                        return true;

                    //remove the trailing ','
                    sColumnList = sColumnList.Substring(0, sColumnList.Length - 1);
                    // Both lists end with exactly one extra comma whenever they are non-empty, so
                    // dropping the last character of each is enough; with order_id and order_price
                    // changed the statement becomes INSERT INTO [triggered_order]
                    // (order_id,order_price) VALUES (@order_id,@order_price).
                    sValueList = sValueList.Substring(0, sValueList.Length - 1);

                    //assemble the sql insert statement
                    string sqlCommand = string.Format(sqlInsertStatement, sColumnList, sValueList);

                    //add the sql statement to the sql transactions arraylist
                    transactions.Add(sqlCommand);

                    //add the inner parameters arraylist to the outer parameters arraylist
                    parameters.Add(sqlParameters);

                    //update the old values with the current values
                    oldData.order_id = order_id;
                    // These assignments copy every current value into oldData, changed or not, as
                    // soon as the insert is queued; the command has not run yet, so oldData
                    // reflects what was queued rather than what the database confirmed.
                    oldData.order_branch = order_branch;
                    oldData.order_sequential = order_sequential;
                    oldData.order_client = order_client;
                    oldData.order_status = order_status;
                    oldData.order_date = order_date;
                    oldData.order_discount = order_discount;
                    oldData.order_price = order_price;
                    oldData.Modified_Rows = Modified_Rows;
                    //make sure that we don't update the fields again

                    ResetChangesFlags();

                    // Replication needs both the static switch on ClsValdaren_db1 and this
                    // record's own switch. The replicated copy is appended after the insert and
                    // before the audit commands, and the parameterised call hands over the same
                    // inner parameter list object that the insert uses.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (sqlParameters.Count == 0)
                                ClsValdaren_db1.ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
                            else
                                ClsValdaren_db1.ReplicateSqlCommands(sqlCommand, sqlParameters, ref transactions, ref parameters);

                    // Each audit log appends its own commands to the same two lists, so in the
                    // caller's batch they run after the row insert and any replicated copy.
                    foreach (ClsValdaren_db1.ClsAudit_logs logr in AuditLogs)
                        logr.AddSqlCommands(ref transactions, ref parameters);

                    // Reaching here means the insert is queued, and any replicated copy and audit
                    // entries were appended after it in the same lists.
                    return true;
                }
                catch (Exception ex)
                {
                    // In debug mode the exception text is shown in a message box, which waits for
                    // the user before the method goes on to the checks below.
                    if (debugMode)
                        MessageBox.Show(ex.Message);

                    // With exception-debug mode on, the exception leaves the method instead of
                    // turning into a false return.
                    if (debugExceptionsMode)
                        throw ex;

                    // Without a rethrow, false is the only failure signal; anything appended to
                    // transactions or parameters before the exception stays in those lists.
                    return false;
                }
            }// function AddSqlCommands ends

            /// <summary>
            /// delete the record whose triggered_order PRIMARY KEY equals the triggered_order object PRIMARY KEY 
            /// </summary>
            /// <returns></returns>
            public bool Delete()
            {
                // Delete runs its statement at once through sqlEngine, unlike the two methods that
                // only queue commands, and it writes its audit logs directly with Add().
                ClsValdaren_db1.ClsAudit_actions actrec;
                ClsValdaren_db1.ClsAudit_logs log;

                // auditId stays 0, so every delete log entry made here carries 0 as its
                // log_rec_id.
                long auditId = 0;
                ArrayList AuditLogs = new ArrayList();
                // Delete logs are gathered for each column whose three audit switches are on,
                // regardless of change flags, because the whole row is removed. These lookups sit
                // outside the try block, so a failure here leaves Delete as an exception whatever
                // the debug flags are.
                if (audit)
                    if (audit_triggered_order)
                        if (audit_order_id)
                        {
                            actrec = new ClsValdaren_db1.ClsAudit_actions();
                            actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='order_id'", out actrec);
                            log = new ClsValdaren_db1.ClsAudit_logs();
                            log.log_act_key = actrec.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            // A removed value has no new value, so log_new_value is the empty
                            // string; no old value is set on the log.
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = auditId;
                            AuditLogs.Add(log);
                        }
                if (audit)
                    if (audit_triggered_order)
                        if (audit_order_branch)
                        {
                            actrec = new ClsValdaren_db1.ClsAudit_actions();
                            actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='order_branch'", out actrec);
                            log = new ClsValdaren_db1.ClsAudit_logs();
                            log.log_act_key = actrec.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = auditId;
                            AuditLogs.Add(log);
                        }
                if (audit)
                    if (audit_triggered_order)
                        if (audit_order_sequential)
                        {
                            actrec = new ClsValdaren_db1.ClsAudit_actions();
                            actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='order_sequential'", out actrec);
                            log = new ClsValdaren_db1.ClsAudit_logs();
                            log.log_act_key = actrec.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = auditId;
                            AuditLogs.Add(log);
                        }
                if (audit)
                    if (audit_triggered_order)
                        if (audit_order_client)
                        {
                            actrec = new ClsValdaren_db1.ClsAudit_actions();
                            actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='order_client'", out actrec);
                            log = new ClsValdaren_db1.ClsAudit_logs();
                            log.log_act_key = actrec.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = auditId;
                            AuditLogs.Add(log);
                        }
                if (audit)
                    if (audit_triggered_order)
                        if (audit_order_status)
                        {
                            actrec = new ClsValdaren_db1.ClsAudit_actions();
                            actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='order_status'", out actrec);
                            log = new ClsValdaren_db1.ClsAudit_logs();
                            log.log_act_key = actrec.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = auditId;
                            AuditLogs.Add(log);
                        }
                if (audit)
                    if (audit_triggered_order)
                        if (audit_order_date)
                        {
                            actrec = new ClsValdaren_db1.ClsAudit_actions();
                            actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='order_date'", out actrec);
                            log = new ClsValdaren_db1.ClsAudit_logs();
                            log.log_act_key = actrec.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = auditId;
                            AuditLogs.Add(log);
                        }
                if (audit)
                    if (audit_triggered_order)
                        if (audit_order_discount)
                        {
                            actrec = new ClsValdaren_db1.ClsAudit_actions();
                            actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='order_discount'", out actrec);
                            log = new ClsValdaren_db1.ClsAudit_logs();
                            log.log_act_key = actrec.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = auditId;
                            AuditLogs.Add(log);
                        }
                if (audit)
                    if (audit_triggered_order)
                        if (audit_order_price)
                        {
                            actrec = new ClsValdaren_db1.ClsAudit_actions();
                            actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='order_price'", out actrec);
                            log = new ClsValdaren_db1.ClsAudit_logs();
                            log.log_act_key = actrec.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = auditId;
                            AuditLogs.Add(log);
                        }
                // Modified_Rows is logged on delete through its audit switch alone; its current
                // value is never read for the log.
                if (audit)
                    if (audit_triggered_order)
                        if (audit_Modified_Rows)
                        {
                            actrec = new ClsValdaren_db1.ClsAudit_actions();
                            actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='Modified_Rows'", out actrec);
                            log = new ClsValdaren_db1.ClsAudit_logs();
                            log.log_act_key = actrec.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = auditId;
                            AuditLogs.Add(log);
                        }

                //generate the delete sql query
                string deleteSql = "DELETE FROM [triggered_order] WHERE " +
                                "order_branch='" + this.order_branch.ToString().Replace("'", "''") + "' AND " +
                                "order_sequential='" + this.order_sequential.ToString().Replace("'", "''") + "' AND ";

                // Each key value is embedded as a quoted literal with any single quote doubled, so
                // ab'c becomes 'ab''c'. The clause is built with a trailing " AND " and its last
                // five characters are cut off; for branch 3 and sequential 7 the text ends with
                // order_branch='3' AND order_sequential='7'.
                deleteSql = deleteSql.Substring(0, deleteSql.Length - 5);


                // If NonQueryCommand reports false, a generic exception is thrown so that this
                // failure takes the same catch path as any other error.
                try
                {
                    //execute the sql query 
                    if (ClsValdaren_db1.sqlEngine.NonQueryCommand(deleteSql) == false)
                        throw new Exception("Error in Delete function");

                    //make sure that we don't update the fields again
                    ResetChangesFlags();

                    // Replication receives the finished SQL text with its literals, since this
                    // path has no parameter list, and it happens only after the local delete
                    // succeeded and the change flags were cleared.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            ClsValdaren_db1.Replicate(deleteSql);

                    // Audit rows are written only after the delete succeeded; an exception from
                    // the delete skips this loop, so a failed delete produces no audit entries.
                    foreach (ClsValdaren_db1.ClsAudit_logs logr in AuditLogs)
                    {
                        // DoEvents lets the Windows Forms message loop process pending messages
                        // between audit writes, so the user interface keeps responding during a
                        // long run of logs.
                        Application.DoEvents();
                        logr.Add();
                    }

                    // true means the delete reported success and every audit Add call returned
                    // without throwing.
                    return true;
                }
                catch (Exception ex)
                {
                    // The catch block behaves as in AddSqlCommands: a message box in debug mode,
                    // then an optional rethrow.
                    if (debugMode)
                        MessageBox.Show(ex.Message);

                    if (debugExceptionsMode)
                        throw ex;

                    // false covers both a failed delete and a failure while writing audit logs; in
                    // the second case the row has already been removed.
                    return false;
                }

            }// function Delete ends
             /// <summary>
             /// delete the record whose triggered_order PRIMARY KEY equals the triggered_order object PRIMARY KEY 
             /// </summary>
             /// <returns></returns>
            public bool DeleteSqlCommands(
                                            ref ArrayList transactions,
                                            ref ArrayList parameters)
            {
                // Builds the same delete as Delete but only queues it, with the key values bound
                // as parameters instead of embedded literals; nothing reaches the database until
                // the caller runs the batch.
                ClsValdaren_db1.ClsAudit_actions actrec;
                ClsValdaren_db1.ClsAudit_logs log;

                // auditId stays 0 here too, so each queued delete log carries 0 as its log_rec_id.
                long auditId = 0;
                ArrayList AuditLogs = new ArrayList();
                // Audit logs are built as in Delete, before the command and outside the try block,
                // so a failed lookup propagates as an exception instead of a false return.
                if (audit)
                    if (audit_triggered_order)
                        if (audit_order_id)
                        {
                            actrec = new ClsValdaren_db1.ClsAudit_actions();
                            actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='order_id'", out actrec);
                            log = new ClsValdaren_db1.ClsAudit_logs();
                            log.log_act_key = actrec.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = auditId;
                            AuditLogs.Add(log);
                        }
                if (audit)
                    if (audit_triggered_order)
                        if (audit_order_branch)
                        {
                            actrec = new ClsValdaren_db1.ClsAudit_actions();
                            actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='order_branch'", out actrec);
                            log = new ClsValdaren_db1.ClsAudit_logs();
                            log.log_act_key = actrec.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = auditId;
                            AuditLogs.Add(log);
                        }
                if (audit)
                    if (audit_triggered_order)
                        if (audit_order_sequential)
                        {
                            actrec = new ClsValdaren_db1.ClsAudit_actions();
                            actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='order_sequential'", out actrec);
                            log = new ClsValdaren_db1.ClsAudit_logs();
                            log.log_act_key = actrec.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = auditId;
                            AuditLogs.Add(log);
                        }
                if (audit)
                    if (audit_triggered_order)
                        if (audit_order_client)
                        {
                            actrec = new ClsValdaren_db1.ClsAudit_actions();
                            actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='order_client'", out actrec);
                            log = new ClsValdaren_db1.ClsAudit_logs();
                            log.log_act_key = actrec.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = auditId;
                            AuditLogs.Add(log);
                        }
                if (audit)
                    if (audit_triggered_order)
                        if (audit_order_status)
                        {
                            actrec = new ClsValdaren_db1.ClsAudit_actions();
                            actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='order_status'", out actrec);
                            log = new ClsValdaren_db1.ClsAudit_logs();
                            log.log_act_key = actrec.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = auditId;
                            AuditLogs.Add(log);
                        }
                if (audit)
                    if (audit_triggered_order)
                        if (audit_order_date)
                        {
                            actrec = new ClsValdaren_db1.ClsAudit_actions();
                            actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='order_date'", out actrec);
                            log = new ClsValdaren_db1.ClsAudit_logs();
                            log.log_act_key = actrec.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = auditId;
                            AuditLogs.Add(log);
                        }
                if (audit)
                    if (audit_triggered_order)
                        if (audit_order_discount)
                        {
                            actrec = new ClsValdaren_db1.ClsAudit_actions();
                            actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='order_discount'", out actrec);
                            log = new ClsValdaren_db1.ClsAudit_logs();
                            log.log_act_key = actrec.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = auditId;
                            AuditLogs.Add(log);
                        }
                if (audit)
                    if (audit_triggered_order)
                        if (audit_order_price)
                        {
                            actrec = new ClsValdaren_db1.ClsAudit_actions();
                            actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='order_price'", out actrec);
                            log = new ClsValdaren_db1.ClsAudit_logs();
                            log.log_act_key = actrec.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = auditId;
                            AuditLogs.Add(log);
                        }
                // As in Delete, the Modified_Rows log depends only on its audit switches, not on
                // the column's value or change flag.
                if (audit)
                    if (audit_triggered_order)
                        if (audit_Modified_Rows)
                        {
                            actrec = new ClsValdaren_db1.ClsAudit_actions();
                            actrec.GetRecord("act_table_name='triggered_order' AND act_column_name='Modified_Rows'", out actrec);
                            log = new ClsValdaren_db1.ClsAudit_logs();
                            log.log_act_key = actrec.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = DateTime.Now;
                            log.log_rec_id = auditId;
                            AuditLogs.Add(log);
                        }

                //generate the delete sql query
                string deleteSql = "DELETE FROM [triggered_order] WHERE " +
                                "order_branch=@order_branch AND " +
                                "order_sequential=@order_sequential AND ";

                // Cutting the last five characters removes the trailing " AND ", leaving WHERE
                // order_branch=@order_branch AND order_sequential=@order_sequential.
                deleteSql = deleteSql.Substring(0, deleteSql.Length - 5);

                // The parameter names must match the placeholders in deleteSql exactly, and they are
                // sent as strings.
                ArrayList sqlParameters = new ArrayList();
                sqlParameters.Add(new SqlParameter("@order_branch", this.order_branch.ToString()));
                sqlParameters.Add(new SqlParameter("@order_sequential", this.order_sequential.ToString()));


                // Unlike Delete, no change flags are reset here, so pending edits on this object
                // stay flagged after the delete is queued.
                try
                {
                    // The delete text and its parameter list are appended one after the other,
                    // which keeps them at matching positions in the two lists.
                    transactions.Add(deleteSql);

                    parameters.Add(sqlParameters);

                    // The replicated copy is queued right after the delete and receives the same
                    // parameter list object.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            ClsValdaren_db1.ReplicateSqlCommands(deleteSql, sqlParameters, ref transactions, ref parameters);

                    // Audit log commands come last, so in the batch they follow the delete and any
                    // replicated copy.
                    foreach (ClsValdaren_db1.ClsAudit_logs logr in AuditLogs)
                        logr.AddSqlCommands(ref transactions, ref parameters);

                    // true only means the commands were queued; whether any row matched the key is
                    // known only when the caller runs the batch.
                    return true;
                }
                catch (Exception ex)
                {
                    // Only the queuing steps reach this catch; an exception here shows a message
                    // box in debug mode before the rethrow check.
                    if (debugMode)
                        MessageBox.Show(ex.Message);

                    if (debugExceptionsMode)
                        throw ex;

                    // false is returned when queuing fails and neither debug flag rethrows;
                    // entries already appended stay in the two lists.
                    return false;
                }

            }// function DeleteSqlCommands ends


        }
        #endregion //ClsTriggered_order
    }
}
