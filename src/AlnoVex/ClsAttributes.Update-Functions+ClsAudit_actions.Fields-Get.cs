/*
 * Loads rows of the Attributes and audit_actions tables into objects and writes changes to
 * Attributes back as an UPDATE. Each loaded object keeps a copy of its column values in oldData
 * and has its change flags cleared. Update and UpdateSqlCommands later put only the flagged
 * columns into the SET clause and find the row by the stored attribute_id. Update runs the
 * statement at once, while UpdateSqlCommands appends it, with its parameter list, to lists the
 * caller owns for later execution. Both may then replicate the statement and record one audit log
 * per changed audited column, using the act_key of the matching audit_actions row.
 */
using System;
using System.Data.SqlTypes;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using GenericDBEngine;
using System.Data;
using System.IO;
using System.Security.Cryptography;

namespace AlnoVex { 
	public static partial class ClsValdaren_db1 { 

		public partial class ClsAttributes { 

			/// <summary>
			/// Table-level audit switch. A column change is logged only when this, the global
			/// ClsValdaren_db1.audit flag and that column's own audit flag are all true.
			/// </summary>
			public static bool audit_Attributes = true;

			/// <summary>
			/// Table-level replication switch. Statements are replicated only when this and
			/// ClsValdaren_db1.replicationActive are both true.
			/// </summary>
			public static bool replicationActive = true;

			/// <summary>
			/// Column names as string constants, so callers can build conditions for GetRecord and
			/// GetRecords without literal names.
			/// </summary>
			public static class Column_Names { 

				public static string attribute_id
				{
					get
					{
						return "attribute_id";
					}
				}



				public static string attribute_name
				{
					get
					{
						return "attribute_name";
					}
				}



				public static string attribute_status
				{
					get
					{
						return "attribute_status";
					}
				}



			} // Column_names class

			/// <summary>
			/// Holds the column values as last loaded or saved. Update takes its WHERE key from
			/// here, and the audit code compares against it to choose between Insert and Update.
			/// </summary>
			private class OldData
			{
			
				public long attribute_id = 0;

				public string attribute_name;

				public int attribute_status = 0;
			}

