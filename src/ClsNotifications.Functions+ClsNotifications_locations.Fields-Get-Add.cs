/*
 * Loads rows of the Notifications and Notifications_locations tables into objects, and writes new
 * Notifications_locations rows back through INSERT statements built from per-column change flags.
 * Each row read from a SqlDataReader is assigned through property setters, which also raise change
 * flags; ResetChangesFlags then runs, so a freshly loaded object counts as unmodified. Later
 * property assignments raise flags again. Add and AddSqlCommands include only the flagged columns
 * and clear the flags afterwards. The navigation methods turn a column name and comparison value
 * into a WHERE/ORDER BY condition and let GetRecord take the first row. Every data method reports
 * success as a bool, with exceptions handled according to debugMode and debugExceptionsMode.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GenericDBEngine;
using System.IO;

public static partial class ClsFenmevik
{
    /************************************************************ ClsNotifications *************************/
    public partial class ClsNotifications
    {
        public static partial class Functions
        {
            /// <summary>
            /// Reads every row of the Notifications table into a new ArrayList of ClsNotifications
            /// objects. It returns true on success, and zero rows count as success with an empty
            /// list. It returns false when the read or any conversion fails, unless
            /// debugExceptionsMode rethrows; the list may then hold the rows loaded before the
            /// error.
            /// </summary>
            public static bool GetAll(out System.Collections.ArrayList NotificationsRecords)
            {
                // The list is created before the try, so the out parameter is assigned on every
                // path, and callers get a non-null list even when the method returns false.
                NotificationsRecords = new System.Collections.ArrayList();
                ClsFenmevik.ClsNotifications objNotifications;
                // With SELECT * the columns are looked up by name below, so their order in the
                // table does not matter. A renamed or missing column makes the reader's indexer
                // throw, and the whole call returns false.
                string queryString = "SELECT * FROM [Notifications]";
                System.Data.SqlClient.SqlDataReader dataReader;

                try
                {
                    // ReadData reports failure through its return value; turning that into an
                    // exception sends it through the same catch as conversion errors.
                    if (!sqlEngine.ReadData(queryString, out dataReader))
                        throw new Exception("Error in Get function");

                    while (dataReader.Read())
                    {
                        // A fresh object for each row keeps every list entry a separate instance.
                        objNotifications = new ClsNotifications();

                        // Each column follows the same pattern: DBNull maps to a default,
                        // otherwise the value goes through its string form and a Convert call.
                        // Non-nullable ids fall back to 0, while nullable columns fall back to
                        // null, so a missing value can be told apart from zero only on the
                        // nullable ones.
                        if (!System.Convert.IsDBNull(dataReader["not_id"]))
                            objNotifications.not_id = System.Convert.ToInt64(dataReader["not_id"].ToString());
                        else
                            objNotifications.not_id = 0;
                        // oldData receives the value just loaded, so it matches the row as read.
                        objNotifications.oldData.not_id = objNotifications.not_id;

                        if (!System.Convert.IsDBNull(dataReader["not_type_id_luv_id"]))
                            objNotifications.not_type_id_luv_id = System.Convert.ToInt64(dataReader["not_type_id_luv_id"].ToString());
                        else
                            objNotifications.not_type_id_luv_id = 0;
                        objNotifications.oldData.not_type_id_luv_id = objNotifications.not_type_id_luv_id;

                        if (!System.Convert.IsDBNull(dataReader["not_type_id_title_id"]))
                            objNotifications.not_type_id_title_id = System.Convert.ToInt64(dataReader["not_type_id_title_id"].ToString());
                        else
                            objNotifications.not_type_id_title_id = 0;
                        objNotifications.oldData.not_type_id_title_id = objNotifications.not_type_id_title_id;

                        if (!System.Convert.IsDBNull(dataReader["not_msg_ar"]))
                            objNotifications.not_msg_ar = System.Convert.ToString(dataReader["not_msg_ar"].ToString());
                        else
                            objNotifications.not_msg_ar = null;
                        objNotifications.oldData.not_msg_ar = objNotifications.not_msg_ar;

                        if (!System.Convert.IsDBNull(dataReader["not_msg_en"]))
                            objNotifications.not_msg_en = System.Convert.ToString(dataReader["not_msg_en"].ToString());
                        else
                            objNotifications.not_msg_en = null;
                        objNotifications.oldData.not_msg_en = objNotifications.not_msg_en;

                        if (!System.Convert.IsDBNull(dataReader["not_url"]))
                            objNotifications.not_url = System.Convert.ToString(dataReader["not_url"].ToString());
                        else
                            objNotifications.not_url = null;
                        objNotifications.oldData.not_url = objNotifications.not_url;

                        // Convert.ToDateTime parses the reader's text form of the date using the
                        // current culture, so the value round-trips through a string rather than
                        // being read as a DateTime directly.
                        if (!System.Convert.IsDBNull(dataReader["not_duration_start_date"]))
                            objNotifications.not_duration_start_date = System.Convert.ToDateTime(dataReader["not_duration_start_date"].ToString());
                        else
                            objNotifications.not_duration_start_date = null;
                        objNotifications.oldData.not_duration_start_date = objNotifications.not_duration_start_date;

                        if (!System.Convert.IsDBNull(dataReader["not_duration_end_date"]))
                            objNotifications.not_duration_end_date = System.Convert.ToDateTime(dataReader["not_duration_end_date"].ToString());
                        else
                            objNotifications.not_duration_end_date = null;
                        objNotifications.oldData.not_duration_end_date = objNotifications.not_duration_end_date;

                        if (!System.Convert.IsDBNull(dataReader["not_frequency_status_luv_id"]))
                            objNotifications.not_frequency_status_luv_id = System.Convert.ToInt64(dataReader["not_frequency_status_luv_id"].ToString());
                        else
                            objNotifications.not_frequency_status_luv_id = 0;
                        objNotifications.oldData.not_frequency_status_luv_id = objNotifications.not_frequency_status_luv_id;

                        if (!System.Convert.IsDBNull(dataReader["not_frequency_status_title_id"]))
                            objNotifications.not_frequency_status_title_id = System.Convert.ToInt64(dataReader["not_frequency_status_title_id"].ToString());
                        else
                            objNotifications.not_frequency_status_title_id = 0;
                        objNotifications.oldData.not_frequency_status_title_id = objNotifications.not_frequency_status_title_id;

                        if (!System.Convert.IsDBNull(dataReader["not_frequency_maximum_limit"]))
                            objNotifications.not_frequency_maximum_limit = System.Convert.ToInt64(dataReader["not_frequency_maximum_limit"].ToString());
                        else
                            objNotifications.not_frequency_maximum_limit = null;
                        objNotifications.oldData.not_frequency_maximum_limit = objNotifications.not_frequency_maximum_limit;

                        // Convert.ToByte throws OverflowException for text outside 0..255, for
                        // example "300"; that lands in the catch and the whole call returns false.
                        if (!System.Convert.IsDBNull(dataReader["not_frequency_range"]))
                            objNotifications.not_frequency_range = System.Convert.ToByte(dataReader["not_frequency_range"].ToString());
                        else
                            objNotifications.not_frequency_range = null;
                        objNotifications.oldData.not_frequency_range = objNotifications.not_frequency_range;

                        if (!System.Convert.IsDBNull(dataReader["not_image_status_luv_id"]))
                            objNotifications.not_image_status_luv_id = System.Convert.ToInt64(dataReader["not_image_status_luv_id"].ToString());
                        else
                            objNotifications.not_image_status_luv_id = null;
                        objNotifications.oldData.not_image_status_luv_id = objNotifications.not_image_status_luv_id;

                        if (!System.Convert.IsDBNull(dataReader["not_image_status_title_id"]))
                            objNotifications.not_image_status_title_id = System.Convert.ToInt64(dataReader["not_image_status_title_id"].ToString());
                        else
                            objNotifications.not_image_status_title_id = null;
                        objNotifications.oldData.not_image_status_title_id = objNotifications.not_image_status_title_id;

                        if (!System.Convert.IsDBNull(dataReader["not_image_path"]))
                            objNotifications.not_image_path = System.Convert.ToString(dataReader["not_image_path"].ToString());
                        else
                            objNotifications.not_image_path = null;
                        objNotifications.oldData.not_image_path = objNotifications.not_image_path;

                        if (!System.Convert.IsDBNull(dataReader["not_users_group"]))
                            objNotifications.not_users_group = System.Convert.ToInt64(dataReader["not_users_group"].ToString());
                        else
                            objNotifications.not_users_group = 0;
                        objNotifications.oldData.not_users_group = objNotifications.not_users_group;

                        // Unlike not_users_group just above, this column maps NULL to null, not 0.
                        if (!System.Convert.IsDBNull(dataReader["not_user_group_percentage"]))
                            objNotifications.not_user_group_percentage = System.Convert.ToInt64(dataReader["not_user_group_percentage"].ToString());
                        else
                            objNotifications.not_user_group_percentage = null;
                        objNotifications.oldData.not_user_group_percentage = objNotifications.not_user_group_percentage;

                        if (!System.Convert.IsDBNull(dataReader["not_offers_type_id_luv_id"]))
                            objNotifications.not_offers_type_id_luv_id = System.Convert.ToInt64(dataReader["not_offers_type_id_luv_id"].ToString());
                        else
                            objNotifications.not_offers_type_id_luv_id = null;
                        objNotifications.oldData.not_offers_type_id_luv_id = objNotifications.not_offers_type_id_luv_id;

                        if (!System.Convert.IsDBNull(dataReader["not_offers_type_id_title_id"]))
                            objNotifications.not_offers_type_id_title_id = System.Convert.ToInt64(dataReader["not_offers_type_id_title_id"].ToString());
                        else
                            objNotifications.not_offers_type_id_title_id = null;
                        objNotifications.oldData.not_offers_type_id_title_id = objNotifications.not_offers_type_id_title_id;

                        if (!System.Convert.IsDBNull(dataReader["not_offers_from_market_or_company"]))
                            objNotifications.not_offers_from_market_or_company = System.Convert.ToInt64(dataReader["not_offers_from_market_or_company"].ToString());
                        else
                            objNotifications.not_offers_from_market_or_company = null;
                        objNotifications.oldData.not_offers_from_market_or_company = objNotifications.not_offers_from_market_or_company;

                        // not_status is narrowed to a byte as well, with the same 0..255 range
                        // rule.
                        if (!System.Convert.IsDBNull(dataReader["not_status"]))
                            objNotifications.not_status = System.Convert.ToByte(dataReader["not_status"].ToString());
                        else
                            objNotifications.not_status = null;
                        objNotifications.oldData.not_status = objNotifications.not_status;

                        // Runs only after all columns are assigned, the same order the
                        // Notifications_locations loaders below use to clear the changed flags
                        // their setters raise.
                        objNotifications.ResetChangesFlags();

                        NotificationsRecords.Add(objNotifications);
                    }

                    dataReader.Close();

                    if (NotificationsRecords.Count == 0)
                        objNotifications = null;

                    return true;
                }
                catch (Exception ex)
                {
                    // Shared error handling for the data methods: under debugMode a message box
                    // shows the text, under debugExceptionsMode the exception goes back to the
                    // caller, and with neither the error is swallowed and false is returned.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }
        }
    }

    /************************************************************ ClsNotifications_locations *************************/
    [Serializable]
    public partial class ClsNotifications_locations
    {
        /// <summary>
        /// Default query text for the table, readable and replaceable through BasicQueryString.
        /// </summary>
        string basicQueryString = "SELECT * FROM [Notifications_locations]";

        /// <summary>
        /// Backing fields for the public properties. The methods that build key WHERE clauses read
        /// these directly, without going through the getters.
        /// </summary>
        private long df_not_id;
        private long df_not_location_luv_id;
        private long df_not_location_luv_title_id;
        private byte df_status;

        /// <summary>
        /// Query strings that DependanciesExist passes one by one to sqlEngine.DataExists. The list
        /// starts empty and is public so that callers fill it.
        /// </summary>
        public System.Collections.ArrayList relationshipChecks = new System.Collections.ArrayList();
        /// <summary>
        /// One flag per column, raised by its property setter and cleared by ResetChangesFlags. Add
        /// and AddSqlCommands include a column in the INSERT only while its flag is true.
        /// </summary>
        public bool not_id_changed = false;
        public bool not_location_luv_id_changed = false;
        public bool not_location_luv_title_id_changed = false;
        public bool status_changed = false;
        /// <summary>
        /// Per-instance copy of the column values. Every setter, every loader and both insert
        /// methods write it, so it follows the current values rather than keeping only the ones
        /// first read.
        /// </summary>
        OldData oldData = new OldData();

        public ClsNotifications_locations() { }
        /// <summary>
        /// Setting the keys through the properties raises both key flags, so an Add right after
        /// this constructor inserts them. not_location_luv_title_id and status stay unflagged and
        /// are left out of that INSERT.
        /// </summary>
        public ClsNotifications_locations(long not_id, long not_location_luv_id)
        {
            this.not_id = not_id; this.not_location_luv_id = not_location_luv_id;
        }

        /// <summary>
        /// Returns false only when a DataExists call fails or throws; otherwise it returns true and
        /// reports in dependancyExists whether any check found data. Checks run in list order and
        /// stop at the first one that finds data. With an empty relationshipChecks list the loop
        /// does nothing, and dependancyExists keeps its initial true.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            dependancyExists = true;        // assume dependancy exists at start 
            try
            {
                foreach (string dependancyCheck in relationshipChecks)
                {
                    // DataExists writes dependancyExists directly, so after a failed call the out
                    // value is whatever that call left in it.
                    if (!sqlEngine.DataExists(dependancyCheck, out dependancyExists))
                        return false;
                    if (dependancyExists)   // if any dependancy exists, return true & quit
                        return true;        // since other dependancies won't be checkedq
                }
                return true;    // all dependancies tested   
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;
                               
        }
        public override String ToString()
        {
            // Returns the table name, not any field values.
            return "Notifications_locations";
        }

        public string BasicQueryString
        {
            get { return basicQueryString; }
            set { basicQueryString = value; }
        }

        // ============================================================================= Public Fields
        public long not_id
        {
            get { return df_not_id; }
            // Each setter writes the backing field, copies the value into oldData and raises the
            // column's changed flag, even when the new value equals the old one. Assigning a
            // property is therefore what makes a column part of the next INSERT.
            set { df_not_id = value; oldData.not_id = value; not_id_changed = true; }
        }
        public long not_location_luv_id
        {
            get { return df_not_location_luv_id; }
            set { df_not_location_luv_id = value; oldData.not_location_luv_id = value; not_location_luv_id_changed = true; }
        }
        public long not_location_luv_title_id
        {
            get { return df_not_location_luv_title_id; }
            set { df_not_location_luv_title_id = value; oldData.not_location_luv_title_id = value; not_location_luv_title_id_changed = true; }
        }
        public byte status
        {
            get { return df_status; }
            set { df_status = value; oldData.status = value; status_changed = true; }
        }

        /// <summary>
        /// Clears all four changed flags and leaves the values and oldData untouched. It must
        /// follow any load done through the setters, or a later Add would insert every loaded
        /// column again.
        /// </summary>
        public void ResetChangesFlags()
        {
            not_id_changed = false;
            not_location_luv_id_changed = false;
            not_location_luv_title_id_changed = false;
            status_changed = false;
        }

        // ========================================================================== Public Data Access Functions
        
        // ================ GetRecord Functions

        public bool GetRecord(System.Data.SqlClient.SqlDataReader dr,
            out ClsNotifications_locations Notifications_locations)
        {

            // Reads at most one row from a reader the caller has already opened, and does not
            // close it, so the caller keeps ownership. On a row it yields a new object; when the
            // reader has no more rows it yields null and still returns true. A read or conversion
            // error yields null and false. GetFirst and GetLast use it to take only the top row of
            // their ordered query.
            Notifications_locations = new ClsNotifications_locations();
            try
            {
                if (dr.Read())
                {
                    // Unlike the other loaders, this one makes no separate oldData assignment; the
                    // property setters already copy each value into oldData.
                    if (!System.Convert.IsDBNull(dr["not_id"]))
                        Notifications_locations.not_id = System.Convert.ToInt64(dr["not_id"].ToString());
                    else
                        Notifications_locations.not_id = 0;

                    if (!System.Convert.IsDBNull(dr["not_location_luv_id"]))
                        Notifications_locations.not_location_luv_id = System.Convert.ToInt64(dr["not_location_luv_id"].ToString());
                    else
                        Notifications_locations.not_location_luv_id = 0;

                    if (!System.Convert.IsDBNull(dr["not_location_luv_title_id"]))
                        Notifications_locations.not_location_luv_title_id = System.Convert.ToInt64(dr["not_location_luv_title_id"].ToString());
                    else
                        Notifications_locations.not_location_luv_title_id = 0;

                    // status is a byte, so a stored value outside 0..255 makes Convert.ToByte
                    // throw and the method return false.
                    if (!System.Convert.IsDBNull(dr["status"]))
                        Notifications_locations.status = System.Convert.ToByte(dr["status"].ToString());
                    else
                        Notifications_locations.status = 0;

                    // Clears the flags the setters just raised, so the loaded object counts as
                    // unmodified.
                    Notifications_locations.ResetChangesFlags();

                }
                else
                    Notifications_locations = null;

                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            Notifications_locations = null;
            return false;
        }
        /// <summary>
        /// Runs SELECT * with the given text appended after WHERE and loads only the first returned
        /// row. The condition is inserted verbatim, so it must be a complete SQL predicate; it may
        /// carry an ORDER BY to pick which row comes first, as the navigation methods do. When
        /// nothing matches, the method returns true with null.
        /// </summary>
        public bool GetRecord(
            string condition,
            out ClsNotifications_locations Notifications_locations)
        {

            string queryString = "SELECT * FROM [Notifications_locations]";

            // Example: condition "not_id='5'" gives SELECT * FROM [Notifications_locations] WHERE
            // not_id='5'. An empty condition leaves a bare WHERE, and the query fails.
            queryString += " WHERE " + condition;
            Notifications_locations = new ClsNotifications_locations();
            try
            {
                // Builds its own SqlEngine from connectionString, instead of the shared sqlEngine
                // used by GetRecords, GetAll and the First/Last methods.
                SqlEngine sqlEngine = new SqlEngine(connectionString);
                System.Data.SqlClient.SqlDataReader dataReader;
                if (!sqlEngine.ReadData(queryString, out dataReader))
                    throw new Exception("Error in Get function");

                // Only the first row is read; any further matches are ignored when the reader is
                // closed below.
                if (dataReader.Read())
                {
                    if (!System.Convert.IsDBNull(dataReader["not_id"]))
                        Notifications_locations.not_id = System.Convert.ToInt64(dataReader["not_id"].ToString());
                    else
                        Notifications_locations.not_id = 0;
                    Notifications_locations.oldData.not_id = Notifications_locations.not_id;

                    if (!System.Convert.IsDBNull(dataReader["not_location_luv_id"]))
                        Notifications_locations.not_location_luv_id = System.Convert.ToInt64(dataReader["not_location_luv_id"].ToString());
                    else
                        Notifications_locations.not_location_luv_id = 0;
                    Notifications_locations.oldData.not_location_luv_id = Notifications_locations.not_location_luv_id;

                    if (!System.Convert.IsDBNull(dataReader["not_location_luv_title_id"]))
                        Notifications_locations.not_location_luv_title_id = System.Convert.ToInt64(dataReader["not_location_luv_title_id"].ToString());
                    else
                        Notifications_locations.not_location_luv_title_id = 0;
                    Notifications_locations.oldData.not_location_luv_title_id = Notifications_locations.not_location_luv_title_id;

                    if (!System.Convert.IsDBNull(dataReader["status"]))
                        Notifications_locations.status = System.Convert.ToByte(dataReader["status"].ToString());
                    else
                        Notifications_locations.status = 0;
                    Notifications_locations.oldData.status = Notifications_locations.status;

                    Notifications_locations.ResetChangesFlags();

                }
                else
                    Notifications_locations = null;

                dataReader.Close();

                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            Notifications_locations = null;
            return false;
        }
        /// <summary>
        /// Reloads this instance from the database, using its current not_id and
        /// not_location_luv_id as the key, and overwrites all four values. It returns true when the
        /// row exists. A missing row raises "Record not found", which the catch turns into false
        /// (or rethrows under debugExceptionsMode), and the instance keeps its previous values.
        /// </summary>
        public bool GetRecord()
        {

            string queryString;
            queryString = " WHERE ";
            // Each key clause is followed by " AND ", so clauses can be appended in the same way.
            // The Substring below strips the last five characters, which are exactly that trailing
            // " AND ".
            queryString = queryString + "not_id='" + df_not_id.ToString() + "' AND ";
            queryString = queryString + "not_location_luv_id='" + df_not_location_luv_id.ToString() + "' AND ";
            // Example: not_id 5 and not_location_luv_id 12 give " WHERE not_id='5' AND
            // not_location_luv_id='12' AND ". Cutting five characters leaves " WHERE not_id='5'
            // AND not_location_luv_id='12'".
            queryString = queryString.Substring(0, queryString.Length - 5);
            // The WHERE text already begins with a space, so it can follow the table name
            // directly.
            string qs = "SELECT * FROM [Notifications_locations]" + queryString;
            try
            {
                SqlEngine sqlEngine = new SqlEngine(connectionString);
                System.Data.SqlClient.SqlDataReader dataReader;
                if (!sqlEngine.ReadData(qs, out dataReader))
                    throw new Exception("Error in Get function");

                if (dataReader.Read())
                {
                    // load the data from the recordset to the record
                    if (!System.Convert.IsDBNull(dataReader["not_id"]))
                        not_id = System.Convert.ToInt64(dataReader["not_id"].ToString());
                    else
                        not_id = 0;
                    oldData.not_id = not_id;

                    if (!System.Convert.IsDBNull(dataReader["not_location_luv_id"]))
                        not_location_luv_id = System.Convert.ToInt64(dataReader["not_location_luv_id"].ToString());
                    else
                        not_location_luv_id = 0;
                    oldData.not_location_luv_id = not_location_luv_id;

                    if (!System.Convert.IsDBNull(dataReader["not_location_luv_title_id"]))
                        not_location_luv_title_id = System.Convert.ToInt64(dataReader["not_location_luv_title_id"].ToString());
                    else
                        not_location_luv_title_id = 0;
                    oldData.not_location_luv_title_id = not_location_luv_title_id;

                    if (!System.Convert.IsDBNull(dataReader["status"]))
                        status = System.Convert.ToByte(dataReader["status"].ToString());
                    else
                        status = 0;
                    oldData.status = status;

                    // The setters above raised all four flags. Without this reset, a reloaded
                    // instance would count as fully modified, and a following Add would insert
                    // every column.
                    ResetChangesFlags();
                }
                else
                {
                    // The reader is closed before throwing, because the throw skips the Close that
                    // follows the if block.
                    dataReader.Close();
                    throw new Exception("Record not found");
                }
                dataReader.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }

            return false;

        }
        /// <summary>
        /// Looks up the row keyed by this instance's not_id and not_location_luv_id but loads it
        /// into a new object, leaving this instance untouched. It returns true with null when no
        /// row matches, and false with null on an error.
        /// </summary>
        public bool GetRecord(
            out ClsNotifications_locations Notifications_locations)
        {

            string queryString;
            queryString = " WHERE ";
            queryString = queryString + "not_id='" + df_not_id.ToString() + "' AND ";
            queryString = queryString + "not_location_luv_id='" + df_not_location_luv_id.ToString() + "' AND ";
            queryString = queryString.Substring(0, queryString.Length - 5);

            // The new object is seeded with the keys, which raises its key flags. A successful
            // load clears them again, and on a miss the object is dropped in favour of null.
            Notifications_locations = new ClsNotifications_locations(df_not_id, df_not_location_luv_id);
            string qs = "SELECT * FROM [Notifications_locations]" + queryString;
            try
            {
                SqlEngine sqlEngine = new SqlEngine(connectionString);
                System.Data.SqlClient.SqlDataReader dataReader;
                if (!sqlEngine.ReadData(qs, out dataReader))
                    throw new Exception("Error in Get function");

                if (dataReader.Read())
                {
                    // load the data from the recordset to the record
                    if (!System.Convert.IsDBNull(dataReader["not_id"]))
                        Notifications_locations.not_id = System.Convert.ToInt64(dataReader["not_id"].ToString());
                    else
                        Notifications_locations.not_id = 0;
                    Notifications_locations.oldData.not_id = Notifications_locations.not_id;

                    if (!System.Convert.IsDBNull(dataReader["not_location_luv_id"]))
                        Notifications_locations.not_location_luv_id = System.Convert.ToInt64(dataReader["not_location_luv_id"].ToString());
                    else
                        Notifications_locations.not_location_luv_id = 0;
                    Notifications_locations.oldData.not_location_luv_id = Notifications_locations.not_location_luv_id;

                    if (!System.Convert.IsDBNull(dataReader["not_location_luv_title_id"]))
                        Notifications_locations.not_location_luv_title_id = System.Convert.ToInt64(dataReader["not_location_luv_title_id"].ToString());
                    else
                        Notifications_locations.not_location_luv_title_id = 0;
                    Notifications_locations.oldData.not_location_luv_title_id = Notifications_locations.not_location_luv_title_id;

                    if (!System.Convert.IsDBNull(dataReader["status"]))
                        Notifications_locations.status = System.Convert.ToByte(dataReader["status"].ToString());
                    else
                        Notifications_locations.status = 0;
                    Notifications_locations.oldData.status = Notifications_locations.status;

                    Notifications_locations.ResetChangesFlags();

                }
                else
                    Notifications_locations = null;

                dataReader.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            Notifications_locations = null;
            return false;
        }


        // ================ GetRecords Functions
        public bool GetRecords(string condition,
           out System.Collections.ArrayList Notifications_locationsRecords)
        {

            // Like GetRecord(condition), but collects every matching row, in the order set by the
            // condition's ORDER BY if it has one. It uses the shared sqlEngine and returns true
            // with an empty list when nothing matches. On failure it returns false, and the list
            // may hold the rows loaded before the error.
            Notifications_locationsRecords = new System.Collections.ArrayList();
            ClsNotifications_locations Notifications_locations;
            string queryString = "SELECT * FROM [Notifications_locations]";
            // condition is appended verbatim and must be a non-empty SQL predicate, the same
            // requirement as in GetRecord(condition).
            queryString += " WHERE " + condition;

            try
            {
                System.Data.SqlClient.SqlDataReader dataReader;
                if (!sqlEngine.ReadData(queryString, out dataReader))
                    throw new Exception("Error in Get function");

                while (dataReader.Read())
                {
                    // A new instance for each row, so every list entry is a separate object.
                    Notifications_locations = new ClsNotifications_locations();

                    if (!System.Convert.IsDBNull(dataReader["not_id"]))
                        Notifications_locations.not_id = System.Convert.ToInt64(dataReader["not_id"].ToString());
                    else
                        Notifications_locations.not_id = 0;
                    Notifications_locations.oldData.not_id = Notifications_locations.not_id;

                    if (!System.Convert.IsDBNull(dataReader["not_location_luv_id"]))
                        Notifications_locations.not_location_luv_id = System.Convert.ToInt64(dataReader["not_location_luv_id"].ToString());
                    else
                        Notifications_locations.not_location_luv_id = 0;
                    Notifications_locations.oldData.not_location_luv_id = Notifications_locations.not_location_luv_id;

                    if (!System.Convert.IsDBNull(dataReader["not_location_luv_title_id"]))
                        Notifications_locations.not_location_luv_title_id = System.Convert.ToInt64(dataReader["not_location_luv_title_id"].ToString());
                    else
                        Notifications_locations.not_location_luv_title_id = 0;
                    Notifications_locations.oldData.not_location_luv_title_id = Notifications_locations.not_location_luv_title_id;

                    if (!System.Convert.IsDBNull(dataReader["status"]))
                        Notifications_locations.status = System.Convert.ToByte(dataReader["status"].ToString());
                    else
                        Notifications_locations.status = 0;
                    Notifications_locations.oldData.status = Notifications_locations.status;

                    // Clears the flags the setters raised, so each entry counts as unmodified.
                    Notifications_locations.ResetChangesFlags();

                    Notifications_locationsRecords.Add(Notifications_locations);
                }

                dataReader.Close();

                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }

            return false;

        }
        public bool GetAll(
         out System.Collections.ArrayList Notifications_locationsRecords)
        {

            // The same loader as GetRecords but with no WHERE clause, so it returns every row of
            // the table; zero rows give an empty list and true.
            Notifications_locationsRecords = new System.Collections.ArrayList();
            ClsNotifications_locations Notifications_locations;
            string queryString = "SELECT * FROM [Notifications_locations]";

            try
            {
                System.Data.SqlClient.SqlDataReader dataReader;
                if (!sqlEngine.ReadData(queryString, out dataReader))
                    throw new Exception("Error in Get function");

                while (dataReader.Read())
                {
                    Notifications_locations = new ClsNotifications_locations();

                    if (!System.Convert.IsDBNull(dataReader["not_id"]))
                        Notifications_locations.not_id = System.Convert.ToInt64(dataReader["not_id"].ToString());
                    else
                        Notifications_locations.not_id = 0;
                    Notifications_locations.oldData.not_id = Notifications_locations.not_id;

                    if (!System.Convert.IsDBNull(dataReader["not_location_luv_id"]))
                        Notifications_locations.not_location_luv_id = System.Convert.ToInt64(dataReader["not_location_luv_id"].ToString());
                    else
                        Notifications_locations.not_location_luv_id = 0;
                    Notifications_locations.oldData.not_location_luv_id = Notifications_locations.not_location_luv_id;

                    if (!System.Convert.IsDBNull(dataReader["not_location_luv_title_id"]))
                        Notifications_locations.not_location_luv_title_id = System.Convert.ToInt64(dataReader["not_location_luv_title_id"].ToString());
                    else
                        Notifications_locations.not_location_luv_title_id = 0;
                    Notifications_locations.oldData.not_location_luv_title_id = Notifications_locations.not_location_luv_title_id;

                    if (!System.Convert.IsDBNull(dataReader["status"]))
                        Notifications_locations.status = System.Convert.ToByte(dataReader["status"].ToString());
                    else
                        Notifications_locations.status = 0;
                    Notifications_locations.oldData.status = Notifications_locations.status;

                    Notifications_locations.ResetChangesFlags();

                    Notifications_locationsRecords.Add(Notifications_locations);
                }

                dataReader.Close();

                if (Notifications_locationsRecords.Count == 0)
                    Notifications_locations = null;

                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;
        }


        // ====================================================== Navigation Functions
        public bool GetNext(
            string colName,
            string cmpValue,
            out ClsNotifications_locations nextRecord)
        {

            // Finds the row whose colName value comes next after cmpValue: the condition keeps
            // rows greater than cmpValue and sorts them ascending, and GetRecord takes the first.
            // Example: with values 3, 7 and 9 and cmpValue "7", only 9 remains and is returned.
            // With cmpValue "9" nothing remains, and the result is null with true. colName is used
            // as given and must be a valid column; only cmpValue is escaped.
            return GetRecord(
                colName + ">'" + EscapeLiteral(cmpValue) + "' ORDER BY " + colName,
                out nextRecord);
        }
        public bool GetNext(
            string colName,
            string cmpValue,
            string sqlCondition,
            out ClsNotifications_locations nextRecord)
        {

            // sqlCondition is joined with AND after the comparison and inserted verbatim. Because
            // AND binds tighter than OR, a condition that contains OR needs its own parentheses to
            // apply to the whole comparison.
            return GetRecord(
                colName + ">'" + EscapeLiteral(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName,
                out nextRecord);
        }
        public bool GetPrevious(
            string colName,
            string cmpValue,
            out ClsNotifications_locations prevRecord)
        {

            // Mirror of GetNext: it keeps rows below cmpValue and sorts them descending, so the
            // first row is the nearest smaller value. With 3, 7 and 9 and cmpValue "7", it returns
            // 3.
            return GetRecord(
                colName + "<'" + EscapeLiteral(cmpValue) + "' ORDER BY " + colName + " DESC",
                out prevRecord);
        }
        public bool GetPrevious(
            string colName,
            string cmpValue,
            string sqlCondition,
            out ClsNotifications_locations prevRecord)
        {

            // The same AND precedence rule as GetNext applies: wrap any sqlCondition that contains
            // OR in parentheses.
            return GetRecord(
            colName + "<'" + EscapeLiteral(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC",
            out prevRecord);
        }
        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted literal; for example,
        /// it's becomes it''s. A null value becomes an empty string, so the comparison is made
        /// against ''.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        public bool GetFirst(
                string colName,
                out ClsNotifications_locations firstRecord)
        {
            // Sorts the whole table ascending by colName and reads only the top row through
            // GetRecord(reader, ...). It returns false with null when ReadData fails, and true
            // with null on an empty table. There is no catch here, so the exception raised when
            // GetRecord fails reaches the caller.
            firstRecord = null;
            System.Data.SqlClient.SqlDataReader dataReader;
            if (!sqlEngine.ReadData(
                "SELECT * FROM [Notifications_locations] ORDER BY " + colName,
                out dataReader))
                return false;

            // GetRecord returns false only after a read or conversion error, and here that becomes
            // an exception rather than a false result.
            if (!GetRecord(dataReader, out firstRecord)) throw new Exception("Error in Get function");

            // Only the top row was consumed; closing the reader discards the rest of the ordered
            // result.
            dataReader.Close();
            return true;
        }
        public bool GetFirst(
               string colName,
              string sqlCondition,
               out ClsNotifications_locations firstRecord)
        {
            firstRecord = null;
            System.Data.SqlClient.SqlDataReader dataReader;
            // sqlCondition sits verbatim between WHERE and ORDER BY, so it must be a complete
            // predicate without an ORDER BY of its own.
            if (!sqlEngine.ReadData(
                "SELECT * FROM [Notifications_locations] WHERE " + sqlCondition + " ORDER BY " + colName,
                out dataReader))
                return false;

            if (!GetRecord(dataReader, out firstRecord)) throw new Exception("Error in Get function");

            dataReader.Close();
            return true;
        }
        public bool GetLast(
            string colName,
            out ClsNotifications_locations lastRecord)
        {
            // Same as GetFirst but sorted descending, so the top row holds the largest colName
            // value.
            lastRecord = null;
            System.Data.SqlClient.SqlDataReader dataReader;
            if (!sqlEngine.ReadData(
                "SELECT * FROM [Notifications_locations] ORDER BY " + colName + " DESC",
                out dataReader))
                return false;

            if (!GetRecord(dataReader, out lastRecord)) throw new Exception("Error in Get function");

            dataReader.Close();
            return true;
        }
        public bool GetLast(
            string colName,
           string sqlCondition,
            out ClsNotifications_locations lastRecord)
        {
            lastRecord = null;
            System.Data.SqlClient.SqlDataReader dataReader;
            // The same placement rule as in GetFirst: sqlCondition must be a bare predicate,
            // because ORDER BY ... DESC follows it.
            if (!sqlEngine.ReadData(
                "SELECT * FROM [Notifications_locations] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC",
                out dataReader))
                return false;

            if (!GetRecord(dataReader, out lastRecord)) throw new Exception("Error in Get function");

            dataReader.Close();
            return true;
        }

        // ========================================================================= Insert, Update, and Delete Functions

        public bool Add()
        {

            // Inserts a new row built only from the columns whose changed flags are set, then
            // marks the instance as clean. When no flag is set it returns true without touching
            // the database, so a second Add with no edits in between does nothing. Values are
            // written as quoted N'...' literals taken from ToString, and a failed NonQueryCommand
            // becomes an exception and a false result.
            string queryString;

            string values = "";
            string fields = "";
            System.Collections.ArrayList parameters = new System.Collections.ArrayList();

            try
            {
                // ======================================= Regular Data

                if (not_id_changed)
                {
                    // Each field and each value ends with a comma; the Substring calls below
                    // remove the last one from each list.
                    fields += "not_id,";
                    values += "N'" + not_id.ToString() + "',";
                }
                if (not_location_luv_id_changed)
                {
                    fields += "not_location_luv_id,";
                    values += "N'" + not_location_luv_id.ToString() + "',";
                }
                if (not_location_luv_title_id_changed)
                {
                    fields += "not_location_luv_title_id,";
                    values += "N'" + not_location_luv_title_id.ToString() + "',";
                }
                if (status_changed)
                {
                    fields += "status,";
                    values += "N'" + status.ToString() + "',";
                }

                // No flagged column means there is nothing to insert, and returning true treats
                // that as success.
                if (fields == "")
                    return true;

                fields = fields.Substring(0, fields.Length - 1);
                // Example: with not_id 5 and status 1 flagged, fields is "not_id,status" and
                // values is "N'5',N'1'", giving INSERT INTO [Notifications_locations]
                // (not_id,status) VALUES (N'5',N'1').
                values = values.Substring(0, values.Length - 1);

                queryString = "INSERT INTO [Notifications_locations] (" + fields + ") VALUES (" + values + ")";

                // The overload without parameters is used when the list is empty, since the
                // statement text then carries all the values.
                if (parameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(queryString))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else
                {
                    if (!sqlEngine.NonQueryCommand(queryString, parameters))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }

                // oldData is brought in line with the inserted values before the flags are
                // cleared, so the instance matches the stored row.
                oldData.not_id = not_id;
                oldData.not_location_luv_id = not_location_luv_id;
                oldData.not_location_luv_title_id = not_location_luv_title_id;
                oldData.status = status;

                // After this reset only later edits are flagged, so the next Add includes just
                // those columns.
                ResetChangesFlags();

                // Replication is attempted only after the insert has succeeded, only when both
                // replicationActive checks are true, and with the same statement text.
                if (ClsFenmevik.replicationActive && replicationActive)
                    if (parameters.Count == 0)
                        Replicate(queryString);
                    else
                        Replicate(queryString, parameters);

                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;

        }

        public bool AddSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
        {

            // Builds the same INSERT as Add but queues it instead of running it. The statement
            // goes into transactions and its parameter list into parameters at the same position,
            // so the caller can run the two lists together as one batch. The instance is marked
            // clean at once, before the batch runs, so the caller must execute the batch for the
            // stored row to match the instance.
            string queryString;

            string values = "";
            string fields = "";
            System.Collections.ArrayList prms = new System.Collections.ArrayList();

            try
            {
                // ======================================= Regular Data

                if (not_id_changed)
                {
                    fields += "not_id,";
                    values += "N'" + not_id.ToString() + "',";
                }
                if (not_location_luv_id_changed)
                {
                    fields += "not_location_luv_id,";
                    values += "N'" + not_location_luv_id.ToString() + "',";
                }
                if (not_location_luv_title_id_changed)
                {
                    fields += "not_location_luv_title_id,";
                    values += "N'" + not_location_luv_title_id.ToString() + "',";
                }
                if (status_changed)
                {
                    fields += "status,";
                    values += "N'" + status.ToString() + "',";
                }

                if (fields == "")
                    return true;

                fields = fields.Substring(0, fields.Length - 1);
                values = values.Substring(0, values.Length - 1);

                queryString = "INSERT INTO [Notifications_locations] (" + fields + ") VALUES (" + values + ")";

                // Adding to both lists together keeps them index-aligned: entry i of parameters
                // belongs to statement i of transactions, even when it is an empty list, as here.
                transactions.Add(queryString);
                parameters.Add(prms);

                oldData.not_id = not_id;
                oldData.not_location_luv_id = not_location_luv_id;
                oldData.not_location_luv_title_id = not_location_luv_title_id;
                oldData.status = status;

                // The flags are cleared here as in Add, so queuing the same unchanged instance
                // twice adds no second statement.
                ResetChangesFlags();

                // ReplicateSqlCommands receives the same lists by reference, after the INSERT has
                // been queued, and only when both replicationActive checks are true.
                if (ClsFenmevik.replicationActive && replicationActive)
                    if (prms.Count == 0)
                        ReplicateSqlCommands(queryString, ref transactions, ref parameters);
                    else
                        ReplicateSqlCommands(queryString, prms, ref transactions, ref parameters);

                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;

        }
    }
}
