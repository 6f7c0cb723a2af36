/*
 * Maps rows of the itemtype_keywords table to ClsItemtype_keywords objects and writes objects back
 * as INSERT, UPDATE and DELETE statements built as SQL text. Every reader copies the four columns
 * into the object's properties, mirrors them into the oldData snapshot and then calls
 * ResetChangesFlags, so a freshly loaded object starts from its stored state. Add and Update
 * include only the columns whose changed flag is set, and after success they refresh oldData and
 * call ResetChangesFlags again. The SqlCommands variants append statements to caller-owned
 * transactions and parameters lists instead of running them, keeping the two lists index-aligned.
 * Most methods catch errors and return false, showing a MessageBox when ClsFenmevik.debugMode is
 * set and rethrowing when debugExceptionsMode is set.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using GenericDBEngine;

public static partial class ClsFenmevik
{
			public partial class ClsItemtype_keywords
			{
				
				/// <summary>
				/// Snapshot of the four column values as last read from or written to the database;
				/// readers and the Add and Update paths copy the current values into it field by
				/// field. Until the first copy it holds 0 for the item id and null for the rest.
				/// </summary>
				[Serializable]
				class OldData
				{
				public long itkw_sug_itemid = 0;
				public string itkw_sug_word_ar;
				public string itkw_sug_word_en;
				public byte? itkw_sug_status = null;
				};
				
			/// <summary>
			/// Reads at most one row from a reader the caller already opened, and does not close
			/// it. Returns true with a filled object when a row exists, true with null when the
			/// reader is empty, and false with null when reading or conversion throws and
			/// debugExceptionsMode is off. GetFirst and GetLast rely on this overload, so the row
			/// they get is the first in their ORDER BY.
			/// </summary>
			public bool GetRecord(SqlDataReader dr, out ClsItemtype_keywords itemtype_keywords)
			{
				itemtype_keywords=new ClsItemtype_keywords();
				try
				{
					if(dr.Read())
					{
						// Each column is read through its text form: a stored 42 becomes "42" and
						// then 42L. A DBNull item id becomes 0, while DBNull words and status
						// become null, so an id of 0 cannot tell a null id from a stored zero.
						if(!Convert.IsDBNull(dr["itkw_sug_itemid"]))
						{
							itemtype_keywords.itkw_sug_itemid=Convert.ToInt64(dr["itkw_sug_itemid"].ToString());
						}
						else
							itemtype_keywords.itkw_sug_itemid=0;
						// Copying into oldData right after each assignment keeps the snapshot
						// equal to what was loaded, and ResetChangesFlags is then called so Add
						// and Update start from this loaded state.
						itemtype_keywords.oldData.itkw_sug_itemid = itemtype_keywords.itkw_sug_itemid;
						if(!Convert.IsDBNull(dr["itkw_sug_word_ar"]))
						{
							itemtype_keywords.itkw_sug_word_ar=Convert.ToString(dr["itkw_sug_word_ar"].ToString());
						}
						else
							itemtype_keywords.itkw_sug_word_ar=null;
						itemtype_keywords.oldData.itkw_sug_word_ar = itemtype_keywords.itkw_sug_word_ar;
						if(!Convert.IsDBNull(dr["itkw_sug_word_en"]))
						{
							itemtype_keywords.itkw_sug_word_en=Convert.ToString(dr["itkw_sug_word_en"].ToString());
						}
						else
							itemtype_keywords.itkw_sug_word_en=null;
						itemtype_keywords.oldData.itkw_sug_word_en = itemtype_keywords.itkw_sug_word_en;
						if(!Convert.IsDBNull(dr["itkw_sug_status"]))
						{
							// Convert.ToByte throws when the text is outside 0 to 255 or is not a
							// whole number; that lands in the catch below and the method returns
							// false.
							itemtype_keywords.itkw_sug_status=Convert.ToByte(dr["itkw_sug_status"].ToString());
						}
						else
							itemtype_keywords.itkw_sug_status=null;
						itemtype_keywords.oldData.itkw_sug_status = itemtype_keywords.itkw_sug_status;
						itemtype_keywords.ResetChangesFlags();
					}
					else
						itemtype_keywords=null;
					// Reached both when a row was read and when the reader was empty, so callers
					// must check the out value for null, not only the return value.
					return true;
				}
				catch(Exception e)
				{
					// With debugMode the message is shown to the user; with debugExceptionsMode
					// the exception propagates and the false return below is never reached.
					if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
					if (ClsFenmevik.debugExceptionsMode) throw e;  // inform caller function
				}
				
				itemtype_keywords=null;
				return false;
			}
			
			/// <summary>
			/// Runs SELECT * with the caller's text appended after WHERE, so condition must be a
			/// complete SQL predicate and may carry an ORDER BY, as GetNext and GetPrevious pass.
			/// Only the first row is read, and no match gives true with a null result.
			/// </summary>
			public bool GetRecord(string condition, out ClsItemtype_keywords itemtype_keywords)
			{
				string selectSql="SELECT * FROM [itemtype_keywords]";
				selectSql+=" WHERE "+condition;
				itemtype_keywords=new ClsItemtype_keywords();
				SqlEngine engine;
				SqlDataReader dr;
				
				try
				{
					// A new SqlEngine is built from connectionString for this call, while
					// GetRecords, GetAll and the write methods use the shared
					// ClsFenmevik.sqlEngine.
					engine=new SqlEngine(connectionString);
					if(!engine.ReadData(selectSql,out dr))
						throw new Exception("Error in Get function");
					
					if(dr.Read())
					{
						if(!Convert.IsDBNull(dr["itkw_sug_itemid"]))
						{
							itemtype_keywords.itkw_sug_itemid=Convert.ToInt64(dr["itkw_sug_itemid"].ToString());
						}
						else
							itemtype_keywords.itkw_sug_itemid=0;
						itemtype_keywords.oldData.itkw_sug_itemid = itemtype_keywords.itkw_sug_itemid;
						if(!Convert.IsDBNull(dr["itkw_sug_word_ar"]))
						{
							itemtype_keywords.itkw_sug_word_ar=Convert.ToString(dr["itkw_sug_word_ar"].ToString());
						}
						else
							itemtype_keywords.itkw_sug_word_ar=null;
						itemtype_keywords.oldData.itkw_sug_word_ar = itemtype_keywords.itkw_sug_word_ar;
						if(!Convert.IsDBNull(dr["itkw_sug_word_en"]))
						{
							itemtype_keywords.itkw_sug_word_en=Convert.ToString(dr["itkw_sug_word_en"].ToString());
						}
						else
							itemtype_keywords.itkw_sug_word_en=null;
						itemtype_keywords.oldData.itkw_sug_word_en = itemtype_keywords.itkw_sug_word_en;
						if(!Convert.IsDBNull(dr["itkw_sug_status"]))
						{
							itemtype_keywords.itkw_sug_status=Convert.ToByte(dr["itkw_sug_status"].ToString());
						}
						else
							itemtype_keywords.itkw_sug_status=null;
						itemtype_keywords.oldData.itkw_sug_status = itemtype_keywords.itkw_sug_status;
						itemtype_keywords.ResetChangesFlags();
					}
					else
						itemtype_keywords=null;
					dr.Close();
					return true;
				}
				catch(Exception e)
				{
					if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
					if (ClsFenmevik.debugExceptionsMode) throw e;  // inform caller function
				}
				
				itemtype_keywords=null;
				return false;
			}
			
			/// <summary>
			/// Reloads this instance in place from the row whose item id equals df_itkw_sug_itemid;
			/// unlike the out overloads, a missing row counts as an error here.
			/// </summary>
			public bool GetRecord()
			{
				// The key clause is built with a trailing " AND " that the Substring strips, five
				// characters: for id 5 the text " WHERE itkw_sug_itemid='5' AND " becomes " WHERE
				// itkw_sug_itemid='5'".
				string condition=" WHERE ";
				condition+="itkw_sug_itemid='"+df_itkw_sug_itemid.ToString()+"' AND ";
				condition=condition.Substring(0,condition.Length-5);
				string selectSql="SELECT * FROM [itemtype_keywords]"+condition;
				
				try
				{
					SqlEngine engine=new SqlEngine(connectionString);
					if(!engine.ReadData(selectSql,out SqlDataReader dr))
						throw new Exception("Error in Get function");
					
					if(dr.Read())
					{
						if(!Convert.IsDBNull(dr["itkw_sug_itemid"]))
						{
							itkw_sug_itemid=Convert.ToInt64(dr["itkw_sug_itemid"].ToString());
						}
						else
							itkw_sug_itemid=0;
						oldData.itkw_sug_itemid = itkw_sug_itemid;
						if(!Convert.IsDBNull(dr["itkw_sug_word_ar"]))
						{
							itkw_sug_word_ar=Convert.ToString(dr["itkw_sug_word_ar"].ToString());
						}
						else
							itkw_sug_word_ar=null;
						oldData.itkw_sug_word_ar = itkw_sug_word_ar;
						if(!Convert.IsDBNull(dr["itkw_sug_word_en"]))
						{
							itkw_sug_word_en=Convert.ToString(dr["itkw_sug_word_en"].ToString());
						}
						else
							itkw_sug_word_en=null;
						oldData.itkw_sug_word_en = itkw_sug_word_en;
						if(!Convert.IsDBNull(dr["itkw_sug_status"]))
						{
							itkw_sug_status=Convert.ToByte(dr["itkw_sug_status"].ToString());
						}
						else
							itkw_sug_status=null;
						oldData.itkw_sug_status = itkw_sug_status;

						ResetChangesFlags();
					}
					else
					{
						dr.Close();
						// The reader is closed before throwing; the catch then yields false, so
						// callers see false both for a missing row and for a database error.
						throw new Exception("Record not found");
					}
					
					dr.Close();
					return true;
				}
				catch(Exception e)
				{
					if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
					if (ClsFenmevik.debugExceptionsMode) throw e;  // inform caller function
				}
				
				return false;
			}
		
			/// <summary>
			/// Works like the parameterless overload but fills a new object constructed from
			/// df_itkw_sug_itemid and leaves this instance untouched; a missing row gives true with
			/// null.
			/// </summary>
			public bool GetRecord(out ClsItemtype_keywords itemtype_keywords)
			{
				string condition=" WHERE ";
				condition+="itkw_sug_itemid='"+df_itkw_sug_itemid.ToString()+"' AND ";
				condition=condition.Substring(0,condition.Length-5);
				itemtype_keywords=new ClsItemtype_keywords(df_itkw_sug_itemid);
				string selectSql="SELECT * FROM [itemtype_keywords]"+condition;
				
				try
				{
					SqlEngine engine=new SqlEngine(connectionString);
					if(!engine.ReadData(selectSql,out SqlDataReader dr))
						throw new Exception("Error in Get function");
					
					if(dr.Read())
					{
						if(!Convert.IsDBNull(dr["itkw_sug_itemid"]))
						{
							itemtype_keywords.itkw_sug_itemid=Convert.ToInt64(dr["itkw_sug_itemid"].ToString());
						}
						else
							itemtype_keywords.itkw_sug_itemid=0;
						itemtype_keywords.oldData.itkw_sug_itemid = itemtype_keywords.itkw_sug_itemid;
						if(!Convert.IsDBNull(dr["itkw_sug_word_ar"]))
						{
							itemtype_keywords.itkw_sug_word_ar=Convert.ToString(dr["itkw_sug_word_ar"].ToString());
						}
						else
							itemtype_keywords.itkw_sug_word_ar=null;
						itemtype_keywords.oldData.itkw_sug_word_ar = itemtype_keywords.itkw_sug_word_ar;
						if(!Convert.IsDBNull(dr["itkw_sug_word_en"]))
						{
							itemtype_keywords.itkw_sug_word_en=Convert.ToString(dr["itkw_sug_word_en"].ToString());
						}
						else
							itemtype_keywords.itkw_sug_word_en=null;
						itemtype_keywords.oldData.itkw_sug_word_en = itemtype_keywords.itkw_sug_word_en;
						if(!Convert.IsDBNull(dr["itkw_sug_status"]))
						{
							itemtype_keywords.itkw_sug_status=Convert.ToByte(dr["itkw_sug_status"].ToString());
						}
						else
							itemtype_keywords.itkw_sug_status=null;
						itemtype_keywords.oldData.itkw_sug_status = itemtype_keywords.itkw_sug_status;
						itemtype_keywords.ResetChangesFlags();
					}
					else
						itemtype_keywords=null;
					
					dr.Close();
					return true;
				}
				catch(Exception e)
				{
					if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
					if (ClsFenmevik.debugExceptionsMode) throw e;  // inform caller function
				}

				itemtype_keywords=null;
				return false;
			}
			
			/// <summary>
			/// Returns every row matching the WHERE predicate, each as its own ClsItemtype_keywords
			/// with a fresh snapshot and reset flags. No matches give an empty list and true; the
			/// list is created before the query, so it is never null, and after an exception it
			/// keeps the rows added so far.
			/// </summary>
			public bool GetRecords(string condition,out ArrayList itemtype_keywordsRecords)
			{
				itemtype_keywordsRecords=new ArrayList();
				ClsItemtype_keywords itemtype_keywords;
				string selectSql="SELECT * FROM [itemtype_keywords]";
				selectSql+=" WHERE "+condition;
				
				try
				{
					if(!ClsFenmevik.sqlEngine.ReadData(selectSql,out SqlDataReader dr))
						throw new Exception("Error in Get function");
					
					while(dr.Read())
					{
						// A new object per row is required; reusing one would put the same
						// reference into the list once per row, all showing the last row's values.
						itemtype_keywords=new ClsItemtype_keywords();
						
						if(!Convert.IsDBNull(dr["itkw_sug_itemid"]))
						{
							itemtype_keywords.itkw_sug_itemid=Convert.ToInt64(dr["itkw_sug_itemid"].ToString());
						}
						else
							itemtype_keywords.itkw_sug_itemid=0;
						itemtype_keywords.oldData.itkw_sug_itemid = itemtype_keywords.itkw_sug_itemid;
						if(!Convert.IsDBNull(dr["itkw_sug_word_ar"]))
						{
							itemtype_keywords.itkw_sug_word_ar=Convert.ToString(dr["itkw_sug_word_ar"].ToString());
						}
						else
							itemtype_keywords.itkw_sug_word_ar=null;
						itemtype_keywords.oldData.itkw_sug_word_ar = itemtype_keywords.itkw_sug_word_ar;
						if(!Convert.IsDBNull(dr["itkw_sug_word_en"]))
						{
							itemtype_keywords.itkw_sug_word_en=Convert.ToString(dr["itkw_sug_word_en"].ToString());
						}
						else
							itemtype_keywords.itkw_sug_word_en=null;
						itemtype_keywords.oldData.itkw_sug_word_en = itemtype_keywords.itkw_sug_word_en;
						if(!Convert.IsDBNull(dr["itkw_sug_status"]))
						{
							itemtype_keywords.itkw_sug_status=Convert.ToByte(dr["itkw_sug_status"].ToString());
						}
						else
							itemtype_keywords.itkw_sug_status=null;
						itemtype_keywords.oldData.itkw_sug_status = itemtype_keywords.itkw_sug_status;
						
						itemtype_keywords.ResetChangesFlags();
						
						itemtype_keywordsRecords.Add(itemtype_keywords);
					}
					
					dr.Close();
					return true;
				}
				catch(Exception e)
				{
					if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
					if (ClsFenmevik.debugExceptionsMode) throw e;  // inform caller function
				}
				
				return false;
			}
			
			/// <summary>
			/// Same row mapping as GetRecords but with no WHERE clause and no ORDER BY, so it loads
			/// the whole table in whatever order the server returns it.
			/// </summary>
			public bool GetAll(out ArrayList itemtype_keywordsRecords)
			{
				itemtype_keywordsRecords=new ArrayList();
				ClsItemtype_keywords itemtype_keywords;
				string selectSql="SELECT * FROM [itemtype_keywords]";
				
				try
				{
					if(!ClsFenmevik.sqlEngine.ReadData(selectSql,out SqlDataReader dr))
						throw new Exception("Error in Get function");
					
					while(dr.Read())
					{
						itemtype_keywords=new ClsItemtype_keywords();
						
						if(!Convert.IsDBNull(dr["itkw_sug_itemid"]))
						{
							itemtype_keywords.itkw_sug_itemid=Convert.ToInt64(dr["itkw_sug_itemid"].ToString());
						}
						else
							itemtype_keywords.itkw_sug_itemid=0;
						itemtype_keywords.oldData.itkw_sug_itemid = itemtype_keywords.itkw_sug_itemid;
						if(!Convert.IsDBNull(dr["itkw_sug_word_ar"]))
						{
							itemtype_keywords.itkw_sug_word_ar=Convert.ToString(dr["itkw_sug_word_ar"].ToString());
						}
						else
							itemtype_keywords.itkw_sug_word_ar=null;
						itemtype_keywords.oldData.itkw_sug_word_ar = itemtype_keywords.itkw_sug_word_ar;
						if(!Convert.IsDBNull(dr["itkw_sug_word_en"]))
						{
							itemtype_keywords.itkw_sug_word_en=Convert.ToString(dr["itkw_sug_word_en"].ToString());
						}
						else
							itemtype_keywords.itkw_sug_word_en=null;
						itemtype_keywords.oldData.itkw_sug_word_en = itemtype_keywords.itkw_sug_word_en;
						if(!Convert.IsDBNull(dr["itkw_sug_status"]))
						{
							itemtype_keywords.itkw_sug_status=Convert.ToByte(dr["itkw_sug_status"].ToString());
						}
						else
							itemtype_keywords.itkw_sug_status=null;
						itemtype_keywords.oldData.itkw_sug_status = itemtype_keywords.itkw_sug_status;
						
						itemtype_keywords.ResetChangesFlags();
						
						itemtype_keywordsRecords.Add(itemtype_keywords);
					}
					
					dr.Close();

					if (itemtype_keywordsRecords.Count == 0) // no data in the table
						itemtype_keywords = null;

					return true;
				}
				catch(Exception e)
				{
					if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
					if (ClsFenmevik.debugExceptionsMode) throw e;  // inform caller function
				}
				
				return false;
			}
			
			/// <summary>
			/// Finds the row with the smallest colName value greater than cmpValue: for colName
			/// "itkw_sug_word_en" and cmpValue "cat" the predicate is itkw_sug_word_en&gt;'cat'
			/// ORDER BY itkw_sug_word_en, and GetRecord keeps only the first row. Only cmpValue has
			/// its quotes doubled; colName goes into the text as is, so it must be a real column
			/// name such as one from Column_Names.
			/// </summary>
			public bool GetNext(string colName, string cmpValue, out ClsItemtype_keywords nextRecord)
			{
				return GetRecord(colName+">'"+EscapeSql(cmpValue)+"' ORDER BY "+colName, out nextRecord);
			}
			
			/// <summary>
			/// sqlCondition is joined with AND, without added parentheses, and placed before the
			/// ORDER BY.
			/// </summary>
			public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsItemtype_keywords nextRecord)
			{
				return GetRecord(colName+">'"+EscapeSql(cmpValue)+"' AND "+sqlCondition+" ORDER BY "+colName, out nextRecord);
			}
			
			/// <summary>
			/// Mirror of GetNext: the &lt; test with DESC puts the largest smaller value first, so
			/// with cmpValue "cat" the row holding "bee" is chosen over "ant".
			/// </summary>
			public bool GetPrevious(string colName, string cmpValue, out ClsItemtype_keywords prevRecord)
			{
				return GetRecord(colName+"<'"+EscapeSql(cmpValue)+"' ORDER BY "+colName+" DESC", out prevRecord);
			}
			
			public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsItemtype_keywords prevRecord)
			{
				return GetRecord(colName+"<'"+EscapeSql(cmpValue)+"' AND "+sqlCondition+" ORDER BY "+colName+" DESC", out prevRecord);
			}
			
			/// <summary>
			/// Has no try/catch: a failed ReadData returns false, a false from GetRecord becomes an
			/// exception thrown to the caller, and an empty table gives true with firstRecord null.
			/// The reader is closed here because GetRecord(dr) does not close it.
			/// </summary>
			public bool GetFirst(string colName, out ClsItemtype_keywords firstRecord)
			{
				string selectSql="SELECT * FROM [itemtype_keywords] ORDER BY "+colName;
				firstRecord=null;
				
				if(!ClsFenmevik.sqlEngine.ReadData(selectSql,out SqlDataReader dr))
					return false;
				
				if(!GetRecord(dr, out firstRecord))
					throw new Exception("Error in Get function");
				
				dr.Close();
				return true;
			}
			
			/// <summary>
			/// sqlCondition sits between WHERE and ORDER BY, so it must be a plain predicate
			/// without its own ORDER BY.
			/// </summary>
			public bool GetFirst(string colName, string sqlCondition, out ClsItemtype_keywords firstRecord)
			{
				string selectSql="SELECT * FROM [itemtype_keywords] WHERE "+ sqlCondition +" ORDER BY "+colName;
				firstRecord=null;
				
				if(!ClsFenmevik.sqlEngine.ReadData(selectSql,out SqlDataReader dr))
					return false;
				
				if(!GetRecord(dr, out firstRecord))
					throw new Exception("Error in Get function");
				
				dr.Close();
				return true;
			}
			
			/// <summary>
			/// DESC makes the first row read the one with the largest colName value.
			/// </summary>
			public bool GetLast(string colName, out ClsItemtype_keywords lastRecord)
			{
				string selectSql="SELECT * FROM [itemtype_keywords] ORDER BY "+colName+" DESC";
				lastRecord=null;
				
				if(!ClsFenmevik.sqlEngine.ReadData(selectSql,out SqlDataReader dr))
					return false;
				
				if(!GetRecord(dr, out lastRecord))
					throw new Exception("Error in Get function");
				
				dr.Close();
				return true;
			}
			
			public bool GetLast(string colName, string sqlCondition, out ClsItemtype_keywords lastRecord)
			{
				string selectSql="SELECT * FROM [itemtype_keywords] WHERE "+ sqlCondition +" ORDER BY "+colName+" DESC";
				lastRecord=null;
				
				if(!ClsFenmevik.sqlEngine.ReadData(selectSql,out SqlDataReader dr))
					return false;
				
				if(!GetRecord(dr, out lastRecord))
					throw new Exception("Error in Get function");
				
				dr.Close();
				return true;
			}
			
			/// <summary>
			/// Inserts a row holding only the columns whose changed flag is set; the columns left
			/// out get whatever the table supplies for omitted columns. If nothing changed it
			/// returns true without touching the database.
			/// </summary>
			public bool Add()
			{
				string sqlStatement;
				string sqlColumns="";
				string sqlValues="";

				// build query string
				ArrayList parametersList=new ArrayList();

				// Every value, numbers included, is written as an N-prefixed quoted literal. With
				// the item id 42 and the English word "it's" changed, the result is INSERT INTO
				// [itemtype_keywords] (itkw_sug_itemid,itkw_sug_word_en) VALUES (N'42',N'it''s').
				if(itkw_sug_itemid_changed)
				{
					sqlColumns+="itkw_sug_itemid,";
					sqlValues+="N'"+itkw_sug_itemid.ToString()+"',";
				}
				if(itkw_sug_word_ar_changed)
				{
					sqlColumns+="itkw_sug_word_ar,";
					// A changed word that is null makes EscapeSql return null, and string
					// concatenation turns that into N'', an empty string rather than SQL NULL.
					sqlValues+="N'"+EscapeSql(itkw_sug_word_ar)+"',";
				}
				if(itkw_sug_word_en_changed)
				{
					sqlColumns+="itkw_sug_word_en,";
					sqlValues+="N'"+EscapeSql(itkw_sug_word_en)+"',";
				}
				if(itkw_sug_status_changed)
				{
					sqlColumns+="itkw_sug_status,";
					sqlValues+="N'"+itkw_sug_status.ToString()+"',";
				}
				if(sqlColumns=="")
					return true;
				
				// Each piece ends with a comma, so dropping the last character of both lists
				// leaves well-formed column and value lists.
				sqlColumns=sqlColumns.Substring(0,sqlColumns.Length-1);
				sqlValues=sqlValues.Substring(0,sqlValues.Length-1);
				sqlStatement="INSERT INTO [itemtype_keywords] ("+sqlColumns+") VALUES ("+sqlValues+")";

				try
				{
					if (parametersList.Count == 0) 
					{
						if(!ClsFenmevik.sqlEngine.NonQueryCommand(sqlStatement))
							throw new Exception("Error in Add function, can not execute sql statement");
					}
					else
					{
						if(!ClsFenmevik.sqlEngine.NonQueryCommand(sqlStatement, parametersList))
							throw new Exception("Error in Add function, can not execute sql statement");
					}
					// The snapshot and flags are refreshed only after the command succeeded; on
					// failure they stay as they were, so the same changes can be sent again.
					oldData.itkw_sug_itemid = itkw_sug_itemid;
					oldData.itkw_sug_word_ar = itkw_sug_word_ar;
					oldData.itkw_sug_word_en = itkw_sug_word_en;
					oldData.itkw_sug_status = itkw_sug_status;
					ResetChangesFlags();

					// Replication needs both the global ClsFenmevik.replicationActive and this
					// class's static replicationActive, which is shared by every instance. The
					// same statement that ran locally is passed on, and replication is skipped
					// when execution threw.
					if (ClsFenmevik.replicationActive) // check if replication is activated globally
					if (replicationActive) // check if replication is activated for this object
					{
						if (parametersList.Count == 0) ClsFenmevik.Replicate(sqlStatement);
						else ClsFenmevik.Replicate(sqlStatement, parametersList);
					}
		
					return true;
				}
				catch(Exception e)
				{
					if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
					if (ClsFenmevik.debugExceptionsMode) throw e;  // inform caller function
				}
				
				return false;
			}
			
			/// <summary>
			/// Builds the same INSERT as Add but appends it to transactions, with its parameter
			/// list at the same index in parameters, for the caller to run later. The snapshot and
			/// flags are refreshed at queuing time, before anything runs, so a later failure of the
			/// caller's batch does not restore them.
			/// </summary>
			public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{
				string sqlStatement;
				string sqlColumns="";
				string sqlValues="";

				ArrayList parametersList=new ArrayList();
				
				if(itkw_sug_itemid_changed)
				{
					sqlColumns+="itkw_sug_itemid,";
					sqlValues+="N'"+itkw_sug_itemid.ToString()+"',";
				}
				if(itkw_sug_word_ar_changed)
				{
					sqlColumns+="itkw_sug_word_ar,";
					sqlValues+="N'"+EscapeSql(itkw_sug_word_ar)+"',";
				}
				if(itkw_sug_word_en_changed)
				{
					sqlColumns+="itkw_sug_word_en,";
					sqlValues+="N'"+EscapeSql(itkw_sug_word_en)+"',";
				}
				if(itkw_sug_status_changed)
				{
					sqlColumns+="itkw_sug_status,";
					sqlValues+="N'"+itkw_sug_status.ToString()+"',";
				}
				if(sqlColumns=="")
					return true;
				
				sqlColumns=sqlColumns.Substring(0,sqlColumns.Length-1);
				sqlValues=sqlValues.Substring(0,sqlValues.Length-1);
				sqlStatement="INSERT INTO [itemtype_keywords] ("+sqlColumns+") VALUES ("+sqlValues+")";
				

				try
				{
					transactions.Add(sqlStatement);
					// Adding the list even when it is empty keeps parameters[i] paired with
					// transactions[i].
					parameters.Add(parametersList);

					oldData.itkw_sug_itemid = itkw_sug_itemid;
					oldData.itkw_sug_word_ar = itkw_sug_word_ar;
					oldData.itkw_sug_word_en = itkw_sug_word_en;
					oldData.itkw_sug_status = itkw_sug_status;
					ResetChangesFlags();

					if (ClsFenmevik.replicationActive) // check if replication is activated globally
					if (replicationActive) // check if replication is activated for this object
					{
						// Replication statements are appended to the same two lists right after
						// the insert, so they run in the caller's batch in that order.
						if (parametersList.Count == 0) ClsFenmevik.ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
						else ClsFenmevik.ReplicateSqlCommands(sqlStatement, parametersList, ref transactions, ref parameters);
					}
					return true;
				}
				catch(Exception e)
				{
					if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
					if (ClsFenmevik.debugExceptionsMode) throw e;  // inform caller function
				}
				
				return false;
			}
			
			/// <summary>
			/// Deletes by the current itkw_sug_itemid property, while Update and the parameterless
			/// GetRecord match on df_itkw_sug_itemid; id 9 gives DELETE FROM [itemtype_keywords]
			/// WHERE itkw_sug_itemid='9'. The condition has no leading space because the DELETE
			/// text already ends with one.
			/// </summary>
			public bool Delete()
			{
				string condition="WHERE itkw_sug_itemid='"+itkw_sug_itemid.ToString()+"' AND ";
				condition=condition.Substring(0,condition.Length-5);
				string sqlStatement="DELETE FROM [itemtype_keywords] " + condition;
				try
				{
					if(!ClsFenmevik.sqlEngine.NonQueryCommand(sqlStatement))
						throw new Exception("Error in Delete function");
					// Only the change flags are reset; oldData keeps the values of the deleted
					// row.
					ResetChangesFlags();

					if (ClsFenmevik.replicationActive) // check if replication is activated globally
					if (replicationActive) // check if replication is activated for this object
						ClsFenmevik.Replicate(sqlStatement);

					return true;
				}
				catch(Exception e)
				{
					if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
					if (ClsFenmevik.debugExceptionsMode) throw e;  // inform caller function
				}
				
				return false;
			}

			/// <summary>
			/// Queues the same DELETE as Delete; the empty ArrayList keeps the parameters list
			/// aligned with transactions. Unlike Delete, it leaves the change flags as they are.
			/// </summary>
			public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{
				string condition="WHERE itkw_sug_itemid='"+itkw_sug_itemid.ToString()+"' AND ";
				condition=condition.Substring(0,condition.Length-5);
				string sqlStatement="DELETE FROM [itemtype_keywords] " + condition;
				try
				{
					transactions.Add(sqlStatement);
					parameters.Add(new ArrayList());

					if (ClsFenmevik.replicationActive) // check if replication is activated globally
					if (replicationActive) // check if replication is activated for this object
						ClsFenmevik.ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);

					return true;
				}
				catch(Exception e)
				{
					if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
					if (ClsFenmevik.debugExceptionsMode) throw e;  // inform caller function
				}
				
				return false;
			}
			
			/// <summary>
			/// Writes only changed columns, taking values from the df_ members and matching the row
			/// by df_itkw_sug_itemid; a null value is written as SQL null rather than as a quoted
			/// literal. With only the Arabic word changed to "x" and df_itkw_sug_itemid 7 the
			/// statement is UPDATE [itemtype_keywords] SET itkw_sug_word_ar=N'x' WHERE
			/// itkw_sug_itemid='7'.
			/// </summary>
			public bool Update()
			{
				string sqlStatement="UPDATE [itemtype_keywords] SET ";
				
				ArrayList parametersList=new ArrayList();
				
				string sqlColumns="";
				if(itkw_sug_itemid_changed)
				{
					if(df_itkw_sug_itemid==null)
					{
						sqlColumns+="itkw_sug_itemid=null,";
					}
					else
					{
						sqlColumns+="itkw_sug_itemid=N'"+df_itkw_sug_itemid.ToString()+"',";
					}
				}
				if(itkw_sug_word_ar_changed)
				{
					if(df_itkw_sug_word_ar==null)
					{
						sqlColumns+="itkw_sug_word_ar=null,";
					}
					else
					{
						sqlColumns+="itkw_sug_word_ar=N'"+EscapeSql(df_itkw_sug_word_ar)+"',";
					}
				}
				if(itkw_sug_word_en_changed)
				{
					if(df_itkw_sug_word_en==null)
					{
						sqlColumns+="itkw_sug_word_en=null,";
					}
					else
					{
						sqlColumns+="itkw_sug_word_en=N'"+EscapeSql(df_itkw_sug_word_en)+"',";
					}
				}
				if(itkw_sug_status_changed)
				{
					if(df_itkw_sug_status==null)
					{
						sqlColumns+="itkw_sug_status=null,";
					}
					else
					{
						sqlColumns+="itkw_sug_status=N'"+df_itkw_sug_status.ToString()+"',";
					}
				}
				if(sqlColumns=="")
					return true;
				
				sqlStatement+=sqlColumns;
				// Every SET piece ends with a comma, so whenever this point is reached the check
				// strips exactly one.
				if(sqlStatement[sqlStatement.Length-1]==',')
					sqlStatement=sqlStatement.Substring(0,sqlStatement.Length-1);
				
				// The same five-character Substring as in GetRecord removes the trailing " AND ".
				string condition = " WHERE ";
				condition+="itkw_sug_itemid='"+df_itkw_sug_itemid.ToString()+"' AND ";
				condition=condition.Substring(0,condition.Length-5);
				sqlStatement+=condition;

				try
				{
					// check if BLOB type is used
					if (parametersList.Count == 0) // no BLOB type ( use NonQueryCommand )
					{
						if(!ClsFenmevik.sqlEngine.NonQueryCommand(sqlStatement))
							throw new Exception("Error in Update function");
					}
					else // BLOB type is exists ( use NonQueryCommand with parameters )
					{
						if(!ClsFenmevik.sqlEngine.NonQueryCommand(sqlStatement, parametersList))
							throw new Exception("Error in Update function");
					}

					// reset the following values
					oldData.itkw_sug_itemid = itkw_sug_itemid;
					// The snapshot takes the itkw_sug_* property values, while the statement above
					// was built from the df_ members.
					oldData.itkw_sug_word_ar = itkw_sug_word_ar;
					oldData.itkw_sug_word_en = itkw_sug_word_en;
					oldData.itkw_sug_status = itkw_sug_status;
					ResetChangesFlags();

					if (ClsFenmevik.replicationActive) // check if replication is activated globally
					if (replicationActive) // check if replication is activated for this object
					{
						// call replicate method passing the sql statement
						if (parametersList.Count == 0) ClsFenmevik.Replicate(sqlStatement);
						else ClsFenmevik.Replicate(sqlStatement, parametersList);
					}
		
					return true;
				}
				catch(Exception e)
				{
					if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
					if (ClsFenmevik.debugExceptionsMode) throw e;  // inform caller function
				}
				
				return false;
			}

			/// <summary>
			/// Queued form of Update: the statement and its parameter list are appended at matching
			/// indexes, and the snapshot and flags are refreshed at queuing time, before the caller
			/// runs the batch.
			/// </summary>
			public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{
				string sqlStatement="UPDATE [itemtype_keywords] SET ";
				
				ArrayList parametersList=new ArrayList();
				
				string sqlColumns="";
				if(itkw_sug_itemid_changed)
				{
					if(df_itkw_sug_itemid==null)
					{
						sqlColumns+="itkw_sug_itemid=null,";
					}
					else
					{
						sqlColumns+="itkw_sug_itemid=N'"+df_itkw_sug_itemid.ToString()+"',";
					}
				}
				if(itkw_sug_word_ar_changed)
				{
					if(df_itkw_sug_word_ar==null)
					{
						sqlColumns+="itkw_sug_word_ar=null,";
					}
					else
					{
						sqlColumns+="itkw_sug_word_ar=N'"+EscapeSql(df_itkw_sug_word_ar)+"',";
					}
				}
				if(itkw_sug_word_en_changed)
				{
					if(df_itkw_sug_word_en==null)
					{
						sqlColumns+="itkw_sug_word_en=null,";
					}
					else
					{
						sqlColumns+="itkw_sug_word_en=N'"+EscapeSql(df_itkw_sug_word_en)+"',";
					}
				}
				if(itkw_sug_status_changed)
				{
					if(df_itkw_sug_status==null)
					{
						sqlColumns+="itkw_sug_status=null,";
					}
					else
					{
						sqlColumns+="itkw_sug_status=N'"+df_itkw_sug_status.ToString()+"',";
					}
				}
				if(sqlColumns=="")
					return true;
				
				sqlStatement+=sqlColumns;
				if(sqlStatement[sqlStatement.Length-1]==',')
					sqlStatement=sqlStatement.Substring(0,sqlStatement.Length-1);
				
				string condition = " WHERE ";
				condition+="itkw_sug_itemid='"+df_itkw_sug_itemid.ToString()+"' AND ";
				condition=condition.Substring(0,condition.Length-5);
				sqlStatement+=condition;

				try
				{
					transactions.Add(sqlStatement);
					parameters.Add(parametersList);

					// reset the following values
					oldData.itkw_sug_itemid = itkw_sug_itemid;
					oldData.itkw_sug_word_ar = itkw_sug_word_ar;
					oldData.itkw_sug_word_en = itkw_sug_word_en;
					oldData.itkw_sug_status = itkw_sug_status;
					ResetChangesFlags();

					if (ClsFenmevik.replicationActive) // check if replication is activated globally
					if (replicationActive) // check if replication is activated for this object
					{
						if (parametersList.Count == 0) ClsFenmevik.ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
						else ClsFenmevik.ReplicateSqlCommands(sqlStatement, parametersList, ref transactions, ref parameters);
					}
					return true;
				}
				catch(Exception e)
				{
					if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
					if (ClsFenmevik.debugExceptionsMode) throw e;  // inform caller function
				}
				
				return false;
			}
			
			// doubles single quotes so a value stays inside its SQL string literal
			private static string EscapeSql(string value)
			{
				// Null passes through unchanged; "it's" becomes "it''s", which SQL Server reads
				// back as it's inside a quoted literal.
				return value==null ? null : value.Replace("'","''");
			}
			
			/// <summary>
			/// Static, so switching it off stops replication for every ClsItemtype_keywords
			/// instance; it has effect only while ClsFenmevik.replicationActive is also true.
			/// </summary>
			public static bool replicationActive = true;

			/// <summary>
			/// Each property returns the literal name of one table column, matching the names used
			/// in the SQL above and usable as the colName text the navigation methods insert.
			/// </summary>
			public static class Column_Names {
				public static string itkw_sug_itemid {get{return "itkw_sug_itemid";}}
				public static string itkw_sug_word_ar {get{return "itkw_sug_word_ar";}}
				public static string itkw_sug_word_en {get{return "itkw_sug_word_en";}}
				public static string itkw_sug_status {get{return "itkw_sug_status";}}
				}
			}				
}
