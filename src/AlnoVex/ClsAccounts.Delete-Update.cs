/*description: this module is auto generated, don't modify it! */
using System;
using GenericDBEngine;
using System.Collections;
using System.Web;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Numerics;
using System.Management;
using System.Threading;
using System.Net.NetworkInformation;
using System.Drawing.Imaging;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Linq.Expressions;
using Thread = System.Threading.Thread;

namespace AlnoVex
{
public static partial class ClsValdaren_db1
{
public partial class ClsAccounts
{
/// <summary>
/// Adds the DELETE for this account to the caller's transaction lists instead of running it. Each
/// command added to transactions gets a matching entry in parameters at the same index, so the two
/// lists stay the same length. Returns false, or rethrows in debugExceptionsMode, if adding fails.
/// </summary>
public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
{
#region audit
// Declared once and reused by every column block below. Each block gives it a fresh instance
// before reading it, so no value carries over from one column to the next.
ClsAudit_actions audit_act;
ClsAudit_logs audit_log;
// The log entries use df_acc_id as the record id, while the DELETE text further down matches on
// the acc_id property. Both read the account key, but from different members.
long audit_rec_id = df_acc_id;
// The entries gathered here become commands only after the DELETE has been added. In the caller's
// lists the delete therefore comes before its audit inserts.
ArrayList auditLogs = new ArrayList();
// In a delete, every audited column gets a type-2 log entry with an empty new value. Each entry
// needs the global audit switch, the table switch and the column switch to all be on.
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_id)
        {
            audit_act = new ClsAudit_actions();
            // GetRecord hands the matching action row out through audit_act, replacing the
            // instance created on the line above; its act_key connects the log entry to that
            // column.
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_id'",out audit_act);

                // Each column gets its own log object, so the up to sixteen entries never share
                // fields. This one is for acc_id.
                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                // On delete the action type is fixed to Delete. Nothing compares old and new
                // values as Update does.
                audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                // auditUserId is read as it stands when this method is called. Nothing here checks
                // that it was set.
                audit_log.log_user_id = auditUserId;
                audit_log.log_new_value = "";
                // The time is taken when the entry is built, not when the caller runs the
                // transaction lists. Each entry reads the clock separately, so entries from one
                // delete can differ slightly in time.
                audit_log.log_time = DateTime.Now;
                audit_log.log_rec_id = audit_rec_id;
                // Entries are added in the order of these column blocks. That order later fixes
                // the order of the audit inserts in the transaction lists.
                auditLogs.Add(audit_log);

        }
// Second column, acc_code. The block matches the one above except for the column switch and the
// column name in the filter.
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_code)
        {
            audit_act = new ClsAudit_actions();
            // The filter is a literal string. Only the column name changes between blocks, and it
            // has to match the act_column_name stored for that column.
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_code'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                audit_log.log_user_id = auditUserId;
                audit_log.log_new_value = "";
                audit_log.log_time = DateTime.Now;
                audit_log.log_rec_id = audit_rec_id;
                auditLogs.Add(audit_log);

        }
// acc_name is handled in the same way: one lookup, then one Delete entry with an empty new value.
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_name)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_name'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                audit_log.log_user_id = auditUserId;
                audit_log.log_new_value = "";
                audit_log.log_time = DateTime.Now;
                audit_log.log_rec_id = audit_rec_id;
                auditLogs.Add(audit_log);

        }
// A null parent id still produces an entry here when its switch is on, because the column's value
// is never read on delete.
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_parent_id)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_parent_id'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                audit_log.log_user_id = auditUserId;
                audit_log.log_new_value = "";
                audit_log.log_time = DateTime.Now;
                audit_log.log_rec_id = audit_rec_id;
                auditLogs.Add(audit_log);

        }
// acc_description follows the same pattern. Only the record id and the column's action key
// identify what was removed.
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_description)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_description'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                audit_log.log_user_id = auditUserId;
                audit_log.log_new_value = "";
                audit_log.log_time = DateTime.Now;
                audit_log.log_rec_id = audit_rec_id;
                auditLogs.Add(audit_log);

        }
