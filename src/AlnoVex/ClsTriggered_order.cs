/*
 * Maps rows of the triggered_order table to ClsTriggered_order objects and writes changed fields
 * back. The Functions loaders read rows that match a caller-supplied WHERE condition and fill each
 * property. They copy every value into oldData and clear the change flags, so a freshly loaded
 * object reports no pending edits. Update builds an UPDATE from only the fields whose change flags
 * are set and runs it at once; it then syncs oldData, clears the flags, may replicate, and finally
 * writes one audit log per audited changed column. UpdateSqlCommands builds the same statement but
 * appends it, with any replication and audit commands, to caller-owned lists for later execution.
 * A row is identified by order_branch and order_sequential together.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using GenericDBEngine;
using System.Windows.Forms;

namespace AlnoVex
{
	public static partial class ClsValdaren_db1
	{
		#region triggered_order

		public partial class ClsTriggered_order
		{
			#region ClsTriggered_order Properties

			/// <summary>
			/// Check for auditing triggered_order - it can be used for ignore tables on building
			/// </summary>
			public static bool audit_triggered_order = true;

			/// <summary>
			/// Check for replicate triggered_order - it can be used for ignore tables on building
			/// </summary>
			public static bool replicationActive = true;

			/// <summary>
			/// Names of the triggered_order table columns.
			/// </summary>
			public static class Column_Names
			{
				/// <summary>
				/// Each getter returns the literal column name used in this class's SQL. The
				/// strings must match the table exactly, because GetRecord and GetRecords index the
				/// reader by the same text.
				/// </summary>
				public static string order_id { get { return "order_id"; } }
				public static string order_branch { get { return "order_branch"; } }
				public static string order_sequential { get { return "order_sequential"; } }
				public static string order_client { get { return "order_client"; } }
				public static string order_status { get { return "order_status"; } }
				public static string order_date { get { return "order_date"; } }
				public static string order_discount { get { return "order_discount"; } }
				public static string order_price { get { return "order_price"; } }
				/// <summary>
				/// Modified_Rows is the one column that Update and UpdateSqlCommands send as a
				/// SqlParameter; every other column is written into the statement as inline text.
				/// </summary>
				public static string Modified_Rows { get { return "Modified_Rows"; } }
			}
			#endregion

			#region ClsTriggered_order Override Members

			/// <summary>
			/// Override for the UPDATE sql command
			/// </summary>
			/// <returns>true if update is executed correctly. Otherwise - false.</returns>
			public bool Update()
			{
				// Runs the update at once through the shared sqlEngine. It returns true both when
				// a statement ran and when nothing had changed. It returns false only when an
				// exception was caught and debugExceptionsMode was off.
				string sql = "UPDATE [triggered_order] SET ";

				try
				{
					// setClause collects "column=value," pairs in a fixed column order. If it is
					// still empty after all the checks below, no change flag was set.
					string setClause = "";

					ClsAudit_actions audit_action = null;
					ClsAudit_logs audit_log = null;
					// Audit logs are only gathered here and are written after the UPDATE has
					// succeeded, so a failed statement produces no audit rows.
					ArrayList upd_audit_logs = new ArrayList();
					// log_rec_id is never reassigned in this method, so every log built below
					// carries 0.
					long log_rec_id = 0;
					SqlParameter par;
					// parameters holds SqlParameter objects only for columns sent as parameters.
					// Its count later decides which NonQueryCommand overload runs.
					ArrayList parameters = new ArrayList();

					// Every column block follows the same pattern. It appends the SET pair built
					// from the df_ value. Then, only when the instance audit flag, the static
					// audit_triggered_order switch and the per-column audit flag are all true, it
					// looks up the audit action for this table and column and queues a log.
					if (order_id_changed)
					{
					   // The value is wrapped as an N'...' literal and SQL Server converts it to
					   // the column type. The text comes from ToString under the current culture.
					   setClause += "order_id=N'" + df_order_id.ToString() + "',";
					   if (audit)
					   {
						   if (audit_triggered_order)
						   {
							   if (audit_order_id)
							   {
								   audit_action = new ClsAudit_actions();
								   // The action row is looked up by table and column name on each
								   // change. Its act_key is what ties the queued log to this
								   // column.
								   audit_action.GetRecord("act_table_name='triggered_order' AND act_column_name='order_id'", out audit_action);
								   audit_log = new ClsAudit_logs();
								   audit_log.log_act_key = audit_action.act_key;
								   // The action type is chosen by comparing text. A new value of
								   // "0" gives Delete; otherwise an old value of "0" gives Insert;
								   // otherwise Update. For example, order_id going from 0 to 42
								   // gives new text "42" and old text "0", so Insert.
								   if(df_order_id.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
								   else
								   {
									   if(oldData.order_id.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									   else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
								   }
								   audit_log.log_new_value = order_id.ToString();
								   audit_log.log_user_id = auditUserId;
								   audit_log.log_rec_id = log_rec_id;
								   // log_time is the local clock when the log is built, which is
								   // before the UPDATE runs, not when the log row is stored.
								   audit_log.log_time =  DateTime.Now;
								   upd_audit_logs.Add(audit_log);
							   }
						   }
					   }
					}
					if (order_branch_changed)
					{
					   // order_branch is set here and is also one of the two WHERE key terms
					   // below. Both places read the same df_order_branch value.
					   setClause += "order_branch=N'" + df_order_branch.ToString() + "',";
					   if (audit)
					   {
						   if (audit_triggered_order)
						   {
							   if (audit_order_branch)
							   {
								   audit_action = new ClsAudit_actions();
								   audit_action.GetRecord("act_table_name='triggered_order' AND act_column_name='order_branch'", out audit_action);
								   audit_log = new ClsAudit_logs();
								   audit_log.log_act_key = audit_action.act_key;
								   if(df_order_branch.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
								   else
								   {
									   if(oldData.order_branch.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									   else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
								   }
								   audit_log.log_new_value = order_branch.ToString();
								   audit_log.log_user_id = auditUserId;
								   audit_log.log_rec_id = log_rec_id;
								   audit_log.log_time =  DateTime.Now;
								   upd_audit_logs.Add(audit_log);
							   }
						   }
					   }
					}
					if (order_sequential_changed)
					{
					   // Like order_branch, order_sequential appears both in SET and in the WHERE
					   // key, and both read df_order_sequential.
					   setClause += "order_sequential=N'" + df_order_sequential.ToString() + "',";
					   if (audit)
					   {
						   if (audit_triggered_order)
						   {
							   if (audit_order_sequential)
							   {
								   audit_action = new ClsAudit_actions();
								   audit_action.GetRecord("act_table_name='triggered_order' AND act_column_name='order_sequential'", out audit_action);
								   audit_log = new ClsAudit_logs();
								   audit_log.log_act_key = audit_action.act_key;
								   if(df_order_sequential.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
								   else
								   {
									   if(oldData.order_sequential.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									   else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
								   }
								   audit_log.log_new_value = order_sequential.ToString();
								   audit_log.log_user_id = auditUserId;
								   audit_log.log_rec_id = log_rec_id;
								   audit_log.log_time =  DateTime.Now;
								   upd_audit_logs.Add(audit_log);
							   }
						   }
					   }
					}
					if (order_client_changed)
					{
					   setClause += "order_client=N'" + df_order_client.ToString() + "',";
					   if (audit)
					   {
						   if (audit_triggered_order)
						   {
							   if (audit_order_client)
							   {
								   audit_action = new ClsAudit_actions();
								   audit_action.GetRecord("act_table_name='triggered_order' AND act_column_name='order_client'", out audit_action);
								   audit_log = new ClsAudit_logs();
								   audit_log.log_act_key = audit_action.act_key;
								   if(df_order_client.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
								   else
								   {
									   if(oldData.order_client.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									   else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
								   }
								   audit_log.log_new_value = order_client.ToString();
								   audit_log.log_user_id = auditUserId;
								   audit_log.log_rec_id = log_rec_id;
								   audit_log.log_time =  DateTime.Now;
								   upd_audit_logs.Add(audit_log);
							   }
						   }
					   }
					}
					if (order_status_changed)
					{
					   // order_status is loaded as Int16. The same "0" text rule decides its audit
					   // action type.
					   setClause += "order_status=N'" + df_order_status.ToString() + "',";
					   if (audit)
					   {
						   if (audit_triggered_order)
						   {
							   if (audit_order_status)
							   {
								   audit_action = new ClsAudit_actions();
								   audit_action.GetRecord("act_table_name='triggered_order' AND act_column_name='order_status'", out audit_action);
								   audit_log = new ClsAudit_logs();
								   audit_log.log_act_key = audit_action.act_key;
								   if(df_order_status.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
								   else
								   {
									   if(oldData.order_status.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									   else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
								   }
								   audit_log.log_new_value = order_status.ToString();
								   audit_log.log_user_id = auditUserId;
								   audit_log.log_rec_id = log_rec_id;
								   audit_log.log_time =  DateTime.Now;
								   upd_audit_logs.Add(audit_log);
							   }
						   }
					   }
					}
					if (order_date_changed)
					{
					   // The date is written as its current-culture ToString text inside N'...',
					   // and the server parses that text into the column.
					   setClause += "order_date=N'" + df_order_date.ToString() + "',";
					   if (audit)
					   {
						   if (audit_triggered_order)
						   {
							   if (audit_order_date)
							   {
								   audit_action = new ClsAudit_actions();
								   audit_action.GetRecord("act_table_name='triggered_order' AND act_column_name='order_date'", out audit_action);
								   audit_log = new ClsAudit_logs();
								   audit_log.log_act_key = audit_action.act_key;
								   // A date has no "0" form. The cleared-value test instead
								   // compares against the text a default DateTime gives under a
								   // US-style culture, which is what the loaders store for a NULL
								   // order_date. Whether it matches depends on the current
								   // culture's date format.
								   if(df_order_date.ToString() == "1/1/0001 12:00:00 AM") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
								   else
								   {
									   if(oldData.order_date.ToString() == "1/1/0001 12:00:00 AM") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									   else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
								   }
								   audit_log.log_new_value = order_date.ToString();
								   audit_log.log_user_id = auditUserId;
								   audit_log.log_rec_id = log_rec_id;
								   audit_log.log_time =  DateTime.Now;
								   upd_audit_logs.Add(audit_log);
							   }
						   }
					   }
					}
					if (order_discount_changed)
					{
					   setClause += "order_discount=N'" + df_order_discount.ToString() + "',";
					   if (audit)
					   {
						   if (audit_triggered_order)
						   {
							   if (audit_order_discount)
							   {
								   audit_action = new ClsAudit_actions();
								   audit_action.GetRecord("act_table_name='triggered_order' AND act_column_name='order_discount'", out audit_action);
								   audit_log = new ClsAudit_logs();
								   audit_log.log_act_key = audit_action.act_key;
								   // A discount of 0 counts as a cleared value. Setting a discount
								   // to 0 is logged as Delete, and raising it from 0 to, say, 5 is
								   // logged as Insert.
								   if(df_order_discount.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
								   else
								   {
									   if(oldData.order_discount.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									   else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
								   }
								   audit_log.log_new_value = order_discount.ToString();
								   audit_log.log_user_id = auditUserId;
								   audit_log.log_rec_id = log_rec_id;
								   audit_log.log_time =  DateTime.Now;
								   upd_audit_logs.Add(audit_log);
							   }
						   }
					   }
					}
					if (order_price_changed)
					{
					   setClause += "order_price=N'" + df_order_price.ToString() + "',";
					   if (audit)
					   {
						   if (audit_triggered_order)
						   {
							   if (audit_order_price)
							   {
								   audit_action = new ClsAudit_actions();
								   audit_action.GetRecord("act_table_name='triggered_order' AND act_column_name='order_price'", out audit_action);
								   audit_log = new ClsAudit_logs();
								   audit_log.log_act_key = audit_action.act_key;
								   // Prices are compared as text. Changing 8 to 12.5 gives "12.5"
								   // against an old "8", so Update; it would be Insert only if the
								   // old price formatted as "0".
								   if(df_order_price.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
								   else
								   {
									   if(oldData.order_price.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									   else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
								   }
								   audit_log.log_new_value = order_price.ToString();
								   audit_log.log_user_id = auditUserId;
								   audit_log.log_rec_id = log_rec_id;
								   audit_log.log_time =  DateTime.Now;
								   upd_audit_logs.Add(audit_log);
							   }
						   }
					   }
					}
					if (Modified_Rows_changed)
					{
					   // Modified_Rows is sent through @Modified_Rows instead of inline text. A
					   // null value is sent as an empty string, so this path always stores text
					   // rather than NULL.
					   setClause += "Modified_Rows=@Modified_Rows,";
					   par = new SqlParameter("@Modified_Rows", df_Modified_Rows ?? "");
					   parameters.Add(par);
					   if (audit)
					   {
						   if (audit_triggered_order)
						   {
							   if (audit_Modified_Rows)
							   {
								   audit_action = new ClsAudit_actions();
								   audit_action.GetRecord("act_table_name='triggered_order' AND act_column_name='Modified_Rows'", out audit_action);
								   audit_log = new ClsAudit_logs();
								   audit_log.log_act_key = audit_action.act_key;
								   // For this string column, null and "" both count as the cleared
								   // state. An empty new value is Delete, and new text replacing
								   // an empty old value is Insert.
								   if((df_Modified_Rows ?? "") == "") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
								   else
								   {
									   if((oldData.Modified_Rows ?? "") == "") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									   else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
								   }
								   audit_log.log_new_value = Modified_Rows ?? "";
								   audit_log.log_user_id = auditUserId;
								   audit_log.log_rec_id = log_rec_id;
								   audit_log.log_time =  DateTime.Now;
								   upd_audit_logs.Add(audit_log);
							   }
						   }
					   }
					}
					// With nothing changed, the method returns true without running SQL, writing
					// audit logs, replicating, or touching oldData and the flags.
					if (setClause == "") return true;

					sql += setClause;
					// Drops the trailing comma left by the last SET pair, so "SET
					// order_price=N'9.5'," becomes "SET order_price=N'9.5'".
					if (sql[sql.Length - 1] == ',') sql = sql.Substring(0, sql.Length - 1);

					// The row is identified by order_branch and order_sequential together, using
					// the current df_ values.
					string whereClause = " WHERE ";
					whereClause += "order_branch='" + df_order_branch.ToString() + "' AND ";
					whereClause += "order_sequential='" + df_order_sequential.ToString() + "' AND ";
                    
					// Each key term ends with " AND ", and cutting the last five characters
					// removes the final one. For example, " WHERE order_branch='3' AND
					// order_sequential='17' AND " ends at "'17'".
					whereClause = whereClause.Substring(0, whereClause.Length - 5);
					sql += whereClause;
                    
			// The parameterised overload is used only when Modified_Rows added a parameter. A
			// false result from either call is turned into an exception so the catch below handles
			// it.
			if (parameters.Count == 0) { if (!sqlEngine.NonQueryCommand(sql)) throw new Exception("Error in Update function"); } else { if (!sqlEngine.NonQueryCommand(sql, parameters)) throw new Exception("Error in Update function"); }
					// Runs only after the statement succeeded. oldData is made equal to the
					// current values, so the next audit compares against what is now stored.
					oldData.order_id = this.order_id;
					oldData.order_branch = this.order_branch;
					oldData.order_sequential = this.order_sequential;
					oldData.order_client = this.order_client;
					oldData.order_status = this.order_status;
					oldData.order_date = this.order_date;
					oldData.order_discount = this.order_discount;
					oldData.order_price = this.order_price;
					oldData.Modified_Rows = this.Modified_Rows;
					// Clearing the flags after the sync means a second Update with no further
					// edits stops at the empty setClause check and returns true.
					ResetChangesFlags();
					// Both switches must be on: the outer ClsValdaren_db1.replicationActive and
					// this class's static replicationActive. The unqualified name resolves to the
					// nested field, which hides the outer one. The same SQL text, plus parameters
					// if any, is replicated.
					if (ClsValdaren_db1.replicationActive) if (replicationActive) { if (parameters.Count == 0) Replicate(sql); else Replicate(sql, parameters); }
					// Logs are added one by one after the update and replication. If one Add
					// throws, the row is already updated and oldData already synced, yet the
					// method returns false.
					foreach (ClsAudit_logs al in upd_audit_logs) 
					{
						// Application.DoEvents lets the Windows Forms message loop process pending
						// messages between log writes.
						Application.DoEvents();
						al.Add();
					}					
					return true;
				}
				catch (Exception ex)
				{
					// debugMode shows the message in a box and debugExceptionsMode rethrows. With
					// both off, the error is absorbed and false is returned.
					if(debugMode)
						MessageBox.Show(ex.Message);
					if(debugExceptionsMode)
						throw ex;
				}
				// Reached only from the catch, when the exception was not rethrown.
				return false;
			}

			/// <summary>
			/// UpdateSqlCommands - Update command is generated and added to the transactions
			/// </summary>
			/// <param name="transactions">ArrayList of committed sql transactions</param>
			/// <param name="parameters">ArrayList of committed sql parameters</param>
			/// <returns>false in case of error in processing</returns>
			public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{
				// Builds the same UPDATE as Update but executes nothing. The statement goes onto
				// the caller's transactions list and its parameter list onto parameters, one entry
				// each, so both lists stay index-aligned.
				string sql = "UPDATE [triggered_order] SET ";

				try
				{
					string setClause = "";

					ClsAudit_actions audit_action = null;
					ClsAudit_logs audit_log = null;
					ArrayList upd_audit_logs = new ArrayList();
					long log_rec_id = 0;
					SqlParameter par;
					// sqlParameters belongs to this one command. It is added to the shared
					// parameters list as a single entry, even when empty, so it stays paired with
					// the statement at the same index.
					ArrayList sqlParameters = new ArrayList();

					// Change detection, SET text and audit log selection match Update column by
					// column.
					if (order_id_changed)
					{
					   setClause += "order_id=N'" + df_order_id.ToString() + "',";
					   if (audit)
					   {
						   if (audit_triggered_order)
						   {
							   if (audit_order_id)
							   {
								   audit_action = new ClsAudit_actions();
								   audit_action.GetRecord("act_table_name='triggered_order' AND act_column_name='order_id'", out audit_action);
								   audit_log = new ClsAudit_logs();
								   audit_log.log_act_key = audit_action.act_key;
								   if(df_order_id.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
								   else
								   {
									   if(oldData.order_id.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									   else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
								   }
								   audit_log.log_new_value = order_id.ToString();
								   audit_log.log_user_id = auditUserId;
								   audit_log.log_rec_id = log_rec_id;
								   audit_log.log_time =  DateTime.Now;
								   upd_audit_logs.Add(audit_log);
							   }
						   }
					   }
					}
					if (order_branch_changed)
					{
					   setClause += "order_branch=N'" + df_order_branch.ToString() + "',";
					   if (audit)
					   {
						   if (audit_triggered_order)
						   {
							   if (audit_order_branch)
							   {
								   audit_action = new ClsAudit_actions();
								   audit_action.GetRecord("act_table_name='triggered_order' AND act_column_name='order_branch'", out audit_action);
								   audit_log = new ClsAudit_logs();
								   audit_log.log_act_key = audit_action.act_key;
								   if(df_order_branch.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
								   else
								   {
									   if(oldData.order_branch.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									   else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
								   }
								   audit_log.log_new_value = order_branch.ToString();
								   audit_log.log_user_id = auditUserId;
								   audit_log.log_rec_id = log_rec_id;
								   audit_log.log_time =  DateTime.Now;
								   upd_audit_logs.Add(audit_log);
							   }
						   }
					   }
					}
					if (order_sequential_changed)
					{
					   setClause += "order_sequential=N'" + df_order_sequential.ToString() + "',";
					   if (audit)
					   {
						   if (audit_triggered_order)
						   {
							   if (audit_order_sequential)
							   {
								   audit_action = new ClsAudit_actions();
								   audit_action.GetRecord("act_table_name='triggered_order' AND act_column_name='order_sequential'", out audit_action);
								   audit_log = new ClsAudit_logs();
								   audit_log.log_act_key = audit_action.act_key;
								   if(df_order_sequential.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
								   else
								   {
									   if(oldData.order_sequential.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									   else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
								   }
								   audit_log.log_new_value = order_sequential.ToString();
								   audit_log.log_user_id = auditUserId;
								   audit_log.log_rec_id = log_rec_id;
								   audit_log.log_time =  DateTime.Now;
								   upd_audit_logs.Add(audit_log);
							   }
						   }
					   }
					}
					if (order_client_changed)
					{
					   setClause += "order_client=N'" + df_order_client.ToString() + "',";
					   if (audit)
					   {
						   if (audit_triggered_order)
						   {
							   if (audit_order_client)
							   {
								   audit_action = new ClsAudit_actions();
								   audit_action.GetRecord("act_table_name='triggered_order' AND act_column_name='order_client'", out audit_action);
								   audit_log = new ClsAudit_logs();
								   audit_log.log_act_key = audit_action.act_key;
								   if(df_order_client.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
								   else
								   {
									   if(oldData.order_client.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									   else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
								   }
								   audit_log.log_new_value = order_client.ToString();
								   audit_log.log_user_id = auditUserId;
								   audit_log.log_rec_id = log_rec_id;
								   audit_log.log_time =  DateTime.Now;
								   upd_audit_logs.Add(audit_log);
							   }
						   }
					   }
					}
					if (order_status_changed)
					{
					   setClause += "order_status=N'" + df_order_status.ToString() + "',";
					   if (audit)
					   {
						   if (audit_triggered_order)
						   {
							   if (audit_order_status)
							   {
								   audit_action = new ClsAudit_actions();
								   audit_action.GetRecord("act_table_name='triggered_order' AND act_column_name='order_status'", out audit_action);
								   audit_log = new ClsAudit_logs();
								   audit_log.log_act_key = audit_action.act_key;
								   if(df_order_status.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
								   else
								   {
									   if(oldData.order_status.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									   else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
								   }
								   audit_log.log_new_value = order_status.ToString();
								   audit_log.log_user_id = auditUserId;
								   audit_log.log_rec_id = log_rec_id;
								   audit_log.log_time =  DateTime.Now;
								   upd_audit_logs.Add(audit_log);
							   }
						   }
					   }
					}
					if (order_date_changed)
					{
					   setClause += "order_date=N'" + df_order_date.ToString() + "',";
					   if (audit)
					   {
						   if (audit_triggered_order)
						   {
							   if (audit_order_date)
							   {
								   audit_action = new ClsAudit_actions();
								   audit_action.GetRecord("act_table_name='triggered_order' AND act_column_name='order_date'", out audit_action);
								   audit_log = new ClsAudit_logs();
								   audit_log.log_act_key = audit_action.act_key;
								   if(df_order_date.ToString() == "1/1/0001 12:00:00 AM") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
								   else
								   {
									   if(oldData.order_date.ToString() == "1/1/0001 12:00:00 AM") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									   else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
								   }
								   audit_log.log_new_value = order_date.ToString();
								   audit_log.log_user_id = auditUserId;
								   audit_log.log_rec_id = log_rec_id;
								   audit_log.log_time =  DateTime.Now;
								   upd_audit_logs.Add(audit_log);
							   }
						   }
					   }
					}
					if (order_discount_changed)
					{
					   // As in Update, a discount going from 0 to 5 queues an Insert log, and one
					   // going to 0 queues a Delete log.
					   setClause += "order_discount=N'" + df_order_discount.ToString() + "',";
					   if (audit)
					   {
						   if (audit_triggered_order)
						   {
							   if (audit_order_discount)
							   {
								   audit_action = new ClsAudit_actions();
								   audit_action.GetRecord("act_table_name='triggered_order' AND act_column_name='order_discount'", out audit_action);
								   audit_log = new ClsAudit_logs();
								   audit_log.log_act_key = audit_action.act_key;
								   if(df_order_discount.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
								   else
								   {
									   if(oldData.order_discount.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									   else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
								   }
								   audit_log.log_new_value = order_discount.ToString();
								   audit_log.log_user_id = auditUserId;
								   audit_log.log_rec_id = log_rec_id;
								   audit_log.log_time =  DateTime.Now;
								   upd_audit_logs.Add(audit_log);
							   }
						   }
					   }
					}
					if (order_price_changed)
					{
					   setClause += "order_price=N'" + df_order_price.ToString() + "',";
					   if (audit)
					   {
						   if (audit_triggered_order)
						   {
							   if (audit_order_price)
							   {
								   audit_action = new ClsAudit_actions();
								   audit_action.GetRecord("act_table_name='triggered_order' AND act_column_name='order_price'", out audit_action);
								   audit_log = new ClsAudit_logs();
								   audit_log.log_act_key = audit_action.act_key;
								   if(df_order_price.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
								   else
								   {
									   if(oldData.order_price.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									   else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
								   }
								   audit_log.log_new_value = order_price.ToString();
								   audit_log.log_user_id = auditUserId;
								   audit_log.log_rec_id = log_rec_id;
								   audit_log.log_time =  DateTime.Now;
								   upd_audit_logs.Add(audit_log);
							   }
						   }
					   }
					}
					if (Modified_Rows_changed)
					{
					   // Modified_Rows is again the only parameterised column; null is sent as an
					   // empty string.
					   setClause += "Modified_Rows=@Modified_Rows,";
					   par = new SqlParameter("@Modified_Rows", df_Modified_Rows ?? "");
					   sqlParameters.Add(par);
					   if (audit)
					   {
						   if (audit_triggered_order)
						   {
							   if (audit_Modified_Rows)
							   {
								   audit_action = new ClsAudit_actions();
								   audit_action.GetRecord("act_table_name='triggered_order' AND act_column_name='Modified_Rows'", out audit_action);
								   audit_log = new ClsAudit_logs();
								   audit_log.log_act_key = audit_action.act_key;
								   if((df_Modified_Rows ?? "") == "") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
								   else
								   {
									   if((oldData.Modified_Rows ?? "") == "") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									   else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
								   }
								   audit_log.log_new_value = Modified_Rows ?? "";
								   audit_log.log_user_id = auditUserId;
								   audit_log.log_rec_id = log_rec_id;
								   audit_log.log_time =  DateTime.Now;
								   upd_audit_logs.Add(audit_log);
							   }
						   }
					   }
					}
					// An unchanged object adds nothing to either list and returns true.
					if (setClause == "") return true;

					sql += setClause;
					// Removes the trailing comma from the last SET pair, exactly as in Update.
					if (sql[sql.Length - 1] == ',') sql = sql.Substring(0, sql.Length - 1);

					string whereClause = " WHERE ";
					whereClause += "order_branch='" + df_order_branch.ToString() + "' AND ";
					whereClause += "order_sequential='" + df_order_sequential.ToString() + "' AND ";
                    
					// Trims the final " AND " from the two key terms, leaving a WHERE on
					// order_branch and order_sequential.
					whereClause = whereClause.Substring(0, whereClause.Length - 5);
					sql += whereClause;
                    
					// The statement and its parameter list are appended together. Nothing has run
					// yet, so a later failure when the caller executes the batch is not seen here.
					transactions.Add(sql); parameters.Add(sqlParameters);
					// oldData and the change flags are updated now, while the command is only
					// queued, so the object reports no changes even before the batch runs.
					oldData.order_id = this.order_id;
					oldData.order_branch = this.order_branch;
					oldData.order_sequential = this.order_sequential;
					oldData.order_client = this.order_client;
					oldData.order_status = this.order_status;
					oldData.order_date = this.order_date;
					oldData.order_discount = this.order_discount;
					oldData.order_price = this.order_price;
					oldData.Modified_Rows = this.Modified_Rows;
					ResetChangesFlags();
					// Replication commands are appended to the same lists after the update, so the
					// queued order is the update, then replication, then audit logs.
					if (ClsValdaren_db1.replicationActive) if (replicationActive) { if (sqlParameters.Count == 0) ReplicateSqlCommands(sql, ref transactions, ref parameters); else ReplicateSqlCommands(sql, sqlParameters, ref transactions, ref parameters); }
					foreach (ClsAudit_logs al in upd_audit_logs) 
					{
						Application.DoEvents();
						// Each audit log appends its own insert command to the shared lists
						// instead of writing immediately, keeping it in the same batch as the
						// update.
						al.AddSqlCommands(ref transactions, ref parameters);
					}					
					return true;
				}
				catch (Exception ex)
				{
					if(debugMode)
						MessageBox.Show(ex.Message);
					if(debugExceptionsMode)
						throw ex;
				}
				// Reached only when an exception was caught and not rethrown. Commands already
				// appended to the lists before the failure stay there.
				return false;
			}
			#endregion

			#region ClsTriggered_order Functions

			public static partial class Functions
			{
				/// <summary>
				/// GetRecord function searches triggered_order by condition and build the object
				/// the function is stored on triggered_order class.
				/// </summary>
				/// <param name="condition">where condition</param>
				/// <param name="triggered_order">out ClsTriggered_order (out)</param>
				/// <returns>bool</returns>
				public static bool GetRecord(string condition, out ClsTriggered_order triggered_order)
				{
					// The object is created first so the out value is always assigned. It is set
					// to null below when no row matches or an error is caught.
					triggered_order = new ClsTriggered_order();

					string sql;
					sql = "SELECT * FROM [triggered_order]";
					// condition is appended raw after WHERE, so it must be a non-empty SQL boolean
					// expression such as "order_branch=3 AND order_sequential=17".
					sql = sql + " WHERE " + condition;

					SqlEngine sqlEngine;
					SqlDataReader reader;
					
					try
					{
						// This loader opens its own SqlEngine from connectionString, while
						// GetRecords uses the shared sqlEngine.
						sqlEngine = new SqlEngine(connectionString);
						if (!sqlEngine.ReadData(sql, out reader)) throw new Exception("Error in Get function");
						// Only the first row is read, and any further matching rows are ignored.
						if (reader.Read())
						{
							// Every column is read the same way. A NULL becomes the type's
							// default; otherwise the value is converted through its text form. The
							// result is copied into oldData so the loaded object starts unchanged.
							if (!Convert.IsDBNull(reader["order_id"]))
							{
								triggered_order.order_id = Convert.ToInt64(reader["order_id"].ToString());
							}					
							else
								triggered_order.order_id = 0;
						    triggered_order.oldData.order_id = triggered_order.order_id;
							if (!Convert.IsDBNull(reader["order_branch"]))
							{
								triggered_order.order_branch = Convert.ToInt64(reader["order_branch"].ToString());
							}					
							else
								triggered_order.order_branch = 0;
						    triggered_order.oldData.order_branch = triggered_order.order_branch;
							if (!Convert.IsDBNull(reader["order_sequential"]))
							{
								triggered_order.order_sequential = Convert.ToInt64(reader["order_sequential"].ToString());
							}					
							else
								triggered_order.order_sequential = 0;
						    triggered_order.oldData.order_sequential = triggered_order.order_sequential;
							if (!Convert.IsDBNull(reader["order_client"]))
							{
								triggered_order.order_client = Convert.ToInt64(reader["order_client"].ToString());
							}					
							else
								triggered_order.order_client = 0;
						    triggered_order.oldData.order_client = triggered_order.order_client;
							if (!Convert.IsDBNull(reader["order_status"]))
							{
								// order_status is converted to Int16, unlike the Int64 id, branch,
								// sequential and client columns.
								triggered_order.order_status = Convert.ToInt16(reader["order_status"].ToString());
							}					
							else
								triggered_order.order_status = 0;
						    triggered_order.oldData.order_status = triggered_order.order_status;
							if (!Convert.IsDBNull(reader["order_date"]))
							{
								// The date travels through its current-culture text and back. A
								// NULL date becomes new DateTime(), which Update's audit test
								// treats as the cleared value.
								triggered_order.order_date = Convert.ToDateTime(reader["order_date"].ToString());
							}					
							else
								triggered_order.order_date = new DateTime();
						    triggered_order.oldData.order_date = triggered_order.order_date;
							if (!Convert.IsDBNull(reader["order_discount"]))
							{
								// Discount and price are Double values. Update later compares
								// their text against "0" to choose the audit action.
								triggered_order.order_discount = Convert.ToDouble(reader["order_discount"].ToString());
							}					
							else
								triggered_order.order_discount = 0;
						    triggered_order.oldData.order_discount = triggered_order.order_discount;
							if (!Convert.IsDBNull(reader["order_price"]))
							{
								triggered_order.order_price = Convert.ToDouble(reader["order_price"].ToString());
							}					
							else
								triggered_order.order_price = 0;
						    triggered_order.oldData.order_price = triggered_order.order_price;
							if (!Convert.IsDBNull(reader["Modified_Rows"]))
							{
								// Modified_Rows keeps NULL as null, whereas the numeric columns
								// turn NULL into 0. Update treats null and "" alike as a cleared
								// value.
								triggered_order.Modified_Rows = Convert.ToString(reader["Modified_Rows"].ToString());
							}					
							else
								triggered_order.Modified_Rows = null;
						    triggered_order.oldData.Modified_Rows = triggered_order.Modified_Rows;
							// The properties were assigned above, so ResetChangesFlags runs last
							// to clear any flags those assignments raised. Update then sends only
							// edits made after loading.
							triggered_order.ResetChangesFlags();
						}
						else
							triggered_order = null;
						// The reader is closed only on this success path, after the single row has
						// been read.
						reader.Close();
						// Returns true both when a row was found and when none matched. Callers
						// tell the two apart by checking the out value for null.
						return true;
					}
					catch (Exception ex)
					{
						if(debugMode)
							MessageBox.Show(ex.Message);
						if(debugExceptionsMode)
							throw ex;
					}
					// After a caught error that was not rethrown, the out value is reset to null
					// and false is returned.
					triggered_order = null;
					return false;
				}		
				
				/// <summary>
				/// GetRecords function searches triggered_order records by condition
				/// the function is stored on triggered_order class.
				/// </summary>
				/// <param name="condition">where condition</param>
				/// <param name="triggered_orderRecords">out ArrayList of ClsTriggered_order (out)</param>
				/// <returns>bool</returns>
				public static bool GetRecords(string condition, out ArrayList triggered_orderRecords)
				{
					// The list is created before the query, so callers get an empty list rather
					// than null when nothing matches. After a caught error, the list keeps
					// whatever rows were added before the failure.
					triggered_orderRecords = new ArrayList();

					string sql;
					sql = "SELECT * FROM [triggered_order]";
					// As in GetRecord, condition follows WHERE unchanged and must be a valid
					// non-empty SQL expression.
					sql = sql + " WHERE " + condition;

					ClsTriggered_order triggered_order;
					
					SqlDataReader reader;
					
					try
					{
						// Uses the shared sqlEngine rather than opening a new one, and turns a
						// false ReadData result into an exception for the catch below.
						if (!sqlEngine.ReadData(sql, out reader)) throw new Exception("Error in Get function");
						while (reader.Read())
						{
							// A new object is made for every row and filled with the same NULL
							// rules as GetRecord. Each list entry is therefore independent.
							triggered_order = new ClsTriggered_order();
							if (!Convert.IsDBNull(reader["order_id"]))
							{
								triggered_order.order_id = Convert.ToInt64(reader["order_id"].ToString());
							}					
							else
								triggered_order.order_id = 0;
						    triggered_order.oldData.order_id = triggered_order.order_id;
							if (!Convert.IsDBNull(reader["order_branch"]))
							{
								triggered_order.order_branch = Convert.ToInt64(reader["order_branch"].ToString());
							}					
							else
								triggered_order.order_branch = 0;
						    triggered_order.oldData.order_branch = triggered_order.order_branch;
							if (!Convert.IsDBNull(reader["order_sequential"]))
							{
								triggered_order.order_sequential = Convert.ToInt64(reader["order_sequential"].ToString());
							}					
							else
								triggered_order.order_sequential = 0;
						    triggered_order.oldData.order_sequential = triggered_order.order_sequential;
							if (!Convert.IsDBNull(reader["order_client"]))
							{
								triggered_order.order_client = Convert.ToInt64(reader["order_client"].ToString());
							}					
							else
								triggered_order.order_client = 0;
						    triggered_order.oldData.order_client = triggered_order.order_client;
							if (!Convert.IsDBNull(reader["order_status"]))
							{
								triggered_order.order_status = Convert.ToInt16(reader["order_status"].ToString());
							}					
							else
								triggered_order.order_status = 0;
						    triggered_order.oldData.order_status = triggered_order.order_status;
							if (!Convert.IsDBNull(reader["order_date"]))
							{
								triggered_order.order_date = Convert.ToDateTime(reader["order_date"].ToString());
							}					
							else
								triggered_order.order_date = new DateTime();
						    triggered_order.oldData.order_date = triggered_order.order_date;
							if (!Convert.IsDBNull(reader["order_discount"]))
							{
								triggered_order.order_discount = Convert.ToDouble(reader["order_discount"].ToString());
							}					
							else
								triggered_order.order_discount = 0;
						    triggered_order.oldData.order_discount = triggered_order.order_discount;
							if (!Convert.IsDBNull(reader["order_price"]))
							{
								triggered_order.order_price = Convert.ToDouble(reader["order_price"].ToString());
							}					
							else
								triggered_order.order_price = 0;
						    triggered_order.oldData.order_price = triggered_order.order_price;
							if (!Convert.IsDBNull(reader["Modified_Rows"]))
							{
								triggered_order.Modified_Rows = Convert.ToString(reader["Modified_Rows"].ToString());
							}					
							else
								triggered_order.Modified_Rows = null;
						    triggered_order.oldData.Modified_Rows = triggered_order.Modified_Rows;
							// Clearing the flags per row means every returned object starts with
							// no pending changes, and an immediate Update on it runs no SQL.
							triggered_order.ResetChangesFlags();
							// Rows are added in the order the reader returns them; no ORDER BY is
							// added here.
							triggered_orderRecords.Add(triggered_order);
						}
						reader.Close();
						// Returns true even for an empty result; an empty list means no row
						// matched.
						return true;
					}
					catch (Exception ex)
					{
						if(debugMode)
							MessageBox.Show(ex.Message);
						if(debugExceptionsMode)
							throw ex;
					}
					// Reached only when an exception was caught and not rethrown.
					return false;
				}
			}
			#endregion
		}
		#endregion
	}
}