			/// <summary>
			/// Writes the changed columns of this object to its row. It returns true when nothing
			/// changed or the write succeeded, and false when an error is caught with exceptions
			/// switched off. No audit log is written unless the UPDATE itself succeeded, because
			/// logs are only collected while the SET clause is built.
			/// </summary>
			public bool Update()
			{
				string sqlQuery = "UPDATE [Attributes] SET ";
				
				ClsAudit_actions audit_action;
				ClsAudit_logs audit_log;
				ArrayList auditTransactions = new ArrayList();
				
				// The key recorded in each audit log is the current, possibly new, attribute_id.
				// The row itself is located by oldData.attribute_id.
				long currentRecordKey = 0;
				currentRecordKey = df_attribute_id;
				
				SqlParameter param;
				ArrayList paramsArray = new ArrayList();
				MemoryStream tempMemoryStream = new MemoryStream();
				
				try { 
					//String set part
						string set_clause = "";
						if(attribute_id_changed)
						{
							// Numeric values are written inline as quoted literals, so this column
							// needs no SqlParameter.
							set_clause = set_clause + "attribute_id=N'" + df_attribute_id.ToString() + "',";
							if(ClsValdaren_db1.audit && audit_Attributes && audit_attribute_id)
							{ 
								audit_action = new ClsAudit_actions();
								// Looks up the audit action for this table and column. If no row
								// matches, the out value is null and reading act_key throws, so
								// the catch returns false before any SQL runs.
								audit_action.GetRecord("act_table_name='Attributes' AND act_column_name='attribute_id'",out audit_action);
								audit_log = new ClsAudit_logs();
								audit_log.log_act_key = audit_action.act_key;
								// Picks the action type from old and new values. For example, old
								// 0 and new 5 gives Insert, old 5 and new 0 gives Delete, and old
								// 5 and new 7 gives Update.
								if(df_attribute_id.ToString() == "0")
									audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
								else
								{ 
									if(oldData.attribute_id.ToString() == "0")
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert; 
									else
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
								}

								audit_log.log_new_value = attribute_id.ToString();
								audit_log.log_user_id = auditUserId;
								audit_log.log_rec_id = currentRecordKey;
								audit_log.log_time = DateTime.Now;
								auditTransactions.Add(audit_log);
							} 
						} 
						if(attribute_name_changed)
						{
							// The name is the only column sent as a parameter. A null name is sent
							// as an empty string.
							set_clause = set_clause + "attribute_name=@attribute_name,";
							param = new SqlParameter("@attribute_name", df_attribute_name ?? "");
							paramsArray.Add(param);
							if(ClsValdaren_db1.audit && audit_Attributes && audit_attribute_name)
							{ 
								audit_action = new ClsAudit_actions();
								audit_action.GetRecord("act_table_name='Attributes' AND act_column_name='attribute_name'",out audit_action);
								audit_log = new ClsAudit_logs();
								audit_log.log_act_key = audit_action.act_key;
								// An empty new name is logged as Delete. A previously empty name
								// with a non-empty new one is logged as Insert.
								if(df_attribute_name.ToString() == "")
									audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
								else
								{ 
									if(oldData.attribute_name.ToString() == "")
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert; 
									else
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
								}

								audit_log.log_new_value = attribute_name.ToString();
								audit_log.log_user_id = auditUserId;
								audit_log.log_rec_id = currentRecordKey;
								audit_log.log_time = DateTime.Now;
								auditTransactions.Add(audit_log);
							} 
						} 
						if(attribute_status_changed)
						{
							set_clause = set_clause + "attribute_status=N'" + df_attribute_status.ToString() + "',";
							if(ClsValdaren_db1.audit && audit_Attributes && audit_attribute_status)
							{ 
								audit_action = new ClsAudit_actions();
								audit_action.GetRecord("act_table_name='Attributes' AND act_column_name='attribute_status'",out audit_action);
								audit_log = new ClsAudit_logs();
								audit_log.log_act_key = audit_action.act_key;
								// Same rule as for attribute_id, with 0 as the empty status.
								if(df_attribute_status.ToString() == "0")
									audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
								else
								{ 
									if(oldData.attribute_status.ToString() == "0")
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert; 
									else
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
								}

								audit_log.log_new_value = attribute_status.ToString();
								audit_log.log_user_id = auditUserId;
								audit_log.log_rec_id = currentRecordKey;
								audit_log.log_time = DateTime.Now;
								auditTransactions.Add(audit_log);
							} 
						} 
						// With no changed columns, nothing is executed, replicated or audited, and
						// the change flags stay as they are.
						if(set_clause == "") 
							return true;
						sqlQuery = sqlQuery + set_clause;
						// Drops the comma left by the last SET entry. For example, "SET
						// attribute_name=@attribute_name," becomes "SET
						// attribute_name=@attribute_name".
						if (sqlQuery[sqlQuery.Length - 1] == ',')
							sqlQuery = sqlQuery.Substring(0,sqlQuery.Length-1);
						
						//where part
						string where_clause = " WHERE ";
						// Uses the stored id, not the current one, so that changing attribute_id
						// still updates the row that was loaded.
						where_clause = where_clause + "attribute_id='" + oldData.attribute_id.ToString() + "' AND ";
						// Removes the trailing " AND " (five characters). For example, " WHERE
						// attribute_id='7' AND " becomes " WHERE attribute_id='7'".
						where_clause = where_clause.Substring(0, where_clause.Length - 5);
						sqlQuery = sqlQuery + where_clause;
						
						//executing the update query
						if (paramsArray.Count == 0)
						{
							// paramsArray holds entries only when the name changed, so the
							// parameterless overload is used otherwise. A false result is turned
							// into an exception and handled by the catch below.
							if (!sqlEngine.NonQueryCommand(sqlQuery))
								throw (new Exception("Error in Update function"));
						}
						else
						{
							if (!sqlEngine.NonQueryCommand(sqlQuery, paramsArray))
								throw (new Exception("Error in Update function"));
						}
						
						//refreshing the old data value
						oldData.attribute_id = attribute_id;
						// Makes the saved values the new baseline, so the next Update compares
						// against them and targets the possibly renamed key.
						oldData.attribute_name = attribute_name;
						oldData.attribute_status = attribute_status;

						// Cleared only after a successful write. On failure the flags stay set,
						// and a later Update retries the same columns.
						ResetChangesFlags();

					//replicate
					if (ClsValdaren_db1.replicationActive)
					if (replicationActive)
							if (paramsArray.Count == 0) 
								ClsValdaren_db1.Replicate(sqlQuery);
							else
								ClsValdaren_db1.Replicate(sqlQuery, paramsArray);
						
						
					// run all delayed auditing actions
					foreach (ClsAudit_logs log in auditTransactions)
					{
						// Lets the Windows Forms message loop run between log writes, keeping the
						// UI responsive.
						Application.DoEvents();
						// Each collected log is written as its own insert, after the UPDATE and
						// any replication.
						log.Add();
					} // foreach(log)
					
					return true;
				}
				catch(Exception ex)
				{
					// The shared error policy: debugMode shows the message, debugExceptionsMode
					// rethrows, and otherwise the failure becomes a false return.
					if(ClsValdaren_db1.debugMode)
						MessageBox.Show(ex.Message.ToString());
					if(ClsValdaren_db1.debugExceptionsMode)
						throw ex;
					return false;
				}
			}

