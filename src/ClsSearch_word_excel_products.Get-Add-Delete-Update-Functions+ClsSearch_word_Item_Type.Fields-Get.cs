/*
 * Maps rows of the Search_word_excel_products table, keyed by se_sw_id and se_ep_id, to objects
 * and back, and maps single rows of Search_word_Item_Type from an open reader. Read methods build
 * a SELECT from a caller's condition or the current key values, copy each column into an object
 * (NULL becomes 0), mirror the values into oldData and clear the change flags. Write methods build
 * INSERT, UPDATE or DELETE text from the change flags and key values, then run it on
 * ClsFenmevik.sqlEngine or append it to caller-owned transaction and parameter lists. Successful
 * writes are replicated only when both replicationActive switches are true.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using GenericDBEngine;
using System.Windows.Forms;

public static partial class ClsFenmevik
{
    public partial class ClsSearch_word_excel_products
    {
        /// <summary>
        /// Replicate updates to other servers(true / false)
        /// </summary>
        public static bool replicationActive = true;

        #region Static members
        /// <summary>
        /// Each property returns the literal column name, suitable for the colName and condition
        /// arguments of GetRecord, GetRecords, GetNext, GetPrevious, GetFirst and GetLast.
        /// </summary>
        public static class Column_Names
        {
            public static string se_sw_id
            {
                get { return "se_sw_id"; }
            }
            public static string se_ep_id
            {
                get { return "se_ep_id"; }
            }
        }
        #endregion

        /// <summary>
        /// The OldData class to retrieve Database insertion data
        /// </summary>
        [Serializable()]
        private class OldData
        {
            /// <summary>
            /// Each row-parsing read in this class and each successful Add or Update, direct or
            /// queued, copies the current key values into these fields; Delete leaves them as they
            /// are.
            /// </summary>
            public long se_sw_id = 0;
            public long se_ep_id = 0;
        }

        #region Get, Delete and Update methods
        /// <summary>
        /// Gets Search_word_excel_products class by record
        /// </summary>
        /// <param name="condition">sql condition (e.g."colName='1'")</param>
        /// <param name="Search_word_excel_products">returns Search_word_excel_products class</param>
        /// <returns>status of operation</returns>
        public bool GetRecord(string condition, out ClsSearch_word_excel_products Search_word_excel_products)
        {
            // The condition is placed after WHERE exactly as given, so it must be a complete SQL
            // predicate; an empty condition leaves a bare WHERE, the query fails and the method
            // returns false.
            string str = "SELECT * FROM [Search_word_excel_products]";
            str += " WHERE " + condition;
            // The result object is created before the query so the out parameter is assigned on
            // every path; it is replaced by null when no row matches or the query fails.
            Search_word_excel_products = new ClsSearch_word_excel_products();

            try
            {
                // Opens its own SqlEngine from the connection string instead of using the shared
                // ClsFenmevik.sqlEngine that GetRecords and GetAll use.
                SqlEngine sq = new SqlEngine(ClsFenmevik.connectionString);
                SqlDataReader dr;
                // A false from ReadData is turned into an exception so it takes the same catch
                // path as any other failure.
                if (!sq.ReadData(str, out dr))
                    throw new Exception("Error in Get function");

                // Only the first row is read and any further matches are ignored; when the
                // condition ends in ORDER BY, as GetNext and GetPrevious supply, this picks the
                // first row of that order.
                if (dr.Read())
                {
                    // A NULL column maps to 0, so a stored NULL and a stored 0 look the same on
                    // the object; non-null values go through ToString and then Convert.ToInt64.
                    if (!Convert.IsDBNull(dr["se_sw_id"]))
                    {
                        Search_word_excel_products.se_sw_id = Convert.ToInt64(dr["se_sw_id"].ToString());
                    }
                    else { Search_word_excel_products.se_sw_id = 0; }
                    Search_word_excel_products.oldData.se_sw_id = Search_word_excel_products.se_sw_id;
                    if (!Convert.IsDBNull(dr["se_ep_id"]))
                    {
                        Search_word_excel_products.se_ep_id = Convert.ToInt64(dr["se_ep_id"].ToString());
                    }
                    else { Search_word_excel_products.se_ep_id = 0; }
                    Search_word_excel_products.oldData.se_ep_id = Search_word_excel_products.se_ep_id;
                    // Clears the change flags after loading, so Add and Update, which emit only
                    // flagged columns, find nothing to write for this object until the flags are
                    // set again.
                    Search_word_excel_products.ResetChangesFlags();
                }
                else { Search_word_excel_products = null; }
                dr.Close();
                // No matching row still counts as success: the method returns true with a null
                // result, so callers must check both the return value and the object.
                return true;
            }
            catch (Exception e)
            {
                // debugMode shows the message in a dialog and debugExceptionsMode rethrows it;
                // with both off the error is swallowed and only the false return reports it.
                if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode) throw e;
            }
            Search_word_excel_products = null;
            return false;
        }
        /// <summary>
        /// Gets Search_word_excel_products class by current values of key fields
        /// </summary>
        /// <returns>status of operation</returns>
        public bool GetRecord()
        {
            // Loads into this instance rather than a new object, using the current key values.
            // Unlike the other GetRecord overloads, a missing row is reported as failure (false)
            // rather than as true with null.
            try
            {
                string cond = " WHERE ";
                // Each key value is written as a quoted string literal and followed by " AND ", so
                // every key column is joined the same way before the tail is trimmed.
                cond += "se_sw_id='" + df_se_sw_id.ToString() + "' AND ";
                cond += "se_ep_id='" + df_se_ep_id.ToString() + "' AND ";
                // Trims the trailing " AND " (5 characters): with keys 3 and 7, " WHERE
                // se_sw_id='3' AND se_ep_id='7' AND " becomes " WHERE se_sw_id='3' AND
                // se_ep_id='7'".
                cond = cond.Substring(0, cond.Length - 5);
                string str = "SELECT * FROM [Search_word_excel_products]" + cond;

                // The inner try handles query errors and the not-found case; in
                // debugExceptionsMode its rethrow lands in the outer catch, so with debugMode also
                // on the same message can be shown twice.
                try
                {
                    SqlEngine sq = new SqlEngine(ClsFenmevik.connectionString);
                    SqlDataReader dr;
                    if (!sq.ReadData(str, out dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {
                        // The loaded values overwrite the fields of this instance, including the
                        // keys used to build the query.
                        if (!Convert.IsDBNull(dr["se_sw_id"]))
                        {
                            se_sw_id = Convert.ToInt64(dr["se_sw_id"].ToString());
                        }
                        else { se_sw_id = 0; }
                        oldData.se_sw_id = se_sw_id;
                        if (!Convert.IsDBNull(dr["se_ep_id"]))
                        {
                            se_ep_id = Convert.ToInt64(dr["se_ep_id"].ToString());
                        }
                        else { se_ep_id = 0; }
                        oldData.se_ep_id = se_ep_id;
                        ResetChangesFlags();
                    }
                    else
                    {
                        // The reader is closed here before throwing, because the catch below does
                        // not close it.
                        dr.Close();
                        throw new Exception("Record not found");
                    }
                    dr.Close();
                    return true;
                }
                catch (Exception e)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw e;
                }
                return false;
            }
            catch (Exception e)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode) throw e;
            }
            return false;
        }
        /// <summary>
        /// Gets Search_word_excel_products class by current values of key fields
        /// </summary>
        /// <param name="Search_word_excel_products">returns Search_word_excel_products class</param>
        /// <returns>status of operation</returns>
        public bool GetRecord(out ClsSearch_word_excel_products Search_word_excel_products)
        {
            // Builds the same key condition as GetRecord() from the current key values, but loads
            // into a new object and leaves this instance untouched.
            string cond = " WHERE ";
            cond += "se_sw_id='" + df_se_sw_id.ToString() + "' AND ";
            cond += "se_ep_id='" + df_se_ep_id.ToString() + "' AND ";
            cond = cond.Substring(0, cond.Length - 5);
            // The new object is seeded with this instance's key values through the key
            // constructor; the row's values then overwrite them when a row is found.
            Search_word_excel_products = new ClsSearch_word_excel_products(df_se_sw_id, df_se_ep_id);
            string str = "SELECT * FROM [Search_word_excel_products]" + cond;

            try
            {
                SqlEngine sq = new SqlEngine(ClsFenmevik.connectionString);
                SqlDataReader dr;
                if (!sq.ReadData(str, out dr))
                    throw new Exception("Error in Get function");

                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["se_sw_id"]))
                    {
                        Search_word_excel_products.se_sw_id = Convert.ToInt64(dr["se_sw_id"].ToString());
                    }
                    else { Search_word_excel_products.se_sw_id = 0; }
                    Search_word_excel_products.oldData.se_sw_id = Search_word_excel_products.se_sw_id;
                    if (!Convert.IsDBNull(dr["se_ep_id"]))
                    {
                        Search_word_excel_products.se_ep_id = Convert.ToInt64(dr["se_ep_id"].ToString());
                    }
                    else { Search_word_excel_products.se_ep_id = 0; }
                    Search_word_excel_products.oldData.se_ep_id = Search_word_excel_products.se_ep_id;
                    Search_word_excel_products.ResetChangesFlags();
                }
                else
                { Search_word_excel_products = null; }
                dr.Close();
                // No match returns true with a null result, the same convention as
                // GetRecord(string, out).
                return true;
            }
            catch (Exception e)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode) throw e;
            }
            Search_word_excel_products = null;
            return false;
        }

        /// <summary>
        /// Gets Search_word_excel_products class by record
        /// </summary>
        /// <param name="condition">sql condition (e.g."colName='1'")</param>
        /// <param name="Search_word_excel_productsRecords">returns ArrayList of Search_word_excel_productsRecords</param>
        /// <returns>status of operation</returns>
        public bool GetRecords(string condition, out ArrayList Search_word_excel_productsRecords)
        {
            // The list is created up front, so callers always receive a list; after a failure it
            // may still hold the rows read before the error, alongside a false return.
            Search_word_excel_productsRecords = new ArrayList();
            ClsSearch_word_excel_products Search_word_excel_products;
            string str = "SELECT * FROM [Search_word_excel_products]";
            str += " WHERE " + condition;
            try
            {
                SqlDataReader dr;
                // Reads through the shared ClsFenmevik.sqlEngine, unlike GetRecord(string, out),
                // which opens its own engine.
                if (!ClsFenmevik.sqlEngine.ReadData(str, out dr))
                    throw new Exception("Error in Get function");

                // Each row becomes a separate object with oldData mirrored and change flags
                // cleared, added in the order the reader returns rows; zero rows gives an empty
                // list and true.
                while (dr.Read())
                {
                    Search_word_excel_products = new ClsSearch_word_excel_products();
                    if (!Convert.IsDBNull(dr["se_sw_id"]))
                    {
                        Search_word_excel_products.se_sw_id = Convert.ToInt64(dr["se_sw_id"].ToString());
                    }
                    else { Search_word_excel_products.se_sw_id = 0; }
                    Search_word_excel_products.oldData.se_sw_id = Search_word_excel_products.se_sw_id;
                    if (!Convert.IsDBNull(dr["se_ep_id"]))
                    {
                        Search_word_excel_products.se_ep_id = Convert.ToInt64(dr["se_ep_id"].ToString());
                    }
                    else { Search_word_excel_products.se_ep_id = 0; }
                    Search_word_excel_products.oldData.se_ep_id = Search_word_excel_products.se_ep_id;
                    Search_word_excel_products.ResetChangesFlags();

                    Search_word_excel_productsRecords.Add(Search_word_excel_products);
                }
                dr.Close();
                return true;
            }
            catch (Exception e)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode) throw e;
            }
            return false;
        }
        /// <summary>
        /// Gets Search_word_excel_products class by record in table "Search_word_excel_products"
        /// </summary>
        /// <param name="Search_word_excel_productsRecords">returns ArrayList of Search_word_excel_productsRecords</param>
        /// <returns>status of operation</returns>
        public bool GetAll(out ArrayList Search_word_excel_productsRecords)
        {
            // Same row mapping as GetRecords but with no WHERE clause, so every row of the table
            // is loaded into memory in one call.
            Search_word_excel_productsRecords = new ArrayList();
            ClsSearch_word_excel_products Search_word_excel_products;
            string str = "SELECT * FROM [Search_word_excel_products]";

            try
            {
                SqlDataReader dr;
                if (!ClsFenmevik.sqlEngine.ReadData(str, out dr))
                    throw new Exception("Error in Get function");

                while (dr.Read())
                {
                    Search_word_excel_products = new ClsSearch_word_excel_products();
                    if (!Convert.IsDBNull(dr["se_sw_id"]))
                    {
                        Search_word_excel_products.se_sw_id = Convert.ToInt64(dr["se_sw_id"].ToString());
                    }
                    else { Search_word_excel_products.se_sw_id = 0; }
                    Search_word_excel_products.oldData.se_sw_id = Search_word_excel_products.se_sw_id;
                    if (!Convert.IsDBNull(dr["se_ep_id"]))
                    {
                        Search_word_excel_products.se_ep_id = Convert.ToInt64(dr["se_ep_id"].ToString());
                    }
                    else { Search_word_excel_products.se_ep_id = 0; }
                    Search_word_excel_products.oldData.se_ep_id = Search_word_excel_products.se_ep_id;
                    Search_word_excel_products.ResetChangesFlags();

                    Search_word_excel_productsRecords.Add(Search_word_excel_products);
                }
                dr.Close();
                return true;
            }
            catch (Exception e)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode) throw e;
            }
            return false;
        }
        /// <summary>
        /// Search next record by string column comparison
        /// </summary>
        /// <param name="colName">column name to compare</param>
        /// <param name="cmpValue">value to compare to</param>
        /// <param name="nextRecord">next record instance</param>
        /// <returns>status of operation</returns>
        public bool GetNext(string colName, string cmpValue, out ClsSearch_word_excel_products nextRecord)
        {
            // Asks GetRecord for rows whose colName is greater than cmpValue, sorted ascending, so
            // the first row read is the nearest following one. Single quotes in cmpValue are
            // doubled and null becomes an empty string: cmpValue "O'B" on colName "se_sw_id" gives
            // "se_sw_id>'O''B' ORDER BY se_sw_id". colName itself is inserted as given.
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
        }
        /// <summary>
        /// Search next record by string column comparison plus additional sqlCondition
        /// </summary>
        /// <param name="colName">column name to compare</param>
        /// <param name="cmpValue">value to compare to</param>
        /// <param name="nextRecord">next record instance</param>
        /// <param name="sqlCondition">additional sql condition</param>
        /// <returns>status of operation</returns>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsSearch_word_excel_products nextRecord)
        {
            // sqlCondition follows AND without parentheses, so an OR inside it binds looser than
            // the comparison: "a=1 OR b=2" yields colName>'x' AND a=1 OR b=2, which SQL reads as
            // (colName>'x' AND a=1) OR b=2.
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }
        /// <summary>
        /// Search previous record by string column comparison
        /// </summary>
        /// <param name="colName">column name to compare</param>
        /// <param name="cmpValue">value to compare to</param>
        /// <param name="prevRecord">previous record instance</param>
        /// <returns>status of operation</returns>
        public bool GetPrevious(string colName, string cmpValue, out ClsSearch_word_excel_products prevRecord)
        {
            // Mirror of GetNext: '<' with descending order makes the first row read the nearest
            // preceding one; among rows sharing that value, the one returned is whichever the
            // database yields first.
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
        }
        /// <summary>
        /// Search previous record by string column comparison plus additional sqlCondition
        /// </summary>
        /// <param name="colName">column name to compare</param>
        /// <param name="cmpValue">value to compare to</param>
        /// <param name="prevRecord">previous record instance</param>
        /// <param name="sqlCondition">additional sql condition</param>
        /// <returns>status of operation</returns>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsSearch_word_excel_products prevRecord)
        {
            // Same quoting of cmpValue and the same unparenthesised joining of sqlCondition as the
            // four-argument GetNext.
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }
        /// <summary>
        /// Search first record by string column comparison
        /// </summary>
        /// <param name="colName">column name to compare</param>
        /// <param name="firstRecord">first record instance</param>
        /// <returns>status of operation</returns>
        public bool GetFirst(string colName, out ClsSearch_word_excel_products firstRecord)
        {
            // firstRecord is set to null first so it is assigned even when ReadData fails and the
            // method returns false.
            firstRecord = null;
            SqlDataReader dr;
            // There is no try/catch here: a failed ReadData returns false quietly, but exceptions
            // from the reader or the one thrown below reach the caller directly, whatever the
            // debug modes are.
            if (!ClsFenmevik.sqlEngine.ReadData("SELECT * FROM [Search_word_excel_products] ORDER BY " + colName, out dr)) return false;

            // The open reader is handed to the reader-based GetRecord overload for the row
            // mapping; a false result from it becomes an exception rather than a false return.
            if (!GetRecord(dr, out firstRecord))
                throw new Exception("Error in Get function");

            dr.Close();
            return true;
        }
        /// <summary>
        /// Search first record by string column comparison plus additional sqlCondition
        /// </summary>
        /// <param name="colName">column name to compare</param>
        /// <param name="firstRecord">first record instance</param>
        /// <param name="sqlCondition">additional sql condition</param>
        /// <returns>status of operation</returns>
        public bool GetFirst(string colName, string sqlCondition, out ClsSearch_word_excel_products firstRecord)
        {
            firstRecord = null;
            SqlDataReader dr;
            // sqlCondition goes after WHERE and must be a complete predicate; the filtered rows
            // are then ordered by colName ascending.
            if (!ClsFenmevik.sqlEngine.ReadData("SELECT * FROM [Search_word_excel_products] WHERE " + sqlCondition + " ORDER BY " + colName, out dr)) return false;

            if (!GetRecord(dr, out firstRecord))
                throw new Exception("Error in Get function");
            dr.Close();

            return true;
        }
        /// <summary>
        /// Search last record by string column comparison
        /// </summary>
        /// <param name="colName">column name to compare</param>
        /// <param name="lastRecord">last record instance</param>
        /// <returns>status of operation</returns>
        public bool GetLast(string colName, out ClsSearch_word_excel_products lastRecord)
        {
            lastRecord = null;
            SqlDataReader dr;
            // Descending order on colName makes the first row handed to GetRecord the one with the
            // largest value.
            if (!ClsFenmevik.sqlEngine.ReadData("SELECT * FROM [Search_word_excel_products] ORDER BY " + colName + " DESC", out dr)) return false;

            if (!GetRecord(dr, out lastRecord))
                throw new Exception("Error in Get function");
            dr.Close();

            return true;
        }
        /// <summary>
        /// Search last record by string column comparison plus additional sqlCondition
        /// </summary>
        /// <param name="colName">column name to compare</param>
        /// <param name="lastRecord">last record instance</param>
        /// <param name="sqlCondition">additional sql condition</param>
        /// <returns>status of operation</returns>
        public bool GetLast(string colName, string sqlCondition, out ClsSearch_word_excel_products lastRecord)
        {
            lastRecord = null;
            SqlDataReader dr;
            // Same as the two-argument GetLast, with sqlCondition filtering the rows before the
            // descending sort.
            if (!ClsFenmevik.sqlEngine.ReadData("SELECT * FROM [Search_word_excel_products] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr)) return false;

            if (!GetRecord(dr, out lastRecord))
                throw new Exception("Error in Get function");
            dr.Close();

            return true;
        }
        /// <summary>
        /// Adds Search_word_excel_products
        /// </summary>
        /// <returns>status of operation</returns>
        public bool Add()
        {
            // Builds an INSERT from only the flagged columns, runs it, and only then records the
            // values in oldData and clears the flags.
            string str = "";
            string valStr = "";
            string colStr = "";
            ArrayList parameters = new ArrayList();
            try
            {
                // Values are written as N'…' literals of the backing fields; with se_sw_id=3 and
                // se_ep_id=7 both flagged, the statement becomes INSERT INTO
                // [Search_word_excel_products] (se_sw_id,se_ep_id) VALUES (N'3',N'7').
                if (se_sw_id_changed)
                {
                    colStr += "se_sw_id,";
                    valStr += "N'" + df_se_sw_id.ToString() + "',";
                }
                if (se_ep_id_changed)
                {
                    colStr += "se_ep_id,";
                    valStr += "N'" + df_se_ep_id.ToString() + "',";
                }
                // With no flagged column there is nothing to insert, and the method reports
                // success without touching the database or replicating.
                if (colStr == "") return true;
                // Drops the trailing comma left after the last column name and the last value.
                colStr = colStr.Substring(0, colStr.Length - 1);
                valStr = valStr.Substring(0, valStr.Length - 1);
                str = "INSERT INTO [Search_word_excel_products] (" + colStr + ") VALUES (" + valStr + ")";
                // parameters starts empty and nothing in this method adds to it, so the plain
                // NonQueryCommand(str) call is the one taken.
                if (parameters.Count == 0)
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(str)) throw new Exception("Error in Add function, can not execute sql statement");
                }
                else
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(str, parameters)) throw new Exception("Error in Add function, can not execute sql statement");
                }

                // Reached only after the insert succeeded; a failure jumps to the catch with
                // oldData unchanged and the flags still set.
                oldData.se_sw_id = se_sw_id;
                oldData.se_ep_id = se_ep_id;
                ResetChangesFlags();

                // Replication runs only when both the global ClsFenmevik.replicationActive and
                // this class's replicationActive are true, and only after the local statement
                // succeeded; the same SQL text is passed on.
                if (ClsFenmevik.replicationActive == true)
                    if (replicationActive == true)
                        if (parameters.Count == 0)
                            ClsFenmevik.Replicate(str);
                        else
                            ClsFenmevik.Replicate(str, parameters);

                return true;
            }
            catch (Exception e)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode) throw e;
            }
            return false;
        }

        /// <summary>
        /// Adds sql commands to transactions via array of sql commands
        /// </summary>
        /// <param name="transactions">array of sql statements</param>
        /// <param name="parameters">array of sql Parameter arrays</param>
        /// <returns>status of operation</returns>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            // Builds the same INSERT as Add but does not execute it: the statement goes into
            // transactions and its parameter list into parameters, both owned by the caller.
            string str = "";
            string valStr = "";
            string colStr = "";
            ArrayList myParameters = new ArrayList();
            try
            {
                if (se_sw_id_changed)
                {
                    colStr += "se_sw_id,";
                    valStr += "N'" + df_se_sw_id.ToString() + "',";
                }
                if (se_ep_id_changed)
                {
                    colStr += "se_ep_id,";
                    valStr += "N'" + df_se_ep_id.ToString() + "',";
                }
                // Nothing flagged means nothing is queued: transactions and parameters are left
                // unchanged and true is returned.
                if (colStr == "") return true;
                colStr = colStr.Substring(0, colStr.Length - 1);
                valStr = valStr.Substring(0, valStr.Length - 1);
                str = "INSERT INTO [Search_word_excel_products] (" + colStr + ") VALUES (" + valStr + ")";
                // Statement and parameter list are appended together, so each statement lines up
                // with its parameter list at the same index.
                transactions.Add(str);
                parameters.Add(myParameters);

                // oldData and the flags are updated when the statement is queued, before any
                // execution, so the object reads as saved even though the batch has not run yet.
                oldData.se_sw_id = se_sw_id;
                oldData.se_ep_id = se_ep_id;
                ResetChangesFlags();

                // Under the same two switches as Add, ReplicateSqlCommands receives the statement
                // together with the caller's lists by reference.
                if (ClsFenmevik.replicationActive == true)
                    if (replicationActive == true)
                        if (myParameters.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(str, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(str, myParameters, ref transactions, ref parameters);

                return true;
            }
            catch (Exception e)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode) throw e;
            }
            return false;
        }

        /// <summary>
        /// Deletes Search_word_excel_products(by key fields)
        /// </summary>
        /// <returns>status of operation</returns>
        public bool Delete()
        {
            // The WHERE clause matches both key columns read through the se_sw_id and se_ep_id
            // properties; with keys 3 and 7 the statement is DELETE FROM
            // [Search_word_excel_products] WHERE se_sw_id='3' AND se_ep_id='7', and every row
            // matching both is removed.
            string str = "DELETE FROM [Search_word_excel_products]";
            string cond = " WHERE ";
            cond += "se_sw_id='" + se_sw_id.ToString() + "' AND ";
            cond += "se_ep_id='" + se_ep_id.ToString() + "' AND ";
            cond = cond.Substring(0, cond.Length - 5);
            str = str + cond;
            try
            {
                if (!ClsFenmevik.sqlEngine.NonQueryCommand(str)) throw new Exception("Error in Delete function");

                // Only the flags are cleared; oldData and the field values stay as they were, so
                // the object still holds the deleted row's keys.
                ResetChangesFlags();

                // Replicated under the same two switches as Add, and only after the local delete
                // succeeded.
                if (ClsFenmevik.replicationActive == true)
                    if (replicationActive == true)
                        ClsFenmevik.Replicate(str);

                return true;
            }
            catch (Exception e)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode) throw e;
            }
            return false;
        }

        /// <summary>
        /// Adds delete sql commands to transactions via array of sql commands
        /// </summary>
        /// <param name="transactions">array of sql statements</param>
        /// <param name="parameters">array of sql Parameter arrays</param>
        /// <returns>status of operation</returns>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            // Queues the same DELETE as Delete; the key values are fixed into the text at queue
            // time, so later changes to the object do not alter the queued statement.
            string str = "DELETE FROM [Search_word_excel_products]";
            string cond = " WHERE ";
            cond += "se_sw_id='" + se_sw_id.ToString() + "' AND ";
            cond += "se_ep_id='" + se_ep_id.ToString() + "' AND ";
            cond = cond.Substring(0, cond.Length - 5);
            str = str + cond;
            try
            {
                // Unlike Delete, this method leaves the change flags untouched.
                transactions.Add(str);
                // An empty list is added for the statement, keeping parameters aligned with
                // transactions by index.
                parameters.Add(new ArrayList());

                if (ClsFenmevik.replicationActive == true)
                    if (replicationActive == true)
                        ClsFenmevik.ReplicateSqlCommands(str, ref transactions, ref parameters);

                return true;
            }
            catch (Exception e)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode) throw e;
            }
            return false;
        }

        /// <summary>
        /// Updates Search_word_excel_products
        /// </summary>
        /// <returns>status of operation</returns>
        public bool Update()
        {
            // Builds UPDATE … SET from the flagged columns and a WHERE on both keys, runs it, then
            // marks the object clean. SET and WHERE both use the backing fields' current values:
            // with keys 3 and 7 and only se_ep_id flagged, the text is UPDATE
            // [Search_word_excel_products] SET se_ep_id=N'7' WHERE se_sw_id='3' AND se_ep_id='7'.
            string str = "UPDATE [Search_word_excel_products] SET ";
            ArrayList myParameters = new ArrayList();
            try
            {
                string colStr = "";
                if (se_sw_id_changed)
                {
                    colStr += "se_sw_id=N'" + df_se_sw_id.ToString() + "',";
                }
                if (se_ep_id_changed)
                {
                    colStr += "se_ep_id=N'" + df_se_ep_id.ToString() + "',";
                }
                // No flagged column returns success with no statement executed and nothing
                // replicated.
                if (colStr == "") return true;
                str += colStr;
                // Strips the trailing comma; the last-character check makes the Substring trim
                // only when a comma is actually there.
                if (str[str.Length - 1] == ',') str = str.Substring(0, str.Length - 1);
                string condStr = " WHERE ";
                condStr += "se_sw_id='" + df_se_sw_id.ToString() + "' AND ";
                condStr += "se_ep_id='" + df_se_ep_id.ToString() + "' AND ";
                // Removes the trailing " AND " (5 characters) left after the last key column.
                condStr = condStr.Substring(0, condStr.Length - 5);
                str += condStr;

                // myParameters is created empty and nothing here adds to it, so the plain
                // NonQueryCommand(str) branch is taken.
                if (myParameters.Count == 0)
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(str)) throw new Exception("Error in Update function");
                }
                else
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(str, myParameters)) throw new Exception("Error in Update function");
                }

                // Reached only when the command succeeded, because a failure throws into the catch
                // first.
                oldData.se_sw_id = se_sw_id;
                oldData.se_ep_id = se_ep_id;
                ResetChangesFlags();

                // Replicated under the same two switches as Add, after the local update.
                if (ClsFenmevik.replicationActive == true)
                    if (replicationActive == true)
                        if (myParameters.Count == 0)
                            ClsFenmevik.Replicate(str);
                        else
                            ClsFenmevik.Replicate(str, myParameters);

                return true;
            }
            catch (Exception e)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode) throw e;
            }
            return false;
        }

        /// <summary>
        /// Updates sql commands to transactions via array of sql commands
        /// </summary>
        /// <param name="transactions">array of sql statements</param>
        /// <param name="parameters">array of sql Parameter arrays</param>
        /// <returns>status of operation</returns>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            // Same UPDATE text as Update, but appended with its parameter list to the caller's
            // lists instead of executed; oldData and the flags are reset at queue time.
            string str = "UPDATE [Search_word_excel_products] SET ";
            ArrayList myParameters = new ArrayList();
            try
            {
                string colStr = "";
                if (se_sw_id_changed)
                {
                    colStr += "se_sw_id=N'" + df_se_sw_id.ToString() + "',";
                }
                if (se_ep_id_changed)
                {
                    colStr += "se_ep_id=N'" + df_se_ep_id.ToString() + "',";
                }
                // Nothing flagged adds nothing to either list and reports success.
                if (colStr == "") return true;
                str += colStr;
                if (str[str.Length - 1] == ',') str = str.Substring(0, str.Length - 1);
                string condStr = " WHERE ";
                condStr += "se_sw_id='" + df_se_sw_id.ToString() + "' AND ";
                condStr += "se_ep_id='" + df_se_ep_id.ToString() + "' AND ";
                condStr = condStr.Substring(0, condStr.Length - 5);
                str += condStr;

                // Added as a pair so the statement and its parameter list share an index.
                transactions.Add(str);
                parameters.Add(myParameters);

                oldData.se_sw_id = se_sw_id;
                oldData.se_ep_id = se_ep_id;
                ResetChangesFlags();

                if (ClsFenmevik.replicationActive == true)
                    if (replicationActive == true)
                        if (myParameters.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(str, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(str, myParameters, ref transactions, ref parameters);

                return true;
            }
            catch (Exception e)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode) throw e;
            }
            return false;
        }
        #endregion

        #region Functions
        /// <summary>
        /// Static versions of GetRecord, GetRecords and GetAll that need no instance; each builds
        /// fresh result objects with the same column mapping as the instance methods.
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// Gets Search_word_excel_products class by record
            /// </summary>
            /// <param name="condition">sql condition (e.g."colName='1'")</param>
            /// <param name="Search_word_excel_products">returns Search_word_excel_products class</param>
            /// <returns>status of operation</returns>
            public static bool GetRecord(string condition, out ClsSearch_word_excel_products Search_word_excel_products)
            {
                // Created before the query so the out value exists on every path; as with the
                // instance overload, no match gives true with null and a failure gives false with
                // null.
                Search_word_excel_products = new ClsSearch_word_excel_products();

                string str = "SELECT * FROM [Search_word_excel_products]";
                str += " WHERE " + condition;

                try
                {
                    // Opens a separate SqlEngine from ClsFenmevik.connectionString, while
                    // GetRecords and GetAll below use the shared ClsFenmevik.sqlEngine.
                    SqlEngine sq = new SqlEngine(ClsFenmevik.connectionString);
                    SqlDataReader dr;
                    if (!sq.ReadData(str, out dr))
                        throw new Exception("Error in Get function");

                    // Only the first row is mapped; further matches are ignored.
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["se_sw_id"]))
                        {
                            Search_word_excel_products.se_sw_id = Convert.ToInt64(dr["se_sw_id"].ToString());
                        }
                        else { Search_word_excel_products.se_sw_id = 0; }
                        Search_word_excel_products.oldData.se_sw_id = Search_word_excel_products.se_sw_id;
                        if (!Convert.IsDBNull(dr["se_ep_id"]))
                        {
                            Search_word_excel_products.se_ep_id = Convert.ToInt64(dr["se_ep_id"].ToString());
                        }
                        else { Search_word_excel_products.se_ep_id = 0; }
                        Search_word_excel_products.oldData.se_ep_id = Search_word_excel_products.se_ep_id;
                        Search_word_excel_products.ResetChangesFlags();
                    }
                    else { Search_word_excel_products = null; }
                    dr.Close();
                    return true;
                }
                catch (Exception e)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw e;
                }
                Search_word_excel_products = null;
                return false;
            }

            /// <summary>
            /// Gets Search_word_excel_products class by record
            /// </summary>
            /// <param name="condition">sql condition (e.g."colName='1'")</param>
            /// <param name="Search_word_excel_productsRecords">returns ArrayList of Search_word_excel_productsRecords </param>
            /// <returns>status of operation</returns>
            public static bool GetRecords(string condition, out ArrayList Search_word_excel_productsRecords)
            {
                // The caller's condition goes after WHERE exactly as given; rows are added in the
                // order the reader returns them.
                Search_word_excel_productsRecords = new ArrayList();
                ClsSearch_word_excel_products Search_word_excel_products;
                string str = "SELECT * FROM [Search_word_excel_products]";
                str += " WHERE " + condition;
                try
                {
                    SqlDataReader dr;
                    if (!ClsFenmevik.sqlEngine.ReadData(str, out dr))
                        throw new Exception("Error in Get function");

                    // Zero matching rows leaves the list empty and still returns true.
                    while (dr.Read())
                    {
                        Search_word_excel_products = new ClsSearch_word_excel_products();
                        if (!Convert.IsDBNull(dr["se_sw_id"]))
                        {
                            Search_word_excel_products.se_sw_id = Convert.ToInt64(dr["se_sw_id"].ToString());
                        }
                        else { Search_word_excel_products.se_sw_id = 0; }
                        Search_word_excel_products.oldData.se_sw_id = Search_word_excel_products.se_sw_id;
                        if (!Convert.IsDBNull(dr["se_ep_id"]))
                        {
                            Search_word_excel_products.se_ep_id = Convert.ToInt64(dr["se_ep_id"].ToString());
                        }
                        else { Search_word_excel_products.se_ep_id = 0; }
                        Search_word_excel_products.oldData.se_ep_id = Search_word_excel_products.se_ep_id;
                        Search_word_excel_products.ResetChangesFlags();

                        Search_word_excel_productsRecords.Add(Search_word_excel_products);
                    }
                    dr.Close();
                    return true;
                }
                catch (Exception e)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw e;
                }
                return false;
            }

            /// <summary>
            /// Gets Search_word_excel_products class by record in table "Search_word_excel_products"
            /// </summary>
            /// <param name="Search_word_excel_productsRecords">returns ArrayList of Search_word_excel_productsRecords</param>
            /// <returns>status of operation</returns>
            public static bool GetAll(out ArrayList Search_word_excel_productsRecords)
            {
                // Loads every row of the table with no filter.
                Search_word_excel_productsRecords = new ArrayList();
                ClsSearch_word_excel_products Search_word_excel_products;
                string str = "SELECT * FROM [Search_word_excel_products]";

                try
                {
                    SqlDataReader dr;
                    if (!ClsFenmevik.sqlEngine.ReadData(str, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        Search_word_excel_products = new ClsSearch_word_excel_products();
                        if (!Convert.IsDBNull(dr["se_sw_id"]))
                        {
                            Search_word_excel_products.se_sw_id = Convert.ToInt64(dr["se_sw_id"].ToString());
                        }
                        else { Search_word_excel_products.se_sw_id = 0; }
                        Search_word_excel_products.oldData.se_sw_id = Search_word_excel_products.se_sw_id;
                        if (!Convert.IsDBNull(dr["se_ep_id"]))
                        {
                            Search_word_excel_products.se_ep_id = Convert.ToInt64(dr["se_ep_id"].ToString());
                        }
                        else { Search_word_excel_products.se_ep_id = 0; }
                        Search_word_excel_products.oldData.se_ep_id = Search_word_excel_products.se_ep_id;
                        Search_word_excel_products.ResetChangesFlags();

                        Search_word_excel_productsRecords.Add(Search_word_excel_products);
                    }
                    dr.Close();
                    return true;
                }
                catch (Exception e)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw e;
                }
                return false;
            }
        }
        #endregion

    }

    [Serializable()]
    public partial class ClsSearch_word_Item_Type
    {
        #region Private Members
        /// <summary>
        /// Backing fields for the two key properties; the setters write here, and GetRecord(dr)
        /// fills them through those setters.
        /// </summary>
        long df_si_sw_id = 0;
        long df_si_type_id = 0;
        /// <summary>
        /// Initial value of BasicQueryString, selecting every column of Search_word_Item_Type; the
        /// property setter can replace it.
        /// </summary>
        string basicQueryString = "SELECT * FROM [Search_word_Item_Type]";
        #endregion

        #region Public Members
        /// <summary>
        /// SQL texts tested in list order by DependanciesExist, each passed to
        /// ClsFenmevik.sqlEngine.DataExists.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();
        /// <summary>
        /// Set by the matching property setters and cleared together by ResetChangesFlags.
        /// </summary>
        public bool si_sw_id_changed = false;
        public bool si_type_id_changed = false;
        #endregion

        /// <summary>
        /// Receives every value assigned through the key setters, and GetRecord(dr) copies the
        /// loaded values into it again.
        /// </summary>
        private OldData oldData = new OldData();

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public ClsSearch_word_Item_Type()
        {
        }
        /// <summary>
        /// Constructor by key fields
        /// </summary>
        /// <param name="si_sw_id">si_sw_id</param>
        /// <param name="si_type_id">si_type_id</param>
        public ClsSearch_word_Item_Type(long si_sw_id, long si_type_id)
        {
            // Assigns through the setters, so an object built this way starts with both change
            // flags set and oldData equal to the given keys.
            this.si_sw_id = si_sw_id;
            this.si_type_id = si_type_id;
        }
        #endregion

        /// <summary>
        /// Tests if composite foreign keys exist
        /// </summary>
        /// <param name="dependancyExists">returns true if composite foreign key exists</param>
        /// <returns>status of operation</returns>
        public bool DependanciesExist(out bool dependancyExists)
        {
            // Starts as true, so with an empty relationshipChecks list the method returns true
            // with dependancyExists still true.
            dependancyExists = true;
            try
            {
                // Checks stop at the first one that reports existing data; a DataExists failure
                // returns false at once, leaving dependancyExists as that call set it.
                foreach (string Relationship in relationshipChecks)
                {
                    if (!ClsFenmevik.sqlEngine.DataExists(Relationship, out dependancyExists))
                        return false;
                    if (dependancyExists == true)
                        return true;
                }
                // Reached after a non-empty list has been fully checked with no hit, so
                // dependancyExists holds the last check's false.
                return true;
            }
            catch (Exception e)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode) throw e;
            }
            return false;
        }

        public override string ToString()
        {
            // Returns the table name rather than any field value, so the text is the same for
            // every instance.
            return "Search_word_Item_Type";
        }

        [Serializable()]
        private class OldData
        {
            public long si_sw_id = 0;
            public long si_type_id = 0;
        }

        #region Accessors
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

        public long si_sw_id
        {
            get
            {
                return df_si_sw_id;
            }
            set
            {
                // Every assignment also overwrites oldData and raises the change flag, including
                // the assignments made while loading a row.
                df_si_sw_id = value;
                oldData.si_sw_id = value;
                si_sw_id_changed = true;
            }
        }
        public long si_type_id
        {
            get
            {
                return df_si_type_id;
            }
            set
            {
                // Same pattern as si_sw_id: value, oldData and flag are all updated on every set.
                df_si_type_id = value;
                oldData.si_type_id = value;
                si_type_id_changed = true;
            }
        }

        /// <summary>
        /// Resets table changes flags
        /// </summary>
        public void ResetChangesFlags()
        {
            // Both flags are cleared together; there is no per-column reset.
            si_sw_id_changed = false;
            si_type_id_changed = false;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Gets Search_word_Item_Type class by data reader
        /// </summary>
        /// <param name="dr">data reader</param>
        /// <param name="Search_word_Item_Type">returns Search_word_Item_Type class</param>
        /// <returns>status of operation</returns>
        public bool GetRecord(SqlDataReader dr, out ClsSearch_word_Item_Type Search_word_Item_Type)
        {
            // Reads one row by calling dr.Read() itself, so each call advances the caller's reader
            // by one row; the reader is left open for the caller to close.
            Search_word_Item_Type = new ClsSearch_word_Item_Type();

            try
            {
                // An exhausted reader yields true with a null result, matching the not-found
                // convention of GetRecord(string, out).
                if (dr.Read())
                {
                    // A NULL column becomes 0 through the setter, which also raises the change
                    // flag; the reset below clears it again.
                    if (!Convert.IsDBNull(dr["si_sw_id"]))
                    {
                        Search_word_Item_Type.si_sw_id = Convert.ToInt64(dr["si_sw_id"].ToString());
                    }
                    else { Search_word_Item_Type.si_sw_id = 0; }
                    Search_word_Item_Type.oldData.si_sw_id = Search_word_Item_Type.si_sw_id;
                    if (!Convert.IsDBNull(dr["si_type_id"]))
                    {
                        Search_word_Item_Type.si_type_id = Convert.ToInt64(dr["si_type_id"].ToString());
                    }
                    else { Search_word_Item_Type.si_type_id = 0; }
                    Search_word_Item_Type.oldData.si_type_id = Search_word_Item_Type.si_type_id;
                    // Without this reset the loaded object would report both columns as changed,
                    // since the setters flagged them while loading.
                    Search_word_Item_Type.ResetChangesFlags();
                }
                else { Search_word_Item_Type = null; }
                return true;
            }
            catch (Exception e)
            {
                // debugMode shows the message and debugExceptionsMode rethrows; otherwise the null
                // result and false return are the only signal.
                if (ClsFenmevik.debugMode) MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode) throw e;
            }
            Search_word_Item_Type = null;
            return false;
        }
        #endregion
    }
}
