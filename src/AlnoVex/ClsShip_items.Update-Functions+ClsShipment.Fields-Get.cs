/*
 * Maps rows of the ship_items and shipment tables to objects and back. The GetRecord, GetRecords
 * and GetAll methods run SELECT queries and copy each column into properties, turning database
 * NULL into zero or an empty DateTime. UpdateSqlCommands turns the changed columns of a ship_items
 * object into an UPDATE statement. Each object keeps an OldData snapshot and per-column changed
 * flags: loaders fill the snapshot and clear the flags, the ClsShipment setters raise them, and
 * UpdateSqlCommands reads them before syncing the snapshot and clearing them again. Updates are
 * not executed here but appended to caller-owned transactions and parameters lists, followed by
 * optional replication and audit commands. Errors come back as a false return, with debugMode
 * showing a message box and debugExceptionsMode rethrowing.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using GenericDBEngine;



namespace AlnoVex {
	public static partial class ClsValdaren_db1 {
		public partial class ClsShip_items {
			/// <summary>
			/// Static, so it switches auditing of ship_items columns for every instance at once.
			/// UpdateSqlCommands writes an audit row only when this, the instance's audit flag and
			/// that column's own audit flag are all true.
			/// </summary>
			public static bool audit_ship_items = true; //GEN-AUDIT
			/// <summary>
			/// Class-level replication switch; UpdateSqlCommands queues replication only when both
			/// this and ClsValdaren_db1.replicationActive are true.
			/// </summary>
			public static bool replicationActive=true;  //GEN-REPLICATION
			/// <summary>
			/// Column names exposed as properties, so callers building condition strings for
			/// GetRecord or GetRecords can use them instead of literals; each returns its own name
			/// unchanged.
			/// </summary>
			public static class Column_Names {
				public static string shi_ship_id { get { return "shi_ship_id"; } }
				public static string shi_item_id { get { return "shi_item_id"; } }
				public static string shi_item_count { get { return "shi_item_count"; } }
				public static string shi_item_cost { get { return "shi_item_cost"; } }
				public static string shi_item_sold { get { return "shi_item_sold"; } }
			}
			
			/// <summary>
			/// Snapshot of the values last loaded or saved. The loaders copy every column into it,
			/// and UpdateSqlCommands compares a column's old text with "0" to tell an insert from
			/// an update in the audit log, then overwrites the snapshot with the current values.
			/// </summary>
			private class OldData {
				public long shi_ship_id = 0;
				public long shi_item_id = 0;
				public int shi_item_count = 0;
				public double shi_item_cost = 0;
				public int shi_item_sold = 0;
				public OldData() {}
			}

			/// <summary>
			/// Queues an UPDATE for the changed columns and returns true, or false on an exception.
			/// Nothing runs against the database here: the statement goes into transactions with a
			/// matching entry in parameters, so both lists must be passed together and kept the
			/// same length. Example: with only count 3 and cost 2.5 changed on ship 7, item 9, the
			/// queued text is UPDATE [ship_items] SET shi_item_count=N'3',shi_item_cost=N'2.5'
			/// WHERE shi_ship_id='7' AND shi_item_id='9'.
			/// </summary>
			public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters) {
				string sqlUpdate="UPDATE [ship_items] SET ";
				//audit
				ClsAudit_actions audit_action;
				ClsAudit_logs audit_log;
				ArrayList audit_logs = new ArrayList();
				long audit_rec_id = 0;
				ArrayList parameterValues = new ArrayList();


				// Every audit row for this record is filed under the ship id alone, not the item
				// id.
				audit_rec_id = df_shi_ship_id;
	               
				try {
					//build the sqlUpdate string
					string paramList = "";
					// Each changed column adds a name=N'value' pair ending in a comma, using the
					// field's ToString text; the comma after the last pair is removed further
					// down.
					if(shi_ship_id_changed) {
						paramList+="shi_ship_id=N'"+df_shi_ship_id.ToString()+"',";
						//audit
						if(audit) {
							if(audit_ship_items) {
								if(audit_shi_ship_id) {
									audit_action = new ClsAudit_actions();
									// One audit action row is looked up per column by table and
									// column name; its act_key ties the log entry to that column.
									audit_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_ship_id'", out audit_action);
									audit_log= new ClsAudit_logs();
									audit_log.log_act_key=audit_action.act_key;
									// A new value whose text is "0" is logged as Delete. Otherwise
									// an old snapshot value of "0" means Insert, and anything else
									// is Update. For example 0 to 5 is Insert, 5 to 8 is Update
									// and 5 to 0 is Delete.
									if(df_shi_ship_id.ToString()=="0") audit_log.log_act_type=ClsAudit_actions.Action_Types.Delete; else {
										if(oldData.shi_ship_id.ToString()=="0") audit_log.log_act_type=ClsAudit_actions.Action_Types.Insert; else audit_log.log_act_type=ClsAudit_actions.Action_Types.Update;
									}
									audit_log.log_new_value=shi_ship_id.ToString();
									audit_log.log_user_id=auditUserId;
									audit_log.log_rec_id=audit_rec_id;
									audit_log.log_time=DateTime.Now;
									audit_logs.Add(audit_log);
								}
							}
						}
					}
					// Same pattern as the ship id block: the SQL pair first, then an audit entry
					// if all three audit switches allow it.
					if(shi_item_id_changed) {
						paramList+="shi_item_id=N'"+df_shi_item_id.ToString()+"',";
						//audit
						if(audit) {
							if(audit_ship_items) {
								if(audit_shi_item_id) {
									audit_action = new ClsAudit_actions();
									audit_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_item_id'", out audit_action);
									audit_log= new ClsAudit_logs();
									audit_log.log_act_key=audit_action.act_key;
									if(df_shi_item_id.ToString()=="0") audit_log.log_act_type=ClsAudit_actions.Action_Types.Delete; else {
										if(oldData.shi_item_id.ToString()=="0") audit_log.log_act_type=ClsAudit_actions.Action_Types.Insert; else audit_log.log_act_type=ClsAudit_actions.Action_Types.Update;
									}
									audit_log.log_new_value=shi_item_id.ToString();
									audit_log.log_user_id=auditUserId;
									audit_log.log_rec_id=audit_rec_id;
									audit_log.log_time=DateTime.Now;
									audit_logs.Add(audit_log);
								}
							}
						}
					}
					if(shi_item_count_changed) {
						paramList+="shi_item_count=N'"+df_shi_item_count.ToString()+"',";
						//audit
						if(audit) {
							if(audit_ship_items) {
								if(audit_shi_item_count) {
									audit_action = new ClsAudit_actions();
									audit_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_item_count'", out audit_action);
									audit_log= new ClsAudit_logs();
									audit_log.log_act_key=audit_action.act_key;
									if(df_shi_item_count.ToString()=="0") audit_log.log_act_type=ClsAudit_actions.Action_Types.Delete; else {
										if(oldData.shi_item_count.ToString()=="0") audit_log.log_act_type=ClsAudit_actions.Action_Types.Insert; else audit_log.log_act_type=ClsAudit_actions.Action_Types.Update;
									}
									audit_log.log_new_value=shi_item_count.ToString();
									audit_log.log_user_id=auditUserId;
									audit_log.log_rec_id=audit_rec_id;
									audit_log.log_time=DateTime.Now;
									audit_logs.Add(audit_log);
								}
							}
						}
					}
					if(shi_item_cost_changed) {
						paramList+="shi_item_cost=N'"+df_shi_item_cost.ToString()+"',";
						//audit
						if(audit) {
							if(audit_ship_items) {
								if(audit_shi_item_cost) {
									audit_action = new ClsAudit_actions();
									audit_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_item_cost'", out audit_action);
									audit_log= new ClsAudit_logs();
									audit_log.log_act_key=audit_action.act_key;
									if(df_shi_item_cost.ToString()=="0") audit_log.log_act_type=ClsAudit_actions.Action_Types.Delete; else {
										if(oldData.shi_item_cost.ToString()=="0") audit_log.log_act_type=ClsAudit_actions.Action_Types.Insert; else audit_log.log_act_type=ClsAudit_actions.Action_Types.Update;
									}
									audit_log.log_new_value=shi_item_cost.ToString();
									audit_log.log_user_id=auditUserId;
									audit_log.log_rec_id=audit_rec_id;
									audit_log.log_time=DateTime.Now;
									audit_logs.Add(audit_log);
								}
							}
						}
					}
					// Last column block. Because every block appends its own comma, the order of
					// the blocks only decides the order of the pairs in the SET list.
					if(shi_item_sold_changed) {
						paramList+="shi_item_sold=N'"+df_shi_item_sold.ToString()+"',";
						//audit
						if(audit) {
							if(audit_ship_items) {
								if(audit_shi_item_sold) {
									audit_action = new ClsAudit_actions();
									audit_action.GetRecord("act_table_name='ship_items' AND act_column_name='shi_item_sold'", out audit_action);
									audit_log= new ClsAudit_logs();
									audit_log.log_act_key=audit_action.act_key;
									if(df_shi_item_sold.ToString()=="0") audit_log.log_act_type=ClsAudit_actions.Action_Types.Delete; else {
										if(oldData.shi_item_sold.ToString()=="0") audit_log.log_act_type=ClsAudit_actions.Action_Types.Insert; else audit_log.log_act_type=ClsAudit_actions.Action_Types.Update;
									}
									audit_log.log_new_value=shi_item_sold.ToString();
									audit_log.log_user_id=auditUserId;
									audit_log.log_rec_id=audit_rec_id;
									audit_log.log_time=DateTime.Now;
									audit_logs.Add(audit_log);
								}
							}
						}
					}
					// No changed column means no statement, no parameters entry, no replication
					// and no audit rows. The flags and snapshot are left as they are, and the call
					// still returns true.
					if(paramList=="") return true;
					sqlUpdate+=paramList;
					// Since paramList is non-empty and every pair ends in a comma, this always
					// trims exactly one character.
					if(sqlUpdate[sqlUpdate.Length-1]==',') sqlUpdate=sqlUpdate.Substring(0,sqlUpdate.Length-1);
					//add the where clause
					string sqlWhere=" WHERE ";
					// The row is identified by the two key columns, ship id and item id, each
					// written as quoted text.
					sqlWhere+= "shi_ship_id='"+df_shi_ship_id.ToString()+"' AND ";
					sqlWhere+= "shi_item_id='"+df_shi_item_id.ToString()+"' AND ";
					// Strips the trailing " AND " (5 characters), so " WHERE a AND b AND " becomes
					// " WHERE a AND b".
					sqlWhere=sqlWhere.Substring(0,sqlWhere.Length-5);
					sqlUpdate+=sqlWhere;
	                    
					// parameterValues is never filled in this method, so its paired entry is an
					// empty list. It is still added so that transactions and parameters stay
					// aligned by index.
					transactions.Add(sqlUpdate);
					parameters.Add(parameterValues);
					

					//change the oldData values
                        oldData.shi_ship_id=shi_ship_id;
                        oldData.shi_item_id=shi_item_id;
                        oldData.shi_item_count=shi_item_count;
                        oldData.shi_item_cost=shi_item_cost;
                        oldData.shi_item_sold=shi_item_sold;
					//reset the flags
					ResetChangesFlags();


					// Replication commands are queued right after the update. Since
					// parameterValues is empty here, the overload without values is the one taken.
					if(ClsValdaren_db1.replicationActive)//GEN-REPLICATION
						if(replicationActive)//GEN-REPLICATION
						if(parameterValues.Count==0) //GEN-REPLICATION
							ClsValdaren_db1.ReplicateSqlCommands(sqlUpdate, ref transactions, ref parameters); //GEN-REPLICATION
						else //GEN-REPLICATION
							ClsValdaren_db1.ReplicateSqlCommands(sqlUpdate, parameterValues, ref transactions, ref parameters); //GEN-REPLICATION

					//check for audit
					foreach(ClsAudit_logs audit_logTemp in audit_logs) {
						// Audit commands come after the update and any replication commands, one
						// per logged column. Application.DoEvents processes pending window
						// messages, so UI event handlers can run in the middle of this loop.
						Application.DoEvents();
                        audit_logTemp.AddSqlCommands(ref transactions, ref parameters);
					}

					return true;
				}
				catch(Exception ex) { 
					// The message box appears only in debugMode; debugExceptionsMode rethrows,
					// otherwise the result is false. Commands already appended to transactions
					// before the exception stay there.
					if(debugMode) MessageBox.Show(ex.Message);
					if(debugExceptionsMode) throw ex; else
					return false; }
			}
			public static class Functions {
				/// <summary>
				/// Loads the first row matching condition, which is inserted verbatim after WHERE
				/// and so must be a complete SQL predicate such as shi_ship_id=7. Returns true with
				/// ship_items null when no row matches, and false with null on an error, so the
				/// caller has to check both.
				/// </summary>
				public static bool GetRecord(string condition, out ClsShip_items ship_items){
					ship_items = new ClsShip_items();
					string sqlSelect="SELECT * FROM [ship_items]";
					sqlSelect+=" WHERE "+condition;
					try {
						// A fresh engine is built from the shared connection string for this call.
						GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(ClsValdaren_db1.connectionString);
						SqlDataReader dr;
						if(!sqlEngine.ReadData(sqlSelect, out dr)) throw new Exception("Error in Get function");
						if(dr.Read()) {
							// For each column, NULL becomes 0 and any other value is converted
							// through its string form. The snapshot copy right after makes the
							// object start out unchanged.
							if(!Convert.IsDBNull(dr["shi_ship_id"])) {
								ship_items.shi_ship_id=Convert.ToInt64(dr["shi_ship_id"].ToString());
							} else ship_items.shi_ship_id=0;
							ship_items.oldData.shi_ship_id=ship_items.shi_ship_id;
							if(!Convert.IsDBNull(dr["shi_item_id"])) {
								ship_items.shi_item_id=Convert.ToInt64(dr["shi_item_id"].ToString());
							} else ship_items.shi_item_id=0;
							ship_items.oldData.shi_item_id=ship_items.shi_item_id;
							if(!Convert.IsDBNull(dr["shi_item_count"])) {
								ship_items.shi_item_count=Convert.ToInt32(dr["shi_item_count"].ToString());
							} else ship_items.shi_item_count=0;
							ship_items.oldData.shi_item_count=ship_items.shi_item_count;
							if(!Convert.IsDBNull(dr["shi_item_cost"])) {
								ship_items.shi_item_cost=Convert.ToDouble(dr["shi_item_cost"].ToString());
							} else ship_items.shi_item_cost=0;
							ship_items.oldData.shi_item_cost=ship_items.shi_item_cost;
							if(!Convert.IsDBNull(dr["shi_item_sold"])) {
								ship_items.shi_item_sold=Convert.ToInt32(dr["shi_item_sold"].ToString());
							} else ship_items.shi_item_sold=0;
							ship_items.oldData.shi_item_sold=ship_items.shi_item_sold;
							// Clears the changed flags so a loaded object queues no UPDATE until a
							// property is set again.
							ship_items.ResetChangesFlags();
						} else ship_items=null; //GEN-RETURNNULLONNOTFOUND
						// Reached on both the found and not-found paths once ReadData has
						// succeeded.
						dr.Close();
					}
					catch(Exception ex) { 
						if(debugMode) MessageBox.Show(ex.Message);
						if(debugExceptionsMode) throw ex;
						ship_items = null; //GEN-RETURNNULLONFALSE
						return false;
					}
					return true;
					}
				/// <summary>
				/// Adds every matching row to the list as a new ClsShip_items, each with its
				/// snapshot filled and flags cleared. An empty result gives an empty list and true.
				/// Unlike GetRecord it uses the sqlEngine in scope instead of creating one. If an
				/// error occurs part-way, the list keeps the rows read so far but the method
				/// returns false.
				/// </summary>
				public static bool GetRecords(string condition, out ArrayList ship_itemsRecords){
					ship_itemsRecords = new ArrayList();
					string sqlSelect="SELECT * FROM [ship_items]";
					sqlSelect+=" WHERE "+condition;
					try {
						SqlDataReader dr;
						if(!sqlEngine.ReadData(sqlSelect, out dr)) throw new Exception("Error in Get function");
						while(dr.Read()) {
							ClsShip_items ship_items = new ClsShip_items();
							if(!Convert.IsDBNull(dr["shi_ship_id"])) {
								ship_items.shi_ship_id=Convert.ToInt64(dr["shi_ship_id"].ToString());
							} else ship_items.shi_ship_id=0;
							ship_items.oldData.shi_ship_id=ship_items.shi_ship_id;
							if(!Convert.IsDBNull(dr["shi_item_id"])) {
								ship_items.shi_item_id=Convert.ToInt64(dr["shi_item_id"].ToString());
							} else ship_items.shi_item_id=0;
							ship_items.oldData.shi_item_id=ship_items.shi_item_id;
							if(!Convert.IsDBNull(dr["shi_item_count"])) {
								ship_items.shi_item_count=Convert.ToInt32(dr["shi_item_count"].ToString());
							} else ship_items.shi_item_count=0;
							ship_items.oldData.shi_item_count=ship_items.shi_item_count;
							if(!Convert.IsDBNull(dr["shi_item_cost"])) {
								ship_items.shi_item_cost=Convert.ToDouble(dr["shi_item_cost"].ToString());
							} else ship_items.shi_item_cost=0;
							ship_items.oldData.shi_item_cost=ship_items.shi_item_cost;
							if(!Convert.IsDBNull(dr["shi_item_sold"])) {
								ship_items.shi_item_sold=Convert.ToInt32(dr["shi_item_sold"].ToString());
							} else ship_items.shi_item_sold=0;
							ship_items.oldData.shi_item_sold=ship_items.shi_item_sold;
							ship_items.ResetChangesFlags();
							ship_itemsRecords.Add(ship_items);
						}
						dr.Close();
					}
					catch(Exception ex) { 
						if(debugMode) MessageBox.Show(ex.Message);
						if(debugExceptionsMode) throw ex;
						return false;
					}
					return true;
					}
				/// <summary>
				/// Same as GetRecords without a WHERE clause, so every row of ship_items is loaded
				/// into memory.
				/// </summary>
				public static bool GetAll(out ArrayList ship_itemsRecords){
					ship_itemsRecords = new ArrayList();
					string sqlSelect="SELECT * FROM [ship_items]";
					try {
						SqlDataReader dr;
						if(!sqlEngine.ReadData(sqlSelect, out dr)) throw new Exception("Error in Get function");
						while(dr.Read()) {
							ClsShip_items ship_items = new ClsShip_items();
							if(!Convert.IsDBNull(dr["shi_ship_id"])) {
								ship_items.shi_ship_id=Convert.ToInt64(dr["shi_ship_id"].ToString());
							} else ship_items.shi_ship_id=0;
							ship_items.oldData.shi_ship_id=ship_items.shi_ship_id;
							if(!Convert.IsDBNull(dr["shi_item_id"])) {
								ship_items.shi_item_id=Convert.ToInt64(dr["shi_item_id"].ToString());
							} else ship_items.shi_item_id=0;
							ship_items.oldData.shi_item_id=ship_items.shi_item_id;
							if(!Convert.IsDBNull(dr["shi_item_count"])) {
								ship_items.shi_item_count=Convert.ToInt32(dr["shi_item_count"].ToString());
							} else ship_items.shi_item_count=0;
							ship_items.oldData.shi_item_count=ship_items.shi_item_count;
							if(!Convert.IsDBNull(dr["shi_item_cost"])) {
								ship_items.shi_item_cost=Convert.ToDouble(dr["shi_item_cost"].ToString());
							} else ship_items.shi_item_cost=0;
							ship_items.oldData.shi_item_cost=ship_items.shi_item_cost;
							if(!Convert.IsDBNull(dr["shi_item_sold"])) {
								ship_items.shi_item_sold=Convert.ToInt32(dr["shi_item_sold"].ToString());
							} else ship_items.shi_item_sold=0;
							ship_items.oldData.shi_item_sold=ship_items.shi_item_sold;
							ship_items.ResetChangesFlags();
							ship_itemsRecords.Add(ship_items);
						}
						dr.Close();
					}
					catch(Exception ex) { 
						if(debugMode) MessageBox.Show(ex.Message);
						if(debugExceptionsMode) throw ex;
						return false;
					}
					return true;
					}
			}
			}
			public partial class ClsShipment {
				public ClsShipment(){}
				/// <summary>
				/// Setting ship_id through the property marks it changed and copies it into the
				/// snapshot. A shipment built this way is therefore not in the unchanged state a
				/// loader leaves behind.
				/// </summary>
				public ClsShipment(long ship_id) {
					this.ship_id=ship_id;
				}
				#region variable declaration
				/// <summary>
				/// Backing fields that hold the current values; the properties below read and write
				/// them.
				/// </summary>
				private long df_ship_id;
				private DateTime df_ship_date;
				private long df_ship_destination;
				private long df_ship_supplier;
				private double df_ship_cost;
				
				/// <summary>
				/// Changed flags, raised by the setters and cleared by ResetChangesFlags and by the
				/// loaders.
				/// </summary>
				private bool ship_id_changed = false;
				private bool ship_date_changed = false;
				private bool ship_destination_changed = false;
				private bool ship_supplier_changed = false;
				private bool ship_cost_changed = false;

				/// <summary>
				/// Per-column audit switches, all off by default and private to this class.
				/// </summary>
				private bool audit_ship_id = false; //GEN-AUDIT
				private bool audit_ship_date = false; //GEN-AUDIT
				private bool audit_ship_destination = false; //GEN-AUDIT
				private bool audit_ship_supplier = false; //GEN-AUDIT
				private bool audit_ship_cost = false; //GEN-AUDIT
				/// <summary>
				/// Snapshot of the last loaded values. Here the property setters also write into
				/// it, not only the loaders.
				/// </summary>
				private class OldData {
					public long ship_id = 0;
					public DateTime ship_date = new DateTime();
					public long ship_destination = 0;
					public long ship_supplier = 0;
					public double ship_cost = 0;
					public OldData() {}
				}
				private OldData oldData = new OldData();

				/// <summary>
				/// Default query for the whole table, readable and replaceable through
				/// BasicQueryString. The GetRecord and GetRecords methods here build their own
				/// SELECT text instead.
				/// </summary>
				private string basicQueryString = "SELECT * FROM [shipment]";
				#endregion
				/// <summary>
				/// Runs each query text in relationshipChecks through DataExists and stops at the
				/// first one that finds data, returning true with dependancyExists true. The return
				/// value means the checks ran, not that data was found. An empty list leaves
				/// dependancyExists at its starting value of true. If no check finds data, the
				/// output is whatever the last check reported. A failing check returns false at
				/// once.
				/// </summary>
				public bool DependanciesExist(out bool dependancyExists) {
					dependancyExists=true;
					try {
						
						foreach(string relationshipCheck in relationshipChecks) 
							if(!sqlEngine.DataExists(relationshipCheck, out dependancyExists)) return false; else
								if(dependancyExists) return true;
					}
					catch(Exception ex) { 
						if(debugMode) MessageBox.Show(ex.Message);
						if(debugExceptionsMode) throw ex;
						return false;
					}
					return true;
					}
				/// <summary>
				/// Returns the table name, not any field values.
				/// </summary>
				public override string ToString() {
					return "shipment";
					}
				public string BasicQueryString {
					get {return basicQueryString;}
					set {basicQueryString=value;}
				}
				
				/// <summary>
				/// Query strings for DependanciesExist. The list is public and starts empty, so
				/// callers add the checks before calling it.
				/// </summary>
				public ArrayList relationshipChecks = new ArrayList();
				/// <summary>
				/// The setter always raises the flag and syncs the snapshot, even when the value is
				/// unchanged, so assigning the same id still counts as a change.
				/// </summary>
				public long ship_id {
					get { return df_ship_id; }
					set {
						df_ship_id=value;
						oldData.ship_id=value; //GEN-ISCHANGED
						ship_id_changed=true; //GEN-ISCHANGED
					}
				}
				/// <summary>
				/// An assignment is ignored when the value equals the snapshot, so setting the same
				/// date again changes neither the field nor the flag.
				/// </summary>
				public DateTime ship_date {
					get { return df_ship_date; }
					set {
						if(oldData.ship_date!=value) { //GEN-ISCHANGED
							df_ship_date=value;
							oldData.ship_date=value; //GEN-ISCHANGED
							ship_date_changed=true; //GEN-ISCHANGED
						} //GEN-ISCHANGED
					}
				}
				/// <summary>
				/// Unlike ship_date there is no equality check: any assignment raises the flag, and
				/// the snapshot is updated after the flag.
				/// </summary>
				public long ship_destination {
					get { return df_ship_destination; }
					set {
						df_ship_destination=value;
							ship_destination_changed=true; //GEN-ISCHANGED
						oldData.ship_destination=value;
					}
				}
				public long ship_supplier {
					get { return df_ship_supplier; }
					set {
						df_ship_supplier=value;
							ship_supplier_changed=true; //GEN-ISCHANGED
						oldData.ship_supplier=value;
					}
				}
				/// <summary>
				/// Same rule as ship_date. With oldData.ship_cost at 12.5, assigning 12.5 does
				/// nothing, while assigning 13 updates the field, the snapshot and the flag. The
				/// comparison is exact double equality.
				/// </summary>
				public double ship_cost {
					get { return df_ship_cost; }
					set {
						if(oldData.ship_cost!=value) { //GEN-ISCHANGED
							df_ship_cost=value;
							oldData.ship_cost=value; //GEN-ISCHANGED
							ship_cost_changed=true; //GEN-ISCHANGED
						} //GEN-ISCHANGED
					}
				}

				/// <summary>
				/// Clears only the flags; field values and the snapshot are left untouched.
				/// </summary>
				public void ResetChangesFlags() {
					ship_id_changed=false;
					ship_date_changed=false;
					ship_destination_changed=false;
					ship_supplier_changed=false;
					ship_cost_changed=false;
				}

				/// <summary>
				/// Reads the next row from a reader that the caller opened and owns. The reader is
				/// advanced one row and is not closed here. A true result with a null shipment
				/// means the reader had no more rows.
				/// </summary>
				public bool GetRecord(SqlDataReader dr, out ClsShipment shipment) {
					shipment = new ClsShipment();
					try {
						if(dr.Read()) {
							if(!Convert.IsDBNull(dr["ship_id"])) {
								shipment.ship_id=Convert.ToInt64(dr["ship_id"].ToString());
							} else shipment.ship_id=0;
							shipment.oldData.ship_id = shipment.ship_id ;
							if(!Convert.IsDBNull(dr["ship_date"])) {
								shipment.ship_date=Convert.ToDateTime(dr["ship_date"].ToString());
							} else shipment.ship_date=new DateTime();
							shipment.oldData.ship_date = shipment.ship_date ;
							if(!Convert.IsDBNull(dr["ship_destination"])) {
								shipment.ship_destination=Convert.ToInt64(dr["ship_destination"].ToString());
							} else shipment.ship_destination=0;
							shipment.oldData.ship_destination = shipment.ship_destination ;
							if(!Convert.IsDBNull(dr["ship_supplier"])) {
								shipment.ship_supplier=Convert.ToInt64(dr["ship_supplier"].ToString());
							} else shipment.ship_supplier=0;
							shipment.oldData.ship_supplier = shipment.ship_supplier ;
							if(!Convert.IsDBNull(dr["ship_cost"])) {
								shipment.ship_cost=Convert.ToDouble(dr["ship_cost"].ToString());
							} else shipment.ship_cost=0;
							shipment.oldData.ship_cost = shipment.ship_cost ;
							shipment.ResetChangesFlags();
						} else shipment=null; //GEN-RETURNNULLONNOTFOUND
					}
					catch(Exception ex) { 
						if(debugMode) MessageBox.Show(ex.Message);
						if(debugExceptionsMode) throw ex;
						shipment = null; //GEN-RETURNNULLONFALSE
						return false;
					}
					return true;
				}
				/// <summary>
				/// Same contract as ClsShip_items.Functions.GetRecord: true with null when nothing
				/// matches, false with null on an error.
				/// </summary>
				public bool GetRecord(string condition, out ClsShipment shipment) {
					string sqlSelect="SELECT * FROM [shipment]";
					sqlSelect+=" WHERE "+condition;
					shipment = new ClsShipment();
					try {
						GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(ClsValdaren_db1.connectionString);
						SqlDataReader dr;
						if(!sqlEngine.ReadData(sqlSelect, out dr)) throw new Exception("Error in Get function");
						if(dr.Read()) {
							if(!Convert.IsDBNull(dr["ship_id"])) {
								shipment.ship_id=Convert.ToInt64(dr["ship_id"].ToString());
							} else shipment.ship_id=0;
							shipment.oldData.ship_id=shipment.ship_id;
							if(!Convert.IsDBNull(dr["ship_date"])) {
								shipment.ship_date=Convert.ToDateTime(dr["ship_date"].ToString());
							} else shipment.ship_date=new DateTime();
							shipment.oldData.ship_date=shipment.ship_date;
							if(!Convert.IsDBNull(dr["ship_destination"])) {
								shipment.ship_destination=Convert.ToInt64(dr["ship_destination"].ToString());
							} else shipment.ship_destination=0;
							shipment.oldData.ship_destination=shipment.ship_destination;
							if(!Convert.IsDBNull(dr["ship_supplier"])) {
								shipment.ship_supplier=Convert.ToInt64(dr["ship_supplier"].ToString());
							} else shipment.ship_supplier=0;
							shipment.oldData.ship_supplier=shipment.ship_supplier;
							if(!Convert.IsDBNull(dr["ship_cost"])) {
								shipment.ship_cost=Convert.ToDouble(dr["ship_cost"].ToString());
							} else shipment.ship_cost=0;
							shipment.oldData.ship_cost=shipment.ship_cost;
							shipment.ResetChangesFlags();
						} else shipment=null; //GEN-RETURNNULLONNOTFOUND
						dr.Close();
					}
					catch(Exception ex) { 
						if(debugMode) MessageBox.Show(ex.Message);
						if(debugExceptionsMode) throw ex;
						shipment = null; //GEN-RETURNNULLONFALSE
						return false;
					}
					return true;
					}
				/// <summary>
				/// Reloads this object from the row whose ship_id equals the current backing field.
				/// Unlike the out overloads, a missing row is an error: the reader is closed, an
				/// exception is raised and caught, and the method returns false, or rethrows in
				/// debugExceptionsMode.
				/// </summary>
				public bool GetRecord() {
					string condition = " WHERE ";
					
					// The condition is built with a trailing " AND " and then trimmed by 5
					// characters. For id 42, " WHERE ship_id='42' AND " becomes " WHERE
					// ship_id='42'".
					condition += "ship_id='" + df_ship_id.ToString() + "' AND ";
					condition = condition.Substring(0, condition.Length - 5);
					string sqlSelect="SELECT * FROM [shipment]" + condition;
					try {
						GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(ClsValdaren_db1.connectionString);
						SqlDataReader dr;
						if(!sqlEngine.ReadData(sqlSelect, out dr)) throw new Exception("Error in Get function");
						if(dr.Read()) {
							if(!Convert.IsDBNull(dr["ship_id"])) {
								// Assigning through the setters raises flags on this object;
								// ResetChangesFlags below clears them once every column is copied.
								ship_id=Convert.ToInt64(dr["ship_id"].ToString());
							} else ship_id=0;
							oldData.ship_id=ship_id;
							if(!Convert.IsDBNull(dr["ship_date"])) {
								ship_date=Convert.ToDateTime(dr["ship_date"].ToString());
							} else ship_date=new DateTime();
							oldData.ship_date=ship_date;
							if(!Convert.IsDBNull(dr["ship_destination"])) {
								ship_destination=Convert.ToInt64(dr["ship_destination"].ToString());
							} else ship_destination=0;
							oldData.ship_destination=ship_destination;
							if(!Convert.IsDBNull(dr["ship_supplier"])) {
								ship_supplier=Convert.ToInt64(dr["ship_supplier"].ToString());
							} else ship_supplier=0;
							oldData.ship_supplier=ship_supplier;
							if(!Convert.IsDBNull(dr["ship_cost"])) {
								ship_cost=Convert.ToDouble(dr["ship_cost"].ToString());
							} else ship_cost=0;
							oldData.ship_cost=ship_cost;
							ResetChangesFlags();
						} else { dr.Close(); throw new Exception("Record not found"); } 
						dr.Close();
						return true;
						}
					catch(Exception ex) { 
						if(debugMode) MessageBox.Show(ex.Message);
						if(debugExceptionsMode) throw ex; else
						return false; }
					}

				/// <summary>
				/// Loads the row for this object's ship_id into a new ClsShipment and leaves this
				/// object unchanged. Returns true with null when no row exists.
				/// </summary>
				public bool GetRecord(out ClsShipment shipment) {
					
					string condition = " WHERE ";
		
					condition += "ship_id='" + df_ship_id.ToString() + "' AND ";
					
					condition = condition.Substring(0, condition.Length - 5);
					
					// The constructor's setter call is later overwritten by the row values, and
					// the flags are cleared at the end.
					shipment = new ClsShipment(df_ship_id);
					string sqlSelect="SELECT * FROM [shipment]" + condition;
					try {
						GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(ClsValdaren_db1.connectionString);
						SqlDataReader dr;
						if(!sqlEngine.ReadData(sqlSelect, out dr)) throw new Exception("Error in Get function");
						if(dr.Read()) {
							if(!Convert.IsDBNull(dr["ship_id"])) {
								shipment.ship_id=Convert.ToInt64(dr["ship_id"].ToString());
							} else shipment.ship_id=0;
							shipment.oldData.ship_id=shipment.ship_id;
							if(!Convert.IsDBNull(dr["ship_date"])) {
								shipment.ship_date=Convert.ToDateTime(dr["ship_date"].ToString());
							} else shipment.ship_date=new DateTime();
							shipment.oldData.ship_date=shipment.ship_date;
							if(!Convert.IsDBNull(dr["ship_destination"])) {
								shipment.ship_destination=Convert.ToInt64(dr["ship_destination"].ToString());
							} else shipment.ship_destination=0;
							shipment.oldData.ship_destination=shipment.ship_destination;
							if(!Convert.IsDBNull(dr["ship_supplier"])) {
								shipment.ship_supplier=Convert.ToInt64(dr["ship_supplier"].ToString());
							} else shipment.ship_supplier=0;
							shipment.oldData.ship_supplier=shipment.ship_supplier;
							if(!Convert.IsDBNull(dr["ship_cost"])) {
								shipment.ship_cost=Convert.ToDouble(dr["ship_cost"].ToString());
							} else shipment.ship_cost=0;
							shipment.oldData.ship_cost=shipment.ship_cost;
							shipment.ResetChangesFlags();
						} else shipment=null; //GEN-RETURNNULLONNOTFOUND
						dr.Close();
						return true;
						}
					catch(Exception ex) { 
						if(debugMode) MessageBox.Show(ex.Message);
						if(debugExceptionsMode) throw ex;
						shipment = null; //GEN-RETURNNULLONFALSE
						return false;
					}
					}
				/// <summary>
				/// Same behaviour as ClsShip_items.Functions.GetRecords, but for shipment rows. It
				/// is an instance method even though it does not read this object's fields.
				/// </summary>
				public bool GetRecords(string condition, out ArrayList shipmentRecords){
					shipmentRecords = new ArrayList();
					string sqlSelect="SELECT * FROM [shipment]";
					// A condition is required: an empty string leaves a query ending in a bare
					// WHERE, which is not valid SQL.
					sqlSelect+=" WHERE "+condition;
					try {
						SqlDataReader dr;
						if(!sqlEngine.ReadData(sqlSelect, out dr)) throw new Exception("Error in Get function");
						while(dr.Read()) {
							ClsShipment shipment = new ClsShipment();
							if(!Convert.IsDBNull(dr["ship_id"])) {
								shipment.ship_id=Convert.ToInt64(dr["ship_id"].ToString());
							} else shipment.ship_id=0;
							shipment.oldData.ship_id=shipment.ship_id;
							if(!Convert.IsDBNull(dr["ship_date"])) {
								shipment.ship_date=Convert.ToDateTime(dr["ship_date"].ToString());
							} else shipment.ship_date=new DateTime();
							shipment.oldData.ship_date=shipment.ship_date;
							if(!Convert.IsDBNull(dr["ship_destination"])) {
								shipment.ship_destination=Convert.ToInt64(dr["ship_destination"].ToString());
							} else shipment.ship_destination=0;
							shipment.oldData.ship_destination=shipment.ship_destination;
							if(!Convert.IsDBNull(dr["ship_supplier"])) {
								shipment.ship_supplier=Convert.ToInt64(dr["ship_supplier"].ToString());
							} else shipment.ship_supplier=0;
							shipment.oldData.ship_supplier=shipment.ship_supplier;
							if(!Convert.IsDBNull(dr["ship_cost"])) {
								shipment.ship_cost=Convert.ToDouble(dr["ship_cost"].ToString());
							} else shipment.ship_cost=0;
							shipment.oldData.ship_cost=shipment.ship_cost;
							shipment.ResetChangesFlags();
							shipmentRecords.Add(shipment);
						}
						dr.Close();
					}
					catch(Exception ex) { 
						if(debugMode) MessageBox.Show(ex.Message);
						if(debugExceptionsMode) throw ex;
						return false;
					}
					return true;
					}
		}
	}
}