			/// <summary>
			/// Builds the same UPDATE as Update but does not run it. It appends the statement to
			/// transactions and its parameter list to parameters, so the caller can run a batch.
			/// Replication and audit inserts are appended to the same two lists.
			/// </summary>
			public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{
				string sqlQuery = "UPDATE [Attributes] SET ";
				
				ClsAudit_actions audit_action;
				ClsAudit_logs audit_log;
				ArrayList auditTransactions = new ArrayList();
				
				long currentRecordKey = 0;
				currentRecordKey = df_attribute_id;
				
				SqlParameter param;
				ArrayList paramsArray = new ArrayList();
				MemoryStream tempMemoryStream = new MemoryStream();
				
				try { 
					//String set part
						string set_clause = "";
						if(attribute_id_changed)
						{
							set_clause = set_clause + "attribute_id=N'" + df_attribute_id.ToString() + "',";
							if(ClsValdaren_db1.audit && audit_Attributes && audit_attribute_id)
							{ 
								audit_action = new ClsAudit_actions();
								audit_action.GetRecord("act_table_name='Attributes' AND act_column_name='attribute_id'",out audit_action);
								audit_log = new ClsAudit_logs();
								audit_log.log_act_key = audit_action.act_key;
								if(df_attribute_id.ToString() == "0")
									audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
								else
								{ 
									if(oldData.attribute_id.ToString() == "0")
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert; 
									else
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
								}

								audit_log.log_new_value = attribute_id.ToString();
								audit_log.log_user_id = auditUserId;
								audit_log.log_rec_id = currentRecordKey;
								audit_log.log_time = DateTime.Now;
								auditTransactions.Add(audit_log);
							} 
						} 
						if(attribute_name_changed)
						{
							set_clause = set_clause + "attribute_name=@attribute_name,";
							param = new SqlParameter("@attribute_name", df_attribute_name ?? "");
							paramsArray.Add(param);
							if(ClsValdaren_db1.audit && audit_Attributes && audit_attribute_name)
							{ 
								audit_action = new ClsAudit_actions();
								audit_action.GetRecord("act_table_name='Attributes' AND act_column_name='attribute_name'",out audit_action);
								audit_log = new ClsAudit_logs();
								audit_log.log_act_key = audit_action.act_key;
								if(df_attribute_name.ToString() == "")
									audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
								else
								{ 
									if(oldData.attribute_name.ToString() == "")
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert; 
									else
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
								}

								audit_log.log_new_value = attribute_name.ToString();
								audit_log.log_user_id = auditUserId;
								audit_log.log_rec_id = currentRecordKey;
								audit_log.log_time = DateTime.Now;
								auditTransactions.Add(audit_log);
							} 
						} 
						if(attribute_status_changed)
						{
							set_clause = set_clause + "attribute_status=N'" + df_attribute_status.ToString() + "',";
							if(ClsValdaren_db1.audit && audit_Attributes && audit_attribute_status)
							{ 
								audit_action = new ClsAudit_actions();
								audit_action.GetRecord("act_table_name='Attributes' AND act_column_name='attribute_status'",out audit_action);
								audit_log = new ClsAudit_logs();
								audit_log.log_act_key = audit_action.act_key;
								if(df_attribute_status.ToString() == "0")
									audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
								else
								{ 
									if(oldData.attribute_status.ToString() == "0")
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert; 
									else
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
								}

								audit_log.log_new_value = attribute_status.ToString();
								audit_log.log_user_id = auditUserId;
								audit_log.log_rec_id = currentRecordKey;
								audit_log.log_time = DateTime.Now;
								auditTransactions.Add(audit_log);
							} 
						} 
						if(set_clause == "") 
							return true;
						sqlQuery = sqlQuery + set_clause;
						if (sqlQuery[sqlQuery.Length - 1] == ',')
							sqlQuery = sqlQuery.Substring(0,sqlQuery.Length-1);
						
						//where part
						string where_clause = " WHERE ";
						where_clause = where_clause + "attribute_id='" + oldData.attribute_id.ToString() + "' AND ";
						where_clause = where_clause.Substring(0, where_clause.Length - 5);
						sqlQuery = sqlQuery + where_clause;
						
						// The query and its parameter list are added together, keeping each
						// statement at the same index as its parameters. An empty list means no
						// parameters.
						transactions.Add(sqlQuery);
						parameters.Add(paramsArray);
						
						//refreshing the old data value
						oldData.attribute_id = attribute_id;
						oldData.attribute_name = attribute_name;
						oldData.attribute_status = attribute_status;

						ResetChangesFlags();

					//replicate
					if (ClsValdaren_db1.replicationActive)
					if (replicationActive)
							if (paramsArray.Count == 0) 
								ClsValdaren_db1.ReplicateSqlCommands(sqlQuery, ref transactions, ref parameters);
							else
								ClsValdaren_db1.ReplicateSqlCommands(sqlQuery, paramsArray, ref transactions, ref parameters);
						
						
					// run all delayed auditing actions
					foreach (ClsAudit_logs log in auditTransactions)
					{
						Application.DoEvents();
						// Adds each audit insert to the caller's lists, after the UPDATE and its
						// replication commands.
						log.AddSqlCommands(ref transactions, ref parameters);
					} // foreach(log)
					
					return true;
				}
				catch(Exception ex)
				{
					if(ClsValdaren_db1.debugMode)
						MessageBox.Show(ex.Message.ToString());
					if(ClsValdaren_db1.debugExceptionsMode)
						throw ex;
					return false;
				}
			}

