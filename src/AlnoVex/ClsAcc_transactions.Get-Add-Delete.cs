/*
 * Reads, inserts and deletes rows of the acc_transactions table for one record object, either
 * running the SQL at once through ClsValdaren_db1.sqlEngine or queuing it into lists the caller
 * owns. GetFirst and GetLast build an ordered SELECT and hand the reader to GetRecord. Add and
 * AddSqlCommands insert only the columns whose _changed flag is set, then copy the values into
 * oldData and reset the flags. Delete and DeleteSqlCommands remove the row that matches both
 * acctr_acc_id and acctr_tr_id. When auditing is switched on at database, table and column level,
 * each write prepares ClsAudit_logs entries that are written or queued after the main command and
 * after replication, which runs only when both the global and the per-object replicationActive
 * flags are set.
 */
namespace AlnoVex
{
	using System;
	using System.Collections;
	using System.Data.SqlClient;
	using System.IO;
	using System.Windows.Forms;


	/// <summary>
	/// ValdaRen_DB1 contains methods to access table and logs data changes
	/// </summary>
	public static partial class ClsValdaren_db1 {
		// Class for table acc_transactions
		public partial class ClsAcc_transactions {
			/// <summary>
			/// Returns the record that sorts first by colName across the whole table. colName goes
			/// into the ORDER BY text unchanged, so it must be a valid column name or expression.
			/// When ReadData fails the method returns false and firstRecord stays null; when
			/// GetRecord fails it throws instead.
			/// </summary>
			public bool GetFirst(string colName, out ClsAcc_transactions firstRecord) {
				firstRecord = null;
				SqlDataReader tbl;

				// ReadData hands back the reader through tbl, and only the true branch uses it.
				if (ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [" + "acc_transactions" + "] ORDER BY " + colName, out tbl)) {
					// GetRecord fills the out record from the reader. A false result becomes an
					// exception rather than a false return, so callers see false only when the
					// query itself could not run.
					if (!GetRecord(tbl, out firstRecord)) {
						throw new Exception("Error in Get function");
					}
					// The reader is closed on this success path, after the record has been taken
					// from it.
					tbl.Close();
					return true;
				} else {
					return false;
				}
			}

			/// <summary>
			/// Works like the unfiltered GetFirst, but sqlCondition is placed after WHERE as raw
			/// SQL text. For example, "acctr_posted=1" gives SELECT * FROM [acc_transactions] WHERE
			/// acctr_posted=1 ORDER BY colName.
			/// </summary>
			public bool GetFirst(string colName, string sqlCondition, out ClsAcc_transactions firstRecord) {
				firstRecord = null;
				SqlDataReader tbl;

				if (ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [" + "acc_transactions" + "] WHERE " + sqlCondition + " ORDER BY " + colName, out tbl)) {
					if (!GetRecord(tbl, out firstRecord)) {
						throw new Exception("Error in Get function");
					}
					tbl.Close();
					return true;
				} else {
					return false;
				}
			}

			/// <summary>
			/// Returns the record that comes first when colName is sorted descending, which is the
			/// highest value. In every other way it behaves like GetFirst: null on a failed read
			/// and an exception when GetRecord fails.
			/// </summary>
			public bool GetLast(string colName, out ClsAcc_transactions lastRecord) {
				lastRecord = null;
				SqlDataReader tbl;

				// Appending " DESC" after colName reverses only the last ORDER BY term, so if
				// colName lists several columns, the earlier ones stay ascending.
				if (ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [" + "acc_transactions" + "] ORDER BY " + colName + " DESC", out tbl)) {
					if (!GetRecord(tbl, out lastRecord)) {
						throw new Exception("Error in Get function");
					}
					tbl.Close();
					return true;
				} else {
					return false;
				}
			}

			/// <summary>
			/// Filtered version of GetLast: sqlCondition goes after WHERE exactly as given, and
			/// colName is sorted descending.
			/// </summary>
			public bool GetLast(string colName, string sqlCondition, out ClsAcc_transactions lastRecord) {
				lastRecord = null;
				SqlDataReader tbl;

				if (ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [" + "acc_transactions" + "] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out tbl)) {
					if (!GetRecord(tbl, out lastRecord)) {
						throw new Exception("Error in Get function");
					}
					tbl.Close();
					return true;
				} else {
					return false;
				}
			}

