/*
 * Saves one employee row by building an UPDATE statement that covers only the columns whose change
 * flags are set. Text columns are sent as SqlParameters; key, numeric, reference and date columns
 * are written into the SQL text as literals. For each changed column, an audit entry is built when
 * the instance flag, the table flag and the column flag all allow it. Each entry is classified as
 * Delete, Insert or Update by comparing the new value with the oldData snapshot. After that, the
 * snapshot is refreshed, the change flags are cleared, replication may run, and the queued audit
 * entries are written. Update runs the statement at once through sqlEngine, while
 * UpdateSqlCommands only appends the statement, replication and audit commands to lists supplied
 * by the caller.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Runtime;
using System.Data.SqlClient;
using System.Data.Common;
using System.Net.Sockets;
using System.Windows.Forms;
using GenericDBEngine;
using AlnoVex;

namespace AlnoVex
{
	public static partial class ClsValdaren_db1
	{

		/// <summary>
		/// Class for table:employee
		/// </summary> 
		public partial class ClsEmployee
		{

		/// <summary>
		/// Table-level audit switch for employee. A column change is logged only when the instance
		/// flag audit, this flag and the matching per-column audit_ flag are all true, so setting
		/// this false stops auditing for the whole table in both save methods without touching any
		/// column setting.
		/// </summary>
		public static bool audit_employee = true;

		/// <summary>
		/// Table-level replication switch. Both save methods replicate only when this field and
		/// ClsValdaren_db1.replicationActive are both true, so either one can turn replication off
		/// for employee.
		/// </summary>
		public static bool replicationActive = true;
		
		/// <summary>
		/// Column names of the employee table as plain strings, each getter returning exactly its
		/// own name, so callers can build filters and column lists without retyping the text.
		/// </summary>
		public static class Column_Names
		{

			public static string emp_id { get { return "emp_id"; } }

			public static string emp_name { get { return "emp_name"; } }

			public static string emp_title { get { return "emp_title"; } }

			public static string emp_login { get { return "emp_login"; } }

			public static string emp_pwd { get { return "emp_pwd"; } }

			public static string emp_homePhone { get { return "emp_homePhone"; } }

			public static string emp_mobile { get { return "emp_mobile"; } }

			public static string emp_address { get { return "emp_address"; } }

			public static string emp_email { get { return "emp_email"; } }

			public static string emp_worksin { get { return "emp_worksin"; } }

			public static string emp_birthdate { get { return "emp_birthdate"; } }

			public static string emp_image { get { return "emp_image"; } }
		}


		/// <summary>
		/// Snapshot of the values as last saved. The audit blocks compare new values against it to
		/// choose Insert versus Update, and each successful save overwrites every field. The
		/// initial 0 for emp_id and emp_title matches the "0" tests below, so the first save of
		/// those columns is logged as Insert.
		/// </summary>
		private class OldData
		{
			
				public long emp_id = 0;
		
				public string emp_name = null;
		
				public int emp_title = 0;
		
				public string emp_login = null;
		
				public string emp_pwd = null;
		
				public string emp_homePhone = null;
		
				public string emp_mobile = null;
		
				public string emp_address = null;
		
				public string emp_email = null;
		
				/// <summary>
				/// A null long? prints as an empty string, not "0". The old-value test for this
				/// column therefore does not treat null as empty, and the change is logged as
				/// Update rather than Insert.
				/// </summary>
				public long? emp_worksin = null;
		
				/// <summary>
				/// Compared with object.Equals against DateTime.MinValue. A null here boxes to
				/// null, which does not equal MinValue, so only an explicit MinValue counts as an
				/// empty old date.
				/// </summary>
				public DateTime? emp_birthdate = null;
		
				public long? emp_image = null;
		
		}


		/// <summary>
		/// Saves the changed columns immediately. It builds the SET list from the change flags,
		/// runs it through sqlEngine, refreshes oldData, clears the flags, replicates, then writes
		/// the collected audit entries. It returns true when nothing changed or every step
		/// succeeded; any exception gives false unless debugExceptionsMode rethrows it.
		/// </summary>
		public bool Update ()
		{

			string UpdateCommand = "UPDATE [employee] SET ";

			ClsAudit_actions ClsAudit_actionsObj;
			ClsAudit_logs ClsAudit_logsObj;
			// Audit entries are collected here and written only after the UPDATE and replication
			// have run without an exception. If the statement fails, no audit rows are added.
			ArrayList auditLogs = new ArrayList ();

			// Record key used as log_rec_id in every audit entry. It is read from df_emp_id once,
			// before the statement is built.
			long tableKey=0;

			SqlParameter param;
			// Holds SqlParameters for the text columns only. Its count later decides which
			// NonQueryCommand overload runs.
			ArrayList parameters = new ArrayList ();

			tableKey = this.df_emp_id;		

			try 
			{

				// Accumulates "column=value," fragments in column order. It stays empty when no
				// change flag is set, which ends the method early below.
				string updCommand = "";
	
				// The key is written as an N'...' literal rather than a parameter; for example, 42
				// becomes "emp_id=N'42',".
				if (emp_id_changed) 	{ 
							updCommand += "emp_id=N'" + df_emp_id.ToString () + "',";

							//Audit
							if ( (audit) && (audit_employee) )
							{
								// Column-level audit flag, checked only after the instance and
								// table flags have passed.
								if ( audit_emp_id )
								{
									ClsAudit_actionsObj = new ClsAudit_actions ();
									// Looks up the audit action row for this table and column pair
									// by filter text. Its act_key links the log entry to that
									// action.
									ClsAudit_actionsObj.GetRecord ("act_table_name=\'employee\' AND act_column_name=\'emp_id\'", out ClsAudit_actionsObj);

									ClsAudit_logsObj = new ClsAudit_logs ();
									ClsAudit_logsObj.log_act_key=ClsAudit_actionsObj.act_key;

									// A new value of "0" means Delete. Otherwise an old value of
									// "0" means Insert, and anything else means Update. For
									// example, old 0 and new 7 gives Insert, old 7 and new 9 gives
									// Update, and new 0 gives Delete.
									if ( df_emp_id.ToString ()=="0" )
									{ ClsAudit_logsObj.log_act_type = ClsAudit_actions.Action_Types.Delete; }
									else
									{
										if ( oldData.emp_id.ToString ()=="0" ) ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Insert;
										else ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Update;
									}

									// The logged value is read from emp_id, while the SQL text
									// above uses df_emp_id.
									ClsAudit_logsObj.log_new_value = emp_id.ToString ();
									ClsAudit_logsObj.log_user_id = auditUserId;
									ClsAudit_logsObj.log_rec_id = tableKey;
									// The timestamp is taken when the entry is built, before the
									// UPDATE runs, not when the row is written.
									ClsAudit_logsObj.log_time = DateTime.Now;
							
									auditLogs.Add (ClsAudit_logsObj);
								}
							}
							
							}
					
				if (emp_name_changed) 	{ 
							// Text columns are bound as named parameters. A null value is sent as
							// an empty string, so clearing a text field stores "" rather than
							// NULL.
							updCommand += "emp_name=@emp_name,";
							param = new SqlParameter ("@emp_name", df_emp_name ?? "");
							parameters.Add (param);

							//Audit
							if ( (audit) && (audit_employee) )
							{
								if ( audit_emp_name )
								{
									ClsAudit_actionsObj = new ClsAudit_actions ();
									ClsAudit_actionsObj.GetRecord ("act_table_name=\'employee\' AND act_column_name=\'emp_name\'", out ClsAudit_actionsObj);

									ClsAudit_logsObj = new ClsAudit_logs ();
									ClsAudit_logsObj.log_act_key=ClsAudit_actionsObj.act_key;

									// The ?? "" makes null and "" both count as empty. For
									// example, old null and new "abc" gives Insert, old "abc" and
									// new "" gives Delete, and old "abc" and new "abd" gives
									// Update.
									if ( (df_emp_name ?? "")=="" )
									{ ClsAudit_logsObj.log_act_type = ClsAudit_actions.Action_Types.Delete; }
									else
									{
										if ( (oldData.emp_name ?? "")=="" ) ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Insert;
										else ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Update;
									}

									ClsAudit_logsObj.log_new_value = emp_name ?? "";
									ClsAudit_logsObj.log_user_id = auditUserId;
									ClsAudit_logsObj.log_rec_id = tableKey;
									ClsAudit_logsObj.log_time = DateTime.Now;
							
									auditLogs.Add (ClsAudit_logsObj);
								}
							}
							
							}
					
				if (emp_title_changed) 	{ 
							// Numeric column written as a literal like the key, so it adds nothing
							// to parameters. If only literal columns change, the parameterless
							// overload runs.
							updCommand += "emp_title=N'" + df_emp_title.ToString () + "',";

							//Audit
							if ( (audit) && (audit_employee) )
							{
								if ( audit_emp_title )
								{
									ClsAudit_actionsObj = new ClsAudit_actions ();
									ClsAudit_actionsObj.GetRecord ("act_table_name=\'employee\' AND act_column_name=\'emp_title\'", out ClsAudit_actionsObj);

									ClsAudit_logsObj = new ClsAudit_logs ();
									ClsAudit_logsObj.log_act_key=ClsAudit_actionsObj.act_key;

									// Same zero rule as the key: a new title of 0 is logged as
									// Delete, and a change from 0 is logged as Insert.
									if ( df_emp_title.ToString ()=="0" )
									{ ClsAudit_logsObj.log_act_type = ClsAudit_actions.Action_Types.Delete; }
									else
									{
										if ( oldData.emp_title.ToString ()=="0" ) ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Insert;
										else ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Update;
									}

									ClsAudit_logsObj.log_new_value = emp_title.ToString ();
									ClsAudit_logsObj.log_user_id = auditUserId;
									ClsAudit_logsObj.log_rec_id = tableKey;
									ClsAudit_logsObj.log_time = DateTime.Now;
							
									auditLogs.Add (ClsAudit_logsObj);
								}
							}
							
							}
					
				if (emp_login_changed) 	{ 
							updCommand += "emp_login=@emp_login,";
							param = new SqlParameter ("@emp_login", df_emp_login ?? "");
							parameters.Add (param);

							//Audit
							if ( (audit) && (audit_employee) )
							{
								if ( audit_emp_login )
								{
									ClsAudit_actionsObj = new ClsAudit_actions ();
									ClsAudit_actionsObj.GetRecord ("act_table_name=\'employee\' AND act_column_name=\'emp_login\'", out ClsAudit_actionsObj);

									ClsAudit_logsObj = new ClsAudit_logs ();
									ClsAudit_logsObj.log_act_key=ClsAudit_actionsObj.act_key;

									// Empty is decided by comparing the ToString() text with "",
									// so only an empty string counts as a cleared login.
									if ( df_emp_login.ToString ()=="" )
									{ ClsAudit_logsObj.log_act_type = ClsAudit_actions.Action_Types.Delete; }
									else
									{
										if ( oldData.emp_login.ToString ()=="" ) ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Insert;
										else ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Update;
									}

									ClsAudit_logsObj.log_new_value = emp_login.ToString ();
									ClsAudit_logsObj.log_user_id = auditUserId;
									ClsAudit_logsObj.log_rec_id = tableKey;
									ClsAudit_logsObj.log_time = DateTime.Now;
							
									auditLogs.Add (ClsAudit_logsObj);
								}
							}
							
							}
					
				if (emp_pwd_changed) 	{ 
							updCommand += "emp_pwd=@emp_pwd,";
							// The parameter carries the real password value. Only the audit text
							// below is masked.
							param = new SqlParameter ("@emp_pwd", df_emp_pwd ?? "");
							parameters.Add (param);

							//Audit
							if ( (audit) && (audit_employee) )
							{
								if ( audit_emp_pwd )
								{
									ClsAudit_actionsObj = new ClsAudit_actions ();
									ClsAudit_actionsObj.GetRecord ("act_table_name=\'employee\' AND act_column_name=\'emp_pwd\'", out ClsAudit_actionsObj);

									ClsAudit_logsObj = new ClsAudit_logs ();
									ClsAudit_logsObj.log_act_key=ClsAudit_actionsObj.act_key;

									if ( df_emp_pwd.ToString ()=="" )
									{ ClsAudit_logsObj.log_act_type = ClsAudit_actions.Action_Types.Delete; }
									else
									{
										if ( oldData.emp_pwd.ToString ()=="" ) ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Insert;
										else ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Update;
									}

									// The audit row never holds the password: a fixed mask
									// replaces the value whatever its length. The Delete, Insert
									// or Update choice above is still made from the real old and
									// new values.
									ClsAudit_logsObj.log_new_value = "********";
									ClsAudit_logsObj.log_user_id = auditUserId;
									ClsAudit_logsObj.log_rec_id = tableKey;
									ClsAudit_logsObj.log_time = DateTime.Now;
							
									auditLogs.Add (ClsAudit_logsObj);
								}
							}
							
							}
					
				if (emp_homePhone_changed) 	{ 
							updCommand += "emp_homePhone=@emp_homePhone,";
							// Bound as a parameter like the other text columns, with null sent as
							// "".
							param = new SqlParameter ("@emp_homePhone", df_emp_homePhone ?? "");
							parameters.Add (param);

							//Audit
							if ( (audit) && (audit_employee) )
							{
								if ( audit_emp_homePhone )
								{
									ClsAudit_actionsObj = new ClsAudit_actions ();
									ClsAudit_actionsObj.GetRecord ("act_table_name=\'employee\' AND act_column_name=\'emp_homePhone\'", out ClsAudit_actionsObj);

									ClsAudit_logsObj = new ClsAudit_logs ();
									ClsAudit_logsObj.log_act_key=ClsAudit_actionsObj.act_key;

									if ( df_emp_homePhone.ToString ()=="" )
									{ ClsAudit_logsObj.log_act_type = ClsAudit_actions.Action_Types.Delete; }
									else
									{
										if ( oldData.emp_homePhone.ToString ()=="" ) ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Insert;
										else ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Update;
									}

									// Logged from emp_homePhone, while the parameter above carries
									// df_emp_homePhone.
									ClsAudit_logsObj.log_new_value = emp_homePhone.ToString ();
									ClsAudit_logsObj.log_user_id = auditUserId;
									ClsAudit_logsObj.log_rec_id = tableKey;
									ClsAudit_logsObj.log_time = DateTime.Now;
							
									auditLogs.Add (ClsAudit_logsObj);
								}
							}
							
							}
					
				if (emp_mobile_changed) 	{ 
							updCommand += "emp_mobile=@emp_mobile,";
							// Same pattern as the other text columns: fragment, parameter, then an
							// optional audit entry.
							param = new SqlParameter ("@emp_mobile", df_emp_mobile ?? "");
							parameters.Add (param);

							//Audit
							if ( (audit) && (audit_employee) )
							{
								if ( audit_emp_mobile )
								{
									ClsAudit_actionsObj = new ClsAudit_actions ();
									ClsAudit_actionsObj.GetRecord ("act_table_name=\'employee\' AND act_column_name=\'emp_mobile\'", out ClsAudit_actionsObj);

									ClsAudit_logsObj = new ClsAudit_logs ();
									ClsAudit_logsObj.log_act_key=ClsAudit_actionsObj.act_key;

									if ( df_emp_mobile.ToString ()=="" )
									{ ClsAudit_logsObj.log_act_type = ClsAudit_actions.Action_Types.Delete; }
									else
									{
										if ( oldData.emp_mobile.ToString ()=="" ) ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Insert;
										else ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Update;
									}

									ClsAudit_logsObj.log_new_value = emp_mobile.ToString ();
									ClsAudit_logsObj.log_user_id = auditUserId;
									ClsAudit_logsObj.log_rec_id = tableKey;
									ClsAudit_logsObj.log_time = DateTime.Now;
							
									auditLogs.Add (ClsAudit_logsObj);
								}
							}
							
							}
					
				if (emp_address_changed) 	{ 
							updCommand += "emp_address=@emp_address,";
							// The address goes through a parameter, so any quotes in it do not
							// affect the SQL text.
							param = new SqlParameter ("@emp_address", df_emp_address ?? "");
							parameters.Add (param);

							//Audit
							if ( (audit) && (audit_employee) )
							{
								if ( audit_emp_address )
								{
									ClsAudit_actionsObj = new ClsAudit_actions ();
									ClsAudit_actionsObj.GetRecord ("act_table_name=\'employee\' AND act_column_name=\'emp_address\'", out ClsAudit_actionsObj);

									ClsAudit_logsObj = new ClsAudit_logs ();
									ClsAudit_logsObj.log_act_key=ClsAudit_actionsObj.act_key;

									if ( df_emp_address.ToString ()=="" )
									{ ClsAudit_logsObj.log_act_type = ClsAudit_actions.Action_Types.Delete; }
									else
									{
										if ( oldData.emp_address.ToString ()=="" ) ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Insert;
										else ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Update;
									}

									ClsAudit_logsObj.log_new_value = emp_address.ToString ();
									ClsAudit_logsObj.log_user_id = auditUserId;
									ClsAudit_logsObj.log_rec_id = tableKey;
									ClsAudit_logsObj.log_time = DateTime.Now;
							
									auditLogs.Add (ClsAudit_logsObj);
								}
							}
							
							}
					
				if (emp_email_changed) 	{ 
							updCommand += "emp_email=@emp_email,";
							// The email is parameterised and, when audited, logged in full as the
							// new value.
							param = new SqlParameter ("@emp_email", df_emp_email ?? "");
							parameters.Add (param);

							//Audit
							if ( (audit) && (audit_employee) )
							{
								if ( audit_emp_email )
								{
									ClsAudit_actionsObj = new ClsAudit_actions ();
									ClsAudit_actionsObj.GetRecord ("act_table_name=\'employee\' AND act_column_name=\'emp_email\'", out ClsAudit_actionsObj);

									ClsAudit_logsObj = new ClsAudit_logs ();
									ClsAudit_logsObj.log_act_key=ClsAudit_actionsObj.act_key;

									if ( df_emp_email.ToString ()=="" )
									{ ClsAudit_logsObj.log_act_type = ClsAudit_actions.Action_Types.Delete; }
									else
									{
										if ( oldData.emp_email.ToString ()=="" ) ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Insert;
										else ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Update;
									}

									ClsAudit_logsObj.log_new_value = emp_email.ToString ();
									ClsAudit_logsObj.log_user_id = auditUserId;
									ClsAudit_logsObj.log_rec_id = tableKey;
									ClsAudit_logsObj.log_time = DateTime.Now;
							
									auditLogs.Add (ClsAudit_logsObj);
								}
							}
							
							}
					
				if (emp_worksin_changed) 	{ 
							// Reference column written as a literal. Its audit test compares the
							// printed value with "0" to decide Delete or Insert.
							updCommand += "emp_worksin=N'" + df_emp_worksin.ToString () + "',";

							//Audit
							if ( (audit) && (audit_employee) )
							{
								if ( audit_emp_worksin )
								{
									ClsAudit_actionsObj = new ClsAudit_actions ();
									ClsAudit_actionsObj.GetRecord ("act_table_name=\'employee\' AND act_column_name=\'emp_worksin\'", out ClsAudit_actionsObj);

									ClsAudit_logsObj = new ClsAudit_logs ();
									ClsAudit_logsObj.log_act_key=ClsAudit_actionsObj.act_key;

									if ( df_emp_worksin.ToString ()=="0" )
									{ ClsAudit_logsObj.log_act_type = ClsAudit_actions.Action_Types.Delete; }
									else
									{
										// Given the long? snapshot field, an old null prints ""
										// and fails the "0" test. For example, old null and new 5
										// is logged as Update.
										if ( oldData.emp_worksin.ToString ()=="0" ) ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Insert;
										else ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Update;
									}

									ClsAudit_logsObj.log_new_value = emp_worksin.ToString ();
									ClsAudit_logsObj.log_user_id = auditUserId;
									ClsAudit_logsObj.log_rec_id = tableKey;
									ClsAudit_logsObj.log_time = DateTime.Now;
							
									auditLogs.Add (ClsAudit_logsObj);
								}
							}
							
							}
					
				if (emp_birthdate_changed) 	{ 
							// The date is formatted with the invariant culture in a fixed pattern,
							// so the SQL text does not depend on the client's regional settings.
							// For example, 17 May 1990 becomes N'1990-05-17T00:00:00.000'.
							updCommand += "emp_birthdate=N'" + string.Format (CultureInfo.InvariantCulture, "{0:yyyy-MM-ddTHH:mm:ss.fff}", df_emp_birthdate) + "',";

							//Audit
							if ( (audit) && (audit_employee) )
							{
								if ( audit_emp_birthdate )
								{
									ClsAudit_actionsObj = new ClsAudit_actions ();
									ClsAudit_actionsObj.GetRecord ("act_table_name=\'employee\' AND act_column_name=\'emp_birthdate\'", out ClsAudit_actionsObj);

									ClsAudit_logsObj = new ClsAudit_logs ();
									ClsAudit_logsObj.log_act_key=ClsAudit_actionsObj.act_key;

									// Only DateTime.MinValue counts as an empty date, either as
									// the new value (Delete) or the old value (Insert).
									if ( object.Equals (df_emp_birthdate, DateTime.MinValue) )
									{ ClsAudit_logsObj.log_act_type = ClsAudit_actions.Action_Types.Delete; }
									else
									{
										if ( object.Equals (oldData.emp_birthdate, DateTime.MinValue) ) ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Insert;
										else ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Update;
									}

									// The audit text uses emp_birthdate.ToString(), which follows
									// the current culture, unlike the invariant text sent in the
									// SQL.
									ClsAudit_logsObj.log_new_value = emp_birthdate.ToString ();
									ClsAudit_logsObj.log_user_id = auditUserId;
									ClsAudit_logsObj.log_rec_id = tableKey;
									ClsAudit_logsObj.log_time = DateTime.Now;
							
									auditLogs.Add (ClsAudit_logsObj);
								}
							}
							
							}
					
				if (emp_image_changed) 	{ 
							// Image reference written as a literal and audited with the same "0"
							// rules as emp_worksin.
							updCommand += "emp_image=N'" + df_emp_image.ToString () + "',";

							//Audit
							if ( (audit) && (audit_employee) )
							{
								if ( audit_emp_image )
								{
									ClsAudit_actionsObj = new ClsAudit_actions ();
									ClsAudit_actionsObj.GetRecord ("act_table_name=\'employee\' AND act_column_name=\'emp_image\'", out ClsAudit_actionsObj);

									ClsAudit_logsObj = new ClsAudit_logs ();
									ClsAudit_logsObj.log_act_key=ClsAudit_actionsObj.act_key;

									if ( df_emp_image.ToString ()=="0" )
									{ ClsAudit_logsObj.log_act_type = ClsAudit_actions.Action_Types.Delete; }
									else
									{
										if ( oldData.emp_image.ToString ()=="0" ) ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Insert;
										else ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Update;
									}

									ClsAudit_logsObj.log_new_value = emp_image.ToString ();
									ClsAudit_logsObj.log_user_id = auditUserId;
									ClsAudit_logsObj.log_rec_id = tableKey;
									ClsAudit_logsObj.log_time = DateTime.Now;
							
									auditLogs.Add (ClsAudit_logsObj);
								}
							}
							
							}
					
				
				// When nothing changed, the method returns true without running SQL, replication
				// or audit, and leaves oldData and the flags as they are.
				if ( updCommand == "" ) return true;

				UpdateCommand += updCommand;
				
				// Drops the trailing comma of the last fragment. For example, "SET
				// emp_name=@emp_name,emp_title=N'3'," becomes "SET
				// emp_name=@emp_name,emp_title=N'3'". updCommand is not empty here, so Length-1 is
				// a valid index.
				if ( UpdateCommand [UpdateCommand.Length-1] ==',' )
					UpdateCommand = UpdateCommand.Substring ( 0, UpdateCommand.Length-1 );

				string whereCond = " WHERE " ;

  
			// The key condition is built with a trailing " AND ", and the next line strips those
			// five characters. For example, " WHERE emp_id='42' AND " becomes " WHERE
			// emp_id='42'". The value is df_emp_id, the current key.
			whereCond += "emp_id=\'" + df_emp_id.ToString () + "\' AND ";

			whereCond = whereCond.Substring ( 0, whereCond.Length-5 );
			
			UpdateCommand += whereCond;

				// With no text columns changed, the command runs without a parameter list. A false
				// return from either call is turned into an exception so the catch block handles
				// it.
				if ( parameters.Count == 0 ) { if (!sqlEngine.NonQueryCommand ( UpdateCommand )) throw new Exception ("Error in Update function"); }
				else if(!sqlEngine.NonQueryCommand ( UpdateCommand, parameters )) throw new Exception ("Error in Update function");

				// The snapshot is refreshed only after the statement succeeded. This must follow
				// the audit blocks, which compared against the previous snapshot, so the next save
				// classifies against these values.
				oldData.emp_id = emp_id;
			oldData.emp_name =emp_name;
			oldData.emp_title = emp_title;
			oldData.emp_login =emp_login;
			oldData.emp_pwd =emp_pwd;
			oldData.emp_homePhone =emp_homePhone;
			oldData.emp_mobile =emp_mobile;
			oldData.emp_address =emp_address;
			oldData.emp_email =emp_email;
			oldData.emp_worksin = emp_worksin;
			oldData.emp_birthdate = emp_birthdate;
			oldData.emp_image = emp_image;
					
				// Clears the change flags, so calling Update again with no edits returns at the
				// empty check.
				ResetChangesFlags ();

				// Both the global and the table flag must be true. Replication receives the same
				// command text and, when present, the same parameter list.
				if ( ClsValdaren_db1.replicationActive )
				if (replicationActive)
				if ( parameters.Count==0 ) Replicate(UpdateCommand); else Replicate(UpdateCommand, parameters);
	
				// Writes the queued audit entries one by one, calling DoEvents between inserts so
				// the window message loop keeps running. An exception here reaches the catch and
				// returns false even though the UPDATE has already run.
				foreach (ClsAudit_logs ClsAudit_logsObj_item in auditLogs)
				{
					Application.DoEvents ();
					ClsAudit_logsObj_item.Add ();
				}
		
				return true;

			} 
			catch (Exception eUpdate)
			{ 
				// In debug mode the message is shown first; with debugExceptionsMode also set, it
				// is then rethrown instead of returning false.
				if ( debugMode )
					MessageBox.Show (eUpdate.Message);

				if ( debugExceptionsMode )
					throw eUpdate;

				return false;			
			}

		

		}

		 /// <summary>
		 /// Builds the same statement as Update but runs nothing. It appends the command to
		 /// transactions and its own parameter list to parameters, then appends the replication and
		 /// audit commands through the same lists. The caller executes the batch.
		 /// </summary>
		 public bool UpdateSqlCommands (ref ArrayList transactions, ref ArrayList parameters)
		{

			string UpdateCommand = "UPDATE [employee] SET ";

			ClsAudit_actions ClsAudit_actionsObj;
			ClsAudit_logs ClsAudit_logsObj;
			ArrayList auditLogs = new ArrayList ();

			long tableKey=0;

			SqlParameter param;
			// Parameters for this one statement. It is added to the caller's parameters list as a
			// single element, and it may be empty.
			ArrayList params1 = new ArrayList ();

			tableKey = this.df_emp_id;		

			try 
			{

				string updCommand = "";
	
				if (emp_id_changed) 	{ 
							// Same literal key fragment as in Update; for example, 42 becomes
							// "emp_id=N'42',".
							updCommand += "emp_id=N'" + df_emp_id.ToString () + "',";

							//Audit
							if ( (audit) && (audit_employee) )
							{
								if ( audit_emp_id )
								{
									ClsAudit_actionsObj = new ClsAudit_actions ();
									ClsAudit_actionsObj.GetRecord ("act_table_name=\'employee\' AND act_column_name=\'emp_id\'", out ClsAudit_actionsObj);

									ClsAudit_logsObj = new ClsAudit_logs ();
									ClsAudit_logsObj.log_act_key=ClsAudit_actionsObj.act_key;

									// Same rules as before: new "0" gives Delete, old "0" gives
									// Insert, and anything else gives Update.
									if ( df_emp_id.ToString ()=="0" )
									{ ClsAudit_logsObj.log_act_type = ClsAudit_actions.Action_Types.Delete; }
									else
									{
										if ( oldData.emp_id.ToString ()=="0" ) ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Insert;
										else ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Update;
									}

									ClsAudit_logsObj.log_new_value = emp_id.ToString ();
									ClsAudit_logsObj.log_user_id = auditUserId;
									ClsAudit_logsObj.log_rec_id = tableKey;
									ClsAudit_logsObj.log_time = DateTime.Now;
							
									auditLogs.Add (ClsAudit_logsObj);
								}
							}
							
							}
					
				if (emp_name_changed) 	{ 
							updCommand += "emp_name=@emp_name,";
							// Text parameters go into params1, not directly into the caller's
							// list.
							param = new SqlParameter ("@emp_name", df_emp_name ?? "");
							params1.Add (param);

							//Audit
							if ( (audit) && (audit_employee) )
							{
								if ( audit_emp_name )
								{
									ClsAudit_actionsObj = new ClsAudit_actions ();
									ClsAudit_actionsObj.GetRecord ("act_table_name=\'employee\' AND act_column_name=\'emp_name\'", out ClsAudit_actionsObj);

									ClsAudit_logsObj = new ClsAudit_logs ();
									ClsAudit_logsObj.log_act_key=ClsAudit_actionsObj.act_key;

									// Null and "" both count as empty, as in Update.
									if ( (df_emp_name ?? "")=="" )
									{ ClsAudit_logsObj.log_act_type = ClsAudit_actions.Action_Types.Delete; }
									else
									{
										if ( (oldData.emp_name ?? "")=="" ) ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Insert;
										else ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Update;
									}

									ClsAudit_logsObj.log_new_value = emp_name ?? "";
									ClsAudit_logsObj.log_user_id = auditUserId;
									ClsAudit_logsObj.log_rec_id = tableKey;
									ClsAudit_logsObj.log_time = DateTime.Now;
							
									auditLogs.Add (ClsAudit_logsObj);
								}
							}
							
							}
					
				if (emp_title_changed) 	{ 
							updCommand += "emp_title=N'" + df_emp_title.ToString () + "',";

							//Audit
							if ( (audit) && (audit_employee) )
							{
								if ( audit_emp_title )
								{
									ClsAudit_actionsObj = new ClsAudit_actions ();
									ClsAudit_actionsObj.GetRecord ("act_table_name=\'employee\' AND act_column_name=\'emp_title\'", out ClsAudit_actionsObj);

									ClsAudit_logsObj = new ClsAudit_logs ();
									ClsAudit_logsObj.log_act_key=ClsAudit_actionsObj.act_key;

									if ( df_emp_title.ToString ()=="0" )
									{ ClsAudit_logsObj.log_act_type = ClsAudit_actions.Action_Types.Delete; }
									else
									{
										if ( oldData.emp_title.ToString ()=="0" ) ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Insert;
										else ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Update;
									}

									ClsAudit_logsObj.log_new_value = emp_title.ToString ();
									ClsAudit_logsObj.log_user_id = auditUserId;
									ClsAudit_logsObj.log_rec_id = tableKey;
									ClsAudit_logsObj.log_time = DateTime.Now;
							
									auditLogs.Add (ClsAudit_logsObj);
								}
							}
							
							}
					
				if (emp_login_changed) 	{ 
							updCommand += "emp_login=@emp_login,";
							param = new SqlParameter ("@emp_login", df_emp_login ?? "");
							params1.Add (param);

							//Audit
							if ( (audit) && (audit_employee) )
							{
								if ( audit_emp_login )
								{
									ClsAudit_actionsObj = new ClsAudit_actions ();
									ClsAudit_actionsObj.GetRecord ("act_table_name=\'employee\' AND act_column_name=\'emp_login\'", out ClsAudit_actionsObj);

									ClsAudit_logsObj = new ClsAudit_logs ();
									ClsAudit_logsObj.log_act_key=ClsAudit_actionsObj.act_key;

									if ( df_emp_login.ToString ()=="" )
									{ ClsAudit_logsObj.log_act_type = ClsAudit_actions.Action_Types.Delete; }
									else
									{
										if ( oldData.emp_login.ToString ()=="" ) ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Insert;
										else ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Update;
									}

									ClsAudit_logsObj.log_new_value = emp_login.ToString ();
									ClsAudit_logsObj.log_user_id = auditUserId;
									ClsAudit_logsObj.log_rec_id = tableKey;
									ClsAudit_logsObj.log_time = DateTime.Now;
							
									auditLogs.Add (ClsAudit_logsObj);
								}
							}
							
							}
					
				if (emp_pwd_changed) 	{ 
							updCommand += "emp_pwd=@emp_pwd,";
							// The real password is bound here, while the audit entry below keeps
							// only the mask.
							param = new SqlParameter ("@emp_pwd", df_emp_pwd ?? "");
							params1.Add (param);

							//Audit
							if ( (audit) && (audit_employee) )
							{
								if ( audit_emp_pwd )
								{
									ClsAudit_actionsObj = new ClsAudit_actions ();
									ClsAudit_actionsObj.GetRecord ("act_table_name=\'employee\' AND act_column_name=\'emp_pwd\'", out ClsAudit_actionsObj);

									ClsAudit_logsObj = new ClsAudit_logs ();
									ClsAudit_logsObj.log_act_key=ClsAudit_actionsObj.act_key;

									if ( df_emp_pwd.ToString ()=="" )
									{ ClsAudit_logsObj.log_act_type = ClsAudit_actions.Action_Types.Delete; }
									else
									{
										if ( oldData.emp_pwd.ToString ()=="" ) ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Insert;
										else ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Update;
									}

									// The mask replaces the password text in the queued audit row
									// as well.
									ClsAudit_logsObj.log_new_value = "********";
									ClsAudit_logsObj.log_user_id = auditUserId;
									ClsAudit_logsObj.log_rec_id = tableKey;
									ClsAudit_logsObj.log_time = DateTime.Now;
							
									auditLogs.Add (ClsAudit_logsObj);
								}
							}
							
							}
					
				if (emp_homePhone_changed) 	{ 
							updCommand += "emp_homePhone=@emp_homePhone,";
							param = new SqlParameter ("@emp_homePhone", df_emp_homePhone ?? "");
							params1.Add (param);

							//Audit
							if ( (audit) && (audit_employee) )
							{
								if ( audit_emp_homePhone )
								{
									ClsAudit_actionsObj = new ClsAudit_actions ();
									ClsAudit_actionsObj.GetRecord ("act_table_name=\'employee\' AND act_column_name=\'emp_homePhone\'", out ClsAudit_actionsObj);

									ClsAudit_logsObj = new ClsAudit_logs ();
									ClsAudit_logsObj.log_act_key=ClsAudit_actionsObj.act_key;

									if ( df_emp_homePhone.ToString ()=="" )
									{ ClsAudit_logsObj.log_act_type = ClsAudit_actions.Action_Types.Delete; }
									else
									{
										if ( oldData.emp_homePhone.ToString ()=="" ) ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Insert;
										else ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Update;
									}

									ClsAudit_logsObj.log_new_value = emp_homePhone.ToString ();
									ClsAudit_logsObj.log_user_id = auditUserId;
									ClsAudit_logsObj.log_rec_id = tableKey;
									ClsAudit_logsObj.log_time = DateTime.Now;
							
									auditLogs.Add (ClsAudit_logsObj);
								}
							}
							
							}
					
				if (emp_mobile_changed) 	{ 
							updCommand += "emp_mobile=@emp_mobile,";
							param = new SqlParameter ("@emp_mobile", df_emp_mobile ?? "");
							params1.Add (param);

							//Audit
							if ( (audit) && (audit_employee) )
							{
								if ( audit_emp_mobile )
								{
									ClsAudit_actionsObj = new ClsAudit_actions ();
									ClsAudit_actionsObj.GetRecord ("act_table_name=\'employee\' AND act_column_name=\'emp_mobile\'", out ClsAudit_actionsObj);

									ClsAudit_logsObj = new ClsAudit_logs ();
									ClsAudit_logsObj.log_act_key=ClsAudit_actionsObj.act_key;

									if ( df_emp_mobile.ToString ()=="" )
									{ ClsAudit_logsObj.log_act_type = ClsAudit_actions.Action_Types.Delete; }
									else
									{
										if ( oldData.emp_mobile.ToString ()=="" ) ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Insert;
										else ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Update;
									}

									ClsAudit_logsObj.log_new_value = emp_mobile.ToString ();
									ClsAudit_logsObj.log_user_id = auditUserId;
									ClsAudit_logsObj.log_rec_id = tableKey;
									ClsAudit_logsObj.log_time = DateTime.Now;
							
									auditLogs.Add (ClsAudit_logsObj);
								}
							}
							
							}
					
				if (emp_address_changed) 	{ 
							updCommand += "emp_address=@emp_address,";
							param = new SqlParameter ("@emp_address", df_emp_address ?? "");
							params1.Add (param);

							//Audit
							if ( (audit) && (audit_employee) )
							{
								if ( audit_emp_address )
								{
									ClsAudit_actionsObj = new ClsAudit_actions ();
									ClsAudit_actionsObj.GetRecord ("act_table_name=\'employee\' AND act_column_name=\'emp_address\'", out ClsAudit_actionsObj);

									ClsAudit_logsObj = new ClsAudit_logs ();
									ClsAudit_logsObj.log_act_key=ClsAudit_actionsObj.act_key;

									if ( df_emp_address.ToString ()=="" )
									{ ClsAudit_logsObj.log_act_type = ClsAudit_actions.Action_Types.Delete; }
									else
									{
										if ( oldData.emp_address.ToString ()=="" ) ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Insert;
										else ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Update;
									}

									ClsAudit_logsObj.log_new_value = emp_address.ToString ();
									ClsAudit_logsObj.log_user_id = auditUserId;
									ClsAudit_logsObj.log_rec_id = tableKey;
									ClsAudit_logsObj.log_time = DateTime.Now;
							
									auditLogs.Add (ClsAudit_logsObj);
								}
							}
							
							}
					
				if (emp_email_changed) 	{ 
							updCommand += "emp_email=@emp_email,";
							param = new SqlParameter ("@emp_email", df_emp_email ?? "");
							params1.Add (param);

							//Audit
							if ( (audit) && (audit_employee) )
							{
								if ( audit_emp_email )
								{
									ClsAudit_actionsObj = new ClsAudit_actions ();
									ClsAudit_actionsObj.GetRecord ("act_table_name=\'employee\' AND act_column_name=\'emp_email\'", out ClsAudit_actionsObj);

									ClsAudit_logsObj = new ClsAudit_logs ();
									ClsAudit_logsObj.log_act_key=ClsAudit_actionsObj.act_key;

									if ( df_emp_email.ToString ()=="" )
									{ ClsAudit_logsObj.log_act_type = ClsAudit_actions.Action_Types.Delete; }
									else
									{
										if ( oldData.emp_email.ToString ()=="" ) ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Insert;
										else ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Update;
									}

									ClsAudit_logsObj.log_new_value = emp_email.ToString ();
									ClsAudit_logsObj.log_user_id = auditUserId;
									ClsAudit_logsObj.log_rec_id = tableKey;
									ClsAudit_logsObj.log_time = DateTime.Now;
							
									auditLogs.Add (ClsAudit_logsObj);
								}
							}
							
							}
					
				if (emp_worksin_changed) 	{ 
							// The reference value is written into the SQL text, so it adds nothing
							// to params1.
							updCommand += "emp_worksin=N'" + df_emp_worksin.ToString () + "',";

							//Audit
							if ( (audit) && (audit_employee) )
							{
								if ( audit_emp_worksin )
								{
									ClsAudit_actionsObj = new ClsAudit_actions ();
									ClsAudit_actionsObj.GetRecord ("act_table_name=\'employee\' AND act_column_name=\'emp_worksin\'", out ClsAudit_actionsObj);

									ClsAudit_logsObj = new ClsAudit_logs ();
									ClsAudit_logsObj.log_act_key=ClsAudit_actionsObj.act_key;

									if ( df_emp_worksin.ToString ()=="0" )
									{ ClsAudit_logsObj.log_act_type = ClsAudit_actions.Action_Types.Delete; }
									else
									{
										if ( oldData.emp_worksin.ToString ()=="0" ) ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Insert;
										else ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Update;
									}

									ClsAudit_logsObj.log_new_value = emp_worksin.ToString ();
									ClsAudit_logsObj.log_user_id = auditUserId;
									ClsAudit_logsObj.log_rec_id = tableKey;
									ClsAudit_logsObj.log_time = DateTime.Now;
							
									auditLogs.Add (ClsAudit_logsObj);
								}
							}
							
							}
					
				if (emp_birthdate_changed) 	{ 
							// Same invariant date text as in Update, independent of the client's
							// culture.
							updCommand += "emp_birthdate=N'" + string.Format (CultureInfo.InvariantCulture, "{0:yyyy-MM-ddTHH:mm:ss.fff}", df_emp_birthdate) + "',";

							//Audit
							if ( (audit) && (audit_employee) )
							{
								if ( audit_emp_birthdate )
								{
									ClsAudit_actionsObj = new ClsAudit_actions ();
									ClsAudit_actionsObj.GetRecord ("act_table_name=\'employee\' AND act_column_name=\'emp_birthdate\'", out ClsAudit_actionsObj);

									ClsAudit_logsObj = new ClsAudit_logs ();
									ClsAudit_logsObj.log_act_key=ClsAudit_actionsObj.act_key;

									// Only DateTime.MinValue counts as empty; a null old date is
									// classified as Update.
									if ( object.Equals (df_emp_birthdate, DateTime.MinValue) )
									{ ClsAudit_logsObj.log_act_type = ClsAudit_actions.Action_Types.Delete; }
									else
									{
										if ( object.Equals (oldData.emp_birthdate, DateTime.MinValue) ) ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Insert;
										else ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Update;
									}

									ClsAudit_logsObj.log_new_value = emp_birthdate.ToString ();
									ClsAudit_logsObj.log_user_id = auditUserId;
									ClsAudit_logsObj.log_rec_id = tableKey;
									ClsAudit_logsObj.log_time = DateTime.Now;
							
									auditLogs.Add (ClsAudit_logsObj);
								}
							}
							
							}
					
				if (emp_image_changed) 	{ 
							updCommand += "emp_image=N'" + df_emp_image.ToString () + "',";

							//Audit
							if ( (audit) && (audit_employee) )
							{
								if ( audit_emp_image )
								{
									ClsAudit_actionsObj = new ClsAudit_actions ();
									ClsAudit_actionsObj.GetRecord ("act_table_name=\'employee\' AND act_column_name=\'emp_image\'", out ClsAudit_actionsObj);

									ClsAudit_logsObj = new ClsAudit_logs ();
									ClsAudit_logsObj.log_act_key=ClsAudit_actionsObj.act_key;

									if ( df_emp_image.ToString ()=="0" )
									{ ClsAudit_logsObj.log_act_type = ClsAudit_actions.Action_Types.Delete; }
									else
									{
										if ( oldData.emp_image.ToString ()=="0" ) ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Insert;
										else ClsAudit_logsObj.log_act_type =ClsAudit_actions.Action_Types.Update;
									}

									ClsAudit_logsObj.log_new_value = emp_image.ToString ();
									ClsAudit_logsObj.log_user_id = auditUserId;
									ClsAudit_logsObj.log_rec_id = tableKey;
									ClsAudit_logsObj.log_time = DateTime.Now;
							
									auditLogs.Add (ClsAudit_logsObj);
								}
							}
							
							}
					
				
				// With no changes, nothing is appended and the caller's lists are left as they
				// were.
				if ( updCommand == "" ) return true;

				UpdateCommand += updCommand;
				
				if ( UpdateCommand [UpdateCommand.Length-1] ==',' )
					UpdateCommand = UpdateCommand.Substring ( 0, UpdateCommand.Length-1 );

				string whereCond = " WHERE " ;

  
			// The same key condition as in Update, trimmed to " WHERE emp_id='…'" by the next
			// line.
			whereCond += "emp_id=\'" + df_emp_id.ToString () + "\' AND ";

			whereCond = whereCond.Substring ( 0, whereCond.Length-5 );
			
			UpdateCommand += whereCond;

				// Entries are appended in pairs, so index n in transactions matches index n in
				// parameters. An empty params1 is still added to keep the two lists aligned.
				transactions.Add (UpdateCommand);
				parameters.Add (params1);

				// The snapshot and flags are updated as soon as the command is queued, not when
				// the batch runs. If the batch later fails, oldData already holds the new values.
				oldData.emp_id = emp_id;
			oldData.emp_name =emp_name;
			oldData.emp_title = emp_title;
			oldData.emp_login =emp_login;
			oldData.emp_pwd =emp_pwd;
			oldData.emp_homePhone =emp_homePhone;
			oldData.emp_mobile =emp_mobile;
			oldData.emp_address =emp_address;
			oldData.emp_email =emp_email;
			oldData.emp_worksin = emp_worksin;
			oldData.emp_birthdate = emp_birthdate;
			oldData.emp_image = emp_image;
					
				ResetChangesFlags ();

				// Replication commands are appended to the same lists after the UPDATE. The
				// overload is chosen by whether params1 has any entries.
				if ( ClsValdaren_db1.replicationActive )
				if (replicationActive)
				if ( params1.Count==0 ) ReplicateSqlCommands(UpdateCommand, ref transactions, ref parameters); else ReplicateSqlCommands(UpdateCommand, params1, ref transactions, ref parameters);
	
				// Audit inserts are appended after the UPDATE and replication entries, so in batch
				// order they follow the statement they describe.
				foreach (ClsAudit_logs ClsAudit_logsObj_item in auditLogs)
				{
					Application.DoEvents ();
					ClsAudit_logsObj_item.AddSqlCommands (ref transactions, ref parameters);
				}
		
				return true;

			} 
			catch (Exception eUpdate)
			{ 
				// If an exception occurs after the append above, the entries already added stay in
				// the caller's lists while the method returns false or rethrows.
				if ( debugMode )
					MessageBox.Show (eUpdate.Message);

				if ( debugExceptionsMode )
					throw eUpdate;

				return false;			
			}

		

		}


	}

	}
}
