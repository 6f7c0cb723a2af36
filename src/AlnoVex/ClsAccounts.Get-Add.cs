/*
 * Loads rows of the accounts table into ClsAccounts objects and inserts a new account row built
 * only from the columns whose change flags are set. Retrieval reads each column through sqlEngine,
 * maps DBNull to 0, null or a default DateTime, copies every value into oldData and then clears
 * the change flags, so a loaded object starts with nothing pending. The next, previous, first and
 * last helpers build WHERE and ORDER BY text and hand it to GetRecord overloads. Add gathers
 * flagged columns and runs the INSERT, then syncs oldData, resets flags, optionally replicates and
 * finally writes the audit logs it queued.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using GenericDBEngine;
using System.Linq;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
	{
		public partial class ClsAccounts
		{
			#region Code

			#region Retrieve

			/// <summary>
			/// Returns true with one ClsAccounts per row matching condition, or false when the read
			/// or any conversion fails, unless debugExceptionsMode rethrows. The list is created
			/// before the try, so a failure midway leaves the caller holding the records added up
			/// to that point.
			/// </summary>
			public bool GetRecords(string condition, out ArrayList accountsRecords)
			{
				accountsRecords = new ArrayList();

				ClsAccounts tmpAccounts;
				String sql = "SELECT * FROM [accounts]";

				// condition is appended as raw SQL after WHERE, so it must be a complete predicate
				// with its own quoting, for example "acc_type=3".
				sql += " WHERE " + condition;

				try
				{
					SqlDataReader tmpReader;
					// A false result from ReadData is turned into an exception so that one catch
					// block handles both read failures and conversion failures.
					if (!sqlEngine.ReadData(sql, out tmpReader))
						throw new Exception("Error in Get function");

					while(tmpReader.Read())
					{
						tmpAccounts = new ClsAccounts();
						
						// Every column follows one pattern: DBNull becomes 0 for non-nullable
						// fields or null for nullable ones, and other values are parsed from their
						// text form. For example, an acc_id of 42 becomes "42" and then Int16 42,
						// while 40000 is outside the Int16 range, throws OverflowException and
						// ends in the catch.
						if (!Convert.IsDBNull(tmpReader["acc_id"])) tmpAccounts.acc_id =
							Convert.ToInt16(tmpReader["acc_id"].ToString());
						else tmpAccounts.acc_id = 0;
						// Each loaded value is mirrored into oldData, so the object carries both
						// its current values and the values as they were read.
						tmpAccounts.oldData.acc_id = tmpAccounts.acc_id;
                        
						if (!Convert.IsDBNull(tmpReader["acc_code"])) tmpAccounts.acc_code =
							Convert.ToString(tmpReader["acc_code"].ToString());
						else tmpAccounts.acc_code = null;
						tmpAccounts.oldData.acc_code = tmpAccounts.acc_code;
                        
						if (!Convert.IsDBNull(tmpReader["acc_name"])) tmpAccounts.acc_name =
							Convert.ToString(tmpReader["acc_name"].ToString());
						else tmpAccounts.acc_name = null;
						tmpAccounts.oldData.acc_name = tmpAccounts.acc_name;
                        
						if (!Convert.IsDBNull(tmpReader["acc_parent_id"])) tmpAccounts.acc_parent_id =
							Convert.ToInt16(tmpReader["acc_parent_id"].ToString());
						else tmpAccounts.acc_parent_id = null;
						tmpAccounts.oldData.acc_parent_id = tmpAccounts.acc_parent_id;
                        
						if (!Convert.IsDBNull(tmpReader["acc_description"])) tmpAccounts.acc_description =
							Convert.ToString(tmpReader["acc_description"].ToString());
						else tmpAccounts.acc_description = null;
						tmpAccounts.oldData.acc_description = tmpAccounts.acc_description;
                        
						// Debit and credit amounts are parsed to float from their string form, so
						// they carry only single precision.
						if (!Convert.IsDBNull(tmpReader["acc_Debit_amount"])) tmpAccounts.acc_Debit_amount =
							Convert.ToSingle(tmpReader["acc_Debit_amount"].ToString());
						else tmpAccounts.acc_Debit_amount = 0;
						tmpAccounts.oldData.acc_Debit_amount = tmpAccounts.acc_Debit_amount;
                        
						if (!Convert.IsDBNull(tmpReader["acc_Credit_amount"])) tmpAccounts.acc_Credit_amount =
							Convert.ToSingle(tmpReader["acc_Credit_amount"].ToString());
						else tmpAccounts.acc_Credit_amount = 0;
						tmpAccounts.oldData.acc_Credit_amount = tmpAccounts.acc_Credit_amount;
                        
						if (!Convert.IsDBNull(tmpReader["acc_is_cost_center"])) tmpAccounts.acc_is_cost_center =
							Convert.ToInt16(tmpReader["acc_is_cost_center"].ToString());
						else tmpAccounts.acc_is_cost_center = 0;
						tmpAccounts.oldData.acc_is_cost_center = tmpAccounts.acc_is_cost_center;
                        
						if (!Convert.IsDBNull(tmpReader["acc_deprec_id"])) tmpAccounts.acc_deprec_id =
							Convert.ToInt16(tmpReader["acc_deprec_id"].ToString());
						else tmpAccounts.acc_deprec_id = null;
						tmpAccounts.oldData.acc_deprec_id = tmpAccounts.acc_deprec_id;
                        
						// A NULL date becomes default(DateTime), which is DateTime.MinValue, not
						// null, so callers cannot tell a missing date from that value.
						if (!Convert.IsDBNull(tmpReader["acc_date"])) tmpAccounts.acc_date =
							Convert.ToDateTime(tmpReader["acc_date"].ToString());
						else tmpAccounts.acc_date = new DateTime();
						tmpAccounts.oldData.acc_date = tmpAccounts.acc_date;
                        
						if (!Convert.IsDBNull(tmpReader["acc_curr_id"])) tmpAccounts.acc_curr_id =
							Convert.ToInt16(tmpReader["acc_curr_id"].ToString());
						else tmpAccounts.acc_curr_id = null;
						tmpAccounts.oldData.acc_curr_id = tmpAccounts.acc_curr_id;
                        
						// acc_type is read as a Byte, so any stored value outside 0 to 255 throws
						// and the whole call returns false.
						if (!Convert.IsDBNull(tmpReader["acc_type"])) tmpAccounts.acc_type =
							Convert.ToByte(tmpReader["acc_type"].ToString());
						else tmpAccounts.acc_type = 0;
						tmpAccounts.oldData.acc_type = tmpAccounts.acc_type;
                        
						if (!Convert.IsDBNull(tmpReader["acc_state"])) tmpAccounts.acc_state =
							Convert.ToInt16(tmpReader["acc_state"].ToString());
						else tmpAccounts.acc_state = 0;
						tmpAccounts.oldData.acc_state = tmpAccounts.acc_state;
                        
						if (!Convert.IsDBNull(tmpReader["acc_entity_type"])) tmpAccounts.acc_entity_type =
							Convert.ToByte(tmpReader["acc_entity_type"].ToString());
						else tmpAccounts.acc_entity_type = null;
						tmpAccounts.oldData.acc_entity_type = tmpAccounts.acc_entity_type;
                        
						// acc_entity_id is the only column read as Int64; the other integer ids
						// use Int16.
						if (!Convert.IsDBNull(tmpReader["acc_entity_id"])) tmpAccounts.acc_entity_id =
							Convert.ToInt64(tmpReader["acc_entity_id"].ToString());
						else tmpAccounts.acc_entity_id = null;
						tmpAccounts.oldData.acc_entity_id = tmpAccounts.acc_entity_id;
                        
						if (!Convert.IsDBNull(tmpReader["acc_report"])) tmpAccounts.acc_report =
							Convert.ToByte(tmpReader["acc_report"].ToString());
						else tmpAccounts.acc_report = null;
						tmpAccounts.oldData.acc_report = tmpAccounts.acc_report;
                        
						// Runs after all fields are filled, so the loaded object starts with no
						// pending changes; Add writes only the columns whose _changed flag is
						// true.
						tmpAccounts.ResetChangesFlags();
						accountsRecords.Add(tmpAccounts);
					}
					tmpReader.Close();
					return true;
				}
				catch(Exception ex)
				{
					// With neither debug switch set, errors are silent and the caller sees only
					// the false result.
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;

					return false;
				}
			}

			/// <summary>
			/// Same row mapping as GetRecords but with no WHERE clause, so every row in the table
			/// is returned; an empty table gives true and an empty list.
			/// </summary>
			public bool GetAll(out ArrayList accountsRecords)
			{
				accountsRecords = new ArrayList();

				ClsAccounts tmpAccounts;
				String sql = "SELECT * FROM [accounts]";

				try
				{
					SqlDataReader tmpReader;
					if (!sqlEngine.ReadData(sql, out tmpReader))
						throw new Exception("Error in Get function");

					while(tmpReader.Read())
					{
						tmpAccounts = new ClsAccounts();
						
						if (!Convert.IsDBNull(tmpReader["acc_id"])) tmpAccounts.acc_id =
							Convert.ToInt16(tmpReader["acc_id"].ToString());
						else tmpAccounts.acc_id = 0;
						tmpAccounts.oldData.acc_id = tmpAccounts.acc_id;
                        
						if (!Convert.IsDBNull(tmpReader["acc_code"])) tmpAccounts.acc_code =
							Convert.ToString(tmpReader["acc_code"].ToString());
						else tmpAccounts.acc_code = null;
						tmpAccounts.oldData.acc_code = tmpAccounts.acc_code;
                        
						if (!Convert.IsDBNull(tmpReader["acc_name"])) tmpAccounts.acc_name =
							Convert.ToString(tmpReader["acc_name"].ToString());
						else tmpAccounts.acc_name = null;
						tmpAccounts.oldData.acc_name = tmpAccounts.acc_name;
                        
						if (!Convert.IsDBNull(tmpReader["acc_parent_id"])) tmpAccounts.acc_parent_id =
							Convert.ToInt16(tmpReader["acc_parent_id"].ToString());
						else tmpAccounts.acc_parent_id = null;
						tmpAccounts.oldData.acc_parent_id = tmpAccounts.acc_parent_id;
                        
						if (!Convert.IsDBNull(tmpReader["acc_description"])) tmpAccounts.acc_description =
							Convert.ToString(tmpReader["acc_description"].ToString());
						else tmpAccounts.acc_description = null;
						tmpAccounts.oldData.acc_description = tmpAccounts.acc_description;
                        
						if (!Convert.IsDBNull(tmpReader["acc_Debit_amount"])) tmpAccounts.acc_Debit_amount =
							Convert.ToSingle(tmpReader["acc_Debit_amount"].ToString());
						else tmpAccounts.acc_Debit_amount = 0;
						tmpAccounts.oldData.acc_Debit_amount = tmpAccounts.acc_Debit_amount;
                        
						if (!Convert.IsDBNull(tmpReader["acc_Credit_amount"])) tmpAccounts.acc_Credit_amount =
							Convert.ToSingle(tmpReader["acc_Credit_amount"].ToString());
						else tmpAccounts.acc_Credit_amount = 0;
						tmpAccounts.oldData.acc_Credit_amount = tmpAccounts.acc_Credit_amount;
                        
						if (!Convert.IsDBNull(tmpReader["acc_is_cost_center"])) tmpAccounts.acc_is_cost_center =
							Convert.ToInt16(tmpReader["acc_is_cost_center"].ToString());
						else tmpAccounts.acc_is_cost_center = 0;
						tmpAccounts.oldData.acc_is_cost_center = tmpAccounts.acc_is_cost_center;
                        
						if (!Convert.IsDBNull(tmpReader["acc_deprec_id"])) tmpAccounts.acc_deprec_id =
							Convert.ToInt16(tmpReader["acc_deprec_id"].ToString());
						else tmpAccounts.acc_deprec_id = null;
						tmpAccounts.oldData.acc_deprec_id = tmpAccounts.acc_deprec_id;
                        
						if (!Convert.IsDBNull(tmpReader["acc_date"])) tmpAccounts.acc_date =
							Convert.ToDateTime(tmpReader["acc_date"].ToString());
						else tmpAccounts.acc_date = new DateTime();
						tmpAccounts.oldData.acc_date = tmpAccounts.acc_date;
                        
						if (!Convert.IsDBNull(tmpReader["acc_curr_id"])) tmpAccounts.acc_curr_id =
							Convert.ToInt16(tmpReader["acc_curr_id"].ToString());
						else tmpAccounts.acc_curr_id = null;
						tmpAccounts.oldData.acc_curr_id = tmpAccounts.acc_curr_id;
                        
						if (!Convert.IsDBNull(tmpReader["acc_type"])) tmpAccounts.acc_type =
							Convert.ToByte(tmpReader["acc_type"].ToString());
						else tmpAccounts.acc_type = 0;
						tmpAccounts.oldData.acc_type = tmpAccounts.acc_type;
                        
						if (!Convert.IsDBNull(tmpReader["acc_state"])) tmpAccounts.acc_state =
							Convert.ToInt16(tmpReader["acc_state"].ToString());
						else tmpAccounts.acc_state = 0;
						tmpAccounts.oldData.acc_state = tmpAccounts.acc_state;
                        
						if (!Convert.IsDBNull(tmpReader["acc_entity_type"])) tmpAccounts.acc_entity_type =
							Convert.ToByte(tmpReader["acc_entity_type"].ToString());
						else tmpAccounts.acc_entity_type = null;
						tmpAccounts.oldData.acc_entity_type = tmpAccounts.acc_entity_type;
                        
						if (!Convert.IsDBNull(tmpReader["acc_entity_id"])) tmpAccounts.acc_entity_id =
							Convert.ToInt64(tmpReader["acc_entity_id"].ToString());
						else tmpAccounts.acc_entity_id = null;
						tmpAccounts.oldData.acc_entity_id = tmpAccounts.acc_entity_id;
                        
						if (!Convert.IsDBNull(tmpReader["acc_report"])) tmpAccounts.acc_report =
							Convert.ToByte(tmpReader["acc_report"].ToString());
						else tmpAccounts.acc_report = null;
						tmpAccounts.oldData.acc_report = tmpAccounts.acc_report;
                        
						tmpAccounts.ResetChangesFlags();
						accountsRecords.Add(tmpAccounts);
					}
					tmpReader.Close();
					if (accountsRecords.Count == 0) tmpAccounts = null;
					return true;
				}
				catch(Exception ex)
				{
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;

					return false;
				}
			}

			/// <summary>
			/// Builds a condition that selects values greater than cmpValue, ordered by colName,
			/// and delegates to GetRecord. cmpValue is always quoted as a string literal with
			/// single quotes doubled, so colName "acc_code" and cmpValue "A'1" give
			/// "acc_code&gt;'A''1' ORDER BY acc_code". colName is inserted unquoted and must be a
			/// valid column expression.
			/// </summary>
			public bool GetNext(string colName, string cmpValue, out ClsAccounts nextRecord)
			{
				return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
			}

			/// <summary>
			/// sqlCondition is joined with AND after the comparison. Because AND binds tighter than
			/// OR in SQL, an unparenthesised OR inside sqlCondition changes which rows qualify.
			/// </summary>
			public bool GetNext(string colName, string cmpValue, string sqlCondition,
				out ClsAccounts nextRecord)
			{
				return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition +
					 " ORDER BY " + colName, out nextRecord);
			}

			/// <summary>
			/// Uses &lt; with a DESC ordering, so the nearest smaller value comes first rather than
			/// the smallest.
			/// </summary>
			public bool GetPrevious(string colName, string cmpValue, out ClsAccounts prevRecord)
			{
				return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
			}

			/// <summary>
			/// Same as the previous overload with sqlCondition ANDed in; the same rule about an
			/// unparenthesised OR applies.
			/// </summary>
			public bool GetPrevious(string colName, string cmpValue, string sqlCondition,
				out ClsAccounts prevRecord)
			{
				return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " +
					colName + " DESC", out prevRecord);
			}

			/// <summary>
			/// Orders the whole table by colName and lets GetRecord read from the open reader. A
			/// failed query returns false, but a failed GetRecord throws, and this method has no
			/// catch, so that exception reaches the caller.
			/// </summary>
			public bool GetFirst(string colName, out ClsAccounts firstRecord)
			{
				firstRecord = null;
				SqlDataReader tmpReader;

				if (!sqlEngine.ReadData("SELECT * FROM [accounts]" + " ORDER BY " + colName, 
					out tmpReader)) return false;

				if (!GetRecord(tmpReader, out firstRecord))
					throw new Exception("Error in Get function");

				tmpReader.Close();
				return true;
			}

			/// <summary>
			/// Same as GetFirst, with sqlCondition placed raw after WHERE and before the ORDER BY.
			/// </summary>
			public bool GetFirst(string colName, string sqlCondition, out ClsAccounts firstRecord)
			{
				firstRecord = null;
				SqlDataReader tmpReader;

				if (!sqlEngine.ReadData("SELECT * FROM [accounts]" + 
					 " WHERE " + sqlCondition + " ORDER BY " + colName, out tmpReader)) return false;

				if (!GetRecord(tmpReader, out firstRecord))
					throw new Exception("Error in Get function");

				tmpReader.Close();
				return true;
			}

			/// <summary>
			/// Sorts by colName DESC, so the row GetRecord reads from the reader is the one with
			/// the highest value.
			/// </summary>
			public bool GetLast(string colName, out ClsAccounts lastRecord)
			{
				lastRecord = null;
				SqlDataReader tmpReader;

				if (!sqlEngine.ReadData("SELECT * FROM [accounts]" + " ORDER BY " + colName + " DESC", 
					out tmpReader)) return false;

				if (!GetRecord(tmpReader, out lastRecord))
					throw new Exception("Error in Get function");

				tmpReader.Close();
				return true;
			}

			/// <summary>
			/// Filtered form of GetLast; sqlCondition goes raw after WHERE, and failures behave as
			/// in GetFirst.
			/// </summary>
			public bool GetLast(string colName, string sqlCondition, out ClsAccounts lastRecord)
			{
				lastRecord = null;
				SqlDataReader tmpReader;

				if (!sqlEngine.ReadData("SELECT * FROM [accounts]" + " WHERE " + sqlCondition + 
					" ORDER BY " + colName + " DESC", out tmpReader)) return false;

				if (!GetRecord(tmpReader, out lastRecord))
					throw new Exception("Error in Get function");

				tmpReader.Close();
				return true;
			}
			#endregion

			#region Add

			/// <summary>
			/// Inserts one accounts row from the columns whose _changed flag is true. acc_code,
			/// acc_name and acc_description are sent as SqlParameters, with null sent as "". The
			/// other values are inlined as N'...' literals, and the nullable ones are written as
			/// NULL. An audit log is queued for each column whose audit switches are on. Returns
			/// true on success or when nothing is flagged, and false on failure unless
			/// debugExceptionsMode rethrows.
			/// </summary>
			public bool Add()
			{
				string sqlCmd;
				string strVals = "";
				string strCols = "";
				ClsAudit_actions tmpAudAction;
				ClsAudit_logs tmpLog;
				ArrayList auditLogs = new ArrayList();
				ArrayList parameters = new ArrayList();

				try
				{
					#region SQL statement construction
					
					// acc_id goes into the column list only when flagged. Otherwise it is left out
					// of the INSERT, and the table supplies whatever it defines for that column.
					if (acc_id_changed)
					{
						strCols += "acc_id,";
						// The number is inlined as a quoted literal, so acc_id 42 adds N'42' and
						// leaves SQL Server to convert it to the column type.
						strVals += "N'" + acc_id.ToString() + "',";
						if(acc_id_changed)
						{
							// An audit entry needs three switches: the global audit flag, the flag
							// for this table and the flag for this column.
							if (audit && audit_accounts && audit_acc_id)
							{
								tmpAudAction = new ClsAudit_actions();
								// The audit action matching this table and column name is fetched
								// so its act_key can be stored on the log.
								tmpAudAction.GetRecord("act_table_name='accounts' AND " +
									"act_column_name='acc_id'", out tmpAudAction);

								tmpLog = new ClsAudit_logs();
								tmpLog.log_act_key = tmpAudAction.act_key;
								tmpLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
								tmpLog.log_new_value = acc_id.ToString();
								tmpLog.log_user_id = auditUserId;
								tmpLog.log_time = DateTime.Now;
								// Logs are only queued here; they are written after the INSERT
								// succeeds, so a failed insert leaves no audit rows.
								auditLogs.Add(tmpLog);
							}
						}
					}
					if (acc_code_changed)
					{
						strCols += "acc_code,";
						strVals += "@acc_code,";
						// Text columns go through parameters, so quotes in the value need no
						// escaping, and a null value is stored as an empty string rather than
						// NULL.
						parameters.Add(new SqlParameter("@acc_code", acc_code ?? ""));
						if(acc_code_changed)
						{
							if (audit && audit_accounts && audit_acc_code)
							{
								tmpAudAction = new ClsAudit_actions();
								tmpAudAction.GetRecord("act_table_name='accounts' AND " +
									"act_column_name='acc_code'", out tmpAudAction);

								tmpLog = new ClsAudit_logs();
								tmpLog.log_act_key = tmpAudAction.act_key;
								tmpLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
								tmpLog.log_new_value = acc_code ?? "";
								tmpLog.log_user_id = auditUserId;
								tmpLog.log_time = DateTime.Now;
								auditLogs.Add(tmpLog);
							}
						}
					}
					if (acc_name_changed)
					{
						strCols += "acc_name,";
						strVals += "@acc_name,";
						parameters.Add(new SqlParameter("@acc_name", acc_name ?? ""));
						if(acc_name_changed)
						{
							if (audit && audit_accounts && audit_acc_name)
							{
								tmpAudAction = new ClsAudit_actions();
								tmpAudAction.GetRecord("act_table_name='accounts' AND " +
									"act_column_name='acc_name'", out tmpAudAction);

								tmpLog = new ClsAudit_logs();
								tmpLog.log_act_key = tmpAudAction.act_key;
								tmpLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
								tmpLog.log_new_value = acc_name ?? "";
								tmpLog.log_user_id = auditUserId;
								tmpLog.log_time = DateTime.Now;
								auditLogs.Add(tmpLog);
							}
						}
					}
					if (acc_parent_id_changed)
					{
						strCols += "acc_parent_id,";
						// A nullable id becomes the literal NULL when it has no value, and
						// otherwise a quoted literal, for example N'7'.
						strVals += acc_parent_id == null ? "NULL," : "N'" + acc_parent_id + "',";
						if(acc_parent_id_changed)
						{
							if (audit && audit_accounts && audit_acc_parent_id)
							{
								tmpAudAction = new ClsAudit_actions();
								tmpAudAction.GetRecord("act_table_name='accounts' AND " +
									"act_column_name='acc_parent_id'", out tmpAudAction);

								tmpLog = new ClsAudit_logs();
								tmpLog.log_act_key = tmpAudAction.act_key;
								tmpLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
								tmpLog.log_new_value = acc_parent_id.ToString();
								tmpLog.log_user_id = auditUserId;
								tmpLog.log_time = DateTime.Now;
								auditLogs.Add(tmpLog);
							}
						}
					}
					if (acc_description_changed)
					{
						strCols += "acc_description,";
						strVals += "@acc_description,";
						parameters.Add(new SqlParameter("@acc_description", acc_description ?? ""));
						if(acc_description_changed)
						{
							if (audit && audit_accounts && audit_acc_description)
							{
								tmpAudAction = new ClsAudit_actions();
								tmpAudAction.GetRecord("act_table_name='accounts' AND " +
									"act_column_name='acc_description'", out tmpAudAction);

								tmpLog = new ClsAudit_logs();
								tmpLog.log_act_key = tmpAudAction.act_key;
								tmpLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
								tmpLog.log_new_value = acc_description ?? "";
								tmpLog.log_user_id = auditUserId;
								tmpLog.log_time = DateTime.Now;
								auditLogs.Add(tmpLog);
							}
						}
					}
					if (acc_Debit_amount_changed)
					{
						strCols += "acc_Debit_amount,";
						// Invariant culture always uses '.' as the decimal separator, so 1234.5 is
						// written as 1234.5 under any locale.
						strVals += "N'" + acc_Debit_amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
						if(acc_Debit_amount_changed)
						{
							if (audit && audit_accounts && audit_acc_Debit_amount)
							{
								tmpAudAction = new ClsAudit_actions();
								tmpAudAction.GetRecord("act_table_name='accounts' AND " +
									"act_column_name='acc_Debit_amount'", out tmpAudAction);

								tmpLog = new ClsAudit_logs();
								tmpLog.log_act_key = tmpAudAction.act_key;
								tmpLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
								// The audit text uses the current culture, so in some locales it
								// can differ from the literal inserted above, for example 1234,5.
								tmpLog.log_new_value = acc_Debit_amount.ToString();
								tmpLog.log_user_id = auditUserId;
								tmpLog.log_time = DateTime.Now;
								auditLogs.Add(tmpLog);
							}
						}
					}
					if (acc_Credit_amount_changed)
					{
						strCols += "acc_Credit_amount,";
						strVals += "N'" + acc_Credit_amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
						if(acc_Credit_amount_changed)
						{
							if (audit && audit_accounts && audit_acc_Credit_amount)
							{
								tmpAudAction = new ClsAudit_actions();
								tmpAudAction.GetRecord("act_table_name='accounts' AND " +
									"act_column_name='acc_Credit_amount'", out tmpAudAction);

								tmpLog = new ClsAudit_logs();
								tmpLog.log_act_key = tmpAudAction.act_key;
								tmpLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
								tmpLog.log_new_value = acc_Credit_amount.ToString();
								tmpLog.log_user_id = auditUserId;
								tmpLog.log_time = DateTime.Now;
								auditLogs.Add(tmpLog);
							}
						}
					}
					if (acc_is_cost_center_changed)
					{
						strCols += "acc_is_cost_center,";
						// A short is inlined without a culture argument; an integer has no decimal
						// separator, so that matters less here than for the amounts.
						strVals += "N'" + acc_is_cost_center + "',";
						if(acc_is_cost_center_changed)
						{
							if (audit && audit_accounts && audit_acc_is_cost_center)
							{
								tmpAudAction = new ClsAudit_actions();
								tmpAudAction.GetRecord("act_table_name='accounts' AND " +
									"act_column_name='acc_is_cost_center'", out tmpAudAction);

								tmpLog = new ClsAudit_logs();
								tmpLog.log_act_key = tmpAudAction.act_key;
								tmpLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
								tmpLog.log_new_value = acc_is_cost_center.ToString();
								tmpLog.log_user_id = auditUserId;
								tmpLog.log_time = DateTime.Now;
								auditLogs.Add(tmpLog);
							}
						}
					}
					if (acc_deprec_id_changed)
					{
						strCols += "acc_deprec_id,";
						strVals += acc_deprec_id == null ? "NULL," : "N'" + acc_deprec_id + "',";
						if(acc_deprec_id_changed)
						{
							if (audit && audit_accounts && audit_acc_deprec_id)
							{
								tmpAudAction = new ClsAudit_actions();
								tmpAudAction.GetRecord("act_table_name='accounts' AND " +
									"act_column_name='acc_deprec_id'", out tmpAudAction);

								tmpLog = new ClsAudit_logs();
								tmpLog.log_act_key = tmpAudAction.act_key;
								tmpLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
								tmpLog.log_new_value = acc_deprec_id.ToString();
								tmpLog.log_user_id = auditUserId;
								tmpLog.log_time = DateTime.Now;
								auditLogs.Add(tmpLog);
							}
						}
					}
					if (acc_date_changed)
					{
						strCols += "acc_date,";
						// The date is written in an ISO-style format with milliseconds under
						// invariant culture, so the server parses it the same way under any client
						// locale.
						strVals += "N'" + acc_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
						if(acc_date_changed)
						{
							if (audit && audit_accounts && audit_acc_date)
							{
								tmpAudAction = new ClsAudit_actions();
								tmpAudAction.GetRecord("act_table_name='accounts' AND " +
									"act_column_name='acc_date'", out tmpAudAction);

								tmpLog = new ClsAudit_logs();
								tmpLog.log_act_key = tmpAudAction.act_key;
								tmpLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
								// The audit copy of the date uses the default DateTime format, not
								// the ISO form sent to the database.
								tmpLog.log_new_value = acc_date.ToString();
								tmpLog.log_user_id = auditUserId;
								tmpLog.log_time = DateTime.Now;
								auditLogs.Add(tmpLog);
							}
						}
					}
					if (acc_curr_id_changed)
					{
						strCols += "acc_curr_id,";
						strVals += acc_curr_id == null ? "NULL," : "N'" + acc_curr_id + "',";
						if(acc_curr_id_changed)
						{
							if (audit && audit_accounts && audit_acc_curr_id)
							{
								tmpAudAction = new ClsAudit_actions();
								tmpAudAction.GetRecord("act_table_name='accounts' AND " +
									"act_column_name='acc_curr_id'", out tmpAudAction);

								tmpLog = new ClsAudit_logs();
								tmpLog.log_act_key = tmpAudAction.act_key;
								tmpLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
								tmpLog.log_new_value = acc_curr_id.ToString();
								tmpLog.log_user_id = auditUserId;
								tmpLog.log_time = DateTime.Now;
								auditLogs.Add(tmpLog);
							}
						}
					}
					if (acc_type_changed)
					{
						strCols += "acc_type,";
						// acc_type is a byte, so its literal holds 0 to 255; acc_state just below
						// is inlined the same way.
						strVals += "N'" + acc_type + "',";
						if(acc_type_changed)
						{
							if (audit && audit_accounts && audit_acc_type)
							{
								tmpAudAction = new ClsAudit_actions();
								tmpAudAction.GetRecord("act_table_name='accounts' AND " +
									"act_column_name='acc_type'", out tmpAudAction);

								tmpLog = new ClsAudit_logs();
								tmpLog.log_act_key = tmpAudAction.act_key;
								tmpLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
								tmpLog.log_new_value = acc_type.ToString();
								tmpLog.log_user_id = auditUserId;
								tmpLog.log_time = DateTime.Now;
								auditLogs.Add(tmpLog);
							}
						}
					}
					if (acc_state_changed)
					{
						strCols += "acc_state,";
						strVals += "N'" + acc_state + "',";
						if(acc_state_changed)
						{
							if (audit && audit_accounts && audit_acc_state)
							{
								tmpAudAction = new ClsAudit_actions();
								tmpAudAction.GetRecord("act_table_name='accounts' AND " +
									"act_column_name='acc_state'", out tmpAudAction);

								tmpLog = new ClsAudit_logs();
								tmpLog.log_act_key = tmpAudAction.act_key;
								tmpLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
								tmpLog.log_new_value = acc_state.ToString();
								tmpLog.log_user_id = auditUserId;
								tmpLog.log_time = DateTime.Now;
								auditLogs.Add(tmpLog);
							}
						}
					}
					if (acc_entity_type_changed)
					{
						strCols += "acc_entity_type,";
						// acc_entity_type, acc_entity_id and acc_report follow the nullable-id
						// pattern: no value gives NULL, otherwise a quoted literal.
						strVals += acc_entity_type == null ? "NULL," : "N'" + acc_entity_type + "',";
						if(acc_entity_type_changed)
						{
							if (audit && audit_accounts && audit_acc_entity_type)
							{
								tmpAudAction = new ClsAudit_actions();
								tmpAudAction.GetRecord("act_table_name='accounts' AND " +
									"act_column_name='acc_entity_type'", out tmpAudAction);

								tmpLog = new ClsAudit_logs();
								tmpLog.log_act_key = tmpAudAction.act_key;
								tmpLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
								tmpLog.log_new_value = acc_entity_type.ToString();
								tmpLog.log_user_id = auditUserId;
								tmpLog.log_time = DateTime.Now;
								auditLogs.Add(tmpLog);
							}
						}
					}
					if (acc_entity_id_changed)
					{
						strCols += "acc_entity_id,";
						strVals += acc_entity_id == null ? "NULL," : "N'" + acc_entity_id + "',";
						if(acc_entity_id_changed)
						{
							if (audit && audit_accounts && audit_acc_entity_id)
							{
								tmpAudAction = new ClsAudit_actions();
								tmpAudAction.GetRecord("act_table_name='accounts' AND " +
									"act_column_name='acc_entity_id'", out tmpAudAction);

								tmpLog = new ClsAudit_logs();
								tmpLog.log_act_key = tmpAudAction.act_key;
								tmpLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
								tmpLog.log_new_value = acc_entity_id.ToString();
								tmpLog.log_user_id = auditUserId;
								tmpLog.log_time = DateTime.Now;
								auditLogs.Add(tmpLog);
							}
						}
					}
					if (acc_report_changed)
					{
						strCols += "acc_report,";
						strVals += acc_report == null ? "NULL," : "N'" + acc_report + "',";
						if(acc_report_changed)
						{
							if (audit && audit_accounts && audit_acc_report)
							{
								tmpAudAction = new ClsAudit_actions();
								tmpAudAction.GetRecord("act_table_name='accounts' AND " +
									"act_column_name='acc_report'", out tmpAudAction);

								tmpLog = new ClsAudit_logs();
								tmpLog.log_act_key = tmpAudAction.act_key;
								tmpLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
								tmpLog.log_new_value = acc_report.ToString();
								tmpLog.log_user_id = auditUserId;
								tmpLog.log_time = DateTime.Now;
								auditLogs.Add(tmpLog);
							}
						}
					}
					
					// if no column has changed, stop the execution
					// of the function

					if (strCols == "")
					{
						// With no flagged column, nothing is inserted, oldData and the flags stay
						// untouched, queued logs are dropped, and the result is still true.
						return true;
					}

					// complete the query by removing the last (,) from the
					// columns and values

					strCols = strCols.Substring(0, strCols.Length - 1);
					// Each branch appends one column and one value, each ending in a comma, so
					// both strings are non-empty here and both lose exactly one trailing comma.
					// With acc_code and acc_type=3 flagged, this gives INSERT INTO [accounts]
					// (acc_code,acc_type) VALUES (@acc_code,N'3').
					strVals = strVals.Substring(0, strVals.Length - 1);

					// construct the sql statement

					sqlCmd = "INSERT INTO [accounts] (" + strCols  + ") " +
						"VALUES (" + strVals  + ")";
					#endregion	// SQL statement construction

					// execute the query
					
					if(parameters.Count == 0)
					{
						// The overload without parameters is used when no text column was flagged,
						// because the statement then has no @ placeholders.
						if(!sqlEngine.NonQueryCommand(sqlCmd))
							throw new Exception("Error in Add function, can not execute " +
								"sql statement");
					}
					else
					{
						if(!sqlEngine.NonQueryCommand(sqlCmd, parameters))
							throw new Exception("Error in Add function, can not execute " +
								"sql statement");
					}

					// Every field is copied, not just the flagged ones, so oldData matches the
					// whole object after the insert.
					oldData.acc_id = acc_id;
					oldData.acc_code = acc_code;
					oldData.acc_name = acc_name;
					oldData.acc_parent_id = acc_parent_id;
					oldData.acc_description = acc_description;
					oldData.acc_Debit_amount = acc_Debit_amount;
					oldData.acc_Credit_amount = acc_Credit_amount;
					oldData.acc_is_cost_center = acc_is_cost_center;
					oldData.acc_deprec_id = acc_deprec_id;
					oldData.acc_date = acc_date;
					oldData.acc_curr_id = acc_curr_id;
					oldData.acc_type = acc_type;
					oldData.acc_state = acc_state;
					oldData.acc_entity_type = acc_entity_type;
					oldData.acc_entity_id = acc_entity_id;
					oldData.acc_report = acc_report;

					// Clearing the flags means a second Add on the same object takes the
					// no-columns path and inserts nothing.
					ResetChangesFlags();

					//Replication
					if (replicationActive && ClsValdaren_db1.replicationActive)
					{
						// Replication needs both this instance's flag and the class-level flag,
						// and it sends the same SQL text and parameter list that was just run
						// locally.
						if (parameters.Count == 0)
							Replicate(sqlCmd);
						else
							Replicate(sqlCmd, parameters);
					}

					foreach (ClsAudit_logs log in auditLogs)
					{
						// DoEvents lets the Windows Forms message loop run between audit writes,
						// so the UI keeps responding while several logs are added.
						Application.DoEvents();
						log.Add();
					}
					return true;
				}
				catch(Exception ex)
				{
					// Errors from building or running the INSERT land here, so oldData, the flags
					// and replication are reached only after a successful insert.
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
                 
					return false;
				}
			}
			#endregion
			#endregion
		}
	}
}