			/// <summary>
			/// Inserts this object as a new row using only the columns whose _changed flag is set,
			/// so the other columns take whatever the table supplies. Returns true without calling
			/// the database when no flag is set. After a successful insert it copies every value
			/// into oldData, resets the flags, replicates the command and writes the collected
			/// audit logs, in that order. Errors go to the catch at the end, which returns false
			/// after showing a message box or rethrowing, depending on the debug flags.
			/// </summary>
			public bool Add() {
				string strCommand, strFieldNames = "", strValues = "";
				ClsAudit_actions auditAction;
				ClsAudit_logs auditLog;
				ArrayList auditLogs = new ArrayList();
				SqlParameter parameter;
				ArrayList parameters = new ArrayList();

				try {
					// Each changed column adds three matching pieces: its name to strFieldNames, a
					// placeholder @name to strValues and a SqlParameter with that name. This keeps
					// the n-th name, placeholder and parameter lined up.
					if (this.acctr_acc_id_changed == true) {
						strFieldNames += "acctr_acc_id" + ",";
						strValues += "@acctr_acc_id" + ",";
						parameter = new SqlParameter("@acctr_acc_id", acctr_acc_id);
						parameters.Add(parameter);

						if (acctr_acc_id_changed) {
							if (ClsValdaren_db1.audit) {
								if (audit_acc_transactions) {
									if (audit_acctr_acc_id) {
										auditAction = new ClsAudit_actions();
										// The audit action row is looked up by table name and
										// column name, and its act_key links the log entry to this
										// column. The result is assigned back into auditAction
										// through the out parameter.
										auditAction.GetRecord("act_table_name='" + "acc_transactions" + "' AND act_column_name='" + "acctr_acc_id" + "'", out auditAction);

										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
										// The value is stored through ToString, so log_new_value
										// holds the text form of the field rather than the typed
										// value.
										auditLog.log_new_value = acctr_acc_id.ToString();
										auditLog.log_user_id = ClsValdaren_db1.auditUserId;
										// The timestamp is taken when the log is prepared, before
										// the insert runs, not when the log row is written.
										auditLog.log_time = System.DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}

					}
					if (this.acctr_tr_id_changed == true) {
						strFieldNames += "acctr_tr_id" + ",";
						strValues += "@acctr_tr_id" + ",";
						parameter = new SqlParameter("@acctr_tr_id", acctr_tr_id);
						parameters.Add(parameter);

						if (acctr_tr_id_changed) {
							if (ClsValdaren_db1.audit) {
								if (audit_acc_transactions) {
									if (audit_acctr_tr_id) {
										auditAction = new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='" + "acc_transactions" + "' AND act_column_name='" + "acctr_tr_id" + "'", out auditAction);

										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
										auditLog.log_new_value = acctr_tr_id.ToString();
										auditLog.log_user_id = ClsValdaren_db1.auditUserId;
										auditLog.log_time = System.DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}

					}
					if (this.acctr_posted_changed == true) {
						strFieldNames += "acctr_posted" + ",";
						strValues += "@acctr_posted" + ",";
						parameter = new SqlParameter("@acctr_posted", acctr_posted);
						parameters.Add(parameter);

						if (acctr_posted_changed) {
							if (ClsValdaren_db1.audit) {
								if (audit_acc_transactions) {
									if (audit_acctr_posted) {
										auditAction = new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='" + "acc_transactions" + "' AND act_column_name='" + "acctr_posted" + "'", out auditAction);

										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
										auditLog.log_new_value = acctr_posted.ToString();
										auditLog.log_user_id = ClsValdaren_db1.auditUserId;
										auditLog.log_time = System.DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}

					}
					// Credit and debit amounts are separate columns, and each is inserted only
					// when its own flag is set; setting one does not supply the other.
					if (this.acctr_CreditAmount_changed == true) {
						strFieldNames += "acctr_CreditAmount" + ",";
						strValues += "@acctr_CreditAmount" + ",";
						parameter = new SqlParameter("@acctr_CreditAmount", acctr_CreditAmount);
						parameters.Add(parameter);

						if (acctr_CreditAmount_changed) {
							if (ClsValdaren_db1.audit) {
								if (audit_acc_transactions) {
									if (audit_acctr_CreditAmount) {
										auditAction = new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='" + "acc_transactions" + "' AND act_column_name='" + "acctr_CreditAmount" + "'", out auditAction);

										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
										auditLog.log_new_value = acctr_CreditAmount.ToString();
										auditLog.log_user_id = ClsValdaren_db1.auditUserId;
										auditLog.log_time = System.DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}

					}
					if (this.acctr_DebitAmount_changed == true) {
						strFieldNames += "acctr_DebitAmount" + ",";
						strValues += "@acctr_DebitAmount" + ",";
						parameter = new SqlParameter("@acctr_DebitAmount", acctr_DebitAmount);
						parameters.Add(parameter);

						if (acctr_DebitAmount_changed) {
							if (ClsValdaren_db1.audit) {
								if (audit_acc_transactions) {
									if (audit_acctr_DebitAmount) {
										auditAction = new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='" + "acc_transactions" + "' AND act_column_name='" + "acctr_DebitAmount" + "'", out auditAction);

										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
										auditLog.log_new_value = acctr_DebitAmount.ToString();
										auditLog.log_user_id = ClsValdaren_db1.auditUserId;
										auditLog.log_time = System.DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}

					}

					// With no changed column there is nothing to insert. Returning here also skips
					// the oldData copy, the flag reset, replication and the audit writes.
					if (strFieldNames == "") {
						return true;
					}

					// Removing last comma
					strFieldNames = strFieldNames.Substring(0, strFieldNames.Length - 1);
					// Each list ends with one comma left by the last column appended. For example,
					// "acctr_acc_id,acctr_CreditAmount," becomes
					// "acctr_acc_id,acctr_CreditAmount", which gives INSERT INTO
					// [acc_transactions] (acctr_acc_id,acctr_CreditAmount) VALUES
					// (@acctr_acc_id,@acctr_CreditAmount).
					strValues = strValues.Substring(0, strValues.Length - 1);

					// Executing the SQL command
					strCommand = "INSERT INTO [" + "acc_transactions" + "] (" + strFieldNames + ") VALUES (" + strValues + ")";
					// An empty parameter list uses the plain NonQueryCommand overload; otherwise
					// the list is passed so the @ placeholders are bound. A false result from
					// either becomes an exception handled by the catch below.
					if (parameters.Count == 0) {
						if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(strCommand)) {
							throw new Exception("Error in Add function, can not execute sql statement");
						}
					} else {
						if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(strCommand, parameters)) {
							throw new Exception("Error in Add function, can not execute sql statement");
						}
					}

					// oldData now mirrors the object, including columns whose flag was not set, so
					// it holds all current values rather than only those sent to the database.
					oldData.acctr_acc_id = acctr_acc_id;
					oldData.acctr_tr_id = acctr_tr_id;
					oldData.acctr_posted = acctr_posted;
					oldData.acctr_CreditAmount = acctr_CreditAmount;
					oldData.acctr_DebitAmount = acctr_DebitAmount;

					// ResetChangesFlags runs only after the insert and the oldData update have
					// succeeded. If the insert throws, the flags are left as they were, so a retry
					// sends the same columns.
					ResetChangesFlags();

					// Replication needs both switches, the database-wide
					// ClsValdaren_db1.replicationActive and this object's own replicationActive.
					// The same command text and parameter list that ran locally are passed on.
					if (ClsValdaren_db1.replicationActive) {
						if (replicationActive) {
							if (parameters.Count == 0) {
								ClsValdaren_db1.Replicate(strCommand);
							} else {
								ClsValdaren_db1.Replicate(strCommand, parameters);
							}
						}
					}

					// Audit log
					foreach (ClsAudit_logs l in auditLogs) {
						// Application.DoEvents lets the Windows Forms message loop handle pending
						// messages between audit writes. This means other event handlers can run
						// in the middle of this loop.
						Application.DoEvents();
						// Audit rows are written only after the insert has succeeded, so a failed
						// insert leaves no audit entries. A failure here is handled by the catch
						// below like any other.
						l.Add();
					}

					return true;
				} catch (Exception ex) {
					// debugMode shows the message to the user, and debugExceptionsMode rethrows it
					// to the caller. With both off, the error is swallowed and only the false
					// return signals it.
					if (ClsValdaren_db1.debugMode) {
						MessageBox.Show(ex.Message);
					}
					if (ClsValdaren_db1.debugExceptionsMode) {
						throw ex;
					}
				}
				return false;
			}

			/// <summary>
			/// Builds the same INSERT as Add but queues it instead of running it. The command text
			/// goes into transactions and its parameter list into parameters at the same position,
			/// so the two lists stay index-aligned for whoever runs them later. Replication
			/// commands and audit log inserts are appended after it in the same way. oldData and
			/// the change flags are updated at queue time, before anything reaches the database.
			/// </summary>
			public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters) {
				string strCommand, strFieldNames = "", strValues = "";
				ClsAudit_actions auditAction;
				ClsAudit_logs auditLog;
				ArrayList auditLogs = new ArrayList();
				SqlParameter parameter;
				ArrayList tempParameters = new ArrayList();

				try {
					// tempParameters gathers this row's parameters on their own, because the
					// caller's parameters list holds one ArrayList per queued command rather than
					// single SqlParameter objects.
					if (this.acctr_acc_id_changed == true) {
						strFieldNames += "acctr_acc_id" + ",";
						strValues += "@acctr_acc_id" + ",";
						parameter = new SqlParameter("@acctr_acc_id", acctr_acc_id);
						tempParameters.Add(parameter);

						if (acctr_acc_id_changed) {
							if (ClsValdaren_db1.audit) {
								if (audit_acc_transactions) {
									if (audit_acctr_acc_id) {
										auditAction = new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='" + "acc_transactions" + "' AND act_column_name='" + "acctr_acc_id" + "'", out auditAction);

										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
										auditLog.log_new_value = acctr_acc_id.ToString();
										auditLog.log_user_id = ClsValdaren_db1.auditUserId;
										auditLog.log_time = System.DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}

					}
					if (this.acctr_tr_id_changed == true) {
						strFieldNames += "acctr_tr_id" + ",";
						strValues += "@acctr_tr_id" + ",";
						parameter = new SqlParameter("@acctr_tr_id", acctr_tr_id);
						tempParameters.Add(parameter);

						if (acctr_tr_id_changed) {
							if (ClsValdaren_db1.audit) {
								if (audit_acc_transactions) {
									if (audit_acctr_tr_id) {
										auditAction = new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='" + "acc_transactions" + "' AND act_column_name='" + "acctr_tr_id" + "'", out auditAction);

										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
										auditLog.log_new_value = acctr_tr_id.ToString();
										auditLog.log_user_id = ClsValdaren_db1.auditUserId;
										auditLog.log_time = System.DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}

					}
					if (this.acctr_posted_changed == true) {
						strFieldNames += "acctr_posted" + ",";
						strValues += "@acctr_posted" + ",";
						parameter = new SqlParameter("@acctr_posted", acctr_posted);
						tempParameters.Add(parameter);

						if (acctr_posted_changed) {
							if (ClsValdaren_db1.audit) {
								if (audit_acc_transactions) {
									if (audit_acctr_posted) {
										auditAction = new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='" + "acc_transactions" + "' AND act_column_name='" + "acctr_posted" + "'", out auditAction);

										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
										auditLog.log_new_value = acctr_posted.ToString();
										auditLog.log_user_id = ClsValdaren_db1.auditUserId;
										auditLog.log_time = System.DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}

					}
					if (this.acctr_CreditAmount_changed == true) {
						strFieldNames += "acctr_CreditAmount" + ",";
						strValues += "@acctr_CreditAmount" + ",";
						parameter = new SqlParameter("@acctr_CreditAmount", acctr_CreditAmount);
						tempParameters.Add(parameter);

						if (acctr_CreditAmount_changed) {
							if (ClsValdaren_db1.audit) {
								if (audit_acc_transactions) {
									if (audit_acctr_CreditAmount) {
										auditAction = new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='" + "acc_transactions" + "' AND act_column_name='" + "acctr_CreditAmount" + "'", out auditAction);

										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
										auditLog.log_new_value = acctr_CreditAmount.ToString();
										auditLog.log_user_id = ClsValdaren_db1.auditUserId;
										auditLog.log_time = System.DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}

					}
					if (this.acctr_DebitAmount_changed == true) {
						strFieldNames += "acctr_DebitAmount" + ",";
						strValues += "@acctr_DebitAmount" + ",";
						parameter = new SqlParameter("@acctr_DebitAmount", acctr_DebitAmount);
						tempParameters.Add(parameter);

						if (acctr_DebitAmount_changed) {
							if (ClsValdaren_db1.audit) {
								if (audit_acc_transactions) {
									if (audit_acctr_DebitAmount) {
										auditAction = new ClsAudit_actions();
										auditAction.GetRecord("act_table_name='" + "acc_transactions" + "' AND act_column_name='" + "acctr_DebitAmount" + "'", out auditAction);

										auditLog = new ClsAudit_logs();
										auditLog.log_act_key = auditAction.act_key;
										auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
										auditLog.log_new_value = acctr_DebitAmount.ToString();
										auditLog.log_user_id = ClsValdaren_db1.auditUserId;
										auditLog.log_time = System.DateTime.Now;
										auditLogs.Add(auditLog);
									}
								}
							}
						}

					}

					// With no changed column nothing is queued, and both lists are left as they
					// were.
					if (strFieldNames == "") {
						return true;
					}

					// Removing last comma
					strFieldNames = strFieldNames.Substring(0, strFieldNames.Length - 1);
					strValues = strValues.Substring(0, strValues.Length - 1);

					// Queuing the SQL command
					strCommand = "INSERT INTO [" + "acc_transactions" + "] (" + strFieldNames + ") VALUES (" + strValues + ")";
					// The command and its parameter list are added together; adding one without
					// the other would shift every later command onto the wrong parameters.
					transactions.Add(strCommand);
					parameters.Add(tempParameters);

					// These copies and the flag reset happen although the command has only been
					// queued, so oldData and the flags already show a saved state before the batch
					// runs.
					oldData.acctr_acc_id = acctr_acc_id;
					oldData.acctr_tr_id = acctr_tr_id;
					oldData.acctr_posted = acctr_posted;
					oldData.acctr_CreditAmount = acctr_CreditAmount;
					oldData.acctr_DebitAmount = acctr_DebitAmount;

					ResetChangesFlags();

					// Replication entries are queued right after the insert; the overload without
					// tempParameters is chosen when that list is empty.
					if (ClsValdaren_db1.replicationActive) {
						if (replicationActive) {
							if (tempParameters.Count == 0) {
								ClsValdaren_db1.ReplicateSqlCommands(strCommand, ref transactions, ref parameters);
							} else {
								ClsValdaren_db1.ReplicateSqlCommands(strCommand, tempParameters, ref transactions, ref parameters);
							}
						}
					}

					// Audit log
					foreach (ClsAudit_logs l in auditLogs) {
						// Both lists are passed to each log's AddSqlCommands. Its entries land
						// after the row insert and any replication entries, one per audited
						// column.
						l.AddSqlCommands(ref transactions, ref parameters);
					}

					return true;
				} catch (Exception ex) {
					if (ClsValdaren_db1.debugMode) {
						MessageBox.Show(ex.Message);
					}
					if (ClsValdaren_db1.debugExceptionsMode) {
						throw ex;
					}
				}
				return false;
			}

			/// <summary>
			/// Deletes the row identified by the pair acctr_acc_id and acctr_tr_id, using the
			/// object's current values of those two fields. Audit log objects are built first, one
			/// per audited column, and are written only after the delete succeeds and replication
			/// has run.
			/// </summary>
			public bool Delete() {
				ClsAudit_actions auditAction;
				ClsAudit_logs auditLog;
				long recId = 0;
				ArrayList auditLogs = new ArrayList();

				// Audit
				if (ClsValdaren_db1.audit) {
					// Delete logs are prepared for every audited column whatever its change flag,
					// each with an empty new value.
					if (audit_acc_transactions) {
						if (audit_acctr_acc_id) {
							auditAction = new ClsAudit_actions();
							// These lookups run before the try block, so an exception raised while
							// reading audit actions goes straight to the caller without the
							// debug-mode handling.
							auditAction.GetRecord("act_table_name='" + "acc_transactions" + "' AND act_column_name='" + "acctr_acc_id" + "'", out auditAction);

							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
							auditLog.log_user_id = ClsValdaren_db1.auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = System.DateTime.Now;
							// log_rec_id takes recId, which starts at 0 and is not changed in this
							// method.
							auditLog.log_rec_id = recId;
							auditLogs.Add(auditLog);
						}
					}
				}
				if (ClsValdaren_db1.audit) {
					if (audit_acc_transactions) {
						if (audit_acctr_tr_id) {
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='" + "acc_transactions" + "' AND act_column_name='" + "acctr_tr_id" + "'", out auditAction);

							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
							auditLog.log_user_id = ClsValdaren_db1.auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = System.DateTime.Now;
							auditLog.log_rec_id = recId;
							auditLogs.Add(auditLog);
						}
					}
				}
				if (ClsValdaren_db1.audit) {
					if (audit_acc_transactions) {
						if (audit_acctr_posted) {
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='" + "acc_transactions" + "' AND act_column_name='" + "acctr_posted" + "'", out auditAction);

							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
							auditLog.log_user_id = ClsValdaren_db1.auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = System.DateTime.Now;
							auditLog.log_rec_id = recId;
							auditLogs.Add(auditLog);
						}
					}
				}
				if (ClsValdaren_db1.audit) {
					if (audit_acc_transactions) {
						if (audit_acctr_CreditAmount) {
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='" + "acc_transactions" + "' AND act_column_name='" + "acctr_CreditAmount" + "'", out auditAction);

							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
							auditLog.log_user_id = ClsValdaren_db1.auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = System.DateTime.Now;
							auditLog.log_rec_id = recId;
							auditLogs.Add(auditLog);
						}
					}
				}
				if (ClsValdaren_db1.audit) {
					if (audit_acc_transactions) {
						if (audit_acctr_DebitAmount) {
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='" + "acc_transactions" + "' AND act_column_name='" + "acctr_DebitAmount" + "'", out auditAction);

							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
							auditLog.log_user_id = ClsValdaren_db1.auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = System.DateTime.Now;
							auditLog.log_rec_id = recId;
							auditLogs.Add(auditLog);
						}
					}
				}

				// Executing the SQL command
				ArrayList parameters = new ArrayList();
				// Only the two key fields become parameters; the other columns play no part in
				// choosing the row.
				parameters.Add(new SqlParameter("@acctr_acc_id", acctr_acc_id));
				parameters.Add(new SqlParameter("@acctr_tr_id", acctr_tr_id));
				// The condition is built from "column=@param AND " pieces, so it ends with a
				// trailing " AND ".
				string strCommand = "DELETE FROM [" + "acc_transactions" + "] WHERE " + "acctr_acc_id" + "=@acctr_acc_id" + " AND " + "acctr_tr_id" + "=@acctr_tr_id" + " AND ";
				// Cutting 5 characters removes exactly the trailing " AND " (space, A, N, D,
				// space). This leaves DELETE FROM [acc_transactions] WHERE
				// acctr_acc_id=@acctr_acc_id AND acctr_tr_id=@acctr_tr_id.
				strCommand = strCommand.Substring(0, strCommand.Length - 5);

				try {
					if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(strCommand, parameters)) {
						throw new Exception("Error in Delete function");
					}

					// Flags are reset only after NonQueryCommand returns true.
					ResetChangesFlags();

					if (ClsValdaren_db1.replicationActive) {
						if (replicationActive) {
							// Replication always uses the overload with parameters, because the
							// delete always carries the two key parameters.
							ClsValdaren_db1.Replicate(strCommand, parameters);
						}
					}

					// Audit log
					foreach (ClsAudit_logs l in auditLogs) {
						// As in Add, DoEvents runs before each audit write, and the logs are
						// written only after the delete command returned true.
						Application.DoEvents();
						l.Add();
					}
					return true;
				} catch (Exception ex) {
					if (ClsValdaren_db1.debugMode) {
						MessageBox.Show(ex.Message);
					}
					if (ClsValdaren_db1.debugExceptionsMode) {
						throw ex;
					}
				}
				return false;
			}

			/// <summary>
			/// Queues the same key-based DELETE as Delete into the caller's parallel lists. A
			/// replication entry follows when enabled, then one queued insert per prepared delete
			/// audit log. Unlike Delete, it does not call ResetChangesFlags. The audit action
			/// lookups run right away, while the row delete itself runs only when the lists are
			/// executed.
			/// </summary>
			public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters) {
				ClsAudit_actions auditAction;
				ClsAudit_logs auditLog;
				long recId = 0;
				ArrayList auditLogs = new ArrayList();

				// Audit
				if (ClsValdaren_db1.audit) {
					if (audit_acc_transactions) {
						if (audit_acctr_acc_id) {
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='" + "acc_transactions" + "' AND act_column_name='" + "acctr_acc_id" + "'", out auditAction);

							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
							auditLog.log_user_id = ClsValdaren_db1.auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = System.DateTime.Now;
							auditLog.log_rec_id = recId;
							auditLogs.Add(auditLog);
						}
					}
				}
				if (ClsValdaren_db1.audit) {
					if (audit_acc_transactions) {
						if (audit_acctr_tr_id) {
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='" + "acc_transactions" + "' AND act_column_name='" + "acctr_tr_id" + "'", out auditAction);

							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
							auditLog.log_user_id = ClsValdaren_db1.auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = System.DateTime.Now;
							auditLog.log_rec_id = recId;
							auditLogs.Add(auditLog);
						}
					}
				}
				if (ClsValdaren_db1.audit) {
					if (audit_acc_transactions) {
						if (audit_acctr_posted) {
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='" + "acc_transactions" + "' AND act_column_name='" + "acctr_posted" + "'", out auditAction);

							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
							auditLog.log_user_id = ClsValdaren_db1.auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = System.DateTime.Now;
							auditLog.log_rec_id = recId;
							auditLogs.Add(auditLog);
						}
					}
				}
				if (ClsValdaren_db1.audit) {
					if (audit_acc_transactions) {
						if (audit_acctr_CreditAmount) {
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='" + "acc_transactions" + "' AND act_column_name='" + "acctr_CreditAmount" + "'", out auditAction);

							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
							auditLog.log_user_id = ClsValdaren_db1.auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = System.DateTime.Now;
							auditLog.log_rec_id = recId;
							auditLogs.Add(auditLog);
						}
					}
				}
				if (ClsValdaren_db1.audit) {
					if (audit_acc_transactions) {
						if (audit_acctr_DebitAmount) {
							auditAction = new ClsAudit_actions();
							auditAction.GetRecord("act_table_name='" + "acc_transactions" + "' AND act_column_name='" + "acctr_DebitAmount" + "'", out auditAction);

							auditLog = new ClsAudit_logs();
							auditLog.log_act_key = auditAction.act_key;
							auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
							auditLog.log_user_id = ClsValdaren_db1.auditUserId;
							auditLog.log_new_value = "";
							auditLog.log_time = System.DateTime.Now;
							auditLog.log_rec_id = recId;
							auditLogs.Add(auditLog);
						}
					}
				}

				// Queuing the SQL command
				ArrayList tempParameters = new ArrayList();
				// A new list is made on each call, so these parameters are not shared with any
				// other queued entry.
				tempParameters.Add(new SqlParameter("@acctr_acc_id", acctr_acc_id));
				tempParameters.Add(new SqlParameter("@acctr_tr_id", acctr_tr_id));
				string strCommand = "DELETE FROM [" + "acc_transactions" + "] WHERE " + "acctr_acc_id" + "=@acctr_acc_id" + " AND " + "acctr_tr_id" + "=@acctr_tr_id" + " AND ";
				// Same trim as in Delete: the 5-character " AND " suffix is cut off.
				strCommand = strCommand.Substring(0, strCommand.Length - 5);

				try {
					// The command and its parameter list go in at matching positions in the two
					// lists.
					transactions.Add(strCommand);
					parameters.Add(tempParameters);

					if (ClsValdaren_db1.replicationActive) {
						if (replicationActive) {
							ClsValdaren_db1.ReplicateSqlCommands(strCommand, tempParameters, ref transactions, ref parameters);
						}
					}

					// Audit log
					foreach (ClsAudit_logs l in auditLogs) {
						// Audit inserts are queued after the delete and any replication entry, so
						// they keep that order when the lists are executed.
						l.AddSqlCommands(ref transactions, ref parameters);
					}
					return true;
				} catch (Exception ex) {
					if (ClsValdaren_db1.debugMode) {
						MessageBox.Show(ex.Message);
					}
					if (ClsValdaren_db1.debugExceptionsMode) {
						throw ex;
					}
				}
				return false;
			}
		}
	}
}
