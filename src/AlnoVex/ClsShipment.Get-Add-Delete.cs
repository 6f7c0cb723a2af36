/*
 * Loads, navigates, inserts and deletes rows of the shipment table for the ClsShipment record
 * object. Each loaded row becomes an instance whose oldData snapshot matches its fields and whose
 * change flags are cleared. Reads go through sqlEngine.ReadData and the GetRecord helpers. Writes
 * either run at once through sqlEngine.NonQueryCommand or are queued as parallel command and
 * parameter lists for a later batch. Inserts and deletes first gather audit log records, then
 * write them only after the main statement has run or been queued; replication runs only when both
 * replication flags are on.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace AlnoVex
{		
	public static partial class ClsValdaren_db1
	{
		public partial class ClsShipment
		{
			/// <summary>
			/// Reads every shipment row into a new ClsShipment and returns true. The list is
			/// created before the query runs, so on failure the caller still gets a list, possibly
			/// empty or partly filled, along with false.
			/// </summary>
			public bool GetAll(out ArrayList shipmentRecords)
			{
				shipmentRecords=new ArrayList();
				ClsShipment shipment;

				string sqlCommandStr;
				sqlCommandStr="SELECT * FROM [shipment]";
				SqlDataReader recordsReader;
				try
				{
					// A failed ReadData is turned into an exception, so it goes through the same
					// debug handling and false return as any other error.
					if(!sqlEngine.ReadData(sqlCommandStr, out recordsReader))
					{
						throw new Exception("Error in Get function");
					}
					while(recordsReader.Read())
					{
						shipment=new ClsShipment();
						// A NULL ship_id becomes 0, and the other numeric columns below do the
						// same, so callers see a stored NULL and a stored zero alike. Each value
						// is converted from its string form.
						if(!Convert.IsDBNull(recordsReader["ship_id"]))
						{
							shipment.ship_id=Convert.ToInt64(recordsReader["ship_id"].ToString());
						}
						else
						{
							shipment.ship_id=0;
						}
						// oldData gets the same value as the live field, so a loaded record starts
						// with no difference between stored and current state; each column below
						// repeats this.
						shipment.oldData.ship_id=shipment.ship_id;
						if(!Convert.IsDBNull(recordsReader["ship_date"]))
						{
							shipment.ship_date=Convert.ToDateTime(recordsReader["ship_date"].ToString());
						}
						else
						{
							// new DateTime() is DateTime.MinValue, which takes the place of a
							// missing date.
							shipment.ship_date=new DateTime();
						}
						shipment.oldData.ship_date=shipment.ship_date;
						if(!Convert.IsDBNull(recordsReader["ship_destination"]))
						{
							shipment.ship_destination=Convert.ToInt64(recordsReader["ship_destination"].ToString());
						}
						else
						{
							shipment.ship_destination=0;
						}
						shipment.oldData.ship_destination=shipment.ship_destination;
						if(!Convert.IsDBNull(recordsReader["ship_supplier"]))
						{
							shipment.ship_supplier=Convert.ToInt64(recordsReader["ship_supplier"].ToString());
						}
						else
						{
							shipment.ship_supplier=0;
						}
						shipment.oldData.ship_supplier=shipment.ship_supplier;
						if(!Convert.IsDBNull(recordsReader["ship_cost"]))
						{
							shipment.ship_cost=Convert.ToDouble(recordsReader["ship_cost"].ToString());
						}
						else
						{
							shipment.ship_cost=0;
						}
						shipment.oldData.ship_cost=shipment.ship_cost;
						// Cleared after all fields are set, so a record read from the database
						// carries no pending changes into a later Add, which builds its column
						// list only from set flags.
						shipment.ResetChangesFlags();
						shipmentRecords.Add(shipment);
					}
					recordsReader.Close();
					return true;
				}
				catch(Exception ex)
				{
					// With debugMode the message is shown; with debugExceptionsMode the exception
					// goes on to the caller; with neither, failure shows only as false. If both
					// flags are on, the message comes first and then the rethrow.
					if(debugMode)
					{
						MessageBox.Show(ex.Message);
					}
					if(debugExceptionsMode)
					{
						throw ex;
					}
					return false;
				}
			}

			/// <summary>
			/// Builds the text colName&gt;'value' ORDER BY colName and passes it to GetRecord, so
			/// the first row it yields is the next one after cmpValue in that column's order.
			/// Single quotes in cmpValue are doubled so the value stays inside its quoted literal,
			/// and a null cmpValue becomes an empty string. Example: colName ship_id and cmpValue 7
			/// give ship_id&gt;'7' ORDER BY ship_id.
			/// </summary>
			public bool GetNext(string colName, string cmpValue, out ClsShipment nextRecord)
			{
				return GetRecord(colName+">'"+(cmpValue ?? "").Replace("'", "''")+"' ORDER BY "+colName, out nextRecord);
			}

			/// <summary>
			/// Same as the overload above, with sqlCondition ANDed in after the comparison;
			/// sqlCondition is inserted as given, so it must already be valid SQL.
			/// </summary>
			public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsShipment nextRecord)
			{
				return GetRecord(colName+">'"+(cmpValue ?? "").Replace("'", "''")+"' AND "+sqlCondition+" ORDER BY "+colName, out nextRecord);
			}

			/// <summary>
			/// Mirror of GetNext: it uses &lt; and a descending ORDER BY, so the nearest smaller
			/// value comes first. With rows 3, 5 and 9 and cmpValue 7, the candidates are 3 and 5
			/// and the result is 5.
			/// </summary>
			public bool GetPrevious(string colName, string cmpValue, out ClsShipment prevRecord)
			{
				return GetRecord(colName+"<'"+(cmpValue ?? "").Replace("'", "''")+"' ORDER BY "+colName+" DESC", out prevRecord);
			}

			/// <summary>
			/// Same as the overload above, with sqlCondition ANDed in before the descending ORDER
			/// BY.
			/// </summary>
			public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsShipment prevRecord)
			{
				return GetRecord(colName+"<'"+(cmpValue ?? "").Replace("'", "''")+"' AND "+sqlCondition+" ORDER BY "+colName+" DESC", out prevRecord);
			}

			/// <summary>
			/// Opens a reader over the whole table ordered by colName and hands it to the
			/// reader-based GetRecord for the first row. A failed ReadData returns false. A failed
			/// GetRecord closes the reader and throws, and this method has no catch block, so the
			/// exception reaches the caller with firstRecord still null.
			/// </summary>
			public bool GetFirst(string colName, out ClsShipment firstRecord)
			{
				firstRecord=null;
				SqlDataReader recordsReader;
				// colName is placed into the ORDER BY text unchanged, so it must name a real
				// column or be a valid expression.
				if(!sqlEngine.ReadData("SELECT * FROM [shipment] ORDER BY "+colName, out recordsReader))
				{
					return false;
				}
				else
				{
					// The reader is closed before the throw, so it is not left open when the
					// exception leaves the method.
					if(!GetRecord(recordsReader, out firstRecord))
					{
						recordsReader.Close();
						throw new Exception("Error in Get function");
					}
					recordsReader.Close();
					return true;
				}
			}

			/// <summary>
			/// Same as GetFirst(colName), but limited by a WHERE clause built from sqlCondition as
			/// given.
			/// </summary>
			public bool GetFirst(string colName, string sqlCondition, out ClsShipment firstRecord)
			{
				firstRecord=null;
				SqlDataReader recordsReader;
				if(!sqlEngine.ReadData("SELECT * FROM [shipment] WHERE "+sqlCondition+" ORDER BY "+colName, out recordsReader))
				{
					return false;
				}
				else
				{
					if(!GetRecord(recordsReader, out firstRecord))
					{
						recordsReader.Close();
						throw new Exception("Error in Get function");
					}
					recordsReader.Close();
					return true;
				}
			}

			/// <summary>
			/// Same pattern as GetFirst, but ordered descending, so the first row read is the one
			/// with the largest colName value.
			/// </summary>
			public bool GetLast(string colName, out ClsShipment lastRecord)
			{
				lastRecord=null;
				SqlDataReader recordsReader;
				if(!sqlEngine.ReadData("SELECT * FROM [shipment] ORDER BY "+colName+" DESC", out recordsReader))
				{
					return false;
				}
				else
				{
					if(!GetRecord(recordsReader, out lastRecord))
					{
						recordsReader.Close();
						throw new Exception("Error in Get function");
					}
					recordsReader.Close();
					return true;
				}
			}

			/// <summary>
			/// Descending variant limited by sqlCondition; a failed read returns false and a failed
			/// GetRecord throws.
			/// </summary>
			public bool GetLast(string colName, string sqlCondition, out ClsShipment lastRecord)
			{
				lastRecord=null;
				SqlDataReader recordsReader;
				if(!sqlEngine.ReadData("SELECT * FROM [shipment] WHERE "+sqlCondition+" ORDER BY "+colName+" DESC", out recordsReader))
				{
					return false;
				}
				else
				{
					if(!GetRecord(recordsReader, out lastRecord))
					{
						recordsReader.Close();
						throw new Exception("Error in Get function");
					}
					recordsReader.Close();
					return true;
				}
			}

			/// <summary>
			/// Inserts this record as a new shipment row using only the columns whose changed flag
			/// is set; the other columns are left out of the INSERT. Audit entries for those
			/// columns are prepared while the statement is built and written only after the insert
			/// succeeds. After that, oldData and the flags are synced so the object matches the
			/// stored row.
			/// </summary>
			public bool Add()
			{
				string sqlCommandStr;
				string sqlCommandStrCols="";
				string sqlCommandStrVals="";

				ClsAudit_actions auditAction;
				ClsAudit_logs auditLog;
				ArrayList auditLogs=new ArrayList();

				ArrayList sqlParams=new ArrayList();

				try
				{
					// Each value is written as an N'...' literal with a trailing comma, which is
					// trimmed after the last column. For example, if only ship_id 12 and ship_cost
					// 3.5 are changed, the lists become ship_id,ship_cost and N'12',N'3.5'.
					if(ship_id_changed)
					{
						sqlCommandStrCols+="ship_id,";
						sqlCommandStrVals+="N'"+ship_id.ToString()+"',";
						if(ship_id_changed)
						{
							// An audit entry needs three switches on: the global audit flag, the
							// table flag audit_shipment and the column's own flag.
							if(audit)
							{
								if(audit_shipment)
								{
									if(audit_ship_id)
									{
										auditAction=new ClsAudit_actions();
										// The audit action row for this table and column supplies
										// act_key, which links the log entry to that column;
										// GetRecord's output replaces the auditAction instance
										// just created.
										auditAction.GetRecord("act_table_name='shipment' AND act_column_name='ship_id'", out auditAction);
										auditLog=new ClsAudit_logs();
										auditLog.log_act_key=auditAction.act_key;
										auditLog.log_act_type=ClsAudit_actions.Action_Types.Insert;
										auditLog.log_new_value=ship_id.ToString();
										auditLog.log_user_id=auditUserId;
										// log_rec_id is not set here; it is filled in after the
										// insert, just before each entry is written.
										auditLog.log_time=DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					if(ship_date_changed)
					{
						sqlCommandStrCols+="ship_date,";
						// The "s" format gives the culture-independent sortable text
						// yyyy-MM-ddTHH:mm:ss. The audit copy below uses plain ToString, so its
						// text follows the current culture instead.
						sqlCommandStrVals+="N'"+ship_date.ToString("s", System.Globalization.CultureInfo.InvariantCulture)+"',";
						if(ship_date_changed)
						{
							if(audit)
							{
								if(audit_shipment)
								{
									if(audit_ship_date)
									{
										auditAction=new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='shipment' AND act_column_name='ship_date'", out auditAction);
										auditLog=new ClsAudit_logs();
										auditLog.log_act_key=auditAction.act_key;
										auditLog.log_act_type=ClsAudit_actions.Action_Types.Insert;
										auditLog.log_new_value=ship_date.ToString();
										auditLog.log_user_id=auditUserId;
										auditLog.log_time=DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					if(ship_destination_changed)
					{
						sqlCommandStrCols+="ship_destination,";
						sqlCommandStrVals+="N'"+ship_destination.ToString()+"',";
						if(ship_destination_changed)
						{
							if(audit)
							{
								if(audit_shipment)
								{
									if(audit_ship_destination)
									{
										auditAction=new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='shipment' AND act_column_name='ship_destination'", out auditAction);
										auditLog=new ClsAudit_logs();
										auditLog.log_act_key=auditAction.act_key;
										auditLog.log_act_type=ClsAudit_actions.Action_Types.Insert;
										auditLog.log_new_value=ship_destination.ToString();
										auditLog.log_user_id=auditUserId;
										auditLog.log_time=DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					if(ship_supplier_changed)
					{
						sqlCommandStrCols+="ship_supplier,";
						sqlCommandStrVals+="N'"+ship_supplier.ToString()+"',";
						if(ship_supplier_changed)
						{
							if(audit)
							{
								if(audit_shipment)
								{
									if(audit_ship_supplier)
									{
										auditAction=new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='shipment' AND act_column_name='ship_supplier'", out auditAction);
										auditLog=new ClsAudit_logs();
										auditLog.log_act_key=auditAction.act_key;
										auditLog.log_act_type=ClsAudit_actions.Action_Types.Insert;
										auditLog.log_new_value=ship_supplier.ToString();
										auditLog.log_user_id=auditUserId;
										auditLog.log_time=DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					if(ship_cost_changed)
					{
						sqlCommandStrCols+="ship_cost,";
						// InvariantCulture keeps the decimal separator as '.', so 3.5 is sent as
						// 3.5 even where the local culture would write 3,5.
						sqlCommandStrVals+="N'"+ship_cost.ToString(System.Globalization.CultureInfo.InvariantCulture)+"',";
						if(ship_cost_changed)
						{
							if(audit)
							{
								if(audit_shipment)
								{
									if(audit_ship_cost)
									{
										auditAction=new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='shipment' AND act_column_name='ship_cost'", out auditAction);
										auditLog=new ClsAudit_logs();
										auditLog.log_act_key=auditAction.act_key;
										auditLog.log_act_type=ClsAudit_actions.Action_Types.Insert;
										auditLog.log_new_value=ship_cost.ToString();
										auditLog.log_user_id=auditUserId;
										auditLog.log_time=DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					// With no changed flag there is nothing to insert. The method returns true
					// without contacting the database or writing audit entries.
					if(sqlCommandStrCols=="")
					{
						return true;
					}
					// Drops the trailing comma from each list.
					sqlCommandStrCols=sqlCommandStrCols.Substring(0,sqlCommandStrCols.Length-1);
					sqlCommandStrVals=sqlCommandStrVals.Substring(0,sqlCommandStrVals.Length-1);
					// With the example above this gives INSERT INTO [shipment] (ship_id,ship_cost)
					// VALUES (N'12',N'3.5').
					sqlCommandStr="INSERT INTO [shipment] ("+sqlCommandStrCols+") VALUES ("+sqlCommandStrVals+")";
					if(sqlParams.Count==0)
					{
						if(!sqlEngine.NonQueryCommand(sqlCommandStr))
						{
							throw new Exception("Error in Add function, can not execute sql statement");
						}
					}
					else
					{
						if(!sqlEngine.NonQueryCommand(sqlCommandStr, sqlParams))
						{
							throw new Exception("Error in Add function, can not execute sql statement");
						}
					}
					// Reached only after the statement succeeded. oldData now matches the stored
					// values and the flags are cleared, so calling Add again without new changes
					// finds no columns and returns true at once.
					oldData.ship_id=ship_id;
					oldData.ship_date=ship_date;
					oldData.ship_destination=ship_destination;
					oldData.ship_supplier=ship_supplier;
					oldData.ship_cost=ship_cost;
					ResetChangesFlags();
					// Replication runs only when both the outer class's replicationActive and the
					// replicationActive seen inside ClsShipment are true; it replays the same
					// INSERT text.
					if(ClsValdaren_db1.replicationActive)
					{
						if(replicationActive)
						{
							if(sqlParams.Count==0)
							{
								Replicate(sqlCommandStr);
							}
							else
							{
								Replicate(sqlCommandStr, sqlParams);
							}
						}
					}
					// Audit entries are written after the insert and any replication.
					// Application.DoEvents lets the UI process pending messages between writes,
					// and each entry takes its log_rec_id from df_ship_id at this point.
					foreach(ClsAudit_logs auditLogForAction in auditLogs)
					{
						Application.DoEvents();
						auditLogForAction.log_rec_id=df_ship_id;
						auditLogForAction.Add();
					}					
					return true;
				}
				catch(Exception ex)
				{
					if(debugMode)
					{
						MessageBox.Show(ex.Message);
					}
					if(debugExceptionsMode)
					{
						throw ex;
					}
					return false;
				}
			}

			/// <summary>
			/// Builds the same INSERT as Add but does not run it. It appends the text to
			/// transactions and its parameter list to parameters, so the two lists stay
			/// index-aligned for whatever executes them. Replication commands and then audit-log
			/// commands are appended after it. oldData and the flags are synced when the command is
			/// queued, so the object counts as saved before anything has run.
			/// </summary>
			public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{
				string sqlCommandStr;
				string sqlCommandStrCols="";
				string sqlCommandStrVals="";

				ClsAudit_actions auditAction;
				ClsAudit_logs auditLog;
				ArrayList auditLogs=new ArrayList();

				ArrayList sqlParams=new ArrayList();

				try
				{
					if(ship_id_changed)
					{
						sqlCommandStrCols+="ship_id,";
						sqlCommandStrVals+="N'"+ship_id.ToString()+"',";
						if(ship_id_changed)
						{
							if(audit)
							{
								if(audit_shipment)
								{
									if(audit_ship_id)
									{
										auditAction=new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='shipment' AND act_column_name='ship_id'", out auditAction);
										auditLog=new ClsAudit_logs();
										auditLog.log_act_key=auditAction.act_key;
										auditLog.log_act_type=ClsAudit_actions.Action_Types.Insert;
										auditLog.log_new_value=ship_id.ToString();
										auditLog.log_user_id=auditUserId;
										auditLog.log_time=DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					if(ship_date_changed)
					{
						sqlCommandStrCols+="ship_date,";
						sqlCommandStrVals+="N'"+ship_date.ToString("s", System.Globalization.CultureInfo.InvariantCulture)+"',";
						if(ship_date_changed)
						{
							if(audit)
							{
								if(audit_shipment)
								{
									if(audit_ship_date)
									{
										auditAction=new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='shipment' AND act_column_name='ship_date'", out auditAction);
										auditLog=new ClsAudit_logs();
										auditLog.log_act_key=auditAction.act_key;
										auditLog.log_act_type=ClsAudit_actions.Action_Types.Insert;
										auditLog.log_new_value=ship_date.ToString();
										auditLog.log_user_id=auditUserId;
										auditLog.log_time=DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					if(ship_destination_changed)
					{
						sqlCommandStrCols+="ship_destination,";
						sqlCommandStrVals+="N'"+ship_destination.ToString()+"',";
						if(ship_destination_changed)
						{
							if(audit)
							{
								if(audit_shipment)
								{
									if(audit_ship_destination)
									{
										auditAction=new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='shipment' AND act_column_name='ship_destination'", out auditAction);
										auditLog=new ClsAudit_logs();
										auditLog.log_act_key=auditAction.act_key;
										auditLog.log_act_type=ClsAudit_actions.Action_Types.Insert;
										auditLog.log_new_value=ship_destination.ToString();
										auditLog.log_user_id=auditUserId;
										auditLog.log_time=DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					if(ship_supplier_changed)
					{
						sqlCommandStrCols+="ship_supplier,";
						sqlCommandStrVals+="N'"+ship_supplier.ToString()+"',";
						if(ship_supplier_changed)
						{
							if(audit)
							{
								if(audit_shipment)
								{
									if(audit_ship_supplier)
									{
										auditAction=new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='shipment' AND act_column_name='ship_supplier'", out auditAction);
										auditLog=new ClsAudit_logs();
										auditLog.log_act_key=auditAction.act_key;
										auditLog.log_act_type=ClsAudit_actions.Action_Types.Insert;
										auditLog.log_new_value=ship_supplier.ToString();
										auditLog.log_user_id=auditUserId;
										auditLog.log_time=DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					if(ship_cost_changed)
					{
						sqlCommandStrCols+="ship_cost,";
						sqlCommandStrVals+="N'"+ship_cost.ToString(System.Globalization.CultureInfo.InvariantCulture)+"',";
						if(ship_cost_changed)
						{
							if(audit)
							{
								if(audit_shipment)
								{
									if(audit_ship_cost)
									{
										auditAction=new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='shipment' AND act_column_name='ship_cost'", out auditAction);
										auditLog=new ClsAudit_logs();
										auditLog.log_act_key=auditAction.act_key;
										auditLog.log_act_type=ClsAudit_actions.Action_Types.Insert;
										auditLog.log_new_value=ship_cost.ToString();
										auditLog.log_user_id=auditUserId;
										auditLog.log_time=DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					// No command is queued when no column changed; both lists are left as they
					// were and true is returned.
					if(sqlCommandStrCols=="")
					{
						return true;
					}
					sqlCommandStrCols=sqlCommandStrCols.Substring(0,sqlCommandStrCols.Length-1);
					sqlCommandStrVals=sqlCommandStrVals.Substring(0,sqlCommandStrVals.Length-1);
					sqlCommandStr="INSERT INTO [shipment] ("+sqlCommandStrCols+") VALUES ("+sqlCommandStrVals+")";
					// transactions and parameters must grow together: the command at index i uses
					// the parameter list at index i.
					transactions.Add(sqlCommandStr);
					parameters.Add(sqlParams);
					oldData.ship_id=ship_id;
					oldData.ship_date=ship_date;
					oldData.ship_destination=ship_destination;
					oldData.ship_supplier=ship_supplier;
					oldData.ship_cost=ship_cost;
					ResetChangesFlags();
					if(ClsValdaren_db1.replicationActive)
					{
						if(replicationActive)
						{
							if(sqlParams.Count==0)
							{
								// ReplicateSqlCommands receives both lists by ref and appends its
								// own commands after the INSERT.
								ReplicateSqlCommands(sqlCommandStr, ref transactions, ref parameters);
							}
							else
							{
								ReplicateSqlCommands(sqlCommandStr, sqlParams, ref transactions, ref parameters);
							}
						}
					}
					// Audit log inserts are queued through the log object's own AddSqlCommands,
					// after the INSERT and any replication commands, each with log_rec_id taken
					// from df_ship_id.
					foreach(ClsAudit_logs auditLogForAction in auditLogs)
					{
						Application.DoEvents();
						auditLogForAction.log_rec_id=df_ship_id;
						auditLogForAction.AddSqlCommands(ref transactions, ref parameters);
					}
					return true;
				}
				catch(Exception ex)
				{
					if(debugMode)
					{
						MessageBox.Show(ex.Message);
					}
					if(debugExceptionsMode)
					{
						throw ex;
					}
					return false;
				}
			}

			/// <summary>
			/// Deletes the row that matches this record's ship_id. First it prepares one Delete
			/// audit entry for each audited column, whatever the change flags say. Those entries
			/// are written only after the delete has succeeded and been replicated.
			/// </summary>
			public bool Delete()
			{
				ClsAudit_actions auditAction;
				ClsAudit_logs auditLog;
				long logRecId=0;
				ArrayList auditLogs=new ArrayList();
				// The id is captured before the delete, so each audit entry points at the removed
				// row.
				logRecId=ship_id;
				if(audit)
				{
					if(audit_shipment)
					{
						if(audit_ship_id)
						{
							auditAction=new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='shipment' AND act_column_name='ship_id'", out auditAction);
							auditLog=new ClsAudit_logs();
							auditLog.log_act_key=auditAction.act_key;
							auditLog.log_act_type=ClsAudit_actions.Action_Types.Delete;
							auditLog.log_user_id=auditUserId;
							// A delete has no new value, so the entry stores an empty string.
							auditLog.log_new_value="";
							auditLog.log_time=DateTime.Now;
							auditLog.log_rec_id=logRecId;
							auditLogs.Add(auditLog);
						}
					}
				}
				if(audit)
				{
					if(audit_shipment)
					{
						if(audit_ship_date)
						{
							auditAction=new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='shipment' AND act_column_name='ship_date'", out auditAction);
							auditLog=new ClsAudit_logs();
							auditLog.log_act_key=auditAction.act_key;
							auditLog.log_act_type=ClsAudit_actions.Action_Types.Delete;
							auditLog.log_user_id=auditUserId;
							auditLog.log_new_value="";
							auditLog.log_time=DateTime.Now;
							auditLog.log_rec_id=logRecId;
							auditLogs.Add(auditLog);
						}
					}
				}
				if(audit)
				{
					if(audit_shipment)
					{
						if(audit_ship_destination)
						{
							auditAction=new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='shipment' AND act_column_name='ship_destination'", out auditAction);
							auditLog=new ClsAudit_logs();
							auditLog.log_act_key=auditAction.act_key;
							auditLog.log_act_type=ClsAudit_actions.Action_Types.Delete;
							auditLog.log_user_id=auditUserId;
							auditLog.log_new_value="";
							auditLog.log_time=DateTime.Now;
							auditLog.log_rec_id=logRecId;
							auditLogs.Add(auditLog);
						}
					}
				}
				if(audit)
				{
					if(audit_shipment)
					{
						if(audit_ship_supplier)
						{
							auditAction=new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='shipment' AND act_column_name='ship_supplier'", out auditAction);
							auditLog=new ClsAudit_logs();
							auditLog.log_act_key=auditAction.act_key;
							auditLog.log_act_type=ClsAudit_actions.Action_Types.Delete;
							auditLog.log_user_id=auditUserId;
							auditLog.log_new_value="";
							auditLog.log_time=DateTime.Now;
							auditLog.log_rec_id=logRecId;
							auditLogs.Add(auditLog);
						}
					}
				}
				if(audit)
				{
					if(audit_shipment)
					{
						if(audit_ship_cost)
						{
							auditAction=new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='shipment' AND act_column_name='ship_cost'", out auditAction);
							auditLog=new ClsAudit_logs();
							auditLog.log_act_key=auditAction.act_key;
							auditLog.log_act_type=ClsAudit_actions.Action_Types.Delete;
							auditLog.log_user_id=auditUserId;
							auditLog.log_new_value="";
							auditLog.log_time=DateTime.Now;
							auditLog.log_rec_id=logRecId;
							auditLogs.Add(auditLog);
						}
					}
				}
				// Builds WHERE ship_id='n' AND, then cuts the last five characters, which are the
				// trailing " AND ", leaving a single condition. For ship_id 42 the result is
				// DELETE FROM [shipment] WHERE ship_id='42'.
				string sqlCommandStr="DELETE FROM [shipment] WHERE ship_id='"+ship_id.ToString()+"' AND ";
				sqlCommandStr=sqlCommandStr.Substring(0,sqlCommandStr.Length-5);
				try
				{
					if(!sqlEngine.NonQueryCommand(sqlCommandStr))
					{
						throw new Exception("Error in Delete function");
					}
					// Only the flags are cleared; the fields and oldData still hold the deleted
					// row's values.
					ResetChangesFlags();
					if(ClsValdaren_db1.replicationActive)
					{
						if(replicationActive)
						{
							// Uses the same two-flag replication condition as Add and replays the
							// DELETE text.
							Replicate(sqlCommandStr);
						}
					}
					// Each entry already carries log_rec_id from before the delete, so nothing is
					// set here before writing.
					foreach(ClsAudit_logs auditLogForAction in auditLogs)
					{
						Application.DoEvents();
						auditLogForAction.Add();
					}
					return true;
				}
				catch(Exception ex)
				{
					if(debugMode)
					{
						MessageBox.Show(ex.Message);
					}
					if(debugExceptionsMode)
					{
						throw ex;
					}
					return false;
				}
			}

			/// <summary>
			/// Queues the DELETE instead of running it, followed by any replication commands and
			/// then the same audit entries that Delete builds. Unlike Delete, it leaves the change
			/// flags alone, executes nothing itself and does not call Application.DoEvents between
			/// audit commands.
			/// </summary>
			public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{
				ClsAudit_actions auditAction;
				ClsAudit_logs auditLog;
				long logRecId=0;
				ArrayList auditLogs=new ArrayList();
				logRecId=ship_id;
				if(audit)
				{
					if(audit_shipment)
					{
						if(audit_ship_id)
						{
							auditAction=new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='shipment' AND act_column_name='ship_id'", out auditAction);
							auditLog=new ClsAudit_logs();
							auditLog.log_act_key=auditAction.act_key;
							auditLog.log_act_type=ClsAudit_actions.Action_Types.Delete;
							auditLog.log_user_id=auditUserId;
							auditLog.log_new_value="";
							auditLog.log_time=DateTime.Now;
							auditLog.log_rec_id=logRecId;
							auditLogs.Add(auditLog);
						}
					}
				}
				if(audit)
				{
					if(audit_shipment)
					{
						if(audit_ship_date)
						{
							auditAction=new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='shipment' AND act_column_name='ship_date'", out auditAction);
							auditLog=new ClsAudit_logs();
							auditLog.log_act_key=auditAction.act_key;
							auditLog.log_act_type=ClsAudit_actions.Action_Types.Delete;
							auditLog.log_user_id=auditUserId;
							auditLog.log_new_value="";
							auditLog.log_time=DateTime.Now;
							auditLog.log_rec_id=logRecId;
							auditLogs.Add(auditLog);
						}
					}
				}
				if(audit)
				{
					if(audit_shipment)
					{
						if(audit_ship_destination)
						{
							auditAction=new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='shipment' AND act_column_name='ship_destination'", out auditAction);
							auditLog=new ClsAudit_logs();
							auditLog.log_act_key=auditAction.act_key;
							auditLog.log_act_type=ClsAudit_actions.Action_Types.Delete;
							auditLog.log_user_id=auditUserId;
							auditLog.log_new_value="";
							auditLog.log_time=DateTime.Now;
							auditLog.log_rec_id=logRecId;
							auditLogs.Add(auditLog);
						}
					}
				}
				if(audit)
				{
					if(audit_shipment)
					{
						if(audit_ship_supplier)
						{
							auditAction=new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='shipment' AND act_column_name='ship_supplier'", out auditAction);
							auditLog=new ClsAudit_logs();
							auditLog.log_act_key=auditAction.act_key;
							auditLog.log_act_type=ClsAudit_actions.Action_Types.Delete;
							auditLog.log_user_id=auditUserId;
							auditLog.log_new_value="";
							auditLog.log_time=DateTime.Now;
							auditLog.log_rec_id=logRecId;
							auditLogs.Add(auditLog);
						}
					}
				}
				if(audit)
				{
					if(audit_shipment)
					{
						if(audit_ship_cost)
						{
							auditAction=new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='shipment' AND act_column_name='ship_cost'", out auditAction);
							auditLog=new ClsAudit_logs();
							auditLog.log_act_key=auditAction.act_key;
							auditLog.log_act_type=ClsAudit_actions.Action_Types.Delete;
							auditLog.log_user_id=auditUserId;
							auditLog.log_new_value="";
							auditLog.log_time=DateTime.Now;
							auditLog.log_rec_id=logRecId;
							auditLogs.Add(auditLog);
						}
					}
				}
				string sqlCommandStr="DELETE FROM [shipment] WHERE ship_id='"+ship_id.ToString()+"' AND ";
				// The same trim as in Delete removes the trailing " AND ", leaving only the
				// ship_id condition.
				sqlCommandStr=sqlCommandStr.Substring(0,sqlCommandStr.Length-5);
				try
				{
					transactions.Add(sqlCommandStr);
					// An empty parameter list is added so parameters stays aligned with
					// transactions, even though the DELETE has no parameters.
					parameters.Add(new ArrayList());
					if(ClsValdaren_db1.replicationActive)
					{
						if(replicationActive)
						{
							// Replication commands are appended right after the DELETE, before the
							// audit commands.
							ReplicateSqlCommands(sqlCommandStr, ref transactions, ref parameters);
						}
					}
					foreach(ClsAudit_logs auditLogForAction in auditLogs)
					{
						// Each audit log queues its own insert into the same lists, in the order
						// the entries were prepared.
						auditLogForAction.AddSqlCommands(ref transactions, ref parameters);
					}
					return true;
				}
				catch(Exception ex)
				{
					if(debugMode)
					{
						MessageBox.Show(ex.Message);
					}
					if(debugExceptionsMode)
					{
						throw ex;
					}
					return false;
				}
			}
		}
	}
}
