/*
 * Loads rows from the audit_actions and audit_logs tables into objects, and inserts audit_logs
 * rows. Each loader runs a SELECT through an SqlEngine and maps each column, turning DBNull into
 * 0, null or DateTime.MinValue. It then copies the values into an oldData snapshot and clears the
 * change flags, so a freshly loaded object counts as unchanged. ClsAudit_logs setters raise one
 * flag per column, and Add inserts only the flagged columns, then syncs the snapshot, clears the
 * flags and can hand the same statement to Replicate. Errors follow one pattern: a message box in
 * debugMode, a rethrow in debugExceptionsMode, otherwise a false return.
 */
#region Usings

using System;
using System.Collections;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using GenericDBEngine;
#endregion

//ClsFenmevik
public static partial class ClsFenmevik
{
    //ClsAudit_actions
    public partial class ClsAudit_actions
    {
        //Methods
        //Class methods
        public static class Functions
        {
            /// <summary>
            /// Appends the caller's condition after WHERE exactly as given and maps only the first
            /// row returned. For example, act_key=5 gives SELECT * FROM [audit_actions] WHERE
            /// act_key=5. It returns true with a null record when no row matches, and false with
            /// null after a caught exception, so callers must check both the return value and the
            /// out value.
            /// </summary>
            public static bool GetRecord(string condition, out ClsAudit_actions audit_actions)
            {
                // Created before the try so the out parameter is assigned on every path; it is
                // replaced by null when no row matches or an error is caught.
                audit_actions = new ClsAudit_actions();
                string sqlString = "SELECT * FROM [audit_actions]";
                sqlString += " WHERE " + condition;

                try
                {
                    // A new engine built from connectionString serves this one read, unlike
                    // GetRecords and GetAll, which use the shared sqlEngine.
                    SqlEngine sengine = new SqlEngine(connectionString);
                    // A false return from ReadData is turned into an exception so that it reaches
                    // the common catch below.
                    if (!sengine.ReadData(sqlString, out SqlDataReader dr))
                        throw new Exception("Error in Get function");

                    // Only the first row is consumed; any further matching rows are ignored.
                    if (dr.Read())
                    {
                        // Each column is read in its string form and converted back. DBNull maps
                        // to 0 for numbers and null for strings, so a stored NULL and a stored 0
                        // look the same after loading.
                        if (!Convert.IsDBNull(dr["act_key"]))
                            audit_actions.act_key = Convert.ToInt64(dr["act_key"].ToString());
                        else
                            audit_actions.act_key = 0;
                        // Every loaded value is mirrored into oldData so that later change
                        // tracking compares against what was read from the table.
                        audit_actions.oldData.act_key = audit_actions.act_key;
                        if (!Convert.IsDBNull(dr["act_name"]))
                            audit_actions.act_name = Convert.ToString(dr["act_name"].ToString());
                        else
                            audit_actions.act_name = null;
                        audit_actions.oldData.act_name = audit_actions.act_name;
                        if (!Convert.IsDBNull(dr["act_table_name"]))
                            audit_actions.act_table_name = Convert.ToString(dr["act_table_name"].ToString());
                        else
                            audit_actions.act_table_name = null;
                        audit_actions.oldData.act_table_name = audit_actions.act_table_name;
                        if (!Convert.IsDBNull(dr["act_column_name"]))
                            audit_actions.act_column_name = Convert.ToString(dr["act_column_name"].ToString());
                        else
                            audit_actions.act_column_name = null;
                        audit_actions.oldData.act_column_name = audit_actions.act_column_name;
                        // Convert.ToByte throws OverflowException for a value above 255 or below
                        // 0; the catch below turns that into a false return.
                        if (!Convert.IsDBNull(dr["act_enabled"]))
                            audit_actions.act_enabled = Convert.ToByte(dr["act_enabled"].ToString());
                        else
                            audit_actions.act_enabled = 0;
                        audit_actions.oldData.act_enabled = audit_actions.act_enabled;
                        // Clearing the change flags after all assignments leaves the loaded object
                        // marked as unchanged.
                        audit_actions.ResetChangesFlags();
                    }
                    else
                        audit_actions = null;
                    dr.Close();
                    // True covers both a found row and no match; only the null out value tells
                    // them apart.
                    return (true);
                }
                catch (Exception e)
                {
                    // In debugMode the message is shown, and in debugExceptionsMode the exception
                    // is rethrown to the caller. With neither flag set, the error is swallowed and
                    // control falls through to return false.
                    if (debugMode) MessageBox.Show(e.Message);
                    if (debugExceptionsMode) throw e;

                }

                // Discards any partly filled record, so a false return always comes with null.
                audit_actions = null;
                return (false);

            }

