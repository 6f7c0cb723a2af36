/*
 * Reads rows of the lookup_titles and lookup_values tables into objects and writes lookup_values
 * rows back using SQL text built by string concatenation. Each read copies a row's columns through
 * the property setters and mirrors them into oldData. Where the flags are shown, it then clears
 * them, so a freshly loaded lookup_values object reports no pending changes. Setting a property
 * later raises its flag, and Add or AddSqlCommands insert only the flagged columns: Add runs the
 * statement at once through the shared sqlEngine, while AddSqlCommands queues it into caller-owned
 * lists for a batch. The database methods other than GetFirst and GetLast catch exceptions and
 * return false. They show the message when debugMode is on and rethrow when debugExceptionsMode is
 * on.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

using GenericDBEngine;

public static partial class ClsFenmevik
{
        public partial class ClsLookup_titles
        {
                /// <summary>
                /// class to hold lookup_titles table static functions
                /// </summary>
                public static partial class Functions
                {
                        /// <summary>
                        /// Builds SELECT * FROM [lookup_titles] WHERE followed by the caller's
                        /// condition. The condition must therefore be a bare SQL predicate such as
                        /// lut_status=1, without the WHERE keyword. An empty condition leaves WHERE
                        /// with nothing after it, so the query fails, lands in the catch and
                        /// returns false.
                        /// </summary>
                        public static bool GetRecords(string condition, out ArrayList lookup_titlesRecords)
                        {

                                // The list is created before the query runs, so it is non-null on
                                // every return. It is empty when no row matches, and it holds the
                                // rows read so far if an exception stops the loop part way.
                                lookup_titlesRecords = new ArrayList();

                                ClsLookup_titles lookup_titles;
                                // formulate the get sql query
                                string sqlQuery = "SELECT * FROM [lookup_titles]";
                                // The condition is pasted in verbatim, so quoting any text values
                                // inside it, for example lut_name='Mr', is the caller's job.
                                sqlQuery += " WHERE " + condition;

                                // create a reader and execute the sql query
                                SqlDataReader dr;

                                // ReadData reports failure by returning false. Turning that into
                                // an exception sends it through the same catch as driver errors,
                                // so both end as a false return.
                                try
                                {
                                        //execute sql query
                                        if (!sqlEngine.ReadData(sqlQuery, out dr))
                                                throw new Exception("Error in Get function");

                                        //retrive the results
                                        while (dr.Read())
                                        {
                                                // A new object is needed for each row because each
                                                // one is added to the list by reference. Reusing one
                                                // instance would leave every list entry showing the
                                                // last row read.
                                                lookup_titles = new ClsLookup_titles();

                                                // Each column is read as its string form and then
                                                // parsed: a lut_id of 42 becomes "42" and then 42L.
                                                // A database NULL maps to 0 for numbers and to null
                                                // for text, so a stored 0 cannot be told apart from
                                                // a NULL afterwards.
                                                if (!Convert.IsDBNull(dr["lut_id"]))
                                                        lookup_titles.lut_id = Convert.ToInt64(dr["lut_id"].ToString());
                                                else lookup_titles.lut_id = 0;
                                                lookup_titles.oldData.lut_id = lookup_titles.lut_id;
                                                if (!Convert.IsDBNull(dr["lut_name"]))
                                                        lookup_titles.lut_name = Convert.ToString(dr["lut_name"].ToString());
                                                else lookup_titles.lut_name = null;
                                                lookup_titles.oldData.lut_name = lookup_titles.lut_name;
                                                if (!Convert.IsDBNull(dr["lut_desc"]))
                                                        lookup_titles.lut_desc = Convert.ToString(dr["lut_desc"].ToString());
                                                else lookup_titles.lut_desc = null;
                                                lookup_titles.oldData.lut_desc = lookup_titles.lut_desc;
                                                if (!Convert.IsDBNull(dr["lut_status"]))
                                                        lookup_titles.lut_status = Convert.ToInt32(dr["lut_status"].ToString());
                                                else lookup_titles.lut_status = 0;
                                                // Once this line runs, the live fields and oldData
                                                // hold the same values for all four columns.
                                                lookup_titles.oldData.lut_status = lookup_titles.lut_status;

                                                // clear the changes
                                                lookup_titles.ResetChangesFlags();

                                                // add current object to the collection
                                                lookup_titlesRecords.Add(lookup_titles);
                                        }
                                        //close the reader
                                        dr.Close();

                                        // True with an empty list means the query ran but matched
                                        // nothing. Only a false return signals a problem.
                                        return true;
                                }
                                catch (Exception e)
                                {
                                        // The two debug switches are independent. With both on,
                                        // the message box appears first and then the exception is
                                        // rethrown, so the caller never gets a return value.
                                        if (debugMode)
                                                System.Windows.Forms.MessageBox.Show(e.Message);
                                        if (debugExceptionsMode)
                                                throw e;
                                        // When debugExceptionsMode is off, false is the only
                                        // failure signal. The list may still hold the rows added
                                        // before the failure.
                                        return false;
                                }
                        }

                        /// <summary>
                        /// Function that returns the search on the table
                        /// </summary>
                        public static bool GetAll(out ArrayList lookup_titlesRecords)
                        {
                                // associate the out parameters
                                lookup_titlesRecords = new ArrayList();

                                // set a lookup_titles holder
                                ClsLookup_titles lookup_titles;

                                // formulate the get sql query
                                string sqlQuery = "SELECT * FROM [lookup_titles]";

                                // create a reader and execute the sql query
                                SqlDataReader dr;

                                // Uses the same row mapping as GetRecords but with no WHERE
                                // clause, so every row of lookup_titles is loaded into memory in
                                // one pass.
                                try
                                {
                                        //execute sql query
                                        if (!sqlEngine.ReadData(sqlQuery, out dr))
                                                throw new Exception("Error in Get function");

                                        //retrive the results
                                        while (dr.Read())
                                        {
                                                lookup_titles = new ClsLookup_titles();

                                                // As in GetRecords, a NULL id becomes 0 and each
                                                // value is parsed from its string form.
                                                if (!Convert.IsDBNull(dr["lut_id"]))
                                                        lookup_titles.lut_id = Convert.ToInt64(dr["lut_id"].ToString());
                                                else lookup_titles.lut_id = 0;
                                                lookup_titles.oldData.lut_id = lookup_titles.lut_id;
                                                if (!Convert.IsDBNull(dr["lut_name"]))
                                                        lookup_titles.lut_name = Convert.ToString(dr["lut_name"].ToString());
                                                else lookup_titles.lut_name = null;
                                                lookup_titles.oldData.lut_name = lookup_titles.lut_name;
                                                if (!Convert.IsDBNull(dr["lut_desc"]))
                                                        lookup_titles.lut_desc = Convert.ToString(dr["lut_desc"].ToString());
                                                else lookup_titles.lut_desc = null;
                                                lookup_titles.oldData.lut_desc = lookup_titles.lut_desc;
                                                if (!Convert.IsDBNull(dr["lut_status"]))
                                                        lookup_titles.lut_status = Convert.ToInt32(dr["lut_status"].ToString());
                                                else lookup_titles.lut_status = 0;
                                                lookup_titles.oldData.lut_status = lookup_titles.lut_status;

                                                // clear the changes
                                                lookup_titles.ResetChangesFlags();

                                                // add current object to the collection
                                                lookup_titlesRecords.Add(lookup_titles);
                                        }
                                        //close the reader
                                        dr.Close();

                                        // Also true when the table is empty; the list is then
                                        // empty.
                                        return true;
                                }
                                catch (Exception e)
                                {
                                        if (debugMode)
                                                System.Windows.Forms.MessageBox.Show(e.Message);
                                        if (debugExceptionsMode)
                                                throw e;
                                        return false;
                                }
                        }
                }

        }

        [Serializable]
        public partial class ClsLookup_values
        {
                #region members
                /// <summary>
                /// Default SELECT over the whole lookup_values table, readable and replaceable
                /// through BasicQueryString.
                /// </summary>
                private string basicQueryString = "SELECT * FROM [lookup_values]";
                /// <summary>
                /// SQL queries that DependanciesExist runs in list order. Any query that returns a
                /// row counts as a dependency.
                /// </summary>
                public ArrayList relationshipChecks = new ArrayList();
                /// <summary>
                /// There is one flag per column. The property setters raise them and
                /// ResetChangesFlags lowers them all. Add and AddSqlCommands put a column into the
                /// INSERT only while its flag is raised.
                /// </summary>
                public bool luv_id_changed = false;
                public bool luv_title_id_changed = false;
                public bool luv_name_changed = false;
                public bool luv_desc_changed = false;
                public bool luv_status_changed = false;
                #endregion

                #region oldDataClass

                /// <summary>
                /// Holds the last loaded or saved values. The luv_name and luv_desc setters compare
                /// against it to ignore repeated assignments, and the read and add methods
                /// overwrite it.
                /// </summary>
                ClsLookup_values.OldData oldData = new ClsLookup_values.OldData();

                #endregion

                #region private data members
                /// <summary>
                /// Backing fields that the key-based GetRecord overloads read directly when
                /// building their WHERE clauses.
                /// </summary>
                private long df_luv_id;
                private long df_luv_title_id;
                private string df_luv_name;
                private string df_luv_desc;
                private int df_luv_status;
                #endregion

                #region constructors
                /// <summary>
                /// Leaves every field at its default and every flag false. Calling Add on an
                /// untouched instance therefore builds no statement and returns true.
                /// </summary>
                public ClsLookup_values()
                {
                }

                /// <summary>
                /// Sets both key columns through their setters, which raises luv_id_changed and
                /// luv_title_id_changed. An Add on this instance therefore includes both keys in
                /// its INSERT.
                /// </summary>
                public ClsLookup_values(long luv_id, long luv_title_id)
                {
                        this.luv_id = luv_id;
                        this.luv_title_id = luv_title_id;
                }
                #endregion

                /// <summary>
                /// Stops at the first query that finds data and returns true with dependancyExists
                /// set. The return value says whether the checks could run; dependancyExists says
                /// what they found. With an empty relationshipChecks list the loop never runs, and
                /// dependancyExists keeps its initial true.
                /// </summary>
                public bool DependanciesExist(out bool dependancyExists)
                {
                        dependancyExists = true;

                        try
                        {
                                foreach (string sqlQuery in relationshipChecks)
                                {
                                        // If DataExists itself fails, the method returns false at
                                        // once. dependancyExists then holds whatever that failed
                                        // call assigned to it.
                                        if (!sqlEngine.DataExists(sqlQuery, out dependancyExists))
                                                return false;
                                        if (dependancyExists)
                                                return true;
                                }

                                // If the list was not empty, every check ran without finding data,
                                // so dependancyExists holds false from the last call.
                                return true;
                        }
                        catch (Exception e)
                        {
                                if (debugMode)
                                        System.Windows.Forms.MessageBox.Show(e.Message);
                                if (debugExceptionsMode)
                                        throw e;
                                // dependancyExists keeps its last assigned value here too, so
                                // callers can rely on it only when the method returned true.
                                return false;
                        }
                }

                /// <summary>
                /// Returns the table name rather than any field values, so every instance prints as
                /// the same text.
                /// </summary>
                public override string ToString()
                {
                        return "lookup_values";
                }

                /// <summary>
                /// Doubles each single quote so the value can sit inside a quoted SQL literal: it's
                /// becomes it''s. A null value passes through as null.
                /// </summary>
                private static string EscapeSqlValue(string value)
                {
                        return value == null ? null : value.Replace("'", "''");
                }

                #region string conversion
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

                #region public properties
                // properties for the lookup_values

                public long luv_id
                {
                        get
                        {
                                return df_luv_id;
                        }
                        // Setting the key always raises its flag, even when the value is
                        // unchanged, and it does not touch oldData. The read methods copy the key
                        // into oldData themselves on the following line.
                        set
                        {
                                df_luv_id = value;
                                luv_id_changed = true;
                        }
                }

                public long luv_title_id
                {
                        get
                        {
                                return df_luv_title_id;
                        }
                        // Behaves like the luv_id setter: the flag is raised on every assignment
                        // and oldData is left to the caller.
                        set
                        {
                                df_luv_title_id = value;
                                luv_title_id_changed = true;
                        }
                }

                public string luv_name
                {
                        get
                        {
                                return df_luv_name;
                        }
                        // Only a value that differs from oldData's copy is accepted: it updates
                        // the field, moves oldData to the new value and raises the flag. Assigning
                        // the same value again does nothing, so a raised flag stays raised until
                        // ResetChangesFlags.
                        set
                        {
                                // C# string inequality compares content, and null equals only
                                // null, so assigning null after null is ignored.
                                if (oldData.luv_name != value)
                                {
                                        df_luv_name = value;
                                        oldData.luv_name = value;
                                        luv_name_changed = true;
                                }
                        }
                }

                public string luv_desc
                {
                        get
                        {
                                return df_luv_desc;
                        }
                        // Follows the same rule as luv_name: a repeated value neither changes the
                        // field nor raises luv_desc_changed.
                        set
                        {
                                if (oldData.luv_desc != value)
                                {
                                        df_luv_desc = value;
                                        oldData.luv_desc = value;
                                        luv_desc_changed = true;
                                }
                        }
                }

                public int luv_status
                {
                        get
                        {
                                return df_luv_status;
                        }
                        // Unlike the text setters there is no comparison. Any assignment, even of
                        // the current value, raises luv_status_changed and overwrites
                        // oldData.luv_status.
                        set
                        {
                                df_luv_status = value;
                                oldData.luv_status = value;
                                luv_status_changed = true;
                        }
                }

                #endregion

                /// <summary>
                /// Lowers all five flags without touching the field values or oldData. Afterwards,
                /// Add and AddSqlCommands find nothing to insert until a setter runs again.
                /// </summary>
                public void ResetChangesFlags()
                {
                        luv_id_changed = false;
                        luv_title_id_changed = false;
                        luv_name_changed = false;
                        luv_desc_changed = false;
                        luv_status_changed = false;
                }

                // get a specific structure from the data table
                public bool GetRecord(SqlDataReader dr, out ClsLookup_values lookup_values)
                {
                        // initialize the returned record
                        lookup_values = new ClsLookup_values(); 

                        // Reads at most one row from a reader that the caller opened and still
                        // owns. The reader is left open and positioned after that row, so closing
                        // it is up to the caller, as GetFirst and GetLast do.
                        try
                        {
                                if (dr.Read())
                                {
                                        // Values pass through the setters, so each text column is
                                        // compared to the new object's oldData before being
                                        // stored. The line after each setter then copies whatever
                                        // the field holds into oldData.
                                        if (!Convert.IsDBNull(dr["luv_id"]))
                                                lookup_values.luv_id = Convert.ToInt64(dr["luv_id"].ToString());
                                        else lookup_values.luv_id = 0;
                                        lookup_values.oldData.luv_id = lookup_values.luv_id;
                                        if (!Convert.IsDBNull(dr["luv_title_id"]))
                                                lookup_values.luv_title_id = Convert.ToInt64(dr["luv_title_id"].ToString());
                                        else lookup_values.luv_title_id = 0;
                                        lookup_values.oldData.luv_title_id = lookup_values.luv_title_id;
                                        if (!Convert.IsDBNull(dr["luv_name"]))
                                                lookup_values.luv_name = Convert.ToString(dr["luv_name"].ToString());
                                        else lookup_values.luv_name = null;
                                        lookup_values.oldData.luv_name = lookup_values.luv_name;
                                        if (!Convert.IsDBNull(dr["luv_desc"]))
                                                lookup_values.luv_desc = Convert.ToString(dr["luv_desc"].ToString());
                                        else lookup_values.luv_desc = null;
                                        lookup_values.oldData.luv_desc = lookup_values.luv_desc;
                                        if (!Convert.IsDBNull(dr["luv_status"]))
                                                lookup_values.luv_status = Convert.ToInt32(dr["luv_status"].ToString());
                                        else lookup_values.luv_status = 0;
                                        // All five columns are now mirrored in oldData, which is
                                        // the baseline the text setters compare against for later
                                        // edits.
                                        lookup_values.oldData.luv_status = lookup_values.luv_status;

                                        // reset the changed values
                                        lookup_values.ResetChangesFlags();
                                }
                                else
                                        lookup_values = null;

                                // True with a null record means the reader had no more rows. False
                                // with a null record means an exception, so callers must check
                                // both the result and the record.
                                return true;
                        }
                        catch (Exception e)
                        {
                                if (debugMode)
                                        System.Windows.Forms.MessageBox.Show(e.Message);
                                if (debugExceptionsMode)
                                        throw e;
                                lookup_values = null;
                                return false;
                        }
                }

                // get a specific structure from the data table
                public bool GetRecord(string condition, out ClsLookup_values lookup_values)
                {
                        // initialize the returned record
                        lookup_values = new ClsLookup_values(); 

                        // formulate the get sql query
                        string sqlQuery = "SELECT * FROM [lookup_values]";
                        // The caller's condition follows WHERE verbatim and may carry its own
                        // ORDER BY. GetNext and GetPrevious rely on this to make the first row the
                        // one they want. Only that first row is read, and any others are dropped
                        // when the reader closes.
                        sqlQuery += " WHERE " + condition;

                        // create a reader and execute the sql query
                        SqlEngine dbEngine;
                        SqlDataReader dr;

                        try
                        {
                                // Builds its own SqlEngine from connectionString instead of using
                                // the shared sqlEngine that the list reads use.
                                dbEngine = new SqlEngine(connectionString);

                                //execute sql query
                                if (!dbEngine.ReadData(sqlQuery, out dr))
                                        throw new Exception("Error in Get function");

                                // A missing row is not an error here: the record becomes null and
                                // the method still returns true.
                                if (dr.Read())
                                {
                                        if (!Convert.IsDBNull(dr["luv_id"]))
                                                lookup_values.luv_id = Convert.ToInt64(dr["luv_id"].ToString());
                                        else lookup_values.luv_id = 0;
                                        lookup_values.oldData.luv_id = lookup_values.luv_id;
                                        if (!Convert.IsDBNull(dr["luv_title_id"]))
                                                lookup_values.luv_title_id = Convert.ToInt64(dr["luv_title_id"].ToString());
                                        else lookup_values.luv_title_id = 0;
                                        lookup_values.oldData.luv_title_id = lookup_values.luv_title_id;
                                        if (!Convert.IsDBNull(dr["luv_name"]))
                                                lookup_values.luv_name = Convert.ToString(dr["luv_name"].ToString());
                                        else lookup_values.luv_name = null;
                                        lookup_values.oldData.luv_name = lookup_values.luv_name;
                                        if (!Convert.IsDBNull(dr["luv_desc"]))
                                                lookup_values.luv_desc = Convert.ToString(dr["luv_desc"].ToString());
                                        else lookup_values.luv_desc = null;
                                        lookup_values.oldData.luv_desc = lookup_values.luv_desc;
                                        if (!Convert.IsDBNull(dr["luv_status"]))
                                                lookup_values.luv_status = Convert.ToInt32(dr["luv_status"].ToString());
                                        else lookup_values.luv_status = 0;
                                        lookup_values.oldData.luv_status = lookup_values.luv_status;

                                        // reset the changed values
                                        lookup_values.ResetChangesFlags();
                                }
                                else
                                        lookup_values = null;

                                //close the reader
                                dr.Close();

                                return true;
                        }
                        catch (Exception e)
                        {
                                if (debugMode)
                                        System.Windows.Forms.MessageBox.Show(e.Message);
                                if (debugExceptionsMode)
                                        throw e;
                                lookup_values = null;
                                return false;
                        }
                }

                /// <summary>
                /// Reloads this instance from the row whose two key columns match df_luv_id and
                /// df_luv_title_id, so both keys must be set first. Unlike the overloads that
                /// return null, a missing row is an error here: it ends as false, or as a rethrow
                /// under debugExceptionsMode.
                /// </summary>
                public bool GetRecord()
                {
                        /// used the primary keys as the query

                        // formulate the condition
                        string condition = " WHERE ";
                        // Each key is quoted and every term ends with " AND ". For example, keys 5
                        // and 7 give " WHERE luv_id='5' AND luv_title_id='7' AND ".
                        condition = condition + 
                                "luv_id='" + df_luv_id.ToString() + "' AND " +
                                "luv_title_id='" + df_luv_title_id.ToString() + "' AND ";
                        // Dropping the last five characters removes the trailing " AND ", which
                        // leaves " WHERE luv_id='5' AND luv_title_id='7'".
                        condition = condition.Substring(0, condition.Length - 5);

                        // formulate the get sql query
                        string sqlQuery = "SELECT * FROM [lookup_values]" + condition;

                        // create a reader and execute the sql query
                        SqlEngine dbEngine;
                        SqlDataReader dr;

                        try
                        {
                                // Like the condition overload, this builds a fresh SqlEngine from
                                // connectionString.
                                dbEngine = new SqlEngine(connectionString);

                                //execute sql query
                                if (!dbEngine.ReadData(sqlQuery, out dr))
                                        throw new Exception("Error in Get function");

                                // Fields are overwritten through the setters. For luv_name and
                                // luv_desc, a value equal to oldData's current copy is skipped,
                                // and the next line sets oldData to whatever the field then holds.
                                if (dr.Read())
                                {
                                        if (!Convert.IsDBNull(dr["luv_id"]))
                                                this.luv_id = Convert.ToInt64(dr["luv_id"].ToString());
                                        else this.luv_id = 0;
                                        oldData.luv_id = this.luv_id;
                                        if (!Convert.IsDBNull(dr["luv_title_id"]))
                                                this.luv_title_id = Convert.ToInt64(dr["luv_title_id"].ToString());
                                        else this.luv_title_id = 0;
                                        oldData.luv_title_id = this.luv_title_id;
                                        if (!Convert.IsDBNull(dr["luv_name"]))
                                                this.luv_name = Convert.ToString(dr["luv_name"].ToString());
                                        else this.luv_name = null;
                                        oldData.luv_name = this.luv_name;
                                        if (!Convert.IsDBNull(dr["luv_desc"]))
                                                this.luv_desc = Convert.ToString(dr["luv_desc"].ToString());
                                        else this.luv_desc = null;
                                        oldData.luv_desc = this.luv_desc;
                                        if (!Convert.IsDBNull(dr["luv_status"]))
                                                this.luv_status = Convert.ToInt32(dr["luv_status"].ToString());
                                        else this.luv_status = 0;
                                        oldData.luv_status = this.luv_status;
                                        // Clearing the flags last discards pending edits on this
                                        // instance. After a reload it reports no changes, even for
                                        // columns modified before the call.
                                        ResetChangesFlags();
                                }
                                else
                                {
                                        // The reader is closed here because the throw skips the
                                        // Close below. The exception is then caught by this
                                        // method's own catch.
                                        dr.Close();
                                        throw new Exception("Record not found");
                                }

                                //close the reader
                                dr.Close();

                                return true;
                        }
                        catch (Exception e)
                        {
                                if (debugMode)
                                        System.Windows.Forms.MessageBox.Show(e.Message);
                                if (debugExceptionsMode)
                                        throw e;
                                return false;
                        }
                }

                /// <summary>
                /// Looks up the row for this instance's keys but loads it into a new object,
                /// leaving this instance unchanged. A missing row yields null and true.
                /// </summary>
                public bool GetRecord(out ClsLookup_values lookup_values)
                {
                        /// used the primary keys as the query

                        // formulate the condition
                        string condition = " WHERE ";
                        condition = condition + 
                                "luv_id='" + df_luv_id.ToString() + "' AND " +
                                "luv_title_id='" + df_luv_title_id.ToString() + "' AND ";
                        condition = condition.Substring(0, condition.Length - 5);

                        // formulate the get sql query
                        lookup_values = new ClsLookup_values(df_luv_id, df_luv_title_id);
                        // The new object starts with both keys set and flagged. Those values are
                        // overwritten from the row and its flags cleared below, and on a miss the
                        // object is replaced by null.
                        string sqlQuery = "SELECT * FROM [lookup_values]" + condition;

                        // create a reader and execute the sql query
                        SqlEngine dbEngine;
                        SqlDataReader dr;

                        try
                        {
                                dbEngine = new SqlEngine(connectionString);

                                //execute sql query
                                if (!dbEngine.ReadData(sqlQuery, out dr))
                                        throw new Exception("Error in Get function");

                                if (dr.Read())
                                {
                                        if (!Convert.IsDBNull(dr["luv_id"]))
                                                lookup_values.luv_id = Convert.ToInt64(dr["luv_id"].ToString());
                                        else lookup_values.luv_id = 0;
                                        lookup_values.oldData.luv_id = lookup_values.luv_id;
                                        if (!Convert.IsDBNull(dr["luv_title_id"]))
                                                lookup_values.luv_title_id = Convert.ToInt64(dr["luv_title_id"].ToString());
                                        else lookup_values.luv_title_id = 0;
                                        lookup_values.oldData.luv_title_id = lookup_values.luv_title_id;
                                        if (!Convert.IsDBNull(dr["luv_name"]))
                                                lookup_values.luv_name = Convert.ToString(dr["luv_name"].ToString());
                                        else lookup_values.luv_name = null;
                                        lookup_values.oldData.luv_name = lookup_values.luv_name;
                                        if (!Convert.IsDBNull(dr["luv_desc"]))
                                                lookup_values.luv_desc = Convert.ToString(dr["luv_desc"].ToString());
                                        else lookup_values.luv_desc = null;
                                        lookup_values.oldData.luv_desc = lookup_values.luv_desc;
                                        if (!Convert.IsDBNull(dr["luv_status"]))
                                                lookup_values.luv_status = Convert.ToInt32(dr["luv_status"].ToString());
                                        else lookup_values.luv_status = 0;
                                        lookup_values.oldData.luv_status = lookup_values.luv_status;
                                        // Only the returned object's flags are cleared; this
                                        // instance's own flags and oldData stay as they were.
                                        lookup_values.ResetChangesFlags();
                                }
                                else
                                        lookup_values = null;

                                //close the reader
                                dr.Close();

                                return true;
                        }
                        catch (Exception e)
                        {
                                if (debugMode)
                                        System.Windows.Forms.MessageBox.Show(e.Message);
                                if (debugExceptionsMode)
                                        throw e;
                                lookup_values = null;
                                return false;
                        }
                }

                // get and populate the record based on the conditions 
                public bool GetRecords(string condition, out ArrayList lookup_valuesRecords)
                {

                        // Associate the out parameters
                        lookup_valuesRecords = new ArrayList();

                        // Create the lookup_values to retrieve the rows
                        ClsLookup_values lookup_values;

                        // formulate the sql query
                        string sqlQuery = "SELECT * FROM [lookup_values]";
                        // Instance version of the condition query. It uses the shared sqlEngine
                        // rather than a fresh engine, and it collects every matching row instead
                        // of only the first.
                        sqlQuery += " WHERE " + condition;

                        // create a reader and execute the sql query
                        SqlDataReader dr;

                        try
                        {
                                //execute sql query
                                if (!sqlEngine.ReadData(sqlQuery, out dr))
                                        throw new Exception("Error in Get function");

                                //retrive the results
                                while (dr.Read())
                                {
                                        // A fresh object is needed for each row because each list
                                        // entry must be a separate record.
                                        lookup_values = new ClsLookup_values();

                                        if (!Convert.IsDBNull(dr["luv_id"]))
                                                lookup_values.luv_id = Convert.ToInt64(dr["luv_id"].ToString());
                                        else lookup_values.luv_id = 0;
                                        lookup_values.oldData.luv_id = lookup_values.luv_id;
                                        if (!Convert.IsDBNull(dr["luv_title_id"]))
                                                lookup_values.luv_title_id = Convert.ToInt64(dr["luv_title_id"].ToString());
                                        else lookup_values.luv_title_id = 0;
                                        lookup_values.oldData.luv_title_id = lookup_values.luv_title_id;
                                        if (!Convert.IsDBNull(dr["luv_name"]))
                                                lookup_values.luv_name = Convert.ToString(dr["luv_name"].ToString());
                                        else lookup_values.luv_name = null;
                                        lookup_values.oldData.luv_name = lookup_values.luv_name;
                                        if (!Convert.IsDBNull(dr["luv_desc"]))
                                                lookup_values.luv_desc = Convert.ToString(dr["luv_desc"].ToString());
                                        else lookup_values.luv_desc = null;
                                        lookup_values.oldData.luv_desc = lookup_values.luv_desc;
                                        // luv_status is parsed as Int32 from its text, so a stored
                                        // 1 becomes "1" and then 1.
                                        if (!Convert.IsDBNull(dr["luv_status"]))
                                                lookup_values.luv_status = Convert.ToInt32(dr["luv_status"].ToString());
                                        else lookup_values.luv_status = 0;
                                        lookup_values.oldData.luv_status = lookup_values.luv_status;

                                        // clear the changes
                                        lookup_values.ResetChangesFlags();

                                        // add current object to the collection
                                        lookup_valuesRecords.Add(lookup_values);
                                }
                                //close the reader
                                dr.Close();

                                return true;
                        }
                        catch (Exception e)
                        {
                                if (debugMode)
                                        System.Windows.Forms.MessageBox.Show(e.Message);
                                if (debugExceptionsMode)
                                        throw e;
                                // With debugExceptionsMode off, the caller gets false and a list
                                // holding the rows added before the failure.
                                return false;
                        }
                }

                /// <summary>
                /// Function that returns the search on the table
                /// </summary>
                public bool GetAll(out ArrayList lookup_valuesRecords)
                {
                        // associate the out parameters
                        lookup_valuesRecords = new ArrayList();

                        // set a lookup_values holder
                        ClsLookup_values lookup_values;

                        // formulate the get sql query
                        string sqlQuery = "SELECT * FROM [lookup_values]";

                        // create a reader and execute the sql query
                        SqlDataReader dr;

                        // Loads every row of lookup_values with no filter and no ORDER BY, so the
                        // list order is whatever order the database returns.
                        try
                        {
                                //execute sql query
                                if (!sqlEngine.ReadData(sqlQuery, out dr))
                                        throw new Exception("Error in Get function");

                                //retrive the results
                                while (dr.Read())
                                {
                                        lookup_values = new ClsLookup_values();

                                        if (!Convert.IsDBNull(dr["luv_id"]))
                                                lookup_values.luv_id = Convert.ToInt64(dr["luv_id"].ToString());
                                        else lookup_values.luv_id = 0;
                                        lookup_values.oldData.luv_id = lookup_values.luv_id;
                                        if (!Convert.IsDBNull(dr["luv_title_id"]))
                                                lookup_values.luv_title_id = Convert.ToInt64(dr["luv_title_id"].ToString());
                                        else lookup_values.luv_title_id = 0;
                                        lookup_values.oldData.luv_title_id = lookup_values.luv_title_id;
                                        if (!Convert.IsDBNull(dr["luv_name"]))
                                                lookup_values.luv_name = Convert.ToString(dr["luv_name"].ToString());
                                        else lookup_values.luv_name = null;
                                        lookup_values.oldData.luv_name = lookup_values.luv_name;
                                        if (!Convert.IsDBNull(dr["luv_desc"]))
                                                lookup_values.luv_desc = Convert.ToString(dr["luv_desc"].ToString());
                                        else lookup_values.luv_desc = null;
                                        lookup_values.oldData.luv_desc = lookup_values.luv_desc;
                                        if (!Convert.IsDBNull(dr["luv_status"]))
                                                lookup_values.luv_status = Convert.ToInt32(dr["luv_status"].ToString());
                                        else lookup_values.luv_status = 0;
                                        lookup_values.oldData.luv_status = lookup_values.luv_status;

                                        // clear the changes
                                        lookup_values.ResetChangesFlags();

                                        // add current object to the collection
                                        lookup_valuesRecords.Add(lookup_values);
                                }
                                //close the reader
                                dr.Close();

                                return true;
                        }
                        catch (Exception e)
                        {
                                if (debugMode)
                                        System.Windows.Forms.MessageBox.Show(e.Message);
                                if (debugExceptionsMode)
                                        throw e;
                                return false;
                        }
                }

                #region Functions for stepping through table records
                /// <summary>
                /// Delegates to GetRecord(condition, ...). For example, colName luv_name and
                /// cmpValue B give luv_name&gt;'B' ORDER BY luv_name after WHERE, so the first row
                /// read has the smallest luv_name above B. Rows equal to cmpValue are skipped, so
                /// duplicate values are stepped over together. Past the end, nextRecord is null and
                /// the result is true.
                /// </summary>
                public bool GetNext(string colName, string cmpValue, out ClsLookup_values nextRecord)
                {
                        return GetRecord(colName + ">'" + EscapeSqlValue(cmpValue) + "' ORDER BY " + colName, out nextRecord);
                }

                /// <summary>
                /// sqlCondition is joined with AND and placed before ORDER BY, which narrows the
                /// step to rows that also meet it.
                /// </summary>
                public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsLookup_values nextRecord)
                {
                        return GetRecord(colName + ">'" + EscapeSqlValue(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
                }

                /////////////////////////////////////////////////////

                public bool GetPrevious(string colName, string cmpValue, out ClsLookup_values prevRecord)
                {
                        // Strict less-than with descending order makes the first row the largest
                        // value below cmpValue. Before the first row, prevRecord is null and the
                        // result is true.
                        return GetRecord(colName + "<'" + EscapeSqlValue(cmpValue) + "' ORDER BY " + colName + " DESC", out prevRecord);
                }

                public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsLookup_values prevRecord)
                {
                        // Combines sqlCondition with the comparison in the same way as the
                        // filtered GetNext.
                        return GetRecord(colName + "<'" + EscapeSqlValue(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
                }

                /////////////////////////////////////////////////////

                public bool GetFirst(string colName, out ClsLookup_values firstRecord)
                {
                        SqlDataReader dr;
                        // firstRecord is null before anything runs, so a ReadData failure returns
                        // false with a null record.
                        firstRecord = null;

                        // GetFirst and GetLast have no catch, so a GetRecord failure becomes a
                        // thrown exception that reaches the caller instead of a false return.
                        if (!sqlEngine.ReadData("SELECT * FROM [lookup_values] ORDER BY " + colName, out dr))
                                return false;
                        else
                        {
                                // GetRecord reads only the first row of the ordered reader. On an
                                // empty table firstRecord is null and the method still returns
                                // true.
                                if (!GetRecord(dr, out firstRecord))
                                        throw new Exception("Error in Get function");

                                // GetRecord leaves the reader open, so this Close is what releases
                                // it.
                                dr.Close();

                                return true;

                        }
                }

                public bool GetFirst(string colName, string sqlCondition, out ClsLookup_values firstRecord)
                {
                        SqlDataReader dr;
                        firstRecord = null; 
                        // sqlCondition sits between WHERE and ORDER BY, so it must be a bare
                        // predicate with no ORDER BY of its own.
                        if (!sqlEngine.ReadData("SELECT * FROM [lookup_values] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
                                return false;
                        else
                        {
                                if (!GetRecord(dr, out firstRecord))
                                        throw new Exception("Error in Get function");

                                dr.Close();

                                return true;

                        }
                }

                /////////////////////////////////////////////////////

                public bool GetLast(string colName, out ClsLookup_values lastRecord)
                {
                        SqlDataReader dr;
                        lastRecord = null; 
                        // Ordering descending makes the first row read the last one by colName.
                        if (!sqlEngine.ReadData("SELECT * FROM [lookup_values] ORDER BY " + colName + " DESC", out dr))
                                return false;
                        else
                        {
                                if (!GetRecord(dr, out lastRecord))
                                        throw new Exception("Error in Get function");

                                dr.Close();

                                return true;

                        }
                }

                public bool GetLast(string colName, string sqlCondition, out ClsLookup_values lastRecord)
                {
                        SqlDataReader dr;
                        lastRecord = null; 
                        // Same as the unfiltered GetLast, with sqlCondition restricting which rows
                        // are ordered.
                        if (!sqlEngine.ReadData("SELECT * FROM [lookup_values] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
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

                /// <summary>
                /// Inserts a row holding only the columns whose flags are raised; the table
                /// supplies whatever the other columns get. When nothing is flagged, no statement
                /// is sent and the result is true. On success oldData is synced and the flags
                /// cleared, so a second Add without new edits does nothing.
                /// </summary>
                public bool Add()
                {
                        // start building the query
                        string sqlQuery;
                        string values = "";
                        string columns = "";

                        // check if some fields exclude system generated & defaults
                        if (luv_id_changed)
                        {
                                columns += "luv_id,";
                                // Every value, numeric or not, is written as a quoted Unicode
                                // literal. For example, luv_title_id 3 and luv_name it's give
                                // columns luv_title_id,luv_name and values N'3',N'it''s' once the
                                // trailing commas are removed.
                                values += "N'" + luv_id.ToString() + "',";
                        }
                        if (luv_title_id_changed)
                        {
                                columns += "luv_title_id,";
                                values += "N'" + luv_title_id.ToString() + "',";
                        }
                        if (luv_name_changed)
                        {
                                columns += "luv_name,";
                                // Concatenating a null adds nothing, so a null luv_name is sent as
                                // N''.
                                values += "N'" + EscapeSqlValue(luv_name) + "',";
                        }
                        if (luv_desc_changed)
                        {
                                columns += "luv_desc,";
                                values += "N'" + EscapeSqlValue(luv_desc) + "',";
                        }
                        if (luv_status_changed)
                        {
                                columns += "luv_status,";
                                values += "N'" + luv_status.ToString() + "',";
                        }

                        // check if you have changed anything
                        if (columns == "")
                                return true;

                        // remove the trailing comma
                        columns = columns.Substring(0, columns.Length - 1);
                        // Both strings hold at least one entry ending in a comma whenever columns
                        // is non-empty, so cutting one character from each removes exactly that
                        // comma.
                        values = values.Substring(0, values.Length - 1);

                        // formulate the query
                        sqlQuery = "INSERT INTO [lookup_values] (" + columns + ") VALUES (" + values + ")";

                        ArrayList parameters = new ArrayList();
                        
                        try
                        {
                                if (parameters.Count == 0)
                                {
                                        // The row is written before any bookkeeping. A failed
                                        // insert therefore leaves the flags and oldData untouched,
                                        // and a retry sends the same columns.
                                        if (!sqlEngine.NonQueryCommand(sqlQuery))
                                                throw new Exception("Error in Add function, can not execute sql statement");
                                }
                                else if (!sqlEngine.NonQueryCommand(sqlQuery, parameters))
                                        throw new Exception("Error in Add function, can not execute sql statement");

                                // update the olddata
                                oldData.luv_id = luv_id;

                                oldData.luv_title_id = luv_title_id;

                                oldData.luv_name = luv_name;

                                oldData.luv_desc = luv_desc;

                                oldData.luv_status = luv_status;

                                // clear old changes
                                ResetChangesFlags();

                                // Replication happens only after the local insert succeeded and
                                // only when both ClsFenmevik.replicationActive and
                                // replicationActive are true. The same statement text is passed
                                // on.
                                if (ClsFenmevik.replicationActive)
                                        if (replicationActive)
                                                if (parameters.Count == 0)
                                                        Replicate(sqlQuery);
                                                else Replicate(sqlQuery, parameters);

                                return true;
                        }
                        catch (Exception e)
                        {
                                if (debugMode)
                                        System.Windows.Forms.MessageBox.Show(e.Message);
                                if (debugExceptionsMode)
                                        throw e;
                                return false;
                        }
                }

				/// <summary>
				/// Builds the same INSERT as Add but runs nothing. It appends the statement to
				/// transactions and a matching parameter list to parameters, keeping the two lists
				/// index-aligned for whoever runs the batch.
				/// </summary>
				public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
				{
						// start building the query
						string sqlQuery;
						string values = "";
						string columns = "";

						// check if some fields exclude system generated & defaults
						if (luv_id_changed)
						{
								columns += "luv_id,";
								values += "N'" + luv_id.ToString() + "',";
						}
						if (luv_title_id_changed)
						{
								columns += "luv_title_id,";
								values += "N'" + luv_title_id.ToString() + "',";
						}
						if (luv_name_changed)
						{
								columns += "luv_name,";
								values += "N'" + EscapeSqlValue(luv_name) + "',";
						}
						if (luv_desc_changed)
						{
								columns += "luv_desc,";
								values += "N'" + EscapeSqlValue(luv_desc) + "',";
						}
						if (luv_status_changed)
						{
								columns += "luv_status,";
								values += "N'" + luv_status.ToString() + "',";
						}

						// check if you have changed anything
						if (columns == "")
							return true;

						// remove the trailing comma
						columns = columns.Substring(0, columns.Length - 1);
						values = values.Substring(0, values.Length - 1);

						// formulate the query
						sqlQuery = "INSERT INTO [lookup_values] (" + columns + ") VALUES (" + values + ")";

						// The statement carries its values inline; this list is added only so that
						// parameters stays the same length as transactions.
						ArrayList localParameters = new ArrayList();
                        
						try
						{
								// The two Adds must stay paired, because each entry in
								// transactions is matched with the entry at the same index in
								// parameters.
								transactions.Add(sqlQuery);
								parameters.Add(localParameters);

								// update the olddata
								oldData.luv_id = luv_id;

								// oldData and the flags are updated as soon as the statement is
								// queued, before any batch runs. The object reports no pending
								// changes even though the row has not been written yet.
								oldData.luv_title_id = luv_title_id;

								oldData.luv_name = luv_name;

								oldData.luv_desc = luv_desc;

								oldData.luv_status = luv_status;

								// clear old changes
								ResetChangesFlags();

								// ReplicateSqlCommands receives the statement and both lists by
								// reference, so it can add to the same batch instead of running
								// anything now.
								if (ClsFenmevik.replicationActive)
									if (replicationActive)
										if (localParameters.Count == 0)
											ReplicateSqlCommands(sqlQuery, ref transactions, ref parameters);
										else ReplicateSqlCommands(sqlQuery, localParameters, ref transactions, ref parameters);

								return true;
						}
						catch (Exception e)
						{
								if (debugMode)
										System.Windows.Forms.MessageBox.Show(e.Message);
								if (debugExceptionsMode)
										throw e;
								return false;
						}
				}

                /// <summary>
                /// Deletes the row matching this instance's luv_id and luv_title_id through the
                /// shared sqlEngine. It clears the flags but leaves the field values and oldData
                /// alone, so the object still holds the deleted row's data.
                /// </summary>
                public bool Delete()
                {
                        // build the delete query
                        string sqlQuery;

                        string condition = " WHERE ";
                        condition = condition + 
                                "luv_id='" + luv_id.ToString() + "' AND " +
                                "luv_title_id='" + luv_title_id.ToString() + "' AND ";
                        // Uses the same trimming as GetRecord(): the trailing " AND " is cut. For
                        // example, keys 5 and 7 give DELETE FROM [lookup_values] WHERE luv_id='5'
                        // AND luv_title_id='7'.
                        condition = condition.Substring(0, condition.Length - 5);


                        sqlQuery = "DELETE FROM [lookup_values]" + condition;

                        try
                        {
                                // The key values come from the properties, which return the same
                                // backing fields that GetRecord() reads, so both methods target
                                // the same row.
                                if (!sqlEngine.NonQueryCommand(sqlQuery))
                                        throw new Exception("Error in Delete function");

                                // clear old changes
                                ResetChangesFlags();

                                // Only a successful delete is replicated, using the same DELETE
                                // text.
                                if (ClsFenmevik.replicationActive)
                                        if (replicationActive)
                                                Replicate(sqlQuery);

                                return true;
                        }
                        catch (Exception e)
                        {
                                if (debugMode)
                                        System.Windows.Forms.MessageBox.Show(e.Message);
                                if (debugExceptionsMode)
                                        throw e;
                                return false;
                        }
                }

				/// <summary>
				/// Queues the same DELETE text into transactions, with an empty parameter list at
				/// the matching index in parameters, and runs nothing. Unlike Delete, it leaves the
				/// change flags as they are.
				/// </summary>
				public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
				{
						// build the delete query
						string sqlQuery;

						string condition = " WHERE ";
						condition = condition + 
								"luv_id='" + luv_id.ToString() + "' AND " +
								"luv_title_id='" + luv_title_id.ToString() + "' AND ";
						condition = condition.Substring(0, condition.Length - 5);


						sqlQuery = "DELETE FROM [lookup_values]" + condition;

						try
						{
								transactions.Add(sqlQuery);
								// A new empty list per statement keeps parameters the same length
								// as transactions.
								parameters.Add(new ArrayList());

								// As in AddSqlCommands, replication is handed to
								// ReplicateSqlCommands with the caller's lists rather than run
								// now.
								if (ClsFenmevik.replicationActive)
										if (replicationActive)
												ReplicateSqlCommands(sqlQuery, ref transactions, ref parameters);

								return true;
						}
						catch (Exception e)
						{
								if (debugMode)
										System.Windows.Forms.MessageBox.Show(e.Message);
								if (debugExceptionsMode)
										throw e;
								return false;
						}
				}
        }
}
