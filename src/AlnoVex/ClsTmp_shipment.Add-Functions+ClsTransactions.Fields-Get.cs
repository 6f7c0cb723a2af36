/*
 * Persists and loads rows of the tmp_shipment and transactions tables through objects that track
 * which fields have changed. For a shipment, Add or AddSqlCommands turns each field whose changed
 * flag is set into one column and one quoted literal of a single INSERT statement. It either runs
 * that statement now or queues it on command lists the caller owns. After that it copies the
 * values into the oldData snapshot, clears the flags, and emits the replication and audit-log
 * work. The Functions readers and the transactions loaders run SELECT statements, map each row
 * into an object whose snapshot matches and whose flags are cleared, and turn database nulls into
 * zero, default dates or null. Failures are caught, shown in a message box when debugMode is on,
 * rethrown when debugExceptionsMode is on, and otherwise reported as a false return.
 */
using GenericDBEngine;
using System;
using System.Collections;
using System.Data.SqlClient;
using System.IO;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Data;
using System.Globalization;


namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {

        public partial class ClsTmp_shipment
        {

            #region TableColumnsNames
            /// <summary>
            /// Each property returns exactly the column name it is named after, so callers can
            /// build conditions for GetRecord or GetRecords without typing the names. The SQL built
            /// in this file still spells the names out directly, so renaming a column means
            /// changing both places.
            /// </summary>
            public static class Column_Names
            {
                public static string ship_id { get { return "ship_id"; } }
                public static string ship_date { get { return "ship_date"; } }
                public static string ship_destination { get { return "ship_destination"; } }
                public static string ship_supplier { get { return "ship_supplier"; } }
                public static string ship_cost { get { return "ship_cost"; } }

            }
            #endregion

            #region CLS Layer implementation

            #region Audit
            /// <summary>
            /// Table-wide audit switch shared by every shipment instance. A column gets an audit
            /// log entry only when the instance audit flag, this flag and that column's own audit
            /// flag are all true.
            /// </summary>
            public static bool audit_tmp_shipment = true;

            #endregion

            #region ReplicationActive
            /// <summary>
            /// Class-level replication switch. An insert is replicated only when both this flag and
            /// ClsValdaren_db1.replicationActive are true, so turning off either one stops
            /// replication for this table.
            /// </summary>
            public static bool replicationActive = true;
            #endregion

            #region OldData

            /// <summary>
            /// Snapshot of the values last known to match the database. The readers fill it from
            /// each row, and the insert methods copy the current values into it once the statement
            /// has been run or queued.
            /// </summary>
            private class OldData
            {
                public long ship_id = 0;
                public DateTime ship_date = default(DateTime);
                public long ship_destination = 0;
                public long ship_supplier = 0;
                public double ship_cost = 0;
            }

            #endregion


            #region InsertionCodes

            /// <summary>
            /// Inserts only the columns whose changed flag is set. Returns true on success and also
            /// when nothing changed. False means an exception was swallowed; if the insert itself
            /// failed, the snapshot and flags are not updated and no audit log is written.
            /// </summary>
            public bool Add()
            {
                // column_names and values grow in step, and each piece ends with a comma, so the
                // nth column name always lines up with the nth literal.
                string sql_st = "";
                string column_names = "";
                string values = "";

                // Audit entries are only collected during column building; they are written after
                // the insert has succeeded, so a failed insert leaves no audit trail.
                ArrayList auditRecords = new ArrayList();

                try
                {
                    // Columns are checked in a fixed order. A field whose flag is not set is left
                    // out of the INSERT entirely, so the table's default or null applies to that
                    // column.
                    if (ship_id_changed)
                    {
                        column_names += "ship_id,";
                        // Every value, numbers included, is written as a quoted Unicode literal
                        // and left to SQL Server to convert to the column type. For example,
                        // ship_id 5 becomes N'5',.
                        values += "N'" + ship_id + "',";

                        // The inner changed test repeats the outer one; the three audit switches
                        // are what decide whether a log entry is prepared.
                        if (ship_id_changed)
                            if (audit)
                                if (audit_tmp_shipment)
                                    if (audit_ship_id)
                                    {
                                        // Looks up the audit action row registered for this table
                                        // and column. Its act_key is what ties the log entry to
                                        // the column.
                                        ClsAudit_actions act_table_column = new ClsAudit_actions();
                                        act_table_column.GetRecord("act_table_name='tmp_shipment' AND act_column_name='ship_id'", out act_table_column);

                                        ClsAudit_logs log = new ClsAudit_logs();
                                        log.log_act_key = act_table_column.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = ship_id.ToString();
                                        log.log_user_id = auditUserId;
                                        // The log time is taken when the entry is prepared, which
                                        // is before the insert runs.
                                        log.log_time = DateTime.Now;
                                        auditRecords.Add(log);
                                    }
                    }
                    if (ship_date_changed)
                    {
                        column_names += "ship_date,";
                        // The date is written in the invariant form yyyy-MM-ddTHH:mm:ss.fff, so
                        // the SQL literal keeps millisecond precision and does not depend on the
                        // current culture.
                        values += "N'" + ship_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";

                        if (ship_date_changed)
                            if (audit)
                                if (audit_tmp_shipment)
                                    if (audit_ship_date)
                                    {
                                        ClsAudit_actions act_table_column = new ClsAudit_actions();
                                        act_table_column.GetRecord("act_table_name='tmp_shipment' AND act_column_name='ship_date'", out act_table_column);

                                        ClsAudit_logs log = new ClsAudit_logs();
                                        log.log_act_key = act_table_column.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        // The audit text uses the current culture's default date
                                        // format, so it can differ from the SQL literal written
                                        // above.
                                        log.log_new_value = ship_date.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        auditRecords.Add(log);
                                    }
                    }
                    if (ship_destination_changed)
                    {
                        column_names += "ship_destination,";
                        // Same quoting as ship_id; the long value is written in its plain integer
                        // form inside N'...'.
                        values += "N'" + ship_destination + "',";

                        if (ship_destination_changed)
                            if (audit)
                                if (audit_tmp_shipment)
                                    if (audit_ship_destination)
                                    {
                                        // Same lookup as for ship_id, keyed on the
                                        // ship_destination column name.
                                        ClsAudit_actions act_table_column = new ClsAudit_actions();
                                        act_table_column.GetRecord("act_table_name='tmp_shipment' AND act_column_name='ship_destination'", out act_table_column);

                                        ClsAudit_logs log = new ClsAudit_logs();
                                        log.log_act_key = act_table_column.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = ship_destination.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        auditRecords.Add(log);
                                    }
                    }
                    if (ship_supplier_changed)
                    {
                        column_names += "ship_supplier,";
                        // Same quoting as ship_id, applied to the supplier value.
                        values += "N'" + ship_supplier + "',";

                        if (ship_supplier_changed)
                            if (audit)
                                if (audit_tmp_shipment)
                                    if (audit_ship_supplier)
                                    {
                                        // Same lookup as for ship_id, keyed on the ship_supplier
                                        // column name.
                                        ClsAudit_actions act_table_column = new ClsAudit_actions();
                                        act_table_column.GetRecord("act_table_name='tmp_shipment' AND act_column_name='ship_supplier'", out act_table_column);

                                        ClsAudit_logs log = new ClsAudit_logs();
                                        log.log_act_key = act_table_column.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = ship_supplier.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        auditRecords.Add(log);
                                    }
                    }
                    if (ship_cost_changed)
                    {
                        column_names += "ship_cost,";
                        // The invariant culture keeps the decimal separator a dot, so a cost of
                        // 12.5 is written as N'12.5' even when the current culture uses a comma.
                        values += "N'" + ship_cost.ToString(CultureInfo.InvariantCulture) + "',";

                        if (ship_cost_changed)
                            if (audit)
                                if (audit_tmp_shipment)
                                    if (audit_ship_cost)
                                    {
                                        ClsAudit_actions act_table_column = new ClsAudit_actions();
                                        act_table_column.GetRecord("act_table_name='tmp_shipment' AND act_column_name='ship_cost'", out act_table_column);

                                        ClsAudit_logs log = new ClsAudit_logs();
                                        log.log_act_key = act_table_column.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        // The audit text uses the current culture, so the same
                                        // 12.5 can be logged as 12,5.
                                        log.log_new_value = ship_cost.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        auditRecords.Add(log);
                                    }
                    }

                    // When no field changed, no statement is built. The method reports success
                    // without touching the database, the snapshot, replication or the audit log.
                    if (column_names == "")
                    {
                        return true;
                    }
                    else
                    {
                        // Removes the trailing comma from both lists. For example, if ship_id 5
                        // and ship_cost 12.5 changed, the names become ship_id,ship_cost and the
                        // values become N'5',N'12.5'.
                        column_names = column_names.Substring(0, column_names.Length - 1);
                        values = values.Substring(0, values.Length - 1);

                        // Nothing is ever added to this list in this method, so the plain
                        // NonQueryCommand overload below is the one taken.
                        ArrayList parameters = new System.Collections.ArrayList();

                        // With the example above, this gives INSERT INTO [tmp_shipment]
                        // (ship_id,ship_cost) VALUES (N'5',N'12.5').
                        sql_st = "INSERT INTO [tmp_shipment] (" + column_names + ") VALUES (" + values + ")";

                        if (parameters.Count == 0)
                        {
                            // A false return from the engine is turned into an exception, so it
                            // goes through the same catch handling as any other failure.
                            if (!sqlEngine.NonQueryCommand(sql_st))
                                throw new Exception("Error in Add function, can not execute sql statement");
                        }
                        else
                        {
                            if (!sqlEngine.NonQueryCommand(sql_st, parameters))
                                throw new Exception("Error in Add function, can not execute sql statement");
                        }

                        // The snapshot is refreshed only after the insert succeeded, so later
                        // change checks compare against what is now stored.
                        oldData.ship_id = ship_id;
                        oldData.ship_date = ship_date;
                        oldData.ship_destination = ship_destination;
                        oldData.ship_supplier = ship_supplier;
                        oldData.ship_cost = ship_cost;

                        // Because the flags are cleared here, calling Add again without assigning
                        // anything new builds no statement and simply returns true.
                        ResetChangesFlags();
                        // Replication runs with the same SQL text that was just executed, and only
                        // after the local insert succeeded.
                        if (ClsValdaren_db1.replicationActive)
                            if (replicationActive)
                                if (parameters.Count == 0)
                                    Replicate(sql_st);
                                else
                                    Replicate(sql_st, parameters);

                        // Audit logs are written one at a time after the insert and replication.
                        // Application.DoEvents lets the Windows Forms message loop handle pending
                        // messages between writes.
                        foreach (ClsAudit_logs log in auditRecords)
                        {
                            Application.DoEvents();
                            log.Add();
                        }
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are shown only in debugMode and rethrown only in
                    // debugExceptionsMode; otherwise control falls through to the false return.
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }

                return false;
            }

            /// <summary>
            /// Queues the same INSERT that Add would run, instead of running it. The statement goes
            /// onto transactions, an empty parameter list goes onto parameters at the same index,
            /// and then replication and audit-log commands follow. The caller runs the whole batch.
            /// The snapshot and flags are updated when the statement is queued, not when it runs,
            /// so if the batch later fails this object still looks saved.
            /// </summary>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string sql_st = "";
                string column_names = "";
                string values = "";

                ArrayList auditRecords = new ArrayList();

                try
                {
                    if (ship_id_changed)
                    {
                        column_names += "ship_id,";
                        // Same quoted-literal text as in Add; calling ToString explicitly gives
                        // the same result as the implicit conversion.
                        values += "N'" + ship_id.ToString() + "',";

                        if (ship_id_changed)
                            if (audit)
                                if (audit_tmp_shipment)
                                    if (audit_ship_id)
                                    {
                                        // Same audit-action lookup as in Add. The lookup runs
                                        // immediately against the database, even though the insert
                                        // itself is only queued.
                                        ClsAudit_actions act_table_column = new ClsAudit_actions();
                                        act_table_column.GetRecord("act_table_name='tmp_shipment' AND act_column_name='ship_id'", out act_table_column);

                                        ClsAudit_logs log = new ClsAudit_logs();
                                        log.log_act_key = act_table_column.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = ship_id.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        auditRecords.Add(log);
                                    }
                    }
                    if (ship_date_changed)
                    {
                        column_names += "ship_date,";
                        // Same invariant date format as in Add, so queued and direct inserts
                        // produce identical literals.
                        values += "N'" + ship_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";

                        if (ship_date_changed)
                            if (audit)
                                if (audit_tmp_shipment)
                                    if (audit_ship_date)
                                    {
                                        ClsAudit_actions act_table_column = new ClsAudit_actions();
                                        act_table_column.GetRecord("act_table_name='tmp_shipment' AND act_column_name='ship_date'", out act_table_column);

                                        ClsAudit_logs log = new ClsAudit_logs();
                                        log.log_act_key = act_table_column.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = ship_date.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        auditRecords.Add(log);
                                    }
                    }
                    if (ship_destination_changed)
                    {
                        column_names += "ship_destination,";
                        values += "N'" + ship_destination.ToString() + "',";

                        if (ship_destination_changed)
                            if (audit)
                                if (audit_tmp_shipment)
                                    if (audit_ship_destination)
                                    {
                                        ClsAudit_actions act_table_column = new ClsAudit_actions();
                                        act_table_column.GetRecord("act_table_name='tmp_shipment' AND act_column_name='ship_destination'", out act_table_column);

                                        ClsAudit_logs log = new ClsAudit_logs();
                                        log.log_act_key = act_table_column.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = ship_destination.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        auditRecords.Add(log);
                                    }
                    }
                    if (ship_supplier_changed)
                    {
                        column_names += "ship_supplier,";
                        values += "N'" + ship_supplier.ToString() + "',";

                        if (ship_supplier_changed)
                            if (audit)
                                if (audit_tmp_shipment)
                                    if (audit_ship_supplier)
                                    {
                                        ClsAudit_actions act_table_column = new ClsAudit_actions();
                                        act_table_column.GetRecord("act_table_name='tmp_shipment' AND act_column_name='ship_supplier'", out act_table_column);

                                        ClsAudit_logs log = new ClsAudit_logs();
                                        log.log_act_key = act_table_column.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = ship_supplier.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        auditRecords.Add(log);
                                    }
                    }
                    if (ship_cost_changed)
                    {
                        column_names += "ship_cost,";
                        // Invariant culture keeps the dot as the decimal separator, as in Add.
                        values += "N'" + ship_cost.ToString(CultureInfo.InvariantCulture) + "',";

                        if (ship_cost_changed)
                            if (audit)
                                if (audit_tmp_shipment)
                                    if (audit_ship_cost)
                                    {
                                        ClsAudit_actions act_table_column = new ClsAudit_actions();
                                        act_table_column.GetRecord("act_table_name='tmp_shipment' AND act_column_name='ship_cost'", out act_table_column);

                                        ClsAudit_logs log = new ClsAudit_logs();
                                        log.log_act_key = act_table_column.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = ship_cost.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        auditRecords.Add(log);
                                    }
                    }
                    // When nothing changed, neither list gets an entry and the call still reports
                    // success.
                    if (column_names == "")
                    {
                        return true;
                    }
                    else
                    {
                        // Removes the trailing comma from both lists, as in Add.
                        column_names = column_names.Substring(0, column_names.Length - 1);
                        values = values.Substring(0, values.Length - 1);

                        // An empty list is still added, so that transactions and parameters keep
                        // exactly one entry per statement at matching indexes.
                        ArrayList commandParameters = new System.Collections.ArrayList();
                        sql_st = "INSERT INTO [tmp_shipment] (" + column_names + ") VALUES (" + values + ")";
                        // The statement is appended after anything the caller already queued, so
                        // earlier commands run first.
                        transactions.Add(sql_st);
                        parameters.Add(commandParameters);

                        // The snapshot takes the values at queue time, before the batch has run.
                        oldData.ship_id = ship_id;
                        oldData.ship_date = ship_date;
                        oldData.ship_destination = ship_destination;
                        oldData.ship_supplier = ship_supplier;
                        oldData.ship_cost = ship_cost;

                        ResetChangesFlags();
                        // Replication commands are appended after the insert, so in the batch they
                        // run after it.
                        if (ClsValdaren_db1.replicationActive)
                            if (replicationActive)
                                if (commandParameters.Count == 0)
                                    ReplicateSqlCommands(sql_st, ref transactions, ref parameters);
                                else
                                    ReplicateSqlCommands(sql_st, commandParameters, ref transactions, ref parameters);

                        // Audit-log commands are appended last, after the insert and its
                        // replication.
                        foreach (ClsAudit_logs log in auditRecords)
                            log.AddSqlCommands(ref transactions, ref parameters);
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }

                return false;
            }
            #endregion
            #region Functions

            /// <summary>
            /// Static readers that build SELECT statements for tmp_shipment and map the rows into
            /// change-tracked objects.
            /// </summary>
            public static class Functions
            {

                #region GetData

                /// <summary>
                /// Returns true with a filled object when a row matches, true with null when none
                /// matches, and false with null when the query or mapping failed, so callers must
                /// check both. The condition is placed after WHERE exactly as given, so it must be
                /// a complete SQL predicate such as ship_id=5.
                /// </summary>
                public static bool GetRecord(string condition, out ClsTmp_shipment tmp_shipment)
                {

                    // A new object is created first, so the out parameter holds a value before the
                    // query runs.
                    tmp_shipment = new ClsTmp_shipment();


                    string sql_st = "SELECT * FROM [tmp_shipment]";
                    sql_st += " WHERE " + condition;

                    try
                    {
                        // Uses its own engine built from connectionString rather than the shared
                        // sqlEngine.
                        SqlEngine tmpEngine = new SqlEngine(connectionString);
                        SqlDataReader dr;
                        if (!tmpEngine.ReadData(sql_st, out dr))
                            throw new Exception("Error in Get function");

                        // Only the first row is read; any further matching rows are ignored.
                        if (dr.Read())
                        {
                            // Each value is converted through its string form. A database null
                            // becomes 0 for the numeric columns.
                            if (!Convert.IsDBNull(dr["ship_id"]))
                            {
                                tmp_shipment.ship_id = Convert.ToInt64(dr["ship_id"].ToString());
                            }
                            else
                                tmp_shipment.ship_id = 0;
                            // The snapshot gets the same value, so the loaded object compares as
                            // unchanged.
                            tmp_shipment.oldData.ship_id = tmp_shipment.ship_id;
                            if (!Convert.IsDBNull(dr["ship_date"]))
                            {
                                // Both the ToString and the parse use the current culture, so the
                                // date text produced from the reader reads back with the same
                                // format; a null date becomes default(DateTime).
                                tmp_shipment.ship_date = Convert.ToDateTime(dr["ship_date"].ToString());
                            }
                            else
                                tmp_shipment.ship_date = default(DateTime);
                            tmp_shipment.oldData.ship_date = tmp_shipment.ship_date;
                            if (!Convert.IsDBNull(dr["ship_destination"]))
                            {
                                tmp_shipment.ship_destination = Convert.ToInt64(dr["ship_destination"].ToString());
                            }
                            else
                                tmp_shipment.ship_destination = 0;
                            tmp_shipment.oldData.ship_destination = tmp_shipment.ship_destination;
                            if (!Convert.IsDBNull(dr["ship_supplier"]))
                            {
                                tmp_shipment.ship_supplier = Convert.ToInt64(dr["ship_supplier"].ToString());
                            }
                            else
                                tmp_shipment.ship_supplier = 0;
                            tmp_shipment.oldData.ship_supplier = tmp_shipment.ship_supplier;
                            if (!Convert.IsDBNull(dr["ship_cost"]))
                            {
                                // Same string round trip, applied to a double using the current
                                // culture.
                                tmp_shipment.ship_cost = Convert.ToDouble(dr["ship_cost"].ToString());
                            }
                            else
                                tmp_shipment.ship_cost = 0;
                            tmp_shipment.oldData.ship_cost = tmp_shipment.ship_cost;
                            // Clears any flags the assignments above may have set. A loaded record
                            // therefore reads as unchanged, and calling Add straight after loading
                            // would build no statement.
                            tmp_shipment.ResetChangesFlags();
                        }
                        else
                            tmp_shipment = null;

                        // The reader is closed only on the success path.
                        dr.Close();
                        return true;
                    }
                    catch (Exception ex)
                    {

                        if (debugMode)
                            MessageBox.Show(ex.Message);

                        if (debugExceptionsMode)
                            throw ex;
                    }

                    // On failure the out value is reset to null, so a half-filled object is never
                    // handed back.
                    tmp_shipment = null;
                    return false;
                }

                /// <summary>
                /// Maps every matching row into a new object in an ArrayList. No match gives an
                /// empty list and true. A failure gives false, and the list keeps whatever rows had
                /// already been added.
                /// </summary>
                public static bool GetRecords(string condition, out ArrayList tmp_shipmentRecords)
                {
                    tmp_shipmentRecords = new ArrayList();

                    ClsTmp_shipment tmp_shipment;

                    string sql_st = "SELECT * FROM [tmp_shipment]";
                    sql_st += " WHERE " + condition;

                    try
                    {
                        SqlDataReader dr;
                        // Unlike GetRecord, this reads through the shared sqlEngine.
                        if (!sqlEngine.ReadData(sql_st, out dr))
                            throw new Exception("Error in Get function");


                        while (dr.Read())
                        {
                            // Each row gets its own new object, so no field values carry over from
                            // the previous row.
                            tmp_shipment = new ClsTmp_shipment();
                            if (!Convert.IsDBNull(dr["ship_id"]))
                            {
                                tmp_shipment.ship_id = Convert.ToInt64(dr["ship_id"].ToString());
                            }
                            else
                                tmp_shipment.ship_id = 0;
                            tmp_shipment.oldData.ship_id = tmp_shipment.ship_id;
                            if (!Convert.IsDBNull(dr["ship_date"]))
                            {
                                tmp_shipment.ship_date = Convert.ToDateTime(dr["ship_date"].ToString());
                            }
                            else
                                tmp_shipment.ship_date = default(DateTime);
                            tmp_shipment.oldData.ship_date = tmp_shipment.ship_date;
                            if (!Convert.IsDBNull(dr["ship_destination"]))
                            {
                                tmp_shipment.ship_destination = Convert.ToInt64(dr["ship_destination"].ToString());
                            }
                            else
                                tmp_shipment.ship_destination = 0;
                            tmp_shipment.oldData.ship_destination = tmp_shipment.ship_destination;
                            if (!Convert.IsDBNull(dr["ship_supplier"]))
                            {
                                tmp_shipment.ship_supplier = Convert.ToInt64(dr["ship_supplier"].ToString());
                            }
                            else
                                tmp_shipment.ship_supplier = 0;
                            tmp_shipment.oldData.ship_supplier = tmp_shipment.ship_supplier;
                            if (!Convert.IsDBNull(dr["ship_cost"]))
                            {
                                tmp_shipment.ship_cost = Convert.ToDouble(dr["ship_cost"].ToString());
                            }
                            else
                                tmp_shipment.ship_cost = 0;
                            tmp_shipment.oldData.ship_cost = tmp_shipment.ship_cost;
                            // Clears the flags so each listed object starts with no pending
                            // changes.
                            tmp_shipment.ResetChangesFlags();

                            tmp_shipmentRecords.Add(tmp_shipment);

                        }

                        dr.Close();
                        return true;
                    }
                    catch (Exception ex)
                    {

                        if (debugMode)
                            MessageBox.Show(ex.Message);

                        if (debugExceptionsMode)
                            throw ex;
                    }

                    return false;
                }

                /// <summary>
                /// Same mapping as GetRecords but with no WHERE clause, so every row of the table
                /// is loaded into memory at once. An empty table gives an empty list and true.
                /// </summary>
                public static bool GetAll(out ArrayList tmp_shipmentRecords)
                {
                    tmp_shipmentRecords = new ArrayList();

                    ClsTmp_shipment tmp_shipment;

                    string sql_st = "SELECT * FROM [tmp_shipment]";
                    try
                    {
                        SqlDataReader dr;
                        if (!sqlEngine.ReadData(sql_st, out dr))
                            throw new Exception("Error in Get function");


                        while (dr.Read())
                        {
                            tmp_shipment = new ClsTmp_shipment();
                            if (!Convert.IsDBNull(dr["ship_id"]))
                            {
                                tmp_shipment.ship_id = Convert.ToInt64(dr["ship_id"].ToString());
                            }
                            else
                                tmp_shipment.ship_id = 0;
                            tmp_shipment.oldData.ship_id = tmp_shipment.ship_id;
                            if (!Convert.IsDBNull(dr["ship_date"]))
                            {
                                tmp_shipment.ship_date = Convert.ToDateTime(dr["ship_date"].ToString());
                            }
                            else
                                tmp_shipment.ship_date = default(DateTime);
                            tmp_shipment.oldData.ship_date = tmp_shipment.ship_date;
                            if (!Convert.IsDBNull(dr["ship_destination"]))
                            {
                                tmp_shipment.ship_destination = Convert.ToInt64(dr["ship_destination"].ToString());
                            }
                            else
                                tmp_shipment.ship_destination = 0;
                            tmp_shipment.oldData.ship_destination = tmp_shipment.ship_destination;
                            if (!Convert.IsDBNull(dr["ship_supplier"]))
                            {
                                tmp_shipment.ship_supplier = Convert.ToInt64(dr["ship_supplier"].ToString());
                            }
                            else
                                tmp_shipment.ship_supplier = 0;
                            tmp_shipment.oldData.ship_supplier = tmp_shipment.ship_supplier;
                            if (!Convert.IsDBNull(dr["ship_cost"]))
                            {
                                tmp_shipment.ship_cost = Convert.ToDouble(dr["ship_cost"].ToString());
                            }
                            else
                                tmp_shipment.ship_cost = 0;
                            tmp_shipment.oldData.ship_cost = tmp_shipment.ship_cost;
                            tmp_shipment.ResetChangesFlags();

                            tmp_shipmentRecords.Add(tmp_shipment);

                        }

                        dr.Close();

                        if (tmp_shipmentRecords.Count == 0)
                            tmp_shipment = null;

                        return true;

                    }
                    catch (Exception ex)
                    {

                        if (debugMode)
                            MessageBox.Show(ex.Message);

                        if (debugExceptionsMode)
                            throw ex;
                    }

                    return false;
                }

                #endregion

            }
            #endregion
            #endregion

        }

        public partial class ClsTransactions
        {

            #region Relationship
            /// <summary>
            /// Query strings handed to sqlEngine.DataExists by DependanciesExist, in list order.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();

            #endregion

            #region CLS Layer implementation

            #region Constructors

            /// <summary>
            /// Leaves every backing field at its default and sets no changed flag.
            /// </summary>
            public ClsTransactions()
            {
            }

            /// <summary>
            /// Assigning through the id property also writes the snapshot and sets id_changed, so
            /// the new object starts with its id marked as changed.
            /// </summary>
            public ClsTransactions(long id)
            {
                this.id = id;
            }

            #endregion

            #region DependaciesMethods

            /// <summary>
            /// Runs the checks in order and stops at the first one that finds data, returning true
            /// with dependancyExists true. With at least one check and no data found anywhere, it
            /// returns true with the value the last check reported. A check the engine cannot run
            /// makes it return false immediately.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                dependancyExists = true;

                try
                {
                    foreach (string check in relationshipChecks)
                    {
                        if (!sqlEngine.DataExists(check, out dependancyExists))
                            return false;

                        if (dependancyExists)
                            return true;
                    }

                    return true;
                }
                catch (Exception ex)
                {

                    if (debugMode)
                        MessageBox.Show(ex.Message);

                    if (debugExceptionsMode)
                        throw ex;
                }

                return false;
            }

            #endregion

            #region TableNameFunction

            /// <summary>
            /// Returns the table name rather than a description of the row.
            /// </summary>
            public override string ToString()
            {
                return "transactions";
            }

            #endregion

            #region GetBasicQueryString
            /// <summary>
            /// Default SELECT over the whole transactions table; the setter lets a caller replace
            /// it.
            /// </summary>
            private string basicQueryString = "SELECT * FROM [transactions]";
            public string BasicQueryString
            {
                get { return basicQueryString; }
                set { basicQueryString = value; }
            }
            #endregion

           
            #region Class properities Declarations

            /// <summary>
            /// Each column has a df_ backing field and a changed flag. A flag marks a value
            /// assigned since the last ResetChangesFlags.
            /// </summary>
            private long df_id;
            private bool id_changed = false;
            private Image df_image;
            private bool image_changed = false;
            private DateTime df_date;
            private bool date_changed = false;
            private string df_trans;
            private bool trans_changed = false;
            private byte df_state;
            private bool state_changed = false;

            #endregion

            #region Audit

            /// <summary>
            /// Every column audit switch for this table starts off.
            /// </summary>
            private bool audit_id = false;
            private bool audit_image = false;
            private bool audit_date = false;
            private bool audit_trans = false;
            private bool audit_state = false;

            #endregion

            #region Properities Implementation

            /// <summary>
            /// Always sets id_changed, even when the new value equals the old one, and copies the
            /// value into the snapshot.
            /// </summary>
            public long id
            {
                get { return df_id; }
                set
                {
                    df_id = value;
                    oldData.id = value;
                    id_changed = true;
                }
            }
            /// <summary>
            /// Skips the assignment when the snapshot already holds the same reference. Image does
            /// not override equality, so a different Image object with identical pixels still
            /// counts as a change.
            /// </summary>
            public Image image
            {
                get { return df_image; }
                set
                {
                    // The setter also writes the snapshot, so the comparison is against the last
                    // value assigned or loaded, not against the stored row.
                    if (oldData.image != value)
                    {
                        df_image = value;
                        oldData.image = value;
                        image_changed = true;
                    }
                }
            }
            /// <summary>
            /// Compares by value against the snapshot, so assigning the same date again leaves
            /// date_changed as it was.
            /// </summary>
            public DateTime date
            {
                get { return df_date; }
                set
                {
                    if (oldData.date != value)
                    {
                        df_date = value;
                        oldData.date = value;
                        date_changed = true;
                    }
                }
            }
            /// <summary>
            /// String comparison is by content, so assigning an equal string does not set
            /// trans_changed.
            /// </summary>
            public string trans
            {
                get { return df_trans; }
                set
                {
                    if (oldData.trans != value)
                    {
                        df_trans = value;
                        oldData.trans = value;
                        trans_changed = true;
                    }
                }
            }
            /// <summary>
            /// Like id, this setter always sets its flag, even for an unchanged value.
            /// </summary>
            public byte state
            {
                get { return df_state; }
                set
                {
                    df_state = value;
                    oldData.state = value;
                    state_changed = true;
                }
            }


            #endregion

            #region ChangesFlags

            /// <summary>
            /// Called after a row is loaded, so the assignments made while mapping do not count as
            /// pending changes.
            /// </summary>
            public void ResetChangesFlags()
            {
                id_changed = false;
                image_changed = false;
                date_changed = false;
                trans_changed = false;
                state_changed = false;
            }

            #endregion



            #region Functions

            /// <summary>
            /// Reads the next row from a reader the caller opened and still owns. The reader is
            /// advanced once and not closed here, so repeated calls walk through a result set.
            /// Returns true with null once the reader has no more rows.
            /// </summary>
            public bool GetRecord(SqlDataReader dr, out ClsTransactions transactions)
            {


                // Created before reading, so the out parameter is set even if Read throws.
                transactions = new ClsTransactions();

                try
                {

                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["id"]))
                        {
                            transactions.id = Convert.ToInt64(dr["id"].ToString());
                        }
                        else
                            transactions.id = 0;
                        transactions.oldData.id = transactions.id;
                        if (!Convert.IsDBNull(dr["image"]))
                        {
                            try
                            {
                                // The column bytes are decoded as an image. Bytes that are not a
                                // valid image raise ArgumentException and leave image null,
                                // instead of failing the whole row.
                                transactions.image = Image.FromStream(new MemoryStream((byte[])dr["image"]));
                            }
                            catch (ArgumentException)
                            {
                                // Both the property and its snapshot are set to null, so the
                                // undecodable image does not register as a pending change.
                                transactions.image = null;
                                transactions.oldData.image = null;
                            }
                        }
                        else
                            transactions.image = null;
                        // The snapshot is aligned with whatever image ended up assigned, including
                        // null.
                        transactions.oldData.image = transactions.image;
                        if (!Convert.IsDBNull(dr["date"]))
                        {
                            transactions.date = Convert.ToDateTime(dr["date"].ToString());
                        }
                        else
                            transactions.date = default(DateTime);
                        transactions.oldData.date = transactions.date;
                        if (!Convert.IsDBNull(dr["trans"]))
                        {
                            // A database null maps to a null string rather than an empty one.
                            transactions.trans = Convert.ToString(dr["trans"].ToString());
                        }
                        else
                            transactions.trans = null;
                        transactions.oldData.trans = transactions.trans;
                        if (!Convert.IsDBNull(dr["state"]))
                        {
                            // Convert.ToByte accepts only 0 to 255. A stored 300, for example,
                            // throws OverflowException, which the outer catch turns into false and
                            // a null object.
                            transactions.state = Convert.ToByte(dr["state"].ToString());
                        }
                        else
                            transactions.state = 0;
                        transactions.oldData.state = transactions.state;
                        // Clears the flags set by the assignments above, so the returned object
                        // has no pending changes.
                        transactions.ResetChangesFlags();
                    }
                    else
                        transactions = null;

                    return true;
                }
                catch (Exception ex)
                {

                    if (debugMode)
                        MessageBox.Show(ex.Message);

                    if (debugExceptionsMode)
                        throw ex;
                }

                // On failure the out value is reset to null, so callers never receive a partly
                // filled object.
                transactions = null;
                return false;
            }

            /// <summary>
            /// Same contract as the shipment GetRecord: the condition is appended after WHERE, the
            /// query uses its own engine from connectionString, only the first row is read, and no
            /// match gives null with true.
            /// </summary>
            public bool GetRecord(string condition, out ClsTransactions transactions)
            {
                string sql_st = "SELECT * FROM [transactions]";
                sql_st += " WHERE " + condition;

                transactions = new ClsTransactions();


                try
                {
                    SqlEngine tmpEngine = new SqlEngine(connectionString);
                    SqlDataReader dr;
                    if (!tmpEngine.ReadData(sql_st, out dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["id"]))
                        {
                            transactions.id = Convert.ToInt64(dr["id"].ToString());
                        }
                        else
                            transactions.id = 0;
                        transactions.oldData.id = transactions.id;
                        if (!Convert.IsDBNull(dr["image"]))
                        {
                            try
                            {
                                // Same image decoding as the reader overload; invalid image bytes
                                // give a null image rather than a failed load.
                                transactions.image = Image.FromStream(new MemoryStream((byte[])dr["image"]));
                            }
                            catch (ArgumentException)
                            {
                                transactions.image = null;
                                transactions.oldData.image = null;
                            }
                        }
                        else
                            transactions.image = null;
                        transactions.oldData.image = transactions.image;
                        if (!Convert.IsDBNull(dr["date"]))
                        {
                            transactions.date = Convert.ToDateTime(dr["date"].ToString());
                        }
                        else
                            transactions.date = default(DateTime);
                        transactions.oldData.date = transactions.date;
                        if (!Convert.IsDBNull(dr["trans"]))
                        {
                            transactions.trans = Convert.ToString(dr["trans"].ToString());
                        }
                        else
                            transactions.trans = null;
                        transactions.oldData.trans = transactions.trans;
                        if (!Convert.IsDBNull(dr["state"]))
                        {
                            transactions.state = Convert.ToByte(dr["state"].ToString());
                        }
                        else
                            transactions.state = 0;
                        transactions.oldData.state = transactions.state;
                        transactions.ResetChangesFlags();
                    }
                    else
                        transactions = null;

                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {

                    if (debugMode)
                        MessageBox.Show(ex.Message);

                    if (debugExceptionsMode)
                        throw ex;
                }

                transactions = null;
                return false;
            }
            /// <summary>
            /// Reloads this instance from the row whose id equals df_id, overwriting its current
            /// values. Returns false, not null, when no row matches.
            /// </summary>
            public bool GetRecord()
            {


                try
                {
                    // The condition is built with a trailing AND that is then cut off by five
                    // characters. For df_id 42, " WHERE id='42' AND " becomes " WHERE id='42'",
                    // giving SELECT * FROM [transactions] WHERE id='42'.
                    string condition = " WHERE ";


                    condition += "id='" + df_id + "' AND ";
                    condition = condition.Substring(0, condition.Length - 5);

                    string sql_st = "SELECT * FROM [transactions]" + condition;


                    try
                    {
                        // Uses its own engine from connectionString, as the condition-based
                        // GetRecord does.
                        SqlEngine tmpEngine = new SqlEngine(connectionString);
                        SqlDataReader dr;
                        if (!tmpEngine.ReadData(sql_st, out dr))
                            throw new Exception("Error in Get function");

                        if (dr.Read())
                        {
                            if (!Convert.IsDBNull(dr["id"]))
                            {
                                // Assigning through the setters sets changed flags, which
                                // ResetChangesFlags clears below.
                                id = Convert.ToInt64(dr["id"].ToString());
                            }
                            else
                                id = 0;
                            oldData.id = id;
                            if (!Convert.IsDBNull(dr["image"]))
                            {
                                try
                                {
                                    // Invalid image bytes leave this instance with a null image
                                    // and a null snapshot image.
                                    image = Image.FromStream(new MemoryStream((byte[])dr["image"]));
                                }
                                catch (ArgumentException)
                                {
                                    image = null;
                                    oldData.image = null;
                                }
                            }
                            else
                                image = null;
                            oldData.image = image;
                            if (!Convert.IsDBNull(dr["date"]))
                            {
                                date = Convert.ToDateTime(dr["date"].ToString());
                            }
                            else
                                date = default(DateTime);
                            oldData.date = date;
                            if (!Convert.IsDBNull(dr["trans"]))
                            {
                                trans = Convert.ToString(dr["trans"].ToString());
                            }
                            else
                                trans = null;
                            oldData.trans = trans;
                            if (!Convert.IsDBNull(dr["state"]))
                            {
                                // A stored value outside 0 to 255 throws here, and the inner catch
                                // turns it into a false return.
                                state = Convert.ToByte(dr["state"].ToString());
                            }
                            else
                                state = 0;
                            oldData.state = state;
                            // Clears the flags, so the reloaded instance reports no pending
                            // changes.
                            ResetChangesFlags();
                        }
                        else
                        {
                            // The reader is closed before throwing. The inner catch below handles
                            // the throw, so a missing row ends in a false return.
                            dr.Close();
                            throw new Exception("Record not found");
                        }

                        dr.Close();
                        return true;
                    }
                    catch (Exception ex)
                    {

                        // When debugExceptionsMode rethrows here, the outer catch receives the
                        // same exception, so in debugMode the message box can appear twice.
                        if (debugMode)
                            MessageBox.Show(ex.Message);

                        if (debugExceptionsMode)
                            throw ex;
                    }
                    return false;
                }
                catch (Exception ex)
                {

                    if (debugMode)
                        MessageBox.Show(ex.Message);

                    if (debugExceptionsMode)
                        throw ex;
                }

                return false;
            }

         
            #endregion

            #region OldData

            /// <summary>
            /// Snapshot of the last loaded or assigned values. The image, date and trans setters
            /// compare against it to decide whether to record a change.
            /// </summary>
            private OldData oldData = new OldData();

            #endregion

            #endregion

        }
    }
}