			/// <summary>
			/// Static loaders that turn Attributes rows into ClsAttributes objects. The condition
			/// is inserted after WHERE exactly as given.
			/// </summary>
			public static class Functions { 

				/// <summary>
				/// Returns true with a populated object when a row matches, true with null when
				/// none does, and false with null on a caught error.
				/// </summary>
				public static bool GetRecord(string condition, out ClsAttributes Attributes)
				{
					Attributes = new ClsAttributes();
					
					string sqlQuery = "SELECT * FROM [Attributes]";
					sqlQuery = sqlQuery + " WHERE " + condition;
					
					
						SqlEngine localSqlEngine;
						SqlDataReader dr;// a temp variable when executing strings
					try{ 
						// Opens its own SqlEngine from connectionString instead of using the
						// shared ClsValdaren_db1.sqlEngine.
						localSqlEngine = new SqlEngine(connectionString);
						if (!localSqlEngine.ReadData(sqlQuery, out dr))
							throw (new Exception("Error in Get function"));
						// Only the first matching row is read. Any further rows are ignored.
						if(dr.Read())
						{
							if(!Convert.IsDBNull(dr["attribute_id"]))
							{ 
								// The value is read as text and parsed, so a database NULL becomes
								// 0 for numbers and null for the name.
								Attributes.attribute_id = Convert.ToInt64(dr["attribute_id"].ToString());

							}
							else
							{ 
								Attributes.attribute_id = 0;
							}

							// Copies each loaded value into oldData, so a later Update has the
							// stored key and baseline.
							Attributes.oldData.attribute_id = Attributes.attribute_id;
							if(!Convert.IsDBNull(dr["attribute_name"]))
							{ 
								Attributes.attribute_name = Convert.ToString(dr["attribute_name"].ToString());

							}
							else
							{ 
								Attributes.attribute_name = null;
							}

							Attributes.oldData.attribute_name = Attributes.attribute_name;
							if(!Convert.IsDBNull(dr["attribute_status"]))
							{ 
								Attributes.attribute_status = Convert.ToInt32(dr["attribute_status"].ToString());

							}
							else
							{ 
								Attributes.attribute_status = 0;
							}

							Attributes.oldData.attribute_status = Attributes.attribute_status;

							// Clears the change flags, so a freshly loaded object counts as
							// unchanged and Update would do nothing.
							Attributes.ResetChangesFlags();
						}
						else
							Attributes = null;
						
						dr.Close();
						
						return true;
						}catch(Exception ex){
							if(ClsValdaren_db1.debugMode)
								MessageBox.Show(ex.Message.ToString());
							if(ClsValdaren_db1.debugExceptionsMode)
								throw ex;						
							else						
								Attributes = null;
							return false;
					}
	
				} // end GetRecord

				/// <summary>
				/// Loads every matching row into a new object with oldData set and flags cleared.
				/// An empty match gives an empty list and true. On a caught error, the list keeps
				/// the rows read before the failure.
				/// </summary>
				public static bool GetRecords(string condition, out ArrayList AttributesRecords)
				{
					AttributesRecords = new ArrayList();
					
					ClsAttributes temp;
					string sqlQuery = "SELECT * FROM [Attributes]";
					sqlQuery = sqlQuery + " WHERE " + condition;
					
					SqlDataReader dr;// a temp variable when executing strings
					try{ 	
						// Uses the shared engine, unlike GetRecord, which opens its own.
						if (!ClsValdaren_db1.sqlEngine.ReadData(sqlQuery, out dr))
							throw (new Exception("Error in Get function"));
						while(dr.Read())
						{
							temp = new ClsAttributes();
							if(!Convert.IsDBNull(dr["attribute_id"]))
							{ 
								temp.attribute_id = Convert.ToInt64(dr["attribute_id"].ToString());

							}
							else
							{ 
								temp.attribute_id = 0;
							}

							temp.oldData.attribute_id = temp.attribute_id;
							if(!Convert.IsDBNull(dr["attribute_name"]))
							{ 
								temp.attribute_name = Convert.ToString(dr["attribute_name"].ToString());

							}
							else
							{ 
								temp.attribute_name = null;
							}

							temp.oldData.attribute_name = temp.attribute_name;
							if(!Convert.IsDBNull(dr["attribute_status"]))
							{ 
								temp.attribute_status = Convert.ToInt32(dr["attribute_status"].ToString());

							}
							else
							{ 
								temp.attribute_status = 0;
							}

							temp.oldData.attribute_status = temp.attribute_status;

							temp.ResetChangesFlags();
							AttributesRecords.Add(temp);
							}
						dr.Close();
						
						return true;
						}catch(Exception ex){
							if(ClsValdaren_db1.debugMode)
								MessageBox.Show(ex.Message.ToString());
							if(ClsValdaren_db1.debugExceptionsMode)
								throw ex;						
						else						
							return false;
					}
	
				} // end GetRecords

