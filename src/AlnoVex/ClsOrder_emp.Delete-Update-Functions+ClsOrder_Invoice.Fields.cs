/*
 * Loads, updates and deletes rows of the Order_emp table, where a row is identified by the pair
 * Emp_id and Order_id, and records each change in the audit tables. The loaders in Functions read
 * rows with a SqlDataReader into ClsOrder_emp objects. Each value is also copied into an OldData
 * snapshot, and the change flags are reset after every field is set. Update writes only the
 * columns whose change flags are set, then refreshes that snapshot. Delete and Update run their
 * SQL at once, while the SqlCommands variants append it to caller-owned lists that stay paired by
 * index. Audit logs are prepared before the SQL but written only after it succeeds, and
 * replication needs both the global switch and this class's switch. Two long fields are also
 * declared for ClsOrder_Invoice.
 */
namespace AlnoVex
{
    using System;
    using System.Collections;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using System.Drawing.Design;
    using GenericDBEngine;

    public static partial class ClsValdaren_db1
    {
        public partial class ClsOrder_emp
        {
            /// <summary>
            /// Table-wide audit switch shared by every instance. A column's change or delete is
            /// logged only when ClsValdaren_db1.audit, this flag and that column's own audit_ flag
            /// are all true, so turning this off silences the whole table.
            /// </summary>
            public static bool audit_Order_emp = true;

            /// <summary>
            /// Class-level replication switch, read together with
            /// ClsValdaren_db1.replicationActive. Delete, Update and their SqlCommands variants
            /// replicate a statement only when both are true, so setting either to false stops
            /// replication of Order_emp writes.
            /// </summary>
            public static bool replicationActive = true;

            /// <summary>
            /// Each property returns the literal column name. The same strings appear as literals
            /// in the reader lookups of the loaders and in the audit action queries, so a column
            /// name has to agree in all of those places.
            /// </summary>
            public static class Column_Names
            {
                public static string Emp_id { get { return "Emp_id"; } }
                public static string Order_id { get { return "Order_id"; } }
                public static string col1 { get { return "col1"; } }

                public static string col2 { get { return "col2"; } }

                public static string col3 { get { return "col3"; } }
            }

            /// <summary>
            /// Snapshot of the values as last read by the loaders or last written by Update or
            /// UpdateSqlCommands. Update's audit code compares new values against it to choose
            /// between Insert and Update.
            /// </summary>
            class OldData
            {
                public long Emp_id = 0;
                public long Order_id = 0;
                /// <summary>
                /// Nullable, so a database NULL read by the loaders stays distinct from 0. Update's
                /// audit rules compare this field through ToString(), where null gives an empty
                /// string rather than "0".
                /// </summary>
                public int? col1 = default(int?);
                public double? col2 = default(double?);
                /// <summary>
                /// Null when the column was NULL. Update's audit code treats null and empty text
                /// alike through string.IsNullOrEmpty.
                /// </summary>
                public string col3;
            }

