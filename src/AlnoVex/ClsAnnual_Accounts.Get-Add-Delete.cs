/*
 * Loads, navigates, inserts and deletes rows of the [Annual_Accounts] table for ClsAnnual_Accounts
 * records, using the shared sqlEngine and the static audit, replication and debug switches of the
 * outer class. GetAll turns each row into a record and copies every value into oldData, so that a
 * fresh record's current values match its stored snapshot. The navigation methods build an ORDER
 * BY query, or hand a WHERE fragment to GetRecord, and use the sort direction to pick first, last,
 * next or previous. Add and AddSqlCommands build an INSERT from the columns whose changed flags
 * are set; Add runs it and AddSqlCommands queues it for a transaction. Each then syncs oldData,
 * clears the flags, replicates the command and writes or queues audit logs. Delete removes the row
 * by ann_Acc_id and then writes its audit logs.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections;

namespace AlnoVex
{
	public static partial class ClsValdaren_db1
	{
		public partial class ClsAnnual_Accounts
		{
			// Returns all of the Annual_Accounts records
			public bool GetAll(out ArrayList Annual_AccountsRecords)
			{
				// The list is created before the try block, so if a row fails midway the caller
				// still gets a list holding the records read before the failure.
				Annual_AccountsRecords = new ArrayList();
				ClsAnnual_Accounts newRecord;
				string queryStatement = "SELECT * FROM [Annual_Accounts]";
				SqlDataReader reader;

				try
				{
						// If ReadData reports failure, the throw lands in the catch below, so the
						// method returns false or rethrows there.
						if (!sqlEngine.ReadData(queryStatement, out reader))
							throw new Exception("Error in Get function");

						// Each row gives one record. Every column is tested for DBNull before it
						// is converted, and the value is parsed from its string form rather than
						// cast.
						while (reader.Read())
						{
							// Create a new Annual_Accounts object
							newRecord = new ClsAnnual_Accounts();
                            
							// A NULL id or year becomes 0, while the balances and the type become
							// null, because those fields accept null. A value outside the Int16
							// range makes ToInt16 throw, which ends the whole load through the
							// catch.
							if (!Convert.IsDBNull(reader["ann_Acc_id"]))
								newRecord.ann_Acc_id = Convert.ToInt16(reader["ann_Acc_id"].ToString());
							else
								newRecord.ann_Acc_id = 0;
							// Each value is copied into oldData straight after it is read, so the
							// snapshot matches the stored row before any edit.
							newRecord.oldData.ann_Acc_id = newRecord.ann_Acc_id;
							if (!Convert.IsDBNull(reader["ann_Credit_End_balance"]))
								newRecord.ann_Credit_End_balance = Convert.ToSingle(reader["ann_Credit_End_balance"].ToString());
							else
								newRecord.ann_Credit_End_balance = null;
							newRecord.oldData.ann_Credit_End_balance = newRecord.ann_Credit_End_balance;
							if (!Convert.IsDBNull(reader["ann_Credit_Start_balance"]))
								newRecord.ann_Credit_Start_balance = Convert.ToSingle(reader["ann_Credit_Start_balance"].ToString());
							else
								newRecord.ann_Credit_Start_balance = null;
							newRecord.oldData.ann_Credit_Start_balance = newRecord.ann_Credit_Start_balance;
							if (!Convert.IsDBNull(reader["ann_year"]))
								newRecord.ann_year = Convert.ToInt32(reader["ann_year"].ToString());
							else
								newRecord.ann_year = 0;
							newRecord.oldData.ann_year = newRecord.ann_year;
							if (!Convert.IsDBNull(reader["ann_acc_type"]))
								newRecord.ann_acc_type = Convert.ToByte(reader["ann_acc_type"].ToString());
							else
								newRecord.ann_acc_type = null;
							newRecord.oldData.ann_acc_type = newRecord.ann_acc_type;
							if (!Convert.IsDBNull(reader["ann_Debit_Start_balance"]))
								newRecord.ann_Debit_Start_balance = Convert.ToSingle(reader["ann_Debit_Start_balance"].ToString());
							else
								newRecord.ann_Debit_Start_balance = null;
							newRecord.oldData.ann_Debit_Start_balance = newRecord.ann_Debit_Start_balance;
							if (!Convert.IsDBNull(reader["ann_Debit_End_balance"]))
								newRecord.ann_Debit_End_balance = Convert.ToSingle(reader["ann_Debit_End_balance"].ToString());
							else
								newRecord.ann_Debit_End_balance = null;
							newRecord.oldData.ann_Debit_End_balance = newRecord.ann_Debit_End_balance;


							// Reset the changed flags of the record
							newRecord.ResetChangesFlags();

							// Add the new record to the Annual_Accounts array
							Annual_AccountsRecords.Add(newRecord);
						}
				
                    // The reader is closed only on the success path, after the last row has been
                    // read.
                    reader.Close();

                    return true;
				}
				catch(Exception ee)
				{
					// In debug mode the error text is shown in a message box before the other
					// handling steps.
					if (debugMode)
						MessageBox.Show(ee.Message);


					// With debugExceptionsMode set the exception goes on to the caller; otherwise
					// the method reports failure through its return value.
					if (debugExceptionsMode)
						throw ee;

					return false;
				}
			}

				
			// Doubles single quotes so a value stays inside its quoted SQL literal
			private static string EscapeSqlLiteral(string value)
			{
				// Doubling each quote keeps the value inside one literal; for example "O'Brien"
				// becomes "O''Brien". A null input comes back as null.
				return value == null ? null : value.Replace("'", "''");
			}


			// Get the next Annual_AccountsRecord
			public bool GetNext(string colName, string cmpValue, out ClsAnnual_Accounts nextRecord)
			{
				// The fragment holds the comparison plus the ordering, and GetRecord does the
				// query and the reading. For example, colName "ann_year" and cmpValue "2020" give
				// "ann_year>'2020' ORDER BY ann_year". Only cmpValue is escaped; colName goes into
				// the text as it is.
				return GetRecord(colName+">'"+EscapeSqlLiteral(cmpValue)+"' ORDER BY "+colName, out nextRecord);
			}

			
			// Get the next Annual_AccountsRecord with a condition
			public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsAnnual_Accounts nextRecord)
			{
				// The extra condition is joined with AND after the comparison and before ORDER BY,
				// so sqlCondition must be a complete boolean expression that needs no grouping.
				return GetRecord(colName+">'"+EscapeSqlLiteral(cmpValue)+"' AND "+sqlCondition+" ORDER BY "+colName, out nextRecord);
			}


			// Get the previous Annual_AccountsRecord
			public bool GetPrevious(string colName, string cmpValue, out ClsAnnual_Accounts prevRecord)
			{
				// Less-than with a descending sort makes the nearest smaller value come first. For
				// example "2020" gives "ann_year<'2020' ORDER BY ann_year DESC".
				return GetRecord(colName+"<'"+EscapeSqlLiteral(cmpValue)+"' ORDER BY "+colName+" DESC", out prevRecord);
			}

			
			// Get the previous Annual_AccountsRecord with a condition
			public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsAnnual_Accounts prevRecord)
			{
				return GetRecord(colName+"<'"+EscapeSqlLiteral(cmpValue)+"' AND "+sqlCondition+" ORDER BY "+colName+" DESC", out prevRecord);
			}


			// Get the first Annual_AccountsRecord
			public bool GetFirst(string colName, out ClsAnnual_Accounts firstRecord)
			{
				// The out parameter is set before any return, so a failed read hands back null.
				firstRecord = null;
                SqlDataReader reader;

				// A failed ReadData returns false quietly. A failure inside GetRecord instead
				// throws after the reader is closed, and this method does not catch that
				// exception, so it reaches the caller.
				if(!sqlEngine.ReadData("SELECT * FROM [Annual_Accounts] ORDER BY "+colName, out reader))
					return false;
												
                // GetRecord reads from the reader that is already positioned, so the ORDER BY
                // above decides which row becomes firstRecord.
                if (!GetRecord(reader, out firstRecord))
				{
					reader.Close();
					throw new Exception("Error in Get function");
				}
					
                reader.Close();

					return true;
			}

			
			// Get the first Annual_AccountsRecord with a condition
			public bool GetFirst(string colName, string sqlCondition, out ClsAnnual_Accounts firstRecord)
			{
				firstRecord = null;
                SqlDataReader reader;

				// sqlCondition goes in as raw SQL text between WHERE and ORDER BY.
				if(!sqlEngine.ReadData("SELECT * FROM [Annual_Accounts] WHERE " + sqlCondition + " ORDER BY "+colName, out reader))
					return false;

                if (!GetRecord(reader, out firstRecord))
				{
					reader.Close();
					throw new Exception("Error in Get function");
				}
					
                reader.Close();

					return true;
			}


			// Get the last Annual_AccountsRecord
			public bool GetLast(string colName, out ClsAnnual_Accounts lastRecord)
			{
				lastRecord = null;
                SqlDataReader reader;

				// Sorting in descending order lets the same first-row read return the last record.
				if(!sqlEngine.ReadData("SELECT * FROM [Annual_Accounts] ORDER BY "+colName+" DESC", out reader))
					return false;
												
                if (!GetRecord(reader, out lastRecord))
				{
					reader.Close();
					throw new Exception("Error in Get function");
				}
					
                reader.Close();

					return true;
			}

			
			// Get the last Annual_AccountsRecord with a condition
			public bool GetLast(string colName, string sqlCondition, out ClsAnnual_Accounts lastRecord)
			{
				lastRecord = null;
                SqlDataReader reader;

				if(!sqlEngine.ReadData("SELECT * FROM [Annual_Accounts] WHERE " + sqlCondition + " ORDER BY "+colName+" DESC", out reader))
					return false;

                if (!GetRecord(reader, out lastRecord))
				{
					reader.Close();
					throw new Exception("Error in Get function");
				}
					
                reader.Close();

					return true;
			}

			
			// Add operation
			public bool Add()
			{
				// The column list and the value list grow side by side, one entry per changed
				// field, so they always hold the same number of items in the same order.
				string strCommand;
				string strValues = "";
				string strNames = "";
				ClsAudit_actions action;
				ClsAudit_logs newLog;
				// Audit logs are gathered here and written only after the INSERT succeeds, so a
				// failed insert leaves no log rows behind.
				ArrayList logs = new ArrayList();
				ArrayList parameters = new ArrayList();
				
				try
				{
					// A column is inserted only if its changed flag is set. The other columns are
					// left out of the INSERT, so the database supplies their values.
					if (ann_Acc_id_changed)
					{
						strNames += "ann_Acc_id,";
						// Values are written as N'...' Unicode literals made from ToString, so
						// numbers reach SQL Server as quoted text.
						strValues += "N'"+ann_Acc_id.ToString()+"',";

						if (ann_Acc_id_changed)
						{
						    // A log is created only when the global audit switch, the table switch
						    // and the column switch are all on.
						    if(ClsValdaren_db1.audit)
							{
								if (audit_Annual_Accounts)
								{
									if (audit_ann_Acc_id)
									{
										action = new ClsAudit_actions();
										// The lookup replaces action with the audit-action row for
										// this table and column, and its act_key links the new log
										// to that row.
										action.GetRecord("act_table_name='Annual_Accounts' AND " +
										                 "act_column_name='ann_Acc_id'", out action);
										
										newLog = new ClsAudit_logs();
										newLog.log_act_key = action.act_key;
										// Insert logs record the new value only; unlike the Delete
										// logs, no log_rec_id is set here.
										newLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
									    newLog.log_new_value = ann_Acc_id.ToString();
										newLog.log_user_id = auditUserId;
										newLog.log_time = DateTime.Now;

										logs.Add(newLog);
									}
								}
							}
						}
					}
					if (ann_Credit_End_balance_changed)
					{
						strNames += "ann_Credit_End_balance,";
						// The balance fields accept null, and ToString on a null nullable value
						// gives an empty string, so a changed null balance is written as N''.
						strValues += "N'"+ann_Credit_End_balance.ToString()+"',";

						if (ann_Credit_End_balance_changed)
						{
						    if(ClsValdaren_db1.audit)
							{
								if (audit_Annual_Accounts)
								{
									if (audit_ann_Credit_End_balance)
									{
										action = new ClsAudit_actions();
										action.GetRecord("act_table_name='Annual_Accounts' AND " +
										                 "act_column_name='ann_Credit_End_balance'", out action);
										
										newLog = new ClsAudit_logs();
										newLog.log_act_key = action.act_key;
										newLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
									    newLog.log_new_value = ann_Credit_End_balance.ToString();
										newLog.log_user_id = auditUserId;
										newLog.log_time = DateTime.Now;

										logs.Add(newLog);
									}
								}
							}
						}
					}
					if (ann_Credit_Start_balance_changed)
					{
						strNames += "ann_Credit_Start_balance,";
						strValues += "N'"+ann_Credit_Start_balance.ToString()+"',";

						if (ann_Credit_Start_balance_changed)
						{
						    if(ClsValdaren_db1.audit)
							{
								if (audit_Annual_Accounts)
								{
									if (audit_ann_Credit_Start_balance)
									{
										action = new ClsAudit_actions();
										action.GetRecord("act_table_name='Annual_Accounts' AND " +
										                 "act_column_name='ann_Credit_Start_balance'", out action);
										
										newLog = new ClsAudit_logs();
										newLog.log_act_key = action.act_key;
										newLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
									    newLog.log_new_value = ann_Credit_Start_balance.ToString();
										newLog.log_user_id = auditUserId;
										newLog.log_time = DateTime.Now;

										logs.Add(newLog);
									}
								}
							}
						}
					}
					if (ann_year_changed)
					{
						strNames += "ann_year,";
						strValues += "N'"+ann_year.ToString()+"',";

						if (ann_year_changed)
						{
						    if(ClsValdaren_db1.audit)
							{
								if (audit_Annual_Accounts)
								{
									if (audit_ann_year)
									{
										action = new ClsAudit_actions();
										action.GetRecord("act_table_name='Annual_Accounts' AND " +
										                 "act_column_name='ann_year'", out action);
										
										newLog = new ClsAudit_logs();
										newLog.log_act_key = action.act_key;
										newLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
									    newLog.log_new_value = ann_year.ToString();
										newLog.log_user_id = auditUserId;
										newLog.log_time = DateTime.Now;

										logs.Add(newLog);
									}
								}
							}
						}
					}
					if (ann_acc_type_changed)
					{
						strNames += "ann_acc_type,";
						strValues += "N'"+ann_acc_type.ToString()+"',";

						if (ann_acc_type_changed)
						{
						    if(ClsValdaren_db1.audit)
							{
								if (audit_Annual_Accounts)
								{
									if (audit_ann_acc_type)
									{
										action = new ClsAudit_actions();
										action.GetRecord("act_table_name='Annual_Accounts' AND " +
										                 "act_column_name='ann_acc_type'", out action);
										
										newLog = new ClsAudit_logs();
										newLog.log_act_key = action.act_key;
										newLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
									    newLog.log_new_value = ann_acc_type.ToString();
										newLog.log_user_id = auditUserId;
										newLog.log_time = DateTime.Now;

										logs.Add(newLog);
									}
								}
							}
						}
					}
					if (ann_Debit_Start_balance_changed)
					{
						strNames += "ann_Debit_Start_balance,";
						strValues += "N'"+ann_Debit_Start_balance.ToString()+"',";

						if (ann_Debit_Start_balance_changed)
						{
						    if(ClsValdaren_db1.audit)
							{
								if (audit_Annual_Accounts)
								{
									if (audit_ann_Debit_Start_balance)
									{
										action = new ClsAudit_actions();
										action.GetRecord("act_table_name='Annual_Accounts' AND " +
										                 "act_column_name='ann_Debit_Start_balance'", out action);
										
										newLog = new ClsAudit_logs();
										newLog.log_act_key = action.act_key;
										newLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
									    newLog.log_new_value = ann_Debit_Start_balance.ToString();
										newLog.log_user_id = auditUserId;
										newLog.log_time = DateTime.Now;

										logs.Add(newLog);
									}
								}
							}
						}
					}
					if (ann_Debit_End_balance_changed)
					{
						strNames += "ann_Debit_End_balance,";
						strValues += "N'"+ann_Debit_End_balance.ToString()+"',";

						if (ann_Debit_End_balance_changed)
						{
						    if(ClsValdaren_db1.audit)
							{
								if (audit_Annual_Accounts)
								{
									if (audit_ann_Debit_End_balance)
									{
										action = new ClsAudit_actions();
										action.GetRecord("act_table_name='Annual_Accounts' AND " +
										                 "act_column_name='ann_Debit_End_balance'", out action);
										
										newLog = new ClsAudit_logs();
										newLog.log_act_key = action.act_key;
										newLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
									    newLog.log_new_value = ann_Debit_End_balance.ToString();
										newLog.log_user_id = auditUserId;
										newLog.log_time = DateTime.Now;

										logs.Add(newLog);
									}
								}
							}
						}
					}

					// When no flag is set there is nothing to insert, so the method returns true
					// without touching the database, oldData or the flags.
					if (strNames == "")
					{
						return true;
					}

					// Each appended entry ends with a comma, so the last character is cut from
					// both lists. For example, if only ann_year is changed and holds 2021, the
					// lists become "ann_year" and "N'2021'", and the command reads INSERT INTO
					// [Annual_Accounts] (ann_year) VALUES (N'2021').
					strNames = strNames.Substring(0, strNames.Length - 1);
					strValues = strValues.Substring(0, strValues.Length - 1);
					strCommand = "INSERT INTO [Annual_Accounts] (" + strNames + ") VALUES (" + strValues + ")";
					
					// The overload that takes parameters is used only when the parameters list
					// holds entries.
					if (parameters.Count == 0)
					{
						if (!sqlEngine.NonQueryCommand(strCommand))
							throw new Exception("Error in Add function, can not execute sql statement");
					}
					else
					{
						if (!sqlEngine.NonQueryCommand(strCommand, parameters))
							throw new Exception("Error in Add function, can not execute sql statement");
					}

					// Update the record data
					oldData.ann_Acc_id = ann_Acc_id;
					// oldData is updated only after the command succeeds, so the snapshot always
					// matches what was written.
					oldData.ann_Credit_End_balance = ann_Credit_End_balance;
					oldData.ann_Credit_Start_balance = ann_Credit_Start_balance;
					oldData.ann_year = ann_year;
					oldData.ann_acc_type = ann_acc_type;
					oldData.ann_Debit_Start_balance = ann_Debit_Start_balance;
					oldData.ann_Debit_End_balance = ann_Debit_End_balance;

					// Reset the changed flags
					ResetChangesFlags();

					// Replicate the SQL command
					if (ClsValdaren_db1.replicationActive)
						if (replicationActive)
						    if (parameters.Count == 0)
								Replicate(strCommand);
							else
	                            Replicate(strCommand, parameters);

					// Logs are added one at a time, after the insert, the flag reset and the
					// replication.
					foreach (ClsAudit_logs newLog1 in logs)
					{
						// Pumping the Windows message queue between log inserts keeps the form
						// responsive while several logs are written.
						Application.DoEvents();

						newLog1.Add();
					}

					return true;
				}
				catch(Exception eee)
				{
					if (debugMode)
						MessageBox.Show(eee.Message);


					if (debugExceptionsMode)
						throw eee;

					return false;
				}
			}


			// Add operation with SQL commands return parameter
			public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{
				// The INSERT is built exactly as in Add, but it is queued for the caller instead
				// of being run.
				string strCommand;
				string strValues = "";
				string strNames = "";
				ClsAudit_actions action;
				ClsAudit_logs newLog;
				ArrayList logs = new ArrayList();
				// trparameters holds this command's own parameter list and is appended to the
				// caller's parameters as one entry, matching the command added to transactions.
				ArrayList trparameters = new ArrayList();
				
				try
				{
					if (ann_Acc_id_changed)
					{
						strNames += "ann_Acc_id,";
						strValues += "N'"+ann_Acc_id.ToString()+"',";

						if (ann_Acc_id_changed)
						{
						    if(ClsValdaren_db1.audit)
							{
								if (audit_Annual_Accounts)
								{
									if (audit_ann_Acc_id)
									{
										action = new ClsAudit_actions();
										action.GetRecord("act_table_name='Annual_Accounts' AND " +
										                 "act_column_name='ann_Acc_id'", out action);
										
										newLog = new ClsAudit_logs();
										newLog.log_act_key = action.act_key;
										newLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
									    newLog.log_new_value = ann_Acc_id.ToString();
										newLog.log_user_id = auditUserId;
										newLog.log_time = DateTime.Now;

										logs.Add(newLog);
									}
								}
							}
						}
					}
					if (ann_Credit_End_balance_changed)
					{
						strNames += "ann_Credit_End_balance,";
						strValues += "N'"+ann_Credit_End_balance.ToString()+"',";

						if (ann_Credit_End_balance_changed)
						{
						    if(ClsValdaren_db1.audit)
							{
								if (audit_Annual_Accounts)
								{
									if (audit_ann_Credit_End_balance)
									{
										action = new ClsAudit_actions();
										action.GetRecord("act_table_name='Annual_Accounts' AND " +
										                 "act_column_name='ann_Credit_End_balance'", out action);
										
										newLog = new ClsAudit_logs();
										newLog.log_act_key = action.act_key;
										newLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
									    newLog.log_new_value = ann_Credit_End_balance.ToString();
										newLog.log_user_id = auditUserId;
										newLog.log_time = DateTime.Now;

										logs.Add(newLog);
									}
								}
							}
						}
					}
					if (ann_Credit_Start_balance_changed)
					{
						strNames += "ann_Credit_Start_balance,";
						strValues += "N'"+ann_Credit_Start_balance.ToString()+"',";

						if (ann_Credit_Start_balance_changed)
						{
						    if(ClsValdaren_db1.audit)
							{
								if (audit_Annual_Accounts)
								{
									if (audit_ann_Credit_Start_balance)
									{
										action = new ClsAudit_actions();
										action.GetRecord("act_table_name='Annual_Accounts' AND " +
										                 "act_column_name='ann_Credit_Start_balance'", out action);
										
										newLog = new ClsAudit_logs();
										newLog.log_act_key = action.act_key;
										newLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
									    newLog.log_new_value = ann_Credit_Start_balance.ToString();
										newLog.log_user_id = auditUserId;
										newLog.log_time = DateTime.Now;

										logs.Add(newLog);
									}
								}
							}
						}
					}
					if (ann_year_changed)
					{
						strNames += "ann_year,";
						strValues += "N'"+ann_year.ToString()+"',";

						if (ann_year_changed)
						{
						    if(ClsValdaren_db1.audit)
							{
								if (audit_Annual_Accounts)
								{
									if (audit_ann_year)
									{
										action = new ClsAudit_actions();
										action.GetRecord("act_table_name='Annual_Accounts' AND " +
										                 "act_column_name='ann_year'", out action);
										
										newLog = new ClsAudit_logs();
										newLog.log_act_key = action.act_key;
										newLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
									    newLog.log_new_value = ann_year.ToString();
										newLog.log_user_id = auditUserId;
										newLog.log_time = DateTime.Now;

										logs.Add(newLog);
									}
								}
							}
						}
					}
					if (ann_acc_type_changed)
					{
						strNames += "ann_acc_type,";
						strValues += "N'"+ann_acc_type.ToString()+"',";

						if (ann_acc_type_changed)
						{
						    if(ClsValdaren_db1.audit)
							{
								if (audit_Annual_Accounts)
								{
									if (audit_ann_acc_type)
									{
										action = new ClsAudit_actions();
										action.GetRecord("act_table_name='Annual_Accounts' AND " +
										                 "act_column_name='ann_acc_type'", out action);
										
										newLog = new ClsAudit_logs();
										newLog.log_act_key = action.act_key;
										newLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
									    newLog.log_new_value = ann_acc_type.ToString();
										newLog.log_user_id = auditUserId;
										newLog.log_time = DateTime.Now;

										logs.Add(newLog);
									}
								}
							}
						}
					}
					if (ann_Debit_Start_balance_changed)
					{
						strNames += "ann_Debit_Start_balance,";
						strValues += "N'"+ann_Debit_Start_balance.ToString()+"',";

						if (ann_Debit_Start_balance_changed)
						{
						    if(ClsValdaren_db1.audit)
							{
								if (audit_Annual_Accounts)
								{
									if (audit_ann_Debit_Start_balance)
									{
										action = new ClsAudit_actions();
										action.GetRecord("act_table_name='Annual_Accounts' AND " +
										                 "act_column_name='ann_Debit_Start_balance'", out action);
										
										newLog = new ClsAudit_logs();
										newLog.log_act_key = action.act_key;
										newLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
									    newLog.log_new_value = ann_Debit_Start_balance.ToString();
										newLog.log_user_id = auditUserId;
										newLog.log_time = DateTime.Now;

										logs.Add(newLog);
									}
								}
							}
						}
					}
					if (ann_Debit_End_balance_changed)
					{
						strNames += "ann_Debit_End_balance,";
						strValues += "N'"+ann_Debit_End_balance.ToString()+"',";

						if (ann_Debit_End_balance_changed)
						{
						    if(ClsValdaren_db1.audit)
							{
								if (audit_Annual_Accounts)
								{
									if (audit_ann_Debit_End_balance)
									{
										action = new ClsAudit_actions();
										action.GetRecord("act_table_name='Annual_Accounts' AND " +
										                 "act_column_name='ann_Debit_End_balance'", out action);
										
										newLog = new ClsAudit_logs();
										newLog.log_act_key = action.act_key;
										newLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
									    newLog.log_new_value = ann_Debit_End_balance.ToString();
										newLog.log_user_id = auditUserId;
										newLog.log_time = DateTime.Now;

										logs.Add(newLog);
									}
								}
							}
						}
					}

					// As in Add, a record with no changed flags queues nothing and still returns
					// true.
					if (strNames == "")
					{
						return true;
					}

					strNames = strNames.Substring(0, strNames.Length - 1);
					strValues = strValues.Substring(0, strValues.Length - 1);
					strCommand = "INSERT INTO [Annual_Accounts] (" + strNames + ") VALUES (" + strValues + ")";
					
					// Return the sql command
					transactions.Add(strCommand);
					// The command text and its parameter list are added one after the other, so
					// the transactions and parameters lists each gain one entry for this INSERT.
					parameters.Add(trparameters);

					// Update the record data
					oldData.ann_Acc_id = ann_Acc_id;
					// oldData and the flags are updated as soon as the command is queued, not when
					// the caller runs it.
					oldData.ann_Credit_End_balance = ann_Credit_End_balance;
					oldData.ann_Credit_Start_balance = ann_Credit_Start_balance;
					oldData.ann_year = ann_year;
					oldData.ann_acc_type = ann_acc_type;
					oldData.ann_Debit_Start_balance = ann_Debit_Start_balance;
					oldData.ann_Debit_End_balance = ann_Debit_End_balance;

					// Reset the changed flags
					ResetChangesFlags();

					// Replicate the SQL command
					if (ClsValdaren_db1.replicationActive)
						if (replicationActive)
						    if (trparameters.Count == 0)
								ReplicateSqlCommands(strCommand, ref transactions, ref parameters);
							else
								ReplicateSqlCommands(strCommand, trparameters, ref transactions, ref parameters);

					// The audit logs queue their own commands after the INSERT, so they run after
					// it in the caller's batch.
					foreach (ClsAudit_logs newLog1 in logs)
						newLog1.AddSqlCommands(ref transactions, ref parameters);

					return true;
				}
				catch(Exception eee)
				{
					if (debugMode)
						MessageBox.Show(eee.Message);


					if (debugExceptionsMode)
						throw eee;

					return false;
				}
			}


			// Delete operation
			public bool Delete()
			{
				ClsAudit_actions action;
				ClsAudit_logs newLog;
				// The key is captured before anything else runs, and each delete log stores it as
				// log_rec_id to name the removed row.
				long id = ann_Acc_id;
				ArrayList logs = new ArrayList();

			    // Delete logs are made for every audited column whether or not its changed flag is
			    // set. They are built before the try block, so an exception from an audit lookup
			    // here is not caught by this method.
			    if(ClsValdaren_db1.audit)
				{
					if (audit_Annual_Accounts)
					{
						if (audit_ann_Acc_id)
						{
							action = new ClsAudit_actions();
							action.GetRecord("act_table_name='Annual_Accounts' AND " +
											 "act_column_name='ann_Acc_id'", out action);
							
							newLog = new ClsAudit_logs();
							newLog.log_act_key = action.act_key;
							newLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
							newLog.log_user_id = auditUserId;
							// A deleted value has no new state, so the new value is stored as an
							// empty string.
							newLog.log_new_value = "";
							newLog.log_time = DateTime.Now;
						    newLog.log_rec_id = id;

							logs.Add(newLog);
						}
					}
				}
			    if(ClsValdaren_db1.audit)
				{
					if (audit_Annual_Accounts)
					{
						if (audit_ann_Credit_End_balance)
						{
							action = new ClsAudit_actions();
							action.GetRecord("act_table_name='Annual_Accounts' AND " +
											 "act_column_name='ann_Credit_End_balance'", out action);
							
							newLog = new ClsAudit_logs();
							newLog.log_act_key = action.act_key;
							newLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
							newLog.log_user_id = auditUserId;
							newLog.log_new_value = "";
							newLog.log_time = DateTime.Now;
						    newLog.log_rec_id = id;

							logs.Add(newLog);
						}
					}
				}
			    if(ClsValdaren_db1.audit)
				{
					if (audit_Annual_Accounts)
					{
						if (audit_ann_Credit_Start_balance)
						{
							action = new ClsAudit_actions();
							action.GetRecord("act_table_name='Annual_Accounts' AND " +
											 "act_column_name='ann_Credit_Start_balance'", out action);
							
							newLog = new ClsAudit_logs();
							newLog.log_act_key = action.act_key;
							newLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
							newLog.log_user_id = auditUserId;
							newLog.log_new_value = "";
							newLog.log_time = DateTime.Now;
						    newLog.log_rec_id = id;

							logs.Add(newLog);
						}
					}
				}
			    if(ClsValdaren_db1.audit)
				{
					if (audit_Annual_Accounts)
					{
						if (audit_ann_year)
						{
							action = new ClsAudit_actions();
							action.GetRecord("act_table_name='Annual_Accounts' AND " +
											 "act_column_name='ann_year'", out action);
							
							newLog = new ClsAudit_logs();
							newLog.log_act_key = action.act_key;
							newLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
							newLog.log_user_id = auditUserId;
							newLog.log_new_value = "";
							newLog.log_time = DateTime.Now;
						    newLog.log_rec_id = id;

							logs.Add(newLog);
						}
					}
				}
			    if(ClsValdaren_db1.audit)
				{
					if (audit_Annual_Accounts)
					{
						if (audit_ann_acc_type)
						{
							action = new ClsAudit_actions();
							action.GetRecord("act_table_name='Annual_Accounts' AND " +
											 "act_column_name='ann_acc_type'", out action);
							
							newLog = new ClsAudit_logs();
							newLog.log_act_key = action.act_key;
							newLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
							newLog.log_user_id = auditUserId;
							newLog.log_new_value = "";
							newLog.log_time = DateTime.Now;
						    newLog.log_rec_id = id;

							logs.Add(newLog);
						}
					}
				}
			    if(ClsValdaren_db1.audit)
				{
					if (audit_Annual_Accounts)
					{
						if (audit_ann_Debit_Start_balance)
						{
							action = new ClsAudit_actions();
							action.GetRecord("act_table_name='Annual_Accounts' AND " +
											 "act_column_name='ann_Debit_Start_balance'", out action);
							
							newLog = new ClsAudit_logs();
							newLog.log_act_key = action.act_key;
							newLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
							newLog.log_user_id = auditUserId;
							newLog.log_new_value = "";
							newLog.log_time = DateTime.Now;
						    newLog.log_rec_id = id;

							logs.Add(newLog);
						}
					}
				}
			    if(ClsValdaren_db1.audit)
				{
					if (audit_Annual_Accounts)
					{
						if (audit_ann_Debit_End_balance)
						{
							action = new ClsAudit_actions();
							action.GetRecord("act_table_name='Annual_Accounts' AND " +
											 "act_column_name='ann_Debit_End_balance'", out action);
							
							newLog = new ClsAudit_logs();
							newLog.log_act_key = action.act_key;
							newLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
							newLog.log_user_id = auditUserId;
							newLog.log_new_value = "";
							newLog.log_time = DateTime.Now;
						    newLog.log_rec_id = id;

							logs.Add(newLog);
						}
					}
				}

				// Create the command
				string strCommand = "DELETE FROM [Annual_Accounts] WHERE ann_Acc_id='"+ann_Acc_id.ToString()+"' AND ";
				// Removing the last five characters strips the trailing " AND ", which leaves one
				// key condition. For example, an id of 7 gives DELETE FROM [Annual_Accounts] WHERE
				// ann_Acc_id='7'.
				strCommand = strCommand.Substring(0, strCommand.Length - 5);

				try
				{
						// If the command fails, control goes to the catch, so the flags are not
						// reset, nothing is replicated and no log is written.
						if (!sqlEngine.NonQueryCommand(strCommand))
							throw new Exception("Error in Delete function");

						// Reset the changed flags
						ResetChangesFlags();

						// Replicate the sql commands
						if (ClsValdaren_db1.replicationActive)
							if (replicationActive)
								Replicate(strCommand);

						// The delete logs are written only after the row is gone, and the message
						// queue is pumped between them as in Add.
						foreach (ClsAudit_logs newLog1 in logs)
						{
							Application.DoEvents();

							newLog1.Add();
						}


					return true;
				}
				catch(Exception eee)
				{
					if (debugMode)
						MessageBox.Show(eee.Message);


					if (debugExceptionsMode)
						throw eee;

					return false;
				}
			}
		}
	}
}