				/// <summary>
				/// Same as GetRecords but with no WHERE clause, so every row of the table is
				/// loaded.
				/// </summary>
				public static bool GetAll(out ArrayList AttributesRecords)
				{
					AttributesRecords = new ArrayList();
					
					ClsAttributes temp;
					string sqlQuery = "SELECT * FROM [Attributes]";
					
					SqlDataReader dr;// a temp variable when executing strings
					try{ 
						if (!ClsValdaren_db1.sqlEngine.ReadData(sqlQuery, out dr))
							throw (new Exception("Error in Get function"));
						while(dr.Read())
						{
							temp = new ClsAttributes();
							if(!Convert.IsDBNull(dr["attribute_id"]))
							{ 
								temp.attribute_id = Convert.ToInt64(dr["attribute_id"].ToString());
	
							}
							else
							{ 
								temp.attribute_id = 0;
							}

							temp.oldData.attribute_id = temp.attribute_id;
							if(!Convert.IsDBNull(dr["attribute_name"]))
							{ 
								temp.attribute_name = Convert.ToString(dr["attribute_name"].ToString());
	
							}
							else
							{ 
								temp.attribute_name = null;
							}

							temp.oldData.attribute_name = temp.attribute_name;
							if(!Convert.IsDBNull(dr["attribute_status"]))
							{ 
								temp.attribute_status = Convert.ToInt32(dr["attribute_status"].ToString());
	
							}
							else
							{ 
								temp.attribute_status = 0;
							}

							temp.oldData.attribute_status = temp.attribute_status;

							temp.ResetChangesFlags();

							AttributesRecords.Add(temp);
						}
						dr.Close();
						if(AttributesRecords.Count == 0)
							temp = null;
						
						return true;
						}catch(Exception ex){
							if(ClsValdaren_db1.debugMode)
								MessageBox.Show(ex.Message.ToString());
							if(ClsValdaren_db1.debugExceptionsMode)
								throw ex;						
						else						
							return false;
					}
	
				} // end GetAll

			} // end Functions class
		} // end cls_Attributes class
		
		public partial class ClsAudit_actions { 
			/// <summary>
			/// SQL checks run by DependanciesExist. Each string is passed to sqlEngine.DataExists.
			/// </summary>
			public System.Collections.ArrayList relationshipChecks = new System.Collections.ArrayList();
			private long df_act_key;
			private string df_act_name;
			private string df_act_table_name;
			private string df_act_column_name;
			private byte df_act_enabled;
			
			private string basicQueryString = "SELECT * FROM [audit_actions]";

			private bool act_key_changed = false;

			private bool act_name_changed = false;

			private bool act_table_name_changed = false;

			private bool act_column_name_changed = false;

			private bool act_enabled_changed = false;
			private bool audit_act_key = false;
			private bool audit_act_name = false;
			private bool audit_act_table_name = false;
			private bool audit_act_column_name = false;
			private bool audit_act_enabled = false;

			public ClsAudit_actions() { 
			} // end cls_Audit_actions constructor

			/// <summary>
			/// Runs the checks in order and stops at the first one that finds data, returning true
			/// with dependancyExists true. If none finds data, dependancyExists holds the last
			/// check's result. An empty list leaves it true. A failing DataExists call returns
			/// false.
			/// </summary>
			public bool DependanciesExist(out bool dependancyExists)
			{
				dependancyExists = true;
				try{
					foreach(string relationshipCheck in relationshipChecks)
					{
						if(!ClsValdaren_db1.sqlEngine.DataExists(relationshipCheck,out dependancyExists))
							return false;
						if(dependancyExists) 
							return true;
					}
					return true;
				}catch(Exception ex){
					if(ClsValdaren_db1.debugMode)
						MessageBox.Show(ex.Message.ToString());
					if(ClsValdaren_db1.debugExceptionsMode)
						throw ex;
					else					
						return false;
				}
			}

						
			/// <summary>
			/// Mirror of the column values. The string setters compare against it to decide whether
			/// anything changed.
			/// </summary>
			private OldData oldData = new OldData();

			public override string ToString()
			{
				return "audit_actions";
			} // end ToString override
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
			} // end of BasicQueryString property
			public long act_key {
				get { 
					return df_act_key;
				}
				// Every assignment sets the value, updates oldData and flags the change, even when
				// the value is the same.
				set { 
					{
						df_act_key = value;
						oldData.act_key = value;
						act_key_changed = true;
					}
				} // end set
			} // end of act_key property
			public string act_name {
				get { 
					return df_act_name;
				}
				set { 
					// Assigning the value already held in oldData does nothing. A different value
					// updates both the field and oldData and sets the flag. The same pattern is
					// used by the other string setters.
					if (oldData.act_name != value)
					{
						df_act_name = value;
						oldData.act_name = value;
						act_name_changed = true;
					}
				} // end set
			} // end of act_name property
			public string act_table_name {
				get { 
					return df_act_table_name;
				}
				set { 
					if (oldData.act_table_name != value)
					{
						df_act_table_name = value;
						oldData.act_table_name = value;
						act_table_name_changed = true;
					}
				} // end set
			} // end of act_table_name property
			public string act_column_name {
				get { 
					return df_act_column_name;
				}
				set { 
					if (oldData.act_column_name != value)
					{
						df_act_column_name = value;
						oldData.act_column_name = value;
						act_column_name_changed = true;
					}
				} // end set
			} // end of act_column_name property
			public byte act_enabled {
				get { 
					return df_act_enabled;
				}
				set { 
					{
						df_act_enabled = value;
						oldData.act_enabled = value;
						act_enabled_changed = true;
					}
				} // end set
			} // end of act_enabled property

