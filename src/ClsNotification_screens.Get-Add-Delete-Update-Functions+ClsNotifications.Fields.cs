/*
 * Maps two database tables to objects and builds the SQL that reads and writes them. For the
 * notification_screens table, the read methods turn each row from a reader into a
 * ClsNotification_screens object and copy every value into its oldData snapshot. Add, Update and
 * Delete build INSERT, UPDATE or DELETE text from the per-column changed flags. They either run it
 * at once through the shared sqlEngine or append it to caller-owned transaction and parameter
 * lists, then replicate when both replication switches are on. For the Notifications table, this
 * part holds the backing fields, change flags, oldData snapshot and property setters that set
 * those flags. Every method shares one error rule: show a message box when debugMode is set,
 * rethrow when debugExceptionsMode is set, and otherwise return false.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using GenericDBEngine;
using System.Linq;
using System.Data.SqlTypes;
using System.IO;
using System.Drawing.Imaging;
using static ClsFenmevik;




public static partial class ClsFenmevik
{
    #region Tables

    #region Security Manager

    #region Notification_screens

    #region Fenmevik
    //table:(notification_screens)

    public partial class ClsNotification_screens
    {

        //Old Data 
        [Serializable()]
        private class OldData
        {
            /// <summary>
            /// Snapshot of the column values this object last loaded or wrote; the read methods
            /// copy every column here, and Add and Update copy the current values back after a
            /// successful write. ns_id defaults to 0 and ns_status to null, the same values a
            /// DBNull column maps to when a row is read.
            /// </summary>
            public byte ns_id = 0;
            public string ns_name_ar;
            public string ns_name_en;
            public byte? ns_status = null;
        }

        /// <summary>
        /// Per-table replication switch; Add, Update and Delete replicate only when this and the
        /// outer ClsFenmevik.replicationActive are both true, so setting either one to false turns
        /// replication off.
        /// </summary>
        public static bool replicationActive = true;

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. Null passes through as null, which concatenates as an empty string.
        /// </summary>
        private static string SqlSafe(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs SELECT * with the caller's condition and returns one loaded object per row, in the
        /// order the reader gives. Returns true with an empty list when no row matches, and false
        /// when the read fails and exceptions are not being rethrown. The list is created before
        /// the try block, so the out parameter is never null.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList notification_screensRecords)
        {
            notification_screensRecords = new ArrayList();
            ClsNotification_screens tempNotification_screens;

            string queryString = "SELECT * FROM [notification_screens]";
            // The condition is appended as raw SQL after WHERE, so it must be a complete boolean
            // expression, e.g. "ns_status=1", and any text values in it must already be quoted and
            // escaped by the caller.
            queryString += " WHERE " + condition;

            SqlDataReader myReader;

            try
            {
                // A failed read is turned into an exception so that the single catch block below
                // handles it like any other error.
                if (!sqlEngine.ReadData(queryString, out myReader))
                    throw new Exception("Error in Get function");

                while (myReader.Read())
                {
                    tempNotification_screens = new ClsNotification_screens();

                    #region Storing results
                    // DBNull maps to 0 for ns_id and to null for the two names and ns_status; the
                    // other columns go through ToString and then a conversion.
                    if (!Convert.IsDBNull(myReader["ns_id"]))
                    {
                        // Convert.ToByte on the column text throws when the value falls outside
                        // 0..255 or is not an integer, e.g. "300". The catch below then handles
                        // it, and the whole call fails rather than skipping that row.
                        tempNotification_screens.ns_id =
                            Convert.ToByte(myReader["ns_id"].ToString());
                    }
                    else
                        tempNotification_screens.ns_id = 0;
                    // Each column value is copied into oldData right after it is read, so the
                    // snapshot matches the row exactly as loaded.
                    tempNotification_screens.oldData.ns_id = tempNotification_screens.ns_id;

                    if (!Convert.IsDBNull(myReader["ns_name_ar"]))
                    {
                        tempNotification_screens.ns_name_ar =
                            Convert.ToString(myReader["ns_name_ar"].ToString());
                    }
                    else
                        tempNotification_screens.ns_name_ar = null;
                    tempNotification_screens.oldData.ns_name_ar = tempNotification_screens.ns_name_ar;

                    if (!Convert.IsDBNull(myReader["ns_name_en"]))
                    {
                        tempNotification_screens.ns_name_en =
                            Convert.ToString(myReader["ns_name_en"].ToString());
                    }
                    else
                        tempNotification_screens.ns_name_en = null;
                    tempNotification_screens.oldData.ns_name_en = tempNotification_screens.ns_name_en;

                    if (!Convert.IsDBNull(myReader["ns_status"]))
                    {
                        tempNotification_screens.ns_status =
                            Convert.ToByte(myReader["ns_status"].ToString());
                    }
                    else
                        tempNotification_screens.ns_status = null;
                    tempNotification_screens.oldData.ns_status = tempNotification_screens.ns_status;
                    #endregion

                    // Called after all four columns and their snapshots are set, so it runs on the
                    // fully loaded record before that record is added to the list.
                    tempNotification_screens.ResetChangesFlags();
                    notification_screensRecords.Add(tempNotification_screens);
                }
                myReader.Close();
            }
            catch (Exception x)
            {
                // debugMode only shows the message; debugExceptionsMode decides between rethrowing
                // and returning false, so with both off a failure shows up only as the false
                // return value.
                if (debugMode)
                    MessageBox.Show(x.Message);
                if (debugExceptionsMode)
                    throw x;
                else
                    return false;
            }

            return true;
        }


        /// <summary>
        /// Same row mapping as GetRecords but with no WHERE clause, so it loads every row of the
        /// table; an empty table gives an empty list and true.
        /// </summary>
        public bool GetAll(out ArrayList notification_screensRecords)
        {
            notification_screensRecords = new ArrayList();
            ClsNotification_screens tempNotification_screens;

            string queryString = "SELECT * FROM [notification_screens]";

            SqlDataReader myReader;

            try
            {
                if (!sqlEngine.ReadData(queryString, out myReader))
                    throw new Exception("Error in Get function");

                while (myReader.Read())
                {
                    tempNotification_screens = new ClsNotification_screens() ;

                    #region Storing results
                    if (!Convert.IsDBNull(myReader["ns_id"]))
                    {
                        tempNotification_screens.ns_id =
                            Convert.ToByte(myReader["ns_id"].ToString());
                    }
                    else
                        tempNotification_screens.ns_id = 0;
                    tempNotification_screens.oldData.ns_id = tempNotification_screens.ns_id;

                    if (!Convert.IsDBNull(myReader["ns_name_ar"]))
                    {
                        tempNotification_screens.ns_name_ar =
                            Convert.ToString(myReader["ns_name_ar"].ToString());
                    }
                    else
                        tempNotification_screens.ns_name_ar = null;
                    tempNotification_screens.oldData.ns_name_ar = tempNotification_screens.ns_name_ar;

                    if (!Convert.IsDBNull(myReader["ns_name_en"]))
                    {
                        tempNotification_screens.ns_name_en =
                            Convert.ToString(myReader["ns_name_en"].ToString());
                    }
                    else
                        tempNotification_screens.ns_name_en = null;
                    tempNotification_screens.oldData.ns_name_en = tempNotification_screens.ns_name_en;

                    if (!Convert.IsDBNull(myReader["ns_status"]))
                    {
                        tempNotification_screens.ns_status =
                            Convert.ToByte(myReader["ns_status"].ToString());
                    }
                    else
                        tempNotification_screens.ns_status = null;
                    tempNotification_screens.oldData.ns_status = tempNotification_screens.ns_status;
                    #endregion

                    tempNotification_screens.ResetChangesFlags();
                    notification_screensRecords.Add(tempNotification_screens);
                }
                myReader.Close();
                if (notification_screensRecords.Count == 0)
                    tempNotification_screens = null;
            }
            catch (Exception x)
            {
                if (debugMode)
                    MessageBox.Show(x.Message);
                if (debugExceptionsMode)
                    throw x;
                else
                    return false;
            }

            return true;
        }
        //get next

        public bool GetNext(string colName, string cmpValue, out ClsNotification_screens nextRecord)
        {
            // Builds a condition for the first row whose column sorts after cmpValue, e.g. colName
            // "ns_name_en" and cmpValue "abc" give ns_name_en>'abc' ORDER BY ns_name_en. The
            // quoted value is escaped through SqlSafe but colName is not, so colName must be a
            // real column name such as one from Column_Names.
            return GetRecord(colName + ">'" + SqlSafe(cmpValue) + "' ORDER BY " + colName, out nextRecord);
        }
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsNotification_screens nextRecord)
        {
            // The extra sqlCondition is joined with AND and inserted before ORDER BY, e.g.
            // ns_id>'3' AND ns_status=1 ORDER BY ns_id.
            return GetRecord(colName + ">'" + SqlSafe(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }
        //get older

        public bool GetPrevious(string colName, string cmpValue, out ClsNotification_screens prevRecord)
        {
            // Mirror of GetNext: the comparison is flipped to < and the sort is DESC, so the first
            // row returned is the closest one before cmpValue.
            return GetRecord(colName + "<'" + SqlSafe(cmpValue) + "' ORDER BY " + colName + " DESC", out prevRecord);
        }
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsNotification_screens prevRecord)
        {
            return GetRecord(colName + "<'" + SqlSafe(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }
        //get first
        public bool GetFirst(string colName, out ClsNotification_screens firstRecord)
        {
            // The out value starts as null so that it is defined when ReadData fails; in that case
            // the method returns false without throwing.
            firstRecord = null;
            SqlDataReader tempReader;
            if (!sqlEngine.ReadData("SELECT * FROM [notification_screens] ORDER BY " + colName, out tempReader))
                return false;
            else
            {
                // The open reader is handed to the reader-based GetRecord overload. When that
                // overload reports failure an exception is thrown, which this method does not
                // catch, so the caller receives it.
                if (!GetRecord(tempReader, out firstRecord))
                    throw new Exception("Error in Get function");
                tempReader.Close();
                return true;
            }
        }
        /// <summary>
        /// Same as the single-argument GetFirst, but the ascending scan is limited by sqlCondition
        /// placed in the WHERE clause.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsNotification_screens firstRecord)
        {
            firstRecord = null;
            SqlDataReader tempReader;
            if (!sqlEngine.ReadData
                ("SELECT * FROM [notification_screens] WHERE " + sqlCondition + " ORDER BY " + colName, out tempReader))
                return false;
            else
            {
                if (!GetRecord(tempReader, out firstRecord))
                    throw new Exception("Error in Get function");
                tempReader.Close();
                return true;
            }
        }
        //get last
        public bool GetLast(string colName, out ClsNotification_screens lastRecord)
        {
            lastRecord = null;
            SqlDataReader tempReader;
            // Sorting DESC makes the first row read the one with the largest value in colName, so
            // the same single-row read as GetFirst yields the last record.
            if (!sqlEngine.ReadData("SELECT * FROM [notification_screens] ORDER BY " + colName + " DESC", out tempReader))
                return false;
            else
            {
                if (!GetRecord(tempReader, out lastRecord))
                    throw new Exception("Error in Get function");
                tempReader.Close();
                return true;
            }
        }
        /// <summary>
        /// Same as the single-argument GetLast, but filtered by the WHERE condition; when no row
        /// matches, the result depends on what the reader-based GetRecord does with an empty
        /// reader.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsNotification_screens lastRecord)
        {
            lastRecord = null;
            SqlDataReader tempReader;
            if (!sqlEngine.ReadData
                ("SELECT * FROM [notification_screens] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out tempReader))
                return false;
            else
            {
                if (!GetRecord(tempReader, out lastRecord))
                    throw new Exception("Error in Get function");
                tempReader.Close();
                return true;
            }
        }

        /// <summary>
        /// Column names as strings for building queries, so column text in the SQL builders and in
        /// callers' conditions comes from one place; each getter returns its own name.
        /// </summary>
        public static class Column_Names
        {
            public static string ns_id
            {
                get { return "ns_id"; }
            }
            public static string ns_name_ar
            {
                get { return "ns_name_ar"; }
            }
            public static string ns_name_en
            {
                get { return "ns_name_en"; }
            }
            public static string ns_status
            {
                get { return "ns_status"; }
            }
        }



        /// <summary>
        /// Inserts a row made of only the columns whose changed flag is set, so columns never
        /// assigned are left to their database defaults. Returns true without touching the database
        /// when no flag is set. After a successful insert it refreshes oldData, resets the flags
        /// and replicates the same statement.
        /// </summary>
        public bool Add()
        {
            string queryString;
            string values = "";
            string colNames = "";
            ArrayList imageParameters = new ArrayList();

            try
            {
                // Each changed column adds a name and a value in the same order, so the two
                // comma-separated lists stay aligned by position.
                if (ns_id_changed)
                {
                    colNames += "ns_id" + ",";


                    // Values are written as quoted N-prefixed literals even for the numeric ns_id,
                    // e.g. N'5', and SQL Server converts them to the column type.
                    values += "N'" + ns_id.ToString() + "',";
                }

                if (ns_name_ar_changed)
                {
                    colNames += Column_Names.ns_name_ar + ",";


                    values += "N'" + SqlSafe(ns_name_ar) + "',";
                }

                if (ns_name_en_changed)
                {
                    colNames += Column_Names.ns_name_en + ",";



                    values += "N'" + SqlSafe(ns_name_en) + "',";
                }

                if (ns_status_changed)
                {
                    colNames += Column_Names.ns_status + ",";




                    // When ns_status is null, Nullable ToString gives an empty string, so the
                    // value written is N''.
                    values += "N'" + ns_status.ToString() + "',";
                }

                // With no changed column there is nothing to insert, and the method reports
                // success without sending any SQL.
                if (colNames == "")
                    return true;// no data to add

                // Strips the trailing comma that every appended item leaves, e.g.
                // "ns_name_ar,ns_status," becomes "ns_name_ar,ns_status" and "N'x',N'1'," becomes
                // "N'x',N'1'".
                colNames = colNames.Substring(0, colNames.Length - 1);
                values = values.Substring(0, values.Length - 1);

                queryString = "INSERT INTO [notification_screens] (" + colNames + ") VALUES (" + values + ")";

                // The overload that takes parameters is used only when image parameters were
                // collected; either way a false return becomes an exception for the catch below.
                if (imageParameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(queryString))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else
                {
                    if (!sqlEngine.NonQueryCommand(queryString, imageParameters))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }




                #region Updating oldData
                // The snapshot is refreshed only after the insert succeeds, so a failed insert
                // leaves oldData and the flags as they were.
                oldData.ns_id = ns_id;
                oldData.ns_name_ar = ns_name_ar;
                oldData.ns_name_en = ns_name_en;
                oldData.ns_status = ns_status;
                #endregion

                ResetChangesFlags();

                // Replication runs after the local insert succeeds and sends the same query text;
                // if replication throws, the catch below handles it even though the insert is
                // already done.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (imageParameters.Count == 0)
                            Replicate(queryString);
                        else
                            Replicate(queryString, imageParameters);
            }
            catch (Exception x)
            {
                if (debugMode)
                    MessageBox.Show(x.Message);
                if (debugExceptionsMode)
                    throw x;
                else
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Builds the same INSERT as Add but appends it to the caller's lists instead of running
        /// it, so several statements can later run as one batch. transactions receives the SQL text
        /// and parameters receives a matching ArrayList at the same index.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string queryString;
            string values = "";
            string colNames = "";
            ArrayList imageParameters = new ArrayList();

            try
            {
                if (ns_id_changed)
                {
                    colNames += "ns_id" + ",";


                    values += "N'" + ns_id.ToString() + "',";
                }

                if (ns_name_ar_changed)
                {
                    colNames += Column_Names.ns_name_ar + ",";


                    values += "N'" + SqlSafe(ns_name_ar) + "',";
                }

                if (ns_name_en_changed)
                {
                    colNames += Column_Names.ns_name_en + ",";



                    values += "N'" + SqlSafe(ns_name_en) + "',";
                }

                if (ns_status_changed)
                {
                    colNames += Column_Names.ns_status + ",";




                    values += "N'" + ns_status.ToString() + "',";
                }

                if (colNames == "")
                    return true;// no data to add

                colNames = colNames.Substring(0, colNames.Length - 1);
                values = values.Substring(0, values.Length - 1);

                queryString = "INSERT INTO [notification_screens] (" + colNames + ") VALUES (" + values + ")";

                // Adding to both lists together keeps transactions[i] and parameters[i] describing
                // the same command; the executor of the batch relies on that pairing.
                transactions.Add(queryString);
                parameters.Add(imageParameters);



                #region Updating oldData
                // oldData and the flags are updated when the command is queued, not when it runs,
                // so if the batch later fails this object still reports its values as saved.
                oldData.ns_id = ns_id;
                oldData.ns_name_ar = ns_name_ar;
                oldData.ns_name_en = ns_name_en;
                oldData.ns_status = ns_status;
                #endregion

                ResetChangesFlags();

                // Replication commands go into the same lists after the INSERT, so they run in the
                // same batch and in order after it.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (imageParameters.Count == 0)
                            ReplicateSqlCommands(queryString, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(queryString, imageParameters, ref transactions, ref parameters);
            }
            catch (Exception x)
            {
                if (debugMode)
                    MessageBox.Show(x.Message);
                if (debugExceptionsMode)
                    throw x;
                else
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Deletes the row whose ns_id equals this object's current ns_id, builds the WHERE text
        /// with a trailing " AND " and then cuts it off, and replicates the same statement.
        /// </summary>
        public bool Delete()
        {
            string queryString = "DELETE FROM [notification_screens] WHERE " + Column_Names.ns_id + "='" + ns_id.ToString() + "' AND ";


            // Removes the five characters of " AND ", e.g. ...WHERE ns_id='5' AND  becomes
            // ...WHERE ns_id='5'.
            queryString = queryString.Substring(0, queryString.Length - 5);
            try
            {
                if (!sqlEngine.NonQueryCommand(queryString))
                    throw new Exception("Error in Delete function");

                // Flags are reset after a successful delete; oldData is left holding the values of
                // the deleted row.
                ResetChangesFlags();

                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        Replicate(queryString);
            }
            catch (Exception x)
            {
                if (debugMode)
                    MessageBox.Show(x.Message);
                if (debugExceptionsMode)
                    throw x;
                else
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Queues the same DELETE as Delete in the caller's lists without running it and without
        /// resetting flags.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string queryString = "DELETE FROM [notification_screens] WHERE " + Column_Names.ns_id + "='" + ns_id.ToString() + "' AND ";


            queryString = queryString.Substring(0, queryString.Length - 5);
            try
            {
                transactions.Add(queryString);
                // A DELETE has no parameters, but an empty ArrayList is still added so parameters
                // stays index-aligned with transactions.
                parameters.Add(new ArrayList());

                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ReplicateSqlCommands(queryString, ref transactions, ref parameters);
            }
            catch (Exception x)
            {
                if (debugMode)
                    MessageBox.Show(x.Message);
                if (debugExceptionsMode)
                    throw x;
                else
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Updates only the changed columns of the row whose key matches df_ns_id, writing SQL null
        /// for columns set to null. Returns true without SQL when no flag is set, and after success
        /// refreshes oldData, resets the flags and replicates.
        /// </summary>
        public bool Update()
        {
            string queryString = "UPDATE [notification_screens] SET ";

            ArrayList imageParameters = new ArrayList();
            try
            {
                string fieldsString = "";
                // Each changed column adds one "col=value," item; unchanged columns are left out
                // of SET and keep their stored values.
                if (ns_id_changed)
                {

                    // A null value is written as the bare keyword null, not a quoted literal, so
                    // the column is actually set to NULL rather than to an empty string.
                    if (ns_id == null)
                    {
                        fieldsString += Column_Names.ns_id + "=null,";
                    }
                    else
                    {
                        fieldsString += Column_Names.ns_id + "=N'" + ns_id.ToString() + "',";
                    }
                }
                if (ns_name_ar_changed)
                {

                    if (ns_name_ar == null)
                    {
                        fieldsString += Column_Names.ns_name_ar + "=null,";
                    }
                    else
                    {
                        fieldsString += Column_Names.ns_name_ar + "=N'" + SqlSafe(ns_name_ar) + "',";
                    }
                }
                if (ns_name_en_changed)
                {

                    if (ns_name_en == null)
                    {
                        fieldsString += Column_Names.ns_name_en + "=null,";
                    }
                    else
                    {
                        fieldsString += Column_Names.ns_name_en + "=N'" + SqlSafe(ns_name_en) + "',";
                    }
                }
                if (ns_status_changed)
                {

                    if (ns_status == null)
                    {
                        fieldsString += Column_Names.ns_status + "=null,";
                    }
                    else
                    {
                        fieldsString += Column_Names.ns_status + "=N'" + ns_status.ToString() + "',";
                    }
                }

                // With no changed column the UPDATE would have an empty SET list, so the method
                // reports success and sends nothing.
                if (fieldsString == "")
                {
                    return true;//no update fields
                }

                queryString = queryString + fieldsString;
                // Removes the trailing comma left by the last SET item, e.g. "SET
                // ns_name_ar=N'x',ns_status=N'1'," ends in "ns_status=N'1'".
                if (queryString[queryString.Length - 1] == ',')
                    queryString = queryString.Substring(0, queryString.Length - 1);

                string whereString = " WHERE ";
                // The row is matched on df_ns_id rather than on the ns_id property, e.g. WHERE
                // ns_id='5'. The match therefore uses whatever key is in df_ns_id when Update is
                // called, even when ns_id itself is among the changed columns.
                whereString += Column_Names.ns_id + "='" + df_ns_id.ToString() + "' AND ";


                // Cuts the trailing " AND " (five characters) left by the key clause.
                whereString = whereString.Substring(0, whereString.Length - 5);

                queryString += whereString;

                if (imageParameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(queryString))
                        throw new Exception("Error in Update function");
                }
                else
                {
                    if (!sqlEngine.NonQueryCommand(queryString, imageParameters))
                        throw new Exception("Error in Update function");
                }


                #region Updating oldData
                // All four snapshot values are refreshed after the update, including unchanged
                // ones, so oldData matches the current properties.
                oldData.ns_id = ns_id;
                oldData.ns_name_ar = ns_name_ar;
                oldData.ns_name_en = ns_name_en;
                oldData.ns_status = ns_status;
                #endregion

                ResetChangesFlags();

                // The statement is replicated only after it succeeds locally and only when both
                // replication switches are true.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (imageParameters.Count == 0)
                            Replicate(queryString);
                        else
                            Replicate(queryString, imageParameters);
            }
            catch (Exception x)
            {
                if (debugMode)
                    MessageBox.Show(x.Message);
                if (debugExceptionsMode)
                    throw x;
                else
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Builds the same UPDATE as Update and queues it with its parameter list in the caller's
        /// lists. oldData and the flags are updated at queue time, before the batch runs.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string queryString = "UPDATE [notification_screens] SET ";

            ArrayList imageParameters = new ArrayList();
            try
            {
                string fieldsString = "";
                if (ns_id_changed)
                {

                    if (ns_id == null)
                    {
                        fieldsString += Column_Names.ns_id + "=null,";
                    }
                    else
                    {
                        fieldsString += Column_Names.ns_id + "=N'" + ns_id.ToString() + "',";
                    }
                }
                if (ns_name_ar_changed)
                {

                    if (ns_name_ar == null)
                    {
                        fieldsString += Column_Names.ns_name_ar + "=null,";
                    }
                    else
                    {
                        fieldsString += Column_Names.ns_name_ar + "=N'" + SqlSafe(ns_name_ar) + "',";
                    }
                }
                if (ns_name_en_changed)
                {

                    if (ns_name_en == null)
                    {
                        fieldsString += Column_Names.ns_name_en + "=null,";
                    }
                    else
                    {
                        fieldsString += Column_Names.ns_name_en + "=N'" + SqlSafe(ns_name_en) + "',";
                    }
                }
                if (ns_status_changed)
                {

                    if (ns_status == null)
                    {
                        fieldsString += Column_Names.ns_status + "=null,";
                    }
                    else
                    {
                        fieldsString += Column_Names.ns_status + "=N'" + ns_status.ToString() + "',";
                    }
                }

                if (fieldsString == "")
                {
                    return true;//no update fields
                }

                queryString = queryString + fieldsString;
                if (queryString[queryString.Length - 1] == ',')
                    queryString = queryString.Substring(0, queryString.Length - 1);

                string whereString = " WHERE ";
                whereString += Column_Names.ns_id + "='" + df_ns_id.ToString() + "' AND ";


                whereString = whereString.Substring(0, whereString.Length - 5);

                queryString += whereString;

                // The UPDATE text and its parameter list go in at matching indexes, ahead of any
                // replication commands appended below.
                transactions.Add(queryString);
                parameters.Add(imageParameters);


                #region Updating oldData
                oldData.ns_id = ns_id;
                oldData.ns_name_ar = ns_name_ar;
                oldData.ns_name_en = ns_name_en;
                oldData.ns_status = ns_status;
                #endregion

                ResetChangesFlags();

                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (imageParameters.Count == 0)
                            ReplicateSqlCommands(queryString, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(queryString, imageParameters, ref transactions, ref parameters);
            }
            catch (Exception x)
            {
                if (debugMode)
                    MessageBox.Show(x.Message);
                if (debugExceptionsMode)
                    throw x;
                else
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Static versions of the read methods, usable without first creating a
        /// ClsNotification_screens object; they map rows exactly as the instance methods do.
        /// </summary>
        public static class Functions
        {
            #region Results Functions

            /// <summary>
            /// Returns the first row matching the condition. Returns true with a null record when
            /// no row matches, and false with a null record when the read fails and exceptions are
            /// not rethrown, so callers must check both the result and the record for null.
            /// </summary>
            public static bool GetRecord(string condition, out ClsNotification_screens notification_screens)
            {
                notification_screens = new ClsNotification_screens();

                string queryString = "SELECT * FROM [notification_screens]";
                queryString += " WHERE " + condition;

                SqlEngine tempSqlEngine;
                SqlDataReader myReader;

                try
                {
                    // Opens its own SqlEngine from connectionString instead of using the shared
                    // sqlEngine, so this read does not go through the shared engine object.
                    tempSqlEngine = new SqlEngine(connectionString);
                    if (!tempSqlEngine.ReadData(queryString, out myReader))
                        throw new Exception("Error in Get function");

                    // Only the first row is read; any further matching rows are ignored, so the
                    // condition or the table's ordering decides which record is returned.
                    if (myReader.Read())
                    {
                        #region Storing results

                        #region ns_id
                        if (!Convert.IsDBNull(myReader["ns_id"]))
                        {
                            notification_screens.ns_id =
                                Convert.ToByte(myReader["ns_id"].ToString());
                        }
                        else
                            notification_screens.ns_id = 0;
                        notification_screens.oldData.ns_id = notification_screens.ns_id;
                        #endregion

                        #region ns_name_ar
                        if (!Convert.IsDBNull(myReader["ns_name_ar"]))
                        {
                            notification_screens.ns_name_ar =
                                Convert.ToString(myReader["ns_name_ar"].ToString());
                        }
                        else
                            notification_screens.ns_name_ar = null;
                        notification_screens.oldData.ns_name_ar = notification_screens.ns_name_ar;
                        #endregion

                        #region ns_name_en
                        if (!Convert.IsDBNull(myReader["ns_name_en"]))
                        {
                            notification_screens.ns_name_en =
                                Convert.ToString(myReader["ns_name_en"].ToString());
                        }
                        else
                            notification_screens.ns_name_en = null;
                        notification_screens.oldData.ns_name_en = notification_screens.ns_name_en;
                        #endregion

                        #region ns_status
                        if (!Convert.IsDBNull(myReader["ns_status"]))
                        {
                            notification_screens.ns_status =
                                Convert.ToByte(myReader["ns_status"].ToString());
                        }
                        else
                            notification_screens.ns_status = null;
                        notification_screens.oldData.ns_status = notification_screens.ns_status;
                        #endregion

                        #endregion

                        notification_screens.ResetChangesFlags();
                    }
                    else
                        notification_screens = null;
                    myReader.Close();
                }
                catch (Exception x)
                {
                    if (debugMode)
                        MessageBox.Show(x.Message);
                    if (debugExceptionsMode)
                        throw x;
                    else
                    {
                        // On a swallowed error the partly filled object is discarded, so callers
                        // never get a half-loaded record.
                        notification_screens = null;
                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// Static copy of the instance GetRecords: it reads through the shared sqlEngine and
            /// returns an empty list with true when nothing matches.
            /// </summary>
            public static bool GetRecords
                (string condition, out ArrayList notification_screensRecords)
            {
                notification_screensRecords = new ArrayList();
                ClsNotification_screens tempNotification_screens;

                string queryString = "SELECT * FROM [notification_screens]";
                queryString += " WHERE " + condition;

                SqlDataReader myReader;

                try
                {
                    if (!sqlEngine.ReadData(queryString, out myReader))
                        throw new Exception("Error in Get function");

                    while (myReader.Read())
                    {

                        tempNotification_screens = new ClsNotification_screens();

                        #region Storing results

                        #region ns_id
                        if (!Convert.IsDBNull(myReader["ns_id"]))
                        {
                            tempNotification_screens.ns_id =
                                Convert.ToByte(myReader["ns_id"].ToString());
                        }
                        else
                            tempNotification_screens.ns_id = 0;
                        tempNotification_screens.oldData.ns_id = tempNotification_screens.ns_id;
                        #endregion

                        #region ns_name_ar
                        if (!Convert.IsDBNull(myReader["ns_name_ar"]))
                        {
                            tempNotification_screens.ns_name_ar =
                                Convert.ToString(myReader["ns_name_ar"].ToString());
                        }
                        else
                            tempNotification_screens.ns_name_ar = null;
                        tempNotification_screens.oldData.ns_name_ar = tempNotification_screens.ns_name_ar;
                        #endregion

                        #region ns_name_en
                        if (!Convert.IsDBNull(myReader["ns_name_en"]))
                        {
                            tempNotification_screens.ns_name_en =
                                Convert.ToString(myReader["ns_name_en"].ToString());
                        }
                        else
                            tempNotification_screens.ns_name_en = null;
                        tempNotification_screens.oldData.ns_name_en = tempNotification_screens.ns_name_en;
                        #endregion

                        #region ns_status
                        if (!Convert.IsDBNull(myReader["ns_status"]))
                        {
                            tempNotification_screens.ns_status =
                                Convert.ToByte(myReader["ns_status"].ToString());
                        }
                        else
                            tempNotification_screens.ns_status = null;
                        tempNotification_screens.oldData.ns_status = tempNotification_screens.ns_status;
                        #endregion

                        #endregion

                        tempNotification_screens.ResetChangesFlags();
                        notification_screensRecords.Add(tempNotification_screens);
                    }
                    myReader.Close();
                }
                catch (Exception x)
                {
                    if (debugMode)
                        MessageBox.Show(x.Message);
                    if (debugExceptionsMode)
                        throw x;
                    else
                        return false;
                }

                return true;
            }
            /// <summary>
            /// Static copy of the instance GetAll: it loads every row of the table through the
            /// shared sqlEngine.
            /// </summary>
            public static bool GetAll(out ArrayList notification_screensRecords)
            {
                notification_screensRecords = new ArrayList();
                ClsNotification_screens tempNotification_screens;

                string queryString = "SELECT * FROM [notification_screens]";

                SqlDataReader myReader;

                try
                {
                    if (!sqlEngine.ReadData(queryString, out myReader))
                        throw new Exception("Error in Get function");

                    while (myReader.Read())
                    {

                        tempNotification_screens = new ClsNotification_screens();

                        #region Storing results

                        #region ns_id
                        if (!Convert.IsDBNull(myReader["ns_id"]))
                        {
                            tempNotification_screens.ns_id =
                                Convert.ToByte(myReader["ns_id"].ToString());
                        }
                        else
                            tempNotification_screens.ns_id = 0;
                        tempNotification_screens.oldData.ns_id = tempNotification_screens.ns_id;
                        #endregion

                        #region ns_name_ar
                        if (!Convert.IsDBNull(myReader["ns_name_ar"]))
                        {
                            tempNotification_screens.ns_name_ar =
                                Convert.ToString(myReader["ns_name_ar"].ToString());
                        }
                        else
                            tempNotification_screens.ns_name_ar = null;
                        tempNotification_screens.oldData.ns_name_ar = tempNotification_screens.ns_name_ar;
                        #endregion

                        #region ns_name_en
                        if (!Convert.IsDBNull(myReader["ns_name_en"]))
                        {
                            tempNotification_screens.ns_name_en =
                                Convert.ToString(myReader["ns_name_en"].ToString());
                        }
                        else
                            tempNotification_screens.ns_name_en = null;
                        tempNotification_screens.oldData.ns_name_en = tempNotification_screens.ns_name_en;
                        #endregion

                        #region ns_status
                        if (!Convert.IsDBNull(myReader["ns_status"]))
                        {
                            tempNotification_screens.ns_status =
                                Convert.ToByte(myReader["ns_status"].ToString());
                        }
                        else
                            tempNotification_screens.ns_status = null;
                        tempNotification_screens.oldData.ns_status = tempNotification_screens.ns_status;
                        #endregion

                        #endregion

                        tempNotification_screens.ResetChangesFlags();
                        notification_screensRecords.Add(tempNotification_screens);
                    }
                    myReader.Close();
                    if (notification_screensRecords.Count == 0)
                        tempNotification_screens = null;
                }
                catch (Exception x)
                {
                    if (debugMode)
                        MessageBox.Show(x.Message);
                    if (debugExceptionsMode)
                        throw x;
                    else
                        return false;
                }

                return true;
            }

            #endregion
        }
    }
    #endregion
    #endregion
    #endregion

    #region Rooms and Halls

    #region Notifications

    #region Fenmevik
    //table:(Notifications)

    [Serializable()]
    public partial class ClsNotifications
    {
        //Internal vars
        private long df_not_id;
        /// <summary>
        /// Backing fields behind the public column properties; non-nullable columns default to 0 or
        /// null strings, and nullable columns use nullable types so a database null can be held.
        /// </summary>
        private long df_not_type_id_luv_id;
        private long df_not_type_id_title_id;
        private string df_not_msg_ar;
        private string df_not_msg_en;
        private string df_not_url;
        private DateTime? df_not_duration_start_date;
        private DateTime? df_not_duration_end_date;
        private long df_not_frequency_status_luv_id;
        private long df_not_frequency_status_title_id;
        private long? df_not_frequency_maximum_limit;
        private byte? df_not_frequency_range;
        private long? df_not_image_status_luv_id;
        private long? df_not_image_status_title_id;
        private string df_not_image_path;
        private long df_not_users_group;
        private long? df_not_user_group_percentage;
        private long? df_not_offers_type_id_luv_id;
        private long? df_not_offers_type_id_title_id;
        private long? df_not_offers_from_market_or_company;
        private byte? df_not_status;

        /// <summary>
        /// Default SELECT text for the Notifications table, exposed through BasicQueryString so
        /// callers can replace it.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [Notifications]";
        //Relationship check array list
        public ArrayList relationshipChecks = new ArrayList();

        //Flags
        public bool not_id_changed = false;
        /// <summary>
        /// One public flag per column; the setters set these, and because they are public, callers
        /// can also set or clear them directly to choose which columns a write includes.
        /// </summary>
        public bool not_type_id_luv_id_changed = false;
        public bool not_type_id_title_id_changed = false;
        public bool not_msg_ar_changed = false;
        public bool not_msg_en_changed = false;
        public bool not_url_changed = false;
        public bool not_duration_start_date_changed = false;
        public bool not_duration_end_date_changed = false;
        public bool not_frequency_status_luv_id_changed = false;
        public bool not_frequency_status_title_id_changed = false;
        public bool not_frequency_maximum_limit_changed = false;
        public bool not_frequency_range_changed = false;
        public bool not_image_status_luv_id_changed = false;
        public bool not_image_status_title_id_changed = false;
        public bool not_image_path_changed = false;
        public bool not_users_group_changed = false;
        public bool not_user_group_percentage_changed = false;
        public bool not_offers_type_id_luv_id_changed = false;
        public bool not_offers_type_id_title_id_changed = false;
        public bool not_offers_from_market_or_company_changed = false;
        public bool not_status_changed = false;

        //Old Data 
        [Serializable()]
        private class OldData
        {
            /// <summary>
            /// Snapshot of the last value assigned to each column. The string and date setters
            /// compare a new value against this snapshot, and every setter writes the new value
            /// back into it.
            /// </summary>
            public long not_id = 0;
            public long not_type_id_luv_id = 0;
            public long not_type_id_title_id = 0;
            public string not_msg_ar;
            public string not_msg_en;
            public string not_url;
            public DateTime? not_duration_start_date = null;
            public DateTime? not_duration_end_date = null;
            public long not_frequency_status_luv_id = 0;
            public long not_frequency_status_title_id = 0;
            public long? not_frequency_maximum_limit = null;
            public byte? not_frequency_range = null;
            public long? not_image_status_luv_id = null;
            public long? not_image_status_title_id = null;
            public string not_image_path;
            public long not_users_group = 0;
            public long? not_user_group_percentage = null;
            public long? not_offers_type_id_luv_id = null;
            public long? not_offers_type_id_title_id = null;
            public long? not_offers_from_market_or_company = null;
            public byte? not_status = null;
        }
        /// <summary>
        /// Each instance gets its own snapshot, and it starts at the defaults above, so a new
        /// object's string and date setters compare against null.
        /// </summary>
        private OldData oldData = new OldData();

        /// <summary>
        /// Leaves every flag false and every field at its default, so a write built from the flags
        /// would include no column until a property is assigned.
        /// </summary>
        public ClsNotifications()
        {
        }

        /// <summary>
        /// Assigns through the not_id property rather than the backing field, so not_id_changed
        /// becomes true and the key is included in an insert.
        /// </summary>
        public ClsNotifications(long not_id)
        {
            this.not_id = not_id;
        }

        /// <summary>
        /// Runs each relationshipChecks statement through DataExists and stops at the first one
        /// that finds data. Returns true when the checks complete or a dependency is found, and
        /// false when a check call fails. The answer is in dependancyExists.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            // Starts as true, so with an empty relationshipChecks list the loop never runs and the
            // method reports that a dependency exists.
            dependancyExists = true;
            try
            {
                foreach (string relationshipCheckStatement in relationshipChecks)
                {
                    // A failed check returns false at once; dependancyExists then holds whatever
                    // that DataExists call wrote.
                    if (!sqlEngine.DataExists(relationshipCheckStatement, out dependancyExists))
                        return false;

                    // The first statement that finds data ends the loop; when none does,
                    // dependancyExists keeps the value written by the last check.
                    if (dependancyExists)
                        return true;
                }
            }
            catch (Exception x)
            {
                if (debugMode)
                    MessageBox.Show(x.Message);
                if (debugExceptionsMode)
                    throw x;
                else
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the table name instead of any field values, so every instance shows the same
        /// text in lists or debug output.
        /// </summary>
        public override string ToString()
        {
            return "Notifications";
        }
        /// <summary>
        /// Get and set the SELECT text with no checks; an assigned value replaces the default
        /// completely.
        /// </summary>
        public string BasicQueryString
        {
            get
            {
                return basicQueryString;
            }
            set
            {
                basicQueryString = value;
            }
        }
        //publics
        /// <summary>
        /// Primary key
        /// </summary>
        public long not_id
        {
            get
            {
                return df_not_id;
            }
            // Unlike the string setters, this one does not compare against oldData, so assigning
            // even the same key value sets not_id_changed to true.
            set
            {
                df_not_id = value;
                oldData.not_id = value;
                not_id_changed = true;
            }
        }
        /// <summary>
        /// luv for this title
        /// </summary>
        public long not_type_id_luv_id
        {
            get
            {
                return df_not_type_id_luv_id;
            }
            // Sets the field, the snapshot and the flag every time, without comparing, like the
            // other non-nullable long setters.
            set
            {
                df_not_type_id_luv_id = value;
                oldData.not_type_id_luv_id = value;
                not_type_id_luv_id_changed = true;
            }
        }
        /// <summary>
        /// A title from luv strings to inform user about what kind of notification he recieved
        /// </summary>
        public long not_type_id_title_id
        {
            get
            {
                return df_not_type_id_title_id;
            }
            // Unconditional like the other id setters, so each assignment marks the column
            // changed.
            set
            {
                df_not_type_id_title_id = value;
                oldData.not_type_id_title_id = value;
                not_type_id_title_id_changed = true;
            }
        }
        /// <summary>
        /// Notification arabic message
        /// </summary>
        public string not_msg_ar
        {
            get
            {
                return df_not_msg_ar;
            }
            // Changes the field and sets the flag only when the new value differs from the
            // snapshot, e.g. assigning "x" twice sets the flag once and the second assignment does
            // nothing. Because the snapshot is also updated, assigning null on a new object is
            // ignored.
            set
            {
                if (oldData.not_msg_ar != value)
                {
                    df_not_msg_ar = value;
                    oldData.not_msg_ar = value;
                    not_msg_ar_changed = true;
                }
            }
        }
        /// <summary>
        /// Notification english message
        /// </summary>
        public string not_msg_en
        {
            get
            {
                return df_not_msg_en;
            }
            // Same compare-then-set rule as not_msg_ar: string != compares by content, so an equal
            // but separate string does not set the flag.
            set
            {
                if (oldData.not_msg_en != value)
                {
                    df_not_msg_en = value;
                    oldData.not_msg_en = value;
                    not_msg_en_changed = true;
                }
            }
        }
        /// <summary>
        /// if notification is an url this field will contain the url
        /// </summary>
        public string not_url
        {
            get
            {
                return df_not_url;
            }
            // Same compare-then-set rule, so assigning the value the snapshot already holds leaves
            // not_url_changed untouched.
            set
            {
                if (oldData.not_url != value)
                {
                    df_not_url = value;
                    oldData.not_url = value;
                    not_url_changed = true;
                }
            }
        }
        /// <summary>
        /// The date which the notification action will start
        /// </summary>
        public DateTime? not_duration_start_date
        {
            get
            {
                return df_not_duration_start_date;
            }
            // For DateTime? the != comparison is lifted: two nulls count as equal, and null
            // differs from any date, so going from a date to null does set the flag.
            set
            {
                if (oldData.not_duration_start_date != value)
                {
                    df_not_duration_start_date = value;
                    oldData.not_duration_start_date = value;
                    not_duration_start_date_changed = true;
                }
            }
        }
        /// <summary>
        /// The date which the notification action will be stopped if exists
        /// </summary>
        public DateTime? not_duration_end_date
        {
            get
            {
                return df_not_duration_end_date;
            }
            // Same nullable comparison as the start date; the end date is tracked on its own, with
            // no check against the start date.
            set
            {
                if (oldData.not_duration_end_date != value)
                {
                    df_not_duration_end_date = value;
                    oldData.not_duration_end_date = value;
                    not_duration_end_date_changed = true;
                }
            }
        }
        /// <summary>
        /// luv for this title
        /// </summary>
        public long not_frequency_status_luv_id
        {
            get
            {
                return df_not_frequency_status_luv_id;
            }
            // Unconditional setter: the field, the snapshot and the flag are set even when the
            // value is unchanged.
            set
            {
                df_not_frequency_status_luv_id = value;
                oldData.not_frequency_status_luv_id = value;
                not_frequency_status_luv_id_changed = true;
            }
        }
        /// <summary>
        /// A title from luv strings to inform user about how many time he will see the notification defualt value is always
        /// </summary>
        public long not_frequency_status_title_id
        {
            get
            {
                return df_not_frequency_status_title_id;
            }
            // Unconditional like the other id setters, so each assignment includes this column in
            // the next write built from the flags.
            set
            {
                df_not_frequency_status_title_id = value;
                oldData.not_frequency_status_title_id = value;
                not_frequency_status_title_id_changed = true;
            }
        }
    }
    #endregion
    #endregion
    #endregion
    #endregion
}
