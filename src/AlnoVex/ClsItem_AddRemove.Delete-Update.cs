/*
 * Builds and runs SQL that deletes or updates one row of the item_AddRemove table for this record
 * object, and prepares column-level audit log records alongside it. DeleteSqlCommands and
 * UpdateSqlCommands do not run their statements themselves: they add each statement to a
 * caller-owned transactions list, with a matching entry in a parallel parameters list at the same
 * position. Update runs its statement at once through ClsValdaren_db1.sqlEngine. A column is
 * audited only when the global audit flag, audit_item_AddRemove and that column's own flag are all
 * on, and each such column gets one log record tied to its audit action key. The update methods
 * write only columns whose changed flag is set, find the row through the key values held in
 * oldData, then refresh that snapshot and reset the flags; replication runs only when this class's
 * flag and the ClsValdaren_db1 flag are both true.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        /// <summary>
        /// item_AddRemove class
        /// </summary>
        public partial class ClsItem_AddRemove
        {
            #region class public members
            /// <summary>
            /// Static switch shared by every instance of this class. When it is false, none of the
            /// methods here create audit log records for item_AddRemove, whatever the global audit
            /// flag and the per-column audit_iar_* flags say, because all three must be true before
            /// a column is logged.
            /// </summary>
            public static bool audit_item_AddRemove = true;
            /// <summary>
            /// Replication needs both this flag and ClsValdaren_db1.replicationActive to be true, so
            /// either one can stop replication of item_AddRemove statements.
            /// </summary>
            public static bool replicationActive = true;

            /// <summary>
            /// Column names as plain strings, equal to the literals that appear in the SQL text.
            /// DeleteSqlCommands builds its audit lookup filters from these properties, while
            /// Update and UpdateSqlCommands spell the same names out inside their filter strings,
            /// so renaming a column means changing both places.
            /// </summary>
            public static class Column_Names
            {
                public static string iar_id
                {
                    get
                    {
                        return "iar_id";
                    }
                }

                public static string iar_date
                {
                    get
                    {
                        return "iar_date";
                    }
                }

                public static string iar_amount
                {
                    get
                    {
                        return "iar_amount";
                    }
                }

                public static string iar_cost
                {
                    get
                    {
                        return "iar_cost";
                    }
                }

                public static string iar_emp
                {
                    get
                    {
                        return "iar_emp";
                    }
                }

                public static string iar_branch
                {
                    get
                    {
                        return "iar_branch";
                    }
                }

                public static string iar_adjustOnly
                {
                    get
                    {
                        return "iar_adjustOnly";
                    }
                }

                public static string iar_note
                {
                    get
                    {
                        return "iar_note";
                    }
                }
            }
            #endregion

            #region class members
            /// <summary>
            /// Snapshot of the values the object treats as stored in the database. The update
            /// methods find the row through its iar_id and iar_date, so a change to either key
            /// column still matches the existing row. They also compare these fields with zero or
            /// empty to choose the audit action type, and both refresh the snapshot after building
            /// their statement.
            /// </summary>
            private class OldData
            {
                /// <summary>
                /// Starts as null; the update methods treat null the same as an empty string when
                /// choosing Insert, Update or Delete for the note.
                /// </summary>
                public string iar_note;
                /// <summary>
                /// Numeric fields start at zero, and zero is what the update methods read as "no
                /// value": a change from 0 to a value is logged as Insert, a change to 0 as Delete.
                /// </summary>
                public long iar_id = 0;
                /// <summary>
                /// default(DateTime) is the value whose text the update methods compare against, so
                /// a snapshot whose date was never set makes a newly written date count as an
                /// Insert in the audit log.
                /// </summary>
                public DateTime iar_date = default(DateTime);
                public int iar_amount = 0;
                /// <summary>
                /// Compared through ToString against "0"; a double zero prints as "0", so it takes
                /// part in the same empty test as the integer fields.
                /// </summary>
                public double iar_cost = 0;
                public long iar_emp = 0;
                public long iar_branch = 0;
                public int iar_adjustOnly = 0;

                public OldData()
                {
                }
            }
            #endregion

            #region class public methods
            /// <summary>
            /// Queues the deletion of this record rather than running it. It appends one DELETE
            /// statement to transactions and an empty parameter list to parameters, then hands both
            /// lists to replication, then appends one audit log insert per audited column. The
            /// caller must execute the lists. The audit records are built before the try block, so
            /// an exception from one of those lookups reaches the caller instead of being turned
            /// into a false result.
            /// </summary>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                ClsValdaren_db1.ClsAudit_actions audit_action_rcd;
                ClsValdaren_db1.ClsAudit_logs audit_log_rcd;
                long rec_id = 0;
                ArrayList audit_log_rcds = new ArrayList();

                // Audit logs point at the current iar_id, the same value the WHERE clause below
                // matches on.
                rec_id = this.iar_id;

                //add any audit columns
                if (audit)
                    if (audit_item_AddRemove)
                    {
                        // Each of these blocks handles one column and runs only when the global
                        // audit flag, audit_item_AddRemove and that column's flag are all on. With
                        // all eight column flags on, one deleted row queues eight log records.
                        if (audit_iar_id)
                        {
                            audit_action_rcd = new ClsValdaren_db1.ClsAudit_actions();
                            // GetRecord looks up the audit action matching this table and column
                            // and returns it through the out parameter, replacing the object
                            // constructed just above; its act_key is what ties the log entry to
                            // the column.
                            audit_action_rcd.GetRecord("act_table_name='item_AddRemove' AND act_column_name='" + ClsValdaren_db1.ClsItem_AddRemove.Column_Names.iar_id + "'", out audit_action_rcd);

                            audit_log_rcd = new ClsValdaren_db1.ClsAudit_logs();
                            audit_log_rcd.log_act_key = audit_action_rcd.act_key;
                            // Every log from this method uses the Delete action type, whatever the
                            // column held.
                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log_rcd.log_user_id = ClsValdaren_db1.auditUserId;
                            // The row is being removed, so there is no new value to record.
                            audit_log_rcd.log_new_value = "";
                            // Each log takes its own timestamp, so logs from a single call can
                            // differ by the time the preceding lookups took.
                            audit_log_rcd.log_time = DateTime.Now;
                            audit_log_rcd.log_rec_id = rec_id;

                            audit_log_rcds.Add(audit_log_rcd);
                        }
                    }
                if (audit)
                    if (audit_item_AddRemove)
                    {
                        // Same pattern for iar_date; the filter is built from Column_Names, so it
                        // follows any change made to that property.
                        if (audit_iar_date)
                        {
                            audit_action_rcd = new ClsValdaren_db1.ClsAudit_actions();
                            audit_action_rcd.GetRecord("act_table_name='item_AddRemove' AND act_column_name='" + ClsValdaren_db1.ClsItem_AddRemove.Column_Names.iar_date + "'", out audit_action_rcd);

                            audit_log_rcd = new ClsValdaren_db1.ClsAudit_logs();
                            audit_log_rcd.log_act_key = audit_action_rcd.act_key;
                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log_rcd.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_log_rcd.log_new_value = "";
                            audit_log_rcd.log_time = DateTime.Now;
                            audit_log_rcd.log_rec_id = rec_id;

                            audit_log_rcds.Add(audit_log_rcd);
                        }
                    }
                if (audit)
                    if (audit_item_AddRemove)
                    {
                        // Same pattern for iar_amount, gated by audit_iar_amount.
                        if (audit_iar_amount)
                        {
                            audit_action_rcd = new ClsValdaren_db1.ClsAudit_actions();
                            audit_action_rcd.GetRecord("act_table_name='item_AddRemove' AND act_column_name='" + ClsValdaren_db1.ClsItem_AddRemove.Column_Names.iar_amount + "'", out audit_action_rcd);

                            audit_log_rcd = new ClsValdaren_db1.ClsAudit_logs();
                            audit_log_rcd.log_act_key = audit_action_rcd.act_key;
                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log_rcd.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_log_rcd.log_new_value = "";
                            audit_log_rcd.log_time = DateTime.Now;
                            audit_log_rcd.log_rec_id = rec_id;

                            audit_log_rcds.Add(audit_log_rcd);
                        }
                    }
                if (audit)
                    if (audit_item_AddRemove)
                    {
                        // Same pattern for iar_cost, gated by audit_iar_cost.
                        if (audit_iar_cost)
                        {
                            audit_action_rcd = new ClsValdaren_db1.ClsAudit_actions();
                            audit_action_rcd.GetRecord("act_table_name='item_AddRemove' AND act_column_name='" + ClsValdaren_db1.ClsItem_AddRemove.Column_Names.iar_cost + "'", out audit_action_rcd);

                            audit_log_rcd = new ClsValdaren_db1.ClsAudit_logs();
                            audit_log_rcd.log_act_key = audit_action_rcd.act_key;
                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log_rcd.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_log_rcd.log_new_value = "";
                            audit_log_rcd.log_time = DateTime.Now;
                            audit_log_rcd.log_rec_id = rec_id;

                            audit_log_rcds.Add(audit_log_rcd);
                        }
                    }
                if (audit)
                    if (audit_item_AddRemove)
                    {
                        // Same pattern for iar_emp, gated by audit_iar_emp.
                        if (audit_iar_emp)
                        {
                            audit_action_rcd = new ClsValdaren_db1.ClsAudit_actions();
                            audit_action_rcd.GetRecord("act_table_name='item_AddRemove' AND act_column_name='" + ClsValdaren_db1.ClsItem_AddRemove.Column_Names.iar_emp + "'", out audit_action_rcd);

                            audit_log_rcd = new ClsValdaren_db1.ClsAudit_logs();
                            audit_log_rcd.log_act_key = audit_action_rcd.act_key;
                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log_rcd.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_log_rcd.log_new_value = "";
                            audit_log_rcd.log_time = DateTime.Now;
                            audit_log_rcd.log_rec_id = rec_id;

                            audit_log_rcds.Add(audit_log_rcd);
                        }
                    }
                if (audit)
                    if (audit_item_AddRemove)
                    {
                        // Same pattern for iar_branch, gated by audit_iar_branch.
                        if (audit_iar_branch)
                        {
                            audit_action_rcd = new ClsValdaren_db1.ClsAudit_actions();
                            audit_action_rcd.GetRecord("act_table_name='item_AddRemove' AND act_column_name='" + ClsValdaren_db1.ClsItem_AddRemove.Column_Names.iar_branch + "'", out audit_action_rcd);

                            audit_log_rcd = new ClsValdaren_db1.ClsAudit_logs();
                            audit_log_rcd.log_act_key = audit_action_rcd.act_key;
                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log_rcd.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_log_rcd.log_new_value = "";
                            audit_log_rcd.log_time = DateTime.Now;
                            audit_log_rcd.log_rec_id = rec_id;

                            audit_log_rcds.Add(audit_log_rcd);
                        }
                    }
                if (audit)
                    if (audit_item_AddRemove)
                    {
                        // Same pattern for iar_adjustOnly, gated by audit_iar_adjustOnly.
                        if (audit_iar_adjustOnly)
                        {
                            audit_action_rcd = new ClsValdaren_db1.ClsAudit_actions();
                            audit_action_rcd.GetRecord("act_table_name='item_AddRemove' AND act_column_name='" + ClsValdaren_db1.ClsItem_AddRemove.Column_Names.iar_adjustOnly + "'", out audit_action_rcd);

                            audit_log_rcd = new ClsValdaren_db1.ClsAudit_logs();
                            audit_log_rcd.log_act_key = audit_action_rcd.act_key;
                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log_rcd.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_log_rcd.log_new_value = "";
                            audit_log_rcd.log_time = DateTime.Now;
                            audit_log_rcd.log_rec_id = rec_id;

                            audit_log_rcds.Add(audit_log_rcd);
                        }
                    }
                if (audit)
                    if (audit_item_AddRemove)
                    {
                        // Last column, iar_note. The list now holds between zero and eight
                        // records, in the column order used above.
                        if (audit_iar_note)
                        {
                            audit_action_rcd = new ClsValdaren_db1.ClsAudit_actions();
                            audit_action_rcd.GetRecord("act_table_name='item_AddRemove' AND act_column_name='" + ClsValdaren_db1.ClsItem_AddRemove.Column_Names.iar_note + "'", out audit_action_rcd);

                            audit_log_rcd = new ClsValdaren_db1.ClsAudit_logs();
                            audit_log_rcd.log_act_key = audit_action_rcd.act_key;
                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log_rcd.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_log_rcd.log_new_value = "";
                            audit_log_rcd.log_time = DateTime.Now;
                            audit_log_rcd.log_rec_id = rec_id;

                            audit_log_rcds.Add(audit_log_rcd);
                        }
                    }
                // The row is matched on iar_id and iar_date taken from the current properties, not
                // from oldData, so the DELETE targets whatever key the object holds now.
                String strCommandText = "DELETE FROM [item_AddRemove] WHERE ";
                strCommandText += "iar_id='" + this.iar_id.ToString() + "' AND ";
                // The date uses a fixed pattern and invariant culture, so the text does not depend
                // on the machine's regional settings; fractional seconds are not part of it.
                strCommandText += "iar_date='" + this.iar_date.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' AND ";
                // Removes the final five characters, which are exactly the trailing " AND ". For
                // iar_id 12 the result reads DELETE FROM [item_AddRemove] WHERE iar_id='12' AND
                // iar_date= followed by the quoted date, with no separator after it.
                strCommandText = strCommandText.Substring(0, strCommandText.Length - 5);
                try
                {
                    // From here on, failures are caught below and reported as false.
                    transactions.Add(strCommandText);
                    // An empty list is added even though the DELETE has no parameters, so position
                    // i in transactions and position i in parameters describe the same statement.
                    parameters.Add(new ArrayList());

                    // Replication needs both flags. ReplicateSqlCommands receives the same lists,
                    // so anything it queues comes after the DELETE and before the audit inserts.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            ClsValdaren_db1.ReplicateSqlCommands(strCommandText, ref transactions, ref parameters);

                    //insert a record to the audit_log table
                    foreach (ClsValdaren_db1.ClsAudit_logs log in audit_log_rcds) log.AddSqlCommands(ref transactions, ref parameters);

                    // True means the entries were queued; this method has executed no DELETE
                    // itself.
                    return true;
                }
                catch (Exception ex)
                {
                    // In debug mode the message is shown in a dialog box; with debugExceptionsMode
                    // on the exception is rethrown, otherwise execution falls through to return
                    // false.
                    if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                }
                // Reached only after a caught exception. Entries appended before the failure stay
                // in the caller's lists.
                return false;
            }

            /// <summary>
            /// Writes the changed columns of this record straight to the database through
            /// ClsValdaren_db1.sqlEngine, then refreshes oldData, clears the change flags,
            /// replicates, and inserts the audit logs one by one. It returns true with nothing
            /// written when no column is flagged as changed. A false result comes from a caught
            /// exception. Because the audit logs are inserted after the UPDATE, false can also
            /// follow an UPDATE that was applied when a log insert failed afterwards.
            /// </summary>
            public bool Update()
            {
                String strCommandText = "UPDATE [item_AddRemove] SET ";
                String strCondition = " WHERE ";
                ClsValdaren_db1.ClsAudit_actions audit_action_rcd;
                ClsValdaren_db1.ClsAudit_logs audit_log_rcd;
                ArrayList audit_log_rcds = new ArrayList();
                long rec_id = 0;
                SqlParameter parameter;
                ArrayList parameters = new ArrayList();
                MemoryStream memoryStream = new MemoryStream();

                // Audit logs carry df_iar_id, the value written into the SET clause, so after an
                // id change they refer to the value being written rather than to oldData.iar_id.
                rec_id = this.df_iar_id;

                //check any changes made to the AddRemove record
                try
                {
                    // Collects "column=value," pairs for flagged columns only; it stays empty when
                    // no flag is set, which ends the method early below.
                    String addFields = "";

                    if (iar_id_changed)
                    {
                        // Values are written as quoted literals in the command text; an id of 12
                        // appends iar_id=N'12', and the trailing comma is trimmed once all columns
                        // are done.
                        addFields += "iar_id=N'" + this.df_iar_id.ToString() + "',";
                        //add any add columns
                        if (audit)
                            if (audit_item_AddRemove)
                            {
                                if (audit_iar_id)
                                {
                                    audit_action_rcd = new ClsValdaren_db1.ClsAudit_actions();
                                    // Unlike DeleteSqlCommands, the filter names the column with a
                                    // literal instead of Column_Names.
                                    audit_action_rcd.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_id'", out audit_action_rcd);

                                    audit_log_rcd = new ClsValdaren_db1.ClsAudit_logs();
                                    audit_log_rcd.log_act_key = audit_action_rcd.act_key;
                                    // The action type comes from the new and old values: new 0
                                    // gives Delete, otherwise old 0 gives Insert, otherwise
                                    // Update. Changing 0 to 12 logs Insert, 12 to 0 logs Delete,
                                    // and 12 to 15 logs Update.
                                    if (this.df_iar_id.ToString() == "0")
                                        audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (this.oldData.iar_id.ToString() == "0")
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    // The logged value comes from iar_id while the SET clause uses
                                    // df_iar_id.
                                    audit_log_rcd.log_new_value = this.iar_id.ToString();
                                    audit_log_rcd.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_log_rcd.log_rec_id = rec_id;
                                    audit_log_rcd.log_time = DateTime.Now;

                                    audit_log_rcds.Add(audit_log_rcd);
                                }
                            }
                    }
                    if (iar_date_changed)
                    {
                        // Same date pattern and invariant culture as the WHERE clause and the
                        // DELETE, so the value written and the value later matched share one
                        // format.
                        addFields += "iar_date=N'" + this.df_iar_date.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "',";
                        //add any add columns
                        if (audit)
                            if (audit_item_AddRemove)
                            {
                                if (audit_iar_date)
                                {
                                    audit_action_rcd = new ClsValdaren_db1.ClsAudit_actions();
                                    audit_action_rcd.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_date'", out audit_action_rcd);

                                    audit_log_rcd = new ClsValdaren_db1.ClsAudit_logs();
                                    audit_log_rcd.log_act_key = audit_action_rcd.act_key;
                                    // Compares the date's current-culture text with the text of
                                    // default(DateTime) in month/day/year, 12-hour form, so an
                                    // unset date selects Delete or Insert the same way zero does
                                    // for numbers. When ToString produces another form, neither
                                    // test matches and Update is logged.
                                    if (this.df_iar_date.ToString() == "1/1/0001 12:00:00 AM")
                                        audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (this.oldData.iar_date.ToString() == "1/1/0001 12:00:00 AM")
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_rcd.log_new_value = this.iar_date.ToString();
                                    audit_log_rcd.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_log_rcd.log_rec_id = rec_id;
                                    audit_log_rcd.log_time = DateTime.Now;

                                    audit_log_rcds.Add(audit_log_rcd);
                                }
                            }
                    }
                    if (iar_amount_changed)
                    {
                        // An amount of 5 appends iar_amount=N'5', to the SET list.
                        addFields += "iar_amount=N'" + this.df_iar_amount.ToString() + "',";
                        //add any add columns
                        if (audit)
                            if (audit_item_AddRemove)
                            {
                                if (audit_iar_amount)
                                {
                                    audit_action_rcd = new ClsValdaren_db1.ClsAudit_actions();
                                    audit_action_rcd.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_amount'", out audit_action_rcd);

                                    audit_log_rcd = new ClsValdaren_db1.ClsAudit_logs();
                                    audit_log_rcd.log_act_key = audit_action_rcd.act_key;
                                    // Changing the amount from 0 to 5 logs Insert, from 5 to 0
                                    // logs Delete, and from 5 to 3 logs Update.
                                    if (this.df_iar_amount.ToString() == "0")
                                        audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (this.oldData.iar_amount.ToString() == "0")
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    // The logged text is the plain property's ToString, while the
                                    // SQL text uses df_iar_amount.
                                    audit_log_rcd.log_new_value = this.iar_amount.ToString();
                                    audit_log_rcd.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_log_rcd.log_rec_id = rec_id;
                                    audit_log_rcd.log_time = DateTime.Now;

                                    audit_log_rcds.Add(audit_log_rcd);
                                }
                            }
                    }
                    if (iar_cost_changed)
                    {
                        // The double is converted with ToString, so a whole cost such as 4 is
                        // written as N'4' with no decimal part.
                        addFields += "iar_cost=N'" + this.df_iar_cost.ToString() + "',";
                        //add any add columns
                        if (audit)
                            if (audit_item_AddRemove)
                            {
                                if (audit_iar_cost)
                                {
                                    audit_action_rcd = new ClsValdaren_db1.ClsAudit_actions();
                                    audit_action_rcd.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_cost'", out audit_action_rcd);

                                    audit_log_rcd = new ClsValdaren_db1.ClsAudit_logs();
                                    audit_log_rcd.log_act_key = audit_action_rcd.act_key;
                                    // A double zero prints as "0", so a cost cleared to 0 logs
                                    // Delete, and a first cost on a record whose snapshot holds 0
                                    // logs Insert.
                                    if (this.df_iar_cost.ToString() == "0")
                                        audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (this.oldData.iar_cost.ToString() == "0")
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_rcd.log_new_value = this.iar_cost.ToString();
                                    audit_log_rcd.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_log_rcd.log_rec_id = rec_id;
                                    audit_log_rcd.log_time = DateTime.Now;

                                    audit_log_rcds.Add(audit_log_rcd);
                                }
                            }
                    }
                    if (iar_emp_changed)
                    {
                        // An employee value of 7 appends iar_emp=N'7', to the SET list.
                        addFields += "iar_emp=N'" + this.df_iar_emp.ToString() + "',";
                        //add any add columns
                        if (audit)
                            if (audit_item_AddRemove)
                            {
                                if (audit_iar_emp)
                                {
                                    audit_action_rcd = new ClsValdaren_db1.ClsAudit_actions();
                                    audit_action_rcd.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_emp'", out audit_action_rcd);

                                    audit_log_rcd = new ClsValdaren_db1.ClsAudit_logs();
                                    audit_log_rcd.log_act_key = audit_action_rcd.act_key;
                                    // Moving from no employee (0) to 7 logs Insert, and from 7
                                    // back to 0 logs Delete.
                                    if (this.df_iar_emp.ToString() == "0")
                                        audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (this.oldData.iar_emp.ToString() == "0")
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_rcd.log_new_value = this.iar_emp.ToString();
                                    audit_log_rcd.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_log_rcd.log_rec_id = rec_id;
                                    audit_log_rcd.log_time = DateTime.Now;

                                    audit_log_rcds.Add(audit_log_rcd);
                                }
                            }
                    }
                    if (iar_branch_changed)
                    {
                        // A branch value of 3 appends iar_branch=N'3', to the SET list.
                        addFields += "iar_branch=N'" + this.df_iar_branch.ToString() + "',";
                        //add any add columns
                        if (audit)
                            if (audit_item_AddRemove)
                            {
                                if (audit_iar_branch)
                                {
                                    audit_action_rcd = new ClsValdaren_db1.ClsAudit_actions();
                                    audit_action_rcd.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_branch'", out audit_action_rcd);

                                    audit_log_rcd = new ClsValdaren_db1.ClsAudit_logs();
                                    audit_log_rcd.log_act_key = audit_action_rcd.act_key;
                                    // Reassigning from branch 3 to branch 4 logs Update; clearing
                                    // it to 0 logs Delete.
                                    if (this.df_iar_branch.ToString() == "0")
                                        audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (this.oldData.iar_branch.ToString() == "0")
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_rcd.log_new_value = this.iar_branch.ToString();
                                    audit_log_rcd.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_log_rcd.log_rec_id = rec_id;
                                    audit_log_rcd.log_time = DateTime.Now;

                                    audit_log_rcds.Add(audit_log_rcd);
                                }
                            }
                    }
                    if (iar_adjustOnly_changed)
                    {
                        // The int is written as its digits inside the quoted literal, so 1 appends
                        // iar_adjustOnly=N'1',.
                        addFields += "iar_adjustOnly=N'" + this.df_iar_adjustOnly.ToString() + "',";
                        //add any add columns
                        if (audit)
                            if (audit_item_AddRemove)
                            {
                                if (audit_iar_adjustOnly)
                                {
                                    audit_action_rcd = new ClsValdaren_db1.ClsAudit_actions();
                                    audit_action_rcd.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_adjustOnly'", out audit_action_rcd);

                                    audit_log_rcd = new ClsValdaren_db1.ClsAudit_logs();
                                    audit_log_rcd.log_act_key = audit_action_rcd.act_key;
                                    // Because 0 counts as empty, switching this value from 1 to 0
                                    // logs Delete and from 0 to 1 logs Insert; only a change
                                    // between two non-zero values logs Update.
                                    if (this.df_iar_adjustOnly.ToString() == "0")
                                        audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (this.oldData.iar_adjustOnly.ToString() == "0")
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_rcd.log_new_value = this.iar_adjustOnly.ToString();
                                    audit_log_rcd.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_log_rcd.log_rec_id = rec_id;
                                    audit_log_rcd.log_time = DateTime.Now;

                                    audit_log_rcds.Add(audit_log_rcd);
                                }
                            }
                    }
                    if (iar_note_changed)
                    {
                        // The note is the only column sent as a SqlParameter rather than as a
                        // literal in the text. A null note is stored as an empty string.
                        parameter = new SqlParameter("@iar_note", SqlDbType.NVarChar);
                        parameter.Value = this.df_iar_note ?? "";
                        parameters.Add(parameter);
                        // The SET pair refers to the parameter by name, giving iar_note=@iar_note,
                        // and makes parameters non-empty, which selects the parameter overload
                        // below.
                        addFields += "iar_note=" + parameter.ParameterName + ",";
                        //add any add columns
                        if (audit)
                            if (audit_item_AddRemove)
                            {
                                if (audit_iar_note)
                                {
                                    audit_action_rcd = new ClsValdaren_db1.ClsAudit_actions();
                                    audit_action_rcd.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_note'", out audit_action_rcd);

                                    audit_log_rcd = new ClsValdaren_db1.ClsAudit_logs();
                                    audit_log_rcd.log_act_key = audit_action_rcd.act_key;
                                    // Null and empty notes are treated alike: clearing a note logs
                                    // Delete, and a first note where the snapshot held null or
                                    // empty logs Insert.
                                    if ((this.df_iar_note ?? "") == "")
                                        audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if ((this.oldData.iar_note ?? "") == "")
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    // Null becomes an empty string in the log as well.
                                    audit_log_rcd.log_new_value = this.iar_note ?? "";
                                    audit_log_rcd.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_log_rcd.log_rec_id = rec_id;
                                    audit_log_rcd.log_time = DateTime.Now;

                                    audit_log_rcds.Add(audit_log_rcd);
                                }
                            }
                    }
                    //now test wether there are any changes to be made (of course there are supposed to be!)
                    if (addFields == "") return true;
                    //continue building the sql command
                    strCommandText += addFields;
                    //remove the last comma ',' from the string
                    if (strCommandText[strCommandText.Length - 1] == ',') strCommandText = strCommandText.Substring(0, strCommandText.Length - 1);
                    //end the build of the sql command
                    strCommandText += strCondition;
                    // strCommandText already ends with " WHERE ", so this variable is cleared and
                    // reused to build only the key conditions.
                    strCondition = "";
                    //used to build a condition based on the primary keys
                    strCondition += "iar_id='" + this.oldData.iar_id.ToString() + "' AND ";
                    // The WHERE clause uses oldData, not the new values. If iar_date changed, SET
                    // carries the new date while WHERE still finds the row by the old date; the
                    // same holds for iar_id.
                    strCondition += "iar_date='" + this.oldData.iar_date.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' AND ";
                    // Drops the trailing " AND ". A finished command reads UPDATE [item_AddRemove]
                    // SET iar_amount=N'5' WHERE iar_id='12' AND iar_date= followed by the quoted
                    // old date.
                    strCondition = strCondition.Substring(0, strCondition.Length - 5);
                    //end the sql command
                    strCommandText += strCondition;
                    // With no parameters (the note unchanged) the plain overload runs; otherwise
                    // the list holding @iar_note goes along. A false result becomes an exception,
                    // so the catch below handles it while oldData and the flags stay as they were,
                    // ready for another attempt.
                    if (parameters.Count == 0)
                    {
                        //execute sql query
                        if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(strCommandText))
                            throw new Exception("Error in Update function");
                    }
                    else
                    {
                        //execute sql query
                        if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(strCommandText, parameters))
                            throw new Exception("Error in Update function");
                    }
                    // Reached only after the UPDATE succeeded. The snapshot is copied from the
                    // plain properties, so the next update's WHERE clause matches the key just
                    // written and its audit action choice compares against these values.
                    this.oldData.iar_id = this.iar_id;
                    this.oldData.iar_date = this.iar_date;
                    this.oldData.iar_amount = this.iar_amount;
                    this.oldData.iar_cost = this.iar_cost;
                    this.oldData.iar_emp = this.iar_emp;
                    this.oldData.iar_branch = this.iar_branch;
                    this.oldData.iar_adjustOnly = this.iar_adjustOnly;
                    this.oldData.iar_note = this.iar_note;

                    //update the record changes flags to reflect the update
                    ResetChangesFlags();

                    //replicate the sql command
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (parameters.Count == 0)
                                ClsValdaren_db1.Replicate(strCommandText);
                            else
                                ClsValdaren_db1.Replicate(strCommandText, parameters);

                    //insert a record to the audit_log table
                    foreach (ClsValdaren_db1.ClsAudit_logs log in audit_log_rcds)
                    {
                        // Lets the Windows Forms message loop process pending messages between log
                        // inserts, so the interface can keep repainting while several logs are
                        // written.
                        Application.DoEvents();
                        // Each log is inserted on its own after the UPDATE was applied. A failure
                        // here lands in the catch and yields false even though the row is already
                        // changed and oldData is already refreshed.
                        log.Add();
                    }

                    // Also returned when there were no audit logs to insert.
                    return true;
                }
                catch (Exception ex)
                {
                    // Same debug handling as the other methods: show the message, rethrow if
                    // asked, else return false.
                    if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                }
                // oldData and the flags are unchanged only when the failure came before the
                // snapshot copy above.
                return false;
            }

            /// <summary>
            /// Builds the same SET and WHERE text as Update, but appends the statement to
            /// transactions and its own parameter list to parameters, followed by any replication
            /// entries and one audit insert per audited column. Nothing runs here. oldData and the
            /// change flags advance as soon as the command is queued, so once this returns true the
            /// object counts the values as saved before the caller has executed the batch.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                String strCommandText = "UPDATE [item_AddRemove] SET ";
                String strCondition = " WHERE ";
                ClsValdaren_db1.ClsAudit_actions audit_action_rcd;
                ClsValdaren_db1.ClsAudit_logs audit_log_rcd;
                ArrayList audit_log_rcds = new ArrayList();
                long rec_id = 0;
                SqlParameter parameter;
                // Parameters for this one statement. The whole list becomes a single entry in
                // parameters, matching the single entry added to transactions, even when it stays
                // empty.
                ArrayList unitaryParameters = new ArrayList();
                MemoryStream memoryStream = new MemoryStream();

                // As in Update, logs carry the id being written in the SET clause.
                rec_id = this.df_iar_id;

                //check any changes made to the AddRemove record
                try
                {
                    // Stays empty when no column is flagged; the method then returns true without
                    // adding anything to the caller's lists.
                    String addFields = "";

                    if (iar_id_changed)
                    {
                        // Same literal form as Update: an id of 12 appends iar_id=N'12',.
                        addFields += "iar_id=N'" + this.df_iar_id.ToString() + "',";
                        //add any add columns
                        if (audit)
                            if (audit_item_AddRemove)
                            {
                                if (audit_iar_id)
                                {
                                    audit_action_rcd = new ClsValdaren_db1.ClsAudit_actions();
                                    audit_action_rcd.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_id'", out audit_action_rcd);

                                    audit_log_rcd = new ClsValdaren_db1.ClsAudit_logs();
                                    audit_log_rcd.log_act_key = audit_action_rcd.act_key;
                                    // Same choice as Update: new 0 gives Delete, old 0 gives
                                    // Insert, anything else Update.
                                    if (this.df_iar_id.ToString() == "0")
                                        audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (this.oldData.iar_id.ToString() == "0")
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_rcd.log_new_value = this.iar_id.ToString();
                                    audit_log_rcd.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_log_rcd.log_rec_id = rec_id;
                                    audit_log_rcd.log_time = DateTime.Now;

                                    audit_log_rcds.Add(audit_log_rcd);
                                }
                            }
                    }
                    if (iar_date_changed)
                    {
                        // Same fixed date format as the WHERE clause, independent of regional
                        // settings.
                        addFields += "iar_date=N'" + this.df_iar_date.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "',";
                        //add any add columns
                        if (audit)
                            if (audit_item_AddRemove)
                            {
                                if (audit_iar_date)
                                {
                                    audit_action_rcd = new ClsValdaren_db1.ClsAudit_actions();
                                    audit_action_rcd.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_date'", out audit_action_rcd);

                                    audit_log_rcd = new ClsValdaren_db1.ClsAudit_logs();
                                    audit_log_rcd.log_act_key = audit_action_rcd.act_key;
                                    // Same text comparison against default(DateTime) as in Update,
                                    // so an unset date on the new or old side gives Delete or
                                    // Insert.
                                    if (this.df_iar_date.ToString() == "1/1/0001 12:00:00 AM")
                                        audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (this.oldData.iar_date.ToString() == "1/1/0001 12:00:00 AM")
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_rcd.log_new_value = this.iar_date.ToString();
                                    audit_log_rcd.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_log_rcd.log_rec_id = rec_id;
                                    audit_log_rcd.log_time = DateTime.Now;

                                    audit_log_rcds.Add(audit_log_rcd);
                                }
                            }
                    }
                    if (iar_amount_changed)
                    {
                        // An amount of 8 appends iar_amount=N'8',.
                        addFields += "iar_amount=N'" + this.df_iar_amount.ToString() + "',";
                        //add any add columns
                        if (audit)
                            if (audit_item_AddRemove)
                            {
                                if (audit_iar_amount)
                                {
                                    audit_action_rcd = new ClsValdaren_db1.ClsAudit_actions();
                                    audit_action_rcd.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_amount'", out audit_action_rcd);

                                    audit_log_rcd = new ClsValdaren_db1.ClsAudit_logs();
                                    audit_log_rcd.log_act_key = audit_action_rcd.act_key;
                                    // From 8 to 0 logs Delete, from 0 to 8 logs Insert, from 8 to
                                    // 9 logs Update.
                                    if (this.df_iar_amount.ToString() == "0")
                                        audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (this.oldData.iar_amount.ToString() == "0")
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_rcd.log_new_value = this.iar_amount.ToString();
                                    audit_log_rcd.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_log_rcd.log_rec_id = rec_id;
                                    audit_log_rcd.log_time = DateTime.Now;

                                    audit_log_rcds.Add(audit_log_rcd);
                                }
                            }
                    }
                    if (iar_cost_changed)
                    {
                        // A cost of 4 appends iar_cost=N'4',.
                        addFields += "iar_cost=N'" + this.df_iar_cost.ToString() + "',";
                        //add any add columns
                        if (audit)
                            if (audit_item_AddRemove)
                            {
                                if (audit_iar_cost)
                                {
                                    audit_action_rcd = new ClsValdaren_db1.ClsAudit_actions();
                                    audit_action_rcd.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_cost'", out audit_action_rcd);

                                    audit_log_rcd = new ClsValdaren_db1.ClsAudit_logs();
                                    audit_log_rcd.log_act_key = audit_action_rcd.act_key;
                                    // A double zero on either side selects Delete or Insert, as
                                    // the integer columns do.
                                    if (this.df_iar_cost.ToString() == "0")
                                        audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (this.oldData.iar_cost.ToString() == "0")
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_rcd.log_new_value = this.iar_cost.ToString();
                                    audit_log_rcd.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_log_rcd.log_rec_id = rec_id;
                                    audit_log_rcd.log_time = DateTime.Now;

                                    audit_log_rcds.Add(audit_log_rcd);
                                }
                            }
                    }
                    if (iar_emp_changed)
                    {
                        // The employee value goes in as a quoted literal like the other numeric
                        // columns.
                        addFields += "iar_emp=N'" + this.df_iar_emp.ToString() + "',";
                        //add any add columns
                        if (audit)
                            if (audit_item_AddRemove)
                            {
                                if (audit_iar_emp)
                                {
                                    audit_action_rcd = new ClsValdaren_db1.ClsAudit_actions();
                                    audit_action_rcd.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_emp'", out audit_action_rcd);

                                    audit_log_rcd = new ClsValdaren_db1.ClsAudit_logs();
                                    audit_log_rcd.log_act_key = audit_action_rcd.act_key;
                                    // From no employee (0) to any id logs Insert.
                                    if (this.df_iar_emp.ToString() == "0")
                                        audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (this.oldData.iar_emp.ToString() == "0")
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_rcd.log_new_value = this.iar_emp.ToString();
                                    audit_log_rcd.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_log_rcd.log_rec_id = rec_id;
                                    audit_log_rcd.log_time = DateTime.Now;

                                    audit_log_rcds.Add(audit_log_rcd);
                                }
                            }
                    }
                    if (iar_branch_changed)
                    {
                        // The branch value goes in as a quoted literal.
                        addFields += "iar_branch=N'" + this.df_iar_branch.ToString() + "',";
                        //add any add columns
                        if (audit)
                            if (audit_item_AddRemove)
                            {
                                if (audit_iar_branch)
                                {
                                    audit_action_rcd = new ClsValdaren_db1.ClsAudit_actions();
                                    audit_action_rcd.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_branch'", out audit_action_rcd);

                                    audit_log_rcd = new ClsValdaren_db1.ClsAudit_logs();
                                    audit_log_rcd.log_act_key = audit_action_rcd.act_key;
                                    // From a branch to 0 logs Delete.
                                    if (this.df_iar_branch.ToString() == "0")
                                        audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (this.oldData.iar_branch.ToString() == "0")
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_rcd.log_new_value = this.iar_branch.ToString();
                                    audit_log_rcd.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_log_rcd.log_rec_id = rec_id;
                                    audit_log_rcd.log_time = DateTime.Now;

                                    audit_log_rcds.Add(audit_log_rcd);
                                }
                            }
                    }
                    if (iar_adjustOnly_changed)
                    {
                        // The flag value is written as its digits, 0 or otherwise.
                        addFields += "iar_adjustOnly=N'" + this.df_iar_adjustOnly.ToString() + "',";
                        //add any add columns
                        if (audit)
                            if (audit_item_AddRemove)
                            {
                                if (audit_iar_adjustOnly)
                                {
                                    audit_action_rcd = new ClsValdaren_db1.ClsAudit_actions();
                                    audit_action_rcd.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_adjustOnly'", out audit_action_rcd);

                                    audit_log_rcd = new ClsValdaren_db1.ClsAudit_logs();
                                    audit_log_rcd.log_act_key = audit_action_rcd.act_key;
                                    // Switching between 0 and a non-zero value logs Delete or
                                    // Insert rather than Update.
                                    if (this.df_iar_adjustOnly.ToString() == "0")
                                        audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (this.oldData.iar_adjustOnly.ToString() == "0")
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    audit_log_rcd.log_new_value = this.iar_adjustOnly.ToString();
                                    audit_log_rcd.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_log_rcd.log_rec_id = rec_id;
                                    audit_log_rcd.log_time = DateTime.Now;

                                    audit_log_rcds.Add(audit_log_rcd);
                                }
                            }
                    }
                    if (iar_note_changed)
                    {
                        // The note parameter goes into this call's own list, not into the caller's
                        // parameters directly, so it stays tied to this one statement.
                        parameter = new SqlParameter("@iar_note", SqlDbType.NVarChar);
                        parameter.Value = this.df_iar_note ?? "";
                        unitaryParameters.Add(parameter);
                        // Referencing @iar_note makes unitaryParameters non-empty, which selects
                        // the parameter form of replication below.
                        addFields += "iar_note=" + parameter.ParameterName + ",";
                        //add any add columns
                        if (audit)
                            if (audit_item_AddRemove)
                            {
                                if (audit_iar_note)
                                {
                                    audit_action_rcd = new ClsValdaren_db1.ClsAudit_actions();
                                    audit_action_rcd.GetRecord("act_table_name='item_AddRemove' AND act_column_name='iar_note'", out audit_action_rcd);

                                    audit_log_rcd = new ClsValdaren_db1.ClsAudit_logs();
                                    audit_log_rcd.log_act_key = audit_action_rcd.act_key;
                                    // Null and empty notes are treated alike, as in Update.
                                    if ((this.df_iar_note ?? "") == "")
                                        audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if ((this.oldData.iar_note ?? "") == "")
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_log_rcd.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    // Null becomes an empty string in the log.
                                    audit_log_rcd.log_new_value = this.iar_note ?? "";
                                    audit_log_rcd.log_user_id = ClsValdaren_db1.auditUserId;
                                    audit_log_rcd.log_rec_id = rec_id;
                                    audit_log_rcd.log_time = DateTime.Now;

                                    audit_log_rcds.Add(audit_log_rcd);
                                }
                            }
                    }
                    //now test wether there are any changes to be made (of course there are supposed to be!)
                    if (addFields == "") return true;
                    //continue building the sql command
                    strCommandText += addFields;
                    //remove the last comma ',' from the string
                    if (strCommandText[strCommandText.Length - 1] == ',') strCommandText = strCommandText.Substring(0, strCommandText.Length - 1);
                    //end the build of the sql command
                    strCommandText += strCondition;
                    // strCommandText already ends with " WHERE ", so the variable is cleared to
                    // hold only the key conditions.
                    strCondition = "";
                    //used to build a condition based on the primary keys
                    strCondition += "iar_id='" + this.oldData.iar_id.ToString() + "' AND ";
                    // Old key values find the row, so changed iar_id or iar_date values appear
                    // only in the SET clause.
                    strCondition += "iar_date='" + this.oldData.iar_date.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' AND ";
                    // Drops the final " AND ", leaving the clause ending at the closing quote of
                    // the old date.
                    strCondition = strCondition.Substring(0, strCondition.Length - 5);
                    //end the sql command
                    strCommandText += strCondition;
                    //add the sql update command to the transactions list
                    transactions.Add(strCommandText);
                    //if parameters exist then add the parameters for the sql update command to the parameters list
                    parameters.Add(unitaryParameters);

                    //mark the oldData class with the new record values
                    this.oldData.iar_id = this.iar_id;
                    // The snapshot is refreshed before the caller runs the batch; a later Update
                    // or UpdateSqlCommands call on this object matches on these values.
                    this.oldData.iar_date = this.iar_date;
                    this.oldData.iar_amount = this.iar_amount;
                    this.oldData.iar_cost = this.iar_cost;
                    this.oldData.iar_emp = this.iar_emp;
                    this.oldData.iar_branch = this.iar_branch;
                    this.oldData.iar_adjustOnly = this.iar_adjustOnly;
                    this.oldData.iar_note = this.iar_note;

                    //update the record changes flags to reflect the update
                    ResetChangesFlags();

                    //replicate the sql command
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (unitaryParameters.Count == 0)
                                ClsValdaren_db1.ReplicateSqlCommands(strCommandText, ref transactions, ref parameters);
                            else
                                ClsValdaren_db1.ReplicateSqlCommands(strCommandText, unitaryParameters, ref transactions, ref parameters);

                    //insert a record to the audit_log table
                    foreach (ClsValdaren_db1.ClsAudit_logs log in audit_log_rcds)
                    {
                        // Lets pending Windows Forms messages run between queued log entries.
                        Application.DoEvents();
                        // AddSqlCommands appends each audit insert after the UPDATE and any
                        // replication entries, so in the batch the logs follow the change they
                        // describe.
                        log.AddSqlCommands(ref transactions, ref parameters);
                    }

                    // True means the entries were queued; this method has executed no UPDATE
                    // itself.
                    return true;
                }
                catch (Exception ex)
                {
                    // Same debug handling: show the message, rethrow if asked, else return false.
                    if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                }
                // Reached only after a caught exception; entries already appended to the caller's
                // lists stay there.
                return false;
            }
            #endregion
        }
    }
}
