/*
 * Loads cheque detail and client rows into objects and writes a cheque's changed columns back as a
 * single UPDATE. The UPDATE is either executed at once or queued into caller-owned command lists,
 * with one audit log entry per audited changed column and an optional replication step. Each
 * object carries per-column change flags and an old-value snapshot. The loaders set the snapshot
 * to the loaded values and then clear the flags, so a freshly loaded object has no pending
 * changes. After a successful save the update methods copy current values into the snapshot and
 * clear the flags again. The client part adds field storage, change-tracking setters, dependency
 * checks and row mapping for the client table.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using GenericDBEngine;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsCheque_Details
        {
            //Table auditing flag
            public static bool audit_Cheque_Details = true;

            //Replication activation status
            public static bool replicationActive = true;

            /// <summary>
            /// Snapshot of the cheque's last loaded or saved values. The update methods compare
            /// each new value with it to choose Insert or Update for the audit entry, then
            /// overwrite it once the save has gone through.
            /// </summary>
            private class OldData
            {
                /// <summary>
                /// These defaults (0, null, default DateTime) are what the update methods read as
                /// "no previous value", which makes the first real value of a column audit as an
                /// Insert.
                /// </summary>
                public long Cheque_Note_ID = 0;
                public string Cheque_Number = null;
                public string Cheque_Bank = null;
                public DateTime Cheque_Date = default(DateTime);

            }

            /// <summary>
            /// Fixed column name strings. Callers building the raw condition text passed to the
            /// loaders can use them instead of repeating literals.
            /// </summary>
            public static class Column_Names
            {
                public static string Cheque_Note_ID
                {
                    get
                    {
                        return "Cheque_Note_ID";
                    }
                }
                public static string Cheque_Number
                {
                    get
                    {
                        return "Cheque_Number";
                    }
                }
                public static string Cheque_Bank
                {
                    get
                    {
                        return "Cheque_Bank";
                    }
                }
                public static string Cheque_Date
                {
                    get
                    {
                        return "Cheque_Date";
                    }
                }
            }

            //Public functions



            public bool Update()
            {
                #region definitions and initializations
                // Each flagged column appends "column=value," to this statement. The trailing
                // comma is removed once every column has been visited.
                string commandString = "UPDATE [Cheque_Details] SET ";
                ClsAudit_actions actRecord;
                ClsAudit_logs log;
                // Audit entries are only collected while the SET list is built. They are written
                // after the SQL and replication steps have run without error, so a statement that
                // fails leaves no audit rows behind.
                ArrayList auditLogs = new ArrayList();
                long rec_id = 0;
                SqlParameter param;
                // Only the two string columns go through SqlParameter objects. The id and date are
                // written into the text, so this list can stay empty, and its count then decides
                // which engine overload runs.
                ArrayList parameters = new ArrayList();
                MemoryStream m = new MemoryStream();
                // Every audit entry of this call is tagged with this key. It is the current id
                // value, which is the new one if the id itself was changed.
                rec_id = df_Cheque_Note_ID;

                #endregion

                try
                {
                    string update;
                    string where;

                    //create update clause and audit records
                    #region create update clause and audit records
                    update = "";

                    // Only columns whose change flag is set enter the SET list. Unflagged columns
                    // are left out of the statement and keep their stored values.
                    if (Cheque_Note_ID_changed)
                    {
                        // The id is written as a quoted literal; for example 15 produces
                        // Cheque_Note_ID=N'15', with the comma trimmed later if it ends the list.
                        update = update + "Cheque_Note_ID=N'" + df_Cheque_Note_ID.ToString() + "',";

                        //audit
                        if (audit)
                        {
                            // An entry is produced only when three switches all hold: the
                            // instance's audit flag, the static table flag shared by every
                            // ClsCheque_Details, and this column's own flag.
                            if (audit_Cheque_Details)
                            {
                                if (audit_Cheque_Note_ID)
                                {
                                    actRecord = new ClsAudit_actions();
                                    // Looks up the audit action row registered for this table and
                                    // column. Its key links the log entry to that action.
                                    actRecord.GetRecord("act_table_name='Cheque_Details' AND act_column_name='Cheque_Note_ID'", out actRecord);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = actRecord.act_key;
                                    // Action type rule: a new value of 0 gives Delete; otherwise
                                    // an old value of 0 gives Insert; otherwise Update. Example:
                                    // old 0, new 15 gives Insert; old 15, new 22 gives Update; old
                                    // 15, new 0 gives Delete.
                                    if (df_Cheque_Note_ID.ToString() == "0")
                                    {
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    }
                                    else
                                    {
                                        if (oldData.Cheque_Note_ID.ToString() == "0") log.log_act_type = ClsAudit_actions.Action_Types.Insert; else log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    log.log_new_value = Cheque_Note_ID.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = rec_id;
                                    // The timestamp is local time taken while the statement is
                                    // being built, not when the entry is later written.
                                    log.log_time = DateTime.Now;

                                    auditLogs.Add(log);
                                }
                            }
                        }
                    }
                    if (Cheque_Number_changed)
                    {
                        update = update + "Cheque_Number=@Cheque_Number,";
                        // A null number is sent as an empty string, so clearing the field stores
                        // '' in the column rather than NULL.
                        param = new SqlParameter("@Cheque_Number", df_Cheque_Number ?? "");
                        parameters.Add(param);

                        //audit
                        if (audit)
                        {
                            if (audit_Cheque_Details)
                            {
                                if (audit_Cheque_Number)
                                {
                                    actRecord = new ClsAudit_actions();
                                    actRecord.GetRecord("act_table_name='Cheque_Details' AND act_column_name='Cheque_Number'", out actRecord);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = actRecord.act_key;
                                    // Null and "" both count as empty here. Clearing the number
                                    // logs Delete, and filling it from empty logs Insert.
                                    if ((df_Cheque_Number ?? "") == "")
                                    {
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    }
                                    else
                                    {
                                        if ((oldData.Cheque_Number ?? "") == "") log.log_act_type = ClsAudit_actions.Action_Types.Insert; else log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    log.log_new_value = Cheque_Number ?? "";
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = rec_id;
                                    log.log_time = DateTime.Now;

                                    auditLogs.Add(log);
                                }
                            }
                        }
                    }
                    if (Cheque_Bank_changed)
                    {
                        update = update + "Cheque_Bank=@Cheque_Bank,";
                        param = new SqlParameter("@Cheque_Bank", df_Cheque_Bank ?? "");
                        parameters.Add(param);

                        //audit
                        if (audit)
                        {
                            if (audit_Cheque_Details)
                            {
                                if (audit_Cheque_Bank)
                                {
                                    actRecord = new ClsAudit_actions();
                                    actRecord.GetRecord("act_table_name='Cheque_Details' AND act_column_name='Cheque_Bank'", out actRecord);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = actRecord.act_key;
                                    // Same three-way rule as the other columns, with the empty
                                    // string as the unset value: empty new value gives Delete,
                                    // empty old value gives Insert.
                                    if (df_Cheque_Bank.ToString() == "")
                                    {
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    }
                                    else
                                    {
                                        if (oldData.Cheque_Bank.ToString() == "") log.log_act_type = ClsAudit_actions.Action_Types.Insert; else log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    log.log_new_value = Cheque_Bank.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = rec_id;
                                    log.log_time = DateTime.Now;

                                    auditLogs.Add(log);
                                }
                            }
                        }
                    }
                    if (Cheque_Date_changed)
                    {
                        // The date is formatted with the invariant culture as year-month-day, a
                        // literal T, then hours, minutes, seconds and milliseconds, so the SQL
                        // text is the same whatever the user's regional settings.
                        update = update + "Cheque_Date=N'" + df_Cheque_Date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";

                        //audit
                        if (audit)
                        {
                            if (audit_Cheque_Details)
                            {
                                if (audit_Cheque_Date)
                                {
                                    actRecord = new ClsAudit_actions();
                                    actRecord.GetRecord("act_table_name='Cheque_Details' AND act_column_name='Cheque_Date'", out actRecord);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = actRecord.act_key;
                                    // A date whose text equals this fixed literal counts as unset
                                    // for choosing Delete or Insert, matching the default DateTime
                                    // that the loaders assign for a NULL column.
                                    if (df_Cheque_Date.ToString() == "1/1/0001 12:00:00 AM")
                                    {
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    }
                                    else
                                    {
                                        if (oldData.Cheque_Date.ToString() == "1/1/0001 12:00:00 AM") log.log_act_type = ClsAudit_actions.Action_Types.Insert; else log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    log.log_new_value = Cheque_Date.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = rec_id;
                                    log.log_time = DateTime.Now;

                                    auditLogs.Add(log);
                                }
                            }
                        }
                    }
                    // With no flag set there is nothing to send. The method returns true without
                    // touching the database, the snapshot, replication or the audit log.
                    if (update == "") return true;
                    #endregion

                    commandString += update;
                    // Removes the comma after the last assignment; for example
                    // "Cheque_Number=@Cheque_Number,Cheque_Bank=@Cheque_Bank," loses only its
                    // final comma.
                    if (commandString[commandString.Length - 1] == ',')
                        commandString = commandString.Substring(0, commandString.Length - 1);

                    //create the condition
                    #region create the condition

                    where = " WHERE ";
                    where = where + "Cheque_Note_ID='" + df_Cheque_Note_ID.ToString() + "' AND ";
                    where = where.Substring(0, where.Length - 5);
                    #endregion

                    // The condition is built as " WHERE Cheque_Note_ID='15' AND " and then its
                    // last five characters (" AND ") are cut. This leaves " WHERE
                    // Cheque_Note_ID='15'", which matches on the current id value.
                    commandString += where;

                    // If the engine reports failure, the exception sends control to the catch
                    // block and the method returns false. The snapshot and flags are not touched,
                    // so the same pending changes stay in place for another attempt.
                    if (parameters.Count == 0) { if (!sqlEngine.NonQueryCommand(commandString)) throw new Exception("Error in Update function"); }
                    else { if (!sqlEngine.NonQueryCommand(commandString, parameters)) throw new Exception("Error in Update function"); }

                    //update oldData
                    #region update oldData
                    oldData.Cheque_Note_ID = Cheque_Note_ID;
                    // The snapshot is taken from the property values only after the statement
                    // succeeded, so the next update labels its audit entries against what was
                    // actually saved.
                    oldData.Cheque_Number = Cheque_Number;
                    oldData.Cheque_Bank = Cheque_Bank;
                    oldData.Cheque_Date = Cheque_Date;

                    // Clearing the flags means a second Update with no new edits takes the early
                    // return and sends nothing.
                    ResetChangesFlags();
                    #endregion

                    //Replicate
                    #region replicate
                    if (ClsValdaren_db1.replicationActive) if (replicationActive)
                            if (parameters.Count == 0) Replicate(commandString); else Replicate(commandString, parameters);
                    #endregion

                    //adit log
                    #region audit log
                    foreach (ClsAudit_logs l in auditLogs)
                    {
                        // Each audit entry is written by its own Add call. DoEvents between them
                        // lets the Windows Forms message loop process pending messages while the
                        // writes run.
                        Application.DoEvents();
                        l.Add();
                    }
                    #endregion

                    return true;
                }

                catch (Exception e)
                {
                    // On any exception: debugMode shows the message, and debugExceptionsMode
                    // rethrows; otherwise the method returns false. An exception from replication
                    // or the audit writes also ends here with false, even though the row was
                    // already updated and the flags cleared.
                    if (debugMode) MessageBox.Show(e.Message);
                    if (debugExceptionsMode) throw e;
                    return false;
                }
            }


            /// <summary>
            /// Builds the same UPDATE, replication and audit commands as Update but runs none of
            /// them. Each command is appended to the caller's transactions list, and its parameter
            /// list goes into parameters at the same position, so the caller can execute the whole
            /// batch together.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                #region definitions and initializations
                string commandString = "UPDATE [Cheque_Details] SET ";
                ClsAudit_actions actRecord;
                ClsAudit_logs log;
                ArrayList auditLogs = new ArrayList();
                long rec_id = 0;
                SqlParameter param;
                // Parameter list belonging to this one command. The caller's parameters list holds
                // one such list per queued command.
                ArrayList commandParameters = new ArrayList();
                MemoryStream m = new MemoryStream();
                // Audit entries queued by this call carry this key, read before any SQL is built.
                rec_id = df_Cheque_Note_ID;

                #endregion

                try
                {
                    string update;
                    string where;

                    //create update clause and audit records
                    #region create update clause and audit records
                    update = "";

                    // Flag handling, literal formatting and audit gating follow the same rules as
                    // in Update, so changes to one method normally need the same change in the
                    // other.
                    if (Cheque_Note_ID_changed)
                    {
                        update = update + "Cheque_Note_ID=N'" + df_Cheque_Note_ID.ToString() + "',";

                        //audit
                        if (audit)
                        {
                            if (audit_Cheque_Details)
                            {
                                if (audit_Cheque_Note_ID)
                                {
                                    actRecord = new ClsAudit_actions();
                                    actRecord.GetRecord("act_table_name='Cheque_Details' AND act_column_name='Cheque_Note_ID'", out actRecord);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = actRecord.act_key;
                                    if (df_Cheque_Note_ID.ToString() == "0")
                                    {
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    }
                                    else
                                    {
                                        // Same three-way rule: new 0 gives Delete, old 0 gives
                                        // Insert, anything else gives Update.
                                        if (oldData.Cheque_Note_ID.ToString() == "0") log.log_act_type = ClsAudit_actions.Action_Types.Insert; else log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    log.log_new_value = Cheque_Note_ID.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = rec_id;
                                    log.log_time = DateTime.Now;

                                    auditLogs.Add(log);
                                }
                            }
                        }
                    }
                    if (Cheque_Number_changed)
                    {
                        update = update + "Cheque_Number=@Cheque_Number,";
                        // A null number is queued as an empty string, the same as in Update.
                        param = new SqlParameter("@Cheque_Number", df_Cheque_Number ?? "");
                        commandParameters.Add(param);

                        //audit
                        if (audit)
                        {
                            if (audit_Cheque_Details)
                            {
                                if (audit_Cheque_Number)
                                {
                                    actRecord = new ClsAudit_actions();
                                    actRecord.GetRecord("act_table_name='Cheque_Details' AND act_column_name='Cheque_Number'", out actRecord);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = actRecord.act_key;
                                    // Null or "" counts as empty for choosing Delete or Insert.
                                    if ((df_Cheque_Number ?? "") == "")
                                    {
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    }
                                    else
                                    {
                                        if ((oldData.Cheque_Number ?? "") == "") log.log_act_type = ClsAudit_actions.Action_Types.Insert; else log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    log.log_new_value = Cheque_Number ?? "";
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = rec_id;
                                    log.log_time = DateTime.Now;

                                    auditLogs.Add(log);
                                }
                            }
                        }
                    }
                    if (Cheque_Bank_changed)
                    {
                        update = update + "Cheque_Bank=@Cheque_Bank,";
                        param = new SqlParameter("@Cheque_Bank", df_Cheque_Bank ?? "");
                        commandParameters.Add(param);

                        //audit
                        if (audit)
                        {
                            if (audit_Cheque_Details)
                            {
                                if (audit_Cheque_Bank)
                                {
                                    actRecord = new ClsAudit_actions();
                                    actRecord.GetRecord("act_table_name='Cheque_Details' AND act_column_name='Cheque_Bank'", out actRecord);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = actRecord.act_key;
                                    if (df_Cheque_Bank.ToString() == "")
                                    {
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    }
                                    else
                                    {
                                        if (oldData.Cheque_Bank.ToString() == "") log.log_act_type = ClsAudit_actions.Action_Types.Insert; else log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    log.log_new_value = Cheque_Bank.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = rec_id;
                                    log.log_time = DateTime.Now;

                                    auditLogs.Add(log);
                                }
                            }
                        }
                    }
                    if (Cheque_Date_changed)
                    {
                        // Invariant-culture date text, so the queued statement does not depend on
                        // regional settings.
                        update = update + "Cheque_Date=N'" + df_Cheque_Date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";

                        //audit
                        if (audit)
                        {
                            if (audit_Cheque_Details)
                            {
                                if (audit_Cheque_Date)
                                {
                                    actRecord = new ClsAudit_actions();
                                    actRecord.GetRecord("act_table_name='Cheque_Details' AND act_column_name='Cheque_Date'", out actRecord);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = actRecord.act_key;
                                    // A date whose text equals this fixed literal is treated as
                                    // unset, the same as in Update.
                                    if (df_Cheque_Date.ToString() == "1/1/0001 12:00:00 AM")
                                    {
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    }
                                    else
                                    {
                                        if (oldData.Cheque_Date.ToString() == "1/1/0001 12:00:00 AM") log.log_act_type = ClsAudit_actions.Action_Types.Insert; else log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    log.log_new_value = Cheque_Date.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = rec_id;
                                    log.log_time = DateTime.Now;

                                    auditLogs.Add(log);
                                }
                            }
                        }
                    }
                    // Nothing changed, so nothing is appended to either list and the call reports
                    // success.
                    if (update == "") return true;
                    #endregion

                    commandString += update;
                    if (commandString[commandString.Length - 1] == ',')
                        commandString = commandString.Substring(0, commandString.Length - 1);

                    //create the condition
                    #region create the condition

                    where = " WHERE ";
                    where = where + "Cheque_Note_ID='" + df_Cheque_Note_ID.ToString() + "' AND ";
                    where = where.Substring(0, where.Length - 5);
                    #endregion

                    commandString += where;
                    // The command and its parameter list are appended together, even when the list
                    // is empty. This keeps index i in transactions paired with index i in
                    // parameters for the caller.
                    transactions.Add(commandString);
                    parameters.Add(commandParameters);


                    //update oldData
                    #region update oldData
                    oldData.Cheque_Note_ID = Cheque_Note_ID;
                    // The snapshot and flags are updated when the commands are queued, not when
                    // the caller runs them. If the caller's batch later fails, this object already
                    // treats the changes as saved.
                    oldData.Cheque_Number = Cheque_Number;
                    oldData.Cheque_Bank = Cheque_Bank;
                    oldData.Cheque_Date = Cheque_Date;

                    // After the flags are cleared, calling this again without new edits appends
                    // nothing.
                    ResetChangesFlags();
                    #endregion

                    //Replicate
                    #region replicate
                    if (ClsValdaren_db1.replicationActive) if (replicationActive)
                            if (commandParameters.Count == 0) ReplicateSqlCommands(commandString, ref transactions, ref parameters); else ReplicateSqlCommands(commandString, commandParameters, ref transactions, ref parameters);
                    #endregion

                    //adit log
                    #region audit log
                    foreach (ClsAudit_logs l in auditLogs)
                    {
                        // Audit commands are appended after the update and replication commands,
                        // so they come after them in the batch order.
                        Application.DoEvents();
                        // Each entry appends its own insert command to the same pair of lists,
                        // keeping commands and parameter lists aligned.
                        l.AddSqlCommands(ref transactions, ref parameters);
                    }
                    #endregion

                    return true;
                }

                catch (Exception e)
                {
                    // An exception raised after the command was appended leaves it in the caller's
                    // lists even though false is returned.
                    if (debugMode) MessageBox.Show(e.Message);
                    if (debugExceptionsMode) throw e;
                    return false;
                }
            }

            /// <summary>
            /// Static loaders for the cheque table. Each fills a new object from a row and sets its
            /// snapshot equal to the loaded values. Each then clears the change flags, so an Update
            /// on an unedited loaded object returns true without sending SQL.
            /// </summary>
            static public class Functions
            {
                /// <summary>
                /// Outcome: a matching row gives true and a filled object; no row gives true and
                /// null; an exception gives false and null, unless debugExceptionsMode rethrows.
                /// </summary>
                public static bool GetRecord(string condition, out ClsCheque_Details Cheque_Details)
                {

                    Cheque_Details = new ClsCheque_Details();
                    string commandString = "SELECT * FROM [Cheque_Details]";
                    #region create the condition

                    // The condition text is appended after WHERE exactly as given, so it must be a
                    // complete SQL predicate. Column_Names can supply the column names.
                    commandString = commandString + " WHERE " + condition;

                    #endregion

                    try
                    {
                        // This loader opens its own engine from connectionString, while GetRecords
                        // and GetAll use the shared sqlEngine.
                        SqlEngine engine = new SqlEngine(connectionString);
                        SqlDataReader dr;
                        if (!engine.ReadData(commandString, out dr)) throw new Exception("Error in Get function");
                        // Only the first returned row is mapped; any further matching rows are
                        // ignored.
                        if (dr.Read())
                        {
                            //populate variables
                            #region populate variables

                            //Cheque_Note_ID
                            if (!(Convert.IsDBNull(dr["Cheque_Note_ID"])))
                            {
                                // The value is read as text and converted. A NULL column becomes
                                // 0, which the update audit logic treats as no value.
                                Cheque_Details.Cheque_Note_ID = Convert.ToInt64(dr["Cheque_Note_ID"].ToString());
                            }
                            else
                            {
                                Cheque_Details.Cheque_Note_ID = 0;
                            }
                            // The snapshot copy makes the loaded value count as the old value on
                            // the next update.
                            Cheque_Details.oldData.Cheque_Note_ID = Cheque_Details.Cheque_Note_ID;


                            //Cheque_Number
                            if (!(Convert.IsDBNull(dr["Cheque_Number"])))
                            {
                                // A NULL number becomes null, which the update methods treat the
                                // same as an empty string.
                                Cheque_Details.Cheque_Number = Convert.ToString(dr["Cheque_Number"].ToString());
                            }
                            else
                            {
                                Cheque_Details.Cheque_Number = null;
                            }
                            Cheque_Details.oldData.Cheque_Number = Cheque_Details.Cheque_Number;


                            //Cheque_Bank
                            if (!(Convert.IsDBNull(dr["Cheque_Bank"])))
                            {
                                Cheque_Details.Cheque_Bank = Convert.ToString(dr["Cheque_Bank"].ToString());
                            }
                            else
                            {
                                Cheque_Details.Cheque_Bank = null;
                            }
                            Cheque_Details.oldData.Cheque_Bank = Cheque_Details.Cheque_Bank;


                            //Cheque_Date
                            if (!(Convert.IsDBNull(dr["Cheque_Date"])))
                            {
                                // The date is parsed back from the reader's text form. A NULL
                                // column becomes the default DateTime, which the update audit
                                // logic reads as unset.
                                Cheque_Details.Cheque_Date = Convert.ToDateTime(dr["Cheque_Date"].ToString());
                            }
                            else
                            {
                                Cheque_Details.Cheque_Date = new DateTime();
                            }
                            Cheque_Details.oldData.Cheque_Date = Cheque_Details.Cheque_Date;

                            // Assigning the properties above may have set change flags. Clearing
                            // them here leaves the object with no pending changes.
                            Cheque_Details.ResetChangesFlags();

                            #endregion
                        }

                        else
                            Cheque_Details = null;

                        // The reader is closed on the normal path, whether or not a row was found.
                        dr.Close();
                        return true;
                    }
                    catch (Exception e)
                    {
                        if (debugMode) MessageBox.Show(e.Message);
                        if (debugExceptionsMode) throw e;
                    }
                    // Reached only after a caught exception, so a failed call never returns a
                    // partly filled object.
                    Cheque_Details = null;
                    return false;
                }

                /// <summary>
                /// Maps every row matching the condition. Outcome: true with a list that may be
                /// empty, or false after a caught exception.
                /// </summary>
                public static bool GetRecords(string condition, out ArrayList Cheque_DetailsRecords)
                {
                    Cheque_DetailsRecords = new ArrayList();
                    ClsCheque_Details tempCheque_Details;
                    string commandString = "SELECT * FROM [Cheque_Details]";
                    #region create the condition

                    // The condition is appended as raw SQL, the same as in GetRecord.
                    commandString = commandString + " WHERE " + condition;

                    #endregion

                    try
                    {

                        // Uses the shared sqlEngine; a failed read is turned into an exception so
                        // it takes the common error path.
                        if (!sqlEngine.ReadData(commandString, out SqlDataReader dr)) throw new Exception("Error in Get function");
                        while (dr.Read())
                        {

                            #region populate variables

                            // A fresh object per row, so each list entry has its own values,
                            // snapshot and flags.
                            tempCheque_Details = new ClsCheque_Details();

                            //Cheque_Note_ID
                            if (!(Convert.IsDBNull(dr["Cheque_Note_ID"])))
                            {
                                tempCheque_Details.Cheque_Note_ID = Convert.ToInt64(dr["Cheque_Note_ID"].ToString());
                            }
                            else
                            {
                                tempCheque_Details.Cheque_Note_ID = 0;
                            }
                            tempCheque_Details.oldData.Cheque_Note_ID = tempCheque_Details.Cheque_Note_ID;


                            //Cheque_Number
                            if (!(Convert.IsDBNull(dr["Cheque_Number"])))
                            {
                                tempCheque_Details.Cheque_Number = Convert.ToString(dr["Cheque_Number"].ToString());
                            }
                            else
                            {
                                tempCheque_Details.Cheque_Number = null;
                            }
                            tempCheque_Details.oldData.Cheque_Number = tempCheque_Details.Cheque_Number;


                            //Cheque_Bank
                            if (!(Convert.IsDBNull(dr["Cheque_Bank"])))
                            {
                                tempCheque_Details.Cheque_Bank = Convert.ToString(dr["Cheque_Bank"].ToString());
                            }
                            else
                            {
                                tempCheque_Details.Cheque_Bank = null;
                            }
                            tempCheque_Details.oldData.Cheque_Bank = tempCheque_Details.Cheque_Bank;


                            //Cheque_Date
                            if (!(Convert.IsDBNull(dr["Cheque_Date"])))
                            {
                                tempCheque_Details.Cheque_Date = Convert.ToDateTime(dr["Cheque_Date"].ToString());
                            }
                            else
                            {
                                tempCheque_Details.Cheque_Date = new DateTime();
                            }
                            tempCheque_Details.oldData.Cheque_Date = tempCheque_Details.Cheque_Date;

                            // Each row's object starts clean, so updating one entry sends only the
                            // columns edited afterwards.
                            tempCheque_Details.ResetChangesFlags();

                            #endregion
                            Cheque_DetailsRecords.Add(tempCheque_Details);
                        }
                        // The reader is closed only after every row has been mapped.
                        dr.Close();
                        return true;

                    }
                    catch (Exception e)
                    {
                        if (debugMode) MessageBox.Show(e.Message);
                        if (debugExceptionsMode) throw e;
                    }
                    // On failure the out list still holds any rows mapped before the exception, so
                    // callers should check the return value before using it.
                    return false;
                }

                /// <summary>
                /// Same mapping as GetRecords but with no WHERE clause, so every row of the table
                /// is loaded. An empty table gives true with an empty list.
                /// </summary>
                public static bool GetAll(out ArrayList Cheque_DetailsRecords)
                {
                    Cheque_DetailsRecords = new ArrayList();
                    ClsCheque_Details tempCheque_Details;
                    string commandString = "SELECT * FROM [Cheque_Details]";

                    try
                    {
                        // Uses the shared engine, like GetRecords.
                        if (!sqlEngine.ReadData(commandString, out SqlDataReader dr)) throw new Exception("Error in Get function");
                        while (dr.Read())
                        {

                            #region populate variables

                            tempCheque_Details = new ClsCheque_Details();

                            //Cheque_Note_ID
                            if (!(Convert.IsDBNull(dr["Cheque_Note_ID"])))
                            {
                                tempCheque_Details.Cheque_Note_ID = Convert.ToInt64(dr["Cheque_Note_ID"].ToString());
                            }
                            else
                            {
                                tempCheque_Details.Cheque_Note_ID = 0;
                            }
                            tempCheque_Details.oldData.Cheque_Note_ID = tempCheque_Details.Cheque_Note_ID;


                            //Cheque_Number
                            if (!(Convert.IsDBNull(dr["Cheque_Number"])))
                            {
                                tempCheque_Details.Cheque_Number = Convert.ToString(dr["Cheque_Number"].ToString());
                            }
                            else
                            {
                                tempCheque_Details.Cheque_Number = null;
                            }
                            tempCheque_Details.oldData.Cheque_Number = tempCheque_Details.Cheque_Number;


                            //Cheque_Bank
                            if (!(Convert.IsDBNull(dr["Cheque_Bank"])))
                            {
                                tempCheque_Details.Cheque_Bank = Convert.ToString(dr["Cheque_Bank"].ToString());
                            }
                            else
                            {
                                tempCheque_Details.Cheque_Bank = null;
                            }
                            tempCheque_Details.oldData.Cheque_Bank = tempCheque_Details.Cheque_Bank;


                            //Cheque_Date
                            if (!(Convert.IsDBNull(dr["Cheque_Date"])))
                            {
                                tempCheque_Details.Cheque_Date = Convert.ToDateTime(dr["Cheque_Date"].ToString());
                            }
                            else
                            {
                                tempCheque_Details.Cheque_Date = new DateTime();
                            }
                            tempCheque_Details.oldData.Cheque_Date = tempCheque_Details.Cheque_Date;

                            tempCheque_Details.ResetChangesFlags();

                            #endregion
                            // Rows are added in the order the reader returns them. No ORDER BY is
                            // sent, so no particular order is requested.
                            Cheque_DetailsRecords.Add(tempCheque_Details);
                        }
                        dr.Close();
                        if (Cheque_DetailsRecords.Count == 0)
                            tempCheque_Details = null;
                        return true;

                    }
                    catch (Exception e)
                    {
                        if (debugMode) MessageBox.Show(e.Message);
                        if (debugExceptionsMode) throw e;
                    }
                    return false;
                }
            }

        }

        #region ClsClient class description
        //----------------------------------------------------------------------------------------------------
        // Title: Client table data access class
        //
        // Description:
        // -------------
        //
        // This class encapsulates all data logic necessary to add/query/delete records
        // from the client database table.
        //
        //----------------------------------------------------------------------------------------------------
        #endregion


        public partial class ClsClient
        {
            //Private variables
            private long df_client_id;
            /// <summary>
            /// Backing fields behind the public properties. The loaders fill them through the
            /// setters, never directly.
            /// </summary>
            private string df_client_name;
            private string df_client_phone1;
            private string df_client_phone2;
            private string df_client_mobile;
            private string df_client_address;
            private string df_client_email;
            /// <summary>
            /// Nullable so that a NULL column maps to null instead of 0.
            /// </summary>
            private byte? df_client_state;

            //Basic Query String
            private string basicQueryString = "SELECT * FROM [client]";

            #region dependancy checks

            /// <summary>
            /// commands that check for depandent records in other tables before deleting
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();

            #endregion

            #region column flags

            /// <summary>
            /// One flag per column. The setters raise them when a value changes, and
            /// ResetChangesFlags clears them.
            /// </summary>
            private bool client_id_changed = false;
            private bool client_name_changed = false;
            private bool client_phone1_changed = false;
            private bool client_phone2_changed = false;
            private bool client_mobile_changed = false;
            private bool client_address_changed = false;
            private bool client_email_changed = false;
            private bool client_state_changed = false;

            #endregion

            //Audit flags
            #region audit flags
            bool audit_client_id = false;
            /// <summary>
            /// Per-column audit switches, all off by default.
            /// </summary>
            bool audit_client_name = false;
            bool audit_client_phone1 = false;
            bool audit_client_phone2 = false;
            bool audit_client_mobile = false;
            bool audit_client_address = false;
            bool audit_client_email = false;
            bool audit_client_state = false;

            //old data container

            private OldData oldData = new OldData();
            #endregion // audit flags

            //Public functions and methods
            #region public functions and properties

            //empty constructor
            #region Constructors
            public ClsClient()
            {
            }

            //constructor based on key fields
            public ClsClient(long client_id)
            {
                // Goes through the property setter, so an object built from a key starts with
                // client_id flagged as changed.
                this.client_id = client_id;
            }
            #endregion // constructors

            #region dependency functions
            /// <summary>
            /// Runs each command in relationshipChecks and stops at the first one that finds data.
            /// Returns false only when a check fails or throws; otherwise true, with the answer in
            /// dependancyExists.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                // The out value starts as true. With an empty relationshipChecks list the loop
                // never runs, and the method returns true while still reporting that a dependency
                // exists.
                dependancyExists = true;
                try
                {
                    foreach (string commandString in relationshipChecks)
                    {
                        // A failed check ends the scan at once with false. The out value is
                        // whatever that DataExists call left.
                        if (!(sqlEngine.DataExists(commandString, out dependancyExists))) return false;
                        // The first check that finds rows settles the answer, so the remaining
                        // commands are not run.
                        if (dependancyExists) return true;
                    }
                    // Reached only when every check found nothing, so the out value holds false
                    // from the last call.
                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode) MessageBox.Show(e.Message);
                    if (debugExceptionsMode) throw e;
                }
                // After a caught exception the out value may hold the initial true or the result
                // of the last completed check.
                return false;
            }
            #endregion

            #region overridden functions
            public override string ToString()
            {
                // Returns the table name rather than any field values.
                return "client";
            }
            #endregion


            #region basic generic properties

            //basicQueryString
            public string BasicQueryString
            {
                get
                {
                    return basicQueryString;
                }
                set
                {
                    basicQueryString = value;
                }
            }

            #endregion

            #region column properties

            //client_id

            public long client_id
            {
                get
                {
                    return df_client_id;
                }
                set
                {
                    // The id setter flags a change on every assignment, even when the same value
                    // is assigned again.
                    df_client_id = value;
                    client_id_changed = true;
                }
            }

            //client_name

            public string client_name
            {
                get
                {
                    return df_client_name;
                }
                set
                {
                    // The setter compares with the snapshot, not the backing field, and on a
                    // difference writes both and raises the flag. Example: with snapshot "A",
                    // assigning "B" stores "B" in both and flags it; assigning "B" again then does
                    // nothing.
                    if (oldData.client_name != value)
                    {
                        df_client_name = value;
                        oldData.client_name = value;
                        client_name_changed = true;
                    }
                }
            }

            //client_phone1

            public string client_phone1
            {
                get
                {
                    return df_client_phone1;
                }
                set
                {
                    // Same pattern: a new value updates the field and the snapshot and raises the
                    // flag; a repeat of the snapshot value is ignored.
                    if (oldData.client_phone1 != value)
                    {
                        df_client_phone1 = value;
                        oldData.client_phone1 = value;
                        client_phone1_changed = true;
                    }
                }
            }

            //client_phone2

            public string client_phone2
            {
                get
                {
                    return df_client_phone2;
                }
                set
                {
                    if (oldData.client_phone2 != value)
                    {
                        df_client_phone2 = value;
                        oldData.client_phone2 = value;
                        client_phone2_changed = true;
                    }
                }
            }

            //client_mobile

            public string client_mobile
            {
                get
                {
                    return df_client_mobile;
                }
                set
                {
                    if (oldData.client_mobile != value)
                    {
                        df_client_mobile = value;
                        oldData.client_mobile = value;
                        client_mobile_changed = true;
                    }
                }
            }

            //client_address

            public string client_address
            {
                get
                {
                    return df_client_address;
                }
                set
                {
                    // Because the snapshot moves with every accepted assignment, the snapshot no
                    // longer holds the loaded value after such an assignment.
                    if (oldData.client_address != value)
                    {
                        df_client_address = value;
                        oldData.client_address = value;
                        client_address_changed = true;
                    }
                }
            }

            //client_email

            public string client_email
            {
                get
                {
                    return df_client_email;
                }
                set
                {
                    if (oldData.client_email != value)
                    {
                        df_client_email = value;
                        oldData.client_email = value;
                        client_email_changed = true;
                    }
                }
            }

            //client_state

            public byte? client_state
            {
                get
                {
                    return df_client_state;
                }
                set
                {
                    // Nullable comparison: null against 3 counts as different, and null against
                    // null counts as equal and leaves the flag untouched.
                    if (oldData.client_state != value)
                    {
                        df_client_state = value;
                        oldData.client_state = value;
                        client_state_changed = true;
                    }
                }
            }
            #endregion

            #region functions

            /// <summary>
            /// Clears all eight change flags. Field values and the snapshot are left as they are.
            /// </summary>
            public void ResetChangesFlags()
            {
                client_id_changed = false;
                client_name_changed = false;
                client_phone1_changed = false;
                client_phone2_changed = false;
                client_mobile_changed = false;
                client_address_changed = false;
                client_email_changed = false;
                client_state_changed = false;
            }

            ///<summary> 
            ///Maps the next row of a data reader to client properties.
            ///client is null if the reader is empty; returns false upon exception
            ///</summary>
            public bool GetRecord(SqlDataReader dr, out ClsClient client)
            {

                // Maps the next unread row of a reader the caller owns. It does not close the
                // reader, so repeated calls step through the result one row at a time.
                client = new ClsClient();

                try
                {
                    // An exhausted reader gives true with a null client, as the summary above
                    // states.
                    if (dr.Read())
                    {
                        //populate variables

                        //client_id
                        if (!(Convert.IsDBNull(dr["client_id"])))
                        {
                            // Assigned through the setter, which sets client_id_changed. The flag
                            // is cleared by the reset at the end.
                            client.client_id = Convert.ToInt64(dr["client_id"].ToString());
                        }
                        else
                        {
                            client.client_id = 0;
                        }
                        // Writes the loaded id into the snapshot so it counts as the old value.
                        client.oldData.client_id = client.client_id;

                        //client_name
                        if (!(Convert.IsDBNull(dr["client_name"])))
                        {
                            // The string setters may raise flags and move the snapshot during
                            // mapping. The explicit snapshot copies and the final reset leave the
                            // object clean either way.
                            client.client_name = Convert.ToString(dr["client_name"].ToString());
                        }
                        else
                        {
                            client.client_name = null;
                        }
                        client.oldData.client_name = client.client_name;

                        //client_phone1
                        if (!(Convert.IsDBNull(dr["client_phone1"])))
                        {
                            client.client_phone1 = Convert.ToString(dr["client_phone1"].ToString());
                        }
                        else
                        {
                            client.client_phone1 = null;
                        }
                        client.oldData.client_phone1 = client.client_phone1;

                        //client_phone2
                        if (!(Convert.IsDBNull(dr["client_phone2"])))
                        {
                            client.client_phone2 = Convert.ToString(dr["client_phone2"].ToString());
                        }
                        else
                        {
                            client.client_phone2 = null;
                        }
                        client.oldData.client_phone2 = client.client_phone2;

                        //client_mobile
                        if (!(Convert.IsDBNull(dr["client_mobile"])))
                        {
                            client.client_mobile = Convert.ToString(dr["client_mobile"].ToString());
                        }
                        else
                        {
                            client.client_mobile = null;
                        }
                        client.oldData.client_mobile = client.client_mobile;

                        //client_address
                        if (!(Convert.IsDBNull(dr["client_address"])))
                        {
                            client.client_address = Convert.ToString(dr["client_address"].ToString());
                        }
                        else
                        {
                            client.client_address = null;
                        }
                        client.oldData.client_address = client.client_address;

                        //client_email
                        if (!(Convert.IsDBNull(dr["client_email"])))
                        {
                            client.client_email = Convert.ToString(dr["client_email"].ToString());
                        }
                        else
                        {
                            client.client_email = null;
                        }
                        client.oldData.client_email = client.client_email;

                        //client_state
                        if (!(Convert.IsDBNull(dr["client_state"])))
                        {
                            // The state is converted from its text form, so "3" becomes 3. A value
                            // above 255 makes Convert.ToByte throw an OverflowException, which the
                            // catch turns into false with a null client.
                            client.client_state = Convert.ToByte(dr["client_state"].ToString());
                        }
                        else
                        {
                            client.client_state = null;
                        }
                        client.oldData.client_state = client.client_state;

                        // Clears the flags raised during mapping so the loaded client has no
                        // pending changes.
                        client.ResetChangesFlags();


                    }
                    else
                        client = null;

                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode) MessageBox.Show(e.Message);
                    if (debugExceptionsMode) throw e;
                }
                // Reached only after a caught exception, so no partly mapped client escapes.
                client = null;
                return false;
            }

            /// <summary>
            /// Loads the first client row matching a raw SQL condition. Outcome: true with a
            /// client, true with null when nothing matches, or false with null after an exception.
            /// </summary>
            public bool GetRecord(string condition, out ClsClient client)
            {
                string commandString = "SELECT * FROM [client]";

                #region create the condition

                // The condition is appended after WHERE exactly as given.
                commandString = commandString + " WHERE " + condition;

                #endregion

                client = new ClsClient();
                try
                {
                    // Opens a separate engine from connectionString instead of using the shared
                    // sqlEngine.
                    SqlEngine engine = new SqlEngine(connectionString);
                    SqlDataReader dr;
                    if (!engine.ReadData(commandString, out dr)) throw new Exception("Error in Get function");
                    // Only the first matching row is mapped.
                    if (dr.Read())
                    {
                        //populate variables
                        #region populate variables

                        //client_id
                        if (!(Convert.IsDBNull(dr["client_id"])))
                        {
                            client.client_id = Convert.ToInt64(dr["client_id"].ToString());
                        }
                        else
                        {
                            client.client_id = 0;
                        }
                        client.oldData.client_id = client.client_id;


                        //client_name
                        if (!(Convert.IsDBNull(dr["client_name"])))
                        {
                            client.client_name = Convert.ToString(dr["client_name"].ToString());
                        }
                        else
                        {
                            client.client_name = null;
                        }
                        client.oldData.client_name = client.client_name;


                        //client_phone1
                        if (!(Convert.IsDBNull(dr["client_phone1"])))
                        {
                            client.client_phone1 = Convert.ToString(dr["client_phone1"].ToString());
                        }
                        else
                        {
                            client.client_phone1 = null;
                        }
                        client.oldData.client_phone1 = client.client_phone1;


                        //client_phone2
                        if (!(Convert.IsDBNull(dr["client_phone2"])))
                        {
                            client.client_phone2 = Convert.ToString(dr["client_phone2"].ToString());
                        }
                        else
                        {
                            client.client_phone2 = null;
                        }
                        client.oldData.client_phone2 = client.client_phone2;


                        //client_mobile
                        if (!(Convert.IsDBNull(dr["client_mobile"])))
                        {
                            client.client_mobile = Convert.ToString(dr["client_mobile"].ToString());
                        }
                        else
                        {
                            client.client_mobile = null;
                        }
                        client.oldData.client_mobile = client.client_mobile;


                        //client_address
                        if (!(Convert.IsDBNull(dr["client_address"])))
                        {
                            client.client_address = Convert.ToString(dr["client_address"].ToString());
                        }
                        else
                        {
                            client.client_address = null;
                        }
                        client.oldData.client_address = client.client_address;


                        //client_email
                        if (!(Convert.IsDBNull(dr["client_email"])))
                        {
                            client.client_email = Convert.ToString(dr["client_email"].ToString());
                        }
                        else
                        {
                            client.client_email = null;
                        }
                        client.oldData.client_email = client.client_email;


                        //client_state
                        if (!(Convert.IsDBNull(dr["client_state"])))
                        {
                            // Text-to-byte conversion: a value outside 0 to 255 throws, and the
                            // method then returns false.
                            client.client_state = Convert.ToByte(dr["client_state"].ToString());
                        }
                        else
                        {
                            client.client_state = null;
                        }
                        client.oldData.client_state = client.client_state;

                        // The reset leaves the loaded client with no pending changes.
                        client.ResetChangesFlags();

                        #endregion
                    }

                    else
                        client = null;

                    // The reader is closed on the normal path, whether or not a row was found.
                    dr.Close();
                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode) MessageBox.Show(e.Message);
                    if (debugExceptionsMode) throw e;
                }
                client = null;
                return false;
            }
            #endregion
        }

        #endregion
    }
}
