/*
 * Loads rows of the [web_users] table into ClsWeb_users objects, selecting them either by a
 * condition the caller supplies or by the value of df_w_user_id. Each method builds a SELECT *
 * query, reads it through SqlEngine, and copies every column into the matching field, turning
 * database NULL into null, 0 or default(DateTime) depending on the field. Each value is also
 * copied into oldData, and ResetChangesFlags runs once the whole row is loaded. One GetRecord
 * overload fills the current instance, the other two hand back a new object through an out
 * parameter, and GetRecords gathers every matching row into an ArrayList. Failures are caught:
 * debugMode shows the message, debugExceptionsMode rethrows it, and otherwise the method returns
 * false.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Windows.Forms;

using System.Xml.Serialization;
using System.Data.SqlTypes;
using GenericDBEngine;
using System.Data.OleDb;
using System.Net.Mail;
using System.Management;
using System.Data.Common;



using System.Security.Principal;


using System.Xml.Schema;


public static partial class ClsFenmevik
{               
    #region Web Users Class
    public partial class ClsWeb_users
    {
        #region Get Records Methods
        // get single recrod by condition
        public bool GetRecord(string condition,out ClsWeb_users web_users)
            {
                string mySQL;
                mySQL = "SELECT * FROM [web_users]";
                mySQL = mySQL + " WHERE " + condition;

                // A fresh object is created before the query runs, so the out parameter always has
                // a value on entry to the try block. It is replaced by null when no row matches or
                // when the query fails.
                web_users = new ClsWeb_users();

                SqlEngine engine;
                SqlDataReader reader;
                try
                {
                    // This overload opens its own SqlEngine on connectionString rather than using
                    // the shared sqlEngine member that GetRecords uses.
                    engine = new SqlEngine(connectionString);
                    // ReadData reports failure through its bool result. Throwing here sends that
                    // failure into the same catch block as any other exception, so every error is
                    // handled in one place.
                    if (!engine.ReadData(mySQL, out reader))
                        throw (new Exception("Error in Get function"));
                    // Only the first row is read. If the condition matches several rows, the rest
                    // are ignored and the order they come back in is decided by the database,
                    // since the query has no ORDER BY.
                    if (reader.Read())
                    {
                        
                            // Each column is looked up by name. A missing column makes the reader
                            // indexer throw, and that lands in the catch block below. Values pass
                            // through their text form before conversion, so a non-numeric text
                            // value fails in Convert.ToInt64 the same way.
                            if (!Convert.IsDBNull(reader["w_user_id"]))
                            {
                                // w_user_id falls back to 0 rather than null when the column is
                                // NULL, so a loaded object never has a null key field.
                                web_users.w_user_id = Convert.ToInt64(reader["w_user_id"].ToString());
                            }
                            else
                                web_users.w_user_id = 0;

                        // oldData receives each value right after the field is set, so by the end
                        // of the row oldData mirrors exactly what was read from the database.
                        web_users.oldData.w_user_id = web_users.w_user_id;

                            if (!Convert.IsDBNull(reader["w_user_guest_id"]))
                            {
                                web_users.w_user_guest_id = Convert.ToString(reader["w_user_guest_id"].ToString());
                            }
                            else
                                web_users.w_user_guest_id = null;

                        web_users.oldData.w_user_guest_id = web_users.w_user_guest_id;

                            if (!Convert.IsDBNull(reader["w_user_full_name"]))
                            {
                                web_users.w_user_full_name = Convert.ToString(reader["w_user_full_name"].ToString());
                            }
                            else
                                web_users.w_user_full_name = null;

                        web_users.oldData.w_user_full_name = web_users.w_user_full_name;

                            if (!Convert.IsDBNull(reader["w_user_name"]))
                            {
                                web_users.w_user_name = Convert.ToString(reader["w_user_name"].ToString());
                            }
                            else
                                web_users.w_user_name = null;

                        web_users.oldData.w_user_name = web_users.w_user_name;

                            if (!Convert.IsDBNull(reader["w_user_email"]))
                            {
                                web_users.w_user_email = Convert.ToString(reader["w_user_email"].ToString());
                            }
                            else
                                web_users.w_user_email = null;

                        web_users.oldData.w_user_email = web_users.w_user_email;

                            if (!Convert.IsDBNull(reader["w_user_mobile"]))
                            {
                                web_users.w_user_mobile = Convert.ToString(reader["w_user_mobile"].ToString());
                            }
                            else
                                web_users.w_user_mobile = null;

                        web_users.oldData.w_user_mobile = web_users.w_user_mobile;

                        // Text columns use null as their NULL marker. An empty string in the
                        // database stays an empty string, so the two cases can still be told
                        // apart.
                        if (!Convert.IsDBNull(reader["w_user_img_url"]))
                        {
                            web_users.w_user_img_url = Convert.ToString(reader["w_user_img_url"].ToString());
                        }
                        else
                            web_users.w_user_img_url = null;

                        web_users.oldData.w_user_img_url = web_users.w_user_img_url;
                        if (!Convert.IsDBNull(reader["w_user_password"]))
                            {
                                web_users.w_user_password = Convert.ToString(reader["w_user_password"].ToString());
                            }
                            else
                                web_users.w_user_password = null;

                        web_users.oldData.w_user_password = web_users.w_user_password;

                            // Convert.ToByte parses the text form. A stored value outside 0–255,
                            // or text that is not a number, throws, and the whole read then
                            // returns false instead of a partly filled object.
                            if (!Convert.IsDBNull(reader["w_user_is_verified"]))
                            {
                                web_users.w_user_is_verified = Convert.ToByte(reader["w_user_is_verified"].ToString());
                            }
                            else
                                web_users.w_user_is_verified = null;

                        web_users.oldData.w_user_is_verified = web_users.w_user_is_verified;

                            if (!Convert.IsDBNull(reader["w_user_is_reset_mode"]))
                            {
                                web_users.w_user_is_reset_mode = Convert.ToByte(reader["w_user_is_reset_mode"].ToString());
                            }
                            else
                                web_users.w_user_is_reset_mode = null;

                        web_users.oldData.w_user_is_reset_mode = web_users.w_user_is_reset_mode;

                            if (!Convert.IsDBNull(reader["w_user_address"]))
                            {
                                web_users.w_user_address = Convert.ToString(reader["w_user_address"].ToString());
                            }
                            else
                                web_users.w_user_address = null;

                        web_users.oldData.w_user_address = web_users.w_user_address;

                            if (!Convert.IsDBNull(reader["w_user_lang"]))
                            {
                                web_users.w_user_lang = Convert.ToString(reader["w_user_lang"].ToString());
                            }
                            else
                                web_users.w_user_lang = null;

                        web_users.oldData.w_user_lang = web_users.w_user_lang;

                            if (!Convert.IsDBNull(reader["w_user_lat"]))
                            {
                                web_users.w_user_lat = Convert.ToString(reader["w_user_lat"].ToString());
                            }
                            else
                                web_users.w_user_lat = null;

                        web_users.oldData.w_user_lat = web_users.w_user_lat;

                            // Nullable numeric fields such as this one take null on NULL. The
                            // registration type ids further down take 0 instead, so callers cannot
                            // tell a stored 0 from a missing value for those two.
                            if (!Convert.IsDBNull(reader["w_user_agegroupid"]))
                            {
                                web_users.w_user_agegroupid = Convert.ToInt64(reader["w_user_agegroupid"].ToString());
                            }
                            else
                                web_users.w_user_agegroupid = null;

                        web_users.oldData.w_user_agegroupid = web_users.w_user_agegroupid;

                            if (!Convert.IsDBNull(reader["w_user_placeid"]))
                            {
                                web_users.w_user_placeid = Convert.ToInt64(reader["w_user_placeid"].ToString());
                            }
                            else
                                web_users.w_user_placeid = null;

                        web_users.oldData.w_user_placeid = web_users.w_user_placeid;

                            if (!Convert.IsDBNull(reader["w_user_status"]))
                            {
                                web_users.w_user_status = Convert.ToByte(reader["w_user_status"].ToString());
                            }
                            else
                                web_users.w_user_status = null;

                        web_users.oldData.w_user_status = web_users.w_user_status;

                            if (!Convert.IsDBNull(reader["w_user_social_Id"]))
                            {
                                web_users.w_user_social_Id = Convert.ToString(reader["w_user_social_Id"].ToString());
                            }
                            else
                                web_users.w_user_social_Id = null;

                        web_users.oldData.w_user_social_Id = web_users.w_user_social_Id;

                            // Like w_user_id, this field and the next one default to 0 when the
                            // column is NULL, not to null.
                            if (!Convert.IsDBNull(reader["w_user_registration_type_luv_id"]))
                            {
                                web_users.w_user_registration_type_luv_id = Convert.ToInt64(reader["w_user_registration_type_luv_id"].ToString());
                            }
                            else
                                web_users.w_user_registration_type_luv_id = 0;

                        web_users.oldData.w_user_registration_type_luv_id = web_users.w_user_registration_type_luv_id;

                            if (!Convert.IsDBNull(reader["w_user_registration_type_title_id"]))
                            {
                                web_users.w_user_registration_type_title_id = Convert.ToInt64(reader["w_user_registration_type_title_id"].ToString());
                            }
                            else
                                web_users.w_user_registration_type_title_id = 0;

                        web_users.oldData.w_user_registration_type_title_id = web_users.w_user_registration_type_title_id;

                            if (!Convert.IsDBNull(reader["w_user_genderid"]))
                            {
                                web_users.w_user_genderid = Convert.ToInt64(reader["w_user_genderid"].ToString());
                            }
                            else
                                web_users.w_user_genderid = null;

                        web_users.oldData.w_user_genderid = web_users.w_user_genderid;

                            // The date is parsed back from its string form by Convert.ToDateTime,
                            // which uses the current culture. A NULL column becomes
                            // default(DateTime), not null, so callers see that value for "never
                            // set".
                            if (!Convert.IsDBNull(reader["w_user_LastActiveDate"]))
                            {
                                web_users.w_user_LastActiveDate = Convert.ToDateTime(reader["w_user_LastActiveDate"].ToString());
                            }
                            else
                                web_users.w_user_LastActiveDate = default(DateTime);

                        web_users.oldData.w_user_LastActiveDate = web_users.w_user_LastActiveDate;

                        // Called only after every field and its oldData copy have been assigned,
                        // so it acts on the fully loaded state of the object.
                        web_users.ResetChangesFlags();
                }
                    else
                        web_users = null;
                    // The reader is closed on both the found and not-found paths. True means the
                    // query ran, not that a row was found, so callers must also check web_users
                    // for null.
                    reader.Close();
                    return true;
                }
                catch (Exception e)
                {
                    // The message box is shown only when debugMode is set. With neither flag set
                    // the exception is swallowed and execution falls through to the failure
                    // return.
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    // When debugExceptionsMode is set, the caught exception is rethrown to the
                    // caller, so the false return below is never reached.
                    if (debugExceptionsMode)
                        throw e;
                }
                // On failure the out value is null, the same as when no row matches. The bool
                // result is the only way to tell the two apart.
                web_users = null;
                return false;
            }



            // get single recrod by primary key 
            public bool GetRecord()
            {
                // Loads the row whose w_user_id equals df_w_user_id into this instance itself,
                // overwriting every mapped field.
                string cond, mySQL;
                cond = " WHERE ";
                // Each key column is added with a trailing " AND ", and the next step trims the
                // last one off. For example, with df_w_user_id = 42, " WHERE w_user_id='42' AND "
                // becomes " WHERE w_user_id='42'".
                cond = cond + "w_user_id='" + df_w_user_id.ToString() + "' AND ";
                // Removes the final five characters, which are exactly the trailing " AND " added
                // above.
                cond = cond.Substring(0, cond.Length - 5);

                // cond already starts with " WHERE ", so it is appended directly, unlike the
                // condition overloads that add the keyword themselves.
                mySQL = "SELECT * FROM [web_users]" + cond;

                try
                {
                    SqlEngine engine = new SqlEngine(connectionString);
                    SqlDataReader reader;
                    // A false result from ReadData becomes an exception so that it is handled by
                    // the catch block below.
                    if (!engine.ReadData(mySQL, out reader))
                        throw (new Exception("Error in Get function"));
                    // As in the other overloads, only the first returned row is used.
                    if (reader.Read())
                    {
                        
                            // Fields are assigned on this instance as they are read. If a
                            // conversion throws partway through, the fields already assigned keep
                            // their new values while the rest keep their old ones.
                            if (!Convert.IsDBNull(reader["w_user_id"]))
                            {
                                w_user_id = Convert.ToInt64(reader["w_user_id"].ToString());
                            }
                            else
                                w_user_id = 0;

                        // oldData on this instance is overwritten field by field to match the
                        // freshly read values.
                        oldData.w_user_id = w_user_id;

                            if (!Convert.IsDBNull(reader["w_user_guest_id"]))
                            {
                                w_user_guest_id = Convert.ToString(reader["w_user_guest_id"].ToString());
                            }
                            else
                                w_user_guest_id = null;

                        oldData.w_user_guest_id = w_user_guest_id;

                            if (!Convert.IsDBNull(reader["w_user_full_name"]))
                            {
                                w_user_full_name = Convert.ToString(reader["w_user_full_name"].ToString());
                            }
                            else
                                w_user_full_name = null;

                        oldData.w_user_full_name = w_user_full_name;

                            if (!Convert.IsDBNull(reader["w_user_name"]))
                            {
                                w_user_name = Convert.ToString(reader["w_user_name"].ToString());
                            }
                            else
                                w_user_name = null;

                        oldData.w_user_name = w_user_name;

                            if (!Convert.IsDBNull(reader["w_user_email"]))
                            {
                                w_user_email = Convert.ToString(reader["w_user_email"].ToString());
                            }
                            else
                                w_user_email = null;

                        oldData.w_user_email = w_user_email;

                            if (!Convert.IsDBNull(reader["w_user_mobile"]))
                            {
                                w_user_mobile = Convert.ToString(reader["w_user_mobile"].ToString());
                            }
                            else
                                w_user_mobile = null;

                        oldData.w_user_mobile = w_user_mobile;

                        if (!Convert.IsDBNull(reader["w_user_img_url"]))
                        {
                            w_user_img_url = Convert.ToString(reader["w_user_img_url"].ToString());
                        }
                        else
                            w_user_img_url = null;

                        oldData.w_user_img_url = w_user_img_url;

                        if (!Convert.IsDBNull(reader["w_user_password"]))
                            {
                                w_user_password = Convert.ToString(reader["w_user_password"].ToString());
                            }
                            else
                                w_user_password = null;

                        oldData.w_user_password = w_user_password;

                            // A byte conversion that fails here aborts the load through the catch
                            // block, leaving the instance partly refreshed.
                            if (!Convert.IsDBNull(reader["w_user_is_verified"]))
                            {
                                w_user_is_verified = Convert.ToByte(reader["w_user_is_verified"].ToString());
                            }
                            else
                                w_user_is_verified = null;

                        oldData.w_user_is_verified = w_user_is_verified;

                            if (!Convert.IsDBNull(reader["w_user_is_reset_mode"]))
                            {
                                w_user_is_reset_mode = Convert.ToByte(reader["w_user_is_reset_mode"].ToString());
                            }
                            else
                                w_user_is_reset_mode = null;

                        oldData.w_user_is_reset_mode = w_user_is_reset_mode;

                            if (!Convert.IsDBNull(reader["w_user_address"]))
                            {
                                w_user_address = Convert.ToString(reader["w_user_address"].ToString());
                            }
                            else
                                w_user_address = null;

                        oldData.w_user_address = w_user_address;

                            if (!Convert.IsDBNull(reader["w_user_lang"]))
                            {
                                w_user_lang = Convert.ToString(reader["w_user_lang"].ToString());
                            }
                            else
                                w_user_lang = null;

                        oldData.w_user_lang = w_user_lang;

                            if (!Convert.IsDBNull(reader["w_user_lat"]))
                            {
                                w_user_lat = Convert.ToString(reader["w_user_lat"].ToString());
                            }
                            else
                                w_user_lat = null;

                        oldData.w_user_lat = w_user_lat;

                            if (!Convert.IsDBNull(reader["w_user_agegroupid"]))
                            {
                                w_user_agegroupid = Convert.ToInt64(reader["w_user_agegroupid"].ToString());
                            }
                            else
                                w_user_agegroupid = null;

                        oldData.w_user_agegroupid = w_user_agegroupid;

                            if (!Convert.IsDBNull(reader["w_user_placeid"]))
                            {
                                w_user_placeid = Convert.ToInt64(reader["w_user_placeid"].ToString());
                            }
                            else
                                w_user_placeid = null;

                        oldData.w_user_placeid = w_user_placeid;

                            // Status is stored as a nullable byte and goes through the same
                            // text-to-byte parse as the other flag columns.
                            if (!Convert.IsDBNull(reader["w_user_status"]))
                            {
                                w_user_status = Convert.ToByte(reader["w_user_status"].ToString());
                            }
                            else
                                w_user_status = null;

                        oldData.w_user_status = w_user_status;

                            if (!Convert.IsDBNull(reader["w_user_social_Id"]))
                            {
                                w_user_social_Id = Convert.ToString(reader["w_user_social_Id"].ToString());
                            }
                            else
                                w_user_social_Id = null;

                        oldData.w_user_social_Id = w_user_social_Id;

                            // This field defaults to 0 on NULL, matching the mapping used in the
                            // other overloads.
                            if (!Convert.IsDBNull(reader["w_user_registration_type_luv_id"]))
                            {
                                w_user_registration_type_luv_id = Convert.ToInt64(reader["w_user_registration_type_luv_id"].ToString());
                            }
                            else
                                w_user_registration_type_luv_id = 0;

                        oldData.w_user_registration_type_luv_id = w_user_registration_type_luv_id;

                            if (!Convert.IsDBNull(reader["w_user_registration_type_title_id"]))
                            {
                                w_user_registration_type_title_id = Convert.ToInt64(reader["w_user_registration_type_title_id"].ToString());
                            }
                            else
                                w_user_registration_type_title_id = 0;

                        oldData.w_user_registration_type_title_id = w_user_registration_type_title_id;

                            if (!Convert.IsDBNull(reader["w_user_genderid"]))
                            {
                                w_user_genderid = Convert.ToInt64(reader["w_user_genderid"].ToString());
                            }
                            else
                                w_user_genderid = null;

                        oldData.w_user_genderid = w_user_genderid;

                            // The date is parsed from text, so its result depends on the current
                            // culture, and NULL maps to default(DateTime).
                            if (!Convert.IsDBNull(reader["w_user_LastActiveDate"]))
                            {
                                w_user_LastActiveDate = Convert.ToDateTime(reader["w_user_LastActiveDate"].ToString());
                            }
                            else
                                w_user_LastActiveDate = default(DateTime);

                        oldData.w_user_LastActiveDate = w_user_LastActiveDate;

                        // Runs only when a row was found and every field was assigned.
                        ResetChangesFlags();
                }
                    else
                    {
                        // The reader is closed before throwing, because the throw skips the Close
                        // call further down.
                        reader.Close();
                        // Unlike the out overloads, this variant treats a missing row as an error.
                        // The caught exception makes it return false, or rethrow when
                        // debugExceptionsMode is set.
                        throw (new Exception("Record not found"));
                    }

                    // Reached only when a row was found, so true here always means this instance
                    // was loaded.
                    reader.Close();
                    return true;
                }
                catch (Exception e)
                {
                    // The same debug handling as the other overloads: show the message, optionally
                    // rethrow, otherwise report failure.
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }
                // Failure leaves the instance with whatever fields were assigned before the error,
                // and no oldData reset is guaranteed.
                return false;

            }
            // get single recrod by primary key 
            public bool GetRecord(out ClsWeb_users web_users)
            {
                // The key condition is built the same way as in the parameterless overload. With
                // df_w_user_id = 7 it becomes " WHERE w_user_id='7'".
                string cond;
                cond = " WHERE ";
                cond = cond + "w_user_id='" + df_w_user_id.ToString() + "' AND ";
                cond = cond.Substring(0, cond.Length - 5);


                // The new object is built through the constructor that takes df_w_user_id, then
                // has its fields overwritten from the row. It is replaced by null when no row
                // matches.
                web_users = new ClsWeb_users(df_w_user_id);

                string mySQL;
                mySQL = "SELECT * FROM [web_users]" + cond;
                SqlEngine engine;
                SqlDataReader reader;
                try
                {
                    engine = new SqlEngine(connectionString);
                    // A false result from ReadData is turned into an exception and handled by the
                    // catch block.
                    if (!engine.ReadData(mySQL, out reader))
                        throw (new Exception("Error in Get function"));
                    // A missing row is not an error here. web_users becomes null and the method
                    // still returns true.
                    if (reader.Read())
                    {
                        
                            if (!Convert.IsDBNull(reader["w_user_id"]))
                            {
                                web_users.w_user_id = Convert.ToInt64(reader["w_user_id"].ToString());
                            }
                            else
                                web_users.w_user_id = 0;

                        web_users.oldData.w_user_id = web_users.w_user_id;

                            if (!Convert.IsDBNull(reader["w_user_guest_id"]))
                            {
                                web_users.w_user_guest_id = Convert.ToString(reader["w_user_guest_id"].ToString());
                            }
                            else
                                web_users.w_user_guest_id = null;

                        web_users.oldData.w_user_guest_id = web_users.w_user_guest_id;

                            if (!Convert.IsDBNull(reader["w_user_full_name"]))
                            {
                                web_users.w_user_full_name = Convert.ToString(reader["w_user_full_name"].ToString());
                            }
                            else
                                web_users.w_user_full_name = null;

                        web_users.oldData.w_user_full_name = web_users.w_user_full_name;

                            if (!Convert.IsDBNull(reader["w_user_name"]))
                            {
                                web_users.w_user_name = Convert.ToString(reader["w_user_name"].ToString());
                            }
                            else
                                web_users.w_user_name = null;

                        web_users.oldData.w_user_name = web_users.w_user_name;

                            if (!Convert.IsDBNull(reader["w_user_email"]))
                            {
                                web_users.w_user_email = Convert.ToString(reader["w_user_email"].ToString());
                            }
                            else
                                web_users.w_user_email = null;

                        web_users.oldData.w_user_email = web_users.w_user_email;

                            if (!Convert.IsDBNull(reader["w_user_mobile"]))
                            {
                                web_users.w_user_mobile = Convert.ToString(reader["w_user_mobile"].ToString());
                            }
                            else
                                web_users.w_user_mobile = null;

                        web_users.oldData.w_user_mobile = web_users.w_user_mobile;


                        // Text columns map NULL to null and keep every other value as its string
                        // form.
                        if (!Convert.IsDBNull(reader["w_user_img_url"]))
                        {
                            web_users.w_user_img_url = Convert.ToString(reader["w_user_img_url"].ToString());
                        }
                        else
                            web_users.w_user_img_url = null;

                        web_users.oldData.w_user_img_url = web_users.w_user_img_url;

                        if (!Convert.IsDBNull(reader["w_user_password"]))
                            {
                                web_users.w_user_password = Convert.ToString(reader["w_user_password"].ToString());
                            }
                            else
                                web_users.w_user_password = null;

                        web_users.oldData.w_user_password = web_users.w_user_password;

                            if (!Convert.IsDBNull(reader["w_user_is_verified"]))
                            {
                                web_users.w_user_is_verified = Convert.ToByte(reader["w_user_is_verified"].ToString());
                            }
                            else
                                web_users.w_user_is_verified = null;

                        web_users.oldData.w_user_is_verified = web_users.w_user_is_verified;

                            if (!Convert.IsDBNull(reader["w_user_is_reset_mode"]))
                            {
                                web_users.w_user_is_reset_mode = Convert.ToByte(reader["w_user_is_reset_mode"].ToString());
                            }
                            else
                                web_users.w_user_is_reset_mode = null;

                        web_users.oldData.w_user_is_reset_mode = web_users.w_user_is_reset_mode;

                            if (!Convert.IsDBNull(reader["w_user_address"]))
                            {
                                web_users.w_user_address = Convert.ToString(reader["w_user_address"].ToString());
                            }
                            else
                                web_users.w_user_address = null;

                        web_users.oldData.w_user_address = web_users.w_user_address;

                            if (!Convert.IsDBNull(reader["w_user_lang"]))
                            {
                                web_users.w_user_lang = Convert.ToString(reader["w_user_lang"].ToString());
                            }
                            else
                                web_users.w_user_lang = null;

                        web_users.oldData.w_user_lang = web_users.w_user_lang;

                            if (!Convert.IsDBNull(reader["w_user_lat"]))
                            {
                                web_users.w_user_lat = Convert.ToString(reader["w_user_lat"].ToString());
                            }
                            else
                                web_users.w_user_lat = null;

                        web_users.oldData.w_user_lat = web_users.w_user_lat;

                            if (!Convert.IsDBNull(reader["w_user_agegroupid"]))
                            {
                                web_users.w_user_agegroupid = Convert.ToInt64(reader["w_user_agegroupid"].ToString());
                            }
                            else
                                web_users.w_user_agegroupid = null;

                        web_users.oldData.w_user_agegroupid = web_users.w_user_agegroupid;

                            if (!Convert.IsDBNull(reader["w_user_placeid"]))
                            {
                                web_users.w_user_placeid = Convert.ToInt64(reader["w_user_placeid"].ToString());
                            }
                            else
                                web_users.w_user_placeid = null;

                        web_users.oldData.w_user_placeid = web_users.w_user_placeid;

                            if (!Convert.IsDBNull(reader["w_user_status"]))
                            {
                                web_users.w_user_status = Convert.ToByte(reader["w_user_status"].ToString());
                            }
                            else
                                web_users.w_user_status = null;

                        web_users.oldData.w_user_status = web_users.w_user_status;

                            if (!Convert.IsDBNull(reader["w_user_social_Id"]))
                            {
                                web_users.w_user_social_Id = Convert.ToString(reader["w_user_social_Id"].ToString());
                            }
                            else
                                web_users.w_user_social_Id = null;

                        web_users.oldData.w_user_social_Id = web_users.w_user_social_Id;

                            if (!Convert.IsDBNull(reader["w_user_registration_type_luv_id"]))
                            {
                                web_users.w_user_registration_type_luv_id = Convert.ToInt64(reader["w_user_registration_type_luv_id"].ToString());
                            }
                            else
                                web_users.w_user_registration_type_luv_id = 0;

                        web_users.oldData.w_user_registration_type_luv_id = web_users.w_user_registration_type_luv_id;

                            if (!Convert.IsDBNull(reader["w_user_registration_type_title_id"]))
                            {
                                web_users.w_user_registration_type_title_id = Convert.ToInt64(reader["w_user_registration_type_title_id"].ToString());
                            }
                            else
                                web_users.w_user_registration_type_title_id = 0;

                        web_users.oldData.w_user_registration_type_title_id = web_users.w_user_registration_type_title_id;

                            if (!Convert.IsDBNull(reader["w_user_genderid"]))
                            {
                                web_users.w_user_genderid = Convert.ToInt64(reader["w_user_genderid"].ToString());
                            }
                            else
                                web_users.w_user_genderid = null;

                        web_users.oldData.w_user_genderid = web_users.w_user_genderid;

                            if (!Convert.IsDBNull(reader["w_user_LastActiveDate"]))
                            {
                                web_users.w_user_LastActiveDate = Convert.ToDateTime(reader["w_user_LastActiveDate"].ToString());
                            }
                            else
                                web_users.w_user_LastActiveDate = default(DateTime);

                        web_users.oldData.w_user_LastActiveDate = web_users.w_user_LastActiveDate;

                        // Called on the returned object, not on this instance, once all of its
                        // fields and oldData entries are set.
                        web_users.ResetChangesFlags();
                }
                    else
                        web_users = null;

                    // True covers both the found and not-found cases. Callers check web_users for
                    // null to tell which one happened.
                    reader.Close();
                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }
                // Any caught failure yields null and false. A rethrow under debugExceptionsMode
                // skips this entirely.
                web_users = null;
                return false;
            }
            // get multiple recrods by filter condition
            public bool GetRecords(string condition, out ArrayList web_usersRecords)
            {
                // The list is created before the query, so callers always receive a non-null
                // ArrayList, even when the method fails.
                web_usersRecords = new ArrayList();
                ClsWeb_users web_users;
                string mySQL;
                // The condition is appended after " WHERE " as given. It must be a complete
                // boolean expression, and an empty condition leaves an invalid statement that
                // fails in ReadData.
                mySQL = "SELECT * FROM [web_users]";
                mySQL = mySQL + " WHERE " + condition;

                SqlDataReader reader;
                try
                {
                    // Uses the shared sqlEngine member instead of opening a new SqlEngine, so it
                    // depends on sqlEngine already being set up.
                    if (!sqlEngine.ReadData(mySQL, out reader))
                        throw (new Exception("Error in Get function"));
                    // Every matching row is read in order. Zero matches leave the list empty and
                    // still return true.
                    while (reader.Read())
                    {

                        // A new object is created for each row, so the list never holds the same
                        // instance twice.
                        web_users = new ClsWeb_users();

                        
                            // The per-column NULL mappings are the same as in the single-record
                            // overloads: 0 for w_user_id and the registration ids, null for other
                            // nullable fields, and default(DateTime) for the date.
                            if (!Convert.IsDBNull(reader["w_user_id"]))
                            {
                                web_users.w_user_id = Convert.ToInt64(reader["w_user_id"].ToString());
                            }
                            else
                                web_users.w_user_id = 0;

                        web_users.oldData.w_user_id = web_users.w_user_id;

                            if (!Convert.IsDBNull(reader["w_user_guest_id"]))
                            {
                                web_users.w_user_guest_id = Convert.ToString(reader["w_user_guest_id"].ToString());
                            }
                            else
                                web_users.w_user_guest_id = null;

                        web_users.oldData.w_user_guest_id = web_users.w_user_guest_id;

                            if (!Convert.IsDBNull(reader["w_user_full_name"]))
                            {
                                web_users.w_user_full_name = Convert.ToString(reader["w_user_full_name"].ToString());
                            }
                            else
                                web_users.w_user_full_name = null;

                        web_users.oldData.w_user_full_name = web_users.w_user_full_name;

                            if (!Convert.IsDBNull(reader["w_user_name"]))
                            {
                                web_users.w_user_name = Convert.ToString(reader["w_user_name"].ToString());
                            }
                            else
                                web_users.w_user_name = null;

                        web_users.oldData.w_user_name = web_users.w_user_name;

                            if (!Convert.IsDBNull(reader["w_user_email"]))
                            {
                                web_users.w_user_email = Convert.ToString(reader["w_user_email"].ToString());
                            }
                            else
                                web_users.w_user_email = null;

                        web_users.oldData.w_user_email = web_users.w_user_email;

                            if (!Convert.IsDBNull(reader["w_user_mobile"]))
                            {
                                web_users.w_user_mobile = Convert.ToString(reader["w_user_mobile"].ToString());
                            }
                            else
                                web_users.w_user_mobile = null;

                        web_users.oldData.w_user_mobile = web_users.w_user_mobile;

                        if (!Convert.IsDBNull(reader["w_user_img_url"]))
                        {
                            web_users.w_user_img_url = Convert.ToString(reader["w_user_img_url"].ToString());
                        }
                        else
                            web_users.w_user_img_url = null;

                        web_users.oldData.w_user_img_url = web_users.w_user_img_url;
                        if (!Convert.IsDBNull(reader["w_user_password"]))
                            {
                                web_users.w_user_password = Convert.ToString(reader["w_user_password"].ToString());
                            }
                            else
                                web_users.w_user_password = null;

                        web_users.oldData.w_user_password = web_users.w_user_password;

                            if (!Convert.IsDBNull(reader["w_user_is_verified"]))
                            {
                                web_users.w_user_is_verified = Convert.ToByte(reader["w_user_is_verified"].ToString());
                            }
                            else
                                web_users.w_user_is_verified = null;

                        web_users.oldData.w_user_is_verified = web_users.w_user_is_verified;

                            if (!Convert.IsDBNull(reader["w_user_is_reset_mode"]))
                            {
                                web_users.w_user_is_reset_mode = Convert.ToByte(reader["w_user_is_reset_mode"].ToString());
                            }
                            else
                                web_users.w_user_is_reset_mode = null;

                        web_users.oldData.w_user_is_reset_mode = web_users.w_user_is_reset_mode;

                            if (!Convert.IsDBNull(reader["w_user_address"]))
                            {
                                web_users.w_user_address = Convert.ToString(reader["w_user_address"].ToString());
                            }
                            else
                                web_users.w_user_address = null;

                        web_users.oldData.w_user_address = web_users.w_user_address;

                            if (!Convert.IsDBNull(reader["w_user_lang"]))
                            {
                                web_users.w_user_lang = Convert.ToString(reader["w_user_lang"].ToString());
                            }
                            else
                                web_users.w_user_lang = null;

                        web_users.oldData.w_user_lang = web_users.w_user_lang;

                            if (!Convert.IsDBNull(reader["w_user_lat"]))
                            {
                                web_users.w_user_lat = Convert.ToString(reader["w_user_lat"].ToString());
                            }
                            else
                                web_users.w_user_lat = null;

                        web_users.oldData.w_user_lat = web_users.w_user_lat;

                            if (!Convert.IsDBNull(reader["w_user_agegroupid"]))
                            {
                                web_users.w_user_agegroupid = Convert.ToInt64(reader["w_user_agegroupid"].ToString());
                            }
                            else
                                web_users.w_user_agegroupid = null;

                        web_users.oldData.w_user_agegroupid = web_users.w_user_agegroupid;

                            if (!Convert.IsDBNull(reader["w_user_placeid"]))
                            {
                                web_users.w_user_placeid = Convert.ToInt64(reader["w_user_placeid"].ToString());
                            }
                            else
                                web_users.w_user_placeid = null;

                        web_users.oldData.w_user_placeid = web_users.w_user_placeid;

                            if (!Convert.IsDBNull(reader["w_user_status"]))
                            {
                                web_users.w_user_status = Convert.ToByte(reader["w_user_status"].ToString());
                            }
                            else
                                web_users.w_user_status = null;

                        web_users.oldData.w_user_status = web_users.w_user_status;

                            if (!Convert.IsDBNull(reader["w_user_social_Id"]))
                            {
                                web_users.w_user_social_Id = Convert.ToString(reader["w_user_social_Id"].ToString());
                            }
                            else
                                web_users.w_user_social_Id = null;

                        web_users.oldData.w_user_social_Id = web_users.w_user_social_Id;

                            // Both registration type ids fall back to 0 on NULL, so 0 in the list
                            // can mean either a stored 0 or a missing value.
                            if (!Convert.IsDBNull(reader["w_user_registration_type_luv_id"]))
                            {
                                web_users.w_user_registration_type_luv_id = Convert.ToInt64(reader["w_user_registration_type_luv_id"].ToString());
                            }
                            else
                                web_users.w_user_registration_type_luv_id = 0;

                        web_users.oldData.w_user_registration_type_luv_id = web_users.w_user_registration_type_luv_id;

                            if (!Convert.IsDBNull(reader["w_user_registration_type_title_id"]))
                            {
                                web_users.w_user_registration_type_title_id = Convert.ToInt64(reader["w_user_registration_type_title_id"].ToString());
                            }
                            else
                                web_users.w_user_registration_type_title_id = 0;

                        web_users.oldData.w_user_registration_type_title_id = web_users.w_user_registration_type_title_id;

                            if (!Convert.IsDBNull(reader["w_user_genderid"]))
                            {
                                web_users.w_user_genderid = Convert.ToInt64(reader["w_user_genderid"].ToString());
                            }
                            else
                                web_users.w_user_genderid = null;

                        web_users.oldData.w_user_genderid = web_users.w_user_genderid;

                            // The date is parsed from its string form under the current culture. A
                            // value that fails to parse aborts the whole listing through the catch
                            // block.
                            if (!Convert.IsDBNull(reader["w_user_LastActiveDate"]))
                            {
                                web_users.w_user_LastActiveDate = Convert.ToDateTime(reader["w_user_LastActiveDate"].ToString());
                            }
                            else
                                web_users.w_user_LastActiveDate = default(DateTime);

                        web_users.oldData.w_user_LastActiveDate = web_users.w_user_LastActiveDate;

                        // Runs on each row's object just before it is added, so every item in the
                        // list has its oldData matching the loaded values.
                        web_users.ResetChangesFlags();
                    // Items are stored as object in the untyped ArrayList, so callers cast them
                    // back to ClsWeb_users.
                    web_usersRecords.Add(web_users);
                    }

                    // The reader is closed only after all rows have been read. The list then holds
                    // one object per row, in the order the database returned them.
                    reader.Close();
                    return true;
                }
                catch (Exception e)
                {
                    // Rows converted before an error stay in web_usersRecords, so on a false
                    // return the list may be partly filled, not empty.
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }
                // False tells the caller the listing was interrupted. The list contents should not
                // be taken as the full result.
                return false;
            }
        #endregion            
    }
    #endregion
}
