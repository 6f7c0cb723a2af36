/*
 * Builds the SQL and audit rows that insert or delete one Invoices row from this object's In_
 * fields. AddSqlCommands and DeleteSqlCommands do not touch the database: they append SQL text to
 * the caller's transactions list and a matching parameter list to parameters, so both lists grow
 * in step and the caller runs them later as one batch. Delete runs its DELETE at once through
 * ClsValdaren_db1.sqlEngine and writes its audit rows only after that call succeeds. All three
 * gate auditing on three switches (the global audit flag, the table flag audit_Invoices and a
 * per-column audit_ flag) and share the same debug handling in their catch blocks.
 */
using GenericDBEngine;
using System;
using System.Collections;
using System.Data.SqlClient;
using System.IO;
using System.Management;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
#region Table Invoices
       #region  ClsInvoices

        public partial class ClsInvoices
        {
        /// <summary>
        /// Queues a parameterised INSERT holding only the columns whose _changed flag is set, then
        /// any replication commands, then one audit-log insert per audited changed column, in that
        /// order. Returns true when something was queued, and also when nothing changed. Returns
        /// false when an exception is swallowed.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
           #region Add record method SQL
        try
        {
        // sqlFields collects the column list and sqlString the matching placeholder list. Each
        // gets a trailing comma per column, removed once all columns are seen.
        string sqlAdd="";
        string sqlFields="";
        string sqlString="";
        ClsAudit_actions audit_actions;
        ClsAudit_logs rec_log;
        // Audit entries are collected here first and queued only after the INSERT and its
        // replication commands, so they land at the end of the batch.
        ArrayList log_list = new ArrayList();
        SqlParameter sqlParam;
        // One SqlParameter per included column. The whole list becomes a single element of
        // parameters, at the same index as the INSERT string in transactions.
        ArrayList insertParameters = new ArrayList();
        // Each column block has the same shape: add the column name, add its @placeholder, add a
        // parameter, then build an Insert audit entry if auditing applies. Columns are appended in
        // a fixed order, so the INSERT always lists them in this order.
        if(In_Invoice_ID_changed==true)
        {
        sqlFields=sqlFields+"In_Invoice_ID,";
        sqlString=sqlString+"@In_Invoice_ID,";
        // Values are passed as strings from ToString, so SqlParameter infers a string type and SQL
        // Server converts the value to the column's type when the INSERT runs.
        sqlParam = new SqlParameter("@In_Invoice_ID", In_Invoice_ID.ToString());
        insertParameters.Add(sqlParam);
        if(In_Invoice_ID_changed==true)
        {
        // The audit entry needs all three switches: the global audit flag, the Invoices table flag
        // and this column's own flag. If any one is false, the column is still inserted but leaves
        // no log row.
        if(ClsValdaren_db1.audit==true)
        {
        if(ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Invoice_ID==true)
        {
        audit_actions = new ClsAudit_actions();
        // Finds the audit action row for this table and column. Its act_key links the log entry to
        // that action. GetRecord runs for each audited column on every call.
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Invoice_ID'",out audit_actions);
        rec_log = new ClsAudit_logs();
        // Insert entries carry only the new value, the user id from ClsValdaren_db1.auditUserId
        // and the local time. The record id is filled in later, just before the entry is queued.
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Insert;
        rec_log.log_new_value=In_Invoice_ID.ToString();
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_time=System.DateTime.Now;
        log_list.Add(rec_log);
        }
        }
        }
        }
        }
        if(In_Branch_Number_changed==true)
        {
        sqlFields=sqlFields+"In_Branch_Number,";
        sqlString=sqlString+"@In_Branch_Number,";
        sqlParam = new SqlParameter("@In_Branch_Number", In_Branch_Number.ToString());
        insertParameters.Add(sqlParam);
        if(In_Branch_Number_changed==true)
        {
        if(ClsValdaren_db1.audit==true)
        {
        if(ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Branch_Number==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Branch_Number'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Insert;
        rec_log.log_new_value=In_Branch_Number.ToString();
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_time=System.DateTime.Now;
        log_list.Add(rec_log);
        }
        }
        }
        }
        }
        if(In_Number_changed==true)
        {
        sqlFields=sqlFields+"In_Number,";
        sqlString=sqlString+"@In_Number,";
        sqlParam = new SqlParameter("@In_Number", In_Number.ToString());
        insertParameters.Add(sqlParam);
        if(In_Number_changed==true)
        {
        if(ClsValdaren_db1.audit==true)
        {
        if(ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Number==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Number'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Insert;
        rec_log.log_new_value=In_Number.ToString();
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_time=System.DateTime.Now;
        log_list.Add(rec_log);
        }
        }
        }
        }
        }
        if(In_Serial_changed==true)
        {
        sqlFields=sqlFields+"In_Serial,";
        sqlString=sqlString+"@In_Serial,";
        sqlParam = new SqlParameter("@In_Serial", In_Serial.ToString());
        insertParameters.Add(sqlParam);
        if(In_Serial_changed==true)
        {
        if(ClsValdaren_db1.audit==true)
        {
        if(ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Serial==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Serial'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Insert;
        rec_log.log_new_value=In_Serial.ToString();
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_time=System.DateTime.Now;
        log_list.Add(rec_log);
        }
        }
        }
        }
        }
        if(In_Customer_changed==true)
        {
        sqlFields=sqlFields+"In_Customer,";
        sqlString=sqlString+"@In_Customer,";
        sqlParam = new SqlParameter("@In_Customer", In_Customer.ToString());
        insertParameters.Add(sqlParam);
        if(In_Customer_changed==true)
        {
        if(ClsValdaren_db1.audit==true)
        {
        if(ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Customer==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Customer'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Insert;
        rec_log.log_new_value=In_Customer.ToString();
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_time=System.DateTime.Now;
        log_list.Add(rec_log);
        }
        }
        }
        }
        }
        if(In_Date_changed==true)
        {
        sqlFields=sqlFields+"In_Date,";
        sqlString=sqlString+"@In_Date,";
        // The date is sent as an invariant ISO-style string with milliseconds, such as
        // yyyy-MM-ddTHH:mm:ss.fff. This keeps SQL Server's parsing independent of the machine's
        // culture. The audit value below uses the default ToString, so its format follows the
        // current culture.
        sqlParam = new SqlParameter("@In_Date", In_Date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture));
        insertParameters.Add(sqlParam);
        if(In_Date_changed==true)
        {
        if(ClsValdaren_db1.audit==true)
        {
        if(ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Date==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Date'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Insert;
        rec_log.log_new_value=In_Date.ToString();
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_time=System.DateTime.Now;
        log_list.Add(rec_log);
        }
        }
        }
        }
        }
        if(In_Description_changed==true)
        {
        sqlFields=sqlFields+"In_Description,";
        sqlString=sqlString+"@In_Description,";
        // A null description is stored as an empty string rather than as a database NULL. The
        // audit value uses the same substitution.
        sqlParam = new SqlParameter("@In_Description", In_Description ?? "");
        insertParameters.Add(sqlParam);
        if(In_Description_changed==true)
        {
        if(ClsValdaren_db1.audit==true)
        {
        if(ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Description==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Description'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Insert;
        rec_log.log_new_value=In_Description ?? "";
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_time=System.DateTime.Now;
        log_list.Add(rec_log);
        }
        }
        }
        }
        }
        if(In_Status_changed==true)
        {
        sqlFields=sqlFields+"In_Status,";
        sqlString=sqlString+"@In_Status,";
        sqlParam = new SqlParameter("@In_Status", In_Status.ToString());
        insertParameters.Add(sqlParam);
        if(In_Status_changed==true)
        {
        if(ClsValdaren_db1.audit==true)
        {
        if(ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Status==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Status'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Insert;
        rec_log.log_new_value=In_Status.ToString();
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_time=System.DateTime.Now;
        log_list.Add(rec_log);
        }
        }
        }
        }
        }
        if(In_Type_changed==true)
        {
        sqlFields=sqlFields+"In_Type,";
        sqlString=sqlString+"@In_Type,";
        sqlParam = new SqlParameter("@In_Type", In_Type.ToString());
        insertParameters.Add(sqlParam);
        if(In_Type_changed==true)
        {
        if(ClsValdaren_db1.audit==true)
        {
        if(ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Type==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Type'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Insert;
        rec_log.log_new_value=In_Type.ToString();
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_time=System.DateTime.Now;
        log_list.Add(rec_log);
        }
        }
        }
        }
        }
        // With no changed flag set, nothing is queued: no INSERT, no replication and no audit
        // entries. The method still reports success.
        if (sqlFields=="")
        {
        return true;
        }
        // Drops the trailing comma. For example, with only In_Number and In_Date changed,
        // "In_Number,In_Date," becomes "In_Number,In_Date" and the placeholders become
        // "@In_Number,@In_Date".
        sqlFields=sqlFields.Substring(0, sqlFields.Length - 1);
        sqlString=sqlString.Substring(0, sqlString.Length - 1);
        // That example yields INSERT INTO [Invoices] (In_Number,In_Date) VALUES
        // (@In_Number,@In_Date). Column names come from fixed text and values travel only as
        // parameters.
        sqlAdd="INSERT INTO [Invoices] ("+sqlFields+") VALUES ("+sqlString+")";
        // These two Adds must stay paired. Element n of parameters holds the parameters for
        // element n of transactions.
        transactions.Add(sqlAdd);
        parameters.Add(insertParameters);
        // Copies every field into oldData, not just the changed ones, so the snapshot matches the
        // values just queued. This happens when the INSERT is queued, before the batch has
        // actually run.
        oldData.In_Invoice_ID = this.In_Invoice_ID;
        oldData.In_Branch_Number = this.In_Branch_Number;
        oldData.In_Number = this.In_Number;
        oldData.In_Serial = this.In_Serial;
        oldData.In_Customer = this.In_Customer;
        oldData.In_Date = this.In_Date;
        oldData.In_Description = this.In_Description;
        oldData.In_Status = this.In_Status;
        oldData.In_Type = this.In_Type;
        // Runs after the snapshot so the next call on this object starts from a clean set of
        // change flags.
        ResetChangesFlags();
        // Replication needs both the global switch and the Invoices table switch. The replication
        // helpers also receive transactions and parameters by ref, so their commands join the same
        // batch after the INSERT.
        if (ClsValdaren_db1.replicationActive == true && ClsInvoices.replicationActive == true) {
        if (insertParameters.Count == 0) {
          ClsValdaren_db1.ReplicateSqlCommands(sqlAdd, ref transactions, ref parameters);
        }
        else {
        ClsValdaren_db1.ReplicateSqlCommands(sqlAdd, insertParameters, ref transactions, ref parameters);
        }
        }
        // Audit inserts are queued through each log object's own AddSqlCommands, so they join the
        // caller's batch and commit or fail with it.
        foreach (ClsAudit_logs rec_log_ in log_list)
        {
        // Lets pending window messages be processed between entries, so a form can repaint while a
        // long batch is being built.
        Application.DoEvents();
        // Every queued entry gets its record id from df_In_Invoice_ID at this point, not from
        // In_Invoice_ID.
        rec_log_.log_rec_id=this.df_In_Invoice_ID;
        rec_log_.AddSqlCommands(ref transactions, ref parameters);
        }
        return true;
        }
        catch (Exception ex)
        {
        // With debugMode on, the error text is shown in a message box before anything else
        // happens.
        if (ClsValdaren_db1.debugMode == true)
        {
        MessageBox.Show(ex.Message);
        }
        // With debugExceptionsMode on, the exception goes to the caller. Otherwise it is swallowed
        // and the method returns false. Anything appended to transactions or parameters before the
        // failure stays in those lists.
        if (debugExceptionsMode==true)
        {
        throw ex;
        }
        }
        return false;
        #endregion
        }

        /// <summary>
        /// Deletes this invoice row right away by In_Invoice_ID, then replicates the delete and
        /// writes Delete audit entries. Returns true on success. Returns false when the engine
        /// reports failure or an exception is swallowed.
        /// </summary>
        public bool Delete()
        {
        #region Delete method
        ClsAudit_actions audit_actions;
        ClsAudit_logs rec_log;
        // The record id for every audit entry is captured from In_Invoice_ID before the row is
        // deleted.
        long auditRecId=0;
        ArrayList log_list = new ArrayList();
        auditRecId = this.In_Invoice_ID;
        // Unlike the insert path, delete auditing ignores the _changed flags. Every column whose
        // audit flag is on gets an entry, as long as the global and table switches are on.
        if (ClsValdaren_db1.audit==true)
        {
        if (ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Invoice_ID==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Invoice_ID'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Delete;
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        // Delete entries record an empty new value. The deleted row's values are not written to
        // the log.
        rec_log.log_new_value="";
        rec_log.log_time=System.DateTime.Now;
        rec_log.log_rec_id = auditRecId;
        log_list.Add(rec_log);
        }
        }
        }
        if (ClsValdaren_db1.audit==true)
        {
        if (ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Branch_Number==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Branch_Number'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Delete;
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_new_value="";
        rec_log.log_time=System.DateTime.Now;
        rec_log.log_rec_id = auditRecId;
        log_list.Add(rec_log);
        }
        }
        }
        if (ClsValdaren_db1.audit==true)
        {
        if (ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Number==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Number'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Delete;
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_new_value="";
        rec_log.log_time=System.DateTime.Now;
        rec_log.log_rec_id = auditRecId;
        log_list.Add(rec_log);
        }
        }
        }
        if (ClsValdaren_db1.audit==true)
        {
        if (ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Serial==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Serial'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Delete;
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_new_value="";
        rec_log.log_time=System.DateTime.Now;
        rec_log.log_rec_id = auditRecId;
        log_list.Add(rec_log);
        }
        }
        }
        if (ClsValdaren_db1.audit==true)
        {
        if (ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Customer==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Customer'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Delete;
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_new_value="";
        rec_log.log_time=System.DateTime.Now;
        rec_log.log_rec_id = auditRecId;
        log_list.Add(rec_log);
        }
        }
        }
        if (ClsValdaren_db1.audit==true)
        {
        if (ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Date==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Date'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Delete;
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_new_value="";
        rec_log.log_time=System.DateTime.Now;
        rec_log.log_rec_id = auditRecId;
        log_list.Add(rec_log);
        }
        }
        }
        if (ClsValdaren_db1.audit==true)
        {
        if (ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Description==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Description'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Delete;
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_new_value="";
        rec_log.log_time=System.DateTime.Now;
        rec_log.log_rec_id = auditRecId;
        log_list.Add(rec_log);
        }
        }
        }
        if (ClsValdaren_db1.audit==true)
        {
        if (ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Status==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Status'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Delete;
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_new_value="";
        rec_log.log_time=System.DateTime.Now;
        rec_log.log_rec_id = auditRecId;
        log_list.Add(rec_log);
        }
        }
        }
        if (ClsValdaren_db1.audit==true)
        {
        if (ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Type==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Type'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Delete;
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_new_value="";
        rec_log.log_time=System.DateTime.Now;
        rec_log.log_rec_id = auditRecId;
        log_list.Add(rec_log);
        }
        }
        }
        // The WHERE clause is built as text, with the id in quotes, followed by a trailing " AND
        // ".
        string deleteSql="DELETE FROM [Invoices] WHERE In_Invoice_ID='"+In_Invoice_ID.ToString()+"' AND ";
        // Cuts the last five characters, which are the " AND ". For example, with an id of 42,
        // "...WHERE In_Invoice_ID='42' AND " becomes "...WHERE In_Invoice_ID='42'".
        deleteSql=deleteSql.Substring(0, deleteSql.Length-5);
        try
        {
        // A false result from the engine is turned into an exception. That sends it through the
        // catch block below, so it is handled the same way as a thrown error.
        if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(deleteSql))
        {
          throw new Exception("Error in Delete function");
        }
        else
        {
        // Change flags are reset only after a successful delete. Replication and audit writes
        // happen only after success too.
        ResetChangesFlags();
        // Unlike the queued paths, the delete is handed to ClsValdaren_db1.Replicate right away,
        // and only when both replication switches are on.
        if(ClsValdaren_db1.replicationActive==true && ClsInvoices.replicationActive==true) ClsValdaren_db1.Replicate(deleteSql);
        foreach (ClsAudit_logs rec_log_ in log_list)
        {
        Application.DoEvents();
        // Each audit row is written immediately by its own Add call, one by one after the delete.
        // It is not part of a batch with the delete.
        rec_log_.Add();
        }
        }
        return true;
        }
        catch (Exception ex)
        {
        // This error handling matches AddSqlCommands: show a message in debugMode, rethrow in
        // debugExceptionsMode, otherwise fall through to return false.
        if (ClsValdaren_db1.debugMode == true)
        {
        MessageBox.Show(ex.Message);
        }
        if (debugExceptionsMode==true)
        {
        throw ex;
        }
        }
        // Also reached when the engine reports failure, because that case is turned into an
        // exception above.
        return false;
        #endregion
        }

        /// <summary>
        /// Queues the same delete that Delete runs, but deferred. It appends the DELETE, then any
        /// replication commands, then one audit insert per audited column, so everything runs when
        /// the caller executes the batch. It does not reset change flags.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
        ClsAudit_actions audit_actions;
        ClsAudit_logs rec_log;
        long auditRecId=0;
        ArrayList log_list = new ArrayList();
        // As in Delete, the audit record id is taken from In_Invoice_ID. Entries are built for
        // every column whose audit flags are on, whatever its changed state.
        auditRecId = this.In_Invoice_ID;
        if (ClsValdaren_db1.audit==true)
        {
        if (ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Invoice_ID==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Invoice_ID'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Delete;
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_new_value="";
        rec_log.log_time=System.DateTime.Now;
        rec_log.log_rec_id = auditRecId;
        log_list.Add(rec_log);
        }
        }
        }
        if (ClsValdaren_db1.audit==true)
        {
        if (ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Branch_Number==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Branch_Number'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Delete;
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_new_value="";
        rec_log.log_time=System.DateTime.Now;
        rec_log.log_rec_id = auditRecId;
        log_list.Add(rec_log);
        }
        }
        }
        if (ClsValdaren_db1.audit==true)
        {
        if (ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Number==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Number'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Delete;
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_new_value="";
        rec_log.log_time=System.DateTime.Now;
        rec_log.log_rec_id = auditRecId;
        log_list.Add(rec_log);
        }
        }
        }
        if (ClsValdaren_db1.audit==true)
        {
        if (ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Serial==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Serial'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Delete;
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_new_value="";
        rec_log.log_time=System.DateTime.Now;
        rec_log.log_rec_id = auditRecId;
        log_list.Add(rec_log);
        }
        }
        }
        if (ClsValdaren_db1.audit==true)
        {
        if (ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Customer==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Customer'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Delete;
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_new_value="";
        rec_log.log_time=System.DateTime.Now;
        rec_log.log_rec_id = auditRecId;
        log_list.Add(rec_log);
        }
        }
        }
        if (ClsValdaren_db1.audit==true)
        {
        if (ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Date==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Date'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Delete;
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_new_value="";
        rec_log.log_time=System.DateTime.Now;
        rec_log.log_rec_id = auditRecId;
        log_list.Add(rec_log);
        }
        }
        }
        if (ClsValdaren_db1.audit==true)
        {
        if (ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Description==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Description'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Delete;
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_new_value="";
        rec_log.log_time=System.DateTime.Now;
        rec_log.log_rec_id = auditRecId;
        log_list.Add(rec_log);
        }
        }
        }
        if (ClsValdaren_db1.audit==true)
        {
        if (ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Status==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Status'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Delete;
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_new_value="";
        rec_log.log_time=System.DateTime.Now;
        rec_log.log_rec_id = auditRecId;
        log_list.Add(rec_log);
        }
        }
        }
        if (ClsValdaren_db1.audit==true)
        {
        if (ClsInvoices.audit_Invoices==true)
        {
        if(this.audit_In_Type==true)
        {
        audit_actions = new ClsAudit_actions();
        audit_actions.GetRecord("act_table_name='Invoices' AND act_column_name='In_Type'",out audit_actions);
        rec_log = new ClsAudit_logs();
        rec_log.log_act_key=audit_actions.act_key;
        rec_log.log_act_type=ClsAudit_actions.Action_Types.Delete;
        rec_log.log_user_id=ClsValdaren_db1.auditUserId;
        rec_log.log_new_value="";
        rec_log.log_time=System.DateTime.Now;
        rec_log.log_rec_id = auditRecId;
        log_list.Add(rec_log);
        }
        }
        }
        // This builds the same single-condition statement as Delete, for example DELETE FROM
        // [Invoices] WHERE In_Invoice_ID='42' once the trailing " AND " is cut.
        string deleteSql="DELETE FROM [Invoices] WHERE In_Invoice_ID='"+In_Invoice_ID.ToString()+"' AND ";
        deleteSql=deleteSql.Substring(0, deleteSql.Length-5);
        try
        {
        // The statement has no parameters. An empty ArrayList is still added so that parameters
        // stays index-aligned with transactions.
        transactions.Add(deleteSql);
        parameters.Add(new ArrayList());
        // The no-parameter overload is used here because the DELETE carries its id inline.
        if(ClsValdaren_db1.replicationActive==true && ClsInvoices.replicationActive==true) ClsValdaren_db1.ReplicateSqlCommands(deleteSql, ref transactions, ref parameters);
        // Audit inserts follow the DELETE and its replication commands in the caller's batch.
        // Unlike AddSqlCommands, their record id was already set when the entries were built.
        foreach (ClsAudit_logs rec_log_ in log_list) rec_log_.AddSqlCommands(ref transactions, ref parameters);
        return true;
        }
        catch (Exception ex)
        {
        if (ClsValdaren_db1.debugMode == true)
        {
        MessageBox.Show(ex.Message);
        }
        if (debugExceptionsMode==true)
        {
        throw ex;
        }
        }
        // Reached only when an exception inside the try is swallowed. Entries already appended
        // stay in transactions and parameters.
        return false;
        }

       #endregion
#endregion
       }
    }
}