			/// <summary>
			/// Called after loading, because the setters used while loading flag every column as
			/// changed.
			/// </summary>
			public void ResetChangesFlags()
			{
				act_key_changed = false;
				act_name_changed = false;
				act_table_name_changed = false;
				act_column_name_changed = false;
				act_enabled_changed = false;

			} // end ResetChangesFlags
			
			/// <summary>
			/// Reads the next row from a reader the caller already opened, and does not close it.
			/// Returns true with null when no row is left.
			/// </summary>
			public bool GetRecord(SqlDataReader dr, out ClsAudit_actions audit_actions)
			{
				audit_actions = new ClsAudit_actions();
				try{
					if(dr.Read())
					{
						if(!System.Convert.IsDBNull(dr["act_key"]))
						{
							// As in the Attributes loaders, NULL columns become 0 or null, and
							// each value is copied to oldData.
							audit_actions.act_key = Convert.ToInt64(dr["act_key"].ToString());
						}
						else
						{
							audit_actions.act_key = 0;
						}

						audit_actions.oldData.act_key = audit_actions.act_key;
						if(!System.Convert.IsDBNull(dr["act_name"]))
						{
							audit_actions.act_name = Convert.ToString(dr["act_name"].ToString());
						}
						else
						{
							audit_actions.act_name = null;
						}

						audit_actions.oldData.act_name = audit_actions.act_name;
						if(!System.Convert.IsDBNull(dr["act_table_name"]))
						{
							audit_actions.act_table_name = Convert.ToString(dr["act_table_name"].ToString());
						}
						else
						{
							audit_actions.act_table_name = null;
						}

						audit_actions.oldData.act_table_name = audit_actions.act_table_name;
						if(!System.Convert.IsDBNull(dr["act_column_name"]))
						{
							audit_actions.act_column_name = Convert.ToString(dr["act_column_name"].ToString());
						}
						else
						{
							audit_actions.act_column_name = null;
						}

						audit_actions.oldData.act_column_name = audit_actions.act_column_name;
						if(!System.Convert.IsDBNull(dr["act_enabled"]))
						{
							audit_actions.act_enabled = Convert.ToByte(dr["act_enabled"].ToString());
						}
						else
						{
							audit_actions.act_enabled = 0;
						}

						audit_actions.oldData.act_enabled = audit_actions.act_enabled;
						audit_actions.ResetChangesFlags();
					}
					else
						audit_actions = null;
					return true;
				}catch(Exception ex){
					if(ClsValdaren_db1.debugMode)
						MessageBox.Show(ex.Message.ToString());
					if(ClsValdaren_db1.debugExceptionsMode)
						throw ex;
				else					
						audit_actions = null;
					return false;
				}
			} // end GetRecord

			/// <summary>
			/// Same contract as ClsAttributes.Functions.GetRecord: true with an object, true with
			/// null when no row matches, false on a caught error. It opens its own SqlEngine.
			/// Update uses this overload to find act_key.
			/// </summary>
			public bool GetRecord(string condition, out ClsAudit_actions audit_actions)
			{
				string sqlQuery = "SELECT * FROM [audit_actions]";
				sqlQuery = sqlQuery + " WHERE " + condition;
				
				audit_actions = new ClsAudit_actions();
				
					SqlEngine localSqlEngine;
					SqlDataReader dr;// a temp variable when executing strings
				try{ 
					localSqlEngine = new SqlEngine(connectionString);
					if (!localSqlEngine.ReadData(sqlQuery, out dr))
						throw (new Exception("Error in Get function"));
					// Only the first row is used. GetNext, GetPrevious and the ORDER BY they
					// append rely on this.
					if(dr.Read())
					{
						if(!Convert.IsDBNull(dr["act_key"]))
						{ 
							audit_actions.act_key = Convert.ToInt64(dr["act_key"].ToString());

						}
						else
						{ 
							audit_actions.act_key = 0;
						}

						audit_actions.oldData.act_key = audit_actions.act_key;
						if(!Convert.IsDBNull(dr["act_name"]))
						{ 
							audit_actions.act_name = Convert.ToString(dr["act_name"].ToString());

						}
						else
						{ 
							audit_actions.act_name = null;
						}

						audit_actions.oldData.act_name = audit_actions.act_name;
						if(!Convert.IsDBNull(dr["act_table_name"]))
						{ 
							audit_actions.act_table_name = Convert.ToString(dr["act_table_name"].ToString());

						}
						else
						{ 
							audit_actions.act_table_name = null;
						}

						audit_actions.oldData.act_table_name = audit_actions.act_table_name;
						if(!Convert.IsDBNull(dr["act_column_name"]))
						{ 
							audit_actions.act_column_name = Convert.ToString(dr["act_column_name"].ToString());

						}
						else
						{ 
							audit_actions.act_column_name = null;
						}

						audit_actions.oldData.act_column_name = audit_actions.act_column_name;
						if(!Convert.IsDBNull(dr["act_enabled"]))
						{ 
							audit_actions.act_enabled = Convert.ToByte(dr["act_enabled"].ToString());

						}
						else
						{ 
							audit_actions.act_enabled = 0;
						}

						audit_actions.oldData.act_enabled = audit_actions.act_enabled;

						audit_actions.ResetChangesFlags();
					}
					else
						audit_actions = null;
					
					dr.Close();
					
					return true;
					}catch(Exception ex){
						if(ClsValdaren_db1.debugMode)
							MessageBox.Show(ex.Message.ToString());
						if(ClsValdaren_db1.debugExceptionsMode)
								throw ex;
						else						
							audit_actions = null;
						return false;
				}
			} // end GetRecord

