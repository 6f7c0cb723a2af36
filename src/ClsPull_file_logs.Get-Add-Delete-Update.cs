	/*
	 * Maps rows of the Pull_file_logs table to ClsPull_file_logs objects and writes changes back
	 * as SQL text built by string concatenation. The readers here copy each column into the object
	 * and into its oldData snapshot, then clear the change flags, so a freshly loaded object
	 * counts as unchanged. Add and Update write only the columns whose _changed flag is set, then
	 * copy current values into oldData and clear the flags again. A row is found by the three key
	 * columns pfl_filename, pfl_market_id and pfl_pulldate. Each writer also passes its SQL to
	 * replication when both the global and the per-table switch are on, and the *SqlCommands
	 * variants queue SQL into caller-owned lists instead of running it.
	 */
	using System;
	using System.IO;
	using System.Collections;
	using System.Data.SqlClient;
	using System.Windows.Forms;
	using System.Security.Cryptography;
	using System.Net.NetworkInformation;
	using GenericDBEngine;

	#region ClsPull_file_logs

	public static partial class ClsFenmevik
	{
	    #region "Tables"

	    #region "Pull_file_logs"

	    public partial class ClsPull_file_logs
	    {
	        /// <summary>
	        /// Makes a string fit inside a single-quoted SQL literal by doubling every apostrophe;
	        /// for example O'Neil becomes O''Neil. Column names and raw condition strings passed to
	        /// other methods do not go through this.
	        /// </summary>
	        private static string EscapeSqlText(string value)
	        {
	            // Null passes through as null, and concatenating null into the SQL text yields an
	            // empty literal such as pfl_filename=''.
	            if (value == null)
	                return null;
	            return value.Replace("'", "''");
	        }

	        #region Get
	        /// <summary>
	        /// Loads the row whose key columns match this object's df_ key values into a new
	        /// object. It returns true with a null record when no row matches, and false with a
	        /// null record when reading fails and the exception is not rethrown.
	        /// </summary>
	        public bool GetRecord(out ClsPull_file_logs Pull_file_logs)
	        {
	            #region Je?e obstaja unikatni klju?
	            // Each key clause ends with " AND " so the clauses can be appended uniformly; the
	            // final one is cut off below.
	            string sqlCondition = " WHERE ";
	            sqlCondition += "pfl_filename='" + EscapeSqlText(this.df_pfl_filename) + "' AND ";
	            sqlCondition += "pfl_market_id='" + this.df_pfl_market_id.ToString() + "' AND ";
	            // The key date is written in ISO form to whole seconds under the invariant
	            // culture, so the match does not depend on the machine's regional settings; any
	            // fraction of a second in the value is not part of the literal.
	            sqlCondition += "pfl_pulldate='" + this.df_pfl_pulldate.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' AND ";
	            // Removes the last 5 characters, which are exactly " AND ". For example "...
	            // pfl_pulldate='x' AND " ends as "... pfl_pulldate='x'".
	            sqlCondition = sqlCondition.Substring(0, sqlCondition.Length - 5);
	            // The result starts as a new object seeded with the key values, and the reader
	            // fills in every column afterwards.
	            Pull_file_logs = new ClsPull_file_logs(this.df_pfl_filename, this.df_pfl_market_id, this.df_pfl_pulldate);
	            #endregion

	            SqlDataReader oReader;

	            string sqlCommand = "SELECT * FROM [Pull_file_logs]" + sqlCondition;
	            try
	            {
	                // This method opens its own engine from connectionString, while the other
	                // readers and writers use the shared sqlEngine field.
	                SqlEngine sqlEngine = new SqlEngine(connectionString);

	                if (!sqlEngine.ReadData(sqlCommand, out oReader))
	                    throw (new Exception("Error in Get function"));

	                // Only the first row is read. The key columns should match at most one row, so
	                // any further rows would be ignored.
	                if (oReader.Read())
	                {
	                    if (oReader["pfl_filename"] != DBNull.Value)
	                    {
	                        Pull_file_logs.pfl_filename = System.Convert.ToString(oReader["pfl_filename"].ToString());
	                    }
	                    else
	                        Pull_file_logs.pfl_filename = null;

	                    Pull_file_logs.oldData.pfl_filename = Pull_file_logs.pfl_filename;


	                    // A NULL key column maps to 0 here and pfl_pulldate maps to
	                    // default(DateTime), while the non-key columns map to null.
	                    if (oReader["pfl_market_id"] != DBNull.Value)
	                    {
	                        Pull_file_logs.pfl_market_id = System.Convert.ToInt32(oReader["pfl_market_id"].ToString());
	                    }
	                    else
 	                        Pull_file_logs.pfl_market_id = 0;

	                    Pull_file_logs.oldData.pfl_market_id = Pull_file_logs.pfl_market_id;


	                    if (oReader["pfl_emp_id"] != DBNull.Value)
	                    {
	                        Pull_file_logs.pfl_emp_id = System.Convert.ToInt64(oReader["pfl_emp_id"].ToString());
	                    }
	                    else
	                        Pull_file_logs.pfl_emp_id = null;

	                    Pull_file_logs.oldData.pfl_emp_id = Pull_file_logs.pfl_emp_id;


	                    if (oReader["pfl_pulldate"] != DBNull.Value)
	                    {
	                        // The value is turned into a string first and then parsed by
	                        // Convert.ToDateTime, which uses the current culture.
	                        Pull_file_logs.pfl_pulldate = System.Convert.ToDateTime(oReader["pfl_pulldate"].ToString());
	                    }
	                    else
 	                        Pull_file_logs.pfl_pulldate = default(DateTime);

	                    Pull_file_logs.oldData.pfl_pulldate = Pull_file_logs.pfl_pulldate;


	                    if (oReader["pfl_fileLastModifiedDate"] != DBNull.Value)
	                    {
	                        Pull_file_logs.pfl_fileLastModifiedDate = System.Convert.ToDateTime(oReader["pfl_fileLastModifiedDate"].ToString());
	                    }
	                    else
	                        Pull_file_logs.pfl_fileLastModifiedDate = null;

	                    Pull_file_logs.oldData.pfl_fileLastModifiedDate = Pull_file_logs.pfl_fileLastModifiedDate;


	                    if (oReader["pfl_productcount"] != DBNull.Value)
	                    {
	                        Pull_file_logs.pfl_productcount = System.Convert.ToInt32(oReader["pfl_productcount"].ToString());
	                    }
	                    else
	                        Pull_file_logs.pfl_productcount = null;

	                    Pull_file_logs.oldData.pfl_productcount = Pull_file_logs.pfl_productcount;


	                    if (oReader["pfl_priceChangeOrNewCount"] != DBNull.Value)
	                    {
	                        Pull_file_logs.pfl_priceChangeOrNewCount = System.Convert.ToInt32(oReader["pfl_priceChangeOrNewCount"].ToString());
	                    }
	                    else
	                        Pull_file_logs.pfl_priceChangeOrNewCount = null;

	                    Pull_file_logs.oldData.pfl_priceChangeOrNewCount = Pull_file_logs.pfl_priceChangeOrNewCount;


	                    if (oReader["pfl_format"] != DBNull.Value)
	                    {
	                        Pull_file_logs.pfl_format = System.Convert.ToInt32(oReader["pfl_format"].ToString());
	                    }
	                    else
	                        Pull_file_logs.pfl_format = null;

	                    Pull_file_logs.oldData.pfl_format = Pull_file_logs.pfl_format;


	                    // Each column was copied into oldData as it was read, so clearing the
	                    // flags here leaves the object equal to the database row with nothing
	                    // pending.
	                    Pull_file_logs.ResetChangesFlags();
	                }
	                else
	                    Pull_file_logs = null;


	                oReader.Close();

	                return true;
	            }
	            catch (Exception ex)
	            {
	                // Errors are reported through settings: debugMode shows the message in a
	                // dialog, and debugExceptionsMode rethrows the exception to the caller; with
	                // both off the method returns false.
	                if (debugMode)
	                    MessageBox.Show(ex.Message);
	                if (debugExceptionsMode)
	                    throw (ex);
	            }

	            // Reached only after a caught exception that was not rethrown, so the caller gets
	            // null alongside false.
	            Pull_file_logs = null;
	            return false;
	        }

	        /// <summary>
	        /// Reads every row matching a caller-supplied SQL condition into a list of new
	        /// ClsPull_file_logs objects. An empty result gives an empty list and true.
	        /// </summary>
	        public bool GetRecords(string condition, out ArrayList Pull_file_logsRecords)
	        {
	            SqlDataReader oReader;

	            Pull_file_logsRecords = new ArrayList();

	            ClsPull_file_logs Pull_file_logs;

	            string sqlCommand = "SELECT * FROM [Pull_file_logs]";
	            // The condition is inserted verbatim after WHERE, so it must be valid SQL with any
	            // literals already escaped by the caller.
	            sqlCommand += " WHERE " + condition;

	            try
	            {
	                // Uses the shared sqlEngine field. A false return from ReadData is turned into
	                // an exception so that it goes through the same catch block as other errors.
	                if (!sqlEngine.ReadData(sqlCommand, out oReader))
	                    throw (new Exception("Error in Get function"));

	                while (oReader.Read())
	                {
	                    // Each row gets its own object, and each object goes through the same
	                    // column mapping and flag reset as GetRecord.
	                    Pull_file_logs = new ClsPull_file_logs();


	                    if (oReader["pfl_filename"] != DBNull.Value)
	                    {
	                        Pull_file_logs.pfl_filename = System.Convert.ToString(oReader["pfl_filename"].ToString());
	                    }
	                    else
	                        Pull_file_logs.pfl_filename = null;

	                    Pull_file_logs.oldData.pfl_filename = Pull_file_logs.pfl_filename;


	                    if (oReader["pfl_market_id"] != DBNull.Value)
	                    {
	                        Pull_file_logs.pfl_market_id = System.Convert.ToInt32(oReader["pfl_market_id"].ToString());
	                    }
	                    else
	                        Pull_file_logs.pfl_market_id = 0;

	                    Pull_file_logs.oldData.pfl_market_id = Pull_file_logs.pfl_market_id;


	                    if (oReader["pfl_emp_id"] != DBNull.Value)
	                    {
	                        Pull_file_logs.pfl_emp_id = System.Convert.ToInt64(oReader["pfl_emp_id"].ToString());
	                    }
	                    else
	                        Pull_file_logs.pfl_emp_id = null;

	                    Pull_file_logs.oldData.pfl_emp_id = Pull_file_logs.pfl_emp_id;


	                    if (oReader["pfl_pulldate"] != DBNull.Value)
	                    {
	                        Pull_file_logs.pfl_pulldate = System.Convert.ToDateTime(oReader["pfl_pulldate"].ToString());
	                    }
	                    else
	                        Pull_file_logs.pfl_pulldate = default(DateTime);

	                    Pull_file_logs.oldData.pfl_pulldate = Pull_file_logs.pfl_pulldate;


	                    if (oReader["pfl_fileLastModifiedDate"] != DBNull.Value)
	                    {
	                        Pull_file_logs.pfl_fileLastModifiedDate = System.Convert.ToDateTime(oReader["pfl_fileLastModifiedDate"].ToString());
	                    }
	                    else
	                        Pull_file_logs.pfl_fileLastModifiedDate = null;

	                    Pull_file_logs.oldData.pfl_fileLastModifiedDate = Pull_file_logs.pfl_fileLastModifiedDate;


	                    if (oReader["pfl_productcount"] != DBNull.Value)
	                    {
	                        Pull_file_logs.pfl_productcount = System.Convert.ToInt32(oReader["pfl_productcount"].ToString());
	                    }
	                    else
	                        Pull_file_logs.pfl_productcount = null;

	                    Pull_file_logs.oldData.pfl_productcount = Pull_file_logs.pfl_productcount;


	                    if (oReader["pfl_priceChangeOrNewCount"] != DBNull.Value)
	                    {
	                        Pull_file_logs.pfl_priceChangeOrNewCount = System.Convert.ToInt32(oReader["pfl_priceChangeOrNewCount"].ToString());
	                    }
	                    else
	                        Pull_file_logs.pfl_priceChangeOrNewCount = null;

	                    Pull_file_logs.oldData.pfl_priceChangeOrNewCount = Pull_file_logs.pfl_priceChangeOrNewCount;


	                    if (oReader["pfl_format"] != DBNull.Value)
	                    {
	                        Pull_file_logs.pfl_format = System.Convert.ToInt32(oReader["pfl_format"].ToString());
	                    }
	                    else
	                        Pull_file_logs.pfl_format = null;

	                    Pull_file_logs.oldData.pfl_format = Pull_file_logs.pfl_format;

	                    Pull_file_logs.ResetChangesFlags();

	                    // The list was created before the query ran, so if an error is caught
	                    // partway through, the caller still receives the rows added so far
	                    // together with false.
	                    Pull_file_logsRecords.Add(Pull_file_logs);
	                }

	                oReader.Close();

	                return true;
	            }
	            catch (Exception ex)
	            {
	                if (debugMode)
	                    MessageBox.Show(ex.Message);
	                if (debugExceptionsMode)
	                    throw (ex);
	            }

	            return false;
	        }

	        /// <summary>
	        /// Loads every row of the table, without a condition, into a list of ClsPull_file_logs
	        /// objects that are marked unchanged.
	        /// </summary>
	        public bool GetAll(out ArrayList Pull_file_logsRecords)
	        {

	            SqlDataReader oReader;

	            Pull_file_logsRecords = new ArrayList();

	            ClsPull_file_logs Pull_file_logs;

	            string sqlCommand = "SELECT * FROM [Pull_file_logs]";

	            try
	            {
	                if (!sqlEngine.ReadData(sqlCommand, out oReader))
	                    throw (new Exception("Error in Get function"));

	                // Each row is mapped exactly as in GetRecords.
	                while (oReader.Read())
	                {
	                    Pull_file_logs = new ClsPull_file_logs();


	                    if (oReader["pfl_filename"] != DBNull.Value)
	                    {
	                        Pull_file_logs.pfl_filename = System.Convert.ToString(oReader["pfl_filename"].ToString());
	                    }
	                    else
	                        Pull_file_logs.pfl_filename = null;

	                    Pull_file_logs.oldData.pfl_filename = Pull_file_logs.pfl_filename;

	                    if (oReader["pfl_market_id"] != DBNull.Value)
	                    {
	                        Pull_file_logs.pfl_market_id = System.Convert.ToInt32(oReader["pfl_market_id"].ToString());
	                    }
	                    else
	                        Pull_file_logs.pfl_market_id = 0;

	                    Pull_file_logs.oldData.pfl_market_id = Pull_file_logs.pfl_market_id;

	                    if (oReader["pfl_emp_id"] != DBNull.Value)
	                    {
	                        Pull_file_logs.pfl_emp_id = System.Convert.ToInt64(oReader["pfl_emp_id"].ToString());
	                    }
	                    else
	                        Pull_file_logs.pfl_emp_id = null;

	                    Pull_file_logs.oldData.pfl_emp_id = Pull_file_logs.pfl_emp_id;

	                    if (oReader["pfl_pulldate"] != DBNull.Value)
	                    {
	                        Pull_file_logs.pfl_pulldate = System.Convert.ToDateTime(oReader["pfl_pulldate"].ToString());
	                    }
	                    else
	                        Pull_file_logs.pfl_pulldate = default(DateTime);

	                    Pull_file_logs.oldData.pfl_pulldate = Pull_file_logs.pfl_pulldate;

	                    if (oReader["pfl_fileLastModifiedDate"] != DBNull.Value)
	                    {
	                        Pull_file_logs.pfl_fileLastModifiedDate = System.Convert.ToDateTime(oReader["pfl_fileLastModifiedDate"].ToString());
	                    }
	                    else
	                        Pull_file_logs.pfl_fileLastModifiedDate = null;

	                    Pull_file_logs.oldData.pfl_fileLastModifiedDate = Pull_file_logs.pfl_fileLastModifiedDate;

	                    if (oReader["pfl_productcount"] != DBNull.Value)
	                    {
	                        Pull_file_logs.pfl_productcount = System.Convert.ToInt32(oReader["pfl_productcount"].ToString());
	                    }
	                    else
	                        Pull_file_logs.pfl_productcount = null;

	                    Pull_file_logs.oldData.pfl_productcount = Pull_file_logs.pfl_productcount;

	                    if (oReader["pfl_priceChangeOrNewCount"] != DBNull.Value)
	                    {
	                        Pull_file_logs.pfl_priceChangeOrNewCount = System.Convert.ToInt32(oReader["pfl_priceChangeOrNewCount"].ToString());
	                    }
	                    else
	                        Pull_file_logs.pfl_priceChangeOrNewCount = null;

	                    Pull_file_logs.oldData.pfl_priceChangeOrNewCount = Pull_file_logs.pfl_priceChangeOrNewCount;

	                    if (oReader["pfl_format"] != DBNull.Value)
	                    {
	                        Pull_file_logs.pfl_format = System.Convert.ToInt32(oReader["pfl_format"].ToString());
	                    }
	                    else
	                        Pull_file_logs.pfl_format = null;

	                    Pull_file_logs.oldData.pfl_format = Pull_file_logs.pfl_format;

	                    Pull_file_logs.ResetChangesFlags();

	                    Pull_file_logsRecords.Add(Pull_file_logs);
	                }

	                oReader.Close();
	                if (Pull_file_logsRecords.Count == 0)
	                    Pull_file_logs = null;

	                return true;
	            }
	            catch (Exception ex)
	            {
	                if (debugMode)
	                    MessageBox.Show(ex.Message);
	                if (debugExceptionsMode)
	                    throw (ex);
	            }

	            return false;
	        }

	        /// <summary>
	        /// Finds the record that follows cmpValue in the order of colName. The condition passed
	        /// on looks like colName&gt;'value' ORDER BY colName, and the lookup keeps the first
	        /// row of that ascending list. For example, colName pfl_format with value 3 gives
	        /// pfl_format&gt;'3' ORDER BY pfl_format.
	        /// </summary>
	        public bool GetNext(string colName, string cmpValue, out ClsPull_file_logs nextRecord)
	        {
	            // Only cmpValue is escaped; colName goes into the text as is and must be a real
	            // column name.
	            return GetRecord(colName + ">'" + EscapeSqlText(cmpValue) + "' ORDER BY " + colName, out nextRecord);
	        }

	        /// <summary>
	        /// Same as the other overload, but sqlCondition is joined with AND and inserted
	        /// verbatim, so it narrows the search before the ordering is applied.
	        /// </summary>
	        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsPull_file_logs nextRecord)
	        {
	            return GetRecord(colName + ">'" + EscapeSqlText(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
	        }

	        /// <summary>
	        /// Mirror of GetNext. It uses &lt; and a descending order, so the first row returned is
	        /// the closest one below cmpValue.
	        /// </summary>
	        public bool GetPrevious(string colName, string cmpValue, out ClsPull_file_logs prevRecord)
	        {
	            return GetRecord(colName + "<'" + EscapeSqlText(cmpValue) + "' ORDER BY " + colName + " DESC", out prevRecord);
	        }

	        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsPull_file_logs prevRecord)
	        {
	            return GetRecord(colName + "<'" + EscapeSqlText(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
	        }


	        /// <summary>
	        /// Returns the first row of the table in colName order. A failed query returns false
	        /// with a null record.
	        /// </summary>
	        public bool GetFirst(string colName, out ClsPull_file_logs firstRecord)
	        {
	            firstRecord = null;

	            SqlDataReader oReader;

	            // colName is concatenated unescaped into ORDER BY.
	            if (!sqlEngine.ReadData("SELECT * FROM [Pull_file_logs] ORDER BY " + colName, out oReader))
	                return false;

	            // The reader overload of GetRecord maps the current row. When it reports failure,
	            // this method throws, and nothing here catches the exception, so it reaches the
	            // caller.
	            if (!GetRecord(oReader, out firstRecord))
	                throw (new Exception("Error in Get function"));


	            // The reader is closed only when the mapping succeeded.
	            oReader.Close();
	            return true;
	        }

	        /// <summary>
	        /// Same as GetFirst above, but the rows are first filtered by the verbatim
	        /// sqlCondition.
	        /// </summary>
	        public bool GetFirst(string colName, string sqlCondition, out ClsPull_file_logs firstRecord)
	        {
	            firstRecord = null;

	            SqlDataReader oReader;

	            if (!sqlEngine.ReadData("SELECT * FROM [Pull_file_logs] WHERE " + sqlCondition + " ORDER BY " + colName, out oReader))
	                return false;

	            if (!GetRecord(oReader, out firstRecord))
	                throw (new Exception("Error in Get function"));


	            oReader.Close();
	            return true;
	        }

	        /// <summary>
	        /// Returns the row with the highest colName value by sorting in descending order and
	        /// taking the first row.
	        /// </summary>
	        public bool GetLast(string colName, out ClsPull_file_logs lastRecord)
	        {
	            lastRecord = null;

	            SqlDataReader oReader;

	            if (!sqlEngine.ReadData("SELECT * FROM [Pull_file_logs] ORDER BY " + colName + " DESC", out oReader))
	                return false;

	            if (!GetRecord(oReader, out lastRecord))
	                throw (new Exception("Error in Get function"));


	            oReader.Close();
	            return true;
	        }

	        /// <summary>
	        /// Descending counterpart of the filtered GetFirst: the rows are filtered by
	        /// sqlCondition, then the first of the descending colName order is taken.
	        /// </summary>
	        public bool GetLast(string colName, string sqlCondition, out ClsPull_file_logs lastRecord)
	        {
	            lastRecord = null;

	            SqlDataReader oReader;

	            if (!sqlEngine.ReadData("SELECT * FROM [Pull_file_logs] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out oReader))
	                return false;

	            if (!GetRecord(oReader, out lastRecord))
	                throw (new Exception("Error in Get function"));


	            oReader.Close();
	            return true;
	        }

	        #endregion

	        #region Set
	        /// <summary>
	        /// Zapisovanje podatkov v PULL_FILE_LOGS
	        /// </summary>
	        public bool Add()
	        {
	            // Inserts this object as a new row, writing only the columns whose _changed flag
	            // is set. Nothing pending returns true without running SQL; success marks the
	            // object saved, and failure returns false unless the exception is rethrown.
	            string sqlCommand;
	            string sqlValues = "";
	            string sqlCols = "";

	            ArrayList parameters = new ArrayList();

	            try
	            {
	                #region "Write changed data"
	                // Each changed column adds a name to sqlCols and a value to sqlValues at the
	                // same position, so the two lists stay aligned.
	                if (pfl_filename_changed)
	                {
	                    sqlCols += "pfl_filename,";
	                    // Values are written as N'...' Unicode literals. Numbers are quoted too,
	                    // and SQL Server converts them to the column type.
	                    sqlValues += "N'" + EscapeSqlText(pfl_filename) + "',";
	                }

	                if (pfl_market_id_changed)
	                {
	                    sqlCols += "pfl_market_id,";
	                    sqlValues += "N'" + pfl_market_id.ToString() + "',";
	                }

	                if (pfl_emp_id_changed)
	                {
	                    sqlCols += "pfl_emp_id,";
	                    // When a nullable number is null, its ToString() gives an empty string, so
	                    // the value written is N'' rather than NULL.
	                    sqlValues += "N'" + pfl_emp_id.ToString() + "',";
	                }

	                if (pfl_pulldate_changed)
	                {
	                    sqlCols += "pfl_pulldate,";
	                    sqlValues += "N'" + pfl_pulldate.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "',";
	                }

	                if (pfl_fileLastModifiedDate_changed)
	                {
	                    sqlCols += "pfl_fileLastModifiedDate,";
	                    // Only this column writes a real NULL for a null value. Its timestamp
	                    // keeps milliseconds (.fff), unlike pfl_pulldate, which stops at seconds.
	                    sqlValues += pfl_fileLastModifiedDate == null ? "NULL," : "N'" + pfl_fileLastModifiedDate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
	                }

	                if (pfl_productcount_changed)
	                {
	                    sqlCols += "pfl_productcount,";
	                    sqlValues += "N'" + pfl_productcount.ToString() + "',";
	                }

	                if (pfl_priceChangeOrNewCount_changed)
	                {
	                    sqlCols += "pfl_priceChangeOrNewCount,";
	                    sqlValues += "N'" + pfl_priceChangeOrNewCount.ToString() + "',";
	                }

	                if (pfl_format_changed)
	                {
	                    sqlCols += "pfl_format,";
	                    sqlValues += "N'" + pfl_format.ToString() + "',";
	                }

	                // With nothing flagged there is nothing to insert, and this counts as success.
	                if (sqlCols == "")
	                    return true;

	                // Removes the trailing comma from both lists. For example, with pfl_filename
	                // a'b and pfl_format 2 changed, the command becomes INSERT INTO
	                // [Pull_file_logs] (pfl_filename,pfl_format) VALUES (N'a''b',N'2').
	                sqlCols = sqlCols.Substring(0, sqlCols.Length - 1);
	                sqlValues = sqlValues.Substring(0, sqlValues.Length - 1);
	                #endregion

	                #region Execute command
	                sqlCommand = "INSERT INTO [Pull_file_logs] (" + sqlCols + ") VALUES (" + sqlValues + ")";
	                if (parameters.Count == 0)
	                {
	                    if (!sqlEngine.NonQueryCommand(sqlCommand))
	                        throw (new Exception("Error in Add function, can not execute sql statement"));
	                }
	                else
	                    if (!sqlEngine.NonQueryCommand(sqlCommand, parameters))
	                        throw (new Exception("Error in Add function, can not execute sql statement"));
	                #endregion

	                #region Reset flags
	                // Once the insert succeeds, the snapshot in oldData is brought up to date, so
	                // a later Update writes only changes made after this point.
	                oldData.pfl_filename = pfl_filename;
	                oldData.pfl_market_id = pfl_market_id;
	                oldData.pfl_emp_id = pfl_emp_id;
	                oldData.pfl_pulldate = pfl_pulldate;
	                oldData.pfl_fileLastModifiedDate = pfl_fileLastModifiedDate;
	                oldData.pfl_productcount = pfl_productcount;
	                oldData.pfl_priceChangeOrNewCount = pfl_priceChangeOrNewCount;
	                oldData.pfl_format = pfl_format;

	                // After this, the replication block below receives the exact SQL text that was
	                // just run.
	                ResetChangesFlags();
	                #endregion

	                #region "Pošlji podatke v replikacijo"
	                //če je replikacija prižgana
	                if (ClsFenmevik.replicationActive)
	                    //če je prižgana še pri tej tabeli
	                    if (replicationActive)
	                        if (parameters.Count == 0)
	                            Replicate(sqlCommand);
	                        else
	                            Replicate(sqlCommand, parameters);
	                #endregion

	                return true;
	            }
	            catch (Exception ex)
	            {
	                if (debugMode)
	                    MessageBox.Show(ex.Message);
	                if (debugExceptionsMode)
	                    throw (ex);
	            }

	            return false;
	        }

	        /// <summary>
	        /// dobivanje a?urirnih parametrov
	        /// </summary>
	        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
	        {
	            // Builds the same INSERT as Add, but appends it to the caller's batch instead of
	            // running it.
	            string sqlCommand;
	            string sqlValues = "";
	            string sqlCols = "";

	            // This list is added to parameters as the entry for this command, so the
	            // transactions and parameters lists stay index-aligned one to one.
	            ArrayList lparameters = new ArrayList();

	            try
	            {
	                #region "Write changed data"
	                if (pfl_filename_changed)
	                {
	                    sqlCols += "pfl_filename,";
	                    sqlValues += "N'" + EscapeSqlText(pfl_filename) + "',";
	                }

	                if (pfl_market_id_changed)
	                {
	                    sqlCols += "pfl_market_id,";
	                    sqlValues += "N'" + pfl_market_id.ToString() + "',";
	                }

	                if (pfl_emp_id_changed)
	                {
	                    sqlCols += "pfl_emp_id,";
	                    sqlValues += "N'" + pfl_emp_id.ToString() + "',";
	                }

	                if (pfl_pulldate_changed)
	                {
	                    sqlCols += "pfl_pulldate,";
	                    sqlValues += "N'" + pfl_pulldate.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "',";
	                }

	                if (pfl_fileLastModifiedDate_changed)
	                {
	                    sqlCols += "pfl_fileLastModifiedDate,";
	                    sqlValues += pfl_fileLastModifiedDate == null ? "NULL," : "N'" + pfl_fileLastModifiedDate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
	                }

	                if (pfl_productcount_changed)
	                {
	                    sqlCols += "pfl_productcount,";
	                    sqlValues += "N'" + pfl_productcount.ToString() + "',";
	                }

	                if (pfl_priceChangeOrNewCount_changed)
	                {
	                    sqlCols += "pfl_priceChangeOrNewCount,";
	                    sqlValues += "N'" + pfl_priceChangeOrNewCount.ToString() + "',";
	                }

	                if (pfl_format_changed)
	                {
	                    sqlCols += "pfl_format,";
	                    sqlValues += "N'" + pfl_format.ToString() + "',";
	                }

	                // Nothing is queued when no column is flagged, so the caller's lists stay
	                // unchanged.
	                if (sqlCols == "")
	                    return true;

	                sqlCols = sqlCols.Substring(0, sqlCols.Length - 1);
	                sqlValues = sqlValues.Substring(0, sqlValues.Length - 1);
	                #endregion

	                sqlCommand = "INSERT INTO [Pull_file_logs] (" + sqlCols + ") VALUES (" + sqlValues + ")";

	                // The caller owns both lists and runs the batch later; this method never
	                // touches the database.
	                transactions.Add(sqlCommand);
	                parameters.Add(lparameters);

	                #region Reset flags
	                // The snapshot and flags are updated when the command is queued, not when the
	                // batch runs, so the object counts as saved even before execution.
	                oldData.pfl_filename = pfl_filename;
	                oldData.pfl_market_id = pfl_market_id;
	                oldData.pfl_emp_id = pfl_emp_id;
	                oldData.pfl_pulldate = pfl_pulldate;
	                oldData.pfl_fileLastModifiedDate = pfl_fileLastModifiedDate;
	                oldData.pfl_productcount = pfl_productcount;
	                oldData.pfl_priceChangeOrNewCount = pfl_priceChangeOrNewCount;
	                oldData.pfl_format = pfl_format;

	                ResetChangesFlags();
	                #endregion

	                #region "Pošlji podatke v replikacijo"
	                //če je replikacija prižgana
	                if (ClsFenmevik.replicationActive)
	                    //če je prižgana še pri tej tabeli
	                    if (replicationActive)
	                        if (lparameters.Count == 0)
	                            ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
	                        else
	                            ReplicateSqlCommands(sqlCommand, lparameters, ref transactions, ref parameters);
	                #endregion


	                return true;
	            }
	            catch (Exception ex)
	            {
	                if (debugMode)
	                    MessageBox.Show(ex.Message);
	                if (debugExceptionsMode)
	                    throw (ex);
	            }

	            return false;
	        }

	        /// <summary>
	        /// Deletes the row whose key columns equal this object's current key values, then
	        /// passes the same DELETE to replication when it is on.
	        /// </summary>
	        public bool Delete()
	        {
	            // Same key clause pattern as in GetRecord: three equality tests, each followed by
	            // " AND ", with the last separator trimmed on the next line.
	            string sqlCommand = "DELETE FROM [Pull_file_logs] WHERE " +
	                                       "pfl_filename='" + EscapeSqlText(pfl_filename) + "' AND " +
	                                       "pfl_market_id='" + pfl_market_id.ToString() + "' AND " +
	                                       "pfl_pulldate='" + pfl_pulldate.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' AND ";

	            // Cuts the final 5-character " AND " so the statement ends at the pfl_pulldate
	            // test.
	            sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);

	            try
	            {
	                if (!sqlEngine.NonQueryCommand(sqlCommand))
	                    throw (new Exception("Error in Delete function"));

	                // Only the flags are cleared here; oldData keeps the values of the deleted
	                // row.
	                ResetChangesFlags();
	                //če je replikacija prižgana
	                if (ClsFenmevik.replicationActive)
	                    //če je prižgana še pri tej tabeli
	                    if (replicationActive)
	                        Replicate(sqlCommand);

	                return true;
	            }
	            catch (Exception ex)
	            {
	                if (debugMode)
	                    MessageBox.Show(ex.Message);
	                if (debugExceptionsMode)
	                    throw (ex);
	            }

	            return false;
	        }

	        /// <summary>
	        /// Queues the same DELETE as Delete into the caller's batch, with an empty parameter
	        /// list at the matching index. The flags are left as they are.
	        /// </summary>
	        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
	        {
	            string sqlCommand = "DELETE FROM [Pull_file_logs] WHERE " +
	                                       "pfl_filename='" + EscapeSqlText(pfl_filename) + "' AND " +
	                                       "pfl_market_id='" + pfl_market_id.ToString() + "' AND " +
	                                       "pfl_pulldate='" + pfl_pulldate.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' AND ";

	            sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);

	            try
	            {
	                transactions.Add(sqlCommand);
	                parameters.Add(new ArrayList());

	                //če je replikacija prižgana
	                if (ClsFenmevik.replicationActive)
	                    //če je prižgana še pri tej tabeli
	                    if (replicationActive)
	                        ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);

	                return true;
	            }
	            catch (Exception ex)
	            {
	                if (debugMode)
	                    MessageBox.Show(ex.Message);
	                if (debugExceptionsMode)
	                    throw (ex);
	            }

	            return false;
	        }

	        public bool Update()
	        {
	            // The SET list is built from the df_ fields, which hold the current values. Only
	            // the columns whose _changed flag is set are included, and a null value becomes
	            // =null.
	            string sqlCommand = "UPDATE [Pull_file_logs] SET ";

	            ArrayList parameters = new ArrayList();

	            try
	            {
	                #region Data definition

	                string sqlCols = "";

	                if (pfl_filename_changed)
	                {
	                    if (df_pfl_filename == null)
	                    {
	                        sqlCols += "pfl_filename=null,";
	                    }
	                    else
	                    {
	                        // For example, a changed filename O'Neil becomes
	                        // pfl_filename=N'O''Neil',.
	                        sqlCols += "pfl_filename=N'" + EscapeSqlText(df_pfl_filename) + "',";
	                    }
	                }

	                if (pfl_market_id_changed)
	                {
	                    if (df_pfl_market_id == null)
	                    {
	                        sqlCols += "pfl_market_id=null,";
	                    }
	                    else
	                    {
	                        sqlCols += "pfl_market_id=N'" + df_pfl_market_id.ToString() + "',";
	                    }
	                }

	                if (pfl_emp_id_changed)
	                {
	                    if (df_pfl_emp_id == null)
	                    {
	                        sqlCols += "pfl_emp_id=null,";
	                    }
	                    else
	                    {
	                        sqlCols += "pfl_emp_id=N'" + df_pfl_emp_id.ToString() + "',";
	                    }
	                }

	                if (pfl_pulldate_changed)
	                {
	                    if (df_pfl_pulldate == null)
	                    {
	                        sqlCols += "pfl_pulldate=null,";
	                    }
	                    else
	                    {
	                        sqlCols += "pfl_pulldate=N'" + df_pfl_pulldate.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "',";
	                    }
	                }

	                if (pfl_fileLastModifiedDate_changed)
	                {
	                    if (df_pfl_fileLastModifiedDate == null)
	                    {
	                        sqlCols += "pfl_fileLastModifiedDate=null,";
	                    }
	                    else
	                    {
	                        // As in Add, this timestamp keeps milliseconds, while pfl_pulldate in
	                        // the SET and in the WHERE stops at whole seconds.
	                        sqlCols += "pfl_fileLastModifiedDate=N'" + df_pfl_fileLastModifiedDate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
	                    }
	                }

	                if (pfl_productcount_changed)
	                {
	                    if (df_pfl_productcount == null)
	                    {
	                        sqlCols += "pfl_productcount=null,";
	                    }
	                    else
	                    {
	                        sqlCols += "pfl_productcount=N'" + df_pfl_productcount.ToString() + "',";
	                    }
	                }

	                if (pfl_priceChangeOrNewCount_changed)
	                {
	                    if (df_pfl_priceChangeOrNewCount == null)
	                    {
	                        sqlCols += "pfl_priceChangeOrNewCount=null,";
	                    }
	                    else
	                    {
	                        sqlCols += "pfl_priceChangeOrNewCount=N'" + df_pfl_priceChangeOrNewCount.ToString() + "',";
	                    }
	                }

	                if (pfl_format_changed)
	                {
	                    if (df_pfl_format == null)
	                    {
	                        sqlCols += "pfl_format=null,";
	                    }
	                    else
	                    {
	                        sqlCols += "pfl_format=N'" + df_pfl_format.ToString() + "',";
	                    }
	                }

	                // With no changed column there is no valid SET list, so the method returns
	                // true without running anything.
	                if (sqlCols == "")
	                    return true;

	                // The check below removes the trailing comma. With only pfl_productcount
	                // changed to 5, the text becomes UPDATE [Pull_file_logs] SET
	                // pfl_productcount=N'5'.
	                sqlCommand += sqlCols;

	                //odre?emo zadnjo vejico
	                if (sqlCommand[sqlCommand.Length - 1] == ',')
	                    sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 1);

	                #endregion

	                #region "Create conditinal string"
	                // The row is found by the current df_ key values rather than by oldData, so it
	                // matches the row whose keys equal the values the object holds now.
	                string sqlCondition = " WHERE ";
	                sqlCondition += "pfl_filename='" + EscapeSqlText(df_pfl_filename) + "' AND ";
	                sqlCondition += "pfl_market_id='" + df_pfl_market_id.ToString() + "' AND ";
	                sqlCondition += "pfl_pulldate='" + df_pfl_pulldate.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' AND ";
	                sqlCondition = sqlCondition.Substring(0, sqlCondition.Length - 5);

	                sqlCommand += sqlCondition;

	                #endregion

	                #region Execute command
	                if (parameters.Count == 0)
	                {
	                    if (!sqlEngine.NonQueryCommand(sqlCommand))
	                        throw (new Exception("Error in Update function"));
	                }
	                else
	                    if (!sqlEngine.NonQueryCommand(sqlCommand, parameters))
	                        throw (new Exception("Error in Update function"));
	                #endregion

	                #region Reset flags
	                // After the update succeeds, the current values become the new baseline for
	                // change tracking.
	                oldData.pfl_filename = pfl_filename;
	                oldData.pfl_market_id = pfl_market_id;
	                oldData.pfl_emp_id = pfl_emp_id;
	                oldData.pfl_pulldate = pfl_pulldate;
	                oldData.pfl_fileLastModifiedDate = pfl_fileLastModifiedDate;
	                oldData.pfl_productcount = pfl_productcount;
	                oldData.pfl_priceChangeOrNewCount = pfl_priceChangeOrNewCount;
	                oldData.pfl_format = pfl_format;

	                ResetChangesFlags();
	                #endregion

	                #region "Pošlji podatke v replikacijo"
	                //če je replikacija prižgana
	                if (ClsFenmevik.replicationActive)
	                    //če je prižgana še pri tej tabeli
	                    if (replicationActive)
	                        if (parameters.Count == 0)
	                            Replicate(sqlCommand);
	                        else
	                            Replicate(sqlCommand, parameters);
	                #endregion

	                // Reached only after the update, and replication when it is on, have finished
	                // without an exception.
	                return true;
	            }
	            catch (Exception ex)
	            {
	                if (debugMode)
	                    MessageBox.Show(ex.Message);
	                if (debugExceptionsMode)
	                    throw (ex);
	            }

	            return false;
	        }
	        #endregion
	    }
	    #endregion

	    #endregion
	}

	#endregion
