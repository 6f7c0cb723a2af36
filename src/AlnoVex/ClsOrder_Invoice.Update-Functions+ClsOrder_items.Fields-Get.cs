/*
 * Maps the Order_Invoice and order_items tables to objects that are loaded from and written back
 * to a SQL database. Read methods append a caller-supplied or key-based WHERE condition to a
 * SELECT, copy each column of the reader into an object (DBNull becomes 0 or null), mirror those
 * values into a private OldData snapshot and then clear the change flags. Order_Invoice's Update
 * builds an UPDATE from only the flagged fields and either runs it or, in UpdateSqlCommands,
 * appends it to caller-owned lists for a later batch; afterwards it refreshes the snapshot, clears
 * the flags, may replicate and writes audit logs. Every method catches its own exceptions and,
 * depending on debugMode and debugExceptionsMode, shows them, rethrows them or returns false.
 */
using System;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsOrder_Invoice
        {
            /// <summary>
            /// Table-level audit switch. Update writes an audit log for a column only when the
            /// outer audit flag, this flag and that column's own audit flag are all true.
            /// </summary>
            public static bool audit_Order_Invoice = true;
            /// <summary>
            /// Table-level replication switch. Inside this class the unqualified name refers to
            /// this field, which is why Update also checks ClsValdaren_db1.replicationActive; both
            /// must be true before a statement is replicated.
            /// </summary>
            public static bool replicationActive = true;

            /// <summary>
            /// Returns column names as strings, so callers can build condition text for the Get
            /// methods without writing the names inline.
            /// </summary>
            public static class Column_Names
            {
                public static string OrderIn_order_id
                {
                    get
                    {
                        return "OrderIn_order_id";
                    }
                }
                public static string OrderIn_Invoice_ID
                {
                    get
                    {
                        return "OrderIn_Invoice_ID";
                    }
                }
            }

            /// <summary>
            /// Old Data Previously queried
            /// </summary>
            private class OldData
            {
                /// <summary>
                /// Snapshot of the last loaded or saved value. Update's audit reads it to tell an
                /// Insert (snapshot 0) from an Update.
                /// </summary>
                public long OrderIn_order_id = 0; 
                public long OrderIn_Invoice_ID = 0; 
            }


            /// <summary>
            /// Static loaders that need no existing instance. Each takes the text that follows
            /// WHERE, or no condition at all, and returns fully loaded objects whose change flags
            /// are clear.
            /// </summary>
            public static class Functions
            {
                /// <summary>
                /// Reads only the first matching row. The condition is appended verbatim, so
                /// "OrderIn_order_id=5" produces SELECT * FROM [Order_Invoice] WHERE
                /// OrderIn_order_id=5. Returns true with a loaded object, true with null when no
                /// row matches, and false with null when the query fails.
                /// </summary>
                public static bool GetRecord(string condition, out AlnoVex.ClsValdaren_db1.ClsOrder_Invoice Order_Invoice)
                {
                    Order_Invoice = new ClsOrder_Invoice();

                    string queryString = "SELECT * FROM [Order_Invoice]";
                    queryString += " WHERE " + condition;
                    try
                    {
                        // Creates its own engine from connectionString for this call, rather than
                        // using the shared sqlEngine that GetRecords and GetAll use.
                        GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);

                        if (!sqlEngine.ReadData(queryString, out System.Data.SqlClient.SqlDataReader dr))
                            throw new Exception("Error in Get function");
                        if (dr.Read())
                        {
                            // A NULL column loads as 0, so after loading a NULL and a stored 0
                            // cannot be told apart.
                            if (!Convert.IsDBNull(dr["OrderIn_order_id"]))
                            {
                                // The value goes through its string form and is then parsed with
                                // Convert.ToInt64.
                                Order_Invoice.OrderIn_order_id = Convert.ToInt64(dr["OrderIn_order_id"].ToString());
                            }
                            else
                                Order_Invoice.OrderIn_order_id = 0;
                            // Copies the loaded value into the snapshot so that a later Update
                            // audit treats it as the previous value.
                            Order_Invoice.oldData.OrderIn_order_id = Order_Invoice.OrderIn_order_id;

                            if (!Convert.IsDBNull(dr["OrderIn_Invoice_ID"]))
                            {
                                Order_Invoice.OrderIn_Invoice_ID = Convert.ToInt64(dr["OrderIn_Invoice_ID"].ToString());
                            }
                            else
                                Order_Invoice.OrderIn_Invoice_ID = 0;
                            Order_Invoice.oldData.OrderIn_Invoice_ID = Order_Invoice.OrderIn_Invoice_ID;

                            // Clears the flags that the property setters may have raised during
                            // loading. Without this step, the next Update would write back every
                            // column just read.
                            Order_Invoice.ResetChangesFlags();
                        }
                        else
                            Order_Invoice = null;
                        dr.Close();
                        return true;
                    }
                    catch (Exception dbException)
                    {
                        // On failure, a message box is shown if debugMode is on and the exception
                        // is rethrown if debugExceptionsMode is on; otherwise execution falls
                        // through and returns false with a null object.
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(dbException.Message);
                        if (debugExceptionsMode)
                            throw dbException;
                    }
                    Order_Invoice = null;
                    return false;
                }
                /// <summary>
                /// Loads every matching row into an ArrayList of ClsOrder_Invoice through the
                /// shared sqlEngine. No matching rows gives an empty list and true. On failure the
                /// list keeps any rows added before the error, and the method returns false.
                /// </summary>
                public static bool GetRecords(string condition, out System.Collections.ArrayList Order_InvoiceRecords)
                {
                    Order_InvoiceRecords = new System.Collections.ArrayList();

                    ClsOrder_Invoice record;
                    string queryString = "SELECT * FROM [Order_Invoice]";
                    queryString += " WHERE " + condition;
                    try
                    {
                        if (!sqlEngine.ReadData(queryString, out System.Data.SqlClient.SqlDataReader dr))
                            throw new Exception("Error in Get function");
                        while (dr.Read())
                        {
                            // Each row gets a new object, so every list entry has its own snapshot
                            // and its own change flags.
                            record = new ClsOrder_Invoice();
                            if (!Convert.IsDBNull(dr["OrderIn_order_id"]))
                            {
                                record.OrderIn_order_id = Convert.ToInt64(dr["OrderIn_order_id"].ToString());
                            }
                            else
                                record.OrderIn_order_id = 0;
                            record.oldData.OrderIn_order_id = record.OrderIn_order_id;
                            if (!Convert.IsDBNull(dr["OrderIn_Invoice_ID"]))
                            {
                                record.OrderIn_Invoice_ID = Convert.ToInt64(dr["OrderIn_Invoice_ID"].ToString());
                            }
                            else
                                record.OrderIn_Invoice_ID = 0;
                            record.oldData.OrderIn_Invoice_ID = record.OrderIn_Invoice_ID;

                            record.ResetChangesFlags();

                            Order_InvoiceRecords.Add(record);
                        }
                        dr.Close();
                        return true;
                    }
                    catch (Exception dbException)
                    {
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(dbException.Message);
                        if (debugExceptionsMode)
                            throw dbException;
                    }
                    return false;
                }
                /// <summary>
                /// Same row mapping as GetRecords, but the SELECT has no WHERE clause, so the whole
                /// table is returned.
                /// </summary>
                public static bool GetAll(out System.Collections.ArrayList Order_InvoiceRecords)
                {
                    Order_InvoiceRecords = new System.Collections.ArrayList();

                    ClsOrder_Invoice record;
                    string queryString = "SELECT * FROM [Order_Invoice]";
                    try
                    {
                        if (!sqlEngine.ReadData(queryString, out System.Data.SqlClient.SqlDataReader dr))
                            throw new Exception("Error in Get function");
                        while (dr.Read())
                        {
                            record = new ClsOrder_Invoice();
                            if (!Convert.IsDBNull(dr["OrderIn_order_id"]))
                            {
                                record.OrderIn_order_id = Convert.ToInt64(dr["OrderIn_order_id"].ToString());
                            }
                            else
                                record.OrderIn_order_id = 0;
                            record.oldData.OrderIn_order_id = record.OrderIn_order_id;
                            if (!Convert.IsDBNull(dr["OrderIn_Invoice_ID"]))
                            {
                                record.OrderIn_Invoice_ID = Convert.ToInt64(dr["OrderIn_Invoice_ID"].ToString());
                            }
                            else
                                record.OrderIn_Invoice_ID = 0;
                            record.oldData.OrderIn_Invoice_ID = record.OrderIn_Invoice_ID;

                            record.ResetChangesFlags();

                            Order_InvoiceRecords.Add(record);
                        }
                        dr.Close(); 
                        if (Order_InvoiceRecords.Count == 0)
                            record = null;
                        return true;
                    }
                    catch (Exception dbException)
                    {
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(dbException.Message);
                        if (debugExceptionsMode)
                            throw dbException;
                    }
                    return false;
                }
            }            

            /// <summary>
            /// Writes only the changed fields. For example, if only OrderIn_Invoice_ID changed to
            /// 42 on the record whose order id is 7, the statement becomes UPDATE [Order_Invoice]
            /// SET OrderIn_Invoice_ID=N'42' WHERE OrderIn_order_id='7'. Returns true when there is
            /// nothing to write or the write succeeds, and false when the failure is caught.
            /// </summary>
            public bool Update()
            {
                string queryString = "UPDATE [Order_Invoice] SET ";
                ClsAudit_actions action;
                ClsAudit_logs log;
                System.Collections.ArrayList logs = new System.Collections.ArrayList();
                long recordId = 0;
                System.Collections.ArrayList sqlParameters = new System.Collections.ArrayList();
                System.IO.MemoryStream blobEngine = new System.IO.MemoryStream();
                // The order id is used as the record id in every audit log built below.
                recordId = df_OrderIn_order_id;

                try
                {
                    // Collects "column=N'value'," pieces, one for each flagged field, in
                    // declaration order.
                    string updateFieldsString = "";

                    if (OrderIn_order_id_changed)
                    {
                        updateFieldsString += "OrderIn_order_id=N'" + df_OrderIn_order_id.ToString() + "',";
                        // Three nested switches gate the audit: the outer audit flag, this table's
                        // flag and the column's own flag.
                        if (audit)
                        {
                            if (audit_Order_Invoice)
                            {
                                if (audit_OrderIn_order_id)
                                {
                                    action = new ClsAudit_actions();
                                    // Looks up the audit action row for this table and column; its
                                    // act_key links the log entry to that action.
                                    action.GetRecord("act_table_name='Order_Invoice' AND act_column_name='OrderIn_order_id'", out action);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = action.act_key;
                                    // Chooses the action type from the values. A new value of 0 is
                                    // logged as Delete; otherwise a snapshot of 0 gives Insert,
                                    // and anything else gives Update. Examples: 0→15 is Insert,
                                    // 15→0 is Delete, 15→16 is Update.
                                    if (df_OrderIn_order_id.ToString() == "0")
                                         log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    { 
                                        if (oldData.OrderIn_order_id.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;

                                        else 
                                        log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    // Only the new value is logged; the old value is held in the
                                    // snapshot but not recorded.
                                    log.log_new_value = OrderIn_order_id.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = recordId;
                                    // The timestamp is local time taken while the statement is
                                    // being built, before it runs.
                                    log.log_time = DateTime.Now;
                                    // Logs are kept in memory and saved only after the UPDATE has
                                    // succeeded.
                                    logs.Add(log);
                                }
                            }
                        }                      
                    }
                    // Same handling as above, applied to the invoice column.
                    if (OrderIn_Invoice_ID_changed)
                    {
                        updateFieldsString += "OrderIn_Invoice_ID=N'" + df_OrderIn_Invoice_ID.ToString() + "',";
                        if (audit)
                        {
                            if (audit_Order_Invoice)
                            {
                                if (audit_OrderIn_Invoice_ID)
                                {
                                    action = new ClsAudit_actions();
                                    action.GetRecord("act_table_name='Order_Invoice' AND act_column_name='OrderIn_Invoice_ID'", out action);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = action.act_key;
                                    if (df_OrderIn_Invoice_ID.ToString() == "0")
                                         log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    { 
                                        if (oldData.OrderIn_Invoice_ID.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;

                                        else 
                                        log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = OrderIn_Invoice_ID.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = recordId;
                                    log.log_time = DateTime.Now;
                                    logs.Add(log);
                                }
                            }
                        }                      
                    }


                    // With no flagged fields, no statement is built and no log is saved.
                    if (updateFieldsString == "")
                        return true;

                    queryString += updateFieldsString;
                    // Removes the trailing comma left by the last SET piece.
                    if (queryString[queryString.Length - 1] == ',')
                        queryString = queryString.Substring(0, queryString.Length - 1);
                    // The condition is built with a trailing " AND " and then trimmed by five
                    // characters. With this single key, that leaves " WHERE OrderIn_order_id='7'"
                    // for order 7.
                    string condition = " WHERE ";
                    condition += "OrderIn_order_id='" + df_OrderIn_order_id.ToString() + "' AND ";
                    condition = condition.Substring(0, condition.Length - 5);
                    queryString += condition;
                    // No step in this method adds to sqlParameters, so the overload without
                    // parameters is the one that runs.
                    if (sqlParameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(queryString))
                            throw new Exception("Error in Update function");
                    }
                    else 
                    if (!sqlEngine.NonQueryCommand(queryString, sqlParameters))
                        throw new Exception("Error in Update function");

                    // The snapshot and flags are refreshed only after the statement succeeds, so
                    // the next audit compares against the saved values. If the failure happens
                    // before this point, the flags stay set and a retry sends the same fields
                    // again.
                    oldData.OrderIn_order_id = OrderIn_order_id;
                    oldData.OrderIn_Invoice_ID = OrderIn_Invoice_ID;
                    ResetChangesFlags();

                    // Replication gets the exact SQL text that was executed, and only when both
                    // the library-wide and the table-level switches are on.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (sqlParameters.Count == 0)
                                Replicate(queryString);
                            else
                                Replicate(queryString, sqlParameters);
                    // Saves each audit log after the update and replication. DoEvents pumps the
                    // Windows Forms message queue between writes so the UI keeps responding.
                    foreach (ClsAudit_logs log1 in logs)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        log1.Add();
                    }
                    return true;
                    
                }

                catch (Exception dbException)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(dbException.Message);
                    if (debugExceptionsMode)
                        throw dbException;
                }
                return false;
            }
            /// <summary>
            /// Builds the same UPDATE, replication and audit statements as Update but runs none of
            /// them. Each statement is appended to transactions, and its parameter list is appended
            /// to parameters at the same index, so the caller can run them later as one batch. The
            /// snapshot and flags are reset at build time, before the caller executes anything.
            /// </summary>
            public bool UpdateSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
            {
                string queryString = "UPDATE [Order_Invoice] SET ";
                ClsAudit_actions action;
                ClsAudit_logs log;
                System.Collections.ArrayList logs = new System.Collections.ArrayList();
                long recordId = 0;
                System.Collections.ArrayList sqlParameters = new System.Collections.ArrayList();
                System.IO.MemoryStream blobEngine = new System.IO.MemoryStream();
                recordId = df_OrderIn_order_id;

                try
                {
                    string updateFieldsString = "";

                    if (OrderIn_order_id_changed)
                    {
                        updateFieldsString += "OrderIn_order_id=N'" + df_OrderIn_order_id.ToString() + "',";
                        if (audit)
                        {
                            if (audit_Order_Invoice)
                            {
                                if (audit_OrderIn_order_id)
                                {
                                    action = new ClsAudit_actions();
                                    action.GetRecord("act_table_name='Order_Invoice' AND act_column_name='OrderIn_order_id'", out action);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = action.act_key;
                                    if (df_OrderIn_order_id.ToString() == "0")
                                         log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    { 
                                        if (oldData.OrderIn_order_id.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;

                                        else 
                                        log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = OrderIn_order_id.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = recordId;
                                    log.log_time = DateTime.Now;
                                    logs.Add(log);
                                }
                            }
                        }                      
                    }
                    if (OrderIn_Invoice_ID_changed)
                    {
                        updateFieldsString += "OrderIn_Invoice_ID=N'" + df_OrderIn_Invoice_ID.ToString() + "',";
                        if (audit)
                        {
                            if (audit_Order_Invoice)
                            {
                                if (audit_OrderIn_Invoice_ID)
                                {
                                    action = new ClsAudit_actions();
                                    action.GetRecord("act_table_name='Order_Invoice' AND act_column_name='OrderIn_Invoice_ID'", out action);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = action.act_key;
                                    if (df_OrderIn_Invoice_ID.ToString() == "0")
                                         log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    { 
                                        if (oldData.OrderIn_Invoice_ID.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;

                                        else 
                                        log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = OrderIn_Invoice_ID.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = recordId;
                                    log.log_time = DateTime.Now;
                                    logs.Add(log);
                                }
                            }
                        }                      
                    }


                    // Nothing is appended when no field is flagged, and both lists are left as
                    // they were.
                    if (updateFieldsString == "")
                        return true;

                    queryString += updateFieldsString;
                    if (queryString[queryString.Length - 1] == ',')
                        queryString = queryString.Substring(0, queryString.Length - 1);
                    string condition = " WHERE ";
                    condition += "OrderIn_order_id='" + df_OrderIn_order_id.ToString() + "' AND ";
                    condition = condition.Substring(0, condition.Length - 5);
                    queryString += condition;
                    // These two adds must stay paired, because the caller matches each query with
                    // its parameter list by position in the two lists.
                    transactions.Add(queryString);
                    parameters.Add(sqlParameters);

                    // Reset happens now, so if the caller's batch later fails, this object already
                    // looks saved.
                    oldData.OrderIn_order_id = OrderIn_order_id;
                    oldData.OrderIn_Invoice_ID = OrderIn_Invoice_ID;
                    ResetChangesFlags();

                    // Replication commands are appended to the same lists right after the UPDATE,
                    // so they run in the same batch.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (sqlParameters.Count == 0)
                                ReplicateSqlCommands(queryString, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(queryString, sqlParameters, ref transactions, ref parameters);
                    foreach (ClsAudit_logs log1 in logs)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        // Audit inserts are queued last, after the update and replication
                        // commands.
                        log1.AddSqlCommands(ref transactions, ref parameters);
                    }
                    return true;
                    
                }

                catch (Exception dbException)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(dbException.Message);
                    if (debugExceptionsMode)
                        throw dbException;
                }
                return false;
            }


        }

        public partial class ClsOrder_items
        {
            /// <summary>
            /// Creates an empty item with every change flag clear.
            /// </summary>
            public ClsOrder_items()
            {
            }

            /// <summary>
            /// Sets the composite key through the property setters, which also copy it into the
            /// snapshot and mark both key fields as changed.
            /// </summary>
            public ClsOrder_items(long ori_order_id, long ori_item_id)
            {
                this.ori_order_id = ori_order_id;
                this.ori_item_id = ori_item_id;
            }

            /// <summary>
            /// Saves all dependency relationship check queries
            /// </summary>
            public System.Collections.ArrayList relationshipChecks = new System.Collections.ArrayList();

            /// <summary>
            /// Runs each query in relationshipChecks through DataExists and stops at the first one
            /// that finds rows. For checks [q1, q2], if q1 finds nothing and q2 finds rows, the out
            /// value is true. If none finds rows, it ends as the last check reported. The out value
            /// starts true, so it stays true on failure and on an empty list. The method returns
            /// false only when a check or the loop fails.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                dependancyExists = true;
                try
                {
                    foreach (string query in relationshipChecks)
                    {
                        if (!sqlEngine.DataExists(query, out dependancyExists))
                            return false;
                        if (dependancyExists)
                            return true;
                    }
                    return true;
                }
                catch (Exception dbException)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(dbException.Message);
                    if (debugExceptionsMode)
                        throw dbException;
                }
                return false;
            }

            /// <summary>
            /// Returns the table name rather than any field values.
            /// </summary>
            public override string ToString()
            {
                return "order_items";
            }

            private string basicQueryString = "SELECT * FROM [order_items]";

            #region Properies
            /// <summary>
            /// Exposes the base SELECT text so callers can read or replace it.
            /// </summary>
            public string BasicQueryString
            {
                get
                {
                    return basicQueryString;
                }
                set
                {
                    basicQueryString = value;
                }
            }

            /// <summary>
            /// Change flags are raised by the setters and cleared by ResetChangesFlags; they mark
            /// which fields count as pending changes.
            /// </summary>
            private bool ori_order_id_changed = false;
            private bool ori_item_id_changed = false;
            private bool ori_item_count_changed = false;
            private bool ori_item_price_changed = false;
            private bool ori_item_discount_changed = false;
            private bool ori_item_cost_changed = false;

            /// <summary>
            /// Per-column audit switches, all off by default.
            /// </summary>
            private bool audit_ori_order_id = false;
            private bool audit_ori_item_id = false;
            private bool audit_ori_item_count = false;
            private bool audit_ori_item_price = false;
            private bool audit_ori_item_discount = false;
            private bool audit_ori_item_cost = false;

            private long df_ori_order_id;
            /// <summary>
            /// The key setters have no equality check: any assignment, even of the same value,
            /// updates the field and the snapshot and raises the flag.
            /// </summary>
            public long ori_order_id
            {
                get
                {
                    return df_ori_order_id;
                }
                set
                {
                    df_ori_order_id = value;
                    oldData.ori_order_id = value;
                    ori_order_id_changed = true;
                }
            }

            private long df_ori_item_id;
            public long ori_item_id
            {
                get
                {
                    return df_ori_item_id;
                }
                set
                {
                    df_ori_item_id = value;
                    oldData.ori_item_id = value;
                    ori_item_id_changed = true;
                }
            }

            private int df_ori_item_count;
            public int ori_item_count
            {
                get
                {
                    return df_ori_item_count;
                }
                // Like the key setters, the count setter raises its flag on every assignment.
                set
                {
                    df_ori_item_count = value;
                    oldData.ori_item_count = value;
                    ori_item_count_changed = true;
                }
            }

            private double df_ori_item_price;
            public double ori_item_price
            {
                get
                {
                    return df_ori_item_price;
                }
                set
                {
                    // Skips the assignment when the value equals the snapshot, so assigning the
                    // same price does not mark a change. With a snapshot of 9.5, setting 9.5 does
                    // nothing; setting 10 stores 10, moves the snapshot to 10 and raises the flag.
                    if (oldData.ori_item_price == value)
                        return;
                    df_ori_item_price = value;
                    oldData.ori_item_price = value;
                    ori_item_price_changed = true;
                }
            }

            private double? df_ori_item_discount;
            public double? ori_item_discount
            {
                get
                {
                    return df_ori_item_discount;
                }
                set
                {
                    // Nullable equality treats null as equal only to null, so null→null is skipped
                    // but null→2.0 and 2.0→null are both recorded.
                    if (oldData.ori_item_discount == value)
                        return;
                    df_ori_item_discount = value;
                    oldData.ori_item_discount = value;
                    ori_item_discount_changed = true;
                }
            }

            private double? df_ori_item_cost;
            public double? ori_item_cost
            {
                get
                {
                    return df_ori_item_cost;
                }
                set
                {
                    // Same early-return check as the discount setter, applied to cost.
                    if (oldData.ori_item_cost == value)
                        return;
                    df_ori_item_cost = value;
                    oldData.ori_item_cost = value;
                    ori_item_cost_changed = true;
                }
            }

            /// <summary>
            /// Old Data Previously queried
            /// </summary>
            private class OldData
            {
                /// <summary>
                /// Snapshot defaults are 0 for the numeric fields and null for discount and cost,
                /// matching what a load produces for NULL columns.
                /// </summary>
                public long ori_order_id = 0; 
                public long ori_item_id = 0; 
                public int ori_item_count = 0; 
                public double ori_item_price = 0.0; 
                public double? ori_item_discount = null; 
                public double? ori_item_cost = null; 
            }
            /// <summary>
            /// One snapshot per instance. The setters write to it alongside the current value.
            /// </summary>
            private OldData oldData = new OldData();


            /// <summary>
            /// Clears all six change flags. The load methods call it after mapping a row so that a
            /// freshly loaded item has no pending changes.
            /// </summary>
            public void ResetChangesFlags()
            {
                ori_order_id_changed = false;
                ori_item_id_changed = false;
                ori_item_count_changed = false;
                ori_item_price_changed = false;
                ori_item_discount_changed = false;
                ori_item_cost_changed = false;
            }


            #endregion

            #region Get functions
            /// <summary>
            /// Reads the next row from a reader owned by the caller and never closes it, so the
            /// caller can call this repeatedly to walk through rows. Past the last row it returns
            /// true with a null object, and on error it returns false with null.
            /// </summary>
            public bool GetRecord(System.Data.SqlClient.SqlDataReader dr, out ClsOrder_items order_items)
            {
                order_items = new ClsOrder_items();
                try
                {
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["ori_order_id"]))
                        {
                            order_items.ori_order_id = Convert.ToInt64(dr["ori_order_id"].ToString());
                        }
                        else
                            order_items.ori_order_id = 0;
                        order_items.oldData.ori_order_id = order_items.ori_order_id;

                        if (!Convert.IsDBNull(dr["ori_item_id"]))
                        {
                            order_items.ori_item_id = Convert.ToInt64(dr["ori_item_id"].ToString());
                        }
                        else
                            order_items.ori_item_id = 0;
                        order_items.oldData.ori_item_id = order_items.ori_item_id;

                        if (!Convert.IsDBNull(dr["ori_item_count"]))
                        {
                            // The count is parsed as a 32-bit integer from the column's string
                            // form.
                            order_items.ori_item_count = Convert.ToInt32(dr["ori_item_count"].ToString());
                        }
                        else
                            order_items.ori_item_count = 0;
                        order_items.oldData.ori_item_count = order_items.ori_item_count;

                        if (!Convert.IsDBNull(dr["ori_item_price"]))
                        {
                            order_items.ori_item_price = Convert.ToDouble(dr["ori_item_price"].ToString());
                        }
                        else
                            order_items.ori_item_price = 0;
                        order_items.oldData.ori_item_price = order_items.ori_item_price;

                        // Unlike price, a NULL discount or cost loads as null rather than 0,
                        // keeping the nullable meaning.
                        if (!Convert.IsDBNull(dr["ori_item_discount"]))
                        {
                            order_items.ori_item_discount = Convert.ToDouble(dr["ori_item_discount"].ToString());
                        }
                        else
                            order_items.ori_item_discount = null;
                        order_items.oldData.ori_item_discount = order_items.ori_item_discount;

                        if (!Convert.IsDBNull(dr["ori_item_cost"]))
                        {
                            order_items.ori_item_cost = Convert.ToDouble(dr["ori_item_cost"].ToString());
                        }
                        else
                            order_items.ori_item_cost = null;
                        order_items.oldData.ori_item_cost = order_items.ori_item_cost;
                        // Clears the flags raised by the setters during mapping.
                        order_items.ResetChangesFlags();
                    }
                    else
                        order_items = null;
                    return true;
                }
                catch (Exception dbException)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(dbException.Message);
                    if (debugExceptionsMode)
                        throw dbException;
                }
                order_items = null;
                return false;
            }

            /// <summary>
            /// Loads the first row matching a caller-supplied condition into a new object, using a
            /// dedicated engine. Returns true with null when nothing matches.
            /// </summary>
            public bool GetRecord(string condition, out ClsOrder_items order_items)
            {
                string queryString = "SELECT * FROM [order_items]";
                queryString += " WHERE " + condition;
                order_items = new ClsOrder_items();
                try
                {
                    GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);

                    if (!sqlEngine.ReadData(queryString, out System.Data.SqlClient.SqlDataReader dr))
                        throw new Exception("Error in Get function");
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["ori_order_id"]))
                        {
                            order_items.ori_order_id = Convert.ToInt64(dr["ori_order_id"].ToString());
                        }
                        else
                            order_items.ori_order_id = 0;
                        order_items.oldData.ori_order_id = order_items.ori_order_id;

                        if (!Convert.IsDBNull(dr["ori_item_id"]))
                        {
                            order_items.ori_item_id = Convert.ToInt64(dr["ori_item_id"].ToString());
                        }
                        else
                            order_items.ori_item_id = 0;
                        order_items.oldData.ori_item_id = order_items.ori_item_id;

                        if (!Convert.IsDBNull(dr["ori_item_count"]))
                        {
                            order_items.ori_item_count = Convert.ToInt32(dr["ori_item_count"].ToString());
                        }
                        else
                            order_items.ori_item_count = 0;
                        order_items.oldData.ori_item_count = order_items.ori_item_count;

                        if (!Convert.IsDBNull(dr["ori_item_price"]))
                        {
                            order_items.ori_item_price = Convert.ToDouble(dr["ori_item_price"].ToString());
                        }
                        else
                            order_items.ori_item_price = 0;
                        order_items.oldData.ori_item_price = order_items.ori_item_price;

                        if (!Convert.IsDBNull(dr["ori_item_discount"]))
                        {
                            order_items.ori_item_discount = Convert.ToDouble(dr["ori_item_discount"].ToString());
                        }
                        else
                            order_items.ori_item_discount = null;
                        order_items.oldData.ori_item_discount = order_items.ori_item_discount;

                        if (!Convert.IsDBNull(dr["ori_item_cost"]))
                        {
                            order_items.ori_item_cost = Convert.ToDouble(dr["ori_item_cost"].ToString());
                        }
                        else
                            order_items.ori_item_cost = null;
                        order_items.oldData.ori_item_cost = order_items.ori_item_cost;
                        order_items.ResetChangesFlags();
                    }
                    else
                        order_items = null;
                    dr.Close();
                    return true;
                }
                catch (Exception dbException)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(dbException.Message);
                    if (debugExceptionsMode)
                        throw dbException;
                }
                order_items = null;
                return false;
            }

            /// <summary>
            /// Reloads this instance in place by its composite key. When no row matches, it returns
            /// false, not true with null.
            /// </summary>
            public bool GetRecord()
            {
                try
                {
                    string condition = " WHERE ";
                    // For order 7 and item 3, the condition is built as " WHERE ori_order_id='7'
                    // AND ori_item_id='3' AND ", and the next step cuts the last five characters
                    // off.
                    condition += "ori_order_id='" + df_ori_order_id.ToString() + "' AND ";
                    condition += "ori_item_id='" + df_ori_item_id.ToString() + "' AND ";
                    condition = condition.Substring(0, condition.Length - 5);
                    string queryString = "SELECT * FROM [order_items]" + condition;
                    try
                    {
                        GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);

                        if (!sqlEngine.ReadData(queryString, out System.Data.SqlClient.SqlDataReader dr))
                            throw new Exception("Error in Get function");
                        if (dr.Read())
                        {
                            if (!Convert.IsDBNull(dr["ori_order_id"]))
                            {
                                // Assigning this instance's own properties also updates the
                                // snapshot and raises flags; both are settled again at the reset
                                // below.
                                ori_order_id = Convert.ToInt64(dr["ori_order_id"].ToString());
                            }
                            else
                                ori_order_id = 0;
                            oldData.ori_order_id = ori_order_id;

                            if (!Convert.IsDBNull(dr["ori_item_id"]))
                            {
                                ori_item_id = Convert.ToInt64(dr["ori_item_id"].ToString());
                            }
                            else
                                ori_item_id = 0;
                            oldData.ori_item_id = ori_item_id;

                            if (!Convert.IsDBNull(dr["ori_item_count"]))
                            {
                                ori_item_count = Convert.ToInt32(dr["ori_item_count"].ToString());
                            }
                            else
                                ori_item_count = 0;
                            oldData.ori_item_count = ori_item_count;

                            if (!Convert.IsDBNull(dr["ori_item_price"]))
                            {
                                ori_item_price = Convert.ToDouble(dr["ori_item_price"].ToString());
                            }
                            else
                                ori_item_price = 0;
                            oldData.ori_item_price = ori_item_price;

                            if (!Convert.IsDBNull(dr["ori_item_discount"]))
                            {
                                ori_item_discount = Convert.ToDouble(dr["ori_item_discount"].ToString());
                            }
                            else
                                ori_item_discount = null;
                            oldData.ori_item_discount = ori_item_discount;

                            if (!Convert.IsDBNull(dr["ori_item_cost"]))
                            {
                                ori_item_cost = Convert.ToDouble(dr["ori_item_cost"].ToString());
                            }
                            else
                                ori_item_cost = null;
                            oldData.ori_item_cost = ori_item_cost;

                            ResetChangesFlags();
                        }
                        else
                        {
                            // Closes the reader before throwing, because the throw skips the Close
                            // that follows.
                            dr.Close();
                            // The exception goes to the inner catch and the method returns false.
                            // If debugExceptionsMode rethrows it there, the outer catch receives
                            // it, so debugMode shows the message a second time before it is
                            // rethrown again.
                            throw new Exception("Record not found");
                        }
                        dr.Close();
                        return true;
                    }
                    catch (Exception dbException)
                    {
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(dbException.Message);
                        if (debugExceptionsMode)
                            throw dbException;
                    }
                    return false;
                }
                catch (Exception dbException)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(dbException.Message);
                    if (debugExceptionsMode)
                        throw dbException;
                }
                return false;
            }

            /// <summary>
            /// Loads a fresh copy of the row matching this instance's key into a separate object,
            /// leaving this instance unchanged. Returns true with null when no row matches.
            /// </summary>
            public bool GetRecord(out ClsOrder_items order_items)
            {
                string condition = " WHERE ";
                condition += "ori_order_id='" + df_ori_order_id.ToString() + "' AND ";
                condition += "ori_item_id='" + df_ori_item_id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                // The new object starts with this key, and its values are then overwritten from
                // the row if one is found.
                order_items = new ClsOrder_items(df_ori_order_id, df_ori_item_id);
                string queryString = "SELECT * FROM [order_items]" + condition;
                try
                {
                    GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);

                    if (!sqlEngine.ReadData(queryString, out System.Data.SqlClient.SqlDataReader dr))
                        throw new Exception("Error in Get function");
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["ori_order_id"]))
                        {
                            order_items.ori_order_id = Convert.ToInt64(dr["ori_order_id"].ToString());
                        }
                        else
                            order_items.ori_order_id = 0;
                        order_items.oldData.ori_order_id = order_items.ori_order_id;

                        if (!Convert.IsDBNull(dr["ori_item_id"]))
                        {
                            order_items.ori_item_id = Convert.ToInt64(dr["ori_item_id"].ToString());
                        }
                        else
                            order_items.ori_item_id = 0;
                        order_items.oldData.ori_item_id = order_items.ori_item_id;

                        if (!Convert.IsDBNull(dr["ori_item_count"]))
                        {
                            order_items.ori_item_count = Convert.ToInt32(dr["ori_item_count"].ToString());
                        }
                        else
                            order_items.ori_item_count = 0;
                        order_items.oldData.ori_item_count = order_items.ori_item_count;

                        if (!Convert.IsDBNull(dr["ori_item_price"]))
                        {
                            order_items.ori_item_price = Convert.ToDouble(dr["ori_item_price"].ToString());
                        }
                        else
                            order_items.ori_item_price = 0;
                        order_items.oldData.ori_item_price = order_items.ori_item_price;

                        if (!Convert.IsDBNull(dr["ori_item_discount"]))
                        {
                            order_items.ori_item_discount = Convert.ToDouble(dr["ori_item_discount"].ToString());
                        }
                        else
                            order_items.ori_item_discount = null;
                        order_items.oldData.ori_item_discount = order_items.ori_item_discount;

                        if (!Convert.IsDBNull(dr["ori_item_cost"]))
                        {
                            order_items.ori_item_cost = Convert.ToDouble(dr["ori_item_cost"].ToString());
                        }
                        else
                            order_items.ori_item_cost = null;
                        order_items.oldData.ori_item_cost = order_items.ori_item_cost;
                        order_items.ResetChangesFlags();
                    }
                    else
                        order_items = null;
                    dr.Close();
                    return true;
                }
                catch (Exception dbException)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(dbException.Message);
                    if (debugExceptionsMode)
                        throw dbException;
                }
                order_items = null;
                return false;
            }
            #endregion
        }
    }
}
