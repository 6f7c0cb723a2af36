/*
 * Maps rows of the [Notifications] table onto ClsNotifications objects and tracks which fields
 * have changed since the last load. Each property setter writes the value into a df_ field, into
 * the matching oldData field, and sets a *_changed flag. The three GetRecord overloads read one
 * row, either from a reader the caller supplies, from a query built from a caller's WHERE text, or
 * by reloading the current object by df_not_id. All three assign the columns through the
 * properties, copy each value into oldData, and then call ResetChangesFlags last, so a freshly
 * loaded record reports no pending changes. Failures are reported through the bool result, with a
 * MessageBox under debugMode and a rethrow under debugExceptionsMode.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Net.Mail;
using System.Management;
using GenericDBEngine;
using System.Data.SqlTypes;
using System.Dynamic;

public static partial class ClsFenmevik
{
    #region Class Notifications
    public partial class ClsNotifications
    {
        /// <summary>
        /// Nullable long column; the getter returns the df_ field and the setter only records a
        /// change when the new value differs from oldData, where null and a number always count as
        /// different.
        /// </summary>
        public long? not_frequency_maximum_limit
        {//1
            get { return df_not_frequency_maximum_limit; }
            set
            {//1
                // Comparing with oldData rather than the df_ field means repeated assignment of
                // the same value is ignored, e.g. setting 10 twice flags once and the second call
                // changes nothing.
                if (oldData.not_frequency_maximum_limit != value)
                {//2
                    df_not_frequency_maximum_limit = value;
                    // oldData takes the new value as well, so after any accepted assignment
                    // oldData mirrors the current value, not the value first loaded from the
                    // database.
                    oldData.not_frequency_maximum_limit = value;
                    // The flag stays true until ResetChangesFlags clears it; setting the value
                    // back to what was loaded does not clear it.
                    not_frequency_maximum_limit_changed = true;
                }//2
            }//2
        }//1

        /// <summary>
        /// Byte-backed, so only 0 to 255 or null fit; GetRecord parses this column with
        /// Convert.ToByte.
        /// </summary>
        public byte? not_frequency_range
        {//1
            get { return df_not_frequency_range; }
            set
            {//1
                // Lifted != on byte? treats null and 0 as different, so switching between them
                // counts as a change.
                if (oldData.not_frequency_range != value)
                {//2
                    df_not_frequency_range = value;
                    oldData.not_frequency_range = value;
                    not_frequency_range_changed = true;
                }//2
            }//2
        }//1

        /// <summary>
        /// Same compare, store, mirror and flag pattern as the other nullable properties; a
        /// database NULL loads as null here, not 0.
        /// </summary>
        public long? not_image_status_luv_id
        {//1
            get { return df_not_image_status_luv_id; }
            set
            {//1
                if (oldData.not_image_status_luv_id != value)
                {//2
                    df_not_image_status_luv_id = value;
                    oldData.not_image_status_luv_id = value;
                    not_image_status_luv_id_changed = true;
                }//2
            }//2
        }//1

        /// <summary>
        /// Loaded as null when the column is NULL, so callers must handle a missing value instead
        /// of expecting 0.
        /// </summary>
        public long? not_image_status_title_id
        {//1
            get { return df_not_image_status_title_id; }
            set
            {//1
                if (oldData.not_image_status_title_id != value)
                {//2
                    df_not_image_status_title_id = value;
                    oldData.not_image_status_title_id = value;
                    not_image_status_title_id_changed = true;
                }//2
            }//2
        }//1

        /// <summary>
        /// String != compares content ordinally, so a change in letter case counts, and null and
        /// the empty string are treated as different values.
        /// </summary>
        public string not_image_path
        {//1
            get { return df_not_image_path; }
            set
            {//1
                // Assigning an equal string built elsewhere is ignored because the comparison is
                // by value, not by reference.
                if (oldData.not_image_path != value)
                {//2
                    df_not_image_path = value;
                    oldData.not_image_path = value;
                    not_image_path_changed = true;
                }//2
            }//2
        }//1

        /// <summary>
        /// Unlike the other properties here, this non-nullable long has no comparison: every
        /// assignment, even of the value already held, sets the changed flag.
        /// </summary>
        public long not_users_group
        {//1
            get { return df_not_users_group; }
            set
            {//1
                // Written unconditionally, so a NULL column that GetRecord loads as 0 is
                // indistinguishable here from a stored 0.
                df_not_users_group = value;
                oldData.not_users_group = value;
                not_users_group_changed = true;
            }//1
        }//1

        /// <summary>
        /// Nullable long; GetRecord loads a NULL column as null, and the setter flags only a value
        /// that differs from oldData.
        /// </summary>
        public long? not_user_group_percentage
        {//1
            get { return df_not_user_group_percentage; }
            set
            {//1
                if (oldData.not_user_group_percentage != value)
                {//2
                    df_not_user_group_percentage = value;
                    oldData.not_user_group_percentage = value;
                    not_user_group_percentage_changed = true;
                }//2
            }//2
        }//1

        /// <summary>
        /// Same guarded pattern; null and any number compare as unequal, so replacing one with the
        /// other is flagged.
        /// </summary>
        public long? not_offers_type_id_luv_id
        {//1
            get { return df_not_offers_type_id_luv_id; }
            set
            {//1
                if (oldData.not_offers_type_id_luv_id != value)
                {//2
                    df_not_offers_type_id_luv_id = value;
                    oldData.not_offers_type_id_luv_id = value;
                    not_offers_type_id_luv_id_changed = true;
                }//2
            }//2
        }//1

        /// <summary>
        /// Follows the same rule as the other guarded properties: equal values are ignored,
        /// differing ones update df_, oldData and the flag together.
        /// </summary>
        public long? not_offers_type_id_title_id
        {//1
            get { return df_not_offers_type_id_title_id; }
            set
            {//1
                if (oldData.not_offers_type_id_title_id != value)
                {//2
                    df_not_offers_type_id_title_id = value;
                    oldData.not_offers_type_id_title_id = value;
                    not_offers_type_id_title_id_changed = true;
                }//2
            }//2
        }//1

        /// <summary>
        /// Nullable long loaded straight from its column; no range check is made on the value.
        /// </summary>
        public long? not_offers_from_market_or_company
        {//1
            get { return df_not_offers_from_market_or_company; }
            set
            {//1
                if (oldData.not_offers_from_market_or_company != value)
                {//2
                    df_not_offers_from_market_or_company = value;
                    oldData.not_offers_from_market_or_company = value;
                    not_offers_from_market_or_company_changed = true;
                }//2
            }//2
        }//1

        /// <summary>
        /// Byte-backed like not_frequency_range, so a stored value above 255 cannot be held and
        /// would fail parsing in GetRecord.
        /// </summary>
        public byte? not_status
        {//1
            get { return df_not_status; }
            set
            {//1
                // Only a real change, including null to a value or back, sets not_status_changed.
                if (oldData.not_status != value)
                {//2
                    df_not_status = value;
                    oldData.not_status = value;
                    not_status_changed = true;
                }//2
            }//2
        }//1


        /// <summary>
        /// Clears all 21 change flags of the record at once; each GetRecord calls it after
        /// assigning every column, because the property setters raise these flags while the row is
        /// being copied in.
        /// </summary>
        public void ResetChangesFlags()
        {//1
            // The flags cover the whole record, including fields whose properties are not defined
            // in this part of the class, so a newly added column needs its flag cleared here too.
            not_id_changed = false;
            not_type_id_luv_id_changed = false;
            not_type_id_title_id_changed = false;
            not_msg_ar_changed = false;
            not_msg_en_changed = false;
            not_url_changed = false;
            not_duration_start_date_changed = false;
            not_duration_end_date_changed = false;
            not_frequency_status_luv_id_changed = false;
            not_frequency_status_title_id_changed = false;
            not_frequency_maximum_limit_changed = false;
            not_frequency_range_changed = false;
            not_image_status_luv_id_changed = false;
            not_image_status_title_id_changed = false;
            not_image_path_changed = false;
            not_users_group_changed = false;
            not_user_group_percentage_changed = false;
            not_offers_type_id_luv_id_changed = false;
            not_offers_type_id_title_id_changed = false;
            not_offers_from_market_or_company_changed = false;
            not_status_changed = false;
        }//1


        /// <summary>
        /// Reads the next row from a reader the caller opened and owns; the reader is neither
        /// opened nor closed here, so calling this in a loop walks the result set one row per call.
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsNotifications Notifications)
        {//1
            // A fresh object is created up front so the out parameter is always assigned, but it
            // is replaced by null whenever no row is read or an exception occurs.
            Notifications = new ClsNotifications();

            try
            {//2
                // Read advances the caller's reader by one row; if it returns false there is
                // nothing more to load.
                if (dr.Read())
                {//91
                    // Each column follows the same three steps: test for DBNull, convert the value
                    // or use a default, then copy the result into oldData.
                    if (Convert.IsDBNull(dr["not_id"]) == false)
                    {//2
                        // The value goes through ToString before Convert.ToInt64, e.g. a column
                        // value 42 becomes the text "42" and then the long 42; text that is not a
                        // whole number throws and ends in the catch below.
                        Notifications.not_id = Convert.ToInt64(dr["not_id"].ToString());
                    }//2
                    else
                    {//117
                        // A NULL id becomes 0, so a caller cannot tell a NULL key from a stored 0.
                        Notifications.not_id = 0;
                    }//2
                    // Setting oldData explicitly makes it hold the loaded value whatever the
                    // property setter did, which the change-tracking comparisons then rely on.
                    Notifications.oldData.not_id = Notifications.not_id;


                    if (Convert.IsDBNull(dr["not_type_id_luv_id"]) == false)
                    {//2
                        Notifications.not_type_id_luv_id = Convert.ToInt64(dr["not_type_id_luv_id"].ToString());
                    }//2
                    else
                    {//118
                        // Non-nullable columns such as this one fall back to 0 on NULL, while
                        // nullable ones below fall back to null.
                        Notifications.not_type_id_luv_id = 0;
                    }//2
                    Notifications.oldData.not_type_id_luv_id = Notifications.not_type_id_luv_id;


                    if (Convert.IsDBNull(dr["not_type_id_title_id"]) == false)
                    {//2
                        Notifications.not_type_id_title_id = Convert.ToInt64(dr["not_type_id_title_id"].ToString());
                    }//2
                    else
                    {//119
                        Notifications.not_type_id_title_id = 0;
                    }//2
                    Notifications.oldData.not_type_id_title_id = Notifications.not_type_id_title_id;


                    if (Convert.IsDBNull(dr["not_msg_ar"]) == false)
                    {//2
                        // Converting an already converted string is a no-op here; the text is
                        // stored unchanged, and an empty string stays empty rather than becoming
                        // null.
                        Notifications.not_msg_ar = Convert.ToString(dr["not_msg_ar"].ToString());
                    }//2
                    else
                    {//120
                        // Only a database NULL yields null for the text columns, so null and ""
                        // keep their different meanings.
                        Notifications.not_msg_ar = null;
                    }//2
                    Notifications.oldData.not_msg_ar = Notifications.not_msg_ar;


                    if (Convert.IsDBNull(dr["not_msg_en"]) == false)
                    {//2
                        Notifications.not_msg_en = Convert.ToString(dr["not_msg_en"].ToString());
                    }//2
                    else
                    {//121
                        Notifications.not_msg_en = null;
                    }//2
                    Notifications.oldData.not_msg_en = Notifications.not_msg_en;


                    if (Convert.IsDBNull(dr["not_url"]) == false)
                    {//2
                        Notifications.not_url = Convert.ToString(dr["not_url"].ToString());
                    }//2
                    else
                    {//122
                        Notifications.not_url = null;
                    }//2
                    Notifications.oldData.not_url = Notifications.not_url;


                    if (Convert.IsDBNull(dr["not_duration_start_date"]) == false)
                    {//2
                        // The date is turned into text and parsed back with the current culture,
                        // so the round trip depends on the culture producing text it can parse
                        // again.
                        Notifications.not_duration_start_date = Convert.ToDateTime(dr["not_duration_start_date"].ToString());
                    }//2
                    else
                    {//123
                        Notifications.not_duration_start_date = null;
                    }//2
                    Notifications.oldData.not_duration_start_date = Notifications.not_duration_start_date;


                    if (Convert.IsDBNull(dr["not_duration_end_date"]) == false)
                    {//2
                        Notifications.not_duration_end_date = Convert.ToDateTime(dr["not_duration_end_date"].ToString());
                    }//2
                    else
                    {//124
                        Notifications.not_duration_end_date = null;
                    }//2
                    Notifications.oldData.not_duration_end_date = Notifications.not_duration_end_date;


                    if (Convert.IsDBNull(dr["not_frequency_status_luv_id"]) == false)
                    {//2
                        Notifications.not_frequency_status_luv_id = Convert.ToInt64(dr["not_frequency_status_luv_id"].ToString());
                    }//2
                    else
                    {//125
                        Notifications.not_frequency_status_luv_id = 0;
                    }//2
                    Notifications.oldData.not_frequency_status_luv_id = Notifications.not_frequency_status_luv_id;


                    if (Convert.IsDBNull(dr["not_frequency_status_title_id"]) == false)
                    {//2
                        Notifications.not_frequency_status_title_id = Convert.ToInt64(dr["not_frequency_status_title_id"].ToString());
                    }//2
                    else
                    {//126
                        Notifications.not_frequency_status_title_id = 0;
                    }//2
                    Notifications.oldData.not_frequency_status_title_id = Notifications.not_frequency_status_title_id;


                    if (Convert.IsDBNull(dr["not_frequency_maximum_limit"]) == false)
                    {//2
                        // Nullable columns keep NULL as null rather than 0, so 0 here always means
                        // a stored 0.
                        Notifications.not_frequency_maximum_limit = Convert.ToInt64(dr["not_frequency_maximum_limit"].ToString());
                    }//2
                    else
                    {//127
                        Notifications.not_frequency_maximum_limit = null;
                    }//2
                    Notifications.oldData.not_frequency_maximum_limit = Notifications.not_frequency_maximum_limit;


                    if (Convert.IsDBNull(dr["not_frequency_range"]) == false)
                    {//2
                        // Convert.ToByte throws OverflowException for text outside 0 to 255, e.g.
                        // "300", which lands in the catch and makes the call return false.
                        Notifications.not_frequency_range = Convert.ToByte(dr["not_frequency_range"].ToString());
                    }//2
                    else
                    {//128
                        Notifications.not_frequency_range = null;
                    }//2
                    Notifications.oldData.not_frequency_range = Notifications.not_frequency_range;


                    if (Convert.IsDBNull(dr["not_image_status_luv_id"]) == false)
                    {//2
                        Notifications.not_image_status_luv_id = Convert.ToInt64(dr["not_image_status_luv_id"].ToString());
                    }//2
                    else
                    {//129
                        Notifications.not_image_status_luv_id = null;
                    }//2
                    Notifications.oldData.not_image_status_luv_id = Notifications.not_image_status_luv_id;


                    if (Convert.IsDBNull(dr["not_image_status_title_id"]) == false)
                    {//2
                        Notifications.not_image_status_title_id = Convert.ToInt64(dr["not_image_status_title_id"].ToString());
                    }//2
                    else
                    {//130
                        Notifications.not_image_status_title_id = null;
                    }//2
                    Notifications.oldData.not_image_status_title_id = Notifications.not_image_status_title_id;


                    if (Convert.IsDBNull(dr["not_image_path"]) == false)
                    {//2
                        Notifications.not_image_path = Convert.ToString(dr["not_image_path"].ToString());
                    }//2
                    else
                    {//131
                        Notifications.not_image_path = null;
                    }//2
                    Notifications.oldData.not_image_path = Notifications.not_image_path;


                    if (Convert.IsDBNull(dr["not_users_group"]) == false)
                    {//2
                        // not_users_group is the one property whose setter always flags, but the
                        // flag is cleared by ResetChangesFlags below like the rest.
                        Notifications.not_users_group = Convert.ToInt64(dr["not_users_group"].ToString());
                    }//2
                    else
                    {//132
                        // NULL becomes 0 because the property is a non-nullable long.
                        Notifications.not_users_group = 0;
                    }//2
                    Notifications.oldData.not_users_group = Notifications.not_users_group;


                    if (Convert.IsDBNull(dr["not_user_group_percentage"]) == false)
                    {//2
                        Notifications.not_user_group_percentage = Convert.ToInt64(dr["not_user_group_percentage"].ToString());
                    }//2
                    else
                    {//133
                        Notifications.not_user_group_percentage = null;
                    }//2
                    Notifications.oldData.not_user_group_percentage = Notifications.not_user_group_percentage;


                    if (Convert.IsDBNull(dr["not_offers_type_id_luv_id"]) == false)
                    {//2
                        Notifications.not_offers_type_id_luv_id = Convert.ToInt64(dr["not_offers_type_id_luv_id"].ToString());
                    }//2
                    else
                    {//134
                        Notifications.not_offers_type_id_luv_id = null;
                    }//2
                    Notifications.oldData.not_offers_type_id_luv_id = Notifications.not_offers_type_id_luv_id;


                    if (Convert.IsDBNull(dr["not_offers_type_id_title_id"]) == false)
                    {//2
                        Notifications.not_offers_type_id_title_id = Convert.ToInt64(dr["not_offers_type_id_title_id"].ToString());
                    }//2
                    else
                    {//135
                        Notifications.not_offers_type_id_title_id = null;
                    }//2
                    Notifications.oldData.not_offers_type_id_title_id = Notifications.not_offers_type_id_title_id;


                    if (Convert.IsDBNull(dr["not_offers_from_market_or_company"]) == false)
                    {//2
                        Notifications.not_offers_from_market_or_company = Convert.ToInt64(dr["not_offers_from_market_or_company"].ToString());
                    }//2
                    else
                    {//136
                        Notifications.not_offers_from_market_or_company = null;
                    }//2
                    Notifications.oldData.not_offers_from_market_or_company = Notifications.not_offers_from_market_or_company;


                    if (Convert.IsDBNull(dr["not_status"]) == false)
                    {//2
                        // not_status is also parsed as a byte, so the same 0 to 255 limit applies.
                        Notifications.not_status = Convert.ToByte(dr["not_status"].ToString());
                    }//2
                    else
                    {//137
                        Notifications.not_status = null;
                    }//2
                    Notifications.oldData.not_status = Notifications.not_status;

                    // Must come after every assignment above: each property setter may have set
                    // its flag, and clearing them last leaves the loaded record with no pending
                    // changes.
                    Notifications.ResetChangesFlags();
                }//91
                else
                {//44
                    // An exhausted reader is not an error: the call returns true with a null
                    // record, so callers must check the out value as well as the result.
                    Notifications = null;
                }//44

                // true means the read itself succeeded, whether or not a row was found.
                return true;

            }//2
            catch (Exception ex)
            {//2
                // Under debugMode the exception text is shown in a MessageBox before any further
                // handling.
                if (debugMode)
                {
                    MessageBox.Show(ex.Message);
                }
                // Under debugExceptionsMode the exception leaves the method instead of being
                // turned into a false result.
                if (debugExceptionsMode)
                {
                    throw ex;
                }

                // A partly filled object is discarded, so a failure never hands back a record with
                // only some columns loaded.
                Notifications = null;
                return false;
            }//2
        }//1
        /// <summary>
        /// Runs a full-table select filtered by the caller's condition and loads the first matching
        /// row; any further matching rows are ignored.
        /// </summary>
        public bool GetRecord(string condition, out ClsNotifications Notifications)
        {//1

            // The table name is bracketed as a SQL Server identifier.
            string SqlCommandStr = "SELECT * FROM [Notifications]";

            {
                // The condition is appended exactly as passed, so it must be a complete predicate,
                // e.g. "not_id=5" gives "SELECT * FROM [Notifications] WHERE not_id=5"; an empty
                // condition leaves a bare WHERE.
                SqlCommandStr = SqlCommandStr + " WHERE " + condition;
            }

            // Created before the try so the out parameter is assigned on every path, including
            // when construction of the query engine fails.
            Notifications = new ClsNotifications();

            try
            {//2
                // A new engine is built from connectionString on each call.
                SqlEngine MyDBEngin = new SqlEngine(connectionString);
                SqlDataReader dr;

                // ReadData reports failure by returning false, which is turned into an exception
                // so it goes through the same debug and false-result handling as any other error.
                if (MyDBEngin.ReadData(SqlCommandStr, out dr) == false)
                {
                    throw new Exception("Error in Get function");
                }

                // Only the first row is read; the mapping below repeats the one in the reader
                // overload column for column, so a column change must be made in all three
                // GetRecord methods.
                if (dr.Read())
                {//91
                    if (Convert.IsDBNull(dr["not_id"]) == false)
                    {//2
                        Notifications.not_id = Convert.ToInt64(dr["not_id"].ToString());
                    }//2
                    else
                    {//117
                        // As in the reader overload, a NULL id loads as 0.
                        Notifications.not_id = 0;
                    }//2
                    Notifications.oldData.not_id = Notifications.not_id;


                    if (Convert.IsDBNull(dr["not_type_id_luv_id"]) == false)
                    {//2
                        Notifications.not_type_id_luv_id = Convert.ToInt64(dr["not_type_id_luv_id"].ToString());
                    }//2
                    else
                    {//118
                        Notifications.not_type_id_luv_id = 0;
                    }//2
                    Notifications.oldData.not_type_id_luv_id = Notifications.not_type_id_luv_id;


                    if (Convert.IsDBNull(dr["not_type_id_title_id"]) == false)
                    {//2
                        Notifications.not_type_id_title_id = Convert.ToInt64(dr["not_type_id_title_id"].ToString());
                    }//2
                    else
                    {//119
                        Notifications.not_type_id_title_id = 0;
                    }//2
                    Notifications.oldData.not_type_id_title_id = Notifications.not_type_id_title_id;


                    if (Convert.IsDBNull(dr["not_msg_ar"]) == false)
                    {//2
                        Notifications.not_msg_ar = Convert.ToString(dr["not_msg_ar"].ToString());
                    }//2
                    else
                    {//120
                        Notifications.not_msg_ar = null;
                    }//2
                    Notifications.oldData.not_msg_ar = Notifications.not_msg_ar;


                    if (Convert.IsDBNull(dr["not_msg_en"]) == false)
                    {//2
                        Notifications.not_msg_en = Convert.ToString(dr["not_msg_en"].ToString());
                    }//2
                    else
                    {//121
                        Notifications.not_msg_en = null;
                    }//2
                    Notifications.oldData.not_msg_en = Notifications.not_msg_en;


                    if (Convert.IsDBNull(dr["not_url"]) == false)
                    {//2
                        Notifications.not_url = Convert.ToString(dr["not_url"].ToString());
                    }//2
                    else
                    {//122
                        Notifications.not_url = null;
                    }//2
                    Notifications.oldData.not_url = Notifications.not_url;


                    if (Convert.IsDBNull(dr["not_duration_start_date"]) == false)
                    {//2
                        // The date is parsed from its text form using the current culture.
                        Notifications.not_duration_start_date = Convert.ToDateTime(dr["not_duration_start_date"].ToString());
                    }//2
                    else
                    {//123
                        Notifications.not_duration_start_date = null;
                    }//2
                    Notifications.oldData.not_duration_start_date = Notifications.not_duration_start_date;


                    if (Convert.IsDBNull(dr["not_duration_end_date"]) == false)
                    {//2
                        Notifications.not_duration_end_date = Convert.ToDateTime(dr["not_duration_end_date"].ToString());
                    }//2
                    else
                    {//124
                        Notifications.not_duration_end_date = null;
                    }//2
                    Notifications.oldData.not_duration_end_date = Notifications.not_duration_end_date;


                    if (Convert.IsDBNull(dr["not_frequency_status_luv_id"]) == false)
                    {//2
                        Notifications.not_frequency_status_luv_id = Convert.ToInt64(dr["not_frequency_status_luv_id"].ToString());
                    }//2
                    else
                    {//125
                        Notifications.not_frequency_status_luv_id = 0;
                    }//2
                    Notifications.oldData.not_frequency_status_luv_id = Notifications.not_frequency_status_luv_id;


                    if (Convert.IsDBNull(dr["not_frequency_status_title_id"]) == false)
                    {//2
                        Notifications.not_frequency_status_title_id = Convert.ToInt64(dr["not_frequency_status_title_id"].ToString());
                    }//2
                    else
                    {//126
                        Notifications.not_frequency_status_title_id = 0;
                    }//2
                    Notifications.oldData.not_frequency_status_title_id = Notifications.not_frequency_status_title_id;


                    if (Convert.IsDBNull(dr["not_frequency_maximum_limit"]) == false)
                    {//2
                        Notifications.not_frequency_maximum_limit = Convert.ToInt64(dr["not_frequency_maximum_limit"].ToString());
                    }//2
                    else
                    {//127
                        Notifications.not_frequency_maximum_limit = null;
                    }//2
                    Notifications.oldData.not_frequency_maximum_limit = Notifications.not_frequency_maximum_limit;


                    if (Convert.IsDBNull(dr["not_frequency_range"]) == false)
                    {//2
                        // A frequency range outside 0 to 255 throws here and the method returns
                        // false.
                        Notifications.not_frequency_range = Convert.ToByte(dr["not_frequency_range"].ToString());
                    }//2
                    else
                    {//128
                        Notifications.not_frequency_range = null;
                    }//2
                    Notifications.oldData.not_frequency_range = Notifications.not_frequency_range;


                    if (Convert.IsDBNull(dr["not_image_status_luv_id"]) == false)
                    {//2
                        Notifications.not_image_status_luv_id = Convert.ToInt64(dr["not_image_status_luv_id"].ToString());
                    }//2
                    else
                    {//129
                        Notifications.not_image_status_luv_id = null;
                    }//2
                    Notifications.oldData.not_image_status_luv_id = Notifications.not_image_status_luv_id;


                    if (Convert.IsDBNull(dr["not_image_status_title_id"]) == false)
                    {//2
                        Notifications.not_image_status_title_id = Convert.ToInt64(dr["not_image_status_title_id"].ToString());
                    }//2
                    else
                    {//130
                        Notifications.not_image_status_title_id = null;
                    }//2
                    Notifications.oldData.not_image_status_title_id = Notifications.not_image_status_title_id;


                    if (Convert.IsDBNull(dr["not_image_path"]) == false)
                    {//2
                        Notifications.not_image_path = Convert.ToString(dr["not_image_path"].ToString());
                    }//2
                    else
                    {//131
                        Notifications.not_image_path = null;
                    }//2
                    Notifications.oldData.not_image_path = Notifications.not_image_path;


                    if (Convert.IsDBNull(dr["not_users_group"]) == false)
                    {//2
                        Notifications.not_users_group = Convert.ToInt64(dr["not_users_group"].ToString());
                    }//2
                    else
                    {//132
                        Notifications.not_users_group = 0;
                    }//2
                    Notifications.oldData.not_users_group = Notifications.not_users_group;


                    if (Convert.IsDBNull(dr["not_user_group_percentage"]) == false)
                    {//2
                        Notifications.not_user_group_percentage = Convert.ToInt64(dr["not_user_group_percentage"].ToString());
                    }//2
                    else
                    {//133
                        Notifications.not_user_group_percentage = null;
                    }//2
                    Notifications.oldData.not_user_group_percentage = Notifications.not_user_group_percentage;


                    if (Convert.IsDBNull(dr["not_offers_type_id_luv_id"]) == false)
                    {//2
                        Notifications.not_offers_type_id_luv_id = Convert.ToInt64(dr["not_offers_type_id_luv_id"].ToString());
                    }//2
                    else
                    {//134
                        Notifications.not_offers_type_id_luv_id = null;
                    }//2
                    Notifications.oldData.not_offers_type_id_luv_id = Notifications.not_offers_type_id_luv_id;


                    if (Convert.IsDBNull(dr["not_offers_type_id_title_id"]) == false)
                    {//2
                        Notifications.not_offers_type_id_title_id = Convert.ToInt64(dr["not_offers_type_id_title_id"].ToString());
                    }//2
                    else
                    {//135
                        Notifications.not_offers_type_id_title_id = null;
                    }//2
                    Notifications.oldData.not_offers_type_id_title_id = Notifications.not_offers_type_id_title_id;


                    if (Convert.IsDBNull(dr["not_offers_from_market_or_company"]) == false)
                    {//2
                        Notifications.not_offers_from_market_or_company = Convert.ToInt64(dr["not_offers_from_market_or_company"].ToString());
                    }//2
                    else
                    {//136
                        Notifications.not_offers_from_market_or_company = null;
                    }//2
                    Notifications.oldData.not_offers_from_market_or_company = Notifications.not_offers_from_market_or_company;


                    if (Convert.IsDBNull(dr["not_status"]) == false)
                    {//2
                        Notifications.not_status = Convert.ToByte(dr["not_status"].ToString());
                    }//2
                    else
                    {//137
                        Notifications.not_status = null;
                    }//2
                    Notifications.oldData.not_status = Notifications.not_status;

                    // Cleared last so the setter-raised flags from the assignments above do not
                    // survive the load.
                    Notifications.ResetChangesFlags();
                }//91
                else
                {//44
                    // No matching row gives a null record with a true result, the same contract as
                    // the reader overload.
                    Notifications = null;
                }//44

                // This overload opened the reader through the engine, so it closes it before
                // returning on the success path.
                dr.Close();


                // true covers both a found row and no matching row; only the out value tells them
                // apart.
                return true;

            }//2
            catch (Exception ex)
            {//2
                // Same error handling as the reader overload: optional MessageBox, optional
                // rethrow, otherwise null and false.
                if (debugMode)
                {
                    MessageBox.Show(ex.Message);
                }
                if (debugExceptionsMode)
                {
                    throw ex;
                }

                // The out value is reset to null so a partly filled object is never returned.
                Notifications = null;
                return false;
            }//2
        }//1
        /// <summary>
        /// Reloads this object in place from the row whose not_id equals df_not_id, overwriting
        /// every loaded field and leaving no change flags set; unlike the other overloads a missing
        /// row counts as failure.
        /// </summary>
        public bool GetRecord()
        {//1
            try
            {//2
                // The clause is built as a list of ANDed key terms and the trailing separator
                // trimmed afterwards.
                string condition = " WHERE ";

                // The id is written inside quotes, e.g. df_not_id 5 gives " WHERE not_id='5' AND
                // ".
                condition = condition + "not_id='" + df_not_id.ToString() + "' AND ";

                // Removes the last five characters, the trailing " AND ", so the example becomes "
                // WHERE not_id='5'".
                condition = condition.Substring(0, condition.Length - 5);

                // The WHERE text already starts with a space, so it is joined directly to the
                // table name.
                string SqlCommandStr = "SELECT * FROM [Notifications]" + condition;

                try
                {//3
                    // The inner try handles query and mapping failures; the outer one only sees
                    // what the inner catch rethrows or what happens while building the query.
                    SqlEngine MyDBEngin = new SqlEngine(connectionString);
                    SqlDataReader dr;

                    // A false from ReadData becomes an exception so it follows the inner catch
                    // path.
                    if (MyDBEngin.ReadData(SqlCommandStr, out dr) == false)
                    {
                        throw new Exception("Error in Get function");
                    }

                    // Fields are assigned on this object itself, so a failure part-way leaves the
                    // earlier columns already replaced and their flags possibly set.
                    if (dr.Read())
                    {//91
                        if (Convert.IsDBNull(dr["not_id"]) == false)
                        {
                            // Assigning not_id here replaces the key just used for the lookup with
                            // the value read from the row.
                            not_id = Convert.ToInt64(dr["not_id"].ToString());
                        }
                        else
                        {
                            not_id = 0;
                        }
                        // oldData is brought in line with each loaded value so later setter
                        // comparisons start from the database state.
                        oldData.not_id = not_id;


                        if (Convert.IsDBNull(dr["not_type_id_luv_id"]) == false)
                        {
                            not_type_id_luv_id = Convert.ToInt64(dr["not_type_id_luv_id"].ToString());
                        }
                        else
                        {
                            not_type_id_luv_id = 0;
                        }
                        oldData.not_type_id_luv_id = not_type_id_luv_id;


                        if (Convert.IsDBNull(dr["not_type_id_title_id"]) == false)
                        {
                            not_type_id_title_id = Convert.ToInt64(dr["not_type_id_title_id"].ToString());
                        }
                        else
                        {
                            not_type_id_title_id = 0;
                        }
                        oldData.not_type_id_title_id = not_type_id_title_id;


                        if (Convert.IsDBNull(dr["not_msg_ar"]) == false)
                        {
                            not_msg_ar = Convert.ToString(dr["not_msg_ar"].ToString());
                        }
                        else
                        {
                            not_msg_ar = null;
                        }
                        oldData.not_msg_ar = not_msg_ar;


                        if (Convert.IsDBNull(dr["not_msg_en"]) == false)
                        {
                            not_msg_en = Convert.ToString(dr["not_msg_en"].ToString());
                        }
                        else
                        {
                            not_msg_en = null;
                        }
                        oldData.not_msg_en = not_msg_en;


                        if (Convert.IsDBNull(dr["not_url"]) == false)
                        {
                            not_url = Convert.ToString(dr["not_url"].ToString());
                        }
                        else
                        {
                            not_url = null;
                        }
                        oldData.not_url = not_url;


                        if (Convert.IsDBNull(dr["not_duration_start_date"]) == false)
                        {
                            not_duration_start_date = Convert.ToDateTime(dr["not_duration_start_date"].ToString());
                        }
                        else
                        {
                            not_duration_start_date = null;
                        }
                        oldData.not_duration_start_date = not_duration_start_date;


                        if (Convert.IsDBNull(dr["not_duration_end_date"]) == false)
                        {
                            not_duration_end_date = Convert.ToDateTime(dr["not_duration_end_date"].ToString());
                        }
                        else
                        {
                            not_duration_end_date = null;
                        }
                        oldData.not_duration_end_date = not_duration_end_date;


                        if (Convert.IsDBNull(dr["not_frequency_status_luv_id"]) == false)
                        {
                            not_frequency_status_luv_id = Convert.ToInt64(dr["not_frequency_status_luv_id"].ToString());
                        }
                        else
                        {
                            not_frequency_status_luv_id = 0;
                        }
                        oldData.not_frequency_status_luv_id = not_frequency_status_luv_id;


                        if (Convert.IsDBNull(dr["not_frequency_status_title_id"]) == false)
                        {
                            not_frequency_status_title_id = Convert.ToInt64(dr["not_frequency_status_title_id"].ToString());
                        }
                        else
                        {
                            not_frequency_status_title_id = 0;
                        }
                        oldData.not_frequency_status_title_id = not_frequency_status_title_id;


                        if (Convert.IsDBNull(dr["not_frequency_maximum_limit"]) == false)
                        {
                            not_frequency_maximum_limit = Convert.ToInt64(dr["not_frequency_maximum_limit"].ToString());
                        }
                        else
                        {
                            not_frequency_maximum_limit = null;
                        }
                        oldData.not_frequency_maximum_limit = not_frequency_maximum_limit;


                        if (Convert.IsDBNull(dr["not_frequency_range"]) == false)
                        {
                            not_frequency_range = Convert.ToByte(dr["not_frequency_range"].ToString());
                        }
                        else
                        {
                            not_frequency_range = null;
                        }
                        oldData.not_frequency_range = not_frequency_range;


                        if (Convert.IsDBNull(dr["not_image_status_luv_id"]) == false)
                        {
                            not_image_status_luv_id = Convert.ToInt64(dr["not_image_status_luv_id"].ToString());
                        }
                        else
                        {
                            not_image_status_luv_id = null;
                        }
                        oldData.not_image_status_luv_id = not_image_status_luv_id;


                        if (Convert.IsDBNull(dr["not_image_status_title_id"]) == false)
                        {
                            not_image_status_title_id = Convert.ToInt64(dr["not_image_status_title_id"].ToString());
                        }
                        else
                        {
                            not_image_status_title_id = null;
                        }
                        oldData.not_image_status_title_id = not_image_status_title_id;


                        if (Convert.IsDBNull(dr["not_image_path"]) == false)
                        {
                            not_image_path = Convert.ToString(dr["not_image_path"].ToString());
                        }
                        else
                        {
                            not_image_path = null;
                        }
                        oldData.not_image_path = not_image_path;


                        if (Convert.IsDBNull(dr["not_users_group"]) == false)
                        {
                            not_users_group = Convert.ToInt64(dr["not_users_group"].ToString());
                        }
                        else
                        {
                            not_users_group = 0;
                        }
                        oldData.not_users_group = not_users_group;


                        if (Convert.IsDBNull(dr["not_user_group_percentage"]) == false)
                        {
                            not_user_group_percentage = Convert.ToInt64(dr["not_user_group_percentage"].ToString());
                        }
                        else
                        {
                            not_user_group_percentage = null;
                        }
                        oldData.not_user_group_percentage = not_user_group_percentage;


                        if (Convert.IsDBNull(dr["not_offers_type_id_luv_id"]) == false)
                        {
                            not_offers_type_id_luv_id = Convert.ToInt64(dr["not_offers_type_id_luv_id"].ToString());
                        }
                        else
                        {
                            not_offers_type_id_luv_id = null;
                        }
                        oldData.not_offers_type_id_luv_id = not_offers_type_id_luv_id;


                        if (Convert.IsDBNull(dr["not_offers_type_id_title_id"]) == false)
                        {
                            not_offers_type_id_title_id = Convert.ToInt64(dr["not_offers_type_id_title_id"].ToString());
                        }
                        else
                        {
                            not_offers_type_id_title_id = null;
                        }
                        oldData.not_offers_type_id_title_id = not_offers_type_id_title_id;


                        if (Convert.IsDBNull(dr["not_offers_from_market_or_company"]) == false)
                        {
                            not_offers_from_market_or_company = Convert.ToInt64(dr["not_offers_from_market_or_company"].ToString());
                        }
                        else
                        {
                            not_offers_from_market_or_company = null;
                        }
                        oldData.not_offers_from_market_or_company = not_offers_from_market_or_company;


                        if (Convert.IsDBNull(dr["not_status"]) == false)
                        {
                            not_status = Convert.ToByte(dr["not_status"].ToString());
                        }
                        else
                        {
                            not_status = null;
                        }
                        oldData.not_status = not_status;

                        // Clears every flag raised by the assignments above; until this line runs
                        // the object shows the load itself as changes.
                        ResetChangesFlags();
                    }//91
                    else
                    {//44
                        // The reader is closed before throwing because the catch below does not
                        // close it.
                        dr.Close();
                        // A missing row is turned into an exception, so this overload returns
                        // false rather than true when no record matches.
                        throw new Exception("Record not found");
                    }//44

                    // Closes the reader after a successful load, matching the close on the
                    // not-found path.
                    dr.Close();

                    // true here always means the object now holds a row read from the table.
                    return true;
                }//3
                catch (Exception ex)
                {//3
                    // The inner catch shows the message under debugMode for query, conversion and
                    // not-found errors alike.
                    if (debugMode)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    if (debugExceptionsMode)
                    {
                        // This rethrow happens inside the outer try, so the outer catch receives
                        // it and, with both debug modes on, shows the message a second time and
                        // rethrows again.
                        throw ex;
                    }
                }//3

                // Reached when the inner catch swallowed the exception, i.e. debugExceptionsMode
                // is off.
                return false;
            }//2
            catch (Exception ex)
            {//2
                // Handles exceptions escaping the inner block, including its own rethrow, with the
                // same debug rules.
                if (debugMode)
                {
                    MessageBox.Show(ex.Message);
                }
                if (debugExceptionsMode)
                {
                    // Under debugExceptionsMode the exception finally leaves the method here.
                    throw ex;
                }

                // The object keeps whatever fields were assigned before the failure; unlike the
                // out overloads there is no record to discard.
                return false;
            }//2
        }//1
    }//scope
    #endregion Class Notifications
}//scope