            /// <summary>
            /// Collects every row matching the condition into an ArrayList of ClsAudit_actions
            /// objects, each mapped and flag-cleared as in GetRecord. No match gives an empty list
            /// and true. After a caught error it returns false, and the list keeps whatever rows
            /// were added before the failure.
            /// </summary>
            public static bool GetRecords(string condition, out System.Collections.ArrayList audit_actionsRecords)
            {
                audit_actionsRecords = new ArrayList();
                ClsAudit_actions audit_actions;
                string sqlString = "SELECT * FROM [audit_actions]";
                sqlString += " WHERE " + condition;

                try
                {
                    // Uses the shared sqlEngine rather than opening a new engine for each call.
                    if (!sqlEngine.ReadData(sqlString, out SqlDataReader dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        // A new object for each row, so list entries never share state.
                        audit_actions = new ClsAudit_actions();
                        if (!Convert.IsDBNull(dr["act_key"]))
                            audit_actions.act_key = Convert.ToInt64(dr["act_key"].ToString());
                        else
                            audit_actions.act_key = 0;
                        audit_actions.oldData.act_key = audit_actions.act_key;
                        if (!Convert.IsDBNull(dr["act_name"]))
                            audit_actions.act_name = Convert.ToString(dr["act_name"].ToString());
                        else
                            audit_actions.act_name = null;
                        audit_actions.oldData.act_name = audit_actions.act_name;
                        if (!Convert.IsDBNull(dr["act_table_name"]))
                            audit_actions.act_table_name = Convert.ToString(dr["act_table_name"].ToString());
                        else
                            audit_actions.act_table_name = null;
                        audit_actions.oldData.act_table_name = audit_actions.act_table_name;
                        if (!Convert.IsDBNull(dr["act_column_name"]))
                            audit_actions.act_column_name = Convert.ToString(dr["act_column_name"].ToString());
                        else
                            audit_actions.act_column_name = null;
                        audit_actions.oldData.act_column_name = audit_actions.act_column_name;
                        if (!Convert.IsDBNull(dr["act_enabled"]))
                            audit_actions.act_enabled = Convert.ToByte(dr["act_enabled"].ToString());
                        else
                            audit_actions.act_enabled = 0;
                        audit_actions.oldData.act_enabled = audit_actions.act_enabled;
                        audit_actions.ResetChangesFlags();
                        audit_actionsRecords.Add(audit_actions);
                    }

                    dr.Close();
                    return true;
                }
                catch (Exception e)
                {

                    if (debugMode) MessageBox.Show(e.Message);
                    if (debugExceptionsMode) throw e;

                }

                return false;
            }

            /// <summary>
            /// Same mapping as GetRecords but with no WHERE clause, so it loads the whole
            /// audit_actions table into memory in one pass.
            /// </summary>
            public static bool GetAll(out System.Collections.ArrayList audit_actionsRecords)
            {
                audit_actionsRecords = new ArrayList();
                ClsAudit_actions audit_actions;
                string sqlString = "SELECT * FROM [audit_actions]";

                try
                {
                    if (!sqlEngine.ReadData(sqlString, out SqlDataReader dr))
                        throw new Exception("Error in Get function");
                    while (dr.Read())
                    {
                        audit_actions = new ClsAudit_actions();
                        if (!Convert.IsDBNull(dr["act_key"]))
                            audit_actions.act_key = Convert.ToInt64(dr["act_key"].ToString());
                        else
                            audit_actions.act_key = 0;
                        audit_actions.oldData.act_key = audit_actions.act_key;
                        if (!Convert.IsDBNull(dr["act_name"]))
                            audit_actions.act_name = Convert.ToString(dr["act_name"].ToString());
                        else
                            audit_actions.act_name = null;
                        audit_actions.oldData.act_name = audit_actions.act_name;
                        if (!Convert.IsDBNull(dr["act_table_name"]))
                            audit_actions.act_table_name = Convert.ToString(dr["act_table_name"].ToString());
                        else
                            audit_actions.act_table_name = null;
                        audit_actions.oldData.act_table_name = audit_actions.act_table_name;
                        if (!Convert.IsDBNull(dr["act_column_name"]))
                            audit_actions.act_column_name = Convert.ToString(dr["act_column_name"].ToString());
                        else
                            audit_actions.act_column_name = null;
                        audit_actions.oldData.act_column_name = audit_actions.act_column_name;
                        if (!Convert.IsDBNull(dr["act_enabled"]))
                            audit_actions.act_enabled = Convert.ToByte(dr["act_enabled"].ToString());
                        else
                            audit_actions.act_enabled = 0;
                        audit_actions.oldData.act_enabled = audit_actions.act_enabled;
                        audit_actions.ResetChangesFlags();
                        audit_actionsRecords.Add(audit_actions);
                    }

                    dr.Close();

                    return true;
                }
                catch (Exception e)
                {

                    if (debugMode) MessageBox.Show(e.Message);
                    if (debugExceptionsMode) throw e;

                }

                return false;
            }


        }
    };

