/*
 * Maps ProductlineLogs rows to ClsProductlineLogs instances and turns an instance's pending
 * changes into SQL text. Add and Update build INSERT and UPDATE statements from the *_changed
 * flags and run them through sqlEngine. On success they copy the current values into oldData and
 * clear the flags, and Delete clears the flags too. When both this class's and ClsFenmevik's
 * replicationActive switches are on, each of the three hands the same statement to Replicate. The
 * *SqlCommands variants build the same statements but append them to caller-owned transactions and
 * parameters lists, index for index, instead of running them. The nested Functions class loads
 * rows back into instances, filling oldData and clearing the flags so a freshly loaded record
 * carries no pending changes.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;

    public static partial class ClsFenmevik
    {
        public partial class ClsProductlineLogs
        {
            /// <summary>
            /// Per-class switch: replication runs only when this and ClsFenmevik.replicationActive
            /// are both true, so it can be turned off for this table alone.
            /// </summary>
            public static bool replicationActive = true;

            #region field names
            #region field names class
            /// <summary>
            /// Column names as strings, spelled as in the SQL the methods below build, so callers
            /// can name columns in conditions passed to GetRecords or GetLast without repeating
            /// literals.
            /// </summary>
            public static class Column_Names
            {
                public static string pllog_id
                {
                    get
                    {
                        return "pllog_id";
                    }
                }
                public static string pllog_plid
                {
                    get
                    {
                        return "pllog_plid";
                    }
                }
                public static string pllog_emp_id
                {
                    get
                    {
                        return "pllog_emp_id";
                    }
                }
                public static string pllog_logdate
                {
                    get
                    {
                        return "pllog_logdate";
                    }
                }
                public static string pllog_desc
                {
                    get
                    {
                        return "pllog_desc";
                    }
                }
                public static string pllog_status
                {
                    get
                    {
                        return "pllog_status";
                    }
                }
            }
            #endregion
            #endregion

            #region used to record old data
            [Serializable]
            private class OldData
            {
                /// <summary>
                /// These start values, 0, new DateTime() and null, are the same ones the Functions
                /// loaders use for NULL columns, so an untouched snapshot and one loaded from a
                /// NULL row look alike.
                /// </summary>
                public Int64 pllog_id = 0;
                public Int64 pllog_plid = 0;
                public Int64 pllog_emp_id = 0;
                public DateTime pllog_logdate = new DateTime();
                public string pllog_desc;
                public byte? pllog_status = new byte?();
            }
            #endregion

            #region GetLast method
            /// <summary>
            /// Both sqlCondition and colName go into the SQL text as given, so sqlCondition must be
            /// a complete boolean expression and colName a column of ProductlineLogs; for example
            /// ("pllog_logdate", "pllog_plid=7") reads that line's log rows newest first.
            /// </summary>
            public Boolean GetLast(string colName, string sqlCondition, out ClsProductlineLogs lastRecord)
            {
                lastRecord = null;
                SqlDataReader dr;
                // A false ReadData result is passed on with lastRecord still null; this method has
                // no try block, so the exception thrown below reaches the caller directly.
                if (!sqlEngine.ReadData("SELECT * FROM [ProductlineLogs] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
                    return false;
                if (!GetRecord(dr, out lastRecord))
                    throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }
            #endregion

            #region Add function
            public Boolean Add()
            {
                string query;
                string strValues = "", strFields = "";

                // Holds SqlParameter objects for values that are bound rather than written inline;
                // only pllog_desc is bound, so the list ends up either empty or holding one item.
                ArrayList parameters_array = new ArrayList();

                try
                {
                    // Only flagged columns go into the INSERT, in a fixed order, each adding a
                    // name to strFields and a matching value to strValues; unflagged columns are
                    // left out of the statement, so the table's own defaults apply to them.
                    if (pllog_id_changed)
                    {
                        strFields += "pllog_id,";
                        // Numeric values are written as N'...' string literals in the SQL text;
                        // for example pllog_id 42 becomes N'42'.
                        strValues += "N'" + pllog_id.ToString() + "',";
                    }

                    if (pllog_plid_changed)
                    {
                        strFields += "pllog_plid,";
                        strValues += "N'" + pllog_plid.ToString() + "',";
                    }

                    if (pllog_emp_id_changed)
                    {
                        strFields += "pllog_emp_id,";
                        strValues += "N'" + pllog_emp_id.ToString() + "',";
                    }

                    if (pllog_logdate_changed)
                    {
                        strFields += "pllog_logdate,";
                        // The fixed invariant pattern yyyy-MM-ddTHH:mm:ss.fff keeps the literal
                        // independent of the machine's culture and keeps milliseconds.
                        strValues += "N'" + pllog_logdate.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                    }

                    if (pllog_desc_changed)
                    {
                        strFields += "pllog_desc,";
                        strValues += "@pllog_desc,";
                        // A null description is sent as an empty string, so when its flag is set
                        // Add writes an empty pllog_desc rather than NULL.
                        parameters_array.Add(new SqlParameter("@pllog_desc", pllog_desc ?? ""));
                    }

                    if (pllog_status_changed)
                    {
                        strFields += "pllog_status,";
                        strValues += "N'" + pllog_status.ToString() + "',";
                    }

                    // With nothing flagged no SQL runs and the call counts as success, leaving
                    // oldData untouched and skipping replication.
                    if (strFields == "")
                        return true;
                    else
                    {
                        // Drops the trailing comma from each list: with plid 7 and desc flagged,
                        // strFields becomes pllog_plid,pllog_desc and strValues becomes
                        // N'7',@pllog_desc.
                        strFields = strFields.Substring(0, strFields.Length - 1);
                        strValues = strValues.Substring(0, strValues.Length - 1);
                    }
                    query = "INSERT INTO [ProductlineLogs] (" + strFields + ") VALUES (" + strValues + ")";

                    // The parameterless overload is used when nothing needs binding; a false
                    // result is turned into an exception so it reaches the shared catch below.
                    if (parameters_array.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(query))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(query, parameters_array))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }

                    //update old data
                    oldData.pllog_id = pllog_id;
                    oldData.pllog_plid = pllog_plid;
                    oldData.pllog_emp_id = pllog_emp_id;
                    oldData.pllog_logdate = pllog_logdate;
                    oldData.pllog_desc = pllog_desc;
                    oldData.pllog_status = pllog_status;

                    // oldData and the flags are refreshed only after the INSERT succeeded, so
                    // after a failure the instance still holds its pending changes and a retry
                    // rebuilds the same INSERT.
                    ResetChangesFlags();

                    //REPLI
                    if (ClsFenmevik.replicationActive && replicationActive)
                    {
                        // Replication receives the exact query and parameter list just executed;
                        // it runs after the flags were cleared, and a failure inside it is handled
                        // by the same catch as the INSERT.
                        if (parameters_array.Count == 0)
                            Replicate(query);
                        else
                            Replicate(query, parameters_array);
                    }                    
                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                    else
                        return false;
                }
            }
            #endregion

            #region AddSqlCommands method
            /// <summary>
            /// Builds the same INSERT as Add but queues it instead of running it, so the caller can
            /// execute the collected statements together later.
            /// </summary>
            public Boolean AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string query;
                string strValues = "", strFields = "";

                ArrayList parameters_array = new ArrayList();

                try
                {
                    if (pllog_id_changed)
                    {
                        strFields += "pllog_id,";
                        strValues += "N'" + pllog_id.ToString() + "',";
                    }

                    if (pllog_plid_changed)
                    {
                        strFields += "pllog_plid,";
                        strValues += "N'" + pllog_plid.ToString() + "',";
                    }

                    if (pllog_emp_id_changed)
                    {
                        strFields += "pllog_emp_id,";
                        strValues += "N'" + pllog_emp_id.ToString() + "',";
                    }

                    if (pllog_logdate_changed)
                    {
                        strFields += "pllog_logdate,";
                        strValues += "N'" + pllog_logdate.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                    }

                    if (pllog_desc_changed)
                    {
                        strFields += "pllog_desc,";
                        strValues += "@pllog_desc,";
                        parameters_array.Add(new SqlParameter("@pllog_desc", pllog_desc ?? ""));
                    }

                    if (pllog_status_changed)
                    {
                        strFields += "pllog_status,";
                        strValues += "N'" + pllog_status.ToString() + "',";
                    }

                    if (strFields == "")
                        return true;
                    else
                    {
                        strFields = strFields.Substring(0, strFields.Length - 1);
                        strValues = strValues.Substring(0, strValues.Length - 1);
                    }
                    query = "INSERT INTO [ProductlineLogs] (" + strFields + ") VALUES (" + strValues + ")";

                    // The query and its parameter list, possibly empty, are added to both lists
                    // together, which keeps transactions and parameters aligned by index.
                    transactions.Add(query);
                    parameters.Add(parameters_array);

                    //update old data
                    oldData.pllog_id = pllog_id;
                    oldData.pllog_plid = pllog_plid;
                    oldData.pllog_emp_id = pllog_emp_id;
                    oldData.pllog_logdate = pllog_logdate;
                    oldData.pllog_desc = pllog_desc;
                    oldData.pllog_status = pllog_status;

                    // oldData and the flags are updated when the statement is queued, before it
                    // has run, so if the caller's batch later fails the instance no longer shows
                    // these changes as pending.
                    ResetChangesFlags();

                    //REPLI
                    if (ClsFenmevik.replicationActive && replicationActive)
                    {
                        // ReplicateSqlCommands receives the same by-ref lists, so anything it
                        // queues comes after this INSERT.
                        if (parameters_array.Count == 0)
                            ReplicateSqlCommands(query, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(query, parameters_array, ref transactions, ref parameters);
                    }
                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                    else
                        return false;
                }
            }
            #endregion

            #region Delete method
            public Boolean Delete()
            {
                string query = "DELETE FROM [ProductlineLogs]";
                // The key is written as a quoted literal; the trailing " AND " (five characters)
                // is cut off by the next line, leaving for id 42: DELETE FROM [ProductlineLogs]
                // WHERE pllog_id='42'.
                query = query + " WHERE " + "pllog_id='" + pllog_id.ToString() + "' AND ";
                query = query.Substring(0, query.Length - 5);
                try
                {
                    // The row is chosen by the current pllog_id property value, not by oldData.
                    if (!sqlEngine.NonQueryCommand(query))
                        throw new Exception("Error in Delete function");

                    // Only the flags are cleared; oldData keeps its previous values.
                    ResetChangesFlags();

                    //REPLI
                    if (ClsFenmevik.replicationActive && replicationActive)
                        Replicate(query);
                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                    else
                        return false;
                }
            }
            #endregion

            #region DeleteSqlCommands method
            public Boolean DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string query = "DELETE FROM [ProductlineLogs]";
                query = query + " WHERE " + "pllog_id='" + pllog_id.ToString() + "' AND ";
                query = query.Substring(0, query.Length - 5);
                try
                {
                    // Unlike Delete, queuing a delete leaves the change flags as they are.
                    transactions.Add(query);
                    // Deletes bind no parameters, but an empty list is still queued so parameters
                    // stays index-aligned with transactions.
                    parameters.Add(new ArrayList());
                    //REPLI
                    if (ClsFenmevik.replicationActive && replicationActive)
                        ReplicateSqlCommands(query, ref transactions, ref parameters);
                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                    else
                        return false;
                }
            }
            #endregion

            #region Update method
            public Boolean Update()
            {
                string query = "UPDATE [ProductlineLogs] SET ";

                ArrayList parameters_array = new ArrayList();

                try
                {
                    // SET items come from the flagged columns only and are read from the df_
                    // backing fields; a null backing value becomes =null, otherwise the value is
                    // written as an N'...' literal.
                    string strUpdate = "";
                    if (pllog_id_changed)
                    {
                        if (df_pllog_id == null)
                        {
                            strUpdate = strUpdate + "pllog_id" + "=null,";
                        }
                        else
                        {
                            strUpdate = strUpdate + "pllog_id" + "=N'" + df_pllog_id.ToString() + "',";
                        }
                    }
                    if (pllog_plid_changed)
                    {
                        if (df_pllog_plid == null)
                        {
                            strUpdate = strUpdate + "pllog_plid" + "=null,";
                        }
                        else
                        {
                            strUpdate = strUpdate + "pllog_plid" + "=N'" + df_pllog_plid.ToString() + "',";
                        }
                    }
                    if (pllog_emp_id_changed)
                    {
                        if (df_pllog_emp_id == null)
                        {
                            strUpdate = strUpdate + "pllog_emp_id" + "=null,";
                        }
                        else
                        {
                            strUpdate = strUpdate + "pllog_emp_id" + "=N'" + df_pllog_emp_id.ToString() + "',";
                        }
                    }
                    if (pllog_logdate_changed)
                    {
                        if (df_pllog_logdate == null)
                        {
                            strUpdate = strUpdate + "pllog_logdate" + "=null,";
                        }
                        else
                        {
                            // Same invariant date pattern as Add, so inserted and updated dates
                            // share one text format.
                            strUpdate = strUpdate + "pllog_logdate" + "=N'" + df_pllog_logdate.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                        }
                    }
                    if (pllog_desc_changed)
                    {
                        if (df_pllog_desc == null)
                        {
                            strUpdate = strUpdate + "pllog_desc" + "=null,";
                        }
                        else
                        {
                            // A non-null description is bound as @pllog_desc; unlike Add, a null
                            // one is written as SQL NULL rather than as an empty string.
                            strUpdate = strUpdate + "pllog_desc" + "=@pllog_desc,";
                            parameters_array.Add(new SqlParameter("@pllog_desc", df_pllog_desc));
                        }
                    }
                    if (pllog_status_changed)
                    {
                        if (df_pllog_status == null)
                        {
                            strUpdate = strUpdate + "pllog_status" + "=null,";
                        }
                        else
                        {
                            strUpdate = strUpdate + "pllog_status" + "=N'" + df_pllog_status.ToString() + "',";
                        }
                    }

                    // Nothing flagged means no UPDATE is issued and the call returns true.
                    if (strUpdate == "")
                        return true;
                    query += strUpdate;
                    // Every SET item ends in a comma, so this trims exactly one; for example
                    // status 3 on row 42 gives UPDATE [ProductlineLogs] SET pllog_status=N'3'
                    // WHERE pllog_id='42'.
                    if (query[query.Length - 1] == ',')
                        query = query.Substring(0, query.Length - 1);

                    string strWhere = " WHERE ";
                    // The row is located by the current df_pllog_id; as in Delete, the appended "
                    // AND " is cut off at once.
                    strWhere = strWhere + "pllog_id='" + df_pllog_id.ToString() + "' AND ";
                    strWhere = strWhere.Substring(0, strWhere.Length - 5);

                    query += strWhere;
                    // The overload is chosen by whether the description was bound, matching how
                    // Add picks its call.
                    if (parameters_array.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(query))
                            throw new Exception("Error in Update function");
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(query, parameters_array))
                            throw new Exception("Error in Update function");
                    }

                    //update old data
                    oldData.pllog_id = pllog_id;
                    oldData.pllog_plid = pllog_plid;
                    oldData.pllog_emp_id = pllog_emp_id;
                    oldData.pllog_logdate = pllog_logdate;
                    oldData.pllog_desc = pllog_desc;
                    oldData.pllog_status = pllog_status;

                    // oldData and the flags change only after the UPDATE succeeded, so a failed
                    // call keeps the pending changes for a retry.
                    ResetChangesFlags();

                    //REPLI
                    if (ClsFenmevik.replicationActive && replicationActive)
                    {
                        if (parameters_array.Count == 0)
                            Replicate(query);
                        else
                            Replicate(query, parameters_array);
                    }
                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                    else
                        return false;
                }
            }
            #endregion

            #region UpdateSqlCommands method
            /// <summary>
            /// Uses the same SET and WHERE construction as Update, but appends the statement and
            /// its parameter list to the caller's lists instead of executing them.
            /// </summary>
            public Boolean UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string query = "UPDATE [ProductlineLogs] SET ";

                ArrayList parameters_array = new ArrayList();

                try
                {
                    string strUpdate = "";
                    if (pllog_id_changed)
                    {
                        if (df_pllog_id == null)
                        {
                            strUpdate = strUpdate + "pllog_id" + "=null,";
                        }
                        else
                        {
                            strUpdate = strUpdate + "pllog_id" + "=N'" + df_pllog_id.ToString() + "',";
                        }
                    }
                    if (pllog_plid_changed)
                    {
                        if (df_pllog_plid == null)
                        {
                            strUpdate = strUpdate + "pllog_plid" + "=null,";
                        }
                        else
                        {
                            strUpdate = strUpdate + "pllog_plid" + "=N'" + df_pllog_plid.ToString() + "',";
                        }
                    }
                    if (pllog_emp_id_changed)
                    {
                        if (df_pllog_emp_id == null)
                        {
                            strUpdate = strUpdate + "pllog_emp_id" + "=null,";
                        }
                        else
                        {
                            strUpdate = strUpdate + "pllog_emp_id" + "=N'" + df_pllog_emp_id.ToString() + "',";
                        }
                    }
                    if (pllog_logdate_changed)
                    {
                        if (df_pllog_logdate == null)
                        {
                            strUpdate = strUpdate + "pllog_logdate" + "=null,";
                        }
                        else
                        {
                            strUpdate = strUpdate + "pllog_logdate" + "=N'" + df_pllog_logdate.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                        }
                    }
                    if (pllog_desc_changed)
                    {
                        if (df_pllog_desc == null)
                        {
                            strUpdate = strUpdate + "pllog_desc" + "=null,";
                        }
                        else
                        {
                            strUpdate = strUpdate + "pllog_desc" + "=@pllog_desc,";
                            parameters_array.Add(new SqlParameter("@pllog_desc", df_pllog_desc));
                        }
                    }
                    if (pllog_status_changed)
                    {
                        if (df_pllog_status == null)
                        {
                            strUpdate = strUpdate + "pllog_status" + "=null,";
                        }
                        else
                        {
                            strUpdate = strUpdate + "pllog_status" + "=N'" + df_pllog_status.ToString() + "',";
                        }
                    }

                    if (strUpdate == "")
                        return true;
                    query += strUpdate;
                    if (query[query.Length - 1] == ',')
                        query = query.Substring(0, query.Length - 1);

                    string strWhere = " WHERE ";
                    strWhere = strWhere + "pllog_id='" + df_pllog_id.ToString() + "' AND ";
                    strWhere = strWhere.Substring(0, strWhere.Length - 5);

                    query += strWhere; 
                    // Query and parameter list are appended together so both lists keep the same
                    // length.
                    transactions.Add(query);
                    parameters.Add(parameters_array);

                    //update old data
                    oldData.pllog_id = pllog_id;
                    oldData.pllog_plid = pllog_plid;
                    oldData.pllog_emp_id = pllog_emp_id;
                    oldData.pllog_logdate = pllog_logdate;
                    oldData.pllog_desc = pllog_desc;
                    oldData.pllog_status = pllog_status;

                    // As in AddSqlCommands, the flags are cleared and oldData refreshed at queue
                    // time, before the batch runs.
                    ResetChangesFlags();

                    //REPLI
                    if (ClsFenmevik.replicationActive && replicationActive)
                    {
                        if (parameters_array.Count == 0)
                            ReplicateSqlCommands(query, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(query, parameters_array, ref transactions, ref parameters);
                    }
                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                    else
                        return false;
                }
            }
            #endregion

            #region Functions class
            /// <summary>
            /// Static loaders that turn result rows into ClsProductlineLogs instances; being
            /// nested, they can set each instance's private oldData directly.
            /// </summary>
            public static class Functions
            {
                #region GetRecord
                /// <summary>
                /// Returns true with ProductlineLogs null when no row matches, true with an
                /// instance built from the first row when one does, and false with null on a
                /// handled error; any further rows are ignored.
                /// </summary>
                public static Boolean GetRecord(string condition, out ClsProductlineLogs ProductlineLogs)
                {
                    ProductlineLogs = new ClsProductlineLogs();
                    string query = "SELECT * FROM [ProductlineLogs]";
                    query = query + " WHERE " + condition;
                    try
                    {
                        // This method opens its own SqlEngine from connectionString, while
                        // GetRecords and GetAll use the shared sqlEngine.
                        GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                        SqlDataReader dr;
                        if (!sqlEngine.ReadData(query, out dr))
                            throw new Exception("Error in Get function");

                        if (dr.Read())
                        {
                            // NULL columns map to defaults: 0 for the ids, new DateTime()
                            // (DateTime.MinValue) for the date, and null for desc and status. Each
                            // value is converted from its ToString text, so the date string is
                            // parsed by Convert.ToDateTime with the current culture.
                            if (Convert.IsDBNull(dr["pllog_id"]))
                                ProductlineLogs.pllog_id = 0;
                            else
                                ProductlineLogs.pllog_id = Convert.ToInt64(dr["pllog_id"].ToString());
                            // Copying each value into oldData right after assigning it makes the
                            // snapshot match the row just read.
                            ProductlineLogs.oldData.pllog_id = ProductlineLogs.pllog_id;

                            if (Convert.IsDBNull(dr["pllog_plid"]))
                                ProductlineLogs.pllog_plid = 0;
                            else
                                ProductlineLogs.pllog_plid = Convert.ToInt64(dr["pllog_plid"].ToString());
                            ProductlineLogs.oldData.pllog_plid = ProductlineLogs.pllog_plid;

                            if (Convert.IsDBNull(dr["pllog_emp_id"]))
                                ProductlineLogs.pllog_emp_id = 0;
                            else
                                ProductlineLogs.pllog_emp_id = Convert.ToInt64(dr["pllog_emp_id"].ToString());
                            ProductlineLogs.oldData.pllog_emp_id = ProductlineLogs.pllog_emp_id;

                            if (Convert.IsDBNull(dr["pllog_logdate"]))
                                ProductlineLogs.pllog_logdate = new DateTime();
                            else
                                ProductlineLogs.pllog_logdate = Convert.ToDateTime(dr["pllog_logdate"].ToString());
                            ProductlineLogs.oldData.pllog_logdate = ProductlineLogs.pllog_logdate;

                            if (Convert.IsDBNull(dr["pllog_desc"]))
                                ProductlineLogs.pllog_desc = null ;
                            else
                                ProductlineLogs.pllog_desc = Convert.ToString(dr["pllog_desc"].ToString());
                            ProductlineLogs.oldData.pllog_desc = ProductlineLogs.pllog_desc;

                            if (Convert.IsDBNull(dr["pllog_status"]))
                                ProductlineLogs.pllog_status = new byte?();
                            else
                                ProductlineLogs.pllog_status = Convert.ToByte(dr["pllog_status"].ToString());
                            ProductlineLogs.oldData.pllog_status = ProductlineLogs.pllog_status;

                            // Clearing the flags leaves the loaded record with no pending changes,
                            // so an immediate Add or Update issues no SQL and returns true.
                            ProductlineLogs.ResetChangesFlags();
                        }
                        else
                            ProductlineLogs = null;
                        dr.Close();
                        return true;
                    }
                    catch (Exception e)
                    {
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(e.Message);
                        if (debugExceptionsMode)
                            throw e;
                        else
                        {
                            ProductlineLogs = null;
                            return false;
                        }
                    }
                }
                #endregion

                #region GetRecords
                /// <summary>
                /// Loads every row matching condition into the list, in reader order; no match
                /// gives an empty list and true. The list is created before the query runs, so
                /// after a handled error it may hold the rows read so far.
                /// </summary>
                public static Boolean GetRecords(string condition, out ArrayList ProductlineLogsRecords)
                {
                    ProductlineLogsRecords = new ArrayList();
                    ClsProductlineLogs ProductlineLogs;
                    string query = "SELECT * FROM [ProductlineLogs]";
                    query = query + " WHERE " + condition;
                    try
                    {
                        SqlDataReader dr;
                        if (!sqlEngine.ReadData(query, out dr))
                            throw new Exception("Error in Get function");

                        while (dr.Read())
                        {
                            // A fresh instance per row keeps each list entry independent of the
                            // others.
                            ProductlineLogs = new ClsProductlineLogs();
                            
                            if (Convert.IsDBNull(dr["pllog_id"]))
                                ProductlineLogs.pllog_id = 0;
                            else
                                ProductlineLogs.pllog_id = Convert.ToInt64(dr["pllog_id"].ToString());
                            ProductlineLogs.oldData.pllog_id = ProductlineLogs.pllog_id;

                            if (Convert.IsDBNull(dr["pllog_plid"]))
                                ProductlineLogs.pllog_plid = 0;
                            else
                                ProductlineLogs.pllog_plid = Convert.ToInt64(dr["pllog_plid"].ToString());
                            ProductlineLogs.oldData.pllog_plid = ProductlineLogs.pllog_plid;

                            if (Convert.IsDBNull(dr["pllog_emp_id"]))
                                ProductlineLogs.pllog_emp_id = 0;
                            else
                                ProductlineLogs.pllog_emp_id = Convert.ToInt64(dr["pllog_emp_id"].ToString());
                            ProductlineLogs.oldData.pllog_emp_id = ProductlineLogs.pllog_emp_id;

                            if (Convert.IsDBNull(dr["pllog_logdate"]))
                                ProductlineLogs.pllog_logdate = new DateTime();
                            else
                                ProductlineLogs.pllog_logdate = Convert.ToDateTime(dr["pllog_logdate"].ToString());
                            ProductlineLogs.oldData.pllog_logdate = ProductlineLogs.pllog_logdate;

                            if (Convert.IsDBNull(dr["pllog_desc"]))
                                ProductlineLogs.pllog_desc = null ;
                            else
                                ProductlineLogs.pllog_desc = Convert.ToString(dr["pllog_desc"].ToString());
                            ProductlineLogs.oldData.pllog_desc = ProductlineLogs.pllog_desc;

                            if (Convert.IsDBNull(dr["pllog_status"]))
                                ProductlineLogs.pllog_status = new byte?();
                            else
                                ProductlineLogs.pllog_status = Convert.ToByte(dr["pllog_status"].ToString());
                            ProductlineLogs.oldData.pllog_status = ProductlineLogs.pllog_status;

                            // The flags are cleared before the record is added, so each record in
                            // the list starts with no pending changes.
                            ProductlineLogs.ResetChangesFlags();
                            ProductlineLogsRecords.Add(ProductlineLogs);
                        }
                        dr.Close();
                        return true;
                    }
                    catch (Exception e)
                    {
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(e.Message);
                        if (debugExceptionsMode)
                            throw e;
                        else
                            return false;
                    }
                }
                #endregion

                #region GetAll Function
                /// <summary>
                /// Works like GetRecords without a WHERE clause, reading the whole table into the
                /// list with the same NULL defaults and oldData copies.
                /// </summary>
                public static Boolean GetAll(out ArrayList ProductlineLogsRecords)
                {
                    ProductlineLogsRecords = new ArrayList();
                    ClsProductlineLogs ProductlineLogs;
                    string query = "SELECT * FROM [ProductlineLogs]";
                    try
                    {
                        SqlDataReader dr;
                        if (!sqlEngine.ReadData(query, out dr))
                            throw new Exception("Error in Get function");

                        while (dr.Read())
                        {
                            ProductlineLogs = new ClsProductlineLogs();
                            
                            if (Convert.IsDBNull(dr["pllog_id"]))
                                ProductlineLogs.pllog_id = 0;
                            else
                                ProductlineLogs.pllog_id = Convert.ToInt64(dr["pllog_id"].ToString());
                            ProductlineLogs.oldData.pllog_id = ProductlineLogs.pllog_id;

                            if (Convert.IsDBNull(dr["pllog_plid"]))
                                ProductlineLogs.pllog_plid = 0;
                            else
                                ProductlineLogs.pllog_plid = Convert.ToInt64(dr["pllog_plid"].ToString());
                            ProductlineLogs.oldData.pllog_plid = ProductlineLogs.pllog_plid;

                            if (Convert.IsDBNull(dr["pllog_emp_id"]))
                                ProductlineLogs.pllog_emp_id = 0;
                            else
                                ProductlineLogs.pllog_emp_id = Convert.ToInt64(dr["pllog_emp_id"].ToString());
                            ProductlineLogs.oldData.pllog_emp_id = ProductlineLogs.pllog_emp_id;

                            if (Convert.IsDBNull(dr["pllog_logdate"]))
                                ProductlineLogs.pllog_logdate = new DateTime();
                            else
                                ProductlineLogs.pllog_logdate = Convert.ToDateTime(dr["pllog_logdate"].ToString());
                            ProductlineLogs.oldData.pllog_logdate = ProductlineLogs.pllog_logdate;

                            if (Convert.IsDBNull(dr["pllog_desc"]))
                                ProductlineLogs.pllog_desc = null ;
                            else
                                ProductlineLogs.pllog_desc = Convert.ToString(dr["pllog_desc"].ToString());
                            ProductlineLogs.oldData.pllog_desc = ProductlineLogs.pllog_desc;

                            if (Convert.IsDBNull(dr["pllog_status"]))
                                ProductlineLogs.pllog_status = new byte?();
                            else
                                ProductlineLogs.pllog_status = Convert.ToByte(dr["pllog_status"].ToString());
                            ProductlineLogs.oldData.pllog_status = ProductlineLogs.pllog_status;

                            ProductlineLogs.ResetChangesFlags();
                            ProductlineLogsRecords.Add(ProductlineLogs);
                        }
                        dr.Close();
                        if (ProductlineLogsRecords.Count == 0)
                            ProductlineLogs = null;
                        return true;
                    }
                    catch (Exception e)
                    {
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(e.Message);
                        if (debugExceptionsMode)
                            throw e;
                        else
                            return false;
                    }
                }
                #endregion
            }
            #endregion
        }
    }
