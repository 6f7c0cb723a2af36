using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using GenericDBEngine;

public static partial class ClsFenmevik
{
    public partial class ClsNotifications
    {
        // This function is used to read a Notifications record from the DB.
        // The PK of the record to read is the one this object was created with,
        // and you have to pass an uninitialized object of type ClsNotifications.
        // This function will retrieve the data from the DB and set it's values to the
        // object you passed, if found.
        // Return False in case of Error, True otherwise, with a null object if not found.
        public bool GetRecord(out ClsNotifications Notifications)
        {
            string condition = " WHERE ";
            condition = condition + "not_id='" + df_not_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);

            Notifications = new ClsNotifications(df_not_id);

            string sSQL = @"SELECT * FROM [Notifications]" + condition;
            SqlEngine sqlEngine;
            SqlDataReader sqlDataReader;

            try
            {
                sqlEngine = new SqlEngine(connectionString);
                if (!sqlEngine.ReadData(sSQL, out sqlDataReader))
                    throw new Exception("Error in Get function");

                if (sqlDataReader.Read())
                {
                    if (!Convert.IsDBNull(sqlDataReader["not_id"]))
                        Notifications.not_id = Convert.ToInt64(sqlDataReader["not_id"].ToString());
                    else
                        Notifications.not_id = 0;
                    Notifications.oldData.not_id = Notifications.not_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_type_id_luv_id"]))
                        Notifications.not_type_id_luv_id = Convert.ToInt64(sqlDataReader["not_type_id_luv_id"].ToString());
                    else
                        Notifications.not_type_id_luv_id = 0;
                    Notifications.oldData.not_type_id_luv_id = Notifications.not_type_id_luv_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_type_id_title_id"]))
                        Notifications.not_type_id_title_id = Convert.ToInt64(sqlDataReader["not_type_id_title_id"].ToString());
                    else
                        Notifications.not_type_id_title_id = 0;
                    Notifications.oldData.not_type_id_title_id = Notifications.not_type_id_title_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_msg_ar"]))
                        Notifications.not_msg_ar = Convert.ToString(sqlDataReader["not_msg_ar"].ToString());
                    else
                        Notifications.not_msg_ar = null;
                    Notifications.oldData.not_msg_ar = Notifications.not_msg_ar;

                    if (!Convert.IsDBNull(sqlDataReader["not_msg_en"]))
                        Notifications.not_msg_en = Convert.ToString(sqlDataReader["not_msg_en"].ToString());
                    else
                        Notifications.not_msg_en = null;
                    Notifications.oldData.not_msg_en = Notifications.not_msg_en;

                    if (!Convert.IsDBNull(sqlDataReader["not_url"]))
                        Notifications.not_url = Convert.ToString(sqlDataReader["not_url"].ToString());
                    else
                        Notifications.not_url = null;
                    Notifications.oldData.not_url = Notifications.not_url;

                    if (!Convert.IsDBNull(sqlDataReader["not_duration_start_date"]))
                        Notifications.not_duration_start_date = Convert.ToDateTime(sqlDataReader["not_duration_start_date"].ToString());
                    else
                        Notifications.not_duration_start_date = null;
                    Notifications.oldData.not_duration_start_date = Notifications.not_duration_start_date;

                    if (!Convert.IsDBNull(sqlDataReader["not_duration_end_date"]))
                        Notifications.not_duration_end_date = Convert.ToDateTime(sqlDataReader["not_duration_end_date"].ToString());
                    else
                        Notifications.not_duration_end_date = null;
                    Notifications.oldData.not_duration_end_date = Notifications.not_duration_end_date;

                    if (!Convert.IsDBNull(sqlDataReader["not_frequency_status_luv_id"]))
                        Notifications.not_frequency_status_luv_id = Convert.ToInt64(sqlDataReader["not_frequency_status_luv_id"].ToString());
                    else
                        Notifications.not_frequency_status_luv_id = 0;
                    Notifications.oldData.not_frequency_status_luv_id = Notifications.not_frequency_status_luv_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_frequency_status_title_id"]))
                        Notifications.not_frequency_status_title_id = Convert.ToInt64(sqlDataReader["not_frequency_status_title_id"].ToString());
                    else
                        Notifications.not_frequency_status_title_id = 0;
                    Notifications.oldData.not_frequency_status_title_id = Notifications.not_frequency_status_title_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_frequency_maximum_limit"]))
                        Notifications.not_frequency_maximum_limit = Convert.ToInt64(sqlDataReader["not_frequency_maximum_limit"].ToString());
                    else
                        Notifications.not_frequency_maximum_limit = null;
                    Notifications.oldData.not_frequency_maximum_limit = Notifications.not_frequency_maximum_limit;

                    if (!Convert.IsDBNull(sqlDataReader["not_frequency_range"]))
                        Notifications.not_frequency_range = Convert.ToByte(sqlDataReader["not_frequency_range"].ToString());
                    else
                        Notifications.not_frequency_range = null;
                    Notifications.oldData.not_frequency_range = Notifications.not_frequency_range;

                    if (!Convert.IsDBNull(sqlDataReader["not_image_status_luv_id"]))
                        Notifications.not_image_status_luv_id = Convert.ToInt64(sqlDataReader["not_image_status_luv_id"].ToString());
                    else
                        Notifications.not_image_status_luv_id = null;
                    Notifications.oldData.not_image_status_luv_id = Notifications.not_image_status_luv_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_image_status_title_id"]))
                        Notifications.not_image_status_title_id = Convert.ToInt64(sqlDataReader["not_image_status_title_id"].ToString());
                    else
                        Notifications.not_image_status_title_id = null;
                    Notifications.oldData.not_image_status_title_id = Notifications.not_image_status_title_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_image_path"]))
                        Notifications.not_image_path = Convert.ToString(sqlDataReader["not_image_path"].ToString());
                    else
                        Notifications.not_image_path = null;
                    Notifications.oldData.not_image_path = Notifications.not_image_path;

                    if (!Convert.IsDBNull(sqlDataReader["not_users_group"]))
                        Notifications.not_users_group = Convert.ToInt64(sqlDataReader["not_users_group"].ToString());
                    else
                        Notifications.not_users_group = 0;
                    Notifications.oldData.not_users_group = Notifications.not_users_group;

                    if (!Convert.IsDBNull(sqlDataReader["not_user_group_percentage"]))
                        Notifications.not_user_group_percentage = Convert.ToInt64(sqlDataReader["not_user_group_percentage"].ToString());
                    else
                        Notifications.not_user_group_percentage = null;
                    Notifications.oldData.not_user_group_percentage = Notifications.not_user_group_percentage;

                    if (!Convert.IsDBNull(sqlDataReader["not_offers_type_id_luv_id"]))
                        Notifications.not_offers_type_id_luv_id = Convert.ToInt64(sqlDataReader["not_offers_type_id_luv_id"].ToString());
                    else
                        Notifications.not_offers_type_id_luv_id = null;
                    Notifications.oldData.not_offers_type_id_luv_id = Notifications.not_offers_type_id_luv_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_offers_type_id_title_id"]))
                        Notifications.not_offers_type_id_title_id = Convert.ToInt64(sqlDataReader["not_offers_type_id_title_id"].ToString());
                    else
                        Notifications.not_offers_type_id_title_id = null;
                    Notifications.oldData.not_offers_type_id_title_id = Notifications.not_offers_type_id_title_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_offers_from_market_or_company"]))
                        Notifications.not_offers_from_market_or_company = Convert.ToInt64(sqlDataReader["not_offers_from_market_or_company"].ToString());
                    else
                        Notifications.not_offers_from_market_or_company = null;
                    Notifications.oldData.not_offers_from_market_or_company = Notifications.not_offers_from_market_or_company;

                    if (!Convert.IsDBNull(sqlDataReader["not_status"]))
                        Notifications.not_status = Convert.ToByte(sqlDataReader["not_status"].ToString());
                    else
                        Notifications.not_status = null;
                    Notifications.oldData.not_status = Notifications.not_status;

                    Notifications.ResetChangesFlags();
                }
                else
                    Notifications = null;

                sqlDataReader.Close();
                return true;
            }
            catch (Exception e)
            {
                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw e;
            }
            Notifications = null;
            return false;
        }

