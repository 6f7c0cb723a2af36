/*
 * Declares the snapshot type and the static loaders for ClsNotification_in_screens, the mapping of
 * notification_in_screens rows. Each loader appends its condition after WHERE and reads rows into
 * new objects. For each object it assigns nis_not_id, nis_ns_id and nis_status, copies each value
 * into the object's oldData, then calls ResetChangesFlags. Results return through out parameters
 * with a bool for success. Exceptions are caught and shown or rethrown according to debugMode and
 * debugExceptionsMode.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

public static partial class ClsFenmevik
{
    public partial class ClsNotification_in_screens
    {
        #region old data

        /// <summary>
        /// Holds the values last read for one row, which default to 0, 0 and null before any load.
        /// </summary>
        [Serializable()]
        private class OldData
        {
            public System.Int64 nis_not_id = 0;
            public byte nis_ns_id = 0;
            public System.Nullable<byte> nis_status = null;

        }

        #endregion

        #region functions

        /// <summary>
        /// Static, so rows can be loaded without first creating an instance; as a nested class it
        /// can write the private oldData of the objects it builds.
        /// </summary>
        public static class Functions
        {
            public static bool GetRecord(string condition, out ClsNotification_in_screens notification_in_screens)
            {
                // Only the first row matching the condition is used. No match gives a null object
                // and true, while an error gives null and false.
                notification_in_screens = new ClsNotification_in_screens();
                string sqlCommandString = @"SELECT * FROM [notification_in_screens]";
                sqlCommandString += " WHERE " + condition;
                SqlDataReader dr;
                try
                {
                    // Builds its own engine from connectionString, whereas GetRecords and GetAll
                    // use sqlEngine.
                    GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                    if (!sqlEngine.ReadData(sqlCommandString, out dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {
                        // A NULL id becomes 0 and a NULL status stays null. nis_ns_id is converted
                        // to a byte, so a stored value above 255 makes Convert.ToByte throw and
                        // the method return false.
                        if (!Convert.IsDBNull(dr["nis_not_id"]))
                            notification_in_screens.nis_not_id = Convert.ToInt64(dr["nis_not_id"].ToString());
                        else
                            notification_in_screens.nis_not_id = 0;
                        // Copying right after the assignment keeps oldData equal to the value read
                        // from the row.
                        notification_in_screens.oldData.nis_not_id = notification_in_screens.nis_not_id;

                        if (!Convert.IsDBNull(dr["nis_ns_id"]))
                            notification_in_screens.nis_ns_id = Convert.ToByte(dr["nis_ns_id"].ToString());
                        else
                            notification_in_screens.nis_ns_id = 0;
                        notification_in_screens.oldData.nis_ns_id = notification_in_screens.nis_ns_id;

                        if (!Convert.IsDBNull(dr["nis_status"]))
                            notification_in_screens.nis_status = Convert.ToByte(dr["nis_status"].ToString());
                        else
                            notification_in_screens.nis_status = null;
                        notification_in_screens.oldData.nis_status = notification_in_screens.nis_status;

                        // Called once all three columns are set, so the assignments above do not
                        // count as pending changes.
                        notification_in_screens.ResetChangesFlags();
                    }
                    else
                        notification_in_screens = null;
                    // Closed whether or not a row was found.
                    dr.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                notification_in_screens = null;
                return false;
            }

            /// <summary>
            /// Every matching row becomes a new object in reader order, and no match returns an
            /// empty list and true. An error part way through keeps the rows already added but
            /// returns false.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList notification_in_screensRecords)
            {
                notification_in_screensRecords = new ArrayList();
                ClsNotification_in_screens notification_in_screens;
                string sqlCommandString = @"SELECT * FROM [notification_in_screens]";
                sqlCommandString += " WHERE " + condition;
                SqlDataReader dr;
                try
                {
                    // Reads through sqlEngine rather than a new engine; a failed read is raised so
                    // the catch handles it.
                    if (!sqlEngine.ReadData(sqlCommandString, out dr))
                        throw new Exception("Error in Get function");
                    while (dr.Read())
                    {
                        notification_in_screens = new ClsNotification_in_screens();

                        if (!Convert.IsDBNull(dr["nis_not_id"]))
                            notification_in_screens.nis_not_id = Convert.ToInt64(dr["nis_not_id"].ToString());
                        else
                            notification_in_screens.nis_not_id = 0;
                        notification_in_screens.oldData.nis_not_id = notification_in_screens.nis_not_id;

                        if (!Convert.IsDBNull(dr["nis_ns_id"]))
                            notification_in_screens.nis_ns_id = Convert.ToByte(dr["nis_ns_id"].ToString());
                        else
                            notification_in_screens.nis_ns_id = 0;
                        notification_in_screens.oldData.nis_ns_id = notification_in_screens.nis_ns_id;

                        if (!Convert.IsDBNull(dr["nis_status"]))
                            notification_in_screens.nis_status = Convert.ToByte(dr["nis_status"].ToString());
                        else
                            notification_in_screens.nis_status = null;
                        notification_in_screens.oldData.nis_status = notification_in_screens.nis_status;

                        notification_in_screens.ResetChangesFlags();

                        notification_in_screensRecords.Add(notification_in_screens);
                    }
                    dr.Close();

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
            /// Uses the same mapping as GetRecords without a WHERE clause, loading the whole table
            /// into one list.
            /// </summary>
            public static bool GetAll(out ArrayList notification_in_screensRecords)
            {
                notification_in_screensRecords = new ArrayList();
                ClsNotification_in_screens notification_in_screens;
                string sqlCommandString = @"SELECT * FROM [notification_in_screens]";
                SqlDataReader dr;
                try
                {
                    if (!sqlEngine.ReadData(sqlCommandString, out dr))
                        throw new Exception("Error in Get function");
                    while (dr.Read())
                    {
                        notification_in_screens = new ClsNotification_in_screens();

                        if (!Convert.IsDBNull(dr["nis_not_id"]))
                            notification_in_screens.nis_not_id = Convert.ToInt64(dr["nis_not_id"].ToString());
                        else
                            notification_in_screens.nis_not_id = 0;
                        notification_in_screens.oldData.nis_not_id = notification_in_screens.nis_not_id;

                        if (!Convert.IsDBNull(dr["nis_ns_id"]))
                            notification_in_screens.nis_ns_id = Convert.ToByte(dr["nis_ns_id"].ToString());
                        else
                            notification_in_screens.nis_ns_id = 0;
                        notification_in_screens.oldData.nis_ns_id = notification_in_screens.nis_ns_id;

                        if (!Convert.IsDBNull(dr["nis_status"]))
                            notification_in_screens.nis_status = Convert.ToByte(dr["nis_status"].ToString());
                        else
                            notification_in_screens.nis_status = null;
                        notification_in_screens.oldData.nis_status = notification_in_screens.nis_status;

                        notification_in_screens.ResetChangesFlags();

                        notification_in_screensRecords.Add(notification_in_screens);
                    }
                    dr.Close();

                    if (notification_in_screensRecords.Count == 0)
                        notification_in_screens = null;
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

        #endregion
    }
}
