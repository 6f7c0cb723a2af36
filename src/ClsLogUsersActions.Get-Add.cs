/*
 * Loads rows of the LogUsersActions table into ClsLogUsersActions objects and inserts new rows
 * built from an object's changed fields. Every read copies each column into both the live field
 * and the matching oldData field, then calls ResetChangesFlags, so a freshly loaded object starts
 * with oldData equal to the row. Writes go the other way: Add and AddSqlCommands put only fields
 * whose *_changed flag is set into an INSERT, then copy every field into oldData and call
 * ResetChangesFlags. Errors are caught in each method; debugMode shows the message,
 * debugExceptionsMode rethrows, and otherwise the method returns false. Add and AddSqlCommands
 * also queue replication commands when both ClsFenmevik.replicationActive and
 * ClsLogUsersActions.replicationActive are true.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Data.SqlClient;
using System.Windows.Forms;
using GenericDBEngine;

public static partial class ClsFenmevik
{
    #region ClsLogUsersActions
    public partial class ClsLogUsersActions
    {
        #region Methods
        /// <summary>
        /// Fills this object from the row whose lua_identity equals df_lua_identity, using a new
        /// SqlEngine built from connectionString rather than the shared sqlEngine field. It returns
        /// true only when a row was read; a missing row counts as an error and gives false.
        /// </summary>
        public bool GetRecord()
        {
            try
            {
                // The WHERE text is built as "column='value' AND " and the trailing " AND " is
                // then cut off. For example, df_lua_identity 42 gives " WHERE lua_identity='42'
                // AND ", and removing its last 5 characters leaves " WHERE lua_identity='42'".
                string sql = " WHERE ";
                sql += "lua_identity='" + df_lua_identity.ToString() + "' AND ";
                // The 5 removed characters are exactly " AND ". The cut stays correct only while
                // every condition appended above ends with that suffix.
                sql = sql.Substring(0, sql.Length - 5);
                string sqlStr = "SELECT * FROM [LogUsersActions]" + sql;

                try
                {
                    // The engine is created per call from connectionString, so this overload does
                    // not depend on the shared sqlEngine instance that GetRecords and GetAll use.
                    SqlEngine sqlEngine = new SqlEngine(connectionString);
                    SqlDataReader result;
                    // A false return from ReadData is turned into an exception so it takes the
                    // same catch path as any other failure.
                    if (!sqlEngine.ReadData(sqlStr, out result))
                        throw new Exception("Error in Get function");
                    // Only the first row is used. With lua_identity as the filter at most one row
                    // is expected, and any further rows are ignored.
                    if (result.Read())
                    {
                        // Each column is first checked for DBNull. Non-nullable numeric fields
                        // fall back to 0, and nullable ones fall back to null. Values pass through
                        // ToString before conversion, so a text that does not parse throws and
                        // ends in the catch below.
                        if (!Convert.IsDBNull(result["lua_w_user_id"]))
                            this.lua_w_user_id = Convert.ToInt64(result["lua_w_user_id"].ToString());
                        else
                            this.lua_w_user_id = 0;
                        // Copying each loaded value into oldData right after it is set keeps the
                        // snapshot identical to the row, field by field.
                        this.oldData.lua_w_user_id = this.lua_w_user_id;
                        if (!Convert.IsDBNull(result["lua_luv_id"]))
                            this.lua_luv_id = Convert.ToInt64(result["lua_luv_id"].ToString());
                        else
                            this.lua_luv_id = 0;
                        this.oldData.lua_luv_id = this.lua_luv_id;
                        if (!Convert.IsDBNull(result["lua_title_id"]))
                            this.lua_title_id = Convert.ToInt64(result["lua_title_id"].ToString());
                        else
                            this.lua_title_id = 0;
                        this.oldData.lua_title_id = this.lua_title_id;
                        // A NULL date becomes new DateTime(), which is DateTime.MinValue
                        // (0001-01-01 00:00). The text round trip through ToString and
                        // Convert.ToDateTime uses the current culture both ways.
                        if (!Convert.IsDBNull(result["lua_date"]))
                            this.lua_date = Convert.ToDateTime(result["lua_date"].ToString());
                        else
                            this.lua_date = new DateTime();
                        this.oldData.lua_date = this.lua_date;
                        // A NULL text column becomes null, not an empty string. Add, however,
                        // writes null strings back as '' rather than NULL.
                        if (!Convert.IsDBNull(result["lua_scan_gtin"]))
                            this.lua_scan_gtin = Convert.ToString(result["lua_scan_gtin"].ToString());
                        else
                            this.lua_scan_gtin = null;
                        this.oldData.lua_scan_gtin = this.lua_scan_gtin;
                        if (!Convert.IsDBNull(result["lua_search_word"]))
                            this.lua_search_word = Convert.ToString(result["lua_search_word"].ToString());
                        else
                            this.lua_search_word = null;
                        this.oldData.lua_search_word = this.lua_search_word;
                        // The nullable id columns (category, ep, brand, not, ads, market) keep SQL
                        // NULL as C# null, so callers must test HasValue before using them.
                        if (!Convert.IsDBNull(result["lua_category_id"]))
                            this.lua_category_id = Convert.ToInt64(result["lua_category_id"].ToString());
                        else
                            this.lua_category_id = null;
                        this.oldData.lua_category_id = this.lua_category_id;
                        if (!Convert.IsDBNull(result["lua_ep_id"]))
                            this.lua_ep_id = Convert.ToInt64(result["lua_ep_id"].ToString());
                        else
                            this.lua_ep_id = null;
                        this.oldData.lua_ep_id = this.lua_ep_id;
                        if (!Convert.IsDBNull(result["lua_brand_id"]))
                            this.lua_brand_id = Convert.ToInt64(result["lua_brand_id"].ToString());
                        else
                            this.lua_brand_id = null;
                        this.oldData.lua_brand_id = this.lua_brand_id;
                        if (!Convert.IsDBNull(result["lua_not_id"]))
                            this.lua_not_id = Convert.ToInt64(result["lua_not_id"].ToString());
                        else
                            this.lua_not_id = null;
                        this.oldData.lua_not_id = this.lua_not_id;
                        if (!Convert.IsDBNull(result["lua_ads_id"]))
                            this.lua_ads_id = Convert.ToInt64(result["lua_ads_id"].ToString());
                        else
                            this.lua_ads_id = null;
                        this.oldData.lua_ads_id = this.lua_ads_id;
                        // lua_market_id is read with Convert.ToInt32, unlike the other ids, so a
                        // stored value outside the int range throws OverflowException and the
                        // method returns false.
                        if (!Convert.IsDBNull(result["lua_market_id"]))
                            this.lua_market_id = Convert.ToInt32(result["lua_market_id"].ToString());
                        else
                            this.lua_market_id = null;
                        this.oldData.lua_market_id = this.lua_market_id;
                        // lua_identity is read back from the row as well, so after a successful
                        // load it equals df_lua_identity.
                        if (!Convert.IsDBNull(result["lua_identity"]))
                            this.lua_identity = Convert.ToInt64(result["lua_identity"].ToString());
                        else
                            this.lua_identity = 0;
                        this.oldData.lua_identity = this.lua_identity;
                        // ResetChangesFlags runs only after every field and its oldData copy are
                        // set, the same order that Add uses after a write.
                        ResetChangesFlags();
                    }
                    else
                    {
                        // The reader is closed before throwing so the not-found case does not
                        // leave it open. The throw then sends control to the catch below, which
                        // returns false.
                        result.Close();
                        throw new Exception("Record not found");
                    }

                    result.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    // With debugMode the message is shown in a dialog. With debugExceptionsMode
                    // the exception is rethrown to the outer catch, which shows the dialog again
                    // if debugMode is on and then rethrows to the caller.
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
            }
            catch (Exception ex)
            {
                // The outer catch also covers failures while building the WHERE text before the
                // inner try starts.
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            // Reached only when an exception was swallowed, that is, when debugExceptionsMode is
            // off.
            return false;
        }

        /// <summary>
        /// Loads the row for df_lua_identity into a new object returned through the out parameter
        /// and leaves this instance untouched. A true result with a null out value means the query
        /// ran but found no row, so callers must check both the result and the object.
        /// </summary>
        public bool GetRecord(out ClsLogUsersActions LogUsersActions)
        {
            string sql = " WHERE ";
            sql += "lua_identity='" + df_lua_identity.ToString() + "' AND ";
            sql = sql.Substring(0, sql.Length - 5);

            // The new object is built from this instance's df_lua_identity before the query runs,
            // so the returned object carries the same key that was searched for.
            LogUsersActions = new ClsLogUsersActions(this.df_lua_identity);

            string sqlStr = "SELECT * FROM [LogUsersActions]" + sql;
            SqlDataReader result;
            try
            {
                // A per-call engine is used here too, unlike the shared sqlEngine field used by
                // GetRecords, GetAll and the First/Last helpers.
                SqlEngine sqlEngine = new SqlEngine(connectionString);
                if (!sqlEngine.ReadData(sqlStr, out result))
                    throw new Exception("Error in Get function");
                // The fields are filled on the new object, not on this, with the same DBNull
                // defaults and oldData mirroring as the parameterless GetRecord.
                if (result.Read())
                {
                    if (!Convert.IsDBNull(result["lua_w_user_id"]))
                        LogUsersActions.lua_w_user_id = Convert.ToInt64(result["lua_w_user_id"].ToString());
                    else
                        LogUsersActions.lua_w_user_id = 0;
                    LogUsersActions.oldData.lua_w_user_id = LogUsersActions.lua_w_user_id;
                    if (!Convert.IsDBNull(result["lua_luv_id"]))
                        LogUsersActions.lua_luv_id = Convert.ToInt64(result["lua_luv_id"].ToString());
                    else
                        LogUsersActions.lua_luv_id = 0;
                    LogUsersActions.oldData.lua_luv_id = LogUsersActions.lua_luv_id;
                    if (!Convert.IsDBNull(result["lua_title_id"]))
                        LogUsersActions.lua_title_id = Convert.ToInt64(result["lua_title_id"].ToString());
                    else
                        LogUsersActions.lua_title_id = 0;
                    LogUsersActions.oldData.lua_title_id = LogUsersActions.lua_title_id;
                    if (!Convert.IsDBNull(result["lua_date"]))
                        LogUsersActions.lua_date = Convert.ToDateTime(result["lua_date"].ToString());
                    else
                        LogUsersActions.lua_date = new DateTime();
                    LogUsersActions.oldData.lua_date = LogUsersActions.lua_date;
                    if (!Convert.IsDBNull(result["lua_scan_gtin"]))
                        LogUsersActions.lua_scan_gtin = Convert.ToString(result["lua_scan_gtin"].ToString());
                    else
                        LogUsersActions.lua_scan_gtin = null;
                    LogUsersActions.oldData.lua_scan_gtin = LogUsersActions.lua_scan_gtin;
                    if (!Convert.IsDBNull(result["lua_search_word"]))
                        LogUsersActions.lua_search_word = Convert.ToString(result["lua_search_word"].ToString());
                    else
                        LogUsersActions.lua_search_word = null;
                    LogUsersActions.oldData.lua_search_word = LogUsersActions.lua_search_word;
                    if (!Convert.IsDBNull(result["lua_category_id"]))
                        LogUsersActions.lua_category_id = Convert.ToInt64(result["lua_category_id"].ToString());
                    else
                        LogUsersActions.lua_category_id = null;
                    LogUsersActions.oldData.lua_category_id = LogUsersActions.lua_category_id;
                    if (!Convert.IsDBNull(result["lua_ep_id"]))
                        LogUsersActions.lua_ep_id = Convert.ToInt64(result["lua_ep_id"].ToString());
                    else
                        LogUsersActions.lua_ep_id = null;
                    LogUsersActions.oldData.lua_ep_id = LogUsersActions.lua_ep_id;
                    if (!Convert.IsDBNull(result["lua_brand_id"]))
                        LogUsersActions.lua_brand_id = Convert.ToInt64(result["lua_brand_id"].ToString());
                    else
                        LogUsersActions.lua_brand_id = null;
                    LogUsersActions.oldData.lua_brand_id = LogUsersActions.lua_brand_id;
                    if (!Convert.IsDBNull(result["lua_not_id"]))
                        LogUsersActions.lua_not_id = Convert.ToInt64(result["lua_not_id"].ToString());
                    else
                        LogUsersActions.lua_not_id = null;
                    LogUsersActions.oldData.lua_not_id = LogUsersActions.lua_not_id;
                    if (!Convert.IsDBNull(result["lua_ads_id"]))
                        LogUsersActions.lua_ads_id = Convert.ToInt64(result["lua_ads_id"].ToString());
                    else
                        LogUsersActions.lua_ads_id = null;
                    LogUsersActions.oldData.lua_ads_id = LogUsersActions.lua_ads_id;
                    if (!Convert.IsDBNull(result["lua_market_id"]))
                        LogUsersActions.lua_market_id = Convert.ToInt32(result["lua_market_id"].ToString());
                    else
                        LogUsersActions.lua_market_id = null;
                    LogUsersActions.oldData.lua_market_id = LogUsersActions.lua_market_id;
                    if (!Convert.IsDBNull(result["lua_identity"]))
                        LogUsersActions.lua_identity = Convert.ToInt64(result["lua_identity"].ToString());
                    else
                        LogUsersActions.lua_identity = 0;
                    LogUsersActions.oldData.lua_identity = LogUsersActions.lua_identity;
                    LogUsersActions.ResetChangesFlags();
                }
                else
                    LogUsersActions = null;

                // Here a missing row still returns true, while the parameterless GetRecord treats
                // a missing row as a failure.
                result.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            // On any swallowed exception the out value is reset to null, so callers never get a
            // half-filled object together with false.
            LogUsersActions = null;
            return false;
        }

        /// <summary>
        /// Returns one object per row that matches condition, in the order the server returns them.
        /// condition is appended verbatim after WHERE, so it must be a complete SQL predicate, and
        /// any ORDER BY must be written into it.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList LogUsersActionsRecords)
        {
            // The list is created before the try, so after a failure partway through reading, the
            // out list still holds the records added before the error.
            LogUsersActionsRecords = new ArrayList();
            ClsLogUsersActions LogUsersActions;
            string sqlStr = "SELECT * FROM [LogUsersActions]";

            // An empty condition leaves a bare " WHERE " that the server cannot run, which ends in
            // the catch and a false result. GetAll is the form without a filter.
            sqlStr += " WHERE " + condition;

            SqlDataReader result;
            try
            {
                // This uses the shared sqlEngine field, so that field must already be set up
                // before GetRecords is called.
                if (!sqlEngine.ReadData(sqlStr, out result))
                    throw new Exception("Error in Get function");
                // Every row gets a fresh ClsLogUsersActions built with the parameterless
                // constructor. Its df_lua_identity is not set from the row; only lua_identity is.
                while (result.Read())
                {
                    LogUsersActions = new ClsLogUsersActions();
                    if (!Convert.IsDBNull(result["lua_w_user_id"]))
                        LogUsersActions.lua_w_user_id = Convert.ToInt64(result["lua_w_user_id"].ToString());
                    else
                        LogUsersActions.lua_w_user_id = 0;
                    LogUsersActions.oldData.lua_w_user_id = LogUsersActions.lua_w_user_id;
                    if (!Convert.IsDBNull(result["lua_luv_id"]))
                        LogUsersActions.lua_luv_id = Convert.ToInt64(result["lua_luv_id"].ToString());
                    else
                        LogUsersActions.lua_luv_id = 0;
                    LogUsersActions.oldData.lua_luv_id = LogUsersActions.lua_luv_id;
                    if (!Convert.IsDBNull(result["lua_title_id"]))
                        LogUsersActions.lua_title_id = Convert.ToInt64(result["lua_title_id"].ToString());
                    else
                        LogUsersActions.lua_title_id = 0;
                    LogUsersActions.oldData.lua_title_id = LogUsersActions.lua_title_id;
                    if (!Convert.IsDBNull(result["lua_date"]))
                        LogUsersActions.lua_date = Convert.ToDateTime(result["lua_date"].ToString());
                    else
                        LogUsersActions.lua_date = new DateTime();
                    LogUsersActions.oldData.lua_date = LogUsersActions.lua_date;
                    if (!Convert.IsDBNull(result["lua_scan_gtin"]))
                        LogUsersActions.lua_scan_gtin = Convert.ToString(result["lua_scan_gtin"].ToString());
                    else
                        LogUsersActions.lua_scan_gtin = null;
                    LogUsersActions.oldData.lua_scan_gtin = LogUsersActions.lua_scan_gtin;
                    if (!Convert.IsDBNull(result["lua_search_word"]))
                        LogUsersActions.lua_search_word = Convert.ToString(result["lua_search_word"].ToString());
                    else
                        LogUsersActions.lua_search_word = null;
                    LogUsersActions.oldData.lua_search_word = LogUsersActions.lua_search_word;
                    if (!Convert.IsDBNull(result["lua_category_id"]))
                        LogUsersActions.lua_category_id = Convert.ToInt64(result["lua_category_id"].ToString());
                    else
                        LogUsersActions.lua_category_id = null;
                    LogUsersActions.oldData.lua_category_id = LogUsersActions.lua_category_id;
                    if (!Convert.IsDBNull(result["lua_ep_id"]))
                        LogUsersActions.lua_ep_id = Convert.ToInt64(result["lua_ep_id"].ToString());
                    else
                        LogUsersActions.lua_ep_id = null;
                    LogUsersActions.oldData.lua_ep_id = LogUsersActions.lua_ep_id;
                    if (!Convert.IsDBNull(result["lua_brand_id"]))
                        LogUsersActions.lua_brand_id = Convert.ToInt64(result["lua_brand_id"].ToString());
                    else
                        LogUsersActions.lua_brand_id = null;
                    LogUsersActions.oldData.lua_brand_id = LogUsersActions.lua_brand_id;
                    if (!Convert.IsDBNull(result["lua_not_id"]))
                        LogUsersActions.lua_not_id = Convert.ToInt64(result["lua_not_id"].ToString());
                    else
                        LogUsersActions.lua_not_id = null;
                    LogUsersActions.oldData.lua_not_id = LogUsersActions.lua_not_id;
                    if (!Convert.IsDBNull(result["lua_ads_id"]))
                        LogUsersActions.lua_ads_id = Convert.ToInt64(result["lua_ads_id"].ToString());
                    else
                        LogUsersActions.lua_ads_id = null;
                    LogUsersActions.oldData.lua_ads_id = LogUsersActions.lua_ads_id;
                    if (!Convert.IsDBNull(result["lua_market_id"]))
                        LogUsersActions.lua_market_id = Convert.ToInt32(result["lua_market_id"].ToString());
                    else
                        LogUsersActions.lua_market_id = null;
                    LogUsersActions.oldData.lua_market_id = LogUsersActions.lua_market_id;
                    if (!Convert.IsDBNull(result["lua_identity"]))
                        LogUsersActions.lua_identity = Convert.ToInt64(result["lua_identity"].ToString());
                    else
                        LogUsersActions.lua_identity = 0;
                    LogUsersActions.oldData.lua_identity = LogUsersActions.lua_identity;
                    LogUsersActions.ResetChangesFlags();
                    // Each record is added only after ResetChangesFlags, so every object in the
                    // list starts with its oldData equal to its row.
                    LogUsersActionsRecords.Add(LogUsersActions);
                }
                result.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            // false is returned only when debugExceptionsMode is off. An empty result is not a
            // failure and returns true with an empty list.
            return false;
        }

        /// <summary>
        /// Same per-row mapping as GetRecords but with no WHERE clause, so it loads the whole table
        /// into memory in one list.
        /// </summary>
        public bool GetAll(out ArrayList LogUsersActionsRecords)
        {
            LogUsersActionsRecords = new ArrayList();
            ClsLogUsersActions LogUsersActions;
            string sqlStr = "SELECT * FROM [LogUsersActions]";

            SqlDataReader result;
            try
            {
                // A false ReadData result becomes an exception so it is handled in the same catch
                // as conversion errors.
                if (!sqlEngine.ReadData(sqlStr, out result))
                    throw new Exception("Error in Get function");
                while (result.Read())
                {
                    LogUsersActions = new ClsLogUsersActions();
                    if (!Convert.IsDBNull(result["lua_w_user_id"]))
                        LogUsersActions.lua_w_user_id = Convert.ToInt64(result["lua_w_user_id"].ToString());
                    else
                        LogUsersActions.lua_w_user_id = 0;
                    LogUsersActions.oldData.lua_w_user_id = LogUsersActions.lua_w_user_id;
                    if (!Convert.IsDBNull(result["lua_luv_id"]))
                        LogUsersActions.lua_luv_id = Convert.ToInt64(result["lua_luv_id"].ToString());
                    else
                        LogUsersActions.lua_luv_id = 0;
                    LogUsersActions.oldData.lua_luv_id = LogUsersActions.lua_luv_id;
                    if (!Convert.IsDBNull(result["lua_title_id"]))
                        LogUsersActions.lua_title_id = Convert.ToInt64(result["lua_title_id"].ToString());
                    else
                        LogUsersActions.lua_title_id = 0;
                    LogUsersActions.oldData.lua_title_id = LogUsersActions.lua_title_id;
                    if (!Convert.IsDBNull(result["lua_date"]))
                        LogUsersActions.lua_date = Convert.ToDateTime(result["lua_date"].ToString());
                    else
                        LogUsersActions.lua_date = new DateTime();
                    LogUsersActions.oldData.lua_date = LogUsersActions.lua_date;
                    if (!Convert.IsDBNull(result["lua_scan_gtin"]))
                        LogUsersActions.lua_scan_gtin = Convert.ToString(result["lua_scan_gtin"].ToString());
                    else
                        LogUsersActions.lua_scan_gtin = null;
                    LogUsersActions.oldData.lua_scan_gtin = LogUsersActions.lua_scan_gtin;
                    if (!Convert.IsDBNull(result["lua_search_word"]))
                        LogUsersActions.lua_search_word = Convert.ToString(result["lua_search_word"].ToString());
                    else
                        LogUsersActions.lua_search_word = null;
                    LogUsersActions.oldData.lua_search_word = LogUsersActions.lua_search_word;
                    if (!Convert.IsDBNull(result["lua_category_id"]))
                        LogUsersActions.lua_category_id = Convert.ToInt64(result["lua_category_id"].ToString());
                    else
                        LogUsersActions.lua_category_id = null;
                    LogUsersActions.oldData.lua_category_id = LogUsersActions.lua_category_id;
                    if (!Convert.IsDBNull(result["lua_ep_id"]))
                        LogUsersActions.lua_ep_id = Convert.ToInt64(result["lua_ep_id"].ToString());
                    else
                        LogUsersActions.lua_ep_id = null;
                    LogUsersActions.oldData.lua_ep_id = LogUsersActions.lua_ep_id;
                    if (!Convert.IsDBNull(result["lua_brand_id"]))
                        LogUsersActions.lua_brand_id = Convert.ToInt64(result["lua_brand_id"].ToString());
                    else
                        LogUsersActions.lua_brand_id = null;
                    LogUsersActions.oldData.lua_brand_id = LogUsersActions.lua_brand_id;
                    if (!Convert.IsDBNull(result["lua_not_id"]))
                        LogUsersActions.lua_not_id = Convert.ToInt64(result["lua_not_id"].ToString());
                    else
                        LogUsersActions.lua_not_id = null;
                    LogUsersActions.oldData.lua_not_id = LogUsersActions.lua_not_id;
                    if (!Convert.IsDBNull(result["lua_ads_id"]))
                        LogUsersActions.lua_ads_id = Convert.ToInt64(result["lua_ads_id"].ToString());
                    else
                        LogUsersActions.lua_ads_id = null;
                    LogUsersActions.oldData.lua_ads_id = LogUsersActions.lua_ads_id;
                    if (!Convert.IsDBNull(result["lua_market_id"]))
                        LogUsersActions.lua_market_id = Convert.ToInt32(result["lua_market_id"].ToString());
                    else
                        LogUsersActions.lua_market_id = null;
                    LogUsersActions.oldData.lua_market_id = LogUsersActions.lua_market_id;
                    if (!Convert.IsDBNull(result["lua_identity"]))
                        LogUsersActions.lua_identity = Convert.ToInt64(result["lua_identity"].ToString());
                    else
                        LogUsersActions.lua_identity = 0;
                    LogUsersActions.oldData.lua_identity = LogUsersActions.lua_identity;
                    LogUsersActions.ResetChangesFlags();
                    // Records keep the server's row order, since the query has no ORDER BY.
                    LogUsersActionsRecords.Add(LogUsersActions);
                }

                result.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Finds the row whose colName value is just above cmpValue by building a "col&gt;'value'
        /// ORDER BY col" condition and passing it to the GetRecord overload that takes a condition
        /// string.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsLogUsersActions nextRecord)
        {
            // cmpValue is always quoted, with single quotes doubled and null treated as ''. For
            // example, colName "lua_search_word" and cmpValue "O'Neil" give
            // "lua_search_word>'O''Neil' ORDER BY lua_search_word". colName itself is inserted
            // unquoted and must be a valid column name.
            return this.GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "'" + " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Same as the two-argument GetNext, with sqlCondition joined by AND before the ORDER BY,
        /// so it must be a predicate without its own ORDER BY.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsLogUsersActions nextRecord)
        {
            return this.GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "'" + " AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Mirror of GetNext. The comparison is "&lt;" and the order is DESC, so the first row read
        /// is the nearest smaller value.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsLogUsersActions prevRecord)
        {
            // The DESC direction is what makes the first row the closest preceding value. Without
            // it, the smallest value in the whole column would come first.
            return this.GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "'" + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Like the two-argument GetPrevious, with sqlCondition joined by AND to narrow the
        /// candidates.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsLogUsersActions prevRecord)
        {
            return this.GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "'" + " AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Returns the row with the lowest colName value. Unlike the other getters it has no
        /// try/catch: a ReadData failure returns false, while a failure reading the reader throws
        /// straight to the caller.
        /// </summary>
        public bool GetFirst(string colName, out ClsLogUsersActions firstRecord)
        {
            firstRecord = null;

            SqlDataReader result;
            // The out value is set to null first, so it is null whenever this returns false.
            if (!sqlEngine.ReadData("SELECT * FROM [LogUsersActions]" + " ORDER BY " + colName, out result))
                return false;
            // Mapping the reader into an object is left to the GetRecord overload that takes a
            // SqlDataReader. Its false result becomes an exception, not a false return.
            if (!GetRecord(result, out firstRecord))
                throw new Exception("Error in Get function");
            // The reader is closed only on this success path.
            result.Close();
            return true;
        }

        /// <summary>
        /// Same as GetFirst, with sqlCondition placed after WHERE and before the ORDER BY.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsLogUsersActions firstRecord)
        {
            firstRecord = null;

            SqlDataReader result;
            if (!sqlEngine.ReadData("SELECT * FROM [LogUsersActions] WHERE " + sqlCondition + " ORDER BY " + colName, out result))
                return false;
            if (!GetRecord(result, out firstRecord))
                throw new Exception("Error in Get function");
            result.Close();
            return true;
        }

        /// <summary>
        /// Returns the row with the highest colName value by sorting DESC and reading the first row
        /// through the reader-based GetRecord.
        /// </summary>
        public bool GetLast(string colName, out ClsLogUsersActions lastRecord)
        {
            lastRecord = null;

            SqlDataReader result;
            // DESC is the only difference from GetFirst. Ties on colName are returned in whatever
            // order the server picks.
            if (!sqlEngine.ReadData("SELECT * FROM [LogUsersActions]" + " ORDER BY " + colName + " DESC", out result))
                return false;
            if (!GetRecord(result, out lastRecord))
                throw new Exception("Error in Get function");
            result.Close();
            return true;
        }

        /// <summary>
        /// Same as GetLast, filtered by sqlCondition. The condition is inserted verbatim, so it
        /// must be a valid predicate.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsLogUsersActions lastRecord)
        {
            lastRecord = null;

            SqlDataReader result;
            if (!sqlEngine.ReadData("SELECT * FROM [LogUsersActions] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out result))
                return false;
            if (!GetRecord(result, out lastRecord))
                throw new Exception("Error in Get function");
            result.Close();
            return true;
        }

        /// <summary>
        /// Inserts a new row containing only the fields whose *_changed flag is set, reads the
        /// generated key back into lua_identity, then syncs oldData and clears the flags. It
        /// returns true when there was nothing to insert, true after a successful insert, and false
        /// on a swallowed error.
        /// </summary>
        public bool Add()
        {
            string sqlStr;
            string sqlValue = "";
            string sqlCols = "";
            ArrayList paramArray = new ArrayList();
            try
            {
                // Each changed field adds "name," to the column list and its literal plus "," to
                // the value list in the same step, so the two lists stay aligned position by
                // position.
                if (lua_w_user_id_changed)
                {
                    sqlCols += "lua_w_user_id,";
                    // Numeric values are written as N'…' string literals and left to the server to
                    // convert to the column type.
                    sqlValue += "N'" + lua_w_user_id + "',";
                }
                if (lua_luv_id_changed)
                {
                    sqlCols += "lua_luv_id,";
                    sqlValue += "N'" + lua_luv_id + "',";
                }
                if (lua_title_id_changed)
                {
                    sqlCols += "lua_title_id,";
                    sqlValue += "N'" + lua_title_id + "',";
                }
                if (lua_date_changed)
                {
                    sqlCols += "lua_date,";
                    // Dates use the invariant "yyyy-MM-ddTHH:mm:ss.fff" form, so the literal does
                    // not depend on the machine culture. For example, 5 March 2024 14:07:09.250
                    // gives N'2024-03-05T14:07:09.250'.
                    sqlValue += "N'" + lua_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                }
                if (lua_scan_gtin_changed)
                {
                    sqlCols += "lua_scan_gtin,";
                    // A null string is written as an empty string, not NULL, and single quotes are
                    // doubled. For example, "a'b" becomes N'a''b'.
                    sqlValue += "N'" + (lua_scan_gtin ?? "").Replace("'", "''") + "',";
                }
                if (lua_search_word_changed)
                {
                    sqlCols += "lua_search_word,";
                    sqlValue += "N'" + (lua_search_word ?? "").Replace("'", "''") + "',";
                }
                if (lua_category_id_changed)
                {
                    sqlCols += "lua_category_id,";
                    // Nullable ids write an unquoted NULL when they have no value. For example, a
                    // changed lua_category_id of null together with lua_w_user_id 5 gives columns
                    // "lua_w_user_id,lua_category_id" and values "N'5',NULL".
                    sqlValue += (lua_category_id == null ? "NULL" : "N'" + lua_category_id + "'") + ",";
                }
                if (lua_ep_id_changed)
                {
                    sqlCols += "lua_ep_id,";
                    sqlValue += (lua_ep_id == null ? "NULL" : "N'" + lua_ep_id + "'") + ",";
                }
                if (lua_brand_id_changed)
                {
                    sqlCols += "lua_brand_id,";
                    sqlValue += (lua_brand_id == null ? "NULL" : "N'" + lua_brand_id + "'") + ",";
                }
                if (lua_not_id_changed)
                {
                    sqlCols += "lua_not_id,";
                    sqlValue += (lua_not_id == null ? "NULL" : "N'" + lua_not_id + "'") + ",";
                }
                if (lua_ads_id_changed)
                {
                    sqlCols += "lua_ads_id,";
                    sqlValue += (lua_ads_id == null ? "NULL" : "N'" + lua_ads_id + "'") + ",";
                }
                if (lua_market_id_changed)
                {
                    sqlCols += "lua_market_id,";
                    sqlValue += (lua_market_id == null ? "NULL" : "N'" + lua_market_id + "'") + ",";
                }
                // With no changed fields nothing is sent and nothing is reset: lua_identity,
                // oldData and the flags keep their values.
                if (sqlCols == "")
                    return true; //nothing to add
                // Removes the trailing comma that every appended column and value leaves behind.
                sqlCols = sqlCols.Substring(0, sqlCols.Length - 1);
                sqlValue = sqlValue.Substring(0, sqlValue.Length - 1);
                // lua_identity is never in the column list. The trailing "select @@identity" makes
                // the same batch return the key that the database generated for the new row.
                sqlStr = "INSERT INTO [LogUsersActions] (" + sqlCols + ") VALUES (" + sqlValue + ") select @@identity";
                if (paramArray.Count == 0)
                {
                    // The scalar result is parsed as a long and stored in lua_identity. A key that
                    // is not positive is treated as a failed insert and raises an exception.
                    lua_identity = long.Parse(sqlEngine.ExecuteScalar(sqlStr).ToString());
                    if (!(lua_identity > 0))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else
                    if (!sqlEngine.NonQueryCommand(sqlStr, paramArray)) throw new Exception("Error in Add function, can not execute sql statement");
                // oldData takes all current values, including ones that were not inserted, so it
                // matches this object after the write rather than the stored row column by column.
                oldData.lua_w_user_id = lua_w_user_id;
                oldData.lua_luv_id = lua_luv_id;
                oldData.lua_title_id = lua_title_id;
                oldData.lua_date = lua_date;
                oldData.lua_scan_gtin = lua_scan_gtin;
                oldData.lua_search_word = lua_search_word;
                oldData.lua_category_id = lua_category_id;
                oldData.lua_ep_id = lua_ep_id;
                oldData.lua_brand_id = lua_brand_id;
                oldData.lua_not_id = lua_not_id;
                oldData.lua_ads_id = lua_ads_id;
                oldData.lua_market_id = lua_market_id;
                oldData.lua_identity = lua_identity;
                // Flags are cleared only after oldData is synced, so a later insert from this
                // object includes only fields changed after this point.
                ResetChangesFlags();
                // Replication runs only after the local insert succeeded, and only when both the
                // global and the class-level replicationActive flags are true. It receives the
                // same statement text, including "select @@identity".
                if (ClsFenmevik.replicationActive)
                    if (ClsLogUsersActions.replicationActive)
                        if (paramArray.Count == 0)
                            Replicate(sqlStr);
                        else
                            Replicate(sqlStr, paramArray);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }


        /// <summary>
        /// Builds the same INSERT as Add but does not run it. The statement is appended to
        /// transactions and its parameter list to parameters, so the caller can run them together
        /// later.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlStr;
            string sqlValue = "";
            string sqlCols = "";
            ArrayList paramArray = new ArrayList();
            try
            {
                // Uses the same changed-field rules and literal formats as Add, so both methods
                // produce the same column and value lists for the same object.
                if (lua_w_user_id_changed)
                {
                    sqlCols += "lua_w_user_id,";
                    sqlValue += "N'" + lua_w_user_id + "',";
                }
                if (lua_luv_id_changed)
                {
                    sqlCols += "lua_luv_id,";
                    sqlValue += "N'" + lua_luv_id + "',";
                }
                if (lua_title_id_changed)
                {
                    sqlCols += "lua_title_id,";
                    sqlValue += "N'" + lua_title_id + "',";
                }
                if (lua_date_changed)
                {
                    sqlCols += "lua_date,";
                    sqlValue += "N'" + lua_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                }
                if (lua_scan_gtin_changed)
                {
                    sqlCols += "lua_scan_gtin,";
                    sqlValue += "N'" + (lua_scan_gtin ?? "").Replace("'", "''") + "',";
                }
                if (lua_search_word_changed)
                {
                    sqlCols += "lua_search_word,";
                    sqlValue += "N'" + (lua_search_word ?? "").Replace("'", "''") + "',";
                }
                if (lua_category_id_changed)
                {
                    sqlCols += "lua_category_id,";
                    sqlValue += (lua_category_id == null ? "NULL" : "N'" + lua_category_id + "'") + ",";
                }
                if (lua_ep_id_changed)
                {
                    sqlCols += "lua_ep_id,";
                    sqlValue += (lua_ep_id == null ? "NULL" : "N'" + lua_ep_id + "'") + ",";
                }
                if (lua_brand_id_changed)
                {
                    sqlCols += "lua_brand_id,";
                    sqlValue += (lua_brand_id == null ? "NULL" : "N'" + lua_brand_id + "'") + ",";
                }
                if (lua_not_id_changed)
                {
                    sqlCols += "lua_not_id,";
                    sqlValue += (lua_not_id == null ? "NULL" : "N'" + lua_not_id + "'") + ",";
                }
                if (lua_ads_id_changed)
                {
                    sqlCols += "lua_ads_id,";
                    sqlValue += (lua_ads_id == null ? "NULL" : "N'" + lua_ads_id + "'") + ",";
                }
                if (lua_market_id_changed)
                {
                    sqlCols += "lua_market_id,";
                    sqlValue += (lua_market_id == null ? "NULL" : "N'" + lua_market_id + "'") + ",";
                }
                if (sqlCols == "")
                    return true; //nothing to add
                sqlCols = sqlCols.Substring(0, sqlCols.Length - 1);
                sqlValue = sqlValue.Substring(0, sqlValue.Length - 1);
                // There is no "select @@identity" here, so lua_identity is not filled in. The
                // oldData.lua_identity copy below keeps whatever value the object already had.
                sqlStr = "INSERT INTO [LogUsersActions] (" + sqlCols + ") VALUES (" + sqlValue + ")";
                // The statement and its parameter list are appended in the same call, so index i
                // in transactions always matches index i in parameters.
                transactions.Add(sqlStr);
                parameters.Add(paramArray);
                // oldData and the change flags are updated as soon as the command is queued,
                // before anything runs. If the caller never runs the batch, or it fails, the
                // object no longer shows these fields as changed.
                oldData.lua_w_user_id = lua_w_user_id;
                oldData.lua_luv_id = lua_luv_id;
                oldData.lua_title_id = lua_title_id;
                oldData.lua_date = lua_date;
                oldData.lua_scan_gtin = lua_scan_gtin;
                oldData.lua_search_word = lua_search_word;
                oldData.lua_category_id = lua_category_id;
                oldData.lua_ep_id = lua_ep_id;
                oldData.lua_brand_id = lua_brand_id;
                oldData.lua_not_id = lua_not_id;
                oldData.lua_ads_id = lua_ads_id;
                oldData.lua_market_id = lua_market_id;
                oldData.lua_identity = lua_identity;
                // After this reset, calling AddSqlCommands again on the same object queues nothing
                // unless fields are changed again.
                ResetChangesFlags();
                // Replication commands are added to the same lists after the INSERT, so they come
                // after it in the batch order.
                if (ClsFenmevik.replicationActive)
                    if (ClsLogUsersActions.replicationActive)
                        if (paramArray.Count == 0)
                            ReplicateSqlCommands(sqlStr, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(sqlStr, paramArray, ref transactions, ref parameters);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            // Returned only when an exception was swallowed. Any command already added to
            // transactions before the error stays in the list.
            return false;
        }
        #endregion //Methods
    }
    #endregion ClsLogUsersActions
}
