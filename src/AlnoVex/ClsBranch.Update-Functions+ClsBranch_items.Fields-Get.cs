/*
 * Reads rows of the branch and branch_items tables into objects and turns edits to a branch back
 * into SQL text. The Functions readers append a caller-supplied WHERE condition to a SELECT, copy
 * each column into both the current value and its oldData snapshot, and clear the change flags so
 * a freshly loaded object counts as unedited. UpdateSqlCommands reads those flags to build one
 * UPDATE and queues it in caller-owned transaction and parameter lists, together with optional
 * replication and audit-log commands. It then re-syncs oldData and clears the flags.
 * ClsBranch_items follows the same snapshot and flag pattern for its three columns and adds a
 * dependency check over relationshipChecks.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsBranch
        {
            /// <summary>
            /// Table-level audit switch for branch. UpdateSqlCommands writes an audit log for a
            /// changed column only when audit, this flag and that column's own audit_ flag are all
            /// true. Being static, it applies to every ClsBranch instance at once.
            /// </summary>
            public static bool audit_branch = true;
            /// <summary>
            /// Per-table replication switch. UpdateSqlCommands queues replication commands only
            /// when both this and ClsValdaren_db1.replicationActive are true, so either one can
            /// turn replication off for branch.
            /// </summary>
            public static bool replicationActive = true;

            /// <summary>
            /// Each property returns the column name as literal text, identical to the property
            /// name, so callers can compose WHERE conditions for the readers below without typing
            /// raw strings.
            /// </summary>
            public static class Column_Names
            {
                public static string br_id
                {
                    get { return "br_id"; }
                }
                public static string br_name
                {
                    get { return "br_name"; }
                }
                public static string br_reposit
                {
                    get { return "br_reposit"; }
                }
                public static string br_active
                {
                    get { return "br_active"; }
                }
                public static string br_address
                {
                    get { return "br_address"; }
                }
                public static string br_phone1
                {
                    get { return "br_phone1"; }
                }
                public static string br_phone2
                {
                    get { return "br_phone2"; }
                }
                public static string br_manager
                {
                    get { return "br_manager"; }
                }
                public static string br_Computer
                {
                    get { return "br_Computer"; }
                }
                public static string br_Seed
                {
                    get { return "br_Seed"; }
                }

            }

            /// <summary>
            /// Snapshot of the values as last loaded or last queued for update. The readers fill it
            /// right after each column, and UpdateSqlCommands compares its values with the new ones
            /// to choose Insert versus Update in audit logs.
            /// </summary>
            private class OldData
            {
                /// <summary>
                /// br_id, br_reposit, br_active and br_Seed default to 0, the same value the
                /// readers store for a NULL column. The nullable fields keep null, so the snapshot
                /// can tell a missing phone, manager or computer from 0.
                /// </summary>
                public long br_id = 0;
                public string br_name;
                public byte br_reposit = 0;
                public byte br_active = 0;
                public string br_address;
                public long? br_phone1 = null;
                public long? br_phone2 = null;
                public long? br_manager = null;
                public int? br_Computer = null;
                public int br_Seed = 0;
            }


            /// <summary>
            /// Static readers for the branch table. All three build "SELECT * FROM [branch]" and
            /// map each row the same way. They differ only in the WHERE clause, the engine they
            /// use, and whether one row or all rows are taken.
            /// </summary>
            public static class Functions
            {
                /// <summary>
                /// Returns true whenever the query ran, even if no row matched; in that case branch
                /// is null. Only the first row of the result is used. The condition is placed
                /// verbatim after WHERE, so it must be a complete SQL boolean expression: "br_id=5"
                /// gives "SELECT * FROM [branch] WHERE br_id=5". Returns false with branch null
                /// when an exception is caught and not rethrown.
                /// </summary>
                public static bool GetRecord(string condition, out ClsBranch branch)
                {
                    branch = new ClsBranch();
                    string queryString = "SELECT * FROM [branch]";
                    queryString += " WHERE " + condition;

                    try
                    {
                        // Unlike GetRecords and GetAll, which use the shared sqlEngine, this opens
                        // a fresh engine from connectionString on each call.
                        GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);      // Creating SQL engine and connecting to DB 

                        // A failed read is raised as an exception so that it reaches the same
                        // catch handling as any conversion error below.
                        if (!sqlEngine.ReadData(queryString, out SqlDataReader dr))                                    // Creates a SQL reader 
                            throw (new Exception("Error in Get function"));

                        if (dr.Read())
                        {

                            // Each column follows one pattern. A NULL becomes 0 for non-nullable
                            // fields and null for nullable ones; otherwise the value is converted
                            // through its string form. Convert.ToInt64 on text that is not an
                            // integer throws, which ends in the catch and a false result.
                            if (!Convert.IsDBNull(dr["br_id"]))
                            {
                                branch.br_id = Convert.ToInt64(dr["br_id"].ToString());
                            }
                            else
                                branch.br_id = 0;
                            // The snapshot copy follows each field directly, so oldData holds
                            // exactly what was read, including the 0 or null chosen for a NULL
                            // column.
                            branch.oldData.br_id = branch.br_id;


                            if (!Convert.IsDBNull(dr["br_name"]))
                            {
                                // A NULL is handled by the branch above, so this path stores the
                                // column's string form unchanged.
                                branch.br_name = Convert.ToString(dr["br_name"].ToString());
                            }
                            else
                                branch.br_name = null;
                            branch.oldData.br_name = branch.br_name;


                            // br_reposit is a byte. A stored value outside 0 to 255, such as 300,
                            // makes Convert.ToByte throw OverflowException, and the whole read
                            // fails instead of truncating.
                            if (!Convert.IsDBNull(dr["br_reposit"]))
                            {
                                branch.br_reposit = Convert.ToByte(dr["br_reposit"].ToString());
                            }
                            else
                                branch.br_reposit = 0;
                            branch.oldData.br_reposit = branch.br_reposit;


                            if (!Convert.IsDBNull(dr["br_active"]))
                            {
                                branch.br_active = Convert.ToByte(dr["br_active"].ToString());
                            }
                            else
                                branch.br_active = 0;
                            branch.oldData.br_active = branch.br_active;


                            if (!Convert.IsDBNull(dr["br_address"]))
                            {
                                branch.br_address = Convert.ToString(dr["br_address"].ToString());
                            }
                            else
                                branch.br_address = null;
                            branch.oldData.br_address = branch.br_address;


                            // Phone columns are nullable longs, so a NULL in the database stays
                            // null here instead of turning into 0. UpdateSqlCommands writes such a
                            // null back as SQL NULL.
                            if (!Convert.IsDBNull(dr["br_phone1"]))
                            {
                                branch.br_phone1 = Convert.ToInt64(dr["br_phone1"].ToString());
                            }
                            else
                                branch.br_phone1 = null;
                            branch.oldData.br_phone1 = branch.br_phone1;


                            if (!Convert.IsDBNull(dr["br_phone2"]))
                            {
                                branch.br_phone2 = Convert.ToInt64(dr["br_phone2"].ToString());
                            }
                            else
                                branch.br_phone2 = null;
                            branch.oldData.br_phone2 = branch.br_phone2;


                            if (!Convert.IsDBNull(dr["br_manager"]))
                            {
                                branch.br_manager = Convert.ToInt64(dr["br_manager"].ToString());
                            }
                            else
                                branch.br_manager = null;
                            branch.oldData.br_manager = branch.br_manager;


                            // br_Computer is an int?, so a stored value beyond the Int32 range
                            // makes Convert.ToInt32 throw and the read fails.
                            if (!Convert.IsDBNull(dr["br_Computer"]))
                            {
                                branch.br_Computer = Convert.ToInt32(dr["br_Computer"].ToString());
                            }
                            else
                                branch.br_Computer = null;
                            branch.oldData.br_Computer = branch.br_Computer;


                            if (!Convert.IsDBNull(dr["br_Seed"]))
                            {
                                branch.br_Seed = Convert.ToInt32(dr["br_Seed"].ToString());
                            }
                            else
                                branch.br_Seed = 0;
                            branch.oldData.br_Seed = branch.br_Seed;

                            // Clears every change flag after loading so the object starts out
                            // unedited. UpdateSqlCommands builds SET clauses only from these
                            // flags.
                            branch.ResetChangesFlags();

                        }
                        else
                            branch = null;
                        // Closes the reader before reporting success. A true result here covers
                        // both the found and the not-found case.
                        dr.Close();
                        return true;

                    }
                    catch (Exception ex)
                    {
                        // Error policy shared by every method here. debugMode shows the message in
                        // a message box and debugExceptionsMode rethrows to the caller. With both
                        // off, the method falls through to a false result.
                        if (debugMode)
                            MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw (ex);
                    }
                    // On failure the out value is reset to null, so callers never receive a partly
                    // filled branch.
                    branch = null;
                    return false;
                }




                /// <summary>
                /// Collects every row matching the condition as a separate ClsBranch, in reader
                /// order. No match gives an empty list and true, not null. The condition is
                /// appended after WHERE exactly as in GetRecord.
                /// </summary>
                public static bool GetRecords(string condition, out ArrayList branchRecords)
                {
                    branchRecords = new ArrayList();
                    ClsBranch branch;
                    string queryString = "SELECT * FROM [branch]";
                    queryString += " WHERE " + condition;

                    try
                    {
                        // Reads through the shared sqlEngine rather than creating an engine per
                        // call.
                        if (!sqlEngine.ReadData(queryString, out SqlDataReader dr))                                    // Creates a SQL reader 
                            throw (new Exception("Error in Get function"));

                        // Each row is mapped exactly as in GetRecord, with a NULL turning into 0
                        // or null according to the field's type.
                        while (dr.Read())
                        {
                            // A new object per row, so entries in branchRecords never share values
                            // or snapshots.
                            branch = new ClsBranch();

                            if (!Convert.IsDBNull(dr["br_id"]))
                            {
                                branch.br_id = Convert.ToInt64(dr["br_id"].ToString());
                            }
                            else
                                branch.br_id = 0;
                            branch.oldData.br_id = branch.br_id;


                            if (!Convert.IsDBNull(dr["br_name"]))
                            {
                                branch.br_name = Convert.ToString(dr["br_name"].ToString());
                            }
                            else
                                branch.br_name = null;
                            branch.oldData.br_name = branch.br_name;


                            if (!Convert.IsDBNull(dr["br_reposit"]))
                            {
                                branch.br_reposit = Convert.ToByte(dr["br_reposit"].ToString());
                            }
                            else
                                branch.br_reposit = 0;
                            branch.oldData.br_reposit = branch.br_reposit;


                            if (!Convert.IsDBNull(dr["br_active"]))
                            {
                                branch.br_active = Convert.ToByte(dr["br_active"].ToString());
                            }
                            else
                                branch.br_active = 0;
                            branch.oldData.br_active = branch.br_active;


                            if (!Convert.IsDBNull(dr["br_address"]))
                            {
                                branch.br_address = Convert.ToString(dr["br_address"].ToString());
                            }
                            else
                                branch.br_address = null;
                            branch.oldData.br_address = branch.br_address;


                            if (!Convert.IsDBNull(dr["br_phone1"]))
                            {
                                branch.br_phone1 = Convert.ToInt64(dr["br_phone1"].ToString());
                            }
                            else
                                branch.br_phone1 = null;
                            branch.oldData.br_phone1 = branch.br_phone1;


                            if (!Convert.IsDBNull(dr["br_phone2"]))
                            {
                                branch.br_phone2 = Convert.ToInt64(dr["br_phone2"].ToString());
                            }
                            else
                                branch.br_phone2 = null;
                            branch.oldData.br_phone2 = branch.br_phone2;


                            if (!Convert.IsDBNull(dr["br_manager"]))
                            {
                                branch.br_manager = Convert.ToInt64(dr["br_manager"].ToString());
                            }
                            else
                                branch.br_manager = null;
                            branch.oldData.br_manager = branch.br_manager;


                            if (!Convert.IsDBNull(dr["br_Computer"]))
                            {
                                branch.br_Computer = Convert.ToInt32(dr["br_Computer"].ToString());
                            }
                            else
                                branch.br_Computer = null;
                            branch.oldData.br_Computer = branch.br_Computer;


                            if (!Convert.IsDBNull(dr["br_Seed"]))
                            {
                                branch.br_Seed = Convert.ToInt32(dr["br_Seed"].ToString());
                            }
                            else
                                branch.br_Seed = 0;
                            branch.oldData.br_Seed = branch.br_Seed;

                            // Flags are cleared before the object enters the list, so every
                            // returned branch starts unedited.
                            branch.ResetChangesFlags();



                            branchRecords.Add(branch);
                        }
                        dr.Close();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode)
                            MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw (ex);
                    }
                    // The list was created before the query and may already hold rows read before
                    // the failure. A false result therefore does not mean the list is empty.
                    return false;
                }

                /// <summary>
                /// Uses the same row mapping as GetRecords but with no WHERE clause, so every
                /// branch row is loaded. An empty table gives an empty list and true.
                /// </summary>
                public static bool GetAll(out ArrayList branchRecords)
                {
                    branchRecords = new ArrayList();
                    ClsBranch branch;
                    string queryString = "SELECT * FROM [branch]";

                    try
                    {
                        // Also reads through the shared sqlEngine.
                        if (!sqlEngine.ReadData(queryString, out SqlDataReader dr))                                    // Creates a SQL reader 
                            throw (new Exception("Error in Get function"));

                        while (dr.Read())
                        {
                            branch = new ClsBranch();

                            if (!Convert.IsDBNull(dr["br_id"]))
                            {
                                branch.br_id = Convert.ToInt64(dr["br_id"].ToString());
                            }
                            else
                                branch.br_id = 0;
                            branch.oldData.br_id = branch.br_id;


                            if (!Convert.IsDBNull(dr["br_name"]))
                            {
                                branch.br_name = Convert.ToString(dr["br_name"].ToString());
                            }
                            else
                                branch.br_name = null;
                            branch.oldData.br_name = branch.br_name;


                            if (!Convert.IsDBNull(dr["br_reposit"]))
                            {
                                branch.br_reposit = Convert.ToByte(dr["br_reposit"].ToString());
                            }
                            else
                                branch.br_reposit = 0;
                            branch.oldData.br_reposit = branch.br_reposit;


                            if (!Convert.IsDBNull(dr["br_active"]))
                            {
                                branch.br_active = Convert.ToByte(dr["br_active"].ToString());
                            }
                            else
                                branch.br_active = 0;
                            branch.oldData.br_active = branch.br_active;


                            if (!Convert.IsDBNull(dr["br_address"]))
                            {
                                branch.br_address = Convert.ToString(dr["br_address"].ToString());
                            }
                            else
                                branch.br_address = null;
                            branch.oldData.br_address = branch.br_address;


                            if (!Convert.IsDBNull(dr["br_phone1"]))
                            {
                                branch.br_phone1 = Convert.ToInt64(dr["br_phone1"].ToString());
                            }
                            else
                                branch.br_phone1 = null;
                            branch.oldData.br_phone1 = branch.br_phone1;


                            if (!Convert.IsDBNull(dr["br_phone2"]))
                            {
                                branch.br_phone2 = Convert.ToInt64(dr["br_phone2"].ToString());
                            }
                            else
                                branch.br_phone2 = null;
                            branch.oldData.br_phone2 = branch.br_phone2;


                            if (!Convert.IsDBNull(dr["br_manager"]))
                            {
                                branch.br_manager = Convert.ToInt64(dr["br_manager"].ToString());
                            }
                            else
                                branch.br_manager = null;
                            branch.oldData.br_manager = branch.br_manager;


                            if (!Convert.IsDBNull(dr["br_Computer"]))
                            {
                                branch.br_Computer = Convert.ToInt32(dr["br_Computer"].ToString());
                            }
                            else
                                branch.br_Computer = null;
                            branch.oldData.br_Computer = branch.br_Computer;


                            if (!Convert.IsDBNull(dr["br_Seed"]))
                            {
                                branch.br_Seed = Convert.ToInt32(dr["br_Seed"].ToString());
                            }
                            else
                                branch.br_Seed = 0;
                            branch.oldData.br_Seed = branch.br_Seed;

                            branch.ResetChangesFlags();



                            // Each fully mapped, flag-cleared branch is appended in the order the
                            // reader returns rows.
                            branchRecords.Add(branch);
                        }
                        dr.Close();
                        if (branchRecords.Count == 0)
                            branch = null;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode)
                            MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw (ex);
                    }
                    return false;
                }

            }



            /// <summary>
            /// Builds, but does not run, the SQL for this branch's unsaved edits. Only columns
            /// whose changed flag is set enter the SET list. The UPDATE goes into transactions with
            /// a matching entry in parameters, followed by replication commands when enabled and
            /// then the commands for each audit log. Afterwards oldData matches the current values
            /// and the flags are clear. Returns true with nothing queued when no flag is set, and
            /// false when an exception is swallowed.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string sqlCommand = "UPDATE [branch] SET ";
                ClsAudit_actions action;
                ClsAudit_logs log;
                ArrayList auditLogsList = new ArrayList();
                // row_key takes the current df_br_id and becomes log_rec_id on every audit entry
                // built below.
                long row_key = 0;
                // No step in this method adds to this list, so it stays empty and the replication
                // call below takes the overload without file data. It is still added to parameters
                // so that both lists stay index-aligned.
                ArrayList fileDataPerTransaction = new ArrayList();

                row_key = df_br_id;

                try
                {
                    string sqlCommand_part1 = "";
                    // Each changed column appends a "column=N'value'," fragment. Numeric values
                    // are also written as quoted N'' literals; for example, id 12 becomes
                    // br_id=N'12',.
                    if (br_id_changed)
                    {
                        sqlCommand_part1 += "br_id=N'" + df_br_id.ToString() + "',";
                        if (audit)
                            if (audit_branch)
                                if (audit_br_id)
                                {
                                    // Looks up the audit action row for this table and column. Its
                                    // act_key ties the log entry to that column.
                                    action = new ClsAudit_actions();
                                    action.GetRecord("act_table_name='branch' AND act_column_name='br_id'", out action);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = action.act_key;
                                    // Audit type rule used for every column: a new value of 0 is a
                                    // Delete; otherwise an old value of 0 is an Insert; otherwise
                                    // it is an Update. For example, old 0 and new 7 gives Insert,
                                    // old 7 and new 0 gives Delete, and old 7 and new 9 gives
                                    // Update.
                                    if (df_br_id.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.br_id.ToString() == "0")
                                            log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = br_id.ToString();
                                    // The log records the audit user, the row key, and the local
                                    // time at which the command was built, not when it runs.
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = row_key;
                                    log.log_time = DateTime.Now;
                                    auditLogsList.Add(log);
                                }
                    }
                    if (br_name_changed)
                    {
                        // Null text is written as an empty N'' string rather than SQL NULL, and
                        // single quotes are doubled: the text a'b becomes br_name=N'a''b',.
                        sqlCommand_part1 += "br_name=N'" + (df_br_name ?? "").Replace("'", "''") + "',";
                        if (audit)
                            if (audit_branch)
                                if (audit_br_name)
                                {
                                    action = new ClsAudit_actions();
                                    action.GetRecord("act_table_name='branch' AND act_column_name='br_name'", out action);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = action.act_key;
                                    // For text columns, null and empty both count as the zero
                                    // value. Clearing the name logs Delete, and filling a
                                    // previously empty name logs Insert.
                                    if ((df_br_name ?? "") == "")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if ((oldData.br_name ?? "") == "")
                                            log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = br_name ?? "";
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = row_key;
                                    log.log_time = DateTime.Now;
                                    auditLogsList.Add(log);
                                }
                    }
                    if (br_reposit_changed)
                    {
                        sqlCommand_part1 += "br_reposit=N'" + df_br_reposit.ToString() + "',";
                        if (audit)
                            if (audit_branch)
                                if (audit_br_reposit)
                                {
                                    action = new ClsAudit_actions();
                                    action.GetRecord("act_table_name='branch' AND act_column_name='br_reposit'", out action);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = action.act_key;
                                    if (df_br_reposit.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.br_reposit.ToString() == "0")
                                            log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = br_reposit.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = row_key;
                                    log.log_time = DateTime.Now;
                                    auditLogsList.Add(log);
                                }
                    }
                    if (br_active_changed)
                    {
                        sqlCommand_part1 += "br_active=N'" + df_br_active.ToString() + "',";
                        if (audit)
                            if (audit_branch)
                                if (audit_br_active)
                                {
                                    action = new ClsAudit_actions();
                                    action.GetRecord("act_table_name='branch' AND act_column_name='br_active'", out action);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = action.act_key;
                                    if (df_br_active.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.br_active.ToString() == "0")
                                            log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = br_active.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = row_key;
                                    log.log_time = DateTime.Now;
                                    auditLogsList.Add(log);
                                }
                    }
                    if (br_address_changed)
                    {
                        sqlCommand_part1 += "br_address=N'" + (df_br_address ?? "").Replace("'", "''") + "',";
                        if (audit)
                            if (audit_branch)
                                if (audit_br_address)
                                {
                                    action = new ClsAudit_actions();
                                    action.GetRecord("act_table_name='branch' AND act_column_name='br_address'", out action);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = action.act_key;
                                    if ((df_br_address ?? "") == "")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if ((oldData.br_address ?? "") == "")
                                            log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = br_address ?? "";
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = row_key;
                                    log.log_time = DateTime.Now;
                                    auditLogsList.Add(log);
                                }
                    }
                    if (br_phone1_changed)
                    {
                        // Nullable columns write an unquoted SQL NULL when they have no value;
                        // otherwise the value is quoted, e.g. 5551234 gives br_phone1=N'5551234',.
                        sqlCommand_part1 += "br_phone1=" + (df_br_phone1.HasValue ? "N'" + df_br_phone1.ToString() + "'" : "NULL") + ",";
                        if (audit)
                            if (audit_branch)
                                if (audit_br_phone1)
                                {
                                    action = new ClsAudit_actions();
                                    action.GetRecord("act_table_name='branch' AND act_column_name='br_phone1'", out action);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = action.act_key;
                                    // A null long? formats as an empty string, not "0", so these
                                    // comparisons see 0 only for an actual stored 0. For example,
                                    // old null and new 123 compare "" and "123" and log Update.
                                    if (df_br_phone1.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.br_phone1.ToString() == "0")
                                            log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = br_phone1.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = row_key;
                                    log.log_time = DateTime.Now;
                                    auditLogsList.Add(log);
                                }
                    }
                    if (br_phone2_changed)
                    {
                        sqlCommand_part1 += "br_phone2=" + (df_br_phone2.HasValue ? "N'" + df_br_phone2.ToString() + "'" : "NULL") + ",";
                        if (audit)
                            if (audit_branch)
                                if (audit_br_phone2)
                                {
                                    action = new ClsAudit_actions();
                                    action.GetRecord("act_table_name='branch' AND act_column_name='br_phone2'", out action);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = action.act_key;
                                    if (df_br_phone2.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.br_phone2.ToString() == "0")
                                            log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = br_phone2.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = row_key;
                                    log.log_time = DateTime.Now;
                                    auditLogsList.Add(log);
                                }
                    }
                    if (br_manager_changed)
                    {
                        sqlCommand_part1 += "br_manager=" + (df_br_manager.HasValue ? "N'" + df_br_manager.ToString() + "'" : "NULL") + ",";
                        if (audit)
                            if (audit_branch)
                                if (audit_br_manager)
                                {
                                    action = new ClsAudit_actions();
                                    action.GetRecord("act_table_name='branch' AND act_column_name='br_manager'", out action);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = action.act_key;
                                    if (df_br_manager.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.br_manager.ToString() == "0")
                                            log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = br_manager.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = row_key;
                                    log.log_time = DateTime.Now;
                                    auditLogsList.Add(log);
                                }
                    }
                    if (br_Computer_changed)
                    {
                        sqlCommand_part1 += "br_Computer=" + (df_br_Computer.HasValue ? "N'" + df_br_Computer.ToString() + "'" : "NULL") + ",";
                        if (audit)
                            if (audit_branch)
                                if (audit_br_Computer)
                                {
                                    action = new ClsAudit_actions();
                                    action.GetRecord("act_table_name='branch' AND act_column_name='br_Computer'", out action);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = action.act_key;
                                    if (df_br_Computer.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.br_Computer.ToString() == "0")
                                            log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = br_Computer.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = row_key;
                                    log.log_time = DateTime.Now;
                                    auditLogsList.Add(log);
                                }
                    }
                    if (br_Seed_changed)
                    {
                        sqlCommand_part1 += "br_Seed=N'" + df_br_Seed.ToString() + "',";
                        if (audit)
                            if (audit_branch)
                                if (audit_br_Seed)
                                {
                                    action = new ClsAudit_actions();
                                    action.GetRecord("act_table_name='branch' AND act_column_name='br_Seed'", out action);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = action.act_key;
                                    if (df_br_Seed.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.br_Seed.ToString() == "0")
                                            log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = br_Seed.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = row_key;
                                    log.log_time = DateTime.Now;
                                    auditLogsList.Add(log);
                                }
                    }

                    // No changed column means nothing to queue. The method returns before touching
                    // the lists, oldData or the flags.
                    if (sqlCommand_part1 == "")
                        return true;
                    sqlCommand += sqlCommand_part1;
                    // Drops the trailing comma of the last fragment: "SET
                    // br_name=N'x',br_active=N'1'," ends as "SET br_name=N'x',br_active=N'1'".
                    if (sqlCommand[sqlCommand.Length - 1] == ',')
                        sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 1);


                    // The key condition is built with a trailing " AND ", which is then cut off by
                    // its five characters. For id 12 this leaves " WHERE br_id='12'". The key is
                    // taken from df_br_id, the current value.
                    string where = " WHERE ";
                    where += "br_id='" + df_br_id.ToString() + "' AND ";
                    where = where.Substring(0, where.Length - 5);
                    sqlCommand += where;

                    // transactions and parameters are parallel lists: every command added here
                    // gets exactly one parameter entry at the same index.
                    transactions.Add(sqlCommand);
                    parameters.Add(fileDataPerTransaction);

                    // The snapshot is re-synced as soon as the command is queued, before it is
                    // executed, so a later call compares against these queued values. Clearing the
                    // flags means a second call without new edits queues nothing.
                    oldData.br_id = br_id;
                    oldData.br_name = br_name;
                    oldData.br_reposit = br_reposit;
                    oldData.br_active = br_active;
                    oldData.br_address = br_address;
                    oldData.br_phone1 = br_phone1;
                    oldData.br_phone2 = br_phone2;
                    oldData.br_manager = br_manager;
                    oldData.br_Computer = br_Computer;
                    oldData.br_Seed = br_Seed;
                    ResetChangesFlags();

                    // Replication receives the finished UPDATE text and appends its own commands
                    // to the same lists, after the UPDATE.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (fileDataPerTransaction.Count == 0)
                                ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(sqlCommand, fileDataPerTransaction, ref transactions, ref parameters);

                    // Audit-log commands are appended last, after the update and any replication
                    // commands. Application.DoEvents lets the window process pending messages
                    // between entries.
                    foreach (ClsAudit_logs logr in auditLogsList)
                    {
                        Application.DoEvents();
                        logr.AddSqlCommands(ref transactions, ref parameters);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw (ex);
                }
                // Reached only when an exception is swallowed. Any commands appended before the
                // failure remain in transactions and parameters.
                return false;
            }
        }

        public partial class ClsBranch_items
        {
            // Table members
            private long df_bri_br_id;
            private long df_bri_item_id;
            private int df_bri_item_count;

            // Basic query string
            private string basicQueryString = "SELECT * FROM [branch_items]";

            // Relationship check
            public ArrayList relationshipChecks = new ArrayList();

            // ChangesFlags
            private bool bri_br_id_changed = false;
            private bool bri_item_id_changed = false;
            private bool bri_item_count_changed = false;

            // For Audit Trail
            private bool audit_bri_br_id = false;
            private bool audit_bri_item_id = false;
            private bool audit_bri_item_count = false;


            /// <summary>
            /// Snapshot of the row's values. Unlike in ClsBranch, the setters below also write to
            /// it on every assignment.
            /// </summary>
            private OldData oldData = new OldData();


            /// <summary>
            /// Leaves every column at 0 with no change flag set.
            /// </summary>
            public ClsBranch_items()
            {
            }
            /// <summary>
            /// Assigns both key columns through their setters, so both are marked changed and their
            /// snapshot values equal the arguments.
            /// </summary>
            public ClsBranch_items(long bri_br_id, long bri_item_id)
            {
                this.bri_br_id = bri_br_id;
                this.bri_item_id = bri_item_id;
            }



            /// <summary>
            /// Runs each SQL check in relationshipChecks through sqlEngine.DataExists and stops at
            /// the first one that reports existing rows. The return value tells whether the checks
            /// ran; the answer itself is in dependancyExists. With an empty relationshipChecks, the
            /// loop never runs and dependancyExists keeps its starting value of true.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                dependancyExists = true;
                try
                {
                    foreach (string checkDependancy in relationshipChecks)
                    {
                        // A failed check ends the method with false, leaving dependancyExists as
                        // DataExists set it.
                        if (!sqlEngine.DataExists(checkDependancy, out dependancyExists))
                            return false;
                        if (dependancyExists == true)
                            return true;

                    }
                    // Reached when every check ran and none found data, so dependancyExists holds
                    // the false from the last check.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw (ex);
                }
                return false;
            }


            /// <summary>
            /// Returns the table name, so an object shown in a list or a message displays as
            /// branch_items.
            /// </summary>
            public override string ToString()
            {
                return "branch_items";
            }


            /// <summary>
            /// Defaults to a query over every branch_items row, and callers can replace it.
            /// </summary>
            public string BasicQueryString
            {
                get { return basicQueryString; }
                set { basicQueryString = value; }
            }
            public long bri_br_id
            {
                get { return df_bri_br_id; }
                // Each setter stores the value, copies it into the snapshot and raises the changed
                // flag, so right after an assignment the current value and the snapshot agree.
                set
                {
                    df_bri_br_id = value;
                    oldData.bri_br_id = value;
                    bri_br_id_changed = true;
                }
            }
            public long bri_item_id
            {
                get { return df_bri_item_id; }
                set
                {
                    df_bri_item_id = value;
                    oldData.bri_item_id = value;
                    bri_item_id_changed = true;
                }
            }
            public int bri_item_count
            {
                get { return df_bri_item_count; }
                set
                {
                    df_bri_item_count = value;
                    oldData.bri_item_count = value;
                    bri_item_count_changed = true;
                }
            }
            /// <summary>
            /// Marks every column as unedited. The readers call it after filling an object.
            /// </summary>
            public void ResetChangesFlags()
            {
                bri_br_id_changed = false;
                bri_item_id_changed = false;
                bri_item_count_changed = false;
            }

            /// <summary>
            /// Advances the caller's open reader by one row and maps that row. The caller owns the
            /// reader and must close it, and repeated calls walk the result set one row per call.
            /// When no row is left, branch_items is null and the result is still true.
            /// </summary>
            public bool GetRecord(SqlDataReader dr, out ClsBranch_items branch_items)
            {
                branch_items = new ClsBranch_items();
                try
                {
                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull(dr["bri_br_id"]))
                        {
                            branch_items.bri_br_id = Convert.ToInt64(dr["bri_br_id"].ToString());
                        }
                        else
                            branch_items.bri_br_id = 0;
                        branch_items.oldData.bri_br_id = branch_items.bri_br_id;


                        if (!Convert.IsDBNull(dr["bri_item_id"]))
                        {
                            branch_items.bri_item_id = Convert.ToInt64(dr["bri_item_id"].ToString());
                        }
                        else
                            branch_items.bri_item_id = 0;
                        branch_items.oldData.bri_item_id = branch_items.bri_item_id;


                        if (!Convert.IsDBNull(dr["bri_item_count"]))
                        {
                            branch_items.bri_item_count = Convert.ToInt32(dr["bri_item_count"].ToString());
                        }
                        else
                            branch_items.bri_item_count = 0;
                        branch_items.oldData.bri_item_count = branch_items.bri_item_count;

                        // The setters raised all three flags during mapping. Clearing them makes
                        // the loaded object start unedited.
                        branch_items.ResetChangesFlags();

                    }
                    else
                        branch_items = null;
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw (ex);
                }
                branch_items = null;
                return false;
            }


            /// <summary>
            /// Same contract as ClsBranch.Functions.GetRecord, applied to branch_items: the
            /// condition is appended after WHERE, a fresh engine is opened, only the first row is
            /// used, and no match yields true with null.
            /// </summary>
            public bool GetRecord(string condition, out ClsBranch_items branch_items)
            {
                string queryString = "SELECT * FROM [branch_items]";
                queryString += " WHERE " + condition;
                branch_items = new ClsBranch_items();

                try
                {
                    GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);      // Creating SQL engine and connecting to DB 

                    if (!sqlEngine.ReadData(queryString, out SqlDataReader dr))                                    // Creates a SQL reader 
                        throw (new Exception("Error in Get function"));

                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull(dr["bri_br_id"]))
                        {
                            branch_items.bri_br_id = Convert.ToInt64(dr["bri_br_id"].ToString());
                        }
                        else
                            branch_items.bri_br_id = 0;
                        branch_items.oldData.bri_br_id = branch_items.bri_br_id;


                        if (!Convert.IsDBNull(dr["bri_item_id"]))
                        {
                            branch_items.bri_item_id = Convert.ToInt64(dr["bri_item_id"].ToString());
                        }
                        else
                            branch_items.bri_item_id = 0;
                        branch_items.oldData.bri_item_id = branch_items.bri_item_id;


                        if (!Convert.IsDBNull(dr["bri_item_count"]))
                        {
                            branch_items.bri_item_count = Convert.ToInt32(dr["bri_item_count"].ToString());
                        }
                        else
                            branch_items.bri_item_count = 0;
                        branch_items.oldData.bri_item_count = branch_items.bri_item_count;

                        branch_items.ResetChangesFlags();

                    }
                    else
                        branch_items = null;
                    // Unlike the reader overload, this one owns its reader and closes it here.
                    dr.Close();
                    return true;

                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw (ex);
                }
                // Failure path after the shared debug handling: the out value becomes null and the
                // result is false.
                branch_items = null;
                return false;
            }
        }

    }

}
