/*
 * Maps rows of the two-column Search_word_product_lines table to objects and writes them back, and
 * also declares fields, constructors, change tracking and a dependency check for ClsSubCategory.
 * Every read copies each column into the object and into its oldData snapshot, then clears the
 * change flags, so later edits can be detected. Add and Update write only the columns whose
 * changed flag is set. Each write either runs at once through sqlEngine or is appended to
 * caller-owned transaction and parameter lists for a batch. After a write succeeds or is queued,
 * oldData and the flags are synced, and the statement is replicated only when both
 * ClsFenmevik.replicationActive and the class's own replicationActive are true.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using GenericDBEngine;

public static partial class ClsFenmevik
{
    #region classes
    public partial class ClsSearch_word_product_lines
    {
        #region constructors

        /// <summary>
        /// Snapshot of the last values loaded from or written to the database; readers copy each
        /// column here and successful writes resync it; both values start at 0.
        /// </summary>
        [Serializable]
        private class OldData
        {
            public Int64 sp_sw_id = 0;
            public Int64 sp_pl_id = 0;
        }

        #endregion

        #region retrieval and updates

        /// <summary>
        /// Loads the first row matching a caller-written SQL condition into a new instance; returns
        /// true with a null out value when no row matches, and false with null on error.
        /// </summary>
        public bool GetRecord(string condition, out ClsSearch_word_product_lines Search_word_product_lines)
        {
            // The condition is appended after WHERE as written, so it must be valid SQL and may
            // carry a trailing ORDER BY, which GetNext and GetPrevious rely on.
            string queryString = "SELECT * FROM [Search_word_product_lines]";
            queryString += " WHERE " + condition;

            Search_word_product_lines = new ClsSearch_word_product_lines();

            SqlEngine driver;
            SqlDataReader reader;

            try
            {
                // Opens its own SqlEngine from ClsFenmevik.connectionString instead of using the
                // shared sqlEngine that GetRecords and GetAll use.
                driver = new SqlEngine(ClsFenmevik.connectionString);
                if (!driver.ReadData(queryString, out reader))
                    throw new Exception("Error in Get function");

                // Only the first row is read; any further matching rows are ignored, so the ORDER
                // BY in the condition decides which row is returned.
                if (reader.Read())
                {
                    // A database NULL is stored as 0, so a NULL column and a stored 0 look the
                    // same after loading.
                    if (!Convert.IsDBNull(reader["sp_sw_id"]))
                        Search_word_product_lines.sp_sw_id = Convert.ToInt64(reader["sp_sw_id"].ToString());
                    else
                        Search_word_product_lines.sp_sw_id = 0;
                    // Mirroring the loaded value into oldData gives later writes a baseline to
                    // compare against.
                    Search_word_product_lines.oldData.sp_sw_id = Search_word_product_lines.sp_sw_id;


                    if (!Convert.IsDBNull(reader["sp_pl_id"]))
                        Search_word_product_lines.sp_pl_id = Convert.ToInt64(reader["sp_pl_id"].ToString());
                    else
                        Search_word_product_lines.sp_pl_id = 0;
                    Search_word_product_lines.oldData.sp_pl_id = Search_word_product_lines.sp_pl_id;

                    // Called after the fields are assigned so the loaded values do not count as
                    // user edits in a later Add or Update.
                    Search_word_product_lines.ResetChangesFlags();
                }
                else
                    Search_word_product_lines = null;

                reader.Close();
                // Reached both when a row was loaded and when none matched, so callers must test
                // the out value as well as the return value.
                return true;
            }
            catch (Exception Exception)
            {
                // Error policy shared by the data methods: show the message when debugMode is on,
                // rethrow when debugExceptionsMode is on, and otherwise report failure through the
                // return value.
                if (debugMode)
                    MessageBox.Show(Exception.Message);
                if (debugExceptionsMode)
                    throw Exception;
            }
            // Reached only after a caught exception, so the out value never holds a half-filled
            // object on failure.
            Search_word_product_lines = null;
            return false;
        }

        /// <summary>
        /// Using prmary key values to retrieve the record
        /// </summary>
       /// <returns></returns>
        public bool GetRecord()
        {
            // The outer try catches failures while the query is built; the inner one catches
            // database and read failures; both paths return false unless debugExceptionsMode
            // rethrows.
            try
            {
                // Each key test ends in " AND ", and the last one is cut by removing five
                // characters; with df_sp_sw_id 3 and df_sp_pl_id 7 the result is " WHERE
                // sp_sw_id='3' AND sp_pl_id='7'".
                string condition = " WHERE ";
                condition += "sp_sw_id='" + df_sp_sw_id.ToString() + "' AND ";
                condition += "sp_pl_id='" + df_sp_pl_id.ToString() + "' AND ";

                condition = condition.Substring(0, condition.Length - 5);

                string queryString = "SELECT * FROM [Search_word_product_lines]" + condition;

                try
                {
                    SqlEngine driver = new SqlEngine(ClsFenmevik.connectionString);

                    SqlDataReader reader;
                    if (!driver.ReadData(queryString, out reader))
                        throw new Exception("Error in Get function");

                    // The row found by the current key values is loaded into this instance rather
                    // than a new one.
                    if (reader.Read())
                    {
                        if (!Convert.IsDBNull(reader["sp_sw_id"]))
                            this.sp_sw_id = Convert.ToInt64(reader["sp_sw_id"].ToString());
                        else
                            this.sp_sw_id = 0;
                        oldData.sp_sw_id = this.sp_sw_id;


                        if (!Convert.IsDBNull(reader["sp_pl_id"]))
                            this.sp_pl_id = Convert.ToInt64(reader["sp_pl_id"].ToString());
                        else
                            this.sp_pl_id = 0;
                        oldData.sp_pl_id = this.sp_pl_id;

                        this.ResetChangesFlags();
                    }
                    else
                    {
                        // Unlike the condition overload, a missing row counts as a failure: the
                        // reader is closed first, then the thrown exception sends control to the
                        // inner catch, which returns false.
                        reader.Close();
                        throw new Exception("Record not found");
                    }

                    reader.Close();
                }
                catch (Exception Exception)
                {
                    if (debugMode)
                        MessageBox.Show(Exception.Message);
                    if (debugExceptionsMode)
                        throw Exception;
                    return false;
                }
            }
            catch (Exception Exception)
            {
                if (debugMode)
                    MessageBox.Show(Exception.Message);
                if (debugExceptionsMode)
                    throw Exception;
                return false;
            }
            // Reached only when a row was found and loaded.
            return true;
        }

        /// <summary>
        /// Using prmary key values to retrieve the record
        /// Returns new instance of the object
        /// </summary>
        /// <param name="Search_word_product_lines"></param>
        /// <returns></returns>
        public bool GetRecord(out ClsSearch_word_product_lines Search_word_product_lines)
        {
            // Builds the same key condition as the parameterless GetRecord, but fills a new
            // instance that starts from the two-key constructor and leaves this one unchanged.
            string condition = " WHERE ";
            condition += "sp_sw_id='" + df_sp_sw_id.ToString() + "' AND ";
            condition += "sp_pl_id='" + df_sp_pl_id.ToString() + "' AND ";

            condition = condition.Substring(0, condition.Length - 5);

            // If no row matches, this instance is replaced by null further down, even though the
            // method still returns true.
            Search_word_product_lines = new ClsSearch_word_product_lines(df_sp_sw_id, df_sp_pl_id);

            string queryString = "SELECT * FROM [Search_word_product_lines]" + condition;

            SqlEngine driver;
            SqlDataReader reader;
            try
            {
                driver = new SqlEngine(ClsFenmevik.connectionString);
                if (!driver.ReadData(queryString, out reader))
                    throw new Exception("Error in Get function");

                if (reader.Read())
                {
                    if (!Convert.IsDBNull(reader["sp_sw_id"]))
                        Search_word_product_lines.sp_sw_id = Convert.ToInt64(reader["sp_sw_id"].ToString());
                    else
                        Search_word_product_lines.sp_sw_id = 0;
                    Search_word_product_lines.oldData.sp_sw_id = Search_word_product_lines.sp_sw_id;


                    if (!Convert.IsDBNull(reader["sp_pl_id"]))
                        Search_word_product_lines.sp_pl_id = Convert.ToInt64(reader["sp_pl_id"].ToString());
                    else
                        Search_word_product_lines.sp_pl_id = 0;
                    Search_word_product_lines.oldData.sp_pl_id = Search_word_product_lines.sp_pl_id;

                    Search_word_product_lines.ResetChangesFlags();
                }
                else
                    Search_word_product_lines = null;

                reader.Close();
                return true;
            }
            catch (Exception Exception)
            {
                if (debugMode)
                    MessageBox.Show(Exception.Message);
                if (debugExceptionsMode)
                    throw Exception;
            }
            Search_word_product_lines = null;
            return false;
        }

        /// <summary>
        /// Loads every row matching a caller-written condition into new instances, in the order the
        /// database returns them; an empty result gives an empty list and true.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList Search_word_product_linesRecords)
        {
            // The list is created before the query runs, so after a failure it can still hold the
            // rows read before the error.
            Search_word_product_linesRecords = new ArrayList();

            ClsSearch_word_product_lines recSearch_word_product_lines;
            string queryString = "SELECT * FROM [Search_word_product_lines]";

            queryString += " WHERE " + condition;

            SqlDataReader reader;
            try
            {
                // Uses the shared sqlEngine, so these reads go through the same engine as the
                // writes below.
                if (!sqlEngine.ReadData(queryString, out reader))
                    throw new Exception("Error in Get function");

                // Each row gets its own instance, with oldData filled and flags cleared exactly as
                // in GetRecord.
                while (reader.Read())
                {
                    recSearch_word_product_lines = new ClsSearch_word_product_lines();

                    if (!Convert.IsDBNull(reader["sp_sw_id"]))
                        recSearch_word_product_lines.sp_sw_id = Convert.ToInt64(reader["sp_sw_id"].ToString());
                    else
                        recSearch_word_product_lines.sp_sw_id = 0;
                    recSearch_word_product_lines.oldData.sp_sw_id = recSearch_word_product_lines.sp_sw_id;


                    if (!Convert.IsDBNull(reader["sp_pl_id"]))
                        recSearch_word_product_lines.sp_pl_id = Convert.ToInt64(reader["sp_pl_id"].ToString());
                    else
                        recSearch_word_product_lines.sp_pl_id = 0;
                    recSearch_word_product_lines.oldData.sp_pl_id = recSearch_word_product_lines.sp_pl_id;

                    recSearch_word_product_lines.ResetChangesFlags();
                    Search_word_product_linesRecords.Add(recSearch_word_product_lines);
                }
                reader.Close();
                return true;
            }
            catch (Exception Exception)
            {
                if (debugMode)
                    MessageBox.Show(Exception.Message);
                if (debugExceptionsMode)
    				throw Exception;
            }
            return false;
        }
        /// <summary>
        /// Switch for this class alone; the write methods replicate only when both this and
        /// ClsFenmevik.replicationActive are true, so setting this to false stops replication of
        /// this table only.
        /// </summary>
        public static bool replicationActive = true;

        /// <summary>
        /// Get all records from the table
        /// </summary>
        /// <param name="Search_word_product_linesRecords"></param>
        /// <returns></returns>
        public bool GetAll(out ArrayList Search_word_product_linesRecords)
        {
            // Same per-row loading as GetRecords, but with no WHERE clause, so every row of the
            // table is returned.
            Search_word_product_linesRecords = new ArrayList();

            ClsSearch_word_product_lines recSearch_word_product_lines;
            string queryString = "SELECT * FROM [Search_word_product_lines]";

            SqlDataReader reader;
            try
            {
                if (!sqlEngine.ReadData(queryString, out reader))
                    throw new Exception("Error in Get function");

                while (reader.Read())
                {
                    recSearch_word_product_lines = new ClsSearch_word_product_lines();

                    if (!Convert.IsDBNull(reader["sp_sw_id"]))
                        recSearch_word_product_lines.sp_sw_id = Convert.ToInt64(reader["sp_sw_id"].ToString());
                    else
                        recSearch_word_product_lines.sp_sw_id = 0;
                    recSearch_word_product_lines.oldData.sp_sw_id = recSearch_word_product_lines.sp_sw_id;


                    if (!Convert.IsDBNull(reader["sp_pl_id"]))
                        recSearch_word_product_lines.sp_pl_id = Convert.ToInt64(reader["sp_pl_id"].ToString());
                    else
                        recSearch_word_product_lines.sp_pl_id = 0;
                    recSearch_word_product_lines.oldData.sp_pl_id = recSearch_word_product_lines.sp_pl_id;

                    recSearch_word_product_lines.ResetChangesFlags();
                    Search_word_product_linesRecords.Add(recSearch_word_product_lines);
                }
                reader.Close();

                if (Search_word_product_linesRecords.Count == 0)
                    recSearch_word_product_lines = null;
                return true;
            }
            catch (Exception Exception)
            {
                if (debugMode)
                    MessageBox.Show(Exception.Message);
                if (debugExceptionsMode)
                    throw Exception;
            }
            return false;
        }

        /// <summary>
        /// Finds the row with the smallest colName value above cmpValue; for example, colName
        /// "sp_sw_id" and cmpValue "5" give the condition "sp_sw_id&gt;'5' ORDER BY sp_sw_id", and
        /// GetRecord keeps the first row.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsSearch_word_product_lines nextRecord)
        {
            // Single quotes in cmpValue are doubled so they stay inside the literal; a null
            // cmpValue becomes an empty literal, because string concatenation treats null as
            // empty.
            return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Same as GetNext, with sqlCondition joined to the comparison by AND, placed before the
        /// ORDER BY.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsSearch_word_product_lines nextRecord)
        {
            return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Mirror of GetNext: a less-than test with descending order gives the largest colName
        /// value below cmpValue.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsSearch_word_product_lines prevRecord)
        {
            return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Same as GetPrevious, with sqlCondition joined by AND before the descending ORDER BY.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsSearch_word_product_lines prevRecord)
        {
            return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Returns the row with the lowest colName value by passing the open reader to the
        /// reader-based GetRecord overload.
        /// </summary>
        public bool GetFirst(string colName, out ClsSearch_word_product_lines firstRecord)
        {
            firstRecord = null;
            SqlDataReader reader;
            // A failed query returns false with a null out value; there is no try block here, so
            // the exception below reaches the caller whatever the debug flags are.
            if (!sqlEngine.ReadData("SELECT * FROM [Search_word_product_lines] ORDER BY " + colName, out reader))
                return false;
            else
            {
                if (!GetRecord(reader, out firstRecord))
                    throw new Exception("Error in Get function");
                reader.Close();
                return true;
            }
        }

        /// <summary>
        /// Same as GetFirst, with sqlCondition limiting the rows before they are ordered.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsSearch_word_product_lines firstRecord)
        {
            firstRecord = null;
            SqlDataReader reader;
            if (!sqlEngine.ReadData("SELECT * FROM [Search_word_product_lines] WHERE " + sqlCondition + " ORDER BY " + colName, out reader))
                return false;
            else
            {
                if (!GetRecord(reader, out firstRecord))
                    throw new Exception("Error in Get function");
                reader.Close();
                return true;
            }
        }

        /// <summary>
        /// Same as GetFirst, with a descending order, so the row with the highest colName value is
        /// returned.
        /// </summary>
        public bool GetLast(string colName, out ClsSearch_word_product_lines lastRecord)
        {
            lastRecord = null;
            SqlDataReader reader;
            if (!sqlEngine.ReadData("SELECT * FROM [Search_word_product_lines] ORDER BY " + colName + " DESC", out reader))
                return false;
            else
            {
                if (!GetRecord(reader, out lastRecord))
                    throw new Exception("Error in Get function");
                reader.Close();
                return true;
            }
        }

        /// <summary>
        /// Descending counterpart of the conditional GetFirst.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsSearch_word_product_lines lastRecord)
        {
            lastRecord = null;
            SqlDataReader reader;
            if (!sqlEngine.ReadData("SELECT * FROM [Search_word_product_lines] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out reader))
                return false;
            else
            {
                if (!GetRecord(reader, out lastRecord))
                    throw new Exception("Error in Get function");
                reader.Close();
                return true;
            }
        }

        /// <summary>
        /// Add new record to database
        /// </summary>
        /// <returns></returns>
        public bool Add()
        {
            // Builds an INSERT from only the columns whose changed flag is set and runs it at once
            // through sqlEngine.
            string insertString;
            string values = "";
            string columns = "";
            ArrayList parameters = new ArrayList();

            try
            {
                // Values are written as N'' string literals in the statement text, in the same
                // order as their column names, so the two lists always line up.
                if (sp_sw_id_changed) { columns += "sp_sw_id,"; values += "N'" + sp_sw_id.ToString() + "',"; }

                if (sp_pl_id_changed) { columns += "sp_pl_id,"; values += "N'" + sp_pl_id.ToString() + "',"; }

                // With no changed column there is nothing to insert; the method returns true
                // without touching the database, oldData or the flags.
                if (columns == "")
                    return true;

                // Both lists end in a comma after the last entry, and one character is cut from
                // each.
                columns = columns.Substring(0, columns.Length - 1);
                values = values.Substring(0, values.Length - 1);

                // With both flags set and values 4 and 9 this gives "INSERT INTO
                // [Search_word_product_lines] (sp_sw_id,sp_pl_id) VALUES (N'4',N'9')".
                insertString = "INSERT INTO [Search_word_product_lines] (" + columns + ") VALUES (" + values + ")";

                // The parameter overload of NonQueryCommand runs only when parameters has entries;
                // a failed command throws, so the steps below are skipped.
                if (parameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(insertString))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else
                    if (!sqlEngine.NonQueryCommand(insertString, parameters))
                        throw new Exception("Error in Add function, can not execute sql statement");

                // Runs only after the insert succeeded: it syncs the snapshot and clears the
                // flags, so calling Add again with no edits does nothing.
                oldData.sp_sw_id = this.sp_sw_id;
                oldData.sp_pl_id = this.sp_pl_id;
                ResetChangesFlags();

                // Replication runs after the local write and receives the same statement text that
                // was executed.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (parameters.Count == 0) ClsFenmevik.Replicate(insertString); 
                        else ClsFenmevik.Replicate(insertString, parameters); 
                return true;
            }
            catch (Exception Exception)
            {
                if (debugMode)
                    MessageBox.Show(Exception.Message);
                if (debugExceptionsMode)
    				throw Exception;
            }
            return false;
        }

        /// <summary>
        /// Builds the same INSERT as Add but does not run it: it appends the statement to
        /// transactions and a matching parameter list to parameters, so the caller can execute the
        /// batch.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string insertString;
            string values = "";
            string columns = "";
            ArrayList parameters2 = new ArrayList();

            try
            {
                if (sp_sw_id_changed) { columns += "sp_sw_id,"; values += "N'" + sp_sw_id.ToString() + "',"; }

                if (sp_pl_id_changed) { columns += "sp_pl_id,"; values += "N'" + sp_pl_id.ToString() + "',"; }

                if (columns == "")
                    return true;

                columns = columns.Substring(0, columns.Length - 1);
                values = values.Substring(0, values.Length - 1);

                insertString = "INSERT INTO [Search_word_product_lines] (" + columns + ") VALUES (" + values + ")";

                // The two lists are appended together so that entry i of parameters belongs to
                // statement i of transactions.
                transactions.Add(insertString);
                parameters.Add(parameters2);

                // The snapshot is synced and the flags are cleared when the statement is queued,
                // not when the batch later runs.
                oldData.sp_sw_id = this.sp_sw_id;
                oldData.sp_pl_id = this.sp_pl_id;
                ResetChangesFlags();

                // The lists are passed by ref, so ReplicateSqlCommands works on the caller's own
                // batch lists.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (parameters2.Count == 0) ClsFenmevik.ReplicateSqlCommands(insertString, ref transactions, ref parameters);
                        else ClsFenmevik.ReplicateSqlCommands(insertString, parameters2, ref transactions, ref parameters);

                return true;
            }
            catch (Exception Exception)
            {
                if (debugMode)
                    MessageBox.Show(Exception.Message);
                if (debugExceptionsMode)
                    throw Exception;
            }
            return false;
        }

        /// <summary>
        /// Delete record from the table
        /// </summary>
        /// <returns></returns>
        public bool Delete()
        {
            // Deletes by both key columns, using the current property values; the trailing " AND "
            // is cut as in the key-based GetRecord, giving "... WHERE sp_sw_id='4' AND
            // sp_pl_id='9'" for values 4 and 9.
            string deleteString = "DELETE FROM [Search_word_product_lines] WHERE sp_sw_id='" +
                    sp_sw_id.ToString() + "' AND sp_pl_id='" +
                    sp_pl_id.ToString() + "' AND ";

            deleteString = deleteString.Substring(0, deleteString.Length - 5);

            try
            {
                // A failed command throws, so the flags are not cleared and nothing is replicated.
                if (!sqlEngine.NonQueryCommand(deleteString))
                    throw new Exception("Error in Delete function");

                // Only the change flags are reset; oldData and the field values keep the deleted
                // row's values.
                ResetChangesFlags();

                // The delete is replicated only after it succeeded locally and only when both
                // replication switches are on.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ClsFenmevik.Replicate(deleteString);
                return true;
            }
            catch (Exception Exception)
            {
                if (debugMode)
                    MessageBox.Show(Exception.Message);
                if (debugExceptionsMode)
    				throw Exception;
            }
            return false;
        }

        /// <summary>
        /// Queues the same DELETE as Delete instead of running it; unlike AddSqlCommands and
        /// UpdateSqlCommands, it leaves the change flags alone.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string deleteString = "DELETE FROM [Search_word_product_lines] WHERE sp_sw_id='" + 
                    sp_sw_id.ToString() + "' AND sp_pl_id='" +
                    sp_pl_id.ToString() + "' AND ";

            deleteString = deleteString.Substring(0, deleteString.Length - 5);

            try
            {
                // An empty parameter list is added alongside the statement to keep transactions
                // and parameters index-aligned.
                transactions.Add(deleteString);
                parameters.Add(new ArrayList());

                // The lists are passed by ref, so ReplicateSqlCommands works on the caller's own
                // batch lists.
                if (ClsFenmevik.replicationActive)
                        if (replicationActive)
                            ClsFenmevik.ReplicateSqlCommands(deleteString, ref transactions, ref parameters);

                return true;
            }
            catch (Exception Exception)
            {
                if (debugMode)
                    MessageBox.Show(Exception.Message);
                if (debugExceptionsMode)
                    throw Exception;
            }
            return false;
        }

        /// <summary>
        ///  Update the table with changed values only
        /// </summary>
        /// <returns></returns>
        public bool Update()
        {
            // Builds an UPDATE whose SET list holds only the flagged columns and runs it through
            // sqlEngine.
            string updateString = "UPDATE [Search_word_product_lines] SET ";
            ArrayList parameters = new ArrayList();
            string columns, condition;

            try
            {
                columns = "";

                // SET values come from the df_ backing fields, written as N'' literals.
                if (sp_sw_id_changed)
                {
                    columns += "sp_sw_id=N'" + df_sp_sw_id.ToString() + "',";
                }

                if (sp_pl_id_changed)
                {
                    columns += "sp_pl_id=N'" + df_sp_pl_id.ToString() + "',";
                }

                // When no flag is set there is nothing to write; the method returns true without
                // touching the database, oldData or the flags.
                if (columns == "")
                    return true;

                updateString += columns;
                // When columns is not empty the statement ends in a comma, which is removed here;
                // with only sp_pl_id flagged and value 9 the SET part becomes "SET sp_pl_id=N'9'".
                if (updateString[updateString.Length - 1] == ',')
                    updateString = updateString.Substring(0, updateString.Length - 1);

                // The WHERE clause names both key columns, with the trailing " AND " cut as in the
                // other key-based methods.
                condition = " WHERE ";
                condition += "sp_sw_id='" + df_sp_sw_id.ToString() + "' AND ";
                condition += "sp_pl_id='" + df_sp_pl_id.ToString() + "' AND ";

                condition = condition.Substring(0, condition.Length - 5);

                updateString += condition;

                if (parameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(updateString))
                        throw new Exception("Error in Update function");
                }
                else
                    if (!sqlEngine.NonQueryCommand(updateString, parameters))
                        throw new Exception("Error in Update function");

                // Runs only after the command succeeded: the snapshot is synced and the flags are
                // cleared, so an immediate second Update does nothing.
                oldData.sp_sw_id = this.sp_sw_id;
                oldData.sp_pl_id = this.sp_pl_id;
                ResetChangesFlags();

                // The executed statement is replicated only when both replication switches are on.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (parameters.Count == 0) ClsFenmevik.Replicate(updateString);
                        else ClsFenmevik.Replicate(updateString, parameters);

                return true;
            }
            catch (Exception Exception)
            {
                if (debugMode)
                    MessageBox.Show(Exception.Message);
                if (debugExceptionsMode)
    				throw Exception;
            }
            return false;
        }

        /// <summary>
        /// Builds the same UPDATE as Update but appends it to the caller's batch lists instead of
        /// running it.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string updateString = "UPDATE [Search_word_product_lines] SET ";
            ArrayList parameters2 = new ArrayList(); 
            string columns, condition;

            try
            {
                columns = "";

                if (sp_sw_id_changed)
                {
                    columns += "sp_sw_id=N'" + df_sp_sw_id.ToString() + "',";
                }

                if (sp_pl_id_changed)
                {
                    columns += "sp_pl_id=N'" + df_sp_pl_id.ToString() + "',";
                }

                if (columns == "")
                    return true;

                updateString += columns;
                if (updateString[updateString.Length - 1] == ',')
                    updateString = updateString.Substring(0, updateString.Length - 1);

                condition = " WHERE ";
                condition += "sp_sw_id='" + df_sp_sw_id.ToString() + "' AND ";
                condition += "sp_pl_id='" + df_sp_pl_id.ToString() + "' AND ";

                condition = condition.Substring(0, condition.Length - 5);

                updateString += condition;

                // The statement and its parameter list are appended together to keep the two lists
                // index-aligned.
                transactions.Add(updateString);
                parameters.Add(parameters2);

                // The snapshot is synced and the flags are cleared when the statement is queued,
                // before the batch runs.
                oldData.sp_sw_id = this.sp_sw_id;
                oldData.sp_pl_id = this.sp_pl_id;
                ResetChangesFlags();

                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (parameters2.Count == 0) ClsFenmevik.ReplicateSqlCommands(updateString, ref transactions, ref parameters);
                        else ClsFenmevik.ReplicateSqlCommands(updateString, parameters2, ref transactions, ref parameters);

                return true;
            }
            catch (Exception Exception)
            {
                if (debugMode)
                    MessageBox.Show(Exception.Message);
                if (debugExceptionsMode)
    				throw Exception;
            }
            return false;
        }

        #endregion

        #region Column Names

        /// <summary>
        /// Returns the column names as strings matching the names used in the queries above, for
        /// use as colName in GetNext, GetPrevious, GetFirst and GetLast.
        /// </summary>
        public static class Column_Names
        {
            static public string sp_sw_id
            {
                get { return "sp_sw_id"; }
            }
            static public string sp_pl_id
            {
                get { return "sp_pl_id"; }
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Containes all the functionality that is implemented without requiring an instance of the class
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// get one record based on some condition, returns a new instance of the object
            /// </summary>
            /// <param name="condition"></param>
            /// <param name="Search_word_product_lines"></param>
            /// <returns></returns>
            static public bool GetRecord(string condition, out ClsSearch_word_product_lines Search_word_product_lines)
            {

                // Static copy of the instance GetRecord(condition, out) that needs no existing
                // object: it takes the first matching row, gives null with true when nothing
                // matches, and gives null with false on error.
                Search_word_product_lines = new ClsSearch_word_product_lines();

                string queryString = "SELECT * FROM [Search_word_product_lines]";

                queryString += " WHERE " + condition;

                SqlEngine driver;
                SqlDataReader reader;
                try
                {
                    // Opens its own SqlEngine from the connection string, like the instance
                    // version.
                    driver = new SqlEngine(ClsFenmevik.connectionString);
                    if (!driver.ReadData(queryString, out reader))
                        throw new Exception("Error in Get function");

                    if (reader.Read())
                    {
                        if (!Convert.IsDBNull(reader["sp_sw_id"]))
                            Search_word_product_lines.sp_sw_id = Convert.ToInt64(reader["sp_sw_id"].ToString());
                        else
                            Search_word_product_lines.sp_sw_id = 0;
                        Search_word_product_lines.oldData.sp_sw_id = Search_word_product_lines.sp_sw_id;


                        if (!Convert.IsDBNull(reader["sp_pl_id"]))
                            Search_word_product_lines.sp_pl_id = Convert.ToInt64(reader["sp_pl_id"].ToString());
                        else
                            Search_word_product_lines.sp_pl_id = 0;
                        Search_word_product_lines.oldData.sp_pl_id = Search_word_product_lines.sp_pl_id;

                        Search_word_product_lines.ResetChangesFlags();
                    }
                    else
                        Search_word_product_lines = null;

                    reader.Close();

                    return true;
                }
                catch (Exception Exception)
                {
                    if (debugMode)
                        MessageBox.Show(Exception.Message);
                    if (debugExceptionsMode)
						throw Exception;
                }
                Search_word_product_lines = null;
                return false;
            }

            /// <summary>
            /// get all records based on some condition
            /// </summary>
            /// <param name="condition"></param>
            /// <param name="Search_word_product_linesRecords"></param>
            /// <returns></returns>
            static public bool GetRecords(string condition, out ArrayList Search_word_product_linesRecords)
            {
                // Static copy of the instance GetRecords; sqlEngine is reached from a static
                // method here, so it is a static member shared with the instance methods.
                Search_word_product_linesRecords = new ArrayList();

                ClsSearch_word_product_lines recSearch_word_product_lines;
                string queryString = "SELECT * FROM [Search_word_product_lines]";
                queryString += " WHERE " + condition;

                SqlDataReader reader;
                try
                {
                    // A failed read throws into the catch below, which returns false and leaves
                    // any rows already read in the list.
                    if (!sqlEngine.ReadData(queryString, out reader))
                        throw new Exception("Error in Get function");

                    while (reader.Read())
                    {
                        recSearch_word_product_lines = new ClsSearch_word_product_lines();

                        if (!Convert.IsDBNull(reader["sp_sw_id"]))
                            recSearch_word_product_lines.sp_sw_id = Convert.ToInt64(reader["sp_sw_id"].ToString());
                        else
                            recSearch_word_product_lines.sp_sw_id = 0;
                        recSearch_word_product_lines.oldData.sp_sw_id = recSearch_word_product_lines.sp_sw_id;


                        if (!Convert.IsDBNull(reader["sp_pl_id"]))
                            recSearch_word_product_lines.sp_pl_id = Convert.ToInt64(reader["sp_pl_id"].ToString());
                        else
                            recSearch_word_product_lines.sp_pl_id = 0;
                        recSearch_word_product_lines.oldData.sp_pl_id = recSearch_word_product_lines.sp_pl_id;

                        recSearch_word_product_lines.ResetChangesFlags();
                        Search_word_product_linesRecords.Add(recSearch_word_product_lines);
                    }
                    reader.Close();
                    return true;
                }
                catch (Exception Exception)
                {
                    if (debugMode)
                        MessageBox.Show(Exception.Message);
                    if (debugExceptionsMode)
						throw Exception;
                }
                return false;
            }

            /// <summary>
            /// Get all records from the table
            /// </summary>
            /// <param name="Search_word_product_linesRecords"></param>
            /// <returns></returns>
            static public bool GetAll(out ArrayList Search_word_product_linesRecords)
            {
                // Static copy of the instance GetAll: one new instance per row of the whole table,
                // each with its snapshot filled and its flags cleared.
                Search_word_product_linesRecords = new ArrayList();

                ClsSearch_word_product_lines recSearch_word_product_lines;
                string queryString = "SELECT * FROM [Search_word_product_lines]";

                SqlDataReader reader;
                try
                {
                    if (!sqlEngine.ReadData(queryString, out reader))
                        throw new Exception("Error in Get function");

                    while (reader.Read())
                    {
                        recSearch_word_product_lines = new ClsSearch_word_product_lines();

                        if (!Convert.IsDBNull(reader["sp_sw_id"]))
                            recSearch_word_product_lines.sp_sw_id = Convert.ToInt64(reader["sp_sw_id"].ToString());
                        else
                            recSearch_word_product_lines.sp_sw_id = 0;
                        recSearch_word_product_lines.oldData.sp_sw_id = recSearch_word_product_lines.sp_sw_id;


                        if (!Convert.IsDBNull(reader["sp_pl_id"]))
                            recSearch_word_product_lines.sp_pl_id = Convert.ToInt64(reader["sp_pl_id"].ToString());
                        else
                            recSearch_word_product_lines.sp_pl_id = 0;
                        recSearch_word_product_lines.oldData.sp_pl_id = recSearch_word_product_lines.sp_pl_id;

                        recSearch_word_product_lines.ResetChangesFlags();
                        Search_word_product_linesRecords.Add(recSearch_word_product_lines);
                    }
                    reader.Close();

                    if (Search_word_product_linesRecords.Count == 0)
                        recSearch_word_product_lines = null;
                    return true;
                }
                catch (Exception Exception)
                {
                    if (debugMode)
                        MessageBox.Show(Exception.Message);
                    if (debugExceptionsMode)
						throw Exception;
                }
                return false;
            }
        }

        #endregion

    }

    [Serializable]
    public partial class ClsSubCategory
    {
        #region class members

        /// <summary>
        /// Backing fields for the SubCategory columns; the nullable types let the category id,
        /// update date and status hold no value.
        /// </summary>
        private int df_subcateg_id;
        private string df_subcateg_name_en;
        private string df_subcateg_name_ar;
        private string df_subcateg_url;
        private int? df_subcateg_categ_id;
        private DateTime? df_subcateg_update_date;
		private int? df_subcateg_status;
		
		/// <summary>
		/// Default query for the SubCategory table; the public BasicQueryString property can
		/// replace it.
		/// </summary>
		private string basicQueryString = "SELECT * FROM [SubCategory]";
		/// <summary>
		/// Each entry is read as a SQL string by DependanciesExist; an entry that is not a string
		/// makes the loop throw, which the method's catch handles.
		/// </summary>
		public ArrayList relationshipChecks = new ArrayList();

        /// <summary>
        /// Set by the property setters when a value changes; nothing in this class clears them, and
        /// the subcateg_id setter never sets its flag.
        /// </summary>
        public bool subcateg_id_changed = false;
        public bool subcateg_name_en_changed = false;
        public bool subcateg_name_ar_changed = false;
        public bool subcateg_url_changed = false;
        public bool subcateg_categ_id_changed = false;
        public bool subcateg_update_date_changed = false;
        public bool subcateg_status_changed = false;

        #endregion

        #region constructors

        /// <summary>
        /// Holds the last value assigned through each setter; the setters compare against it, not
        /// against the backing field.
        /// </summary>
        private OldData oldData = new OldData();
        
        public ClsSubCategory()
        {
        }

        /// <summary>
        /// Assigns the id through its property, which also writes oldData but sets no changed flag.
        /// </summary>
        public ClsSubCategory(int subcateg_id)
        {
            this.subcateg_id = subcateg_id;
        }

        #endregion

        #region Dependancies

        /// <summary>
        /// Runs each query in relationshipChecks through sqlEngine.DataExists and stops at the
        /// first query that fails or that finds data.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            // Starts as true, so an empty relationshipChecks list skips the loop and reports that
            // dependencies exist.
            dependancyExists = true;
            try
            {
                // Returns false with whatever value DataExists left when a check cannot run;
                // returns true with dependancyExists true as soon as one check finds data.
                foreach (string dependancyCheck in relationshipChecks)
                    if (!sqlEngine.DataExists(dependancyCheck, out dependancyExists))
                        return false;
                    else if (dependancyExists)
                        return true;
                // Reached when every check ran and none found data, so dependancyExists holds the
                // false result of the last check.
                return true;
            }
            catch (Exception Exception)
            {
                if (debugMode)
                    MessageBox.Show(Exception.Message);
                if (debugExceptionsMode)
                    throw Exception;
            }
            return false;
        }

        /// <summary>
        /// Returns a fixed label, the same for every instance whatever its values.
        /// </summary>
        public override string ToString()
        {
            return "SubCategory";
        }

        #endregion

        #region public accessors

        public string BasicQueryString
        {
            get { return basicQueryString; }
            set { basicQueryString = value; }
        }

        /// <summary>
        /// Writes both the field and the snapshot without marking a change.
        /// </summary>
        public int subcateg_id
        {
            get { return df_subcateg_id; }
            set
            {
                df_subcateg_id = value;
                oldData.subcateg_id = value;
            }
        }

        /// <summary>
        /// A value equal to the snapshot is ignored and leaves the flag as it was; any other value
        /// updates the field and the snapshot and sets the flag.
        /// </summary>
        public string subcateg_name_en
        {
            get { return df_subcateg_name_en; }
            set
            {
                // Since the snapshot follows every accepted assignment, setting "B" and then the
                // loaded "A" again keeps the flag set instead of clearing it.
                if (oldData.subcateg_name_en != value)
                {
                    df_subcateg_name_en = value;
                    oldData.subcateg_name_en = value;
                    subcateg_name_en_changed = true;
                }
            }
        }

        public string subcateg_name_ar
        {
            get { return df_subcateg_name_ar; }
            set
            {
                if (oldData.subcateg_name_ar != value)
                {
                    df_subcateg_name_ar = value;
                    oldData.subcateg_name_ar = value;
                    subcateg_name_ar_changed = true;
                }
            }
        }

        public string subcateg_url
        {
            get { return df_subcateg_url; }
            set
            {
                if (oldData.subcateg_url != value)
                {
                    df_subcateg_url = value;
                    oldData.subcateg_url = value;
                    subcateg_url_changed = true;
                }
            }
        }

        /// <summary>
        /// Uses the lifted != on int?, so null compared with null counts as no change, while null
        /// against any number counts as a change.
        /// </summary>
        public int? subcateg_categ_id
        {
            get { return df_subcateg_categ_id; }
            set
            {
                if (oldData.subcateg_categ_id != value)
                {
                    df_subcateg_categ_id = value;
                    oldData.subcateg_categ_id = value;
                    subcateg_categ_id_changed = true;
                }
            }
        }

        /// <summary>
        /// Same rule for DateTime?: two nulls or two equal dates leave the flag alone, and anything
        /// else updates the field and the snapshot and sets the flag.
        /// </summary>
        public DateTime? subcateg_update_date
        {
            get { return df_subcateg_update_date; }
            set
            {
                if (oldData.subcateg_update_date != value)
                {
                    df_subcateg_update_date = value;
                    oldData.subcateg_update_date = value;
                    subcateg_update_date_changed = true;
                }
            }
        }

		#endregion

    }
    #endregion
}
