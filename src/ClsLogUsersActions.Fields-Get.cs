/*
 * Maps rows of the LogUsersActions table onto ClsLogUsersActions objects and records which columns
 * a caller has changed. Each property setter writes both the backing df_ field and the matching
 * oldData entry, and most setters also raise a per-column _changed flag. Most setters do nothing
 * when the new value equals what oldData already holds. The two GetRecord overloads read one row
 * into a new object, fill every column through the setters, and then call ResetChangesFlags so the
 * loaded object starts with no pending changes. DependanciesExist runs each SQL string in
 * relationshipChecks through sqlEngine.DataExists and reports whether any of them found data.
 */
using System;
using System.Windows.Forms;
using GenericDBEngine;
using System.Collections;
using System.Data.SqlClient;


public static partial class ClsFenmevik
{
    [Serializable]
    public partial class ClsLogUsersActions
    {
        /// <summary>
        /// Backing fields for the column properties. The GetRecord overloads load a database NULL
        /// as null into the nullable fields, and as 0 or DateTime.MinValue into the non-nullable
        /// ones.
        /// </summary>
        private long df_lua_w_user_id;
        private long df_lua_luv_id;
        private long df_lua_title_id;
        private DateTime df_lua_date;
        private string df_lua_scan_gtin;
        private string df_lua_search_word;
        private long? df_lua_category_id;
        private long? df_lua_ep_id;
        private long? df_lua_brand_id;
        private long? df_lua_not_id;
        private long? df_lua_ads_id;
        private int? df_lua_market_id;
        private long df_lua_identity;
        /// <summary>
        /// Default SELECT over the whole table, exposed through BasicQueryString; the GetRecord
        /// overloads here build their own SELECT text and never read it.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [LogUsersActions]";

        /// <summary>
        /// SQL strings that DependanciesExist checks in list order. Every element must be a string:
        /// the foreach casts each one, so a non-string element throws, and that method's catch
        /// block handles it.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();

        /// <summary>
        /// Per-column dirty flags, raised by the property setters and cleared together by
        /// ResetChangesFlags. They are public fields, so callers can also read or clear them
        /// directly.
        /// </summary>
        public bool lua_w_user_id_changed = false;
        public bool lua_luv_id_changed = false;
        public bool lua_title_id_changed = false;
        public bool lua_date_changed = false;
        public bool lua_scan_gtin_changed = false;
        public bool lua_search_word_changed = false;
        public bool lua_category_id_changed = false;
        public bool lua_ep_id_changed = false;
        public bool lua_brand_id_changed = false;
        public bool lua_not_id_changed = false;
        public bool lua_ads_id_changed = false;

        public bool lua_market_id_changed = false;
        /// <summary>
        /// No setter in this file raises lua_identity_changed; only ResetChangesFlags writes it.
        /// </summary>
        public bool lua_identity_changed = false;

        /// <summary>
        /// Holds the last value written through each setter. The conditional setters compare
        /// against it to decide whether an assignment counts as a change.
        /// </summary>
        private OldData oldData = new OldData();

        public ClsLogUsersActions()
        {

        }

        /// <summary>
        /// Sets only the identity, through a setter that raises no flag, so the new object starts
        /// with every _changed flag false.
        /// </summary>
        public ClsLogUsersActions(long lua_identity)
        {
            this.lua_identity = lua_identity;
        }

        /// <summary>
        /// Returns true when every query it needed ran, and reports through dependancyExists
        /// whether one of them found data. It stops at the first query that finds data (returns
        /// true, out true) or that fails to run (returns false). If all queries run and none finds
        /// data, it returns true and the out value is the last check's false.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            // Preset so the out parameter is assigned on every path. An empty relationshipChecks
            // skips the loop and returns true with this value left at true; an exception before
            // the first check also leaves it true.
            dependancyExists = true;
            try
            {
                foreach (String dependency in relationshipChecks)
                {
                    if (!sqlEngine.DataExists(dependency, out dependancyExists))
                    {
                        return false;
                    }
                    if (dependancyExists)
                        return true;
                }
                return true;
            }
            catch (Exception dependExThrow)
            {
                // The message is shown only in debugMode and rethrown only in debugExceptionsMode.
                // Otherwise the error is swallowed and the method falls through to return false.
                if (debugMode) MessageBox.Show(dependExThrow.Message);
                if (debugExceptionsMode) throw dependExThrow;
            }
            return false;
        }
        /// <summary>
        /// Returns the table name, not any column values.
        /// </summary>
        public override string ToString()
        {
            return "LogUsersActions";
        }

