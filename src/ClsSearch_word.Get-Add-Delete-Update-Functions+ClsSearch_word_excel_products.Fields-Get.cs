/*
 * Maps rows of the [Search_word] table to ClsSearch_word objects and writes them back, and starts
 * the row type for [Search_word_excel_products]. Each read builds a SELECT string and runs it
 * through a SqlEngine. It copies every column into both the live property and the oldData
 * snapshot, then clears the change flags, so a freshly read object reports nothing changed. Add
 * and Update put into SQL only the columns whose _changed flag is set, run it, refresh oldData and
 * clear the flags; the SqlCommands variants instead append the statement to caller-owned lists for
 * a later batch. Every write passes its statement on for replication when both replicationActive
 * flags are true. Most methods catch errors, show or rethrow them depending on debugMode and
 * debugExceptionsMode, and report failure as false.
 */
using GenericDBEngine;
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;

public static partial class ClsFenmevik
{
    public partial class ClsSearch_word
    {
	/// <summary>
	/// Class-level switch checked together with ClsFenmevik.replicationActive; replication runs
	/// only when both are true.
	/// </summary>
	public static bool replicationActive = true;

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil; null is returned as null rather than an empty string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

         /// <summary>
         /// condition is pasted after WHERE word for word, so it may also carry an ORDER BY, which
         /// GetNext and GetPrevious rely on. Only the first row is read. On success the result is
         /// true with Search_word null when no row matched. On a caught error it is false with
         /// Search_word null, so callers must check both the return value and the out value.
         /// </summary>
         public bool GetRecord(string condition, out ClsSearch_word Search_word)
        {
            string strQuery = "SELECT * FROM [Search_word]";
            strQuery = strQuery + " WHERE " + condition;

            Search_word = new ClsSearch_word();
            SqlEngine se;
            SqlDataReader dr;
            try
            {
                // Opens its own SqlEngine from connectionString rather than using the shared
                // sqlEngine that GetRecords and GetAll use.
                se = new SqlEngine(connectionString);
                if (!se.ReadData(strQuery, out dr))
                    throw new Exception("Error in Get function");

                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["sw_id"]))
                        Search_word.sw_id = Convert.ToInt64(dr["sw_id"].ToString());
                    else
                        Search_word.sw_id = 0;
                    // Each column is copied into oldData right after it is set, so the snapshot
                    // matches what was just read.
                    Search_word.oldData.sw_id = Search_word.sw_id;

                    if (!Convert.IsDBNull(dr["sw_word"]))
                        Search_word.sw_word = Convert.ToString(dr["sw_word"].ToString());
                    else
                        Search_word.sw_word = null;
                    Search_word.oldData.sw_word = Search_word.sw_word;

                    if (!Convert.IsDBNull(dr["sw_char_count"]))
                        Search_word.sw_char_count = Convert.ToInt32(dr["sw_char_count"].ToString());
                    else
                        Search_word.sw_char_count = 0;
                    Search_word.oldData.sw_char_count = Search_word.sw_char_count;