// The amount columns are logged like the others. The deleted amount itself is not stored, only the
// column key and the record id.
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_Debit_amount)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_Debit_amount'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                audit_log.log_user_id = auditUserId;
                audit_log.log_new_value = "";
                audit_log.log_time = DateTime.Now;
                audit_log.log_rec_id = audit_rec_id;
                auditLogs.Add(audit_log);

        }
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_Credit_amount)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_Credit_amount'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                audit_log.log_user_id = auditUserId;
                audit_log.log_new_value = "";
                audit_log.log_time = DateTime.Now;
                audit_log.log_rec_id = audit_rec_id;
                auditLogs.Add(audit_log);

        }
// acc_is_cost_center, like every column here, needs its own audit switch. A column whose switch is
// off is silently left out of the log.
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_is_cost_center)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_is_cost_center'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                audit_log.log_user_id = auditUserId;
                audit_log.log_new_value = "";
                audit_log.log_time = DateTime.Now;
                audit_log.log_rec_id = audit_rec_id;
                auditLogs.Add(audit_log);

        }
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_deprec_id)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_deprec_id'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                audit_log.log_user_id = auditUserId;
                audit_log.log_new_value = "";
                audit_log.log_time = DateTime.Now;
                audit_log.log_rec_id = audit_rec_id;
                auditLogs.Add(audit_log);

        }
// The date column is logged on delete as well, but the date value is not written to the entry.
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_date)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_date'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                audit_log.log_user_id = auditUserId;
                audit_log.log_new_value = "";
                audit_log.log_time = DateTime.Now;
                audit_log.log_rec_id = audit_rec_id;
                auditLogs.Add(audit_log);

        }
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_curr_id)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_curr_id'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                audit_log.log_user_id = auditUserId;
                audit_log.log_new_value = "";
                audit_log.log_time = DateTime.Now;
                audit_log.log_rec_id = audit_rec_id;
                auditLogs.Add(audit_log);

        }
// acc_type and acc_state each get a separate lookup, so every audited column means one GetRecord
// call per delete.
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_type)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_type'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                audit_log.log_user_id = auditUserId;
                audit_log.log_new_value = "";
                audit_log.log_time = DateTime.Now;
                audit_log.log_rec_id = audit_rec_id;
                auditLogs.Add(audit_log);

        }
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_state)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_state'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                audit_log.log_user_id = auditUserId;
                audit_log.log_new_value = "";
                audit_log.log_time = DateTime.Now;
                audit_log.log_rec_id = audit_rec_id;
                auditLogs.Add(audit_log);

        }
// The entity columns are logged with the same three-switch check, with no regard to whether they
// hold a value.
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_entity_type)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_entity_type'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                audit_log.log_user_id = auditUserId;
                audit_log.log_new_value = "";
                audit_log.log_time = DateTime.Now;
                audit_log.log_rec_id = audit_rec_id;
                auditLogs.Add(audit_log);

        }
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_entity_id)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_entity_id'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                audit_log.log_user_id = auditUserId;
                audit_log.log_new_value = "";
                audit_log.log_time = DateTime.Now;
                audit_log.log_rec_id = audit_rec_id;
                auditLogs.Add(audit_log);

        }
// This is the last audited column. After this block auditLogs holds between zero and sixteen
// entries, one for each column whose three switches are on.
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_report)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_report'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                audit_log.log_user_id = auditUserId;
                audit_log.log_new_value = "";
                audit_log.log_time = DateTime.Now;
                audit_log.log_rec_id = audit_rec_id;
                auditLogs.Add(audit_log);

        }
