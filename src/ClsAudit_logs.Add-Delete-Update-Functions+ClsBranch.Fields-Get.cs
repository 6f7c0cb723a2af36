public static partial class ClsFenmevik {
    public partial class ClsAudit_logs
    {
        /// <summary>
        /// Class-wide replication switch for audit_logs. Every write method below replicates only
        /// when both this flag and ClsFenmevik.replicationActive are true. Setting it false
        /// therefore mutes replication for this table alone, while the global flag keeps governing
        /// other tables. Because it is static, it affects all instances at once.
        /// </summary>
        public static bool replicationActive = true;

        /// <summary>
        /// Holds each column's value as last loaded or written. The write methods copy the current
        /// values into it after building their command, and the readers fill it right after loading
        /// a row. Its fields start at the column type defaults.
        /// </summary>
        [System.Serializable()]
        private class OldData
        {
            public long log_act_key = 0;
            public byte log_act_type = 0;
            public long log_user_id = 0;
            public long log_rec_id = 0;
            public string log_new_value = null;
            /// <summary>
            /// new DateTime() is DateTime.MinValue, the same value the readers use when log_time is
            /// NULL in the database.
            /// </summary>
            public System.DateTime log_time = new System.DateTime();
        }
        
        /// <summary>
        /// Column names of the audit_logs table, exposed as properties so conditions and queries
        /// can be built without repeating string literals. Each getter returns its own name
        /// verbatim.
        /// </summary>
        public static class Column_Names
        {
            public static string log_act_key
            {
                get
                {
                    return "log_act_key";
                }
            }

            public static string log_act_type
            {
                get
                {
                    return "log_act_type";
                }
            }

            public static string log_user_id
            {
                get
                {
                    return "log_user_id";
                }
            }

            public static string log_rec_id
            {
                get
                {
                    return "log_rec_id";
                }
            }

            public static string log_new_value
            {
                get
                {
                    return "log_new_value";
                }
            }

            public static string log_time
            {
                get
                {
                    return "log_time";
                }
            }

        }
        
        /// <summary>
        /// Queues an INSERT for this record instead of running it. The SQL text goes into
        /// transactions and its SqlParameter list into parameters, so both lists grow by one entry
        /// together and stay index-aligned for whoever executes the batch. Only columns whose
        /// changed flag is set appear, so unflagged columns get the table's defaults. Returns true
        /// when nothing is flagged and nothing is queued, true after queuing, and false only when
        /// an exception is swallowed.
        /// </summary>
        public bool AddSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
        {
            string com;
            // Two comma-separated lists built in parallel: each flagged column appends its name to
            // allFields and its value to allValues, each followed by a comma that is trimmed once
            // all columns are done.
            string allValues = "";
            string allFields = "";
            System.Data.SqlClient.SqlParameter param;
            System.Collections.ArrayList newParameters = new System.Collections.ArrayList();
            
            byte[] log_new_value = new byte[0];
            
            try
            {
                // Numeric values are inlined as N-quoted literals, so key 12 becomes N'12' and the
                // conversion to the column type is left to the server.
                if (this.log_act_key_changed) {
                    allFields += "log_act_key,";
                    allValues += "N\'" + this.log_act_key.ToString() + "\',";
                }
                
                if (this.log_act_type_changed) {
                    allFields += "log_act_type,";
                    allValues += "N\'" + this.log_act_type.ToString() + "\',";
                }
                
                if (this.log_user_id_changed) {
                    allFields += "log_user_id,";
                    allValues += "N\'" + this.log_user_id.ToString() + "\',";
                }
                
                if (this.log_rec_id_changed) {
                    allFields += "log_rec_id,";
                    allValues += "N\'" + this.log_rec_id.ToString() + "\',";
                }
                
                // The free-text column is the only one sent as a parameter instead of being
                // inlined. A null value is sent as an empty string, so with this flag set the
                // inserted row gets "" rather than SQL NULL.
                if (this.log_new_value_changed) {
                    allFields += "log_new_value,";
                    param = new System.Data.SqlClient.SqlParameter("@log_new_value", this.log_new_value ?? "");
                    newParameters.Add(param);
                    allValues += "@log_new_value,";
                }
                
                // The timestamp is written with the invariant culture as year-month-day, a literal
                // 'T', then hours, minutes, seconds and milliseconds. The text therefore does not
                // depend on the machine's regional settings.
                if (this.log_time_changed) {
                    allFields += "log_time,";
                    allValues += "N\'" + this.log_time.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "\',";
                }
                
                // No flagged column means there is nothing to insert, so the method reports
                // success without touching either list.
                if (allFields == "")
                {
                    return true;
                }
                
                // Drops the trailing comma left by the last column. Example: only log_act_type (3)
                // and log_new_value flagged gives "INSERT INTO [audit_logs]
                // (log_act_type,log_new_value) VALUES (N'3',@log_new_value)" with one parameter
                // queued.
                allFields = allFields.Substring(0, allFields.Length - 1);
                allValues = allValues.Substring(0, allValues.Length - 1);
                
                com = "INSERT INTO [audit_logs] (" + allFields + ") VALUES (" + allValues + ")";
                transactions.Add(com);
                parameters.Add(newParameters);

                // The snapshot is updated when the command is queued, not when it runs. If the
                // batch later fails, oldData already holds these values and the flags are already
                // cleared.
                this.oldData.log_act_key = this.log_act_key;
                this.oldData.log_act_type = this.log_act_type;
                this.oldData.log_user_id = this.log_user_id;
                this.oldData.log_rec_id = this.log_rec_id;
                this.oldData.log_new_value = this.log_new_value;
                this.oldData.log_time = this.log_time;
                
                // With the flags cleared, a second call without further property changes queues
                // nothing.
                this.ResetChangesFlags();

                // Replication gets the same command text, plus the parameter list when the
                // free-text value was parameterised, and is handed both lists by reference. It
                // runs after the snapshot and flag reset, so it sees only the final command.
                if (replicationActive && ClsFenmevik.replicationActive)
                    if (newParameters.Count == 0)
                        ClsFenmevik.ReplicateSqlCommands(com, ref transactions, ref parameters);
                    else
                        ClsFenmevik.ReplicateSqlCommands(com, newParameters, ref transactions, ref parameters);
                
                return true;
            }
            catch (System.Exception x)
            {
                // Error policy shared by every method here. In debug mode the message is shown in
                // a message box. In exception mode the exception is rethrown to the caller.
                // Otherwise it is swallowed and the method falls through to return false.
                if (ClsFenmevik.debugMode)
                    System.Windows.Forms.MessageBox.Show(x.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw x;
            }
            return false;
        }
        
        /// <summary>
        /// Deletes the row at once through the shared ClsFenmevik.sqlEngine. The row is matched on
        /// log_act_key and log_act_type only, so other columns play no part in which row goes.
        /// </summary>
        public bool Delete()
        {
            // Every key term ends in " AND ", and trimming five characters removes the last one.
            // Example: key 12, type 3 gives "DELETE FROM [audit_logs] WHERE log_act_key='12' AND
            // log_act_type='3'". This text is built before the try block.
            string com = "DELETE FROM [audit_logs] WHERE " + "log_act_key=\'" + this.log_act_key.ToString() + "\' AND " + "log_act_type=\'" + this.log_act_type.ToString() + "\' AND ";
            com = com.Substring(0, com.Length - 5);
            
            try
            {
                // A false result from the engine is turned into an exception, so it follows the
                // same error path as a thrown one.
                if (!ClsFenmevik.sqlEngine.NonQueryCommand(com))
                    throw new System.Exception("Error in Delete function");
                // Flags are cleared only after the engine reports success; a failed delete leaves
                // them as they were.
                this.ResetChangesFlags();
                
                // Replicates the exact text that was executed, and only after the local delete
                // succeeded.
                if (replicationActive && ClsFenmevik.replicationActive)
                    ClsFenmevik.Replicate(com);
                
                return true;
            }
            catch (System.Exception x)
            {
                if (ClsFenmevik.debugMode)
                    System.Windows.Forms.MessageBox.Show(x.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw x;
            }
            return false;
        }
        
        /// <summary>
        /// Queues the same DELETE that Delete runs, paired with an empty parameter list so
        /// transactions and parameters keep matching indexes. Nothing is sent to the database here,
        /// and neither the change flags nor oldData are touched.
        /// </summary>
        public bool DeleteSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
        {
            string com = "DELETE FROM [audit_logs] WHERE " + "log_act_key=\'" + this.log_act_key.ToString() + "\' AND " + "log_act_type=\'" + this.log_act_type.ToString() + "\' AND ";
            com = com.Substring(0, com.Length - 5);
            
            try
            {
                transactions.Add(com);
                parameters.Add(new System.Collections.ArrayList());
                
                // The replicated delete is queued into the same two lists right after the local
                // one.
                if (replicationActive && ClsFenmevik.replicationActive)
                    ClsFenmevik.ReplicateSqlCommands(com, ref transactions, ref parameters);
                
                return true;
            }
            catch (System.Exception x)
            {
                if (ClsFenmevik.debugMode)
                    System.Windows.Forms.MessageBox.Show(x.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw x;
            }
            return false;
        }
        
        /// <summary>
        /// Runs an UPDATE at once, setting only the flagged columns from their df_ backing fields.
        /// The row is matched on df_log_act_key and df_log_act_type. Returns true without
        /// contacting the database when no column is flagged.
        /// </summary>
        public bool Update()
        {
            string com = "UPDATE [audit_logs] SET ";
            System.Data.SqlClient.SqlParameter param;
            System.Collections.ArrayList newParameters = new System.Collections.ArrayList();
            
            byte[] log_new_value = new byte[0];
            
            try
            {
                string allFields = "";
                if (this.log_act_key_changed)
                {
                    // SET values are N-quoted like in the insert, and each term ends in a comma
                    // that is trimmed after all terms are added.
                    allFields += "log_act_key=N\'" + this.df_log_act_key.ToString() + "\',";
                }

                if (this.log_act_type_changed)
                {
                    allFields += "log_act_type=N\'" + this.df_log_act_type.ToString() + "\',";
                }

                if (this.log_user_id_changed)
                {
                    allFields += "log_user_id=N\'" + this.df_log_user_id.ToString() + "\',";
                }

                if (this.log_rec_id_changed)
                {
                    allFields += "log_rec_id=N\'" + this.df_log_rec_id.ToString() + "\',";
                }

                // Unlike AddSqlCommands, a null value is written as SQL null directly in the text.
                // Only a non-null value becomes the @log_new_value parameter.
                if (this.log_new_value_changed)
                {
                    if (this.df_log_new_value == null)
                        allFields += "log_new_value=null,";
                    else
                    {
                        param = new System.Data.SqlClient.SqlParameter("@log_new_value", this.df_log_new_value);
                        newParameters.Add(param);
                        allFields += "log_new_value=@log_new_value,";
                    }
                }

                if (this.log_time_changed)
                {
                    // Same invariant timestamp format as AddSqlCommands, so inserts and updates
                    // write identical timestamp text.
                    allFields += "log_time=N\'" + this.df_log_time.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "\',";
                }

                if (allFields == "")
                {
                    return true;
                }
                
                // allFields is non-empty here and each term ends in a comma, so the last comma is
                // removed before the WHERE clause is appended.
                com += allFields;
                if (com[com.Length - 1] == ',')
                    com = com.Substring(0, com.Length - 1);
                // Same " AND " trimming as in Delete. Example: only log_user_id flagged with value
                // 7, on key 12 and type 3, gives "UPDATE [audit_logs] SET log_user_id=N'7' WHERE
                // log_act_key='12' AND log_act_type='3'".
                string condition = " WHERE ";
                condition += "log_act_key=\'" + this.df_log_act_key.ToString() + "\' AND ";
                condition += "log_act_type=\'" + this.df_log_act_type.ToString() + "\' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                com += condition;
                
                // The parameterised engine overload is used only when the free-text value was sent
                // as a parameter; otherwise the plain overload runs the text.
                if (newParameters.Count == 0)
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(com))
                        throw new System.Exception("Error in Update function");
                }
                else
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(com, newParameters))
                        throw new System.Exception("Error in Update function");
                }
                
                // Snapshot and flags are updated only after a successful execution. A failed
                // update keeps its flags, and calling Update again rebuilds the same command.
                this.oldData.log_act_key = this.log_act_key;
                this.oldData.log_act_type = this.log_act_type;
                this.oldData.log_user_id = this.log_user_id;
                this.oldData.log_rec_id = this.log_rec_id;
                this.oldData.log_new_value = this.log_new_value;
                this.oldData.log_time = this.log_time;
                
                this.ResetChangesFlags();

                // Replication gets the executed text and, when present, the same parameter list.
                if (replicationActive && ClsFenmevik.replicationActive)
                    if (newParameters.Count == 0)
                        ClsFenmevik.Replicate(com);
                    else
                        ClsFenmevik.Replicate(com, newParameters);
                
                return true;
            }
            catch (System.Exception x)
            {
                if (ClsFenmevik.debugMode)
                    System.Windows.Forms.MessageBox.Show(x.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw x;
            }
            return false;
        }
        
        /// <summary>
        /// Builds exactly the UPDATE that Update would run, but appends it to the two queues
        /// instead of executing. The snapshot and flags change at queue time, so whether the row
        /// really changes is decided when the caller runs the batch.
        /// </summary>
        public bool UpdateSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
        {
            string com = "UPDATE [audit_logs] SET ";
            System.Data.SqlClient.SqlParameter param;
            System.Collections.ArrayList newParameters = new System.Collections.ArrayList();
            
            byte[] log_new_value = new byte[0];
            
            try
            {
                string allFields = "";
                // Same column-by-column SET building as Update; the two must be kept in step
                // whenever a column is added or its formatting changes.
                if (this.log_act_key_changed)
                {
                    allFields += "log_act_key=N\'" + this.df_log_act_key.ToString() + "\',";
                }

                if (this.log_act_type_changed)
                {
                    allFields += "log_act_type=N\'" + this.df_log_act_type.ToString() + "\',";
                }

                if (this.log_user_id_changed)
                {
                    allFields += "log_user_id=N\'" + this.df_log_user_id.ToString() + "\',";
                }

                if (this.log_rec_id_changed)
                {
                    allFields += "log_rec_id=N\'" + this.df_log_rec_id.ToString() + "\',";
                }

                if (this.log_new_value_changed)
                {
                    if (this.df_log_new_value == null)
                        allFields += "log_new_value=null,";
                    else
                    {
                        param = new System.Data.SqlClient.SqlParameter("@log_new_value", this.df_log_new_value);
                        newParameters.Add(param);
                        allFields += "log_new_value=@log_new_value,";
                    }
                }

                if (this.log_time_changed)
                {
                    allFields += "log_time=N\'" + this.df_log_time.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "\',";
                }

                if (allFields == "")
                {
                    return true;
                }
                
                com += allFields;
                if (com[com.Length - 1] == ',')
                    com = com.Substring(0, com.Length - 1);
                string condition = " WHERE ";
                condition += "log_act_key=\'" + this.df_log_act_key.ToString() + "\' AND ";
                condition += "log_act_type=\'" + this.df_log_act_type.ToString() + "\' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                com += condition;
                
                // Text and parameters are added together to keep the lists index-aligned. The
                // parameter list is empty when no parameter was needed.
                transactions.Add(com);
                parameters.Add(newParameters);

                this.oldData.log_act_key = this.log_act_key;
                this.oldData.log_act_type = this.log_act_type;
                this.oldData.log_user_id = this.log_user_id;
                this.oldData.log_rec_id = this.log_rec_id;
                this.oldData.log_new_value = this.log_new_value;
                this.oldData.log_time = this.log_time;
                
                this.ResetChangesFlags();

                if (replicationActive && ClsFenmevik.replicationActive)
                    if (newParameters.Count == 0)
                        ClsFenmevik.ReplicateSqlCommands(com, ref transactions, ref parameters);
                    else
                        ClsFenmevik.ReplicateSqlCommands(com, newParameters, ref transactions, ref parameters);
                
                return true;
            }
            catch (System.Exception x)
            {
                if (ClsFenmevik.debugMode)
                    System.Windows.Forms.MessageBox.Show(x.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw x;
            }
            return false;
        }
        
        /// <summary>
        /// Static readers that turn audit_logs rows into ClsAudit_logs objects. For every column
        /// each one copies the value, maps a database NULL to a default, mirrors the value into
        /// oldData, and finally clears the change flags, so a loaded object starts with nothing
        /// pending.
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// Reads the first row matching condition, which is appended verbatim after WHERE and
            /// must be a complete SQL predicate. A found row gives true and an object, no match
            /// gives true and null, and a swallowed error gives false and null. Further matching
            /// rows are ignored.
            /// </summary>
            public static bool GetRecord(string condition, out ClsAudit_logs audit_logs)
            {
                audit_logs = new ClsAudit_logs();
                // SELECT * returns every column, and the mapping below looks each column up by
                // name, so column order in the table does not matter.
                string com = "SELECT * FROM [audit_logs]";
                com = com + " WHERE " + condition;
                
                try
                {
                    // This lookup opens its own SqlEngine on ClsFenmevik.connectionString, while
                    // GetRecords and GetAll use the shared ClsFenmevik.sqlEngine.
                    GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);
                    System.Data.SqlClient.SqlDataReader dr;
                    if (!sqlEngine.ReadData(com, out dr))
                        throw new System.Exception("Error in Get function");
                    if (dr.Read())
                    {
                        // Values are converted from their string form. A NULL falls back to 0,
                        // null or DateTime.MinValue, so a loaded 0 cannot be told apart from a
                        // stored NULL.
                        if (!System.Convert.IsDBNull(dr["log_act_key"]))
                            audit_logs.log_act_key = System.Convert.ToInt64(dr["log_act_key"].ToString());
                        else
                            audit_logs.log_act_key = 0;
                        // Set after the property assignment, so the snapshot equals the loaded
                        // value whatever the setter does.
                        audit_logs.oldData.log_act_key = audit_logs.log_act_key;

                        if (!System.Convert.IsDBNull(dr["log_act_type"]))
                            audit_logs.log_act_type = System.Convert.ToByte(dr["log_act_type"].ToString());
                        else
                            audit_logs.log_act_type = 0;
                        audit_logs.oldData.log_act_type = audit_logs.log_act_type;

                        if (!System.Convert.IsDBNull(dr["log_user_id"]))
                            audit_logs.log_user_id = System.Convert.ToInt64(dr["log_user_id"].ToString());
                        else
                            audit_logs.log_user_id = 0;
                        audit_logs.oldData.log_user_id = audit_logs.log_user_id;

                        if (!System.Convert.IsDBNull(dr["log_rec_id"]))
                            audit_logs.log_rec_id = System.Convert.ToInt64(dr["log_rec_id"].ToString());
                        else
                            audit_logs.log_rec_id = 0;
                        audit_logs.oldData.log_rec_id = audit_logs.log_rec_id;

                        if (!System.Convert.IsDBNull(dr["log_new_value"]))
                            audit_logs.log_new_value = System.Convert.ToString(dr["log_new_value"].ToString());
                        else
                            audit_logs.log_new_value = null;
                        audit_logs.oldData.log_new_value = audit_logs.log_new_value;

                        if (!System.Convert.IsDBNull(dr["log_time"]))
                            audit_logs.log_time = System.Convert.ToDateTime(dr["log_time"].ToString());
                        else
                            audit_logs.log_time = new System.DateTime();
                        audit_logs.oldData.log_time = audit_logs.log_time;

                        // Called last, after all assignments, because assigning the properties may
                        // raise change flags.
                        audit_logs.ResetChangesFlags();
                    }
                    else
                        audit_logs = null;
                    // Reached on both the found and not-found paths, so the reader is closed in
                    // either case when no exception occurs.
                    dr.Close();
                    return true;
                }
                catch (System.Exception x)
                {
                    if (ClsFenmevik.debugMode)
                        System.Windows.Forms.MessageBox.Show(x.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                        throw x;
                }
                audit_logs = null;
                return false;
            }
            
            /// <summary>
            /// Same row mapping as GetRecord, but for every matching row. A query with no matching
            /// rows gives an empty list and true. On a swallowed error it returns false, and the
            /// list keeps whatever rows were read before the failure.
            /// </summary>
            public static bool GetRecords(string condition, out System.Collections.ArrayList audit_logsRecords)
            {
                audit_logsRecords = new System.Collections.ArrayList();
                ClsAudit_logs audit_logs;
                string com = "SELECT * FROM [audit_logs]";
                com = com + " WHERE " + condition;
                
                try
                {
                    System.Data.SqlClient.SqlDataReader dr;
                    if (!ClsFenmevik.sqlEngine.ReadData(com, out dr))
                        throw new System.Exception("Error in Get function");
                    while (dr.Read())
                    {
                        // A new object is created per row, so entries in the list never share
                        // fields or snapshots.
                        audit_logs = new ClsAudit_logs();
                        if (!System.Convert.IsDBNull(dr["log_act_key"]))
                            audit_logs.log_act_key = System.Convert.ToInt64(dr["log_act_key"].ToString());
                        else
                            audit_logs.log_act_key = 0;
                        audit_logs.oldData.log_act_key = audit_logs.log_act_key;

                        if (!System.Convert.IsDBNull(dr["log_act_type"]))
                            audit_logs.log_act_type = System.Convert.ToByte(dr["log_act_type"].ToString());
                        else
                            audit_logs.log_act_type = 0;
                        audit_logs.oldData.log_act_type = audit_logs.log_act_type;

                        if (!System.Convert.IsDBNull(dr["log_user_id"]))
                            audit_logs.log_user_id = System.Convert.ToInt64(dr["log_user_id"].ToString());
                        else
                            audit_logs.log_user_id = 0;
                        audit_logs.oldData.log_user_id = audit_logs.log_user_id;

                        if (!System.Convert.IsDBNull(dr["log_rec_id"]))
                            audit_logs.log_rec_id = System.Convert.ToInt64(dr["log_rec_id"].ToString());
                        else
                            audit_logs.log_rec_id = 0;
                        audit_logs.oldData.log_rec_id = audit_logs.log_rec_id;

                        if (!System.Convert.IsDBNull(dr["log_new_value"]))
                            audit_logs.log_new_value = System.Convert.ToString(dr["log_new_value"].ToString());
                        else
                            audit_logs.log_new_value = null;
                        audit_logs.oldData.log_new_value = audit_logs.log_new_value;

                        if (!System.Convert.IsDBNull(dr["log_time"]))
                            audit_logs.log_time = System.Convert.ToDateTime(dr["log_time"].ToString());
                        else
                            audit_logs.log_time = new System.DateTime();
                        audit_logs.oldData.log_time = audit_logs.log_time;

                        audit_logs.ResetChangesFlags();
                        audit_logsRecords.Add(audit_logs);
                    }
                    dr.Close();
                    return true;
                }
                catch (System.Exception x)
                {
                    if (ClsFenmevik.debugMode)
                        System.Windows.Forms.MessageBox.Show(x.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                        throw x;
                }
                return false;
            }
            
            /// <summary>
            /// Loads every row of the table with no WHERE clause, so the list grows with the table.
            /// An empty table yields an empty list and true.
            /// </summary>
            public static bool GetAll(out System.Collections.ArrayList audit_logsRecords)
            {
                audit_logsRecords = new System.Collections.ArrayList();
                ClsAudit_logs audit_logs;
                string com = "SELECT * FROM [audit_logs]";
                
                try
                {
                    System.Data.SqlClient.SqlDataReader dr;
                    if (!ClsFenmevik.sqlEngine.ReadData(com, out dr))
                        throw new System.Exception("Error in Get function");
                    while (dr.Read())
                    {
                        audit_logs = new ClsAudit_logs();
                        if (!System.Convert.IsDBNull(dr["log_act_key"]))
                            audit_logs.log_act_key = System.Convert.ToInt64(dr["log_act_key"].ToString());
                        else
                            audit_logs.log_act_key = 0;
                        audit_logs.oldData.log_act_key = audit_logs.log_act_key;

                        if (!System.Convert.IsDBNull(dr["log_act_type"]))
                            audit_logs.log_act_type = System.Convert.ToByte(dr["log_act_type"].ToString());
                        else
                            audit_logs.log_act_type = 0;
                        audit_logs.oldData.log_act_type = audit_logs.log_act_type;

                        if (!System.Convert.IsDBNull(dr["log_user_id"]))
                            audit_logs.log_user_id = System.Convert.ToInt64(dr["log_user_id"].ToString());
                        else
                            audit_logs.log_user_id = 0;
                        audit_logs.oldData.log_user_id = audit_logs.log_user_id;

                        if (!System.Convert.IsDBNull(dr["log_rec_id"]))
                            audit_logs.log_rec_id = System.Convert.ToInt64(dr["log_rec_id"].ToString());
                        else
                            audit_logs.log_rec_id = 0;
                        audit_logs.oldData.log_rec_id = audit_logs.log_rec_id;

                        if (!System.Convert.IsDBNull(dr["log_new_value"]))
                            audit_logs.log_new_value = System.Convert.ToString(dr["log_new_value"].ToString());
                        else
                            audit_logs.log_new_value = null;
                        audit_logs.oldData.log_new_value = audit_logs.log_new_value;

                        if (!System.Convert.IsDBNull(dr["log_time"]))
                            audit_logs.log_time = System.Convert.ToDateTime(dr["log_time"].ToString());
                        else
                            audit_logs.log_time = new System.DateTime();
                        audit_logs.oldData.log_time = audit_logs.log_time;

                        audit_logs.ResetChangesFlags();
                        audit_logsRecords.Add(audit_logs);
                    }
                    dr.Close();
                    if (audit_logsRecords.Count == 0)
                        audit_logs = null;
                    return true;
                }
                catch (System.Exception x)
                {
                    if (ClsFenmevik.debugMode)
                        System.Windows.Forms.MessageBox.Show(x.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                        throw x;
                }
                return false;
            }
        }
    }
    
    [System.Serializable()]
    public partial class ClsBranch
    {
        /// <summary>
        /// Default SELECT for the branch table, readable and replaceable through BasicQueryString.
        /// The condition-based GetRecord below builds its own query text and does not read it.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [branch]";
        /// <summary>
        /// Query texts checked by DependanciesExist, each handed in list order to
        /// ClsFenmevik.sqlEngine.DataExists.
        /// </summary>
        public System.Collections.ArrayList relationshipChecks = new System.Collections.ArrayList();
        /// <summary>
        /// One flag per column, raised by the property setters and cleared by ResetChangesFlags.
        /// They are public, so callers can see which columns are pending.
        /// </summary>
        public bool br_id_changed = false;
        public bool br_name_changed = false;
        public bool br_reposit_changed = false;
        public bool br_active_changed = false;
        public bool br_address_changed = false;
        public bool br_phone1_changed = false;
        public bool br_phone2_changed = false;
        public bool br_manager_changed = false;
        public bool br_Computer_changed = false;
        public bool br_Seed_changed = false;
        /// <summary>
        /// Holds the last value assigned to each column; the setters both write into it and compare
        /// against it.
        /// </summary>
        private OldData oldData = new OldData();
        
        public ClsBranch()
        {
        }

        /// <summary>
        /// Goes through the br_id setter, so a record created this way already has br_id flagged as
        /// changed and mirrored into oldData.
        /// </summary>
        public ClsBranch(long br_id) {
            this.br_id = br_id;
        }
		
        /// <summary>
        /// Runs the checks in order and stops at the first one that reports data. The return value
        /// tells whether the checks completed: it is false on an engine failure or a swallowed
        /// exception. The out value tells whether a dependant was found. With an empty
        /// relationshipChecks list the loop never runs and the out value keeps its initial true.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            dependancyExists = true;
            try
            {
                foreach (string relationshipCheck in this.relationshipChecks)
                {
                    if (!ClsFenmevik.sqlEngine.DataExists(relationshipCheck, out dependancyExists))
                        return false;
                    if (dependancyExists)
                        return true;
                }
                return true;
            }
            catch (System.Exception x)
            {
                if (ClsFenmevik.debugMode)
                    System.Windows.Forms.MessageBox.Show(x.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw x;
            }
            return false;
        }
        
        /// <summary>
        /// Returns the table name, so any display or log of the object shows "branch" instead of
        /// the type name.
        /// </summary>
        public override string ToString()
        {
            return "branch";
        }
        
        public string BasicQueryString
        {
            get
            {
                return this.basicQueryString;
            }
            set
            {
                this.basicQueryString = value;
            }
        }
        
        /// <summary>
        /// Backing fields for the current column values. The Nullable ones hold columns whose NULL
        /// the loaders map to null; the plain numeric ones get 0 instead.
        /// </summary>
        private long df_br_id;
        
        private string df_br_name;
        
        private byte df_br_reposit;
        
        private byte df_br_active;
        
        private string df_br_address;
        
        private System.Nullable<long> df_br_phone1;
        
        private System.Nullable<long> df_br_phone2;
        
        private System.Nullable<long> df_br_manager;
        
        private System.Nullable<int> df_br_Computer;
        
        private int df_br_Seed;
        
        /// <summary>
        /// br_id, br_reposit, br_active and br_Seed raise their flag on every assignment, even with
        /// an unchanged value. The string and nullable properties raise theirs only on a real
        /// change.
        /// </summary>
        public long br_id
        {
            get
            {
                return this.df_br_id;
            }
            set
            {
                this.df_br_id = value;
                this.oldData.br_id = value;
                this.br_id_changed = true;
            }
        }
        
        /// <summary>
        /// Compares against oldData, which this setter also updates, so the test is against the
        /// last assigned value, not the value loaded. Example: loaded "A", setting "B" raises the
        /// flag; setting "A" again changes the value back and the flag stays true; setting the same
        /// value twice does nothing the second time.
        /// </summary>
        public string br_name
        {
            get
            {
                return this.df_br_name;
            }
            set
            {
                if (this.oldData.br_name != value)
                {
                    this.df_br_name = value;
                    this.oldData.br_name = value;
                    this.br_name_changed = true;
                }
            }
        }
        
        public byte br_reposit
        {
            get
            {
                return this.df_br_reposit;
            }
            set
            {
                this.df_br_reposit = value;
                this.oldData.br_reposit = value;
                this.br_reposit_changed = true;
            }
        }
        
        public byte br_active
        {
            get
            {
                return this.df_br_active;
            }
            set
            {
                this.df_br_active = value;
                this.oldData.br_active = value;
                this.br_active_changed = true;
            }
        }
        
        public string br_address
        {
            get
            {
                return this.df_br_address;
            }
            set
            {
                if (this.oldData.br_address != value)
                {
                    this.df_br_address = value;
                    this.oldData.br_address = value;
                    this.br_address_changed = true;
                }
            }
        }
        
        /// <summary>
        /// The nullable comparison uses lifted !=, so null to null is no change, while null to a
        /// number, or a number to null, counts as one.
        /// </summary>
        public System.Nullable<long> br_phone1
        {
            get
            {
                return this.df_br_phone1;
            }
            set
            {
                if (this.oldData.br_phone1 != value)
                {
                    this.df_br_phone1 = value;
                    this.oldData.br_phone1 = value;
                    this.br_phone1_changed = true;
                }
            }
        }
        
        public System.Nullable<long> br_phone2
        {
            get
            {
                return this.df_br_phone2;
            }
            set
            {
                if (this.oldData.br_phone2 != value)
                {
                    this.df_br_phone2 = value;
                    this.oldData.br_phone2 = value;
                    this.br_phone2_changed = true;
                }
            }
        }
        
        public System.Nullable<long> br_manager
        {
            get
            {
                return this.df_br_manager;
            }
            set
            {
                if (this.oldData.br_manager != value)
                {
                    this.df_br_manager = value;
                    this.oldData.br_manager = value;
                    this.br_manager_changed = true;
                }
            }
        }
        
        public System.Nullable<int> br_Computer
        {
            get
            {
                return this.df_br_Computer;
            }
            set
            {
                if (this.oldData.br_Computer != value)
                {
                    this.df_br_Computer = value;
                    this.oldData.br_Computer = value;
                    this.br_Computer_changed = true;
                }
            }
        }
        
        public int br_Seed
        {
            get
            {
                return this.df_br_Seed;
            }
            set
            {
                this.df_br_Seed = value;
                this.oldData.br_Seed = value;
                this.br_Seed_changed = true;
            }
        }
        
        /// <summary>
        /// Marks the object as having no pending column changes. The loaders call it after filling
        /// every property, because the assignments themselves raise flags.
        /// </summary>
        public void ResetChangesFlags()
        {
            this.br_id_changed = false;
            this.br_name_changed = false;
            this.br_reposit_changed = false;
            this.br_active_changed = false;
            this.br_address_changed = false;
            this.br_phone1_changed = false;
            this.br_phone2_changed = false;
            this.br_manager_changed = false;
            this.br_Computer_changed = false;
            this.br_Seed_changed = false;
        }
        
        /// <summary>
        /// Reads the next row from a reader the caller supplies, mapping it like the
        /// condition-based overload. The reader is not closed here, so the caller keeps ownership
        /// and can call again for the following row. Returns true with null once the reader has no
        /// more rows.
        /// </summary>
        public bool GetRecord(System.Data.SqlClient.SqlDataReader dr, out ClsBranch branch)
        {
            branch = new ClsBranch();
            try
            {
                if (dr.Read())
                {
                    // Each column is converted from its string form. A NULL falls back to 0 for
                    // plain numeric columns and to null for strings and nullable numbers.
                    if (!System.Convert.IsDBNull(dr["br_id"]))
                        branch.br_id = System.Convert.ToInt64(dr["br_id"].ToString());
                    else
                        branch.br_id = 0;
                    // Setting oldData after the setter keeps the snapshot equal to the loaded
                    // value.
                    branch.oldData.br_id = branch.br_id;
                    if (!System.Convert.IsDBNull(dr["br_name"]))
                        branch.br_name = System.Convert.ToString(dr["br_name"].ToString());
                    else
                        branch.br_name = null;
                    branch.oldData.br_name = branch.br_name;
                    if (!System.Convert.IsDBNull(dr["br_reposit"]))
                        branch.br_reposit = System.Convert.ToByte(dr["br_reposit"].ToString());
                    else
                        branch.br_reposit = 0;
                    branch.oldData.br_reposit = branch.br_reposit;
                    if (!System.Convert.IsDBNull(dr["br_active"]))
                        branch.br_active = System.Convert.ToByte(dr["br_active"].ToString());
                    else
                        branch.br_active = 0;
                    branch.oldData.br_active = branch.br_active;
                    if (!System.Convert.IsDBNull(dr["br_address"]))
                        branch.br_address = System.Convert.ToString(dr["br_address"].ToString());
                    else
                        branch.br_address = null;
                    branch.oldData.br_address = branch.br_address;
                    if (!System.Convert.IsDBNull(dr["br_phone1"]))
                        branch.br_phone1 = System.Convert.ToInt64(dr["br_phone1"].ToString());
                    else
                        branch.br_phone1 = null;
                    branch.oldData.br_phone1 = branch.br_phone1;
                    if (!System.Convert.IsDBNull(dr["br_phone2"]))
                        branch.br_phone2 = System.Convert.ToInt64(dr["br_phone2"].ToString());
                    else
                        branch.br_phone2 = null;
                    branch.oldData.br_phone2 = branch.br_phone2;
                    if (!System.Convert.IsDBNull(dr["br_manager"]))
                        branch.br_manager = System.Convert.ToInt64(dr["br_manager"].ToString());
                    else
                        branch.br_manager = null;
                    branch.oldData.br_manager = branch.br_manager;
                    if (!System.Convert.IsDBNull(dr["br_Computer"]))
                        branch.br_Computer = System.Convert.ToInt32(dr["br_Computer"].ToString());
                    else
                        branch.br_Computer = null;
                    branch.oldData.br_Computer = branch.br_Computer;
                    if (!System.Convert.IsDBNull(dr["br_Seed"]))
                        branch.br_Seed = System.Convert.ToInt32(dr["br_Seed"].ToString());
                    else
                        branch.br_Seed = 0;
                    branch.oldData.br_Seed = branch.br_Seed;
                    // Clears the flags the setters raised while loading, so the returned object
                    // has nothing pending.
                    branch.ResetChangesFlags();
                }
                else
                    branch = null;
                return true;
            }
            catch (System.Exception x)
            {
                if (ClsFenmevik.debugMode)
                    System.Windows.Forms.MessageBox.Show(x.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw x;
            }
            branch = null;
            return false;
        }
        
        /// <summary>
        /// Loads the first branch row matching condition, appended verbatim after WHERE, through a
        /// new SqlEngine on ClsFenmevik.connectionString. A found row gives true and the object, no
        /// match gives true and null, and a swallowed error gives false and null. Though an
        /// instance method, it fills and returns a separate new object and leaves this one
        /// unchanged.
        /// </summary>
        public bool GetRecord(string condition, out ClsBranch branch)
        {
            string com = "SELECT * FROM [branch]";
            com = com + " WHERE " + condition;
            branch = new ClsBranch();
            
            try
            {
                GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);
                System.Data.SqlClient.SqlDataReader dr;
                // An engine failure is turned into an exception so it goes through the shared
                // error handling.
                if (!sqlEngine.ReadData(com, out dr))
                    throw new System.Exception("Error in Get function");
                if (dr.Read())
                {
                    if (!System.Convert.IsDBNull(dr["br_id"]))
                        branch.br_id = System.Convert.ToInt64(dr["br_id"].ToString());
                    else
                        branch.br_id = 0;
                    branch.oldData.br_id = branch.br_id;

                    if (!System.Convert.IsDBNull(dr["br_name"]))
                        branch.br_name = System.Convert.ToString(dr["br_name"].ToString());
                    else
                        branch.br_name = null;
                    branch.oldData.br_name = branch.br_name;

                    if (!System.Convert.IsDBNull(dr["br_reposit"]))
                        branch.br_reposit = System.Convert.ToByte(dr["br_reposit"].ToString());
                    else
                        branch.br_reposit = 0;
                    branch.oldData.br_reposit = branch.br_reposit;

                    if (!System.Convert.IsDBNull(dr["br_active"]))
                        branch.br_active = System.Convert.ToByte(dr["br_active"].ToString());
                    else
                        branch.br_active = 0;
                    branch.oldData.br_active = branch.br_active;

                    if (!System.Convert.IsDBNull(dr["br_address"]))
                        branch.br_address = System.Convert.ToString(dr["br_address"].ToString());
                    else
                        branch.br_address = null;
                    branch.oldData.br_address = branch.br_address;

                    if (!System.Convert.IsDBNull(dr["br_phone1"]))
                        branch.br_phone1 = System.Convert.ToInt64(dr["br_phone1"].ToString());
                    else
                        branch.br_phone1 = null;
                    branch.oldData.br_phone1 = branch.br_phone1;

                    if (!System.Convert.IsDBNull(dr["br_phone2"]))
                        branch.br_phone2 = System.Convert.ToInt64(dr["br_phone2"].ToString());
                    else
                        branch.br_phone2 = null;
                    branch.oldData.br_phone2 = branch.br_phone2;

                    if (!System.Convert.IsDBNull(dr["br_manager"]))
                        branch.br_manager = System.Convert.ToInt64(dr["br_manager"].ToString());
                    else
                        branch.br_manager = null;
                    branch.oldData.br_manager = branch.br_manager;

                    if (!System.Convert.IsDBNull(dr["br_Computer"]))
                        branch.br_Computer = System.Convert.ToInt32(dr["br_Computer"].ToString());
                    else
                        branch.br_Computer = null;
                    branch.oldData.br_Computer = branch.br_Computer;

                    if (!System.Convert.IsDBNull(dr["br_Seed"]))
                        branch.br_Seed = System.Convert.ToInt32(dr["br_Seed"].ToString());
                    else
                        branch.br_Seed = 0;
                    branch.oldData.br_Seed = branch.br_Seed;

                    branch.ResetChangesFlags();
                }
                else
                    branch = null;
                // Reached on both the found and not-found paths, so the reader is closed in either
                // case when no exception occurs.
                dr.Close();
                return true;
            }
            catch (System.Exception x)
            {
                if (ClsFenmevik.debugMode)
                    System.Windows.Forms.MessageBox.Show(x.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw x;
            }
            // The out value is reset to null on failure, so a partly filled object never reaches
            // the caller.
            branch = null;
            return false;
        }
    }
}
