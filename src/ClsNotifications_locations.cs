/*
 * Maps rows of the Notifications_locations table to ClsNotifications_locations objects and writes
 * changes back as SQL text. The static Functions loaders run a SELECT, copy each column into the
 * object's properties, mirror it into the OldData snapshot and clear the change flags, so a
 * freshly loaded object starts with no pending edits. Delete and Update either run their command
 * at once through sqlEngine or, in the SqlCommands variants, append it to caller-owned
 * transactions and parameters lists that stay index-aligned. Each executed or queued write is then
 * replicated only when both ClsFenmevik.replicationActive and this class's own replicationActive
 * are true.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using GenericDBEngine;
using System.Data;

public static partial class ClsFenmevik
{
    public partial class ClsNotifications_locations
    {
        /// <summary>
        /// Per-class replication switch; inside this class the bare name replicationActive resolves
        /// to this field, which shadows the outer ClsFenmevik flag, so the write methods test both
        /// flags explicitly.
        /// </summary>
        public static bool replicationActive = true;
        /// <summary>
        /// Snapshot of the four column values as last read from or written to the database; the
        /// loaders and both update methods copy the live values here after each successful round
        /// trip.
        /// </summary>
        [Serializable]
        class OldData
        {
            /// <summary>
            /// Zero defaults match what the loaders store when a column is NULL, so an unloaded
            /// snapshot and a NULL row look the same.
            /// </summary>
            public long not_id = 0;
            public long not_location_luv_id = 0;
            public long not_location_luv_title_id = 0;
            public byte status = 0;
        }

        /// <summary>
        /// Column names as plain strings, for composing the condition text that GetRecord and
        /// GetRecords place after WHERE.
        /// </summary>
        public static class Column_Names
        {
            public static string not_id
            {
                get
                {
                    return "not_id";
                }
            }

            public static string not_location_luv_id
            {
                get
                {
                    return "not_location_luv_id";
                }
            }

            public static string not_location_luv_title_id
            {
                get
                {
                    return "not_location_luv_title_id";
                }
            }

            /// <summary>
            /// The loaders read this column with Convert.ToByte, so stored values must lie in 0 to
            /// 255.
            /// </summary>
            public static string status
            {
                get
                {
                    return "status";
                }
            }

        }

        /// <summary>
        /// Static loaders that build one new object per row; each returns true on success even when
        /// nothing matches, and false only when the query or a conversion throws and
        /// debugExceptionsMode is off.
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// Reads only the first row matching condition; the out value is a new object when a
            /// row is found, null with a true result when none is, and null with false after a
            /// caught exception.
            /// </summary>
            public static bool GetRecord(string condition, out ClsNotifications_locations Notifications_locations )
            {
                Notifications_locations = new ClsNotifications_locations();
                string queryString = "SELECT * FROM [Notifications_locations]";
                // condition is inserted verbatim and must be a full predicate such as
                // "not_id='5'"; an empty string leaves "WHERE " dangling, the query fails and
                // control lands in the catch.
                queryString += " WHERE " + condition;
                try
                {
                    // Builds its own SqlEngine from ClsFenmevik.connectionString instead of the
                    // shared sqlEngine that GetRecords and GetAll use.
                    SqlEngine engine = new SqlEngine(ClsFenmevik.connectionString);
                    // A false result from ReadData is turned into an exception so every failure
                    // ends in the same catch path.
                    if (!engine.ReadData(queryString, out SqlDataReader dr)) throw new Exception("Error in Get function");
                    if (dr.Read())
                    {
                        // NULL becomes 0, so a loaded 0 cannot be told apart from a database NULL.
                        if(!Convert.IsDBNull(dr["not_id"]))
                        {
                            // The value passes through its string form before conversion; text
                            // that is not a plain integer, such as "5.5", throws FormatException
                            // and ends the load in the catch.
                            Notifications_locations.not_id = Convert.ToInt64(dr["not_id"].ToString());
                        }
                        else Notifications_locations.not_id = 0;
                        // Mirroring each value into oldData right after setting it gives later
                        // change checks a baseline equal to the database row.
                        Notifications_locations.oldData.not_id = Notifications_locations.not_id;

                        if(!Convert.IsDBNull(dr["not_location_luv_id"]))
                        {
                            Notifications_locations.not_location_luv_id = Convert.ToInt64(dr["not_location_luv_id"].ToString());
                        }
                        else Notifications_locations.not_location_luv_id = 0;
                        Notifications_locations.oldData.not_location_luv_id = Notifications_locations.not_location_luv_id;

                        if(!Convert.IsDBNull(dr["not_location_luv_title_id"]))
                        {
                            Notifications_locations.not_location_luv_title_id = Convert.ToInt64(dr["not_location_luv_title_id"].ToString());
                        }
                        else Notifications_locations.not_location_luv_title_id = 0;
                        Notifications_locations.oldData.not_location_luv_title_id = Notifications_locations.not_location_luv_title_id;

                        if(!Convert.IsDBNull(dr["status"]))
                        {
                            // Convert.ToByte throws OverflowException for a stored value outside 0
                            // to 255, for example 300, which aborts the whole load and yields
                            // false.
                            Notifications_locations.status = Convert.ToByte(dr["status"].ToString());
                        }
                        else Notifications_locations.status = 0;
                        Notifications_locations.oldData.status = Notifications_locations.status;

                        // Called after every column is set so the assignments above leave no
                        // changed flags behind for Update to pick up.
                        Notifications_locations.ResetChangesFlags();
                    }
                    else Notifications_locations = null;
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    // debugMode shows the message in a dialog; debugExceptionsMode rethrows, so
                    // with it on the method never returns false.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                // Reached only after a swallowed exception; the partly filled object is discarded.
                Notifications_locations = null;
                return false;
            }

            /// <summary>
            /// Loads every row matching condition through the shared sqlEngine into an ArrayList of
            /// ClsNotifications_locations in reader order. No match gives true with an empty list;
            /// after a caught exception false is returned and the list keeps the rows read before
            /// the failure.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList Notifications_locationsRecords)
            {
                Notifications_locationsRecords = new ArrayList();
                ClsNotifications_locations Notifications_locations;
                string queryString = "SELECT * FROM [Notifications_locations]";
                // Same verbatim condition rule as GetRecord: it must be a complete predicate.
                queryString += " WHERE " + condition;
                try
                {
                    if (!sqlEngine.ReadData(queryString, out SqlDataReader dr)) throw new Exception("Error in Get function");
                    while (dr.Read())
                    {
                        // A new object per row, so the list entries never share values or
                        // snapshots.
                        Notifications_locations = new ClsNotifications_locations();

                        if (!Convert.IsDBNull(dr["not_id"]))
                        {
                            Notifications_locations.not_id = Convert.ToInt64(dr["not_id"].ToString());
                        }
                        else Notifications_locations.not_id = 0;
                        Notifications_locations.oldData.not_id = Notifications_locations.not_id;

                        if (!Convert.IsDBNull(dr["not_location_luv_id"]))
                        {
                            Notifications_locations.not_location_luv_id = Convert.ToInt64(dr["not_location_luv_id"].ToString());
                        }
                        else Notifications_locations.not_location_luv_id = 0;
                        Notifications_locations.oldData.not_location_luv_id = Notifications_locations.not_location_luv_id;

                        if (!Convert.IsDBNull(dr["not_location_luv_title_id"]))
                        {
                            Notifications_locations.not_location_luv_title_id = Convert.ToInt64(dr["not_location_luv_title_id"].ToString());
                        }
                        else Notifications_locations.not_location_luv_title_id = 0;
                        Notifications_locations.oldData.not_location_luv_title_id = Notifications_locations.not_location_luv_title_id;

                        if (!Convert.IsDBNull(dr["status"]))
                        {
                            Notifications_locations.status = Convert.ToByte(dr["status"].ToString());
                        }
                        else Notifications_locations.status = 0;
                        Notifications_locations.oldData.status = Notifications_locations.status;

                        Notifications_locations.ResetChangesFlags();
                        // Added only after its flags are cleared, so every stored entry reports no
                        // pending edits.
                        Notifications_locationsRecords.Add(Notifications_locations);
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
            /// Same per-row mapping as GetRecords but with no WHERE clause, so it returns the whole
            /// table; an empty table gives true and an empty list.
            /// </summary>
            public static bool GetAll(out ArrayList Notifications_locationsRecords)
            {
                Notifications_locationsRecords = new ArrayList();
                ClsNotifications_locations Notifications_locations;
                string queryString = "SELECT * FROM [Notifications_locations]";
                try
                {
                    if (!sqlEngine.ReadData(queryString, out SqlDataReader dr)) throw new Exception("Error in Get function");
                    while (dr.Read())
                    {
                        Notifications_locations = new ClsNotifications_locations();

                        if (!Convert.IsDBNull(dr["not_id"]))
                        {
                            Notifications_locations.not_id = Convert.ToInt64(dr["not_id"].ToString());
                        }
                        else Notifications_locations.not_id = 0;
                        Notifications_locations.oldData.not_id = Notifications_locations.not_id;

                        if (!Convert.IsDBNull(dr["not_location_luv_id"]))
                        {
                            Notifications_locations.not_location_luv_id = Convert.ToInt64(dr["not_location_luv_id"].ToString());
                        }
                        else Notifications_locations.not_location_luv_id = 0;
                        Notifications_locations.oldData.not_location_luv_id = Notifications_locations.not_location_luv_id;

                        if (!Convert.IsDBNull(dr["not_location_luv_title_id"]))
                        {
                            Notifications_locations.not_location_luv_title_id = Convert.ToInt64(dr["not_location_luv_title_id"].ToString());
                        }
                        else Notifications_locations.not_location_luv_title_id = 0;
                        Notifications_locations.oldData.not_location_luv_title_id = Notifications_locations.not_location_luv_title_id;

                        if (!Convert.IsDBNull(dr["status"]))
                        {
                            Notifications_locations.status = Convert.ToByte(dr["status"].ToString());
                        }
                        else Notifications_locations.status = 0;
                        Notifications_locations.oldData.status = Notifications_locations.status;

                        Notifications_locations.ResetChangesFlags();
                        Notifications_locationsRecords.Add(Notifications_locations);
                    }
                    dr.Close();

                    if (Notifications_locationsRecords.Count == 0) Notifications_locations = null;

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

        /// <summary>
        /// Deletes the row keyed by the not_id and not_location_luv_id values currently held in
        /// this object, then replicates the same SQL text.
        /// </summary>
        public bool Delete()
        {
            // Each key clause ends with " AND " so clauses can be appended uniformly; the
            // Substring below drops those last five characters, so for not_id 5 and
            // not_location_luv_id 9 the text ends "not_id='5' AND not_location_luv_id='9'".
            string queryString = "DELETE FROM [Notifications_locations] WHERE " +
                "not_id='" + not_id.ToString() + "' AND " +
                "not_location_luv_id='" + not_location_luv_id.ToString() + "' AND ";
            queryString = queryString.Substring(0, queryString.Length - 5);
            try
            {
               // A false result becomes an exception so flags are not reset and nothing is
               // replicated when the delete did not run.
               if (!sqlEngine.NonQueryCommand(queryString)) throw new Exception("Error in Delete function");
               ResetChangesFlags();
               // Replication follows only a successful delete and needs both the global and the
               // per-class switch on.
               if (ClsFenmevik.replicationActive) if (replicationActive) Replicate(queryString);
                return true;
            }
            catch(Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;
        }

        /// <summary>
        /// Queues the same DELETE instead of running it: the SQL goes into transactions and an
        /// empty list into parameters at the same index, so a later executor can pair them one to
        /// one, and replication commands are appended after it.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string queryString = "DELETE FROM [Notifications_locations] WHERE " +
                "not_id='" + not_id.ToString() + "' AND " +
                "not_location_luv_id='" + not_location_luv_id.ToString() + "' AND ";
            queryString = queryString.Substring(0, queryString.Length - 5);
            try
            {
                transactions.Add(queryString);
                // The empty ArrayList keeps parameters aligned with transactions although this
                // command carries no parameters.
                parameters.Add(new ArrayList());
                if (ClsFenmevik.replicationActive) if (replicationActive) ReplicateSqlCommands(queryString, ref transactions, ref parameters);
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
        /// Writes only the columns whose changed flags are set, taking the df_ values, and keys the
        /// row by df_not_id and df_not_location_luv_id; on success it refreshes oldData, clears the
        /// flags and replicates.
        /// </summary>
        public bool Update()
        {
            string queryString = "UPDATE [Notifications_locations] SET ";
            ArrayList parameters = new ArrayList();
            try
            {
                string fieldsToUpdate = "";
                if (not_id_changed)
                {
                    // Values are embedded as N'...' literals and SQL Server converts the quoted
                    // text to the column type, so this works for the numeric columns too.
                    fieldsToUpdate += "not_id=N'" +  df_not_id.ToString() + "',";
                }

                if (not_location_luv_id_changed)
                {
                    fieldsToUpdate += "not_location_luv_id=N'" +  df_not_location_luv_id.ToString() + "',";
                }

                if (not_location_luv_title_id_changed)
                {
                    fieldsToUpdate += "not_location_luv_title_id=N'" +  df_not_location_luv_title_id.ToString() + "',";
                }

                if (status_changed)
                {
                    fieldsToUpdate += "status=N'" +  df_status.ToString() + "',";
                }

                // With no flag set there is nothing to send: it returns true with no database
                // call, no oldData update and no replication.
                if (fieldsToUpdate == "") return true;
                queryString += fieldsToUpdate;
                // Removes the comma after the last assignment; with only status changed to 2 the
                // SET part becomes "status=N'2'".
                if (queryString[queryString.Length - 1] == ',') queryString = queryString.Substring(0, queryString.Length - 1);
                string whereCondition = " WHERE ";
                // Built like Delete's WHERE, each clause ending in " AND " and the last five
                // characters trimmed below.
                whereCondition += "not_id='" + df_not_id.ToString() + "' AND ";
                whereCondition += "not_location_luv_id='" + df_not_location_luv_id.ToString() + "' AND ";
                whereCondition = whereCondition.Substring(0, whereCondition.Length - 5);
                queryString += whereCondition;
                // The parameter overload is used only when the list holds entries; otherwise the
                // plain overload runs.
                if (parameters.Count == 0)
                {
                  if (!sqlEngine.NonQueryCommand(queryString)) throw new Exception("Error in Update function");
                }
                else
                {
                  if (!sqlEngine.NonQueryCommand(queryString, parameters)) throw new Exception("Error in Update function");
                }
                // Runs only after the write succeeded, bringing the snapshot up to the values now
                // stored in the database.
                oldData.not_id = not_id;
                oldData.not_location_luv_id = not_location_luv_id;
                oldData.not_location_luv_title_id = not_location_luv_title_id;
                oldData.status = status;

                ResetChangesFlags();
                // The same SQL, with its parameters when any were collected, is replicated under
                // the same two switches as Delete.
                if (ClsFenmevik.replicationActive) if (replicationActive) if (parameters.Count == 0) Replicate(queryString); else Replicate(queryString, parameters);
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
        /// Builds the same UPDATE as Update but appends it to transactions, with tempParameters at
        /// the same index in parameters, instead of executing it.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string queryString = "UPDATE [Notifications_locations] SET ";
            ArrayList tempParameters = new ArrayList();
            try
            {
                string fieldsToUpdate = "";
                if (not_id_changed)
                {
                    fieldsToUpdate += "not_id=N'" + df_not_id.ToString() + "',";
                }

                if (not_location_luv_id_changed)
                {
                    fieldsToUpdate += "not_location_luv_id=N'" + df_not_location_luv_id.ToString() + "',";
                }

                if (not_location_luv_title_id_changed)
                {
                    fieldsToUpdate += "not_location_luv_title_id=N'" + df_not_location_luv_title_id.ToString() + "',";
                }

                if (status_changed)
                {
                    fieldsToUpdate += "status=N'" + df_status.ToString() + "',";
                }

                // Nothing is queued when no flag is set, so transactions and parameters are left
                // unchanged.
                if (fieldsToUpdate == "") return true;
                queryString += fieldsToUpdate;
                if (queryString[queryString.Length - 1] == ',') queryString = queryString.Substring(0, queryString.Length - 1);
                string whereCondition = " WHERE ";
                whereCondition += "not_id='" + df_not_id.ToString() + "' AND ";
                whereCondition += "not_location_luv_id='" + df_not_location_luv_id.ToString() + "' AND ";
                whereCondition = whereCondition.Substring(0, whereCondition.Length - 5);
                queryString += whereCondition;
                // The SQL and its parameter list are added together so the two lists stay
                // index-aligned.
                transactions.Add(queryString);
                parameters.Add(tempParameters);

                // oldData is refreshed and the flags cleared as soon as the command is queued,
                // before the batch runs, so the object reports no pending changes from here on.
                oldData.not_id = not_id;
                oldData.not_location_luv_id = not_location_luv_id;
                oldData.not_location_luv_title_id = not_location_luv_title_id;
                oldData.status = status;

                ResetChangesFlags();
                // Replication commands are appended after this UPDATE in the same two lists,
                // keeping their order.
                if (ClsFenmevik.replicationActive) if (replicationActive) if (tempParameters.Count == 0) ReplicateSqlCommands(queryString, ref transactions, ref parameters); else ReplicateSqlCommands(queryString, tempParameters, ref transactions, ref parameters);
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
}