                    // Clears the flags that the property setters may have raised while the row was
                    // copied in, so the object starts out unchanged.
                    Search_word.ResetChangesFlags();
                }
                else
                    Search_word = null;
                // The reader is closed on the no-row path too, since both branches fall through to
                // here.
                dr.Close();

                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            Search_word = null;
            return false;
        }

        /// <summary>
        /// Reloads this same instance by its current key instead of returning a new object. A
        /// missing row is treated as an error, so the result is false rather than true with nothing
        /// loaded.
        /// </summary>
        public bool GetRecord()
        {
            string condition = " WHERE ";
            // The key clause is built with a trailing " AND " that is then cut off; with df_sw_id
            // 42 this gives " WHERE sw_id='42' AND ", and dropping the last 5 characters leaves "
            // WHERE sw_id='42'".
            condition = condition + "sw_id='" + df_sw_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);
            string strQuery;
            strQuery = "SELECT * FROM [Search_word]" + condition;

            try
            {
                SqlEngine se = new SqlEngine(connectionString);
                SqlDataReader dr;
                if (!se.ReadData(strQuery, out dr))
                    throw new Exception("Error in Get function");

                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["sw_id"]))
                        sw_id = Convert.ToInt64(dr["sw_id"].ToString());
                    else
                        sw_id = 0;
                    oldData.sw_id = sw_id;

                    if (!Convert.IsDBNull(dr["sw_word"]))
                        sw_word = Convert.ToString(dr["sw_word"].ToString());
                    else
                        sw_word = null;
                    oldData.sw_word = sw_word;

                    if (!Convert.IsDBNull(dr["sw_char_count"]))
                        sw_char_count = Convert.ToInt32(dr["sw_char_count"].ToString());
                    else
                        sw_char_count = 0;
                    oldData.sw_char_count = sw_char_count;

                    ResetChangesFlags();
                }
                else
                {
                    // The reader is closed before throwing, because the catch below does not close
                    // it.
                    dr.Close();
                    throw new Exception("Record not found");
                }
                dr.Close();

                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            // Reached only when the exception was caught and not rethrown; the instance keeps
            // whatever values it had before.
            return false;
        }

        /// <summary>
        /// Like the parameterless overload it looks up the row by df_sw_id, but it fills a separate
        /// object and returns true with null when the key is not found.
        /// </summary>
        public bool GetRecord(out ClsSearch_word Search_word)
        {
            string condition = " WHERE ";
            condition = condition + "sw_id='" + df_sw_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);


            // The object is first created with the current key and then overwritten from the row,
            // or replaced by null when no row exists.
            Search_word = new ClsSearch_word(df_sw_id);
            string strQuery;
            strQuery = "SELECT * FROM [Search_word]" + condition;

            SqlEngine se;
            SqlDataReader dr;
            try
            {
                se = new SqlEngine(connectionString);
                if (!se.ReadData(strQuery, out dr))
                    throw new Exception("Error in Get function");

                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["sw_id"]))
                        Search_word.sw_id = Convert.ToInt64(dr["sw_id"].ToString());
                    else
                        Search_word.sw_id = 0;
                    Search_word.oldData.sw_id = Search_word.sw_id;

                    if (!Convert.IsDBNull(dr["sw_word"]))
                        Search_word.sw_word = Convert.ToString(dr["sw_word"].ToString());
                    else
                        Search_word.sw_word = null;
                    Search_word.oldData.sw_word = Search_word.sw_word;

                    if (!Convert.IsDBNull(dr["sw_char_count"]))
                        Search_word.sw_char_count = Convert.ToInt32(dr["sw_char_count"].ToString());
                    else
                        Search_word.sw_char_count = 0;
                    Search_word.oldData.sw_char_count = Search_word.sw_char_count;

                    Search_word.ResetChangesFlags();
                }
                else
                    Search_word = null;
                dr.Close();

                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            Search_word = null;
            return false;
        }

        /// <summary>
        /// Collects every matching row into an ArrayList of ClsSearch_word, each with its own
        /// oldData snapshot and cleared flags. No match gives an empty list and true. On a caught
        /// error the list may hold the rows read before the failure, and the result is false.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList Search_wordRecords)
        {
            Search_wordRecords = new ArrayList();
            ClsSearch_word tmp;

            string strQuery = "SELECT * FROM [Search_word]";
            strQuery = strQuery + " WHERE " + condition;

            SqlDataReader dr;
            try
            {
                // Uses the shared sqlEngine, unlike GetRecord, which opens a new engine on every
                // call.
                if (!sqlEngine.ReadData(strQuery, out dr))
                    throw new Exception("Error in Get function");

                while (dr.Read())
                {
                    tmp = new ClsSearch_word();
                    if (!Convert.IsDBNull(dr["sw_id"]))
                        tmp.sw_id = Convert.ToInt64(dr["sw_id"].ToString());
                    else
                        tmp.sw_id = 0;
                    tmp.oldData.sw_id = tmp.sw_id;

                    if (!Convert.IsDBNull(dr["sw_word"]))
                        tmp.sw_word = Convert.ToString(dr["sw_word"].ToString());
                    else
                        tmp.sw_word = null;
                    tmp.oldData.sw_word = tmp.sw_word;

                    if (!Convert.IsDBNull(dr["sw_char_count"]))
                        tmp.sw_char_count = Convert.ToInt32(dr["sw_char_count"].ToString());
                    else
                        tmp.sw_char_count = 0;
                    tmp.oldData.sw_char_count = tmp.sw_char_count;

                    tmp.ResetChangesFlags();
                    Search_wordRecords.Add(tmp);
                }
                dr.Close();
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
        /// Same row mapping as GetRecords but with no WHERE clause, so every row of the table is
        /// loaded into the list.
        /// </summary>
        public bool GetAll(out ArrayList Search_wordRecords)
        {
            Search_wordRecords = new ArrayList();
            ClsSearch_word tmp;

            string strQuery = "SELECT * FROM [Search_word]";

            SqlDataReader dr;
            try
            {
                if (!sqlEngine.ReadData(strQuery, out dr))
                    throw new Exception("Error in Get function");

                while (dr.Read())
                {
                    tmp = new ClsSearch_word();
                    if (!Convert.IsDBNull(dr["sw_id"]))
                        tmp.sw_id = Convert.ToInt64(dr["sw_id"].ToString());
                    else
                        tmp.sw_id = 0;
                    tmp.oldData.sw_id = tmp.sw_id;

                    if (!Convert.IsDBNull(dr["sw_word"]))
                        tmp.sw_word = Convert.ToString(dr["sw_word"].ToString());
                    else
                        tmp.sw_word = null;
                    tmp.oldData.sw_word = tmp.sw_word;

                    if (!Convert.IsDBNull(dr["sw_char_count"]))
                        tmp.sw_char_count = Convert.ToInt32(dr["sw_char_count"].ToString());
                    else
                        tmp.sw_char_count = 0;
                    tmp.oldData.sw_char_count = tmp.sw_char_count;

                    tmp.ResetChangesFlags();
                    Search_wordRecords.Add(tmp);
                }
                dr.Close();
                if (Search_wordRecords.Count == 0)
                    tmp = null;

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
        /// Finds the row that comes right after cmpValue in colName order. For colName "sw_word"
        /// and cmpValue "cat" the condition is "sw_word&gt;'cat' ORDER BY sw_word", and GetRecord
        /// keeps the first row, the smallest value above "cat". Only cmpValue is escaped; colName
        /// goes in as written.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsSearch_word nextRecord)
        {
            return GetRecord(colName + ">'" + EscapeSqlValue(cmpValue) + "' ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// sqlCondition is joined with AND before the ORDER BY, so it must be a plain boolean SQL
        /// expression with no ORDER BY of its own.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsSearch_word nextRecord)
        {
            return GetRecord(colName + ">'" + EscapeSqlValue(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Mirror of GetNext: the less-than test with a descending sort makes the first row the
        /// largest value below cmpValue.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsSearch_word prevRecord)
        {
            return GetRecord(colName + "<'" + EscapeSqlValue(cmpValue) + "' ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// sqlCondition is inserted verbatim between the comparison and the ORDER BY, as in the
        /// matching GetNext overload.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsSearch_word prevRecord)
        {
            return GetRecord(colName + "<'" + EscapeSqlValue(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Sorts the whole table by colName and hands the open reader to the reader-based GetRecord
        /// overload to take the first row. A failed query returns false with a null record. A false
        /// result from GetRecord is thrown as an exception, which this method does not catch.
        /// </summary>
        public bool GetFirst(string colName, out ClsSearch_word firstRecord)
        {
            firstRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData("SELECT * FROM [Search_word] ORDER BY " + colName, out dr))
                return false;
            if (!GetRecord(dr, out firstRecord))
                throw new Exception("Error in Get function");
            // This method closes the reader after GetRecord, so the reader-based overload must not
            // close it.
            dr.Close();

            return true;
        }

        /// <summary>
        /// Filters by sqlCondition before sorting; colName and sqlCondition are both inserted
        /// verbatim into the query.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsSearch_word firstRecord)
        {
            firstRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData("SELECT * FROM [Search_word] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
                return false;
            if (!GetRecord(dr, out firstRecord))
                throw new Exception("Error in Get function");
            dr.Close();

            return true;
        }

        /// <summary>
        /// Uses the same sort as GetFirst but descending, so the first row read is the last one in
        /// colName order.
        /// </summary>
        public bool GetLast(string colName, out ClsSearch_word lastRecord)
        {
            lastRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData("SELECT * FROM [Search_word] ORDER BY " + colName + " DESC", out dr))
                return false;
            if (!GetRecord(dr, out lastRecord))
                throw new Exception("Error in Get function");
            dr.Close();
            return true;
        }

        /// <summary>
        /// Filtered form of GetLast; as in GetFirst, a GetRecord failure escapes as an exception
        /// instead of a false return.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsSearch_word lastRecord)
        {
            lastRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData("SELECT * FROM [Search_word] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
                return false;
            if (!GetRecord(dr, out lastRecord))
                throw new Exception("Error in Get function");
            dr.Close();
            return true;
        }

        /// <summary>
        /// Inserts a new row from the columns whose _changed flags are set and lets the database
        /// assign sw_id. If no flag is set it returns true without touching the database or sw_id.
        /// </summary>
        public bool Add()
        {
            string strSqlQuery;

            string values = "";
            string names = "";
            ArrayList parameters = new ArrayList();
            try
            {
                if (sw_word_changed)
                {
                    names += "sw_word,";
                    // Every value is written as an N'...' literal, numbers included. With sw_word
                    // "cat" and sw_char_count 3 the statement becomes INSERT INTO [Search_word]
                    // (sw_word,sw_char_count) VALUES (N'cat',N'3') select @@identity.
                    values += "N'" + EscapeSqlValue(sw_word) + "',";
                }

                if (sw_char_count_changed)
                {
                    names += "sw_char_count,";
                    values += "N'" + sw_char_count.ToString() + "',";
                }

                if (names == "")
                    return true;
                // Each column and value was added with a trailing comma, so exactly one character
                // is dropped from each list.
                names = names.Substring(0, names.Length - 1);
                values = values.Substring(0, values.Length - 1);

                // The trailing select @@identity makes the insert return the new identity value,
                // which ExecuteScalar reads back.
                strSqlQuery = "INSERT INTO [Search_word] (" + names + ") VALUES (" + values + ") select @@identity";
                if (parameters.Count == 0)
                {
                    // The scalar is parsed as Int64; a value of zero or below counts as a failed
                    // insert and is thrown into the catch.
                    sw_id = Int64.Parse(sqlEngine.ExecuteScalar(strSqlQuery).ToString());
                    if (sw_id <= 0)
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else if (!sqlEngine.NonQueryCommand(strSqlQuery, parameters))
                    throw new Exception("Error in Add function, can not execute sql statement");

                // The snapshot is updated only after the insert succeeded, so a failure leaves
                // oldData and the change flags as they were.
                oldData.sw_id = sw_id;
                oldData.sw_word = sw_word;
                oldData.sw_char_count = sw_char_count;

                ResetChangesFlags();

                // The statement is replicated only after the local insert succeeded.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                    if (parameters.Count == 0)
                        Replicate(strSqlQuery);
                    else
                        Replicate(strSqlQuery, parameters);

                // df_sw_id is refreshed by reference from the table's top sw_id; if that read
                // fails, Add returns false even though the insert has already run.
                if (!sqlEngine.GetTopRecordID("[Search_word]", "sw_id", ref df_sw_id))
                    throw new Exception("Error in Add function, can't read id");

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
        /// Queues the INSERT instead of running it: the statement goes to transactions and an empty
        /// parameter list goes to parameters at the same time, so both lists keep matching indexes.
        /// No identity is read back, so sw_id is not set by this call.
        /// </summary>
        public bool AddSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
        {
            string strSqlQuery;

            string values = "";
            string names = "";
            ArrayList parametersList = new ArrayList();
            try
            {
                if (sw_word_changed)
                {
                    names += "sw_word,";
                    values += "N'" + EscapeSqlValue(sw_word) + "',";
                }

                if (sw_char_count_changed)
                {
                    names += "sw_char_count,";
                    values += "N'" + sw_char_count.ToString() + "',";
                }

                if (names == "")
                    return true;
                names = names.Substring(0, names.Length - 1);
                values = values.Substring(0, values.Length - 1);

                // Unlike Add there is no select @@identity, since the statement only runs later as
                // part of the caller's batch.
                strSqlQuery = "INSERT INTO [Search_word] (" + names + ") VALUES (" + values + ")";
                transactions.Add(strSqlQuery);
                parameters.Add(parametersList);

                // oldData and the flags are updated when the statement is queued, before the batch
                // runs; the object looks saved whether or not the batch later succeeds.
                oldData.sw_id = sw_id;
                oldData.sw_word = sw_word;
                oldData.sw_char_count = sw_char_count;

                ResetChangesFlags();

                // Replication statements are appended to the same transactions and parameters
                // lists, so they run in the same batch as the insert.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                    if (parametersList.Count == 0)
                        ReplicateSqlCommands(strSqlQuery, ref transactions, ref parameters);
                    else
                        ReplicateSqlCommands(strSqlQuery, parametersList, ref transactions, ref parameters);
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
        /// Deletes the row whose key equals the sw_id property, builds the key clause the same way
        /// as the Get methods, and replicates the statement once it has run.
        /// </summary>
        public bool Delete()
        {
            string condition = "DELETE FROM [Search_word] WHERE sw_id='" + sw_id.ToString() + "' AND ";
            // Dropping the trailing " AND " from "...WHERE sw_id='7' AND " leaves "...WHERE
            // sw_id='7'".
            condition = condition.Substring(0, condition.Length - 5);

            try
            {
                if (!sqlEngine.NonQueryCommand(condition))
                    throw new Exception("Error in Delete function");

                // Only the change flags are cleared; the field values stay on the object after the
                // row is gone.
                ResetChangesFlags();

                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                    Replicate(condition);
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
        /// Queues the DELETE along with an empty parameter list so that transactions and parameters
        /// stay index-aligned.
        /// </summary>
        public bool DeleteSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
        {
            string condition = "DELETE FROM [Search_word] WHERE sw_id='" + sw_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);

            try
            {
                transactions.Add(condition);
                parameters.Add(new ArrayList());

                // The replication commands are added to the same lists right after the delete, so
                // they follow it in the batch.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                    ReplicateSqlCommands(condition, ref transactions, ref parameters);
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
        /// Writes only the changed columns back to the row keyed by df_sw_id. If nothing changed it
        /// returns true without any database call. A null backing value is written as SQL null
        /// instead of a quoted literal.
        /// </summary>
        public bool Update()
        {
            string strSqlQuery = "UPDATE [Search_word] SET ";
            ArrayList parameters = new ArrayList();

            try
            {
                string values = "";
                if (sw_word_changed)
                {
                    if (df_sw_word == null)
                        values += "sw_word=null,";
                    else
                        values += "sw_word=N'" + EscapeSqlValue(df_sw_word) + "',";
                }
                if (sw_char_count_changed)
                {
                    if (df_sw_char_count == null)
                        values += "sw_char_count=null,";
                    else
                        values += "sw_char_count=N'" + df_sw_char_count.ToString() + "',";
                }
                if (values == "")
                    return true;
                strSqlQuery += values;
                // Removes the single trailing comma left by the last SET item. For one changed
                // word "cat" this leaves "UPDATE [Search_word] SET sw_word=N'cat'" before the
                // WHERE clause is added.
                if (strSqlQuery[strSqlQuery.Length - 1] == ',')
                    strSqlQuery = strSqlQuery.Substring(0, strSqlQuery.Length - 1);

                string condition = " WHERE ";
                condition = condition + "sw_id='" + df_sw_id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                // The WHERE clause uses df_sw_id, which Add refreshes after an insert.
                strSqlQuery += condition;
                if (parameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(strSqlQuery))
                        throw new Exception("Error in Update function");
                }
                else if (!sqlEngine.NonQueryCommand(strSqlQuery, parameters))
                    throw new Exception("Error in Update function");

                // All three fields are copied to oldData only after the UPDATE succeeded, matching
                // the state now in the database.
                oldData.sw_id = sw_id;
                oldData.sw_word = sw_word;
                oldData.sw_char_count = sw_char_count;

                ResetChangesFlags();

                // Replication runs after the local update, with the same statement text.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                    if (parameters.Count == 0)
                        Replicate(strSqlQuery);
                    else
                        Replicate(strSqlQuery, parameters);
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
        /// Builds the same UPDATE as Update but appends it and an empty parameter list to the
        /// caller's lists instead of running it. It returns true without adding anything when no
        /// column changed.
        /// </summary>
        public bool UpdateSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
        {
            string strSqlQuery = "UPDATE [Search_word] SET ";
            ArrayList parametersList = new ArrayList();

            try
            {
                string values = "";
                if (sw_word_changed)
                {
                    if (df_sw_word == null)
                        values += "sw_word=null,";
                    else
                        values += "sw_word=N'" + EscapeSqlValue(df_sw_word) + "',";
                }
                if (sw_char_count_changed)
                {
                    if (df_sw_char_count == null)
                        values += "sw_char_count=null,";
                    else
                        values += "sw_char_count=N'" + df_sw_char_count.ToString() + "',";
                }
                if (values == "")
                    return true;
                strSqlQuery += values;
                if (strSqlQuery[strSqlQuery.Length - 1] == ',')
                    strSqlQuery = strSqlQuery.Substring(0, strSqlQuery.Length - 1);

                string condition = " WHERE ";
                condition = condition + "sw_id='" + df_sw_id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                strSqlQuery += condition;
                // transactions and parameters are added to together, so the statement at index i
                // pairs with the parameter list at index i.
                transactions.Add(strSqlQuery);
                parameters.Add(parametersList);
                // oldData and the flags are updated at queue time, before the caller runs the
                // batch.
                oldData.sw_id = sw_id;
                oldData.sw_word = sw_word;
                oldData.sw_char_count = sw_char_count;

                ResetChangesFlags();

                // Replication commands go into the same batch lists right after the UPDATE.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                    if (parametersList.Count == 0)
                        ReplicateSqlCommands(strSqlQuery, ref transactions, ref parameters);
                    else
                        ReplicateSqlCommands(strSqlQuery, parametersList, ref transactions, ref parameters);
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
        /// Private snapshot of the last values read or written, refreshed after each Get, Add and
        /// Update. sw_id and sw_char_count start at 0 and sw_word starts as null.
        /// </summary>
        [Serializable()]
        private class OldData
        {
            public long sw_id = 0;
            public int sw_char_count = 0;
            public string sw_word;
        }

	/// <summary>
	/// Returns each column name as a string literal, for use as the colName argument of GetNext,
	/// GetPrevious, GetFirst and GetLast.
	/// </summary>
	public static class Column_Names
	{
          public static string sw_id
            {
                get { return "sw_id"; }
            }
          public static string sw_word
            {
                get { return "sw_word"; }
            }
          public static string sw_char_count
            {
                get { return "sw_char_count"; }
            }
	}

        /// <summary>
        /// Static versions of the read methods, so rows can be fetched without first creating a
        /// ClsSearch_word. They map rows exactly like the instance methods.
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// Opens a fresh SqlEngine per call. It returns true with null when no row matches, and
            /// false with null on a caught error.
            /// </summary>
            public static bool GetRecord(string condition, out ClsSearch_word Search_word)
            {
                Search_word = new ClsSearch_word();

                string strQuery = "SELECT * FROM [Search_word]";
                strQuery = strQuery + " WHERE " + condition;
                SqlEngine se;
                SqlDataReader dr;
                try
                {
                    se = new SqlEngine(connectionString);
                    if (!se.ReadData(strQuery, out dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["sw_id"]))
                            Search_word.sw_id = Convert.ToInt64(dr["sw_id"].ToString());
                        else
                            Search_word.sw_id = 0;
                        Search_word.oldData.sw_id = Search_word.sw_id;

                        if (!Convert.IsDBNull(dr["sw_word"]))
                            Search_word.sw_word = Convert.ToString(dr["sw_word"].ToString());
                        else
                            Search_word.sw_word = null;
                        Search_word.oldData.sw_word = Search_word.sw_word;

                        if (!Convert.IsDBNull(dr["sw_char_count"]))
                            Search_word.sw_char_count = Convert.ToInt32(dr["sw_char_count"].ToString());
                        else
                            Search_word.sw_char_count = 0;
                        Search_word.oldData.sw_char_count = Search_word.sw_char_count;

                        Search_word.ResetChangesFlags();
                    }
                    else
                        Search_word = null;
                    dr.Close();

                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }
                Search_word = null;
                return false;
            }

            /// <summary>
            /// Reads through the shared sqlEngine. An empty result gives an empty list and true.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList Search_wordRecords)
            {
                Search_wordRecords = new ArrayList();
                ClsSearch_word tmp;

                string strQuery = "SELECT * FROM [Search_word]";
                strQuery = strQuery + " WHERE " + condition;

                SqlDataReader dr;
                try
                {
                    if (!sqlEngine.ReadData(strQuery, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        tmp = new ClsSearch_word();
                        if (!Convert.IsDBNull(dr["sw_id"]))
                            tmp.sw_id = Convert.ToInt64(dr["sw_id"].ToString());
                        else
                            tmp.sw_id = 0;
                        tmp.oldData.sw_id = tmp.sw_id;

                        if (!Convert.IsDBNull(dr["sw_word"]))
                            tmp.sw_word = Convert.ToString(dr["sw_word"].ToString());
                        else
                            tmp.sw_word = null;
                        tmp.oldData.sw_word = tmp.sw_word;

                        if (!Convert.IsDBNull(dr["sw_char_count"]))
                            tmp.sw_char_count = Convert.ToInt32(dr["sw_char_count"].ToString());
                        else
                            tmp.sw_char_count = 0;
                        tmp.oldData.sw_char_count = tmp.sw_char_count;

                        tmp.ResetChangesFlags();
                        Search_wordRecords.Add(tmp);
                    }
                    dr.Close();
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
            /// Loads every row of [Search_word] with no filter into a new list.
            /// </summary>
            public static bool GetAll(out ArrayList Search_wordRecords)
            {
                Search_wordRecords = new ArrayList();
                ClsSearch_word tmp;

                string strQuery = "SELECT * FROM [Search_word]";

                SqlDataReader dr;
                try
                {
                    if (!sqlEngine.ReadData(strQuery, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        tmp = new ClsSearch_word();
                        if (!Convert.IsDBNull(dr["sw_id"]))
                            tmp.sw_id = Convert.ToInt64(dr["sw_id"].ToString());
                        else
                            tmp.sw_id = 0;
                        tmp.oldData.sw_id = tmp.sw_id;

                        if (!Convert.IsDBNull(dr["sw_word"]))
                            tmp.sw_word = Convert.ToString(dr["sw_word"].ToString());
                        else
                            tmp.sw_word = null;
                        tmp.oldData.sw_word = tmp.sw_word;

                        if (!Convert.IsDBNull(dr["sw_char_count"]))
                            tmp.sw_char_count = Convert.ToInt32(dr["sw_char_count"].ToString());
                        else
                            tmp.sw_char_count = 0;
                        tmp.oldData.sw_char_count = tmp.sw_char_count;

                        tmp.ResetChangesFlags();
                        Search_wordRecords.Add(tmp);
                    }
                    dr.Close();
                    if (Search_wordRecords.Count == 0)
                        tmp = null;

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

    [Serializable()]
    public partial class ClsSearch_word_excel_products
    {
        /// <summary>
        /// Backing field for se_sw_id; the two key fields are written only through their property
        /// setters, which also update oldData and raise the changed flag.
        /// </summary>
        private long df_se_sw_id;
        private long df_se_ep_id;
        /// <summary>
        /// Public flags set by the property setters and cleared by ResetChangesFlags.
        /// </summary>
        public bool se_sw_id_changed = false;
        public bool se_ep_id_changed = false;
        private OldData oldData = new OldData();

        /// <summary>
        /// The default SELECT over the whole table; it can be replaced through BasicQueryString.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [Search_word_excel_products]";
        /// <summary>
        /// SQL queries that DependanciesExist runs in order; any one of them returning data counts
        /// as a dependency.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();

        public ClsSearch_word_excel_products()
        {
        }

        /// <summary>
        /// Assigns through the properties, so both changed flags are true right after this
        /// constructor.
        /// </summary>
        public ClsSearch_word_excel_products(long se_sw_id, long se_ep_id)
        {
            this.se_sw_id = se_sw_id;
            this.se_ep_id = se_ep_id;
        }

        /// <summary>
        /// Runs the relationshipChecks queries one by one and stops at the first that finds data,
        /// with dependancyExists true. A failed check returns false at once. With an empty list the
        /// loop never runs, and the result is true with dependancyExists still true.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            dependancyExists = true;
            try
            {
                foreach (string sqlQuery in relationshipChecks)
                {
                    if (!sqlEngine.DataExists(sqlQuery, out dependancyExists))
                        return false;
                    if (dependancyExists)
                        return true;
                }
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
        /// Returns the table name rather than any field values.
        /// </summary>
        public override string ToString()
        {
            return "Search_word_excel_products";
        }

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

        public long se_sw_id
        {
            get { return df_se_sw_id; }
            // Writing the property also overwrites the oldData copy, so after any set the snapshot
            // holds the new value.
            set { df_se_sw_id = value; oldData.se_sw_id = value; se_sw_id_changed = true; }
        }
        public long se_ep_id
        {
            get { return df_se_ep_id; }
            set { df_se_ep_id = value; oldData.se_ep_id = value; se_ep_id_changed = true; }
        }

        /// <summary>
        /// Called after a row is read so that values set during reading do not count as changes.
        /// </summary>
        public void ResetChangesFlags()
        {
            se_sw_id_changed = false;
            se_ep_id_changed = false;
        }

        /// <summary>
        /// Reads one row from a reader the caller opened and owns; this method never closes it. No
        /// row gives true with a null object, and a caught error gives false with a null object.
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsSearch_word_excel_products Search_word_excel_products)
        {
            Search_word_excel_products = new ClsSearch_word_excel_products();
            try
            {
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["se_sw_id"]))
                        Search_word_excel_products.se_sw_id = Convert.ToInt64(dr["se_sw_id"].ToString());
                    else
                        Search_word_excel_products.se_sw_id = 0;
                    // Repeats the copy the setter has just made, so the snapshot equals the value
                    // read.
                    Search_word_excel_products.oldData.se_sw_id = Search_word_excel_products.se_sw_id;
                    if (!Convert.IsDBNull(dr["se_ep_id"]))
                        Search_word_excel_products.se_ep_id = Convert.ToInt64(dr["se_ep_id"].ToString());
                    else
                        Search_word_excel_products.se_ep_id = 0;
                    Search_word_excel_products.oldData.se_ep_id = Search_word_excel_products.se_ep_id;

                    // Clears the flags that the setters raised while the row was copied in.
                    Search_word_excel_products.ResetChangesFlags();
                }
                else
                    Search_word_excel_products = null;

                return true;
            }
            catch (Exception e)
            {
                if (debugMode) 
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode) 
                    throw e;
            }
            Search_word_excel_products = null;
            return false;
        }

    }
}