            static public class Functions
            {
                /// <summary>
                /// Reads the first row matching a raw SQL condition into a new object. It returns
                /// true with the object when a row exists, true with null when none matches, and
                /// false with null when the query or a conversion fails, unless debugExceptionsMode
                /// rethrows. It builds its own SqlEngine from the connection string instead of
                /// using the shared engine.
                /// </summary>
                public static bool GetRecord(string condition, out ClsOrder_emp Order_emp)
                {
                    // Assigned up front so the out parameter is set on every path; it is replaced
                    // by null when no row is found or an error occurs.
                    Order_emp = new ClsOrder_emp();
                    // SELECT * is read by column name below, so the order of the table's columns
                    // does not affect the mapping.
                    string sqlCmd = "SELECT * FROM [Order_emp]";
                    // The condition is appended verbatim as SQL text, so it must be a complete
                    // predicate. For example "Emp_id=7 AND Order_id=12" produces SELECT * FROM
                    // [Order_emp] WHERE Emp_id=7 AND Order_id=12.
                    sqlCmd += " WHERE " + condition;
                    try
                    {
                        // A separate engine built from ClsValdaren_db1.connectionString, unlike
                        // GetRecords and GetAll, which share ClsValdaren_db1.sqlEngine.
                        SqlEngine sqlEngine1 = new SqlEngine(ClsValdaren_db1.connectionString);
                        SqlDataReader dr;
                        // A false result from ReadData is turned into an exception so it reaches
                        // the same catch handler as any thrown error.
                        if (!sqlEngine1.ReadData(sqlCmd, out dr))
                            throw new Exception("Error in Get function");
                        // Only the first row is used; any further rows matching the condition are
                        // ignored. When there is no row at all, the out value becomes null but the
                        // method still returns true, so callers must check the object as well as
                        // the result.
                        if (dr.Read())
                        {
                            // Each column goes through its string form and then Convert. A NULL
                            // key becomes 0, while NULL col1 and col2 become null. Every value is
                            // copied into oldData right after, so the snapshot matches what was
                            // read.
                            if (!Convert.IsDBNull(dr["Emp_id"]))
                            {
                                Order_emp.Emp_id = Convert.ToInt64(dr["Emp_id"].ToString());
                            }
                            else Order_emp.Emp_id = 0;
                            // This snapshot is what Update later compares against when it decides
                            // whether a key change is logged as Insert or Update.
                            Order_emp.oldData.Emp_id = Order_emp.Emp_id;
                            if (!Convert.IsDBNull(dr["Order_id"]))
                            {
                                Order_emp.Order_id = Convert.ToInt64(dr["Order_id"].ToString());
                            }
                            else Order_emp.Order_id = 0;
                            Order_emp.oldData.Order_id = Order_emp.Order_id;
                            if (!Convert.IsDBNull(dr["col1"]))
                            {
                                // col1 is parsed as Int32 from its text, so an integer 42 reads
                                // back as 42. Text that is not an integer makes Convert throw, and
                                // the whole call takes the failure path.
                                Order_emp.col1 = Convert.ToInt32(dr["col1"].ToString());
                            }
                            else Order_emp.col1 = default(int?);
                            Order_emp.oldData.col1 = Order_emp.col1;
                            if (!Convert.IsDBNull(dr["col2"]))
                            {
                                Order_emp.col2 = Convert.ToDouble(dr["col2"].ToString());
                            }
                            else Order_emp.col2 = default(double?);
                            Order_emp.oldData.col2 = Order_emp.col2;
                            if (!Convert.IsDBNull(dr["col3"]))
                            {
                                Order_emp.col3 = Convert.ToString(dr["col3"].ToString());
                            }
                            else Order_emp.col3 = null;
                            Order_emp.oldData.col3 = Order_emp.col3;
                            // Called only after all five fields and their snapshot copies have
                            // been assigned. Update and Delete call it at the same point after a
                            // successful write.
                            Order_emp.ResetChangesFlags();
                        }
                        else Order_emp = null;
                        dr.Close();
                        // True here covers both the found and the not-found case; only an
                        // exception path returns false.
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // In debugMode the message is shown in a dialog box. With
                        // debugExceptionsMode on, the exception propagates to the caller instead
                        // of producing the false result.
                        if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                        if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                    }
                    // Failure path: the partly filled object is discarded, so callers never
                    // receive a half-loaded record.
                    Order_emp = null;
                    return false;
                }

