/*
 * Maps rows of the Item_attributes table, keyed by ia_item_id and ia_attribute_id, to and from
 * ClsItem_attributes objects. Reads build SELECT text and copy each column into the object's
 * fields and into oldData. They then call ResetChangesFlags, so a freshly read object starts with
 * no pending changes. Add and Delete either run their INSERT or DELETE at once through the engine,
 * or, in the SqlCommands variants, append it to caller-owned transactions and parameters lists.
 * When the audit switches allow, both write paths first prepare audit log entries and store them
 * only after the statement has run or been queued, after any replication. Errors become a false
 * return, shown in a message box when debugMode is set and rethrown when debugExceptionsMode is
 * set.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using GenericDBEngine;


namespace AlnoVex
{
	public static partial class ClsValdaren_db1
	{
		public partial class ClsItem_attributes
		{
			/// <summary>
			/// Loads the row matching df_ia_item_id and df_ia_attribute_id into this instance.
			/// Returns true only when a row was found; a missing row raises "Record not found",
			/// which the catch turns into false unless debugExceptionsMode rethrows it.
			/// </summary>
			public  bool GetRecord()
			{
				try
				{
					string condition = " WHERE ";
					condition = condition + "ia_item_id='" + df_ia_item_id.ToString() + "' AND ";
					condition = condition + "ia_attribute_id='" + df_ia_attribute_id.ToString() + "' AND ";
					// Drops the trailing " AND " (five characters): for keys 5 and 7, " WHERE
					// ia_item_id='5' AND ia_attribute_id='7' AND " becomes " WHERE ia_item_id='5'
					// AND ia_attribute_id='7'".
					condition = condition.Substring(0,condition.Length-5);;

					string cmdText = "SELECT * FROM [Item_attributes]" + condition;

					try
					{
						// A fresh engine is built from the shared connection string here, while
						// the other reads in this class use the sqlEngine field.
						SqlEngine sqlEngine = new SqlEngine(ClsValdaren_db1.connectionString );
						SqlDataReader resultsReader;

						if (!sqlEngine.ReadData(cmdText, out resultsReader))
							throw new Exception("Error in Get function");

						// Only the first returned row is used.
						if (resultsReader.Read())
						{
							if (!Convert.IsDBNull(resultsReader["ia_item_id"]))
							{
								// The value goes through ToString and is parsed back to a long; a
								// DB NULL becomes 0 instead.
								ia_item_id = Convert.ToInt64(resultsReader["ia_item_id"].ToString());
							}
							else
								ia_item_id = 0;
							
							// oldData mirrors each value just read, so it matches the row as
							// stored.
							oldData.ia_item_id = ia_item_id;

							if (!Convert.IsDBNull(resultsReader["ia_attribute_id"]))
							{
								ia_attribute_id = Convert.ToInt64(resultsReader["ia_attribute_id"].ToString());
							}
							else
								ia_attribute_id = 0;
							
							oldData.ia_attribute_id = ia_attribute_id;

							if (!Convert.IsDBNull(resultsReader["ia_attribute_order"]))
							{
								ia_attribute_order = Convert.ToInt32(resultsReader["ia_attribute_order"].ToString());
							}
							else
								ia_attribute_order = 0;
							
							oldData.ia_attribute_order = ia_attribute_order;

							// Clearing the change flags last means the object starts out with no
							// pending changes after a load.
							ResetChangesFlags();
						}
						else
						{
							// The reader is closed before throwing, because the throw skips the
							// close further down.
							resultsReader.Close();
							throw new Exception("Record not found");
						}
						resultsReader.Close();
						return true;
					}
					catch (Exception ex)
					{
						if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message); 
						if (debugExceptionsMode) throw ex;
					}
				
					return false;
				}
				catch(Exception ex)
				{
					if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
				}
				return false;
			}

			/// <summary>
			/// Fills a new ClsItem_attributes rather than this one, using the same key condition.
			/// Unlike the parameterless overload, a missing row is not an error: the method returns
			/// true with Item_attributes set to null, so callers must check both the result and the
			/// object.
			/// </summary>
			public bool GetRecord(out ClsItem_attributes Item_attributes)
			{
				string condition = " WHERE ";
				condition = condition + "ia_item_id='" + df_ia_item_id.ToString() + "' AND ";
				condition = condition + "ia_attribute_id='" + df_ia_attribute_id.ToString() + "' AND ";
				condition = condition.Substring(0,condition.Length-5);;

				// The new object is created with the key values before the query; if reading
				// fails, the catch path leaves the out value null instead.
				Item_attributes = new ClsItem_attributes(df_ia_item_id, df_ia_attribute_id);

				string cmdText = "SELECT * FROM [Item_attributes]" + condition;

				try
				{
					SqlEngine sqlEngine = new SqlEngine(ClsValdaren_db1.connectionString );
					SqlDataReader resultsReader;

					if (!sqlEngine.ReadData(cmdText, out resultsReader))
						throw new Exception("Error in Get function");

					if (resultsReader.Read())
					{
						if (!Convert.IsDBNull(resultsReader["ia_item_id"]))
						{
							Item_attributes.ia_item_id = Convert.ToInt64(resultsReader["ia_item_id"].ToString());
						}
						else
							Item_attributes.ia_item_id = 0;
						
						Item_attributes.oldData.ia_item_id = Item_attributes.ia_item_id;

						if (!Convert.IsDBNull(resultsReader["ia_attribute_id"]))
						{
							Item_attributes.ia_attribute_id = Convert.ToInt64(resultsReader["ia_attribute_id"].ToString());
						}
						else
							Item_attributes.ia_attribute_id = 0;
						
						Item_attributes.oldData.ia_attribute_id = Item_attributes.ia_attribute_id;

						if (!Convert.IsDBNull(resultsReader["ia_attribute_order"]))
						{
							Item_attributes.ia_attribute_order = Convert.ToInt32(resultsReader["ia_attribute_order"].ToString());
						}
						else
							Item_attributes.ia_attribute_order = 0;
						
						Item_attributes.oldData.ia_attribute_order = Item_attributes.ia_attribute_order;

						// Flags are cleared on the returned object, not on this instance.
						Item_attributes.ResetChangesFlags();
					}
					else
						Item_attributes = null;


					resultsReader.Close();
					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message); 
					if (debugExceptionsMode) throw ex;
				}
				// Reached only after a swallowed exception; the out value is null whenever false
				// is returned.
				Item_attributes = null;
				
				return false;
			}

			/// <summary>
			/// Returns every row matching a caller-written condition as ClsItem_attributes objects
			/// in an ArrayList. The condition text follows " WHERE " unchanged, so it must be valid
			/// SQL for this table, such as "ia_item_id='5'". No matching rows gives true and an
			/// empty list.
			/// </summary>
			public bool GetRecords(string condition, out ArrayList Item_attributesRecords)
			{
				// The list is created before the query, so after a failure the caller still gets a
				// list, holding whatever rows were added before the error.
				Item_attributesRecords = new ArrayList();
				ClsItem_attributes tmpClass;

				string cmdText = "SELECT * FROM [Item_attributes]";

				cmdText += " WHERE " + condition;

				SqlDataReader resultsReader;

				try
				{
					if (!sqlEngine.ReadData(cmdText, out resultsReader))
						throw new Exception("Error in Get function");

					while (resultsReader.Read())
					{
						// Each row gets its own object; its oldData and change flags are set the
						// same way as in GetRecord.
						tmpClass = new ClsItem_attributes();
						if (!Convert.IsDBNull(resultsReader["ia_item_id"]))
						{
							tmpClass.ia_item_id = Convert.ToInt64(resultsReader["ia_item_id"].ToString());
						}
						else
							tmpClass.ia_item_id = 0;
						
						tmpClass.oldData.ia_item_id = tmpClass.ia_item_id;

						if (!Convert.IsDBNull(resultsReader["ia_attribute_id"]))
						{
							tmpClass.ia_attribute_id = Convert.ToInt64(resultsReader["ia_attribute_id"].ToString());
						}
						else
							tmpClass.ia_attribute_id = 0;
						
						tmpClass.oldData.ia_attribute_id = tmpClass.ia_attribute_id;

						if (!Convert.IsDBNull(resultsReader["ia_attribute_order"]))
						{
							tmpClass.ia_attribute_order = Convert.ToInt32(resultsReader["ia_attribute_order"].ToString());
						}
						else
							tmpClass.ia_attribute_order = 0;
						
						tmpClass.oldData.ia_attribute_order = tmpClass.ia_attribute_order;

						tmpClass.ResetChangesFlags();
					
						Item_attributesRecords.Add(tmpClass);
					}
					resultsReader.Close();
					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message); 
					if (debugExceptionsMode) throw ex;
				}

				return false;
			}
	
			/// <summary>
			/// Same row mapping as GetRecords but with no WHERE clause, so every row of the table
			/// is loaded into memory at once.
			/// </summary>
			public bool GetAll(out ArrayList Item_attributesRecords)
			{
				Item_attributesRecords = new ArrayList();
				ClsItem_attributes tmpClass;

				string cmdText = "SELECT * FROM [Item_attributes]";

				SqlDataReader resultsReader;

				try
				{
					if (!sqlEngine.ReadData(cmdText, out resultsReader))
						throw new Exception("Error in Get function");

					while (resultsReader.Read())
					{
						tmpClass = new ClsItem_attributes();
						if (!Convert.IsDBNull(resultsReader["ia_item_id"]))
						{
							tmpClass.ia_item_id = Convert.ToInt64(resultsReader["ia_item_id"].ToString());
						}
						else
							tmpClass.ia_item_id = 0;
						
						tmpClass.oldData.ia_item_id = tmpClass.ia_item_id;

						if (!Convert.IsDBNull(resultsReader["ia_attribute_id"]))
						{
							tmpClass.ia_attribute_id = Convert.ToInt64(resultsReader["ia_attribute_id"].ToString());
						}
						else
							tmpClass.ia_attribute_id = 0;
						
						tmpClass.oldData.ia_attribute_id = tmpClass.ia_attribute_id;

						if (!Convert.IsDBNull(resultsReader["ia_attribute_order"]))
						{
							tmpClass.ia_attribute_order = Convert.ToInt32(resultsReader["ia_attribute_order"].ToString());
						}
						else
							tmpClass.ia_attribute_order = 0;
						
						tmpClass.oldData.ia_attribute_order = tmpClass.ia_attribute_order;

						tmpClass.ResetChangesFlags();
					
						Item_attributesRecords.Add(tmpClass);
					}
					resultsReader.Close();
					if (Item_attributesRecords.Count == 0)
						tmpClass = null;

					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message); 
					if (debugExceptionsMode) throw ex;
				}

				return false;
			}

			/// <summary>
			/// Builds a greater-than condition on colName and hands it to the GetRecord overload
			/// that takes condition text. Single quotes in cmpValue are doubled so it stays inside
			/// the literal; colName is used as given. Example: colName "ia_attribute_order" and
			/// cmpValue "3" give "ia_attribute_order&gt;'3' ORDER BY ia_attribute_order", whose
			/// ascending order puts the nearest greater value first. A null cmpValue becomes an
			/// empty literal ''.
			/// </summary>
			public bool GetNext(string colName, string cmpValue, out ClsItem_attributes nextRecord)
			{
				return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
			}

			/// <summary>
			/// Same as the GetNext above, with sqlCondition joined by AND before the ORDER BY;
			/// sqlCondition is inserted unchanged.
			/// </summary>
			public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsItem_attributes nextRecord)
			{
				return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
			}

			/// <summary>
			/// Mirror of GetNext: a less-than test with ORDER BY DESC, so the nearest smaller value
			/// comes first. For cmpValue "3" on ia_attribute_order the condition is
			/// "ia_attribute_order&lt;'3' ORDER BY ia_attribute_order DESC".
			/// </summary>
			public bool GetPrevious(string colName, string cmpValue, out ClsItem_attributes prevRecord)
			{
				return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
			}

			/// <summary>
			/// Adds sqlCondition with AND, as in the second GetNext.
			/// </summary>
			public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsItem_attributes prevRecord)
			{
				return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
			}

			/// <summary>
			/// Opens the whole table sorted by colName ascending and lets the reader-taking
			/// GetRecord overload fill firstRecord. There is no try/catch here: a false from
			/// ReadData returns false, but a false from GetRecord throws to the caller.
			/// </summary>
			public bool GetFirst(string colName, out ClsItem_attributes firstRecord)
			{
				firstRecord = null;

				SqlDataReader resultsReader;

				if (!sqlEngine.ReadData("SELECT * FROM [Item_attributes] ORDER BY " + colName, out resultsReader))
					return false;

				if (!GetRecord(resultsReader, out firstRecord))
					throw new Exception("Error in Get function");
				
				resultsReader.Close();

				return true;
			}

			/// <summary>
			/// As above, restricted by sqlCondition, which is placed after WHERE unchanged.
			/// </summary>
			public bool GetFirst(string colName, string sqlCondition, out ClsItem_attributes firstRecord)
			{
				firstRecord = null;

				SqlDataReader resultsReader;

				if (!sqlEngine.ReadData("SELECT * FROM [Item_attributes] WHERE " + sqlCondition + " ORDER BY " + colName, out resultsReader))
					return false;

				if (!GetRecord(resultsReader, out firstRecord))
					throw new Exception("Error in Get function");
				
				resultsReader.Close();

				return true;
			}

			/// <summary>
			/// Same as GetFirst with DESC ordering, so the reader starts at the largest colName
			/// value.
			/// </summary>
			public bool GetLast(string colName, out ClsItem_attributes lastRecord)
			{
				lastRecord = null;

				SqlDataReader resultsReader;

				if (!sqlEngine.ReadData("SELECT * FROM [Item_attributes] ORDER BY " + colName + " DESC", out resultsReader))
					return false;

				if (!GetRecord(resultsReader, out lastRecord))
					throw new Exception("Error in Get function");
				
				resultsReader.Close();

				return true;
			}

			/// <summary>
			/// Same as the GetLast above, restricted by sqlCondition, which is placed after WHERE
			/// unchanged.
			/// </summary>
			public bool GetLast(string colName, string sqlCondition, out ClsItem_attributes lastRecord)
			{
				lastRecord = null;

				SqlDataReader resultsReader;

				if (!sqlEngine.ReadData("SELECT * FROM [Item_attributes] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out resultsReader))
					return false;

				if (!GetRecord(resultsReader, out lastRecord))
					throw new Exception("Error in Get function");
				
				resultsReader.Close();

				return true;
			}


			/// <summary>
			/// Inserts this object as a new row, writing only the columns whose change flags are
			/// set. Each changed column adds its name to sqlFields and its value, as an N-prefixed
			/// quoted literal, to sqlValues. When auditing is on at the global, table and column
			/// levels, it also prepares an Insert audit entry. With only ia_item_id = 5 and
			/// ia_attribute_order = 2 changed, the statement is INSERT INTO [Item_attributes]
			/// (ia_item_id,ia_attribute_order) VALUES (N'5',N'2').
			/// </summary>
			public bool Add()
			{
				string sqlStatement;

				string sqlFields = "";
				string sqlValues = "";

				ClsAudit_actions Audit_actions;
				ClsAudit_logs Audit_logs;
				ArrayList Audit_logsRecords = new ArrayList();

				ArrayList parameters = new ArrayList();
				
				System.IO.MemoryStream stream = new System.IO.MemoryStream();


				try
				{
					if (ia_item_id_changed)
					{
						sqlFields += "ia_item_id,";
						sqlValues += "N'" + ia_item_id.ToString() + "',";
						if (ia_item_id_changed)
						{
							if (audit)
							{
								if (audit_Item_attributes)
								{
									if (audit_ia_item_id)
									{
										Audit_actions = new ClsAudit_actions();

										// Looks up the audit action row for this table and column;
										// its act_key ties the log entry to that action. The out
										// argument replaces the object created on the line before.
										Audit_actions.GetRecord("act_table_name='Item_attributes' AND act_column_name='ia_item_id'", out Audit_actions);
																				
										Audit_logs = new ClsAudit_logs();
										Audit_logs.log_act_key = Audit_actions.act_key;
										Audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
										Audit_logs.log_new_value =  ia_item_id.ToString();
										Audit_logs.log_user_id = auditUserId;
										// The timestamp is taken when the entry is prepared,
										// before the INSERT runs.
										Audit_logs.log_time = DateTime.Now;

										// Entries are only collected here; they are stored after
										// the INSERT succeeds, so a failed insert leaves no audit
										// trail.
										Audit_logsRecords.Add(Audit_logs);
									}
								}
							}
						}
					}

					if (ia_attribute_id_changed)
					{
						sqlFields += "ia_attribute_id,";
						sqlValues += "N'" + ia_attribute_id.ToString() + "',";
						if (ia_attribute_id_changed)
						{
							if (audit)
							{
								if (audit_Item_attributes)
								{
									if (audit_ia_attribute_id)
									{
										Audit_actions = new ClsAudit_actions();

										Audit_actions.GetRecord("act_table_name='Item_attributes' AND act_column_name='ia_attribute_id'", out Audit_actions);
																				
										Audit_logs = new ClsAudit_logs();
										Audit_logs.log_act_key = Audit_actions.act_key;
										Audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
										Audit_logs.log_new_value =  ia_attribute_id.ToString();
										Audit_logs.log_user_id = auditUserId;
										Audit_logs.log_time = DateTime.Now;

										Audit_logsRecords.Add(Audit_logs);
									}
								}
							}
						}
					}

					if (ia_attribute_order_changed)
					{
						sqlFields += "ia_attribute_order,";
						sqlValues += "N'" + ia_attribute_order.ToString() + "',";
						if (ia_attribute_order_changed)
						{
							if (audit)
							{
								if (audit_Item_attributes)
								{
									if (audit_ia_attribute_order)
									{
										Audit_actions = new ClsAudit_actions();

										Audit_actions.GetRecord("act_table_name='Item_attributes' AND act_column_name='ia_attribute_order'", out Audit_actions);
																				
										Audit_logs = new ClsAudit_logs();
										Audit_logs.log_act_key = Audit_actions.act_key;
										Audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
										Audit_logs.log_new_value =  ia_attribute_order.ToString();
										Audit_logs.log_user_id = auditUserId;
										Audit_logs.log_time = DateTime.Now;

										Audit_logsRecords.Add(Audit_logs);
									}
								}
							}
						}
					}

					// With no changed columns nothing is sent, true is returned and no audit
					// entries are stored.
					if (sqlFields=="")
						return true; // without actual writing to database

					// Removes the trailing comma from both lists, e.g.
					// "ia_item_id,ia_attribute_order," becomes "ia_item_id,ia_attribute_order".
					sqlFields = sqlFields.Substring(0,sqlFields.Length-1);
					sqlValues = sqlValues.Substring(0,sqlValues.Length-1);

					sqlStatement = "INSERT INTO [Item_attributes] (" +
						sqlFields + ") VALUES (" + sqlValues + ")";

					// The parameter count chooses between the NonQueryCommand overloads with and
					// without a parameter list.
					if (parameters.Count==0)
					{
						if (!sqlEngine.NonQueryCommand(sqlStatement))
							throw new Exception("Error in Add function, can not execute sql statement");
					}
					else
						if (!sqlEngine.NonQueryCommand(sqlStatement, parameters))
						throw new Exception("Error in Add function, can not execute sql statement");

					// After a successful insert, oldData and the change flags are brought in line
					// with the values just written, so a second Add with no further changes
					// returns early at the empty-fields check.
					oldData.ia_item_id = ia_item_id;
					oldData.ia_attribute_id = ia_attribute_id;
					oldData.ia_attribute_order = ia_attribute_order;

					ResetChangesFlags();

					// Replication runs only when both replicationActive checks pass, and receives
					// the same statement text that was executed.
					if (ClsValdaren_db1.replicationActive)
						if(replicationActive) 
						if (parameters.Count==0)
						Replicate(sqlStatement);
						else
							Replicate(sqlStatement, parameters);

					foreach (ClsAudit_logs auditLog in Audit_logsRecords)
					{
						// DoEvents lets the Windows Forms message loop process pending messages
						// between audit inserts.
						System.Windows.Forms.Application.DoEvents();
						// Each audit entry is tied to the record through df_ia_item_id.
						auditLog.log_rec_id = df_ia_item_id;

						auditLog.Add();
					}

					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message); 
					if (debugExceptionsMode) throw ex;
				}
	
				return false;
			}
			/// <summary>
			/// Builds the same INSERT and audit entries as Add but does not run them. The statement
			/// goes into transactions and its parameter list into parameters for the caller to
			/// execute. Replication and audit entries are appended to the same two lists after it,
			/// in that order.
			/// </summary>
			public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{
				string sqlStatement;

				string sqlFields = "";
				string sqlValues = "";

				ClsAudit_actions Audit_actions;
				ClsAudit_logs Audit_logs;
				ArrayList Audit_logsRecords = new ArrayList();

				ArrayList localParameters = new ArrayList();
				
				System.IO.MemoryStream stream = new System.IO.MemoryStream();


				try
				{
					if (ia_item_id_changed)
					{
						sqlFields += "ia_item_id,";
						sqlValues += "N'" + ia_item_id.ToString() + "',";
						if (ia_item_id_changed)
						{
							if (audit)
							{
								if (audit_Item_attributes)
								{
									if (audit_ia_item_id)
									{
										Audit_actions = new ClsAudit_actions();

										Audit_actions.GetRecord("act_table_name='Item_attributes' AND act_column_name='ia_item_id'", out Audit_actions);
																				
										Audit_logs = new ClsAudit_logs();
										Audit_logs.log_act_key = Audit_actions.act_key;
										Audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
										Audit_logs.log_new_value =  ia_item_id.ToString();
										Audit_logs.log_user_id = auditUserId;
										Audit_logs.log_time = DateTime.Now;

										Audit_logsRecords.Add(Audit_logs);
									}
								}
							}
						}
					}

					if (ia_attribute_id_changed)
					{
						sqlFields += "ia_attribute_id,";
						sqlValues += "N'" + ia_attribute_id.ToString() + "',";
						if (ia_attribute_id_changed)
						{
							if (audit)
							{
								if (audit_Item_attributes)
								{
									if (audit_ia_attribute_id)
									{
										Audit_actions = new ClsAudit_actions();

										Audit_actions.GetRecord("act_table_name='Item_attributes' AND act_column_name='ia_attribute_id'", out Audit_actions);
																				
										Audit_logs = new ClsAudit_logs();
										Audit_logs.log_act_key = Audit_actions.act_key;
										Audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
										Audit_logs.log_new_value =  ia_attribute_id.ToString();
										Audit_logs.log_user_id = auditUserId;
										Audit_logs.log_time = DateTime.Now;

										Audit_logsRecords.Add(Audit_logs);
									}
								}
							}
						}
					}

					if (ia_attribute_order_changed)
					{
						sqlFields += "ia_attribute_order,";
						sqlValues += "N'" + ia_attribute_order.ToString() + "',";
						if (ia_attribute_order_changed)
						{
							if (audit)
							{
								if (audit_Item_attributes)
								{
									if (audit_ia_attribute_order)
									{
										Audit_actions = new ClsAudit_actions();

										Audit_actions.GetRecord("act_table_name='Item_attributes' AND act_column_name='ia_attribute_order'", out Audit_actions);
																				
										Audit_logs = new ClsAudit_logs();
										Audit_logs.log_act_key = Audit_actions.act_key;
										Audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
										Audit_logs.log_new_value =  ia_attribute_order.ToString();
										Audit_logs.log_user_id = auditUserId;
										Audit_logs.log_time = DateTime.Now;

										Audit_logsRecords.Add(Audit_logs);
									}
								}
							}
						}
					}

					if (sqlFields=="")
						return true; // without actual writing to database

					sqlFields = sqlFields.Substring(0,sqlFields.Length-1);
					sqlValues = sqlValues.Substring(0,sqlValues.Length-1);

					sqlStatement = "INSERT INTO [Item_attributes] (" +
						sqlFields + ") VALUES (" + sqlValues + ")";

					// transactions and parameters grow together, one entry each, keeping statement
					// i paired with parameter list i.
					transactions.Add(sqlStatement);
					parameters.Add(localParameters);

					// The object is marked as saved as soon as the statement is queued, not when
					// the caller runs it.
					oldData.ia_item_id = ia_item_id;
					oldData.ia_attribute_id = ia_attribute_id;
					oldData.ia_attribute_order = ia_attribute_order;

					ResetChangesFlags();

					// Replication statements are added to the same lists rather than run now.
					if (ClsValdaren_db1.replicationActive)
						if(replicationActive) 
						if (localParameters.Count==0)
						ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
						else
							ReplicateSqlCommands(sqlStatement, localParameters, ref transactions, ref parameters);

					foreach (ClsAudit_logs auditLog in Audit_logsRecords)
					{
						System.Windows.Forms.Application.DoEvents();
						auditLog.log_rec_id = df_ia_item_id;

						// Audit inserts are queued after the main statement and any replication
						// entries, so they come after them in the lists.
						auditLog.AddSqlCommands(ref transactions, ref  parameters);
					}

					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message); 
					if (debugExceptionsMode) throw ex;
				}
	
				return false;
			}
			/// <summary>
			/// Deletes the row with this object's ia_item_id and ia_attribute_id. Audit Delete
			/// entries, one per column whose audit switch is on, are prepared before the DELETE and
			/// stored only after it succeeds; each has an empty new value and carries ia_item_id as
			/// its record id.
			/// </summary>
			public bool Delete()
			{

				ClsAudit_actions Audit_actions;
				ClsAudit_logs Audit_logs;
				long id=0;
				ArrayList Audit_logsRecords = new ArrayList();

				// The key is copied before the delete so the audit entries keep it.
				id=ia_item_id;
				if (audit)
				{
					if (audit_Item_attributes)
					{
						if (audit_ia_item_id)
						{
							Audit_actions = new ClsAudit_actions();

							Audit_actions.GetRecord("act_table_name='Item_attributes' AND act_column_name='ia_item_id'", out Audit_actions);

							Audit_logs = new ClsAudit_logs();
							Audit_logs.log_act_key = Audit_actions.act_key;
							Audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
							Audit_logs.log_user_id = auditUserId;
							Audit_logs.log_new_value = "";
							Audit_logs.log_time = DateTime.Now;
							Audit_logs.log_rec_id = id;

							Audit_logsRecords.Add(Audit_logs);
						}
					}
				}
				if (audit)
				{
					if (audit_Item_attributes)
					{
						if (audit_ia_attribute_id)
						{
							Audit_actions = new ClsAudit_actions();

							Audit_actions.GetRecord("act_table_name='Item_attributes' AND act_column_name='ia_attribute_id'", out Audit_actions);

							Audit_logs = new ClsAudit_logs();
							Audit_logs.log_act_key = Audit_actions.act_key;
							Audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
							Audit_logs.log_user_id = auditUserId;
							Audit_logs.log_new_value = "";
							Audit_logs.log_time = DateTime.Now;
							Audit_logs.log_rec_id = id;

							Audit_logsRecords.Add(Audit_logs);
						}
					}
				}
				if (audit)
				{
					if (audit_Item_attributes)
					{
						if (audit_ia_attribute_order)
						{
							Audit_actions = new ClsAudit_actions();

							Audit_actions.GetRecord("act_table_name='Item_attributes' AND act_column_name='ia_attribute_order'", out Audit_actions);

							Audit_logs = new ClsAudit_logs();
							Audit_logs.log_act_key = Audit_actions.act_key;
							Audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
							Audit_logs.log_user_id = auditUserId;
							Audit_logs.log_new_value = "";
							Audit_logs.log_time = DateTime.Now;
							Audit_logs.log_rec_id = id;

							Audit_logsRecords.Add(Audit_logs);
						}
					}
				}
				
				string sqlStatement = "DELETE FROM [Item_attributes] WHERE ia_item_id='" + ia_item_id.ToString() + "' AND ia_attribute_id='" + ia_attribute_id.ToString() + "' AND ";

				// Trims the trailing " AND ", as in GetRecord; for keys 5 and 7 the statement ends
				// with ia_attribute_id='7'.
				sqlStatement = sqlStatement.Substring(0,sqlStatement.Length-5);

				try
				{
					if (!sqlEngine.NonQueryCommand(sqlStatement))
						throw new Exception("Error in Delete function");

					// Only the change flags are cleared; oldData and the fields still hold the
					// deleted row's values.
					ResetChangesFlags();

					if (ClsValdaren_db1.replicationActive)
						if(replicationActive) 
						Replicate(sqlStatement);

					foreach (ClsAudit_logs auditLog in Audit_logsRecords)
					{
						System.Windows.Forms.Application.DoEvents();
						auditLog.Add();
					}

					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message); 
					if (debugExceptionsMode) throw ex;
				}

				return false;
			}
			/// <summary>
			/// Queues the same DELETE, its replication and its audit inserts into the caller's
			/// lists instead of running them. The audit entries are prepared exactly as in Delete.
			/// </summary>
			public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{

				ClsAudit_actions Audit_actions;
				ClsAudit_logs Audit_logs;
				long id=0;
				ArrayList Audit_logsRecords = new ArrayList();

				id=ia_item_id;
				if (audit)
				{
					if (audit_Item_attributes)
					{
						if (audit_ia_item_id)
						{
							Audit_actions = new ClsAudit_actions();

							Audit_actions.GetRecord("act_table_name='Item_attributes' AND act_column_name='ia_item_id'", out Audit_actions);

							Audit_logs = new ClsAudit_logs();
							Audit_logs.log_act_key = Audit_actions.act_key;
							Audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
							Audit_logs.log_user_id = auditUserId;
							Audit_logs.log_new_value = "";
							Audit_logs.log_time = DateTime.Now;
							Audit_logs.log_rec_id = id;

							Audit_logsRecords.Add(Audit_logs);
						}
					}
				}
				if (audit)
				{
					if (audit_Item_attributes)
					{
						if (audit_ia_attribute_id)
						{
							Audit_actions = new ClsAudit_actions();

							Audit_actions.GetRecord("act_table_name='Item_attributes' AND act_column_name='ia_attribute_id'", out Audit_actions);

							Audit_logs = new ClsAudit_logs();
							Audit_logs.log_act_key = Audit_actions.act_key;
							Audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
							Audit_logs.log_user_id = auditUserId;
							Audit_logs.log_new_value = "";
							Audit_logs.log_time = DateTime.Now;
							Audit_logs.log_rec_id = id;

							Audit_logsRecords.Add(Audit_logs);
						}
					}
				}
				if (audit)
				{
					if (audit_Item_attributes)
					{
						if (audit_ia_attribute_order)
						{
							Audit_actions = new ClsAudit_actions();

							Audit_actions.GetRecord("act_table_name='Item_attributes' AND act_column_name='ia_attribute_order'", out Audit_actions);

							Audit_logs = new ClsAudit_logs();
							Audit_logs.log_act_key = Audit_actions.act_key;
							Audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
							Audit_logs.log_user_id = auditUserId;
							Audit_logs.log_new_value = "";
							Audit_logs.log_time = DateTime.Now;
							Audit_logs.log_rec_id = id;

							Audit_logsRecords.Add(Audit_logs);
						}
					}
				}
				
				string sqlStatement = "DELETE FROM [Item_attributes] WHERE ia_item_id='" + ia_item_id.ToString() + "' AND ia_attribute_id='" + ia_attribute_id.ToString() + "' AND ";

				sqlStatement = sqlStatement.Substring(0,sqlStatement.Length-5);

				try
				{
					transactions.Add(sqlStatement);
					// An empty parameter list is added so parameters stays index-aligned with
					// transactions.
					parameters.Add(new ArrayList());

					if (ClsValdaren_db1.replicationActive)
						if(replicationActive) 
							ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);

					// Audit inserts are queued after the DELETE and any replication entries;
					// unlike Delete, no DoEvents call is made between them.
					foreach (ClsAudit_logs auditLog in Audit_logsRecords)
						auditLog.AddSqlCommands(ref transactions, ref parameters);

					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message); 
					if (debugExceptionsMode) throw ex;
				}

				return false;
			}

		}
	}
}
