/*
 * Loads, inserts, deletes and updates rows of the [web_users] table for ClsWeb_users by building
 * SQL text and handing it to ClsFenmevik.sqlEngine. GetAll and the
 * GetFirst/GetLast/GetNext/GetPrevious overloads read rows. Add, Delete and Update run their
 * statement at once, while AddSqlCommands and DeleteSqlCommands only append it to caller-owned
 * statement and parameter lists. Add, AddSqlCommands and Update include just the columns whose
 * _changed flag is set, then copy current values into oldData and call ResetChangesFlags. When
 * both ClsFenmevik.replicationActive and ClsWeb_users.replicationActive are true, the statement is
 * also passed to ClsFenmevik's replication methods.
 */
using System;
using System.IO;
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

public static partial class ClsFenmevik
{
    public partial class ClsWeb_users
    {
        /// <summary>
        /// Reads every row of [web_users] into a new list of ClsWeb_users objects. It returns true
        /// once the reader has been read to the end, and false when any step throws, unless
        /// debugExceptionsMode rethrows. The list is created before the try, so after a failure
        /// partway through it still holds the rows added up to that point.
        /// </summary>
        public bool GetAll(out ArrayList web_usersRecords)
        {
            bool ret;
            web_usersRecords = new ArrayList();
            ClsWeb_users tmp;
            string sqlStatement = "SELECT * FROM [web_users]";
            SqlDataReader sdr;
            try
            {
                // A false result from ReadData is turned into an exception so that it takes the
                // same catch path as an error raised while reading.
                if (!ClsFenmevik.sqlEngine.ReadData(sqlStatement, out sdr))
                    throw new Exception("Error in Get function");
                // One new ClsWeb_users is built per row. Each column name used below must exist in
                // the result, because the SqlDataReader indexer throws for an unknown name.
                while (sdr.Read())
                {
                    tmp = new ClsWeb_users();
                    // Each column is tested for DBNull before it is converted. A null column falls
                    // back to its field type's default: 0 for non-nullable Int64, null for strings
                    // and nullable numbers, and DateTime.MinValue for the DateTime field. Non-null
                    // values pass through ToString() first, so Convert parses the text form of
                    // what the reader returned.
                    if (!Convert.IsDBNull(sdr["w_user_id"]))
                    {
                        tmp.w_user_id = Convert.ToInt64(sdr["w_user_id"].ToString());
                    }
                    else
                        tmp.w_user_id = default(Int64);
                    // Each field is copied into oldData right after it is set, so oldData ends up
                    // equal to the row as loaded.
                    tmp.oldData.w_user_id = tmp.w_user_id;
                    if (!Convert.IsDBNull(sdr["w_user_guest_id"]))
                    {
                        tmp.w_user_guest_id = Convert.ToString(sdr["w_user_guest_id"].ToString());
                    }
                    else
                        tmp.w_user_guest_id = null;
                    tmp.oldData.w_user_guest_id = tmp.w_user_guest_id;
                    if (!Convert.IsDBNull(sdr["w_user_full_name"]))
                    {
                        tmp.w_user_full_name = Convert.ToString(sdr["w_user_full_name"].ToString());
                    }
                    else
                        tmp.w_user_full_name = null;
                    tmp.oldData.w_user_full_name = tmp.w_user_full_name;
                    if (!Convert.IsDBNull(sdr["w_user_name"]))
                    {
                        tmp.w_user_name = Convert.ToString(sdr["w_user_name"].ToString());
                    }
                    else
                        tmp.w_user_name = null;
                    tmp.oldData.w_user_name = tmp.w_user_name;
                    if (!Convert.IsDBNull(sdr["w_user_email"]))
                    {
                        tmp.w_user_email = Convert.ToString(sdr["w_user_email"].ToString());
                    }
                    else
                        tmp.w_user_email = null;
                    tmp.oldData.w_user_email = tmp.w_user_email;
                    if (!Convert.IsDBNull(sdr["w_user_mobile"]))
                    {
                        tmp.w_user_mobile = Convert.ToString(sdr["w_user_mobile"].ToString());
                    }
                    else
                        tmp.w_user_mobile = null;
                    tmp.oldData.w_user_mobile = tmp.w_user_mobile;
                    if (!Convert.IsDBNull(sdr["w_user_img_url"]))
                    {
                        tmp.w_user_img_url = Convert.ToString(sdr["w_user_img_url"].ToString());
                    }
                    else
                        tmp.w_user_img_url = null;
                    tmp.oldData.w_user_img_url = tmp.w_user_img_url;
                    if (!Convert.IsDBNull(sdr["w_user_password"]))
                    {
                        tmp.w_user_password = Convert.ToString(sdr["w_user_password"].ToString());
                    }
                    else
                        tmp.w_user_password = null;
                    tmp.oldData.w_user_password = tmp.w_user_password;
                    if (!Convert.IsDBNull(sdr["w_user_is_verified"]))
                    {
                        // Convert.ToByte throws OverflowException for text outside 0–255. That
                        // exception lands in the catch and ends the whole read, not just this row.
                        tmp.w_user_is_verified = Convert.ToByte(sdr["w_user_is_verified"].ToString());
                    }
                    else
                        tmp.w_user_is_verified = default(byte?);
                    tmp.oldData.w_user_is_verified = tmp.w_user_is_verified;
                    if (!Convert.IsDBNull(sdr["w_user_is_reset_mode"]))
                    {
                        tmp.w_user_is_reset_mode = Convert.ToByte(sdr["w_user_is_reset_mode"].ToString());
                    }
                    else
                        tmp.w_user_is_reset_mode = default(byte?);
                    tmp.oldData.w_user_is_reset_mode = tmp.w_user_is_reset_mode;
                    if (!Convert.IsDBNull(sdr["w_user_address"]))
                    {
                        tmp.w_user_address = Convert.ToString(sdr["w_user_address"].ToString());
                    }
                    else
                        tmp.w_user_address = null;
                    tmp.oldData.w_user_address = tmp.w_user_address;
                    if (!Convert.IsDBNull(sdr["w_user_lang"]))
                    {
                        tmp.w_user_lang = Convert.ToString(sdr["w_user_lang"].ToString());
                    }
                    else
                        tmp.w_user_lang = null;
                    tmp.oldData.w_user_lang = tmp.w_user_lang;
                    if (!Convert.IsDBNull(sdr["w_user_lat"]))
                    {
                        tmp.w_user_lat = Convert.ToString(sdr["w_user_lat"].ToString());
                    }
                    else
                        tmp.w_user_lat = null;
                    tmp.oldData.w_user_lat = tmp.w_user_lat;
                    if (!Convert.IsDBNull(sdr["w_user_agegroupid"]))
                    {
                        tmp.w_user_agegroupid = Convert.ToInt64(sdr["w_user_agegroupid"].ToString());
                    }
                    else
                        tmp.w_user_agegroupid = default(Int64?);
                    tmp.oldData.w_user_agegroupid = tmp.w_user_agegroupid;
                    if (!Convert.IsDBNull(sdr["w_user_placeid"]))
                    {
                        tmp.w_user_placeid = Convert.ToInt64(sdr["w_user_placeid"].ToString());
                    }
                    else
                        tmp.w_user_placeid = default(Int64?);
                    tmp.oldData.w_user_placeid = tmp.w_user_placeid;
                    if (!Convert.IsDBNull(sdr["w_user_status"]))
                    {
                        tmp.w_user_status = Convert.ToByte(sdr["w_user_status"].ToString());
                    }
                    else
                        tmp.w_user_status = default(byte?);
                    tmp.oldData.w_user_status = tmp.w_user_status;
                    if (!Convert.IsDBNull(sdr["w_user_social_Id"]))
                    {
                        tmp.w_user_social_Id = Convert.ToString(sdr["w_user_social_Id"].ToString());
                    }
                    else
                        tmp.w_user_social_Id = null;
                    tmp.oldData.w_user_social_Id = tmp.w_user_social_Id;
                    if (!Convert.IsDBNull(sdr["w_user_registration_type_luv_id"]))
                    {
                        // Both registration-type ids are non-nullable Int64, so a DBNull here
                        // becomes 0 rather than null, unlike w_user_agegroupid or w_user_genderid.
                        tmp.w_user_registration_type_luv_id = Convert.ToInt64(sdr["w_user_registration_type_luv_id"].ToString());
                    }
                    else
                        tmp.w_user_registration_type_luv_id = default(Int64);
                    tmp.oldData.w_user_registration_type_luv_id = tmp.w_user_registration_type_luv_id;
                    if (!Convert.IsDBNull(sdr["w_user_registration_type_title_id"]))
                    {
                        tmp.w_user_registration_type_title_id = Convert.ToInt64(sdr["w_user_registration_type_title_id"].ToString());
                    }
                    else
                        tmp.w_user_registration_type_title_id = default(Int64);
                    tmp.oldData.w_user_registration_type_title_id = tmp.w_user_registration_type_title_id;
                    if (!Convert.IsDBNull(sdr["w_user_genderid"]))
                    {
                        tmp.w_user_genderid = Convert.ToInt64(sdr["w_user_genderid"].ToString());
                    }
                    else
                        tmp.w_user_genderid = default(Int64?);
                    tmp.oldData.w_user_genderid = tmp.w_user_genderid;
                    if (!Convert.IsDBNull(sdr["w_user_LastActiveDate"]))
                    {
                        // The DateTime is rebuilt from its string form, which Convert.ToDateTime
                        // parses with the current thread culture.
                        tmp.w_user_LastActiveDate = Convert.ToDateTime(sdr["w_user_LastActiveDate"].ToString());
                    }
                    else
                        tmp.w_user_LastActiveDate = default(DateTime);
                    tmp.oldData.w_user_LastActiveDate = tmp.w_user_LastActiveDate;
                    // Change flags are reset only after every field and its oldData copy are
                    // assigned, just before the record is added to the list.
                    tmp.ResetChangesFlags();
                    web_usersRecords.Add(tmp);
                }
                sdr.Close();
                return (true);
            }
            catch (Exception ex)
            {
                // A MessageBox shows the error when debugMode is on, and the exception is rethrown
                // when debugExceptionsMode is on. With both off, control falls through to return
                // false. Every catch block in this class follows the same pattern.
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw ex;
            }
            ret = false;
            return (ret);
        }