    [Serializable]
    public partial class ClsAudit_logs
    {
        //Default Values
        private long df_log_act_key;
        /// <summary>
        /// These df_ fields back the public properties. GetRecord() and GetRecord(out) build their
        /// WHERE clause directly from df_log_act_key and df_log_act_type, so those two must be set
        /// before either is called.
        /// </summary>
        private byte df_log_act_type;
        private long df_log_user_id;
        private long df_log_rec_id;
        private string df_log_new_value;
        private DateTime df_log_time;

        /// <summary>
        /// Defaults to selecting every column of audit_logs; callers can replace it through
        /// BasicQueryString.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [audit_logs]";

        //Relationship checks
        public ArrayList relationshipChecks = new ArrayList();

        //Changes flags
        public bool log_act_key_changed = false;
        /// <summary>
        /// The property setters set these flags and ResetChangesFlags clears them; Add reads them
        /// to decide which columns go into the INSERT.
        /// </summary>
        public bool log_act_type_changed = false;
        public bool log_user_id_changed = false;
        public bool log_rec_id_changed = false;
        public bool log_new_value_changed = false;
        public bool log_time_changed = false;

        //Old data class
        private OldData oldData = new OldData();

        /// <summary>
        /// Leaves every flag false, so calling Add on an object with no properties set inserts
        /// nothing and returns true.
        /// </summary>
        public ClsAudit_logs()
        {
        }

        /// <summary>
        /// Sets the two key columns through their setters, which raises both change flags, so an
        /// immediate Add would insert just these two columns.
        /// </summary>
        public ClsAudit_logs(long log_act_key, byte log_act_type)
        {
            this.log_act_key = log_act_key;
            this.log_act_type = log_act_type;
        }

        //Methods
        public bool DependanciesExist(out bool dependancyExists)
        {
            // Starts at true, so with an empty relationshipChecks list no query runs and the
            // method returns true while reporting a dependency.
            dependancyExists = true;
            try
            {
                // Each entry is query text passed to sqlEngine.DataExists; the loop stops at the
                // first check that reports existing data.
                foreach (string check in this.relationshipChecks)
                {
                    // If DataExists itself fails, the method returns false with whatever out value
                    // that call left behind.
                    if (!sqlEngine.DataExists(check, out dependancyExists))
                        return (false);
                    if (dependancyExists)
                        return (true);
                }
                // Reached only when every check ran and found no data, so the out value is the
                // last check's false.
                return (true);
            }
            catch (Exception e)
            {

                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw e;

            }

            return false;
        }




        //Get and Set methods for all audit_logs db fields
        //Each one raises the changes flag

        public override string ToString()
        {
            // Returns the table name rather than any field values.
            return ("audit_logs");
        }
        public string BasicQueryString
        {
            get
            {
                return (basicQueryString);
            }
            set
            {
                basicQueryString = value;
            }
        }
        /// <summary>
        /// The four numeric setters write the backing field and oldData and raise their flag on
        /// every assignment, even when the value is unchanged.
        /// </summary>
        public long log_act_key
        {
            get
            {
                return (df_log_act_key);
            }
            set
            {
                df_log_act_key = value;
                // oldData follows each assignment, so after a set it holds the new value rather
                // than the previously loaded one.
                oldData.log_act_key = value;
                log_act_key_changed = true;
            }
        }
        public byte log_act_type
        {
            get
            {
                return (df_log_act_type);
            }
            set
            {
                df_log_act_type = value;
                oldData.log_act_type = value;
                log_act_type_changed = true;
            }
        }
        public long log_user_id
        {
            get
            {
                return (df_log_user_id);
            }
            set
            {
                df_log_user_id = value;
                oldData.log_user_id = value;
                log_user_id_changed = true;
            }
        }
        public long log_rec_id
        {
            get
            {
                return (df_log_rec_id);
            }
            set
            {
                df_log_rec_id = value;
                oldData.log_rec_id = value;
                log_rec_id_changed = true;
            }
        }
        /// <summary>
        /// Unlike the numeric setters, this one first compares with oldData. Assigning the value it
        /// already holds leaves the flag untouched, so setting a loaded string again does not make
        /// Add include that column.
        /// </summary>
        public string log_new_value
        {
            get
            {
                return (df_log_new_value);
            }
            set
            {
                if (oldData.log_new_value != value)
                {
                    df_log_new_value = value;
                    oldData.log_new_value = value;
                    log_new_value_changed = true;
                }
            }
        }
        /// <summary>
        /// Follows the same compare-before-write rule as log_new_value. DateTime equality goes by
        /// ticks, so a value that differs only in milliseconds still counts as a change.
        /// </summary>
        public DateTime log_time
        {
            get
            {
                return (df_log_time);
            }
            set
            {
                if (oldData.log_time != value)
                {
                    df_log_time = value;
                    oldData.log_time = value;
                    log_time_changed = true;
                }
            }
        }

