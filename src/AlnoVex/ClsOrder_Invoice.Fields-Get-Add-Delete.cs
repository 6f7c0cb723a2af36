/*
 * Maps rows of the Order_Invoice table to ClsOrder_Invoice objects and writes them back, holding
 * the two long key columns OrderIn_order_id and OrderIn_Invoice_ID. The property setters raise
 * per-column change flags and mirror each value into oldData. The read methods build SELECT text,
 * copy each column from a SqlDataReader (DBNull becomes 0), then clear the flags so a loaded
 * object counts as unchanged. Add inserts only the flagged columns, and Delete removes rows by
 * order id; each has a *SqlCommands variant that queues the SQL and its parameter list on
 * caller-owned lists instead of running it. Failures are caught and shown when debugMode is set,
 * rethrown when debugExceptionsMode is set, and otherwise returned as false.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using GenericDBEngine; 
namespace AlnoVex 
{
	public static partial class ClsValdaren_db1 
	{
		public partial class ClsOrder_Invoice 
	{  
			#region Declarations
			/// <summary>
			/// Only read and written through BasicQueryString; the query methods below build their
			/// own SELECT text and do not use this field.
			/// </summary>
			private System.String basicQueryString = "SELECT * FROM [Order_Invoice]"; 
			/// <summary>
			/// Each entry is a complete SQL command handed to sqlEngine.DataExists by
			/// DependanciesExist; callers fill the list, and an empty list is treated as a
			/// dependency.
			/// </summary>
			public System.Collections.ArrayList relationshipChecks = new System.Collections.ArrayList();
			/// <summary>
			/// Raised by the property setter and cleared by ResetChangesFlags; Add and
			/// AddSqlCommands put a column into the INSERT only while its flag is true.
			/// </summary>
			private bool OrderIn_order_id_changed=false; 
			private bool OrderIn_Invoice_ID_changed=false; 
			/// <summary>
			/// Per-column audit switches, checked together with audit and audit_Order_Invoice
			/// before an audit log entry is built for that column; both start false.
			/// </summary>
			private bool audit_OrderIn_order_id = false;
			private bool audit_OrderIn_Invoice_ID = false;
			
			
			/// <summary>
			/// Tracks the last known value of each column: the setters write to it, and the loads
			/// and Add update it as well.
			/// </summary>
			private OldData oldData = new OldData();
			#endregion  
			
			#region  Constructors 
			
			public ClsOrder_Invoice(){}
						
			/// <summary>
			/// Assigns through the property, so the order-id change flag is raised and a later Add
			/// includes that column.
			/// </summary>
			public ClsOrder_Invoice(long OrderIn_order_id){ 
				this.OrderIn_order_id = OrderIn_order_id;
			}
			#endregion
			
			#region Checks
			///<summary>
			///Check all the related tables to see if there is any  dependency
			///</summary>
			///<param name="dependancyExists">true if there is any dependency</param>
			///<returns>false if an error occure check debugger</returns> 
			public bool DependanciesExist(out bool dependancyExists)
			{   
				// Starts true, so with an empty relationshipChecks the loop never runs and the
				// method returns true with a dependency reported.
				dependancyExists = true;
				
				try 
				{
					foreach (string sqlCommand in relationshipChecks)
         			{
					    // A failed DataExists call ends the scan with false, and dependancyExists
					    // then holds whatever that call left in it.
					    if (!sqlEngine.DataExists(sqlCommand, out dependancyExists))
                 		return false; 				
					        
						// Stops at the first command that finds data; the remaining checks are not
						// run.
						if(dependancyExists)
							return true;
					}

					// Reached only after every check found no data, so dependancyExists carries
					// the false from the last DataExists call.
					return true;
				} 
				catch(Exception ex)
				{ 				
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
				}
				// Reached after a caught exception when it was not rethrown; dependancyExists
				// keeps its last value.
				return false; 
			}
			#endregion
						
			#region Public Methods
			public override string ToString()
			{
				return "Order_Invoice";
			}
			#endregion
			
			#region Properties 
			public string BasicQueryString 
			{ 
				get{ 
						return basicQueryString;
				   } 
				set{ 
						basicQueryString = value;
				   } 
			} 
			/// <summary>
			/// The setter raises the change flag even when the new value equals the old one, so
			/// assigning the same value still puts the column into the next INSERT.
			/// </summary>
			public long OrderIn_order_id  
    		{ 
				get{ 
						return df_OrderIn_order_id;
				   } 
				set{ 
						df_OrderIn_order_id = value;
						oldData.OrderIn_order_id = value;
						OrderIn_order_id_changed = true; 
				   } 			
			} 
			public long OrderIn_Invoice_ID  
    		{ 
				get{ 
						return df_OrderIn_Invoice_ID;
				   } 
				set{ 
						df_OrderIn_Invoice_ID = value;
						oldData.OrderIn_Invoice_ID = value;
						OrderIn_Invoice_ID_changed = true; 
				   } 			
			} 
			#endregion
			
			#region Helping Functions
			/// <summary>
			/// Reset all changes flags to false
			/// </summary>
			public void ResetChangesFlags()
			{	
				OrderIn_order_id_changed = false;
				OrderIn_Invoice_ID_changed = false;
			}
	
			/// <summary>
			/// Reads a record from the DataReader
			/// </summary>
			/// <returns>True if reads succesfully, false if there is some error</returns>
			public bool GetRecord(System.Data.SqlClient.SqlDataReader dr, out ClsOrder_Invoice Order_Invoice)
			{
				Order_Invoice = new ClsOrder_Invoice();
				
				try
				{
					if(dr.Read())
					{   
						// A DBNull column becomes 0; any other value goes through ToString and
						// Convert.ToInt64, so a stored 42 arrives as "42" and then as 42L.
						if (!Convert.IsDBNull(dr["OrderIn_order_id"]))
						{
							Order_Invoice.OrderIn_order_id = Convert.ToInt64(dr["OrderIn_order_id"].ToString());
						}
						else
							Order_Invoice.OrderIn_order_id = 0;
							// Despite its indentation this runs after both branches; the setter
							// has already copied the value into oldData.
							Order_Invoice.oldData.OrderIn_order_id = Order_Invoice.OrderIn_order_id;
						if (!Convert.IsDBNull(dr["OrderIn_Invoice_ID"]))
						{
							Order_Invoice.OrderIn_Invoice_ID = Convert.ToInt64(dr["OrderIn_Invoice_ID"].ToString());
						}
						else
							Order_Invoice.OrderIn_Invoice_ID = 0;
							Order_Invoice.oldData.OrderIn_Invoice_ID = Order_Invoice.OrderIn_Invoice_ID;
				      // Clears the flags the setters raised while loading, so Add on this object
				      // writes nothing unless a property is changed afterwards.
				      Order_Invoice.ResetChangesFlags();    
					}
					else
				   	  Order_Invoice = null;
				
					// True also covers the no-row case, so callers must check the out value for
					// null to tell found from missing.
					return true;
				}
				catch(Exception ex)
				{ 				
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
				}
				// Reached only after a caught exception, so the out value is never a half-filled
				// object.
				Order_Invoice = null;
				return false;
			}
			/// <summary>
			/// Gets single record based on the provided condition
			/// </summary>
			/// <returns>True if the record retrieved succesfully, false if there is some error</returns> 
			public bool GetRecord(string condition, out ClsOrder_Invoice Order_Invoice)
			{
				string sqlCommand = "SELECT * FROM [Order_Invoice]"; 
				sqlCommand += " WHERE " + condition;
				
				Order_Invoice = new ClsOrder_Invoice();
				
				SqlEngine engine;
				System.Data.SqlClient.SqlDataReader dr; 
			
				try
				{  
				    engine = new SqlEngine(connectionString);
					// A failed ReadData is turned into an exception so that it takes the same
					// catch path as other errors and ends in false.
					if (!engine.ReadData(sqlCommand, out dr))
						throw new Exception("Error in Get function");

						if(dr.Read())
						{   
							if (!Convert.IsDBNull(dr["OrderIn_order_id"]))
							{
								Order_Invoice.OrderIn_order_id = Convert.ToInt64(dr["OrderIn_order_id"].ToString());
							}
							else
								Order_Invoice.OrderIn_order_id = 0;
								Order_Invoice.oldData.OrderIn_order_id = Order_Invoice.OrderIn_order_id;
							if (!Convert.IsDBNull(dr["OrderIn_Invoice_ID"]))
							{
								Order_Invoice.OrderIn_Invoice_ID = Convert.ToInt64(dr["OrderIn_Invoice_ID"].ToString());
							}
							else
								Order_Invoice.OrderIn_Invoice_ID = 0;
								Order_Invoice.oldData.OrderIn_Invoice_ID = Order_Invoice.OrderIn_Invoice_ID;
					Order_Invoice.ResetChangesFlags();    
						}
						else
						   Order_Invoice = null;
						dr.Close();
						return true;					
				}
				catch(Exception ex)
				{ 				
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
				}
				Order_Invoice = null;
				return false;
			}
			
			/// <summary>
			/// Gets a record based on this class primary keys
			/// </summary>
			/// <returns>True if the record retrieved succesfully, false if there is some error</returns>
			public bool GetRecord()
			{
				try
				{
					string whereClause = " WHERE ";
					// Builds " WHERE OrderIn_order_id='7' AND " for order id 7; the next line cuts
					// the last 5 characters (" AND "), leaving " WHERE OrderIn_order_id='7'".
					whereClause += "OrderIn_order_id='" + df_OrderIn_order_id.ToString() + "' AND ";
					whereClause = whereClause.Substring(0,whereClause.Length - 5); //removing the last AND
					string sqlCommand = "SELECT * FROM [Order_Invoice]" + whereClause;
				
					try
					{   SqlEngine engine;
						System.Data.SqlClient.SqlDataReader dr; 
					    engine = new SqlEngine(connectionString);
						if (!engine.ReadData(sqlCommand, out dr))
							throw new Exception("Error in Get function");
						 
						// If several rows share the order id, only the first one the reader
						// returns is copied.
						if(dr.Read())
						{   
							if (!Convert.IsDBNull(dr["OrderIn_order_id"]))
							{
								OrderIn_order_id = Convert.ToInt64(dr["OrderIn_order_id"].ToString());
							}
							else
								OrderIn_order_id = 0;
								oldData.OrderIn_order_id = OrderIn_order_id;
							if (!Convert.IsDBNull(dr["OrderIn_Invoice_ID"]))
							{
								OrderIn_Invoice_ID = Convert.ToInt64(dr["OrderIn_Invoice_ID"].ToString());
							}
							else
								OrderIn_Invoice_ID = 0;
								oldData.OrderIn_Invoice_ID = OrderIn_Invoice_ID;
							ResetChangesFlags();    
						}
						else 
						{
							// The reader is closed before the throw, because the throw skips the
							// Close call below.
							dr.Close();
							throw new Exception("Record not found");
						}
						
						dr.Close();
						
						return true;
					}
					catch(Exception ex)
					{ 				
						if (debugMode) MessageBox.Show(ex.Message);
						if (debugExceptionsMode) throw ex;
					}
					return false;
				}
				catch(Exception ex)
				{ 				
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
				}
				return false;
			}
			
			/// <summary>
			/// Gets a record based on this class primary keys
			/// </summary>
			/// <returns>True if the record retrieved succesfully, false if there is some error</returns>
			public bool GetRecord(out ClsOrder_Invoice Order_Invoice)
			{
				string whereClause = " WHERE ";
				whereClause += "OrderIn_order_id='" + df_OrderIn_order_id.ToString() + "' AND ";
				// The constructor raises the order-id flag, but ResetChangesFlags clears it again
				// once a row is read.
				Order_Invoice = new ClsOrder_Invoice(df_OrderIn_order_id); 
				
				whereClause = whereClause.Substring(0,whereClause.Length - 5); //removing the last AND
				string sqlCommand = "SELECT * FROM [Order_Invoice]" + whereClause;
				
				SqlEngine engine;
				System.Data.SqlClient.SqlDataReader dr;
				
				try
				{
					engine = new SqlEngine(connectionString);
					if (!engine.ReadData(sqlCommand, out dr))
						throw new Exception("Error in Get function");

					if(dr.Read())
					{   
						if (!Convert.IsDBNull(dr["OrderIn_order_id"]))
						{
							Order_Invoice.OrderIn_order_id = Convert.ToInt64(dr["OrderIn_order_id"].ToString());
						}
						else
							Order_Invoice.OrderIn_order_id = 0;
							Order_Invoice.oldData.OrderIn_order_id = Order_Invoice.OrderIn_order_id;
						if (!Convert.IsDBNull(dr["OrderIn_Invoice_ID"]))
						{
							Order_Invoice.OrderIn_Invoice_ID = Convert.ToInt64(dr["OrderIn_Invoice_ID"].ToString());
						}
						else
							Order_Invoice.OrderIn_Invoice_ID = 0;
							Order_Invoice.oldData.OrderIn_Invoice_ID = Order_Invoice.OrderIn_Invoice_ID;
						Order_Invoice.ResetChangesFlags();    
					}
					else
						Order_Invoice = null;
					
					dr.Close();
					
					return true;
				}
				catch(Exception ex)
				{ 				
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
				}
				Order_Invoice = null;
				return false;
			}
			
			/// <summary>
			/// Gets all records based on the provided condition
			/// </summary>
			/// <returns>True if the records retrieved succesfully, false if there is some error</returns>
			public bool GetRecords(string condition, out System.Collections.ArrayList Order_InvoiceRecords)
			{   
				Order_InvoiceRecords = new System.Collections.ArrayList();
				ClsOrder_Invoice Order_Invoice;
				string sqlCommand = "SELECT * FROM [Order_Invoice]";
				sqlCommand += " WHERE " + condition;
				System.Data.SqlClient.SqlDataReader dr;  
				try
				{
					if (!sqlEngine.ReadData(sqlCommand, out dr))
						throw new Exception("Error in Get function");

					while(dr.Read())
					{   
						// A fresh object for each row, so no list entry shares state with another;
						// each entry's flags are cleared before it is added.
						Order_Invoice = new ClsOrder_Invoice();
						
						if (!Convert.IsDBNull(dr["OrderIn_order_id"]))
						{
							Order_Invoice.OrderIn_order_id = Convert.ToInt64(dr["OrderIn_order_id"].ToString());
						}
						else
							Order_Invoice.OrderIn_order_id = 0;
							Order_Invoice.oldData.OrderIn_order_id = Order_Invoice.OrderIn_order_id;
						if (!Convert.IsDBNull(dr["OrderIn_Invoice_ID"]))
						{
							Order_Invoice.OrderIn_Invoice_ID = Convert.ToInt64(dr["OrderIn_Invoice_ID"].ToString());
						}
						else
							Order_Invoice.OrderIn_Invoice_ID = 0;
							Order_Invoice.oldData.OrderIn_Invoice_ID = Order_Invoice.OrderIn_Invoice_ID;
						Order_Invoice.ResetChangesFlags();    
				 		Order_InvoiceRecords.Add(Order_Invoice);
					}
					
					dr.Close();
					return true;
				}
				
				catch(Exception ex)
				{ 				
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
				}

				return false;
			}
			
			/// <summary>
			/// Gets all the records of the table
			/// </summary>
			/// <returns>True if this retrieved succesfully, false if there is some error</returns>
			public bool GetAll(out System.Collections.ArrayList Order_InvoiceRecords)
			{    
		 		Order_InvoiceRecords = new System.Collections.ArrayList();
				ClsOrder_Invoice Order_Invoice;
				string sqlCommand = "SELECT * FROM [Order_Invoice]";
				System.Data.SqlClient.SqlDataReader dr; 
				try
				{						
					if (!sqlEngine.ReadData(sqlCommand,out dr))
						throw new Exception("Error in Get function");

					while(dr.Read())
					{   
						Order_Invoice = new ClsOrder_Invoice();
						if (!Convert.IsDBNull(dr["OrderIn_order_id"]))
						{
							Order_Invoice.OrderIn_order_id = Convert.ToInt64(dr["OrderIn_order_id"].ToString());
						}
						else
							Order_Invoice.OrderIn_order_id = 0;
							Order_Invoice.oldData.OrderIn_order_id = Order_Invoice.OrderIn_order_id;
						if (!Convert.IsDBNull(dr["OrderIn_Invoice_ID"]))
						{
							Order_Invoice.OrderIn_Invoice_ID = Convert.ToInt64(dr["OrderIn_Invoice_ID"].ToString());
						}
						else
							Order_Invoice.OrderIn_Invoice_ID = 0;
							Order_Invoice.oldData.OrderIn_Invoice_ID = Order_Invoice.OrderIn_Invoice_ID;
						Order_Invoice.ResetChangesFlags();    
				 		Order_InvoiceRecords.Add(Order_Invoice);
					}
				
					dr.Close();
					
				   	return true;
				}catch(Exception ex)
				{ 				
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
				}
				return false;
			}
			
			/// <summary>
			/// Gets next record based on the colName comparing to cmpValue ex:ID > 2
			/// </summary>
			/// <returns>True if the record retrieved succesfully, false if there is some error</returns>
			public bool GetNext(string colName, string cmpValue, out ClsOrder_Invoice nextRecord)
			{
				return GetRecord(colName+">'"+(cmpValue ?? "").Replace("'", "''")+"' ORDER BY "+colName, out nextRecord); 
			}
			
			/// <summary>
			/// Gets next record based on the colName comparing to cmpValue ex:ID > 2 and a condition
			/// </summary>
			/// <returns>True if the record retrieved succesfully, false if there is some error</returns>
			public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsOrder_Invoice nextRecord)
			{
				return GetRecord(colName+">'"+(cmpValue ?? "").Replace("'", "''")+"' AND "+sqlCondition+" ORDER BY "+colName, out nextRecord); 
			}
			
			/// <summary>
			/// Gets previous record based on the colName comparing to cmpValue ex:ID &lt; 2
			/// </summary>
			/// <returns>True if the record retrieved succesfully, false if there is some error</returns>
			public bool GetPrevious(string colName, string cmpValue, out ClsOrder_Invoice prevRecord)
			{
				return GetRecord(colName+"<'"+(cmpValue ?? "").Replace("'", "''")+"' ORDER BY "+colName+" DESC", out prevRecord);
			}
				
			/// <summary>
			/// Gets previous record based on the colName comparing to cmpValue ex:ID &lt; 2 and a condition
			/// </summary>
			/// <returns>True if the record retrieved succesfully, false if there is some error</returns>
			public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsOrder_Invoice prevRecord)
			{
				return GetRecord(colName+"<'"+(cmpValue ?? "").Replace("'", "''")+"' AND "+sqlCondition+" ORDER BY "+colName+" DESC", out prevRecord);
			}
			
			/// <summary>
			/// Gets first record based on the sorting order in "colName" ex:ORDER BY lastname 
			/// </summary>
			/// <returns>True if this retrieved succesfully, false if there is some error</returns> 
			public bool GetFirst(string colName, out ClsOrder_Invoice firstRecord)
			{
				firstRecord = null;
				
				System.Data.SqlClient.SqlDataReader dr;
				if (!sqlEngine.ReadData("SELECT * FROM [Order_Invoice] ORDER BY "+colName, out dr))
					return false;				
				// GetRecord reads only the first row of the sorted result and leaves the reader
				// open; it is closed on the next line.
				if (!GetRecord(dr, out firstRecord))
					throw new Exception("Error in Get function");

				dr.Close();
				return true;
			}
			
			/// <summary>
			/// Gets first record based on the sorting order in "colName" ex:ORDER BY lastname 
			/// </summary> 
			/// <param name="colName">column the records are ordered by</param>
			/// <param name="sqlCondition">extra condition like an inner join</param>
			/// <returns>True if this retrieved succesfully, false if there is some error</returns> 
			public bool GetFirst(string colName, string sqlCondition, out ClsOrder_Invoice firstRecord)
			{
				firstRecord = null;
				
				System.Data.SqlClient.SqlDataReader dr;
				if (!sqlEngine.ReadData("SELECT * FROM [Order_Invoice] WHERE "+sqlCondition+" ORDER BY "+colName, out dr))
					return false;				
				if (!GetRecord(dr, out firstRecord))
					throw new Exception("Error in Get function");

				dr.Close();
				return true;
			}

			
			/// <summary>
			/// Gets last record based on the sorting order in "colName" ex:ORDER BY lastname 
			/// </summary>
			/// <returns>True if this retrieved succesfully, false if there is some error</returns>
			public bool GetLast(string colName, out ClsOrder_Invoice lastRecord)
			{
				lastRecord = null;
				
				System.Data.SqlClient.SqlDataReader dr;
				if (!sqlEngine.ReadData("SELECT * FROM [Order_Invoice] ORDER BY "+colName+" DESC", out dr))
					return false;				
				if (!GetRecord(dr, out lastRecord))
					throw new Exception("Error in Get function");

				dr.Close();
				return true;
			}
			
			/// <summary>
			/// Gets last record based on the sorting order in "colName" ex:ORDER BY lastname 
			/// </summary>
			/// <returns>True if this retrieved succesfully, false if there is some error</returns> 
			///<param name="colName">column the records are ordered by</param>
			///<param name="sqlCondition">extra condition like an inner join</param>
			public bool GetLast(string colName, string sqlCondition, out ClsOrder_Invoice lastRecord)
			{
				lastRecord = null;
				
				System.Data.SqlClient.SqlDataReader dr;
				if (!sqlEngine.ReadData("SELECT * FROM [Order_Invoice] WHERE "+sqlCondition+" ORDER BY "+colName+" DESC", out dr))
					return false;				
				if (!GetRecord(dr, out lastRecord))
					throw new Exception("Error in Get function");

				dr.Close();
				return true;
			}
		
			/// <summary>
			/// Add a new record to the table
			/// </summary>
			/// <returns>True if the record added succesfully, false if there is some error</returns>
			public bool Add()
			{	string sqlCommand;
				string sqlCommandFields="";
				string sqlCommandValues="";
				ClsAudit_actions actRecord;
				ClsAudit_logs logRecord;
				ArrayList auditRecords = new ArrayList();
				ArrayList parameters = new ArrayList();
				MemoryStream stream = new MemoryStream();
   						
				try
				{   
						
						if (OrderIn_order_id_changed)
						{
							sqlCommandFields += @"OrderIn_order_id,";
							sqlCommandValues += @"N'" + OrderIn_order_id.ToString() + @"',";
							if(OrderIn_order_id_changed)
							{
								if (audit)
								{
									if (audit_Order_Invoice)
									{
										if (audit_OrderIn_order_id)
										{
											actRecord = new ClsAudit_actions();
											// GetRecord replaces actRecord through its out
											// parameter; if no audit action row matches, actRecord
											// becomes null and reading act_key throws, which the
											// catch turns into false before any INSERT runs.
											actRecord.GetRecord("act_table_name='Order_Invoice' AND act_column_name='OrderIn_order_id'", out actRecord);
											logRecord = new ClsAudit_logs();
											logRecord.log_act_key = actRecord.act_key;
											logRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
											logRecord.log_new_value = OrderIn_order_id.ToString();
											logRecord.log_user_id = auditUserId;
											logRecord.log_time= System.DateTime.Now;
											auditRecords.Add(logRecord);
										}
									}
								}
							}

						}
						
						if (OrderIn_Invoice_ID_changed)
						{
							sqlCommandFields += @"OrderIn_Invoice_ID,";
							sqlCommandValues += @"N'" + OrderIn_Invoice_ID.ToString() + @"',";
							if(OrderIn_Invoice_ID_changed)
							{
								if (audit)
								{
									if (audit_Order_Invoice)
									{
										if (audit_OrderIn_Invoice_ID)
										{
											actRecord = new ClsAudit_actions();
											actRecord.GetRecord("act_table_name='Order_Invoice' AND act_column_name='OrderIn_Invoice_ID'", out actRecord);
											logRecord = new ClsAudit_logs();
											logRecord.log_act_key = actRecord.act_key;
											logRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
											logRecord.log_new_value = OrderIn_Invoice_ID.ToString();
											logRecord.log_user_id = auditUserId;
											logRecord.log_time= System.DateTime.Now;
											auditRecords.Add(logRecord);
										}
									}
								}
							}

						}
					// With no flagged columns nothing is written and no audit entries are kept,
					// yet the result is true.
					if(sqlCommandFields == "")
										   			return true;
					// Drops the trailing comma that each appended column and value leaves behind.
					sqlCommandFields = sqlCommandFields.Substring(0,sqlCommandFields.Length - 1);
					sqlCommandValues = sqlCommandValues.Substring(0,sqlCommandValues.Length - 1);
					sqlCommand = @"INSERT INTO [Order_Invoice] (" + sqlCommandFields; 
					sqlCommand += @") VALUES (" + sqlCommandValues + @")";

					// parameters is never filled in this method, so the plain
					// NonQueryCommand(sqlCommand) call is the branch taken.
					if (parameters.Count == 0)
					{
						if (!sqlEngine.NonQueryCommand(sqlCommand))
							throw new Exception("Error in Add function, can not execute sql statement");
					}
					else
						if (!sqlEngine.NonQueryCommand(sqlCommand, parameters))
							throw new Exception("Error in Add function, can not execute sql statement");
					
					// Only after a successful INSERT does the object take its values as saved; the
					// flags are cleared so that a repeated Add does nothing.
					oldData.OrderIn_order_id = OrderIn_order_id;
					oldData.OrderIn_Invoice_ID = OrderIn_Invoice_ID;
					ResetChangesFlags();

					// Replication runs only after the INSERT succeeded and only when both
					// replicationActive checks pass.
					if (ClsValdaren_db1.replicationActive)
						if (replicationActive)
							if (parameters.Count == 0)
								 Replicate(sqlCommand);
							else
						    Replicate(sqlCommand,parameters);
					// Audit entries are written only after the row exists, each stamped with the
					// order id as its record id; Application.DoEvents lets the UI message queue
					// run between writes.
					foreach(ClsAudit_logs record in auditRecords)
					{
						Application.DoEvents(); 
						record.log_rec_id = df_OrderIn_order_id;
						record.Add();
					}
						
					return true;
				} 
				catch(Exception ex)
				{ 				
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
				}
				return false;
			}
			
			/// <summary>
			/// Add a new sql command to transactions in order of the added command
			/// </summary>
			public bool AddSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
			{	string sqlCommand;
				string sqlCommandFields="";
				string sqlCommandValues="";
				ClsAudit_actions actRecord;
				ClsAudit_logs logRecord;
				ArrayList auditRecords = new ArrayList();
				ArrayList paramList = new ArrayList();
				MemoryStream stream = new MemoryStream();
   						
				try
				{   
						
						if (OrderIn_order_id_changed)
						{
							sqlCommandFields += @"OrderIn_order_id,";
							sqlCommandValues += @"N'" + OrderIn_order_id.ToString() + @"',";
							if(OrderIn_order_id_changed)
							{
								if (audit)
								{
									if (audit_Order_Invoice)
									{
										if (audit_OrderIn_order_id)
										{
											actRecord = new ClsAudit_actions();
											actRecord.GetRecord("act_table_name='Order_Invoice' AND act_column_name='OrderIn_order_id'", out actRecord);
											logRecord = new ClsAudit_logs();
											logRecord.log_act_key = actRecord.act_key;
											logRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
											logRecord.log_new_value = OrderIn_order_id.ToString();
											logRecord.log_user_id = auditUserId;
											logRecord.log_time= System.DateTime.Now;
											auditRecords.Add(logRecord);
										}
									}
								}
							}

						}
						
						if (OrderIn_Invoice_ID_changed)
						{
							sqlCommandFields += @"OrderIn_Invoice_ID,";
							sqlCommandValues += @"N'" + OrderIn_Invoice_ID.ToString() + @"',";
							if(OrderIn_Invoice_ID_changed)
							{
								if (audit)
								{
									if (audit_Order_Invoice)
									{
										if (audit_OrderIn_Invoice_ID)
										{
											actRecord = new ClsAudit_actions();
											actRecord.GetRecord("act_table_name='Order_Invoice' AND act_column_name='OrderIn_Invoice_ID'", out actRecord);
											logRecord = new ClsAudit_logs();
											logRecord.log_act_key = actRecord.act_key;
											logRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
											logRecord.log_new_value = OrderIn_Invoice_ID.ToString();
											logRecord.log_user_id = auditUserId;
											logRecord.log_time= System.DateTime.Now;
											auditRecords.Add(logRecord);
										}
									}
								}
							}

						}
					if(sqlCommandFields == "")
										   			return true;
					sqlCommandFields = sqlCommandFields.Substring(0,sqlCommandFields.Length - 1);
					sqlCommandValues = sqlCommandValues.Substring(0,sqlCommandValues.Length - 1);
					sqlCommand = @"INSERT INTO [Order_Invoice] (" + sqlCommandFields; 
					sqlCommand += @") VALUES (" + sqlCommandValues + @")";

					
						// Both lists receive one entry, even though paramList is empty, so the
						// pairing by index holds.
						transactions.Add(sqlCommand);
						parameters.Add(paramList);
					
					
					// oldData and the change flags are updated when the command is queued, not
					// when it runs, so a batch that later fails still leaves this object marked as
					// saved.
					oldData.OrderIn_order_id = OrderIn_order_id;
					oldData.OrderIn_Invoice_ID = OrderIn_Invoice_ID;
					ResetChangesFlags();

					// The replication commands are queued after the INSERT, so they come after it
					// in the list order.
					if (ClsValdaren_db1.replicationActive)
						if (replicationActive)
							if (paramList.Count == 0)
								 ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
							else
						    ReplicateSqlCommands(sqlCommand, paramList, ref transactions, ref parameters);
					// The audit inserts are queued last, after the row insert and any replication
					// commands.
					foreach(ClsAudit_logs record in auditRecords)
					{
						Application.DoEvents(); 
						record.log_rec_id = df_OrderIn_order_id;
						record.AddSqlCommands(ref transactions, ref parameters);
					}
						
					return true;
				} 
				catch(Exception ex)
				{ 				
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
				}
				return false;
			}
			
			/// <summary>
			/// Deletes a Order_Invoice record
			/// </summary>
			/// <returns> True if the record deleted succesfully, false if there is a problem</returns>
			public bool Delete()
			{   ClsAudit_actions actRecord;
				ClsAudit_logs logRecord;
				long recId=0;
				System.Collections.ArrayList auditRecords = new System.Collections.ArrayList();
				recId = OrderIn_order_id;
				
				if (audit)
				{
					if (audit_Order_Invoice)
					{
						if (audit_OrderIn_order_id)
						{
							actRecord = new ClsAudit_actions();
							actRecord.GetRecord("act_table_name='Order_Invoice' AND act_column_name='OrderIn_order_id'", out actRecord);
							logRecord = new ClsAudit_logs();
							logRecord.log_act_key = actRecord.act_key;
							logRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
							logRecord.log_user_id = auditUserId;
							logRecord.log_new_value = "";
							logRecord.log_time= System.DateTime.Now;
							// The log entries record the order id as their record id and an empty
							// new value, because the row is being removed.
							logRecord.log_rec_id = recId;
							auditRecords.Add(logRecord);
						}
					}
				}
				if (audit)
				{
					if (audit_Order_Invoice)
					{
						if (audit_OrderIn_Invoice_ID)
						{
							actRecord = new ClsAudit_actions();
							actRecord.GetRecord("act_table_name='Order_Invoice' AND act_column_name='OrderIn_Invoice_ID'", out actRecord);
							logRecord = new ClsAudit_logs();
							logRecord.log_act_key = actRecord.act_key;
							logRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
							logRecord.log_user_id = auditUserId;
							logRecord.log_new_value = "";
							logRecord.log_time= System.DateTime.Now;
							logRecord.log_rec_id = recId;
							auditRecords.Add(logRecord);
						}
					}
				}

				// " AND " is appended and then cut off by the 5-character Substring, leaving "...
				// WHERE OrderIn_order_id='7'" for order id 7.
				string  sqlCommand = "DELETE FROM [Order_Invoice] WHERE OrderIn_order_id='" + OrderIn_order_id.ToString() + "' AND ";
				sqlCommand = sqlCommand.Substring(0,sqlCommand.Length - 5);
				try
				{
					if (!sqlEngine.NonQueryCommand(sqlCommand))
						throw new Exception("Error in Delete function");
                	// Only the flags are cleared; the property values and oldData keep the deleted
                	// row's keys.
                	ResetChangesFlags();

					if (ClsValdaren_db1.replicationActive)
						if (replicationActive)
							Replicate(sqlCommand);
					// Audit entries are written only after the DELETE succeeded.
					foreach(ClsAudit_logs record in auditRecords)
					{
						Application.DoEvents(); 
						record.Add();
					}
				    return true;     
				}
				catch(Exception ex)
				{ 				
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
				}
    			return false; 
			}
			
			/// <summary>
			/// Add a new sql command to transactions in order of the added command
			/// </summary>
			/// <returns> True if the record deleted succesfully, false if there is a problem</returns>
			public bool DeleteSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
			{   ClsAudit_actions actRecord;
				ClsAudit_logs logRecord;
				long recId=0;
				System.Collections.ArrayList auditRecords = new System.Collections.ArrayList();
				recId = OrderIn_order_id;
				
				if (audit)
				{
					if (audit_Order_Invoice)
					{
						if (audit_OrderIn_order_id)
						{
							actRecord = new ClsAudit_actions();
							actRecord.GetRecord("act_table_name='Order_Invoice' AND act_column_name='OrderIn_order_id'", out actRecord);
							logRecord = new ClsAudit_logs();
							logRecord.log_act_key = actRecord.act_key;
							logRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
							logRecord.log_user_id = auditUserId;
							logRecord.log_new_value = "";
							logRecord.log_time= System.DateTime.Now;
							logRecord.log_rec_id = recId;
							auditRecords.Add(logRecord);
						}
					}
				}
				if (audit)
				{
					if (audit_Order_Invoice)
					{
						if (audit_OrderIn_Invoice_ID)
						{
							actRecord = new ClsAudit_actions();
							actRecord.GetRecord("act_table_name='Order_Invoice' AND act_column_name='OrderIn_Invoice_ID'", out actRecord);
							logRecord = new ClsAudit_logs();
							logRecord.log_act_key = actRecord.act_key;
							logRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
							logRecord.log_user_id = auditUserId;
							logRecord.log_new_value = "";
							logRecord.log_time= System.DateTime.Now;
							logRecord.log_rec_id = recId;
							auditRecords.Add(logRecord);
						}
					}
				}

				string sqlCommand = "DELETE FROM [Order_Invoice] WHERE OrderIn_order_id='" + OrderIn_order_id.ToString() + "' AND ";
				sqlCommand = sqlCommand.Substring(0,sqlCommand.Length-5);
				try
				{
					transactions.Add(sqlCommand);
					parameters.Add(new System.Collections.ArrayList());

						if (ClsValdaren_db1.replicationActive)
							if (replicationActive)
								ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
					foreach(ClsAudit_logs record in auditRecords)
						record.AddSqlCommands(ref transactions, ref parameters);
				    return true;     
				}
				catch(Exception ex)
				{ 				
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
				}
    			return false; 
			}
			#endregion
		}
	}
}
