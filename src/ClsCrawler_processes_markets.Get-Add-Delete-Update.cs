/*
 * Reads and writes rows of the crawler_processes_markets table, identified by the pair cpm_crpr_id
 * and cpm_crpr_market_id, through GenericDBEngine's SqlEngine. The read methods turn each row into
 * a ClsCrawler_processes_markets, copy every column into an OldData snapshot and then call
 * ResetChangesFlags, so a freshly loaded object reports no pending changes. Add and Update build
 * their SQL only from columns whose *_changed flag is set, run it, refresh the snapshot, clear the
 * flags and, when both replication switches are on, send the same statement to
 * ClsFenmevik.Replicate. The *SqlCommands variants run nothing: they append the statement to a
 * caller-owned transactions list and its parameter list to a parallel parameters list. Errors are
 * caught, shown in a MessageBox when debugMode is set, rethrown when debugExceptionsMode is set,
 * and otherwise turned into a false return.
 */
using GenericDBEngine;
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections;
using System.IO;

public static partial class ClsFenmevik
{
    public partial class ClsCrawler_processes_markets
    {
        /// <summary>
        /// Maps each column to its name as a string, so callers can pass a column to GetNext,
        /// GetPrevious, GetFirst or GetLast without typing it by hand; each getter returns its own
        /// property name.
        /// </summary>
        public static class Column_Names
        {
            public static String cpm_crpr_id
            {
                 get { return "cpm_crpr_id";}
            }
            public static String cpm_crpr_market_id
            {
                 get { return "cpm_crpr_market_id";}
            }
            public static String cpm_update_products
            {
                 get { return "cpm_update_products";}
            }
            public static String cpm_added_products
            {
                 get { return "cpm_added_products";}
            }
            public static String cpm_start_date
            {
                 get { return "cpm_start_date";}
            }
            public static String cpm_end_date
            {
                 get { return "cpm_end_date";}
            }
            public static String cpm_status
            {
                 get { return "cpm_status";}
            }
        }
        /// <summary>
        /// Per-class switch for replication. A write is replicated only when this and
        /// ClsFenmevik.replicationActive are both true.
        /// </summary>
        public static bool replicationActive = true;
        /// <summary>
        /// Holds the column values as they were last read from or written to the database;
        /// GetRecord, GetRecords, GetAll, Add, Update and their batch variants overwrite it field
        /// by field after the matching step succeeds.
        /// </summary>
        [Serializable]
        private class OldData
        {
            /// <summary>
            /// Key columns start at 0, which is also what the readers store when the database
            /// returns NULL for a key.
            /// </summary>
            public long cpm_crpr_id = 0;
            public int cpm_crpr_market_id = 0;
            /// <summary>
            /// Nullable fields keep a database NULL as null rather than as 0 or a default date.
            /// </summary>
            public int? cpm_update_products = null;
            public int? cpm_added_products = null;
            public DateTime? cpm_start_date = null;
            public DateTime? cpm_end_date = null;
            /// <summary>
            /// No initializer, so it is null until a read or write assigns it.
            /// </summary>
            public String cpm_status;
        }
        /// <summary>
        /// Loads the row whose key matches df_cpm_crpr_id and df_cpm_crpr_market_id and returns it
        /// as a new object through the out argument. A true return with a null record means the
        /// query ran but matched no row; a false return with a null record means the query failed
        /// or threw and debugExceptionsMode was off.
        /// </summary>
        public bool GetRecord(out ClsCrawler_processes_markets crawler_processes_markets)
        {
            // Each key test ends in " AND " so that any number of key columns can be chained the
            // same way; the Substring below trims the last one.
            string whereClause = " WHERE ";
            // Key values are embedded as quoted literals, for example 42 becomes cpm_crpr_id='42'.
            whereClause += "cpm_crpr_id='" + df_cpm_crpr_id.ToString() + "' AND ";
            whereClause += "cpm_crpr_market_id='" + df_cpm_crpr_market_id.ToString() + "' AND ";
            // Delete the last " AND "
            whereClause = whereClause.Substring(0, whereClause.Length - 5);
            // The result object is created with the key before the query runs; every column, keys
            // included, is then overwritten from the row if one is found.
            crawler_processes_markets = new ClsCrawler_processes_markets(df_cpm_crpr_id, df_cpm_crpr_market_id);
            string query = "SELECT * FROM [crawler_processes_markets]" + whereClause;
            SqlEngine sqlEngine;
            SqlDataReader sqlReader;
            try
            {
                // Unlike the other readers, which use the shared sqlEngine field, this method
                // opens its own SqlEngine from connectionString.
                sqlEngine = new SqlEngine(connectionString);
                // A false result from ReadData is turned into an exception so it follows the same
                // catch path as a thrown error.
                if (!sqlEngine.ReadData(query, out sqlReader))
                    throw new Exception("Error in Get function");
                // Only the first row is read; with the full key in the WHERE clause at most one
                // row is expected.
                if (sqlReader.Read())
                {
                    // Each column is read through ToString and then converted, and a database NULL
                    // becomes 0 for the keys or null for the nullable columns; the same value is
                    // then copied into oldData.
                    if (!Convert.IsDBNull(sqlReader["cpm_crpr_id"]))
                        crawler_processes_markets.cpm_crpr_id = Convert.ToInt64(sqlReader["cpm_crpr_id"].ToString());
                    else
                        crawler_processes_markets.cpm_crpr_id = 0;
                    crawler_processes_markets.oldData.cpm_crpr_id = crawler_processes_markets.cpm_crpr_id;
                    if (!Convert.IsDBNull(sqlReader["cpm_crpr_market_id"]))
                        crawler_processes_markets.cpm_crpr_market_id = Convert.ToInt32(sqlReader["cpm_crpr_market_id"].ToString());
                    else
                        crawler_processes_markets.cpm_crpr_market_id = 0;
                    crawler_processes_markets.oldData.cpm_crpr_market_id = crawler_processes_markets.cpm_crpr_market_id;
                    if (!Convert.IsDBNull(sqlReader["cpm_update_products"]))
                        crawler_processes_markets.cpm_update_products = Convert.ToInt32(sqlReader["cpm_update_products"].ToString());
                    else
                        crawler_processes_markets.cpm_update_products = null;
                    crawler_processes_markets.oldData.cpm_update_products = crawler_processes_markets.cpm_update_products;
                    if (!Convert.IsDBNull(sqlReader["cpm_added_products"]))
                        crawler_processes_markets.cpm_added_products = Convert.ToInt32(sqlReader["cpm_added_products"].ToString());
                    else
                        crawler_processes_markets.cpm_added_products = null;
                    crawler_processes_markets.oldData.cpm_added_products = crawler_processes_markets.cpm_added_products;
                    // Dates pass through their text form, so Convert.ToDateTime parses whatever
                    // string the reader's value produced under the current culture.
                    if (!Convert.IsDBNull(sqlReader["cpm_start_date"]))
                        crawler_processes_markets.cpm_start_date = Convert.ToDateTime(sqlReader["cpm_start_date"].ToString());
                    else
                        crawler_processes_markets.cpm_start_date = null;
                    crawler_processes_markets.oldData.cpm_start_date = crawler_processes_markets.cpm_start_date;
                    if (!Convert.IsDBNull(sqlReader["cpm_end_date"]))
                        crawler_processes_markets.cpm_end_date = Convert.ToDateTime(sqlReader["cpm_end_date"].ToString());
                    else
                        crawler_processes_markets.cpm_end_date = null;
                    crawler_processes_markets.oldData.cpm_end_date = crawler_processes_markets.cpm_end_date;
                    if (!Convert.IsDBNull(sqlReader["cpm_status"]))
                        crawler_processes_markets.cpm_status = Convert.ToString(sqlReader["cpm_status"].ToString());
                    else
                        crawler_processes_markets.cpm_status = null;
                    crawler_processes_markets.oldData.cpm_status = crawler_processes_markets.cpm_status;
                    // Called after all assignments because the property setters evidently mark
                    // columns as changed; without this the loaded record would look fully modified
                    // to Add and Update.
                    crawler_processes_markets.ResetChangesFlags();
                }
                else
                    crawler_processes_markets= null;
                // The reader is closed only on this path; when an exception is thrown above,
                // control goes straight to the catch.
                sqlReader.Close();
                return true;
            }
            catch (Exception e)
            {
                // debugMode only shows the message; whether the error then propagates depends
                // solely on debugExceptionsMode.
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            // Reached only when the exception was swallowed, so the caller sees null together with
            // false.
            crawler_processes_markets = null;
            return false;
        }
        /// <summary>
        /// Returns every row matching a caller-supplied SQL condition, one new object per row, in
        /// an ArrayList. condition is appended verbatim after WHERE, so it must be a complete,
        /// non-empty SQL predicate; an empty string leaves a bare WHERE that the server will
        /// reject.
        /// </summary>
        public bool GetRecords(String condition, out ArrayList crawler_processes_marketsRecords)
        {
            // The list is created before the query, so even on failure the caller receives a list,
            // possibly holding the rows read before the error.
            crawler_processes_marketsRecords = new ArrayList();
            ClsCrawler_processes_markets _crawler_processes_markets;           
            string query = "SELECT * FROM [crawler_processes_markets]";
            query += " WHERE " + condition;
            SqlDataReader sqlReader;
            try
            {
                // Uses the shared sqlEngine field rather than a fresh engine.
                if (!sqlEngine.ReadData(query, out sqlReader))
                    throw new Exception("Error in Get function");
                while (sqlReader.Read())
                {
                    // Each row gets its own object built with the parameterless constructor, so no
                    // key is set until the column values are copied in.
                    _crawler_processes_markets = new ClsCrawler_processes_markets();
                    if (!Convert.IsDBNull(sqlReader["cpm_crpr_id"]))
                        _crawler_processes_markets.cpm_crpr_id = Convert.ToInt64(sqlReader["cpm_crpr_id"].ToString());
                    else
                        _crawler_processes_markets.cpm_crpr_id = 0;
                    _crawler_processes_markets.oldData.cpm_crpr_id = _crawler_processes_markets.cpm_crpr_id;
                    if (!Convert.IsDBNull(sqlReader["cpm_crpr_market_id"]))
                        _crawler_processes_markets.cpm_crpr_market_id = Convert.ToInt32(sqlReader["cpm_crpr_market_id"].ToString());
                    else
                        _crawler_processes_markets.cpm_crpr_market_id = 0;
                    _crawler_processes_markets.oldData.cpm_crpr_market_id = _crawler_processes_markets.cpm_crpr_market_id;
                    if (!Convert.IsDBNull(sqlReader["cpm_update_products"]))
                        _crawler_processes_markets.cpm_update_products = Convert.ToInt32(sqlReader["cpm_update_products"].ToString());
                    else
                        _crawler_processes_markets.cpm_update_products = null;
                    _crawler_processes_markets.oldData.cpm_update_products = _crawler_processes_markets.cpm_update_products;
                    if (!Convert.IsDBNull(sqlReader["cpm_added_products"]))
                        _crawler_processes_markets.cpm_added_products = Convert.ToInt32(sqlReader["cpm_added_products"].ToString());
                    else
                        _crawler_processes_markets.cpm_added_products = null;
                    _crawler_processes_markets.oldData.cpm_added_products = _crawler_processes_markets.cpm_added_products;
                    if (!Convert.IsDBNull(sqlReader["cpm_start_date"]))
                        _crawler_processes_markets.cpm_start_date = Convert.ToDateTime(sqlReader["cpm_start_date"].ToString());
                    else
                        _crawler_processes_markets.cpm_start_date = null;
                    _crawler_processes_markets.oldData.cpm_start_date = _crawler_processes_markets.cpm_start_date;
                    if (!Convert.IsDBNull(sqlReader["cpm_end_date"]))
                        _crawler_processes_markets.cpm_end_date = Convert.ToDateTime(sqlReader["cpm_end_date"].ToString());
                    else
                        _crawler_processes_markets.cpm_end_date = null;
                    _crawler_processes_markets.oldData.cpm_end_date = _crawler_processes_markets.cpm_end_date;
                    if (!Convert.IsDBNull(sqlReader["cpm_status"]))
                        _crawler_processes_markets.cpm_status = Convert.ToString(sqlReader["cpm_status"].ToString());
                    else
                        _crawler_processes_markets.cpm_status = null;
                    _crawler_processes_markets.oldData.cpm_status = _crawler_processes_markets.cpm_status;
                    // Clearing the flags per object means each returned record starts with no
                    // pending changes and its oldData matches the row.
                    _crawler_processes_markets.ResetChangesFlags();
					crawler_processes_marketsRecords.Add(_crawler_processes_markets);
                }
                sqlReader.Close();
                // Zero matching rows still returns true with an empty list.
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            // The out list stays assigned, so after a swallowed error it may hold a partial
            // result.
            return false;
        }
        /// <summary>
        /// Same as GetRecords but with no WHERE clause, so it loads the whole table in the order
        /// the server returns it.
        /// </summary>
        public bool GetAll(out ArrayList crawler_processes_marketsRecords)
        {
            crawler_processes_marketsRecords = new ArrayList();
            ClsCrawler_processes_markets _crawler_processes_markets;           
            string query = "SELECT * FROM [crawler_processes_markets]";
            SqlDataReader sqlReader;
            try
            {
                // Any failure of the read is turned into an exception and handled by the catch
                // below.
                if (!sqlEngine.ReadData(query, out sqlReader))
                    throw new Exception("Error in Get function");
                while(sqlReader.Read())
                {
                    _crawler_processes_markets = new ClsCrawler_processes_markets();
                    if (!Convert.IsDBNull(sqlReader["cpm_crpr_id"]))
                        _crawler_processes_markets.cpm_crpr_id = Convert.ToInt64(sqlReader["cpm_crpr_id"].ToString());
                    else
                        _crawler_processes_markets.cpm_crpr_id = 0;
                    _crawler_processes_markets.oldData.cpm_crpr_id = _crawler_processes_markets.cpm_crpr_id;
                    if (!Convert.IsDBNull(sqlReader["cpm_crpr_market_id"]))
                        _crawler_processes_markets.cpm_crpr_market_id = Convert.ToInt32(sqlReader["cpm_crpr_market_id"].ToString());
                    else
                        _crawler_processes_markets.cpm_crpr_market_id = 0;
                    _crawler_processes_markets.oldData.cpm_crpr_market_id = _crawler_processes_markets.cpm_crpr_market_id;
                    if (!Convert.IsDBNull(sqlReader["cpm_update_products"]))
                        _crawler_processes_markets.cpm_update_products = Convert.ToInt32(sqlReader["cpm_update_products"].ToString());
                    else
                        _crawler_processes_markets.cpm_update_products = null;
                    _crawler_processes_markets.oldData.cpm_update_products = _crawler_processes_markets.cpm_update_products;
                    if (!Convert.IsDBNull(sqlReader["cpm_added_products"]))
                        _crawler_processes_markets.cpm_added_products = Convert.ToInt32(sqlReader["cpm_added_products"].ToString());
                    else
                        _crawler_processes_markets.cpm_added_products = null;
                    _crawler_processes_markets.oldData.cpm_added_products = _crawler_processes_markets.cpm_added_products;
                    if (!Convert.IsDBNull(sqlReader["cpm_start_date"]))
                        _crawler_processes_markets.cpm_start_date = Convert.ToDateTime(sqlReader["cpm_start_date"].ToString());
                    else
                        _crawler_processes_markets.cpm_start_date = null;
                    _crawler_processes_markets.oldData.cpm_start_date = _crawler_processes_markets.cpm_start_date;
                    if (!Convert.IsDBNull(sqlReader["cpm_end_date"]))
                        _crawler_processes_markets.cpm_end_date = Convert.ToDateTime(sqlReader["cpm_end_date"].ToString());
                    else
                        _crawler_processes_markets.cpm_end_date = null;
                    _crawler_processes_markets.oldData.cpm_end_date = _crawler_processes_markets.cpm_end_date;
                    if (!Convert.IsDBNull(sqlReader["cpm_status"]))
                        _crawler_processes_markets.cpm_status = Convert.ToString(sqlReader["cpm_status"].ToString());
                    else
                        _crawler_processes_markets.cpm_status = null;
                    _crawler_processes_markets.oldData.cpm_status = _crawler_processes_markets.cpm_status;
                    _crawler_processes_markets.ResetChangesFlags();
					crawler_processes_marketsRecords.Add(_crawler_processes_markets);
                }
                sqlReader.Close();
                // Assigning the loop variable does not change what the caller receives; an empty
                // table yields true and an empty list.
                if (crawler_processes_marketsRecords.Count == 0)
                    _crawler_processes_markets = null;
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                   MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            // After a swallowed exception the list may contain the rows read before the failure.
            return false;
        }
        /// <summary>
        /// Builds a condition for the first row whose colName value is greater than cmpValue, in
        /// ascending colName order, and hands it to the GetRecord overload that takes a condition
        /// string. For colName "cpm_status" and cmpValue "O'Brien" the string is
        /// cpm_status&gt;'O''Brien' ORDER BY cpm_status.
        /// </summary>
        public bool GetNext(String colName, String cmpValue, out ClsCrawler_processes_markets nextRecord)
        {
            string sqlWhereCmpValue;

            // A null cmpValue is treated as an empty string and each single quote is doubled so
            // the value stays inside its literal; colName is inserted unchanged, so it must be a
            // valid column name such as one from Column_Names.
            sqlWhereCmpValue = colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "'" + " ORDER BY " + colName;
            return GetRecord(sqlWhereCmpValue, out nextRecord);
        }
        /// <summary>
        /// Like the two-argument GetNext, but sqlCondition is added after AND, so it must be a
        /// valid predicate and is placed before the ORDER BY.
        /// </summary>
        public bool GetNext(String colName, String cmpValue, String sqlCondition,out ClsCrawler_processes_markets nextRecord)
        {
            string sqlWhereCmpValue;

            sqlWhereCmpValue = colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "'" + " AND " + sqlCondition + " ORDER BY " + colName;
            return GetRecord(sqlWhereCmpValue, out nextRecord);
        }
        /// <summary>
        /// Mirror of GetNext: the comparison is less-than and the ordering is descending, so the
        /// nearest smaller value comes first.
        /// </summary>
        public bool GetPrevious(String colName, String cmpValue, out ClsCrawler_processes_markets prevRecord)
        {
            string sqlWhereCmpValue;

            // Quoting and null handling match GetNext; DESC makes the first row returned the
            // largest value still below cmpValue.
            sqlWhereCmpValue = colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "'" + " ORDER BY " + colName + " DESC";
            return GetRecord(sqlWhereCmpValue, out prevRecord);
        }
        /// <summary>
        /// The condition form of GetPrevious; sqlCondition is joined with AND and must be a valid
        /// predicate.
        /// </summary>
        public bool GetPrevious(String colName, String cmpValue, String sqlCondition, out ClsCrawler_processes_markets prevRecord)
        {
            string sqlWhereCmpValue;

            // The extra condition sits between the comparison and ORDER BY, so it also limits
            // which rows count as previous.
            sqlWhereCmpValue = colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "'" + " AND " + sqlCondition + " ORDER BY " + colName + " DESC";
            return GetRecord(sqlWhereCmpValue, out prevRecord);
        }
        /// <summary>
        /// Returns the row with the smallest colName value by sorting the whole table ascending and
        /// reading from the resulting reader through the GetRecord overload that takes a
        /// SqlDataReader.
        /// </summary>
        public bool GetFirst(String colName, out ClsCrawler_processes_markets firstRecord)
        {
            string sqlQuery;
            SqlDataReader sqlReader;

            // firstRecord is set to null up front so the out argument is assigned on the
            // early-return path.
            firstRecord = null;
            sqlQuery = "SELECT * FROM [crawler_processes_markets] ORDER BY " + colName;
            // A failed read returns false directly; there is no try block here, so nothing is
            // shown or swallowed.
            if (!sqlEngine.ReadData(sqlQuery, out sqlReader))
                return false;
            // A false result from the reader-based GetRecord becomes an exception that propagates
            // to the caller, because this method has no catch.
            if (!GetRecord(sqlReader, out firstRecord))
                throw new Exception("Error in Get function");
            sqlReader.Close();
            return true;
        }
        /// <summary>
        /// Like GetFirst but limited by sqlCondition, which is inserted verbatim after WHERE and
        /// must be a valid predicate.
        /// </summary>
        public bool GetFirst(String colName, String sqlCondition, out ClsCrawler_processes_markets firstRecord)
        {
            string sqlQuery;
            SqlDataReader sqlReader;

            firstRecord = null;
            // colName and sqlCondition are both used unchanged in the statement.
            sqlQuery = "SELECT * FROM [crawler_processes_markets] WHERE " + sqlCondition + " ORDER BY " + colName;
            if (!sqlEngine.ReadData(sqlQuery, out sqlReader))
                return false;
            if (!GetRecord(sqlReader, out firstRecord))
                throw new Exception("Error in Get function");
            sqlReader.Close();
            return true;
        }

        /// <summary>
        /// Returns the row with the largest colName value by sorting descending and reading the
        /// first row.
        /// </summary>
        public bool GetLast(String colName, out ClsCrawler_processes_markets lastRecord)
        {
            string sqlQuery;
            SqlDataReader sqlReader;

            lastRecord = null;
            // DESC reverses the order used by GetFirst, so the same reader-based GetRecord call
            // yields the last row.
            sqlQuery = "SELECT * FROM [crawler_processes_markets] ORDER BY " + colName + " DESC";
            if (!sqlEngine.ReadData(sqlQuery, out sqlReader))
                return false;
            if (!GetRecord(sqlReader, out lastRecord))
                throw new Exception("Error in Get function");
            sqlReader.Close();
            return true;
        }
        /// <summary>
        /// The filtered form of GetLast; sqlCondition goes verbatim after WHERE.
        /// </summary>
        public bool GetLast(String colName, String sqlCondition, out ClsCrawler_processes_markets lastRecord)
        {
            string sqlQuery;
            SqlDataReader sqlReader;

            lastRecord = null;
            sqlQuery = "SELECT * FROM [crawler_processes_markets] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC";
            if (!sqlEngine.ReadData(sqlQuery, out sqlReader))
                return false;
            // As in GetFirst, a failure here is thrown to the caller rather than caught.
            if (!GetRecord(sqlReader, out lastRecord))
                throw new Exception("Error in Get function");
            sqlReader.Close();
            return true;
        }
        /// <summary>
        /// Inserts a new row holding only the columns whose *_changed flag is set, so unchanged
        /// columns take the table's defaults. Returns true without touching the database when
        /// nothing is flagged, and false when the insert or replication throws and
        /// debugExceptionsMode is off.
        /// </summary>
        public bool Add()
        {
            string sqlStatement;
            // colNames and colPart grow in step, one entry per flagged column, each followed by a
            // comma that is trimmed after the last column.
            string colPart = "";
            string colNames = "";
            SqlParameter parameter;
            ArrayList parameters = new ArrayList();
            

            try
            {
                if (cpm_crpr_id_changed)
                {
                    colNames += "cpm_crpr_id,";
                    // Numeric and date values are written as N'...' string literals; the server
                    // converts them to the column type.
                    colPart += "N'" + cpm_crpr_id.ToString() + "',";
                }
                if (cpm_crpr_market_id_changed)
                {
                    colNames += "cpm_crpr_market_id,";
                    colPart += "N'" + cpm_crpr_market_id.ToString() + "',";
                }
                if (cpm_update_products_changed)
                {
                    colNames += "cpm_update_products,";
                    colPart += "N'" + cpm_update_products.ToString() + "',";
                }
                if (cpm_added_products_changed)
                {
                    colNames += "cpm_added_products,";
                    colPart += "N'" + cpm_added_products.ToString() + "',";
                }
                if (cpm_start_date_changed)
                {
                    colNames += "cpm_start_date,";
                    // The date goes in as its ToString text in the current culture, so the server
                    // must be able to parse that format.
                    colPart += "N'" + cpm_start_date.ToString() + "',";
                }
                if (cpm_end_date_changed)
                {
                    colNames += "cpm_end_date,";
                    colPart += "N'" + cpm_end_date.ToString() + "',";
                }
                if (cpm_status_changed)
                {
                    colNames += "cpm_status,";
                    // The status is the only column sent as a SqlParameter; a null status is
                    // stored as an empty string here, while Update writes SQL NULL for it.
                    colPart += "@cpm_status,";
                    parameter = new SqlParameter("@cpm_status", cpm_status ?? String.Empty);
                    parameters.Add(parameter);
                }
                // No flagged columns means there is nothing to insert; this counts as success.
                if (colNames == "")
                    return true;
                // Drops the trailing comma, for example "cpm_crpr_id,cpm_status," becomes
                // "cpm_crpr_id,cpm_status".
                colNames = colNames.Substring(0, colNames.Length - 1);
                colPart = colPart.Substring(0, colPart.Length - 1);
                sqlStatement = "INSERT INTO [crawler_processes_markets] (" + colNames + ") VALUES (" + colPart + ")";
                // The parameterless NonQueryCommand is used when no column needed a parameter,
                // that is when cpm_status was not flagged.
                if (parameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(sqlStatement))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else if (!sqlEngine.NonQueryCommand(sqlStatement, parameters))
                    throw new Exception("Error in Add function, can not execute sql statement");
                // The snapshot is refreshed only after the insert succeeded, so oldData matches
                // what is now stored.
                oldData.cpm_crpr_id = cpm_crpr_id;
                oldData.cpm_crpr_market_id = cpm_crpr_market_id;
                oldData.cpm_update_products = cpm_update_products;
                oldData.cpm_added_products = cpm_added_products;
                oldData.cpm_start_date = cpm_start_date;
                oldData.cpm_end_date = cpm_end_date;
                oldData.cpm_status = cpm_status;
                // Clearing the flags means a second Add call does nothing unless properties are
                // changed again.
                ResetChangesFlags();
                // Replication runs after the local insert and sends the identical statement and
                // parameters; an exception from Replicate lands in the catch and makes Add return
                // false even though the row is already inserted.
                if (replicationActive)
                    if (ClsFenmevik.replicationActive)
                        if (parameters.Count == 0)
                            ClsFenmevik.Replicate(sqlStatement);
                        else
                            ClsFenmevik.Replicate(sqlStatement, parameters);
                return true;
            }
            catch (Exception e)
            {
                // This method reads the flags through ClsFenmevik explicitly, while the other
                // methods use the unqualified names.
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw e;
            }
            return false;
        }
        /// <summary>
        /// Builds the same INSERT as Add but does not execute it: it appends the statement to
        /// transactions and its own parameter list to parameters, keeping the two lists aligned by
        /// index. The caller owns both lists and must run them later, for example as one
        /// transaction.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlStatement;
            string colPart = "";
            string colNames = "";
            SqlParameter parameter;
            // Parameters for this statement are kept apart from the caller's list and added to it
            // as a single entry, so parameters[i] always belongs to transactions[i].
            ArrayList localParameters = new ArrayList();
            

            try
            {
                if (cpm_crpr_id_changed)
                {
                    colNames += "cpm_crpr_id,";
                    colPart += "N'" + cpm_crpr_id.ToString() + "',";
                }
                if (cpm_crpr_market_id_changed)
                {
                    colNames += "cpm_crpr_market_id,";
                    colPart += "N'" + cpm_crpr_market_id.ToString() + "',";
                }
                if (cpm_update_products_changed)
                {
                    colNames += "cpm_update_products,";
                    colPart += "N'" + cpm_update_products.ToString() + "',";
                }
                if (cpm_added_products_changed)
                {
                    colNames += "cpm_added_products,";
                    colPart += "N'" + cpm_added_products.ToString() + "',";
                }
                if (cpm_start_date_changed)
                {
                    colNames += "cpm_start_date,";
                    colPart += "N'" + cpm_start_date.ToString() + "',";
                }
                if (cpm_end_date_changed)
                {
                    colNames += "cpm_end_date,";
                    colPart += "N'" + cpm_end_date.ToString() + "',";
                }
                if (cpm_status_changed)
                {
                    colNames += "cpm_status,";
                    colPart += "@cpm_status,";
                    parameter = new SqlParameter("@cpm_status", cpm_status ?? String.Empty);
                    localParameters.Add(parameter);
                }
                // With nothing flagged, nothing is appended to either list, so the two lists stay
                // the same length.
                if (colNames == "")
                    return true;
                colNames = colNames.Substring(0, colNames.Length - 1);
                colPart = colPart.Substring(0, colPart.Length - 1);
                sqlStatement = "INSERT INTO [crawler_processes_markets] (" + colNames + ") VALUES (" + colPart + ")";
                // The statement and its parameter list are added one after the other; both lists
                // must grow by exactly one entry per statement.
                transactions.Add(sqlStatement);
                parameters.Add(localParameters);
                // The snapshot and flags are updated now, when the statement is queued, not when
                // the caller runs the batch, so a batch that later fails leaves this object
                // reporting no pending changes.
                oldData.cpm_crpr_id = cpm_crpr_id;
                oldData.cpm_crpr_market_id = cpm_crpr_market_id;
                oldData.cpm_update_products = cpm_update_products;
                oldData.cpm_added_products = cpm_added_products;
                oldData.cpm_start_date = cpm_start_date;
                oldData.cpm_end_date = cpm_end_date;
                oldData.cpm_status = cpm_status;
                ResetChangesFlags();
                // ReplicateSqlCommands receives the same ref lists, so replication is handed the
                // caller's batch rather than run on its own.
                if (replicationActive)
                    if (ClsFenmevik.replicationActive)
                        if (localParameters.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(sqlStatement, localParameters, ref transactions, ref parameters);
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }
        /// <summary>
        /// Deletes the row identified by the current cpm_crpr_id and cpm_crpr_market_id values,
        /// which, unlike GetRecord and Update, are read through the properties rather than the df_
        /// fields.
        /// </summary>
        public bool Delete()
        {
            string sqlStatement;

            // The key values are embedded as quoted literals; the trailing " AND " is there so the
            // same five-character trim used elsewhere can be applied.
            sqlStatement = "DELETE FROM [crawler_processes_markets] WHERE cpm_crpr_id='" + cpm_crpr_id.ToString() + "' AND " + "cpm_crpr_market_id='" + cpm_crpr_market_id.ToString() + "' AND ";
            // Delete the last " AND "
            sqlStatement = sqlStatement.Substring(0, sqlStatement.Length - 5);
            try
            {
                // A failed delete becomes an exception, so it is reported through debugMode and
                // debugExceptionsMode like any other error.
                if (!sqlEngine.NonQueryCommand(sqlStatement))
                    throw new Exception("Error in Delete function");
                // Only the change flags are cleared; oldData keeps the values of the deleted row.
                ResetChangesFlags();
                // The same DELETE text is replicated when both switches are on.
                if (replicationActive)
                    if (ClsFenmevik.replicationActive)
                        ClsFenmevik.Replicate(sqlStatement);
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }
        /// <summary>
        /// Queues the DELETE instead of running it, appending it to transactions and an empty
        /// parameter list to parameters so both lists stay aligned.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlStatement;

            // Built the same way as in Delete, from the property values of the two key columns.
            sqlStatement = "DELETE FROM [crawler_processes_markets] WHERE cpm_crpr_id='" + cpm_crpr_id.ToString() + "' AND " + "cpm_crpr_market_id='" + cpm_crpr_market_id.ToString() + "' AND ";
            // Delete the last " AND "
            sqlStatement = sqlStatement.Substring(0, sqlStatement.Length - 5);
            try
            {
                transactions.Add(sqlStatement);
                // A DELETE has no parameters, but an empty list is still added so parameters[i]
                // keeps matching transactions[i].
                parameters.Add(new ArrayList());
                // Unlike Delete, this method does not reset the change flags.
                if (replicationActive)
                    if (ClsFenmevik.replicationActive)
                        ClsFenmevik.ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }
        public bool Update()
        {
            string sqlStatement = "UPDATE [crawler_processes_markets] SET ";
            SqlParameter parameter;
            ArrayList parameters= new ArrayList();
            string colPart;
            string wherePart;            
            
            try
            {
                colPart="";
                if (cpm_crpr_id_changed)
                {
                    // Key columns can appear in SET too, when their flags are set.
                    colPart += "cpm_crpr_id=N'" + df_cpm_crpr_id.ToString() + "',";
                }
                if (cpm_crpr_market_id_changed)
                {
                    colPart += "cpm_crpr_market_id=N'" + df_cpm_crpr_market_id.ToString() + "',";
                }
                if (cpm_update_products_changed)
                {
                    // A null value becomes the SQL keyword null rather than an empty literal, so
                    // the column is really cleared.
                    if (df_cpm_update_products == null)
                    {
                        colPart += "cpm_update_products=null,";
                    }
                    else
                    {
                        colPart += "cpm_update_products=N'" + df_cpm_update_products.ToString() + "',";
                    }
                }
                if (cpm_added_products_changed)
                {
                    if (df_cpm_added_products == null)
                    {
                        colPart += "cpm_added_products=null,";
                    }
                    else
                    {
                        colPart += "cpm_added_products=N'" + df_cpm_added_products.ToString() + "',";
                    }
                }
                if (cpm_start_date_changed)
                {
                    if (df_cpm_start_date == null)
                    {
                        colPart += "cpm_start_date=null,";
                    }
                    else
                    {
                        colPart += "cpm_start_date=N'" + df_cpm_start_date.ToString() + "',";
                    }
                }
                if (cpm_end_date_changed)
                {
                    if (df_cpm_end_date == null)
                    {
                        colPart += "cpm_end_date=null,";
                    }
                    else
                    {
                        colPart += "cpm_end_date=N'" + df_cpm_end_date.ToString() + "',";
                    }
                }
                // A null status is written as SQL NULL; only a non-null status is sent through the
                // @cpm_status parameter.
                if (cpm_status_changed)
                {
                    if (df_cpm_status == null)
                    {
                        colPart += "cpm_status=null,";
                    }
                    else
                    {
                        colPart += "cpm_status=@cpm_status,";
                        parameter = new SqlParameter("@cpm_status", df_cpm_status);
                        parameters.Add(parameter);
                    }
                }
                // Nothing flagged means there is no statement to run; this counts as success.
                if (colPart == "")
                    return true;
                sqlStatement += colPart;
                // Every SET item ends in a comma, so this removes the last one before the WHERE
                // clause is added.
                if(sqlStatement[sqlStatement.Length-1]==',')
                    sqlStatement = sqlStatement.Substring(0, sqlStatement.Length-1);
                // The WHERE clause uses the same df_ key fields as the SET items, and the trailing
                // " AND " is trimmed by the same five-character rule used elsewhere.
                wherePart=" WHERE ";
                wherePart += "cpm_crpr_id='" + df_cpm_crpr_id.ToString() + "' AND ";
                wherePart += "cpm_crpr_market_id='" + df_cpm_crpr_market_id.ToString() + "' AND ";
                wherePart = wherePart.Substring(0, wherePart.Length - 5);
                sqlStatement += wherePart;
                // The parameterless call is used when the status was not sent as a parameter.
                if (parameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(sqlStatement))
                        throw new Exception("Error in Update function");
                }
                else if (!sqlEngine.NonQueryCommand(sqlStatement, parameters))
                    throw new Exception("Error in Update function");
                // The snapshot is taken from the property values after the update succeeds, and
                // the flags are then cleared so the next Update sends only newer changes.
                oldData.cpm_crpr_id = cpm_crpr_id;
                oldData.cpm_crpr_market_id = cpm_crpr_market_id;
                oldData.cpm_update_products = cpm_update_products;
                oldData.cpm_added_products = cpm_added_products;
                oldData.cpm_start_date = cpm_start_date;
                oldData.cpm_end_date = cpm_end_date;
                oldData.cpm_status = cpm_status;
                ResetChangesFlags();
                // The replicated statement is the exact text and parameters run locally; an
                // exception from replication is caught below and makes Update return false after
                // the row was already changed.
                if (replicationActive)
                    if (ClsFenmevik.replicationActive)
                        if (parameters.Count == 0)
                            ClsFenmevik.Replicate(sqlStatement);
                        else
                            ClsFenmevik.Replicate(sqlStatement, parameters);
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                   MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
             }
            return false;
        }
        /// <summary>
        /// Builds the same UPDATE as Update but appends it to the caller's transactions list and
        /// its parameter list to parameters instead of executing it.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlStatement = "UPDATE [crawler_processes_markets] SET ";
            SqlParameter parameter;
            // This statement's parameters are collected separately and added to parameters as one
            // entry aligned with the statement.
            ArrayList localParameters= new ArrayList();
            string colPart;
            string wherePart;            
            
            try
            {
                colPart="";
                if (cpm_crpr_id_changed)
                {
                    colPart += "cpm_crpr_id=N'" + df_cpm_crpr_id.ToString() + "',";
                }
                if (cpm_crpr_market_id_changed)
                {
                    colPart += "cpm_crpr_market_id=N'" + df_cpm_crpr_market_id.ToString() + "',";
                }
                if (cpm_update_products_changed)
                {
                    if (df_cpm_update_products == null)
                    {
                        colPart += "cpm_update_products=null,";
                    }
                    else
                    {
                        colPart += "cpm_update_products=N'" + df_cpm_update_products.ToString() + "',";
                    }
                }
                if (cpm_added_products_changed)
                {
                    if (df_cpm_added_products == null)
                    {
                        colPart += "cpm_added_products=null,";
                    }
                    else
                    {
                        colPart += "cpm_added_products=N'" + df_cpm_added_products.ToString() + "',";
                    }
                }
                if (cpm_start_date_changed)
                {
                    if (df_cpm_start_date == null)
                    {
                        colPart += "cpm_start_date=null,";
                    }
                    else
                    {
                        colPart += "cpm_start_date=N'" + df_cpm_start_date.ToString() + "',";
                    }
                }
                if (cpm_end_date_changed)
                {
                    if (df_cpm_end_date == null)
                    {
                        colPart += "cpm_end_date=null,";
                    }
                    else
                    {
                        colPart += "cpm_end_date=N'" + df_cpm_end_date.ToString() + "',";
                    }
                }
                if (cpm_status_changed)
                {
                    if (df_cpm_status == null)
                    {
                        colPart += "cpm_status=null,";
                    }
                    else
                    {
                        colPart += "cpm_status=@cpm_status,";
                        parameter = new SqlParameter("@cpm_status", df_cpm_status);
                        localParameters.Add(parameter);
                    }
                }
                // No flagged columns: nothing is queued and both lists keep their length.
                if (colPart == "")
                    return true;
                sqlStatement += colPart;
                if(sqlStatement[sqlStatement.Length-1]==',')
                    sqlStatement = sqlStatement.Substring(0, sqlStatement.Length-1);
                wherePart=" WHERE ";
                wherePart += "cpm_crpr_id='" + df_cpm_crpr_id.ToString() + "' AND ";
                wherePart += "cpm_crpr_market_id='" + df_cpm_crpr_market_id.ToString() + "' AND ";
                wherePart = wherePart.Substring(0, wherePart.Length - 5);
                sqlStatement += wherePart;
                // The statement and its parameter list are appended together so their positions in
                // the two lists match.
                transactions.Add(sqlStatement);
                parameters.Add(localParameters);
                // The snapshot and flags are updated when the statement is queued, before the
                // caller runs the batch.
                oldData.cpm_crpr_id = cpm_crpr_id;
                oldData.cpm_crpr_market_id = cpm_crpr_market_id;
                oldData.cpm_update_products = cpm_update_products;
                oldData.cpm_added_products = cpm_added_products;
                oldData.cpm_start_date = cpm_start_date;
                oldData.cpm_end_date = cpm_end_date;
                oldData.cpm_status = cpm_status;
                ResetChangesFlags();
                // Replication goes through ReplicateSqlCommands with the same ref lists, choosing
                // the overload by whether the status parameter was used.
                if (replicationActive)
                    if (ClsFenmevik.replicationActive)
                        if (localParameters.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(sqlStatement, localParameters, ref transactions, ref parameters);
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                   MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }
    }
}
