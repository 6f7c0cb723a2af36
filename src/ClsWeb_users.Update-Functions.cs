/*
 * Loads rows of the web_users table into ClsWeb_users objects and turns the changed fields of one
 * object into a queued UPDATE statement. GetRecord and GetRecords run a SELECT with a
 * caller-supplied WHERE condition. They copy each column into the object and into its oldData
 * snapshot, then call ResetChangesFlags. UpdateSqlCommands reads the per-field *_changed flags,
 * adds one UPDATE statement and a parameter list to the caller's lists, and refreshes oldData from
 * the current values. When both replication switches are on, it also passes the command to
 * ClsFenmevik.ReplicateSqlCommands. All three methods handle errors the same way, through the
 * ClsFenmevik debugMode and debugExceptionsMode switches.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections;
using System.Net.Mail;
using System.Security.Cryptography;
using System.IO;
using GenericDBEngine;
using System.Management;

#pragma warning disable S1104 // Fields should not have public accessibility
    public static partial class ClsFenmevik
    {
        public partial class ClsWeb_users
        {
            #region ColumnNames Class Implementation
            /// <summary>
            /// Column name strings for the web_users table. Each property returns text identical to
            /// its own name, the same text the SQL in this class writes inline.
            /// </summary>
            public static class Column_Names
            {
                /// <summary>
                /// Returns the key column name; the UPDATE's WHERE clause and both readers use this
                /// same text inline.
                /// </summary>
                public static string w_user_id
                {
                    get { return "w_user_id"; }
                }
                public static string w_user_guest_id
                {
                    get { return "w_user_guest_id"; }
                }
                public static string w_user_full_name
                {
                    get { return "w_user_full_name"; }
                }
                public static string w_user_name
                {
                    get { return "w_user_name"; }
                }
                public static string w_user_email
                {
                    get { return "w_user_email"; }
                }
                public static string w_user_mobile
                {
                    get { return "w_user_mobile"; }
                }
                public static string w_user_img_url
                {
                    get { return "w_user_img_url"; }
                }
                public static string w_user_password
                {
                    get { return "w_user_password"; }
                }
                public static string w_user_is_verified
                {
                    get { return "w_user_is_verified"; }
                }
                public static string w_user_is_reset_mode
                {
                    get { return "w_user_is_reset_mode"; }
                }
                public static string w_user_address
                {
                    get { return "w_user_address"; }
                }
                public static string w_user_lang
                {
                    get { return "w_user_lang"; }
                }
                public static string w_user_lat
                {
                    get { return "w_user_lat"; }
                }
                public static string w_user_agegroupid
                {
                    get { return "w_user_agegroupid"; }
                }
                public static string w_user_placeid
                {
                    get { return "w_user_placeid"; }
                }
                public static string w_user_status
                {
                    get { return "w_user_status"; }
                }
                public static string w_user_social_Id
                {
                    get { return "w_user_social_Id"; }
                }
                public static string w_user_registration_type_luv_id
                {
                    get { return "w_user_registration_type_luv_id"; }
                }
                public static string w_user_registration_type_title_id
                {
                    get { return "w_user_registration_type_title_id"; }
                }
                public static string w_user_genderid
                {
                    get { return "w_user_genderid"; }
                }
                public static string w_user_LastActiveDate
                {
                    get { return "w_user_LastActiveDate"; }
                }
            }
            #endregion
            #region Replication
            /// <summary>
            /// Per-table replication switch. UpdateSqlCommands replicates only when both this and
            /// ClsFenmevik.replicationActive are true. Being public static, it applies to every
            /// ClsWeb_users instance at once.
            /// </summary>
            public static bool replicationActive = true;
            #endregion
            #region Old Data Class Implementation
            /// <summary>
            /// Snapshot of a row's values. GetRecord and GetRecords fill it right after loading
            /// each column, and UpdateSqlCommands overwrites it after queueing an UPDATE. Nullable
            /// members match the columns that the readers and the UPDATE builder treat as nullable.
            /// </summary>
            [Serializable]
            private class OldData
            {
                /// <summary>
                /// Key value; UpdateSqlCommands copies w_user_id here along with the other fields.
                /// </summary>
                public long w_user_id = 0;
                public string w_user_guest_id;
                public string w_user_full_name;
                public string w_user_name;
                public string w_user_email;
                public string w_user_mobile;
                public string w_user_img_url;
                public string w_user_password;
                /// <summary>
                /// A null here matches a DBNull column. The readers store null for DBNull, and
                /// UpdateSqlCommands writes =null when the value is empty.
                /// </summary>
                public byte? w_user_is_verified = null;
                public byte? w_user_is_reset_mode = null;
                public string w_user_address;
                public string w_user_lang;
                public string w_user_lat;
                public long? w_user_agegroupid = null;
                public long? w_user_placeid = null;
                public byte? w_user_status = null;
                public string w_user_social_Id;
                /// <summary>
                /// Non-nullable. A DBNull in this column is loaded as 0, and UpdateSqlCommands has
                /// no null branch for it.
                /// </summary>
                public long w_user_registration_type_luv_id = 0;
                /// <summary>
                /// Same handling as the field above: DBNull is read as 0, and an UPDATE always
                /// writes the number.
                /// </summary>
                public long w_user_registration_type_title_id = 0;
                public long? w_user_genderid = null;
                /// <summary>
                /// new DateTime() is DateTime.MinValue. GetRecord and GetRecords store it when the
                /// column is DBNull.
                /// </summary>
                public DateTime w_user_LastActiveDate = new DateTime();
            }
            #endregion

            #region UpdateSqlCommands
            /// <summary>
            /// Adds at most one UPDATE statement for this row to transactions, with a matching
            /// entry in parameters, and returns true. It returns true without adding anything when
            /// no field is flagged as changed. The SET list is built from the df_ members and the
            /// WHERE key from df_w_user_id. On an exception it returns false, or rethrows in
            /// debugExceptionsMode.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // Base text; the SET pieces and the WHERE clause are appended to it below.
                string cmdText = "UPDATE [web_users] SET ";
                // Nothing is added to this list in this method. It is still added to parameters
                // beside the command, and because it stays empty, the Count == 0 branch of the
                // replication step is the one taken.
                ArrayList parameterArrayList = new ArrayList();
                string str = "";
                try
                {
                    #region Update Command
                    // Collects the comma-ended "column=value," pieces for every changed field.
                    str = "";
                    // Each changed field adds one piece; unchanged fields are left out, so the
                    // UPDATE names only those columns. A string becomes an N'...' literal with
                    // each single quote doubled, so ab'c becomes N'ab''c'. A null string writes
                    // =null.
                    if (w_user_guest_id_changed)
                    {
                        if (df_w_user_guest_id == null)
                            str += "w_user_guest_id" + "=null" + ",";
                        else str += "w_user_guest_id" + "=N'" + df_w_user_guest_id.Replace("'", "''") + "'" + ",";
                    }
                    if (w_user_full_name_changed)
                    {
                        if (df_w_user_full_name == null)
                            str += "w_user_full_name" + "=null" + ",";
                        else str += "w_user_full_name" + "=N'" + df_w_user_full_name.Replace("'", "''") + "'" + ",";
                    }
                    if (w_user_name_changed)
                    {
                        if (df_w_user_name == null)
                            str += "w_user_name" + "=null" + ",";
                        else str += "w_user_name" + "=N'" + df_w_user_name.Replace("'", "''") + "'" + ",";
                    }
                    if (w_user_email_changed)
                    {
                        if (df_w_user_email == null)
                            str += "w_user_email" + "=null" + ",";
                        else str += "w_user_email" + "=N'" + df_w_user_email.Replace("'", "''") + "'" + ",";
                    }
                    if (w_user_mobile_changed)
                    {
                        if (df_w_user_mobile == null)
                            str += "w_user_mobile" + "=null" + ",";
                        else str += "w_user_mobile" + "=N'" + df_w_user_mobile.Replace("'", "''") + "'" + ",";
                    }
                    if (w_user_img_url_changed)
                    {
                        if (df_w_user_img_url == null)
                            str += "w_user_img_url" + "=null" + ",";
                        else str += "w_user_img_url" + "=N'" + df_w_user_img_url.Replace("'", "''") + "'" + ",";
                    }
                    // Written the same way as the other strings: the text in df_w_user_password is
                    // placed in the N'...' literal as it is, with only single quotes doubled.
                    if (w_user_password_changed)
                    {
                        if (df_w_user_password == null)
                            str += "w_user_password" + "=null" + ",";
                        else str += "w_user_password" + "=N'" + df_w_user_password.Replace("'", "''") + "'" + ",";
                    }
                    // A nullable numeric field writes =null when it has no value. Otherwise the
                    // number's text is placed inside quotes, so a value of 1 gives
                    // w_user_is_verified=N'1'.
                    if (w_user_is_verified_changed)
                    {
                        if (!df_w_user_is_verified.HasValue)
                            str += "w_user_is_verified" + "=null" + ",";
                        else str += "w_user_is_verified" + "=N'" + df_w_user_is_verified.ToString() + "'" + ",";

                    }
                    if (w_user_is_reset_mode_changed)
                    {
                        if (!df_w_user_is_reset_mode.HasValue)
                            str += "w_user_is_reset_mode" + "=null" + ",";
                        else str += "w_user_is_reset_mode" + "=N'" + df_w_user_is_reset_mode.ToString() + "'" + ",";

                    }
                    if (w_user_address_changed)
                    {
                        if (df_w_user_address == null)
                            str += "w_user_address" + "=null" + ",";
                        else str += "w_user_address" + "=N'" + df_w_user_address.Replace("'", "''") + "'" + ",";
                    }
                    if (w_user_lang_changed)
                    {
                        if (df_w_user_lang == null)
                            str += "w_user_lang" + "=null" + ",";
                        else str += "w_user_lang" + "=N'" + df_w_user_lang.Replace("'", "''") + "'" + ",";
                    }
                    if (w_user_lat_changed)
                    {
                        if (df_w_user_lat == null)
                            str += "w_user_lat" + "=null" + ",";
                        else str += "w_user_lat" + "=N'" + df_w_user_lat.Replace("'", "''") + "'" + ",";
                    }
                    // Same nullable pattern for a long: 42 gives w_user_agegroupid=N'42', and no
                    // value gives w_user_agegroupid=null.
                    if (w_user_agegroupid_changed)
                    {
                        if (!df_w_user_agegroupid.HasValue)
                            str += "w_user_agegroupid" + "=null" + ",";
                        else str += "w_user_agegroupid" + "=N'" + df_w_user_agegroupid.ToString() + "'" + ",";

                    }
                    if (w_user_placeid_changed)
                    {
                        if (!df_w_user_placeid.HasValue)
                            str += "w_user_placeid" + "=null" + ",";
                        else str += "w_user_placeid" + "=N'" + df_w_user_placeid.ToString() + "'" + ",";

                    }
                    if (w_user_status_changed)
                    {
                        if (!df_w_user_status.HasValue)
                            str += "w_user_status" + "=null" + ",";
                        else str += "w_user_status" + "=N'" + df_w_user_status.ToString() + "'" + ",";

                    }
                    if (w_user_social_Id_changed)
                    {
                        if (df_w_user_social_Id == null)
                            str += "w_user_social_Id" + "=null" + ",";
                        else str += "w_user_social_Id" + "=N'" + df_w_user_social_Id.Replace("'", "''") + "'" + ",";
                    }
                    // This column and the next are non-nullable longs, so there is no null branch:
                    // the value is always written, 0 included. For example, 7 gives
                    // w_user_registration_type_luv_id=N'7'.
                    if (w_user_registration_type_luv_id_changed)
                    {
                        str += "w_user_registration_type_luv_id" + "=N'" + df_w_user_registration_type_luv_id.ToString() + "'" + ",";

                    }
                    if (w_user_registration_type_title_id_changed)
                    {
                        str += "w_user_registration_type_title_id" + "=N'" + df_w_user_registration_type_title_id.ToString() + "'" + ",";

                    }
                    if (w_user_genderid_changed)
                    {
                        if (!df_w_user_genderid.HasValue)
                            str += "w_user_genderid" + "=null" + ",";
                        else str += "w_user_genderid" + "=N'" + df_w_user_genderid.ToString() + "'" + ",";

                    }
                    // Non-nullable date: an unset value is written as DateTime.MinValue, because
                    // there is no null branch.
                    if (w_user_LastActiveDate_changed)
                    {
                        // Formatted with the invariant culture in a fixed pattern with a 'T'
                        // separator and milliseconds, so the text does not depend on the machine's
                        // regional settings.
                        str += "w_user_LastActiveDate" + "=N'" + df_w_user_LastActiveDate.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "'" + ",";

                    }
                    // Nothing changed, so the method returns early: no statement is queued,
                    // oldData is not refreshed, flags are not reset and nothing is replicated.
                    if (str == "")
                        return true;
                    // At this point str holds at least one piece, so the SET list is never empty.
                    cmdText += str;
                    // Every piece ends with a comma, so the last one is trimmed. With only name
                    // and email changed, cmdText now reads UPDATE [web_users] SET
                    // w_user_name=N'a',w_user_email=N'b'.
                    if (cmdText[cmdText.Length - 1] == ',')
                        cmdText = cmdText.Substring(0, cmdText.Length - 1);
                    // The key clause is built by appending " AND " after each key column and then
                    // cutting the last five characters, which removes that trailing " AND ". With
                    // the single key w_user_id = 5, it yields  WHERE w_user_id='5'.
                    string whereClause = " WHERE ";
                    whereClause += "w_user_id" + "='" + df_w_user_id.ToString() + "' AND ";
                    whereClause = whereClause.Substring(0, whereClause.Length - 5);
                    cmdText += whereClause;
                    // The statement and its parameter list are added as a pair, so transactions
                    // and parameters each grow by one entry here.
                    transactions.Add(cmdText);
                    parameters.Add(parameterArrayList);
                    // oldData is refreshed from the w_user_ members while the command is only
                    // queued. This method executes nothing, so the snapshot does not depend on the
                    // statement later running.
                    oldData.w_user_id = w_user_id;
                    oldData.w_user_guest_id = w_user_guest_id;
                    oldData.w_user_full_name = w_user_full_name;
                    oldData.w_user_name = w_user_name;
                    oldData.w_user_email = w_user_email;
                    oldData.w_user_mobile = w_user_mobile;
                    oldData.w_user_img_url = w_user_img_url;
                    oldData.w_user_password = w_user_password;
                    oldData.w_user_is_verified = w_user_is_verified;
                    oldData.w_user_is_reset_mode = w_user_is_reset_mode;
                    oldData.w_user_address = w_user_address;
                    oldData.w_user_lang = w_user_lang;
                    oldData.w_user_lat = w_user_lat;
                    oldData.w_user_agegroupid = w_user_agegroupid;
                    oldData.w_user_placeid = w_user_placeid;
                    oldData.w_user_status = w_user_status;
                    oldData.w_user_social_Id = w_user_social_Id;
                    oldData.w_user_registration_type_luv_id = w_user_registration_type_luv_id;
                    oldData.w_user_registration_type_title_id = w_user_registration_type_title_id;
                    oldData.w_user_genderid = w_user_genderid;
                    oldData.w_user_LastActiveDate = w_user_LastActiveDate;
                    // Reached only when a statement was queued, after the snapshot is taken; the
                    // early return above skips both.
                    ResetChangesFlags();
                    #endregion
                    #region Replication update command
                    // Replication needs both the global ClsFenmevik switch and this class's own
                    // switch. The same command text is passed on, together with the caller's lists
                    // by ref, after the original statement has been added to them.
                    if (ClsFenmevik.replicationActive)
                        if (ClsWeb_users.replicationActive)
                            if (parameterArrayList.Count == 0)
                                ClsFenmevik.ReplicateSqlCommands(cmdText, ref transactions, ref parameters);
                            else ClsFenmevik.ReplicateSqlCommands(cmdText, parameterArrayList, ref transactions, ref parameters);
                    #endregion
                    // True here means the statement was queued, not that it ran.
                    return true;
                }
                catch (Exception ex)
                {
                    // Error handling is shared with the readers below: debugMode shows the message
                    // in a MessageBox, debugExceptionsMode rethrows, and otherwise the method
                    // returns false.
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw ex;
                    // Entries already added to transactions and parameters before the exception
                    // stay in those lists.
                    return false;
                }
            }
            #endregion


            #region Functions
            public static partial class Functions
            {
                /// <summary>
                /// Loads the first row matching condition, which is placed after WHERE as SQL text.
                /// For example, the condition w_user_id = 5 gives SELECT * FROM [web_users] WHERE
                /// w_user_id = 5. Returns true with web_users set to null when no row matches, and
                /// false with web_users null on an error. Any further matching rows are ignored.
                /// </summary>
                public static bool GetRecord(string condition, out ClsWeb_users web_users)
                {
                    // Created up front because an out parameter must be assigned on every path. It
                    // is replaced by null when there is no row or when an error occurs.
                    web_users = new ClsWeb_users();
                    string cmdText = "SELECT * FROM [web_users]";
                    cmdText += " WHERE " + condition;
                    try
                    {
                        // Creates its own SqlEngine from ClsFenmevik.connectionString, rather than
                        // using the shared ClsFenmevik.sqlEngine that GetRecords uses.
                        GenericDBEngine.SqlEngine mySql = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);
                        // A false result from ReadData is turned into an exception, so it takes
                        // the same catch path as a thrown error.
                        if (!mySql.ReadData(cmdText, out SqlDataReader sqlReader))
                            throw new Exception("Error in Get function");
                        // A single Read, so at most the first row is loaded.
                        if (sqlReader.Read())
                        {
                            // Each column follows one rule. DBNull gives null for strings and
                            // nullable numbers, 0 for the non-nullable longs, and
                            // DateTime.MinValue for the date. Any other value is converted from
                            // its ToString text.
                            if (!Convert.IsDBNull(sqlReader["w_user_id"]))
                                web_users.w_user_id = Convert.ToInt64(sqlReader["w_user_id"].ToString());
                            else web_users.w_user_id = 0;
                            // Each loaded value is copied into oldData straight away, so the
                            // snapshot matches the row as read.
                            web_users.oldData.w_user_id = web_users.w_user_id;
                            if (!Convert.IsDBNull(sqlReader["w_user_guest_id"]))
                                web_users.w_user_guest_id = Convert.ToString(sqlReader["w_user_guest_id"].ToString());
                            else web_users.w_user_guest_id = null;
                            web_users.oldData.w_user_guest_id = web_users.w_user_guest_id;
                            if (!Convert.IsDBNull(sqlReader["w_user_full_name"]))
                                web_users.w_user_full_name = Convert.ToString(sqlReader["w_user_full_name"].ToString());
                            else web_users.w_user_full_name = null;
                            web_users.oldData.w_user_full_name = web_users.w_user_full_name;
                            if (!Convert.IsDBNull(sqlReader["w_user_name"]))
                                web_users.w_user_name = Convert.ToString(sqlReader["w_user_name"].ToString());
                            else web_users.w_user_name = null;
                            web_users.oldData.w_user_name = web_users.w_user_name;
                            if (!Convert.IsDBNull(sqlReader["w_user_email"]))
                                web_users.w_user_email = Convert.ToString(sqlReader["w_user_email"].ToString());
                            else web_users.w_user_email = null;
                            web_users.oldData.w_user_email = web_users.w_user_email;
                            if (!Convert.IsDBNull(sqlReader["w_user_mobile"]))
                                web_users.w_user_mobile = Convert.ToString(sqlReader["w_user_mobile"].ToString());
                            else web_users.w_user_mobile = null;
                            web_users.oldData.w_user_mobile = web_users.w_user_mobile;
                            if (!Convert.IsDBNull(sqlReader["w_user_img_url"]))
                                web_users.w_user_img_url = Convert.ToString(sqlReader["w_user_img_url"].ToString());
                            else web_users.w_user_img_url = null;
                            web_users.oldData.w_user_img_url = web_users.w_user_img_url;
                            if (!Convert.IsDBNull(sqlReader["w_user_password"]))
                                web_users.w_user_password = Convert.ToString(sqlReader["w_user_password"].ToString());
                            else web_users.w_user_password = null;
                            web_users.oldData.w_user_password = web_users.w_user_password;
                            // Convert.ToByte parses the column's text. A value outside 0 to 255 or
                            // a non-integral value throws, which sends the whole read to the catch
                            // block.
                            if (!Convert.IsDBNull(sqlReader["w_user_is_verified"]))
                                web_users.w_user_is_verified = Convert.ToByte(sqlReader["w_user_is_verified"].ToString());
                            else web_users.w_user_is_verified = null;
                            web_users.oldData.w_user_is_verified = web_users.w_user_is_verified;
                            if (!Convert.IsDBNull(sqlReader["w_user_is_reset_mode"]))
                                web_users.w_user_is_reset_mode = Convert.ToByte(sqlReader["w_user_is_reset_mode"].ToString());
                            else web_users.w_user_is_reset_mode = null;
                            web_users.oldData.w_user_is_reset_mode = web_users.w_user_is_reset_mode;
                            if (!Convert.IsDBNull(sqlReader["w_user_address"]))
                                web_users.w_user_address = Convert.ToString(sqlReader["w_user_address"].ToString());
                            else web_users.w_user_address = null;
                            web_users.oldData.w_user_address = web_users.w_user_address;
                            if (!Convert.IsDBNull(sqlReader["w_user_lang"]))
                                web_users.w_user_lang = Convert.ToString(sqlReader["w_user_lang"].ToString());
                            else web_users.w_user_lang = null;
                            web_users.oldData.w_user_lang = web_users.w_user_lang;
                            if (!Convert.IsDBNull(sqlReader["w_user_lat"]))
                                web_users.w_user_lat = Convert.ToString(sqlReader["w_user_lat"].ToString());
                            else web_users.w_user_lat = null;
                            web_users.oldData.w_user_lat = web_users.w_user_lat;
                            if (!Convert.IsDBNull(sqlReader["w_user_agegroupid"]))
                                web_users.w_user_agegroupid = Convert.ToInt64(sqlReader["w_user_agegroupid"].ToString());
                            else web_users.w_user_agegroupid = null;
                            web_users.oldData.w_user_agegroupid = web_users.w_user_agegroupid;
                            if (!Convert.IsDBNull(sqlReader["w_user_placeid"]))
                                web_users.w_user_placeid = Convert.ToInt64(sqlReader["w_user_placeid"].ToString());
                            else web_users.w_user_placeid = null;
                            web_users.oldData.w_user_placeid = web_users.w_user_placeid;
                            if (!Convert.IsDBNull(sqlReader["w_user_status"]))
                                web_users.w_user_status = Convert.ToByte(sqlReader["w_user_status"].ToString());
                            else web_users.w_user_status = null;
                            web_users.oldData.w_user_status = web_users.w_user_status;
                            if (!Convert.IsDBNull(sqlReader["w_user_social_Id"]))
                                web_users.w_user_social_Id = Convert.ToString(sqlReader["w_user_social_Id"].ToString());
                            else web_users.w_user_social_Id = null;
                            web_users.oldData.w_user_social_Id = web_users.w_user_social_Id;
                            // A DBNull here becomes 0, not null, because the field is a plain
                            // long.
                            if (!Convert.IsDBNull(sqlReader["w_user_registration_type_luv_id"]))
                                web_users.w_user_registration_type_luv_id = Convert.ToInt64(sqlReader["w_user_registration_type_luv_id"].ToString());
                            else web_users.w_user_registration_type_luv_id = 0;
                            web_users.oldData.w_user_registration_type_luv_id = web_users.w_user_registration_type_luv_id;
                            if (!Convert.IsDBNull(sqlReader["w_user_registration_type_title_id"]))
                                web_users.w_user_registration_type_title_id = Convert.ToInt64(sqlReader["w_user_registration_type_title_id"].ToString());
                            else web_users.w_user_registration_type_title_id = 0;
                            web_users.oldData.w_user_registration_type_title_id = web_users.w_user_registration_type_title_id;
                            if (!Convert.IsDBNull(sqlReader["w_user_genderid"]))
                                web_users.w_user_genderid = Convert.ToInt64(sqlReader["w_user_genderid"].ToString());
                            else web_users.w_user_genderid = null;
                            web_users.oldData.w_user_genderid = web_users.w_user_genderid;
                            // ToString and Convert.ToDateTime both use the current culture here,
                            // so the date passes through text produced and parsed under the same
                            // settings.
                            if (!Convert.IsDBNull(sqlReader["w_user_LastActiveDate"]))
                                web_users.w_user_LastActiveDate = Convert.ToDateTime(sqlReader["w_user_LastActiveDate"].ToString());
                            else web_users.w_user_LastActiveDate = new DateTime();
                            web_users.oldData.w_user_LastActiveDate = web_users.w_user_LastActiveDate;
                            // Called last, after every field and its oldData copy are set.
                            // UpdateSqlCommands later reads the *_changed flags.
                            web_users.ResetChangesFlags();
                        }
                        else web_users = null;
                        // Closed before returning true, whether or not a row was found.
                        sqlReader.Close();
                        return true;
                    }

                    catch (Exception ex)
                    {
                        // Same debug handling as UpdateSqlCommands. web_users is set to null so
                        // that a false result never comes with a partly filled object.
                        if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                        if (ClsFenmevik.debugExceptionsMode) throw ex;
                        web_users = null;
                        return false;
                    }
                }
                /// <summary>
                /// Loads every row matching condition, creating a new ClsWeb_users for each and
                /// adding it to web_usersRecords in reader order. No match gives an empty list and
                /// true. On an error it returns false, and the list keeps the records added before
                /// the failure.
                /// </summary>
                public static bool GetRecords(string condition, out ArrayList web_usersRecords)
                {
                    web_usersRecords = new ArrayList();
                    // Reused across the loop; a new instance is created for each row, so the list
                    // entries are distinct objects.
                    ClsWeb_users web_users;
                    string cmdText = "SELECT * FROM [web_users]";
                    cmdText += " WHERE " + condition;
                    try
                    {
                        // Uses the shared ClsFenmevik.sqlEngine instead of a new engine, unlike
                        // GetRecord. A false result is turned into an exception for the catch
                        // block.
                        if (!ClsFenmevik.sqlEngine.ReadData(cmdText, out SqlDataReader sqlReader))
                            throw new Exception("Error in Get function");
                        // Reads until the reader is exhausted, so every matching row becomes a
                        // record.
                        while (sqlReader.Read())
                        {
                            web_users = new ClsWeb_users();
                            // The column mapping matches GetRecord: DBNull becomes null, 0 or
                            // DateTime.MinValue by field type, and each value is mirrored into
                            // oldData.
                            if (!Convert.IsDBNull(sqlReader["w_user_id"]))
                                web_users.w_user_id = Convert.ToInt64(sqlReader["w_user_id"].ToString());
                            else web_users.w_user_id = 0;
                            web_users.oldData.w_user_id = web_users.w_user_id;
                            if (!Convert.IsDBNull(sqlReader["w_user_guest_id"]))
                                web_users.w_user_guest_id = Convert.ToString(sqlReader["w_user_guest_id"].ToString());
                            else web_users.w_user_guest_id = null;
                            web_users.oldData.w_user_guest_id = web_users.w_user_guest_id;
                            if (!Convert.IsDBNull(sqlReader["w_user_full_name"]))
                                web_users.w_user_full_name = Convert.ToString(sqlReader["w_user_full_name"].ToString());
                            else web_users.w_user_full_name = null;
                            web_users.oldData.w_user_full_name = web_users.w_user_full_name;
                            if (!Convert.IsDBNull(sqlReader["w_user_name"]))
                                web_users.w_user_name = Convert.ToString(sqlReader["w_user_name"].ToString());
                            else web_users.w_user_name = null;
                            web_users.oldData.w_user_name = web_users.w_user_name;
                            if (!Convert.IsDBNull(sqlReader["w_user_email"]))
                                web_users.w_user_email = Convert.ToString(sqlReader["w_user_email"].ToString());
                            else web_users.w_user_email = null;
                            web_users.oldData.w_user_email = web_users.w_user_email;
                            if (!Convert.IsDBNull(sqlReader["w_user_mobile"]))
                                web_users.w_user_mobile = Convert.ToString(sqlReader["w_user_mobile"].ToString());
                            else web_users.w_user_mobile = null;
                            web_users.oldData.w_user_mobile = web_users.w_user_mobile;
                            if (!Convert.IsDBNull(sqlReader["w_user_img_url"]))
                                web_users.w_user_img_url = Convert.ToString(sqlReader["w_user_img_url"].ToString());
                            else web_users.w_user_img_url = null;
                            web_users.oldData.w_user_img_url = web_users.w_user_img_url;
                            if (!Convert.IsDBNull(sqlReader["w_user_password"]))
                                web_users.w_user_password = Convert.ToString(sqlReader["w_user_password"].ToString());
                            else web_users.w_user_password = null;
                            web_users.oldData.w_user_password = web_users.w_user_password;
                            // Convert.ToByte throws on text outside 0 to 255, which ends the loop
                            // and sends control to the catch block.
                            if (!Convert.IsDBNull(sqlReader["w_user_is_verified"]))
                                web_users.w_user_is_verified = Convert.ToByte(sqlReader["w_user_is_verified"].ToString());
                            else web_users.w_user_is_verified = null;
                            web_users.oldData.w_user_is_verified = web_users.w_user_is_verified;
                            if (!Convert.IsDBNull(sqlReader["w_user_is_reset_mode"]))
                                web_users.w_user_is_reset_mode = Convert.ToByte(sqlReader["w_user_is_reset_mode"].ToString());
                            else web_users.w_user_is_reset_mode = null;
                            web_users.oldData.w_user_is_reset_mode = web_users.w_user_is_reset_mode;
                            if (!Convert.IsDBNull(sqlReader["w_user_address"]))
                                web_users.w_user_address = Convert.ToString(sqlReader["w_user_address"].ToString());
                            else web_users.w_user_address = null;
                            web_users.oldData.w_user_address = web_users.w_user_address;
                            if (!Convert.IsDBNull(sqlReader["w_user_lang"]))
                                web_users.w_user_lang = Convert.ToString(sqlReader["w_user_lang"].ToString());
                            else web_users.w_user_lang = null;
                            web_users.oldData.w_user_lang = web_users.w_user_lang;
                            if (!Convert.IsDBNull(sqlReader["w_user_lat"]))
                                web_users.w_user_lat = Convert.ToString(sqlReader["w_user_lat"].ToString());
                            else web_users.w_user_lat = null;
                            web_users.oldData.w_user_lat = web_users.w_user_lat;
                            if (!Convert.IsDBNull(sqlReader["w_user_agegroupid"]))
                                web_users.w_user_agegroupid = Convert.ToInt64(sqlReader["w_user_agegroupid"].ToString());
                            else web_users.w_user_agegroupid = null;
                            web_users.oldData.w_user_agegroupid = web_users.w_user_agegroupid;
                            if (!Convert.IsDBNull(sqlReader["w_user_placeid"]))
                                web_users.w_user_placeid = Convert.ToInt64(sqlReader["w_user_placeid"].ToString());
                            else web_users.w_user_placeid = null;
                            web_users.oldData.w_user_placeid = web_users.w_user_placeid;
                            if (!Convert.IsDBNull(sqlReader["w_user_status"]))
                                web_users.w_user_status = Convert.ToByte(sqlReader["w_user_status"].ToString());
                            else web_users.w_user_status = null;
                            web_users.oldData.w_user_status = web_users.w_user_status;
                            if (!Convert.IsDBNull(sqlReader["w_user_social_Id"]))
                                web_users.w_user_social_Id = Convert.ToString(sqlReader["w_user_social_Id"].ToString());
                            else web_users.w_user_social_Id = null;
                            web_users.oldData.w_user_social_Id = web_users.w_user_social_Id;
                            if (!Convert.IsDBNull(sqlReader["w_user_registration_type_luv_id"]))
                                web_users.w_user_registration_type_luv_id = Convert.ToInt64(sqlReader["w_user_registration_type_luv_id"].ToString());
                            else web_users.w_user_registration_type_luv_id = 0;
                            web_users.oldData.w_user_registration_type_luv_id = web_users.w_user_registration_type_luv_id;
                            if (!Convert.IsDBNull(sqlReader["w_user_registration_type_title_id"]))
                                web_users.w_user_registration_type_title_id = Convert.ToInt64(sqlReader["w_user_registration_type_title_id"].ToString());
                            else web_users.w_user_registration_type_title_id = 0;
                            web_users.oldData.w_user_registration_type_title_id = web_users.w_user_registration_type_title_id;
                            if (!Convert.IsDBNull(sqlReader["w_user_genderid"]))
                                web_users.w_user_genderid = Convert.ToInt64(sqlReader["w_user_genderid"].ToString());
                            else web_users.w_user_genderid = null;
                            web_users.oldData.w_user_genderid = web_users.w_user_genderid;
                            if (!Convert.IsDBNull(sqlReader["w_user_LastActiveDate"]))
                                web_users.w_user_LastActiveDate = Convert.ToDateTime(sqlReader["w_user_LastActiveDate"].ToString());
                            else web_users.w_user_LastActiveDate = new DateTime();
                            web_users.oldData.w_user_LastActiveDate = web_users.w_user_LastActiveDate;
                            // Called after all fields of this row and its oldData copy are set,
                            // before the object is added to the list.
                            web_users.ResetChangesFlags();
                            // Added only after the row is fully loaded, so a conversion error
                            // partway through a row leaves that row out of the list.
                            web_usersRecords.Add(web_users);
                        }
                        // Closed once the loop ends, before returning true.
                        sqlReader.Close();
                        return true;
                    }


                    catch (Exception ex)
                    {
                        // Same debug handling as the other methods. Unlike GetRecord, the out
                        // value is not cleared, so any records read before the failure remain in
                        // it.
                        if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                        if (ClsFenmevik.debugExceptionsMode) throw ex;
                        return false;
                    }
                }
            }
            #endregion
        }
    }
#pragma warning restore S1104 // Fields should not have public accessibility
