/*
 * Maps two database tables, Item_attributes and Item_image, onto objects that track which fields
 * changed and turn those changes into SQL. On the attributes side, Update and UpdateSqlCommands
 * build an UPDATE from the changed columns only, collect audit log entries, and either run the
 * statement now or queue it into caller-owned lists. Afterwards they copy the new values into the
 * OldData snapshot and clear the change flags. The image side loads rows from a reader into new
 * objects or into the current one, mirroring each loaded value into OldData and then clearing the
 * change flags. Every method reports failure by returning false, unless the shared debug flags
 * show a message box or rethrow.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using GenericDBEngine;
using System.IO;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {

        #region temporary

        #region public class ClsItem_attributes
        public partial class ClsItem_attributes
        {

            #region Column Names
            /// <summary>
            /// Each property returns the literal column name used in the SQL text below, so callers
            /// can build condition strings for GetRecord or GetRecords from these names rather than
            /// typing the column text again.
            /// </summary>
            public static class Column_Names
            {

                public static string ia_item_id
                {
                    get { return "ia_item_id"; }
                }

                public static string ia_attribute_id
                {
                    get { return "ia_attribute_id"; }
                }

                public static string ia_attribute_order
                {
                    get { return "ia_attribute_order"; }
                }

            }
            #endregion Column Names

            #region OldData

            /// <summary>
            /// Holds the values as they were last loaded or saved. Update reads it only to classify
            /// audit entries, and because the fields start at zero, a record that was never loaded
            /// is logged as an Insert the first time a column changes.
            /// </summary>
            private class OldData
            {
                public long ia_item_id = 0;
                public long ia_attribute_id = 0;
                public int ia_attribute_order = 0;

                public OldData()
                {
                }
            }
            #endregion OldData

            #region Update

            /// <summary>
            /// Builds and runs an UPDATE that sets only the columns whose changed flag is set. On
            /// success it refreshes oldData, clears the flags, replicates the statement if enabled,
            /// and only then writes the collected audit logs. It returns true both when the row was
            /// updated and when nothing had changed.
            /// </summary>
            public bool Update()
            {
                #region SQL Update string
                string SQLString = "UPDATE [Item_attributes] SET ";
                #endregion SQL Update string

                #region Auditing
                ClsAudit_actions audit_actions;
                ClsAudit_logs audit_logs;
                ArrayList auditAL = new ArrayList();
                long audit_rec_id = 0;
                #endregion Auditing

                ArrayList parameterAL = new ArrayList();

                MemoryStream ms = new MemoryStream();

                // Every audit entry from this call is tagged with the item id, including the
                // entries for the attribute id and order columns.
                audit_rec_id = df_ia_item_id;

                try
                {
                    #region Columns Change Checking

                    string tempString = "";

                    // Each changed column appends a fragment ending in a comma, for example
                    // ia_item_id=N'12', and the commas are joined into the SET list. The trailing
                    // comma is stripped further down.
                    if (ia_item_id_changed)
                    {
                        tempString = tempString + "ia_item_id=N'" + df_ia_item_id.ToString() + "',";

                        #region Configure Audit Log [ia_item_id]
                        // An audit entry is made only when all three levels agree: the global
                        // audit switch, the table switch audit_Item_attributes and the switch for
                        // this column.
                        if (audit)
                        {
                            if (audit_Item_attributes)
                            {
                                if (audit_ia_item_id)
                                {
                                    audit_actions = new ClsAudit_actions();
                                    // The audit action row is looked up by table and column name,
                                    // and its act_key links the new log entry to that action.
                                    audit_actions.GetRecord("act_table_name='Item_attributes' AND act_column_name='ia_item_id'", out audit_actions);
                                    audit_logs = new ClsAudit_logs();
                                    audit_logs.log_act_key = audit_actions.act_key;

                                    // The action type comes from comparing text forms with "0". A
                                    // new value of 0 counts as Delete; otherwise an old value of 0
                                    // counts as Insert; anything else is Update. For example, old
                                    // 0 and new 5 gives Insert, and old 5 and new 0 gives Delete.
                                    if (df_ia_item_id.ToString() == "0")
                                        audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.ia_item_id.ToString() == "0")
                                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    audit_logs.log_new_value = ia_item_id.ToString();

                                    audit_logs.log_user_id = auditUserId;
                                    audit_logs.log_rec_id = audit_rec_id;
                                    // The timestamp is the local machine time at the moment the
                                    // entry is built, which is before the UPDATE runs.
                                    audit_logs.log_time = DateTime.Now;

                                    // Entries are only collected here. They reach the database in
                                    // the loop after the UPDATE succeeds, so a failed update
                                    // writes no audit rows.
                                    auditAL.Add(audit_logs);
                                }
                            }
                        }
                        #endregion Configure Audit Log [ia_item_id]
                    }

                    if (ia_attribute_id_changed)
                    {
                        tempString = tempString + "ia_attribute_id=N'" + df_ia_attribute_id.ToString() + "',";

                        #region Configure Audit Log [ia_attribute_id]
                        if (audit)
                        {
                            if (audit_Item_attributes)
                            {
                                if (audit_ia_attribute_id)
                                {
                                    audit_actions = new ClsAudit_actions();
                                    audit_actions.GetRecord("act_table_name='Item_attributes' AND act_column_name='ia_attribute_id'", out audit_actions);
                                    audit_logs = new ClsAudit_logs();
                                    audit_logs.log_act_key = audit_actions.act_key;

                                    if (df_ia_attribute_id.ToString() == "0")
                                        audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.ia_attribute_id.ToString() == "0")
                                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    audit_logs.log_new_value = ia_attribute_id.ToString();

                                    audit_logs.log_user_id = auditUserId;
                                    audit_logs.log_rec_id = audit_rec_id;
                                    audit_logs.log_time = DateTime.Now;

                                    auditAL.Add(audit_logs);
                                }
                            }
                        }
                        #endregion Configure Audit Log [ia_attribute_id]
                    }

                    if (ia_attribute_order_changed)
                    {
                        tempString = tempString + "ia_attribute_order=N'" + df_ia_attribute_order.ToString() + "',";

                        #region Configure Audit Log [ia_attribute_order]
                        if (audit)
                        {
                            if (audit_Item_attributes)
                            {
                                if (audit_ia_attribute_order)
                                {
                                    audit_actions = new ClsAudit_actions();
                                    audit_actions.GetRecord("act_table_name='Item_attributes' AND act_column_name='ia_attribute_order'", out audit_actions);
                                    audit_logs = new ClsAudit_logs();
                                    audit_logs.log_act_key = audit_actions.act_key;

                                    if (df_ia_attribute_order.ToString() == "0")
                                        audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.ia_attribute_order.ToString() == "0")
                                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    audit_logs.log_new_value = ia_attribute_order.ToString();

                                    audit_logs.log_user_id = auditUserId;
                                    audit_logs.log_rec_id = audit_rec_id;
                                    audit_logs.log_time = DateTime.Now;

                                    auditAL.Add(audit_logs);
                                }
                            }
                        }
                        #endregion Configure Audit Log [ia_attribute_order]
                    }

                    #endregion Columns Change Checking

                    // With no changed column the method returns true without touching the
                    // database, the audit lists or oldData.
                    if (tempString == "")
                        return true;

                    SQLString += tempString;
                    // Removes the comma left by the last SET fragment. For example, "... SET
                    // ia_attribute_order=N'2'," becomes "... SET ia_attribute_order=N'2'".
                    if (SQLString[SQLString.Length - 1] == ',')
                        SQLString = SQLString.Substring(0, SQLString.Length - 1);

                    #region Row ID
                    tempString = " WHERE ";

                    // The row is matched by the current values of both ia_item_id and
                    // ia_attribute_id, taken from the backing fields at the time the statement is
                    // built.
                    tempString = tempString + "ia_item_id='" + df_ia_item_id.ToString() + "' AND ";
                    tempString = tempString + "ia_attribute_id='" + df_ia_attribute_id.ToString() + "' AND ";

                    // Cuts the trailing " AND ", which is five characters. For example, " WHERE
                    // ia_item_id='3' AND ia_attribute_id='7' AND " becomes " WHERE ia_item_id='3'
                    // AND ia_attribute_id='7'".
                    tempString = tempString.Substring(0, tempString.Length - 5);
                    SQLString += tempString;
                    #endregion Row ID

                    // The overload is chosen by whether any parameters were collected. A false
                    // result from the engine is turned into an exception so that the shared catch
                    // handles it.
                    if (parameterAL.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(SQLString))
                            throw new Exception("Error in Update function");
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(SQLString, parameterAL))
                            throw new Exception("Error in Update function");
                    }

                    // The snapshot takes the saved values, so the next audit classification
                    // compares against what is now in the database.
                    oldData.ia_item_id = ia_item_id;
                    oldData.ia_attribute_id = ia_attribute_id;
                    oldData.ia_attribute_order = ia_attribute_order;

                    // With the flags cleared, calling Update again without new changes takes the
                    // early return and sends no SQL.
                    ResetChangesFlags();

                    // Replication needs both switches: the outer
                    // ClsValdaren_db1.replicationActive, and the bare replicationActive, which
                    // resolves to this class's static field. The exact statement just executed is
                    // what gets replicated.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (parameterAL.Count == 0)
                                Replicate(SQLString);
                            else
                                Replicate(SQLString, parameterAL);

                    // Audit rows are written one by one after the update and the replication.
                    // DoEvents processes pending window messages between writes, so UI event
                    // handlers can run in the middle of this loop.
                    foreach (ClsAudit_logs audit_logs2 in auditAL)
                    {
                        Application.DoEvents();
                        audit_logs2.Add();
                    }

                    return true;

                }
                catch (Exception e)
                {
                    // The same error pattern appears in every method here: debugMode shows the
                    // message, debugExceptionsMode rethrows, and otherwise the error is swallowed
                    // and the method returns false.
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }

                // Reached only when the catch block swallowed an exception.
                return false;

            }
            #endregion Update

            #region Update Sql Commands

            /// <summary>
            /// Does the same work as Update, but appends the SQL to the caller's lists instead of
            /// executing it. transactions and parameters are parallel lists: the parameter list at
            /// index i belongs to the SQL string at index i. The appended order is the update, then
            /// the replication commands, then the audit inserts.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                #region SQL Update string
                string SQLString = "UPDATE [Item_attributes] SET ";
                #endregion SQL Update string

                #region Auditing
                ClsAudit_actions audit_actions;
                ClsAudit_logs audit_logs;
                ArrayList auditAL = new ArrayList();
                long audit_rec_id = 0;
                #endregion Auditing

                ArrayList parameterAL = new ArrayList();

                MemoryStream ms = new MemoryStream();

                audit_rec_id = df_ia_item_id;

                try
                {
                    #region Columns Change Checking

                    string tempString = "";

                    if (ia_item_id_changed)
                    {
                        tempString = tempString + "ia_item_id=N'" + df_ia_item_id.ToString() + "',";

                        #region Configure Audit Log [ia_item_id]
                        if (audit)
                        {
                            if (audit_Item_attributes)
                            {
                                if (audit_ia_item_id)
                                {
                                    audit_actions = new ClsAudit_actions();
                                    audit_actions.GetRecord("act_table_name='Item_attributes' AND act_column_name='ia_item_id'", out audit_actions);
                                    audit_logs = new ClsAudit_logs();
                                    audit_logs.log_act_key = audit_actions.act_key;

                                    if (df_ia_item_id.ToString() == "0")
                                        audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.ia_item_id.ToString() == "0")
                                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    audit_logs.log_new_value = ia_item_id.ToString();

                                    audit_logs.log_user_id = auditUserId;
                                    audit_logs.log_rec_id = audit_rec_id;
                                    audit_logs.log_time = DateTime.Now;

                                    auditAL.Add(audit_logs);
                                }
                            }
                        }
                        #endregion Configure Audit Log [ia_item_id]
                    }

                    if (ia_attribute_id_changed)
                    {
                        tempString = tempString + "ia_attribute_id=N'" + df_ia_attribute_id.ToString() + "',";

                        #region Configure Audit Log [ia_attribute_id]
                        if (audit)
                        {
                            if (audit_Item_attributes)
                            {
                                if (audit_ia_attribute_id)
                                {
                                    audit_actions = new ClsAudit_actions();
                                    audit_actions.GetRecord("act_table_name='Item_attributes' AND act_column_name='ia_attribute_id'", out audit_actions);
                                    audit_logs = new ClsAudit_logs();
                                    audit_logs.log_act_key = audit_actions.act_key;

                                    if (df_ia_attribute_id.ToString() == "0")
                                        audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.ia_attribute_id.ToString() == "0")
                                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    audit_logs.log_new_value = ia_attribute_id.ToString();

                                    audit_logs.log_user_id = auditUserId;
                                    audit_logs.log_rec_id = audit_rec_id;
                                    audit_logs.log_time = DateTime.Now;

                                    auditAL.Add(audit_logs);
                                }
                            }
                        }
                        #endregion Configure Audit Log [ia_attribute_id]
                    }

                    if (ia_attribute_order_changed)
                    {
                        tempString = tempString + "ia_attribute_order=N'" + df_ia_attribute_order.ToString() + "',";

                        #region Configure Audit Log [ia_attribute_order]
                        if (audit)
                        {
                            if (audit_Item_attributes)
                            {
                                if (audit_ia_attribute_order)
                                {
                                    audit_actions = new ClsAudit_actions();
                                    audit_actions.GetRecord("act_table_name='Item_attributes' AND act_column_name='ia_attribute_order'", out audit_actions);
                                    audit_logs = new ClsAudit_logs();
                                    audit_logs.log_act_key = audit_actions.act_key;

                                    if (df_ia_attribute_order.ToString() == "0")
                                        audit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.ia_attribute_order.ToString() == "0")
                                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            audit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }

                                    audit_logs.log_new_value = ia_attribute_order.ToString();

                                    audit_logs.log_user_id = auditUserId;
                                    audit_logs.log_rec_id = audit_rec_id;
                                    audit_logs.log_time = DateTime.Now;

                                    auditAL.Add(audit_logs);
                                }
                            }
                        }
                        #endregion Configure Audit Log [ia_attribute_order]
                    }

                    #endregion Columns Change Checking

                    // When nothing changed, nothing is appended to either list and the method
                    // still returns true.
                    if (tempString == "")
                        return true;

                    SQLString += tempString;
                    if (SQLString[SQLString.Length - 1] == ',')
                        SQLString = SQLString.Substring(0, SQLString.Length - 1);

                    #region Row ID
                    tempString = " WHERE ";

                    tempString = tempString + "ia_item_id='" + df_ia_item_id.ToString() + "' AND ";
                    tempString = tempString + "ia_attribute_id='" + df_ia_attribute_id.ToString() + "' AND ";

                    tempString = tempString.Substring(0, tempString.Length - 5);
                    SQLString += tempString;
                    #endregion Row ID

                    // One entry goes into each list, even when parameterAL is empty, so the two
                    // lists keep matching indexes.
                    transactions.Add(SQLString);
                    parameters.Add(parameterAL);

                    // The snapshot and flags are updated as soon as the command is queued, before
                    // the caller runs the batch. From here on, this object treats the changes as
                    // saved whether or not the batch later succeeds.
                    oldData.ia_item_id = ia_item_id;
                    oldData.ia_attribute_id = ia_attribute_id;
                    oldData.ia_attribute_order = ia_attribute_order;

                    ResetChangesFlags();

                    // Replication commands are appended to the same two lists, so they run in the
                    // same batch right after the update.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (parameterAL.Count == 0)
                                ReplicateSqlCommands(SQLString, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(SQLString, parameterAL, ref transactions, ref parameters);

                    // Each audit entry appends its own insert commands to the lists instead of
                    // writing now, so the audit rows land in the same batch after the update.
                    foreach (ClsAudit_logs audit_logs2 in auditAL)
                    {
                        Application.DoEvents();
                        audit_logs2.AddSqlCommands(ref transactions, ref parameters);
                    }

                    return true;

                }
                catch (Exception e)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }

                return false;

            }
            #endregion Update Sql Commands


            #region Static Variables

            /// <summary>
            /// Static switches shared by every instance. audit_Item_attributes gates auditing for
            /// this table and replicationActive gates replication for it; both start as true.
            /// </summary>
            public static bool audit_Item_attributes = true;
            public static bool replicationActive = true;

            #endregion Static Variables

            #region static class Functions
            /// <summary>
            /// Loaders that need no existing instance and return freshly built ClsItem_attributes
            /// objects.
            /// </summary>
            public static class Functions
            {

                #region GetRecord

                /// <summary>
                /// Returns only the first row that matches. A true result with a null record means
                /// the query ran but found nothing; false means an error, and the record is then
                /// null as well.
                /// </summary>
                public static bool GetRecord(string condition, out ClsItem_attributes Item_attributes)
                {
                    Item_attributes = new ClsItem_attributes();

                    string SQLString = "SELECT * FROM [Item_attributes]";

                    // The condition goes straight after WHERE, so it must be a non-empty
                    // predicate. It may end with an ORDER BY clause to decide which row comes
                    // first.
                    SQLString = SQLString + " WHERE " + condition;

                    SqlEngine tempSqlEngine;

                    SqlDataReader dr;

                    try
                    {

                        // Opens a separate SqlEngine from the connection string instead of using
                        // the shared sqlEngine.
                        tempSqlEngine = new SqlEngine(ClsValdaren_db1.connectionString);
                        if (!tempSqlEngine.ReadData(SQLString, out dr))
                            throw new Exception("Error in Get function");

                        if (dr.Read())
                        {

                            // A database NULL becomes 0. Other values are converted through their
                            // text form, so a value that is not a whole number makes
                            // Convert.ToInt64 throw into the catch.
                            if (!Convert.IsDBNull((dr["ia_item_id"])))
                            {
                                Item_attributes.ia_item_id = Convert.ToInt64(dr["ia_item_id"].ToString());
                            }
                            else
                                Item_attributes.ia_item_id = 0;
                            // The snapshot mirrors each loaded value, so audit entries from a
                            // later Update see the stored value as the old one.
                            Item_attributes.oldData.ia_item_id = Item_attributes.ia_item_id;

                            if (!Convert.IsDBNull((dr["ia_attribute_id"])))
                            {
                                Item_attributes.ia_attribute_id = Convert.ToInt64(dr["ia_attribute_id"].ToString());
                            }
                            else
                                Item_attributes.ia_attribute_id = 0;
                            Item_attributes.oldData.ia_attribute_id = Item_attributes.ia_attribute_id;

                            if (!Convert.IsDBNull((dr["ia_attribute_order"])))
                            {
                                Item_attributes.ia_attribute_order = Convert.ToInt32(dr["ia_attribute_order"].ToString());
                            }
                            else
                                Item_attributes.ia_attribute_order = 0;
                            Item_attributes.oldData.ia_attribute_order = Item_attributes.ia_attribute_order;

                            Item_attributes.ResetChangesFlags();

                        }
                        else
                            Item_attributes = null;
                        // When no row matched, the out value is null, the reader is closed and the
                        // method still returns true.
                        dr.Close();

                        return true;
                    }
                    catch (Exception e)
                    {
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(e.Message);
                        if (debugExceptionsMode)
                            throw e;
                    }
                    // On a swallowed error the caller gets null and false, not the partly filled
                    // object.
                    Item_attributes = null;
                    return false;
                }

                #endregion GetRecord

                #region GetRecords

                /// <summary>
                /// Runs on the shared sqlEngine and builds one object per row in reader order. When
                /// no row matches, the result is an empty list and the method returns true.
                /// </summary>
                public static bool GetRecords(string condition, out ArrayList Item_attributesRecords)
                {
                    Item_attributesRecords = new ArrayList();
                    ClsItem_attributes Item_attributes;

                    string SQLString = "SELECT * FROM [Item_attributes]";

                    SQLString = SQLString + " WHERE " + condition;

                    SqlDataReader dr;

                    try
                    {

                        if (!sqlEngine.ReadData(SQLString, out dr))
                            throw new Exception("Error in Get function");

                        while (dr.Read())
                        {
                            Item_attributes = new ClsItem_attributes();

                            if (!Convert.IsDBNull((dr["ia_item_id"])))
                            {
                                Item_attributes.ia_item_id = Convert.ToInt64(dr["ia_item_id"].ToString());
                            }
                            else
                                Item_attributes.ia_item_id = 0;
                            Item_attributes.oldData.ia_item_id = Item_attributes.ia_item_id;

                            if (!Convert.IsDBNull((dr["ia_attribute_id"])))
                            {
                                Item_attributes.ia_attribute_id = Convert.ToInt64(dr["ia_attribute_id"].ToString());
                            }
                            else
                                Item_attributes.ia_attribute_id = 0;
                            Item_attributes.oldData.ia_attribute_id = Item_attributes.ia_attribute_id;

                            if (!Convert.IsDBNull((dr["ia_attribute_order"])))
                            {
                                Item_attributes.ia_attribute_order = Convert.ToInt32(dr["ia_attribute_order"].ToString());
                            }
                            else
                                Item_attributes.ia_attribute_order = 0;
                            Item_attributes.oldData.ia_attribute_order = Item_attributes.ia_attribute_order;

                            Item_attributes.ResetChangesFlags();

                            // Each object goes into the list with its snapshot filled in and its
                            // flags reset.
                            Item_attributesRecords.Add(Item_attributes);

                        }
                        dr.Close();

                        return true;
                    }
                    catch (Exception e)
                    {
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(e.Message);
                        if (debugExceptionsMode)
                            throw e;
                    }
                    return false;
                }

                #endregion GetRecords

                #region GetRecords - GetAll

                /// <summary>
                /// Loads every row of the table with no WHERE clause, and otherwise behaves like
                /// GetRecords.
                /// </summary>
                public static bool GetAll(out ArrayList Item_attributesRecords)
                {
                    Item_attributesRecords = new ArrayList();
                    ClsItem_attributes Item_attributes;

                    string SQLString = "SELECT * FROM [Item_attributes]";

                    SqlDataReader dr;

                    try
                    {

                        if (!sqlEngine.ReadData(SQLString, out dr))
                            throw new Exception("Error in Get function");

                        while (dr.Read())
                        {
                            Item_attributes = new ClsItem_attributes();

                            if (!Convert.IsDBNull((dr["ia_item_id"])))
                            {
                                Item_attributes.ia_item_id = Convert.ToInt64(dr["ia_item_id"].ToString());
                            }
                            else
                                Item_attributes.ia_item_id = 0;
                            Item_attributes.oldData.ia_item_id = Item_attributes.ia_item_id;

                            if (!Convert.IsDBNull((dr["ia_attribute_id"])))
                            {
                                Item_attributes.ia_attribute_id = Convert.ToInt64(dr["ia_attribute_id"].ToString());
                            }
                            else
                                Item_attributes.ia_attribute_id = 0;
                            Item_attributes.oldData.ia_attribute_id = Item_attributes.ia_attribute_id;

                            if (!Convert.IsDBNull((dr["ia_attribute_order"])))
                            {
                                Item_attributes.ia_attribute_order = Convert.ToInt32(dr["ia_attribute_order"].ToString());
                            }
                            else
                                Item_attributes.ia_attribute_order = 0;
                            Item_attributes.oldData.ia_attribute_order = Item_attributes.ia_attribute_order;

                            Item_attributes.ResetChangesFlags();

                            Item_attributesRecords.Add(Item_attributes);

                        }
                        dr.Close();

                        if (Item_attributesRecords.Count == 0)
                            Item_attributes = null;


                        return true;
                    }
                    catch (Exception e)
                    {
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(e.Message);
                        if (debugExceptionsMode)
                            throw e;
                    }
                    return false;
                }

                #endregion GetRecords - GetAll

            }
            #endregion static Functions

        }
        #endregion public class ClsItem_attributes

        #region public class ClsItem_image
        public partial class ClsItem_image
        {

            #region Constructors
            public ClsItem_image()
            {
            }

            /// <summary>
            /// The id is assigned through the image_id property, so image_id_changed starts as true
            /// for objects built this way.
            /// </summary>
            public ClsItem_image(long image_id)
            {
                this.image_id = image_id;
            }

            #endregion Constructors

            #region Check Relationship / Dependancies

            /// <summary>
            /// Each entry is a query string passed to sqlEngine.DataExists, and any one that finds
            /// data counts as a dependency.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();

            /// <summary>
            /// Runs the checks in order and stops at the first one that reports data, returning
            /// true with dependancyExists true. If DataExists itself fails, it returns false. When
            /// every check finds nothing, the flag holds the last result, false.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                // Starts as true, so an empty relationshipChecks list skips the loop and returns
                // true with dependancyExists still true.
                dependancyExists = true;

                try
                {
                    foreach (string checkString in relationshipChecks)
                    {
                        if (!sqlEngine.DataExists(checkString, out dependancyExists))
                            return false;
                        if (dependancyExists)
                            return true;
                    }
                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }
                return false;
            }

            #endregion Check Relationship / Dependancies

            #region ToString

            /// <summary>
            /// Returns the table name, not any field value.
            /// </summary>
            public override string ToString()
            {
                return "Item_image";
            }

            #endregion ToString

            #region BasicQueryString - Builds generic SQL SELECT statement

            /// <summary>
            /// The default query selects every column of every row. The property below lets callers
            /// replace the text.
            /// </summary>
            private string basicQueryString = "SELECT * FROM [Item_image]";

            public string BasicQueryString
            {
                get { return basicQueryString; }
                set { basicQueryString = value; }
            }

            #endregion BasicQueryString - Builds generic SQL SELECT statement

            #region Private Data Members

            /// <summary>
            /// Backing fields for the two properties. Code that writes these fields directly does
            /// not set the change flags.
            /// </summary>
            private long df_image_id;
            private Image df_image;

            private bool image_id_changed = false;
            private bool image_changed = false;

            /// <summary>
            /// Per-column audit switches. Both start false and nothing shown here sets them.
            /// </summary>
            private bool audit_image_id = false;
            private bool audit_image = false;

            /// <summary>
            /// Unlike the attributes class, this snapshot's image is also rewritten by the image
            /// setter, not only by loads.
            /// </summary>
            private OldData oldData = new OldData();

            #endregion Private Data Members

            #region OldData

            private class OldData
            {
                public long image_id = 0;
                public Image image;

                public OldData()
                {
                }
            }
            #endregion OldData

            #region Value Properties

            /// <summary>
            /// Every assignment sets the changed flag, even when the value is the same as before.
            /// </summary>
            public long image_id
            {
                get { return df_image_id; }
                set
                {
                    df_image_id = value;
                    image_id_changed = true;
                }
            }

            /// <summary>
            /// Compares by reference against oldData.image and, on a difference, updates both the
            /// backing field and the snapshot. Assigning the same Image instance twice leaves the
            /// second assignment with no effect, while an identical picture held in a different
            /// Image object still counts as a change.
            /// </summary>
            public Image image
            {
                get { return df_image; }
                set
                {
                    if (oldData.image != value)
                    {
                        df_image = value;
                        oldData.image = value;
                        image_changed = true;
                    }
                }
            }

            #endregion Value Properties

            #region Reset Changes Flags

            /// <summary>
            /// Clears both flags. The loaders call it last, because their property assignments set
            /// the flags as a side effect.
            /// </summary>
            public void ResetChangesFlags()
            {
                image_id_changed = false;
                image_changed = false;
            }

            #endregion Reset Changes Flags

            #region GetRecord

            /// <summary>
            /// Reads the next row from a reader the caller already opened and leaves that reader
            /// open. GetFirst relies on this and closes the reader itself.
            /// </summary>
            public bool GetRecord(SqlDataReader dr, out ClsItem_image Item_image)
            {
                Item_image = new ClsItem_image();

                try
                {

                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull((dr["image_id"])))
                        {
                            Item_image.image_id = Convert.ToInt64(dr["image_id"].ToString());
                        }
                        else
                            Item_image.image_id = 0;
                        Item_image.oldData.image_id = Item_image.image_id;

                        if (!Convert.IsDBNull((dr["image"])))
                        {
                            try
                            {
                                // The column is cast to a byte array and decoded by GDI+. The
                                // MemoryStream is not disposed, since GDI+ needs the stream to
                                // stay open for as long as the Image is in use.
                                Item_image.image = Image.FromStream(new System.IO.MemoryStream((byte[])dr["image"]));
                            }
                            catch (ArgumentException)
                            {
                                // Image.FromStream throws ArgumentException when the bytes are not
                                // an image format it recognizes, and the field then stays null
                                // instead of failing the whole load.
                                Item_image.image = null;
                                Item_image.oldData.image = null;
                            }
                        }
                        else
                            Item_image.image = null;
                        // Sets the snapshot to the final image, whether it is decoded or null.
                        Item_image.oldData.image = Item_image.image;

                        // Clears the flags that the image_id and image setters just raised, so the
                        // loaded object starts with no pending changes.
                        Item_image.ResetChangesFlags();

                    }
                    else
                        Item_image = null;

                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }
                Item_image = null;
                return false;
            }

            /// <summary>
            /// Reads the first row matching the condition on its own SqlEngine. It returns true
            /// with null when no row matched, and false with null on a swallowed error.
            /// </summary>
            public bool GetRecord(string condition, out ClsItem_image Item_image)
            {
                string SQLString = "SELECT * FROM [Item_image]";

                SQLString = SQLString + " WHERE " + condition;

                Item_image = new ClsItem_image();

                SqlEngine tempSqlEngine;

                SqlDataReader dr;

                try
                {

                    tempSqlEngine = new SqlEngine(ClsValdaren_db1.connectionString);
                    if (!tempSqlEngine.ReadData(SQLString, out dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull((dr["image_id"])))
                        {
                            Item_image.image_id = Convert.ToInt64(dr["image_id"].ToString());
                        }
                        else
                            Item_image.image_id = 0;
                        Item_image.oldData.image_id = Item_image.image_id;

                        if (!Convert.IsDBNull((dr["image"])))
                        {
                            try
                            {
                                Item_image.image = Image.FromStream(new System.IO.MemoryStream((byte[])dr["image"]));
                            }
                            catch (ArgumentException)
                            {
                                Item_image.image = null;
                                Item_image.oldData.image = null;
                            }
                        }
                        else
                            Item_image.image = null;
                        Item_image.oldData.image = Item_image.image;

                        Item_image.ResetChangesFlags();

                    }
                    else
                        Item_image = null;
                    dr.Close();

                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }
                Item_image = null;
                return false;
            }

            /// <summary>
            /// Reloads this object in place by its current image_id. Unlike the other overloads, a
            /// missing row counts as a failure and the method returns false.
            /// </summary>
            public bool GetRecord()
            {
                try
                {

                    string whereClause = " WHERE ";
                    // For example, with image_id 42 this builds " WHERE image_id='42' AND ", and
                    // cutting the last five characters gives " WHERE image_id='42'".
                    whereClause = whereClause + "image_id='" + df_image_id.ToString() + "' AND ";

                    whereClause = whereClause.Substring(0, whereClause.Length - 5);
                    string SQLString = "SELECT * FROM [Item_image]" + whereClause;

                    SqlEngine tempSqlEngine;
                    SqlDataReader dr;

                    try
                    {

                        tempSqlEngine = new SqlEngine(ClsValdaren_db1.connectionString);
                        if (!tempSqlEngine.ReadData(SQLString, out dr))
                            throw new Exception("Error in Get function");

                        if (dr.Read())
                        {

                            if (!Convert.IsDBNull((dr["image_id"])))
                            {
                                image_id = Convert.ToInt64(dr["image_id"].ToString());
                            }
                            else
                                image_id = 0;
                            oldData.image_id = image_id;

                            if (!Convert.IsDBNull((dr["image"])))
                            {
                                try
                                {
                                    image = Image.FromStream(new System.IO.MemoryStream((byte[])dr["image"]));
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

                            ResetChangesFlags();

                        }
                        else
                        {
                            dr.Close();
                            // The reader is closed before throwing. The inner catch then handles
                            // "Record not found" like any other error.
                            throw new Exception("Record not found");
                        }
                        dr.Close();

                        return true;
                    }
                    catch (Exception e)
                    {
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(e.Message);
                        if (debugExceptionsMode)
                            throw e;
                    }
                    return false;
                }
                catch (Exception e)
                {
                    // If both debug flags are set, an error from the inner block is shown once
                    // there, rethrown, caught here, shown a second time and rethrown again.
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }

                return false;

            }

            /// <summary>
            /// Loads the row with this object's image_id into a new object and leaves this one
            /// untouched. It returns true with null when the row is missing.
            /// </summary>
            public bool GetRecord(out ClsItem_image Item_image)
            {
                string whereClause = " WHERE ";
                whereClause = whereClause + "image_id='" + df_image_id.ToString() + "' AND ";

                whereClause = whereClause.Substring(0, whereClause.Length - 5);
                string SQLString = "SELECT * FROM [Item_image]" + whereClause;

                // The new object is seeded with the id. That value is replaced by the stored id if
                // a row is read, and the object is dropped if none is.
                Item_image = new ClsItem_image(df_image_id);

                SqlEngine tempSqlEngine;

                SqlDataReader dr;

                try
                {

                    tempSqlEngine = new SqlEngine(ClsValdaren_db1.connectionString);
                    if (!tempSqlEngine.ReadData(SQLString, out dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull((dr["image_id"])))
                        {
                            Item_image.image_id = Convert.ToInt64(dr["image_id"].ToString());
                        }
                        else
                            Item_image.image_id = 0;
                        Item_image.oldData.image_id = Item_image.image_id;

                        if (!Convert.IsDBNull((dr["image"])))
                        {
                            try
                            {
                                Item_image.image = Image.FromStream(new System.IO.MemoryStream((byte[])dr["image"]));
                            }
                            catch (ArgumentException)
                            {
                                Item_image.image = null;
                                Item_image.oldData.image = null;
                            }
                        }
                        else
                            Item_image.image = null;
                        Item_image.oldData.image = Item_image.image;

                        Item_image.ResetChangesFlags();

                    }
                    else
                        Item_image = null;
                    dr.Close();

                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }
                Item_image = null;
                return false;
            }

            #endregion GetRecord

            #region GetRecords

            /// <summary>
            /// Uses the shared sqlEngine and builds one object per matching row, in reader order.
            /// No match gives an empty list and true.
            /// </summary>
            public bool GetRecords(string condition, out ArrayList Item_imageRecords)
            {
                Item_imageRecords = new ArrayList();
                ClsItem_image Item_image;

                string SQLString = "SELECT * FROM [Item_image]";

                SQLString = SQLString + " WHERE " + condition;

                SqlDataReader dr;

                try
                {

                    if (!sqlEngine.ReadData(SQLString, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        Item_image = new ClsItem_image();

                        if (!Convert.IsDBNull((dr["image_id"])))
                        {
                            Item_image.image_id = Convert.ToInt64(dr["image_id"].ToString());
                        }
                        else
                            Item_image.image_id = 0;
                        Item_image.oldData.image_id = Item_image.image_id;

                        if (!Convert.IsDBNull((dr["image"])))
                        {
                            try
                            {
                                Item_image.image = Image.FromStream(new System.IO.MemoryStream((byte[])dr["image"]));
                            }
                            catch (ArgumentException)
                            {
                                Item_image.image = null;
                                Item_image.oldData.image = null;
                            }
                        }
                        else
                            Item_image.image = null;
                        Item_image.oldData.image = Item_image.image;

                        Item_image.ResetChangesFlags();

                        Item_imageRecords.Add(Item_image);

                    }
                    dr.Close();

                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }
                return false;
            }

            #endregion GetRecords

            #region GetRecords - GetAll

            /// <summary>
            /// Reads every row of Item_image with no filter, and otherwise matches GetRecords.
            /// </summary>
            public bool GetAll(out ArrayList Item_imageRecords)
            {
                Item_imageRecords = new ArrayList();
                ClsItem_image Item_image;

                string SQLString = "SELECT * FROM [Item_image]";

                SqlDataReader dr;

                try
                {

                    if (!sqlEngine.ReadData(SQLString, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        Item_image = new ClsItem_image();

                        if (!Convert.IsDBNull((dr["image_id"])))
                        {
                            Item_image.image_id = Convert.ToInt64(dr["image_id"].ToString());
                        }
                        else
                            Item_image.image_id = 0;
                        Item_image.oldData.image_id = Item_image.image_id;

                        if (!Convert.IsDBNull((dr["image"])))
                        {
                            try
                            {
                                Item_image.image = Image.FromStream(new System.IO.MemoryStream((byte[])dr["image"]));
                            }
                            catch (ArgumentException)
                            {
                                Item_image.image = null;
                                Item_image.oldData.image = null;
                            }
                        }
                        else
                            Item_image.image = null;
                        Item_image.oldData.image = Item_image.image;

                        Item_image.ResetChangesFlags();

                        Item_imageRecords.Add(Item_image);

                    }
                    dr.Close();

                    if (Item_imageRecords.Count == 0)
                        Item_image = null;


                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }
                return false;
            }

            #endregion GetRecords - GetAll

            #region GetNext - GetPrevious - GetFirst

            /// <summary>
            /// Finds the row that comes after cmpValue in colName order: the condition keeps only
            /// larger values, and GetRecord takes the first row of the ascending sort. For colName
            /// image_id and cmpValue "10", it returns the row with the smallest image_id above 10.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, out ClsItem_image nextRecord)
            {
                // A null cmpValue counts as empty, and single quotes are doubled so the value
                // stays inside its string literal. For example, O'Neil becomes 'O''Neil'. colName
                // itself is inserted as written.
                return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
            }

            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsItem_image nextRecord)
            {
                // The extra condition is joined to the comparison with AND, and the result is
                // still the first row of the ascending sort.
                return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Mirrors GetNext: the comparison keeps only smaller values, and the descending sort
            /// makes the first row the largest of them.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, out ClsItem_image prevRecord)
            {
                return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
            }

            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsItem_image prevRecord)
            {
                return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Returns the row with the lowest colName value. It is true with null on an empty
            /// table and false with null when the query cannot be read.
            /// </summary>
            public bool GetFirst(string colName, out ClsItem_image firstRecord)
            {
                firstRecord = null;

                SqlDataReader dr;
                if (sqlEngine.ReadData("SELECT * FROM [Item_image] ORDER BY " + colName, out dr))
                {
                    // When GetRecord reports failure, this method throws instead of returning
                    // false, and nothing here catches the exception.
                    if (!GetRecord(dr, out firstRecord))
                        throw new Exception("Error in Get function");
                    // Closes the reader here because GetRecord(SqlDataReader, ...) reads from it
                    // but leaves it open.
                    dr.Close();
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Same as the other GetFirst overload, with sqlCondition inserted as the WHERE
            /// predicate before the ORDER BY.
            /// </summary>
            public bool GetFirst(string colName, string sqlCondition, out ClsItem_image firstRecord)
            {
                firstRecord = null;

                SqlDataReader dr;
                if (sqlEngine.ReadData("SELECT * FROM [Item_image] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
                {
                    if (!GetRecord(dr, out firstRecord))
                        throw new Exception("Error in Get function");
                    dr.Close();
                    return true;
                }
                return false;
            }

            #endregion GetNext - GetPrevious - GetFirst

        }
        #endregion public class ClsItem_image
        #endregion temporary

    }
}