        /// <summary>
        /// Clears only the flags; field values and oldData stay as they are. The loaders call this
        /// last, after their assignments have raised flags.
        /// </summary>
        public void ResetChangesFlags()
        {
            log_act_key_changed = false;
            log_act_type_changed = false;
            log_user_id_changed = false;
            log_rec_id_changed = false;
            log_new_value_changed = false;
            log_time_changed = false;

        }

        /// <summary>
        /// Reads the next row from a reader the caller has already opened, and leaves the reader
        /// open; GetFirst and GetLast rely on this and close it themselves. Returns true with null
        /// when the reader has no more rows.
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsAudit_logs audit_logs)
        {
            audit_logs = new ClsAudit_logs();

            try
            {
                if (dr.Read())
                {
                    // The setters raise each change flag here; ResetChangesFlags at the end clears
                    // them so the result starts out unchanged.
                    if (!Convert.IsDBNull(dr["log_act_key"]))
                        audit_logs.log_act_key = Convert.ToInt64(dr["log_act_key"].ToString());
                    else
                        audit_logs.log_act_key = 0;
                    audit_logs.oldData.log_act_key = audit_logs.log_act_key;
                    if (!Convert.IsDBNull(dr["log_act_type"]))
                        audit_logs.log_act_type = Convert.ToByte(dr["log_act_type"].ToString());
                    else
                        audit_logs.log_act_type = 0;
                    audit_logs.oldData.log_act_type = audit_logs.log_act_type;
                    if (!Convert.IsDBNull(dr["log_user_id"]))
                        audit_logs.log_user_id = Convert.ToInt64(dr["log_user_id"].ToString());
                    else
                        audit_logs.log_user_id = 0;
                    audit_logs.oldData.log_user_id = audit_logs.log_user_id;
                    if (!Convert.IsDBNull(dr["log_rec_id"]))
                        audit_logs.log_rec_id = Convert.ToInt64(dr["log_rec_id"].ToString());
                    else
                        audit_logs.log_rec_id = 0;
                    audit_logs.oldData.log_rec_id = audit_logs.log_rec_id;
                    // For a NULL column the setter compares null with the fresh object's oldData
                    // value and writes only if the two differ.
                    if (!Convert.IsDBNull(dr["log_new_value"]))
                        audit_logs.log_new_value = Convert.ToString(dr["log_new_value"].ToString());
                    else
                        audit_logs.log_new_value = null;
                    audit_logs.oldData.log_new_value = audit_logs.log_new_value;
                    // The value goes through ToString and back through Convert.ToDateTime under
                    // the current culture. The default general format has no fractional seconds,
                    // so the loaded time is cut to whole seconds. NULL becomes DateTime.MinValue.
                    if (!Convert.IsDBNull(dr["log_time"]))
                        audit_logs.log_time = Convert.ToDateTime(dr["log_time"].ToString());
                    else
                        audit_logs.log_time = DateTime.MinValue;
                    audit_logs.oldData.log_time = audit_logs.log_time;
                    audit_logs.ResetChangesFlags();
                }
                else
                    audit_logs = null;
                // No Close here, because the reader belongs to the caller.
                return (true);
            }
            catch (Exception e)
            {
                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw e;

            }

            audit_logs = null;
            return (false);
        }