			/// <summary>
			/// Loads every matching audit action. Empty results give an empty list and true.
			/// </summary>
			public bool GetRecords(string condition, out ArrayList audit_actionsRecords)
			{
				audit_actionsRecords = new ArrayList();
				
				ClsAudit_actions temp;
				string sqlQuery = "SELECT * FROM [audit_actions]";
				sqlQuery = sqlQuery + " WHERE " + condition;
				
				SqlDataReader dr;// a temp variable when executing strings
				try{ 	
					if (!ClsValdaren_db1.sqlEngine.ReadData(sqlQuery, out dr))
						throw (new Exception("Error in Get function"));
					while(dr.Read())
					{
						temp = new ClsAudit_actions();
						if(!Convert.IsDBNull(dr["act_key"]))
						{ 
							temp.act_key = Convert.ToInt64(dr["act_key"].ToString());

						}
						else
						{ 
							temp.act_key = 0;
						}

						temp.oldData.act_key = temp.act_key;
						if(!Convert.IsDBNull(dr["act_name"]))
						{ 
							temp.act_name = Convert.ToString(dr["act_name"].ToString());

						}
						else
						{ 
							temp.act_name = null;
						}

						temp.oldData.act_name = temp.act_name;
						if(!Convert.IsDBNull(dr["act_table_name"]))
						{ 
							temp.act_table_name = Convert.ToString(dr["act_table_name"].ToString());

						}
						else
						{ 
							temp.act_table_name = null;
						}

						temp.oldData.act_table_name = temp.act_table_name;
						if(!Convert.IsDBNull(dr["act_column_name"]))
						{ 
							temp.act_column_name = Convert.ToString(dr["act_column_name"].ToString());

						}
						else
						{ 
							temp.act_column_name = null;
						}

						temp.oldData.act_column_name = temp.act_column_name;
						if(!Convert.IsDBNull(dr["act_enabled"]))
						{ 
							temp.act_enabled = Convert.ToByte(dr["act_enabled"].ToString());

						}
						else
						{ 
							temp.act_enabled = 0;
						}

						temp.oldData.act_enabled = temp.act_enabled;

						temp.ResetChangesFlags();
						audit_actionsRecords.Add(temp);
						}
					dr.Close();
					
					return true;
					}catch(Exception ex){
						if(ClsValdaren_db1.debugMode)
							MessageBox.Show(ex.Message.ToString());
						if(ClsValdaren_db1.debugExceptionsMode)
								throw ex;
						else						
							return false;
				}
			} // end GetRecords

