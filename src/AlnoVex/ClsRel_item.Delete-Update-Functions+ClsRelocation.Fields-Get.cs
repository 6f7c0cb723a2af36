/*
 * Maps rows of the [rel_item] and [Relocation] tables to objects and writes changes back, building
 * SQL text by string concatenation. For rel_item, the static Functions methods read rows through a
 * SqlDataReader, copy each column into both the public value and its oldData snapshot, then clear
 * the change flags. Update runs an UPDATE at once, while UpdateSqlCommands and DeleteSqlCommands
 * append commands to caller-owned transaction and parameter lists kept in step index by index.
 * Each write path may also queue replication commands and audit-log rows, gated by global,
 * per-table and per-column switches. ClsRelocation keeps its columns behind setters that raise
 * change flags and mirror values into an oldData copy, and its GetRecord overloads fill a fresh
 * instance from a reader or a WHERE condition. Errors are caught in each method, shown in a
 * message box in debug mode and rethrown only when the exceptions debug switch is on; otherwise
 * the method returns false.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using GenericDBEngine;
using System.Data.SqlClient;
using System.Data;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsRel_item
        {
			/// <summary>
			/// Per-table audit switch; DeleteSqlCommands, Update and UpdateSqlCommands build
			/// audit-log rows only when this, ClsValdaren_db1.audit and the per-column audit flag
			/// are all true.
			/// </summary>
			public static bool audit_rel_item = true;
			/// <summary>
			/// Per-table replication switch; a command is replicated only when this and
			/// ClsValdaren_db1.replicationActive are both true.
			/// </summary>
			public static bool replicationActive = true;
			/// <summary>
			/// Column names of the table as properties, each returning the literal text of the
			/// column name.
			/// </summary>
			public static class Column_Names
			{
				public static string rel_id {get {return "rel_id";}}
				public static string itemid {get {return "itemid";}}
			}
		
			/// <summary>
			/// Snapshot of the values last read or written; Update and UpdateSqlCommands read it to
			/// tell an audited Insert from an Update, and refresh it after the command is run or
			/// queued.
			/// </summary>
			private class OldData
			{
				public long rel_id;
				public long itemid;
				/// <summary>
				/// Starts both values at 0, which the audit logic treats as having no earlier
				/// value.
				/// </summary>
				public OldData()
				{
					this.rel_id=0;
					this.itemid=0;
				}
			}
			
			/// <summary>
			/// Static readers for the table; each turns rows into ClsRel_item objects whose change
			/// flags are cleared, so a freshly read object counts as unchanged.
			/// </summary>
			public static class Functions
			{
				/// <summary>
				/// Reads only the first row matching condition, which is pasted after WHERE as raw
				/// SQL text, for example "rel_id=3". Returns true with rel_item set to null when no
				/// row matches, and false with null after a caught error.
				/// </summary>
				public static bool GetRecord(string condition, out ClsRel_item rel_item)
				{
					rel_item = new ClsRel_item();
					string cmd = "SELECT * FROM [rel_item]";
						cmd = cmd + " WHERE " + condition;
					
					try
					{
						// Opens its own SqlEngine from the connection string, unlike GetRecords
						// and GetAll, which use the shared ClsValdaren_db1.sqlEngine.
						GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(ClsValdaren_db1.connectionString);
						SqlDataReader dr;
						// A failed read is turned into an exception so it takes the same catch
						// path as any other error.
						if( !sqlEngine.ReadData(cmd, out dr)) throw new Exception("Error in Get function");
						
						if (dr.Read()) // ==true
						{
							
		
								// A NULL column becomes 0; a non-null value is converted through
								// its text form, so "42" becomes 42L.
								if(!Convert.IsDBNull(dr["rel_id"]))
								{
								rel_item.rel_id = 
								Convert.ToInt64(dr["rel_id"].ToString());
								}
								else rel_item.rel_id = 0;
								// The snapshot takes the loaded value so later audit logic sees it
								// as the previous value.
								rel_item.oldData.rel_id = rel_item.rel_id;
							
								if(!Convert.IsDBNull(dr["itemid"]))
								{
								rel_item.itemid = 
								Convert.ToInt64(dr["itemid"].ToString());
								}
								else rel_item.itemid = 0;
								rel_item.oldData.itemid = rel_item.itemid;
							
							// Runs after the assignments because they may set change flags;
							// clearing them marks the object as matching the database.
							rel_item.ResetChangesFlags();
						}
						else rel_item = null;
						
						// The reader is closed before returning true, whether or not a row was
						// found.
						dr.Close();
						return true;
					}
					catch (Exception ex)
					{
						// With debugMode the message is shown to the user; with
						// debugExceptionsMode the exception is rethrown, otherwise control falls
						// through and failure is reported.
						if (ClsValdaren_db1.debugMode)
							MessageBox.Show(ex.Message);
						if (ClsValdaren_db1.debugExceptionsMode) throw ex;
					}
					
		// Reached only after a caught exception that was not rethrown; the out value is cleared so
		// callers do not get a half-filled object.
		rel_item = null;
					return false;
				}
				
				/// <summary>
				/// Reads every row matching condition into rel_itemRecords, one new ClsRel_item per
				/// row, in reader order. Returns true with an empty list when nothing matches; on a
				/// caught error returns false, and the list holds whatever rows were added before
				/// the failure.
				/// </summary>
				public static bool GetRecords(string condition, out ArrayList rel_itemRecords)
				{
					rel_itemRecords = new ArrayList();
					ClsRel_item rel_item;
					string cmd = "SELECT * FROM [rel_item]";
						cmd = cmd + " WHERE " + condition;
					
					try
					{
						SqlDataReader dr;
						if( !ClsValdaren_db1.sqlEngine.ReadData(cmd, out dr)) throw new Exception("Error in Get function");
                        while (dr.Read()) // ==true
						{
							// A fresh object per row, so list entries never share state.
							rel_item = new ClsRel_item();
							
		
								if(!Convert.IsDBNull(dr["rel_id"]))
								{
								rel_item.rel_id = 
								Convert.ToInt64(dr["rel_id"].ToString());
								}
								else rel_item.rel_id = 0;
								rel_item.oldData.rel_id = rel_item.rel_id;
							
								if(!Convert.IsDBNull(dr["itemid"]))
								{
								rel_item.itemid = 
								Convert.ToInt64(dr["itemid"].ToString());
								}
								else rel_item.itemid = 0;
								rel_item.oldData.itemid = rel_item.itemid;
							
							rel_item.ResetChangesFlags();
							rel_itemRecords.Add(rel_item);
						}
						dr.Close();
						return true;
					}
					catch (Exception ex)
					{
                        if (ClsValdaren_db1.debugMode) 
                            MessageBox.Show(ex.Message);
                        if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                        
					}
					return false;
				}
				
				/// <summary>
				/// Same reading logic as GetRecords with no WHERE clause, so every row of the table
				/// is loaded into memory.
				/// </summary>
				public static bool GetAll(out ArrayList rel_itemRecords)
				{
					// The list is created before the query, so the out value is never null, even
					// when the method returns false.
					rel_itemRecords = new ArrayList();
					ClsRel_item rel_item;
					string cmd = "SELECT * FROM [rel_item]";
						
					try
					{
						SqlDataReader dr;
						if( !ClsValdaren_db1.sqlEngine.ReadData(cmd, out dr)) throw new Exception("Error in Get function");
						while (dr.Read()) // ==true
						{
							rel_item = new ClsRel_item();
							
		
								if(!Convert.IsDBNull(dr["rel_id"]))
								{
								rel_item.rel_id = 
								Convert.ToInt64(dr["rel_id"].ToString());
								}
								else rel_item.rel_id = 0;
								rel_item.oldData.rel_id = rel_item.rel_id;
							
								if(!Convert.IsDBNull(dr["itemid"]))
								{
								rel_item.itemid = 
								Convert.ToInt64(dr["itemid"].ToString());
								}
								else rel_item.itemid = 0;
								rel_item.oldData.itemid = rel_item.itemid;
							
							rel_item.ResetChangesFlags();
							rel_itemRecords.Add(rel_item);
						}
						dr.Close();
						if (rel_itemRecords.Count == 0) rel_item = null;
						return true;
					}
					catch (Exception ex)
					{
                        if (ClsValdaren_db1.debugMode)
                            MessageBox.Show(ex.Message);
                        if (ClsValdaren_db1.debugExceptionsMode) throw ex;
					}
					
					return false;
				}
			}
			
			/// <summary>
			/// Queues a DELETE for this row, without running it, by appending to the caller's
			/// transactions and parameters lists, which must stay the same length because each
			/// command pairs with the parameter list at the same index. Replication commands follow
			/// the delete, then audit-log commands for the deleted columns. Returns false only if
			/// appending throws and the exception is not rethrown.
			/// </summary>
			public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{
				ClsAudit_actions audit_actions;
				ClsAudit_logs audit_logs;
				long rec_id =0;
				ArrayList auditDataLog = new ArrayList();
				// The audit rows record rel_id as the record key.
				rec_id = this.rel_id;
				
				// Each column's audit entry needs the global, table and column switches all on;
				// its action key is looked up by table and column name, and the log stores an
				// empty new value because the row is being removed.
				if (ClsValdaren_db1.audit)
				{
					if (ClsValdaren_db1.ClsRel_item.audit_rel_item)
					{
						if (audit_rel_id)
						{
							audit_actions = new ClsAudit_actions();
							audit_actions.GetRecord("act_table_name='rel_item' AND act_column_name='rel_id'",out audit_actions);
							audit_logs = new ClsAudit_logs();
							audit_logs.log_act_key=audit_actions.act_key;
							audit_logs.log_act_type=ClsAudit_actions.Action_Types.Delete;
							audit_logs.log_user_id=ClsValdaren_db1.auditUserId;
							audit_logs.log_new_value="";
							audit_logs.log_time=DateTime.Now;
							audit_logs.log_rec_id=rec_id;
							auditDataLog.Add(audit_logs);
						}
					}
				}
				if (ClsValdaren_db1.audit)
				{
					if (ClsValdaren_db1.ClsRel_item.audit_rel_item)
					{
						if (audit_itemid)
						{
							audit_actions = new ClsAudit_actions();
							audit_actions.GetRecord("act_table_name='rel_item' AND act_column_name='itemid'",out audit_actions);
							audit_logs = new ClsAudit_logs();
							audit_logs.log_act_key=audit_actions.act_key;
							audit_logs.log_act_type=ClsAudit_actions.Action_Types.Delete;
							audit_logs.log_user_id=ClsValdaren_db1.auditUserId;
							audit_logs.log_new_value="";
							audit_logs.log_time=DateTime.Now;
							audit_logs.log_rec_id=rec_id;
							auditDataLog.Add(audit_logs);
						}
					}
				}
				
				// The WHERE clause matches both columns, each quoted as text, for example
				// rel_id='3' AND itemid='7'.
				string cmd = "DELETE FROM [rel_item] WHERE ";
			
					cmd = cmd + "rel_id='" + rel_id.ToString() + "' AND ";
					cmd = cmd + "itemid='" + itemid.ToString() + "' AND ";
				// Removes the trailing " AND " (five characters) left by the last column, so
				// "rel_id='3' AND itemid='7' AND " ends at '7'.
				cmd = cmd.Substring(0, cmd.Length-5);
				
				
				try
				{
					transactions.Add(cmd);
					// An empty parameter list keeps parameters aligned with transactions for this
					// command, which has no parameters.
					parameters.Add(new ArrayList());
					// Replication commands are appended right after the delete so they keep its
					// place within the batch.
					if (ClsValdaren_db1.replicationActive)
                        if (ClsValdaren_db1.ClsRel_item.replicationActive)
						    ClsValdaren_db1.ReplicateSqlCommands(cmd,ref transactions, ref parameters);
					// Audit-log inserts come last, after the delete they describe.
					foreach(ClsAudit_logs audit_log in auditDataLog) audit_log.AddSqlCommands(ref transactions, ref parameters);
					return true;
				}
				catch (Exception ex)
				{
                    if (ClsValdaren_db1.debugMode) 
                        MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;
					return false;
				}
			}
		
			/// <summary>
			/// Writes changed columns to the database at once, then refreshes the snapshot, clears
			/// change flags, replicates the same command and finally stores the audit logs one by
			/// one. Returns true when nothing changed, since no command is needed, and false when a
			/// caught exception is not rethrown.
			/// </summary>
			public bool Update()
			{
				string cmd = "UPDATE [rel_item] SET ";
				ClsAudit_actions audit_actions;
				ClsAudit_logs audit_logs;
				ArrayList auditDataLog = new ArrayList();
				long rec_id=0;
				// Audit rows for both columns carry df_rel_id as their record key.
				rec_id = df_rel_id;
				
				ArrayList sqlPrms = new ArrayList();
				MemoryStream fs = new MemoryStream();
			
				try
				{
					string updateCmd="";
					// Only columns whose change flag is set go into the SET clause, each as an
					// N'...' text literal followed by a comma.
					if (rel_id_changed)
					{
							updateCmd = updateCmd + "rel_id=N'"+ df_rel_id.ToString() + "',";

						if (ClsValdaren_db1.audit)
						{
							if (ClsValdaren_db1.ClsRel_item.audit_rel_item)
							{
								if (audit_rel_id)
								{
									audit_actions = new ClsAudit_actions();
									audit_actions.GetRecord("act_table_name='rel_item' AND act_column_name='rel_id'",out audit_actions);
									audit_logs = new ClsAudit_logs();
									audit_logs.log_act_key=audit_actions.act_key;
									// Action type rule: a new value of 0 logs Delete; otherwise an
									// old value of 0 logs Insert, and anything else logs Update.
									// For example old 0 and new 12 gives Insert, while old 12 and
									// new 15 gives Update.
									if (df_rel_id.ToString()=="0")audit_logs.log_act_type=ClsAudit_actions.Action_Types.Delete;
									else {
									if (oldData.rel_id.ToString()=="0")audit_logs.log_act_type=ClsAudit_actions.Action_Types.Insert;
									else audit_logs.log_act_type=ClsAudit_actions.Action_Types.Update;}
									// The log stores the value read through rel_id and the user id
									// taken from ClsValdaren_db1.auditUserId.
									audit_logs.log_new_value=rel_id.ToString();
									audit_logs.log_user_id=ClsValdaren_db1.auditUserId;
									audit_logs.log_rec_id=rec_id;
									audit_logs.log_time=DateTime.Now;
									auditDataLog.Add(audit_logs);
								}
							}
						}
					}
					// itemid follows the same SET and audit rules as rel_id.
					if (itemid_changed)
					{
							updateCmd = updateCmd + "itemid=N'"+ df_itemid.ToString() + "',";

						if (ClsValdaren_db1.audit)
						{
							if (ClsValdaren_db1.ClsRel_item.audit_rel_item)
							{
								if (audit_itemid)
								{
									audit_actions = new ClsAudit_actions();
									audit_actions.GetRecord("act_table_name='rel_item' AND act_column_name='itemid'",out audit_actions);
									audit_logs = new ClsAudit_logs();
									audit_logs.log_act_key=audit_actions.act_key;
									if (df_itemid.ToString()=="0")audit_logs.log_act_type=ClsAudit_actions.Action_Types.Delete;
									else {
									if (oldData.itemid.ToString()=="0")audit_logs.log_act_type=ClsAudit_actions.Action_Types.Insert;
									else audit_logs.log_act_type=ClsAudit_actions.Action_Types.Update;}
									audit_logs.log_new_value=itemid.ToString();
									audit_logs.log_user_id=ClsValdaren_db1.auditUserId;
									audit_logs.log_rec_id=rec_id;
									audit_logs.log_time=DateTime.Now;
									auditDataLog.Add(audit_logs);
								}
							}
						}
					}

					// With no flagged column the method succeeds without touching the database; no
					// audit rows exist either, since they are built only for changed columns.
					if (updateCmd == "") return true; // No changes
					cmd = cmd + updateCmd;
					// Strips the comma after the last assignment, so "rel_id=N'5',itemid=N'9',"
					// becomes "rel_id=N'5',itemid=N'9'".
					if (cmd[cmd.Length-1]==',') cmd = cmd.Substring(0, cmd.Length-1);
					string filterCmd = " WHERE ";
						// The filter uses df_rel_id and df_itemid, the same values just placed in
						// the SET clause.
						filterCmd = filterCmd + "rel_id='" + df_rel_id.ToString() + "' AND ";
						filterCmd = filterCmd + "itemid='" + df_itemid.ToString() + "' AND ";
					// Drops the trailing " AND ", giving for example " WHERE rel_id='5' AND
					// itemid='9'".
					filterCmd = filterCmd.Substring(0, filterCmd.Length-5);
					cmd = cmd + filterCmd;

					// NonQueryCommand receives the parameter list only when it holds entries; a
					// false result becomes an exception, so the snapshot and flags below stay
					// untouched.
					if (sqlPrms.Count==0)
					{
						if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(cmd))
							throw new Exception("Error in Update function");
					}
					else
					{
						if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(cmd,sqlPrms))
							throw new Exception("Error in Update function");
					}
					// The snapshot is refreshed only after a successful write, so the next audit
					// compares with what was stored.
					oldData.rel_id = rel_id;
					oldData.itemid = itemid;
					ResetChangesFlags();
					// Replication repeats the exact command text, and its parameters when present,
					// after the local write has succeeded.
					if (ClsValdaren_db1.replicationActive)
                        if (ClsValdaren_db1.ClsRel_item.replicationActive)
						    if (sqlPrms.Count==0) ClsValdaren_db1.Replicate(cmd);
						    else ClsValdaren_db1.Replicate(cmd,sqlPrms);
					foreach(ClsAudit_logs audit_log in auditDataLog) 
                    {
                        // Lets the Windows Forms message loop run between audit-log writes, so the
                        // UI can repaint during a long series of inserts.
                        Application.DoEvents();
                        // Each audit row is written separately after the update, so a failure here
                        // returns false even though the update has already been stored.
                        audit_log.Add();
                    }
                    return true;
				}
				catch (Exception ex)
				{
                    if (ClsValdaren_db1.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;
					return false;
				}
			}
			
			/// <summary>
			/// Builds the same UPDATE and audit rows as Update, but appends them to the caller's
			/// transactions and parameters lists instead of running them. The UPDATE goes first,
			/// then replication commands, then audit-log inserts, in that order within the batch.
			/// </summary>
			public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{
				string cmd = "UPDATE [rel_item] SET ";
				ClsAudit_actions audit_actions;
				ClsAudit_logs audit_logs;
				ArrayList auditDataLog = new ArrayList();
				long rec_id=0;
				rec_id = df_rel_id;
				
				ArrayList sqlPrms = new ArrayList();
				MemoryStream fs = new MemoryStream();
			
				try
				{
					string updateCmd="";
					if (rel_id_changed)
					{
							updateCmd = updateCmd + "rel_id=N'"+ df_rel_id.ToString() + "',";

						if (ClsValdaren_db1.audit)
						{
							if (ClsValdaren_db1.ClsRel_item.audit_rel_item)
							{
								if (audit_rel_id)
								{
									audit_actions = new ClsAudit_actions();
									audit_actions.GetRecord("act_table_name='rel_item' AND act_column_name='rel_id'",out audit_actions);
									audit_logs = new ClsAudit_logs();
									audit_logs.log_act_key=audit_actions.act_key;
									if (df_rel_id.ToString()=="0")audit_logs.log_act_type=ClsAudit_actions.Action_Types.Delete;
									else {
									if (oldData.rel_id.ToString()=="0")audit_logs.log_act_type=ClsAudit_actions.Action_Types.Insert;
									else audit_logs.log_act_type=ClsAudit_actions.Action_Types.Update;}
									audit_logs.log_new_value=rel_id.ToString();
									audit_logs.log_user_id=ClsValdaren_db1.auditUserId;
									audit_logs.log_rec_id=rec_id;
									audit_logs.log_time=DateTime.Now;
									auditDataLog.Add(audit_logs);
								}
							}
						}
					}
					if (itemid_changed)
					{
							updateCmd = updateCmd + "itemid=N'"+ df_itemid.ToString() + "',";

						if (ClsValdaren_db1.audit)
						{
							if (ClsValdaren_db1.ClsRel_item.audit_rel_item)
							{
								if (audit_itemid)
								{
									audit_actions = new ClsAudit_actions();
									audit_actions.GetRecord("act_table_name='rel_item' AND act_column_name='itemid'",out audit_actions);
									audit_logs = new ClsAudit_logs();
									audit_logs.log_act_key=audit_actions.act_key;
									if (df_itemid.ToString()=="0")audit_logs.log_act_type=ClsAudit_actions.Action_Types.Delete;
									else {
									if (oldData.itemid.ToString()=="0")audit_logs.log_act_type=ClsAudit_actions.Action_Types.Insert;
									else audit_logs.log_act_type=ClsAudit_actions.Action_Types.Update;}
									audit_logs.log_new_value=itemid.ToString();
									audit_logs.log_user_id=ClsValdaren_db1.auditUserId;
									audit_logs.log_rec_id=rec_id;
									audit_logs.log_time=DateTime.Now;
									auditDataLog.Add(audit_logs);
								}
							}
						}
					}

					// No changed column means nothing is appended and both lists keep their
					// length.
					if (updateCmd == "") return true; // No changes
					cmd = cmd + updateCmd;
					if (cmd[cmd.Length-1]==',') cmd = cmd.Substring(0, cmd.Length-1);
					string filterCmd = " WHERE ";
						filterCmd = filterCmd + "rel_id='" + df_rel_id.ToString() + "' AND ";
						filterCmd = filterCmd + "itemid='" + df_itemid.ToString() + "' AND ";
					filterCmd = filterCmd.Substring(0, filterCmd.Length-5);
					cmd = cmd + filterCmd;

					// Command and parameter list are appended together so index i of transactions
					// always pairs with index i of parameters.
					transactions.Add(cmd);
					parameters.Add(sqlPrms);
					// The snapshot and flags are updated when the command is queued, not when the
					// batch later runs, so this object is marked unchanged even if that batch then
					// fails.
					oldData.rel_id = rel_id;
					oldData.itemid = itemid;
					ResetChangesFlags();
					if (ClsValdaren_db1.replicationActive)
                        if (ClsValdaren_db1.ClsRel_item.replicationActive)
						    if (sqlPrms.Count==0) ClsValdaren_db1.ReplicateSqlCommands(cmd,ref transactions, ref parameters);
						    else ClsValdaren_db1.ReplicateSqlCommands(cmd,sqlPrms,ref transactions, ref parameters);
					foreach(ClsAudit_logs audit_log in auditDataLog) 
                    {
                        // Message pumping between queued audit rows, as in Update.
                        Application.DoEvents();
                        audit_log.AddSqlCommands(ref transactions, ref parameters);
                    }
                    return true;
				}
				catch (Exception ex)
				{
                    if (ClsValdaren_db1.debugMode) 
                        MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;
					return false;
				}
			}
        }
        public partial class ClsRelocation
        {
            /// <summary>
            /// Default SELECT text for the table; BasicQueryString reads and replaces it.
            /// </summary>
            private string basicQueryString = "SELECT * FROM [Relocation]";
            /// <summary>
            /// Queries run in order by DependanciesExist; any query that finds a row means a
            /// dependency exists.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();

            public ClsRelocation()
            {
            }
            /// <summary>
            /// Assigning through the ID setter marks ID as changed and copies the value into
            /// oldData.
            /// </summary>
            public ClsRelocation(long ID)
            {
                this.ID = ID;
            }
            /// <summary>
            /// Runs each query in relationshipChecks through sqlEngine.DataExists and stops at the
            /// first that finds data, returning true with dependancyExists true. Returns true with
            /// dependancyExists false when every query finds nothing, and false when a check fails
            /// to run. With an empty list the loop is skipped and dependancyExists keeps its
            /// starting value of true.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                dependancyExists = true;
                try
                {
                    foreach (string query in relationshipChecks)
                    {
                        // A check that fails to run ends the whole test with false; later queries
                        // are not run.
                        if (sqlEngine.DataExists(query, out dependancyExists) == false)
                            return false;
                        if (dependancyExists)
                            return true;
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode) 
                        MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                }
                // Reached only after a caught exception that was not rethrown.
                return false;
            }

            /// <summary>
            /// Fixed display text, the same for every instance.
            /// </summary>
            public override string ToString()
            {
                return "Relocation";
            }

            public string BasicQueryString
            {
                get { return basicQueryString; }
                set { basicQueryString = value; }
            }

            #region Members

            private bool ID_changed = false;
            private long df_ID;
            /// <summary>
            /// This setter writes the backing field and oldData together and always sets the flag,
            /// even when the new value equals the old one.
            /// </summary>
            public long ID
            {
                get { return df_ID; }
                set { df_ID = value; oldData.ID = value; ID_changed = true; }
            }

            private bool rel_from_changed = false;
            private long df_rel_from;
            public long rel_from
            {
                get { return df_rel_from; }
                set { df_rel_from = value; oldData.rel_from = value; rel_from_changed = true; }
            }

            private bool rel_to_changed = false;
            private long df_rel_to;
            public long rel_to
            {
                get { return df_rel_to; }
                set { df_rel_to = value; oldData.rel_to = value; rel_to_changed = true; }
            }

            /// <summary>
            /// Setters of this form compare with oldData first, so assigning the value already held
            /// leaves the flag unset; because the setter also writes oldData, the comparison is
            /// with the last value assigned, not the value loaded from the database.
            /// </summary>
            private bool rel_date_changed = false;
            private DateTime df_rel_date;
            public DateTime rel_date
            {
                get { return df_rel_date; }
                // On a new instance oldData.rel_date is DateTime.MinValue, so assigning
                // default(DateTime) changes nothing and raises no flag.
                set { if (oldData.rel_date != value) { df_rel_date = value; oldData.rel_date = value; rel_date_changed = true; } }
            }

            private bool rel_ItemId_changed = false;
            private string df_rel_ItemId;
            public string rel_ItemId
            {
                get { return df_rel_ItemId; }
                // Strings compare by value here, so assigning equal text raises no flag, while
                // null and an empty string count as different.
                set { if (oldData.rel_ItemId != value) { df_rel_ItemId = value; oldData.rel_ItemId = value; rel_ItemId_changed = true; } }
            }

            private bool rel_count_changed = false;
            private int df_rel_count;
            public int rel_count
            {
                get { return df_rel_count; }
                set { df_rel_count = value; oldData.rel_count = value; rel_count_changed = true; }
            }

            private bool rel_status_changed = false;
            /// <summary>
            /// Nullable columns map a database NULL to null rather than to 0.
            /// </summary>
            private bool? df_rel_status;
            public bool? rel_status
            {
                get { return df_rel_status; }
                // Nullable comparison treats null against null as equal, raising no flag, and null
                // against a value as unequal.
                set { if (oldData.rel_status != value) { df_rel_status = value; oldData.rel_status = value; rel_status_changed = true; } }
            }

            private bool rel_comment_changed = false;
            private string df_rel_comment;
            public string rel_comment
            {
                get { return df_rel_comment; }
                set { if (oldData.rel_comment != value) { df_rel_comment = value; oldData.rel_comment = value; rel_comment_changed = true; } }
            }

            private bool rel_approval_date_changed = false;
            private DateTime? df_rel_approval_date;
            public DateTime? rel_approval_date
            {
                get { return df_rel_approval_date; }
                set { if (oldData.rel_approval_date != value) { df_rel_approval_date = value; oldData.rel_approval_date = value; rel_approval_date_changed = true; } }
            }

            private bool rel_branch_manager_id_changed = false;
            private long? df_rel_branch_manager_id;
            public long? rel_branch_manager_id
            {
                get { return df_rel_branch_manager_id; }
                set { if (oldData.rel_branch_manager_id != value) { df_rel_branch_manager_id = value; oldData.rel_branch_manager_id = value; rel_branch_manager_id_changed = true; } }
            }

            /// <summary>
            /// Per-column audit switches, all off in this class.
            /// </summary>
            private bool audit_ID = false;
            private bool audit_rel_from = false;
            private bool audit_rel_to = false;
            private bool audit_rel_date = false;
            private bool audit_rel_ItemId = false;
            private bool audit_rel_count = false;
            private bool audit_rel_status = false;
            private bool audit_rel_comment = false;
            private bool audit_rel_approval_date = false;
            private bool audit_rel_branch_manager_id = false;

            #endregion

            /// <summary>
            /// Mirrors every column; the setters above keep it equal to the last value assigned.
            /// </summary>
            private class OldData
            {
                public long ID;
                public long rel_from;
                public long rel_to;
                public DateTime rel_date;
                public string rel_ItemId;
                public int rel_count;
                public bool? rel_status;
                public string rel_comment;
                public DateTime? rel_approval_date;
                public long? rel_branch_manager_id;
            }

            /// <summary>
            /// Created with the instance, before any constructor body runs, so setters can write to
            /// it from the first assignment, including the one in ClsRelocation(long ID).
            /// </summary>
            private OldData oldData = new OldData();

            /// <summary>
            /// Clears every change flag; both GetRecord overloads call it after filling an object
            /// so a freshly read row counts as unchanged.
            /// </summary>
            public void ResetChangesFlags()
            {
                ID_changed = false;
                rel_from_changed = false;
                rel_to_changed = false;
                rel_date_changed = false;
                rel_ItemId_changed = false;
                rel_count_changed = false;
                rel_status_changed = false;
                rel_comment_changed = false;
                rel_approval_date_changed = false;
                rel_branch_manager_id_changed = false;
            }

            //dr = Data Reader
            public bool GetRecord(SqlDataReader dr, out ClsRelocation Relocation)
            {
                // Reads the next row from a reader the caller already opened and fills a new
                // ClsRelocation, leaving this instance untouched. The reader is not closed here,
                // so the caller keeps ownership of it; true with null means no row was left, and
                // false means an error was caught and not rethrown.
                Relocation = new ClsRelocation();
                try
                {
                    if (dr.Read()) // ==true
                    {
                        // NULL handling differs by type: numbers become 0, the DateTime becomes
                        // DateTime.MinValue, and strings and nullable columns become null.
                        if (!Convert.IsDBNull(dr["ID"]))
                        {
                            Relocation.ID =
                            Convert.ToInt64(dr["ID"].ToString());
                        }
                        else Relocation.ID = 0;
                        Relocation.oldData.ID = Relocation.ID;

                        if (!Convert.IsDBNull(dr["rel_from"]))
                        {
                            Relocation.rel_from =
                            Convert.ToInt64(dr["rel_from"].ToString());
                        }
                        else Relocation.rel_from = 0;
                        Relocation.oldData.rel_from = Relocation.rel_from;

                        if (!Convert.IsDBNull(dr["rel_to"]))
                        {
                            Relocation.rel_to =
                            Convert.ToInt64(dr["rel_to"].ToString());
                        }
                        else Relocation.rel_to = 0;
                        Relocation.oldData.rel_to = Relocation.rel_to;

                        // Dates are converted through their text form, so they pass through
                        // current-culture formatting and parsing.
                        if (!Convert.IsDBNull(dr["rel_date"]))
                        {
                            Relocation.rel_date =
                            Convert.ToDateTime(dr["rel_date"].ToString());
                        }
                        else Relocation.rel_date = default(DateTime);
                        Relocation.oldData.rel_date = Relocation.rel_date;

                        if (!Convert.IsDBNull(dr["rel_ItemId"]))
                        {
                            Relocation.rel_ItemId =
                            Convert.ToString(dr["rel_ItemId"].ToString());
                        }
                        else Relocation.rel_ItemId = null;
                        Relocation.oldData.rel_ItemId = Relocation.rel_ItemId;

                        if (!Convert.IsDBNull(dr["rel_count"]))
                        {
                            Relocation.rel_count =
                            Convert.ToInt32(dr["rel_count"].ToString());
                        }
                        else Relocation.rel_count = 0;
                        Relocation.oldData.rel_count = Relocation.rel_count;

                        // Convert.ToBoolean accepts the "True" or "False" text that a bit column
                        // produces.
                        if (!Convert.IsDBNull(dr["rel_status"]))
                        {
                            Relocation.rel_status =
                            Convert.ToBoolean(dr["rel_status"].ToString());
                        }
                        else Relocation.rel_status = default(bool?);
                        Relocation.oldData.rel_status = Relocation.rel_status;

                        if (!Convert.IsDBNull(dr["rel_comment"]))
                        {
                            Relocation.rel_comment =
                            Convert.ToString(dr["rel_comment"].ToString());
                        }
                        else Relocation.rel_comment = null;
                        Relocation.oldData.rel_comment = Relocation.rel_comment;

                        if (!Convert.IsDBNull(dr["rel_approval_date"]))
                        {
                            Relocation.rel_approval_date =
                            Convert.ToDateTime(dr["rel_approval_date"].ToString());
                        }
                        else Relocation.rel_approval_date = default(DateTime?);
                        Relocation.oldData.rel_approval_date = Relocation.rel_approval_date;

                        if (!Convert.IsDBNull(dr["rel_branch_manager_id"]))
                        {
                            Relocation.rel_branch_manager_id =
                            Convert.ToInt64(dr["rel_branch_manager_id"].ToString());
                        }
                        else Relocation.rel_branch_manager_id = default(long?);
                        Relocation.oldData.rel_branch_manager_id = Relocation.rel_branch_manager_id;

                        // Must follow the assignments, whose setters raise change flags.
                        Relocation.ResetChangesFlags();
                    }
                    else Relocation = null;
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode) 
                        MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                }
                Relocation = null;
                return false;
            }

            /// <summary>
            /// Builds a SELECT with condition pasted after WHERE as raw SQL text, opens its own
            /// SqlEngine, and fills a ClsRelocation from the first matching row the same way as the
            /// reader overload. Returns true with null when nothing matches, and false with null
            /// after a caught error.
            /// </summary>
            public bool GetRecord(string condition, out ClsRelocation Relocation)
            {
                string cmd = "SELECT * FROM [Relocation]";
                cmd = cmd + " WHERE " + condition;

                Relocation = new ClsRelocation();
                try
                {
                    GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(ClsValdaren_db1.connectionString);
                    SqlDataReader dr;
                    if (!sqlEngine.ReadData(cmd, out dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read()) // ==true
                    {


                        if (!Convert.IsDBNull(dr["ID"]))
                        {
                            Relocation.ID =
                            Convert.ToInt64(dr["ID"].ToString());
                        }
                        else Relocation.ID = 0;
                        Relocation.oldData.ID = Relocation.ID;

                        if (!Convert.IsDBNull(dr["rel_from"]))
                        {
                            Relocation.rel_from =
                            Convert.ToInt64(dr["rel_from"].ToString());
                        }
                        else Relocation.rel_from = 0;
                        Relocation.oldData.rel_from = Relocation.rel_from;

                        if (!Convert.IsDBNull(dr["rel_to"]))
                        {
                            Relocation.rel_to =
                            Convert.ToInt64(dr["rel_to"].ToString());
                        }
                        else Relocation.rel_to = 0;
                        Relocation.oldData.rel_to = Relocation.rel_to;

                        if (!Convert.IsDBNull(dr["rel_date"]))
                        {
                            Relocation.rel_date =
                            Convert.ToDateTime(dr["rel_date"].ToString());
                        }
                        else Relocation.rel_date = default(DateTime);
                        Relocation.oldData.rel_date = Relocation.rel_date;

                        if (!Convert.IsDBNull(dr["rel_ItemId"]))
                        {
                            Relocation.rel_ItemId =
                            Convert.ToString(dr["rel_ItemId"].ToString());
                        }
                        else Relocation.rel_ItemId = null;
                        Relocation.oldData.rel_ItemId = Relocation.rel_ItemId;

                        if (!Convert.IsDBNull(dr["rel_count"]))
                        {
                            Relocation.rel_count =
                            Convert.ToInt32(dr["rel_count"].ToString());
                        }
                        else Relocation.rel_count = 0;
                        Relocation.oldData.rel_count = Relocation.rel_count;

                        if (!Convert.IsDBNull(dr["rel_status"]))
                        {
                            Relocation.rel_status =
                            Convert.ToBoolean(dr["rel_status"].ToString());
                        }
                        else Relocation.rel_status = default(bool?);
                        Relocation.oldData.rel_status = Relocation.rel_status;

                        if (!Convert.IsDBNull(dr["rel_comment"]))
                        {
                            Relocation.rel_comment =
                            Convert.ToString(dr["rel_comment"].ToString());
                        }
                        else Relocation.rel_comment = null;
                        Relocation.oldData.rel_comment = Relocation.rel_comment;

                        if (!Convert.IsDBNull(dr["rel_approval_date"]))
                        {
                            Relocation.rel_approval_date =
                            Convert.ToDateTime(dr["rel_approval_date"].ToString());
                        }
                        else Relocation.rel_approval_date = default(DateTime?);
                        Relocation.oldData.rel_approval_date = Relocation.rel_approval_date;

                        if (!Convert.IsDBNull(dr["rel_branch_manager_id"]))
                        {
                            Relocation.rel_branch_manager_id =
                            Convert.ToInt64(dr["rel_branch_manager_id"].ToString());
                        }
                        else Relocation.rel_branch_manager_id = default(long?);
                        Relocation.oldData.rel_branch_manager_id = Relocation.rel_branch_manager_id;

                        Relocation.ResetChangesFlags();
                    }
                    else Relocation = null;

                    // Closed after the first row is read; any further matching rows are ignored.
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode) 
                        MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                }

                Relocation = null;
                return false;
            }
        }
    }
}
