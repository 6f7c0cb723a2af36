/*
 * Builds an INSERT for the Account_Guide table from the current ClsAccount_Guide object, using
 * only the columns whose *_changed flag is set. Add runs the statement at once through sqlEngine.
 * AddSqlCommands instead appends the statement and its parameter list to lists the caller owns, to
 * be run later. Both methods queue one audit log per included column when the audit,
 * audit_Account_Guide and per-column audit flags are all on, and handle those logs only after the
 * insert statement itself. They then copy the values into oldData, clear the change flags and
 * replicate if enabled; failures are caught and reported as false unless the debug flags say
 * otherwise.
 */
using System;
using System.Management;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Timers;
using System.Net.Mail;
using System.IO;
using System.Net.Sockets;
namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsAccount_Guide
        {
            /// <summary>
            /// Add new record to Account_Guide with data values of properties in this object
            /// </summary>
            /// <returns>true if operation completed successfully, false if there was any kind of problems</returns>
            public bool Add()
            {
                // _rows collects the column list and _val the matching VALUES list. Both grow in
                // the same block order, and each entry ends in a comma, so entry n of one pairs
                // with entry n of the other.
                string _sqlStat;
                string _val = "";
                string _rows = "";
                
                // _act and _log are reused by every audited column; each log built is kept in
                // _logList and written only after the insert has succeeded.
                ClsAudit_actions _act;
                ClsAudit_logs _log;
                ArrayList _logList = new ArrayList();
                // Holds SqlParameter objects for the three text columns only; every other column
                // is written as a literal inside _val, so this list can stay empty.
                ArrayList cmdParams = new ArrayList();
                MemoryStream ms = new MemoryStream();
                try
                {
                    // Every column block follows the same pattern: if the change flag is set, add
                    // the column name and its value, then optionally queue an audit log. An
                    // unflagged column is left out of the INSERT entirely, so the database applies
                    // whatever it does for omitted columns.
                    if (Account_ID_changed)
                    {
                        _rows += "Account_ID,";
                        // Account_ID is not passed as a parameter; its ToString text is wrapped as
                        // an N'' literal and left to the server to convert to the column's type.
                        _val += "N'" + Account_ID.ToString() + "',";
                        if (Account_ID_changed) // create audit log transaction
                        {
                            // A log is queued only when three switches are all true: the general
                            // audit switch, the table switch audit_Account_Guide and the switch
                            // for this column.
                            if (audit)
                            {
                                if (audit_Account_Guide)
                                {
                                    if (audit_Account_ID)
                                    {
                                        _act = new ClsAudit_actions();
                                        // Finds the audit action row for this table and column
                                        // with a fixed filter; GetRecord hands back the result
                                        // through its out parameter, and its act_key ties the log
                                        // to that action.
                                        _act.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_ID'", out _act);
                                        _log = new ClsAudit_logs();
                                        _log.log_act_key = _act.act_key;
                                        // Each log in this method is tagged Insert and given only
                                        // a new value, since the row had no earlier state.
                                        _log.log_act_type = ClsAudit_actions.Action_Types.Insert; // insert type
                                        _log.log_new_value = Account_ID.ToString();
                                        _log.log_user_id = auditUserId;
                                        // The timestamp is taken when the log is built, before the
                                        // INSERT runs, so it marks when the statement was prepared
                                        // rather than when it was stored.
                                        _log.log_time = DateTime.Now;
                                        // The log still lacks log_rec_id here; that is filled in
                                        // only after the insert succeeds.
                                        _logList.Add(_log);
                                    }
                                }
                            }
                        }
                    }
                    // Text columns go through named parameters rather than being spliced into the
                    // SQL text; a null property is sent as an empty string, so this path never
                    // stores NULL in these columns.
                    if (Account_Symbol_changed)
                    {
                        _rows += "Account_Symbol,";
                        _val += "@Account_Symbol,";
                        // The parameter name must match the placeholder appended to _val just
                        // above, or the command will not bind.
                        cmdParams.Add(new SqlParameter("@Account_Symbol", Account_Symbol ?? ""));
                        if (Account_Symbol_changed) // create audit log transaction
                        {
                            if (audit)
                            {
                                if (audit_Account_Guide)
                                {
                                    if (audit_Account_Symbol)
                                    {
                                        _act = new ClsAudit_actions();
                                        _act.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Symbol'", out _act);
                                        _log = new ClsAudit_logs();
                                        _log.log_act_key = _act.act_key;
                                        _log.log_act_type = ClsAudit_actions.Action_Types.Insert; // insert type
                                        // The audit value uses the same null-to-empty rule as the
                                        // parameter, so the log records what was actually sent.
                                        _log.log_new_value = Account_Symbol ?? "";
                                        _log.log_user_id = auditUserId;
                                        _log.log_time = DateTime.Now;
                                        _logList.Add(_log);
                                    }
                                }
                            }
                        }
                    }
                    if (Account_Name_changed)
                    {
                        _rows += "Account_Name,";
                        _val += "@Account_Name,";
                        // Second parameterised column; if both Account_Symbol and Account_Name are
                        // flagged, cmdParams holds two entries in that order.
                        cmdParams.Add(new SqlParameter("@Account_Name", Account_Name ?? ""));
                        if (Account_Name_changed) // create audit log transaction
                        {
                            if (audit)
                            {
                                if (audit_Account_Guide)
                                {
                                    if (audit_Account_Name)
                                    {
                                        _act = new ClsAudit_actions();
                                        _act.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Name'", out _act);
                                        _log = new ClsAudit_logs();
                                        _log.log_act_key = _act.act_key;
                                        _log.log_act_type = ClsAudit_actions.Action_Types.Insert; // insert type
                                        _log.log_new_value = Account_Name ?? "";
                                        _log.log_user_id = auditUserId;
                                        _log.log_time = DateTime.Now;
                                        _logList.Add(_log);
                                    }
                                }
                            }
                        }
                    }
                    // Same pattern as the other two text columns: a placeholder in _val, the value
                    // in cmdParams, and null sent as an empty string.
                    if (Account_Description_changed)
                    {
                        _rows += "Account_Description,";
                        _val += "@Account_Description,";
                        cmdParams.Add(new SqlParameter("@Account_Description", Account_Description ?? ""));
                        if (Account_Description_changed) // create audit log transaction
                        {
                            if (audit)
                            {
                                if (audit_Account_Guide)
                                {
                                    if (audit_Account_Description)
                                    {
                                        _act = new ClsAudit_actions();
                                        _act.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Description'", out _act);
                                        _log = new ClsAudit_logs();
                                        _log.log_act_key = _act.act_key;
                                        _log.log_act_type = ClsAudit_actions.Action_Types.Insert; // insert type
                                        _log.log_new_value = Account_Description ?? "";
                                        _log.log_user_id = auditUserId;
                                        _log.log_time = DateTime.Now;
                                        _logList.Add(_log);
                                    }
                                }
                            }
                        }
                    }
                    // Account_Parent may be null. In that case the unquoted keyword NULL is
                    // emitted; otherwise its ToString text becomes an N'' literal.
                    if (Account_Parent_changed)
                    {
                        _rows += "Account_Parent,";
                        _val += Account_Parent == null ? "NULL," : "N'" + Account_Parent.ToString() + "',";
                        if (Account_Parent_changed) // create audit log transaction
                        {
                            if (audit)
                            {
                                if (audit_Account_Guide)
                                {
                                    if (audit_Account_Parent)
                                    {
                                        _act = new ClsAudit_actions();
                                        _act.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Parent'", out _act);
                                        _log = new ClsAudit_logs();
                                        _log.log_act_key = _act.act_key;
                                        _log.log_act_type = ClsAudit_actions.Action_Types.Insert; // insert type
                                        _log.log_new_value = Account_Parent.ToString();
                                        _log.log_user_id = auditUserId;
                                        _log.log_time = DateTime.Now;
                                        _logList.Add(_log);
                                    }
                                }
                            }
                        }
                    }
                    // The amount is formatted with InvariantCulture, so the decimal separator does
                    // not depend on regional settings. For example, 1234.5 becomes N'1234.5' even
                    // where the user's culture writes 1234,5.
                    if (Account_Current_Amount_changed)
                    {
                        _rows += "Account_Current_Amount,";
                        _val += "N'" + Account_Current_Amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
                        if (Account_Current_Amount_changed) // create audit log transaction
                        {
                            if (audit)
                            {
                                if (audit_Account_Guide)
                                {
                                    if (audit_Account_Current_Amount)
                                    {
                                        _act = new ClsAudit_actions();
                                        _act.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Current_Amount'", out _act);
                                        _log = new ClsAudit_logs();
                                        _log.log_act_key = _act.act_key;
                                        _log.log_act_type = ClsAudit_actions.Action_Types.Insert; // insert type
                                        // This ToString has no culture argument, so the logged
                                        // text follows the current culture and may differ from the
                                        // literal sent in the INSERT.
                                        _log.log_new_value = Account_Current_Amount.ToString();
                                        _log.log_user_id = auditUserId;
                                        _log.log_time = DateTime.Now;
                                        _logList.Add(_log);
                                    }
                                }
                            }
                        }
                    }
                    // Account_Status is inlined as a quoted literal with no null branch, unlike
                    // Account_Parent, Account_Type and Account_Entity.
                    if (Account_Status_changed)
                    {
                        _rows += "Account_Status,";
                        _val += "N'" + Account_Status.ToString() + "',";
                        if (Account_Status_changed) // create audit log transaction
                        {
                            if (audit)
                            {
                                if (audit_Account_Guide)
                                {
                                    if (audit_Account_Status)
                                    {
                                        _act = new ClsAudit_actions();
                                        _act.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Status'", out _act);
                                        _log = new ClsAudit_logs();
                                        _log.log_act_key = _act.act_key;
                                        _log.log_act_type = ClsAudit_actions.Action_Types.Insert; // insert type
                                        _log.log_new_value = Account_Status.ToString();
                                        _log.log_user_id = auditUserId;
                                        _log.log_time = DateTime.Now;
                                        _logList.Add(_log);
                                    }
                                }
                            }
                        }
                    }
                    // Same null handling as Account_Parent: an unquoted NULL when null, otherwise
                    // a quoted N'' literal.
                    if (Account_Type_changed)
                    {
                        _rows += "Account_Type,";
                        _val += Account_Type == null ? "NULL," : "N'" + Account_Type.ToString() + "',";
                        if (Account_Type_changed) // create audit log transaction
                        {
                            if (audit)
                            {
                                if (audit_Account_Guide)
                                {
                                    if (audit_Account_Type)
                                    {
                                        _act = new ClsAudit_actions();
                                        _act.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Type'", out _act);
                                        _log = new ClsAudit_logs();
                                        _log.log_act_key = _act.act_key;
                                        _log.log_act_type = ClsAudit_actions.Action_Types.Insert; // insert type
                                        _log.log_new_value = Account_Type.ToString();
                                        _log.log_user_id = auditUserId;
                                        _log.log_time = DateTime.Now;
                                        _logList.Add(_log);
                                    }
                                }
                            }
                        }
                    }
                    // Account_Entity follows the nullable pattern too; a null value still adds the
                    // column name, so the INSERT sets it to NULL explicitly instead of omitting
                    // it.
                    if (Account_Entity_changed)
                    {
                        _rows += "Account_Entity,";
                        _val += Account_Entity == null ? "NULL," : "N'" + Account_Entity.ToString() + "',";
                        if (Account_Entity_changed) // create audit log transaction
                        {
                            if (audit)
                            {
                                if (audit_Account_Guide)
                                {
                                    if (audit_Account_Entity)
                                    {
                                        _act = new ClsAudit_actions();
                                        _act.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Entity'", out _act);
                                        _log = new ClsAudit_logs();
                                        _log.log_act_key = _act.act_key;
                                        _log.log_act_type = ClsAudit_actions.Action_Types.Insert; // insert type
                                        _log.log_new_value = Account_Entity.ToString();
                                        _log.log_user_id = auditUserId;
                                        _log.log_time = DateTime.Now;
                                        _logList.Add(_log);
                                    }
                                }
                            }
                        }
                    }
                    // A null date gives NULL. Otherwise the value is written in a fixed invariant
                    // pattern: four-digit year, month and day joined by dashes, a literal T, then
                    // hours, minutes, seconds and three digits of milliseconds. SQL Server reads
                    // this ISO 8601 form the same under any language setting.
                    if (Account_Date_changed)
                    {
                        _rows += "Account_Date,";
                        _val += Account_Date == null ? "NULL," : "N'" + Account_Date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                        if (Account_Date_changed) // create audit log transaction
                        {
                            if (audit)
                            {
                                if (audit_Account_Guide)
                                {
                                    if (audit_Account_Date)
                                    {
                                        _act = new ClsAudit_actions();
                                        _act.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Date'", out _act);
                                        _log = new ClsAudit_logs();
                                        _log.log_act_key = _act.act_key;
                                        _log.log_act_type = ClsAudit_actions.Action_Types.Insert; // insert type
                                        // The log stores the date through its default,
                                        // culture-dependent ToString, not the fixed pattern used
                                        // in the SQL text.
                                        _log.log_new_value = Account_Date.ToString();
                                        _log.log_user_id = auditUserId;
                                        _log.log_time = DateTime.Now;
                                        _logList.Add(_log);
                                    }
                                }
                            }
                        }
                    }
                    // This is the last column checked. The order of these blocks fixes the column
                    // order in both _rows and _val.
                    if (Account_State_changed)
                    {
                        _rows += "Account_State,";
                        _val += "N'" + Account_State.ToString() + "',";
                        if (Account_State_changed) // create audit log transaction
                        {
                            if (audit)
                            {
                                if (audit_Account_Guide)
                                {
                                    if (audit_Account_State)
                                    {
                                        _act = new ClsAudit_actions();
                                        _act.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_State'", out _act);
                                        _log = new ClsAudit_logs();
                                        _log.log_act_key = _act.act_key;
                                        _log.log_act_type = ClsAudit_actions.Action_Types.Insert; // insert type
                                        _log.log_new_value = Account_State.ToString();
                                        _log.log_user_id = auditUserId;
                                        _log.log_time = DateTime.Now;
                                        _logList.Add(_log);
                                    }
                                }
                            }
                        }
                    }
                    
                    // Nothing was flagged. No statement runs, oldData and the flags are left
                    // untouched, and the call still reports success.
                    if (_rows == "")
                        return true;

                    // Drops the trailing comma from each list; for example,
                    // "Account_ID,Account_Name," becomes "Account_ID,Account_Name". This relies on
                    // the empty case having returned just above, since Substring on an empty
                    // string with length -1 would throw.
                    _rows = _rows.Substring(0, _rows.Length - 1);
                    _val = _val.Substring(0, _val.Length - 1);
                    // Example with only Account_ID = 7 and Account_Name flagged: INSERT INTO
                    // [Account_Guide] (Account_ID,Account_Name) VALUES (N'7',@Account_Name), with
                    // one entry in cmdParams.
                    _sqlStat = "INSERT INTO [Account_Guide] (" + _rows + ") VALUES (" + _val + ")";

                    // Picks the sqlEngine overload by whether any parameters were added. Either
                    // way, a false result becomes an exception, so the catch handles it and none
                    // of the steps below run.
                    if (cmdParams.Count == 0)
                        {if(!sqlEngine.NonQueryCommand(_sqlStat))throw new Exception("Error in Add function, can not execute sql statement");}
                    else
                        { if (!sqlEngine.NonQueryCommand(_sqlStat, cmdParams)) throw new Exception("Error in Add function, can not execute sql statement"); }

                    // Reached only after the insert succeeded. oldData becomes a copy of the
                    // stored values, and ResetChangesFlags is called. A failed Add skips both, so
                    // the flags stay set for another attempt.
                    oldData.Account_ID = Account_ID;
                    oldData.Account_Symbol = Account_Symbol;
                    oldData.Account_Name = Account_Name;
                    oldData.Account_Description = Account_Description;
                    oldData.Account_Parent = Account_Parent;
                    oldData.Account_Current_Amount = Account_Current_Amount;
                    oldData.Account_Status = Account_Status;
                    oldData.Account_Type = Account_Type;
                    oldData.Account_Entity = Account_Entity;
                    oldData.Account_Date = Account_Date;
                    oldData.Account_State = Account_State;
                    ResetChangesFlags();
                    // Replication needs both the outer class's static
                    // ClsValdaren_db1.replicationActive and replicationActive to be true. The same
                    // statement text is passed on, together with the same parameter list when
                    // there is one.
                    if(ClsValdaren_db1.replicationActive)
                        if(replicationActive)
                            if (cmdParams.Count == 0)
                                Replicate(_sqlStat);
                            else
                                Replicate(_sqlStat, cmdParams);
                    // Audit logs are written only now, after the insert and replication.
                    // Application.DoEvents lets the window process pending messages between
                    // writes.
                    foreach (ClsAudit_logs transaction in _logList)
                    {
                        Application.DoEvents();
                        // Each queued log is stamped with df_Account_ID as the affected record
                        // just before it is saved.
                        transaction.log_rec_id = df_Account_ID;
                        // An exception from a log write still reaches the catch and yields false,
                        // even though the row has already been inserted.
                        transaction.Add();
                    }
                   // Success means the insert ran and every queued log's Add call returned without
                   // throwing.
                   return true;
                }
                catch (Exception x)
                {
                    // In debugMode the error text is shown in a message box. In
                    // debugExceptionsMode the exception is thrown on to the caller. Otherwise the
                    // method returns false.
                    if (debugMode)
                        MessageBox.Show(x.Message);
                    if (debugExceptionsMode)
                        throw x;
                    return false;
                }
            }

            /// <summary>
            /// Add new record to Account_Guide with data values of properties in this object
            /// </summary>
            /// <param name="transactions">array of strings which contain sql statments that constructed in this function and required to be operated by GenericDBEngine</param>
            /// <returns>true if all operations completed successfully, false if there was any kind of problems</returns>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // Builds the same INSERT as Add from the same change flags, but executes none of
                // it; the statement is handed to the caller's lists instead.
                string _sqlStat;
                string _val = "";
                string _rows = "";
                
                ClsAudit_actions _act;
                ClsAudit_logs _log;
                ArrayList _logList = new ArrayList();
                // As in Add, only the three text columns put entries here. The list itself is
                // added to the caller's parameters later, even when empty.
                ArrayList cmdParams = new ArrayList();
                MemoryStream ms = new MemoryStream();
                try
                {
                    // These column blocks mirror Add one for one. A change to a column block in
                    // either method needs the same change in the other for both paths to build the
                    // same INSERT.
                    if (Account_ID_changed)
                    {
                        _rows += "Account_ID,";
                        _val += "N'" + Account_ID.ToString() + "',";
                        if (Account_ID_changed) // create audit log transaction
                        {
                            if (audit)
                            {
                                if (audit_Account_Guide)
                                {
                                    if (audit_Account_ID)
                                    {
                                        _act = new ClsAudit_actions();
                                        // The action lookup runs immediately through GetRecord,
                                        // even though the INSERT itself is deferred to the caller.
                                        _act.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_ID'", out _act);
                                        _log = new ClsAudit_logs();
                                        _log.log_act_key = _act.act_key;
                                        _log.log_act_type = ClsAudit_actions.Action_Types.Insert; // insert type
                                        _log.log_new_value = Account_ID.ToString();
                                        _log.log_user_id = auditUserId;
                                        _log.log_time = DateTime.Now;
                                        // Logs are held here and turned into batch statements only
                                        // after the insert entry has been appended.
                                        _logList.Add(_log);
                                    }
                                }
                            }
                        }
                    }
                    if (Account_Symbol_changed)
                    {
                        _rows += "Account_Symbol,";
                        _val += "@Account_Symbol,";
                        // Null text is sent as an empty string, matching Add, so both paths store
                        // the same value.
                        cmdParams.Add(new SqlParameter("@Account_Symbol", Account_Symbol ?? ""));
                        if (Account_Symbol_changed) // create audit log transaction
                        {
                            if (audit)
                            {
                                if (audit_Account_Guide)
                                {
                                    if (audit_Account_Symbol)
                                    {
                                        _act = new ClsAudit_actions();
                                        _act.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Symbol'", out _act);
                                        _log = new ClsAudit_logs();
                                        _log.log_act_key = _act.act_key;
                                        _log.log_act_type = ClsAudit_actions.Action_Types.Insert; // insert type
                                        _log.log_new_value = Account_Symbol ?? "";
                                        _log.log_user_id = auditUserId;
                                        _log.log_time = DateTime.Now;
                                        _logList.Add(_log);
                                    }
                                }
                            }
                        }
                    }
                    if (Account_Name_changed)
                    {
                        _rows += "Account_Name,";
                        _val += "@Account_Name,";
                        // Placeholder and parameter name must match, just as in Add.
                        cmdParams.Add(new SqlParameter("@Account_Name", Account_Name ?? ""));
                        if (Account_Name_changed) // create audit log transaction
                        {
                            if (audit)
                            {
                                if (audit_Account_Guide)
                                {
                                    if (audit_Account_Name)
                                    {
                                        _act = new ClsAudit_actions();
                                        _act.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Name'", out _act);
                                        _log = new ClsAudit_logs();
                                        _log.log_act_key = _act.act_key;
                                        _log.log_act_type = ClsAudit_actions.Action_Types.Insert; // insert type
                                        _log.log_new_value = Account_Name ?? "";
                                        _log.log_user_id = auditUserId;
                                        _log.log_time = DateTime.Now;
                                        _logList.Add(_log);
                                    }
                                }
                            }
                        }
                    }
                    if (Account_Description_changed)
                    {
                        _rows += "Account_Description,";
                        _val += "@Account_Description,";
                        // Third and last parameterised column; cmdParams never holds more than
                        // these three entries.
                        cmdParams.Add(new SqlParameter("@Account_Description", Account_Description ?? ""));
                        if (Account_Description_changed) // create audit log transaction
                        {
                            if (audit)
                            {
                                if (audit_Account_Guide)
                                {
                                    if (audit_Account_Description)
                                    {
                                        _act = new ClsAudit_actions();
                                        _act.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Description'", out _act);
                                        _log = new ClsAudit_logs();
                                        _log.log_act_key = _act.act_key;
                                        _log.log_act_type = ClsAudit_actions.Action_Types.Insert; // insert type
                                        _log.log_new_value = Account_Description ?? "";
                                        _log.log_user_id = auditUserId;
                                        _log.log_time = DateTime.Now;
                                        _logList.Add(_log);
                                    }
                                }
                            }
                        }
                    }
                    if (Account_Parent_changed)
                    {
                        _rows += "Account_Parent,";
                        // A null parent is written as an unquoted NULL; any other value becomes an
                        // N'' literal.
                        _val += Account_Parent == null ? "NULL," : "N'" + Account_Parent.ToString() + "',";
                        if (Account_Parent_changed) // create audit log transaction
                        {
                            if (audit)
                            {
                                if (audit_Account_Guide)
                                {
                                    if (audit_Account_Parent)
                                    {
                                        _act = new ClsAudit_actions();
                                        _act.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Parent'", out _act);
                                        _log = new ClsAudit_logs();
                                        _log.log_act_key = _act.act_key;
                                        _log.log_act_type = ClsAudit_actions.Action_Types.Insert; // insert type
                                        _log.log_new_value = Account_Parent.ToString();
                                        _log.log_user_id = auditUserId;
                                        _log.log_time = DateTime.Now;
                                        _logList.Add(_log);
                                    }
                                }
                            }
                        }
                    }
                    if (Account_Current_Amount_changed)
                    {
                        _rows += "Account_Current_Amount,";
                        // Invariant formatting, as in Add, keeps the literal independent of the
                        // current culture; the logged value below does not use it.
                        _val += "N'" + Account_Current_Amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
                        if (Account_Current_Amount_changed) // create audit log transaction
                        {
                            if (audit)
                            {
                                if (audit_Account_Guide)
                                {
                                    if (audit_Account_Current_Amount)
                                    {
                                        _act = new ClsAudit_actions();
                                        _act.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Current_Amount'", out _act);
                                        _log = new ClsAudit_logs();
                                        _log.log_act_key = _act.act_key;
                                        _log.log_act_type = ClsAudit_actions.Action_Types.Insert; // insert type
                                        _log.log_new_value = Account_Current_Amount.ToString();
                                        _log.log_user_id = auditUserId;
                                        _log.log_time = DateTime.Now;
                                        _logList.Add(_log);
                                    }
                                }
                            }
                        }
                    }
                    if (Account_Status_changed)
                    {
                        _rows += "Account_Status,";
                        // No null branch here either; the ToString text is always quoted.
                        _val += "N'" + Account_Status.ToString() + "',";
                        if (Account_Status_changed) // create audit log transaction
                        {
                            if (audit)
                            {
                                if (audit_Account_Guide)
                                {
                                    if (audit_Account_Status)
                                    {
                                        _act = new ClsAudit_actions();
                                        _act.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Status'", out _act);
                                        _log = new ClsAudit_logs();
                                        _log.log_act_key = _act.act_key;
                                        _log.log_act_type = ClsAudit_actions.Action_Types.Insert; // insert type
                                        _log.log_new_value = Account_Status.ToString();
                                        _log.log_user_id = auditUserId;
                                        _log.log_time = DateTime.Now;
                                        _logList.Add(_log);
                                    }
                                }
                            }
                        }
                    }
                    if (Account_Type_changed)
                    {
                        _rows += "Account_Type,";
                        // Nullable pattern again: NULL, or a quoted N'' literal.
                        _val += Account_Type == null ? "NULL," : "N'" + Account_Type.ToString() + "',";
                        if (Account_Type_changed) // create audit log transaction
                        {
                            if (audit)
                            {
                                if (audit_Account_Guide)
                                {
                                    if (audit_Account_Type)
                                    {
                                        _act = new ClsAudit_actions();
                                        _act.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Type'", out _act);
                                        _log = new ClsAudit_logs();
                                        _log.log_act_key = _act.act_key;
                                        _log.log_act_type = ClsAudit_actions.Action_Types.Insert; // insert type
                                        _log.log_new_value = Account_Type.ToString();
                                        _log.log_user_id = auditUserId;
                                        _log.log_time = DateTime.Now;
                                        _logList.Add(_log);
                                    }
                                }
                            }
                        }
                    }
                    if (Account_Entity_changed)
                    {
                        _rows += "Account_Entity,";
                        // A null entity still adds the column, so NULL is written explicitly.
                        _val += Account_Entity == null ? "NULL," : "N'" + Account_Entity.ToString() + "',";
                        if (Account_Entity_changed) // create audit log transaction
                        {
                            if (audit)
                            {
                                if (audit_Account_Guide)
                                {
                                    if (audit_Account_Entity)
                                    {
                                        _act = new ClsAudit_actions();
                                        _act.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Entity'", out _act);
                                        _log = new ClsAudit_logs();
                                        _log.log_act_key = _act.act_key;
                                        _log.log_act_type = ClsAudit_actions.Action_Types.Insert; // insert type
                                        _log.log_new_value = Account_Entity.ToString();
                                        _log.log_user_id = auditUserId;
                                        _log.log_time = DateTime.Now;
                                        _logList.Add(_log);
                                    }
                                }
                            }
                        }
                    }
                    if (Account_Date_changed)
                    {
                        _rows += "Account_Date,";
                        // Same fixed ISO 8601 pattern as in Add, so a deferred statement stores
                        // the same date text as an immediate one.
                        _val += Account_Date == null ? "NULL," : "N'" + Account_Date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                        if (Account_Date_changed) // create audit log transaction
                        {
                            if (audit)
                            {
                                if (audit_Account_Guide)
                                {
                                    if (audit_Account_Date)
                                    {
                                        _act = new ClsAudit_actions();
                                        _act.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Date'", out _act);
                                        _log = new ClsAudit_logs();
                                        _log.log_act_key = _act.act_key;
                                        _log.log_act_type = ClsAudit_actions.Action_Types.Insert; // insert type
                                        _log.log_new_value = Account_Date.ToString();
                                        _log.log_user_id = auditUserId;
                                        _log.log_time = DateTime.Now;
                                        _logList.Add(_log);
                                    }
                                }
                            }
                        }
                    }
                    if (Account_State_changed)
                    {
                        _rows += "Account_State,";
                        // Last block, so Account_State is always the final column when it is
                        // flagged.
                        _val += "N'" + Account_State.ToString() + "',";
                        if (Account_State_changed) // create audit log transaction
                        {
                            if (audit)
                            {
                                if (audit_Account_Guide)
                                {
                                    if (audit_Account_State)
                                    {
                                        _act = new ClsAudit_actions();
                                        _act.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_State'", out _act);
                                        _log = new ClsAudit_logs();
                                        _log.log_act_key = _act.act_key;
                                        _log.log_act_type = ClsAudit_actions.Action_Types.Insert; // insert type
                                        _log.log_new_value = Account_State.ToString();
                                        _log.log_user_id = auditUserId;
                                        _log.log_time = DateTime.Now;
                                        _logList.Add(_log);
                                    }
                                }
                            }
                        }
                    }
                    
                    // With no flagged columns nothing is appended to either list, so the caller's
                    // lists keep their length and the call still reports success.
                    if (_rows == "")
                        return true;

                    // The same trailing-comma trim as in Add, safe only because the empty case
                    // returned above.
                    _rows = _rows.Substring(0, _rows.Length - 1);
                    _val = _val.Substring(0, _val.Length - 1);
                    _sqlStat = "INSERT INTO [Account_Guide] (" + _rows + ") VALUES (" + _val + ")";
                    // transactions and parameters are appended together, one entry each, so the
                    // statement at index n pairs with the parameter list at index n. cmdParams is
                    // added even when empty to keep that alignment.
                    transactions.Add(_sqlStat);
                    parameters.Add(cmdParams);

                    // oldData is updated and the flags reset now, before the caller runs anything.
                    // If the batch later fails, this object already treats the values as stored.
                    oldData.Account_ID = Account_ID;
                    oldData.Account_Symbol = Account_Symbol;
                    oldData.Account_Name = Account_Name;
                    oldData.Account_Description = Account_Description;
                    oldData.Account_Parent = Account_Parent;
                    oldData.Account_Current_Amount = Account_Current_Amount;
                    oldData.Account_Status = Account_Status;
                    oldData.Account_Type = Account_Type;
                    oldData.Account_Entity = Account_Entity;
                    oldData.Account_Date = Account_Date;
                    oldData.Account_State = Account_State;
                    ResetChangesFlags();
                    // Same two replication switches as Add. ReplicateSqlCommands gets the same ref
                    // lists, so anything it contributes goes into the caller's batch after the
                    // insert entry.
                    if(ClsValdaren_db1.replicationActive)
                        if(replicationActive)
                            if (cmdParams.Count == 0)
                                ReplicateSqlCommands(_sqlStat, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(_sqlStat, cmdParams, ref transactions, ref parameters);
                    // Each queued log is stamped with df_Account_ID and appends its own statements
                    // through AddSqlCommands. Those statements follow the insert and any
                    // replication entries in batch order.
                    foreach (ClsAudit_logs transaction in _logList)
                    {
                        Application.DoEvents();
                        transaction.log_rec_id = df_Account_ID;
                        // The logs share the caller's lists, so the whole batch, insert plus audit
                        // entries, is run or lost together by whoever runs it.
                        transaction.AddSqlCommands(ref transactions, ref parameters);
                    }
                    // True means only that the statements were appended; nothing has reached the
                    // database yet apart from the action lookups.
                    return true;
                }
                catch (Exception x)
                {
                    // Same error handling as Add: a message box in debugMode, a rethrow in
                    // debugExceptionsMode, otherwise false. Any entries appended before the
                    // failure stay in the caller's lists.
                    if (debugMode)
                        MessageBox.Show(x.Message);
                    if (debugExceptionsMode)
                        throw x;
                    return false;
                }
            }
        }
    }
}
