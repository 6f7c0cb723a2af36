/*
 * Reads rows of the audit_logs table into ClsAudit_logs objects and inserts new rows built from
 * them. GetAll and the Functions readers map each column by name, turn DBNull into 0, null or
 * default(DateTime), mirror every value into oldData and clear the change flags, so a freshly
 * loaded record has no pending changes. The navigation methods only compose WHERE and ORDER BY
 * text and pass it to GetRecord. Add and AddSqlCommands walk the per-column changed flags to build
 * an INSERT that names only changed columns, collecting audit entries on the way. Add executes the
 * statement at once, while AddSqlCommands appends it to caller-owned lists. Both then resync
 * oldData, reset the flags and, when replication is enabled, pass the same SQL on.
 */
namespace AlnoVex
{
    static public partial class ClsValdaren_db1
    {
        #region audit_logs Class

        public partial class ClsAudit_logs
        {
            #region Column Names

            /// <summary>
            /// Each property returns the literal column name, the same text the readers below use
            /// to index the data reader. Callers can pass these as the colName argument of GetNext,
            /// GetFirst and similar methods instead of typing the strings.
            /// </summary>
            public static class Column_Names
            {
                public static string log_act_key { get { return @"log_act_key"; } }
                public static string log_act_type { get { return @"log_act_type"; } }
                public static string log_user_id { get { return @"log_user_id"; } }
                public static string log_rec_id { get { return @"log_rec_id"; } }
                public static string log_new_value { get { return @"log_new_value"; } }
                public static string log_time { get { return @"log_time"; } }
            }

            #endregion

            #region Audit Trail Flags

            //Table (audit_logs) changes logging flags
            public static bool audit_audit_logs = true;
            /// <summary>
            /// Both flags here are static, so changing either affects every ClsAudit_logs instance
            /// at once. audit_audit_logs is one of the gates that must be true before Add and
            /// AddSqlCommands build per-column audit entries. replicationActive lets this table opt
            /// out of replication, because Add replicates only when it and the database-wide
            /// ClsValdaren_db1.replicationActive are both true.
            /// </summary>
            public static bool replicationActive = true;

            #endregion

            #region Data Access

