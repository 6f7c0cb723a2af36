/*
 * Inserts a supplier row and deletes one by its supp_id, and writes matching audit log rows for
 * both. Add runs the insert at once, and AddSqlCommands only appends it to caller-owned lists of
 * SQL text and parameters. Both build the INSERT from the columns whose change flag is set. Text
 * columns go in as SqlParameters, while supp_id and supp_active are written straight into the SQL
 * as N'...' literals. Audit entries are collected in a local list while the statement is built,
 * and are saved or queued only after the supplier command has succeeded or been queued.
 * Replication runs only when both the class-wide and the instance replicationActive flags are
 * true.
 */
using System;
using System.Collections;
using System.Data.SqlClient;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsSupplier
        {
            /// <summary>
            /// Inserts the current supplier values at once and returns true on success, or when no
            /// column is flagged as changed. Each column whose _changed flag is set adds its name
            /// to strColumns and a literal or placeholder to strValues. If auditing is on for that
            /// column, it also adds a pending audit entry. After the INSERT succeeds, oldData is
            /// synced, the change flags are reset, the statement may be replicated, and the audit
            /// entries are saved. Any failure, including one after the row is already inserted,
            /// ends in the catch block.
            /// </summary>
            public bool Add()
            {
                string strSQL;
                // Both strings grow with a trailing comma after every entry, and the commas are
                // trimmed once all columns are processed. The columns and values are added in the
                // same order, so the nth name always pairs with the nth value.
                string strColumns = "";
                string strValues = "";
    
                ClsAudit_actions currentAuditAction;
                ClsAudit_logs currentAuditLogItem;
    
                // Holds ClsAudit_logs objects that are only built here. They are written after the
                // INSERT succeeds, so a failed insert leaves no audit rows behind.
                ArrayList auditArray=new ArrayList();
    
                // Holds one SqlParameter for each text column included. Its count later chooses
                // between the parameterless and the parameterised NonQueryCommand overload.
                ArrayList parameters=new ArrayList();
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
    
                try
                {
                    // A column is part of the INSERT only when its change flag is set, so columns
                    // the caller never assigned are left out and receive whatever the database
                    // would otherwise give them.
                    if (supp_id_changed)
                    {
                        strColumns += "supp_id,";
                        // supp_id is not passed as a parameter but written into the SQL as a
                        // Unicode string literal. For example, a supp_id of 42 adds the text
                        // N'42', to strValues.
                        strValues += "N'" + supp_id.ToString() + "',";
                
                        if(supp_id_changed)
                        {
                            // An audit entry needs all three switches to be on: the global audit
                            // flag, the table-level audit_supplier flag and the column's own audit
                            // flag. If any one is off, the column is still inserted but not
                            // logged.
                            if(audit)
                            {
                                if (audit_supplier)
                                {
                                    if (audit_supp_id)
                                    {
                                        currentAuditAction=new ClsAudit_actions();
                                        // Looks up the audit action row for this table and column
                                        // by a filter string. The out argument replaces the
                                        // freshly created instance with the record that was found,
                                        // and only its act_key is used below.
                                        currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_id'", out currentAuditAction);

                                        currentAuditLogItem=new ClsAudit_logs();
                                        currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                                        // The entry is marked as an Insert, and the new value is
                                        // stored as text. log_rec_id is not set here but assigned
                                        // in the loop after the insert.
                                        currentAuditLogItem.log_act_type=ClsAudit_actions.Action_Types.Insert;
                                        currentAuditLogItem.log_new_value = supp_id.ToString();
                                        currentAuditLogItem.log_user_id = auditUserId;
                                        // The timestamp is taken when the entry is built, before
                                        // the INSERT runs, not when the audit row is saved.
                                        currentAuditLogItem.log_time = System.DateTime.Now;
                                        auditArray.Add(currentAuditLogItem);
                                    }
                                }
                            }
                        }
                    }
            
                    if (supp_name_changed)
                    {
                        strColumns += "supp_name,";
                        strValues += "@supp_name,";
                        // A null name is sent as an empty string, so the column gets '' and not
                        // NULL. The audit value below uses the same empty-string substitution.
                        parameters.Add(new SqlParameter("@supp_name", supp_name ?? ""));
                
                        if(supp_name_changed)
                        {
                            if(audit)
                            {
                                if (audit_supplier)
                                {
                                    if (audit_supp_name)
                                    {
                                        currentAuditAction=new ClsAudit_actions();
                                        currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_name'", out currentAuditAction);

                                        currentAuditLogItem=new ClsAudit_logs();
                                        currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                                        currentAuditLogItem.log_act_type=ClsAudit_actions.Action_Types.Insert;
                                        currentAuditLogItem.log_new_value = supp_name ?? "";
                                        currentAuditLogItem.log_user_id = auditUserId;
                                        currentAuditLogItem.log_time = System.DateTime.Now;
                                        auditArray.Add(currentAuditLogItem);
                                    }
                                }
                            }
                        }
                    }
            
                    if (supp_phone1_changed)
                    {
                        // From here through supp_contactEmail every text column follows one
                        // pattern. An @name placeholder goes into strValues, and a SqlParameter
                        // with exactly the same name is added. Renaming a column means changing
                        // the column text, the placeholder, the parameter name and the
                        // act_column_name filter together.
                        strColumns += "supp_phone1,";
                        strValues += "@supp_phone1,";
                        // A null phone is sent as an empty string, just as the name is, so the
                        // stored value and the audit value match.
                        parameters.Add(new SqlParameter("@supp_phone1", supp_phone1 ?? ""));
                
                        if(supp_phone1_changed)
                        {
                            if(audit)
                            {
                                if (audit_supplier)
                                {
                                    if (audit_supp_phone1)
                                    {
                                        currentAuditAction=new ClsAudit_actions();
                                        currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_phone1'", out currentAuditAction);

                                        currentAuditLogItem=new ClsAudit_logs();
                                        currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                                        currentAuditLogItem.log_act_type=ClsAudit_actions.Action_Types.Insert;
                                        currentAuditLogItem.log_new_value = supp_phone1 ?? "";
                                        currentAuditLogItem.log_user_id = auditUserId;
                                        currentAuditLogItem.log_time = System.DateTime.Now;
                                        auditArray.Add(currentAuditLogItem);
                                    }
                                }
                            }
                        }
                    }

                    if (supp_phone2_changed)
                    {
                        strColumns += "supp_phone2,";
                        strValues += "@supp_phone2,";
                        parameters.Add(new SqlParameter("@supp_phone2", supp_phone2 ?? ""));
                
                        if(supp_phone2_changed)
                        {
                            if(audit)
                            {
                                if (audit_supplier)
                                {
                                    if (audit_supp_phone2)
                                    {
                                        currentAuditAction=new ClsAudit_actions();
                                        currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_phone2'", out currentAuditAction);

                                        currentAuditLogItem=new ClsAudit_logs();
                                        currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                                        currentAuditLogItem.log_act_type=ClsAudit_actions.Action_Types.Insert;
                                        currentAuditLogItem.log_new_value = supp_phone2 ?? "";
                                        currentAuditLogItem.log_user_id = auditUserId;
                                        currentAuditLogItem.log_time = System.DateTime.Now;
                                        auditArray.Add(currentAuditLogItem);
                                    }
                                }
                            }
                        }
                    }

                    if (supp_address_changed)
                    {
                        strColumns += "supp_address,";
                        strValues += "@supp_address,";
                        // The placeholder string on the line above and the parameter name here
                        // must match exactly, or the command will have an unbound @supp_address.
                        parameters.Add(new SqlParameter("@supp_address", supp_address ?? ""));
                
                        if(supp_address_changed)
                        {
                            if(audit)
                            {
                                if (audit_supplier)
                                {
                                    if (audit_supp_address)
                                    {
                                        currentAuditAction=new ClsAudit_actions();
                                        currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_address'", out currentAuditAction);

                                        currentAuditLogItem=new ClsAudit_logs();
                                        currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                                        currentAuditLogItem.log_act_type=ClsAudit_actions.Action_Types.Insert;
                                        currentAuditLogItem.log_new_value = supp_address ?? "";
                                        currentAuditLogItem.log_user_id = auditUserId;
                                        currentAuditLogItem.log_time = System.DateTime.Now;
                                        auditArray.Add(currentAuditLogItem);
                                    }
                                }
                            }
                        }
                    }

                    if (supp_contactName_changed)
                    {
                        // The column text added here is also the name looked up in act_column_name
                        // below, so the table column and the audit action configuration share one
                        // name.
                        strColumns += "supp_contactName,";
                        strValues += "@supp_contactName,";
                        parameters.Add(new SqlParameter("@supp_contactName", supp_contactName ?? ""));
                
                        if(supp_contactName_changed)
                        {
                            if(audit)
                            {
                                if (audit_supplier)
                                {
                                    if (audit_supp_contactName)
                                    {
                                        currentAuditAction=new ClsAudit_actions();
                                        currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_contactName'", out currentAuditAction);

                                        currentAuditLogItem=new ClsAudit_logs();
                                        currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                                        currentAuditLogItem.log_act_type=ClsAudit_actions.Action_Types.Insert;
                                        currentAuditLogItem.log_new_value = supp_contactName ?? "";
                                        currentAuditLogItem.log_user_id = auditUserId;
                                        currentAuditLogItem.log_time = System.DateTime.Now;
                                        auditArray.Add(currentAuditLogItem);
                                    }
                                }
                            }
                        }
                    }

                    if (supp_contactPhone_changed)
                    {
                        strColumns += "supp_contactPhone,";
                        strValues += "@supp_contactPhone,";
                        parameters.Add(new SqlParameter("@supp_contactPhone", supp_contactPhone ?? ""));
                
                        if(supp_contactPhone_changed)
                        {
                            if(audit)
                            {
                                if (audit_supplier)
                                {
                                    if (audit_supp_contactPhone)
                                    {
                                        currentAuditAction=new ClsAudit_actions();
                                        currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_contactPhone'", out currentAuditAction);

                                        currentAuditLogItem=new ClsAudit_logs();
                                        currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                                        currentAuditLogItem.log_act_type=ClsAudit_actions.Action_Types.Insert;
                                        currentAuditLogItem.log_new_value = supp_contactPhone ?? "";
                                        currentAuditLogItem.log_user_id = auditUserId;
                                        currentAuditLogItem.log_time = System.DateTime.Now;
                                        auditArray.Add(currentAuditLogItem);
                                    }
                                }
                            }
                        }
                    }

                    if (supp_contactAddress_changed)
                    {
                        strColumns += "supp_contactAddress,";
                        strValues += "@supp_contactAddress,";
                        parameters.Add(new SqlParameter("@supp_contactAddress", supp_contactAddress ?? ""));
                
                        if(supp_contactAddress_changed)
                        {
                            if(audit)
                            {
                                if (audit_supplier)
                                {
                                    if (audit_supp_contactAddress)
                                    {
                                        currentAuditAction=new ClsAudit_actions();
                                        currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_contactAddress'", out currentAuditAction);

                                        currentAuditLogItem=new ClsAudit_logs();
                                        currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                                        currentAuditLogItem.log_act_type=ClsAudit_actions.Action_Types.Insert;
                                        currentAuditLogItem.log_new_value = supp_contactAddress ?? "";
                                        currentAuditLogItem.log_user_id = auditUserId;
                                        currentAuditLogItem.log_time = System.DateTime.Now;
                                        auditArray.Add(currentAuditLogItem);
                                    }
                                }
                            }
                        }
                    }

                    if (supp_contactEmail_changed)
                    {
                        // supp_contactEmail is the last parameterised column. Only supp_active,
                        // which follows, is written as a literal.
                        strColumns += "supp_contactEmail,";
                        strValues += "@supp_contactEmail,";
                        parameters.Add(new SqlParameter("@supp_contactEmail", supp_contactEmail ?? ""));
                
                        if(supp_contactEmail_changed)
                        {
                            if(audit)
                            {
                                if (audit_supplier)
                                {
                                    if (audit_supp_contactEmail)
                                    {
                                        currentAuditAction=new ClsAudit_actions();
                                        currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_contactEmail'", out currentAuditAction);

                                        currentAuditLogItem=new ClsAudit_logs();
                                        currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                                        currentAuditLogItem.log_act_type=ClsAudit_actions.Action_Types.Insert;
                                        currentAuditLogItem.log_new_value = supp_contactEmail ?? "";
                                        currentAuditLogItem.log_user_id = auditUserId;
                                        currentAuditLogItem.log_time = System.DateTime.Now;
                                        auditArray.Add(currentAuditLogItem);
                                    }
                                }
                            }
                        }
                    }

                    // supp_active is written into the SQL as an N'...' literal of its ToString
                    // text, like supp_id. If only supp_id and supp_active changed, the parameter
                    // list stays empty and the parameterless overload is used.
                    if (supp_active_changed)
                    {
                        strColumns += "supp_active,";
                        strValues += "N'" + supp_active.ToString() + "',";
                
                        if(supp_active_changed)
                        {
                            if(audit)
                            {
                                if (audit_supplier)
                                {
                                    if (audit_supp_active)
                                    {
                                        currentAuditAction=new ClsAudit_actions();
                                        currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_active'", out currentAuditAction);

                                        currentAuditLogItem=new ClsAudit_logs();
                                        currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                                        currentAuditLogItem.log_act_type=ClsAudit_actions.Action_Types.Insert;
                                        // The audit value is the same ToString text that went into
                                        // the SQL literal.
                                        currentAuditLogItem.log_new_value = supp_active.ToString();
                                        currentAuditLogItem.log_user_id = auditUserId;
                                        currentAuditLogItem.log_time = System.DateTime.Now;
                                        auditArray.Add(currentAuditLogItem);
                                    }
                                }
                            }
                        }
                    }

                    // When no change flag was set, nothing is inserted, audited or replicated. The
                    // method still reports success.
                    if (strColumns == "") return true;
                    
                    // Trims the trailing comma from both lists. For example, with supp_id 7 and
                    // supp_name changed, "supp_id,supp_name," becomes "supp_id,supp_name" and
                    // "N'7',@supp_name," becomes "N'7',@supp_name".
                    strColumns = strColumns.Substring(0, strColumns.Length - 1);
                    strValues = strValues.Substring(0, strValues.Length - 1);

                    // Continuing the example, this gives INSERT INTO [supplier]
                    // (supp_id,supp_name) VALUES (N'7',@supp_name), with one parameter in the
                    // list.
                    strSQL = "INSERT INTO [supplier] (" + strColumns + ") VALUES (" + strValues + ")";

                    // The overload depends on whether any text column was included. Statements
                    // made only of literals go through the parameterless call.
                    if (parameters.Count == 0)
                    {
                        // A false result from the engine becomes an exception. Control then jumps
                        // to the catch block, skipping the oldData sync, the flag reset,
                        // replication and auditing.
                        if (!sqlEngine.NonQueryCommand(strSQL)) throw new System.Exception("Error in Add function, can not execute sql statement");
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(strSQL, parameters)) throw new System.Exception("Error in Add function, can not execute sql statement");
                    }
                    
                    // After the insert succeeds, oldData takes every current value, not only the
                    // changed ones. ResetChangesFlags then runs, so the next save starts from a
                    // clean flag state.
                    oldData.supp_id = supp_id;
                    oldData.supp_name = supp_name;
                    oldData.supp_phone1 = supp_phone1;
                    oldData.supp_phone2 = supp_phone2;
                    oldData.supp_address = supp_address;
                    oldData.supp_contactName = supp_contactName;
                    oldData.supp_contactPhone = supp_contactPhone;
                    oldData.supp_contactAddress = supp_contactAddress;
                    oldData.supp_contactEmail = supp_contactEmail;
                    oldData.supp_active = supp_active;
                    ResetChangesFlags();

                    // Replication needs both the class-wide ClsValdaren_db1.replicationActive and
                    // this instance's replicationActive. The same SQL text and the same parameter
                    // list are handed on.
                    if (ClsValdaren_db1.replicationActive && replicationActive)
                    {
                        if (parameters.Count == 0)
                            Replicate(strSQL);
                        else
                            Replicate(strSQL, parameters);
                    }
            
                    // Audit rows are saved one at a time, after the insert and any replication. An
                    // exception here still reaches the catch block, so false can be returned even
                    // though the supplier row is already in the table.
                    foreach (ClsAudit_logs auxAuditLog in auditArray)
                    {
                        // Lets the Windows Forms message loop handle pending events between audit
                        // saves. This keeps the UI responsive while several log rows are written.
                        System.Windows.Forms.Application.DoEvents();
                        // Every entry gets its record id only now, from df_supp_id, which is read
                        // after the insert has run.
                        auxAuditLog.log_rec_id = this.df_supp_id;
                        auxAuditLog.Add();
                    }
            
                    return true;
                }
                catch (System.Exception ex)
                {
                    // On failure the message box appears only in debugMode, and the exception is
                    // rethrown only in debugExceptionsMode. Otherwise it is swallowed and the
                    // method falls through to return false.
                    if(debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }

            /// <summary>
            /// Builds the same INSERT and audit entries as Add but runs nothing. It appends the
            /// statement, and any replication and audit statements, to the caller's transactions
            /// and parameters lists so the caller can run them as one batch. The two lists are kept
            /// in step: each SQL string in transactions has its own parameter list at the same
            /// index in parameters. Returns true if something was queued or nothing had changed,
            /// and false after a swallowed exception.
            /// </summary>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string strSQL;
                string strColumns = "";
                string strValues = "";

                ClsAudit_actions currentAuditAction;
                ClsAudit_logs currentAuditLogItem;

                ArrayList auditArray = new ArrayList();

                // Collects only this statement's parameters. It is added to the caller's
                // parameters list as a single element, not merged into it.
                ArrayList mineParameters = new ArrayList();
                System.IO.MemoryStream ms = new System.IO.MemoryStream();

                try
                {
                    // The rules for choosing columns match Add. Only flagged columns are included,
                    // supp_id and supp_active are inlined as N'...' literals, and the other
                    // columns use @ placeholders.
                    if (supp_id_changed)
                    {
                        strColumns += "supp_id,";
                        strValues += "N'" + supp_id.ToString() + "',";
                
                        if(supp_id_changed)
                        {
                            if(audit)
                            {
                                if (audit_supplier)
                                {
                                    if (audit_supp_id)
                                    {
                                        currentAuditAction=new ClsAudit_actions();
                                        currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_id'", out currentAuditAction);

                                        currentAuditLogItem=new ClsAudit_logs();
                                        currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                                        currentAuditLogItem.log_act_type=ClsAudit_actions.Action_Types.Insert;
                                        currentAuditLogItem.log_new_value = supp_id.ToString();
                                        currentAuditLogItem.log_user_id = auditUserId;
                                        currentAuditLogItem.log_time = System.DateTime.Now;
                                        auditArray.Add(currentAuditLogItem);
                                    }
                                }
                            }
                        }
                    }
            
                    if (supp_name_changed)
                    {
                        strColumns += "supp_name,";
                        strValues += "@supp_name,";
                        // A null name is queued as an empty string, matching what Add sends for
                        // the same column.
                        mineParameters.Add(new SqlParameter("@supp_name", supp_name ?? ""));
                
                        if(supp_name_changed)
                        {
                            if(audit)
                            {
                                if (audit_supplier)
                                {
                                    if (audit_supp_name)
                                    {
                                        currentAuditAction=new ClsAudit_actions();
                                        currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_name'", out currentAuditAction);

                                        currentAuditLogItem=new ClsAudit_logs();
                                        currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                                        currentAuditLogItem.log_act_type=ClsAudit_actions.Action_Types.Insert;
                                        currentAuditLogItem.log_new_value = supp_name ?? "";
                                        currentAuditLogItem.log_user_id = auditUserId;
                                        currentAuditLogItem.log_time = System.DateTime.Now;
                                        auditArray.Add(currentAuditLogItem);
                                    }
                                }
                            }
                        }
                    }
            
                    if (supp_phone1_changed)
                    {
                        strColumns += "supp_phone1,";
                        strValues += "@supp_phone1,";
                        // As in Add, each placeholder name must equal the parameter name added to
                        // mineParameters. Otherwise the batch will fail when it is finally run.
                        mineParameters.Add(new SqlParameter("@supp_phone1", supp_phone1 ?? ""));
                
                        if(supp_phone1_changed)
                        {
                            if(audit)
                            {
                                if (audit_supplier)
                                {
                                    if (audit_supp_phone1)
                                    {
                                        currentAuditAction=new ClsAudit_actions();
                                        currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_phone1'", out currentAuditAction);

                                        currentAuditLogItem=new ClsAudit_logs();
                                        currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                                        currentAuditLogItem.log_act_type=ClsAudit_actions.Action_Types.Insert;
                                        currentAuditLogItem.log_new_value = supp_phone1 ?? "";
                                        currentAuditLogItem.log_user_id = auditUserId;
                                        currentAuditLogItem.log_time = System.DateTime.Now;
                                        auditArray.Add(currentAuditLogItem);
                                    }
                                }
                            }
                        }
                    }

                    if (supp_phone2_changed)
                    {
                        strColumns += "supp_phone2,";
                        strValues += "@supp_phone2,";
                        mineParameters.Add(new SqlParameter("@supp_phone2", supp_phone2 ?? ""));
                
                        if(supp_phone2_changed)
                        {
                            if(audit)
                            {
                                if (audit_supplier)
                                {
                                    if (audit_supp_phone2)
                                    {
                                        currentAuditAction=new ClsAudit_actions();
                                        currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_phone2'", out currentAuditAction);

                                        currentAuditLogItem=new ClsAudit_logs();
                                        currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                                        currentAuditLogItem.log_act_type=ClsAudit_actions.Action_Types.Insert;
                                        currentAuditLogItem.log_new_value = supp_phone2 ?? "";
                                        currentAuditLogItem.log_user_id = auditUserId;
                                        currentAuditLogItem.log_time = System.DateTime.Now;
                                        auditArray.Add(currentAuditLogItem);
                                    }
                                }
                            }
                        }
                    }

                    if (supp_address_changed)
                    {
                        strColumns += "supp_address,";
                        strValues += "@supp_address,";
                        mineParameters.Add(new SqlParameter("@supp_address", supp_address ?? ""));
                
                        if(supp_address_changed)
                        {
                            if(audit)
                            {
                                if (audit_supplier)
                                {
                                    if (audit_supp_address)
                                    {
                                        currentAuditAction=new ClsAudit_actions();
                                        currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_address'", out currentAuditAction);

                                        currentAuditLogItem=new ClsAudit_logs();
                                        currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                                        currentAuditLogItem.log_act_type=ClsAudit_actions.Action_Types.Insert;
                                        currentAuditLogItem.log_new_value = supp_address ?? "";
                                        currentAuditLogItem.log_user_id = auditUserId;
                                        currentAuditLogItem.log_time = System.DateTime.Now;
                                        auditArray.Add(currentAuditLogItem);
                                    }
                                }
                            }
                        }
                    }

                    if (supp_contactName_changed)
                    {
                        strColumns += "supp_contactName,";
                        strValues += "@supp_contactName,";
                        mineParameters.Add(new SqlParameter("@supp_contactName", supp_contactName ?? ""));
                
                        if(supp_contactName_changed)
                        {
                            if(audit)
                            {
                                if (audit_supplier)
                                {
                                    if (audit_supp_contactName)
                                    {
                                        currentAuditAction=new ClsAudit_actions();
                                        currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_contactName'", out currentAuditAction);

                                        currentAuditLogItem=new ClsAudit_logs();
                                        currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                                        currentAuditLogItem.log_act_type=ClsAudit_actions.Action_Types.Insert;
                                        currentAuditLogItem.log_new_value = supp_contactName ?? "";
                                        currentAuditLogItem.log_user_id = auditUserId;
                                        currentAuditLogItem.log_time = System.DateTime.Now;
                                        auditArray.Add(currentAuditLogItem);
                                    }
                                }
                            }
                        }
                    }

                    if (supp_contactPhone_changed)
                    {
                        strColumns += "supp_contactPhone,";
                        strValues += "@supp_contactPhone,";
                        mineParameters.Add(new SqlParameter("@supp_contactPhone", supp_contactPhone ?? ""));
                
                        if(supp_contactPhone_changed)
                        {
                            if(audit)
                            {
                                if (audit_supplier)
                                {
                                    if (audit_supp_contactPhone)
                                    {
                                        currentAuditAction=new ClsAudit_actions();
                                        currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_contactPhone'", out currentAuditAction);

                                        currentAuditLogItem=new ClsAudit_logs();
                                        currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                                        currentAuditLogItem.log_act_type=ClsAudit_actions.Action_Types.Insert;
                                        currentAuditLogItem.log_new_value = supp_contactPhone ?? "";
                                        currentAuditLogItem.log_user_id = auditUserId;
                                        currentAuditLogItem.log_time = System.DateTime.Now;
                                        auditArray.Add(currentAuditLogItem);
                                    }
                                }
                            }
                        }
                    }

                    if (supp_contactAddress_changed)
                    {
                        strColumns += "supp_contactAddress,";
                        strValues += "@supp_contactAddress,";
                        mineParameters.Add(new SqlParameter("@supp_contactAddress", supp_contactAddress ?? ""));
                
                        if(supp_contactAddress_changed)
                        {
                            if(audit)
                            {
                                if (audit_supplier)
                                {
                                    if (audit_supp_contactAddress)
                                    {
                                        currentAuditAction=new ClsAudit_actions();
                                        currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_contactAddress'", out currentAuditAction);

                                        currentAuditLogItem=new ClsAudit_logs();
                                        currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                                        currentAuditLogItem.log_act_type=ClsAudit_actions.Action_Types.Insert;
                                        currentAuditLogItem.log_new_value = supp_contactAddress ?? "";
                                        currentAuditLogItem.log_user_id = auditUserId;
                                        currentAuditLogItem.log_time = System.DateTime.Now;
                                        auditArray.Add(currentAuditLogItem);
                                    }
                                }
                            }
                        }
                    }

                    if (supp_contactEmail_changed)
                    {
                        strColumns += "supp_contactEmail,";
                        strValues += "@supp_contactEmail,";
                        mineParameters.Add(new SqlParameter("@supp_contactEmail", supp_contactEmail ?? ""));
                
                        if(supp_contactEmail_changed)
                        {
                            if(audit)
                            {
                                if (audit_supplier)
                                {
                                    if (audit_supp_contactEmail)
                                    {
                                        currentAuditAction=new ClsAudit_actions();
                                        currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_contactEmail'", out currentAuditAction);

                                        currentAuditLogItem=new ClsAudit_logs();
                                        currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                                        currentAuditLogItem.log_act_type=ClsAudit_actions.Action_Types.Insert;
                                        currentAuditLogItem.log_new_value = supp_contactEmail ?? "";
                                        currentAuditLogItem.log_user_id = auditUserId;
                                        currentAuditLogItem.log_time = System.DateTime.Now;
                                        auditArray.Add(currentAuditLogItem);
                                    }
                                }
                            }
                        }
                    }

                    if (supp_active_changed)
                    {
                        strColumns += "supp_active,";
                        // The value is inlined here too, so a batch made only of supp_id and
                        // supp_active leaves mineParameters empty.
                        strValues += "N'" + supp_active.ToString() + "',";
                
                        if(supp_active_changed)
                        {
                            if(audit)
                            {
                                if (audit_supplier)
                                {
                                    if (audit_supp_active)
                                    {
                                        currentAuditAction=new ClsAudit_actions();
                                        currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_active'", out currentAuditAction);

                                        currentAuditLogItem=new ClsAudit_logs();
                                        currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                                        currentAuditLogItem.log_act_type=ClsAudit_actions.Action_Types.Insert;
                                        currentAuditLogItem.log_new_value = supp_active.ToString();
                                        currentAuditLogItem.log_user_id = auditUserId;
                                        currentAuditLogItem.log_time = System.DateTime.Now;
                                        auditArray.Add(currentAuditLogItem);
                                    }
                                }
                            }
                        }
                    }

                    // If no column changed, nothing is appended to either list, so the caller's
                    // lists stay aligned.
                    if (strColumns == "") return true;
                    
                    // Trims the trailing comma exactly as in Add. "supp_active," becomes
                    // "supp_active".
                    strColumns = strColumns.Substring(0, strColumns.Length - 1);
                    strValues = strValues.Substring(0, strValues.Length - 1);

                    strSQL = "INSERT INTO [supplier] (" + strColumns + ") VALUES (" + strValues + ")";

                    // The SQL string and its parameter list are appended together, even when
                    // mineParameters is empty. This keeps transactions[i] paired with
                    // parameters[i] for whatever runs the batch.
                    transactions.Add(strSQL);
                    parameters.Add(mineParameters);
                    
                    // oldData is synced and the change flags are reset as soon as the command is
                    // queued, not when the batch runs. If the caller's batch later fails, this
                    // object already treats the values as saved.
                    oldData.supp_id = supp_id;
                    oldData.supp_name = supp_name;
                    oldData.supp_phone1 = supp_phone1;
                    oldData.supp_phone2 = supp_phone2;
                    oldData.supp_address = supp_address;
                    oldData.supp_contactName = supp_contactName;
                    oldData.supp_contactPhone = supp_contactPhone;
                    oldData.supp_contactAddress = supp_contactAddress;
                    oldData.supp_contactEmail = supp_contactEmail;
                    oldData.supp_active = supp_active;
                    ResetChangesFlags();
                    
                    // Replication is queued, not run. ReplicateSqlCommands receives the same ref
                    // lists, so its statements land right after the INSERT and use the same
                    // pairing of text and parameters.
                    if (ClsValdaren_db1.replicationActive && replicationActive)
                    {
                        if (mineParameters.Count == 0)
                            ReplicateSqlCommands(strSQL, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(strSQL, mineParameters, ref transactions, ref parameters);
                    }

                    // Each audit entry appends its own INSERT through AddSqlCommands on the same
                    // lists. The audit rows therefore come after the supplier insert and any
                    // replication commands in the batch.
                    foreach (ClsAudit_logs auxAuditLog in auditArray)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        // As in Add, the record id comes from df_supp_id and is set only when the
                        // entry is queued.
                        auxAuditLog.log_rec_id = this.df_supp_id;
                        auxAuditLog.AddSqlCommands(ref transactions, ref parameters);
                    }
                    
                    return true;
                }
                catch (System.Exception ex)
                {
                    // If an exception is swallowed after transactions.Add ran, the statements
                    // already appended stay in the caller's lists even though false is returned.
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }

            /// <summary>
            /// Deletes the supplier row whose supp_id matches this object's supp_id, and records
            /// one Delete audit entry for every audited column. Unlike Add, the audit entries do
            /// not depend on change flags, because the whole row is removed. The audit entries are
            /// built first, the DELETE runs second, and the entries are saved only after it
            /// succeeds. Returns true on success and false after a swallowed exception. oldData is
            /// not touched.
            /// </summary>
            public bool Delete()
            {
                ClsAudit_actions currentAuditAction;
                ClsAudit_logs currentAuditLogItem;
                long recId = 0;

                ArrayList auditArray = new ArrayList();

                // The id is captured into recId before anything runs. Every audit entry below
                // carries it, since no row is left to read it from after the delete.
                recId = this.supp_id;
        
                // Gated by the same three levels as Add. The table-level and column-level flags
                // are both checked for each column, and each passing column adds one entry.
                if(audit)
                {
                    if (audit_supplier)
                    {
                        if (audit_supp_id)
                        {
                            currentAuditAction=new ClsAudit_actions();
                            // This lookup, like every audit lookup in this method, runs before the
                            // try block. An exception from GetRecord here reaches the caller
                            // whatever the debug flags are.
                            currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_id'", out currentAuditAction);

                            currentAuditLogItem= new ClsAudit_logs();
                            currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                            // Marked as a Delete with an empty new value. Unlike in Add,
                            // log_rec_id is filled in right away from recId.
                            currentAuditLogItem.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            currentAuditLogItem.log_user_id = auditUserId;
                            currentAuditLogItem.log_new_value = "";
                            currentAuditLogItem.log_time = System.DateTime.Now;
                            currentAuditLogItem.log_rec_id = recId;
                            auditArray.Add(currentAuditLogItem);
                        }
                    }
                }
        
                if(audit)
                {
                    if (audit_supplier)
                    {
                        if (audit_supp_name)
                        {
                            currentAuditAction=new ClsAudit_actions();
                            currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_name'", out currentAuditAction);

                            currentAuditLogItem= new ClsAudit_logs();
                            currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                            currentAuditLogItem.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            currentAuditLogItem.log_user_id = auditUserId;
                            currentAuditLogItem.log_new_value = "";
                            currentAuditLogItem.log_time = System.DateTime.Now;
                            currentAuditLogItem.log_rec_id = recId;
                            auditArray.Add(currentAuditLogItem);
                        }
                    }
                }
        
                // The block repeats for every column in the table, so a fully audited supplier
                // gives ten Delete entries for one row.
                if(audit)
                {
                    if (audit_supplier)
                    {
                        if (audit_supp_phone1)
                        {
                            currentAuditAction=new ClsAudit_actions();
                            currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_phone1'", out currentAuditAction);

                            currentAuditLogItem= new ClsAudit_logs();
                            currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                            currentAuditLogItem.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            currentAuditLogItem.log_user_id = auditUserId;
                            currentAuditLogItem.log_new_value = "";
                            currentAuditLogItem.log_time = System.DateTime.Now;
                            currentAuditLogItem.log_rec_id = recId;
                            auditArray.Add(currentAuditLogItem);
                        }
                    }
                }

                if (audit)
                {
                    if (audit_supplier)
                    {
                        if (audit_supp_phone2)
                        {
                            currentAuditAction = new ClsAudit_actions();
                            currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_phone2'", out currentAuditAction);

                            currentAuditLogItem = new ClsAudit_logs();
                            currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                            currentAuditLogItem.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            currentAuditLogItem.log_user_id = auditUserId;
                            currentAuditLogItem.log_new_value = "";
                            currentAuditLogItem.log_time = System.DateTime.Now;
                            currentAuditLogItem.log_rec_id = recId;
                            auditArray.Add(currentAuditLogItem);
                        }
                    }
                }

                if (audit)
                {
                    if (audit_supplier)
                    {
                        if (audit_supp_address)
                        {
                            currentAuditAction = new ClsAudit_actions();
                            currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_address'", out currentAuditAction);

                            currentAuditLogItem = new ClsAudit_logs();
                            currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                            currentAuditLogItem.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            currentAuditLogItem.log_user_id = auditUserId;
                            currentAuditLogItem.log_new_value = "";
                            currentAuditLogItem.log_time = System.DateTime.Now;
                            currentAuditLogItem.log_rec_id = recId;
                            auditArray.Add(currentAuditLogItem);
                        }
                    }
                }

                // Contact fields are logged as well, even if they were never loaded or changed on
                // this object.
                if (audit)
                {
                    if (audit_supplier)
                    {
                        if (audit_supp_contactName)
                        {
                            currentAuditAction = new ClsAudit_actions();
                            currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_contactName'", out currentAuditAction);

                            currentAuditLogItem = new ClsAudit_logs();
                            currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                            currentAuditLogItem.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            currentAuditLogItem.log_user_id = auditUserId;
                            currentAuditLogItem.log_new_value = "";
                            currentAuditLogItem.log_time = System.DateTime.Now;
                            currentAuditLogItem.log_rec_id = recId;
                            auditArray.Add(currentAuditLogItem);
                        }
                    }
                }

                if (audit)
                {
                    if (audit_supplier)
                    {
                        if (audit_supp_contactPhone)
                        {
                            currentAuditAction = new ClsAudit_actions();
                            currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_contactPhone'", out currentAuditAction);

                            currentAuditLogItem = new ClsAudit_logs();
                            currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                            currentAuditLogItem.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            currentAuditLogItem.log_user_id = auditUserId;
                            currentAuditLogItem.log_new_value = "";
                            currentAuditLogItem.log_time = System.DateTime.Now;
                            currentAuditLogItem.log_rec_id = recId;
                            auditArray.Add(currentAuditLogItem);
                        }
                    }
                }

                if (audit)
                {
                    if (audit_supplier)
                    {
                        if (audit_supp_contactAddress)
                        {
                            currentAuditAction = new ClsAudit_actions();
                            currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_contactAddress'", out currentAuditAction);

                            currentAuditLogItem = new ClsAudit_logs();
                            currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                            currentAuditLogItem.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            currentAuditLogItem.log_user_id = auditUserId;
                            currentAuditLogItem.log_new_value = "";
                            currentAuditLogItem.log_time = System.DateTime.Now;
                            currentAuditLogItem.log_rec_id = recId;
                            auditArray.Add(currentAuditLogItem);
                        }
                    }
                }

                if (audit)
                {
                    if (audit_supplier)
                    {
                        if (audit_supp_contactEmail)
                        {
                            currentAuditAction = new ClsAudit_actions();
                            currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_contactEmail'", out currentAuditAction);

                            currentAuditLogItem = new ClsAudit_logs();
                            currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                            currentAuditLogItem.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            currentAuditLogItem.log_user_id = auditUserId;
                            currentAuditLogItem.log_new_value = "";
                            currentAuditLogItem.log_time = System.DateTime.Now;
                            currentAuditLogItem.log_rec_id = recId;
                            auditArray.Add(currentAuditLogItem);
                        }
                    }
                }

                // supp_active is the last audited column, and it completes the list of entries
                // that are saved after the delete.
                if (audit)
                {
                    if (audit_supplier)
                    {
                        if (audit_supp_active)
                        {
                            currentAuditAction = new ClsAudit_actions();
                            currentAuditAction.GetRecord("act_table_name='supplier' AND act_column_name='supp_active'", out currentAuditAction);

                            currentAuditLogItem = new ClsAudit_logs();
                            currentAuditLogItem.log_act_key = currentAuditAction.act_key;
                            currentAuditLogItem.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            currentAuditLogItem.log_user_id = auditUserId;
                            currentAuditLogItem.log_new_value = "";
                            currentAuditLogItem.log_time = System.DateTime.Now;
                            currentAuditLogItem.log_rec_id = recId;
                            auditArray.Add(currentAuditLogItem);
                        }
                    }
                }
                
                // Builds the filter with a trailing " AND ". For a supp_id of 42 the text is
                // DELETE FROM [supplier] WHERE supp_id='42' AND , with the id written as a quoted
                // literal and not as a parameter.
                string strSQLDelete = "DELETE FROM [supplier] WHERE "; strSQLDelete += "supp_id" + "='" + supp_id.ToString() + "' AND ";
                // Removes the last five characters, which are exactly " AND ". The example becomes
                // DELETE FROM [supplier] WHERE supp_id='42'.
                strSQLDelete = strSQLDelete.Substring(0, strSQLDelete.Length - 5);

                try
                {
                    // A false result from the engine is turned into an exception. Replication and
                    // audit writing are then skipped.
                    if (!sqlEngine.NonQueryCommand(strSQLDelete)) throw new Exception("Error in Delete function");
                    // Only the change flags are reset after the delete. oldData and the field
                    // values keep their last contents.
                    ResetChangesFlags();

                    // The same two replicationActive flags gate this as in Add. The DELETE is
                    // replicated as plain text because it has no parameters.
                    if (ClsValdaren_db1.replicationActive && replicationActive)
                        Replicate(strSQLDelete);

                    // Audit rows are saved only after the delete has run, and DoEvents keeps the
                    // UI message loop moving between saves.
                    foreach (ClsAudit_logs auxAuditLog in auditArray)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        // Each entry already has its log_rec_id from recId, so it is saved as
                        // built.
                        auxAuditLog.Add();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // This handler catches only failures from the delete, replication and audit
                    // saves, with the same debugMode and debugExceptionsMode behaviour as Add.
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                // Reached only when an exception was caught and not rethrown.
                return false;
            }
        }
    }
}