        // This function is used to read a record from the DB by sending a conditional string.
        // You have to pass a valid SQL condition as a string, and an array list of ClsNotifications.
        // This function will store all records that meet the sent condition in the passed
        // arrayList as ClsNotifications objects, if found.
        // Return False in case of Error, True in all other cases.
        public bool GetRecords(string condition, out ArrayList NotificationsRecords)
        {
            NotificationsRecords = new ArrayList();
            ClsNotifications Notifications;

            string sSQL = @"SELECT * FROM [Notifications]";
            sSQL = sSQL + " WHERE " + condition;

            try
            {
                if (!sqlEngine.ReadData(sSQL, out SqlDataReader sqlDataReader))
                    throw new Exception("Error in Get function");

                while (sqlDataReader.Read())
                {
                    Notifications = new ClsNotifications();

                    if (!Convert.IsDBNull(sqlDataReader["not_id"]))
                        Notifications.not_id = Convert.ToInt64(sqlDataReader["not_id"].ToString());
                    else
                        Notifications.not_id = 0;
                    Notifications.oldData.not_id = Notifications.not_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_type_id_luv_id"]))
                        Notifications.not_type_id_luv_id = Convert.ToInt64(sqlDataReader["not_type_id_luv_id"].ToString());
                    else
                        Notifications.not_type_id_luv_id = 0;
                    Notifications.oldData.not_type_id_luv_id = Notifications.not_type_id_luv_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_type_id_title_id"]))
                        Notifications.not_type_id_title_id = Convert.ToInt64(sqlDataReader["not_type_id_title_id"].ToString());
                    else
                        Notifications.not_type_id_title_id = 0;
                    Notifications.oldData.not_type_id_title_id = Notifications.not_type_id_title_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_msg_ar"]))
                        Notifications.not_msg_ar = Convert.ToString(sqlDataReader["not_msg_ar"].ToString());
                    else
                        Notifications.not_msg_ar = null;
                    Notifications.oldData.not_msg_ar = Notifications.not_msg_ar;

                    if (!Convert.IsDBNull(sqlDataReader["not_msg_en"]))
                        Notifications.not_msg_en = Convert.ToString(sqlDataReader["not_msg_en"].ToString());
                    else
                        Notifications.not_msg_en = null;
                    Notifications.oldData.not_msg_en = Notifications.not_msg_en;

                    if (!Convert.IsDBNull(sqlDataReader["not_url"]))
                        Notifications.not_url = Convert.ToString(sqlDataReader["not_url"].ToString());
                    else
                        Notifications.not_url = null;
                    Notifications.oldData.not_url = Notifications.not_url;

                    if (!Convert.IsDBNull(sqlDataReader["not_duration_start_date"]))
                        Notifications.not_duration_start_date = Convert.ToDateTime(sqlDataReader["not_duration_start_date"].ToString());
                    else
                        Notifications.not_duration_start_date = null;
                    Notifications.oldData.not_duration_start_date = Notifications.not_duration_start_date;

                    if (!Convert.IsDBNull(sqlDataReader["not_duration_end_date"]))
                        Notifications.not_duration_end_date = Convert.ToDateTime(sqlDataReader["not_duration_end_date"].ToString());
                    else
                        Notifications.not_duration_end_date = null;
                    Notifications.oldData.not_duration_end_date = Notifications.not_duration_end_date;

                    if (!Convert.IsDBNull(sqlDataReader["not_frequency_status_luv_id"]))
                        Notifications.not_frequency_status_luv_id = Convert.ToInt64(sqlDataReader["not_frequency_status_luv_id"].ToString());
                    else
                        Notifications.not_frequency_status_luv_id = 0;
                    Notifications.oldData.not_frequency_status_luv_id = Notifications.not_frequency_status_luv_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_frequency_status_title_id"]))
                        Notifications.not_frequency_status_title_id = Convert.ToInt64(sqlDataReader["not_frequency_status_title_id"].ToString());
                    else
                        Notifications.not_frequency_status_title_id = 0;
                    Notifications.oldData.not_frequency_status_title_id = Notifications.not_frequency_status_title_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_frequency_maximum_limit"]))
                        Notifications.not_frequency_maximum_limit = Convert.ToInt64(sqlDataReader["not_frequency_maximum_limit"].ToString());
                    else
                        Notifications.not_frequency_maximum_limit = null;
                    Notifications.oldData.not_frequency_maximum_limit = Notifications.not_frequency_maximum_limit;

                    if (!Convert.IsDBNull(sqlDataReader["not_frequency_range"]))
                        Notifications.not_frequency_range = Convert.ToByte(sqlDataReader["not_frequency_range"].ToString());
                    else
                        Notifications.not_frequency_range = null;
                    Notifications.oldData.not_frequency_range = Notifications.not_frequency_range;

                    if (!Convert.IsDBNull(sqlDataReader["not_image_status_luv_id"]))
                        Notifications.not_image_status_luv_id = Convert.ToInt64(sqlDataReader["not_image_status_luv_id"].ToString());
                    else
                        Notifications.not_image_status_luv_id = null;
                    Notifications.oldData.not_image_status_luv_id = Notifications.not_image_status_luv_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_image_status_title_id"]))
                        Notifications.not_image_status_title_id = Convert.ToInt64(sqlDataReader["not_image_status_title_id"].ToString());
                    else
                        Notifications.not_image_status_title_id = null;
                    Notifications.oldData.not_image_status_title_id = Notifications.not_image_status_title_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_image_path"]))
                        Notifications.not_image_path = Convert.ToString(sqlDataReader["not_image_path"].ToString());
                    else
                        Notifications.not_image_path = null;
                    Notifications.oldData.not_image_path = Notifications.not_image_path;

                    if (!Convert.IsDBNull(sqlDataReader["not_users_group"]))
                        Notifications.not_users_group = Convert.ToInt64(sqlDataReader["not_users_group"].ToString());
                    else
                        Notifications.not_users_group = 0;
                    Notifications.oldData.not_users_group = Notifications.not_users_group;

                    if (!Convert.IsDBNull(sqlDataReader["not_user_group_percentage"]))
                        Notifications.not_user_group_percentage = Convert.ToInt64(sqlDataReader["not_user_group_percentage"].ToString());
                    else
                        Notifications.not_user_group_percentage = null;
                    Notifications.oldData.not_user_group_percentage = Notifications.not_user_group_percentage;

                    if (!Convert.IsDBNull(sqlDataReader["not_offers_type_id_luv_id"]))
                        Notifications.not_offers_type_id_luv_id = Convert.ToInt64(sqlDataReader["not_offers_type_id_luv_id"].ToString());
                    else
                        Notifications.not_offers_type_id_luv_id = null;
                    Notifications.oldData.not_offers_type_id_luv_id = Notifications.not_offers_type_id_luv_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_offers_type_id_title_id"]))
                        Notifications.not_offers_type_id_title_id = Convert.ToInt64(sqlDataReader["not_offers_type_id_title_id"].ToString());
                    else
                        Notifications.not_offers_type_id_title_id = null;
                    Notifications.oldData.not_offers_type_id_title_id = Notifications.not_offers_type_id_title_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_offers_from_market_or_company"]))
                        Notifications.not_offers_from_market_or_company = Convert.ToInt64(sqlDataReader["not_offers_from_market_or_company"].ToString());
                    else
                        Notifications.not_offers_from_market_or_company = null;
                    Notifications.oldData.not_offers_from_market_or_company = Notifications.not_offers_from_market_or_company;

                    if (!Convert.IsDBNull(sqlDataReader["not_status"]))
                        Notifications.not_status = Convert.ToByte(sqlDataReader["not_status"].ToString());
                    else
                        Notifications.not_status = null;
                    Notifications.oldData.not_status = Notifications.not_status;

                    Notifications.ResetChangesFlags();

                    NotificationsRecords.Add(Notifications);
                }

                sqlDataReader.Close();
                return true;
            }
            catch (Exception e)
            {
                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw e;
            }
            return false;
        }
        // This function is used to read all Notifications records from the DB.
        // You have to pass an array list of ClsNotifications.
        // This function will store all records that exist in the DB in the passed
        // arrayList as ClsNotifications objects.
        // Return False in case of Error, True in all other cases.
        public bool GetAll(out ArrayList NotificationsRecords)
        {
            NotificationsRecords = new ArrayList();
            ClsNotifications Notifications;

            string sSQL = @"SELECT * FROM [Notifications]";

            try
            {
                if (!sqlEngine.ReadData(sSQL, out SqlDataReader sqlDataReader))
                    throw new Exception("Error in Get function");

                while (sqlDataReader.Read())
                {
                    Notifications = new ClsNotifications();

                    if (!Convert.IsDBNull(sqlDataReader["not_id"]))
                        Notifications.not_id = Convert.ToInt64(sqlDataReader["not_id"].ToString());
                    else
                        Notifications.not_id = 0;
                    Notifications.oldData.not_id = Notifications.not_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_type_id_luv_id"]))
                        Notifications.not_type_id_luv_id = Convert.ToInt64(sqlDataReader["not_type_id_luv_id"].ToString());
                    else
                        Notifications.not_type_id_luv_id = 0;
                    Notifications.oldData.not_type_id_luv_id = Notifications.not_type_id_luv_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_type_id_title_id"]))
                        Notifications.not_type_id_title_id = Convert.ToInt64(sqlDataReader["not_type_id_title_id"].ToString());
                    else
                        Notifications.not_type_id_title_id = 0;
                    Notifications.oldData.not_type_id_title_id = Notifications.not_type_id_title_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_msg_ar"]))
                        Notifications.not_msg_ar = Convert.ToString(sqlDataReader["not_msg_ar"].ToString());
                    else
                        Notifications.not_msg_ar = null;
                    Notifications.oldData.not_msg_ar = Notifications.not_msg_ar;

                    if (!Convert.IsDBNull(sqlDataReader["not_msg_en"]))
                        Notifications.not_msg_en = Convert.ToString(sqlDataReader["not_msg_en"].ToString());
                    else
                        Notifications.not_msg_en = null;
                    Notifications.oldData.not_msg_en = Notifications.not_msg_en;

                    if (!Convert.IsDBNull(sqlDataReader["not_url"]))
                        Notifications.not_url = Convert.ToString(sqlDataReader["not_url"].ToString());
                    else
                        Notifications.not_url = null;
                    Notifications.oldData.not_url = Notifications.not_url;

                    if (!Convert.IsDBNull(sqlDataReader["not_duration_start_date"]))
                        Notifications.not_duration_start_date = Convert.ToDateTime(sqlDataReader["not_duration_start_date"].ToString());
                    else
                        Notifications.not_duration_start_date = null;
                    Notifications.oldData.not_duration_start_date = Notifications.not_duration_start_date;

                    if (!Convert.IsDBNull(sqlDataReader["not_duration_end_date"]))
                        Notifications.not_duration_end_date = Convert.ToDateTime(sqlDataReader["not_duration_end_date"].ToString());
                    else
                        Notifications.not_duration_end_date = null;
                    Notifications.oldData.not_duration_end_date = Notifications.not_duration_end_date;

                    if (!Convert.IsDBNull(sqlDataReader["not_frequency_status_luv_id"]))
                        Notifications.not_frequency_status_luv_id = Convert.ToInt64(sqlDataReader["not_frequency_status_luv_id"].ToString());
                    else
                        Notifications.not_frequency_status_luv_id = 0;
                    Notifications.oldData.not_frequency_status_luv_id = Notifications.not_frequency_status_luv_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_frequency_status_title_id"]))
                        Notifications.not_frequency_status_title_id = Convert.ToInt64(sqlDataReader["not_frequency_status_title_id"].ToString());
                    else
                        Notifications.not_frequency_status_title_id = 0;
                    Notifications.oldData.not_frequency_status_title_id = Notifications.not_frequency_status_title_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_frequency_maximum_limit"]))
                        Notifications.not_frequency_maximum_limit = Convert.ToInt64(sqlDataReader["not_frequency_maximum_limit"].ToString());
                    else
                        Notifications.not_frequency_maximum_limit = null;
                    Notifications.oldData.not_frequency_maximum_limit = Notifications.not_frequency_maximum_limit;

                    if (!Convert.IsDBNull(sqlDataReader["not_frequency_range"]))
                        Notifications.not_frequency_range = Convert.ToByte(sqlDataReader["not_frequency_range"].ToString());
                    else
                        Notifications.not_frequency_range = null;
                    Notifications.oldData.not_frequency_range = Notifications.not_frequency_range;

                    if (!Convert.IsDBNull(sqlDataReader["not_image_status_luv_id"]))
                        Notifications.not_image_status_luv_id = Convert.ToInt64(sqlDataReader["not_image_status_luv_id"].ToString());
                    else
                        Notifications.not_image_status_luv_id = null;
                    Notifications.oldData.not_image_status_luv_id = Notifications.not_image_status_luv_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_image_status_title_id"]))
                        Notifications.not_image_status_title_id = Convert.ToInt64(sqlDataReader["not_image_status_title_id"].ToString());
                    else
                        Notifications.not_image_status_title_id = null;
                    Notifications.oldData.not_image_status_title_id = Notifications.not_image_status_title_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_image_path"]))
                        Notifications.not_image_path = Convert.ToString(sqlDataReader["not_image_path"].ToString());
                    else
                        Notifications.not_image_path = null;
                    Notifications.oldData.not_image_path = Notifications.not_image_path;

                    if (!Convert.IsDBNull(sqlDataReader["not_users_group"]))
                        Notifications.not_users_group = Convert.ToInt64(sqlDataReader["not_users_group"].ToString());
                    else
                        Notifications.not_users_group = 0;
                    Notifications.oldData.not_users_group = Notifications.not_users_group;

                    if (!Convert.IsDBNull(sqlDataReader["not_user_group_percentage"]))
                        Notifications.not_user_group_percentage = Convert.ToInt64(sqlDataReader["not_user_group_percentage"].ToString());
                    else
                        Notifications.not_user_group_percentage = null;
                    Notifications.oldData.not_user_group_percentage = Notifications.not_user_group_percentage;

                    if (!Convert.IsDBNull(sqlDataReader["not_offers_type_id_luv_id"]))
                        Notifications.not_offers_type_id_luv_id = Convert.ToInt64(sqlDataReader["not_offers_type_id_luv_id"].ToString());
                    else
                        Notifications.not_offers_type_id_luv_id = null;
                    Notifications.oldData.not_offers_type_id_luv_id = Notifications.not_offers_type_id_luv_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_offers_type_id_title_id"]))
                        Notifications.not_offers_type_id_title_id = Convert.ToInt64(sqlDataReader["not_offers_type_id_title_id"].ToString());
                    else
                        Notifications.not_offers_type_id_title_id = null;
                    Notifications.oldData.not_offers_type_id_title_id = Notifications.not_offers_type_id_title_id;

                    if (!Convert.IsDBNull(sqlDataReader["not_offers_from_market_or_company"]))
                        Notifications.not_offers_from_market_or_company = Convert.ToInt64(sqlDataReader["not_offers_from_market_or_company"].ToString());
                    else
                        Notifications.not_offers_from_market_or_company = null;
                    Notifications.oldData.not_offers_from_market_or_company = Notifications.not_offers_from_market_or_company;

                    if (!Convert.IsDBNull(sqlDataReader["not_status"]))
                        Notifications.not_status = Convert.ToByte(sqlDataReader["not_status"].ToString());
                    else
                        Notifications.not_status = null;
                    Notifications.oldData.not_status = Notifications.not_status;

                    Notifications.ResetChangesFlags();

                    NotificationsRecords.Add(Notifications);
                }

                sqlDataReader.Close();
                return true;
            }
            catch (Exception e)
            {
                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw e;
            }
            return false;
        }