        public string BasicQueryString
        {
            get { return basicQueryString; }
            set { basicQueryString = value; }
        }

        /// <summary>
        /// This setter writes unconditionally, so assigning the value it already holds still raises
        /// lua_w_user_id_changed; the lua_luv_id and lua_title_id setters behave the same way.
        /// </summary>
        public long lua_w_user_id
        {
            get
            {
                return df_lua_w_user_id;
            }
            set
            {
                df_lua_w_user_id = value;
                oldData.lua_w_user_id = value;
                lua_w_user_id_changed = true;
            }
        }

        public long lua_luv_id
        {
            get
            {
                return df_lua_luv_id;
            }
            set
            {
                df_lua_luv_id = value;
                oldData.lua_luv_id = value;
                lua_luv_id_changed = true;
            }
        }

        public long lua_title_id
        {
            get
            {
                return df_lua_title_id;
            }
            set
            {
                df_lua_title_id = value;
                oldData.lua_title_id = value;
                lua_title_id_changed = true;
            }
        }

        public DateTime lua_date
        {
            get
            {
                return df_lua_date;
            }
            set
            {
                // Only a value different from oldData counts as a change; assigning the same date
                // again leaves the field and flag untouched. The string and nullable setters below
                // follow the same rule. Strings are compared by value; nullables are equal when
                // both are null or both hold equal values.
                if (oldData.lua_date != value)
                {
                    df_lua_date = value;
                    oldData.lua_date = value;
                    lua_date_changed = true;
                }
            }
        }

        public string lua_scan_gtin
        {
            get
            {
                return df_lua_scan_gtin;
            }
            set
            {
                if (oldData.lua_scan_gtin != value)
                {
                    df_lua_scan_gtin = value;
                    oldData.lua_scan_gtin = value;
                    lua_scan_gtin_changed = true;
                }
            }
        }

        public string lua_search_word
        {
            get
            {
                return df_lua_search_word;
            }
            set
            {
                if (oldData.lua_search_word != value)
                {
                    df_lua_search_word = value;
                    oldData.lua_search_word = value;
                    lua_search_word_changed = true;
                }
            }
        }

        public long? lua_category_id
        {
            get
            {
                return df_lua_category_id;
            }
            set
            {
                if (oldData.lua_category_id != value)
                {
                    df_lua_category_id = value;
                    oldData.lua_category_id = value;
                    lua_category_id_changed = true;
                }
            }
        }

        public long? lua_ep_id
        {
            get
            {
                return df_lua_ep_id;
            }
            set
            {
                if (oldData.lua_ep_id != value)
                {
                    df_lua_ep_id = value;
                    oldData.lua_ep_id = value;
                    lua_ep_id_changed = true;
                }
            }
        }

        public long? lua_brand_id
        {
            get
            {
                return df_lua_brand_id;
            }
            set
            {
                if (oldData.lua_brand_id != value)
                {
                    df_lua_brand_id = value;
                    oldData.lua_brand_id = value;
                    lua_brand_id_changed = true;
                }
            }
        }

        public long? lua_not_id
        {
            get
            {
                return df_lua_not_id;
            }
            set
            {
                if (oldData.lua_not_id != value)
                {
                    df_lua_not_id = value;
                    oldData.lua_not_id = value;
                    lua_not_id_changed = true;
                }
            }
        }
        public long? lua_ads_id
        {
            get
            {
                return df_lua_ads_id;
            }
            set
            {
                if (oldData.lua_ads_id != value)
                {
                    df_lua_ads_id = value;
                    oldData.lua_ads_id = value;
                    lua_ads_id_changed = true;
                }
            }
        }

        public int? lua_market_id
        {
            get
            {
                return df_lua_market_id;
            }
            set
            {
                if (oldData.lua_market_id != value)
                {
                    df_lua_market_id = value;
                    oldData.lua_market_id = value;
                    lua_market_id_changed = true;
                }
            }
        }

        /// <summary>
        /// Updates oldData but raises no change flag, unlike every other setter here.
        /// </summary>
        public long lua_identity
        {
            get
            {
                return df_lua_identity;
            }
            set
            {
                df_lua_identity = value;
                oldData.lua_identity = value;
            }
        }




