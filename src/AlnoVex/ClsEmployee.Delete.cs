/*
 * Deletes one employee row by its emp_id, either right away (Delete) or by adding the statement to
 * lists the caller holds (DeleteSqlCommands). Both methods first build a list of audit log
 * entries, one for each of the twelve employee columns whose audit flag is set together with the
 * global audit and audit_employee flags. Each entry gets the key of the audit action for that
 * column. Delete runs the SQL, resets change flags, replicates when both replication checks pass,
 * then writes the logs. DeleteSqlCommands appends the delete, replication and log commands in that
 * same order. On failure both methods return false, or show a message or rethrow depending on
 * debug flags.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.Collections;
using System.Security.Cryptography;
using AlnoVex;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32;
using System.Security.Policy;




namespace AlnoVex
{
	static public partial class ClsValdaren_db1
	{
		//ClsEmployee class for employee table
		public partial class ClsEmployee
		{
			/// <summary>
			/// Deletes the row for the current emp_id at once and returns true on success. Log
			/// entries are built first but written only after the delete succeeds, so a failed
			/// delete writes no audit entries.
			/// </summary>
			public bool Delete()
			{
				// act and log are reused by every column block below, but each block assigns new
				// objects, so every entry added to logs is a separate instance.
				ClsAudit_actions act; ClsAudit_logs log;
				//delete and log
				long rec_id = 0;
				// Holds the pending audit entries; they are inserted only after NonQueryCommand
				// reports success.
				ArrayList logs = new ArrayList();
				// Every log entry stores this emp_id as the key of the removed row.
				rec_id = emp_id;
				// Each of the twelve column blocks needs all three flags: the global audit switch,
				// the table switch audit_employee, and the column's own switch. With audit false,
				// logs stays empty and only the delete runs.
				if (audit == true)
					if (audit_employee == true)
						if (audit_emp_id == true)
						{
							act = new ClsAudit_actions();
							// GetRecord replaces act through its out parameter with the audit
							// action for this table and column; its act_key links the log entry to
							// that action.
							act.GetRecord("act_table_name='employee' AND act_column_name='emp_id'", out act);
							log = new ClsAudit_logs();
							log.log_act_key = act.act_key;
							log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							log.log_user_id = auditUserId;
							// A delete leaves no new value, so the field is set to an empty
							// string.
							log.log_new_value = "";
							// The time is taken for each entry while the list is built, before the
							// delete runs, so entries from one call can differ slightly.
							log.log_time = DateTime.Now;
							log.log_rec_id = rec_id;
							logs.Add(log);
						}
				if (audit == true)
					if (audit_employee == true)
						if (audit_emp_name == true)
						{
							act = new ClsAudit_actions();
							act.GetRecord("act_table_name='employee' AND act_column_name='emp_name'", out act);
							log = new ClsAudit_logs();
							log.log_act_key = act.act_key;
							log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							log.log_user_id = auditUserId;
							log.log_new_value = "";
							log.log_time = DateTime.Now;
							log.log_rec_id = rec_id;
							logs.Add(log);
						}
				if (audit == true)
					if (audit_employee == true)
						if (audit_emp_title == true)
						{
							act = new ClsAudit_actions();
							act.GetRecord("act_table_name='employee' AND act_column_name='emp_title'", out act);
							log = new ClsAudit_logs();
							log.log_act_key = act.act_key;
							log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							log.log_user_id = auditUserId;
							log.log_new_value = "";
							log.log_time = DateTime.Now;
							log.log_rec_id = rec_id;
							logs.Add(log);
						}
				if (audit == true)
					if (audit_employee == true)
						if (audit_emp_login == true)
						{
							act = new ClsAudit_actions();
							act.GetRecord("act_table_name='employee' AND act_column_name='emp_login'", out act);
							log = new ClsAudit_logs();
							log.log_act_key = act.act_key;
							log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							log.log_user_id = auditUserId;
							log.log_new_value = "";
							log.log_time = DateTime.Now;
							log.log_rec_id = rec_id;
							logs.Add(log);
						}
				if (audit == true)
					if (audit_employee == true)
						if (audit_emp_pwd == true)
						{
							act = new ClsAudit_actions();
							act.GetRecord("act_table_name='employee' AND act_column_name='emp_pwd'", out act);
							log = new ClsAudit_logs();
							log.log_act_key = act.act_key;
							log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							log.log_user_id = auditUserId;
							log.log_new_value = "";
							log.log_time = DateTime.Now;
							log.log_rec_id = rec_id;
							logs.Add(log);
						}
				if (audit == true)
					if (audit_employee == true)
						if (audit_emp_homePhone == true)
						{
							act = new ClsAudit_actions();
							act.GetRecord("act_table_name='employee' AND act_column_name='emp_homePhone'", out act);
							log = new ClsAudit_logs();
							log.log_act_key = act.act_key;
							log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							log.log_user_id = auditUserId;
							log.log_new_value = "";
							log.log_time = DateTime.Now;
							log.log_rec_id = rec_id;
							logs.Add(log);
						}
				if (audit == true)
					if (audit_employee == true)
						if (audit_emp_mobile == true)
						{
							act = new ClsAudit_actions();
							act.GetRecord("act_table_name='employee' AND act_column_name='emp_mobile'", out act);
							log = new ClsAudit_logs();
							log.log_act_key = act.act_key;
							log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							log.log_user_id = auditUserId;
							log.log_new_value = "";
							log.log_time = DateTime.Now;
							log.log_rec_id = rec_id;
							logs.Add(log);
						}
				if (audit == true)
					if (audit_employee == true)
						if (audit_emp_address == true)
						{
							act = new ClsAudit_actions();
							act.GetRecord("act_table_name='employee' AND act_column_name='emp_address'", out act);
							log = new ClsAudit_logs();
							log.log_act_key = act.act_key;
							log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							log.log_user_id = auditUserId;
							log.log_new_value = "";
							log.log_time = DateTime.Now;
							log.log_rec_id = rec_id;
							logs.Add(log);
						}
				if (audit == true)
					if (audit_employee == true)
						if (audit_emp_email == true)
						{
							act = new ClsAudit_actions();
							act.GetRecord("act_table_name='employee' AND act_column_name='emp_email'", out act);
							log = new ClsAudit_logs();
							log.log_act_key = act.act_key;
							log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							log.log_user_id = auditUserId;
							log.log_new_value = "";
							log.log_time = DateTime.Now;
							log.log_rec_id = rec_id;
							logs.Add(log);
						}
				if (audit == true)
					if (audit_employee == true)
						if (audit_emp_worksin == true)
						{
							act = new ClsAudit_actions();
							act.GetRecord("act_table_name='employee' AND act_column_name='emp_worksin'", out act);
							log = new ClsAudit_logs();
							log.log_act_key = act.act_key;
							log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							log.log_user_id = auditUserId;
							log.log_new_value = "";
							log.log_time = DateTime.Now;
							log.log_rec_id = rec_id;
							logs.Add(log);
						}
				if (audit == true)
					if (audit_employee == true)
						if (audit_emp_birthdate == true)
						{
							act = new ClsAudit_actions();
							act.GetRecord("act_table_name='employee' AND act_column_name='emp_birthdate'", out act);
							log = new ClsAudit_logs();
							log.log_act_key = act.act_key;
							log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							log.log_user_id = auditUserId;
							log.log_new_value = "";
							log.log_time = DateTime.Now;
							log.log_rec_id = rec_id;
							logs.Add(log);
						}
				if (audit == true)
					if (audit_employee == true)
						if (audit_emp_image == true)
						{
							act = new ClsAudit_actions();
							act.GetRecord("act_table_name='employee' AND act_column_name='emp_image'", out act);
							log = new ClsAudit_logs();
							log.log_act_key = act.act_key;
							log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							log.log_user_id = auditUserId;
							log.log_new_value = "";
							log.log_time = DateTime.Now;
							log.log_rec_id = rec_id;
							logs.Add(log);
						}
				// The condition is built with a trailing " AND ", and the next line trims those 5
				// characters; for emp_id 42 the result is DELETE FROM [employee] WHERE
				// emp_id='42'.
				string sql = "DELETE FROM [employee] WHERE" + " emp_id='" + emp_id.ToString() + "' AND ";
				sql = sql.Substring(0, sql.Length - 5);
				try
				{
					// A false result is turned into an exception so it takes the same catch path
					// as a thrown error; change-flag reset, replication and logging are then
					// skipped.
					if (sqlEngine.NonQueryCommand(sql) == false) { throw new Exception("Error in Delete function"); };
					// Runs only after the delete has succeeded, clearing the change tracking for
					// this object.
					ResetChangesFlags();
					// Replication needs both checks to be true and is passed the same delete text
					// that was just run.
					if (ClsValdaren_db1.replicationActive == true) if (replicationActive == true) Replicate(sql);
					foreach (ClsAudit_logs log1 in logs)
					{
						// Lets Windows Forms handle pending messages between log inserts, so the
						// interface keeps responding while many entries are written.
						System.Windows.Forms.Application.DoEvents();
						// Entries are added in the order they were built; an exception here also
						// reaches the catch below, which then returns false although the row has
						// already been deleted.
						log1.Add();
					}
					return true;
				}
				catch (Exception ex)
				{
					// With debugMode on, the error text is shown in a message box; with
					// debugExceptionsMode on, the exception is rethrown instead of returning
					// false.
					if (debugMode == true) MessageBox.Show(ex.Message);
					if (debugExceptionsMode == true) throw ex;
					return false;
				}
			}
			/// <summary>
			/// Builds the same delete but only queues it: transactions receives SQL strings and
			/// parameters receives a matching parameter list for each one, so the caller can run
			/// them later as one batch. Nothing is changed in the database by this method itself.
			/// </summary>
			public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{
				ClsAudit_actions act; ClsAudit_logs log;
				//delete and log
				long rec_id = 0;
				// Collects the audit entries; each one is later turned into queued commands rather
				// than inserted now.
				ArrayList logs = new ArrayList();
				rec_id = emp_id;
				// Uses the same three-level flag test as Delete, so the same set of columns is
				// audited.
				if (audit == true)
					if (audit_employee == true)
						if (audit_emp_id == true)
						{
							act = new ClsAudit_actions();
							// The action lookup runs now, while the list is built, not when the
							// queued commands are later executed.
							act.GetRecord("act_table_name='employee' AND act_column_name='emp_id'", out act);
							log = new ClsAudit_logs();
							log.log_act_key = act.act_key;
							log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							log.log_user_id = auditUserId;
							log.log_new_value = "";
							// Records when the commands were queued, not when the caller runs the
							// batch.
							log.log_time = DateTime.Now;
							log.log_rec_id = rec_id;
							logs.Add(log);
						}
				if (audit == true)
					if (audit_employee == true)
						if (audit_emp_name == true)
						{
							act = new ClsAudit_actions();
							act.GetRecord("act_table_name='employee' AND act_column_name='emp_name'", out act);
							log = new ClsAudit_logs();
							log.log_act_key = act.act_key;
							log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							log.log_user_id = auditUserId;
							log.log_new_value = "";
							log.log_time = DateTime.Now;
							log.log_rec_id = rec_id;
							logs.Add(log);
						}
				if (audit == true)
					if (audit_employee == true)
						if (audit_emp_title == true)
						{
							act = new ClsAudit_actions();
							act.GetRecord("act_table_name='employee' AND act_column_name='emp_title'", out act);
							log = new ClsAudit_logs();
							log.log_act_key = act.act_key;
							log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							log.log_user_id = auditUserId;
							log.log_new_value = "";
							log.log_time = DateTime.Now;
							log.log_rec_id = rec_id;
							logs.Add(log);
						}
				if (audit == true)
					if (audit_employee == true)
						if (audit_emp_login == true)
						{
							act = new ClsAudit_actions();
							act.GetRecord("act_table_name='employee' AND act_column_name='emp_login'", out act);
							log = new ClsAudit_logs();
							log.log_act_key = act.act_key;
							log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							log.log_user_id = auditUserId;
							log.log_new_value = "";
							log.log_time = DateTime.Now;
							log.log_rec_id = rec_id;
							logs.Add(log);
						}
				if (audit == true)
					if (audit_employee == true)
						if (audit_emp_pwd == true)
						{
							act = new ClsAudit_actions();
							act.GetRecord("act_table_name='employee' AND act_column_name='emp_pwd'", out act);
							log = new ClsAudit_logs();
							log.log_act_key = act.act_key;
							log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							log.log_user_id = auditUserId;
							log.log_new_value = "";
							log.log_time = DateTime.Now;
							log.log_rec_id = rec_id;
							logs.Add(log);
						}
				if (audit == true)
					if (audit_employee == true)
						if (audit_emp_homePhone == true)
						{
							act = new ClsAudit_actions();
							act.GetRecord("act_table_name='employee' AND act_column_name='emp_homePhone'", out act);
							log = new ClsAudit_logs();
							log.log_act_key = act.act_key;
							log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							log.log_user_id = auditUserId;
							log.log_new_value = "";
							log.log_time = DateTime.Now;
							log.log_rec_id = rec_id;
							logs.Add(log);
						}
				if (audit == true)
					if (audit_employee == true)
						if (audit_emp_mobile == true)
						{
							act = new ClsAudit_actions();
							act.GetRecord("act_table_name='employee' AND act_column_name='emp_mobile'", out act);
							log = new ClsAudit_logs();
							log.log_act_key = act.act_key;
							log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							log.log_user_id = auditUserId;
							log.log_new_value = "";
							log.log_time = DateTime.Now;
							log.log_rec_id = rec_id;
							logs.Add(log);
						}
				if (audit == true)
					if (audit_employee == true)
						if (audit_emp_address == true)
						{
							act = new ClsAudit_actions();
							act.GetRecord("act_table_name='employee' AND act_column_name='emp_address'", out act);
							log = new ClsAudit_logs();
							log.log_act_key = act.act_key;
							log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							log.log_user_id = auditUserId;
							log.log_new_value = "";
							log.log_time = DateTime.Now;
							log.log_rec_id = rec_id;
							logs.Add(log);
						}
				if (audit == true)
					if (audit_employee == true)
						if (audit_emp_email == true)
						{
							act = new ClsAudit_actions();
							act.GetRecord("act_table_name='employee' AND act_column_name='emp_email'", out act);
							log = new ClsAudit_logs();
							log.log_act_key = act.act_key;
							log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							log.log_user_id = auditUserId;
							log.log_new_value = "";
							log.log_time = DateTime.Now;
							log.log_rec_id = rec_id;
							logs.Add(log);
						}
				if (audit == true)
					if (audit_employee == true)
						if (audit_emp_worksin == true)
						{
							act = new ClsAudit_actions();
							act.GetRecord("act_table_name='employee' AND act_column_name='emp_worksin'", out act);
							log = new ClsAudit_logs();
							log.log_act_key = act.act_key;
							log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							log.log_user_id = auditUserId;
							log.log_new_value = "";
							log.log_time = DateTime.Now;
							log.log_rec_id = rec_id;
							logs.Add(log);
						}
				if (audit == true)
					if (audit_employee == true)
						if (audit_emp_birthdate == true)
						{
							act = new ClsAudit_actions();
							act.GetRecord("act_table_name='employee' AND act_column_name='emp_birthdate'", out act);
							log = new ClsAudit_logs();
							log.log_act_key = act.act_key;
							log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							log.log_user_id = auditUserId;
							log.log_new_value = "";
							log.log_time = DateTime.Now;
							log.log_rec_id = rec_id;
							logs.Add(log);
						}
				if (audit == true)
					if (audit_employee == true)
						if (audit_emp_image == true)
						{
							act = new ClsAudit_actions();
							act.GetRecord("act_table_name='employee' AND act_column_name='emp_image'", out act);
							log = new ClsAudit_logs();
							log.log_act_key = act.act_key;
							log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							log.log_user_id = auditUserId;
							log.log_new_value = "";
							log.log_time = DateTime.Now;
							log.log_rec_id = rec_id;
							logs.Add(log);
						}
				// Same trimming as in Delete: the 5-character " AND " suffix is removed, leaving a
				// single emp_id condition.
				string sql = "DELETE FROM [employee] WHERE" + " emp_id='" + emp_id.ToString() + "' AND ";
				sql = sql.Substring(0, sql.Length - 5);
				try
				{
					// The statement and its empty parameter list are added together so both lists
					// keep the same index for this command; the text has no placeholders, so no
					// parameters are needed.
					transactions.Add(sql);
					parameters.Add(new ArrayList());
					// Replication commands are appended directly after the delete, so in order of
					// execution they follow it.
					if (ClsValdaren_db1.replicationActive == true) if (replicationActive == true) ReplicateSqlCommands(sql, ref transactions, ref parameters);
					foreach (ClsAudit_logs log1 in logs)
					{
						// Each log appends its insert commands after the delete and replication
						// commands, so running the lists in order writes the audit trail after the
						// row is removed.
						log1.AddSqlCommands(ref transactions, ref parameters);
					}
					// True here means only that the commands were queued; whether the delete takes
					// effect depends on the caller running the lists.
					return true;
				}
				catch (Exception ex)
				{
					// Same debug handling as Delete: show the message, rethrow, or return false.
					if (debugMode == true) MessageBox.Show(ex.Message);
					if (debugExceptionsMode == true) throw ex;
					return false;
				}
			}
		}
	}
}
