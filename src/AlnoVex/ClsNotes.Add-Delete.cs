/*
 * Turns a Notes record object into SQL that inserts or deletes its row, and builds per-column
 * audit entries alongside it. AddSqlCommands and DeleteSqlCommands do not touch the database. They
 * append each SQL string to the caller's transactions list and a matching parameter list to
 * parameters at the same index, so the caller can run them together later. Delete instead runs its
 * DELETE at once through sqlEngine and then writes its audit rows. In all three methods the audit
 * entries are built first, then the data statement is queued or run, then any replication, then
 * the audit writes, so audit rows follow the change they describe.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using System.IO;
namespace AlnoVex
{
public static partial class ClsValdaren_db1
{

#region Classes
public partial class ClsNotes
{
    /// <summary>
    /// Appends one INSERT for this note to transactions and its SqlParameter list to parameters.
    /// The INSERT names only columns whose _changed flag is set, so unchanged columns are left out
    /// of the statement. Returns true, appending nothing, when no flag is set. Returns false when
    /// an exception is caught and debugExceptionsMode is off.
    /// </summary>
    public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
    {
        string sqlCommand;
        // Comma-terminated VALUES list, built in the same order as sqlFields so each value lines
        // up with its column.
        string sqlCommand2 = "";
        // Comma-terminated column list; each changed column adds its name and a comma here.
        string sqlFields = "";

        // audit_actions is replaced through GetRecord's out argument in each block; audit_logs is
        // a fresh entry for each audited column.
        ClsAudit_actions audit_actions;
        ClsAudit_logs audit_logs;

        // Audit entries are collected here and queued only after the INSERT, so they land after it
        // in transactions.
        ArrayList audit_logsArray = new ArrayList();
        SqlParameter sp;
        // Parameters for the INSERT; only Note_Description is passed as a parameter, and every
        // other value is inlined as a literal.
        ArrayList sqlParams = new ArrayList();


        try
        {
    // Each block below follows one pattern. It appends the column name and its value, then builds
    // an Insert audit entry holding the new value if auditing is on at all three levels: global
    // audit, the Notes table, and this column.
    if(Note_ID_changed)
    {
    sqlFields += "Note_ID,";
    sqlCommand2 += "N'" + Note_ID.ToString() + "',";
    if(Note_ID_changed)
    if (audit)
    if (audit_Notes)
    if (audit_Note_ID)
    {
    audit_actions = new ClsAudit_actions();
    // GetRecord looks up the audit action row for this table and column and returns it through the
    // out argument; its act_key ties the log entry to that column.
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_ID'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    // Insert is the action type for every entry built here; log_rec_id stays unset until the
    // queuing loop at the end of the method.
    audit_logs.log_act_type = (int)ActionType.Insert;
    audit_logs.log_new_value = Note_ID.ToString();
    audit_logs.log_user_id = auditUserId;
    // Each entry gets its own timestamp when it is built, before the INSERT is queued.
    audit_logs.log_time = DateTime.Now;
    audit_logsArray.Add(audit_logs);
}
}
    if(Note_Type_changed)
    {
    sqlFields += "Note_Type,";
    sqlCommand2 += "N'" + Note_Type.ToString() + "',";
    if(Note_Type_changed)
    if (audit)
    if (audit_Notes)
    if (audit_Note_Type)
    {
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Type'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Insert;
    audit_logs.log_new_value = Note_Type.ToString();
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_time = DateTime.Now;
    audit_logsArray.Add(audit_logs);
}
}
    if(Note_Branch_Number_changed)
    {
    sqlFields += "Note_Branch_Number,";
    sqlCommand2 += "N'" + Note_Branch_Number.ToString() + "',";
    if(Note_Branch_Number_changed)
    if (audit)
    if (audit_Notes)
    if (audit_Note_Branch_Number)
    {
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Branch_Number'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Insert;
    audit_logs.log_new_value = Note_Branch_Number.ToString();
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_time = DateTime.Now;
    audit_logsArray.Add(audit_logs);
}
}
    if(Note_Number_changed)
    {
    sqlFields += "Note_Number,";
    sqlCommand2 += "N'" + Note_Number.ToString() + "',";
    if(Note_Number_changed)
    if (audit)
    if (audit_Notes)
    if (audit_Note_Number)
    {
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Number'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Insert;
    audit_logs.log_new_value = Note_Number.ToString();
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_time = DateTime.Now;
    audit_logsArray.Add(audit_logs);
}
}
    if(Note_Serial_changed)
    {
    sqlFields += "Note_Serial,";
    sqlCommand2 += "N'" + Note_Serial.ToString() + "',";
    if(Note_Serial_changed)
    if (audit)
    if (audit_Notes)
    if (audit_Note_Serial)
    {
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Serial'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Insert;
    audit_logs.log_new_value = Note_Serial.ToString();
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_time = DateTime.Now;
    audit_logsArray.Add(audit_logs);
}
}
    if(Note_Date_changed)
    {
    sqlFields += "Note_Date,";
    // Dates are written with an invariant year-month-day-T-time pattern with milliseconds, so the
    // literal does not depend on the machine's culture settings.
    sqlCommand2 += "N'" + Note_Date.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
    if(Note_Date_changed)
    if (audit)
    if (audit_Notes)
    if (audit_Note_Date)
    {
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Date'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Insert;
    // The audit copy uses DateTime.ToString() with the current culture, so its text can differ in
    // shape from the SQL literal above.
    audit_logs.log_new_value = Note_Date.ToString();
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_time = DateTime.Now;
    audit_logsArray.Add(audit_logs);
}
}
    if(Note_Description_changed)
    {
    sqlFields += "Note_Description,";
    // The description is sent as @Note_Description instead of an inline literal, so the text is
    // passed to the command as a separate parameter value.
    sqlCommand2 += "@Note_Description,";
    // A null description is stored as an empty string, not SQL NULL; the audit value below applies
    // the same rule.
    sp = new SqlParameter("@Note_Description", Note_Description ?? "");
    sqlParams.Add(sp);
    if(Note_Description_changed)
    if (audit)
    if (audit_Notes)
    if (audit_Note_Description)
    {
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Description'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Insert;
    audit_logs.log_new_value = (Note_Description ?? "").ToString();
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_time = DateTime.Now;
    audit_logsArray.Add(audit_logs);
}
}
    if(Note_Status_changed)
    {
    sqlFields += "Note_Status,";
    sqlCommand2 += "N'" + Note_Status.ToString() + "',";
    if(Note_Status_changed)
    if (audit)
    if (audit_Notes)
    if (audit_Note_Status)
    {
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Status'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Insert;
    audit_logs.log_new_value = Note_Status.ToString();
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_time = DateTime.Now;
    audit_logsArray.Add(audit_logs);
}
}
    if(Note_Entity_changed)
    {
    sqlFields += "Note_Entity,";
    // Nullable columns write the bare keyword NULL when they have no value, so the column receives
    // SQL NULL instead of a quoted string; Note_Module below follows the same rule.
    sqlCommand2 += Note_Entity.HasValue ? "N'" + Note_Entity.ToString() + "'," : "NULL,";
    if(Note_Entity_changed)
    if (audit)
    if (audit_Notes)
    if (audit_Note_Entity)
    {
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Entity'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Insert;
    audit_logs.log_new_value = Note_Entity.ToString();
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_time = DateTime.Now;
    audit_logsArray.Add(audit_logs);
}
}
    if(Note_Module_changed)
    {
    sqlFields += "Note_Module,";
    sqlCommand2 += Note_Module.HasValue ? "N'" + Note_Module.ToString() + "'," : "NULL,";
    if(Note_Module_changed)
    if (audit)
    if (audit_Notes)
    if (audit_Note_Module)
    {
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Module'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Insert;
    audit_logs.log_new_value = Note_Module.ToString();
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_time = DateTime.Now;
    audit_logsArray.Add(audit_logs);
}
}
            // With no changed column there is no INSERT to build. The method returns true with
            // transactions and parameters untouched and ResetChangesFlags not called.
            if (sqlFields == "")
                return true;
            else
                sqlFields = sqlFields.Substring(0, sqlFields.Length - 1);
                // Reached only when sqlFields was non-empty, since the empty case already
                // returned; drops the trailing comma. Example: with only Note_ID=5 and Note_Type=2
                // changed, the lists become Note_ID,Note_Type and N'5',N'2', giving INSERT INTO
                // [Notes] (Note_ID,Note_Type) VALUES (N'5',N'2').
                sqlCommand2 = sqlCommand2.Substring(0, sqlCommand2.Length - 1);
            sqlCommand = "INSERT INTO [Notes] (" + sqlFields + ") VALUES (" + sqlCommand2 + ")";
            transactions.Add(sqlCommand);
            // The parameter list is added even when empty, so parameters stays index-aligned with
            // transactions and entry i of one pairs with entry i of the other.
            parameters.Add(sqlParams);
            // After queuing, the current values become the oldData snapshot and the change flags
            // are reset, before any replication or audit commands are added.
            oldData.Note_ID = Note_ID;
            oldData.Note_Type = Note_Type;
            oldData.Note_Branch_Number = Note_Branch_Number;
            oldData.Note_Number = Note_Number;
            oldData.Note_Serial = Note_Serial;
            oldData.Note_Date = Note_Date;
            oldData.Note_Description = Note_Description;
            oldData.Note_Status = Note_Status;
            oldData.Note_Entity = Note_Entity;
            oldData.Note_Module = Note_Module;
            ResetChangesFlags();
            // Replication is queued only when both replicationActive checks pass. The overload
            // taking sqlParams is used when the INSERT carries @Note_Description.
            if (ClsValdaren_db1.replicationActive)
            if (replicationActive)
            if(sqlParams.Count == 0)
                ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
            else
                ReplicateSqlCommands(sqlCommand, sqlParams, ref transactions, ref parameters);
            // Audit entries go after the INSERT and any replication commands in transactions; each
            // entry appends its own command and parameter list through AddSqlCommands.
            foreach (ClsAudit_logs al in audit_logsArray)
            {
                                        // Application.DoEvents lets the Windows Forms message loop
                                        // process pending messages between entries.
                                        Application.DoEvents();
                                        // The record id for every queued audit entry is taken from
                                        // df_Note_ID, not from Note_ID.
                                        al.log_rec_id = this.df_Note_ID;
                                        al.AddSqlCommands(ref transactions, ref parameters);
                                   }
return true;
        }
        catch (Exception exc)
        {
            // debugMode shows the message in a message box, debugExceptionsMode rethrows it, and
            // otherwise the method returns false. Commands appended before the failure stay in
            // transactions.
            if (debugMode) MessageBox.Show(exc.Message);
            if (debugExceptionsMode) throw exc;
            return false;
        }
    }

    /// <summary>
    /// Deletes this note's row at once through sqlEngine instead of queuing it, and writes the
    /// audit entries only after the DELETE succeeds. Returns true on success. Returns false when
    /// the engine reports failure or another exception is caught inside the try, unless
    /// debugExceptionsMode rethrows it.
    /// </summary>
    public bool Delete()
    {
        ClsAudit_actions audit_actions;
        ClsAudit_logs audit_logs;

        long c_id = 0;
        ArrayList audit_logsArray = new ArrayList();

        // The id is captured before any audit entry is built, so every Delete entry carries the id
        // of the row being removed.
        c_id = Note_ID;
// Builds one Delete audit entry per column whose audit flag is set, each with an empty new value.
// These lookups run before the try block, so an exception from GetRecord is not handled by the
// catch below.
if (audit)
if (audit_Notes)
if (audit_Note_ID)
{
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_ID'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Delete;
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_new_value = "";
    audit_logs.log_time = DateTime.Now;
    audit_logs.log_rec_id = c_id;
    audit_logsArray.Add(audit_logs);
}
if (audit)
if (audit_Notes)
if (audit_Note_Type)
{
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Type'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Delete;
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_new_value = "";
    audit_logs.log_time = DateTime.Now;
    audit_logs.log_rec_id = c_id;
    audit_logsArray.Add(audit_logs);
}
if (audit)
if (audit_Notes)
if (audit_Note_Branch_Number)
{
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Branch_Number'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Delete;
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_new_value = "";
    audit_logs.log_time = DateTime.Now;
    audit_logs.log_rec_id = c_id;
    audit_logsArray.Add(audit_logs);
}
if (audit)
if (audit_Notes)
if (audit_Note_Number)
{
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Number'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Delete;
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_new_value = "";
    audit_logs.log_time = DateTime.Now;
    audit_logs.log_rec_id = c_id;
    audit_logsArray.Add(audit_logs);
}
if (audit)
if (audit_Notes)
if (audit_Note_Serial)
{
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Serial'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Delete;
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_new_value = "";
    audit_logs.log_time = DateTime.Now;
    audit_logs.log_rec_id = c_id;
    audit_logsArray.Add(audit_logs);
}
if (audit)
if (audit_Notes)
if (audit_Note_Date)
{
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Date'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Delete;
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_new_value = "";
    audit_logs.log_time = DateTime.Now;
    audit_logs.log_rec_id = c_id;
    audit_logsArray.Add(audit_logs);
}
if (audit)
if (audit_Notes)
if (audit_Note_Description)
{
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Description'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Delete;
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_new_value = "";
    audit_logs.log_time = DateTime.Now;
    audit_logs.log_rec_id = c_id;
    audit_logsArray.Add(audit_logs);
}
if (audit)
if (audit_Notes)
if (audit_Note_Status)
{
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Status'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Delete;
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_new_value = "";
    audit_logs.log_time = DateTime.Now;
    audit_logs.log_rec_id = c_id;
    audit_logsArray.Add(audit_logs);
}
if (audit)
if (audit_Notes)
if (audit_Note_Entity)
{
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Entity'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Delete;
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_new_value = "";
    audit_logs.log_time = DateTime.Now;
    audit_logs.log_rec_id = c_id;
    audit_logsArray.Add(audit_logs);
}
if (audit)
if (audit_Notes)
if (audit_Note_Module)
{
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Module'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Delete;
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_new_value = "";
    audit_logs.log_time = DateTime.Now;
    audit_logs.log_rec_id = c_id;
    audit_logsArray.Add(audit_logs);
}
        // The string ends with " AND ", and the Substring below cuts those five characters. For an
        // id of 7 this leaves DELETE FROM [Notes] WHERE Note_ID='7'.
        string sqlCommand = "DELETE FROM [Notes] WHERE Note_ID='" + this.Note_ID.ToString() + "' AND ";
        sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);
        try
        {
            // A false result from NonQueryCommand is turned into an exception, so it takes the
            // same catch path as other errors and the method returns false.
            if (!sqlEngine.NonQueryCommand(sqlCommand)) throw new Exception("Error in Delete function"); else
            {
                // Change flags are reset and replication is sent only after the row is gone;
                // Replicate receives the same DELETE text.
                ResetChangesFlags();
               if (ClsValdaren_db1.replicationActive)
               if (replicationActive)
                   Replicate(sqlCommand);
 // Audit rows are written one at a time through Add, and only when the delete succeeded.
 foreach (ClsAudit_logs al in audit_logsArray)
 {
                 Application.DoEvents();
                 al.Add();
}
                return true;
            }
        }
        catch (Exception exc)
        {
            if (debugMode) MessageBox.Show(exc.Message);
            if (debugExceptionsMode) throw exc;
        }
        // Reached only from the catch path when debugExceptionsMode is off.
        return false;
    }

/// <summary>
/// Queued form of Delete: it builds the same audit entries and DELETE text, but appends them to
/// transactions and parameters instead of running them. Returns false only when an exception inside
/// the try block is caught and not rethrown.
/// </summary>
public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
    {
        ClsAudit_actions audit_actions;
        ClsAudit_logs audit_logs;

        long c_id = 0;
        ArrayList audit_logsArray = new ArrayList();

        // As in Delete, the audit entries carry Note_ID as their record id and are built before
        // the try block.
        c_id = Note_ID;
if (audit)
if (audit_Notes)
if (audit_Note_ID)
{
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_ID'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Delete;
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_new_value = "";
    audit_logs.log_time = DateTime.Now;
    audit_logs.log_rec_id = c_id;
    audit_logsArray.Add(audit_logs);
}
if (audit)
if (audit_Notes)
if (audit_Note_Type)
{
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Type'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Delete;
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_new_value = "";
    audit_logs.log_time = DateTime.Now;
    audit_logs.log_rec_id = c_id;
    audit_logsArray.Add(audit_logs);
}
if (audit)
if (audit_Notes)
if (audit_Note_Branch_Number)
{
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Branch_Number'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Delete;
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_new_value = "";
    audit_logs.log_time = DateTime.Now;
    audit_logs.log_rec_id = c_id;
    audit_logsArray.Add(audit_logs);
}
if (audit)
if (audit_Notes)
if (audit_Note_Number)
{
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Number'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Delete;
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_new_value = "";
    audit_logs.log_time = DateTime.Now;
    audit_logs.log_rec_id = c_id;
    audit_logsArray.Add(audit_logs);
}
if (audit)
if (audit_Notes)
if (audit_Note_Serial)
{
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Serial'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Delete;
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_new_value = "";
    audit_logs.log_time = DateTime.Now;
    audit_logs.log_rec_id = c_id;
    audit_logsArray.Add(audit_logs);
}
if (audit)
if (audit_Notes)
if (audit_Note_Date)
{
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Date'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Delete;
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_new_value = "";
    audit_logs.log_time = DateTime.Now;
    audit_logs.log_rec_id = c_id;
    audit_logsArray.Add(audit_logs);
}
if (audit)
if (audit_Notes)
if (audit_Note_Description)
{
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Description'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Delete;
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_new_value = "";
    audit_logs.log_time = DateTime.Now;
    audit_logs.log_rec_id = c_id;
    audit_logsArray.Add(audit_logs);
}
if (audit)
if (audit_Notes)
if (audit_Note_Status)
{
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Status'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Delete;
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_new_value = "";
    audit_logs.log_time = DateTime.Now;
    audit_logs.log_rec_id = c_id;
    audit_logsArray.Add(audit_logs);
}
if (audit)
if (audit_Notes)
if (audit_Note_Entity)
{
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Entity'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Delete;
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_new_value = "";
    audit_logs.log_time = DateTime.Now;
    audit_logs.log_rec_id = c_id;
    audit_logsArray.Add(audit_logs);
}
if (audit)
if (audit_Notes)
if (audit_Note_Module)
{
    audit_actions = new ClsAudit_actions();
    audit_actions.GetRecord("act_table_name='Notes' AND act_column_name='Note_Module'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
    audit_logs.log_act_key = audit_actions.act_key;
    audit_logs.log_act_type = (int)ActionType.Delete;
    audit_logs.log_user_id = auditUserId;
    audit_logs.log_new_value = "";
    audit_logs.log_time = DateTime.Now;
    audit_logs.log_rec_id = c_id;
    audit_logsArray.Add(audit_logs);
}
        // Same trim as in Delete: the trailing " AND " is removed, leaving a single Note_ID
        // condition.
        string sqlCommand = "DELETE FROM [Notes] WHERE Note_ID='" + this.Note_ID.ToString() + "' AND ";
        sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);
        try
        {
            transactions.Add(sqlCommand);
            // An empty parameter list keeps parameters aligned with transactions for this
            // parameterless DELETE.
            parameters.Add(new ArrayList());
            // Replication commands are queued right after the DELETE, and the audit commands after
            // those.
            if (ClsValdaren_db1.replicationActive)
            if (replicationActive)
                ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
            foreach (ClsAudit_logs al in audit_logsArray)
            al.AddSqlCommands(ref transactions, ref parameters);
        }
        catch (Exception exc)
        {
            if (debugMode) MessageBox.Show(exc.Message);
            if (debugExceptionsMode) throw exc;
            return false;
        }
    // True means the commands were appended, not that the DELETE has run.
    return true;
    }
}
#endregion
}

}
