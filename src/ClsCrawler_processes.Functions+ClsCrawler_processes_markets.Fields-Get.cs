/*
 * Loads rows of the crawler_processes and crawler_processes_markets SQL tables into record objects
 * that track which fields have been assigned. For crawler_processes, static lookups run SELECT *
 * with a caller-supplied WHERE clause or with none. Each column is converted with a default when
 * it is DBNull, copied into the object's oldData snapshot, and then the change flags are cleared
 * so a freshly loaded record reads as unchanged. ClsCrawler_processes_markets holds one row keyed
 * by process id plus market id; its setters record the value in oldData and raise a per-field
 * changed flag, and it can load from a caller's open reader, from a condition, or by its own key
 * pair. Every loader returns true on success, including when nothing matched, and false on a
 * caught failure; debugMode adds a message box and debugExceptionsMode rethrows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

public static partial class ClsFenmevik
{
    public partial class ClsCrawler_processes
    {
        /// <summary>
        /// Static row mappers for ClsCrawler_processes: GetRecord takes the first matching row,
        /// GetRecords takes every matching row, and GetAll takes every row in the table. GetRecord
        /// builds its own SqlEngine from connectionString, while the other two use the shared
        /// ClsFenmevik.sqlEngine.
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// Outcomes: true with an object when a row matched, true with null when none matched,
            /// and false with null when reading or converting failed (unless debugExceptionsMode
            /// rethrows first).
            /// </summary>
            public static bool GetRecord(string condition, out ClsCrawler_processes crawler_processes)
            {
                // A fresh object is assigned first so the out parameter holds a value on every
                // path; it is replaced with null below when no row comes back or the catch runs.
                crawler_processes = new ClsCrawler_processes();
                string queryString;
                queryString = "SELECT * FROM [crawler_processes]";
                // The condition is appended verbatim after " WHERE ", so it must be a complete SQL
                // predicate such as "crpr_id=5"; an empty condition leaves a bare WHERE, which is
                // not valid SQL, and the call ends in the catch.
                queryString = queryString + " WHERE " + condition;
                SqlDataReader dr;

                try
                {
                    // A new engine is built from connectionString for this one call rather than
                    // reusing the shared ClsFenmevik.sqlEngine that GetRecords and GetAll use.
                    GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                    // A false return from ReadData is turned into an exception so that both kinds
                    // of failure are handled by the same catch block.
                    if (sqlEngine.ReadData(queryString, out dr) == false)
                        throw new Exception("Error in Get function");

                    // Only the first row is mapped; any further rows matching the condition are
                    // ignored and discarded when the reader is closed.
                    if (dr.Read())
                    {
                        // Each value is turned into text and parsed back by the matching Convert
                        // method; a DBNull id becomes 0, so a null id cannot be told apart from an
                        // id of 0.
                        if (!Convert.IsDBNull(dr["crpr_id"]))
                            crawler_processes.crpr_id = Convert.ToInt64(dr["crpr_id"].ToString());
                        else
                            crawler_processes.crpr_id = 0;

                        // Each field is mirrored into oldData right after it is set, so the
                        // snapshot holds exactly what was loaded from the row.
                        crawler_processes.oldData.crpr_id = crawler_processes.crpr_id;


                        // The start date is the only date without a null fallback: DBNull becomes
                        // new DateTime(), which is DateTime.MinValue.
                        if (!Convert.IsDBNull(dr["crpr_start_date"]))
                            crawler_processes.crpr_start_date = Convert.ToDateTime(dr["crpr_start_date"].ToString());
                        else
                            crawler_processes.crpr_start_date = new DateTime();

                        crawler_processes.oldData.crpr_start_date = crawler_processes.crpr_start_date;


                        // From here on every column is nullable and DBNull maps to null.
                        // Convert.ToDateTime on the text form parses using the current culture's
                        // date formats.
                        if (!Convert.IsDBNull(dr["crpr_end_date"]))
                            crawler_processes.crpr_end_date = Convert.ToDateTime(dr["crpr_end_date"].ToString());
                        else
                            crawler_processes.crpr_end_date = null;

                        crawler_processes.oldData.crpr_end_date = crawler_processes.crpr_end_date;


                        // For string columns the text from ToString is passed through
                        // Convert.ToString unchanged, so the stored value is the column's text.
                        if (!Convert.IsDBNull(dr["crpr_mac_address"]))
                            crawler_processes.crpr_mac_address = Convert.ToString(dr["crpr_mac_address"].ToString());
                        else
                            crawler_processes.crpr_mac_address = null;

                        crawler_processes.oldData.crpr_mac_address = crawler_processes.crpr_mac_address;


                        if (!Convert.IsDBNull(dr["crpr_hostname"]))
                            crawler_processes.crpr_hostname = Convert.ToString(dr["crpr_hostname"].ToString());
                        else
                            crawler_processes.crpr_hostname = null;

                        crawler_processes.oldData.crpr_hostname = crawler_processes.crpr_hostname;


                        // Market, category, sub-category and location ids are parsed as Int32;
                        // text outside the Int32 range raises an OverflowException that ends in
                        // the catch.
                        if (!Convert.IsDBNull(dr["crpr_current_market"]))
                            crawler_processes.crpr_current_market = Convert.ToInt32(dr["crpr_current_market"].ToString());
                        else
                            crawler_processes.crpr_current_market = null;

                        crawler_processes.oldData.crpr_current_market = crawler_processes.crpr_current_market;


                        if (!Convert.IsDBNull(dr["crpr_current_categ_id"]))
                            crawler_processes.crpr_current_categ_id = Convert.ToInt32(dr["crpr_current_categ_id"].ToString());
                        else
                            crawler_processes.crpr_current_categ_id = null;

                        crawler_processes.oldData.crpr_current_categ_id = crawler_processes.crpr_current_categ_id;


                        if (!Convert.IsDBNull(dr["crpr_current_sub_categ_id"]))
                            crawler_processes.crpr_current_sub_categ_id = Convert.ToInt32(dr["crpr_current_sub_categ_id"].ToString());
                        else
                            crawler_processes.crpr_current_sub_categ_id = null;

                        crawler_processes.oldData.crpr_current_sub_categ_id = crawler_processes.crpr_current_sub_categ_id;


                        if (!Convert.IsDBNull(dr["crpr_current_date"]))
                            crawler_processes.crpr_current_date = Convert.ToDateTime(dr["crpr_current_date"].ToString());
                        else
                            crawler_processes.crpr_current_date = null;

                        crawler_processes.oldData.crpr_current_date = crawler_processes.crpr_current_date;


                        // Status is parsed as a byte, so only values 0 to 255 load; for example, a
                        // stored 300 throws OverflowException and the method returns false.
                        if (!Convert.IsDBNull(dr["crpr_status"]))
                            crawler_processes.crpr_status = Convert.ToByte(dr["crpr_status"].ToString());
                        else
                            crawler_processes.crpr_status = null;

                        crawler_processes.oldData.crpr_status = crawler_processes.crpr_status;


                        if (!Convert.IsDBNull(dr["crpr_current_location"]))
                            crawler_processes.crpr_current_location = Convert.ToInt32(dr["crpr_current_location"].ToString());
                        else
                            crawler_processes.crpr_current_location = null;

                        crawler_processes.oldData.crpr_current_location = crawler_processes.crpr_current_location;

                        // Flags are cleared only after every field has been assigned, so any flags
                        // raised by the assignments above do not mark the loaded record as edited.
                        crawler_processes.ResetChangesFlags();

                    }
                    else
                        crawler_processes = null;

                    // The reader is closed before the successful return, whether or not a row was
                    // found.
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    // In debugMode the exception text is shown in a Windows Forms message box,
                    // which blocks until it is dismissed.
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);

                    // With debugExceptionsMode set, the exception is rethrown to the caller;
                    // otherwise execution falls through to the false return below.
                    if (debugExceptionsMode)
                        throw ex;
                }

                // The failure path clears the out parameter so callers never receive a partly
                // filled object alongside a false result.
                crawler_processes = null;
                return false;
            }

            /// <summary>
            /// Maps every row matching the condition into a new ClsCrawler_processes and appends it
            /// to the list. Returns true with an empty list when nothing matched.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList crawler_processesRecords)
            {
                // The list is created before the try block and is not cleared in the catch, so a
                // false return can come with the rows that were added before the failure.
                crawler_processesRecords = new ArrayList();
                ClsCrawler_processes crawler_processes;
                string queryString;
                queryString = "SELECT * FROM [crawler_processes]";
                // As in GetRecord, the condition must be a full SQL predicate because it is
                // appended verbatim after " WHERE ".
                queryString = queryString + " WHERE " + condition;

                SqlDataReader dr;

                try
                {
                    // This method uses the shared ClsFenmevik.sqlEngine instead of constructing
                    // its own engine from connectionString.
                    if (ClsFenmevik.sqlEngine.ReadData(queryString, out dr) == false)
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        // A new object is created for every row, so each list entry is
                        // independent; for example, three matching rows give three distinct
                        // objects.
                        crawler_processes = new ClsCrawler_processes();

                        if (!Convert.IsDBNull(dr["crpr_id"]))
                            crawler_processes.crpr_id = Convert.ToInt64(dr["crpr_id"].ToString());
                        else
                            crawler_processes.crpr_id = 0;

                        crawler_processes.oldData.crpr_id = crawler_processes.crpr_id;


                        // Column handling matches GetRecord: DBNull gives 0 for the id,
                        // DateTime.MinValue for the start date, and null for every other column.
                        if (!Convert.IsDBNull(dr["crpr_start_date"]))
                            crawler_processes.crpr_start_date = Convert.ToDateTime(dr["crpr_start_date"].ToString());
                        else
                            crawler_processes.crpr_start_date = new DateTime();

                        crawler_processes.oldData.crpr_start_date = crawler_processes.crpr_start_date;


                        if (!Convert.IsDBNull(dr["crpr_end_date"]))
                            crawler_processes.crpr_end_date = Convert.ToDateTime(dr["crpr_end_date"].ToString());
                        else
                            crawler_processes.crpr_end_date = null;

                        crawler_processes.oldData.crpr_end_date = crawler_processes.crpr_end_date;


                        if (!Convert.IsDBNull(dr["crpr_mac_address"]))
                            crawler_processes.crpr_mac_address = Convert.ToString(dr["crpr_mac_address"].ToString());
                        else
                            crawler_processes.crpr_mac_address = null;

                        crawler_processes.oldData.crpr_mac_address = crawler_processes.crpr_mac_address;


                        if (!Convert.IsDBNull(dr["crpr_hostname"]))
                            crawler_processes.crpr_hostname = Convert.ToString(dr["crpr_hostname"].ToString());
                        else
                            crawler_processes.crpr_hostname = null;

                        crawler_processes.oldData.crpr_hostname = crawler_processes.crpr_hostname;


                        if (!Convert.IsDBNull(dr["crpr_current_market"]))
                            crawler_processes.crpr_current_market = Convert.ToInt32(dr["crpr_current_market"].ToString());
                        else
                            crawler_processes.crpr_current_market = null;

                        crawler_processes.oldData.crpr_current_market = crawler_processes.crpr_current_market;


                        if (!Convert.IsDBNull(dr["crpr_current_categ_id"]))
                            crawler_processes.crpr_current_categ_id = Convert.ToInt32(dr["crpr_current_categ_id"].ToString());
                        else
                            crawler_processes.crpr_current_categ_id = null;

                        crawler_processes.oldData.crpr_current_categ_id = crawler_processes.crpr_current_categ_id;


                        if (!Convert.IsDBNull(dr["crpr_current_sub_categ_id"]))
                            crawler_processes.crpr_current_sub_categ_id = Convert.ToInt32(dr["crpr_current_sub_categ_id"].ToString());
                        else
                            crawler_processes.crpr_current_sub_categ_id = null;

                        crawler_processes.oldData.crpr_current_sub_categ_id = crawler_processes.crpr_current_sub_categ_id;


                        if (!Convert.IsDBNull(dr["crpr_current_date"]))
                            crawler_processes.crpr_current_date = Convert.ToDateTime(dr["crpr_current_date"].ToString());
                        else
                            crawler_processes.crpr_current_date = null;

                        crawler_processes.oldData.crpr_current_date = crawler_processes.crpr_current_date;


                        // Status values outside 0 to 255 throw here, which stops the loop and
                        // leaves only the earlier rows in the list.
                        if (!Convert.IsDBNull(dr["crpr_status"]))
                            crawler_processes.crpr_status = Convert.ToByte(dr["crpr_status"].ToString());
                        else
                            crawler_processes.crpr_status = null;

                        crawler_processes.oldData.crpr_status = crawler_processes.crpr_status;


                        if (!Convert.IsDBNull(dr["crpr_current_location"]))
                            crawler_processes.crpr_current_location = Convert.ToInt32(dr["crpr_current_location"].ToString());
                        else
                            crawler_processes.crpr_current_location = null;

                        crawler_processes.oldData.crpr_current_location = crawler_processes.crpr_current_location;

                        // Flags are cleared before the object is added, so every record in the
                        // list starts with no changed flags raised.
                        crawler_processes.ResetChangesFlags();

                        // Entries are typed object in the ArrayList; callers must cast each one
                        // back to ClsCrawler_processes.
                        crawler_processesRecords.Add(crawler_processes);
                    }

                    dr.Close();

                    // Reaching this line means every row converted; an empty result still returns
                    // true with a list of zero entries.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);

                    if (debugExceptionsMode)
                        throw ex;
                }

                // This is reached only when the catch ran without rethrowing; the list may already
                // hold some records.
                return false;
            }


            /// <summary>
            /// Maps every row of crawler_processes into the list, with the same conversions and
            /// flag clearing as GetRecords, and with no filter.
            /// </summary>
            public static bool GetAll(out ArrayList crawler_processesRecords)
            {
                crawler_processesRecords = new ArrayList();
                ClsCrawler_processes crawler_processes;
                string queryString;
                // No WHERE clause is added, so the result size is the whole table.
                queryString = "SELECT * FROM [crawler_processes]";

                SqlDataReader dr;

                try
                {
                    // Uses the shared ClsFenmevik.sqlEngine; a false return is turned into an
                    // exception so it is handled by the catch.
                    if (ClsFenmevik.sqlEngine.ReadData(queryString, out dr) == false)
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        crawler_processes = new ClsCrawler_processes();

                        if (!Convert.IsDBNull(dr["crpr_id"]))
                            crawler_processes.crpr_id = Convert.ToInt64(dr["crpr_id"].ToString());
                        else
                            crawler_processes.crpr_id = 0;

                        crawler_processes.oldData.crpr_id = crawler_processes.crpr_id;


                        if (!Convert.IsDBNull(dr["crpr_start_date"]))
                            crawler_processes.crpr_start_date = Convert.ToDateTime(dr["crpr_start_date"].ToString());
                        else
                            crawler_processes.crpr_start_date = new DateTime();

                        crawler_processes.oldData.crpr_start_date = crawler_processes.crpr_start_date;


                        if (!Convert.IsDBNull(dr["crpr_end_date"]))
                            crawler_processes.crpr_end_date = Convert.ToDateTime(dr["crpr_end_date"].ToString());
                        else
                            crawler_processes.crpr_end_date = null;

                        crawler_processes.oldData.crpr_end_date = crawler_processes.crpr_end_date;


                        if (!Convert.IsDBNull(dr["crpr_mac_address"]))
                            crawler_processes.crpr_mac_address = Convert.ToString(dr["crpr_mac_address"].ToString());
                        else
                            crawler_processes.crpr_mac_address = null;

                        crawler_processes.oldData.crpr_mac_address = crawler_processes.crpr_mac_address;


                        if (!Convert.IsDBNull(dr["crpr_hostname"]))
                            crawler_processes.crpr_hostname = Convert.ToString(dr["crpr_hostname"].ToString());
                        else
                            crawler_processes.crpr_hostname = null;

                        crawler_processes.oldData.crpr_hostname = crawler_processes.crpr_hostname;


                        if (!Convert.IsDBNull(dr["crpr_current_market"]))
                            crawler_processes.crpr_current_market = Convert.ToInt32(dr["crpr_current_market"].ToString());
                        else
                            crawler_processes.crpr_current_market = null;

                        crawler_processes.oldData.crpr_current_market = crawler_processes.crpr_current_market;


                        if (!Convert.IsDBNull(dr["crpr_current_categ_id"]))
                            crawler_processes.crpr_current_categ_id = Convert.ToInt32(dr["crpr_current_categ_id"].ToString());
                        else
                            crawler_processes.crpr_current_categ_id = null;

                        crawler_processes.oldData.crpr_current_categ_id = crawler_processes.crpr_current_categ_id;


                        if (!Convert.IsDBNull(dr["crpr_current_sub_categ_id"]))
                            crawler_processes.crpr_current_sub_categ_id = Convert.ToInt32(dr["crpr_current_sub_categ_id"].ToString());
                        else
                            crawler_processes.crpr_current_sub_categ_id = null;

                        crawler_processes.oldData.crpr_current_sub_categ_id = crawler_processes.crpr_current_sub_categ_id;


                        if (!Convert.IsDBNull(dr["crpr_current_date"]))
                            crawler_processes.crpr_current_date = Convert.ToDateTime(dr["crpr_current_date"].ToString());
                        else
                            crawler_processes.crpr_current_date = null;

                        crawler_processes.oldData.crpr_current_date = crawler_processes.crpr_current_date;


                        if (!Convert.IsDBNull(dr["crpr_status"]))
                            crawler_processes.crpr_status = Convert.ToByte(dr["crpr_status"].ToString());
                        else
                            crawler_processes.crpr_status = null;

                        crawler_processes.oldData.crpr_status = crawler_processes.crpr_status;


                        if (!Convert.IsDBNull(dr["crpr_current_location"]))
                            crawler_processes.crpr_current_location = Convert.ToInt32(dr["crpr_current_location"].ToString());
                        else
                            crawler_processes.crpr_current_location = null;

                        crawler_processes.oldData.crpr_current_location = crawler_processes.crpr_current_location;

                        // Each record's flags are cleared after its fields are set and before it
                        // joins the list.
                        crawler_processes.ResetChangesFlags();

                        crawler_processesRecords.Add(crawler_processes);
                    }
                    dr.Close();

                    // True with an empty list means the table has no rows.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);

                    if (debugExceptionsMode)
                        throw ex;
                }

                // The list is not reset here, so any rows read before the failure remain in it.
                return false;
            }
        }
    } // end of ClsCrawler_processes

} // end of ClsFenmevik

public static partial class ClsFenmevik
{
    [Serializable]
    public partial class ClsCrawler_processes_markets
    {
        /// <summary>
        /// Holds SQL checks that DependanciesExist passes one by one to sqlEngine.DataExists;
        /// entries are read as strings, so an entry of another type causes an InvalidCastException
        /// that ends in its catch.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();
        #region Fields

        /// <summary>
        /// Base SELECT for this table, readable and replaceable through BasicQueryString; the
        /// GetRecord methods below write their own query text.
        /// </summary>
        string basicQueryString = "SELECT * FROM [crawler_processes_markets]";
        // main fields

        long df_cpm_crpr_id;
        /// <summary>
        /// Backing fields for the properties. Process id and market id together identify a row and
        /// are not nullable; the remaining five allow null.
        /// </summary>
        int df_cpm_crpr_market_id;
        int? df_cpm_update_products;
        int? df_cpm_added_products;
        DateTime? df_cpm_start_date;
        DateTime? df_cpm_end_date;
        string df_cpm_status;

        // Flags for changed data
        public bool cpm_crpr_id_changed = false;
        /// <summary>
        /// One public flag per column. Property setters raise these flags, ResetChangesFlags clears
        /// all seven, and callers can also set them directly.
        /// </summary>
        public bool cpm_crpr_market_id_changed = false;
        public bool cpm_update_products_changed = false;
        public bool cpm_added_products_changed = false;
        public bool cpm_start_date_changed = false;
        public bool cpm_end_date_changed = false;
        public bool cpm_status_changed = false;

        #endregion

        #region Private Classes

        /// <summary>
        /// Per-object snapshot of the last value assigned to each property; the nullable setters
        /// compare an incoming value against it to decide whether anything changed.
        /// </summary>
        OldData oldData = new OldData();

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves every field at its default and every changed flag false.
        /// </summary>
        public ClsCrawler_processes_markets()
        {
        }

        /// <summary>
        /// Sets both keys through their properties, so both key flags end up true; for example, new
        /// ClsCrawler_processes_markets(7, 2) has cpm_crpr_id 7, market id 2, two flags raised and
        /// five flags clear.
        /// </summary>
        public ClsCrawler_processes_markets(long cpm_crpr_id, int cpm_crpr_market_id)
        {
            this.cpm_crpr_id = cpm_crpr_id;
            this.cpm_crpr_market_id = cpm_crpr_market_id;
        }
        #endregion

        /// <summary>
        /// Returns false only when a check failed or threw. On a true return, dependancyExists
        /// tells whether any check in relationshipChecks found data.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            // The out value starts true, so with an empty relationshipChecks the loop is skipped
            // and the method reports true with dependancyExists still true.
            dependancyExists = true;
            try
            {

                foreach (string t in relationshipChecks)
                {
                    // When DataExists reports a failure the method returns false at once, and
                    // dependancyExists keeps whatever DataExists left in it.
                    if (ClsFenmevik.sqlEngine.DataExists(t, out dependancyExists) == false)
                        return false;

                    // The first check that finds data ends the loop, so later checks are never
                    // run.
                    if (dependancyExists == true)
                        return true;
                }

                // Reaching this line means every check ran and the last one left dependancyExists
                // false.
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(ex.Message);

                if (debugExceptionsMode)
                    throw ex;
            }

            return false;
        }

        /// <summary>
        /// Returns the table name in place of the default type name.
        /// </summary>
        public override string ToString()
        {
            return "crawler_processes_markets";
        }


        /// <summary>
        /// Exposes basicQueryString for reading and replacing; the setter stores any value as
        /// given, including null.
        /// </summary>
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

        #region Methods To set fields and table information
        /// <summary>
        /// Key setters write unconditionally: assigning the current value again still raises
        /// cpm_crpr_id_changed, unlike the nullable properties below.
        /// </summary>
        public long cpm_crpr_id
        {
            get
            {
                return df_cpm_crpr_id;
            }
            set
            {
                df_cpm_crpr_id = value;
                oldData.cpm_crpr_id = value;
                cpm_crpr_id_changed = true;
            }
        }

        /// <summary>
        /// Same unconditional pattern as cpm_crpr_id: the value goes into both the field and
        /// oldData, and the flag is raised on every assignment.
        /// </summary>
        public int cpm_crpr_market_id
        {
            get
            {
                return df_cpm_crpr_market_id;
            }
            set
            {
                df_cpm_crpr_market_id = value;
                oldData.cpm_crpr_market_id = value;
                cpm_crpr_market_id_changed = true;
            }
        }

        /// <summary>
        /// Nullable setters act only when the incoming value differs from oldData; when it does,
        /// they write the field and oldData together and raise the flag.
        /// </summary>
        public int? cpm_update_products
        {
            get
            {
                return df_cpm_update_products;
            }
            set
            {
                // Lifted != on int? treats two nulls as equal and null as unequal to any number.
                // For example, if oldData holds 4, assigning 4 changes nothing, and assigning null
                // writes null and raises the flag.
                if ((oldData.cpm_update_products != value))
                {
                    df_cpm_update_products = value;
                    oldData.cpm_update_products = value;
                    cpm_update_products_changed = true;
                }
            }
        }

        public int? cpm_added_products
        {
            get
            {
                return df_cpm_added_products;
            }
            set
            {
                if ((oldData.cpm_added_products != value))
                {
                    df_cpm_added_products = value;
                    oldData.cpm_added_products = value;
                    cpm_added_products_changed = true;
                }
            }
        }

        public DateTime? cpm_start_date
        {
            get
            {
                return df_cpm_start_date;
            }
            set
            {
                // Same compare-then-write pattern for dates; two DateTime? values are equal only
                // when both are null or both hold the same DateTime.
                if ((oldData.cpm_start_date != value))
                {
                    df_cpm_start_date = value;
                    oldData.cpm_start_date = value;
                    cpm_start_date_changed = true;
                }
            }
        }

        public DateTime? cpm_end_date
        {
            get
            {
                return df_cpm_end_date;
            }
            set
            {
                if ((oldData.cpm_end_date != value))
                {
                    df_cpm_end_date = value;
                    oldData.cpm_end_date = value;
                    cpm_end_date_changed = true;
                }
            }
        }

        /// <summary>
        /// String != compares contents, so assigning "done" twice raises the flag once, and null
        /// versus "" counts as a change.
        /// </summary>
        public string cpm_status
        {
            get
            {
                return df_cpm_status;
            }
            set
            {
                if ((oldData.cpm_status != value))
                {
                    df_cpm_status = value;
                    oldData.cpm_status = value;
                    cpm_status_changed = true;
                }
            }
        }

        #endregion

        #region Private Stuff

        /// <summary>
        /// Clears only the flags; field values and oldData stay as they are, so an unchanged later
        /// assignment still does not raise a flag.
        /// </summary>
        public void ResetChangesFlags()
        {
            cpm_crpr_id_changed = false;
            cpm_crpr_market_id_changed = false;
            cpm_update_products_changed = false;
            cpm_added_products_changed = false;
            cpm_start_date_changed = false;
            cpm_end_date_changed = false;
            cpm_status_changed = false;
        }

        #endregion

        #region Public Methods to get data from phisycal data

        /// <summary>
        /// Maps the next row of a reader the caller owns into a new object; this instance is not
        /// modified, and the reader is advanced but never closed here.
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsCrawler_processes_markets crawler_processes_markets)
        {
            crawler_processes_markets = new ClsCrawler_processes_markets();
            try
            {
                // Each call reads one row, so repeated calls on the same reader return the rows
                // one after another, then true with null once the reader is exhausted.
                if (dr.Read())
                {
                    // Key columns use the unconditional setters and fall back to 0 on DBNull.
                    if (!Convert.IsDBNull(dr["cpm_crpr_id"]))
                        crawler_processes_markets.cpm_crpr_id = Convert.ToInt64(dr["cpm_crpr_id"].ToString());
                    else
                        crawler_processes_markets.cpm_crpr_id = 0;

                    // The explicit oldData copy matches oldData to the field after every
                    // assignment, including when a nullable setter skipped its write because the
                    // value was already equal.
                    crawler_processes_markets.oldData.cpm_crpr_id = crawler_processes_markets.cpm_crpr_id;


                    if (!Convert.IsDBNull(dr["cpm_crpr_market_id"]))
                        crawler_processes_markets.cpm_crpr_market_id = Convert.ToInt32(dr["cpm_crpr_market_id"].ToString());
                    else
                        crawler_processes_markets.cpm_crpr_market_id = 0;

                    crawler_processes_markets.oldData.cpm_crpr_market_id = crawler_processes_markets.cpm_crpr_market_id;


                    // Count, date and status columns map DBNull to null; text values are parsed
                    // back into Int32 or DateTime, and dates use the current culture.
                    if (!Convert.IsDBNull(dr["cpm_update_products"]))
                        crawler_processes_markets.cpm_update_products = Convert.ToInt32(dr["cpm_update_products"].ToString());
                    else
                        crawler_processes_markets.cpm_update_products = null;

                    crawler_processes_markets.oldData.cpm_update_products = crawler_processes_markets.cpm_update_products;


                    if (!Convert.IsDBNull(dr["cpm_added_products"]))
                        crawler_processes_markets.cpm_added_products = Convert.ToInt32(dr["cpm_added_products"].ToString());
                    else
                        crawler_processes_markets.cpm_added_products = null;

                    crawler_processes_markets.oldData.cpm_added_products = crawler_processes_markets.cpm_added_products;


                    if (!Convert.IsDBNull(dr["cpm_start_date"]))
                        crawler_processes_markets.cpm_start_date = Convert.ToDateTime(dr["cpm_start_date"].ToString());
                    else
                        crawler_processes_markets.cpm_start_date = null;

                    crawler_processes_markets.oldData.cpm_start_date = crawler_processes_markets.cpm_start_date;


                    if (!Convert.IsDBNull(dr["cpm_end_date"]))
                        crawler_processes_markets.cpm_end_date = Convert.ToDateTime(dr["cpm_end_date"].ToString());
                    else
                        crawler_processes_markets.cpm_end_date = null;

                    crawler_processes_markets.oldData.cpm_end_date = crawler_processes_markets.cpm_end_date;


                    if (!Convert.IsDBNull(dr["cpm_status"]))
                        crawler_processes_markets.cpm_status = Convert.ToString(dr["cpm_status"].ToString());
                    else
                        crawler_processes_markets.cpm_status = null;

                    crawler_processes_markets.oldData.cpm_status = crawler_processes_markets.cpm_status;

                    // Clears the flags raised by the key setters and by any nullable setter that
                    // saw a new value, so the result starts with no changes.
                    crawler_processes_markets.ResetChangesFlags();

                }
                else
                    crawler_processes_markets = null;

                // True covers both outcomes, and the out value tells them apart: an object when a
                // row was read, null when the reader had no more rows.
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(ex.Message);

                if (debugExceptionsMode)
                    throw ex;
            }

            // On a caught failure the out value is cleared, so the caller cannot mistake a partly
            // filled object for a loaded one.
            crawler_processes_markets = null;
            return false;
        }

        /// <summary>
        /// Runs the condition against crawler_processes_markets with a new engine and maps the
        /// first matching row into a new object; this instance is left unchanged.
        /// </summary>
        public bool GetRecord(string condition, out ClsCrawler_processes_markets crawler_processes_markets)
        {
            string queryString;
            queryString = "SELECT * FROM [crawler_processes_markets]";
            // The condition is inserted as given after " WHERE " and must therefore be a complete
            // SQL predicate.
            queryString = queryString + " WHERE " + condition;

            crawler_processes_markets = new ClsCrawler_processes_markets();
            try
            {
                GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                SqlDataReader dr;
                if (sqlEngine.ReadData(queryString, out dr) == false)
                    throw new Exception("Error in Get function");

                // Only the first row is used; other matches are discarded when the reader is
                // closed.
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["cpm_crpr_id"]))
                        crawler_processes_markets.cpm_crpr_id = Convert.ToInt64(dr["cpm_crpr_id"].ToString());
                    else
                        crawler_processes_markets.cpm_crpr_id = 0;

                    crawler_processes_markets.oldData.cpm_crpr_id = crawler_processes_markets.cpm_crpr_id;


                    if (!Convert.IsDBNull(dr["cpm_crpr_market_id"]))
                        crawler_processes_markets.cpm_crpr_market_id = Convert.ToInt32(dr["cpm_crpr_market_id"].ToString());
                    else
                        crawler_processes_markets.cpm_crpr_market_id = 0;

                    crawler_processes_markets.oldData.cpm_crpr_market_id = crawler_processes_markets.cpm_crpr_market_id;


                    if (!Convert.IsDBNull(dr["cpm_update_products"]))
                        crawler_processes_markets.cpm_update_products = Convert.ToInt32(dr["cpm_update_products"].ToString());
                    else
                        crawler_processes_markets.cpm_update_products = null;

                    crawler_processes_markets.oldData.cpm_update_products = crawler_processes_markets.cpm_update_products;


                    if (!Convert.IsDBNull(dr["cpm_added_products"]))
                        crawler_processes_markets.cpm_added_products = Convert.ToInt32(dr["cpm_added_products"].ToString());
                    else
                        crawler_processes_markets.cpm_added_products = null;

                    crawler_processes_markets.oldData.cpm_added_products = crawler_processes_markets.cpm_added_products;


                    if (!Convert.IsDBNull(dr["cpm_start_date"]))
                        crawler_processes_markets.cpm_start_date = Convert.ToDateTime(dr["cpm_start_date"].ToString());
                    else
                        crawler_processes_markets.cpm_start_date = null;

                    crawler_processes_markets.oldData.cpm_start_date = crawler_processes_markets.cpm_start_date;


                    if (!Convert.IsDBNull(dr["cpm_end_date"]))
                        crawler_processes_markets.cpm_end_date = Convert.ToDateTime(dr["cpm_end_date"].ToString());
                    else
                        crawler_processes_markets.cpm_end_date = null;

                    crawler_processes_markets.oldData.cpm_end_date = crawler_processes_markets.cpm_end_date;


                    if (!Convert.IsDBNull(dr["cpm_status"]))
                        crawler_processes_markets.cpm_status = Convert.ToString(dr["cpm_status"].ToString());
                    else
                        crawler_processes_markets.cpm_status = null;

                    crawler_processes_markets.oldData.cpm_status = crawler_processes_markets.cpm_status;

                    // Flags are cleared after the last column, so the returned object reports no
                    // changes.
                    crawler_processes_markets.ResetChangesFlags();

                }
                else
                    crawler_processes_markets = null;
                // The reader is closed whether or not a row was found, before the true return.
                dr.Close();

                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(ex.Message);

                if (debugExceptionsMode)
                    throw ex;
            }

            crawler_processes_markets = null;
            return false;
        }

        /// <summary>
        /// Reloads this instance by its own key pair, overwriting every field. Returns false when
        /// no row matches or on any failure, and in that case leaves the current values in place.
        /// </summary>
        public bool GetRecord()
        {
            try
            {
                string condition;
                condition = " WHERE ";
                // Both keys are written as quoted literals, and each clause ends in " AND " so
                // that clauses can be appended uniformly.
                condition = condition + "cpm_crpr_id='" + df_cpm_crpr_id.ToString() + "' AND ";
                condition = condition + "cpm_crpr_market_id='" + df_cpm_crpr_market_id.ToString() + "' AND ";
                // Cuts the trailing five characters, " AND ". For example, keys 12 and 3 give "
                // WHERE cpm_crpr_id='12' AND cpm_crpr_market_id='3' AND ", which becomes " WHERE
                // cpm_crpr_id='12' AND cpm_crpr_market_id='3'".
                condition = condition.Substring(0, condition.Length - 5);
                string queryString;
                // The condition already begins with " WHERE ", so it is appended directly with no
                // extra separator.
                queryString = "SELECT * FROM [crawler_processes_markets]" + condition;

                try
                {
                    // A new engine per call, built from connectionString like the condition
                    // overload.
                    GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                    SqlDataReader dr;
                    if (sqlEngine.ReadData(queryString, out dr) == false)
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {
                        // Assignments here go through this instance's setters, so they raise flags
                        // and update oldData; the flags are cleared at the end of the block.
                        if (!Convert.IsDBNull(dr["cpm_crpr_id"]))
                            cpm_crpr_id = Convert.ToInt64(dr["cpm_crpr_id"].ToString());
                        else
                            cpm_crpr_id = 0;

                        oldData.cpm_crpr_id = cpm_crpr_id;


                        if (!Convert.IsDBNull(dr["cpm_crpr_market_id"]))
                            cpm_crpr_market_id = Convert.ToInt32(dr["cpm_crpr_market_id"].ToString());
                        else
                            cpm_crpr_market_id = 0;

                        oldData.cpm_crpr_market_id = cpm_crpr_market_id;


                        // If the stored value equals what oldData already holds, the setter leaves
                        // the field as it is, which is the same value.
                        if (!Convert.IsDBNull(dr["cpm_update_products"]))
                            cpm_update_products = Convert.ToInt32(dr["cpm_update_products"].ToString());
                        else
                            cpm_update_products = null;

                        oldData.cpm_update_products = cpm_update_products;


                        if (!Convert.IsDBNull(dr["cpm_added_products"]))
                            cpm_added_products = Convert.ToInt32(dr["cpm_added_products"].ToString());
                        else
                            cpm_added_products = null;

                        oldData.cpm_added_products = cpm_added_products;


                        if (!Convert.IsDBNull(dr["cpm_start_date"]))
                            cpm_start_date = Convert.ToDateTime(dr["cpm_start_date"].ToString());
                        else
                            cpm_start_date = null;

                        oldData.cpm_start_date = cpm_start_date;


                        if (!Convert.IsDBNull(dr["cpm_end_date"]))
                            cpm_end_date = Convert.ToDateTime(dr["cpm_end_date"].ToString());
                        else
                            cpm_end_date = null;

                        oldData.cpm_end_date = cpm_end_date;


                        if (!Convert.IsDBNull(dr["cpm_status"]))
                            cpm_status = Convert.ToString(dr["cpm_status"].ToString());
                        else
                            cpm_status = null;

                        oldData.cpm_status = cpm_status;
                        // Clearing flags last means a successful reload discards any unsaved
                        // changed flags this instance had before the call.
                        ResetChangesFlags();

                    }
                    else
                    {
                        // The reader is closed before the throw because the catch below does not
                        // close it; the "Record not found" exception then makes the method return
                        // false.
                        dr.Close();
                        throw new Exception("Record not found");
                    }

                    dr.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);

                    // A rethrow from this inner catch is caught by the outer catch, so with both
                    // debug settings on the message box appears twice before the exception leaves
                    // the method.
                    if (debugExceptionsMode)
                        throw ex;
                }
            }
            catch (Exception ex)
            {
                // Handles failures outside the inner try as well as rethrows from it, with the
                // same debugMode and debugExceptionsMode behaviour.
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(ex.Message);

                if (debugExceptionsMode)
                    throw ex;
            }

            // Reached after any caught failure, including the "Record not found" case.
            return false;
        }

        #endregion

    } // end of ClsCrawler_processes_markets

} // end of ClsFenmevik