                /// <summary>
                /// Same query shape as GetRecord, but it collects every matching row into an
                /// ArrayList of ClsOrder_emp objects, each with its own snapshot and reset flags.
                /// No match gives an empty list and true. It reads through the shared
                /// ClsValdaren_db1.sqlEngine.
                /// </summary>
                public static bool GetRecords(string condition, out ArrayList Order_empRecords)
                {
                    // The list exists before the query runs. On failure the caller gets false
                    // together with whatever records were added before the error, or an empty list
                    // when the query itself failed.
                    Order_empRecords = new ArrayList();
                    ClsOrder_emp Order_emp;
                    string sqlCmd = "SELECT * FROM [Order_emp]";
                    sqlCmd += " WHERE " + condition;
                    try
                    {
                        SqlDataReader dr;
                        // Uses the engine shared across the program rather than a new one, unlike
                        // GetRecord.
                        if (!ClsValdaren_db1.sqlEngine.ReadData(sqlCmd, out dr))
                            throw new Exception("Error in Get function");
                        while (dr.Read())
                        {
                            // A new object for each row, so records in the list never share field
                            // values or snapshots.
                            Order_emp = new ClsOrder_emp();
                            if (!Convert.IsDBNull(dr["Emp_id"]))
                            {
                                Order_emp.Emp_id = Convert.ToInt64(dr["Emp_id"].ToString());
                            }
                            else Order_emp.Emp_id = 0;
                            Order_emp.oldData.Emp_id = Order_emp.Emp_id;
                            if (!Convert.IsDBNull(dr["Order_id"]))
                            {
                                Order_emp.Order_id = Convert.ToInt64(dr["Order_id"].ToString());
                            }
                            else Order_emp.Order_id = 0;
                            Order_emp.oldData.Order_id = Order_emp.Order_id;
                            // NULL col1 stays null rather than 0, which keeps "no value" apart
                            // from a stored zero in both the field and the snapshot.
                            if (!Convert.IsDBNull(dr["col1"]))
                            {
                                Order_emp.col1 = Convert.ToInt32(dr["col1"].ToString());
                            }
                            else Order_emp.col1 = default(int?);
                            Order_emp.oldData.col1 = Order_emp.col1;
                            if (!Convert.IsDBNull(dr["col2"]))
                            {
                                Order_emp.col2 = Convert.ToDouble(dr["col2"].ToString());
                            }
                            else Order_emp.col2 = default(double?);
                            Order_emp.oldData.col2 = Order_emp.col2;
                            if (!Convert.IsDBNull(dr["col3"]))
                            {
                                // Text is copied as is; a NULL col3 becomes null, not an empty
                                // string.
                                Order_emp.col3 = Convert.ToString(dr["col3"].ToString());
                            }
                            else Order_emp.col3 = null;
                            Order_emp.oldData.col3 = Order_emp.col3;
                            Order_emp.ResetChangesFlags();
                            // Added only after its flags are reset, so every record in the list
                            // starts with nothing pending.
                            Order_empRecords.Add(Order_emp);
                        }
                        dr.Close();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Same error handling as GetRecord: a dialog in debugMode and a rethrow in
                        // debugExceptionsMode, otherwise false.
                        if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                        if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                    }
                    return false;
                }

                /// <summary>
                /// Loads every row of Order_emp with no WHERE clause into an ArrayList. An empty
                /// table gives an empty list and true, and a failure gives false. Rows are mapped
                /// exactly as in GetRecords.
                /// </summary>
                public static bool GetAll(out ArrayList Order_empRecords)
                {
                    Order_empRecords = new ArrayList();
                    ClsOrder_emp Order_emp;
                    string sqlCmd = "SELECT * FROM [Order_emp]";
                    try
                    {
                        SqlDataReader dr;
                        // Reads through the shared ClsValdaren_db1.sqlEngine, like GetRecords.
                        if (!ClsValdaren_db1.sqlEngine.ReadData(sqlCmd, out dr))
                            throw new Exception("Error in Get function");
                        // Each row becomes its own ClsOrder_emp with a matching oldData snapshot.
                        while (dr.Read())
                        {
                            Order_emp = new ClsOrder_emp();
                            if (!Convert.IsDBNull(dr["Emp_id"]))
                            {
                                Order_emp.Emp_id = Convert.ToInt64(dr["Emp_id"].ToString());
                            }
                            else Order_emp.Emp_id = 0;
                            Order_emp.oldData.Emp_id = Order_emp.Emp_id;
                            if (!Convert.IsDBNull(dr["Order_id"]))
                            {
                                Order_emp.Order_id = Convert.ToInt64(dr["Order_id"].ToString());
                            }
                            else Order_emp.Order_id = 0;
                            Order_emp.oldData.Order_id = Order_emp.Order_id;
                            if (!Convert.IsDBNull(dr["col1"]))
                            {
                                Order_emp.col1 = Convert.ToInt32(dr["col1"].ToString());
                            }
                            else Order_emp.col1 = default(int?);
                            Order_emp.oldData.col1 = Order_emp.col1;
                            if (!Convert.IsDBNull(dr["col2"]))
                            {
                                Order_emp.col2 = Convert.ToDouble(dr["col2"].ToString());
                            }
                            else Order_emp.col2 = default(double?);
                            Order_emp.oldData.col2 = Order_emp.col2;
                            if (!Convert.IsDBNull(dr["col3"]))
                            {
                                Order_emp.col3 = Convert.ToString(dr["col3"].ToString());
                            }
                            else Order_emp.col3 = null;
                            Order_emp.oldData.col3 = Order_emp.col3;
                            Order_emp.ResetChangesFlags();
                            Order_empRecords.Add(Order_emp);
                        }
                        dr.Close();
                        if (Order_empRecords.Count == 0) Order_emp = null;
                        // Success is reported even for an empty table, so callers must check Count
                        // to tell "no rows" apart.
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                        if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                    }
                    return false;
                }
            }