#endregion
// The WHERE clause matches on the acc_id property, quoted as text and placed in the SQL itself
// rather than passed as a parameter. For example, acc_id 42 gives "DELETE FROM [accounts] WHERE
// acc_id='42' AND " before the trim.
string s = "DELETE FROM [accounts] WHERE acc_id='" + acc_id.ToString() + "' AND ";
// The WHERE clause is built as a list of "col='v' AND " terms; cutting the last 5 characters
// removes the trailing " AND ", leaving "DELETE FROM [accounts] WHERE acc_id='7'" for acc_id 7.
s = s.Substring(0, s.Length - 5);
// Only the list work is inside this try. An exception from the GetRecord lookups above leaves the
// method directly, without the debug handling below.
try
{
    // The command text is stored, not run. It executes only when the caller processes the
    // transactions list.
    transactions.Add(s);
    // An empty list is added so this parameterless DELETE keeps its slot in parameters lined up
    // with transactions.
    parameters.Add(new ArrayList());

    // Replication needs both the global switch and this object's replicationActive.
    // ReplicateSqlCommands receives the same text and both lists by reference, after the local
    // DELETE is already in them.
    if(ClsValdaren_db1.replicationActive)
    if(replicationActive)
        ClsValdaren_db1.ReplicateSqlCommands(s, ref transactions, ref parameters);

    // Audit inserts are added last; they are written only when the caller commits the transaction
    // lists.
    foreach(ClsAudit_logs audit in auditLogs)
        audit.AddSqlCommands(ref transactions, ref parameters);

    // true means the commands were queued. The row stays in the table until the caller runs the
    // lists.
    return true;
}
catch (Exception ex)
{
    // debugMode shows the error to the user; debugExceptionsMode passes it up. If both are off,
    // the error comes back only as false.
    if (ClsValdaren_db1.debugMode)
        MessageBox.Show(ex.Message);
    if (ClsValdaren_db1.debugExceptionsMode)
        {
            throw ex;
            }
    // On false the caller's lists may already hold the DELETE and any entries added before the
    // exception, since nothing here removes them.
    return false;
}
}
/// <summary>
/// Writes only the fields whose _changed flag is set, using the df_ values, then updates oldData,
/// replicates and writes the audit logs. Returns true when nothing has changed or the save
/// succeeds; on error returns false, or rethrows in debugExceptionsMode.
/// </summary>
public bool Update()
{
  // The SET list is appended to this head only when at least one field changed. Otherwise the
  // method returns before the text is used.
  string s = "UPDATE [accounts] SET ";
#region audit
ClsAudit_actions audit_act;
ClsAudit_logs audit_log;
// Entries collected here are stored only after the UPDATE succeeds, so a save that fails at the
// engine leaves no audit rows.
ArrayList auditLogs = new ArrayList();
// The record id comes from df_acc_id, the value being saved. If acc_id itself changes, the log
// points at the new key, while the WHERE clause uses the old one.
long audit_rec_id = df_acc_id;
#endregion
#region SqlParameter parameter
// One variable is reused for every text field. Each new SqlParameter is added to the list before
// the variable is reassigned.
SqlParameter parameter;
// Holds only the SqlParameters for text fields; columns put inline as N'...' never add to it.
ArrayList parameters = new ArrayList();
#endregion
// The try covers building the text, running it, updating oldData, replication and the audit
// writes. A failure at any of these steps ends in the catch.
try
{
// Built only from the changed fields, each fragment ending with a comma that is trimmed below.
string setClause = "";

// Each field is checked only by its own _changed flag. A field whose value differs but whose flag
// is clear is neither written nor logged.
if (acc_id_changed)
{
    // acc_id is put inline as text and written like any other column. For example, df_acc_id 12
    // adds "acc_id=N'12',".
    setClause += "acc_id=N'" + df_acc_id.ToString() + "',";
#region audit
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_id)
        {
            // Auditing a changed field needs the same three switches as in the delete. The entry
            // is built now but stored only after the save.
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_id'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                // Action type rule used for every audited field: a new value equal to the type's
                // empty value (0, "", or the default DateTime) gives 2, an empty old value gives
                // 1, anything else gives 3. For example 0 to 5 gives 1, 5 to 8 gives 3, 5 to 0
                // gives 2.
                if(df_acc_id.ToString() == 0.ToString())        
                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                else
                {
                    // oldData holds the values from the last load or successful save, and that is
                    // what lets this check tell Insert from Update.
                    if(oldData.acc_id.ToString() == 0.ToString())
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
	                else
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
	            }
                // The logged value comes from the property acc_id, while the SET clause and the
                // action type use df_acc_id.
                audit_log.log_new_value = acc_id.ToString();
                // The user id is whatever auditUserId holds on this object when Update is called.
                audit_log.log_user_id = auditUserId;
                audit_log.log_rec_id = audit_rec_id;
                audit_log.log_time = DateTime.Now;
                auditLogs.Add(audit_log);

        }
#endregion
}
// Text columns differ from the others: their value goes through a SqlParameter instead of into the
// SQL text.
if (acc_code_changed)
{
    // The placeholder name here has to match the name given to the SqlParameter on the next line.
    setClause += "acc_code=@acc_code,";
    // Text fields go through SqlParameters; a null value is sent as an empty string, never as
    // DBNull.
    parameter = new SqlParameter("@acc_code", df_acc_code ?? "");
    // Parameters are added in field order. SqlClient binds them by name, so their position in the
    // list does not affect the result.
    parameters.Add(parameter);
#region audit
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_code)
        {
            audit_act = new ClsAudit_actions();
            // The lookup runs on every call, once for each changed field whose audit switches are
            // on.
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_code'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                // A null df_acc_code counts as empty here, as in the parameter above.
                if((df_acc_code ?? "") == "")        
                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                else
                {
                    // An empty old code with a new non-empty one is logged as Insert. For example,
                    // "" to "A1" gives Insert, and "A1" to "B2" gives Update.
                    if((oldData.acc_code ?? "") == "")
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
	                else
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
	            }
                // The parameter above reads df_acc_code, but the logged value reads the acc_code
                // property, with null turned into an empty string.
                audit_log.log_new_value = acc_code ?? "";
                audit_log.log_user_id = auditUserId;
                audit_log.log_rec_id = audit_rec_id;
                audit_log.log_time = DateTime.Now;
                auditLogs.Add(audit_log);

        }
#endregion
}
// acc_name follows the acc_code pattern: a named parameter, null sent as an empty string, and an
// empty new value logged as Delete.
if (acc_name_changed)
{
    setClause += "acc_name=@acc_name,";
    parameter = new SqlParameter("@acc_name", df_acc_name ?? "");
    parameters.Add(parameter);
#region audit
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_name)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_name'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                // A name cleared to null or "" is logged as Delete, even though the row still
                // holds the column with an empty string.
                if((df_acc_name ?? "") == "")        
                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                else
                {
                    if((oldData.acc_name ?? "") == "")
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
	                else
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
	            }
                audit_log.log_new_value = acc_name ?? "";
                audit_log.log_user_id = auditUserId;
                audit_log.log_rec_id = audit_rec_id;
                audit_log.log_time = DateTime.Now;
                auditLogs.Add(audit_log);

        }
