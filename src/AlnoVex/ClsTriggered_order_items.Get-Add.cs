/*
 * Loads rows of the triggered_order_items table into instances of this class, and inserts a new
 * row from an instance's changed columns. GetAll reads every row, copying each value into oldData
 * and resetting change tracking, so each loaded record starts unmodified. The GetNext,
 * GetPrevious, GetFirst and GetLast overloads build ordered SQL text and hand it to GetRecord. Add
 * and AddSqlCommands build the same INSERT and queue per-column audit logs. Add executes the
 * INSERT at once. AddSqlCommands instead appends the INSERT, its parameter list, and any
 * replication and audit commands to caller-owned lists for later execution.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.IO;


namespace AlnoVex
{
	public static partial class ClsValdaren_db1
	{
		public partial class ClsTriggered_order_items
		{
			
			// Methods:
			
			// Get all records(data members) of a table whose name is the containing-class' name.
			public bool GetAll(out ArrayList triggered_order_itemsRecords)
			{
					// The output list is created before the try block, so the out parameter is
					// assigned even on failure. If an error occurs partway through, the caller
					// gets the rows read so far along with a false result.
					triggered_order_itemsRecords = new ArrayList();
				ClsTriggered_order_items nextRecordData;
				// Every column is selected and each one is then read by name, so the column names
				// below must match the table exactly.
				string selectSql = "SELECT * FROM [triggered_order_items]";
				SqlDataReader reader;
				
				try
				{
					// A false result from ReadData is turned into an exception so that it reaches
					// the shared catch block, which makes the method return false.
					if (!sqlEngine.ReadData(selectSql, out reader))
						throw new Exception("Error in Get function");
					while (reader.Read())
					{
						// A fresh instance is created for every row, so no values carry over
						// between records in the list.
						nextRecordData = new ClsTriggered_order_items();

						// *** ori_order_id ***
						if (!System.Convert.IsDBNull(reader["ori_order_id"]))
						{
							// The value is converted through its string form: a stored 42 becomes
							// "42" and then 42L. A database NULL becomes 0, so NULL and a real 0
							// look the same after loading.
							nextRecordData.ori_order_id = System.Convert.ToInt64(reader["ori_order_id"].ToString());
						}
						else
							nextRecordData.ori_order_id = 0;
						// oldData keeps the loaded value as the record's baseline. Add refreshes
						// this baseline for all columns after a successful insert.
						nextRecordData.oldData.ori_order_id = nextRecordData.ori_order_id;

						// *** ori_item_id ***
						if (!System.Convert.IsDBNull(reader["ori_item_id"]))
						{
							nextRecordData.ori_item_id = System.Convert.ToInt64(reader["ori_item_id"].ToString());
						}
						else
							nextRecordData.ori_item_id = 0;
						nextRecordData.oldData.ori_item_id = nextRecordData.ori_item_id;

						// *** ori_Sequential ***
						if (!System.Convert.IsDBNull(reader["ori_Sequential"]))
						{
							nextRecordData.ori_Sequential = System.Convert.ToInt64(reader["ori_Sequential"].ToString());
						}
						else
							nextRecordData.ori_Sequential = 0;
						nextRecordData.oldData.ori_Sequential = nextRecordData.ori_Sequential;

						// *** ori_item_count ***
						if (!System.Convert.IsDBNull(reader["ori_item_count"]))
						{
							// ori_item_count is read as a 32-bit integer, unlike the 64-bit id
							// columns above.
							nextRecordData.ori_item_count = System.Convert.ToInt32(reader["ori_item_count"].ToString());
						}
						else
							nextRecordData.ori_item_count = 0;
						nextRecordData.oldData.ori_item_count = nextRecordData.ori_item_count;

						// *** ori_item_price ***
						if (!System.Convert.IsDBNull(reader["ori_item_price"]))
						{
							nextRecordData.ori_item_price = System.Convert.ToDouble(reader["ori_item_price"].ToString());
						}
						else
							nextRecordData.ori_item_price = 0;
						nextRecordData.oldData.ori_item_price = nextRecordData.ori_item_price;

						// *** ori_item_discount ***
						if (!System.Convert.IsDBNull(reader["ori_item_discount"]))
						{
							// Discount and cost are nullable. A database NULL stays null here
							// instead of falling back to 0 as the other columns do, and Add later
							// writes it back as SQL NULL.
							nextRecordData.ori_item_discount = System.Convert.ToDouble(reader["ori_item_discount"].ToString());
						}
						else
							nextRecordData.ori_item_discount = null;
						nextRecordData.oldData.ori_item_discount = nextRecordData.ori_item_discount;

						// *** ori_item_cost ***
						if (!System.Convert.IsDBNull(reader["ori_item_cost"]))
						{
							nextRecordData.ori_item_cost = System.Convert.ToDouble(reader["ori_item_cost"].ToString());
						}
						else
							nextRecordData.ori_item_cost = null;
						nextRecordData.oldData.ori_item_cost = nextRecordData.ori_item_cost;

						// *** Returned_Item ***
						if (!System.Convert.IsDBNull(reader["Returned_Item"]))
						{
							// Returned_Item is parsed as a 16-bit integer, so a stored value
							// outside -32768..32767 throws and ends the whole load with false.
							nextRecordData.Returned_Item = System.Convert.ToInt16(reader["Returned_Item"].ToString());
						}
						else
							nextRecordData.Returned_Item = 0;
						nextRecordData.oldData.Returned_Item = nextRecordData.Returned_Item;

						// *** ori_Branch_Id ***
						if (!System.Convert.IsDBNull(reader["ori_Branch_Id"]))
						{
							nextRecordData.ori_Branch_Id = System.Convert.ToInt64(reader["ori_Branch_Id"].ToString());
						}
						else
							nextRecordData.ori_Branch_Id = 0;
						nextRecordData.oldData.ori_Branch_Id = nextRecordData.ori_Branch_Id;

						// Change tracking is reset only after all nine fields and their oldData
						// copies are set. The record is therefore handed out in the same state Add
						// leaves a record in after a successful insert.
						nextRecordData.ResetChangesFlags();
						triggered_order_itemsRecords.Add(nextRecordData);
					}
					// The reader is closed on the normal path, once the last row has been read.
					reader.Close();
					if (triggered_order_itemsRecords.Count == 0)
						nextRecordData = null;
					// Success does not depend on finding rows: an empty table yields true with an
					// empty list.
					return true;
				}
				catch(Exception Ex)
				{
					// With debugMode a message box shows the error, and with debugExceptionsMode
					// the exception propagates to the caller. With neither flag set, the error is
					// swallowed and the method returns false.
					if (debugMode)
						MessageBox.Show(Ex.Message);
					if (debugExceptionsMode)
						throw Ex;
				}
				return false;
			}
			
			// get next record
			public bool GetNext(string colName, string cmpValue, out ClsTriggered_order_items nextRecord)
			{
				// Builds a condition for GetRecord by quoting cmpValue as a string literal and
				// doubling embedded quotes. For example, colName "ori_item_id" and cmpValue "5"
				// give "ori_item_id>'5' ORDER BY ori_item_id", so the nearest larger value comes
				// first. A null cmpValue is treated as an empty string.
				return GetRecord(colName+">'"+(cmpValue ?? "").Replace("'", "''")+"' ORDER BY "+colName, out nextRecord);					
			}
			
			// get next record - with condition
			public bool GetNext(string colName, string cmpValue,
								string sqlCondition, out ClsTriggered_order_items nextRecord)
			{
				// sqlCondition is inserted as raw SQL after AND. Because AND binds tighter than
				// OR, a caller condition containing OR needs its own parentheses to limit only
				// this comparison.
				return GetRecord(colName+">'"+(cmpValue ?? "").Replace("'", "''")+"' AND "+sqlCondition+" ORDER BY "+colName, out nextRecord);					
			}
			
			// get previous record
			public bool GetPrevious(string colName, string cmpValue, out ClsTriggered_order_items prevRecord)
			{
				// Descending order puts the nearest smaller value first. For example, cmpValue "5"
				// on ori_item_id orders rows 4, 3, 2 and so on.
				return GetRecord(colName+"<'"+(cmpValue ?? "").Replace("'", "''")+"' ORDER BY "+colName+" DESC", out prevRecord);
			}

			// get previous record - with condition
			public bool GetPrevious(string colName, string cmpValue,
									string sqlCondition, out ClsTriggered_order_items prevRecord)
			{
				// Same as the single-condition GetPrevious, with the caller's raw SQL condition
				// joined by AND before the ORDER BY.
				return GetRecord(colName+"<'"+(cmpValue ?? "").Replace("'", "''")+"' AND "+sqlCondition+" ORDER BY "+colName+" DESC", out prevRecord);
			}
			
			// get first record
			public bool GetFirst(string colName, out ClsTriggered_order_items firstRecord)
			{
				// Set to null first so the out parameter is assigned when ReadData fails and the
				// method returns false early.
				firstRecord = null;
				SqlDataReader reader;
				
				// colName goes straight into ORDER BY without quoting, so it must be a valid
				// column name or expression. A ReadData failure returns false, but a GetRecord
				// failure throws. There is no try block here, so that exception reaches the
				// caller.
				if(!sqlEngine.ReadData("SELECT * FROM [triggered_order_items] ORDER BY "+colName, out reader))
					return false;
						
				if (!GetRecord(reader, out firstRecord))
					throw new Exception("Error in Get function");
				// The reader is closed only after GetRecord succeeds.
				reader.Close();					
				return true;					
			}
			
			// get first record - with condition
			public bool GetFirst(string colName, string sqlCondition, out ClsTriggered_order_items firstRecord)
			{
				firstRecord = null;
				SqlDataReader reader;
				
				// The caller's condition goes into WHERE before ORDER BY, so it restricts which
				// rows can be picked first.
				if(!sqlEngine.ReadData("SELECT * FROM [triggered_order_items] WHERE "+sqlCondition+" ORDER BY "+colName, out reader))
					return false;
						
				if (!GetRecord(reader, out firstRecord))
					throw new Exception("Error in Get function");
				reader.Close();					
				return true;					
			}
			
			// get last record
			public bool GetLast(string colName, out ClsTriggered_order_items lastRecord)
			{
				lastRecord = null;
				SqlDataReader reader;
				
				// The last record is found by sorting descending and taking the first row, so ties
				// on colName make the choice depend on the server.
				if(!sqlEngine.ReadData("SELECT * FROM [triggered_order_items] ORDER BY "+colName+" DESC", out reader))
					return false;
						
				if (!GetRecord(reader, out lastRecord))
					throw new Exception("Error in Get function");
				reader.Close();					
				return true;					
			}
			
			// get last record - with condition
			public bool GetLast(string colName, string sqlCondition, out ClsTriggered_order_items lastRecord)
			{
				lastRecord = null;
				SqlDataReader reader;
				
				// Combines the caller's WHERE filter with the descending sort used by the
				// unfiltered GetLast.
				if(!sqlEngine.ReadData("SELECT * FROM [triggered_order_items] WHERE "+sqlCondition+" ORDER BY "+colName+" DESC", out reader))
					return false;
						
				if (!GetRecord(reader, out lastRecord))
					throw new Exception("Error in Get function");
				reader.Close();					
				return true;					
			}
			
			// Add a new record
			public bool Add()
			{
				// footprintFields and footprintValues grow in step, each entry followed by a
				// comma. The nth field always pairs with the nth value.
				string updateSql, footprintValues="", footprintFields="";
				ClsAudit_actions curAuditAction;
				ClsAudit_logs curAuditLog;
				ArrayList curAuditLogs = new ArrayList();
				// The parameter list chooses the NonQueryCommand and Replicate overloads further
				// down.
				ArrayList parameters = new ArrayList();
				MemoryStream stream = new MemoryStream();
                
				try
				{
					// Only columns whose change flag is set go into the INSERT. Columns that were
					// never assigned are left out, so the database supplies their default or NULL.
					if (ori_order_id_changed)
					{
						footprintFields += "ori_order_id,";
						// Values are written as N'...' literals and the server converts them to
						// the column type. For example, ori_order_id 1001 adds "ori_order_id," and
						// "N'1001',".
						footprintValues += "N'"+ori_order_id.ToString()+"',"; 
						if (ori_order_id_changed)
						{
							// An audit log is queued only when three switches are all on: the
							// global audit flag, the table flag, and the flag for this column.
							if (audit)
							{	
								if (audit_triggered_order_items)
								{
									if (audit_ori_order_id)
									{
										curAuditAction = new ClsAudit_actions();
										// Looks up the audit action for this table and column, and
										// its act_key links the log entry to that action. The out
										// argument replaces the instance created just above.
										curAuditAction.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_order_id'", out curAuditAction);
										curAuditLog = new ClsAudit_logs();
										curAuditLog.log_act_key = curAuditAction.act_key;
										// The log records only a new value, because an inserted
										// row has no previous value.
										curAuditLog.log_act_type = (int)ClsAudit_logs.LogActivityType.ADD;
										curAuditLog.log_new_value = ori_order_id.ToString();		
										curAuditLog.log_user_id = auditUserId;
										// The timestamp is the local time when the log is built,
										// which is before the INSERT runs.
										curAuditLog.log_time = DateTime.Now;
										// Logs are only collected here. They are written after the
										// insert succeeds, so a failed insert leaves no audit
										// trail.
										curAuditLogs.Add(curAuditLog);
									}

								}
							
							}
						}
					}
					if (ori_item_id_changed)
					{
						footprintFields += "ori_item_id,";
						footprintValues += "N'"+ori_item_id.ToString()+"',"; 
						if (ori_item_id_changed)
						{
							if (audit)
							{	
								if (audit_triggered_order_items)
								{
									if (audit_ori_item_id)
									{
										curAuditAction = new ClsAudit_actions();
										curAuditAction.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_id'", out curAuditAction);
										curAuditLog = new ClsAudit_logs();
										curAuditLog.log_act_key = curAuditAction.act_key;
										curAuditLog.log_act_type = (int)ClsAudit_logs.LogActivityType.ADD;
										curAuditLog.log_new_value = ori_item_id.ToString();		
										curAuditLog.log_user_id = auditUserId;
										curAuditLog.log_time = DateTime.Now;
										curAuditLogs.Add(curAuditLog);
									}

								}
							
							}
						}
					}
					if (ori_Sequential_changed)
					{
						footprintFields += "ori_Sequential,";
						footprintValues += "N'"+ori_Sequential.ToString()+"',"; 
						if (ori_Sequential_changed)
						{
							if (audit)
							{	
								if (audit_triggered_order_items)
								{
									if (audit_ori_Sequential)
									{
										curAuditAction = new ClsAudit_actions();
										curAuditAction.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_Sequential'", out curAuditAction);
										curAuditLog = new ClsAudit_logs();
										curAuditLog.log_act_key = curAuditAction.act_key;
										curAuditLog.log_act_type = (int)ClsAudit_logs.LogActivityType.ADD;
										curAuditLog.log_new_value = ori_Sequential.ToString();		
										curAuditLog.log_user_id = auditUserId;
										curAuditLog.log_time = DateTime.Now;
										curAuditLogs.Add(curAuditLog);
									}

								}
							
							}
						}
					}
					if (ori_item_count_changed)
					{
						footprintFields += "ori_item_count,";
						footprintValues += "N'"+ori_item_count.ToString()+"',"; 
						if (ori_item_count_changed)
						{
							if (audit)
							{	
								if (audit_triggered_order_items)
								{
									if (audit_ori_item_count)
									{
										curAuditAction = new ClsAudit_actions();
										curAuditAction.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_count'", out curAuditAction);
										curAuditLog = new ClsAudit_logs();
										curAuditLog.log_act_key = curAuditAction.act_key;
										curAuditLog.log_act_type = (int)ClsAudit_logs.LogActivityType.ADD;
										curAuditLog.log_new_value = ori_item_count.ToString();		
										curAuditLog.log_user_id = auditUserId;
										curAuditLog.log_time = DateTime.Now;
										curAuditLogs.Add(curAuditLog);
									}

								}
							
							}
						}
					}
					if (ori_item_price_changed)
					{
						footprintFields += "ori_item_price,";
						footprintValues += "N'"+ori_item_price.ToString()+"',"; 
						if (ori_item_price_changed)
						{
							if (audit)
							{	
								if (audit_triggered_order_items)
								{
									if (audit_ori_item_price)
									{
										curAuditAction = new ClsAudit_actions();
										curAuditAction.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_price'", out curAuditAction);
										curAuditLog = new ClsAudit_logs();
										curAuditLog.log_act_key = curAuditAction.act_key;
										curAuditLog.log_act_type = (int)ClsAudit_logs.LogActivityType.ADD;
										curAuditLog.log_new_value = ori_item_price.ToString();		
										curAuditLog.log_user_id = auditUserId;
										curAuditLog.log_time = DateTime.Now;
										curAuditLogs.Add(curAuditLog);
									}

								}
							
							}
						}
					}
					if (ori_item_discount_changed)
					{
						footprintFields += "ori_item_discount,";
						// A null discount is written as an unquoted SQL NULL. For example, a value
						// of 2.5 becomes "N'2.5',".
						footprintValues += (ori_item_discount == null) ? "NULL," : "N'"+ori_item_discount.ToString()+"',"; 
						if (ori_item_discount_changed)
						{
							if (audit)
							{	
								if (audit_triggered_order_items)
								{
									if (audit_ori_item_discount)
									{
										curAuditAction = new ClsAudit_actions();
										curAuditAction.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_discount'", out curAuditAction);
										curAuditLog = new ClsAudit_logs();
										curAuditLog.log_act_key = curAuditAction.act_key;
										curAuditLog.log_act_type = (int)ClsAudit_logs.LogActivityType.ADD;
										// For a null discount, Nullable<double>.ToString() returns
										// an empty string, so the audit log stores "" as the new
										// value.
										curAuditLog.log_new_value = ori_item_discount.ToString();		
										curAuditLog.log_user_id = auditUserId;
										curAuditLog.log_time = DateTime.Now;
										curAuditLogs.Add(curAuditLog);
									}

								}
							
							}
						}
					}
					if (ori_item_cost_changed)
					{
						footprintFields += "ori_item_cost,";
						// Same null handling as the discount: a null cost becomes NULL, and any
						// other value becomes a quoted literal.
						footprintValues += (ori_item_cost == null) ? "NULL," : "N'"+ori_item_cost.ToString()+"',"; 
						if (ori_item_cost_changed)
						{
							if (audit)
							{	
								if (audit_triggered_order_items)
								{
									if (audit_ori_item_cost)
									{
										curAuditAction = new ClsAudit_actions();
										curAuditAction.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_cost'", out curAuditAction);
										curAuditLog = new ClsAudit_logs();
										curAuditLog.log_act_key = curAuditAction.act_key;
										curAuditLog.log_act_type = (int)ClsAudit_logs.LogActivityType.ADD;
										curAuditLog.log_new_value = ori_item_cost.ToString();		
										curAuditLog.log_user_id = auditUserId;
										curAuditLog.log_time = DateTime.Now;
										curAuditLogs.Add(curAuditLog);
									}

								}
							
							}
						}
					}
					if (Returned_Item_changed)
					{
						footprintFields += "Returned_Item,";
						footprintValues += "N'"+Returned_Item.ToString()+"',"; 
						if (Returned_Item_changed)
						{
							if (audit)
							{	
								if (audit_triggered_order_items)
								{
									if (audit_Returned_Item)
									{
										curAuditAction = new ClsAudit_actions();
										curAuditAction.GetRecord("act_table_name='triggered_order_items' AND act_column_name='Returned_Item'", out curAuditAction);
										curAuditLog = new ClsAudit_logs();
										curAuditLog.log_act_key = curAuditAction.act_key;
										curAuditLog.log_act_type = (int)ClsAudit_logs.LogActivityType.ADD;
										curAuditLog.log_new_value = Returned_Item.ToString();		
										curAuditLog.log_user_id = auditUserId;
										curAuditLog.log_time = DateTime.Now;
										curAuditLogs.Add(curAuditLog);
									}

								}
							
							}
						}
					}
					if (ori_Branch_Id_changed)
					{
						footprintFields += "ori_Branch_Id,";
						footprintValues += "N'"+ori_Branch_Id.ToString()+"',"; 
						if (ori_Branch_Id_changed)
						{
							if (audit)
							{	
								if (audit_triggered_order_items)
								{
									if (audit_ori_Branch_Id)
									{
										curAuditAction = new ClsAudit_actions();
										curAuditAction.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_Branch_Id'", out curAuditAction);
										curAuditLog = new ClsAudit_logs();
										curAuditLog.log_act_key = curAuditAction.act_key;
										curAuditLog.log_act_type = (int)ClsAudit_logs.LogActivityType.ADD;
										curAuditLog.log_new_value = ori_Branch_Id.ToString();		
										curAuditLog.log_user_id = auditUserId;
										curAuditLog.log_time = DateTime.Now;
										curAuditLogs.Add(curAuditLog);
									}

								}
							
							}
						}
					}

					// When no field is flagged as changed, the method returns true without running
					// SQL, writing audit logs, or touching oldData and the flags.
					if (footprintFields == "")
						return true;
					// Removes the trailing comma. For example, "ori_order_id,ori_item_id," becomes
					// "ori_order_id,ori_item_id".
					footprintFields = footprintFields.Substring(0,footprintFields.Length-1);
										
					footprintValues = footprintValues.Substring(0, footprintValues.Length-1);
	
					
					// Produces, for example, INSERT INTO [triggered_order_items]
					// (ori_order_id,ori_item_count) VALUES (N'1001',N'3').
					updateSql = "INSERT INTO [triggered_order_items] (" + footprintFields +
									") VALUES (" + footprintValues + ")";
					// Chooses the NonQueryCommand overload by whether any parameters were
					// collected.
					if(parameters.Count == 0)
					{
						// A failed command throws into the catch block, so oldData, the change
						// flags and the queued audit logs stay untouched.
						if(!sqlEngine.NonQueryCommand(updateSql))
							throw new Exception("Error in Add function, can not execute sql statement");
					}
					else
					{
						if(!sqlEngine.NonQueryCommand(updateSql, parameters))
							throw new Exception("Error in Add function, can not execute sql statement");
					}
					// All nine columns are copied into oldData, including unchanged ones, so
					// oldData mirrors the full current state after the insert.
					oldData.ori_order_id = ori_order_id;
					oldData.ori_item_id = ori_item_id;
					oldData.ori_Sequential = ori_Sequential;
					oldData.ori_item_count = ori_item_count;
					oldData.ori_item_price = ori_item_price;
					oldData.ori_item_discount = ori_item_discount;
					oldData.ori_item_cost = ori_item_cost;
					oldData.Returned_Item = Returned_Item;
					oldData.ori_Branch_Id = ori_Branch_Id;
					ResetChangesFlags();
				
					// Replication needs both the database-wide flag and this class's flag. Without
					// braces, the else pairs with the parameter-count check, which picks the
					// Replicate overload for the same SQL text.
					if (ClsValdaren_db1.replicationActive)
						if (replicationActive)
						if (parameters.Count == 0)
							Replicate(updateSql);
						else
							Replicate(updateSql, parameters);
					// Audit logs are written one by one after the insert and any replication.
					// Application.DoEvents lets the UI handle pending messages between writes.
					foreach(ClsAudit_logs log in curAuditLogs)
					{
						Application.DoEvents();
						log.Add();
					}
					return true;
				}
				catch (Exception Ex)
				{
					
					if (debugMode)
						MessageBox.Show(Ex.Message);
					if (debugExceptionsMode)
						throw Ex;
				}
				return false;
			}
			
			// Add a new records
			public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{
				// Builds the same INSERT as Add but does not execute it. The caller owns
				// transactions and parameters and runs them later.
				string updateSql, footprintValues="", footprintFields="";
				ClsAudit_actions curAuditAction;
				ClsAudit_logs curAuditLog;
				ArrayList curAuditLogs = new ArrayList();
				// curParameters stays tied to this statement. This method adds one entry to
				// transactions and one to parameters, keeping the two lists paired by position for
				// its own INSERT.
				ArrayList curParameters = new ArrayList();
				MemoryStream stream = new MemoryStream();
                
				try
				{
					if (ori_order_id_changed)
					{
						footprintFields += "ori_order_id,";
						footprintValues += "N'"+ori_order_id.ToString()+"',"; 
						if (ori_order_id_changed)
						{
							if (audit)
							{	
								if (audit_triggered_order_items)
								{
									if (audit_ori_order_id)
									{
										curAuditAction = new ClsAudit_actions();
										// The audit action lookup still queries the database now,
										// even though the INSERT itself is deferred.
										curAuditAction.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_order_id'", out curAuditAction);
										curAuditLog = new ClsAudit_logs();
										curAuditLog.log_act_key = curAuditAction.act_key;
										curAuditLog.log_act_type = (int)ClsAudit_logs.LogActivityType.ADD;
										curAuditLog.log_new_value = ori_order_id.ToString();		
										curAuditLog.log_user_id = auditUserId;
										curAuditLog.log_time = DateTime.Now;
										curAuditLogs.Add(curAuditLog);
									}

								}
							
							}
						}
					}
					if (ori_item_id_changed)
					{
						footprintFields += "ori_item_id,";
						footprintValues += "N'"+ori_item_id.ToString()+"',"; 
						if (ori_item_id_changed)
						{
							if (audit)
							{	
								if (audit_triggered_order_items)
								{
									if (audit_ori_item_id)
									{
										curAuditAction = new ClsAudit_actions();
										curAuditAction.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_id'", out curAuditAction);
										curAuditLog = new ClsAudit_logs();
										curAuditLog.log_act_key = curAuditAction.act_key;
										curAuditLog.log_act_type = (int)ClsAudit_logs.LogActivityType.ADD;
										curAuditLog.log_new_value = ori_item_id.ToString();		
										curAuditLog.log_user_id = auditUserId;
										curAuditLog.log_time = DateTime.Now;
										curAuditLogs.Add(curAuditLog);
									}

								}
							
							}
						}
					}
					if (ori_Sequential_changed)
					{
						footprintFields += "ori_Sequential,";
						footprintValues += "N'"+ori_Sequential.ToString()+"',"; 
						if (ori_Sequential_changed)
						{
							if (audit)
							{	
								if (audit_triggered_order_items)
								{
									if (audit_ori_Sequential)
									{
										curAuditAction = new ClsAudit_actions();
										curAuditAction.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_Sequential'", out curAuditAction);
										curAuditLog = new ClsAudit_logs();
										curAuditLog.log_act_key = curAuditAction.act_key;
										curAuditLog.log_act_type = (int)ClsAudit_logs.LogActivityType.ADD;
										curAuditLog.log_new_value = ori_Sequential.ToString();		
										curAuditLog.log_user_id = auditUserId;
										curAuditLog.log_time = DateTime.Now;
										curAuditLogs.Add(curAuditLog);
									}

								}
							
							}
						}
					}
					if (ori_item_count_changed)
					{
						footprintFields += "ori_item_count,";
						footprintValues += "N'"+ori_item_count.ToString()+"',"; 
						if (ori_item_count_changed)
						{
							if (audit)
							{	
								if (audit_triggered_order_items)
								{
									if (audit_ori_item_count)
									{
										curAuditAction = new ClsAudit_actions();
										curAuditAction.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_count'", out curAuditAction);
										curAuditLog = new ClsAudit_logs();
										curAuditLog.log_act_key = curAuditAction.act_key;
										curAuditLog.log_act_type = (int)ClsAudit_logs.LogActivityType.ADD;
										curAuditLog.log_new_value = ori_item_count.ToString();		
										curAuditLog.log_user_id = auditUserId;
										curAuditLog.log_time = DateTime.Now;
										curAuditLogs.Add(curAuditLog);
									}

								}
							
							}
						}
					}
					if (ori_item_price_changed)
					{
						footprintFields += "ori_item_price,";
						footprintValues += "N'"+ori_item_price.ToString()+"',"; 
						if (ori_item_price_changed)
						{
							if (audit)
							{	
								if (audit_triggered_order_items)
								{
									if (audit_ori_item_price)
									{
										curAuditAction = new ClsAudit_actions();
										curAuditAction.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_price'", out curAuditAction);
										curAuditLog = new ClsAudit_logs();
										curAuditLog.log_act_key = curAuditAction.act_key;
										curAuditLog.log_act_type = (int)ClsAudit_logs.LogActivityType.ADD;
										curAuditLog.log_new_value = ori_item_price.ToString();		
										curAuditLog.log_user_id = auditUserId;
										curAuditLog.log_time = DateTime.Now;
										curAuditLogs.Add(curAuditLog);
									}

								}
							
							}
						}
					}
					if (ori_item_discount_changed)
					{
						footprintFields += "ori_item_discount,";
						footprintValues += (ori_item_discount == null) ? "NULL," : "N'"+ori_item_discount.ToString()+"',"; 
						if (ori_item_discount_changed)
						{
							if (audit)
							{	
								if (audit_triggered_order_items)
								{
									if (audit_ori_item_discount)
									{
										curAuditAction = new ClsAudit_actions();
										curAuditAction.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_discount'", out curAuditAction);
										curAuditLog = new ClsAudit_logs();
										curAuditLog.log_act_key = curAuditAction.act_key;
										curAuditLog.log_act_type = (int)ClsAudit_logs.LogActivityType.ADD;
										curAuditLog.log_new_value = ori_item_discount.ToString();		
										curAuditLog.log_user_id = auditUserId;
										curAuditLog.log_time = DateTime.Now;
										curAuditLogs.Add(curAuditLog);
									}

								}
							
							}
						}
					}
					if (ori_item_cost_changed)
					{
						footprintFields += "ori_item_cost,";
						footprintValues += (ori_item_cost == null) ? "NULL," : "N'"+ori_item_cost.ToString()+"',"; 
						if (ori_item_cost_changed)
						{
							if (audit)
							{	
								if (audit_triggered_order_items)
								{
									if (audit_ori_item_cost)
									{
										curAuditAction = new ClsAudit_actions();
										curAuditAction.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_cost'", out curAuditAction);
										curAuditLog = new ClsAudit_logs();
										curAuditLog.log_act_key = curAuditAction.act_key;
										curAuditLog.log_act_type = (int)ClsAudit_logs.LogActivityType.ADD;
										curAuditLog.log_new_value = ori_item_cost.ToString();		
										curAuditLog.log_user_id = auditUserId;
										curAuditLog.log_time = DateTime.Now;
										curAuditLogs.Add(curAuditLog);
									}

								}
							
							}
						}
					}
					if (Returned_Item_changed)
					{
						footprintFields += "Returned_Item,";
						footprintValues += "N'"+Returned_Item.ToString()+"',"; 
						if (Returned_Item_changed)
						{
							if (audit)
							{	
								if (audit_triggered_order_items)
								{
									if (audit_Returned_Item)
									{
										curAuditAction = new ClsAudit_actions();
										curAuditAction.GetRecord("act_table_name='triggered_order_items' AND act_column_name='Returned_Item'", out curAuditAction);
										curAuditLog = new ClsAudit_logs();
										curAuditLog.log_act_key = curAuditAction.act_key;
										curAuditLog.log_act_type = (int)ClsAudit_logs.LogActivityType.ADD;
										curAuditLog.log_new_value = Returned_Item.ToString();		
										curAuditLog.log_user_id = auditUserId;
										curAuditLog.log_time = DateTime.Now;
										curAuditLogs.Add(curAuditLog);
									}

								}
							
							}
						}
					}
					if (ori_Branch_Id_changed)
					{
						footprintFields += "ori_Branch_Id,";
						footprintValues += "N'"+ori_Branch_Id.ToString()+"',"; 
						if (ori_Branch_Id_changed)
						{
							if (audit)
							{	
								if (audit_triggered_order_items)
								{
									if (audit_ori_Branch_Id)
									{
										curAuditAction = new ClsAudit_actions();
										curAuditAction.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_Branch_Id'", out curAuditAction);
										curAuditLog = new ClsAudit_logs();
										curAuditLog.log_act_key = curAuditAction.act_key;
										curAuditLog.log_act_type = (int)ClsAudit_logs.LogActivityType.ADD;
										curAuditLog.log_new_value = ori_Branch_Id.ToString();		
										curAuditLog.log_user_id = auditUserId;
										curAuditLog.log_time = DateTime.Now;
										curAuditLogs.Add(curAuditLog);
									}

								}
							
							}
						}
					}

					// With nothing changed, nothing is appended to either list and true is
					// returned.
					if (footprintFields == "")
						return true;
					footprintFields = footprintFields.Substring(0,footprintFields.Length-1);
										
					footprintValues = footprintValues.Substring(0, footprintValues.Length-1);
	
					
					updateSql = "INSERT INTO [triggered_order_items] (" + footprintFields +
									") VALUES (" + footprintValues + ")";
					// The INSERT is appended to the caller's list; its matching parameter list is
					// appended right after it.
					transactions.Add(updateSql);
					parameters.Add(curParameters);
					// oldData and the change flags are updated when the command is queued, not
					// when it runs. From here on, the instance reports the queued values as its
					// baseline.
					oldData.ori_order_id = ori_order_id;
					oldData.ori_item_id = ori_item_id;
					oldData.ori_Sequential = ori_Sequential;
					oldData.ori_item_count = ori_item_count;
					oldData.ori_item_price = ori_item_price;
					oldData.ori_item_discount = ori_item_discount;
					oldData.ori_item_cost = ori_item_cost;
					oldData.Returned_Item = Returned_Item;
					oldData.ori_Branch_Id = ori_Branch_Id;
					ResetChangesFlags();
				
					// Replication commands are appended after the INSERT, so they follow it in the
					// caller's list.
					if (ClsValdaren_db1.replicationActive)
						if (replicationActive)
						if (curParameters.Count == 0)
							ReplicateSqlCommands(updateSql, ref transactions, ref parameters);
						else
							ReplicateSqlCommands(updateSql, curParameters, ref transactions, ref parameters);
					// Audit log commands are appended last, after the INSERT and any replication
					// commands, so they run in that order when the list is executed in sequence.
					foreach (ClsAudit_logs log in curAuditLogs)
						log.AddSqlCommands(ref transactions, ref parameters);
					return true;
				}
				catch (Exception Ex)
				{
					
					// Errors are handled as in Add. Entries already appended to the caller's lists
					// before a failure stay there.
					if (debugMode)
						MessageBox.Show(Ex.Message);
					if (debugExceptionsMode)
						throw Ex;
				}
				return false;
			}
		}
	}
}