            /// <summary>
            /// Removes this record's row using its Emp_id and Order_id pair. Audit entries, one per
            /// audited column, with type Delete and an empty new value, are prepared before the
            /// DELETE but written only after it succeeds. After success the order is: reset the
            /// change flags, replicate the same SQL text, then add each audit log.
            /// </summary>
            public bool Delete()
            {
                ClsAudit_actions auditAction;
                ClsAudit_logs auditLog;
                long auditId = 0;
                ArrayList auditLogs = new ArrayList();
                // Every audit entry stores Emp_id alone as its record id, not the key pair.
                auditId = Emp_id;
                // Each of the five blocks checks the same global and table switches and then that
                // column's own flag. With every flag on, five log entries are prepared for one
                // delete.
                if (ClsValdaren_db1.audit)
                {
                    if (audit_Order_emp)
                    {
                        if (audit_Emp_id)
                        {
                            auditAction = new ClsAudit_actions();
                            // The audit action for this table and column is looked up by name, and
                            // its act_key ties the log to that action. This lookup runs before the
                            // try block below, so its errors are not handled by this method's
                            // catch.
                            auditAction.GetRecord("act_table_name='Order_emp' AND act_column_name='Emp_id'", out auditAction);
                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                            // A delete has no new value, so an empty string is stored.
                            auditLog.log_new_value = "";
                            // The timestamp is taken when the entry is built, before the DELETE is
                            // sent.
                            auditLog.log_time = DateTime.Now;
                            auditLog.log_rec_id = auditId;
                            auditLogs.Add(auditLog);
                        }
                    }
                }
                if (ClsValdaren_db1.audit)
                {
                    if (audit_Order_emp)
                    {
                        if (audit_Order_id)
                        {
                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='Order_emp' AND act_column_name='Order_id'", out auditAction);
                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = DateTime.Now;
                            auditLog.log_rec_id = auditId;
                            auditLogs.Add(auditLog);
                        }
                    }
                }
                if (ClsValdaren_db1.audit)
                {
                    if (audit_Order_emp)
                    {
                        if (audit_col1)
                        {
                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='Order_emp' AND act_column_name='col1'", out auditAction);
                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = DateTime.Now;
                            auditLog.log_rec_id = auditId;
                            auditLogs.Add(auditLog);
                        }
                    }
                }
                if (ClsValdaren_db1.audit)
                {
                    if (audit_Order_emp)
                    {
                        if (audit_col2)
                        {
                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='Order_emp' AND act_column_name='col2'", out auditAction);
                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = DateTime.Now;
                            auditLog.log_rec_id = auditId;
                            auditLogs.Add(auditLog);
                        }
                    }
                }
                if (ClsValdaren_db1.audit)
                {
                    if (audit_Order_emp)
                    {
                        if (audit_col3)
                        {
                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='Order_emp' AND act_column_name='col3'", out auditAction);
                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = DateTime.Now;
                            auditLog.log_rec_id = auditId;
                            auditLogs.Add(auditLog);
                        }
                    }
                }
                // The WHERE clause is built with a trailing " AND ", and Substring then drops its
                // last 5 characters. For example, Emp_id 7 and Order_id 12 give DELETE FROM
                // [Order_emp] WHERE Emp_id='7' AND Order_id='12'.
                string sqlCmd = "DELETE FROM [Order_emp] WHERE Emp_id='" + Emp_id.ToString() + "' AND Order_id='" + Order_id.ToString() + "' AND ";
                sqlCmd = sqlCmd.Substring(0, sqlCmd.Length - 5);
                try
                {
                    // A false result is turned into an exception, so flags, replication and audit
                    // writes are all skipped when the delete fails.
                    if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(sqlCmd))
                        throw new Exception("Error in Delete function");
                    // Reset only after the DELETE has succeeded.
                    ResetChangesFlags();
                    // The exact SQL text that just ran is passed on for replication, and only when
                    // both replication switches are on.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive) ClsValdaren_db1.Replicate(sqlCmd);
                    foreach (ClsAudit_logs log in auditLogs)
                    {
                        // DoEvents before each log insert lets the WinForms message loop run while
                        // the audit rows are written, so UI events can be handled in between.
                        System.Windows.Forms.Application.DoEvents();
                        log.Add();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                }
                return false;
            }

