/*
 * Builds update commands for rows of the client table, loads client rows into objects, and defines
 * the employee record with per-column change tracking. UpdateSqlCommands turns each client column
 * flagged as changed into a SET fragment. It adds the finished UPDATE and its parameter list to
 * two caller-owned ArrayLists, then optionally adds replication commands and finally audit-log
 * commands; the update itself is run later by whoever executes those lists. The Functions readers
 * copy each column into a new ClsClient and its oldData snapshot, then clear the change flags, so
 * the expected order is load, edit, build commands, execute. ClsEmployee keeps backing fields, an
 * oldData snapshot and one changed flag per column, and its GetRecord fills an employee from one
 * row of a caller-supplied reader.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using GenericDBEngine;


namespace AlnoVex
{
    /// <summary>
    /// Summary description for ClsValdaren_db1.
    /// </summary>
    public static partial class ClsValdaren_db1 {
        public partial class ClsClient {
            #region Optional_public_properties
            	#region auditing parameters
	/// <summary>
	/// Static, so it applies to every client object at once. A column change is logged only when
	/// the instance's audit flag, this table-level flag and that column's own audit_client_* flag
	/// are all true.
	/// </summary>
	public static bool audit_client = true;
	#endregion auditing parameters
	#region replication parameters
	/// <summary>
	/// Static switch for this table. Replication commands are added only when both this flag and
	/// ClsValdaren_db1.replicationActive are true.
	/// </summary>
	public static bool replicationActive = true;
	#endregion replication parameters
	
	
            #endregion Optional_public_properties
	
	#region Data Updating and replication Functions
	/// <summary>
	/// This function adds sql commands to the array of sqls to excecute to update 
	/// this record
	/// </summary>
	#endregion
	public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters) {
		// The SET list is appended to this text, and the WHERE clause is appended after the
		// trailing comma has been removed.
		String query = @"UPDATE [client] SET ";
		ClsAudit_actions audit_actions;
		ClsAudit_logs audit_logs;
		// Audit logs are gathered while the columns are scanned. They are turned into commands
		// only at the end, so their commands come after the UPDATE and any replication commands in
		// the transaction list.
		ArrayList audit_logs_ar = new ArrayList();
		long rec_id = 0; //this client will be used to indentify the row to be updated in the database
		// Holds the SqlParameter objects for this one UPDATE. It is added to parameters as a
		// single entry right after the query is added to transactions, which keeps the two lists
		// aligned index by index.
		ArrayList clientParameters = new ArrayList();
		
		//this client will be used to indentify the row to be updated in the database
		rec_id = df_client_id;
		
		String updates = "";
		String conditions = "";
		
		// Any exception below returns false, or is rethrown in debugExceptionsMode. If it happens
		// in the replication or audit steps, the UPDATE and its parameters are already in the
		// caller's lists.
		try {

		updates = "";//initializing update string

		// client_id is written into the SQL as an N'...' literal of its numeric text rather than
		// as a parameter, so it adds nothing to clientParameters.
		if (client_id_changed)
		{
		     updates += "client_id=N'" + df_client_id.ToString() + "',";
		     if (audit)
                {
                    if (audit_client)
                        if (audit_client_id)
                        {
                            audit_actions = new ClsAudit_actions();

                            // Loads the audit action row for this table and column. Its act_key
                            // links the log entry to that action.
                            audit_actions.GetRecord("act_table_name='client' AND act_column_name='client_id'", out audit_actions);

                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            // The action type is chosen from the numeric text: a new value of 0
                            // means deletion, an old value of 0 means addition, and anything else
                            // is an update. For example, old 0 and new 15 gives addition, while
                            // old 15 and new 0 gives deletion.
                            if (df_client_id.ToString() == "0") 
                                audit_logs.log_act_type = ClsAudit_logs.action_types.deletion;
                            else if (oldData.client_id.ToString() == "0")
                                audit_logs.log_act_type = ClsAudit_logs.action_types.additon;
                            else
                                audit_logs.log_act_type = ClsAudit_logs.action_types.update;
                            audit_logs.log_new_value = client_id.ToString();
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_rec_id = rec_id;
                            // The timestamp is the local time at which the command list is built,
                            // not the time the UPDATE is later executed.
                            audit_logs.log_time = DateTime.Now;
                            audit_logs_ar.Add(audit_logs);
                        }
                }
		}
		if (client_name_changed)
		{
		     // A null name is sent as an empty string, so this path writes '' to the column and
		     // never NULL.
		     updates += "client_name=@client_name,";
		     clientParameters.Add(new SqlParameter("@client_name", df_client_name ?? ""));
		     if (audit)
                {
                    if (audit_client)
                        if (audit_client_name)
                        {
                            audit_actions = new ClsAudit_actions();

                            audit_actions.GetRecord("act_table_name='client' AND act_column_name='client_name'", out audit_actions);

                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            // Null and "" are treated the same. Old "Ann" and new "" gives
                            // deletion, old null and new "Bob" gives addition, and old "Ann" and
                            // new "Bob" gives update. A value made only of spaces counts as
                            // non-empty.
                            if ((df_client_name ?? "") == "") 
                                audit_logs.log_act_type = ClsAudit_logs.action_types.deletion;
                            else if ((oldData.client_name ?? "") == "")
                                audit_logs.log_act_type = ClsAudit_logs.action_types.additon;
                            else
                                audit_logs.log_act_type = ClsAudit_logs.action_types.update;
                            // The logged value is read through the client_name property, while the
                            // SET parameter uses the df_client_name field.
                            audit_logs.log_new_value = client_name ?? "";
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_rec_id = rec_id;
                            audit_logs.log_time = DateTime.Now;
                            audit_logs_ar.Add(audit_logs);
                        }
                }
		}
		// Follows the same scheme as client_name. Each changed text column adds exactly one
		// parameter, so the parameter count equals the number of changed text columns.
		if (client_phone1_changed)
		{
		     updates += "client_phone1=@client_phone1,";
		     clientParameters.Add(new SqlParameter("@client_phone1", df_client_phone1 ?? ""));
		     if (audit)
                {
                    if (audit_client)
                        if (audit_client_phone1)
                        {
                            audit_actions = new ClsAudit_actions();

                            audit_actions.GetRecord("act_table_name='client' AND act_column_name='client_phone1'", out audit_actions);

                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            // Deletion is chosen whenever the new phone value is null or "",
                            // whatever the old value was. Addition applies only when the new value
                            // is non-empty and the old one is empty.
                            if ((df_client_phone1 ?? "") == "") 
                                audit_logs.log_act_type = ClsAudit_logs.action_types.deletion;
                            else if ((oldData.client_phone1 ?? "") == "")
                                audit_logs.log_act_type = ClsAudit_logs.action_types.additon;
                            else
                                audit_logs.log_act_type = ClsAudit_logs.action_types.update;
                            audit_logs.log_new_value = client_phone1 ?? "";
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_rec_id = rec_id;
                            audit_logs.log_time = DateTime.Now;
                            audit_logs_ar.Add(audit_logs);
                        }
                }
		}
		// Same scheme as the first phone column, using its own parameter name and its own audit
		// flag.
		if (client_phone2_changed)
		{
		     updates += "client_phone2=@client_phone2,";
		     clientParameters.Add(new SqlParameter("@client_phone2", df_client_phone2 ?? ""));
		     if (audit)
                {
                    if (audit_client)
                        if (audit_client_phone2)
                        {
                            audit_actions = new ClsAudit_actions();

                            audit_actions.GetRecord("act_table_name='client' AND act_column_name='client_phone2'", out audit_actions);

                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            if ((df_client_phone2 ?? "") == "") 
                                audit_logs.log_act_type = ClsAudit_logs.action_types.deletion;
                            else if ((oldData.client_phone2 ?? "") == "")
                                audit_logs.log_act_type = ClsAudit_logs.action_types.additon;
                            else
                                audit_logs.log_act_type = ClsAudit_logs.action_types.update;
                            audit_logs.log_new_value = client_phone2 ?? "";
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_rec_id = rec_id;
                            audit_logs.log_time = DateTime.Now;
                            audit_logs_ar.Add(audit_logs);
                        }
                }
		}
		// The mobile column follows the same parameter and audit pattern as the phone columns.
		if (client_mobile_changed)
		{
		     updates += "client_mobile=@client_mobile,";
		     clientParameters.Add(new SqlParameter("@client_mobile", df_client_mobile ?? ""));
		     if (audit)
                {
                    if (audit_client)
                        if (audit_client_mobile)
                        {
                            audit_actions = new ClsAudit_actions();

                            audit_actions.GetRecord("act_table_name='client' AND act_column_name='client_mobile'", out audit_actions);

                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            if ((df_client_mobile ?? "") == "") 
                                audit_logs.log_act_type = ClsAudit_logs.action_types.deletion;
                            else if ((oldData.client_mobile ?? "") == "")
                                audit_logs.log_act_type = ClsAudit_logs.action_types.additon;
                            else
                                audit_logs.log_act_type = ClsAudit_logs.action_types.update;
                            audit_logs.log_new_value = client_mobile ?? "";
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_rec_id = rec_id;
                            audit_logs.log_time = DateTime.Now;
                            audit_logs_ar.Add(audit_logs);
                        }
                }
		}
		// A changed address is sent as a parameter. An empty old address paired with a non-empty
		// new one is logged as an addition.
		if (client_address_changed)
		{
		     updates += "client_address=@client_address,";
		     clientParameters.Add(new SqlParameter("@client_address", df_client_address ?? ""));
		     if (audit)
                {
                    if (audit_client)
                        if (audit_client_address)
                        {
                            audit_actions = new ClsAudit_actions();

                            audit_actions.GetRecord("act_table_name='client' AND act_column_name='client_address'", out audit_actions);

                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            if ((df_client_address ?? "") == "") 
                                audit_logs.log_act_type = ClsAudit_logs.action_types.deletion;
                            else if ((oldData.client_address ?? "") == "")
                                audit_logs.log_act_type = ClsAudit_logs.action_types.additon;
                            else
                                audit_logs.log_act_type = ClsAudit_logs.action_types.update;
                            audit_logs.log_new_value = client_address ?? "";
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_rec_id = rec_id;
                            audit_logs.log_time = DateTime.Now;
                            audit_logs_ar.Add(audit_logs);
                        }
                }
		}
		// The email column is the last text column. After it, only client_state can still add to
		// the SET list.
		if (client_email_changed)
		{
		     updates += "client_email=@client_email,";
		     clientParameters.Add(new SqlParameter("@client_email", df_client_email ?? ""));
		     if (audit)
                {
                    if (audit_client)
                        if (audit_client_email)
                        {
                            audit_actions = new ClsAudit_actions();

                            audit_actions.GetRecord("act_table_name='client' AND act_column_name='client_email'", out audit_actions);

                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            if ((df_client_email ?? "") == "") 
                                audit_logs.log_act_type = ClsAudit_logs.action_types.deletion;
                            else if ((oldData.client_email ?? "") == "")
                                audit_logs.log_act_type = ClsAudit_logs.action_types.additon;
                            else
                                audit_logs.log_act_type = ClsAudit_logs.action_types.update;
                            audit_logs.log_new_value = client_email ?? "";
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_rec_id = rec_id;
                            audit_logs.log_time = DateTime.Now;
                            audit_logs_ar.Add(audit_logs);
                        }
                }
		}
		if (client_state_changed)
		{
		     // client_state is written into the SQL as a literal. For a nullable byte with no
		     // value, string concatenation contributes empty text, giving N''.
		     updates += "client_state=N'" + df_client_state + "',";
		     if (audit)
                {
                    if (audit_client)
                        if (audit_client_state)
                        {
                            audit_actions = new ClsAudit_actions();

                            audit_actions.GetRecord("act_table_name='client' AND act_column_name='client_state'", out audit_actions);

                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            // A nullable byte with no value gives "" from ToString, so only an
                            // actual 0 counts as empty here. For example, old null and new 3 is
                            // logged as update, not addition, because "" is not "0".
                            if (df_client_state.ToString() == "0") 
                                audit_logs.log_act_type = ClsAudit_logs.action_types.deletion;
                            else if (oldData.client_state.ToString() == "0")
                                audit_logs.log_act_type = ClsAudit_logs.action_types.additon;
                            else
                                audit_logs.log_act_type = ClsAudit_logs.action_types.update;
                            audit_logs.log_new_value = client_state.ToString();
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_rec_id = rec_id;
                            audit_logs.log_time = DateTime.Now;
                            audit_logs_ar.Add(audit_logs);
                        }
                }
		}

		// If nothing changed, no commands are added, the flags stay as they are, no replication or
		// audit happens, and the call still reports success.
		if (updates == "") 
		    return true;
		
		query = query + updates;
		// Removes the comma left by the last fragment. For example,
		// "...client_email=@client_email," becomes "...client_email=@client_email".
		if(query[query.Length-1] == ',') 
		    query = query.Substring(0, query.Length-1);
		conditions = " WHERE ";
		// The condition is written as a chain ending in " AND ", and the next line cuts off those
		// five characters. For example, " WHERE client_id='7' AND " becomes " WHERE
		// client_id='7'".
		conditions = conditions + "client_id='" + oldData.client_id.ToString() + "' AND ";
		
		conditions = conditions.Substring(0, conditions.Length-5);
		query += conditions;
		// The query and its parameter list are added as a pair. Code that executes these lists has
		// to read them at matching indices.
		transactions.Add(query);
		parameters.Add(clientParameters);

		#region uploading new data to database
		// oldData is set to the values the queued UPDATE will write before that UPDATE has run.
		// Later calls therefore filter and compare against these values even if the queued
		// transaction is never executed.
		oldData.client_id = client_id;
		oldData.client_name = client_name;
		oldData.client_phone1 = client_phone1;
		oldData.client_phone2 = client_phone2;
		oldData.client_mobile = client_mobile;
		oldData.client_address = client_address;
		oldData.client_email = client_email;
		oldData.client_state = client_state;
		
		// With the flags cleared, calling this method again without further edits finds no changes
		// and returns at the empty-updates check.
		ResetChangesFlags();//to avoid conflict in updates and deletes
		#endregion
		
		// The overload depends on whether any parameters exist. When only client_id or
		// client_state changed, the list is empty and the query-only overload is used.
		if (ClsValdaren_db1.replicationActive)
                    if (replicationActive)
                        if (clientParameters.Count == 0)
                            ClsValdaren_db1.ReplicateSqlCommands(query, ref transactions, ref parameters);
                        else
                            ClsValdaren_db1.ReplicateSqlCommands(query, clientParameters, ref transactions, ref parameters);
		// Each audit log adds its own commands after the UPDATE and replication commands.
		foreach (ClsAudit_logs log in audit_logs_ar)
		{
                    // Processes pending Windows messages between logs so the UI stays responsive.
                    // Other UI event handlers can run while the commands are still being built.
                    Application.DoEvents();
		    log.AddSqlCommands(ref transactions, ref parameters);
		}
		return true;
	}
	catch (Exception ex) {
		
                // This error pattern is shared across the file: debugMode shows the message in a
                // box, debugExceptionsMode rethrows, and otherwise false is returned.
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)//to be used by the development team
                    throw ex;
                return false;
	}
	
	
	}
	#region Old data
	/// <summary>
	/// Snapshot of a client row's last loaded or queued values. The readers fill it and
	/// UpdateSqlCommands refreshes it after queuing. client_id defaults to 0 and client_state
	/// starts as null.
	/// </summary>
	private class OldData {
	        public long client_id = 0;
	        public string client_name;
	        public string client_phone1;
	        public string client_phone2;
	        public string client_mobile;
	        public string client_address;
	        public string client_email;
	        public byte? client_state = null;
	}
	
	#endregion Old data
	#region Columns names
	
        /// <summary>
        /// Exposes the column names of the client table as properties, so callers can build
        /// conditions for GetRecord and GetRecords. Each name matches the column used in this
        /// file's SQL.
        /// </summary>
        public static class Column_Names {
        	public static string client_id{
                	get{return "client_id";}
		}
        	public static string client_name{
                	get{return "client_name";}
		}
        	public static string client_phone1{
                	get{return "client_phone1";}
		}
        	public static string client_phone2{
                	get{return "client_phone2";}
		}
        	public static string client_mobile{
                	get{return "client_mobile";}
		}
        	public static string client_address{
                	get{return "client_address";}
		}
        	public static string client_email{
                	get{return "client_email";}
		}
        	public static string client_state{
                	get{return "client_state";}
		}
	}

	#endregion Columns names
        	#region Data functions
        	public static class Functions {
                    #region get
                    /// <summary>
                    /// The condition is appended after WHERE as raw SQL text, so it must be a valid
                    /// expression such as "client_id=5". The method returns true with client set to
                    /// null when no row matches, and false with null on an error, so callers must
                    /// check both.
                    /// </summary>
                    public static bool GetRecord(string condition,out ClsClient client)
                    {
                        client = new ClsClient();//initilaizing client
                        string query = @"SELECT * FROM [client]";
                        query = query + " WHERE " + condition;

                        SqlEngine sqlEngine;
                        SqlDataReader dr;
                        try {
                            // This method opens its own SqlEngine from the shared connection
                            // string. GetRecords and GetAll use the sqlEngine member instead.
                            sqlEngine = new SqlEngine(ClsValdaren_db1.connectionString);
                            if (!sqlEngine.ReadData(query, out dr))
                                throw new Exception("Error in Get function");

                            // Only the first matching row is read, and any further matches are
                            // ignored.
                            if (dr.Read()) {
                                if(!Convert.IsDBNull(dr["client_id"])){
                                    // The id is converted through its text form. A NULL id becomes
                                    // 0, which the update code treats as an empty value for audit
                                    // purposes.
                                    client.client_id = Convert.ToInt64(dr["client_id"].ToString());
                                }
				else
				    client.client_id = 0;
				// Each column value is copied into oldData as soon as it is read, so after loading
				// the snapshot equals the loaded row.
				client.oldData.client_id = client.client_id;
                                if(!Convert.IsDBNull(dr["client_name"])){
                                    client.client_name = Convert.ToString(dr["client_name"].ToString());
                                }
				else
				    client.client_name = null;
				client.oldData.client_name = client.client_name;
                                if(!Convert.IsDBNull(dr["client_phone1"])){
                                    client.client_phone1 = Convert.ToString(dr["client_phone1"].ToString());
                                }
				else
				    client.client_phone1 = null;
				client.oldData.client_phone1 = client.client_phone1;
                                if(!Convert.IsDBNull(dr["client_phone2"])){
                                    client.client_phone2 = Convert.ToString(dr["client_phone2"].ToString());
                                }
				else
				    client.client_phone2 = null;
				client.oldData.client_phone2 = client.client_phone2;
                                if(!Convert.IsDBNull(dr["client_mobile"])){
                                    client.client_mobile = Convert.ToString(dr["client_mobile"].ToString());
                                }
				else
				    client.client_mobile = null;
				client.oldData.client_mobile = client.client_mobile;
                                if(!Convert.IsDBNull(dr["client_address"])){
                                    client.client_address = Convert.ToString(dr["client_address"].ToString());
                                }
				else
				    client.client_address = null;
				client.oldData.client_address = client.client_address;
                                if(!Convert.IsDBNull(dr["client_email"])){
                                    client.client_email = Convert.ToString(dr["client_email"].ToString());
                                }
				else
				    client.client_email = null;
				client.oldData.client_email = client.client_email;
                                if(!Convert.IsDBNull(dr["client_state"])){
                                    // The state value is parsed as a byte. Any stored value
                                    // outside 0 to 255 throws, and the method then returns false.
                                    client.client_state = Convert.ToByte(dr["client_state"].ToString());
                                }
				else
				    client.client_state = null;
				client.oldData.client_state = client.client_state;
				
                                // Clears the change flags so the freshly loaded object has no
                                // pending changes until the caller edits it.
                                client.ResetChangesFlags();//to avoid conflict in updates and deletes		
                            }
                            else
                                client = null;

                            // The reader is closed after the single Read, whether or not a row was
                            // found.
                            dr.Close();
                            return true;//success
                        } catch (Exception ex) {
                            if (debugMode)
                                MessageBox.Show(ex.Message);
                            if (debugExceptionsMode)//to be used by the development team
                                throw ex;
                            client = null;//returning null for false
                            return false;
                        }
                    }
                    #endregion get

                    #region getall
                    /// <summary>
                    /// Gets all records from database 
                    /// </summary>
                    /// <param name="clientRecords">Arraylist of ClsClient type to return values</param>
                    /// <returns>true on success and false on failure</returns>
                    public static bool GetRecords(string condition,out ArrayList clientRecords)
                    {
                        // The list is created before the query runs, so the out value is never
                        // null. An empty list with true means no rows matched.
                        clientRecords = new ArrayList();//Initializing
                        ClsClient client;
                        string query = @"SELECT * FROM [client]";
                        // The condition is added exactly as given, so an empty condition produces
                        // "WHERE " with nothing after it and the query fails.
                        query = query + " WHERE " + condition;

                        SqlDataReader dr;
                        try {
                            if (!sqlEngine.ReadData(query, out dr))
                                throw new Exception("Error in Get function");

                            // Every row becomes a separate ClsClient with its own oldData snapshot
                            // and cleared flags.
                            while (dr.Read()) {
                                client = new ClsClient();
                                if(!Convert.IsDBNull(dr["client_id"])){
                                    client.client_id = Convert.ToInt64(dr["client_id"].ToString());
                                }
				else
				    client.client_id = 0;
				client.oldData.client_id = client.client_id;
                                if(!Convert.IsDBNull(dr["client_name"])){
                                    client.client_name = Convert.ToString(dr["client_name"].ToString());
                                }
				else
				    client.client_name = null;
				client.oldData.client_name = client.client_name;
                                if(!Convert.IsDBNull(dr["client_phone1"])){
                                    client.client_phone1 = Convert.ToString(dr["client_phone1"].ToString());
                                }
				else
				    client.client_phone1 = null;
				client.oldData.client_phone1 = client.client_phone1;
                                if(!Convert.IsDBNull(dr["client_phone2"])){
                                    client.client_phone2 = Convert.ToString(dr["client_phone2"].ToString());
                                }
				else
				    client.client_phone2 = null;
				client.oldData.client_phone2 = client.client_phone2;
                                if(!Convert.IsDBNull(dr["client_mobile"])){
                                    client.client_mobile = Convert.ToString(dr["client_mobile"].ToString());
                                }
				else
				    client.client_mobile = null;
				client.oldData.client_mobile = client.client_mobile;
                                if(!Convert.IsDBNull(dr["client_address"])){
                                    client.client_address = Convert.ToString(dr["client_address"].ToString());
                                }
				else
				    client.client_address = null;
				client.oldData.client_address = client.client_address;
                                if(!Convert.IsDBNull(dr["client_email"])){
                                    client.client_email = Convert.ToString(dr["client_email"].ToString());
                                }
				else
				    client.client_email = null;
				client.oldData.client_email = client.client_email;
                                if(!Convert.IsDBNull(dr["client_state"])){
                                    client.client_state = Convert.ToByte(dr["client_state"].ToString());
                                }
				else
				    client.client_state = null;
				client.oldData.client_state = client.client_state;
                                client.ResetChangesFlags();//to avoid conflict in updates and deletes
				// Rows are added in the order the reader returns them. No ORDER BY is added here.
				clientRecords.Add(client);		
                            }

                            dr.Close();
                            return true;//success
                        } catch (Exception ex) {
                                if (debugMode)
                                    MessageBox.Show(ex.Message);
                                if (debugExceptionsMode)//to be used by the development team
                                    throw ex;
                                return false;
                        }
                    }
                    #endregion getall
		    #region getall
                    /// <summary>
                    /// Gets all records from database 
                    /// </summary>
                    /// <param name="clientRecords">Arraylist of ClsClient type to return values</param>
                    /// <returns>true on success and false on failure</returns>
                    public static bool GetAll(out ArrayList clientRecords)
                    {
                        // Same row mapping as GetRecords, but with no WHERE clause, so every row
                        // of the table is loaded.
                        clientRecords = new ArrayList();//Initializing
                        ClsClient client;
                        string query = @"SELECT * FROM [client]";

                        SqlDataReader dr;
                        try {
                            if (!sqlEngine.ReadData(query, out dr))
                                throw new Exception("Error in Get function");

                            while (dr.Read()) {
                                client = new ClsClient();
                                if(!Convert.IsDBNull(dr["client_id"])){
                                    client.client_id = Convert.ToInt64(dr["client_id"].ToString());
                                }
				else
				    client.client_id = 0;
				client.oldData.client_id = client.client_id;
                                if(!Convert.IsDBNull(dr["client_name"])){
                                    client.client_name = Convert.ToString(dr["client_name"].ToString());
                                }
				else
				    client.client_name = null;
				client.oldData.client_name = client.client_name;
                                if(!Convert.IsDBNull(dr["client_phone1"])){
                                    client.client_phone1 = Convert.ToString(dr["client_phone1"].ToString());
                                }
				else
				    client.client_phone1 = null;
				client.oldData.client_phone1 = client.client_phone1;
                                if(!Convert.IsDBNull(dr["client_phone2"])){
                                    client.client_phone2 = Convert.ToString(dr["client_phone2"].ToString());
                                }
				else
				    client.client_phone2 = null;
				client.oldData.client_phone2 = client.client_phone2;
                                if(!Convert.IsDBNull(dr["client_mobile"])){
                                    client.client_mobile = Convert.ToString(dr["client_mobile"].ToString());
                                }
				else
				    client.client_mobile = null;
				client.oldData.client_mobile = client.client_mobile;
                                if(!Convert.IsDBNull(dr["client_address"])){
                                    client.client_address = Convert.ToString(dr["client_address"].ToString());
                                }
				else
				    client.client_address = null;
				client.oldData.client_address = client.client_address;
                                if(!Convert.IsDBNull(dr["client_email"])){
                                    client.client_email = Convert.ToString(dr["client_email"].ToString());
                                }
				else
				    client.client_email = null;
				client.oldData.client_email = client.client_email;
                                if(!Convert.IsDBNull(dr["client_state"])){
                                    client.client_state = Convert.ToByte(dr["client_state"].ToString());
                                }
				else
				    client.client_state = null;
				client.oldData.client_state = client.client_state;
                                client.ResetChangesFlags();//to avoid conflict in updates and deletes
                            
				clientRecords.Add(client);		
                            }

                            dr.Close();
                            if(clientRecords.Count == 0)
			        client = null;
                            // An empty table still returns true with an empty list.
                            return true;//success
                        } catch (Exception ex) {
                                if (debugMode)
                                    MessageBox.Show(ex.Message);
                                if (debugExceptionsMode)//to be used by the development team
                                    throw ex;
                                return false;
                        }
                    }
                    #endregion getall
        	}
        	#endregion Data functions
        }
        #region ClsEmployee class

        public partial class ClsEmployee
        {
            #region Variables_declaration
            //déclaration des variables
            private long df_emp_id;
            /// <summary>
            /// Backing field for emp_name. The property setter writes it only when the value
            /// differs from oldData.
            /// </summary>
            private string df_emp_name;
            private int df_emp_title;
            private string df_emp_login;
            private string df_emp_pwd;
            private string df_emp_homePhone;
            private string df_emp_mobile;
            private string df_emp_address;
            private string df_emp_email;
            /// <summary>
            /// Nullable columns use nullable types, and GetRecord maps database NULL to null for
            /// them.
            /// </summary>
            private long? df_emp_worksin;
            private DateTime? df_emp_birthdate;
            private long? df_emp_image;

            /// <summary>
            /// Default SELECT without a WHERE clause, exposed through BasicQueryString.
            /// </summary>
            private string basicQueryString = @"SELECT * FROM [employee]";

            /// <summary>
            /// Used to store childern tables' name and the relationship key in a comma seperated value
            /// to the chain dependany check function
            /// To give as "tableName,KeyName;" for each child.
            /// Child's Key sholud have the same name as this table.
            /// </summary>
            public System.Collections.ArrayList relationshipChecks = new ArrayList();

            //Masque des variables
            private bool emp_id_changed = false;
            /// <summary>
            /// One flag per column. The setters raise them and ResetChangesFlags clears all of
            /// them.
            /// </summary>
            private bool emp_name_changed = false;
            private bool emp_title_changed = false;
            private bool emp_login_changed = false;
            private bool emp_pwd_changed = false;
            private bool emp_homePhone_changed = false;
            private bool emp_mobile_changed = false;
            private bool emp_address_changed = false;
            private bool emp_email_changed = false;
            private bool emp_worksin_changed = false;
            private bool emp_birthdate_changed = false;
            private bool emp_image_changed = false;

            /// <summary>
            /// Per-column audit switches. All of them start false and nothing in this file sets
            /// them.
            /// </summary>
            private bool audit_emp_id = false;
            private bool audit_emp_name = false;
            private bool audit_emp_title = false;
            private bool audit_emp_login = false;
            private bool audit_emp_pwd = false;
            private bool audit_emp_homePhone = false;
            private bool audit_emp_mobile = false;
            private bool audit_emp_address = false;
            private bool audit_emp_email = false;
            private bool audit_emp_worksin = false;
            private bool audit_emp_birthdate = false;
            private bool audit_emp_image = false;
            #endregion
            /// <summary>
            /// Per-object snapshot with one emp_ member per column. The setters keep it equal to
            /// the last value assigned.
            /// </summary>
            private OldData oldData = new OldData();
            //intialiser la classe
            #region Constructors
            //***** Constructeur par défaut
            public ClsEmployee()
            {
            }
            //***** Constructeur avec un seul parametter
            public ClsEmployee(long emp_id)
            {
                // Goes through the emp_id setter, so an employee built this way starts with
                // emp_id_changed set.
                this.emp_id = emp_id;
            }
            /// <summary>
            /// The return value reports whether the check ran, not whether dependencies exist; the
            /// answer comes through the out parameter. The out value starts true, so with an empty
            /// relationshipChecks it stays true.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                dependancyExists = true;
                try
                {
                    // Each entry is passed to sqlEngine.DataExists as given. Per the field's
                    // summary, an entry has the form "tableName,KeyName;".
                    foreach (string childCheck in relationshipChecks)
                    {
                        // If a check fails, the method returns false and dependancyExists keeps
                        // whatever DataExists set it to.
                        if (!sqlEngine.DataExists(childCheck, out dependancyExists))
                            return false;
                        // Stops at the first child table that has data, so the remaining checks
                        // are skipped.
                        if (dependancyExists)
                            return true;
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)//to be used by the development team
                        throw ex;
                    return false;
                }
            }
            #endregion
            /// <summary>
            /// Returns the table name rather than field values.
            /// </summary>
            public override string ToString()
            {
                return "employee";
            }
            /// <summary>
            /// Auxilary property. 
            /// Should be used to store the employee table's basic sql select query
            /// in order to keep the code clean and reusable
            /// string passed to it should have no WHERE condition
            /// </summary>
            public string BasicQueryString
            {
                get { return basicQueryString; }
                set { basicQueryString = value; }
            }
            #region Properties
            // get and set functions for variables
            public long emp_id
            {
                // This setter does no comparison, so every assignment, including the same id
                // again, raises emp_id_changed.
                set
                {
                    df_emp_id = value;
                    oldData.emp_id = value;
                    emp_id_changed = true;
                }
                get
                {
                    return df_emp_id;
                }
            }

            public string emp_name
            {
                set
                {
                    // The comparison is against oldData, and oldData is then set to the new value.
                    // For example, with "Ann" loaded, setting "Bob" raises the flag; setting "Bob"
                    // again changes nothing; setting "Ann" back raises it again.
                    if (oldData.emp_name != value)
                    {
                        df_emp_name = value;
                        oldData.emp_name = value;
                        emp_name_changed = true;
                    }
                }
                get
                {
                    return df_emp_name;
                }
            }

            public int emp_title
            {
                set
                {
                    // Like emp_id, the title setter flags a change on every assignment, even of
                    // the same number.
                    df_emp_title = value;
                    oldData.emp_title = value;
                    emp_title_changed = true;
                }
                get
                {
                    return df_emp_title;
                }
            }

            public string emp_login
            {
                set
                {
                    if (oldData.emp_login != value)
                    {
                        df_emp_login = value;
                        oldData.emp_login = value;
                        emp_login_changed = true;
                    }
                }
                get
                {
                    return df_emp_login;
                }
            }

            public string emp_pwd
            {
                set
                {
                    // The password uses the same compare-and-record setter as the other text
                    // columns.
                    if (oldData.emp_pwd != value)
                    {
                        df_emp_pwd = value;
                        oldData.emp_pwd = value;
                        emp_pwd_changed = true;
                    }
                }
                get
                {
                    return df_emp_pwd;
                }
            }

            public string emp_homePhone
            {
                set
                {
                    if (oldData.emp_homePhone != value)
                    {
                        df_emp_homePhone = value;
                        oldData.emp_homePhone = value;
                        emp_homePhone_changed = true;
                    }
                }
                get
                {
                    return df_emp_homePhone;
                }
            }

            public string emp_mobile
            {
                set
                {
                    if (oldData.emp_mobile != value)
                    {
                        df_emp_mobile = value;
                        oldData.emp_mobile = value;
                        emp_mobile_changed = true;
                    }
                }
                get
                {
                    return df_emp_mobile;
                }
            }

            public string emp_address
            {
                set
                {
                    if (oldData.emp_address != value)
                    {
                        df_emp_address = value;
                        oldData.emp_address = value;
                        emp_address_changed = true;
                    }
                }
                get
                {
                    return df_emp_address;
                }
            }

            public string emp_email
            {
                set
                {
                    if (oldData.emp_email != value)
                    {
                        df_emp_email = value;
                        oldData.emp_email = value;
                        emp_email_changed = true;
                    }
                }
                get
                {
                    return df_emp_email;
                }
            }

            public long? emp_worksin
            {
                set
                {
                    // A nullable comparison: null against 5 counts as a change, while null against
                    // null does not.
                    if (oldData.emp_worksin != value)
                    {
                        df_emp_worksin = value;
                        oldData.emp_worksin = value;
                        emp_worksin_changed = true;
                    }
                }
                get
                {
                    return df_emp_worksin;
                }
            }

            public DateTime? emp_birthdate
            {
                set
                {
                    // DateTime values compare down to their ticks, so the same date with a
                    // different time of day counts as a change.
                    if (oldData.emp_birthdate != value)
                    {
                        df_emp_birthdate = value;
                        oldData.emp_birthdate = value;
                        emp_birthdate_changed = true;
                    }
                }
                get
                {
                    return df_emp_birthdate;
                }
            }

            public long? emp_image
            {
                set
                {
                    // Follows the same nullable pattern as emp_worksin.
                    if (oldData.emp_image != value)
                    {
                        df_emp_image = value;
                        oldData.emp_image = value;
                        emp_image_changed = true;
                    }
                }
                get
                {
                    return df_emp_image;
                }
            }
            #endregion

            /// <summary>
            /// Clears all twelve changed flags. Field values and oldData are left untouched.
            /// </summary>
            public void ResetChangesFlags()
            {
                emp_id_changed = false;
                emp_name_changed = false;
                emp_title_changed = false;
                emp_login_changed = false;
                emp_pwd_changed = false;
                emp_homePhone_changed = false;
                emp_mobile_changed = false;
                emp_address_changed = false;
                emp_email_changed = false;
                emp_worksin_changed = false;
                emp_birthdate_changed = false;
                emp_image_changed = false;
            }

            /// <summary>
            /// Advances the caller's reader by exactly one row and does not close it, so repeated
            /// calls walk the result set. It returns true with employee null once no row is left.
            /// The current instance is never filled; a new employee is created instead.
            /// </summary>
            public bool GetRecord(SqlDataReader dr, out ClsEmployee employee)
            {
                employee = new ClsEmployee();
                try
                {
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["emp_id"]))
                        {
                            // Assigning through the setters raises the change flags. The explicit
                            // oldData copies below and the final reset leave the object looking
                            // freshly loaded.
                            employee.emp_id = Convert.ToInt64(dr["emp_id"].ToString());
                        }
                        else
                            employee.emp_id = 0;
                        employee.oldData.emp_id = employee.emp_id;
                        if (!Convert.IsDBNull(dr["emp_name"]))
                        {
                            employee.emp_name = Convert.ToString(dr["emp_name"].ToString());
                        }
                        else
                            employee.emp_name = null;
                        employee.oldData.emp_name = employee.emp_name;
                        if (!Convert.IsDBNull(dr["emp_title"]))
                        {
                            // A NULL title becomes 0, because the column is held as a non-nullable
                            // int.
                            employee.emp_title = Convert.ToInt32(dr["emp_title"].ToString());
                        }
                        else
                            employee.emp_title = 0;
                        employee.oldData.emp_title = employee.emp_title;
                        if (!Convert.IsDBNull(dr["emp_login"]))
                        {
                            employee.emp_login = Convert.ToString(dr["emp_login"].ToString());
                        }
                        else
                            employee.emp_login = null;
                        employee.oldData.emp_login = employee.emp_login;
                        if (!Convert.IsDBNull(dr["emp_pwd"]))
                        {
                            employee.emp_pwd = Convert.ToString(dr["emp_pwd"].ToString());
                        }
                        else
                            employee.emp_pwd = null;
                        employee.oldData.emp_pwd = employee.emp_pwd;
                        if (!Convert.IsDBNull(dr["emp_homePhone"]))
                        {
                            employee.emp_homePhone = Convert.ToString(dr["emp_homePhone"].ToString());
                        }
                        else
                            employee.emp_homePhone = null;
                        employee.oldData.emp_homePhone = employee.emp_homePhone;
                        if (!Convert.IsDBNull(dr["emp_mobile"]))
                        {
                            employee.emp_mobile = Convert.ToString(dr["emp_mobile"].ToString());
                        }
                        else
                            employee.emp_mobile = null;
                        employee.oldData.emp_mobile = employee.emp_mobile;
                        if (!Convert.IsDBNull(dr["emp_address"]))
                        {
                            employee.emp_address = Convert.ToString(dr["emp_address"].ToString());
                        }
                        else
                            employee.emp_address = null;
                        employee.oldData.emp_address = employee.emp_address;
                        if (!Convert.IsDBNull(dr["emp_email"]))
                        {
                            employee.emp_email = Convert.ToString(dr["emp_email"].ToString());
                        }
                        else
                            employee.emp_email = null;
                        employee.oldData.emp_email = employee.emp_email;
                        if (!Convert.IsDBNull(dr["emp_worksin"]))
                        {
                            // A NULL value here stays null, unlike emp_title, which falls back to
                            // 0.
                            employee.emp_worksin = Convert.ToInt64(dr["emp_worksin"].ToString());
                        }
                        else
                            employee.emp_worksin = null;
                        employee.oldData.emp_worksin = employee.emp_worksin;
                        if (!Convert.IsDBNull(dr["emp_birthdate"]))
                        {
                            // The date goes through its text form, so both the ToString and the
                            // parse use the current culture's date format.
                            employee.emp_birthdate = Convert.ToDateTime(dr["emp_birthdate"].ToString());
                        }
                        else
                            employee.emp_birthdate = null;
                        employee.oldData.emp_birthdate = employee.emp_birthdate;
                        if (!Convert.IsDBNull(dr["emp_image"]))
                        {
                            employee.emp_image = Convert.ToInt64(dr["emp_image"].ToString());
                        }
                        else
                            employee.emp_image = null;
                        employee.oldData.emp_image = employee.emp_image;
                        // Clears the flags the setters raised during loading.
                        employee.ResetChangesFlags();//to avoid conflict in updates and deletes		
                    }
                    else
                        employee = null;
                    return true;//success
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)//to be used by the development team
                        throw ex;
                    // On error the out value is reset to null, even though a partly filled object
                    // was already created.
                    employee = null;//returning null for false
                    return false;
                }
            }
        }
        #endregion
    }
}
