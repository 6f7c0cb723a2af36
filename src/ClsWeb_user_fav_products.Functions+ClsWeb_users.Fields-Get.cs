/*
 * Loads rows of the web_user_fav_products table into ClsWeb_user_fav_products objects, and defines
 * the field storage, change tracking and single-row loader of ClsWeb_users. The three static
 * Functions methods build a SELECT on that table and get a SqlDataReader from a SqlEngine. They
 * copy each column into a new object, mapping database nulls to 0 or null, mirror each value into
 * oldData and clear the change flags, so a freshly read object reports no edits. ClsWeb_users
 * keeps each column in a private df_ field, an oldData copy and a public _changed flag, and most
 * of its setters raise the flag only when the value differs from oldData. Its GetRecord reads one
 * row from a reader the caller supplies, and DependanciesExist runs the SQL strings in
 * relationshipChecks in turn until one reports matching data.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using GenericDBEngine;
using System.Data;
using System.Data.SqlClient;

public static partial class ClsFenmevik
{
    #region ClsWeb_user_fav_products class
    public partial class ClsWeb_user_fav_products
    {
        /// <summary>
        /// Static helpers that query the table directly. Each one reports failure through its bool
        /// return rather than by throwing, except when debugExceptionsMode rethrows the caught
        /// exception.
        /// </summary>
        public static class Functions
        {
            #region Get Methods

            /// <summary>
            /// Get Specific Record in `web_user_fav_products` Table
            /// </summary>
            /// <param name="web_user_fav_products">ClsWeb_user_fav_products object</param>
            /// <returns>
            /// True : has been found
            /// False : hasn't been found or Error
            /// </returns>
            public static bool GetRecord(string condition, out ClsWeb_user_fav_products web_user_fav_products)
            {
                // The out value is created up front so that it is assigned on every path. It is
                // replaced by null both when no row matches and when an exception is caught.
                web_user_fav_products = new ClsWeb_user_fav_products();
                string sqlString = "SELECT * FROM [web_user_fav_products]";
                // condition is appended as given after WHERE, so the caller must supply a complete
                // SQL predicate. For example, "wufp_w_user_id = 7 AND wufp_ep_id = 12" yields
                // SELECT * FROM [web_user_fav_products] WHERE wufp_w_user_id = 7 AND wufp_ep_id =
                // 12.
                sqlString += " WHERE " + condition;
                try
                {
                    // GetRecords and GetAll use the sqlEngine member, but this method constructs
                    // its own SqlEngine from connectionString for its one query.
                    SqlEngine engine = new SqlEngine(connectionString);
                    SqlDataReader dr;
                    // A false return from ReadData is turned into an exception, so it takes the
                    // same catch path as any other failure and the method ends by returning false.
                    if (!engine.ReadData(sqlString, out dr)) throw (new Exception("Error in Get function"));

                    // Only the first row is read; any further rows that the condition matches are
                    // ignored.
                    if (dr.Read())
                    {
                        // Each column is checked for DBNull before it is converted. The two
                        // non-nullable id columns fall back to 0 and the nullable ones fall back
                        // to null.
                        if (!Convert.IsDBNull(dr["wufp_w_user_id"]))
                        {
                            // Values are converted through their string form, so a stored 42
                            // becomes "42" and then 42L. A value that cannot be parsed throws,
                            // which ends in the catch block.
                            web_user_fav_products.wufp_w_user_id = Convert.ToInt64(dr["wufp_w_user_id"].ToString());
                        }
                        else
                            web_user_fav_products.wufp_w_user_id = 0;
                        // oldData is set to the loaded value right after each column, so it holds
                        // the same snapshot as the live field.
                        web_user_fav_products.oldData.wufp_w_user_id = web_user_fav_products.wufp_w_user_id;
                        if (!Convert.IsDBNull(dr["wufp_ep_id"]))
                        {
                            web_user_fav_products.wufp_ep_id = Convert.ToInt64(dr["wufp_ep_id"].ToString());
                        }
                        else
                            web_user_fav_products.wufp_ep_id = 0;
                        web_user_fav_products.oldData.wufp_ep_id = web_user_fav_products.wufp_ep_id;
                        if (!Convert.IsDBNull(dr["wufp_Is_Fav"]))
                        {
                            // If the column comes back as a bool, its ToString gives "True" or
                            // "False", which Convert.ToBoolean parses back into the same value.
                            web_user_fav_products.wufp_Is_Fav = Convert.ToBoolean(dr["wufp_Is_Fav"].ToString());
                        }
                        else
                            web_user_fav_products.wufp_Is_Fav = null;
                        web_user_fav_products.oldData.wufp_Is_Fav = web_user_fav_products.wufp_Is_Fav;
                        if (!Convert.IsDBNull(dr["wufp_status"]))
                        {
                            // Convert.ToByte accepts only 0 to 255. A value outside that range
                            // throws OverflowException, and the method then returns false with a
                            // null result.
                            web_user_fav_products.wufp_status = Convert.ToByte(dr["wufp_status"].ToString());
                        }
                        else
                            web_user_fav_products.wufp_status = null;
                        web_user_fav_products.oldData.wufp_status = web_user_fav_products.wufp_status;
                        if (!Convert.IsDBNull(dr["wufp_viewed_count"]))
                        {
                            // Convert.ToInt16 accepts -32768 to 32767. A count such as 40000
                            // throws OverflowException, which is caught, so the whole read returns
                            // false.
                            web_user_fav_products.wufp_viewed_count = Convert.ToInt16(dr["wufp_viewed_count"].ToString());
                        }
                        else
                            web_user_fav_products.wufp_viewed_count = null;
                        web_user_fav_products.oldData.wufp_viewed_count = web_user_fav_products.wufp_viewed_count;
                        // Clearing the change flags after all columns are set means the loaded
                        // object starts with no pending edits, even if assignments during loading
                        // raised any.
                        web_user_fav_products.ResetChangesFlags();
                    }
                    else
                        web_user_fav_products = null;
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    // With debugMode on, the message is shown in a dialog and execution continues.
                    // With debugExceptionsMode on, the exception propagates to the caller instead
                    // of producing false.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                // Reached only after a caught exception that was not rethrown. The out value is
                // reset to null so that a partly filled object is not handed back.
                web_user_fav_products = null;
                return false;
            }

            /// <summary>
            /// Get specified records from `web_user_fav_products` Table
            /// </summary>
            /// <param name="web_user_fav_productsRecords">web_user_fav_products ArrayList</param>
            /// <returns>
            /// True : Retrieved successfully
            /// False : Error
            /// </returns>
            public static bool GetRecords(string condition, out ArrayList web_user_fav_productsRecords)
            {
                // The list is created before the query, so callers receive a list object even when
                // false is returned. On success it holds one object per matching row, and it is
                // empty when nothing matches.
                web_user_fav_productsRecords = new ArrayList();
                ClsWeb_user_fav_products web_user_fav_products;
                string sqlString = "SELECT * FROM [web_user_fav_products]";
                // As in GetRecord, condition must be a complete SQL predicate; it is joined to the
                // query text exactly as given.
                sqlString += " WHERE " + condition;
                try
                {
                    SqlDataReader dr;
                    // Uses the sqlEngine member rather than constructing a new SqlEngine the way
                    // GetRecord does.
                    if (!sqlEngine.ReadData(sqlString, out dr)) throw (new Exception("Error in Get function"));

                    // Each iteration builds a fresh object, so the list entries are independent of
                    // each other. Rows are added in the order the reader returns them, and the
                    // query has no ORDER BY to fix that order.
                    while (dr.Read())
                    {
                        web_user_fav_products = new ClsWeb_user_fav_products();
                        // The column mapping matches GetRecord: 0 for null id columns, null for
                        // nullable ones, and conversion through the string form, with the same
                        // overflow limits.
                        if (!Convert.IsDBNull(dr["wufp_w_user_id"]))
                        {
                            web_user_fav_products.wufp_w_user_id = Convert.ToInt64(dr["wufp_w_user_id"].ToString());
                        }
                        else
                            web_user_fav_products.wufp_w_user_id = 0;
                        web_user_fav_products.oldData.wufp_w_user_id = web_user_fav_products.wufp_w_user_id;
                        if (!Convert.IsDBNull(dr["wufp_ep_id"]))
                        {
                            web_user_fav_products.wufp_ep_id = Convert.ToInt64(dr["wufp_ep_id"].ToString());
                        }
                        else
                            web_user_fav_products.wufp_ep_id = 0;
                        web_user_fav_products.oldData.wufp_ep_id = web_user_fav_products.wufp_ep_id;
                        if (!Convert.IsDBNull(dr["wufp_Is_Fav"]))
                        {
                            web_user_fav_products.wufp_Is_Fav = Convert.ToBoolean(dr["wufp_Is_Fav"].ToString());
                        }
                        else
                            web_user_fav_products.wufp_Is_Fav = null;
                        web_user_fav_products.oldData.wufp_Is_Fav = web_user_fav_products.wufp_Is_Fav;
                        if (!Convert.IsDBNull(dr["wufp_status"]))
                        {
                            web_user_fav_products.wufp_status = Convert.ToByte(dr["wufp_status"].ToString());
                        }
                        else
                            web_user_fav_products.wufp_status = null;
                        web_user_fav_products.oldData.wufp_status = web_user_fav_products.wufp_status;
                        if (!Convert.IsDBNull(dr["wufp_viewed_count"]))
                        {
                            web_user_fav_products.wufp_viewed_count = Convert.ToInt16(dr["wufp_viewed_count"].ToString());
                        }
                        else
                            web_user_fav_products.wufp_viewed_count = null;
                        web_user_fav_products.oldData.wufp_viewed_count = web_user_fav_products.wufp_viewed_count;
                        // Flags are cleared before the object is added, so each listed object
                        // starts with no recorded changes.
                        web_user_fav_products.ResetChangesFlags();
                        web_user_fav_productsRecords.Add(web_user_fav_products);
                    }
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                // On failure the out list is not cleared, so it may already contain the rows read
                // before the exception.
                return false;
            }

            /// <summary>
            /// Get All records from `web_user_fav_products` Table
            /// </summary>
            /// <param name="web_user_fav_productsRecords">web_user_fav_products ArrayList</param>
            /// <returns>
            /// True : Retrieved successfully
            /// False : Error
            /// </returns>
            public static bool GetAll(out ArrayList web_user_fav_productsRecords)
            {
                // Uses the same loading loop as GetRecords but has no WHERE clause, so every row
                // of the table is read into the list.
                web_user_fav_productsRecords = new ArrayList();
                ClsWeb_user_fav_products web_user_fav_products;
                string sqlString = "SELECT * FROM [web_user_fav_products]";
                try
                {
                    SqlDataReader dr;
                    if (!sqlEngine.ReadData(sqlString, out dr)) throw (new Exception("Error in Get function"));

                    while (dr.Read())
                    {
                        web_user_fav_products = new ClsWeb_user_fav_products();
                        if (!Convert.IsDBNull(dr["wufp_w_user_id"]))
                        {
                            web_user_fav_products.wufp_w_user_id = Convert.ToInt64(dr["wufp_w_user_id"].ToString());
                        }
                        else
                            web_user_fav_products.wufp_w_user_id = 0;
                        web_user_fav_products.oldData.wufp_w_user_id = web_user_fav_products.wufp_w_user_id;
                        if (!Convert.IsDBNull(dr["wufp_ep_id"]))
                        {
                            web_user_fav_products.wufp_ep_id = Convert.ToInt64(dr["wufp_ep_id"].ToString());
                        }
                        else
                            web_user_fav_products.wufp_ep_id = 0;
                        web_user_fav_products.oldData.wufp_ep_id = web_user_fav_products.wufp_ep_id;
                        if (!Convert.IsDBNull(dr["wufp_Is_Fav"]))
                        {
                            web_user_fav_products.wufp_Is_Fav = Convert.ToBoolean(dr["wufp_Is_Fav"].ToString());
                        }
                        else
                            web_user_fav_products.wufp_Is_Fav = null;
                        web_user_fav_products.oldData.wufp_Is_Fav = web_user_fav_products.wufp_Is_Fav;
                        if (!Convert.IsDBNull(dr["wufp_status"]))
                        {
                            web_user_fav_products.wufp_status = Convert.ToByte(dr["wufp_status"].ToString());
                        }
                        else
                            web_user_fav_products.wufp_status = null;
                        web_user_fav_products.oldData.wufp_status = web_user_fav_products.wufp_status;
                        if (!Convert.IsDBNull(dr["wufp_viewed_count"]))
                        {
                            web_user_fav_products.wufp_viewed_count = Convert.ToInt16(dr["wufp_viewed_count"].ToString());
                        }
                        else
                            web_user_fav_products.wufp_viewed_count = null;
                        web_user_fav_products.oldData.wufp_viewed_count = web_user_fav_products.wufp_viewed_count;
                        web_user_fav_products.ResetChangesFlags();
                        web_user_fav_productsRecords.Add(web_user_fav_products);
                    }
                    dr.Close();
                    if (web_user_fav_productsRecords.Count == 0)
                        web_user_fav_products = null;
                    // An empty table still returns true, with an empty list.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                // As in GetRecords, a false result can come with a partly filled list.
                return false;
            }

            #endregion
        }
    }
    #endregion

    #region ClsWeb_users Class
    [Serializable()]
    public partial class ClsWeb_users
    {
        #region Fields Declaration

        /// <summary>
        /// Backing fields for the web_users columns. The nullable types match the columns that
        /// GetRecord maps to null on DBNull. On DBNull, w_user_id and the two registration type ids
        /// get 0 instead, and w_user_LastActiveDate gets default(DateTime).
        /// </summary>
        private long df_w_user_id;
        private String df_w_user_guest_id;
        private String df_w_user_full_name;
        private String df_w_user_name;
        private String df_w_user_email;
        private String df_w_user_mobile;
        private String df_w_user_img_url;
        private String df_w_user_password;
        private byte? df_w_user_is_verified;
        private byte? df_w_user_is_reset_mode;
        private String df_w_user_address;
        private String df_w_user_lang;
        private String df_w_user_lat;
        private long? df_w_user_agegroupid;
        private long? df_w_user_placeid;
        private byte? df_w_user_status;
        private String df_w_user_social_Id;
        private long df_w_user_registration_type_luv_id;
        private long df_w_user_registration_type_title_id;
        private long? df_w_user_genderid;
        private DateTime df_w_user_LastActiveDate;

        #endregion

        #region Other Variables

        /// <summary>
        /// SQL statements that DependanciesExist runs in order. Each entry must be a string,
        /// because the foreach casts every element to string.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();
        /// <summary>
        /// Each column has its own flag. The property setters that track changes raise them, and
        /// ResetChangesFlags clears them all at once.
        /// </summary>
        public bool w_user_id_changed = false;
        public bool w_user_guest_id_changed = false;
        public bool w_user_full_name_changed = false;
        public bool w_user_name_changed = false;
        public bool w_user_email_changed = false;
        public bool w_user_mobile_changed = false;
        public bool w_user_img_url_changed = false;
        public bool w_user_password_changed = false;
        public bool w_user_is_verified_changed = false;
        public bool w_user_is_reset_mode_changed = false;
        public bool w_user_address_changed = false;
        public bool w_user_lang_changed = false;
        public bool w_user_lat_changed = false;
        public bool w_user_agegroupid_changed = false;
        public bool w_user_placeid_changed = false;
        public bool w_user_status_changed = false;
        public bool w_user_social_Id_changed = false;
        public bool w_user_registration_type_luv_id_changed = false;
        public bool w_user_registration_type_title_id_changed = false;
        public bool w_user_genderid_changed = false;
        public bool w_user_LastActiveDate_changed = false;
        /// <summary>
        /// Default query text held per instance, which can be read and replaced through
        /// BasicQueryString.
        /// </summary>
        private String basicQueryString = "SELECT * FROM [web_users]";
        /// <summary>
        /// Mirror of the last value assigned to each column. The setters compare incoming values
        /// with this copy rather than with the df_ fields, and GetRecord writes it directly after
        /// each load.
        /// </summary>
        private OldData oldData = new OldData();

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves every field at its type default and every change flag false.
        /// </summary>
        public ClsWeb_users()
        {
        }

        /// <summary>
        /// Assigning through the w_user_id property stores the id in both the field and oldData
        /// without raising any change flag.
        /// </summary>
        public ClsWeb_users(long w_user_id)
        {
            this.w_user_id = w_user_id;
        }

        #endregion
        #region Extended Properties

        /// <summary>
        /// Check Dependancies Exist before Delete from `web_users` Table 
        /// </summary>
        /// <param name="dependancyExists">
        /// returns the cases of existence of dependant fields in corresponding table
        /// true : one of the dependant field in corresponding table exists
        /// false : no dependant field exists in corresponding table
        /// </param>
        /// <returns>
        /// True : No problem found
        /// False : Problem found during getting the information
        /// </returns>
        public bool DependanciesExist(out bool dependancyExists)
        {
            //Apply For Primary Key Field .
            dependancyExists = true;
            // dependancyExists is preset to true. An empty relationshipChecks list therefore
            // returns true with dependancyExists still true, which tells the caller that
            // dependants exist.
            try
            {
                // Checks stop at the first statement that reports data. For example, with three
                // checks where the second finds rows, the third never runs and the method returns
                // true with dependancyExists true.
                foreach (string relationshipCheck in relationshipChecks)
                {
                    // If DataExists itself reports failure, the method returns false, and
                    // dependancyExists holds whatever DataExists left in it.
                    if (!sqlEngine.DataExists(relationshipCheck, out dependancyExists))
                        return false;
                    if (dependancyExists)
                        return true;
                }
                // Reached only when every check ran and none found data, so dependancyExists
                // carries the false value from the last call.
                return true;
            }
            catch (Exception ex)
            {
                // An exception, including an InvalidCastException from a non-string entry, shows
                // its message in debugMode and is rethrown in debugExceptionsMode. Otherwise the
                // method falls through to return false.
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Overloads ToString method returns table name 
        /// </summary>
        /// <returns>web_users</returns>
        public override string ToString()
        {
            return "web_users";
        }

        public String BasicQueryString
        {
            set { basicQueryString = value; }
            get { return basicQueryString; }
        }
        /// <summary>
        /// Key property. Its setter writes the field and oldData unconditionally and does not raise
        /// w_user_id_changed.
        /// </summary>
        public long w_user_id
        {
            get
            {
                return df_w_user_id;
            }
            set
            {
                df_w_user_id = value;
                oldData.w_user_id = value;
            }
        }
        /// <summary>
        /// Setters of this form compare the new value with oldData and do nothing when the two are
        /// equal, so assigning the same string twice raises the flag only once. String != compares
        /// by value, so two separately built equal strings count as equal.
        /// </summary>
        public String w_user_guest_id
        {
            get
            {
                return df_w_user_guest_id;
            }
            set
            {
                if (oldData.w_user_guest_id != value)
                {
                    df_w_user_guest_id = value;
                    oldData.w_user_guest_id = value;
                    w_user_guest_id_changed = true;
                }
            }
        }
        public String w_user_full_name
        {
            get
            {
                return df_w_user_full_name;
            }
            set
            {
                if (oldData.w_user_full_name != value)
                {
                    df_w_user_full_name = value;
                    oldData.w_user_full_name = value;
                    w_user_full_name_changed = true;
                }
            }
        }
        public String w_user_name
        {
            get
            {
                return df_w_user_name;
            }
            set
            {
                if (oldData.w_user_name != value)
                {
                    df_w_user_name = value;
                    oldData.w_user_name = value;
                    w_user_name_changed = true;
                }
            }
        }
        public String w_user_email
        {
            get
            {
                return df_w_user_email;
            }
            set
            {
                if (oldData.w_user_email != value)
                {
                    df_w_user_email = value;
                    oldData.w_user_email = value;
                    w_user_email_changed = true;
                }
            }
        }
        public String w_user_mobile
        {
            get
            {
                return df_w_user_mobile;
            }
            set
            {
                if (oldData.w_user_mobile != value)
                {
                    df_w_user_mobile = value;
                    oldData.w_user_mobile = value;
                    w_user_mobile_changed = true;
                }
            }
        }
        public String w_user_img_url
        {
            get
            {
                return df_w_user_img_url;
            }
            set
            {
                if (oldData.w_user_img_url != value)
                {
                    df_w_user_img_url = value;
                    oldData.w_user_img_url = value;
                    w_user_img_url_changed = true;
                }
            }
        }
        public String w_user_password
        {
            get
            {
                return df_w_user_password;
            }
            set
            {
                if (oldData.w_user_password != value)
                {
                    df_w_user_password = value;
                    oldData.w_user_password = value;
                    w_user_password_changed = true;
                }
            }
        }
        /// <summary>
        /// For byte? the != comparison is lifted: null against 1 counts as different and null
        /// against null as equal, so clearing a value that is already null leaves the flag
        /// untouched.
        /// </summary>
        public byte? w_user_is_verified
        {
            get
            {
                return df_w_user_is_verified;
            }
            set
            {
                if (oldData.w_user_is_verified != value)
                {
                    df_w_user_is_verified = value;
                    oldData.w_user_is_verified = value;
                    w_user_is_verified_changed = true;
                }
            }
        }
        public byte? w_user_is_reset_mode
        {
            get
            {
                return df_w_user_is_reset_mode;
            }
            set
            {
                if (oldData.w_user_is_reset_mode != value)
                {
                    df_w_user_is_reset_mode = value;
                    oldData.w_user_is_reset_mode = value;
                    w_user_is_reset_mode_changed = true;
                }
            }
        }
        public String w_user_address
        {
            get
            {
                return df_w_user_address;
            }
            set
            {
                if (oldData.w_user_address != value)
                {
                    df_w_user_address = value;
                    oldData.w_user_address = value;
                    w_user_address_changed = true;
                }
            }
        }
        public String w_user_lang
        {
            get
            {
                return df_w_user_lang;
            }
            set
            {
                if (oldData.w_user_lang != value)
                {
                    df_w_user_lang = value;
                    oldData.w_user_lang = value;
                    w_user_lang_changed = true;
                }
            }
        }
        public String w_user_lat
        {
            get
            {
                return df_w_user_lat;
            }
            set
            {
                if (oldData.w_user_lat != value)
                {
                    df_w_user_lat = value;
                    oldData.w_user_lat = value;
                    w_user_lat_changed = true;
                }
            }
        }
        /// <summary>
        /// The same lifted comparison applies to long?: changing 3 to 4 or 3 to null raises the
        /// flag, while assigning 3 again does not.
        /// </summary>
        public long? w_user_agegroupid
        {
            get
            {
                return df_w_user_agegroupid;
            }
            set
            {
                if (oldData.w_user_agegroupid != value)
                {
                    df_w_user_agegroupid = value;
                    oldData.w_user_agegroupid = value;
                    w_user_agegroupid_changed = true;
                }
            }
        }
        public long? w_user_placeid
        {
            get
            {
                return df_w_user_placeid;
            }
            set
            {
                if (oldData.w_user_placeid != value)
                {
                    df_w_user_placeid = value;
                    oldData.w_user_placeid = value;
                    w_user_placeid_changed = true;
                }
            }
        }
        public byte? w_user_status
        {
            get
            {
                return df_w_user_status;
            }
            set
            {
                if (oldData.w_user_status != value)
                {
                    df_w_user_status = value;
                    oldData.w_user_status = value;
                    w_user_status_changed = true;
                }
            }
        }
        public String w_user_social_Id
        {
            get
            {
                return df_w_user_social_Id;
            }
            set
            {
                if (oldData.w_user_social_Id != value)
                {
                    df_w_user_social_Id = value;
                    oldData.w_user_social_Id = value;
                    w_user_social_Id_changed = true;
                }
            }
        }
        /// <summary>
        /// This setter has no equality check, unlike most setters here. Every assignment, even of
        /// the current value, raises w_user_registration_type_luv_id_changed.
        /// </summary>
        public long w_user_registration_type_luv_id
        {
            get
            {
                return df_w_user_registration_type_luv_id;
            }
            set
            {
                df_w_user_registration_type_luv_id = value;
                oldData.w_user_registration_type_luv_id = value;
                w_user_registration_type_luv_id_changed = true;
            }
        }
        /// <summary>
        /// Follows the same unconditional pattern as w_user_registration_type_luv_id: the flag is
        /// raised on every assignment.
        /// </summary>
        public long w_user_registration_type_title_id
        {
            get
            {
                return df_w_user_registration_type_title_id;
            }
            set
            {
                df_w_user_registration_type_title_id = value;
                oldData.w_user_registration_type_title_id = value;
                w_user_registration_type_title_id_changed = true;
            }
        }
        public long? w_user_genderid
        {
            get
            {
                return df_w_user_genderid;
            }
            set
            {
                if (oldData.w_user_genderid != value)
                {
                    df_w_user_genderid = value;
                    oldData.w_user_genderid = value;
                    w_user_genderid_changed = true;
                }
            }
        }
        /// <summary>
        /// DateTime equality compares ticks, so two values that differ only by milliseconds still
        /// count as a change and raise w_user_LastActiveDate_changed.
        /// </summary>
        public DateTime w_user_LastActiveDate
        {
            get
            {
                return df_w_user_LastActiveDate;
            }
            set
            {
                if (oldData.w_user_LastActiveDate != value)
                {
                    df_w_user_LastActiveDate = value;
                    oldData.w_user_LastActiveDate = value;
                    w_user_LastActiveDate_changed = true;
                }
            }
        }
        /// <summary>
        /// this function resets changes flags
        /// </summary>
        public void ResetChangesFlags()
        {
            // Only the flags are cleared; field values and oldData stay as they are. After a
            // reset, a setter given the current value still sees no change and raises nothing.
            w_user_id_changed = false;
            w_user_guest_id_changed = false;
            w_user_full_name_changed = false;
            w_user_name_changed = false;
            w_user_email_changed = false;
            w_user_mobile_changed = false;
            w_user_img_url_changed = false;
            w_user_password_changed = false;
            w_user_is_verified_changed = false;
            w_user_is_reset_mode_changed = false;
            w_user_address_changed = false;
            w_user_lang_changed = false;
            w_user_lat_changed = false;
            w_user_agegroupid_changed = false;
            w_user_placeid_changed = false;
            w_user_status_changed = false;
            w_user_social_Id_changed = false;
            w_user_registration_type_luv_id_changed = false;
            w_user_registration_type_title_id_changed = false;
            w_user_genderid_changed = false;
            w_user_LastActiveDate_changed = false;
        }

        /// <summary>
        /// get sepecified record from datareader 
        /// </summary>
        /// <param name="dr">database sql datareader containing the record</param>
        /// <param name="web_users">ClsWeb_users object</param>
        /// <returns>
        /// true : Retrieved Successfully
        /// false : Error
        /// </returns>
        public bool GetRecord(SqlDataReader dr, out ClsWeb_users web_users)
        {
            // Although this is an instance method, it fills a new object rather than this one. The
            // caller supplies the reader and keeps it open, and each call consumes one row, so
            // repeated calls step through successive rows.
            web_users = new ClsWeb_users();
            try
            {
                // When no row is left, the method returns true with a null object, matching the
                // static GetRecord of the favourites class.
                if (dr.Read())
                {
                    // Each column goes through its property setter, which updates oldData and may
                    // raise a change flag. The flags are cleared once, at the end.
                    if (!Convert.IsDBNull(dr["w_user_id"]))
                    {
                        web_users.w_user_id = Convert.ToInt64(dr["w_user_id"].ToString());
                    }
                    else
                        web_users.w_user_id = 0;
                    // Reading the value back through the getter and storing it in oldData keeps
                    // the two equal, even when a setter skipped the assignment because the value
                    // already matched oldData.
                    web_users.oldData.w_user_id = web_users.w_user_id;
                    if (!Convert.IsDBNull(dr["w_user_guest_id"]))
                    {
                        // Convert.ToString on a string returns that string unchanged, so text
                        // columns are copied exactly as the reader returned them.
                        web_users.w_user_guest_id = Convert.ToString(dr["w_user_guest_id"].ToString());
                    }
                    else
                        web_users.w_user_guest_id = null;
                    web_users.oldData.w_user_guest_id = web_users.w_user_guest_id;
                    if (!Convert.IsDBNull(dr["w_user_full_name"]))
                    {
                        web_users.w_user_full_name = Convert.ToString(dr["w_user_full_name"].ToString());
                    }
                    else
                        web_users.w_user_full_name = null;
                    web_users.oldData.w_user_full_name = web_users.w_user_full_name;
                    if (!Convert.IsDBNull(dr["w_user_name"]))
                    {
                        web_users.w_user_name = Convert.ToString(dr["w_user_name"].ToString());
                    }
                    else
                        web_users.w_user_name = null;
                    web_users.oldData.w_user_name = web_users.w_user_name;
                    if (!Convert.IsDBNull(dr["w_user_email"]))
                    {
                        web_users.w_user_email = Convert.ToString(dr["w_user_email"].ToString());
                    }
                    else
                        web_users.w_user_email = null;
                    web_users.oldData.w_user_email = web_users.w_user_email;
                    if (!Convert.IsDBNull(dr["w_user_mobile"]))
                    {
                        web_users.w_user_mobile = Convert.ToString(dr["w_user_mobile"].ToString());
                    }
                    else
                        web_users.w_user_mobile = null;
                    web_users.oldData.w_user_mobile = web_users.w_user_mobile;
                    if (!Convert.IsDBNull(dr["w_user_img_url"]))
                    {
                        web_users.w_user_img_url = Convert.ToString(dr["w_user_img_url"].ToString());
                    }
                    else
                        web_users.w_user_img_url = null;
                    web_users.oldData.w_user_img_url = web_users.w_user_img_url;
                    if (!Convert.IsDBNull(dr["w_user_password"]))
                    {
                        web_users.w_user_password = Convert.ToString(dr["w_user_password"].ToString());
                    }
                    else
                        web_users.w_user_password = null;
                    web_users.oldData.w_user_password = web_users.w_user_password;
                    if (!Convert.IsDBNull(dr["w_user_is_verified"]))
                    {
                        web_users.w_user_is_verified = Convert.ToByte(dr["w_user_is_verified"].ToString());
                    }
                    else
                        web_users.w_user_is_verified = null;
                    web_users.oldData.w_user_is_verified = web_users.w_user_is_verified;
                    if (!Convert.IsDBNull(dr["w_user_is_reset_mode"]))
                    {
                        web_users.w_user_is_reset_mode = Convert.ToByte(dr["w_user_is_reset_mode"].ToString());
                    }
                    else
                        web_users.w_user_is_reset_mode = null;
                    web_users.oldData.w_user_is_reset_mode = web_users.w_user_is_reset_mode;
                    if (!Convert.IsDBNull(dr["w_user_address"]))
                    {
                        web_users.w_user_address = Convert.ToString(dr["w_user_address"].ToString());
                    }
                    else
                        web_users.w_user_address = null;
                    web_users.oldData.w_user_address = web_users.w_user_address;
                    if (!Convert.IsDBNull(dr["w_user_lang"]))
                    {
                        web_users.w_user_lang = Convert.ToString(dr["w_user_lang"].ToString());
                    }
                    else
                        web_users.w_user_lang = null;
                    web_users.oldData.w_user_lang = web_users.w_user_lang;
                    if (!Convert.IsDBNull(dr["w_user_lat"]))
                    {
                        web_users.w_user_lat = Convert.ToString(dr["w_user_lat"].ToString());
                    }
                    else
                        web_users.w_user_lat = null;
                    web_users.oldData.w_user_lat = web_users.w_user_lat;
                    if (!Convert.IsDBNull(dr["w_user_agegroupid"]))
                    {
                        // Numeric ids are parsed from their string form: "15" becomes 15L, and a
                        // non-numeric string throws FormatException, which is caught.
                        web_users.w_user_agegroupid = Convert.ToInt64(dr["w_user_agegroupid"].ToString());
                    }
                    else
                        web_users.w_user_agegroupid = null;
                    web_users.oldData.w_user_agegroupid = web_users.w_user_agegroupid;
                    if (!Convert.IsDBNull(dr["w_user_placeid"]))
                    {
                        web_users.w_user_placeid = Convert.ToInt64(dr["w_user_placeid"].ToString());
                    }
                    else
                        web_users.w_user_placeid = null;
                    web_users.oldData.w_user_placeid = web_users.w_user_placeid;
                    if (!Convert.IsDBNull(dr["w_user_status"]))
                    {
                        web_users.w_user_status = Convert.ToByte(dr["w_user_status"].ToString());
                    }
                    else
                        web_users.w_user_status = null;
                    web_users.oldData.w_user_status = web_users.w_user_status;
                    if (!Convert.IsDBNull(dr["w_user_social_Id"]))
                    {
                        web_users.w_user_social_Id = Convert.ToString(dr["w_user_social_Id"].ToString());
                    }
                    else
                        web_users.w_user_social_Id = null;
                    web_users.oldData.w_user_social_Id = web_users.w_user_social_Id;
                    if (!Convert.IsDBNull(dr["w_user_registration_type_luv_id"]))
                    {
                        // A null registration id becomes 0. The unconditional setter records that
                        // as a change, like any other value, until ResetChangesFlags runs.
                        web_users.w_user_registration_type_luv_id = Convert.ToInt64(dr["w_user_registration_type_luv_id"].ToString());
                    }
                    else
                        web_users.w_user_registration_type_luv_id = 0;
                    web_users.oldData.w_user_registration_type_luv_id = web_users.w_user_registration_type_luv_id;
                    if (!Convert.IsDBNull(dr["w_user_registration_type_title_id"]))
                    {
                        web_users.w_user_registration_type_title_id = Convert.ToInt64(dr["w_user_registration_type_title_id"].ToString());
                    }
                    else
                        web_users.w_user_registration_type_title_id = 0;
                    web_users.oldData.w_user_registration_type_title_id = web_users.w_user_registration_type_title_id;
                    if (!Convert.IsDBNull(dr["w_user_genderid"]))
                    {
                        web_users.w_user_genderid = Convert.ToInt64(dr["w_user_genderid"].ToString());
                    }
                    else
                        web_users.w_user_genderid = null;
                    web_users.oldData.w_user_genderid = web_users.w_user_genderid;
                    if (!Convert.IsDBNull(dr["w_user_LastActiveDate"]))
                    {
                        // The date is turned into text and parsed back with Convert.ToDateTime,
                        // which reads it using the current culture's format.
                        web_users.w_user_LastActiveDate = Convert.ToDateTime(dr["w_user_LastActiveDate"].ToString());
                    }
                    else
                        web_users.w_user_LastActiveDate = default(DateTime);
                    // A null date is stored as default(DateTime), which is DateTime.MinValue, so a
                    // missing date reads back as that value.
                    web_users.oldData.w_user_LastActiveDate = web_users.w_user_LastActiveDate;
                    // Clearing flags after all columns means the returned object reports no
                    // changes, even though the setter calls above raised most of them.
                    web_users.ResetChangesFlags();
                }
                else
                    web_users = null;
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            // After a caught exception, the partly filled object is discarded and false is
            // returned. The reader is left for the caller to manage.
            web_users = null;
            return false;
        }
        #endregion
    }
    #endregion
}
