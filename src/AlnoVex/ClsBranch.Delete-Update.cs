/*
 * Builds and runs delete and update statements for rows of the branch table, together with one
 * audit log entry per audited column. DeleteSqlCommands executes nothing: it appends a DELETE
 * statement, any replication statements and the audit log insert commands to two caller-owned
 * parallel lists, so the caller can run them as one batch. Update runs its statement at once
 * through sqlEngine. It builds the SET clause only from columns whose _changed flag is set. It
 * then copies the current values into oldData, clears the flags, replicates and writes the audit
 * logs. Both methods depend on shared instance state: the audit switches, auditUserId, the df_
 * values and the oldData snapshot.
 */
using System;
using System.Collections;
using System.Data.SqlClient;

namespace AlnoVex {
	public static partial class ClsValdaren_db1 {
		public partial class ClsBranch {
			/// <summary>
			/// Queues the deletion of the current branch row instead of running it. transactions
			/// and parameters are parallel lists: every command added here gets a parameter list at
			/// the same index. Returns true once everything is queued, and false only when an
			/// exception is caught while debugExceptionsMode is off.
			/// </summary>
			public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters) {
				ClsAudit_actions auditActionRecord;
				ClsAudit_logs auditLogRecord;

				long rowId = 0;
				// Audit entries are collected first and turned into commands only after the DELETE
				// is queued, so in the transaction list they come after the statement they
				// describe.
				ArrayList auditLogs = new ArrayList();

				// Every delete log entry below records this id as log_rec_id.
				rowId = br_id;
				#region sining
				// An entry is built only when the global audit switch, the branch table switch and
				// this column's switch are all true. act_key comes from the audit action row
				// matched on table and column name. A deletion has no new value, so log_new_value
				// is always an empty string and the type is always Del.
				if( audit && audit_branch && audit_br_id) {
					auditActionRecord = new ClsAudit_actions();
					auditActionRecord.GetRecord($"act_table_name='branch' AND act_column_name='br_id'", out auditActionRecord);
					auditLogRecord = new ClsAudit_logs();
					auditLogRecord.log_act_key = auditActionRecord.act_key;
					auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Del;
					auditLogRecord.log_user_id = auditUserId;
					auditLogRecord.log_new_value = "";
					auditLogRecord.log_time = DateTime.Now;
					auditLogRecord.log_rec_id = rowId;
					auditLogs.Add(auditLogRecord);
				} 
#endregion
#region sining
				// Same pattern as the br_id block, keyed on the br_name action row.
				if( audit && audit_branch && audit_br_name) {
					auditActionRecord = new ClsAudit_actions();
					auditActionRecord.GetRecord($"act_table_name='branch' AND act_column_name='br_name'", out auditActionRecord);
					auditLogRecord = new ClsAudit_logs();
					auditLogRecord.log_act_key = auditActionRecord.act_key;
					auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Del;
					auditLogRecord.log_user_id = auditUserId;
					auditLogRecord.log_new_value = "";
					auditLogRecord.log_time = DateTime.Now;
					auditLogRecord.log_rec_id = rowId;
					auditLogs.Add(auditLogRecord);
				} 
#endregion
#region sining
				// Same pattern for br_reposit.
				if( audit && audit_branch && audit_br_reposit) {
					auditActionRecord = new ClsAudit_actions();
					auditActionRecord.GetRecord($"act_table_name='branch' AND act_column_name='br_reposit'", out auditActionRecord);
					auditLogRecord = new ClsAudit_logs();
					auditLogRecord.log_act_key = auditActionRecord.act_key;
					auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Del;
					auditLogRecord.log_user_id = auditUserId;
					auditLogRecord.log_new_value = "";
					auditLogRecord.log_time = DateTime.Now;
					auditLogRecord.log_rec_id = rowId;
					auditLogs.Add(auditLogRecord);
				} 
#endregion
#region sining
				// Same pattern for br_active.
				if( audit && audit_branch && audit_br_active) {
					auditActionRecord = new ClsAudit_actions();
					auditActionRecord.GetRecord($"act_table_name='branch' AND act_column_name='br_active'", out auditActionRecord);
					auditLogRecord = new ClsAudit_logs();
					auditLogRecord.log_act_key = auditActionRecord.act_key;
					auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Del;
					auditLogRecord.log_user_id = auditUserId;
					auditLogRecord.log_new_value = "";
					auditLogRecord.log_time = DateTime.Now;
					auditLogRecord.log_rec_id = rowId;
					auditLogs.Add(auditLogRecord);
				} 
#endregion
#region sining
				// Same pattern for br_address.
				if( audit && audit_branch && audit_br_address) {
					auditActionRecord = new ClsAudit_actions();
					auditActionRecord.GetRecord($"act_table_name='branch' AND act_column_name='br_address'", out auditActionRecord);
					auditLogRecord = new ClsAudit_logs();
					auditLogRecord.log_act_key = auditActionRecord.act_key;
					auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Del;
					auditLogRecord.log_user_id = auditUserId;
					auditLogRecord.log_new_value = "";
					auditLogRecord.log_time = DateTime.Now;
					auditLogRecord.log_rec_id = rowId;
					auditLogs.Add(auditLogRecord);
				} 
#endregion
#region sining
				// Same pattern for br_phone1.
				if( audit && audit_branch && audit_br_phone1) {
					auditActionRecord = new ClsAudit_actions();
					auditActionRecord.GetRecord($"act_table_name='branch' AND act_column_name='br_phone1'", out auditActionRecord);
					auditLogRecord = new ClsAudit_logs();
					auditLogRecord.log_act_key = auditActionRecord.act_key;
					auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Del;
					auditLogRecord.log_user_id = auditUserId;
					auditLogRecord.log_new_value = "";
					auditLogRecord.log_time = DateTime.Now;
					auditLogRecord.log_rec_id = rowId;
					auditLogs.Add(auditLogRecord);
				} 
#endregion
#region sining
				// Same pattern for br_phone2.
				if( audit && audit_branch && audit_br_phone2) {
					auditActionRecord = new ClsAudit_actions();
					auditActionRecord.GetRecord($"act_table_name='branch' AND act_column_name='br_phone2'", out auditActionRecord);
					auditLogRecord = new ClsAudit_logs();
					auditLogRecord.log_act_key = auditActionRecord.act_key;
					auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Del;
					auditLogRecord.log_user_id = auditUserId;
					auditLogRecord.log_new_value = "";
					auditLogRecord.log_time = DateTime.Now;
					auditLogRecord.log_rec_id = rowId;
					auditLogs.Add(auditLogRecord);
				} 
#endregion
#region sining
				// Same pattern for br_manager.
				if( audit && audit_branch && audit_br_manager) {
					auditActionRecord = new ClsAudit_actions();
					auditActionRecord.GetRecord($"act_table_name='branch' AND act_column_name='br_manager'", out auditActionRecord);
					auditLogRecord = new ClsAudit_logs();
					auditLogRecord.log_act_key = auditActionRecord.act_key;
					auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Del;
					auditLogRecord.log_user_id = auditUserId;
					auditLogRecord.log_new_value = "";
					auditLogRecord.log_time = DateTime.Now;
					auditLogRecord.log_rec_id = rowId;
					auditLogs.Add(auditLogRecord);
				} 
#endregion
#region sining
				// Same pattern for br_Computer.
				if( audit && audit_branch && audit_br_Computer) {
					auditActionRecord = new ClsAudit_actions();
					auditActionRecord.GetRecord($"act_table_name='branch' AND act_column_name='br_Computer'", out auditActionRecord);
					auditLogRecord = new ClsAudit_logs();
					auditLogRecord.log_act_key = auditActionRecord.act_key;
					auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Del;
					auditLogRecord.log_user_id = auditUserId;
					auditLogRecord.log_new_value = "";
					auditLogRecord.log_time = DateTime.Now;
					auditLogRecord.log_rec_id = rowId;
					auditLogs.Add(auditLogRecord);
				} 
#endregion
#region sining
				// Same pattern for br_Seed, the last column; auditLogs now holds zero to ten
				// entries.
				if( audit && audit_branch && audit_br_Seed) {
					auditActionRecord = new ClsAudit_actions();
					auditActionRecord.GetRecord($"act_table_name='branch' AND act_column_name='br_Seed'", out auditActionRecord);
					auditLogRecord = new ClsAudit_logs();
					auditLogRecord.log_act_key = auditActionRecord.act_key;
					auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Del;
					auditLogRecord.log_user_id = auditUserId;
					auditLogRecord.log_new_value = "";
					auditLogRecord.log_time = DateTime.Now;
					auditLogRecord.log_rec_id = rowId;
					auditLogs.Add(auditLogRecord);
				} 
#endregion

				// The WHERE clause is built as "column='value' AND " and the trailing five
				// characters are then cut off. For br_id 7 the text "DELETE FROM [branch] WHERE
				// br_id='7' AND " becomes "DELETE FROM [branch] WHERE br_id='7'". The key is the
				// current br_id value.
				string sqlCommand = "DELETE FROM [branch] WHERE " + "br_id='" + br_id.ToString() + "' AND ";
				sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);

