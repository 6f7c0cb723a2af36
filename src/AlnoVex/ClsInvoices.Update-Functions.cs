/*
 * Loads invoice rows from the Invoices table into ClsInvoices objects and writes changed fields
 * back with a single UPDATE. The read functions copy each column into both the live fields and the
 * oldData snapshot. Update and UpdateSqlCommands walk the per-column change flags, build the SET
 * list and gather audit log entries that compare new values against that snapshot. After a
 * successful write or queueing, they refresh the snapshot and reset the flags. Update runs the
 * statement at once through sqlEngine, while UpdateSqlCommands only appends its commands to
 * caller-owned lists, and two static switches gate auditing and replication for every instance.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using GenericDBEngine;
using System.IO;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
    public partial class ClsInvoices
	{
        /// <summary>
        /// Table-wide audit switch shared by all instances. An audit entry for a column is built
        /// only when this, the instance's audit flag and that column's own audit flag are all true.
        /// </summary>
        public static bool audit_Invoices = true;
        /// <summary>
        /// Table-level replication switch. After a successful write, replication runs only when
        /// both this and ClsValdaren_db1.replicationActive are true, so clearing either one turns
        /// it off.
        /// </summary>
        public static bool replicationActive = true;

	    /// <summary>
	    /// Exposes the Invoices column names as read-only properties, each returning exactly its
	    /// own name's text, so condition strings can be built without retyping literals.
	    /// </summary>
	    public static class Column_Names
        {
            /// <summary>
            /// Key column. The update methods use it in their WHERE clause, and the read functions
            /// load it into In_Invoice_ID.
            /// </summary>
            public static string In_Invoice_ID
            {
                get
                {
                    return "In_Invoice_ID";
                }
            }
            public static string In_Branch_Number
            {
                get
                {
                    return "In_Branch_Number";
                }
            }
            public static string In_Number
            {
                get
                {
                    return "In_Number";
                }
            }
            public static string In_Serial
            {
                get
                {
                    return "In_Serial";
                }
            }
            public static string In_Customer
            {
                get
                {
                    return "In_Customer";
                }
            }
            /// <summary>
            /// Date column. The update methods write it as invariant-culture text rather than
            /// through the current culture.
            /// </summary>
            public static string In_Date
            {
                get
                {
                    return "In_Date";
                }
            }
            /// <summary>
            /// Description column, the only one the update methods send as a SQL parameter instead
            /// of as inline text.
            /// </summary>
            public static string In_Description
            {
                get
                {
                    return "In_Description";
                }
            }
            public static string In_Status
            {
                get
                {
                    return "In_Status";
                }
            }
            public static string In_Type
            {
                get
                {
                    return "In_Type";
                }
            }
        }
   	/// <summary>
   	/// Snapshot of the values last loaded from or written to the database. The audit code reads it
   	/// to tell an Insert from an Update, where zero, the zero date or empty text counts as "no
   	/// earlier value".
   	/// </summary>
   	class OldData
   	{
        /// <summary>
        /// Every numeric field starts at zero, so an object that was never loaded looks like a row
        /// with no prior values and its first audited change logs as Insert.
        /// </summary>
        public long In_Invoice_ID = 0;
        public long In_Branch_Number = 0;
        public long In_Number = 0;
        public long In_Serial = 0;
        public long In_Customer = 0;
        /// <summary>
        /// new DateTime() is the zero date, the same value the read functions store when the column
        /// is NULL.
        /// </summary>
        public DateTime In_Date = new DateTime();
        /// <summary>
        /// Left null until loaded, and a NULL description column also loads as null.
        /// </summary>
        public string In_Description;
        /// <summary>
        /// Matches the int type that the read functions use for In_Status.
        /// </summary>
        public int In_Status = 0;
        /// <summary>
        /// Matches the short type that the read functions use for In_Type.
        /// </summary>
        public short In_Type = 0;
   	}

	 /// <summary>
	 /// Writes every changed column of this invoice in one UPDATE keyed on In_Invoice_ID, then
	 /// replicates and saves audit rows. Returns true when nothing changed or the write succeeded,
	 /// and false on a caught failure unless debugExceptionsMode rethrows it. Audit rows are saved
	 /// only after the UPDATE succeeds, so a failed write leaves no log entries behind.
	 /// </summary>
	 public bool Update()
          {
            // The SET list and then the WHERE clause are appended to this prefix.
            string sqlStatement = "UPDATE [Invoices] SET ";

            ClsAudit_actions tempAudit_actions;
            ClsAudit_logs tempAudit;
            // Collects the audit entries built while scanning the columns. They are saved only at
            // the end, after the UPDATE and replication.
            ArrayList auditRecords = new ArrayList();

            long tempKey = 0;
            // Every audit entry built in this call records this key as its log_rec_id.
            tempKey = df_In_Invoice_ID;

            SqlParameter param;
            // Stays empty unless the description changed. Its count later decides which
            // NonQueryCommand and Replicate overloads run.
            ArrayList sqlParameters = new ArrayList();
            MemoryStream data = new MemoryStream();

            try
            {
                // Each changed column appends "name=value," here. If this is still empty after the
                // scan, there is nothing to write.
                string updateItems = "";
                // Every column block has the same shape. The change flag decides whether the
                // column joins the SET list, and the three nested audit flags decide whether a log
                // entry is built for it.
                if (In_Invoice_ID_changed)
                {
                    // Numeric values go in as N'...' literals, and SQL Server converts the text to
                    // the column type.
                    updateItems += "In_Invoice_ID=N'" + df_In_Invoice_ID.ToString() + "',";
                    if (audit)
                    {
                        if (audit_Invoices)
                        {
                            if (audit_In_Invoice_ID)
                            {
                                tempAudit_actions = new ClsAudit_actions();
                                // Looks up the audit action row for this table and column. Its
                                // act_key ties the log entry to changes of In_Invoice_ID.
                                tempAudit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Invoice_ID'", out tempAudit_actions);
                                tempAudit = new ClsAudit_logs();
                                tempAudit.log_act_key = tempAudit_actions.act_key;
                                // Action-type rule used for every numeric column: a new value of
                                // zero means Delete; otherwise a snapshot value of zero means
                                // Insert; otherwise Update. For example, old 0 and new 42 gives
                                // Insert, old 42 and new 0 gives Delete, and old 42 and new 43
                                // gives Update.
                                if (df_In_Invoice_ID.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                    if (oldData.In_Invoice_ID.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Update;
                                // The logged text comes from the property, not the df_ field used
                                // in the SQL, and only the new value is recorded.
                                tempAudit.log_new_value = In_Invoice_ID.ToString();
                                tempAudit.log_user_id = auditUserId;
                                tempAudit.log_rec_id = tempKey;
                                // Stamped with local time when the entry is built, which is before
                                // the UPDATE runs.
                                tempAudit.log_time = DateTime.Now;
                                auditRecords.Add(tempAudit);
                            }
                        }
                    }
                }
                if (In_Branch_Number_changed)
                {
                    // Branch number joins the SET list as a quoted N literal, the same way as the
                    // key.
                    updateItems += "In_Branch_Number=N'" + df_In_Branch_Number.ToString() + "',";
                    if (audit)
                    {
                        if (audit_Invoices)
                        {
                            if (audit_In_Branch_Number)
                            {
                                tempAudit_actions = new ClsAudit_actions();
                                tempAudit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Branch_Number'", out tempAudit_actions);
                                tempAudit = new ClsAudit_logs();
                                tempAudit.log_act_key = tempAudit_actions.act_key;
                                // With the same zero rule, branch 0 to 3 logs Insert, and any
                                // branch to 0 logs Delete.
                                if (df_In_Branch_Number.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                    if (oldData.In_Branch_Number.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Update;
                                tempAudit.log_new_value = In_Branch_Number.ToString();
                                tempAudit.log_user_id = auditUserId;
                                tempAudit.log_rec_id = tempKey;
                                tempAudit.log_time = DateTime.Now;
                                auditRecords.Add(tempAudit);
                            }
                        }
                    }
                }
                if (In_Number_changed)
                {
                    // Number is written as numeric text in the same literal form.
                    updateItems += "In_Number=N'" + df_In_Number.ToString() + "',";
                    if (audit)
                    {
                        if (audit_Invoices)
                        {
                            if (audit_In_Number)
                            {
                                tempAudit_actions = new ClsAudit_actions();
                                // Each audited column does its own lookup read, so auditing three
                                // changed columns costs three reads before the UPDATE is even
                                // sent.
                                tempAudit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Number'", out tempAudit_actions);
                                tempAudit = new ClsAudit_logs();
                                tempAudit.log_act_key = tempAudit_actions.act_key;
                                if (df_In_Number.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                    if (oldData.In_Number.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Update;
                                tempAudit.log_new_value = In_Number.ToString();
                                tempAudit.log_user_id = auditUserId;
                                tempAudit.log_rec_id = tempKey;
                                tempAudit.log_time = DateTime.Now;
                                auditRecords.Add(tempAudit);
                            }
                        }
                    }
                }
                if (In_Serial_changed)
                {
                    // Serial joins the SET list in the same literal form.
                    updateItems += "In_Serial=N'" + df_In_Serial.ToString() + "',";
                    if (audit)
                    {
                        if (audit_Invoices)
                        {
                            if (audit_In_Serial)
                            {
                                tempAudit_actions = new ClsAudit_actions();
                                // Looks up the In_Serial action so the log entry carries that
                                // column's act_key.
                                tempAudit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Serial'", out tempAudit_actions);
                                tempAudit = new ClsAudit_logs();
                                tempAudit.log_act_key = tempAudit_actions.act_key;
                                if (df_In_Serial.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                    if (oldData.In_Serial.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Update;
                                tempAudit.log_new_value = In_Serial.ToString();
                                tempAudit.log_user_id = auditUserId;
                                tempAudit.log_rec_id = tempKey;
                                tempAudit.log_time = DateTime.Now;
                                auditRecords.Add(tempAudit);
                            }
                        }
                    }
                }
                if (In_Customer_changed)
                {
                    // Customer is written as its numeric text like the other long columns.
                    updateItems += "In_Customer=N'" + df_In_Customer.ToString() + "',";
                    if (audit)
                    {
                        if (audit_Invoices)
                        {
                            if (audit_In_Customer)
                            {
                                tempAudit_actions = new ClsAudit_actions();
                                tempAudit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Customer'", out tempAudit_actions);
                                tempAudit = new ClsAudit_logs();
                                tempAudit.log_act_key = tempAudit_actions.act_key;
                                // Moving an invoice from customer 7 to customer 0 logs Delete
                                // rather than Update, because only zero and non-zero are
                                // distinguished.
                                if (df_In_Customer.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                    if (oldData.In_Customer.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Update;
                                tempAudit.log_new_value = In_Customer.ToString();
                                tempAudit.log_user_id = auditUserId;
                                tempAudit.log_rec_id = tempKey;
                                tempAudit.log_time = DateTime.Now;
                                auditRecords.Add(tempAudit);
                            }
                        }
                    }
                }
                if (In_Date_changed)
                {
                    // Formats the date with the invariant culture as year-month-day, a literal T,
                    // then hours, minutes, seconds and three millisecond digits. This keeps the
                    // SQL text independent of the machine's regional settings.
                    updateItems += "In_Date=N'" + df_In_Date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    if (audit)
                    {
                        if (audit_Invoices)
                        {
                            if (audit_In_Date)
                            {
                                tempAudit_actions = new ClsAudit_actions();
                                tempAudit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Date'", out tempAudit_actions);
                                tempAudit = new ClsAudit_logs();
                                tempAudit.log_act_key = tempAudit_actions.act_key;
                                // Here the zero test is a text comparison: the date's ToString()
                                // output, which follows the current culture, is compared with a
                                // fixed default-date string. A match on the new value means
                                // Delete, and a match on the snapshot means Insert.
                                if (df_In_Date.ToString() == "1/1/0001 12:00:00 AM")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                    if (oldData.In_Date.ToString() == "1/1/0001 12:00:00 AM")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Update;
                                // Logs In_Date.ToString() in the current culture, not the
                                // invariant text used in the SQL.
                                tempAudit.log_new_value = In_Date.ToString();
                                tempAudit.log_user_id = auditUserId;
                                tempAudit.log_rec_id = tempKey;
                                tempAudit.log_time = DateTime.Now;
                                auditRecords.Add(tempAudit);
                            }
                        }
                    }
                }
                if (In_Description_changed)
                {
                    // Description goes in as @In_Description, so its text travels as a parameter
                    // value rather than being spliced into the statement.
                    updateItems += "In_Description=@In_Description,";
                    // A null description is sent as an empty string, so the column becomes ''
                    // instead of NULL.
                    param = new SqlParameter("@In_Description", df_In_Description ?? "");
                    sqlParameters.Add(param);
                    if (audit)
                    {
                        if (audit_Invoices)
                        {
                            if (audit_In_Description)
                            {
                                tempAudit_actions = new ClsAudit_actions();
                                tempAudit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Description'", out tempAudit_actions);
                                tempAudit = new ClsAudit_logs();
                                tempAudit.log_act_key = tempAudit_actions.act_key;
                                // For text, null or empty plays the role of zero: clearing a
                                // description logs Delete, and filling in an empty one logs
                                // Insert.
                                if (string.IsNullOrEmpty(df_In_Description))
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                    if (string.IsNullOrEmpty(oldData.In_Description))
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Update;
                                // Logs the property text, which may be null when the description
                                // was cleared.
                                tempAudit.log_new_value = In_Description;
                                tempAudit.log_user_id = auditUserId;
                                tempAudit.log_rec_id = tempKey;
                                tempAudit.log_time = DateTime.Now;
                                auditRecords.Add(tempAudit);
                            }
                        }
                    }
                }
                if (In_Status_changed)
                {
                    // Status is an int and goes in as numeric text like the long columns.
                    updateItems += "In_Status=N'" + df_In_Status.ToString() + "',";
                    if (audit)
                    {
                        if (audit_Invoices)
                        {
                            if (audit_In_Status)
                            {
                                tempAudit_actions = new ClsAudit_actions();
                                tempAudit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Status'", out tempAudit_actions);
                                tempAudit = new ClsAudit_logs();
                                tempAudit.log_act_key = tempAudit_actions.act_key;
                                // For example, status 2 to 0 logs Delete, 0 to 1 logs Insert, and
                                // 1 to 2 logs Update.
                                if (df_In_Status.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                    if (oldData.In_Status.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Update;
                                tempAudit.log_new_value = In_Status.ToString();
                                tempAudit.log_user_id = auditUserId;
                                tempAudit.log_rec_id = tempKey;
                                tempAudit.log_time = DateTime.Now;
                                auditRecords.Add(tempAudit);
                            }
                        }
                    }
                }
                if (In_Type_changed)
                {
                    // Type is a short and uses the same literal form.
                    updateItems += "In_Type=N'" + df_In_Type.ToString() + "',";
                    if (audit)
                    {
                        if (audit_Invoices)
                        {
                            if (audit_In_Type)
                            {
                                tempAudit_actions = new ClsAudit_actions();
                                tempAudit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Type'", out tempAudit_actions);
                                tempAudit = new ClsAudit_logs();
                                tempAudit.log_act_key = tempAudit_actions.act_key;
                                // Same zero rule, applied to the short type value.
                                if (df_In_Type.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                    if (oldData.In_Type.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Update;
                                tempAudit.log_new_value = In_Type.ToString();
                                tempAudit.log_user_id = auditUserId;
                                tempAudit.log_rec_id = tempKey;
                                tempAudit.log_time = DateTime.Now;
                                auditRecords.Add(tempAudit);
                            }
                        }
                    }
                }
                // No change flag was set, so it returns success without touching the database,
                // replication or audit, and without refreshing the snapshot.
                if (updateItems == "")
                    return true;
                sqlStatement += updateItems;
                // Removes the comma left by the last item, so "UPDATE [Invoices] SET
                // In_Status=N'2',In_Type=N'1'," ends with "In_Type=N'1'".
                if (sqlStatement[sqlStatement.Length - 1] == ',')
                    sqlStatement = sqlStatement.Substring(0, sqlStatement.Length - 1);
                string condition = " WHERE ";
                // The key is taken from the current df_In_Invoice_ID field and quoted like the SET
                // values.
                condition += "In_Invoice_ID='" + df_In_Invoice_ID.ToString() + "' AND ";
                // Drops the trailing " AND " (five characters), so " WHERE In_Invoice_ID='42' AND
                // " becomes " WHERE In_Invoice_ID='42'".
                condition = condition.Substring(0, condition.Length - 5);
                sqlStatement += condition;
                // Parameters exist only when the description changed, so the overload that takes a
                // list is used only in that case.
                if (sqlParameters.Count == 0)
                    {
                     // A false result is turned into an exception so the catch handles it like any
                     // other failure. This skips the snapshot refresh, flag reset, replication and
                     // audit.
                     if (!sqlEngine.NonQueryCommand(sqlStatement))
                        throw new Exception("Error in Update function");
                    }
                else
                    {
                     if (!sqlEngine.NonQueryCommand(sqlStatement, sqlParameters))
                         throw new Exception("Error in Update function");
                    }
                // After a successful write the snapshot takes the current property values, so
                // later audit entries classify changes against what was just stored.
                oldData.In_Invoice_ID = In_Invoice_ID;
                oldData.In_Branch_Number = In_Branch_Number;
                oldData.In_Number = In_Number;
                oldData.In_Serial = In_Serial;
                oldData.In_Customer = In_Customer;
                oldData.In_Date = In_Date;
                oldData.In_Description = In_Description;
                oldData.In_Status = In_Status;
                oldData.In_Type = In_Type;
                // Not reached when the write fails, so a retry sees the same change flags and
                // sends the same columns.
                ResetChangesFlags();
                // Replicates the exact statement text, plus the parameter list when the
                // description changed, so the replica gets the same SET list and WHERE clause.
                if (ClsValdaren_db1.replicationActive)
                    if (replicationActive)
                        if (sqlParameters.Count == 0)
                            Replicate(sqlStatement);
                        else
                           Replicate(sqlStatement, sqlParameters);
                // Audit rows are saved one at a time, after the data write and replication.
                foreach (ClsAudit_logs t in auditRecords)
                {
                    // Lets the Windows Forms message loop handle pending messages between audit
                    // inserts.
                    System.Windows.Forms.Application.DoEvents();
                    // Each entry saves itself, and the result of Add does not affect this method's
                    // return value.
                    t.Add();
                }
                return true;
            }
            catch (Exception ex)
            {
                // debugMode shows the message and debugExceptionsMode rethrows. With both off, the
                // error is swallowed and the method returns false.
                if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
               if (debugExceptionsMode) throw ex;
            }
              return false;
        }

    /// <summary>
    /// Performs the same column scan and audit build as Update but runs nothing. It appends the
    /// UPDATE text to transactions and its parameter list to parameters, then adds the replication
    /// and audit commands to the same lists. The two lists grow in step, one parameter list per
    /// statement, so the caller can run the whole batch later. Returns true when queued or when
    /// nothing changed, and false on a caught failure.
    /// </summary>
    public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
          {
            // Same prefix as in Update, and it is completed the same way.
            string sqlStatement = "UPDATE [Invoices] SET ";

            ClsAudit_actions tempAudit_actions;
            ClsAudit_logs tempAudit;
            ArrayList auditRecords = new ArrayList();

            long tempKey = 0;
            // Every queued audit command records this key as the record id.
            tempKey = df_In_Invoice_ID;

            SqlParameter param;
            // Added to parameters even when empty, so each queued statement keeps a parameter list
            // at the same position.
            ArrayList sqlParameters = new ArrayList();
            MemoryStream data = new MemoryStream();

            try
            {
                string updateItems = "";
                // Flag checks, SET text and action-type rules match Update block for block.
                if (In_Invoice_ID_changed)
                {
                    updateItems += "In_Invoice_ID=N'" + df_In_Invoice_ID.ToString() + "',";
                    if (audit)
                    {
                        if (audit_Invoices)
                        {
                            if (audit_In_Invoice_ID)
                            {
                                tempAudit_actions = new ClsAudit_actions();
                                // The audit lookups still read the database now, even though the
                                // UPDATE itself is deferred.
                                tempAudit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Invoice_ID'", out tempAudit_actions);
                                tempAudit = new ClsAudit_logs();
                                tempAudit.log_act_key = tempAudit_actions.act_key;
                                // A new value of zero means Delete, a zero snapshot means Insert,
                                // and anything else means Update.
                                if (df_In_Invoice_ID.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                    if (oldData.In_Invoice_ID.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Update;
                                tempAudit.log_new_value = In_Invoice_ID.ToString();
                                tempAudit.log_user_id = auditUserId;
                                tempAudit.log_rec_id = tempKey;
                                tempAudit.log_time = DateTime.Now;
                                auditRecords.Add(tempAudit);
                            }
                        }
                    }
                }
                if (In_Branch_Number_changed)
                {
                    updateItems += "In_Branch_Number=N'" + df_In_Branch_Number.ToString() + "',";
                    if (audit)
                    {
                        if (audit_Invoices)
                        {
                            if (audit_In_Branch_Number)
                            {
                                tempAudit_actions = new ClsAudit_actions();
                                tempAudit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Branch_Number'", out tempAudit_actions);
                                tempAudit = new ClsAudit_logs();
                                tempAudit.log_act_key = tempAudit_actions.act_key;
                                if (df_In_Branch_Number.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                    if (oldData.In_Branch_Number.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Update;
                                tempAudit.log_new_value = In_Branch_Number.ToString();
                                tempAudit.log_user_id = auditUserId;
                                tempAudit.log_rec_id = tempKey;
                                tempAudit.log_time = DateTime.Now;
                                auditRecords.Add(tempAudit);
                            }
                        }
                    }
                }
                if (In_Number_changed)
                {
                    // Built the same way as in Update, as an N literal of the numeric text.
                    updateItems += "In_Number=N'" + df_In_Number.ToString() + "',";
                    if (audit)
                    {
                        if (audit_Invoices)
                        {
                            if (audit_In_Number)
                            {
                                tempAudit_actions = new ClsAudit_actions();
                                tempAudit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Number'", out tempAudit_actions);
                                tempAudit = new ClsAudit_logs();
                                tempAudit.log_act_key = tempAudit_actions.act_key;
                                if (df_In_Number.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                    if (oldData.In_Number.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Update;
                                tempAudit.log_new_value = In_Number.ToString();
                                tempAudit.log_user_id = auditUserId;
                                tempAudit.log_rec_id = tempKey;
                                tempAudit.log_time = DateTime.Now;
                                auditRecords.Add(tempAudit);
                            }
                        }
                    }
                }
                if (In_Serial_changed)
                {
                    updateItems += "In_Serial=N'" + df_In_Serial.ToString() + "',";
                    if (audit)
                    {
                        if (audit_Invoices)
                        {
                            if (audit_In_Serial)
                            {
                                tempAudit_actions = new ClsAudit_actions();
                                tempAudit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Serial'", out tempAudit_actions);
                                tempAudit = new ClsAudit_logs();
                                tempAudit.log_act_key = tempAudit_actions.act_key;
                                if (df_In_Serial.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                    if (oldData.In_Serial.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Update;
                                tempAudit.log_new_value = In_Serial.ToString();
                                tempAudit.log_user_id = auditUserId;
                                tempAudit.log_rec_id = tempKey;
                                tempAudit.log_time = DateTime.Now;
                                auditRecords.Add(tempAudit);
                            }
                        }
                    }
                }
                if (In_Customer_changed)
                {
                    // Customer number enters the queued statement as numeric text.
                    updateItems += "In_Customer=N'" + df_In_Customer.ToString() + "',";
                    if (audit)
                    {
                        if (audit_Invoices)
                        {
                            if (audit_In_Customer)
                            {
                                tempAudit_actions = new ClsAudit_actions();
                                tempAudit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Customer'", out tempAudit_actions);
                                tempAudit = new ClsAudit_logs();
                                tempAudit.log_act_key = tempAudit_actions.act_key;
                                // Customer 0 to 9 logs Insert, 9 to 0 logs Delete, and 9 to 12
                                // logs Update.
                                if (df_In_Customer.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                    if (oldData.In_Customer.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Update;
                                tempAudit.log_new_value = In_Customer.ToString();
                                tempAudit.log_user_id = auditUserId;
                                tempAudit.log_rec_id = tempKey;
                                tempAudit.log_time = DateTime.Now;
                                auditRecords.Add(tempAudit);
                            }
                        }
                    }
                }
                if (In_Date_changed)
                {
                    // Same invariant date format as Update, so queued and immediate statements
                    // carry identical date text.
                    updateItems += "In_Date=N'" + df_In_Date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    if (audit)
                    {
                        if (audit_Invoices)
                        {
                            if (audit_In_Date)
                            {
                                tempAudit_actions = new ClsAudit_actions();
                                tempAudit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Date'", out tempAudit_actions);
                                tempAudit = new ClsAudit_logs();
                                tempAudit.log_act_key = tempAudit_actions.act_key;
                                // Compares the current-culture text against the fixed default-date
                                // string, as Update does.
                                if (df_In_Date.ToString() == "1/1/0001 12:00:00 AM")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                    if (oldData.In_Date.ToString() == "1/1/0001 12:00:00 AM")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Update;
                                tempAudit.log_new_value = In_Date.ToString();
                                tempAudit.log_user_id = auditUserId;
                                tempAudit.log_rec_id = tempKey;
                                tempAudit.log_time = DateTime.Now;
                                auditRecords.Add(tempAudit);
                            }
                        }
                    }
                }
                if (In_Description_changed)
                {
                    // The parameter object built here is what ends up in the list appended to
                    // parameters.
                    updateItems += "In_Description=@In_Description,";
                    // Null is again replaced by an empty string before queuing.
                    param = new SqlParameter("@In_Description", df_In_Description ?? "");
                    sqlParameters.Add(param);
                    if (audit)
                    {
                        if (audit_Invoices)
                        {
                            if (audit_In_Description)
                            {
                                tempAudit_actions = new ClsAudit_actions();
                                tempAudit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Description'", out tempAudit_actions);
                                tempAudit = new ClsAudit_logs();
                                tempAudit.log_act_key = tempAudit_actions.act_key;
                                // Null or empty counts as no value, as in Update.
                                if (string.IsNullOrEmpty(df_In_Description))
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                    if (string.IsNullOrEmpty(oldData.In_Description))
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Update;
                                tempAudit.log_new_value = In_Description;
                                tempAudit.log_user_id = auditUserId;
                                tempAudit.log_rec_id = tempKey;
                                tempAudit.log_time = DateTime.Now;
                                auditRecords.Add(tempAudit);
                            }
                        }
                    }
                }
                if (In_Status_changed)
                {
                    // Status is written as int text.
                    updateItems += "In_Status=N'" + df_In_Status.ToString() + "',";
                    if (audit)
                    {
                        if (audit_Invoices)
                        {
                            if (audit_In_Status)
                            {
                                tempAudit_actions = new ClsAudit_actions();
                                tempAudit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Status'", out tempAudit_actions);
                                tempAudit = new ClsAudit_logs();
                                tempAudit.log_act_key = tempAudit_actions.act_key;
                                if (df_In_Status.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                    if (oldData.In_Status.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Update;
                                tempAudit.log_new_value = In_Status.ToString();
                                tempAudit.log_user_id = auditUserId;
                                tempAudit.log_rec_id = tempKey;
                                tempAudit.log_time = DateTime.Now;
                                auditRecords.Add(tempAudit);
                            }
                        }
                    }
                }
                if (In_Type_changed)
                {
                    // Type is written as short text.
                    updateItems += "In_Type=N'" + df_In_Type.ToString() + "',";
                    if (audit)
                    {
                        if (audit_Invoices)
                        {
                            if (audit_In_Type)
                            {
                                tempAudit_actions = new ClsAudit_actions();
                                tempAudit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Type'", out tempAudit_actions);
                                tempAudit = new ClsAudit_logs();
                                tempAudit.log_act_key = tempAudit_actions.act_key;
                                if (df_In_Type.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                    if (oldData.In_Type.ToString() == "0")
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    tempAudit.log_act_type = ClsAudit_actions.Action_Types.Update;
                                tempAudit.log_new_value = In_Type.ToString();
                                tempAudit.log_user_id = auditUserId;
                                tempAudit.log_rec_id = tempKey;
                                tempAudit.log_time = DateTime.Now;
                                auditRecords.Add(tempAudit);
                            }
                        }
                    }
                }
                // Nothing changed, so nothing is appended to either list and the snapshot is left
                // as it was.
                if (updateItems == "")
                    return true;
                sqlStatement += updateItems;
                // Trims the final comma exactly as Update does.
                if (sqlStatement[sqlStatement.Length - 1] == ',')
                    sqlStatement = sqlStatement.Substring(0, sqlStatement.Length - 1);
                string condition = " WHERE ";
                condition += "In_Invoice_ID='" + df_In_Invoice_ID.ToString() + "' AND ";
                // Removes the five-character " AND " tail, leaving only the key test.
                condition = condition.Substring(0, condition.Length - 5);
                sqlStatement += condition;
                // The statement and its parameter list are added at matching positions in the two
                // lists.
                transactions.Add(sqlStatement);
                parameters.Add(sqlParameters);
                // The snapshot and flags advance when the command is queued, not when the caller
                // runs the batch. If the batch later fails, this object already treats the values
                // as stored.
                oldData.In_Invoice_ID = In_Invoice_ID;
                oldData.In_Branch_Number = In_Branch_Number;
                oldData.In_Number = In_Number;
                oldData.In_Serial = In_Serial;
                oldData.In_Customer = In_Customer;
                oldData.In_Date = In_Date;
                oldData.In_Description = In_Description;
                oldData.In_Status = In_Status;
                oldData.In_Type = In_Type;
                ResetChangesFlags();
                // Replication commands are appended after the UPDATE, so they come after it in the
                // batch.
                if (ClsValdaren_db1.replicationActive)
                    if (replicationActive)
                        if (sqlParameters.Count == 0)
                            ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
                        else
                           ReplicateSqlCommands(sqlStatement, sqlParameters, ref transactions, ref parameters);
                // Audit commands are queued last, after the data and replication commands.
                foreach (ClsAudit_logs t in auditRecords)
                {
                    System.Windows.Forms.Application.DoEvents();
                    // AddSqlCommands appends to the same two lists instead of writing at once.
                    t.AddSqlCommands(ref transactions, ref parameters);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Same error handling as Update: show, rethrow, or fall through to false.
                if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
               if (debugExceptionsMode) throw ex;
            }
              return false;
        }


    public static partial class Functions
        {
          /// <summary>
          /// Reads the first row matching condition into a new ClsInvoices. condition is appended
          /// after WHERE as SQL text, so it must be a full predicate such as "In_Invoice_ID=42".
          /// Returns true with Invoices set to null when no row matches, and false with Invoices
          /// set to null when the read fails and the error is caught.
          /// </summary>
          public static bool GetRecord(string condition, out ClsInvoices Invoices)
            {
                // Assigned first because an out parameter must be set on every path.
                Invoices = new ClsInvoices();
        	    string sqlStatement = "SELECT * FROM [Invoices]";
                sqlStatement += " WHERE " + condition;
                SqlEngine _SqlEngine;
                SqlDataReader reader;
                try
                {
                  // Opens its own SqlEngine from connectionString instead of the shared sqlEngine
                  // that GetRecords uses.
                  _SqlEngine = new SqlEngine(connectionString);
                  if (!_SqlEngine.ReadData(sqlStatement, out reader))
                      throw new Exception("Error in Get function");
                    // Only the first row is read, and any further matches are ignored.
                    if (reader.Read())
                    {
                    // Each column follows one rule. A NULL maps to the type's empty value (0, the
                    // zero date or null text); otherwise the value's text is converted to the
                    // field's type, and the result is copied into oldData.
                    if (!Convert.IsDBNull(reader["In_Invoice_ID"]))
                    {
                        // Goes through text: the value's ToString() output is parsed back with
                        // Convert.ToInt64.
                        Invoices.In_Invoice_ID = Convert.ToInt64(reader["In_Invoice_ID"].ToString());
                    }
                    else
                        Invoices.In_Invoice_ID = 0;
                    // Copying into the snapshot makes the loaded value the baseline for later
                    // Insert and Update decisions in the audit code.
                    Invoices.oldData.In_Invoice_ID = Invoices.In_Invoice_ID;
                    if (!Convert.IsDBNull(reader["In_Branch_Number"]))
                    {
                        Invoices.In_Branch_Number = Convert.ToInt64(reader["In_Branch_Number"].ToString());
                    }
                    else
                        Invoices.In_Branch_Number = 0;
                    Invoices.oldData.In_Branch_Number = Invoices.In_Branch_Number;
                    if (!Convert.IsDBNull(reader["In_Number"]))
                    {
                        Invoices.In_Number = Convert.ToInt64(reader["In_Number"].ToString());
                    }
                    else
                        Invoices.In_Number = 0;
                    Invoices.oldData.In_Number = Invoices.In_Number;
                    if (!Convert.IsDBNull(reader["In_Serial"]))
                    {
                        Invoices.In_Serial = Convert.ToInt64(reader["In_Serial"].ToString());
                    }
                    else
                        Invoices.In_Serial = 0;
                    Invoices.oldData.In_Serial = Invoices.In_Serial;
                    if (!Convert.IsDBNull(reader["In_Customer"]))
                    {
                        Invoices.In_Customer = Convert.ToInt64(reader["In_Customer"].ToString());
                    }
                    else
                        Invoices.In_Customer = 0;
                    Invoices.oldData.In_Customer = Invoices.In_Customer;
                    if (!Convert.IsDBNull(reader["In_Date"]))
                    {
                        // The date is turned into text and back with Convert.ToDateTime, both
                        // using the current culture.
                        Invoices.In_Date = Convert.ToDateTime(reader["In_Date"].ToString());
                    }
                    else
                        Invoices.In_Date = new DateTime();
                    Invoices.oldData.In_Date = Invoices.In_Date;
                    if (!Convert.IsDBNull(reader["In_Description"]))
                    {
                        Invoices.In_Description = Convert.ToString(reader["In_Description"].ToString());
                    }
                    else
                        Invoices.In_Description = null;
                    Invoices.oldData.In_Description = Invoices.In_Description;
                    if (!Convert.IsDBNull(reader["In_Status"]))
                    {
                        // Status is parsed as a 32-bit int, and out-of-range text throws, which
                        // the catch turns into false.
                        Invoices.In_Status = Convert.ToInt32(reader["In_Status"].ToString());
                    }
                    else
                        Invoices.In_Status = 0;
                    Invoices.oldData.In_Status = Invoices.In_Status;
                    if (!Convert.IsDBNull(reader["In_Type"]))
                    {
                        // Convert.ToInt16 throws OverflowException for values outside -32768 to
                        // 32767, which the catch turns into a false result.
                        Invoices.In_Type = Convert.ToInt16(reader["In_Type"].ToString());
                    }
                    else
                        Invoices.In_Type = 0;
                    Invoices.oldData.In_Type = Invoices.In_Type;
                        // Runs after every property assignment, so it acts on the state left by
                        // all the setters above.
                        Invoices.ResetChangesFlags();
                    }
                    else
                        Invoices = null;
                    reader.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                Invoices = null;
                return false;
            }
          /// <summary>
          /// Reads every row matching condition into a list of ClsInvoices, one object per row, in
          /// reader order. An empty result gives an empty list and true. On a caught failure it
          /// returns false, and the list keeps any rows added before the error.
          /// </summary>
          public static bool GetRecords(string condition, out ArrayList InvoicesRecords)
            {
				ClsInvoices Invoices;
                // Created before the try so the out list exists on every path, including failure.
                InvoicesRecords = new ArrayList();
        	    string sqlStatement = "SELECT * FROM [Invoices]";
                sqlStatement += " WHERE " + condition;
                SqlDataReader reader;
                try
                {
                  // Uses the shared sqlEngine, unlike GetRecord, which builds its own engine.
                  if (!sqlEngine.ReadData(sqlStatement, out reader))
                      throw new Exception("Error in Get function");
                 while (reader.Read())
                    {
                        // A new object for each row, so list entries never share field or snapshot
                        // state.
                        Invoices = new ClsInvoices();
                    // Same mapping as GetRecord: NULL gives 0, the zero date or null, and other
                    // values go through text conversion and are copied into oldData.
                    if (!Convert.IsDBNull(reader["In_Invoice_ID"]))
                    {
                        Invoices.In_Invoice_ID = Convert.ToInt64(reader["In_Invoice_ID"].ToString());
                    }
                    else
                        Invoices.In_Invoice_ID = 0;
                    Invoices.oldData.In_Invoice_ID = Invoices.In_Invoice_ID;
                    if (!Convert.IsDBNull(reader["In_Branch_Number"]))
                    {
                        Invoices.In_Branch_Number = Convert.ToInt64(reader["In_Branch_Number"].ToString());
                    }
                    else
                        Invoices.In_Branch_Number = 0;
                    Invoices.oldData.In_Branch_Number = Invoices.In_Branch_Number;
                    if (!Convert.IsDBNull(reader["In_Number"]))
                    {
                        Invoices.In_Number = Convert.ToInt64(reader["In_Number"].ToString());
                    }
                    else
                        Invoices.In_Number = 0;
                    Invoices.oldData.In_Number = Invoices.In_Number;
                    if (!Convert.IsDBNull(reader["In_Serial"]))
                    {
                        Invoices.In_Serial = Convert.ToInt64(reader["In_Serial"].ToString());
                    }
                    else
                        Invoices.In_Serial = 0;
                    Invoices.oldData.In_Serial = Invoices.In_Serial;
                    if (!Convert.IsDBNull(reader["In_Customer"]))
                    {
                        Invoices.In_Customer = Convert.ToInt64(reader["In_Customer"].ToString());
                    }
                    else
                        Invoices.In_Customer = 0;
                    Invoices.oldData.In_Customer = Invoices.In_Customer;
                    if (!Convert.IsDBNull(reader["In_Date"]))
                    {
                        // Text round trip through Convert.ToDateTime in the current culture, as in
                        // GetRecord.
                        Invoices.In_Date = Convert.ToDateTime(reader["In_Date"].ToString());
                    }
                    else
                        Invoices.In_Date = new DateTime();
                    Invoices.oldData.In_Date = Invoices.In_Date;
                    if (!Convert.IsDBNull(reader["In_Description"]))
                    {
                        Invoices.In_Description = Convert.ToString(reader["In_Description"].ToString());
                    }
                    else
                        Invoices.In_Description = null;
                    Invoices.oldData.In_Description = Invoices.In_Description;
                    if (!Convert.IsDBNull(reader["In_Status"]))
                    {
                        Invoices.In_Status = Convert.ToInt32(reader["In_Status"].ToString());
                    }
                    else
                        Invoices.In_Status = 0;
                    Invoices.oldData.In_Status = Invoices.In_Status;
                    if (!Convert.IsDBNull(reader["In_Type"]))
                    {
                        // Values outside the short range throw here, stopping the loop with the
                        // rows read so far already in the list.
                        Invoices.In_Type = Convert.ToInt16(reader["In_Type"].ToString());
                    }
                    else
                        Invoices.In_Type = 0;
                    Invoices.oldData.In_Type = Invoices.In_Type;
                    // Runs after all of this row's assignments, before the object joins the list.
                    Invoices.ResetChangesFlags();
                    InvoicesRecords.Add(Invoices);
                    }
                    // Reached only after the last row is read, so a successful call returns with
                    // the reader closed.
                    reader.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }
        }
    }

    }
}
