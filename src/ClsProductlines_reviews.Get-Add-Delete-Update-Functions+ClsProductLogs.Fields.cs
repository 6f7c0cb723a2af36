/*
 * Maps rows of the productlines_reviews table to ClsProductlines_reviews objects and writes their
 * edits back as SQL text. Every read copies the columns rpl_id, rpl_date and rpl_status into the
 * object, mirrors them into an OldData snapshot and clears the per-column change flags. Add,
 * Update and Delete then build INSERT, UPDATE or DELETE statements from only the flagged columns
 * and run them through the shared sqlEngine. The *SqlCommands variants instead append the
 * statement to caller-owned parallel lists for a later batch. A successful write can be sent to
 * Replicate when both replication switches are on. ClsProductLogs at the end only declares backing
 * fields, change flags and two constructors.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections;

public static partial class ClsFenmevik
{

    #region productlines_reviews

    #region ClsProductlines_reviews

    public partial class ClsProductlines_reviews
    {
        /// <summary>
        /// Static switch shared by every ClsProductlines_reviews instance, defaulting to true; the
        /// write methods replicate only when this and ClsFenmevik.replicationActive are both true,
        /// so setting this one to false stops replication for this table alone.
        /// </summary>
        public static bool replicationActive = true;

        /// <summary>
        /// Fills a new object from the next row of a reader that is already open; the caller owns
        /// the reader and must close it, as GetFirst and GetLast do. It returns true with a filled
        /// object, true with null when no row is left, or false with null after an exception.
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsProductlines_reviews productlines_reviews)
        {
            // A fresh object is created before the read so that the out parameter is assigned on
            // every path, including the ones that later replace it with null.
            productlines_reviews = new ClsProductlines_reviews();

            try
            {
                // Read advances the reader by one row, so only the first row of the result is used
                // and any later rows are left unread.
                if (dr.Read())
                {
                    // A NULL column is replaced by the type's default (0, DateTime's zero value,
                    // false), so after loading, a stored NULL looks the same as a stored 0 or
                    // false.
                    if (!Convert.IsDBNull(dr["rpl_id"]))
                    {
                        // The value is turned into text and parsed back, so an integer column such
                        // as 42 passes through "42" before Convert.ToInt64 yields 42.
                        productlines_reviews.rpl_id = Convert.ToInt64(dr["rpl_id"].ToString());
                    }
                    else
                    {
                        productlines_reviews.rpl_id = 0;
                    }
                    // Each loaded value is also copied into oldData, so the snapshot always equals
                    // the values just read.
                    productlines_reviews.oldData.rpl_id = productlines_reviews.rpl_id;
                    if (!Convert.IsDBNull(dr["rpl_date"]))
                    {
                        // Dates go through ToString and Convert.ToDateTime, so both steps use the
                        // current culture's date format and fractional seconds finer than that
                        // format shows are dropped.
                        productlines_reviews.rpl_date = Convert.ToDateTime(dr["rpl_date"].ToString());
                    }
                    else
                    {
                        productlines_reviews.rpl_date = new DateTime();
                    }
                    productlines_reviews.oldData.rpl_date = productlines_reviews.rpl_date;
                    if (!Convert.IsDBNull(dr["rpl_status"]))
                    {
                        // A bit column's text form is "True" or "False", which Convert.ToBoolean
                        // parses back into the bool.
                        productlines_reviews.rpl_status = Convert.ToBoolean(dr["rpl_status"].ToString());
                    }
                    else
                    {
                        productlines_reviews.rpl_status = false;
                    }
                    productlines_reviews.oldData.rpl_status = productlines_reviews.rpl_status;
                    // Clearing the change flags after assignment makes a just-loaded record look
                    // unmodified, so an immediate Add or Update finds no flagged columns and sends
                    // nothing.
                    productlines_reviews.ResetChangesFlags();
                }
                else
                {
                    // No row is not an error here: the method still returns true, so callers must
                    // check the out value for null to tell "not found" from success.
                    productlines_reviews = null;
                }
                return true;

            }
            catch (Exception ex)
            {
                // Shared error policy: debugMode shows the message in a dialog,
                // debugExceptionsMode rethrows it, and when neither is set control falls through
                // to the failure return.
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            // Reached only after a caught exception, so false always comes with a null record.
            productlines_reviews = null;
            return false;
        }

        /// <summary>
        /// Loads the first row that matches a caller-supplied SQL condition into a new object. Like
        /// the reader overload, it returns true with null when nothing matches.
        /// </summary>
        public bool GetRecord(string condition, out ClsProductlines_reviews productlines_reviews)
        {
            string strQuery = "SELECT * FROM [productlines_reviews]";
            // The condition is appended verbatim after WHERE, so it may also carry clauses such as
            // ORDER BY, which GetNext and GetPrevious rely on.
            strQuery = strQuery + " WHERE " + condition;
            productlines_reviews = new ClsProductlines_reviews();
            GenericDBEngine.SqlEngine sql;
            SqlDataReader dr;
            try
            {
                // This overload opens its own SqlEngine from connectionString rather than using
                // the shared sqlEngine that GetRecords and the write methods use.
                sql = new GenericDBEngine.SqlEngine(connectionString);
                if (!sql.ReadData(strQuery, out dr))
                    throw new Exception("Error in Get function");
                // Only the first matching row is read; with an ORDER BY in the condition, that row
                // is the lowest or highest by the chosen column.
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["rpl_id"]))
                    {
                        productlines_reviews.rpl_id = Convert.ToInt64(dr["rpl_id"].ToString());
                    }
                    else
                    {
                        productlines_reviews.rpl_id = 0;
                    }
                    productlines_reviews.oldData.rpl_id = productlines_reviews.rpl_id;
                    if (!Convert.IsDBNull(dr["rpl_date"]))
                    {
                        productlines_reviews.rpl_date = Convert.ToDateTime(dr["rpl_date"].ToString());
                    }
                    else
                    {
                        productlines_reviews.rpl_date = new DateTime();
                    }
                    productlines_reviews.oldData.rpl_date = productlines_reviews.rpl_date;
                    if (!Convert.IsDBNull(dr["rpl_status"]))
                    {
                        productlines_reviews.rpl_status = Convert.ToBoolean(dr["rpl_status"].ToString());
                    }
                    else
                    {
                        productlines_reviews.rpl_status = false;
                    }
                    productlines_reviews.oldData.rpl_status = productlines_reviews.rpl_status;
                    productlines_reviews.ResetChangesFlags();
                }
                else
                {
                    productlines_reviews = null;
                }
                // The reader is closed on the success paths; the out value is already either a
                // filled object or null.
                dr.Close();
                return true;

            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            productlines_reviews = null;
            return false;
        }

        /// <summary>
        /// Reloads this instance in place from the row whose rpl_id equals df_rpl_id. Unlike the
        /// overloads above, a missing row counts as a failure and returns false.
        /// </summary>
        public bool GetRecord()
        {
            string condition = " WHERE ";

            // The clause is built with a trailing " AND " and then cut by five characters; for
            // df_rpl_id 7, " WHERE rpl_id='7' AND " becomes " WHERE rpl_id='7'".
            condition = condition + "rpl_id='" + df_rpl_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);
            string strQuery = "SELECT * FROM [productlines_reviews]" + condition;
            try
            {
                GenericDBEngine.SqlEngine sql = new GenericDBEngine.SqlEngine(connectionString);
                SqlDataReader dr;
                if (!sql.ReadData(strQuery, out dr))
                    throw new Exception("Error in Get function");
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["rpl_id"]))
                    {
                        // Assigns this instance's own members, so the caller's object is
                        // overwritten rather than a new one being returned.
                        rpl_id = Convert.ToInt64(dr["rpl_id"].ToString());
                    }
                    else
                    {
                        rpl_id = 0;
                    }
                    oldData.rpl_id = rpl_id;
                    if (!Convert.IsDBNull(dr["rpl_date"]))
                    {
                        rpl_date = Convert.ToDateTime(dr["rpl_date"].ToString());
                    }
                    else
                    {
                        rpl_date = new DateTime();
                    }
                    oldData.rpl_date = rpl_date;
                    if (!Convert.IsDBNull(dr["rpl_status"]))
                    {
                        rpl_status = Convert.ToBoolean(dr["rpl_status"].ToString());
                    }
                    else
                    {
                        rpl_status = false;
                    }
                    oldData.rpl_status = rpl_status;
                    ResetChangesFlags();
                }
                else
                {
                    // The reader is closed before the "Record not found" exception. The catch
                    // block then turns that exception into a false return unless
                    // debugExceptionsMode rethrows it.
                    dr.Close();
                    throw new Exception("Record not found");
                }

                dr.Close();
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
        /// Looks up the row keyed by this instance's df_rpl_id but returns the result as a separate
        /// object, leaving this instance untouched. A missing row gives true with null.
        /// </summary>
        public bool GetRecord(out ClsProductlines_reviews productlines_reviews)
        {
            string condition = " WHERE ";

            condition = condition + "rpl_id='" + df_rpl_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);
            // The new object is built with the key constructor and then overwritten column by
            // column when a row is found.
            productlines_reviews = new ClsProductlines_reviews(df_rpl_id);
            string strQuery = "SELECT * FROM [productlines_reviews]" + condition;
            GenericDBEngine.SqlEngine sql;
            SqlDataReader dr;
            try
            {
                sql = new GenericDBEngine.SqlEngine(connectionString);
                if (!sql.ReadData(strQuery, out dr))
                    throw new Exception("Error in Get function");
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["rpl_id"]))
                    {
                        productlines_reviews.rpl_id = Convert.ToInt64(dr["rpl_id"].ToString());
                    }
                    else
                    {
                        productlines_reviews.rpl_id = 0;
                    }
                    productlines_reviews.oldData.rpl_id = productlines_reviews.rpl_id;
                    if (!Convert.IsDBNull(dr["rpl_date"]))
                    {
                        productlines_reviews.rpl_date = Convert.ToDateTime(dr["rpl_date"].ToString());
                    }
                    else
                    {
                        productlines_reviews.rpl_date = new DateTime();
                    }
                    productlines_reviews.oldData.rpl_date = productlines_reviews.rpl_date;
                    if (!Convert.IsDBNull(dr["rpl_status"]))
                    {
                        productlines_reviews.rpl_status = Convert.ToBoolean(dr["rpl_status"].ToString());
                    }
                    else
                    {
                        productlines_reviews.rpl_status = false;
                    }
                    productlines_reviews.oldData.rpl_status = productlines_reviews.rpl_status;
                    productlines_reviews.ResetChangesFlags();
                }
                else
                {
                    // Dropping the pre-built object here keeps the same null-means-not-found rule
                    // as the other overloads.
                    productlines_reviews = null;
                }
                dr.Close();
                return true;

            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            productlines_reviews = null;
            return false;
        }

        /// <summary>
        /// Collects every row matching the condition as separate objects in an ArrayList. No
        /// matches gives an empty list and true; on an error the list keeps the rows read before
        /// it.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList productlines_reviewsRecords)
        {
            productlines_reviewsRecords = new ArrayList();
            ClsProductlines_reviews s;
            string strQuery = "SELECT * FROM [productlines_reviews]";
            strQuery = strQuery + " WHERE " + condition;
            SqlDataReader dr;
            try
            {
                // Unlike the single-record overloads, this uses the shared sqlEngine instead of
                // opening a new connection.
                if (!sqlEngine.ReadData(strQuery, out dr))
                    throw new Exception("Error in Get function");


                while (dr.Read())
                {
                    // A new object is built for each row, so the list entries never share state
                    // and each has its own oldData snapshot and cleared flags.
                    s = new ClsProductlines_reviews();
                    if (!Convert.IsDBNull(dr["rpl_id"]))
                    {
                        s.rpl_id = Convert.ToInt64(dr["rpl_id"].ToString());
                    }
                    else
                    {
                        s.rpl_id = 0;
                    }
                    s.oldData.rpl_id = s.rpl_id;
                    if (!Convert.IsDBNull(dr["rpl_date"]))
                    {
                        s.rpl_date = Convert.ToDateTime(dr["rpl_date"].ToString());
                    }
                    else
                    {
                        s.rpl_date = new DateTime();
                    }
                    s.oldData.rpl_date = s.rpl_date;
                    if (!Convert.IsDBNull(dr["rpl_status"]))
                    {
                        s.rpl_status = Convert.ToBoolean(dr["rpl_status"].ToString());
                    }
                    else
                    {
                        s.rpl_status = false;
                    }
                    s.oldData.rpl_status = s.rpl_status;
                    s.ResetChangesFlags();
                    // Entries keep the reader's row order, which is unspecified unless the
                    // condition includes an ORDER BY.
                    productlines_reviewsRecords.Add(s);
                }
                dr.Close();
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
        /// Same loading loop as GetRecords but with no WHERE clause, so every row of the table is
        /// returned.
        /// </summary>
        public bool GetAll(out ArrayList productlines_reviewsRecords)
        {
            productlines_reviewsRecords = new ArrayList();
            ClsProductlines_reviews s;
            string strQuery = "SELECT * FROM [productlines_reviews]";
            SqlDataReader dr;
            try
            {
                if (!sqlEngine.ReadData(strQuery, out dr))
                    throw new Exception("Error in Get function");


                while (dr.Read())
                {
                    s = new ClsProductlines_reviews();
                    if (!Convert.IsDBNull(dr["rpl_id"]))
                    {
                        s.rpl_id = Convert.ToInt64(dr["rpl_id"].ToString());
                    }
                    else
                    {
                        s.rpl_id = 0;
                    }
                    s.oldData.rpl_id = s.rpl_id;
                    if (!Convert.IsDBNull(dr["rpl_date"]))
                    {
                        s.rpl_date = Convert.ToDateTime(dr["rpl_date"].ToString());
                    }
                    else
                    {
                        s.rpl_date = new DateTime();
                    }
                    s.oldData.rpl_date = s.rpl_date;
                    if (!Convert.IsDBNull(dr["rpl_status"]))
                    {
                        s.rpl_status = Convert.ToBoolean(dr["rpl_status"].ToString());
                    }
                    else
                    {
                        s.rpl_status = false;
                    }
                    s.oldData.rpl_status = s.rpl_status;
                    s.ResetChangesFlags();
                    productlines_reviewsRecords.Add(s);
                }
                dr.Close();
                if (productlines_reviewsRecords.Count == 0)
                    s = null;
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
        /// Returns the first row whose column is strictly greater than cmpValue, ordered by that
        /// column. For example, colName "rpl_id" and cmpValue "5" give the condition rpl_id&gt;'5'
        /// ORDER BY rpl_id, and the single-row GetRecord turns that into the nearest following row.
        /// </summary>
        public bool GetNext(string colName, string cmpValue,
                            out ClsProductlines_reviews nextRecord)
        {
            // Single quotes in cmpValue are doubled so it stays one SQL literal, e.g. O'Neil
            // becomes 'O''Neil'. A null cmpValue concatenates as empty text, giving >''. colName
            // is inserted as given.
            return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
        }

        public bool GetNext(string colName, string cmpValue, string sqlCondition,
                            out ClsProductlines_reviews nextRecord)
        {
            // sqlCondition is joined with AND and no parentheses, so an OR inside it combines with
            // the comparison by SQL's usual AND-before-OR precedence.
            return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition +
                             " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Mirror of GetNext: the comparison is &lt; and the ordering is DESC, so the first row
        /// read is the nearest value below cmpValue.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue,
                                out ClsProductlines_reviews prevRecord)
        {
            return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName + " DESC",
                             out prevRecord);
        }

        public bool GetPrevious(string colName, string cmpValue, string sqlCondition,
                        out ClsProductlines_reviews prevRecord)
        {
            return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition +
                                " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Returns the row with the lowest value in colName. There is no try/catch here, so
        /// exceptions from GetRecord's rethrow mode or from the thrown error reach the caller.
        /// </summary>
        public bool GetFirst(string colName, out ClsProductlines_reviews firstRecord)
        {
            firstRecord = null;
            SqlDataReader dr;
            // If the query cannot be run, the method returns false with firstRecord still null.
            if (!sqlEngine.ReadData("SELECT * FROM [productlines_reviews] ORDER BY " + colName, out dr))
                return false;
            // For an empty table, GetRecord(dr) yields true with null, so this method also returns
            // true with a null record.
            if (!GetRecord(dr, out firstRecord))
                throw new Exception("Error in Get function");
            dr.Close();
            return true;
        }

        /// <summary>
        /// Same as GetFirst but restricted by sqlCondition, which is placed after WHERE and before
        /// the ORDER BY.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition,
                            out ClsProductlines_reviews firstRecord)
        {
            firstRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData("SELECT * FROM [productlines_reviews] WHERE " + sqlCondition
                + " ORDER BY " + colName, out dr))
                return false;
            if (!GetRecord(dr, out firstRecord))
                throw new Exception("Error in Get function");
            dr.Close();
            return true;
        }

        /// <summary>
        /// Uses ORDER BY ... DESC so that the first row read is the highest value in colName.
        /// </summary>
        public bool GetLast(string colName, out ClsProductlines_reviews lastRecord)
        {
            lastRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData("SELECT * FROM [productlines_reviews] ORDER BY " + colName + " DESC", out dr))
                return false;
            if (!GetRecord(dr, out lastRecord))
                throw new Exception("Error in Get function");
            dr.Close();
            return true;
        }

        /// <summary>
        /// Combines GetLast's descending order with the WHERE filter of the conditional GetFirst.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition,
                            out ClsProductlines_reviews lastRecord)
        {
            lastRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData("SELECT * FROM [productlines_reviews] WHERE " + sqlCondition
                + " ORDER BY " + colName + " DESC", out dr))
                return false;
            if (!GetRecord(dr, out lastRecord))
                throw new Exception("Error in Get function");
            dr.Close();
            return true;
        }

        /// <summary>
        /// Inserts this object as a new row, writing only the columns whose change flag is set. It
        /// returns true when nothing was flagged (no SQL runs) or when the insert and any
        /// replication succeed, and false after a caught exception.
        /// </summary>
        public bool Add()
        {
            string strQuery;
            string sTemp1 = "";
            string sTemp2 = "";
            ArrayList commandParameters = new ArrayList();

            try
            {

                // sTemp2 gathers the column names and sTemp1 the matching literals in the same
                // order; for example, with only rpl_id (3) and rpl_status (true) flagged, the
                // result is (rpl_id,rpl_status) VALUES (N'3',N'1').
                if (rpl_id_changed)
                {
                    sTemp2 = sTemp2 + "rpl_id,";
                    sTemp1 = sTemp1 + "N'" + rpl_id.ToString() + "',";
                }
                if (rpl_date_changed)
                {
                    sTemp2 = sTemp2 + "rpl_date,";
                    // The date is written in a fixed invariant-culture form with milliseconds, so
                    // the SQL text does not depend on the machine's regional settings.
                    sTemp1 = sTemp1 + "N'" + rpl_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                }
                if (rpl_status_changed)
                {
                    sTemp2 = sTemp2 + "rpl_status,";
                    // The bool is stored as the digits 1 or 0 inside a quoted literal, which SQL
                    // Server converts for a bit column.
                    sTemp1 = sTemp1 + "N'" + (rpl_status == true ? 1 : 0).ToString() + "',";
                }

                // An object with no flagged column produces no INSERT at all, yet the method still
                // reports success.
                if (sTemp2 == "")
                    return true;
                // Both lists end in a comma after the loop, and one character is removed from each
                // to form valid syntax.
                sTemp2 = sTemp2.Substring(0, sTemp2.Length - 1);
                sTemp1 = sTemp1.Substring(0, sTemp1.Length - 1);


                strQuery = "INSERT INTO [productlines_reviews] (" + sTemp2 + ") VALUES (" + sTemp1 + ")";
                // The plain NonQueryCommand overload is chosen when no command parameters were
                // collected; otherwise the parameters are passed along with the statement.
                if (commandParameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(strQuery))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else
                {
                    if (!sqlEngine.NonQueryCommand(strQuery, commandParameters))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }

                // After a successful insert, the snapshot is aligned with the stored values and
                // the flags are cleared, so a following Update sends nothing until a field changes
                // again.
                oldData.rpl_id = rpl_id;
                oldData.rpl_date = rpl_date;
                oldData.rpl_status = rpl_status;
                ResetChangesFlags();

                // Replication runs after the insert and after the flags are reset, so if Replicate
                // throws, the catch returns false even though the row was already inserted.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (commandParameters.Count == 0)
                            Replicate(strQuery);
                        else
                            Replicate(strQuery, commandParameters);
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
        /// Builds the same INSERT as Add but does not run it; instead it appends the statement and
        /// its parameter list to the caller's lists for later execution as a batch.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string strQuery;
            string sTemp1 = "";
            string sTemp2 = "";
            ArrayList commandParameters = new ArrayList();

            try
            {

                if (rpl_id_changed)
                {
                    sTemp2 = sTemp2 + "rpl_id,";
                    sTemp1 = sTemp1 + "N'" + rpl_id.ToString() + "',";
                }
                if (rpl_date_changed)
                {
                    sTemp2 = sTemp2 + "rpl_date,";
                    sTemp1 = sTemp1 + "N'" + rpl_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                }
                if (rpl_status_changed)
                {
                    sTemp2 = sTemp2 + "rpl_status,";
                    sTemp1 = sTemp1 + "N'" + (rpl_status == true ? 1 : 0).ToString() + "',";
                }

                if (sTemp2 == "")
                    return true;
                sTemp2 = sTemp2.Substring(0, sTemp2.Length - 1);
                sTemp1 = sTemp1.Substring(0, sTemp1.Length - 1);


                strQuery = "INSERT INTO [productlines_reviews] (" + sTemp2 + ") VALUES (" + sTemp1 + ")";
                // transactions and parameters are parallel lists: the statement at index i goes
                // with the parameter list at the same index, so both must always be appended
                // together.
                transactions.Add(strQuery);
                parameters.Add(commandParameters);


                // The snapshot and flags are updated now, before the batch runs, so if the batch
                // later fails, this object still looks saved.
                oldData.rpl_id = rpl_id;
                oldData.rpl_date = rpl_date;
                oldData.rpl_status = rpl_status;
                ResetChangesFlags();

                // Replication statements are appended to the same lists after the INSERT, so they
                // run in the batch after it.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (commandParameters.Count == 0)
                            ReplicateSqlCommands(strQuery, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(strQuery, commandParameters, ref transactions, ref parameters);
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
        /// Deletes the row whose rpl_id matches this object's rpl_id and replicates the same DELETE
        /// text when both switches are on.
        /// </summary>
        public bool Delete()
        {
            // The trailing " AND " is cut off, so for rpl_id 9 the statement ends with WHERE
            // rpl_id='9'.
            string condition = "DELETE FROM [productlines_reviews] WHERE rpl_id='" + rpl_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);
            try
            {
                if (!sqlEngine.NonQueryCommand(condition))
                    throw new Exception("Error in Delete function");
                // Only the change flags are cleared; oldData keeps the deleted row's values.
                ResetChangesFlags();

                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        Replicate(condition);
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
        /// Queues the same DELETE as Delete into the caller's batch lists instead of running it.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string condition = "DELETE FROM [productlines_reviews] WHERE rpl_id='" + rpl_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);
            try
            {
                transactions.Add(condition);
                // An empty parameter list is added so that the parameters list stays index-aligned
                // with transactions.
                parameters.Add(new ArrayList()); ;


                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ReplicateSqlCommands(condition, ref transactions, ref parameters);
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
        /// Writes the flagged columns of this object to the row whose rpl_id equals df_rpl_id. As
        /// in Add, nothing flagged means no SQL runs and true is returned.
        /// </summary>
        public bool Update()
        {
            string strSQL = "UPDATE [productlines_reviews] SET ";
            ArrayList commandParameters = new ArrayList();

            try
            {
                string set = "";

                if (rpl_id_changed)
                {
                    // A null backing value is written as an SQL NULL rather than as a quoted
                    // literal.
                    if (df_rpl_id == null)
                    {
                        set += "rpl_id=null,";
                    }
                    else
                    {
                        set = set + "rpl_id=N'" + df_rpl_id.ToString() + "',";
                    }
                }
                if (rpl_date_changed)
                {
                    if (df_rpl_date == null)
                    {
                        set += "rpl_date=null,";
                    }
                    else
                    {
                        // Uses the same invariant date format as Add, so inserts and updates write
                        // dates identically.
                        set = set + "rpl_date=N'" + df_rpl_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    }
                }
                if (rpl_status_changed)
                {
                    if (df_rpl_status == null)
                    {
                        set += "rpl_status=null,";
                    }
                    else
                    {
                        // For example, with only rpl_status flagged and true, this adds
                        // rpl_status=N'1', to the SET list.
                        set = set + "rpl_status=N'" + (df_rpl_status == true ? 1 : 0).ToString() + "',";
                    }
                }

                // Checking for an empty SET list prevents an "UPDATE ... SET" statement with
                // nothing after SET from being sent.
                if (set == "")
                    return true;
                strSQL += set;
                // Every SET entry ends in a comma, so the last one is removed before the WHERE
                // clause is appended.
                if (strSQL[strSQL.Length - 1] == ',')
                    strSQL = strSQL.Substring(0, strSQL.Length - 1);

                string condition = " WHERE ";

                // The key in the WHERE clause comes from df_rpl_id; with df_rpl_id 12 and only the
                // status flagged, the full statement is UPDATE [productlines_reviews] SET
                // rpl_status=N'1' WHERE rpl_id='12'.
                condition = condition + "rpl_id='" + df_rpl_id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                strSQL += condition;
                if (commandParameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(strSQL))
                        throw new Exception("Error in Update function");
                }
                else
                {
                    if (!sqlEngine.NonQueryCommand(strSQL, commandParameters))
                        throw new Exception("Error in Update function");
                }
                // The snapshot is refreshed only after the update succeeds; if the update fails,
                // the old values and flags are kept.
                oldData.rpl_id = rpl_id;
                oldData.rpl_date = rpl_date;
                oldData.rpl_status = rpl_status;
                ResetChangesFlags();

                // As in Add, replication follows the local write, so a Replicate failure produces
                // false after the row has already been updated.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (commandParameters.Count == 0)
                            Replicate(strSQL);
                        else
                            Replicate(strSQL, commandParameters);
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
        /// Builds the same UPDATE as Update and appends it to the caller's parallel batch lists
        /// rather than executing it.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string strSQL = "UPDATE [productlines_reviews] SET ";
            ArrayList commandParameters = new ArrayList();

            try
            {
                string set = "";

                if (rpl_id_changed)
                {
                    if (df_rpl_id == null)
                    {
                        set += "rpl_id=null,";
                    }
                    else
                    {
                        set = set + "rpl_id=N'" + df_rpl_id.ToString() + "',";
                    }
                }
                if (rpl_date_changed)
                {
                    if (df_rpl_date == null)
                    {
                        set += "rpl_date=null,";
                    }
                    else
                    {
                        set = set + "rpl_date=N'" + df_rpl_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    }
                }
                if (rpl_status_changed)
                {
                    if (df_rpl_status == null)
                    {
                        set += "rpl_status=null,";
                    }
                    else
                    {
                        set = set + "rpl_status=N'" + (df_rpl_status == true ? 1 : 0).ToString() + "',";
                    }
                }

                if (set == "")
                    return true;
                strSQL += set;
                if (strSQL[strSQL.Length - 1] == ',')
                    strSQL = strSQL.Substring(0, strSQL.Length - 1);

                string condition = " WHERE ";

                condition = condition + "rpl_id='" + df_rpl_id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                strSQL += condition;

                // The statement and its parameter list are added as a pair to keep both lists at
                // the same length.
                transactions.Add(strSQL);
                parameters.Add(commandParameters); ;

                // Marking the object as saved happens here, before the queued batch actually runs.
                oldData.rpl_id = rpl_id;
                oldData.rpl_date = rpl_date;
                oldData.rpl_status = rpl_status;
                ResetChangesFlags();

                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (commandParameters.Count == 0)
                            ReplicateSqlCommands(strSQL, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(strSQL, commandParameters, ref transactions, ref parameters);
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


        #region generatedEnums
        /// <summary>
        /// Exposes the table's column names as properties so callers can pass them as colName to
        /// GetNext, GetFirst and the other ordered reads without typing the names as literals.
        /// </summary>
        public static class Column_Names
        {
            #region generatedEnumsAccess

            public static string rpl_id
            {
                get
                {
                    return "rpl_id";
                }
            }

            public static string rpl_date
            {
                get
                {
                    return "rpl_date";
                }
            }

            public static string rpl_status
            {
                get
                {
                    return "rpl_status";
                }
            }

            #endregion
        }
        #endregion

        /// <summary>
        /// Snapshot of the values last read or written; its defaults match the values GetRecord
        /// assigns when a column is NULL.
        /// </summary>
        [Serializable]
        class OldData
        {
            public long rpl_id = 0;
            public DateTime rpl_date = new DateTime();
            public bool rpl_status = false;
        }

        #region generatedFunctions

        /// <summary>
        /// Static versions of the reads, usable without first creating a ClsProductlines_reviews
        /// instance; they follow the same return rules as the instance methods of the same names.
        /// </summary>
        public static class Functions
        {

            public static bool GetRecord(string condition, out ClsProductlines_reviews productlines_reviews)
            {
                productlines_reviews = new ClsProductlines_reviews();
                string strQuery = "SELECT * FROM [productlines_reviews]";
                strQuery = strQuery + " WHERE " + condition;
                GenericDBEngine.SqlEngine sql;
                SqlDataReader dr;
                try
                {
                    // Like the instance overload, this GetRecord opens its own engine, while
                    // GetRecords and GetAll below use the shared sqlEngine.
                    sql = new GenericDBEngine.SqlEngine(connectionString);
                    if (!sql.ReadData(strQuery, out dr))
                        throw new Exception("Error in Get function");
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["rpl_id"]))
                        {
                            productlines_reviews.rpl_id = Convert.ToInt64(dr["rpl_id"].ToString());
                        }
                        else
                        {
                            productlines_reviews.rpl_id = 0;
                        }
                        productlines_reviews.oldData.rpl_id = productlines_reviews.rpl_id;
                        if (!Convert.IsDBNull(dr["rpl_date"]))
                        {
                            productlines_reviews.rpl_date = Convert.ToDateTime(dr["rpl_date"].ToString());
                        }
                        else
                        {
                            productlines_reviews.rpl_date = new DateTime();
                        }
                        productlines_reviews.oldData.rpl_date = productlines_reviews.rpl_date;
                        if (!Convert.IsDBNull(dr["rpl_status"]))
                        {
                            productlines_reviews.rpl_status = Convert.ToBoolean(dr["rpl_status"].ToString());
                        }
                        else
                        {
                            productlines_reviews.rpl_status = false;
                        }
                        productlines_reviews.oldData.rpl_status = productlines_reviews.rpl_status;
                        productlines_reviews.ResetChangesFlags();
                    }
                    else
                    {
                        // No match gives true with a null record, the same as the instance
                        // GetRecord(condition).
                        productlines_reviews = null;
                    }
                    dr.Close();
                    return true;

                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                productlines_reviews = null;
                return false;
            }

            public static bool GetRecords(string condition, out ArrayList productlines_reviewsRecords)
            {
                productlines_reviewsRecords = new ArrayList();
                ClsProductlines_reviews s;
                string strQuery = "SELECT * FROM [productlines_reviews]";
                strQuery = strQuery + " WHERE " + condition;
                SqlDataReader dr;
                try
                {
                    if (!sqlEngine.ReadData(strQuery, out dr))
                        throw new Exception("Error in Get function");


                    // Each row becomes a separate object with its own snapshot, and the objects
                    // are added in the order the reader returns them.
                    while (dr.Read())
                    {
                        s = new ClsProductlines_reviews();
                        if (!Convert.IsDBNull(dr["rpl_id"]))
                        {
                            s.rpl_id = Convert.ToInt64(dr["rpl_id"].ToString());
                        }
                        else
                        {
                            s.rpl_id = 0;
                        }
                        s.oldData.rpl_id = s.rpl_id;
                        if (!Convert.IsDBNull(dr["rpl_date"]))
                        {
                            s.rpl_date = Convert.ToDateTime(dr["rpl_date"].ToString());
                        }
                        else
                        {
                            s.rpl_date = new DateTime();
                        }
                        s.oldData.rpl_date = s.rpl_date;
                        if (!Convert.IsDBNull(dr["rpl_status"]))
                        {
                            s.rpl_status = Convert.ToBoolean(dr["rpl_status"].ToString());
                        }
                        else
                        {
                            s.rpl_status = false;
                        }
                        s.oldData.rpl_status = s.rpl_status;
                        s.ResetChangesFlags();
                        productlines_reviewsRecords.Add(s);
                    }
                    dr.Close();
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

            public static bool GetAll(out ArrayList productlines_reviewsRecords)
            {
                productlines_reviewsRecords = new ArrayList();
                ClsProductlines_reviews s;
                string strQuery = "SELECT * FROM [productlines_reviews]";
                SqlDataReader dr;
                try
                {
                    if (!sqlEngine.ReadData(strQuery, out dr))
                        throw new Exception("Error in Get function");


                    // Reads every row with no filter, so the list holds the whole table and is
                    // empty for an empty table.
                    while (dr.Read())
                    {
                        s = new ClsProductlines_reviews();
                        if (!Convert.IsDBNull(dr["rpl_id"]))
                        {
                            s.rpl_id = Convert.ToInt64(dr["rpl_id"].ToString());
                        }
                        else
                        {
                            s.rpl_id = 0;
                        }
                        s.oldData.rpl_id = s.rpl_id;
                        if (!Convert.IsDBNull(dr["rpl_date"]))
                        {
                            s.rpl_date = Convert.ToDateTime(dr["rpl_date"].ToString());
                        }
                        else
                        {
                            s.rpl_date = new DateTime();
                        }
                        s.oldData.rpl_date = s.rpl_date;
                        if (!Convert.IsDBNull(dr["rpl_status"]))
                        {
                            s.rpl_status = Convert.ToBoolean(dr["rpl_status"].ToString());
                        }
                        else
                        {
                            s.rpl_status = false;
                        }
                        s.oldData.rpl_status = s.rpl_status;
                        s.ResetChangesFlags();
                        productlines_reviewsRecords.Add(s);
                    }
                    dr.Close();
                    if (productlines_reviewsRecords.Count == 0)
                        s = null;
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

        }
        #endregion

    }
    #endregion
    #endregion


    #region ProductLogs

    #region ClsProductLogs

    [Serializable]

    public partial class ClsProductLogs
    {
        /// <summary>
        /// Backing values for the ProductLogs columns.
        /// </summary>
        private long df_plog_id;
        private long df_plog_ep_id;
        private long df_plog_emp_id;
        private DateTime df_plog_log_date;
        private string df_plog_desc;
        /// <summary>
        /// A nullable int, so the status can hold no value at all, unlike the other backing fields.
        /// </summary>
        private int? df_status;

        // basic select query
        private string basicQueryString = "SELECT * FROM [ProductLogs]";

        // relationship checks
        public ArrayList relationshipChecks = new ArrayList();

        // flags for changed columns
        #region ChangedFlags
        public bool plog_id_changed = false;
        /// <summary>
        /// One flag per column, used in the same way as the productlines_reviews flags to choose
        /// which columns a write includes.
        /// </summary>
        public bool plog_ep_id_changed = false;
        public bool plog_emp_id_changed = false;
        public bool plog_log_date_changed = false;
        public bool plog_desc_changed = false;
        public bool status_changed = false;

        #endregion //ChangedFlags

        /// <summary>
        /// Holds this record's snapshot of its last known column values.
        /// </summary>
        private OldData oldData = new OldData();

        //Default constructor
        public ClsProductLogs()
        {

        }

        //Some constructors
        public ClsProductLogs(long plog_id)
        {
            // Sets plog_id from the argument; every other value keeps its field default.
            this.plog_id = plog_id;
        }
    }
    #endregion
    #endregion
}
