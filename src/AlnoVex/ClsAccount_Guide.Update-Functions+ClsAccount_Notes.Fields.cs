/*
 * Reads Account_Guide rows into ClsAccount_Guide objects and turns the changed fields of such an
 * object into a queued SQL UPDATE, along with audit-log and replication commands. It also holds
 * the field, flag and dependency-check part of ClsAccount_Notes. On load, the Functions readers
 * fill each property and its twin in the private OldData snapshot, then call ResetChangesFlags.
 * UpdateSqlCommands later compares against that snapshot. It uses oldData.Account_ID for the WHERE
 * clause and the old values to tell an Insert from an Update in the audit log. Commands are only
 * appended to the caller's transactions and parameters lists; nothing here executes them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsAccount_Guide
        {
            /// <summary>
            /// Table-level audit switch. UpdateSqlCommands writes an audit log for a changed column
            /// only when the outer audit flag, this flag and that column's own audit_ flag are all
            /// true.
            /// </summary>
            public static bool audit_Account_Guide = true;
            /// <summary>
            /// Class-level replication switch. It is checked after
            /// ClsValdaren_db1.replicationActive, and both must be true before the UPDATE is handed
            /// to ReplicateSqlCommands. Inside this class the bare name replicationActive refers to
            /// this field, not the outer one.
            /// </summary>
            public static bool replicationActive = true;


            /// <summary>
            /// Each property returns its column name spelled exactly as in the Account_Guide table.
            /// Callers can then build condition strings such as Column_Names.Account_ID + "=5" for
            /// GetRecord or GetRecords instead of repeating string literals.
            /// </summary>
            public static class Column_Names
            {
                public static String Account_ID
                {
                    get
                    {
                        return "Account_ID";
                    }
                }
                public static String Account_Symbol
                {
                    get
                    {
                        return "Account_Symbol";
                    }
                }
                public static String Account_Name
                {
                    get
                    {
                        return "Account_Name";
                    }
                }
                public static String Account_Description
                {
                    get
                    {
                        return "Account_Description";
                    }
                }
                public static String Account_Parent
                {
                    get
                    {
                        return "Account_Parent";
                    }
                }
                public static String Account_Current_Amount
                {
                    get
                    {
                        return "Account_Current_Amount";
                    }
                }
                public static String Account_Status
                {
                    get
                    {
                        return "Account_Status";
                    }
                }
                public static String Account_Type
                {
                    get
                    {
                        return "Account_Type";
                    }
                }
                public static String Account_Entity
                {
                    get
                    {
                        return "Account_Entity";
                    }
                }
                public static String Account_Date
                {
                    get
                    {
                        return "Account_Date";
                    }
                }
                public static String Account_State
                {
                    get
                    {
                        return "Account_State";
                    }
                }
            }


            /// <summary>
            /// Snapshot of the column values as last loaded or last queued for update. The readers
            /// in Functions fill it next to each property, and UpdateSqlCommands overwrites it from
            /// the current values after building the UPDATE.
            /// </summary>
            private class OldData
            { 
                /// <summary>
                /// Key of the row as stored. The UPDATE's WHERE clause uses this value, not the
                /// current Account_ID, so changing the ID still targets the original row. It stays
                /// 0 on a fresh object, and the audit code then treats the old value as empty.
                /// </summary>
                public long Account_ID = 0;
                public string Account_Symbol;
                public string Account_Name;
                public string Account_Description;
                /// <summary>
                /// The nullable members hold null when the column was DBNull. Their ToString() then
                /// yields an empty string, which matters to the "0" checks in the audit code.
                /// </summary>
                public int? Account_Parent = null;
                public double Account_Current_Amount = 0;
                public int Account_Status = 0;
                public int? Account_Type = null;
                public long? Account_Entity = null;
                public DateTime? Account_Date = null;
                public int Account_State = 0;

            }
            /// <summary>
            /// Static readers that build a SELECT on Account_Guide and map each row onto a new
            /// ClsAccount_Guide. They return true on success and false on a caught error; the data
            /// comes back through an out parameter.
            /// </summary>
            public static class Functions
            {


                /// <summary>
                /// Loads at most one row matching condition. Returns true with a filled object when
                /// a row is found, true with Account_Guide set to null when none matches, and false
                /// with null when the read or any conversion fails. Callers must check both the
                /// result and the out value.
                /// </summary>
                public static bool GetRecord(string condition, out ClsAccount_Guide Account_Guide)
                {

                    // The out parameter must be assigned on every path; it starts as an empty
                    // object and is replaced by null below when no row or an error occurs.
                    Account_Guide = new ClsAccount_Guide();

                    string queryString = "SELECT * FROM [Account_Guide]";

                    // condition is appended verbatim after WHERE, so it must be a complete SQL
                    // predicate. For example, "Account_ID=5" produces "SELECT * FROM
                    // [Account_Guide] WHERE Account_ID=5". An empty string leaves a bare WHERE,
                    // which SQL Server rejects.
                    queryString += " WHERE " + condition;

                    try
                    {

                        // GetRecord opens its own engine with connectionString, while GetRecords
                        // and GetAll use the shared ClsValdaren_db1.sqlEngine.
                        GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);

                        SqlDataReader dr;

                        // A false result from ReadData is turned into an exception so that it
                        // falls into the same catch block as conversion errors and ends in a false
                        // return.
                        if (!sqlEngine.ReadData(queryString, out dr))
                            throw new Exception("Error in Get function");


                        // Only the first row is read even if condition matches several rows; any
                        // further rows are ignored. When there is no row at all, the object is
                        // replaced with null but the method still reports success.
                        if (dr.Read())
                        {
                            // Each column follows the same pattern: a DBNull value becomes 0 or
                            // null, and otherwise the value is turned into text and parsed back
                            // into the property type. A bad or out-of-range value, such as an
                            // Account_Parent above Int32.MaxValue, throws and makes GetRecord
                            // return false.
                            if (!Convert.IsDBNull(dr["Account_ID".ToString()]))
                            {
                                Account_Guide.Account_ID = Convert.ToInt64(dr["Account_ID"].ToString());
                            }
                            else Account_Guide.Account_ID = 0;
                            // Copying every loaded value into oldData right after it is set keeps
                            // the snapshot equal to the database row. UpdateSqlCommands relies on
                            // this for its WHERE key and its Insert or Update choice in audit
                            // logs.
                            Account_Guide.oldData.Account_ID = Account_Guide.Account_ID;
                            if (!Convert.IsDBNull(dr["Account_Symbol".ToString()]))
                            {
                                Account_Guide.Account_Symbol = Convert.ToString(dr["Account_Symbol"]).ToString();
                            }
                            else Account_Guide.Account_Symbol = null;
                            Account_Guide.oldData.Account_Symbol = Account_Guide.Account_Symbol;
                            if (!Convert.IsDBNull(dr["Account_Name".ToString()]))
                            {
                                Account_Guide.Account_Name = Convert.ToString(dr["Account_Name"]).ToString();
                            }
                            else Account_Guide.Account_Name = null;
                            Account_Guide.oldData.Account_Name = Account_Guide.Account_Name;
                            if (!Convert.IsDBNull(dr["Account_Description".ToString()]))
                            {
                                Account_Guide.Account_Description = Convert.ToString(dr["Account_Description"]).ToString();
                            }
                            else Account_Guide.Account_Description = null;
                            Account_Guide.oldData.Account_Description = Account_Guide.Account_Description;
                            if (!Convert.IsDBNull(dr["Account_Parent".ToString()]))
                            {
                                Account_Guide.Account_Parent = Convert.ToInt32(dr["Account_Parent"].ToString());
                            }
                            else Account_Guide.Account_Parent = null;
                            Account_Guide.oldData.Account_Parent = Account_Guide.Account_Parent;
                            if (!Convert.IsDBNull(dr["Account_Current_Amount".ToString()]))
                            {
                                Account_Guide.Account_Current_Amount = Convert.ToDouble(dr["Account_Current_Amount"].ToString());
                            }
                            else Account_Guide.Account_Current_Amount = 0;
                            Account_Guide.oldData.Account_Current_Amount = Account_Guide.Account_Current_Amount;
                            if (!Convert.IsDBNull(dr["Account_Status".ToString()]))
                            {
                                Account_Guide.Account_Status = Convert.ToInt32(dr["Account_Status"].ToString());
                            }
                            else Account_Guide.Account_Status = 0;
                            Account_Guide.oldData.Account_Status = Account_Guide.Account_Status;
                            if (!Convert.IsDBNull(dr["Account_Type".ToString()]))
                            {
                                Account_Guide.Account_Type = Convert.ToInt32(dr["Account_Type"].ToString());
                            }
                            else Account_Guide.Account_Type = null;
                            Account_Guide.oldData.Account_Type = Account_Guide.Account_Type;
                            if (!Convert.IsDBNull(dr["Account_Entity".ToString()]))
                            {
                                Account_Guide.Account_Entity = Convert.ToInt64(dr["Account_Entity"].ToString());
                            }
                            else Account_Guide.Account_Entity = null;
                            Account_Guide.oldData.Account_Entity = Account_Guide.Account_Entity;
                            if (!Convert.IsDBNull(dr["Account_Date".ToString()]))
                            {
                                // The date is likewise converted to text and parsed with
                                // Convert.ToDateTime, using current-culture formatting in both
                                // steps.
                                Account_Guide.Account_Date = Convert.ToDateTime(dr["Account_Date"].ToString());
                            }
                            else Account_Guide.Account_Date = null;
                            Account_Guide.oldData.Account_Date = Account_Guide.Account_Date;
                            if (!Convert.IsDBNull(dr["Account_State".ToString()]))
                            {
                                Account_Guide.Account_State = Convert.ToInt32(dr["Account_State"].ToString());
                            }
                            else Account_Guide.Account_State = 0;
                            Account_Guide.oldData.Account_State = Account_Guide.Account_State;

                            // ResetChangesFlags is called only after all eleven columns and their
                            // snapshot copies have been filled.
                            Account_Guide.ResetChangesFlags();
                        }
                        else
                            Account_Guide = null;
                        dr.Close();
                        // Reached both when a row was loaded and when none matched; in the latter
                        // case Account_Guide is already null.
                        return true;

                    }
                    catch (Exception ex)
                    {
                        // In debugMode the error text is shown in a message box; in
                        // debugExceptionsMode it is rethrown to the caller. Otherwise execution
                        // falls through to the failure return.
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(ex.Message);

                        if (debugExceptionsMode)
                            throw ex;
                    }
                    // Failure path: the out value is cleared so a half-filled object is never
                    // handed back alongside false.
                    Account_Guide = null;
                    return false;
                }



                /// <summary>
                /// Loads every row matching condition into an ArrayList of ClsAccount_Guide
                /// objects, in reader order. No match gives an empty list and true. On failure it
                /// returns false, and the list may already hold the rows read before the error.
                /// </summary>
                public static bool GetRecords(string condition, out ArrayList Account_GuideRecords)
                {

                    Account_GuideRecords = new ArrayList();

                    ClsAccount_Guide Account_Guide;

                    string queryString = "SELECT * FROM [Account_Guide]";

                    // As in GetRecord, condition is pasted after WHERE and must be a full,
                    // non-empty predicate.
                    queryString += " WHERE " + condition;

                    try
                    {

                        SqlDataReader dr;


                        // Uses the shared engine on ClsValdaren_db1 rather than creating one from
                        // connectionString.
                        if (!ClsValdaren_db1.sqlEngine.ReadData(queryString, out dr))
                            throw new Exception("Error in Get function");
                        while (dr.Read())
                        {
                            // A fresh object per row, so each list entry owns its own OldData
                            // snapshot and change flags.
                            Account_Guide = new ClsAccount_Guide();
                            if (!Convert.IsDBNull(dr["Account_ID".ToString()]))
                            {
                                Account_Guide.Account_ID = Convert.ToInt64(dr["Account_ID"].ToString());
                            }
                            else Account_Guide.Account_ID = 0;
                            Account_Guide.oldData.Account_ID = Account_Guide.Account_ID;
                            if (!Convert.IsDBNull(dr["Account_Symbol".ToString()]))
                            {
                                Account_Guide.Account_Symbol = Convert.ToString(dr["Account_Symbol"]).ToString();
                            }
                            else Account_Guide.Account_Symbol = null;
                            Account_Guide.oldData.Account_Symbol = Account_Guide.Account_Symbol;
                            if (!Convert.IsDBNull(dr["Account_Name".ToString()]))
                            {
                                Account_Guide.Account_Name = Convert.ToString(dr["Account_Name"]).ToString();
                            }
                            else Account_Guide.Account_Name = null;
                            Account_Guide.oldData.Account_Name = Account_Guide.Account_Name;
                            if (!Convert.IsDBNull(dr["Account_Description".ToString()]))
                            {
                                Account_Guide.Account_Description = Convert.ToString(dr["Account_Description"]).ToString();
                            }
                            else Account_Guide.Account_Description = null;
                            Account_Guide.oldData.Account_Description = Account_Guide.Account_Description;
                            if (!Convert.IsDBNull(dr["Account_Parent".ToString()]))
                            {
                                Account_Guide.Account_Parent = Convert.ToInt32(dr["Account_Parent"].ToString());
                            }
                            else Account_Guide.Account_Parent = null;
                            Account_Guide.oldData.Account_Parent = Account_Guide.Account_Parent;
                            if (!Convert.IsDBNull(dr["Account_Current_Amount".ToString()]))
                            {
                                Account_Guide.Account_Current_Amount = Convert.ToDouble(dr["Account_Current_Amount"].ToString());
                            }
                            else Account_Guide.Account_Current_Amount = 0;
                            Account_Guide.oldData.Account_Current_Amount = Account_Guide.Account_Current_Amount;
                            if (!Convert.IsDBNull(dr["Account_Status".ToString()]))
                            {
                                Account_Guide.Account_Status = Convert.ToInt32(dr["Account_Status"].ToString());
                            }
                            else Account_Guide.Account_Status = 0;
                            Account_Guide.oldData.Account_Status = Account_Guide.Account_Status;
                            if (!Convert.IsDBNull(dr["Account_Type".ToString()]))
                            {
                                Account_Guide.Account_Type = Convert.ToInt32(dr["Account_Type"].ToString());
                            }
                            else Account_Guide.Account_Type = null;
                            Account_Guide.oldData.Account_Type = Account_Guide.Account_Type;
                            if (!Convert.IsDBNull(dr["Account_Entity".ToString()]))
                            {
                                Account_Guide.Account_Entity = Convert.ToInt64(dr["Account_Entity"].ToString());
                            }
                            else Account_Guide.Account_Entity = null;
                            Account_Guide.oldData.Account_Entity = Account_Guide.Account_Entity;
                            if (!Convert.IsDBNull(dr["Account_Date".ToString()]))
                            {
                                Account_Guide.Account_Date = Convert.ToDateTime(dr["Account_Date"].ToString());
                            }
                            else Account_Guide.Account_Date = null;
                            Account_Guide.oldData.Account_Date = Account_Guide.Account_Date;
                            if (!Convert.IsDBNull(dr["Account_State".ToString()]))
                            {
                                Account_Guide.Account_State = Convert.ToInt32(dr["Account_State"].ToString());
                            }
                            else Account_Guide.Account_State = 0;
                            Account_Guide.oldData.Account_State = Account_Guide.Account_State;

                            // The flags are reset per object before it is added, after its
                            // snapshot is complete.
                            Account_Guide.ResetChangesFlags();
                            Account_GuideRecords.Add(Account_Guide);

                        }
                        // The reader is closed only after the loop has consumed all rows.
                        dr.Close();
                        return true;

                    }
                    catch (Exception ex)
                    {
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw ex;
                    }
                    // Reached only from the catch block when the exception is not rethrown.
                    return false;
                }



                /// <summary>
                /// Same mapping as GetRecords but over the whole table. It returns true with an
                /// empty list when the table has no rows, and false on error.
                /// </summary>
                public static bool GetAll(out ArrayList Account_GuideRecords)
                {

                    Account_GuideRecords = new ArrayList();
                    ClsAccount_Guide Account_Guide;

                    // No WHERE clause is added, so every row of Account_Guide is read.
                    string queryString = "SELECT * FROM [Account_Guide]";

                    try
                    {

                        SqlDataReader dr;



                        if (!ClsValdaren_db1.sqlEngine.ReadData(queryString, out dr))
                            throw new Exception("Error in Get function");
                        // Each row is mapped column by column exactly as in GetRecords and then
                        // appended to the output list.
                        while (dr.Read())
                        {
                            Account_Guide = new ClsAccount_Guide();
                            if (!Convert.IsDBNull(dr["Account_ID".ToString()]))
                            {
                                Account_Guide.Account_ID = Convert.ToInt64(dr["Account_ID"].ToString());
                            }
                            else Account_Guide.Account_ID = 0;
                            Account_Guide.oldData.Account_ID = Account_Guide.Account_ID;
                            if (!Convert.IsDBNull(dr["Account_Symbol".ToString()]))
                            {
                                Account_Guide.Account_Symbol = Convert.ToString(dr["Account_Symbol"]).ToString();
                            }
                            else Account_Guide.Account_Symbol = null;
                            Account_Guide.oldData.Account_Symbol = Account_Guide.Account_Symbol;
                            if (!Convert.IsDBNull(dr["Account_Name".ToString()]))
                            {
                                Account_Guide.Account_Name = Convert.ToString(dr["Account_Name"]).ToString();
                            }
                            else Account_Guide.Account_Name = null;
                            Account_Guide.oldData.Account_Name = Account_Guide.Account_Name;
                            if (!Convert.IsDBNull(dr["Account_Description".ToString()]))
                            {
                                Account_Guide.Account_Description = Convert.ToString(dr["Account_Description"]).ToString();
                            }
                            else Account_Guide.Account_Description = null;
                            Account_Guide.oldData.Account_Description = Account_Guide.Account_Description;
                            if (!Convert.IsDBNull(dr["Account_Parent".ToString()]))
                            {
                                Account_Guide.Account_Parent = Convert.ToInt32(dr["Account_Parent"].ToString());
                            }
                            else Account_Guide.Account_Parent = null;
                            Account_Guide.oldData.Account_Parent = Account_Guide.Account_Parent;
                            if (!Convert.IsDBNull(dr["Account_Current_Amount".ToString()]))
                            {
                                Account_Guide.Account_Current_Amount = Convert.ToDouble(dr["Account_Current_Amount"].ToString());
                            }
                            else Account_Guide.Account_Current_Amount = 0;
                            Account_Guide.oldData.Account_Current_Amount = Account_Guide.Account_Current_Amount;
                            if (!Convert.IsDBNull(dr["Account_Status".ToString()]))
                            {
                                Account_Guide.Account_Status = Convert.ToInt32(dr["Account_Status"].ToString());
                            }
                            else Account_Guide.Account_Status = 0;
                            Account_Guide.oldData.Account_Status = Account_Guide.Account_Status;
                            if (!Convert.IsDBNull(dr["Account_Type".ToString()]))
                            {
                                Account_Guide.Account_Type = Convert.ToInt32(dr["Account_Type"].ToString());
                            }
                            else Account_Guide.Account_Type = null;
                            Account_Guide.oldData.Account_Type = Account_Guide.Account_Type;
                            if (!Convert.IsDBNull(dr["Account_Entity".ToString()]))
                            {
                                Account_Guide.Account_Entity = Convert.ToInt64(dr["Account_Entity"].ToString());
                            }
                            else Account_Guide.Account_Entity = null;
                            Account_Guide.oldData.Account_Entity = Account_Guide.Account_Entity;
                            if (!Convert.IsDBNull(dr["Account_Date".ToString()]))
                            {
                                Account_Guide.Account_Date = Convert.ToDateTime(dr["Account_Date"].ToString());
                            }
                            else Account_Guide.Account_Date = null;
                            Account_Guide.oldData.Account_Date = Account_Guide.Account_Date;
                            if (!Convert.IsDBNull(dr["Account_State".ToString()]))
                            {
                                Account_Guide.Account_State = Convert.ToInt32(dr["Account_State"].ToString());
                            }
                            else Account_Guide.Account_State = 0;
                            Account_Guide.oldData.Account_State = Account_Guide.Account_State;

                            Account_Guide.ResetChangesFlags();
                            Account_GuideRecords.Add(Account_Guide);

                        }
                        dr.Close();
                        if (Account_GuideRecords.Count == 0)
                            Account_Guide = null;
                        // Success is reported whether or not any rows were read; callers check the
                        // list's Count.
                        return true;

                    }
                    catch (Exception ex)
                    {
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw ex;
                    }
                    return false;
                }

            }



            /// <summary>
            /// Appends an UPDATE for the columns whose _changed flag is set, then any replication
            /// commands and audit-log commands, to the caller's transactions and parameters lists.
            /// It returns true when commands were queued or when nothing changed, and false on a
            /// caught error. After queuing, it copies the current values into oldData and calls
            /// ResetChangesFlags.
            /// </summary>
            public bool UpdateSqlCommands
            (
            ref ArrayList transactions,
            ref ArrayList parameters
            )
            {
                // The SET list is appended to this prefix, and the WHERE clause follows it.
                string queryString = "UPDATE [Account_Guide] SET ";

                ClsAudit_actions audit_action;
                ClsAudit_logs audit_log;
                // Audit entries are only collected during the column checks; their SQL is added to
                // transactions at the end, after the UPDATE.
                ArrayList audit_logs = new ArrayList();
                long recordId = 0;
                // Added to parameters right after the UPDATE so that transactions and parameters
                // stay paired by index. Nothing in this method adds to it.
                ArrayList outerParameters = new ArrayList();
                // The audit logs record the current Account_ID, while the WHERE clause uses
                // oldData.Account_ID. For example, if the ID changes from 7 to 9, the logs carry 9
                // and the UPDATE targets row 7.
                recordId = df_Account_ID;

                string conditionsString = "";

                try
                {
                    // Accumulates "column=value," pairs, one per changed column, in the fixed
                    // column order below. The trailing comma is removed after the last check.
                    conditionsString = "";
                    if (
                            Account_ID_changed
                       )
                    {
                        // Numeric values are also wrapped in N'...', so Account_ID 5 becomes
                        // Account_ID=N'5', and SQL Server converts the text to the column type.
                        conditionsString += "Account_ID=N'" + df_Account_ID.ToString() + "',";
                        // All three switches are nested: the global audit flag, the table switch
                        // audit_Account_Guide and the per-column audit_Account_ID must all be true
                        // before an audit log entry is created.
                        if (audit)
                        {
                            if (audit_Account_Guide)
                            {
                                if (audit_Account_ID)
                                {
                                    audit_action = new ClsAudit_actions();
                                    // Looks up the audit action defined for this table and column,
                                    // and uses its act_key to tag the log entry. The same lookup
                                    // is repeated for each audited column below.
                                    audit_action.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_ID'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    // The action type is decided from text: a new ID of 0 is
                                    // logged as Delete, an old snapshot ID of 0 (as on a fresh
                                    // object) as Insert, and anything else as Update. For example,
                                    // old 0 and new 7 gives Insert, while old 7 and new 9 gives
                                    // Update.
                                    if (df_Account_ID.ToString() == "0")
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.Account_ID.ToString() == "0")
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    audit_log.log_new_value = Account_ID.ToString();
                                    // Every entry carries the same auditUserId, the record id
                                    // captured at the top, and its own creation time.
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = (System.Int64)recordId;
                                    audit_log.log_time = System.DateTime.Now;
                                    audit_logs.Add(audit_log);
                                }
                            }
                        }

                    }
                    if (
                            Account_Symbol_changed
                       )
                    {
                        // Single quotes are doubled inside the N'...' literal, so a symbol such as
                        // O'Neil becomes Account_Symbol=N'O''Neil'. A null value yields N'', an
                        // empty string rather than SQL NULL.
                        conditionsString += "Account_Symbol=N'" + df_Account_Symbol?.Replace("'", "''") + "',";
                        if (audit)
                        {
                            if (audit_Account_Guide)
                            {
                                if (audit_Account_Symbol)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Symbol'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    // For string columns, null or empty means no value. A new
                                    // empty value is logged as Delete, a previously empty one as
                                    // Insert, and otherwise Update.
                                    if (string.IsNullOrEmpty(df_Account_Symbol))
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (string.IsNullOrEmpty(oldData.Account_Symbol))
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    // A null string is logged as an empty string, so the new-value
                                    // column of the log is always filled.
                                    audit_log.log_new_value = Account_Symbol ?? "";
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = (System.Int64)recordId;
                                    audit_log.log_time = System.DateTime.Now;
                                    audit_logs.Add(audit_log);
                                }
                            }
                        }

                    }
                    if (
                            Account_Name_changed
                       )
                    {
                        // Same quote-doubling as for Account_Symbol; a null name is written as
                        // N''.
                        conditionsString += "Account_Name=N'" + df_Account_Name?.Replace("'", "''") + "',";
                        if (audit)
                        {
                            if (audit_Account_Guide)
                            {
                                if (audit_Account_Name)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Name'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    if (string.IsNullOrEmpty(df_Account_Name))
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (string.IsNullOrEmpty(oldData.Account_Name))
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    audit_log.log_new_value = Account_Name ?? "";
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = (System.Int64)recordId;
                                    audit_log.log_time = System.DateTime.Now;
                                    audit_logs.Add(audit_log);
                                }
                            }
                        }

                    }
                    if (
                            Account_Description_changed
                       )
                    {
                        // Same quote-doubling as for Account_Symbol; a null description is written
                        // as N''.
                        conditionsString += "Account_Description=N'" + df_Account_Description?.Replace("'", "''") + "',";
                        if (audit)
                        {
                            if (audit_Account_Guide)
                            {
                                if (audit_Account_Description)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Description'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    if (string.IsNullOrEmpty(df_Account_Description))
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (string.IsNullOrEmpty(oldData.Account_Description))
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    audit_log.log_new_value = Account_Description ?? "";
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = (System.Int64)recordId;
                                    audit_log.log_time = System.DateTime.Now;
                                    audit_logs.Add(audit_log);
                                }
                            }
                        }

                    }
                    if (
                            Account_Parent_changed
                       )
                    {
                        // Nullable columns write a bare NULL when unset, so clearing
                        // Account_Parent gives Account_Parent=NULL. A value such as 12 gives
                        // Account_Parent=N'12'.
                        conditionsString += "Account_Parent=" + (df_Account_Parent == null ? "NULL" : "N'" + df_Account_Parent.ToString() + "'") + ",";
                        if (audit)
                        {
                            if (audit_Account_Guide)
                            {
                                if (audit_Account_Parent)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Parent'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    // For this nullable int, a null value prints as an empty
                                    // string, not "0". Clearing a parent therefore skips the
                                    // Delete branch, and a null old value skips the Insert branch,
                                    // so such cases are logged as Update.
                                    if (df_Account_Parent.ToString() == "0")
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.Account_Parent.ToString() == "0")
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    audit_log.log_new_value = Account_Parent.ToString();
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = (System.Int64)recordId;
                                    audit_log.log_time = System.DateTime.Now;
                                    audit_logs.Add(audit_log);
                                }
                            }
                        }

                    }
                    if (
                            Account_Current_Amount_changed
                       )
                    {
                        // InvariantCulture keeps a period as the decimal separator in the SQL
                        // text, so 1234.5 is written as N'1234.5' under any UI culture.
                        conditionsString += "Account_Current_Amount=N'" + df_Account_Current_Amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
                        if (audit)
                        {
                            if (audit_Account_Guide)
                            {
                                if (audit_Account_Current_Amount)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Current_Amount'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    // The zero test uses the default ToString; 0.0 prints as "0",
                                    // so an amount set to zero is logged as Delete and one raised
                                    // from zero as Insert.
                                    if (df_Account_Current_Amount.ToString() == "0")
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.Account_Current_Amount.ToString() == "0")
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    audit_log.log_new_value = Account_Current_Amount.ToString();
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = (System.Int64)recordId;
                                    audit_log.log_time = System.DateTime.Now;
                                    audit_logs.Add(audit_log);
                                }
                            }
                        }

                    }
                    if (
                            Account_Status_changed
                       )
                    {
                        // Non-nullable int, so it is always written quoted, for example
                        // Account_Status=N'3', and never as NULL.
                        conditionsString += "Account_Status=N'" + df_Account_Status.ToString() + "',";
                        if (audit)
                        {
                            if (audit_Account_Guide)
                            {
                                if (audit_Account_Status)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Status'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    if (df_Account_Status.ToString() == "0")
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.Account_Status.ToString() == "0")
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    audit_log.log_new_value = Account_Status.ToString();
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = (System.Int64)recordId;
                                    audit_log.log_time = System.DateTime.Now;
                                    audit_logs.Add(audit_log);
                                }
                            }
                        }

                    }
                    if (
                            Account_Type_changed
                       )
                    {
                        // Same NULL-or-quoted rule as Account_Parent, applied to Account_Type.
                        conditionsString += "Account_Type=" + (df_Account_Type == null ? "NULL" : "N'" + df_Account_Type.ToString() + "'") + ",";
                        if (audit)
                        {
                            if (audit_Account_Guide)
                            {
                                if (audit_Account_Type)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Type'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    // As with Account_Parent, a null type prints as an empty
                                    // string and so never matches "0".
                                    if (df_Account_Type.ToString() == "0")
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.Account_Type.ToString() == "0")
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    audit_log.log_new_value = Account_Type.ToString();
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = (System.Int64)recordId;
                                    audit_log.log_time = System.DateTime.Now;
                                    audit_logs.Add(audit_log);
                                }
                            }
                        }

                    }
                    if (
                            Account_Entity_changed
                       )
                    {
                        // Same NULL-or-quoted rule for the nullable long Account_Entity.
                        conditionsString += "Account_Entity=" + (df_Account_Entity == null ? "NULL" : "N'" + df_Account_Entity.ToString() + "'") + ",";
                        if (audit)
                        {
                            if (audit_Account_Guide)
                            {
                                if (audit_Account_Entity)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Entity'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    if (df_Account_Entity.ToString() == "0")
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.Account_Entity.ToString() == "0")
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    audit_log.log_new_value = Account_Entity.ToString();
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = (System.Int64)recordId;
                                    audit_log.log_time = System.DateTime.Now;
                                    audit_logs.Add(audit_log);
                                }
                            }
                        }

                    }
                    if (
                            Account_Date_changed
                       )
                    {
                        // The date is written in an ISO-style pattern with milliseconds and
                        // InvariantCulture, for example N'2020-03-05T14:07:09.120', so the text
                        // does not depend on the UI culture. A null date gives Account_Date=NULL.
                        conditionsString += "Account_Date=" + (df_Account_Date == null ? "NULL" : "N'" + df_Account_Date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "'") + ",";
                        if (audit)
                        {
                            if (audit_Account_Guide)
                            {
                                if (audit_Account_Date)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Date'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    // The Delete and Insert branches compare the nullable date's
                                    // ToString text to this literal; a null date gives an empty
                                    // string, which never matches it.
                                    if (df_Account_Date.ToString() == "1/1/0001 12:00:00 AM")
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.Account_Date.ToString() == "1/1/0001 12:00:00 AM")
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    audit_log.log_new_value = Account_Date.ToString();
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = (System.Int64)recordId;
                                    audit_log.log_time = System.DateTime.Now;
                                    audit_logs.Add(audit_log);
                                }
                            }
                        }

                    }
                    if (
                            Account_State_changed
                       )
                    {
                        // Non-nullable int written quoted, in the same way as Account_Status.
                        conditionsString += "Account_State=N'" + df_Account_State.ToString() + "',";
                        if (audit)
                        {
                            if (audit_Account_Guide)
                            {
                                if (audit_Account_State)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_State'", out audit_action);
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    if (df_Account_State.ToString() == "0")
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.Account_State.ToString() == "0")
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    audit_log.log_new_value = Account_State.ToString();
                                    audit_log.log_user_id = auditUserId;
                                    audit_log.log_rec_id = (System.Int64)recordId;
                                    audit_log.log_time = System.DateTime.Now;
                                    audit_logs.Add(audit_log);
                                }
                            }
                        }

                    }
                    // With no changed column there is nothing to update: nothing is queued,
                    // oldData is left as it is, and the call still counts as a success.
                    if (conditionsString == "")
                        return true;
                    queryString += conditionsString;
                    // Drops the comma left by the last SET pair, so "Account_Name=N'x'," ends as
                    // "Account_Name=N'x'".
                    if (queryString[queryString.Length - 1] == ',')
                        queryString = queryString.Substring(0, queryString.Length - 1);
                    string conditionString = " WHERE ";

                    // The key comes from the snapshot. " WHERE Account_ID='5' AND " is then cut by
                    // five characters to " WHERE Account_ID='5'", giving for example "UPDATE
                    // [Account_Guide] SET Account_Name=N'x' WHERE Account_ID='5'".
                    conditionString += "Account_ID='" + oldData.Account_ID.ToString() + "' AND ";

                    conditionString = conditionString.Substring(0, conditionString.Length - 5);
                    queryString += conditionString;

                    // The UPDATE and its parameter list are added together, keeping the two lists
                    // paired by index. The replication and audit commands come after them in the
                    // list.
                    transactions.Add(queryString);
                    parameters.Add(outerParameters);
                    // Once queued, the current values become the new snapshot, so a later call's
                    // WHERE clause uses the updated ID and its audit Insert or Update choice
                    // compares against these values.
                    oldData.Account_ID = this.Account_ID;
                    oldData.Account_Symbol = this.Account_Symbol;
                    oldData.Account_Name = this.Account_Name;
                    oldData.Account_Description = this.Account_Description;
                    oldData.Account_Parent = this.Account_Parent;
                    oldData.Account_Current_Amount = this.Account_Current_Amount;
                    oldData.Account_Status = this.Account_Status;
                    oldData.Account_Type = this.Account_Type;
                    oldData.Account_Entity = this.Account_Entity;
                    oldData.Account_Date = this.Account_Date;
                    oldData.Account_State = this.Account_State;
                    ResetChangesFlags();

                    // Replication runs only when both the outer ClsValdaren_db1 switch and this
                    // class's own replicationActive are true.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                        {
                            // The overload is chosen by whether there are extra parameters to
                            // pass; since outerParameters is empty here, the first call is the one
                            // that runs.
                            if (outerParameters.Count == 0)
                                ClsValdaren_db1.ReplicateSqlCommands
                                (
                                queryString,
                                ref transactions,
                                ref parameters
                                );
                            else
                                ClsValdaren_db1.ReplicateSqlCommands
                                (
                                queryString,
                                outerParameters,
                                ref transactions,
                                ref parameters
                                );
                        }
                    // Each collected audit log appends its own SQL to the same transactions and
                    // parameters lists, after the UPDATE and any replication commands.
                    foreach (ClsAudit_logs log in audit_logs)
                    {
                        // Lets the Windows Forms message loop process pending messages between log
                        // entries.
                        System.Windows.Forms.Application.DoEvents();
                        log.AddSqlCommands(
                             ref transactions,
                             ref parameters
                            );
                    }
                    // True means commands were appended; running them is left to whoever owns the
                    // transactions list.
                    return true;
                }
                catch (Exception ex)
                {
                    // Same error handling as the readers: a message box in debugMode, a rethrow in
                    // debugExceptionsMode, and otherwise a false return. Commands appended before
                    // the error stay in the caller's lists.
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                return false;
            }
        }
        public partial class ClsAccount_Notes
        {
            /// <summary>
            /// Backing values of the Account_Notes columns; the public properties below read and
            /// write them.
            /// </summary>
            private long df_An_ID;
            private long df_An_Note_ID;
            private long df_An_Account_ID;
            private double? df_An_Amount;
            /// <summary>
            /// Default SELECT over Account_Notes with no WHERE; it can be replaced through
            /// BasicQueryString.
            /// </summary>
            private string basicQueryString = "SELECT * FROM [Account_Notes]";

            /// <summary>
            /// Condition strings, each passed to sqlEngine.DataExists by DependanciesExist to test
            /// whether other data refers to this record.
            /// </summary>
            public System.Collections.ArrayList relationshipChecks = new System.Collections.ArrayList();



            /// <summary>
            /// Set to true by the matching property setters.
            /// </summary>
            private bool An_ID_changed = false;
            private bool An_Note_ID_changed = false;
            private bool An_Account_ID_changed = false;
            private bool An_Amount_changed = false;

            /// <summary>
            /// Per-column audit switches for Account_Notes; they all start false.
            /// </summary>
            private bool audit_An_ID = false;
            private bool audit_An_Note_ID = false;
            private bool audit_An_Account_ID = false;
            private bool audit_An_Amount = false;


            /// <summary>
            /// For this class the setters write the same value here as into the df_ field, so the
            /// snapshot follows every assignment.
            /// </summary>
            private OldData oldData = new OldData();

            /// <summary>
            /// Leaves every field at its default and every flag false.
            /// </summary>
            public ClsAccount_Notes()
            {
            }

            /// <summary>
            /// Goes through the An_ID setter, so the new object has df_An_ID and oldData.An_ID
            /// equal to the given key and An_ID_changed set to true.
            /// </summary>
            public ClsAccount_Notes(long An_ID)
            {
                this.An_ID = An_ID;
            }



            /// <summary>
            /// Runs each condition in relationshipChecks in order and stops at the first one that
            /// finds data. It returns false only when DataExists fails or an error is caught;
            /// otherwise it returns true, and dependancyExists carries the answer.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                // Starts as true so that a false return still leaves the caller assuming a
                // dependency. With an empty relationshipChecks list the loop never runs, and the
                // method returns true with this value unchanged.
                dependancyExists = true;

                try
                {

                    foreach (string condition in relationshipChecks)
                    {
                        // A failed DataExists call ends the scan at once with false;
                        // dependancyExists then holds whatever that call set.
                        if (!sqlEngine.DataExists(condition, out dependancyExists))
                        {
                            return false;
                        }
                        // The first condition that finds data is enough; the remaining checks are
                        // skipped.
                        if (dependancyExists)
                        {
                            return true;
                        }
                    }
                    // Every condition ran without finding data, so dependancyExists holds the
                    // false from the last check.
                    return true;

                }
                catch (Exception ex)
                {
                    // A message box in debugMode, a rethrow in debugExceptionsMode, and otherwise
                    // a false return.
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);

                    if (debugExceptionsMode)
                        throw ex;
                }


                return false;


            }

            /// <summary>
            /// Returns the table name rather than any field values.
            /// </summary>
            public override string ToString()
            {

                return "Account_Notes";
            }



            /// <summary>
            /// Plain read and write access to the stored SELECT text, with no checking of the
            /// value.
            /// </summary>
            public string BasicQueryString
            {
                set
                {
                    this.basicQueryString = value;
                }
                get
                {
                    return this.basicQueryString;
                }
            }

            /// <summary>
            /// The setter stores the key, mirrors it into oldData and marks it changed; the getter
            /// only reads df_An_ID.
            /// </summary>
            public long An_ID
            {
                get
                {
                    return this.df_An_ID;
                }
                set
                {
                    this.df_An_ID = value;
                    // Because the snapshot is updated by the setter too, oldData.An_ID always
                    // equals An_ID after any assignment through this property.
                    this.oldData.An_ID = value;
                    An_ID_changed = true;
                }
            }
            /// <summary>
            /// Same pattern as An_ID: the value is written to both df_An_Note_ID and oldData, and
            /// An_Note_ID_changed is set.
            /// </summary>
            public long An_Note_ID
            {
                get
                {
                    return this.df_An_Note_ID;
                }
                set
                {
                    this.df_An_Note_ID = value;
                    this.oldData.An_Note_ID = value;
                    An_Note_ID_changed = true;
                }
            }
            /// <summary>
            /// Same pattern as An_ID for the account key: df_ field, snapshot and changed flag are
            /// all set together.
            /// </summary>
            public long An_Account_ID
            {
                get
                {
                    return this.df_An_Account_ID;
                }
                set
                {
                    this.df_An_Account_ID = value;
                    this.oldData.An_Account_ID = value;
                    An_Account_ID_changed = true;
                }
            }
        }
    }
}
