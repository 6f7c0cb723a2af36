/*
 * Deletes or updates one Account_Guide row for ClsAccount_Guide by building SQL text, then records
 * per-column audit entries for the change. Delete runs its statement at once through the shared
 * ClsValdaren_db1.sqlEngine. DeleteSqlCommands runs nothing: it appends the same statement, any
 * replication commands and the audit inserts to two parallel lists that the caller owns. Update
 * puts into its SET clause just the columns whose changed flags are set, and binds the three text
 * columns as SqlParameters. It finds the row by oldData.Account_ID, then copies the current values
 * into oldData and clears the flags. In Delete and Update, audit logs are built before the
 * statement runs but are written after it succeeds, and the static switches on ClsValdaren_db1
 * steer auditing, replication and error reporting.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace AlnoVex
{
  public static partial class ClsValdaren_db1
  {
        #region ClsAccount_Guide

        public partial class ClsAccount_Guide
        {
            #region Methods

            // Delete records
            public bool Delete()
            {
                // Do the delete with auditing if needed
                long row_id = 0;
                // Holds ClsAudit_logs objects built below. None is written to the database until
                // the DELETE has succeeded, so a failed delete leaves no audit trail.
                ArrayList logs = new ArrayList();
                // The audit key is taken from the Account_ID property here. Update instead takes
                // it from the df_Account_ID field.
                row_id = Account_ID;

                // Auditing
                if (ClsValdaren_db1.audit == true)
                {
                    // Is audit_Account_Guide true?
                    if (audit_Account_Guide)
                    {
                        // Is audit_Account_ID true?
                        if (audit_Account_ID)
                        {
                            // A log is built only when all three switches hold: the global audit
                            // flag, the table flag audit_Account_Guide and this column's flag. The
                            // same block repeats for each of the eleven columns, so one delete
                            // yields from zero to eleven log entries, all sharing row_id.
                            ClsAudit_actions audit_actions = new ClsAudit_actions();
                            // GetRecord fills audit_actions through its out parameter. The filter
                            // matches the audit action row for this table and column, and its
                            // act_key ties the log to that action.
                            audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_ID'", out audit_actions);
                            ClsAudit_logs audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            // Every column log in a delete is typed Delete, whatever the column's
                            // old value was.
                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                            // The new value is left empty because the row is being removed. Old
                            // values are not recorded by this method.
                            audit_logs.log_new_value = "";
                            // The timestamp is local time taken when the log is built, which is
                            // before the DELETE runs, not when the log is stored.
                            audit_logs.log_time = DateTime.Now;
                            // Every log of this delete carries the same row id, the Account_ID
                            // read at the top of the method.
                            audit_logs.log_rec_id = row_id;
                            logs.Add(audit_logs);
                        }
                    }
                }

                // Auditing
                if (ClsValdaren_db1.audit == true)
                {
                    // Is audit_Account_Guide true?
                    if (audit_Account_Guide)
                    {
                        // Is audit_Account_Symbol true?
                        if (audit_Account_Symbol)
                        {
                            // Same pattern for Account_Symbol, gated by audit_Account_Symbol. Its
                            // action key comes from the row whose column name is Account_Symbol.
                            ClsAudit_actions audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Symbol'", out audit_actions);
                            ClsAudit_logs audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = row_id;
                            logs.Add(audit_logs);
                        }
                    }
                }

                // Auditing
                if (ClsValdaren_db1.audit == true)
                {
                    // Is audit_Account_Guide true?
                    if (audit_Account_Guide)
                    {
                        // Is audit_Account_Name true?
                        if (audit_Account_Name)
                        {
                            // Same pattern for Account_Name, gated by audit_Account_Name.
                            ClsAudit_actions audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Name'", out audit_actions);
                            ClsAudit_logs audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = row_id;
                            logs.Add(audit_logs);
                        }
                    }
                }

                // Auditing
                if (ClsValdaren_db1.audit == true)
                {
                    // Is audit_Account_Guide true?
                    if (audit_Account_Guide)
                    {
                        // Is audit_Account_Description true?
                        if (audit_Account_Description)
                        {
                            // Same pattern for Account_Description, gated by
                            // audit_Account_Description.
                            ClsAudit_actions audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Description'", out audit_actions);
                            ClsAudit_logs audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = row_id;
                            logs.Add(audit_logs);
                        }
                    }
                }

                // Auditing
                if (ClsValdaren_db1.audit == true)
                {
                    // Is audit_Account_Guide true?
                    if (audit_Account_Guide)
                    {
                        // Is audit_Account_Parent true?
                        if (audit_Account_Parent)
                        {
                            // Same pattern for Account_Parent, gated by audit_Account_Parent.
                            ClsAudit_actions audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Parent'", out audit_actions);
                            ClsAudit_logs audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = row_id;
                            logs.Add(audit_logs);
                        }
                    }
                }

                // Auditing
                if (ClsValdaren_db1.audit == true)
                {
                    // Is audit_Account_Guide true?
                    if (audit_Account_Guide)
                    {
                        // Is audit_Account_Current_Amount true?
                        if (audit_Account_Current_Amount)
                        {
                            // Same pattern for Account_Current_Amount, gated by
                            // audit_Account_Current_Amount.
                            ClsAudit_actions audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Current_Amount'", out audit_actions);
                            ClsAudit_logs audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = row_id;
                            logs.Add(audit_logs);
                        }
                    }
                }

                // Auditing
                if (ClsValdaren_db1.audit == true)
                {
                    // Is audit_Account_Guide true?
                    if (audit_Account_Guide)
                    {
                        // Is audit_Account_Status true?
                        if (audit_Account_Status)
                        {
                            // Same pattern for Account_Status, gated by audit_Account_Status.
                            ClsAudit_actions audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Status'", out audit_actions);
                            ClsAudit_logs audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = row_id;
                            logs.Add(audit_logs);
                        }
                    }
                }

                // Auditing
                if (ClsValdaren_db1.audit == true)
                {
                    // Is audit_Account_Guide true?
                    if (audit_Account_Guide)
                    {
                        // Is audit_Account_Type true?
                        if (audit_Account_Type)
                        {
                            // Same pattern for Account_Type, gated by audit_Account_Type.
                            ClsAudit_actions audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Type'", out audit_actions);
                            ClsAudit_logs audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = row_id;
                            logs.Add(audit_logs);
                        }
                    }
                }

                // Auditing
                if (ClsValdaren_db1.audit == true)
                {
                    // Is audit_Account_Guide true?
                    if (audit_Account_Guide)
                    {
                        // Is audit_Account_Entity true?
                        if (audit_Account_Entity)
                        {
                            // Same pattern for Account_Entity, gated by audit_Account_Entity.
                            ClsAudit_actions audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Entity'", out audit_actions);
                            ClsAudit_logs audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = row_id;
                            logs.Add(audit_logs);
                        }
                    }
                }

                // Auditing
                if (ClsValdaren_db1.audit == true)
                {
                    // Is audit_Account_Guide true?
                    if (audit_Account_Guide)
                    {
                        // Is audit_Account_Date true?
                        if (audit_Account_Date)
                        {
                            // Same pattern for Account_Date, gated by audit_Account_Date.
                            ClsAudit_actions audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Date'", out audit_actions);
                            ClsAudit_logs audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = row_id;
                            logs.Add(audit_logs);
                        }
                    }
                }

                // Auditing
                if (ClsValdaren_db1.audit == true)
                {
                    // Is audit_Account_Guide true?
                    if (audit_Account_Guide)
                    {
                        // Is audit_Account_State true?
                        if (audit_Account_State)
                        {
                            // Same pattern for Account_State, gated by audit_Account_State. It is
                            // the last column block before the statement is built.
                            ClsAudit_actions audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_State'", out audit_actions);
                            ClsAudit_logs audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = row_id;
                            logs.Add(audit_logs);
                        }
                    }
                }


                // The WHERE clause is built with a trailing " AND " and then trimmed. For
                // Account_ID 42 the text is "DELETE FROM [Account_Guide] WHERE Account_ID='42' AND
                // ", and cutting five characters leaves "...WHERE Account_ID='42'". The key is
                // written as a quoted literal, not as a parameter.
                string tempStr = @"DELETE FROM [Account_Guide] WHERE " +
                    @"Account_ID='" + (Account_ID).ToString() + @"' AND ";

                // Delete last 5 chars corresponding to last " AND " added above
                tempStr = tempStr.Substring(0, tempStr.Length - 5);

                // The try covers running the statement, clearing the flags, replication and the
                // audit writes. A failure in any of them ends in the catch below.
                try
                {
                    // A false result from NonQueryCommand is turned into an exception, so every
                    // failure goes through one catch path and the method returns false.
                    if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(tempStr))
                        throw new Exception("Error in Delete function");

                    // Flags are cleared as soon as the DELETE succeeds. If replication or an audit
                    // write throws after this point, the method returns false even though the row
                    // is already gone.
                    ResetChangesFlags();

                    // Replication needs both the global ClsValdaren_db1.replicationActive and this
                    // object's own replicationActive field. The exact DELETE text that ran locally
                    // is passed on.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            ClsValdaren_db1.Replicate(tempStr);

                    // Logs are written one at a time in the order the column blocks added them:
                    // Account_ID first, Account_State last.
                    foreach (ClsAudit_logs log in logs)
                    {
                        // DoEvents lets the Windows Forms message queue be processed between log
                        // writes. Any handler it runs executes in the middle of this loop.
                        System.Windows.Forms.Application.DoEvents();
                        // Each ClsAudit_logs object writes itself. The row_id and act_key were
                        // fixed when the log was built.
                        log.Add();
                    }
                }
                catch (Exception exc)
                {
                    // In debug mode the error text is shown in a message box before the method
                    // goes on.
                    if (ClsValdaren_db1.debugMode) { MessageBox.Show(exc.Message); }
                    // When debugExceptionsMode is set, the exception goes back to the caller
                    // instead of becoming a false result.
                    if (ClsValdaren_db1.debugExceptionsMode) throw exc;
                    // Without debugExceptionsMode, callers see any failure only as false.
                    return false;
                }

                // True means the DELETE, any replication and every queued audit write all
                // completed without throwing.
                return true;
            }

            // Delete records (to parse)
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // Do the delete with auditing if needed
                long row_id = 0;
                // These logs are queued as SQL commands further down, not written directly.
                ArrayList logs = new ArrayList();
                // As in Delete, the key comes from the Account_ID property. Every queued audit
                // entry carries this value.
                row_id = Account_ID;

                // Auditing
                if (ClsValdaren_db1.audit == true)
                {
                    // Is audit_Account_Guide true?
                    if (audit_Account_Guide)
                    {
                        // Is audit_Account_ID true?
                        if (audit_Account_ID)
                        {
                            // Same three-level gate as in Delete: global audit,
                            // audit_Account_Guide and the column flag. GetRecord still runs a
                            // lookup now, while the method is only queuing commands.
                            ClsAudit_actions audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_ID'", out audit_actions);
                            ClsAudit_logs audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                            // Empty new value and Delete type, matching what Delete records for
                            // the same column.
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = row_id;
                            logs.Add(audit_logs);
                        }
                    }
                }

                // Auditing
                if (ClsValdaren_db1.audit == true)
                {
                    // Is audit_Account_Guide true?
                    if (audit_Account_Guide)
                    {
                        // Is audit_Account_Symbol true?
                        if (audit_Account_Symbol)
                        {
                            // Account_Symbol log, built the same way as in Delete.
                            ClsAudit_actions audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Symbol'", out audit_actions);
                            ClsAudit_logs audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = row_id;
                            logs.Add(audit_logs);
                        }
                    }
                }

                // Auditing
                if (ClsValdaren_db1.audit == true)
                {
                    // Is audit_Account_Guide true?
                    if (audit_Account_Guide)
                    {
                        // Is audit_Account_Name true?
                        if (audit_Account_Name)
                        {
                            // Account_Name log, gated by audit_Account_Name.
                            ClsAudit_actions audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Name'", out audit_actions);
                            ClsAudit_logs audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = row_id;
                            logs.Add(audit_logs);
                        }
                    }
                }

                // Auditing
                if (ClsValdaren_db1.audit == true)
                {
                    // Is audit_Account_Guide true?
                    if (audit_Account_Guide)
                    {
                        // Is audit_Account_Description true?
                        if (audit_Account_Description)
                        {
                            // Account_Description log, gated by audit_Account_Description.
                            ClsAudit_actions audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Description'", out audit_actions);
                            ClsAudit_logs audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = row_id;
                            logs.Add(audit_logs);
                        }
                    }
                }

                // Auditing
                if (ClsValdaren_db1.audit == true)
                {
                    // Is audit_Account_Guide true?
                    if (audit_Account_Guide)
                    {
                        // Is audit_Account_Parent true?
                        if (audit_Account_Parent)
                        {
                            // Account_Parent log, gated by audit_Account_Parent.
                            ClsAudit_actions audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Parent'", out audit_actions);
                            ClsAudit_logs audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = row_id;
                            logs.Add(audit_logs);
                        }
                    }
                }

                // Auditing
                if (ClsValdaren_db1.audit == true)
                {
                    // Is audit_Account_Guide true?
                    if (audit_Account_Guide)
                    {
                        // Is audit_Account_Current_Amount true?
                        if (audit_Account_Current_Amount)
                        {
                            // Account_Current_Amount log, gated by audit_Account_Current_Amount.
                            ClsAudit_actions audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Current_Amount'", out audit_actions);
                            ClsAudit_logs audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = row_id;
                            logs.Add(audit_logs);
                        }
                    }
                }

                // Auditing
                if (ClsValdaren_db1.audit == true)
                {
                    // Is audit_Account_Guide true?
                    if (audit_Account_Guide)
                    {
                        // Is audit_Account_Status true?
                        if (audit_Account_Status)
                        {
                            // Account_Status log, gated by audit_Account_Status.
                            ClsAudit_actions audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Status'", out audit_actions);
                            ClsAudit_logs audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = row_id;
                            logs.Add(audit_logs);
                        }
                    }
                }

                // Auditing
                if (ClsValdaren_db1.audit == true)
                {
                    // Is audit_Account_Guide true?
                    if (audit_Account_Guide)
                    {
                        // Is audit_Account_Type true?
                        if (audit_Account_Type)
                        {
                            // Account_Type log, gated by audit_Account_Type.
                            ClsAudit_actions audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Type'", out audit_actions);
                            ClsAudit_logs audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = row_id;
                            logs.Add(audit_logs);
                        }
                    }
                }

                // Auditing
                if (ClsValdaren_db1.audit == true)
                {
                    // Is audit_Account_Guide true?
                    if (audit_Account_Guide)
                    {
                        // Is audit_Account_Entity true?
                        if (audit_Account_Entity)
                        {
                            // Account_Entity log, gated by audit_Account_Entity.
                            ClsAudit_actions audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Entity'", out audit_actions);
                            ClsAudit_logs audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = row_id;
                            logs.Add(audit_logs);
                        }
                    }
                }

                // Auditing
                if (ClsValdaren_db1.audit == true)
                {
                    // Is audit_Account_Guide true?
                    if (audit_Account_Guide)
                    {
                        // Is audit_Account_Date true?
                        if (audit_Account_Date)
                        {
                            // Account_Date log. The time stamp is taken now, when the command is
                            // queued, not when the batch runs.
                            ClsAudit_actions audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Date'", out audit_actions);
                            ClsAudit_logs audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = row_id;
                            logs.Add(audit_logs);
                        }
                    }
                }

                // Auditing
                if (ClsValdaren_db1.audit == true)
                {
                    // Is audit_Account_Guide true?
                    if (audit_Account_Guide)
                    {
                        // Is audit_Account_State true?
                        if (audit_Account_State)
                        {
                            // Account_State log, the last of the eleven column blocks.
                            ClsAudit_actions audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_State'", out audit_actions);
                            ClsAudit_logs audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_logs.log_new_value = "";
                            audit_logs.log_time = DateTime.Now;
                            audit_logs.log_rec_id = row_id;
                            logs.Add(audit_logs);
                        }
                    }
                }


                // Builds the same DELETE text as Delete, trimming the trailing " AND ". For
                // Account_ID 7 this gives "DELETE FROM [Account_Guide] WHERE Account_ID='7'".
                string tempStr = @"DELETE FROM [Account_Guide] WHERE " +
                    @"Account_ID='" + (Account_ID).ToString() + @"' AND ";

                // Delete last 5 chars corresponding to last " AND " added above
                tempStr = tempStr.Substring(0, tempStr.Length - 5);

                // Nothing is executed inside this try. Every step only appends to the lists passed
                // by reference.
                try
                {
                    // transactions and parameters are parallel lists: the statement at index i
                    // uses the parameter list at the same index.
                    transactions.Add(tempStr);
                    // The DELETE has no parameters, but an empty list is still added so both lists
                    // stay the same length and aligned.
                    parameters.Add(new ArrayList());

                    // Replication commands are appended to the same lists, right after the DELETE
                    // and before the audit inserts.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            ClsValdaren_db1.ReplicateSqlCommands(tempStr, ref transactions, ref parameters);

                    // Audit inserts go last, so the batch order is the DELETE, then replication,
                    // then logs from Account_ID to Account_State. Unlike Delete, this method does
                    // not call ResetChangesFlags.
                    foreach (ClsAudit_logs log in logs)
                        log.AddSqlCommands(ref transactions, ref parameters);
                }
                catch (Exception exc)
                {
                    // Entries appended before an exception stay in the caller's lists. A false
                    // result can leave a partly filled batch behind.
                    if (ClsValdaren_db1.debugMode) { MessageBox.Show(exc.Message); }
                    // Rethrows only in debugExceptionsMode, as Delete does.
                    if (ClsValdaren_db1.debugExceptionsMode) throw exc;
                    return false;
                }

                // True means the commands were queued, not that the row has been deleted.
                return true;
            }

            // Update records
            public bool Update()
            {
                // The statement starts as the SET prefix. Column assignments and the WHERE clause
                // are appended only if something changed.
                string tempStr = @"UPDATE [Account_Guide] SET ";
                // Declared once and reassigned in each column block. Each log added to the list is
                // a separate new object.
                ClsAudit_actions audit_actions;
                ClsAudit_logs audit_logs;
                // Audit logs wait here until the UPDATE has succeeded.
                ArrayList logs = new ArrayList();
                // Set just below from df_Account_ID, before any SET text is built.
                long row_id = 0;
                // SqlParameter objects for the text columns. Its Count later decides which
                // NonQueryCommand and Replicate overloads are used.
                ArrayList parameters = new ArrayList();
                // Audit entries record df_Account_ID as the row key.
                row_id = df_Account_ID;

                // One try covers building, executing, updating oldData, replication and the audit
                // writes.
                try
                {
                    // Collects one "column=value," piece per changed column. It stays empty if no
                    // changed flag is set.
                    String tempStrSub = "";

                    // Updates needed
                    if (Account_ID_changed)
                    {
                        // The key is written from the df_ field as an N'' literal. df_Account_ID
                        // 15 gives "Account_ID=N'15',".
                        tempStrSub += @"Account_ID=N'" + (df_Account_ID).ToString() + @"',";

                        // Auditing
                        if (ClsValdaren_db1.audit == true)
                        {
                            // Is audit_Account_Guide true?
                            if (audit_Account_Guide)
                            {
                                // Is audit_Account_ID true?
                                if (audit_Account_ID)
                                {
                                    // The log type is chosen from the text of the values. A new
                                    // value of "0" gives Delete. Otherwise an old value of "0"
                                    // gives Insert, and anything else gives Update. With old 0 and
                                    // new 15 this is Insert, old 15 and new 0 is Delete, and old
                                    // 15 and new 16 is Update.
                                    audit_actions = new ClsAudit_actions();
                                    audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_ID'", out audit_actions);
                                    audit_logs = new ClsAudit_logs();
                                    audit_logs.log_act_key = audit_actions.act_key;
                                    if ((df_Account_ID).ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        // oldData holds the values as of the last successful
                                        // Update, so the comparison is against the stored row, not
                                        // against the value before the latest edit.
                                        if ((oldData.Account_ID).ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    // The value logged comes from the Account_ID property, while
                                    // the type test above reads the df_Account_ID field.
                                    audit_logs.log_new_value = Account_ID.ToString();
                                    audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    // row_id is df_Account_ID, so when the key itself changes, the
                                    // logs carry the new key, not oldData.Account_ID.
                                    audit_logs.log_rec_id = row_id;
                                    audit_logs.log_time = DateTime.Now;
                                    logs.Add(audit_logs);
                                }
                            }
                        }
                    }
                    // Updates needed
                    if (Account_Symbol_changed)
                    {
                        // Text columns are bound as parameters instead of being pasted into the
                        // SQL. The placeholder name matches the SqlParameter added next.
                        tempStrSub += @"Account_Symbol=@Account_Symbol,";
                        // A null value is bound as an empty string, so the column is set to ''
                        // rather than NULL.
                        parameters.Add(new SqlParameter("@Account_Symbol", df_Account_Symbol ?? ""));

                        // Auditing
                        if (ClsValdaren_db1.audit == true)
                        {
                            // Is audit_Account_Guide true?
                            if (audit_Account_Guide)
                            {
                                // Is audit_Account_Symbol true?
                                if (audit_Account_Symbol)
                                {
                                    audit_actions = new ClsAudit_actions();
                                    audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Symbol'", out audit_actions);
                                    audit_logs = new ClsAudit_logs();
                                    audit_logs.log_act_key = audit_actions.act_key;
                                    // For text columns an empty or null new value counts as
                                    // Delete. An empty old value counts as Insert. For example,
                                    // old "" and new "A100" gives Insert, and old "A100" and new
                                    // "" gives Delete.
                                    if ((df_Account_Symbol ?? "").ToString() == "") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if ((oldData.Account_Symbol ?? "").ToString() == "") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    // Null is logged as an empty string, the same way it is bound
                                    // for the SET clause.
                                    audit_logs.log_new_value = (Account_Symbol ?? "").ToString();
                                    audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_logs.log_rec_id = row_id;
                                    audit_logs.log_time = DateTime.Now;
                                    logs.Add(audit_logs);
                                }
                            }
                        }
                    }
                    // Updates needed
                    if (Account_Name_changed)
                    {
                        // Account_Name follows the same parameter pattern as Account_Symbol.
                        tempStrSub += @"Account_Name=@Account_Name,";
                        // Null becomes an empty string in the bound value.
                        parameters.Add(new SqlParameter("@Account_Name", df_Account_Name ?? ""));

                        // Auditing
                        if (ClsValdaren_db1.audit == true)
                        {
                            // Is audit_Account_Guide true?
                            if (audit_Account_Guide)
                            {
                                // Is audit_Account_Name true?
                                if (audit_Account_Name)
                                {
                                    audit_actions = new ClsAudit_actions();
                                    audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Name'", out audit_actions);
                                    audit_logs = new ClsAudit_logs();
                                    audit_logs.log_act_key = audit_actions.act_key;
                                    // Empty and null are treated alike when the log type is
                                    // chosen.
                                    if ((df_Account_Name ?? "").ToString() == "") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if ((oldData.Account_Name ?? "").ToString() == "") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    audit_logs.log_new_value = (Account_Name ?? "").ToString();
                                    audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_logs.log_rec_id = row_id;
                                    audit_logs.log_time = DateTime.Now;
                                    logs.Add(audit_logs);
                                }
                            }
                        }
                    }
                    // Updates needed
                    if (Account_Description_changed)
                    {
                        // Account_Description is the third and last column bound as a parameter.
                        // Parameter order follows column order: Symbol, Name, Description.
                        tempStrSub += @"Account_Description=@Account_Description,";
                        // Null becomes an empty string in the bound value.
                        parameters.Add(new SqlParameter("@Account_Description", df_Account_Description ?? ""));

                        // Auditing
                        if (ClsValdaren_db1.audit == true)
                        {
                            // Is audit_Account_Guide true?
                            if (audit_Account_Guide)
                            {
                                // Is audit_Account_Description true?
                                if (audit_Account_Description)
                                {
                                    audit_actions = new ClsAudit_actions();
                                    audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Description'", out audit_actions);
                                    audit_logs = new ClsAudit_logs();
                                    audit_logs.log_act_key = audit_actions.act_key;
                                    // Same empty-text rule as the other text columns.
                                    if ((df_Account_Description ?? "").ToString() == "") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if ((oldData.Account_Description ?? "").ToString() == "") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    audit_logs.log_new_value = (Account_Description ?? "").ToString();
                                    audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_logs.log_rec_id = row_id;
                                    audit_logs.log_time = DateTime.Now;
                                    logs.Add(audit_logs);
                                }
                            }
                        }
                    }
                    // Updates needed
                    if (Account_Parent_changed)
                    {
                        // A null parent writes SQL NULL. Otherwise the value becomes an N''
                        // literal, so df_Account_Parent 12 gives "Account_Parent=N'12',".
                        tempStrSub += @"Account_Parent=" + (df_Account_Parent == null ? "NULL" : "N'" + df_Account_Parent.ToString() + "'") + @",";

                        // Auditing
                        if (ClsValdaren_db1.audit == true)
                        {
                            // Is audit_Account_Guide true?
                            if (audit_Account_Guide)
                            {
                                // Is audit_Account_Parent true?
                                if (audit_Account_Parent)
                                {
                                    audit_actions = new ClsAudit_actions();
                                    audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Parent'", out audit_actions);
                                    audit_logs = new ClsAudit_logs();
                                    audit_logs.log_act_key = audit_actions.act_key;
                                    // For this column, Delete and Insert are picked by comparing
                                    // the value's text with "0". Only a value whose ToString is
                                    // exactly "0" counts as empty.
                                    if ((df_Account_Parent).ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if ((oldData.Account_Parent).ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    // The logged value uses the property's default ToString, with
                                    // no culture passed.
                                    audit_logs.log_new_value = Account_Parent.ToString();
                                    audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_logs.log_rec_id = row_id;
                                    audit_logs.log_time = DateTime.Now;
                                    logs.Add(audit_logs);
                                }
                            }
                        }
                    }
                    // Updates needed
                    if (Account_Current_Amount_changed)
                    {
                        // The amount is turned into SQL text with the invariant culture, so its
                        // format does not depend on the current culture's number settings.
                        tempStrSub += @"Account_Current_Amount=N'" + Convert.ToString(df_Account_Current_Amount, System.Globalization.CultureInfo.InvariantCulture) + @"',";

                        // Auditing
                        if (ClsValdaren_db1.audit == true)
                        {
                            // Is audit_Account_Guide true?
                            if (audit_Account_Guide)
                            {
                                // Is audit_Account_Current_Amount true?
                                if (audit_Account_Current_Amount)
                                {
                                    // Amount log. The type test below uses default ToString with
                                    // the current culture, unlike the invariant text in the SET
                                    // clause above.
                                    audit_actions = new ClsAudit_actions();
                                    audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Current_Amount'", out audit_actions);
                                    audit_logs = new ClsAudit_logs();
                                    audit_logs.log_act_key = audit_actions.act_key;
                                    // Only a value whose default text is exactly "0" counts as
                                    // Delete here, or as Insert for the old value.
                                    if ((df_Account_Current_Amount).ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if ((oldData.Account_Current_Amount).ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    audit_logs.log_new_value = Account_Current_Amount.ToString();
                                    audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_logs.log_rec_id = row_id;
                                    audit_logs.log_time = DateTime.Now;
                                    logs.Add(audit_logs);
                                }
                            }
                        }
                    }
                    // Updates needed
                    if (Account_Status_changed)
                    {
                        // Status is written as an N'' literal with default ToString. There is no
                        // null branch, unlike Parent, Type and Entity.
                        tempStrSub += @"Account_Status=N'" + (df_Account_Status).ToString() + @"',";

                        // Auditing
                        if (ClsValdaren_db1.audit == true)
                        {
                            // Is audit_Account_Guide true?
                            if (audit_Account_Guide)
                            {
                                // Is audit_Account_Status true?
                                if (audit_Account_Status)
                                {
                                    // Status log, typed by the same "0" text rule.
                                    audit_actions = new ClsAudit_actions();
                                    audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Status'", out audit_actions);
                                    audit_logs = new ClsAudit_logs();
                                    audit_logs.log_act_key = audit_actions.act_key;
                                    if ((df_Account_Status).ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if ((oldData.Account_Status).ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    audit_logs.log_new_value = Account_Status.ToString();
                                    audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_logs.log_rec_id = row_id;
                                    audit_logs.log_time = DateTime.Now;
                                    logs.Add(audit_logs);
                                }
                            }
                        }
                    }
                    // Updates needed
                    if (Account_Type_changed)
                    {
                        // A null type writes SQL NULL, and a set value becomes an N'' literal.
                        tempStrSub += @"Account_Type=" + (df_Account_Type == null ? "NULL" : "N'" + df_Account_Type.ToString() + "'") + @",";

                        // Auditing
                        if (ClsValdaren_db1.audit == true)
                        {
                            // Is audit_Account_Guide true?
                            if (audit_Account_Guide)
                            {
                                // Is audit_Account_Type true?
                                if (audit_Account_Type)
                                {
                                    // Type log. Delete and Insert depend on the value's text being
                                    // "0".
                                    audit_actions = new ClsAudit_actions();
                                    audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Type'", out audit_actions);
                                    audit_logs = new ClsAudit_logs();
                                    audit_logs.log_act_key = audit_actions.act_key;
                                    if ((df_Account_Type).ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if ((oldData.Account_Type).ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    audit_logs.log_new_value = Account_Type.ToString();
                                    audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_logs.log_rec_id = row_id;
                                    audit_logs.log_time = DateTime.Now;
                                    logs.Add(audit_logs);
                                }
                            }
                        }
                    }
                    // Updates needed
                    if (Account_Entity_changed)
                    {
                        // Entity follows the same nullable pattern as Parent and Type.
                        tempStrSub += @"Account_Entity=" + (df_Account_Entity == null ? "NULL" : "N'" + df_Account_Entity.ToString() + "'") + @",";

                        // Auditing
                        if (ClsValdaren_db1.audit == true)
                        {
                            // Is audit_Account_Guide true?
                            if (audit_Account_Guide)
                            {
                                // Is audit_Account_Entity true?
                                if (audit_Account_Entity)
                                {
                                    // Entity log, typed by the "0" text rule.
                                    audit_actions = new ClsAudit_actions();
                                    audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Entity'", out audit_actions);
                                    audit_logs = new ClsAudit_logs();
                                    audit_logs.log_act_key = audit_actions.act_key;
                                    if ((df_Account_Entity).ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if ((oldData.Account_Entity).ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    audit_logs.log_new_value = Account_Entity.ToString();
                                    audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_logs.log_rec_id = row_id;
                                    audit_logs.log_time = DateTime.Now;
                                    logs.Add(audit_logs);
                                }
                            }
                        }
                    }
                    // Updates needed
                    if (Account_Date_changed)
                    {
                        // A set date is written with the invariant culture as a four-digit year,
                        // two-digit month and day, a literal T, 24-hour time and three-digit
                        // milliseconds. A null date writes SQL NULL.
                        tempStrSub += @"Account_Date=" + (df_Account_Date == null ? "NULL" : "N'" + df_Account_Date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "'") + @",";

                        // Auditing
                        if (ClsValdaren_db1.audit == true)
                        {
                            // Is audit_Account_Guide true?
                            if (audit_Account_Guide)
                            {
                                // Is audit_Account_Date true?
                                if (audit_Account_Date)
                                {
                                    // Date log. Its type test compares default ToString text, not
                                    // DateTime values.
                                    audit_actions = new ClsAudit_actions();
                                    audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_Date'", out audit_actions);
                                    audit_logs = new ClsAudit_logs();
                                    audit_logs.log_act_key = audit_actions.act_key;
                                    // The value counts as empty only when its default ToString
                                    // text is exactly the string shown, so the result depends on
                                    // how the current culture formats dates.
                                    if ((df_Account_Date).ToString() == "1/1/0001 12:00:00 AM") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if ((oldData.Account_Date).ToString() == "1/1/0001 12:00:00 AM") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    audit_logs.log_new_value = Account_Date.ToString();
                                    audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_logs.log_rec_id = row_id;
                                    audit_logs.log_time = DateTime.Now;
                                    logs.Add(audit_logs);
                                }
                            }
                        }
                    }
                    // Updates needed
                    if (Account_State_changed)
                    {
                        // State is written as an N'' literal with no null branch, like Status.
                        tempStrSub += @"Account_State=N'" + (df_Account_State).ToString() + @"',";

                        // Auditing
                        if (ClsValdaren_db1.audit == true)
                        {
                            // Is audit_Account_Guide true?
                            if (audit_Account_Guide)
                            {
                                // Is audit_Account_State true?
                                if (audit_Account_State)
                                {
                                    // State log, the last column block, typed by the "0" text
                                    // rule.
                                    audit_actions = new ClsAudit_actions();
                                    audit_actions.GetRecord("act_table_name='Account_Guide' AND act_column_name='Account_State'", out audit_actions);
                                    audit_logs = new ClsAudit_logs();
                                    audit_logs.log_act_key = audit_actions.act_key;
                                    if ((df_Account_State).ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if ((oldData.Account_State).ToString() == "0") audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    audit_logs.log_new_value = Account_State.ToString();
                                    audit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_logs.log_rec_id = row_id;
                                    audit_logs.log_time = DateTime.Now;
                                    logs.Add(audit_logs);
                                }
                            }
                        }
                    }


                    // With no changed column the method returns true without touching the
                    // database. Flags stay as they are, and no logs exist because every audit
                    // block sits inside a changed check.
                    if (tempStrSub == "")
                        return true;

                    // Appends the assignments. Their order follows the blocks above, from
                    // Account_ID to Account_State.
                    tempStr += tempStrSub;

                    // Drops the trailing comma left by the last assignment. "SET
                    // Account_Name=@Account_Name," becomes "SET Account_Name=@Account_Name".
                    if (tempStr[tempStr.Length - 1] == ',') tempStr = tempStr.Substring(0, tempStr.Length - 1);

                    // The WHERE clause is built the same way as in Delete: a trailing " AND " that
                    // is cut off afterwards.
                    string tempStrSubWhere = " WHERE ";
                    // The row is found by its stored key, oldData.Account_ID. If Account_ID was
                    // changed, SET writes the new key into that row.
                    tempStrSubWhere += @"Account_ID='" + (oldData.Account_ID).ToString() + @"' AND ";
                    // Cutting five characters leaves "WHERE Account_ID='42'" for a stored key of
                    // 42.
                    tempStrSubWhere = tempStrSubWhere.Substring(0, tempStrSubWhere.Length - 5);

                    // Example: with Account_Name and Account_Status changed, stored key 42 and
                    // status 1, the text is "UPDATE [Account_Guide] SET
                    // Account_Name=@Account_Name,Account_Status=N'1' WHERE Account_ID='42'" with
                    // one bound parameter.
                    tempStr += tempStrSubWhere;

                    // The parameter-less overload is used when none of the three text columns
                    // changed. Otherwise the list goes with the statement.
                    if (parameters.Count == 0)
                    {
                        // Do query without parameters
                        if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(tempStr))
                            throw new Exception("Error in Update function");
                    }
                    else
                    {
                        // A false result becomes an exception, as in the branch above, so the
                        // catch handles both overloads the same way.
                        if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(tempStr, parameters))
                            throw new Exception("Error in Update function");
                    }

                    // oldData is refreshed only after the UPDATE succeeds. The next Update then
                    // finds the row by the key it now has, and bases its Insert, Update and Delete
                    // choice on the stored values.
                    oldData.Account_ID = Account_ID;
                    // Every column is copied from its property, whether or not it changed in this
                    // call.
                    oldData.Account_Symbol = Account_Symbol;
                    oldData.Account_Name = Account_Name;
                    oldData.Account_Description = Account_Description;
                    oldData.Account_Parent = Account_Parent;
                    // The amount is copied as a value. The conversion used for the SQL text does
                    // not affect oldData.
                    oldData.Account_Current_Amount = Account_Current_Amount;
                    oldData.Account_Status = Account_Status;
                    oldData.Account_Type = Account_Type;
                    oldData.Account_Entity = Account_Entity;
                    // Date and State are copied too, so oldData matches every column written.
                    oldData.Account_Date = Account_Date;
                    // The last copy must finish before flags are reset, or the next Update would
                    // compare against stale values.
                    oldData.Account_State = Account_State;

                    // Clearing the flags means a second call with no edits takes the early return
                    // and issues no statement.
                    ResetChangesFlags();

                    // Replication needs both the global and the instance flag. The overload split
                    // mirrors the execution above, so the replayed SQL carries the same
                    // parameters.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (parameters.Count == 0)
                                ClsValdaren_db1.Replicate(tempStr);
                            else
                                ClsValdaren_db1.Replicate(tempStr, parameters);

                    // Audit logs are written after execution, refresh and replication, in column
                    // order. A failure here returns false even though the row is already updated.
                    foreach (ClsAudit_logs log in logs)
                    {
                        // DoEvents processes pending window messages between log writes, during
                        // this loop.
                        System.Windows.Forms.Application.DoEvents();
                        // Each log stores its own act_key, type, value, user, row id and the time
                        // taken when it was built.
                        log.Add();
                    }
                }
                catch (Exception exc)
                {
                    // Shows the error text in debug mode.
                    if (ClsValdaren_db1.debugMode) { MessageBox.Show(exc.Message); }
                    // Rethrows when debugExceptionsMode is set. Otherwise the failure is reported
                    // only as false.
                    if (ClsValdaren_db1.debugExceptionsMode) throw exc;
                    // Steps done before the failure are not undone. For example, a failed audit
                    // write leaves the UPDATE applied and oldData refreshed.
                    return false;
                }

                // True means the UPDATE ran, or there was nothing to update.
                return true;
            }

            #endregion

        }   // class ClsAccount_Guide

        #endregion
    }
}
