/*
 * Reads, inserts, deletes and updates rows of the [lookup_titles] table for one ClsLookup_titles
 * instance, building SQL text from column names, caller conditions and the lut_* fields. The
 * navigation methods (GetNext, GetPrevious, GetFirst, GetLast) pass their query or reader to
 * GetRecord and return its record through an out parameter. The write methods (Add, Delete,
 * Update) build one statement from the fields whose *_changed flags are set, run it through
 * sqlEngine, refresh the oldData snapshot, clear the flags, replicate the statement when both
 * replicationActive flags are on, and then save the audit rows they gathered. AddSqlCommands and
 * DeleteSqlCommands build the same statements but only append them to caller-owned transaction and
 * parameter lists, so several records can be written as one batch.
 */
using System;
using System.Collections;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsLookup_titles
        {
            /// <summary>
            /// Finds the row whose colName value comes right after cmpValue by building the text
            /// "colName&gt;'value' ORDER BY colName" and passing it to GetRecord. The result of
            /// GetRecord is returned as is. Single quotes in cmpValue are doubled first: for
            /// colName lut_name and cmpValue a'b the text is lut_name&gt;'a''b' ORDER BY lut_name.
            /// The comparison is always written as a quoted string literal, even for numeric
            /// columns such as lut_id.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, out ClsLookup_titles nextRecord)
            {
                return GetRecord(colName + ">'" + cmpValue.Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Works like the two-argument GetNext, but adds the caller's sqlCondition with AND
            /// before the ORDER BY. sqlCondition goes into the text unchanged, so it must already
            /// be valid SQL with its own quoting.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsLookup_titles nextRecord)
            {
                return GetRecord(colName + ">'" + cmpValue.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Mirror of GetNext: it uses "&lt;" and sorts with ORDER BY colName DESC, so the first
            /// row read is the nearest one below cmpValue. For colName lut_id and cmpValue 10 the
            /// text is lut_id&lt;'10' ORDER BY lut_id DESC.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, out ClsLookup_titles prevRecord)
            {
                return GetRecord(colName + "<'" + cmpValue.Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Same as the three-argument GetPrevious, with sqlCondition added by AND in front of
            /// the descending ORDER BY. The condition text is inserted without escaping.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsLookup_titles prevRecord)
            {
                return GetRecord(colName + "<'" + cmpValue.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Returns the lowest row by colName. A failed read returns false with firstRecord
            /// still null. If the reader opens but GetRecord cannot fill a record from it, an
            /// exception is thrown instead of returning false, because this throw is not inside any
            /// try block.
            /// </summary>
            public bool GetFirst(string colName, out ClsLookup_titles firstRecord)
            {
                firstRecord = null;
                System.Data.SqlClient.SqlDataReader sqlReader;

                // colName is put into the ORDER BY without quoting or escaping, so it must be a
                // real column name or a valid sort expression.
                if (!sqlEngine.ReadData("SELECT * FROM [lookup_titles] ORDER BY " + colName, out sqlReader))
                    return false;

                // This is the reader overload of GetRecord, not the condition overload that the
                // GetNext and GetPrevious methods use. The reader is closed only after this call
                // succeeds.
                if (!GetRecord(sqlReader, out firstRecord))
                    throw new System.Exception("Error in Get function");

                sqlReader.Close();
                return true;
            }

            /// <summary>
            /// Same as the one-argument GetFirst, but sqlCondition is placed after WHERE exactly as
            /// given. An empty condition would leave "WHERE ORDER BY" in the statement.
            /// </summary>
            public bool GetFirst(string colName, string sqlCondition, out ClsLookup_titles firstRecord)
            {
                firstRecord = null;
                System.Data.SqlClient.SqlDataReader sqlReader;

                if (!sqlEngine.ReadData("SELECT * FROM [lookup_titles] WHERE " + sqlCondition + " ORDER BY " + colName, out sqlReader))
                    return false;

                if (!GetRecord(sqlReader, out firstRecord))
                    throw new System.Exception("Error in Get function");

                sqlReader.Close();
                return true;
            }

            /// <summary>
            /// Reads the table sorted by colName in descending order, so the record GetRecord takes
            /// from the reader is the highest one. The return and exception behaviour is the same
            /// as GetFirst.
            /// </summary>
            public bool GetLast(string colName, out ClsLookup_titles lastRecord)
            {
                lastRecord = null;
                System.Data.SqlClient.SqlDataReader sqlReader;

                if (!sqlEngine.ReadData("SELECT * FROM [lookup_titles] ORDER BY " + colName + " DESC", out sqlReader))
                    return false;

                if (!GetRecord(sqlReader, out lastRecord))
                    throw new System.Exception("Error in Get function");

                sqlReader.Close();
                return true;
            }

            /// <summary>
            /// Descending version of the conditional GetFirst. sqlCondition goes straight after
            /// WHERE.
            /// </summary>
            public bool GetLast(string colName, string sqlCondition, out ClsLookup_titles lastRecord)
            {
                lastRecord = null;
                System.Data.SqlClient.SqlDataReader sqlReader;

                if (!sqlEngine.ReadData("SELECT * FROM [lookup_titles] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out sqlReader))
                    return false;

                if (!GetRecord(sqlReader, out lastRecord))
                    throw new System.Exception("Error in Get function");

                sqlReader.Close();
                return true;
            }

            /// <summary>
            /// Inserts a row holding only the fields whose *_changed flag is set, so unchanged
            /// columns get their database defaults. It returns true after a successful insert, and
            /// also returns true when nothing changed, without touching the database. Errors are
            /// caught: false is returned unless debugExceptionsMode rethrows. The audit rows are
            /// collected first and written only after the insert and replication have succeeded.
            /// </summary>
            public bool Add()
            {
                string insertStr;
                string valueStr = "";
                string colStr = "";
                ClsAudit_actions tabActions;
                ClsAudit_logs log;
                // Holds ClsAudit_logs objects built while the statement is assembled. They are
                // saved at the end, once the row is in the table and df_lut_id can be stamped on
                // each one.
                ArrayList auditLogs = new ArrayList();
                // Collects a SqlParameter for each changed text column (lut_name, lut_desc). Its
                // count later decides which NonQueryCommand and Replicate overload is used.
                ArrayList parameters = new ArrayList();
                System.Data.SqlClient.SqlParameter parameter;

                try
                {
                    // lut_id is written into the VALUES list as an N'...' string literal from
                    // ToString(), not as a parameter. SQL Server converts that literal to the
                    // column type.
                    if (lut_id_changed)
                    {
                        colStr += "lut_id,";
                        valueStr += "N'" + lut_id.ToString() + "',";
                        if (lut_id_changed)
                        {
                            // An audit row is made only when three switches are all on: the global
                            // audit flag, the table switch audit_lookup_titles, and the per-column
                            // switch, here audit_lut_id.
                            if (audit)
                            {
                                if (audit_lookup_titles)
                                {
                                    if (audit_lut_id)
                                    {
                                        tabActions = new ClsAudit_actions();
                                        // Looks up the audit action row for this table and column.
                                        // Its act_key links the log entry to that action. The same
                                        // object is passed as the out target, so tabActions is
                                        // replaced by the record GetRecord returns.
                                        tabActions.GetRecord("act_table_name='lookup_titles' AND act_column_name='lut_id'", out tabActions);
                                        log = new ClsAudit_logs();
                                        log.log_act_key = tabActions.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = lut_id.ToString();
                                        log.log_user_id = auditUserId;
                                        // log_time is taken when the log is built, which is before
                                        // the insert actually runs.
                                        log.log_time = System.DateTime.Now;
                                        auditLogs.Add(log);
                                    }
                                }
                            }
                        }
                    }
                    if (lut_name_changed)
                    {
                        colStr += "lut_name,";
                        valueStr += "@lut_name,";
                        // A null lut_name is sent as an empty string. The database column
                        // therefore gets '' rather than NULL, and the audit value below uses the
                        // same substitution.
                        parameter = new System.Data.SqlClient.SqlParameter("@lut_name", lut_name ?? "");
                        parameters.Add(parameter);
                        if (lut_name_changed)
                        {
                            if (audit)
                            {
                                if (audit_lookup_titles)
                                {
                                    if (audit_lut_name)
                                    {
                                        tabActions = new ClsAudit_actions();
                                        tabActions.GetRecord("act_table_name='lookup_titles' AND act_column_name='lut_name'", out tabActions);
                                        log = new ClsAudit_logs();
                                        log.log_act_key = tabActions.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = lut_name ?? "";
                                        log.log_user_id = auditUserId;
                                        log.log_time = System.DateTime.Now;
                                        auditLogs.Add(log);
                                    }
                                }
                            }
                        }
                    }
                    if (lut_desc_changed)
                    {
                        colStr += "lut_desc,";
                        valueStr += "@lut_desc,";
                        // Same null-to-empty rule as lut_name: a null lut_desc is stored and
                        // audited as "".
                        parameter = new System.Data.SqlClient.SqlParameter("@lut_desc", lut_desc ?? "");
                        parameters.Add(parameter);
                        if (lut_desc_changed)
                        {
                            if (audit)
                            {
                                if (audit_lookup_titles)
                                {
                                    if (audit_lut_desc)
                                    {
                                        tabActions = new ClsAudit_actions();
                                        tabActions.GetRecord("act_table_name='lookup_titles' AND act_column_name='lut_desc'", out tabActions);
                                        log = new ClsAudit_logs();
                                        log.log_act_key = tabActions.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = lut_desc ?? "";
                                        log.log_user_id = auditUserId;
                                        log.log_time = System.DateTime.Now;
                                        auditLogs.Add(log);
                                    }
                                }
                            }
                        }
                    }
                    if (lut_status_changed)
                    {
                        colStr += "lut_status,";
                        // lut_status is inlined as an N'...' literal, like lut_id. Only lut_name
                        // and lut_desc travel as parameters.
                        valueStr += "N'" + lut_status.ToString() + "',";
                        if (lut_status_changed)
                        {
                            if (audit)
                            {
                                if (audit_lookup_titles)
                                {
                                    if (audit_lut_status)
                                    {
                                        tabActions = new ClsAudit_actions();
                                        tabActions.GetRecord("act_table_name='lookup_titles' AND act_column_name='lut_status'", out tabActions);
                                        log = new ClsAudit_logs();
                                        log.log_act_key = tabActions.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = lut_status.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = System.DateTime.Now;
                                        auditLogs.Add(log);
                                    }
                                }
                            }
                        }
                    }
                    // No changed field means no statement. Returning true here skips the snapshot
                    // refresh, the flag reset, replication and audit.
                    if (colStr == "")
                        return true;

                    // remove the last comma
                    colStr = colStr.Substring(0, colStr.Length - 1);
                    // Each column and value fragment was added with a trailing comma, so the last
                    // character is cut from both lists. They are never empty at this point because
                    // of the check above.
                    valueStr = valueStr.Substring(0, valueStr.Length - 1);

                    // For example, with only lut_name and lut_status (value 1) changed, the
                    // statement is INSERT INTO [lookup_titles] (lut_name,lut_status) VALUES
                    // (@lut_name,N'1').
                    insertStr = "INSERT INTO [lookup_titles] (" + colStr + ") VALUES (" + valueStr + ")";

                    // The parameterized overload is used only when at least one @ placeholder was
                    // added. Otherwise the plain overload runs the text alone. A false result is
                    // turned into an exception so the catch block handles it.
                    if (parameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(insertStr))
                            throw new System.Exception("Error in Add function, can not execute sql statement");
                    }
                    else
                        if (!sqlEngine.NonQueryCommand(insertStr, parameters))
                        throw new System.Exception("Error in Add function, can not execute sql statement");


                    // oldData now mirrors the stored row. Update later uses oldData.lut_id in its
                    // WHERE clause and compares the new values against oldData to choose Insert or
                    // Update audit types.
                    oldData.lut_id = lut_id;
                    oldData.lut_name = lut_name;
                    oldData.lut_desc = lut_desc;
                    oldData.lut_status = lut_status;

                    // Clears the *_changed flags, so calling Add or Update again without new edits
                    // finds nothing to write.
                    ResetChangesFlags();

                    // Replication needs both the unqualified replicationActive and
                    // ClsValdaren_db1.replicationActive to be true. The same statement text, with
                    // the same parameter list when there is one, is passed on.
                    if (replicationActive)
                        if (ClsValdaren_db1.replicationActive)
                        {
                            if (parameters.Count == 0)
                                Replicate(insertStr);
                            else
                                Replicate(insertStr, parameters);
                        }

                    // Audit rows are saved one by one after the insert, so a failed insert leaves
                    // no audit trail. If one log's Add fails, the logs before it stay saved.
                    foreach (ClsAudit_logs l in auditLogs)
                    {
                        // Lets the Windows Forms message loop handle pending events between audit
                        // inserts, so the UI keeps updating during long runs. It also means UI
                        // event handlers can run in the middle of this loop.
                        System.Windows.Forms.Application.DoEvents();
                        // The record id comes from df_lut_id at this point, after the insert, not
                        // from the lut_id value recorded as log_new_value.
                        l.log_rec_id = df_lut_id;
                        l.Add();
                    }

                    return true;
                }
                catch (System.Exception ex)
                {
                    // debugMode shows the error in a message box, and debugExceptionsMode rethrows
                    // it. With both off, the error is swallowed and the method falls through to
                    // return false.
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }

                return false;
            }



            /// <summary>
            /// Builds the same INSERT as Add but does not run it. It appends the statement to
            /// transactions and its parameter list to parameters, so the caller can run the whole
            /// batch later. Audit and replication commands are appended to the same lists after the
            /// insert. The return values and the catch behaviour match Add.
            /// </summary>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string insertStr;
                string valueStr = "";
                string colStr = "";
                ClsAudit_actions tabActions;
                ClsAudit_logs log;
                ArrayList auditLogs = new ArrayList();
                System.Data.SqlClient.SqlParameter parameter;
                // Parameters for this one statement are kept in their own list. The whole list
                // becomes a single entry of the caller's parameters list, next to the matching SQL
                // text.
                ArrayList parameters2 = new ArrayList();

                try
                {
                    if (lut_id_changed)
                    {
                        colStr += "lut_id,";
                        valueStr += "N'" + lut_id.ToString() + "',";
                        if (lut_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_lookup_titles)
                                {
                                    if (audit_lut_id)
                                    {
                                        tabActions = new ClsAudit_actions();
                                        tabActions.GetRecord("act_table_name='lookup_titles' AND act_column_name='lut_id'", out tabActions);
                                        log = new ClsAudit_logs();
                                        log.log_act_key = tabActions.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = lut_id.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = System.DateTime.Now;
                                        auditLogs.Add(log);
                                    }
                                }
                            }
                        }
                    }
                    if (lut_name_changed)
                    {
                        colStr += "lut_name,";
                        valueStr += "@lut_name,";
                        parameter = new System.Data.SqlClient.SqlParameter("@lut_name", lut_name ?? "");
                        parameters2.Add(parameter);
                        if (lut_name_changed)
                        {
                            if (audit)
                            {
                                if (audit_lookup_titles)
                                {
                                    if (audit_lut_name)
                                    {
                                        tabActions = new ClsAudit_actions();
                                        tabActions.GetRecord("act_table_name='lookup_titles' AND act_column_name='lut_name'", out tabActions);
                                        log = new ClsAudit_logs();
                                        log.log_act_key = tabActions.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = lut_name ?? "";
                                        log.log_user_id = auditUserId;
                                        log.log_time = System.DateTime.Now;
                                        auditLogs.Add(log);
                                    }
                                }
                            }
                        }
                    }
                    if (lut_desc_changed)
                    {
                        colStr += "lut_desc,";
                        valueStr += "@lut_desc,";
                        parameter = new System.Data.SqlClient.SqlParameter("@lut_desc", lut_desc ?? "");
                        parameters2.Add(parameter);
                        if (lut_desc_changed)
                        {
                            if (audit)
                            {
                                if (audit_lookup_titles)
                                {
                                    if (audit_lut_desc)
                                    {
                                        tabActions = new ClsAudit_actions();
                                        tabActions.GetRecord("act_table_name='lookup_titles' AND act_column_name='lut_desc'", out tabActions);
                                        log = new ClsAudit_logs();
                                        log.log_act_key = tabActions.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = lut_desc ?? "";
                                        log.log_user_id = auditUserId;
                                        log.log_time = System.DateTime.Now;
                                        auditLogs.Add(log);
                                    }
                                }
                            }
                        }
                    }
                    if (lut_status_changed)
                    {
                        colStr += "lut_status,";
                        valueStr += "N'" + lut_status.ToString() + "',";
                        if (lut_status_changed)
                        {
                            if (audit)
                            {
                                if (audit_lookup_titles)
                                {
                                    if (audit_lut_status)
                                    {
                                        tabActions = new ClsAudit_actions();
                                        tabActions.GetRecord("act_table_name='lookup_titles' AND act_column_name='lut_status'", out tabActions);
                                        log = new ClsAudit_logs();
                                        log.log_act_key = tabActions.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = lut_status.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = System.DateTime.Now;
                                        auditLogs.Add(log);
                                    }
                                }
                            }
                        }
                    }

                    // Nothing changed means nothing is queued: both lists stay as they were and
                    // true is returned.
                    if (colStr == "")
                        return true;

                    // remove the last comma
                    colStr = colStr.Substring(0, colStr.Length - 1);
                    valueStr = valueStr.Substring(0, valueStr.Length - 1);

                    insertStr = "INSERT INTO [lookup_titles] (" + colStr + ") VALUES (" + valueStr + ")";
                    // The statement text and its parameter list are added as a pair, so entry n of
                    // transactions matches entry n of parameters. Anything that appends to these
                    // lists has to keep that pairing.
                    transactions.Add(insertStr);
                    // The ArrayList is added as one element, even when it is empty (lut_id and
                    // lut_status only), which keeps the two lists the same length.
                    parameters.Add(parameters2);

                    // The snapshot and flags are updated as soon as the command is queued, before
                    // the caller executes the batch. If the batch later fails, this object already
                    // treats the values as stored.
                    oldData.lut_id = lut_id;
                    oldData.lut_name = lut_name;
                    oldData.lut_desc = lut_desc;
                    oldData.lut_status = lut_status;

                    ResetChangesFlags();

                    // Replication commands go into the same transaction lists, right after the
                    // insert, instead of being run now. The overload is chosen by whether this
                    // statement has parameters.
                    if (replicationActive)
                        if (ClsValdaren_db1.replicationActive)
                        {
                            if (parameters2.Count == 0)
                                ReplicateSqlCommands(insertStr, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(insertStr, parameters2, ref transactions, ref parameters);
                        }

                    // Each audit log queues its own insert into the batch, after the data and
                    // replication commands. It is stamped with df_lut_id as known at queue time.
                    foreach (ClsAudit_logs l in auditLogs)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        l.log_rec_id = df_lut_id;
                        l.AddSqlCommands(ref transactions, ref parameters);
                    }

                    return true;
                }
                catch (System.Exception ex)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }

                return false;
            }

            /// <summary>
            /// Deletes the row matching the current lut_id and, when auditing is on, writes a
            /// Delete audit row for each audited column whether or not that column changed. The
            /// audit objects are built before the delete, outside the try block, so a failure in an
            /// audit lookup there is not caught here. Unlike Add and Update, oldData is left as it
            /// was.
            /// </summary>
            public bool Delete()
            {
                ClsAudit_actions tabActions;
                ClsAudit_logs log;
                Int64 delRecId = 0;
                ArrayList auditLogs = new ArrayList();

                // The id is taken before anything else, so every audit row of this delete points
                // at the same record.
                delRecId = lut_id;

                // These four blocks follow the same pattern, one per column: with audit,
                // audit_lookup_titles and the column switch all on, an audit row of type Delete is
                // queued.
                if (audit)
                {
                    if (audit_lookup_titles)
                    {
                        if (audit_lut_id)
                        {
                            tabActions = new ClsAudit_actions();
                            tabActions.GetRecord("act_table_name='lookup_titles' AND act_column_name='lut_id'", out tabActions);
                            log = new ClsAudit_logs();
                            log.log_act_key = tabActions.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            // A delete has no new value, so each audit row stores an empty string.
                            // The old value is not recorded.
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = delRecId;
                            auditLogs.Add(log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_lookup_titles)
                    {
                        if (audit_lut_name)
                        {
                            tabActions = new ClsAudit_actions();
                            tabActions.GetRecord("act_table_name='lookup_titles' AND act_column_name='lut_name'", out tabActions);
                            log = new ClsAudit_logs();
                            log.log_act_key = tabActions.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = delRecId;
                            auditLogs.Add(log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_lookup_titles)
                    {
                        if (audit_lut_desc)
                        {
                            tabActions = new ClsAudit_actions();
                            tabActions.GetRecord("act_table_name='lookup_titles' AND act_column_name='lut_desc'", out tabActions);
                            log = new ClsAudit_logs();
                            log.log_act_key = tabActions.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = delRecId;
                            auditLogs.Add(log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_lookup_titles)
                    {
                        if (audit_lut_status)
                        {
                            tabActions = new ClsAudit_actions();
                            tabActions.GetRecord("act_table_name='lookup_titles' AND act_column_name='lut_status'", out tabActions);
                            log = new ClsAudit_logs();
                            log.log_act_key = tabActions.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = delRecId;
                            auditLogs.Add(log);
                        }
                    }
                }

                // The WHERE clause is built with a trailing " AND " and then cut by exactly five
                // characters. For lut_id 42 the result is DELETE FROM [lookup_titles] WHERE
                // lut_id='42'.
                string deleteStr = "DELETE FROM [lookup_titles] WHERE lut_id='" + lut_id.ToString() + "' AND ";
                deleteStr = deleteStr.Substring(0, deleteStr.Length - 5);

                try
                {
                    // A false result from the engine is turned into an exception, so the catch
                    // block reports it and the method returns false with no replication and no
                    // audit rows.
                    if (!sqlEngine.NonQueryCommand(deleteStr))
                        throw new System.Exception("Error in Delete function");

                    // The change flags are cleared so that leftover edits on the deleted object
                    // are not written by a later Add or Update.
                    ResetChangesFlags();

                    if (replicationActive)
                        if (ClsValdaren_db1.replicationActive)
                            Replicate(deleteStr);

                    // The audit rows already carry delRecId, so they are saved as built, after the
                    // delete has succeeded.
                    foreach (ClsAudit_logs l in auditLogs)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        l.Add();
                    }

                    return true;
                }
                catch (System.Exception ex)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }

                return false;
            }

            /// <summary>
            /// Queues the same DELETE as Delete, plus replication and audit commands, into the
            /// caller's transaction lists instead of running them. The audit rows are built from
            /// the same three-level switches, before the try block.
            /// </summary>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                ClsAudit_actions tabActions;
                ClsAudit_logs log;
                Int64 delRecId = 0;
                ArrayList auditLogs = new ArrayList();

                delRecId = lut_id;

                if (audit)
                {
                    if (audit_lookup_titles)
                    {
                        if (audit_lut_id)
                        {
                            tabActions = new ClsAudit_actions();
                            tabActions.GetRecord("act_table_name='lookup_titles' AND act_column_name='lut_id'", out tabActions);
                            log = new ClsAudit_logs();
                            log.log_act_key = tabActions.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = delRecId;
                            auditLogs.Add(log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_lookup_titles)
                    {
                        if (audit_lut_name)
                        {
                            tabActions = new ClsAudit_actions();
                            tabActions.GetRecord("act_table_name='lookup_titles' AND act_column_name='lut_name'", out tabActions);
                            log = new ClsAudit_logs();
                            log.log_act_key = tabActions.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = delRecId;
                            auditLogs.Add(log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_lookup_titles)
                    {
                        if (audit_lut_desc)
                        {
                            tabActions = new ClsAudit_actions();
                            tabActions.GetRecord("act_table_name='lookup_titles' AND act_column_name='lut_desc'", out tabActions);
                            log = new ClsAudit_logs();
                            log.log_act_key = tabActions.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = delRecId;
                            auditLogs.Add(log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_lookup_titles)
                    {
                        if (audit_lut_status)
                        {
                            tabActions = new ClsAudit_actions();
                            tabActions.GetRecord("act_table_name='lookup_titles' AND act_column_name='lut_status'", out tabActions);
                            log = new ClsAudit_logs();
                            log.log_act_key = tabActions.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = delRecId;
                            auditLogs.Add(log);
                        }
                    }
                }

                string deleteStr = "DELETE FROM [lookup_titles] WHERE lut_id='" + lut_id.ToString() + "' AND ";
                deleteStr = deleteStr.Substring(0, deleteStr.Length - 5);

                try
                {
                    transactions.Add(deleteStr);
                    // DELETE has no parameters, but an empty list is still added so the parameters
                    // list stays aligned with the transactions list.
                    parameters.Add(new ArrayList());

                    // Replication of the delete is queued into the same batch, right after the
                    // delete statement.
                    if (replicationActive)
                        if (ClsValdaren_db1.replicationActive)
                            ReplicateSqlCommands(deleteStr, ref transactions, ref parameters);

                    // Unlike the other write methods, this loop does not call DoEvents. Each log
                    // only queues its insert.
                    foreach (ClsAudit_logs l in auditLogs)
                    {
                        l.AddSqlCommands(ref transactions, ref parameters);
                    }

                    return true;
                }
                catch (System.Exception ex)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }

                return false;
            }



            /// <summary>
            /// Writes the changed columns to the row identified by oldData.lut_id and returns true
            /// on success or when nothing changed. The values written come from the df_lut_*
            /// members, while the audit rows record the lut_* values. Each audit row gets its
            /// action type from the before and after values: Delete when the new value is empty or
            /// zero, Insert when the old one was, and Update otherwise.
            /// </summary>
            public bool Update()
            {
                string updateStr = "UPDATE [lookup_titles] SET ";
                ClsAudit_actions tabActions;
                ClsAudit_logs log;
                ArrayList auditLogs = new ArrayList();
                Int64 upRecId = 0;
                System.Data.SqlClient.SqlParameter parameter;
                ArrayList parameters = new ArrayList();
                // Every audit row of this update is stamped with df_lut_id as it was at entry.
                upRecId = df_lut_id;

                try
                {
                    string cols = "";
                    string whereCondition = "";
                    if (lut_id_changed)
                    {
                        // The new key is inlined as a literal from df_lut_id. The row itself is
                        // still found through oldData.lut_id in the WHERE clause, so changing the
                        // key works.
                        cols += "lut_id=N'" + df_lut_id.ToString() + "',";
                        if (audit)
                        {
                            if (audit_lookup_titles)
                            {
                                if (audit_lut_id)
                                {
                                    tabActions = new ClsAudit_actions();
                                    tabActions.GetRecord("act_table_name='lookup_titles' AND act_column_name='lut_id'", out tabActions);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = tabActions.act_key;
                                    // The comparison is done on the ToString() text, so a value of
                                    // zero means "no value". For example, old 0 and new 5 gives
                                    // Insert, old 5 and new 0 gives Delete, and old 5 and new 7
                                    // gives Update.
                                    if (df_lut_id.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.lut_id.ToString() == "0")
                                            log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    // The audit stores lut_id as the new value, while the SET
                                    // clause above used df_lut_id.
                                    log.log_new_value = lut_id.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = upRecId;
                                    log.log_time = System.DateTime.Now;
                                    auditLogs.Add(log);
                                }
                            }
                        }
                    }
                    if (lut_name_changed)
                    {
                        cols += "lut_name=@lut_name,";
                        // The parameter carries df_lut_name, with null turned into "", matching
                        // the null rule in Add.
                        parameter = new System.Data.SqlClient.SqlParameter("@lut_name", df_lut_name ?? "");
                        parameters.Add(parameter);
                        if (audit)
                        {
                            if (audit_lookup_titles)
                            {
                                if (audit_lut_name)
                                {
                                    tabActions = new ClsAudit_actions();
                                    tabActions.GetRecord("act_table_name='lookup_titles' AND act_column_name='lut_name'", out tabActions);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = tabActions.act_key;
                                    // For text columns, null and "" both count as empty. A cleared
                                    // name is logged as Delete, a first-time name as Insert, and
                                    // anything else as Update.
                                    if ((df_lut_name ?? "") == "")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if ((oldData.lut_name ?? "") == "")
                                            log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = lut_name ?? "";
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = upRecId;
                                    log.log_time = System.DateTime.Now;
                                    auditLogs.Add(log);
                                }
                            }
                        }
                    }
                    if (lut_desc_changed)
                    {
                        cols += "lut_desc=@lut_desc,";
                        parameter = new System.Data.SqlClient.SqlParameter("@lut_desc", df_lut_desc ?? "");
                        parameters.Add(parameter);
                        if (audit)
                        {
                            if (audit_lookup_titles)
                            {
                                if (audit_lut_desc)
                                {
                                    tabActions = new ClsAudit_actions();
                                    tabActions.GetRecord("act_table_name='lookup_titles' AND act_column_name='lut_desc'", out tabActions);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = tabActions.act_key;
                                    if ((df_lut_desc ?? "") == "")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if ((oldData.lut_desc ?? "") == "")
                                            log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = lut_desc ?? "";
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = upRecId;
                                    log.log_time = System.DateTime.Now;
                                    auditLogs.Add(log);
                                }
                            }
                        }
                    }
                    if (lut_status_changed)
                    {
                        // Inlined as an N'...' literal, like lut_id. Its audit type is chosen by
                        // the same rule where "0" means empty.
                        cols += "lut_status=N'" + df_lut_status.ToString() + "',";
                        if (audit)
                        {
                            if (audit_lookup_titles)
                            {
                                if (audit_lut_status)
                                {
                                    tabActions = new ClsAudit_actions();
                                    tabActions.GetRecord("act_table_name='lookup_titles' AND act_column_name='lut_status'", out tabActions);
                                    log = new ClsAudit_logs();
                                    log.log_act_key = tabActions.act_key;
                                    if (df_lut_status.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.lut_status.ToString() == "0")
                                            log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = lut_status.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = upRecId;
                                    log.log_time = System.DateTime.Now;
                                    auditLogs.Add(log);
                                }
                            }
                        }
                    }

                    // No changed columns means no UPDATE statement, no reset and no audit rows.
                    if (cols == "")
                        return true;
                    updateStr += cols;
                    // Removes the trailing comma left by the last column fragment. For example,
                    // lut_name=@lut_name, becomes lut_name=@lut_name.
                    if (updateStr[updateStr.Length - 1] == ',')
                        updateStr = updateStr.Substring(0, updateStr.Length - 1);

                    whereCondition = " WHERE ";
                    // The row is matched by the key from the last load or write (oldData), not by
                    // the possibly edited lut_id. The trailing " AND " is cut off in the next
                    // line, just as in Delete.
                    whereCondition += "lut_id='" + oldData.lut_id.ToString() + "' AND ";
                    whereCondition = whereCondition.Substring(0, whereCondition.Length - 5);
                    // For example, with only lut_name changed and oldData.lut_id 42, the statement
                    // is UPDATE [lookup_titles] SET lut_name=@lut_name WHERE lut_id='42'.
                    updateStr += whereCondition;

                    // The overload depends on whether any text column added a parameter. Changes
                    // to only lut_id or lut_status run as plain text.
                    if (parameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(updateStr))
                            throw new System.Exception("Error in Update function");
                    }
                    else
                        if (!sqlEngine.NonQueryCommand(updateStr, parameters))
                        throw new System.Exception("Error in Update function");


                    // The snapshot takes the lut_* values, so the next Update matches its WHERE
                    // clause against the lut_id just stored.
                    oldData.lut_id = lut_id;
                    oldData.lut_name = lut_name;
                    oldData.lut_desc = lut_desc;
                    oldData.lut_status = lut_status;

                    ResetChangesFlags();

                    // Replication repeats the same UPDATE text and parameters, and runs only when
                    // both replicationActive flags are true.
                    if (replicationActive)
                        if (ClsValdaren_db1.replicationActive)
                        {
                            if (parameters.Count == 0)
                                Replicate(updateStr);
                            else
                                Replicate(updateStr, parameters);
                        }

                    // Audit rows are saved only after the update and its replication succeed.
                    // DoEvents runs between saves, as in Add.
                    foreach (ClsAudit_logs l in auditLogs)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        l.Add();
                    }

                    return true;
                }
                catch (System.Exception ex)
                {
                    // Same error handling as Add: show the message in debugMode, rethrow in
                    // debugExceptionsMode, and otherwise return false below.
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }

                return false;
            }
        }
    }
}
