using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Data.SqlClient;

namespace AlnoVex
{ 
	public static partial class ClsValdaren_db1
    {
        public partial class ClsItem
        {
            //public methods

            /// <summary>
            /// Adds the sql commands that are used to save this instance of the object to the database.
            /// </summary>
            /// <param name="transactions">The transactions collection to add commands to for DB execution</param>
            /// <param name="parameters">The commands parameters collection to add command parameters to</param>
            /// <returns>True if add succeeded, False otherwise</returns>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                //command specific params
                string commandText = "";
                // AddSqlCommands does not touch the database itself. It collects one INSERT for
                // the changed columns, plus any replica and audit commands, into the caller's
                // lists, which the caller then executes.
                string commandValues = "";
                string commandKeys = "";
                // sysAct and sysLog are reused for each column. Each block creates new instances,
                // so a log that is already in the list is not changed by the next block.
                ClsAudit_actions sysAct;
                ClsAudit_logs sysLog;
                // Logs are held here instead of being queued straight away. That way they land in
                // transactions after the INSERT and its replicas, and they receive their record id
                // in one place.
                ArrayList auditLogsArrayList = new ArrayList();

                //Parameters to be used in update with binary data
                ArrayList ParamCollection = new ArrayList();

                try
                {
                    // Every column follows the same pattern. A column is added to the key list and
                    // the value list only when its changed flag is set. Columns that are not
                    // flagged are left out of the INSERT, so the database decides their value.
                    if (item_id_changed)
                    {
                        commandKeys += "item_id,";
                        // Every value, numeric or text, goes into the statement as an N'...'
                        // literal, and each key and value ends with a comma that is trimmed off
                        // once all columns are in. The key list and the value list must grow in
                        // the same order, or the values end up in the wrong columns.
                        commandValues += "N'" + item_id.ToString() + "',";
                        if (item_id_changed)
                        {
                            // A log entry is made only when all three switches are on: audit,
                            // audit_item for this table, and the flag for this column. Turning off
                            // any one of them skips only the log, and the column is still
                            // inserted.
                            if (audit)
                            {
                                if (audit_item)
                                {
                                    if (audit_item_id)
                                    {
                                        sysAct = new ClsAudit_actions();
                                        // GetRecord hands back the action row that matches table
                                        // 'item' and this column name through the out parameter,
                                        // and that row replaces the instance created on the line
                                        // above. Its act_key connects the log to that table and
                                        // column.
                                        sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_id'", out sysAct);
                                        sysLog = new ClsAudit_logs();
                                        // When the lookup finds a row, this key is what ties the
                                        // entry to table 'item' and this column, both here and in
                                        // every other column block.
                                        sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                                        sysLog.log_act_type = ClsAudit_actions.Action_Types.Insert; //specify Add type in logs
                                        sysLog.log_new_value = item_id.ToString(); //specify the new value
                                        sysLog.log_user_id = auditUserId; //specify the user id
                                        // The time recorded is when the command is built here, not
                                        // when the caller later runs the transaction.
                                        sysLog.log_time = DateTime.Now; //specify the date and time
                                        auditLogsArrayList.Add(sysLog);
                                    }
                                }
                            }
                        }
                    }
                    // This follows the same pattern as the item_id block. Quotes are doubled
                    // before the value is wrapped in N'...', and the log gets the new value as
                    // plain text.
                    if (item_type_changed)
                    {
                        commandKeys += "item_type,";
                        // Doubling single quotes keeps a value inside its literal. A value such as
                        // Joe's Tools is written as N'Joe''s Tools'.
                        commandValues += "N'" + item_type.ToString().Replace("'", "''") + "',";
                        if (item_type_changed)
                        {
                            if (audit)
                            {
                                if (audit_item)
                                {
                                    if (audit_item_type)
                                    {
                                        sysAct = new ClsAudit_actions();
                                        sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_type'", out sysAct);
                                        sysLog = new ClsAudit_logs();
                                        sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                                        // The action type marks this entry as part of a save, as
                                        // opposed to the delete logs built in Delete.
                                        sysLog.log_act_type = ClsAudit_actions.Action_Types.Insert; //specify Add type in logs
                                        sysLog.log_new_value = item_type.ToString(); //specify the new value
                                        sysLog.log_user_id = auditUserId; //specify the user id
                                        sysLog.log_time = DateTime.Now; //specify the date and time
                                        auditLogsArrayList.Add(sysLog);
                                    }
                                }
                            }
                        }
                    }
                    if (item_name_changed)
                    {
                        commandKeys += "item_name,";
                        // A null name is stored as the empty literal N'' and not as SQL NULL.
                        commandValues += "N'" + (item_name ?? "").Replace("'", "''") + "',";
                        if (item_name_changed)
                        {
                            if (audit)
                            {
                                if (audit_item)
                                {
                                    if (audit_item_name)
                                    {
                                        sysAct = new ClsAudit_actions();
                                        sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_name'", out sysAct);
                                        sysLog = new ClsAudit_logs();
                                        sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                                        sysLog.log_act_type = ClsAudit_actions.Action_Types.Insert; //specify Add type in logs
                                        sysLog.log_new_value = item_name ?? ""; //specify the new value
                                        sysLog.log_user_id = auditUserId; //specify the user id
                                        sysLog.log_time = DateTime.Now; //specify the date and time
                                        auditLogsArrayList.Add(sysLog);
                                    }
                                }
                            }
                        }
                    }
                    if (item_cost_changed)
                    {
                        commandKeys += "item_cost,";
                        commandValues += "N'" + item_cost.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
                        if (item_cost_changed)
                        {
                            if (audit)
                            {
                                if (audit_item)
                                {
                                    if (audit_item_cost)
                                    {
                                        sysAct = new ClsAudit_actions();
                                        sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_cost'", out sysAct);
                                        sysLog = new ClsAudit_logs();
                                        sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                                        sysLog.log_act_type = ClsAudit_actions.Action_Types.Insert; //specify Add type in logs
                                        sysLog.log_new_value = item_cost.ToString(); //specify the new value
                                        sysLog.log_user_id = auditUserId; //specify the user id
                                        sysLog.log_time = DateTime.Now; //specify the date and time
                                        auditLogsArrayList.Add(sysLog);
                                    }
                                }
                            }
                        }
                    }
                    if (item_price_changed)
                    {
                        commandKeys += "item_price,";
                        commandValues += "N'" + item_price.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
                        if (item_price_changed)
                        {
                            if (audit)
                            {
                                if (audit_item)
                                {
                                    if (audit_item_price)
                                    {
                                        sysAct = new ClsAudit_actions();
                                        sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_price'", out sysAct);
                                        sysLog = new ClsAudit_logs();
                                        sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                                        sysLog.log_act_type = ClsAudit_actions.Action_Types.Insert; //specify Add type in logs
                                        sysLog.log_new_value = item_price.ToString(); //specify the new value
                                        sysLog.log_user_id = auditUserId; //specify the user id
                                        sysLog.log_time = DateTime.Now; //specify the date and time
                                        auditLogsArrayList.Add(sysLog);
                                    }
                                }
                            }
                        }
                    }
                    if (item_dealer_price_changed)
                    {
                        commandKeys += "item_dealer_price,";
                        commandValues += (item_dealer_price == null ? "NULL" : "N'" + item_dealer_price.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'") + ",";
                        if (item_dealer_price_changed)
                        {
                            if (audit)
                            {
                                if (audit_item)
                                {
                                    if (audit_item_dealer_price)
                                    {
                                        sysAct = new ClsAudit_actions();
                                        sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_dealer_price'", out sysAct);
                                        sysLog = new ClsAudit_logs();
                                        sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                                        sysLog.log_act_type = ClsAudit_actions.Action_Types.Insert; //specify Add type in logs
                                        sysLog.log_new_value = item_dealer_price.ToString(); //specify the new value
                                        sysLog.log_user_id = auditUserId; //specify the user id
                                        sysLog.log_time = DateTime.Now; //specify the date and time
                                        auditLogsArrayList.Add(sysLog);
                                    }
                                }
                            }
                        }
                    }
                    if (item_count_changed)
                    {
                        commandKeys += "item_count,";
                        commandValues += "N'" + item_count.ToString() + "',";
                        if (item_count_changed)
                        {
                            if (audit)
                            {
                                if (audit_item)
                                {
                                    if (audit_item_count)
                                    {
                                        sysAct = new ClsAudit_actions();
                                        sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_count'", out sysAct);
                                        sysLog = new ClsAudit_logs();
                                        sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                                        sysLog.log_act_type = ClsAudit_actions.Action_Types.Insert; //specify Add type in logs
                                        sysLog.log_new_value = item_count.ToString(); //specify the new value
                                        sysLog.log_user_id = auditUserId; //specify the user id
                                        sysLog.log_time = DateTime.Now; //specify the date and time
                                        auditLogsArrayList.Add(sysLog);
                                    }
                                }
                            }
                        }
                    }
                    if (item_supplier_changed)
                    {
                        commandKeys += "item_supplier,";
                        commandValues += "N'" + item_supplier.ToString().Replace("'", "''") + "',";
                        if (item_supplier_changed)
                        {
                            if (audit)
                            {
                                if (audit_item)
                                {
                                    if (audit_item_supplier)
                                    {
                                        sysAct = new ClsAudit_actions();
                                        sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_supplier'", out sysAct);
                                        sysLog = new ClsAudit_logs();
                                        sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                                        sysLog.log_act_type = ClsAudit_actions.Action_Types.Insert; //specify Add type in logs
                                        sysLog.log_new_value = item_supplier.ToString(); //specify the new value
                                        sysLog.log_user_id = auditUserId; //specify the user id
                                        sysLog.log_time = DateTime.Now; //specify the date and time
                                        auditLogsArrayList.Add(sysLog);
                                    }
                                }
                            }
                        }
                    }
                    if (item_active_changed)
                    {
                        commandKeys += "item_active,";
                        commandValues += "N'" + item_active.ToString().Replace("'", "''") + "',";
                        if (item_active_changed)
                        {
                            if (audit)
                            {
                                if (audit_item)
                                {
                                    if (audit_item_active)
                                    {
                                        sysAct = new ClsAudit_actions();
                                        sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_active'", out sysAct);
                                        sysLog = new ClsAudit_logs();
                                        sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                                        sysLog.log_act_type = ClsAudit_actions.Action_Types.Insert; //specify Add type in logs
                                        sysLog.log_new_value = item_active.ToString(); //specify the new value
                                        sysLog.log_user_id = auditUserId; //specify the user id
                                        sysLog.log_time = DateTime.Now; //specify the date and time
                                        auditLogsArrayList.Add(sysLog);
                                    }
                                }
                            }
                        }
                    }
                    if (item_image_changed)
                    {
                        commandKeys += "item_image,";
                        commandValues += (item_image == null ? "NULL" : "N'" + item_image.ToString().Replace("'", "''") + "'") + ",";
                        if (item_image_changed)
                        {
                            if (audit)
                            {
                                if (audit_item)
                                {
                                    if (audit_item_image)
                                    {
                                        sysAct = new ClsAudit_actions();
                                        sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_image'", out sysAct);
                                        sysLog = new ClsAudit_logs();
                                        sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                                        sysLog.log_act_type = ClsAudit_actions.Action_Types.Insert; //specify Add type in logs
                                        sysLog.log_new_value = item_image.ToString(); //specify the new value
                                        sysLog.log_user_id = auditUserId; //specify the user id
                                        sysLog.log_time = DateTime.Now; //specify the date and time
                                        auditLogsArrayList.Add(sysLog);
                                    }
                                }
                            }
                        }
                    }
                    if (item_isGroup_changed)
                    {
                        commandKeys += "item_isGroup,";
                        commandValues += (item_isGroup == null ? "NULL" : "N'" + item_isGroup.ToString().Replace("'", "''") + "'") + ",";
                        if (item_isGroup_changed)
                        {
                            if (audit)
                            {
                                if (audit_item)
                                {
                                    if (audit_item_isGroup)
                                    {
                                        sysAct = new ClsAudit_actions();
                                        sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_isGroup'", out sysAct);
                                        sysLog = new ClsAudit_logs();
                                        sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                                        sysLog.log_act_type = ClsAudit_actions.Action_Types.Insert; //specify Add type in logs
                                        sysLog.log_new_value = item_isGroup.ToString(); //specify the new value
                                        sysLog.log_user_id = auditUserId; //specify the user id
                                        sysLog.log_time = DateTime.Now; //specify the date and time
                                        auditLogsArrayList.Add(sysLog);
                                    }
                                }
                            }
                        }
                    }
                    if (item_BarCode_changed)
                    {
                        commandKeys += "item_BarCode,";
                        commandValues += (item_BarCode == null ? "NULL" : "N'" + item_BarCode.ToString().Replace("'", "''") + "'") + ",";
                        if (item_BarCode_changed)
                        {
                            if (audit)
                            {
                                if (audit_item)
                                {
                                    if (audit_item_BarCode)
                                    {
                                        sysAct = new ClsAudit_actions();
                                        sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_BarCode'", out sysAct);
                                        sysLog = new ClsAudit_logs();
                                        sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                                        sysLog.log_act_type = ClsAudit_actions.Action_Types.Insert; //specify Add type in logs
                                        sysLog.log_new_value = item_BarCode.ToString(); //specify the new value
                                        sysLog.log_user_id = auditUserId; //specify the user id
                                        sysLog.log_time = DateTime.Now; //specify the date and time
                                        auditLogsArrayList.Add(sysLog);
                                    }
                                }
                            }
                        }
                    }
                    if (item_Description_changed)
                    {
                        commandKeys += "item_Description,";
                        // A null description is stored as N'' in the same way, not as NULL.
                        commandValues += "N'" + (item_Description ?? "").Replace("'", "''") + "',";
                        if (item_Description_changed)
                        {
                            if (audit)
                            {
                                if (audit_item)
                                {
                                    if (audit_item_Description)
                                    {
                                        sysAct = new ClsAudit_actions();
                                        sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_Description'", out sysAct);
                                        sysLog = new ClsAudit_logs();
                                        sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                                        sysLog.log_act_type = ClsAudit_actions.Action_Types.Insert; //specify Add type in logs
                                        sysLog.log_new_value = item_Description ?? ""; //specify the new value
                                        sysLog.log_user_id = auditUserId; //specify the user id
                                        sysLog.log_time = DateTime.Now; //specify the date and time
                                        auditLogsArrayList.Add(sysLog);
                                    }
                                }
                            }
                        }
                    }
                    if (item_ReorderPoint_changed)
                    {
                        commandKeys += "item_ReorderPoint,";
                        commandValues += "N'" + item_ReorderPoint.ToString() + "',";
                        if (item_ReorderPoint_changed)
                        {
                            if (audit)
                            {
                                if (audit_item)
                                {
                                    if (audit_item_ReorderPoint)
                                    {
                                        sysAct = new ClsAudit_actions();
                                        sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_ReorderPoint'", out sysAct);
                                        sysLog = new ClsAudit_logs();
                                        sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                                        sysLog.log_act_type = ClsAudit_actions.Action_Types.Insert; //specify Add type in logs
                                        sysLog.log_new_value = item_ReorderPoint.ToString(); //specify the new value
                                        sysLog.log_user_id = auditUserId; //specify the user id
                                        sysLog.log_time = DateTime.Now; //specify the date and time
                                        auditLogsArrayList.Add(sysLog);
                                    }
                                }
                            }
                        }
                    }
                    if (item_Discount_changed)
                    {
                        commandKeys += "item_Discount,";
                        commandValues += "N'" + item_Discount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
                        if (item_Discount_changed)
                        {
                            if (audit)
                            {
                                if (audit_item)
                                {
                                    if (audit_item_Discount)
                                    {
                                        sysAct = new ClsAudit_actions();
                                        sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_Discount'", out sysAct);
                                        sysLog = new ClsAudit_logs();
                                        sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                                        sysLog.log_act_type = ClsAudit_actions.Action_Types.Insert; //specify Add type in logs
                                        sysLog.log_new_value = item_Discount.ToString(); //specify the new value
                                        sysLog.log_user_id = auditUserId; //specify the user id
                                        sysLog.log_time = DateTime.Now; //specify the date and time
                                        auditLogsArrayList.Add(sysLog);
                                    }
                                }
                            }
                        }
                    }

                    // When no column is flagged as changed, this returns true and queues nothing.
                    // No audit logs are queued, oldData is left alone and the change flags stay as
                    // they are, so a later call still sees the same state.
                    if (commandKeys == "") return true;
                    //remove the trailing "," from the named declaration
                    commandKeys = commandKeys.Substring(0, commandKeys.Length - 1);
                    //remove the trailing "," from the values declaration
                    commandValues = commandValues.Substring(0, commandValues.Length - 1);
                    //create the final command
                    commandText = "INSERT INTO [item] (" + commandKeys + ") VALUES (" + commandValues + ")";
                    //add the command to array list
                    transactions.Add(commandText);
                    //add the command parameters to the list
                    parameters.Add(ParamCollection);

                    // backup old data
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
                    // The flags are cleared so that a second call on the same instance does not
                    // queue the same columns again. With every flag cleared, the next call stops
                    // at the empty-key check and returns true.
                    ResetChangesFlags();

                    // Replication needs both the switch on ClsValdaren_db1 and the switch on this
                    // instance. If either is off, only the local INSERT and the audit logs are
                    // queued.
                    if (ClsValdaren_db1.replicationActive) //if replication active on base class
                        if (replicationActive) //if replication mode active from the object point of view
                            if (ParamCollection.Count == 0) ReplicateSqlCommands(commandText, ref transactions, ref parameters);
                            else ReplicateSqlCommands(commandText, ParamCollection, ref transactions, ref parameters);

                    // The audit log commands are added after the INSERT and after any replica
                    // commands, so they come last in the transactions list. The GetRecord lookups
                    // for them already ran while the column list was being built.
                    foreach (ClsAudit_logs item in auditLogsArrayList)
                    {
                        // DoEvents lets pending window messages run between logs, so the form
                        // stays responsive. It also means UI event handlers can run while the
                        // lists are still being filled.
                        Application.DoEvents();
                        // log_rec_id was left unset when each log was built. It is filled in here
                        // from df_item_id, once, for every queued log.
                        item.log_rec_id = df_item_id;
                        // Each log adds its own command and its own parameter entry to the same
                        // lists, right after the commands already queued by this method.
                        item.AddSqlCommands(ref transactions, ref parameters);
                    }


                    //if we got here it means everything went perfect and all commands were parsed successfully
                    return true;
                }
                catch (Exception ex)
                {
                    // A message box appears only in debugMode, and the exception is rethrown only
                    // in debugExceptionsMode. With both off, the error is swallowed and false is
                    // the only sign of it.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                    //if we got here it means some error occured during the parsing of the commands
                    return false;
                }
            }


