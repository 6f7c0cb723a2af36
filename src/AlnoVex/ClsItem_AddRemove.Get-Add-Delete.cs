/*
 * Reads, inserts and deletes rows of the item_AddRemove table for one in-memory record, and keeps
 * per-column audit logs and optional replication in step with each write. GetLast runs a
 * descending-ordered SELECT through sqlEngine and fills a record from the first row the reader
 * yields. Add builds an INSERT from only the fields whose change flags are set and executes it at
 * once, while AddSqlCommands builds the same INSERT but appends it to caller-owned command and
 * parameter lists for later batch execution. After a successful insert or queue, both copy the
 * current values into oldData, reset the change flags, replicate when replication is switched on
 * both globally and for this table, and then write or queue the audit logs. Delete removes the row
 * matched by iar_id and iar_date and logs one Delete entry for every audited column.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data.SqlClient;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsItem_AddRemove
        {
            #region GET Methods
            /// <summary>
            /// Get last record from 'item_AddRemove' table
            /// </summary>
            /// <param name="colName">Column name to order by the table.</param>
            /// <param name="lastRecord">Last record object. When function return false this object will return null.</param>
            /// <returns>Return true when get last record in 'item_AddRemove', otherwish return false.</returns>
            public bool GetLast(string colName, out ClsItem_AddRemove lastRecord)
            {
                // lastRecord is set to null before any query so that every early false return
                // leaves the out parameter null.
                lastRecord = null;
                SqlDataReader lastRecordReader;
                // colName and the rest of the statement are joined as text, so colName must be a
                // valid column expression for item_AddRemove; sorting DESC puts the largest value
                // first, which GetRecord then reads as the "last" record.
                if (!sqlEngine.ReadData("SELECT * FROM [item_AddRemove] ORDER BY " + colName + " DESC", out lastRecordReader))
                    return false;
                // A reader that opened but could not be turned into a record raises an exception
                // straight to the caller, because this method has no try block; only a failed
                // ReadData becomes a plain false.
                if (!GetRecord(lastRecordReader, out lastRecord))
                    throw new Exception("Error in Get function");
                // The reader is closed only on the success path, after GetRecord has consumed the
                // row it needs.
                lastRecordReader.Close();
                return true;
            }
            /// <summary>
            /// Get last record from 'item_AddRemove' table that match a given condition.
            /// </summary>
            /// <param name="colName">Column name to order by the table.</param>
            /// <param name="sqlCondition">SQL condition to apply when search for last record.</param>
            /// <param name="lastRecord">Last record object. When function return false this object will return null.</param>
            /// <returns>Return true when get last record in 'item_AddRemove', otherwish return false.</returns>
            public bool GetLast(string colName, string sqlCondition, out ClsItem_AddRemove lastRecord)
            {
                // Same contract as the one-argument overload: null on every false return.
                lastRecord = null;
                SqlDataReader lastRecordReader;
                // sqlCondition is inserted verbatim between WHERE and ORDER BY, so it must be a
                // complete SQL boolean expression, for example "iar_branch=3"; the condition
                // filters first and the descending sort then picks the top row among the matches.
                if (!sqlEngine.ReadData("SELECT * FROM [item_AddRemove] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out lastRecordReader))
                    return false;
                // As in the other overload, a GetRecord failure throws rather than returning
                // false.
                if (!GetRecord(lastRecordReader, out lastRecord))
                    throw new Exception("Error in Get function");
                lastRecordReader.Close();
                return true;
            }
            #endregion
            #region Add, Relace 1, Delete Methods

            #region Add One Record

            /// <summary>
            /// Inserts this record using only the columns whose *_changed flag is set, so unflagged
            /// columns take their database defaults; returns true on success or when nothing
            /// changed, and false when an exception was caught and debugExceptionsMode is off.
            /// </summary>
            public bool Add()
            {
                // Audit And Replicate Process
                string transaction;
                // Despite its name this holds the whole comma-separated VALUES list for every
                // changed column, built in the same order as changedFields so that each value
                // lines up with its column.
                String iar_idValues = "";
                // Comma-separated column list; each changed field appends its name plus a trailing
                // comma, and the last comma is trimmed before the statement is built.
                string changedFields = "";
                ClsAudit_actions ac_actions;
                // Audit entries are collected here first and written only after the INSERT
                // succeeds, so a failed insert leaves no audit trail.
                List<ClsAudit_logs> logs = new List<ClsAudit_logs>();
                ClsAudit_logs userRec;
                // Holds SqlParameter objects for the columns sent as parameters rather than as
                // inline literals; in this method only iar_note takes this route, so the list has
                // zero or one entry.
                ArrayList parameters = new ArrayList();
                try
                {
                    // Each column block does two jobs: it adds the column to the INSERT, and, if
                    // auditing is on globally, for this table and for this column, it prepares an
                    // Insert audit entry.
                    if (iar_id_changed)
                    {
                        changedFields += "iar_id,";
                        // Non-note values are embedded as N'...' literals using the value's
                        // default ToString(), so numeric and boolean values reach SQL Server as
                        // Unicode strings and rely on its implicit conversion to the column type.
                        iar_idValues += "N'" + iar_id + "',";
                        //audit
                        if (iar_id_changed)
                            if (ClsValdaren_db1.audit)
                                if (audit_item_AddRemove)
                                    if (audit_iar_id)
                                    {
                                        ac_actions = new ClsAudit_actions();
                                        // The audit action key is looked up per column by table
                                        // and column name; the out argument replaces the freshly
                                        // created instance with the record GetRecord finds.
                                        ac_actions.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_id'", out ac_actions);
                                        userRec = new ClsAudit_logs();
                                        // act_key ties the log entry to that column's audit action
                                        // definition.
                                        userRec.log_act_key = ac_actions.act_key;
                                        // Every entry prepared in Add is tagged as an Insert
                                        // action, whichever column it describes.
                                        userRec.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        userRec.log_new_value = iar_id.ToString();
                                        userRec.log_user_id = ClsValdaren_db1.auditUserId;
                                        // The timestamp is taken when the entry is prepared, which
                                        // is before the INSERT runs, not when the log row is
                                        // written.
                                        userRec.log_time = DateTime.Now;
                                        logs.Add(userRec);
                                    }
                    }
                    if (iar_date_changed)
                    {
                        changedFields += "iar_date,";
                        // The date is formatted as yyyy-MM-ddTHH:mm:ss with the invariant culture,
                        // so the literal does not depend on the machine's regional settings;
                        // milliseconds are dropped.
                        iar_idValues += "N'" + iar_date.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "',";
                        //audit
                        if (iar_date_changed)
                            if (ClsValdaren_db1.audit)
                                if (audit_item_AddRemove)
                                    if (audit_iar_date)
                                    {
                                        ac_actions = new ClsAudit_actions();
                                        ac_actions.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_date'", out ac_actions);
                                        userRec = new ClsAudit_logs();
                                        userRec.log_act_key = ac_actions.act_key;
                                        userRec.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        // The audit value uses the plain ToString() in the current
                                        // culture, so it can differ in format from the literal
                                        // sent to SQL.
                                        userRec.log_new_value = iar_date.ToString();
                                        userRec.log_user_id = ClsValdaren_db1.auditUserId;
                                        userRec.log_time = DateTime.Now;
                                        logs.Add(userRec);
                                    }
                    }
                    if (iar_amount_changed)
                    {
                        changedFields += "iar_amount,";
                        // iar_amount goes in as a string literal in the same way; a culture whose
                        // decimal separator is a comma would produce a text value such as 1,5
                        // rather than 1.5.
                        iar_idValues += "N'" + iar_amount + "',";
                        //audit
                        if (iar_amount_changed)
                            if (ClsValdaren_db1.audit)
                                if (audit_item_AddRemove)
                                    if (audit_iar_amount)
                                    {
                                        ac_actions = new ClsAudit_actions();
                                        ac_actions.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_amount'", out ac_actions);
                                        userRec = new ClsAudit_logs();
                                        userRec.log_act_key = ac_actions.act_key;
                                        userRec.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        userRec.log_new_value = iar_amount.ToString();
                                        userRec.log_user_id = ClsValdaren_db1.auditUserId;
                                        userRec.log_time = DateTime.Now;
                                        logs.Add(userRec);
                                    }
                    }
                    if (iar_cost_changed)
                    {
                        changedFields += "iar_cost,";
                        // iar_cost uses the same default ToString() formatting as iar_amount, so
                        // the same culture caveat applies.
                        iar_idValues += "N'" + iar_cost + "',";
                        //audit
                        if (iar_cost_changed)
                            if (ClsValdaren_db1.audit)
                                if (audit_item_AddRemove)
                                    if (audit_iar_cost)
                                    {
                                        ac_actions = new ClsAudit_actions();
                                        ac_actions.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_cost'", out ac_actions);
                                        userRec = new ClsAudit_logs();
                                        userRec.log_act_key = ac_actions.act_key;
                                        userRec.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        userRec.log_new_value = iar_cost.ToString();
                                        userRec.log_user_id = ClsValdaren_db1.auditUserId;
                                        userRec.log_time = DateTime.Now;
                                        logs.Add(userRec);
                                    }
                    }
                    if (iar_emp_changed)
                    {
                        changedFields += "iar_emp,";
                        // iar_emp follows the same literal pattern; the audit block below records
                        // its ToString() as the new value.
                        iar_idValues += "N'" + iar_emp + "',";
                        //audit
                        if (iar_emp_changed)
                            if (ClsValdaren_db1.audit)
                                if (audit_item_AddRemove)
                                    if (audit_iar_emp)
                                    {
                                        ac_actions = new ClsAudit_actions();
                                        ac_actions.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_emp'", out ac_actions);
                                        userRec = new ClsAudit_logs();
                                        userRec.log_act_key = ac_actions.act_key;
                                        userRec.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        userRec.log_new_value = iar_emp.ToString();
                                        userRec.log_user_id = ClsValdaren_db1.auditUserId;
                                        userRec.log_time = DateTime.Now;
                                        logs.Add(userRec);
                                    }
                    }
                    if (iar_branch_changed)
                    {
                        changedFields += "iar_branch,";
                        // iar_branch follows the same literal pattern as the other non-note
                        // columns.
                        iar_idValues += "N'" + iar_branch + "',";
                        //audit
                        if (iar_branch_changed)
                            if (ClsValdaren_db1.audit)
                                if (audit_item_AddRemove)
                                    if (audit_iar_branch)
                                    {
                                        ac_actions = new ClsAudit_actions();
                                        ac_actions.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_branch'", out ac_actions);
                                        userRec = new ClsAudit_logs();
                                        userRec.log_act_key = ac_actions.act_key;
                                        userRec.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        userRec.log_new_value = iar_branch.ToString();
                                        userRec.log_user_id = ClsValdaren_db1.auditUserId;
                                        userRec.log_time = DateTime.Now;
                                        logs.Add(userRec);
                                    }
                    }
                    if (iar_adjustOnly_changed)
                    {
                        changedFields += "iar_adjustOnly,";
                        // For a bool, default ToString() yields True or False, which SQL Server
                        // converts when the column is bit.
                        iar_idValues += "N'" + iar_adjustOnly + "',";
                        //audit
                        if (iar_adjustOnly_changed)
                            if (ClsValdaren_db1.audit)
                                if (audit_item_AddRemove)
                                    if (audit_iar_adjustOnly)
                                    {
                                        ac_actions = new ClsAudit_actions();
                                        ac_actions.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_adjustOnly'", out ac_actions);
                                        userRec = new ClsAudit_logs();
                                        userRec.log_act_key = ac_actions.act_key;
                                        userRec.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        userRec.log_new_value = iar_adjustOnly.ToString();
                                        userRec.log_user_id = ClsValdaren_db1.auditUserId;
                                        userRec.log_time = DateTime.Now;
                                        logs.Add(userRec);
                                    }
                    }
                    if (iar_note_changed)
                    {
                        changedFields += "iar_note,";
                        // The note is the one column bound by name instead of inlined, so quotes
                        // and long text pass through unchanged; the placeholder here must match
                        // the SqlParameter name on the next line.
                        iar_idValues += "@iar_note,";
                        // A null note is sent as an empty string rather than DBNull, so the stored
                        // value is never NULL when this column is flagged.
                        parameters.Add(new SqlParameter("@iar_note", iar_note ?? ""));
                        //audit
                        if (iar_note_changed)
                            if (ClsValdaren_db1.audit)
                                if (audit_item_AddRemove)
                                    if (audit_iar_note)
                                    {
                                        ac_actions = new ClsAudit_actions();
                                        ac_actions.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_note'", out ac_actions);
                                        userRec = new ClsAudit_logs();
                                        userRec.log_act_key = ac_actions.act_key;
                                        userRec.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        // The null-coalescing mirrors the parameter above, so the
                                        // audit value matches what was inserted.
                                        userRec.log_new_value = (iar_note ?? "").ToString();
                                        userRec.log_user_id = ClsValdaren_db1.auditUserId;
                                        userRec.log_time = DateTime.Now;
                                        logs.Add(userRec);
                                    }
                    }
                    // With no flagged fields there is nothing to insert, so the method reports
                    // success without touching the database, oldData, replication or audit.
                    if (changedFields == "")
                        return true;
                    // remove last ','
                    changedFields = changedFields.Substring(0, changedFields.Length - 1);
                    // Both lists end in exactly one comma at this point. Example: if only
                    // iar_amount (5) and iar_note changed, they are "iar_amount,iar_note," and
                    // "N'5',@iar_note,", giving INSERT INTO [item_AddRemove] (iar_amount,iar_note)
                    // VALUES (N'5',@iar_note).
                    iar_idValues = iar_idValues.Substring(0, iar_idValues.Length - 1);
                    // Execute SQL Command
                    transaction = @"INSERT INTO [item_AddRemove] (" + changedFields + @") VALUES (" + iar_idValues + @")"
                       ;
                    // The parameterless overload is used when no column was bound, that is, when
                    // iar_note was not flagged; otherwise the parameter list goes with the
                    // command.
                    if (parameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(transaction))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    else
                    {
                        // A false result from sqlEngine is turned into an exception so it follows
                        // the same catch path as any other failure.
                        if (!sqlEngine.NonQueryCommand(transaction, parameters))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    // copy object data
                    oldData.iar_id = iar_id;
                    // After a successful insert, oldData mirrors the current values, so later
                    // comparisons against oldData treat these values as the stored state.
                    oldData.iar_date = iar_date;
                    oldData.iar_amount = iar_amount;
                    oldData.iar_cost = iar_cost;
                    oldData.iar_emp = iar_emp;
                    oldData.iar_branch = iar_branch;
                    oldData.iar_adjustOnly = iar_adjustOnly;
                    oldData.iar_note = iar_note;
                    // reset Changed Flage to false
                    ResetChangesFlags();
                    // Replication
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (parameters.Count == 0)
                                Replicate(transaction);
                            else
                                Replicate(transaction, parameters);
                    // enter logs to audit
                    foreach (ClsAudit_logs l in logs)
                    {
                        // DoEvents pumps the Windows message queue between log writes, which keeps
                        // the UI responsive when many columns are audited; it also lets other UI
                        // events run in the middle of this method.
                        Application.DoEvents();
                        // The audit row id comes from df_iar_id, not from iar_id; Delete, by
                        // contrast, uses iar_id for the same field.
                        l.log_rec_id = df_iar_id;
                        // Each log entry is written with its own Add call after the main insert
                        // and replication, so a failure here is caught below even though the item
                        // row is already inserted.
                        l.Add();
                    }
                    // Success is reported only after the insert, state copy, flag reset,
                    // replication and all audit writes have completed.
                    return true;
                }
                catch (Exception ex)
                {
                    // In debug mode the error text is shown in a message box before the rethrow
                    // check.
                    if (ClsValdaren_db1.debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    // With debugExceptionsMode on, the exception propagates to the caller;
                    // otherwise it is swallowed and the method falls through to return false.
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;
                }
                // Reached only when an exception was caught and not rethrown.
                return false;
            }
            /// <summary>
            /// Add sql commands that can be executed throw SqlEnigins.
            /// </summary>
            /// <param name="transactions">ArrayList contains the SQL command that will be excuted.</param>
            /// <param name="parameters">ArrayList contains the the SqlParameter that will be excuted and we use it for images, files and long text.</param>
            /// <returns></returns>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // Audit And Replicate Process
                string transaction;
                // AddSqlCommands mirrors Add column for column, but instead of executing the
                // INSERT it appends the statement and its parameters to the caller's lists, so
                // several record operations can run together later through sqlEngine.
                String iar_idValues = "";
                string changedFields = "";
                ClsAudit_actions ac_actions;
                List<ClsAudit_logs> logs = new List<ClsAudit_logs>();
                ClsAudit_logs userRec;
                // This method's own parameter list is kept apart from the caller's parameters
                // list, which holds one entry per queued command rather than individual
                // SqlParameters.
                ArrayList parameters2 = new ArrayList();
                try
                {
                    if (iar_id_changed)
                    {
                        changedFields += "iar_id,";
                        iar_idValues += "N'" + iar_id + "',";
                        //audit
                        if (iar_id_changed)
                            if (ClsValdaren_db1.audit)
                                if (audit_item_AddRemove)
                                    if (audit_iar_id)
                                    {
                                        ac_actions = new ClsAudit_actions();
                                        ac_actions.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_id'", out ac_actions);
                                        userRec = new ClsAudit_logs();
                                        userRec.log_act_key = ac_actions.act_key;
                                        userRec.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        userRec.log_new_value = iar_id.ToString();
                                        userRec.log_user_id = ClsValdaren_db1.auditUserId;
                                        userRec.log_time = DateTime.Now;
                                        logs.Add(userRec);
                                    }
                    }
                    if (iar_date_changed)
                    {
                        changedFields += "iar_date,";
                        iar_idValues += "N'" + iar_date.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "',";
                        //audit
                        if (iar_date_changed)
                            if (ClsValdaren_db1.audit)
                                if (audit_item_AddRemove)
                                    if (audit_iar_date)
                                    {
                                        ac_actions = new ClsAudit_actions();
                                        ac_actions.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_date'", out ac_actions);
                                        userRec = new ClsAudit_logs();
                                        userRec.log_act_key = ac_actions.act_key;
                                        userRec.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        userRec.log_new_value = iar_date.ToString();
                                        userRec.log_user_id = ClsValdaren_db1.auditUserId;
                                        userRec.log_time = DateTime.Now;
                                        logs.Add(userRec);
                                    }
                    }
                    if (iar_amount_changed)
                    {
                        changedFields += "iar_amount,";
                        iar_idValues += "N'" + iar_amount + "',";
                        //audit
                        if (iar_amount_changed)
                            if (ClsValdaren_db1.audit)
                                if (audit_item_AddRemove)
                                    if (audit_iar_amount)
                                    {
                                        ac_actions = new ClsAudit_actions();
                                        ac_actions.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_amount'", out ac_actions);
                                        userRec = new ClsAudit_logs();
                                        userRec.log_act_key = ac_actions.act_key;
                                        userRec.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        userRec.log_new_value = iar_amount.ToString();
                                        userRec.log_user_id = ClsValdaren_db1.auditUserId;
                                        userRec.log_time = DateTime.Now;
                                        logs.Add(userRec);
                                    }
                    }
                    if (iar_cost_changed)
                    {
                        changedFields += "iar_cost,";
                        iar_idValues += "N'" + iar_cost + "',";
                        //audit
                        if (iar_cost_changed)
                            if (ClsValdaren_db1.audit)
                                if (audit_item_AddRemove)
                                    if (audit_iar_cost)
                                    {
                                        ac_actions = new ClsAudit_actions();
                                        ac_actions.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_cost'", out ac_actions);
                                        userRec = new ClsAudit_logs();
                                        userRec.log_act_key = ac_actions.act_key;
                                        userRec.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        userRec.log_new_value = iar_cost.ToString();
                                        userRec.log_user_id = ClsValdaren_db1.auditUserId;
                                        userRec.log_time = DateTime.Now;
                                        logs.Add(userRec);
                                    }
                    }
                    if (iar_emp_changed)
                    {
                        changedFields += "iar_emp,";
                        iar_idValues += "N'" + iar_emp + "',";
                        //audit
                        if (iar_emp_changed)
                            if (ClsValdaren_db1.audit)
                                if (audit_item_AddRemove)
                                    if (audit_iar_emp)
                                    {
                                        ac_actions = new ClsAudit_actions();
                                        ac_actions.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_emp'", out ac_actions);
                                        userRec = new ClsAudit_logs();
                                        userRec.log_act_key = ac_actions.act_key;
                                        userRec.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        userRec.log_new_value = iar_emp.ToString();
                                        userRec.log_user_id = ClsValdaren_db1.auditUserId;
                                        userRec.log_time = DateTime.Now;
                                        logs.Add(userRec);
                                    }
                    }
                    if (iar_branch_changed)
                    {
                        changedFields += "iar_branch,";
                        iar_idValues += "N'" + iar_branch + "',";
                        //audit
                        if (iar_branch_changed)
                            if (ClsValdaren_db1.audit)
                                if (audit_item_AddRemove)
                                    if (audit_iar_branch)
                                    {
                                        ac_actions = new ClsAudit_actions();
                                        ac_actions.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_branch'", out ac_actions);
                                        userRec = new ClsAudit_logs();
                                        userRec.log_act_key = ac_actions.act_key;
                                        userRec.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        userRec.log_new_value = iar_branch.ToString();
                                        userRec.log_user_id = ClsValdaren_db1.auditUserId;
                                        userRec.log_time = DateTime.Now;
                                        logs.Add(userRec);
                                    }
                    }
                    if (iar_adjustOnly_changed)
                    {
                        changedFields += "iar_adjustOnly,";
                        iar_idValues += "N'" + iar_adjustOnly + "',";
                        //audit
                        if (iar_adjustOnly_changed)
                            if (ClsValdaren_db1.audit)
                                if (audit_item_AddRemove)
                                    if (audit_iar_adjustOnly)
                                    {
                                        ac_actions = new ClsAudit_actions();
                                        ac_actions.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_adjustOnly'", out ac_actions);
                                        userRec = new ClsAudit_logs();
                                        userRec.log_act_key = ac_actions.act_key;
                                        userRec.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        userRec.log_new_value = iar_adjustOnly.ToString();
                                        userRec.log_user_id = ClsValdaren_db1.auditUserId;
                                        userRec.log_time = DateTime.Now;
                                        logs.Add(userRec);
                                    }
                    }
                    if (iar_note_changed)
                    {
                        changedFields += "iar_note,";
                        iar_idValues += "@iar_note,";
                        // Same null-to-empty rule and the same @iar_note placeholder as in Add.
                        parameters2.Add(new SqlParameter("@iar_note", iar_note ?? ""));
                        //audit
                        if (iar_note_changed)
                            if (ClsValdaren_db1.audit)
                                if (audit_item_AddRemove)
                                    if (audit_iar_note)
                                    {
                                        ac_actions = new ClsAudit_actions();
                                        ac_actions.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_note'", out ac_actions);
                                        userRec = new ClsAudit_logs();
                                        userRec.log_act_key = ac_actions.act_key;
                                        userRec.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        userRec.log_new_value = (iar_note ?? "").ToString();
                                        userRec.log_user_id = ClsValdaren_db1.auditUserId;
                                        userRec.log_time = DateTime.Now;
                                        logs.Add(userRec);
                                    }
                    }
                    // When nothing is flagged, nothing is appended to either list and the method
                    // returns true.
                    if (changedFields == "")
                        return true;
                    // remove last ','
                    changedFields = changedFields.Substring(0, changedFields.Length - 1);
                    // The trimming and statement shape are identical to Add, so both paths produce
                    // the same SQL for the same flags.
                    iar_idValues = iar_idValues.Substring(0, iar_idValues.Length - 1);
                    // Execute SQL Command
                    transaction = @"INSERT INTO [item_AddRemove] (" + changedFields + @") VALUES (" + iar_idValues + @")"
                       ;
                    // The statement is queued only; it has not run when this method returns.
                    transactions.Add(transaction);
                    // The whole parameters2 list, possibly empty, is added as a single element, so
                    // this method adds exactly one parameters entry for its one transactions
                    // entry; the batch executor is expected to pair them by position.
                    parameters.Add(parameters2);
                    // copy object data
                    oldData.iar_id = iar_id;
                    // oldData and the change flags are updated at queue time, so a second call
                    // before the batch runs finds no changed fields and queues nothing.
                    oldData.iar_date = iar_date;
                    oldData.iar_amount = iar_amount;
                    oldData.iar_cost = iar_cost;
                    oldData.iar_emp = iar_emp;
                    oldData.iar_branch = iar_branch;
                    oldData.iar_adjustOnly = iar_adjustOnly;
                    oldData.iar_note = iar_note;
                    // reset Changed Flage to false
                    ResetChangesFlags();
                    // Replication
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (parameters2.Count == 0)
                                ReplicateSqlCommands(transaction, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(transaction, parameters2, ref transactions, ref parameters);
                    // enter logs to audit
                    foreach (ClsAudit_logs l in logs)
                    {
                        // DoEvents runs here as in Add, between queuing each log entry.
                        Application.DoEvents();
                        // The audit row id is taken from df_iar_id, as in Add.
                        l.log_rec_id = df_iar_id;
                        // Audit inserts are appended after this record's INSERT and its
                        // replication commands, so in the batch they run after the item row is
                        // inserted.
                        l.AddSqlCommands(ref transactions, ref parameters);
                    }
                    // A true result here means the commands were queued, not that they have run.
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;
                }
                // False is returned only after a caught, non-rethrown exception; any items this
                // call had appended before the exception remain in the caller's lists.
                return false;
            }

            #endregion

            #region Delete One Record
            /// <summary>
            /// Deletes the row whose iar_id and iar_date equal this object's current values, logs
            /// one Delete entry for each audited column regardless of change flags, and returns
            /// true on success or false on a caught, non-rethrown exception.
            /// </summary>
            public bool Delete()
            {
                // Audit And Replicate Process
                ClsAudit_actions ac_actions;
                ClsAudit_logs userRec;
                // rec_id is taken from iar_id, so every Delete audit entry points at the deleted
                // row's id.
                long rec_id = 0;
                ArrayList logs = new ArrayList();
                // The audit record id here comes from iar_id, unlike Add and AddSqlCommands, which
                // use df_iar_id.
                rec_id = iar_id;
                // These audit lookups run before the try block, so an exception from GetRecord
                // here reaches the caller directly and bypasses the debug-mode handling below.
                if (ClsValdaren_db1.audit)
                    if (audit_item_AddRemove)
                        if (audit_iar_id)
                        {
                            ac_actions = new ClsAudit_actions();
                            ac_actions.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_id'", out ac_actions);
                            userRec = new ClsAudit_logs();
                            userRec.log_act_key = ac_actions.act_key;
                            userRec.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            userRec.log_user_id = ClsValdaren_db1.auditUserId;
                            // A deletion has no new value, so an empty string is stored.
                            userRec.log_new_value = "";
                            userRec.log_time = DateTime.Now;
                            // log_rec_id is set when the entry is built, since the logs are
                            // written with plain Add calls and no id is assigned later.
                            userRec.log_rec_id = rec_id;
                            logs.Add(userRec);
                        }
                if (ClsValdaren_db1.audit)
                    if (audit_item_AddRemove)
                        if (audit_iar_date)
                        {
                            ac_actions = new ClsAudit_actions();
                            ac_actions.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_date'", out ac_actions);
                            userRec = new ClsAudit_logs();
                            userRec.log_act_key = ac_actions.act_key;
                            userRec.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            userRec.log_user_id = ClsValdaren_db1.auditUserId;
                            userRec.log_new_value = "";
                            userRec.log_time = DateTime.Now;
                            userRec.log_rec_id = rec_id;
                            logs.Add(userRec);
                        }
                if (ClsValdaren_db1.audit)
                    if (audit_item_AddRemove)
                        if (audit_iar_amount)
                        {
                            ac_actions = new ClsAudit_actions();
                            ac_actions.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_amount'", out ac_actions);
                            userRec = new ClsAudit_logs();
                            userRec.log_act_key = ac_actions.act_key;
                            userRec.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            userRec.log_user_id = ClsValdaren_db1.auditUserId;
                            userRec.log_new_value = "";
                            userRec.log_time = DateTime.Now;
                            userRec.log_rec_id = rec_id;
                            logs.Add(userRec);
                        }
                if (ClsValdaren_db1.audit)
                    if (audit_item_AddRemove)
                        if (audit_iar_cost)
                        {
                            ac_actions = new ClsAudit_actions();
                            ac_actions.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_cost'", out ac_actions);
                            userRec = new ClsAudit_logs();
                            userRec.log_act_key = ac_actions.act_key;
                            userRec.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            userRec.log_user_id = ClsValdaren_db1.auditUserId;
                            userRec.log_new_value = "";
                            userRec.log_time = DateTime.Now;
                            userRec.log_rec_id = rec_id;
                            logs.Add(userRec);
                        }
                if (ClsValdaren_db1.audit)
                    if (audit_item_AddRemove)
                        if (audit_iar_emp)
                        {
                            ac_actions = new ClsAudit_actions();
                            ac_actions.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_emp'", out ac_actions);
                            userRec = new ClsAudit_logs();
                            userRec.log_act_key = ac_actions.act_key;
                            userRec.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            userRec.log_user_id = ClsValdaren_db1.auditUserId;
                            userRec.log_new_value = "";
                            userRec.log_time = DateTime.Now;
                            userRec.log_rec_id = rec_id;
                            logs.Add(userRec);
                        }
                if (ClsValdaren_db1.audit)
                    if (audit_item_AddRemove)
                        if (audit_iar_branch)
                        {
                            ac_actions = new ClsAudit_actions();
                            ac_actions.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_branch'", out ac_actions);
                            userRec = new ClsAudit_logs();
                            userRec.log_act_key = ac_actions.act_key;
                            userRec.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            userRec.log_user_id = ClsValdaren_db1.auditUserId;
                            userRec.log_new_value = "";
                            userRec.log_time = DateTime.Now;
                            userRec.log_rec_id = rec_id;
                            logs.Add(userRec);
                        }
                if (ClsValdaren_db1.audit)
                    if (audit_item_AddRemove)
                        if (audit_iar_adjustOnly)
                        {
                            ac_actions = new ClsAudit_actions();
                            ac_actions.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_adjustOnly'", out ac_actions);
                            userRec = new ClsAudit_logs();
                            userRec.log_act_key = ac_actions.act_key;
                            userRec.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            userRec.log_user_id = ClsValdaren_db1.auditUserId;
                            userRec.log_new_value = "";
                            userRec.log_time = DateTime.Now;
                            userRec.log_rec_id = rec_id;
                            logs.Add(userRec);
                        }
                if (ClsValdaren_db1.audit)
                    if (audit_item_AddRemove)
                        if (audit_iar_note)
                        {
                            ac_actions = new ClsAudit_actions();
                            ac_actions.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_note'", out ac_actions);
                            userRec = new ClsAudit_logs();
                            userRec.log_act_key = ac_actions.act_key;
                            userRec.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            userRec.log_user_id = ClsValdaren_db1.auditUserId;
                            userRec.log_new_value = "";
                            userRec.log_time = DateTime.Now;
                            userRec.log_rec_id = rec_id;
                            logs.Add(userRec);
                        }
                // Execute SQL Command
                //item_AddRemove
                string transaction = "DELETE FROM [item_AddRemove] WHERE iar_id='" + iar_id.ToString() + "' AND iar_date='" + iar_date.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' AND ";
                // remove last 'AND'
                transaction = transaction.Substring(0, transaction.Length - 5);
                // The WHERE clause matches on both iar_id and iar_date, with the date in the same
                // invariant format as Add; the trailing " AND " (five characters) is cut off
                // before execution, leaving the two conditions joined by a single AND.
                try
                {
                    // execute the command
                    if (!sqlEngine.NonQueryCommand(transaction))
                        throw new Exception("Error in Delete function");
                    // reset Changed Flage to false
                    ResetChangesFlags();
                    // Replication
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            Replicate(transaction);
                    // Write Logs To Audit
                    foreach (ClsAudit_logs l in logs)
                    {
                        // DoEvents runs between each log write here too, after the delete and its
                        // replication.
                        Application.DoEvents();
                        // Log entries are written only after the DELETE succeeded and was
                        // replicated; oldData is left untouched on this path.
                        l.Add();
                    }
                    // Done
                    return true;
                }
                catch (Exception ex)
                {
                    // Error handling follows Add: show the message in debug mode, rethrow if
                    // debugExceptionsMode is on, otherwise return false.
                    if (ClsValdaren_db1.debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;
                }
                // Reached when the DELETE, the flag reset, replication or a log write threw and
                // the exception was swallowed.
                return false;
            }

            #endregion
            #endregion
        }
    }
}
