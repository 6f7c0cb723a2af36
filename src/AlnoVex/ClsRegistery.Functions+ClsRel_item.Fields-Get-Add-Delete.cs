/*
 * Loads rows of the Registery table into ClsRegistery objects and reads, pages through, inserts
 * and deletes rows of the rel_item table through ClsRel_item. Every loader copies each column into
 * a property, mirrors the value into oldData and then calls ResetChangesFlags, so a freshly loaded
 * object reports no pending changes. The rel_id and itemid setters raise per-field changed flags,
 * and Add and AddSqlCommands write only the flagged columns. Errors are caught in each method: a
 * MessageBox appears when debugMode is set, the exception is rethrown when debugExceptionsMode is
 * set, and otherwise the method returns false. The shared audit and replication flags decide
 * whether audit log records are queued and whether the written SQL is replicated.
 */
using System;
using System.Collections;
using System.Data ;
using System.Data.SqlClient ;
using GenericDBEngine;

using System.Windows.Forms;

namespace AlnoVex
{

    public static partial class ClsValdaren_db1
    {

        public partial class ClsRegistery
        {
            #region StaticMethods
            /// <summary>
            /// Static readers for the Registery table; each builds ClsRegistery objects column by
            /// column and leaves them with oldData equal to the loaded values and no change flags
            /// set.
            /// </summary>
            public static class Functions
            {
                /// <summary>
                /// Returns true with Registery set to the first matching row, true with Registery
                /// null when nothing matches, and false with Registery null when an exception was
                /// caught and not rethrown.
                /// </summary>
                public static bool GetRecord(string condition, out ClsRegistery Registery)
                {
                    // The out parameter must be assigned before any return, so an empty object is
                    // created here and replaced with null on the no-row and failure paths.
                    Registery = new ClsRegistery();

                    string sqlString;

                    sqlString = "SELECT * FROM [Registery]";
                    // The condition is appended as raw SQL after WHERE, so it must be a complete
                    // predicate; for example "Table_Name='rel_item'" gives SELECT * FROM
                    // [Registery] WHERE Table_Name='rel_item'.
                    sqlString += " WHERE " + condition;

                    try
                    {
                        // A new SqlEngine is built from connectionString for this call rather than
                        // using the shared sqlEngine that GetRecords and GetAll use.
                        SqlEngine sEngine = new SqlEngine(connectionString);
                        SqlDataReader dr;

                        // A false result from ReadData is turned into an exception so that it goes
                        // through the same catch block as every other failure.
                        if (!sEngine.ReadData(sqlString, out dr)) throw new Exception("Error in Get function");

                        // return values
                        if (dr.Read())
                        {

                            // A database NULL becomes a null property value here, unlike the
                            // rel_item loaders below, which turn NULL into 0.
                            if (!Convert.IsDBNull(dr["Table_Name"]))
                            {
                                Registery.Table_Name = Convert.ToString((dr["Table_Name"]).ToString());
                            }
                            else
                                Registery.Table_Name = null;
                            // Copying each loaded value into oldData keeps it equal to the current
                            // value, giving later code a record of what the row held when read.
                            Registery.oldData.Table_Name = Registery.Table_Name;

                            if (!Convert.IsDBNull(dr["Current_PK"]))
                            {
                                Registery.Current_PK = Convert.ToString((dr["Current_PK"]).ToString());
                            }
                            else
                                Registery.Current_PK = null;
                            Registery.oldData.Current_PK = Registery.Current_PK;

                            if (!Convert.IsDBNull(dr["Current_End"]))
                            {
                                // The value is converted through its string form, so a column text
                                // such as "42" becomes 42, while text that does not parse as a
                                // 64-bit integer throws and ends in the catch block.
                                Registery.Current_End = Convert.ToInt64((dr["Current_End"]).ToString());
                            }
                            else
                                Registery.Current_End = null;
                            Registery.oldData.Current_End = Registery.Current_End;

                            if (!Convert.IsDBNull(dr["Next_End"]))
                            {
                                Registery.Next_End = Convert.ToInt64((dr["Next_End"]).ToString());
                            }
                            else
                                Registery.Next_End = null;
                            Registery.oldData.Next_End = Registery.Next_End;

                            if (!Convert.IsDBNull(dr["Next_Start"]))
                            {
                                Registery.Next_Start = Convert.ToInt64((dr["Next_Start"]).ToString());
                            }
                            else
                                Registery.Next_Start = null;
                            Registery.oldData.Next_Start = Registery.Next_Start;
                            // Assigning the properties above may have set change flags; clearing
                            // them makes the loaded object look unchanged.
                            Registery.ResetChangesFlags();
                        }
                        else
                            Registery = null;
                        // Only the first row is consumed; any further matching rows are ignored
                        // before the reader is closed.
                        dr.Close();
                        // A true result with a null Registery means the query ran but found no
                        // row.
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Every failure path ends here: a MessageBox when debugMode is on, a
                        // rethrow when debugExceptionsMode is on, otherwise a false return.
                        if (debugMode)
                            MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw ex;
                    }

                    // Reached only when the exception was not rethrown, so the caller sees false
                    // and a null record.
                    Registery = null;
                    return false;

                }


