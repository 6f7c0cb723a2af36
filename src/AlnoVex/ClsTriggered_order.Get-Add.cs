/*
 * Loads rows of the triggered_order table into ClsTriggered_order objects and inserts an object
 * back as a new row. Every reader converts each column the same way: a DBNull becomes zero,
 * DateTime.MinValue or null, and any other value goes through its string form to the field's type.
 * Each loaded value is also copied into oldData before ResetChangesFlags runs. Add builds its
 * INSERT only from fields whose *_changed flag is set, collects audit log objects for audited
 * columns, and calls their Add only after the insert and any replication succeed. Errors are
 * caught and reported through debugMode and debugExceptionsMode.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using GenericDBEngine;

namespace AlnoVex
{
	public static partial class ClsValdaren_db1
	{
		public partial class ClsTriggered_order
		{
			/// <summary>
			/// Get record based on the given condition (first matching row in table).
			/// </summary>
			/// <param name = "condition">Given sql condition</param>
			/// <param name = "triggered_order">Returned record object</param>
			/// <returns>True if operation completed successfully</returns>
			public bool GetRecord(string condition, out ClsTriggered_order triggered_order)
			{
				// Reads the first row that matches a raw SQL condition into a new object. It
				// returns true with a null object when nothing matches, and false with a null
				// object when the query or a conversion fails.
				string sqlCommand = "SELECT * FROM [triggered_order]";
				// The condition is pasted as text after WHERE, so it can carry its own ORDER BY,
				// as GetNext and GetPrevious do, and it must be valid SQL for this table.
				sqlCommand += " WHERE " + condition;
				// Created before the query so the out parameter has a value on every path; it is
				// replaced by null when no row matches or an error occurs.
				triggered_order = new ClsTriggered_order();
				try
				{
					// Opens its own SqlEngine from connectionString, while GetRecords, GetAll,
					// GetFirst, GetLast and Add use the shared sqlEngine.
					SqlEngine sqlEngine = new SqlEngine(connectionString);
					// A false result from ReadData becomes an exception so the catch block below
					// handles it, and the method returns false.
					if(!sqlEngine.ReadData(sqlCommand, out SqlDataReader reader))
						throw new Exception("Error in Get function");
					// Only the first row is read and any further rows are ignored, so which row
					// wins depends on the ORDER BY inside the condition.
					if(reader.Read())
					{
						// Each value is turned into a string and then parsed, so the column's text
						// form must parse as the field's type; a DBNull gives 0 here.
						if(!Convert.IsDBNull(reader["order_id"]))
							triggered_order.order_id = Convert.ToInt64(reader["order_id"].ToString());
						else
							triggered_order.order_id = 0;
						// oldData keeps the value as loaded, so a later comparison with the live
						// field can tell whether the caller has changed it.
						triggered_order.oldData.order_id = triggered_order.order_id;
						if(!Convert.IsDBNull(reader["order_branch"]))
							triggered_order.order_branch = Convert.ToInt64(reader["order_branch"].ToString());
						else
							triggered_order.order_branch = 0;
						triggered_order.oldData.order_branch = triggered_order.order_branch;
						if(!Convert.IsDBNull(reader["order_sequential"]))
							triggered_order.order_sequential = Convert.ToInt64(reader["order_sequential"].ToString());
						else
							triggered_order.order_sequential = 0;
						triggered_order.oldData.order_sequential = triggered_order.order_sequential;
						if(!Convert.IsDBNull(reader["order_client"]))
							triggered_order.order_client = Convert.ToInt64(reader["order_client"].ToString());
						else
							triggered_order.order_client = 0;
						triggered_order.oldData.order_client = triggered_order.order_client;
						// order_status goes through Convert.ToInt16, so a stored value outside the
						// Int16 range throws and the whole call returns false.
						if(!Convert.IsDBNull(reader["order_status"]))
							triggered_order.order_status = Convert.ToInt16(reader["order_status"].ToString());
						else
							triggered_order.order_status = 0;
						triggered_order.oldData.order_status = triggered_order.order_status;
						// The date is read back from its string form with Convert.ToDateTime,
						// which parses under the current culture; a DBNull gives
						// DateTime.MinValue.
						if(!Convert.IsDBNull(reader["order_date"]))
							triggered_order.order_date = Convert.ToDateTime(reader["order_date"].ToString());
						else
							triggered_order.order_date = new DateTime();
						triggered_order.oldData.order_date = triggered_order.order_date;
						// Discount and price are parsed as doubles from their string form, so the
						// result depends on the current culture's decimal separator.
						if(!Convert.IsDBNull(reader["order_discount"]))
							triggered_order.order_discount = Convert.ToDouble(reader["order_discount"].ToString());
						else
							triggered_order.order_discount = 0;
						triggered_order.oldData.order_discount = triggered_order.order_discount;
						if(!Convert.IsDBNull(reader["order_price"]))
							triggered_order.order_price = Convert.ToDouble(reader["order_price"].ToString());
						else
							triggered_order.order_price = 0;
						triggered_order.oldData.order_price = triggered_order.order_price;
						// Modified_Rows is the one reference-typed field, so a DBNull leaves it
						// null rather than an empty string.
						if(!Convert.IsDBNull(reader["Modified_Rows"]))
							triggered_order.Modified_Rows = Convert.ToString(reader["Modified_Rows"].ToString());
						else
							triggered_order.Modified_Rows = null;
						triggered_order.oldData.Modified_Rows = triggered_order.Modified_Rows;
						// Runs only after every field and its oldData copy are set, so the loaded
						// object starts out matching the database row.
						triggered_order.ResetChangesFlags();
					}
					else	triggered_order = null;
					// Reached whether or not a row matched; callers must test the out object for
					// null to tell "found" from "not found", because both return true.
					reader.Close();
					return true;
					
				}
				catch(Exception e)
				{
					// With debugMode set the message is shown in a dialog. With
					// debugExceptionsMode set the exception is rethrown to the caller instead of
					// producing a false result.
					if(debugMode)	MessageBox.Show(e.Message);
					if(debugExceptionsMode)	throw(e);
				}

				// Only the catch path reaches this point, so a failed read never returns a partly
				// filled object.
				triggered_order = null;
				return false;
			}
			
			/// <summary>
			/// Get record object based on local primary key value.
			/// </summary>
			/// <returns>True if operation completed successfully</returns>
			public bool GetRecord()
			{
				// Reloads this object in place from the row whose order_branch and
				// order_sequential equal df_order_branch and df_order_sequential. Unlike the other
				// readers, a missing row counts as failure here and returns false.
				try
				{
					// The key condition is built with a trailing " AND " after each column and
					// then trimmed.
					string condition = " WHERE ";
					condition += "order_branch='" + df_order_branch + "' AND ";
					condition += "order_sequential='" + df_order_sequential + "' AND ";
					// Drops the last five characters, the final " AND ". For example, branch 3 and
					// sequential 7 give " WHERE order_branch='3' AND order_sequential='7'".
					condition = condition.Substring(0, condition.Length - 5);
					// The condition already starts with " WHERE ", so it is appended directly
					// rather than through GetRecord(condition).
					string sqlCommand = "SELECT * FROM [triggered_order]" + condition;
					try
					{
						SqlEngine sqlEngine = new SqlEngine(connectionString);
						if(!sqlEngine.ReadData(sqlCommand, out SqlDataReader reader))
							throw new Exception("Error in Get function");
						// On a match, the values are written into this instance's own fields and
						// their oldData copies, not into a new object.
						if(reader.Read())
						{
							if(!Convert.IsDBNull(reader["order_id"]))
								order_id = Convert.ToInt64(reader["order_id"].ToString());
							else
								order_id = 0;
							oldData.order_id = order_id;
							if(!Convert.IsDBNull(reader["order_branch"]))
								order_branch = Convert.ToInt64(reader["order_branch"].ToString());
							else
								order_branch = 0;
							oldData.order_branch = order_branch;
							if(!Convert.IsDBNull(reader["order_sequential"]))
								order_sequential = Convert.ToInt64(reader["order_sequential"].ToString());
							else
								order_sequential = 0;
							oldData.order_sequential = order_sequential;
							if(!Convert.IsDBNull(reader["order_client"]))
								order_client = Convert.ToInt64(reader["order_client"].ToString());
							else
								order_client = 0;
							oldData.order_client = order_client;
							if(!Convert.IsDBNull(reader["order_status"]))
								order_status = Convert.ToInt16(reader["order_status"].ToString());
							else
								order_status = 0;
							oldData.order_status = order_status;
							if(!Convert.IsDBNull(reader["order_date"]))
								order_date = Convert.ToDateTime(reader["order_date"].ToString());
							else
								order_date = new DateTime();
							oldData.order_date = order_date;
							if(!Convert.IsDBNull(reader["order_discount"]))
								order_discount = Convert.ToDouble(reader["order_discount"].ToString());
							else
								order_discount = 0;
							oldData.order_discount = order_discount;
							if(!Convert.IsDBNull(reader["order_price"]))
								order_price = Convert.ToDouble(reader["order_price"].ToString());
							else
								order_price = 0;
							oldData.order_price = order_price;
							if(!Convert.IsDBNull(reader["Modified_Rows"]))
								Modified_Rows = Convert.ToString(reader["Modified_Rows"].ToString());
							else
								Modified_Rows = null;
							oldData.Modified_Rows = Modified_Rows;
							ResetChangesFlags();
						}
						else { reader.Close(); throw new Exception("Record not found"); }
						reader.Close();
						return true;
						
					}
					catch(Exception e)
					{
						if(debugMode)	MessageBox.Show(e.Message);
						if(debugExceptionsMode)	throw(e);
					}
					// Reached when the inner catch swallows the exception; the fields may already
					// have been partly overwritten if a conversion failed midway.
					return false;
					
				}
				catch(Exception e)
				{
					// The outer catch receives exceptions that the inner catch rethrows when
					// debugExceptionsMode is set, and it applies the same debug handling again.
					if(debugMode)	MessageBox.Show(e.Message);
					if(debugExceptionsMode)	throw(e);
				}

				return false;
			}

			/// <summary>
			/// Get record based on local primary key value.
			/// </summary>
			/// <param name = "triggered_order">Returned record object</param>
			/// <returns>True if operation completed successfully</returns>
			public bool GetRecord(out ClsTriggered_order triggered_order)
			{
				// Uses the same df_ key condition as GetRecord(), trimmed the same way, but fills
				// a separate object and leaves this one untouched.
				string condition = " WHERE ";
				condition += "order_branch='" + df_order_branch + "' AND ";
				condition += "order_sequential='" + df_order_sequential + "' AND ";
				condition = condition.Substring(0, condition.Length - 5);
				// The new object is first built from the key values and then overwritten field by
				// field if a row matches.
				triggered_order = new ClsTriggered_order(df_order_branch, df_order_sequential);
				string sqlCommand = "SELECT * FROM [triggered_order]" + condition;
				try
				{
					SqlEngine sqlEngine = new SqlEngine(connectionString);
					if(!sqlEngine.ReadData(sqlCommand, out SqlDataReader reader))
						throw new Exception("Error in Get function");
					// When nothing matches, the out object becomes null and the method still
					// returns true, as in GetRecord(condition).
					if(reader.Read())
					{
						if(!Convert.IsDBNull(reader["order_id"]))
							triggered_order.order_id = Convert.ToInt64(reader["order_id"].ToString());
						else
							triggered_order.order_id = 0;
						triggered_order.oldData.order_id = triggered_order.order_id;
						if(!Convert.IsDBNull(reader["order_branch"]))
							triggered_order.order_branch = Convert.ToInt64(reader["order_branch"].ToString());
						else
							triggered_order.order_branch = 0;
						triggered_order.oldData.order_branch = triggered_order.order_branch;
						if(!Convert.IsDBNull(reader["order_sequential"]))
							triggered_order.order_sequential = Convert.ToInt64(reader["order_sequential"].ToString());
						else
							triggered_order.order_sequential = 0;
						triggered_order.oldData.order_sequential = triggered_order.order_sequential;
						if(!Convert.IsDBNull(reader["order_client"]))
							triggered_order.order_client = Convert.ToInt64(reader["order_client"].ToString());
						else
							triggered_order.order_client = 0;
						triggered_order.oldData.order_client = triggered_order.order_client;
						if(!Convert.IsDBNull(reader["order_status"]))
							triggered_order.order_status = Convert.ToInt16(reader["order_status"].ToString());
						else
							triggered_order.order_status = 0;
						triggered_order.oldData.order_status = triggered_order.order_status;
						if(!Convert.IsDBNull(reader["order_date"]))
							triggered_order.order_date = Convert.ToDateTime(reader["order_date"].ToString());
						else
							triggered_order.order_date = new DateTime();
						triggered_order.oldData.order_date = triggered_order.order_date;
						if(!Convert.IsDBNull(reader["order_discount"]))
							triggered_order.order_discount = Convert.ToDouble(reader["order_discount"].ToString());
						else
							triggered_order.order_discount = 0;
						triggered_order.oldData.order_discount = triggered_order.order_discount;
						if(!Convert.IsDBNull(reader["order_price"]))
							triggered_order.order_price = Convert.ToDouble(reader["order_price"].ToString());
						else
							triggered_order.order_price = 0;
						triggered_order.oldData.order_price = triggered_order.order_price;
						if(!Convert.IsDBNull(reader["Modified_Rows"]))
							triggered_order.Modified_Rows = Convert.ToString(reader["Modified_Rows"].ToString());
						else
							triggered_order.Modified_Rows = null;
						triggered_order.oldData.Modified_Rows = triggered_order.Modified_Rows;
						triggered_order.ResetChangesFlags();
					}
					else	triggered_order = null;
					// The reader is closed only on this success path.
					reader.Close();
					return true;
					
				}
				catch(Exception e)
				{
					if(debugMode)	MessageBox.Show(e.Message);
					if(debugExceptionsMode)	throw(e);
				}

				// Any failure replaces the partly filled object with null.
				triggered_order = null;
				return false;
			}
			
			/// <summary>
			/// Get many records based on the given condition.
			/// </summary>
			/// <param name = "condition">Given sql condition</param>
			/// <param name = "triggered_orderRecords">Collection of objects as returned value</param>
			/// <returns>True if operation completed successfully</returns>
			public bool GetRecords(string condition, out ArrayList triggered_orderRecords)
			{
				// Collects every row that matches a raw condition, one new object per row, in the
				// order the database returns them.
				triggered_orderRecords = new ArrayList();
				ClsTriggered_order triggered_order;
				string sqlCommand = "SELECT * FROM [triggered_order]";
				// As with GetRecord(condition), the text after WHERE may include an ORDER BY to
				// fix the list order.
				sqlCommand += " WHERE " + condition;

				try
				{
					// Uses the shared sqlEngine rather than opening a new one from
					// connectionString.
					if(!sqlEngine.ReadData(sqlCommand, out SqlDataReader reader))
						throw new Exception("Error in Get function");

					// Each row gets its own object, so entries in the list never share state.
					while(reader.Read())
					{
						triggered_order = new ClsTriggered_order();
						if(!Convert.IsDBNull(reader["order_id"]))
							triggered_order.order_id = Convert.ToInt64(reader["order_id"].ToString());
						else
							triggered_order.order_id = 0;
						triggered_order.oldData.order_id = triggered_order.order_id;
						if(!Convert.IsDBNull(reader["order_branch"]))
							triggered_order.order_branch = Convert.ToInt64(reader["order_branch"].ToString());
						else
							triggered_order.order_branch = 0;
						triggered_order.oldData.order_branch = triggered_order.order_branch;
						if(!Convert.IsDBNull(reader["order_sequential"]))
							triggered_order.order_sequential = Convert.ToInt64(reader["order_sequential"].ToString());
						else
							triggered_order.order_sequential = 0;
						triggered_order.oldData.order_sequential = triggered_order.order_sequential;
						if(!Convert.IsDBNull(reader["order_client"]))
							triggered_order.order_client = Convert.ToInt64(reader["order_client"].ToString());
						else
							triggered_order.order_client = 0;
						triggered_order.oldData.order_client = triggered_order.order_client;
						if(!Convert.IsDBNull(reader["order_status"]))
							triggered_order.order_status = Convert.ToInt16(reader["order_status"].ToString());
						else
							triggered_order.order_status = 0;
						triggered_order.oldData.order_status = triggered_order.order_status;
						if(!Convert.IsDBNull(reader["order_date"]))
							triggered_order.order_date = Convert.ToDateTime(reader["order_date"].ToString());
						else
							triggered_order.order_date = new DateTime();
						triggered_order.oldData.order_date = triggered_order.order_date;
						if(!Convert.IsDBNull(reader["order_discount"]))
							triggered_order.order_discount = Convert.ToDouble(reader["order_discount"].ToString());
						else
							triggered_order.order_discount = 0;
						triggered_order.oldData.order_discount = triggered_order.order_discount;
						if(!Convert.IsDBNull(reader["order_price"]))
							triggered_order.order_price = Convert.ToDouble(reader["order_price"].ToString());
						else
							triggered_order.order_price = 0;
						triggered_order.oldData.order_price = triggered_order.order_price;
						if(!Convert.IsDBNull(reader["Modified_Rows"]))
							triggered_order.Modified_Rows = Convert.ToString(reader["Modified_Rows"].ToString());
						else
							triggered_order.Modified_Rows = null;
						triggered_order.oldData.Modified_Rows = triggered_order.Modified_Rows;
						triggered_order.ResetChangesFlags();
						// An object is added only after all its fields are set, so a conversion
						// error on a row leaves that row out.
						triggered_orderRecords.Add(triggered_order);
					}
					reader.Close();
					// An empty result returns true with an empty list, not null.
					return true;
					
				}
				catch(Exception e)
				{
					if(debugMode)	MessageBox.Show(e.Message);
					if(debugExceptionsMode)	throw(e);
				}

				// On failure the list is returned with any rows read before the error, so callers
				// must check the boolean result before using it.
				return false;
			}

			/// <summary>
			/// Get all records from the table.
			/// </summary>
			/// <param name = "triggered_orderRecords">Collection of objects as returned value</param>
			/// <returns>True if operation completed successfully</returns>
			public bool GetAll(out ArrayList triggered_orderRecords)
			{
				// Reads every row of the table with no filter and no ORDER BY, so the row order is
				// whatever the database returns.
				triggered_orderRecords = new ArrayList();
				ClsTriggered_order triggered_order;
				string sqlCommand = "SELECT * FROM [triggered_order]";

				try
				{
					// A ReadData failure is turned into an exception for the catch block, as in
					// the other readers.
					if(!sqlEngine.ReadData(sqlCommand, out SqlDataReader reader))
						throw new Exception("Error in Get function");

					while(reader.Read())
					{
						// Conversion follows the same per-column rules as GetRecord, with a new
						// object for each row.
						triggered_order = new ClsTriggered_order();
						if(!Convert.IsDBNull(reader["order_id"]))
							triggered_order.order_id = Convert.ToInt64(reader["order_id"].ToString());
						else
							triggered_order.order_id = 0;
						triggered_order.oldData.order_id = triggered_order.order_id;
						if(!Convert.IsDBNull(reader["order_branch"]))
							triggered_order.order_branch = Convert.ToInt64(reader["order_branch"].ToString());
						else
							triggered_order.order_branch = 0;
						triggered_order.oldData.order_branch = triggered_order.order_branch;
						if(!Convert.IsDBNull(reader["order_sequential"]))
							triggered_order.order_sequential = Convert.ToInt64(reader["order_sequential"].ToString());
						else
							triggered_order.order_sequential = 0;
						triggered_order.oldData.order_sequential = triggered_order.order_sequential;
						if(!Convert.IsDBNull(reader["order_client"]))
							triggered_order.order_client = Convert.ToInt64(reader["order_client"].ToString());
						else
							triggered_order.order_client = 0;
						triggered_order.oldData.order_client = triggered_order.order_client;
						if(!Convert.IsDBNull(reader["order_status"]))
							triggered_order.order_status = Convert.ToInt16(reader["order_status"].ToString());
						else
							triggered_order.order_status = 0;
						triggered_order.oldData.order_status = triggered_order.order_status;
						if(!Convert.IsDBNull(reader["order_date"]))
							triggered_order.order_date = Convert.ToDateTime(reader["order_date"].ToString());
						else
							triggered_order.order_date = new DateTime();
						triggered_order.oldData.order_date = triggered_order.order_date;
						if(!Convert.IsDBNull(reader["order_discount"]))
							triggered_order.order_discount = Convert.ToDouble(reader["order_discount"].ToString());
						else
							triggered_order.order_discount = 0;
						triggered_order.oldData.order_discount = triggered_order.order_discount;
						if(!Convert.IsDBNull(reader["order_price"]))
							triggered_order.order_price = Convert.ToDouble(reader["order_price"].ToString());
						else
							triggered_order.order_price = 0;
						triggered_order.oldData.order_price = triggered_order.order_price;
						if(!Convert.IsDBNull(reader["Modified_Rows"]))
							triggered_order.Modified_Rows = Convert.ToString(reader["Modified_Rows"].ToString());
						else
							triggered_order.Modified_Rows = null;
						triggered_order.oldData.Modified_Rows = triggered_order.Modified_Rows;
						triggered_order.ResetChangesFlags();
						triggered_orderRecords.Add(triggered_order);
					}
					reader.Close();
                    if (triggered_orderRecords.Count == 0)
                        triggered_order = null;
					// An empty table still returns true; the out list is then empty, not null.
					return true;
					
				}
				catch(Exception e)
				{
					if(debugMode)	MessageBox.Show(e.Message);
					if(debugExceptionsMode)	throw(e);
				}
				
				// On failure the out list may hold the rows converted before the error.
				return false;
			}
			
			/// <summary>
			/// Get record with key value greater than the key of object based on the given condition (first matching row in table).
			/// </summary>
			/// <param name = "colName">Column for comparison</param>
			/// <param name = "cmpValue">Value for comparison</param>
			/// <param name = "nextRecord">Returned record object</param>
			/// <returns>True if operation completed successfully</returns>
			public bool GetNext(string colName, string cmpValue, out ClsTriggered_order nextRecord)
			{ 
				// Builds "colName>'value' ORDER BY colName" and lets GetRecord(condition) return
				// the first row. For colName "order_id" and cmpValue "42", the query is SELECT *
				// FROM [triggered_order] WHERE order_id>'42' ORDER BY order_id. Single quotes in
				// cmpValue are doubled, and a null cmpValue compares against ''.
				return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "'" + " ORDER BY " + colName, out nextRecord);
			}

			/// <summary>
			/// Get record with key value greater than the key of object based on the given condition (first matching row in table).
			/// </summary>
			/// <param name = "colName">Column for comparison</param>
			/// <param name = "cmpValue">Value for comparison</param>
			/// <param name = "sqlCondition">Given sql condition</param>
			/// <param name = "nextRecord">Returned record object</param>
			/// <returns>True if operation completed successfully</returns>
			public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsTriggered_order nextRecord)
			{ 
				// The extra condition is joined with AND and no parentheses, so a sqlCondition
				// that contains OR should be parenthesised by the caller to keep the comparison
				// applying to every branch.
				return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "'" + " AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
			}

			/// <summary>
			/// Get record with key value less than the key of object based on the given condition (first matching row in table).
			/// </summary>
			/// <param name = "colName">Column for comparison</param>
			/// <param name = "cmpValue">Value for comparison</param>
			/// <param name = "prevRecord">Returned record object</param>
			/// <returns>True if operation completed successfully</returns>
			public bool GetPrevious(string colName, string cmpValue, out ClsTriggered_order prevRecord)
			{ 
				// Mirrors GetNext with < and a descending sort, so the first row returned is the
				// nearest one below cmpValue.
				return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "'" + " ORDER BY " + colName + " DESC", out prevRecord);
			}

			/// <summary>
			/// Get record with key value less than the key of object based on the given condition (first matching row in table).
			/// </summary>
			/// <param name = "colName">Column for comparison</param>
			/// <param name = "cmpValue">Value for comparison</param>
			/// <param name = "sqlCondition">Given sql condition</param>
			/// <param name = "prevRecord">Returned record object</param>
			/// <returns>True if operation completed successfully</returns>
			public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsTriggered_order prevRecord)
			{ 
				// The extra condition is joined with AND and no parentheses, as in the
				// four-argument GetNext.
				return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "'" + " AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
			}

			/// <summary>
			/// Get first record in the table.
			/// </summary>
			/// <param name = "colName">Column for sorting </param>
			/// <param name = "firstRecord">Returned record object</param>
			/// <returns>True if operation completed successfully</returns>
			public bool GetFirst(string colName, out ClsTriggered_order firstRecord)
			{ 
				// The out parameter is set to null first because the early return below must leave
				// it assigned.
				firstRecord = null;
				// Sorts the whole table ascending by colName and hands the open reader to the
				// GetRecord overload that takes a reader. There is no try block here, so
				// exceptions reach the caller.
				if(!sqlEngine.ReadData("SELECT * FROM [triggered_order]" + " ORDER BY " + colName, out SqlDataReader reader))
					return false;
				// A false result from the reader overload is raised as an exception rather than
				// returned as false.
				if(!GetRecord(reader, out firstRecord))
					throw new Exception("Error in Get function");
				reader.Close();
				return true;
			}
			
			/// <summary>
			/// Get first record in the table based on the given condition.
			/// </summary>
			/// <param name = "colName">Column for sorting </param>
			/// <param name = "sqlCondition">Given sql condition</param>
			/// <param name = "firstRecord">Returned record object</param>
			/// <returns>True if operation completed successfully</returns>
			public bool GetFirst(string colName, string sqlCondition, out ClsTriggered_order firstRecord)
			{ 
				// Same as GetFirst(colName) except that sqlCondition is placed after WHERE before
				// the sort.
				firstRecord = null;
				if(!sqlEngine.ReadData("SELECT * FROM [triggered_order]" + " WHERE " + sqlCondition + " ORDER BY " + colName, out SqlDataReader reader))
					return false ;
				if(!GetRecord(reader, out firstRecord))
					throw new Exception("Error in Get function");
				reader.Close();
				return true;
			}

			/// <summary>
			/// Get last record in the table.
			/// </summary>
			/// <param name = "colName">Column for sorting </param>
			/// <param name = "lastRecord">Returned record object</param>
			/// <returns>True if operation completed successfully</returns>
			public bool GetLast(string colName, out ClsTriggered_order lastRecord)
			{ 
				lastRecord = null;
				// A descending sort makes the first row read the last one by colName.
				if(!sqlEngine.ReadData("SELECT * FROM [triggered_order]" + " ORDER BY " + colName + " DESC", out SqlDataReader reader))
					return false ;
				if(!GetRecord(reader, out lastRecord))
					throw new Exception("Error in Get function");
				reader.Close();
				return true;
			}
			
			/// <summary>
			/// Get last record in the table based on the given condition.
			/// </summary>
			/// <param name = "colName">Column for sorting </param>
			/// <param name = "sqlCondition">Given sql condition</param>
			/// <param name = "lastRecord">Returned record object</param>
			/// <returns>True if operation completed successfully</returns>
			public bool GetLast(string colName, string sqlCondition, out ClsTriggered_order lastRecord)
			{ 
				lastRecord = null;
				// Filters with sqlCondition and sorts descending, so the row read is the largest
				// colName value among the matches.
				if(!sqlEngine.ReadData("SELECT * FROM [triggered_order]" + " WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out SqlDataReader reader))
					return false ;
				if(!GetRecord(reader, out lastRecord))
					throw new Exception("Error in Get function");
				reader.Close();
				return true;
			}
			
			/// <summary>
			/// Adding object record to sql table.
			/// </summary>
			/// <returns>True if operation completed successfully</returns>
			public bool Add()
			{
				// Inserts this object as a new row using only the columns whose *_changed flag is
				// set; columns left out get the table's defaults. On success, oldData is set to
				// the current values, change flags are reset, replication may run, and the
				// collected audit logs are added.
				string sqlCommand;
				string sqlCols = "";
				string sqlVals = "";

				ClsAudit_actions clsAudit_actions;		// Used for auditing
				ClsAudit_logs clsAudit_logs;			// Used for auditing
				ArrayList auditAL = new ArrayList();	// Used for auditing
				// Passed to NonQueryCommand and Replicate only when it holds entries.
				ArrayList alCommands = new ArrayList();

				try
				{
					// Each column follows the same pattern: append its name to sqlCols and its
					// quoted value to sqlVals, then queue an audit log if auditing applies.
					if(order_id_changed)
					{
						sqlCols += "order_id,";
						// Every value is written as an N'...' string literal using ToString, so
						// order_id 42 becomes N'42', and SQL Server converts it to the column
						// type.
						sqlVals += "N'" + order_id + "',";
						// start auditing
						if((order_id_changed)
						&& (audit)
						&& (audit_triggered_order))
                        {
							// A log is queued only when the column changed and the audit,
							// audit_triggered_order and per-column audit flags are all set.
							if(audit_order_id)
                            {
                            clsAudit_actions = new ClsAudit_actions();
                            // Looks up the audit action row for this table and column, whose
                            // act_key ties the new log entry to that column.
                            clsAudit_actions.GetRecord("act_table_name='triggered_order' AND act_column_name='order_id'", out clsAudit_actions);
                            clsAudit_logs = new ClsAudit_logs();
                            clsAudit_logs.log_act_key = clsAudit_actions.act_key;
                            clsAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            clsAudit_logs.log_new_value = order_id.ToString();
                            clsAudit_logs.log_user_id = auditUserId;
                            clsAudit_logs.log_time = DateTime.Now;
                            // Logs are only collected here; they are added after the insert
                            // succeeds, so a failed insert leaves no audit entries.
                            auditAL.Add(clsAudit_logs);
                            }
						}
						// end auditing
					}
					if(order_branch_changed)
					{
						sqlCols += "order_branch,";
						sqlVals += "N'" + order_branch + "',";
						// start auditing
						if((order_branch_changed)
						&& (audit)
						&& (audit_triggered_order))
                        {
							if(audit_order_branch)
                            {
                            clsAudit_actions = new ClsAudit_actions();
                            clsAudit_actions.GetRecord("act_table_name='triggered_order' AND act_column_name='order_branch'", out clsAudit_actions);
                            clsAudit_logs = new ClsAudit_logs();
                            clsAudit_logs.log_act_key = clsAudit_actions.act_key;
                            clsAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            clsAudit_logs.log_new_value = order_branch.ToString();
                            clsAudit_logs.log_user_id = auditUserId;
                            clsAudit_logs.log_time = DateTime.Now;
                            auditAL.Add(clsAudit_logs);
                            }
						}
						// end auditing
					}
					if(order_sequential_changed)
					{
						sqlCols += "order_sequential,";
						sqlVals += "N'" + order_sequential + "',";
						// start auditing
						if((order_sequential_changed)
						&& (audit)
						&& (audit_triggered_order))
                        {
							if(audit_order_sequential)
                            {
                            clsAudit_actions = new ClsAudit_actions();
                            clsAudit_actions.GetRecord("act_table_name='triggered_order' AND act_column_name='order_sequential'", out clsAudit_actions);
                            clsAudit_logs = new ClsAudit_logs();
                            clsAudit_logs.log_act_key = clsAudit_actions.act_key;
                            clsAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            clsAudit_logs.log_new_value = order_sequential.ToString();
                            clsAudit_logs.log_user_id = auditUserId;
                            clsAudit_logs.log_time = DateTime.Now;
                            auditAL.Add(clsAudit_logs);
                            }
						}
						// end auditing
					}
					if(order_client_changed)
					{
						sqlCols += "order_client,";
						sqlVals += "N'" + order_client + "',";
						// start auditing
						if((order_client_changed)
						&& (audit)
						&& (audit_triggered_order))
                        {
							if(audit_order_client)
                            {
                            clsAudit_actions = new ClsAudit_actions();
                            clsAudit_actions.GetRecord("act_table_name='triggered_order' AND act_column_name='order_client'", out clsAudit_actions);
                            clsAudit_logs = new ClsAudit_logs();
                            clsAudit_logs.log_act_key = clsAudit_actions.act_key;
                            clsAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            clsAudit_logs.log_new_value = order_client.ToString();
                            clsAudit_logs.log_user_id = auditUserId;
                            clsAudit_logs.log_time = DateTime.Now;
                            auditAL.Add(clsAudit_logs);
                            }
						}
						// end auditing
					}
					if(order_status_changed)
					{
						sqlCols += "order_status,";
						sqlVals += "N'" + order_status + "',";
						// start auditing
						if((order_status_changed)
						&& (audit)
						&& (audit_triggered_order))
                        {
							if(audit_order_status)
                            {
                            clsAudit_actions = new ClsAudit_actions();
                            clsAudit_actions.GetRecord("act_table_name='triggered_order' AND act_column_name='order_status'", out clsAudit_actions);
                            clsAudit_logs = new ClsAudit_logs();
                            clsAudit_logs.log_act_key = clsAudit_actions.act_key;
                            clsAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            clsAudit_logs.log_new_value = order_status.ToString();
                            clsAudit_logs.log_user_id = auditUserId;
                            clsAudit_logs.log_time = DateTime.Now;
                            auditAL.Add(clsAudit_logs);
                            }
						}
						// end auditing
					}
					if(order_date_changed)
					{
						sqlCols += "order_date,";
						// The date goes through DateTime.ToString under the current culture, so
						// the database must be able to parse that text form.
						sqlVals += "N'" + order_date + "',";
						// start auditing
						if((order_date_changed)
						&& (audit)
						&& (audit_triggered_order))
                        {
							if(audit_order_date)
                            {
                            clsAudit_actions = new ClsAudit_actions();
                            clsAudit_actions.GetRecord("act_table_name='triggered_order' AND act_column_name='order_date'", out clsAudit_actions);
                            clsAudit_logs = new ClsAudit_logs();
                            clsAudit_logs.log_act_key = clsAudit_actions.act_key;
                            clsAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            clsAudit_logs.log_new_value = order_date.ToString();
                            clsAudit_logs.log_user_id = auditUserId;
                            clsAudit_logs.log_time = DateTime.Now;
                            auditAL.Add(clsAudit_logs);
                            }
						}
						// end auditing
					}
					if(order_discount_changed)
					{
						sqlCols += "order_discount,";
						// A double is formatted with the current culture, so 0.5 becomes N'0.5' or
						// N'0,5' depending on the culture's decimal separator.
						sqlVals += "N'" + order_discount + "',";
						// start auditing
						if((order_discount_changed)
						&& (audit)
						&& (audit_triggered_order))
                        {
							if(audit_order_discount)
                            {
                            clsAudit_actions = new ClsAudit_actions();
                            clsAudit_actions.GetRecord("act_table_name='triggered_order' AND act_column_name='order_discount'", out clsAudit_actions);
                            clsAudit_logs = new ClsAudit_logs();
                            clsAudit_logs.log_act_key = clsAudit_actions.act_key;
                            clsAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            clsAudit_logs.log_new_value = order_discount.ToString();
                            clsAudit_logs.log_user_id = auditUserId;
                            clsAudit_logs.log_time = DateTime.Now;
                            auditAL.Add(clsAudit_logs);
                            }
						}
						// end auditing
					}
					if(order_price_changed)
					{
						sqlCols += "order_price,";
						sqlVals += "N'" + order_price + "',";
						// start auditing
						if((order_price_changed)
						&& (audit)
						&& (audit_triggered_order))
                        {
							if(audit_order_price)
                            {
                            clsAudit_actions = new ClsAudit_actions();
                            clsAudit_actions.GetRecord("act_table_name='triggered_order' AND act_column_name='order_price'", out clsAudit_actions);
                            clsAudit_logs = new ClsAudit_logs();
                            clsAudit_logs.log_act_key = clsAudit_actions.act_key;
                            clsAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            clsAudit_logs.log_new_value = order_price.ToString();
                            clsAudit_logs.log_user_id = auditUserId;
                            clsAudit_logs.log_time = DateTime.Now;
                            auditAL.Add(clsAudit_logs);
                            }
						}
						// end auditing
					}
					if(Modified_Rows_changed)
					{
						sqlCols += "Modified_Rows,";
						// Single quotes are doubled, so O'Neil is sent as N'O''Neil'. A null
						// Modified_Rows gives N'' and stores an empty string, not NULL.
						sqlVals += "N'" + Modified_Rows?.Replace("'", "''") + "',";
						// start auditing
						if((Modified_Rows_changed)
						&& (audit)
						&& (audit_triggered_order))
                        {
							if(audit_Modified_Rows)
                            {
                            clsAudit_actions = new ClsAudit_actions();
                            clsAudit_actions.GetRecord("act_table_name='triggered_order' AND act_column_name='Modified_Rows'", out clsAudit_actions);
                            clsAudit_logs = new ClsAudit_logs();
                            clsAudit_logs.log_act_key = clsAudit_actions.act_key;
                            clsAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            // A null value is logged as an empty string.
                            clsAudit_logs.log_new_value = Modified_Rows ?? "";
                            clsAudit_logs.log_user_id = auditUserId;
                            clsAudit_logs.log_time = DateTime.Now;
                            auditAL.Add(clsAudit_logs);
                            }
						}
						// end auditing
					}
					// When no change flag is set there is nothing to insert, so it returns true
					// without touching the database, oldData, or the flags.
					if(sqlCols == "")
						return true;
					// Removes the trailing commas, so "order_branch,order_sequential," becomes
					// "order_branch,order_sequential".
					sqlCols = sqlCols.Substring(0, sqlCols.Length - 1);
					sqlVals = sqlVals.Substring(0, sqlVals.Length - 1);
					// For example, with only branch 3 and sequential 7 changed, the statement is
					// INSERT INTO [triggered_order] (order_branch,order_sequential) VALUES
					// (N'3',N'7').
					sqlCommand = "INSERT INTO [triggered_order] (" + sqlCols + ") VALUES (" + sqlVals + ")";

					// NonQueryCommand is given the extra command list only when it has entries;
					// otherwise it receives the insert alone.
					if(alCommands.Count == 0)
					{
						if(!sqlEngine.NonQueryCommand(sqlCommand))
							throw new Exception("Error in Add function, can not execute sql statement");
					}
					else
					{
						if(!sqlEngine.NonQueryCommand(sqlCommand, alCommands))
							throw new Exception("Error in Add function, can not execute sql statement");
					}
					// Runs only after a successful insert. oldData is brought in line with the
					// stored values before the flags are reset, so a later save sees no pending
					// changes.
					oldData.order_id = order_id;
					oldData.order_branch = order_branch;
					oldData.order_sequential = order_sequential;
					oldData.order_client = order_client;
					oldData.order_status = order_status;
					oldData.order_date = order_date;
					oldData.order_discount = order_discount;
					oldData.order_price = order_price;
					oldData.Modified_Rows = Modified_Rows;
					ResetChangesFlags();
					// Start Replicate
					if(ClsValdaren_db1.replicationActive)
						if(replicationActive)
							if(alCommands.Count == 0)
								Replicate(sqlCommand);
							else
								Replicate(sqlCommand, alCommands);
					// End Replicate
					foreach(ClsAudit_logs al in auditAL)
						al.Add();
					// By this point the same statement has been passed to Replicate when both
					// replicationActive checks hold, and the Add of each queued audit log has been
					// called.
					return true;
					
				}
				catch(Exception e)
				{
					// Any exception, including a failed insert, lands here. Audit logs are not
					// added and the change flags stay as they were, so the caller can call Add
					// again.
					if(debugMode)
						MessageBox.Show(e.Message);
					if(debugExceptionsMode)
						throw(e);
				}

				// Only reached through the catch block when debugExceptionsMode does not rethrow.
				return false;
			}
		}
	}
}
