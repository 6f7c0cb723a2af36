/*
 * Loads login_logs rows into ClsLogin_logs objects and turns pending edits on one object into a
 * queued UPDATE statement. The static Functions class reads the first matching row, all rows
 * matching a WHERE condition, or the whole table. It fills each object through its property
 * setters and then clears that object's change flags. UpdateSqlCommands reads the flags, appends
 * one UPDATE and its parameter list to caller-owned lists, refreshes oldData, clears the flags,
 * and may pass the command on to ClsFenmevik.ReplicateSqlCommands.
 */
using System;
using System.Data;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using GenericDBEngine;
using System.Globalization;

public static partial class ClsFenmevik
{
    public partial class ClsLogin_logs
    {

        public static class Functions
        {
            /// <summary>
            /// Builds a new SqlEngine from connectionString, appends condition after WHERE as raw
            /// SQL, and loads only the first row returned. Returns true with the record, true with
            /// null when nothing matches, or false with null after a swallowed exception.
            /// </summary>
            public static bool GetRecord(string condition, out ClsLogin_logs login_logs)
            {
                login_logs = new ClsLogin_logs();
                SqlDataReader dr;
                string command = "SELECT * FROM [login_logs]";
                command += " WHERE " + condition;

                try
                {
                    SqlEngine sqlEngine = new SqlEngine(connectionString);
                    if (!sqlEngine.ReadData(command, out dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {


                        // NULL becomes 0. Each column is converted from its string form, for
                        // example 17 becomes "17" and then 17L.
                        if (!Convert.IsDBNull(dr["emplog_emp_id"]))
                        { login_logs.emplog_emp_id = Convert.ToInt64(dr["emplog_emp_id"].ToString()); }
                        else
                            login_logs.emplog_emp_id = 0;
                        login_logs.oldData.emplog_emp_id = login_logs.emplog_emp_id;




                        if (!Convert.IsDBNull(dr["emplog_mac_address"]))
                        { login_logs.emplog_mac_address = Convert.ToString(dr["emplog_mac_address"].ToString()); }
                        else
                            login_logs.emplog_mac_address = null;
                        login_logs.oldData.emplog_mac_address = login_logs.emplog_mac_address;




                        if (!Convert.IsDBNull(dr["emplog_host_name"]))
                        { login_logs.emplog_host_name = Convert.ToString(dr["emplog_host_name"].ToString()); }
                        else
                            login_logs.emplog_host_name = null;
                        login_logs.oldData.emplog_host_name = login_logs.emplog_host_name;




                        // A NULL log date becomes DateTime.MinValue, while the nullable
                        // emplog_last_active below keeps NULL as null. Both dates are parsed from
                        // strings in the current culture.
                        if (!Convert.IsDBNull(dr["emplog_log_date"]))
                        { login_logs.emplog_log_date = Convert.ToDateTime(dr["emplog_log_date"].ToString()); }
                        else
                            login_logs.emplog_log_date = Convert.ToDateTime(null);
                        login_logs.oldData.emplog_log_date = login_logs.emplog_log_date;




                        // Convert.ToByte accepts only 0 to 255. A stored status of 300 throws
                        // OverflowException and ends in the catch block.
                        if (!Convert.IsDBNull(dr["emplog_status"]))
                        { login_logs.emplog_status = Convert.ToByte(dr["emplog_status"].ToString()); }
                        else
                            login_logs.emplog_status = null;
                        login_logs.oldData.emplog_status = login_logs.emplog_status;




                        if (!Convert.IsDBNull(dr["emplog_last_active"]))
                        { login_logs.emplog_last_active = Convert.ToDateTime(dr["emplog_last_active"].ToString()); }
                        else
                            login_logs.emplog_last_active = null;
                        login_logs.oldData.emplog_last_active = login_logs.emplog_last_active;


                        // Clears the flags the setters above raised, so UpdateSqlCommands finds
                        // nothing pending on a freshly loaded object.
                        login_logs.ResetChangesFlags();
                    }
                    else
                        login_logs = null;

                    dr.Close();

                    return true;


                }
                catch (Exception GetEx)
                {
                    // Shows the message in debugMode and rethrows in debugExceptionsMode.
                    // Otherwise the error is swallowed and only the false return reports it.
                    if (debugMode) MessageBox.Show(GetEx.Message);
                    if (debugExceptionsMode) throw GetEx;
                }
                login_logs = null;
                return false;
            }

            /// <summary>
            /// Collects every row matching condition into an ArrayList of ClsLogin_logs, using the
            /// sqlEngine visible from the enclosing class instead of creating one as GetRecord
            /// does. No match gives true and an empty list. After an exception the method returns
            /// false, but the list still holds the rows added before the failure, so check the
            /// result before using the list.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList login_logsRecords)
            {
                login_logsRecords = new ArrayList();
                SqlDataReader dr;
                ClsLogin_logs login_logs;
                string command = "SELECT * FROM [login_logs]";
                command += " WHERE " + condition;

                try
                {

                    if (!sqlEngine.ReadData(command, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        // A new object per row, so each list entry has its own oldData and flags.
                        login_logs = new ClsLogin_logs();

                        if (!Convert.IsDBNull(dr["emplog_emp_id"]))
                        { login_logs.emplog_emp_id = Convert.ToInt64(dr["emplog_emp_id"].ToString()); }
                        else
                            login_logs.emplog_emp_id = 0;
                        login_logs.oldData.emplog_emp_id = login_logs.emplog_emp_id;




                        if (!Convert.IsDBNull(dr["emplog_mac_address"]))
                        { login_logs.emplog_mac_address = Convert.ToString(dr["emplog_mac_address"].ToString()); }
                        else
                            login_logs.emplog_mac_address = null;
                        login_logs.oldData.emplog_mac_address = login_logs.emplog_mac_address;




                        if (!Convert.IsDBNull(dr["emplog_host_name"]))
                        { login_logs.emplog_host_name = Convert.ToString(dr["emplog_host_name"].ToString()); }
                        else
                            login_logs.emplog_host_name = null;
                        login_logs.oldData.emplog_host_name = login_logs.emplog_host_name;




                        if (!Convert.IsDBNull(dr["emplog_log_date"]))
                        { login_logs.emplog_log_date = Convert.ToDateTime(dr["emplog_log_date"].ToString()); }
                        else
                            login_logs.emplog_log_date = Convert.ToDateTime(null);
                        login_logs.oldData.emplog_log_date = login_logs.emplog_log_date;




                        if (!Convert.IsDBNull(dr["emplog_status"]))
                        { login_logs.emplog_status = Convert.ToByte(dr["emplog_status"].ToString()); }
                        else
                            login_logs.emplog_status = null;
                        login_logs.oldData.emplog_status = login_logs.emplog_status;




                        if (!Convert.IsDBNull(dr["emplog_last_active"]))
                        { login_logs.emplog_last_active = Convert.ToDateTime(dr["emplog_last_active"].ToString()); }
                        else
                            login_logs.emplog_last_active = null;
                        login_logs.oldData.emplog_last_active = login_logs.emplog_last_active;


                        login_logs.ResetChangesFlags();
                        // Each object is added only after its flags have been cleared.
                        login_logsRecords.Add(login_logs);

                    }

                    dr.Close();

                    return true;
                }

                catch (Exception GetEx)
                {
                    if (debugMode) MessageBox.Show(GetEx.Message);
                    if (debugExceptionsMode) throw GetEx;
                }

                return false;
            }

            /// <summary>
            /// Same per-row loading as GetRecords with no WHERE clause, so it reads every row in
            /// the table. An empty table gives true and an empty list.
            /// </summary>
            public static bool GetAll(out ArrayList login_logsRecords)
            {
                login_logsRecords = new ArrayList();
                SqlDataReader dr;
                ClsLogin_logs login_logs;
                string command = "SELECT * FROM [login_logs]";

                try
                {

                    if (!sqlEngine.ReadData(command, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        login_logs = new ClsLogin_logs();

                        if (!Convert.IsDBNull(dr["emplog_emp_id"]))
                        { login_logs.emplog_emp_id = Convert.ToInt64(dr["emplog_emp_id"].ToString()); }
                        else
                            login_logs.emplog_emp_id = 0;
                        login_logs.oldData.emplog_emp_id = login_logs.emplog_emp_id;




                        if (!Convert.IsDBNull(dr["emplog_mac_address"]))
                        { login_logs.emplog_mac_address = Convert.ToString(dr["emplog_mac_address"].ToString()); }
                        else
                            login_logs.emplog_mac_address = null;
                        login_logs.oldData.emplog_mac_address = login_logs.emplog_mac_address;




                        if (!Convert.IsDBNull(dr["emplog_host_name"]))
                        { login_logs.emplog_host_name = Convert.ToString(dr["emplog_host_name"].ToString()); }
                        else
                            login_logs.emplog_host_name = null;
                        login_logs.oldData.emplog_host_name = login_logs.emplog_host_name;




                        if (!Convert.IsDBNull(dr["emplog_log_date"]))
                        { login_logs.emplog_log_date = Convert.ToDateTime(dr["emplog_log_date"].ToString()); }
                        else
                            login_logs.emplog_log_date = Convert.ToDateTime(null);
                        login_logs.oldData.emplog_log_date = login_logs.emplog_log_date;




                        if (!Convert.IsDBNull(dr["emplog_status"]))
                        { login_logs.emplog_status = Convert.ToByte(dr["emplog_status"].ToString()); }
                        else
                            login_logs.emplog_status = null;
                        login_logs.oldData.emplog_status = login_logs.emplog_status;




                        if (!Convert.IsDBNull(dr["emplog_last_active"]))
                        { login_logs.emplog_last_active = Convert.ToDateTime(dr["emplog_last_active"].ToString()); }
                        else
                            login_logs.emplog_last_active = null;
                        login_logs.oldData.emplog_last_active = login_logs.emplog_last_active;


                        login_logs.ResetChangesFlags();
                        login_logsRecords.Add(login_logs);

                    }

                    dr.Close();

                    if (login_logsRecords.Count == 0)
                        login_logs = null;

                    return true;
                }

                catch (Exception GetEx)
                {
                    if (debugMode) MessageBox.Show(GetEx.Message);
                    if (debugExceptionsMode) throw GetEx;
                }

                return false;
            }

        }

        /// <summary>
        /// Per-class replication switch. UpdateSqlCommands replicates only when both this and
        /// ClsFenmevik.replicationActive are true.
        /// </summary>
        public static bool replicationActive = true;

        /// <summary>
        /// Each property returns its own column name as a string, the same literals Functions reads
        /// from the reader.
        /// </summary>
        public static class Column_Names
        {

            public static string emplog_emp_id

            { get { return "emplog_emp_id"; } }


            public static string emplog_mac_address

            { get { return "emplog_mac_address"; } }


            public static string emplog_host_name

            { get { return "emplog_host_name"; } }


            public static string emplog_log_date

            { get { return "emplog_log_date"; } }


            public static string emplog_status

            { get { return "emplog_status"; } }


            public static string emplog_last_active

            { get { return "emplog_last_active"; } }

        }





        /// <summary>
        /// Snapshot of the values last loaded by Functions or last queued by UpdateSqlCommands. It
        /// is private, so only code inside ClsLogin_logs, including the nested Functions class, can
        /// reach it.
        /// </summary>
        [Serializable]
        private class OldData
        {
            public long emplog_emp_id = 0;
            public string emplog_mac_address;
            public string emplog_host_name;
            /// <summary>
            /// new DateTime() equals DateTime.MinValue, the same value a NULL log date loads as.
            /// </summary>
            public DateTime emplog_log_date = new DateTime();
            public byte? emplog_status = null;
            public DateTime? emplog_last_active = null;
        }


        /// <summary>
        /// Queues at most one UPDATE for the changed columns. The SQL text goes into transactions
        /// and its SqlParameter list into parameters, so the two lists stay index-aligned for
        /// whatever later executes them. Returns true with nothing queued when no flag is set, true
        /// after queuing, and false after a swallowed exception.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string command = "UPDATE [login_logs] SET ";
            SqlParameter param;
            ArrayList paramarr = new ArrayList();
            string newVals, condition;

            try
            {
                newVals = "";

                // emp_id is written into the SQL text as an N'...' literal, not as a parameter; 17
                // gives emplog_emp_id=N'17',.
                if (emplog_emp_id_changed)
                {
                    if (df_emplog_emp_id == null)
                    { newVals += "emplog_emp_id=null,"; }
                    else
                    { newVals += "emplog_emp_id=N'" + df_emplog_emp_id.ToString() + "',"; }
                }



                if (emplog_mac_address_changed)
                {
                    if (df_emplog_mac_address == null)
                    { newVals += "emplog_mac_address=null,"; }
                    else
                    {
                        // String columns go through named parameters, so their text is not spliced
                        // into the command. The parameter name must match the placeholder written
                        // just before it.
                        newVals += "emplog_mac_address=@emplog_mac_address,";
                        param = new SqlParameter("@emplog_mac_address", df_emplog_mac_address);
                        paramarr.Add(param);
                    }
                }



                if (emplog_host_name_changed)
                {
                    if (df_emplog_host_name == null)
                    { newVals += "emplog_host_name=null,"; }
                    else
                    {
                        newVals += "emplog_host_name=@emplog_host_name,";
                        param = new SqlParameter("@emplog_host_name", df_emplog_host_name);
                        paramarr.Add(param);
                    }
                }



                if (emplog_log_date_changed)
                {
                    // Formatted to whole seconds with the invariant culture, so a time with 42
                    // milliseconds is written without them. The WHERE clause below uses the same
                    // format.
                    if (df_emplog_log_date == null)
                    { newVals += "emplog_log_date=null,"; }
                    else
                    { newVals += "emplog_log_date=N'" + df_emplog_log_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "',"; }
                }



                if (emplog_status_changed)
                {
                    // Status is a nullable byte, so null is detected with HasValue; a status of 3
                    // is written as emplog_status=N'3',.
                    if (!df_emplog_status.HasValue)
                    { newVals += "emplog_status=null,"; }
                    else
                    { newVals += "emplog_status=N'" + df_emplog_status.ToString() + "',"; }
                }



                if (emplog_last_active_changed)
                {
                    // The .fff part keeps milliseconds for last_active, unlike log_date.
                    if (!df_emplog_last_active.HasValue)
                    { newVals += "emplog_last_active=null,"; }
                    else
                    { newVals += "emplog_last_active=N'" + df_emplog_last_active.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',"; }
                }


                // Returns before anything is queued, leaving transactions, parameters, oldData and
                // the flags unchanged.
                if (newVals == "") { return true; } // nothing to update


                command += newVals;

                // Every assignment above ends with a comma, so only the last one is removed. With
                // just status 3 changed, the command becomes UPDATE [login_logs] SET
                // emplog_status=N'3'.
                if (command[command.Length - 1] == ',')
                    command = command.Substring(0, command.Length - 1);


                condition = " WHERE ";

                // The row is matched on df_emplog_emp_id and df_emplog_log_date as they are now,
                // not on the oldData values. Each clause ends in " AND ", which is five
                // characters, and the statement after these two strips exactly that from the end.
                condition += "emplog_emp_id='" + df_emplog_emp_id.ToString() + "' AND ";

                // Uses the same whole-second invariant format as the SET clause.
                condition += "emplog_log_date='" + df_emplog_log_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "' AND ";


                //remove AND from the end 
                condition = condition.Substring(0, condition.Length - 5);


                command += condition;

                // The command and its parameter list are appended as a pair; appending one without
                // the other would misalign the two lists.
                transactions.Add(command);

                parameters.Add(paramarr);




                // oldData and the flags are refreshed as soon as the command is queued, before
                // anything runs it. A second call with no new edits therefore queues nothing.
                oldData.emplog_emp_id = emplog_emp_id;
                oldData.emplog_mac_address = emplog_mac_address;
                oldData.emplog_host_name = emplog_host_name;
                oldData.emplog_log_date = emplog_log_date;
                oldData.emplog_status = emplog_status;
                oldData.emplog_last_active = emplog_last_active;


                ResetChangesFlags();



                // Replicates only when both the global and the per-class switch are on. The else
                // binds to the innermost if, so the overload is chosen by whether any string
                // parameters were created.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (paramarr.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(command, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(command, paramarr, ref transactions, ref parameters);



                return true;

            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode) throw ex;
            }
            // An exception thrown after the Add calls above still leaves the command and its
            // parameter list queued, even though the method returns false.
            return false;
        }



    }

}
