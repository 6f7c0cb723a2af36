/*
 * Loads rows of the Account_Notes table into ClsAccount_Notes objects and inserts them again,
 * mapping the four columns An_ID, An_Note_ID, An_Account_ID and An_Amount onto properties. Setters
 * compare against the oldData snapshot and raise a per-column changed flag. Every reader copies
 * each database value into both the live field and oldData, then clears the flags, so a freshly
 * loaded record counts as unchanged. Add and AddSqlCommands build an INSERT from the flagged
 * columns only, queue audit log entries for them, then sync oldData and clear the flags. Errors
 * are caught, shown under debugMode, rethrown under debugExceptionsMode, and otherwise reported as
 * a false return.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace AlnoVex
{
	public static partial class  ClsValdaren_db1
	{
		public partial class ClsAccount_Notes {

			/// <summary>
			/// Nullable amount. The setter compares the new value with oldData.An_Amount, not with
			/// the live field. When they are equal nothing is stored and no flag is raised, so
			/// assigning the same value twice marks the column changed only once. The snapshot
			/// takes the new value together with the field.
			/// </summary>
			public double? An_Amount
			{
				get { return df_An_Amount; }
				set
				{
					if(oldData.An_Amount != value)
					{
						df_An_Amount = value;
						oldData.An_Amount = value;
						An_Amount_changed = true;
					}
				}
			}

			/// <summary>
			/// Clears all four changed flags. Once they are clear, Add and AddSqlCommands find no
			/// columns to write and return true without touching the database.
			/// </summary>
			public void ResetChangesFlags()
			{
				An_ID_changed = false;
				An_Note_ID_changed = false;
				An_Account_ID_changed = false;
				An_Amount_changed = false;
			}

			/// <summary>
			/// Reads one row from a reader the caller already opened and still owns; the reader is
			/// left open for the caller to close. If the reader has no row, the result is true with
			/// a null record. On an exception the result is false with a null record.
			/// </summary>
			public bool GetRecord(SqlDataReader dr, out ClsAccount_Notes Account_Notes)
			{
				Account_Notes = new ClsAccount_Notes();

				try
				{
					if(dr.Read())
					{

						// DBNull turns the ID columns into 0 and the amount into null. Non-null
						// values go through their string form before being converted, so the text
						// must parse as a number in the current culture.
						if(!Convert.IsDBNull(dr["An_ID"]))
						{
							Account_Notes.An_ID = Convert.ToInt64(dr["An_ID"].ToString());
						}
						else
							Account_Notes.An_ID = 0;
						// Copying into oldData after each assignment makes the snapshot equal the
						// loaded value, whatever the setter did.
						Account_Notes.oldData.An_ID = Account_Notes.An_ID;


						if(!Convert.IsDBNull(dr["An_Note_ID"]))
						{
							Account_Notes.An_Note_ID = Convert.ToInt64(dr["An_Note_ID"].ToString());
						}
						else
							Account_Notes.An_Note_ID = 0;
						Account_Notes.oldData.An_Note_ID = Account_Notes.An_Note_ID;


						if(!Convert.IsDBNull(dr["An_Account_ID"]))
						{
							Account_Notes.An_Account_ID = Convert.ToInt64(dr["An_Account_ID"].ToString());
						}
						else
							Account_Notes.An_Account_ID = 0;
						Account_Notes.oldData.An_Account_ID = Account_Notes.An_Account_ID;


						if(!Convert.IsDBNull(dr["An_Amount"]))
						{
							Account_Notes.An_Amount = Convert.ToDouble(dr["An_Amount"].ToString());
						}
						else
							Account_Notes.An_Amount = null;
						Account_Notes.oldData.An_Amount = Account_Notes.An_Amount;

						// Loading went through the setters, which may have raised flags. Clearing
						// them keeps a loaded record from being written back in full by Add.
						Account_Notes.ResetChangesFlags();
					}
					else
						Account_Notes = null;

					return true;
				}
				catch(Exception er)
				{
					// With neither debug flag set the exception is swallowed, and execution falls
					// through to the failure return below.
					if(debugMode)
						MessageBox.Show(er.Message);
					if(debugExceptionsMode)
						throw er;
				}
				Account_Notes = null;
				return false;
			}

			/// <summary>
			/// Appends condition verbatim after WHERE, opens its own SqlEngine on connectionString,
			/// and keeps only the first returned row. No match gives true with a null record.
			/// </summary>
			public bool GetRecord(string condition, out ClsAccount_Notes Account_Notes)
			{
				string strQuery = "SELECT * FROM [Account_Notes]";
				strQuery += " WHERE " + condition;

				Account_Notes = new ClsAccount_Notes();

				try
				{
					GenericDBEngine.SqlEngine conn = new GenericDBEngine.SqlEngine(connectionString);

					SqlDataReader dr;
					// A false from ReadData is turned into an exception so it goes through the
					// same catch as any other error.
					if(!conn.ReadData(strQuery, out dr))
						throw new Exception("Error in Get function");

					if(dr.Read())
					{

						if(!Convert.IsDBNull(dr["An_ID"]))
						{
							Account_Notes.An_ID = Convert.ToInt64(dr["An_ID"].ToString());
						}
						else
							Account_Notes.An_ID = 0;
						Account_Notes.oldData.An_ID = Account_Notes.An_ID;


						if(!Convert.IsDBNull(dr["An_Note_ID"]))
						{
							Account_Notes.An_Note_ID = Convert.ToInt64(dr["An_Note_ID"].ToString());
						}
						else
							Account_Notes.An_Note_ID = 0;
						Account_Notes.oldData.An_Note_ID = Account_Notes.An_Note_ID;


						if(!Convert.IsDBNull(dr["An_Account_ID"]))
						{
							Account_Notes.An_Account_ID = Convert.ToInt64(dr["An_Account_ID"].ToString());
						}
						else
							Account_Notes.An_Account_ID = 0;
						Account_Notes.oldData.An_Account_ID = Account_Notes.An_Account_ID;


						if(!Convert.IsDBNull(dr["An_Amount"]))
						{
							Account_Notes.An_Amount = Convert.ToDouble(dr["An_Amount"].ToString());
						}
						else
							Account_Notes.An_Amount = null;
						Account_Notes.oldData.An_Amount = Account_Notes.An_Amount;

						Account_Notes.ResetChangesFlags();
					}
					else
						Account_Notes = null;


					// The reader is closed only on the success path; the catch block does not
					// close it.
					dr.Close();

					return true;
				}
				catch(Exception er)
				{
					if(debugMode)
						MessageBox.Show(er.Message);
					if(debugExceptionsMode)
						throw er;
				}
				Account_Notes = null;
				return false;
			}

			/// <summary>
			/// Reloads this instance from the row whose An_ID equals the current df_An_ID. Unlike
			/// the out overloads, a missing row counts as an error: the result is false, or the
			/// exception is rethrown under debugExceptionsMode.
			/// </summary>
			public bool GetRecord()
			{
				// The clause is built with a trailing " AND " and then loses its last five
				// characters. For df_An_ID 5, " WHERE An_ID='5' AND " becomes " WHERE An_ID='5'".
				string strCondition = " WHERE ";
				strCondition += "An_ID='" + df_An_ID.ToString() + "' AND ";
				strCondition = strCondition.Substring(0, strCondition.Length - 5);

				string strQuery = "SELECT * FROM [Account_Notes]" + strCondition;
				try
				{
					GenericDBEngine.SqlEngine conn = new GenericDBEngine.SqlEngine(connectionString);

					SqlDataReader dr;
					if(!conn.ReadData(strQuery, out dr))
						throw new Exception("Error in Get function");

					if(dr.Read())
					{

						if(!Convert.IsDBNull(dr["An_ID"]))
						{
							An_ID = Convert.ToInt64(dr["An_ID"].ToString());
						}
						else
							An_ID = 0;
						oldData.An_ID = An_ID;


						if(!Convert.IsDBNull(dr["An_Note_ID"]))
						{
							An_Note_ID = Convert.ToInt64(dr["An_Note_ID"].ToString());
						}
						else
							An_Note_ID = 0;
						oldData.An_Note_ID = An_Note_ID;


						if(!Convert.IsDBNull(dr["An_Account_ID"]))
						{
							An_Account_ID = Convert.ToInt64(dr["An_Account_ID"].ToString());
						}
						else
							An_Account_ID = 0;
						oldData.An_Account_ID = An_Account_ID;


						if(!Convert.IsDBNull(dr["An_Amount"]))
						{
							An_Amount = Convert.ToDouble(dr["An_Amount"].ToString());
						}
						else
							An_Amount = null;
						oldData.An_Amount = An_Amount;

						ResetChangesFlags();
					}
					else
					{
						// The reader is closed before throwing because the catch block never
						// closes it.
						dr.Close();
						throw new Exception("Record not found");
					}

					dr.Close();
					return true;
				}
				catch(Exception er)
				{
					if(debugMode)
						MessageBox.Show(er.Message);
					if(debugExceptionsMode)
						throw er;
				}
				return false;
			}

			/// <summary>
			/// Same lookup by df_An_ID as above, but the data goes into a new instance built from
			/// that ID, and this object is left untouched. No match gives true with a null record.
			/// </summary>
			public bool GetRecord(out ClsAccount_Notes Account_Notes)
			{
				string strCondition = " WHERE ";
				strCondition += "An_ID='" + df_An_ID.ToString() + "' AND ";
				strCondition = strCondition.Substring(0, strCondition.Length - 5);

				Account_Notes = new ClsAccount_Notes(df_An_ID);
				string strQuery = "SELECT * FROM [Account_Notes]" + strCondition;

				try
				{
					GenericDBEngine.SqlEngine conn = new GenericDBEngine.SqlEngine(connectionString);

					SqlDataReader dr;
					if(!conn.ReadData(strQuery, out dr))
						throw new Exception("Error in Get function");

					if(dr.Read())
					{

						if(!Convert.IsDBNull(dr["An_ID"]))
						{
							Account_Notes.An_ID = Convert.ToInt64(dr["An_ID"].ToString());
						}
						else
							Account_Notes.An_ID = 0;
						Account_Notes.oldData.An_ID = Account_Notes.An_ID;


						if(!Convert.IsDBNull(dr["An_Note_ID"]))
						{
							Account_Notes.An_Note_ID = Convert.ToInt64(dr["An_Note_ID"].ToString());
						}
						else
							Account_Notes.An_Note_ID = 0;
						Account_Notes.oldData.An_Note_ID = Account_Notes.An_Note_ID;


						if(!Convert.IsDBNull(dr["An_Account_ID"]))
						{
							Account_Notes.An_Account_ID = Convert.ToInt64(dr["An_Account_ID"].ToString());
						}
						else
							Account_Notes.An_Account_ID = 0;
						Account_Notes.oldData.An_Account_ID = Account_Notes.An_Account_ID;


						if(!Convert.IsDBNull(dr["An_Amount"]))
						{
							Account_Notes.An_Amount = Convert.ToDouble(dr["An_Amount"].ToString());
						}
						else
							Account_Notes.An_Amount = null;
						Account_Notes.oldData.An_Amount = Account_Notes.An_Amount;

						Account_Notes.ResetChangesFlags();
					}
					else
						Account_Notes = null;

					dr.Close();
					return true;
				}
				catch(Exception er)
				{
					if(debugMode)
						MessageBox.Show(er.Message);
					if(debugExceptionsMode)
						throw er;
				}
				Account_Notes = null;
				return false;
			}

			/// <summary>
			/// Uses the shared sqlEngine and builds a fresh object for each row, each with its
			/// flags cleared. A condition that matches nothing gives true with an empty list, not
			/// null.
			/// </summary>
			public bool GetRecords(string condition, out ArrayList Account_NotesRecords)
			{
				Account_NotesRecords = new ArrayList();
				ClsAccount_Notes Account_Notes;

				string strQuery = "SELECT * FROM [Account_Notes]";
				strQuery += " WHERE " + condition;

				try
				{
					SqlDataReader dr;
					if(!sqlEngine.ReadData(strQuery, out dr))
						throw new Exception("Error in Get function");

					while(dr.Read())
					{
						Account_Notes = new ClsAccount_Notes();

						if(!Convert.IsDBNull(dr["An_ID"]))
						{
							Account_Notes.An_ID = Convert.ToInt64(dr["An_ID"].ToString());
						}
						else
							Account_Notes.An_ID = 0;
						Account_Notes.oldData.An_ID = Account_Notes.An_ID;


						if(!Convert.IsDBNull(dr["An_Note_ID"]))
						{
							Account_Notes.An_Note_ID = Convert.ToInt64(dr["An_Note_ID"].ToString());
						}
						else
							Account_Notes.An_Note_ID = 0;
						Account_Notes.oldData.An_Note_ID = Account_Notes.An_Note_ID;


						if(!Convert.IsDBNull(dr["An_Account_ID"]))
						{
							Account_Notes.An_Account_ID = Convert.ToInt64(dr["An_Account_ID"].ToString());
						}
						else
							Account_Notes.An_Account_ID = 0;
						Account_Notes.oldData.An_Account_ID = Account_Notes.An_Account_ID;


						if(!Convert.IsDBNull(dr["An_Amount"]))
						{
							Account_Notes.An_Amount = Convert.ToDouble(dr["An_Amount"].ToString());
						}
						else
							Account_Notes.An_Amount = null;
						Account_Notes.oldData.An_Amount = Account_Notes.An_Amount;

						Account_Notes.ResetChangesFlags();
						Account_NotesRecords.Add(Account_Notes);
					}

					dr.Close();
					return true;
				}
				catch(Exception er)
				{
					if(debugMode)
						MessageBox.Show(er.Message);
					if(debugExceptionsMode)
						throw er;
				}
				return false;
			}

			/// <summary>
			/// Reads every row of the table, in whatever order the server returns them, using the
			/// same column mapping as GetRecords.
			/// </summary>
			public bool GetAll(out ArrayList Account_NotesRecords)
			{
				Account_NotesRecords = new ArrayList();
				ClsAccount_Notes Account_Notes;

				string strQuery = "SELECT * FROM [Account_Notes]";

				try
				{
					SqlDataReader dr;
					if(!sqlEngine.ReadData(strQuery, out dr))
						throw new Exception("Error in Get function");

					while(dr.Read())
					{
						Account_Notes = new ClsAccount_Notes();

						if(!Convert.IsDBNull(dr["An_ID"]))
						{
							Account_Notes.An_ID = Convert.ToInt64(dr["An_ID"].ToString());
						}
						else
							Account_Notes.An_ID = 0;
						Account_Notes.oldData.An_ID = Account_Notes.An_ID;


						if(!Convert.IsDBNull(dr["An_Note_ID"]))
						{
							Account_Notes.An_Note_ID = Convert.ToInt64(dr["An_Note_ID"].ToString());
						}
						else
							Account_Notes.An_Note_ID = 0;
						Account_Notes.oldData.An_Note_ID = Account_Notes.An_Note_ID;


						if(!Convert.IsDBNull(dr["An_Account_ID"]))
						{
							Account_Notes.An_Account_ID = Convert.ToInt64(dr["An_Account_ID"].ToString());
						}
						else
							Account_Notes.An_Account_ID = 0;
						Account_Notes.oldData.An_Account_ID = Account_Notes.An_Account_ID;


						if(!Convert.IsDBNull(dr["An_Amount"]))
						{
							Account_Notes.An_Amount = Convert.ToDouble(dr["An_Amount"].ToString());
						}
						else
							Account_Notes.An_Amount = null;
						Account_Notes.oldData.An_Amount = Account_Notes.An_Amount;

						Account_Notes.ResetChangesFlags();
						Account_NotesRecords.Add(Account_Notes);
					}

					dr.Close();

					// This clears only the local variable. The out list stays an empty ArrayList
					// when the table is empty.
					if(Account_NotesRecords.Count == 0)
						Account_Notes = null;

					return true;
				}
				catch(Exception er)
				{
					if(debugMode)
						MessageBox.Show(er.Message);
					if(debugExceptionsMode)
						throw er;
				}
				return false;
			}

			/// <summary>
			/// Builds a condition that GetRecord(condition) turns into the smallest value above
			/// cmpValue. Single quotes are doubled and a null cmpValue becomes ''. For colName
			/// An_ID and cmpValue 7 the query ends WHERE An_ID&gt;'7' ORDER BY An_ID, and the first
			/// row returned is the next record.
			/// </summary>
			public bool GetNext(string colName, string cmpValue, out ClsAccount_Notes nextRecord)
			{
				return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
			}

			/// <summary>
			/// The extra sqlCondition is inserted without parentheses between the comparison and
			/// ORDER BY, so SQL's precedence of AND over OR applies to it as written.
			/// </summary>
			public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsAccount_Notes nextRecord)
			{
				return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
			}

			/// <summary>
			/// Descending order makes the first row returned the largest value below cmpValue.
			/// </summary>
			public bool GetPrevious(string colName, string cmpValue, out ClsAccount_Notes prevRecord)
			{
				return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
			}

			public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsAccount_Notes prevRecord)
			{
				return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
			}


			/// <summary>
			/// Opens the reader on the shared sqlEngine and lets GetRecord(dr) read its first row;
			/// this method closes the reader afterwards. A failed ReadData returns false. A failed
			/// GetRecord throws, and no catch here stops it. An empty table gives true with a null
			/// record.
			/// </summary>
			public bool GetFirst(string colName, out ClsAccount_Notes firstRecord)
			{
				firstRecord = null;
				SqlDataReader dr;
				if(!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [Account_Notes] ORDER BY " + colName, out dr)) return false;
				if(!GetRecord(dr, out firstRecord))
					throw new Exception("Error in Get function");
				dr.Close();
				return true;
			}

			/// <summary>
			/// The condition is placed after WHERE verbatim and before ORDER BY, so it must be a
			/// complete boolean expression.
			/// </summary>
			public bool GetFirst(string colName, string sqlCondition, out ClsAccount_Notes firstRecord)
			{
				firstRecord = null;
				SqlDataReader dr;
				if(!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [Account_Notes] WHERE "+ sqlCondition + " ORDER BY " + colName, out dr)) return false;
				if(!GetRecord(dr, out firstRecord))
					throw new Exception("Error in Get function");
				dr.Close();
				return true;
			}

			/// <summary>
			/// Descending order on colName makes the first row read the last record by that column.
			/// </summary>
			public bool GetLast(string colName, out ClsAccount_Notes lastRecord)
			{
				lastRecord = null;
				SqlDataReader dr;
				if(!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [Account_Notes] ORDER BY " + colName + " DESC", out dr)) return false;
				if(!GetRecord(dr, out lastRecord))
					throw new Exception("Error in Get function");
				dr.Close();
				return true;
			}

			public bool GetLast(string colName, string sqlCondition, out ClsAccount_Notes lastRecord)
			{
				lastRecord = null;
				SqlDataReader dr;
				if(!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [Account_Notes] WHERE "+ sqlCondition + " ORDER BY " + colName + " DESC", out dr)) return false;
				if(!GetRecord(dr, out lastRecord))
					throw new Exception("Error in Get function");
				dr.Close();
				return true;
			}

			/// <summary>
			/// Inserts a row made of the flagged columns only, each written as an N'...' literal,
			/// with a null amount written as NULL. Audit entries are collected first and saved only
			/// after the INSERT succeeds.
			/// </summary>
			public bool Add()
			{
				try
				{
					string strColumns = "";
					string strValues = "";


					ClsAudit_actions act;
					ClsAudit_logs log;
					ArrayList logArray = new ArrayList();


					// For a record whose only flags are An_Note_ID 3 and An_Amount 2.5, the lists
					// become "An_Note_ID,An_Amount," and "N'3',N'2.5',". The trailing commas are
					// trimmed further down.
					if(An_ID_changed)
					{
						strColumns += "An_ID,";
						strValues += "N'" + An_ID.ToString() + "',";


						if(An_ID_changed)
						{
							// An audit entry needs the global audit switch, the table switch and
							// the per-column switch all on.
							if(audit)
							{
								if(audit_Account_Notes)
								{
									if(audit_An_ID)
									{
										act = new ClsAudit_actions();
										// The lookup replaces act with the found audit action. If
										// no action row matches, act is null, reading act_key
										// throws, and Add fails before any INSERT is run.
										act.GetRecord("act_table_name='Account_Notes' AND act_column_name='An_ID'", out act);
										log = new ClsAudit_logs();
										log.log_act_key = act.act_key;
										log.log_act_type = (byte)ClsAudit_logs.LogType.Created;
										log.log_new_value = An_ID.ToString();
										log.log_user_id = auditUserId;
										log.log_time = DateTime.Now;
										logArray.Add(log);
									}
								}
							}
						}
					}

					if(An_Note_ID_changed)
					{
						strColumns += "An_Note_ID,";
						strValues += "N'" + An_Note_ID.ToString() + "',";


						if(An_Note_ID_changed)
						{
							if(audit)
							{
								if(audit_Account_Notes)
								{
									if(audit_An_Note_ID)
									{
										act = new ClsAudit_actions();
										act.GetRecord("act_table_name='Account_Notes' AND act_column_name='An_Note_ID'", out act);
										log = new ClsAudit_logs();
										log.log_act_key = act.act_key;
										log.log_act_type = (byte)ClsAudit_logs.LogType.Created;
										log.log_new_value = An_Note_ID.ToString();
										log.log_user_id = auditUserId;
										log.log_time = DateTime.Now;
										logArray.Add(log);
									}
								}
							}
						}
					}

					if(An_Account_ID_changed)
					{
						strColumns += "An_Account_ID,";
						strValues += "N'" + An_Account_ID.ToString() + "',";


						if(An_Account_ID_changed)
						{
							if(audit)
							{
								if(audit_Account_Notes)
								{
									if(audit_An_Account_ID)
									{
										act = new ClsAudit_actions();
										act.GetRecord("act_table_name='Account_Notes' AND act_column_name='An_Account_ID'", out act);
										log = new ClsAudit_logs();
										log.log_act_key = act.act_key;
										log.log_act_type = (byte)ClsAudit_logs.LogType.Created;
										log.log_new_value = An_Account_ID.ToString();
										log.log_user_id = auditUserId;
										log.log_time = DateTime.Now;
										logArray.Add(log);
									}
								}
							}
						}
					}

					if(An_Amount_changed)
					{
						strColumns += "An_Amount,";
						strValues += (An_Amount.HasValue ? "N'" + An_Amount.ToString() + "'" : "NULL") + ",";


						if(An_Amount_changed)
						{
							if(audit)
							{
								if(audit_Account_Notes)
								{
									if(audit_An_Amount)
									{
										act = new ClsAudit_actions();
										act.GetRecord("act_table_name='Account_Notes' AND act_column_name='An_Amount'", out act);
										log = new ClsAudit_logs();
										log.log_act_key = act.act_key;
										log.log_act_type = (byte)ClsAudit_logs.LogType.Created;
										log.log_new_value = An_Amount.ToString();
										log.log_user_id = auditUserId;
										log.log_time = DateTime.Now;
										logArray.Add(log);
									}
								}
							}
						}
					}


					// With no flagged columns nothing is sent, and the call still counts as
					// success.
					if(strColumns == "") return true;

					strColumns = strColumns.Substring(0, strColumns.Length - 1);
					strValues = strValues.Substring(0, strValues.Length - 1);

					string strQuery = "INSERT INTO [Account_Notes] (" + strColumns + ") VALUES (" + strValues + ")";

					// Nothing is ever added to this list here, so the plain NonQueryCommand call
					// is the branch taken.
					ArrayList parameters = new ArrayList();


					if(parameters.Count == 0)
					{
						if(!sqlEngine.NonQueryCommand(strQuery))
							throw new Exception("Error in Add function, can not execute sql statement");
					}
					else
					if(!sqlEngine.NonQueryCommand(strQuery, parameters))
						throw new Exception("Error in Add function, can not execute sql statement");

					// The snapshot is synced and the flags cleared only after the INSERT
					// succeeded, so calling Add again without new changes writes nothing.
					oldData.An_ID = An_ID;
					oldData.An_Note_ID = An_Note_ID;
					oldData.An_Account_ID = An_Account_ID;
					oldData.An_Amount = An_Amount;

					ResetChangesFlags();

					// Replication runs only when both ClsValdaren_db1.replicationActive and
					// replicationActive, as resolved from this class, are true.
					if(ClsValdaren_db1.replicationActive)
						if(replicationActive)
						{
							if(parameters.Count == 0) Replicate(strQuery);
							else Replicate(strQuery, parameters);
						}

					// log creation
					foreach(ClsAudit_logs log2 in logArray)
					{
						// Pending UI messages are processed before each log write, so event
						// handlers may run between writes.
						Application.DoEvents();
						// Each log takes the record ID held in memory; no database-generated key
						// is read back.
						log2.log_rec_id = df_An_ID;
						log2.Add();
					}

					return true;
				}
				catch(Exception er)
				{
					if(debugMode)
						MessageBox.Show(er.Message);
					if(debugExceptionsMode)
						throw er;
				}
				return false;
			}

			/// <summary>
			/// Same column and audit logic as Add, but nothing is executed. The INSERT text goes
			/// into transactions, and a matching empty list goes into parameters at the same index.
			/// Replication commands and then audit log commands are appended after it.
			/// </summary>
			public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{
				try
				{
					string strColumns = "";
					string strValues = "";


					ClsAudit_actions act;
					ClsAudit_logs log;
					ArrayList logArray = new ArrayList();


					if(An_ID_changed)
					{
						strColumns += "An_ID,";
						strValues += "N'" + An_ID.ToString() + "',";


						if(An_ID_changed)
						{
							if(audit)
							{
								if(audit_Account_Notes)
								{
									if(audit_An_ID)
									{
										act = new ClsAudit_actions();
										act.GetRecord("act_table_name='Account_Notes' AND act_column_name='An_ID'", out act);
										log = new ClsAudit_logs();
										log.log_act_key = act.act_key;
										log.log_act_type = (byte)ClsAudit_logs.LogType.Created;
										log.log_new_value = An_ID.ToString();
										log.log_user_id = auditUserId;
										log.log_time = DateTime.Now;
										logArray.Add(log);
									}
								}
							}
						}
					}

					if(An_Note_ID_changed)
					{
						strColumns += "An_Note_ID,";
						strValues += "N'" + An_Note_ID.ToString() + "',";


						if(An_Note_ID_changed)
						{
							if(audit)
							{
								if(audit_Account_Notes)
								{
									if(audit_An_Note_ID)
									{
										act = new ClsAudit_actions();
										act.GetRecord("act_table_name='Account_Notes' AND act_column_name='An_Note_ID'", out act);
										log = new ClsAudit_logs();
										log.log_act_key = act.act_key;
										log.log_act_type = (byte)ClsAudit_logs.LogType.Created;
										log.log_new_value = An_Note_ID.ToString();
										log.log_user_id = auditUserId;
										log.log_time = DateTime.Now;
										logArray.Add(log);
									}
								}
							}
						}
					}

					if(An_Account_ID_changed)
					{
						strColumns += "An_Account_ID,";
						strValues += "N'" + An_Account_ID.ToString() + "',";


						if(An_Account_ID_changed)
						{
							if(audit)
							{
								if(audit_Account_Notes)
								{
									if(audit_An_Account_ID)
									{
										act = new ClsAudit_actions();
										act.GetRecord("act_table_name='Account_Notes' AND act_column_name='An_Account_ID'", out act);
										log = new ClsAudit_logs();
										log.log_act_key = act.act_key;
										log.log_act_type = (byte)ClsAudit_logs.LogType.Created;
										log.log_new_value = An_Account_ID.ToString();
										log.log_user_id = auditUserId;
										log.log_time = DateTime.Now;
										logArray.Add(log);
									}
								}
							}
						}
					}

					if(An_Amount_changed)
					{
						strColumns += "An_Amount,";
						strValues += (An_Amount.HasValue ? "N'" + An_Amount.ToString() + "'" : "NULL") + ",";


						if(An_Amount_changed)
						{
							if(audit)
							{
								if(audit_Account_Notes)
								{
									if(audit_An_Amount)
									{
										act = new ClsAudit_actions();
										act.GetRecord("act_table_name='Account_Notes' AND act_column_name='An_Amount'", out act);
										log = new ClsAudit_logs();
										log.log_act_key = act.act_key;
										log.log_act_type = (byte)ClsAudit_logs.LogType.Created;
										log.log_new_value = An_Amount.ToString();
										log.log_user_id = auditUserId;
										log.log_time = DateTime.Now;
										logArray.Add(log);
									}
								}
							}
						}
					}


					if(strColumns == "") return true;

					strColumns = strColumns.Substring(0, strColumns.Length - 1);
					strValues = strValues.Substring(0, strValues.Length - 1);

					string strQuery = "INSERT INTO [Account_Notes] (" + strColumns + ") VALUES (" + strValues + ")";

					ArrayList param = new ArrayList();

					// transactions and parameters grow in step: one statement and one parameter
					// list per entry.
					transactions.Add(strQuery);
					parameters.Add(param);


					// The snapshot and flags are updated here, before the queued batch runs. If
					// the batch later fails, this object still reads as unchanged.
					oldData.An_ID = An_ID;
					oldData.An_Note_ID = An_Note_ID;
					oldData.An_Account_ID = An_Account_ID;
					oldData.An_Amount = An_Amount;

					ResetChangesFlags();

					if(ClsValdaren_db1.replicationActive)
						if(replicationActive)
						{
							// param is always empty at this point, so the overload without
							// parameters is the one called.
							if(param.Count == 0) ReplicateSqlCommands(strQuery, ref transactions, ref parameters);
							else ReplicateSqlCommands(strQuery, param, ref transactions, ref parameters);
						}

					// log creation
					foreach(ClsAudit_logs log2 in logArray)
					{
						Application.DoEvents();
						log2.log_rec_id = df_An_ID;
						// The audit logs append their own commands to the same lists, after the
						// INSERT and any replication commands.
						log2.AddSqlCommands(ref transactions, ref parameters);
					}

					return true;
				}
				catch(Exception er)
				{
					if(debugMode)
						MessageBox.Show(er.Message);
					if(debugExceptionsMode)
						throw er;
				}
				return false;
			}
		}
	}
}
