/*
 * Writes the changed fields of an alert record back to the [alert] table, and reads alert rows
 * into ClsAlert objects. Update and UpdateSqlCommands follow one path. Each column whose _changed
 * flag is set adds a term to an UPDATE ... SET clause and, when the audit switches allow, a
 * pending ClsAudit_logs entry. The finished statement is either run at once or queued, together
 * with replication and log commands, into lists the caller supplies. Once that succeeds, the
 * OldData snapshot takes the current values and the change flags are cleared, so the next call
 * sends only later edits. GetRecord and GetRecords run SELECT * with a caller-supplied condition
 * and fill both the live fields and the snapshot from each row.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using GenericDBEngine;
using System.IO;
using System.Xml.Serialization;
using System.Linq;
using System.Dynamic;
using System.Management;
using System.ComponentModel;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsAlert
        {
            /// <summary>
            /// Each property returns a column name of the [alert] table as text. These are the same
            /// names that are written literally into the SET clauses and the reader lookups below,
            /// so a renamed column has to be changed in every one of those places.
            /// </summary>
            static public class Column_Names
            {
                static public string alert_id { get { return "alert_id"; } }
                static public string alert_branch { get { return "alert_branch"; } }
                static public string alert_emp { get { return "alert_emp"; } }
                static public string alert_date { get { return "alert_date"; } }
                static public string alert_snooze { get { return "alert_snooze"; } }
                /// <summary>
                /// alert_type is the one numeric column loaded as a 16-bit value (Convert.ToInt16);
                /// the other numeric columns are read as 64-bit longs.
                /// </summary>
                static public string alert_type { get { return "alert_type"; } }
                static public string alert_entity { get { return "alert_entity"; } }
                static public string alert_period { get { return "alert_period"; } }
            }

            // Methods:
            /* Method: Update                                      */
            /* Description: update a [alert] record into DB    */
            public bool Update()
            {
                // Initiations

                String Transaction = "UPDATE [alert] SET ";
                // ActionRecord and LogRecord are reassigned to fresh instances in each audited
                // column block, so every queued log entry is a separate object.
                ClsAudit_actions ActionRecord;
                ClsAudit_logs LogRecord;
                // LogRecords collects audit entries while the SET clause is being built. They are
                // written only after the UPDATE has succeeded, so a statement that fails leaves no
                // audit rows behind.
                ArrayList LogRecords = new ArrayList();
                long RecordID = 0;
                // Params decides between the plain and the parameterised overloads of
                // NonQueryCommand and Replicate. When it is empty, only the SQL text is sent.
                ArrayList Params = new ArrayList();

                // RecordID is read from the current alert_id before anything is written and is
                // stamped on every log entry as log_rec_id. If alert_id itself is being changed,
                // the log entries therefore carry the new id.
                RecordID = alert_id;
                // Every exception raised inside, including the ones thrown when the engine reports
                // failure, lands in the catch below. There it becomes a false result unless
                // debugExceptionsMode rethrows it.
                try
                {
                    //
                    // Build SQL Statement - SET clause
                    // And at the same time create log records (but not add them yet)

                    String SET = "";
                    // alert_id is itself writable. The SET clause may assign a new id while the
                    // WHERE clause below still finds the row by df_alert_id.
                    if (alert_id_changed)
                    {
                        // Only columns whose flag is set are written. Each value goes in as an
                        // N'...' literal (or NULL for an empty nullable column), so numeric columns receive quoted text that SQL Server
                        // must convert to the column type.
                        SET += "alert_id=N'" + alert_id.ToString() + "',";
                        // A log entry is queued only when all three switches are on: the global
                        // audit flag, this table's audit_alert, and the per-column audit_alert_id.
                        if (audit)
                            if (audit_alert)
                                if (audit_alert_id)
                                {
                                    // Get Action Key
                                    ActionRecord = new ClsAudit_actions();
                                    // The audit action row matched on this table and column
                                    // supplies act_key, which ties the log entry to the column.
                                    // The lookup runs once for each audited column on every
                                    // update.
                                    ActionRecord.GetRecord("act_table_name='alert' AND act_column_name='alert_id'", out ActionRecord);
                                    // Save Log Information
                                    LogRecord = new ClsAudit_logs();
                                    LogRecord.log_act_key = ActionRecord.act_key;
                                    // The action type is chosen from the text of the new and old
                                    // values. A new value of 0 is logged as Delete; otherwise an
                                    // old value of 0 is logged as Insert; anything else is Update.
                                    // For example, 5 to 0 gives Delete, 0 to 7 gives Insert, and 5
                                    // to 7 gives Update.
                                    if (alert_id.ToString() == "0")
                                        LogRecord.log_act_type = ClsIdGen.AuditActionType.Delete;
                                  else
                                        if (oldData.alert_id.ToString() == "0")
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Insert;
                                        else 
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Update;
                                    // Only the new value is stored in the entry. The old value is
                                    // used only to choose the action type above.
                                    LogRecord.log_new_value = alert_id.ToString();
                                    LogRecord.log_user_id = auditUserId;
                                    LogRecord.log_rec_id = RecordID;
                                    // log_time is the local clock reading taken when the entry is
                                    // built, which is before the UPDATE is sent and before the log
                                    // row is inserted.
                                    LogRecord.log_time = DateTime.Now; 
                                    LogRecords.Add(LogRecord);
                                }
                    }
                    // alert_branch is a non-nullable long, so it is always written as a quoted
                    // literal and never as NULL; a value of 0 goes in as N'0'.
                    if (alert_branch_changed)
                    {
                        SET += "alert_branch=N'" + alert_branch.ToString() + "',";
                        if (audit)
                            if (audit_alert)
                                if (audit_alert_branch)
                                {
                                    // Get Action Key
                                    ActionRecord = new ClsAudit_actions();
                                    ActionRecord.GetRecord("act_table_name='alert' AND act_column_name='alert_branch'", out ActionRecord);
                                    // Save Log Information
                                    LogRecord = new ClsAudit_logs();
                                    LogRecord.log_act_key = ActionRecord.act_key;
                                    // This is the same classification as for alert_id: a branch of
                                    // 0 makes the entry Delete when it is the new value and Insert
                                    // when it is the old one.
                                    if (alert_branch.ToString() == "0")
                                        LogRecord.log_act_type = ClsIdGen.AuditActionType.Delete;
                                  else
                                        if (oldData.alert_branch.ToString() == "0")
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Insert;
                                        else 
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Update;
                                    LogRecord.log_new_value = alert_branch.ToString();
                                    LogRecord.log_user_id = auditUserId;
                                    LogRecord.log_rec_id = RecordID;
                                    LogRecord.log_time = DateTime.Now; 
                                    LogRecords.Add(LogRecord);
                                }
                    }
                    // alert_emp is nullable. A null value writes the bare keyword NULL instead of
                    // a quoted literal, so setting the field to null stores NULL in the column.
                    if (alert_emp_changed)
                    {
                        SET += "alert_emp=" + (alert_emp == null ? "NULL" : "N'" + alert_emp.ToString() + "'") + ",";
                        if (audit)
                            if (audit_alert)
                                if (audit_alert_emp) 
                                {
                                    // Get Action Key
                                    ActionRecord = new ClsAudit_actions();
                                    ActionRecord.GetRecord("act_table_name='alert' AND act_column_name='alert_emp'", out ActionRecord);
                                    // Save Log Information
                                    LogRecord = new ClsAudit_logs();
                                    LogRecord.log_act_key = ActionRecord.act_key;
                                    if (alert_emp.ToString() == "0")
                                        LogRecord.log_act_type = ClsIdGen.AuditActionType.Delete;
                                  else
                                        if (oldData.alert_emp.ToString() == "0")
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Insert;
                                        else 
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Update;
                                    LogRecord.log_new_value = alert_emp.ToString();
                                    LogRecord.log_user_id = auditUserId;
                                    LogRecord.log_rec_id = RecordID;
                                    LogRecord.log_time = DateTime.Now; 
                                    LogRecords.Add(LogRecord);
                                }
                    }
                    // alert_date is non-nullable, so even DateTime's default value is written as a
                    // date literal and never as NULL.
                    if (alert_date_changed)
                    {
                        // The DateTime is rendered in ISO 8601 form, which SQL Server parses the
                        // same way under any language and date-format settings.
                        SET += "alert_date=N'" + alert_date.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                        if (audit)
                            if (audit_alert)
                                if (audit_alert_date)
                                {
                                    // Get Action Key
                                    ActionRecord = new ClsAudit_actions();
                                    ActionRecord.GetRecord("act_table_name='alert' AND act_column_name='alert_date'", out ActionRecord);
                                    // Save Log Information
                                    LogRecord = new ClsAudit_logs();
                                    LogRecord.log_act_key = ActionRecord.act_key;
                                    // For dates, Delete and Insert are chosen by matching the
                                    // default ToString() text against the fixed text shown, which
                                    // is the month/day/year, 12-hour form of an unset DateTime
                                    // (year 1, midnight). Any other text falls through to Update.
                                    if (alert_date.ToString() == "1/1/0001 12:00:00 AM")
                                        LogRecord.log_act_type = ClsIdGen.AuditActionType.Delete;
                                    else
                                        if (oldData.alert_date.ToString() == "1/1/0001 12:00:00 AM")
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Insert;
                                        else 
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Update;
                                    // log_new_value uses the date's default ToString(), not the
                                    // ISO form sent in the SQL, so the logged text follows the
                                    // machine's current culture.
                                    LogRecord.log_new_value = alert_date.ToString();
                                    LogRecord.log_user_id = auditUserId;
                                    LogRecord.log_rec_id = RecordID;
                                    LogRecord.log_time = DateTime.Now; 
                                    LogRecords.Add(LogRecord);
                                }
                    }
                    // alert_snooze is nullable, like alert_emp: it is written as NULL when it has
                    // no value and as a quoted number otherwise.
                    if (alert_snooze_changed)
                    {
                        SET += "alert_snooze=" + (alert_snooze == null ? "NULL" : "N'" + alert_snooze.ToString() + "'") + ",";
                        if (audit)
                            if (audit_alert)
                                if (audit_alert_snooze)
                                {
                                    // Get Action Key
                                    ActionRecord = new ClsAudit_actions();
                                    ActionRecord.GetRecord("act_table_name='alert' AND act_column_name='alert_snooze'", out ActionRecord);
                                    // Save Log Information
                                    LogRecord = new ClsAudit_logs();
                                    LogRecord.log_act_key = ActionRecord.act_key;
                                    if (alert_snooze.ToString() == "0")
                                        LogRecord.log_act_type = ClsIdGen.AuditActionType.Delete;
                                  else
                                        if (oldData.alert_snooze.ToString() == "0")
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Insert;
                                        else 
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Update;
                                    LogRecord.log_new_value = alert_snooze.ToString();
                                    LogRecord.log_user_id = auditUserId;
                                    LogRecord.log_rec_id = RecordID;
                                    LogRecord.log_time = DateTime.Now; 
                                    LogRecords.Add(LogRecord);
                                }
                    }
                    // alert_type is a short. It still goes into the SQL as quoted text, like the
                    // long columns.
                    if (alert_type_changed)
                    {
                        SET += "alert_type=N'" + alert_type.ToString() + "',";
                        if (audit)
                            if (audit_alert)
                                if (audit_alert_type)
                                {
                                    // Get Action Key
                                    ActionRecord = new ClsAudit_actions();
                                    ActionRecord.GetRecord("act_table_name='alert' AND act_column_name='alert_type'", out ActionRecord);
                                    // Save Log Information
                                    LogRecord = new ClsAudit_logs();
                                    LogRecord.log_act_key = ActionRecord.act_key;
                                    if (alert_type.ToString() == "0")
                                        LogRecord.log_act_type = ClsIdGen.AuditActionType.Delete;
                                  else
                                        if (oldData.alert_type.ToString() == "0")
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Insert;
                                        else 
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Update;
                                    LogRecord.log_new_value = alert_type.ToString();
                                    LogRecord.log_user_id = auditUserId;
                                    LogRecord.log_rec_id = RecordID;
                                    LogRecord.log_time = DateTime.Now; 
                                    LogRecords.Add(LogRecord);
                                }
                    }
                    // alert_entity is a non-nullable long and is handled the same way as
                    // alert_branch, with 0 driving the Delete and Insert choices.
                    if (alert_entity_changed)
                    {
                        SET += "alert_entity=N'" + alert_entity.ToString() + "',";
                        if (audit)
                            if (audit_alert)
                                if (audit_alert_entity)
                                {
                                    // Get Action Key
                                    ActionRecord = new ClsAudit_actions();
                                    ActionRecord.GetRecord("act_table_name='alert' AND act_column_name='alert_entity'", out ActionRecord);
                                    // Save Log Information
                                    LogRecord = new ClsAudit_logs();
                                    LogRecord.log_act_key = ActionRecord.act_key;
                                    if (alert_entity.ToString() == "0")
                                        LogRecord.log_act_type = ClsIdGen.AuditActionType.Delete;
                                  else
                                        if (oldData.alert_entity.ToString() == "0")
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Insert;
                                        else 
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Update;
                                    LogRecord.log_new_value = alert_entity.ToString();
                                    LogRecord.log_user_id = auditUserId;
                                    LogRecord.log_rec_id = RecordID;
                                    LogRecord.log_time = DateTime.Now; 
                                    LogRecords.Add(LogRecord);
                                }
                    }
                    // alert_period is a nullable DateTime. A null value writes NULL; otherwise
                    // .Value is formatted with the same ISO pattern used for alert_date.
                    if (alert_period_changed)
                    {
                        SET += "alert_period=" + (alert_period == null ? "NULL" : "N'" + alert_period.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'") + ",";
                        if (audit)
                            if (audit_alert)
                                if (audit_alert_period)
                                {
                                    // Get Action Key
                                    ActionRecord = new ClsAudit_actions();
                                    ActionRecord.GetRecord("act_table_name='alert' AND act_column_name='alert_period'", out ActionRecord);
                                    // Save Log Information
                                    LogRecord = new ClsAudit_logs();
                                    LogRecord.log_act_key = ActionRecord.act_key;
                                    // On a Nullable<DateTime>, ToString() returns the inner date's
                                    // text when a value is present, so the same fixed-text
                                    // comparison as for alert_date applies.
                                    if (alert_period.ToString() == "1/1/0001 12:00:00 AM")
                                        LogRecord.log_act_type = ClsIdGen.AuditActionType.Delete;
                                  else
                                        if (oldData.alert_period.ToString() == "1/1/0001 12:00:00 AM")
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Insert;
                                        else 
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Update;
                                    LogRecord.log_new_value = alert_period.ToString();
                                    LogRecord.log_user_id = auditUserId;
                                    LogRecord.log_rec_id = RecordID;
                                    LogRecord.log_time = DateTime.Now; 
                                    LogRecords.Add(LogRecord);
                                }
                    }

                    // If nothing changed - exit
                    if (SET == "") return true;

                    // Continue building the SQL statement
                    // SET
                    Transaction += SET;
                    // Remove the last ','
                    if (Transaction[Transaction.Length - 1] == ',')
                     Transaction = Transaction.Substring(0, Transaction.Length - 1);

                    // Build SQL Statement - WHERE clause
                    String WHERE = " WHERE ";
                    // The row is matched on df_alert_id, as quoted text, rather than on alert_id.
                    // An UPDATE that changes alert_id therefore still finds the row it started
                    // from. The appended ' AND ' is cut off five characters later, so " WHERE
                    // alert_id='17' AND " becomes " WHERE alert_id='17'".
                    WHERE += "alert_id='" + df_alert_id.ToString() + "' AND ";
                    // Remove the last 5 ' AND '
                    WHERE = WHERE.Substring(0, WHERE.Length - 5);
                    // Example: with only alert_branch=5 and alert_type=2 changed and df_alert_id
                    // 17, the finished text is UPDATE [alert] SET
                    // alert_branch=N'5',alert_type=N'2' WHERE alert_id='17'.
                    Transaction += WHERE;
                    // Send final SQL Statement to DB
                    if (Params.Count == 0)
                    { if (!sqlEngine.NonQueryCommand(Transaction))
                        throw new Exception("Error in Update function"); }
                    else
                        if (!sqlEngine.NonQueryCommand(Transaction, Params))
                        throw new Exception("Error in Update function");

                    // Assign new values to oldData in memory
                    oldData.alert_id = alert_id;
                    // oldData is synced only after the command has reported success. A failure
                    // before that point leaves the snapshot and the change flags untouched, so a
                    // later call sends the same columns again.
                    oldData.alert_branch = alert_branch;
                    oldData.alert_emp = alert_emp;
                    oldData.alert_date = alert_date;
                    oldData.alert_snooze = alert_snooze;
                    oldData.alert_type = alert_type;
                    oldData.alert_entity = alert_entity;
                    oldData.alert_period = alert_period;
                    // Because the flags are cleared after the sync, an immediate second Update
                    // finds an empty SET and returns true without a database round trip.
                    ResetChangesFlags();

                    // Send the same SQL Statement to the Replication DB if needed
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (Params.Count == 0)
                                Replicate(Transaction);
                            else
                                Replicate(Transaction, Params);

                    // Send log records to DB
                    foreach (ClsAudit_logs tempLogRecord in LogRecords)
                    {
                        // DoEvents lets the Windows Forms message loop run between log inserts, so
                        // the UI keeps repainting while several audit rows are written. It also
                        // lets other UI event handlers run in the middle of this method.
                        Application.DoEvents();
                        // Log rows are written after the main UPDATE and any replication, one
                        // insert per queued entry, in the column order used above.
                        tempLogRecord.Add();
                    }
                    // true means the UPDATE was executed. The method also returns true early when
                    // no column was flagged.
                    return true;
                }
                catch (Exception err)
                {
                    // debugMode only shows the message text. Without debugExceptionsMode the error
                    // goes no further, and the caller sees just false.
                    if (debugMode) MessageBox.Show(err.Message);
                    if (debugExceptionsMode) throw err;
                    return false;
                }
            }

            /* Method: UpdateSqlCommands                    */
            /* Description: Update a [alert] record DB    */
            /* with option to accumolate sql commands & parameters */
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // Initiations
                String Transaction = "UPDATE [alert] SET ";
                // Builds the same UPDATE as Update, under the same audit rules, but executes
                // nothing. The statement, its parameter list, any replication commands and the
                // audit inserts are appended to the caller's transactions and parameters lists for
                // a later batch run.
                ClsAudit_actions ActionRecord;
                ClsAudit_logs LogRecord;
                ArrayList LogRecords = new ArrayList();
                long RecordID = 0;
                ArrayList Params = new ArrayList();

                // As in Update, log_rec_id is the alert_id current before the statement runs, so a
                // changed id is logged under its new value.
                RecordID = alert_id;
                try
                {
                    //
                    // Build SQL Statement - SET clause
                    // And at the same time create log records (but not add them yet)
                    String SET = "";
                    // Each column block matches its counterpart in Update. A change to one
                    // method's SQL or audit logic has to be repeated in the other, or direct and
                    // batched updates will write different text.
                    if (alert_id_changed)
                    {
                        SET += "alert_id=N'" + alert_id.ToString() + "',";
                        if (audit)
                            if (audit_alert)
                                if (audit_alert_id)
                                {
                                    // Get Action Key
                                    ActionRecord = new ClsAudit_actions();
                                    ActionRecord.GetRecord("act_table_name='alert' AND act_column_name='alert_id'", out ActionRecord);
                                    // Save Log Information
                                    LogRecord = new ClsAudit_logs();
                                    LogRecord.log_act_key = ActionRecord.act_key;
                                    // For example, alert_id changing from 0 to 42 is queued as an
                                    // Insert entry with new value 42.
                                    if (alert_id.ToString() == "0")
                                        LogRecord.log_act_type = ClsIdGen.AuditActionType.Delete;
                                  else
                                        if (oldData.alert_id.ToString() == "0")
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Insert;
                                        else 
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Update;
                                    LogRecord.log_new_value = alert_id.ToString();
                                    LogRecord.log_user_id = auditUserId;
                                    LogRecord.log_rec_id = RecordID;
                                    LogRecord.log_time = DateTime.Now;
                                    LogRecords.Add(LogRecord);
                                }
                    }
                    if (alert_branch_changed)
                    {
                        // Same literal form as in Update: a branch of 9 becomes alert_branch=N'9'.
                        SET += "alert_branch=N'" + alert_branch.ToString() + "',";
                        if (audit)
                            if (audit_alert)
                                if (audit_alert_branch)
                                {
                                    // Get Action Key
                                    ActionRecord = new ClsAudit_actions();
                                    ActionRecord.GetRecord("act_table_name='alert' AND act_column_name='alert_branch'", out ActionRecord);
                                    // Save Log Information
                                    LogRecord = new ClsAudit_logs();
                                    LogRecord.log_act_key = ActionRecord.act_key;
                                    if (alert_branch.ToString() == "0")
                                        LogRecord.log_act_type = ClsIdGen.AuditActionType.Delete;
                                  else
                                        if (oldData.alert_branch.ToString() == "0")
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Insert;
                                        else 
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Update;
                                    LogRecord.log_new_value = alert_branch.ToString();
                                    LogRecord.log_user_id = auditUserId;
                                    LogRecord.log_rec_id = RecordID;
                                    LogRecord.log_time = DateTime.Now;
                                    LogRecords.Add(LogRecord);
                                }
                    }
                    if (alert_emp_changed)
                    {
                        // Null becomes the bare keyword NULL; a value such as 12 becomes
                        // alert_emp=N'12'.
                        SET += "alert_emp=" + (alert_emp == null ? "NULL" : "N'" + alert_emp.ToString() + "'") + ",";
                        if (audit)
                            if (audit_alert)
                                if (audit_alert_emp) 
                                {
                                    // Get Action Key
                                    ActionRecord = new ClsAudit_actions();
                                    ActionRecord.GetRecord("act_table_name='alert' AND act_column_name='alert_emp'", out ActionRecord);
                                    // Save Log Information
                                    LogRecord = new ClsAudit_logs();
                                    LogRecord.log_act_key = ActionRecord.act_key;
                                    if (alert_emp.ToString() == "0")
                                        LogRecord.log_act_type = ClsIdGen.AuditActionType.Delete;
                                  else
                                        if (oldData.alert_emp.ToString() == "0")
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Insert;
                                        else 
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Update;
                                    LogRecord.log_new_value = alert_emp.ToString();
                                    LogRecord.log_user_id = auditUserId;
                                    LogRecord.log_rec_id = RecordID;
                                    LogRecord.log_time = DateTime.Now;
                                    LogRecords.Add(LogRecord);
                                }
                    }
                    if (alert_date_changed)
                    {
                        // The fff part keeps milliseconds to exactly three digits, so the batched
                        // text matches what Update sends for the same value.
                        SET += "alert_date=N'" + alert_date.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                        if (audit)
                            if (audit_alert)
                                if (audit_alert_date)
                                {
                                    // Get Action Key
                                    ActionRecord = new ClsAudit_actions();
                                    ActionRecord.GetRecord("act_table_name='alert' AND act_column_name='alert_date'", out ActionRecord);
                                    // Save Log Information
                                    LogRecord = new ClsAudit_logs();
                                    LogRecord.log_act_key = ActionRecord.act_key;
                                    if (alert_date.ToString() == "1/1/0001 12:00:00 AM")
                                        LogRecord.log_act_type = ClsIdGen.AuditActionType.Delete;
                                    else
                                        if (oldData.alert_date.ToString() == "1/1/0001 12:00:00 AM")
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Insert;
                                        else 
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Update;
                                    LogRecord.log_new_value = alert_date.ToString();
                                    LogRecord.log_user_id = auditUserId;
                                    LogRecord.log_rec_id = RecordID;
                                    LogRecord.log_time = DateTime.Now;
                                    LogRecords.Add(LogRecord);
                                }
                    }
                    if (alert_snooze_changed)
                    {
                        // Nullable, like alert_emp: NULL when empty, a quoted number otherwise.
                        SET += "alert_snooze=" + (alert_snooze == null ? "NULL" : "N'" + alert_snooze.ToString() + "'") + ",";
                        if (audit)
                            if (audit_alert)
                                if (audit_alert_snooze)
                                {
                                    // Get Action Key
                                    ActionRecord = new ClsAudit_actions();
                                    ActionRecord.GetRecord("act_table_name='alert' AND act_column_name='alert_snooze'", out ActionRecord);
                                    // Save Log Information
                                    LogRecord = new ClsAudit_logs();
                                    LogRecord.log_act_key = ActionRecord.act_key;
                                    if (alert_snooze.ToString() == "0")
                                        LogRecord.log_act_type = ClsIdGen.AuditActionType.Delete;
                                  else
                                        if (oldData.alert_snooze.ToString() == "0")
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Insert;
                                        else 
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Update;
                                    LogRecord.log_new_value = alert_snooze.ToString();
                                    LogRecord.log_user_id = auditUserId;
                                    LogRecord.log_rec_id = RecordID;
                                    LogRecord.log_time = DateTime.Now;
                                    LogRecords.Add(LogRecord);
                                }
                    }
                    if (alert_type_changed)
                    {
                        // alert_type is written as quoted text even though the field is a short.
                        SET += "alert_type=N'" + alert_type.ToString() + "',";
                        if (audit)
                            if (audit_alert)
                                if (audit_alert_type)
                                {
                                    // Get Action Key
                                    ActionRecord = new ClsAudit_actions();
                                    ActionRecord.GetRecord("act_table_name='alert' AND act_column_name='alert_type'", out ActionRecord);
                                    // Save Log Information
                                    LogRecord = new ClsAudit_logs();
                                    LogRecord.log_act_key = ActionRecord.act_key;
                                    if (alert_type.ToString() == "0")
                                        LogRecord.log_act_type = ClsIdGen.AuditActionType.Delete;
                                  else
                                        if (oldData.alert_type.ToString() == "0")
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Insert;
                                        else 
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Update;
                                    LogRecord.log_new_value = alert_type.ToString();
                                    LogRecord.log_user_id = auditUserId;
                                    LogRecord.log_rec_id = RecordID;
                                    LogRecord.log_time = DateTime.Now;
                                    LogRecords.Add(LogRecord);
                                }
                    }
                    if (alert_entity_changed)
                    {
                        // Non-nullable long, always quoted, as in Update.
                        SET += "alert_entity=N'" + alert_entity.ToString() + "',";
                        if (audit)
                            if (audit_alert)
                                if (audit_alert_entity)
                                {
                                    // Get Action Key
                                    ActionRecord = new ClsAudit_actions();
                                    ActionRecord.GetRecord("act_table_name='alert' AND act_column_name='alert_entity'", out ActionRecord);
                                    // Save Log Information
                                    LogRecord = new ClsAudit_logs();
                                    LogRecord.log_act_key = ActionRecord.act_key;
                                    if (alert_entity.ToString() == "0")
                                        LogRecord.log_act_type = ClsIdGen.AuditActionType.Delete;
                                  else
                                        if (oldData.alert_entity.ToString() == "0")
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Insert;
                                        else 
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Update;
                                    LogRecord.log_new_value = alert_entity.ToString();
                                    LogRecord.log_user_id = auditUserId;
                                    LogRecord.log_rec_id = RecordID;
                                    LogRecord.log_time = DateTime.Now;
                                    LogRecords.Add(LogRecord);
                                }
                    }
                    if (alert_period_changed)
                    {
                        // .Value is read only on the non-null branch of the conditional, and the
                        // null branch writes NULL.
                        SET += "alert_period=" + (alert_period == null ? "NULL" : "N'" + alert_period.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'") + ",";
                        if (audit)
                            if (audit_alert)
                                if (audit_alert_period)
                                {
                                    // Get Action Key
                                    ActionRecord = new ClsAudit_actions();
                                    ActionRecord.GetRecord("act_table_name='alert' AND act_column_name='alert_period'", out ActionRecord);
                                    // Save Log Information
                                    LogRecord = new ClsAudit_logs();
                                    LogRecord.log_act_key = ActionRecord.act_key;
                                    if (alert_period.ToString() == "1/1/0001 12:00:00 AM")
                                        LogRecord.log_act_type = ClsIdGen.AuditActionType.Delete;
                                  else
                                        if (oldData.alert_period.ToString() == "1/1/0001 12:00:00 AM")
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Insert;
                                        else 
                                            LogRecord.log_act_type = ClsIdGen.AuditActionType.Update;
                                    LogRecord.log_new_value = alert_period.ToString();
                                    LogRecord.log_user_id = auditUserId;
                                    LogRecord.log_rec_id = RecordID;
                                    LogRecord.log_time = DateTime.Now;
                                    LogRecords.Add(LogRecord);
                                }
                    }

                    // If nothing changed - exit
                    if (SET == "") return true;

                    // Continue building the SQL statement
                    // SET
                    Transaction += SET;
                    // Remove the last ','
                    if (Transaction[Transaction.Length - 1] == ',')
                     Transaction = Transaction.Substring(0, Transaction.Length - 1);

                    // Build SQL Statement - WHERE clause
                    String WHERE = " WHERE ";
                    // Same WHERE as in Update: the row is located by df_alert_id, not by the
                    // alert_id being written.
                    WHERE += "alert_id='" + df_alert_id.ToString() + "' AND ";
                    // Remove the last 5 ' AND '
                    WHERE = WHERE.Substring(0, WHERE.Length - 5);
                    Transaction += WHERE;
                    // Send final SQL Statement to array list
                    transactions.Add(Transaction);
                    // transactions and parameters grow in step, one entry each, so the entry at
                    // index i of parameters belongs to the statement at index i of transactions;
                    // this statement's entry is its Params list, empty or not.
                    parameters.Add(Params);

                    // Assign new values to oldData in memory
                    oldData.alert_id = alert_id;
                    // The snapshot and the flags are updated as soon as the commands are queued,
                    // not when the batch runs. After this call the object shows no pending
                    // changes, whatever later happens to the batch.
                    oldData.alert_branch = alert_branch;
                    oldData.alert_emp = alert_emp;
                    oldData.alert_date = alert_date;
                    oldData.alert_snooze = alert_snooze;
                    oldData.alert_type = alert_type;
                    oldData.alert_entity = alert_entity;
                    oldData.alert_period = alert_period;
                    ResetChangesFlags();

                    // Send the same SQL Statement to the Replication DB if needed
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (Params.Count == 0)
                                ReplicateSqlCommands(Transaction, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(Transaction, Params, ref transactions, ref parameters);

                    // Send log records to array list
                    foreach (ClsAudit_logs tempLogRecord in LogRecords)
                    {
                        // Only command text is built here, yet DoEvents still yields to the
                        // message loop between entries.
                        Application.DoEvents();
                        // Each audit insert is appended after the UPDATE and its replication copy,
                        // so running the lists in order writes the alert row before its log rows.
                        tempLogRecord.AddSqlCommands(ref transactions, ref parameters);
                    }
                    // true here means the commands were queued; nothing has been sent to the
                    // database.
                    return true;
                }
                catch (Exception err)
                {
                    // The same error handling as in Update. Commands appended to the lists before
                    // the exception stay in them.
                    if (debugMode) MessageBox.Show(err.Message);
                    if (debugExceptionsMode) throw err;
                    return false;
                }
            }


            // Static Methods
            public static partial class Functions
            {
                /* Method: Get                                                */
                /* Description: Get one [alert] record from DB based on */
                /* a condition: The condition is trusted - ie. cannot be custom entered by user */
                public static bool GetRecord(string condition, out ClsAlert alert)
                {
                    // alert starts as a fresh object and is set to null both when no row matches
                    // and when an error occurs. The return value tells the two apart: true with
                    // null means no row, and false means failure.
                    alert = new ClsAlert();

                    // The condition is appended after WHERE as raw SQL text. For example,
                    // "alert_id=17" gives SELECT * FROM [alert] WHERE alert_id=17, and an empty
                    // condition leaves a bare WHERE.
                    String Transaction = "SELECT * FROM [alert]";
                    Transaction += " WHERE " + condition;
                    try
                    {
                        // GetRecord opens its own SqlEngine from connectionString, whereas
                        // GetRecords reads through the shared sqlEngine member.
                        SqlEngine sqlEngine = new SqlEngine(connectionString);
                        SqlDataReader dr;
                        if (!sqlEngine.ReadData(Transaction, out dr))
                            throw new Exception("Error in Get function"); 
                        // Only the first row returned is loaded and any further matches are
                        // ignored, so the condition should select a single row.
                        if (dr.Read())
                        {
                            if (!Convert.IsDBNull(dr["alert_id"]))
                            {
                                // Each value is converted to text and then parsed with Convert, so
                                // a column's text must parse as the target type. A value that does
                                // not parse throws into the catch.
                                alert.alert_id = Convert.ToInt64(dr["alert_id"].ToString());
                            } else
                                alert.alert_id = 0;
                            // Each field is copied into oldData right after it is read, so a
                            // freshly loaded object's snapshot equals its live values and later
                            // audit classification starts from the database state.
                            alert.oldData.alert_id = alert.alert_id;
                            if (!Convert.IsDBNull(dr["alert_branch"]))
                            {
                                alert.alert_branch = Convert.ToInt64(dr["alert_branch"].ToString());
                            } else
                                alert.alert_branch = 0;
                            alert.oldData.alert_branch = alert.alert_branch;
                            // A NULL in this nullable column leaves the field null, whereas a NULL
                            // in alert_id, alert_branch, alert_type or alert_entity gives 0.
                            if (!Convert.IsDBNull(dr["alert_emp"]))
                            {
                                alert.alert_emp = Convert.ToInt64(dr["alert_emp"].ToString());
                            } else
                                alert.alert_emp = default;
                            alert.oldData.alert_emp = alert.alert_emp;
                            if (!Convert.IsDBNull(dr["alert_date"]))
                            {
                                // A NULL date gives new DateTime(), the year-1 midnight value that
                                // the audit code treats as unset.
                                alert.alert_date = Convert.ToDateTime(dr["alert_date"].ToString());
                            } else
                                alert.alert_date = new DateTime();
                            alert.oldData.alert_date = alert.alert_date;
                            if (!Convert.IsDBNull(dr["alert_snooze"]))
                            {
                                alert.alert_snooze = Convert.ToInt64(dr["alert_snooze"].ToString());
                            } else
                                alert.alert_snooze = default;
                            alert.oldData.alert_snooze = alert.alert_snooze;
                            if (!Convert.IsDBNull(dr["alert_type"]))
                            {
                                // alert_type is parsed as Int16, so a stored value outside -32768
                                // to 32767 throws an OverflowException, which the catch turns into
                                // a false result.
                                alert.alert_type = Convert.ToInt16(dr["alert_type"].ToString());
                            } else
                                alert.alert_type = 0;
                            alert.oldData.alert_type = alert.alert_type;
                            if (!Convert.IsDBNull(dr["alert_entity"]))
                            {
                                alert.alert_entity = Convert.ToInt64(dr["alert_entity"].ToString());
                            } else
                                alert.alert_entity = 0;
                            alert.oldData.alert_entity = alert.alert_entity;
                            if (!Convert.IsDBNull(dr["alert_period"]))
                            {
                                // A NULL alert_period stays null, unlike alert_date, which falls
                                // back to the year-1 value.
                                alert.alert_period = Convert.ToDateTime(dr["alert_period"].ToString());
                            } else
                                alert.alert_period = default;
                            alert.oldData.alert_period = alert.alert_period;
                            // The flags are cleared after every field has been set, so a loaded
                            // object starts with nothing to write and Update on it returns without
                            // any SQL.
                            alert.ResetChangesFlags();
                        } else
                            alert = null;
                        // The reader is closed both when a row was found and when none matched.
                        dr.Close();
                        return true;
                    } 
                    catch (Exception err)
                    {
                       // On any error the out value is set to null, so a caller must check the
                       // result before using alert.
                       if (debugMode) MessageBox.Show(err.Message);
                        if (debugExceptionsMode) throw err;
                        alert = null;
                        return false;
                    }
                }

                  /* Method: Get                                                */
                /* Description: load multiple [alert] records from DB based on */
                /* a condition: The condition is trusted - ie. cannot be custom entered by user */
                public static bool GetRecords(string condition, out ArrayList alertRecords)
                {
                    // The list is created before the query, so the caller always receives a list.
                    // It is empty when no rows match, and if reading fails it holds only the rows
                    // added before the error.
                    alertRecords = new ArrayList();
                    ClsAlert alert;

                    String Transaction = "SELECT * FROM [alert]";
                    Transaction += " WHERE " + condition;
                    try
                    {
                        SqlDataReader dr;
                        // Unlike GetRecord, this reads through the class's shared sqlEngine rather
                        // than opening a new engine.
                        if (!sqlEngine.ReadData(Transaction, out dr))
                            throw new Exception("Error in Get function");
                        // Every row becomes its own ClsAlert, filled with the same NULL defaults
                        // and snapshot rules as in GetRecord.
                        while (dr.Read())
                        {
                            alert = new ClsAlert();

                            if (!Convert.IsDBNull(dr["alert_id"]))
                            {
                                alert.alert_id = Convert.ToInt64(dr["alert_id"].ToString());
                            } else
                                alert.alert_id = 0;
                            alert.oldData.alert_id = alert.alert_id;
                            if (!Convert.IsDBNull(dr["alert_branch"]))
                            {
                                alert.alert_branch = Convert.ToInt64(dr["alert_branch"].ToString());
                            } else
                                alert.alert_branch = 0;
                            alert.oldData.alert_branch = alert.alert_branch;
                            if (!Convert.IsDBNull(dr["alert_emp"]))
                            {
                                alert.alert_emp = Convert.ToInt64(dr["alert_emp"].ToString());
                            } else
                                alert.alert_emp = default;
                            alert.oldData.alert_emp = alert.alert_emp;
                            if (!Convert.IsDBNull(dr["alert_date"]))
                            {
                                alert.alert_date = Convert.ToDateTime(dr["alert_date"].ToString());
                            } else
                                alert.alert_date = new DateTime();
                            alert.oldData.alert_date = alert.alert_date;
                            if (!Convert.IsDBNull(dr["alert_snooze"]))
                            {
                                alert.alert_snooze = Convert.ToInt64(dr["alert_snooze"].ToString());
                            } else
                                alert.alert_snooze = default;
                            alert.oldData.alert_snooze = alert.alert_snooze;
                            if (!Convert.IsDBNull(dr["alert_type"]))
                            {
                                // The same Int16 parse as in GetRecord, so an out-of-range stored
                                // value ends the whole read with false.
                                alert.alert_type = Convert.ToInt16(dr["alert_type"].ToString());
                            } else
                                alert.alert_type = 0;
                            alert.oldData.alert_type = alert.alert_type;
                            if (!Convert.IsDBNull(dr["alert_entity"]))
                            {
                                alert.alert_entity = Convert.ToInt64(dr["alert_entity"].ToString());
                            } else
                                alert.alert_entity = 0;
                            alert.oldData.alert_entity = alert.alert_entity;
                            if (!Convert.IsDBNull(dr["alert_period"]))
                            {
                                alert.alert_period = Convert.ToDateTime(dr["alert_period"].ToString());
                            } else
                                alert.alert_period = default;
                            alert.oldData.alert_period = alert.alert_period;
                            // Each object's flags are cleared before it is added, so the list
                            // holds objects that can be edited and saved one by one.
                            alert.ResetChangesFlags();
                            alertRecords.Add(alert);
                        }
                        dr.Close();
                        return true;
                    } 
                    catch (Exception err)
                    {
                       if (debugMode) MessageBox.Show(err.Message);
                        if (debugExceptionsMode) throw err;
                        // The out list is not reset here, so it still holds whatever rows were
                        // read before the error.
                        return false;
                    }
                }
            }

            //
            // Audit Flags
            //
            public static bool audit_alert = true;
            /// <summary>
            /// Replication runs only when both this class flag and
            /// ClsValdaren_db1.replicationActive are true. Clearing either one stops it for alert
            /// updates.
            /// </summary>
            public static bool replicationActive = true;

            //
            // Old Data
            //
            private class OldData
            {
                /// <summary>
                /// OldData holds the values last read from or written to the database. The update
                /// methods use it to label audit entries as Insert, and they copy the new values
                /// into it after each save.
                /// </summary>
                public long alert_id = 0;
                public long alert_branch = 0;
                /// <summary>
                /// alert_emp, alert_snooze and alert_period are nullable here, matching the fields
                /// that the update methods may write as NULL.
                /// </summary>
                public Nullable<long> alert_emp = default;
                /// <summary>
                /// new DateTime() is the year-1 midnight value whose text the date audit checks
                /// compare against.
                /// </summary>
                public DateTime alert_date = new DateTime();
                public Nullable<long> alert_snooze = default;
                /// <summary>
                /// short, matching the 16-bit parse of alert_type in the readers.
                /// </summary>
                public short alert_type = 0;
                public long alert_entity = 0;
                public Nullable<DateTime> alert_period = default;
            }
        }
    }

}
