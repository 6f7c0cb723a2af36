/*
 * Reads, inserts, deletes and updates rows of the [permission] table for ClsPermission records,
 * and loads one or many rows into new instances. Each write builds its SQL by concatenating column
 * names and quoted values for the columns whose change flag is set. The statement either runs at
 * once through sqlEngine, or is appended to caller-supplied transactions and parameters lists for
 * a later batch. When the database-wide audit switch, audit_permission and a per-column audit flag
 * are all on, the write also gathers ClsAudit_logs entries, keyed by the matching ClsAudit_actions
 * row, and saves them after the main statement. When both replication switches are on, the same
 * statement is passed to Replicate or ReplicateSqlCommands. Errors caught inside the try blocks
 * show a dialog in debug mode, are rethrown in exception debug mode, and otherwise end in a false
 * return.
 */
using System;
using System.Data.SqlClient;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsPermission
        {
            /// <summary>
            /// Table-level audit switch shared by every ClsPermission instance, on by default. A
            /// column is audited only when ClsValdaren_db1.audit, this flag and that column's own
            /// audit_perm_ flag are all true. Setting this flag to false turns auditing off for
            /// this table without touching the database-wide switch.
            /// </summary>
            public static bool audit_permission = true;
            /// <summary>
            /// Table-level replication switch, static and on by default. Statements are replicated
            /// only when both this field and ClsValdaren_db1.replicationActive are true. Inside
            /// this class the bare name refers to this field, so the outer switch is always written
            /// with its ClsValdaren_db1 prefix.
            /// </summary>
            public static bool replicationActive = true;

            /// <summary>
            /// Reads the row that sorts first by colName among the rows matching sqlCondition. Both
            /// strings go into the statement as raw SQL text, so sqlCondition must be a complete
            /// predicate and colName a valid order-by term; Column_Names supplies the exact column
            /// spellings. When ReadData reports failure, the method returns false and firstRecord
            /// stays null. A false result from GetRecord is raised as an exception instead of being
            /// returned.
            /// </summary>
            public bool GetFirst(string colName, string sqlCondition, out ClsPermission firstRecord)
            {
                firstRecord = null;
                // Example: colName "perm_type" and sqlCondition "perm_emp_id='42'" give SELECT *
                // FROM [permission] WHERE perm_emp_id='42' ORDER BY perm_type.
                string sqlStatement = "SELECT * FROM [permission] WHERE " + sqlCondition + " ORDER BY " + colName;
                System.Data.SqlClient.SqlDataReader dr;
                if (!sqlEngine.ReadData(sqlStatement, out dr))
                    return false;
                // GetRecord receives the open reader and fills the out record. The reader is
                // closed only after GetRecord has returned true.
                if (!GetRecord(dr, out firstRecord))
                    throw new System.Exception("Error in Get function");
                dr.Close();
                return true;
            }

            /// <summary>
            /// Reads the row with the highest colName value in the whole table. It sorts in
            /// descending order and passes the reader to GetRecord, which takes the first row.
            /// Returns false with a null record when ReadData fails.
            /// </summary>
            public bool GetLast(string colName, out ClsPermission lastRecord)
            {
                lastRecord = null;
                string sqlStatement = "SELECT * FROM [permission] ORDER BY " + colName + " DESC";
                System.Data.SqlClient.SqlDataReader dr;
                if (!sqlEngine.ReadData(sqlStatement, out dr))
                    return false;
                if (!GetRecord(dr, out lastRecord))
                    throw new System.Exception("Error in Get function");
                dr.Close();
                return true;
            }

            /// <summary>
            /// Works like the unfiltered GetLast but only over rows matching sqlCondition, which is
            /// placed verbatim after WHERE. For example, colName "perm_module" with sqlCondition
            /// "perm_emp_id='42'" yields the row with the largest perm_module among rows whose
            /// perm_emp_id is 42.
            /// </summary>
            public bool GetLast(string colName, string sqlCondition, out ClsPermission lastRecord)
            {
                lastRecord = null;
                string sqlStatement = "SELECT * FROM [permission] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC";
                System.Data.SqlClient.SqlDataReader dr;
                if (!sqlEngine.ReadData(sqlStatement, out dr))
                    return false;
                if (!GetRecord(dr, out lastRecord))
                    throw new System.Exception("Error in Get function");
                dr.Close();
                return true;
            }

            /// <summary>
            /// Inserts the current record as a new row and writes only the columns whose _changed
            /// flag is set, so columns that were never set are left to the table's defaults or
            /// NULL. Returns true without touching the database when no flag is set, true after a
            /// successful insert, and false after a caught error.
            /// </summary>
            public bool Add()
            {
                string sqlStatement;
                string fieldsList = "";
                string valuesList = "";
                ClsAudit_actions auditAction;
                ClsAudit_logs auditLog;
                // Audit entries are collected here and saved only after the insert has run, so an
                // insert that throws leaves no audit rows behind.
                System.Collections.ArrayList arrLogs = new System.Collections.ArrayList();
                System.Collections.ArrayList parameters = new System.Collections.ArrayList();
                try
                {
                    // Each value is wrapped as a Unicode string literal, N'...', and the server
                    // converts it to the column's type. For perm_emp_id 42, this block appends
                    // "perm_emp_id," to fieldsList and "N'42'," to valuesList.
                    if (perm_emp_id_changed)
                    {
                        fieldsList += "perm_emp_id,";
                        valuesList += ("N'" + perm_emp_id.ToString()) + "',";
                        if (perm_emp_id_changed)
                        {
                            // An audit entry is created only when all three switches are on: the
                            // database-wide ClsValdaren_db1.audit, the table-wide audit_permission
                            // and the column's own audit_perm_emp_id.
                            if ((ClsValdaren_db1.audit))
                            {
                                if (audit_permission)
                                {
                                    if (audit_perm_emp_id)
                                    {
                                        auditAction = new ClsAudit_actions();
                                        // Looks up the ClsAudit_actions row registered for this
                                        // table and column; its act_key ties the log entry to that
                                        // column. log_rec_id is left unset here and is stamped
                                        // after the insert.
                                        auditAction.GetRecord("act_table_name='permission' AND act_column_name='perm_emp_id'", out auditAction);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = auditAction.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = perm_emp_id.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        // DateTime.Now records local time, taken when the entry is
                                        // built rather than when it is saved.
                                        auditLog.log_time = System.DateTime.Now;
                                        arrLogs.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }
                    // perm_module follows the same pattern as perm_emp_id, with its own change
                    // flag and its own audit flag.
                    if (perm_module_changed)
                    {
                        fieldsList += "perm_module,";
                        valuesList += ("N'" + perm_module.ToString()) + "',";
                        if (perm_module_changed)
                        {
                            if ((ClsValdaren_db1.audit))
                            {
                                if (audit_permission)
                                {
                                    if (audit_perm_module)
                                    {
                                        auditAction = new ClsAudit_actions();
                                        auditAction.GetRecord("act_table_name='permission' AND act_column_name='perm_module'", out auditAction);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = auditAction.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = perm_module.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        arrLogs.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }
                    // perm_type is handled in the same way. The order of these three blocks fixes
                    // the order of columns and values in the INSERT, and the two lists must grow
                    // in step.
                    if (perm_type_changed)
                    {
                        fieldsList += "perm_type,";
                        valuesList += ("N'" + perm_type.ToString()) + "',";
                        if (perm_type_changed)
                        {
                            if ((ClsValdaren_db1.audit))
                            {
                                if (audit_permission)
                                {
                                    if (audit_perm_type)
                                    {
                                        auditAction = new ClsAudit_actions();
                                        auditAction.GetRecord("act_table_name='permission' AND act_column_name='perm_type'", out auditAction);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = auditAction.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = perm_type.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        arrLogs.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }
                    // When no column has changed, there is nothing to insert, so the method
                    // reports success without running SQL, replicating or auditing.
                    if (fieldsList == "")
                        return true;
                    // Drops the trailing comma from each list. Example: with perm_emp_id 42 and
                    // perm_type 3 changed, "perm_emp_id,perm_type," and "N'42',N'3'," become
                    // "perm_emp_id,perm_type" and "N'42',N'3'". This gives INSERT INTO
                    // [permission] (perm_emp_id,perm_type) VALUES (N'42',N'3').
                    fieldsList = fieldsList.Substring(0, fieldsList.Length - 1);
                    valuesList = valuesList.Substring(0, valuesList.Length - 1);
                    sqlStatement = "INSERT INTO [permission] (" + fieldsList + ") VALUES (" + valuesList + ")";
                    // Whichever NonQueryCommand overload runs, a false result is turned into an
                    // exception so that the catch block handles every failure the same way.
                    if (parameters.Count == 0)
                    {
                        if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(sqlStatement))
                            throw new System.Exception("Error in Add function, can not execute sql statement");
                    }
                    else if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(sqlStatement, parameters))
                    {
                        throw new System.Exception("Error in Add function, can not execute sql statement");
                    }
                    // Once the row exists, oldData takes the values just written and
                    // ResetChangesFlags is called, so the snapshot matches the stored row.
                    oldData.perm_emp_id = perm_emp_id;
                    oldData.perm_module = perm_module;
                    oldData.perm_type = perm_type;
                    ResetChangesFlags();
                    // Replication receives the exact statement that ran, and only after the local
                    // insert has succeeded.
                    if ((ClsValdaren_db1.replicationActive))
                        if ((replicationActive))
                            if (parameters.Count == 0)
                                ClsValdaren_db1.Replicate(sqlStatement);
                            else
                                ClsValdaren_db1.Replicate(sqlStatement, parameters);
                    // Audit logs are saved one by one after replication, each stamped with
                    // df_perm_emp_id as its record id. Application.DoEvents processes pending
                    // window messages on the calling thread between saves.
                    foreach (ClsAudit_logs auditLogTemp in arrLogs)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        auditLogTemp.log_rec_id = df_perm_emp_id;
                        // An exception from this save reaches the catch below after the insert and
                        // its replication have already happened.
                        auditLogTemp.Add();
                    }
                    return true;
                }
                catch (System.Exception e)
                {
                    // debugMode shows the message in a dialog, and debugExceptionsMode rethrows
                    // the exception to the caller. With both off, the error is swallowed and
                    // execution falls through to return false.
                    if (ClsValdaren_db1.debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw e;
                }
                return false;
            }

            /// <summary>
            /// Builds the same INSERT as Add, but appends it to transactions instead of running it,
            /// so the caller can run the queued statements together later. The statement and its
            /// own parameter list are added at the same time, so a position in transactions matches
            /// the same position in parameters. Replication and audit statements are queued into
            /// the same two lists after the insert.
            /// </summary>
            public bool AddSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
            {
                string sqlStatement;
                string fieldsList = "";
                string valuesList = "";
                ClsAudit_actions auditAction;
                ClsAudit_logs auditLog;
                System.Collections.ArrayList arrLogs = new System.Collections.ArrayList();
                // tempParameters is this statement's own parameter list. It is added to parameters
                // as a single element, not merged into it.
                System.Collections.ArrayList tempParameters = new System.Collections.ArrayList();
                try
                {
                    // Columns, values and audit entries are collected exactly as in Add.
                    if (perm_emp_id_changed)
                    {
                        fieldsList += "perm_emp_id,";
                        valuesList += ("N'" + perm_emp_id.ToString()) + "',";
                        if (perm_emp_id_changed)
                        {
                            if ((ClsValdaren_db1.audit))
                            {
                                if (audit_permission)
                                {
                                    if (audit_perm_emp_id)
                                    {
                                        auditAction = new ClsAudit_actions();
                                        auditAction.GetRecord("act_table_name='permission' AND act_column_name='perm_emp_id'", out auditAction);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = auditAction.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = perm_emp_id.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        arrLogs.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }
                    if (perm_module_changed)
                    {
                        fieldsList += "perm_module,";
                        valuesList += ("N'" + perm_module.ToString()) + "',";
                        if (perm_module_changed)
                        {
                            if ((ClsValdaren_db1.audit))
                            {
                                if (audit_permission)
                                {
                                    if (audit_perm_module)
                                    {
                                        auditAction = new ClsAudit_actions();
                                        auditAction.GetRecord("act_table_name='permission' AND act_column_name='perm_module'", out auditAction);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = auditAction.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = perm_module.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        arrLogs.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }
                    if (perm_type_changed)
                    {
                        fieldsList += "perm_type,";
                        valuesList += ("N'" + perm_type.ToString()) + "',";
                        if (perm_type_changed)
                        {
                            if ((ClsValdaren_db1.audit))
                            {
                                if (audit_permission)
                                {
                                    if (audit_perm_type)
                                    {
                                        auditAction = new ClsAudit_actions();
                                        auditAction.GetRecord("act_table_name='permission' AND act_column_name='perm_type'", out auditAction);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = auditAction.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = perm_type.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        arrLogs.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }
                    // When nothing has changed, no statement is queued and both lists are left as
                    // they were.
                    if (fieldsList == "")
                        return true;
                    fieldsList = fieldsList.Substring(0, fieldsList.Length - 1);
                    valuesList = valuesList.Substring(0, valuesList.Length - 1);
                    sqlStatement = "INSERT INTO [permission] (" + fieldsList + ") VALUES (" + valuesList + ")";
                    // The statement and its parameter list are appended together so that their
                    // positions in the two lists match.
                    transactions.Add(sqlStatement);
                    parameters.Add(tempParameters);
                    // The snapshot and the change flags are updated when the statement is queued,
                    // not when the batch later runs. If the caller's batch fails, the object still
                    // holds its post-insert state.
                    oldData.perm_emp_id = perm_emp_id;
                    oldData.perm_module = perm_module;
                    oldData.perm_type = perm_type;
                    ResetChangesFlags();
                    // Replication statements are queued right after the insert, through the
                    // ReplicateSqlCommands overload chosen by the size of tempParameters.
                    if ((ClsValdaren_db1.replicationActive))
                        if ((replicationActive))
                            if (tempParameters.Count == 0)
                                ClsValdaren_db1.ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
                            else
                                ClsValdaren_db1.ReplicateSqlCommands(sqlStatement, tempParameters, ref transactions, ref parameters);
                    // Audit inserts are queued last, each stamped with df_perm_emp_id, so in the
                    // batch they follow the row they describe.
                    foreach (ClsAudit_logs auditLogTemp in arrLogs)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        auditLogTemp.log_rec_id = df_perm_emp_id;
                        auditLogTemp.AddSqlCommands(ref transactions, ref parameters);
                    }
                    return true;
                }
                catch (System.Exception e)
                {
                    // Error handling is the same as in Add. Statements already appended to
                    // transactions and parameters before the error stay there.
                    if (ClsValdaren_db1.debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw e;
                }
                return false;
            }

            /// <summary>
            /// Deletes the row whose perm_emp_id and perm_module match the current values, then
            /// saves one Delete audit entry per audited column. Unlike Add and Update, these
            /// entries are built for every audited column regardless of change flags. They carry an
            /// empty new value and use the current perm_emp_id as their record id.
            /// </summary>
            public bool Delete()
            {
                ClsAudit_actions auditAction;
                ClsAudit_logs auditLog;
                long auditRecId = 0;
                System.Collections.ArrayList logs = new System.Collections.ArrayList();
                // The record id comes from perm_emp_id, whereas Update takes it from
                // df_perm_emp_id.
                auditRecId = perm_emp_id;
                // The audit lookups run before the try block, so an exception from
                // ClsAudit_actions.GetRecord here passes straight to the caller instead of
                // reaching this method's catch.
                if ((ClsValdaren_db1.audit))
                {
                    if (audit_permission)
                    {
                        if (audit_perm_emp_id)
                        {
                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='permission' AND act_column_name='perm_emp_id'", out auditAction);
                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = System.DateTime.Now;
                            // The record id is set while the entry is built, so the save loop
                            // below does not need to stamp it.
                            auditLog.log_rec_id = auditRecId;
                            logs.Add(auditLog);
                        }
                    }
                }
                if ((ClsValdaren_db1.audit))
                {
                    if (audit_permission)
                    {
                        if (audit_perm_module)
                        {
                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='permission' AND act_column_name='perm_module'", out auditAction);
                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = System.DateTime.Now;
                            auditLog.log_rec_id = auditRecId;
                            logs.Add(auditLog);
                        }
                    }
                }
                if ((ClsValdaren_db1.audit))
                {
                    if (audit_permission)
                    {
                        if (audit_perm_type)
                        {
                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='permission' AND act_column_name='perm_type'", out auditAction);
                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = System.DateTime.Now;
                            auditLog.log_rec_id = auditRecId;
                            logs.Add(auditLog);
                        }
                    }
                }
                // Only perm_emp_id and perm_module form the key; perm_type is not used to find the
                // row. The text ends in "' AND ", and the Substring below removes its last five
                // characters, the space, A, N, D and space, leaving the closing quote.
                string sqlStatement = ("DELETE FROM [permission] WHERE perm_emp_id='" +
                    (perm_emp_id.ToString() + ("' AND perm_module='" +
                    (perm_module.ToString() + "' AND "))));
                // Example: perm_emp_id 42 and perm_module 3 produce DELETE FROM [permission] WHERE
                // perm_emp_id='42' AND perm_module='3' AND, which is trimmed to end at
                // perm_module='3'.
                sqlStatement = sqlStatement.Substring(0, (sqlStatement.Length - 5));
                try
                {
                    // Flags are reset, the statement replicated and the audit logs saved only
                    // after the delete has run. oldData keeps the values of the deleted row.
                    if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(sqlStatement))
                        throw new System.Exception("Error in Delete function");
                    ResetChangesFlags();
                    if ((ClsValdaren_db1.replicationActive))
                        if ((replicationActive))
                            ClsValdaren_db1.Replicate(sqlStatement);
                    foreach (ClsAudit_logs auditLogTemp in logs)
                    {
                        // Pending window messages are processed between audit saves, as in Add.
                        System.Windows.Forms.Application.DoEvents();
                        auditLogTemp.Add();
                    }
                    return true;
                }
                catch (System.Exception e)
                {
                    // Error handling is the same as in Add. Audit entries not yet saved when an
                    // error occurs are discarded along with the local list.
                    if (ClsValdaren_db1.debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw e;
                }
                return false;
            }

            /// <summary>
            /// Queues the same DELETE as Delete, paired with a new empty parameter list, followed
            /// by any replication statements and the Delete audit inserts, for the caller to run as
            /// a batch. Unlike Delete, it does not call ResetChangesFlags or DoEvents.
            /// </summary>
            public bool DeleteSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
            {
                ClsAudit_actions auditAction;
                ClsAudit_logs auditLog;
                long auditRecId = 0;
                System.Collections.ArrayList logs = new System.Collections.ArrayList();
                auditRecId = perm_emp_id;
                // Audit entries are built before the try block, as in Delete, using the current
                // perm_emp_id as the record id.
                if ((ClsValdaren_db1.audit))
                {
                    if (audit_permission)
                    {
                        if (audit_perm_emp_id)
                        {
                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='permission' AND act_column_name='perm_emp_id'", out auditAction);
                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = System.DateTime.Now;
                            auditLog.log_rec_id = auditRecId;
                            logs.Add(auditLog);
                        }
                    }
                }
                if ((ClsValdaren_db1.audit))
                {
                    if (audit_permission)
                    {
                        if (audit_perm_module)
                        {
                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='permission' AND act_column_name='perm_module'", out auditAction);
                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = System.DateTime.Now;
                            auditLog.log_rec_id = auditRecId;
                            logs.Add(auditLog);
                        }
                    }
                }
                if ((ClsValdaren_db1.audit))
                {
                    if (audit_permission)
                    {
                        if (audit_perm_type)
                        {
                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='permission' AND act_column_name='perm_type'", out auditAction);
                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = System.DateTime.Now;
                            auditLog.log_rec_id = auditRecId;
                            logs.Add(auditLog);
                        }
                    }
                }
                // Uses the same key-only WHERE clause as Delete, trimmed in the same way.
                string sqlStatement = ("DELETE FROM [permission] WHERE perm_emp_id='" +
                    (perm_emp_id.ToString() + ("' AND perm_module='" +
                    (perm_module.ToString() + "' AND "))));
                sqlStatement = sqlStatement.Substring(0, (sqlStatement.Length - 5));
                try
                {
                    transactions.Add(sqlStatement);
                    // A fresh empty list keeps parameters the same length as transactions for this
                    // statement.
                    parameters.Add(new System.Collections.ArrayList());
                    if ((ClsValdaren_db1.replicationActive))
                        if ((replicationActive))
                            ClsValdaren_db1.ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
                    foreach (ClsAudit_logs auditLogTemp in logs)
                        auditLogTemp.AddSqlCommands(ref transactions, ref parameters);
                    return true;
                }
                catch (System.Exception e)
                {
                    // Error handling is the same as in Add. A statement already queued stays in
                    // the lists.
                    if (ClsValdaren_db1.debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw e;
                }
                return false;
            }

            /// <summary>
            /// Updates the changed columns of the row whose key is df_perm_emp_id and
            /// df_perm_module, then saves audit entries for the audited changed columns once the
            /// update has succeeded. The SET and WHERE values come from the df_ members, while each
            /// audit entry's new value comes from the plain member.
            /// </summary>
            public bool Update()
            {
                string sqlStatement = "UPDATE [permission] SET ";
                ClsAudit_actions auditAction;
                ClsAudit_logs auditLog;
                System.Collections.ArrayList logs = new System.Collections.ArrayList();
                long auditRecId = 0;
                string fieldsList;
                string whereClause;
                System.Collections.ArrayList parameters = new System.Collections.ArrayList();
                // Every audit entry for this update uses df_perm_emp_id as its record id.
                auditRecId = df_perm_emp_id;
                try
                {
                    fieldsList = "";
                    if (perm_emp_id_changed)
                    {
                        // Each changed column adds "name=N'value',", taking the value from its df_
                        // member; the trailing comma is removed once all columns are in.
                        fieldsList = fieldsList + ("perm_emp_id=N'" +
                                    (df_perm_emp_id.ToString() + "',"));
                        if ((ClsValdaren_db1.audit))
                        {
                            if (audit_permission)
                            {
                                if (audit_perm_emp_id)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='permission' AND act_column_name='perm_emp_id'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;
                                    // The audit type is chosen by comparing the text form with
                                    // "0". A new value of zero is logged as Delete, a change from
                                    // a stored zero as Insert, and anything else as Update.
                                    // Example: oldData.perm_emp_id 0 to df_perm_emp_id 42 gives
                                    // Insert, 42 to 0 gives Delete, and 42 to 57 gives Update.
                                    if ((df_perm_emp_id.ToString() == "0"))
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if ((oldData.perm_emp_id.ToString() == "0"))
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    auditLog.log_new_value = perm_emp_id.ToString();
                                    auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLog.log_rec_id = auditRecId;
                                    auditLog.log_time = System.DateTime.Now;
                                    logs.Add(auditLog);
                                }
                            }
                        }
                    }
                    // perm_module uses the same SET format and the same Delete, Insert and Update
                    // rules, based on df_perm_module and oldData.perm_module.
                    if (perm_module_changed)
                    {
                        fieldsList = fieldsList + ("perm_module=N'" +
                                    (df_perm_module.ToString() + "',"));
                        if ((ClsValdaren_db1.audit))
                        {
                            if (audit_permission)
                            {
                                if (audit_perm_module)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='permission' AND act_column_name='perm_module'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;
                                    if ((df_perm_module.ToString() == "0"))
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if ((oldData.perm_module.ToString() == "0"))
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    auditLog.log_new_value = perm_module.ToString();
                                    auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLog.log_rec_id = auditRecId;
                                    auditLog.log_time = System.DateTime.Now;
                                    logs.Add(auditLog);
                                }
                            }
                        }
                    }
                    // perm_type follows the same rules, based on df_perm_type and
                    // oldData.perm_type.
                    if (perm_type_changed)
                    {
                        fieldsList = fieldsList + ("perm_type=N'" +
                                    (df_perm_type.ToString() + "',"));
                        if ((ClsValdaren_db1.audit))
                        {
                            if (audit_permission)
                            {
                                if (audit_perm_type)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='permission' AND act_column_name='perm_type'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;
                                    if ((df_perm_type.ToString() == "0"))
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if ((oldData.perm_type.ToString() == "0"))
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    auditLog.log_new_value = perm_type.ToString();
                                    auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLog.log_rec_id = auditRecId;
                                    auditLog.log_time = System.DateTime.Now;
                                    logs.Add(auditLog);
                                }
                            }
                        }
                    }
                    // When no column has changed, the method returns true without running,
                    // replicating or auditing anything.
                    if (fieldsList == "")
                        return true;
                    sqlStatement = (sqlStatement + fieldsList);
                    // Removes the single trailing comma left by the last SET item.
                    if ((sqlStatement[(sqlStatement.Length - 1)] == ','))
                        sqlStatement = sqlStatement.Substring(0, (sqlStatement.Length - 1));
                    // Example: with only perm_type changed, df_perm_type 5, df_perm_emp_id 42 and
                    // df_perm_module 3 give UPDATE [permission] SET perm_type=N'5' WHERE
                    // perm_emp_id='42' AND perm_module='3'. The WHERE clause is built from the df_
                    // key values, the same ones the SET writes when a key column changes.
                    whereClause = " WHERE ";
                    whereClause = (whereClause + ("perm_emp_id='" +
                    (df_perm_emp_id.ToString() + "' AND ")));
                    whereClause = (whereClause + ("perm_module='" +
                    (df_perm_module.ToString() + "' AND ")));
                    // Cuts the final space, A, N, D and space, leaving the closing quote of the
                    // perm_module condition.
                    whereClause = whereClause.Substring(0, (whereClause.Length - 5));
                    sqlStatement = (sqlStatement + whereClause);
                    // As in Add, a false result from NonQueryCommand becomes an exception that the
                    // catch below handles.
                    if (parameters.Count == 0)
                    {
                        if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(sqlStatement))
                            throw new System.Exception("Error in Update function");
                    }
                    else if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(sqlStatement, parameters))
                    {
                        throw new System.Exception("Error in Update function");
                    }
                    // After success, the snapshot takes the plain member values, not the df_ ones,
                    // and the flags are reset before replication and auditing run.
                    oldData.perm_emp_id = perm_emp_id;
                    oldData.perm_module = perm_module;
                    oldData.perm_type = perm_type;
                    ResetChangesFlags();
                    if ((ClsValdaren_db1.replicationActive))
                        if ((replicationActive))
                            if (parameters.Count == 0)
                                ClsValdaren_db1.Replicate(sqlStatement);
                            else
                                ClsValdaren_db1.Replicate(sqlStatement, parameters);
                    // Audit entries are saved last, each already carrying its record id, with
                    // window messages processed between saves.
                    foreach (ClsAudit_logs auditLogTemp in logs)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        auditLogTemp.Add();
                    }
                    return true;
                }
                catch (System.Exception e)
                {
                    // Error handling is the same as in Add. Audit entries not yet saved when an
                    // error occurs are discarded.
                    if (ClsValdaren_db1.debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw e;
                }
                return false;
            }

            /// <summary>
            /// Builds the same UPDATE as Update and appends it to transactions and parameters with
            /// its own empty parameter list, instead of running it. Replication statements and
            /// audit inserts are queued after it. As in AddSqlCommands, oldData and the change
            /// flags are updated when the statement is queued, not when the batch later runs.
            /// </summary>
            public bool UpdateSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
            {
                string sqlStatement = "UPDATE [permission] SET ";
                ClsAudit_actions auditAction;
                ClsAudit_logs auditLog;
                System.Collections.ArrayList logs = new System.Collections.ArrayList();
                long auditRecId = 0;
                string fieldsList;
                string whereClause;
                System.Collections.ArrayList tempParameters = new System.Collections.ArrayList();
                auditRecId = df_perm_emp_id;
                try
                {
                    fieldsList = "";
                    // SET items, audit types and the WHERE clause are built exactly as in Update;
                    // see the example there.
                    if (perm_emp_id_changed)
                    {
                        fieldsList = fieldsList + ("perm_emp_id=N'" +
                                    (df_perm_emp_id.ToString() + "',"));
                        if ((ClsValdaren_db1.audit))
                        {
                            if (audit_permission)
                            {
                                if (audit_perm_emp_id)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='permission' AND act_column_name='perm_emp_id'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;
                                    if ((df_perm_emp_id.ToString() == "0"))
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if ((oldData.perm_emp_id.ToString() == "0"))
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    auditLog.log_new_value = perm_emp_id.ToString();
                                    auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLog.log_rec_id = auditRecId;
                                    auditLog.log_time = System.DateTime.Now;
                                    logs.Add(auditLog);
                                }
                            }
                        }
                    }
                    if (perm_module_changed)
                    {
                        fieldsList = fieldsList + ("perm_module=N'" +
                                    (df_perm_module.ToString() + "',"));
                        if ((ClsValdaren_db1.audit))
                        {
                            if (audit_permission)
                            {
                                if (audit_perm_module)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='permission' AND act_column_name='perm_module'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;
                                    if ((df_perm_module.ToString() == "0"))
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if ((oldData.perm_module.ToString() == "0"))
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    auditLog.log_new_value = perm_module.ToString();
                                    auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLog.log_rec_id = auditRecId;
                                    auditLog.log_time = System.DateTime.Now;
                                    logs.Add(auditLog);
                                }
                            }
                        }
                    }
                    if (perm_type_changed)
                    {
                        fieldsList = fieldsList + ("perm_type=N'" +
                                    (df_perm_type.ToString() + "',"));
                        if ((ClsValdaren_db1.audit))
                        {
                            if (audit_permission)
                            {
                                if (audit_perm_type)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='permission' AND act_column_name='perm_type'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;
                                    if ((df_perm_type.ToString() == "0"))
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else if ((oldData.perm_type.ToString() == "0"))
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    auditLog.log_new_value = perm_type.ToString();
                                    auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                    auditLog.log_rec_id = auditRecId;
                                    auditLog.log_time = System.DateTime.Now;
                                    logs.Add(auditLog);
                                }
                            }
                        }
                    }
                    // When nothing has changed, nothing is queued and the method returns true.
                    if (fieldsList == "")
                        return true;
                    sqlStatement = (sqlStatement + fieldsList);
                    if ((sqlStatement[(sqlStatement.Length - 1)] == ','))
                        sqlStatement = sqlStatement.Substring(0, (sqlStatement.Length - 1));
                    whereClause = " WHERE ";
                    whereClause = (whereClause + ("perm_emp_id='" +
                    (df_perm_emp_id.ToString() + "' AND ")));
                    whereClause = (whereClause + ("perm_module='" +
                    (df_perm_module.ToString() + "' AND ")));
                    whereClause = whereClause.Substring(0, (whereClause.Length - 5));
                    sqlStatement = (sqlStatement + whereClause);
                    // The statement and its parameter list are added together to keep the two
                    // lists aligned.
                    transactions.Add(sqlStatement);
                    parameters.Add(tempParameters);
                    oldData.perm_emp_id = perm_emp_id;
                    oldData.perm_module = perm_module;
                    oldData.perm_type = perm_type;
                    ResetChangesFlags();
                    // Replication statements follow the update in the same lists, through the
                    // overload chosen by the size of tempParameters.
                    if ((ClsValdaren_db1.replicationActive))
                        if ((replicationActive))
                            if (tempParameters.Count == 0)
                                ClsValdaren_db1.ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
                            else
                                ClsValdaren_db1.ReplicateSqlCommands(sqlStatement, tempParameters, ref transactions, ref parameters);
                    // Audit inserts are queued after the update and its replication, with window
                    // messages processed between them.
                    foreach (ClsAudit_logs auditLogTemp in logs)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        auditLogTemp.AddSqlCommands(ref transactions, ref parameters);
                    }
                    return true;
                }
                catch (System.Exception e)
                {
                    // Error handling is the same as in Add. Entries already appended to the
                    // caller's lists remain there.
                    if (ClsValdaren_db1.debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw e;
                }
                return false;
            }

            /// <summary>
            /// Returns the exact column names of the permission table as strings, for building the
            /// colName and condition arguments of the read methods without typing the names by
            /// hand.
            /// </summary>
            public static class Column_Names
            {
                public static string perm_emp_id
                {
                    get { return "perm_emp_id"; }
                }

                public static string perm_module
                {
                    get { return "perm_module"; }
                }

                public static string perm_type
                {
                    get { return "perm_type"; }
                }
            }

            public static partial class Functions
            {
                /// <summary>
                /// Loads the first row matching condition into a new ClsPermission, using a
                /// separate SqlEngine opened on ClsValdaren_db1.connectionString rather than the
                /// shared sqlEngine. Returns true with a filled record when a row matches, true
                /// with permission null when none does, and false with null after a caught error.
                /// Read is called only once, so any further matching rows are ignored.
                /// </summary>
                public static bool GetRecord(string condition, out ClsPermission permission)
                {
                    permission = new ClsPermission();
                    string sqlStatement = "SELECT * FROM [permission]";
                    // condition is appended after WHERE as raw SQL, so it must be a complete
                    // predicate such as perm_emp_id='42'; an empty condition leaves a bare WHERE.
                    sqlStatement = (sqlStatement + (" WHERE " + condition));
                    GenericDBEngine.SqlEngine tempSqlEngine;
                    System.Data.SqlClient.SqlDataReader dr;
                    try
                    {
                        // A new engine is created on every call, with the connection string read
                        // at that moment.
                        tempSqlEngine = new GenericDBEngine.SqlEngine(ClsValdaren_db1.connectionString);
                        if (!tempSqlEngine.ReadData(sqlStatement, out dr))
                            throw new System.Exception("Error in Get function");
                        if (dr.Read())
                        {
                            // A NULL column becomes 0; otherwise the value is converted through
                            // its text form. perm_emp_id must therefore parse as a 64-bit integer,
                            // and perm_module and perm_type as 16-bit integers, or Convert throws
                            // and the catch below handles it.
                            if (!System.Convert.IsDBNull(dr["perm_emp_id"]))
                            {
                                permission.perm_emp_id = System.Convert.ToInt64(dr["perm_emp_id"].ToString());
                            }
                            else permission.perm_emp_id = 0;
                            // Each oldData field mirrors the value just loaded, so the snapshot
                            // matches the stored row.
                            permission.oldData.perm_emp_id = permission.perm_emp_id;
                            if (!System.Convert.IsDBNull(dr["perm_module"]))
                            {
                                permission.perm_module = System.Convert.ToInt16(dr["perm_module"].ToString());
                            }
                            else permission.perm_module = 0;
                            permission.oldData.perm_module = permission.perm_module;
                            if (!System.Convert.IsDBNull(dr["perm_type"]))
                            {
                                permission.perm_type = System.Convert.ToInt16(dr["perm_type"].ToString());
                            }
                            else permission.perm_type = 0;
                            permission.oldData.perm_type = permission.perm_type;
                            // Called after all three columns are set, so the loaded record starts
                            // with its change flags reset.
                            permission.ResetChangesFlags();
                        }
                        else permission = null;
                        // The reader is closed on both the found and the not-found path before
                        // returning true.
                        dr.Close();
                        return true;
                    }
                    catch (System.Exception e)
                    {
                        // Same debug handling as the write methods. Unless the error is rethrown,
                        // execution continues to the null assignment below.
                        if (ClsValdaren_db1.debugMode)
                            System.Windows.Forms.MessageBox.Show(e.Message);
                        if (ClsValdaren_db1.debugExceptionsMode)
                            throw e;
                    }
                    // Reached only after an error that was caught and not rethrown, so the caller
                    // never receives a half-filled record.
                    permission = null;
                    return false;
                }

                /// <summary>
                /// Loads every row matching condition into new ClsPermission objects, added to
                /// permissionRecords in reader order, through the shared ClsValdaren_db1.sqlEngine.
                /// No match gives an empty list and true. After a caught error the method returns
                /// false, and any records read before the error stay in the list, because the list
                /// is created before the try block.
                /// </summary>
                public static bool GetRecords(string condition, out System.Collections.ArrayList permissionRecords)
                {
                    permissionRecords = new System.Collections.ArrayList();
                    ClsPermission tempPermission;
                    string sqlStatement = "SELECT * FROM [permission]";
                    sqlStatement = (sqlStatement + (" WHERE " + condition));
                    System.Data.SqlClient.SqlDataReader dr;
                    try
                    {
                        if (!ClsValdaren_db1.sqlEngine.ReadData(sqlStatement, out dr))
                            throw new System.Exception("Error in Get function");
                        // Each row gets its own instance, filled with the same NULL-to-0 and
                        // conversion rules as GetRecord. Its oldData is mirrored and its change
                        // flags are reset before it is added.
                        while (dr.Read())
                        {
                            tempPermission = new ClsPermission();
                            if (!System.Convert.IsDBNull(dr["perm_emp_id"]))
                            {
                                tempPermission.perm_emp_id = System.Convert.ToInt64(dr["perm_emp_id"].ToString());
                            }
                            else tempPermission.perm_emp_id = 0;
                            tempPermission.oldData.perm_emp_id = tempPermission.perm_emp_id;
                            if (!System.Convert.IsDBNull(dr["perm_module"]))
                            {
                                tempPermission.perm_module = System.Convert.ToInt16(dr["perm_module"].ToString());
                            }
                            else tempPermission.perm_module = 0;
                            tempPermission.oldData.perm_module = tempPermission.perm_module;
                            if (!System.Convert.IsDBNull(dr["perm_type"]))
                            {
                                tempPermission.perm_type = System.Convert.ToInt16(dr["perm_type"].ToString());
                            }
                            else tempPermission.perm_type = 0;
                            tempPermission.oldData.perm_type = tempPermission.perm_type;
                            tempPermission.ResetChangesFlags();
                            permissionRecords.Add(tempPermission);
                        }
                        // The reader is closed only after every row has been read.
                        dr.Close();
                        return true;
                    }
                    catch (System.Exception e)
                    {
                        if (ClsValdaren_db1.debugMode)
                            System.Windows.Forms.MessageBox.Show(e.Message);
                        if (ClsValdaren_db1.debugExceptionsMode)
                            throw e;
                    }
                    // Reached only after a caught error that was not rethrown.
                    return false;
                }
            }
        }
    }
}
