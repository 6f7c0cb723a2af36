/*
 * Persists rows of the Item_attribute_values table and begins the Item_attributes record class.
 * Each record object builds SQL text from its field values. Delete and Update run their statement
 * at once through the shared sqlEngine, while AddSqlCommands, DeleteSqlCommands and
 * UpdateSqlCommands append statements to caller-owned transaction and parameter lists that stay
 * aligned by index. Per-column change flags decide which columns a write includes, and oldData
 * keeps the last stored values so audit logs can be classed as insert, update or delete. Audit
 * logs and replication commands follow a data statement only when the matching global and
 * class-level switches are on, and static loaders fill objects from readers, copy values into
 * oldData and clear the change flags.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using GenericDBEngine;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
	    public partial class ClsItem_attribute_values
	    {
		    /// <summary>
		    /// Holds the last values known to be stored for each column; Update and
		    /// UpdateSqlCommands compare against it to pick the audit action type, and it is
		    /// refreshed after each insert, update or load.
		    /// </summary>
		    private class OldData
		    {
			    public long iav_item_id = 0;
			    public long iav_av_id = 0;
		    }

		    /// <summary>
		    /// Table-level audit switch: an audit log is built for a column only when
		    /// ClsValdaren_db1.audit, this flag and that column's own audit flag are all true.
		    /// </summary>
		    public static bool audit_Item_attribute_values = true;

		    /// <summary>
		    /// Table-level replication switch: replication commands are produced only when both
		    /// this flag and ClsValdaren_db1.replicationActive are true.
		    /// </summary>
		    public static bool replicationActive = true;
		    /// <summary>
		    /// Each property returns its own column name as a string, so callers can build
		    /// conditions without typing the literals.
		    /// </summary>
		    public static class Column_Names
	        {
		      public static string iav_item_id {get{return "iav_item_id";}}
		      public static string iav_av_id {get{return "iav_av_id";}}
            }

            /// <summary>
            /// Adds the insert commands for a new record to the transaction list.<p></p>
            /// </summary>
            /// <returns>true/false</returns>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
	        {
	            // Builds an INSERT covering only the columns whose change flag is set and appends
	            // it to the caller's lists without executing anything; transactions and parameters
	            // grow in step, one parameter list per SQL string.
	            string sql;
	            string columns = "";
	            string values = "";
	            ClsAudit_actions cAudit_actions;
	            ClsAudit_logs cAudit_logs;
	            ArrayList logsArray = new ArrayList();
	            // prs is the parameter list queued with the INSERT; nothing is added to it in this
	            // method, so an empty list is queued and the replication call without parameters
	            // is chosen.
	            ArrayList prs = new ArrayList();
	            
	            try
	            {
					// Each changed column adds "name," to columns and "N'value'," to values, and
					// the trailing commas are cut once both columns are handled. Example: both
					// changed with 7 and 3 gives columns "iav_item_id,iav_av_id," and values
					// "N'7',N'3',".
					if(iav_item_id_changed)
					{
						columns = columns + "iav_item_id,";
						values = values + "N'" + (iav_item_id.ToString() + "',");
						if(iav_item_id_changed)
	                    {
	                        if(ClsValdaren_db1.audit)
	                        {
	                            if(audit_Item_attribute_values)
	                            {
	                                if(audit_iav_item_id)
	                                {
	                                    // The audit action row for this table and column is looked
	                                    // up each time to get act_key, which ties the log to that
	                                    // column; log_rec_id is filled in later, after the INSERT
	                                    // is queued.
	                                    cAudit_actions = new ClsAudit_actions();
	                                    cAudit_actions.GetRecord("act_table_name='Item_attribute_values' AND act_column_name='iav_item_id'", out cAudit_actions);
	                                    cAudit_logs = new ClsAudit_logs();
	                                    cAudit_logs.log_act_key = cAudit_actions.act_key;
	                                    cAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
	                                    cAudit_logs.log_new_value = iav_item_id.ToString();
	                                    cAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
	                                    cAudit_logs.log_time = DateTime.Now;
	                                    logsArray.Add(cAudit_logs);
	                                }
	                            }
	                        }
	                    }
					}

					if(iav_av_id_changed)
					{
						columns = columns + "iav_av_id,";
						values = values + "N'" + (iav_av_id.ToString() + "',");
						if(iav_av_id_changed)
	                    {
	                        if(ClsValdaren_db1.audit)
	                        {
	                            if(audit_Item_attribute_values)
	                            {
	                                if(audit_iav_av_id)
	                                {
	                                    cAudit_actions = new ClsAudit_actions();
	                                    cAudit_actions.GetRecord("act_table_name='Item_attribute_values' AND act_column_name='iav_av_id'", out cAudit_actions);
	                                    cAudit_logs = new ClsAudit_logs();
	                                    cAudit_logs.log_act_key = cAudit_actions.act_key;
	                                    cAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
	                                    cAudit_logs.log_new_value = iav_av_id.ToString();
	                                    cAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
	                                    cAudit_logs.log_time = DateTime.Now;
	                                    logsArray.Add(cAudit_logs);
	                                }
	                            }
	                        }
	                    }
					}


				    // With no changed column there is nothing to insert: the method reports
				    // success and leaves the lists, oldData and the change flags untouched.
				    if(columns == "")
					    return true;
				
				    // Removes the trailing comma from each list, so "N'7',N'3'," becomes
				    // "N'7',N'3'".
				    columns = columns.Substring(0,columns.Length-1);
				    values = values.Substring(0,values.Length-1);
				
					sql = "INSERT INTO [Item_attribute_values] (" + columns + ") VALUES (" + values + ")";
					transactions.Add(sql);
					parameters.Add(prs);

					// oldData is set when the command is queued, not when the transaction runs, so
					// a later Update compares against these values whether or not the queued
					// commands are ever executed.
					oldData.iav_item_id = iav_item_id;
					oldData.iav_av_id = iav_av_id;

				    // With the flags cleared, a second call adds nothing until a column is set
				    // again.
				    ResetChangesFlags();

                    // Replication commands are appended after the INSERT, so they follow it in the
                    // transaction order.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (prs.Count == 0)
                                ClsValdaren_db1.ReplicateSqlCommands(sql, ref transactions, ref parameters);
                            else
                                ClsValdaren_db1.ReplicateSqlCommands(sql, prs, ref transactions, ref parameters);
					
	                // Audit logs are queued last, each taking its record id from df_iav_item_id,
	                // so they sit in the same transaction after the data change.
	                foreach(ClsAudit_logs cAudit_logs1 in logsArray)
				    {
	                    // Processes pending Windows messages between log rows.
	                    Application.DoEvents();
	                    cAudit_logs1.log_rec_id = df_iav_item_id;
	                    cAudit_logs1.AddSqlCommands(ref transactions, ref parameters);
				    }
				
				    return true;
	            }
    	        catch (Exception exc)
    	        {
                    // Error handling repeated in every method here: in debugMode the message is
                    // shown in a box, in debugExceptionsMode the exception is rethrown, and
                    // otherwise failure is reported only by returning false.
                    if (ClsValdaren_db1.debugMode)
                    {
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    }
                    if (ClsValdaren_db1.debugExceptionsMode)
                    {
                        throw exc;
                    }
                    return false;
    	        }
            }
            /// <summary>
            /// Deletes the record from database.<p></p>
            /// </summary>
            /// <returns>true/false</returns>
            public bool Delete()
            {
                // Delete runs its statement immediately through the shared sqlEngine instead of
                // queuing it; audit logs are built first but written only after the delete
                // succeeds.
                string sql;
                ClsAudit_actions cAudit_actions;
                ClsAudit_logs cAudit_logs;
                long id = 0;
                ArrayList logsArray = new ArrayList();

                // The audit record id is the item id, matching the id AddSqlCommands gives its
                // logs.
                id = iav_item_id;

                // One delete log per column whose audit flag is on, with an empty new value; the
                // change flags play no part here.
                if (ClsValdaren_db1.audit)
                {
                    if (audit_Item_attribute_values)
                    {
                        if (audit_iav_item_id)
                        {
                            cAudit_actions = new ClsAudit_actions();
                            cAudit_actions.GetRecord("act_table_name='Item_attribute_values' AND act_column_name='iav_item_id'", out cAudit_actions);
                            cAudit_logs = new ClsAudit_logs();
                            cAudit_logs.log_act_key = cAudit_actions.act_key;
                            cAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            cAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                            cAudit_logs.log_new_value = "";
                            cAudit_logs.log_time = DateTime.Now;
                            cAudit_logs.log_rec_id = id;
                            logsArray.Add(cAudit_logs);
                        }
                    }
                }

                if (ClsValdaren_db1.audit)
                {
                    if (audit_Item_attribute_values)
                    {
                        if (audit_iav_av_id)
                        {
                            cAudit_actions = new ClsAudit_actions();
                            cAudit_actions.GetRecord("act_table_name='Item_attribute_values' AND act_column_name='iav_av_id'", out cAudit_actions);
                            cAudit_logs = new ClsAudit_logs();
                            cAudit_logs.log_act_key = cAudit_actions.act_key;
                            cAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            cAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                            cAudit_logs.log_new_value = "";
                            cAudit_logs.log_time = DateTime.Now;
                            cAudit_logs.log_rec_id = id;
                            logsArray.Add(cAudit_logs);
                        }
                    }
                }

                // Each key condition ends with " AND ", five characters, which are cut off after
                // the last one. Example: iav_item_id 7 and iav_av_id 3 gives "DELETE FROM
                // [Item_attribute_values] WHERE iav_item_id='7' AND iav_av_id='3'".
                sql = "DELETE FROM [Item_attribute_values] WHERE ";
                sql += "iav_item_id='" + iav_item_id + "' AND ";
                sql += "iav_av_id='" + iav_av_id + "' AND ";

                sql = sql.Substring(0, sql.Length - 5);

                try
                {
                    // A false result from NonQueryCommand is turned into an exception so it
                    // reaches the shared catch; in that case no replication and no audit log is
                    // written.
                    if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(sql))
                        throw (new System.Exception("Error in Delete function"));

                    ResetChangesFlags();

                    // The delete is replicated right away through Replicate rather than being
                    // queued.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            ClsValdaren_db1.Replicate(sql);

                    // Each audit log is written by its own Add call after the delete has already
                    // run, so the delete and its logs are separate operations.
                    foreach (ClsAudit_logs cAudit_logs1 in logsArray)
                    {
                        Application.DoEvents();
                        cAudit_logs1.Add();
                    }

                    return true;
                }
                catch (Exception exc)
                {
                    if (ClsValdaren_db1.debugMode)
                    {
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    }
                    if (ClsValdaren_db1.debugExceptionsMode)
                    {
                        throw exc;
                    }
                    return false;
                }
            }

            /// <summary>
            /// Adds the delete commands for the record to the transaction list.<p></p>
            /// </summary>
            /// <returns>true/false</returns>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            // Queued form of Delete: the same WHERE clause and audit logs, but everything is
            // appended to the caller's lists for later execution.
            string sql;
            ClsAudit_actions cAudit_actions;
            ClsAudit_logs cAudit_logs;
            long id = 0;
            ArrayList logsArray = new ArrayList();

            id = iav_item_id;

            if (ClsValdaren_db1.audit)
            {
                if (audit_Item_attribute_values)
                {
                    if (audit_iav_item_id)
                    {
                        cAudit_actions = new ClsAudit_actions();
                        cAudit_actions.GetRecord("act_table_name='Item_attribute_values' AND act_column_name='iav_item_id'", out cAudit_actions);
                        cAudit_logs = new ClsAudit_logs();
                        cAudit_logs.log_act_key = cAudit_actions.act_key;
                        cAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                        cAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                        cAudit_logs.log_new_value = "";
                        cAudit_logs.log_time = DateTime.Now;
                        cAudit_logs.log_rec_id = id;
                        logsArray.Add(cAudit_logs);
                    }
                }
            }

            if (ClsValdaren_db1.audit)
            {
                if (audit_Item_attribute_values)
                {
                    if (audit_iav_av_id)
                    {
                        cAudit_actions = new ClsAudit_actions();
                        cAudit_actions.GetRecord("act_table_name='Item_attribute_values' AND act_column_name='iav_av_id'", out cAudit_actions);
                        cAudit_logs = new ClsAudit_logs();
                        cAudit_logs.log_act_key = cAudit_actions.act_key;
                        cAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                        cAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                        cAudit_logs.log_new_value = "";
                        cAudit_logs.log_time = DateTime.Now;
                        cAudit_logs.log_rec_id = id;
                        logsArray.Add(cAudit_logs);
                    }
                }
            }

            sql = "DELETE FROM [Item_attribute_values] WHERE ";
            sql += "iav_item_id='" + iav_item_id.ToString() + "' AND ";
            sql += "iav_av_id='" + iav_av_id.ToString() + "' AND ";

            sql = sql.Substring(0, sql.Length - 5);

            try
            {
                transactions.Add(sql);
                // An empty parameter list keeps parameters the same length as transactions.
                parameters.Add(new ArrayList());

                // Order in the lists is the delete, then its replication commands, then the audit
                // logs.
                if (ClsValdaren_db1.replicationActive)
                    if (replicationActive)
                        ClsValdaren_db1.ReplicateSqlCommands(sql, ref transactions, ref parameters);

                foreach (ClsAudit_logs cAudit_logs1 in logsArray)
                    cAudit_logs1.AddSqlCommands(ref transactions, ref parameters);

                return true;
            }
            catch (Exception exc)
            {
                if (ClsValdaren_db1.debugMode)
                {
                    System.Windows.Forms.MessageBox.Show(exc.Message);
                }
                if (ClsValdaren_db1.debugExceptionsMode)
                {
                    throw exc;
                }
                return false;
            }
        }
    /// <summary>
            /// Updates the record in database.<p></p>
            /// </summary>
            /// <returns>true/false</returns>
            public bool Update()
	        {
	            // Builds SET from changed columns only and executes the statement at once; with no
	            // change flag set it returns true without touching the database.
	            string sql = "UPDATE [Item_attribute_values] SET ";
	            ClsAudit_actions cAudit_actions;
	            ClsAudit_logs cAudit_logs;
	            ArrayList logsArray = new ArrayList();
	            long id = 0;
	            
	            ArrayList prs = new ArrayList();
	            
	            
	            // Record id written into every audit log of this update.
	            id = df_iav_item_id;
	            
	            try
	            {
					string set = "";

					if(iav_item_id_changed)
					{
						// The new value comes from the backing field and is quoted as N'...' like
						// the INSERT values.
						set = set + "iav_item_id=N" + "'" + (this.df_iav_item_id.ToString() + "',");
						
						if(ClsValdaren_db1.audit)
						{
						    if(audit_Item_attribute_values)
						    {
						        if(audit_iav_item_id)
                                {
                                    cAudit_actions = new ClsAudit_actions();
                                    cAudit_actions.GetRecord("act_table_name='Item_attribute_values' AND act_column_name='iav_item_id'", out cAudit_actions);
                                    cAudit_logs = new ClsAudit_logs();
                                    cAudit_logs.log_act_key = cAudit_actions.act_key;
                                    // Action type: a new value of 0 is logged as Delete; otherwise
                                    // an old value of 0 is logged as Insert; any other change is
                                    // Update. Example: old 0, new 5 gives Insert; old 5, new 0
                                    // gives Delete; old 5, new 9 gives Update.
                                    if(df_iav_item_id.ToString() == "0")
						                cAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
						            else if(oldData.iav_item_id.ToString() == "0")
						                cAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
						            else
						                cAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    cAudit_logs.log_new_value = iav_item_id.ToString();
                                    cAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    cAudit_logs.log_rec_id = id;
                                    cAudit_logs.log_time = DateTime.Now;
                                    logsArray.Add(cAudit_logs);
                                }
						    }
						}
					}
					if(iav_av_id_changed)
					{
						set = set + "iav_av_id=N" + "'" + (this.df_iav_av_id.ToString() + "',");
						
						if(ClsValdaren_db1.audit)
						{
						    if(audit_Item_attribute_values)
						    {
						        if(audit_iav_av_id)
                                {
                                    cAudit_actions = new ClsAudit_actions();
                                    cAudit_actions.GetRecord("act_table_name='Item_attribute_values' AND act_column_name='iav_av_id'", out cAudit_actions);
                                    cAudit_logs = new ClsAudit_logs();
                                    cAudit_logs.log_act_key = cAudit_actions.act_key;
                                    if(df_iav_av_id.ToString() == "0")
						                cAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
						            else if(oldData.iav_av_id.ToString() == "0")
						                cAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
						            else
						                cAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    cAudit_logs.log_new_value = iav_av_id.ToString();
                                    cAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    cAudit_logs.log_rec_id = id;
                                    cAudit_logs.log_time = DateTime.Now;
                                    logsArray.Add(cAudit_logs);
                                }
						    }
						}
					}
					
					// No changed column means no statement, no replication and no audit log.
					if(set == "")
						return true;
					
					sql += set;

					// The last SET item always ends in a comma once set is non-empty, and it is
					// removed here, so "iav_av_id=N'3'," becomes "iav_av_id=N'3'".
					if (sql[sql.Length - 1] == ',')
						sql = sql.Substring(0,sql.Length-1);

                    // The WHERE clause matches both columns on their current values, and the
                    // trailing " AND " is trimmed as in Delete.
                    string strWhere = " WHERE ";

                    strWhere += "iav_item_id='" + this.df_iav_item_id + "' AND ";
                    strWhere += "iav_av_id='" + this.df_iav_av_id + "' AND ";

                    strWhere = strWhere.Substring(0, strWhere.Length - 5);
                    sql += strWhere;

					// prs is still empty at this point, so the overload without parameters runs;
					// the parameterized branch applies only when prs has entries.
					if(prs.Count == 0)
					{
						if(!ClsValdaren_db1.sqlEngine.NonQueryCommand(sql))
							throw(new System.Exception("Error in Update function"));
					}else if(!ClsValdaren_db1.sqlEngine.NonQueryCommand(sql, prs))
						throw(new System.Exception("Error in Update function"));


                    // After a successful run oldData takes the written values, so the next update
                    // classes its audit actions against them.
                    oldData.iav_item_id = iav_item_id;
                    oldData.iav_av_id = iav_av_id;


				    ResetChangesFlags();

                    // Replication and audit logs happen only after the update succeeded; a failure
                    // throws before reaching them.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (prs.Count == 0)
                                ClsValdaren_db1.Replicate(sql);
                            else
                                ClsValdaren_db1.Replicate(sql, prs);

					
    	            foreach(ClsAudit_logs cAudit_logs1 in logsArray)
				    {
    	                Application.DoEvents();
    	                cAudit_logs1.Add();
				    }
					
					return true;
	            }
    	        catch (Exception exc)
    	        {
                    if (ClsValdaren_db1.debugMode)
                    {
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    }
                    if (ClsValdaren_db1.debugExceptionsMode)
                    {
                        throw exc;
                    }
                    return false;
    	        }
            }

            /// <summary>
            /// Adds the update commands for the record to the transaction list.<p></p>
            /// </summary>
            /// <returns>true/false</returns>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // Queued form of Update: the same SET, WHERE and audit classification, but the
                // statement is appended to the caller's lists, and oldData and the change flags
                // are updated at queue time.
                string sql = "UPDATE [Item_attribute_values] SET ";
                ClsAudit_actions cAudit_actions;
                ClsAudit_logs cAudit_logs;
                ArrayList logsArray = new ArrayList();
                long id = 0;

                ArrayList prs = new ArrayList();

                id = df_iav_item_id;

                try
                {
                    string set = "";

                    if (iav_item_id_changed)
                    {
                        set = set + "iav_item_id=N" + "'" + (this.df_iav_item_id.ToString() + "',");

                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Item_attribute_values)
                            {
                                if (audit_iav_item_id)
                                {
                                    cAudit_actions = new ClsAudit_actions();
                                    cAudit_actions.GetRecord("act_table_name='Item_attribute_values' AND act_column_name='iav_item_id'", out cAudit_actions);
                                    cAudit_logs = new ClsAudit_logs();
                                    cAudit_logs.log_act_key = cAudit_actions.act_key;
                                    if (df_iav_item_id.ToString() == "0")
                                        cAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if (oldData.iav_item_id.ToString() == "0")
                                        cAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        cAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    cAudit_logs.log_new_value = iav_item_id.ToString();
                                    cAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    cAudit_logs.log_rec_id = id;
                                    cAudit_logs.log_time = DateTime.Now;
                                    logsArray.Add(cAudit_logs);
                                }
                            }
                        }
                    }
                    if (iav_av_id_changed)
                    {
                        set = set + "iav_av_id=N" + "'" + (this.df_iav_av_id.ToString() + "',");

                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Item_attribute_values)
                            {
                                if (audit_iav_av_id)
                                {
                                    cAudit_actions = new ClsAudit_actions();
                                    cAudit_actions.GetRecord("act_table_name='Item_attribute_values' AND act_column_name='iav_av_id'", out cAudit_actions);
                                    cAudit_logs = new ClsAudit_logs();
                                    cAudit_logs.log_act_key = cAudit_actions.act_key;
                                    if (df_iav_av_id.ToString() == "0")
                                        cAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if (oldData.iav_av_id.ToString() == "0")
                                        cAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        cAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    cAudit_logs.log_new_value = iav_av_id.ToString();
                                    cAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    cAudit_logs.log_rec_id = id;
                                    cAudit_logs.log_time = DateTime.Now;
                                    logsArray.Add(cAudit_logs);
                                }
                            }
                        }
                    }

                    if (set == "")
                        return true;

                    sql += set;

                    if (sql[sql.Length - 1] == ',')
                        sql = sql.Substring(0, sql.Length - 1);

                    string strWhere = " WHERE ";

                    strWhere += "iav_item_id='" + this.df_iav_item_id + "' AND ";
                    strWhere += "iav_av_id='" + this.df_iav_av_id + "' AND ";

                    strWhere = strWhere.Substring(0, strWhere.Length - 5);
                    sql += strWhere;

                    // One parameter list per statement keeps both lists aligned by index.
                    transactions.Add(sql);
                    parameters.Add(prs);

                    oldData.iav_item_id = iav_item_id;
                    oldData.iav_av_id = iav_av_id;


                    ResetChangesFlags();

                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (prs.Count == 0)
                                ClsValdaren_db1.ReplicateSqlCommands(sql, ref transactions, ref parameters);
                            else
                                ClsValdaren_db1.ReplicateSqlCommands(sql, prs, ref transactions, ref parameters);


                    // Audit logs go after the update and its replication commands.
                    foreach (ClsAudit_logs cAudit_logs1 in logsArray)
                    {
                        Application.DoEvents();
                        cAudit_logs1.AddSqlCommands(ref transactions, ref parameters);
                    }

                    return true;
                }
                catch (Exception exc)
                {
                    if (ClsValdaren_db1.debugMode)
                    {
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    }
                    if (ClsValdaren_db1.debugExceptionsMode)
                    {
                        throw exc;
                    }
                    return false;
                }
            }
            
            /// <summary>
            /// Static loaders that turn Item_attribute_values rows into objects; the condition
            /// string is appended after WHERE exactly as given.
            /// </summary>
            public static class Functions
	        {
            public static bool GetRecord(string condition,out ClsItem_attribute_values Item_attribute_values)
            {
                // The out value starts as a new object and is replaced with null when no row
                // matches, so a true return can still come with null.
                Item_attribute_values = new ClsItem_attribute_values();
                string sql = "SELECT * FROM [Item_attribute_values]";
                sql = sql + " WHERE " + condition;

                SqlEngine sqlEngine;
                SqlDataReader dr;
                
                try
                {
                    // A new SqlEngine is created from connectionString for this call, while
                    // GetRecords and GetAll use the shared sqlEngine.
                    sqlEngine = new SqlEngine(ClsValdaren_db1.connectionString);
					if(!sqlEngine.ReadData(sql, out dr))
						throw(new System.Exception("Error in Get function"));

                    // Only the first row is read; any further rows are ignored.
                    if (dr.Read())
                    {

						// Values are parsed from their text form; a DBNull column becomes 0, the
						// value Update's audit logic checks for when choosing Insert or Delete.
						if(!Convert.IsDBNull(dr["iav_item_id"]))
						{
							Item_attribute_values.iav_item_id = Convert.ToInt64(dr["iav_item_id"].ToString());
						}
						else
							Item_attribute_values.iav_item_id = 0;

                        // oldData takes the loaded value, so the first Update after loading
                        // compares against what the database holds.
                        Item_attribute_values.oldData.iav_item_id = Item_attribute_values.iav_item_id;

						if(!Convert.IsDBNull(dr["iav_av_id"]))
						{
							Item_attribute_values.iav_av_id = Convert.ToInt64(dr["iav_av_id"].ToString());
						}
						else
							Item_attribute_values.iav_av_id = 0;

                        Item_attribute_values.oldData.iav_av_id = Item_attribute_values.iav_av_id;


                        // Clears the change flags so a following Update or AddSqlCommands writes
                        // only the columns set after loading.
                        Item_attribute_values.ResetChangesFlags();
				    }
                    else
                        Item_attribute_values = null;

					dr.Close();

                    return true;
                }
                catch (Exception exc)
                {
                    if (ClsValdaren_db1.debugMode)
                    {
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    }
                    if (ClsValdaren_db1.debugExceptionsMode)
                    {
                        throw exc;
                    }
                    // On failure the out value is null and the method returns false.
                    Item_attribute_values = null;
                    return false;
                }
            }
            /// <summary>
            /// Like GetRecord but returns every matching row, each as its own object with oldData
            /// set and flags cleared; no match gives an empty list and true.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList Item_attribute_valuesRecords)
            {
                Item_attribute_valuesRecords = new ArrayList();
                ClsItem_attribute_values cItem_attribute_values;
                string sql = "SELECT * FROM [Item_attribute_values]";
                sql = sql + " WHERE " + condition;
                SqlDataReader dr;

                try
                {

                    if (!ClsValdaren_db1.sqlEngine.ReadData(sql, out dr))
                        throw (new System.Exception("Error in Get function"));


                    while (dr.Read())
                    {
                        cItem_attribute_values = new ClsItem_attribute_values();

						if(!Convert.IsDBNull(dr["iav_item_id"]))
						{
							cItem_attribute_values.iav_item_id = Convert.ToInt64(dr["iav_item_id"].ToString());
						}
						else
                            cItem_attribute_values.iav_item_id = 0;

                        cItem_attribute_values.oldData.iav_item_id = cItem_attribute_values.iav_item_id;

						if(!Convert.IsDBNull(dr["iav_av_id"]))
						{
							cItem_attribute_values.iav_av_id = Convert.ToInt64(dr["iav_av_id"].ToString());
						}
						else
                            cItem_attribute_values.iav_av_id = 0;

                        cItem_attribute_values.oldData.iav_av_id = cItem_attribute_values.iav_av_id;


                        cItem_attribute_values.ResetChangesFlags();

                        Item_attribute_valuesRecords.Add(cItem_attribute_values);
                    }

                    dr.Close();
                    return true;
                }
                catch (Exception exc)
                {
                    if (ClsValdaren_db1.debugMode)
                    {
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    }
                    if (ClsValdaren_db1.debugExceptionsMode)
                    {
                        throw exc;
                    }
                    return false;
                }
            }
            /// <summary>
            /// Same as GetRecords without a WHERE clause, so every row of the table is loaded.
            /// </summary>
            public static bool GetAll(out ArrayList Item_attribute_valuesRecords)
            {
                Item_attribute_valuesRecords = new ArrayList();
                ClsItem_attribute_values cItem_attribute_values;
                string sql = "SELECT * FROM [Item_attribute_values]";
                SqlDataReader dr;

                try
                {

                    if (!ClsValdaren_db1.sqlEngine.ReadData(sql, out dr))
                        throw (new System.Exception("Error in Get function"));


                    while (dr.Read())
                    {
                        cItem_attribute_values = new ClsItem_attribute_values();

						if(!Convert.IsDBNull(dr["iav_item_id"]))
						{
							cItem_attribute_values.iav_item_id = Convert.ToInt64(dr["iav_item_id"].ToString());
						}
						else
                            cItem_attribute_values.iav_item_id = 0;

                        cItem_attribute_values.oldData.iav_item_id = cItem_attribute_values.iav_item_id;

						if(!Convert.IsDBNull(dr["iav_av_id"]))
						{
							cItem_attribute_values.iav_av_id = Convert.ToInt64(dr["iav_av_id"].ToString());
						}
						else
                            cItem_attribute_values.iav_av_id = 0;

                        cItem_attribute_values.oldData.iav_av_id = cItem_attribute_values.iav_av_id;


                        cItem_attribute_values.ResetChangesFlags();

                        Item_attribute_valuesRecords.Add(cItem_attribute_values);
                    }

                    dr.Close();

                    return true;
                }
                catch (Exception exc)
                {
                    if (ClsValdaren_db1.debugMode)
                    {
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    }
                    if (ClsValdaren_db1.debugExceptionsMode)
                    {
                        throw exc;
                    }
                    return false;
                }
            }
            }

        }
        public partial class ClsItem_attributes
        {
            #region Declarations
            /// <summary>
            /// Backing fields for the current column values; the properties below write them and
            /// also mark the column changed.
            /// </summary>
            private long df_ia_item_id;
            private long df_ia_attribute_id;
            private int df_ia_attribute_order;
            /// <summary>
            /// Query strings passed one by one to sqlEngine.DataExists by DependanciesExist;
            /// callers fill the list.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();
            /// <summary>
            /// Set by the property setters and cleared by ResetChangesFlags; they decide which
            /// columns a write includes.
            /// </summary>
            private bool ia_item_id_changed = false;
            private bool ia_attribute_id_changed = false;
            private bool ia_attribute_order_changed = false;
            /// <summary>
            /// Per-column audit switches, false by default.
            /// </summary>
            private bool audit_ia_item_id = false;
            private bool audit_ia_attribute_id = false;
            private bool audit_ia_attribute_order = false;
            /// <summary>
            /// Default query text, exposed through BasicQueryString.
            /// </summary>
            private string basicQueryString = "SELECT * FROM [Item_attributes]";
            /// <summary>
            /// Keeps the last-known ia_ column values; every setter overwrites it with the assigned
            /// value.
            /// </summary>
            private OldData oldData = new OldData();
            
            #endregion

            public ClsItem_attributes()
        	{
        	}

            /// <summary>
            /// Sets both key columns through their properties, so both are marked changed.
            /// </summary>
            public ClsItem_attributes(long ia_item_id, long ia_attribute_id)
            {
                this.ia_item_id = ia_item_id;
                this.ia_attribute_id = ia_attribute_id;
            }

            /// <summary>
            /// dependancyExists starts true, and each check runs in order until one reports
            /// existing data. Returns false only when a check fails or throws; with an empty list
            /// the loop does not run, so the result is true with dependancyExists still true.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                dependancyExists = true;
                try
                {
                    foreach (string relationshipCheck in relationshipChecks)
                    {
                        if (!ClsValdaren_db1.sqlEngine.DataExists(relationshipCheck, out dependancyExists))
                            return false;

                        if (dependancyExists == true)
                            return true;
                    }
                    return true;
                }
                catch (Exception exc)
                {
                    if (ClsValdaren_db1.debugMode)
                    {
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    }
                    if (ClsValdaren_db1.debugExceptionsMode)
                    {
                        throw exc;
                    }
                    return false;
                }
            }
            
            public override string ToString()
            {
                // Returns the table name regardless of field values.
                return "Item_attributes";
            }

            public string BasicQueryString
            {
                get { return this.basicQueryString; }
                set { this.basicQueryString = value; }
            }
            public long ia_item_id
            {
                // Each setter stores the value, copies it into oldData and marks the column
                // changed, so right after an assignment oldData equals the current value.
                set
                {
                    df_ia_item_id = value;
                    oldData.ia_item_id = value;
                    ia_item_id_changed = true;
                }
                get { return df_ia_item_id; }
            }
            public long ia_attribute_id
            {
                set
                {
                    df_ia_attribute_id = value;
                    oldData.ia_attribute_id = value;
                    ia_attribute_id_changed = true;
                }
                get { return df_ia_attribute_id; }
            }
            public int ia_attribute_order
            {
                set
                {
                    df_ia_attribute_order = value;
                    oldData.ia_attribute_order = value;
                    ia_attribute_order_changed = true;
                }
                get { return df_ia_attribute_order; }
            }

            /// <summary>
            /// Called after loading so that later writes include only columns set afterwards.
            /// </summary>
            public void ResetChangesFlags()
            {
                ia_item_id_changed = false;
                ia_attribute_id_changed = false;
                ia_attribute_order_changed = false;                
            }

            /// <summary>
            /// Reads the next row from a reader the caller supplies and does not close it, so the
            /// caller owns the reader and can call again for later rows; with no row left it
            /// returns true with null.
            /// </summary>
            public bool GetRecord(SqlDataReader dr, out ClsItem_attributes Item_attributes)
                {
	            Item_attributes = new ClsItem_attributes();

                try
                {
					if(dr.Read()){

						// A DBNull column becomes 0; other values are parsed from their text form.
						if(!Convert.IsDBNull(dr["ia_item_id"]))
						{
							Item_attributes.ia_item_id = Convert.ToInt64(dr["ia_item_id"].ToString());
						}
						else
							Item_attributes.ia_item_id = 0;

                        // Assigning through the property has already set oldData and the change
                        // flag; this line repeats the copy, and ResetChangesFlags below clears the
                        // flag.
                        Item_attributes.oldData.ia_item_id = Item_attributes.ia_item_id;

						if(!Convert.IsDBNull(dr["ia_attribute_id"]))
						{
							Item_attributes.ia_attribute_id = Convert.ToInt64(dr["ia_attribute_id"].ToString());
						}
						else
							Item_attributes.ia_attribute_id = 0;

                        Item_attributes.oldData.ia_attribute_id = Item_attributes.ia_attribute_id;

						if(!Convert.IsDBNull(dr["ia_attribute_order"]))
						{
							Item_attributes.ia_attribute_order = Convert.ToInt32(dr["ia_attribute_order"].ToString());
						}
						else
							Item_attributes.ia_attribute_order = 0;

                        Item_attributes.oldData.ia_attribute_order = Item_attributes.ia_attribute_order;


                        Item_attributes.ResetChangesFlags();
				    }
                    else
                        Item_attributes = null;
                    
                    return true;
                }
                catch (Exception exc)
                {
                    if (ClsValdaren_db1.debugMode)
                    {
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    }
                    if (ClsValdaren_db1.debugExceptionsMode)
                    {
                        throw exc;
                    }
                    Item_attributes = null;
                    return false;
                }
            }

            /// <summary>
            /// Opens its own SqlEngine on connectionString, reads the first row matching the
            /// condition appended after WHERE and closes the reader; when nothing matches it
            /// returns true with null.
            /// </summary>
            public bool GetRecord(string condition,out ClsItem_attributes Item_attributes)
            {
                string sql = "SELECT * FROM [Item_attributes]";
                sql = sql + " WHERE " + condition;
	            Item_attributes = new ClsItem_attributes();

            	SqlEngine sqlEngine;
            	SqlDataReader dr;
                try
                {

                    sqlEngine = new SqlEngine(ClsValdaren_db1.connectionString);
					if(!sqlEngine.ReadData(sql, out dr))
						throw(new System.Exception("Error in Get function"));

                    // Only the first matching row is used; later rows are ignored.
                    if (dr.Read())
                    {

						if(!Convert.IsDBNull(dr["ia_item_id"]))
						{
							Item_attributes.ia_item_id = Convert.ToInt64(dr["ia_item_id"].ToString());
						}
						else
							Item_attributes.ia_item_id = 0;

                        Item_attributes.oldData.ia_item_id = Item_attributes.ia_item_id;

						if(!Convert.IsDBNull(dr["ia_attribute_id"]))
						{
							Item_attributes.ia_attribute_id = Convert.ToInt64(dr["ia_attribute_id"].ToString());
						}
						else
							Item_attributes.ia_attribute_id = 0;

                        Item_attributes.oldData.ia_attribute_id = Item_attributes.ia_attribute_id;

						if(!Convert.IsDBNull(dr["ia_attribute_order"]))
						{
							Item_attributes.ia_attribute_order = Convert.ToInt32(dr["ia_attribute_order"].ToString());
						}
						else
							Item_attributes.ia_attribute_order = 0;

                        Item_attributes.oldData.ia_attribute_order = Item_attributes.ia_attribute_order;


                        // Cleared so a loaded object does not report its columns as changed.
                        Item_attributes.ResetChangesFlags();
				    }
                    else
                        Item_attributes = null;
                    
					dr.Close();

                    return true;
                }
                catch (Exception exc)
                {
                    if (ClsValdaren_db1.debugMode)
                    {
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    }
                    if (ClsValdaren_db1.debugExceptionsMode)
                    {
                        throw exc;
                    }
                    // On failure the out value is null and the method returns false.
                    Item_attributes = null;
                    return false;
                }
            }
        }
    }
}