        /// <summary>
        /// Maps rows the same way as the reader overload, but runs its own query with the condition
        /// appended after WHERE exactly as given, and closes the reader itself. GetNext and
        /// GetPrevious call it with conditions that end in ORDER BY, so the first row is the
        /// nearest neighbour.
        /// </summary>
        public bool GetRecord(string condition, out ClsAudit_logs audit_logs)
        {
            string sqlString = "SELECT * FROM [audit_logs]";
            sqlString += " WHERE " + condition;
            audit_logs = new ClsAudit_logs();

            try
            {
                // A new engine for each call, unlike GetRecords, GetAll, GetFirst and GetLast,
                // which use the shared sqlEngine.
                SqlEngine sengine = new SqlEngine(connectionString);
                if (!sengine.ReadData(sqlString, out SqlDataReader dr))
                    throw new Exception("Error in Get function");
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["log_act_key"]))
                        audit_logs.log_act_key = Convert.ToInt64(dr["log_act_key"].ToString());
                    else
                        audit_logs.log_act_key = 0;
                    audit_logs.oldData.log_act_key = audit_logs.log_act_key;
                    if (!Convert.IsDBNull(dr["log_act_type"]))
                        audit_logs.log_act_type = Convert.ToByte(dr["log_act_type"].ToString());
                    else
                        audit_logs.log_act_type = 0;
                    audit_logs.oldData.log_act_type = audit_logs.log_act_type;
                    if (!Convert.IsDBNull(dr["log_user_id"]))
                        audit_logs.log_user_id = Convert.ToInt64(dr["log_user_id"].ToString());
                    else
                        audit_logs.log_user_id = 0;
                    audit_logs.oldData.log_user_id = audit_logs.log_user_id;
                    if (!Convert.IsDBNull(dr["log_rec_id"]))
                        audit_logs.log_rec_id = Convert.ToInt64(dr["log_rec_id"].ToString());
                    else
                        audit_logs.log_rec_id = 0;
                    audit_logs.oldData.log_rec_id = audit_logs.log_rec_id;
                    if (!Convert.IsDBNull(dr["log_new_value"]))
                        audit_logs.log_new_value = Convert.ToString(dr["log_new_value"].ToString());
                    else
                        audit_logs.log_new_value = null;
                    audit_logs.oldData.log_new_value = audit_logs.log_new_value;
                    if (!Convert.IsDBNull(dr["log_time"]))
                        audit_logs.log_time = Convert.ToDateTime(dr["log_time"].ToString());
                    else
                        audit_logs.log_time = DateTime.MinValue;
                    audit_logs.oldData.log_time = audit_logs.log_time;
                    audit_logs.ResetChangesFlags();
                }
                else
                    audit_logs = null;
                // Closed here because this overload opened the reader itself.
                dr.Close();
                return (true);
            }
            catch (Exception e)
            {
                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw e;

            }

            audit_logs = null;
            return (false);
        }




        //Essential database methods
        public bool GetRecord()
        {
            // Reloads this instance in place from the row whose key columns match df_log_act_key
            // and df_log_act_type; returns false when the row is missing or the read fails.
            try
            {
                // Each key term ends in ' AND ', and the Substring below trims the last five
                // characters. For key 42 and type 3 the clause becomes WHERE log_act_key='42' AND
                // log_act_type='3'.
                string tmp = " WHERE ";
                tmp += "log_act_key='" + df_log_act_key.ToString() + "' AND ";
                tmp += "log_act_type='" + df_log_act_type.ToString() + "' AND ";

                tmp = tmp.Substring(0, tmp.Length - 5);
                string sqlString = "SELECT * FROM [audit_logs]" + tmp;

                // Because of the nested try, with both debug flags on, an inner error is shown,
                // rethrown, caught by the outer handler, shown again and rethrown again.
                try
                {
                    SqlEngine sengine = new SqlEngine(connectionString);

                    if (!sengine.ReadData(sqlString, out SqlDataReader dr))
                        throw new Exception("Error in Get function");

                    // Assignments go through the setters and overwrite the key values the query
                    // was built from with the row's own values.
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["log_act_key"]))
                            log_act_key = Convert.ToInt64(dr["log_act_key"].ToString());
                        else
                            log_act_key = 0;
                        oldData.log_act_key = log_act_key;
                        if (!Convert.IsDBNull(dr["log_act_type"]))
                            log_act_type = Convert.ToByte(dr["log_act_type"].ToString());
                        else
                            log_act_type = 0;
                        oldData.log_act_type = log_act_type;
                        if (!Convert.IsDBNull(dr["log_user_id"]))
                            log_user_id = Convert.ToInt64(dr["log_user_id"].ToString());
                        else
                            log_user_id = 0;
                        oldData.log_user_id = log_user_id;
                        if (!Convert.IsDBNull(dr["log_rec_id"]))
                            log_rec_id = Convert.ToInt64(dr["log_rec_id"].ToString());
                        else
                            log_rec_id = 0;
                        oldData.log_rec_id = log_rec_id;
                        if (!Convert.IsDBNull(dr["log_new_value"]))
                            log_new_value = Convert.ToString(dr["log_new_value"].ToString());
                        else
                            log_new_value = null;
                        oldData.log_new_value = log_new_value;
                        if (!Convert.IsDBNull(dr["log_time"]))
                            log_time = Convert.ToDateTime(dr["log_time"].ToString());
                        else
                            log_time = DateTime.MinValue;
                        oldData.log_time = log_time;
                        ResetChangesFlags();
                    }
                    else
                    {
                        // The reader is closed before the throw because the normal close below is
                        // skipped; the throw sends control to the inner catch, so a missing record
                        // returns false.
                        dr.Close();
                        throw new Exception("Record not found");
                    }
                    dr.Close();
                    return (true);
                }
                catch (Exception e)
                {
                    if (debugMode) MessageBox.Show(e.Message);
                    if (debugExceptionsMode) throw e;

                }

                return (false);
            }
            catch (Exception e)
            {
                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw e;

            }

            return (false);
        }

        /// <summary>
        /// Looks up the same key pair but fills a separate object and leaves this instance
        /// untouched. Returns true with null when no row matches.
        /// </summary>
        public bool GetRecord(out ClsAudit_logs audit_logs)
        {
            string tmp = " WHERE ";
            tmp += "log_act_key='" + df_log_act_key.ToString() + "' AND ";
            tmp += "log_act_type='" + df_log_act_type.ToString() + "' AND ";

            tmp = tmp.Substring(0, tmp.Length - 5);
            // Seeded with the key values, although every column is then overwritten from the row.
            audit_logs = new ClsAudit_logs(df_log_act_key, df_log_act_type);
            string sqlString = "SELECT * FROM [audit_logs]" + tmp;

            try
            {
                SqlEngine sengine = new SqlEngine(connectionString);

                if (!sengine.ReadData(sqlString, out SqlDataReader dr))
                    throw new Exception("Error in Get function");

                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["log_act_key"]))
                        audit_logs.log_act_key = Convert.ToInt64(dr["log_act_key"].ToString());
                    else
                        audit_logs.log_act_key = 0;
                    audit_logs.oldData.log_act_key = audit_logs.log_act_key;
                    if (!Convert.IsDBNull(dr["log_act_type"]))
                        audit_logs.log_act_type = Convert.ToByte(dr["log_act_type"].ToString());
                    else
                        audit_logs.log_act_type = 0;
                    audit_logs.oldData.log_act_type = audit_logs.log_act_type;
                    if (!Convert.IsDBNull(dr["log_user_id"]))
                        audit_logs.log_user_id = Convert.ToInt64(dr["log_user_id"].ToString());
                    else
                        audit_logs.log_user_id = 0;
                    audit_logs.oldData.log_user_id = audit_logs.log_user_id;
                    if (!Convert.IsDBNull(dr["log_rec_id"]))
                        audit_logs.log_rec_id = Convert.ToInt64(dr["log_rec_id"].ToString());
                    else
                        audit_logs.log_rec_id = 0;
                    audit_logs.oldData.log_rec_id = audit_logs.log_rec_id;
                    if (!Convert.IsDBNull(dr["log_new_value"]))
                        audit_logs.log_new_value = Convert.ToString(dr["log_new_value"].ToString());
                    else
                        audit_logs.log_new_value = null;
                    audit_logs.oldData.log_new_value = audit_logs.log_new_value;
                    if (!Convert.IsDBNull(dr["log_time"]))
                        audit_logs.log_time = Convert.ToDateTime(dr["log_time"].ToString());
                    else
                        audit_logs.log_time = DateTime.MinValue;
                    audit_logs.oldData.log_time = audit_logs.log_time;
                    audit_logs.ResetChangesFlags();
                }
                else
                    audit_logs = null;
                dr.Close();
                return (true);
            }
            catch (Exception e)
            {
                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw e;

            }

            audit_logs = null;
            return (false);
        }

        //Retrieve all records
        public bool GetRecords(string condition, out ArrayList audit_logsRecords)
        {
            // Loads every matching row as a new ClsAudit_logs into the list; no match gives an
            // empty list and true. The list is created before the try, so after a caught failure
            // it still holds the rows added before the error.
            audit_logsRecords = new ArrayList();
            ClsAudit_logs audit_logs;
            string sqlString = "SELECT * FROM [audit_logs]";
            sqlString += " WHERE " + condition;

            try
            {
                // Runs on the shared sqlEngine instead of creating a new one.
                if (!sqlEngine.ReadData(sqlString, out SqlDataReader dr))
                    throw new Exception("Error in Get function");

                while (dr.Read())
                {
                    audit_logs = new ClsAudit_logs();
                    if (!Convert.IsDBNull(dr["log_act_key"]))
                        audit_logs.log_act_key = Convert.ToInt64(dr["log_act_key"].ToString());
                    else
                        audit_logs.log_act_key = 0;
                    audit_logs.oldData.log_act_key = audit_logs.log_act_key;
                    if (!Convert.IsDBNull(dr["log_act_type"]))
                        audit_logs.log_act_type = Convert.ToByte(dr["log_act_type"].ToString());
                    else
                        audit_logs.log_act_type = 0;
                    audit_logs.oldData.log_act_type = audit_logs.log_act_type;
                    if (!Convert.IsDBNull(dr["log_user_id"]))
                        audit_logs.log_user_id = Convert.ToInt64(dr["log_user_id"].ToString());
                    else
                        audit_logs.log_user_id = 0;
                    audit_logs.oldData.log_user_id = audit_logs.log_user_id;
                    if (!Convert.IsDBNull(dr["log_rec_id"]))
                        audit_logs.log_rec_id = Convert.ToInt64(dr["log_rec_id"].ToString());
                    else
                        audit_logs.log_rec_id = 0;
                    audit_logs.oldData.log_rec_id = audit_logs.log_rec_id;
                    if (!Convert.IsDBNull(dr["log_new_value"]))
                        audit_logs.log_new_value = Convert.ToString(dr["log_new_value"].ToString());
                    else
                        audit_logs.log_new_value = null;
                    audit_logs.oldData.log_new_value = audit_logs.log_new_value;
                    if (!Convert.IsDBNull(dr["log_time"]))
                        audit_logs.log_time = Convert.ToDateTime(dr["log_time"].ToString());
                    else
                        audit_logs.log_time = DateTime.MinValue;
                    audit_logs.oldData.log_time = audit_logs.log_time;
                    audit_logs.ResetChangesFlags();
                    audit_logsRecords.Add(audit_logs);
                }

                dr.Close();
                return true;
            }
            catch (Exception e)
            {

                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw e;

            }

            return false;
        }

        /// <summary>
        /// Reads the whole audit_logs table with no filter through the shared sqlEngine, one object
        /// per row.
        /// </summary>
        public bool GetAll(out ArrayList audit_logsRecords)
        {
            audit_logsRecords = new ArrayList();
            ClsAudit_logs audit_logs;
            string sqlString = "SELECT * FROM [audit_logs]";

            try
            {
                if (!sqlEngine.ReadData(sqlString, out SqlDataReader dr))
                    throw new Exception("Error in Get function");
                while (dr.Read())
                {
                    audit_logs = new ClsAudit_logs();
                    if (!Convert.IsDBNull(dr["log_act_key"]))
                        audit_logs.log_act_key = Convert.ToInt64(dr["log_act_key"].ToString());
                    else
                        audit_logs.log_act_key = 0;
                    audit_logs.oldData.log_act_key = audit_logs.log_act_key;
                    if (!Convert.IsDBNull(dr["log_act_type"]))
                        audit_logs.log_act_type = Convert.ToByte(dr["log_act_type"].ToString());
                    else
                        audit_logs.log_act_type = 0;
                    audit_logs.oldData.log_act_type = audit_logs.log_act_type;
                    if (!Convert.IsDBNull(dr["log_user_id"]))
                        audit_logs.log_user_id = Convert.ToInt64(dr["log_user_id"].ToString());
                    else
                        audit_logs.log_user_id = 0;
                    audit_logs.oldData.log_user_id = audit_logs.log_user_id;
                    if (!Convert.IsDBNull(dr["log_rec_id"]))
                        audit_logs.log_rec_id = Convert.ToInt64(dr["log_rec_id"].ToString());
                    else
                        audit_logs.log_rec_id = 0;
                    audit_logs.oldData.log_rec_id = audit_logs.log_rec_id;
                    if (!Convert.IsDBNull(dr["log_new_value"]))
                        audit_logs.log_new_value = Convert.ToString(dr["log_new_value"].ToString());
                    else
                        audit_logs.log_new_value = null;
                    audit_logs.oldData.log_new_value = audit_logs.log_new_value;
                    if (!Convert.IsDBNull(dr["log_time"]))
                        audit_logs.log_time = Convert.ToDateTime(dr["log_time"].ToString());
                    else
                        audit_logs.log_time = DateTime.MinValue;
                    audit_logs.oldData.log_time = audit_logs.log_time;
                    audit_logs.ResetChangesFlags();
                    audit_logsRecords.Add(audit_logs);
                }

                dr.Close();

                return true;
            }
            catch (Exception e)
            {

                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw e;

            }

            return false;
        }

        //Get Next
        public bool GetNext(string colName, string cmpValue, out ClsAudit_logs nextRecord)
        {
            // Finds the row with the smallest colName greater than cmpValue: GetRecord receives
            // colName>'value' ORDER BY colName and keeps the first row. Single quotes in cmpValue
            // are doubled, so a'b becomes 'a''b', and a null cmpValue becomes the empty literal
            // ''. colName is inserted exactly as given.
            return (this.GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName, out nextRecord));
        }
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsAudit_logs nextRecord)
        {
            // sqlCondition sits between the comparison and ORDER BY without parentheses, so an OR
            // inside it combines with the comparison by SQL's usual precedence of AND over OR.
            return (this.GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord));
        }

        //Get Previous
        public bool GetPrevious(string colName, string cmpValue, out ClsAudit_logs prevRecord)
        {
            // Mirrors GetNext with colName<'value' sorted descending, so the first row returned
            // has the largest colName below cmpValue.
            return (this.GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord));
        }
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsAudit_logs prevRecord)
        {
            // Builds the same comparison plus the unparenthesised sqlCondition, sorted descending.
            return (this.GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord));
        }

        //Get First record
        public bool GetFirst(string colName, out ClsAudit_logs firstRecord)
        {

            // Finds the row with the lowest colName by sorting ascending and letting
            // GetRecord(SqlDataReader) read one row. There is no try here: a false from ReadData
            // returns false, but a false from GetRecord becomes an exception thrown to the caller.
            // An empty table gives true with null.
            firstRecord = null;
            if (!sqlEngine.ReadData("SELECT * FROM [audit_logs] ORDER BY " + colName, out SqlDataReader dr)) return (false);
            else
            {

                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");

                // This method owns the reader, since GetRecord(SqlDataReader) leaves it open.
                dr.Close();
                return (true);
            }
        }
        public bool GetFirst(string colName, string sqlCondition, out ClsAudit_logs firstRecord)
        {

            // The filtered variant places sqlCondition after WHERE and before ORDER BY colName.
            firstRecord = null;
            if (!sqlEngine.ReadData("SELECT * FROM [audit_logs] WHERE " + sqlCondition + " ORDER BY " + colName, out SqlDataReader dr)) return (false);
            else
            {

                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");

                dr.Close();
                return (true);
            }
        }

        //Get Last record
        public bool GetLast(string colName, out ClsAudit_logs lastRecord)
        {

            // Same as GetFirst but with DESC, so the single row read has the highest colName.
            lastRecord = null;
            if (!sqlEngine.ReadData("SELECT * FROM [audit_logs] ORDER BY " + colName + " DESC", out SqlDataReader dr)) return (false);
            else
            {

                if (!GetRecord(dr, out lastRecord))
                    throw new Exception("Error in Get function");

                dr.Close();
                return (true);
            }
        }
        public bool GetLast(string colName, string sqlCondition, out ClsAudit_logs lastRecord)
        {

            lastRecord = null;
            // Filtered, descending variant; the same rules for errors and empty results apply as
            // in GetFirst.
            if (!sqlEngine.ReadData("SELECT * FROM [audit_logs] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out SqlDataReader dr)) return (false);
            else
            {

                if (!GetRecord(dr, out lastRecord))
                    throw new Exception("Error in Get function");

                dr.Close();
                return (true);
            }
        }

        //Data manipulation methods
        public bool Add()
        {
            // Inserts a row containing only the columns whose change flags are set; the database
            // supplies anything else. Returns true without touching the database if no flag is
            // set.
            try
            {
                string sqlString;
                string values = "";
                string fields = "";

                SqlParameter arrayParameter;
                ArrayList sqlParameters = new ArrayList();

                //Build fields names string, fields values string and parameters
                if (log_act_key_changed)
                {
                    // Numeric values are written inline as N'…' string literals. With key 42 and
                    // type 3 flagged, the statement is INSERT INTO [audit_logs]
                    // (log_act_key,log_act_type) VALUES (N'42',N'3').
                    fields += "log_act_key,";
                    values += "N'" + log_act_key.ToString() + "',";
                }
                if (log_act_type_changed)
                {
                    fields += "log_act_type,";
                    values += "N'" + log_act_type.ToString() + "',";
                }
                if (log_user_id_changed)
                {
                    fields += "log_user_id,";
                    values += "N'" + log_user_id.ToString() + "',";
                }
                if (log_rec_id_changed)
                {
                    fields += "log_rec_id,";
                    values += "N'" + log_rec_id.ToString() + "',";
                }
                if (log_new_value_changed)
                {
                    fields += "log_new_value,";
                    // log_new_value is the only column sent as a SqlParameter, and a null value is
                    // sent as an empty string, so this path never inserts NULL for it.
                    values += "@log_new_value,";
                    arrayParameter = new SqlParameter("@log_new_value", log_new_value ?? "");
                    sqlParameters.Add(arrayParameter);
                }
                if (log_time_changed)
                {
                    fields += "log_time,";
                    // Formatted with the invariant culture as year-month-day, a literal T, then
                    // hours, minutes, seconds and three-digit milliseconds, so the literal does
                    // not depend on the machine's regional settings.
                    values += "N'" + log_time.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                }


                // Nothing flagged means nothing to insert, which counts as success.
                if (fields == "") return (true);

                //Cut last comma 
                fields = fields.Substring(0, fields.Length - 1);
                // Both lists end with a trailing comma once the flag checks finish, so one
                // character is cut from each.
                values = values.Substring(0, values.Length - 1);
                sqlString = "INSERT INTO [audit_logs] (" + fields + ") VALUES (" + values + ")";
                // The overload without parameters is used when none were collected, that is, when
                // log_new_value was not flagged.
                if (sqlParameters.Count == 0)
                {
                    if (!(sqlEngine.NonQueryCommand(sqlString)))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else if (!(sqlEngine.NonQueryCommand(sqlString, sqlParameters)))
                    throw new Exception("Error in Add function, can not execute sql statement");

                // After a successful insert, the snapshot takes the current values and the flags
                // are cleared, so a second Add without new changes inserts nothing.
                oldData.log_act_key = log_act_key;
                oldData.log_act_type = log_act_type;
                oldData.log_user_id = log_user_id;
                oldData.log_rec_id = log_rec_id;
                oldData.log_new_value = log_new_value;
                oldData.log_time = log_time;
                ResetChangesFlags();
                // Replication runs only when both replicationActive checks hold, and it reuses the
                // exact statement and parameter list just executed. It runs after the flags are
                // cleared, and an exception from Replicate is caught below, so Add can return
                // false even though the row was already inserted.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (sqlParameters.Count == 0)
                            Replicate(sqlString);
                        else
                            Replicate(sqlString, sqlParameters);
                return (true);
            }
            catch (Exception e)
            {
                // Same handling as the loaders: show the message in debugMode, rethrow in
                // debugExceptionsMode, otherwise fall through to false.
                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw e;

            }

            return (false);
        }
    };


};
