/*
 * Inserts one employee row built only from the fields whose change flags are set, either by
 * running the INSERT at once (Add) or by appending it to caller-owned command and parameter lists
 * for later execution (AddSqlCommands). Both methods walk the same twelve fields in the same fixed
 * order. For each changed field they build a column list, a matching list of @-placeholders and
 * SqlParameter objects. When the global, table and column audit switches are all on, they also
 * build one pending audit-log record for that field. After the insert is run or queued, current
 * values are copied into oldData, ResetChangesFlags is called, replication runs when both
 * replication switches are on, and the pending audit logs are written or queued with the record
 * id. Errors are caught and, depending on static debug switches, shown in a message box, rethrown,
 * or reported as false.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;

using GenericDBEngine;
using AlnoVex;


namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsEmployee
        {
            #region "Methods"

            /// <summary>
            /// Runs the insert immediately through ClsValdaren_db1.sqlEngine. It returns true both
            /// after a successful insert and when no field is flagged as changed. In the no-change
            /// case no SQL is sent, no audit log is written, nothing is replicated, and oldData and
            /// the change flags are left as they were. It returns false when anything inside the
            /// try block throws and debugExceptionsMode is off. Because the flags and oldData are
            /// updated only after the statement succeeds, a failed call leaves the object ready to
            /// be retried.
            /// </summary>
            public bool Add()
            {
                string strSQLInsert;
                // Collects the @-placeholders in exactly the same order as the column names in
                // strSQLFields, so the Nth column lines up with the Nth placeholder. Every
                // appended entry ends with a comma that is trimmed later.
                string strSQLValues = "";
                // Each changed field appends "name,", so after two fields this holds
                // "emp_name,emp_email," before trimming. An empty string after all blocks is the
                // signal that nothing changed.
                string strSQLFields = "";
                ClsAudit_actions tmpAuditAct;
                ClsAudit_logs auditLog;
                // Holds ClsAudit_logs objects built during the field walk. None of them is written
                // until the employee insert has succeeded, so a failed insert leaves no audit
                // trail for it.
                System.Collections.ArrayList tmpAuditLogsParameters = new System.Collections.ArrayList();

                SqlParameter objFieldParameter;

                // Gets one SqlParameter per changed field, named to match the placeholder added in
                // the same block. The whole list is handed to the engine and, when replication
                // runs, to Replicate.
                System.Collections.ArrayList objParametersArray = new System.Collections.ArrayList(); //Array of sqlparameters
                MemoryStream objMemoryStream=new MemoryStream();  //sqlparameter value will be a byte array
                
                

                // The try block also covers the audit-action lookups and the audit-log writes. An
                // error in any of them ends in the catch block, just like a failed insert.
                try
                {
                    
                    //Add all values to fields

                    if (emp_id_changed)
                    {
                        // This block and the eleven that follow share one pattern: a column name
                        // plus comma, a placeholder plus comma, and a parameter with the same
                        // name. Moving a block changes the column order of the generated statement
                        // but not its meaning, because columns and placeholders are paired by
                        // position.
                        strSQLFields += "emp_id,";
                        strSQLValues = strSQLValues + "@emp_id,";
                        // The parameter carries the text produced by ToString rather than the
                        // value itself, so converting it to the column's type is left to the
                        // database.
                        objFieldParameter = new SqlParameter("@emp_id", emp_id.ToString());
                        objParametersArray.Add(objFieldParameter);
                        
                        
                        if (emp_id_changed)
                        {
                            // Three switches must all be true before a log is built: the global
                            // ClsValdaren_db1.audit, the per-table audit_employee, and the
                            // per-column audit_emp_id. If any one is false, the field is still
                            // inserted but is not logged.
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_employee)
                                {
                                    if (audit_emp_id)
                                    {
                                        // The fresh instance only serves as the receiver for
                                        // GetRecord. The out argument replaces tmpAuditAct with
                                        // whatever record GetRecord hands back.
                                        tmpAuditAct = new ClsAudit_actions();
                                        // The filter is built only from literals and reads
                                        // act_table_name='employee' AND act_column_name='emp_id'.
                                        // That selects the audit action defined for this table and
                                        // column. The lookup hits the database once per audited
                                        // changed field, before the insert runs.
                                        tmpAuditAct.GetRecord("act_table_name='" + "employee" + "' AND act_column_name='" + "emp_id" + "'", out tmpAuditAct);
                                        auditLog = new ClsAudit_logs();
                                        // act_key links the log row to the audit action found
                                        // above. It is whatever key the record returned by
                                        // GetRecord holds.
                                        auditLog.log_act_key = tmpAuditAct.act_key;
                                        // Every log built by this method is tagged as an Insert,
                                        // whichever field it covers.
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        // Only the new value is filled in. It is the same ToString
                                        // text that was placed in the parameter, so the log
                                        // matches what was sent.
                                        auditLog.log_new_value = emp_id.ToString();
                                        // auditUserId is a static value read at the moment the log
                                        // is built. Changing it later in the call does not affect
                                        // logs already queued.
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        // DateTime.Now is local time, captured while the statement
                                        // is still being built. The logged time therefore comes
                                        // slightly before the insert actually runs.
                                        auditLog.log_time = System.DateTime.Now;
                                        // The log waits in tmpAuditLogsParameters until the insert
                                        // has succeeded. Its log_rec_id is set only in the loop at
                                        // the end.
                                        tmpAuditLogsParameters.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }

                    // Fields are checked independently. With only emp_name and emp_email flagged,
                    // just those two blocks contribute and every other block is skipped.
                    if (emp_name_changed)
                    {
                        strSQLFields += "emp_name,";
                        strSQLValues = strSQLValues + "@emp_name,";
                        // A null emp_name is sent as an empty string, so through this path the
                        // column receives "" rather than SQL NULL. emp_login, emp_pwd,
                        // emp_homePhone, emp_mobile, emp_address and emp_email use the same rule.
                        objFieldParameter = new SqlParameter("@emp_name", emp_name ?? "");
                        objParametersArray.Add(objFieldParameter);
                        
                        
                        if (emp_name_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_employee)
                                {
                                    if (audit_emp_name)
                                    {
                                        tmpAuditAct = new ClsAudit_actions();
                                        tmpAuditAct.GetRecord("act_table_name='" + "employee" + "' AND act_column_name='" + "emp_name" + "'", out tmpAuditAct);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = tmpAuditAct.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        // The audit value uses the same null-to-empty rule as the
                                        // parameter, so a null name is logged as "".
                                        auditLog.log_new_value = emp_name ?? "";
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        tmpAuditLogsParameters.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }

                    // emp_title is sent through ToString like emp_id, not through the
                    // null-to-empty rule used for the text fields.
                    if (emp_title_changed)
                    {
                        strSQLFields += "emp_title,";
                        strSQLValues = strSQLValues + "@emp_title,";
                        objFieldParameter = new SqlParameter("@emp_title", emp_title.ToString());
                        objParametersArray.Add(objFieldParameter);
                        
                        
                        if (emp_title_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_employee)
                                {
                                    if (audit_emp_title)
                                    {
                                        tmpAuditAct = new ClsAudit_actions();
                                        // Each audited column has its own action row. The column
                                        // name in this filter is the same literal that was
                                        // appended to strSQLFields in this block.
                                        tmpAuditAct.GetRecord("act_table_name='" + "employee" + "' AND act_column_name='" + "emp_title" + "'", out tmpAuditAct);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = tmpAuditAct.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = emp_title.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        tmpAuditLogsParameters.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }

                    if (emp_login_changed)
                    {
                        strSQLFields += "emp_login,";
                        strSQLValues = strSQLValues + "@emp_login,";
                        // A null login is sent as "" here.
                        objFieldParameter = new SqlParameter("@emp_login", emp_login ?? "");
                        objParametersArray.Add(objFieldParameter);
                        
                        
                        if (emp_login_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_employee)
                                {
                                    if (audit_emp_login)
                                    {
                                        tmpAuditAct = new ClsAudit_actions();
                                        tmpAuditAct.GetRecord("act_table_name='" + "employee" + "' AND act_column_name='" + "emp_login" + "'", out tmpAuditAct);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = tmpAuditAct.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = emp_login.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        tmpAuditLogsParameters.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }

                    if (emp_pwd_changed)
                    {
                        strSQLFields += "emp_pwd,";
                        strSQLValues = strSQLValues + "@emp_pwd,";
                        objFieldParameter = new SqlParameter("@emp_pwd", emp_pwd ?? "");
                        objParametersArray.Add(objFieldParameter);
                        
                        
                        if (emp_pwd_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_employee)
                                {
                                    if (audit_emp_pwd)
                                    {
                                        tmpAuditAct = new ClsAudit_actions();
                                        tmpAuditAct.GetRecord("act_table_name='" + "employee" + "' AND act_column_name='" + "emp_pwd" + "'", out tmpAuditAct);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = tmpAuditAct.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = emp_pwd.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        tmpAuditLogsParameters.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }

                    if (emp_homePhone_changed)
                    {
                        strSQLFields += "emp_homePhone,";
                        strSQLValues = strSQLValues + "@emp_homePhone,";
                        // For the phone, mobile, address and email fields, the parameter value is
                        // the field itself or "" when it is null.
                        objFieldParameter = new SqlParameter("@emp_homePhone", emp_homePhone ?? "");
                        objParametersArray.Add(objFieldParameter);
                        
                        
                        if (emp_homePhone_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_employee)
                                {
                                    if (audit_emp_homePhone)
                                    {
                                        tmpAuditAct = new ClsAudit_actions();
                                        tmpAuditAct.GetRecord("act_table_name='" + "employee" + "' AND act_column_name='" + "emp_homePhone" + "'", out tmpAuditAct);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = tmpAuditAct.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = emp_homePhone.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        tmpAuditLogsParameters.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }

                    if (emp_mobile_changed)
                    {
                        strSQLFields += "emp_mobile,";
                        strSQLValues = strSQLValues + "@emp_mobile,";
                        objFieldParameter = new SqlParameter("@emp_mobile", emp_mobile ?? "");
                        objParametersArray.Add(objFieldParameter);
                        
                        
                        if (emp_mobile_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_employee)
                                {
                                    if (audit_emp_mobile)
                                    {
                                        tmpAuditAct = new ClsAudit_actions();
                                        tmpAuditAct.GetRecord("act_table_name='" + "employee" + "' AND act_column_name='" + "emp_mobile" + "'", out tmpAuditAct);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = tmpAuditAct.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = emp_mobile.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        tmpAuditLogsParameters.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }

                    if (emp_address_changed)
                    {
                        strSQLFields += "emp_address,";
                        strSQLValues = strSQLValues + "@emp_address,";
                        objFieldParameter = new SqlParameter("@emp_address", emp_address ?? "");
                        objParametersArray.Add(objFieldParameter);
                        
                        
                        if (emp_address_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_employee)
                                {
                                    if (audit_emp_address)
                                    {
                                        tmpAuditAct = new ClsAudit_actions();
                                        tmpAuditAct.GetRecord("act_table_name='" + "employee" + "' AND act_column_name='" + "emp_address" + "'", out tmpAuditAct);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = tmpAuditAct.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = emp_address.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        tmpAuditLogsParameters.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }

                    if (emp_email_changed)
                    {
                        strSQLFields += "emp_email,";
                        strSQLValues = strSQLValues + "@emp_email,";
                        objFieldParameter = new SqlParameter("@emp_email", emp_email ?? "");
                        objParametersArray.Add(objFieldParameter);
                        
                        
                        if (emp_email_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_employee)
                                {
                                    if (audit_emp_email)
                                    {
                                        tmpAuditAct = new ClsAudit_actions();
                                        tmpAuditAct.GetRecord("act_table_name='" + "employee" + "' AND act_column_name='" + "emp_email" + "'", out tmpAuditAct);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = tmpAuditAct.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = emp_email.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        tmpAuditLogsParameters.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }

                    if (emp_worksin_changed)
                    {
                        strSQLFields += "emp_worksin,";
                        strSQLValues = strSQLValues + "@emp_worksin,";
                        // emp_worksin goes through ToString, so the database receives text and
                        // converts it to the column's type.
                        objFieldParameter = new SqlParameter("@emp_worksin", emp_worksin.ToString());
                        objParametersArray.Add(objFieldParameter);
                        
                        
                        if (emp_worksin_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_employee)
                                {
                                    if (audit_emp_worksin)
                                    {
                                        tmpAuditAct = new ClsAudit_actions();
                                        tmpAuditAct.GetRecord("act_table_name='" + "employee" + "' AND act_column_name='" + "emp_worksin" + "'", out tmpAuditAct);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = tmpAuditAct.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = emp_worksin.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        tmpAuditLogsParameters.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }

                    if (emp_birthdate_changed)
                    {
                        strSQLFields += "emp_birthdate,";
                        strSQLValues = strSQLValues + "@emp_birthdate,";
                        // Boxing emp_birthdate to object lets a null value become DBNull.Value, so
                        // the column gets SQL NULL. A plain null as the parameter value would
                        // leave the parameter unsupplied to SQL Server.
                        objFieldParameter = new SqlParameter("@emp_birthdate", (object)emp_birthdate ?? DBNull.Value);
                        objParametersArray.Add(objFieldParameter);
                        
                        
                        if (emp_birthdate_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_employee)
                                {
                                    if (audit_emp_birthdate)
                                    {
                                        tmpAuditAct = new ClsAudit_actions();
                                        tmpAuditAct.GetRecord("act_table_name='" + "employee" + "' AND act_column_name='" + "emp_birthdate" + "'", out tmpAuditAct);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = tmpAuditAct.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        // ToString on a null nullable value gives "". A set date
                                        // is formatted with the current culture, so the logged
                                        // text depends on the machine's regional settings.
                                        auditLog.log_new_value = emp_birthdate.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        tmpAuditLogsParameters.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }

                    if (emp_image_changed)
                    {
                        strSQLFields += "emp_image,";
                        strSQLValues = strSQLValues + "@emp_image,";
                        // emp_image is sent as its ToString text, the same way emp_id, emp_title
                        // and emp_worksin are.
                        objFieldParameter = new SqlParameter("@emp_image", emp_image.ToString());
                        objParametersArray.Add(objFieldParameter);
                        
                        
                        if (emp_image_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_employee)
                                {
                                    if (audit_emp_image)
                                    {
                                        tmpAuditAct = new ClsAudit_actions();
                                        tmpAuditAct.GetRecord("act_table_name='" + "employee" + "' AND act_column_name='" + "emp_image" + "'", out tmpAuditAct);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = tmpAuditAct.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = emp_image.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        tmpAuditLogsParameters.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }

                    //Check if the string is empty - tell caller - no reason for doing it
                    if (strSQLFields == "")
                        return true;
                    //Remove comma that a signal each field has been added
                    strSQLFields = strSQLFields.Substring(0, strSQLFields.Length - 1);
                    // Both lists end in one trailing comma at this point. Dropping the last
                    // character turns "@emp_name,@emp_email," into "@emp_name,@emp_email". This is
                    // only reached when at least one field changed, so neither string is empty
                    // here.
                    strSQLValues = strSQLValues.Substring(0, strSQLValues.Length - 1);
                    // With emp_name and emp_email flagged, the statement becomes INSERT INTO
                    // [employee] (emp_name,emp_email) VALUES (@emp_name,@emp_email). Columns not
                    // listed are left to their database defaults.
                    strSQLInsert = "INSERT INTO [employee] (" + strSQLFields + ") VALUES (" + strSQLValues + ")";
                    //Execute the query.

                    if (objParametersArray.Count == 0)
                    {
                        // This branch runs the statement as plain text. A false result from the
                        // engine becomes an exception, which jumps to the catch block before
                        // oldData, the flags, replication or the audit logs are touched.
                        if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(strSQLInsert))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    else
                    {
                        // Sends the statement together with the SqlParameter list so that each
                        // @-placeholder is bound to its parameter. As in the other branch, a false
                        // result throws and skips every later step.
                        if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(strSQLInsert, objParametersArray))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    //fill oldData
                    oldData.emp_id = emp_id;
                    // The oldData snapshot gets all twelve fields, changed or not, so after a
                    // successful insert it mirrors the whole object as it was written.
                    oldData.emp_name = emp_name;
                    oldData.emp_title = emp_title;
                    oldData.emp_login = emp_login;
                    oldData.emp_pwd = emp_pwd;
                    oldData.emp_homePhone = emp_homePhone;
                    oldData.emp_mobile = emp_mobile;
                    oldData.emp_address = emp_address;
                    oldData.emp_email = emp_email;
                    oldData.emp_worksin = emp_worksin;
                    oldData.emp_birthdate = emp_birthdate;
                    oldData.emp_image = emp_image;
                    

                    //reset all fields to false
                    ResetChangesFlags();
                    // Replication needs both the global ClsValdaren_db1.replicationActive and this
                    // object's replicationActive. It receives the same statement text and the same
                    // parameter list that were just executed.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (objParametersArray.Count == 0)
                                ClsValdaren_db1.Replicate(strSQLInsert);
                            else
                                ClsValdaren_db1.Replicate(strSQLInsert, objParametersArray);
                    // Audit logs are written only after the insert, the oldData copy, the flag
                    // reset and any replication have all completed.
                    foreach (ClsAudit_logs tmplog in tmpAuditLogsParameters)
                    {
                        // Lets the Windows Forms message loop handle pending messages between log
                        // writes. Event handlers may therefore run here, at a point where the
                        // employee row exists but not every audit log has been written.
                        System.Windows.Forms.Application.DoEvents();
                        // df_emp_id is read once per log at this point, after the insert. Whatever
                        // value it holds now becomes the record id of each log.
                        tmplog.log_rec_id = this.df_emp_id;
                        
                        
                        // A false result from a log write is not read here. Only an exception from
                        // it reaches the catch block and turns the result into false, even though
                        // the employee row is already inserted.
                        tmplog.Add();
                    }

                    // Reached only when the insert succeeded and no later step threw.
                    return true;
                }
                catch (Exception ex)
                {
                    // debugMode shows the exception message in a modal message box before any
                    // other handling takes place.
                    if (ClsValdaren_db1.debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);

                    //should rethrow exception
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;

                    // Without debugExceptionsMode, every failure becomes a false result. The
                    // caller cannot tell from the result which step failed or whether the row was
                    // already inserted.
                    return false;
                }

            }

            /// <summary>
            /// Builds the same INSERT as Add but does not run it. The statement is appended to
            /// transactions and its SqlParameter list to parameters, both lists owned by the
            /// caller, so a later step can run all queued commands together. The audit-action
            /// lookups still query the database now. oldData and the change flags are updated as
            /// soon as the command is queued, not when it is executed. A call with no changed field
            /// appends nothing and returns true.
            /// </summary>
            public bool AddSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
            {


                string strSQLInsert;
                string strSQLValues = "";
                string strSQLFields = "";
                ClsAudit_actions tmpAuditAct;
                ClsAudit_logs auditLog;
                // Audit logs gathered here are later queued into the same caller lists instead of
                // being written directly.
                System.Collections.ArrayList tmpAuditLogsParameters = new System.Collections.ArrayList();

                SqlParameter objFieldParameter;

                // This list is appended to parameters as one element. transactions[i] and
                // parameters[i] are added together so the statement and its parameters stay at the
                // same index.
                System.Collections.ArrayList objParametersArray = new System.Collections.ArrayList(); //Array of sqlparameters
                MemoryStream objMemoryStream = new MemoryStream();  //sqlparameter value will be a byte array


                // An exception before the append leaves the caller's lists unchanged. One thrown
                // after the append, during replication or log queuing, leaves the insert already
                // in the lists.
                try
                {
                    
                    //Add all values to fields

                    if (emp_id_changed)
                    {
                        // The field order matches Add, so both methods produce identical statement
                        // text for the same set of changed fields.
                        strSQLFields += "emp_id,";
                        strSQLValues = strSQLValues + "@emp_id,";
                        // As in Add, the id is passed as its ToString text.
                        objFieldParameter = new SqlParameter("@emp_id", emp_id.ToString());
                        objParametersArray.Add(objFieldParameter);
                        
                        
                        if (emp_id_changed)
                        {
                            // The same three switches as in Add decide whether the field is
                            // logged: global audit, audit_employee, and the column's own flag.
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_employee)
                                {
                                    if (audit_emp_id)
                                    {
                                        tmpAuditAct = new ClsAudit_actions();
                                        // This lookup runs against the database right away, while
                                        // the command is being built, even though the insert
                                        // itself only runs later.
                                        tmpAuditAct.GetRecord("act_table_name='" + "employee" + "' AND act_column_name='" + "emp_id" + "'", out tmpAuditAct);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = tmpAuditAct.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = emp_id.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        // The timestamp is taken while the command is built, which
                                        // can be well before the caller actually executes the
                                        // queued commands.
                                        auditLog.log_time = System.DateTime.Now;
                                        tmpAuditLogsParameters.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }

                    if (emp_name_changed)
                    {
                        strSQLFields += "emp_name,";
                        strSQLValues = strSQLValues + "@emp_name,";
                        // A null name becomes "" here, the same as in Add.
                        objFieldParameter = new SqlParameter("@emp_name", emp_name ?? "");
                        objParametersArray.Add(objFieldParameter);
                        
                        
                        if (emp_name_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_employee)
                                {
                                    if (audit_emp_name)
                                    {
                                        tmpAuditAct = new ClsAudit_actions();
                                        tmpAuditAct.GetRecord("act_table_name='" + "employee" + "' AND act_column_name='" + "emp_name" + "'", out tmpAuditAct);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = tmpAuditAct.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        // Logged with the same null-to-empty rule as the
                                        // parameter, so the log value matches the queued value.
                                        auditLog.log_new_value = emp_name ?? "";
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        tmpAuditLogsParameters.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }

                    if (emp_title_changed)
                    {
                        strSQLFields += "emp_title,";
                        strSQLValues = strSQLValues + "@emp_title,";
                        objFieldParameter = new SqlParameter("@emp_title", emp_title.ToString());
                        objParametersArray.Add(objFieldParameter);
                        
                        
                        if (emp_title_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_employee)
                                {
                                    if (audit_emp_title)
                                    {
                                        tmpAuditAct = new ClsAudit_actions();
                                        tmpAuditAct.GetRecord("act_table_name='" + "employee" + "' AND act_column_name='" + "emp_title" + "'", out tmpAuditAct);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = tmpAuditAct.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = emp_title.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        tmpAuditLogsParameters.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }

                    if (emp_login_changed)
                    {
                        strSQLFields += "emp_login,";
                        strSQLValues = strSQLValues + "@emp_login,";
                        objFieldParameter = new SqlParameter("@emp_login", emp_login ?? "");
                        objParametersArray.Add(objFieldParameter);
                        
                        
                        if (emp_login_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_employee)
                                {
                                    if (audit_emp_login)
                                    {
                                        tmpAuditAct = new ClsAudit_actions();
                                        tmpAuditAct.GetRecord("act_table_name='" + "employee" + "' AND act_column_name='" + "emp_login" + "'", out tmpAuditAct);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = tmpAuditAct.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = emp_login.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        tmpAuditLogsParameters.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }

                    if (emp_pwd_changed)
                    {
                        strSQLFields += "emp_pwd,";
                        strSQLValues = strSQLValues + "@emp_pwd,";
                        objFieldParameter = new SqlParameter("@emp_pwd", emp_pwd ?? "");
                        objParametersArray.Add(objFieldParameter);
                        
                        
                        if (emp_pwd_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_employee)
                                {
                                    if (audit_emp_pwd)
                                    {
                                        tmpAuditAct = new ClsAudit_actions();
                                        tmpAuditAct.GetRecord("act_table_name='" + "employee" + "' AND act_column_name='" + "emp_pwd" + "'", out tmpAuditAct);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = tmpAuditAct.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = emp_pwd.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        tmpAuditLogsParameters.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }

                    if (emp_homePhone_changed)
                    {
                        strSQLFields += "emp_homePhone,";
                        strSQLValues = strSQLValues + "@emp_homePhone,";
                        // This block and the phone, mobile, address and email blocks after it send
                        // the field or "" when it is null.
                        objFieldParameter = new SqlParameter("@emp_homePhone", emp_homePhone ?? "");
                        objParametersArray.Add(objFieldParameter);
                        
                        
                        if (emp_homePhone_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_employee)
                                {
                                    if (audit_emp_homePhone)
                                    {
                                        tmpAuditAct = new ClsAudit_actions();
                                        tmpAuditAct.GetRecord("act_table_name='" + "employee" + "' AND act_column_name='" + "emp_homePhone" + "'", out tmpAuditAct);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = tmpAuditAct.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = emp_homePhone.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        tmpAuditLogsParameters.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }

                    if (emp_mobile_changed)
                    {
                        strSQLFields += "emp_mobile,";
                        strSQLValues = strSQLValues + "@emp_mobile,";
                        objFieldParameter = new SqlParameter("@emp_mobile", emp_mobile ?? "");
                        objParametersArray.Add(objFieldParameter);
                        
                        
                        if (emp_mobile_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_employee)
                                {
                                    if (audit_emp_mobile)
                                    {
                                        tmpAuditAct = new ClsAudit_actions();
                                        tmpAuditAct.GetRecord("act_table_name='" + "employee" + "' AND act_column_name='" + "emp_mobile" + "'", out tmpAuditAct);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = tmpAuditAct.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = emp_mobile.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        tmpAuditLogsParameters.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }

                    if (emp_address_changed)
                    {
                        strSQLFields += "emp_address,";
                        strSQLValues = strSQLValues + "@emp_address,";
                        objFieldParameter = new SqlParameter("@emp_address", emp_address ?? "");
                        objParametersArray.Add(objFieldParameter);
                        
                        
                        if (emp_address_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_employee)
                                {
                                    if (audit_emp_address)
                                    {
                                        tmpAuditAct = new ClsAudit_actions();
                                        tmpAuditAct.GetRecord("act_table_name='" + "employee" + "' AND act_column_name='" + "emp_address" + "'", out tmpAuditAct);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = tmpAuditAct.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = emp_address.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        tmpAuditLogsParameters.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }

                    if (emp_email_changed)
                    {
                        strSQLFields += "emp_email,";
                        strSQLValues = strSQLValues + "@emp_email,";
                        objFieldParameter = new SqlParameter("@emp_email", emp_email ?? "");
                        objParametersArray.Add(objFieldParameter);
                        
                        
                        if (emp_email_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_employee)
                                {
                                    if (audit_emp_email)
                                    {
                                        tmpAuditAct = new ClsAudit_actions();
                                        tmpAuditAct.GetRecord("act_table_name='" + "employee" + "' AND act_column_name='" + "emp_email" + "'", out tmpAuditAct);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = tmpAuditAct.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = emp_email.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        tmpAuditLogsParameters.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }

                    if (emp_worksin_changed)
                    {
                        strSQLFields += "emp_worksin,";
                        strSQLValues = strSQLValues + "@emp_worksin,";
                        // Sent as ToString text, identical to Add.
                        objFieldParameter = new SqlParameter("@emp_worksin", emp_worksin.ToString());
                        objParametersArray.Add(objFieldParameter);
                        
                        
                        if (emp_worksin_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_employee)
                                {
                                    if (audit_emp_worksin)
                                    {
                                        tmpAuditAct = new ClsAudit_actions();
                                        tmpAuditAct.GetRecord("act_table_name='" + "employee" + "' AND act_column_name='" + "emp_worksin" + "'", out tmpAuditAct);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = tmpAuditAct.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = emp_worksin.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        tmpAuditLogsParameters.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }

                    if (emp_birthdate_changed)
                    {
                        strSQLFields += "emp_birthdate,";
                        strSQLValues = strSQLValues + "@emp_birthdate,";
                        // A null birthdate becomes DBNull.Value so the queued parameter binds as
                        // SQL NULL when the caller runs it.
                        objFieldParameter = new SqlParameter("@emp_birthdate", (object)emp_birthdate ?? DBNull.Value);
                        objParametersArray.Add(objFieldParameter);
                        
                        
                        if (emp_birthdate_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_employee)
                                {
                                    if (audit_emp_birthdate)
                                    {
                                        tmpAuditAct = new ClsAudit_actions();
                                        tmpAuditAct.GetRecord("act_table_name='" + "employee" + "' AND act_column_name='" + "emp_birthdate" + "'", out tmpAuditAct);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = tmpAuditAct.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        // A null birthdate is logged as "". A set date is
                                        // formatted with the current culture.
                                        auditLog.log_new_value = emp_birthdate.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        tmpAuditLogsParameters.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }

                    if (emp_image_changed)
                    {
                        strSQLFields += "emp_image,";
                        strSQLValues = strSQLValues + "@emp_image,";
                        // As in Add, the image value travels as its ToString text.
                        objFieldParameter = new SqlParameter("@emp_image", emp_image.ToString());
                        objParametersArray.Add(objFieldParameter);
                        
                        
                        if (emp_image_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_employee)
                                {
                                    if (audit_emp_image)
                                    {
                                        tmpAuditAct = new ClsAudit_actions();
                                        tmpAuditAct.GetRecord("act_table_name='" + "employee" + "' AND act_column_name='" + "emp_image" + "'", out tmpAuditAct);
                                        auditLog = new ClsAudit_logs();
                                        auditLog.log_act_key = tmpAuditAct.act_key;
                                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        auditLog.log_new_value = emp_image.ToString();
                                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                                        auditLog.log_time = System.DateTime.Now;
                                        tmpAuditLogsParameters.Add(auditLog);
                                    }
                                }
                            }
                        }
                    }

                    //Check if the string is empty - tell caller - no reason for doing it
                    if (strSQLFields == "")
                        return true;
                    //Remove comma that a signal each field has been added
                    strSQLFields = strSQLFields.Substring(0, strSQLFields.Length - 1);
                    // Trims the trailing comma, exactly as Add does, so "@emp_id,@emp_name,"
                    // becomes "@emp_id,@emp_name".
                    strSQLValues = strSQLValues.Substring(0, strSQLValues.Length - 1);
                    // The text here is the same INSERT that Add would run for these flags. Only
                    // the way it is executed differs.
                    strSQLInsert = "INSERT INTO [employee] (" + strSQLFields + ") VALUES (" + strSQLValues + ")";
                    //Add to transactions
                    transactions.Add(strSQLInsert);
                    // The parameter list is added as a single element right after its statement.
                    // This index pairing is what a caller relies on to match transactions[i] with
                    // parameters[i].
                    parameters.Add(objParametersArray);

                    //fill oldData
                    oldData.emp_id = emp_id;
                    // The snapshot and the flag reset below happen at queue time. If the caller's
                    // later execution fails, this object already treats the row as saved.
                    oldData.emp_name = emp_name;
                    oldData.emp_title = emp_title;
                    oldData.emp_login = emp_login;
                    oldData.emp_pwd = emp_pwd;
                    oldData.emp_homePhone = emp_homePhone;
                    oldData.emp_mobile = emp_mobile;
                    oldData.emp_address = emp_address;
                    oldData.emp_email = emp_email;
                    oldData.emp_worksin = emp_worksin;
                    oldData.emp_birthdate = emp_birthdate;
                    oldData.emp_image = emp_image;
                    

                    //reset all fields to false
                    ResetChangesFlags();
                    // Both replication switches must be on. ReplicateSqlCommands gets the same
                    // statement and parameter list along with the caller's lists by reference, so
                    // any replication commands join the same queue after the insert.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (objParametersArray.Count == 0)
                                ClsValdaren_db1.ReplicateSqlCommands(strSQLInsert, ref transactions, ref parameters);
                            else
                                ClsValdaren_db1.ReplicateSqlCommands(strSQLInsert, objParametersArray, ref transactions, ref parameters);
                    // Logs are queued after the insert and any replication commands, so in the
                    // caller's lists they come after the statement they describe.
                    foreach (ClsAudit_logs tmplog in tmpAuditLogsParameters)
                    {
                        // Pumps pending window messages between queued logs, as Add does between
                        // written logs.
                        System.Windows.Forms.Application.DoEvents();
                        // df_emp_id is read now, at queue time. It is not re-read when the caller
                        // later executes the commands.
                        tmplog.log_rec_id = this.df_emp_id;
                        
                        
                        // Each log appends its own command and parameters to the same two lists,
                        // keeping the index pairing intact.
                        tmplog.AddSqlCommands(ref transactions, ref parameters);
                    }

                    // A true result means the commands were queued, not that anything was written
                    // to the database.
                    return true;
                }
                catch (Exception ex)
                {
                    // The failure handling matches Add: an optional message box, an optional
                    // rethrow, and otherwise a false result for the caller to check.
                    if (ClsValdaren_db1.debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);

                    //check if should rethrow exception
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;

                    //return false to be catched by the caller
                    return false;
                }

            }
            #endregion
        }


    }

}