#endregion
}
// A null df_acc_parent_id writes SQL NULL, giving "acc_parent_id=NULL,". A value such as 3 gives
// "acc_parent_id=N'3',".
if (acc_parent_id_changed)
{
    setClause += df_acc_parent_id == null ? "acc_parent_id=NULL," : "acc_parent_id=N'" + df_acc_parent_id.ToString() + "',";
#region audit
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_parent_id)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_parent_id'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                if(df_acc_parent_id.ToString() == 0.ToString())        
                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                else
                {
                    if(oldData.acc_parent_id.ToString() == 0.ToString())
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
	                else
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
	            }
                // The logged value is taken from the acc_parent_id property, as for the other
                // inline columns.
                audit_log.log_new_value = acc_parent_id.ToString();
                audit_log.log_user_id = auditUserId;
                audit_log.log_rec_id = audit_rec_id;
                audit_log.log_time = DateTime.Now;
                auditLogs.Add(audit_log);

        }
#endregion
}
// acc_description is the third column sent through a SqlParameter. When it changes, parameters is
// no longer empty and the parameter overload is used.
if (acc_description_changed)
{
    setClause += "acc_description=@acc_description,";
    parameter = new SqlParameter("@acc_description", df_acc_description ?? "");
    parameters.Add(parameter);
#region audit
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_description)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_description'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                if((df_acc_description ?? "") == "")        
                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                else
                {
                    if((oldData.acc_description ?? "") == "")
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
	                else
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
	            }
                audit_log.log_new_value = acc_description ?? "";
                audit_log.log_user_id = auditUserId;
                audit_log.log_rec_id = audit_rec_id;
                audit_log.log_time = DateTime.Now;
                auditLogs.Add(audit_log);

        }
#endregion
}
// Amounts are written with the invariant culture, so the decimal separator is a dot whatever the
// machine's settings. For example, 1234.5 gives "acc_Debit_amount=N'1234.5',".
if (acc_Debit_amount_changed)
{
    setClause += "acc_Debit_amount=N'" + df_acc_Debit_amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
#region audit
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_Debit_amount)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_Debit_amount'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                // The empty check compares the value's text with "0", so only a value whose
                // ToString is exactly "0" counts as empty.
                if(df_acc_Debit_amount.ToString() == 0.ToString())        
                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                else
                {
                    if(oldData.acc_Debit_amount.ToString() == 0.ToString())
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
	                else
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
	            }
                // The logged amount uses ToString with no culture, so its text follows the current
                // culture, unlike the SET clause.
                audit_log.log_new_value = acc_Debit_amount.ToString();
                audit_log.log_user_id = auditUserId;
                audit_log.log_rec_id = audit_rec_id;
                audit_log.log_time = DateTime.Now;
                auditLogs.Add(audit_log);

        }