        /// <summary>
        /// Builds the fragment colName&gt;'value' ORDER BY colName and passes it to GetRecord, so
        /// ascending order puts the smallest value above cmpValue first. A null cmpValue becomes an
        /// empty string, and single quotes are doubled. For example, colName w_user_name with
        /// cmpValue ab'c gives w_user_name&gt;'ab''c' ORDER BY w_user_name.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsWeb_users nextRecord)
        {
            return (this.GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord));
        }
        /// <summary>
        /// Same as the other GetNext, but sqlCondition is ANDed after the comparison and before
        /// ORDER BY. sqlCondition is inserted exactly as given, so it must already be valid SQL for
        /// this table.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition,
            out ClsWeb_users nextRecord)
        {
            return (this.GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition +
                " ORDER BY " + colName, out nextRecord));
        }
        /// <summary>
        /// Mirrors GetNext, using &lt; and ORDER BY ... DESC so that the largest value below
        /// cmpValue comes first.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsWeb_users prevRecord)
        {
            return (this.GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " +
                colName + " DESC", out prevRecord));
        }
        /// <summary>
        /// sqlCondition joins the comparison with AND, as in the matching GetNext overload.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition,
            out ClsWeb_users prevRecord)
        {
            return (this.GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition +
                " ORDER BY " + colName + " DESC", out prevRecord));
        }
        /// <summary>
        /// Opens a reader over the whole table sorted ascending by colName and hands it to the
        /// reader overload of GetRecord. A failed ReadData returns false with firstRecord still
        /// null. A failed GetRecord throws, and because this method has no try/catch, that
        /// exception reaches the caller whatever the debug flags are.
        /// </summary>
        public bool GetFirst(string colName, out ClsWeb_users firstRecord)
        {
            SqlDataReader sdr;
            // firstRecord is set before anything else so that the out parameter has a value on the
            // early false return.
            firstRecord = null;
            if (!ClsFenmevik.sqlEngine.ReadData("SELECT * FROM [web_users] ORDER BY " + colName, out sdr))
                return (false);
            if (!(GetRecord(sdr, out firstRecord)))
                throw new Exception("Error in Get function");
            sdr.Close();
            return (true);
        }

        /// <summary>
        /// Identical to the one-argument GetFirst except that WHERE sqlCondition is placed before
        /// ORDER BY.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsWeb_users firstRecord)
        {
            SqlDataReader sdr;
            firstRecord = null;
            if (!ClsFenmevik.sqlEngine.ReadData("SELECT * FROM [web_users] WHERE " + sqlCondition +
                " ORDER BY " + colName, out sdr))
                return (false);
            if (!(GetRecord(sdr, out firstRecord)))
                throw new Exception("Error in Get function");
            sdr.Close();
            return (true);
        }

        /// <summary>
        /// Same flow as GetFirst with DESC ordering, so the row with the greatest colName value is
        /// the one handed to GetRecord first.
        /// </summary>
        public bool GetLast(string colName, out ClsWeb_users lastRecord)
        {
            SqlDataReader sdr;
            lastRecord = null;
            if (!ClsFenmevik.sqlEngine.ReadData("SELECT * FROM [web_users] ORDER BY " + colName + " DESC", out sdr))
                return (false);
            if (!(GetRecord(sdr, out lastRecord)))
                throw new Exception("Error in Get function");
            sdr.Close();
            return (true);
        }
        /// <summary>
        /// Combines the WHERE filter of the conditional GetFirst with the DESC ordering of GetLast.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsWeb_users lastRecord)
        {
            SqlDataReader sdr;
            lastRecord = null;
            if (!ClsFenmevik.sqlEngine.ReadData("SELECT * FROM [web_users] WHERE " + sqlCondition + " ORDER BY " +
                colName + " DESC", out sdr))
                return (false);
            if (!(GetRecord(sdr, out lastRecord)))
                throw new Exception("Error in Get function");
            sdr.Close();
            return (true);
        }

        /// <summary>
        /// Inserts this object as a new row, using only the columns whose _changed flag is set, and
        /// reads the generated w_user_id back. When no flag is set, it returns true without
        /// touching the database. After a successful insert it syncs oldData, resets the change
        /// flags and replicates the statement if replication is enabled.
        /// </summary>
        public bool Add()
        {
            string sqlStatement;
            // subStmt collects column names and subVal collects the matching literals. Both get
            // one comma-terminated entry per changed field, in the same order, so names and values
            // line up.
            string subVal = "";
            string subStmt = "";
            ArrayList parms = new ArrayList();
            try
            {
                // w_user_id is never put in the column list; the new row's value is read back
                // through @@identity instead.
                if (this.w_user_guest_id_changed)
                {
                    subStmt = subStmt + "w_user_guest_id,";
                    // Strings become N'...' Unicode literals. Null is written as an empty string,
                    // and each single quote is doubled, so ab'c becomes N'ab''c'.
                    subVal = subVal + "N'" + (w_user_guest_id ?? "").Replace("'", "''") + "',";
                }
                if (this.w_user_full_name_changed)
                {
                    subStmt = subStmt + "w_user_full_name,";
                    subVal = subVal + "N'" + (w_user_full_name ?? "").Replace("'", "''") + "',";
                }
                if (this.w_user_name_changed)
                {
                    subStmt = subStmt + "w_user_name,";
                    subVal = subVal + "N'" + (w_user_name ?? "").Replace("'", "''") + "',";
                }
                if (this.w_user_email_changed)
                {
                    subStmt = subStmt + "w_user_email,";
                    subVal = subVal + "N'" + (w_user_email ?? "").Replace("'", "''") + "',";
                }
                if (this.w_user_mobile_changed)
                {
                    subStmt = subStmt + "w_user_mobile,";
                    subVal = subVal + "N'" + (w_user_mobile ?? "").Replace("'", "''") + "',";
                }
                if (this.w_user_img_url_changed)
                {
                    subStmt = subStmt + "w_user_img_url,";
                    subVal = subVal + "N'" + (w_user_img_url ?? "").Replace("'", "''") + "',";
                }
                if (this.w_user_password_changed)
                {
                    subStmt = subStmt + "w_user_password,";
                    subVal = subVal + "N'" + (w_user_password ?? "").Replace("'", "''") + "',";
                }
                if (this.w_user_is_verified_changed)
                {
                    subStmt = subStmt + "w_user_is_verified,";
                    // Numeric values are written with ToString() inside the same N'...' quotes,
                    // which leaves SQL Server to convert the text to the column type.
                    subVal = subVal + "N'" + w_user_is_verified.ToString() + "',";
                }
                if (this.w_user_is_reset_mode_changed)
                {
                    subStmt = subStmt + "w_user_is_reset_mode,";
                    subVal = subVal + "N'" + w_user_is_reset_mode.ToString() + "',";
                }
                if (this.w_user_address_changed)
                {
                    subStmt = subStmt + "w_user_address,";
                    subVal = subVal + "N'" + (w_user_address ?? "").Replace("'", "''") + "',";
                }
                if (this.w_user_lang_changed)
                {
                    subStmt = subStmt + "w_user_lang,";
                    subVal = subVal + "N'" + (w_user_lang ?? "").Replace("'", "''") + "',";
                }
                if (this.w_user_lat_changed)
                {
                    subStmt = subStmt + "w_user_lat,";
                    subVal = subVal + "N'" + (w_user_lat ?? "").Replace("'", "''") + "',";
                }
                if (this.w_user_agegroupid_changed)
                {
                    subStmt = subStmt + "w_user_agegroupid,";
                    subVal = subVal + "N'" + w_user_agegroupid.ToString() + "',";
                }
                if (this.w_user_placeid_changed)
                {
                    subStmt = subStmt + "w_user_placeid,";
                    subVal = subVal + "N'" + w_user_placeid.ToString() + "',";
                }
                if (this.w_user_status_changed)
                {
                    subStmt = subStmt + "w_user_status,";
                    subVal = subVal + "N'" + w_user_status.ToString() + "',";
                }
                if (this.w_user_social_Id_changed)
                {
                    subStmt = subStmt + "w_user_social_Id,";
                    subVal = subVal + "N'" + (w_user_social_Id ?? "").Replace("'", "''") + "',";
                }
                if (this.w_user_registration_type_luv_id_changed)
                {
                    subStmt = subStmt + "w_user_registration_type_luv_id,";
                    subVal = subVal + "N'" + w_user_registration_type_luv_id.ToString() + "',";
                }
                if (this.w_user_registration_type_title_id_changed)
                {
                    subStmt = subStmt + "w_user_registration_type_title_id,";
                    subVal = subVal + "N'" + w_user_registration_type_title_id.ToString() + "',";
                }
                if (this.w_user_genderid_changed)
                {
                    subStmt = subStmt + "w_user_genderid,";
                    subVal = subVal + "N'" + w_user_genderid.ToString() + "',";
                }
                if (this.w_user_LastActiveDate_changed)
                {
                    subStmt = subStmt + "w_user_LastActiveDate,";
                    // The date uses a fixed invariant-culture pattern with a T separator, which
                    // SQL Server reads the same way under any language or date-format setting.
                    subVal = subVal + "N'" + w_user_LastActiveDate.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                }
                // With no changed field there is no INSERT, no new id and no oldData update, yet
                // the method still reports success.
                if (subStmt == "")
                    return (true);
                // Drops the trailing comma from both lists. For example, if only w_user_lang = en
                // and w_user_status = 1 are changed, the statement becomes INSERT INTO [web_users]
                // (w_user_lang,w_user_status) VALUES (N'en',N'1') select @@identity.
                subStmt = subStmt.Substring(0, subStmt.Length - 1);
                subVal = subVal.Substring(0, subVal.Length - 1);
                // Appending select @@identity makes the batch return the identity value that the
                // insert generated, and ExecuteScalar yields that value.
                sqlStatement = "INSERT INTO [web_users] (" + (subStmt + (") VALUES (" + (subVal + ") select @@identity")));
                if (parms.Count == 0)
                {
                    // The scalar is parsed through its string form into w_user_id. A result of
                    // zero or less is treated as a failed insert and sent to the catch.
                    w_user_id = Int64.Parse(ClsFenmevik.sqlEngine.ExecuteScalar(sqlStatement).ToString());
                    if (w_user_id <= 0)
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(sqlStatement, parms))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                // Once the row exists, oldData takes every current value, including the new id, so
                // it matches what was written.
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
                this.ResetChangesFlags();
                // Replication runs only when both the global switch and this class's switch are
                // true, and only after the local insert and state sync have succeeded. The
                // replicated text is the same batch, including select @@identity.
                if (ClsFenmevik.replicationActive)
                {
                    if (ClsWeb_users.replicationActive)
                    {
                        if (parms.Count == 0)
                            ClsFenmevik.Replicate(sqlStatement);
                        else
                            ClsFenmevik.Replicate(sqlStatement, parms);
                    }
                }
                if (parms.Count != 0 && !ClsFenmevik.sqlEngine.GetTopRecordID("[web_users]", "w_user_id",
                    ref df_w_user_id))
                    throw new Exception("Error in Add function, can't read id");
                return (true);
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw ex;
            }
            return (false);
        }

        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlStatement;
            string subVal = "";
            string subStmt = "";
            ArrayList parms = new ArrayList();
            try
            {
                if (this.w_user_guest_id_changed)
                {
                    subStmt = subStmt + "w_user_guest_id,";
                    subVal = subVal + "N'" + (w_user_guest_id ?? "").Replace("'", "''") + "',";
                }
                if (this.w_user_full_name_changed)
                {
                    subStmt = subStmt + "w_user_full_name,";
                    subVal = subVal + "N'" + (w_user_full_name ?? "").Replace("'", "''") + "',";
                }
                if (this.w_user_name_changed)
                {
                    subStmt = subStmt + "w_user_name,";
                    subVal = subVal + "N'" + (w_user_name ?? "").Replace("'", "''") + "',";
                }
                if (this.w_user_email_changed)
                {
                    subStmt = subStmt + "w_user_email,";
                    subVal = subVal + "N'" + (w_user_email ?? "").Replace("'", "''") + "',";
                }
                if (this.w_user_mobile_changed)
                {
                    subStmt = subStmt + "w_user_mobile,";
                    subVal = subVal + "N'" + (w_user_mobile ?? "").Replace("'", "''") + "',";
                }
                if (this.w_user_img_url_changed)
                {
                    subStmt = subStmt + "w_user_img_url,";
                    subVal = subVal + "N'" + (w_user_img_url ?? "").Replace("'", "''") + "',";
                }
                if (this.w_user_password_changed)
                {
                    subStmt = subStmt + "w_user_password,";
                    subVal = subVal + "N'" + (w_user_password ?? "").Replace("'", "''") + "',";
                }
                if (this.w_user_is_verified_changed)
                {
                    subStmt = subStmt + "w_user_is_verified,";
                    subVal = subVal + "N'" + w_user_is_verified.ToString() + "',";
                }
                if (this.w_user_is_reset_mode_changed)
                {
                    subStmt = subStmt + "w_user_is_reset_mode,";
                    subVal = subVal + "N'" + w_user_is_reset_mode.ToString() + "',";
                }
                if (this.w_user_address_changed)
                {
                    subStmt = subStmt + "w_user_address,";
                    subVal = subVal + "N'" + (w_user_address ?? "").Replace("'", "''") + "',";
                }
                if (this.w_user_lang_changed)
                {
                    subStmt = subStmt + "w_user_lang,";
                    subVal = subVal + "N'" + (w_user_lang ?? "").Replace("'", "''") + "',";
                }
                if (this.w_user_lat_changed)
                {
                    subStmt = subStmt + "w_user_lat,";
                    subVal = subVal + "N'" + (w_user_lat ?? "").Replace("'", "''") + "',";
                }
                if (this.w_user_agegroupid_changed)
                {
                    subStmt = subStmt + "w_user_agegroupid,";
                    subVal = subVal + "N'" + w_user_agegroupid.ToString() + "',";
                }
                if (this.w_user_placeid_changed)
                {
                    subStmt = subStmt + "w_user_placeid,";
                    subVal = subVal + "N'" + w_user_placeid.ToString() + "',";
                }
                if (this.w_user_status_changed)
                {
                    subStmt = subStmt + "w_user_status,";
                    subVal = subVal + "N'" + w_user_status.ToString() + "',";
                }
                if (this.w_user_social_Id_changed)
                {
                    subStmt = subStmt + "w_user_social_Id,";
                    subVal = subVal + "N'" + (w_user_social_Id ?? "").Replace("'", "''") + "',";
                }
                if (this.w_user_registration_type_luv_id_changed)
                {
                    subStmt = subStmt + "w_user_registration_type_luv_id,";
                    subVal = subVal + "N'" + w_user_registration_type_luv_id.ToString() + "',";
                }
                if (this.w_user_registration_type_title_id_changed)
                {
                    subStmt = subStmt + "w_user_registration_type_title_id,";
                    subVal = subVal + "N'" + w_user_registration_type_title_id.ToString() + "',";
                }
                if (this.w_user_genderid_changed)
                {
                    subStmt = subStmt + "w_user_genderid,";
                    subVal = subVal + "N'" + w_user_genderid.ToString() + "',";
                }
                if (this.w_user_LastActiveDate_changed)
                {
                    subStmt = subStmt + "w_user_LastActiveDate,";
                    subVal = subVal + "N'" + w_user_LastActiveDate.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                }
                if (subStmt == "")
                    return (true);
                subStmt = subStmt.Substring(0, subStmt.Length - 1);
                subVal = subVal.Substring(0, subVal.Length - 1);
                sqlStatement = "INSERT INTO [web_users] (" + subStmt + ") VALUES (" + subVal + ")";
                // transactions and parameters each grow by one entry per statement, so position i
                // in one list belongs to position i in the other.
                transactions.Add(sqlStatement);
                parameters.Add(parms);
                // oldData and the change flags are updated at queue time, before the caller has
                // executed the statement.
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
                this.ResetChangesFlags();
                // When replication is on, the statement and both lists are passed by ref to
                // ReplicateSqlCommands so it can add to the same lists.
                if (ClsFenmevik.replicationActive)
                {
                    if (ClsWeb_users.replicationActive)
                    {
                        if (parms.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(sqlStatement, parms, ref transactions, ref parameters);
                    }
                }
                return (true);
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw ex;
            }
            return (false);
        }

        /// <summary>
        /// Deletes the row whose w_user_id equals this object's current w_user_id. On success it
        /// resets the change flags and replicates the statement if enabled. oldData is left
        /// unchanged.
        /// </summary>
        public bool Delete()
        {
            // The key clause is built with a trailing " AND " that the next line cuts off, five
            // characters. For w_user_id 42 the result is DELETE FROM [web_users] WHERE
            // w_user_id='42'.
            string sqlStatement = "DELETE FROM [web_users] WHERE w_user_id='" +
                w_user_id.ToString() + "' AND ";
            sqlStatement = sqlStatement.Substring(0, sqlStatement.Length - 5);
            try
            {
                // A false result from NonQueryCommand is raised as an exception so that it shares
                // the catch handling.
                if (!ClsFenmevik.sqlEngine.NonQueryCommand(sqlStatement))
                    throw new Exception("Error in Delete function");
                this.ResetChangesFlags();
                if (ClsFenmevik.replicationActive)
                {
                    if (ClsWeb_users.replicationActive)
                        ClsFenmevik.Replicate(sqlStatement);
                }
                return (true);
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw ex;
            }
            return (false);
        }
        /// <summary>
        /// Queues the same DELETE instead of running it. Unlike Delete, it does not reset the
        /// change flags.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlStatement = "DELETE FROM [web_users] WHERE w_user_id='" +
                w_user_id.ToString() + "' AND ";
            sqlStatement = sqlStatement.Substring(0, sqlStatement.Length - 5);
            try
            {
                transactions.Add(sqlStatement);
                // An empty ArrayList is added so that parameters stays index-aligned with
                // transactions.
                parameters.Add(new ArrayList());
                if (ClsFenmevik.replicationActive)
                {
                    if (ClsWeb_users.replicationActive)
                        ClsFenmevik.ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
                }
                return (true);
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw ex;
            }
            return (false);
        }

        /// <summary>
        /// Writes the changed columns back to the row whose w_user_id equals df_w_user_id. The SET
        /// values are read from the df_ fields, and oldData is afterwards copied from the w_
        /// fields. It returns true without sending a query when nothing is flagged as changed.
        /// </summary>
        public bool Update()
        {
            string sqlStatement = "UPDATE [web_users] SET ";
            ArrayList parms = new ArrayList();
            string subCmd; string condCmd;
            try
            {
                subCmd = "";
                if (this.w_user_guest_id_changed)
                {
                    // For strings and nullable numbers, null becomes an explicit =null assignment
                    // instead of a quoted literal, so the database column is set to NULL.
                    if (df_w_user_guest_id == null)
                    {
                        subCmd = subCmd + "w_user_guest_id=null,";
                    }
                    else
                    {
                        // Non-null strings are quoted as in Add, so ab'c gives
                        // w_user_guest_id=N'ab''c',.
                        subCmd = subCmd + "w_user_guest_id=N'" + df_w_user_guest_id.Replace("'", "''") + "',";
                    }
                }
                if (this.w_user_full_name_changed)
                {
                    if (df_w_user_full_name == null)
                    {
                        subCmd = subCmd + "w_user_full_name=null,";
                    }
                    else
                    {
                        subCmd = subCmd + "w_user_full_name=N'" + df_w_user_full_name.Replace("'", "''") + "',";
                    }
                }
                if (this.w_user_name_changed)
                {
                    if (df_w_user_name == null)
                    {
                        subCmd = subCmd + "w_user_name=null,";
                    }
                    else
                    {
                        subCmd = subCmd + "w_user_name=N'" + df_w_user_name.Replace("'", "''") + "',";
                    }
                }
                if (this.w_user_email_changed)
                {
                    if (df_w_user_email == null)
                    {
                        subCmd = subCmd + "w_user_email=null,";
                    }
                    else
                    {
                        subCmd = subCmd + "w_user_email=N'" + df_w_user_email.Replace("'", "''") + "',";
                    }
                }
                if (this.w_user_mobile_changed)
                {
                    if (df_w_user_mobile == null)
                    {
                        subCmd = subCmd + "w_user_mobile=null,";
                    }
                    else
                    {
                        subCmd = subCmd + "w_user_mobile=N'" + df_w_user_mobile.Replace("'", "''") + "',";
                    }
                }
                if (this.w_user_img_url_changed)
                {
                    if (df_w_user_img_url == null)
                    {
                        subCmd = subCmd + "w_user_img_url=null,";
                    }
                    else
                    {
                        subCmd = subCmd + "w_user_img_url=N'" + df_w_user_img_url.Replace("'", "''") + "',";
                    }
                }
                if (this.w_user_password_changed)
                {
                    if (df_w_user_password == null)
                    {
                        subCmd = subCmd + "w_user_password=null,";
                    }
                    else
                    {
                        subCmd = subCmd + "w_user_password=N'" + df_w_user_password.Replace("'", "''") + "',";
                    }
                }
                if (this.w_user_is_verified_changed)
                {
                    if (df_w_user_is_verified == null)
                    {
                        subCmd = subCmd + "w_user_is_verified=null,";
                    }
                    else
                    {
                        // A nullable number that has a value is written through ToString() inside
                        // N'...' quotes.
                        subCmd = subCmd + "w_user_is_verified=N'" + df_w_user_is_verified.ToString() + "',";
                    }
                }
                if (this.w_user_is_reset_mode_changed)
                {
                    if (df_w_user_is_reset_mode == null)
                    {
                        subCmd = subCmd + "w_user_is_reset_mode=null,";
                    }
                    else
                    {
                        subCmd = subCmd + "w_user_is_reset_mode=N'" + df_w_user_is_reset_mode.ToString() + "',";
                    }
                }
                if (this.w_user_address_changed)
                {
                    if (df_w_user_address == null)
                    {
                        subCmd = subCmd + "w_user_address=null,";
                    }
                    else
                    {
                        subCmd = subCmd + "w_user_address=N'" + df_w_user_address.Replace("'", "''") + "',";
                    }
                }
                if (this.w_user_lang_changed)
                {
                    if (df_w_user_lang == null)
                    {
                        subCmd = subCmd + "w_user_lang=null,";
                    }
                    else
                    {
                        subCmd = subCmd + "w_user_lang=N'" + df_w_user_lang.Replace("'", "''") + "',";
                    }
                }
                if (this.w_user_lat_changed)
                {
                    if (df_w_user_lat == null)
                    {
                        subCmd = subCmd + "w_user_lat=null,";
                    }
                    else
                    {
                        subCmd = subCmd + "w_user_lat=N'" + df_w_user_lat.Replace("'", "''") + "',";
                    }
                }
                if (this.w_user_agegroupid_changed)
                {
                    if (df_w_user_agegroupid == null)
                    {
                        subCmd = subCmd + "w_user_agegroupid=null,";
                    }
                    else
                    {
                        subCmd = subCmd + "w_user_agegroupid=N'" + df_w_user_agegroupid.ToString() + "',";
                    }
                }
                if (this.w_user_placeid_changed)
                {
                    if (df_w_user_placeid == null)
                    {
                        subCmd = subCmd + "w_user_placeid=null,";
                    }
                    else
                    {
                        subCmd = subCmd + "w_user_placeid=N'" + df_w_user_placeid.ToString() + "',";
                    }
                }
                if (this.w_user_status_changed)
                {
                    if (df_w_user_status == null)
                    {
                        subCmd = subCmd + "w_user_status=null,";
                    }
                    else
                    {
                        subCmd = subCmd + "w_user_status=N'" + df_w_user_status.ToString() + "',";
                    }
                }
                if (this.w_user_social_Id_changed)
                {
                    if (df_w_user_social_Id == null)
                    {
                        subCmd = subCmd + "w_user_social_Id=null,";
                    }
                    else
                    {
                        subCmd = subCmd + "w_user_social_Id=N'" + df_w_user_social_Id.Replace("'", "''") + "',";
                    }
                }
                if (this.w_user_registration_type_luv_id_changed)
                {
                    // The registration-type ids are non-nullable, so there is no null branch, and
                    // 0 is written as N'0'.
                    subCmd = subCmd + "w_user_registration_type_luv_id=N'" + df_w_user_registration_type_luv_id.ToString() + "',";
                }
                if (this.w_user_registration_type_title_id_changed)
                {
                    subCmd = subCmd + "w_user_registration_type_title_id=N'" + df_w_user_registration_type_title_id.ToString() + "',";
                }
                if (this.w_user_genderid_changed)
                {
                    if (df_w_user_genderid == null)
                    {
                        subCmd = subCmd + "w_user_genderid=null,";
                    }
                    else
                    {
                        subCmd = subCmd + "w_user_genderid=N'" + df_w_user_genderid.ToString() + "',";
                    }
                }
                if (this.w_user_LastActiveDate_changed)
                {
                    // LastActiveDate is also non-nullable and uses the same invariant date pattern
                    // as Add.
                    subCmd = subCmd + "w_user_LastActiveDate=N'" + df_w_user_LastActiveDate.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                }
                // An empty SET list means there is nothing to send, so success is returned without
                // a query, an oldData copy or a flag reset.
                if (subCmd == "")
                    return (true);
                sqlStatement = sqlStatement + subCmd;
                // Each assignment ends in a comma, so at this point the last character is always a
                // comma, and it is removed.
                if (sqlStatement[sqlStatement.Length - 1] == ',')
                    sqlStatement = sqlStatement.Substring(0, sqlStatement.Length - 1);
                condCmd = " WHERE ";
                // The key clause uses the same trailing " AND " trim as Delete. For example, if
                // only w_user_lang is changed to en and df_w_user_id is 42, the result is UPDATE
                // [web_users] SET w_user_lang=N'en' WHERE w_user_id='42'.
                condCmd = condCmd + "w_user_id='" + df_w_user_id.ToString() + "' AND ";
                condCmd = condCmd.Substring(0, condCmd.Length - 5);
                sqlStatement = sqlStatement + condCmd;
                if (parms.Count == 0)
                {
                    // A false result from NonQueryCommand is raised as an exception so that the
                    // catch handles it.
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(sqlStatement))
                        throw new Exception("Error in Update function");
                }
                else
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(sqlStatement, parms))
                        throw new Exception("Error in Update function");
                }
                // After the update, oldData takes every current w_ value.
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
                this.ResetChangesFlags();
                // Replicates the exact UPDATE text under the same two replication switches that
                // Add checks.
                if (ClsFenmevik.replicationActive)
                {
                    if (ClsWeb_users.replicationActive)
                    {
                        if (parms.Count == 0)
                            ClsFenmevik.Replicate(sqlStatement);
                        else
                            ClsFenmevik.Replicate(sqlStatement, parms);
                    }
                }
                return (true);
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw ex;
            }
            return (false);
        }
    } // ClsWeb_users
}
