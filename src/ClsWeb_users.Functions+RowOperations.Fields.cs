/*
 * Loads every row of the web_users table into ClsWeb_users objects and declares the RowOperations
 * codes. GetAll sends one SELECT through sqlEngine.ReadData and walks the reader row by row. For
 * each row it copies every column into the record's field and the same value into oldData, then
 * calls ResetChangesFlags. The result is true with the filled list, or false after an error, which
 * is shown when debugMode is set and rethrown when debugExceptionsMode is set.
 */
using System;
using System.Collections;
using System.Net.Mail;
using System.Data.SqlClient;
using GenericDBEngine;
using System.Windows.Forms;

public static partial class ClsFenmevik
{
    #region ("Web User Struct")
    public partial class ClsWeb_users
    {
        public static partial class Functions
        {

            /// <summary>
            /// Returns true even when the table is empty. It returns false only when the query
            /// fails or a column cannot be read or converted.
            /// </summary>
            public static bool GetAll(out ArrayList web_usersRecords)
            {
                // The out list is created before the try, so the caller gets a list on every path.
                // After a failure it holds the rows added before the exception.
                web_usersRecords = new ArrayList();
                ClsWeb_users web_usersRecord;
                // Columns are read by name below, so their order in the table does not matter.
                // Each named column must exist, though, or the reader indexer throws into the
                // catch block.
                string strSQL = "SELECT * FROM [web_users]";
                SqlDataReader reader;

                try
                {
                    // A false result from ReadData becomes an exception, so it goes through the
                    // same debug handling as any other failure.
                    if (!sqlEngine.ReadData(strSQL, out reader)) throw new Exception("Error in Get function");
                    while (reader.Read())
                    {
                        // Each row gets a new object, so no two entries in the list share field
                        // values.
                        web_usersRecord = new ClsWeb_users();
                        // Values are turned into text and then parsed; for example a stored 42
                        // becomes "42" and then 42L. A DBNull id becomes 0 rather than null.
                        if (!Convert.IsDBNull(reader["w_user_id"])) { web_usersRecord.w_user_id = Convert.ToInt64(reader["w_user_id"].ToString()); }
                        else { web_usersRecord.w_user_id = 0; }
                        // oldData holds the values as loaded, giving a snapshot of the database
                        // row beside the editable fields.
                        web_usersRecord.oldData.w_user_id = web_usersRecord.w_user_id;
                        // Text columns become null on DBNull, so the field and oldData both hold
                        // null.
                        if (!Convert.IsDBNull(reader["w_user_guest_id"])) { web_usersRecord.w_user_guest_id = Convert.ToString(reader["w_user_guest_id"].ToString()); }
                        else { web_usersRecord.w_user_guest_id = null; }
                        web_usersRecord.oldData.w_user_guest_id = web_usersRecord.w_user_guest_id;
                        if (!Convert.IsDBNull(reader["w_user_full_name"])) { web_usersRecord.w_user_full_name = Convert.ToString(reader["w_user_full_name"].ToString()); }
                        else { web_usersRecord.w_user_full_name = null; }
                        web_usersRecord.oldData.w_user_full_name = web_usersRecord.w_user_full_name;
                        if (!Convert.IsDBNull(reader["w_user_name"])) { web_usersRecord.w_user_name = Convert.ToString(reader["w_user_name"].ToString()); }
                        else { web_usersRecord.w_user_name = null; }
                        web_usersRecord.oldData.w_user_name = web_usersRecord.w_user_name;
                        if (!Convert.IsDBNull(reader["w_user_email"])) { web_usersRecord.w_user_email = Convert.ToString(reader["w_user_email"].ToString()); }
                        else { web_usersRecord.w_user_email = null; }
                        web_usersRecord.oldData.w_user_email = web_usersRecord.w_user_email;
                        if (!Convert.IsDBNull(reader["w_user_mobile"])) { web_usersRecord.w_user_mobile = Convert.ToString(reader["w_user_mobile"].ToString()); }
                        else { web_usersRecord.w_user_mobile = null; }
                        web_usersRecord.oldData.w_user_mobile = web_usersRecord.w_user_mobile;
                        if (!Convert.IsDBNull(reader["w_user_img_url"])) { web_usersRecord.w_user_img_url = Convert.ToString(reader["w_user_img_url"].ToString()); }
                        else { web_usersRecord.w_user_img_url = null; }
                        web_usersRecord.oldData.w_user_img_url = web_usersRecord.w_user_img_url;
                        if (!Convert.IsDBNull(reader["w_user_password"])) { web_usersRecord.w_user_password = Convert.ToString(reader["w_user_password"].ToString()); }
                        else { web_usersRecord.w_user_password = null; }
                        web_usersRecord.oldData.w_user_password = web_usersRecord.w_user_password;
                        // Byte columns are parsed from their text form. A DBNull gives null, and
                        // text outside 0 to 255 or not numeric throws and lands in the catch
                        // block.
                        if (!Convert.IsDBNull(reader["w_user_is_verified"])) { web_usersRecord.w_user_is_verified = Convert.ToByte(reader["w_user_is_verified"].ToString()); }
                        else { web_usersRecord.w_user_is_verified = null; }
                        web_usersRecord.oldData.w_user_is_verified = web_usersRecord.w_user_is_verified;
                        if (!Convert.IsDBNull(reader["w_user_is_reset_mode"])) { web_usersRecord.w_user_is_reset_mode = Convert.ToByte(reader["w_user_is_reset_mode"].ToString()); }
                        else { web_usersRecord.w_user_is_reset_mode = null; }
                        web_usersRecord.oldData.w_user_is_reset_mode = web_usersRecord.w_user_is_reset_mode;
                        if (!Convert.IsDBNull(reader["w_user_address"])) { web_usersRecord.w_user_address = Convert.ToString(reader["w_user_address"].ToString()); }
                        else { web_usersRecord.w_user_address = null; }
                        web_usersRecord.oldData.w_user_address = web_usersRecord.w_user_address;
                        if (!Convert.IsDBNull(reader["w_user_lang"])) { web_usersRecord.w_user_lang = Convert.ToString(reader["w_user_lang"].ToString()); }
                        else { web_usersRecord.w_user_lang = null; }
                        web_usersRecord.oldData.w_user_lang = web_usersRecord.w_user_lang;
                        // The latitude is kept as the column's text and is never parsed into a
                        // number.
                        if (!Convert.IsDBNull(reader["w_user_lat"])) { web_usersRecord.w_user_lat = Convert.ToString(reader["w_user_lat"].ToString()); }
                        else { web_usersRecord.w_user_lat = null; }
                        web_usersRecord.oldData.w_user_lat = web_usersRecord.w_user_lat;
                        // Nullable numeric columns map DBNull to null, unlike w_user_id and the
                        // registration type ids.
                        if (!Convert.IsDBNull(reader["w_user_agegroupid"])) { web_usersRecord.w_user_agegroupid = Convert.ToInt64(reader["w_user_agegroupid"].ToString()); }
                        else { web_usersRecord.w_user_agegroupid = null; }
                        web_usersRecord.oldData.w_user_agegroupid = web_usersRecord.w_user_agegroupid;
                        if (!Convert.IsDBNull(reader["w_user_placeid"])) { web_usersRecord.w_user_placeid = Convert.ToInt64(reader["w_user_placeid"].ToString()); }
                        else { web_usersRecord.w_user_placeid = null; }
                        web_usersRecord.oldData.w_user_placeid = web_usersRecord.w_user_placeid;
                        if (!Convert.IsDBNull(reader["w_user_status"])) { web_usersRecord.w_user_status = Convert.ToByte(reader["w_user_status"].ToString()); }
                        else { web_usersRecord.w_user_status = null; }
                        web_usersRecord.oldData.w_user_status = web_usersRecord.w_user_status;
                        if (!Convert.IsDBNull(reader["w_user_social_Id"])) { web_usersRecord.w_user_social_Id = Convert.ToString(reader["w_user_social_Id"].ToString()); }
                        else { web_usersRecord.w_user_social_Id = null; }
                        web_usersRecord.oldData.w_user_social_Id = web_usersRecord.w_user_social_Id;
                        // The two registration type ids fall back to 0 on DBNull, not null.
                        if (!Convert.IsDBNull(reader["w_user_registration_type_luv_id"])) { web_usersRecord.w_user_registration_type_luv_id = Convert.ToInt64(reader["w_user_registration_type_luv_id"].ToString()); }
                        else { web_usersRecord.w_user_registration_type_luv_id = 0; }
                        web_usersRecord.oldData.w_user_registration_type_luv_id = web_usersRecord.w_user_registration_type_luv_id;
                        if (!Convert.IsDBNull(reader["w_user_registration_type_title_id"])) { web_usersRecord.w_user_registration_type_title_id = Convert.ToInt64(reader["w_user_registration_type_title_id"].ToString()); }
                        else { web_usersRecord.w_user_registration_type_title_id = 0; }
                        web_usersRecord.oldData.w_user_registration_type_title_id = web_usersRecord.w_user_registration_type_title_id;
                        if (!Convert.IsDBNull(reader["w_user_genderid"])) { web_usersRecord.w_user_genderid = Convert.ToInt64(reader["w_user_genderid"].ToString()); }
                        else { web_usersRecord.w_user_genderid = null; }
                        web_usersRecord.oldData.w_user_genderid = web_usersRecord.w_user_genderid;
                        // The date goes through its text form before parsing back, so it depends
                        // on the current culture reading the same format it wrote. DBNull becomes
                        // new DateTime(), which is DateTime.MinValue.
                        if (!Convert.IsDBNull(reader["w_user_LastActiveDate"])) { web_usersRecord.w_user_LastActiveDate = Convert.ToDateTime(reader["w_user_LastActiveDate"].ToString()); }
                        else { web_usersRecord.w_user_LastActiveDate = new DateTime(); }
                        web_usersRecord.oldData.w_user_LastActiveDate = web_usersRecord.w_user_LastActiveDate;
                        // Called after all fields and oldData are assigned, so each record is
                        // added with its change flags reset.
                        web_usersRecord.ResetChangesFlags();
                        // The record is added only after the whole row has converted. A row that
                        // fails partway is not added.
                        web_usersRecords.Add(web_usersRecord);
                    }
                    // The reader is closed here only when every row has been read without error.
                    reader.Close();
                    // This sets only the local variable. For a table with no rows the caller still
                    // receives an empty list, not null.
                    if (web_usersRecords.Count == 0) web_usersRecord = null;
                    return true;
                }
                catch (Exception ex)
                {
                    // In debug mode the message is shown in a Windows Forms dialog, which blocks
                    // until it is closed.
                    if (debugMode) MessageBox.Show(ex.Message);
                    // Rethrowing with "throw ex" replaces the exception's stack trace with this
                    // location.
                    if (debugExceptionsMode) throw ex;
                }
                // Reached only when an exception was caught and not rethrown.
                return false;
            }
        }
    }
    #endregion
        /// <summary>
        /// Numbered codes for the kind of change made to a row.
        /// </summary>
        public enum RowOperations
    {
        /// <summary>
        /// The values start at 1, so a default RowOperations value of 0 matches no named member.
        /// </summary>
        Add = 1,
        Delete = 2,
        Update = 3
    }
}
