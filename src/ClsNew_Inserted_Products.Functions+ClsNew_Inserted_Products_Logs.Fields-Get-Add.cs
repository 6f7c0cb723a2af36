/*
 * Loads rows of the New_Inserted_Products and New_Inserted_Products_Logs tables into objects and
 * inserts new log rows, building each SQL statement as plain text. Every loader copies column
 * values through the properties, mirrors them into a private snapshot and then clears the
 * per-column changed flags, so a freshly loaded object reports no pending changes. Setters of the
 * non-key columns raise those flags, and Add inserts only flagged columns and then stores the new
 * key. Most methods catch their own errors: they show the message when debugMode is on, rethrow
 * when debugExceptionsMode is on, and otherwise return false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GenericDBEngine;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

public static partial class ClsFenmevik
{
    public partial class ClsNew_Inserted_Products
    {
        public static partial class Functions
        {
            /// <summary>
            /// Runs SELECT * with the caller's text appended after WHERE unchanged, so condition
            /// must be a valid SQL predicate and may carry further clauses such as ORDER BY. Each
            /// row becomes a new ClsNew_Inserted_Products in the out list, in reader order. No
            /// match still returns true with an empty list. On an exception the list keeps any rows
            /// added before the failure, and the method returns false unless debugExceptionsMode
            /// rethrows.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList New_Inserted_ProductsRecords)
            {
                // Created before the query so the out parameter is assigned on every path,
                // including failure.
                New_Inserted_ProductsRecords = new ArrayList();
                ClsNew_Inserted_Products New_Inserted_Products;
                string sSql = "SELECT * FROM [New_Inserted_Products]";
                sSql += " WHERE " + condition;
                SqlDataReader dr;
                try
                {
                    // ReadData reports failure by returning false; turning that into an exception
                    // sends it through the same catch as conversion errors.
                    if (!sqlEngine.ReadData(sSql, out dr)) throw new System.Exception("Error in Get function");
                    while (dr.Read())
                    {
                        New_Inserted_Products = new ClsNew_Inserted_Products();
                        // Each column is converted from its ToString text. A NULL id or ep_id
                        // becomes 0, while the nullable pr_id, prf_id and status become null.
                        if (!System.Convert.IsDBNull(dr["id"]))
                        {
                            New_Inserted_Products.id = System.Convert.ToInt64(dr["id"].ToString());
                        }
                        else
                            New_Inserted_Products.id = 0;
                        New_Inserted_Products.oldData.id = New_Inserted_Products.id;
                        if (!System.Convert.IsDBNull(dr["ep_id"]))
                        {
                            New_Inserted_Products.ep_id = System.Convert.ToInt64(dr["ep_id"].ToString());
                        }
                        else
                            New_Inserted_Products.ep_id = 0;
                        New_Inserted_Products.oldData.ep_id = New_Inserted_Products.ep_id;
                        if (!System.Convert.IsDBNull(dr["pr_id"]))
                        {
                            // ToInt32 on the text throws for a value outside the Int32 range,
                            // which ends the whole read in the catch.
                            New_Inserted_Products.pr_id = System.Convert.ToInt32(dr["pr_id"].ToString());
                        }
                        else
                            New_Inserted_Products.pr_id = null;
                        New_Inserted_Products.oldData.pr_id = New_Inserted_Products.pr_id;
                        if (!System.Convert.IsDBNull(dr["prf_id"]))
                        {
                            New_Inserted_Products.prf_id = System.Convert.ToInt32(dr["prf_id"].ToString());
                        }
                        else
                            New_Inserted_Products.prf_id = null;
                        New_Inserted_Products.oldData.prf_id = New_Inserted_Products.prf_id;
                        if (!System.Convert.IsDBNull(dr["status"]))
                        {
                            // status must parse as a byte, 0 to 255; any other value raises an
                            // exception that aborts the whole read.
                            New_Inserted_Products.status = System.Convert.ToByte(dr["status"].ToString());
                        }
                        else
                            New_Inserted_Products.status = null;
                        New_Inserted_Products.oldData.status = New_Inserted_Products.status;
                        // Called after every column is set, so whatever the setters flagged while
                        // loading is cleared and the object starts with no pending edits.
                        New_Inserted_Products.ResetChangesFlags();
                        New_Inserted_ProductsRecords.Add(New_Inserted_Products);
                    }
                    // Closed once every row has been copied into objects; the objects do not
                    // depend on the reader afterwards.
                    dr.Close();
                    return true;
                }
                catch (System.Exception ex)
                {
                    // debugMode shows the message to the user; debugExceptionsMode rethrows with
                    // throw ex, which restarts the exception's stack trace at this line.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                // Reached only when an exception was caught and not rethrown.
                return false;
            }
            /// <summary>
            /// Uses the same row mapping as GetRecords but with no WHERE clause, so every row of
            /// the table is loaded into memory at once. An empty table gives an empty list and
            /// true.
            /// </summary>
            public static bool GetAll(out ArrayList New_Inserted_ProductsRecords)
            {
                New_Inserted_ProductsRecords = new ArrayList();
                ClsNew_Inserted_Products New_Inserted_Products;
                string sSql = "SELECT * FROM [New_Inserted_Products]";
                SqlDataReader dr;
                try
                {
                    if (!sqlEngine.ReadData(sSql, out dr)) throw new System.Exception("Error in Get function");
                    while (dr.Read())
                    {
                        New_Inserted_Products = new ClsNew_Inserted_Products();
                        if (!System.Convert.IsDBNull(dr["id"]))
                        {
                            New_Inserted_Products.id = System.Convert.ToInt64(dr["id"].ToString());
                        }
                        else
                            New_Inserted_Products.id = 0;
                        New_Inserted_Products.oldData.id = New_Inserted_Products.id;
                        if (!System.Convert.IsDBNull(dr["ep_id"]))
                        {
                            New_Inserted_Products.ep_id = System.Convert.ToInt64(dr["ep_id"].ToString());
                        }
                        else
                            New_Inserted_Products.ep_id = 0;
                        New_Inserted_Products.oldData.ep_id = New_Inserted_Products.ep_id;
                        if (!System.Convert.IsDBNull(dr["pr_id"]))
                        {
                            New_Inserted_Products.pr_id = System.Convert.ToInt32(dr["pr_id"].ToString());
                        }
                        else
                            New_Inserted_Products.pr_id = null;
                        New_Inserted_Products.oldData.pr_id = New_Inserted_Products.pr_id;
                        if (!System.Convert.IsDBNull(dr["prf_id"]))
                        {
                            New_Inserted_Products.prf_id = System.Convert.ToInt32(dr["prf_id"].ToString());
                        }
                        else
                            New_Inserted_Products.prf_id = null;
                        New_Inserted_Products.oldData.prf_id = New_Inserted_Products.prf_id;
                        if (!System.Convert.IsDBNull(dr["status"]))
                        {
                            New_Inserted_Products.status = System.Convert.ToByte(dr["status"].ToString());
                        }
                        else
                            New_Inserted_Products.status = null;
                        New_Inserted_Products.oldData.status = New_Inserted_Products.status;
                        New_Inserted_Products.ResetChangesFlags();
                        New_Inserted_ProductsRecords.Add(New_Inserted_Products);
                    }
                    dr.Close();
                    if (New_Inserted_ProductsRecords.Count == 0)
                        New_Inserted_Products = null;
                    return true;
                }
                catch (System.Exception ex)
                {
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }
        }
    }


    [Serializable()]
    public partial class ClsNew_Inserted_Products_Logs
    {
        // Database fields:
        private long df_niplg_id; // Primary Field
        /// <summary>
        /// Backing stores for the non-key columns; the public properties with the same names, minus
        /// the df_ prefix, read and write them and raise the changed flags.
        /// </summary>
        private long df_niplg_nip_id;
        private long df_niplg_emp_id;
        private DateTime? df_niplg_date;
        private string df_niplg_description;

        /// <summary>
        /// Default SELECT for the table, exposed through BasicQueryString so callers can replace
        /// it.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [New_Inserted_Products_Logs]";
        /// <summary>
        /// SQL query strings run in list order by DependanciesExist. The list starts empty and is
        /// filled by callers.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();
        /// <summary>
        /// One flag per column. Add inserts only the four non-key columns whose flag is true and
        /// does not consult niplg_id_changed, because the key comes from the identity.
        /// ResetChangesFlags clears all five.
        /// </summary>
        public bool niplg_id_changed = false;
        public bool niplg_nip_id_changed = false;
        public bool niplg_emp_id_changed = false;
        public bool niplg_date_changed = false;
        public bool niplg_description_changed = false;
        /// <summary>
        /// Snapshot of column values. Every setter writes it together with the backing field, so
        /// outside the loaders it follows the current value, not the value last loaded.
        /// </summary>
        private OldData oldData = new OldData();

        /// <summary>
        /// Defaults match a new, unloaded object: zero keys and a null date and description. The
        /// date and description setters compare against these defaults, so assigning null to a new
        /// object is ignored.
        /// </summary>
        [Serializable()]
        private class OldData
        {
            public long niplg_id = 0;
            public long niplg_nip_id = 0;
            public long niplg_emp_id = 0;
            public DateTime? niplg_date = null;
            public string niplg_description = null;
        }

        /// <summary>
        /// Leaves every column at its default and every flag false, ready for setters before Add.
        /// </summary>
        public ClsNew_Inserted_Products_Logs()
        {
        }

        /// <summary>
        /// Setting the key through the property also updates the snapshot but raises no flag. The
        /// object can then be passed to GetRecord() or GetRecord(out) to load that row.
        /// </summary>
        public ClsNew_Inserted_Products_Logs(long niplg_id)
        {
            this.niplg_id = niplg_id;
        }

        /// <summary>
        /// Runs each relationshipChecks query until one finds rows. The return value says whether
        /// the checks could run, and the out flag says whether a dependent row exists.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            // Starts as true, so an empty relationshipChecks list reports a dependency and returns
            // true without running any query.
            dependancyExists = true;

            try
            {
                // Check if this row dependancy exists in a child table
                foreach (string sql in relationshipChecks)
                {
                    // DataExists must assign the out flag. If the call itself fails, the method
                    // returns false with whatever flag value it left.
                    if (!sqlEngine.DataExists(sql, out dependancyExists)) return false;
                    // Stops at the first query that finds rows. If none do, the loop ends with the
                    // false value from the last query and returns true.
                    if (dependancyExists) return true;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;
        }
        /// <summary>
        /// Returns the table name, not field values, so every record shows the same text wherever
        /// ToString is used.
        /// </summary>
        public override string ToString()
        {
            return "New_Inserted_Products_Logs";
        }

        // Database properties:
        public string BasicQueryString
        {
            get { return basicQueryString; }
            set { basicQueryString = value; }
        }
        /// <summary>
        /// Writes the key and its snapshot without raising a change flag, so key assignments from
        /// the constructor or a loader never make the object look edited.
        /// </summary>
        public long niplg_id
        {
            get { return df_niplg_id; }
            set
            {
                df_niplg_id = value;
                oldData.niplg_id = value;
            }
        }
        public long niplg_nip_id
        {
            get { return df_niplg_nip_id; }
            // Always raises the flag, even when the value is unchanged, so assigning the same
            // number still puts niplg_nip_id into the next Add.
            set
            {
                df_niplg_nip_id = value;
                oldData.niplg_nip_id = value;
                this.niplg_nip_id_changed = true;
            }
        }
        public long niplg_emp_id
        {
            get { return df_niplg_emp_id; }
            // Like niplg_nip_id, this setter flags every assignment, whether or not the value
            // differs.
            set
            {
                df_niplg_emp_id = value;
                oldData.niplg_emp_id = value;
                this.niplg_emp_id_changed = true;
            }
        }
        public DateTime? niplg_date
        {
            get { return df_niplg_date; }
            set
            {
                // Compares with the snapshot, not the backing field, and nullable comparison
                // treats two nulls as equal. Assigning the value already held therefore does
                // nothing and sets no flag.
                if (oldData.niplg_date != value)
                {
                    df_niplg_date = value;
                    oldData.niplg_date = value;
                    this.niplg_date_changed = true;
                }
            }
        }
        public string niplg_description
        {
            get { return df_niplg_description; }
            set
            {
                // String != compares contents, so assigning an equal string, even a different
                // instance, is ignored. Assigning null to a new object is ignored too, because the
                // snapshot starts null.
                if (oldData.niplg_description != value)
                {
                    df_niplg_description = value;
                    oldData.niplg_description = value;
                    this.niplg_description_changed = true;
                }
            }
        }

        /// <summary>
        /// Clears the flags without touching any values. Loaders call it last, so a loaded object
        /// has nothing for Add to insert until a setter runs.
        /// </summary>
        public void ResetChangesFlags()
        {
            this.niplg_id_changed = false;
            this.niplg_nip_id_changed = false;
            this.niplg_emp_id_changed = false;
            this.niplg_date_changed = false;
            this.niplg_description_changed = false;
        }
        /// <summary>
        /// Reads at most one row from a reader the caller has already opened and positioned before
        /// its first row, and fills a new object rather than this one. The reader is left open for
        /// the caller to close. No row gives a null record and true; an exception gives null and
        /// false. GetFirst and GetLast use it to take the top row of an ordered query.
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsNew_Inserted_Products_Logs New_Inserted_Products_Logs)
        {
            New_Inserted_Products_Logs = new ClsNew_Inserted_Products_Logs();
            try
            {
                if (dr.Read())
                {
                    // Assigning through the properties raises flags on the new object; the
                    // ResetChangesFlags call after the last column clears them. A NULL key or
                    // foreign key becomes 0, and a NULL date or description becomes null.
                    if (!System.Convert.IsDBNull(dr["niplg_id"]))
                    {
                        New_Inserted_Products_Logs.niplg_id = System.Convert.ToInt64(dr["niplg_id"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_id = 0;
                    New_Inserted_Products_Logs.oldData.niplg_id = New_Inserted_Products_Logs.niplg_id;
                    if (!System.Convert.IsDBNull(dr["niplg_nip_id"]))
                    {
                        New_Inserted_Products_Logs.niplg_nip_id = System.Convert.ToInt64(dr["niplg_nip_id"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_nip_id = 0;
                    New_Inserted_Products_Logs.oldData.niplg_nip_id = New_Inserted_Products_Logs.niplg_nip_id;
                    if (!System.Convert.IsDBNull(dr["niplg_emp_id"]))
                    {
                        New_Inserted_Products_Logs.niplg_emp_id = System.Convert.ToInt64(dr["niplg_emp_id"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_emp_id = 0;
                    New_Inserted_Products_Logs.oldData.niplg_emp_id = New_Inserted_Products_Logs.niplg_emp_id;
                    if (!System.Convert.IsDBNull(dr["niplg_date"]))
                    {
                        // The date goes through its ToString text and back through
                        // Convert.ToDateTime, both using the current culture. That general format
                        // carries no fractional seconds, so milliseconds are dropped.
                        New_Inserted_Products_Logs.niplg_date = System.Convert.ToDateTime(dr["niplg_date"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_date = null;
                    New_Inserted_Products_Logs.oldData.niplg_date = New_Inserted_Products_Logs.niplg_date;
                    if (!System.Convert.IsDBNull(dr["niplg_description"]))
                    {
                        New_Inserted_Products_Logs.niplg_description = System.Convert.ToString(dr["niplg_description"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_description = null;
                    New_Inserted_Products_Logs.oldData.niplg_description = New_Inserted_Products_Logs.niplg_description;
                    New_Inserted_Products_Logs.ResetChangesFlags();
                }
                else
                    New_Inserted_Products_Logs = null;
                return true;
            }
            catch (System.Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            // Any partly filled object is discarded on failure, so callers never receive half a
            // row.
            New_Inserted_Products_Logs = null;
            return false;
        }

        /// <summary>
        /// Appends condition after WHERE unchanged, so it may end with ORDER BY; GetNext and
        /// GetPrevious rely on this to pick the first row in a chosen order. Only the first
        /// returned row is read. No match gives a null record and true.
        /// </summary>
        public bool GetRecord(string condition, out ClsNew_Inserted_Products_Logs New_Inserted_Products_Logs)
        {
            string sSql = "SELECT * FROM [New_Inserted_Products_Logs]";
            sSql += " WHERE " + condition;
            New_Inserted_Products_Logs = new ClsNew_Inserted_Products_Logs();

            try
            {
                // Opens a local engine from connectionString instead of the sqlEngine used by
                // GetRecords, GetAll, GetFirst, GetLast and Add.
                SqlEngine sqlEngine = new SqlEngine(connectionString);
                SqlDataReader dr;

                if (!sqlEngine.ReadData(sSql, out dr)) throw new System.Exception("Error in Get function");

                if (dr.Read())
                {
                    if (!System.Convert.IsDBNull(dr["niplg_id"]))
                    {
                        New_Inserted_Products_Logs.niplg_id = System.Convert.ToInt64(dr["niplg_id"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_id = 0;
                    New_Inserted_Products_Logs.oldData.niplg_id = New_Inserted_Products_Logs.niplg_id;
                    if (!System.Convert.IsDBNull(dr["niplg_nip_id"]))
                    {
                        New_Inserted_Products_Logs.niplg_nip_id = System.Convert.ToInt64(dr["niplg_nip_id"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_nip_id = 0;
                    New_Inserted_Products_Logs.oldData.niplg_nip_id = New_Inserted_Products_Logs.niplg_nip_id;
                    if (!System.Convert.IsDBNull(dr["niplg_emp_id"]))
                    {
                        New_Inserted_Products_Logs.niplg_emp_id = System.Convert.ToInt64(dr["niplg_emp_id"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_emp_id = 0;
                    New_Inserted_Products_Logs.oldData.niplg_emp_id = New_Inserted_Products_Logs.niplg_emp_id;
                    if (!System.Convert.IsDBNull(dr["niplg_date"]))
                    {
                        New_Inserted_Products_Logs.niplg_date = System.Convert.ToDateTime(dr["niplg_date"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_date = null;
                    New_Inserted_Products_Logs.oldData.niplg_date = New_Inserted_Products_Logs.niplg_date;
                    if (!System.Convert.IsDBNull(dr["niplg_description"]))
                    {
                        New_Inserted_Products_Logs.niplg_description = System.Convert.ToString(dr["niplg_description"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_description = null;
                    New_Inserted_Products_Logs.oldData.niplg_description = New_Inserted_Products_Logs.niplg_description;
                    New_Inserted_Products_Logs.ResetChangesFlags();
                }
                else
                    New_Inserted_Products_Logs = null;

                // Closed on both the found and the not-found paths before returning.
                dr.Close();
                return true;
            }
            catch (System.Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            New_Inserted_Products_Logs = null;
            return false;
        }
        /// <summary>
        /// Reloads this object from the row whose niplg_id equals the current key, overwriting
        /// every column and clearing the flags, so any unsaved edits are lost. Unlike the other
        /// overloads, a missing row counts as an error: the method returns false, or rethrows in
        /// debugExceptionsMode.
        /// </summary>
        public bool GetRecord()
        {
            try
            {
                // Builds the key filter and then strips the trailing five-character " AND ". For
                // key 42 the text goes from " WHERE niplg_id='42' AND " to " WHERE niplg_id='42'".
                // The key is compared as a quoted literal.
                string sSql = " WHERE ";
                sSql += "niplg_id='" + df_niplg_id.ToString() + "' AND " ;
                sSql = sSql.Substring(0, sSql.Length - 5); // Delete last AND 
                sSql = "SELECT * FROM [New_Inserted_Products_Logs]" + sSql;

                // The nested handler catches query and not-found errors. The outer handler only
                // sees what the inner one rethrows, so with both debug modes on the message is
                // shown twice before the exception leaves.
                try
                {
                    SqlEngine sqlEngine = new SqlEngine(connectionString);
                    SqlDataReader dr;

                    if (!sqlEngine.ReadData(sSql, out dr)) throw new System.Exception("Error in Get function");
                    if (dr.Read())
                    {
                        if (!System.Convert.IsDBNull(dr["niplg_id"]))
                        {
                            // Assigning through this object's setters also rewrites the snapshot;
                            // the explicit oldData lines keep it equal to the loaded values.
                            this.niplg_id = System.Convert.ToInt64(dr["niplg_id"].ToString());
                        }
                        else
                            this.niplg_id = 0;
                        oldData.niplg_id = this.niplg_id;
                        if (!System.Convert.IsDBNull(dr["niplg_nip_id"]))
                        {
                            this.niplg_nip_id = System.Convert.ToInt64(dr["niplg_nip_id"].ToString());
                        }
                        else
                            this.niplg_nip_id = 0;
                        oldData.niplg_nip_id = this.niplg_nip_id;
                        if (!System.Convert.IsDBNull(dr["niplg_emp_id"]))
                        {
                            this.niplg_emp_id = System.Convert.ToInt64(dr["niplg_emp_id"].ToString());
                        }
                        else
                            this.niplg_emp_id = 0;
                        oldData.niplg_emp_id = this.niplg_emp_id;
                        if (!System.Convert.IsDBNull(dr["niplg_date"]))
                        {
                            this.niplg_date = System.Convert.ToDateTime(dr["niplg_date"].ToString());
                        }
                        else
                            this.niplg_date = null;
                        oldData.niplg_date = this.niplg_date;
                        if (!System.Convert.IsDBNull(dr["niplg_description"]))
                        {
                            this.niplg_description = System.Convert.ToString(dr["niplg_description"].ToString());
                        }
                        else
                            this.niplg_description = null;
                        oldData.niplg_description = this.niplg_description;
                        ResetChangesFlags();
                    }
                    else
                    {
                        // Closed before throwing, so the not-found path leaves no open reader.
                        dr.Close();
                        throw new System.Exception("Record not found");
                    }

                    dr.Close();
                    return true;
                }
                catch (System.Exception ex)
                {
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }
            catch (System.Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;

        }
        /// <summary>
        /// Looks up the row for this object's key but returns it as a new object and leaves this
        /// one unchanged. The new object is seeded with the key through the constructor before the
        /// row overwrites it. A missing row yields null and true, not an error.
        /// </summary>
        public bool GetRecord(out ClsNew_Inserted_Products_Logs New_Inserted_Products_Logs)
        { 
            string sSql = " WHERE ";
            sSql += "niplg_id='" + df_niplg_id.ToString() + "' AND ";
            sSql = sSql.Substring(0, sSql.Length - 5); // Delete last AND 
            New_Inserted_Products_Logs = new ClsNew_Inserted_Products_Logs(df_niplg_id);
            sSql = "SELECT * FROM [New_Inserted_Products_Logs]" + sSql;

            try
            {
                SqlEngine sqlEngine = new SqlEngine(connectionString);
                SqlDataReader dr;

                if (!sqlEngine.ReadData(sSql, out dr)) throw new System.Exception("Error in Get function");
                if (dr.Read())
                {
                    if (!System.Convert.IsDBNull(dr["niplg_id"]))
                    {
                        New_Inserted_Products_Logs.niplg_id = System.Convert.ToInt64(dr["niplg_id"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_id = 0;
                    New_Inserted_Products_Logs.oldData.niplg_id = New_Inserted_Products_Logs.niplg_id;
                    if (!System.Convert.IsDBNull(dr["niplg_nip_id"]))
                    {
                        New_Inserted_Products_Logs.niplg_nip_id = System.Convert.ToInt64(dr["niplg_nip_id"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_nip_id = 0;
                    New_Inserted_Products_Logs.oldData.niplg_nip_id = New_Inserted_Products_Logs.niplg_nip_id;
                    if (!System.Convert.IsDBNull(dr["niplg_emp_id"]))
                    {
                        New_Inserted_Products_Logs.niplg_emp_id = System.Convert.ToInt64(dr["niplg_emp_id"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_emp_id = 0;
                    New_Inserted_Products_Logs.oldData.niplg_emp_id = New_Inserted_Products_Logs.niplg_emp_id;
                    if (!System.Convert.IsDBNull(dr["niplg_date"]))
                    {
                        New_Inserted_Products_Logs.niplg_date = System.Convert.ToDateTime(dr["niplg_date"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_date = null;
                    New_Inserted_Products_Logs.oldData.niplg_date = New_Inserted_Products_Logs.niplg_date;
                    if (!System.Convert.IsDBNull(dr["niplg_description"]))
                    {
                        New_Inserted_Products_Logs.niplg_description = System.Convert.ToString(dr["niplg_description"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_description = null;
                    New_Inserted_Products_Logs.oldData.niplg_description = New_Inserted_Products_Logs.niplg_description;
                    New_Inserted_Products_Logs.ResetChangesFlags();
                }
                else
                    New_Inserted_Products_Logs = null;

                dr.Close();
                return true;
            }
            catch (System.Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            New_Inserted_Products_Logs = null;
            return false;
        }

        /// <summary>
        /// Uses the same mapping as GetRecord(condition) but collects every matching row, each as a
        /// new object, in reader order. This instance is not modified. No match returns true with
        /// an empty list. After a failure, rows added before the exception stay in the list.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList New_Inserted_Products_LogsRecords)
        {
            New_Inserted_Products_LogsRecords = new ArrayList();
            ClsNew_Inserted_Products_Logs New_Inserted_Products_Logs;
            string sSql = "SELECT * FROM [New_Inserted_Products_Logs]";
            sSql += " WHERE " + condition;
            SqlDataReader dr;
            try
            {
                if (!sqlEngine.ReadData(sSql, out dr)) throw new System.Exception("Error in Get function");
                while (dr.Read())
                {
                    New_Inserted_Products_Logs = new ClsNew_Inserted_Products_Logs();
                    if (!System.Convert.IsDBNull(dr["niplg_id"]))
                    {
                        New_Inserted_Products_Logs.niplg_id = System.Convert.ToInt64(dr["niplg_id"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_id = 0;
                    New_Inserted_Products_Logs.oldData.niplg_id = New_Inserted_Products_Logs.niplg_id;
                    if (!System.Convert.IsDBNull(dr["niplg_nip_id"]))
                    {
                        New_Inserted_Products_Logs.niplg_nip_id = System.Convert.ToInt64(dr["niplg_nip_id"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_nip_id = 0;
                    New_Inserted_Products_Logs.oldData.niplg_nip_id = New_Inserted_Products_Logs.niplg_nip_id;
                    if (!System.Convert.IsDBNull(dr["niplg_emp_id"]))
                    {
                        New_Inserted_Products_Logs.niplg_emp_id = System.Convert.ToInt64(dr["niplg_emp_id"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_emp_id = 0;
                    New_Inserted_Products_Logs.oldData.niplg_emp_id = New_Inserted_Products_Logs.niplg_emp_id;
                    if (!System.Convert.IsDBNull(dr["niplg_date"]))
                    {
                        New_Inserted_Products_Logs.niplg_date = System.Convert.ToDateTime(dr["niplg_date"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_date = null;
                    New_Inserted_Products_Logs.oldData.niplg_date = New_Inserted_Products_Logs.niplg_date;
                    if (!System.Convert.IsDBNull(dr["niplg_description"]))
                    {
                        New_Inserted_Products_Logs.niplg_description = System.Convert.ToString(dr["niplg_description"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_description = null;
                    New_Inserted_Products_Logs.oldData.niplg_description = New_Inserted_Products_Logs.niplg_description;
                    New_Inserted_Products_Logs.ResetChangesFlags();
                    New_Inserted_Products_LogsRecords.Add(New_Inserted_Products_Logs);
                }
                dr.Close();
                return true;
            }
            catch (System.Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;
        }
        /// <summary>
        /// Loads the whole table with no filter into the out list, one new object per row. An empty
        /// table returns true with an empty list.
        /// </summary>
        public bool GetAll(out ArrayList New_Inserted_Products_LogsRecords)
        {          
            New_Inserted_Products_LogsRecords = new ArrayList();
            ClsNew_Inserted_Products_Logs New_Inserted_Products_Logs;
            string sSql = "SELECT * FROM [New_Inserted_Products_Logs]";
            SqlDataReader dr;
            try
            {
                if (!sqlEngine.ReadData(sSql, out dr)) throw new System.Exception("Error in Get function");
                while (dr.Read())
                {
                    New_Inserted_Products_Logs = new ClsNew_Inserted_Products_Logs();
                    if (!System.Convert.IsDBNull(dr["niplg_id"]))
                    {
                        New_Inserted_Products_Logs.niplg_id = System.Convert.ToInt64(dr["niplg_id"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_id = 0;
                    New_Inserted_Products_Logs.oldData.niplg_id = New_Inserted_Products_Logs.niplg_id;
                    if (!System.Convert.IsDBNull(dr["niplg_nip_id"]))
                    {
                        New_Inserted_Products_Logs.niplg_nip_id = System.Convert.ToInt64(dr["niplg_nip_id"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_nip_id = 0;
                    New_Inserted_Products_Logs.oldData.niplg_nip_id = New_Inserted_Products_Logs.niplg_nip_id;
                    if (!System.Convert.IsDBNull(dr["niplg_emp_id"]))
                    {
                        New_Inserted_Products_Logs.niplg_emp_id = System.Convert.ToInt64(dr["niplg_emp_id"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_emp_id = 0;
                    New_Inserted_Products_Logs.oldData.niplg_emp_id = New_Inserted_Products_Logs.niplg_emp_id;
                    if (!System.Convert.IsDBNull(dr["niplg_date"]))
                    {
                        New_Inserted_Products_Logs.niplg_date = System.Convert.ToDateTime(dr["niplg_date"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_date = null;
                    New_Inserted_Products_Logs.oldData.niplg_date = New_Inserted_Products_Logs.niplg_date;
                    if (!System.Convert.IsDBNull(dr["niplg_description"]))
                    {
                        New_Inserted_Products_Logs.niplg_description = System.Convert.ToString(dr["niplg_description"].ToString());
                    }
                    else
                        New_Inserted_Products_Logs.niplg_description = null;
                    New_Inserted_Products_Logs.oldData.niplg_description = New_Inserted_Products_Logs.niplg_description;
                    New_Inserted_Products_Logs.ResetChangesFlags();
                    New_Inserted_Products_LogsRecords.Add(New_Inserted_Products_Logs);
                }
                dr.Close();
                if (New_Inserted_Products_LogsRecords.Count == 0)
                    New_Inserted_Products_Logs = null;                
                return true;
            }
            catch (System.Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;
        }

        public bool GetNext(string colName, string cmpValue, out ClsNew_Inserted_Products_Logs nextRecord)
        {
            // Example: GetNext("niplg_id", "10", out r) sends the condition niplg_id>'10' ORDER BY
            // niplg_id, so GetRecord returns the lowest row above 10. Only cmpValue has its quotes
            // doubled; colName goes in unchanged. A null cmpValue becomes an empty literal.
            return this.GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
        }
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsNew_Inserted_Products_Logs nextRecord)
        {
            // sqlCondition is joined with AND after the comparison without brackets. Because AND
            // binds tighter than OR, a condition containing OR needs its own parentheses to keep
            // the comparison applied.
            return this.GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }
        public bool GetPrevious(string colName, string cmpValue, out ClsNew_Inserted_Products_Logs prevRecord)
        {
            // Reverses the comparison and sorts DESC, so the first row read holds the largest
            // colName value below cmpValue.
            return this.GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
        }
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsNew_Inserted_Products_Logs prevRecord)
        {
            // Same as the previous overload, with sqlCondition joined by AND and with the same
            // bracketing rule as GetNext.
            return this.GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }
        /// <summary>
        /// Sorts the whole table by colName and takes the top row through GetRecord(dr). If
        /// ReadData fails, the method returns false with a null record. An empty table returns true
        /// with null. There is no try block here, so the exception raised when GetRecord fails
        /// reaches the caller.
        /// </summary>
        public bool GetFirst(string colName, out ClsNew_Inserted_Products_Logs firstRecord)
        {
            firstRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData("SELECT * FROM [New_Inserted_Products_Logs] ORDER BY " + colName, out dr)) return false;
            else
            {
                if (!this.GetRecord(dr, out firstRecord)) throw new System.Exception("Error in Get function");
                dr.Close();
                return true;
            }
        }
        /// <summary>
        /// Same as GetFirst, with sqlCondition placed after WHERE and before the ORDER BY.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsNew_Inserted_Products_Logs firstRecord)
        {
            firstRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData("SELECT * FROM [New_Inserted_Products_Logs] WHERE " + sqlCondition + " ORDER BY " + colName, out dr)) return false;
            else
            {
                if (!this.GetRecord(dr, out firstRecord)) throw new System.Exception("Error in Get function");
                dr.Close();
                return true;
            }
        }
        /// <summary>
        /// DESC ordering makes the top row the one with the largest colName value; an empty table
        /// gives null and true.
        /// </summary>
        public bool GetLast(string colName, out ClsNew_Inserted_Products_Logs lastRecord)
        {
            lastRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData("SELECT * FROM [New_Inserted_Products_Logs] ORDER BY " + colName + " DESC", out dr)) return false;
            else
            {
                if (!this.GetRecord(dr, out lastRecord)) throw new System.Exception("Error in Get function");
                dr.Close();
                return true;
            }
        }
        /// <summary>
        /// Filtered form of GetLast; sqlCondition goes after WHERE and before the descending ORDER
        /// BY.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsNew_Inserted_Products_Logs lastRecord)
        {
            lastRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData("SELECT * FROM [New_Inserted_Products_Logs] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr)) return false;
            else
            {
                if (!this.GetRecord(dr, out lastRecord)) throw new System.Exception("Error in Get function");
                dr.Close();
                return true;
            }
        }
        /// <summary>
        /// Inserts only the columns whose change flag is set and then reads back the new key. If no
        /// non-key column has been set since the last load or reset, nothing is inserted, and the
        /// method returns true with niplg_id unchanged.
        /// </summary>
        public bool Add()
        {
            string sSql;
            string sValues = "";
            string sFields = "";
            ArrayList DbParameters = new ArrayList();
            try
            {
                if (this.niplg_nip_id_changed)
                {
                    sFields += "niplg_nip_id,";
                    // Numbers are sent as N'...' text literals, which the server converts to the
                    // column type.
                    sValues += "N'" + this.niplg_nip_id.ToString() + "',";
                }
                if (this.niplg_emp_id_changed)
                {
                    sFields += "niplg_emp_id,";
                    sValues += "N'" + this.niplg_emp_id.ToString() + "',";
                }
                if (this.niplg_date_changed)
                {
                    sFields += "niplg_date,";
                    // The date is written with the invariant culture as year-month-day, a literal
                    // T, then hours, minutes, seconds and milliseconds, so the text does not
                    // depend on the user's locale. A null date is sent as SQL NULL.
                    sValues += this.niplg_date.HasValue ? "N'" + this.niplg_date.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'," : "NULL,";
                }
                if (this.niplg_description_changed)
                {
                    sFields += "niplg_description,";
                    // Quotes are doubled so the text stays inside the literal; for example it's
                    // becomes N'it''s'. A null description is stored as an empty string, not NULL.
                    sValues += "N'" + (this.niplg_description ?? "").Replace("'", "''") + "',";
                }
                if (sFields == "")
                    return true;
                // Each piece ended with a comma, so the last character is cut. With only emp_id 7
                // and description it's flagged, the lists become niplg_emp_id,niplg_description
                // and N'7',N'it''s'.
                sFields = sFields.Substring(0, sFields.Length - 1); // Delete last comma
                sValues = sValues.Substring(0, sValues.Length - 1); // Delete last comma
                // select @@identity is appended so the same batch returns the key generated by
                // this insert.
                sSql = "INSERT INTO [New_Inserted_Products_Logs] (" + sFields + ") VALUES (" + sValues + ") select @@identity";
                if (DbParameters.Count == 0)
                {
                    // With no parameters collected, the statement runs as a scalar query. Its
                    // result is converted through ToString and ToInt64; a result that is not a
                    // number throws and ends in the catch. A key of 0 or less is treated as a
                    // failed insert.
                    this.niplg_id = System.Convert.ToInt64(sqlEngine.ExecuteScalar(sSql).ToString());
                    if (this.niplg_id <= 0) throw new System.Exception("Error in Add function, can not execute sql statement");
                }
                else
                    if (!sqlEngine.NonQueryCommand(sSql, DbParameters)) throw new System.Exception("Error in Add function, can not execute sql statement");
                // The snapshot and flags are brought in line with what was written, so calling Add
                // again without new edits inserts nothing.
                this.oldData.niplg_id = this.niplg_id;
                this.oldData.niplg_nip_id = this.niplg_nip_id;
                this.oldData.niplg_emp_id = this.niplg_emp_id;
                this.oldData.niplg_date = this.niplg_date;
                this.oldData.niplg_description = this.niplg_description;
                this.ResetChangesFlags();
                // df_niplg_id is passed by ref, so whatever GetTopRecordID writes replaces the
                // identity read above, while oldData.niplg_id keeps the earlier value.
                if (!sqlEngine.GetTopRecordID("[New_Inserted_Products_Logs]", "niplg_id", ref df_niplg_id)) throw new System.Exception("Error in Add function, can't read id");
                return true;
            }
            catch (System.Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;
        }
    }
}