                /// <summary>
                /// Fills RegisteryRecords with one ClsRegistery per row that matches the raw WHERE
                /// condition, in reader order.
                /// </summary>
                public static bool GetRecords(string condition, out ArrayList RegisteryRecords)
                {
                    // The list is created before the query, so on failure the caller still
                    // receives a list, possibly holding the rows read before the exception.
                    RegisteryRecords = new ArrayList();
                    ClsRegistery tmpClsRegistery;
                    SqlDataReader dr;

                    string sqlString;

                    sqlString = "SELECT * FROM [Registery]";
                    sqlString += " WHERE " + condition;

                    try
                    {
                        // This reader comes from the shared sqlEngine rather than a per-call
                        // engine.
                        if (!sqlEngine.ReadData(sqlString, out dr)) throw new Exception("Error in Get function");

                        // return values
                        while (dr.Read())
                        {
                            // A fresh object per row keeps the entries in the list independent of
                            // each other.
                            tmpClsRegistery = new ClsRegistery();

                            if (!Convert.IsDBNull(dr["Table_Name"]))
                            {
                                tmpClsRegistery.Table_Name = Convert.ToString((dr["Table_Name"]).ToString());
                            }
                            else
                                tmpClsRegistery.Table_Name = null;

                            tmpClsRegistery.oldData.Table_Name = tmpClsRegistery.Table_Name;

                            if (!Convert.IsDBNull(dr["Current_PK"]))
                            {
                                tmpClsRegistery.Current_PK = Convert.ToString((dr["Current_PK"]).ToString());
                            }
                            else
                                tmpClsRegistery.Current_PK = null;

                            tmpClsRegistery.oldData.Current_PK = tmpClsRegistery.Current_PK;

                            if (!Convert.IsDBNull(dr["Current_End"]))
                            {
                                tmpClsRegistery.Current_End = Convert.ToInt64((dr["Current_End"]).ToString());
                            }
                            else
                                tmpClsRegistery.Current_End = null;

                            tmpClsRegistery.oldData.Current_End = tmpClsRegistery.Current_End;

                            if (!Convert.IsDBNull(dr["Next_End"]))
                            {
                                tmpClsRegistery.Next_End = Convert.ToInt64((dr["Next_End"]).ToString());
                            }
                            else
                                tmpClsRegistery.Next_End = null;

                            tmpClsRegistery.oldData.Next_End = tmpClsRegistery.Next_End;

                            if (!Convert.IsDBNull(dr["Next_Start"]))
                            {
                                tmpClsRegistery.Next_Start = Convert.ToInt64((dr["Next_Start"]).ToString());
                            }
                            else
                                tmpClsRegistery.Next_Start = null;

                            tmpClsRegistery.oldData.Next_Start = tmpClsRegistery.Next_Start;
                            tmpClsRegistery.ResetChangesFlags();
                            // The object is added only after its oldData is filled and its flags
                            // are cleared, so each list entry looks freshly loaded.
                            RegisteryRecords.Add(tmpClsRegistery);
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

                    // On failure the list keeps whatever rows were added before the exception.
                    return false;

                }


                /// <summary>
                /// Same row mapping as GetRecords but without a WHERE clause, so every Registery
                /// row is loaded; an empty table gives true with an empty list.
                /// </summary>
                public static bool GetAll(out ArrayList RegisteryRecords)
                {
                    RegisteryRecords = new ArrayList();
                    ClsRegistery tmpClsRegistery;
                    SqlDataReader dr;

                    string sqlString;

                    sqlString = "SELECT * FROM [Registery]";

                    try
                    {
                        // A false ReadData result is turned into an exception so the debug
                        // handling below applies.
                        if (!sqlEngine.ReadData(sqlString, out dr)) throw new Exception("Error in Get function");

                        // return values
                        while (dr.Read())
                        {
                            tmpClsRegistery = new ClsRegistery();

                            if (!Convert.IsDBNull(dr["Table_Name"]))
                            {
                                tmpClsRegistery.Table_Name = Convert.ToString((dr["Table_Name"]).ToString());
                            }
                            else
                                tmpClsRegistery.Table_Name = null;

                            tmpClsRegistery.oldData.Table_Name = tmpClsRegistery.Table_Name;

                            if (!Convert.IsDBNull(dr["Current_PK"]))
                            {
                                tmpClsRegistery.Current_PK = Convert.ToString((dr["Current_PK"]).ToString());
                            }
                            else
                                tmpClsRegistery.Current_PK = null;

                            tmpClsRegistery.oldData.Current_PK = tmpClsRegistery.Current_PK;

                            if (!Convert.IsDBNull(dr["Current_End"]))
                            {
                                tmpClsRegistery.Current_End = Convert.ToInt64((dr["Current_End"]).ToString());
                            }
                            else
                                tmpClsRegistery.Current_End = null;

                            tmpClsRegistery.oldData.Current_End = tmpClsRegistery.Current_End;

                            if (!Convert.IsDBNull(dr["Next_End"]))
                            {
                                tmpClsRegistery.Next_End = Convert.ToInt64((dr["Next_End"]).ToString());
                            }
                            else
                                tmpClsRegistery.Next_End = null;

                            tmpClsRegistery.oldData.Next_End = tmpClsRegistery.Next_End;

                            if (!Convert.IsDBNull(dr["Next_Start"]))
                            {
                                tmpClsRegistery.Next_Start = Convert.ToInt64((dr["Next_Start"]).ToString());
                            }
                            else
                                tmpClsRegistery.Next_Start = null;

                            tmpClsRegistery.oldData.Next_Start = tmpClsRegistery.Next_Start;
                            tmpClsRegistery.ResetChangesFlags();
                            RegisteryRecords.Add(tmpClsRegistery);
                        }
                        dr.Close();

                        if (RegisteryRecords.Count == 0)
                            tmpClsRegistery = null;

                        // True means the query ran; the caller tells an empty table from a filled
                        // one by the list's Count.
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
            }
            #endregion
        }

        public partial class ClsRel_item
        {
            #region IDs, variables, and other stuff
            /// <summary>
            /// Initial text of BasicQueryString; the methods below write their own SELECT
            /// statements.
            /// </summary>
            private string basicQueryString = "SELECT * FROM [rel_item]";

            /// <summary>
            /// Holds SQL strings that DependanciesExist runs one by one; each entry is cast to
            /// string by the foreach, so any other element type throws inside that method's try
            /// block.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();
            /// <summary>
            /// Backing value for rel_id; the WHERE clauses of GetRecord() and GetRecord(out) and
            /// the log_rec_id of Add's audit logs read it directly rather than through the
            /// property.
            /// </summary>
            private long df_rel_id;
            /// <summary>
            /// Set by the rel_id setter and cleared by ResetChangesFlags; Add and AddSqlCommands
            /// include the rel_id column only while it is true.
            /// </summary>
            private bool rel_id_changed = false;
            /// <summary>
            /// One of the three conditions, with audit and audit_rel_item, that must all be true
            /// before an audit log is queued for rel_id.
            /// </summary>
            private bool audit_rel_id = false;

            private long df_itemid;
            /// <summary>
            /// Same role as rel_id_changed, for the itemid column.
            /// </summary>
            private bool itemid_changed = false;
            private bool audit_itemid = false;

            /// <summary>
            /// Snapshot of the key values; both setters and every loader write into it, so it
            /// tracks the current values of this object.
            /// </summary>
            private OldData oldData = new OldData();
            #endregion

            #region constructors
            /// <summary>
            /// Leaves both change flags false, so calling Add on an object built here without
            /// assigning anything inserts nothing and returns true.
            /// </summary>
            public ClsRel_item()
            {
            }

            /// <summary>
            /// Assigns through the property setters, which sets both change flags, so Add on such
            /// an object inserts both columns.
            /// </summary>
            public ClsRel_item(long rel_id, long itemid)
            {
                this.rel_id = rel_id;
                this.itemid = itemid;
            }
            #endregion

            #region methods
            /// <summary>
            /// Runs each relationshipChecks query in order and stops at the first one that finds
            /// data; the return value reports whether the checks ran, and dependancyExists reports
            /// what they found.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                // Starts true, so an empty relationshipChecks list returns true with
                // dependancyExists still true.
                dependancyExists = true;
                try
                {
                    foreach (string sqlString in relationshipChecks)
                    {
                        // A false result from DataExists ends the loop with false, leaving
                        // dependancyExists as DataExists set it.
                        if (!sqlEngine.DataExists(sqlString, out dependancyExists))
                            return false;
                        // The first query that finds rows ends the search, so later checks are not
                        // run.
                        if (dependancyExists)
                            return true;
                    }
                    // Reached when no check found data; dependancyExists then holds the false from
                    // the last check.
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
            /// Returns the table name "rel_item" rather than any field values.
            /// </summary>
            public override string ToString()
            {
                return "rel_item";
            }
            #endregion

            #region Properties

            /// <summary>
            /// Plain get and set over basicQueryString; the query methods below do not read it.
            /// </summary>
            public string BasicQueryString
            {
                get { return basicQueryString; }
                set { basicQueryString = value; }
            }
            /// <summary>
            /// Reading returns df_rel_id; writing also overwrites oldData.rel_id and marks the
            /// field changed for the next Add.
            /// </summary>
            public long rel_id
            {
                get
                {
                    return df_rel_id;
                }
                set
                {
                    df_rel_id = value;
                    // Because the setter updates oldData too, oldData.rel_id always matches the
                    // value most recently assigned through this property.
                    oldData.rel_id = value;
                    // This flag is what makes Add include rel_id; loaders clear it again through
                    // ResetChangesFlags.
                    rel_id_changed = true;
                }
            }

            public long itemid
            {
                get
                {
                    return df_itemid;
                }
                set
                {
                    df_itemid = value;
                    oldData.itemid = value;
                    itemid_changed = true;
                }
            }

            #endregion
            /// <summary>
            /// this function resets only flags in the class that descripe if the value was
            /// manually changed by the program using the class
            /// </summary>
            public void ResetChangesFlags()
            {
                // Only the flags are cleared; current values and oldData are left as they are.
                rel_id_changed = false;
                itemid_changed = false;
            }

            /// <summary>
            /// Reads the next row of a reader that the caller has already opened and positioned;
            /// the reader is not closed here, so GetFirst and GetLast close it after this returns.
            /// </summary>
            public bool GetRecord(SqlDataReader dr, out ClsRel_item rel_item)
            {
                // A new object is filled rather than this one; it becomes null when the reader has
                // no further row.
                rel_item = new ClsRel_item();
                try
                {

                    // return values
                    if (dr.Read())
                    {

                        // A database NULL becomes 0 for both keys, so a loaded 0 cannot be told
                        // apart from NULL.
                        if (!Convert.IsDBNull(dr["rel_id"]))
                        {
                            rel_item.rel_id = Convert.ToInt64((dr["rel_id"]).ToString());
                        }
                        else
                            rel_item.rel_id = 0;
                        // Assigning the property already wrote oldData.rel_id, so this line
                        // repeats the same value.
                        rel_item.oldData.rel_id = rel_item.rel_id;

                        if (!Convert.IsDBNull(dr["itemid"]))
                        {
                            rel_item.itemid = Convert.ToInt64((dr["itemid"]).ToString());
                        }
                        else
                            rel_item.itemid = 0;
                        rel_item.oldData.itemid = rel_item.itemid;
                        // Setting the properties above raised both change flags; clearing them
                        // keeps a loaded record from being re-inserted by Add unless it is
                        // changed.
                        rel_item.ResetChangesFlags();
                    }
                    else
                        rel_item = null;
                    // True with a null rel_item means the reader held no more rows.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }

                rel_item = null;
                return false;

            }

            /// <summary>
            /// Builds SELECT * FROM [rel_item] WHERE followed by the raw condition and loads only
            /// the first row; GetNext and GetPrevious build their conditions for this method,
            /// including an ORDER BY.
            /// </summary>
            public bool GetRecord(string condition, out ClsRel_item rel_item)
            {
                string sqlString;

                sqlString = "SELECT * FROM [rel_item]";
                // Text after WHERE is passed through unchanged, so an ORDER BY appended by a
                // caller becomes part of the statement.
                sqlString += " WHERE " + condition;

                rel_item = new ClsRel_item();

                try
                {
                    // A separate SqlEngine is created per call here instead of using the shared
                    // sqlEngine.
                    SqlEngine sEngine = new SqlEngine(connectionString);
                    SqlDataReader dr;

                    if (!sEngine.ReadData(sqlString, out dr)) throw new Exception("Error in Get function");

                    // return values
                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull(dr["rel_id"]))
                        {
                            rel_item.rel_id = Convert.ToInt64((dr["rel_id"]).ToString());
                        }
                        else
                            rel_item.rel_id = 0;
                        rel_item.oldData.rel_id = rel_item.rel_id;

                        if (!Convert.IsDBNull(dr["itemid"]))
                        {
                            rel_item.itemid = Convert.ToInt64((dr["itemid"]).ToString());
                        }
                        else
                            rel_item.itemid = 0;
                        rel_item.oldData.itemid = rel_item.itemid;
                        rel_item.ResetChangesFlags();
                    }
                    else
                        rel_item = null;
                    // The reader is closed whether or not a row was found.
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

                rel_item = null;
                return false;

            }

            /// <summary>
            /// Reloads this instance from the row whose keys equal its current rel_id and itemid,
            /// and returns false when no such row exists.
            /// </summary>
            public bool GetRecord()
            {
                try
                {
                    // The string begins with WHERE so it can be appended directly after the table
                    // name.
                    string condition = " WHERE ";

                    condition += "rel_id='" + df_rel_id.ToString() + "' AND ";
                    condition += "itemid='" + df_itemid.ToString() + "' AND ";
                    // Removing the last five characters strips the trailing " AND "; with rel_id 5
                    // and itemid 7 this leaves " WHERE rel_id='5' AND itemid='7'".
                    condition = condition.Substring(0, condition.Length - 5);


                    string sqlString = "SELECT * FROM [rel_item]" + condition;

                    try
                    {
                        SqlEngine sEngine = new SqlEngine(connectionString);
                        SqlDataReader dr;

                        if (!sEngine.ReadData(sqlString, out dr)) throw new Exception("Error in Get function");

                        // return values
                        if (dr.Read())
                        {

                            if (!Convert.IsDBNull(dr["rel_id"]))
                            {
                                // Writing through the properties updates this object's own fields,
                                // oldData and change flags; the flags are cleared again a few
                                // lines below.
                                rel_id = Convert.ToInt64((dr["rel_id"]).ToString());
                            }
                            else
                                rel_id = 0;

                            oldData.rel_id = rel_id;

                            if (!Convert.IsDBNull(dr["itemid"]))
                            {
                                itemid = Convert.ToInt64((dr["itemid"]).ToString());
                            }
                            else
                                itemid = 0;

                            oldData.itemid = itemid;
                            // After a reload the object is marked as unchanged.
                            ResetChangesFlags();
                        }
                        else
                        {
                            // The reader is closed before throwing so the not-found path does not
                            // leave it open; the exception is caught below and ends with a false
                            // return unless rethrown.
                            dr.Close();
                            throw new Exception("Record not found");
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
                    // Reached when the inner catch did not rethrow.
                    return false;
                }
                catch (Exception ex)
                {
                    // With debugExceptionsMode set, an exception rethrown by the inner handler is
                    // caught here and handled by the same debug rules again.
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }

                return false;

            }

            /// <summary>
            /// Looks up the row matching this object's current keys and returns it as a new object,
            /// leaving this instance untouched.
            /// </summary>
            public bool GetRecord(out ClsRel_item rel_item)
            {

                string condition = " WHERE ";

                condition += "rel_id='" + df_rel_id.ToString() + "' AND ";
                condition += "itemid='" + df_itemid.ToString() + "' AND ";
                // Same trailing-AND trim as in GetRecord(): for keys 5 and 7 the text becomes "
                // WHERE rel_id='5' AND itemid='7'".
                condition = condition.Substring(0, condition.Length - 5);

                // The result starts with this object's keys and is overwritten from the row when
                // one is found, or replaced with null when none is.
                rel_item = new ClsRel_item(df_rel_id, df_itemid);

                string sqlString = "SELECT * FROM [rel_item]" + condition;

                try
                {
                    SqlEngine sEngine = new SqlEngine(connectionString);
                    SqlDataReader dr;

                    if (!sEngine.ReadData(sqlString, out dr)) throw new Exception("Error in Get function");

                    // return values
                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull(dr["rel_id"]))
                        {
                            rel_item.rel_id = Convert.ToInt64((dr["rel_id"]).ToString());
                        }
                        else
                            rel_item.rel_id = 0;
                        rel_item.oldData.rel_id = rel_item.rel_id;

                        if (!Convert.IsDBNull(dr["itemid"]))
                        {
                            rel_item.itemid = Convert.ToInt64((dr["itemid"]).ToString());
                        }
                        else
                            rel_item.itemid = 0;
                        rel_item.oldData.itemid = rel_item.itemid;
                        rel_item.ResetChangesFlags();
                    }
                    else
                        rel_item = null;
                    // True with a null result means no row with these keys exists.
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

                rel_item = null;
                return false;

            }

            /// <summary>
            /// Returns one ClsRel_item per row matching the raw WHERE condition, each with cleared
            /// flags and oldData equal to its loaded values.
            /// </summary>
            public bool GetRecords(string condition, out ArrayList rel_itemRecords)
            {
                rel_itemRecords = new ArrayList();
                ClsRel_item tmpClsrel_item;
                SqlDataReader dr;

                string sqlString;

                sqlString = "SELECT * FROM [rel_item]";
                sqlString += " WHERE " + condition;

                try
                {
                    // This uses the shared sqlEngine rather than a per-call engine.
                    if (!sqlEngine.ReadData(sqlString, out dr)) throw new Exception("Error in Get function");

                    // return values
                    while (dr.Read())
                    {
                        tmpClsrel_item = new ClsRel_item();

                        if (!Convert.IsDBNull(dr["rel_id"]))
                        {
                            tmpClsrel_item.rel_id = Convert.ToInt64((dr["rel_id"]).ToString());
                        }
                        else
                            tmpClsrel_item.rel_id = 0;
                        tmpClsrel_item.oldData.rel_id = tmpClsrel_item.rel_id;

                        if (!Convert.IsDBNull(dr["itemid"]))
                        {
                            tmpClsrel_item.itemid = Convert.ToInt64((dr["itemid"]).ToString());
                        }
                        else
                            tmpClsrel_item.itemid = 0;
                        tmpClsrel_item.oldData.itemid = tmpClsrel_item.itemid;
                        tmpClsrel_item.ResetChangesFlags();
                        // Each object is listed only after its flags are cleared, so the entries
                        // can be changed and added individually.
                        rel_itemRecords.Add(tmpClsrel_item);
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
            /// Loads every rel_item row with no filter; an empty table yields true with an empty
            /// list.
            /// </summary>
            public bool GetAll(out ArrayList rel_itemRecords)
            {
                rel_itemRecords = new ArrayList();
                ClsRel_item tmpClsrel_item;
                SqlDataReader dr;

                string sqlString;

                sqlString = "SELECT * FROM [rel_item]";

                try
                {
                    if (!sqlEngine.ReadData(sqlString, out dr)) throw new Exception("Error in Get function");

                    // return values
                    while (dr.Read())
                    {
                        tmpClsrel_item = new ClsRel_item();

                        if (!Convert.IsDBNull(dr["rel_id"]))
                        {
                            tmpClsrel_item.rel_id = Convert.ToInt64((dr["rel_id"]).ToString());
                        }
                        else
                            tmpClsrel_item.rel_id = 0;
                        tmpClsrel_item.oldData.rel_id = tmpClsrel_item.rel_id;

                        if (!Convert.IsDBNull(dr["itemid"]))
                        {
                            tmpClsrel_item.itemid = Convert.ToInt64((dr["itemid"]).ToString());
                        }
                        else
                            tmpClsrel_item.itemid = 0;
                        tmpClsrel_item.oldData.itemid = tmpClsrel_item.itemid;
                        tmpClsrel_item.ResetChangesFlags();
                        rel_itemRecords.Add(tmpClsrel_item);
                    }
                    dr.Close();

                    if (rel_itemRecords.Count == 0)
                        tmpClsrel_item = null;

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
            /// Loads the row with the smallest colName value above cmpValue by sorting ascending
            /// and letting GetRecord take the first row.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, out ClsRel_item nextRecord)
            {
                // Single quotes in cmpValue are doubled and a null becomes an empty string, so
                // colName "itemid" with "7" gives itemid>'7' ORDER BY itemid; colName itself is
                // inserted as given.
                return (GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord));
            }

            /// <summary>
            /// Same as the two-argument GetNext, with sqlCondition added by AND before the ORDER BY
            /// to narrow the candidates.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsRel_item nextRecord)
            {
                return (GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord));
            }

            /// <summary>
            /// Mirror of GetNext: sorting descending makes the first row returned the largest
            /// colName value below cmpValue.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, out ClsRel_item prevRecord)
            {
                // With colName "itemid" and cmpValue "7" the condition becomes itemid<'7' ORDER BY
                // itemid DESC.
                return (GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord));
            }

            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsRel_item prevRecord)
            {
                return (GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord));
            }

            /// <summary>
            /// Sorts the whole table by colName and returns the first row; an empty table gives
            /// true with firstRecord null.
            /// </summary>
            public bool GetFirst(string colName, out ClsRel_item firstRecord)
            {
                firstRecord = null;

                // A ReadData failure returns false directly, without the MessageBox or rethrow
                // handling used elsewhere.
                if (!sqlEngine.ReadData("SELECT * FROM [rel_item]" + " ORDER BY " + colName, out SqlDataReader dr))
                    return false;
                else
                {
                    // A false result from the reader-based GetRecord becomes an exception that is
                    // not caught in this method, so it reaches the caller.
                    if (!GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");
                    dr.Close();
                    return true;
                }
            }

            /// <summary>
            /// Same as GetFirst but filtered by the raw sqlCondition before sorting.
            /// </summary>
            public bool GetFirst(string colName, string sqlCondition, out ClsRel_item firstRecord)
            {
                firstRecord = null;

                if (!sqlEngine.ReadData("SELECT * FROM [rel_item]" + " WHERE " + sqlCondition + " ORDER BY " + colName, out SqlDataReader dr))
                    return false;
                else
                {
                    if (!GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");
                    dr.Close();
                    return true;
                }
            }

            /// <summary>
            /// Sorting descending makes the first row read the one with the largest colName value.
            /// </summary>
            public bool GetLast(string colName, out ClsRel_item lastRecord)
            {
                lastRecord = null;

                if (!sqlEngine.ReadData("SELECT * FROM [rel_item]" + " ORDER BY " + colName + " DESC", out SqlDataReader dr))
                    return false;
                else
                {
                    if (!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
                    dr.Close();
                    return true;
                }
            }

            /// <summary>
            /// Filtered version of GetLast; sqlCondition is inserted after WHERE as given.
            /// </summary>
            public bool GetLast(string colName, string sqlCondition, out ClsRel_item lastRecord)
            {
                lastRecord = null;

                if (!sqlEngine.ReadData("SELECT * FROM [rel_item]" + " WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out SqlDataReader dr))
                    return false;
                else
                {
                    if (!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
                    dr.Close();
                    return true;
                }
            }

            /// <summary>
            /// Inserts a row holding only the columns whose change flags are set, then queues and
            /// saves audit logs and replicates the statement when both replication flags are on.
            /// </summary>
            public bool Add()
            {
                string sqlString;
                string fieldsString = "";
                string valuesString = "";

                //AUDIT ACTIONS
                ClsAudit_actions tmpActionsRecord;
                ClsAudit_logs tmpLogRecord;
                //array to hold the audit actions to be saved later
                ArrayList auditLogs = new ArrayList();


                ArrayList BLOB_parameters = new ArrayList();
                System.IO.MemoryStream BLOB_Stream = new System.IO.MemoryStream();

                try
                {
                    // A column enters the INSERT only after its setter has run since the last load
                    // or reset.
                    if (rel_id_changed)
                    {
                        fieldsString = fieldsString + "rel_id,";
                        // Each value is wrapped as N'...', so with rel_id 5 and itemid 7 both
                        // changed the lists become "rel_id,itemid," and "N'5',N'7',".
                        valuesString = valuesString + "N'" + rel_id.ToString() + "',";

                        if (rel_id_changed)
                        {
                            // Audit logging needs the global audit flag, the table-level
                            // audit_rel_item flag and the column-level audit_rel_id flag all set.
                            if (audit)
                            {
                                if (audit_rel_item)
                                {
                                    if (audit_rel_id)
                                    {
                                        tmpActionsRecord = new ClsAudit_actions();
                                        // Looks up the audit action row registered for table
                                        // rel_item and column rel_id; its act_key links the new
                                        // log entry to that action.
                                        tmpActionsRecord.GetRecord("act_table_name='rel_item' AND act_column_name='rel_id'", out tmpActionsRecord);

                                        tmpLogRecord = new ClsAudit_logs();
                                        // The log is built now but saved only after the INSERT
                                        // succeeds, so a failed insert leaves no audit entry.
                                        tmpLogRecord.log_act_key = tmpActionsRecord.act_key;
                                        tmpLogRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        tmpLogRecord.log_new_value = rel_id.ToString();
                                        tmpLogRecord.log_user_id = auditUserId;
                                        tmpLogRecord.log_time = DateTime.Now;
                                        auditLogs.Add(tmpLogRecord);
                                    }
                                }
                            }
                        }

                    }

                    if (itemid_changed)
                    {
                        fieldsString = fieldsString + "itemid,";
                        valuesString = valuesString + "N'" + itemid.ToString() + "',";

                        if (itemid_changed)
                        {
                            if (audit)
                            {
                                if (audit_rel_item)
                                {
                                    if (audit_itemid)
                                    {
                                        tmpActionsRecord = new ClsAudit_actions();
                                        tmpActionsRecord.GetRecord("act_table_name='rel_item' AND act_column_name='itemid'", out tmpActionsRecord);

                                        tmpLogRecord = new ClsAudit_logs();
                                        tmpLogRecord.log_act_key = tmpActionsRecord.act_key;
                                        tmpLogRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        tmpLogRecord.log_new_value = itemid.ToString();
                                        tmpLogRecord.log_user_id = auditUserId;
                                        tmpLogRecord.log_time = DateTime.Now;
                                        auditLogs.Add(tmpLogRecord);
                                    }
                                }
                            }
                        }

                    }
                    // With no changed column there is nothing to insert, and true is returned
                    // without any SQL being run.
                    if (fieldsString == "")
                        return true;

                    // Each list ends with a comma; dropping the last character gives
                    // "rel_id,itemid" and "N'5',N'7'".
                    fieldsString = fieldsString.Substring(0, fieldsString.Length - 1);
                    valuesString = valuesString.Substring(0, valuesString.Length - 1);


                    // For the example above this produces INSERT INTO [rel_item] (rel_id,itemid)
                    // VALUES (N'5',N'7').
                    sqlString = "INSERT INTO [rel_item]"
                              + " (" + fieldsString + ")"
                              + " VALUES " + "(" + valuesString + ")";
                    // The overload that takes parameters is chosen only when BLOB_parameters holds
                    // entries.
                    if (BLOB_parameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(sqlString))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(sqlString, BLOB_parameters))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }

                    // After a successful insert the snapshot and flags are brought in line, so a
                    // second Add without new changes inserts nothing.
                    oldData.rel_id = rel_id;
                    oldData.itemid = itemid;
                    ResetChangesFlags();
                    // Replication runs only when both the outer ClsValdaren_db1 flag and the
                    // unqualified replicationActive flag are true, and it uses the same SQL text
                    // that was just executed.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (BLOB_parameters.Count == 0)
                                Replicate(sqlString);
                            else
                                Replicate(sqlString, BLOB_parameters);

                    // Audit logs are written one by one after the insert, with
                    // Application.DoEvents letting pending window messages run before each save.
                    foreach (ClsAudit_logs auditLog in auditLogs)
                    {
                        //update the record id
                        Application.DoEvents();
                        // Every queued log records df_rel_id as its record id, including the log
                        // for itemid.
                        auditLog.log_rec_id = df_rel_id;
                        auditLog.Add();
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

                // Reached only when an exception was caught and not rethrown.
                return false;

            }

            /// <summary>
            /// Builds the same INSERT as Add but appends it to the caller's lists instead of
            /// running it, so the caller can execute it later together with other commands.
            /// </summary>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string sqlString;
                string fieldsString = "";
                string valuesString = "";

                //AUDIT ACTIONS
                ClsAudit_actions tmpActionsRecord;
                ClsAudit_logs tmpLogRecord;
                //array to hold the audit actions to be saved later
                ArrayList auditLogs = new ArrayList();


                ArrayList BLOB_parameters = new ArrayList();
                System.IO.MemoryStream BLOB_Stream = new System.IO.MemoryStream();

                try
                {
                    if (rel_id_changed)
                    {
                        fieldsString = fieldsString + "rel_id,";
                        valuesString = valuesString + "N'" + rel_id.ToString() + "',";

                        if (rel_id_changed)
                        {
                            if (audit)
                            {
                                if (audit_rel_item)
                                {
                                    if (audit_rel_id)
                                    {
                                        tmpActionsRecord = new ClsAudit_actions();
                                        tmpActionsRecord.GetRecord("act_table_name='rel_item' AND act_column_name='rel_id'", out tmpActionsRecord);

                                        tmpLogRecord = new ClsAudit_logs();
                                        tmpLogRecord.log_act_key = tmpActionsRecord.act_key;
                                        tmpLogRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        tmpLogRecord.log_new_value = rel_id.ToString();
                                        tmpLogRecord.log_user_id = auditUserId;
                                        tmpLogRecord.log_time = DateTime.Now;
                                        auditLogs.Add(tmpLogRecord);
                                    }
                                }
                            }
                        }

                    }

                    if (itemid_changed)
                    {
                        fieldsString = fieldsString + "itemid,";
                        valuesString = valuesString + "N'" + itemid.ToString() + "',";

                        if (itemid_changed)
                        {
                            if (audit)
                            {
                                if (audit_rel_item)
                                {
                                    if (audit_itemid)
                                    {
                                        tmpActionsRecord = new ClsAudit_actions();
                                        tmpActionsRecord.GetRecord("act_table_name='rel_item' AND act_column_name='itemid'", out tmpActionsRecord);

                                        tmpLogRecord = new ClsAudit_logs();
                                        tmpLogRecord.log_act_key = tmpActionsRecord.act_key;
                                        tmpLogRecord.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        tmpLogRecord.log_new_value = itemid.ToString();
                                        tmpLogRecord.log_user_id = auditUserId;
                                        tmpLogRecord.log_time = DateTime.Now;
                                        auditLogs.Add(tmpLogRecord);
                                    }
                                }
                            }
                        }

                    }
                    if (fieldsString == "")
                        return true;

                    fieldsString = fieldsString.Substring(0, fieldsString.Length - 1);
                    valuesString = valuesString.Substring(0, valuesString.Length - 1);


                    sqlString = "INSERT INTO [rel_item]"
                              + " (" + fieldsString + ")"
                              + " VALUES " + "(" + valuesString + ")";

                    // transactions and parameters grow together, one entry each per command, so
                    // index i of parameters belongs to index i of transactions.
                    transactions.Add(sqlString);
                    parameters.Add(BLOB_parameters);

                    // The object is marked as saved as soon as the command is queued, before the
                    // caller has run it.
                    oldData.rel_id = rel_id;
                    oldData.itemid = itemid;
                    ResetChangesFlags();
                    // Replication commands are appended after the INSERT, and the audit log
                    // commands after those.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (BLOB_parameters.Count == 0)
                                ReplicateSqlCommands(sqlString, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(sqlString, BLOB_parameters, ref transactions, ref parameters);

                    foreach (ClsAudit_logs auditLog in auditLogs)
                    {
                        //update the record id
                        Application.DoEvents();
                        auditLog.log_rec_id = df_rel_id;
                        // Each audit log adds its own commands to the same lists rather than
                        // writing immediately.
                        auditLog.AddSqlCommands(ref transactions, ref parameters);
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

            /// <summary>
            /// Deletes the row matching the current rel_id and itemid, then saves any queued audit
            /// logs and replicates the DELETE when both replication flags are on.
            /// </summary>
            public bool Delete()
            {
                //AUDIT ACTIONS
                ClsAudit_actions tmpActionsRecord;
                ClsAudit_logs tmpLogRecord;
                //array to hold the audit actions to be saved later
                long log_rec_id = 0;
                ArrayList auditLogs = new ArrayList();


                // The record id for the delete logs is captured before anything runs, from the
                // rel_id property.
                log_rec_id = rel_id;
                // The audit lookups here run before the try block, so an exception from them
                // reaches the caller without the debug handling below.
                if (audit)
                {
                    if (audit_rel_item)
                    {
                        if (audit_rel_id)
                        {
                            tmpActionsRecord = new ClsAudit_actions();
                            // Finds the audit action registered for the rel_id column so the
                            // Delete log can reference its act_key.
                            tmpActionsRecord.GetRecord("act_table_name='rel_item' AND act_column_name='rel_id'", out tmpActionsRecord);

                            tmpLogRecord = new ClsAudit_logs();
                            tmpLogRecord.log_act_key = tmpActionsRecord.act_key;
                            tmpLogRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            tmpLogRecord.log_user_id = auditUserId;
                            // A delete has no new value, so an empty string is recorded.
                            tmpLogRecord.log_new_value = "";
                            tmpLogRecord.log_time = DateTime.Now;
                            tmpLogRecord.log_rec_id = log_rec_id;
                            auditLogs.Add(tmpLogRecord);
                        }
                    }
                }
                // Same three-flag test as above, this time for the itemid column; both logs share
                // the record id taken from rel_id.
                if (audit)
                {
                    if (audit_rel_item)
                    {
                        if (audit_itemid)
                        {
                            tmpActionsRecord = new ClsAudit_actions();
                            tmpActionsRecord.GetRecord("act_table_name='rel_item' AND act_column_name='itemid'", out tmpActionsRecord);

                            tmpLogRecord = new ClsAudit_logs();
                            tmpLogRecord.log_act_key = tmpActionsRecord.act_key;
                            tmpLogRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            tmpLogRecord.log_user_id = auditUserId;
                            tmpLogRecord.log_new_value = "";
                            tmpLogRecord.log_time = DateTime.Now;
                            tmpLogRecord.log_rec_id = log_rec_id;
                            auditLogs.Add(tmpLogRecord);
                        }
                    }
                }
                // The WHERE clause matches on both keys, so only the row with this exact pair is
                // removed.
                string condition = " WHERE ";

                condition += "rel_id='" + rel_id.ToString() + "' AND ";
                condition += "itemid='" + itemid.ToString() + "' AND ";
                // Trimming the trailing " AND " gives, for keys 5 and 7, " WHERE rel_id='5' AND
                // itemid='7'".
                condition = condition.Substring(0, condition.Length - 5);


                string sqlString = "DELETE FROM [rel_item]" + condition;

                // Only the DELETE and what follows it are inside the try block; the audit setup
                // above is not.
                try
                {
                    // A false result from NonQueryCommand becomes an exception, which skips
                    // replication and the audit writes.
                    if (!sqlEngine.NonQueryCommand(sqlString)) throw new Exception("Error in Delete function");
                    // Only the flags are cleared; the field values and oldData still hold the
                    // deleted row's keys.
                    ResetChangesFlags();
                    // The same DELETE text is replicated only when both replication flags are
                    // true.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            Replicate(sqlString);

                    // Delete logs are saved only after the DELETE succeeded, with pending window
                    // messages processed before each save.
                    foreach (ClsAudit_logs auditLog in auditLogs)
                    {
                        Application.DoEvents();
                        auditLog.Add();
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

                // Reached when the DELETE or a later step failed and the exception was not
                // rethrown.
                return false;

            }
        }
    }
}
