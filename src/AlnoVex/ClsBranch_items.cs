/*
 * Maps rows of the branch_items table to and from ClsBranch_items objects, each holding bri_br_id,
 * bri_item_id and bri_item_count plus an oldData copy of the values last loaded or written. Reads
 * build a SELECT, walk an SqlDataReader, turn NULL columns into 0, copy each value into oldData
 * and then call ResetChangesFlags. Add inserts only the columns whose _changed flag is set, and
 * Delete removes the row matched on both key columns. Each write can also queue replication
 * commands and audit-log rows, and the SqlCommands variants append to caller-owned transactions
 * and parameters lists instead of executing anything. Errors are reported through the debugMode
 * and debugExceptionsMode flags, and otherwise come back as a false return.
 */
using System;
using System.Collections;

using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace AlnoVex
{
    /// <summary>
    /// DB Level functions of branch_items Table.
    /// It provides easier access from the application level to the database.
    /// </summary>
    public static partial class ClsValdaren_db1
    {
        public partial class ClsBranch_items
        {
            /// <summary>
            /// Retrieves record branch_items from the database.
            /// </summary>
            /// <returns>
            /// Return true if the function succeeds, if no record retrived the function fails.
            /// </returns>
            public bool GetRecord()
            {
                try
                {
                    // The condition is built from df_bri_br_id and df_bri_item_id, not from
                    // bri_br_id and bri_item_id, so those two fields pick the row to load. Each
                    // value is quoted, so 3 and 7 give " WHERE bri_br_id='3' AND bri_item_id='7'
                    // AND " before trimming.
                    string condition = " WHERE ";
                    condition += "bri_br_id='" + df_bri_br_id.ToString() + "' AND ";
                    condition += "bri_item_id='" + df_bri_item_id.ToString() + "' AND ";
                    // Drops the trailing " AND ", which is five characters, so the example ends as
                    // " WHERE bri_br_id='3' AND bri_item_id='7'".
                    condition = condition.Substring(0, condition.Length - 5);
                    string cmd = "SELECT * FROM [branch_items]" + condition;

                    try
                    {
                        SqlDataReader read;
                        // Opens its own engine on ClsValdaren_db1.connectionString rather than
                        // using the shared sqlEngine that the list, navigation and write methods
                        // use.
                        GenericDBEngine.SqlEngine theDB = new GenericDBEngine.SqlEngine(ClsValdaren_db1.connectionString);
                        if (!theDB.ReadData(cmd, out read))
                            throw new Exception("Error in Get function");
                        // Only the first row is read. If the key pair matched more than one row,
                        // the rest are ignored.
                        if (read.Read())
                        {

                            // A NULL column becomes 0, and the value is parsed from its string
                            // form into a long. A NULL bri_br_id therefore cannot be told apart
                            // from a stored 0 after loading.
                            if (!Convert.IsDBNull(read["bri_br_id"]))
                            {
                                bri_br_id = Convert.ToInt64(read["bri_br_id"].ToString());
                            }
                            else
                                bri_br_id = 0;
                            // oldData is kept equal to the value just loaded, so it reflects the
                            // database row as last read.
                            oldData.bri_br_id = bri_br_id;

                            if (!Convert.IsDBNull(read["bri_item_id"]))
                            {
                                bri_item_id = Convert.ToInt64(read["bri_item_id"].ToString());
                            }
                            else
                                bri_item_id = 0;
                            oldData.bri_item_id = bri_item_id;

                            if (!Convert.IsDBNull(read["bri_item_count"]))
                            {
                                // The count is parsed as Int32 while both key columns are parsed
                                // as Int64. A count outside the int range makes Convert throw, and
                                // the catch below turns that into a false return.
                                bri_item_count = Convert.ToInt32(read["bri_item_count"].ToString());
                            }
                            else
                                bri_item_count = 0;
                            oldData.bri_item_count = bri_item_count;

                            // Runs only after all three fields and their oldData copies are set,
                            // so the object leaves GetRecord holding exactly the loaded row.
                            ResetChangesFlags();
                            
                        }
                        else
                        {
                            // The reader is closed before throwing, because the throw skips the
                            // Close call after the if/else. The "Record not found" exception is
                            // then caught just below, so a missing row normally yields false
                            // rather than an exception.
                            read.Close();
                            throw new Exception("Record not found");
                        }

                        read.Close();
                        return true;
                    }
                    catch (Exception x)
                    {
                        // Shows the message when debugMode is on, and rethrows the same exception
                        // only when debugExceptionsMode is on. With both flags off the failure is
                        // reported solely through the false return.
                        if (debugMode)
                            MessageBox.Show(x.Message);
                        if (debugExceptionsMode)
                            throw x;
                    }
                    // Reached only when the inner catch did not rethrow.
                    return false;
                }
                catch (Exception x)
                {
                    // The outer catch handles exceptions from building the condition, and also any
                    // exception the inner catch rethrows when debugExceptionsMode is on.
                    if (debugMode)
                        MessageBox.Show(x.Message);
                    if (debugExceptionsMode)
                        throw x;
                }
                return false;
            }


            /// <summary>
            /// Retrieves record branch_items from the database.
            /// </summary>
            /// <returns>
            /// Return true if the function succeeds, if no record retrived the function fails.
            /// </returns>
            public bool GetRecord(out ClsValdaren_db1.ClsBranch_items branch_items)
            {
                // Same key condition as the parameterless GetRecord: it uses df_bri_br_id and
                // df_bri_item_id and trims the final " AND ".
                string condition = " WHERE ";
                condition += "bri_br_id='" + df_bri_br_id.ToString() + "' AND ";
                condition += "bri_item_id='" + df_bri_item_id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                // A new instance is created from the df key values before the query runs, so the
                // current object is never modified. Only the out object receives the loaded data.
                branch_items = new ClsValdaren_db1.ClsBranch_items(df_bri_br_id, df_bri_item_id);
                string cmd = "SELECT * FROM [branch_items]" + condition;

                try
                {
                    SqlDataReader read;
                    GenericDBEngine.SqlEngine theDB = new GenericDBEngine.SqlEngine(ClsValdaren_db1.connectionString);
                    if (!theDB.ReadData(cmd, out read))
                        throw new Exception("Error in Get function");
                    // When no row matches, branch_items is set to null but the method still
                    // returns true. Callers must test the out value for null rather than rely on
                    // the bool alone.
                    if (read.Read())
                    {

                        // Same NULL-to-0 handling as above, but written into branch_items and its
                        // own oldData instead of this instance.
                        if (!Convert.IsDBNull(read["bri_br_id"]))
                        {
                            branch_items.bri_br_id = Convert.ToInt64(read["bri_br_id"].ToString());
                        }
                        else
                            branch_items.bri_br_id = 0;
                        branch_items.oldData.bri_br_id = branch_items.bri_br_id;
                        if (!Convert.IsDBNull(read["bri_item_id"]))
                        {
                            branch_items.bri_item_id = Convert.ToInt64(read["bri_item_id"].ToString());
                        }
                        else
                            branch_items.bri_item_id = 0;
                        branch_items.oldData.bri_item_id = branch_items.bri_item_id;
                        if (!Convert.IsDBNull(read["bri_item_count"]))
                        {
                            branch_items.bri_item_count = Convert.ToInt32(read["bri_item_count"].ToString());
                        }
                        else
                            branch_items.bri_item_count = 0;
                        branch_items.oldData.bri_item_count = branch_items.bri_item_count;
                        // Called on the returned object, so its state after loading matches what
                        // the parameterless GetRecord leaves on this instance.
                        branch_items.ResetChangesFlags();
                        
                    }
                    else
                        branch_items = null;

                    // The reader is closed on both the found and the not-found path before
                    // returning true.
                    read.Close();
                    return true;
                }
                catch (Exception x)
                {
                    // Any exception, including a failed ReadData, lands here. Unless it is
                    // rethrown, branch_items is set back to null and the method returns false.
                    if (debugMode)
                        MessageBox.Show(x.Message);
                    if (debugExceptionsMode)
                        throw x;
                }
                branch_items = null;
                return false;
            }

            /// <summary>
            /// Retrieves records branch_items from the database.
            /// </summary>
            /// <returns>
            /// Return true if the function succeeds, if no record retrived the function fails.
            /// </returns>
            public bool GetRecords(string condition, out ArrayList branch_itemsRecords)
            {
                // The condition is appended after " WHERE " exactly as given, so the caller must
                // pass a complete SQL predicate without the WHERE keyword, such as
                // "bri_br_id='3'".
                ClsValdaren_db1.ClsBranch_items branch_items;
                // The list is created before the query runs. A query that matches nothing returns
                // true with an empty list, not false.
                branch_itemsRecords = new ArrayList();
                string cmd = "SELECT * FROM [branch_items]";
                cmd += " WHERE " + condition;

                try
                {
                    SqlDataReader read;
                    if (!sqlEngine.ReadData(cmd, out read))
                        throw new Exception("Error in Get function");
                    while (read.Read())
                    {
                        // Each row gets a fresh object through the parameterless constructor, so
                        // the ArrayList holds independent records and no reader state is shared
                        // between them.
                        branch_items = new ClsBranch_items();
                        if (!Convert.IsDBNull(read["bri_br_id"]))
                        {
                            branch_items.bri_br_id = Convert.ToInt64(read["bri_br_id"].ToString());
                        }
                        else
                            branch_items.bri_br_id = 0;
                        branch_items.oldData.bri_br_id = branch_items.bri_br_id;
                        if (!Convert.IsDBNull(read["bri_item_id"]))
                        {
                            branch_items.bri_item_id = Convert.ToInt64(read["bri_item_id"].ToString());
                        }
                        else
                            branch_items.bri_item_id = 0;
                        branch_items.oldData.bri_item_id = branch_items.bri_item_id;
                        if (!Convert.IsDBNull(read["bri_item_count"]))
                        {
                            branch_items.bri_item_count = Convert.ToInt32(read["bri_item_count"].ToString());
                        }
                        else
                            branch_items.bri_item_count = 0;
                        branch_items.oldData.bri_item_count = branch_items.bri_item_count;
                        branch_items.ResetChangesFlags();
                        // Rows are added in the order the reader returns them. Without an ORDER BY
                        // in the condition, that order is whatever SQL Server produces.
                        branch_itemsRecords.Add(branch_items);
                    }
                    // If an exception occurs mid-loop, the rows added so far stay in
                    // branch_itemsRecords and the method returns false. A false result therefore
                    // does not guarantee an empty list.
                    read.Close();
                    return true;
                }
                catch (Exception x)
                {
                    if (debugMode)
                        MessageBox.Show(x.Message);
                    if (debugExceptionsMode)
                        throw x;
                }
                return false;
            }

            /// <summary>
            /// Retrieves all records branch_items from the database.
            /// </summary>
            /// <returns>
            /// Return true if the function succeeds, if no record retrived the function fails.
            /// </returns>
            public bool GetAll(out ArrayList branch_itemsRecords)
            {
                // Same row mapping as GetRecords, but with no WHERE clause, so every row of
                // branch_items is loaded into memory at once.
                ClsValdaren_db1.ClsBranch_items branch_items;
                branch_itemsRecords = new ArrayList();
                string cmd = "SELECT * FROM [branch_items]";

                try
                {
                    SqlDataReader read;
                    if (!sqlEngine.ReadData(cmd, out read))
                        throw new Exception("Error in Get function");
                    // Each loaded object has oldData equal to its values and its change flags
                    // reset, ready for a later Delete.
                    while (read.Read())
                    {
                        branch_items = new ClsBranch_items();
                        if (!Convert.IsDBNull(read["bri_br_id"]))
                        {
                            branch_items.bri_br_id = Convert.ToInt64(read["bri_br_id"].ToString());
                        }
                        else
                            branch_items.bri_br_id = 0;
                        branch_items.oldData.bri_br_id = branch_items.bri_br_id;
                        if (!Convert.IsDBNull(read["bri_item_id"]))
                        {
                            branch_items.bri_item_id = Convert.ToInt64(read["bri_item_id"].ToString());
                        }
                        else
                            branch_items.bri_item_id = 0;
                        branch_items.oldData.bri_item_id = branch_items.bri_item_id;
                        if (!Convert.IsDBNull(read["bri_item_count"]))
                        {
                            branch_items.bri_item_count = Convert.ToInt32(read["bri_item_count"].ToString());
                        }
                        else
                            branch_items.bri_item_count = 0;
                        branch_items.oldData.bri_item_count = branch_items.bri_item_count;
                        branch_items.ResetChangesFlags();
                        branch_itemsRecords.Add(branch_items);
                    }
                    // On success the reader is closed and true is returned even for an empty
                    // table. A failure returns false, possibly with a partially filled list.
                    read.Close();
                    return true;
                }
                catch (Exception x)
                {
                    if (debugMode)
                        MessageBox.Show(x.Message);
                    if (debugExceptionsMode)
                        throw x;
                }
                return false;
            }

            /// <summary>
            /// Retrieves the next record after the cmpValue of the specified column.
            /// </summary>
            /// <param name="colName">The name of the column to search for the value.</param>
            /// <param name="cmpValue">The value to be searched for in the specified column.</param>
            /// <param name="nextRecord">Will return the next record object.</param>
            /// <returns>
            /// Return true if the function succeeds, if no record retrived the function returns null.
            /// </returns>
            public bool GetNext(string colName, string cmpValue, out ClsValdaren_db1.ClsBranch_items nextRecord)
            {
                // Only cmpValue is escaped, by doubling single quotes, and a null cmpValue becomes
                // an empty string. colName is inserted as given and must be a valid column name.
                // With colName "bri_item_id" and cmpValue "5", the condition passed to GetRecord
                // is "bri_item_id>'5' ORDER BY bri_item_id", so the first row returned is the
                // nearest one above 5.
                return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
            }
            /// <summary>
            /// The extra sqlCondition is joined with AND before the ORDER BY, so it must be a bare
            /// predicate. It is inserted unescaped.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsValdaren_db1.ClsBranch_items nextRecord)
            {
                // With sqlCondition "bri_br_id='3'", the example above becomes "bri_item_id>'5'
                // AND bri_br_id='3' ORDER BY bri_item_id".
                return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }
            /// <summary>
            /// Retrieves the previous record after the specified value in the specified column.
            /// </summary>
            /// <param name="colName">Name of the column at which the search is done.</param>
            /// <param name="cmpValue">The value triger at which the search operation is done.</param>
            /// <param name="prevRecord">Will return the requested record, if the function fails will return null.</param>
            /// <returns></returns>
            public bool GetPrevious(string colName, string cmpValue, out ClsValdaren_db1.ClsBranch_items prevRecord)
            {
                // Uses < with a descending ORDER BY, so the first row returned is the nearest
                // value below cmpValue rather than the lowest. With "bri_item_id" and "5" this
                // gives "bri_item_id<'5' ORDER BY bri_item_id DESC".
                return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
            }
            /// <summary>
            /// Like the two-argument GetPrevious, with sqlCondition joined by AND ahead of the
            /// descending ORDER BY. Only cmpValue has its quotes doubled.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsValdaren_db1.ClsBranch_items prevRecord)
            {
                // Builds the same "<" condition and descending order as above, adding the caller's
                // predicate.
                return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }


            /// <summary>
            /// Get the first record in the database.
            /// </summary>
            /// <param name="colName">Column name to order the results by.</param>
            /// <returns></returns>
            public bool GetFirst(string colName, out ClsValdaren_db1.ClsBranch_items firstRecord)
            {
                // firstRecord is null from the start, so it stays null whenever ReadData fails and
                // the method returns false.
                firstRecord = null;
                SqlDataReader read;
                // A failed query returns false without throwing, and nothing here catches
                // exceptions. The ascending ORDER BY on colName puts the lowest value first.
                if (!sqlEngine.ReadData("SELECT * FROM [branch_items] ORDER BY " + colName, out read))
                    return false;
                else
                {
                    // The open reader is passed to a GetRecord overload that maps its current row.
                    // If that overload reports failure, the exception thrown here leaves the
                    // method, and the reader is not closed by this code on that path.
                    if (!GetRecord(read, out firstRecord))
                        throw new Exception("Error in Get function");
                    read.Close();
                    return true;
                }
            }

            /// <summary>
            /// Get the first record in the database.
            /// </summary>
            /// <param name="colName">Column name to order the results by.</param>
            /// <returns></returns>
            public bool GetFirst(string colName, string sqlCondition, out ClsValdaren_db1.ClsBranch_items firstRecord)
            {
                // Same flow as the one-argument GetFirst, with the caller's predicate placed after
                // WHERE.
                firstRecord = null;
                SqlDataReader read;
                // sqlCondition and colName are both inserted verbatim, so the call needs a valid
                // predicate and column name, for example "bri_br_id='3'" and "bri_item_id".
                if (!sqlEngine.ReadData("SELECT * FROM [branch_items] WHERE " + sqlCondition + " ORDER BY " + colName, out read))
                    return false;
                else
                {
                    // Same rule as above: a failed mapping throws out of this method instead of
                    // returning false.
                    if (!GetRecord(read, out firstRecord))
                        throw new Exception("Error in Get function");
                    read.Close();
                    return true;
                }
            }

            /// <summary>
            /// Get the last record in the database.
            /// </summary>
            /// <param name="colName">Column name to order the results by.</param>
            /// <returns></returns>
            public bool GetLast(string colName, out ClsValdaren_db1.ClsBranch_items lastRecord)
            {
                // Mirrors GetFirst, but sorts descending so the first row read is the one with the
                // highest colName value.
                lastRecord = null;
                SqlDataReader read;
                // ReadData failure returns false with lastRecord left null.
                if (!sqlEngine.ReadData("SELECT * FROM [branch_items] ORDER BY " + colName + " DESC", out read))
                    return false;
                else
                {
                    // The exception thrown here on a failed mapping is not caught by this method.
                    if (!GetRecord(read, out lastRecord))
                        throw new Exception("Error in Get function");
                    read.Close();
                    return true;
                }
            }
            /// <summary>
            /// Get the last record in the database.
            /// </summary>
            /// <param name="colName">Column name to order the results by.</param>
            /// <returns></returns>
            public bool GetLast(string colName, string sqlCondition, out ClsValdaren_db1.ClsBranch_items lastRecord)
            {
                // Descending variant with a WHERE filter. For example, colName "bri_item_count"
                // and sqlCondition "bri_br_id='3'" return the branch 3 row with the largest count.
                lastRecord = null;
                SqlDataReader read;
                // Both strings are concatenated into the SELECT as given.
                if (!sqlEngine.ReadData("SELECT * FROM [branch_items] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out read))
                    return false;
                else
                {
                    // Same throw-on-failure behaviour as the other GetFirst and GetLast overloads.
                    if (!GetRecord(read, out lastRecord))
                        throw new Exception("Error in Get function");
                    read.Close();
                    return true;
                }
            }

            /// <summary>
            /// Add new record in the database (SqlCommand).
            /// </summary>
            /// <returns>
            /// Return true if the function succeeds, if the insertion operation failed the function fails.
            /// </returns>
            public bool Add()
            {
                try
                {
                    string insertQry;
                    // fields and values grow in step, one entry per changed column and each with a
                    // trailing comma, so the two lists always have the same number of items in the
                    // same order.
                    string fields = "";
                    string values = "";

                    // Audit variables
                    ClsAudit_actions audit_action;
                    ClsAudit_logs audit_log;
                    // Audit rows are gathered here first and written only after the INSERT
                    // succeeds. A failed insert therefore leaves no audit rows behind.
                    ArrayList logs = new ArrayList();

                    // Only columns whose _changed flag is set take part in the INSERT. A column
                    // never assigned since the last load or reset is left to the database default.
                    if (bri_br_id_changed)
                    {
                        fields += "bri_br_id,";
                        // Every value, numeric or not, is written as an N-prefixed quoted literal,
                        // for example N'3'.
                        values += "N'" + bri_br_id.ToString() + "',";
                        // Call audit function when changed
                        if (bri_br_id_changed)
                        {
                            // An audit row is produced only when all three switches are on: the
                            // global audit flag, the flag for this table and the flag for this
                            // column.
                            if (audit)
                            {
                                if (audit_branch_items)
                                {
                                    if (audit_bri_br_id)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        // Looks up the audit action defined for this table and
                                        // column, and replaces audit_action with the result. Its
                                        // act_key ties the log row to that action.
                                        audit_action.GetRecord("act_table_name='branch_items' AND act_column_name='bri_br_id'", out audit_action);
                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        // Only the new value is recorded, because an insert has no
                                        // previous value.
                                        audit_log.log_new_value = bri_br_id.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        logs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    // Same pattern for bri_item_id: the column joins the INSERT only when changed,
                    // and is audited only under all three flags.
                    if (bri_item_id_changed)
                    {
                        fields += "bri_item_id,";
                        values += "N'" + bri_item_id.ToString() + "',";
                        // Call audit function when changed
                        if (bri_item_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_branch_items)
                                {
                                    if (audit_bri_item_id)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='branch_items' AND act_column_name='bri_item_id'", out audit_action);
                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = bri_item_id.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        logs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    // Same pattern for the count column.
                    if (bri_item_count_changed)
                    {
                        fields += "bri_item_count,";
                        values += "N'" + bri_item_count.ToString() + "',";
                        // Call audit function when changed
                        if (bri_item_count_changed)
                        {
                            if (audit)
                            {
                                if (audit_branch_items)
                                {
                                    if (audit_bri_item_count)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='branch_items' AND act_column_name='bri_item_count'", out audit_action);
                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = bri_item_count.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        logs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    // With no changed columns, nothing is executed, audited or replicated, yet the
                    // call still reports success.
                    if (fields == "")
                        return true; //nothing to change

                    // Strips the final comma from both lists. If only bri_br_id=3 and
                    // bri_item_count=10 changed, the statement becomes "INSERT INTO [branch_items]
                    // (bri_br_id,bri_item_count) VALUES (N'3',N'10')".
                    fields = fields.Substring(0, fields.Length - 1);
                    values = values.Substring(0, values.Length - 1);
                    insertQry = "INSERT INTO [branch_items] (" + fields + ") VALUES (" + values + ")";

                    ArrayList parameters = new ArrayList();

                    if (parameters.Count == 0)
                    {
                        // A false result from the engine is turned into an exception, so the catch
                        // below decides between a false return and a rethrow.
                        if (!sqlEngine.NonQueryCommand(insertQry))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    else
                        if (!sqlEngine.NonQueryCommand(insertQry, parameters))
                            throw new Exception("Error in Add function, can not execute sql statement");

                    // Once the insert has succeeded, oldData is set to the values just written and
                    // the change flags are reset, so the object now mirrors the stored row as it
                    // does after GetRecord.
                    oldData.bri_br_id = bri_br_id;
                    oldData.bri_item_id = bri_item_id;
                    oldData.bri_item_count = bri_item_count;
                    ResetChangesFlags();

                    // Replication runs only when both replicationActive checks are true, and it
                    // receives the same INSERT text that was executed locally.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (parameters.Count == 0)
                                Replicate(insertQry);
                            else
                                Replicate(insertQry, parameters);

                    // Audit rows are written one at a time after the insert. Any exception raised
                    // while adding them reaches the catch below and makes Add return false, even
                    // though the row was already inserted.
                    foreach (ClsAudit_logs log in logs)
                    {
                        Application.DoEvents(); // Long time to finish cycle time, let the application process events not to seem frozen.
                        // Each audit row is stamped with df_bri_br_id, not with the bri_br_id
                        // value just inserted.
                        log.log_rec_id = df_bri_br_id;
                        log.Add();
                    }
                    return true;
                }
                catch (Exception x)
                {
                    if (debugMode)
                        MessageBox.Show(x.Message);
                    if (debugExceptionsMode)
                        throw x;
                }
                return false;
            }

            /// <summary>
            /// Add new record in the database (SqlCommand).
            /// </summary>
            /// <param name="transactions">The array list reference to the container of transactions.</param>
            /// <param name="parameters">The array list reference to full of sqlparameters used in the transactions.</param>
            /// <returns>
            /// Function will not do any update to the database, just creates the transactions arraylist to
            /// include all sql commands that elements of the records added. 
            /// The function returns true if the function succeeds, if the insertion operation failed the function fails. And return both transactions and parameters ArrayLists to be used later.
            /// </returns>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // Builds the same INSERT as Add but executes nothing. The statement, its
                // replication commands and its audit inserts are appended to the caller's lists,
                // to be run later as one batch.
                try
                {
                    string insertQry;
                    string fields = "";
                    string values = "";

                    // Audit variables
                    ClsAudit_actions audit_action;
                    ClsAudit_logs audit_log;
                    ArrayList logs = new ArrayList();

                    // The column selection and audit rules match Add exactly: changed columns
                    // only, and auditing only when the global, table and column flags are all
                    // true.
                    if (bri_br_id_changed)
                    {
                        fields += "bri_br_id,";
                        values += "N'" + bri_br_id.ToString() + "',";
                        // Call audit function when changed
                        if (bri_br_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_branch_items)
                                {
                                    if (audit_bri_br_id)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        // The audit action lookup still runs against the database
                                        // immediately, even though the insert itself is only
                                        // queued.
                                        audit_action.GetRecord("act_table_name='branch_items' AND act_column_name='bri_br_id'", out audit_action);
                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = bri_br_id.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        logs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    // Same handling for bri_item_id as in Add.
                    if (bri_item_id_changed)
                    {
                        fields += "bri_item_id,";
                        values += "N'" + bri_item_id.ToString() + "',";
                        // Call audit function when changed
                        if (bri_item_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_branch_items)
                                {
                                    if (audit_bri_item_id)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='branch_items' AND act_column_name='bri_item_id'", out audit_action);
                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = bri_item_id.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        logs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    // Same handling for bri_item_count as in Add.
                    if (bri_item_count_changed)
                    {
                        fields += "bri_item_count,";
                        values += "N'" + bri_item_count.ToString() + "',";
                        // Call audit function when changed
                        if (bri_item_count_changed)
                        {
                            if (audit)
                            {
                                if (audit_branch_items)
                                {
                                    if (audit_bri_item_count)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='branch_items' AND act_column_name='bri_item_count'", out audit_action);
                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = bri_item_count.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        logs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    // Nothing is appended to either list when no column changed, so the two lists
                    // stay aligned.
                    if (fields == "")
                        return true; //nothing to change

                    // Trims the trailing commas exactly as Add does.
                    fields = fields.Substring(0, fields.Length - 1);
                    values = values.Substring(0, values.Length - 1);
                    insertQry = "INSERT INTO [branch_items] (" + fields + ") VALUES (" + values + ")";

                    ArrayList parms = new ArrayList();

                    // transactions and parameters are parallel lists. Every command added gets a
                    // matching parameter list at the same index, here an empty one.
                    transactions.Add(insertQry);
                    parameters.Add(parms);

                    // oldData and the change flags are updated as soon as the command is queued,
                    // before anything executes. If the caller's batch later fails, this object
                    // already treats the row as stored.
                    oldData.bri_br_id = bri_br_id;
                    oldData.bri_item_id = bri_item_id;
                    oldData.bri_item_count = bri_item_count;
                    ResetChangesFlags();

                    // Replication commands are appended right after the INSERT, so the batch order
                    // is the insert, then its replication, then the audit rows.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (parms.Count == 0)
                                ReplicateSqlCommands(insertQry, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(insertQry, parms, ref transactions, ref parameters);

                    // Each audit row appends its own INSERT through its AddSqlCommands, carrying
                    // df_bri_br_id as its record id like Add does.
                    foreach (ClsAudit_logs log in logs)
                    {
                        Application.DoEvents(); // Long time to finish cycle time, let the application process events not to seem frozen.
                        log.log_rec_id = df_bri_br_id;
                        log.AddSqlCommands(ref transactions, ref parameters);
                    }
                    return true;
                }
                catch (Exception x)
                {
                    if (debugMode)
                        MessageBox.Show(x.Message);
                    if (debugExceptionsMode)
                        throw x;
                }
                return false;
            }

            /// <summary>
            /// Deletes the current record from the database, using record Primary Key.
            /// </summary>
            /// <returns>
            /// Returns true if the deletion was successful.
            /// </returns>
            public bool Delete()
            {
                // Audit var
                ClsAudit_actions audit_action;
                // Delete audits every column the flags enable, whether or not it changed, because
                // the whole row is removed.
                ClsAudit_logs audit_log;
                long log_rec_id = 0;
                ArrayList logs = new ArrayList();

                // Prepare required data for logging
                log_rec_id = bri_br_id;
                // The audit action lookups run before the try block, so an exception raised by one
                // of them is not caught by this method.
                if (audit)
                {
                    if (audit_branch_items)
                    {
                        if (audit_bri_br_id)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='branch_items' AND act_column_name='bri_br_id'", out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            // Delete entries record an empty new value. The record id is the
                            // current bri_br_id, not df_bri_br_id as in Add.
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = log_rec_id;
                            logs.Add(audit_log);
                        }
                    }
                }
                // Same three-flag check, now for bri_item_id.
                if (audit)
                {
                    if (audit_branch_items)
                    {
                        if (audit_bri_item_id)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='branch_items' AND act_column_name='bri_item_id'", out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = log_rec_id;
                            logs.Add(audit_log);
                        }
                    }
                }
                // Same three-flag check for the count column. When all flags are on, one Delete
                // log row is collected per column.
                if (audit)
                {
                    if (audit_branch_items)
                    {
                        if (audit_bri_item_count)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='branch_items' AND act_column_name='bri_item_count'", out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = log_rec_id;
                            logs.Add(audit_log);
                        }
                    }
                }
                // The row is matched on the current bri_br_id and bri_item_id, not on oldData or
                // the df fields. The Substring trims the final " AND ", so 3 and 7 give "DELETE
                // FROM [branch_items] WHERE bri_br_id='3' AND bri_item_id='7'".
                string delQuery = "DELETE FROM [branch_items] WHERE bri_br_id='" + bri_br_id.ToString() + "' AND bri_item_id='" + bri_item_id.ToString() + "' AND ";
                delQuery = delQuery.Substring(0, delQuery.Length - 5);
                try
                {

                    // A false result from the engine becomes an exception, which skips replication
                    // and auditing.
                    if (!sqlEngine.NonQueryCommand(delQuery))
                        throw new Exception("Error in Delete function");

                    // Only the change flags are reset. The field values and oldData still hold the
                    // deleted row's data.
                    ResetChangesFlags();

                    // Both replicationActive checks must pass before the same DELETE text is sent
                    // for replication.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            Replicate(delQuery);

                    // Audit rows already carry their record id, so they are written as they are,
                    // after the delete has succeeded.
                    foreach (ClsAudit_logs log in logs)
                    {
                        Application.DoEvents(); // Long time to finish cycle time, let the application process events not to seem frozen.
                        log.Add();
                    }
                    return true;
                }
                catch (Exception x)
                {
                    if (debugMode)
                        MessageBox.Show(x.Message);
                    if (debugExceptionsMode)
                        throw x;
                }
                return false;
            }
            /// <summary>
            /// sqlCommand version, does not execute commands.
            /// Deletes the current record from the database, using record Primary Key and creates the required sql statements to
            /// be used for managed transactions.
            /// </summary>
            /// <returns>
            /// Returns true including transactions and parameters ArrayLists (used for sqlCommands transactions).
            /// </returns>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // Audit var
                ClsAudit_actions audit_action;
                // Builds the same audit entries and DELETE as Delete but only queues them, leaving
                // execution to the caller.
                ClsAudit_logs audit_log;
                long log_rec_id = 0;
                ArrayList logs = new ArrayList();

                // Prepare required data for logging
                log_rec_id = bri_br_id;
                // Audit action lookups still query the database immediately, outside the try
                // block.
                if (audit)
                {
                    if (audit_branch_items)
                    {
                        if (audit_bri_br_id)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='branch_items' AND act_column_name='bri_br_id'", out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = log_rec_id;
                            logs.Add(audit_log);
                        }
                    }
                }
                // Same collection of Delete audit entries for bri_item_id as in Delete.
                if (audit)
                {
                    if (audit_branch_items)
                    {
                        if (audit_bri_item_id)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='branch_items' AND act_column_name='bri_item_id'", out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = log_rec_id;
                            logs.Add(audit_log);
                        }
                    }
                }
                // Same collection of Delete audit entries for bri_item_count as in Delete.
                if (audit)
                {
                    if (audit_branch_items)
                    {
                        if (audit_bri_item_count)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='branch_items' AND act_column_name='bri_item_count'", out audit_action);
                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_action.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = log_rec_id;
                            logs.Add(audit_log);
                        }
                    }
                }
                // Same key-based DELETE text as in Delete, built from the current key fields.
                string delQuery = "DELETE FROM [branch_items] WHERE bri_br_id='" + bri_br_id.ToString() + "' AND bri_item_id='" + bri_item_id.ToString() + "' AND ";
                delQuery = delQuery.Substring(0, delQuery.Length - 5);
                try
                {
                    // The DELETE is paired with an empty parameter list so the transactions and
                    // parameters indexes stay aligned.
                    transactions.Add(delQuery);
                    parameters.Add(new ArrayList());

                    // Replication commands follow the DELETE in the batch, and the audit inserts
                    // come after them.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            ReplicateSqlCommands(delQuery, ref transactions, ref parameters);

                    // Unlike Delete, this loop does not call Application.DoEvents. Change flags
                    // are not reset here, since nothing has executed yet.
                    foreach (ClsAudit_logs log in logs)
                        log.AddSqlCommands(ref transactions, ref parameters);
                    return true;
                }
                catch (Exception x)
                {
                    if (debugMode)
                        MessageBox.Show(x.Message);
                    if (debugExceptionsMode)
                        throw x;
                }
                return false;
            }
        }
    }
}