			/// <summary>
			/// Loads the whole audit_actions table into a list.
			/// </summary>
			public bool GetAll(out ArrayList audit_actionsRecords)
			{
				audit_actionsRecords = new ArrayList();
				
				ClsAudit_actions temp;
				string sqlQuery = "SELECT * FROM [audit_actions]";
				SqlDataReader dr;// a temp variable when executing strings
				try{ 	if (!ClsValdaren_db1.sqlEngine.ReadData(sqlQuery, out dr))
						throw (new Exception("Error in Get function"));
					while(dr.Read())
					{
						temp = new ClsAudit_actions();
						if(!Convert.IsDBNull(dr["act_key"]))
						{ 
							temp.act_key = Convert.ToInt64(dr["act_key"].ToString());

						}
						else
						{ 
							temp.act_key = 0;
						}

						temp.oldData.act_key = temp.act_key;
						if(!Convert.IsDBNull(dr["act_name"]))
						{ 
							temp.act_name = Convert.ToString(dr["act_name"].ToString());

						}
						else
						{ 
							temp.act_name = null;
						}

						temp.oldData.act_name = temp.act_name;
						if(!Convert.IsDBNull(dr["act_table_name"]))
						{ 
							temp.act_table_name = Convert.ToString(dr["act_table_name"].ToString());

						}
						else
						{ 
							temp.act_table_name = null;
						}

						temp.oldData.act_table_name = temp.act_table_name;
						if(!Convert.IsDBNull(dr["act_column_name"]))
						{ 
							temp.act_column_name = Convert.ToString(dr["act_column_name"].ToString());

						}
						else
						{ 
							temp.act_column_name = null;
						}

						temp.oldData.act_column_name = temp.act_column_name;
						if(!Convert.IsDBNull(dr["act_enabled"]))
						{ 
							temp.act_enabled = Convert.ToByte(dr["act_enabled"].ToString());

						}
						else
						{ 
							temp.act_enabled = 0;
						}

						temp.oldData.act_enabled = temp.act_enabled;

						temp.ResetChangesFlags();

						audit_actionsRecords.Add(temp);
					}
					dr.Close();
					if(audit_actionsRecords.Count == 0)
						temp = null;
					
					return true;
					}catch(Exception ex){
						if(ClsValdaren_db1.debugMode)
							MessageBox.Show(ex.Message.ToString());
						if(ClsValdaren_db1.debugExceptionsMode)
								throw ex;
						else						
							return false;
				}
			} // end GetAll

			/// <summary>
			/// Finds the row whose colName value comes right after cmpValue. It filters on greater
			/// than, sorts ascending and keeps the first row. Quotes in cmpValue are doubled, so
			/// O'Neil becomes 'O''Neil', and a null cmpValue compares against ''.
			/// </summary>
			public bool GetNext(string colName, string cmpValue, out ClsAudit_actions nextRecord)
			{
				return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "'" + " ORDER BY " + colName, out nextRecord);
			}

			/// <summary>
			/// Same as GetNext with an extra condition joined by AND before the ORDER BY.
			/// </summary>
			public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsAudit_actions nextRecord)
			{
				return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
			}

			/// <summary>
			/// Mirror of GetNext. It filters on less than and sorts descending, so the first row
			/// read is the closest smaller value.
			/// </summary>
			public bool GetPrevious(string colName, string cmpValue, out ClsAudit_actions prevRecord)
			{
				return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "'" + " ORDER BY " + colName + " DESC", out prevRecord);
			}

			/// <summary>
			/// GetPrevious with an extra condition joined by AND.
			/// </summary>
			public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsAudit_actions prevRecord)
			{
				return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
			}

			/// <summary>
			/// Returns the row with the smallest colName value. A failed ReadData returns false
			/// with null. An empty table returns true with null.
			/// </summary>
			public bool GetFirst(string colName, out ClsAudit_actions firstRecord)
			{
				firstRecord = null;
				SqlDataReader dr;// a temp variable when executing strings
				if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [audit_actions] ORDER BY " + colName, out dr))
				{
					return false;
				}
				else
				{
					// This method has no catch, so a failure in GetRecord is thrown to the caller
					// instead of being turned into false.
					if (!GetRecord(dr, out firstRecord))
						throw (new Exception("Error in Get function"));
					// The reader is closed here, because GetRecord(SqlDataReader) leaves it open.
					dr.Close();
					return true;
				}
			}

			/// <summary>
			/// GetFirst limited to rows matching sqlCondition.
			/// </summary>
			public bool GetFirst(string colName, string sqlCondition, out ClsAudit_actions firstRecord)
			{
				firstRecord = null;
				SqlDataReader dr;// a temp variable when executing strings
				if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [audit_actions] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
				{
					return false;
				}
				else
				{
					if (!GetRecord(dr, out firstRecord))
						throw (new Exception("Error in Get function"));
					dr.Close();
					return true;
				}
			}

			/// <summary>
			/// Returns the row with the largest colName value by sorting descending. The failure
			/// and empty-table results match GetFirst.
			/// </summary>
			public bool GetLast(string colName, out ClsAudit_actions lastRecord)
			{
				lastRecord = null;
				SqlDataReader dr;// a temp variable when executing strings
				if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [audit_actions] ORDER BY " + colName + " DESC", out dr))
				{
					return false;
				}
				else
				{
					if (!GetRecord(dr, out lastRecord))
						throw (new Exception("Error in Get function"));
					dr.Close();
					return true;
				}
			}

			/// <summary>
			/// GetLast limited to rows matching sqlCondition.
			/// </summary>
			public bool GetLast(string colName, string sqlCondition, out ClsAudit_actions lastRecord)
			{
				lastRecord = null;
				SqlDataReader dr;// a temp variable when executing strings
				if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [audit_actions] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
				{
					return false;
				}
				else
				{
					if (!GetRecord(dr, out lastRecord))
						throw (new Exception("Error in Get function"));
					dr.Close();
					return true;
				}
			}
		} // end cls_Audit_actions class
	} // end ClsValdaren_db1
} // end namespace
