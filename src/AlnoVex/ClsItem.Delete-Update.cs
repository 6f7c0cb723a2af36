/*
 * Builds the SQL that removes or changes one row of the item table, along with per-column audit
 * log entries and optional replication. DeleteSqlCommands runs nothing itself. It appends a DELETE
 * command, any replication commands and the audit log insert commands to two caller-owned lists
 * that are kept index-aligned, so the caller can run them together. Update writes only the columns
 * whose *_changed flags are set, runs the statement through ClsValdaren_db1.sqlEngine, then copies
 * the current values into oldData, resets the change flags, replicates and writes the audit logs.
 * A column is audited only when the global audit switch, the table's audit_item switch and that
 * column's own audit flag are all on. Both methods turn an exception into a false return unless a
 * debug switch asks for a message box or a rethrow.
 */
using System;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsItem
        {

            #region Overrides

            #region DeleteSqlCommands

            /// <summary>
            /// Queues the commands that delete this item row without running them. transactions
            /// receives SQL strings and parameters receives one matching parameter list per string,
            /// so index i of both lists describes one command; both lists must be passed in and
            /// their pairing kept. Returns true once every command has been appended. Returns false
            /// if appending threw and debugExceptionsMode did not rethrow. The audit lookups happen
            /// before the try block, so an exception from them reaches the caller instead of
            /// producing false.
            /// </summary>
            public Boolean DeleteSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
            {
                // Stays false unless the try block runs to its end.
                Boolean retval = false;
                ClsAudit_actions act;
                ClsAudit_logs log;
                // Every audit entry created below points at this id, so all entries from one
                // delete share the same record id.
                long auditRecordId = 0;
                // Audit logs are collected here first and turned into commands only after the
                // DELETE has been queued, so their commands follow it in transactions.
                System.Collections.ArrayList localLogs = new System.Collections.ArrayList();
                String sqlCommand = "";

                // Taken from item_id before any command is built; Update instead uses df_item_id
                // for the same purpose.
                auditRecordId = item_id;

                // A column is logged only when all three switches hold: the global audit flag, the
                // per-table audit_item flag and the column's own flag. If any one is off, that
                // column gets no entry. The blocks below repeat this pattern for each column in a
                // fixed order, so with every switch on one delete yields fifteen log entries.
                if (ClsValdaren_db1.audit) if (audit_item) if (audit_item_id)
                        {
                            act = new ClsAudit_actions();
                            // The action is fetched through the out parameter using a filter on
                            // table and column name; the object created on the line above is
                            // replaced by whatever GetRecord assigns. Its act_key ties the log
                            // entry to this column.
                            act.GetRecord("act_table_name='item' AND act_column_name='item_id'", out act);
                            log = new ClsAudit_logs();
                            log.log_act_key = act.act_key;
                            // A removed row always logs the delete type, whatever the column held.
                            log.log_act_type = (int)ClsAudit_actions.types.delete;
                            log.log_user_id = ClsValdaren_db1.auditUserId;
                            // There is no value after a delete, so the logged value is an empty
                            // string.
                            log.log_new_value = "";
                            // The time is taken when the command list is built, which can be
                            // earlier than when the caller actually runs the commands.
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = auditRecordId;
                            localLogs.Add(log);
                        }


                if (ClsValdaren_db1.audit) if (audit_item) if (audit_item_type)
                        {
                            act = new ClsAudit_actions();
                            // Same pattern for item_type; only the column name in the lookup
                            // filter differs from the block above.
                            act.GetRecord("act_table_name='item' AND act_column_name='item_type'", out act);
                            log = new ClsAudit_logs();
                            log.log_act_key = act.act_key;
                            log.log_act_type = (int)ClsAudit_actions.types.delete;
                            log.log_user_id = ClsValdaren_db1.auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = auditRecordId;
                            localLogs.Add(log);
                        }


                if (ClsValdaren_db1.audit) if (audit_item) if (audit_item_name)
                        {
                            act = new ClsAudit_actions();
                            act.GetRecord("act_table_name='item' AND act_column_name='item_name'", out act);
                            log = new ClsAudit_logs();
                            log.log_act_key = act.act_key;
                            log.log_act_type = (int)ClsAudit_actions.types.delete;
                            log.log_user_id = ClsValdaren_db1.auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = auditRecordId;
                            localLogs.Add(log);
                        }


                if (ClsValdaren_db1.audit) if (audit_item) if (audit_item_cost)
                        {
                            act = new ClsAudit_actions();
                            act.GetRecord("act_table_name='item' AND act_column_name='item_cost'", out act);
                            log = new ClsAudit_logs();
                            log.log_act_key = act.act_key;
                            log.log_act_type = (int)ClsAudit_actions.types.delete;
                            log.log_user_id = ClsValdaren_db1.auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = auditRecordId;
                            localLogs.Add(log);
                        }


                if (ClsValdaren_db1.audit) if (audit_item) if (audit_item_price)
                        {
                            act = new ClsAudit_actions();
                            act.GetRecord("act_table_name='item' AND act_column_name='item_price'", out act);
                            log = new ClsAudit_logs();
                            log.log_act_key = act.act_key;
                            log.log_act_type = (int)ClsAudit_actions.types.delete;
                            log.log_user_id = ClsValdaren_db1.auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = auditRecordId;
                            localLogs.Add(log);
                        }


                if (ClsValdaren_db1.audit) if (audit_item) if (audit_item_dealer_price)
                        {
                            act = new ClsAudit_actions();
                            // In Update, item_dealer_price can be NULL, but here no value is
                            // recorded at all, so its nullability plays no part in the delete log.
                            act.GetRecord("act_table_name='item' AND act_column_name='item_dealer_price'", out act);
                            log = new ClsAudit_logs();
                            log.log_act_key = act.act_key;
                            log.log_act_type = (int)ClsAudit_actions.types.delete;
                            log.log_user_id = ClsValdaren_db1.auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = auditRecordId;
                            localLogs.Add(log);
                        }


                if (ClsValdaren_db1.audit) if (audit_item) if (audit_item_count)
                        {
                            act = new ClsAudit_actions();
                            act.GetRecord("act_table_name='item' AND act_column_name='item_count'", out act);
                            log = new ClsAudit_logs();
                            log.log_act_key = act.act_key;
                            log.log_act_type = (int)ClsAudit_actions.types.delete;
                            log.log_user_id = ClsValdaren_db1.auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = auditRecordId;
                            localLogs.Add(log);
                        }


                if (ClsValdaren_db1.audit) if (audit_item) if (audit_item_supplier)
                        {
                            act = new ClsAudit_actions();
                            act.GetRecord("act_table_name='item' AND act_column_name='item_supplier'", out act);
                            log = new ClsAudit_logs();
                            log.log_act_key = act.act_key;
                            log.log_act_type = (int)ClsAudit_actions.types.delete;
                            log.log_user_id = ClsValdaren_db1.auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = auditRecordId;
                            localLogs.Add(log);
                        }


                if (ClsValdaren_db1.audit) if (audit_item) if (audit_item_active)
                        {
                            act = new ClsAudit_actions();
                            act.GetRecord("act_table_name='item' AND act_column_name='item_active'", out act);
                            log = new ClsAudit_logs();
                            log.log_act_key = act.act_key;
                            log.log_act_type = (int)ClsAudit_actions.types.delete;
                            log.log_user_id = ClsValdaren_db1.auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = auditRecordId;
                            localLogs.Add(log);
                        }


                if (ClsValdaren_db1.audit) if (audit_item) if (audit_item_image)
                        {
                            act = new ClsAudit_actions();
                            // item_image is audited like every other column: delete type, empty
                            // value, same record id.
                            act.GetRecord("act_table_name='item' AND act_column_name='item_image'", out act);
                            log = new ClsAudit_logs();
                            log.log_act_key = act.act_key;
                            log.log_act_type = (int)ClsAudit_actions.types.delete;
                            log.log_user_id = ClsValdaren_db1.auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = auditRecordId;
                            localLogs.Add(log);
                        }


                if (ClsValdaren_db1.audit) if (audit_item) if (audit_item_isGroup)
                        {
                            act = new ClsAudit_actions();
                            act.GetRecord("act_table_name='item' AND act_column_name='item_isGroup'", out act);
                            log = new ClsAudit_logs();
                            log.log_act_key = act.act_key;
                            log.log_act_type = (int)ClsAudit_actions.types.delete;
                            log.log_user_id = ClsValdaren_db1.auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = auditRecordId;
                            localLogs.Add(log);
                        }


                if (ClsValdaren_db1.audit) if (audit_item) if (audit_item_BarCode)
                        {
                            act = new ClsAudit_actions();
                            act.GetRecord("act_table_name='item' AND act_column_name='item_BarCode'", out act);
                            log = new ClsAudit_logs();
                            log.log_act_key = act.act_key;
                            log.log_act_type = (int)ClsAudit_actions.types.delete;
                            log.log_user_id = ClsValdaren_db1.auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = auditRecordId;
                            localLogs.Add(log);
                        }


                if (ClsValdaren_db1.audit) if (audit_item) if (audit_item_Description)
                        {
                            act = new ClsAudit_actions();
                            act.GetRecord("act_table_name='item' AND act_column_name='item_Description'", out act);
                            log = new ClsAudit_logs();
                            log.log_act_key = act.act_key;
                            log.log_act_type = (int)ClsAudit_actions.types.delete;
                            log.log_user_id = ClsValdaren_db1.auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = auditRecordId;
                            localLogs.Add(log);
                        }


                if (ClsValdaren_db1.audit) if (audit_item) if (audit_item_ReorderPoint)
                        {
                            act = new ClsAudit_actions();
                            act.GetRecord("act_table_name='item' AND act_column_name='item_ReorderPoint'", out act);
                            log = new ClsAudit_logs();
                            log.log_act_key = act.act_key;
                            log.log_act_type = (int)ClsAudit_actions.types.delete;
                            log.log_user_id = ClsValdaren_db1.auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = auditRecordId;
                            localLogs.Add(log);
                        }


                if (ClsValdaren_db1.audit) if (audit_item) if (audit_item_Discount)
                        {
                            act = new ClsAudit_actions();
                            act.GetRecord("act_table_name='item' AND act_column_name='item_Discount'", out act);
                            log = new ClsAudit_logs();
                            log.log_act_key = act.act_key;
                            log.log_act_type = (int)ClsAudit_actions.types.delete;
                            log.log_user_id = ClsValdaren_db1.auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = auditRecordId;
                            localLogs.Add(log);
                        }


                // The row is matched on item_id alone, written as a quoted literal. A trailing "
                // AND " is added and then stripped on the next step, the same shape Update uses
                // for its key list.
                sqlCommand = "DELETE FROM [item] WHERE item_id='" + item_id.ToString() + "' AND ";


                // Drops the five characters of the trailing " AND ". For item_id 42, "DELETE FROM
                // [item] WHERE item_id='42' AND " becomes "DELETE FROM [item] WHERE item_id='42'".
                sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);

                try
                {
                    // The DELETE is appended first, so a caller running the list in order removes
                    // the row before any audit insert runs.
                    transactions.Add(sqlCommand);
                    // The DELETE carries its value inline, but it still gets an empty parameter
                    // list so that parameters stays the same length as transactions.
                    parameters.Add(new System.Collections.ArrayList());
                    // Replication is queued only when both the global and this instance's
                    // replicationActive switches are on. ReplicateSqlCommands receives the DELETE
                    // text and both lists by reference, after the DELETE and before any audit
                    // commands.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            ClsValdaren_db1.ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
                    // Each pending log appends its own command and parameter list through
                    // AddSqlCommands, in the column order checked above. Nothing reaches the audit
                    // table until the caller runs the lists.
                    foreach (ClsAudit_logs log2 in localLogs) log2.AddSqlCommands(ref transactions, ref parameters);
                    // Reached only when every append above returned without throwing.
                    retval = true;

                }
                catch (Exception ex)
                {
                    // In debug mode the exception text is shown in a dialog before the rethrow
                    // switch is checked, so both can happen for one failure.
                    if (ClsValdaren_db1.debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    // With debugExceptionsMode on, the exception leaves the method instead of
                    // becoming false. Either way, entries appended before the failure stay in the
                    // caller's lists.
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;
                    retval = false;
                }

                // On false the lists may already hold the DELETE and part of the commands that
                // follow it, so the caller sees a partly built set.
                return retval;

            }
            #endregion DeleteSqlCommands

            #region Update

            /// <summary>Update row in database for this class</summary>
            /// <returns>bool - true if update succeeded </returns>
            public Boolean Update()
            {
                // The SET list and the WHERE clause are appended to this text only after every
                // flagged column has been visited.
                String sqlCommand = "UPDATE [item] SET ";
                ClsAudit_actions act;
                ClsAudit_logs log;
                // Audit logs for changed columns wait here and are written only after the UPDATE
                // has run, so a failed UPDATE logs nothing.
                System.Collections.ArrayList localLogs = new System.Collections.ArrayList();
                long auditRecordId = 0;
                // Holds SqlParameter objects for the text columns that are sent as parameters
                // rather than inlined. Its count later picks the NonQueryCommand and Replicate
                // overloads.
                System.Collections.ArrayList pl = new System.Collections.ArrayList();

                // Audit entries point at df_item_id as it stands when Update runs; the WHERE
                // clause uses the same value.
                auditRecordId = this.df_item_id;


                try
                {
                    // Collects one "column=value," piece per flagged column. An empty result means
                    // no column was flagged.
                    String listFields = "";

                    System.Data.SqlClient.SqlParameter prm;



                    // Only columns whose _changed flag is set enter the SET list; unflagged
                    // columns are not mentioned in the statement at all.
                    if (item_id_changed)
                    {

                        // Non-text columns are written as N'...' literals built from the df_
                        // fields, so the statement itself carries the value.
                        listFields += "item_id=N'" + df_item_id.ToString() + "',";
                        if (ClsValdaren_db1.audit)
                            if (audit_item)
                                if (audit_item_id)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='item' AND act_column_name='item_id'", out act);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    // The log type comes from the values' text. A new value of "0"
                                    // counts as a delete, an old value of "0" as an insert, and
                                    // anything else as an update. For example, item_id going from
                                    // 0 to 17 logs an insert, from 17 to 0 logs a delete, and from
                                    // 0 to 0 logs a delete because the new value is checked first.
                                    if (df_item_id.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.delete;
                                    else if (this.oldData.item_id.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.insert;
                                    else
                                        log.log_act_type = (int)ClsAudit_actions.types.update;
                                    // The logged value is read from the item_id property, while
                                    // the SET piece above used df_item_id.
                                    log.log_new_value = this.item_id.ToString();
                                    log.log_user_id = ClsValdaren_db1.auditUserId;
                                    log.log_rec_id = auditRecordId;
                                    log.log_time = System.DateTime.Now;
                                    localLogs.Add(log);
                                }

                    }

                    if (item_type_changed)
                    {

                        // item_type is written from its plain ToString text, with no culture
                        // argument, unlike the cost and price columns.
                        listFields += "item_type=N'" + df_item_type.ToString() + "',";
                        if (ClsValdaren_db1.audit)
                            if (audit_item)
                                if (audit_item_type)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='item' AND act_column_name='item_type'", out act);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    if (df_item_type.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.delete;
                                    else if (this.oldData.item_type.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.insert;
                                    else
                                        log.log_act_type = (int)ClsAudit_actions.types.update;
                                    log.log_new_value = this.item_type.ToString();
                                    log.log_user_id = ClsValdaren_db1.auditUserId;
                                    log.log_rec_id = auditRecordId;
                                    log.log_time = System.DateTime.Now;
                                    localLogs.Add(log);
                                }

                    }

                    if (item_name_changed)
                    {

                        // item_name is sent as the @item_name parameter instead of being inlined.
                        // A null name becomes an empty string, so this path never sets the column
                        // to NULL.
                        listFields += "item_name=@item_name,";
                        prm = new System.Data.SqlClient.SqlParameter("@item_name", df_item_name ?? "");
                        pl.Add(prm);
                        if (ClsValdaren_db1.audit)
                            if (audit_item)
                                if (audit_item_name)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='item' AND act_column_name='item_name'", out act);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    // For text columns the empty string takes the place of "0".
                                    // Clearing a name logs a delete, and filling an empty one logs
                                    // an insert, so old "" and new "Bolt" gives insert.
                                    if ((df_item_name ?? "") == "")
                                        log.log_act_type = (int)ClsAudit_actions.types.delete;
                                    else if ((this.oldData.item_name ?? "") == "")
                                        log.log_act_type = (int)ClsAudit_actions.types.insert;
                                    else
                                        log.log_act_type = (int)ClsAudit_actions.types.update;
                                    log.log_new_value = this.item_name ?? "";
                                    log.log_user_id = ClsValdaren_db1.auditUserId;
                                    log.log_rec_id = auditRecordId;
                                    log.log_time = System.DateTime.Now;
                                    localLogs.Add(log);
                                }

                    }

                    if (item_cost_changed)
                    {

                        // Uses InvariantCulture so the literal always uses a period as the decimal
                        // separator: 12.5 is written N'12.5' even where the current culture would
                        // print 12,5.
                        listFields += "item_cost=N'" + df_item_cost.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
                        if (ClsValdaren_db1.audit)
                            if (audit_item)
                                if (audit_item_cost)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='item' AND act_column_name='item_cost'", out act);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    // This check uses the current culture's text, unlike the SET
                                    // literal, and only the exact text "0" counts as zero.
                                    if (df_item_cost.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.delete;
                                    else if (this.oldData.item_cost.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.insert;
                                    else
                                        log.log_act_type = (int)ClsAudit_actions.types.update;
                                    log.log_new_value = this.item_cost.ToString();
                                    log.log_user_id = ClsValdaren_db1.auditUserId;
                                    log.log_rec_id = auditRecordId;
                                    log.log_time = System.DateTime.Now;
                                    localLogs.Add(log);
                                }

                    }

                    if (item_price_changed)
                    {

                        // item_price follows the same invariant-culture literal rule as item_cost.
                        listFields += "item_price=N'" + df_item_price.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
                        if (ClsValdaren_db1.audit)
                            if (audit_item)
                                if (audit_item_price)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='item' AND act_column_name='item_price'", out act);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    if (df_item_price.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.delete;
                                    else if (this.oldData.item_price.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.insert;
                                    else
                                        log.log_act_type = (int)ClsAudit_actions.types.update;
                                    log.log_new_value = this.item_price.ToString();
                                    log.log_user_id = ClsValdaren_db1.auditUserId;
                                    log.log_rec_id = auditRecordId;
                                    log.log_time = System.DateTime.Now;
                                    localLogs.Add(log);
                                }

                    }

                    if (item_dealer_price_changed)
                    {

                        // A null dealer price writes the bare keyword NULL; otherwise the
                        // invariant text of its Value is quoted. So 4.75 gives
                        // item_dealer_price=N'4.75', and null gives item_dealer_price=NULL.
                        listFields += "item_dealer_price=" + (df_item_dealer_price == null ? "NULL" : "N'" + df_item_dealer_price.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'") + ",";
                        if (ClsValdaren_db1.audit)
                            if (audit_item)
                                if (audit_item_dealer_price)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='item' AND act_column_name='item_dealer_price'", out act);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    // A null nullable value prints as an empty string, not "0".
                                    // Clearing the dealer price to null therefore logs an insert
                                    // or an update, never a delete.
                                    if (df_item_dealer_price.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.delete;
                                    else if (this.oldData.item_dealer_price.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.insert;
                                    else
                                        log.log_act_type = (int)ClsAudit_actions.types.update;
                                    log.log_new_value = this.item_dealer_price.ToString();
                                    log.log_user_id = ClsValdaren_db1.auditUserId;
                                    log.log_rec_id = auditRecordId;
                                    log.log_time = System.DateTime.Now;
                                    localLogs.Add(log);
                                }

                    }

                    if (item_count_changed)
                    {

                        // item_count is inlined from its plain ToString text, like item_type.
                        listFields += "item_count=N'" + df_item_count.ToString() + "',";
                        if (ClsValdaren_db1.audit)
                            if (audit_item)
                                if (audit_item_count)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='item' AND act_column_name='item_count'", out act);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    if (df_item_count.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.delete;
                                    else if (this.oldData.item_count.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.insert;
                                    else
                                        log.log_act_type = (int)ClsAudit_actions.types.update;
                                    log.log_new_value = this.item_count.ToString();
                                    log.log_user_id = ClsValdaren_db1.auditUserId;
                                    log.log_rec_id = auditRecordId;
                                    log.log_time = System.DateTime.Now;
                                    localLogs.Add(log);
                                }

                    }

                    if (item_supplier_changed)
                    {

                        // item_supplier is inlined from its plain ToString text as well.
                        listFields += "item_supplier=N'" + df_item_supplier.ToString() + "',";
                        if (ClsValdaren_db1.audit)
                            if (audit_item)
                                if (audit_item_supplier)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='item' AND act_column_name='item_supplier'", out act);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    if (df_item_supplier.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.delete;
                                    else if (this.oldData.item_supplier.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.insert;
                                    else
                                        log.log_act_type = (int)ClsAudit_actions.types.update;
                                    log.log_new_value = this.item_supplier.ToString();
                                    log.log_user_id = ClsValdaren_db1.auditUserId;
                                    log.log_rec_id = auditRecordId;
                                    log.log_time = System.DateTime.Now;
                                    localLogs.Add(log);
                                }

                    }

                    if (item_active_changed)
                    {

                        // item_active is quoted from its ToString text. The delete, insert or
                        // update choice below depends on whether that text is exactly "0".
                        listFields += "item_active=N'" + df_item_active.ToString() + "',";
                        if (ClsValdaren_db1.audit)
                            if (audit_item)
                                if (audit_item_active)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='item' AND act_column_name='item_active'", out act);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    if (df_item_active.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.delete;
                                    else if (this.oldData.item_active.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.insert;
                                    else
                                        log.log_act_type = (int)ClsAudit_actions.types.update;
                                    log.log_new_value = this.item_active.ToString();
                                    log.log_user_id = ClsValdaren_db1.auditUserId;
                                    log.log_rec_id = auditRecordId;
                                    log.log_time = System.DateTime.Now;
                                    localLogs.Add(log);
                                }

                    }

                    if (item_image_changed)
                    {

                        // item_image, item_isGroup and item_BarCode share one rule: a null df_
                        // field writes NULL, and any other value writes a quoted literal of its
                        // text.
                        listFields += "item_image=" + (df_item_image == null ? "NULL" : "N'" + df_item_image.ToString() + "'") + ",";
                        if (ClsValdaren_db1.audit)
                            if (audit_item)
                                if (audit_item_image)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='item' AND act_column_name='item_image'", out act);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    if (df_item_image.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.delete;
                                    else if (this.oldData.item_image.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.insert;
                                    else
                                        log.log_act_type = (int)ClsAudit_actions.types.update;
                                    log.log_new_value = this.item_image.ToString();
                                    log.log_user_id = ClsValdaren_db1.auditUserId;
                                    log.log_rec_id = auditRecordId;
                                    log.log_time = System.DateTime.Now;
                                    localLogs.Add(log);
                                }

                    }

                    if (item_isGroup_changed)
                    {

                        listFields += "item_isGroup=" + (df_item_isGroup == null ? "NULL" : "N'" + df_item_isGroup.ToString() + "'") + ",";
                        if (ClsValdaren_db1.audit)
                            if (audit_item)
                                if (audit_item_isGroup)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='item' AND act_column_name='item_isGroup'", out act);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    if (df_item_isGroup.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.delete;
                                    else if (this.oldData.item_isGroup.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.insert;
                                    else
                                        log.log_act_type = (int)ClsAudit_actions.types.update;
                                    log.log_new_value = this.item_isGroup.ToString();
                                    log.log_user_id = ClsValdaren_db1.auditUserId;
                                    log.log_rec_id = auditRecordId;
                                    log.log_time = System.DateTime.Now;
                                    localLogs.Add(log);
                                }

                    }

                    if (item_BarCode_changed)
                    {

                        listFields += "item_BarCode=" + (df_item_BarCode == null ? "NULL" : "N'" + df_item_BarCode.ToString() + "'") + ",";
                        if (ClsValdaren_db1.audit)
                            if (audit_item)
                                if (audit_item_BarCode)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='item' AND act_column_name='item_BarCode'", out act);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    if (df_item_BarCode.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.delete;
                                    else if (this.oldData.item_BarCode.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.insert;
                                    else
                                        log.log_act_type = (int)ClsAudit_actions.types.update;
                                    log.log_new_value = this.item_BarCode.ToString();
                                    log.log_user_id = ClsValdaren_db1.auditUserId;
                                    log.log_rec_id = auditRecordId;
                                    log.log_time = System.DateTime.Now;
                                    localLogs.Add(log);
                                }

                    }

                    if (item_Description_changed)
                    {

                        // Like item_name, the description goes through a parameter, and null is
                        // sent as an empty string.
                        listFields += "item_Description=@item_Description,";
                        prm = new System.Data.SqlClient.SqlParameter("@item_Description", df_item_Description ?? "");
                        pl.Add(prm);
                        if (ClsValdaren_db1.audit)
                            if (audit_item)
                                if (audit_item_Description)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='item' AND act_column_name='item_Description'", out act);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    // Same empty-string rule as item_name: clearing the
                                    // description logs a delete, and a first non-empty value logs
                                    // an insert.
                                    if ((df_item_Description ?? "") == "")
                                        log.log_act_type = (int)ClsAudit_actions.types.delete;
                                    else if ((this.oldData.item_Description ?? "") == "")
                                        log.log_act_type = (int)ClsAudit_actions.types.insert;
                                    else
                                        log.log_act_type = (int)ClsAudit_actions.types.update;
                                    log.log_new_value = this.item_Description ?? "";
                                    log.log_user_id = ClsValdaren_db1.auditUserId;
                                    log.log_rec_id = auditRecordId;
                                    log.log_time = System.DateTime.Now;
                                    localLogs.Add(log);
                                }

                    }

                    if (item_ReorderPoint_changed)
                    {

                        // item_ReorderPoint is inlined from its plain ToString text.
                        listFields += "item_ReorderPoint=N'" + df_item_ReorderPoint.ToString() + "',";
                        if (ClsValdaren_db1.audit)
                            if (audit_item)
                                if (audit_item_ReorderPoint)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='item' AND act_column_name='item_ReorderPoint'", out act);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    if (df_item_ReorderPoint.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.delete;
                                    else if (this.oldData.item_ReorderPoint.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.insert;
                                    else
                                        log.log_act_type = (int)ClsAudit_actions.types.update;
                                    log.log_new_value = this.item_ReorderPoint.ToString();
                                    log.log_user_id = ClsValdaren_db1.auditUserId;
                                    log.log_rec_id = auditRecordId;
                                    log.log_time = System.DateTime.Now;
                                    localLogs.Add(log);
                                }

                    }

                    if (item_Discount_changed)
                    {

                        // item_Discount uses the invariant culture, like the cost and price
                        // columns.
                        listFields += "item_Discount=N'" + df_item_Discount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
                        if (ClsValdaren_db1.audit)
                            if (audit_item)
                                if (audit_item_Discount)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='item' AND act_column_name='item_Discount'", out act);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    if (df_item_Discount.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.delete;
                                    else if (this.oldData.item_Discount.ToString() == "0")
                                        log.log_act_type = (int)ClsAudit_actions.types.insert;
                                    else
                                        log.log_act_type = (int)ClsAudit_actions.types.update;
                                    log.log_new_value = this.item_Discount.ToString();
                                    log.log_user_id = ClsValdaren_db1.auditUserId;
                                    log.log_rec_id = auditRecordId;
                                    log.log_time = System.DateTime.Now;
                                    localLogs.Add(log);
                                }

                    }

                    // With no flagged column the method returns true at once. No SQL runs, no
                    // audit entries are written, nothing is replicated, and oldData and the change
                    // flags stay as they were.
                    if (listFields == "") return true;

                    sqlCommand += listFields;
                    // Removes the comma left by the last piece. For example,
                    // "item_name=@item_name,item_cost=N'12.5'," ends as
                    // "item_name=@item_name,item_cost=N'12.5'". Every piece ends with a comma, so
                    // this check holds whenever the list is non-empty.
                    if (sqlCommand[sqlCommand.Length - 1] == ',')
                        sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 1);

                    String listPks = " WHERE ";

                    // The row is matched on df_item_id only, with the same " AND " trimming shape
                    // as DeleteSqlCommands.
                    listPks += "item_id='" + df_item_id.ToString() + "' AND ";

                    // Strips the trailing " AND ", leaving " WHERE item_id='17'" for id 17.
                    listPks = listPks.Substring(0, listPks.Length - 5);

                    // For example, changing only the name of item 17 gives "UPDATE [item] SET
                    // item_name=@item_name WHERE item_id='17'" with one entry in pl.
                    sqlCommand += listPks;


                    // With no parameters the text-only overload runs; otherwise pl goes along with
                    // the text. A false result from either is turned into an exception, so the
                    // catch block handles it like any other failure.
                    if (pl.Count == 0)
                        { if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(sqlCommand)) throw new System.Exception("Error in Update function"); }
                    else
                        { if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(sqlCommand, pl)) throw new System.Exception("Error in Update function"); }
                    // Runs only after the UPDATE was accepted. oldData takes the current property
                    // values for all fifteen columns, so the insert-or-update checks on a later
                    // Update compare against these values.
                    oldData.item_id = item_id;
                    oldData.item_type = item_type;
                    oldData.item_name = item_name;
                    oldData.item_cost = item_cost;
                    oldData.item_price = item_price;
                    oldData.item_dealer_price = item_dealer_price;
                    oldData.item_count = item_count;
                    oldData.item_supplier = item_supplier;
                    oldData.item_active = item_active;
                    oldData.item_image = item_image;
                    oldData.item_isGroup = item_isGroup;
                    oldData.item_BarCode = item_BarCode;
                    oldData.item_Description = item_Description;
                    oldData.item_ReorderPoint = item_ReorderPoint;
                    oldData.item_Discount = item_Discount;
                    // Runs after oldData is synced. A failed UPDATE never reaches this point, so
                    // the change state is kept and a retry rebuilds the same statement.
                    ResetChangesFlags();
                    // Replication reuses the exact text and parameter list that ran locally. It
                    // happens only after local success and only when both the global and the
                    // instance replicationActive switches are on.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (pl.Count == 0)
                                ClsValdaren_db1.Replicate(sqlCommand);
                            else
                                ClsValdaren_db1.Replicate(sqlCommand, pl);
                    // Each pending audit log is written with its own Add call, in column order,
                    // after the row and its replication have been handled.
                    foreach (ClsAudit_logs item in localLogs)
                    {
                        // DoEvents lets the WinForms message loop run between audit writes. This
                        // keeps the UI responsive, but UI event handlers may run in the middle of
                        // this loop.
                        System.Windows.Forms.Application.DoEvents();
                        item.Add();
                    }
                    // true is returned whatever the Add calls return, as long as none of them
                    // threw.
                    return true;
                }
                catch (Exception ex)
                {
                    // Every failure ends up here, including the exception raised for a false
                    // NonQueryCommand result.
                    if (ClsValdaren_db1.debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;
                    // If the failure came from the UPDATE itself, oldData and the change flags are
                    // untouched. If it came later, the row is already updated and oldData already
                    // synced, yet false is still returned.
                    return false;
                }
            }
            #endregion Update

            #endregion Overrides
        }
    }
}