            /// <summary>
            /// Loads every row of audit_logs, with no filter and no ordering, as one new object per
            /// row. An empty table gives true and a zero-length list. On failure the method returns
            /// false unless debugExceptionsMode rethrows, and the out list then holds whatever rows
            /// were read before the error.
            /// </summary>
            public bool GetAll(out System.Collections.ArrayList audit_logsRecords)
            {
                // The list is created before anything can fail, so the out parameter is non-null
                // on both return paths.
                audit_logsRecords = new System.Collections.ArrayList();

                ClsValdaren_db1.ClsAudit_logs audit_logsRecord;
                string strSql = "SELECT * FROM [audit_logs]";
                System.Data.SqlClient.SqlDataReader dr;

                try
                {
                    // A false from ReadData is turned into an exception so it takes the same catch
                    // path as a conversion error inside the loop.
                    if (!sqlEngine.ReadData(strSql, out dr)) throw new System.Exception("Error in Get function");
                    while (dr.Read())
                    {
                        audit_logsRecord = new ClsValdaren_db1.ClsAudit_logs();
                        // Each column follows one pattern: a DBNull becomes the type's default,
                        // and any other value is converted through its text form. For example, a
                        // stored log_act_key of 42 is read as the string "42" and parsed back to
                        // 42L.
                        if (!System.Convert.IsDBNull(dr["log_act_key"]))
                        {
                            audit_logsRecord.log_act_key = System.Convert.ToInt64(dr["log_act_key"].ToString());
                        }
                        else audit_logsRecord.log_act_key = 0;
                        // The value is copied into oldData right after it is read, so oldData
                        // holds the row exactly as stored.
                        audit_logsRecord.oldData.log_act_key = audit_logsRecord.log_act_key;

                        if (!System.Convert.IsDBNull(dr["log_act_type"]))
                        {
                            // Convert.ToByte throws OverflowException for text outside 0..255.
                            // That exception lands in the catch below and ends the whole read with
                            // false, not just this row.
                            audit_logsRecord.log_act_type = System.Convert.ToByte(dr["log_act_type"].ToString());
                        }
                        else audit_logsRecord.log_act_type = 0;
                        audit_logsRecord.oldData.log_act_type = audit_logsRecord.log_act_type;

                        if (!System.Convert.IsDBNull(dr["log_user_id"]))
                        {
                            audit_logsRecord.log_user_id = System.Convert.ToInt64(dr["log_user_id"].ToString());
                        }
                        else audit_logsRecord.log_user_id = 0;
                        audit_logsRecord.oldData.log_user_id = audit_logsRecord.log_user_id;

                        if (!System.Convert.IsDBNull(dr["log_rec_id"]))
                        {
                            audit_logsRecord.log_rec_id = System.Convert.ToInt64(dr["log_rec_id"].ToString());
                        }
                        else audit_logsRecord.log_rec_id = 0;
                        audit_logsRecord.oldData.log_rec_id = audit_logsRecord.log_rec_id;

                        if (!System.Convert.IsDBNull(dr["log_new_value"]))
                        {
                            // Stored text is kept as is, and a NULL stays null here. The Add path
                            // instead writes a null log_new_value as N'', an empty string.
                            audit_logsRecord.log_new_value = System.Convert.ToString(dr["log_new_value"].ToString());
                        }
                        else audit_logsRecord.log_new_value = null;
                        audit_logsRecord.oldData.log_new_value = audit_logsRecord.log_new_value;

                        if (!System.Convert.IsDBNull(dr["log_time"]))
                        {
                            audit_logsRecord.log_time = System.Convert.ToDateTime(dr["log_time"].ToString());
                        }
                        else audit_logsRecord.log_time = default(System.DateTime);
                        audit_logsRecord.oldData.log_time = audit_logsRecord.log_time;

                        // Flags are cleared only after all six columns are assigned, so the
                        // returned object starts with no pending changes. A following Add
                        // therefore inserts nothing until a field is set.
                        audit_logsRecord.ResetChangesFlags();
                        audit_logsRecords.Add(audit_logsRecord);
                    }
                    // An empty table also reaches this point and returns true with an empty list.
                    dr.Close();
                    if (audit_logsRecords.Count == 0) audit_logsRecord = null;
                    return true;
                }
                catch (System.Exception e)
                {
                    // Errors are reported through flags rather than by throwing. debugMode shows
                    // the message in a message box, and debugExceptionsMode rethrows it. With both
                    // flags off, control falls through to return false.
                    if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
                    if (debugExceptionsMode) throw e;
                }
                return false;
            }

