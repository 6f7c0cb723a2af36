/*
 * Maps rows of the payment and permission tables to objects and builds the SQL that reads and
 * updates them. For a payment, UpdateSqlCommands turns each field flagged as changed into a SET
 * item and queues one UPDATE into the caller's transactions and parameters lists, followed by
 * optional replication and audit-log commands. It then copies the current values into oldData and
 * clears the flags. The readers fill each field from a SqlDataReader, turn DBNull into zero or an
 * empty DateTime, mirror each value into oldData, and reset the change flags so that a freshly
 * loaded object reports nothing changed. Most methods catch errors and return false, showing a
 * message box in debugMode and rethrowing in debugExceptionsMode; the permission navigation
 * helpers build a WHERE and ORDER BY fragment and reuse the single-row reader.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using GenericDBEngine;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsPayment
        {
            /// <summary>
            /// Table-wide audit switch shared by every ClsPayment. A change is audited only when
            /// this flag, the instance's audit flag and that column's own audit flag are all true,
            /// as the nested ifs in UpdateSqlCommands require.
            /// </summary>
            public static bool audit_payment = true;

            /// <summary>
            /// Table-level replication switch. UpdateSqlCommands replicates the UPDATE only when
            /// both this flag and the outer ClsValdaren_db1.replicationActive are true.
            /// </summary>
            public static bool replicationActive = true;

            /// <summary>
            /// Snapshot of column values as they stood after the last load or queued update.
            /// UpdateSqlCommands compares against it to choose Insert or Update for each audit
            /// entry, then overwrites it once the command is queued.
            /// </summary>
            private class OldData
            {
                public long pay_id = 0;
                public long pay_order_id = 0;
                public short pay_type = 0;
                public DateTime pay_date;
                public double pay_amount = 0;
                public short pay_status = 0;
            }

            /// <summary>
            /// Queues work instead of running it: an UPDATE string goes into transactions and its
            /// parameter list goes into parameters at the same index, followed by replication and
            /// audit commands. It returns true with nothing queued when no column is flagged as
            /// changed, and false when an error is caught. The caller executes both lists
            /// afterwards, in order.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions,
                ref ArrayList parameters)
            {
                var sqlString = "UPDATE [payment] SET ";

                ClsAudit_actions auditAction;
                ClsAudit_logs al;
                var auditRecords = new ArrayList();
                var recId = (long)0;

                // Added to parameters next to the SQL string so the two lists stay index-aligned;
                // whether it holds entries also decides which replication overload runs.
                var updateParameters = new ArrayList();

                // The key as it stands at call time; every audit row produced by this update is
                // tagged with it.
                recId = df_pay_id;

                try
                {
                    // Each changed column appends "col=N'value'," so the finished clause always
                    // ends in a comma, which is stripped further down.
                    var setClause = "";

                    if (pay_id_changed)
                    {
                        setClause += "pay_id=N'" + df_pay_id + "',";

                        // All three audit switches must be on; if any one is off, the column is
                        // still written but not logged.
                        if (audit)
                            if (audit_payment)
                                if (audit_pay_id)
                                {
                                    auditAction = new ClsAudit_actions();
                                    // Looks up the audit-action row for this table/column pair;
                                    // its act_key links the log entry to that action.
                                    auditAction.GetRecord("act_table_name='payment' AND act_column_name='pay_id'", out auditAction);

                                    al = new ClsAudit_logs();
                                    al.log_act_key = auditAction.act_key;

                                    // A new value of 0 is logged as Delete; otherwise a 0 in
                                    // oldData means Insert, and anything else means Update.
                                    // Example: oldData.pay_id 0 and new 12 gives Insert, while old
                                    // 12 and new 15 gives Update.
                                    if (df_pay_id == 0) al.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.pay_id == 0)
                                            al.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else al.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    // The logged value is read through the property getter, so it
                                    // is the value being written, not the old one.
                                    al.log_new_value = pay_id.ToString();
                                    al.log_user_id = auditUserId;
                                    al.log_rec_id = recId;
                                    // The timestamp is taken when the command is queued, not when
                                    // the caller later executes it.
                                    al.log_time = System.DateTime.Now;

                                    // Log entries are only collected here; they are queued after
                                    // the UPDATE so they follow it in transactions.
                                    auditRecords.Add(al);
                                }
                    }
                    

                    if (pay_order_id_changed)
                    {
                        setClause += "pay_order_id=N'" + df_pay_order_id + "',";

                        if (audit)
                            if (audit_payment)
                                if (audit_pay_order_id)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='payment' AND act_column_name='pay_order_id'",
                                        out auditAction);

                                    al = new ClsAudit_logs();
                                    al.log_act_key = auditAction.act_key;

                                    // Same rule as for pay_id: new 0 means Delete, old 0 means
                                    // Insert, otherwise Update.
                                    if (df_pay_order_id == 0) al.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.pay_order_id == 0)
                                            al.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else al.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    al.log_new_value = pay_order_id.ToString();
                                    al.log_user_id = auditUserId;
                                    al.log_rec_id = recId;
                                    al.log_time = System.DateTime.Now;

                                    auditRecords.Add(al);
                                }
                    }
                    

                    if (pay_type_changed)
                    {
                        setClause += "pay_type=N'" + df_pay_type + "',";

                        if (audit)
                            if (audit_payment)
                                if (audit_pay_type)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='payment' AND act_column_name='pay_type'", out auditAction);

                                    al = new ClsAudit_logs();
                                    al.log_act_key = auditAction.act_key;

                                    // Same zero rule applied to the short pay_type: new 0 is
                                    // Delete, old 0 is Insert.
                                    if (df_pay_type == 0) al.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.pay_type == 0)
                                            al.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else al.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    al.log_new_value = pay_type.ToString();
                                    al.log_user_id = auditUserId;
                                    al.log_rec_id = recId;
                                    al.log_time = System.DateTime.Now;

                                    auditRecords.Add(al);
                                }
                    }
                    

                    if (pay_date_changed)
                    {
                        // The DateTime goes into the SQL through its default string conversion.
                        setClause += "pay_date=N'" + df_pay_date + "',";

                        if (audit)
                            if (audit_payment)
                                if (audit_pay_date)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='payment' AND act_column_name='pay_date'", out auditAction);

                                    al = new ClsAudit_logs();
                                    al.log_act_key = auditAction.act_key;

                                    // A cleared date is detected by comparing its text with the
                                    // literal that a zeroed DateTime (new DateTime(), which the
                                    // readers assign for DBNull) prints in that format. A matching
                                    // new value means Delete, and a matching old value means
                                    // Insert.
                                    if (df_pay_date.ToString() == "1/1/0001 12:00:00 AM")
                                        al.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.pay_date.ToString() == "1/1/0001 12:00:00 AM")
                                            al.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else al.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    al.log_new_value = pay_date.ToString();
                                    al.log_user_id = auditUserId;
                                    al.log_rec_id = recId;
                                    al.log_time = System.DateTime.Now;

                                    auditRecords.Add(al);
                                }
                    }
                    

                    if (pay_amount_changed)
                    {
                        // The amount goes in through its default string conversion, e.g. 12.5
                        // becomes N'12.5'.
                        setClause += "pay_amount=N'" + df_pay_amount + "',";

                        if (audit)
                            if (audit_payment)
                                if (audit_pay_amount)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='payment' AND act_column_name='pay_amount'",
                                        out auditAction);

                                    al = new ClsAudit_logs();
                                    al.log_act_key = auditAction.act_key;

                                    // Exact comparison with 0 decides Delete and Insert for the
                                    // amount, as for the integer columns.
                                    if (df_pay_amount == 0) al.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.pay_amount == 0)
                                            al.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else al.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    al.log_new_value = pay_amount.ToString();
                                    al.log_user_id = auditUserId;
                                    al.log_rec_id = recId;
                                    al.log_time = System.DateTime.Now;

                                    auditRecords.Add(al);
                                }
                    }
                    

                    if (pay_status_changed)
                    {
                        setClause += "pay_status=N'" + df_pay_status + "',";

                        if (audit)
                            if (audit_payment)
                                if (audit_pay_status)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='payment' AND act_column_name='pay_status'",
                                        out auditAction);

                                    al = new ClsAudit_logs();
                                    al.log_act_key = auditAction.act_key;

                                    // Same zero rule for pay_status: new 0 is Delete, old 0 is
                                    // Insert, otherwise Update.
                                    if (df_pay_status == 0) al.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.pay_status == 0)
                                            al.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else al.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    al.log_new_value = pay_status.ToString();
                                    al.log_user_id = auditUserId;
                                    al.log_rec_id = recId;
                                    al.log_time = System.DateTime.Now;

                                    auditRecords.Add(al);
                                }
                    }
                    

                    // No flag was set, so nothing is queued and the call still counts as success.
                    // oldData and the flags are left untouched.
                    if (setClause == "")
                        return true;

                    sqlString += setClause;

                    // Drops the trailing comma. Example: pay_type=2 and pay_status=1 changed on
                    // record 7 give "UPDATE [payment] SET pay_type=N'2',pay_status=N'1'" and,
                    // after the WHERE below, " WHERE pay_id='7'".
                    if (sqlString[sqlString.Length - 1] == ',')
                        sqlString = sqlString.Substring(0,
                            sqlString.Length - 1);

                    var whereClause = " WHERE ";
                    // The key item is written with a trailing " AND " to match the multi-key
                    // pattern; the next line cuts those five characters off.
                    whereClause += "pay_id='" + df_pay_id + "' AND ";

                    // Example: " WHERE pay_id='7' AND " minus its last 5 characters leaves " WHERE
                    // pay_id='7'".
                    whereClause = whereClause.Substring(0, whereClause.Length - 5);

                    sqlString += whereClause;

                    // The SQL and its parameter list are added together so that transactions[i]
                    // always pairs with parameters[i].
                    transactions.Add(sqlString);
                    parameters.Add(updateParameters);

                    // Refreshes the snapshot so the next call's audit compares against the values
                    // just queued.
                    oldData.pay_id = pay_id;
                    oldData.pay_order_id = pay_order_id;
                    oldData.pay_type = pay_type;
                    oldData.pay_date = pay_date;
                    oldData.pay_amount = pay_amount;
                    oldData.pay_status = pay_status;

                    // Clearing the flags means a second call with no new edits queues nothing.
                    ResetChangesFlags();

                    // Replication commands are appended after the UPDATE and before the audit
                    // logs; the overload is picked by whether any parameters were collected.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (updateParameters.Count == 0)
                                ReplicateSqlCommands(sqlString, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(sqlString, updateParameters, ref transactions, ref parameters);

                    foreach (ClsAudit_logs auditLog in auditRecords)
                    {
                        // Pumps pending window messages between queued log entries; UI event
                        // handlers can therefore run while this loop is in progress.
                        Application.DoEvents();

                        // Each log entry appends its own insert command and parameters to the same
                        // lists.
                        auditLog.AddSqlCommands(ref transactions, ref parameters);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    // Error path: show the message in debugMode, rethrow in debugExceptionsMode,
                    // otherwise report failure through the return value. Anything already appended
                    // to the lists stays there.
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;

                    return false;
                }
            }

            /// <summary>
            /// Static readers that build ClsPayment objects from rows of the payment table, each
            /// leaving the object with oldData equal to the loaded values and no change flags set.
            /// </summary>
            public static class Functions
            {
                /// <summary>
                /// Returns true with payment set to the first matching row, or true with payment
                /// null when no row matches. It returns false with payment null only when an error
                /// is caught. The condition is placed after WHERE as given.
                /// </summary>
                public static bool GetRecord(string condition,
                    out ClsPayment payment)
                {
                    // Created up front so the out parameter is assigned on every path; it is
                    // replaced with null when there is no row or an error occurs.
                    payment = new ClsPayment();

                    var s = "SELECT * FROM [payment]";
                    s += " WHERE " + condition;

                    try
                    {
                        // Opens its own SqlEngine from connectionString, unlike GetRecords and
                        // GetAll, which use the shared sqlEngine.
                        var engine = new SqlEngine(connectionString);
                        SqlDataReader dr;

                        // A failed read is turned into an exception so it takes the same catch
                        // path as any other error.
                        if (!engine.ReadData(s, out dr))
                            throw new Exception("Error in Get function");

                        // Only the first row is read; any further matches are ignored.
                        if (dr.Read())
                        {
                            // Pattern for every column: DBNull becomes 0, otherwise the value is
                            // parsed from its string form.
                            if (!Convert.IsDBNull(dr["pay_id"]))
                            {
                                payment.pay_id = Convert.ToInt64(dr["pay_id"].ToString());
                            }
                            else payment.pay_id = (long)0;
                            // Copying into oldData marks the loaded value as the baseline for
                            // later audit decisions.
                            payment.oldData.pay_id = payment.pay_id;

                            if (!Convert.IsDBNull(dr["pay_order_id"]))
                            {
                                payment.pay_order_id = Convert.ToInt64(dr["pay_order_id"].ToString());
                            }
                            else payment.pay_order_id = (long)0;
                            payment.oldData.pay_order_id = payment.pay_order_id;

                            if (!Convert.IsDBNull(dr["pay_type"]))
                            {
                                payment.pay_type = Convert.ToInt16(dr["pay_type"].ToString());
                            }
                            else payment.pay_type = (short)0;
                            payment.oldData.pay_type = payment.pay_type;

                            if (!Convert.IsDBNull(dr["pay_date"]))
                            {
                                // The date is parsed from its string form; DBNull becomes new
                                // DateTime(), the zeroed value that the audit code treats as
                                // cleared.
                                payment.pay_date = Convert.ToDateTime(dr["pay_date"].ToString());
                            }
                            else payment.pay_date = new DateTime();
                            payment.oldData.pay_date = payment.pay_date;

                            if (!Convert.IsDBNull(dr["pay_amount"]))
                            {
                                payment.pay_amount = Convert.ToDouble(dr["pay_amount"].ToString());
                            }
                            else payment.pay_amount = 0;
                            payment.oldData.pay_amount = payment.pay_amount;

                            if (!Convert.IsDBNull(dr["pay_status"]))
                            {
                                payment.pay_status = Convert.ToInt16(dr["pay_status"].ToString());
                            }
                            else payment.pay_status = (short)0;
                            payment.oldData.pay_status = payment.pay_status;

                            // Assigning fields can set change flags, so they are cleared last to
                            // leave a freshly loaded object with nothing pending.
                            payment.ResetChangesFlags();
                        }
                        else payment = null;

                        // Closed only on the success path, after the row has been consumed.
                        dr.Close();
                        return true;
                    }
                    catch (Exception e)
                    {
                        if (debugMode)
                            MessageBox.Show(e.Message);
                        if (debugExceptionsMode)
                            throw e;
                    }
                    // Reached only after a caught error that was not rethrown.
                    payment = null;
                    return false;
                }

                /// <summary>
                /// Fills the list with one object per matching row and returns true; an empty list
                /// with true means no rows matched. On a caught error it returns false, and the
                /// list keeps any rows already read.
                /// </summary>
                public static bool GetRecords(string condition,
                    out ArrayList paymentRecords)
                {
                    paymentRecords = new ArrayList();
                    ClsPayment payment;

                    var s = "SELECT * FROM [payment]";
                    s += " WHERE " + condition;

                    try
                    {
                        SqlDataReader dr;

                        // Uses the shared sqlEngine instead of opening a new engine.
                        if (!sqlEngine.ReadData(s, out dr))
                            throw new Exception("Error in Get function");

                        while (dr.Read())
                        {
                            // A new object per row, so list entries never share state.
                            payment = new ClsPayment();
                            if (!Convert.IsDBNull(dr["pay_id"]))
                            {
                                payment.pay_id = Convert.ToInt64(dr["pay_id"].ToString());
                            }
                            else payment.pay_id = (long)0;
                            payment.oldData.pay_id = payment.pay_id;

                            if (!Convert.IsDBNull(dr["pay_order_id"]))
                            {
                                payment.pay_order_id = Convert.ToInt64(dr["pay_order_id"].ToString());
                            }
                            else payment.pay_order_id = (long)0;
                            payment.oldData.pay_order_id = payment.pay_order_id;

                            if (!Convert.IsDBNull(dr["pay_type"]))
                            {
                                payment.pay_type = Convert.ToInt16(dr["pay_type"].ToString());
                            }
                            else payment.pay_type = (short)0;
                            payment.oldData.pay_type = payment.pay_type;

                            if (!Convert.IsDBNull(dr["pay_date"]))
                            {
                                payment.pay_date = Convert.ToDateTime(dr["pay_date"].ToString());
                            }
                            else payment.pay_date = new DateTime();
                            payment.oldData.pay_date = payment.pay_date;

                            if (!Convert.IsDBNull(dr["pay_amount"]))
                            {
                                payment.pay_amount = Convert.ToDouble(dr["pay_amount"].ToString());
                            }
                            else payment.pay_amount = 0;
                            payment.oldData.pay_amount = payment.pay_amount;

                            if (!Convert.IsDBNull(dr["pay_status"]))
                            {
                                payment.pay_status = Convert.ToInt16(dr["pay_status"].ToString());
                            }
                            else payment.pay_status = (short)0;
                            payment.oldData.pay_status = payment.pay_status;

                            payment.ResetChangesFlags();

                            // Added only after its flags are reset, so every entry starts
                            // unchanged.
                            paymentRecords.Add(payment);
                        }
                        dr.Close();
                        return true;
                    }
                    catch (Exception e)
                    {
                        if (debugMode)
                            MessageBox.Show(e.Message);
                        if (debugExceptionsMode)
                            throw e;
                    }

                    return false;
                }

                /// <summary>
                /// Same as GetRecords but with no WHERE, so every row of the table is returned.
                /// </summary>
                public static bool GetAll(out ArrayList paymentRecords)
                {
                    paymentRecords = new ArrayList();
                    ClsPayment payment;

                    var s = "SELECT * FROM [payment]";

                    try
                    {
                        SqlDataReader dr;

                        if (!sqlEngine.ReadData(s, out dr))
                            throw new Exception("Error in Get function");

                        while (dr.Read())
                        {
                            payment = new ClsPayment();
                            if (!Convert.IsDBNull(dr["pay_id"]))
                            {
                                payment.pay_id = Convert.ToInt64(dr["pay_id"].ToString());
                            }
                            else payment.pay_id = (long)0;
                            payment.oldData.pay_id = payment.pay_id;

                            if (!Convert.IsDBNull(dr["pay_order_id"]))
                            {
                                payment.pay_order_id = Convert.ToInt64(dr["pay_order_id"].ToString());
                            }
                            else payment.pay_order_id = (long)0;
                            payment.oldData.pay_order_id = payment.pay_order_id;

                            if (!Convert.IsDBNull(dr["pay_type"]))
                            {
                                payment.pay_type = Convert.ToInt16(dr["pay_type"].ToString());
                            }
                            else payment.pay_type = (short)0;
                            payment.oldData.pay_type = payment.pay_type;

                            if (!Convert.IsDBNull(dr["pay_date"]))
                            {
                                payment.pay_date = Convert.ToDateTime(dr["pay_date"].ToString());
                            }
                            else payment.pay_date = new DateTime();
                            payment.oldData.pay_date = payment.pay_date;

                            if (!Convert.IsDBNull(dr["pay_amount"]))
                            {
                                payment.pay_amount = Convert.ToDouble(dr["pay_amount"].ToString());
                            }
                            else payment.pay_amount = 0;
                            payment.oldData.pay_amount = payment.pay_amount;

                            if (!Convert.IsDBNull(dr["pay_status"]))
                            {
                                payment.pay_status = Convert.ToInt16(dr["pay_status"].ToString());
                            }
                            else payment.pay_status = (short)0;
                            payment.oldData.pay_status = payment.pay_status;

                            payment.ResetChangesFlags();

                            paymentRecords.Add(payment);
                        }
                        dr.Close();

                        return true;
                    }
                    catch (Exception e)
                    {
                        if (debugMode)
                            MessageBox.Show(e.Message);
                        if (debugExceptionsMode)
                            throw e;
                    }

                    return false;
                }
            }

            /// <summary>
            /// Column names as properties, so callers can build conditions and sort columns without
            /// repeating string literals.
            /// </summary>
            public static class Column_Names
            {
                public static string pay_id
                {
                    get { return "pay_id"; }
                }

                public static string pay_order_id
                {
                    get { return "pay_order_id"; }
                }

                public static string pay_type
                {
                    get { return "pay_type"; }
                }

                public static string pay_date
                {
                    get { return "pay_date"; }
                }

                public static string pay_amount
                {
                    get { return "pay_amount"; }
                }

                public static string pay_status
                {
                    get { return "pay_status"; }
                }
            }
        }


        public partial class ClsPermission
        {
            /// <summary>
            /// Default query text exposed through BasicQueryString.
            /// </summary>
            private string basicQueryString = "SELECT * FROM [permission]";

            /// <summary>
            /// SQL strings that DependanciesExist runs in order through sqlEngine.DataExists.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();

            /// <summary>
            /// Backing fields read by the properties and used to build the key condition in the
            /// parameterless GetRecord overloads.
            /// </summary>
            private long df_perm_emp_id;
            private short df_perm_module;
            private short df_perm_type;

            /// <summary>
            /// Set by each property setter and cleared by ResetChangesFlags.
            /// </summary>
            private bool perm_emp_id_changed = false;
            private bool perm_module_changed = false;
            private bool perm_type_changed = false;

            /// <summary>
            /// Per-column audit switches; they start off.
            /// </summary>
            private bool audit_perm_emp_id = false;
            private bool audit_perm_module = false;
            private bool audit_perm_type = false;

            private OldData oldData = new OldData();

            public ClsPermission()
            {
            }

            /// <summary>
            /// Goes through the setters, so both key columns are flagged as changed and mirrored
            /// into oldData.
            /// </summary>
            public ClsPermission(long perm_emp_id,
                short perm_module)
            {
                this.perm_emp_id = perm_emp_id;
                this.perm_module = perm_module;
            }

            /// <summary>
            /// Reports through dependancyExists whether any query in relationshipChecks finds data.
            /// The return value only says whether the checks ran without error.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                // Starts true, so an empty relationshipChecks list returns true with
                // dependancyExists still true.
                dependancyExists = true;

                try
                {
                    foreach (string s in relationshipChecks)
                    {
                        // If DataExists reports failure, the method stops and returns false;
                        // dependancyExists holds whatever that call left in it.
                        if (!sqlEngine.DataExists(s, out dependancyExists))
                            return false;

                        // The first check that finds data ends the loop; later checks are not run.
                        if (dependancyExists)
                            return true;
                    }

                    // Reaching here after at least one check means that every check found nothing.
                    return true;
                }

                catch (Exception e)
                {
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }

                return false;
            }

            /// <summary>
            /// Returns the table name rather than the field values.
            /// </summary>
            public override string ToString()
            {
                return "permission";
            }

            public string BasicQueryString
            {
                get { return basicQueryString; }
                set { basicQueryString = value; }
            }

            /// <summary>
            /// The setter writes oldData as well as the field, so for permissions oldData always
            /// follows the latest assigned value.
            /// </summary>
            public long perm_emp_id
            {
                get
                {
                    return df_perm_emp_id;
                }
                set
                {
                    df_perm_emp_id = value;
                    oldData.perm_emp_id = value;
                    perm_emp_id_changed = true;
                }
            }

            public short perm_module
            {
                get
                {
                    return df_perm_module;
                }
                set
                {
                    df_perm_module = value;
                    oldData.perm_module = value;
                    perm_module_changed = true;
                }
            }

            public short perm_type
            {
                get
                {
                    return df_perm_type;
                }
                set
                {
                    df_perm_type = value;
                    oldData.perm_type = value;
                    perm_type_changed = true;
                }
            }

            /// <summary>
            /// Clears all three flags; the readers call it after filling a record.
            /// </summary>
            public void ResetChangesFlags()
            {
                perm_emp_id_changed = false;
                perm_module_changed = false;
                perm_type_changed = false;
            }

            /// <summary>
            /// Baseline values for a permission; the setters and readers write it.
            /// </summary>
            private class OldData
            {
                public long perm_emp_id = 0;
                public short perm_module = 0;
                public short perm_type = 0;
            }

            /// <summary>
            /// Reads one row from a reader owned by the caller and does not close it. It returns
            /// true with permission null when no row is left, and false with null on a caught
            /// error.
            /// </summary>
            public bool GetRecord(SqlDataReader dr,
                out ClsPermission permission)
            {
                // Assigned first so the out parameter is set on every path.
                permission = new ClsPermission();

                try
                {
                    // Advances the caller's reader by one row; calling again reads the next row.
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["perm_emp_id"]))
                        {
                            permission.perm_emp_id = Convert.ToInt64(dr["perm_emp_id"].ToString());
                        }
                        else permission.perm_emp_id = (long)0;
                        permission.oldData.perm_emp_id = permission.perm_emp_id;

                        if (!Convert.IsDBNull(dr["perm_module"]))
                        {
                            permission.perm_module = Convert.ToInt16(dr["perm_module"].ToString());
                        }
                        else permission.perm_module = (short)0;
                        permission.oldData.perm_module = permission.perm_module;

                        if (!Convert.IsDBNull(dr["perm_type"]))
                        {
                            permission.perm_type = Convert.ToInt16(dr["perm_type"].ToString());
                        }
                        else permission.perm_type = (short)0;
                        permission.oldData.perm_type = permission.perm_type;

                        permission.ResetChangesFlags();
                    }
                    else permission = null;

                    // Success even when permission was set to null for a missing row.
                    return true;
                }

                catch (Exception e)
                {
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }

                permission = null;
                return false;
            }

            /// <summary>
            /// Returns true with the first matching row, true with null when there is none, and
            /// false with null on a caught error. The condition follows WHERE unchanged, so it may
            /// carry its own ORDER BY, as GetNext relies on.
            /// </summary>
            public bool GetRecord(string condition,
                out ClsPermission permission)
            {
                var s = "SELECT * FROM [permission]";
                s += " WHERE " + condition;

                permission = new ClsPermission();

                try
                {
                    // Opens a dedicated SqlEngine from connectionString for this query.
                    var engine = new SqlEngine(connectionString);
                    SqlDataReader dr;

                    if (!engine.ReadData(s, out dr))
                        throw new Exception("Error in Get function");

                    // Only the first row is used, which gives GetNext and GetPrevious their
                    // nearest neighbour through the ORDER BY.
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["perm_emp_id"]))
                        {
                            permission.perm_emp_id = Convert.ToInt64(dr["perm_emp_id"].ToString());
                        }
                        else permission.perm_emp_id = (long)0;
                        permission.oldData.perm_emp_id = permission.perm_emp_id;

                        if (!Convert.IsDBNull(dr["perm_module"]))
                        {
                            permission.perm_module = Convert.ToInt16(dr["perm_module"].ToString());
                        }
                        else permission.perm_module = (short)0;
                        permission.oldData.perm_module = permission.perm_module;

                        if (!Convert.IsDBNull(dr["perm_type"]))
                        {
                            permission.perm_type = Convert.ToInt16(dr["perm_type"].ToString());
                        }
                        else permission.perm_type = (short)0;
                        permission.oldData.perm_type = permission.perm_type;

                        // Setter calls flagged every column, so the flags are cleared to mark the
                        // object as unchanged.
                        permission.ResetChangesFlags();
                    }
                    else permission = null;

                    dr.Close();
                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }
                permission = null;
                return false;
            }

            /// <summary>
            /// Reloads this object in place, using perm_emp_id and perm_module as the key. A
            /// missing row is raised as an exception, so the method returns false (or rethrows in
            /// debugExceptionsMode) instead of leaving a null.
            /// </summary>
            public bool GetRecord()
            {
                try
                {
                    var condition = " WHERE ";
                    // Example: emp 4 and module 2 build " WHERE perm_emp_id='4' AND
                    // perm_module='2' AND ", and the trim below removes the final " AND ".
                    condition += "perm_emp_id='" + df_perm_emp_id + "' AND ";
                    condition += "perm_module='" + df_perm_module + "' AND ";

                    condition = condition.Substring(0, condition.Length - 5);

                    var sqlString = "SELECT * FROM [permission]" + condition;

                    var engine = new SqlEngine(connectionString);
                    SqlDataReader dr;

                    if (!engine.ReadData(sqlString, out dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["perm_emp_id"]))
                        {
                            // Assigning through the property sets the changed flag and oldData;
                            // ResetChangesFlags below clears the flag again.
                            perm_emp_id = Convert.ToInt64(dr["perm_emp_id"].ToString());
                        }
                        else perm_emp_id = (long)0;
                        oldData.perm_emp_id = perm_emp_id;

                        if (!Convert.IsDBNull(dr["perm_module"]))
                        {
                            perm_module = Convert.ToInt16(dr["perm_module"].ToString());
                        }
                        else perm_module = (short)0;
                        oldData.perm_module = perm_module;

                        if (!Convert.IsDBNull(dr["perm_type"]))
                        {
                            perm_type = Convert.ToInt16(dr["perm_type"].ToString());
                        }
                        else perm_type = (short)0;
                        oldData.perm_type = perm_type;

                        ResetChangesFlags();
                    }
                    else
                    {
                        // The reader is closed before throwing, because the catch block does not
                        // close it.
                        dr.Close();
                        throw new Exception("Record not found");
                    }

                    dr.Close();
                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }

                return false;
            }


            /// <summary>
            /// Like the parameterless GetRecord but returns the row as a new object instead of
            /// changing this one. It returns true with null when the key matches nothing.
            /// </summary>
            public bool GetRecord(out ClsPermission permission)
            {
                var condition = " WHERE ";
                condition += "perm_emp_id='" + df_perm_emp_id + "' AND ";
                condition += "perm_module='" + df_perm_module + "' AND ";

                condition = condition.Substring(0, condition.Length - 5);

                // The new object is pre-keyed with this object's key; it is replaced by the loaded
                // row, or by null if no row matches.
                permission = new ClsPermission(df_perm_emp_id, df_perm_module);

                var sqlString = "SELECT * FROM [permission]" + condition;

                try
                {
                    var engine = new SqlEngine(connectionString);
                    SqlDataReader dr;

                    if (!engine.ReadData(sqlString, out dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["perm_emp_id"]))
                        {
                            permission.perm_emp_id = Convert.ToInt64(dr["perm_emp_id"].ToString());
                        }
                        else permission.perm_emp_id = (long)0;
                        permission.oldData.perm_emp_id = permission.perm_emp_id;

                        if (!Convert.IsDBNull(dr["perm_module"]))
                        {
                            permission.perm_module = Convert.ToInt16(dr["perm_module"].ToString());
                        }
                        else permission.perm_module = (short)0;
                        permission.oldData.perm_module = permission.perm_module;

                        if (!Convert.IsDBNull(dr["perm_type"]))
                        {
                            permission.perm_type = Convert.ToInt16(dr["perm_type"].ToString());
                        }
                        else permission.perm_type = (short)0;
                        permission.oldData.perm_type = permission.perm_type;

                        // The constructor and the setters flagged columns, so the flags are
                        // cleared after loading.
                        permission.ResetChangesFlags();
                    }
                    else permission = null;

                    dr.Close();
                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }
                permission = null;
                return false;
            }


            /// <summary>
            /// Returns every matching row as a new ClsPermission through the shared sqlEngine; no
            /// matches gives an empty list and true.
            /// </summary>
            public bool GetRecords(string condition,
                out ArrayList permissionRecords)
            {
                permissionRecords = new ArrayList();
                ClsPermission permission;

                var s = "SELECT * FROM [permission]";
                s += " WHERE " + condition;

                try
                {
                    SqlDataReader dr;

                    if (!sqlEngine.ReadData(s, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        permission = new ClsPermission();
                        if (!Convert.IsDBNull(dr["perm_emp_id"]))
                        {
                            permission.perm_emp_id = Convert.ToInt64(dr["perm_emp_id"].ToString());
                        }
                        else permission.perm_emp_id = (long)0;
                        permission.oldData.perm_emp_id = permission.perm_emp_id;

                        if (!Convert.IsDBNull(dr["perm_module"]))
                        {
                            permission.perm_module = Convert.ToInt16(dr["perm_module"].ToString());
                        }
                        else permission.perm_module = (short)0;
                        permission.oldData.perm_module = permission.perm_module;

                        if (!Convert.IsDBNull(dr["perm_type"]))
                        {
                            permission.perm_type = Convert.ToInt16(dr["perm_type"].ToString());
                        }
                        else permission.perm_type = (short)0;
                        permission.oldData.perm_type = permission.perm_type;

                        permission.ResetChangesFlags();

                        permissionRecords.Add(permission);
                    }
                    dr.Close();
                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }

                return false;
            }

            /// <summary>
            /// GetRecords without a WHERE: loads the whole permission table.
            /// </summary>
            public bool GetAll(out ArrayList permissionRecords)
            {
                permissionRecords = new ArrayList();
                ClsPermission permission;

                var s = "SELECT * FROM [permission]";

                try
                {
                    SqlDataReader dr;

                    if (!sqlEngine.ReadData(s, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        permission = new ClsPermission();
                        if (!Convert.IsDBNull(dr["perm_emp_id"]))
                        {
                            permission.perm_emp_id = Convert.ToInt64(dr["perm_emp_id"].ToString());
                        }
                        else permission.perm_emp_id = (long)0;
                        permission.oldData.perm_emp_id = permission.perm_emp_id;

                        if (!Convert.IsDBNull(dr["perm_module"]))
                        {
                            permission.perm_module = Convert.ToInt16(dr["perm_module"].ToString());
                        }
                        else permission.perm_module = (short)0;
                        permission.oldData.perm_module = permission.perm_module;

                        if (!Convert.IsDBNull(dr["perm_type"]))
                        {
                            permission.perm_type = Convert.ToInt16(dr["perm_type"].ToString());
                        }
                        else permission.perm_type = (short)0;
                        permission.oldData.perm_type = permission.perm_type;

                        permission.ResetChangesFlags();

                        permissionRecords.Add(permission);
                    }
                    dr.Close();

                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }

                return false;
            }

            /// <summary>
            /// Finds the row whose colName is just above cmpValue. Example: ("perm_module", "3")
            /// queries "WHERE perm_module&gt;'3' ORDER BY perm_module" and keeps the first row.
            /// </summary>
            public bool GetNext(string colName,
                string cmpValue,
                out ClsPermission nextRecord)
            {
                // Single quotes in cmpValue are doubled, e.g. O'Neil becomes O''Neil; a null
                // cmpValue becomes an empty string in the concatenation.
                return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "'" + " ORDER BY " + colName,
                    out nextRecord);
            }

            /// <summary>
            /// Same as GetNext, with sqlCondition joined by AND before the ORDER BY, e.g.
            /// "perm_module&gt;'3' AND perm_type=1 ORDER BY perm_module".
            /// </summary>
            public bool GetNext(string colName,
                string cmpValue,
                string sqlCondition,
                out ClsPermission nextRecord)
            {
                return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "'" + " AND " + sqlCondition + " ORDER BY " +
                                 colName, out nextRecord);
            }

            /// <summary>
            /// Mirror of GetNext: a less-than comparison with descending order, so the first row is
            /// the nearest value below cmpValue.
            /// </summary>
            public bool GetPrevious(string colName,
                string cmpValue,
                out ClsPermission prevRecord)
            {
                return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "'" + " ORDER BY " + colName + " DESC",
                    out prevRecord);
            }

            /// <summary>
            /// GetPrevious with an extra condition joined by AND before the descending ORDER BY.
            /// </summary>
            public bool GetPrevious(string colName,
                string cmpValue,
                string sqlCondition,
                out ClsPermission prevRecord)
            {
                return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "'" + " AND " + sqlCondition + " ORDER BY " +
                                 colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Loads the row that sorts first by colName through the shared sqlEngine. It returns
            /// false only if ReadData fails, and true with null when the table is empty. It has no
            /// catch, so exceptions reach the caller.
            /// </summary>
            public bool GetFirst(string colName,
                out ClsPermission firstRecord)
            {
                firstRecord = null;

                SqlDataReader dr;
                var sqlString = "SELECT * FROM [permission] ORDER BY " + colName;
                if (!sqlEngine.ReadData(sqlString, out dr))
                    return false;

                // GetRecord(dr) returns false only on a caught error, and that is turned into an
                // exception here; an empty result still counts as success.
                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");
                // GetRecord(dr) leaves the reader open, so this method closes it.
                dr.Close();

                return true;
            }
        }
    }
}
