/*
 * Maps rows of the audit_actions and audit_logs tables to objects that record which columns were
 * set since the last load or save. For audit_actions, Add builds a parameterized INSERT from the
 * changed columns only and runs it. AddSqlCommands builds the same INSERT but appends it to
 * command lists owned by the caller. After either one, the current values are copied into the
 * oldData snapshot, the change flags are cleared, replication may run, and an audit_logs object is
 * written for each changed column whose auditing switches are all on. The Functions readers and
 * the audit_logs readers fill objects column by column and then clear their flags, so a freshly
 * read object has no pending changes. Every method handles errors the same way: a message box in
 * debugMode, a rethrow in debugExceptionsMode, otherwise a false result.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using GenericDBEngine;
using System.IO;
using System.Windows.Forms;
using System.Data;




namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsAudit_actions
        {
            /// <summary>
            /// Snapshot of the column values as last read from or written to the database. The
            /// readers fill it one column at a time, and Add and AddSqlCommands overwrite it with
            /// the current values once the INSERT has been executed or queued.
            /// </summary>
            private class OldData
            {
                /// <summary>
                /// Defaults to 0, the same value the readers store when act_key is NULL in the
                /// database.
                /// </summary>
                public long act_key = 0;
                public string act_name;
                public string act_table_name;
                public string act_column_name;
                /// <summary>
                /// Byte copy of act_enabled; a NULL column is read back as 0, so a new snapshot and
                /// a NULL row look the same.
                /// </summary>
                public byte act_enabled = 0;

                public OldData()
                {
                }
            }
            /// <summary>
            /// Inserts this object as a new audit_actions row using only the columns whose changed
            /// flag is set. Returns true on success and also when nothing changed. Returns false on
            /// a failure unless debugExceptionsMode rethrows. Audit log rows are collected while
            /// the columns are scanned but are written only after the INSERT, the snapshot,
            /// replication and the key read-back have all succeeded.
            /// </summary>
            public bool Add()
            {
                // col and insertPart grow in step, one column name and one @parameter per changed
                // column, each followed by a comma that is trimmed after the scan.
                string query, insertPart = "";
                string col = "";
                ClsAudit_actions auditRecord = null;
                ClsAudit_logs auditing_log = null;
                // Log objects queued here are written only at the end, so an exception earlier in
                // the method leaves none of them in the database.
                ArrayList auditing_logs = new ArrayList();
                SqlParameter prm;
                ArrayList parameters = new ArrayList();
                MemoryStream stream = new MemoryStream();
                try
                {
                    // The blocks run in a fixed order (act_name, act_table_name, act_column_name,
                    // act_enabled), and that order sets the order of the INSERT columns, the
                    // parameters and the queued logs.
                    if (act_name_changed)
                    {
                        col = col + "act_name" + ",";
                        insertPart = insertPart + "@act_name,";
                        // A null name is sent as an empty string, so the stored column gets ""
                        // rather than NULL.
                        prm = new SqlParameter("@act_name", act_name ?? "");
                        parameters.Add(prm);
                        if (act_name_changed)
                        {
                            // A log is queued only when all three switches are true: the global
                            // audit flag, the table-level audit_audit_actions flag and the
                            // per-column audit_act_name flag.
                            if (audit)
                            {
                                if (audit_audit_actions)
                                {
                                    if (audit_act_name)
                                    {
                                        auditRecord = new ClsAudit_actions();
                                        // Loads the audit_actions row that describes this same
                                        // table and column. Its act_key becomes the log's action
                                        // key, which links the log entry to the column that was
                                        // written.
                                        auditRecord.GetRecord("act_table_name='" + "audit_actions" +
                                            "' AND act_column_name='" + "act_name" + "'", out auditRecord);
                                        auditing_log = new ClsAudit_logs();
                                        auditing_log.log_act_key = auditRecord.act_key;
                                        // Every log queued by Add is tagged as an Insert,
                                        // whichever column triggered it.
                                        auditing_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditing_log.log_new_value = act_name.ToString();
                                        auditing_log.log_user_id = auditUserId;
                                        // Stamped with local time when the log is queued, which is
                                        // before the INSERT runs.
                                        auditing_log.log_time = DateTime.Now;
                                        auditing_logs.Add(auditing_log);
                                    }
                                }
                            }
                        }
                    }
                    // Same pattern as act_name: the table name is added to the column list, null
                    // is sent as "", and a log is queued if its per-column switch is on.
                    if (act_table_name_changed)
                    {
                        col = col + "act_table_name" + ",";
                        insertPart = insertPart + "@act_table_name,";
                        // A null act_table_name is stored as an empty string.
                        prm = new SqlParameter("@act_table_name", act_table_name ?? "");
                        parameters.Add(prm);
                        if (act_table_name_changed)
                        {
                            if (audit)
                            {
                                if (audit_audit_actions)
                                {
                                    if (audit_act_table_name)
                                    {
                                        auditRecord = new ClsAudit_actions();
                                        // The lookup key is the fixed pair ('audit_actions',
                                        // 'act_table_name'), so the log points at the action row
                                        // for this column, not at the row being inserted.
                                        auditRecord.GetRecord("act_table_name='" + "audit_actions" +
                                            "' AND act_column_name='" + "act_table_name" + "'", out auditRecord);
                                        auditing_log = new ClsAudit_logs();
                                        auditing_log.log_act_key = auditRecord.act_key;
                                        auditing_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditing_log.log_new_value = act_table_name.ToString();
                                        auditing_log.log_user_id = auditUserId;
                                        auditing_log.log_time = DateTime.Now;
                                        auditing_logs.Add(auditing_log);
                                    }
                                }
                            }
                        }
                    }
                    // Same pattern for act_column_name, gated by audit_act_column_name.
                    if (act_column_name_changed)
                    {
                        col = col + "act_column_name" + ",";
                        insertPart = insertPart + "@act_column_name,";
                        prm = new SqlParameter("@act_column_name", act_column_name ?? "");
                        parameters.Add(prm);
                        if (act_column_name_changed)
                        {
                            if (audit)
                            {
                                if (audit_audit_actions)
                                {
                                    if (audit_act_column_name)
                                    {
                                        auditRecord = new ClsAudit_actions();
                                        auditRecord.GetRecord("act_table_name='" + "audit_actions" +
                                            "' AND act_column_name='" + "act_column_name" + "'", out auditRecord);
                                        auditing_log = new ClsAudit_logs();
                                        auditing_log.log_act_key = auditRecord.act_key;
                                        auditing_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditing_log.log_new_value = act_column_name.ToString();
                                        auditing_log.log_user_id = auditUserId;
                                        auditing_log.log_time = DateTime.Now;
                                        auditing_logs.Add(auditing_log);
                                    }
                                }
                            }
                        }
                    }
                    // The byte column uses the same steps, but it is never null, so no
                    // empty-string substitution is needed.
                    if (act_enabled_changed)
                    {
                        col = col + "act_enabled" + ",";
                        insertPart = insertPart + "@act_enabled,";
                        // The byte is sent as its decimal text, for example 1 becomes "1", and the
                        // server converts it to the column type.
                        prm = new SqlParameter("@act_enabled", act_enabled.ToString());
                        parameters.Add(prm);
                        if (act_enabled_changed)
                        {
                            if (audit)
                            {
                                if (audit_audit_actions)
                                {
                                    if (audit_act_enabled)
                                    {
                                        auditRecord = new ClsAudit_actions();
                                        auditRecord.GetRecord("act_table_name='" + "audit_actions" +
                                            "' AND act_column_name='" + "act_enabled" + "'", out auditRecord);
                                        auditing_log = new ClsAudit_logs();
                                        auditing_log.log_act_key = auditRecord.act_key;
                                        auditing_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        // The logged value is the same decimal text that was sent
                                        // in the parameter.
                                        auditing_log.log_new_value = act_enabled.ToString();
                                        auditing_log.log_user_id = auditUserId;
                                        auditing_log.log_time = DateTime.Now;
                                        auditing_logs.Add(auditing_log);
                                    }
                                }
                            }
                        }
                    }
                    // With no changed column there is nothing to insert. The method returns true
                    // without touching the database, oldData, the change flags or df_act_key.
                    if (col == "")
                        return true;
                    // Drops the trailing comma. For example, with act_name and act_enabled
                    // changed, "act_name,act_enabled," becomes "act_name,act_enabled".
                    col = col.Substring(0, col.Length - 1);
                    insertPart = insertPart.Substring(0, insertPart.Length - 1);
                    // Continuing the example, the query is INSERT INTO [audit_actions]
                    // (act_name,act_enabled) VALUES (@act_name,@act_enabled). The table name is
                    // bracketed and each value is bound through a parameter.
                    query = "INSERT INTO [" + "audit_actions" + "] " +
                        "(" + col + ") " +
                        "VALUES " +
                        "(" + insertPart + ")";

                    // Picks the sqlEngine overload to match whether any SqlParameter objects were
                    // collected. A false result from either call becomes an exception, which the
                    // catch below handles.
                    if (parameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(query))
                            throw new Exception("Error in Add function, " +
                                "can not execute sql statement");
                    }
                    else
                    {
                        // Runs the INSERT on the shared sqlEngine with the parameter list built in
                        // the same order as insertPart.
                        if (!sqlEngine.NonQueryCommand(query, parameters))
                            throw new Exception("Error in Add function, " +
                                "can not execute sql statement");
                    }

                    // Reached only after a successful INSERT, so oldData matches what is now
                    // stored.
                    oldData.act_key = act_key;
                    oldData.act_name = act_name;
                    oldData.act_table_name = act_table_name;
                    oldData.act_column_name = act_column_name;
                    oldData.act_enabled = act_enabled;

                    // Clearing the flags makes a second Add on the same object a no-op that
                    // returns true, because col stays empty.
                    ResetChangesFlags();

                    // Replication happens only when both the database-wide switch and this class's
                    // own static switch are on. It reuses the exact query text and parameters that
                    // were executed.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (parameters.Count == 0)
                                Replicate(query);
                            else
                                Replicate(query, parameters);

                    // Reads the key back into the df_act_key field directly, after the INSERT,
                    // rather than through a property. A failed read throws, so the queued logs are
                    // not written.
                    if (!sqlEngine.GetTopRecordID("[" + "audit_actions" + "]", "act_key", ref df_act_key))
                        throw new Exception("Error in Add function, can't read id");

                    // Each queued log inserts itself through its own Add call.
                    // Application.DoEvents lets the Windows Forms message loop process pending
                    // messages between these writes.
                    foreach (ClsAudit_logs log in auditing_logs)
                    {
                        Application.DoEvents();
                        log.Add();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // Shared error path: debugMode shows the exception text, debugExceptionsMode
                    // rethrows it to the caller, and otherwise the failure is reported only by the
                    // false result.
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                    // On this path oldData and the change flags are left as they were before the
                    // call, because those steps come after the INSERT.
                    return false;
                }
            }
            /// <summary>
            /// Builds the same INSERT as Add but does not execute it. It appends the query to
            /// transactions and its parameter list to parameters, so a caller can run everything
            /// together later. The two lists are used in parallel: the query at index i goes with
            /// the parameter list at index i. The key is not read back here.
            /// </summary>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string query, insertPart = "";
                string col = "";
                ClsAudit_actions auditRecord = null;
                ClsAudit_logs auditing_log = null;
                ArrayList auditing_logs = new ArrayList();
                SqlParameter prm;
                // Per-query parameter list. It is added to the caller's parameters list as a
                // single element, not merged into it.
                ArrayList prms = new ArrayList();
                MemoryStream stream = new MemoryStream();
                try
                {
                    // Column selection, null handling and log queuing follow exactly the same
                    // rules as in Add.
                    if (act_name_changed)
                    {
                        col = col + "act_name" + ",";
                        insertPart = insertPart + "@act_name,";
                        prm = new SqlParameter("@act_name", act_name ?? "");
                        prms.Add(prm);
                        if (act_name_changed)
                        {
                            if (audit)
                            {
                                if (audit_audit_actions)
                                {
                                    if (audit_act_name)
                                    {
                                        // Unlike the INSERT itself, this action-row lookup runs
                                        // immediately, while the commands are still being built.
                                        auditRecord = new ClsAudit_actions();
                                        auditRecord.GetRecord("act_table_name='" + "audit_actions" +
                                            "' AND act_column_name='" + "act_name" + "'", out auditRecord);
                                        auditing_log = new ClsAudit_logs();
                                        auditing_log.log_act_key = auditRecord.act_key;
                                        auditing_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditing_log.log_new_value = act_name.ToString();
                                        auditing_log.log_user_id = auditUserId;
                                        auditing_log.log_time = DateTime.Now;
                                        auditing_logs.Add(auditing_log);
                                    }
                                }
                            }
                        }
                    }
                    if (act_table_name_changed)
                    {
                        col = col + "act_table_name" + ",";
                        insertPart = insertPart + "@act_table_name,";
                        prm = new SqlParameter("@act_table_name", act_table_name ?? "");
                        prms.Add(prm);
                        if (act_table_name_changed)
                        {
                            if (audit)
                            {
                                if (audit_audit_actions)
                                {
                                    if (audit_act_table_name)
                                    {
                                        auditRecord = new ClsAudit_actions();
                                        auditRecord.GetRecord("act_table_name='" + "audit_actions" +
                                            "' AND act_column_name='" + "act_table_name" + "'", out auditRecord);
                                        auditing_log = new ClsAudit_logs();
                                        auditing_log.log_act_key = auditRecord.act_key;
                                        auditing_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditing_log.log_new_value = act_table_name.ToString();
                                        auditing_log.log_user_id = auditUserId;
                                        auditing_log.log_time = DateTime.Now;
                                        auditing_logs.Add(auditing_log);
                                    }
                                }
                            }
                        }
                    }
                    if (act_column_name_changed)
                    {
                        col = col + "act_column_name" + ",";
                        insertPart = insertPart + "@act_column_name,";
                        prm = new SqlParameter("@act_column_name", act_column_name ?? "");
                        prms.Add(prm);
                        if (act_column_name_changed)
                        {
                            if (audit)
                            {
                                if (audit_audit_actions)
                                {
                                    if (audit_act_column_name)
                                    {
                                        auditRecord = new ClsAudit_actions();
                                        auditRecord.GetRecord("act_table_name='" + "audit_actions" +
                                            "' AND act_column_name='" + "act_column_name" + "'", out auditRecord);
                                        auditing_log = new ClsAudit_logs();
                                        auditing_log.log_act_key = auditRecord.act_key;
                                        auditing_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditing_log.log_new_value = act_column_name.ToString();
                                        auditing_log.log_user_id = auditUserId;
                                        auditing_log.log_time = DateTime.Now;
                                        auditing_logs.Add(auditing_log);
                                    }
                                }
                            }
                        }
                    }
                    if (act_enabled_changed)
                    {
                        col = col + "act_enabled" + ",";
                        insertPart = insertPart + "@act_enabled,";
                        prm = new SqlParameter("@act_enabled", act_enabled.ToString());
                        prms.Add(prm);
                        if (act_enabled_changed)
                        {
                            if (audit)
                            {
                                if (audit_audit_actions)
                                {
                                    if (audit_act_enabled)
                                    {
                                        auditRecord = new ClsAudit_actions();
                                        auditRecord.GetRecord("act_table_name='" + "audit_actions" +
                                            "' AND act_column_name='" + "act_enabled" + "'", out auditRecord);
                                        auditing_log = new ClsAudit_logs();
                                        auditing_log.log_act_key = auditRecord.act_key;
                                        auditing_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditing_log.log_new_value = act_enabled.ToString();
                                        auditing_log.log_user_id = auditUserId;
                                        auditing_log.log_time = DateTime.Now;
                                        auditing_logs.Add(auditing_log);
                                    }
                                }
                            }
                        }
                    }
                    // Nothing is appended to either list when no column changed, and the method
                    // returns true.
                    if (col == "")
                        return true;
                    col = col.Substring(0, col.Length - 1);
                    insertPart = insertPart.Substring(0, insertPart.Length - 1);
                    query = "INSERT INTO [" + "audit_actions" + "] " +
                        "(" + col + ") " +
                        "VALUES " +
                        "(" + insertPart + ")";

                    // The query and its parameter list are appended together, which keeps the two
                    // lists aligned index by index.
                    transactions.Add(query);
                    parameters.Add(prms);

                    // The snapshot and flag reset happen as soon as the command is queued, before
                    // the caller runs it. A later failure of the batch leaves this object looking
                    // saved.
                    oldData.act_key = act_key;
                    oldData.act_name = act_name;
                    oldData.act_table_name = act_table_name;
                    oldData.act_column_name = act_column_name;
                    oldData.act_enabled = act_enabled;

                    ResetChangesFlags();

                    // Replication commands are appended after the INSERT, through the lists passed
                    // by reference, and follow the same two-switch rule as Add.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (prms.Count == 0)
                                ReplicateSqlCommands(query, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(query, prms, ref transactions, ref parameters);

                    // Log inserts are appended last, so the list order is: INSERT, replication
                    // commands, then one entry per queued log.
                    foreach (ClsAudit_logs log in auditing_logs)
                        log.AddSqlCommands(ref transactions, ref parameters);
                    return true;
                }
                catch (Exception ex)
                {
                    // Same error handling as Add. Entries already appended to the caller's lists
                    // before the failure stay there.
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                    return false;
                }
            }

            /// <summary>
            /// Table-level audit switch checked by both insert paths. It is static, so it applies
            /// to every ClsAudit_actions instance.
            /// </summary>
            public static bool audit_audit_actions = true;
            /// <summary>
            /// Class-level replication switch. It is combined with
            /// ClsValdaren_db1.replicationActive, and both must be true for replication to run.
            /// </summary>
            public static bool replicationActive = true;
            /// <summary>
            /// Column names of audit_actions as string properties, for callers that build condition
            /// text without typing the names by hand.
            /// </summary>
            public static class Column_Names
            {
                public static string act_key
                {
                    get
                    { return "act_key"; }

                }
                public static string act_name
                {
                    get
                    { return "act_name"; }

                }
                public static string act_table_name
                {
                    get
                    { return "act_table_name"; }

                }
                public static string act_column_name
                {
                    get
                    { return "act_column_name"; }

                }
                public static string act_enabled
                {
                    get
                    { return "act_enabled"; }

                }
            }
            /// <summary>
            /// Static readers for audit_actions. Each builds SELECT * FROM [audit_actions], adds
            /// the caller's condition if there is one, and turns each row into an object whose
            /// oldData matches the row and whose change flags are cleared.
            /// </summary>
            public static class Functions
            {
                /// <summary>
                /// Reads only the first row that matches the condition. A true result with a null
                /// record means no row matched. A false result means the query failed, and the
                /// record is also null.
                /// </summary>
                public static bool GetRecord(string condition,
                    out ClsAudit_actions audit_actions)
                {
                    // The out value is assigned before the try block, so the caller always
                    // receives either this object or null.
                    audit_actions = new ClsAudit_actions();
                    string query = "SELECT * FROM [" + "audit_actions" + "]";
                    // condition is raw SQL text placed after WHERE, for example
                    // act_table_name='audit_actions' AND act_column_name='act_name'.
                    query = query + " WHERE " + condition;
                    SqlEngine sqlEng;
                    SqlDataReader dr;
                    try
                    {
                        // Opens a separate SqlEngine on connectionString for this read instead of
                        // using the shared sqlEngine.
                        sqlEng = new SqlEngine(connectionString);
                        if (!sqlEng.ReadData(query, out dr))
                            throw new Exception("Error in Get function");
                        // Only one Read call is made, so any further matching rows are ignored.
                        if (dr.Read())
                        {
                            if (!Convert.IsDBNull(dr["act_key"]))
                            {
                                // The value is converted through its text form. For example, a
                                // stored 42 becomes "42" and then 42L.
                                audit_actions.act_key = Convert.ToInt64(dr["act_key"].ToString());
                            }
                            else
                                audit_actions.act_key = 0;
                            // Setting the property may mark the column changed. Copying into
                            // oldData and calling ResetChangesFlags at the end makes the loaded
                            // object start unchanged.
                            audit_actions.oldData.act_key = audit_actions.act_key;
                            if (!Convert.IsDBNull(dr["act_name"]))
                            {
                                // A NULL database value becomes a null string here, while Add
                                // would later send it back as "".
                                audit_actions.act_name = Convert.ToString(dr["act_name"].ToString());
                            }
                            else
                                audit_actions.act_name = null;
                            audit_actions.oldData.act_name = audit_actions.act_name;
                            if (!Convert.IsDBNull(dr["act_table_name"]))
                            {
                                audit_actions.act_table_name = Convert.ToString(dr["act_table_name"].ToString());
                            }
                            else
                                audit_actions.act_table_name = null;
                            audit_actions.oldData.act_table_name = audit_actions.act_table_name;
                            if (!Convert.IsDBNull(dr["act_column_name"]))
                            {
                                audit_actions.act_column_name = Convert.ToString(dr["act_column_name"].ToString());
                            }
                            else
                                audit_actions.act_column_name = null;
                            audit_actions.oldData.act_column_name = audit_actions.act_column_name;
                            if (!Convert.IsDBNull(dr["act_enabled"]))
                            {
                                // Convert.ToByte accepts text for 0 through 255 only. Anything
                                // else throws and ends up in the catch block.
                                audit_actions.act_enabled = Convert.ToByte(dr["act_enabled"].ToString());
                            }
                            else
                                audit_actions.act_enabled = 0;
                            audit_actions.oldData.act_enabled = audit_actions.act_enabled;
                            // Clears every changed flag set by the assignments above, so a later
                            // Add on this object inserts nothing until a property is set again.
                            audit_actions.ResetChangesFlags();
                        }
                        else
                            audit_actions = null;
                        // The reader is closed on the success path. A true result is returned
                        // whether or not a row was found.
                        dr.Close();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode)
                            MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw ex;
                        // Guarantees a null record on failure, even if the object was partly
                        // filled before the exception.
                        audit_actions = null;
                        return false;
                    }
                }
                /// <summary>
                /// Reads every row that matches the condition, using the shared sqlEngine, into an
                /// ArrayList of ClsAudit_actions. No match gives an empty list and true.
                /// </summary>
                public static bool GetRecords(string condition,
                    out ArrayList audit_actionsRecords)
                {
                    // The list is created before the query runs. If an exception happens partway,
                    // the out list keeps the rows added before it.
                    audit_actionsRecords = new ArrayList();
                    ClsAudit_actions tempRecord;
                    string query = "SELECT * FROM [" + "audit_actions" + "]";
                    query = query + " WHERE " + condition;
                    SqlDataReader dr;
                    try
                    {
                        if (!sqlEngine.ReadData(query, out dr))
                            throw new Exception("Error in Get function");
                        // Each row becomes a new object, filled with the same per-column null
                        // rules as GetRecord.
                        while (dr.Read())
                        {
                            tempRecord = new ClsAudit_actions();
                            if (!Convert.IsDBNull(dr["act_key"]))
                            {
                                tempRecord.act_key = Convert.ToInt64(dr["act_key"].ToString());
                            }
                            else
                                tempRecord.act_key = 0;
                            tempRecord.oldData.act_key = tempRecord.act_key;
                            if (!Convert.IsDBNull(dr["act_name"]))
                            {
                                tempRecord.act_name = Convert.ToString(dr["act_name"].ToString());
                            }
                            else
                                tempRecord.act_name = null;
                            tempRecord.oldData.act_name = tempRecord.act_name;
                            if (!Convert.IsDBNull(dr["act_table_name"]))
                            {
                                tempRecord.act_table_name = Convert.ToString(dr["act_table_name"].ToString());
                            }
                            else
                                tempRecord.act_table_name = null;
                            tempRecord.oldData.act_table_name = tempRecord.act_table_name;
                            if (!Convert.IsDBNull(dr["act_column_name"]))
                            {
                                tempRecord.act_column_name = Convert.ToString(dr["act_column_name"].ToString());
                            }
                            else
                                tempRecord.act_column_name = null;
                            tempRecord.oldData.act_column_name = tempRecord.act_column_name;
                            if (!Convert.IsDBNull(dr["act_enabled"]))
                            {
                                tempRecord.act_enabled = Convert.ToByte(dr["act_enabled"].ToString());
                            }
                            else
                                tempRecord.act_enabled = 0;
                            tempRecord.oldData.act_enabled = tempRecord.act_enabled;
                            tempRecord.ResetChangesFlags();
                            // Flags are reset before the object is added, so every record in the
                            // list starts unchanged.
                            audit_actionsRecords.Add(tempRecord);
                        }
                        dr.Close();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode)
                            MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw ex;
                        // Unlike GetRecord, the out list is not set to null on failure.
                        return false;
                    }
                }
                /// <summary>
                /// Same as GetRecords but with no WHERE clause, so every audit_actions row is
                /// returned. An empty table gives an empty list and true.
                /// </summary>
                public static bool GetAll(out ArrayList audit_actionsRecords)
                {
                    audit_actionsRecords = new ArrayList();
                    ClsAudit_actions tempRecord;
                    string query = "SELECT * FROM [" + "audit_actions" + "]";
                    SqlDataReader dr;
                    try
                    {
                        if (!sqlEngine.ReadData(query, out dr))
                            throw new Exception("Error in Get function");
                        while (dr.Read())
                        {
                            tempRecord = new ClsAudit_actions();
                            if (!Convert.IsDBNull(dr["act_key"]))
                            {
                                tempRecord.act_key = Convert.ToInt64(dr["act_key"].ToString());
                            }
                            else
                                tempRecord.act_key = 0;
                            tempRecord.oldData.act_key = tempRecord.act_key;
                            if (!Convert.IsDBNull(dr["act_name"]))
                            {
                                tempRecord.act_name = Convert.ToString(dr["act_name"].ToString());
                            }
                            else
                                tempRecord.act_name = null;
                            tempRecord.oldData.act_name = tempRecord.act_name;
                            if (!Convert.IsDBNull(dr["act_table_name"]))
                            {
                                tempRecord.act_table_name = Convert.ToString(dr["act_table_name"].ToString());
                            }
                            else
                                tempRecord.act_table_name = null;
                            tempRecord.oldData.act_table_name = tempRecord.act_table_name;
                            if (!Convert.IsDBNull(dr["act_column_name"]))
                            {
                                tempRecord.act_column_name = Convert.ToString(dr["act_column_name"].ToString());
                            }
                            else
                                tempRecord.act_column_name = null;
                            tempRecord.oldData.act_column_name = tempRecord.act_column_name;
                            if (!Convert.IsDBNull(dr["act_enabled"]))
                            {
                                tempRecord.act_enabled = Convert.ToByte(dr["act_enabled"].ToString());
                            }
                            else
                                tempRecord.act_enabled = 0;
                            tempRecord.oldData.act_enabled = tempRecord.act_enabled;
                            tempRecord.ResetChangesFlags();
                            audit_actionsRecords.Add(tempRecord);
                        }
                        dr.Close();
                        if (audit_actionsRecords.Count == 0)
                            tempRecord = null;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode)
                            MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw ex;
                        // On failure the out list holds whatever rows were read before the
                        // exception.
                        return false;
                    }
                }
            }
        }
        public partial class ClsAudit_logs
        {
            /// <summary>
            /// Backing fields for the audit_logs columns. Properties read and write these, and the
            /// readers set them through those properties.
            /// </summary>
            private long df_log_act_key;
            private byte df_log_act_type;
            private long df_log_user_id;
            private long df_log_rec_id;
            private string df_log_new_value;
            private DateTime df_log_time;
            /// <summary>
            /// Default SELECT text for the table. The property below can replace it.
            /// </summary>
            private string basicQueryString =
                "SELECT * FROM [" + "audit_logs" + "]";
            /// <summary>
            /// SQL queries that DependanciesExist runs one after another, each asking whether
            /// dependent data exists.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();
            /// <summary>
            /// One flag per column, set by the property setters and cleared by ResetChangesFlags.
            /// </summary>
            bool log_act_key_changed = false;
            bool log_act_type_changed = false;
            bool log_user_id_changed = false;
            bool log_rec_id_changed = false;
            bool log_new_value_changed = false;
            bool log_time_changed = false;
            /// <summary>
            /// Runs each query in relationshipChecks through sqlEngine.DataExists and stops at the
            /// first one that reports data. Returns false only when DataExists fails or an
            /// exception is thrown.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                // Starts as true, so with an empty relationshipChecks list the loop is skipped and
                // the method returns true with dependancyExists still true.
                dependancyExists = true;
                try
                {
                    foreach (string query in relationshipChecks)
                    {
                        // When DataExists fails, the method returns false and dependancyExists
                        // keeps whatever value DataExists wrote to it.
                        if (!sqlEngine.DataExists(query, out dependancyExists))
                            return false;
                        // A single existing dependency is enough, so the remaining queries are not
                        // run.
                        if (dependancyExists)
                            return true;
                    }
                    // Reached only after every query reported no data, so dependancyExists is
                    // false here whenever the list was not empty.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                    return false;
                }
            }
            public ClsAudit_logs()
            {
            }
            /// <summary>
            /// Per-column audit switches for audit_logs. All default to false.
            /// </summary>
            bool audit_log_act_key = false;
            bool audit_log_act_type = false;
            bool audit_log_user_id = false;
            bool audit_log_rec_id = false;
            bool audit_log_new_value = false;
            bool audit_log_time = false;
            /// <summary>
            /// Snapshot of the log column values. Unlike ClsAudit_actions, every setter writes it
            /// too, so it tracks the current value and not only the last loaded one.
            /// </summary>
            private class OldData
            {
                public long log_act_key = 0;
                public byte log_act_type = 0;
                public long log_user_id = 0;
                public long log_rec_id = 0;
                public string log_new_value;
                /// <summary>
                /// Defaults to DateTime.MinValue, which is also what a NULL log_time is read as.
                /// </summary>
                public DateTime log_time;
            }
            private OldData oldData = new OldData();
            /// <summary>
            /// Returns the table name, not a description of the row.
            /// </summary>
            public override string ToString()
            {
                return "audit_logs";
            }
            public string BasicQueryString
            {
                get { return basicQueryString; }
                set { basicQueryString = value; }
            }
            /// <summary>
            /// Every assignment marks the column changed, even when the new value equals the old
            /// one, and updates oldData at the same time.
            /// </summary>
            public long log_act_key
            {
                set
                {
                    df_log_act_key = value; oldData.log_act_key = value; log_act_key_changed = true;
                }
                get { return df_log_act_key; }
            }
            public byte log_act_type
            {
                set
                {
                    df_log_act_type = value; oldData.log_act_type = value; log_act_type_changed = true;
                }
                get { return df_log_act_type; }
            }
            public long log_user_id
            {
                set
                {
                    df_log_user_id = value; oldData.log_user_id = value; log_user_id_changed = true;
                }
                get { return df_log_user_id; }
            }
            public long log_rec_id
            {
                set
                {
                    df_log_rec_id = value; oldData.log_rec_id = value; log_rec_id_changed = true;
                }
                get { return df_log_rec_id; }
            }
            /// <summary>
            /// Unlike the numeric setters, this one compares against oldData first. Assigning the
            /// same value leaves both the field and the changed flag alone.
            /// </summary>
            public string log_new_value
            {
                set
                {
                    // On a new object oldData.log_new_value is null, so assigning null does not
                    // mark the column changed.
                    if (oldData.log_new_value != value)
                    {
                        df_log_new_value = value;
                        oldData.log_new_value = value;
                        log_new_value_changed = true;
                    }
                }
                get { return df_log_new_value; }
            }
            /// <summary>
            /// Same compare-first rule as log_new_value. On a new object, assigning
            /// DateTime.MinValue matches the default snapshot and is ignored.
            /// </summary>
            public DateTime log_time
            {
                set
                {
                    if (oldData.log_time != value)
                    {
                        df_log_time = value;
                        oldData.log_time = value;
                        log_time_changed = true;
                    }
                }
                get { return df_log_time; }
            }
            /// <summary>
            /// Clears all six changed flags without touching values or oldData. The readers call it
            /// last so loaded objects start unchanged.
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
            /// Reads the next row from a reader the caller has already opened, and leaves the
            /// reader open. Repeated calls step through the result set. A true result with a null
            /// record means the rows are used up.
            /// </summary>
            public bool GetRecord(SqlDataReader dr, out ClsAudit_logs audit_logs)
            {
                audit_logs = new ClsAudit_logs();
                try
                {
                    // Calls Read once on each call, so the reader moves forward exactly one row.
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["log_act_key"]))
                        {
                            audit_logs.log_act_key = Convert.ToInt64(dr["log_act_key"].ToString());
                        }
                        else
                            audit_logs.log_act_key = 0;
                        // Each column is assigned through its property, copied into oldData, and
                        // finally the flags are cleared. The loaded object therefore matches its
                        // snapshot with no pending changes.
                        audit_logs.oldData.log_act_key = audit_logs.log_act_key;
                        if (!Convert.IsDBNull(dr["log_act_type"]))
                        {
                            // Text form passed through Convert.ToByte, so stored values outside 0
                            // to 255 throw and go to the catch block.
                            audit_logs.log_act_type = Convert.ToByte(dr["log_act_type"].ToString());
                        }
                        else
                            audit_logs.log_act_type = 0;
                        audit_logs.oldData.log_act_type = audit_logs.log_act_type;
                        if (!Convert.IsDBNull(dr["log_user_id"]))
                        {
                            audit_logs.log_user_id = Convert.ToInt64(dr["log_user_id"].ToString());
                        }
                        else
                            audit_logs.log_user_id = 0;
                        audit_logs.oldData.log_user_id = audit_logs.log_user_id;
                        if (!Convert.IsDBNull(dr["log_rec_id"]))
                        {
                            audit_logs.log_rec_id = Convert.ToInt64(dr["log_rec_id"].ToString());
                        }
                        else
                            audit_logs.log_rec_id = 0;
                        audit_logs.oldData.log_rec_id = audit_logs.log_rec_id;
                        if (!Convert.IsDBNull(dr["log_new_value"]))
                        {
                            audit_logs.log_new_value = Convert.ToString(dr["log_new_value"].ToString());
                        }
                        else
                            audit_logs.log_new_value = null;
                        audit_logs.oldData.log_new_value = audit_logs.log_new_value;
                        // A NULL log_time becomes DateTime.MinValue, because
                        // Convert.ToDateTime(null) returns that value.
                        if (!Convert.IsDBNull(dr["log_time"]))
                        {
                            audit_logs.log_time = Convert.ToDateTime(dr["log_time"].ToString());
                        }
                        else
                            audit_logs.log_time = Convert.ToDateTime(null);
                        audit_logs.oldData.log_time = audit_logs.log_time;
                        audit_logs.ResetChangesFlags();
                    }
                    else
                        audit_logs = null;

                    // Returns true both when a row was read and when the reader had no more rows.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                    // A failure gives a null record and false, which a caller can tell apart from
                    // the end of the rows, where the result is true.
                    audit_logs = null;
                    return false;
                }
            }
            /// <summary>
            /// Loads the first audit_logs row that matches the raw WHERE condition, on a SqlEngine
            /// opened just for this call. It returns null with true when nothing matches, and null
            /// with false on error.
            /// </summary>
            public bool GetRecord(string condition, out ClsAudit_logs audit_logs)
            {
                string query = "SELECT * FROM [" + "audit_logs" + "]";
                query = query + " WHERE " + condition;
                audit_logs = new ClsAudit_logs();
                SqlEngine sqlEng;
                SqlDataReader dr;
                try
                {
                    sqlEng = new SqlEngine(connectionString);
                    if (!sqlEng.ReadData(query, out dr))
                        throw new Exception("Error in Get function");
                    // Only the first matching row is read. The column handling is identical to the
                    // reader-based overload.
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["log_act_key"]))
                        {
                            audit_logs.log_act_key = Convert.ToInt64(dr["log_act_key"].ToString());
                        }
                        else
                            audit_logs.log_act_key = 0;
                        audit_logs.oldData.log_act_key = audit_logs.log_act_key;
                        if (!Convert.IsDBNull(dr["log_act_type"]))
                        {
                            audit_logs.log_act_type = Convert.ToByte(dr["log_act_type"].ToString());
                        }
                        else
                            audit_logs.log_act_type = 0;
                        audit_logs.oldData.log_act_type = audit_logs.log_act_type;
                        if (!Convert.IsDBNull(dr["log_user_id"]))
                        {
                            audit_logs.log_user_id = Convert.ToInt64(dr["log_user_id"].ToString());
                        }
                        else
                            audit_logs.log_user_id = 0;
                        audit_logs.oldData.log_user_id = audit_logs.log_user_id;
                        if (!Convert.IsDBNull(dr["log_rec_id"]))
                        {
                            audit_logs.log_rec_id = Convert.ToInt64(dr["log_rec_id"].ToString());
                        }
                        else
                            audit_logs.log_rec_id = 0;
                        audit_logs.oldData.log_rec_id = audit_logs.log_rec_id;
                        if (!Convert.IsDBNull(dr["log_new_value"]))
                        {
                            audit_logs.log_new_value = Convert.ToString(dr["log_new_value"].ToString());
                        }
                        else
                            audit_logs.log_new_value = null;
                        audit_logs.oldData.log_new_value = audit_logs.log_new_value;
                        if (!Convert.IsDBNull(dr["log_time"]))
                        {
                            audit_logs.log_time = Convert.ToDateTime(dr["log_time"].ToString());
                        }
                        else
                            audit_logs.log_time = Convert.ToDateTime(null);
                        audit_logs.oldData.log_time = audit_logs.log_time;
                        audit_logs.ResetChangesFlags();
                    }
                    else
                        audit_logs = null;
                    // The reader is closed here because this method opened it, unlike the overload
                    // that takes a SqlDataReader.
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                    audit_logs = null;
                    return false;
                }
            }
            /// <summary>
            /// Reads every audit_logs row that matches the condition, through the shared sqlEngine,
            /// into an ArrayList of ClsAudit_logs with their change flags cleared. No match gives
            /// an empty list and true.
            /// </summary>
            public bool GetRecords(string condition,
                out ArrayList audit_logsRecords)
            {
                audit_logsRecords = new ArrayList();
                ClsAudit_logs tempRecord;
                string query = "SELECT * FROM [" + "audit_logs" + "]";
                query = query + " WHERE " + condition;
                SqlDataReader dr;
                try
                {
                    // A false result from ReadData becomes an exception, so the shared catch
                    // handles it.
                    if (!sqlEngine.ReadData(query, out dr))
                        throw new Exception("Error in Get function");
                    while (dr.Read())
                    {
                        tempRecord = new ClsAudit_logs();
                        if (!Convert.IsDBNull(dr["log_act_key"]))
                        {
                            tempRecord.log_act_key = Convert.ToInt64(dr["log_act_key"].ToString());
                        }
                        else
                            tempRecord.log_act_key = 0;
                        tempRecord.oldData.log_act_key = tempRecord.log_act_key;
                        if (!Convert.IsDBNull(dr["log_act_type"]))
                        {
                            tempRecord.log_act_type = Convert.ToByte(dr["log_act_type"].ToString());
                        }
                        else
                            tempRecord.log_act_type = 0;
                        tempRecord.oldData.log_act_type = tempRecord.log_act_type;
                        if (!Convert.IsDBNull(dr["log_user_id"]))
                        {
                            tempRecord.log_user_id = Convert.ToInt64(dr["log_user_id"].ToString());
                        }
                        else
                            tempRecord.log_user_id = 0;
                        tempRecord.oldData.log_user_id = tempRecord.log_user_id;
                        if (!Convert.IsDBNull(dr["log_rec_id"]))
                        {
                            tempRecord.log_rec_id = Convert.ToInt64(dr["log_rec_id"].ToString());
                        }
                        else
                            tempRecord.log_rec_id = 0;
                        tempRecord.oldData.log_rec_id = tempRecord.log_rec_id;
                        if (!Convert.IsDBNull(dr["log_new_value"]))
                        {
                            tempRecord.log_new_value = Convert.ToString(dr["log_new_value"].ToString());
                        }
                        else
                            tempRecord.log_new_value = null;
                        tempRecord.oldData.log_new_value = tempRecord.log_new_value;
                        if (!Convert.IsDBNull(dr["log_time"]))
                        {
                            tempRecord.log_time = Convert.ToDateTime(dr["log_time"].ToString());
                        }
                        else
                            tempRecord.log_time = Convert.ToDateTime(null);
                        tempRecord.oldData.log_time = tempRecord.log_time;
                        tempRecord.ResetChangesFlags();
                        // Each record is added only after its snapshot and flags are set, so a
                        // record in the list always starts unchanged.
                        audit_logsRecords.Add(tempRecord);
                    }
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                    // The out list is not cleared on failure and may hold the rows read before the
                    // exception.
                    return false;
                }
            }
        }
    }
}