            //Navigation by one field
            public bool GetNext(string colName, string cmpValue, out ClsValdaren_db1.ClsAudit_logs nextRecord)
            {
                // Builds the condition for GetRecord: rows whose column is greater than cmpValue,
                // in ascending order, so the first row returned is the nearest following one.
                // cmpValue is quoted as a string literal with single quotes doubled, and null is
                // treated as empty. For example, colName log_rec_id and cmpValue "10" give
                // log_rec_id>'10' ORDER BY log_rec_id. colName is inserted exactly as given.
                return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "'" + " ORDER BY " + colName, out nextRecord);
            }

            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsValdaren_db1.ClsAudit_logs nextRecord)
            {
                // Same as the two-argument GetNext, but sqlCondition is ANDed into the filter
                // verbatim before ORDER BY. For example: log_rec_id>'10' AND log_user_id=3 ORDER
                // BY log_rec_id.
                return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "'" + " AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }

            public bool GetPrevious(string colName, string cmpValue, out ClsValdaren_db1.ClsAudit_logs prevRecord)
            {
                // Mirror of GetNext: less-than with descending order, so the nearest preceding row
                // comes first. A null cmpValue compares against ''.
                return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "'" + " ORDER BY " + colName + " DESC", out prevRecord);
            }

            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsValdaren_db1.ClsAudit_logs prevRecord)
            {
                return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "'" + " AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Returns the row with the smallest colName value. firstRecord is set to null up
            /// front, so it is defined when ReadData fails and false is returned. The First and
            /// Last methods have no catch, so a failure inside GetRecord reaches the caller as an
            /// exception whatever the debug flags are.
            /// </summary>
            public bool GetFirst(string colName, out ClsValdaren_db1.ClsAudit_logs firstRecord)
            {
                firstRecord = null;

                System.Data.SqlClient.SqlDataReader dr;
                // With no WHERE clause, the whole table is ordered and the open reader is handed
                // to the GetRecord overload that reads from it.
                if (!sqlEngine.ReadData("SELECT * FROM [audit_logs]" + " ORDER BY " + colName, out dr)) return false;
                // A false from GetRecord becomes an exception here rather than a false return,
                // unlike the ReadData failure just above.
                if (!GetRecord(dr, out firstRecord)) throw new System.Exception("Error in Get function");
                dr.Close();
                return true;
            }

            public bool GetFirst(string colName, string sqlCondition, out ClsValdaren_db1.ClsAudit_logs firstRecord)
            {
                firstRecord = null;

                System.Data.SqlClient.SqlDataReader dr;
                // sqlCondition follows WHERE directly, so it must be a complete, non-empty
                // predicate such as log_user_id=3.
                if (!sqlEngine.ReadData("SELECT * FROM [audit_logs] WHERE " + sqlCondition + " ORDER BY " + colName, out dr)) return false;
                if (!GetRecord(dr, out firstRecord)) throw new System.Exception("Error in Get function");
                dr.Close();
                return true;
            }

            public bool GetLast(string colName, out ClsValdaren_db1.ClsAudit_logs lastRecord)
            {
                lastRecord = null;

                System.Data.SqlClient.SqlDataReader dr;
                // Same as the first GetFirst but with DESC, so the row with the largest colName
                // value is read.
                if (!sqlEngine.ReadData("SELECT * FROM [audit_logs]" + " ORDER BY " + colName + " DESC", out dr)) return false;
                if (!GetRecord(dr, out lastRecord)) throw new System.Exception("Error in Get function");
                dr.Close();
                return true;
            }

            public bool GetLast(string colName, string sqlCondition, out ClsValdaren_db1.ClsAudit_logs lastRecord)
            {
                lastRecord = null;

                System.Data.SqlClient.SqlDataReader dr;
                // Combines the caller's filter with the descending order; sqlCondition has the
                // same requirements as in GetFirst.
                if (!sqlEngine.ReadData("SELECT * FROM [audit_logs] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr)) return false;
                if (!GetRecord(dr, out lastRecord)) throw new System.Exception("Error in Get function");
                dr.Close();
                return true;
            }

            /// <summary>
            /// Inserts a new audit_logs row containing only the fields whose changed flags are set,
            /// and builds an audit entry for each such field when auditing is on. It then marks the
            /// object as saved and replicates the statement. It returns true when nothing changed,
            /// without touching the database. It returns false on failure with the flags still set,
            /// so the same call can be made again.
            /// </summary>
            public bool Add()
            {
                //Build whole strig (commandString)
                string strSql;
                // columns and values grow in step, each item ending with a comma that is trimmed
                // after the last field. The n-th column name therefore always pairs with the n-th
                // literal.
                string values = "";
                string columns = "";

                //Audit fill action information
                ClsAudit_actions audit_action;
                ClsAudit_logs audit_log;
                // Audit entries built below are gathered here, one new ClsAudit_logs per audited
                // changed column.
                System.Collections.ArrayList auditLogs = new System.Collections.ArrayList();

                //Blob column (binary data)
                System.Collections.ArrayList blobDatum = new System.Collections.ArrayList();
                System.IO.MemoryStream strm = new System.IO.MemoryStream();

                try
                {
                    // Every field block has the same shape. First append the column name and its
                    // quoted literal. Then, if this instance's audit flag, the static
                    // audit_audit_logs and the field's own audit flag are all true, build an audit
                    // entry. The order of these blocks fixes the column order of the INSERT.
                    if (log_act_key_changed)
                    {
                        columns += "log_act_key,";
                        // Numbers are also written as N'...' literals, and the server converts the
                        // quoted text to the column's type.
                        values += "N'" + log_act_key.ToString() + "',";
                        ///////////////////////////////////////////////////////////////////
                        if (log_act_key_changed)
                        {
                            // audit belongs to the instance, so auditing can be on for one object
                            // and off for another. audit_audit_logs below applies to the whole
                            // class.
                            if (audit)
                            {
                                if (audit_audit_logs)
                                {
                                    // This is the per-column switch: turning it off stops entries
                                    // for log_act_key only, while the column itself is still
                                    // inserted.
                                    if (audit_log_act_key)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        // The ClsAudit_actions row is found by table name and
                                        // column name, and its act_key becomes the new entry's
                                        // log_act_key. Both names are fixed literals, so renaming
                                        // the column requires changing this text as well.
                                        audit_action.GetRecord("act_table_name='audit_logs' AND act_column_name='log_act_key'", out audit_action);

                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        // Entries from Add are typed as inserts and carry the new
                                        // value's text and the current auditUserId.
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = log_act_key.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        // DateTime.Now is local time and is read separately for
                                        // each entry, so entries from one call can differ by a few
                                        // ticks.
                                        audit_log.log_time = System.DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    ///////////////////////////////////////////////////////////////////

                    if (log_act_type_changed)
                    {
                        columns += "log_act_type,";
                        values += "N'" + log_act_type.ToString() + "',";
                        ///////////////////////////////////////////////////////////////////
                        if (log_act_type_changed)
                        {
                            if (audit)
                            {
                                if (audit_audit_logs)
                                {
                                    if (audit_log_act_type)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='audit_logs' AND act_column_name='log_act_type'", out audit_action);

                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = log_act_type.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    ///////////////////////////////////////////////////////////////////

                    if (log_user_id_changed)
                    {
                        columns += "log_user_id,";
                        values += "N'" + log_user_id.ToString() + "',";
                        ///////////////////////////////////////////////////////////////////
                        if (log_user_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_audit_logs)
                                {
                                    if (audit_log_user_id)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='audit_logs' AND act_column_name='log_user_id'", out audit_action);

                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = log_user_id.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    ///////////////////////////////////////////////////////////////////

                    if (log_rec_id_changed)
                    {
                        columns += "log_rec_id,";
                        values += "N'" + log_rec_id.ToString() + "',";
                        ///////////////////////////////////////////////////////////////////
                        if (log_rec_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_audit_logs)
                                {
                                    if (audit_log_rec_id)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='audit_logs' AND act_column_name='log_rec_id'", out audit_action);

                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = log_rec_id.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    ///////////////////////////////////////////////////////////////////

                    if (log_new_value_changed)
                    {
                        columns += "log_new_value,";
                        // log_new_value is the only text column. Single quotes are doubled and
                        // null is written as an empty string, not as SQL NULL. For example, it's
                        // becomes N'it''s'.
                        values += "N'" + (log_new_value ?? "").Replace("'", "''") + "',";
                        ///////////////////////////////////////////////////////////////////
                        if (log_new_value_changed)
                        {
                            if (audit)
                            {
                                if (audit_audit_logs)
                                {
                                    if (audit_log_new_value)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='audit_logs' AND act_column_name='log_new_value'", out audit_action);

                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        // The audit copy uses the same null-to-empty rule but
                                        // keeps quotes undoubled, because it is a field value
                                        // rather than SQL text.
                                        audit_log.log_new_value = log_new_value ?? "";
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    ///////////////////////////////////////////////////////////////////

                    if (log_time_changed)
                    {
                        columns += "log_time,";
                        // The fixed pattern yyyy-MM-ddTHH:mm:ss.fff with the invariant culture
                        // makes the literal independent of the machine's regional settings. Only
                        // millisecond precision is sent.
                        values += "N'" + log_time.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                        ///////////////////////////////////////////////////////////////////
                        if (log_time_changed)
                        {
                            if (audit)
                            {
                                if (audit_audit_logs)
                                {
                                    if (audit_log_time)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='audit_logs' AND act_column_name='log_time'", out audit_action);

                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        // The audit text uses log_time.ToString() with the current
                                        // culture, so its format can differ from the literal
                                        // written into the INSERT.
                                        audit_log.log_new_value = log_time.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    
                    //There are no changes to add row
                    if (columns == "") 
                        return true;

                    //SQL Command
                    columns = columns.Substring(0, columns.Length - 1);
                    // With no changed field the method has already returned true without running
                    // any SQL; otherwise the trailing comma is cut from both lists. For example,
                    // with log_act_key 5 and log_rec_id 9 changed, the statement is INSERT INTO
                    // [audit_logs] (log_act_key,log_rec_id) VALUES (N'5',N'9').
                    values = values.Substring(0, values.Length - 1);
                    strSql = "INSERT INTO [audit_logs] (" + columns + ") VALUES (" + values + ")";


                    //Blob column
                    if (blobDatum.Count == 0)
                    {
                        // A false from NonQueryCommand becomes an exception, so the catch handles
                        // it and the object keeps both its changed flags and its previous oldData.
                        if (!sqlEngine.NonQueryCommand(strSql)) throw new System.Exception("Error in Add function, can not execute sql statement");
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(strSql, blobDatum)) throw new System.Exception("Error in Add function, can not execute sql statement");
                    }

                    //Update oldData values
                    oldData.log_act_key = log_act_key;
                    // oldData and the flags change only after the insert succeeded. After that, a
                    // repeated Add finds no changed column and returns true without inserting a
                    // duplicate row.
                    oldData.log_act_type = log_act_type;
                    oldData.log_user_id = log_user_id;
                    oldData.log_rec_id = log_rec_id;
                    oldData.log_new_value = log_new_value;
                    oldData.log_time = log_time;
                    // Replication runs after the reset and sends the exact INSERT text. It
                    // requires both the database-wide flag and this table's static
                    // replicationActive.
                    ResetChangesFlags();

                    //Replicate
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (blobDatum.Count == 0) Replicate(strSql); else Replicate(strSql, blobDatum);

                    return true;
                }
                catch (System.Exception e)
                {
                    // Same reporting as the readers: a message box under debugMode, a rethrow
                    // under debugExceptionsMode, and otherwise false.
                    if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
                    if (debugExceptionsMode) throw e;
                }
                return false;
            }

            /// <summary>
            /// Builds the same INSERT as Add but queues it instead of running it. The SQL goes into
            /// transactions and its parameter list into parameters, for a caller that runs the
            /// batch later. The object counts as saved as soon as the command is queued, so a
            /// second call queues nothing even if the batch has not run yet.
            /// </summary>
            public bool AddSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
            {
                //Build whole strig (commandString)
                string strSql;
                string values = "";
                string columns = "";

                //Audit fill action information
                ClsAudit_actions audit_action;
                ClsAudit_logs audit_log;
                System.Collections.ArrayList auditLogs = new System.Collections.ArrayList();

                //Blob column (binary data)
                System.Collections.ArrayList blobDatum = new System.Collections.ArrayList();
                System.IO.MemoryStream strm = new System.IO.MemoryStream();

                try
                {
                    // Column and audit handling match Add field for field; only the final step
                    // differs.
                    if (log_act_key_changed)
                    {
                        columns += "log_act_key,";
                        values += "N'" + log_act_key.ToString() + "',";
                        ///////////////////////////////////////////////////////////////////
                        if (log_act_key_changed)
                        {
                            // As in Add, auditing needs the instance flag, the static
                            // audit_audit_logs and the per-column flag together.
                            if (audit)
                            {
                                if (audit_audit_logs)
                                {
                                    if (audit_log_act_key)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='audit_logs' AND act_column_name='log_act_key'", out audit_action);

                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = log_act_key.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    ///////////////////////////////////////////////////////////////////

                    if (log_act_type_changed)
                    {
                        columns += "log_act_type,";
                        values += "N'" + log_act_type.ToString() + "',";
                        ///////////////////////////////////////////////////////////////////
                        if (log_act_type_changed)
                        {
                            if (audit)
                            {
                                if (audit_audit_logs)
                                {
                                    if (audit_log_act_type)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='audit_logs' AND act_column_name='log_act_type'", out audit_action);

                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = log_act_type.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    ///////////////////////////////////////////////////////////////////

                    if (log_user_id_changed)
                    {
                        columns += "log_user_id,";
                        values += "N'" + log_user_id.ToString() + "',";
                        ///////////////////////////////////////////////////////////////////
                        if (log_user_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_audit_logs)
                                {
                                    if (audit_log_user_id)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='audit_logs' AND act_column_name='log_user_id'", out audit_action);

                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = log_user_id.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    ///////////////////////////////////////////////////////////////////

                    if (log_rec_id_changed)
                    {
                        columns += "log_rec_id,";
                        values += "N'" + log_rec_id.ToString() + "',";
                        ///////////////////////////////////////////////////////////////////
                        if (log_rec_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_audit_logs)
                                {
                                    if (audit_log_rec_id)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='audit_logs' AND act_column_name='log_rec_id'", out audit_action);

                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = log_rec_id.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    ///////////////////////////////////////////////////////////////////

                    if (log_new_value_changed)
                    {
                        columns += "log_new_value,";
                        // Same quote doubling and null-to-empty rule as in Add.
                        values += "N'" + (log_new_value ?? "").Replace("'", "''") + "',";
                        ///////////////////////////////////////////////////////////////////
                        if (log_new_value_changed)
                        {
                            if (audit)
                            {
                                if (audit_audit_logs)
                                {
                                    if (audit_log_new_value)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='audit_logs' AND act_column_name='log_new_value'", out audit_action);

                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = log_new_value ?? "";
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    ///////////////////////////////////////////////////////////////////

                    if (log_time_changed)
                    {
                        columns += "log_time,";
                        // Same invariant, millisecond-precision literal as in Add.
                        values += "N'" + log_time.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                        ///////////////////////////////////////////////////////////////////
                        if (log_time_changed)
                        {
                            if (audit)
                            {
                                if (audit_audit_logs)
                                {
                                    if (audit_log_time)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='audit_logs' AND act_column_name='log_time'", out audit_action);

                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = log_time.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        auditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    
                    //There are no changes to add row
                    if (columns == "") 
                        return true;

                    //SQL Command
                    columns = columns.Substring(0, columns.Length - 1);
                    // As in Add, an object with no changed field has already returned true at this
                    // point, adding nothing to either list.
                    values = values.Substring(0, values.Length - 1);
                    strSql = "INSERT INTO [audit_logs] (" + columns + ") VALUES (" + values + ")";


                    // transactions and parameters are appended together, which keeps them
                    // index-aligned: the SQL at index i is paired with the list at index i, here
                    // blobDatum.
                    transactions.Add(strSql);
                    parameters.Add(blobDatum);

                    //Update oldData values
                    oldData.log_act_key = log_act_key;
                    // oldData is synced before the queued command has run, so the object already
                    // reports itself as saved.
                    oldData.log_act_type = log_act_type;
                    oldData.log_user_id = log_user_id;
                    oldData.log_rec_id = log_rec_id;
                    oldData.log_new_value = log_new_value;
                    oldData.log_time = log_time;
                    // ReplicateSqlCommands receives the same lists by ref, so it can add to this
                    // batch instead of executing anything itself.
                    ResetChangesFlags();

                    //Replicate
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (blobDatum.Count == 0) ReplicateSqlCommands(strSql, ref transactions, ref parameters); else ReplicateSqlCommands(strSql, blobDatum, ref transactions, ref parameters);

                    // Here true means the command was queued, not that it was executed.
                    return true;
                }
                catch (System.Exception e)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
                    if (debugExceptionsMode) throw e;
                }
                return false;
            }

            #endregion    

            /// <summary>
            /// Static counterparts that need no instance. They return freshly built records, with
            /// the caller's condition placed after WHERE verbatim.
            /// </summary>
            static public class Functions
            {
                /// <summary>
                /// Returns the first row matching condition, with three outcomes: true with a
                /// record, true with null when nothing matches, or false with null on failure.
                /// Callers must check both the return value and null.
                /// </summary>
                public static bool GetRecord(string condition, out ClsValdaren_db1.ClsAudit_logs audit_logs)
                {
                    // A new object is created up front so the fields can be filled in place; it is
                    // replaced by null when no row is read.
                    audit_logs = new ClsValdaren_db1.ClsAudit_logs();
                    string strSql = "SELECT * FROM [audit_logs]";
                    // condition must be a complete predicate such as log_rec_id=9, because it is
                    // appended with no quoting.
                    strSql += " WHERE " + condition;

                    System.Data.SqlClient.SqlDataReader dr;
                    try
                    {
                        // Unlike GetRecords and GetAll, which use the shared sqlEngine, this
                        // method creates its own GenericDBEngine.SqlEngine from connectionString
                        // on each call.
                        GenericDBEngine.SqlEngine sqlEng = new GenericDBEngine.SqlEngine(connectionString);
                        if (!sqlEng.ReadData(strSql, out dr)) throw new System.Exception("Error in Get function");
                        // Only the first row is read. Without an ORDER BY inside condition, the
                        // database decides which row that is.
                        if (dr.Read())
                        {
                            if (!System.Convert.IsDBNull(dr["log_act_key"]))
                            {
                                audit_logs.log_act_key = System.Convert.ToInt64(dr["log_act_key"].ToString());
                            }
                            else audit_logs.log_act_key = 0;
                            audit_logs.oldData.log_act_key = audit_logs.log_act_key;

                            if (!System.Convert.IsDBNull(dr["log_act_type"]))
                            {
                                audit_logs.log_act_type = System.Convert.ToByte(dr["log_act_type"].ToString());
                            }
                            else audit_logs.log_act_type = 0;
                            audit_logs.oldData.log_act_type = audit_logs.log_act_type;

                            if (!System.Convert.IsDBNull(dr["log_user_id"]))
                            {
                                audit_logs.log_user_id = System.Convert.ToInt64(dr["log_user_id"].ToString());
                            }
                            else audit_logs.log_user_id = 0;
                            audit_logs.oldData.log_user_id = audit_logs.log_user_id;

                            if (!System.Convert.IsDBNull(dr["log_rec_id"]))
                            {
                                audit_logs.log_rec_id = System.Convert.ToInt64(dr["log_rec_id"].ToString());
                            }
                            else audit_logs.log_rec_id = 0;
                            audit_logs.oldData.log_rec_id = audit_logs.log_rec_id;

                            if (!System.Convert.IsDBNull(dr["log_new_value"]))
                            {
                                audit_logs.log_new_value = System.Convert.ToString(dr["log_new_value"].ToString());
                            }
                            else audit_logs.log_new_value = null;
                            audit_logs.oldData.log_new_value = audit_logs.log_new_value;

                            if (!System.Convert.IsDBNull(dr["log_time"]))
                            {
                                audit_logs.log_time = System.Convert.ToDateTime(dr["log_time"].ToString());
                            }
                            else audit_logs.log_time = default(System.DateTime);
                            audit_logs.oldData.log_time = audit_logs.log_time;

                            // The reset comes after the copy, so the returned record shows no
                            // pending changes.
                            audit_logs.ResetChangesFlags();
                        }
                        else audit_logs = null;
                        // The no-match case also reaches this point and returns true, with a null
                        // record.
                        dr.Close();
                        return true;
                    }
                    catch (System.Exception e)
                    {
                        if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
                        if (debugExceptionsMode) throw e;
                    }
                    // On failure the out value is set back to null, so a partly filled record is
                    // not returned.
                    audit_logs = null;
                    return false;
                }

                /// <summary>
                /// Returns every row matching condition as ClsAudit_logs objects. No match gives an
                /// empty list and true. It uses the shared sqlEngine rather than a per-call engine.
                /// </summary>
                public static bool GetRecords(string condition, out System.Collections.ArrayList audit_logsRecords)
                {
                    audit_logsRecords = new System.Collections.ArrayList();

                    ClsValdaren_db1.ClsAudit_logs audit_logsRecord;
                    string strSql = "SELECT * FROM [audit_logs]";
                    strSql += " WHERE " + condition;
                    System.Data.SqlClient.SqlDataReader dr;
                    try
                    {
                        // As in GetAll, a ReadData failure is rethrown into the catch so all
                        // errors end in the same place.
                        if (!sqlEngine.ReadData(strSql, out dr)) throw new System.Exception("Error in Get function");
                        while (dr.Read())
                        {
                            audit_logsRecord = new ClsValdaren_db1.ClsAudit_logs();
                            if (!System.Convert.IsDBNull(dr["log_act_key"]))
                            {
                                audit_logsRecord.log_act_key = System.Convert.ToInt64(dr["log_act_key"].ToString());
                            }
                            else audit_logsRecord.log_act_key = 0;
                            audit_logsRecord.oldData.log_act_key = audit_logsRecord.log_act_key;

                            if (!System.Convert.IsDBNull(dr["log_act_type"]))
                            {
                                // As in GetAll, log_act_type text outside 0..255 throws, and the
                                // whole call returns false.
                                audit_logsRecord.log_act_type = System.Convert.ToByte(dr["log_act_type"].ToString());
                            }
                            else audit_logsRecord.log_act_type = 0;
                            audit_logsRecord.oldData.log_act_type = audit_logsRecord.log_act_type;

                            if (!System.Convert.IsDBNull(dr["log_user_id"]))
                            {
                                audit_logsRecord.log_user_id = System.Convert.ToInt64(dr["log_user_id"].ToString());
                            }
                            else audit_logsRecord.log_user_id = 0;
                            audit_logsRecord.oldData.log_user_id = audit_logsRecord.log_user_id;

                            if (!System.Convert.IsDBNull(dr["log_rec_id"]))
                            {
                                audit_logsRecord.log_rec_id = System.Convert.ToInt64(dr["log_rec_id"].ToString());
                            }
                            else audit_logsRecord.log_rec_id = 0;
                            audit_logsRecord.oldData.log_rec_id = audit_logsRecord.log_rec_id;

                            if (!System.Convert.IsDBNull(dr["log_new_value"]))
                            {
                                audit_logsRecord.log_new_value = System.Convert.ToString(dr["log_new_value"].ToString());
                            }
                            else audit_logsRecord.log_new_value = null;
                            audit_logsRecord.oldData.log_new_value = audit_logsRecord.log_new_value;

                            if (!System.Convert.IsDBNull(dr["log_time"]))
                            {
                                audit_logsRecord.log_time = System.Convert.ToDateTime(dr["log_time"].ToString());
                            }
                            else audit_logsRecord.log_time = default(System.DateTime);
                            audit_logsRecord.oldData.log_time = audit_logsRecord.log_time;

                            // Each record is reset before it is added, so every element of the
                            // list starts with no pending changes.
                            audit_logsRecord.ResetChangesFlags();
                            audit_logsRecords.Add(audit_logsRecord);
                        }
                        dr.Close();
                        return true;
                    }
                    catch (System.Exception e)
                    {
                        if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
                        if (debugExceptionsMode) throw e;
                    }
                    return false;
                }

                /// <summary>
                /// Same query and mapping as the instance GetAll, but callable without creating a
                /// record. An empty table gives an empty list and true.
                /// </summary>
                public static bool GetAll(out System.Collections.ArrayList audit_logsRecords)
                {
                    audit_logsRecords = new System.Collections.ArrayList();

                    ClsValdaren_db1.ClsAudit_logs audit_logsRecord;
                    string strSql = "SELECT * FROM [audit_logs]";
                    System.Data.SqlClient.SqlDataReader dr;

                    try
                    {
                        if (!sqlEngine.ReadData(strSql, out dr)) throw new System.Exception("Error in Get function");
                        while (dr.Read())
                        {
                            audit_logsRecord = new ClsValdaren_db1.ClsAudit_logs();
                            if (!System.Convert.IsDBNull(dr["log_act_key"]))
                            {
                                audit_logsRecord.log_act_key = System.Convert.ToInt64(dr["log_act_key"].ToString());
                            }
                            else audit_logsRecord.log_act_key = 0;
                            audit_logsRecord.oldData.log_act_key = audit_logsRecord.log_act_key;

                            if (!System.Convert.IsDBNull(dr["log_act_type"]))
                            {
                                audit_logsRecord.log_act_type = System.Convert.ToByte(dr["log_act_type"].ToString());
                            }
                            else audit_logsRecord.log_act_type = 0;
                            audit_logsRecord.oldData.log_act_type = audit_logsRecord.log_act_type;

                            if (!System.Convert.IsDBNull(dr["log_user_id"]))
                            {
                                audit_logsRecord.log_user_id = System.Convert.ToInt64(dr["log_user_id"].ToString());
                            }
                            else audit_logsRecord.log_user_id = 0;
                            audit_logsRecord.oldData.log_user_id = audit_logsRecord.log_user_id;

                            if (!System.Convert.IsDBNull(dr["log_rec_id"]))
                            {
                                audit_logsRecord.log_rec_id = System.Convert.ToInt64(dr["log_rec_id"].ToString());
                            }
                            else audit_logsRecord.log_rec_id = 0;
                            audit_logsRecord.oldData.log_rec_id = audit_logsRecord.log_rec_id;

                            if (!System.Convert.IsDBNull(dr["log_new_value"]))
                            {
                                audit_logsRecord.log_new_value = System.Convert.ToString(dr["log_new_value"].ToString());
                            }
                            else audit_logsRecord.log_new_value = null;
                            audit_logsRecord.oldData.log_new_value = audit_logsRecord.log_new_value;

                            if (!System.Convert.IsDBNull(dr["log_time"]))
                            {
                                audit_logsRecord.log_time = System.Convert.ToDateTime(dr["log_time"].ToString());
                            }
                            else audit_logsRecord.log_time = default(System.DateTime);
                            audit_logsRecord.oldData.log_time = audit_logsRecord.log_time;

                            audit_logsRecord.ResetChangesFlags();
                            audit_logsRecords.Add(audit_logsRecord);
                        }
                        dr.Close();
                        if (audit_logsRecords.Count == 0) audit_logsRecord = null;
                        return true;
                    }
                    catch (System.Exception e)
                    {
                        if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
                        if (debugExceptionsMode) throw e;
                    }
                    return false;
                }
            }
        }

        #endregion
    }
}
