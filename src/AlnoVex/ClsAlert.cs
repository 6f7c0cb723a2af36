/*
 * Inserts and deletes one row of the [alert] table, either running the SQL at once through
 * sqlEngine or appending it to caller-supplied statement and parameter lists to be run later. An
 * insert names only the columns whose change flag is set. After it succeeds, the current values
 * are copied into oldData and the flags are cleared. Each write is also sent to replication when
 * both the class-wide and the per-object replicationActive switches are on. Each audited column
 * yields an audit log row, tied to its audit action found by table and column name, and these rows
 * are saved or queued only after the main statement and any replication.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace AlnoVex
{
	public static partial class ClsValdaren_db1
	{
		public partial class ClsAlert
		{
			/// <summary>
			/// Runs an INSERT built from the changed columns and returns true on success or when
			/// there is nothing to insert. It returns false when an exception is caught and neither
			/// debug switch rethrows it.
			/// </summary>
			public bool Add()
			{
				try
				{
					string sqlStatement;
					string sqlParamsList = "";
					string sqlColumnsList = "";
					ClsAudit_actions auditAction;
					ClsAudit_logs auditLog;
					// Audit rows are collected here and saved only after the insert has run, so a
					// failed insert leaves no audit trail behind.
					ArrayList auditLogs = new ArrayList();
					ArrayList insertParameters = new ArrayList();
					// Each column block follows the same pattern: add the column name and a
					// matching @-parameter, then queue an AT_ADD audit row if auditing applies.
					// The order of the blocks sets the column order in the statement.
					if (alert_id_changed)
					{
						sqlColumnsList = sqlColumnsList + "alert_id,";
						sqlParamsList = sqlParamsList + "@alert_id,";
						insertParameters.Add(new SqlParameter("@alert_id", alert_id));
						if (alert_id_changed)
						{
							// An audit row needs three switches at once: global auditing, auditing
							// of the alert table, and auditing of this particular column.
							if (audit)
							{
								if (audit_alert)
								{
									if (audit_alert_id)
									{
										auditAction = new ClsAudit_actions();
										// Looks up the audit action whose table and column names
										// match, and uses its act_key to tie the log row to that
										// action.
										auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_id'", out auditAction);
										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_logs.ActionType.AT_ADD;
										// The new value is stored as text through ToString,
										// whatever the column's type.
										auditLog.log_new_value = alert_id.ToString();
										auditLog.log_user_id = auditUserId;
										// Each log row takes its own local timestamp, so rows from
										// one call can differ slightly in time.
										auditLog.log_time = DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					if (alert_branch_changed)
					{
						sqlColumnsList = sqlColumnsList + "alert_branch,";
						sqlParamsList = sqlParamsList + "@alert_branch,";
						insertParameters.Add(new SqlParameter("@alert_branch", alert_branch));
						if (alert_branch_changed)
						{
							if (audit)
							{
								if (audit_alert)
								{
									if (audit_alert_branch)
									{
										auditAction = new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_branch'", out auditAction);
										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_logs.ActionType.AT_ADD;
										auditLog.log_new_value = alert_branch.ToString();
										auditLog.log_user_id = auditUserId;
										auditLog.log_time = DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					if (alert_emp_changed)
					{
						sqlColumnsList = sqlColumnsList + "alert_emp,";
						sqlParamsList = sqlParamsList + "@alert_emp,";
						insertParameters.Add(new SqlParameter("@alert_emp", alert_emp));
						if (alert_emp_changed)
						{
							if (audit)
							{
								if (audit_alert)
								{
									if (audit_alert_emp)
									{
										auditAction = new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_emp'", out auditAction);
										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_logs.ActionType.AT_ADD;
										auditLog.log_new_value = alert_emp.ToString();
										auditLog.log_user_id = auditUserId;
										auditLog.log_time = DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					if (alert_date_changed)
					{
						sqlColumnsList = sqlColumnsList + "alert_date,";
						sqlParamsList = sqlParamsList + "@alert_date,";
						insertParameters.Add(new SqlParameter("@alert_date", alert_date));
						if (alert_date_changed)
						{
							if (audit)
							{
								if (audit_alert)
								{
									if (audit_alert_date)
									{
										auditAction = new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_date'", out auditAction);
										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_logs.ActionType.AT_ADD;
										auditLog.log_new_value = alert_date.ToString();
										auditLog.log_user_id = auditUserId;
										auditLog.log_time = DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					if (alert_snooze_changed)
					{
						sqlColumnsList = sqlColumnsList + "alert_snooze,";
						sqlParamsList = sqlParamsList + "@alert_snooze,";
						insertParameters.Add(new SqlParameter("@alert_snooze", alert_snooze));
						if (alert_snooze_changed)
						{
							if (audit)
							{
								if (audit_alert)
								{
									if (audit_alert_snooze)
									{
										auditAction = new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_snooze'", out auditAction);
										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_logs.ActionType.AT_ADD;
										auditLog.log_new_value = alert_snooze.ToString();
										auditLog.log_user_id = auditUserId;
										auditLog.log_time = DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					if (alert_type_changed)
					{
						sqlColumnsList = sqlColumnsList + "alert_type,";
						sqlParamsList = sqlParamsList + "@alert_type,";
						insertParameters.Add(new SqlParameter("@alert_type", alert_type));
						if (alert_type_changed)
						{
							if (audit)
							{
								if (audit_alert)
								{
									if (audit_alert_type)
									{
										auditAction = new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_type'", out auditAction);
										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_logs.ActionType.AT_ADD;
										auditLog.log_new_value = alert_type.ToString();
										auditLog.log_user_id = auditUserId;
										auditLog.log_time = DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					if (alert_entity_changed)
					{
						sqlColumnsList = sqlColumnsList + "alert_entity,";
						sqlParamsList = sqlParamsList + "@alert_entity,";
						insertParameters.Add(new SqlParameter("@alert_entity", alert_entity));
						if (alert_entity_changed)
						{
							if (audit)
							{
								if (audit_alert)
								{
									if (audit_alert_entity)
									{
										auditAction = new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_entity'", out auditAction);
										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_logs.ActionType.AT_ADD;
										auditLog.log_new_value = alert_entity.ToString();
										auditLog.log_user_id = auditUserId;
										auditLog.log_time = DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					// This is the last optional column. A column whose flag is not set is left out
					// of the INSERT entirely, so the database supplies its value for the new row.
					if (alert_period_changed)
					{
						sqlColumnsList = sqlColumnsList + "alert_period,";
						sqlParamsList = sqlParamsList + "@alert_period,";
						insertParameters.Add(new SqlParameter("@alert_period", alert_period));
						if (alert_period_changed)
						{
							if (audit)
							{
								if (audit_alert)
								{
									if (audit_alert_period)
									{
										auditAction = new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_period'", out auditAction);
										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_logs.ActionType.AT_ADD;
										auditLog.log_new_value = alert_period.ToString();
										auditLog.log_user_id = auditUserId;
										auditLog.log_time = DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					// With no changed columns there is nothing to insert. The method reports
					// success without touching the database, oldData, the flags or the audit log.
					if (sqlColumnsList == "")
					{
						return true;
					}
					// Drops the trailing comma from both lists. For example, with alert_branch and
					// alert_emp changed, "alert_branch,alert_emp," becomes
					// "alert_branch,alert_emp", and the parameter list becomes
					// "@alert_branch,@alert_emp".
					sqlColumnsList = sqlColumnsList.Substring(0, sqlColumnsList.Length - 1);
					sqlParamsList = sqlParamsList.Substring(0, sqlParamsList.Length - 1);
					// For the example above this gives INSERT INTO [alert]
					// (alert_branch,alert_emp) VALUES (@alert_branch,@alert_emp), with one
					// SqlParameter per placeholder in the same order.
					sqlStatement = "INSERT INTO [alert] (" + sqlColumnsList + ") VALUES (" + sqlParamsList + ")";
					// Chooses the NonQueryCommand overload by whether any parameters were
					// collected.
					if (insertParameters.Count == 0)
					{
						if (!sqlEngine.NonQueryCommand(sqlStatement))
						{
							// A false result from NonQueryCommand becomes an exception, so it
							// reaches the same catch block as any other error.
							throw new Exception("Error in Add function, can not execute sql statement");
						}
					}
					else
					{
						if (!sqlEngine.NonQueryCommand(sqlStatement, insertParameters))
						{
							throw new Exception("Error in Add function, can not execute sql statement");
						}
					}
					// The snapshot is taken only after the insert has run, so after a failure
					// oldData still holds the earlier values.
					oldData.alert_id = alert_id;
					oldData.alert_branch = alert_branch;
					oldData.alert_emp = alert_emp;
					oldData.alert_date = alert_date;
					oldData.alert_snooze = alert_snooze;
					oldData.alert_type = alert_type;
					oldData.alert_entity = alert_entity;
					oldData.alert_period = alert_period;
					// Once the flags are cleared, a second Add with no further changes returns
					// true at the empty-column check and inserts nothing.
					ResetChangesFlags();
					// Replication needs both the class-wide switch on ClsValdaren_db1 and this
					// object's own switch to be on. The overload used matches the one used for the
					// local statement, so the replica receives the same text and parameters.
					if (ClsValdaren_db1.replicationActive)
					{
						if (replicationActive)
						{
							if (insertParameters.Count == 0)
							{
								Replicate(sqlStatement);
							}
							else
							{
								Replicate(sqlStatement, insertParameters);
							}
						}
					}
					// Audit rows are saved one by one after the insert and any replication. An
					// exception here is caught below and makes Add return false even though the
					// row is already inserted.
					foreach (ClsAudit_logs auditLog1 in auditLogs)
					{
						// Processes pending Windows messages between audit saves, so the form
						// stays responsive during a long run of saves.
						Application.DoEvents();
						// Each queued row gets its record id from df_alert_id just before it is
						// saved, not when it was built.
						auditLog1.log_rec_id = df_alert_id;
						auditLog1.Add();
					}
					return true;
				}
				catch (Exception e)
				{
					// In debug mode the message is shown in a dialog. In exception-debug mode the
					// exception is rethrown to the caller. Otherwise the error is swallowed and
					// the method falls through to return false.
					if (debugMode)
					{
						MessageBox.Show(e.Message);
					}
					if (debugExceptionsMode)
					{
						throw e;
					}
				}
				// Reached only after an exception that was not rethrown.
				return false;
			}
			/// <summary>
			/// Builds the same INSERT as Add but runs nothing. It appends the statement, its
			/// parameters, any replication commands and any audit commands to the caller's lists,
			/// in that order.
			/// </summary>
			public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{
				try
				{
					string sqlStatement;
					string sqlParamsList = "";
					string sqlColumnsList = "";
					ClsAudit_actions auditAction;
					ClsAudit_logs auditLog;
					ArrayList auditLogs = new ArrayList();
					// This whole list becomes one element of parameters, matching the single
					// statement added to transactions.
					ArrayList insertParameters = new ArrayList();
					if (alert_id_changed)
					{
						sqlColumnsList = sqlColumnsList + "alert_id,";
						sqlParamsList = sqlParamsList + "@alert_id,";
						insertParameters.Add(new SqlParameter("@alert_id", alert_id));
						if (alert_id_changed)
						{
							if (audit)
							{
								if (audit_alert)
								{
									if (audit_alert_id)
									{
										auditAction = new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_id'", out auditAction);
										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_logs.ActionType.AT_ADD;
										auditLog.log_new_value = alert_id.ToString();
										auditLog.log_user_id = auditUserId;
										auditLog.log_time = DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					if (alert_branch_changed)
					{
						sqlColumnsList = sqlColumnsList + "alert_branch,";
						sqlParamsList = sqlParamsList + "@alert_branch,";
						insertParameters.Add(new SqlParameter("@alert_branch", alert_branch));
						if (alert_branch_changed)
						{
							if (audit)
							{
								if (audit_alert)
								{
									if (audit_alert_branch)
									{
										auditAction = new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_branch'", out auditAction);
										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_logs.ActionType.AT_ADD;
										auditLog.log_new_value = alert_branch.ToString();
										auditLog.log_user_id = auditUserId;
										auditLog.log_time = DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					if (alert_emp_changed)
					{
						sqlColumnsList = sqlColumnsList + "alert_emp,";
						sqlParamsList = sqlParamsList + "@alert_emp,";
						insertParameters.Add(new SqlParameter("@alert_emp", alert_emp));
						if (alert_emp_changed)
						{
							if (audit)
							{
								if (audit_alert)
								{
									if (audit_alert_emp)
									{
										auditAction = new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_emp'", out auditAction);
										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_logs.ActionType.AT_ADD;
										auditLog.log_new_value = alert_emp.ToString();
										auditLog.log_user_id = auditUserId;
										auditLog.log_time = DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					if (alert_date_changed)
					{
						sqlColumnsList = sqlColumnsList + "alert_date,";
						sqlParamsList = sqlParamsList + "@alert_date,";
						insertParameters.Add(new SqlParameter("@alert_date", alert_date));
						if (alert_date_changed)
						{
							if (audit)
							{
								if (audit_alert)
								{
									if (audit_alert_date)
									{
										auditAction = new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_date'", out auditAction);
										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_logs.ActionType.AT_ADD;
										auditLog.log_new_value = alert_date.ToString();
										auditLog.log_user_id = auditUserId;
										auditLog.log_time = DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					if (alert_snooze_changed)
					{
						sqlColumnsList = sqlColumnsList + "alert_snooze,";
						sqlParamsList = sqlParamsList + "@alert_snooze,";
						insertParameters.Add(new SqlParameter("@alert_snooze", alert_snooze));
						if (alert_snooze_changed)
						{
							if (audit)
							{
								if (audit_alert)
								{
									if (audit_alert_snooze)
									{
										auditAction = new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_snooze'", out auditAction);
										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_logs.ActionType.AT_ADD;
										auditLog.log_new_value = alert_snooze.ToString();
										auditLog.log_user_id = auditUserId;
										auditLog.log_time = DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					if (alert_type_changed)
					{
						sqlColumnsList = sqlColumnsList + "alert_type,";
						sqlParamsList = sqlParamsList + "@alert_type,";
						insertParameters.Add(new SqlParameter("@alert_type", alert_type));
						if (alert_type_changed)
						{
							if (audit)
							{
								if (audit_alert)
								{
									if (audit_alert_type)
									{
										auditAction = new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_type'", out auditAction);
										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_logs.ActionType.AT_ADD;
										auditLog.log_new_value = alert_type.ToString();
										auditLog.log_user_id = auditUserId;
										auditLog.log_time = DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					if (alert_entity_changed)
					{
						sqlColumnsList = sqlColumnsList + "alert_entity,";
						sqlParamsList = sqlParamsList + "@alert_entity,";
						insertParameters.Add(new SqlParameter("@alert_entity", alert_entity));
						if (alert_entity_changed)
						{
							if (audit)
							{
								if (audit_alert)
								{
									if (audit_alert_entity)
									{
										auditAction = new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_entity'", out auditAction);
										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_logs.ActionType.AT_ADD;
										auditLog.log_new_value = alert_entity.ToString();
										auditLog.log_user_id = auditUserId;
										auditLog.log_time = DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					if (alert_period_changed)
					{
						sqlColumnsList = sqlColumnsList + "alert_period,";
						sqlParamsList = sqlParamsList + "@alert_period,";
						insertParameters.Add(new SqlParameter("@alert_period", alert_period));
						if (alert_period_changed)
						{
							if (audit)
							{
								if (audit_alert)
								{
									if (audit_alert_period)
									{
										auditAction = new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_period'", out auditAction);
										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_logs.ActionType.AT_ADD;
										auditLog.log_new_value = alert_period.ToString();
										auditLog.log_user_id = auditUserId;
										auditLog.log_time = DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}
					}
					// With no changed columns, nothing is appended to either list and the object
					// stays unchanged.
					if (sqlColumnsList == "")
					{
						return true;
					}
					sqlColumnsList = sqlColumnsList.Substring(0, sqlColumnsList.Length - 1);
					sqlParamsList = sqlParamsList.Substring(0, sqlParamsList.Length - 1);
					sqlStatement = "INSERT INTO [alert] (" + sqlColumnsList + ") VALUES (" + sqlParamsList + ")";
					// transactions and parameters grow together by one element each here, so the
					// parameter list at a given index belongs to the statement at the same index.
					transactions.Add(sqlStatement);
					parameters.Add(insertParameters);
					// oldData and the flags are updated when the command is queued, before any of
					// the queued statements has run.
					oldData.alert_id = alert_id;
					oldData.alert_branch = alert_branch;
					oldData.alert_emp = alert_emp;
					oldData.alert_date = alert_date;
					oldData.alert_snooze = alert_snooze;
					oldData.alert_type = alert_type;
					oldData.alert_entity = alert_entity;
					oldData.alert_period = alert_period;
					ResetChangesFlags();
					// Replication commands go into the same lists right after the local insert, so
					// they run in the same batch as the insert.
					if (ClsValdaren_db1.replicationActive)
					{
						if (replicationActive)
						{
							if (insertParameters.Count == 0)
							{
								ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
							}
							else
							{
								ReplicateSqlCommands(sqlStatement, insertParameters, ref transactions, ref parameters);
							}
						}
					}
					// Audit commands are queued last. Unlike in Add, df_alert_id is read at queue
					// time, so it must already hold the right value before the batch runs.
					foreach (ClsAudit_logs auditLog1 in auditLogs)
					{
						Application.DoEvents();
						auditLog1.log_rec_id = df_alert_id;
						auditLog1.AddSqlCommands(ref transactions, ref parameters);
					}
					return true;
				}
				catch (Exception e)
				{
					// Error handling is the same as in Add. After a swallowed exception, whatever
					// was already appended to the lists stays there.
					if (debugMode)
					{
						MessageBox.Show(e.Message);
					}
					if (debugExceptionsMode)
					{
						throw e;
					}
				}
				// Reached only after an exception that was not rethrown.
				return false;
			}
			/// <summary>
			/// Deletes the row whose alert_id matches this object's value. It records an AT_DELETE
			/// audit row for every audited column and returns true on success.
			/// </summary>
			public bool Delete()
			{
				ClsAudit_actions auditAction;
				ClsAudit_logs auditLog;
				long rec_id = 0;
				ArrayList auditLogs = new ArrayList();
				// The record id is captured up front and written into each audit row now, unlike
				// in Add, where it is set only at save time.
				rec_id = alert_id;
				// These audit rows are built before the try block, so an exception from these
				// lookups reaches the caller directly instead of being turned into false.
				if (audit)
				{
					if (audit_alert)
					{
						if (audit_alert_id)
						{
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_id'", out auditAction);
							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_logs.ActionType.AT_DELETE;
							auditLog.log_user_id = auditUserId;
							// A delete has no new value, so the field is set to the empty string.
							auditLog.log_new_value = "";
							auditLog.log_time = DateTime.Now;
							auditLog.log_rec_id = rec_id;
							auditLogs.Add(auditLog);
						}
					}
				}
				if (audit)
				{
					if (audit_alert)
					{
						if (audit_alert_branch)
						{
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_branch'", out auditAction);
							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_logs.ActionType.AT_DELETE;
							auditLog.log_user_id = auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = DateTime.Now;
							auditLog.log_rec_id = rec_id;
							auditLogs.Add(auditLog);
						}
					}
				}
				if (audit)
				{
					if (audit_alert)
					{
						if (audit_alert_emp)
						{
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_emp'", out auditAction);
							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_logs.ActionType.AT_DELETE;
							auditLog.log_user_id = auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = DateTime.Now;
							auditLog.log_rec_id = rec_id;
							auditLogs.Add(auditLog);
						}
					}
				}
				if (audit)
				{
					if (audit_alert)
					{
						if (audit_alert_date)
						{
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_date'", out auditAction);
							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_logs.ActionType.AT_DELETE;
							auditLog.log_user_id = auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = DateTime.Now;
							auditLog.log_rec_id = rec_id;
							auditLogs.Add(auditLog);
						}
					}
				}
				if (audit)
				{
					if (audit_alert)
					{
						if (audit_alert_snooze)
						{
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_snooze'", out auditAction);
							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_logs.ActionType.AT_DELETE;
							auditLog.log_user_id = auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = DateTime.Now;
							auditLog.log_rec_id = rec_id;
							auditLogs.Add(auditLog);
						}
					}
				}
				if (audit)
				{
					if (audit_alert)
					{
						if (audit_alert_type)
						{
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_type'", out auditAction);
							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_logs.ActionType.AT_DELETE;
							auditLog.log_user_id = auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = DateTime.Now;
							auditLog.log_rec_id = rec_id;
							auditLogs.Add(auditLog);
						}
					}
				}
				if (audit)
				{
					if (audit_alert)
					{
						if (audit_alert_entity)
						{
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_entity'", out auditAction);
							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_logs.ActionType.AT_DELETE;
							auditLog.log_user_id = auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = DateTime.Now;
							auditLog.log_rec_id = rec_id;
							auditLogs.Add(auditLog);
						}
					}
				}
				if (audit)
				{
					if (audit_alert)
					{
						if (audit_alert_period)
						{
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_period'", out auditAction);
							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_logs.ActionType.AT_DELETE;
							auditLog.log_user_id = auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = DateTime.Now;
							auditLog.log_rec_id = rec_id;
							auditLogs.Add(auditLog);
						}
					}
				}
				// With alert_id 42 this builds "DELETE FROM [alert] WHERE alert_id='42' AND ",
				// with the id written into the text rather than passed as a parameter.
				string sqlStatement = @"DELETE FROM [alert] WHERE alert_id='" + alert_id.ToString() + @"' AND ";
				// Removes the five characters of the trailing " AND ", leaving "DELETE FROM
				// [alert] WHERE alert_id='42'".
				sqlStatement = sqlStatement.Substring(0, sqlStatement.Length - 5);
				try
				{
					// A false result becomes an exception, which ends in the catch block below.
					if (!sqlEngine.NonQueryCommand(sqlStatement))
					{
						throw new Exception("Error in Delete function");
					}
					// The flags are cleared but oldData is left alone, so it still holds the
					// values of the row that was deleted.
					ResetChangesFlags();
					if (ClsValdaren_db1.replicationActive)
					{
						if (replicationActive)
						{
							// The replica gets the same literal statement text, since no
							// parameters are involved.
							Replicate(sqlStatement);
						}
					}
					// Audit rows are saved only after the delete and replication succeed. Each one
					// already carries rec_id, so no id is stamped here.
					foreach (ClsAudit_logs auditLog1 in auditLogs)
					{
						Application.DoEvents();
						auditLog1.Add();
					}
					return true;
				}
				catch (Exception e)
				{
					// Same handling as in Add: show the message in debug mode, rethrow in
					// exception-debug mode, or else return false.
					if (debugMode)
					{
						MessageBox.Show(e.Message);
					}
					if (debugExceptionsMode)
					{
						throw e;
					}
				}
				return false;
			}
			/// <summary>
			/// Queues the same DELETE as Delete, followed by any replication commands and audit
			/// commands. Unlike Delete, it leaves the change flags as they are.
			/// </summary>
			public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{
				ClsAudit_actions auditAction;
				ClsAudit_logs auditLog;
				long rec_id = 0;
				ArrayList auditLogs = new ArrayList();
				rec_id = alert_id;
				// The audit rows are built exactly as in Delete, and an exception from a lookup
				// here likewise escapes the method uncaught.
				if (audit)
				{
					if (audit_alert)
					{
						if (audit_alert_id)
						{
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_id'", out auditAction);
							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_logs.ActionType.AT_DELETE;
							auditLog.log_user_id = auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = DateTime.Now;
							auditLog.log_rec_id = rec_id;
							auditLogs.Add(auditLog);
						}
					}
				}
				if (audit)
				{
					if (audit_alert)
					{
						if (audit_alert_branch)
						{
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_branch'", out auditAction);
							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_logs.ActionType.AT_DELETE;
							auditLog.log_user_id = auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = DateTime.Now;
							auditLog.log_rec_id = rec_id;
							auditLogs.Add(auditLog);
						}
					}
				}
				if (audit)
				{
					if (audit_alert)
					{
						if (audit_alert_emp)
						{
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_emp'", out auditAction);
							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_logs.ActionType.AT_DELETE;
							auditLog.log_user_id = auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = DateTime.Now;
							auditLog.log_rec_id = rec_id;
							auditLogs.Add(auditLog);
						}
					}
				}
				if (audit)
				{
					if (audit_alert)
					{
						if (audit_alert_date)
						{
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_date'", out auditAction);
							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_logs.ActionType.AT_DELETE;
							auditLog.log_user_id = auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = DateTime.Now;
							auditLog.log_rec_id = rec_id;
							auditLogs.Add(auditLog);
						}
					}
				}
				if (audit)
				{
					if (audit_alert)
					{
						if (audit_alert_snooze)
						{
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_snooze'", out auditAction);
							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_logs.ActionType.AT_DELETE;
							auditLog.log_user_id = auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = DateTime.Now;
							auditLog.log_rec_id = rec_id;
							auditLogs.Add(auditLog);
						}
					}
				}
				if (audit)
				{
					if (audit_alert)
					{
						if (audit_alert_type)
						{
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_type'", out auditAction);
							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_logs.ActionType.AT_DELETE;
							auditLog.log_user_id = auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = DateTime.Now;
							auditLog.log_rec_id = rec_id;
							auditLogs.Add(auditLog);
						}
					}
				}
				if (audit)
				{
					if (audit_alert)
					{
						if (audit_alert_entity)
						{
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_entity'", out auditAction);
							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_logs.ActionType.AT_DELETE;
							auditLog.log_user_id = auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = DateTime.Now;
							auditLog.log_rec_id = rec_id;
							auditLogs.Add(auditLog);
						}
					}
				}
				if (audit)
				{
					if (audit_alert)
					{
						if (audit_alert_period)
						{
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='alert' AND act_column_name='alert_period'", out auditAction);
							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_logs.ActionType.AT_DELETE;
							auditLog.log_user_id = auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = DateTime.Now;
							auditLog.log_rec_id = rec_id;
							auditLogs.Add(auditLog);
						}
					}
				}
				// Builds the same statement text as Delete, then trims the trailing " AND " the
				// same way.
				string sqlStatement = @"DELETE FROM [alert] WHERE alert_id='" + alert_id.ToString() + @"' AND ";
				sqlStatement = sqlStatement.Substring(0, sqlStatement.Length - 5);
				try
				{
					// An empty parameter list is added alongside the statement so that the two
					// lists keep the same length.
					transactions.Add(sqlStatement);
					parameters.Add(new ArrayList());
					if (ClsValdaren_db1.replicationActive)
					{
						if (replicationActive)
						{
							// Replication for a delete always uses the overload without
							// parameters.
							ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
						}
					}
					// There is no DoEvents call here because nothing is saved yet; the audit
					// commands are only appended.
					foreach (ClsAudit_logs auditLog1 in auditLogs)
					{
						auditLog1.AddSqlCommands(ref transactions, ref parameters);
					}
					// True means the commands were queued, not that the delete has run.
					return true;
				}
				catch (Exception e)
				{
					if (debugMode)
					{
						MessageBox.Show(e.Message);
					}
					if (debugExceptionsMode)
					{
						throw e;
					}
				}
				return false;
			}
		}
	}
}