#endregion
}
// acc_Credit_amount is handled like acc_Debit_amount: invariant text inline in the SET clause,
// current-culture text in the log.
if (acc_Credit_amount_changed)
{
    setClause += "acc_Credit_amount=N'" + df_acc_Credit_amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
#region audit
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_Credit_amount)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_Credit_amount'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                if(df_acc_Credit_amount.ToString() == 0.ToString())        
                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                else
                {
                    if(oldData.acc_Credit_amount.ToString() == 0.ToString())
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
	                else
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
	            }
                audit_log.log_new_value = acc_Credit_amount.ToString();
                audit_log.log_user_id = auditUserId;
                audit_log.log_rec_id = audit_rec_id;
                audit_log.log_time = DateTime.Now;
                auditLogs.Add(audit_log);

        }
#endregion
}
if (acc_is_cost_center_changed)
{
    // The flag goes inline as whatever df_acc_is_cost_center.ToString() returns, quoted as N'...'.
    // This column has no NULL branch.
    setClause += "acc_is_cost_center=N'" + df_acc_is_cost_center.ToString() + "',";
#region audit
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_is_cost_center)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_is_cost_center'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                if(df_acc_is_cost_center.ToString() == 0.ToString())        
                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                else
                {
                    if(oldData.acc_is_cost_center.ToString() == 0.ToString())
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
	                else
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
	            }
                audit_log.log_new_value = acc_is_cost_center.ToString();
                audit_log.log_user_id = auditUserId;
                audit_log.log_rec_id = audit_rec_id;
                audit_log.log_time = DateTime.Now;
                auditLogs.Add(audit_log);

        }
#endregion
}
if (acc_deprec_id_changed)
{
    // Null handling is the same as for acc_parent_id: NULL when df_acc_deprec_id is null, a quoted
    // value otherwise.
    setClause += df_acc_deprec_id == null ? "acc_deprec_id=NULL," : "acc_deprec_id=N'" + df_acc_deprec_id.ToString() + "',";
#region audit
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_deprec_id)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_deprec_id'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                if(df_acc_deprec_id.ToString() == 0.ToString())        
                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                else
                {
                    if(oldData.acc_deprec_id.ToString() == 0.ToString())
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
	                else
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
	            }
                audit_log.log_new_value = acc_deprec_id.ToString();
                audit_log.log_user_id = auditUserId;
                audit_log.log_rec_id = audit_rec_id;
                audit_log.log_time = DateTime.Now;
                auditLogs.Add(audit_log);

        }
#endregion
}
if (acc_date_changed)
{
    // The date is written in a fixed invariant form that does not depend on the machine's culture:
    // four-digit year, month and day, a T, then hours, minutes, seconds and milliseconds.
    setClause += "acc_date=N'" + df_acc_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
#region audit
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_date)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_date'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                // The empty value for the date is the default DateTime as text; the comparison is
                // against a fixed string, so it only matches when DateTime.ToString gives exactly
                // that form.
                if(df_acc_date.ToString() == "1/1/0001 12:00:00 AM")        
                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                else
                {
                    // The old date goes through the same text comparison, so an old date whose
                    // text equals that default form gives Insert.
                    if(oldData.acc_date.ToString() == "1/1/0001 12:00:00 AM")
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
	                else
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
	            }
                // The log stores acc_date.ToString() in the current culture, not the fixed form
                // used in the SET clause.
                audit_log.log_new_value = acc_date.ToString();
                audit_log.log_user_id = auditUserId;
                audit_log.log_rec_id = audit_rec_id;
                audit_log.log_time = DateTime.Now;
                auditLogs.Add(audit_log);

        }
#endregion
}
if (acc_curr_id_changed)
{
    // acc_curr_id also has the NULL branch, so clearing it writes SQL NULL rather than a quoted
    // empty value.
    setClause += df_acc_curr_id == null ? "acc_curr_id=NULL," : "acc_curr_id=N'" + df_acc_curr_id.ToString() + "',";
#region audit
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_curr_id)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_curr_id'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                if(df_acc_curr_id.ToString() == 0.ToString())        
                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                else
                {
                    if(oldData.acc_curr_id.ToString() == 0.ToString())
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
	                else
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
	            }
                audit_log.log_new_value = acc_curr_id.ToString();
                audit_log.log_user_id = auditUserId;
                audit_log.log_rec_id = audit_rec_id;
                audit_log.log_time = DateTime.Now;
                auditLogs.Add(audit_log);

        }
