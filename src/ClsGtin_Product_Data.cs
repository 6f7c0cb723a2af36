/*
 * Persists and loads rows of the Gtin_Product_Data table, whose eight columns are all handled as
 * strings. AddSqlCommands turns the columns whose changed flags are set into one parameterised
 * INSERT. It queues the SQL text and its parameter list on caller-owned parallel lists instead of
 * running them, and may queue a replicated copy through ClsFenmevik. The Functions readers run
 * SELECT * queries and copy each row into a new instance, store every value both in the property
 * and in the nested oldData record, and then clear the change flags. Column_Names exposes the
 * column names as strings, and the debug switches on ClsFenmevik decide whether a failure shows a
 * message box, is rethrown, or just ends in a false return.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using GenericDBEngine;

public static partial class ClsFenmevik
{
    /// <summary>
    ///  class for Gtin_Product_Data fixed columns.
    /// </summary>
    public partial class ClsGtin_Product_Data
    {
        #region AddSqlCommands
        /// <summary>
        /// Queues an INSERT for this object rather than executing it. The SQL string goes onto
        /// transactions and its ArrayList of SqlParameter goes onto parameters, so both lists grow
        /// by one in step and the caller pairs them by index. It also returns true when no flag is
        /// set; in that case nothing is queued and the flags and oldData stay as they were. It
        /// returns false only when an exception is caught and debugExceptionsMode is off.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            // tsqlColumns and tsqlValues grow in parallel, one bracketed column name and one
            // matching @ placeholder per changed field, each followed by a comma that is trimmed
            // once all eight fields have been checked.
            string tsql, tsqlValues, tsqlColumns;
            SqlParameter param;
            // Holds the SqlParameter objects for this one statement; the same list object goes
            // into parameters and, if replication runs, to ReplicateSqlCommands.
            ArrayList paramArr = new ArrayList();

            try
            {
                tsqlColumns = "";
                tsqlValues = "";

                // Only flagged columns are listed, so unflagged columns are left out of the INSERT
                // and take whatever the table supplies for an omitted column. A null property is
                // sent as an empty string through the ?? fallback, so it is stored as '' rather
                // than as NULL.
                if (GPD_p_title_ar_changed)
                {
                    tsqlColumns = tsqlColumns + "[" + "GPD_p_title_ar" + "]" + ",";
                    tsqlValues = tsqlValues + "@GPD_p_title_ar" + ",";
                    param = new SqlParameter("@GPD_p_title_ar", GPD_p_title_ar ?? "");
                    paramArr.Add(param);
                }

                // The column and its placeholder are appended together for each field, so the nth
                // column always pairs with the nth placeholder whatever subset of flags is set.
                if (GPD_p_title_eng_changed)
                {
                    tsqlColumns = tsqlColumns + "[" + "GPD_p_title_eng" + "]" + ",";
                    tsqlValues = tsqlValues + "@GPD_p_title_eng" + ",";
                    param = new SqlParameter("@GPD_p_title_eng", GPD_p_title_eng ?? "");
                    paramArr.Add(param);
                }

                if (GPD_categ_name_eng_changed)
                {
                    tsqlColumns = tsqlColumns + "[" + "GPD_categ_name_eng" + "]" + ",";
                    tsqlValues = tsqlValues + "@GPD_categ_name_eng" + ",";
                    param = new SqlParameter("@GPD_categ_name_eng", GPD_categ_name_eng ?? "");
                    paramArr.Add(param);
                }

                if (GPD_market_name_changed)
                {
                    tsqlColumns = tsqlColumns + "[" + "GPD_market_name" + "]" + ",";
                    tsqlValues = tsqlValues + "@GPD_market_name" + ",";
                    param = new SqlParameter("@GPD_market_name", GPD_market_name ?? "");
                    paramArr.Add(param);
                }

                if (GPD_img_path_changed)
                {
                    tsqlColumns = tsqlColumns + "[" + "GPD_img_path" + "]" + ",";
                    tsqlValues = tsqlValues + "@GPD_img_path" + ",";
                    param = new SqlParameter("@GPD_img_path", GPD_img_path ?? "");
                    paramArr.Add(param);
                }

                if (GPD_p_code_changed)
                {
                    tsqlColumns = tsqlColumns + "[" + "GPD_p_code" + "]" + ",";
                    tsqlValues = tsqlValues + "@GPD_p_code" + ",";
                    param = new SqlParameter("@GPD_p_code", GPD_p_code ?? "");
                    paramArr.Add(param);
                }

                if (GPD_p_brand_en_changed)
                {
                    tsqlColumns = tsqlColumns + "[" + "GPD_p_brand_en" + "]" + ",";
                    tsqlValues = tsqlValues + "@GPD_p_brand_en" + ",";
                    param = new SqlParameter("@GPD_p_brand_en", GPD_p_brand_en ?? "");
                    paramArr.Add(param);
                }

                if (GPD_p_seller_en_changed)
                {
                    tsqlColumns = tsqlColumns + "[" + "GPD_p_seller_en" + "]" + ",";
                    tsqlValues = tsqlValues + "@GPD_p_seller_en" + ",";
                    param = new SqlParameter("@GPD_p_seller_en", GPD_p_seller_en ?? "");
                    paramArr.Add(param);
                }

                // No flag set means there is nothing to insert; returning here also skips the
                // oldData copy, the flag reset and replication.
                if (tsqlColumns == "") return true;
                // Drops the single trailing comma from each list. Example: with only
                // GPD_p_title_eng and GPD_p_code flagged, the columns become
                // [GPD_p_title_eng],[GPD_p_code] and the values @GPD_p_title_eng,@GPD_p_code,
                // giving INSERT INTO [Gtin_Product_Data] ([GPD_p_title_eng],[GPD_p_code]) VALUES
                // (@GPD_p_title_eng,@GPD_p_code).
                tsqlColumns = tsqlColumns.Substring(0, tsqlColumns.Length - 1);
                tsqlValues = tsqlValues.Substring(0, tsqlValues.Length - 1);

                tsql = "INSERT INTO [Gtin_Product_Data] (" + tsqlColumns + ") VALUES (" + tsqlValues + ")";
                // Adding the text and its parameter list one after the other keeps the two caller
                // lists aligned by index.
                transactions.Add(tsql);
                parameters.Add(paramArr);

                // All eight current values are copied into oldData, including columns that were
                // not part of the INSERT, so oldData now matches the whole object as queued.
                oldData.GPD_p_title_ar = GPD_p_title_ar;
                oldData.GPD_p_title_eng = GPD_p_title_eng;
                oldData.GPD_categ_name_eng = GPD_categ_name_eng;
                oldData.GPD_market_name = GPD_market_name;
                oldData.GPD_img_path = GPD_img_path;
                oldData.GPD_p_code = GPD_p_code;
                oldData.GPD_p_brand_en = GPD_p_brand_en;
                oldData.GPD_p_seller_en = GPD_p_seller_en;

                // Clears the change flags so that a second call without further edits queues
                // nothing.
                ResetChangesFlags();

                // Replication runs only when both the global ClsFenmevik switch and this class's own
                // switch are on. At this point at least one column was added, so paramArr is never
                // empty and the parameterised overload is the one taken.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (paramArr.Count == 0) ClsFenmevik.ReplicateSqlCommands(tsql, ref transactions, ref parameters);
                        else ClsFenmevik.ReplicateSqlCommands(tsql, paramArr, ref transactions, ref parameters);

                return true;
            }
            catch (Exception ex)
            {
                // Failure handling follows the ClsFenmevik switches: debugMode shows the message
                // in a box, debugExceptionsMode rethrows to the caller, and otherwise failure is
                // reported by returning false. Entries already added to transactions or parameters
                // before the exception are not removed.
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode) throw ex;
                return false;
            }
        }
        #endregion AddSqlCommands

        #region Replicated Functions
        /// <summary>
        /// Per-class replication switch, checked together with ClsFenmevik.replicationActive in
        /// AddSqlCommands.
        /// </summary>
        public static bool replicationActive = true;
        #endregion Replicated Functions
        #region Sql Column Names and GetReader
        /// <summary>
        /// Returns each column name as a string identical to the names used in this class's SQL
        /// text and reader lookups, so callers can build conditions from these properties.
        /// </summary>
        public static class Column_Names
        {
            public static string GPD_p_title_ar
            {
                get { return "GPD_p_title_ar"; }
            }
            public static string GPD_p_title_eng
            {
                get { return "GPD_p_title_eng"; }
            }
            public static string GPD_categ_name_eng
            {
                get { return "GPD_categ_name_eng"; }
            }
            public static string GPD_market_name
            {
                get { return "GPD_market_name"; }
            }
            public static string GPD_img_path
            {
                get { return "GPD_img_path"; }
            }
            public static string GPD_p_code
            {
                get { return "GPD_p_code"; }
            }
            public static string GPD_p_brand_en
            {
                get { return "GPD_p_brand_en"; }
            }
            public static string GPD_p_seller_en
            {
                get { return "GPD_p_seller_en"; }
            }
        }
        #endregion

        #region Change Propagation
        /// <summary>
        /// Holds the eight string column values as last loaded by the readers or last queued by
        /// AddSqlCommands. The [Serializable] attribute lets it be serialized along with the object
        /// that owns it.
        /// </summary>
        [Serializable]
        private class OldData
        {
            public string GPD_p_title_ar;
            public string GPD_p_title_eng;
            public string GPD_categ_name_eng;
            public string GPD_market_name;
            public string GPD_img_path;
            public string GPD_p_code;
            public string GPD_p_brand_en;
            public string GPD_p_seller_en;
        }
        #endregion Change Propagation

        #region Get Functions For GenericClassController
        /// <summary>
        /// All user-defined functions should be defined in Nested Class called Functions
        /// </summary>
        public static class Functions
        {
            #region Data Access Functions
            /// <summary>
            /// Loads the first row matching condition, which is appended after WHERE as is and so
            /// must be a complete SQL predicate. Returns true with a null record when no row
            /// matches, and false with a null record on error. Opens its own SqlEngine on
            /// ClsFenmevik.connectionString, whereas GetRecords and GetAll use the shared
            /// ClsFenmevik.sqlEngine.
            /// </summary>
            public static bool GetRecord(
                string condition,
                out ClsGtin_Product_Data Gtin_Product_Data)
            {
                // A fresh instance is created up front. It is replaced by null both when no row
                // matches and on error, so callers must test the out value for null as well as
                // checking the return value.
                Gtin_Product_Data = new ClsGtin_Product_Data();

                string tsql = "SELECT * FROM [Gtin_Product_Data]";

                // The condition is inserted verbatim. For example, GPD_p_code = '123' gives SELECT
                // * FROM [Gtin_Product_Data] WHERE GPD_p_code = '123', so any quotes inside
                // literals must already be escaped by the caller.
                tsql = tsql + " WHERE " + condition;

                SqlEngine sqlEngine;
                SqlDataReader dr;

                try
                {
                    sqlEngine = new SqlEngine(ClsFenmevik.connectionString);

                    // A false return from ReadData is turned into an exception so that it goes
                    // through the same debug handling as any other failure and ends with false.
                    if (!sqlEngine.ReadData(tsql, out dr)) throw new Exception("Error in Get function");

                    // Only the first row is read. If the condition matches several rows the rest
                    // are ignored, and which row comes first is not fixed because the query has no
                    // ORDER BY.
                    if (dr.Read())
                    {

                        // A DBNull column becomes null; any other value is taken through its
                        // ToString text, so a non-string column type would arrive as its text
                        // form.
                        if (!Convert.IsDBNull(dr["GPD_p_title_ar"]))
                        {
                            Gtin_Product_Data.GPD_p_title_ar = Convert.ToString(dr["GPD_p_title_ar"].ToString());
                        }
                        else Gtin_Product_Data.GPD_p_title_ar = null;
                        // Storing the loaded value in oldData as well gives the record a baseline
                        // equal to its current contents.
                        Gtin_Product_Data.oldData.GPD_p_title_ar = Gtin_Product_Data.GPD_p_title_ar;

                        if (!Convert.IsDBNull(dr["GPD_p_title_eng"]))
                        {
                            Gtin_Product_Data.GPD_p_title_eng = Convert.ToString(dr["GPD_p_title_eng"].ToString());
                        }
                        else Gtin_Product_Data.GPD_p_title_eng = null;
                        Gtin_Product_Data.oldData.GPD_p_title_eng = Gtin_Product_Data.GPD_p_title_eng;

                        if (!Convert.IsDBNull(dr["GPD_categ_name_eng"]))
                        {
                            Gtin_Product_Data.GPD_categ_name_eng = Convert.ToString(dr["GPD_categ_name_eng"].ToString());
                        }
                        else Gtin_Product_Data.GPD_categ_name_eng = null;
                        Gtin_Product_Data.oldData.GPD_categ_name_eng = Gtin_Product_Data.GPD_categ_name_eng;

                        if (!Convert.IsDBNull(dr["GPD_market_name"]))
                        {
                            Gtin_Product_Data.GPD_market_name = Convert.ToString(dr["GPD_market_name"].ToString());
                        }
                        else Gtin_Product_Data.GPD_market_name = null;
                        Gtin_Product_Data.oldData.GPD_market_name = Gtin_Product_Data.GPD_market_name;

                        if (!Convert.IsDBNull(dr["GPD_img_path"]))
                        {
                            Gtin_Product_Data.GPD_img_path = Convert.ToString(dr["GPD_img_path"].ToString());
                        }
                        else Gtin_Product_Data.GPD_img_path = null;
                        Gtin_Product_Data.oldData.GPD_img_path = Gtin_Product_Data.GPD_img_path;

                        if (!Convert.IsDBNull(dr["GPD_p_code"]))
                        {
                            Gtin_Product_Data.GPD_p_code = Convert.ToString(dr["GPD_p_code"].ToString());
                        }
                        else Gtin_Product_Data.GPD_p_code = null;
                        Gtin_Product_Data.oldData.GPD_p_code = Gtin_Product_Data.GPD_p_code;

                        if (!Convert.IsDBNull(dr["GPD_p_brand_en"]))
                        {
                            Gtin_Product_Data.GPD_p_brand_en = Convert.ToString(dr["GPD_p_brand_en"].ToString());
                        }
                        else Gtin_Product_Data.GPD_p_brand_en = null;
                        Gtin_Product_Data.oldData.GPD_p_brand_en = Gtin_Product_Data.GPD_p_brand_en;

                        if (!Convert.IsDBNull(dr["GPD_p_seller_en"]))
                        {
                            Gtin_Product_Data.GPD_p_seller_en = Convert.ToString(dr["GPD_p_seller_en"].ToString());
                        }
                        else Gtin_Product_Data.GPD_p_seller_en = null;
                        Gtin_Product_Data.oldData.GPD_p_seller_en = Gtin_Product_Data.GPD_p_seller_en;

                        // Clearing the flags after loading makes the record count as unchanged, so
                        // AddSqlCommands on it queues nothing until a flag is set again.
                        Gtin_Product_Data.ResetChangesFlags();
                    }
                    else Gtin_Product_Data = null;
                    // The reader is closed before returning true in both the found and the
                    // not-found case.
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw ex;
                }
                // Reached only when the catch does not rethrow: the out record is forced to null
                // and false is returned.
                Gtin_Product_Data = null;
                return false;
            }

            /// <summary>
            /// Reads every row matching condition, appended after WHERE as in GetRecord, into a
            /// list of new instances in reader order. Returns true with an empty list when nothing
            /// matches. Uses the shared ClsFenmevik.sqlEngine rather than opening its own.
            /// </summary>
            public static bool GetRecords(
                string condition,
                out ArrayList Gtin_Product_DataRecords)
            {
                // The list is created before the query and is not cleared on failure, so after a
                // false return it may hold the rows read before the error.
                Gtin_Product_DataRecords = new ArrayList();
                ClsGtin_Product_Data Gtin_Product_Data;
                string tsql = "SELECT * FROM [Gtin_Product_Data]";

                tsql = tsql + " WHERE " + condition;

                SqlDataReader dr;

                try
                {

                    // A ReadData failure is converted into an exception here, the same way as in
                    // GetRecord.
                    if (!ClsFenmevik.sqlEngine.ReadData(tsql, out dr)) throw new Exception("Error in Get function");

                    // Each row gets its own instance, filled with the same null handling and
                    // oldData baseline as GetRecord, so no two list entries share an object.
                    while (dr.Read())
                    {
                        Gtin_Product_Data = new ClsGtin_Product_Data();

                        if (!Convert.IsDBNull(dr["GPD_p_title_ar"]))
                        {
                            Gtin_Product_Data.GPD_p_title_ar = Convert.ToString(dr["GPD_p_title_ar"].ToString());
                        }
                        else Gtin_Product_Data.GPD_p_title_ar = null;
                        Gtin_Product_Data.oldData.GPD_p_title_ar = Gtin_Product_Data.GPD_p_title_ar;

                        if (!Convert.IsDBNull(dr["GPD_p_title_eng"]))
                        {
                            Gtin_Product_Data.GPD_p_title_eng = Convert.ToString(dr["GPD_p_title_eng"].ToString());
                        }
                        else Gtin_Product_Data.GPD_p_title_eng = null;
                        Gtin_Product_Data.oldData.GPD_p_title_eng = Gtin_Product_Data.GPD_p_title_eng;

                        if (!Convert.IsDBNull(dr["GPD_categ_name_eng"]))
                        {
                            Gtin_Product_Data.GPD_categ_name_eng = Convert.ToString(dr["GPD_categ_name_eng"].ToString());
                        }
                        else Gtin_Product_Data.GPD_categ_name_eng = null;
                        Gtin_Product_Data.oldData.GPD_categ_name_eng = Gtin_Product_Data.GPD_categ_name_eng;

                        if (!Convert.IsDBNull(dr["GPD_market_name"]))
                        {
                            Gtin_Product_Data.GPD_market_name = Convert.ToString(dr["GPD_market_name"].ToString());
                        }
                        else Gtin_Product_Data.GPD_market_name = null;
                        Gtin_Product_Data.oldData.GPD_market_name = Gtin_Product_Data.GPD_market_name;

                        if (!Convert.IsDBNull(dr["GPD_img_path"]))
                        {
                            Gtin_Product_Data.GPD_img_path = Convert.ToString(dr["GPD_img_path"].ToString());
                        }
                        else Gtin_Product_Data.GPD_img_path = null;
                        Gtin_Product_Data.oldData.GPD_img_path = Gtin_Product_Data.GPD_img_path;

                        if (!Convert.IsDBNull(dr["GPD_p_code"]))
                        {
                            Gtin_Product_Data.GPD_p_code = Convert.ToString(dr["GPD_p_code"].ToString());
                        }
                        else Gtin_Product_Data.GPD_p_code = null;
                        Gtin_Product_Data.oldData.GPD_p_code = Gtin_Product_Data.GPD_p_code;

                        if (!Convert.IsDBNull(dr["GPD_p_brand_en"]))
                        {
                            Gtin_Product_Data.GPD_p_brand_en = Convert.ToString(dr["GPD_p_brand_en"].ToString());
                        }
                        else Gtin_Product_Data.GPD_p_brand_en = null;
                        Gtin_Product_Data.oldData.GPD_p_brand_en = Gtin_Product_Data.GPD_p_brand_en;

                        if (!Convert.IsDBNull(dr["GPD_p_seller_en"]))
                        {
                            Gtin_Product_Data.GPD_p_seller_en = Convert.ToString(dr["GPD_p_seller_en"].ToString());
                        }
                        else Gtin_Product_Data.GPD_p_seller_en = null;
                        Gtin_Product_Data.oldData.GPD_p_seller_en = Gtin_Product_Data.GPD_p_seller_en;

                        // The flags are cleared on each record before it is added, so every listed
                        // record starts unchanged.
                        Gtin_Product_Data.ResetChangesFlags();
                        Gtin_Product_DataRecords.Add(Gtin_Product_Data);
                    }
                    dr.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw ex;
                }
                return false;
            }

            /// <summary>
            /// Works like GetRecords but with no WHERE clause, so every row of the table is read
            /// into the list.
            /// </summary>
            public static bool GetAll(
                out ArrayList Gtin_Product_DataRecords)
            {
                Gtin_Product_DataRecords = new ArrayList();
                ClsGtin_Product_Data Gtin_Product_Data;
                string tsql = "SELECT * FROM [Gtin_Product_Data]";

                SqlDataReader dr;

                try
                {
                    if (!ClsFenmevik.sqlEngine.ReadData(tsql, out dr)) throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        Gtin_Product_Data = new ClsGtin_Product_Data();

                        if (!Convert.IsDBNull(dr["GPD_p_title_ar"]))
                        {
                            Gtin_Product_Data.GPD_p_title_ar = Convert.ToString(dr["GPD_p_title_ar"].ToString());
                        }
                        else Gtin_Product_Data.GPD_p_title_ar = null;
                        Gtin_Product_Data.oldData.GPD_p_title_ar = Gtin_Product_Data.GPD_p_title_ar;

                        if (!Convert.IsDBNull(dr["GPD_p_title_eng"]))
                        {
                            Gtin_Product_Data.GPD_p_title_eng = Convert.ToString(dr["GPD_p_title_eng"].ToString());
                        }
                        else Gtin_Product_Data.GPD_p_title_eng = null;
                        Gtin_Product_Data.oldData.GPD_p_title_eng = Gtin_Product_Data.GPD_p_title_eng;

                        if (!Convert.IsDBNull(dr["GPD_categ_name_eng"]))
                        {
                            Gtin_Product_Data.GPD_categ_name_eng = Convert.ToString(dr["GPD_categ_name_eng"].ToString());
                        }
                        else Gtin_Product_Data.GPD_categ_name_eng = null;
                        Gtin_Product_Data.oldData.GPD_categ_name_eng = Gtin_Product_Data.GPD_categ_name_eng;

                        if (!Convert.IsDBNull(dr["GPD_market_name"]))
                        {
                            Gtin_Product_Data.GPD_market_name = Convert.ToString(dr["GPD_market_name"].ToString());
                        }
                        else Gtin_Product_Data.GPD_market_name = null;
                        Gtin_Product_Data.oldData.GPD_market_name = Gtin_Product_Data.GPD_market_name;

                        if (!Convert.IsDBNull(dr["GPD_img_path"]))
                        {
                            Gtin_Product_Data.GPD_img_path = Convert.ToString(dr["GPD_img_path"].ToString());
                        }
                        else Gtin_Product_Data.GPD_img_path = null;
                        Gtin_Product_Data.oldData.GPD_img_path = Gtin_Product_Data.GPD_img_path;

                        if (!Convert.IsDBNull(dr["GPD_p_code"]))
                        {
                            Gtin_Product_Data.GPD_p_code = Convert.ToString(dr["GPD_p_code"].ToString());
                        }
                        else Gtin_Product_Data.GPD_p_code = null;
                        Gtin_Product_Data.oldData.GPD_p_code = Gtin_Product_Data.GPD_p_code;

                        if (!Convert.IsDBNull(dr["GPD_p_brand_en"]))
                        {
                            Gtin_Product_Data.GPD_p_brand_en = Convert.ToString(dr["GPD_p_brand_en"].ToString());
                        }
                        else Gtin_Product_Data.GPD_p_brand_en = null;
                        Gtin_Product_Data.oldData.GPD_p_brand_en = Gtin_Product_Data.GPD_p_brand_en;

                        if (!Convert.IsDBNull(dr["GPD_p_seller_en"]))
                        {
                            Gtin_Product_Data.GPD_p_seller_en = Convert.ToString(dr["GPD_p_seller_en"].ToString());
                        }
                        else Gtin_Product_Data.GPD_p_seller_en = null;
                        Gtin_Product_Data.oldData.GPD_p_seller_en = Gtin_Product_Data.GPD_p_seller_en;

                        Gtin_Product_Data.ResetChangesFlags();
                        Gtin_Product_DataRecords.Add(Gtin_Product_Data);
                    }
                    dr.Close();

                    if (Gtin_Product_DataRecords.Count == 0) Gtin_Product_Data = null;

                    // An empty table still returns true, with the out list left empty.
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw ex;
                }
                return false;
            }

            #endregion Data Access Functions

        }
        #endregion Get Functions For GenericClassController
    }

}