        // This function is used to read the next Notifications record from the DB according
        // to a natural sorting methode.
        // You have to pass the name of a column to compare to,
        // and it's value to be compared with as the first two parameters,
        // and you have to pass an uninitialized object of type ClsNotifications.
        // This function will retrieve the next record from the DB and set it's values to the
        // object you passed, if found.
        // Return False in case of Error, True if found or if no more records exists,
        // and null if not found.
        public bool GetNext(string colName, string cmpValue, out ClsNotifications nextRecord)
        {
            return GetRecord(colName + ">'" + (cmpValue ?? string.Empty).Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
        }
        // This function is used to read the next Notifications record from the DB according
        // to a natural sorting methode, on a condition you send to it.
        // You have to pass the name of a column to compare to,
        // and it's value to be compared with as the first two parameters,
        // a condition as the third parameter,
        // and you have to pass an uninitialized object of type ClsNotifications.
        // This function will retrieve the next record from the DB and set it's values to the
        // object you passed, if found.
        // Return False in case of Error, True if found or if no more records exists,
        // and null if not found.
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsNotifications nextRecord)
        {
            return GetRecord(colName + ">'" + (cmpValue ?? string.Empty).Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }
        // This function is used to read the previous Notifications record from the DB according
        // to a natural sorting methode.
        // You have to pass the name of a column to compare to,
        // and it's value to be compared with as the first two parameters,
        // and you have to pass an uninitialized object of type ClsNotifications.
        // This function will retrieve the previous record from the DB and set it's values to the
        // object you passed, if found.
        // Return False in case of Error, True if found or if no more records exists,
        // and null if not found.
        public bool GetPrevious(string colName, string cmpValue, out ClsNotifications prevRecord)
        {
            return GetRecord(colName + "<'" + (cmpValue ?? string.Empty).Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
        }
        // This function is used to read the previous Notifications record from the DB according
        // to a natural sorting methode, on a condition you send to it.
        // You have to pass the name of a column to compare to,
        // and it's value to be compared with as the first two parameters,
        // a condition as the third parameter,
        // and you have to pass an uninitialized object of type ClsNotifications.
        // This function will retrieve the previous record from the DB and set it's values to the
        // object you passed, if found.
        // Return False in case of Error, True if found or if no more records exists,
        // and null if not found.
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsNotifications prevRecord)
        {
            return GetRecord(colName + "<'" + (cmpValue ?? string.Empty).Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        // This function is used to read the first Notifications record from the DB according
        // to the sorting methode passed to it.
        // You have to pass the name of a column to sort the records with (either asc(defult) or desc)
        // and you have to pass an uninitialized object of type ClsNotifications.
        // This function will retrieve the first record from the DB and set it's values to the
        // object you passed, if found.
        // Return False in case of Error or no records found, True if found,
        public bool GetFirst(string colName, out ClsNotifications firstRecord)
        {           
            firstRecord = null;


            if (!sqlEngine.ReadData(@"SELECT * FROM [Notifications] ORDER BY " + colName, out SqlDataReader sqlDataReader))
                return false;
            else
            {
                if (!GetRecord(sqlDataReader, out firstRecord))
                    throw new Exception("Error in Get function");
                sqlDataReader.Close();
                return true;
            }
        }
        // This function is used to read the first Notifications record from the DB according
        // to the condition and sorting methode passed to it.
        // You have to pass the name of a column to sort the records with (either asc(defult) or desc)
        // and a condition as a SQL condition string as defined in the first parameter
        // and you have to pass an uninitialized object of type ClsNotifications.
        // This function will retrieve the first record from the DB and set it's values to the
        // object you passed, if found.
        // Return False in case of Error or no records found, True if found,
        public bool GetFirst(string colName, string sqlCondition, out ClsNotifications firstRecord)
        {           
            firstRecord = null;
            string condition = " WHERE ";
            condition = condition + sqlCondition;

            if (!sqlEngine.ReadData(@"SELECT * FROM [Notifications]" + condition + " ORDER BY " + colName, out SqlDataReader sqlDataReader))
                return false;
            else
            {
                if (!GetRecord(sqlDataReader, out firstRecord))
                    throw new Exception("Error in Get function");
                sqlDataReader.Close();
                return true;
            }
        }
        // This function is used to read the last Notifications record from the DB according
        // to the sorting methode passed to it.
        // You have to pass the name of a column to sort the records with (either asc(defult) or desc)
        // and you have to pass an uninitialized object of type ClsNotifications.
        // This function will retrieve the last record from the DB and set it's values to the
        // object you passed, if found.
        // Return False in case of Error or no records found, True if found,
        public bool GetLast(string colName, out ClsNotifications lastRecord)
        {
            lastRecord = null;


            if (!sqlEngine.ReadData(@"SELECT * FROM [Notifications] ORDER BY " + colName + " DESC", out SqlDataReader sqlDataReader))
                return false;
            else
            {
                if (!GetRecord(sqlDataReader, out lastRecord))
                    throw new Exception("Error in Get function");
                sqlDataReader.Close();
                return true;
            }
        }
        // This function is used to read the last Notifications record from the DB according
        // to the condition and sorting methode passed to it.
        // You have to pass the name of a column to sort the records with (either asc(defult) or desc)
        // and a condition as a SQL condition string as defined in the first parameter
        // and you have to pass an uninitialized object of type ClsNotifications.
        // This function will retrieve the last record from the DB and set it's values to the
        // object you passed, if found.
        // Return False in case of Error or no records found, True if found,
        public bool GetLast(string colName, string sqlCondition, out ClsNotifications lastRecord)
        {
            lastRecord = null;
            string condition = " WHERE ";
            condition = condition + sqlCondition;

            if (!sqlEngine.ReadData(@"SELECT * FROM [Notifications]" + condition + " ORDER BY " + colName + " DESC", out SqlDataReader sqlDataReader))
                return false;
            else
            {
                if (!GetRecord(sqlDataReader, out lastRecord))
                    throw new Exception("Error in Get function");
                sqlDataReader.Close();
                return true;
            }
        }
    }
}
