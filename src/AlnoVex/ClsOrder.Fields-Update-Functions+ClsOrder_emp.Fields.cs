/*
 * Maps rows of the [order] table to ClsOrder objects and keeps per-column change state for rows of
 * [Order_emp] in ClsOrder_emp. Each ClsOrder property setter stores the value, mirrors it into
 * oldData and raises a changed flag. Update or UpdateSqlCommands then builds one UPDATE from only
 * the flagged columns and may collect audit log entries. Update runs the statement at once, while
 * UpdateSqlCommands appends it to lists the caller owns; both then clear the flags. The Functions
 * readers fill new objects from SELECT results and call ResetChangesFlags, so a freshly loaded
 * record has nothing to save. ClsOrder_emp tracks changes the same way, but its nullable and
 * string setters ignore values equal to the stored ones.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.IO;
using System.Data;
using System.Globalization;
using GenericDBEngine;
using System.Windows.Forms;

namespace AlnoVex
{
    /// <summary>File partial class functions</summary>
    static public partial class ClsValdaren_db1
    {

        #region ClsOrder

        #region Class summary
        /// <summary>class ClsOrder: answers for e-Order</summary>
        #endregion

        public partial class ClsOrder
        {
            #region GENERAL

            #region GENERAL: properties

            /// <summary>
            /// Table-wide switch shared by every ClsOrder instance. Update and UpdateSqlCommands
            /// build an audit entry for a column only when this switch, the audit setting and that
            /// column's own audit_ flag are all true, so setting it to false stops auditing of
            /// every order column.
            /// </summary>
            static public bool audit_order = true;
            /// <summary>
            /// Shared by all instances. An update is replicated only when both this switch and
            /// ClsValdaren_db1.replicationActive are true, so turning off either one stops
            /// replication of order updates.
            /// </summary>
            static public bool replicationActive = true;
            #endregion

            #region GENERAL: data members

            /// <summary>
            /// Backing fields for the seven column properties. Update and UpdateSqlCommands read
            /// these fields directly when they turn values into SQL text.
            /// </summary>
            private long df_order_id;
            private long df_order_branch;
            private long df_order_client;
            private short df_order_status;
            private DateTime df_order_date;
            private double df_order_discount;
            private double df_order_price;
            /// <summary>
            /// One changed flag per column. Each property setter sets its flag, the update methods
            /// read the flags to choose the SET columns, and ResetChangesFlags clears them after a
            /// load or a save.
            /// </summary>
            private bool order_id_changed = false;
            private bool order_branch_changed = false;
            private bool order_client_changed = false;
            private bool order_status_changed = false;
            private bool order_date_changed = false;
            private bool order_discount_changed = false;
            private bool order_price_changed = false;
            /// <summary>
            /// Per-instance audit switches, all false by default. An update logs a changed column
            /// only when that column's switch here is true, along with the two wider switches.
            /// </summary>
            private bool audit_order_id = false;
            private bool audit_order_branch = false;
            private bool audit_order_client = false;
            private bool audit_order_status = false;
            private bool audit_order_date = false;
            private bool audit_order_discount = false;
            private bool audit_order_price = false;
            /// <summary>
            /// Holds a second copy of each column value. Every setter writes the new value here
            /// too, and the readers and both update methods copy all current values into it. The
            /// audit code uses its text to decide whether a change is logged as Insert.
            /// </summary>
            private OldData oldData = new OldData();
            #endregion

            #endregion

            #region FUNCTIONS

            #region FUNCTIONS: column names

            /// <summary>
            /// Literal column names of the [order] table. They match the names used in the SQL text
            /// and reader lookups below; for example, Column_Names.order_price gives "order_price".
            /// </summary>
            public static class Column_Names
            {
                static public string order_id { get { return "order_id"; } }
                static public string order_branch { get { return "order_branch"; } }
                static public string order_client { get { return "order_client"; } }
                static public string order_status { get { return "order_status"; } }
                static public string order_date { get { return "order_date"; } }
                static public string order_discount { get { return "order_discount"; } }
                static public string order_price { get { return "order_price"; } }
            }
            #endregion

            #region FUNCTIONS: Set and Get

            /// <summary>
            /// The setter raises the flag even when the value is the same, so assigning order_id =
            /// order_id still puts order_id into the next UPDATE.
            /// </summary>
            public long order_id
            {
                get
                {
                    return df_order_id;
                }
                set
                {
                    df_order_id = value;
                    oldData.order_id = value;
                    order_id_changed = true;
                }
            }
            /// <summary>
            /// Follows the same rule as order_id: each assignment stores the value, mirrors it into
            /// oldData and flags the column, whatever the previous value was.
            /// </summary>
            public long order_branch
            {
                get
                {
                    return df_order_branch;
                }
                set
                {
                    df_order_branch = value;
                    oldData.order_branch = value;
                    order_branch_changed = true;
                }
            }
            public long order_client
            {
                get
                {
                    return df_order_client;
                }
                set
                {
                    df_order_client = value;
                    oldData.order_client = value;
                    order_client_changed = true;
                }
            }
            /// <summary>
            /// A short value. The readers load it with Convert.ToInt16, so a stored number outside
            /// -32768..32767 makes that load fail.
            /// </summary>
            public short order_status
            {
                get
                {
                    return df_order_status;
                }
                set
                {
                    df_order_status = value;
                    oldData.order_status = value;
                    order_status_changed = true;
                }
            }
            /// <summary>
            /// The readers assign a default DateTime (year 1, midnight) when the column is NULL.
            /// The audit rules treat that value as empty, the way they treat 0 in the numeric
            /// columns.
            /// </summary>
            public DateTime order_date
            {
                get
                {
                    return df_order_date;
                }
                set
                {
                    df_order_date = value;
                    oldData.order_date = value;
                    order_date_changed = true;
                }
            }
            /// <summary>
            /// Written to SQL with the invariant culture, so 12.5 becomes '12.5' whatever decimal
            /// separator the machine uses.
            /// </summary>
            public double order_discount
            {
                get
                {
                    return df_order_discount;
                }
                set
                {
                    df_order_discount = value;
                    oldData.order_discount = value;
                    order_discount_changed = true;
                }
            }
            /// <summary>
            /// Same setter pattern as the other columns. The value is also stored as a double, so
            /// SQL text is produced with the invariant culture in the update methods.
            /// </summary>
            public double order_price
            {
                get
                {
                    return df_order_price;
                }
                set
                {
                    df_order_price = value;
                    oldData.order_price = value;
                    order_price_changed = true;
                }
            }

            #endregion

            #region FUNCTIONS: Changes

            /// <summary>
            /// Clears only the changed flags; the values and oldData stay as they are. The readers
            /// call it after filling an object, and the update methods call it after building the
            /// statement, so the next update sends only later edits.
            /// </summary>
            public void ResetChangesFlags()
            {
                order_id_changed = false;
                order_branch_changed = false;
                order_client_changed = false;
                order_status_changed = false;
                order_date_changed = false;
                order_discount_changed = false;
                order_price_changed = false;
            }
            #endregion

            #region FUNCTIONS: Update

            /// <summary>
            /// Builds an UPDATE for the flagged columns and runs it through sqlEngine. It then
            /// syncs oldData, clears the flags, replicates the statement and writes the collected
            /// audit entries, in that order. It returns true on success, or when nothing was
            /// flagged. An exception before the statement succeeds leaves the flags set, so a retry
            /// sends the same columns.
            /// </summary>
            public bool Update()
            {
                string command = "UPDATE [order] SET ";
                ClsAudit_actions audit_action_record;
                ClsAudit_logs audit_log_record;
                // Audit entries are only collected during the SET loop. They are written after the
                // UPDATE has run, so a failing statement leaves no log rows from this call.
                ArrayList log_actions = new ArrayList();
                long rec_id = 0;
                ArrayList parameters = new ArrayList();
                MemoryStream ms = new MemoryStream();
                // The row id is captured before the SET text is built and is stored on every audit
                // entry as the affected record.
                rec_id = df_order_id;


                try
                {
                    // Collects "column=N'value'," fragments in a fixed column order: id, branch,
                    // client, status, date, discount, price. Each fragment ends with a comma,
                    // which is trimmed later.
                    string setValues = "";
                    if (order_id_changed)
                    {
                        // Numbers are embedded as text inside N'...' literals; for example,
                        // order_id 42 gives order_id=N'42',. SQL Server converts the string to the
                        // column's type.
                        setValues += "order_id=N'" + df_order_id.ToString() + "',";
                        // Three nested switches guard each audit entry: the audit setting, the
                        // table-wide audit_order, and this column's audit_order_id.
                        if (audit)
                        {
                            if (audit_order)
                            {
                                if (audit_order_id)
                                {
                                    audit_action_record = new ClsAudit_actions();
                                    // Looks up the audit action registered for the order table and
                                    // this column. The act_key of that action ties the new log
                                    // entry to it.
                                    audit_action_record.GetRecord("act_table_name='order' AND act_column_name='order_id'", out audit_action_record);
                                    audit_log_record = new ClsAudit_logs();
                                    audit_log_record.log_act_key = audit_action_record.act_key;
                                    // The action type is chosen in order. A new value whose text
                                    // is "0" is logged as Delete. Otherwise, an oldData value
                                    // whose text is "0" gives Insert. Anything else is logged as
                                    // Update.
                                    if (df_order_id.ToString() == "0")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.order_id.ToString() == "0")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    // Only the new value is recorded, as text. The log entry has
                                    // no field for the previous value.
                                    audit_log_record.log_new_value = order_id.ToString();
                                    audit_log_record.log_user_id = auditUserId;
                                    audit_log_record.log_rec_id = rec_id;
                                    // Local time taken while the entry is built, which is before
                                    // the UPDATE statement is sent.
                                    audit_log_record.log_time = DateTime.Now;
                                    log_actions.Add(audit_log_record);
                                }
                            }
                        }
                    }
                    // Uses the same fragment and audit pattern as order_id, keyed on the
                    // order_branch action record.
                    if (order_branch_changed)
                    {
                        setValues += "order_branch=N'" + df_order_branch.ToString() + "',";
                        if (audit)
                        {
                            if (audit_order)
                            {
                                if (audit_order_branch)
                                {
                                    audit_action_record = new ClsAudit_actions();
                                    audit_action_record.GetRecord("act_table_name='order' AND act_column_name='order_branch'", out audit_action_record);
                                    audit_log_record = new ClsAudit_logs();
                                    audit_log_record.log_act_key = audit_action_record.act_key;
                                    if (df_order_branch.ToString() == "0")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.order_branch.ToString() == "0")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_record.log_new_value = order_branch.ToString();
                                    audit_log_record.log_user_id = auditUserId;
                                    audit_log_record.log_rec_id = rec_id;
                                    audit_log_record.log_time = DateTime.Now;
                                    log_actions.Add(audit_log_record);
                                }
                            }
                        }
                    }
                    // Uses the same pattern for order_client; its log entry also carries rec_id,
                    // the id of the row being updated.
                    if (order_client_changed)
                    {
                        setValues += "order_client=N'" + df_order_client.ToString() + "',";
                        if (audit)
                        {
                            if (audit_order)
                            {
                                if (audit_order_client)
                                {
                                    audit_action_record = new ClsAudit_actions();
                                    audit_action_record.GetRecord("act_table_name='order' AND act_column_name='order_client'", out audit_action_record);
                                    audit_log_record = new ClsAudit_logs();
                                    audit_log_record.log_act_key = audit_action_record.act_key;
                                    if (df_order_client.ToString() == "0")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.order_client.ToString() == "0")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_record.log_new_value = order_client.ToString();
                                    audit_log_record.log_user_id = auditUserId;
                                    audit_log_record.log_rec_id = rec_id;
                                    audit_log_record.log_time = DateTime.Now;
                                    log_actions.Add(audit_log_record);
                                }
                            }
                        }
                    }
                    // Status is a short, but it is embedded the same way, for example
                    // order_status=N'2',.
                    if (order_status_changed)
                    {
                        setValues += "order_status=N'" + df_order_status.ToString() + "',";
                        if (audit)
                        {
                            if (audit_order)
                            {
                                if (audit_order_status)
                                {
                                    audit_action_record = new ClsAudit_actions();
                                    audit_action_record.GetRecord("act_table_name='order' AND act_column_name='order_status'", out audit_action_record);
                                    audit_log_record = new ClsAudit_logs();
                                    audit_log_record.log_act_key = audit_action_record.act_key;
                                    if (df_order_status.ToString() == "0")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.order_status.ToString() == "0")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_record.log_new_value = order_status.ToString();
                                    audit_log_record.log_user_id = auditUserId;
                                    audit_log_record.log_rec_id = rec_id;
                                    audit_log_record.log_time = DateTime.Now;
                                    log_actions.Add(audit_log_record);
                                }
                            }
                        }
                    }
                    if (order_date_changed)
                    {
                        // Dates are formatted as yyyy-MM-ddTHH:mm:ss.fff with the invariant
                        // culture. The text therefore keeps milliseconds and doesn't depend on the
                        // current culture's date layout.
                        setValues += "order_date=N'" + df_order_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                        if (audit)
                        {
                            if (audit_order)
                            {
                                if (audit_order_date)
                                {
                                    audit_action_record = new ClsAudit_actions();
                                    audit_action_record.GetRecord("act_table_name='order' AND act_column_name='order_date'", out audit_action_record);
                                    audit_log_record = new ClsAudit_logs();
                                    audit_log_record.log_act_key = audit_action_record.act_key;
                                    // The literal is the text compared against for an empty date.
                                    // A matching new value is logged as Delete and a matching
                                    // oldData value as Insert, just as "0" works for the numeric
                                    // columns.
                                    if (df_order_date.ToString() == "1/1/0001 12:00:00 AM")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.order_date.ToString() == "1/1/0001 12:00:00 AM")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_record.log_new_value = order_date.ToString();
                                    audit_log_record.log_user_id = auditUserId;
                                    audit_log_record.log_rec_id = rec_id;
                                    audit_log_record.log_time = DateTime.Now;
                                    log_actions.Add(audit_log_record);
                                }
                            }
                        }
                    }
                    if (order_discount_changed)
                    {
                        // The invariant culture keeps a dot as the decimal separator; for example,
                        // 0.15 is written as order_discount=N'0.15',.
                        setValues += "order_discount=N'" + df_order_discount.ToString(CultureInfo.InvariantCulture) + "',";
                        if (audit)
                        {
                            if (audit_order)
                            {
                                if (audit_order_discount)
                                {
                                    audit_action_record = new ClsAudit_actions();
                                    audit_action_record.GetRecord("act_table_name='order' AND act_column_name='order_discount'", out audit_action_record);
                                    audit_log_record = new ClsAudit_logs();
                                    audit_log_record.log_act_key = audit_action_record.act_key;
                                    // The test uses the plain ToString text, so only an exact zero
                                    // counts as Delete; a discount of 0.0001 is logged as Insert
                                    // or Update.
                                    if (df_order_discount.ToString() == "0")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.order_discount.ToString() == "0")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_record.log_new_value = order_discount.ToString();
                                    audit_log_record.log_user_id = auditUserId;
                                    audit_log_record.log_rec_id = rec_id;
                                    audit_log_record.log_time = DateTime.Now;
                                    log_actions.Add(audit_log_record);
                                }
                            }
                        }
                    }
                    if (order_price_changed)
                    {
                        // The price fragment uses the same invariant formatting as the discount;
                        // for example, 19.5 gives order_price=N'19.5',.
                        setValues += "order_price=N'" + df_order_price.ToString(CultureInfo.InvariantCulture) + "',";
                        if (audit)
                        {
                            if (audit_order)
                            {
                                if (audit_order_price)
                                {
                                    audit_action_record = new ClsAudit_actions();
                                    audit_action_record.GetRecord("act_table_name='order' AND act_column_name='order_price'", out audit_action_record);
                                    audit_log_record = new ClsAudit_logs();
                                    audit_log_record.log_act_key = audit_action_record.act_key;
                                    if (df_order_price.ToString() == "0")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.order_price.ToString() == "0")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_record.log_new_value = order_price.ToString();
                                    audit_log_record.log_user_id = auditUserId;
                                    audit_log_record.log_rec_id = rec_id;
                                    audit_log_record.log_time = DateTime.Now;
                                    log_actions.Add(audit_log_record);
                                }
                            }
                        }
                    }
                    // When nothing is flagged, no SQL is sent, nothing is replicated and no audit
                    // entries are written, yet the call still reports success.
                    if (setValues == "")
                        return true;
                    command += setValues;
                    // Drops the trailing comma of the last fragment; for example, "SET
                    // order_status=N'2',order_price=N'19.5'," becomes "SET
                    // order_status=N'2',order_price=N'19.5'".
                    if (command[command.Length - 1] == ',')
                        command = command.Substring(0, command.Length - 1);
                    string conditions = " WHERE ";


                    // The condition is built as " WHERE order_id='42' AND ". The row is matched by
                    // the current df_order_id value.
                    conditions += "order_id='" + df_order_id.ToString() + "' AND ";

                    // Cuts the last five characters, " AND ", leaving " WHERE order_id='42'".
                    conditions = conditions.Substring(0, conditions.Length - 5);

                    // Full example for id 42 with status and price changed: UPDATE [order] SET
                    // order_status=N'2',order_price=N'19.5' WHERE order_id='42'.
                    command += conditions;

                    // The parameter count picks the NonQueryCommand overload. A false result
                    // becomes an exception, so the catch block handles it and the flags stay set.
                    if (parameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(command))
                            throw (new Exception("Error in Update function"));
                    }
                    else
                        if (!sqlEngine.NonQueryCommand(command, parameters))
                        throw (new Exception("Error in Update function"));

                    // Once the statement has run, every column, flagged or not, is copied into
                    // oldData.
                    oldData.order_id = order_id;
                    oldData.order_branch = order_branch;
                    oldData.order_client = order_client;
                    oldData.order_status = order_status;
                    oldData.order_date = order_date;
                    oldData.order_discount = order_discount;
                    oldData.order_price = order_price;

                    // Flags are cleared only after the statement succeeded, so a later call sends
                    // only columns assigned after this point.
                    ResetChangesFlags();


                    // Replication needs both the outer switch and the class switch. It receives
                    // exactly the SQL text that was just run.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (parameters.Count == 0)
                                Replicate(command);
                            else
                                Replicate(command, parameters);

                    // Audit entries are written one at a time after the update.
                    // Application.DoEvents lets queued window messages run between writes. An
                    // exception in Add skips the remaining entries and goes to the catch block.
                    foreach (ClsAudit_logs logActionRecord in log_actions)
                    {
                        Application.DoEvents();
                        logActionRecord.Add();
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    // Errors are handled in two ways: debugMode shows the message in a dialog, and
                    // debugExceptionsMode rethrows it to the caller. With both off, the method
                    // quietly returns false.
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw (ex);
                }

                // Reached only after a caught exception when debugExceptionsMode is off.
                return false;
            }
            /// <summary>
            /// Uses the same SET, WHERE and audit rules as Update, but sends nothing for the update
            /// itself. The statement goes into transactions and its parameter list into parameters
            /// at the matching position, followed by any replication and audit commands. Both lists
            /// belong to the caller, who runs them later as one batch.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string command = "UPDATE [order] SET ";
                ClsAudit_actions audit_action_record;
                ClsAudit_logs audit_log_record;
                ArrayList log_actions = new ArrayList();
                long rec_id = 0;
                // This statement's own parameter list. It is added to parameters as a single
                // element, so index i of parameters stays paired with index i of transactions.
                ArrayList sqlParameters = new ArrayList();
                MemoryStream ms = new MemoryStream();
                // As in Update, the row id for audit entries is captured before the SET text is
                // built.
                rec_id = df_order_id;


                try
                {
                    // Builds the same fragments in the same column order as Update, so both
                    // methods produce identical SQL for the same flags.
                    string setValues = "";
                    if (order_id_changed)
                    {
                        setValues += "order_id=N'" + df_order_id.ToString() + "',";
                        if (audit)
                        {
                            if (audit_order)
                            {
                                if (audit_order_id)
                                {
                                    audit_action_record = new ClsAudit_actions();
                                    audit_action_record.GetRecord("act_table_name='order' AND act_column_name='order_id'", out audit_action_record);
                                    audit_log_record = new ClsAudit_logs();
                                    audit_log_record.log_act_key = audit_action_record.act_key;
                                    if (df_order_id.ToString() == "0")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.order_id.ToString() == "0")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_record.log_new_value = order_id.ToString();
                                    audit_log_record.log_user_id = auditUserId;
                                    audit_log_record.log_rec_id = rec_id;
                                    audit_log_record.log_time = DateTime.Now;
                                    log_actions.Add(audit_log_record);
                                }
                            }
                        }
                    }
                    if (order_branch_changed)
                    {
                        setValues += "order_branch=N'" + df_order_branch.ToString() + "',";
                        if (audit)
                        {
                            if (audit_order)
                            {
                                if (audit_order_branch)
                                {
                                    audit_action_record = new ClsAudit_actions();
                                    audit_action_record.GetRecord("act_table_name='order' AND act_column_name='order_branch'", out audit_action_record);
                                    audit_log_record = new ClsAudit_logs();
                                    audit_log_record.log_act_key = audit_action_record.act_key;
                                    if (df_order_branch.ToString() == "0")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.order_branch.ToString() == "0")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_record.log_new_value = order_branch.ToString();
                                    audit_log_record.log_user_id = auditUserId;
                                    audit_log_record.log_rec_id = rec_id;
                                    audit_log_record.log_time = DateTime.Now;
                                    log_actions.Add(audit_log_record);
                                }
                            }
                        }
                    }
                    if (order_client_changed)
                    {
                        setValues += "order_client=N'" + df_order_client.ToString() + "',";
                        if (audit)
                        {
                            if (audit_order)
                            {
                                if (audit_order_client)
                                {
                                    audit_action_record = new ClsAudit_actions();
                                    audit_action_record.GetRecord("act_table_name='order' AND act_column_name='order_client'", out audit_action_record);
                                    audit_log_record = new ClsAudit_logs();
                                    audit_log_record.log_act_key = audit_action_record.act_key;
                                    if (df_order_client.ToString() == "0")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.order_client.ToString() == "0")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_record.log_new_value = order_client.ToString();
                                    audit_log_record.log_user_id = auditUserId;
                                    audit_log_record.log_rec_id = rec_id;
                                    audit_log_record.log_time = DateTime.Now;
                                    log_actions.Add(audit_log_record);
                                }
                            }
                        }
                    }
                    if (order_status_changed)
                    {
                        setValues += "order_status=N'" + df_order_status.ToString() + "',";
                        if (audit)
                        {
                            if (audit_order)
                            {
                                if (audit_order_status)
                                {
                                    audit_action_record = new ClsAudit_actions();
                                    audit_action_record.GetRecord("act_table_name='order' AND act_column_name='order_status'", out audit_action_record);
                                    audit_log_record = new ClsAudit_logs();
                                    audit_log_record.log_act_key = audit_action_record.act_key;
                                    if (df_order_status.ToString() == "0")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.order_status.ToString() == "0")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_record.log_new_value = order_status.ToString();
                                    audit_log_record.log_user_id = auditUserId;
                                    audit_log_record.log_rec_id = rec_id;
                                    audit_log_record.log_time = DateTime.Now;
                                    log_actions.Add(audit_log_record);
                                }
                            }
                        }
                    }
                    if (order_date_changed)
                    {
                        setValues += "order_date=N'" + df_order_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                        if (audit)
                        {
                            if (audit_order)
                            {
                                if (audit_order_date)
                                {
                                    audit_action_record = new ClsAudit_actions();
                                    audit_action_record.GetRecord("act_table_name='order' AND act_column_name='order_date'", out audit_action_record);
                                    audit_log_record = new ClsAudit_logs();
                                    audit_log_record.log_act_key = audit_action_record.act_key;
                                    if (df_order_date.ToString() == "1/1/0001 12:00:00 AM")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.order_date.ToString() == "1/1/0001 12:00:00 AM")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_record.log_new_value = order_date.ToString();
                                    audit_log_record.log_user_id = auditUserId;
                                    audit_log_record.log_rec_id = rec_id;
                                    audit_log_record.log_time = DateTime.Now;
                                    log_actions.Add(audit_log_record);
                                }
                            }
                        }
                    }
                    if (order_discount_changed)
                    {
                        setValues += "order_discount=N'" + df_order_discount.ToString(CultureInfo.InvariantCulture) + "',";
                        if (audit)
                        {
                            if (audit_order)
                            {
                                if (audit_order_discount)
                                {
                                    audit_action_record = new ClsAudit_actions();
                                    audit_action_record.GetRecord("act_table_name='order' AND act_column_name='order_discount'", out audit_action_record);
                                    audit_log_record = new ClsAudit_logs();
                                    audit_log_record.log_act_key = audit_action_record.act_key;
                                    if (df_order_discount.ToString() == "0")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.order_discount.ToString() == "0")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_record.log_new_value = order_discount.ToString();
                                    audit_log_record.log_user_id = auditUserId;
                                    audit_log_record.log_rec_id = rec_id;
                                    audit_log_record.log_time = DateTime.Now;
                                    log_actions.Add(audit_log_record);
                                }
                            }
                        }
                    }
                    if (order_price_changed)
                    {
                        setValues += "order_price=N'" + df_order_price.ToString(CultureInfo.InvariantCulture) + "',";
                        if (audit)
                        {
                            if (audit_order)
                            {
                                if (audit_order_price)
                                {
                                    audit_action_record = new ClsAudit_actions();
                                    audit_action_record.GetRecord("act_table_name='order' AND act_column_name='order_price'", out audit_action_record);
                                    audit_log_record = new ClsAudit_logs();
                                    audit_log_record.log_act_key = audit_action_record.act_key;
                                    if (df_order_price.ToString() == "0")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (oldData.order_price.ToString() == "0")
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        audit_log_record.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_record.log_new_value = order_price.ToString();
                                    audit_log_record.log_user_id = auditUserId;
                                    audit_log_record.log_rec_id = rec_id;
                                    audit_log_record.log_time = DateTime.Now;
                                    log_actions.Add(audit_log_record);
                                }
                            }
                        }
                    }
                    // With no changes, nothing is appended to either list and the call reports
                    // success.
                    if (setValues == "")
                        return true;
                    command += setValues;
                    if (command[command.Length - 1] == ',')
                        command = command.Substring(0, command.Length - 1);
                    string conditions = " WHERE ";


                    // Produces the same WHERE text as Update; for example, " WHERE order_id='42'
                    // AND " is trimmed to " WHERE order_id='42'".
                    conditions += "order_id='" + df_order_id.ToString() + "' AND ";

                    conditions = conditions.Substring(0, conditions.Length - 5);

                    command += conditions;

                    // The command and its parameter list are appended together. Adding one without
                    // the other would shift every later pairing in the batch.
                    transactions.Add(command);
                    parameters.Add(sqlParameters);

                    // oldData and the flags are updated as soon as the command is queued, before
                    // the caller runs the batch. A second call with no new edits queues nothing.
                    oldData.order_id = order_id;
                    oldData.order_branch = order_branch;
                    oldData.order_client = order_client;
                    oldData.order_status = order_status;
                    oldData.order_date = order_date;
                    oldData.order_discount = order_discount;
                    oldData.order_price = order_price;

                    ResetChangesFlags();

                    // Replication commands are appended after the update command, so the batch
                    // runs them in that order.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (sqlParameters.Count == 0)
                                ReplicateSqlCommands(command, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(command, sqlParameters, ref transactions, ref parameters);

                    // Audit inserts are appended last, after the update and any replication
                    // commands, through AddSqlCommands on the same caller-owned lists.
                    foreach (ClsAudit_logs logActionRecord in log_actions)
                    {
                        Application.DoEvents();
                        logActionRecord.AddSqlCommands(ref transactions, ref parameters);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    // Error handling matches Update: show the message in debugMode, rethrow in
                    // debugExceptionsMode, otherwise return false. Entries already appended to the
                    // lists stay there.
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw (ex);
                }

                return false;
            }

            #endregion

            #region FUNCTIONS: GetRecord

            /// <summary>
            /// Holds one value per column. The defaults, 0 and a default DateTime, match what the
            /// readers assign for NULL and what the audit rules read as empty.
            /// </summary>
            private class OldData
            {
                public long order_id = 0;
                public long order_branch = 0;
                public long order_client = 0;
                public short order_status = 0;
                public DateTime order_date = new DateTime();
                public double order_discount = 0;
                public double order_price = 0;
            }

            /// <summary>
            /// Static readers that turn [order] rows into ClsOrder objects. A condition is pasted
            /// as raw SQL after WHERE, for example "order_client=7".
            /// </summary>
            public static class Functions
            {
                /// <summary>
                /// Reads only the first row that matches the condition. It returns true with a
                /// loaded order when a row exists, true with order null when none matches, and
                /// false with order null after a caught exception, so callers must check both
                /// results.
                /// </summary>
                public static bool GetRecord(string condition, out ClsOrder order)
                {
                    order = new ClsOrder();

                    string command = "SELECT * FROM [order]";

                    command += " WHERE " + condition;
                    SqlEngine engine;
                    SqlDataReader reader;
                    try
                    {
                        // Opens its own SqlEngine from connectionString, instead of using the
                        // shared sqlEngine that GetRecords and GetAll use.
                        engine = new SqlEngine(connectionString);
                        if (!engine.ReadData(command, out reader))
                            throw (new Exception("Error in Get function"));
                        if (reader.Read())
                        {
                            // A NULL column becomes 0, or a default DateTime for order_date. A
                            // non-null value goes through ToString and Convert; for example, a
                            // bigint 42 becomes "42" and then 42L.
                            if (!Convert.IsDBNull(reader["order_id"]))
                            {
                                // Assigning through the property raises the changed flag and fills
                                // oldData; the ResetChangesFlags call at the end of the row undoes
                                // the flag.
                                order.order_id = Convert.ToInt64(reader["order_id"].ToString());
                            }
                            else order.order_id = 0;
                            // Copies the loaded value into oldData explicitly, alongside the copy
                            // the setter already made.
                            order.oldData.order_id = order.order_id;
                            if (!Convert.IsDBNull(reader["order_branch"]))
                            {
                                order.order_branch = Convert.ToInt64(reader["order_branch"].ToString());
                            }
                            else order.order_branch = 0;
                            order.oldData.order_branch = order.order_branch;
                            if (!Convert.IsDBNull(reader["order_client"]))
                            {
                                order.order_client = Convert.ToInt64(reader["order_client"].ToString());
                            }
                            else order.order_client = 0;
                            order.oldData.order_client = order.order_client;
                            if (!Convert.IsDBNull(reader["order_status"]))
                            {
                                order.order_status = Convert.ToInt16(reader["order_status"].ToString());
                            }
                            else order.order_status = 0;
                            order.oldData.order_status = order.order_status;
                            if (!Convert.IsDBNull(reader["order_date"]))
                            {
                                // The date makes a round trip through its text form and
                                // Convert.ToDateTime. The loaded value therefore depends on that
                                // text parsing back to the same moment.
                                order.order_date = Convert.ToDateTime(reader["order_date"].ToString());
                            }
                            else order.order_date = new DateTime();
                            order.oldData.order_date = order.order_date;
                            if (!Convert.IsDBNull(reader["order_discount"]))
                            {
                                order.order_discount = Convert.ToDouble(reader["order_discount"].ToString());
                            }
                            else order.order_discount = 0;
                            order.oldData.order_discount = order.order_discount;
                            if (!Convert.IsDBNull(reader["order_price"]))
                            {
                                order.order_price = Convert.ToDouble(reader["order_price"].ToString());
                            }
                            else order.order_price = 0;
                            order.oldData.order_price = order.order_price;
                            // Without this call, every loaded column would be flagged and the
                            // first Update would rewrite all seven columns.
                            order.ResetChangesFlags();
                        }
                        else
                            order = null;
                        // Closes the reader once the first row, if any, has been copied.
                        reader.Close();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode)
                            MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw (ex);
                    }
                    // Reached only after a caught exception when debugExceptionsMode is off. The
                    // partly filled object is discarded.
                    order = null;
                    return false;
                }

                #endregion

                #region FUNCTIONS: GetAll

                /// <summary>
                /// Loads every row that matches the condition into orderRecords, in reader order.
                /// No match gives an empty list and true. After a caught exception it returns
                /// false, with the list holding the rows read so far.
                /// </summary>
                public static bool GetRecords(string condition, out ArrayList orderRecords)
                {
                    orderRecords = new ArrayList();
                    ClsOrder order;

                    string command = "SELECT * FROM [order]";
                    command += " WHERE " + condition;
                    SqlDataReader reader;
                    try
                    {
                        // Uses the shared sqlEngine rather than opening a new engine as GetRecord
                        // does.
                        if (!sqlEngine.ReadData(command, out reader))
                            throw (new Exception("Error in Get function"));
                        while (reader.Read())
                        {
                            // Each row gets a new object, so the list never shares an instance
                            // between rows.
                            order = new ClsOrder();
                            if (!Convert.IsDBNull(reader["order_id"]))
                            {
                                order.order_id = Convert.ToInt64(reader["order_id"].ToString());
                            }
                            else order.order_id = 0;
                            order.oldData.order_id = order.order_id;
                            if (!Convert.IsDBNull(reader["order_branch"]))
                            {
                                order.order_branch = Convert.ToInt64(reader["order_branch"].ToString());
                            }
                            else order.order_branch = 0;
                            order.oldData.order_branch = order.order_branch;
                            if (!Convert.IsDBNull(reader["order_client"]))
                            {
                                order.order_client = Convert.ToInt64(reader["order_client"].ToString());
                            }
                            else order.order_client = 0;
                            order.oldData.order_client = order.order_client;
                            if (!Convert.IsDBNull(reader["order_status"]))
                            {
                                order.order_status = Convert.ToInt16(reader["order_status"].ToString());
                            }
                            else order.order_status = 0;
                            order.oldData.order_status = order.order_status;
                            if (!Convert.IsDBNull(reader["order_date"]))
                            {
                                order.order_date = Convert.ToDateTime(reader["order_date"].ToString());
                            }
                            else order.order_date = new DateTime();
                            order.oldData.order_date = order.order_date;
                            if (!Convert.IsDBNull(reader["order_discount"]))
                            {
                                order.order_discount = Convert.ToDouble(reader["order_discount"].ToString());
                            }
                            else order.order_discount = 0;
                            order.oldData.order_discount = order.order_discount;
                            if (!Convert.IsDBNull(reader["order_price"]))
                            {
                                order.order_price = Convert.ToDouble(reader["order_price"].ToString());
                            }
                            else order.order_price = 0;
                            order.oldData.order_price = order.order_price;
                            // Each object starts with no changed flags, so saving it right after
                            // loading sends nothing.
                            order.ResetChangesFlags();
                            orderRecords.Add(order);
                        }
                        reader.Close();


                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode)
                            MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw (ex);
                    }
                    return false;
                }
                /// <summary>
                /// Works like GetRecords but has no WHERE clause, so the whole [order] table is
                /// read into memory. An empty table gives an empty list and true.
                /// </summary>
                public static bool GetAll(out ArrayList orderRecords)
                {
                    orderRecords = new ArrayList();
                    ClsOrder order;

                    string command = "SELECT * FROM [order]";

                    SqlDataReader reader;
                    try
                    {
                        // Reads through the shared sqlEngine, like GetRecords.
                        if (!sqlEngine.ReadData(command, out reader))
                            throw (new Exception("Error in Get function"));
                        while (reader.Read())
                        {
                            order = new ClsOrder();
                            if (!Convert.IsDBNull(reader["order_id"]))
                            {
                                order.order_id = Convert.ToInt64(reader["order_id"].ToString());
                            }
                            else order.order_id = 0;
                            order.oldData.order_id = order.order_id;
                            if (!Convert.IsDBNull(reader["order_branch"]))
                            {
                                order.order_branch = Convert.ToInt64(reader["order_branch"].ToString());
                            }
                            else order.order_branch = 0;
                            order.oldData.order_branch = order.order_branch;
                            if (!Convert.IsDBNull(reader["order_client"]))
                            {
                                order.order_client = Convert.ToInt64(reader["order_client"].ToString());
                            }
                            else order.order_client = 0;
                            order.oldData.order_client = order.order_client;
                            if (!Convert.IsDBNull(reader["order_status"]))
                            {
                                order.order_status = Convert.ToInt16(reader["order_status"].ToString());
                            }
                            else order.order_status = 0;
                            order.oldData.order_status = order.order_status;
                            if (!Convert.IsDBNull(reader["order_date"]))
                            {
                                order.order_date = Convert.ToDateTime(reader["order_date"].ToString());
                            }
                            else order.order_date = new DateTime();
                            order.oldData.order_date = order.order_date;
                            if (!Convert.IsDBNull(reader["order_discount"]))
                            {
                                order.order_discount = Convert.ToDouble(reader["order_discount"].ToString());
                            }
                            else order.order_discount = 0;
                            order.oldData.order_discount = order.order_discount;
                            if (!Convert.IsDBNull(reader["order_price"]))
                            {
                                order.order_price = Convert.ToDouble(reader["order_price"].ToString());
                            }
                            else order.order_price = 0;
                            order.oldData.order_price = order.order_price;
                            // Clears the flags raised while filling the properties, exactly as the
                            // other readers do.
                            order.ResetChangesFlags();
                            orderRecords.Add(order);
                        }
                        reader.Close();
                        if (orderRecords.Count == 0)
                            order = null;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode)
                            MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw (ex);
                    }
                    return false;
                }
            }
            #endregion

            #endregion
        }
        #endregion

        #region ClsOrder_emp

        #region Class summary
        /// <summary>class ClsOrder_emp: answers for e-Order_emp</summary>
        #endregion

        public partial class ClsOrder_emp
        {
            #region GENERAL

            #region GENERAL: data members

            /// <summary>
            /// Default SELECT text for [Order_emp], exposed and replaceable per instance through
            /// BasicQueryString.
            /// </summary>
            private string basicQueryString = "SELECT * FROM [Order_emp]";
            /// <summary>
            /// SQL texts passed one by one to sqlEngine.DataExists by DependanciesExist. The list
            /// starts empty.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();
            /// <summary>
            /// Backing fields. col1 to col3 are nullable or reference types, so NULL can be kept
            /// apart from 0 or empty text.
            /// </summary>
            private long df_Emp_id;
            private long df_Order_id;
            private int? df_col1;
            private double? df_col2;
            private string df_col3;
            /// <summary>
            /// Changed flags. Each setter raises one, and ResetChangesFlags clears all five.
            /// </summary>
            private bool Emp_id_changed = false;
            private bool Order_id_changed = false;
            private bool col1_changed = false;
            private bool col2_changed = false;
            private bool col3_changed = false;
            /// <summary>
            /// Per-instance audit switches, all false by default.
            /// </summary>
            private bool audit_Emp_id = false;
            private bool audit_Order_id = false;
            private bool audit_col1 = false;
            private bool audit_col2 = false;
            private bool audit_col3 = false;
            /// <summary>
            /// Per-instance copy of the last assigned values. The col setters compare incoming
            /// values against it to detect real changes.
            /// </summary>
            private OldData oldData = new OldData();
            #endregion

            #endregion

            #region FUNCTIONS

            #region FUNCTIONS: constructor
            /// <summary>
            /// Leaves every field at its default and every changed flag false.
            /// </summary>
            public ClsOrder_emp()
            {
            }
            /// <summary>
            /// Goes through the properties, so both key columns are flagged as changed and mirrored
            /// into oldData.
            /// </summary>
            public ClsOrder_emp(long Emp_id, long Order_id)
            {
                this.Emp_id = Emp_id;
                this.Order_id = Order_id;
            }
            #endregion

            #region FUNCTIONS: DependanciesExist

            /// <summary>
            /// Runs each relationship check in list order and stops at the first one that finds
            /// data. The return value says whether the checks ran without error; the out value says
            /// whether a dependency was found. With an empty list the loop is skipped and the out
            /// value stays true.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                dependancyExists = true;
                try
                {
                    foreach (string check in relationshipChecks)
                    {
                        // A false result from DataExists ends the scan and returns false.
                        if (!sqlEngine.DataExists(check, out dependancyExists))
                            return false;
                        // The first match wins, and later checks are not run.
                        if (dependancyExists)
                            return true;
                    }
                    // No check matched, so dependancyExists holds what the last check reported.
                    return true;
                }
                catch (Exception ex)
                {
                    // Same error handling as the order methods: a dialog in debugMode, a rethrow
                    // in debugExceptionsMode, otherwise false.
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw (ex);
                }
                return false;
            }
            #endregion
            #region FUNCTIONS: ToString

            /// <summary>
            /// Returns the table name rather than any column values, so every instance shows the
            /// same text.
            /// </summary>
            public override string ToString()
            {
                return "Order_emp";
            }
            #endregion


            #region FUNCTIONS: BasicQueryString

            /// <summary>
            /// Read and write access to the per-instance SELECT text. Assigning it affects only
            /// this object.
            /// </summary>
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

            #region FUNCTIONS: Set and Get

            /// <summary>
            /// The key setters flag the column on every assignment, even with the same value,
            /// unlike col1 to col3 below.
            /// </summary>
            public long Emp_id
            {
                get
                {
                    return df_Emp_id;
                }
                set
                {
                    df_Emp_id = value;
                    oldData.Emp_id = value;
                    Emp_id_changed = true;
                }
            }
            public long Order_id
            {
                get
                {
                    return df_Order_id;
                }
                set
                {
                    df_Order_id = value;
                    oldData.Order_id = value;
                    Order_id_changed = true;
                }
            }
            public int? col1
            {
                get
                {
                    return df_col1;
                }
                set
                {
                    // The value is assigned and flagged only when it differs from oldData.col1.
                    // Null to null and 5 to 5 are ignored; null to 5, 5 to null and 5 to 6 are
                    // taken.
                    int? _newVal = value;
                    int? _oldVal = oldData.col1;
                    if (!((_oldVal == null) && (_newVal == null)) &&
                        !((_newVal != null) && (_oldVal != null) && (_newVal.Value == _oldVal.Value)))
                    {
                        df_col1 = value;
                        oldData.col1 = value;
                        col1_changed = true;
                    }
                }
            }
            public double? col2
            {
                get
                {
                    return df_col2;
                }
                set
                {
                    // Uses the same null-aware comparison as col1, applied to double?; for
                    // example, assigning 2.5 over 2.5 leaves col2_changed as it was.
                    double? _newVal = value;
                    double? _oldVal = oldData.col2;
                    if (!((_oldVal == null) && (_newVal == null)) &&
                        !((_newVal != null) && (_oldVal != null) && (_newVal.Value == _oldVal.Value)))
                    {
                        df_col2 = value;
                        oldData.col2 = value;
                        col2_changed = true;
                    }
                }
            }
            public string col3
            {
                get
                {
                    return df_col3;
                }
                set
                {
                    // String != compares content, so "abc" over "abc" is ignored, while "" over
                    // null counts as a change.
                    if (oldData.col3 != value)
                    {
                        df_col3 = value;
                        oldData.col3 = value;
                        col3_changed = true;
                    }
                }
            }

            #endregion

            #region FUNCTIONS: Changes

            /// <summary>
            /// Clears all five flags; the values and oldData are left alone.
            /// </summary>
            public void ResetChangesFlags()
            {
                Emp_id_changed = false;
                Order_id_changed = false;
                col1_changed = false;
                col2_changed = false;
                col3_changed = false;
            }
            #endregion

            #endregion
        }
        #endregion
    }

}
