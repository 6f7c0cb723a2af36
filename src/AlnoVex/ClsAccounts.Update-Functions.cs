/*
 * Turns changes to an account record into queued SQL and loads account rows back into memory.
 * Statements are never run here; they are appended to caller-owned lists, and each statement's
 * parameter list goes into parameters at the same position. The private oldData snapshot connects
 * the two paths. GetRecord fills it together with the live fields and clears the change flags.
 * UpdateSqlCommands reads it for the WHERE key and for deciding the audit action type, then
 * overwrites it with the current values. Audit log entries are gathered per changed column and
 * queued after the update and any replication commands.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace AlnoVex
{
public static partial class ClsValdaren_db1
{

	#region Accounts
	public partial class ClsAccounts
	{

		/// <summary>
		/// Static, so one switch covers every instance. A column change yields an audit entry only
		/// when this, the instance's audit flag and that column's own audit flag are all true.
		/// </summary>
		public static bool audit_accounts = true;

		/// <summary>
		/// Container class of old data
		/// </summary>
		/// <returns></returns>
		private class OldData
		{
			/// <summary>
			/// UpdateSqlCommands builds its WHERE clause from this snapshot key, not from the
			/// current acc_id. If the key itself was changed, the statement still targets the row
			/// as it was loaded.
			/// </summary>
			public short acc_id = 0;
			public string acc_code;
			public string acc_name;
			/// <summary>
			/// The nullable snapshot fields keep SQL NULL apart from zero, matching how GetRecord
			/// maps NULL for these columns.
			/// </summary>
			public Nullable<short> acc_parent_id = null;
			public string acc_description;
			public float acc_Debit_amount = 0;
			public float acc_Credit_amount = 0;
			public short acc_is_cost_center = 0;
			public Nullable<short> acc_deprec_id = null;
			/// <summary>
			/// A default DateTime equals DateTime.MinValue, which is the value GetRecord assigns
			/// when acc_date is NULL.
			/// </summary>
			public DateTime acc_date = new DateTime();
			public Nullable<short> acc_curr_id = null;
			public byte acc_type = 0;
			public short acc_state = 0;
			public Nullable<byte> acc_entity_type = null;
			public Nullable<long> acc_entity_id = null;
			public Nullable<byte> acc_report = null;
		}

		/// <summary>
		/// Static class-level switch. UpdateSqlCommands calls ReplicateSqlCommands only when this
		/// and ClsValdaren_db1.replicationActive are both true.
		/// </summary>
		public static bool replicationActive = true;

		public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
			try
			{
				// condition gathers "column=value," fragments. The last comma is trimmed after
				// every column has been checked.
				string sqlUpdate = "UPDATE [accounts] SET ";
				string condition = "";
				ClsAudit_actions audit_actions;
				ClsAudit_logs audit_logs;

                // Audit entries are held here and queued only after the update statement and its
                // replication, so they land later in the transaction list.
                ArrayList auditRecords = new ArrayList();
                // Taken once from the current acc_id, so every audit entry records the new key,
                // even when acc_id itself changed.
                long auditRecId = df_acc_id;
				SqlParameter parameter;
				// Only string columns are sent as SqlParameters. Numeric, date and nullable
				// columns are written into the SQL text as literals.
				ArrayList inparameters = new ArrayList();


				condition = "";
				if (acc_id_changed)
				{
					// The new key goes into SET while WHERE uses oldData.acc_id, so the stored
					// row's key is rewritten in place.
					condition = condition + "acc_id=N'" + df_acc_id.ToString() + "',";
								if (audit)
								{
									if (audit_accounts)
									{
										if (audit_acc_id)
										{
											audit_actions = new ClsAudit_actions();
											// Looks up the audit action row for this table and
											// column. Its act_key ties the log entry to that
											// action definition.
											audit_actions.GetRecord("act_table_name='accounts' AND act_column_name='acc_id'", out audit_actions);
											audit_logs = new ClsAudit_logs();
											audit_logs.log_act_key = audit_actions.act_key;
											// The action type comes from the printed values. A new
											// value of "0" gives Delete, an old value of "0" gives
											// Insert, and anything else gives Update. Example: old
											// 0, new 12 gives Insert; old 12, new 0 gives Delete.
											if (df_acc_id.ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
											else if (oldData.acc_id.ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
											else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
											// Only the new value is logged; the old value is not
											// written to the entry.
											audit_logs.log_new_value = this.acc_id.ToString();
											audit_logs.log_user_id = auditUserId;
											audit_logs.log_rec_id = auditRecId;
											audit_logs.log_time = DateTime.Now;
											auditRecords.Add(audit_logs);
										}
									}
								}
				}
				if (acc_code_changed)
				{
					// A null code is sent as an empty string, so acc_code is stored as '' rather
					// than NULL.
					parameter = new SqlParameter("@acc_code", df_acc_code ?? "");
					inparameters.Add(parameter);
					condition = condition + "acc_code=@acc_code,";
								if (audit)
								{
									if (audit_accounts)
									{
										if (audit_acc_code)
										{
											audit_actions = new ClsAudit_actions();
											audit_actions.GetRecord("act_table_name='accounts' AND act_column_name='acc_code'", out audit_actions);
											audit_logs = new ClsAudit_logs();
											audit_logs.log_act_key = audit_actions.act_key;
											// Null and empty count as the same. Example: new ""
											// gives Delete; old null with new "A1" gives Insert;
											// old "A1" with new "B2" gives Update.
											if ((df_acc_code ?? "") == "") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
											else if ((oldData.acc_code ?? "") == "") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
											else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
											audit_logs.log_new_value = this.acc_code ?? "";
											audit_logs.log_user_id = auditUserId;
											audit_logs.log_rec_id = auditRecId;
											audit_logs.log_time = DateTime.Now;
											auditRecords.Add(audit_logs);
										}
									}
								}
				}
				if (acc_name_changed)
				{
					// acc_name behaves like acc_code: it is parameterized, and null becomes an
					// empty string.
					parameter = new SqlParameter("@acc_name", df_acc_name ?? "");
					inparameters.Add(parameter);
					condition = condition + "acc_name=@acc_name,";
								if (audit)
								{
									if (audit_accounts)
									{
										if (audit_acc_name)
										{
											audit_actions = new ClsAudit_actions();
											audit_actions.GetRecord("act_table_name='accounts' AND act_column_name='acc_name'", out audit_actions);
											audit_logs = new ClsAudit_logs();
											audit_logs.log_act_key = audit_actions.act_key;
											if ((df_acc_name ?? "") == "") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
											else if ((oldData.acc_name ?? "") == "") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
											else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
											audit_logs.log_new_value = this.acc_name ?? "";
											audit_logs.log_user_id = auditUserId;
											audit_logs.log_rec_id = auditRecId;
											audit_logs.log_time = DateTime.Now;
											auditRecords.Add(audit_logs);
										}
									}
								}
				}
				if (acc_parent_id_changed)
				{
					// A null parent id writes SQL NULL; any other value is written as a quoted
					// literal.
					condition = condition + (df_acc_parent_id == null ? "acc_parent_id=NULL," : "acc_parent_id=N'" + df_acc_parent_id.ToString() + "',");
								if (audit)
								{
									if (audit_accounts)
									{
										if (audit_acc_parent_id)
										{
											audit_actions = new ClsAudit_actions();
											audit_actions.GetRecord("act_table_name='accounts' AND act_column_name='acc_parent_id'", out audit_actions);
											audit_logs = new ClsAudit_logs();
											audit_logs.log_act_key = audit_actions.act_key;
											// A Nullable with no value prints as an empty string,
											// not "0". Example: old 3, new null gives "" and "3",
											// neither equal to "0", so the change is logged as
											// Update.
											if (df_acc_parent_id.ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
											else if (oldData.acc_parent_id.ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
											else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
											audit_logs.log_new_value = this.acc_parent_id.ToString();
											audit_logs.log_user_id = auditUserId;
											audit_logs.log_rec_id = auditRecId;
											audit_logs.log_time = DateTime.Now;
											auditRecords.Add(audit_logs);
										}
									}
								}
				}
				if (acc_description_changed)
				{
					// acc_description is parameterized like the other text columns, with null
					// stored as ''.
					parameter = new SqlParameter("@acc_description", df_acc_description ?? "");
					inparameters.Add(parameter);
					condition = condition + "acc_description=@acc_description,";
								if (audit)
								{
									if (audit_accounts)
									{
										if (audit_acc_description)
										{
											audit_actions = new ClsAudit_actions();
											audit_actions.GetRecord("act_table_name='accounts' AND act_column_name='acc_description'", out audit_actions);
											audit_logs = new ClsAudit_logs();
											audit_logs.log_act_key = audit_actions.act_key;
											if ((df_acc_description ?? "") == "") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
											else if ((oldData.acc_description ?? "") == "") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
											else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
											audit_logs.log_new_value = this.acc_description ?? "";
											audit_logs.log_user_id = auditUserId;
											audit_logs.log_rec_id = auditRecId;
											audit_logs.log_time = DateTime.Now;
											auditRecords.Add(audit_logs);
										}
									}
								}
				}
				if (acc_Debit_amount_changed)
				{
					// Invariant culture makes the decimal separator a dot whatever the UI culture
					// is. Example: 12.5 is written as N'12.5'.
					condition = condition + "acc_Debit_amount=N'" + df_acc_Debit_amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
								if (audit)
								{
									if (audit_accounts)
									{
										if (audit_acc_Debit_amount)
										{
											audit_actions = new ClsAudit_actions();
											audit_actions.GetRecord("act_table_name='accounts' AND act_column_name='acc_Debit_amount'", out audit_actions);
											audit_logs = new ClsAudit_logs();
											audit_logs.log_act_key = audit_actions.act_key;
											// A zero amount prints as "0". A new zero is classed
											// as Delete and an old zero as Insert.
											if (df_acc_Debit_amount.ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
											else if (oldData.acc_Debit_amount.ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
											else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
											audit_logs.log_new_value = this.acc_Debit_amount.ToString();
											audit_logs.log_user_id = auditUserId;
											audit_logs.log_rec_id = auditRecId;
											audit_logs.log_time = DateTime.Now;
											auditRecords.Add(audit_logs);
										}
									}
								}
				}
				if (acc_Credit_amount_changed)
				{
					// Formatted the same way as the debit amount, with the invariant culture.
					condition = condition + "acc_Credit_amount=N'" + df_acc_Credit_amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
								if (audit)
								{
									if (audit_accounts)
									{
										if (audit_acc_Credit_amount)
										{
											audit_actions = new ClsAudit_actions();
											audit_actions.GetRecord("act_table_name='accounts' AND act_column_name='acc_Credit_amount'", out audit_actions);
											audit_logs = new ClsAudit_logs();
											audit_logs.log_act_key = audit_actions.act_key;
											if (df_acc_Credit_amount.ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
											else if (oldData.acc_Credit_amount.ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
											else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
											audit_logs.log_new_value = this.acc_Credit_amount.ToString();
											audit_logs.log_user_id = auditUserId;
											audit_logs.log_rec_id = auditRecId;
											audit_logs.log_time = DateTime.Now;
											auditRecords.Add(audit_logs);
										}
									}
								}
				}
				if (acc_is_cost_center_changed)
				{
					// The short value is written as a quoted literal, e.g. N'1'.
					condition = condition + "acc_is_cost_center=N'" + df_acc_is_cost_center.ToString() + "',";
								if (audit)
								{
									if (audit_accounts)
									{
										if (audit_acc_is_cost_center)
										{
											audit_actions = new ClsAudit_actions();
											audit_actions.GetRecord("act_table_name='accounts' AND act_column_name='acc_is_cost_center'", out audit_actions);
											audit_logs = new ClsAudit_logs();
											audit_logs.log_act_key = audit_actions.act_key;
											if (df_acc_is_cost_center.ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
											else if (oldData.acc_is_cost_center.ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
											else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
											audit_logs.log_new_value = this.acc_is_cost_center.ToString();
											audit_logs.log_user_id = auditUserId;
											audit_logs.log_rec_id = auditRecId;
											audit_logs.log_time = DateTime.Now;
											auditRecords.Add(audit_logs);
										}
									}
								}
				}
				if (acc_deprec_id_changed)
				{
					// Same NULL-or-literal handling as acc_parent_id.
					condition = condition + (df_acc_deprec_id == null ? "acc_deprec_id=NULL," : "acc_deprec_id=N'" + df_acc_deprec_id.ToString() + "',");
								if (audit)
								{
									if (audit_accounts)
									{
										if (audit_acc_deprec_id)
										{
											audit_actions = new ClsAudit_actions();
											audit_actions.GetRecord("act_table_name='accounts' AND act_column_name='acc_deprec_id'", out audit_actions);
											audit_logs = new ClsAudit_logs();
											audit_logs.log_act_key = audit_actions.act_key;
											if (df_acc_deprec_id.ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
											else if (oldData.acc_deprec_id.ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
											else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
											audit_logs.log_new_value = this.acc_deprec_id.ToString();
											audit_logs.log_user_id = auditUserId;
											audit_logs.log_rec_id = auditRecId;
											audit_logs.log_time = DateTime.Now;
											auditRecords.Add(audit_logs);
										}
									}
								}
				}
				if (acc_date_changed)
				{
					// The date is written with an invariant-culture pattern of year-month-day, a
					// literal T, then the time down to milliseconds.
					condition = condition + "acc_date=N'" + df_acc_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
								if (audit)
								{
									if (audit_accounts)
									{
										if (audit_acc_date)
										{
											audit_actions = new ClsAudit_actions();
											audit_actions.GetRecord("act_table_name='accounts' AND act_column_name='acc_date'", out audit_actions);
											audit_logs = new ClsAudit_logs();
											audit_logs.log_act_key = audit_actions.act_key;
											// The compared text is how DateTime.MinValue, the
											// value GetRecord stores for a NULL date, prints under
											// US-style formatting. A match on the new value gives
											// Delete; a match on the old value gives Insert.
											if (df_acc_date.ToString() == "1/1/0001 12:00:00 AM") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
											else if (oldData.acc_date.ToString() == "1/1/0001 12:00:00 AM") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
											else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
											audit_logs.log_new_value = this.acc_date.ToString();
											audit_logs.log_user_id = auditUserId;
											audit_logs.log_rec_id = auditRecId;
											audit_logs.log_time = DateTime.Now;
											auditRecords.Add(audit_logs);
										}
									}
								}
				}
				if (acc_curr_id_changed)
				{
					// A null currency id writes SQL NULL; otherwise a quoted literal is written.
					condition = condition + (df_acc_curr_id == null ? "acc_curr_id=NULL," : "acc_curr_id=N'" + df_acc_curr_id.ToString() + "',");
								if (audit)
								{
									if (audit_accounts)
									{
										if (audit_acc_curr_id)
										{
											audit_actions = new ClsAudit_actions();
											audit_actions.GetRecord("act_table_name='accounts' AND act_column_name='acc_curr_id'", out audit_actions);
											audit_logs = new ClsAudit_logs();
											audit_logs.log_act_key = audit_actions.act_key;
											if (df_acc_curr_id.ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
											else if (oldData.acc_curr_id.ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
											else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
											audit_logs.log_new_value = this.acc_curr_id.ToString();
											audit_logs.log_user_id = auditUserId;
											audit_logs.log_rec_id = auditRecId;
											audit_logs.log_time = DateTime.Now;
											auditRecords.Add(audit_logs);
										}
									}
								}
				}
				if (acc_type_changed)
				{
					// The byte value is written as a quoted literal.
					condition = condition + "acc_type=N'" + df_acc_type.ToString() + "',";
								if (audit)
								{
									if (audit_accounts)
									{
										if (audit_acc_type)
										{
											audit_actions = new ClsAudit_actions();
											audit_actions.GetRecord("act_table_name='accounts' AND act_column_name='acc_type'", out audit_actions);
											audit_logs = new ClsAudit_logs();
											audit_logs.log_act_key = audit_actions.act_key;
											if (df_acc_type.ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
											else if (oldData.acc_type.ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
											else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
											audit_logs.log_new_value = this.acc_type.ToString();
											audit_logs.log_user_id = auditUserId;
											audit_logs.log_rec_id = auditRecId;
											audit_logs.log_time = DateTime.Now;
											auditRecords.Add(audit_logs);
										}
									}
								}
				}
				if (acc_state_changed)
				{
					condition = condition + "acc_state=N'" + df_acc_state.ToString() + "',";
								if (audit)
								{
									if (audit_accounts)
									{
										if (audit_acc_state)
										{
											audit_actions = new ClsAudit_actions();
											audit_actions.GetRecord("act_table_name='accounts' AND act_column_name='acc_state'", out audit_actions);
											audit_logs = new ClsAudit_logs();
											audit_logs.log_act_key = audit_actions.act_key;
											if (df_acc_state.ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
											else if (oldData.acc_state.ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
											else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
											audit_logs.log_new_value = this.acc_state.ToString();
											audit_logs.log_user_id = auditUserId;
											audit_logs.log_rec_id = auditRecId;
											audit_logs.log_time = DateTime.Now;
											auditRecords.Add(audit_logs);
										}
									}
								}
				}
				if (acc_entity_type_changed)
				{
					// Nullable byte column: null writes SQL NULL.
					condition = condition + (df_acc_entity_type == null ? "acc_entity_type=NULL," : "acc_entity_type=N'" + df_acc_entity_type.ToString() + "',");
								if (audit)
								{
									if (audit_accounts)
									{
										if (audit_acc_entity_type)
										{
											audit_actions = new ClsAudit_actions();
											audit_actions.GetRecord("act_table_name='accounts' AND act_column_name='acc_entity_type'", out audit_actions);
											audit_logs = new ClsAudit_logs();
											audit_logs.log_act_key = audit_actions.act_key;
											if (df_acc_entity_type.ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
											else if (oldData.acc_entity_type.ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
											else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
											audit_logs.log_new_value = this.acc_entity_type.ToString();
											audit_logs.log_user_id = auditUserId;
											audit_logs.log_rec_id = auditRecId;
											audit_logs.log_time = DateTime.Now;
											auditRecords.Add(audit_logs);
										}
									}
								}
				}
				if (acc_entity_id_changed)
				{
					// Nullable long column: null writes SQL NULL, otherwise a quoted literal.
					condition = condition + (df_acc_entity_id == null ? "acc_entity_id=NULL," : "acc_entity_id=N'" + df_acc_entity_id.ToString() + "',");
								if (audit)
								{
									if (audit_accounts)
									{
										if (audit_acc_entity_id)
										{
											audit_actions = new ClsAudit_actions();
											audit_actions.GetRecord("act_table_name='accounts' AND act_column_name='acc_entity_id'", out audit_actions);
											audit_logs = new ClsAudit_logs();
											audit_logs.log_act_key = audit_actions.act_key;
											if (df_acc_entity_id.ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
											else if (oldData.acc_entity_id.ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
											else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
											audit_logs.log_new_value = this.acc_entity_id.ToString();
											audit_logs.log_user_id = auditUserId;
											audit_logs.log_rec_id = auditRecId;
											audit_logs.log_time = DateTime.Now;
											auditRecords.Add(audit_logs);
										}
									}
								}
				}
				if (acc_report_changed)
				{
					// Nullable byte column, handled like acc_entity_type.
					condition = condition + (df_acc_report == null ? "acc_report=NULL," : "acc_report=N'" + df_acc_report.ToString() + "',");
								if (audit)
								{
									if (audit_accounts)
									{
										if (audit_acc_report)
										{
											audit_actions = new ClsAudit_actions();
											audit_actions.GetRecord("act_table_name='accounts' AND act_column_name='acc_report'", out audit_actions);
											audit_logs = new ClsAudit_logs();
											audit_logs.log_act_key = audit_actions.act_key;
											if (df_acc_report.ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
											else if (oldData.acc_report.ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
											else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
											audit_logs.log_new_value = this.acc_report.ToString();
											audit_logs.log_user_id = auditUserId;
											audit_logs.log_rec_id = auditRecId;
											audit_logs.log_time = DateTime.Now;
											auditRecords.Add(audit_logs);
										}
									}
								}
				}

				// Audit entries are built only inside the changed-column branches. So when nothing
				// changed there is nothing to queue, and the snapshot and flags are left as they
				// are.
				if (condition == "") return true;
				sqlUpdate += condition;
				// condition is non-empty here and every fragment ends in a comma, so exactly one
				// trailing comma is removed.
				if (sqlUpdate[sqlUpdate.Length - 1] == ',') sqlUpdate = sqlUpdate.Substring(0, sqlUpdate.Length - 1);
				// The WHERE text is built with a trailing " AND " and then its last five
				// characters are cut. Example: " WHERE acc_id='7' AND " becomes " WHERE
				// acc_id='7'".
				string where = " WHERE ";
								where = where + "acc_id='" + oldData.acc_id.ToString() + "' AND ";
				where = where.Substring(0, where.Length - 5);
				sqlUpdate = sqlUpdate + where;
				// The statement and its parameter list are appended as a pair. An empty
				// inparameters list is still added, so transactions[i] keeps lining up with
				// parameters[i].
				transactions.Add(sqlUpdate);
				parameters.Add(inparameters);

				// The snapshot takes the current values as soon as the statement is queued, before
				// it runs. The next call then compares against these values and targets the new
				// acc_id.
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
				// With the flags cleared, a second call with no further edits returns true and
				// queues nothing.
				ResetChangesFlags();
				// The nested ifs have no braces, so the else belongs to the innermost if.
				// Replication uses the parameterless overload only when no string column changed.
				if (ClsValdaren_db1.replicationActive)
				if (replicationActive)
					if (inparameters.Count == 0)
						ReplicateSqlCommands(sqlUpdate, ref transactions, ref parameters);
					else
						ReplicateSqlCommands(sqlUpdate, inparameters, ref transactions, ref parameters);

				// Each audit entry appends its own commands to the same two lists, after the
				// update and its replication. DoEvents lets the UI message loop run between
				// entries.
				foreach (ClsAudit_logs audit_logs_ in auditRecords)
				{
                    Application.DoEvents();
                    audit_logs_.AddSqlCommands(ref transactions, ref parameters);
				}

                return true;
			}
			catch (Exception Ex)
			{
				// debugMode shows the message and debugExceptionsMode rethrows; otherwise false is
				// returned. If the failure happened after the append, the lists keep the statement
				// while the snapshot and flags stay unchanged.
				if (debugMode) MessageBox.Show(Ex.Message);
				if (debugExceptionsMode)
					throw Ex;
				return false;
			}
		}

		#region Accounts.Column_Names
		/// <summary>
		/// Each property returns its column's name exactly as spelled in the SQL. The values can be
		/// used when composing condition strings for GetRecord.
		/// </summary>
		public static class Column_Names
		{
			public static string acc_id
			{
				get{
					return "acc_id";
				}
			}
			public static string acc_code
			{
				get{
					return "acc_code";
				}
			}
			public static string acc_name
			{
				get{
					return "acc_name";
				}
			}
			public static string acc_parent_id
			{
				get{
					return "acc_parent_id";
				}
			}
			public static string acc_description
			{
				get{
					return "acc_description";
				}
			}
			/// <summary>
			/// Capitalisation follows the column name, "acc_Debit_amount", as used in the SQL built
			/// above.
			/// </summary>
			public static string acc_Debit_amount
			{
				get{
					return "acc_Debit_amount";
				}
			}
			public static string acc_Credit_amount
			{
				get{
					return "acc_Credit_amount";
				}
			}
			public static string acc_is_cost_center
			{
				get{
					return "acc_is_cost_center";
				}
			}
			public static string acc_deprec_id
			{
				get{
					return "acc_deprec_id";
				}
			}
			public static string acc_date
			{
				get{
					return "acc_date";
				}
			}
			public static string acc_curr_id
			{
				get{
					return "acc_curr_id";
				}
			}
			public static string acc_type
			{
				get{
					return "acc_type";
				}
			}
			public static string acc_state
			{
				get{
					return "acc_state";
				}
			}
			public static string acc_entity_type
			{
				get{
					return "acc_entity_type";
				}
			}
			public static string acc_entity_id
			{
				get{
					return "acc_entity_id";
				}
			}
			public static string acc_report
			{
				get{
					return "acc_report";
				}
			}
		}
		#endregion Accounts.Column_Names


		#region Accounts.Functions
		/// <summary>
		/// This class contains all methods used inside the context(project) it is defined in.
		/// </summary>
		/// <returns></returns>
		/// 
		public static partial class Functions
		{
			/// <summary>
			/// condition is raw SQL placed after WHERE, for example Column_Names.acc_id + "=5". If
			/// no row matches, the method returns true with accounts null. It returns false, with
			/// accounts null, when reading fails or a conversion throws and the exception is not
			/// rethrown.
			/// </summary>
			public static bool GetRecord(string condition, out ClsAccounts accounts)
			{
				try
				{
					// Created up front so the out parameter has a value on every path. It is
					// replaced by null when no row is found.
					accounts = new ClsAccounts();
					string query = "SELECT * FROM [accounts]";
					query += " WHERE " + condition;

					// Each call creates its own engine from the shared connection string.
					GenericDBEngine.SqlEngine engine = new GenericDBEngine.SqlEngine(ClsValdaren_db1.connectionString);
					SqlDataReader dr;
					// A false result from ReadData is turned into an exception and handled by the
					// catch below.
					if (!engine.ReadData(query, out dr)) throw new Exception("Error in Get function");

					// Only the first row is read; if the condition matches several rows, the rest
					// are ignored.
					if (dr.Read())
					{
											// Each column is read the same way. A NULL becomes 0,
											// null or DateTime.MinValue depending on the field
											// type; any other value is converted through its
											// string form. The result is then copied into the
											// snapshot.
											if (!Convert.IsDBNull(dr["acc_id"]))
												accounts.acc_id = Convert.ToInt16(dr["acc_id"].ToString());
											else accounts.acc_id = 0;
										// Setting the snapshot key makes a later UpdateSqlCommands
										// target this row.
										accounts.oldData.acc_id = accounts.acc_id;
											if (!Convert.IsDBNull(dr["acc_code"]))
												accounts.acc_code = Convert.ToString(dr["acc_code"].ToString());
											else accounts.acc_code = null;
										accounts.oldData.acc_code = accounts.acc_code;
											if (!Convert.IsDBNull(dr["acc_name"]))
												accounts.acc_name = Convert.ToString(dr["acc_name"].ToString());
											else accounts.acc_name = null;
										accounts.oldData.acc_name = accounts.acc_name;
											if (!Convert.IsDBNull(dr["acc_parent_id"]))
												accounts.acc_parent_id = Convert.ToInt16(dr["acc_parent_id"].ToString());
											else accounts.acc_parent_id = null;
										accounts.oldData.acc_parent_id = accounts.acc_parent_id;
											if (!Convert.IsDBNull(dr["acc_description"]))
												accounts.acc_description = Convert.ToString(dr["acc_description"].ToString());
											else accounts.acc_description = null;
										accounts.oldData.acc_description = accounts.acc_description;
											// Convert.ToSingle on a string parses with the current
											// culture's number format.
											if (!Convert.IsDBNull(dr["acc_Debit_amount"]))
												accounts.acc_Debit_amount = Convert.ToSingle(dr["acc_Debit_amount"].ToString());
											else accounts.acc_Debit_amount = 0;
										accounts.oldData.acc_Debit_amount = accounts.acc_Debit_amount;
											if (!Convert.IsDBNull(dr["acc_Credit_amount"]))
												accounts.acc_Credit_amount = Convert.ToSingle(dr["acc_Credit_amount"].ToString());
											else accounts.acc_Credit_amount = 0;
										accounts.oldData.acc_Credit_amount = accounts.acc_Credit_amount;
											if (!Convert.IsDBNull(dr["acc_is_cost_center"]))
												accounts.acc_is_cost_center = Convert.ToInt16(dr["acc_is_cost_center"].ToString());
											else accounts.acc_is_cost_center = 0;
										accounts.oldData.acc_is_cost_center = accounts.acc_is_cost_center;
											if (!Convert.IsDBNull(dr["acc_deprec_id"]))
												accounts.acc_deprec_id = Convert.ToInt16(dr["acc_deprec_id"].ToString());
											else accounts.acc_deprec_id = null;
										accounts.oldData.acc_deprec_id = accounts.acc_deprec_id;
											// NULL becomes DateTime.MinValue, which the audit
											// checks in UpdateSqlCommands treat as the empty date.
											if (!Convert.IsDBNull(dr["acc_date"]))
												accounts.acc_date = Convert.ToDateTime(dr["acc_date"].ToString());
											else accounts.acc_date = DateTime.MinValue;
										accounts.oldData.acc_date = accounts.acc_date;
											if (!Convert.IsDBNull(dr["acc_curr_id"]))
												accounts.acc_curr_id = Convert.ToInt16(dr["acc_curr_id"].ToString());
											else accounts.acc_curr_id = null;
										accounts.oldData.acc_curr_id = accounts.acc_curr_id;
											if (!Convert.IsDBNull(dr["acc_type"]))
												accounts.acc_type = Convert.ToByte(dr["acc_type"].ToString());
											else accounts.acc_type = 0;
										accounts.oldData.acc_type = accounts.acc_type;
											if (!Convert.IsDBNull(dr["acc_state"]))
												accounts.acc_state = Convert.ToInt16(dr["acc_state"].ToString());
											else accounts.acc_state = 0;
										accounts.oldData.acc_state = accounts.acc_state;
											if (!Convert.IsDBNull(dr["acc_entity_type"]))
												accounts.acc_entity_type = Convert.ToByte(dr["acc_entity_type"].ToString());
											else accounts.acc_entity_type = null;
										accounts.oldData.acc_entity_type = accounts.acc_entity_type;
											if (!Convert.IsDBNull(dr["acc_entity_id"]))
												accounts.acc_entity_id = Convert.ToInt64(dr["acc_entity_id"].ToString());
											else accounts.acc_entity_id = null;
										accounts.oldData.acc_entity_id = accounts.acc_entity_id;
											if (!Convert.IsDBNull(dr["acc_report"]))
												accounts.acc_report = Convert.ToByte(dr["acc_report"].ToString());
											else accounts.acc_report = null;
										accounts.oldData.acc_report = accounts.acc_report;
						// Clearing the flags after loading means a freshly read record queues
						// nothing until one of its fields is changed.
						accounts.ResetChangesFlags();
					}
					else
						accounts = null;
					// Reached both when a row was found and when none matched; the reader is
					// closed before returning true.
					dr.Close();
					return true;
				}
				catch (Exception Ex)
				{
					// Same error policy as UpdateSqlCommands: show the message in debugMode,
					// rethrow in debugExceptionsMode, otherwise return false with accounts null.
					if (debugMode) MessageBox.Show(Ex.Message);
					if (debugExceptionsMode)
						throw Ex;
					accounts = null;
					return false;

				}
			}
		}
		#endregion Accounts.Functions
	}
	#endregion Accounts
}
}