            /// <summary>
            /// Queues the same DELETE instead of running it. The statement goes into transactions
            /// with an empty parameter list at the same index in parameters, and any replication
            /// statements and the audit log inserts are appended after it. Nothing is executed
            /// here, and ResetChangesFlags is not called. Both lists must already exist.
            /// </summary>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                ClsAudit_actions auditAction;
                ClsAudit_logs auditLog;
                long auditId = 0;
                ArrayList auditLogs = new ArrayList();
                // As in Delete, each prepared entry uses Emp_id as its record id.
                auditId = Emp_id;
                if (ClsValdaren_db1.audit)
                {
                    if (audit_Order_emp)
                    {
                        // The audit action lookups still hit the database now, even though the
                        // DELETE itself is only queued.
                        if (audit_Emp_id)
                        {
                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='Order_emp' AND act_column_name='Emp_id'", out auditAction);
                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = DateTime.Now;
                            auditLog.log_rec_id = auditId;
                            auditLogs.Add(auditLog);
                        }
                    }
                }
                if (ClsValdaren_db1.audit)
                {
                    if (audit_Order_emp)
                    {
                        if (audit_Order_id)
                        {
                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='Order_emp' AND act_column_name='Order_id'", out auditAction);
                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = DateTime.Now;
                            auditLog.log_rec_id = auditId;
                            auditLogs.Add(auditLog);
                        }
                    }
                }
                if (ClsValdaren_db1.audit)
                {
                    if (audit_Order_emp)
                    {
                        if (audit_col1)
                        {
                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='Order_emp' AND act_column_name='col1'", out auditAction);
                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = DateTime.Now;
                            auditLog.log_rec_id = auditId;
                            auditLogs.Add(auditLog);
                        }
                    }
                }
                if (ClsValdaren_db1.audit)
                {
                    if (audit_Order_emp)
                    {
                        if (audit_col2)
                        {
                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='Order_emp' AND act_column_name='col2'", out auditAction);
                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = DateTime.Now;
                            auditLog.log_rec_id = auditId;
                            auditLogs.Add(auditLog);
                        }
                    }
                }
                if (ClsValdaren_db1.audit)
                {
                    if (audit_Order_emp)
                    {
                        if (audit_col3)
                        {
                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='Order_emp' AND act_column_name='col3'", out auditAction);
                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = DateTime.Now;
                            auditLog.log_rec_id = auditId;
                            auditLogs.Add(auditLog);
                        }
                    }
                }
                // Same trimmed key clause as in Delete.
                string sqlCmd = "DELETE FROM [Order_emp] WHERE Emp_id='" + Emp_id.ToString() + "' AND Order_id='" + Order_id.ToString() + "' AND ";
                sqlCmd = sqlCmd.Substring(0, sqlCmd.Length - 5);
                try
                {
                    // The caller's list owns the statement from here on, and the caller decides
                    // when the batch runs.
                    transactions.Add(sqlCmd);
                    // An empty ArrayList keeps parameters in step with transactions, because the
                    // DELETE uses no SQL parameters.
                    parameters.Add(new ArrayList());
                    // Replication statements are appended right after the DELETE, so they sit
                    // before the audit inserts in the batch.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive) ClsValdaren_db1.ReplicateSqlCommands(sqlCmd, ref transactions, ref parameters);
                    // Each log appends its own insert commands and parameter lists rather than
                    // writing immediately.
                    foreach (ClsAudit_logs log in auditLogs)
                        log.AddSqlCommands(ref transactions, ref parameters);
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                }
                return false;
            }

