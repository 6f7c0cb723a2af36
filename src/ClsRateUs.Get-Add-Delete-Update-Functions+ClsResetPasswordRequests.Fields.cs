/*
 * Maps rows of the RateUs table to ClsRateUs objects and writes their changes back as SQL text; it
 * also declares the fields, change flags and property setters of ClsResetPasswordRequests. The
 * read methods build a SELECT, walk the SqlDataReader, and copy each column into both the live
 * value and the oldData snapshot before clearing the change flags. Add, Update and Delete build
 * INSERT, UPDATE or DELETE text from whichever change flags are set and run it through sqlEngine.
 * They then refresh the snapshot, clear the flags, and replicate the statement when both
 * ClsFenmevik.replicationActive and ClsRateUs.replicationActive are true. The methods ending in
 * SqlCommands only queue the same statements into the parallel transactions and parameters lists
 * instead of running them.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GenericDBEngine;



    public static partial class ClsFenmevik
    {
		public partial class ClsRateUs
		{
			/// <summary>
			/// A class-wide switch, not a per-object one. Replication from Add, Update, Delete and
			/// their SqlCommands variants happens only when both this flag and
			/// ClsFenmevik.replicationActive are true.
			/// </summary>
			public static bool replicationActive = true; 
			
			
			/// <summary>
			/// Each property returns the literal name of the RateUs column it is named after. These
			/// are the same names the Get methods read and the Add and Update methods write.
			/// </summary>
			public static class Column_Names 
			{
				public static string ru_id { get { return "ru_id"; } }
				public static string ru_w_user_id { get { return "ru_w_user_id"; } }
				public static string ru_rate { get { return "ru_rate"; } }
				public static string ru_comment { get { return "ru_comment"; } }
				public static string ru_date { get { return "ru_date"; } }
			}

			/// <summary>
			/// Holds the last values read from or written to the database for one record. The Get
			/// methods fill it row by row, and Add and Update overwrite it after a successful save.
			/// </summary>
			[Serializable()]
			private class OldData
			{
				public long ru_id = 0;
				public long ru_w_user_id = 0;
				public short ru_rate = 0;
				public string ru_comment = null;
				public DateTime ru_date = DateTime.MinValue;
			}

			  
			/// <summary>
			/// The condition is pasted after WHERE as raw SQL text, so the caller must supply a
			/// complete, already-quoted predicate. A query that matches nothing still returns true,
			/// with an empty list.
			/// </summary>
			public bool GetRecords(string condition, out ArrayList RateUsRecords)
            {
			    RateUsRecords = new ArrayList();
				ClsRateUs RateUs;
			    string sql_string = "SELECT * FROM [RateUs]";
			    sql_string += " WHERE " + condition;
				SqlDataReader dr;
			    try
			    {
					// A false result from ReadData is turned into an exception so that it lands in
					// the same catch as any other failure. The caller then sees false.
					if (!sqlEngine.ReadData(sql_string, out dr))
				        throw new Exception("Error in Get function");
			        while (dr.Read())
			        {
					    RateUs = new ClsRateUs();
						// A NULL column becomes the field's default: 0 for numbers, null for the
						// comment and DateTime.MinValue for the date. Non-null values are parsed
						// back from their string form.
						if (!Convert.IsDBNull(dr["ru_id"]))
						{
						    RateUs.ru_id = Convert.ToInt64(dr["ru_id"].ToString());
						}
						else
							RateUs.ru_id = 0;
					        
						// The snapshot is filled with the same value as the live field. This means
						// a freshly read record starts out with no difference from oldData.
						RateUs.oldData.ru_id = RateUs.ru_id;
						if (!Convert.IsDBNull(dr["ru_w_user_id"]))
						{
						    RateUs.ru_w_user_id = Convert.ToInt64(dr["ru_w_user_id"].ToString());
						}
						else
							RateUs.ru_w_user_id = 0;
					        
						RateUs.oldData.ru_w_user_id = RateUs.ru_w_user_id;
						if (!Convert.IsDBNull(dr["ru_rate"]))
						{
						    RateUs.ru_rate = Convert.ToInt16(dr["ru_rate"].ToString());
						}
						else
							RateUs.ru_rate = 0;
					        
						RateUs.oldData.ru_rate = RateUs.ru_rate;
						if (!Convert.IsDBNull(dr["ru_comment"]))
						{
						    RateUs.ru_comment = Convert.ToString(dr["ru_comment"].ToString());
						}
						else
							RateUs.ru_comment = null;
					        
						RateUs.oldData.ru_comment = RateUs.ru_comment;
						if (!Convert.IsDBNull(dr["ru_date"]))
						{
						    RateUs.ru_date = Convert.ToDateTime(dr["ru_date"].ToString());
						}
						else
							RateUs.ru_date = DateTime.MinValue;
					        
						RateUs.oldData.ru_date = RateUs.ru_date;
						  
						// The flags are cleared last, because loading the row is not a user
						// change, and a later Add or Update must write only fields set after this
						// point.
						RateUs.ResetChangesFlags();
					    RateUsRecords.Add(RateUs);
			        }
					// The reader is closed only on the success path. The catch block does not
					// close it.
					dr.Close();
					return true;
			    }
			    catch (Exception Ex)
			    {
				    // Failure handling used throughout: in debugMode the message is shown in a
				    // MessageBox; in debugExceptionsMode the exception is rethrown; otherwise the
				    // method returns false.
				    if (debugMode)
					    MessageBox.Show(Ex.Message);
				    if(debugExceptionsMode) throw Ex;
				    return false;
			    }
            }
                
			/// <summary>
			/// Same row mapping as GetRecords, but with no WHERE clause, so every row of RateUs is
			/// loaded into memory at once.
			/// </summary>
			public bool GetAll(out ArrayList RateUsRecords)
            {
			    RateUsRecords = new ArrayList();
				ClsRateUs RateUs;
			    string sql_string = "SELECT * FROM [RateUs]";
				SqlDataReader dr;
			    try
			    {
					if (!sqlEngine.ReadData(sql_string, out dr))
				        throw new Exception("Error in Get function");
			        while (dr.Read())
			        {
					    RateUs = new ClsRateUs();
						if (!Convert.IsDBNull(dr["ru_id"]))
						{
						    RateUs.ru_id = Convert.ToInt64(dr["ru_id"].ToString());
						}
						else
							RateUs.ru_id = 0;
					        
						RateUs.oldData.ru_id = RateUs.ru_id;
						if (!Convert.IsDBNull(dr["ru_w_user_id"]))
						{
						    RateUs.ru_w_user_id = Convert.ToInt64(dr["ru_w_user_id"].ToString());
						}
						else
							RateUs.ru_w_user_id = 0;
					        
						RateUs.oldData.ru_w_user_id = RateUs.ru_w_user_id;
						if (!Convert.IsDBNull(dr["ru_rate"]))
						{
						    RateUs.ru_rate = Convert.ToInt16(dr["ru_rate"].ToString());
						}
						else
							RateUs.ru_rate = 0;
					        
						RateUs.oldData.ru_rate = RateUs.ru_rate;
						if (!Convert.IsDBNull(dr["ru_comment"]))
						{
						    RateUs.ru_comment = Convert.ToString(dr["ru_comment"].ToString());
						}
						else
							RateUs.ru_comment = null;
					        
						RateUs.oldData.ru_comment = RateUs.ru_comment;
						if (!Convert.IsDBNull(dr["ru_date"]))
						{
						    RateUs.ru_date = Convert.ToDateTime(dr["ru_date"].ToString());
						}
						else
							RateUs.ru_date = DateTime.MinValue;
					        
						RateUs.oldData.ru_date = RateUs.ru_date;
						  
						RateUs.ResetChangesFlags();
					    RateUsRecords.Add(RateUs);
			        }
					dr.Close();
				    if (RateUsRecords.Count == 0)
				        RateUs = null;
					return true;
			    }
			    catch (Exception Ex)
			    {
				    if (debugMode)
					    MessageBox.Show(Ex.Message);
				    if(debugExceptionsMode) throw Ex;
				    return false;
			    }
            }
                
			/// <summary>
			/// Static counterparts of the read methods, which can be called without first creating
			/// a ClsRateUs instance.
			/// </summary>
			public static class Functions
			{
				/// <summary>
				/// Only the first row of the result is mapped. A successful query with no rows
				/// returns true with RateUs set to null, so callers must check for null as well as
				/// the return value. Any failure returns false, also with RateUs null.
				/// </summary>
				public static bool GetRecord(string condition, out ClsRateUs RateUs)
		        {
					RateUs = new ClsRateUs();
				    string sql_string = "SELECT * FROM [RateUs]";
				    sql_string += " WHERE " + condition;
					GenericDBEngine.SqlEngine sqlEngine;
					SqlDataReader dr;
				    try
				    {
						// Unlike the other readers, this method opens its own SqlEngine from
						// connectionString instead of using the shared sqlEngine.
						sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
						if (!sqlEngine.ReadData(sql_string, out dr))
					        throw new Exception("Error in Get function");
				        // Any rows after the first are ignored. To get a predictable row, the
				        // condition can carry its own ORDER BY, as GetNext and GetPrevious do.
				        if (dr.Read())
				        {
						    if (!Convert.IsDBNull(dr["ru_id"]))
						    {
						        RateUs.ru_id = Convert.ToInt64(dr["ru_id"].ToString());
						    }
						    else
							    RateUs.ru_id = 0;
					        
						RateUs.oldData.ru_id = RateUs.ru_id;
						    if (!Convert.IsDBNull(dr["ru_w_user_id"]))
						    {
						        RateUs.ru_w_user_id = Convert.ToInt64(dr["ru_w_user_id"].ToString());
						    }
						    else
							    RateUs.ru_w_user_id = 0;
					        
						RateUs.oldData.ru_w_user_id = RateUs.ru_w_user_id;
						    if (!Convert.IsDBNull(dr["ru_rate"]))
						    {
						        RateUs.ru_rate = Convert.ToInt16(dr["ru_rate"].ToString());
						    }
						    else
							    RateUs.ru_rate = 0;
					        
						RateUs.oldData.ru_rate = RateUs.ru_rate;
						    if (!Convert.IsDBNull(dr["ru_comment"]))
						    {
						        RateUs.ru_comment = Convert.ToString(dr["ru_comment"].ToString());
						    }
						    else
							    RateUs.ru_comment = null;
					        
						RateUs.oldData.ru_comment = RateUs.ru_comment;
						    if (!Convert.IsDBNull(dr["ru_date"]))
						    {
						        RateUs.ru_date = Convert.ToDateTime(dr["ru_date"].ToString());
						    }
						    else
							    RateUs.ru_date = DateTime.MinValue;
					        
						RateUs.oldData.ru_date = RateUs.ru_date;
						  
						RateUs.ResetChangesFlags();
				        }
				        else
				            RateUs = null;
						dr.Close();
					    return true;
				    }
				    catch (Exception Ex)
				    {
					    if (debugMode)
						    MessageBox.Show(Ex.Message);
					    if(debugExceptionsMode) throw Ex;
						// The out value is set to null here because in debugMode the partly filled
						// object created at entry would otherwise be handed back.
						RateUs = null;
					    return false;
				    }
		        }
			    
				/// <summary>
				/// Identical in behaviour to the instance GetRecords, including the empty list on
				/// no match and false on failure.
				/// </summary>
				public static bool GetRecords(string condition, out ArrayList RateUsRecords)
		        {
				    RateUsRecords = new ArrayList();
					ClsRateUs RateUs;
				    string sql_string = "SELECT * FROM [RateUs]";
				    sql_string += " WHERE " + condition;
					SqlDataReader dr;
				    try
				    {
						if (!sqlEngine.ReadData(sql_string, out dr))
					        throw new Exception("Error in Get function");
				        while (dr.Read())
				        {
						    RateUs = new ClsRateUs();
							if (!Convert.IsDBNull(dr["ru_id"]))
							{
							    RateUs.ru_id = Convert.ToInt64(dr["ru_id"].ToString());
							}
							else
								RateUs.ru_id = 0;
						        
							RateUs.oldData.ru_id = RateUs.ru_id;
							if (!Convert.IsDBNull(dr["ru_w_user_id"]))
							{
							    RateUs.ru_w_user_id = Convert.ToInt64(dr["ru_w_user_id"].ToString());
							}
							else
								RateUs.ru_w_user_id = 0;
						        
							RateUs.oldData.ru_w_user_id = RateUs.ru_w_user_id;
							if (!Convert.IsDBNull(dr["ru_rate"]))
							{
							    RateUs.ru_rate = Convert.ToInt16(dr["ru_rate"].ToString());
							}
							else
								RateUs.ru_rate = 0;
						        
							RateUs.oldData.ru_rate = RateUs.ru_rate;
							if (!Convert.IsDBNull(dr["ru_comment"]))
							{
							    RateUs.ru_comment = Convert.ToString(dr["ru_comment"].ToString());
							}
							else
								RateUs.ru_comment = null;
						        
							RateUs.oldData.ru_comment = RateUs.ru_comment;
							if (!Convert.IsDBNull(dr["ru_date"]))
							{
							    RateUs.ru_date = Convert.ToDateTime(dr["ru_date"].ToString());
							}
							else
								RateUs.ru_date = DateTime.MinValue;
						        
							RateUs.oldData.ru_date = RateUs.ru_date;
						    RateUs.ResetChangesFlags();
						    RateUsRecords.Add(RateUs);
				        }
						dr.Close();
						return true;
				    }
				    catch (Exception Ex)
				    {
					    if (debugMode)
						    MessageBox.Show(Ex.Message);
					    if(debugExceptionsMode) throw Ex;
					    return false;
				    }
		        }
			    
				/// <summary>
				/// Loads every row of RateUs without a filter, using the same column mapping as the
				/// other readers.
				/// </summary>
				public static bool GetAll(out ArrayList RateUsRecords)
		        {
				    RateUsRecords = new ArrayList();
					ClsRateUs RateUs;
				    string sql_string = "SELECT * FROM [RateUs]";
					SqlDataReader dr;
				    try
				    {
						if (!sqlEngine.ReadData(sql_string, out dr))
					        throw new Exception("Error in Get function");
				        while (dr.Read())
				        {
						    RateUs = new ClsRateUs();
							if (!Convert.IsDBNull(dr["ru_id"]))
							{
							    RateUs.ru_id = Convert.ToInt64(dr["ru_id"].ToString());
							}
							else
								RateUs.ru_id = 0;
						        
							RateUs.oldData.ru_id = RateUs.ru_id;
							if (!Convert.IsDBNull(dr["ru_w_user_id"]))
							{
							    RateUs.ru_w_user_id = Convert.ToInt64(dr["ru_w_user_id"].ToString());
							}
							else
								RateUs.ru_w_user_id = 0;
						        
							RateUs.oldData.ru_w_user_id = RateUs.ru_w_user_id;
							if (!Convert.IsDBNull(dr["ru_rate"]))
							{
							    RateUs.ru_rate = Convert.ToInt16(dr["ru_rate"].ToString());
							}
							else
								RateUs.ru_rate = 0;
						        
							RateUs.oldData.ru_rate = RateUs.ru_rate;
							if (!Convert.IsDBNull(dr["ru_comment"]))
							{
							    RateUs.ru_comment = Convert.ToString(dr["ru_comment"].ToString());
							}
							else
								RateUs.ru_comment = null;
						        
							RateUs.oldData.ru_comment = RateUs.ru_comment;
							if (!Convert.IsDBNull(dr["ru_date"]))
							{
							    RateUs.ru_date = Convert.ToDateTime(dr["ru_date"].ToString());
							}
							else
								RateUs.ru_date = DateTime.MinValue;
						        
							RateUs.oldData.ru_date = RateUs.ru_date;
						    RateUs.ResetChangesFlags();
						    RateUsRecords.Add(RateUs);
				        }
						dr.Close();
					    if (RateUsRecords.Count == 0)
					        RateUs = null;
						return true;
				    }
				    catch (Exception Ex)
				    {
					    if (debugMode)
						    MessageBox.Show(Ex.Message);
					    if(debugExceptionsMode) throw Ex;
					    return false;
				    }
		        }
			}
			
			/// <summary>
			/// Doubles each single quote so the value can sit inside a '...' SQL literal. For
			/// example, O'Neil becomes O''Neil. A null input gives null.
			/// </summary>
			private static string EscapeQuotes(string value)
			{
				return value == null ? null : value.Replace("'", "''");
			}
			  
			/// <summary>
			/// The ORDER BY travels inside the condition string passed to GetRecord. Example:
			/// colName ru_id with cmpValue 7 gives ru_id&gt;'7' ORDER BY ru_id, so ascending order
			/// puts the nearest larger value first. colName itself is not escaped and must be a
			/// real column name.
			/// </summary>
			public bool GetNext(string colName, string cmpValue, out ClsRateUs nextRecord)
			{
				return GetRecord(colName + ">'" + EscapeQuotes(cmpValue) + "' ORDER BY " + colName, out nextRecord);
			}
			
			/// <summary>
			/// sqlCondition is joined with AND and is not wrapped in parentheses. A condition
			/// containing OR must therefore bring its own parentheses, or it will escape the range
			/// test.
			/// </summary>
			public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsRateUs nextRecord)
			{
				return GetRecord(colName + ">'" + EscapeQuotes(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
			}
			
			/// <summary>
			/// Mirrors GetNext with a less-than test and DESC ordering. Example: ru_id with 7 gives
			/// ru_id&lt;'7' ORDER BY ru_id DESC, so the nearest smaller value comes first.
			/// </summary>
			public bool GetPrevious(string colName, string cmpValue, out ClsRateUs prevRecord)
			{
				return GetRecord(colName + "<'" + EscapeQuotes(cmpValue) + "' ORDER BY " + colName + " DESC", out prevRecord);
			}
			
			public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsRateUs prevRecord)
			{
				return GetRecord(colName + "<'" + EscapeQuotes(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
			}

			/// <summary>
			/// Sorts the whole table by colName and hands the open reader to the GetRecord overload
			/// that takes a reader. A failed read returns false, but a failed GetRecord throws
			/// straight to the caller, because there is no try block here.
			/// </summary>
			public bool GetFirst(string colName, out ClsRateUs firstRecord)
			{
				firstRecord = null;
				SqlDataReader dr;
				if (!sqlEngine.ReadData("SELECT * FROM [RateUs] ORDER BY " + colName, out dr))
					return false;
				// dr.Close on the next line runs whenever GetRecord succeeds. Its indentation
				// suggests otherwise, but it is not inside the if statement.
				if (!GetRecord(dr, out firstRecord))
			        throw new Exception("Error in Get function");
					dr.Close();
				return true;
			}
			
			/// <summary>
			/// Same as GetFirst, but only rows matching the raw sqlCondition are considered.
			/// </summary>
			public bool GetFirst(string colName, string sqlCondition, out ClsRateUs firstRecord)
			{
				firstRecord = null;
				SqlDataReader dr;
				if (!sqlEngine.ReadData("SELECT * FROM [RateUs] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
					return false;
				if (!GetRecord(dr, out firstRecord))
			        throw new Exception("Error in Get function");
					dr.Close();
				return true;
			}
			
			/// <summary>
			/// The DESC ordering puts the largest colName value first, so the first row read is the
			/// last in ascending order.
			/// </summary>
			public bool GetLast(string colName, out ClsRateUs lastRecord)
			{
				lastRecord = null;
				SqlDataReader dr;
				if (!sqlEngine.ReadData("SELECT * FROM [RateUs] ORDER BY " + colName + " DESC", out dr))
					return false;
				if (!GetRecord(dr, out lastRecord))
			        throw new Exception("Error in Get function");
					dr.Close();
				return true;
			}
			
			/// <summary>
			/// Combines the filter of the conditional GetFirst with the descending order of
			/// GetLast.
			/// </summary>
			public bool GetLast(string colName, string sqlCondition, out ClsRateUs lastRecord)
			{
				lastRecord = null;
				SqlDataReader dr;
				if (!sqlEngine.ReadData("SELECT * FROM [RateUs] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
					return false;
				if (!GetRecord(dr, out lastRecord))
			        throw new Exception("Error in Get function");
					dr.Close();
				return true;
			}

			/// <summary>
			/// Inserts a row built only from the fields whose change flag is set. If no flag is
			/// set, the method returns true without touching the database. ru_id is never written,
			/// because the database supplies it.
			/// </summary>
			public bool Add()
			{
			    try
			    {
				    string sql_string = "", values = "";
					string column_names = "";
					ArrayList sqlCommandParameters = new ArrayList();
				
				    // The order of these blocks fixes the column order. Each value is appended in
				    // the same position as its column name, so the two lists stay aligned.
				    if (ru_w_user_id_changed)
				    {
				        column_names += "ru_w_user_id,";
                        // Every value, including numbers and dates, is sent as an N'...' Unicode
                        // string literal and left to SQL Server to convert. The date is written in
                        // the text form its ToString produces.
                        values += "N" + "'" + ru_w_user_id.ToString() + "'" + ",";
				    }
				    if (ru_rate_changed)
				    {
				        column_names += "ru_rate,";
                        values += "N" + "'" + ru_rate.ToString() + "'" + ",";
				    }
				    if (ru_comment_changed)
                    {
                        column_names += "ru_comment,";
                        values += "N" + "'" + EscapeQuotes(ru_comment) + "'" + ",";
                    }
				    if (ru_date_changed)
				    {
				        column_names += "ru_date,";
                        values += "N" + "'" + ru_date.ToString() + "'" + ",";
				    }
				    
				    // Returning true here treats an object with no flagged fields as already
				    // saved, even though nothing was inserted.
				    if (column_names == "")
				        return true;
				    // Strips the trailing comma left by the last appended field. Example:
				    // "ru_rate,ru_date," becomes "ru_rate,ru_date".
				    column_names = column_names.Substring(0, column_names.Length - 1);
                    values = values.Substring(0, values.Length - 1);
				    // The appended select @@identity makes the same batch return the identity
				    // value generated by the insert, and ExecuteScalar reads that value back.
				    sql_string = "INSERT INTO [RateUs] (" + column_names + ") VALUES (" + values + ") select @@identity";
				    if (sqlCommandParameters.Count == 0)
				    {
				        // A non-numeric or null scalar makes long.Parse throw, and a value of 0 or
				        // less is also treated as a failure. Either way the method ends in the
				        // catch and returns false.
				        ru_id = long.Parse(sqlEngine.ExecuteScalar(sql_string).ToString());
				        if (ru_id <= 0)
				        	throw new Exception("Error in Add function, can not execute sql statement");
				    }
				    else
				    {
                        if (!sqlEngine.NonQueryCommand(sql_string, sqlCommandParameters))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }
					// The snapshot and flags are updated only after the insert succeeds, so a
					// failed Add leaves the object still marked as changed and ready to retry.
					oldData.ru_id = ru_id;
					oldData.ru_w_user_id = ru_w_user_id;
					oldData.ru_rate = ru_rate;
					oldData.ru_comment = ru_comment;
					oldData.ru_date = ru_date;
                    ResetChangesFlags();
					// The replicated text is the full statement, including its select @@identity
					// suffix.
					if (ClsFenmevik.replicationActive)
						if (replicationActive)
						{
							if (sqlCommandParameters.Count == 0)
                                ClsFenmevik.Replicate(sql_string);
                            else
                                ClsFenmevik.Replicate(sql_string, sqlCommandParameters);
                        }
                    // Runs after the insert and replication have already happened. If this lookup
                    // fails, Add returns false even though the row now exists.
                    if (!sqlEngine.GetTopRecordID("[RateUs]", "ru_id", ref df_ru_id))
						throw new Exception("Error in Add function, can't read id");
					return true;
			    }
			    catch (Exception Ex)
			    {
				    if (debugMode)
					    MessageBox.Show(Ex.Message);
					if (debugExceptionsMode)
						throw Ex;
				    return false;
			    }
			}
			
			
			/// <summary>
			/// Builds the same INSERT as Add but only queues it. Statement text goes into
			/// transactions and its parameter list into parameters at the same index, so the two
			/// lists must be kept the same length.
			/// </summary>
			public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{
			    try
			    {
				    string sql_string = "", values = "";
					string column_names = "";
					ArrayList sqlCommandParameters = new ArrayList();
				
				    if (ru_w_user_id_changed)
				    {
				        column_names += "ru_w_user_id,";
                        values += "N" + "'" + ru_w_user_id.ToString() + "'" + ",";
				    }
				    if (ru_rate_changed)
				    {
				        column_names += "ru_rate,";
                        values += "N" + "'" + ru_rate.ToString() + "'" + ",";
				    }
				    if (ru_comment_changed)
                    {
                        column_names += "ru_comment,";
                        values += "N" + "'" + EscapeQuotes(ru_comment) + "'" + ",";
                    }
				    if (ru_date_changed)
				    {
				        column_names += "ru_date,";
                        values += "N" + "'" + ru_date.ToString() + "'" + ",";
				    }
				    
				    if (column_names == "")
				        return true;
				    column_names = column_names.Substring(0, column_names.Length - 1);
                    values = values.Substring(0, values.Length - 1);
				    // No select @@identity is appended and nothing is executed, so ru_id is not
				    // updated by this method.
				    sql_string = "INSERT INTO [RateUs] (" + column_names + ") VALUES (" + values + ")";
                    transactions.Add(sql_string);
                    parameters.Add(sqlCommandParameters);
					// The snapshot and flags are reset when the statement is queued, not when the
					// batch later runs. A batch that fails afterwards leaves the object looking
					// saved.
					oldData.ru_id = ru_id;
					oldData.ru_w_user_id = ru_w_user_id;
					oldData.ru_rate = ru_rate;
					oldData.ru_comment = ru_comment;
					oldData.ru_date = ru_date;
                    ResetChangesFlags();
					if (ClsFenmevik.replicationActive)
						if (replicationActive)
						{
							if (sqlCommandParameters.Count == 0)
                                ClsFenmevik.ReplicateSqlCommands(sql_string, ref transactions, ref parameters);
                            else
                                ClsFenmevik.ReplicateSqlCommands(sql_string, sqlCommandParameters, ref transactions, ref parameters);
                        }
					return true;
			    }
			    catch (Exception Ex)
			    {
				    if (debugMode)
					    MessageBox.Show(Ex.Message);
					if (debugExceptionsMode)
						throw Ex;
				    return false;
			    }
			}

			/// <summary>
			/// Deletes by the current ru_id and clears the change flags, but leaves the field
			/// values and oldData as they were.
			/// </summary>
			public bool Delete()
			{
		        string sql_string = "DELETE FROM [RateUs] WHERE ru_id='" + ru_id.ToString() + "' AND ";
		        // Cutting five characters removes the trailing " AND ". Example: ru_id 12 gives
		        // DELETE FROM [RateUs] WHERE ru_id='12'.
		        sql_string = sql_string.Substring(0, sql_string.Length - 5);
			    try
			    {
					if (!sqlEngine.NonQueryCommand(sql_string))
						throw new Exception("Error in Delete function");
					ResetChangesFlags();
					if (ClsFenmevik.replicationActive)
						if (replicationActive)
							ClsFenmevik.Replicate(sql_string);
					return true;
			    }
			    catch (Exception Ex)
			    {
				    if (debugMode)
					    MessageBox.Show(Ex.Message);
					if (debugExceptionsMode)
						throw Ex;
				    return false;
			    }
			}
			
			/// <summary>
			/// Queues the same DELETE as Delete without running it.
			/// </summary>
			public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{
		        string sql_string = "DELETE FROM [RateUs] WHERE ru_id='" + ru_id.ToString() + "' AND ";
		        sql_string = sql_string.Substring(0, sql_string.Length - 5);
			    try
			    {
				    transactions.Add(sql_string);
				    // An empty parameter list is still added so that transactions and parameters
				    // stay index-aligned.
				    parameters.Add(new ArrayList());
					if (ClsFenmevik.replicationActive)
						if (replicationActive)
							ClsFenmevik.ReplicateSqlCommands(sql_string, ref transactions, ref parameters);
					return true;
			    }
			    catch (Exception Ex)
			    {
				    if (debugMode)
					    MessageBox.Show(Ex.Message);
					if (debugExceptionsMode)
						throw Ex;
				    return false;
			    }
			}

			/// <summary>
			/// Writes only the flagged columns, reading the backing df_ fields. The WHERE clause
			/// uses df_ru_id. If nothing is flagged, the method returns true without issuing any
			/// SQL.
			/// </summary>
			public bool Update()
			{
		        string sql_string = "UPDATE [RateUs] SET ";
				ArrayList sqlCommandParameters = new ArrayList();
				
			    try
			    {
			        string changedData = "";
			        // A flagged field whose value tests as DBNull is written as SQL null;
			        // otherwise it is written as an N'...' literal.
			        if (ru_w_user_id_changed)
			        {
					    if (!Convert.IsDBNull(df_ru_w_user_id))
							changedData += "ru_w_user_id=" + "N" + "'" + df_ru_w_user_id.ToString() + "'" + ",";
						else
							changedData += "ru_w_user_id=null,";
			        }
			        if (ru_rate_changed)
			        {
					    if (!Convert.IsDBNull(df_ru_rate))
							changedData += "ru_rate=" + "N" + "'" + df_ru_rate.ToString() + "'" + ",";
						else
							changedData += "ru_rate=null,";
			        }
			        if (ru_comment_changed)
			        {
					    // A null comment clears the column; otherwise its quotes are doubled by
					    // EscapeQuotes before it is embedded.
					    if (df_ru_comment != null)
							changedData += "ru_comment=" + "N" + "'" + EscapeQuotes(df_ru_comment) + "'" + ",";
						else
							changedData += "ru_comment=null,";
			        }
			        if (ru_date_changed)
			        {
					    if (!Convert.IsDBNull(df_ru_date))
							changedData += "ru_date=" + "N" + "'" + df_ru_date.ToString() + "'" + ",";
						else
							changedData += "ru_date=null,";
			        }
			        if (changedData == "")
			            return true;
			        sql_string += changedData;
			        // Removes the comma after the last SET item. Example: only ru_rate changed to
			        // 4 with ru_id 12 gives UPDATE [RateUs] SET ru_rate=N'4' WHERE ru_id='12'.
			        if (sql_string[sql_string.Length - 1] == ',')
			            sql_string = sql_string.Substring(0, sql_string.Length - 1);
			        string whereString = " WHERE ";
			           // The " AND " appended here is cut off again on the next line, leaving the
			           // single ru_id test.
			           whereString += "ru_id='" + df_ru_id.ToString() + "' AND ";
                    whereString = whereString.Substring(0, whereString.Length - 5);
                    sql_string += whereString;
					if (sqlCommandParameters.Count == 0)
					{
						if (!sqlEngine.NonQueryCommand(sql_string))
							throw new Exception("Error in Update function");
					}
					else
					{
						if (!sqlEngine.NonQueryCommand(sql_string, sqlCommandParameters))
							throw new Exception("Error in Update function");
					}
					// The snapshot takes the values that were just written, so a later Update only
					// sends fields changed after this point.
					oldData.ru_id = ru_id;
					oldData.ru_w_user_id = ru_w_user_id;
					oldData.ru_rate = ru_rate;
					oldData.ru_comment = ru_comment;
					oldData.ru_date = ru_date;
					ResetChangesFlags();
					if (ClsFenmevik.replicationActive)
						if (replicationActive)
						{
							if (sqlCommandParameters.Count == 0)
                                ClsFenmevik.Replicate(sql_string);
                            else
                                ClsFenmevik.Replicate(sql_string, sqlCommandParameters);
                        }
					return true;
			    }
			    catch (Exception Ex)
			    {
				    if (debugMode)
					    MessageBox.Show(Ex.Message);
					if (debugExceptionsMode)
						throw Ex;
				    return false;
			    }
			}
			
			/// <summary>
			/// Builds the same UPDATE as Update and queues it into the parallel transactions and
			/// parameters lists instead of running it. The snapshot and flags are reset at queue
			/// time.
			/// </summary>
			public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{
		        string sql_string = "UPDATE [RateUs] SET ";
				ArrayList sqlCommandParameters = new ArrayList();
				
			    try
			    {
			        string changedData = "";
			        if (ru_w_user_id_changed)
			        {
					    if (!Convert.IsDBNull(df_ru_w_user_id))
							changedData += "ru_w_user_id=" + "N" + "'" + df_ru_w_user_id.ToString() + "'" + ",";
						else
							changedData += "ru_w_user_id=null,";
			        }
			        if (ru_rate_changed)
			        {
					    if (!Convert.IsDBNull(df_ru_rate))
							changedData += "ru_rate=" + "N" + "'" + df_ru_rate.ToString() + "'" + ",";
						else
							changedData += "ru_rate=null,";
			        }
			        if (ru_comment_changed)
			        {
					    if (df_ru_comment != null)
							changedData += "ru_comment=" + "N" + "'" + EscapeQuotes(df_ru_comment) + "'" + ",";
						else
							changedData += "ru_comment=null,";
			        }
			        if (ru_date_changed)
			        {
					    if (!Convert.IsDBNull(df_ru_date))
							changedData += "ru_date=" + "N" + "'" + df_ru_date.ToString() + "'" + ",";
						else
							changedData += "ru_date=null,";
			        }
			        if (changedData == "")
			            return true;
			        sql_string += changedData;
			        if (sql_string[sql_string.Length - 1] == ',')
			            sql_string = sql_string.Substring(0, sql_string.Length - 1);
			        
			        string whereString = " WHERE ";
			           whereString += "ru_id='" + df_ru_id.ToString() + "' AND ";
                    whereString = whereString.Substring(0, whereString.Length - 5);
                    sql_string += whereString;
                    transactions.Add(sql_string);
                    parameters.Add(sqlCommandParameters);
					oldData.ru_id = ru_id;
					oldData.ru_w_user_id = ru_w_user_id;
					oldData.ru_rate = ru_rate;
					oldData.ru_comment = ru_comment;
					oldData.ru_date = ru_date;
					ResetChangesFlags();
					if (ClsFenmevik.replicationActive)
						if (replicationActive)
						{
							if (sqlCommandParameters.Count == 0)
                                ClsFenmevik.ReplicateSqlCommands(sql_string, ref transactions, ref parameters);
                            else
                                ClsFenmevik.ReplicateSqlCommands(sql_string, sqlCommandParameters, ref transactions, ref parameters);
                        }
					return true;
			    }
			    catch (Exception Ex)
			    {
				    if (debugMode)
					    MessageBox.Show(Ex.Message);
					if (debugExceptionsMode)
						throw Ex;
				    return false;
			    }
			}

		} // CLASS

		[Serializable]
		public partial class ClsResetPasswordRequests
		{
			/// <summary>
			/// The SELECT text for this table without any filter, exposed through BasicQueryString.
			/// </summary>
			private string basicQueryString = "SELECT * FROM [ResetPasswordRequests]";
			/// <summary>
			/// Holds SQL strings that DependanciesExist runs one by one through
			/// sqlEngine.DataExists.
			/// </summary>
			public ArrayList relationshipChecks = new ArrayList();
			
			/// <summary>
			/// These flags record which fields were assigned since the last ResetChangesFlags.
			/// Several setters below set their flag only when the value actually differs.
			/// </summary>
			public bool rpr_id_changed = false;
			public bool rpr_webuser_id_changed = false;
			public bool rpr_expdate_changed = false;
			public bool rpr_verification_code_changed = false;
			public bool rpr_status_changed = false;
			
			
			/// <summary>
			/// Updated by every setter along with the backing field, so it holds the last assigned
			/// value, not the value originally loaded.
			/// </summary>
			private OldData oldData = new OldData();
						
			private long df_rpr_id;
			private long df_rpr_webuser_id;
			private DateTime df_rpr_expdate;
			private string df_rpr_verification_code;
			private byte? df_rpr_status;
			
			public ClsResetPasswordRequests()
			{
			}

			/// <summary>
			/// Setting rpr_id through the property also fills oldData.rpr_id but does not set a
			/// change flag.
			/// </summary>
			public ClsResetPasswordRequests(long rpr_id)
			{
				this.rpr_id = rpr_id;
			}
				
			/// <summary>
			/// Stops at the first check that finds data and returns true with dependancyExists
			/// true. If a check cannot run, the method returns false. When every check finds
			/// nothing, the flag holds the last result from DataExists.
			/// </summary>
			public bool DependanciesExist(out bool dependancyExists)
			{
				// Starts as true, so an empty relationshipChecks list returns true while still
				// reporting that a dependency exists.
				dependancyExists = true;
				try
				{
					foreach (string checkString in relationshipChecks)
					{
						// A failed check returns false at once, and dependancyExists keeps
						// whatever DataExists left in it.
						if (!sqlEngine.DataExists(checkString, out dependancyExists))
							return false;		
						if (dependancyExists)
							return true;		
					}						
				}
				catch (Exception Ex)
				{
					if (debugMode)
						MessageBox.Show(Ex.Message);
					if(debugExceptionsMode) throw Ex;
					return false;
				}
				return true;
			}

			/// <summary>
			/// Returns the table name instead of any field values.
			/// </summary>
			public override string ToString() 
			{
				return "ResetPasswordRequests";
			}
        
			public string BasicQueryString {
				get
				{
				    return basicQueryString;
				}
				set
				{
				    basicQueryString = value;
				}
			}

			/// <summary>
			/// This setter never raises rpr_id_changed. Assigning an id does not count as a change,
			/// and only ResetChangesFlags touches that flag.
			/// </summary>
			public long rpr_id {
				get
				{
					return df_rpr_id;
				}
				set
				{
					df_rpr_id = value;
					oldData.rpr_id = value;
				}
			}
			
			/// <summary>
			/// Unlike the setters below, this one marks the field changed on every assignment, even
			/// when the new value equals the current one.
			/// </summary>
			public long rpr_webuser_id {
				get
				{
					return df_rpr_webuser_id;
				}
				set
				{
					df_rpr_webuser_id = value;
					oldData.rpr_webuser_id = value;
					rpr_webuser_id_changed = true;
				}
			}
			
			public DateTime rpr_expdate {
				get
				{
					return df_rpr_expdate;
				}
				set
				{
    				// The comparison is against the last assigned value held in oldData, so
    				// assigning the same date twice sets the flag only once.
    				if (oldData.rpr_expdate != value)
    				{
					    df_rpr_expdate = value;
						oldData.rpr_expdate = value;
    					rpr_expdate_changed = true;
    				}
				}
			}
			
			public string rpr_verification_code {
				get
				{
					return df_rpr_verification_code;
				}
				set
				{
    				if (oldData.rpr_verification_code != value)
    				{
					    df_rpr_verification_code = value;
						oldData.rpr_verification_code = value;
    					rpr_verification_code_changed = true;
    				}
				}
			}
			
			public byte? rpr_status {
				get
				{
					return df_rpr_status;
				}
				set
				{
    				// Uses the lifted comparison for byte?, so null equals null. Example: with the
    				// status null, assigning 2 sets the flag; assigning 2 again changes nothing.
    				if (oldData.rpr_status != value)
    				{
					    df_rpr_status = value;
						oldData.rpr_status = value;
    					rpr_status_changed = true;
    				}
				}
			}
			

			/// <summary>
			/// Clears all five flags without touching any values or oldData, so the current values
			/// become the new baseline for change tracking.
			/// </summary>
			public void ResetChangesFlags()
			{
				rpr_id_changed = false;
				rpr_webuser_id_changed = false;
				rpr_expdate_changed = false;
				rpr_verification_code_changed = false;
				rpr_status_changed = false;
			}
		}


	}
