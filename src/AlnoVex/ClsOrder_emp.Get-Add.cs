/*
 * Loads and inserts rows of the Order_emp table for the ClsOrder_emp record class. Every read path
 * maps a data reader row the same way. Key columns default to 0 on DBNull and the other columns to
 * null. Each value is copied into oldData, and ResetChangesFlags then clears the change flags, so
 * a freshly loaded record counts as unchanged. The navigation helpers build WHERE and ORDER BY
 * text and hand it to the condition or reader overloads of GetRecord. Add and AddSqlCommands
 * insert only the columns whose change flags are set, prepare audit entries per audited column and
 * refresh oldData; Add runs the INSERT at once, while AddSqlCommands queues it into lists the
 * caller owns.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using GenericDBEngine;
namespace AlnoVex
{
	/// @brief AlnoVex type data access layer module ClsValdaren_db1.
	/// @details
	///   Module for AlnoVex type C# programming language objects.
	///
	public static partial class ClsValdaren_db1
	{
		/// <summary>
		///   AlnoVex type ClsOrder_emp class.
		/// </summary>
		public partial class ClsOrder_emp
		{
			/// <summary>
			/// Reads at most one row from a reader the caller has already opened, and leaves the
			/// reader open for the caller to close. It returns true with a filled record, true with
			/// null when no row is left, and false with null when reading or parsing fails, unless
			/// debugExceptionsMode rethrows.
			/// </summary>
			public bool GetRecord(SqlDataReader dr, out ClsOrder_emp Order_emp)
			{ 
				Order_emp = new ClsOrder_emp();
				try
				{
					if(dr.Read()) 
					{
						// Each value is turned into text and parsed back, so a column whose text
						// does not parse as Int64 raises FormatException and ends in the catch.
						if (!Convert.IsDBNull(dr["Emp_id"]))
			            {
			            	Order_emp.Emp_id = Convert.ToInt64((dr["Emp_id"]).ToString());
			            }
			            else Order_emp.Emp_id = 0;
						// Copying each loaded value into oldData records what the database held,
						// so the snapshot matches the fields once ResetChangesFlags runs.
						Order_emp.oldData.Emp_id = Order_emp.Emp_id;
						if (!Convert.IsDBNull(dr["Order_id"]))
			            {
			            	Order_emp.Order_id = Convert.ToInt64((dr["Order_id"]).ToString());
			            }
			            else Order_emp.Order_id = 0;
						Order_emp.oldData.Order_id = Order_emp.Order_id;
						if (!Convert.IsDBNull(dr["col1"]))
			            {
			            	Order_emp.col1 = Convert.ToInt32((dr["col1"]).ToString());
			            }
			            else Order_emp.col1 = null;
						Order_emp.oldData.col1 = Order_emp.col1;
						if (!Convert.IsDBNull(dr["col2"]))
			            {
			            	Order_emp.col2 = Convert.ToDouble((dr["col2"]).ToString());
			            }
			            else Order_emp.col2 = null;
						Order_emp.oldData.col2 = Order_emp.col2;
						if (!Convert.IsDBNull(dr["col3"]))
			            {
			            	Order_emp.col3 = Convert.ToString((dr["col3"]).ToString());
			            }
			            else Order_emp.col3 = null;
						Order_emp.oldData.col3 = Order_emp.col3;
						Order_emp.ResetChangesFlags();
					}
					else Order_emp = null;
					return true;
				}
				catch(Exception exc)
				{
					// Exceptions are swallowed by default. debugMode only shows the message, and
					// only debugExceptionsMode lets the exception leave the method.
					if(debugMode) MessageBox.Show(exc.Message);
					if(debugExceptionsMode) throw exc;
				}
				// After a swallowed exception the out value is reset to null, so callers never
				// receive a half-filled record.
				Order_emp = null;
				return false;
			}
			/// <summary>
			/// Appends condition verbatim after WHERE; for example, "Emp_id=3" gives "SELECT * FROM
			/// [Order_emp] WHERE Emp_id=3". Only the first returned row is read, so when several
			/// rows match, the order the database returns them in decides which one is used.
			/// </summary>
			public bool GetRecord(string condition, out ClsOrder_emp Order_emp)
			{
				string sqlText =  "SELECT * FROM [Order_emp]";
				sqlText += " WHERE " + condition;
				Order_emp = new ClsOrder_emp();
				try
				{
					// Opens through a new SqlEngine built from connectionString, not through the
					// shared sqlEngine used by GetRecords and the GetFirst/GetLast family.
					SqlEngine sqlObject = new SqlEngine(connectionString);
					// A failed query is turned into an exception, so it takes the same catch path
					// as a parse error and yields false with a null record.
					if(!sqlObject.ReadData(sqlText, out SqlDataReader sdrReader)) throw new Exception("Error in Get function");
					if (sdrReader.Read()) 
					{
						if (!Convert.IsDBNull(sdrReader["Emp_id"]))
			            {
			            	Order_emp.Emp_id = Convert.ToInt64((sdrReader["Emp_id"]).ToString());
			            }
			            else Order_emp.Emp_id = 0;
						Order_emp.oldData.Emp_id = Order_emp.Emp_id;
						if (!Convert.IsDBNull(sdrReader["Order_id"]))
			            {
			            	Order_emp.Order_id = Convert.ToInt64((sdrReader["Order_id"]).ToString());
			            }
			            else Order_emp.Order_id = 0;
						Order_emp.oldData.Order_id = Order_emp.Order_id;
						if (!Convert.IsDBNull(sdrReader["col1"]))
			            {
			            	Order_emp.col1 = Convert.ToInt32((sdrReader["col1"]).ToString());
			            }
			            else Order_emp.col1 = null;
						Order_emp.oldData.col1 = Order_emp.col1;
						if (!Convert.IsDBNull(sdrReader["col2"]))
			            {
			            	Order_emp.col2 = Convert.ToDouble((sdrReader["col2"]).ToString());
			            }
			            else Order_emp.col2 = null;
						Order_emp.oldData.col2 = Order_emp.col2;
						if (!Convert.IsDBNull(sdrReader["col3"]))
			            {
			            	Order_emp.col3 = Convert.ToString((sdrReader["col3"]).ToString());
			            }
			            else Order_emp.col3 = null;
						Order_emp.oldData.col3 = Order_emp.col3;
						Order_emp.ResetChangesFlags();
					}
					else Order_emp = null;
					sdrReader.Close();
					return true;
				}
				catch(Exception exc)
				{
					if(debugMode) MessageBox.Show(exc.Message);
					if(debugExceptionsMode) throw exc;
				}
				Order_emp = null;
				return false;
			}
			/// <summary>
			/// Loads this instance itself from the key values df_Emp_id and df_Order_id,
			/// overwriting every field. Unlike the out overloads, a missing row is an error and
			/// gives false.
			/// </summary>
			public bool GetRecord() // get reocord by primary key
			{
				string condition;
				condition  =  " WHERE ";
				condition += "Emp_id='" + df_Emp_id + "' AND ";
				condition += "Order_id='" + df_Order_id + "' AND ";
				// Each key clause ends with " AND ", and the Substring drops those last five
				// characters. With df_Emp_id 3 and df_Order_id 7 the result is " WHERE Emp_id='3'
				// AND Order_id='7'".
				condition = condition.Substring(0,condition.Length - 5);
				string sqlText =  "SELECT * FROM [Order_emp]" + condition;
				try
				{
					SqlEngine sqlObject = new SqlEngine(connectionString);
					if(!sqlObject.ReadData(sqlText, out SqlDataReader sdrReader)) throw new Exception("Error in Get function");
					if (sdrReader.Read()) 
					{
						if (!Convert.IsDBNull(sdrReader["Emp_id"]))
			            {
			            	Emp_id = Convert.ToInt64((sdrReader["Emp_id"]).ToString());
			            }
			            else Emp_id = 0;
						oldData.Emp_id = Emp_id;
						if (!Convert.IsDBNull(sdrReader["Order_id"]))
			            {
			            	Order_id = Convert.ToInt64((sdrReader["Order_id"]).ToString());
			            }
			            else Order_id = 0;
						oldData.Order_id = Order_id;
						if (!Convert.IsDBNull(sdrReader["col1"]))
			            {
			            	col1 = Convert.ToInt32((sdrReader["col1"]).ToString());
			            }
			            else col1 = null;
						oldData.col1 = col1;
						if (!Convert.IsDBNull(sdrReader["col2"]))
			            {
			            	col2 = Convert.ToDouble((sdrReader["col2"]).ToString());
			            }
			            else col2 = null;
						oldData.col2 = col2;
						if (!Convert.IsDBNull(sdrReader["col3"]))
			            {
			            	col3 = Convert.ToString((sdrReader["col3"]).ToString());
			            }
			            else col3 = null;
						oldData.col3 = col3;
						ResetChangesFlags();
					}
					else
					{
						sdrReader.Close();
						// The not-found exception is thrown after the reader is closed. It reaches
						// the catch, so the method returns false (or rethrows under
						// debugExceptionsMode) and the fields keep their previous values.
						throw new Exception("Record not found");
					}
					sdrReader.Close();
					return true;
				}
				catch(Exception exc)
				{
					if(debugMode) MessageBox.Show(exc.Message);
					if(debugExceptionsMode) throw exc;
				}
				return false;
			}
			/// <summary>
			/// Runs the same key lookup as the parameterless overload, but fills a new instance and
			/// leaves this one unchanged. A missing row gives true with null, as in
			/// GetRecord(condition).
			/// </summary>
			public bool GetRecord(out ClsOrder_emp Order_emp) // get reocord by primary key
			{
				string condition;
				condition  =  " WHERE ";
				condition += "Emp_id='" + df_Emp_id + "' AND ";
				condition += "Order_id='" + df_Order_id + "' AND ";
				condition = condition.Substring(0,condition.Length - 5);
				// The new instance is built with the two key values first; if the row is found,
				// every field, keys included, is overwritten from the database.
				Order_emp = new ClsOrder_emp(df_Emp_id, df_Order_id);
				string sqlText =  "SELECT * FROM [Order_emp]" + condition;
				try
				{
					SqlEngine sqlObject = new SqlEngine(connectionString);
					if(!sqlObject.ReadData(sqlText, out SqlDataReader sdrReader)) throw new Exception("Error in Get function");
					if (sdrReader.Read()) 
					{
						if (!Convert.IsDBNull(sdrReader["Emp_id"]))
			            {
			            	Order_emp.Emp_id = Convert.ToInt64((sdrReader["Emp_id"]).ToString());
			            }
			            else Order_emp.Emp_id = 0;
						Order_emp.oldData.Emp_id = Order_emp.Emp_id;
						if (!Convert.IsDBNull(sdrReader["Order_id"]))
			            {
			            	Order_emp.Order_id = Convert.ToInt64((sdrReader["Order_id"]).ToString());
			            }
			            else Order_emp.Order_id = 0;
						Order_emp.oldData.Order_id = Order_emp.Order_id;
						if (!Convert.IsDBNull(sdrReader["col1"]))
			            {
			            	Order_emp.col1 = Convert.ToInt32((sdrReader["col1"]).ToString());
			            }
			            else Order_emp.col1 = null;
						Order_emp.oldData.col1 = Order_emp.col1;
						if (!Convert.IsDBNull(sdrReader["col2"]))
			            {
			            	Order_emp.col2 = Convert.ToDouble((sdrReader["col2"]).ToString());
			            }
			            else Order_emp.col2 = null;
						Order_emp.oldData.col2 = Order_emp.col2;
						if (!Convert.IsDBNull(sdrReader["col3"]))
			            {
			            	Order_emp.col3 = Convert.ToString((sdrReader["col3"]).ToString());
			            }
			            else Order_emp.col3 = null;
						Order_emp.oldData.col3 = Order_emp.col3;
						Order_emp.ResetChangesFlags();
					}
					else Order_emp = null;
					sdrReader.Close();
					return true;
				}
				catch(Exception exc)
				{
					if(debugMode) MessageBox.Show(exc.Message);
					if(debugExceptionsMode) throw exc;
				}
				Order_emp = null;
				return false;
			}
			/// <summary>
			/// Collects every row matching condition into an ArrayList of ClsOrder_emp. No match
			/// gives an empty list and true; a failure gives false, and any rows already added stay
			/// in the list.
			/// </summary>
			public bool GetRecords(string condition, out ArrayList Order_empRecords)
			{
				Order_empRecords = new ArrayList();
				ClsOrder_emp Order_emp;
				string sqlText =  "SELECT * FROM [Order_emp]";
				sqlText += " WHERE " + condition;
				try
				{
					// Uses the shared sqlEngine field rather than a new SqlEngine per call.
					if (!sqlEngine.ReadData(sqlText, out SqlDataReader sdrReader)) throw new Exception("Error in Get function");
					while(sdrReader.Read()) 
					{
						// A fresh object is needed per row because the list stores references;
						// reusing one instance would make every entry show the last row.
						Order_emp = new ClsOrder_emp();
						if (!Convert.IsDBNull(sdrReader["Emp_id"]))
			            {
			            	Order_emp.Emp_id = Convert.ToInt64((sdrReader["Emp_id"]).ToString());
			            }
			            else Order_emp.Emp_id = 0;
						Order_emp.oldData.Emp_id = Order_emp.Emp_id;
						if (!Convert.IsDBNull(sdrReader["Order_id"]))
			            {
			            	Order_emp.Order_id = Convert.ToInt64((sdrReader["Order_id"]).ToString());
			            }
			            else Order_emp.Order_id = 0;
						Order_emp.oldData.Order_id = Order_emp.Order_id;
						if (!Convert.IsDBNull(sdrReader["col1"]))
			            {
			            	Order_emp.col1 = Convert.ToInt32((sdrReader["col1"]).ToString());
			            }
			            else Order_emp.col1 = null;
						Order_emp.oldData.col1 = Order_emp.col1;
						if (!Convert.IsDBNull(sdrReader["col2"]))
			            {
			            	Order_emp.col2 = Convert.ToDouble((sdrReader["col2"]).ToString());
			            }
			            else Order_emp.col2 = null;
						Order_emp.oldData.col2 = Order_emp.col2;
						if (!Convert.IsDBNull(sdrReader["col3"]))
			            {
			            	Order_emp.col3 = Convert.ToString((sdrReader["col3"]).ToString());
			            }
			            else Order_emp.col3 = null;
						Order_emp.oldData.col3 = Order_emp.col3;
						Order_emp.ResetChangesFlags();
						// Records are added after ResetChangesFlags, so every list entry starts
						// with no pending changes.
						Order_empRecords.Add(Order_emp);
					}
					sdrReader.Close();
					return true;
				}
				catch(Exception exc)
				{
					if(debugMode) MessageBox.Show(exc.Message);
					if(debugExceptionsMode) throw exc;
				}
				return false;
			}
			/// <summary>
			/// Uses the same row mapping as GetRecords but with no WHERE clause, so the whole table
			/// is loaded into one in-memory list.
			/// </summary>
			public bool GetAll(out ArrayList Order_empRecords)
			{
				Order_empRecords = new ArrayList();
				ClsOrder_emp Order_emp;
				string sqlText =  "SELECT * FROM [Order_emp]";
				try
				{
					if (!sqlEngine.ReadData(sqlText, out SqlDataReader sdrReader)) throw new Exception("Error in Get function");
					while(sdrReader.Read()) 
					{
						Order_emp = new ClsOrder_emp();
						if (!Convert.IsDBNull(sdrReader["Emp_id"]))
			            {
			            	Order_emp.Emp_id = Convert.ToInt64((sdrReader["Emp_id"]).ToString());
			            }
			            else Order_emp.Emp_id = 0;
						Order_emp.oldData.Emp_id = Order_emp.Emp_id;
						if (!Convert.IsDBNull(sdrReader["Order_id"]))
			            {
			            	Order_emp.Order_id = Convert.ToInt64((sdrReader["Order_id"]).ToString());
			            }
			            else Order_emp.Order_id = 0;
						Order_emp.oldData.Order_id = Order_emp.Order_id;
						if (!Convert.IsDBNull(sdrReader["col1"]))
			            {
			            	Order_emp.col1 = Convert.ToInt32((sdrReader["col1"]).ToString());
			            }
			            else Order_emp.col1 = null;
						Order_emp.oldData.col1 = Order_emp.col1;
						if (!Convert.IsDBNull(sdrReader["col2"]))
			            {
			            	Order_emp.col2 = Convert.ToDouble((sdrReader["col2"]).ToString());
			            }
			            else Order_emp.col2 = null;
						Order_emp.oldData.col2 = Order_emp.col2;
						if (!Convert.IsDBNull(sdrReader["col3"]))
			            {
			            	Order_emp.col3 = Convert.ToString((sdrReader["col3"]).ToString());
			            }
			            else Order_emp.col3 = null;
						Order_emp.oldData.col3 = Order_emp.col3;
						Order_emp.ResetChangesFlags();
						Order_empRecords.Add(Order_emp);
					}
					sdrReader.Close();
					if (Order_empRecords.Count == 0) Order_emp = null;
					return true;
				}
				catch(Exception exc)
				{
					if(debugMode) MessageBox.Show(exc.Message);
					if(debugExceptionsMode) throw exc;
				}
				return false;
			}
			/// <summary>
			/// Finds the row whose colName value comes right after cmpValue: the condition
			/// colName&gt;'value' ORDER BY colName goes to GetRecord(condition), which keeps only
			/// the first row. Single quotes in cmpValue are doubled, so O'Neil becomes 'O''Neil'. A
			/// null cmpValue compares against ''. When no row follows, the result is true with
			/// null.
			/// </summary>
			public bool GetNext(string colName, string cmpValue, out ClsOrder_emp nextRecord)
			{
				return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
			}
			/// <summary>
			/// sqlCondition is joined with AND and no parentheses, and AND binds tighter than OR. A
			/// condition such as a=1 OR b=2 must therefore be passed in parentheses, or rows before
			/// cmpValue can match.
			/// </summary>
			public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsOrder_emp nextRecord)
			{
				return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
			}
			/// <summary>
			/// Mirrors GetNext: colName&lt;'value' sorted DESC, so the first row read holds the
			/// largest value below cmpValue.
			/// </summary>
			public bool GetPrevious(string colName, string cmpValue, out ClsOrder_emp prevRecord)
			{
				return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
			}
			public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsOrder_emp prevRecord)
			{
				return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
			}
			/// <summary>
			/// Opens the whole table sorted by colName and passes the reader to GetRecord(reader),
			/// which takes only the first row. There is no catch here: a failed ReadData returns
			/// false, while a read failure inside GetRecord becomes an exception that reaches the
			/// caller. An empty table gives true with null.
			/// </summary>
			public bool GetFirst(string colName, out ClsOrder_emp firstRecord)
			{
				firstRecord = null;
				if(!sqlEngine.ReadData("SELECT * FROM [Order_emp] ORDER BY " + colName, out SqlDataReader sdrReader)) return false;
				else
				{
					if(!GetRecord(sdrReader, out firstRecord)) throw new Exception("Error in Get function");
					sdrReader.Close();
					return true;
				}
			}
			/// <summary>
			/// Works like GetFirst, with sqlCondition placed in a WHERE clause before the ORDER BY.
			/// </summary>
			public bool GetFirst(string colName, string sqlCondition, out ClsOrder_emp firstRecord)
			{
				firstRecord = null;
				if(!sqlEngine.ReadData("SELECT * FROM [Order_emp] WHERE " + sqlCondition + " ORDER BY " + colName, out SqlDataReader sdrReader)) return false;
				else
				{
					if(!GetRecord(sdrReader, out firstRecord)) throw new Exception("Error in Get function");
					sdrReader.Close();
					return true;
				}
			}
			/// <summary>
			/// Sorting in descending order makes the first row read the last one by colName.
			/// </summary>
			public bool GetLast(string colName, out ClsOrder_emp lastRecord)
			{
				lastRecord = null;
				if(!sqlEngine.ReadData("SELECT * FROM [Order_emp] ORDER BY " + colName + " DESC", out SqlDataReader sdrReader)) return false;
				else
				{
					if(!GetRecord(sdrReader, out lastRecord)) throw new Exception("Error in Get function");
					sdrReader.Close();
					return true;
				}
			}
			/// <summary>
			/// Combines the WHERE filter of the conditional GetFirst with the descending sort of
			/// GetLast.
			/// </summary>
			public bool GetLast(string colName, string sqlCondition, out ClsOrder_emp lastRecord)
			{
				lastRecord = null;
				if(!sqlEngine.ReadData("SELECT * FROM [Order_emp] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out SqlDataReader sdrReader)) return false;
				else
				{
					if(!GetRecord(sdrReader, out lastRecord)) throw new Exception("Error in Get function");
					sdrReader.Close();
					return true;
				}
			}
			/// <summary>
			/// Inserts this record as a new row, writing only the columns whose change flag is set;
			/// with no flag set nothing runs and it returns true. Values are written as N'...'
			/// literals, so numeric keys travel as text. For example, Emp_id 5 and a null col1 give
			/// INSERT INTO [Order_emp] (Emp_id,col1) VALUES (N'5',NULL).
			/// </summary>
			public bool Add()
			{ 
				string sql;
				string sqlColNames = "", 
		      		   sqlColVals  = "";
			    ClsAudit_actions Audit_action;
			    ClsAudit_logs Audit_log;
			    ArrayList Audit_logs = new ArrayList();
				ArrayList sqlParameters = new ArrayList();
				try
				{ 
					if(Emp_id_changed) 
					{ 
						sqlColNames += "Emp_id,";
						sqlColVals += "N'" + Emp_id + "',";
						if(Emp_id_changed) 
						{
							// An audit entry needs three switches: the global audit flag, the
							// table flag audit_Order_emp and the per-column flag. Entries are only
							// prepared here and are saved after the INSERT succeeds, so a failed
							// insert writes no audit rows.
							if(audit)
							{
				            	if(audit_Order_emp)
			              		{
									if(audit_Emp_id)
								  	{
							  			Audit_action = new ClsAudit_actions();
							  			// The audit action is looked up by table and column name
							  			// on every call, and its act_key links the log entry to
							  			// that action.
							  			Audit_action.GetRecord("act_table_name='Order_emp' AND act_column_name='Emp_id'", out Audit_action);
							  			Audit_log = new ClsAudit_logs();
							  			Audit_log.log_act_key = Audit_action.act_key;
					         			Audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
							  			Audit_log.log_new_value = Emp_id.ToString();
							  			Audit_log.log_user_id = auditUserId;
							  			// Each entry takes its own DateTime.Now, so entries from
							  			// one Add can carry slightly different times.
							  			Audit_log.log_time = DateTime.Now;
							  			Audit_logs.Add(Audit_log);
							    	}
			              		}
		                	}
						}
					} 
					if(Order_id_changed) 
					{ 
						sqlColNames += "Order_id,";
						sqlColVals += "N'" + Order_id + "',";
						if(Order_id_changed) 
						{
							if(audit)
							{
				            	if(audit_Order_emp)
			              		{
									if(audit_Order_id)
								  	{
							  			Audit_action = new ClsAudit_actions();
							  			Audit_action.GetRecord("act_table_name='Order_emp' AND act_column_name='Order_id'", out Audit_action);
							  			Audit_log = new ClsAudit_logs();
							  			Audit_log.log_act_key = Audit_action.act_key;
					         			Audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
							  			Audit_log.log_new_value = Order_id.ToString();
							  			Audit_log.log_user_id = auditUserId;
							  			Audit_log.log_time = DateTime.Now;
							  			Audit_logs.Add(Audit_log);
							    	}
			              		}
		                	}
						}
					} 
					if(col1_changed) 
					{ 
						sqlColNames += "col1,";
						// A null col1 becomes the bare keyword NULL; any other value is quoted
						// like the keys.
						sqlColVals += col1 == null ? "NULL," : "N'" + col1 + "',";
						if(col1_changed) 
						{
							if(audit)
							{
				            	if(audit_Order_emp)
			              		{
									if(audit_col1)
								  	{
							  			Audit_action = new ClsAudit_actions();
							  			Audit_action.GetRecord("act_table_name='Order_emp' AND act_column_name='col1'", out Audit_action);
							  			Audit_log = new ClsAudit_logs();
							  			Audit_log.log_act_key = Audit_action.act_key;
					         			Audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
							  			// For a null col1, ToString on the empty nullable gives
							  			// "", so the audit entry records an empty new value.
							  			Audit_log.log_new_value = col1.ToString();
							  			Audit_log.log_user_id = auditUserId;
							  			Audit_log.log_time = DateTime.Now;
							  			Audit_logs.Add(Audit_log);
							    	}
			              		}
		                	}
						}
					} 
					if(col2_changed) 
					{ 
						sqlColNames += "col2,";
						// InvariantCulture keeps '.' as the decimal separator, so 2.5 is written
						// as N'2.5' whatever the current culture is.
						sqlColVals += col2 == null ? "NULL," : "N'" + col2.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
						if(col2_changed) 
						{
							if(audit)
							{
				            	if(audit_Order_emp)
			              		{
									if(audit_col2)
								  	{
							  			Audit_action = new ClsAudit_actions();
							  			Audit_action.GetRecord("act_table_name='Order_emp' AND act_column_name='col2'", out Audit_action);
							  			Audit_log = new ClsAudit_logs();
							  			Audit_log.log_act_key = Audit_action.act_key;
					         			Audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
							  			// The audit text uses col2.ToString() with the current
							  			// culture, so it can differ from the value written to the
							  			// table; for example, it reads 2,5 under a culture that
							  			// uses commas.
							  			Audit_log.log_new_value = col2.ToString();
							  			Audit_log.log_user_id = auditUserId;
							  			Audit_log.log_time = DateTime.Now;
							  			Audit_logs.Add(Audit_log);
							    	}
			              		}
		                	}
						}
					} 
					if(col3_changed) 
					{ 
						sqlColNames += "col3,";
						// Single quotes in col3 are doubled, so the text it's is stored through
						// the literal N'it''s'.
						sqlColVals += col3 == null ? "NULL," : "N'" + col3.Replace("'", "''") + "',";
						if(col3_changed) 
						{
							if(audit)
							{
				            	if(audit_Order_emp)
			              		{
									if(audit_col3)
								  	{
							  			Audit_action = new ClsAudit_actions();
							  			Audit_action.GetRecord("act_table_name='Order_emp' AND act_column_name='col3'", out Audit_action);
							  			Audit_log = new ClsAudit_logs();
							  			Audit_log.log_act_key = Audit_action.act_key;
					         			Audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
							  			Audit_log.log_new_value = col3 ?? "";
							  			Audit_log.log_user_id = auditUserId;
							  			Audit_log.log_time = DateTime.Now;
							  			Audit_logs.Add(Audit_log);
							    	}
			              		}
		                	}
						}
					} 
					if(sqlColNames == "") return true;
					// Both lists end with a comma, and dropping the last character of each leaves
					// well-formed lists.
					sqlColNames = sqlColNames.Substring(0, sqlColNames.Length-1);
					sqlColVals = sqlColVals.Substring(0, sqlColVals.Length-1);
					sql = "INSERT INTO [Order_emp] (" + sqlColNames + ") VALUES (" + sqlColVals + ")";
					if (sqlParameters.Count == 0)
					{
						if(!sqlEngine.NonQueryCommand(sql)) throw new Exception("Error in Add function, can not execute sql statement");
					}
					else if(!sqlEngine.NonQueryCommand(sql, sqlParameters)) throw new Exception("Error in Add function, can not execute sql statement");
					// After a successful insert the snapshot is refreshed and the flags are
					// cleared. Calling Add again at once finds nothing changed and returns true
					// without a second INSERT.
					oldData.Emp_id = Emp_id;
					oldData.Order_id = Order_id;
					oldData.col1 = col1;
					oldData.col2 = col2;
					oldData.col3 = col3;
					ResetChangesFlags();
					// The nested ifs replicate the statement text only when both replicationActive
					// checks are true.
					if(ClsValdaren_db1.replicationActive)
					if(replicationActive)
					if (sqlParameters.Count == 0)
						Replicate(sql);
					else
						Replicate(sql, sqlParameters);
					foreach(ClsAudit_logs log in Audit_logs)
					{
						// DoEvents lets the window process pending messages between audit writes.
						System.Windows.Forms.Application.DoEvents();
						// Every log entry gets df_Emp_id as its record id, whichever column it
						// audits.
						log.log_rec_id = df_Emp_id;
						log.Add();
					}
					return true;
				}
				catch(Exception exc)
				{
					if(debugMode) MessageBox.Show(exc.Message);
					if(debugExceptionsMode) throw exc;
				}
				return false;
			}

			/// <summary>
			/// Builds the same INSERT and audit entries as Add but runs nothing: the statement goes
			/// into transactions and its parameter list into parameters, for the caller to run as
			/// one batch. It also returns true when nothing changed, without adding any entries.
			/// </summary>
			public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{ 
				string sql;
				string sqlColNames = "", 
		      		   sqlColVals  = "";
			    ClsAudit_actions Audit_action;
			    ClsAudit_logs Audit_log;
			    ArrayList Audit_logs = new ArrayList();
				ArrayList sqlParameters = new ArrayList();
				try
				{ 
					if(Emp_id_changed) 
					{ 
						sqlColNames += "Emp_id,";
						sqlColVals += "N'" + Emp_id + "',";
						if(Emp_id_changed) 
						{
							if(audit)
							{
				            	if(audit_Order_emp)
			              		{
									if(audit_Emp_id)
								  	{
							  			Audit_action = new ClsAudit_actions();
							  			Audit_action.GetRecord("act_table_name='Order_emp' AND act_column_name='Emp_id'", out Audit_action);
							  			Audit_log = new ClsAudit_logs();
							  			Audit_log.log_act_key = Audit_action.act_key;
					         			Audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
							  			Audit_log.log_new_value = Emp_id.ToString();
							  			Audit_log.log_user_id = auditUserId;
							  			Audit_log.log_time = DateTime.Now;
							  			Audit_logs.Add(Audit_log);
							    	}
			              		}
		                	}
						}
					} 
					if(Order_id_changed) 
					{ 
						sqlColNames += "Order_id,";
						sqlColVals += "N'" + Order_id + "',";
						if(Order_id_changed) 
						{
							if(audit)
							{
				            	if(audit_Order_emp)
			              		{
									if(audit_Order_id)
								  	{
							  			Audit_action = new ClsAudit_actions();
							  			Audit_action.GetRecord("act_table_name='Order_emp' AND act_column_name='Order_id'", out Audit_action);
							  			Audit_log = new ClsAudit_logs();
							  			Audit_log.log_act_key = Audit_action.act_key;
					         			Audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
							  			Audit_log.log_new_value = Order_id.ToString();
							  			Audit_log.log_user_id = auditUserId;
							  			Audit_log.log_time = DateTime.Now;
							  			Audit_logs.Add(Audit_log);
							    	}
			              		}
		                	}
						}
					} 
					if(col1_changed) 
					{ 
						sqlColNames += "col1,";
						sqlColVals += col1 == null ? "NULL," : "N'" + col1 + "',";
						if(col1_changed) 
						{
							if(audit)
							{
				            	if(audit_Order_emp)
			              		{
									if(audit_col1)
								  	{
							  			Audit_action = new ClsAudit_actions();
							  			Audit_action.GetRecord("act_table_name='Order_emp' AND act_column_name='col1'", out Audit_action);
							  			Audit_log = new ClsAudit_logs();
							  			Audit_log.log_act_key = Audit_action.act_key;
					         			Audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
							  			Audit_log.log_new_value = col1.ToString();
							  			Audit_log.log_user_id = auditUserId;
							  			Audit_log.log_time = DateTime.Now;
							  			Audit_logs.Add(Audit_log);
							    	}
			              		}
		                	}
						}
					} 
					if(col2_changed) 
					{ 
						sqlColNames += "col2,";
						sqlColVals += col2 == null ? "NULL," : "N'" + col2.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
						if(col2_changed) 
						{
							if(audit)
							{
				            	if(audit_Order_emp)
			              		{
									if(audit_col2)
								  	{
							  			Audit_action = new ClsAudit_actions();
							  			Audit_action.GetRecord("act_table_name='Order_emp' AND act_column_name='col2'", out Audit_action);
							  			Audit_log = new ClsAudit_logs();
							  			Audit_log.log_act_key = Audit_action.act_key;
					         			Audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
							  			Audit_log.log_new_value = col2.ToString();
							  			Audit_log.log_user_id = auditUserId;
							  			Audit_log.log_time = DateTime.Now;
							  			Audit_logs.Add(Audit_log);
							    	}
			              		}
		                	}
						}
					} 
					if(col3_changed) 
					{ 
						sqlColNames += "col3,";
						sqlColVals += col3 == null ? "NULL," : "N'" + col3.Replace("'", "''") + "',";
						if(col3_changed) 
						{
							if(audit)
							{
				            	if(audit_Order_emp)
			              		{
									if(audit_col3)
								  	{
							  			Audit_action = new ClsAudit_actions();
							  			Audit_action.GetRecord("act_table_name='Order_emp' AND act_column_name='col3'", out Audit_action);
							  			Audit_log = new ClsAudit_logs();
							  			Audit_log.log_act_key = Audit_action.act_key;
					         			Audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
							  			Audit_log.log_new_value = col3 ?? "";
							  			Audit_log.log_user_id = auditUserId;
							  			Audit_log.log_time = DateTime.Now;
							  			Audit_logs.Add(Audit_log);
							    	}
			              		}
		                	}
						}
					} 
					if(sqlColNames == "") return true;
					sqlColNames = sqlColNames.Substring(0, sqlColNames.Length-1);
					sqlColVals = sqlColVals.Substring(0, sqlColVals.Length-1);
					sql = "INSERT INTO [Order_emp] (" + sqlColNames + ") VALUES (" + sqlColVals + ")";
					// transactions and parameters are parallel lists with one entry each per
					// statement, so the parameter list is added even when empty to keep the
					// indices aligned.
					transactions.Add(sql);
					parameters.Add(sqlParameters);
					// The snapshot and change flags are updated when the statement is queued, not
					// when the batch runs. If the caller's batch later fails, this record still
					// reports no pending changes.
					oldData.Emp_id = Emp_id;
					oldData.Order_id = Order_id;
					oldData.col1 = col1;
					oldData.col2 = col2;
					oldData.col3 = col3;
					ResetChangesFlags();
					// Replication statements are queued through ReplicateSqlCommands into the same
					// lists, after the INSERT.
					if(ClsValdaren_db1.replicationActive)
					if(replicationActive)
					if (sqlParameters.Count == 0)
						ReplicateSqlCommands(sql, ref transactions, ref parameters);
					else
						ReplicateSqlCommands(sql, sqlParameters, ref transactions, ref parameters);
					foreach(ClsAudit_logs log in Audit_logs)
					{
						System.Windows.Forms.Application.DoEvents();
						log.log_rec_id = df_Emp_id;
						// Audit inserts are appended after the data and replication statements, so
						// they come last in the batch.
						log.AddSqlCommands(ref transactions, ref parameters);
					}
					return true;
				}
				catch(Exception exc)
				{
					if(debugMode) MessageBox.Show(exc.Message);
					if(debugExceptionsMode) throw exc;
				}
				return false;
			}
		}
	}
}
