/*
 * Maps rows of the permission and Registery tables to objects, and writes new Registery rows back.
 * Each read runs a SELECT through a SqlEngine and copies every column into both the property and
 * the oldData snapshot. A DBNull becomes 0 for permission and null for Registery, and the changed
 * flags are then cleared, so a freshly loaded object reports no edits. Registery setters record
 * edits against oldData and raise a per-column flag; Add turns the flagged columns into a
 * parameterized INSERT, then syncs oldData and clears the flags. Catch blocks show the message
 * when debugMode is set and rethrow when debugExceptionsMode is set.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Collections;


namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        #region Permission Class
        public partial class ClsPermission
        {
            public static partial class Functions
            {
                /// <summary>
                /// Loads every permission row into a new list. The list is created before the try,
                /// so callers get a list even when the query fails, holding any rows read before
                /// the failure. Returns true once the reader has been walked to the end, including
                /// when there are zero rows. Returns false when an exception was caught and not
                /// rethrown.
                /// </summary>
                public static bool GetAll(out ArrayList permissionRecords)
                {
                    permissionRecords = new ArrayList();
                    ClsPermission oneRecord;
                    string queryString = "SELECT * FROM [permission]";
                    SqlDataReader dr;

                    try
                    {
                        // ReadData hands back an open reader; a false result is turned into an
                        // exception so the single catch below handles query failures and column
                        // conversion errors alike.
                        if (!sqlEngine.ReadData(queryString, out dr))
                            throw new Exception("Error in Get function");

                        while (dr.Read())
                        {
                            oneRecord = new ClsPermission();
                            #region Table Structure
                            // Each column is tested for DBNull before converting, and a NULL
                            // perm_emp_id becomes 0L. Non-null values pass through ToString first,
                            // so a stored 42 becomes "42" and then 42L.
                            if (!Convert.IsDBNull(dr["perm_emp_id"]))
                            {
                                oneRecord.perm_emp_id = Convert.ToInt64(dr["perm_emp_id"].ToString());
                            }
                            else oneRecord.perm_emp_id = 0L;
                            // Copying into oldData after the property is set makes the snapshot
                            // equal the loaded value, the baseline that later change detection
                            // compares against.
                            oneRecord.oldData.perm_emp_id = oneRecord.perm_emp_id;
                            if (!Convert.IsDBNull(dr["perm_module"]))
                            {
                                // perm_module and perm_type are parsed as Int16, so a stored value
                                // outside -32768..32767 makes Convert.ToInt16 throw and the whole
                                // call returns false.
                                oneRecord.perm_module = Convert.ToInt16(dr["perm_module"].ToString());
                            }
                            else oneRecord.perm_module = 0;
                            oneRecord.oldData.perm_module = oneRecord.perm_module;
                            if (!Convert.IsDBNull(dr["perm_type"]))
                            {
                                oneRecord.perm_type = Convert.ToInt16(dr["perm_type"].ToString());
                            }
                            else oneRecord.perm_type = 0;
                            oneRecord.oldData.perm_type = oneRecord.perm_type;

                            #endregion Table Structure


                            // Clears the flags raised while the properties were filled, so the
                            // loaded record counts as unchanged.
                            oneRecord.ResetChangesFlags();
                            permissionRecords.Add(oneRecord);
                        }
                        dr.Close();

                        if (permissionRecords.Count == 0)
                            oneRecord = null;

                        return true;
                    }
                    catch (Exception Ex)
                    {
                        // The error text is shown only in debugMode; without debugExceptionsMode
                        // the exception is swallowed and the caller sees only the false result.
                        if (debugMode)
                            MessageBox.Show(Ex.Message);

                        if (debugExceptionsMode)
                            throw Ex;

                        return false;
                    }
                }
            }
        }
        #endregion Permission Class

        #region Registery Class
        public partial class ClsRegistery
        {
            #region Table Structure
            /// <summary>
            /// Backing fields for the current column values. Table_Name is the key that GetRecord()
            /// and GetRecord(out) search on, and the three Int64? columns use null to stand for a
            /// database NULL.
            /// </summary>
            private string df_Table_Name;
            private string df_Current_PK;
            private Int64? df_Current_End;
            private Int64? df_Next_End;
            private Int64? df_Next_Start;

            #endregion Table Structure

            /// <summary>
            /// SQL query strings whose existence DependanciesExist checks in list order; callers
            /// fill it before asking whether the record has dependants.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();
            #region Attributes and Settings

            private string basicQueryString = "SELECT * FROM [Registery]";
            public string BasicQueryString { get { return basicQueryString; } set { basicQueryString = value; } }


            #region Table Structure

            /// <summary>
            /// Per-column changed flags raised by the property setters and read by Add, which
            /// inserts only the columns whose flag is set; ResetChangesFlags lowers all of them.
            /// </summary>
            private bool Table_Name_changed = false;
            private bool Current_PK_changed = false;
            private bool Current_End_changed = false;
            private bool Next_End_changed = false;
            private bool Next_Start_changed = false;


            #endregion Table Structure

            #region Flags

            #region Table Structure
            /// <summary>
            /// Per-column audit switches. Add logs a changed column only when this switch, the
            /// table-level audit_Registery and the global audit setting are all true.
            /// </summary>
            private bool audit_Table_Name = false;
            private bool audit_Current_PK = false;
            private bool audit_Current_End = false;
            private bool audit_Next_End = false;
            private bool audit_Next_Start = false;


            #endregion Table Structure

            #endregion Flags

            #region Old Data class

            /// <summary>
            /// Snapshot of column values that the setters both compare against and update, so it
            /// tracks the latest assigned value and is also refreshed from each row read.
            /// </summary>
            private OldData oldData = new OldData();

            #endregion Old Data class

            #region Constructors and Destructor

            /// <summary>
            /// Creates an empty record with every changed flag clear.
            /// </summary>
            public ClsRegistery() { }

            /// <summary>
            /// Assigns through the Table_Name property, so the name's changed flag is raised when
            /// it differs from oldData's value, and a following Add includes Table_Name in its
            /// INSERT.
            /// </summary>
            public ClsRegistery(string Table_Name)

            {
                this.Table_Name = Table_Name;
            }
            #endregion Constructors and Destructor

            #endregion
            #region Relationship Functions

            /// <summary>
            /// Runs each query in relationshipChecks through DataExists and stops at the first one
            /// that finds rows. The return value tells whether the checks ran, and the out value
            /// tells whether a dependency was found. With an empty list the out value stays at its
            /// initial true. Example: with checks A then B, where A finds nothing and B finds rows,
            /// two queries run and the result is true with dependancyExists true.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                dependancyExists = true;
                try
                {
                    // A check that fails to run returns false at once, skipping the remaining
                    // queries; the out value then holds whatever DataExists left in it.
                    foreach (string relationshipCheck in relationshipChecks)
                        if (!sqlEngine.DataExists(relationshipCheck, out dependancyExists))
                            return false;
                        else if (dependancyExists)
                            return true;

                    return true;
                }
                catch (Exception Ex)
                {
                    if (debugMode)
                        MessageBox.Show(Ex.Message);

                    if (debugExceptionsMode)
                        throw Ex;

                    return false;
                }
            }
            #endregion Relationship Functions
            #region To String

            /// <summary>
            /// Returns the fixed table name, so every instance prints the same text whatever its
            /// column values.
            /// </summary>
            public override string ToString()
            {
                return "Registery";
            }

            #endregion To String

            #region Properties

            #region Table Structure



            /// <summary>
            /// Each setter compares the incoming value with oldData rather than with the backing
            /// field. On a difference it stores the value in both places and raises the column's
            /// changed flag. Assigning the same value again is a no-op and leaves the flag as it
            /// was.
            /// </summary>
            public string Table_Name
            {
                get
                {
                    return df_Table_Name;
                }
                set
                {
                    if (oldData.Table_Name != value)
                    {
                        df_Table_Name = value;
                        oldData.Table_Name = value;
                        Table_Name_changed = true;
                    }
                }
            }
            /// <summary>
            /// Current_PK follows the same rule as Table_Name and is kept as plain text, never
            /// parsed.
            /// </summary>
            public string Current_PK
            {
                get
                {
                    return df_Current_PK;
                }
                set
                {
                    if (oldData.Current_PK != value)
                    {
                        df_Current_PK = value;
                        oldData.Current_PK = value;
                        Current_PK_changed = true;
                    }
                }
            }
            /// <summary>
            /// Nullable comparison treats null as unequal to any number, so switching between null
            /// and a value counts as a change while null to null does not.
            /// </summary>
            public Int64? Current_End
            {
                get
                {
                    return df_Current_End;
                }
                set
                {
                    if (oldData.Current_End != value)
                    {
                        df_Current_End = value;
                        oldData.Current_End = value;
                        Current_End_changed = true;
                    }
                }
            }
            public Int64? Next_End
            {
                get
                {
                    return df_Next_End;
                }
                set
                {
                    if (oldData.Next_End != value)
                    {
                        df_Next_End = value;
                        oldData.Next_End = value;
                        Next_End_changed = true;
                    }
                }
            }
            public Int64? Next_Start
            {
                get
                {
                    return df_Next_Start;
                }
                set
                {
                    if (oldData.Next_Start != value)
                    {
                        df_Next_Start = value;
                        oldData.Next_Start = value;
                        Next_Start_changed = true;
                    }
                }
            }

            #endregion Table Structure




            #endregion Properties
            #region Traversing Functions

            /// <summary>
            /// Lowers every changed flag without touching the values or oldData. The read methods
            /// call it after filling a record. Add calls it after a successful insert, so a
            /// repeated Add finds no columns to write.
            /// </summary>
            public void ResetChangesFlags()
            {

                #region Table Structure
                Table_Name_changed = false;
                Current_PK_changed = false;
                Current_End_changed = false;
                Next_End_changed = false;
                Next_Start_changed = false;


                #endregion Table Structure

            }


            /// <summary>
            /// Reads one row from a reader that the caller positioned before its first row, into a
            /// new instance, and leaves the reader open for the caller to close. Returns true with
            /// a null record when the reader has no more rows. Returns false with a null record
            /// when reading or converting throws. GetFirst and GetLast use it to take the top row
            /// of an ordered query.
            /// </summary>
            public bool GetRecord(SqlDataReader dr, out ClsRegistery Registery)
            {
                Registery = new ClsRegistery();

                try
                {
                    if (dr.Read())
                    {
                        #region Table Structure
                        // Text columns become null on DBNull; other values go through ToString and
                        // then Convert.ToString, which yields the same text.
                        if (!Convert.IsDBNull(dr["Table_Name"]))
                        {
                            Registery.Table_Name = Convert.ToString(dr["Table_Name"].ToString());
                        }
                        else Registery.Table_Name = null;
                        // Keeps the snapshot equal to the value just read, so later setter calls
                        // compare against database contents.
                        Registery.oldData.Table_Name = Registery.Table_Name;
                        if (!Convert.IsDBNull(dr["Current_PK"]))
                        {
                            Registery.Current_PK = Convert.ToString(dr["Current_PK"].ToString());
                        }
                        else Registery.Current_PK = null;
                        Registery.oldData.Current_PK = Registery.Current_PK;
                        // Numeric columns become null on DBNull. A non-null value is converted
                        // from its text form, so anything that does not parse as Int64 throws and
                        // the method returns false.
                        if (!Convert.IsDBNull(dr["Current_End"]))
                        {
                            Registery.Current_End = Convert.ToInt64(dr["Current_End"].ToString());
                        }
                        else Registery.Current_End = null;
                        Registery.oldData.Current_End = Registery.Current_End;
                        if (!Convert.IsDBNull(dr["Next_End"]))
                        {
                            Registery.Next_End = Convert.ToInt64(dr["Next_End"].ToString());
                        }
                        else Registery.Next_End = null;
                        Registery.oldData.Next_End = Registery.Next_End;
                        if (!Convert.IsDBNull(dr["Next_Start"]))
                        {
                            Registery.Next_Start = Convert.ToInt64(dr["Next_Start"].ToString());
                        }
                        else Registery.Next_Start = null;
                        Registery.oldData.Next_Start = Registery.Next_Start;

                        #endregion Table Structure



                        // Clears the flags raised by the setters above so the returned object
                        // shows no pending changes.
                        Registery.ResetChangesFlags();
                    }
                    else // There is no row at the position. 
                        Registery = null;

                    return true;
                }
                catch (Exception Ex)
                {
                    if (debugMode)
                        MessageBox.Show(Ex.Message);

                    if (debugExceptionsMode)
                        throw Ex;

                    Registery = null;
                    return false;
                }
            }
            /// <summary>
            /// Appends the caller's text after WHERE, so condition must be a complete SQL
            /// predicate. It may carry a trailing ORDER BY, which GetNext and GetPrevious rely on.
            /// Only the first returned row is read, and a query with no rows gives true and a null
            /// record.
            /// </summary>
            public bool GetRecord(string condition, out ClsRegistery Registery)
            {
                string queryString = "SELECT * FROM [Registery]";
                queryString += " WHERE " + condition;

                Registery = new ClsRegistery();
                SqlDataReader dr;

                try
                {
                    // Opens a new SqlEngine on connectionString for this query; the local name
                    // hides the shared sqlEngine field inside this method.
                    GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                    if (!sqlEngine.ReadData(queryString, out dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {
                        #region Table Structure
                        if (!Convert.IsDBNull(dr["Table_Name"]))
                        {
                            Registery.Table_Name = Convert.ToString(dr["Table_Name"].ToString());
                        }
                        else Registery.Table_Name = null;
                        Registery.oldData.Table_Name = Registery.Table_Name;
                        if (!Convert.IsDBNull(dr["Current_PK"]))
                        {
                            Registery.Current_PK = Convert.ToString(dr["Current_PK"].ToString());
                        }
                        else Registery.Current_PK = null;
                        Registery.oldData.Current_PK = Registery.Current_PK;
                        if (!Convert.IsDBNull(dr["Current_End"]))
                        {
                            Registery.Current_End = Convert.ToInt64(dr["Current_End"].ToString());
                        }
                        else Registery.Current_End = null;
                        Registery.oldData.Current_End = Registery.Current_End;
                        if (!Convert.IsDBNull(dr["Next_End"]))
                        {
                            Registery.Next_End = Convert.ToInt64(dr["Next_End"].ToString());
                        }
                        else Registery.Next_End = null;
                        Registery.oldData.Next_End = Registery.Next_End;
                        if (!Convert.IsDBNull(dr["Next_Start"]))
                        {
                            Registery.Next_Start = Convert.ToInt64(dr["Next_Start"].ToString());
                        }
                        else Registery.Next_Start = null;
                        Registery.oldData.Next_Start = Registery.Next_Start;

                        #endregion Table Structure



                        Registery.ResetChangesFlags();
                    }
                    else // There is no row at the position. 
                        Registery = null;

                    // Reached on both the found and not-found paths, so the reader is closed
                    // before true is returned either way.
                    dr.Close();

                    return true;
                }
                catch (Exception Ex)
                {
                    if (debugMode)
                        MessageBox.Show(Ex.Message);

                    if (debugExceptionsMode)
                        throw Ex;

                    Registery = null;
                    return false;
                }
            }
            /// <summary>
            /// Reloads this instance from the row whose Table_Name equals df_Table_Name,
            /// overwriting every column and clearing the flags. Unlike the out overloads, a missing
            /// row counts as failure: it throws inside, the inner handler catches it and the method
            /// returns false.
            /// </summary>
            public bool GetRecord()
            {
                try
                {

                    string condition;



                    // The condition is built as column tests that each end in " AND ", and the
                    // extra AND is cut afterwards. With the single key column, a df_Table_Name of
                    // "Stock" gives " WHERE Table_Name=N'Stock'".
                    condition = " WHERE ";
                    #region Table Structure

                    // Single quotes are doubled so the name stays inside the literal, e.g.
                    // Sales'24 becomes N'Sales''24'. The N prefix makes it a Unicode string, and a
                    // null name searches for the empty string.
                    condition = condition + "Table_Name=N'" + (df_Table_Name ?? "").Replace("'", "''") + "' AND ";
                    #endregion Table Structure



                    // Removes the trailing " AND " (five characters) left by the last column test.
                    condition = condition.Substring(0, condition.Length - 5);
                    string queryString = "SELECT * FROM [Registery]" + condition;
                    SqlDataReader dr;
                    try
                    {
                        // Uses its own SqlEngine on connectionString, as GetRecord(condition)
                        // does.
                        GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                        if (!sqlEngine.ReadData(queryString, out dr))
                            throw new Exception("Error in Get function");


                        if (dr.Read())
                        {
                            #region Table Structure
                            if (!Convert.IsDBNull(dr["Table_Name"]))
                            {
                                // Writes through this instance's own properties, so the setters
                                // raise flags that ResetChangesFlags clears once every column is
                                // read.
                                Table_Name = Convert.ToString(dr["Table_Name"].ToString());
                            }
                            else Table_Name = null;
                            oldData.Table_Name = Table_Name;
                            if (!Convert.IsDBNull(dr["Current_PK"]))
                            {
                                Current_PK = Convert.ToString(dr["Current_PK"].ToString());
                            }
                            else Current_PK = null;
                            oldData.Current_PK = Current_PK;
                            if (!Convert.IsDBNull(dr["Current_End"]))
                            {
                                Current_End = Convert.ToInt64(dr["Current_End"].ToString());
                            }
                            else Current_End = null;
                            oldData.Current_End = Current_End;
                            if (!Convert.IsDBNull(dr["Next_End"]))
                            {
                                Next_End = Convert.ToInt64(dr["Next_End"].ToString());
                            }
                            else Next_End = null;
                            oldData.Next_End = Next_End;
                            if (!Convert.IsDBNull(dr["Next_Start"]))
                            {
                                Next_Start = Convert.ToInt64(dr["Next_Start"].ToString());
                            }
                            else Next_Start = null;
                            oldData.Next_Start = Next_Start;

                            #endregion Table Structure
                            ResetChangesFlags();
                        }
                        else // There is no row at the position. 
                        {
                            // The reader is closed before throwing, and the not-found exception is
                            // then caught by the handler just below.
                            dr.Close();
                            throw new Exception("Record not found");
                        }


                        dr.Close();
                        return true;
                    }
                    catch (Exception Ex)
                    {
                        // Handles both query and not-found failures; without debugExceptionsMode,
                        // execution falls through to return false.
                        if (debugMode)
                            MessageBox.Show(Ex.Message);

                        if (debugExceptionsMode)
                            throw Ex;
                    }
                    return false;
                }
                catch (Exception Ex)
                {
                    // Catches failures outside the inner block and anything the inner handler
                    // rethrows in debugExceptionsMode. In that case, with debugMode also on, the
                    // same message is shown a second time before rethrowing again.
                    if (debugMode)
                        MessageBox.Show(Ex.Message);

                    if (debugExceptionsMode)
                        throw Ex;

                    return false;
                }
            }
            /// <summary>
            /// Looks up the row keyed by this instance's df_Table_Name but fills a new object,
            /// leaving this instance untouched. A missing row gives true with a null record, unlike
            /// GetRecord(), which returns false.
            /// </summary>
            public bool GetRecord(out ClsRegistery Registery)
            {

                string condition;



                condition = " WHERE ";
                #region Table Structure

                condition = condition + "Table_Name=N'" + (df_Table_Name ?? "").Replace("'", "''") + "' AND ";
                #endregion Table Structure



                condition = condition.Substring(0, condition.Length - 5);
                // The new object starts with the key. Every column, Table_Name included, is then
                // overwritten from the row if one is found.
                Registery = new ClsRegistery(df_Table_Name);
                string queryString = "SELECT * FROM [Registery]" + condition;
                SqlDataReader dr;
                try
                {
                    GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                    if (!sqlEngine.ReadData(queryString, out dr))
                        throw new Exception("Error in Get function");


                    if (dr.Read())
                    {
                        #region Table Structure
                        if (!Convert.IsDBNull(dr["Table_Name"]))
                        {
                            Registery.Table_Name = Convert.ToString(dr["Table_Name"].ToString());
                        }
                        else Registery.Table_Name = null;
                        Registery.oldData.Table_Name = Registery.Table_Name;
                        if (!Convert.IsDBNull(dr["Current_PK"]))
                        {
                            Registery.Current_PK = Convert.ToString(dr["Current_PK"].ToString());
                        }
                        else Registery.Current_PK = null;
                        Registery.oldData.Current_PK = Registery.Current_PK;
                        if (!Convert.IsDBNull(dr["Current_End"]))
                        {
                            Registery.Current_End = Convert.ToInt64(dr["Current_End"].ToString());
                        }
                        else Registery.Current_End = null;
                        Registery.oldData.Current_End = Registery.Current_End;
                        if (!Convert.IsDBNull(dr["Next_End"]))
                        {
                            Registery.Next_End = Convert.ToInt64(dr["Next_End"].ToString());
                        }
                        else Registery.Next_End = null;
                        Registery.oldData.Next_End = Registery.Next_End;
                        if (!Convert.IsDBNull(dr["Next_Start"]))
                        {
                            Registery.Next_Start = Convert.ToInt64(dr["Next_Start"].ToString());
                        }
                        else Registery.Next_Start = null;
                        Registery.oldData.Next_Start = Registery.Next_Start;

                        #endregion Table Structure
                        Registery.ResetChangesFlags();
                    }
                    else // There is no row at the position. 
                        Registery = null;


                    dr.Close();
                    return true;
                }
                catch (Exception Ex)
                {
                    if (debugMode)
                        MessageBox.Show(Ex.Message);

                    if (debugExceptionsMode)
                        throw Ex;

                    Registery = null;
                    return false;
                }
            }
            /// <summary>
            /// Returns every row matching the WHERE text in a new list, through the shared
            /// sqlEngine field rather than a fresh engine. No match gives true with an empty list.
            /// A failure gives false, and the list keeps any rows read before it.
            /// </summary>
            public bool GetRecords(string condition, out ArrayList RegisteryRecords)
            {
                RegisteryRecords = new ArrayList();
                ClsRegistery oneRecord;

                string queryString = @"SELECT * FROM [Registery]";
                queryString += " WHERE " + condition;
                SqlDataReader dr;

                try
                {
                    if (!sqlEngine.ReadData(queryString, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        // Each row gets its own instance, so list entries share no state; each one
                        // is snapshotted and has its flags cleared before being added.
                        oneRecord = new ClsRegistery();
                        #region Table Structure
                        if (!Convert.IsDBNull(dr["Table_Name"]))
                        {
                            oneRecord.Table_Name = Convert.ToString(dr["Table_Name"].ToString());
                        }
                        else oneRecord.Table_Name = null;
                        oneRecord.oldData.Table_Name = oneRecord.Table_Name;
                        if (!Convert.IsDBNull(dr["Current_PK"]))
                        {
                            oneRecord.Current_PK = Convert.ToString(dr["Current_PK"].ToString());
                        }
                        else oneRecord.Current_PK = null;
                        oneRecord.oldData.Current_PK = oneRecord.Current_PK;
                        if (!Convert.IsDBNull(dr["Current_End"]))
                        {
                            oneRecord.Current_End = Convert.ToInt64(dr["Current_End"].ToString());
                        }
                        else oneRecord.Current_End = null;
                        oneRecord.oldData.Current_End = oneRecord.Current_End;
                        if (!Convert.IsDBNull(dr["Next_End"]))
                        {
                            oneRecord.Next_End = Convert.ToInt64(dr["Next_End"].ToString());
                        }
                        else oneRecord.Next_End = null;
                        oneRecord.oldData.Next_End = oneRecord.Next_End;
                        if (!Convert.IsDBNull(dr["Next_Start"]))
                        {
                            oneRecord.Next_Start = Convert.ToInt64(dr["Next_Start"].ToString());
                        }
                        else oneRecord.Next_Start = null;
                        oneRecord.oldData.Next_Start = oneRecord.Next_Start;

                        #endregion Table Structure

                        oneRecord.ResetChangesFlags();
                        RegisteryRecords.Add(oneRecord);
                    }
                    dr.Close();
                    return true;
                }
                catch (Exception Ex)
                {
                    if (debugMode)
                        MessageBox.Show(Ex.Message);

                    if (debugExceptionsMode)
                        throw Ex;

                    return false;
                }
            }
            /// <summary>
            /// Same row mapping as GetRecords but with no WHERE clause. It loads the whole table in
            /// whatever order the server returns the rows, since the query has no ORDER BY.
            /// </summary>
            public bool GetAll(out ArrayList RegisteryRecords)
            {
                RegisteryRecords = new ArrayList();
                ClsRegistery oneRecord;
                string queryString = "SELECT * FROM [Registery]";
                SqlDataReader dr;

                try
                {
                    if (!sqlEngine.ReadData(queryString, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        oneRecord = new ClsRegistery();
                        #region Table Structure
                        if (!Convert.IsDBNull(dr["Table_Name"]))
                        {
                            oneRecord.Table_Name = Convert.ToString(dr["Table_Name"].ToString());
                        }
                        else oneRecord.Table_Name = null;
                        oneRecord.oldData.Table_Name = oneRecord.Table_Name;
                        if (!Convert.IsDBNull(dr["Current_PK"]))
                        {
                            oneRecord.Current_PK = Convert.ToString(dr["Current_PK"].ToString());
                        }
                        else oneRecord.Current_PK = null;
                        oneRecord.oldData.Current_PK = oneRecord.Current_PK;
                        if (!Convert.IsDBNull(dr["Current_End"]))
                        {
                            oneRecord.Current_End = Convert.ToInt64(dr["Current_End"].ToString());
                        }
                        else oneRecord.Current_End = null;
                        oneRecord.oldData.Current_End = oneRecord.Current_End;
                        if (!Convert.IsDBNull(dr["Next_End"]))
                        {
                            oneRecord.Next_End = Convert.ToInt64(dr["Next_End"].ToString());
                        }
                        else oneRecord.Next_End = null;
                        oneRecord.oldData.Next_End = oneRecord.Next_End;
                        if (!Convert.IsDBNull(dr["Next_Start"]))
                        {
                            oneRecord.Next_Start = Convert.ToInt64(dr["Next_Start"].ToString());
                        }
                        else oneRecord.Next_Start = null;
                        oneRecord.oldData.Next_Start = oneRecord.Next_Start;

                        #endregion Table Structure


                        oneRecord.ResetChangesFlags();
                        RegisteryRecords.Add(oneRecord);
                    }
                    dr.Close();

                    if (RegisteryRecords.Count == 0)
                        oneRecord = null;

                    return true;
                }
                catch (Exception Ex)
                {
                    if (debugMode)
                        MessageBox.Show(Ex.Message);

                    if (debugExceptionsMode)
                        throw Ex;

                    return false;
                }
            }
            /// <summary>
            /// Finds the row with the smallest colName value above cmpValue; GetRecord(condition)
            /// keeps only the first row of the sorted result. Example: Table_Name and "B" build
            /// Table_Name&gt;'B' ORDER BY Table_Name. cmpValue is quoted with its quotes doubled,
            /// while colName is inserted as given and must be a column name.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, out ClsRegistery nextRecord) // Gets the next record according the colName
            {
                return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
            }
            /// <summary>
            /// sqlCondition is appended after AND without parentheses, so an OR inside it binds
            /// looser than the comparison and can widen the match.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsRegistery nextRecord) // Gets the next record according the colName with condition sql statement
            {
                return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Mirror of GetNext: less-than with a descending sort gives the largest colName value
            /// below cmpValue, e.g. Table_Name&lt;'B' ORDER BY Table_Name DESC.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, out ClsRegistery prevRecord) // Gets the Previous record according the colName 
            {
                return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
            }
            /// <summary>
            /// sqlCondition is again joined by AND without parentheses, as in the matching GetNext
            /// overload.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsRegistery prevRecord) // Gets the Previous record according the colName with condition sql statement
            {
                return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }



            /// <summary>
            /// Sorts the whole table by colName and lets GetRecord(SqlDataReader) take the top row.
            /// A false from ReadData returns false. A false from GetRecord throws an exception that
            /// this method does not catch, so it reaches the caller. An empty table gives true with
            /// a null record.
            /// </summary>
            public bool GetFirst(string colName, out ClsRegistery firstRecord) // Gets the first record according the colName 
            {
                // Set first so the out value is defined on the early false return.
                firstRecord = null;
                SqlDataReader drecord;
                if (!sqlEngine.ReadData("SELECT * FROM [Registery] ORDER BY " + colName, out drecord))
                    return false;
                else
                {
                    if (!GetRecord(drecord, out firstRecord))
                        throw new Exception("Error in Get function");
                    else
                        drecord.Close();
                    return true;
                }

            }
            /// <summary>
            /// Same as the one-argument form, with sqlCondition placed in a WHERE clause ahead of
            /// the ORDER BY.
            /// </summary>
            public bool GetFirst(string colName, string sqlCondition, out ClsRegistery firstRecord) // Gets the first record according the colName with condition sql statement
            {
                firstRecord = null;
                SqlDataReader drecord;
                if (!sqlEngine.ReadData("SELECT * FROM [Registery] WHERE " + sqlCondition + " ORDER BY " + colName, out drecord))
                    return false;
                else
                {
                    if (!GetRecord(drecord, out firstRecord))
                        throw new Exception("Error in Get function");
                    else
                        drecord.Close();
                    return true;
                }
            }


            /// <summary>
            /// Descending order puts the largest colName value first; otherwise this matches
            /// GetFirst, including the uncaught exception when GetRecord fails.
            /// </summary>
            public bool GetLast(string colName, out ClsRegistery lastRecord)// Gets the last record according the colName 
            {
                lastRecord = null;
                SqlDataReader drecord;
                if (!sqlEngine.ReadData("SELECT * FROM [Registery] ORDER BY " + colName + " DESC", out drecord))
                    return false;
                else
                {
                    if (!GetRecord(drecord, out lastRecord))
                        throw new Exception("Error in Get function");
                    else
                        drecord.Close();
                    return true;
                }

            }
            /// <summary>
            /// Filtered form of GetLast: sqlCondition goes into the WHERE clause before the
            /// descending sort.
            /// </summary>
            public bool GetLast(string colName, string sqlCondition, out ClsRegistery lastRecord) // Gets the last record according the colName with condition sql statement
            {
                lastRecord = null;
                SqlDataReader drecord;
                if (!sqlEngine.ReadData("SELECT * FROM [Registery] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out drecord))
                    return false;
                else
                {
                    if (!GetRecord(drecord, out lastRecord))
                        throw new Exception("Error in Get function");
                    else
                        drecord.Close();
                    return true;
                }
            }

            #endregion Traversing Functions
            #region Update Functions

            public bool Add()
            {
                string queryString;
                string values = "";
                string fields = "";
                ClsAudit_actions tempAction;
                ClsAudit_logs newLog;
                ArrayList logs = new ArrayList();

                ArrayList SqlParameters = new ArrayList();



                try
                {
                    #region Table Structure
                    // A null string is sent as the empty string, so the inserted row holds ''
                    // rather than NULL.
                    if (Table_Name_changed)
                    {
                        fields += "Table_Name,";

                        values += "@Table_Name,";
                        SqlParameters.Add(new SqlParameter("@Table_Name", Table_Name ?? ""));
                        if (Table_Name_changed) // audit fields
                        {
                            // The three audit switches nest: the global audit setting first, then
                            // the table's audit_Registery, then the column's own flag.
                            if (audit)
                            {
                                if (audit_Registery)
                                {
                                    if (audit_Table_Name)
                                    {
                                        tempAction = new ClsAudit_actions();
                                        // Looks up the audit action registered for this table and
                                        // column and uses its key; the out argument replaces
                                        // tempAction with the record found.
                                        tempAction.GetRecord("act_table_name='Registery' AND act_column_name='Table_Name'", out tempAction);
                                        newLog = new ClsAudit_logs();
                                        newLog.log_act_key = tempAction.act_key;
                                        // An insert has no previous value, so the log carries only
                                        // the new value; it is queued in logs and written later.
                                        newLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        newLog.log_new_value = Table_Name.ToString();
                                        newLog.log_user_id = auditUserId;
                                        newLog.log_time = DateTime.Now;
                                        logs.Add(newLog);
                                    }
                                }
                            }
                        }
                    }
                    if (Current_PK_changed)
                    {
                        fields += "Current_PK,";

                        values += "@Current_PK,";
                        SqlParameters.Add(new SqlParameter("@Current_PK", Current_PK ?? ""));
                        if (Current_PK_changed) // audit fields
                        {
                            if (audit)
                            {
                                if (audit_Registery)
                                {
                                    if (audit_Current_PK)
                                    {
                                        tempAction = new ClsAudit_actions();
                                        tempAction.GetRecord("act_table_name='Registery' AND act_column_name='Current_PK'", out tempAction);
                                        newLog = new ClsAudit_logs();
                                        newLog.log_act_key = tempAction.act_key;
                                        newLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        newLog.log_new_value = Current_PK.ToString();
                                        newLog.log_user_id = auditUserId;
                                        newLog.log_time = DateTime.Now;
                                        logs.Add(newLog);
                                    }
                                }
                            }
                        }
                    }
                    if (Current_End_changed)
                    {
                        fields += "Current_End,";

                        values += "@Current_End,";
                        // Nullable numbers are sent as text: 100 goes as "100", and null goes as
                        // the empty string, which Nullable.ToString returns when there is no
                        // value.
                        SqlParameters.Add(new SqlParameter("@Current_End", Current_End.ToString()));
                        if (Current_End_changed) // audit fields
                        {
                            if (audit)
                            {
                                if (audit_Registery)
                                {
                                    if (audit_Current_End)
                                    {
                                        tempAction = new ClsAudit_actions();
                                        tempAction.GetRecord("act_table_name='Registery' AND act_column_name='Current_End'", out tempAction);
                                        newLog = new ClsAudit_logs();
                                        newLog.log_act_key = tempAction.act_key;
                                        newLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        newLog.log_new_value = Current_End.ToString();
                                        newLog.log_user_id = auditUserId;
                                        newLog.log_time = DateTime.Now;
                                        logs.Add(newLog);
                                    }
                                }
                            }
                        }
                    }
                    if (Next_End_changed)
                    {
                        fields += "Next_End,";

                        values += "@Next_End,";
                        SqlParameters.Add(new SqlParameter("@Next_End", Next_End.ToString()));
                        if (Next_End_changed) // audit fields
                        {
                            if (audit)
                            {
                                if (audit_Registery)
                                {
                                    if (audit_Next_End)
                                    {
                                        tempAction = new ClsAudit_actions();
                                        tempAction.GetRecord("act_table_name='Registery' AND act_column_name='Next_End'", out tempAction);
                                        newLog = new ClsAudit_logs();
                                        newLog.log_act_key = tempAction.act_key;
                                        newLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        newLog.log_new_value = Next_End.ToString();
                                        newLog.log_user_id = auditUserId;
                                        newLog.log_time = DateTime.Now;
                                        logs.Add(newLog);
                                    }
                                }
                            }
                        }
                    }
                    if (Next_Start_changed)
                    {
                        fields += "Next_Start,";

                        values += "@Next_Start,";
                        SqlParameters.Add(new SqlParameter("@Next_Start", Next_Start.ToString()));
                        if (Next_Start_changed) // audit fields
                        {
                            if (audit)
                            {
                                if (audit_Registery)
                                {
                                    if (audit_Next_Start)
                                    {
                                        tempAction = new ClsAudit_actions();
                                        tempAction.GetRecord("act_table_name='Registery' AND act_column_name='Next_Start'", out tempAction);
                                        newLog = new ClsAudit_logs();
                                        newLog.log_act_key = tempAction.act_key;
                                        newLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        newLog.log_new_value = Next_Start.ToString();
                                        newLog.log_user_id = auditUserId;
                                        newLog.log_time = DateTime.Now;
                                        logs.Add(newLog);
                                    }
                                }
                            }
                        }
                    }

                    #endregion Table Structure



                    // With no changed column there is nothing to insert, and the method reports
                    // success without touching the database or writing audit logs.
                    if (fields == "")
                        return true;

                    // Strips the trailing comma that the last column left on both lists.
                    fields = fields.Substring(0, fields.Length - 1);
                    values = values.Substring(0, values.Length - 1);



                    queryString = "INSERT INTO [Registery] (" + fields + ") VALUES (" + values + ")";

                    // Picks the parameterless NonQueryCommand when no parameters were collected,
                    // and the overload taking the parameter list otherwise.
                    if (SqlParameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(queryString))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(queryString, SqlParameters))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }


                    #region Table Structure
                    // After a successful insert the snapshot takes the inserted values and the
                    // flags are cleared. Calling Add again right away finds nothing changed and
                    // returns true without inserting.
                    oldData.Table_Name = Table_Name;
                    oldData.Current_PK = Current_PK;
                    oldData.Current_End = Current_End;
                    oldData.Next_End = Next_End;
                    oldData.Next_Start = Next_Start;
                    ResetChangesFlags();
                    #endregion Table Structure



                    // Replication Record
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (SqlParameters.Count == 0)
                                Replicate(queryString);
                            else Replicate(queryString, SqlParameters);

                    // Runs after the insert and after replication, which happens only when both
                    // replicationActive checks are true. Queued audit logs are written one at a
                    // time, and the Windows Forms message queue is pumped before each write.
                    foreach (ClsAudit_logs log in logs)
                    {
                        Application.DoEvents();
                        log.Add();
                    }

                    return true;
                }
                catch (Exception Ex)
                {
                    // Any exception ends here, including one from an audit action lookup or a log
                    // write. An INSERT that already ran is not undone.
                    if (debugMode)
                        MessageBox.Show(Ex.Message);

                    if (debugExceptionsMode)
                        throw Ex;

                    return false;
                }
            }
            #endregion Update Functions
        }

        #endregion Registery Class






    }
}
