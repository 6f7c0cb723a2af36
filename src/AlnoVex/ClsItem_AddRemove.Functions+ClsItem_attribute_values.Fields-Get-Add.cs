/*
 * Reads and writes rows of the SQL Server tables item_AddRemove and Item_attribute_values, turning
 * each row into an object with one typed property per column. The readers all follow the same
 * pattern: DBNull becomes 0, DateTime.MinValue or null, each value is copied into oldData, and
 * ResetChangesFlags runs so a freshly loaded object counts as unchanged. Property setters on
 * ClsItem_attribute_values mark each assigned column as changed, and Add inserts only those
 * columns, then writes any queued audit logs and clears the flags. Exceptions are caught and
 * either shown in a message box or rethrown, depending on debugMode and debugExceptionsMode;
 * otherwise the method returns false.
 */
using GenericDBEngine;
namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsItem_AddRemove
        {
            /// <summary>
            /// Static readers for item_AddRemove. Each returns true when the query ran and false
            /// when it failed or threw, and the rows come back through the out parameter.
            /// </summary>
            public static class Functions
            {

                /// <summary>
                /// Loads the first row that matches condition. The out value is null both when no
                /// row matches (return true) and after an error (return false), so callers must
                /// check the out value as well as the return value.
                /// </summary>
                public static bool GetRecord(string condition, out ClsItem_AddRemove item_AddRemove)
                {
                    // Pre-filled so the out parameter is assigned on every path, including an
                    // exception before the first Read.
                    item_AddRemove = new ClsItem_AddRemove();
                    string queryString = "SELECT * FROM [item_AddRemove]";
                    // condition is spliced in verbatim as a full SQL predicate, for example
                    // "iar_emp=12" gives "SELECT * FROM [item_AddRemove] WHERE iar_emp=12"; any
                    // ORDER BY the caller appends decides which row comes first.
                    queryString = queryString + " WHERE " + condition;
                    SqlEngine sqlEngine;
                    System.Data.SqlClient.SqlDataReader dr;
                    try
                    {
                        // This method opens its own engine on connectionString, while GetRecords
                        // and GetAll use the sqlEngine member from the enclosing class.
                        sqlEngine = new SqlEngine(connectionString);
                        // A false return from ReadData is turned into an exception so that it goes
                        // through the same catch handling as any other failure.
                        if (!sqlEngine.ReadData(queryString, out dr)) throw (new System.Exception("Error in Get function"));

                        // Only one row is read, so if several rows match, the ones after the first
                        // are ignored.
                        if (dr.Read())
                        {
                            // Each value is converted from its string form, so Convert parses it
                            // under the current culture, and a value outside the target range (for
                            // example an iar_amount beyond Int32) throws and the method returns
                            // false.
                            if (!System.Convert.IsDBNull(dr["iar_id"]))
                                item_AddRemove.iar_id = System.Convert.ToInt64(dr["iar_id"].ToString());
                            else
                                item_AddRemove.iar_id = 0;
                            // Mirroring each loaded value into oldData keeps a copy of the value
                            // as it was in the database, separate from later edits to the public
                            // field.
                            item_AddRemove.oldData.iar_id = item_AddRemove.iar_id;
                            // A NULL date becomes DateTime.MinValue rather than a nullable, so
                            // callers cannot tell a NULL from that value.
                            if (!System.Convert.IsDBNull(dr["iar_date"]))
                                item_AddRemove.iar_date = System.Convert.ToDateTime(dr["iar_date"].ToString());
                            else
                                item_AddRemove.iar_date = new System.DateTime();
                            item_AddRemove.oldData.iar_date = item_AddRemove.iar_date;
                            if (!System.Convert.IsDBNull(dr["iar_amount"]))
                                item_AddRemove.iar_amount = System.Convert.ToInt32(dr["iar_amount"].ToString());
                            else
                                item_AddRemove.iar_amount = 0;
                            item_AddRemove.oldData.iar_amount = item_AddRemove.iar_amount;
                            if (!System.Convert.IsDBNull(dr["iar_cost"]))
                                item_AddRemove.iar_cost = System.Convert.ToDouble(dr["iar_cost"].ToString());
                            else
                                item_AddRemove.iar_cost = 0;
                            item_AddRemove.oldData.iar_cost = item_AddRemove.iar_cost;
                            if (!System.Convert.IsDBNull(dr["iar_emp"]))
                                item_AddRemove.iar_emp = System.Convert.ToInt64(dr["iar_emp"].ToString());
                            else
                                item_AddRemove.iar_emp = 0;
                            item_AddRemove.oldData.iar_emp = item_AddRemove.iar_emp;
                            if (!System.Convert.IsDBNull(dr["iar_branch"]))
                                item_AddRemove.iar_branch = System.Convert.ToInt64(dr["iar_branch"].ToString());
                            else
                                item_AddRemove.iar_branch = 0;
                            item_AddRemove.oldData.iar_branch = item_AddRemove.iar_branch;
                            if (!System.Convert.IsDBNull(dr["iar_adjustOnly"]))
                                item_AddRemove.iar_adjustOnly = System.Convert.ToInt32(dr["iar_adjustOnly"].ToString());
                            else
                                item_AddRemove.iar_adjustOnly = 0;
                            item_AddRemove.oldData.iar_adjustOnly = item_AddRemove.iar_adjustOnly;
                            // A NULL note stays null, unlike the numeric columns, which fall back
                            // to 0.
                            if (!System.Convert.IsDBNull(dr["iar_note"]))
                                item_AddRemove.iar_note = System.Convert.ToString(dr["iar_note"].ToString());
                            else
                                item_AddRemove.iar_note = null;
                            item_AddRemove.oldData.iar_note = item_AddRemove.iar_note;
                            // Run after all the assignments so the loaded record starts with no
                            // pending changes.
                            item_AddRemove.ResetChangesFlags();
                        }
                        else
                            item_AddRemove = null;

                        // The reader is closed only on the success path; if an exception is thrown
                        // after ReadData, control jumps to the catch without reaching this line.
                        dr.Close();

                        return true;
                    }
                    catch (System.Exception ex)
                    {
                        // The debug switches decide how a failure surfaces: a message box, a
                        // rethrow, both, or just a false return.
                        if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                        if (debugExceptionsMode) throw ex;
                    }

                    // Reached only after a caught exception, so the out value is never a
                    // half-filled object.
                    item_AddRemove = null;
                    return false;
                }

                /// <summary>
                /// Collects every matching row into an ArrayList of ClsItem_AddRemove objects,
                /// mapped the same way as GetRecord; with no match the list is empty and the method
                /// still returns true.
                /// </summary>
                public static bool GetRecords(string condition, out System.Collections.ArrayList item_AddRemoveRecords)
                {
                    // The list is created before the query so the out parameter is a list on every
                    // path; after a failure it may hold the rows read before the error.
                    item_AddRemoveRecords = new System.Collections.ArrayList();
                    ClsItem_AddRemove temp_item_AddRemove;
                    string queryString = "SELECT * FROM [item_AddRemove]";
                    queryString = queryString + " WHERE " + condition;
                    System.Data.SqlClient.SqlDataReader dr;
                    try
                    {
                        // Uses the shared sqlEngine rather than opening a new one, unlike
                        // GetRecord.
                        if (!sqlEngine.ReadData(queryString, out dr)) throw (new System.Exception("Error in Get function"));

                        while (dr.Read())
                        {
                            // A new object for each row, so list entries never share state.
                            temp_item_AddRemove = new ClsItem_AddRemove();
                            if (!System.Convert.IsDBNull(dr["iar_id"]))
                                temp_item_AddRemove.iar_id = System.Convert.ToInt64(dr["iar_id"].ToString());
                            else
                                temp_item_AddRemove.iar_id = 0;
                            temp_item_AddRemove.oldData.iar_id = temp_item_AddRemove.iar_id;
                            if (!System.Convert.IsDBNull(dr["iar_date"]))
                                temp_item_AddRemove.iar_date = System.Convert.ToDateTime(dr["iar_date"].ToString());
                            else
                                temp_item_AddRemove.iar_date = new System.DateTime();
                            temp_item_AddRemove.oldData.iar_date = temp_item_AddRemove.iar_date;
                            if (!System.Convert.IsDBNull(dr["iar_amount"]))
                                temp_item_AddRemove.iar_amount = System.Convert.ToInt32(dr["iar_amount"].ToString());
                            else
                                temp_item_AddRemove.iar_amount = 0;
                            temp_item_AddRemove.oldData.iar_amount = temp_item_AddRemove.iar_amount;
                            if (!System.Convert.IsDBNull(dr["iar_cost"]))
                                temp_item_AddRemove.iar_cost = System.Convert.ToDouble(dr["iar_cost"].ToString());
                            else
                                temp_item_AddRemove.iar_cost = 0;
                            temp_item_AddRemove.oldData.iar_cost = temp_item_AddRemove.iar_cost;
                            if (!System.Convert.IsDBNull(dr["iar_emp"]))
                                temp_item_AddRemove.iar_emp = System.Convert.ToInt64(dr["iar_emp"].ToString());
                            else
                                temp_item_AddRemove.iar_emp = 0;
                            temp_item_AddRemove.oldData.iar_emp = temp_item_AddRemove.iar_emp;
                            if (!System.Convert.IsDBNull(dr["iar_branch"]))
                                temp_item_AddRemove.iar_branch = System.Convert.ToInt64(dr["iar_branch"].ToString());
                            else
                                temp_item_AddRemove.iar_branch = 0;
                            temp_item_AddRemove.oldData.iar_branch = temp_item_AddRemove.iar_branch;
                            if (!System.Convert.IsDBNull(dr["iar_adjustOnly"]))
                                temp_item_AddRemove.iar_adjustOnly = System.Convert.ToInt32(dr["iar_adjustOnly"].ToString());
                            else
                                temp_item_AddRemove.iar_adjustOnly = 0;
                            temp_item_AddRemove.oldData.iar_adjustOnly = temp_item_AddRemove.iar_adjustOnly;
                            if (!System.Convert.IsDBNull(dr["iar_note"]))
                                temp_item_AddRemove.iar_note = System.Convert.ToString(dr["iar_note"].ToString());
                            else
                                temp_item_AddRemove.iar_note = null;
                            temp_item_AddRemove.oldData.iar_note = temp_item_AddRemove.iar_note;
                            // Each element is reset so every returned record starts with no
                            // pending changes.
                            temp_item_AddRemove.ResetChangesFlags();

                            item_AddRemoveRecords.Add(temp_item_AddRemove);
                        }

                        dr.Close();

                        return true;
                    }
                    catch (System.Exception ex)
                    {
                        if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                        if (debugExceptionsMode) throw ex;
                    }

                    return false;
                }

                /// <summary>
                /// Same row mapping as GetRecords, but without a WHERE clause, so the whole
                /// item_AddRemove table is read into memory.
                /// </summary>
                public static bool GetAll(out System.Collections.ArrayList item_AddRemoveRecords)
                {
                    item_AddRemoveRecords = new System.Collections.ArrayList();
                    ClsItem_AddRemove temp_item_AddRemove;
                    string queryString = "SELECT * FROM [item_AddRemove]";
                    System.Data.SqlClient.SqlDataReader dr;
                    try
                    {
                        if (!sqlEngine.ReadData(queryString, out dr)) throw (new System.Exception("Error in Get function"));

                        while (dr.Read())
                        {
                            temp_item_AddRemove = new ClsItem_AddRemove();
                            if (!System.Convert.IsDBNull(dr["iar_id"]))
                                temp_item_AddRemove.iar_id = System.Convert.ToInt64(dr["iar_id"].ToString());
                            else
                                temp_item_AddRemove.iar_id = 0;
                            temp_item_AddRemove.oldData.iar_id = temp_item_AddRemove.iar_id;
                            if (!System.Convert.IsDBNull(dr["iar_date"]))
                                temp_item_AddRemove.iar_date = System.Convert.ToDateTime(dr["iar_date"].ToString());
                            else
                                temp_item_AddRemove.iar_date = new System.DateTime();
                            temp_item_AddRemove.oldData.iar_date = temp_item_AddRemove.iar_date;
                            if (!System.Convert.IsDBNull(dr["iar_amount"]))
                                temp_item_AddRemove.iar_amount = System.Convert.ToInt32(dr["iar_amount"].ToString());
                            else
                                temp_item_AddRemove.iar_amount = 0;
                            temp_item_AddRemove.oldData.iar_amount = temp_item_AddRemove.iar_amount;
                            if (!System.Convert.IsDBNull(dr["iar_cost"]))
                                temp_item_AddRemove.iar_cost = System.Convert.ToDouble(dr["iar_cost"].ToString());
                            else
                                temp_item_AddRemove.iar_cost = 0;
                            temp_item_AddRemove.oldData.iar_cost = temp_item_AddRemove.iar_cost;
                            if (!System.Convert.IsDBNull(dr["iar_emp"]))
                                temp_item_AddRemove.iar_emp = System.Convert.ToInt64(dr["iar_emp"].ToString());
                            else
                                temp_item_AddRemove.iar_emp = 0;
                            temp_item_AddRemove.oldData.iar_emp = temp_item_AddRemove.iar_emp;
                            if (!System.Convert.IsDBNull(dr["iar_branch"]))
                                temp_item_AddRemove.iar_branch = System.Convert.ToInt64(dr["iar_branch"].ToString());
                            else
                                temp_item_AddRemove.iar_branch = 0;
                            temp_item_AddRemove.oldData.iar_branch = temp_item_AddRemove.iar_branch;
                            if (!System.Convert.IsDBNull(dr["iar_adjustOnly"]))
                                temp_item_AddRemove.iar_adjustOnly = System.Convert.ToInt32(dr["iar_adjustOnly"].ToString());
                            else
                                temp_item_AddRemove.iar_adjustOnly = 0;
                            temp_item_AddRemove.oldData.iar_adjustOnly = temp_item_AddRemove.iar_adjustOnly;
                            if (!System.Convert.IsDBNull(dr["iar_note"]))
                                temp_item_AddRemove.iar_note = System.Convert.ToString(dr["iar_note"].ToString());
                            else
                                temp_item_AddRemove.iar_note = null;
                            temp_item_AddRemove.oldData.iar_note = temp_item_AddRemove.iar_note;
                            temp_item_AddRemove.ResetChangesFlags();

                            item_AddRemoveRecords.Add(temp_item_AddRemove);
                        }

                        dr.Close();

                        if (item_AddRemoveRecords.Count == 0)
                            temp_item_AddRemove = null;

                        return true;
                    }
                    catch (System.Exception ex)
                    {
                        // Same error policy as the other readers: the caller gets false unless
                        // debugExceptionsMode rethrows.
                        if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                        if (debugExceptionsMode) throw ex;
                    }

                    return false;
                }
            }//Functions
        }
        public partial class ClsItem_attribute_values
        {
            /// <summary>
            /// Backing fields for the two columns. Code in this file reads them directly where the
            /// property getter would give the same value.
            /// </summary>
            private long df_iav_item_id;
            private long df_iav_av_id;
            /// <summary>
            /// Set by the property setters and cleared by ResetChangesFlags; Add inserts only the
            /// columns whose flag is true.
            /// </summary>
            private bool iav_item_id_changed = false;
            private bool iav_av_id_changed = false;
            /// <summary>
            /// Column-level audit switches. They start false and nothing here sets them, so a
            /// column is audited only if code elsewhere turns its switch on.
            /// </summary>
            private bool audit_iav_item_id = false;
            private bool audit_iav_av_id = false;
            /// <summary>
            /// SQL strings passed one by one to sqlEngine.DataExists by DependanciesExist; each
            /// entry must be a string, or the foreach cast throws and the method returns false.
            /// </summary>
            public System.Collections.ArrayList relationshipChecks = new System.Collections.ArrayList();

            /// <summary>
            /// Holds a second copy of the column values; the setters, the readers and Add all write
            /// to it.
            /// </summary>
            private OldData oldData = new OldData();

            /// <summary>
            /// Default query for the whole table. It can be replaced through BasicQueryString.
            /// </summary>
            private string basicQueryString = "SELECT * FROM [Item_attribute_values]";

            public ClsItem_attribute_values()
            {
            }

            /// <summary>
            /// The setters run here, so both change flags end up true and a following Add inserts
            /// both columns.
            /// </summary>
            public ClsItem_attribute_values
                (
                    long iav_item_id
                    , long iav_av_id
                )
            {
                this.iav_item_id = iav_item_id;
                this.iav_av_id = iav_av_id;
            }

            /// <summary>
            /// Reports through dependancyExists whether any relationship check finds rows, stopping
            /// at the first one that does. The return value only says whether the checks could run:
            /// false means a DataExists call failed or threw.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                // Starts as true, so with an empty relationshipChecks list the method returns true
                // with dependancyExists still true.
                dependancyExists = true;
                try
                {
                    foreach (string relationshipCheck in relationshipChecks)
                    {
                        // A failed check ends the loop at once with false, and dependancyExists
                        // keeps whatever that call left in it.
                        if (!sqlEngine.DataExists(relationshipCheck, out dependancyExists))
                            return false;

                        // The first hit is enough; the remaining checks are not run.
                        if (dependancyExists)
                            return true;
                    }

                    // Reached only when every check ran and none found rows, so dependancyExists
                    // is false here unless the list was empty.
                    return true;
                }
                catch (System.Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }

                return false;
            }

            /// <summary>
            /// Returns the table name rather than any field values.
            /// </summary>
            public override string ToString()
            {
                return "Item_attribute_values";
            }

            /// <summary>
            /// Exposes basicQueryString for reading or replacing. The query methods below build
            /// their own SQL and do not read it.
            /// </summary>
            public string BasicQueryString
            {
                get { return basicQueryString; }
                set { basicQueryString = value; }
            }

            /// <summary>
            /// Key column of the row. Assigning it, even to the same value, marks it changed for
            /// Add.
            /// </summary>
            public long iav_item_id
            {
                get { return df_iav_item_id; }
                set
                {
                    df_iav_item_id = value;
                    // The setter also copies the new value into oldData, so after any assignment
                    // oldData matches the current value.
                    oldData.iav_item_id = value;
                    iav_item_id_changed = true;
                }
            }

            public long iav_av_id
            {
                get { return df_iav_av_id; }
                set
                {
                    df_iav_av_id = value;
                    oldData.iav_av_id = value;
                    iav_av_id_changed = true;
                }
            }

            /// <summary>
            /// Clears only the change flags; field values and oldData are left as they are.
            /// </summary>
            public void ResetChangesFlags()
            {
                iav_item_id_changed = false;
                iav_av_id_changed = false;
            }

            /// <summary>
            /// Maps the next row of a reader the caller already opened. It advances the reader by
            /// one row and leaves it open; closing it is the caller's job, as GetFirst and GetLast
            /// do.
            /// </summary>
            public bool GetRecord(System.Data.SqlClient.SqlDataReader dr, out ClsItem_attribute_values Item_attribute_values)
            {
                Item_attribute_values = new ClsItem_attribute_values();
                try
                {
                    // When the reader has no more rows, the out value is null and the method still
                    // returns true.
                    if (dr.Read())
                    {
                        if (!System.Convert.IsDBNull(dr["iav_item_id"]))
                            Item_attribute_values.iav_item_id = System.Convert.ToInt64(dr["iav_item_id"].ToString());
                        else
                            Item_attribute_values.iav_item_id = 0;
                        Item_attribute_values.oldData.iav_item_id = Item_attribute_values.iav_item_id;
                        if (!System.Convert.IsDBNull(dr["iav_av_id"]))
                            Item_attribute_values.iav_av_id = System.Convert.ToInt64(dr["iav_av_id"].ToString());
                        else
                            Item_attribute_values.iav_av_id = 0;
                        Item_attribute_values.oldData.iav_av_id = Item_attribute_values.iav_av_id;

                        // The flags are reset after the setters run, so the returned object has no
                        // pending changes.
                        Item_attribute_values.ResetChangesFlags();
                    }
                    else
                        Item_attribute_values = null;
                    return true;
                }
                catch (System.Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }

                Item_attribute_values = null;
                return false;
            }
            /// <summary>
            /// Instance version of the condition lookup. It opens its own SqlEngine on
            /// connectionString and returns the first matching row, or null with true when nothing
            /// matches. GetNext and GetPrevious rely on it.
            /// </summary>
            public bool GetRecord(string condition, out ClsItem_attribute_values Item_attribute_values)
            {
                string queryString = "SELECT * FROM [Item_attribute_values]";
                // Everything after WHERE comes from the caller, so ORDER BY clauses travel inside
                // condition; GetNext passes "iav_av_id>'5' ORDER BY iav_av_id", for example.
                queryString = queryString + " WHERE " + condition;

                Item_attribute_values = new ClsItem_attribute_values();
                SqlEngine sqlEngine;
                System.Data.SqlClient.SqlDataReader dr;
                try
                {
                    sqlEngine = new SqlEngine(connectionString);
                    if (!sqlEngine.ReadData(queryString, out dr)) throw (new System.Exception("Error in Get function"));

                    if (dr.Read())
                    {
                        if (!System.Convert.IsDBNull(dr["iav_item_id"]))
                            Item_attribute_values.iav_item_id = System.Convert.ToInt64(dr["iav_item_id"].ToString());
                        else
                            Item_attribute_values.iav_item_id = 0;
                        Item_attribute_values.oldData.iav_item_id = Item_attribute_values.iav_item_id;
                        if (!System.Convert.IsDBNull(dr["iav_av_id"]))
                            Item_attribute_values.iav_av_id = System.Convert.ToInt64(dr["iav_av_id"].ToString());
                        else
                            Item_attribute_values.iav_av_id = 0;
                        Item_attribute_values.oldData.iav_av_id = Item_attribute_values.iav_av_id;

                        Item_attribute_values.ResetChangesFlags();
                    }
                    else
                        Item_attribute_values = null;

                    // As in the static readers, the reader is closed only when no exception
                    // occurred.
                    dr.Close();

                    return true;
                }
                catch (System.Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }

                Item_attribute_values = null;
                return false;
            }

            /// <summary>
            /// Reloads this instance from the row whose keys match df_iav_item_id and df_iav_av_id.
            /// Unlike the out overloads, a missing row is treated as an error and the method
            /// returns false.
            /// </summary>
            public bool GetRecord()
            {
                try
                {
                    // Each key adds "col='value' AND ", and the trailing 5 characters are cut off
                    // below; with keys 7 and 3 this gives " WHERE iav_item_id='7' AND
                    // iav_av_id='3'".
                    string condition = " WHERE ";
                    condition = condition + "iav_item_id='" + df_iav_item_id.ToString() + "' AND ";
                    condition = condition + "iav_av_id='" + df_iav_av_id.ToString() + "' AND ";

                    // Removes the final " AND " (5 characters, including both spaces) so the WHERE
                    // clause ends on the last comparison.
                    condition = condition.Substring(0, condition.Length - 5);
                    string queryString = "SELECT * FROM [Item_attribute_values]" + condition;

                    // The inner try handles query errors; when debugExceptionsMode rethrows, the
                    // exception lands in the outer catch, which applies the same message-box and
                    // rethrow rules.
                    try
                    {
                        SqlEngine sqlEngine = new SqlEngine(connectionString);
                        System.Data.SqlClient.SqlDataReader dr;
                        if (!sqlEngine.ReadData(queryString, out dr)) throw (new System.Exception("Error in Get function"));

                        if (dr.Read())
                        {
                            // Assigning through the setters marks both columns changed, which is
                            // why ResetChangesFlags must run after these lines.
                            if (!System.Convert.IsDBNull(dr["iav_item_id"]))
                                iav_item_id = System.Convert.ToInt64(dr["iav_item_id"].ToString());
                            else
                                iav_item_id = 0;
                            oldData.iav_item_id = iav_item_id;
                            if (!System.Convert.IsDBNull(dr["iav_av_id"]))
                                iav_av_id = System.Convert.ToInt64(dr["iav_av_id"].ToString());
                            else
                                iav_av_id = 0;
                            oldData.iav_av_id = iav_av_id;

                            ResetChangesFlags();
                        }
                        else
                        {
                            // The reader is closed before throwing, since the close after the if
                            // block is skipped on this path.
                            dr.Close();
                            throw (new System.Exception("Record not found"));
                        }

                        dr.Close();

                        return true;
                    }
                    catch (System.Exception ex)
                    {
                        if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                        if (debugExceptionsMode) throw ex;
                    }
                    // Reached after the inner catch swallowed an error, including "Record not
                    // found".
                    return false;
                }
                catch (System.Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }

                return false;
            }

            /// <summary>
            /// Looks up the row keyed by this instance's current keys and returns it as a new
            /// object, leaving this instance untouched. The out value is null when nothing matches,
            /// even though it was pre-built from the keys.
            /// </summary>
            public bool GetRecord(out ClsItem_attribute_values Item_attribute_values)
            {
                string condition = " WHERE ";
                condition = condition + "iav_item_id='" + df_iav_item_id.ToString() + "' AND ";
                condition = condition + "iav_av_id='" + df_iav_av_id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                // Built with the keyed constructor, so its flags start true; they are cleared only
                // if a row is read.
                Item_attribute_values = new ClsItem_attribute_values(df_iav_item_id, df_iav_av_id);
                string queryString = "SELECT * FROM [Item_attribute_values]" + condition;

                SqlEngine sqlEngine;
                System.Data.SqlClient.SqlDataReader dr;
                try
                {
                    sqlEngine = new SqlEngine(connectionString);
                    if (!sqlEngine.ReadData(queryString, out dr)) throw (new System.Exception("Error in Get function"));

                    if (dr.Read())
                    {
                        if (!System.Convert.IsDBNull(dr["iav_item_id"]))
                            Item_attribute_values.iav_item_id = System.Convert.ToInt64(dr["iav_item_id"].ToString());
                        else
                            Item_attribute_values.iav_item_id = 0;
                        Item_attribute_values.oldData.iav_item_id = Item_attribute_values.iav_item_id;
                        if (!System.Convert.IsDBNull(dr["iav_av_id"]))
                            Item_attribute_values.iav_av_id = System.Convert.ToInt64(dr["iav_av_id"].ToString());
                        else
                            Item_attribute_values.iav_av_id = 0;
                        Item_attribute_values.oldData.iav_av_id = Item_attribute_values.iav_av_id;

                        Item_attribute_values.ResetChangesFlags();
                    }
                    else
                        Item_attribute_values = null;

                    dr.Close();

                    return true;
                }
                catch (System.Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }

                Item_attribute_values = null;
                return false;
            }

            /// <summary>
            /// Instance counterpart of the static GetRecords: every row that matches condition
            /// becomes a new ClsItem_attribute_values in the list, using the shared sqlEngine.
            /// </summary>
            public bool GetRecords(string condition, out System.Collections.ArrayList Item_attribute_valuesRecords)
            {
                Item_attribute_valuesRecords = new System.Collections.ArrayList();
                ClsItem_attribute_values temp_Item_attribute_values;
                string queryString = "SELECT * FROM [Item_attribute_values]";
                queryString = queryString + " WHERE " + condition;
                System.Data.SqlClient.SqlDataReader dr;
                try
                {
                    // Runs on the shared sqlEngine, so it depends on that engine being set up by
                    // the enclosing class.
                    if (!sqlEngine.ReadData(queryString, out dr)) throw (new System.Exception("Error in Get function"));

                    while (dr.Read())
                    {
                        temp_Item_attribute_values = new ClsItem_attribute_values();
                        if (!System.Convert.IsDBNull(dr["iav_item_id"]))
                            temp_Item_attribute_values.iav_item_id = System.Convert.ToInt64(dr["iav_item_id"].ToString());
                        else
                            temp_Item_attribute_values.iav_item_id = 0;
                        temp_Item_attribute_values.oldData.iav_item_id = temp_Item_attribute_values.iav_item_id;
                        if (!System.Convert.IsDBNull(dr["iav_av_id"]))
                            temp_Item_attribute_values.iav_av_id = System.Convert.ToInt64(dr["iav_av_id"].ToString());
                        else
                            temp_Item_attribute_values.iav_av_id = 0;
                        temp_Item_attribute_values.oldData.iav_av_id = temp_Item_attribute_values.iav_av_id;
                        temp_Item_attribute_values.ResetChangesFlags();

                        Item_attribute_valuesRecords.Add(temp_Item_attribute_values);
                    }

                    dr.Close();

                    return true;
                }
                catch (System.Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }

                return false;
            }

            /// <summary>
            /// Reads the entire Item_attribute_values table into the list; an empty table gives an
            /// empty list and true.
            /// </summary>
            public bool GetAll(out System.Collections.ArrayList Item_attribute_valuesRecords)
            {
                Item_attribute_valuesRecords = new System.Collections.ArrayList();
                ClsItem_attribute_values temp_Item_attribute_values;
                string queryString = "SELECT * FROM [Item_attribute_values]";
                System.Data.SqlClient.SqlDataReader dr;
                try
                {
                    if (!sqlEngine.ReadData(queryString, out dr)) throw (new System.Exception("Error in Get function"));

                    while (dr.Read())
                    {
                        temp_Item_attribute_values = new ClsItem_attribute_values();
                        if (!System.Convert.IsDBNull(dr["iav_item_id"]))
                            temp_Item_attribute_values.iav_item_id = System.Convert.ToInt64(dr["iav_item_id"].ToString());
                        else
                            temp_Item_attribute_values.iav_item_id = 0;
                        temp_Item_attribute_values.oldData.iav_item_id = temp_Item_attribute_values.iav_item_id;
                        if (!System.Convert.IsDBNull(dr["iav_av_id"]))
                            temp_Item_attribute_values.iav_av_id = System.Convert.ToInt64(dr["iav_av_id"].ToString());
                        else
                            temp_Item_attribute_values.iav_av_id = 0;
                        temp_Item_attribute_values.oldData.iav_av_id = temp_Item_attribute_values.iav_av_id;
                        temp_Item_attribute_values.ResetChangesFlags();

                        Item_attribute_valuesRecords.Add(temp_Item_attribute_values);
                    }

                    dr.Close();

                    if (Item_attribute_valuesRecords.Count == 0)
                        temp_Item_attribute_values = null;

                    return true;
                }
                catch (System.Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }

                return false;
            }

            /// <summary>
            /// Finds the first row whose colName is greater than cmpValue, in ascending order of
            /// colName. For colName "iav_av_id" and cmpValue "5" the query ends "WHERE
            /// iav_av_id&gt;'5' ORDER BY iav_av_id". cmpValue is quoted, so SQL Server converts it
            /// to the column's type when comparing.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, out ClsItem_attribute_values nextRecord)
            {
                return GetRecord(colName + ">'" + cmpValue + "' ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Same as GetNext, with sqlCondition ANDed after the comparison; sqlCondition must be
            /// a valid predicate on its own, because it is spliced in unchanged.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsItem_attribute_values nextRecord)
            {
                return GetRecord(colName + ">'" + cmpValue + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Mirror of GetNext: strictly smaller values, sorted descending, so the first row read
            /// is the nearest smaller one.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, out ClsItem_attribute_values prevRecord)
            {
                return GetRecord(colName + "<'" + cmpValue + "' ORDER BY " + colName + " DESC", out prevRecord);
            }

            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsItem_attribute_values prevRecord)
            {
                return GetRecord(colName + "<'" + cmpValue + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Returns the row with the smallest colName value, or null with true when the table is
            /// empty.
            /// </summary>
            public bool GetFirst(string colName, out ClsItem_attribute_values firstRecord)
            {
                firstRecord = null;
                System.Data.SqlClient.SqlDataReader dr;
                // A ReadData failure returns false directly, without the catch handling the other
                // readers use.
                if (!sqlEngine.ReadData("SELECT * FROM [Item_attribute_values] ORDER BY " + colName, out dr)) return false;

                // A mapping failure throws instead of returning false, and in that case the reader
                // is not closed here.
                if (!GetRecord(dr, out firstRecord)) throw (new System.Exception("Error in Get function"));

                // GetRecord(dr, …) leaves the reader open, so it is closed here after the single
                // row has been taken.
                dr.Close();

                return true;
            }

            public bool GetFirst(string colName, string sqlCondition, out ClsItem_attribute_values firstRecord)
            {
                firstRecord = null;
                System.Data.SqlClient.SqlDataReader dr;
                if (!sqlEngine.ReadData("SELECT * FROM [Item_attribute_values] WHERE " + sqlCondition + " ORDER BY " + colName, out dr)) return false;

                if (!GetRecord(dr, out firstRecord)) throw (new System.Exception("Error in Get function"));

                dr.Close();

                return true;
            }

            /// <summary>
            /// Same as GetFirst, but with descending order, so the first row read holds the largest
            /// colName value.
            /// </summary>
            public bool GetLast(string colName, out ClsItem_attribute_values lastRecord)
            {
                lastRecord = null;
                System.Data.SqlClient.SqlDataReader dr;
                if (!sqlEngine.ReadData("SELECT * FROM [Item_attribute_values] ORDER BY " + colName + " DESC", out dr)) return false;

                if (!GetRecord(dr, out lastRecord)) throw (new System.Exception("Error in Get function"));

                dr.Close();

                return true;
            }

            public bool GetLast(string colName, string sqlCondition, out ClsItem_attribute_values lastRecord)
            {
                lastRecord = null;
                System.Data.SqlClient.SqlDataReader dr;
                if (!sqlEngine.ReadData("SELECT * FROM [Item_attribute_values] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr)) return false;

                if (!GetRecord(dr, out lastRecord)) throw (new System.Exception("Error in Get function"));

                dr.Close();

                return true;
            }


            /// <summary>
            /// Inserts a row made of only the columns whose change flags are set, queues an audit
            /// log for each audited column, replicates the statement when replication is active,
            /// then writes the logs. It returns true when there was nothing to insert or the insert
            /// succeeded, and false after a caught error.
            /// </summary>
            public bool Add()
            {
                string queryString;
                string colsValue = "";
                string orgCols = "";

                ClsAudit_actions audit_action;
                ClsAudit_logs audit_log;
                System.Collections.ArrayList logs = new System.Collections.ArrayList();

                System.Collections.ArrayList parameters = new System.Collections.ArrayList();

                try
                {
                    if (iav_item_id_changed)
                    {
                        orgCols += "iav_item_id,";
                        // Each column adds an N-prefixed quoted literal; with both flags set and
                        // keys 7 and 3, the statement becomes "INSERT INTO [Item_attribute_values]
                        // (iav_item_id,iav_av_id) VALUES (N'7',N'3')".
                        colsValue = colsValue + "N'" + iav_item_id.ToString() + "',";
                        if (iav_item_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_Item_attribute_values)
                                {
                                    if (audit_iav_item_id)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        // Looks up the audit action registered for this table and
                                        // column. If that lookup returns null, reading act_key on
                                        // the next line throws, and the whole Add returns false
                                        // before anything is inserted.
                                        audit_action.GetRecord("act_table_name='Item_attribute_values' AND act_column_name='iav_item_id'", out audit_action);
                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = iav_item_id.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        // Logs are only collected here; they are written after the
                                        // insert succeeds, so a failed insert leaves no audit
                                        // entries.
                                        logs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    if (iav_av_id_changed)
                    {
                        orgCols += "iav_av_id,";
                        colsValue = colsValue + "N'" + iav_av_id.ToString() + "',";
                        if (iav_av_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_Item_attribute_values)
                                {
                                    if (audit_iav_av_id)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='Item_attribute_values' AND act_column_name='iav_av_id'", out audit_action);
                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_action.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = iav_av_id.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;
                                        logs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }

                    // With no changed columns there is nothing to insert, and this counts as
                    // success; a freshly loaded, unedited record hits this path.
                    if (orgCols == "")
                        return true;

                    // Drops the trailing comma that each column appended to both lists.
                    orgCols = orgCols.Substring(0, orgCols.Length - 1);
                    colsValue = colsValue.Substring(0, colsValue.Length - 1);
                    queryString = "INSERT INTO [Item_attribute_values] (" + orgCols + ") VALUES (" + colsValue + ")";

                    if (parameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(queryString)) throw (new System.Exception("Error in Add function, can not execute sql statement"));
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(queryString, parameters)) throw (new System.Exception("Error in Add function, can not execute sql statement"));
                    }

                    // Once the insert has succeeded, oldData is synced and the flags are cleared,
                    // so calling Add again without new assignments inserts nothing.
                    oldData.iav_item_id = iav_item_id;
                    oldData.iav_av_id = iav_av_id;
                    ResetChangesFlags();

                    // Replication happens only after the local insert has succeeded, and it sends
                    // the exact same SQL text.
                    if (replicationActive)
                        if (ClsValdaren_db1.replicationActive)
                            if (parameters.Count == 0)
                                ClsValdaren_db1.Replicate(queryString);
                            else
                                ClsValdaren_db1.Replicate(queryString, parameters);

                    foreach (ClsAudit_logs log in logs)
                    {
                        // Lets pending Windows Forms messages be processed before each log write.
                        System.Windows.Forms.Application.DoEvents();
                        // Each log is tied to the row by iav_item_id alone; iav_av_id is not
                        // recorded as the record id.
                        log.log_rec_id = df_iav_item_id;
                        log.Add();
                    }

                    return true;
                }
                catch (System.Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }

                // Reached only after an exception was caught and not rethrown; the insert may or
                // may not have run, depending on where the error occurred.
                return false;
            }
        }
    }
}