            /// <summary>
            /// Writes only the columns whose change flags are set. For each changed column it
            /// appends a SET fragment and, when auditing applies, prepares a log entry; with no
            /// changes it returns true without touching the database. After the UPDATE succeeds it
            /// refreshes oldData from the properties, resets the flags, replicates with the same
            /// parameters and then writes the logs.
            /// </summary>
            public bool Update()
            {
                string sqlCmd = "UPDATE [Order_emp] SET ";
                ClsAudit_actions auditAction;
                ClsAudit_logs auditLog;
                ArrayList auditLogs = new ArrayList();
                long auditId = 0;
                SqlParameter sqlParameters;
                // Holds the SqlParameters for this command. Only col3 adds one, so the list is
                // empty unless col3 changed.
                ArrayList parameters = new ArrayList();
                // Audit entries use the value of df_Emp_id at the time of the call as their record
                // id.
                auditId = df_Emp_id;
                try
                {
                    string dfStr = "";
                    if (Emp_id_changed)
                    {
                        // Key values are written as N-quoted literals, so Emp_id 7 gives
                        // Emp_id=N'7', and the trailing comma is removed later.
                        dfStr += "Emp_id=N'" + df_Emp_id.ToString() + "',";
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Order_emp)
                            {
                                if (audit_Emp_id)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='Order_emp' AND act_column_name='Emp_id'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;
                                    // Audit type rule for numeric columns: new text "0" means
                                    // Delete, otherwise old snapshot text "0" means Insert,
                                    // otherwise Update. For example, Emp_id 0 to 7 is an Insert, 7
                                    // to 0 a Delete, and 7 to 9 an Update.
                                    if (df_Emp_id.ToString() == "0") auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.Emp_id.ToString() == "0") auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    // The logged new value is read from the Emp_id property, while
                                    // the SQL above uses df_Emp_id.
                                    auditLog.log_new_value = Emp_id.ToString();
                                    auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLog.log_rec_id = auditId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                            }
                        }
                    }
                    if (Order_id_changed)
                    {
                        dfStr += "Order_id=N'" + df_Order_id.ToString() + "',";
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Order_emp)
                            {
                                if (audit_Order_id)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='Order_emp' AND act_column_name='Order_id'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;
                                    if (df_Order_id.ToString() == "0") auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.Order_id.ToString() == "0") auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    auditLog.log_new_value = Order_id.ToString();
                                    auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLog.log_rec_id = auditId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                            }
                        }
                    }
                    if (col1_changed)
                    {
                        // A null col1 is written as SQL NULL, and a value such as 5 as N'5'.
                        dfStr += "col1=" + (df_col1.HasValue ? "N'" + df_col1.ToString() + "'" : "NULL") + ",";
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Order_emp)
                            {
                                if (audit_col1)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='Order_emp' AND act_column_name='col1'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;
                                    // A null int? prints as an empty string, so null never matches
                                    // "0". col1 going from null to 5 is logged as Update, and so
                                    // is 5 to null.
                                    if (df_col1.ToString() == "0") auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.col1.ToString() == "0") auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    auditLog.log_new_value = col1.ToString();
                                    auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLog.log_rec_id = auditId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                            }
                        }
                    }
                    if (col2_changed)
                    {
                        // InvariantCulture fixes the decimal point, so 2.5 is written as N'2.5'
                        // even where the current culture uses a comma.
                        dfStr += "col2=" + (df_col2.HasValue ? "N'" + df_col2.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'" : "NULL") + ",";
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Order_emp)
                            {
                                if (audit_col2)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='Order_emp' AND act_column_name='col2'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;
                                    // These checks use the current-culture ToString, unlike the
                                    // SQL text above. A value of 0.0 prints as "0" and is logged
                                    // as Delete, and a null prints as empty and is logged as
                                    // Update.
                                    if (df_col2.ToString() == "0") auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.col2.ToString() == "0") auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    auditLog.log_new_value = col2.ToString();
                                    auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLog.log_rec_id = auditId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                            }
                        }
                    }
                    if (col3_changed)
                    {
                        // col3 is sent as the @col3 parameter rather than as literal text. A null
                        // df_col3 is sent as an empty string, so the column receives "" rather
                        // than NULL.
                        dfStr += "col3=@col3,";
                        sqlParameters = new SqlParameter("@col3", df_col3 ?? string.Empty);
                        parameters.Add(sqlParameters);
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Order_emp)
                            {
                                if (audit_col3)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='Order_emp' AND act_column_name='col3'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;
                                    // Text columns use IsNullOrEmpty instead of "0": clearing the
                                    // text is a Delete, filling a previously empty value is an
                                    // Insert, and anything else is an Update.
                                    if (string.IsNullOrEmpty(df_col3)) auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (string.IsNullOrEmpty(oldData.col3)) auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    // A null col3 is logged as an empty string.
                                    auditLog.log_new_value = col3 ?? "";
                                    auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLog.log_rec_id = auditId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                            }
                        }
                    }
                    // Nothing changed: no SQL, no replication and no audit writes, yet the result
                    // is still true.
                    if (dfStr == "") return true;
                    sqlCmd += dfStr;
                    // Drops the comma after the last SET fragment, so SET col1=N'5',col3=@col3,
                    // becomes SET col1=N'5',col3=@col3.
                    if (sqlCmd[sqlCmd.Length - 1] == ',') sqlCmd = sqlCmd.Substring(0, sqlCmd.Length - 1);
                    // Key clause from df_Emp_id and df_Order_id with the same trailing-AND trim as
                    // Delete, giving for example WHERE Emp_id='7' AND Order_id='12'.
                    string primaryKeyStr = " WHERE ";
                    primaryKeyStr += "Emp_id='" + df_Emp_id.ToString() + "' AND ";
                    primaryKeyStr += "Order_id='" + df_Order_id.ToString() + "' AND ";
                    primaryKeyStr = primaryKeyStr.Substring(0, primaryKeyStr.Length - 5);
                    sqlCmd += primaryKeyStr;
                    // The parameterless overload is used when col3 is unchanged, because only col3
                    // contributes a parameter.
                    if (parameters.Count == 0)
                    {
                        if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(sqlCmd))
                            throw new Exception("Error in Update function");
                    }
                    else if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(sqlCmd, parameters))
                        throw new Exception("Error in Update function");
                    // The snapshot is refreshed only after the UPDATE succeeded, so the next
                    // Update's audit types compare against what was just saved.
                    oldData.Emp_id = Emp_id;
                    oldData.Order_id = Order_id;
                    oldData.col1 = col1;
                    oldData.col2 = col2;
                    oldData.col3 = col3;
                    ResetChangesFlags();
                    // Replication receives the same SQL text, plus the same parameter list when
                    // col3 changed.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (parameters.Count == 0) ClsValdaren_db1.Replicate(sqlCmd);
                            else ClsValdaren_db1.Replicate(sqlCmd, parameters);
                    // Logs are written last, so a failed UPDATE leaves no audit entries behind.
                    foreach (ClsAudit_logs log in auditLogs)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        log.Add();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                }
                return false;
            }

            /// <summary>
            /// Builds the same UPDATE as Update but appends it to transactions, with this command's
            /// own parameter list at the matching index of parameters, followed by replication
            /// statements and audit inserts. It executes nothing itself, yet it refreshes oldData
            /// and resets the change flags as soon as the command is queued, not when the batch
            /// later runs.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string sqlCmd = "UPDATE [Order_emp] SET ";
                ClsAudit_actions auditAction;
                ClsAudit_logs auditLog;
                ArrayList auditLogs = new ArrayList();
                long auditId = 0;
                SqlParameter sqlParameters;
                // Separate from the caller's parameters list: it holds only this statement's
                // SqlParameters and is added as a single element of that list.
                ArrayList cmdParameters = new ArrayList();
                auditId = df_Emp_id;
                try
                {
                    string dfStr = "";
                    // Fragments and audit rules are the same as in Update, column by column.
                    if (Emp_id_changed)
                    {
                        dfStr += "Emp_id=N'" + df_Emp_id.ToString() + "',";
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Order_emp)
                            {
                                if (audit_Emp_id)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='Order_emp' AND act_column_name='Emp_id'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;
                                    if (df_Emp_id.ToString() == "0") auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.Emp_id.ToString() == "0") auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    auditLog.log_new_value = Emp_id.ToString();
                                    auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLog.log_rec_id = auditId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                            }
                        }
                    }
                    if (Order_id_changed)
                    {
                        dfStr += "Order_id=N'" + df_Order_id.ToString() + "',";
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Order_emp)
                            {
                                if (audit_Order_id)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='Order_emp' AND act_column_name='Order_id'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;
                                    if (df_Order_id.ToString() == "0") auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.Order_id.ToString() == "0") auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    auditLog.log_new_value = Order_id.ToString();
                                    auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLog.log_rec_id = auditId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                            }
                        }
                    }
                    if (col1_changed)
                    {
                        dfStr += "col1=" + (df_col1.HasValue ? "N'" + df_col1.ToString() + "'" : "NULL") + ",";
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Order_emp)
                            {
                                if (audit_col1)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='Order_emp' AND act_column_name='col1'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;
                                    if (df_col1.ToString() == "0") auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.col1.ToString() == "0") auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    auditLog.log_new_value = col1.ToString();
                                    auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLog.log_rec_id = auditId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                            }
                        }
                    }
                    if (col2_changed)
                    {
                        dfStr += "col2=" + (df_col2.HasValue ? "N'" + df_col2.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'" : "NULL") + ",";
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Order_emp)
                            {
                                if (audit_col2)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='Order_emp' AND act_column_name='col2'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;
                                    if (df_col2.ToString() == "0") auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.col2.ToString() == "0") auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    auditLog.log_new_value = col2.ToString();
                                    auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLog.log_rec_id = auditId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                            }
                        }
                    }
                    if (col3_changed)
                    {
                        dfStr += "col3=@col3,";
                        sqlParameters = new SqlParameter("@col3", df_col3 ?? string.Empty);
                        cmdParameters.Add(sqlParameters);
                        if (ClsValdaren_db1.audit)
                        {
                            if (audit_Order_emp)
                            {
                                if (audit_col3)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='Order_emp' AND act_column_name='col3'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;
                                    if (string.IsNullOrEmpty(df_col3)) auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (string.IsNullOrEmpty(oldData.col3)) auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    auditLog.log_new_value = col3 ?? "";
                                    auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLog.log_rec_id = auditId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                            }
                        }
                    }
                    // No change: nothing is appended to either list, and the call still reports
                    // success.
                    if (dfStr == "") return true;
                    sqlCmd += dfStr;
                    if (sqlCmd[sqlCmd.Length - 1] == ',') sqlCmd = sqlCmd.Substring(0, sqlCmd.Length - 1);
                    string primaryKeyStr = " WHERE ";
                    primaryKeyStr += "Emp_id='" + df_Emp_id.ToString() + "' AND ";
                    primaryKeyStr += "Order_id='" + df_Order_id.ToString() + "' AND ";
                    primaryKeyStr = primaryKeyStr.Substring(0, primaryKeyStr.Length - 5);
                    sqlCmd += primaryKeyStr;
                    // The statement is queued and not run.
                    transactions.Add(sqlCmd);
                    // Added even when empty, so every entry in transactions has a matching entry
                    // in parameters.
                    parameters.Add(cmdParameters);
                    // The snapshot is updated at queue time; if the batch later fails, oldData
                    // already holds the values that were not saved.
                    oldData.Emp_id = Emp_id;
                    oldData.Order_id = Order_id;
                    oldData.col1 = col1;
                    oldData.col2 = col2;
                    oldData.col3 = col3;
                    ResetChangesFlags();
                    // The overload that takes the statement's own cmdParameters is used only when
                    // col3 contributed one.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (cmdParameters.Count == 0) ClsValdaren_db1.ReplicateSqlCommands(sqlCmd, ref transactions, ref parameters);
                            else ClsValdaren_db1.ReplicateSqlCommands(sqlCmd, cmdParameters, ref transactions, ref parameters);
                    foreach (ClsAudit_logs log in auditLogs)
                    {
                        // DoEvents runs here while the audit commands are only being queued, not
                        // inserted.
                        System.Windows.Forms.Application.DoEvents();
                        log.AddSqlCommands(ref transactions, ref parameters);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                }
                return false;
            }
        }

        public partial class ClsOrder_Invoice
        {
            /// <summary>
            /// Both fields use the df_ naming that ClsOrder_emp's Update and UpdateSqlCommands read
            /// their column values from, and each is 0 until assigned.
            /// </summary>
            private long df_OrderIn_order_id;
            private long df_OrderIn_Invoice_ID;
        }
    }
}
