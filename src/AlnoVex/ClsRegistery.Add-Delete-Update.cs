/*
 * Turns the in-memory state of one Registery row into SQL INSERT, UPDATE and DELETE statements.
 * Update and Delete run their statement at once through sqlEngine, while AddSqlCommands,
 * UpdateSqlCommands and DeleteSqlCommands append it to caller-owned transactions and parameters
 * lists for later execution. Inserts and updates include just the columns whose _changed flags are
 * set, with values written into the SQL text as N'...' literals, strings escaped by SqlText, and
 * rows are located by a Table_Name value. For each column whose audit flags are on, a
 * ClsAudit_logs entry is prepared before the data statement and is written or queued after that
 * statement and its replication step. After an insert or update the values are copied into oldData
 * and the change flags are cleared, so the next update skips unchanged columns and compares
 * against the saved values when picking an audit action type.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using AlnoVex;

namespace AlnoVex
{
	public static partial class ClsValdaren_db1
    {
        public partial class ClsRegistery
        {




            //replication boolean variable
            public static bool replicationActive = true;

            //audit boolean variables
            // يقوم باحتفاظ بعمليات وتوقيت الاضافة والتعديل والحذف لصورة من الجدول على جدول في نفس القاعدة اسمه Audit_Logs
            //جدول لنفس الجدول فيه الأعمدة Audit_Logs و كذلك معلومات عن العمليات التي تتم على كل عمود في جدول الـ Audit_Actions يمكن استخدام جدول
            public static bool audit_Registery = true;


            /*old data structure*/
            private class OldData
            {
                /// <summary>
                /// Snapshot of the row as last written by AddSqlCommands, Update or
                /// UpdateSqlCommands. Update and UpdateSqlCommands read it to choose between an
                /// Insert and an Update audit type for a column.
                /// </summary>
                public string Table_Name;
                public string Current_PK;
                /// <summary>
                /// Nullable, so a snapshot of a missing value is null, and null.ToString() on a
                /// long? yields an empty string rather than "0". That matters to the "0"
                /// comparisons in the update methods.
                /// </summary>
                public long? Current_End = null;
                public long? Next_End = null;
                public long? Next_Start = null;
            }
            /*recordset function*/
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {

                /*properties section names fields*/
                string sql = "INSERT INTO [Registery] (";
                // Grows in parallel with columns: the n-th literal appended here belongs to the
                // n-th column name appended there, so both must be extended in the same branch.
                string values = "VALUES (";
                // Comma-terminated list of the changed columns. It stays empty when no flag is
                // set, which is the signal for the early return before any statement is built.
                string columns = "";
                // Parameter list stored next to the statement in parameters. Values in this method
                // are written into the SQL text as literals, so the list handed on carries no
                // entries.
                ArrayList Parameters = new ArrayList();

                /*properties section values fields*/

                //audit fields
                ClsAudit_actions auditAction;
                ClsAudit_logs auditLog;
                // Audit entries are gathered here while the columns are scanned and are turned
                // into commands only after the INSERT and its replication commands have been
                // appended, so they follow the row change in the transaction list.
                ArrayList auditLogs = new ArrayList();

                // Any exception thrown while building the statement, looking up audit actions or
                // queuing commands is handled by the catch at the end of this method.
                try
                {
                    // A column takes part only when its _changed flag is set. Columns left out of
                    // the INSERT receive whatever the table defines for them, a default or NULL.
                    if (Table_Name_changed)
                    {
                        columns += "Table_Name,";
                        // SqlText doubles single quotes and the N prefix makes a Unicode literal.
                        // A Table_Name of it's becomes N'it''s', with the trailing comma trimmed
                        // later.
                        values += "N'" + SqlText(Table_Name) + "',";

                        /*section to save actions*/
                        if (Table_Name_changed)
                        {

                            // Three flags must all be true for a column to be audited: the shared
                            // audit switch, audit_Registery for this table and the per-column
                            // flag.
                            if (audit == true)
                            {

                                if (audit_Registery == true)
                                {

                                    if (audit_Table_Name == true)
                                    {

                                        auditAction = new ClsAudit_actions();
                                        // Looks up the audit action defined for this table and
                                        // column; its act_key is what ties the log entry to that
                                        // definition.
                                        auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Table_Name'", out auditAction);

                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = auditAction.act_key;
                                        // An inserted row has no previous value, so the type is
                                        // fixed to Insert and no old value is recorded.
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = Table_Name.ToString();
                                        auditLog.log_user_id = auditUserId;

                                        // DateTime.Now is local time taken while the command is
                                        // being built, not when the caller later executes the
                                        // transaction.
                                        auditLog.log_time = DateTime.Now;
                                        auditLogs.Add(auditLog);

                                    }
                                }
                            }

                        }

                    }
                    // Same pattern as Table_Name: the column joins the INSERT and, when audited,
                    // adds an Insert log entry.
                    if (Current_PK_changed)
                    {
                        columns += "Current_PK,";
                        // Escaped through SqlText like Table_Name; a null Current_PK becomes an
                        // empty literal N''.
                        values += "N'" + SqlText(Current_PK) + "',";

                        /*section to save actions*/
                        if (Current_PK_changed)
                        {

                            if (audit == true)
                            {

                                if (audit_Registery == true)
                                {

                                    if (audit_Current_PK == true)
                                    {

                                        auditAction = new ClsAudit_actions();
                                        auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Current_PK'", out auditAction);

                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = auditAction.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = Current_PK.ToString();
                                        auditLog.log_user_id = auditUserId;

                                        auditLog.log_time = DateTime.Now;
                                        auditLogs.Add(auditLog);

                                    }
                                }
                            }

                        }

                    }
                    if (Current_End_changed)
                    {
                        columns += "Current_End,";
                        // Numbers are also written as quoted N literals. Current_End of 42 gives
                        // N'42', and because it is a long?, a null value gives N'' instead of
                        // NULL.
                        values += "N'" + Current_End.ToString() + "',";

                        /*section to save actions*/
                        if (Current_End_changed)
                        {

                            if (audit == true)
                            {

                                if (audit_Registery == true)
                                {

                                    if (audit_Current_End == true)
                                    {

                                        auditAction = new ClsAudit_actions();
                                        auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Current_End'", out auditAction);

                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = auditAction.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = Current_End.ToString();
                                        auditLog.log_user_id = auditUserId;

                                        auditLog.log_time = DateTime.Now;
                                        auditLogs.Add(auditLog);

                                    }
                                }
                            }

                        }

                    }
                    if (Next_End_changed)
                    {
                        columns += "Next_End,";
                        // Same conversion as Current_End: 7 becomes N'7', null becomes N''.
                        values += "N'" + Next_End.ToString() + "',";

                        /*section to save actions*/
                        if (Next_End_changed)
                        {

                            if (audit == true)
                            {

                                if (audit_Registery == true)
                                {

                                    if (audit_Next_End == true)
                                    {

                                        auditAction = new ClsAudit_actions();
                                        auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Next_End'", out auditAction);

                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = auditAction.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = Next_End.ToString();
                                        auditLog.log_user_id = auditUserId;

                                        auditLog.log_time = DateTime.Now;
                                        auditLogs.Add(auditLog);

                                    }
                                }
                            }

                        }

                    }
                    if (Next_Start_changed)
                    {
                        columns += "Next_Start,";
                        // Same conversion as Current_End: the nullable value is rendered through
                        // ToString inside N'...'.
                        values += "N'" + Next_Start.ToString() + "',";

                        /*section to save actions*/
                        if (Next_Start_changed)
                        {

                            if (audit == true)
                            {

                                if (audit_Registery == true)
                                {

                                    if (audit_Next_Start == true)
                                    {

                                        auditAction = new ClsAudit_actions();
                                        auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Next_Start'", out auditAction);

                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = auditAction.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = Next_Start.ToString();
                                        auditLog.log_user_id = auditUserId;

                                        auditLog.log_time = DateTime.Now;
                                        auditLogs.Add(auditLog);

                                    }
                                }
                            }

                        }

                    }

                    /*no insertion is done if no columns are changed*/
                    if (columns == "") return true;

                     //combine sql query
                    columns = columns.Substring(0, columns.Length - 1);//remove last comma

                    // Both lists end in a comma after the loop above; trimming one character from
                    // each closes them cleanly. Columns "Table_Name,Current_End," becomes
                    // "Table_Name,Current_End".
                    values = values.Substring(0, values.Length - 1);//remove last comma

                     // With those two columns the statement is INSERT INTO [Registery]
                     // (Table_Name,Current_End) VALUES (N'T',N'5').
                     sql = sql + columns + ") " + values + ")";

                    // transactions and parameters are read in lockstep by index, so adding a
                    // statement here without a matching entry in parameters would shift every
                    // later pairing.
                    transactions.Add(sql);
                    // The parameter list is added even though it is empty, to keep the two lists
                    // the same length.
                    parameters.Add(Parameters);

                    // The snapshot is taken when the command is queued, not when the caller
                    // executes it, so the next update compares against these values even if the
                    // transaction is never run.
                    oldData.Table_Name = Table_Name;
                    oldData.Current_PK = Current_PK;
                    oldData.Current_End = Current_End;
                    oldData.Next_End = Next_End;
                    oldData.Next_Start = Next_Start;

                    /*reset data flags*/
                            ResetChangesFlags();

                    //replication
                    if (ClsValdaren_db1.replicationActive && replicationActive)
                    if (Parameters.Count == 0)
                        ReplicateSqlCommands(sql, ref transactions, ref parameters);
                    else
                        ReplicateSqlCommands(sql, Parameters, ref transactions, ref parameters);


                    /*process auditing*/
                    foreach (ClsAudit_logs auditLog2 in auditLogs)
                    {
                        // Each queued log appends its own insert command after the row insert and
                        // its replication commands, so the audit records land in the same
                        // transaction list.
                        auditLog2.AddSqlCommands(ref transactions, ref parameters);
                    }

                    /*return true on success*/
                    return true;
                }
                catch (Exception ex)
                {
                    /*display erorr message*/
                    if (debugMode)
                        MessageBox.Show(ex.Message);

                        // With debugExceptionsMode set the exception reaches the caller; otherwise
                        // the method reports failure by returning false. The message box under
                        // debugMode is shown first in either case.
                        if (debugExceptionsMode)
                            throw ex;
                        else
                    /*return false on failed query*/
                        return false;
                }



            }

            /// <summary>
            /// Runs the DELETE at once through sqlEngine and then writes the audit entries
            /// directly, unlike DeleteSqlCommands, which only queues them.
            /// </summary>
            public bool Delete()
            {


                //auidt fields
                ClsAudit_actions auditAction;
                ClsAudit_logs auditLog;
                // recId is never changed in this method, so every Delete log entry carries 0 as
                // its record id.
                long recId = 0;
                // Entries are built before the DELETE runs but written only after it succeeds.
                ArrayList auditLogs = new ArrayList();

                /*Table_Name auditing*/
                if (audit == true)
                {

                    // Delete entries are built for every audited column regardless of change
                    // flags, since the whole row is removed.
                    if (audit_Registery == true)
                    {

                        if (audit_Table_Name == true)
                        {

                            auditAction = new ClsAudit_actions();
                            // These lookups run before the try block below, so an exception here
                            // is not handled by its catch and reaches the caller directly.
                            auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Table_Name'", out auditAction);

                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            // A deletion records the Delete type with an empty new value; the
                            // value that was removed is not stored in the entry.
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = DateTime.Now;
                            auditLog.log_rec_id = recId;
                            auditLogs.Add(auditLog);

                        }

                    }

                }

                /*Current_PK auditing*/
                if (audit == true)
                {

                    if (audit_Registery == true)
                    {

                        if (audit_Current_PK == true)
                        {

                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Current_PK'", out auditAction);

                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = DateTime.Now;
                            auditLog.log_rec_id = recId;
                            auditLogs.Add(auditLog);

                        }

                    }

                }

                /*Current_End auditing*/
                if (audit == true)
                {

                    if (audit_Registery == true)
                    {

                        if (audit_Current_End == true)
                        {

                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Current_End'", out auditAction);

                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = DateTime.Now;
                            auditLog.log_rec_id = recId;
                            auditLogs.Add(auditLog);

                        }

                    }

                }

                /*Next_End auditing*/
                if (audit == true)
                {

                    if (audit_Registery == true)
                    {

                        if (audit_Next_End == true)
                        {

                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Next_End'", out auditAction);

                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = DateTime.Now;
                            auditLog.log_rec_id = recId;
                            auditLogs.Add(auditLog);

                        }

                    }

                }

                /*Next_Start auditing*/
                if (audit == true)
                {

                    if (audit_Registery == true)
                    {

                        if (audit_Next_Start == true)
                        {

                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Next_Start'", out auditAction);

                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = DateTime.Now;
                            auditLog.log_rec_id = recId;
                            auditLogs.Add(auditLog);

                        }

                    }

                }

                /*updating location*/
                string sql = "DELETE FROM [Registery] WHERE " + "Table_Name=N'" + SqlText(Table_Name) + "' AND ";
                // Drops the trailing " AND " (five characters) that the key loop pattern leaves
                // behind. "...Table_Name=N'T' AND " becomes "...Table_Name=N'T'", so the table name
                // is the only key in the WHERE clause.
                sql = sql.Substring(0, sql.Length - 5);

                // Covers running the statement, replication and writing the audit entries; a
                // failure at any of these steps ends in the catch below.
                try
                {
						
                    //throw exception if query failed
                    if (!sqlEngine.NonQueryCommand(sql))
                        throw new Exception("Error in Delete function");

                    /*reset data flags*/
                    ResetChangesFlags();

                    //replication
                    if (ClsValdaren_db1.replicationActive && replicationActive)
                        Replicate(sql);


                    /*process auditing*/
                    foreach (ClsAudit_logs pendingLog in auditLogs)
                    {
                        // Processes pending Windows messages between audit writes, which keeps the
                        // UI responsive but also lets other UI event handlers run before the loop
                        // ends.
                        Application.DoEvents();
                        // Add writes the entry straight away. If the DELETE failed, the exception
                        // above has already skipped this loop, so no entry is written.
                        pendingLog.Add();
                    }

                    /*return true*/
                    return true;
                }
                catch (Exception ex)
                {
                    /*display erorr message*/
                    if (debugMode)
                        MessageBox.Show(ex.Message);

                        // As in AddSqlCommands, debugExceptionsMode decides between rethrowing and
                        // returning false.
                        if (debugExceptionsMode)
                            throw ex;
                        else
                    /*return false*/
                    return false;
                }
            }

            /// <summary>
            /// Queues the DELETE instead of running it. Nothing touches the database here apart
            /// from the audit action lookups, and the change flags are left as they are.
            /// </summary>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {


                //auidt fields
                ClsAudit_actions auditAction;
                // Built the same way as in Delete: one Delete entry per audited column, each with
                // record id 0 and an empty new value.
                ClsAudit_logs auditLog;
                long recId = 0;
                // Gathered first, then turned into commands after the DELETE and its replication
                // commands so they follow it in the transaction list.
                ArrayList auditLogs = new ArrayList();

                /*Table_Name auditing*/
                if (audit == true)
                {

                    // Column change flags are not consulted; the table and column audit switches
                    // alone decide which entries are built.
                    if (audit_Registery == true)
                    {

                        if (audit_Table_Name == true)
                        {

                            auditAction = new ClsAudit_actions();
                            // Runs as a query while the commands are being built, so building the
                            // queue still reads the audit action definitions from the database.
                            auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Table_Name'", out auditAction);

                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = DateTime.Now;
                            auditLog.log_rec_id = recId;
                            auditLogs.Add(auditLog);

                        }

                    }

                }

                /*Current_PK auditing*/
                if (audit == true)
                {

                    if (audit_Registery == true)
                    {

                        if (audit_Current_PK == true)
                        {

                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Current_PK'", out auditAction);

                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = DateTime.Now;
                            auditLog.log_rec_id = recId;
                            auditLogs.Add(auditLog);

                        }

                    }

                }

                /*Current_End auditing*/
                if (audit == true)
                {

                    if (audit_Registery == true)
                    {

                        if (audit_Current_End == true)
                        {

                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Current_End'", out auditAction);

                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = DateTime.Now;
                            auditLog.log_rec_id = recId;
                            auditLogs.Add(auditLog);

                        }

                    }

                }

                /*Next_End auditing*/
                if (audit == true)
                {

                    if (audit_Registery == true)
                    {

                        if (audit_Next_End == true)
                        {

                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Next_End'", out auditAction);

                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = DateTime.Now;
                            auditLog.log_rec_id = recId;
                            auditLogs.Add(auditLog);

                        }

                    }

                }

                /*Next_Start auditing*/
                if (audit == true)
                {

                    if (audit_Registery == true)
                    {

                        if (audit_Next_Start == true)
                        {

                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Next_Start'", out auditAction);

                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = auditAction.act_key;
                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            auditLog.log_user_id = auditUserId;
                            auditLog.log_new_value = "";
                            auditLog.log_time = DateTime.Now;
                            auditLog.log_rec_id = recId;
                            auditLogs.Add(auditLog);

                        }

                    }

                }

                /*updating location*/
                string sql = "DELETE FROM [Registery] WHERE " + "Table_Name=N'" + SqlText(Table_Name) + "' AND ";
                // Same trim as in Delete, leaving Table_Name as the sole condition of the WHERE
                // clause.
                sql = sql.Substring(0, sql.Length - 5);

                // Everything below only appends to the caller's lists, so a failure here comes
                // from replication or from the audit entries building their commands.
                try
                {
                    // The statement goes onto the caller's list; it runs only when the caller
                    // executes the transactions.
                    transactions.Add(sql);
                    // An empty parameter list keeps parameters aligned index for index with
                    // transactions.
                    parameters.Add(new ArrayList());


                    // DELETE text carries its values inline, so the parameterless replication
                    // overload is the one used here.
                    if (ClsValdaren_db1.replicationActive == true && replicationActive == true)
                        ReplicateSqlCommands(sql, ref transactions, ref parameters);


                    /*process auditing*/
                    foreach (ClsAudit_logs auditLog2 in auditLogs)
                    {
                        // Audit commands follow the DELETE and its replication commands in the
                        // list.
                        auditLog2.AddSqlCommands(ref transactions, ref parameters);
                    }

                    /*return true*/
                    return true;
                }
                catch (Exception ex)
                {
                    /*display erorr message*/
                    if (debugMode)
                        MessageBox.Show(ex.Message);

                        // Same debug handling as the other methods: rethrow under
                        // debugExceptionsMode, false otherwise.
                        if (debugExceptionsMode)
                            throw ex;
                        else
                    /*return false*/
                    return false;
                }
                }

            /// <summary>
            /// Builds and runs the UPDATE at once through sqlEngine, then refreshes oldData, clears
            /// the change flags, replicates and writes the audit entries in that order.
            /// </summary>
            public bool Update()
            {

                /*properties section names fields*/
                string sql = "UPDATE [Registery] SET ";
                // Collects col=N'value', pairs for the changed columns only; an empty string after
                // the scan means there is nothing to update.
                string values = "";
                ArrayList Parameters = new ArrayList();

                //auidt fields
                ClsAudit_actions auditAction;
                ClsAudit_logs auditLog;
                // recId stays 0, so every log entry written by this method carries 0 as its record
                // id.
                long recId = 0;
                ArrayList auditLogs = new ArrayList();

                 


                /*properties section values fields*/
                try
                {
               
                    // As with inserts, an unchanged column is left out of the SET clause and keeps
                    // its stored value.
                    if (Table_Name_changed)
                    {
                        // The SET value comes from df_Table_Name, escaped by SqlText.
                        values += "Table_Name=N'" + SqlText(df_Table_Name) + "',";

                        /*Table_Name auditing*/
                        if (audit == true)
                        {

                            if (audit_Registery == true)
                            {

                                if (audit_Table_Name == true)
                                {

                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Table_Name'", out auditAction);

                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;

                                    // The audit type depends on the new and saved values. A df
                                    // value of "" gives Delete. If df is "X" and oldData holds "",
                                    // the type is Insert. If df is "X" and oldData holds "Y", the
                                    // type is Update.
                                    if (df_Table_Name.ToString() == "")
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        // oldData holds the value from the last insert or update
                                        // made through this object, not a value read back from the
                                        // table.
                                        if (oldData.Table_Name.ToString() == "")
                                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    // The logged new value is read from Table_Name, while the SET
                                    // clause above used df_Table_Name.
                                    auditLog.log_new_value = Table_Name.ToString();
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = recId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);

                                }

                        }

                    }

                    }
                    if (Current_PK_changed)
                    {
                        // Same pattern as Table_Name, with the SET value taken from df_Current_PK.
                        values += "Current_PK=N'" + SqlText(df_Current_PK) + "',";

                        /*Current_PK auditing*/
                        if (audit == true)
                        {

                            if (audit_Registery == true)
                            {

                                if (audit_Current_PK == true)
                                {

                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Current_PK'", out auditAction);

                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;

                                    if (df_Current_PK.ToString() == "")
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        // An empty saved Current_PK marks the change as an Insert;
                                        // any other saved text makes it an Update.
                                        if (oldData.Current_PK.ToString() == "")
                                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    auditLog.log_new_value = Current_PK.ToString();
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = recId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);

                                }

                        }

                    }

                    }
                    if (Current_End_changed)
                    {
                        // The numeric value goes into the SET clause as a quoted N literal, so 5
                        // becomes Current_End=N'5',.
                        values += "Current_End=N'" + df_Current_End.ToString() + "',";

                        /*Current_End auditing*/
                        if (audit == true)
                        {

                            if (audit_Registery == true)
                            {

                                if (audit_Current_End == true)
                                {

                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Current_End'", out auditAction);

                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;

                                    // For numeric columns 0 stands for a cleared value. A new
                                    // value of 0 gives Delete. A saved 0 with a new 7 gives
                                    // Insert. A saved 3 with a new 7 gives Update.
                                    if (df_Current_End.ToString() == "0")
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        // A null snapshot renders as "", not "0", so a change from
                                        // null to 7 is recorded as Update rather than Insert.
                                        if (oldData.Current_End.ToString() == "0")
                                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    // The logged value is read from Current_End, while the SET
                                    // clause used df_Current_End.
                                    auditLog.log_new_value = Current_End.ToString();
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = recId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);

                                }

                        }

                    }

                    }
                    if (Next_End_changed)
                    {
                        // Same numeric handling as Current_End, taking the SET value from
                        // df_Next_End.
                        values += "Next_End=N'" + df_Next_End.ToString() + "',";

                        /*Next_End auditing*/
                        if (audit == true)
                        {

                            if (audit_Registery == true)
                            {

                                if (audit_Next_End == true)
                                {

                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Next_End'", out auditAction);

                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;

                                    // A new Next_End of 0 records a Delete; the saved value is not
                                    // consulted in that case.
                                    if (df_Next_End.ToString() == "0")
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        // Only a saved value of exactly 0 gives Insert. A null
                                        // snapshot renders as "" and falls through to Update.
                                        if (oldData.Next_End.ToString() == "0")
                                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    auditLog.log_new_value = Next_End.ToString();
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = recId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);

                                }

                        }

                    }

                    }
                    if (Next_Start_changed)
                    {
                        // Same numeric handling as Current_End, taking the SET value from
                        // df_Next_Start.
                        values += "Next_Start=N'" + df_Next_Start.ToString() + "',";

                        /*Next_Start auditing*/
                        if (audit == true)
                        {

                            if (audit_Registery == true)
                            {

                                if (audit_Next_Start == true)
                                {

                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Next_Start'", out auditAction);

                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;

                                    // The same 0-means-cleared rule applies to Next_Start: 0 gives
                                    // Delete, and otherwise a saved 0 gives Insert and anything
                                    // else gives Update.
                                    if (df_Next_Start.ToString() == "0")
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.Next_Start.ToString() == "0")
                                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    auditLog.log_new_value = Next_Start.ToString();
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = recId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);

                                }

                        }

                    }

                    }

                    /*no updation is done if no properties are changed*/
                    if (values == "")
                        return true;

                    //combine sql query
                    sql = sql + values;

                    /*remove last comma if update caused by changed property*/
                    if (sql[sql.Length-1] == ',')
                            sql = sql.Substring(0, sql.Length - 1);
    

                    /*updating location*/
                    string where = " WHERE ";

                    //compose where clause for table
                    where += "Table_Name=N'" + SqlText(df_Table_Name) + "' AND ";
   
                    where = where.Substring(0, where.Length - 5);

  
                    // Result: UPDATE [Registery] SET col=N'v',... WHERE Table_Name=N'x'.
                    sql +=   where;

                    // The overload is chosen by whether any parameters were collected; this method
                    // writes its values inline, so the parameterless call is the one reached.
                    if (Parameters.Count == 0)
                    {
                        // A false result from NonQueryCommand is turned into an exception so the
                        // catch below handles it like any other failure.
                        if (!sqlEngine.NonQueryCommand(sql))
                            throw new Exception("Error in Update function");
                    }
                    else
                    {
                        // This overload passes the collected parameters along with the SQL text.
                        if (!sqlEngine.NonQueryCommand(sql, Parameters))
                            throw new Exception("Error in Update function");
                    }

                    // Reached only after the UPDATE succeeded, so the next audit comparisons start
                    // from the values just written.
                    oldData.Table_Name = Table_Name;
                    oldData.Current_PK = Current_PK;
                    oldData.Current_End = Current_End;
                    oldData.Next_End = Next_End;
                    oldData.Next_Start = Next_Start;

                    /*reset data flags*/
                    ResetChangesFlags();

                    //replication
                    if (ClsValdaren_db1.replicationActive == true && replicationActive == true)
                        if (Parameters.Count == 0)
                            Replicate(sql);
                        else
                            Replicate(sql, Parameters);
            

                    /*process auditing*/
                    foreach (ClsAudit_logs pendingLog in auditLogs)
                    {
                        // Pending Windows messages are processed between audit writes, so other UI
                        // handlers may run before all entries are stored.
                        Application.DoEvents();
                        // Each entry is inserted directly, after the UPDATE and its replication.
                        pendingLog.Add();
                    }
                    /*return true*/
                    return true;
                }
                catch (Exception ex)
                {
                    /*display erorr message*/
                    if (debugMode)
                        MessageBox.Show(ex.Message);

                        // Failures from the lookups, the UPDATE, replication or the audit writes
                        // all arrive here and are rethrown or reported as false.
                        if (debugExceptionsMode)
                            throw ex;
                        else
                    /*return false*/
                    return false;
            }
                }
            /// <summary>
            /// Builds the same UPDATE as Update but appends it to the caller's lists instead of
            /// running it, and queues the audit entries the same way.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {

                /*properties section names fields*/
                string sql = "UPDATE [Registery] SET ";
                // Collects col=N'value', pairs for changed columns; if it is still empty after the
                // scan the method returns true and appends nothing.
                string values = "";
                ArrayList Parameters = new ArrayList();

                //auidt fields
                ClsAudit_actions auditAction;
                ClsAudit_logs auditLog;
                // recId stays 0 for all entries queued by this method.
                long recId = 0;
                ArrayList auditLogs = new ArrayList();

                 


                /*properties section values fields*/
                try
                {
               
                    if (Table_Name_changed)
                    {
                        // The SET value comes from df_Table_Name, the same source Update uses.
                        values += "Table_Name=N'" + SqlText(df_Table_Name) + "',";

                        /*Table_Name auditing*/
                        if (audit == true)
                        {

                            if (audit_Registery == true)
                            {

                                if (audit_Table_Name == true)
                                {

                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Table_Name'", out auditAction);

                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;

                                    // The audit type follows the same rules as in Update: an empty
                                    // df value gives Delete, an empty saved value gives Insert,
                                    // and anything else gives Update.
                                    if (df_Table_Name.ToString() == "")
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.Table_Name.ToString() == "")
                                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    // The logged value comes from Table_Name, not from
                                    // df_Table_Name.
                                    auditLog.log_new_value = Table_Name.ToString();
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = recId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);

                                }

                        }

                    }

                    }
                    if (Current_PK_changed)
                    {
                        // Escaped through SqlText, so a quote inside Current_PK is doubled before
                        // it goes into the literal.
                        values += "Current_PK=N'" + SqlText(df_Current_PK) + "',";

                        /*Current_PK auditing*/
                        if (audit == true)
                        {

                            if (audit_Registery == true)
                            {

                                if (audit_Current_PK == true)
                                {

                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Current_PK'", out auditAction);

                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;

                                    if (df_Current_PK.ToString() == "")
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        // The saved Current_PK decides between Insert and Update,
                                        // just as in Update.
                                        if (oldData.Current_PK.ToString() == "")
                                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    auditLog.log_new_value = Current_PK.ToString();
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = recId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);

                                }

                        }

                    }

                    }
                    if (Current_End_changed)
                    {
                        // Rendered as a quoted N literal, so 12 becomes Current_End=N'12',.
                        values += "Current_End=N'" + df_Current_End.ToString() + "',";

                        /*Current_End auditing*/
                        if (audit == true)
                        {

                            if (audit_Registery == true)
                            {

                                if (audit_Current_End == true)
                                {

                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Current_End'", out auditAction);

                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;

                                    // Same 0-means-cleared rule as in Update: a new value of 0
                                    // records Delete.
                                    if (df_Current_End.ToString() == "0")
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        // A null snapshot renders as "" and yields Update, not
                                        // Insert.
                                        if (oldData.Current_End.ToString() == "0")
                                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    auditLog.log_new_value = Current_End.ToString();
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = recId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);

                                }

                        }

                    }

                    }
                    if (Next_End_changed)
                    {
                        // Same numeric handling as Current_End for Next_End.
                        values += "Next_End=N'" + df_Next_End.ToString() + "',";

                        /*Next_End auditing*/
                        if (audit == true)
                        {

                            if (audit_Registery == true)
                            {

                                if (audit_Next_End == true)
                                {

                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Next_End'", out auditAction);

                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;

                                    // A new Next_End of 0 records a Delete.
                                    if (df_Next_End.ToString() == "0")
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.Next_End.ToString() == "0")
                                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    auditLog.log_new_value = Next_End.ToString();
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = recId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);

                                }

                        }

                    }

                    }
                    if (Next_Start_changed)
                    {
                        // Same numeric handling as Current_End for Next_Start.
                        values += "Next_Start=N'" + df_Next_Start.ToString() + "',";

                        /*Next_Start auditing*/
                        if (audit == true)
                        {

                            if (audit_Registery == true)
                            {

                                if (audit_Next_Start == true)
                                {

                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='Registery' AND act_column_name='Next_Start'", out auditAction);

                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;

                                    // A new Next_Start of 0 records a Delete; otherwise the saved
                                    // value picks Insert or Update.
                                    if (df_Next_Start.ToString() == "0")
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.Next_Start.ToString() == "0")
                                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    auditLog.log_new_value = Next_Start.ToString();
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = recId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);

                                }

                        }

                    }

                    }

                    /*no updation is done if no properties are changed*/
                    if (values == "")
                        return true;

                    //combine sql query
                    sql = sql + values;

                    /*remove last comma if update caused by changed property*/
                    if (sql[sql.Length-1] == ',')
                            sql = sql.Substring(0, sql.Length - 1);
    

                    /*updating location*/
                    string where = " WHERE ";

                    //compose where clause for table
                    where += "Table_Name=N'" + SqlText(df_Table_Name) + "' AND ";
   
                    where = where.Substring(0, where.Length - 5);

  
                    // Produces UPDATE [Registery] SET col=N'v',... WHERE Table_Name=N'x', with x
                    // taken from df_Table_Name.
                    sql += where;

                    // Appended together with its parameter list so the two lists keep matching
                    // indexes.
                    transactions.Add(sql);
                    parameters.Add(Parameters);

                    // The snapshot is refreshed when the command is queued, so later audit
                    // comparisons use these values whether or not the caller goes on to execute
                    // the transaction.
                    oldData.Table_Name = Table_Name;
                    oldData.Current_PK = Current_PK;
                    oldData.Current_End = Current_End;
                    oldData.Next_End = Next_End;
                    oldData.Next_Start = Next_Start;

                    /*reset data flags*/
                    ResetChangesFlags();

                    //replication
                    if (ClsValdaren_db1.replicationActive == true && replicationActive == true)
                        if (Parameters.Count == 0)
                            ReplicateSqlCommands(sql, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(sql, Parameters, ref transactions, ref parameters);


                     // Audit commands are appended after the UPDATE and its replication commands.
                     foreach (ClsAudit_logs auditLog2 in auditLogs)
                    {
                        // Windows messages are processed between entries even though this loop
                        // only appends commands to the lists.
                        Application.DoEvents();
                        // Each log appends its own insert command and parameter list to the same
                        // transaction lists.
                        auditLog2.AddSqlCommands(ref transactions, ref parameters);
                    }

                     
                    /*return true*/
                    return true;
                }
                catch (Exception ex)
                {
                    /*display erorr message*/
                    if (debugMode)
                        MessageBox.Show(ex.Message);

                        // Same debug handling as the other methods: rethrow under
                        // debugExceptionsMode, otherwise return false.
                        if (debugExceptionsMode)
                            throw ex;
                        else
                    /*return false*/
                    return false;
                }

            }

            /*escape text for a quoted sql literal*/
            private static string SqlText(string value)
            {
                // Null becomes an empty string and each single quote is doubled, so it's becomes
                // it''s and stays inside the quoted literal it is placed in.
                return (value ?? "").Replace("'", "''");
            }


            /*class columns names*/
            public static class Column_Names
            {

                /// <summary>
                /// Returns the exact column name used in the SQL built above, so callers can name
                /// columns without repeating string literals.
                /// </summary>
                public static string Table_Name { get { return "Table_Name"; } }
                public static string Current_PK { get { return "Current_PK"; } }
                public static string Current_End { get { return "Current_End"; } }
                public static string Next_End { get { return "Next_End"; } }
                /// <summary>
                /// Same as the other members: the property name and the returned column text are
                /// identical.
                /// </summary>
                public static string Next_Start { get { return "Next_Start"; } }




            }


        }

    }

}
