/*
 * Maps rows of the LogUsersActions table to ClsLogUsersActions objects and writes deletes and
 * partial updates back, and declares the fields, change flags and constructors of
 * ClsLookup_titles. Each record carries per-column "_changed" flags and an OldData snapshot. The
 * static readers fill both the fields and the snapshot and then clear the flags. Update builds its
 * SET list only from flagged columns, either running it at once through the shared sqlEngine or
 * appending it to caller-owned transaction and parameter lists, then copies current values into
 * the snapshot and clears the flags. Every write is replicated only when both the class-level and
 * the global replicationActive switches are on, and only after the write succeeds or is queued.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using GenericDBEngine;

public static partial class ClsFenmevik
{
	#region LogUsersActions class
    public partial class ClsLogUsersActions
    {
        // This flag is used to de/activate the logging of this table into the replication log.
        public static bool replicationActive = true;

        #region TrackChanges
        /*
        This region is about keeping track of which columns have been changed by the user so that the Update function
        don't need to bother about updating all columns in the database table.
         */
        [Serializable]
        private class OldData
        {
            /// <summary>
            /// Snapshot of the row as last read or saved; GetRecord, GetRecords and GetAll fill it
            /// from the reader, and Update and UpdateSqlCommands overwrite it after each write, so
            /// it holds the values the database is expected to have.
            /// </summary>
            public Int64 lua_w_user_id = 0;
            public Int64 lua_luv_id = 0;
            public Int64 lua_title_id = 0;
            /// <summary>
            /// new DateTime() equals DateTime.MinValue, the same value the readers store when
            /// lua_date is DB NULL, so a fresh snapshot and a NULL date compare equal.
            /// </summary>
            public DateTime lua_date = new DateTime();
            /// <summary>
            /// The two string columns are left null by default; the readers store null for DB NULL
            /// here too.
            /// </summary>
            public string lua_scan_gtin;
            public string lua_search_word;
            /// <summary>
            /// The optional foreign ids are nullable, and the readers map DB NULL to null for them,
            /// whereas the three ids above get 0.
            /// </summary>
            public Int64? lua_category_id = null;
            public Int64? lua_ep_id = null;
            public Int64? lua_brand_id = null;
            public Int64? lua_not_id = null;
            public Int64? lua_ads_id = null;
            /// <summary>
            /// Market id is the only 32-bit column, matching the Convert.ToInt32 the readers use
            /// for it.
            /// </summary>
            public int? lua_market_id = null;
            /// <summary>
            /// Identity is the only key used in the WHERE clauses of Delete, DeleteSqlCommands,
            /// Update and UpdateSqlCommands.
            /// </summary>
            public Int64 lua_identity = 0;
        }

        #endregion

        #region DeleteFunction

        /// <summary>
        /// Deletes the one row whose lua_identity equals this object's identity, runs it at once
        /// through the shared sqlEngine, and returns true on success; failures follow the debugMode
        /// / debugExceptionsMode rules in the catch block.
        /// </summary>
        public bool Delete()
        {
            // The key is written as a quoted literal and followed by " AND ", the same pattern the
            // key clause of Update uses.
            string strQuery = "DELETE FROM [LogUsersActions] WHERE lua_identity='" + lua_identity.ToString() + "' AND ";

            // Strips the trailing " AND " (5 characters). For identity 42 the text "DELETE FROM
            // [LogUsersActions] WHERE lua_identity='42' AND " becomes "... WHERE
            // lua_identity='42'".
            strQuery = strQuery.Substring(0, strQuery.Length - 5);
            try
            {
                // A false return from NonQueryCommand is turned into an exception so that it takes
                // the same catch path as a thrown error.
                if (!sqlEngine.NonQueryCommand(strQuery))
                    throw new Exception("Error in Delete function");
                else
                {
                    // Clears the change flags once the row is gone, so a later Update on this
                    // instance has nothing flagged.
                    ResetChangesFlags();
                    // Replication needs both this class's own switch and the global ClsFenmevik
                    // switch; turning off either one keeps the statement out of the replication
                    // log. Replication happens only after the delete succeeded.
                    if (replicationActive)
                        if (ClsFenmevik.replicationActive)
                            ClsFenmevik.Replicate(strQuery);
                    // Returns true only after the statement ran and, when enabled, was handed to
                    // replication.
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Common error policy: in debugMode the message is shown in a message box; then
                // the exception is rethrown if debugExceptionsMode is set, otherwise the method
                // reports failure by returning false.
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw ex;
                else return false;
            }
        }

        /// <summary>
        /// Queues the same DELETE instead of running it. The caller owns both lists and runs them
        /// later as one batch; transactions[i] is the SQL text and parameters[i] is its parameter
        /// list, so the two lists must stay the same length.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            // Same key clause and same " AND " trimming as in Delete.
            string strQuery = "DELETE FROM [LogUsersActions] WHERE lua_identity='" + lua_identity.ToString() + "' AND ";

            strQuery = strQuery.Substring(0, strQuery.Length - 5);
            try
            {
                // The SQL text goes into transactions and an empty parameter list into parameters
                // at the same position, keeping both lists aligned because this statement has no
                // parameters.
                transactions.Add(strQuery);
                parameters.Add(new ArrayList());
                // The replication commands are appended to the same lists after the delete, so
                // they run in the same batch and in that order.
                if (replicationActive)
                    if (ClsFenmevik.replicationActive)
                        ClsFenmevik.ReplicateSqlCommands(strQuery, ref transactions, ref parameters);
                // Returns true without touching the database. Unlike Delete, the change flags are
                // left as they are.
                return true;
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw ex;
                else return false;
            }
        }
        #endregion

        #region UpdateFunction

        /// <summary>
        /// Writes only the columns whose "_changed" flag is set. It collects "col=value," pieces,
        /// trims the last comma, adds a WHERE on lua_identity, runs the statement, then copies the
        /// current values into oldData, clears the flags and replicates. When no flag is set it
        /// returns true without running anything or replicating.
        /// </summary>
        public bool Update()
        {
            // Base of the statement; the SET pieces and the WHERE clause are appended in that
            // order.
            string strQuery = "UPDATE [LogUsersActions] SET ";
            SqlParameter sqlParameter;
            // Holds SqlParameter objects for the string columns only; its count later decides
            // which NonQueryCommand overload runs.
            ArrayList sqlParameters = new ArrayList();

            using (System.IO.MemoryStream memStream = new System.IO.MemoryStream())
            {

                try
                {
                    // Accumulates "column=value," fragments; it stays empty only when no column is
                    // flagged, which the early return below relies on.
                    string strFieldSet = "";

                    // For columns that has been changed we add them to the strFieldSet and their value to the parameters array
                    if (lua_w_user_id_changed)
                    {
                        // A null backing value writes the SQL keyword null, so clearing a column
                        // needs no parameter.
                        if (df_lua_w_user_id == null)
                        {
                            strFieldSet += "lua_w_user_id=null,";
                        }
                        else
                        {
                            // Numeric values are written inline as N'...' Unicode string literals,
                            // and SQL Server converts them to the column type. For an id of 7 the
                            // fragment is lua_w_user_id=N'7',.
                            strFieldSet += "lua_w_user_id=N'" + df_lua_w_user_id.ToString() + "',";
                        }
                    }


                    // Same pattern for every id column: when the flag is set, write null or the
                    // inline value; when it is not, leave the column out of the statement.
                    if (lua_luv_id_changed)
                    {
                        if (df_lua_luv_id == null)
                        {
                            strFieldSet += "lua_luv_id=null,";
                        }
                        else
                        {
                            strFieldSet += "lua_luv_id=N'" + df_lua_luv_id.ToString() + "',";
                        }
                    }


                    if (lua_title_id_changed)
                    {
                        if (df_lua_title_id == null)
                        {
                            strFieldSet += "lua_title_id=null,";
                        }
                        else
                        {
                            strFieldSet += "lua_title_id=N'" + df_lua_title_id.ToString() + "',";
                        }
                    }


                    if (lua_date_changed)
                    {
                        if (df_lua_date == null)
                        {
                            strFieldSet += "lua_date=null,";
                        }
                        else
                        {
                            // Dates use the fixed pattern yyyy-MM-ddTHH:mm:ss.fff with the
                            // invariant culture, so the text does not depend on the thread culture
                            // and keeps milliseconds.
                            strFieldSet += "lua_date=N'" + df_lua_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                        }
                    }


                    if (lua_scan_gtin_changed)
                    {
                        if (df_lua_scan_gtin == null)
                        {
                            strFieldSet += "lua_scan_gtin=null,";
                        }
                        else
                        {
                            // String columns are not inlined; they get a named placeholder and a
                            // matching SqlParameter.
                            strFieldSet += "lua_scan_gtin=@lua_scan_gtin,";
                            // The parameter name must match the placeholder written just above, or
                            // the command will not bind the value.
                            sqlParameter = new SqlParameter("@lua_scan_gtin", df_lua_scan_gtin);
                            sqlParameters.Add(sqlParameter);
                        }
                    }


                    if (lua_search_word_changed)
                    {
                        if (df_lua_search_word == null)
                        {
                            strFieldSet += "lua_search_word=null,";
                        }
                        else
                        {
                            // Same placeholder-plus-parameter pattern as lua_scan_gtin; these two
                            // are the only columns that add to sqlParameters.
                            strFieldSet += "lua_search_word=@lua_search_word,";
                            sqlParameter = new SqlParameter("@lua_search_word", df_lua_search_word);
                            sqlParameters.Add(sqlParameter);
                        }
                    }


                    if (lua_category_id_changed)
                    {
                        if (df_lua_category_id == null)
                        {
                            strFieldSet += "lua_category_id=null,";
                        }
                        else
                        {
                            strFieldSet += "lua_category_id=N'" + df_lua_category_id.ToString() + "',";
                        }
                    }


                    if (lua_ep_id_changed)
                    {
                        if (df_lua_ep_id == null)
                        {
                            strFieldSet += "lua_ep_id=null,";
                        }
                        else
                        {
                            strFieldSet += "lua_ep_id=N'" + df_lua_ep_id.ToString() + "',";
                        }
                    }


                    if (lua_brand_id_changed)
                    {
                        if (df_lua_brand_id == null)
                        {
                            strFieldSet += "lua_brand_id=null,";
                        }
                        else
                        {
                            strFieldSet += "lua_brand_id=N'" + df_lua_brand_id.ToString() + "',";
                        }
                    }


                    if (lua_not_id_changed)
                    {
                        if (df_lua_not_id == null)
                        {
                            strFieldSet += "lua_not_id=null,";
                        }
                        else
                        {
                            strFieldSet += "lua_not_id=N'" + df_lua_not_id.ToString() + "',";
                        }
                    }


                    if (lua_ads_id_changed)
                    {
                        if (df_lua_ads_id == null)
                        {
                            strFieldSet += "lua_ads_id=null,";
                        }
                        else
                        {
                            strFieldSet += "lua_ads_id=N'" + df_lua_ads_id.ToString() + "',";
                        }
                    }


                    if (lua_market_id_changed)
                    {
                        if (df_lua_market_id == null)
                        {
                            strFieldSet += "lua_market_id=null,";
                        }
                        else
                        {
                            strFieldSet += "lua_market_id=N'" + df_lua_market_id.ToString() + "',";
                        }
                    }


                    // No changes - return true
                    if (strFieldSet == "")
                        return true;

                    // Example: with only lua_title_id=7 and lua_search_word flagged, the statement
                    // becomes "UPDATE [LogUsersActions] SET
                    // lua_title_id=N'7',lua_search_word=@lua_search_word," before the comma is
                    // trimmed.
                    strQuery += strFieldSet;

                    // Remove last comma
                    if (strQuery[strQuery.Length - 1] == ',')
                        strQuery = strQuery.Substring(0, strQuery.Length - 1);

                    // Where clause
                    string strIdentityWhereClause = " WHERE ";

                    // The key comes from df_lua_identity, the backing field, not from the
                    // lua_identity member copied into oldData below.
                    strIdentityWhereClause += "lua_identity='" + df_lua_identity.ToString() + "' AND ";

                    // Drops the trailing " AND " (5 characters), leaving " WHERE
                    // lua_identity='42'" for identity 42.
                    strIdentityWhereClause = strIdentityWhereClause.Substring(0, strIdentityWhereClause.Length - 5);


                    // Completing the example above gives "UPDATE [LogUsersActions] SET
                    // lua_title_id=N'7',lua_search_word=@lua_search_word WHERE lua_identity='42'"
                    // with one parameter.
                    strQuery += strIdentityWhereClause;

                    // With no string columns flagged, the plain overload runs; otherwise the
                    // parameter list goes with the text. In the example above one parameter
                    // exists, so the second branch is taken.
                    if (sqlParameters.Count == 0)
                    {
                        // A false result is turned into an exception so that it is handled in the
                        // catch block; oldData and the flags stay as they were in that case.
                        if (!sqlEngine.NonQueryCommand(strQuery))
                            throw new Exception("Error in Update function");
                    }
                    else
                        if (!sqlEngine.NonQueryCommand(strQuery, sqlParameters))
                        throw new Exception("Error in Update function");

                    // Some old data members may be necessary for the update key detection
                    // This updates the old data members with the new ones
                    oldData.lua_w_user_id = this.lua_w_user_id;
                    // The snapshot is updated only after the statement succeeded, so oldData keeps
                    // matching what was last written.
                    oldData.lua_luv_id = this.lua_luv_id;
                    oldData.lua_title_id = this.lua_title_id;
                    oldData.lua_date = this.lua_date;
                    oldData.lua_scan_gtin = this.lua_scan_gtin;
                    oldData.lua_search_word = this.lua_search_word;
                    oldData.lua_category_id = this.lua_category_id;
                    oldData.lua_ep_id = this.lua_ep_id;
                    oldData.lua_brand_id = this.lua_brand_id;
                    oldData.lua_not_id = this.lua_not_id;
                    oldData.lua_ads_id = this.lua_ads_id;
                    oldData.lua_market_id = this.lua_market_id;
                    // Copying the identity keeps the snapshot's key in step with the current
                    // object.
                    oldData.lua_identity = this.lua_identity;




                    // Clearing the flags after a successful write means calling Update again
                    // without new changes does nothing and returns true.
                    ResetChangesFlags();

                    // The replicated statement is the exact text just run, with the same parameter
                    // list when there is one, so the replica receives identical SQL.
                    if (replicationActive)
                        if (ClsFenmevik.replicationActive)
                            if (sqlParameters.Count == 0)
                                ClsFenmevik.Replicate(strQuery);
                            else
                                ClsFenmevik.Replicate(strQuery, sqlParameters);
                    // True also covers the early no-change return above, so a true result does not
                    // prove a statement was sent.
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                        throw ex;
                    else return false;
                }
            }
        }

        /// <summary>
        /// Builds the same UPDATE as Update but appends it to the caller's lists instead of running
        /// it. oldData and the flags are updated at queue time, so the object treats itself as
        /// saved before the batch actually runs.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            // The SET-list construction below follows Update column for column; a change to one
            // method's column handling needs the same change in the other.
            string strQuery = "UPDATE [LogUsersActions] SET ";
            SqlParameter sqlParameter;
            ArrayList sqlParameters = new ArrayList();

            using (System.IO.MemoryStream memStream = new System.IO.MemoryStream())
            {

                try
                {
                    // Empty here also means nothing is queued and the lists are left untouched.
                    string strFieldSet = "";

                    // For columns that has been changed we add them to the strFieldSet and their value to the parameters array
                    if (lua_w_user_id_changed)
                    {
                        if (df_lua_w_user_id == null)
                        {
                            strFieldSet += "lua_w_user_id=null,";
                        }
                        else
                        {
                            strFieldSet += "lua_w_user_id=N'" + df_lua_w_user_id.ToString() + "',";
                        }
                    }


                    if (lua_luv_id_changed)
                    {
                        if (df_lua_luv_id == null)
                        {
                            strFieldSet += "lua_luv_id=null,";
                        }
                        else
                        {
                            strFieldSet += "lua_luv_id=N'" + df_lua_luv_id.ToString() + "',";
                        }
                    }


                    if (lua_title_id_changed)
                    {
                        if (df_lua_title_id == null)
                        {
                            strFieldSet += "lua_title_id=null,";
                        }
                        else
                        {
                            strFieldSet += "lua_title_id=N'" + df_lua_title_id.ToString() + "',";
                        }
                    }


                    if (lua_date_changed)
                    {
                        if (df_lua_date == null)
                        {
                            strFieldSet += "lua_date=null,";
                        }
                        else
                        {
                            // Same invariant date pattern as in Update, so the queued and the
                            // direct statements format dates identically.
                            strFieldSet += "lua_date=N'" + df_lua_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                        }
                    }


                    if (lua_scan_gtin_changed)
                    {
                        if (df_lua_scan_gtin == null)
                        {
                            strFieldSet += "lua_scan_gtin=null,";
                        }
                        else
                        {
                            strFieldSet += "lua_scan_gtin=@lua_scan_gtin,";
                            sqlParameter = new SqlParameter("@lua_scan_gtin", df_lua_scan_gtin);
                            sqlParameters.Add(sqlParameter);
                        }
                    }


                    if (lua_search_word_changed)
                    {
                        if (df_lua_search_word == null)
                        {
                            strFieldSet += "lua_search_word=null,";
                        }
                        else
                        {
                            strFieldSet += "lua_search_word=@lua_search_word,";
                            sqlParameter = new SqlParameter("@lua_search_word", df_lua_search_word);
                            sqlParameters.Add(sqlParameter);
                        }
                    }


                    if (lua_category_id_changed)
                    {
                        if (df_lua_category_id == null)
                        {
                            strFieldSet += "lua_category_id=null,";
                        }
                        else
                        {
                            strFieldSet += "lua_category_id=N'" + df_lua_category_id.ToString() + "',";
                        }
                    }


                    if (lua_ep_id_changed)
                    {
                        if (df_lua_ep_id == null)
                        {
                            strFieldSet += "lua_ep_id=null,";
                        }
                        else
                        {
                            strFieldSet += "lua_ep_id=N'" + df_lua_ep_id.ToString() + "',";
                        }
                    }


                    if (lua_brand_id_changed)
                    {
                        if (df_lua_brand_id == null)
                        {
                            strFieldSet += "lua_brand_id=null,";
                        }
                        else
                        {
                            strFieldSet += "lua_brand_id=N'" + df_lua_brand_id.ToString() + "',";
                        }
                    }


                    if (lua_not_id_changed)
                    {
                        if (df_lua_not_id == null)
                        {
                            strFieldSet += "lua_not_id=null,";
                        }
                        else
                        {
                            strFieldSet += "lua_not_id=N'" + df_lua_not_id.ToString() + "',";
                        }
                    }


                    if (lua_ads_id_changed)
                    {
                        if (df_lua_ads_id == null)
                        {
                            strFieldSet += "lua_ads_id=null,";
                        }
                        else
                        {
                            strFieldSet += "lua_ads_id=N'" + df_lua_ads_id.ToString() + "',";
                        }
                    }


                    if (lua_market_id_changed)
                    {
                        if (df_lua_market_id == null)
                        {
                            strFieldSet += "lua_market_id=null,";
                        }
                        else
                        {
                            strFieldSet += "lua_market_id=N'" + df_lua_market_id.ToString() + "',";
                        }
                    }


                    // No changes - return true
                    if (strFieldSet == "")
                        return true;

                    strQuery += strFieldSet;

                    // Remove last comma
                    if (strQuery[strQuery.Length - 1] == ',')
                        strQuery = strQuery.Substring(0, strQuery.Length - 1);

                    // Where clause
                    string strIdentityWhereClause = " WHERE ";

                    strIdentityWhereClause += "lua_identity='" + df_lua_identity.ToString() + "' AND ";

                    strIdentityWhereClause = strIdentityWhereClause.Substring(0, strIdentityWhereClause.Length - 5);


                    strQuery += strIdentityWhereClause;

                    // Text and parameter list are added at the same position, keeping transactions
                    // and parameters aligned. An update with no string columns adds an empty list.
                    transactions.Add(strQuery);
                    parameters.Add(sqlParameters);

                    // Some old data members may be necessary for the update key detection
                    // This updates the old data members with the new ones
                    oldData.lua_w_user_id = this.lua_w_user_id;
                    // Snapshot refresh happens before the batch executes; if the caller's batch
                    // later fails, oldData already holds the unsaved values.
                    oldData.lua_luv_id = this.lua_luv_id;
                    oldData.lua_title_id = this.lua_title_id;
                    oldData.lua_date = this.lua_date;
                    oldData.lua_scan_gtin = this.lua_scan_gtin;
                    oldData.lua_search_word = this.lua_search_word;
                    oldData.lua_category_id = this.lua_category_id;
                    oldData.lua_ep_id = this.lua_ep_id;
                    oldData.lua_brand_id = this.lua_brand_id;
                    oldData.lua_not_id = this.lua_not_id;
                    oldData.lua_ads_id = this.lua_ads_id;
                    oldData.lua_market_id = this.lua_market_id;
                    oldData.lua_identity = this.lua_identity;




                    // Flags are cleared as soon as the statement is queued, so queuing twice
                    // without new edits adds nothing the second time.
                    ResetChangesFlags();

                    // Replication commands are appended after the update in the same lists, with
                    // or without the parameter list depending on whether any string column was
                    // flagged.
                    if (replicationActive)
                        if (ClsFenmevik.replicationActive)
                            if (sqlParameters.Count == 0)
                                ClsFenmevik.ReplicateSqlCommands(strQuery, ref transactions, ref parameters);
                            else
                                ClsFenmevik.ReplicateSqlCommands(strQuery, sqlParameters, ref transactions, ref parameters);
                    // True means queued, not executed.
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                        throw ex;
                    else return false;
                }
            }
        }
        #endregion

        #region StaticFunctions
        /// <summary>
        /// Static readers that turn result rows into ClsLogUsersActions objects. Each one fills
        /// every field, mirrors it into oldData and clears the change flags, so a freshly read
        /// object starts with nothing to update.
        /// </summary>
        public static class Functions
        {
            #region GetRecord

            /// <summary>
            /// Reads at most one row matching the condition. It returns true with a filled object,
            /// true with null when no row matches, and false with null on an error when exceptions
            /// are not rethrown. Callers must check the out value as well as the result.
            /// </summary>
            public static bool GetRecord(string condition, out ClsLogUsersActions LogUsersActions)
            {
                // The out value is assigned up front because C# requires every out parameter to be
                // set on all paths.
                LogUsersActions = new ClsLogUsersActions();
                string strSQLCommand = "SELECT * FROM [LogUsersActions]";

                // The condition is inserted verbatim after WHERE, so it must be a complete SQL
                // predicate, for example built with the Column_Names properties.
                strSQLCommand += " WHERE " + condition;

                SqlEngine engine;
                try
                {
                    // Unlike GetRecords and GetAll, this method opens its own SqlEngine from
                    // ClsFenmevik.connectionString instead of using the shared sqlEngine.
                    engine = new SqlEngine(ClsFenmevik.connectionString);
                    SqlDataReader sqlReader;
                    // A false result from ReadData is turned into an exception and handled by the
                    // catch block below.
                    if (!engine.ReadData(strSQLCommand, out sqlReader))
                        throw new Exception("Error in Get function");
                    // Only the first row is read; any further matching rows are ignored.
                    if (sqlReader.Read())
                    {
                        // DB NULL in a non-nullable id column becomes 0. Values are converted
                        // through their string form, for example 15 becomes "15" and then
                        // Convert.ToInt64 gives 15.
                        if (!Convert.IsDBNull(sqlReader["lua_w_user_id"]))
                            LogUsersActions.lua_w_user_id = Convert.ToInt64(sqlReader["lua_w_user_id"].ToString());
                        else LogUsersActions.lua_w_user_id = 0;
                        // Each field is mirrored into oldData immediately after being set, so the
                        // snapshot equals the loaded row.
                        LogUsersActions.oldData.lua_w_user_id = LogUsersActions.lua_w_user_id;
                        if (!Convert.IsDBNull(sqlReader["lua_luv_id"]))
                            LogUsersActions.lua_luv_id = Convert.ToInt64(sqlReader["lua_luv_id"].ToString());
                        else LogUsersActions.lua_luv_id = 0;
                        LogUsersActions.oldData.lua_luv_id = LogUsersActions.lua_luv_id;
                        if (!Convert.IsDBNull(sqlReader["lua_title_id"]))
                            LogUsersActions.lua_title_id = Convert.ToInt64(sqlReader["lua_title_id"].ToString());
                        else LogUsersActions.lua_title_id = 0;
                        LogUsersActions.oldData.lua_title_id = LogUsersActions.lua_title_id;
                        // The date is passed through its string form, so Convert.ToDateTime parses
                        // it with the current culture; DB NULL becomes DateTime.MinValue.
                        if (!Convert.IsDBNull(sqlReader["lua_date"]))
                            LogUsersActions.lua_date = Convert.ToDateTime(sqlReader["lua_date"].ToString());
                        else LogUsersActions.lua_date = DateTime.MinValue;
                        LogUsersActions.oldData.lua_date = LogUsersActions.lua_date;
                        // String columns keep null for DB NULL, which lets Update tell an absent
                        // value from an empty one.
                        if (!Convert.IsDBNull(sqlReader["lua_scan_gtin"]))
                            LogUsersActions.lua_scan_gtin = Convert.ToString(sqlReader["lua_scan_gtin"].ToString());
                        else LogUsersActions.lua_scan_gtin = null;
                        LogUsersActions.oldData.lua_scan_gtin = LogUsersActions.lua_scan_gtin;
                        if (!Convert.IsDBNull(sqlReader["lua_search_word"]))
                            LogUsersActions.lua_search_word = Convert.ToString(sqlReader["lua_search_word"].ToString());
                        else LogUsersActions.lua_search_word = null;
                        LogUsersActions.oldData.lua_search_word = LogUsersActions.lua_search_word;
                        // Nullable ids map DB NULL to null rather than 0.
                        if (!Convert.IsDBNull(sqlReader["lua_category_id"]))
                            LogUsersActions.lua_category_id = Convert.ToInt64(sqlReader["lua_category_id"].ToString());
                        else LogUsersActions.lua_category_id = null;
                        LogUsersActions.oldData.lua_category_id = LogUsersActions.lua_category_id;
                        if (!Convert.IsDBNull(sqlReader["lua_ep_id"]))
                            LogUsersActions.lua_ep_id = Convert.ToInt64(sqlReader["lua_ep_id"].ToString());
                        else LogUsersActions.lua_ep_id = null;
                        LogUsersActions.oldData.lua_ep_id = LogUsersActions.lua_ep_id;
                        if (!Convert.IsDBNull(sqlReader["lua_brand_id"]))
                            LogUsersActions.lua_brand_id = Convert.ToInt64(sqlReader["lua_brand_id"].ToString());
                        else LogUsersActions.lua_brand_id = null;
                        LogUsersActions.oldData.lua_brand_id = LogUsersActions.lua_brand_id;
                        if (!Convert.IsDBNull(sqlReader["lua_not_id"]))
                            LogUsersActions.lua_not_id = Convert.ToInt64(sqlReader["lua_not_id"].ToString());
                        else LogUsersActions.lua_not_id = null;
                        LogUsersActions.oldData.lua_not_id = LogUsersActions.lua_not_id;
                        if (!Convert.IsDBNull(sqlReader["lua_ads_id"]))
                            LogUsersActions.lua_ads_id = Convert.ToInt64(sqlReader["lua_ads_id"].ToString());
                        else LogUsersActions.lua_ads_id = null;
                        LogUsersActions.oldData.lua_ads_id = LogUsersActions.lua_ads_id;
                        // Market id is read with Convert.ToInt32 to fit its int? field.
                        if (!Convert.IsDBNull(sqlReader["lua_market_id"]))
                            LogUsersActions.lua_market_id = Convert.ToInt32(sqlReader["lua_market_id"].ToString());
                        else LogUsersActions.lua_market_id = null;
                        LogUsersActions.oldData.lua_market_id = LogUsersActions.lua_market_id;
                        if (!Convert.IsDBNull(sqlReader["lua_identity"]))
                            LogUsersActions.lua_identity = Convert.ToInt64(sqlReader["lua_identity"].ToString());
                        else LogUsersActions.lua_identity = 0;
                        LogUsersActions.oldData.lua_identity = LogUsersActions.lua_identity;
                        // Setting fields may mark them changed, and this call clears those marks
                        // so the loaded object has nothing to update.
                        LogUsersActions.ResetChangesFlags();
                    }
                    else
                        LogUsersActions = null;
                    // The reader is closed after the single read, in both the found and the
                    // not-found cases.
                    sqlReader.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                        throw ex;
                    else
                    {
                        // When the error is not rethrown, the out object is nulled so callers
                        // cannot use a half-filled record.
                        LogUsersActions = null;
                        return false;
                    }
                }
            }
            #endregion

            #region GetRecords

            /// <summary>
            /// Returns every row matching the condition as ClsLogUsersActions objects in an
            /// ArrayList. On success with no match the list is empty, not null.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList LogUsersActionsRecords)
            {
                LogUsersActionsRecords = new ArrayList();
                ClsLogUsersActions LogUsersActions;
                string strSQLCommand = "SELECT * FROM [LogUsersActions]";

                // As in GetRecord, the condition is inserted verbatim after WHERE and must be a
                // full predicate.
                strSQLCommand += " WHERE " + condition;

                try
                {
                    SqlDataReader sqlReader;
                    // Uses the shared sqlEngine rather than a new engine.
                    if (!sqlEngine.ReadData(strSQLCommand, out sqlReader))
                        throw new Exception("Error in Get function");
                    // A new object is created for each row, so the list never holds the same
                    // instance twice.
                    while (sqlReader.Read())
                    {
                        LogUsersActions = new ClsLogUsersActions();
                        if (!Convert.IsDBNull(sqlReader["lua_w_user_id"]))
                            LogUsersActions.lua_w_user_id = Convert.ToInt64(sqlReader["lua_w_user_id"].ToString());
                        else LogUsersActions.lua_w_user_id = 0;
                        LogUsersActions.oldData.lua_w_user_id = LogUsersActions.lua_w_user_id;
                        if (!Convert.IsDBNull(sqlReader["lua_luv_id"]))
                            LogUsersActions.lua_luv_id = Convert.ToInt64(sqlReader["lua_luv_id"].ToString());
                        else LogUsersActions.lua_luv_id = 0;
                        LogUsersActions.oldData.lua_luv_id = LogUsersActions.lua_luv_id;
                        if (!Convert.IsDBNull(sqlReader["lua_title_id"]))
                            LogUsersActions.lua_title_id = Convert.ToInt64(sqlReader["lua_title_id"].ToString());
                        else LogUsersActions.lua_title_id = 0;
                        LogUsersActions.oldData.lua_title_id = LogUsersActions.lua_title_id;
                        if (!Convert.IsDBNull(sqlReader["lua_date"]))
                            LogUsersActions.lua_date = Convert.ToDateTime(sqlReader["lua_date"].ToString());
                        else LogUsersActions.lua_date = DateTime.MinValue;
                        LogUsersActions.oldData.lua_date = LogUsersActions.lua_date;
                        if (!Convert.IsDBNull(sqlReader["lua_scan_gtin"]))
                            LogUsersActions.lua_scan_gtin = Convert.ToString(sqlReader["lua_scan_gtin"].ToString());
                        else LogUsersActions.lua_scan_gtin = null;
                        LogUsersActions.oldData.lua_scan_gtin = LogUsersActions.lua_scan_gtin;
                        if (!Convert.IsDBNull(sqlReader["lua_search_word"]))
                            LogUsersActions.lua_search_word = Convert.ToString(sqlReader["lua_search_word"].ToString());
                        else LogUsersActions.lua_search_word = null;
                        LogUsersActions.oldData.lua_search_word = LogUsersActions.lua_search_word;
                        if (!Convert.IsDBNull(sqlReader["lua_category_id"]))
                            LogUsersActions.lua_category_id = Convert.ToInt64(sqlReader["lua_category_id"].ToString());
                        else LogUsersActions.lua_category_id = null;
                        LogUsersActions.oldData.lua_category_id = LogUsersActions.lua_category_id;
                        if (!Convert.IsDBNull(sqlReader["lua_ep_id"]))
                            LogUsersActions.lua_ep_id = Convert.ToInt64(sqlReader["lua_ep_id"].ToString());
                        else LogUsersActions.lua_ep_id = null;
                        LogUsersActions.oldData.lua_ep_id = LogUsersActions.lua_ep_id;
                        if (!Convert.IsDBNull(sqlReader["lua_brand_id"]))
                            LogUsersActions.lua_brand_id = Convert.ToInt64(sqlReader["lua_brand_id"].ToString());
                        else LogUsersActions.lua_brand_id = null;
                        LogUsersActions.oldData.lua_brand_id = LogUsersActions.lua_brand_id;
                        if (!Convert.IsDBNull(sqlReader["lua_not_id"]))
                            LogUsersActions.lua_not_id = Convert.ToInt64(sqlReader["lua_not_id"].ToString());
                        else LogUsersActions.lua_not_id = null;
                        LogUsersActions.oldData.lua_not_id = LogUsersActions.lua_not_id;
                        if (!Convert.IsDBNull(sqlReader["lua_ads_id"]))
                            LogUsersActions.lua_ads_id = Convert.ToInt64(sqlReader["lua_ads_id"].ToString());
                        else LogUsersActions.lua_ads_id = null;
                        LogUsersActions.oldData.lua_ads_id = LogUsersActions.lua_ads_id;
                        if (!Convert.IsDBNull(sqlReader["lua_market_id"]))
                            LogUsersActions.lua_market_id = Convert.ToInt32(sqlReader["lua_market_id"].ToString());
                        else LogUsersActions.lua_market_id = null;
                        LogUsersActions.oldData.lua_market_id = LogUsersActions.lua_market_id;
                        if (!Convert.IsDBNull(sqlReader["lua_identity"]))
                            LogUsersActions.lua_identity = Convert.ToInt64(sqlReader["lua_identity"].ToString());
                        else LogUsersActions.lua_identity = 0;
                        LogUsersActions.oldData.lua_identity = LogUsersActions.lua_identity;
                        // Flags are cleared per record before it is added, so every listed object
                        // starts unmodified.
                        LogUsersActions.ResetChangesFlags();
                        // Records are added in the order the reader returns them; no ORDER BY is
                        // applied.
                        LogUsersActionsRecords.Add(LogUsersActions);
                    }
                    sqlReader.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(ex.Message);
                    // When the error is not rethrown the out list is returned as it was when the
                    // error happened, possibly holding some records already read.
                    if (ClsFenmevik.debugExceptionsMode)
                        throw ex;
                    else return false;
                }
            }
            #endregion

            #region GetAll

            /// <summary>
            /// Same as GetRecords but with no WHERE clause, returning every row of the table.
            /// </summary>
            public static bool GetAll(out ArrayList LogUsersActionsRecords)
            {
                LogUsersActionsRecords = new ArrayList();
                ClsLogUsersActions LogUsersActions;
                string strSQLCommand = "SELECT * FROM [LogUsersActions]";


                try
                {
                    SqlDataReader sqlReader;
                    if (!sqlEngine.ReadData(strSQLCommand, out sqlReader))
                        throw new Exception("Error in Get function");
                    while (sqlReader.Read())
                    {
                        LogUsersActions = new ClsLogUsersActions();
                        if (!Convert.IsDBNull(sqlReader["lua_w_user_id"]))
                            LogUsersActions.lua_w_user_id = Convert.ToInt64(sqlReader["lua_w_user_id"].ToString());
                        else LogUsersActions.lua_w_user_id = 0;
                        LogUsersActions.oldData.lua_w_user_id = LogUsersActions.lua_w_user_id;
                        if (!Convert.IsDBNull(sqlReader["lua_luv_id"]))
                            LogUsersActions.lua_luv_id = Convert.ToInt64(sqlReader["lua_luv_id"].ToString());
                        else LogUsersActions.lua_luv_id = 0;
                        LogUsersActions.oldData.lua_luv_id = LogUsersActions.lua_luv_id;
                        if (!Convert.IsDBNull(sqlReader["lua_title_id"]))
                            LogUsersActions.lua_title_id = Convert.ToInt64(sqlReader["lua_title_id"].ToString());
                        else LogUsersActions.lua_title_id = 0;
                        LogUsersActions.oldData.lua_title_id = LogUsersActions.lua_title_id;
                        if (!Convert.IsDBNull(sqlReader["lua_date"]))
                            LogUsersActions.lua_date = Convert.ToDateTime(sqlReader["lua_date"].ToString());
                        else LogUsersActions.lua_date = DateTime.MinValue;
                        LogUsersActions.oldData.lua_date = LogUsersActions.lua_date;
                        if (!Convert.IsDBNull(sqlReader["lua_scan_gtin"]))
                            LogUsersActions.lua_scan_gtin = Convert.ToString(sqlReader["lua_scan_gtin"].ToString());
                        else LogUsersActions.lua_scan_gtin = null;
                        LogUsersActions.oldData.lua_scan_gtin = LogUsersActions.lua_scan_gtin;
                        if (!Convert.IsDBNull(sqlReader["lua_search_word"]))
                            LogUsersActions.lua_search_word = Convert.ToString(sqlReader["lua_search_word"].ToString());
                        else LogUsersActions.lua_search_word = null;
                        LogUsersActions.oldData.lua_search_word = LogUsersActions.lua_search_word;
                        if (!Convert.IsDBNull(sqlReader["lua_category_id"]))
                            LogUsersActions.lua_category_id = Convert.ToInt64(sqlReader["lua_category_id"].ToString());
                        else LogUsersActions.lua_category_id = null;
                        LogUsersActions.oldData.lua_category_id = LogUsersActions.lua_category_id;
                        if (!Convert.IsDBNull(sqlReader["lua_ep_id"]))
                            LogUsersActions.lua_ep_id = Convert.ToInt64(sqlReader["lua_ep_id"].ToString());
                        else LogUsersActions.lua_ep_id = null;
                        LogUsersActions.oldData.lua_ep_id = LogUsersActions.lua_ep_id;
                        if (!Convert.IsDBNull(sqlReader["lua_brand_id"]))
                            LogUsersActions.lua_brand_id = Convert.ToInt64(sqlReader["lua_brand_id"].ToString());
                        else LogUsersActions.lua_brand_id = null;
                        LogUsersActions.oldData.lua_brand_id = LogUsersActions.lua_brand_id;
                        if (!Convert.IsDBNull(sqlReader["lua_not_id"]))
                            LogUsersActions.lua_not_id = Convert.ToInt64(sqlReader["lua_not_id"].ToString());
                        else LogUsersActions.lua_not_id = null;
                        LogUsersActions.oldData.lua_not_id = LogUsersActions.lua_not_id;
                        if (!Convert.IsDBNull(sqlReader["lua_ads_id"]))
                            LogUsersActions.lua_ads_id = Convert.ToInt64(sqlReader["lua_ads_id"].ToString());
                        else LogUsersActions.lua_ads_id = null;
                        LogUsersActions.oldData.lua_ads_id = LogUsersActions.lua_ads_id;
                        if (!Convert.IsDBNull(sqlReader["lua_market_id"]))
                            LogUsersActions.lua_market_id = Convert.ToInt32(sqlReader["lua_market_id"].ToString());
                        else LogUsersActions.lua_market_id = null;
                        LogUsersActions.oldData.lua_market_id = LogUsersActions.lua_market_id;
                        if (!Convert.IsDBNull(sqlReader["lua_identity"]))
                            LogUsersActions.lua_identity = Convert.ToInt64(sqlReader["lua_identity"].ToString());
                        else LogUsersActions.lua_identity = 0;
                        LogUsersActions.oldData.lua_identity = LogUsersActions.lua_identity;
                        LogUsersActions.ResetChangesFlags();
                        LogUsersActionsRecords.Add(LogUsersActions);
                    }
                    sqlReader.Close();
                    // This nulls only the local loop variable; the out list is still returned
                    // empty, not null, when the table has no rows.
                    if (LogUsersActionsRecords.Count == 0)
                        LogUsersActions = null;
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                        throw ex;
                    else return false;
                }
            }
            #endregion

        }
        #endregion

        #region Class Column Names

        /// <summary>
        /// Column names as strings, for building the conditions passed to GetRecord and GetRecords
        /// without typing the names by hand.
        /// </summary>
        public static class Column_Names
        {
            public static string lua_w_user_id { get { return "lua_w_user_id"; } }
            public static string lua_luv_id { get { return "lua_luv_id"; } }
            public static string lua_title_id { get { return "lua_title_id"; } }
            public static string lua_date { get { return "lua_date"; } }
            public static string lua_scan_gtin { get { return "lua_scan_gtin"; } }
            public static string lua_search_word { get { return "lua_search_word"; } }
            public static string lua_category_id { get { return "lua_category_id"; } }
            public static string lua_ep_id { get { return "lua_ep_id"; } }
            public static string lua_brand_id { get { return "lua_brand_id"; } }
            public static string lua_not_id { get { return "lua_not_id"; } }
            public static string lua_ads_id { get { return "lua_ads_id"; } }
            public static string lua_market_id { get { return "lua_market_id"; } }
            /// <summary>
            /// lua_identity is the key the write methods filter on.
            /// </summary>
            public static string lua_identity { get { return "lua_identity"; } }
        }
        #endregion

    }

	#endregion

	#region lookup_titles class
	[Serializable]
    public partial class ClsLookup_titles
    {
		#region Private Data Members

        /// <summary>
        /// Backing fields for ClsLookup_titles's four columns; by the pattern of the class above,
        /// the lut_* members and the change flags sit in front of them.
        /// </summary>
        private Int64 df_lut_id;
        private string df_lut_name;
        private string df_lut_desc;
        /// <summary>
        /// Status is a 32-bit integer while the id is 64-bit.
        /// </summary>
        private Int32 df_lut_status;
		#endregion

		#region Misc Methods
		/// <summary>
		/// Base SELECT over the whole lookup_titles table, held per instance.
		/// </summary>
		private string basicQueryString = "SELECT * FROM [lookup_titles]";
		/// <summary>
		/// Public list created empty for each instance.
		/// </summary>
		public ArrayList relationshipChecks = new ArrayList();
		#endregion
		
		#region TrackChanges
		/*
		This region is about keeping track of which columns have been changed by the user so that the Update function
		don't need to bother about updating all columns in the database table.
		 */
		public bool lut_id_changed = false;
		/// <summary>
		/// Change flags start false, so a new instance has nothing flagged until a member is
		/// assigned.
		/// </summary>
		public bool lut_name_changed = false;
		public bool lut_desc_changed = false;
		public bool lut_status_changed = false;

        /// <summary>
        /// Created along with the object so the snapshot is never null.
        /// </summary>
        private OldData oldData = new OldData();
		#endregion
        
        #region Constructors

        /// <summary>
        /// Leaves all fields at their defaults and every flag false.
        /// </summary>
        public ClsLookup_titles()
        {
        }

        /// <summary>
        /// Sets only the id, assigning through the lut_id member rather than df_lut_id directly.
        /// </summary>
        public ClsLookup_titles(Int64 lut_id)
        {
            this.lut_id = lut_id;
        }
        #endregion

    }
	#endregion

}
