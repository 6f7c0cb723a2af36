/*
 * Turns a Market object's edited fields into a queued SQL UPDATE and loads Market rows from the
 * database into objects. UpdateSqlCommands reads the per-field changed flags and the df_ backing
 * values, builds one UPDATE statement plus a matching parameter list, and appends both to the
 * caller's parallel transactions and parameters lists instead of executing anything. It then
 * copies the current values into oldData, clears the flags, and may queue a replicated copy. The
 * Functions helpers run a SELECT, copy each column into a new ClsMarket and its oldData, and reset
 * the flags, so a freshly loaded record reports no pending edits.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Collections;

public static partial class ClsFenmevik
{
    #region Class Market
    public partial class ClsMarket
    {
        /// <summary>
        /// Per-class replication switch, default true; UpdateSqlCommands replicates only when both
        /// this flag and ClsFenmevik.replicationActive are true, so setting it false stops
        /// replication for Market updates alone.
        /// </summary>
        public static bool replicationActive = true;


        /// <summary>
        /// Appends at most one UPDATE to transactions and its parameter ArrayList to parameters at
        /// the same moment, so both lists stay index-aligned for whoever executes them. Returns
        /// true when a command was queued or nothing had changed, and false when an exception was
        /// caught with debugExceptionsMode off.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            // The SET clause is appended to this prefix only when at least one field is flagged;
            // otherwise the method returns before it is used.
            string exSql = "UPDATE [Market] SET ";
            SqlParameter sqlPr;
            // Parameters gathered here belong only to this statement and are added to the caller's
            // parameters list as one entry.
            ArrayList sqlCommandParameters = new ArrayList();
            try
            {
                // Each flagged field appends "column=value," so the text always ends with a comma;
                // for example, a changed name and a status of 1 give
                // "market_name=@market_name,market_status=N'1',".
                string query = "";
                if (market_name_changed)
                {
                    // A null value is written as a literal SQL null and gets no SqlParameter, so
                    // the parameter list holds only the non-null string fields.
                    if (df_market_name == null) { query = query + "market_name=null,"; }
                    else
                    {
                        // String fields are passed as named parameters whose names match the
                        // placeholders written into the query text.
                        sqlPr = new SqlParameter("@market_name", df_market_name);
                        sqlCommandParameters.Add(sqlPr);
                        query = query + "market_name=@market_name,";
                    }
                }
                if (market_name_en_changed)
                {
                    if (df_market_name_en == null) { query = query + "market_name_en=null,"; }
                    else
                    {
                        sqlPr = new SqlParameter("@market_name_en", df_market_name_en);
                        sqlCommandParameters.Add(sqlPr);
                        query = query + "market_name_en=@market_name_en,";
                    }
                }
                if (market_url_changed)
                {
                    if (df_market_url == null) { query = query + "market_url=null,"; }
                    else
                    {
                        sqlPr = new SqlParameter("@market_url", df_market_url);
                        sqlCommandParameters.Add(sqlPr);
                        query = query + "market_url=@market_url,";
                    }
                }
                if (market_big_image_url_changed)
                {
                    if (df_market_big_image_url == null) { query = query + "market_big_image_url=null,"; }
                    else
                    {
                        sqlPr = new SqlParameter("@market_big_image_url", df_market_big_image_url);
                        sqlCommandParameters.Add(sqlPr);
                        query = query + "market_big_image_url=@market_big_image_url,";
                    }
                }
                if (market_small_image_url_changed)
                {
                    if (df_market_small_image_url == null) { query = query + "market_small_image_url=null,"; }
                    else
                    {
                        sqlPr = new SqlParameter("@market_small_image_url", df_market_small_image_url);
                        sqlCommandParameters.Add(sqlPr);
                        query = query + "market_small_image_url=@market_small_image_url,";
                    }
                }
                if (market_status_changed)
                {
                    // Numeric fields are not parameterized: the value's ToString text goes inside
                    // an N'...' literal, so a status of 3 becomes "market_status=N'3',".
                    if (df_market_status == null) { query = query + "market_status=null,"; }
                    else query = query + "market_status=N'" + df_market_status.ToString() + "'" + ",";
                }
                if (market_type_changed)
                {
                    if (df_market_type == null) { query = query + "market_type=null,"; }
                    else query = query + "market_type=N'" + df_market_type.ToString() + "'" + ",";
                }
                if (market_disable_changed)
                {
                    if (df_market_disable == null) { query = query + "market_disable=null,"; }
                    else query = query + "market_disable=N'" + df_market_disable.ToString() + "'" + ",";
                }
                if (market_use_EXLfile_changed)
                {
                    if (df_market_use_EXLfile == null) { query = query + "market_use_EXLfile=null,"; }
                    else query = query + "market_use_EXLfile=N'" + df_market_use_EXLfile.ToString() + "'" + ",";
                }
                if (market_small_image_En_url_changed)
                {
                    if (df_market_small_image_En_url == null) { query = query + "market_small_image_En_url=null,"; }
                    else
                    {
                        sqlPr = new SqlParameter("@market_small_image_En_url", df_market_small_image_En_url);
                        sqlCommandParameters.Add(sqlPr);
                        query = query + "market_small_image_En_url=@market_small_image_En_url,";
                    }
                }
                // No changed flags means nothing is queued and oldData and the flags are left
                // untouched, yet the call still reports success.
                if (query == "") return true;

                exSql = exSql + query;
                // Since every branch ends with a comma, this trims exactly one trailing comma so
                // the SET list is valid before WHERE is added.
                if (exSql[exSql.Length - 1] == ',') exSql = exSql.Substring(0, exSql.Length - 1); //remove last ','

                string cndLastWhere = " WHERE ";
                // The row is matched only on the column named by Column_Names.market_id, with
                // df_market_id quoted as text; for id 7 this builds " WHERE <column>='7' AND ".
                cndLastWhere = cndLastWhere + Column_Names.market_id + "='" + df_market_id.ToString() + "'" + " AND ";
                // Cutting the last five characters removes the trailing " AND ", leaving " WHERE
                // <column>='7'" as the single key condition.
                cndLastWhere = cndLastWhere.Substring(0, cndLastWhere.Length - 5);
                exSql = exSql + cndLastWhere;

                // The statement is only queued here; nothing runs against the database in this
                // method.
                transactions.Add(exSql);
                parameters.Add(sqlCommandParameters);
                // The snapshot is refreshed as soon as the command is queued, so if the queued
                // batch later fails, oldData already holds the new values.
                oldData.market_id = market_id;
                oldData.market_name = market_name;
                oldData.market_name_en = market_name_en;
                oldData.market_url = market_url;
                oldData.market_big_image_url = market_big_image_url;
                oldData.market_small_image_url = market_small_image_url;
                oldData.market_status = market_status;
                oldData.market_type = market_type;
                oldData.market_disable = market_disable;
                oldData.market_use_EXLfile = market_use_EXLfile;
                oldData.market_small_image_En_url = market_small_image_En_url;
                // Clearing the flags means a second call with no further edits returns true
                // without queuing a duplicate UPDATE.
                ResetChangesFlags();
                // Replication goes through ClsFenmevik.ReplicateSqlCommands with the same
                // statement text; the overload without parameters is used when every changed field
                // was numeric or null, and otherwise the same parameter list object that was
                // queued above is passed along.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (sqlCommandParameters.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(exSql, ref transactions, ref parameters);
                        else ClsFenmevik.ReplicateSqlCommands(exSql, sqlCommandParameters, ref transactions, ref parameters);

                return true;
            }
            catch (Exception ex)
            {
                // If an exception comes from the replication call, the UPDATE has already been
                // added to transactions and the flags already cleared.
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                // With debugExceptionsMode set the caller receives the exception instead of a
                // false result.
                if (ClsFenmevik.debugExceptionsMode) throw ex;
                return false;
            }
        }


        //helper class
        public static class Functions
        {
            /// <summary>
            /// Returns true with Market null when no row matches, true with a filled object when
            /// one does, and false with Market null when the query or a conversion fails. Only the
            /// first row is used, so a condition matching several rows silently takes whichever row
            /// the reader returns first.
            /// </summary>
            public static bool GetRecord(string condition, out ClsMarket Market)
            {
                // A new object is assigned up front so the out parameter is always set before any
                // early exit.
                Market = new ClsMarket();

                string selectQuery = "SELECT * FROM [Market]";
                // The condition is inserted as raw SQL text after WHERE, so the caller must pass a
                // complete, valid predicate; an empty string produces "WHERE " and the query
                // fails.
                selectQuery += " WHERE " + condition;

                try
                {
                    // Unlike GetRecords and GetAll, this creates its own SqlEngine from
                    // ClsFenmevik.connectionString instead of using the shared
                    // ClsFenmevik.sqlEngine.
                    GenericDBEngine.SqlEngine se = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);
                    SqlDataReader dr;
                    if (!se.ReadData(selectQuery, out dr))
                        throw new Exception("Error in Get function");

                    // Only a single Read is done, so any rows after the first are left unread
                    // before the reader is closed.
                    if (dr.Read())
                    {
                        // A DBNull key is stored as 0 rather than null because market_id is not
                        // nullable here.
                        if (!Convert.IsDBNull(dr["market_id"]))
                        {
                            // Every column is converted by going through its ToString text and
                            // parsing it back, so the stored value must round-trip as text; a
                            // non-numeric text throws and lands in the catch.
                            Market.market_id = Convert.ToInt32(dr["market_id"].ToString());
                        }
                        else Market.market_id = 0;
                        // Each loaded value is also copied into oldData so the snapshot matches
                        // what the database returned.
                        Market.oldData.market_id = Market.market_id;

                        if (!Convert.IsDBNull(dr["market_name"]))
                        {
                            Market.market_name = Convert.ToString(dr["market_name"].ToString());
                        }
                        else Market.market_name = null;
                        Market.oldData.market_name = Market.market_name;

                        if (!Convert.IsDBNull(dr["market_name_en"]))
                        {
                            Market.market_name_en = Convert.ToString(dr["market_name_en"].ToString());
                        }
                        else Market.market_name_en = null;
                        Market.oldData.market_name_en = Market.market_name_en;

                        if (!Convert.IsDBNull(dr["market_url"]))
                        {
                            Market.market_url = Convert.ToString(dr["market_url"].ToString());
                        }
                        else Market.market_url = null;
                        Market.oldData.market_url = Market.market_url;

                        if (!Convert.IsDBNull(dr["market_big_image_url"]))
                        {
                            Market.market_big_image_url = Convert.ToString(dr["market_big_image_url"].ToString());
                        }
                        else Market.market_big_image_url = null;
                        Market.oldData.market_big_image_url = Market.market_big_image_url;

                        if (!Convert.IsDBNull(dr["market_small_image_url"]))
                        {
                            Market.market_small_image_url = Convert.ToString(dr["market_small_image_url"].ToString());
                        }
                        else Market.market_small_image_url = null;
                        Market.oldData.market_small_image_url = Market.market_small_image_url;

                        if (!Convert.IsDBNull(dr["market_status"]))
                        {
                            // market_status is parsed as a byte, so a database value above 255
                            // makes Convert.ToByte throw and the whole load returns false.
                            Market.market_status = Convert.ToByte(dr["market_status"].ToString());
                        }
                        else Market.market_status = null;
                        Market.oldData.market_status = Market.market_status;

                        if (!Convert.IsDBNull(dr["market_type"]))
                        {
                            Market.market_type = Convert.ToInt32(dr["market_type"].ToString());
                        }
                        else Market.market_type = null;
                        Market.oldData.market_type = Market.market_type;

                        if (!Convert.IsDBNull(dr["market_disable"]))
                        {
                            Market.market_disable = Convert.ToByte(dr["market_disable"].ToString());
                        }
                        else Market.market_disable = null;
                        Market.oldData.market_disable = Market.market_disable;

                        if (!Convert.IsDBNull(dr["market_use_EXLfile"]))
                        {
                            // market_use_EXLfile is read as a 64-bit integer even though
                            // UpdateSqlCommands writes it back as a quoted text literal.
                            Market.market_use_EXLfile = Convert.ToInt64(dr["market_use_EXLfile"].ToString());
                        }
                        else Market.market_use_EXLfile = null;
                        Market.oldData.market_use_EXLfile = Market.market_use_EXLfile;

                        if (!Convert.IsDBNull(dr["market_small_image_En_url"]))
                        {
                            Market.market_small_image_En_url = Convert.ToString(dr["market_small_image_En_url"].ToString());
                        }
                        else Market.market_small_image_En_url = null;
                        Market.oldData.market_small_image_En_url = Market.market_small_image_En_url;

                        // Clears the changed flags the property assignments above raised, so an
                        // immediate UpdateSqlCommands on this object queues nothing.
                        Market.ResetChangesFlags();
                    }
                    else Market = null;
                    // The reader is closed only on the success path; the catch block does not
                    // close it.
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw ex;
                    // On failure the out value is reset to null, so callers cannot mistake the
                    // partly filled object for a result.
                    Market = null;
                    return false;
                }
            }

            /// <summary>
            /// Loads every row matching the raw SQL condition into a list of ClsMarket objects in
            /// the order the reader returns them; no match gives an empty list and true, and
            /// failure gives false.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList MarketRecords)
            {
                // The list is created before the query so callers always get a non-null list,
                // possibly with some records already added if a later row fails to convert.
                MarketRecords = new ArrayList();
                ClsMarket Market;

                string selectQuery = "SELECT * FROM [Market]";
                selectQuery += " WHERE " + condition;

                try
                {
                    SqlDataReader dr;
                    // Uses the shared ClsFenmevik.sqlEngine, so it depends on that engine being
                    // set up before this call.
                    if (!ClsFenmevik.sqlEngine.ReadData(selectQuery, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        // A fresh object per row keeps each record's oldData and flags independent
                        // of the others.
                        Market = new ClsMarket();

                        if (!Convert.IsDBNull(dr["market_id"]))
                        {
                            Market.market_id = Convert.ToInt32(dr["market_id"].ToString());
                        }
                        else Market.market_id = 0;
                        Market.oldData.market_id = Market.market_id;

                        if (!Convert.IsDBNull(dr["market_name"]))
                        {
                            Market.market_name = Convert.ToString(dr["market_name"].ToString());
                        }
                        else Market.market_name = null;
                        Market.oldData.market_name = Market.market_name;

                        if (!Convert.IsDBNull(dr["market_name_en"]))
                        {
                            Market.market_name_en = Convert.ToString(dr["market_name_en"].ToString());
                        }
                        else Market.market_name_en = null;
                        Market.oldData.market_name_en = Market.market_name_en;

                        if (!Convert.IsDBNull(dr["market_url"]))
                        {
                            Market.market_url = Convert.ToString(dr["market_url"].ToString());
                        }
                        else Market.market_url = null;
                        Market.oldData.market_url = Market.market_url;

                        if (!Convert.IsDBNull(dr["market_big_image_url"]))
                        {
                            Market.market_big_image_url = Convert.ToString(dr["market_big_image_url"].ToString());
                        }
                        else Market.market_big_image_url = null;
                        Market.oldData.market_big_image_url = Market.market_big_image_url;

                        if (!Convert.IsDBNull(dr["market_small_image_url"]))
                        {
                            Market.market_small_image_url = Convert.ToString(dr["market_small_image_url"].ToString());
                        }
                        else Market.market_small_image_url = null;
                        Market.oldData.market_small_image_url = Market.market_small_image_url;

                        if (!Convert.IsDBNull(dr["market_status"]))
                        {
                            Market.market_status = Convert.ToByte(dr["market_status"].ToString());
                        }
                        else Market.market_status = null;
                        Market.oldData.market_status = Market.market_status;

                        if (!Convert.IsDBNull(dr["market_type"]))
                        {
                            Market.market_type = Convert.ToInt32(dr["market_type"].ToString());
                        }
                        else Market.market_type = null;
                        Market.oldData.market_type = Market.market_type;

                        if (!Convert.IsDBNull(dr["market_disable"]))
                        {
                            Market.market_disable = Convert.ToByte(dr["market_disable"].ToString());
                        }
                        else Market.market_disable = null;
                        Market.oldData.market_disable = Market.market_disable;

                        if (!Convert.IsDBNull(dr["market_use_EXLfile"]))
                        {
                            Market.market_use_EXLfile = Convert.ToInt64(dr["market_use_EXLfile"].ToString());
                        }
                        else Market.market_use_EXLfile = null;
                        Market.oldData.market_use_EXLfile = Market.market_use_EXLfile;

                        if (!Convert.IsDBNull(dr["market_small_image_En_url"]))
                        {
                            Market.market_small_image_En_url = Convert.ToString(dr["market_small_image_En_url"].ToString());
                        }
                        else Market.market_small_image_En_url = null;
                        Market.oldData.market_small_image_En_url = Market.market_small_image_En_url;

                        // Flags are reset per record so each loaded object starts with no pending
                        // edits.
                        Market.ResetChangesFlags();

                        MarketRecords.Add(Market);
                    }
                    // Closing happens after the last row; an exception while reading rows skips
                    // this Close.
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw ex;
                    // The list already added to MarketRecords is kept on failure, so a false
                    // result can come with a partial list.
                    return false;
                }
            }

            /// <summary>
            /// Same row mapping as GetRecords but with no WHERE clause, so every row in [Market] is
            /// loaded; an empty table gives an empty list and true.
            /// </summary>
            public static bool GetAll(out ArrayList MarketRecords)
            {
                MarketRecords = new ArrayList();
                ClsMarket Market;

                string selectQuery = "SELECT * FROM [Market]";

                try
                {
                    SqlDataReader dr;
                    // Uses the shared ClsFenmevik.sqlEngine like GetRecords.
                    if (!ClsFenmevik.sqlEngine.ReadData(selectQuery, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        Market = new ClsMarket();

                        if (!Convert.IsDBNull(dr["market_id"]))
                        {
                            Market.market_id = Convert.ToInt32(dr["market_id"].ToString());
                        }
                        else Market.market_id = 0;
                        Market.oldData.market_id = Market.market_id;

                        if (!Convert.IsDBNull(dr["market_name"]))
                        {
                            Market.market_name = Convert.ToString(dr["market_name"].ToString());
                        }
                        else Market.market_name = null;
                        Market.oldData.market_name = Market.market_name;

                        if (!Convert.IsDBNull(dr["market_name_en"]))
                        {
                            Market.market_name_en = Convert.ToString(dr["market_name_en"].ToString());
                        }
                        else Market.market_name_en = null;
                        Market.oldData.market_name_en = Market.market_name_en;

                        if (!Convert.IsDBNull(dr["market_url"]))
                        {
                            Market.market_url = Convert.ToString(dr["market_url"].ToString());
                        }
                        else Market.market_url = null;
                        Market.oldData.market_url = Market.market_url;

                        if (!Convert.IsDBNull(dr["market_big_image_url"]))
                        {
                            Market.market_big_image_url = Convert.ToString(dr["market_big_image_url"].ToString());
                        }
                        else Market.market_big_image_url = null;
                        Market.oldData.market_big_image_url = Market.market_big_image_url;

                        if (!Convert.IsDBNull(dr["market_small_image_url"]))
                        {
                            Market.market_small_image_url = Convert.ToString(dr["market_small_image_url"].ToString());
                        }
                        else Market.market_small_image_url = null;
                        Market.oldData.market_small_image_url = Market.market_small_image_url;

                        if (!Convert.IsDBNull(dr["market_status"]))
                        {
                            Market.market_status = Convert.ToByte(dr["market_status"].ToString());
                        }
                        else Market.market_status = null;
                        Market.oldData.market_status = Market.market_status;

                        if (!Convert.IsDBNull(dr["market_type"]))
                        {
                            Market.market_type = Convert.ToInt32(dr["market_type"].ToString());
                        }
                        else Market.market_type = null;
                        Market.oldData.market_type = Market.market_type;

                        if (!Convert.IsDBNull(dr["market_disable"]))
                        {
                            Market.market_disable = Convert.ToByte(dr["market_disable"].ToString());
                        }
                        else Market.market_disable = null;
                        Market.oldData.market_disable = Market.market_disable;

                        if (!Convert.IsDBNull(dr["market_use_EXLfile"]))
                        {
                            Market.market_use_EXLfile = Convert.ToInt64(dr["market_use_EXLfile"].ToString());
                        }
                        else Market.market_use_EXLfile = null;
                        Market.oldData.market_use_EXLfile = Market.market_use_EXLfile;

                        if (!Convert.IsDBNull(dr["market_small_image_En_url"]))
                        {
                            Market.market_small_image_En_url = Convert.ToString(dr["market_small_image_En_url"].ToString());
                        }
                        else Market.market_small_image_En_url = null;
                        Market.oldData.market_small_image_En_url = Market.market_small_image_En_url;

                        Market.ResetChangesFlags();

                        MarketRecords.Add(Market);
                    }
                    dr.Close();

                    // Only the local variable is affected; the caller still receives the list,
                    // empty when the table has no rows.
                    if (MarketRecords.Count == 0) Market = null;
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw ex;
                    // As in GetRecords, records added before the failure stay in the list that is
                    // returned through MarketRecords.
                    return false;
                }
            }
        }
    }
    #endregion
}
