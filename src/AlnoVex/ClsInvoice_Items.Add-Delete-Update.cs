/*
 * Writes one Invoice_Items row to the database through sqlEngine. Add, Delete and Update do this
 * immediately. AddSqlCommands and DeleteSqlCommands instead append SQL text to caller-owned lists
 * for later execution. Every method works over the five columns Ii_Invoice_ID, Ii_Item_ID,
 * Ii_Quantity, Ii_Price and Ii_Discount: inserts and updates include only columns whose _changed
 * flag is set, while deletes key on the two ID columns. Each method gathers ClsAudit_logs records
 * when the global, table and column audit switches are all on, and saves or queues them only after
 * the row statement. Replication runs only when both the shared and the instance replicationActive
 * flags are set.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace AlnoVex
{
	public static  partial class ClsValdaren_db1
    {
        public partial class ClsInvoice_Items
        {
            /// <summary>
            /// Inserts the row immediately and returns true on success, or when no column is
            /// flagged as changed. It returns false on a swallowed failure. Values enter the
            /// statement as quoted N'...' literals built from ToString, so each column's text is
            /// whatever that call yields for the member's type.
            /// </summary>
            public bool Add()
            {
                string query;
                // colNames and colValues grow in step, one entry per flagged column. Each entry
                // ends in a comma, and the trailing comma is trimmed before the INSERT is
                // assembled.
                string colNames = "";
                string colValues = "";
                ClsAudit_actions actionRecord;
                ClsAudit_logs auditRecord;
                // Audit records are only collected during the column walk. They are written after
                // the INSERT succeeds, so a failed insert leaves no audit entries behind.
                ArrayList auditRecordsToSave = new ArrayList();
                // This list decides which NonQueryCommand and Replicate overloads run. When it has
                // no entries, the overloads that take only the query text are used.
                ArrayList parametersValues = new ArrayList();
                try
                {
                    // Only flagged columns reach the INSERT. An unflagged column is left out of
                    // the column list, so the row gets whatever the table supplies for omitted
                    // columns.
                    if (Ii_Invoice_ID_changed)
                    {
                        colNames += "Ii_Invoice_ID,";
                        colValues += "N'" + this.Ii_Invoice_ID.ToString() + "',";
                        // An audit record for this column needs three switches on together: the
                        // shared ClsValdaren_db1.audit, the table switch audit_Invoice_Items, and
                        // the column switch audit_Ii_Invoice_ID.
                        if (Ii_Invoice_ID_changed && ClsValdaren_db1.audit)
                        {
                            if (audit_Invoice_Items)
                            {
                                if (audit_Ii_Invoice_ID)
                                {
                                    actionRecord = new ClsAudit_actions();
                                    // GetRecord looks up the audit action with this filter and
                                    // hands the result back through the out parameter. The act_key
                                    // read from it tags the log with the Invoice_Items and
                                    // Ii_Invoice_ID pair.
                                    actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Invoice_ID'", out actionRecord);
                                    auditRecord = new ClsAudit_logs();
                                    auditRecord.log_act_key = actionRecord.act_key;
                                    // Inserts are logged with the Insert action type and the new
                                    // value only. No old value is set on the log.
                                    auditRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    auditRecord.log_new_value = this.Ii_Invoice_ID.ToString();
                                    auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                                    // log_rec_id is deliberately left unset at this point. It is
                                    // filled in just before each log is saved, after the row
                                    // insert and replication.
                                    auditRecord.log_time = DateTime.Now;
                                    auditRecordsToSave.Add(auditRecord);
                                }
                            }
                        }
                    }
                    // Ii_Item_ID follows the same pattern: its name and N'value' literal are
                    // appended, and an Insert audit record is added when its column switch is on.
                    if (Ii_Item_ID_changed)
                    {
                        colNames += "Ii_Item_ID,";
                        colValues += "N'" + this.Ii_Item_ID.ToString() + "',";
                        if (Ii_Item_ID_changed && ClsValdaren_db1.audit)
                        {
                            if (audit_Invoice_Items)
                            {
                                if (audit_Ii_Item_ID)
                                {
                                    actionRecord = new ClsAudit_actions();
                                    actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Item_ID'", out actionRecord);
                                    auditRecord = new ClsAudit_logs();
                                    auditRecord.log_act_key = actionRecord.act_key;
                                    auditRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    auditRecord.log_new_value = this.Ii_Item_ID.ToString();
                                    auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditRecord.log_time = DateTime.Now;
                                    auditRecordsToSave.Add(auditRecord);
                                }
                            }
                        }
                    }
                    // Example: with only Ii_Quantity flagged and equal to 5, colNames becomes
                    // "Ii_Quantity," and colValues becomes "N'5',". The trailing commas are
                    // dropped further down.
                    if (Ii_Quantity_changed)
                    {
                        colNames += "Ii_Quantity,";
                        colValues += "N'" + this.Ii_Quantity.ToString() + "',";
                        if (Ii_Quantity_changed && ClsValdaren_db1.audit)
                        {
                            if (audit_Invoice_Items)
                            {
                                if (audit_Ii_Quantity)
                                {
                                    actionRecord = new ClsAudit_actions();
                                    actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Quantity'", out actionRecord);
                                    auditRecord = new ClsAudit_logs();
                                    auditRecord.log_act_key = actionRecord.act_key;
                                    auditRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    auditRecord.log_new_value = this.Ii_Quantity.ToString();
                                    auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditRecord.log_time = DateTime.Now;
                                    auditRecordsToSave.Add(auditRecord);
                                }
                            }
                        }
                    }
                    // Ii_Price is appended with the same quoting as the other columns, so it
                    // reaches SQL as a Unicode string literal rather than a bare number.
                    if (Ii_Price_changed)
                    {
                        colNames += "Ii_Price,";
                        colValues += "N'" + this.Ii_Price.ToString() + "',";
                        if (Ii_Price_changed && ClsValdaren_db1.audit)
                        {
                            if (audit_Invoice_Items)
                            {
                                if (audit_Ii_Price)
                                {
                                    actionRecord = new ClsAudit_actions();
                                    actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Price'", out actionRecord);
                                    auditRecord = new ClsAudit_logs();
                                    auditRecord.log_act_key = actionRecord.act_key;
                                    auditRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    auditRecord.log_new_value = this.Ii_Price.ToString();
                                    auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditRecord.log_time = DateTime.Now;
                                    auditRecordsToSave.Add(auditRecord);
                                }
                            }
                        }
                    }
                    // Ii_Discount is checked last, so when flagged it ends the column list. The
                    // order of these five blocks fixes the column order in the INSERT.
                    if (Ii_Discount_changed)
                    {
                        colNames += "Ii_Discount,";
                        colValues += "N'" + this.Ii_Discount.ToString() + "',";
                        if (Ii_Discount_changed && ClsValdaren_db1.audit)
                        {
                            if (audit_Invoice_Items)
                            {
                                if (audit_Ii_Discount)
                                {
                                    actionRecord = new ClsAudit_actions();
                                    actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Discount'", out actionRecord);
                                    auditRecord = new ClsAudit_logs();
                                    auditRecord.log_act_key = actionRecord.act_key;
                                    auditRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    auditRecord.log_new_value = this.Ii_Discount.ToString();
                                    auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditRecord.log_time = DateTime.Now;
                                    auditRecordsToSave.Add(auditRecord);
                                }
                            }
                        }
                    }
                    // With no flagged column there is nothing to insert. The method returns true
                    // without touching the database, oldData, the change flags or the audit log.
                    if (colNames == "")
                        return true;
                    // Each list ends with exactly one comma, so dropping the last character leaves
                    // a plain comma-separated list. Example: "Ii_Item_ID,Ii_Quantity," becomes
                    // "Ii_Item_ID,Ii_Quantity".
                    colNames = colNames.Substring(0, colNames.Length - 1);
                    colValues = colValues.Substring(0, colValues.Length - 1);
                    // Example: Ii_Item_ID 7 and Ii_Quantity 5 flagged give INSERT INTO
                    // [Invoice_Items] (Ii_Item_ID,Ii_Quantity) VALUES (N'7',N'5').
                    query = "INSERT INTO [Invoice_Items] (" + colNames + ") VALUES (" + colValues + ")";
                    if (parametersValues.Count == 0)
                    {
                        // A false result from NonQueryCommand is turned into an exception, so the
                        // catch block handles it like any other failure. In that case oldData, the
                        // flags, replication and audit logging below are all skipped.
                        if (sqlEngine.NonQueryCommand(query) == false)
                            throw new System.Exception("Error in Add function, can not execute sql statement");
                    }
                    else
                        if (sqlEngine.NonQueryCommand(query, parametersValues) == false)
                        throw new System.Exception("Error in Add function, can not execute sql statement");
                    // The saved values are copied into oldData only after the insert succeeds.
                    // Update later tests these copies against "0" when choosing audit action
                    // types.
                    oldData.Ii_Invoice_ID = Ii_Invoice_ID;
                    oldData.Ii_Item_ID = Ii_Item_ID;
                    oldData.Ii_Quantity = Ii_Quantity;
                    oldData.Ii_Price = Ii_Price;
                    oldData.Ii_Discount = Ii_Discount;
                    // Flags are cleared only after success. A failed insert keeps them set, so a
                    // retry sends the same columns again.
                    ResetChangesFlags();
                    // replication
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (parametersValues.Count == 0)
                                ClsValdaren_db1.Replicate(query);
                            else
                                ClsValdaren_db1.Replicate(query, parametersValues);
                    // audit logs
                    foreach (ClsAudit_logs alogs in auditRecordsToSave)
                    {
                        //Refresh GUI
                        Application.DoEvents();
                        // Every audit log of this insert takes df_Ii_Invoice_ID as its record id.
                        // It is assigned only now, after the insert and any replication have run.
                        alogs.log_rec_id = df_Ii_Invoice_ID;
                        // Each log is saved with its own Add call. An exception here lands in the
                        // catch below, so the row stays inserted while the method may still return
                        // false.
                        alogs.Add();
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    // On failure, the message is shown only in debugMode and the exception is
                    // rethrown only in debugExceptionsMode. Otherwise the failure is swallowed and
                    // the caller sees false.
                    if (ClsValdaren_db1.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;
                }
                // Reached only when the catch block did not rethrow.
                return false;
            }

            /// <summary>
            /// Builds the same INSERT as Add but does not run it. The query goes into transactions
            /// and its parameter list into parameters, keeping the two lists index-aligned for
            /// whoever executes them. Returns true, adding nothing, when no column is flagged.
            /// </summary>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string query;
                string colNames = "";
                string colValues = "";
                ClsAudit_actions actionRecord;
                ClsAudit_logs auditRecord;
                // Audit records collected here are queued after the INSERT and any replication
                // command, so they follow the row statement in the caller's batch.
                ArrayList auditRecordsToSave = new ArrayList();
                ArrayList parametersValues = new ArrayList();
                try
                {
                    // Column selection and audit gathering repeat Add block for block. The SQL
                    // text produced for the same flags is identical.
                    if (Ii_Invoice_ID_changed)
                    {
                        colNames += "Ii_Invoice_ID,";
                        colValues += "N'" + this.Ii_Invoice_ID.ToString() + "',";
                        if (Ii_Invoice_ID_changed && ClsValdaren_db1.audit)
                        {
                            if (audit_Invoice_Items)
                            {
                                if (audit_Ii_Invoice_ID)
                                {
                                    actionRecord = new ClsAudit_actions();
                                    // This GetRecord lookup runs now, while the batch is being
                                    // built, not later when the batch executes.
                                    actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Invoice_ID'", out actionRecord);
                                    auditRecord = new ClsAudit_logs();
                                    auditRecord.log_act_key = actionRecord.act_key;
                                    auditRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    auditRecord.log_new_value = this.Ii_Invoice_ID.ToString();
                                    auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditRecord.log_time = DateTime.Now;
                                    auditRecordsToSave.Add(auditRecord);
                                }
                            }
                        }
                    }
                    // Ii_Item_ID joins the queued INSERT under the same flag and audit switch
                    // rules as in Add.
                    if (Ii_Item_ID_changed)
                    {
                        colNames += "Ii_Item_ID,";
                        colValues += "N'" + this.Ii_Item_ID.ToString() + "',";
                        if (Ii_Item_ID_changed && ClsValdaren_db1.audit)
                        {
                            if (audit_Invoice_Items)
                            {
                                if (audit_Ii_Item_ID)
                                {
                                    actionRecord = new ClsAudit_actions();
                                    actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Item_ID'", out actionRecord);
                                    auditRecord = new ClsAudit_logs();
                                    auditRecord.log_act_key = actionRecord.act_key;
                                    auditRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    auditRecord.log_new_value = this.Ii_Item_ID.ToString();
                                    auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditRecord.log_time = DateTime.Now;
                                    auditRecordsToSave.Add(auditRecord);
                                }
                            }
                        }
                    }
                    // Ii_Quantity is quoted as N'value' here too, so the queued text matches what
                    // Add would execute for the same state.
                    if (Ii_Quantity_changed)
                    {
                        colNames += "Ii_Quantity,";
                        colValues += "N'" + this.Ii_Quantity.ToString() + "',";
                        if (Ii_Quantity_changed && ClsValdaren_db1.audit)
                        {
                            if (audit_Invoice_Items)
                            {
                                if (audit_Ii_Quantity)
                                {
                                    actionRecord = new ClsAudit_actions();
                                    actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Quantity'", out actionRecord);
                                    auditRecord = new ClsAudit_logs();
                                    auditRecord.log_act_key = actionRecord.act_key;
                                    auditRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    auditRecord.log_new_value = this.Ii_Quantity.ToString();
                                    auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditRecord.log_time = DateTime.Now;
                                    auditRecordsToSave.Add(auditRecord);
                                }
                            }
                        }
                    }
                    // Ii_Price handling is unchanged from Add.
                    if (Ii_Price_changed)
                    {
                        colNames += "Ii_Price,";
                        colValues += "N'" + this.Ii_Price.ToString() + "',";
                        if (Ii_Price_changed && ClsValdaren_db1.audit)
                        {
                            if (audit_Invoice_Items)
                            {
                                if (audit_Ii_Price)
                                {
                                    actionRecord = new ClsAudit_actions();
                                    actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Price'", out actionRecord);
                                    auditRecord = new ClsAudit_logs();
                                    auditRecord.log_act_key = actionRecord.act_key;
                                    auditRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    auditRecord.log_new_value = this.Ii_Price.ToString();
                                    auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditRecord.log_time = DateTime.Now;
                                    auditRecordsToSave.Add(auditRecord);
                                }
                            }
                        }
                    }
                    // Ii_Discount is the last column considered, so it closes the column list when
                    // flagged.
                    if (Ii_Discount_changed)
                    {
                        colNames += "Ii_Discount,";
                        colValues += "N'" + this.Ii_Discount.ToString() + "',";
                        if (Ii_Discount_changed && ClsValdaren_db1.audit)
                        {
                            if (audit_Invoice_Items)
                            {
                                if (audit_Ii_Discount)
                                {
                                    actionRecord = new ClsAudit_actions();
                                    actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Discount'", out actionRecord);
                                    auditRecord = new ClsAudit_logs();
                                    auditRecord.log_act_key = actionRecord.act_key;
                                    auditRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    auditRecord.log_new_value = this.Ii_Discount.ToString();
                                    auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditRecord.log_time = DateTime.Now;
                                    auditRecordsToSave.Add(auditRecord);
                                }
                            }
                        }
                    }
                    // When no column is flagged, nothing is appended to either list, so the
                    // caller's lists stay aligned.
                    if (colNames == "")
                        return true;
                    colNames = colNames.Substring(0, colNames.Length - 1);
                    colValues = colValues.Substring(0, colValues.Length - 1);
                    // The statement text is complete here. It carries no placeholders, since every
                    // value is already embedded as a literal.
                    query = "INSERT INTO [Invoice_Items] (" + colNames + ") VALUES (" + colValues + ")";
                    // transactions and parameters grow together. Each query gets exactly one entry
                    // in parameters, here the empty parametersValues list.
                    transactions.Add(query);
                    parameters.Add(parametersValues);
                    // oldData and the change flags are updated as soon as the command is queued,
                    // before anything runs. If the caller's batch later fails, this object still
                    // holds the new values with flags cleared.
                    oldData.Ii_Invoice_ID = Ii_Invoice_ID;
                    oldData.Ii_Item_ID = Ii_Item_ID;
                    oldData.Ii_Quantity = Ii_Quantity;
                    oldData.Ii_Price = Ii_Price;
                    oldData.Ii_Discount = Ii_Discount;
                    ResetChangesFlags();
                    // replication
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (parametersValues.Count == 0)
                                ClsValdaren_db1.ReplicateSqlCommands(query, ref transactions, ref parameters);
                            else
                                ClsValdaren_db1.ReplicateSqlCommands(query, parametersValues, ref transactions, ref parameters); foreach (ClsAudit_logs alogs in auditRecordsToSave)
                    {
                        //Refresh GUI
                        Application.DoEvents();
                        // log_rec_id comes from df_Ii_Invoice_ID, as in Add. Each log appends its
                        // own commands to the same lists through its AddSqlCommands.
                        alogs.log_rec_id = df_Ii_Invoice_ID;
                        alogs.AddSqlCommands(ref transactions, ref parameters);
                    }
                    // True means the commands were queued, not that they were executed.
                    return true;
                }
                catch (Exception ex)
                {
                    // Failure handling matches Add. An exception raised partway may leave some
                    // commands already appended to the caller's lists.
                    if (ClsValdaren_db1.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;
                }
                return false;
            }

            /// <summary>
            /// Deletes the row matching the current Ii_Invoice_ID and Ii_Item_ID and logs a Delete
            /// entry per audited column. Returns true on success or false on a swallowed failure.
            /// Change flags play no part in choosing what is logged.
            /// </summary>
            public bool Delete()
            {
                ClsAudit_actions actionRecord;
                ClsAudit_logs auditRecord;
                long recordId = 0;
                ArrayList auditRecordsToSave = new ArrayList();
                // The record id for every delete log is the current Ii_Invoice_ID, read before any
                // SQL runs.
                recordId = Ii_Invoice_ID;
                // audit logs
                if (ClsValdaren_db1.audit)
                    if (audit_Invoice_Items)
                        if (audit_Ii_Invoice_ID)
                        {
                            // These audit records are built outside the try block. An exception
                            // from GetRecord or the log setup therefore reaches the caller
                            // directly instead of going through the debug handling below.
                            actionRecord = new ClsAudit_actions();
                            actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Invoice_ID'", out actionRecord);
                            auditRecord = new ClsAudit_logs();
                            auditRecord.log_act_key = actionRecord.act_key;
                            // delete
                            auditRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            // deleted value
                            auditRecord.log_new_value = "";
                            auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                            auditRecord.log_time = DateTime.Now;
                            // Unlike Add, the record id is set while the log is built, since the
                            // key is already known before the delete.
                            auditRecord.log_rec_id = recordId;
                            auditRecordsToSave.Add(auditRecord);
                        }
                // The Ii_Item_ID delete log is taken whether or not that column changed. Only the
                // three audit switches decide.
                if (ClsValdaren_db1.audit)
                    if (audit_Invoice_Items)
                        if (audit_Ii_Item_ID)
                        {
                            actionRecord = new ClsAudit_actions();
                            actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Item_ID'", out actionRecord);
                            auditRecord = new ClsAudit_logs();
                            auditRecord.log_act_key = actionRecord.act_key;
                            // delete
                            auditRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            // deleted value
                            auditRecord.log_new_value = "";
                            auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                            auditRecord.log_time = DateTime.Now;
                            auditRecord.log_rec_id = recordId;
                            auditRecordsToSave.Add(auditRecord);
                        }
                // A Delete log for Ii_Quantity records an empty new value, like the other delete
                // logs.
                if (ClsValdaren_db1.audit)
                    if (audit_Invoice_Items)
                        if (audit_Ii_Quantity)
                        {
                            actionRecord = new ClsAudit_actions();
                            actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Quantity'", out actionRecord);
                            auditRecord = new ClsAudit_logs();
                            auditRecord.log_act_key = actionRecord.act_key;
                            // delete
                            auditRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            // deleted value
                            auditRecord.log_new_value = "";
                            auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                            auditRecord.log_time = DateTime.Now;
                            auditRecord.log_rec_id = recordId;
                            auditRecordsToSave.Add(auditRecord);
                        }
                // Ii_Price gets its own Delete log when its column switch is on, so one delete can
                // produce up to five log rows.
                if (ClsValdaren_db1.audit)
                    if (audit_Invoice_Items)
                        if (audit_Ii_Price)
                        {
                            actionRecord = new ClsAudit_actions();
                            actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Price'", out actionRecord);
                            auditRecord = new ClsAudit_logs();
                            auditRecord.log_act_key = actionRecord.act_key;
                            // delete
                            auditRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            // deleted value
                            auditRecord.log_new_value = "";
                            auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                            auditRecord.log_time = DateTime.Now;
                            auditRecord.log_rec_id = recordId;
                            auditRecordsToSave.Add(auditRecord);
                        }
                // Ii_Discount is the last column logged. The list then holds one record per
                // enabled column, in this column order.
                if (ClsValdaren_db1.audit)
                    if (audit_Invoice_Items)
                        if (audit_Ii_Discount)
                        {
                            actionRecord = new ClsAudit_actions();
                            actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Discount'", out actionRecord);
                            auditRecord = new ClsAudit_logs();
                            auditRecord.log_act_key = actionRecord.act_key;
                            // delete
                            auditRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            // deleted value
                            auditRecord.log_new_value = "";
                            auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                            auditRecord.log_time = DateTime.Now;
                            auditRecord.log_rec_id = recordId;
                            auditRecordsToSave.Add(auditRecord);
                        }
                // The key values are embedded as quoted literals. Example: Ii_Invoice_ID 12 and
                // Ii_Item_ID 3 give "DELETE FROM [Invoice_Items] WHERE Ii_Invoice_ID='12' AND
                // Ii_Item_ID='3' AND ", with the tail trimmed next.
                string query = "DELETE FROM [Invoice_Items] WHERE Ii_Invoice_ID='" + Ii_Invoice_ID.ToString() + "' AND Ii_Item_ID='" + Ii_Item_ID.ToString() + "'" + " AND ";
                // Removing five characters strips exactly the trailing " AND " (space, A, N, D,
                // space). The WHERE clause then ends at the last key value.
                query = query.Substring(0, query.Length - 5);
                try
                {
                    // A false result becomes an exception, so replication and the audit logs are
                    // skipped when the delete fails.
                    if (!sqlEngine.NonQueryCommand(query))
                        throw new Exception("Error in Delete function");
                    // Only the change flags are reset. oldData keeps the values of the deleted
                    // row.
                    ResetChangesFlags();
                    // replication
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive) ClsValdaren_db1.Replicate(query);
                    // audit logs
                    foreach (ClsAudit_logs alogs in auditRecordsToSave)
                    {
                        //Refresh GUI
                        Application.DoEvents();
                        // Delete logs are written after the row is gone and after replication. If
                        // saving one fails, the method returns false although the row is already
                        // deleted.
                        alogs.Add();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;
                }
                // Reached only when the catch block swallowed the failure.
                return false;
            }

            /// <summary>
            /// Queues the same DELETE that Delete builds, then any replication command, then the
            /// Delete audit log inserts. Everything goes into the caller's index-aligned
            /// transactions and parameters lists.
            /// </summary>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                ClsAudit_actions actionRecord;
                ClsAudit_logs auditRecord;
                long recordId = 0;
                ArrayList auditRecordsToSave = new ArrayList();
                // Record id and audit gathering mirror Delete, including every audited column
                // being logged regardless of change flags.
                recordId = Ii_Invoice_ID;
                // audit logs
                if (ClsValdaren_db1.audit)
                    if (audit_Invoice_Items)
                        if (audit_Ii_Invoice_ID)
                        {
                            actionRecord = new ClsAudit_actions();
                            // This lookup, like the rest of the audit setup, sits outside the try
                            // block and runs while the batch is being built.
                            actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Invoice_ID'", out actionRecord);
                            auditRecord = new ClsAudit_logs();
                            auditRecord.log_act_key = actionRecord.act_key;
                            // delete
                            auditRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            // deleted value
                            auditRecord.log_new_value = "";
                            auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                            auditRecord.log_time = DateTime.Now;
                            auditRecord.log_rec_id = recordId;
                            auditRecordsToSave.Add(auditRecord);
                        }
                if (ClsValdaren_db1.audit)
                    if (audit_Invoice_Items)
                        if (audit_Ii_Item_ID)
                        {
                            actionRecord = new ClsAudit_actions();
                            // The Ii_Item_ID log is queued under the same three-switch rule as in
                            // Delete.
                            actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Item_ID'", out actionRecord);
                            auditRecord = new ClsAudit_logs();
                            auditRecord.log_act_key = actionRecord.act_key;
                            // delete
                            auditRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            // deleted value
                            auditRecord.log_new_value = "";
                            auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                            auditRecord.log_time = DateTime.Now;
                            auditRecord.log_rec_id = recordId;
                            auditRecordsToSave.Add(auditRecord);
                        }
                if (ClsValdaren_db1.audit)
                    if (audit_Invoice_Items)
                        if (audit_Ii_Quantity)
                        {
                            actionRecord = new ClsAudit_actions();
                            // Ii_Quantity's delete log carries an empty new value and the current
                            // Ii_Invoice_ID as record id.
                            actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Quantity'", out actionRecord);
                            auditRecord = new ClsAudit_logs();
                            auditRecord.log_act_key = actionRecord.act_key;
                            // delete
                            auditRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            // deleted value
                            auditRecord.log_new_value = "";
                            auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                            auditRecord.log_time = DateTime.Now;
                            auditRecord.log_rec_id = recordId;
                            auditRecordsToSave.Add(auditRecord);
                        }
                if (ClsValdaren_db1.audit)
                    if (audit_Invoice_Items)
                        if (audit_Ii_Price)
                        {
                            actionRecord = new ClsAudit_actions();
                            // Ii_Price is logged the same way.
                            actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Price'", out actionRecord);
                            auditRecord = new ClsAudit_logs();
                            auditRecord.log_act_key = actionRecord.act_key;
                            // delete
                            auditRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            // deleted value
                            auditRecord.log_new_value = "";
                            auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                            auditRecord.log_time = DateTime.Now;
                            auditRecord.log_rec_id = recordId;
                            auditRecordsToSave.Add(auditRecord);
                        }
                if (ClsValdaren_db1.audit)
                    if (audit_Invoice_Items)
                        if (audit_Ii_Discount)
                        {
                            actionRecord = new ClsAudit_actions();
                            // Ii_Discount closes the list of delete logs.
                            actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Discount'", out actionRecord);
                            auditRecord = new ClsAudit_logs();
                            auditRecord.log_act_key = actionRecord.act_key;
                            // delete
                            auditRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            // deleted value
                            auditRecord.log_new_value = "";
                            auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                            auditRecord.log_time = DateTime.Now;
                            auditRecord.log_rec_id = recordId;
                            auditRecordsToSave.Add(auditRecord);
                        }
                string query = "DELETE FROM [Invoice_Items] WHERE Ii_Invoice_ID='" + Ii_Invoice_ID.ToString() + "' AND Ii_Item_ID='" + Ii_Item_ID.ToString() + "'" + " AND ";
                // Trims the trailing " AND ", giving the same text that Delete would execute for
                // the same key values.
                query = query.Substring(0, query.Length - 5);
                try
                {
                    // The DELETE is queued before its replication copy and audit logs, so it runs
                    // first when the batch runs in list order.
                    transactions.Add(query);
                    // The DELETE has no parameters, so a fresh empty list keeps parameters aligned
                    // with transactions.
                    parameters.Add(new ArrayList());
                    // replication
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive) ClsValdaren_db1.ReplicateSqlCommands(query, ref transactions, ref parameters);
                    // audit logs
                    foreach (ClsAudit_logs alogs in auditRecordsToSave)
                        alogs.AddSqlCommands(ref transactions, ref parameters);
                    // Returns true once everything is queued. Unlike Delete, the change flags and
                    // oldData are left as they are.
                    return true;
                }
                catch (Exception ex)
                {
                    // Failures show or rethrow the same way as in the other methods.
                    if (ClsValdaren_db1.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;
                }
                return false;
            }

            /// <summary>
            /// Writes the changed columns with one UPDATE keyed on df_Ii_Invoice_ID and
            /// df_Ii_Item_ID. Each audited changed column is logged with an action type inferred
            /// from zero values. Returns true when nothing is flagged or the update succeeds.
            /// </summary>
            public bool Update()
            {
                // The SET clause is appended to this prefix only when at least one column is
                // flagged.
                string query = "UPDATE [Invoice_Items] SET ";
                ClsAudit_actions actionRecord;
                ClsAudit_logs auditRecord;
                ArrayList auditRecordsToSave = new ArrayList();
                long recordId = 0;
                ArrayList parametersValues = new ArrayList();
                // Every Update log uses df_Ii_Invoice_ID as its record id, fixed before any column
                // is examined.
                recordId = df_Ii_Invoice_ID;
                try
                {
                    // Collects "column=N'value'," entries for flagged columns, in the same column
                    // order as the INSERT.
                    string setClause = "";
                    if (this.Ii_Invoice_ID_changed)
                    {
                        // The SET values come from the df_ members, while the audit log below
                        // records this.Ii_Invoice_ID as the new value.
                        setClause = setClause + "Ii_Invoice_ID=N'" + df_Ii_Invoice_ID.ToString() + "',";
                        if (ClsValdaren_db1.audit)
                            if (audit_Invoice_Items)
                                if (audit_Ii_Invoice_ID)
                                {
                                    actionRecord = new ClsAudit_actions();
                                    actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Invoice_ID'", out actionRecord);
                                    auditRecord = new ClsAudit_logs();
                                    auditRecord.log_act_key = actionRecord.act_key;
                                    // The action type is inferred from rendered text. A new value
                                    // that prints as "0" logs Delete; otherwise an old value that
                                    // prints as "0" logs Insert; anything else logs Update.
                                    if (df_Ii_Invoice_ID.ToString() == "0")
                                        auditRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;   // 2.delete
                                    else
                                    {
                                        // Example: oldData.Ii_Invoice_ID 0 with df_Ii_Invoice_ID
                                        // 12 logs Insert; 12 to 15 logs Update; 12 to 0 logs
                                        // Delete whatever the old value was.
                                        if (oldData.Ii_Invoice_ID.ToString() == "0")
                                            auditRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;   // 1.add
                                        else
                                            auditRecord.log_act_type = ClsAudit_actions.Action_Types.Update;   // 3.update
                                    }
                                    auditRecord.log_new_value = this.Ii_Invoice_ID.ToString();
                                    auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                                    // Unlike Add, the record id is set here, because the key is
                                    // known before the UPDATE runs.
                                    auditRecord.log_rec_id = recordId;
                                    auditRecord.log_time = DateTime.Now;
                                    auditRecordsToSave.Add(auditRecord);
                                }
                    }
                    if (this.Ii_Item_ID_changed)
                    {
                        // Ii_Item_ID is written from df_Ii_Item_ID, the same member the WHERE
                        // clause uses for the key.
                        setClause = setClause + "Ii_Item_ID=N'" + df_Ii_Item_ID.ToString() + "',";
                        if (ClsValdaren_db1.audit)
                            if (audit_Invoice_Items)
                                if (audit_Ii_Item_ID)
                                {
                                    actionRecord = new ClsAudit_actions();
                                    actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Item_ID'", out actionRecord);
                                    auditRecord = new ClsAudit_logs();
                                    auditRecord.log_act_key = actionRecord.act_key;
                                    // The same zero-based rule applies to Ii_Item_ID, comparing
                                    // the df_ value and the oldData copy.
                                    if (df_Ii_Item_ID.ToString() == "0")
                                        auditRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;   // 2.delete
                                    else
                                    {
                                        if (oldData.Ii_Item_ID.ToString() == "0")
                                            auditRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;   // 1.add
                                        else
                                            auditRecord.log_act_type = ClsAudit_actions.Action_Types.Update;   // 3.update
                                    }
                                    auditRecord.log_new_value = this.Ii_Item_ID.ToString();
                                    auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditRecord.log_rec_id = recordId;
                                    auditRecord.log_time = DateTime.Now;
                                    auditRecordsToSave.Add(auditRecord);
                                }
                    }
                    if (this.Ii_Quantity_changed)
                    {
                        // Example: Ii_Quantity flagged with df_Ii_Quantity 8 appends
                        // "Ii_Quantity=N'8',".
                        setClause = setClause + "Ii_Quantity=N'" + df_Ii_Quantity.ToString() + "',";
                        if (ClsValdaren_db1.audit)
                            if (audit_Invoice_Items)
                                if (audit_Ii_Quantity)
                                {
                                    actionRecord = new ClsAudit_actions();
                                    actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Quantity'", out actionRecord);
                                    auditRecord = new ClsAudit_logs();
                                    auditRecord.log_act_key = actionRecord.act_key;
                                    // For quantity, 0 to 5 logs Insert, 5 to 8 logs Update, and 8
                                    // to 0 logs Delete.
                                    if (df_Ii_Quantity.ToString() == "0")
                                        auditRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;   // 2.delete
                                    else
                                    {
                                        // oldData holds the values from the last successful Add or
                                        // Update, so a never-saved object compares against
                                        // whatever oldData held initially.
                                        if (oldData.Ii_Quantity.ToString() == "0")
                                            auditRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;   // 1.add
                                        else
                                            auditRecord.log_act_type = ClsAudit_actions.Action_Types.Update;   // 3.update
                                    }
                                    auditRecord.log_new_value = this.Ii_Quantity.ToString();
                                    auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditRecord.log_rec_id = recordId;
                                    auditRecord.log_time = DateTime.Now;
                                    auditRecordsToSave.Add(auditRecord);
                                }
                    }
                    if (this.Ii_Price_changed)
                    {
                        // Ii_Price is written as a quoted literal from df_Ii_Price.
                        setClause = setClause + "Ii_Price=N'" + df_Ii_Price.ToString() + "',";
                        if (ClsValdaren_db1.audit)
                            if (audit_Invoice_Items)
                                if (audit_Ii_Price)
                                {
                                    actionRecord = new ClsAudit_actions();
                                    actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Price'", out actionRecord);
                                    auditRecord = new ClsAudit_logs();
                                    auditRecord.log_act_key = actionRecord.act_key;
                                    // A price rendered as "0" logs Delete. The test is on text, so
                                    // only values whose ToString output is exactly "0" count as
                                    // zero.
                                    if (df_Ii_Price.ToString() == "0")
                                        auditRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;   // 2.delete
                                    else
                                    {
                                        if (oldData.Ii_Price.ToString() == "0")
                                            auditRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;   // 1.add
                                        else
                                            auditRecord.log_act_type = ClsAudit_actions.Action_Types.Update;   // 3.update
                                    }
                                    auditRecord.log_new_value = this.Ii_Price.ToString();
                                    auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditRecord.log_rec_id = recordId;
                                    auditRecord.log_time = DateTime.Now;
                                    auditRecordsToSave.Add(auditRecord);
                                }
                    }
                    if (this.Ii_Discount_changed)
                    {
                        // Ii_Discount is the last SET entry when flagged.
                        setClause = setClause + "Ii_Discount=N'" + df_Ii_Discount.ToString() + "',";
                        if (ClsValdaren_db1.audit)
                            if (audit_Invoice_Items)
                                if (audit_Ii_Discount)
                                {
                                    actionRecord = new ClsAudit_actions();
                                    actionRecord.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Discount'", out actionRecord);
                                    auditRecord = new ClsAudit_logs();
                                    auditRecord.log_act_key = actionRecord.act_key;
                                    // Discount follows the same Delete, Insert and Update rule as
                                    // the other columns.
                                    if (df_Ii_Discount.ToString() == "0")
                                        auditRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;   // 2.delete
                                    else
                                    {
                                        if (oldData.Ii_Discount.ToString() == "0")
                                            auditRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;   // 1.add
                                        else
                                            auditRecord.log_act_type = ClsAudit_actions.Action_Types.Update;   // 3.update
                                    }
                                    auditRecord.log_new_value = this.Ii_Discount.ToString();
                                    auditRecord.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditRecord.log_rec_id = recordId;
                                    auditRecord.log_time = DateTime.Now;
                                    auditRecordsToSave.Add(auditRecord);
                                }
                    }
                    // With no flagged column there is no UPDATE, no oldData copy, no flag reset
                    // and no audit logs, and the method still reports success.
                    if (setClause == "")
                        return true;
                    query = query + setClause;
                    // Every SET entry ends with a comma, so when setClause is non-empty this check
                    // drops exactly one trailing comma.
                    if (query[query.Length - 1] == ',') query = query.Substring(0, query.Length - 1);
                    string whereCond = " WHERE ";
                    // The key comes from df_Ii_Invoice_ID and df_Ii_Item_ID, the same members
                    // written into the SET clause when those columns are flagged.
                    whereCond = whereCond + "Ii_Invoice_ID='" + df_Ii_Invoice_ID.ToString() + "' AND ";
                    whereCond = whereCond + "Ii_Item_ID='" + df_Ii_Item_ID.ToString() + "' AND ";
                    // Trims the final " AND ". Example: df_Ii_Invoice_ID 12, df_Ii_Item_ID 3 and
                    // only Ii_Quantity flagged at 8 give UPDATE [Invoice_Items] SET
                    // Ii_Quantity=N'8' WHERE Ii_Invoice_ID='12' AND Ii_Item_ID='3'.
                    whereCond = whereCond.Substring(0, whereCond.Length - 5);
                    query = query + whereCond;
                    if (parametersValues.Count == 0)
                    {
                        // A false result becomes an exception, so oldData, the flags, replication
                        // and the logs are left untouched on failure.
                        if (sqlEngine.NonQueryCommand(query) == false)
                            throw new System.Exception("Error in Update function");
                    }
                    else
                        if (sqlEngine.NonQueryCommand(query, parametersValues) == false)
                        throw new System.Exception("Error in Update function");
                    // After success, oldData takes the this.* values rather than the df_ ones.
                    // These become the old values the next Update compares against "0".
                    oldData.Ii_Invoice_ID = Ii_Invoice_ID;
                    oldData.Ii_Item_ID = Ii_Item_ID;
                    oldData.Ii_Quantity = Ii_Quantity;
                    oldData.Ii_Price = Ii_Price;
                    oldData.Ii_Discount = Ii_Discount;
                    // Clearing the flags means an immediate second Update finds nothing changed
                    // and returns true without SQL.
                    ResetChangesFlags();
                    // replication
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (parametersValues.Count == 0)
                                ClsValdaren_db1.Replicate(query);
                            else
                                ClsValdaren_db1.Replicate(query, parametersValues); foreach (ClsAudit_logs alogs in auditRecordsToSave)
                    {
                        //Refresh GUI
                        Application.DoEvents();
                        // Update logs are saved only after the UPDATE and replication succeed,
                        // each with its record id already set. A failure here makes the method
                        // return false after the row has changed.
                        alogs.Add();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // Failure handling matches Add and Delete.
                    if (ClsValdaren_db1.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;
                }
                // Reached only when the catch block swallowed the failure.
                return false;
            }
        }

    }
}