				try {
					// The command and an empty parameter list are added together, so parameters[i]
					// keeps matching transactions[i].
					transactions.Add(sqlCommand);
					parameters.Add(new ArrayList());

					// Replication is queued only when both the static and the instance
					// replicationActive flags are true. ReplicateSqlCommands receives the same
					// lists, so its entries follow the DELETE.
					if(ClsValdaren_db1.replicationActive) if(replicationActive) ClsValdaren_db1.ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);

					// Each audit log appends its own insert commands, after the delete and any
					// replication commands.
					foreach(ClsAudit_logs auditLog in auditLogs)
						auditLog.AddSqlCommands(ref transactions, ref parameters);

					return true;
				} catch(Exception ex) {
					// debugMode shows the message and debugExceptionsMode rethrows; otherwise the
					// error is swallowed and false is returned. Anything appended to the lists
					// before the failure stays in them.
					if(debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
					if(debugExceptionsMode) throw ex;
				}

				return false;
			}

			/// <summary>
			/// Writes only the changed columns of the row identified by df_br_id and executes the
			/// statement immediately. Returns true when nothing changed or when the write and the
			/// follow-up steps succeed, and false when an exception is caught with
			/// debugExceptionsMode off.
			/// </summary>
			public bool Update() {
				string sqlCommand = "UPDATE [branch] SET ";
				ClsAudit_actions auditActionRecord;
				ClsAudit_logs auditLogRecord;
				ArrayList auditLogs = new ArrayList();
				long rowId = 0;
				// Collects SqlParameter objects for the text columns; its count later picks which
				// NonQueryCommand overload is used.
				ArrayList parameters = new ArrayList();

				// Every update log entry records this id as log_rec_id.
				rowId = df_br_id;
				try {
					// Collects "column=value," fragments in fixed column order; it stays empty if
					// no _changed flag is set.
					string fieldsToUpdate = "";

					// br_id is written as an inline N'...' literal rather than a parameter.
					if(br_id_changed) {
						fieldsToUpdate += "br_id=N'" + df_br_id.ToString() + "',";
						#region sining
						if( audit && audit_branch && audit_br_id) {
							auditActionRecord = new ClsAudit_actions();
							auditActionRecord.GetRecord($"act_table_name='branch' AND act_column_name='br_id'", out auditActionRecord);
							auditLogRecord = new ClsAudit_logs();
							auditLogRecord.log_act_key = auditActionRecord.act_key;

							// The log type is chosen from the new and old values. A new value of
							// "0" gives Del, an old value of "0" gives Mod_Ins, and anything else
							// gives Mod_Upd. For example, old 0 and new 5 give Mod_Ins, and old 5
							// and new 0 give Del.
							if(df_br_id.ToString() == "0")
								auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Del;
							else {
								if(oldData.br_id.ToString() == "0")
									auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Mod_Ins;
								else
									auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Mod_Upd;
							}

							// The logged value is read from br_id, while the type test above reads
							// df_br_id.
							auditLogRecord.log_new_value = br_id.ToString();
							auditLogRecord.log_user_id = auditUserId;
							auditLogRecord.log_rec_id = rowId;
							auditLogRecord.log_time = DateTime.Now;
							auditLogs.Add(auditLogRecord);
						} 
#endregion
					}
					// Names go through the @br_name parameter. A null maps to an empty string, so
					// the column receives "" rather than DBNull.
					if(br_name_changed) {
						fieldsToUpdate += "br_name=@br_name,";
						parameters.Add(new SqlParameter("@br_name", df_br_name ?? ""));
						#region sining
						if( audit && audit_branch && audit_br_name) {
							auditActionRecord = new ClsAudit_actions();
							auditActionRecord.GetRecord($"act_table_name='branch' AND act_column_name='br_name'", out auditActionRecord);
							auditLogRecord = new ClsAudit_logs();
							auditLogRecord.log_act_key = auditActionRecord.act_key;

							// For text columns, null and "" both count as empty. Clearing the name
							// gives Del, and filling a previously empty name gives Mod_Ins.
							if((df_br_name ?? "").ToString() == "")
								auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Del;
							else {
								if((oldData.br_name ?? "").ToString() == "")
									auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Mod_Ins;
								else
									auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Mod_Upd;
							}

							auditLogRecord.log_new_value = (br_name ?? "").ToString();
							auditLogRecord.log_user_id = auditUserId;
							auditLogRecord.log_rec_id = rowId;
							auditLogRecord.log_time = DateTime.Now;
							auditLogs.Add(auditLogRecord);
						} 
#endregion
					}
					// br_reposit is written as an inline literal and classified with the same "0"
					// rule as br_id.
					if(br_reposit_changed) {
						fieldsToUpdate += "br_reposit=N'" + df_br_reposit.ToString() + "',";
						#region sining
						if( audit && audit_branch && audit_br_reposit) {
							auditActionRecord = new ClsAudit_actions();
							auditActionRecord.GetRecord($"act_table_name='branch' AND act_column_name='br_reposit'", out auditActionRecord);
							auditLogRecord = new ClsAudit_logs();
							auditLogRecord.log_act_key = auditActionRecord.act_key;

							if(df_br_reposit.ToString() == "0")
								auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Del;
							else {
								if(oldData.br_reposit.ToString() == "0")
									auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Mod_Ins;
								else
									auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Mod_Upd;
							}

							auditLogRecord.log_new_value = br_reposit.ToString();
							auditLogRecord.log_user_id = auditUserId;
							auditLogRecord.log_rec_id = rowId;
							auditLogRecord.log_time = DateTime.Now;
							auditLogs.Add(auditLogRecord);
						} 
#endregion
					}
					// br_active follows the same inline literal and "0" rule.
					if(br_active_changed) {
						fieldsToUpdate += "br_active=N'" + df_br_active.ToString() + "',";
						#region sining
						if( audit && audit_branch && audit_br_active) {
							auditActionRecord = new ClsAudit_actions();
							auditActionRecord.GetRecord($"act_table_name='branch' AND act_column_name='br_active'", out auditActionRecord);
							auditLogRecord = new ClsAudit_logs();
							auditLogRecord.log_act_key = auditActionRecord.act_key;

							if(df_br_active.ToString() == "0")
								auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Del;
							else {
								if(oldData.br_active.ToString() == "0")
									auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Mod_Ins;
								else
									auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Mod_Upd;
							}

							auditLogRecord.log_new_value = br_active.ToString();
							auditLogRecord.log_user_id = auditUserId;
							auditLogRecord.log_rec_id = rowId;
							auditLogRecord.log_time = DateTime.Now;
							auditLogs.Add(auditLogRecord);
						} 
#endregion
					}
					// Like br_name, the address travels as a parameter with null turned into an
					// empty string.
					if(br_address_changed) {
						fieldsToUpdate += "br_address=@br_address,";
						parameters.Add(new SqlParameter("@br_address", df_br_address ?? ""));
						#region sining
						if( audit && audit_branch && audit_br_address) {
							auditActionRecord = new ClsAudit_actions();
							auditActionRecord.GetRecord($"act_table_name='branch' AND act_column_name='br_address'", out auditActionRecord);
							auditLogRecord = new ClsAudit_logs();
							auditLogRecord.log_act_key = auditActionRecord.act_key;

							if((df_br_address ?? "").ToString() == "")
								auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Del;
							else {
								if((oldData.br_address ?? "").ToString() == "")
									auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Mod_Ins;
								else
									auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Mod_Upd;
							}

							auditLogRecord.log_new_value = (br_address ?? "").ToString();
							auditLogRecord.log_user_id = auditUserId;
							auditLogRecord.log_rec_id = rowId;
							auditLogRecord.log_time = DateTime.Now;
							auditLogs.Add(auditLogRecord);
						} 
#endregion
					}
					// This column is nullable. A value is written as N'value', and no value
					// becomes the SQL literal NULL. For example, a cleared phone adds
					// "br_phone1=NULL,".
					if(br_phone1_changed) {
						fieldsToUpdate += "br_phone1=" + (df_br_phone1.HasValue ? "N'" + df_br_phone1.ToString() + "'" : "NULL") + ",";
						#region sining
						if( audit && audit_branch && audit_br_phone1) {
							auditActionRecord = new ClsAudit_actions();
							auditActionRecord.GetRecord($"act_table_name='branch' AND act_column_name='br_phone1'", out auditActionRecord);
							auditLogRecord = new ClsAudit_logs();
							auditLogRecord.log_act_key = auditActionRecord.act_key;

							// A nullable without a value prints as an empty string, not "0". So
							// only an explicit 0 yields Del; clearing to null yields Mod_Ins or
							// Mod_Upd.
							if(df_br_phone1.ToString() == "0")
								auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Del;
							else {
								if(oldData.br_phone1.ToString() == "0")
									auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Mod_Ins;
								else
									auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Mod_Upd;
							}

							auditLogRecord.log_new_value = br_phone1.ToString();
							auditLogRecord.log_user_id = auditUserId;
							auditLogRecord.log_rec_id = rowId;
							auditLogRecord.log_time = DateTime.Now;
							auditLogs.Add(auditLogRecord);
						} 
#endregion
					}
					// br_phone2 uses the same nullable handling as br_phone1.
					if(br_phone2_changed) {
						fieldsToUpdate += "br_phone2=" + (df_br_phone2.HasValue ? "N'" + df_br_phone2.ToString() + "'" : "NULL") + ",";
						#region sining
						if( audit && audit_branch && audit_br_phone2) {
							auditActionRecord = new ClsAudit_actions();
							auditActionRecord.GetRecord($"act_table_name='branch' AND act_column_name='br_phone2'", out auditActionRecord);
							auditLogRecord = new ClsAudit_logs();
							auditLogRecord.log_act_key = auditActionRecord.act_key;

							if(df_br_phone2.ToString() == "0")
								auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Del;
							else {
								if(oldData.br_phone2.ToString() == "0")
									auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Mod_Ins;
								else
									auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Mod_Upd;
							}

							auditLogRecord.log_new_value = br_phone2.ToString();
							auditLogRecord.log_user_id = auditUserId;
							auditLogRecord.log_rec_id = rowId;
							auditLogRecord.log_time = DateTime.Now;
							auditLogs.Add(auditLogRecord);
						} 
#endregion
					}
					// br_manager uses the same nullable handling.
					if(br_manager_changed) {
						fieldsToUpdate += "br_manager=" + (df_br_manager.HasValue ? "N'" + df_br_manager.ToString() + "'" : "NULL") + ",";
						#region sining
						if( audit && audit_branch && audit_br_manager) {
							auditActionRecord = new ClsAudit_actions();
							auditActionRecord.GetRecord($"act_table_name='branch' AND act_column_name='br_manager'", out auditActionRecord);
							auditLogRecord = new ClsAudit_logs();
							auditLogRecord.log_act_key = auditActionRecord.act_key;

							if(df_br_manager.ToString() == "0")
								auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Del;
							else {
								if(oldData.br_manager.ToString() == "0")
									auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Mod_Ins;
								else
									auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Mod_Upd;
							}

							auditLogRecord.log_new_value = br_manager.ToString();
							auditLogRecord.log_user_id = auditUserId;
							auditLogRecord.log_rec_id = rowId;
							auditLogRecord.log_time = DateTime.Now;
							auditLogs.Add(auditLogRecord);
						} 
#endregion
					}
					// br_Computer uses the same nullable handling.
					if(br_Computer_changed) {
						fieldsToUpdate += "br_Computer=" + (df_br_Computer.HasValue ? "N'" + df_br_Computer.ToString() + "'" : "NULL") + ",";
						#region sining
						if( audit && audit_branch && audit_br_Computer) {
							auditActionRecord = new ClsAudit_actions();
							auditActionRecord.GetRecord($"act_table_name='branch' AND act_column_name='br_Computer'", out auditActionRecord);
							auditLogRecord = new ClsAudit_logs();
							auditLogRecord.log_act_key = auditActionRecord.act_key;

							if(df_br_Computer.ToString() == "0")
								auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Del;
							else {
								if(oldData.br_Computer.ToString() == "0")
									auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Mod_Ins;
								else
									auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Mod_Upd;
							}

							auditLogRecord.log_new_value = br_Computer.ToString();
							auditLogRecord.log_user_id = auditUserId;
							auditLogRecord.log_rec_id = rowId;
							auditLogRecord.log_time = DateTime.Now;
							auditLogs.Add(auditLogRecord);
						} 
#endregion
					}
					// br_Seed is not nullable here and is always written as an inline literal.
					if(br_Seed_changed) {
						fieldsToUpdate += "br_Seed=N'" + df_br_Seed.ToString() + "',";
						#region sining
						if( audit && audit_branch && audit_br_Seed) {
							auditActionRecord = new ClsAudit_actions();
							auditActionRecord.GetRecord($"act_table_name='branch' AND act_column_name='br_Seed'", out auditActionRecord);
							auditLogRecord = new ClsAudit_logs();
							auditLogRecord.log_act_key = auditActionRecord.act_key;

							if(df_br_Seed.ToString() == "0")
								auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Del;
							else {
								if(oldData.br_Seed.ToString() == "0")
									auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Mod_Ins;
								else
									auditLogRecord.log_act_type = (byte)ClsAudit_db1.ActionTypes.DoActionOnRecord_Mod_Upd;
							}

							auditLogRecord.log_new_value = br_Seed.ToString();
							auditLogRecord.log_user_id = auditUserId;
							auditLogRecord.log_rec_id = rowId;
							auditLogRecord.log_time = DateTime.Now;
							auditLogs.Add(auditLogRecord);
						} 
#endregion
					}

					// With no changes the method returns before touching the database. oldData,
					// the change flags and replication are left as they were, and auditLogs is
					// necessarily empty.
					if(fieldsToUpdate == "") return true;

					sqlCommand += fieldsToUpdate;
					// Drops the comma after the last fragment. For example, "UPDATE [branch] SET
					// br_name=@br_name,br_active=N'1'," ends with "br_active=N'1'".
					if(sqlCommand[sqlCommand.Length - 1] == ',') sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 1);
						// Same " AND " trimming as in DeleteSqlCommands, but keyed on df_br_id. It
						// gives " WHERE br_id='7'" for id 7.
						string whereClause = " WHERE ";
						whereClause += "br_id='" + df_br_id.ToString() + "' AND ";
						whereClause = whereClause.Substring(0, whereClause.Length - 5);

					sqlCommand += whereClause;

					// With no text column changed, the parameterless overload runs; otherwise the
					// collected parameters are passed.
					if(parameters.Count == 0) {
						// A false result is turned into an exception so it reaches the same catch
						// handling as any other failure.
						if(sqlEngine.NonQueryCommand(sqlCommand) == false)
							throw new Exception("Error in Update function");
					} else {
						if(sqlEngine.NonQueryCommand(sqlCommand, parameters) == false)
							throw new Exception("Error in Update function");
					}

					// Runs only after a successful write. oldData takes the current values, so the
					// next Update classifies Mod_Ins and Mod_Upd against what is now stored.
					oldData.br_id = br_id;
					oldData.br_name = br_name;
					oldData.br_reposit = br_reposit;
					oldData.br_active = br_active;
					oldData.br_address = br_address;
					oldData.br_phone1 = br_phone1;
					oldData.br_phone2 = br_phone2;
					oldData.br_manager = br_manager;
					oldData.br_Computer = br_Computer;
					oldData.br_Seed = br_Seed;

					// Clears the change flags so that a second Update without new edits takes the
					// early return above.
					ResetChangesFlags();

					// Replication runs only after the local write succeeds and only when both
					// replicationActive flags are true. It reuses the same statement text and,
					// when present, the same parameter list.
					if(ClsValdaren_db1.replicationActive) if(replicationActive) if(parameters.Count == 0) ClsValdaren_db1.Replicate(sqlCommand); else ClsValdaren_db1.Replicate(sqlCommand, parameters);

					// Audit logs are written last, one Add per entry. If Add throws, control
					// reaches the catch below after the row is already updated and the flags are
					// already reset.
					foreach(ClsAudit_logs auditLog in auditLogs) {
						// Pumps the Windows Forms message queue before each log write, so the UI
						// keeps processing messages during the loop.
						System.Windows.Forms.Application.DoEvents();

						auditLog.Add();
					}

					return true;
				} catch(Exception ex) {
					// Same handling as in DeleteSqlCommands: optional message box, optional
					// rethrow, otherwise the method falls through to return false.
					if(debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
					if(debugExceptionsMode) throw ex;
				}

				return false;
			}
		}

	}
}
