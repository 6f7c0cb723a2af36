/*
 * Queues SQL UPDATE commands for changed triggered_order_items rows and loads rows of
 * triggered_order_items and idregistery into record objects. Each object carries an oldData
 * snapshot and per-column changed flags. The loaders copy every column into both the property and
 * the snapshot, then clear the flags, so a freshly loaded object reports no pending change.
 * UpdateSqlCommands turns the raised flags into one UPDATE string and appends it, plus any
 * replication copy and audit log commands, to lists the caller owns; it sends nothing to the
 * database itself. Static switches on ClsValdaren_db1 and on each class decide whether auditing,
 * replication, message boxes and rethrowing happen.
 */
#pragma warning disable IDE1006 // Naming Styles

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsTriggered_order_items
        {
            #region Database Operation Methods
            /// <summary>
            /// Snapshot of the last loaded or queued values for one triggered_order_items row. The
            /// audit code compares against it to decide between Insert and Update, and
            /// UpdateSqlCommands refreshes it after queuing.
            /// </summary>
            private class OldData
            {
                /// <summary>
                /// Zero defaults match what the loaders store for NULL columns. On a never-loaded
                /// object they make a first non-zero audited value log as Insert, because the old
                /// value's text is "0".
                /// </summary>
                public long ori_order_id = 0;
                public long ori_item_id = 0;
                public long ori_Sequential = 0;
                public int ori_item_count = 0;
                public double ori_item_price = 0;
                /// <summary>
                /// Nullable, because the loaders keep NULL discount and cost columns as null rather
                /// than 0, unlike the other columns.
                /// </summary>
                public double? ori_item_discount = null;
                public double? ori_item_cost = null;
                public short Returned_Item = 0;
                public long ori_Branch_Id = 0;
                public OldData() { }

            }
            /// <summary>
            /// Builds one UPDATE for the columns whose changed flag is set and appends it to
            /// transactions, with its parameter list at the same position in parameters. It then
            /// appends replication commands and audit log inserts in that order. Returns true when
            /// the commands are queued or when nothing changed. Returns false when an exception is
            /// swallowed, or rethrows when debugExceptionsMode is on. The caller must execute the
            /// two lists together for the queued commands to take effect.
            /// </summary>
            public bool UpdateSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
            {
                // Column assignments are appended to this prefix, then the WHERE clause.
                string updateQueryString = "UPDATE [triggered_order_items] SET ";
                ClsAudit_actions auditActionRecord;
                ClsAudit_logs auditLogRecord;
                // Audit log records are collected here and queued only after the UPDATE, so their
                // commands follow it in the caller's lists.
                System.Collections.ArrayList auditRecords = new System.Collections.ArrayList();
                long auditRecordId = 0;
                // Added to parameters beside the UPDATE string so both lists stay index-aligned;
                // its Count also selects the replication overload below.
                System.Collections.ArrayList sqlParameterArray = new System.Collections.ArrayList();
                try
                {
                    // Collects "column=value," fragments in fixed column order. It stays empty
                    // when no flag is raised, which ends the method early.
                    string updates = "";
                    // Only flagged columns are written. The loaders and the end of this method
                    // clear the flags with ResetChangesFlags, so unchanged columns are left out of
                    // the SET list.
                    if (ori_order_id_changed)
                    {
                        // The value comes from the backing field and is inlined as an N'...'
                        // literal that SQL Server converts to the column type. For example, 42
                        // becomes "ori_order_id=N'42',".
                        updates += "ori_order_id=N'" + df_ori_order_id.ToString() + "',";
                        // Three switches must all be true for a log record: the global audit flag,
                        // the static per-table flag, and the per-column flag.
                        if (ClsValdaren_db1.audit)
                            if (audit_triggered_order_items)
                                if (audit_ori_order_id)
                                {
                                    auditActionRecord = new ClsAudit_actions();
                                    // Looks up the audit action row registered for this table and
                                    // column; its act_key links the log entry to that action.
                                    auditActionRecord.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_order_id'", out auditActionRecord);
                                    auditLogRecord = new ClsAudit_logs();
                                    auditLogRecord.log_act_key = auditActionRecord.act_key;
                                    // The action type comes from text comparisons against "0".
                                    // With old 0 and new 15 the type is Insert. With old 15 and
                                    // new 0 it is Delete. With old 15 and new 20 it is Update. The
                                    // new value is tested first, so a change from 0 to 0 logs as
                                    // Delete.
                                    if (df_ori_order_id.ToString() == "0") auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if (oldData.ori_order_id.ToString() == "0") auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    // Only the new value is recorded; the old value from the
                                    // snapshot goes into no field of the log.
                                    auditLogRecord.log_new_value = ori_order_id.ToString();
                                    auditLogRecord.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLogRecord.log_rec_id = auditRecordId;
                                    // Local machine time, taken when the record is built rather
                                    // than when the queued command runs.
                                    auditLogRecord.log_time = System.DateTime.Now;
                                    auditRecords.Add(auditLogRecord);
                                }
                    }
                    if (ori_item_id_changed)
                    {
                        // Same pattern as ori_order_id. Note that ori_item_id is also one of the
                        // four WHERE columns below, which read the current backing value.
                        updates += "ori_item_id=N'" + df_ori_item_id.ToString() + "',";
                        if (ClsValdaren_db1.audit)
                            if (audit_triggered_order_items)
                                if (audit_ori_item_id)
                                {
                                    auditActionRecord = new ClsAudit_actions();
                                    auditActionRecord.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_id'", out auditActionRecord);
                                    auditLogRecord = new ClsAudit_logs();
                                    auditLogRecord.log_act_key = auditActionRecord.act_key;
                                    if (df_ori_item_id.ToString() == "0") auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if (oldData.ori_item_id.ToString() == "0") auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    auditLogRecord.log_new_value = ori_item_id.ToString();
                                    auditLogRecord.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLogRecord.log_rec_id = auditRecordId;
                                    auditLogRecord.log_time = System.DateTime.Now;
                                    auditRecords.Add(auditLogRecord);
                                }
                    }
                    if (ori_Sequential_changed)
                    {
                        // ori_Sequential is also a WHERE key column; the SET and WHERE parts both
                        // use the current df_ value.
                        updates += "ori_Sequential=N'" + df_ori_Sequential.ToString() + "',";
                        if (ClsValdaren_db1.audit)
                            if (audit_triggered_order_items)
                                if (audit_ori_Sequential)
                                {
                                    auditActionRecord = new ClsAudit_actions();
                                    auditActionRecord.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_Sequential'", out auditActionRecord);
                                    auditLogRecord = new ClsAudit_logs();
                                    auditLogRecord.log_act_key = auditActionRecord.act_key;
                                    if (df_ori_Sequential.ToString() == "0") auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if (oldData.ori_Sequential.ToString() == "0") auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    auditLogRecord.log_new_value = ori_Sequential.ToString();
                                    auditLogRecord.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLogRecord.log_rec_id = auditRecordId;
                                    auditLogRecord.log_time = System.DateTime.Now;
                                    auditRecords.Add(auditLogRecord);
                                }
                    }
                    if (ori_item_count_changed)
                    {
                        // The int count is inlined as text, for example 3 gives
                        // "ori_item_count=N'3',".
                        updates += "ori_item_count=N'" + df_ori_item_count.ToString() + "',";
                        if (ClsValdaren_db1.audit)
                            if (audit_triggered_order_items)
                                if (audit_ori_item_count)
                                {
                                    auditActionRecord = new ClsAudit_actions();
                                    auditActionRecord.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_count'", out auditActionRecord);
                                    auditLogRecord = new ClsAudit_logs();
                                    auditLogRecord.log_act_key = auditActionRecord.act_key;
                                    if (df_ori_item_count.ToString() == "0") auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if (oldData.ori_item_count.ToString() == "0") auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    auditLogRecord.log_new_value = ori_item_count.ToString();
                                    auditLogRecord.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLogRecord.log_rec_id = auditRecordId;
                                    auditLogRecord.log_time = System.DateTime.Now;
                                    auditRecords.Add(auditLogRecord);
                                }
                    }
                    if (ori_item_price_changed)
                    {
                        // The double price is inlined through ToString, so 12.5 becomes
                        // "ori_item_price=N'12.5'," under a culture that uses a period as decimal
                        // separator.
                        updates += "ori_item_price=N'" + df_ori_item_price.ToString() + "',";
                        if (ClsValdaren_db1.audit)
                            if (audit_triggered_order_items)
                                if (audit_ori_item_price)
                                {
                                    auditActionRecord = new ClsAudit_actions();
                                    auditActionRecord.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_price'", out auditActionRecord);
                                    auditLogRecord = new ClsAudit_logs();
                                    auditLogRecord.log_act_key = auditActionRecord.act_key;
                                    // A price of 0.0 prints as "0", so setting the price to zero
                                    // is logged as Delete just like the integer columns.
                                    if (df_ori_item_price.ToString() == "0") auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if (oldData.ori_item_price.ToString() == "0") auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    auditLogRecord.log_new_value = ori_item_price.ToString();
                                    auditLogRecord.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLogRecord.log_rec_id = auditRecordId;
                                    auditLogRecord.log_time = System.DateTime.Now;
                                    auditRecords.Add(auditLogRecord);
                                }
                    }
                    if (ori_item_discount_changed)
                    {
                        // A null discount writes an unquoted SQL NULL; any other value is quoted
                        // like the other columns.
                        updates += (df_ori_item_discount == null) ? "ori_item_discount=NULL," : "ori_item_discount=N'" + df_ori_item_discount.ToString() + "',";
                        if (ClsValdaren_db1.audit)
                            if (audit_triggered_order_items)
                                if (audit_ori_item_discount)
                                {
                                    auditActionRecord = new ClsAudit_actions();
                                    auditActionRecord.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_discount'", out auditActionRecord);
                                    auditLogRecord = new ClsAudit_logs();
                                    auditLogRecord.log_act_key = auditActionRecord.act_key;
                                    if (df_ori_item_discount.ToString() == "0") auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if (oldData.ori_item_discount.ToString() == "0") auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    auditLogRecord.log_new_value = ori_item_discount.ToString();
                                    auditLogRecord.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLogRecord.log_rec_id = auditRecordId;
                                    auditLogRecord.log_time = System.DateTime.Now;
                                    auditRecords.Add(auditLogRecord);
                                }
                    }
                    if (ori_item_cost_changed)
                    {
                        // Same null handling as the discount: null becomes NULL, otherwise a
                        // quoted literal.
                        updates += (df_ori_item_cost == null) ? "ori_item_cost=NULL," : "ori_item_cost=N'" + df_ori_item_cost.ToString() + "',";
                        if (ClsValdaren_db1.audit)
                            if (audit_triggered_order_items)
                                if (audit_ori_item_cost)
                                {
                                    auditActionRecord = new ClsAudit_actions();
                                    auditActionRecord.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_cost'", out auditActionRecord);
                                    auditLogRecord = new ClsAudit_logs();
                                    auditLogRecord.log_act_key = auditActionRecord.act_key;
                                    if (df_ori_item_cost.ToString() == "0") auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if (oldData.ori_item_cost.ToString() == "0") auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    auditLogRecord.log_new_value = ori_item_cost.ToString();
                                    auditLogRecord.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLogRecord.log_rec_id = auditRecordId;
                                    auditLogRecord.log_time = System.DateTime.Now;
                                    auditRecords.Add(auditLogRecord);
                                }
                    }
                    if (Returned_Item_changed)
                    {
                        // Returned_Item is a short and also a WHERE key column.
                        updates += "Returned_Item=N'" + df_Returned_Item.ToString() + "',";
                        if (ClsValdaren_db1.audit)
                            if (audit_triggered_order_items)
                                if (audit_Returned_Item)
                                {
                                    auditActionRecord = new ClsAudit_actions();
                                    auditActionRecord.GetRecord("act_table_name='triggered_order_items' AND act_column_name='Returned_Item'", out auditActionRecord);
                                    auditLogRecord = new ClsAudit_logs();
                                    auditLogRecord.log_act_key = auditActionRecord.act_key;
                                    if (df_Returned_Item.ToString() == "0") auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if (oldData.Returned_Item.ToString() == "0") auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    auditLogRecord.log_new_value = Returned_Item.ToString();
                                    auditLogRecord.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLogRecord.log_rec_id = auditRecordId;
                                    auditLogRecord.log_time = System.DateTime.Now;
                                    auditRecords.Add(auditLogRecord);
                                }
                    }
                    if (ori_Branch_Id_changed)
                    {
                        // ori_Branch_Id is the last SET column and the last WHERE key.
                        updates += "ori_Branch_Id=N'" + df_ori_Branch_Id.ToString() + "',";
                        if (ClsValdaren_db1.audit)
                            if (audit_triggered_order_items)
                                if (audit_ori_Branch_Id)
                                {
                                    auditActionRecord = new ClsAudit_actions();
                                    auditActionRecord.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_Branch_Id'", out auditActionRecord);
                                    auditLogRecord = new ClsAudit_logs();
                                    auditLogRecord.log_act_key = auditActionRecord.act_key;
                                    if (df_ori_Branch_Id.ToString() == "0") auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if (oldData.ori_Branch_Id.ToString() == "0") auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else auditLogRecord.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    auditLogRecord.log_new_value = ori_Branch_Id.ToString();
                                    auditLogRecord.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLogRecord.log_rec_id = auditRecordId;
                                    auditLogRecord.log_time = System.DateTime.Now;
                                    auditRecords.Add(auditLogRecord);
                                }
                    }
                    // Nothing changed: no command, no replication and no audit record is queued,
                    // and the lists are returned untouched with success.
                    if (updates == "") return true;
                    updateQueryString += updates;
                    // Each fragment ends with a comma, so this removes the one left by the last
                    // flagged column.
                    if (updateQueryString[updateQueryString.Length - 1] == ',') updateQueryString = updateQueryString.Substring(0, updateQueryString.Length - 1);
                    // The row is matched on ori_item_id, ori_Sequential, Returned_Item and
                    // ori_Branch_Id; ori_order_id is not part of the match.
                    string whereClause = " WHERE ";
                    whereClause += "ori_item_id='" + df_ori_item_id.ToString() + "' AND ";
                    whereClause += "ori_Sequential='" + df_ori_Sequential.ToString() + "' AND ";
                    whereClause += "Returned_Item='" + df_Returned_Item.ToString() + "' AND ";
                    whereClause += "ori_Branch_Id='" + df_ori_Branch_Id.ToString() + "' AND ";
                    // Drops the final " AND " (five characters). For example, "...
                    // ori_Branch_Id='2' AND " becomes "... ori_Branch_Id='2'".
                    whereClause = whereClause.Substring(0, whereClause.Length - 5);
                    updateQueryString += whereClause;
                    // The command and its parameter list are appended as a pair so that index i in
                    // both lists describes the same command.
                    transactions.Add(updateQueryString);
                    parameters.Add(sqlParameterArray);
                    // The snapshot is refreshed only after the audit types were chosen, so the
                    // next call compares against the values just queued.
                    oldData.ori_order_id = ori_order_id;
                    oldData.ori_item_id = ori_item_id;
                    oldData.ori_Sequential = ori_Sequential;
                    oldData.ori_item_count = ori_item_count;
                    oldData.ori_item_price = ori_item_price;
                    oldData.ori_item_discount = ori_item_discount;
                    oldData.ori_item_cost = ori_item_cost;
                    oldData.Returned_Item = Returned_Item;
                    oldData.ori_Branch_Id = ori_Branch_Id;

                    // Clearing the flags means a second call without new edits returns true and
                    // queues nothing.
                    ResetChangesFlags();
                    // Replication needs both the global switch and this class's static
                    // replicationActive; the replicated command is appended right after the
                    // UPDATE.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (sqlParameterArray.Count == 0)
                                ClsValdaren_db1.ReplicateSqlCommands(updateQueryString, ref transactions, ref parameters);
                            else
                                ClsValdaren_db1.ReplicateSqlCommands(updateQueryString, sqlParameterArray, ref transactions, ref parameters);
                    // Each audit record appends its own insert commands after the UPDATE and
                    // replication entries.
                    foreach (ClsValdaren_db1.ClsAudit_logs aRecord in auditRecords)
                    {
                        // Processes pending window messages between records, so this loop runs UI
                        // message handling on the calling thread.
                        System.Windows.Forms.Application.DoEvents();
                        aRecord.AddSqlCommands(ref transactions, ref parameters);
                    }
                    return true;
                }
                catch (System.Exception exc)
                {
                    // With debugMode a message box shows the error. Without debugExceptionsMode
                    // the exception is swallowed and false is returned. Commands appended before
                    // the failure stay in the caller's lists.
                    if (ClsValdaren_db1.debugMode) System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw exc;
                }
                return false;
            }

            #endregion

            /// <summary>
            /// Static, so it switches auditing of this table on or off for every instance at once;
            /// it is on by default.
            /// </summary>
            public static bool audit_triggered_order_items = true;
            /// <summary>
            /// Static per-table replication switch, checked together with the global
            /// ClsValdaren_db1.replicationActive.
            /// </summary>
            public static bool replicationActive = true;

            /// <summary>
            /// Column name strings as used in the SQL of this file, handy for building condition
            /// strings passed to the Functions loaders.
            /// </summary>
            public static class Column_Names
            {
                public static string ori_order_id
                {
                    get { return "ori_order_id"; }
                }
                public static string ori_item_id
                {
                    get { return "ori_item_id"; }
                }
                public static string ori_Sequential
                {
                    get { return "ori_Sequential"; }
                }
                public static string ori_item_count
                {
                    get { return "ori_item_count"; }
                }
                public static string ori_item_price
                {
                    get { return "ori_item_price"; }
                }
                public static string ori_item_discount
                {
                    get { return "ori_item_discount"; }
                }
                public static string ori_item_cost
                {
                    get { return "ori_item_cost"; }
                }
                public static string Returned_Item
                {
                    get { return "Returned_Item"; }
                }
                public static string ori_Branch_Id
                {
                    get { return "ori_Branch_Id"; }
                }
            }
            /// <summary>
            /// Static loaders that turn SELECT results into ClsTriggered_order_items objects with
            /// filled snapshots and cleared flags.
            /// </summary>
            public static class Functions
            {
                /// <summary>
                /// Appends condition verbatim after WHERE, so it must be a complete SQL boolean
                /// expression; an empty one makes invalid SQL and the method returns false. Only
                /// the first row read is used. The out value is null with a true result when
                /// nothing matches, and null with false on a swallowed error. Unlike GetRecords and
                /// GetAll, it opens its own SqlEngine from connectionString.
                /// </summary>
                public static bool GetRecord(string condition, out ClsValdaren_db1.ClsTriggered_order_items triggered_order_items)
                {
                    // Placeholder that is filled from the first row, or replaced by null when the
                    // reader has no row.
                    triggered_order_items = new ClsValdaren_db1.ClsTriggered_order_items();
                    string queryString = "SELECT * FROM [triggered_order_items]";
                    queryString += " WHERE " + condition;
                    GenericDBEngine.SqlEngine sqlEngine;
                    System.Data.SqlClient.SqlDataReader dr;
                    try
                    {
                        sqlEngine = new GenericDBEngine.SqlEngine(ClsValdaren_db1.connectionString);
                        // A false result from ReadData is turned into an exception so the single
                        // catch block handles it.
                        if (!sqlEngine.ReadData(queryString, out dr)) throw new System.Exception("Error in Get function");
                        if (dr.Read())
                        {
                            if (!System.Convert.IsDBNull(dr["ori_order_id"]))
                            {
                                // The column is read through its text form and parsed back, so a
                                // value such as 42 travels as "42".
                                triggered_order_items.ori_order_id = System.Convert.ToInt64(dr["ori_order_id"].ToString());
                            }
                            else
                                triggered_order_items.ori_order_id = 0;

                            // Snapshot set to the loaded value so the audit code treats later
                            // edits as Update unless this value was 0.
                            triggered_order_items.oldData.ori_order_id = triggered_order_items.ori_order_id;

                            if (!System.Convert.IsDBNull(dr["ori_item_id"]))
                            {
                                triggered_order_items.ori_item_id = System.Convert.ToInt64(dr["ori_item_id"].ToString());
                            }
                            else
                                triggered_order_items.ori_item_id = 0;

                            triggered_order_items.oldData.ori_item_id = triggered_order_items.ori_item_id;

                            if (!System.Convert.IsDBNull(dr["ori_Sequential"]))
                            {
                                triggered_order_items.ori_Sequential = System.Convert.ToInt64(dr["ori_Sequential"].ToString());
                            }
                            else
                                triggered_order_items.ori_Sequential = 0;

                            triggered_order_items.oldData.ori_Sequential = triggered_order_items.ori_Sequential;

                            if (!System.Convert.IsDBNull(dr["ori_item_count"]))
                            {
                                triggered_order_items.ori_item_count = System.Convert.ToInt32(dr["ori_item_count"].ToString());
                            }
                            else
                                triggered_order_items.ori_item_count = 0;

                            triggered_order_items.oldData.ori_item_count = triggered_order_items.ori_item_count;

                            if (!System.Convert.IsDBNull(dr["ori_item_price"]))
                            {
                                triggered_order_items.ori_item_price = System.Convert.ToDouble(dr["ori_item_price"].ToString());
                            }
                            else
                                triggered_order_items.ori_item_price = 0;

                            triggered_order_items.oldData.ori_item_price = triggered_order_items.ori_item_price;

                            if (!System.Convert.IsDBNull(dr["ori_item_discount"]))
                            {
                                triggered_order_items.ori_item_discount = System.Convert.ToDouble(dr["ori_item_discount"].ToString());
                            }
                            else
                                triggered_order_items.ori_item_discount = null;

                            triggered_order_items.oldData.ori_item_discount = triggered_order_items.ori_item_discount;

                            if (!System.Convert.IsDBNull(dr["ori_item_cost"]))
                            {
                                triggered_order_items.ori_item_cost = System.Convert.ToDouble(dr["ori_item_cost"].ToString());
                            }
                            else
                                triggered_order_items.ori_item_cost = null;

                            triggered_order_items.oldData.ori_item_cost = triggered_order_items.ori_item_cost;

                            if (!System.Convert.IsDBNull(dr["Returned_Item"]))
                            {
                                triggered_order_items.Returned_Item = System.Convert.ToInt16(dr["Returned_Item"].ToString());
                            }
                            else
                                triggered_order_items.Returned_Item = 0;

                            triggered_order_items.oldData.Returned_Item = triggered_order_items.Returned_Item;

                            if (!System.Convert.IsDBNull(dr["ori_Branch_Id"]))
                            {
                                triggered_order_items.ori_Branch_Id = System.Convert.ToInt64(dr["ori_Branch_Id"].ToString());
                            }
                            else
                                triggered_order_items.ori_Branch_Id = 0;

                            triggered_order_items.oldData.ori_Branch_Id = triggered_order_items.ori_Branch_Id;

                            // Runs after all assignments so the loaded object starts with every
                            // flag lowered and UpdateSqlCommands has nothing to write.
                            triggered_order_items.ResetChangesFlags();
                        }
                        else
                            triggered_order_items = null;
                        dr.Close();
                        return true;
                    }
                    catch (System.Exception exc)
                    {
                        if (ClsValdaren_db1.debugMode) System.Windows.Forms.MessageBox.Show(exc.Message);
                        if (ClsValdaren_db1.debugExceptionsMode) throw exc;
                    }
                    // On a swallowed error the out value is null and the result false.
                    triggered_order_items = null;
                    return false;
                }
                /// <summary>
                /// Loads every row matching condition, one new object per row, in the order the
                /// reader returns them. A query with no matches gives an empty list and true. Uses
                /// the shared ClsValdaren_db1.sqlEngine instead of a new engine.
                /// </summary>
                public static bool GetRecords(string condition, out System.Collections.ArrayList triggered_order_itemsRecords)
                {
                    // Created before the try, so on a swallowed error the caller still gets a list
                    // holding the rows read before the failure.
                    triggered_order_itemsRecords = new System.Collections.ArrayList();
                    ClsValdaren_db1.ClsTriggered_order_items triggered_order_items;
                    string queryString = "SELECT * FROM [triggered_order_items]";
                    queryString += " WHERE " + condition;
                    System.Data.SqlClient.SqlDataReader dr;
                    try
                    {
                        if (!ClsValdaren_db1.sqlEngine.ReadData(queryString, out dr)) throw new System.Exception("Error in Get function");
                        while (dr.Read())
                        {
                            // A fresh object per row, so the list entries share no state.
                            triggered_order_items = new ClsValdaren_db1.ClsTriggered_order_items();
                            if (!System.Convert.IsDBNull(dr["ori_order_id"]))
                            {
                                triggered_order_items.ori_order_id = System.Convert.ToInt64(dr["ori_order_id"].ToString());
                            }
                            else
                                triggered_order_items.ori_order_id = 0;

                            triggered_order_items.oldData.ori_order_id = triggered_order_items.ori_order_id;

                            if (!System.Convert.IsDBNull(dr["ori_item_id"]))
                            {
                                triggered_order_items.ori_item_id = System.Convert.ToInt64(dr["ori_item_id"].ToString());
                            }
                            else
                                triggered_order_items.ori_item_id = 0;

                            triggered_order_items.oldData.ori_item_id = triggered_order_items.ori_item_id;

                            if (!System.Convert.IsDBNull(dr["ori_Sequential"]))
                            {
                                triggered_order_items.ori_Sequential = System.Convert.ToInt64(dr["ori_Sequential"].ToString());
                            }
                            else
                                triggered_order_items.ori_Sequential = 0;

                            triggered_order_items.oldData.ori_Sequential = triggered_order_items.ori_Sequential;

                            if (!System.Convert.IsDBNull(dr["ori_item_count"]))
                            {
                                triggered_order_items.ori_item_count = System.Convert.ToInt32(dr["ori_item_count"].ToString());
                            }
                            else
                                triggered_order_items.ori_item_count = 0;

                            triggered_order_items.oldData.ori_item_count = triggered_order_items.ori_item_count;

                            if (!System.Convert.IsDBNull(dr["ori_item_price"]))
                            {
                                triggered_order_items.ori_item_price = System.Convert.ToDouble(dr["ori_item_price"].ToString());
                            }
                            else
                                triggered_order_items.ori_item_price = 0;

                            triggered_order_items.oldData.ori_item_price = triggered_order_items.ori_item_price;

                            if (!System.Convert.IsDBNull(dr["ori_item_discount"]))
                            {
                                triggered_order_items.ori_item_discount = System.Convert.ToDouble(dr["ori_item_discount"].ToString());
                            }
                            else
                                triggered_order_items.ori_item_discount = null;

                            triggered_order_items.oldData.ori_item_discount = triggered_order_items.ori_item_discount;

                            if (!System.Convert.IsDBNull(dr["ori_item_cost"]))
                            {
                                triggered_order_items.ori_item_cost = System.Convert.ToDouble(dr["ori_item_cost"].ToString());
                            }
                            else
                                triggered_order_items.ori_item_cost = null;

                            triggered_order_items.oldData.ori_item_cost = triggered_order_items.ori_item_cost;

                            if (!System.Convert.IsDBNull(dr["Returned_Item"]))
                            {
                                triggered_order_items.Returned_Item = System.Convert.ToInt16(dr["Returned_Item"].ToString());
                            }
                            else
                                triggered_order_items.Returned_Item = 0;

                            triggered_order_items.oldData.Returned_Item = triggered_order_items.Returned_Item;

                            if (!System.Convert.IsDBNull(dr["ori_Branch_Id"]))
                            {
                                triggered_order_items.ori_Branch_Id = System.Convert.ToInt64(dr["ori_Branch_Id"].ToString());
                            }
                            else
                                triggered_order_items.ori_Branch_Id = 0;

                            triggered_order_items.oldData.ori_Branch_Id = triggered_order_items.ori_Branch_Id;

                            // Flags cleared before the object is added, as in GetRecord.
                            triggered_order_items.ResetChangesFlags();
                            triggered_order_itemsRecords.Add(triggered_order_items);
                        }
                        dr.Close();
                        return true;
                    }
                    catch (System.Exception exc)
                    {
                        if (ClsValdaren_db1.debugMode) System.Windows.Forms.MessageBox.Show(exc.Message);
                        if (ClsValdaren_db1.debugExceptionsMode) throw exc;
                    }
                    return false;
                }
                /// <summary>
                /// Same row mapping as GetRecords but with no WHERE clause, so every row of
                /// triggered_order_items is loaded.
                /// </summary>
                public static bool GetAll(out System.Collections.ArrayList triggered_order_itemsRecords)
                {
                    triggered_order_itemsRecords = new System.Collections.ArrayList();
                    ClsValdaren_db1.ClsTriggered_order_items triggered_order_items;
                    string queryString = "SELECT * FROM [triggered_order_items]";
                    System.Data.SqlClient.SqlDataReader dr;
                    try
                    {
                        if (!ClsValdaren_db1.sqlEngine.ReadData(queryString, out dr)) throw new System.Exception("Error in Get function");
                        while (dr.Read())
                        {
                            triggered_order_items = new ClsValdaren_db1.ClsTriggered_order_items();
                            if (!System.Convert.IsDBNull(dr["ori_order_id"]))
                            {
                                triggered_order_items.ori_order_id = System.Convert.ToInt64(dr["ori_order_id"].ToString());
                            }
                            else
                                triggered_order_items.ori_order_id = 0;

                            triggered_order_items.oldData.ori_order_id = triggered_order_items.ori_order_id;

                            if (!System.Convert.IsDBNull(dr["ori_item_id"]))
                            {
                                triggered_order_items.ori_item_id = System.Convert.ToInt64(dr["ori_item_id"].ToString());
                            }
                            else
                                triggered_order_items.ori_item_id = 0;

                            triggered_order_items.oldData.ori_item_id = triggered_order_items.ori_item_id;

                            if (!System.Convert.IsDBNull(dr["ori_Sequential"]))
                            {
                                triggered_order_items.ori_Sequential = System.Convert.ToInt64(dr["ori_Sequential"].ToString());
                            }
                            else
                                triggered_order_items.ori_Sequential = 0;

                            triggered_order_items.oldData.ori_Sequential = triggered_order_items.ori_Sequential;

                            if (!System.Convert.IsDBNull(dr["ori_item_count"]))
                            {
                                triggered_order_items.ori_item_count = System.Convert.ToInt32(dr["ori_item_count"].ToString());
                            }
                            else
                                triggered_order_items.ori_item_count = 0;

                            triggered_order_items.oldData.ori_item_count = triggered_order_items.ori_item_count;

                            if (!System.Convert.IsDBNull(dr["ori_item_price"]))
                            {
                                triggered_order_items.ori_item_price = System.Convert.ToDouble(dr["ori_item_price"].ToString());
                            }
                            else
                                triggered_order_items.ori_item_price = 0;

                            triggered_order_items.oldData.ori_item_price = triggered_order_items.ori_item_price;

                            if (!System.Convert.IsDBNull(dr["ori_item_discount"]))
                            {
                                triggered_order_items.ori_item_discount = System.Convert.ToDouble(dr["ori_item_discount"].ToString());
                            }
                            else
                                triggered_order_items.ori_item_discount = null;

                            triggered_order_items.oldData.ori_item_discount = triggered_order_items.ori_item_discount;

                            if (!System.Convert.IsDBNull(dr["ori_item_cost"]))
                            {
                                triggered_order_items.ori_item_cost = System.Convert.ToDouble(dr["ori_item_cost"].ToString());
                            }
                            else
                                triggered_order_items.ori_item_cost = null;

                            triggered_order_items.oldData.ori_item_cost = triggered_order_items.ori_item_cost;

                            if (!System.Convert.IsDBNull(dr["Returned_Item"]))
                            {
                                triggered_order_items.Returned_Item = System.Convert.ToInt16(dr["Returned_Item"].ToString());
                            }
                            else
                                triggered_order_items.Returned_Item = 0;

                            triggered_order_items.oldData.Returned_Item = triggered_order_items.Returned_Item;

                            if (!System.Convert.IsDBNull(dr["ori_Branch_Id"]))
                            {
                                triggered_order_items.ori_Branch_Id = System.Convert.ToInt64(dr["ori_Branch_Id"].ToString());
                            }
                            else
                                triggered_order_items.ori_Branch_Id = 0;

                            triggered_order_items.oldData.ori_Branch_Id = triggered_order_items.ori_Branch_Id;

                            triggered_order_items.ResetChangesFlags();
                            triggered_order_itemsRecords.Add(triggered_order_items);
                        }
                        dr.Close();
                        if (triggered_order_itemsRecords.Count == 0) triggered_order_items = null;
                        // An empty table still yields a non-null empty list and true.
                        return true;
                    }
                    catch (System.Exception exc)
                    {
                        if (ClsValdaren_db1.debugMode) System.Windows.Forms.MessageBox.Show(exc.Message);
                        if (ClsValdaren_db1.debugExceptionsMode) throw exc;
                    }
                    // On a swallowed error the list keeps the rows added before the failure and
                    // the result is false.
                    return false;
                }

            }
        }

        public partial class ClsIdregistery
        {
            #region Class Members
            /// <summary>
            /// Backing fields for the column properties; each setter also copies its value into
            /// oldData.
            /// </summary>
            private long df_id;
            private long df_start_id;
            private long df_end_id;
            private long df_spare_start;
            private long df_spare_end;
            private string df_table_name;
            private long df_branch_id;

            /// <summary>
            /// Default SELECT for this table, exposed through BasicQueryString.
            /// </summary>
            private string basicQueryString = "SELECT * FROM [idregistery]";

            /// <summary>
            /// SQL queries that DependanciesExist runs in list order; it stops at the first one
            /// that finds data.
            /// </summary>
            public System.Collections.ArrayList relationshipChecks = new System.Collections.ArrayList();

            /// <summary>
            /// One flag per column. The setters of start_id through branch_id raise theirs, and
            /// ResetChangesFlags lowers them all together.
            /// </summary>
            bool id_changed = false;
            bool start_id_changed = false;
            bool end_id_changed = false;
            bool spare_start_changed = false;
            bool spare_end_changed = false;
            bool table_name_changed = false;
            bool branch_id_changed = false;

            /// <summary>
            /// This class's own snapshot type. The setters below keep it equal to the current
            /// values, and GetRecord writes it again explicitly.
            /// </summary>
            OldData oldData = new OldData();

            #endregion

            #region Constructors

            public ClsIdregistery() { }

            /// <summary>
            /// Assigns through the properties, so table_name and branch_id are marked changed on
            /// the new object and the snapshot holds the same three values.
            /// </summary>
            public ClsIdregistery(long id, string table_name, long branch_id)
            {
                this.id = id;
                this.table_name = table_name;
                this.branch_id = branch_id;
            }
            #endregion

            #region Public Properties
            public string BasicQueryString
            {
                get { return basicQueryString; }
                set { basicQueryString = value; }
            }


            /// <summary>
            /// Writes the backing field and the snapshot but raises no changed flag.
            /// </summary>
            public long id
            {
                get { return df_id; }
                set { df_id = value; oldData.id = value; }
            }
            public long start_id
            {
                get { return df_start_id; }
                // Every assignment raises the flag, even when the new value equals the current
                // one.
                set { df_start_id = value; oldData.start_id = value; start_id_changed = true; }
            }
            public long end_id
            {
                get { return df_end_id; }
                set { df_end_id = value; oldData.end_id = value; end_id_changed = true; }
            }
            public long spare_start
            {
                get { return df_spare_start; }
                set { df_spare_start = value; oldData.spare_start = value; spare_start_changed = true; }
            }
            public long spare_end
            {
                get { return df_spare_end; }
                set { df_spare_end = value; oldData.spare_end = value; spare_end_changed = true; }
            }
            public string table_name
            {
                get { return df_table_name; }
                // Acts only when the value differs from the snapshot, and the snapshot tracks the
                // current name. With "orders" stored, assigning "orders" changes nothing and
                // leaves the flag as it was. Assigning "items" updates the field and the snapshot
                // and raises the flag.
                set { if (oldData.table_name != value) { df_table_name = value; oldData.table_name = value; table_name_changed = true; } }
            }
            public long branch_id
            {
                get { return df_branch_id; }
                set { df_branch_id = value; oldData.branch_id = value; branch_id_changed = true; }
            }
            #endregion

            #region Database Operation Methods

            /// <summary>
            /// Returns true when the checks ran, with the out value telling whether any query found
            /// data. It returns true at the first query that finds data, and false when DataExists
            /// fails or an exception is swallowed. With an empty relationshipChecks list the loop
            /// is skipped and the out value keeps its initial true.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                dependancyExists = true;
                try
                {
                    foreach (string cQuery in relationshipChecks)
                    {
                        // If DataExists reports failure the method returns false at once, and the
                        // out value is whatever DataExists left in it.
                        if (!sqlEngine.DataExists(cQuery, out dependancyExists)) return false;
                        if (dependancyExists) return true;
                    }
                    return true;
                }
                catch (System.Exception exc)
                {
                    if (ClsValdaren_db1.debugMode) System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw exc;
                }
                return false;
            }

            #endregion

            #region Generic Methods
            /// <summary>
            /// Returns the table name rather than any field values.
            /// </summary>
            public override string ToString()
            {
                return "idregistery";
            }

            /// <summary>
            /// Called after loading so that values set through the setters do not count as pending
            /// changes.
            /// </summary>
            public void ResetChangesFlags()
            {
                id_changed = false;
                start_id_changed = false;
                end_id_changed = false;
                spare_start_changed = false;
                spare_end_changed = false;
                table_name_changed = false;
                branch_id_changed = false;

            }

            /// <summary>
            /// Reads the next row from a reader the caller opened, advancing it by one row and
            /// leaving it open. It fills a new object rather than this instance. If there is no
            /// row, the out value is null and the result true; on a swallowed error it is null and
            /// false.
            /// </summary>
            public bool GetRecord(System.Data.SqlClient.SqlDataReader dr, out ClsValdaren_db1.ClsIdregistery idregistery)
            {
                idregistery = new ClsValdaren_db1.ClsIdregistery();
                try
                {
                    if (dr.Read())
                    {
                        if (!System.Convert.IsDBNull(dr["id"]))
                        {
                            // Assigned through the setter, which also fills the snapshot and, for
                            // every column except id, raises the changed flag; ResetChangesFlags
                            // below lowers them.
                            idregistery.id = System.Convert.ToInt64(dr["id"].ToString());
                        }
                        else
                            idregistery.id = 0;

                        idregistery.oldData.id = idregistery.id;

                        if (!System.Convert.IsDBNull(dr["start_id"]))
                        {
                            idregistery.start_id = System.Convert.ToInt64(dr["start_id"].ToString());
                        }
                        else
                            idregistery.start_id = 0;

                        idregistery.oldData.start_id = idregistery.start_id;

                        if (!System.Convert.IsDBNull(dr["end_id"]))
                        {
                            idregistery.end_id = System.Convert.ToInt64(dr["end_id"].ToString());
                        }
                        else
                            idregistery.end_id = 0;

                        idregistery.oldData.end_id = idregistery.end_id;

                        if (!System.Convert.IsDBNull(dr["spare_start"]))
                        {
                            idregistery.spare_start = System.Convert.ToInt64(dr["spare_start"].ToString());
                        }
                        else
                            idregistery.spare_start = 0;

                        idregistery.oldData.spare_start = idregistery.spare_start;

                        if (!System.Convert.IsDBNull(dr["spare_end"]))
                        {
                            idregistery.spare_end = System.Convert.ToInt64(dr["spare_end"].ToString());
                        }
                        else
                            idregistery.spare_end = 0;

                        idregistery.oldData.spare_end = idregistery.spare_end;

                        if (!System.Convert.IsDBNull(dr["table_name"]))
                        {
                            // The text is copied as it is; a NULL column goes through the setter
                            // as null, which only takes effect if the snapshot holds a different
                            // name.
                            idregistery.table_name = System.Convert.ToString(dr["table_name"].ToString());
                        }
                        else
                            idregistery.table_name = null;

                        idregistery.oldData.table_name = idregistery.table_name;

                        if (!System.Convert.IsDBNull(dr["branch_id"]))
                        {
                            idregistery.branch_id = System.Convert.ToInt64(dr["branch_id"].ToString());
                        }
                        else
                            idregistery.branch_id = 0;

                        idregistery.oldData.branch_id = idregistery.branch_id;

                        // Needed because the setter calls above raised the changed flags; without
                        // it a freshly read record would look edited.
                        idregistery.ResetChangesFlags();
                    }
                    else
                        idregistery = null;
                    return true;
                }
                catch (System.Exception exc)
                {
                    if (ClsValdaren_db1.debugMode) System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw exc;
                }
                // Error path: no partially filled object is handed back.
                idregistery = null;
                return false;
            }
            #endregion
        }
    }
}