        /// <summary>
        /// Clears all 13 flags without touching field values or oldData. The GetRecord overloads
        /// call it last so that the setter calls made while loading do not leave the record marked
        /// as edited.
        /// </summary>
        public void ResetChangesFlags()
        {

            lua_w_user_id_changed = false;
            lua_luv_id_changed = false;
            lua_title_id_changed = false;
            lua_date_changed = false;
            lua_scan_gtin_changed = false;
            lua_search_word_changed = false;
            lua_category_id_changed = false;
            lua_ep_id_changed = false;
            lua_brand_id_changed = false;
            lua_not_id_changed = false;
            lua_ads_id_changed = false;
            lua_market_id_changed = false;
            lua_identity_changed = false;
        }

        /// <summary>
        /// Reads at most one row from a reader the caller supplies and never closes it, so the
        /// caller keeps ownership of dr. Returns true with a filled object when a row is read, true
        /// with null when the reader has no row, and false with null when reading or converting
        /// throws. The result is always a new object; this instance is not modified.
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsLogUsersActions LogUsersActions)
        {
            LogUsersActions = new ClsLogUsersActions();

            try
            {



                // Only the current row is consumed; any further rows in dr stay unread for the
                // caller.
                if (dr.Read())
                {



                    // Every column goes through ToString and is then parsed back to its type. For
                    // example, a stored 42 becomes "42" and then 42L. A NULL in this non-nullable
                    // column becomes 0.
                    if (!Convert.IsDBNull(dr["lua_w_user_id"]))
                    { LogUsersActions.lua_w_user_id = Convert.ToInt64(dr["lua_w_user_id"].ToString()); }
                    else
                        LogUsersActions.lua_w_user_id = 0;
                    // Repeats what the setter already stored in oldData, so oldData matches the
                    // loaded value whichever branch ran.
                    LogUsersActions.oldData.lua_w_user_id = LogUsersActions.lua_w_user_id;




                    if (!Convert.IsDBNull(dr["lua_luv_id"]))
                    { LogUsersActions.lua_luv_id = Convert.ToInt64(dr["lua_luv_id"].ToString()); }
                    else
                        LogUsersActions.lua_luv_id = 0;
                    LogUsersActions.oldData.lua_luv_id = LogUsersActions.lua_luv_id;




                    if (!Convert.IsDBNull(dr["lua_title_id"]))
                    { LogUsersActions.lua_title_id = Convert.ToInt64(dr["lua_title_id"].ToString()); }
                    else
                        LogUsersActions.lua_title_id = 0;
                    LogUsersActions.oldData.lua_title_id = LogUsersActions.lua_title_id;




                    // The date is parsed from its string form in the current culture. DateTime's
                    // default string form has no fractional seconds, so a time with 45.678 seconds
                    // loads as 45 seconds. A NULL becomes DateTime.MinValue, which is what
                    // Convert.ToDateTime(null) returns.
                    if (!Convert.IsDBNull(dr["lua_date"]))
                    { LogUsersActions.lua_date = Convert.ToDateTime(dr["lua_date"].ToString()); }
                    else
                        LogUsersActions.lua_date = Convert.ToDateTime(null);
                    LogUsersActions.oldData.lua_date = LogUsersActions.lua_date;




                    // String columns keep NULL as null, so NULL and an empty string stay
                    // distinguishable after loading.
                    if (!Convert.IsDBNull(dr["lua_scan_gtin"]))
                    { LogUsersActions.lua_scan_gtin = Convert.ToString(dr["lua_scan_gtin"].ToString()); }
                    else
                        LogUsersActions.lua_scan_gtin = null;
                    LogUsersActions.oldData.lua_scan_gtin = LogUsersActions.lua_scan_gtin;




                    if (!Convert.IsDBNull(dr["lua_search_word"]))
                    { LogUsersActions.lua_search_word = Convert.ToString(dr["lua_search_word"].ToString()); }
                    else
                        LogUsersActions.lua_search_word = null;
                    LogUsersActions.oldData.lua_search_word = LogUsersActions.lua_search_word;




                    // NULL in the nullable id columns stays null instead of becoming 0 as in the
                    // non-nullable ones above.
                    if (!Convert.IsDBNull(dr["lua_category_id"]))
                    { LogUsersActions.lua_category_id = Convert.ToInt64(dr["lua_category_id"].ToString()); }
                    else
                        LogUsersActions.lua_category_id = null;
                    LogUsersActions.oldData.lua_category_id = LogUsersActions.lua_category_id;




                    if (!Convert.IsDBNull(dr["lua_ep_id"]))
                    { LogUsersActions.lua_ep_id = Convert.ToInt64(dr["lua_ep_id"].ToString()); }
                    else
                        LogUsersActions.lua_ep_id = null;
                    LogUsersActions.oldData.lua_ep_id = LogUsersActions.lua_ep_id;




                    if (!Convert.IsDBNull(dr["lua_brand_id"]))
                    { LogUsersActions.lua_brand_id = Convert.ToInt64(dr["lua_brand_id"].ToString()); }
                    else
                        LogUsersActions.lua_brand_id = null;
                    LogUsersActions.oldData.lua_brand_id = LogUsersActions.lua_brand_id;




                    if (!Convert.IsDBNull(dr["lua_not_id"]))
                    { LogUsersActions.lua_not_id = Convert.ToInt64(dr["lua_not_id"].ToString()); }
                    else
                        LogUsersActions.lua_not_id = null;
                    LogUsersActions.oldData.lua_not_id = LogUsersActions.lua_not_id;




                    if (!Convert.IsDBNull(dr["lua_ads_id"]))
                    { LogUsersActions.lua_ads_id = Convert.ToInt64(dr["lua_ads_id"].ToString()); }
                    else
                        LogUsersActions.lua_ads_id = null;
                    LogUsersActions.oldData.lua_ads_id = LogUsersActions.lua_ads_id;




                    // Read as a 32-bit value. A stored number outside the int range makes
                    // Convert.ToInt32 throw, which sends the method to its catch block.
                    if (!Convert.IsDBNull(dr["lua_market_id"]))
                    { LogUsersActions.lua_market_id = Convert.ToInt32(dr["lua_market_id"].ToString()); }
                    else
                        LogUsersActions.lua_market_id = null;
                    LogUsersActions.oldData.lua_market_id = LogUsersActions.lua_market_id;




                    if (!Convert.IsDBNull(dr["lua_identity"]))
                    { LogUsersActions.lua_identity = Convert.ToInt64(dr["lua_identity"].ToString()); }
                    else
                        LogUsersActions.lua_identity = 0;
                    LogUsersActions.oldData.lua_identity = LogUsersActions.lua_identity;

                    // Has to come after every setter call above, because those calls raise flags
                    // while loading.
                    LogUsersActions.ResetChangesFlags();

                }
                else
                    LogUsersActions = null;

                // True means the read succeeded, even when no row was found and the out value is
                // null, so callers must check for null as well as the return value.
                return true;


            }
            catch (Exception GetEx)
            {
                if (debugMode) MessageBox.Show(GetEx.Message);
                if (debugExceptionsMode) throw GetEx;
            }
            // Reached only after a swallowed exception. The partly filled object is dropped so
            // callers never receive a half-loaded record.
            LogUsersActions = null;
            return false;
        }

        /// <summary>
        /// Appends condition after WHERE verbatim, so it must be a complete SQL boolean expression;
        /// an empty string leaves a bare WHERE. Opens its own SqlEngine from connectionString and
        /// closes the reader on success. Results follow the reader overload: true with a record,
        /// true with null when nothing matches, false with null on failure.
        /// </summary>
        public bool GetRecord(string condition, out ClsLogUsersActions LogUsersActions)
        {
            string command = "SELECT * FROM [LogUsersActions]";
            command += " WHERE " + condition;
            LogUsersActions = new ClsLogUsersActions();

            try
            {
                GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                SqlDataReader dr;
                // A false from ReadData is turned into an exception so it takes the same catch
                // path as any other failure.
                if (!sqlEngine.ReadData(command, out dr))
                    throw new Exception("Error in Get function");
                // When several rows match, only the first one the reader returns is loaded.
                if (dr.Read())
                {



                    if (!Convert.IsDBNull(dr["lua_w_user_id"]))
                    { LogUsersActions.lua_w_user_id = Convert.ToInt64(dr["lua_w_user_id"].ToString()); }
                    else
                        LogUsersActions.lua_w_user_id = 0;
                    LogUsersActions.oldData.lua_w_user_id = LogUsersActions.lua_w_user_id;




                    if (!Convert.IsDBNull(dr["lua_luv_id"]))
                    { LogUsersActions.lua_luv_id = Convert.ToInt64(dr["lua_luv_id"].ToString()); }
                    else
                        LogUsersActions.lua_luv_id = 0;
                    LogUsersActions.oldData.lua_luv_id = LogUsersActions.lua_luv_id;




                    if (!Convert.IsDBNull(dr["lua_title_id"]))
                    { LogUsersActions.lua_title_id = Convert.ToInt64(dr["lua_title_id"].ToString()); }
                    else
                        LogUsersActions.lua_title_id = 0;
                    LogUsersActions.oldData.lua_title_id = LogUsersActions.lua_title_id;




                    if (!Convert.IsDBNull(dr["lua_date"]))
                    { LogUsersActions.lua_date = Convert.ToDateTime(dr["lua_date"].ToString()); }
                    else
                        LogUsersActions.lua_date = Convert.ToDateTime(null);
                    LogUsersActions.oldData.lua_date = LogUsersActions.lua_date;




                    if (!Convert.IsDBNull(dr["lua_scan_gtin"]))
                    { LogUsersActions.lua_scan_gtin = Convert.ToString(dr["lua_scan_gtin"].ToString()); }
                    else
                        LogUsersActions.lua_scan_gtin = null;
                    LogUsersActions.oldData.lua_scan_gtin = LogUsersActions.lua_scan_gtin;




                    if (!Convert.IsDBNull(dr["lua_search_word"]))
                    { LogUsersActions.lua_search_word = Convert.ToString(dr["lua_search_word"].ToString()); }
                    else
                        LogUsersActions.lua_search_word = null;
                    LogUsersActions.oldData.lua_search_word = LogUsersActions.lua_search_word;




                    if (!Convert.IsDBNull(dr["lua_category_id"]))
                    { LogUsersActions.lua_category_id = Convert.ToInt64(dr["lua_category_id"].ToString()); }
                    else
                        LogUsersActions.lua_category_id = null;
                    LogUsersActions.oldData.lua_category_id = LogUsersActions.lua_category_id;




                    if (!Convert.IsDBNull(dr["lua_ep_id"]))
                    { LogUsersActions.lua_ep_id = Convert.ToInt64(dr["lua_ep_id"].ToString()); }
                    else
                        LogUsersActions.lua_ep_id = null;
                    LogUsersActions.oldData.lua_ep_id = LogUsersActions.lua_ep_id;




                    if (!Convert.IsDBNull(dr["lua_brand_id"]))
                    { LogUsersActions.lua_brand_id = Convert.ToInt64(dr["lua_brand_id"].ToString()); }
                    else
                        LogUsersActions.lua_brand_id = null;
                    LogUsersActions.oldData.lua_brand_id = LogUsersActions.lua_brand_id;




                    if (!Convert.IsDBNull(dr["lua_not_id"]))
                    { LogUsersActions.lua_not_id = Convert.ToInt64(dr["lua_not_id"].ToString()); }
                    else
                        LogUsersActions.lua_not_id = null;
                    LogUsersActions.oldData.lua_not_id = LogUsersActions.lua_not_id;




                    if (!Convert.IsDBNull(dr["lua_ads_id"]))
                    { LogUsersActions.lua_ads_id = Convert.ToInt64(dr["lua_ads_id"].ToString()); }
                    else
                        LogUsersActions.lua_ads_id = null;
                    LogUsersActions.oldData.lua_ads_id = LogUsersActions.lua_ads_id;




                    if (!Convert.IsDBNull(dr["lua_market_id"]))
                    { LogUsersActions.lua_market_id = Convert.ToInt32(dr["lua_market_id"].ToString()); }
                    else
                        LogUsersActions.lua_market_id = null;
                    LogUsersActions.oldData.lua_market_id = LogUsersActions.lua_market_id;




                    if (!Convert.IsDBNull(dr["lua_identity"]))
                    { LogUsersActions.lua_identity = Convert.ToInt64(dr["lua_identity"].ToString()); }
                    else
                        LogUsersActions.lua_identity = 0;
                    LogUsersActions.oldData.lua_identity = LogUsersActions.lua_identity;

                    // Cleared last for the same reason as in the reader overload: the setters
                    // above raised flags while loading.
                    LogUsersActions.ResetChangesFlags();

                }
                else
                    LogUsersActions = null;

                dr.Close();

                return true;


            }
            catch (Exception GetEx)
            {
                if (debugMode) MessageBox.Show(GetEx.Message);
                if (debugExceptionsMode) throw GetEx;
            }
            LogUsersActions = null;
            return false;
        }

    }
}
