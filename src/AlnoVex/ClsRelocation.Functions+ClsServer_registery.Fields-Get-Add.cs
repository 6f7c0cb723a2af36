/*
 * Loads rows of the Relocation and Server_registery tables into objects and inserts new
 * Server_registery rows by building SQL text that runs through a SqlEngine. Each read copies every
 * column into a property and into the object's OldData baseline, using a fixed fallback for
 * DBNull, and then clears the change flags so a loaded object starts out unchanged. The
 * Server_registery setters raise a per-column changed flag only when the new value differs from
 * the baseline. Add and AddSqlCommands turn the flagged columns into one INSERT, which they either
 * run at once or queue in the caller's lists, with optional audit entries and replication. Every
 * public method catches its own errors and returns false, but shows a MessageBox when debugMode is
 * set and rethrows when debugExceptionsMode is set.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using GenericDBEngine;
namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        #region ClsRelocation

        public partial class ClsRelocation
        {
            #region Functions

            public static partial class Functions
            {
                /// <summary>
                /// Maps every Relocation row that matches the caller's SQL condition into a new
                /// ClsRelocation. The condition is pasted as-is after WHERE, so it must be a
                /// complete SQL predicate. If an error occurs partway through the rows, the list
                /// keeps the rows already added and the method returns false.
                /// </summary>
                public static bool GetRecords(string condition, out ArrayList RelocationRecords)
                {
                    // The list is created before the try, so callers get a non-null list even when
                    // the method returns false.
                    RelocationRecords = new ArrayList();

                    string sqlStatement = "SELECT * FROM [Relocation]";
                    // For example, the condition "rel_to=3" gives "SELECT * FROM [Relocation]
                    // WHERE rel_to=3".
                    sqlStatement += " WHERE " + condition;

                    SqlDataReader dr;

                    try
                    {
                        // A false return from ReadData is turned into an exception, so both kinds
                        // of failure end in the same catch block and give a false result.
                        if (!sqlEngine.ReadData(sqlStatement, out dr))
                            throw new Exception("Error in Get function");

                        ClsRelocation Relocation;
                        while (dr.Read())
                        {
                            Relocation = new ClsRelocation();
                            // Each column is read as text and parsed back with Convert. A DBNull
                            // ID falls back to 0, and so do rel_from, rel_to and rel_count.
                            if (!Convert.IsDBNull(dr["ID"]))
                            {
                                Relocation.ID = Convert.ToInt64(dr["ID"].ToString());
                            }
                            else
                                Relocation.ID = 0;

                            // The baseline is copied right after each property is set, so OldData
                            // always matches the loaded value.
                            Relocation.oldData.ID = Relocation.ID;
                            if (!Convert.IsDBNull(dr["rel_from"]))
                            {
                                Relocation.rel_from = Convert.ToInt64(dr["rel_from"].ToString());
                            }
                            else
                                Relocation.rel_from = 0;

                            Relocation.oldData.rel_from = Relocation.rel_from;
                            if (!Convert.IsDBNull(dr["rel_to"]))
                            {
                                Relocation.rel_to = Convert.ToInt64(dr["rel_to"].ToString());
                            }
                            else
                                Relocation.rel_to = 0;

                            Relocation.oldData.rel_to = Relocation.rel_to;
                            // rel_date is not nullable, so a DBNull date becomes new DateTime(),
                            // which is DateTime.MinValue, rather than null.
                            if (!Convert.IsDBNull(dr["rel_date"]))
                            {
                                // The date goes to text with ToString and is parsed back by
                                // Convert.ToDateTime, so both steps use the current culture's date
                                // format.
                                Relocation.rel_date = Convert.ToDateTime(dr["rel_date"].ToString());
                            }
                            else
                                Relocation.rel_date = new DateTime();

                            Relocation.oldData.rel_date = Relocation.rel_date;
                            if (!Convert.IsDBNull(dr["rel_ItemId"]))
                            {
                                // Text columns take null for DBNull, unlike the numeric columns
                                // above, which fall back to 0.
                                Relocation.rel_ItemId = Convert.ToString(dr["rel_ItemId"].ToString());
                            }
                            else
                                Relocation.rel_ItemId = null;

                            Relocation.oldData.rel_ItemId = Relocation.rel_ItemId;
                            if (!Convert.IsDBNull(dr["rel_count"]))
                            {
                                Relocation.rel_count = Convert.ToInt32(dr["rel_count"].ToString());
                            }
                            else
                                Relocation.rel_count = 0;

                            Relocation.oldData.rel_count = Relocation.rel_count;
                            if (!Convert.IsDBNull(dr["rel_status"]))
                            {
                                // A bit column reads back as a bool, whose ToString gives "True"
                                // or "False". Convert.ToBoolean accepts both, and DBNull gives
                                // null.
                                Relocation.rel_status = Convert.ToBoolean(dr["rel_status"].ToString());
                            }
                            else
                                Relocation.rel_status = null;

                            Relocation.oldData.rel_status = Relocation.rel_status;
                            if (!Convert.IsDBNull(dr["rel_comment"]))
                            {
                                Relocation.rel_comment = Convert.ToString(dr["rel_comment"].ToString());
                            }
                            else
                                Relocation.rel_comment = null;

                            Relocation.oldData.rel_comment = Relocation.rel_comment;
                            if (!Convert.IsDBNull(dr["rel_approval_date"]))
                            {
                                // rel_approval_date keeps null for DBNull, so a missing approval
                                // stays distinct from rel_date's MinValue fallback.
                                Relocation.rel_approval_date = Convert.ToDateTime(dr["rel_approval_date"].ToString());
                            }
                            else
                                Relocation.rel_approval_date = null;

                            Relocation.oldData.rel_approval_date = Relocation.rel_approval_date;
                            if (!Convert.IsDBNull(dr["rel_branch_manager_id"]))
                            {
                                // rel_branch_manager_id is the only ID-like column here that takes
                                // null, not 0, when the value is missing.
                                Relocation.rel_branch_manager_id = Convert.ToInt64(dr["rel_branch_manager_id"].ToString());
                            }
                            else
                                Relocation.rel_branch_manager_id = null;

                            Relocation.oldData.rel_branch_manager_id = Relocation.rel_branch_manager_id;

                            // Flags are cleared after all properties are filled, so the object
                            // counts as unmodified until the caller changes something.
                            Relocation.ResetChangesFlags();

                            RelocationRecords.Add(Relocation);
                        }
                        // The reader is closed only on this success path, after the last row.
                        dr.Close();

                        return true;
                    }
                    catch (Exception ex)
                    {
                        // This pattern recurs in every method: show the message in debugMode,
                        // rethrow in debugExceptionsMode, and otherwise fall through to the false
                        // return.
                        if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                        if (debugExceptionsMode) throw ex;
                    }
                    return false;
                }

                /// <summary>
                /// Works like GetRecords with the same column mapping and defaults, but has no
                /// WHERE clause, so it loads the whole Relocation table.
                /// </summary>
                public static bool GetAll(out ArrayList RelocationRecords)
                {
                    RelocationRecords = new ArrayList();

                    string sqlStatement = "SELECT * FROM [Relocation]";

                    SqlDataReader dr;


                    try
                    {
                        if (!sqlEngine.ReadData(sqlStatement, out dr))
                            throw new Exception("Error in Get function");

                        ClsRelocation Relocation;
                        while (dr.Read())
                        {
                            Relocation = new ClsRelocation();
                            if (!Convert.IsDBNull(dr["ID"]))
                            {
                                Relocation.ID = Convert.ToInt64(dr["ID"].ToString());
                            }
                            else
                                Relocation.ID = 0;

                            Relocation.oldData.ID = Relocation.ID;
                            if (!Convert.IsDBNull(dr["rel_from"]))
                            {
                                Relocation.rel_from = Convert.ToInt64(dr["rel_from"].ToString());
                            }
                            else
                                Relocation.rel_from = 0;

                            Relocation.oldData.rel_from = Relocation.rel_from;
                            if (!Convert.IsDBNull(dr["rel_to"]))
                            {
                                Relocation.rel_to = Convert.ToInt64(dr["rel_to"].ToString());
                            }
                            else
                                Relocation.rel_to = 0;

                            Relocation.oldData.rel_to = Relocation.rel_to;
                            if (!Convert.IsDBNull(dr["rel_date"]))
                            {
                                Relocation.rel_date = Convert.ToDateTime(dr["rel_date"].ToString());
                            }
                            else
                                Relocation.rel_date = new DateTime();

                            Relocation.oldData.rel_date = Relocation.rel_date;
                            if (!Convert.IsDBNull(dr["rel_ItemId"]))
                            {
                                Relocation.rel_ItemId = Convert.ToString(dr["rel_ItemId"].ToString());
                            }
                            else
                                Relocation.rel_ItemId = null;

                            Relocation.oldData.rel_ItemId = Relocation.rel_ItemId;
                            if (!Convert.IsDBNull(dr["rel_count"]))
                            {
                                Relocation.rel_count = Convert.ToInt32(dr["rel_count"].ToString());
                            }
                            else
                                Relocation.rel_count = 0;

                            Relocation.oldData.rel_count = Relocation.rel_count;
                            if (!Convert.IsDBNull(dr["rel_status"]))
                            {
                                Relocation.rel_status = Convert.ToBoolean(dr["rel_status"].ToString());
                            }
                            else
                                Relocation.rel_status = null;

                            Relocation.oldData.rel_status = Relocation.rel_status;
                            if (!Convert.IsDBNull(dr["rel_comment"]))
                            {
                                Relocation.rel_comment = Convert.ToString(dr["rel_comment"].ToString());
                            }
                            else
                                Relocation.rel_comment = null;

                            Relocation.oldData.rel_comment = Relocation.rel_comment;
                            if (!Convert.IsDBNull(dr["rel_approval_date"]))
                            {
                                Relocation.rel_approval_date = Convert.ToDateTime(dr["rel_approval_date"].ToString());
                            }
                            else
                                Relocation.rel_approval_date = null;

                            Relocation.oldData.rel_approval_date = Relocation.rel_approval_date;
                            if (!Convert.IsDBNull(dr["rel_branch_manager_id"]))
                            {
                                Relocation.rel_branch_manager_id = Convert.ToInt64(dr["rel_branch_manager_id"].ToString());
                            }
                            else
                                Relocation.rel_branch_manager_id = null;

                            Relocation.oldData.rel_branch_manager_id = Relocation.rel_branch_manager_id;

                            Relocation.ResetChangesFlags();

                            RelocationRecords.Add(Relocation);
                        }
                        dr.Close();

                        // Just in case the table was empty.
                        if (RelocationRecords.Count == 0)
                            Relocation = null;

                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                        if (debugExceptionsMode) throw ex;
                    }
                    return false;
                }
            }

            #endregion
        }

        #endregion

        #region ClsServer_registery

        public partial class ClsServer_registery
        {
            #region Variables

            ////////////////////////////////////////////////////////////////////////////
            // Declaring variables and getter/setter methods (accessors) for all
            // table attributes. In the setter methods we give the corresponding
            // attribute a value iff it is different from current one and we put that
            // attribute's _changed flag to true for Add() and Update() methods.

            public static bool audit_Server_registery = true;
            /// <summary>
            /// This is a class-level replication switch. Add and AddSqlCommands replicate only when
            /// both this field and ClsValdaren_db1.replicationActive are true.
            /// </summary>
            public static bool replicationActive = true;

            // Attributes
            #region Attributes

            // basic query string used to initiate the data base updating functions.
            private string basicQueryString = "SELECT * FROM [Server_registery]";
            /// <summary>
            /// Holds SQL queries that DependanciesExist runs one by one. Any query that finds data
            /// counts as a dependency.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();

            // Flag attributes used to rebuild the sql in Add() & Update() functions
            private bool Id_Start_changed = false;
            private bool Limit_changed = false;
            private bool Table_Name_changed = false;

            // Local data storage
            private long? df_Id_Start;
            /// <summary>
            /// The backing values are nullable, so a NULL column stays distinct from 0.
            /// </summary>
            private long? df_Limit;
            private string df_Table_Name;

            // Flags used for Auditing/Logging and Replicating
            private bool audit_Id_Start = false;
            private bool audit_Limit = false;
            private bool audit_Table_Name = false;

            /// <summary>
            /// Holds the value each setter compares against. The setters write it together with the
            /// backing field, so it mirrors the current value, and assigning the same value again
            /// raises no flag.
            /// </summary>
            class OldData
            {
                public long? Id_Start = null;
                public long? Limit = null;
                public string Table_Name;
            };
            OldData oldData = new OldData();


            /// <summary>
            /// Gives the table's column names as strings, for building conditions or the colName
            /// arguments of the navigation methods.
            /// </summary>
            public static class Column_Names
            {
                public static string Id_Start
                {
                    get { return "Id_Start"; }
                }

                public static string Limit
                {
                    get { return "Limit"; }
                }

                public static string Table_Name
                {
                    get { return "Table_Name"; }
                }
            }
            #endregion

            #endregion

            // Constructors
            #region Constructors



            public ClsServer_registery()
            {

            }


            #endregion

            // Functions
            #region Functions

            public bool DependanciesExist(out bool dependancyExists)
            {
                // The out value starts as true. With an empty relationshipChecks list the loop
                // never runs, and the method returns true with dependancyExists still true.
                dependancyExists = true;

                try
                {
                    // Checks run in list order and stop at the first one that finds data.
                    foreach (string tmpSQL in relationshipChecks)
                    {
                        // If a check itself fails, the method returns false at once, and the out
                        // value is whatever that DataExists call left in it.
                        if (!sqlEngine.DataExists(tmpSQL, out dependancyExists))
                            return false;
                        if (dependancyExists) return true;
                    }

                    // Reaching this line means no check found data, so the out value is the last
                    // check's result.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }

            /// <summary>
            /// Returns the table name, not any row data.
            /// </summary>
            public override string ToString()
            {
                return "Server_registery";
            }

            #endregion

            // Accessors Setters/Getters
            #region Accessors Setters/Getters

            public string BasicQueryString
            {
                get { return basicQueryString; }
                set { basicQueryString = value; }
            }

            public long? Id_Start
            {
                get { return df_Id_Start; }
                // Example: when Id_Start is 5, assigning 5 does nothing, while assigning 7 sets
                // both the backing field and OldData to 7 and raises the flag. On a new object
                // OldData is null, so assigning null raises no flag, and Add then leaves the
                // column out.
                set
                {
                    if (oldData.Id_Start != value)
                    {
                        df_Id_Start = value;
                        oldData.Id_Start = value;
                        Id_Start_changed = true;

                    }
                }
            }
            public long? Limit
            {
                get { return df_Limit; }
                set
                {
                    // Nullable comparison: null and a number count as different, and two nulls
                    // count as equal.
                    if (oldData.Limit != value)
                    {
                        df_Limit = value;
                        oldData.Limit = value;
                        Limit_changed = true;

                    }
                }
            }

            public string Table_Name
            {
                get { return df_Table_Name; }
                set
                {
                    // String != compares by value, so assigning an equal but separate string
                    // raises no flag.
                    if (oldData.Table_Name != value)
                    {
                        df_Table_Name = value;
                        oldData.Table_Name = value;
                        Table_Name_changed = true;

                    }
                }
            }
            #endregion

            /// <summary>
            /// Clears every change flag. It runs after each load and after a successful Add, so the
            /// next Add includes only columns changed since then.
            /// </summary>
            public void ResetChangesFlags()
            {
                Id_Start_changed = false;
                Limit_changed = false;
                Table_Name_changed = false;
            }

            // reader based functions
            #region reader based functions
            public bool GetRecord(SqlDataReader dr, out ClsServer_registery Server_registery)
            {
                // Advances the caller's reader by one row and maps that row into a new object,
                // separate from this one. The reader stays open, and the caller must close it.
                Server_registery = new ClsServer_registery();

                try
                {
                    // Only one row is consumed, so with an ordered query this is the first row in
                    // that order.
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["Id_Start"]))
                        {
                            // The setter raises the changed flag here, and ResetChangesFlags
                            // clears it again after all three columns are filled.
                            Server_registery.Id_Start = Convert.ToInt64(dr["Id_Start"].ToString());
                        }
                        else
                            Server_registery.Id_Start = null;

                        Server_registery.oldData.Id_Start = Server_registery.Id_Start;

                        if (!Convert.IsDBNull(dr["Limit"]))
                        {
                            Server_registery.Limit = Convert.ToInt64(dr["Limit"].ToString());
                        }
                        else
                            Server_registery.Limit = null;

                        Server_registery.oldData.Limit = Server_registery.Limit;

                        if (!Convert.IsDBNull(dr["Table_Name"]))
                        {
                            Server_registery.Table_Name = Convert.ToString(dr["Table_Name"].ToString());
                        }
                        else
                            Server_registery.Table_Name = null;

                        Server_registery.oldData.Table_Name = Server_registery.Table_Name;
                        // The loaded record starts with no pending changes.
                        Server_registery.ResetChangesFlags();
                    }
                    else
                        Server_registery = null;

                    // The method returns true even when no row was found, so callers have to check
                    // the out value for null, not just the return value.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                // On failure the out value is null, not a half-filled object.
                Server_registery = null;
                return false;
            }
            #endregion

            // get records functions
            #region get records functions

            public bool GetRecord(string condition, out ClsServer_registery Server_registery)
            {
                // Returns only the first row that matches the condition. GetNext and GetPrevious
                // use this by adding ORDER BY to the end of the condition, which still follows
                // WHERE in the final statement.
                string sqlStatement = "SELECT * FROM [Server_registery]";
                sqlStatement += " WHERE " + condition;

                Server_registery = new ClsServer_registery();

                SqlEngine sqlEngine;
                SqlDataReader dr;

                try
                {
                    // This overload builds its own SqlEngine from connectionString, unlike the
                    // other read methods, which use the shared sqlEngine.
                    sqlEngine = new SqlEngine(connectionString);
                    if (!sqlEngine.ReadData(sqlStatement, out dr))
                        throw new Exception("Error in Get function");

                    // If several rows match, only the first is mapped, and the rest are dropped
                    // when the reader is closed.
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["Id_Start"]))
                        {
                            Server_registery.Id_Start = Convert.ToInt64(dr["Id_Start"].ToString());
                        }
                        else
                            Server_registery.Id_Start = null;

                        Server_registery.oldData.Id_Start = Server_registery.Id_Start;

                        if (!Convert.IsDBNull(dr["Limit"]))
                        {
                            Server_registery.Limit = Convert.ToInt64(dr["Limit"].ToString());
                        }
                        else
                            Server_registery.Limit = null;

                        Server_registery.oldData.Limit = Server_registery.Limit;

                        if (!Convert.IsDBNull(dr["Table_Name"]))
                        {
                            Server_registery.Table_Name = Convert.ToString(dr["Table_Name"].ToString());
                        }
                        else
                            Server_registery.Table_Name = null;

                        Server_registery.oldData.Table_Name = Server_registery.Table_Name;
                        Server_registery.ResetChangesFlags();
                    }
                    else
                        Server_registery = null;

                    dr.Close();

                    // Returns true both when a row was found and when the out value was set to
                    // null for no match.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                Server_registery = null;
                return false;
            }

            /// <summary>
            /// Maps every matching row into its own ClsServer_registery with its flags cleared. As
            /// in the Relocation version, the list is never null, and after an error it holds the
            /// rows read so far.
            /// </summary>
            public bool GetRecords(string condition, out ArrayList Server_registeryRecords)
            {
                Server_registeryRecords = new ArrayList();

                string sqlStatement = "SELECT * FROM [Server_registery]";
                sqlStatement += " WHERE " + condition;

                SqlDataReader dr;

                try
                {
                    // Uses the shared sqlEngine, not a new one as GetRecord(string) does.
                    if (!sqlEngine.ReadData(sqlStatement, out dr))
                        throw new Exception("Error in Get function");

                    ClsServer_registery Server_registery;
                    while (dr.Read())
                    {
                        Server_registery = new ClsServer_registery();
                        if (!Convert.IsDBNull(dr["Id_Start"]))
                        {
                            Server_registery.Id_Start = Convert.ToInt64(dr["Id_Start"].ToString());
                        }
                        else
                            Server_registery.Id_Start = null;

                        Server_registery.oldData.Id_Start = Server_registery.Id_Start;

                        if (!Convert.IsDBNull(dr["Limit"]))
                        {
                            Server_registery.Limit = Convert.ToInt64(dr["Limit"].ToString());
                        }
                        else
                            Server_registery.Limit = null;

                        Server_registery.oldData.Limit = Server_registery.Limit;

                        if (!Convert.IsDBNull(dr["Table_Name"]))
                        {
                            Server_registery.Table_Name = Convert.ToString(dr["Table_Name"].ToString());
                        }
                        else
                            Server_registery.Table_Name = null;

                        Server_registery.oldData.Table_Name = Server_registery.Table_Name;

                        Server_registery.ResetChangesFlags();

                        Server_registeryRecords.Add(Server_registery);
                    }
                    dr.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }

            /// <summary>
            /// Loads the whole Server_registery table with the same mapping. An empty table gives
            /// an empty list and true.
            /// </summary>
            public bool GetAll(out ArrayList Server_registeryRecords)
            {
                Server_registeryRecords = new ArrayList();

                string sqlStatement = "SELECT * FROM [Server_registery]";

                SqlDataReader dr;


                try
                {
                    if (!sqlEngine.ReadData(sqlStatement, out dr))
                        throw new Exception("Error in Get function");

                    ClsServer_registery Server_registery;
                    while (dr.Read())
                    {
                        Server_registery = new ClsServer_registery();
                        if (!Convert.IsDBNull(dr["Id_Start"]))
                        {
                            Server_registery.Id_Start = Convert.ToInt64(dr["Id_Start"].ToString());
                        }
                        else
                            Server_registery.Id_Start = null;

                        Server_registery.oldData.Id_Start = Server_registery.Id_Start;

                        if (!Convert.IsDBNull(dr["Limit"]))
                        {
                            Server_registery.Limit = Convert.ToInt64(dr["Limit"].ToString());
                        }
                        else
                            Server_registery.Limit = null;

                        Server_registery.oldData.Limit = Server_registery.Limit;

                        if (!Convert.IsDBNull(dr["Table_Name"]))
                        {
                            Server_registery.Table_Name = Convert.ToString(dr["Table_Name"].ToString());
                        }
                        else
                            Server_registery.Table_Name = null;

                        Server_registery.oldData.Table_Name = Server_registery.Table_Name;

                        Server_registery.ResetChangesFlags();

                        Server_registeryRecords.Add(Server_registery);
                    }
                    dr.Close();


                    // Just in case the table was empty.
                    if (Server_registeryRecords.Count == 0)
                        Server_registery = null;

                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }

            public bool GetNext(string colName, string cmpValue, out ClsServer_registery nextRecord)
            {
                // Picks the row with the smallest colName value above cmpValue. For example,
                // colName "Limit" with cmpValue "10" gives "Limit>'10' ORDER BY Limit". Single
                // quotes in cmpValue are doubled, so "O'Brien" becomes 'O''Brien'. A null cmpValue
                // compares against ''.
                return GetRecord(colName + ">" + "'" + cmpValue?.Replace("'", "''") + "'" + " ORDER BY " + colName, out nextRecord);
            }

            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsServer_registery nextRecord)
            {
                // The extra condition is joined with AND before ORDER BY, so "Limit>'10' AND
                // Table_Name='X' ORDER BY Limit" finds the next row within that subset.
                return GetRecord(colName + ">" + "'" + cmpValue?.Replace("'", "''") + "'" + " AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }

            public bool GetPrevious(string colName, string cmpValue, out ClsServer_registery prevRecord)
            {
                // DESC ordering makes the first row the largest value below cmpValue, which is the
                // closest previous record.
                return GetRecord(colName + "<" + "'" + cmpValue?.Replace("'", "''") + "'" + " ORDER BY " + colName + " DESC", out prevRecord);
            }

            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsServer_registery prevRecord)
            {
                return GetRecord(colName + "<" + "'" + cmpValue?.Replace("'", "''") + "'" + " AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }

            public bool GetFirst(string colName, out ClsServer_registery firstRecord)
            {
                // The out value is set before the query, so a failed ReadData returns false with a
                // null record.
                firstRecord = null;
                SqlDataReader dr;
                if (!sqlEngine.ReadData("SELECT * FROM [Server_registery] ORDER BY " + colName, out dr))
                    return false;
                else
                {
                    // This throw sits outside any try, so it reaches the caller instead of
                    // becoming a false return.
                    if (!GetRecord(dr, out firstRecord))
                        throw new Exception("Error in Get function");
                    // The reader is closed here because GetRecord(SqlDataReader) leaves it open.
                    dr.Close();
                    return true;
                }
            }

            public bool GetFirst(string colName, string sqlCondition, out ClsServer_registery firstRecord)
            {
                firstRecord = null;
                SqlDataReader dr;
                // The condition goes before ORDER BY, so it limits the rows before the lowest one
                // is picked.
                if (!sqlEngine.ReadData("SELECT * FROM [Server_registery] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
                    return false;
                else
                {
                    if (!GetRecord(dr, out firstRecord))
                        throw new Exception("Error in Get function");
                    dr.Close();
                    return true;
                }
            }

            public bool GetLast(string colName, out ClsServer_registery lastRecord)
            {
                lastRecord = null;
                SqlDataReader dr;
                // Descending order makes the first row read the one with the highest colName
                // value.
                if (!sqlEngine.ReadData("SELECT * FROM [Server_registery] ORDER BY " + colName + " DESC", out dr))
                    return false;
                else
                {
                    if (!GetRecord(dr, out lastRecord))
                        throw new Exception("Error in Get function");
                    dr.Close();
                    return true;
                }
            }

            public bool GetLast(string colName, string sqlCondition, out ClsServer_registery lastRecord)
            {
                lastRecord = null;
                SqlDataReader dr;
                // Same as the overload above, limited to rows that match sqlCondition.
                if (!sqlEngine.ReadData("SELECT * FROM [Server_registery] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
                    return false;
                else
                {
                    if (!GetRecord(dr, out lastRecord))
                        throw new Exception("Error in Get function");
                    dr.Close();
                    return true;
                }
            }
            #endregion

            // public functions

            #region Add functions

            public bool Add()
            {
                // Builds one INSERT that holds only the columns whose changed flags are set, runs
                // it, and then syncs the baseline and clears the flags. If no column is flagged,
                // it returns true without touching the database.
                string sqlStatement;

                // Field names and values are built in parallel, each followed by a comma that is
                // trimmed off below.
                string sqlFields = "";
                string sqlValues = "";

                ClsAudit_actions audit_action;
                ClsAudit_logs log;
                // Collects one audit entry for each changed column whose auditing is switched on.
                ArrayList logs = new ArrayList();



                // parameterizing data
                ArrayList myParameters = new ArrayList();

                // for parametrizing SQL BLOB image command part
                System.IO.MemoryStream imageStream = new System.IO.MemoryStream();

                try
                {
                    // A column is written only if its setter saw a real change since the last load
                    // or Add.
                    if (Id_Start_changed)
                    {
                        sqlFields += "Id_Start" + ",";

                        // The nullable value is inserted as text inside N'...'. For example, 5
                        // becomes N'5', and null becomes N''.
                        sqlValues += "N'" + Id_Start + "'" + ",";

                        if (Id_Start_changed)
                        {
                            // Auditing needs three switches: the global audit flag, this table's
                            // static switch, and the per-column instance flag.
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_Server_registery)
                                {
                                    if (audit_Id_Start)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        // Looks up the audit action for this table and column. The
                                        // out argument replaces audit_action with the record that
                                        // was found.
                                        audit_action.GetRecord("act_table_name='Server_registery' AND act_column_name='Id_Start'", out audit_action);
                                        log = new ClsAudit_logs();
                                        log.log_act_key = audit_action.act_key;
                                        // The entry is marked as an Insert and records the new
                                        // value, the audit user and the current time.
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = Id_Start.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        logs.Add(log);
                                    }
                                }
                            }
                        }
                    }
                    if (Limit_changed)
                    {
                        sqlFields += "Limit" + ",";

                        sqlValues += "N'" + Limit + "'" + ",";

                        if (Limit_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_Server_registery)
                                {
                                    if (audit_Limit)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='Server_registery' AND act_column_name='Limit'", out audit_action);
                                        log = new ClsAudit_logs();
                                        log.log_act_key = audit_action.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = Limit.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        logs.Add(log);
                                    }
                                }
                            }
                        }
                    }
                    if (Table_Name_changed)
                    {
                        sqlFields += "Table_Name" + ",";

                        // Single quotes in the name are doubled, so "O'Neil" becomes N'O''Neil'.
                        sqlValues += "N'" + Table_Name?.Replace("'", "''") + "'" + ",";

                        if (Table_Name_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_Server_registery)
                                {
                                    if (audit_Table_Name)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='Server_registery' AND act_column_name='Table_Name'", out audit_action);
                                        log = new ClsAudit_logs();
                                        log.log_act_key = audit_action.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = Table_Name.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        logs.Add(log);
                                    }
                                }
                            }
                        }
                    }

                    // just in case no column is requested to be changed
                    if (sqlFields == "")
                        return true;

                    // Drops the trailing commas, so "Id_Start,Table_Name," becomes
                    // "Id_Start,Table_Name".
                    sqlFields = sqlFields.Substring(0, sqlFields.Length - 1);
                    sqlValues = sqlValues.Substring(0, sqlValues.Length - 1);

                    // For example, with Id_Start 5 and Table_Name "Items" changed, the statement
                    // is "INSERT INTO [Server_registery] (Id_Start,Table_Name) VALUES
                    // (N'5',N'Items')".
                    sqlStatement = "INSERT INTO [Server_registery]" +
                        " (" + sqlFields + ")" +
                        " VALUES" +
                        " (" + sqlValues + ")";

                    // The parameterized overload is used only when parameters were collected. The
                    // same test chooses the Replicate overload below.
                    if (myParameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(sqlStatement))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    else
                        if (!sqlEngine.NonQueryCommand(sqlStatement, myParameters))
                        throw new Exception("Error in Add function, can not execute sql statement");

                    // After a successful insert the baseline matches the saved values and the
                    // flags are cleared, so calling Add again without changes returns true and
                    // runs no SQL.
                    oldData.Id_Start = Id_Start;
                    oldData.Limit = Limit;
                    oldData.Table_Name = Table_Name;
                    ResetChangesFlags();

                    // Replication runs only after the insert succeeds, and only when both the
                    // outer and the class-level replicationActive are true. The nested else pairs
                    // with the parameter-count test.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (myParameters.Count == 0)
                                ClsValdaren_db1.Replicate(sqlStatement);
                            else
                                ClsValdaren_db1.Replicate(sqlStatement, myParameters);

                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }		//Add

            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // Builds the same INSERT as Add but does not run it. Instead it appends the
                // statement and its parameter list to the caller's lists, so the caller can run
                // them later as one batch.
                string sqlStatement;

                string sqlFields = "";
                string sqlValues = "";

                ClsAudit_actions audit_action;
                ClsAudit_logs log;
                ArrayList logs = new ArrayList();



                // parameterizing data
                ArrayList myParameters = new ArrayList();

                // for parametrizing SQL BLOB image command part
                System.IO.MemoryStream imageStream = new System.IO.MemoryStream();

                try
                {
                    // Column selection, value quoting and audit gating work exactly as in Add.
                    if (Id_Start_changed)
                    {
                        sqlFields += "Id_Start" + ",";

                        sqlValues += "N'" + Id_Start + "'" + ",";

                        if (Id_Start_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_Server_registery)
                                {
                                    if (audit_Id_Start)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='Server_registery' AND act_column_name='Id_Start'", out audit_action);
                                        log = new ClsAudit_logs();
                                        log.log_act_key = audit_action.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = Id_Start.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        logs.Add(log);
                                    }
                                }
                            }
                        }
                    }
                    if (Limit_changed)
                    {
                        sqlFields += "Limit" + ",";

                        sqlValues += "N'" + Limit + "'" + ",";

                        if (Limit_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_Server_registery)
                                {
                                    if (audit_Limit)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='Server_registery' AND act_column_name='Limit'", out audit_action);
                                        log = new ClsAudit_logs();
                                        log.log_act_key = audit_action.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = Limit.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        logs.Add(log);
                                    }
                                }
                            }
                        }
                    }
                    if (Table_Name_changed)
                    {
                        sqlFields += "Table_Name" + ",";

                        sqlValues += "N'" + Table_Name?.Replace("'", "''") + "'" + ",";

                        if (Table_Name_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_Server_registery)
                                {
                                    if (audit_Table_Name)
                                    {
                                        audit_action = new ClsAudit_actions();
                                        audit_action.GetRecord("act_table_name='Server_registery' AND act_column_name='Table_Name'", out audit_action);
                                        log = new ClsAudit_logs();
                                        log.log_act_key = audit_action.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        log.log_new_value = Table_Name.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = DateTime.Now;
                                        logs.Add(log);
                                    }
                                }
                            }
                        }
                    }

                    // just in case no column is requested to be changed
                    if (sqlFields == "")
                        return true;

                    sqlFields = sqlFields.Substring(0, sqlFields.Length - 1);
                    sqlValues = sqlValues.Substring(0, sqlValues.Length - 1);

                    sqlStatement = "INSERT INTO [Server_registery]" +
                        " (" + sqlFields + ")" +
                        " VALUES" +
                        " (" + sqlValues + ")";

                    // The statement and its parameter list are added together, so transactions[i]
                    // always pairs with parameters[i].
                    transactions.Add(sqlStatement);
                    parameters.Add(myParameters);

                    // The flags are cleared as soon as the statement is queued, not when the batch
                    // runs.
                    oldData.Id_Start = Id_Start;
                    oldData.Limit = Limit;
                    oldData.Table_Name = Table_Name;
                    ResetChangesFlags();

                    // Uses the same two replication switches as Add. The caller's lists are passed
                    // by reference to ReplicateSqlCommands along with the queued statement.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (myParameters.Count == 0)
                                ClsValdaren_db1.ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
                            else
                                ClsValdaren_db1.ReplicateSqlCommands(sqlStatement, myParameters, ref transactions, ref parameters);

                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }		//AddSqlCommands


            #endregion
        }
        #endregion
    }
}