#endregion
}
if (acc_type_changed)
{
    // acc_type and acc_state are put inline from ToString, with no NULL branch.
    setClause += "acc_type=N'" + df_acc_type.ToString() + "',";
#region audit
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_type)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_type'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                // With the shared rule, acc_type going from 0 to 4 is logged as Insert, 4 to 7 as
                // Update, and 4 to 0 as Delete.
                if(df_acc_type.ToString() == 0.ToString())        
                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                else
                {
                    if(oldData.acc_type.ToString() == 0.ToString())
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
	                else
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
	            }
                audit_log.log_new_value = acc_type.ToString();
                audit_log.log_user_id = auditUserId;
                audit_log.log_rec_id = audit_rec_id;
                audit_log.log_time = DateTime.Now;
                auditLogs.Add(audit_log);

        }
#endregion
}
if (acc_state_changed)
{
    setClause += "acc_state=N'" + df_acc_state.ToString() + "',";
#region audit
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_state)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_state'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                if(df_acc_state.ToString() == 0.ToString())        
                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                else
                {
                    if(oldData.acc_state.ToString() == 0.ToString())
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
	                else
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
	            }
                audit_log.log_new_value = acc_state.ToString();
                audit_log.log_user_id = auditUserId;
                audit_log.log_rec_id = audit_rec_id;
                audit_log.log_time = DateTime.Now;
                auditLogs.Add(audit_log);

        }
#endregion
}
if (acc_entity_type_changed)
{
    // acc_entity_type, acc_entity_id and acc_report each have the NULL branch, so a null df_ value
    // writes SQL NULL for that column.
    setClause += df_acc_entity_type == null ? "acc_entity_type=NULL," : "acc_entity_type=N'" + df_acc_entity_type.ToString() + "',";
#region audit
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_entity_type)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_entity_type'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                if(df_acc_entity_type.ToString() == 0.ToString())        
                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                else
                {
                    if(oldData.acc_entity_type.ToString() == 0.ToString())
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
	                else
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
	            }
                audit_log.log_new_value = acc_entity_type.ToString();
                audit_log.log_user_id = auditUserId;
                audit_log.log_rec_id = audit_rec_id;
                audit_log.log_time = DateTime.Now;
                auditLogs.Add(audit_log);

        }
#endregion
}
if (acc_entity_id_changed)
{
    setClause += df_acc_entity_id == null ? "acc_entity_id=NULL," : "acc_entity_id=N'" + df_acc_entity_id.ToString() + "',";
#region audit
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_entity_id)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_entity_id'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                if(df_acc_entity_id.ToString() == 0.ToString())        
                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                else
                {
                    if(oldData.acc_entity_id.ToString() == 0.ToString())
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
	                else
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
	            }
                audit_log.log_new_value = acc_entity_id.ToString();
                audit_log.log_user_id = auditUserId;
                audit_log.log_rec_id = audit_rec_id;
                audit_log.log_time = DateTime.Now;
                auditLogs.Add(audit_log);

        }
#endregion
}
if (acc_report_changed)
{
    setClause += df_acc_report == null ? "acc_report=NULL," : "acc_report=N'" + df_acc_report.ToString() + "',";
#region audit
if (ClsValdaren_db1.audit)
    if (audit_accounts)
        if (audit_acc_report)
        {
            audit_act = new ClsAudit_actions();
            audit_act.GetRecord("act_table_name='accounts' AND act_column_name='acc_report'",out audit_act);

                audit_log = new ClsAudit_logs();
                audit_log.log_act_key = audit_act.act_key;
                if(df_acc_report.ToString() == 0.ToString())        
                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                else
                {
                    if(oldData.acc_report.ToString() == 0.ToString())
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
	                else
	                    audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
	            }
                audit_log.log_new_value = acc_report.ToString();
                audit_log.log_user_id = auditUserId;
                audit_log.log_rec_id = audit_rec_id;
                audit_log.log_time = DateTime.Now;
                auditLogs.Add(audit_log);

        }
#endregion
}
// Nothing flagged as changed means no statement is sent and no audit row is written, and this
// still counts as success.
if (setClause == "")
    return true;
