/*
 * Maps rows of the supplier and tempTrans tables to objects and back. For a supplier, per-column
 * change flags decide which columns UpdateSqlCommands writes into one UPDATE. That command goes
 * into the caller's two lists as a text entry and a matching parameter list, followed by
 * replication and audit-log commands; the method then copies the current values into the OldData
 * snapshot and clears the flags. The Functions readers run a SELECT, copy each column into both
 * the property and the snapshot, and clear the flags so a loaded object starts unchanged.
 * ClsTempTrans adds change-tracked properties, a reader that builds one object from the next row
 * of an open SqlDataReader, and a check that runs stored dependency queries in order.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Data.SqlClient;
using GenericDBEngine;

namespace AlnoVex
{
public static partial class ClsValdaren_db1
{
	public partial class ClsSupplier
	{
        /// <summary>
        /// Table-level audit switch shared by every supplier object. UpdateSqlCommands creates an
        /// audit log for a changed column only when the instance's audit flag, this flag and that
        /// column's own audit_supp_ flag are all true.
        /// </summary>
        public static bool audit_supplier = true;
        /// <summary>
        /// Class-wide switch for supplier replication. An update is replicated only when both this
        /// flag and ClsValdaren_db1.replicationActive are true.
        /// </summary>
        public static bool replicationActive = true;

        #region Column Names
		/// <summary>
		/// Each property returns its column name as literal text. The readers below index the
		/// SqlDataReader with the same spellings written out, so renaming a column means changing
		/// both places.
		/// </summary>
		public static class Column_Names
		{
			public static string supp_id { get { return "supp_id"; } }
			public static string supp_name { get { return "supp_name"; } }
			public static string supp_phone1 { get { return "supp_phone1"; } }
			public static string supp_phone2 { get { return "supp_phone2"; } }
			public static string supp_address { get { return "supp_address"; } }
			public static string supp_contactName { get { return "supp_contactName"; } }
			public static string supp_contactPhone { get { return "supp_contactPhone"; } }
			public static string supp_contactAddress { get { return "supp_contactAddress"; } }
			public static string supp_contactEmail { get { return "supp_contactEmail"; } }
			public static string supp_active { get { return "supp_active"; } }
		}
        #endregion // Column Names

        #region OldData fields
        /// <summary>
        /// Snapshot of the values last loaded or last queued for update. In UpdateSqlCommands it is
        /// read only to choose the audit action type: a zero or empty old value next to a non-zero
        /// or non-empty new value is logged as Insert.
        /// </summary>
        private class OldData
        {
            public long supp_id = default(long);
            public string supp_name;
            public string supp_phone1;
            public string supp_phone2;
            public string supp_address;
            public string supp_contactName;
            public string supp_contactPhone;
            public string supp_contactAddress;
            public string supp_contactEmail;
            public byte supp_active = default(byte);
        }
        #endregion // OldData fields

        #region UpdateData function
        /// <summary>
        /// Appends the UPDATE text to transactions and its SqlParameter list to parameters at the
        /// same position, so whoever executes them can pair entries by index; nothing runs against
        /// the database here. Returns true when commands were queued, and also when no flag was
        /// set, in which case nothing is added and the flags and snapshot stay as they were.
        /// Returns false after a caught exception unless debugExceptionsMode rethrows it, and by
        /// then entries may already be in the lists.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            String updateString = "UPDATE [supplier] SET ";
            ClsAudit_actions action_record;
            ArrayList logs = new ArrayList();
            ClsAudit_logs log_record;
            long recordId = 0;

            // Key stored in every audit log as log_rec_id. It is the current supp_id, so when the
            // id itself changed, the logs carry the new value.
            recordId = df_supp_id;

            // Holds parameters for the text columns only. It stays empty when just supp_id and/or
            // supp_active changed, because those two are written as literals; that emptiness picks
            // the replication overload further down.
            ArrayList sqlParameters = new ArrayList();
            SqlParameter sqlParameter;

            try
            {
                // Grows by one 'column=value,' piece per flagged column, in the fixed order of the
                // blocks below. Still empty after the last block means no flag was set.
                String setString = "";

                if (supp_id_changed)
                {
                    // The id goes into the text as a quoted N'' literal of its number rather than
                    // as a parameter, e.g. 42 gives supp_id=N'42',.
                    setString = setString + "supp_id=N'" + df_supp_id.ToString() + "',";
                    if (audit)
                    {
                        if (audit_supplier)
                        {
                            if (audit_supp_id)
                            {
                                action_record = new ClsAudit_actions();
                                // Looks up the audit action row for this table and column; its
                                // act_key ties the log to that action. The out parameter replaces
                                // the object created on the line above.
                                action_record.GetRecord("act_table_name='supplier' AND act_column_name='supp_id'", out action_record);
                                log_record = new ClsAudit_logs();
                                log_record.log_act_key = action_record.act_key;

                                // Action type for the numeric id: a new value of 0 is logged as
                                // Delete; otherwise an old value of 0 gives Insert, and any other
                                // pair gives Update. Example: old 0, new 42 gives Insert; old 42,
                                // new 43 gives Update.
                                if (df_supp_id.ToString() == "0")
                                    log_record.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                {
                                    if (oldData.supp_id.ToString() == "0")
                                        log_record.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        log_record.log_act_type = ClsAudit_actions.Action_Types.Update;
                                }
                                log_record.log_new_value = supp_id.ToString();
                                log_record.log_user_id = auditUserId;
                                log_record.log_rec_id = recordId;
                                // Each log takes its own DateTime.Now, so the logs of one update
                                // can carry slightly different times.
                                log_record.log_time = DateTime.Now;
                                logs.Add(log_record);
                            }
                        }
                    }
                }
                if (supp_name_changed)
                {
                    // Text columns are written through named parameters; the placeholder text must
                    // match the name given to the SqlParameter on the next line.
                    setString = setString + "supp_name=@supp_name,";
                    // A null value is sent as an empty string, so the column is written as '' and
                    // not as NULL.
                    sqlParameter = new SqlParameter("@supp_name", df_supp_name ?? "");
                    sqlParameters.Add(sqlParameter);
                    if (audit)
                    {
                        if (audit_supplier)
                        {
                            if (audit_supp_name)
                            {
                                action_record = new ClsAudit_actions();
                                // The filter text is fixed per column; only the column name
                                // differs between the audit blocks.
                                action_record.GetRecord("act_table_name='supplier' AND act_column_name='supp_name'", out action_record);
                                log_record = new ClsAudit_logs();
                                log_record.log_act_key = action_record.act_key;

                                // This and the matching checks in the other field blocks treat a
                                // null new or old value as empty.
                                if (string.IsNullOrEmpty(df_supp_name))
                                    log_record.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                {
                                    // With a non-empty new name, the previous name decides the
                                    // type. Example: old null, new "abc" gives Insert; old "abc",
                                    // new "abd" gives Update; new "" gives Delete whatever the old
                                    // value.
                                    if (string.IsNullOrEmpty(oldData.supp_name))
                                        log_record.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        log_record.log_act_type = ClsAudit_actions.Action_Types.Update;
                                }
                                // The logged value comes from the public property rather than the
                                // df_ field, with null stored as an empty string.
                                log_record.log_new_value = supp_name ?? "";
                                log_record.log_user_id = auditUserId;
                                log_record.log_rec_id = recordId;
                                log_record.log_time = DateTime.Now;
                                logs.Add(log_record);
                            }
                        }
                    }
                }
                // Same steps as supp_name: parameter placeholder, null sent as empty string, and
                // an optional audit log typed by emptiness of the new and old values.
                if (supp_phone1_changed)
                {
                    setString = setString + "supp_phone1=@supp_phone1,";
                    sqlParameter = new SqlParameter("@supp_phone1", df_supp_phone1 ?? "");
                    sqlParameters.Add(sqlParameter);
                    if (audit)
                    {
                        if (audit_supplier)
                        {
                            if (audit_supp_phone1)
                            {
                                action_record = new ClsAudit_actions();
                                action_record.GetRecord("act_table_name='supplier' AND act_column_name='supp_phone1'", out action_record);
                                log_record = new ClsAudit_logs();
                                log_record.log_act_key = action_record.act_key;

                                // An empty or null new number is logged as Delete even if the old
                                // one was also empty.
                                if (string.IsNullOrEmpty(df_supp_phone1))
                                    log_record.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                {
                                    if (string.IsNullOrEmpty(oldData.supp_phone1))
                                        log_record.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        log_record.log_act_type = ClsAudit_actions.Action_Types.Update;
                                }
                                log_record.log_new_value = supp_phone1 ?? "";
                                log_record.log_user_id = auditUserId;
                                log_record.log_rec_id = recordId;
                                log_record.log_time = DateTime.Now;
                                logs.Add(log_record);
                            }
                        }
                    }
                }
                // Second phone number; handled exactly like supp_phone1 with its own parameter and
                // audit switch.
                if (supp_phone2_changed)
                {
                    setString = setString + "supp_phone2=@supp_phone2,";
                    sqlParameter = new SqlParameter("@supp_phone2", df_supp_phone2 ?? "");
                    sqlParameters.Add(sqlParameter);
                    if (audit)
                    {
                        if (audit_supplier)
                        {
                            if (audit_supp_phone2)
                            {
                                action_record = new ClsAudit_actions();
                                action_record.GetRecord("act_table_name='supplier' AND act_column_name='supp_phone2'", out action_record);
                                log_record = new ClsAudit_logs();
                                log_record.log_act_key = action_record.act_key;

                                if (string.IsNullOrEmpty(df_supp_phone2))
                                    log_record.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                {
                                    if (string.IsNullOrEmpty(oldData.supp_phone2))
                                        log_record.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        log_record.log_act_type = ClsAudit_actions.Action_Types.Update;
                                }
                                log_record.log_new_value = supp_phone2 ?? "";
                                log_record.log_user_id = auditUserId;
                                log_record.log_rec_id = recordId;
                                log_record.log_time = DateTime.Now;
                                logs.Add(log_record);
                            }
                        }
                    }
                }
                // Address column; its parameter name and audit filter both use supp_address.
                if (supp_address_changed)
                {
                    setString = setString + "supp_address=@supp_address,";
                    sqlParameter = new SqlParameter("@supp_address", df_supp_address ?? "");
                    sqlParameters.Add(sqlParameter);
                    if (audit)
                    {
                        if (audit_supplier)
                        {
                            if (audit_supp_address)
                            {
                                action_record = new ClsAudit_actions();
                                action_record.GetRecord("act_table_name='supplier' AND act_column_name='supp_address'", out action_record);
                                log_record = new ClsAudit_logs();
                                log_record.log_act_key = action_record.act_key;

                                if (string.IsNullOrEmpty(df_supp_address))
                                    log_record.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                {
                                    // Insert when the snapshot's address is null or empty, Update
                                    // otherwise.
                                    if (string.IsNullOrEmpty(oldData.supp_address))
                                        log_record.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        log_record.log_act_type = ClsAudit_actions.Action_Types.Update;
                                }
                                log_record.log_new_value = supp_address ?? "";
                                log_record.log_user_id = auditUserId;
                                log_record.log_rec_id = recordId;
                                log_record.log_time = DateTime.Now;
                                logs.Add(log_record);
                            }
                        }
                    }
                }
                // Contact name column; same parameter and audit pattern as the other text columns.
                if (supp_contactName_changed)
                {
                    setString = setString + "supp_contactName=@supp_contactName,";
                    sqlParameter = new SqlParameter("@supp_contactName", df_supp_contactName ?? "");
                    sqlParameters.Add(sqlParameter);
                    if (audit)
                    {
                        if (audit_supplier)
                        {
                            if (audit_supp_contactName)
                            {
                                action_record = new ClsAudit_actions();
                                action_record.GetRecord("act_table_name='supplier' AND act_column_name='supp_contactName'", out action_record);
                                log_record = new ClsAudit_logs();
                                log_record.log_act_key = action_record.act_key;

                                if (string.IsNullOrEmpty(df_supp_contactName))
                                    log_record.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                {
                                    if (string.IsNullOrEmpty(oldData.supp_contactName))
                                        log_record.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        log_record.log_act_type = ClsAudit_actions.Action_Types.Update;
                                }
                                log_record.log_new_value = supp_contactName ?? "";
                                log_record.log_user_id = auditUserId;
                                log_record.log_rec_id = recordId;
                                log_record.log_time = DateTime.Now;
                                logs.Add(log_record);
                            }
                        }
                    }
                }
                // Contact phone column; same parameter and audit pattern.
                if (supp_contactPhone_changed)
                {
                    setString = setString + "supp_contactPhone=@supp_contactPhone,";
                    sqlParameter = new SqlParameter("@supp_contactPhone", df_supp_contactPhone ?? "");
                    sqlParameters.Add(sqlParameter);
                    if (audit)
                    {
                        if (audit_supplier)
                        {
                            if (audit_supp_contactPhone)
                            {
                                action_record = new ClsAudit_actions();
                                action_record.GetRecord("act_table_name='supplier' AND act_column_name='supp_contactPhone'", out action_record);
                                log_record = new ClsAudit_logs();
                                log_record.log_act_key = action_record.act_key;

                                if (string.IsNullOrEmpty(df_supp_contactPhone))
                                    log_record.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                {
                                    if (string.IsNullOrEmpty(oldData.supp_contactPhone))
                                        log_record.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        log_record.log_act_type = ClsAudit_actions.Action_Types.Update;
                                }
                                log_record.log_new_value = supp_contactPhone ?? "";
                                log_record.log_user_id = auditUserId;
                                log_record.log_rec_id = recordId;
                                log_record.log_time = DateTime.Now;
                                logs.Add(log_record);
                            }
                        }
                    }
                }
                // Contact address column; same parameter and audit pattern.
                if (supp_contactAddress_changed)
                {
                    setString = setString + "supp_contactAddress=@supp_contactAddress,";
                    sqlParameter = new SqlParameter("@supp_contactAddress", df_supp_contactAddress ?? "");
                    sqlParameters.Add(sqlParameter);
                    if (audit)
                    {
                        if (audit_supplier)
                        {
                            if (audit_supp_contactAddress)
                            {
                                action_record = new ClsAudit_actions();
                                action_record.GetRecord("act_table_name='supplier' AND act_column_name='supp_contactAddress'", out action_record);
                                log_record = new ClsAudit_logs();
                                log_record.log_act_key = action_record.act_key;

                                if (string.IsNullOrEmpty(df_supp_contactAddress))
                                    log_record.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                {
                                    if (string.IsNullOrEmpty(oldData.supp_contactAddress))
                                        log_record.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        log_record.log_act_type = ClsAudit_actions.Action_Types.Update;
                                }
                                log_record.log_new_value = supp_contactAddress ?? "";
                                log_record.log_user_id = auditUserId;
                                log_record.log_rec_id = recordId;
                                log_record.log_time = DateTime.Now;
                                logs.Add(log_record);
                            }
                        }
                    }
                }
                // Contact e-mail column; the last parameterised column in the SET list.
                if (supp_contactEmail_changed)
                {
                    setString = setString + "supp_contactEmail=@supp_contactEmail,";
                    sqlParameter = new SqlParameter("@supp_contactEmail", df_supp_contactEmail ?? "");
                    sqlParameters.Add(sqlParameter);
                    if (audit)
                    {
                        if (audit_supplier)
                        {
                            if (audit_supp_contactEmail)
                            {
                                action_record = new ClsAudit_actions();
                                action_record.GetRecord("act_table_name='supplier' AND act_column_name='supp_contactEmail'", out action_record);
                                log_record = new ClsAudit_logs();
                                log_record.log_act_key = action_record.act_key;

                                if (string.IsNullOrEmpty(df_supp_contactEmail))
                                    log_record.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                {
                                    if (string.IsNullOrEmpty(oldData.supp_contactEmail))
                                        log_record.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        log_record.log_act_type = ClsAudit_actions.Action_Types.Update;
                                }
                                log_record.log_new_value = supp_contactEmail ?? "";
                                log_record.log_user_id = auditUserId;
                                log_record.log_rec_id = recordId;
                                log_record.log_time = DateTime.Now;
                                logs.Add(log_record);
                            }
                        }
                    }
                }
                // supp_active is written as a literal like supp_id, e.g. 1 gives
                // supp_active=N'1',; it adds no SqlParameter.
                if (supp_active_changed)
                {
                    setString = setString + "supp_active=N'" + df_supp_active.ToString() + "',";
                    if (audit)
                    {
                        if (audit_supplier)
                        {
                            if (audit_supp_active)
                            {
                                action_record = new ClsAudit_actions();
                                action_record.GetRecord("act_table_name='supplier' AND act_column_name='supp_active'", out action_record);
                                log_record = new ClsAudit_logs();
                                log_record.log_act_key = action_record.act_key;

                                // For supp_active, a new value of 0 is logged as Delete; old 0 and
                                // new 1 gives Insert; old 1 and new 2 gives Update.
                                if (df_supp_active.ToString() == "0")
                                    log_record.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                else
                                {
                                    if (oldData.supp_active.ToString() == "0")
                                        log_record.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        log_record.log_act_type = ClsAudit_actions.Action_Types.Update;
                                }
                                log_record.log_new_value = supp_active.ToString();
                                log_record.log_user_id = auditUserId;
                                log_record.log_rec_id = recordId;
                                log_record.log_time = DateTime.Now;
                                logs.Add(log_record);
                            }
                        }
                    }
                }
                // No flagged column: leave without queuing anything, without touching the snapshot
                // and without clearing flags.
                if (setString == "")
                    return true;

                updateString += setString;
                // Removes the comma left by the last piece, e.g. "UPDATE [supplier] SET
                // supp_name=@supp_name," loses its final character.
                if (updateString[updateString.Length - 1] == ',')
                    updateString = updateString.Substring(0, updateString.Length-1);

                string conditionString = " WHERE ";
                // The condition is built as clauses each ending in " AND ", then those five
                // characters are cut off. With supp_id 42 the result is " WHERE supp_id='42'",
                // giving "UPDATE [supplier] SET supp_name=@supp_name WHERE supp_id='42'". The id
                // used is the current value, not the snapshot's.
                conditionString = conditionString + "supp_id='" + df_supp_id.ToString() + "' AND "; 
                conditionString = conditionString.Substring(0, conditionString.Length-5);
               
                updateString += conditionString;

                // Text and its parameter list are added back to back so both lists keep the same
                // count.
                transactions.Add(updateString);
                parameters.Add(sqlParameters);
                // The snapshot takes the current values as soon as the command is queued, before
                // anything is executed, so the next call's Insert/Update choice compares against
                // these values.
                oldData.supp_id = supp_id;
                oldData.supp_name = supp_name;
                oldData.supp_phone1 = supp_phone1;
                oldData.supp_phone2 = supp_phone2;
                oldData.supp_address = supp_address;
                oldData.supp_contactName = supp_contactName;
                oldData.supp_contactPhone = supp_contactPhone;
                oldData.supp_contactAddress = supp_contactAddress;
                oldData.supp_contactEmail = supp_contactEmail;
                oldData.supp_active = supp_active;
                // With the flags cleared, a second call without new assignments returns true and
                // queues nothing.
                ResetChangesFlags();

                // Replication commands are queued only when the database-wide and supplier-wide
                // switches are both true. The else belongs to the innermost if, so the
                // parameter-free overload is used exactly when sqlParameters is empty, i.e. when
                // only supp_id and/or supp_active changed.
                if (ClsValdaren_db1.replicationActive)
                    if (replicationActive)
                        if (sqlParameters.Count == 0)
                            ReplicateSqlCommands(updateString, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(updateString, sqlParameters, ref transactions, ref parameters);

                // Audit-log commands come after the update and any replication commands, in the
                // order the columns were checked. Each log receives the same two lists for its own
                // commands, and DoEvents lets the window handle pending messages between logs.
                foreach (ClsAudit_logs log in logs)
                {
                    System.Windows.Forms.Application.DoEvents();
                    log.AddSqlCommands(ref transactions, ref parameters);
                }
                return true;
            }
            catch (Exception ex)
            {
                // In debug mode the message is shown; with debugExceptionsMode the exception
                // propagates, otherwise control falls through to return false.
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
		}
        #endregion // UpdateData function

        #region General Functions
        /// <summary>
        /// Static readers that turn supplier rows into ClsSupplier objects with their snapshot
        /// filled and change flags cleared, ready to be edited and passed to UpdateSqlCommands.
        /// </summary>
        public static class Functions
        {
            #region Get functions
            /// <summary>
            /// Reads only the first row the condition matches. The condition is inserted verbatim
            /// after WHERE and must be a complete SQL boolean expression, e.g. "supp_id=42" gives
            /// SELECT * FROM [supplier] WHERE supp_id=42. Returns true with supplier null when no
            /// row matches, and false with null after a caught error. Unlike GetRecords and GetAll,
            /// it creates its own SqlEngine from connectionString rather than using the shared
            /// sqlEngine.
            /// </summary>
            public static bool GetRecord(string condition, out ClsSupplier supplier)
            {
                supplier = new ClsSupplier();

                string queryString;
                queryString = "SELECT * FROM [supplier]";

                queryString = queryString + " WHERE " + condition;

                SqlEngine localSqlCon;
                SqlDataReader dr;
                
                try
                {
                    localSqlCon = new SqlEngine(ClsValdaren_db1.connectionString);

                    // A false result from ReadData is turned into an exception so it takes the
                    // same error path as any other failure.
                    if (!localSqlCon.ReadData(queryString, out dr))
                        throw new Exception("Error in Get function");

                    // Every column follows the same rule: DBNull gives null for text and the type
                    // default (0) for numbers. Other values go through their text form and are
                    // parsed, so supp_id must format as a plain integer.
                    if (dr.Read())
                    {
                        // supp_id
                        if (!Convert.IsDBNull(dr["supp_id"]))
                        {
                            supplier.supp_id = Convert.ToInt64(dr["supp_id"].ToString());
                        }
                        else
                            supplier.supp_id = default(long);
                        // The snapshot is set straight from the property, so the loaded value
                        // becomes the old value that later audit logs compare against.
                        supplier.oldData.supp_id = supplier.supp_id;

                        // supp_name
                        if (!Convert.IsDBNull(dr["supp_name"]))
                        {
                            supplier.supp_name = Convert.ToString(dr["supp_name"].ToString());
                        }
                        else
                            supplier.supp_name = null;
                        supplier.oldData.supp_name = supplier.supp_name;

                        // supp_phone1
                        if (!Convert.IsDBNull(dr["supp_phone1"]))
                        {
                            supplier.supp_phone1 = Convert.ToString(dr["supp_phone1"].ToString());
                        }
                        else
                            supplier.supp_phone1 = null;
                        supplier.oldData.supp_phone1 = supplier.supp_phone1;

                        // supp_phone2
                        if (!Convert.IsDBNull(dr["supp_phone2"]))
                        {
                            supplier.supp_phone2 = Convert.ToString(dr["supp_phone2"].ToString());
                        }
                        else
                            supplier.supp_phone2 = null;
                        supplier.oldData.supp_phone2 = supplier.supp_phone2;

                        // supp_address
                        if (!Convert.IsDBNull(dr["supp_address"]))
                        {
                            supplier.supp_address = Convert.ToString(dr["supp_address"].ToString());
                        }
                        else
                            supplier.supp_address = null;
                        supplier.oldData.supp_address = supplier.supp_address;

                        // supp_contactName
                        if (!Convert.IsDBNull(dr["supp_contactName"]))
                        {
                            supplier.supp_contactName = Convert.ToString(dr["supp_contactName"].ToString());
                        }
                        else
                            supplier.supp_contactName = null;
                        supplier.oldData.supp_contactName = supplier.supp_contactName;

                        // supp_contactPhone
                        if (!Convert.IsDBNull(dr["supp_contactPhone"]))
                        {
                            supplier.supp_contactPhone = Convert.ToString(dr["supp_contactPhone"].ToString());
                        }
                        else
                            supplier.supp_contactPhone = null;
                        supplier.oldData.supp_contactPhone = supplier.supp_contactPhone;

                        // supp_contactAddress
                        if (!Convert.IsDBNull(dr["supp_contactAddress"]))
                        {
                            supplier.supp_contactAddress = Convert.ToString(dr["supp_contactAddress"].ToString());
                        }
                        else
                            supplier.supp_contactAddress = null;
                        supplier.oldData.supp_contactAddress = supplier.supp_contactAddress;

                        // supp_contactEmail
                        if (!Convert.IsDBNull(dr["supp_contactEmail"]))
                        {
                            supplier.supp_contactEmail = Convert.ToString(dr["supp_contactEmail"].ToString());
                        }
                        else
                            supplier.supp_contactEmail = null;
                        supplier.oldData.supp_contactEmail = supplier.supp_contactEmail;

                        // supp_active
                        if (!Convert.IsDBNull(dr["supp_active"]))
                        {
                            // The text is parsed into a byte; anything outside 0 to 255 throws
                            // OverflowException, which is handled by the catch below.
                            supplier.supp_active = Convert.ToByte(dr["supp_active"].ToString());
                        }
                        else
                            supplier.supp_active = default(byte);
                        supplier.oldData.supp_active = supplier.supp_active;
                        // Clears the flags so the loaded object counts as unchanged and
                        // UpdateSqlCommands queues nothing until a property is assigned.
                        supplier.ResetChangesFlags();
                    }
                    else
                        supplier = null;
                    
                    // The reader is closed before returning; only the first row was consumed.
                    dr.Close();
                    
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;
                }
                // Failure path: the out value is reset to null, although a new object was created
                // at the start.
                supplier = null;
                return false;
            }

            /// <summary>
            /// Applies GetRecord's column mapping to every matched row through the shared
            /// sqlEngine, with the same verbatim condition text. No match gives true and an empty
            /// list. On a caught error the result is false and the list may already hold the rows
            /// read so far.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList supplierRecords)
            {
                supplierRecords = new ArrayList();
                string queryString;
                ClsSupplier supplier;
                queryString = "SELECT * FROM [supplier]";

                queryString = queryString + " WHERE " + condition;

                SqlDataReader dr;
                
                try
                {
                    if (!sqlEngine.ReadData(queryString, out dr))
                        throw new Exception("Error in Get function");

                    // Each row gets its own object, so entries in the list never share state.
                    while (dr.Read())
                    {
                        supplier = new ClsSupplier();
                        // supp_id
                        if (!Convert.IsDBNull(dr["supp_id"]))
                        {
                            supplier.supp_id = Convert.ToInt64(dr["supp_id"].ToString());
                        }
                        else
                            supplier.supp_id = default(long);
                        supplier.oldData.supp_id = supplier.supp_id;

                        // supp_name
                        if (!Convert.IsDBNull(dr["supp_name"]))
                        {
                            supplier.supp_name = Convert.ToString(dr["supp_name"].ToString());
                        }
                        else
                            supplier.supp_name = null;
                        supplier.oldData.supp_name = supplier.supp_name;

                        // supp_phone1
                        if (!Convert.IsDBNull(dr["supp_phone1"]))
                        {
                            supplier.supp_phone1 = Convert.ToString(dr["supp_phone1"].ToString());
                        }
                        else
                            supplier.supp_phone1 = null;
                        supplier.oldData.supp_phone1 = supplier.supp_phone1;

                        // supp_phone2
                        if (!Convert.IsDBNull(dr["supp_phone2"]))
                        {
                            supplier.supp_phone2 = Convert.ToString(dr["supp_phone2"].ToString());
                        }
                        else
                            supplier.supp_phone2 = null;
                        supplier.oldData.supp_phone2 = supplier.supp_phone2;

                        // supp_address
                        if (!Convert.IsDBNull(dr["supp_address"]))
                        {
                            supplier.supp_address = Convert.ToString(dr["supp_address"].ToString());
                        }
                        else
                            supplier.supp_address = null;
                        supplier.oldData.supp_address = supplier.supp_address;

                        // supp_contactName
                        if (!Convert.IsDBNull(dr["supp_contactName"]))
                        {
                            supplier.supp_contactName = Convert.ToString(dr["supp_contactName"].ToString());
                        }
                        else
                            supplier.supp_contactName = null;
                        supplier.oldData.supp_contactName = supplier.supp_contactName;

                        // supp_contactPhone
                        if (!Convert.IsDBNull(dr["supp_contactPhone"]))
                        {
                            supplier.supp_contactPhone = Convert.ToString(dr["supp_contactPhone"].ToString());
                        }
                        else
                            supplier.supp_contactPhone = null;
                        supplier.oldData.supp_contactPhone = supplier.supp_contactPhone;

                        // supp_contactAddress
                        if (!Convert.IsDBNull(dr["supp_contactAddress"]))
                        {
                            supplier.supp_contactAddress = Convert.ToString(dr["supp_contactAddress"].ToString());
                        }
                        else
                            supplier.supp_contactAddress = null;
                        supplier.oldData.supp_contactAddress = supplier.supp_contactAddress;

                        // supp_contactEmail
                        if (!Convert.IsDBNull(dr["supp_contactEmail"]))
                        {
                            supplier.supp_contactEmail = Convert.ToString(dr["supp_contactEmail"].ToString());
                        }
                        else
                            supplier.supp_contactEmail = null;
                        supplier.oldData.supp_contactEmail = supplier.supp_contactEmail;

                        // supp_active
                        if (!Convert.IsDBNull(dr["supp_active"]))
                        {
                            supplier.supp_active = Convert.ToByte(dr["supp_active"].ToString());
                        }
                        else
                            supplier.supp_active = default(byte);
                        supplier.oldData.supp_active = supplier.supp_active;
                        supplier.ResetChangesFlags();
                        // Each object is added only after its snapshot is filled and its flags are
                        // cleared.
                        supplierRecords.Add(supplier);
                    }
                    
                    dr.Close();
                    
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;
                }
                return false;
            }

            /// <summary>
            /// Reads every row of the table, with no WHERE clause, using the same column mapping.
            /// An empty table gives true and an empty list; a caught error gives false and possibly
            /// a partly filled list.
            /// </summary>
            public static bool GetAll(out ArrayList supplierRecords)
            {
                supplierRecords = new ArrayList();
                string queryString;
                ClsSupplier supplier;
                queryString = "SELECT * FROM [supplier]";

                SqlDataReader dr;
                
                try
                {
                    if (!sqlEngine.ReadData(queryString, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        supplier = new ClsSupplier();
                        // supp_id
                        if (!Convert.IsDBNull(dr["supp_id"]))
                        {
                            // Parsing through the text form means a DBNull key becomes 0 and any
                            // other value must be an integer literal.
                            supplier.supp_id = Convert.ToInt64(dr["supp_id"].ToString());
                        }
                        else
                            supplier.supp_id = default(long);
                        supplier.oldData.supp_id = supplier.supp_id;

                        // supp_name
                        if (!Convert.IsDBNull(dr["supp_name"]))
                        {
                            supplier.supp_name = Convert.ToString(dr["supp_name"].ToString());
                        }
                        else
                            supplier.supp_name = null;
                        supplier.oldData.supp_name = supplier.supp_name;

                        // supp_phone1
                        if (!Convert.IsDBNull(dr["supp_phone1"]))
                        {
                            supplier.supp_phone1 = Convert.ToString(dr["supp_phone1"].ToString());
                        }
                        else
                            supplier.supp_phone1 = null;
                        supplier.oldData.supp_phone1 = supplier.supp_phone1;

                        // supp_phone2
                        if (!Convert.IsDBNull(dr["supp_phone2"]))
                        {
                            supplier.supp_phone2 = Convert.ToString(dr["supp_phone2"].ToString());
                        }
                        else
                            supplier.supp_phone2 = null;
                        supplier.oldData.supp_phone2 = supplier.supp_phone2;

                        // supp_address
                        if (!Convert.IsDBNull(dr["supp_address"]))
                        {
                            supplier.supp_address = Convert.ToString(dr["supp_address"].ToString());
                        }
                        else
                            supplier.supp_address = null;
                        supplier.oldData.supp_address = supplier.supp_address;

                        // supp_contactName
                        if (!Convert.IsDBNull(dr["supp_contactName"]))
                        {
                            supplier.supp_contactName = Convert.ToString(dr["supp_contactName"].ToString());
                        }
                        else
                            supplier.supp_contactName = null;
                        supplier.oldData.supp_contactName = supplier.supp_contactName;

                        // supp_contactPhone
                        if (!Convert.IsDBNull(dr["supp_contactPhone"]))
                        {
                            supplier.supp_contactPhone = Convert.ToString(dr["supp_contactPhone"].ToString());
                        }
                        else
                            supplier.supp_contactPhone = null;
                        supplier.oldData.supp_contactPhone = supplier.supp_contactPhone;

                        // supp_contactAddress
                        if (!Convert.IsDBNull(dr["supp_contactAddress"]))
                        {
                            supplier.supp_contactAddress = Convert.ToString(dr["supp_contactAddress"].ToString());
                        }
                        else
                            supplier.supp_contactAddress = null;
                        supplier.oldData.supp_contactAddress = supplier.supp_contactAddress;

                        // supp_contactEmail
                        if (!Convert.IsDBNull(dr["supp_contactEmail"]))
                        {
                            supplier.supp_contactEmail = Convert.ToString(dr["supp_contactEmail"].ToString());
                        }
                        else
                            supplier.supp_contactEmail = null;
                        supplier.oldData.supp_contactEmail = supplier.supp_contactEmail;

                        // supp_active
                        if (!Convert.IsDBNull(dr["supp_active"]))
                        {
                            supplier.supp_active = Convert.ToByte(dr["supp_active"].ToString());
                        }
                        else
                            supplier.supp_active = default(byte);
                        supplier.oldData.supp_active = supplier.supp_active;
                        // Cleared after all ten assignments so none of them counts as a pending
                        // change.
                        supplier.ResetChangesFlags();
                        supplierRecords.Add(supplier);
                    }
                    
                    dr.Close();
                    
                    if (supplierRecords.Count == 0)
                        supplier = null;

                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;
                }
                return false;
            }
            #endregion // Get functions
        }
        #endregion // General Functions
	}
}

public static partial class ClsValdaren_db1
{
	public partial class ClsTempTrans
	{
        /// <summary>
        /// Default query text for the table, readable and replaceable through BasicQueryString.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [tempTrans]";
        /// <summary>
        /// Query texts that DependanciesExist runs in list order, each passed to
        /// sqlEngine.DataExists. Being public, the list is filled by callers directly.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();
        /// <summary>
        /// The return value tells whether the checks could be run, and the answer is in the out
        /// flag. It stops at the first query that finds data and returns true with the flag set.
        /// With an empty list it returns true and leaves the flag at its initial true. If every
        /// query finds nothing, the flag holds the last query's false. A failed DataExists returns
        /// false at once.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            dependancyExists = true;
            try
            {
                // foreach casts each element to string, so a non-string entry throws and is
                // handled by the catch.
                foreach (string queryString in relationshipChecks)
                {
                    if (!sqlEngine.DataExists(queryString, out dependancyExists))
                        return false;
                    if (dependancyExists)
                        return true;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (ClsValdaren_db1.debugMode)
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                if (ClsValdaren_db1.debugExceptionsMode)
                    throw ex;
            }
            return false;
        }
        #region BasicQueryString
        /// <summary>
        /// Returns the table name, not any field values.
        /// </summary>
        public override string ToString()
        {
            return "tempTrans";
        }
        public string BasicQueryString
        {
            get { return basicQueryString; }
            set { basicQueryString = value; }
        }
        #endregion // BasicQueryString

        #region id variable and fields
        private long df_id;
        private bool id_changed = false;
        /// <summary>
        /// Unlike image, date and trans, this setter does not compare with the stored value, so
        /// assigning the same id still raises id_changed. It also writes the snapshot, which
        /// therefore holds the last assigned id.
        /// </summary>
        public long id
        {
            get { return df_id; }
            set
            {
                df_id = value;
                oldData.id = value;
                id_changed = true;
            }
        }
        #endregion // id variable and fields

        #region image variable and fields
        private Image df_image;
        private bool image_changed = false;
        public Image image
        {
            get { return df_image; }
            set
            {
                // Assigning the value already in the snapshot is ignored and raises no flag. For
                // Image, == compares references, so a distinct Image with the same pixels still
                // counts as a change.
                if (oldData.image == value)
                    return;
                df_image = value;
                oldData.image = value;
                image_changed = true;
            }
        }
        #endregion // image variable and fields

        #region date variable and fields
        private DateTime df_date;
        private bool date_changed = false;
        public DateTime date
        {
            get { return df_date; }
            set
            {
                // DateTime == compares the full value, so only an identical date and time is
                // ignored.
                if (oldData.date == value)
                    return;
                df_date = value;
                oldData.date = value;
                date_changed = true;
            }
        }
        #endregion // date variable and fields

        #region trans variable and fields
        private string df_trans;
        private bool trans_changed = false;
        public string trans
        {
            get { return df_trans; }
            set
            {
                // String == compares content. Example: with trans "a", assigning "a" again does
                // nothing; assigning "b" sets the field and snapshot to "b" and raises the flag.
                if (oldData.trans == value)
                    return;
                df_trans = value;
                oldData.trans = value;
                trans_changed = true;
            }
        }
        #endregion // trans variable and fields

        #region state variable and fields
        private byte df_state;
        private bool state_changed = false;
        public byte state
        {
            get { return df_state; }
            set
            {
                // Like id, no comparison is made; every assignment raises state_changed.
                df_state = value;
                oldData.state = value;
                state_changed = true;
            }
        }
        #endregion // state variable and fields

        #region Reset Changes
        /// <summary>
        /// This resets the changes flags in the data record object.
        /// If any change will be made to the data, a new update command will be issued.
        /// </summary>
        public void ResetChangesFlags()
        {
            // Only the flags are cleared; the values and the snapshot are kept.
            id_changed = false;
            image_changed = false;
            date_changed = false;
            trans_changed = false;
            state_changed = false;
        }
        #endregion // Reset Changes

        #region audit fields
        /// <summary>
        /// Per-column audit switches for tempTrans, each false as declared.
        /// </summary>
        private bool audit_id = false;
        private bool audit_image = false;
        private bool audit_date = false;
        private bool audit_trans = false;
        private bool audit_state = false;
        #endregion // audit fields

        #region OldData fields
        /// <summary>
        /// Holds the last assigned or loaded value of each column. The image, date and trans
        /// setters compare against it to ignore repeated assignments.
        /// </summary>
        private class OldData
        {
            public long id = default(long);
            public Image image;
            public DateTime date;
            public string trans;
            public byte state = default(byte);
        }
        /// <summary>
        /// One snapshot per object, created with it. GetRecord fills the snapshot of the object it
        /// builds, not the one it is called on.
        /// </summary>
        private OldData oldData = new OldData();
        #endregion // OldData fields

        #region General Functions
        #region Read Record Function
        /// <summary>
        /// Builds a new object from the next row of a reader the caller opened. The reader moves
        /// forward one row and is not closed here, so repeated calls walk the result set. Returns
        /// true with tempTrans null once no row is left, and false with null after a caught error.
        /// The instance the method is called on is not changed.
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsTempTrans tempTrans)
        {
            tempTrans = new ClsTempTrans();
            try
            {
                if (dr.Read())
                {
                    // id
                    if (!Convert.IsDBNull(dr["id"]))
                    {
                        // Assigned through the property, which also sets the flag and snapshot;
                        // the flags are cleared once all columns are read.
                        tempTrans.id = Convert.ToInt64(dr["id"].ToString());
                    }
                    else
                        tempTrans.id = default(long);
                    tempTrans.oldData.id = tempTrans.id;

                    // image
                    if (!Convert.IsDBNull(dr["image"]))
                    {
                        try
                        {
                            // The column must hold a byte[], which is decoded as an image through
                            // a MemoryStream. Bytes that are not a readable image raise
                            // ArgumentException and give a null image. A value that is not a
                            // byte[] raises InvalidCastException instead, reaching the outer catch
                            // and making the method return false.
                            tempTrans.image = Image.FromStream(new MemoryStream((byte[])dr["image"]));
                        }
                        catch (ArgumentException)
                        {
                            tempTrans.image = null;
                            tempTrans.oldData.image = null;
                        }
                    }
                    else
                        tempTrans.image = null;
                    // Brings the snapshot in line with whatever image ended up set, null included.
                    tempTrans.oldData.image = tempTrans.image;

                    // date
                    if (!Convert.IsDBNull(dr["date"]))
                    {
                        // The value is turned into text and parsed back with Convert.ToDateTime;
                        // DBNull gives DateTime's default value.
                        tempTrans.date = Convert.ToDateTime(dr["date"].ToString());
                    }
                    else
                        tempTrans.date = default(DateTime);
                    tempTrans.oldData.date = tempTrans.date;

                    // trans
                    if (!Convert.IsDBNull(dr["trans"]))
                    {
                        // DBNull gives null here, while a stored empty string stays empty.
                        tempTrans.trans = Convert.ToString(dr["trans"].ToString());
                    }
                    else
                        tempTrans.trans = null;
                    tempTrans.oldData.trans = tempTrans.trans;

                    // state
                    if (!Convert.IsDBNull(dr["state"]))
                    {
                        // Parsed from text into a byte, so values outside 0 to 255 throw and are
                        // handled by the outer catch.
                        tempTrans.state = Convert.ToByte(dr["state"].ToString());
                    }
                    else
                        tempTrans.state = default(byte);
                    tempTrans.oldData.state = tempTrans.state;
                    // Clears the flags raised by the property assignments above, so the built
                    // object starts unchanged.
                    tempTrans.ResetChangesFlags();
                }
                else
                    tempTrans = null;
                // A missing row still counts as success; callers tell the cases apart by checking
                // tempTrans for null.
                return true;
            }
            catch (Exception ex)
            {
                if (ClsValdaren_db1.debugMode)
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                if (ClsValdaren_db1.debugExceptionsMode)
                    throw ex;
            }
            tempTrans = null;
            return false;
        }
        #endregion // Read Record Function
        #endregion // General Functions
	}
}
}
