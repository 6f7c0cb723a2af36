/*
 * Builds and runs SQL for rows of the acctentity table from the fields of a ClsAcctentity object,
 * and reads rows back into such objects. Delete and Update run their statement right away through
 * the shared ClsValdaren_db1.sqlEngine. AddSqlCommands, DeleteSqlCommands and UpdateSqlCommands
 * only append the statement and its parameter list to two caller-supplied ArrayLists, which the
 * caller runs later as a batch. The insert and update paths put a column in the statement only
 * when its _changed flag is set. Audit logs are collected first and are saved or queued after the
 * main statement. Replication happens only when both the outer and the class replicationActive
 * flags are true. GetRecord and GetRecords fill each field and its oldData copy, then clear the
 * change flags, so a freshly read object reports no pending changes.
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


public partial class ClsAcctentity
{
    #region Class Declarations

    /// <summary>
    /// Class-wide audit switch. It is checked after the instance audit flag and before each
    /// per-column audit flag. Setting it false stops audit logs for this table in every method
    /// here, whatever the per-instance flags say.
    /// </summary>
    public static bool audit_acctentity = true;
    /// <summary>
    /// Inside this class the bare name replicationActive means this field, while
    /// ClsValdaren_db1.replicationActive is the outer flag. Both must be true for any write here to
    /// be replicated.
    /// </summary>
    public static bool replicationActive = true;

    #region Column_Names Class

    /// <summary>
    /// Gives each acctentity column name as a read-only string. Callers can use these when building
    /// the condition text passed to GetRecord or GetRecords.
    /// </summary>
    public static class Column_Names
    {
        public static String ae_id
        {
            get { return "ae_id"; }
        }

        public static String ae_type
        {
            get { return "ae_type"; }
        }

        public static String ae_entity_id
        {
            get { return "ae_entity_id"; }
        }

        public static String ae_isposted
        {
            get { return "ae_isposted"; }
        }


    }
    #endregion

    #endregion

    #region AddSqlCommands function

    /// <summary>
    /// Queues an INSERT for this object instead of running it. The statement goes into transactions
    /// and its parameter list into parameters at the same index, so the two lists must stay in
    /// step. Only columns whose _changed flag is set are listed. For example, with only ae_type = 3
    /// and ae_isposted = 1 changed, the text is INSERT INTO [acctentity] (ae_type,ae_isposted)
    /// VALUES (N'3',N'1'). Returns true with nothing queued when no flag is set, and true after
    /// queueing. Returns false if an exception is caught while debugExceptionsMode is off.
    /// </summary>
    public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
    {
        String query = "";
        String queryValues = "";                                  // values for the insert statement
        ClsAudit_actions audit_actions;
        ClsAudit_logs audit_logs;
        ArrayList arlAudit = new ArrayList();                    // arraylist for the auditing actions
        ArrayList query_parameters_list = new ArrayList();  // the arraylist for the adaptive query parameters
        MemoryStream stream = new MemoryStream();


        try
        {

            // ae_id Column 
            if (ae_id_changed)
            {
                // Each name and each value gets a trailing comma, and the last one is trimmed
                // after all four columns are handled. The order of these blocks sets the column
                // order of the INSERT.
                query += "ae_id,";
                // The value is written as an N-prefixed quoted literal, which is SQL Server's
                // Unicode string form, and the server converts it to the column type. A value of
                // 42 becomes N'42'.
                queryValues += "N" + "'" + ae_id.ToString() + "'" + ",";
                if (ae_id_changed)
                {
                    if (audit)
                    {
                        if (audit_acctentity)
                        {
                            if (audit_ae_id)
                            {
                                audit_actions = new ClsAudit_actions();
                                // GetRecord finds the audit action row for this table and column,
                                // and its act_key ties the log entry to that action. Each audited
                                // column makes one such database read.
                                audit_actions.GetRecord("act_table_name='acctentity' AND act_column_name='ae_id'", out audit_actions);
                                audit_logs = new ClsAudit_logs();
                                audit_logs.log_act_key = audit_actions.act_key;
                                // Every log from this method is typed Insert, whatever the value.
                                // Update, by contrast, picks the type by comparing values with
                                // zero.
                                audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                audit_logs.log_new_value = ae_id.ToString();
                                audit_logs.log_user_id = auditUserId;
                                // Logs are only gathered here. They are queued after the INSERT
                                // and its replication, so their commands come later in the
                                // transactions list.
                                audit_logs.log_time = DateTime.Now;
                                arlAudit.Add(audit_logs);
                            }
                        }
                    }
                }

            }

            // ae_type Column 
            if (ae_type_changed)
            {
                query += "ae_type,";
                queryValues += "N" + "'" + ae_type.ToString() + "'" + ",";
                if (ae_type_changed)
                {
                    if (audit)
                    {
                        if (audit_acctentity)
                        {
                            if (audit_ae_type)
                            {
                                audit_actions = new ClsAudit_actions();
                                audit_actions.GetRecord("act_table_name='acctentity' AND act_column_name='ae_type'", out audit_actions);
                                audit_logs = new ClsAudit_logs();
                                audit_logs.log_act_key = audit_actions.act_key;
                                audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                audit_logs.log_new_value = ae_type.ToString();
                                audit_logs.log_user_id = auditUserId;
                                audit_logs.log_time = DateTime.Now;
                                arlAudit.Add(audit_logs);
                            }
                        }
                    }
                }

            }

            // ae_entity_id Column 
            if (ae_entity_id_changed)
            {
                query += "ae_entity_id,";
                queryValues += "N" + "'" + ae_entity_id.ToString() + "'" + ",";
                if (ae_entity_id_changed)
                {
                    if (audit)
                    {
                        if (audit_acctentity)
                        {
                            if (audit_ae_entity_id)
                            {
                                audit_actions = new ClsAudit_actions();
                                audit_actions.GetRecord("act_table_name='acctentity' AND act_column_name='ae_entity_id'", out audit_actions);
                                audit_logs = new ClsAudit_logs();
                                audit_logs.log_act_key = audit_actions.act_key;
                                audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                audit_logs.log_new_value = ae_entity_id.ToString();
                                audit_logs.log_user_id = auditUserId;
                                audit_logs.log_time = DateTime.Now;
                                arlAudit.Add(audit_logs);
                            }
                        }
                    }
                }

            }

            // ae_isposted Column 
            if (ae_isposted_changed)
            {
                query += "ae_isposted,";
                queryValues += "N" + "'" + ae_isposted.ToString() + "'" + ",";
                if (ae_isposted_changed)
                {
                    if (audit)
                    {
                        if (audit_acctentity)
                        {
                            if (audit_ae_isposted)
                            {
                                audit_actions = new ClsAudit_actions();
                                audit_actions.GetRecord("act_table_name='acctentity' AND act_column_name='ae_isposted'", out audit_actions);
                                audit_logs = new ClsAudit_logs();
                                audit_logs.log_act_key = audit_actions.act_key;
                                audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                audit_logs.log_new_value = ae_isposted.ToString();
                                audit_logs.log_user_id = auditUserId;
                                audit_logs.log_time = DateTime.Now;
                                arlAudit.Add(audit_logs);
                            }
                        }
                    }
                }

            }




            // The return happens before oldData or the flags are touched, so an object with no
            // changes stays exactly as it was.
            if (query == "")
                return true; // Nothing to update

            // discard last ','
            query = query.Substring(0, query.Length - 1);
            // Both lists hold at least one entry here, because the empty case returned above.
            // Dropping the final character removes only the trailing comma.
            queryValues = queryValues.Substring(0, queryValues.Length - 1);

            query = "INSERT INTO [acctentity] (" + query +
                    ") VALUES (" + queryValues + ")";



            // The statement and its parameter list are added one right after the other, so
            // transactions[i] pairs with parameters[i].
            transactions.Add(query);

            parameters.Add(query_parameters_list);



            // oldData takes the current values when the insert is queued, before the caller runs
            // the batch. The next Update compares against these values when choosing its audit
            // type.
            oldData.ae_id =  ae_id ; 
            oldData.ae_type =  ae_type ; 
            oldData.ae_entity_id =  ae_entity_id ; 
            oldData.ae_isposted =  ae_isposted ; 


            // With the flags cleared, a second call on the same object builds an empty query and
            // returns true without queueing anything.
            ResetChangesFlags();

            // The replicated command is appended to the same two lists, right after the insert.
            // The overload that takes a parameter list is used only when query_parameters_list has
            // entries.
            if (ClsValdaren_db1.replicationActive)
                if (replicationActive)
                    if (query_parameters_list.Count == 0)
                        ClsValdaren_db1.ReplicateSqlCommands(query, ref transactions, ref parameters);
                    else
                        ClsValdaren_db1.ReplicateSqlCommands(query, query_parameters_list, ref transactions, ref parameters);

            // Each audit log appends its own commands after the insert and its replication, so the
            // logs are last in the batch for this call.
            foreach (ClsAudit_logs aLog in arlAudit)
            {
                // DoEvents lets the Windows Forms message loop handle pending messages between
                // logs. Other event handlers can therefore run in the middle of this loop.
                System.Windows.Forms.Application.DoEvents();

                // put inserted record key in the audit comment
                aLog.log_rec_id = df_ae_id;

                // The log's own AddSqlCommands appends to the same transactions and parameters
                // lists, keeping them paired.
                aLog.AddSqlCommands(ref transactions, ref parameters);
            }

            return true;
        }
        catch (Exception exc)
        {
            // When debugMode is on, a message box shows the error text. When debugExceptionsMode
            // is on, the exception is rethrown. Otherwise the method falls through and returns
            // false.
            if (debugMode) MessageBox.Show(exc.Message);
            if (debugExceptionsMode) throw exc;
        }

        return false;
    }
    #endregion

    #region Implemented Interface

    /// <summary>
    /// Deletes at once the row whose ae_id matches this object's ae_id, then replicates the
    /// statement and saves audit logs. It ignores the change flags. When auditing is on, it makes
    /// one Delete log for each column whose per-column audit flag is set. Each log has an empty new
    /// value and the record id. A false result from NonQueryCommand becomes an exception. The
    /// method returns false when an exception is caught with debugExceptionsMode off, and true
    /// otherwise.
    /// </summary>
    public bool Delete()
    {
        ClsAudit_actions audit_actions = null;
        ClsAudit_logs audit_logs = null;
        long lRecId = 0;
        ArrayList arlAudit = new ArrayList(); // arraylist for the auditing actions


        // The key is read once before the logs are built, so every log from this call carries the
        // same record id.
        lRecId = ae_id;


        // The four audit blocks differ only in the column name. Each one needs the instance audit
        // flag, the class audit_acctentity flag and its own per-column flag.
        if (audit)
        {
            if (audit_acctentity)
            {
                if (audit_ae_id)
                {
                    audit_actions = new ClsAudit_actions();
                    audit_actions.GetRecord("act_table_name='acctentity' AND act_column_name='ae_id'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
                    audit_logs.log_act_key = audit_actions.act_key;
                    audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                    audit_logs.log_user_id = auditUserId;
                    // A delete log stores an empty string as its new value.
                    audit_logs.log_new_value = "";
                    audit_logs.log_time = DateTime.Now;
                    audit_logs.log_rec_id = lRecId;
                    arlAudit.Add(audit_logs);
                }
            }
        }

        if (audit)
        {
            if (audit_acctentity)
            {
                if (audit_ae_type)
                {
                    audit_actions = new ClsAudit_actions();
                    audit_actions.GetRecord("act_table_name='acctentity' AND act_column_name='ae_type'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
                    audit_logs.log_act_key = audit_actions.act_key;
                    audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                    audit_logs.log_user_id = auditUserId;
                    audit_logs.log_new_value = "";
                    audit_logs.log_time = DateTime.Now;
                    audit_logs.log_rec_id = lRecId;
                    arlAudit.Add(audit_logs);
                }
            }
        }

        if (audit)
        {
            if (audit_acctentity)
            {
                if (audit_ae_entity_id)
                {
                    audit_actions = new ClsAudit_actions();
                    audit_actions.GetRecord("act_table_name='acctentity' AND act_column_name='ae_entity_id'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
                    audit_logs.log_act_key = audit_actions.act_key;
                    audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                    audit_logs.log_user_id = auditUserId;
                    audit_logs.log_new_value = "";
                    audit_logs.log_time = DateTime.Now;
                    audit_logs.log_rec_id = lRecId;
                    arlAudit.Add(audit_logs);
                }
            }
        }

        if (audit)
        {
            if (audit_acctentity)
            {
                if (audit_ae_isposted)
                {
                    audit_actions = new ClsAudit_actions();
                    audit_actions.GetRecord("act_table_name='acctentity' AND act_column_name='ae_isposted'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
                    audit_logs.log_act_key = audit_actions.act_key;
                    audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                    audit_logs.log_user_id = auditUserId;
                    audit_logs.log_new_value = "";
                    audit_logs.log_time = DateTime.Now;
                    audit_logs.log_rec_id = lRecId;
                    arlAudit.Add(audit_logs);
                }
            }
        }


        // The text ends with " AND ", and the Substring below cuts those five characters. For
        // ae_id 42 the result is DELETE FROM [acctentity] WHERE ae_id='42'.
        String query = "DELETE FROM [acctentity] WHERE " +
                            "ae_id='" + ae_id.ToString() + "' AND ";

        query = query.Substring(0, query.Length - 5);

        try
        {
            // Turning a false result into an exception sends control to the catch. The flags are
            // then not reset, and replication and audit saving are skipped.
            if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(query))
                throw new Exception("Error in Delete function");




            // Flags are reset only after the delete succeeds. oldData is not changed here.
            ResetChangesFlags();

            // Delete passes the statement it has just run to Replicate. DeleteSqlCommands passes
            // its queued statement to ReplicateSqlCommands instead.
            if (ClsValdaren_db1.replicationActive)
                if (replicationActive)
                    ClsValdaren_db1.Replicate(query);


            // Logs are saved one at a time with Add, after the delete and its replication. If one
            // Add throws, the catch handles it and the method can return false although the row is
            // already gone.
            foreach (ClsAudit_logs aLog in arlAudit)
            {
                System.Windows.Forms.Application.DoEvents();
                aLog.Add();
            }
            return true;
        }
        catch (Exception exc)
        {
            if (debugMode) MessageBox.Show(exc.Message);
            if (debugExceptionsMode) throw exc;
        }

        return false;
    }
    /// <summary>
    /// Builds the same audit logs and DELETE text as Delete, but appends the statement with an
    /// empty parameter list to the caller's lists instead of running it. It then queues replication
    /// and each audit log's commands behind it. Unlike Delete, it does not call ResetChangesFlags.
    /// The only database reads here are the audit action lookups.
    /// </summary>
    public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
    {
        ClsAudit_actions audit_actions = null;
        ClsAudit_logs audit_logs = null;
        long lRecId = 0;
        ArrayList arlAudit = new ArrayList();                    // arraylist for the auditing actions

        // Every log from this call is tagged with this key, read once before the logs are built.
        lRecId = ae_id;


        if (audit)
        {
            if (audit_acctentity)
            {
                if (audit_ae_id)
                {
                    audit_actions = new ClsAudit_actions();
                    audit_actions.GetRecord("act_table_name='acctentity' AND act_column_name='ae_id'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
                    audit_logs.log_act_key = audit_actions.act_key;
                    audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                    audit_logs.log_user_id = auditUserId;
                    audit_logs.log_new_value = "";
                    audit_logs.log_time = DateTime.Now;
                    audit_logs.log_rec_id = lRecId;
                    arlAudit.Add(audit_logs);
                }
            }
        }

        if (audit)
        {
            if (audit_acctentity)
            {
                if (audit_ae_type)
                {
                    audit_actions = new ClsAudit_actions();
                    audit_actions.GetRecord("act_table_name='acctentity' AND act_column_name='ae_type'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
                    audit_logs.log_act_key = audit_actions.act_key;
                    audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                    audit_logs.log_user_id = auditUserId;
                    audit_logs.log_new_value = "";
                    audit_logs.log_time = DateTime.Now;
                    audit_logs.log_rec_id = lRecId;
                    arlAudit.Add(audit_logs);
                }
            }
        }

        if (audit)
        {
            if (audit_acctentity)
            {
                if (audit_ae_entity_id)
                {
                    audit_actions = new ClsAudit_actions();
                    audit_actions.GetRecord("act_table_name='acctentity' AND act_column_name='ae_entity_id'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
                    audit_logs.log_act_key = audit_actions.act_key;
                    audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                    audit_logs.log_user_id = auditUserId;
                    audit_logs.log_new_value = "";
                    audit_logs.log_time = DateTime.Now;
                    audit_logs.log_rec_id = lRecId;
                    arlAudit.Add(audit_logs);
                }
            }
        }

        if (audit)
        {
            if (audit_acctentity)
            {
                if (audit_ae_isposted)
                {
                    audit_actions = new ClsAudit_actions();
                    audit_actions.GetRecord("act_table_name='acctentity' AND act_column_name='ae_isposted'", out audit_actions);
                    audit_logs = new ClsAudit_logs();
                    audit_logs.log_act_key = audit_actions.act_key;
                    audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                    audit_logs.log_user_id = auditUserId;
                    audit_logs.log_new_value = "";
                    audit_logs.log_time = DateTime.Now;
                    audit_logs.log_rec_id = lRecId;
                    arlAudit.Add(audit_logs);
                }
            }
        }


        // This builds the same text as in Delete. For ae_id 42 the final statement is DELETE FROM
        // [acctentity] WHERE ae_id='42'.
        String query = "DELETE FROM [acctentity] WHERE " +
                            "ae_id='" + ae_id.ToString() + "' AND ";

        query = query.Substring(0, query.Length - 5);

        try
        {

            // The new empty ArrayList keeps parameters the same length as transactions, so the
            // pairs stay aligned.
            transactions.Add(query);
            parameters.Add(new ArrayList());


            // Replication is queued with the overload that takes no parameter list, and it lands
            // right after the DELETE.
            if (ClsValdaren_db1.replicationActive)
                if (replicationActive)
                    ClsValdaren_db1.ReplicateSqlCommands(query, ref transactions, ref parameters);


            // Each log queues its own insert commands after the delete and its replication. This
            // loop makes no DoEvents call.
            foreach (ClsAudit_logs aLog in arlAudit)
                aLog.AddSqlCommands(ref transactions, ref parameters);

            return true;
        }
        catch (Exception exc)
        {
            if (debugMode) MessageBox.Show(exc.Message);
            if (debugExceptionsMode) throw exc;
        }

        return false;
    }
    /// <summary>
    /// Runs an UPDATE at once on the shared sqlEngine, only for columns whose _changed flag is set,
    /// and matches the row by df_ae_id. SET values come from the df_ fields, while the audit logs
    /// record the plain fields as new values. oldData is refreshed from the plain fields only after
    /// the update succeeds. Returns true when nothing changed or the update worked. Returns false
    /// when an exception is caught with debugExceptionsMode off.
    /// </summary>
    public bool Update()
    {
        String queryBase = "UPDATE [acctentity] SET ";
        ClsAudit_actions audit_actions;
        ClsAudit_logs audit_logs;
        ArrayList arlAudit = new ArrayList();                    // arraylist for the auditing actions
        long lRecordId = 0;
        ArrayList query_parameters_list = new ArrayList();
        MemoryStream stream = new MemoryStream();

        // Every audit log from this call carries this id as its record id.
        lRecordId = df_ae_id;

        try
        {
            String query = "";

            // ae_id column
            if (ae_id_changed)
            {
                // Each changed column adds one assignment with a trailing comma. A df_ae_type of 5
                // adds ae_type=N'5', and the last comma is removed once all columns are done.
                query += "ae_id" + "=" + "N" + "'" + df_ae_id.ToString() + "'" + ",";
                if (audit)
                {
                    if (audit_acctentity)
                    {
                        if (audit_ae_id)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='acctentity' AND act_column_name='ae_id'", out audit_actions);
                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            // The log type comes from comparing string forms with "0". A new value
                            // of 0 is logged as Delete. A zero old value with a non-zero new one
                            // is logged as Insert, and anything else as Update. For example, 0 to
                            // 4 gives Insert, 4 to 0 gives Delete and 4 to 7 gives Update.
                            if (df_ae_id.ToString() == "0")
                                audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else
                            {
                                // oldData holds the values last read by GetRecord or written by
                                // this object, so the comparison is against those values, not a
                                // fresh read of the row.
                                if (oldData.ae_id.ToString() == "0")
                                    audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                            }
                            audit_logs.log_new_value = ae_id.ToString();
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_rec_id = lRecordId;
                            audit_logs.log_time = DateTime.Now;
                            arlAudit.Add(audit_logs);
                        }
                    }
                }
            }

            // ae_type column
            if (ae_type_changed)
            {
                query += "ae_type" + "=" + "N" + "'" + df_ae_type.ToString() + "'" + ",";
                if (audit)
                {
                    if (audit_acctentity)
                    {
                        if (audit_ae_type)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='acctentity' AND act_column_name='ae_type'", out audit_actions);
                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            if (df_ae_type.ToString() == "0")
                                audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else
                            {
                                if (oldData.ae_type.ToString() == "0")
                                    audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                            }
                            audit_logs.log_new_value = ae_type.ToString();
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_rec_id = lRecordId;
                            audit_logs.log_time = DateTime.Now;
                            arlAudit.Add(audit_logs);
                        }
                    }
                }
            }

            // ae_entity_id column
            if (ae_entity_id_changed)
            {
                query += "ae_entity_id" + "=" + "N" + "'" + df_ae_entity_id.ToString() + "'" + ",";
                if (audit)
                {
                    if (audit_acctentity)
                    {
                        if (audit_ae_entity_id)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='acctentity' AND act_column_name='ae_entity_id'", out audit_actions);
                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            if (df_ae_entity_id.ToString() == "0")
                                audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else
                            {
                                if (oldData.ae_entity_id.ToString() == "0")
                                    audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                            }
                            audit_logs.log_new_value = ae_entity_id.ToString();
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_rec_id = lRecordId;
                            audit_logs.log_time = DateTime.Now;
                            arlAudit.Add(audit_logs);
                        }
                    }
                }
            }

            // ae_isposted column
            if (ae_isposted_changed)
            {
                query += "ae_isposted" + "=" + "N" + "'" + df_ae_isposted.ToString() + "'" + ",";
                if (audit)
                {
                    if (audit_acctentity)
                    {
                        if (audit_ae_isposted)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='acctentity' AND act_column_name='ae_isposted'", out audit_actions);
                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            if (df_ae_isposted.ToString() == "0")
                                audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else
                            {
                                if (oldData.ae_isposted.ToString() == "0")
                                    audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                            }
                            audit_logs.log_new_value = ae_isposted.ToString();
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_rec_id = lRecordId;
                            audit_logs.log_time = DateTime.Now;
                            arlAudit.Add(audit_logs);
                        }
                    }
                }
            }

            // Returning here skips building the WHERE clause and leaves oldData and the change
            // flags as they were.
            if (query == "")
                return true; // Nothing to update

            queryBase += query;

            // discard last ','
            if (queryBase[queryBase.Length - 1] == ',')
                queryBase = queryBase.Substring(0, queryBase.Length - 1);

            // The clause is built with a trailing " AND ", and five characters are cut off below.
            // With one changed column the full text looks like UPDATE [acctentity] SET
            // ae_type=N'5' WHERE ae_id='42'.
            String whereClause = " WHERE ";

            whereClause += "ae_id='" + df_ae_id.ToString() + "' AND ";

            whereClause = whereClause.Substring(0, whereClause.Length - 5);

            queryBase += whereClause;

            // The overload that takes a parameter list is used only when query_parameters_list has
            // entries. Otherwise the plain text is sent.
            if (query_parameters_list.Count == 0)
            {
                // A false result becomes an exception handled by the catch below. oldData, the
                // flag reset, replication and the audit logs are then all skipped.
                if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(queryBase))
                    throw new Exception("Error in Update function");
            }
            else
            {
                if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(queryBase, query_parameters_list))
                    throw new Exception("Error in Update function");
            }



            // After a successful update, oldData takes the current values. The next Update's
            // Insert, Update or Delete choice compares against them.
            oldData.ae_id =  ae_id; 
            oldData.ae_type =  ae_type; 
            oldData.ae_entity_id =  ae_entity_id; 
            oldData.ae_isposted =  ae_isposted; 


            // With the flags cleared, an immediate second Update finds no changes and returns true
            // without running SQL.
            ResetChangesFlags();

            // Replication gets the same statement that was just run, plus its parameter list when
            // that list has entries.
            if (ClsValdaren_db1.replicationActive)
                if (replicationActive)
                    if (query_parameters_list.Count == 0)
                        ClsValdaren_db1.Replicate(queryBase);
                    else
                        ClsValdaren_db1.Replicate(queryBase, query_parameters_list);


            // Logs are saved one by one with Add, after the update and its replication. DoEvents
            // lets pending window messages run between them.
            foreach (ClsAudit_logs aLog in arlAudit)
            {
                System.Windows.Forms.Application.DoEvents();
                aLog.Add();
            }
            return true;
        }
        catch (Exception exc)
        {
            if (debugMode) MessageBox.Show(exc.Message);
            if (debugExceptionsMode) throw exc;
        }

        return false;
    }
    /// <summary>
    /// Builds the same UPDATE as Update, but appends it and its parameter list to the caller's
    /// lists instead of running it. It then refreshes oldData, clears the flags, and queues
    /// replication and each audit log's commands, in that order. Audit types follow the same
    /// zero-based rule as Update. The caller must run the batch. On an exception with
    /// debugExceptionsMode off it returns false, and entries already appended stay in the lists.
    /// </summary>
    public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
    {
        String queryBase = "UPDATE [acctentity] SET ";
        ClsAudit_actions audit_actions;
        ClsAudit_logs audit_logs;
        ArrayList arlAudit = new ArrayList();                    // arraylist for the auditing actions
        long lRecordId = 0;
        ArrayList query_parameters_list = new ArrayList();
        MemoryStream stream = new MemoryStream();

        // Every log queued by this call is tagged with this id.
        lRecordId = df_ae_id;

        try
        {
            String query = "";

            // ae_id column
            if (ae_id_changed)
            {
                query += "ae_id" + "=" + "N" + "'" + df_ae_id.ToString() + "'" + ",";
                if (audit)
                {
                    if (audit_acctentity)
                    {
                        if (audit_ae_id)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='acctentity' AND act_column_name='ae_id'", out audit_actions);
                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            if (df_ae_id.ToString() == "0")
                                audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else
                            {
                                if (oldData.ae_id.ToString() == "0")
                                    audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                            }
                            audit_logs.log_new_value = ae_id.ToString();
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_rec_id = lRecordId;
                            audit_logs.log_time = DateTime.Now;
                            arlAudit.Add(audit_logs);
                        }
                    }
                }
            }

            // ae_type column
            if (ae_type_changed)
            {
                query += "ae_type" + "=" + "N" + "'" + df_ae_type.ToString() + "'" + ",";
                if (audit)
                {
                    if (audit_acctentity)
                    {
                        if (audit_ae_type)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='acctentity' AND act_column_name='ae_type'", out audit_actions);
                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            if (df_ae_type.ToString() == "0")
                                audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else
                            {
                                if (oldData.ae_type.ToString() == "0")
                                    audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                            }
                            audit_logs.log_new_value = ae_type.ToString();
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_rec_id = lRecordId;
                            audit_logs.log_time = DateTime.Now;
                            arlAudit.Add(audit_logs);
                        }
                    }
                }
            }

            // ae_entity_id column
            if (ae_entity_id_changed)
            {
                query += "ae_entity_id" + "=" + "N" + "'" + df_ae_entity_id.ToString() + "'" + ",";
                if (audit)
                {
                    if (audit_acctentity)
                    {
                        if (audit_ae_entity_id)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='acctentity' AND act_column_name='ae_entity_id'", out audit_actions);
                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            if (df_ae_entity_id.ToString() == "0")
                                audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else
                            {
                                if (oldData.ae_entity_id.ToString() == "0")
                                    audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                            }
                            audit_logs.log_new_value = ae_entity_id.ToString();
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_rec_id = lRecordId;
                            audit_logs.log_time = DateTime.Now;
                            arlAudit.Add(audit_logs);
                        }
                    }
                }
            }

            // ae_isposted column
            if (ae_isposted_changed)
            {
                query += "ae_isposted" + "=" + "N" + "'" + df_ae_isposted.ToString() + "'" + ",";
                if (audit)
                {
                    if (audit_acctentity)
                    {
                        if (audit_ae_isposted)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='acctentity' AND act_column_name='ae_isposted'", out audit_actions);
                            audit_logs = new ClsAudit_logs();
                            audit_logs.log_act_key = audit_actions.act_key;
                            if (df_ae_isposted.ToString() == "0")
                                audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else
                            {
                                if (oldData.ae_isposted.ToString() == "0")
                                    audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                else
                                    audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                            }
                            audit_logs.log_new_value = ae_isposted.ToString();
                            audit_logs.log_user_id = auditUserId;
                            audit_logs.log_rec_id = lRecordId;
                            audit_logs.log_time = DateTime.Now;
                            arlAudit.Add(audit_logs);
                        }
                    }
                }
            }

            // When no flag is set, nothing is appended and the object's state is left unchanged.
            if (query == "")
                return true; // Nothing to update

            queryBase += query;

            // discard last ','
            if (queryBase[queryBase.Length - 1] == ',')
                queryBase = queryBase.Substring(0, queryBase.Length - 1);

            String whereClause = " WHERE ";

            whereClause += "ae_id='" + df_ae_id.ToString() + "' AND ";

            whereClause = whereClause.Substring(0, whereClause.Length - 5);

            // For a changed ae_isposted of 1 on row 42, the queued text is UPDATE [acctentity] SET
            // ae_isposted=N'1' WHERE ae_id='42'.
            queryBase += whereClause;

            // The statement and its parameter list are added together, so they share an index in
            // the two lists.
            transactions.Add(queryBase);
            parameters.Add(query_parameters_list);



            // oldData is refreshed when the update is queued, before the caller runs the batch.
            oldData.ae_id =  ae_id; 
            oldData.ae_type =  ae_type; 
            oldData.ae_entity_id =  ae_entity_id; 
            oldData.ae_isposted =  ae_isposted; 


            ResetChangesFlags();

            // The replicated command is appended to the same lists, right after the UPDATE. The
            // overload used depends on whether the parameter list has entries.
            if (ClsValdaren_db1.replicationActive)
                if (replicationActive)
                    if (query_parameters_list.Count == 0)
                        ClsValdaren_db1.ReplicateSqlCommands(queryBase, ref transactions, ref parameters);
                    else
                        ClsValdaren_db1.ReplicateSqlCommands(queryBase, query_parameters_list, ref transactions, ref parameters);

            // Each log appends its insert commands after the update and its replication, with
            // DoEvents between logs.
            foreach (ClsAudit_logs aLog in arlAudit)
            {
                System.Windows.Forms.Application.DoEvents();

                aLog.AddSqlCommands(ref transactions, ref parameters);
            }
            return true;
        }
        catch (Exception exc)
        {
            if (debugMode) MessageBox.Show(exc.Message);
            if (debugExceptionsMode) throw exc;
        }

        return false;
    }
    #endregion

    #region Static Functions
    public static partial class Functions
    {
        /// <summary>
        /// Reads the first row matching condition into a new object. The condition text goes
        /// straight after WHERE, so "ae_id=42" gives SELECT * FROM [acctentity] WHERE ae_id=42.
        /// Returns true with a filled object when a row is found, and true with null when none
        /// match. Returns false with null when an exception is caught with debugExceptionsMode off.
        /// Only the first matching row is read.
        /// </summary>
        public static bool GetRecord(String condition, out ClsAcctentity acctentity)
        {
            acctentity = new ClsAcctentity();

            String query = "SELECT * FROM [acctentity]";
            query += " WHERE " + condition;

            SqlEngine engine = null;
            SqlDataReader dr = null;

            try
            {
                // A new SqlEngine on connectionString is used here, while GetRecords uses the
                // shared ClsValdaren_db1.sqlEngine.
                engine = new SqlEngine(connectionString);

                // A false result from ReadData becomes an exception handled by the catch below.
                if (!engine.ReadData(query, out dr))
                    throw new Exception("Error in Get function");

                if (dr.Read())
                {
                    // get acctentity.ae_id
                    if (!Convert.IsDBNull(dr["ae_id"]))
                    {
                        acctentity.ae_id = Convert.ToInt64(dr["ae_id"].ToString());
                    }
                    else
                        acctentity.ae_id = 0;

                    // oldData mirrors each field as read, so a later Update picks its audit type
                    // against these values.
                    acctentity.oldData.ae_id =  acctentity.ae_id; 

                    // get acctentity.ae_type
                    if (!Convert.IsDBNull(dr["ae_type"]))
                    {
                        // ae_type is parsed as a byte. Convert.ToByte throws for text outside 0 to
                        // 255, and that exception goes to the catch.
                        acctentity.ae_type = Convert.ToByte(dr["ae_type"].ToString());
                    }
                    else
                        acctentity.ae_type = 0;

                    acctentity.oldData.ae_type =  acctentity.ae_type; 

                    // get acctentity.ae_entity_id
                    if (!Convert.IsDBNull(dr["ae_entity_id"]))
                    {
                        acctentity.ae_entity_id = Convert.ToInt64(dr["ae_entity_id"].ToString());
                    }
                    else
                        acctentity.ae_entity_id = 0;

                    acctentity.oldData.ae_entity_id =  acctentity.ae_entity_id; 

                    // get acctentity.ae_isposted
                    if (!Convert.IsDBNull(dr["ae_isposted"]))
                    {
                        // ae_isposted is parsed as a byte too, so a NULL or 0 reads as 0.
                        acctentity.ae_isposted = Convert.ToByte(dr["ae_isposted"].ToString());
                    }
                    else
                        acctentity.ae_isposted = 0;

                    acctentity.oldData.ae_isposted =  acctentity.ae_isposted; 

                    // Clearing the flags after every field is set means the object starts with no
                    // pending changes, so an immediate Update runs no SQL.
                    acctentity.ResetChangesFlags();
                }
                else
                    acctentity = null;
                // The reader is closed after at most one row has been read, so any further
                // matching rows are left unread.
                dr.Close();

                return true;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            }

            // After a caught exception the out value is reset to null, even if a row was partly
            // loaded.
            acctentity = null;
            return false;
        }
        /// <summary>
        /// Reads every matching row, in reader order, into its own ClsAcctentity in
        /// acctentityRecords, using the shared sqlEngine rather than a new one. With no match it
        /// returns true and an empty list. When an exception is caught with debugExceptionsMode off
        /// it returns false, and the list keeps any objects added before the failure.
        /// </summary>
        public static bool GetRecords(String condition, out ArrayList acctentityRecords)
        {
            acctentityRecords = new ArrayList();

            ClsAcctentity acctentity;

            String query = "SELECT * FROM [acctentity]";
            query += " WHERE " + condition;

            SqlDataReader dr = null;

            try
            {

                // A false result from ReadData becomes an exception, and the method returns false
                // with an empty list.
                if (!ClsValdaren_db1.sqlEngine.ReadData(query, out dr))
                    throw new Exception("Error in Get function");

                while (dr.Read())
                {
                    // A new object for each row keeps the list entries from sharing fields,
                    // oldData or flags.
                    acctentity = new ClsAcctentity();
                    // get acctentity.ae_id
                    if (!Convert.IsDBNull(dr["ae_id"]))
                    {
                        // NULL values become 0, and other values are parsed from their string
                        // form, as in GetRecord.
                        acctentity.ae_id = Convert.ToInt64(dr["ae_id"].ToString());
                    }
                    else
                        acctentity.ae_id = 0;

                    acctentity.oldData.ae_id =  acctentity.ae_id; 

                    // get acctentity.ae_type
                    if (!Convert.IsDBNull(dr["ae_type"]))
                    {
                        acctentity.ae_type = Convert.ToByte(dr["ae_type"].ToString());
                    }
                    else
                        acctentity.ae_type = 0;

                    acctentity.oldData.ae_type =  acctentity.ae_type; 

                    // get acctentity.ae_entity_id
                    if (!Convert.IsDBNull(dr["ae_entity_id"]))
                    {
                        acctentity.ae_entity_id = Convert.ToInt64(dr["ae_entity_id"].ToString());
                    }
                    else
                        acctentity.ae_entity_id = 0;

                    acctentity.oldData.ae_entity_id =  acctentity.ae_entity_id; 

                    // get acctentity.ae_isposted
                    if (!Convert.IsDBNull(dr["ae_isposted"]))
                    {
                        acctentity.ae_isposted = Convert.ToByte(dr["ae_isposted"].ToString());
                    }
                    else
                        acctentity.ae_isposted = 0;

                    acctentity.oldData.ae_isposted =  acctentity.ae_isposted; 

                    // Flags are cleared before the object is added, so each entry in the list
                    // reports no pending changes.
                    acctentity.ResetChangesFlags();
                    acctentityRecords.Add(acctentity);
                }
                // The reader is closed only after the loop has read every matching row.
                dr.Close();

                return true;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            }

            return false;
        }
    }
    #endregion
}

    }
}