// At this point s reads like "UPDATE [accounts] SET acc_name=@acc_name,acc_type=N'2',". The
// trailing comma is removed next.
s += setClause;
// Every SET fragment ends with a comma; only the last one is dropped, so
// "acc_code=@acc_code,acc_name=@acc_name," ends as "acc_code=@acc_code,acc_name=@acc_name".
if (s[s.Length - 1] == ',')
    s = s.Substring(0, s.Length - 1);

 // The WHERE clause is built the same way as the delete's, term by term, each ending in " AND ".
 string whereClause = " WHERE ";
// The row is matched on oldData.acc_id, its stored key, so a changed acc_id is written into the
// row that was loaded.
whereClause += "acc_id='" + oldData.acc_id.ToString() + "' AND ";
// Same trim as in the delete: the 5 characters cut are the trailing " AND ", so " WHERE acc_id='7'
// AND " becomes " WHERE acc_id='7'".
whereClause = whereClause.Substring(0, whereClause.Length - 5);

// Continuing the example, the full text is "UPDATE [accounts] SET acc_name=@acc_name,acc_type=N'2'
// WHERE acc_id='7'".
s += whereClause;
// Fields put inline as N'...' add no SqlParameter, so when only such fields changed the list is
// empty and the overload without parameters is used.
if (parameters.Count == 0)
{
    // The engine reports failure as false; turning it into an exception sends it to the catch
    // below, so oldData and the flags are not updated.
    if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(s))
        throw new Exception("Error in Update function");
}
else
{
    // This overload receives the SqlParameters collected for the text fields, which match the @
    // placeholders in s.
    if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(s, parameters))
        throw new Exception("Error in Update function");
}
// oldData is brought up to the saved values only after the command has succeeded; a failed update
// leaves it as it was, so the next audit still compares against the last saved state.
oldData.acc_id = acc_id;
// oldData takes the property values, not the df_ values that were written. Every field is copied,
// whether changed or not.
oldData.acc_code = acc_code;
oldData.acc_name = acc_name;
oldData.acc_parent_id = acc_parent_id;
oldData.acc_description = acc_description;
oldData.acc_Debit_amount = acc_Debit_amount;
oldData.acc_Credit_amount = acc_Credit_amount;
oldData.acc_is_cost_center = acc_is_cost_center;
oldData.acc_deprec_id = acc_deprec_id;
oldData.acc_date = acc_date;
oldData.acc_curr_id = acc_curr_id;
oldData.acc_type = acc_type;
oldData.acc_state = acc_state;
oldData.acc_entity_type = acc_entity_type;
oldData.acc_entity_id = acc_entity_id;
// acc_report is the last of the sixteen fields copied. A new column in this class would need its
// own line here to keep oldData complete.
oldData.acc_report = acc_report;

// Clearing the flags after the save keeps the next Update from rewriting or re-auditing these same
// fields.
ResetChangesFlags();

// Replication needs both the global switch and this object's own switch; the same text and
// parameter list that ran locally are passed on.
if(ClsValdaren_db1.replicationActive)
if(replicationActive)
if (parameters.Count == 0)
    ClsValdaren_db1.Replicate(s);
else
    ClsValdaren_db1.Replicate(s,parameters);

// Audit rows are written one by one after the main update and after replication, so a failure here
// comes after the account row has already been saved.
foreach(ClsAudit_logs audit in auditLogs)
{
    // Lets the form keep handling its messages while the audit rows are being written.
    System.Windows.Forms.Application.DoEvents();
    // If one Add throws, the rows already added stay, and the catch makes Update return false. By
    // then the account row, oldData and the flags have already been updated.
    audit.Add();
}


// Reached only after the update, replication and every audit row have gone through.
return true;

}
catch (Exception ex)
{
    // Error handling is the same as in the delete: a message box in debugMode, a rethrow in
    // debugExceptionsMode, and false otherwise.
    if (ClsValdaren_db1.debugMode)
        MessageBox.Show(ex.Message);
    if (ClsValdaren_db1.debugExceptionsMode)
        throw ex;
    // false can come from the engine failing, in which case nothing was saved. It can also come
    // from a later step, after the row was already saved.
    return false;
}
}
}
}
}
