/*
 * Loads rows of the lookup_titles and lookup_values tables into objects and builds the SQL an
 * edited lookup_titles object needs to be saved. Each object keeps its current field values next
 * to an oldData snapshot and a set of per-field changed flags. The loaders fill the fields, copy
 * them into oldData and clear the flags. UpdateSqlCommands turns the flagged fields into one
 * UPDATE statement that targets the snapshot key, then refreshes the snapshot and clears the
 * flags. It appends that UPDATE, any replication commands and audit log commands to
 * caller-supplied lists instead of running them. Methods report errors through a bool result,
 * showing a message box when debugMode is set and rethrowing when debugExceptionsMode is set.
 */
using AlnoVex;
using System;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        #region lookup_titles

        public partial class ClsLookup_titles
        {

            #region Column Name Declarations

            /// <summary>
            /// Column names of lookup_titles as read-only strings, so callers can build condition
            /// text without typing the names by hand.
            /// </summary>
            public static class Column_Names
            {
                public static string lut_id
                {
                    get
                    {
                        return "lut_id";
                    }
                }

                public static string lut_name
                {
                    get
                    {
                        return "lut_name";
                    }
                }

                public static string lut_desc
                {
                    get
                    {
                        return "lut_desc";
                    }
                }

                public static string lut_status
                {
                    get
                    {
                        return "lut_status";
                    }
                }
            }
            #endregion

            #region Replication
            /// <summary>
            /// Per-table replication switch. UpdateSqlCommands queues replication commands only
            /// when this flag and ClsValdaren_db1.replicationActive are both true.
            /// </summary>
            public static bool replicationActive = true;
            #endregion

            #region Audit
            /// <summary>
            /// Table-wide audit switch. An audit log is produced only when this flag, the instance
            /// audit flag and the column's own audit flag are all true.
            /// </summary>
            public static bool audit_lookup_titles = true;
            #endregion
            #region Old Data
            /// <summary>
            /// Snapshot of the last loaded or saved values. UpdateSqlCommands uses its lut_id in
            /// the WHERE clause and compares against its values to tell an insert from an update.
            /// The numeric fields start at 0 and the strings at null.
            /// </summary>
            private class OldData
            {
                public long lut_id = 0; // lut_id

                public string lut_name; // lut_name

                public string lut_desc; // lut_desc

                public int lut_status = 0; // lut_status

            }
            #endregion


            #region UpdateCommands Generator Functions

            /// <summary>
            /// Builds one UPDATE for the changed columns and appends it to transactions, with its
            /// parameter list appended to parameters at the same index. Returns true when nothing
            /// changed or the commands were queued. Returns false when an exception is caught and
            /// not rethrown.
            /// </summary>
            public bool UpdateSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
            {
                string sqlCommand = "UPDATE [lookup_titles] SET ";
                ClsAudit_actions action;
                ClsAudit_logs auditLog;
                // Audit logs are collected here first and only turned into commands after the
                // UPDATE and any replication commands are queued. This keeps them after those
                // commands in transactions.
                System.Collections.ArrayList additionalAuditing = new System.Collections.ArrayList();
                long recordId = 0;
                // The id is taken from the current value before oldData is refreshed, so every
                // audit log in this call records the same record id.
                recordId = df_lut_id;
                System.Data.SqlClient.SqlParameter param;
                // Holds the SqlParameter objects for the string columns. It is appended to
                // parameters even when empty, so parameters stays index-aligned with transactions.
                System.Collections.ArrayList parametersList = new System.Collections.ArrayList();

                try
                {
                    //lut_id
                    string valuesToBeUpdated = "";
                    // lut_id is written inline as a quoted literal rather than through a
                    // parameter. It therefore never adds an entry to parametersList.
                    if (lut_id_changed)
                    {
                        valuesToBeUpdated += "lut_id=N'" + df_lut_id.ToString() + "',";

                        // All three flags must be true. The table-wide flag and the instance flag
                        // can switch auditing off for every column at once.
                        if (audit && audit_lookup_titles

                            && audit_lut_id )
                        {
                            action = new ClsAudit_actions();

                            // Replaces action with the audit action record for this table and
                            // column. Its act_key links the log entry to that action.
                            action.GetRecord("act_table_name='lookup_titles' AND act_column_name='lut_id'", out action);

                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = action.act_key;
                            // Picks the log type from the new and old values. For example, new 0
                            // gives Delete; new 7 with old 0 gives Insert; new 7 with old 3 gives
                            // Update.
                            if (df_lut_id.ToString() == "0")
                                auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else if(oldData.lut_id.ToString()=="0")
                            {
                                auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            }
                            else
                                auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                            auditLog.log_new_value = lut_id.ToString();
                            auditLog.log_user_id = auditUserId;
                            auditLog.log_rec_id = recordId;
                            auditLog.log_time = System.DateTime.Now;
                            additionalAuditing.Add(auditLog);
                        }

                    }
                    //lut_name
                    if (lut_name_changed)
                    {
                        // The name goes through the @lut_name parameter. A null name is sent as an
                        // empty string.
                        valuesToBeUpdated += "lut_name=@lut_name,";
                        param = new System.Data.SqlClient.SqlParameter("@lut_name", df_lut_name ?? "");
                        parametersList.Add(param);

                        if (audit && audit_lookup_titles

                            && audit_lut_name )
                        {
                            action = new ClsAudit_actions();

                            action.GetRecord("act_table_name='lookup_titles' AND act_column_name='lut_name'", out action);

                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = action.act_key;
                            // Null and empty are treated alike. Clearing a name gives Delete;
                            // setting a name where the snapshot was null or empty gives Insert;
                            // anything else gives Update.
                            if ((df_lut_name ?? "") == "")
                                auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else if((oldData.lut_name ?? "")=="")
                            {
                                auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            }
                            else
                                auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                            // The logged new value comes from the property rather than
                            // df_lut_name, and null is logged as an empty string.
                            auditLog.log_new_value = lut_name ?? "";
                            auditLog.log_user_id = auditUserId;
                            auditLog.log_rec_id = recordId;
                            auditLog.log_time = System.DateTime.Now;
                            additionalAuditing.Add(auditLog);
                        }

                    }
                    //lut_desc
                    if (lut_desc_changed)
                    {
                        // The description follows the same parameter pattern as the name, with
                        // null sent as an empty string through @lut_desc.
                        valuesToBeUpdated += "lut_desc=@lut_desc,";
                        param = new System.Data.SqlClient.SqlParameter("@lut_desc", df_lut_desc ?? "");
                        parametersList.Add(param);

                        if (audit && audit_lookup_titles

                            && audit_lut_desc )
                        {
                            action = new ClsAudit_actions();

                            action.GetRecord("act_table_name='lookup_titles' AND act_column_name='lut_desc'", out action);

                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = action.act_key;
                            // Same Delete, Insert and Update rule as the name: empty or null new
                            // text gives Delete, and empty or null snapshot text gives Insert.
                            if ((df_lut_desc ?? "") == "")
                                auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else if((oldData.lut_desc ?? "")=="")
                            {
                                auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            }
                            else
                                auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                            auditLog.log_new_value = lut_desc ?? "";
                            auditLog.log_user_id = auditUserId;
                            auditLog.log_rec_id = recordId;
                            auditLog.log_time = System.DateTime.Now;
                            additionalAuditing.Add(auditLog);
                        }

                    }
                    //lut_status
                    if (lut_status_changed)
                    {
                        // lut_status is inlined like lut_id. If only lut_id and lut_status
                        // changed, parametersList stays empty.
                        valuesToBeUpdated += "lut_status=N'" + df_lut_status.ToString() + "',";

                        if (audit && audit_lookup_titles

                            && audit_lut_status )
                        {
                            action = new ClsAudit_actions();

                            action.GetRecord("act_table_name='lookup_titles' AND act_column_name='lut_status'", out action);

                            auditLog = new ClsAudit_logs();
                            auditLog.log_act_key = action.act_key;
                            // A status of 0 counts as Delete and a snapshot status of 0 counts as
                            // Insert. Moving from 2 to 5 therefore logs Update, and from 0 to 5
                            // logs Insert.
                            if (df_lut_status.ToString() == "0")
                                auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else if(oldData.lut_status.ToString()=="0")
                            {
                                auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            }
                            else
                                auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
                            auditLog.log_new_value = lut_status.ToString();
                            auditLog.log_user_id = auditUserId;
                            auditLog.log_rec_id = recordId;
                            auditLog.log_time = System.DateTime.Now;
                            additionalAuditing.Add(auditLog);
                        }

                    }
                    // With no changed column, the method returns before adding anything to
                    // transactions or parameters. No audit logs exist in that case, because logs
                    // are only made inside the changed branches.
                    if (valuesToBeUpdated == "") return true;//nothing to be updated
                    sqlCommand += valuesToBeUpdated;
                    // Each assignment ends with a comma, so the last one is trimmed. For example,
                    // "lut_name=@lut_name,lut_status=N'1'," becomes
                    // "lut_name=@lut_name,lut_status=N'1'".
                    if (sqlCommand[sqlCommand.Length - 1] == ',')
                        sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 1);

                    string conditionaltText = " WHERE ";
                    // The WHERE clause uses the snapshot id, so an UPDATE that changes lut_id
                    // still finds the stored row. With oldData.lut_id 12 it reads " WHERE
                    // lut_id='12' AND ", and the next line cuts the five characters " AND ".
                    conditionaltText += "lut_id='" + oldData.lut_id.ToString() + "' AND ";
                    conditionaltText = conditionaltText.Substring(0, conditionaltText.Length - 5);

                    sqlCommand += conditionaltText;

                    // transactions and parameters are filled in pairs. Entry n of parameters is
                    // the parameter list for command n of transactions.
                    transactions.Add(sqlCommand);
                    parameters.Add(parametersList);
                    // The snapshot is refreshed only after the command is built. A later call
                    // therefore targets the new id and compares audits against these values.
                    oldData.lut_id = lut_id;

                    oldData.lut_name = lut_name;

                    oldData.lut_desc = lut_desc;

                    oldData.lut_status = lut_status;

                    // Clearing the flags makes a second call without new edits return true without
                    // queuing anything.
                    ResetChangesFlags();
                    // The overload is chosen by whether any parameters were made. A command that
                    // only inlines lut_id or lut_status uses the overload without a parameter
                    // list.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (parametersList.Count == 0)
                                ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(sqlCommand, parametersList, ref transactions, ref parameters);

                    // Each audit log appends its own insert commands to the same two lists, after
                    // the UPDATE and any replication commands.
                    foreach (ClsAudit_logs auditLogToBeAdded in additionalAuditing)
                    {
                        // Lets the Windows Forms message loop process pending messages between
                        // audit logs.
                        System.Windows.Forms.Application.DoEvents();
                        auditLogToBeAdded.AddSqlCommands(ref transactions, ref parameters);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // Errors are swallowed unless debugExceptionsMode is set. debugMode only adds
                    // a message box with the exception text.
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                // Reached only after a caught exception that was not rethrown.
                return false;
            }
            #endregion

            #region Boolean Functions

            /// <summary>
            /// Static loaders for lookup_titles. Each one maps DBNull to 0 for numbers and to null
            /// for strings, and clears the change flags of every object it builds.
            /// </summary>
            public static class Functions
            {

                /// <summary>
                /// Loads the first row matching condition into a new object. Returns true with a
                /// null object when no row matches, and false with a null object when an exception
                /// is caught.
                /// </summary>
                public static bool GetRecord(string condition, out ClsLookup_titles lookup_titles)
                {
                    lookup_titles = new ClsLookup_titles();

                    // The condition is appended after " WHERE " exactly as given, so it must be a
                    // valid SQL predicate such as "lut_id='3'".
                    string sqlCommand = "SELECT * FROM [lookup_titles]";

                    //append conditional text in sqlCommand
                    sqlCommand += " WHERE " + condition;

                    GenericDBEngine.SqlEngine sqlEngine;

                    System.Data.SqlClient.SqlDataReader dr;

                    try
                    {
                        // A new SqlEngine is built from connectionString on each call to this
                        // method.
                        sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                        if (!sqlEngine.ReadData(sqlCommand, out dr))
                            throw new Exception("Error in Get function");

                        // Only the first row is read. Any further rows matching the condition are
                        // ignored.
                        if (dr.Read())
                        {
                            if (!Convert.IsDBNull(dr["lut_id"]))
                            {
                                // The value is converted through its string form. A stored 42
                                // becomes the text "42" and is then parsed to the long 42.
                                lookup_titles.lut_id = System.Convert.ToInt64(dr["lut_id"].ToString());

                            }
                            else
                                lookup_titles.lut_id = 0;
                            // Copying each field into oldData right after loading makes the
                            // snapshot match the row, so a later update targets this row's id.
                            lookup_titles.oldData.lut_id = lookup_titles.lut_id;



                            if (!Convert.IsDBNull(dr["lut_name"]))
                            {
                                lookup_titles.lut_name = System.Convert.ToString(dr["lut_name"].ToString());

                            }
                            else
                                lookup_titles.lut_name = null;
                            lookup_titles.oldData.lut_name = lookup_titles.lut_name;



                            if (!Convert.IsDBNull(dr["lut_desc"]))
                            {
                                lookup_titles.lut_desc = System.Convert.ToString(dr["lut_desc"].ToString());
                            }
                            else
                                lookup_titles.lut_desc = null;
                            lookup_titles.oldData.lut_desc = lookup_titles.lut_desc;




                            if (!Convert.IsDBNull(dr["lut_status"]))
                            {
                                lookup_titles.lut_status = System.Convert.ToInt32(dr["lut_status"].ToString());

                            }
                            else
                                lookup_titles.lut_status = 0;
                            lookup_titles.oldData.lut_status = lookup_titles.lut_status;



                            // The property assignments above may set change flags, so they are
                            // cleared here and the freshly loaded object reports no pending edits.
                            lookup_titles.ResetChangesFlags();
                        }
                        else
                            lookup_titles = null;
                        dr.Close();

                        // True means the query ran. The caller must still check the out object for
                        // null to know whether a row was found.
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                        if (debugExceptionsMode) throw ex;
                    }
                    // On failure the out object is set to null, so a partly filled instance never
                    // reaches the caller.
                    lookup_titles = null;
                    return false;
                }

                /// <summary>
                /// Loads every row matching condition, one new object per row, into an ArrayList.
                /// An empty list with a true result means no row matched.
                /// </summary>
                public static bool GetRecords(string condition, out System.Collections.ArrayList lookup_titlesRecords)
                {
                    lookup_titlesRecords = new System.Collections.ArrayList();

                    ClsLookup_titles lookup_titles;
                    string sqlCommand = "SELECT * FROM [lookup_titles]";

                    //append conditional text in sqlCommand
                    sqlCommand += " WHERE " + condition;

                    System.Data.SqlClient.SqlDataReader dr;

                    try
                    {
                        // Reads through sqlEngine rather than building a new SqlEngine from
                        // connectionString as GetRecord does.
                        if (!sqlEngine.ReadData(sqlCommand, out dr))
                            throw new Exception("Error in Get function");

                        while (dr.Read())
                        {
                            // Each row gets its own instance, so the objects in the list do not
                            // share oldData or flags.
                            lookup_titles = new ClsLookup_titles();
                            if (!Convert.IsDBNull(dr["lut_id"]))
                            {
                                lookup_titles.lut_id = System.Convert.ToInt64(dr["lut_id"].ToString());

                            }
                            else
                                lookup_titles.lut_id = 0;
                            lookup_titles.oldData.lut_id = lookup_titles.lut_id;



                            if (!Convert.IsDBNull(dr["lut_name"]))
                            {
                                lookup_titles.lut_name = System.Convert.ToString(dr["lut_name"].ToString());

                            }
                            else
                                lookup_titles.lut_name = null;
                            lookup_titles.oldData.lut_name = lookup_titles.lut_name;



                            if (!Convert.IsDBNull(dr["lut_desc"]))
                            {
                                lookup_titles.lut_desc = System.Convert.ToString(dr["lut_desc"].ToString());
                            }
                            else
                                lookup_titles.lut_desc = null;
                            lookup_titles.oldData.lut_desc = lookup_titles.lut_desc;




                            if (!Convert.IsDBNull(dr["lut_status"]))
                            {
                                lookup_titles.lut_status = System.Convert.ToInt32(dr["lut_status"].ToString());

                            }
                            else
                                lookup_titles.lut_status = 0;
                            lookup_titles.oldData.lut_status = lookup_titles.lut_status;



                            lookup_titles.ResetChangesFlags();
                            lookup_titlesRecords.Add(lookup_titles);
                        }
                        dr.Close();

                        // The list is returned even when it is empty. The list is created before
                        // the try block, so after a caught exception the out list still exists and
                        // may hold the rows already read.
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                        if (debugExceptionsMode) throw ex;
                    }

                    return false;
                }

                /// <summary>
                /// Same row mapping as GetRecords, but with no WHERE clause, so every row of
                /// lookup_titles is loaded.
                /// </summary>
                public static bool GetAll(out System.Collections.ArrayList lookup_titlesRecords)
                {
                    lookup_titlesRecords = new System.Collections.ArrayList();

                    ClsLookup_titles lookup_titles;
                    string sqlCommand = "SELECT * FROM [lookup_titles]";

                    System.Data.SqlClient.SqlDataReader dr;

                    try
                    {
                        if (!sqlEngine.ReadData(sqlCommand, out dr))
                            throw new Exception("Error in Get function");

                        while (dr.Read())
                        {
                            lookup_titles = new ClsLookup_titles();
                            if (!Convert.IsDBNull(dr["lut_id"]))
                            {
                                lookup_titles.lut_id = System.Convert.ToInt64(dr["lut_id"].ToString());

                            }
                            else
                                lookup_titles.lut_id = 0;
                            lookup_titles.oldData.lut_id = lookup_titles.lut_id;



                            if (!Convert.IsDBNull(dr["lut_name"]))
                            {
                                lookup_titles.lut_name = System.Convert.ToString(dr["lut_name"].ToString());

                            }
                            else
                                lookup_titles.lut_name = null;
                            lookup_titles.oldData.lut_name = lookup_titles.lut_name;



                            if (!Convert.IsDBNull(dr["lut_desc"]))
                            {
                                lookup_titles.lut_desc = System.Convert.ToString(dr["lut_desc"].ToString());
                            }
                            else
                                lookup_titles.lut_desc = null;
                            lookup_titles.oldData.lut_desc = lookup_titles.lut_desc;




                            if (!Convert.IsDBNull(dr["lut_status"]))
                            {
                                lookup_titles.lut_status = System.Convert.ToInt32(dr["lut_status"].ToString());

                            }
                            else
                                lookup_titles.lut_status = 0;
                            lookup_titles.oldData.lut_status = lookup_titles.lut_status;



                            lookup_titles.ResetChangesFlags();
                            lookup_titlesRecords.Add(lookup_titles);
                        }
                        dr.Close();
                        if (lookup_titlesRecords.Count == 0)
                            lookup_titles = null;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                        if (debugExceptionsMode) throw ex;
                    }

                    return false;
                }



            }


            #endregion




        }
        #endregion

        #region lookup_values     

        public partial class ClsLookup_values
        {

            #region Member Declarations
            /// <summary>
            /// Backing fields for the lookup_values columns. The public properties read these
            /// fields and write both them and oldData.
            /// </summary>
            private long df_luv_id;
            private long df_luv_title_id;
            private string df_luv_name;
            private string df_luv_desc;
            private int df_luv_status;
            #endregion

            /// <summary>
            /// Default query text for the table. It is exposed through BasicQueryString, and the
            /// loaders in this file build their own SELECT text instead of using it.
            /// </summary>
            private string basicQueryString = "SELECT * FROM [lookup_values]";
            #region Query Implementations
            /// <summary>
            /// SQL texts that each test for rows depending on this record. DependanciesExist runs
            /// them in list order.
            /// </summary>
            public System.Collections.ArrayList relationshipChecks = new System.Collections.ArrayList();
            /// <summary>
            /// Returns false only when a check cannot be run or throws. Otherwise it returns true,
            /// and the out value tells whether any dependency was found.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                // Starts as true, so with an empty relationshipChecks list the method reports that
                // dependencies exist.
                dependancyExists = true;
                try
                {
                    foreach (string relationshipCheck in relationshipChecks)
                    {
                        // A failed check stops the loop at once and returns false. The out value
                        // then holds whatever DataExists set.
                        if (!sqlEngine.DataExists(relationshipCheck, out dependancyExists))
                            return false;
                        // The first check that finds rows ends the loop. If no check finds rows,
                        // the out value holds the last check's result, which is false.
                        if (dependancyExists)
                            return true;
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }
            #endregion

            #region Audit
            /// <summary>
            /// Per-column audit switches for lookup_values, all false when an object is created.
            /// </summary>
            private bool audit_luv_id = false;
            private bool audit_luv_title_id = false;
            private bool audit_luv_name = false;
            private bool audit_luv_desc = false;
            private bool audit_luv_status = false;
            #endregion


            #region Constructors
            public ClsLookup_values()
            {
            }
            /// <summary>
            /// Seeds the two key columns through their setters. This also writes them into oldData
            /// and sets both changed flags.
            /// </summary>
            public ClsLookup_values(long luv_id, long luv_title_id)
            {
                this.luv_id = luv_id;
                this.luv_title_id = luv_title_id;
            }

            /// <summary>
            /// Returns the table name rather than any field values.
            /// </summary>
            public override string ToString()
            {
                return "lookup_values";
            }
            #endregion

            #region Properties

            //string for getting the query
            public string BasicQueryString
            {
                get { return basicQueryString; }
                set { basicQueryString = value; }
            }
            /// <summary>
            /// Every assignment stores the value in the backing field and in oldData and marks the
            /// field changed, even when the value is the same.
            /// </summary>
            public long luv_id
            {
                get { return df_luv_id; }
                set
                {
                    df_luv_id = value;
                    oldData.luv_id = value;
                    luv_id_changed = true;
                }
            }
            //variable for knowing wether the value of a field is changed or not
            private bool luv_id_changed = false;
            /// <summary>
            /// Same pattern as luv_id: the title id is stored in both places and flagged on every
            /// assignment.
            /// </summary>
            public long luv_title_id
            {
                get { return df_luv_title_id; }
                set
                {
                    df_luv_title_id = value;
                    oldData.luv_title_id = value;
                    luv_title_id_changed = true;
                }
            }
            //variable for knowing wether the value of a field is changed or not
            private bool luv_title_id_changed = false;
            /// <summary>
            /// Unlike the numeric fields, the name is stored and flagged only when it differs from
            /// oldData.luv_name. On a new object, setting null does nothing because the snapshot is
            /// already null.
            /// </summary>
            public string luv_name
            {
                get { return df_luv_name; }
                set
                {
                    if (oldData.luv_name != value)
                    {
                        df_luv_name = value;
                        oldData.luv_name = value;
                        luv_name_changed = true;
                    }
                }
            }
            //variable for knowing wether the value of a field is changed or not
            private bool luv_name_changed = false;
            /// <summary>
            /// Same conditional pattern as luv_name. Assigning the text already held in oldData
            /// leaves the flag unchanged.
            /// </summary>
            public string luv_desc
            {
                get { return df_luv_desc; }
                set
                {
                    if (oldData.luv_desc != value)
                    {
                        df_luv_desc = value;
                        oldData.luv_desc = value;
                        luv_desc_changed = true;
                    }
                }
            }
            //variable for knowing wether the value of a field is changed or not
            private bool luv_desc_changed = false;
            /// <summary>
            /// The status is stored and flagged on every assignment, with no comparison.
            /// </summary>
            public int luv_status
            {
                get { return df_luv_status; }
                set
                {
                    df_luv_status = value;
                    oldData.luv_status = value;
                    luv_status_changed = true;
                }
            }
            //variable for knowing wether the value of a field is changed or not
            private bool luv_status_changed = false;
            #endregion

            #region Old Data
            /// <summary>
            /// Each instance has its own snapshot object, which the properties and loaders keep in
            /// step with the current values.
            /// </summary>
            private OldData oldData = new OldData();
            #endregion
            #region Query Functions
            /// <summary>
            /// Advances the given reader by one row and maps it into a new object. This method does
            /// not close the reader, so the caller keeps ownership of it.
            /// </summary>
            public bool GetRecord(System.Data.SqlClient.SqlDataReader dr, out ClsLookup_values lookup_values)
            {
                lookup_values = new ClsLookup_values();

                try
                {
                    // With no row left, the out object becomes null but the result is still true.
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["luv_id"]))
                        {
                            // Going through the property here sets the changed flag, which
                            // ResetChangesFlags clears at the end of the row.
                            lookup_values.luv_id = System.Convert.ToInt64(dr["luv_id"].ToString());

                        }
                        else
                        {
                            lookup_values.luv_id = 0;
                        }
                        // This reassigns the snapshot value the setter has already written, so
                        // oldData matches the loaded row.
                        lookup_values.oldData.luv_id = lookup_values.luv_id;
                        if (!Convert.IsDBNull(dr["luv_title_id"]))
                        {
                            lookup_values.luv_title_id = System.Convert.ToInt64(dr["luv_title_id"].ToString());

                        }
                        else
                        {
                            lookup_values.luv_title_id = 0;
                        }
                        lookup_values.oldData.luv_title_id = lookup_values.luv_title_id;
                        if (!Convert.IsDBNull(dr["luv_name"]))
                        {
                            lookup_values.luv_name = System.Convert.ToString(dr["luv_name"].ToString());
                        }
                        else
                            lookup_values.luv_name = null;
                        lookup_values.oldData.luv_name = lookup_values.luv_name;
                        if (!Convert.IsDBNull(dr["luv_desc"]))
                        {
                            lookup_values.luv_desc = System.Convert.ToString(dr["luv_desc"].ToString());
                        }
                        else
                            lookup_values.luv_desc = null;
                        lookup_values.oldData.luv_desc = lookup_values.luv_desc;
                        if (!Convert.IsDBNull(dr["luv_status"]))
                        {
                            lookup_values.luv_status = System.Convert.ToInt32(dr["luv_status"].ToString());

                        }
                        else
                            lookup_values.luv_status = 0;
                        lookup_values.oldData.luv_status = lookup_values.luv_status;
                        lookup_values.ResetChangesFlags();
                    }
                    else
                        lookup_values = null;
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                lookup_values = null;
                return false;
            }

            /// <summary>
            /// Loads the first lookup_values row matching a raw SQL condition. It returns true with
            /// a null object when none matches, and false when an exception is caught.
            /// </summary>
            public bool GetRecord(string condition, out ClsLookup_values lookup_values)
            {
                string sqlCommand = "SELECT * FROM [lookup_values]";

                //append conditional text in sqlCommand
                sqlCommand += " WHERE " + condition;

                // The object is created before the query and replaced with null when no row is
                // found.
                lookup_values = new ClsLookup_values();

                GenericDBEngine.SqlEngine sqlEngine;

                System.Data.SqlClient.SqlDataReader dr;

                try
                {
                    // A new SqlEngine is built from connectionString on each call, as in the
                    // static lookup_titles loader.
                    sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                    if (!sqlEngine.ReadData(sqlCommand, out dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["luv_id"]))
                        {
                            lookup_values.luv_id = System.Convert.ToInt64(dr["luv_id"].ToString());

                        }
                        else
                        {
                            lookup_values.luv_id = 0;
                        }
                        lookup_values.oldData.luv_id = lookup_values.luv_id;
                        if (!Convert.IsDBNull(dr["luv_title_id"]))
                        {
                            lookup_values.luv_title_id = System.Convert.ToInt64(dr["luv_title_id"].ToString());

                        }
                        else
                        {
                            lookup_values.luv_title_id = 0;
                        }
                        lookup_values.oldData.luv_title_id = lookup_values.luv_title_id;
                        if (!Convert.IsDBNull(dr["luv_name"]))
                        {
                            lookup_values.luv_name = System.Convert.ToString(dr["luv_name"].ToString());
                        }
                        else
                            lookup_values.luv_name = null;
                        lookup_values.oldData.luv_name = lookup_values.luv_name;
                        if (!Convert.IsDBNull(dr["luv_desc"]))
                        {
                            lookup_values.luv_desc = System.Convert.ToString(dr["luv_desc"].ToString());
                        }
                        else
                            lookup_values.luv_desc = null;
                        lookup_values.oldData.luv_desc = lookup_values.luv_desc;
                        if (!Convert.IsDBNull(dr["luv_status"]))
                        {
                            lookup_values.luv_status = System.Convert.ToInt32(dr["luv_status"].ToString());

                        }
                        else
                            lookup_values.luv_status = 0;
                        lookup_values.oldData.luv_status = lookup_values.luv_status;
                        lookup_values.ResetChangesFlags();
                    }
                    else
                        lookup_values = null;
                    dr.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                lookup_values = null;
                return false;
            }
            /// <summary>
            /// Reloads this instance from the row whose two key columns match its current luv_id
            /// and luv_title_id. A missing row makes it return false.
            /// </summary>
            public bool GetRecord()
            {
                try
                {
                    // Builds the key condition. With ids 4 and 9 it reads " WHERE luv_id='4' AND
                    // luv_title_id='9' AND ", and the next line cuts the trailing " AND ".
                    string sqlCommand = " WHERE ";
                    sqlCommand += "luv_id='" + df_luv_id.ToString() + "' AND ";
                    sqlCommand += "luv_title_id='" + df_luv_title_id.ToString() + "' AND ";
                    sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);

                    //append conditional text in sqlCommand
                    sqlCommand = "SELECT * FROM [lookup_values]" + sqlCommand;
                    GenericDBEngine.SqlEngine sqlEngine;

                    System.Data.SqlClient.SqlDataReader dr;

                    try
                    {
                        sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                        if (!sqlEngine.ReadData(sqlCommand, out dr))
                            throw new Exception("Error in Get function");

                        if (dr.Read())
                        {
                            if (!Convert.IsDBNull(dr["luv_id"]))
                            {
                                // Assigning through this instance's own properties updates the
                                // backing fields, oldData and flags. The flags are cleared at the
                                // end of the row.
                                luv_id = System.Convert.ToInt64(dr["luv_id"].ToString());

                            }
                            else luv_id = 0;
                            oldData.luv_id = luv_id;
                            if (!Convert.IsDBNull(dr["luv_title_id"]))
                            {
                                luv_title_id = System.Convert.ToInt64(dr["luv_title_id"].ToString());

                            }
                            else luv_title_id = 0;
                            oldData.luv_title_id = luv_title_id;
                            if (!Convert.IsDBNull(dr["luv_name"]))
                            {
                                // The conditional name setter skips the assignment when the row
                                // value already equals this instance's snapshot.
                                luv_name = System.Convert.ToString(dr["luv_name"].ToString());
                            }
                            else
                                luv_name = null;
                            oldData.luv_name = luv_name;
                            if (!Convert.IsDBNull(dr["luv_desc"]))
                            {
                                luv_desc = System.Convert.ToString(dr["luv_desc"].ToString());
                            }
                            else
                                luv_desc = null;
                            oldData.luv_desc = luv_desc;
                            if (!Convert.IsDBNull(dr["luv_status"]))
                            {
                                luv_status = System.Convert.ToInt32(dr["luv_status"].ToString());

                            }
                            else
                                luv_status = 0;
                            oldData.luv_status = luv_status;
                            // Clears the flags so the reloaded instance reports no pending edits.
                            ResetChangesFlags();
                        }
                        else
                        {
                            // The reader is closed before throwing. The inner catch then turns the
                            // missing row into a false result unless debugExceptionsMode rethrows
                            // it.
                            dr.Close();
                            throw new Exception("Record not found");
                        }
                        dr.Close();

                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                        if (debugExceptionsMode) throw ex;
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    // Catches failures in the outer block, which includes an exception rethrown by
                    // the inner catch when debugExceptionsMode is set.
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }
            /// <summary>
            /// Looks up the row for this instance's keys but fills a new object instead of this
            /// one. This instance is left unchanged.
            /// </summary>
            public bool GetRecord(out ClsLookup_values lookup_values)
            {
                string condition = " WHERE ";
                condition += "luv_id='" + df_luv_id.ToString() + "' AND ";
                condition += "luv_title_id='" + df_luv_title_id.ToString() + "' AND ";

                condition = condition.Substring(0, condition.Length - 5);
                // The new object starts with this instance's keys. It is replaced by null if no
                // row matches.
                lookup_values = new ClsLookup_values(df_luv_id, df_luv_title_id);

                //append conditional text in sqlCommand
                string sqlCommand = "SELECT * FROM [lookup_values]" + condition;
                GenericDBEngine.SqlEngine sqlEngine;

                System.Data.SqlClient.SqlDataReader dr;

                try
                {
                    sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                    if (!sqlEngine.ReadData(sqlCommand, out dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["luv_id"]))
                        {
                            lookup_values.luv_id = System.Convert.ToInt64(dr["luv_id"].ToString());

                        }
                        else lookup_values.luv_id = 0;
                        lookup_values.oldData.luv_id = lookup_values.luv_id;
                        if (!Convert.IsDBNull(dr["luv_title_id"]))
                        {
                            lookup_values.luv_title_id = System.Convert.ToInt64(dr["luv_title_id"].ToString());

                        }
                        else lookup_values.luv_title_id = 0;
                        lookup_values.oldData.luv_title_id = lookup_values.luv_title_id;
                        if (!Convert.IsDBNull(dr["luv_name"]))
                        {
                            lookup_values.luv_name = System.Convert.ToString(dr["luv_name"].ToString());
                        }
                        else
                            lookup_values.luv_name = null;
                        lookup_values.oldData.luv_name = lookup_values.luv_name;
                        if (!Convert.IsDBNull(dr["luv_desc"]))
                        {
                            lookup_values.luv_desc = System.Convert.ToString(dr["luv_desc"].ToString());
                        }
                        else
                            lookup_values.luv_desc = null;
                        lookup_values.oldData.luv_desc = lookup_values.luv_desc;
                        if (!Convert.IsDBNull(dr["luv_status"]))
                        {
                            lookup_values.luv_status = System.Convert.ToInt32(dr["luv_status"].ToString());

                        }
                        else
                            lookup_values.luv_status = 0;
                        lookup_values.oldData.luv_status = lookup_values.luv_status;
                        lookup_values.ResetChangesFlags();
                    }
                    else
                        lookup_values = null;
                    dr.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                lookup_values = null;
                return false;
            }


            /// <summary>
            /// Loads all lookup_values rows matching condition into an ArrayList, one new object
            /// per row. Like the lookup_titles version, it reads through sqlEngine.
            /// </summary>
            public bool GetRecords(string condition, out System.Collections.ArrayList lookup_valuesRecords)
            {
                lookup_valuesRecords = new System.Collections.ArrayList();

                ClsLookup_values lookup_values;
                string sqlCommand = "SELECT * FROM [lookup_values]";

                //append conditional text in sqlCommand
                sqlCommand += " WHERE " + condition;

                System.Data.SqlClient.SqlDataReader dr;

                try
                {
                    if (!sqlEngine.ReadData(sqlCommand, out dr))
                        throw new Exception("Error in Get function");

                    // Each row is mapped like the single-row loaders. The object's flags are
                    // cleared before it is added to the list.
                    while (dr.Read())
                    {
                        lookup_values = new ClsLookup_values();
                        if (!Convert.IsDBNull(dr["luv_id"]))
                        {
                            lookup_values.luv_id = System.Convert.ToInt64(dr["luv_id"].ToString());

                        }
                        else lookup_values.luv_id = 0;
                        lookup_values.oldData.luv_id = lookup_values.luv_id;
                        if (!Convert.IsDBNull(dr["luv_title_id"]))
                        {
                            lookup_values.luv_title_id = System.Convert.ToInt64(dr["luv_title_id"].ToString());

                        }
                        else lookup_values.luv_title_id = 0;
                        lookup_values.oldData.luv_title_id = lookup_values.luv_title_id;
                        if (!Convert.IsDBNull(dr["luv_name"]))
                        {
                            lookup_values.luv_name = System.Convert.ToString(dr["luv_name"].ToString());
                        }
                        else
                            lookup_values.luv_name = null;
                        lookup_values.oldData.luv_name = lookup_values.luv_name;
                        if (!Convert.IsDBNull(dr["luv_desc"]))
                        {
                            lookup_values.luv_desc = System.Convert.ToString(dr["luv_desc"].ToString());
                        }
                        else
                            lookup_values.luv_desc = null;
                        lookup_values.oldData.luv_desc = lookup_values.luv_desc;
                        if (!Convert.IsDBNull(dr["luv_status"]))
                        {
                            lookup_values.luv_status = System.Convert.ToInt32(dr["luv_status"].ToString());

                        }
                        else
                            lookup_values.luv_status = 0;
                        lookup_values.oldData.luv_status = lookup_values.luv_status;
                        lookup_values.ResetChangesFlags();
                        lookup_valuesRecords.Add(lookup_values);
                    }
                    dr.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }

                return false;
            }

            /// <summary>
            /// Loads every row of lookup_values with no WHERE clause. An empty table gives an empty
            /// list and a true result.
            /// </summary>
            public bool GetAll(out System.Collections.ArrayList lookup_valuesRecords)
            {
                lookup_valuesRecords = new System.Collections.ArrayList();

                ClsLookup_values lookup_values;
                string sqlCommand = "SELECT * FROM [lookup_values]";

                System.Data.SqlClient.SqlDataReader dr;

                try
                {
                    if (!sqlEngine.ReadData(sqlCommand, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        lookup_values = new ClsLookup_values();
                        if (!Convert.IsDBNull(dr["luv_id"]))
                        {
                            lookup_values.luv_id = System.Convert.ToInt64(dr["luv_id"].ToString());

                        }
                        else lookup_values.luv_id = 0;
                        lookup_values.oldData.luv_id = lookup_values.luv_id;
                        if (!Convert.IsDBNull(dr["luv_title_id"]))
                        {
                            lookup_values.luv_title_id = System.Convert.ToInt64(dr["luv_title_id"].ToString());

                        }
                        else lookup_values.luv_title_id = 0;
                        lookup_values.oldData.luv_title_id = lookup_values.luv_title_id;
                        if (!Convert.IsDBNull(dr["luv_name"]))
                        {
                            lookup_values.luv_name = System.Convert.ToString(dr["luv_name"].ToString());
                        }
                        else
                            lookup_values.luv_name = null;
                        lookup_values.oldData.luv_name = lookup_values.luv_name;
                        if (!Convert.IsDBNull(dr["luv_desc"]))
                        {
                            lookup_values.luv_desc = System.Convert.ToString(dr["luv_desc"].ToString());
                        }
                        else
                            lookup_values.luv_desc = null;
                        lookup_values.oldData.luv_desc = lookup_values.luv_desc;
                        if (!Convert.IsDBNull(dr["luv_status"]))
                        {
                            lookup_values.luv_status = System.Convert.ToInt32(dr["luv_status"].ToString());

                        }
                        else
                            lookup_values.luv_status = 0;
                        lookup_values.oldData.luv_status = lookup_values.luv_status;
                        lookup_values.ResetChangesFlags();
                        lookup_valuesRecords.Add(lookup_values);
                    }
                    dr.Close();
                    if (lookup_valuesRecords.Count == 0)
                        lookup_values = null;
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }

                return false;
            }

            #region Retrieval of previous or next records
            /// <summary>
            /// Finds the row with the smallest colName value greater than cmpValue. GetRecord keeps
            /// only the first row of the ascending result.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, out ClsLookup_values nextRecord)
            {
                string column = QuoteColumnName(colName);
                // For colName "luv_name" and cmpValue "Blue", the condition is "[luv_name]>'Blue'
                // ORDER BY [luv_name]". GetRecord places it after " WHERE ".
                return GetRecord(column + ">" + QuoteStringLiteral(cmpValue) + " ORDER BY " + column, out nextRecord);
            }

            /// <summary>
            /// Like GetNext, but sqlCondition is joined with AND before the ORDER BY, so it must be
            /// a plain predicate with no ordering of its own.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsLookup_values nextRecord)
            {
                string column = QuoteColumnName(colName);
                return GetRecord(column + ">" + QuoteStringLiteral(cmpValue) + " AND " + sqlCondition + " ORDER BY " + column, out nextRecord);
            }

            /// <summary>
            /// Mirror of GetNext: it compares with less-than and sorts descending, so the first row
            /// read is the closest smaller value.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, out ClsLookup_values prevRecord)
            {
                string column = QuoteColumnName(colName);
                // For colName "luv_id" and cmpValue "10", the condition is "[luv_id]<'10' ORDER BY
                // [luv_id] DESC".
                return GetRecord(column + "<" + QuoteStringLiteral(cmpValue) + " ORDER BY " + column + " DESC", out prevRecord);
            }

            /// <summary>
            /// Like GetPrevious, with sqlCondition joined by AND before the descending ORDER BY.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsLookup_values prevRecord)
            {
                string column = QuoteColumnName(colName);
                return GetRecord(column + "<" + QuoteStringLiteral(cmpValue) + " AND " + sqlCondition + " ORDER BY " + column + " DESC", out prevRecord);
            }

            /// <summary>
            /// Wraps the name in brackets and doubles any closing bracket. "a]b" becomes "[a]]b]",
            /// and null becomes "[]".
            /// </summary>
            private static string QuoteColumnName(string colName)
            {
                return "[" + (colName ?? "").Replace("]", "]]") + "]";
            }

            /// <summary>
            /// Wraps the value in single quotes and doubles any embedded quote. "O'Hare" becomes
            /// "'O''Hare'", and null becomes "''".
            /// </summary>
            private static string QuoteStringLiteral(string value)
            {
                return "'" + (value ?? "").Replace("'", "''") + "'";
            }


            #endregion            
            #endregion           
            #region Data Functions
            /// <summary>
            /// Clears all five change flags. The loaders call it after filling an object, because
            /// their property assignments set the flags.
            /// </summary>
            public void ResetChangesFlags()
            {
                luv_id_changed = false;
                luv_title_id_changed = false;
                luv_name_changed = false;
                luv_desc_changed = false;
                luv_status_changed = false;
            }
            #endregion
        }
        #endregion
    }
}
