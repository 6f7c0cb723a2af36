/*
 * Maps rows of the crawler_processes table onto ClsCrawler_processes objects and tracks which
 * fields have been edited since load. Each property setter writes the backing df_ field, mirrors
 * the value into oldData and raises a per-field changed flag. Every loader assigns columns through
 * those setters, copies each value into oldData again, then calls ResetChangesFlags so a freshly
 * read object reports no edits. The GetRecord overloads differ in where the row comes from and
 * which object receives it, while GetRecords builds one object per row. Every method reports
 * failure the same way: an optional message box, an optional rethrow, then false.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections;
using GenericDBEngine;
using System.Data.SqlTypes;
using System.Data.SqlClient;

public static partial class ClsFenmevik
{
    #region Class clsCrawler_processes

    public partial class ClsCrawler_processes
    {

        #region ==== Methods ====
        /// <summary>
        /// Runs each query in relationshipChecks through the shared sqlEngine and stops at the
        /// first one that finds data. The return value only tells whether the checks ran without
        /// error; the out flag carries the answer. For example, with three checks where the second
        /// finds rows, the method returns true with dependancyExists true and never runs the third.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            // Preset to true so the out value is defined before any query runs; with an empty
            // relationshipChecks the loop body never executes and the caller gets true/true.
            dependancyExists = true;

            try
            {
                foreach (string relationshipCheck in relationshipChecks)
                {
                    // DataExists overwrites dependancyExists on each call, so after a false return
                    // the out value is whatever that failing call left in it, not the preset.
                    if (!sqlEngine.DataExists(relationshipCheck, out dependancyExists))
                        return false;

                    // The first positive check ends the scan; checks later in the list are not
                    // run.
                    if (dependancyExists)
                        return true;
                }

                // Reaching this line after at least one check means every check reported no data,
                // so dependancyExists holds false from the last call; with no checks it still
                // holds the preset true.
                return true;
            }
            catch (Exception exc)
            {
                // Same error policy as the GetRecord methods: the message box only appears when
                // debugMode is on, and it is shown before the optional rethrow, so both can happen
                // for one failure.
                if (debugMode == true)
                    MessageBox.Show(exc.Message);

                // Rethrowing here means the caller sees the exception instead of a false return;
                // the message box has already been shown if debugMode is also on.
                if (debugExceptionsMode == true)
                    throw exc;

                // The out flag is not reset on this path, so it keeps the last value DataExists
                // assigned, or the preset true if the failure came before the first call.
                return false;
            }
        }
        /// <summary>
        /// Returns the bare table name, the same name that the queries below wrap in brackets.
        /// </summary>
        public override string ToString() { return "crawler_processes"; }

        #region Properties

        /// <summary>
        /// Plain pass-through to basicQueryString; the setter stores any value, null included,
        /// without checking it.
        /// </summary>
        public string BasicQueryString
        {
            get { return basicQueryString; }
            set { basicQueryString = value; }
        }


        /// <summary>
        /// Unlike the other properties, the key setter writes unconditionally and never raises
        /// crpr_id_changed, so assigning a new key does not count as an edit.
        /// </summary>
        public long crpr_id
        {
            set
            {
                df_crpr_id = value;
                // The key is mirrored into oldData on every assignment, so oldData always carries
                // the current key.
                oldData.crpr_id = value;
            }
            get { return df_crpr_id; }
        }

        //property section start [start_date]
        public DateTime crpr_start_date
        {
            // Setter pattern shared by every non-key property: compare with oldData, and only on a
            // difference write df_, update oldData and raise the flag.
            set
            {
                // The comparison is against oldData, which each accepted set also updates. Setting
                // 10:00 then 10:00 again raises the flag once, and the second call changes
                // nothing.
                if (oldData.crpr_start_date != value)
                {
                    df_crpr_start_date = value;
                    oldData.crpr_start_date = value;
                    // The flag stays true through later sets until ResetChangesFlags clears it,
                    // even if a later set restores the earlier value.
                    crpr_start_date_changed = true;
                }
            }
            get { return df_crpr_start_date; }
        }
        //property section end
        //property section start [end_date]
        public DateTime? crpr_end_date
        {
            // For DateTime? the != operator is lifted: null against null counts as equal and does
            // nothing, while null against a value, or a value against null, counts as a change.
            set
            {
                if (oldData.crpr_end_date != value)
                {
                    df_crpr_end_date = value;
                    oldData.crpr_end_date = value;
                    crpr_end_date_changed = true;
                }
            }
            get { return df_crpr_end_date; }
        }
        //property section end
        //property section start [mac_address]
        public string crpr_mac_address
        {
            // String != compares content ordinally and case-sensitively, so replacing "host" with
            // "HOST" raises the flag, but assigning an equal string held in a different instance
            // does not.
            set
            {
                if (oldData.crpr_mac_address != value)
                {
                    df_crpr_mac_address = value;
                    oldData.crpr_mac_address = value;
                    crpr_mac_address_changed = true;
                }
            }
            get { return df_crpr_mac_address; }
        }
        //property section end
        //property section start [hostname]
        public string crpr_hostname
        {
            set
            {
                if (oldData.crpr_hostname != value)
                {
                    df_crpr_hostname = value;
                    oldData.crpr_hostname = value;
                    crpr_hostname_changed = true;
                }
            }
            get { return df_crpr_hostname; }
        }
        //property section end
        //property section start [current_market]
        public int? crpr_current_market
        {
            // Nullable int compared with lifted !=, so clearing a stored 5 to null raises the
            // flag, and assigning null over null does not.
            set
            {
                if (oldData.crpr_current_market != value)
                {
                    df_crpr_current_market = value;
                    oldData.crpr_current_market = value;
                    crpr_current_market_changed = true;
                }
            }
            get { return df_crpr_current_market; }
        }
        //property section end
        //property section start [current_categ_id]
        public int? crpr_current_categ_id
        {
            // Same nullable comparison rule as crpr_current_market; a new value is stored only
            // when it differs from oldData.
            set
            {
                if (oldData.crpr_current_categ_id != value)
                {
                    df_crpr_current_categ_id = value;
                    oldData.crpr_current_categ_id = value;
                    crpr_current_categ_id_changed = true;
                }
            }
            get { return df_crpr_current_categ_id; }
        }
        //property section end
        //property section start [current_sub_categ_id]
        public int? crpr_current_sub_categ_id
        {
            // Same nullable comparison rule; assigning the value already held in oldData leaves
            // df_crpr_current_sub_categ_id and its flag untouched.
            set
            {
                if (oldData.crpr_current_sub_categ_id != value)
                {
                    df_crpr_current_sub_categ_id = value;
                    oldData.crpr_current_sub_categ_id = value;
                    crpr_current_sub_categ_id_changed = true;
                }
            }
            get { return df_crpr_current_sub_categ_id; }
        }
        //property section end
        //property section start [current_date]
        public DateTime? crpr_current_date
        {
            // Nullable DateTime compared with lifted !=, so only an actual change of instant or
            // nullness raises the flag.
            set
            {
                if (oldData.crpr_current_date != value)
                {
                    df_crpr_current_date = value;
                    oldData.crpr_current_date = value;
                    crpr_current_date_changed = true;
                }
            }
            get { return df_crpr_current_date; }
        }
        //property section end
        //property section start [status]
        public byte? crpr_status
        {
            // Nullable byte, so a non-null status can hold only 0 to 255; loaders convert the
            // column with Convert.ToByte, which enforces that range.
            set
            {
                if (oldData.crpr_status != value)
                {
                    df_crpr_status = value;
                    oldData.crpr_status = value;
                    crpr_status_changed = true;
                }
            }
            get { return df_crpr_status; }
        }
        //property section end
        //property section start [current_location]
        public int? crpr_current_location
        {
            // Last tracked field; it follows the same compare, store, mirror and flag steps as the
            // others.
            set
            {
                if (oldData.crpr_current_location != value)
                {
                    df_crpr_current_location = value;
                    oldData.crpr_current_location = value;
                    crpr_current_location_changed = true;
                }
            }
            get { return df_crpr_current_location; }
        }
        //property section end
        #endregion
        #region Methods
        public void ResetChangesFlags()
        {
            // Clears all eleven flags, crpr_id_changed included, even though the key setter never
            // raises it. The loaders call this last because their own setter calls raise the
            // flags.
            this.crpr_id_changed = false;
            this.crpr_start_date_changed = false;
            this.crpr_end_date_changed = false;
            this.crpr_mac_address_changed = false;
            this.crpr_hostname_changed = false;
            this.crpr_current_market_changed = false;
            this.crpr_current_categ_id_changed = false;
            this.crpr_current_sub_categ_id_changed = false;
            this.crpr_current_date_changed = false;
            this.crpr_status_changed = false;
            this.crpr_current_location_changed = false;
        }

        /// <summary>
        /// Get record from database and set class properties according to what exists
        /// if the reader is already open just send it here
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="crawler_processes"></param>
        /// <returns></returns>
        public bool GetRecord(SqlDataReader dr, out ClsCrawler_processes crawler_processes)
        {
            // The out object is created before the try so the parameter is assigned on every path;
            // it is replaced by null when no row is read or when an error is caught.
            crawler_processes = new ClsCrawler_processes();

            try
            {
                // Consumes exactly one row from the caller's reader and leaves it open, so the
                // caller keeps ownership, and a second call on the same reader returns the next
                // row.
                if (dr.Read())
                {
                    // Each column goes through the same three steps: test for DBNull, convert the
                    // string form of the value, then store it through the property setter. A NULL
                    // key becomes 0.
                    if (!Convert.IsDBNull(dr["crpr_id"]))
                        crawler_processes.crpr_id = Convert.ToInt64(dr["crpr_id"].ToString());
                    else
                        crawler_processes.crpr_id = 0;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_id = crawler_processes.crpr_id;
                    // crpr_start_date is not nullable, so a NULL column becomes the default
                    // DateTime (DateTime.MinValue) rather than null.
                    if (!Convert.IsDBNull(dr["crpr_start_date"]))
                        crawler_processes.crpr_start_date = Convert.ToDateTime(dr["crpr_start_date"].ToString());
                    else
                        crawler_processes.crpr_start_date = new DateTime();
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_start_date = crawler_processes.crpr_start_date;
                    // Nullable columns map a database NULL to a C# null rather than to a default
                    // value.
                    if (!Convert.IsDBNull(dr["crpr_end_date"]))
                        crawler_processes.crpr_end_date = Convert.ToDateTime(dr["crpr_end_date"].ToString());
                    else
                        crawler_processes.crpr_end_date = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_end_date = crawler_processes.crpr_end_date;
                    // The value's ToString result is already a string, so Convert.ToString just
                    // returns it unchanged.
                    if (!Convert.IsDBNull(dr["crpr_mac_address"]))
                        crawler_processes.crpr_mac_address = Convert.ToString(dr["crpr_mac_address"].ToString());
                    else
                        crawler_processes.crpr_mac_address = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_mac_address = crawler_processes.crpr_mac_address;
                    if (!Convert.IsDBNull(dr["crpr_hostname"]))
                        crawler_processes.crpr_hostname = Convert.ToString(dr["crpr_hostname"].ToString());
                    else
                        crawler_processes.crpr_hostname = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_hostname = crawler_processes.crpr_hostname;
                    // Converting through the string form means a value that does not parse as an
                    // int throws FormatException, which the catch below turns into a false return.
                    if (!Convert.IsDBNull(dr["crpr_current_market"]))
                        crawler_processes.crpr_current_market = Convert.ToInt32(dr["crpr_current_market"].ToString());
                    else
                        crawler_processes.crpr_current_market = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_current_market = crawler_processes.crpr_current_market;
                    if (!Convert.IsDBNull(dr["crpr_current_categ_id"]))
                        crawler_processes.crpr_current_categ_id = Convert.ToInt32(dr["crpr_current_categ_id"].ToString());
                    else
                        crawler_processes.crpr_current_categ_id = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_current_categ_id = crawler_processes.crpr_current_categ_id;
                    if (!Convert.IsDBNull(dr["crpr_current_sub_categ_id"]))
                        crawler_processes.crpr_current_sub_categ_id = Convert.ToInt32(dr["crpr_current_sub_categ_id"].ToString());
                    else
                        crawler_processes.crpr_current_sub_categ_id = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_current_sub_categ_id = crawler_processes.crpr_current_sub_categ_id;
                    // Dates travel through ToString and Convert.ToDateTime, so both steps use the
                    // current culture's date format.
                    if (!Convert.IsDBNull(dr["crpr_current_date"]))
                        crawler_processes.crpr_current_date = Convert.ToDateTime(dr["crpr_current_date"].ToString());
                    else
                        crawler_processes.crpr_current_date = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_current_date = crawler_processes.crpr_current_date;
                    // Convert.ToByte accepts "0" to "255"; a stored 300 would throw
                    // OverflowException and the whole load would fail.
                    if (!Convert.IsDBNull(dr["crpr_status"]))
                        crawler_processes.crpr_status = Convert.ToByte(dr["crpr_status"].ToString());
                    else
                        crawler_processes.crpr_status = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_status = crawler_processes.crpr_status;
                    // Once the last column is copied, the flags raised by these setter calls are
                    // cleared.
                    if (!Convert.IsDBNull(dr["crpr_current_location"]))
                        crawler_processes.crpr_current_location = Convert.ToInt32(dr["crpr_current_location"].ToString());
                    else
                        crawler_processes.crpr_current_location = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_current_location = crawler_processes.crpr_current_location;
                    //reset changes flags
                    crawler_processes.ResetChangesFlags();



                }
                else
                    crawler_processes = null;

                // True only means the read raised no exception; a caller must test the out object
                // for null to tell an empty reader from a loaded row.
                return true;

            }
            catch (System.Exception exc)
            {
                // Error policy: show the message when debugMode is on, rethrow when
                // debugExceptionsMode is on, otherwise null the out value and return false.
                if (debugMode == true)
                    System.Windows.Forms.MessageBox.Show(exc.Message);

                if (debugExceptionsMode == true)
                    throw exc;

                // Nulling here discards any object that was partly filled before the failing
                // column.
                crawler_processes = null;

                // False together with a null out value marks a failure, as opposed to true with
                // null, which marks no row.
                return false;

            }

        }

        /// <summary>
        /// Get record from database and set class properties according to given sql condition
        /// query is: SELECT * FROM table_name WHERE condition
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="crawler_processes"></param>
        /// <returns></returns>
        public bool GetRecord(string condition, out ClsCrawler_processes crawler_processes)
        {


            // The table name is fixed; only the WHERE clause varies.
            string sqlQueryString = @"SELECT * FROM [crawler_processes]";
            // The condition is appended as raw SQL text after the WHERE keyword, so it must be a
            // complete boolean expression without its own WHERE. An empty string leaves a query
            // ending in WHERE, which is not valid SQL.
            sqlQueryString += " WHERE " + condition;

            // Pre-assigned so the out parameter has a value even if the engine cannot be created.
            crawler_processes = new ClsCrawler_processes();


            SqlEngine sqlEngine_1;

            try
            {
                // This overload opens its own SqlEngine from connectionString instead of using the
                // shared sqlEngine field, so it does not depend on that field's state.
                sqlEngine_1 = new SqlEngine(connectionString);

                SqlDataReader dr;

                // A false from ReadData becomes an exception so that it goes through the same
                // catch handling as any other failure.
                if (!sqlEngine_1.ReadData(sqlQueryString, out dr))
                    throw new System.Exception("Error in Get function");

                // Only the first row is used; if the condition matches several rows, the rest are
                // ignored, and their order depends on the server because the query has no ORDER
                // BY.
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["crpr_id"]))
                        crawler_processes.crpr_id = Convert.ToInt64(dr["crpr_id"].ToString());
                    else
                        crawler_processes.crpr_id = 0;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_id = crawler_processes.crpr_id;
                    if (!Convert.IsDBNull(dr["crpr_start_date"]))
                        crawler_processes.crpr_start_date = Convert.ToDateTime(dr["crpr_start_date"].ToString());
                    else
                        crawler_processes.crpr_start_date = new DateTime();
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_start_date = crawler_processes.crpr_start_date;
                    if (!Convert.IsDBNull(dr["crpr_end_date"]))
                        crawler_processes.crpr_end_date = Convert.ToDateTime(dr["crpr_end_date"].ToString());
                    else
                        crawler_processes.crpr_end_date = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_end_date = crawler_processes.crpr_end_date;
                    if (!Convert.IsDBNull(dr["crpr_mac_address"]))
                        crawler_processes.crpr_mac_address = Convert.ToString(dr["crpr_mac_address"].ToString());
                    else
                        crawler_processes.crpr_mac_address = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_mac_address = crawler_processes.crpr_mac_address;
                    if (!Convert.IsDBNull(dr["crpr_hostname"]))
                        crawler_processes.crpr_hostname = Convert.ToString(dr["crpr_hostname"].ToString());
                    else
                        crawler_processes.crpr_hostname = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_hostname = crawler_processes.crpr_hostname;
                    if (!Convert.IsDBNull(dr["crpr_current_market"]))
                        crawler_processes.crpr_current_market = Convert.ToInt32(dr["crpr_current_market"].ToString());
                    else
                        crawler_processes.crpr_current_market = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_current_market = crawler_processes.crpr_current_market;
                    if (!Convert.IsDBNull(dr["crpr_current_categ_id"]))
                        crawler_processes.crpr_current_categ_id = Convert.ToInt32(dr["crpr_current_categ_id"].ToString());
                    else
                        crawler_processes.crpr_current_categ_id = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_current_categ_id = crawler_processes.crpr_current_categ_id;
                    if (!Convert.IsDBNull(dr["crpr_current_sub_categ_id"]))
                        crawler_processes.crpr_current_sub_categ_id = Convert.ToInt32(dr["crpr_current_sub_categ_id"].ToString());
                    else
                        crawler_processes.crpr_current_sub_categ_id = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_current_sub_categ_id = crawler_processes.crpr_current_sub_categ_id;
                    if (!Convert.IsDBNull(dr["crpr_current_date"]))
                        crawler_processes.crpr_current_date = Convert.ToDateTime(dr["crpr_current_date"].ToString());
                    else
                        crawler_processes.crpr_current_date = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_current_date = crawler_processes.crpr_current_date;
                    if (!Convert.IsDBNull(dr["crpr_status"]))
                        crawler_processes.crpr_status = Convert.ToByte(dr["crpr_status"].ToString());
                    else
                        crawler_processes.crpr_status = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_status = crawler_processes.crpr_status;
                    if (!Convert.IsDBNull(dr["crpr_current_location"]))
                        crawler_processes.crpr_current_location = Convert.ToInt32(dr["crpr_current_location"].ToString());
                    else
                        crawler_processes.crpr_current_location = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_current_location = crawler_processes.crpr_current_location;
                    //reset changes flags
                    crawler_processes.ResetChangesFlags();

                }
                else
                    crawler_processes = null;

                // On the success path the reader is closed after the single row, whether or not a
                // row was found.
                dr.Close();

                // Same contract as the reader overload: true with a null out object when nothing
                // matched.
                return true;

            }
            catch (System.Exception e)
            {

                // Same error policy as the other GetRecord overloads.
                if (debugMode == true)
                    MessageBox.Show(e.Message);

                if (debugExceptionsMode == true)
                    throw e;

                // The out value is nulled even if the row was already loaded before the failure.
                crawler_processes = null;

                return false;
            }

        }

        /// <summary>
        /// Get record using primary key
        /// </summary>
        public bool GetRecord()
        {
            // Builds the key clause by appending "column='value' AND " for each key column and
            // then trimming the final " AND ". This table has a single key column.
            string
                condition = " WHERE ";

            // With df_crpr_id = 42 the text becomes " WHERE crpr_id='42' AND ". The value is
            // written inside quotes, so the server has to convert it to the column's type.
            condition += "crpr_id='" + this.df_crpr_id.ToString() + "' AND ";
            // " AND " is five characters, so trimming five from the end of " WHERE crpr_id='42'
            // AND " leaves " WHERE crpr_id='42'".
            condition = condition.Substring(0, condition.Length - 5);

            // The clause already starts with its own space and WHERE, so it is appended with no
            // separator.
            string qryString = @"SELECT * FROM [crawler_processes]" + condition;

            SqlEngine sqlEngine_1;

            try
            {
                // A fresh engine is built from connectionString, as in the condition overload.
                sqlEngine_1 = new SqlEngine(connectionString);

                SqlDataReader dr;

                // A failed read is turned into an exception handled by the catch below.
                if (!sqlEngine_1.ReadData(qryString, out dr))
                    throw new System.Exception("Error in Get function");

                // This overload loads into the current instance rather than a new one, overwriting
                // every field through the setters.
                if (dr.Read())
                {
                    // The setters compare against this object's current oldData, so a column that
                    // equals the value already held is skipped and does not raise a flag.
                    if (!Convert.IsDBNull(dr["crpr_id"]))
                        crpr_id = Convert.ToInt64(dr["crpr_id"].ToString());
                    else
                        crpr_id = 0;
                    //Copy record in oldData
                    oldData.crpr_id = crpr_id;
                    if (!Convert.IsDBNull(dr["crpr_start_date"]))
                        crpr_start_date = Convert.ToDateTime(dr["crpr_start_date"].ToString());
                    else
                        crpr_start_date = new DateTime();
                    //Copy record in oldData
                    oldData.crpr_start_date = crpr_start_date;
                    if (!Convert.IsDBNull(dr["crpr_end_date"]))
                        crpr_end_date = Convert.ToDateTime(dr["crpr_end_date"].ToString());
                    else
                        crpr_end_date = null;
                    //Copy record in oldData
                    oldData.crpr_end_date = crpr_end_date;
                    if (!Convert.IsDBNull(dr["crpr_mac_address"]))
                        crpr_mac_address = Convert.ToString(dr["crpr_mac_address"].ToString());
                    else
                        crpr_mac_address = null;
                    //Copy record in oldData
                    oldData.crpr_mac_address = crpr_mac_address;
                    if (!Convert.IsDBNull(dr["crpr_hostname"]))
                        crpr_hostname = Convert.ToString(dr["crpr_hostname"].ToString());
                    else
                        crpr_hostname = null;
                    //Copy record in oldData
                    oldData.crpr_hostname = crpr_hostname;
                    if (!Convert.IsDBNull(dr["crpr_current_market"]))
                        crpr_current_market = Convert.ToInt32(dr["crpr_current_market"].ToString());
                    else
                        crpr_current_market = null;
                    //Copy record in oldData
                    oldData.crpr_current_market = crpr_current_market;
                    if (!Convert.IsDBNull(dr["crpr_current_categ_id"]))
                        crpr_current_categ_id = Convert.ToInt32(dr["crpr_current_categ_id"].ToString());
                    else
                        crpr_current_categ_id = null;
                    //Copy record in oldData
                    oldData.crpr_current_categ_id = crpr_current_categ_id;
                    if (!Convert.IsDBNull(dr["crpr_current_sub_categ_id"]))
                        crpr_current_sub_categ_id = Convert.ToInt32(dr["crpr_current_sub_categ_id"].ToString());
                    else
                        crpr_current_sub_categ_id = null;
                    //Copy record in oldData
                    oldData.crpr_current_sub_categ_id = crpr_current_sub_categ_id;
                    if (!Convert.IsDBNull(dr["crpr_current_date"]))
                        crpr_current_date = Convert.ToDateTime(dr["crpr_current_date"].ToString());
                    else
                        crpr_current_date = null;
                    //Copy record in oldData
                    oldData.crpr_current_date = crpr_current_date;
                    if (!Convert.IsDBNull(dr["crpr_status"]))
                        crpr_status = Convert.ToByte(dr["crpr_status"].ToString());
                    else
                        crpr_status = null;
                    //Copy record in oldData
                    oldData.crpr_status = crpr_status;
                    if (!Convert.IsDBNull(dr["crpr_current_location"]))
                        crpr_current_location = Convert.ToInt32(dr["crpr_current_location"].ToString());
                    else
                        crpr_current_location = null;
                    //Copy record in oldData
                    oldData.crpr_current_location = crpr_current_location;
                    //reset changes flags
                    this.ResetChangesFlags();
                }
                else
                {
                    // The reader is closed here because the throw on the next line skips the Close
                    // after the if.
                    dr.Close();
                    // Caught below, so unlike the other overloads a missing row produces false, or
                    // a rethrow in debug mode, rather than true.
                    throw new System.Exception("Record not found");
                }

                // Closed only after a successful load; the no-row branch closed it already.
                dr.Close();

                // True here guarantees that this instance now holds the row and that
                // ResetChangesFlags has cleared any edits made before the reload.
                return true;
            }
            catch (System.Exception exc)
            {

                if (debugMode == true)
                    System.Windows.Forms.MessageBox.Show(exc.Message);

                if (debugExceptionsMode == true)
                    throw exc;

                // The instance is left as it was when the failure happened, which may be partly
                // overwritten if a column failed to convert.
                return false;

            }

        }

        /// <summary>
        /// Looks up the row by this instance's key but fills a separate object, so this instance
        /// and its flags are left unchanged.
        /// </summary>
        public bool GetRecord(out ClsCrawler_processes crawler_processes)
        {
            string
                condition = " WHERE ";

            // Same key clause as the parameterless overload: for key 7 it ends up as " WHERE
            // crpr_id='7'".
            condition += "crpr_id='" + this.df_crpr_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);

            // The new object is built from this instance's key before the query runs; the loaded
            // row then overwrites its fields.
            crawler_processes = new ClsCrawler_processes(this.df_crpr_id);

            string qryString = @"SELECT * FROM [crawler_processes]" + condition;

            SqlEngine sqlEngine_1;

            try
            {
                // Own engine per call, as in the other keyed lookup.
                sqlEngine_1 = new SqlEngine(connectionString);

                SqlDataReader dr;

                // A ReadData failure is routed into the catch through an exception.
                if (!sqlEngine_1.ReadData(qryString, out dr))
                    throw new System.Exception("Error in Get function");

                // Only the first matching row is loaded; with a key lookup at most one is
                // expected.
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["crpr_id"]))
                        crawler_processes.crpr_id = Convert.ToInt64(dr["crpr_id"].ToString());
                    else
                        crawler_processes.crpr_id = 0;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_id = crawler_processes.crpr_id;
                    if (!Convert.IsDBNull(dr["crpr_start_date"]))
                        crawler_processes.crpr_start_date = Convert.ToDateTime(dr["crpr_start_date"].ToString());
                    else
                        crawler_processes.crpr_start_date = new DateTime();
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_start_date = crawler_processes.crpr_start_date;
                    if (!Convert.IsDBNull(dr["crpr_end_date"]))
                        crawler_processes.crpr_end_date = Convert.ToDateTime(dr["crpr_end_date"].ToString());
                    else
                        crawler_processes.crpr_end_date = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_end_date = crawler_processes.crpr_end_date;
                    if (!Convert.IsDBNull(dr["crpr_mac_address"]))
                        crawler_processes.crpr_mac_address = Convert.ToString(dr["crpr_mac_address"].ToString());
                    else
                        crawler_processes.crpr_mac_address = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_mac_address = crawler_processes.crpr_mac_address;
                    if (!Convert.IsDBNull(dr["crpr_hostname"]))
                        crawler_processes.crpr_hostname = Convert.ToString(dr["crpr_hostname"].ToString());
                    else
                        crawler_processes.crpr_hostname = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_hostname = crawler_processes.crpr_hostname;
                    if (!Convert.IsDBNull(dr["crpr_current_market"]))
                        crawler_processes.crpr_current_market = Convert.ToInt32(dr["crpr_current_market"].ToString());
                    else
                        crawler_processes.crpr_current_market = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_current_market = crawler_processes.crpr_current_market;
                    if (!Convert.IsDBNull(dr["crpr_current_categ_id"]))
                        crawler_processes.crpr_current_categ_id = Convert.ToInt32(dr["crpr_current_categ_id"].ToString());
                    else
                        crawler_processes.crpr_current_categ_id = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_current_categ_id = crawler_processes.crpr_current_categ_id;
                    if (!Convert.IsDBNull(dr["crpr_current_sub_categ_id"]))
                        crawler_processes.crpr_current_sub_categ_id = Convert.ToInt32(dr["crpr_current_sub_categ_id"].ToString());
                    else
                        crawler_processes.crpr_current_sub_categ_id = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_current_sub_categ_id = crawler_processes.crpr_current_sub_categ_id;
                    if (!Convert.IsDBNull(dr["crpr_current_date"]))
                        crawler_processes.crpr_current_date = Convert.ToDateTime(dr["crpr_current_date"].ToString());
                    else
                        crawler_processes.crpr_current_date = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_current_date = crawler_processes.crpr_current_date;
                    if (!Convert.IsDBNull(dr["crpr_status"]))
                        crawler_processes.crpr_status = Convert.ToByte(dr["crpr_status"].ToString());
                    else
                        crawler_processes.crpr_status = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_status = crawler_processes.crpr_status;
                    if (!Convert.IsDBNull(dr["crpr_current_location"]))
                        crawler_processes.crpr_current_location = Convert.ToInt32(dr["crpr_current_location"].ToString());
                    else
                        crawler_processes.crpr_current_location = null;
                    //Copy record in oldData
                    crawler_processes.oldData.crpr_current_location = crawler_processes.crpr_current_location;
                    //reset changed flags
                    crawler_processes.ResetChangesFlags();

                }
                else
                    crawler_processes = null;

                // Closed on both the found and not-found paths of the success branch.
                dr.Close();

                // The caller tests the out object for null to tell a found row from a missing one.
                return true;
            }
            catch (System.Exception e)
            {

                // Shared error policy: optional message box, optional rethrow, then a null result.
                if (debugMode == true)
                    MessageBox.Show(e.Message);

                if (debugExceptionsMode == true)
                    throw e;

                // The pre-built object is dropped so that failures never return a partly loaded
                // record.
                crawler_processes = null;

                // False marks an error, separate from the true-with-null not-found case.
                return false;
            }

        }
        #endregion

        #region ==== Methods in ORDER BY Parameters ====


        /// <summary>
        /// Retrieves a recordset / table 
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="crawler_processesRecords"></param>
        /// <returns></returns>
        public bool GetRecords(string condition, out ArrayList crawler_processesRecords)
        {
            // The list is created first so the caller always receives a non-null collection; a
            // query with no matches returns it empty together with true.
            crawler_processesRecords = new ArrayList();
            ClsCrawler_processes crawler_processesRecord;

            // The condition is appended raw after WHERE, with the same rules as the condition
            // overload of GetRecord.
            string sqlQueryString = "SELECT * FROM [crawler_processes]";
            sqlQueryString += " WHERE " + condition;

            SqlDataReader dr;

            try
            {
                // Unlike the GetRecord overloads, this method uses the shared sqlEngine field, so
                // that field must be set up before the call.
                if (!sqlEngine.ReadData(sqlQueryString, out dr))
                    throw new System.Exception("Error in Get function");

                // Reads every row in server order; no ORDER BY is added, so the list order is
                // whatever the condition and server produce.
                while (dr.Read())
                {
                    // A separate object per row keeps the list entries independent; each starts
                    // with its own oldData and flags.
                    crawler_processesRecord = new ClsCrawler_processes();

                    //Copy data into new object instance
                    if (!Convert.IsDBNull(dr["crpr_id"]))
                        crawler_processesRecord.crpr_id = Convert.ToInt64(dr["crpr_id"].ToString());
                    else
                        crawler_processesRecord.crpr_id = 0;
                    // Each column is stored through its setter and mirrored into oldData, as in
                    // the single-row loaders.
                    crawler_processesRecord.oldData.crpr_id = crawler_processesRecord.crpr_id;

                    if (!Convert.IsDBNull(dr["crpr_start_date"]))
                        crawler_processesRecord.crpr_start_date = Convert.ToDateTime(dr["crpr_start_date"].ToString());
                    else
                        crawler_processesRecord.crpr_start_date = new DateTime();
                    // A NULL start date becomes the default DateTime, because the property is not
                    // nullable.
                    crawler_processesRecord.oldData.crpr_start_date = crawler_processesRecord.crpr_start_date;

                    if (!Convert.IsDBNull(dr["crpr_end_date"]))
                        crawler_processesRecord.crpr_end_date = Convert.ToDateTime(dr["crpr_end_date"].ToString());
                    else
                        crawler_processesRecord.crpr_end_date = null;
                    crawler_processesRecord.oldData.crpr_end_date = crawler_processesRecord.crpr_end_date;

                    if (!Convert.IsDBNull(dr["crpr_mac_address"]))
                        crawler_processesRecord.crpr_mac_address = Convert.ToString(dr["crpr_mac_address"].ToString());
                    else
                        crawler_processesRecord.crpr_mac_address = null;
                    crawler_processesRecord.oldData.crpr_mac_address = crawler_processesRecord.crpr_mac_address;

                    if (!Convert.IsDBNull(dr["crpr_hostname"]))
                        crawler_processesRecord.crpr_hostname = Convert.ToString(dr["crpr_hostname"].ToString());
                    else
                        crawler_processesRecord.crpr_hostname = null;
                    crawler_processesRecord.oldData.crpr_hostname = crawler_processesRecord.crpr_hostname;

                    if (!Convert.IsDBNull(dr["crpr_current_market"]))
                        crawler_processesRecord.crpr_current_market = Convert.ToInt32(dr["crpr_current_market"].ToString());
                    else
                        crawler_processesRecord.crpr_current_market = null;
                    crawler_processesRecord.oldData.crpr_current_market = crawler_processesRecord.crpr_current_market;

                    if (!Convert.IsDBNull(dr["crpr_current_categ_id"]))
                        crawler_processesRecord.crpr_current_categ_id = Convert.ToInt32(dr["crpr_current_categ_id"].ToString());
                    else
                        crawler_processesRecord.crpr_current_categ_id = null;
                    crawler_processesRecord.oldData.crpr_current_categ_id = crawler_processesRecord.crpr_current_categ_id;

                    if (!Convert.IsDBNull(dr["crpr_current_sub_categ_id"]))
                        crawler_processesRecord.crpr_current_sub_categ_id = Convert.ToInt32(dr["crpr_current_sub_categ_id"].ToString());
                    else
                        crawler_processesRecord.crpr_current_sub_categ_id = null;
                    crawler_processesRecord.oldData.crpr_current_sub_categ_id = crawler_processesRecord.crpr_current_sub_categ_id;

                    if (!Convert.IsDBNull(dr["crpr_current_date"]))
                        crawler_processesRecord.crpr_current_date = Convert.ToDateTime(dr["crpr_current_date"].ToString());
                    else
                        crawler_processesRecord.crpr_current_date = null;
                    // Dates are parsed from their string form using the current culture.
                    crawler_processesRecord.oldData.crpr_current_date = crawler_processesRecord.crpr_current_date;

                    if (!Convert.IsDBNull(dr["crpr_status"]))
                        crawler_processesRecord.crpr_status = Convert.ToByte(dr["crpr_status"].ToString());
                    else
                        crawler_processesRecord.crpr_status = null;
                    // A status outside 0 to 255 throws during conversion and aborts the whole
                    // loop.
                    crawler_processesRecord.oldData.crpr_status = crawler_processesRecord.crpr_status;

                    if (!Convert.IsDBNull(dr["crpr_current_location"]))
                        crawler_processesRecord.crpr_current_location = Convert.ToInt32(dr["crpr_current_location"].ToString());
                    else
                        crawler_processesRecord.crpr_current_location = null;
                    // After the last column the per-row flags are cleared, and then the object is
                    // added to the list.
                    crawler_processesRecord.oldData.crpr_current_location = crawler_processesRecord.crpr_current_location;

                    //reset changed flags
                    crawler_processesRecord.ResetChangesFlags();

                    //Add to Records Collection
                    crawler_processesRecords.Add(crawler_processesRecord);

                }

                // Closed once every row has been read.
                dr.Close();

                // True with an empty list means the query ran and matched nothing.
                return true;
            }
            catch (System.Exception e)
            {
                // Same error policy as the rest of the class.
                if (debugMode == true)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode == true)
                    throw e;
                // The out list is not cleared on failure, so it still holds the objects built from
                // rows read before the error.
                return false;
            }
        }
        #endregion
        #endregion
    }//end class ClsCrawler_processes

    #endregion

}//end of Class ClsFenmevik