            /// <summary>
            /// This method deletes a row that correlates the primary keys that are currently set in the object instance. 
            /// </summary>
            /// <returns>True if Delete succeeded, False otherwise</returns>
            public bool Delete()
            {
                // Delete runs at once against the database through sqlEngine, unlike
                // AddSqlCommands, which only queues commands. It builds the audit logs first, then
                // deletes the row, then replicates, and then stores the logs.
                ClsAudit_actions sysAct;
                ClsAudit_logs sysLog;
                long recId = 0;
                // The delete logs are collected first and stored only after the DELETE succeeds,
                // so a failed delete leaves no log behind.
                ArrayList auditLogsArrayList = new ArrayList();
                // The key is copied before the row is deleted. Every delete log carries it as
                // log_rec_id, so the logs can still name a row that no longer exists.
                recId = item_id;
                // On delete, a log is made for every audited column whether or not its changed
                // flag is set, because the whole row is going away. Each column still needs audit,
                // audit_item and its own flag to be on.
                if (audit)
                {
                    if (audit_item)
                    {
                        if (audit_item_id)
                        {
                            sysAct = new ClsAudit_actions();
                            sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_id'", out sysAct);
                            sysLog = new ClsAudit_logs();
                            sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                            // The action type marks this entry as part of a delete. The save path
                            // uses a different type for its entries.
                            sysLog.log_act_type = ClsAudit_actions.Action_Types.Delete; //specify change type in logs
                            sysLog.log_user_id = auditUserId; //specify the user id
                            // The value is left empty, so a delete log records that the column
                            // went away but not what it held.
                            sysLog.log_new_value = "";  //specify the last row value
                            sysLog.log_time = DateTime.Now; //specify the date and time
                            // Unlike the save path, the record id is set when the log is created,
                            // because the key is already known before the DELETE runs.
                            sysLog.log_rec_id = recId; //specify the audit row id
                            auditLogsArrayList.Add(sysLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_item)
                    {
                        if (audit_item_type)
                        {
                            sysAct = new ClsAudit_actions();
                            sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_type'", out sysAct);
                            sysLog = new ClsAudit_logs();
                            sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                            sysLog.log_act_type = ClsAudit_actions.Action_Types.Delete; //specify change type in logs
                            sysLog.log_user_id = auditUserId; //specify the user id
                            sysLog.log_new_value = "";  //specify the last row value
                            sysLog.log_time = DateTime.Now; //specify the date and time
                            sysLog.log_rec_id = recId; //specify the audit row id
                            auditLogsArrayList.Add(sysLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_item)
                    {
                        if (audit_item_name)
                        {
                            sysAct = new ClsAudit_actions();
                            sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_name'", out sysAct);
                            sysLog = new ClsAudit_logs();
                            sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                            sysLog.log_act_type = ClsAudit_actions.Action_Types.Delete; //specify change type in logs
                            sysLog.log_user_id = auditUserId; //specify the user id
                            sysLog.log_new_value = "";  //specify the last row value
                            sysLog.log_time = DateTime.Now; //specify the date and time
                            sysLog.log_rec_id = recId; //specify the audit row id
                            auditLogsArrayList.Add(sysLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_item)
                    {
                        if (audit_item_cost)
                        {
                            sysAct = new ClsAudit_actions();
                            sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_cost'", out sysAct);
                            sysLog = new ClsAudit_logs();
                            sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                            sysLog.log_act_type = ClsAudit_actions.Action_Types.Delete; //specify change type in logs
                            sysLog.log_user_id = auditUserId; //specify the user id
                            sysLog.log_new_value = "";  //specify the last row value
                            sysLog.log_time = DateTime.Now; //specify the date and time
                            sysLog.log_rec_id = recId; //specify the audit row id
                            auditLogsArrayList.Add(sysLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_item)
                    {
                        if (audit_item_price)
                        {
                            sysAct = new ClsAudit_actions();
                            sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_price'", out sysAct);
                            sysLog = new ClsAudit_logs();
                            sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                            sysLog.log_act_type = ClsAudit_actions.Action_Types.Delete; //specify change type in logs
                            sysLog.log_user_id = auditUserId; //specify the user id
                            sysLog.log_new_value = "";  //specify the last row value
                            sysLog.log_time = DateTime.Now; //specify the date and time
                            sysLog.log_rec_id = recId; //specify the audit row id
                            auditLogsArrayList.Add(sysLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_item)
                    {
                        if (audit_item_dealer_price)
                        {
                            sysAct = new ClsAudit_actions();
                            sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_dealer_price'", out sysAct);
                            sysLog = new ClsAudit_logs();
                            sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                            sysLog.log_act_type = ClsAudit_actions.Action_Types.Delete; //specify change type in logs
                            sysLog.log_user_id = auditUserId; //specify the user id
                            sysLog.log_new_value = "";  //specify the last row value
                            sysLog.log_time = DateTime.Now; //specify the date and time
                            sysLog.log_rec_id = recId; //specify the audit row id
                            auditLogsArrayList.Add(sysLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_item)
                    {
                        if (audit_item_count)
                        {
                            sysAct = new ClsAudit_actions();
                            sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_count'", out sysAct);
                            sysLog = new ClsAudit_logs();
                            sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                            sysLog.log_act_type = ClsAudit_actions.Action_Types.Delete; //specify change type in logs
                            sysLog.log_user_id = auditUserId; //specify the user id
                            sysLog.log_new_value = "";  //specify the last row value
                            sysLog.log_time = DateTime.Now; //specify the date and time
                            sysLog.log_rec_id = recId; //specify the audit row id
                            auditLogsArrayList.Add(sysLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_item)
                    {
                        if (audit_item_supplier)
                        {
                            sysAct = new ClsAudit_actions();
                            sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_supplier'", out sysAct);
                            sysLog = new ClsAudit_logs();
                            sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                            sysLog.log_act_type = ClsAudit_actions.Action_Types.Delete; //specify change type in logs
                            sysLog.log_user_id = auditUserId; //specify the user id
                            sysLog.log_new_value = "";  //specify the last row value
                            sysLog.log_time = DateTime.Now; //specify the date and time
                            sysLog.log_rec_id = recId; //specify the audit row id
                            auditLogsArrayList.Add(sysLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_item)
                    {
                        if (audit_item_active)
                        {
                            sysAct = new ClsAudit_actions();
                            sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_active'", out sysAct);
                            sysLog = new ClsAudit_logs();
                            sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                            sysLog.log_act_type = ClsAudit_actions.Action_Types.Delete; //specify change type in logs
                            sysLog.log_user_id = auditUserId; //specify the user id
                            sysLog.log_new_value = "";  //specify the last row value
                            sysLog.log_time = DateTime.Now; //specify the date and time
                            sysLog.log_rec_id = recId; //specify the audit row id
                            auditLogsArrayList.Add(sysLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_item)
                    {
                        if (audit_item_image)
                        {
                            sysAct = new ClsAudit_actions();
                            sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_image'", out sysAct);
                            sysLog = new ClsAudit_logs();
                            sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                            sysLog.log_act_type = ClsAudit_actions.Action_Types.Delete; //specify change type in logs
                            sysLog.log_user_id = auditUserId; //specify the user id
                            sysLog.log_new_value = "";  //specify the last row value
                            sysLog.log_time = DateTime.Now; //specify the date and time
                            sysLog.log_rec_id = recId; //specify the audit row id
                            auditLogsArrayList.Add(sysLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_item)
                    {
                        if (audit_item_isGroup)
                        {
                            sysAct = new ClsAudit_actions();
                            sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_isGroup'", out sysAct);
                            sysLog = new ClsAudit_logs();
                            sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                            sysLog.log_act_type = ClsAudit_actions.Action_Types.Delete; //specify change type in logs
                            sysLog.log_user_id = auditUserId; //specify the user id
                            sysLog.log_new_value = "";  //specify the last row value
                            sysLog.log_time = DateTime.Now; //specify the date and time
                            sysLog.log_rec_id = recId; //specify the audit row id
                            auditLogsArrayList.Add(sysLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_item)
                    {
                        if (audit_item_BarCode)
                        {
                            sysAct = new ClsAudit_actions();
                            sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_BarCode'", out sysAct);
                            sysLog = new ClsAudit_logs();
                            sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                            sysLog.log_act_type = ClsAudit_actions.Action_Types.Delete; //specify change type in logs
                            sysLog.log_user_id = auditUserId; //specify the user id
                            sysLog.log_new_value = "";  //specify the last row value
                            sysLog.log_time = DateTime.Now; //specify the date and time
                            sysLog.log_rec_id = recId; //specify the audit row id
                            auditLogsArrayList.Add(sysLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_item)
                    {
                        if (audit_item_Description)
                        {
                            sysAct = new ClsAudit_actions();
                            sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_Description'", out sysAct);
                            sysLog = new ClsAudit_logs();
                            sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                            sysLog.log_act_type = ClsAudit_actions.Action_Types.Delete; //specify change type in logs
                            sysLog.log_user_id = auditUserId; //specify the user id
                            sysLog.log_new_value = "";  //specify the last row value
                            sysLog.log_time = DateTime.Now; //specify the date and time
                            sysLog.log_rec_id = recId; //specify the audit row id
                            auditLogsArrayList.Add(sysLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_item)
                    {
                        if (audit_item_ReorderPoint)
                        {
                            sysAct = new ClsAudit_actions();
                            sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_ReorderPoint'", out sysAct);
                            sysLog = new ClsAudit_logs();
                            sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                            sysLog.log_act_type = ClsAudit_actions.Action_Types.Delete; //specify change type in logs
                            sysLog.log_user_id = auditUserId; //specify the user id
                            sysLog.log_new_value = "";  //specify the last row value
                            sysLog.log_time = DateTime.Now; //specify the date and time
                            sysLog.log_rec_id = recId; //specify the audit row id
                            auditLogsArrayList.Add(sysLog);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_item)
                    {
                        if (audit_item_Discount)
                        {
                            sysAct = new ClsAudit_actions();
                            sysAct.GetRecord(@"act_table_name='item' AND act_column_name='item_Discount'", out sysAct);
                            sysLog = new ClsAudit_logs();
                            sysLog.log_act_key = sysAct.act_key; //specify action id in logs with primary key
                            sysLog.log_act_type = ClsAudit_actions.Action_Types.Delete; //specify change type in logs
                            sysLog.log_user_id = auditUserId; //specify the user id
                            sysLog.log_new_value = "";  //specify the last row value
                            sysLog.log_time = DateTime.Now; //specify the date and time
                            sysLog.log_rec_id = recId; //specify the audit row id
                            auditLogsArrayList.Add(sysLog);
                        }
                    }
                }

                // The condition is written with a trailing " AND " so that more key conditions
                // could follow it. Here only item_id is used.
                string command = "DELETE FROM [item] WHERE item_id='" + item_id.ToString() + "' AND ";
                //remove the trailing " AND "
                command = command.Substring(0, command.Length - 5);

                // Everything above this try, including each GetRecord lookup for the audit
                // actions, runs outside it. An exception thrown while the delete logs are being
                // built reaches the caller directly, whatever debugMode and debugExceptionsMode
                // say, and no DELETE is sent.
                try
                {
                    // A false return is turned into an exception so that it takes the same catch
                    // path as a thrown error. When the DELETE fails, no flags are reset, nothing
                    // is replicated and no logs are stored.
                    if (!sqlEngine.NonQueryCommand(command))
                        throw new Exception("Error in Delete function");

                    // The flags are reset only after the DELETE has succeeded.
                    ResetChangesFlags();
                    // Both the class-wide switch and this instance's switch must be on before the
                    // same DELETE text is passed to Replicate.
                    if (ClsValdaren_db1.replicationActive) //if replication active on base class
                        if (replicationActive) //if replication active from the object point of view
                            Replicate(command);

                    foreach (ClsAudit_logs item in auditLogsArrayList)
                    {
                        Application.DoEvents();
                        // Each log is stored by its own Add call, and only after the DELETE and
                        // its replication have gone through. If one of these calls throws, the
                        // catch below returns false even though the row has already been deleted.
                        item.Add();
                    }

                    //if we got here it means the command was executed successfully 
                    return true;
                }
                catch (Exception ex)
                {
                    // As in the save path, a message box appears only in debugMode and a rethrow
                    // happens only in debugExceptionsMode. Otherwise false is returned, including
                    // after a delete that succeeded but whose logging failed.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                    //if we got here it means an exception was caught meaning the row wasn't deleted and exception was thrown
                    return false;
                }
            }
        }
    } 
}
