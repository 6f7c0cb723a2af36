/*
 * Maps rows of the branch_items and Cheque_Details tables onto objects, and writes edited
 * branch_items rows back with optional audit logging and replication. Readers build a SELECT
 * string and copy each column into the object, turning DBNull into 0, null or default(DateTime).
 * Each loaded value is mirrored into the private oldData snapshot, and then the per-column changed
 * flags are cleared. Update and UpdateSqlCommands read those flags so they write only changed
 * columns, either executing the UPDATE at once or appending it to caller-owned command lists;
 * afterwards they resync oldData and clear the flags again. Each try block handles errors the same
 * way: show the message when debugMode is set, rethrow when debugExceptionsMode is set, otherwise
 * return false.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data.SqlClient;
using GenericDBEngine;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsBranch_items
        {
            /// <summary>
            /// Table-wide audit switch shared by all instances. Update and UpdateSqlCommands log a
            /// changed column only when this, the audit flag and that column's own audit flag are
            /// all true.
            /// </summary>
            public static bool audit_branch_items = true;
            /// <summary>
            /// Column names used as keys when reading a SqlDataReader row, so the reader code uses
            /// one spelling per column.
            /// </summary>
            public static class Column_Names
            {
                public static string bri_br_id
                {
                    get { return "bri_br_id"; }
                }
                public static string bri_item_id
                {
                    get { return "bri_item_id"; }
                }
                public static string bri_item_count
                {
                    get { return "bri_item_count"; }
                }
            }

            /// <summary>
            /// Table-level replication switch. A successful update replicates only when both this
            /// and ClsValdaren_db1.replicationActive are true.
            /// </summary>
            public static bool replicationActive = true;

            /// <summary>
            /// Snapshot of the last loaded or saved column values. Audit logging compares against
            /// it to tell a change from 0 (Insert) from an ordinary Update.
            /// </summary>
            private class OldData
            {
                public long bri_br_id = 0;
                public long bri_item_id = 0;
                public int bri_item_count = 0;
            }

            /// <summary>
            /// Static readers that return branch_items rows without needing an existing instance.
            /// </summary>
            public static class Functions
            {
                /// <summary>
                /// Loads the first row matching condition, which is spliced verbatim after WHERE
                /// and so must be a complete SQL predicate; an empty condition leaves a bare WHERE.
                /// Returns true with a populated object when a row exists, and true with
                /// branch_items set to null when none does. Returns false with null when the read
                /// fails and debugExceptionsMode is off. Any further matching rows are ignored.
                /// </summary>
                public static bool GetRecord(string condition, out ClsBranch_items branch_items)
                {
                    branch_items = new ClsBranch_items();
                    string queryString = "SELECT * FROM [branch_items]";
                    queryString += " WHERE " + condition;
                    SqlEngine se;
                    SqlDataReader dr;
                    try
                    {
                        // Opens a fresh SqlEngine on connectionString for this read, rather than
                        // the shared sqlEngine that GetRecords and GetAll use.
                        se = new SqlEngine(connectionString);
                        if (!se.ReadData(queryString, out dr))
                            throw new Exception("Error in Get function");
                        if (dr.Read())
                        {
                            // A NULL column becomes 0, so after loading a stored 0 and a NULL look
                            // the same.
                            if (!Convert.IsDBNull(dr[ClsBranch_items.Column_Names.bri_br_id]))
                            {
                                // The value is turned into a string before parsing, so it must
                                // print as a whole number in Int64 range; otherwise Convert throws
                                // and the catch block handles it.
                                branch_items.bri_br_id = Convert.ToInt64(dr[ClsBranch_items.Column_Names.bri_br_id].ToString());
                            }
                            else
                                branch_items.bri_br_id = 0;
                            // Each loaded value is copied into oldData so that a later audited
                            // Update can see what the column held before the edit.
                            branch_items.oldData.bri_br_id = branch_items.bri_br_id;
                            if (!Convert.IsDBNull(dr[ClsBranch_items.Column_Names.bri_item_id]))
                            {
                                branch_items.bri_item_id = Convert.ToInt64(dr[ClsBranch_items.Column_Names.bri_item_id].ToString());
                            }
                            else
                                branch_items.bri_item_id = 0;
                            branch_items.oldData.bri_item_id = branch_items.bri_item_id;
                            if (!Convert.IsDBNull(dr[ClsBranch_items.Column_Names.bri_item_count]))
                            {
                                branch_items.bri_item_count = Convert.ToInt32(dr[ClsBranch_items.Column_Names.bri_item_count].ToString());
                            }
                            else
                                branch_items.bri_item_count = 0;
                            branch_items.oldData.bri_item_count = branch_items.bri_item_count;
                            branch_items.ResetChangesFlags();
                        }
                        else
                            branch_items = null;
                        // The reader is closed on both the found and not-found paths before
                        // returning true.
                        dr.Close();
                        return true;
                    }
                    catch (Exception x)
                    {
                        // Shows the message in debugMode and rethrows in debugExceptionsMode;
                        // otherwise control falls through to the null/false result below.
                        if (debugMode)
                            MessageBox.Show(x.Message);
                        if (debugExceptionsMode)
                            throw x;
                    }
                    branch_items = null;
                    return false;
                }
                /// <summary>
                /// Loads every row matching condition into a new ArrayList, one ClsBranch_items
                /// object per row in reader order. No match gives an empty list and true. On
                /// failure the method returns false, and the list keeps any objects added before
                /// the error.
                /// </summary>
                public static bool GetRecords(string condition, out ArrayList branch_itemsRecords)
                {
                    branch_itemsRecords = new ArrayList();
                    ClsBranch_items branch_items;
                    string queryString = "SELECT * FROM [branch_items]";
                    queryString += " WHERE " + condition;
                    SqlDataReader dr;
                    try
                    {
                        // Reads through the shared sqlEngine instead of opening a new SqlEngine.
                        if (!sqlEngine.ReadData(queryString, out dr))
                            throw new Exception("Error in Get function");
                        // Each row gets its own new object, so the list never holds the same
                        // instance twice.
                        while (dr.Read())
                        {
                            branch_items = new ClsBranch_items();
                            if (!Convert.IsDBNull(dr[ClsBranch_items.Column_Names.bri_br_id]))
                            {
                                branch_items.bri_br_id = Convert.ToInt64(dr[ClsBranch_items.Column_Names.bri_br_id].ToString());
                            }
                            else
                                branch_items.bri_br_id = 0;
                            branch_items.oldData.bri_br_id = branch_items.bri_br_id;
                            if (!Convert.IsDBNull(dr[ClsBranch_items.Column_Names.bri_item_id]))
                            {
                                branch_items.bri_item_id = Convert.ToInt64(dr[ClsBranch_items.Column_Names.bri_item_id].ToString());
                            }
                            else
                                branch_items.bri_item_id = 0;
                            branch_items.oldData.bri_item_id = branch_items.bri_item_id;
                            if (!Convert.IsDBNull(dr[ClsBranch_items.Column_Names.bri_item_count]))
                            {
                                branch_items.bri_item_count = Convert.ToInt32(dr[ClsBranch_items.Column_Names.bri_item_count].ToString());
                            }
                            else
                                branch_items.bri_item_count = 0;
                            branch_items.oldData.bri_item_count = branch_items.bri_item_count;
                            branch_items.ResetChangesFlags();
                            branch_itemsRecords.Add(branch_items);
                        }
                        dr.Close();
                        return true;
                    }
                    catch (Exception x)
                    {
                        if (debugMode)
                            MessageBox.Show(x.Message);
                        if (debugExceptionsMode)
                            throw x;
                    }
                    // Failure returns false, and unlike GetRecord the out list is not set to null.
                    return false;
                }

                /// <summary>
                /// Same mapping as GetRecords but with no WHERE clause, so the whole table is read
                /// into memory. An empty table yields an empty list and true.
                /// </summary>
                public static bool GetAll(out ArrayList branch_itemsRecords)
                {
                    branch_itemsRecords = new ArrayList();
                    ClsBranch_items branch_items;
                    string queryString = "SELECT * FROM [branch_items]";
                    SqlDataReader dr;
                    try
                    {
                        if (!sqlEngine.ReadData(queryString, out dr))
                            throw new Exception("Error in Get function");
                        while (dr.Read())
                        {
                            branch_items = new ClsBranch_items();
                            if (!Convert.IsDBNull(dr[ClsBranch_items.Column_Names.bri_br_id]))
                            {
                                branch_items.bri_br_id = Convert.ToInt64(dr[ClsBranch_items.Column_Names.bri_br_id].ToString());
                            }
                            else
                                branch_items.bri_br_id = 0;
                            branch_items.oldData.bri_br_id = branch_items.bri_br_id;
                            if (!Convert.IsDBNull(dr[ClsBranch_items.Column_Names.bri_item_id]))
                            {
                                branch_items.bri_item_id = Convert.ToInt64(dr[ClsBranch_items.Column_Names.bri_item_id].ToString());
                            }
                            else
                                branch_items.bri_item_id = 0;
                            branch_items.oldData.bri_item_id = branch_items.bri_item_id;
                            if (!Convert.IsDBNull(dr[ClsBranch_items.Column_Names.bri_item_count]))
                            {
                                branch_items.bri_item_count = Convert.ToInt32(dr[ClsBranch_items.Column_Names.bri_item_count].ToString());
                            }
                            else
                                branch_items.bri_item_count = 0;
                            branch_items.oldData.bri_item_count = branch_items.bri_item_count;
                            branch_items.ResetChangesFlags();
                            branch_itemsRecords.Add(branch_items);
                        }
                        dr.Close();
                        if (branch_itemsRecords.Count == 0) branch_items = null;
                        return true;
                    }
                    catch (Exception x)
                    {
                        if (debugMode)
                            MessageBox.Show(x.Message);
                        if (debugExceptionsMode)
                            throw x;
                    }
                    return false;
                }
            }
            /// <summary>
            /// Writes this object's changed columns back to branch_items and executes the UPDATE
            /// immediately. Only columns whose changed flag is set appear in SET; with none set it
            /// returns true without touching the database. On success it resyncs oldData, clears
            /// the flags and replicates the statement if enabled. Only then does it write the
            /// pending audit logs, so no audit row is written when the UPDATE command fails.
            /// Returns false, or rethrows in debugExceptionsMode, on any failure.
            /// </summary>
            public bool Update()
            {
                // The statement is built in stages: SET fragments for each changed column, then a
                // WHERE clause on the two key columns.
                string queryString = "UPDATE [branch_items] SET ";
                ArrayList auditLogs = new ArrayList();
                ClsAudit_actions auditAction; ClsAudit_logs auditLog;
                long rec_id = 0;
                ArrayList parameters = new ArrayList();
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                // The audit record id is the current bri_br_id backing value, taken before any SQL
                // is built.
                rec_id = df_bri_br_id;
                try
                {
                    string queryFieldsPart = "";
                    if (bri_br_id_changed)
                    {
                        // Values are written as N'...' string literals, each followed by a comma
                        // that is trimmed after the last column.
                        queryFieldsPart += "bri_br_id=N'" + df_bri_br_id.ToString() + "',";
                        // Auditing needs three switches: the audit flag, the table-wide
                        // audit_branch_items and this column's own flag.
                        if (audit)
                            if (audit_branch_items)
                                if (audit_bri_br_id)
                                {
                                    auditAction = new ClsAudit_actions();
                                    // Looks up the audit action configured for this table and
                                    // column; its key tags the log entry.
                                    auditAction.GetRecord("act_table_name='branch_items' AND act_column_name='bri_br_id'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;
                                    // The action type is chosen from the values as text. A new
                                    // value of 0 means Delete; otherwise an old value of 0 means
                                    // Insert; otherwise it is Update. For example, 0 to 5 logs
                                    // Insert, 5 to 0 logs Delete, and 3 to 5 logs Update.
                                    if (df_bri_br_id.ToString() == "0")
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.bri_br_id.ToString() == "0")
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    auditLog.log_new_value = bri_br_id.ToString();
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = rec_id;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                    }
                    if (bri_item_id_changed)
                    {
                        queryFieldsPart += "bri_item_id=N'" + df_bri_item_id.ToString() + "',";
                        if (audit)
                            if (audit_branch_items)
                                if (audit_bri_item_id)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='branch_items' AND act_column_name='bri_item_id'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;
                                    // Same Delete/Insert/Update rule as for bri_br_id, applied to
                                    // bri_item_id and its oldData value.
                                    if (df_bri_item_id.ToString() == "0")
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.bri_item_id.ToString() == "0")
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    auditLog.log_new_value = bri_item_id.ToString();
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = rec_id;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                    }
                    if (bri_item_count_changed)
                    {
                        queryFieldsPart += "bri_item_count=N'" + df_bri_item_count.ToString() + "',";
                        if (audit)
                            if (audit_branch_items)
                                if (audit_bri_item_count)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='branch_items' AND act_column_name='bri_item_count'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;
                                    // For the count, dropping to 0 is logged as Delete and rising
                                    // from 0 as Insert, even though the row itself stays in the
                                    // table.
                                    if (df_bri_item_count.ToString() == "0")
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.bri_item_count.ToString() == "0")
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    auditLog.log_new_value = bri_item_count.ToString();
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = rec_id;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                    }
                    // Nothing changed, so there is no UPDATE, no replication and no audit log.
                    if (queryFieldsPart == "")
                        return true;
                    queryString += queryFieldsPart;
                    // Drops the trailing comma left by the last fragment; for example
                    // "...bri_item_count=N'5'," becomes "...bri_item_count=N'5'".
                    if (queryString[queryString.Length - 1] == ',')
                        queryString = queryString.Substring(0, queryString.Length - 1);
                    string queryConditionPart = " WHERE ";
                    // Rows are matched on bri_br_id and bri_item_id together, using the current
                    // backing values.
                    queryConditionPart += "bri_br_id='" + df_bri_br_id.ToString() + "' AND ";
                    queryConditionPart += "bri_item_id='" + df_bri_item_id.ToString() + "' AND ";
                    // Removes the trailing " AND " (5 characters): " WHERE bri_br_id='3' AND
                    // bri_item_id='7' AND " becomes " WHERE bri_br_id='3' AND bri_item_id='7'".
                    queryConditionPart = queryConditionPart.Substring(0, queryConditionPart.Length - 5);
                    queryString += queryConditionPart;
                    // Picks the NonQueryCommand overload by whether any parameters were collected.
                    // A failed command becomes an exception so the shared catch block handles it.
                    if (parameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(queryString))
                            throw new Exception("Error in Update function");
                    }
                    else if (!sqlEngine.NonQueryCommand(queryString, parameters))
                        throw new Exception("Error in Update function");
                    // After a successful write, oldData mirrors the saved values, so the next
                    // audited change compares against them.
                    oldData.bri_br_id = bri_br_id;
                    oldData.bri_item_id = bri_item_id;
                    oldData.bri_item_count = bri_item_count;
                    ResetChangesFlags();
                    // Replicates with the same statement and the same parameter choice used for
                    // the local write.
                    if (replicationActive) if (ClsValdaren_db1.replicationActive)
                            if (parameters.Count == 0)
                                Replicate(queryString);
                            else
                                Replicate(queryString, parameters);
                    // Audit logs are written one by one, after the update and any replication.
                    foreach (ClsAudit_logs pendingLog in auditLogs)
                    {
                        // Lets the application process pending window messages between log writes.
                        System.Windows.Forms.Application.DoEvents();
                        pendingLog.Add();
                    }
                    return true;
                }
                catch (Exception x)
                {
                    if (debugMode)
                        MessageBox.Show(x.Message);
                    if (debugExceptionsMode)
                        throw x;
                }
                return false;
            }

            /// <summary>
            /// Uses the same UPDATE and audit logic as Update, but queues the statement instead of
            /// running it. The statement goes into transactions and its parameter list into
            /// parameters, at matching positions, so parameters[i] belongs to transactions[i].
            /// Replication and audit-log commands are built against the same pair of lists. With no
            /// changed column it adds nothing and returns true.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string queryString = "UPDATE [branch_items] SET ";
                ArrayList auditLogs = new ArrayList();
                ClsAudit_actions auditAction; ClsAudit_logs auditLog;
                long rec_id = 0;
                // Parameter list for this one statement. It is added to parameters as a single
                // entry, even when empty, so the two lists stay aligned.
                ArrayList parameters2 = new ArrayList();
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                rec_id = df_bri_br_id;
                try
                {
                    string queryFieldsPart = "";
                    if (bri_br_id_changed)
                    {
                        queryFieldsPart += "bri_br_id=N'" + df_bri_br_id.ToString() + "',";
                        if (audit)
                            if (audit_branch_items)
                                if (audit_bri_br_id)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='branch_items' AND act_column_name='bri_br_id'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;
                                    if (df_bri_br_id.ToString() == "0")
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.bri_br_id.ToString() == "0")
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    auditLog.log_new_value = bri_br_id.ToString();
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = rec_id;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                    }
                    if (bri_item_id_changed)
                    {
                        queryFieldsPart += "bri_item_id=N'" + df_bri_item_id.ToString() + "',";
                        if (audit)
                            if (audit_branch_items)
                                if (audit_bri_item_id)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='branch_items' AND act_column_name='bri_item_id'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;
                                    if (df_bri_item_id.ToString() == "0")
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.bri_item_id.ToString() == "0")
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    auditLog.log_new_value = bri_item_id.ToString();
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = rec_id;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                    }
                    if (bri_item_count_changed)
                    {
                        queryFieldsPart += "bri_item_count=N'" + df_bri_item_count.ToString() + "',";
                        if (audit)
                            if (audit_branch_items)
                                if (audit_bri_item_count)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='branch_items' AND act_column_name='bri_item_count'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;
                                    if (df_bri_item_count.ToString() == "0")
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.bri_item_count.ToString() == "0")
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    auditLog.log_new_value = bri_item_count.ToString();
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = rec_id;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                    }
                    if (queryFieldsPart == "")
                        return true;
                    queryString += queryFieldsPart;
                    if (queryString[queryString.Length - 1] == ',')
                        queryString = queryString.Substring(0, queryString.Length - 1);
                    string queryConditionPart = " WHERE ";
                    queryConditionPart += "bri_br_id='" + df_bri_br_id.ToString() + "' AND ";
                    queryConditionPart += "bri_item_id='" + df_bri_item_id.ToString() + "' AND ";
                    queryConditionPart = queryConditionPart.Substring(0, queryConditionPart.Length - 5);
                    queryString += queryConditionPart;
                    // The statement and its parameter list are added together so their positions
                    // match.
                    transactions.Add(queryString);
                    parameters.Add(parameters2);

                    // oldData and the flags are updated when the command is queued, not when the
                    // batch later runs, so the object already counts as saved.
                    oldData.bri_br_id = bri_br_id;
                    oldData.bri_item_id = bri_item_id;
                    oldData.bri_item_count = bri_item_count;
                    ResetChangesFlags();
                    // Replication commands for this statement are built after the UPDATE has been
                    // added to the lists.
                    if (replicationActive) if (ClsValdaren_db1.replicationActive)
                            if (parameters2.Count == 0)
                                ReplicateSqlCommands(queryString, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(queryString, parameters2, ref transactions, ref parameters);
                    // Audit log commands are handed the lists after the UPDATE and any replication
                    // commands.
                    foreach (ClsAudit_logs pendingLog in auditLogs)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        pendingLog.AddSqlCommands(ref transactions, ref parameters);
                    }
                    return true;
                }
                catch (Exception x)
                {
                    if (debugMode)
                        MessageBox.Show(x.Message);
                    if (debugExceptionsMode)
                        throw x;
                }
                return false;

            }
        }
        public partial class ClsCheque_Details
        {
            /// <summary>
            /// Backing fields. GetRecord() and GetRecord(out) build their WHERE clause from
            /// df_Cheque_Note_ID.
            /// </summary>
            private long df_Cheque_Note_ID;
            private string df_Cheque_Number;
            private string df_Cheque_Bank;
            private DateTime df_Cheque_Date;

            /// <summary>
            /// Default SELECT text exposed through BasicQueryString. The GetRecord overloads here
            /// build their own SELECT strings instead of reading it.
            /// </summary>
            private string basicQueryString = "SELECT * FROM [Cheque_Details]";

            /// <summary>
            /// SQL strings that DependanciesExist passes to sqlEngine.DataExists one after another.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();

            /// <summary>
            /// Per-column edit flags, raised by the property setters and cleared by
            /// ResetChangesFlags.
            /// </summary>
            private bool Cheque_Note_ID_changed = false;
            private bool Cheque_Number_changed = false;
            private bool Cheque_Bank_changed = false;
            private bool Cheque_Date_changed = false;

            /// <summary>
            /// Per-column audit switches, all off by default.
            /// </summary>
            private bool audit_Cheque_Note_ID = false;
            private bool audit_Cheque_Number = false;
            private bool audit_Cheque_Bank = false;
            private bool audit_Cheque_Date = false;

            /// <summary>
            /// Last assigned or loaded value per column. The Cheque_Number, Cheque_Bank and
            /// Cheque_Date setters compare against it to decide whether a value really changed.
            /// </summary>
            private OldData oldData = new OldData();

            public ClsCheque_Details() { }
            /// <summary>
            /// Sets the key through the property, so the new object starts with
            /// Cheque_Note_ID_changed raised.
            /// </summary>
            public ClsCheque_Details(long Cheque_Note_ID)
            {
                this.Cheque_Note_ID = Cheque_Note_ID;
            }

            /// <summary>
            /// Runs each relationshipChecks query until one finds data. Returns true with
            /// dependancyExists true on the first hit, and true with the last check's result when
            /// none hits. Returns false when a check itself fails. With an empty relationshipChecks
            /// list it returns true while dependancyExists keeps its initial true.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                dependancyExists = true;
                try
                {
                    foreach (string relationshipCheckSql in relationshipChecks)
                    {
                        // A failed check ends the method at once, and dependancyExists holds
                        // whatever DataExists put in it.
                        if (!sqlEngine.DataExists(relationshipCheckSql, out dependancyExists))
                            return false;
                        if (dependancyExists)
                        {
                            return true;
                        }
                    }
                    return true;
                }
                catch (Exception x)
                {
                    if (debugMode)
                        MessageBox.Show(x.Message);
                    if (debugExceptionsMode)
                        throw x;
                }
                return false;
            }

            /// <summary>
            /// Returns the fixed table name, whatever the field values are.
            /// </summary>
            public override string ToString()
            {
                return "Cheque_Details";
            }

            /// <summary>
            /// Replaceable SELECT text; the setter stores whatever string it is given.
            /// </summary>
            public string BasicQueryString
            {
                get { return basicQueryString; }
                set { basicQueryString = value; }
            }
            /// <summary>
            /// Unlike the other setters, this one never compares. Every assignment, even of the
            /// same value, writes the backing field and oldData and raises the changed flag.
            /// </summary>
            public long Cheque_Note_ID
            {
                get { return df_Cheque_Note_ID; }
                set
                {
                    df_Cheque_Note_ID = value;
                    oldData.Cheque_Note_ID = value;
                    this.Cheque_Note_ID_changed = true;
                }
            }
            /// <summary>
            /// The setter compares with oldData, not the backing field, and only on a difference
            /// does it write both and raise the flag. For example, with oldData holding "A",
            /// assigning "A" does nothing, while assigning "B" stores "B" and marks the column
            /// changed.
            /// </summary>
            public string Cheque_Number
            {
                get { return df_Cheque_Number; }
                set
                {
                    if (oldData.Cheque_Number != value)
                    {
                        df_Cheque_Number = value;
                        oldData.Cheque_Number = value;
                        this.Cheque_Number_changed = true;
                    }
                }
            }
            public string Cheque_Bank
            {
                get { return df_Cheque_Bank; }
                set
                {
                    if (oldData.Cheque_Bank != value)
                    {
                        df_Cheque_Bank = value;
                        oldData.Cheque_Bank = value;
                        this.Cheque_Bank_changed = true;
                    }
                }
            }
            /// <summary>
            /// DateTime values compare by value, so reassigning an equal date leaves the flag
            /// untouched.
            /// </summary>
            public DateTime Cheque_Date
            {
                get { return df_Cheque_Date; }
                set
                {
                    if (oldData.Cheque_Date != value)
                    {
                        df_Cheque_Date = value;
                        oldData.Cheque_Date = value;
                        this.Cheque_Date_changed = true;
                    }
                }
            }

            /// <summary>
            /// Clears only the flags; values and oldData are left as they are.
            /// </summary>
            public void ResetChangesFlags()
            {

                Cheque_Note_ID_changed = false;
                Cheque_Number_changed = false;
                Cheque_Bank_changed = false;
                Cheque_Date_changed = false;

            }

            /// <summary>
            /// Reads the next row from a reader the caller supplies and owns; the reader advances
            /// by one row and is not closed here. No row gives true with null; a conversion error
            /// gives false with null unless the exception is rethrown.
            /// </summary>
            public bool GetRecord(SqlDataReader dr, out ClsCheque_Details Cheque_Details)
            {
                Cheque_Details = new ClsCheque_Details();
                try
                {
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["Cheque_Note_ID"]))
                        {
                            // Assigning through the properties raises changed flags;
                            // ResetChangesFlags below clears them once all columns are loaded.
                            Cheque_Details.Cheque_Note_ID = Convert.ToInt64(dr["Cheque_Note_ID"].ToString());
                        }
                        else
                            Cheque_Details.Cheque_Note_ID = 0;
                        Cheque_Details.oldData.Cheque_Note_ID = Cheque_Details.Cheque_Note_ID;

                        if (!Convert.IsDBNull(dr["Cheque_Number"]))
                        {
                            // NULL text columns become null, not an empty string.
                            Cheque_Details.Cheque_Number = dr["Cheque_Number"].ToString();
                        }
                        else
                            Cheque_Details.Cheque_Number = null;
                        Cheque_Details.oldData.Cheque_Number = Cheque_Details.Cheque_Number;

                        if (!Convert.IsDBNull(dr["Cheque_Bank"]))
                        {
                            Cheque_Details.Cheque_Bank = dr["Cheque_Bank"].ToString();
                        }
                        else
                            Cheque_Details.Cheque_Bank = null;
                        Cheque_Details.oldData.Cheque_Bank = Cheque_Details.Cheque_Bank;

                        if (!Convert.IsDBNull(dr["Cheque_Date"]))
                        {
                            // The date is parsed back from its string form, so Convert.ToDateTime
                            // applies the current culture. A NULL date becomes default(DateTime),
                            // which is DateTime.MinValue.
                            Cheque_Details.Cheque_Date = Convert.ToDateTime(dr["Cheque_Date"].ToString());
                        }
                        else
                            Cheque_Details.Cheque_Date = default(DateTime);
                        Cheque_Details.oldData.Cheque_Date = Cheque_Details.Cheque_Date;

                        // Cleared last, so the loaded object reports no pending edits.
                        Cheque_Details.ResetChangesFlags();
                    }
                    else
                        Cheque_Details = null;
                    return true;
                }
                catch (Exception x)
                {
                    if (debugMode)
                        MessageBox.Show(x.Message);
                    if (debugExceptionsMode)
                        throw x;
                }
                Cheque_Details = null;
                return false;
            }
            /// <summary>
            /// Same contract as the branch_items GetRecord. The condition must be a complete
            /// predicate, the first matching row is loaded into a new object, and no match gives
            /// true with null.
            /// </summary>
            public bool GetRecord(string condition, out ClsCheque_Details Cheque_Details)
            {
                string queryString = "SELECT * FROM [Cheque_Details]";
                queryString += " WHERE " + condition;
                Cheque_Details = new ClsCheque_Details();
                SqlEngine se;
                SqlDataReader dr;
                try
                {
                    // Opens its own SqlEngine on connectionString for this read.
                    se = new SqlEngine(connectionString);
                    if (!se.ReadData(queryString, out dr))
                        throw new Exception("Error in Get function");
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["Cheque_Note_ID"]))
                        {
                            Cheque_Details.Cheque_Note_ID = Convert.ToInt64(dr["Cheque_Note_ID"].ToString());
                        }
                        else
                            Cheque_Details.Cheque_Note_ID = 0;
                        Cheque_Details.oldData.Cheque_Note_ID = Cheque_Details.Cheque_Note_ID;

                        if (!Convert.IsDBNull(dr["Cheque_Number"]))
                        {
                            Cheque_Details.Cheque_Number = dr["Cheque_Number"].ToString();
                        }
                        else
                            Cheque_Details.Cheque_Number = null;
                        Cheque_Details.oldData.Cheque_Number = Cheque_Details.Cheque_Number;

                        if (!Convert.IsDBNull(dr["Cheque_Bank"]))
                        {
                            Cheque_Details.Cheque_Bank = dr["Cheque_Bank"].ToString();
                        }
                        else
                            Cheque_Details.Cheque_Bank = null;
                        Cheque_Details.oldData.Cheque_Bank = Cheque_Details.Cheque_Bank;

                        if (!Convert.IsDBNull(dr["Cheque_Date"]))
                        {
                            Cheque_Details.Cheque_Date = Convert.ToDateTime(dr["Cheque_Date"].ToString());
                        }
                        else
                            Cheque_Details.Cheque_Date = default(DateTime);
                        Cheque_Details.oldData.Cheque_Date = Cheque_Details.Cheque_Date;

                        Cheque_Details.ResetChangesFlags();
                    }
                    else
                        Cheque_Details = null;
                    dr.Close();
                    return true;
                }
                catch (Exception x)
                {
                    if (debugMode)
                        MessageBox.Show(x.Message);
                    if (debugExceptionsMode)
                        throw x;
                }
                Cheque_Details = null;
                return false;
            }
            /// <summary>
            /// Reloads this instance in place from the row whose Cheque_Note_ID equals the current
            /// backing value. Unlike the other overloads, a missing row is an error: the method
            /// returns false, or rethrows, instead of true.
            /// </summary>
            public bool GetRecord()
            {
                try
                {
                    string queryConditionPart = " WHERE ";
                    // Builds " WHERE Cheque_Note_ID='42' AND ", which the next line trims to "
                    // WHERE Cheque_Note_ID='42'".
                    queryConditionPart += "Cheque_Note_ID='" + df_Cheque_Note_ID.ToString() + "' AND ";
                    queryConditionPart = queryConditionPart.Substring(0, queryConditionPart.Length - 5);
                    string queryString = "SELECT * FROM [Cheque_Details]" + queryConditionPart;
                    try
                    {
                        SqlEngine se = new SqlEngine(connectionString);
                        SqlDataReader dr;
                        if (!se.ReadData(queryString, out dr))
                            throw new Exception("Error in Get function");
                        if (dr.Read())
                        {
                            if (!Convert.IsDBNull(dr["Cheque_Note_ID"]))
                            {
                                // Writes go through this instance's properties, so its own oldData
                                // and flags are refreshed as the row loads.
                                Cheque_Note_ID = Convert.ToInt64(dr["Cheque_Note_ID"].ToString());
                            }
                            else
                                Cheque_Note_ID = 0;
                            oldData.Cheque_Note_ID = Cheque_Note_ID;

                            if (!Convert.IsDBNull(dr["Cheque_Number"]))
                            {
                                Cheque_Number = dr["Cheque_Number"].ToString();
                            }
                            else
                                Cheque_Number = null;
                            oldData.Cheque_Number = Cheque_Number;

                            if (!Convert.IsDBNull(dr["Cheque_Bank"]))
                            {
                                Cheque_Bank = dr["Cheque_Bank"].ToString();
                            }
                            else
                                Cheque_Bank = null;
                            oldData.Cheque_Bank = Cheque_Bank;

                            if (!Convert.IsDBNull(dr["Cheque_Date"]))
                            {
                                Cheque_Date = Convert.ToDateTime(dr["Cheque_Date"].ToString());
                            }
                            else
                                Cheque_Date = default(DateTime);
                            oldData.Cheque_Date = Cheque_Date;

                            ResetChangesFlags();
                        }
                        else
                        {
                            // The reader is closed before the not-found exception is thrown.
                            dr.Close();
                            // Caught by the inner catch, which returns false when
                            // debugExceptionsMode is off.
                            throw new Exception("Record not found");
                        }
                        dr.Close();
                        return true;
                    }
                    catch (Exception x)
                    {
                        if (debugMode)
                            MessageBox.Show(x.Message);
                        if (debugExceptionsMode)
                            throw x;
                    }
                    // When debugExceptionsMode is on, the inner catch rethrows and this outer
                    // catch handles the same exception again.
                    return false;
                }
                catch (Exception x)
                {
                    if (debugMode)
                        MessageBox.Show(x.Message);
                    if (debugExceptionsMode)
                        throw x;
                }
                return false;
            }

            /// <summary>
            /// Loads the row for this instance's Cheque_Note_ID into a new object and leaves this
            /// instance unchanged. No match gives true with null.
            /// </summary>
            public bool GetRecord(out ClsCheque_Details Cheque_Details)
            {
                string queryConditionPart = " WHERE ";
                queryConditionPart += "Cheque_Note_ID='" + df_Cheque_Note_ID.ToString() + "' AND ";
                queryConditionPart = queryConditionPart.Substring(0, queryConditionPart.Length - 5);
                // The new object is created with the ID already set, which raises its changed
                // flag; reading the row overwrites the ID, and ResetChangesFlags clears the flag.
                Cheque_Details = new ClsCheque_Details(df_Cheque_Note_ID);
                string queryString = "SELECT * FROM [Cheque_Details]" + queryConditionPart;
                SqlEngine se;
                SqlDataReader dr;
                try
                {
                    se = new SqlEngine(connectionString);
                    if (!se.ReadData(queryString, out dr))
                        throw new Exception("Error in Get function");
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["Cheque_Note_ID"]))
                        {
                            Cheque_Details.Cheque_Note_ID = Convert.ToInt64(dr["Cheque_Note_ID"].ToString());
                        }
                        else
                            Cheque_Details.Cheque_Note_ID = 0;
                        Cheque_Details.oldData.Cheque_Note_ID = Cheque_Details.Cheque_Note_ID;

                        if (!Convert.IsDBNull(dr["Cheque_Number"]))
                        {
                            Cheque_Details.Cheque_Number = dr["Cheque_Number"].ToString();
                        }
                        else
                            Cheque_Details.Cheque_Number = null;
                        Cheque_Details.oldData.Cheque_Number = Cheque_Details.Cheque_Number;

                        if (!Convert.IsDBNull(dr["Cheque_Bank"]))
                        {
                            Cheque_Details.Cheque_Bank = dr["Cheque_Bank"].ToString();
                        }
                        else
                            Cheque_Details.Cheque_Bank = null;
                        Cheque_Details.oldData.Cheque_Bank = Cheque_Details.Cheque_Bank;

                        if (!Convert.IsDBNull(dr["Cheque_Date"]))
                        {
                            Cheque_Details.Cheque_Date = Convert.ToDateTime(dr["Cheque_Date"].ToString());
                        }
                        else
                            Cheque_Details.Cheque_Date = default(DateTime);
                        Cheque_Details.oldData.Cheque_Date = Cheque_Details.Cheque_Date;

                        Cheque_Details.ResetChangesFlags();
                    }
                    else
                        Cheque_Details = null;
                    dr.Close();
                    return true;
                }
                catch (Exception x)
                {
                    if (debugMode)
                        MessageBox.Show(x.Message);
                    if (debugExceptionsMode)
                        throw x;
                }
                Cheque_Details = null;
                return false;
            }
        }
    }
}
