/*
 * Loads rows of the crawler_logs table into ClsCrawler_logs objects and writes inserts, updates
 * and deletes back as SQL text built by string concatenation, followed by field declarations for
 * ClsCrawler_processes. Each loading loop copies every column into the entity and into its oldData
 * snapshot, with DBNull becoming the type default, and then calls ResetChangesFlags. Add and
 * Update emit only the columns whose *_changed flag is set, and the ...SqlCommands variants append
 * their statement to parallel transactions/parameters lists instead of running it. After a local
 * write succeeds, the same statement is replicated, but only when both this class's and
 * ClsFenmevik's replicationActive switches are true. Errors are shown in a message box when
 * debugMode is set, rethrown when debugExceptionsMode is set, and otherwise reported by returning
 * false.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

public static partial class ClsFenmevik
{

    #region crawler_logs
    public partial class ClsCrawler_logs
    {
        /// <summary>
        /// Per-table replication switch: every write path tests it together with
        /// ClsFenmevik.replicationActive, so replication happens only when both are true. Because
        /// it is static, turning it off stops replication for every crawler_logs instance at once
        /// while other tables keep replicating.
        /// </summary>
        public static bool replicationActive = true;


    /// <summary>
    /// Snapshot of the five column values as last loaded or written. The loading loops fill it
    /// field by field, and Add, Update and their queueing variants refresh it after building their
    /// statement. The delete paths leave it unchanged.
    /// </summary>
    [Serializable]
    private class OldData
    {
                /// <summary>
                /// default(DateTime) is DateTime.MinValue, which is what a DBNull start date is
                /// loaded as.
                /// </summary>
                public DateTime d_start_date = default(DateTime);
                public DateTime? d_end_date = default(DateTime?);
                /// <summary>
                /// A non-nullable int, so a DBNull market id is loaded as 0 and cannot be told
                /// apart from a stored 0.
                /// </summary>
                public int d_market_id = 0;
                public int? d_newproduct = default(int?);
                public int? d_updatedproduct = default(int?);
    }

    /// <summary>
    /// Runs SELECT * FROM [crawler_logs] WHERE condition and returns one entity per row. The
    /// condition is raw SQL placed straight after WHERE, so it must be a non-empty predicate such
    /// as d_market_id=3; an empty string leaves a bare WHERE that SQL Server rejects. On failure
    /// the out list is the list created at the start, which is empty or holds the rows read before
    /// the error, never null.
    /// </summary>
    public bool GetRecords(string condition, out ArrayList crawler_logsRecords)
    {
        crawler_logsRecords = new ArrayList();
        ClsCrawler_logs tmpEntity;
        string sqlCmd = "SELECT * FROM [crawler_logs]";
        sqlCmd = sqlCmd + " WHERE " + condition;
        SqlDataReader reader;
        try
        {
            // A false result from ReadData is turned into an exception, so it takes the same catch
            // path as an error raised while reading rows.
            if (!sqlEngine.ReadData(sqlCmd, out reader)) throw new Exception("Error in Get function");

            while (reader.Read())
            {
                tmpEntity = new ClsCrawler_logs();

                // Every column follows the same pattern. DBNull becomes the type default: null for
                // the nullable columns, 0 or DateTime.MinValue for the others. Any other value is
                // turned into text and parsed back, and both steps use the current culture.
                if (Convert.IsDBNull(reader["d_start_date"]))
                {
                    tmpEntity.d_start_date = default(DateTime);
                }
                else
                {
                    tmpEntity.d_start_date = Convert.ToDateTime(reader["d_start_date"].ToString());
                }
                // The snapshot gets the value just assigned, so right after loading oldData
                // matches the entity field for field.
                tmpEntity.oldData.d_start_date = tmpEntity.d_start_date;
            
                if (Convert.IsDBNull(reader["d_end_date"]))
                {
                    tmpEntity.d_end_date = default(DateTime?);
                }
                else
                {
                    tmpEntity.d_end_date = Convert.ToDateTime(reader["d_end_date"].ToString());
                }
                tmpEntity.oldData.d_end_date = tmpEntity.d_end_date;
            
                if (Convert.IsDBNull(reader["d_market_id"]))
                {
                    tmpEntity.d_market_id = 0;
                }
                else
                {
                    tmpEntity.d_market_id = Convert.ToInt32(reader["d_market_id"].ToString());
                }
                tmpEntity.oldData.d_market_id = tmpEntity.d_market_id;
            
                if (Convert.IsDBNull(reader["d_newproduct"]))
                {
                    tmpEntity.d_newproduct = default(int?);
                }
                else
                {
                    tmpEntity.d_newproduct = Convert.ToInt32(reader["d_newproduct"].ToString());
                }
                tmpEntity.oldData.d_newproduct = tmpEntity.d_newproduct;
            
                if (Convert.IsDBNull(reader["d_updatedproduct"]))
                {
                    tmpEntity.d_updatedproduct = default(int?);
                }
                else
                {
                    tmpEntity.d_updatedproduct = Convert.ToInt32(reader["d_updatedproduct"].ToString());
                }
                tmpEntity.oldData.d_updatedproduct = tmpEntity.d_updatedproduct;
            
                // Runs last for each row, after all five property assignments, so the flags it
                // resets are in their reset state when the entity is returned. Add and Update
                // later look only at those flags to decide which columns to write.
                tmpEntity.ResetChangesFlags();

                crawler_logsRecords.Add(tmpEntity);
            }

            reader.Close();

            return true;
        }
        catch (Exception ex)
        {
            // The error handling shared by all the try blocks. A message box appears only in
            // debugMode. The exception is rethrown only in debugExceptionsMode, and otherwise the
            // method returns false.
            if (debugMode) MessageBox.Show(ex.Message);
            if (debugExceptionsMode) throw ex;
            return false;
        }


    }

    /// <summary>
    /// Uses the same row mapping as GetRecords but has no WHERE clause, so every row of the table
    /// is loaded into one list. An empty table gives true and an empty list.
    /// </summary>
    public bool GetAll(out ArrayList crawler_logsRecords)
    {
        crawler_logsRecords = new ArrayList();
        ClsCrawler_logs tmpEntity;
        string sqlCmd = "SELECT * FROM [crawler_logs]";

        SqlDataReader reader;
        try
        {
            if (!sqlEngine.ReadData(sqlCmd, out reader)) throw new Exception("Error in Get function");

            while (reader.Read())
            {
                tmpEntity = new ClsCrawler_logs();

                if (Convert.IsDBNull(reader["d_start_date"]))
                {
                    tmpEntity.d_start_date = default(DateTime);
                }
                else
                {
                    tmpEntity.d_start_date = Convert.ToDateTime(reader["d_start_date"].ToString());
                }
                tmpEntity.oldData.d_start_date = tmpEntity.d_start_date;
            
                if (Convert.IsDBNull(reader["d_end_date"]))
                {
                    tmpEntity.d_end_date = default(DateTime?);
                }
                else
                {
                    tmpEntity.d_end_date = Convert.ToDateTime(reader["d_end_date"].ToString());
                }
                tmpEntity.oldData.d_end_date = tmpEntity.d_end_date;
            
                if (Convert.IsDBNull(reader["d_market_id"]))
                {
                    tmpEntity.d_market_id = 0;
                }
                else
                {
                    tmpEntity.d_market_id = Convert.ToInt32(reader["d_market_id"].ToString());
                }
                tmpEntity.oldData.d_market_id = tmpEntity.d_market_id;
            
                if (Convert.IsDBNull(reader["d_newproduct"]))
                {
                    tmpEntity.d_newproduct = default(int?);
                }
                else
                {
                    tmpEntity.d_newproduct = Convert.ToInt32(reader["d_newproduct"].ToString());
                }
                tmpEntity.oldData.d_newproduct = tmpEntity.d_newproduct;
            
                if (Convert.IsDBNull(reader["d_updatedproduct"]))
                {
                    tmpEntity.d_updatedproduct = default(int?);
                }
                else
                {
                    tmpEntity.d_updatedproduct = Convert.ToInt32(reader["d_updatedproduct"].ToString());
                }
                tmpEntity.oldData.d_updatedproduct = tmpEntity.d_updatedproduct;
            
                tmpEntity.ResetChangesFlags();

                crawler_logsRecords.Add(tmpEntity);
            }

            reader.Close();

            return true;
        }
        catch (Exception ex)
        {
            if (debugMode) MessageBox.Show(ex.Message);
            if (debugExceptionsMode) throw ex;
            return false;
        }
    }

    /// <summary>
    /// fetchs the next record in the table
    /// </summary>
    /// <param name="nextRecord">Returns the record in case the function succeeded otherwise returns null</param>
    /// <returns>true in case the function succeeded otherwise false</returns>
    public bool GetNext(string colName, string cmpValue, out ClsCrawler_logs nextRecord)
    {
        // cmpValue is wrapped in single quotes with each embedded quote doubled, and null is
        // treated as "". colName goes in unquoted, so it must be a real column name such as one
        // from Column_Names. For example, colName d_market_id with cmpValue 4 passes
        // d_market_id>'4' ORDER BY d_market_id to GetRecord, which orders the matches upward from
        // just above the given value.
        return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
    }
    
    /// <summary>
    /// fetchs the next record in the table considering a specific condition
    /// </summary>
    /// <param name="nextRecord">Returns the record in case the function succeeded otherwise returns null</param>
    /// <returns>true in case the function succeeded otherwise false</returns>
    public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsCrawler_logs nextRecord)
    {
        // sqlCondition is joined with AND and no brackets. A condition that contains OR should
        // therefore be parenthesized by the caller: a=1 OR b=2 becomes colName>'x' AND a=1 OR b=2,
        // where AND binds first.
        return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
    }
 
    /// <summary>
    /// fetches the previous record in the table
    /// </summary>
    /// <param name="prevRecord">Returns the record in case the function succeeded otherwise returns null</param>
    /// <returns>true in case the function succeeded otherwise false</returns>
    public bool GetPrevious(string colName, string cmpValue, out ClsCrawler_logs prevRecord)
    {
        // Mirrors GetNext with < and ORDER BY ... DESC, so the matches run downward from just
        // below cmpValue.
        return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
    }
    
    /// <summary>
    /// fetches the previous record in the table considering a specific condition
    /// </summary>
    /// <param name="prevRecord">Returns the record in case the function succeeded otherwise returns null</param>
    /// <returns>true in case the function succeeded otherwise false</returns>
    public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsCrawler_logs prevRecord)
    {
        // Joins sqlCondition with AND and no brackets, exactly like the conditional GetNext.
        return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
    }
 
    /// <summary>
    /// fetches the First record in the table
    /// </summary>
    /// <param name="firstRecord">Returns the record in case the function succeeded otherwise returns null</param>
    /// <returns>true in case the function succeeded otherwise false</returns>
    public bool GetFirst(string colName, out ClsCrawler_logs firstRecord)
    {
        // Assigned first so the out parameter is defined on the early return below.
        firstRecord = null;
        SqlDataReader reader;
        // A failed query is reported by returning false, with no exception.
        if (!sqlEngine.ReadData("SELECT * FROM [crawler_logs] ORDER BY " + colName, out reader)) return false;
        // A failure to read a record from the open reader throws instead. There is no try block
        // here, so that exception reaches the caller whatever debugMode or debugExceptionsMode
        // say.
        if (!GetRecord(reader, out firstRecord)) throw new Exception("Error in Get function");
        reader.Close();
        return true;
    }
 
    /// <summary>
    /// fetches the First record in the table considering a specific condition
    /// </summary>
    /// <param name="firstRecord">Returns the record in case the function succeeded otherwise returns null</param>
    /// <returns>true in case the function succeeded otherwise false</returns>
    public bool GetFirst(string colName, string sqlCondition, out ClsCrawler_logs firstRecord)
    {
        firstRecord = null;
        SqlDataReader reader;
        // sqlCondition comes directly after WHERE, so it must be a non-empty predicate.
        if (!sqlEngine.ReadData("SELECT * FROM [crawler_logs] WHERE " + sqlCondition + " ORDER BY " + colName, out reader)) return false;
        if (!GetRecord(reader, out firstRecord)) throw new Exception("Error in Get function");
        reader.Close();
        return true;
    }

    /// <summary>
    /// fetches the last record in the table
    /// </summary>
    /// <param name="lastRecord">Returns the record in case the function succeeded otherwise returns null</param>
    /// <returns>true in case the function succeeded otherwise false</returns>
    public bool GetLast(string colName, out ClsCrawler_logs lastRecord)
    {
        lastRecord = null;
        SqlDataReader reader;
        // Descending order puts the largest colName value first, so the record read is the last
        // one in ascending order.
        if (!sqlEngine.ReadData("SELECT * FROM [crawler_logs] ORDER BY " + colName + " DESC", out reader)) return false;
        if (!GetRecord(reader, out lastRecord)) throw new Exception("Error in Get function");
        reader.Close();
        return true;
    }
 
    /// <summary>
    /// fetches the Last record in the table considering a specific condition
    /// </summary>
    /// <param name="lastRecord">Returns the record in case the function succeeded otherwise returns null</param>
    /// <returns>true in case the function succeeded otherwise false</returns>
    public bool GetLast(string colName, string sqlCondition, out ClsCrawler_logs lastRecord)
    {
        lastRecord = null;
        SqlDataReader reader;
        // Same as the unconditional GetLast, but with sqlCondition placed after WHERE, so it must
        // be a non-empty predicate.
        if (!sqlEngine.ReadData("SELECT * FROM [crawler_logs] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out reader)) return false;
        if (!GetRecord(reader, out lastRecord)) throw new Exception("Error in Get function");
        reader.Close();
        return true;
    }

    /// <summary>
    /// Static counterparts callable without an instance. GetRecord opens its own SqlEngine from
    /// connectionString, while GetRecords and GetAll use sqlEngine just as the instance methods do.
    /// </summary>
    public static class Functions
    {
        /// <summary>
        /// Loads at most one row. The result and the record must be read together: true with an
        /// entity means a row was found; true with null means the condition matched nothing; false
        /// with null means an error occurred. If several rows match, only the first one the reader
        /// returns is used.
        /// </summary>
        public static bool GetRecord(string condition, out ClsCrawler_logs crawler_logs)
        {
            crawler_logs = new ClsCrawler_logs();
            string sqlCmd = "SELECT * FROM [crawler_logs]";
            sqlCmd = sqlCmd + " WHERE " + condition;
            GenericDBEngine.SqlEngine sqlEngine;
            SqlDataReader reader;
            try
            {
                // A separate engine is created from connectionString on each call.
                sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                if (!sqlEngine.ReadData(sqlCmd, out reader)) throw new Exception("Error in Get function");


                // if rather than while: only the first row is mapped, and any further rows are
                // left unread.
                if (reader.Read())
                {
                    if (Convert.IsDBNull(reader["d_start_date"]))
                    {
                        crawler_logs.d_start_date = default(DateTime);
                    }
                    else
                    {
                        crawler_logs.d_start_date = Convert.ToDateTime(reader["d_start_date"].ToString());
                    }
                    crawler_logs.oldData.d_start_date = crawler_logs.d_start_date;
            
                    if (Convert.IsDBNull(reader["d_end_date"]))
                    {
                        crawler_logs.d_end_date = default(DateTime?);
                    }
                    else
                    {
                        crawler_logs.d_end_date = Convert.ToDateTime(reader["d_end_date"].ToString());
                    }
                    crawler_logs.oldData.d_end_date = crawler_logs.d_end_date;
            
                    if (Convert.IsDBNull(reader["d_market_id"]))
                    {
                        crawler_logs.d_market_id = 0;
                    }
                    else
                    {
                        crawler_logs.d_market_id = Convert.ToInt32(reader["d_market_id"].ToString());
                    }
                    crawler_logs.oldData.d_market_id = crawler_logs.d_market_id;
            
                    if (Convert.IsDBNull(reader["d_newproduct"]))
                    {
                        crawler_logs.d_newproduct = default(int?);
                    }
                    else
                    {
                        crawler_logs.d_newproduct = Convert.ToInt32(reader["d_newproduct"].ToString());
                    }
                    crawler_logs.oldData.d_newproduct = crawler_logs.d_newproduct;
            
                    if (Convert.IsDBNull(reader["d_updatedproduct"]))
                    {
                        crawler_logs.d_updatedproduct = default(int?);
                    }
                    else
                    {
                        crawler_logs.d_updatedproduct = Convert.ToInt32(reader["d_updatedproduct"].ToString());
                    }
                    crawler_logs.oldData.d_updatedproduct = crawler_logs.d_updatedproduct;
            
                    crawler_logs.ResetChangesFlags();
                }
                else
                    crawler_logs = null;

                reader.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
                // The out value is nulled even if the entity was partly filled when the error
                // struck.
                crawler_logs = null;
                return false;
            }
        }

        /// <summary>
        /// Static twin of the instance GetRecords, with identical mapping and error handling. A
        /// change to the column mapping has to be repeated in every loading loop in this class to
        /// keep them in step.
        /// </summary>
        public static bool GetRecords(string condition, out ArrayList crawler_logsRecords)
        {
            crawler_logsRecords = new ArrayList();
            ClsCrawler_logs tmpEntity;
            string sqlCmd = "SELECT * FROM [crawler_logs]";
            sqlCmd = sqlCmd + " WHERE " + condition;
            SqlDataReader reader;
            try
            {
                if (!sqlEngine.ReadData(sqlCmd, out reader)) throw new Exception("Error in Get function");

                while (reader.Read())
                {
                    tmpEntity = new ClsCrawler_logs();

                    if (Convert.IsDBNull(reader["d_start_date"]))
                    {
                        tmpEntity.d_start_date = default(DateTime);
                    }
                    else
                    {
                        tmpEntity.d_start_date = Convert.ToDateTime(reader["d_start_date"].ToString());
                    }
                    tmpEntity.oldData.d_start_date = tmpEntity.d_start_date;
                
                    if (Convert.IsDBNull(reader["d_end_date"]))
                    {
                        tmpEntity.d_end_date = default(DateTime?);
                    }
                    else
                    {
                        tmpEntity.d_end_date = Convert.ToDateTime(reader["d_end_date"].ToString());
                    }
                    tmpEntity.oldData.d_end_date = tmpEntity.d_end_date;
                
                    if (Convert.IsDBNull(reader["d_market_id"]))
                    {
                        tmpEntity.d_market_id = 0;
                    }
                    else
                    {
                        tmpEntity.d_market_id = Convert.ToInt32(reader["d_market_id"].ToString());
                    }
                    tmpEntity.oldData.d_market_id = tmpEntity.d_market_id;
                
                    if (Convert.IsDBNull(reader["d_newproduct"]))
                    {
                        tmpEntity.d_newproduct = default(int?);
                    }
                    else
                    {
                        tmpEntity.d_newproduct = Convert.ToInt32(reader["d_newproduct"].ToString());
                    }
                    tmpEntity.oldData.d_newproduct = tmpEntity.d_newproduct;
                
                    if (Convert.IsDBNull(reader["d_updatedproduct"]))
                    {
                        tmpEntity.d_updatedproduct = default(int?);
                    }
                    else
                    {
                        tmpEntity.d_updatedproduct = Convert.ToInt32(reader["d_updatedproduct"].ToString());
                    }
                    tmpEntity.oldData.d_updatedproduct = tmpEntity.d_updatedproduct;
                
                    tmpEntity.ResetChangesFlags();

                    crawler_logsRecords.Add(tmpEntity);
                }

                reader.Close();

                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
                return false;
            }


        }

        /// <summary>
        /// Static twin of the instance GetAll: every row, no WHERE, and an empty list for an empty
        /// table.
        /// </summary>
        public static bool GetAll(out ArrayList crawler_logsRecords)
        {
            crawler_logsRecords = new ArrayList();
            ClsCrawler_logs tmpEntity;
            string sqlCmd = "SELECT * FROM [crawler_logs]";

            SqlDataReader reader;
            try
            {
                if (!sqlEngine.ReadData(sqlCmd, out reader)) throw new Exception("Error in Get function");

                while (reader.Read())
                {
                    tmpEntity = new ClsCrawler_logs();

                    if (Convert.IsDBNull(reader["d_start_date"]))
                    {
                        tmpEntity.d_start_date = default(DateTime);
                    }
                    else
                    {
                        tmpEntity.d_start_date = Convert.ToDateTime(reader["d_start_date"].ToString());
                    }
                    tmpEntity.oldData.d_start_date = tmpEntity.d_start_date;
                
                    if (Convert.IsDBNull(reader["d_end_date"]))
                    {
                        tmpEntity.d_end_date = default(DateTime?);
                    }
                    else
                    {
                        tmpEntity.d_end_date = Convert.ToDateTime(reader["d_end_date"].ToString());
                    }
                    tmpEntity.oldData.d_end_date = tmpEntity.d_end_date;
                
                    if (Convert.IsDBNull(reader["d_market_id"]))
                    {
                        tmpEntity.d_market_id = 0;
                    }
                    else
                    {
                        tmpEntity.d_market_id = Convert.ToInt32(reader["d_market_id"].ToString());
                    }
                    tmpEntity.oldData.d_market_id = tmpEntity.d_market_id;
                
                    if (Convert.IsDBNull(reader["d_newproduct"]))
                    {
                        tmpEntity.d_newproduct = default(int?);
                    }
                    else
                    {
                        tmpEntity.d_newproduct = Convert.ToInt32(reader["d_newproduct"].ToString());
                    }
                    tmpEntity.oldData.d_newproduct = tmpEntity.d_newproduct;
                
                    if (Convert.IsDBNull(reader["d_updatedproduct"]))
                    {
                        tmpEntity.d_updatedproduct = default(int?);
                    }
                    else
                    {
                        tmpEntity.d_updatedproduct = Convert.ToInt32(reader["d_updatedproduct"].ToString());
                    }
                    tmpEntity.oldData.d_updatedproduct = tmpEntity.d_updatedproduct;
                
                    tmpEntity.ResetChangesFlags();

                    crawler_logsRecords.Add(tmpEntity);
                }

                reader.Close();

                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
                return false;
            }
        }
    }

    /// <summary>
    /// Column names as strings, for the colName arguments of GetNext, GetPrevious, GetFirst and
    /// GetLast and for building conditions. Misspelling a property name then fails at compile time
    /// instead of producing a SQL error at run time.
    /// </summary>
    public static class Column_Names
    {
        public static string d_start_date
        {
            get
            {
                return "d_start_date";
            }
        }

        public static string d_end_date
        {
            get
            {
                return "d_end_date";
            }
        }

        public static string d_market_id
        {
            get
            {
                return "d_market_id";
            }
        }

        public static string d_newproduct
        {
            get
            {
                return "d_newproduct";
            }
        }

        public static string d_updatedproduct
        {
            get
            {
                return "d_updatedproduct";
            }
        }
    }

    /// <summary>
    /// Builds an INSERT that names only the columns whose *_changed flag is set; SQL fills the
    /// omitted columns with their defaults or NULL. When no flag is set, it returns true without
    /// touching the database, oldData or the flags.
    /// </summary>
    public bool Add()
    {
        string sqlCmd;
        string colNames = "";
        string colValues = "";
        ArrayList sqlParamsItems = new ArrayList();

        try
        {
            if (d_start_date_changed)
            {
                colNames = colNames + "d_start_date,";
                // Values are inlined as N'...' literals. d_start_date is formatted with the
                // invariant culture to whole seconds, so any fractional part is not written.
                // d_end_date below keeps milliseconds through .fff.
                colValues = colValues + "N'" + d_start_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "',";
            }

            if (d_end_date_changed)
            {
                colNames = colNames + "d_end_date,";
                // A null value is written as the bare keyword null, unquoted, so the column
                // receives SQL NULL rather than text.
                colValues = colValues + (d_end_date == null ? "null," : "N'" + d_end_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',");
            }

            if (d_market_id_changed)
            {
                colNames = colNames + "d_market_id,";
                // The integer is quoted as N'...' text like the other values, and SQL Server
                // converts it to the column type when it inserts.
                colValues = colValues + "N'" + d_market_id.ToString() + "',";
            }

            if (d_newproduct_changed)
            {
                colNames = colNames + "d_newproduct,";
                colValues = colValues + (d_newproduct == null ? "null," : "N'" + d_newproduct.ToString() + "',");
            }

            if (d_updatedproduct_changed)
            {
                colNames = colNames + "d_updatedproduct,";
                colValues = colValues + (d_updatedproduct == null ? "null," : "N'" + d_updatedproduct.ToString() + "',");
            }

            if (colNames == "")
                return true;

            // Each appended item ends with a comma, so removing one character drops exactly the
            // trailing comma. For example, if only d_market_id 7 and a null d_newproduct are
            // flagged, colNames is d_market_id,d_newproduct and colValues is N'7',null. The
            // statement becomes INSERT INTO [crawler_logs] (d_market_id,d_newproduct) VALUES
            // (N'7',null).
            colNames = colNames.Substring(0, colNames.Length - 1); //the last ch
            colValues = colValues.Substring(0, colValues.Length - 1); //the last ch

            sqlCmd = "INSERT INTO [crawler_logs] (" + colNames + ") VALUES (" + colValues + ")";
            if (sqlParamsItems.Count == 0)
            {
                if (!sqlEngine.NonQueryCommand(sqlCmd)) throw new Exception("Error in Add function, can not execute sql statement");
            }
            else
            {
                if (!sqlEngine.NonQueryCommand(sqlCmd, sqlParamsItems)) throw new Exception("Error in Add function, can not execute sql statement");
            }
            // Reached only after the insert succeeded, because a failure throws first. The
            // snapshot takes the inserted values, and then ResetChangesFlags runs.
            oldData.d_start_date = d_start_date;
            oldData.d_end_date = d_end_date;
            oldData.d_market_id = d_market_id;
            oldData.d_newproduct = d_newproduct;
            oldData.d_updatedproduct = d_updatedproduct;
            ResetChangesFlags();

            // Replication runs after the local insert, and only when both switches are true. The
            // else binds to the innermost if, so the overload that takes sqlParamsItems is chosen
            // when that list is non-empty. An exception from Replicate lands in the catch below
            // and makes Add return false, even though the row was already inserted locally.
            if (replicationActive) if (ClsFenmevik.replicationActive) if (sqlParamsItems.Count == 0) ClsFenmevik.Replicate(sqlCmd);
                    else ClsFenmevik.Replicate(sqlCmd, sqlParamsItems);
            return true;
        }
        catch (Exception ex)
        {
            if (debugMode) MessageBox.Show(ex.Message);
            if (debugExceptionsMode) throw ex;
            return false;
        }
    }

    /// <summary>
    /// Builds the same INSERT as Add but executes nothing. The statement goes into transactions and
    /// its parameter list into parameters at the same position, keeping the two lists index-aligned
    /// for whoever runs the batch.
    /// </summary>
    public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
    {
        string sqlCmd;
        string colNames = "";
        string colValues = "";
        ArrayList sqlParamsItems = new ArrayList();

        try
        {
            if (d_start_date_changed)
            {
                colNames = colNames + "d_start_date,";
                colValues = colValues + "N'" + d_start_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "',";
            }

            if (d_end_date_changed)
            {
                colNames = colNames + "d_end_date,";
                colValues = colValues + (d_end_date == null ? "null," : "N'" + d_end_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',");
            }

            if (d_market_id_changed)
            {
                colNames = colNames + "d_market_id,";
                colValues = colValues + "N'" + d_market_id.ToString() + "',";
            }

            if (d_newproduct_changed)
            {
                colNames = colNames + "d_newproduct,";
                colValues = colValues + (d_newproduct == null ? "null," : "N'" + d_newproduct.ToString() + "',");
            }

            if (d_updatedproduct_changed)
            {
                colNames = colNames + "d_updatedproduct,";
                colValues = colValues + (d_updatedproduct == null ? "null," : "N'" + d_updatedproduct.ToString() + "',");
            }

            // Nothing flagged: nothing is appended, so both lists keep the same length.
            if (colNames == "")
                return true;

            colNames = colNames.Substring(0, colNames.Length - 1); //the last ch
            colValues = colValues.Substring(0, colValues.Length - 1); //the last ch

            sqlCmd = "INSERT INTO [crawler_logs] (" + colNames + ") VALUES (" + colValues + ")";
            transactions.Add(sqlCmd);
            parameters.Add(sqlParamsItems);
            // The snapshot is refreshed and ResetChangesFlags is called when the command is
            // queued, before the batch has run.
            oldData.d_start_date = d_start_date;
            oldData.d_end_date = d_end_date;
            oldData.d_market_id = d_market_id;
            oldData.d_newproduct = d_newproduct;
            oldData.d_updatedproduct = d_updatedproduct;
            ResetChangesFlags();

            // ReplicateSqlCommands receives the same lists by reference, after this insert has
            // already been appended to them.
            if (replicationActive) if (ClsFenmevik.replicationActive) if (sqlParamsItems.Count == 0) ClsFenmevik.ReplicateSqlCommands(sqlCmd, ref transactions, ref parameters);
                    else ClsFenmevik.ReplicateSqlCommands(sqlCmd, sqlParamsItems, ref transactions, ref parameters);
            return true;
        }
        catch (Exception ex)
        {
            if (debugMode) MessageBox.Show(ex.Message);
            if (debugExceptionsMode) throw ex;
            return false;
        }
    }

    /// <summary>
    /// Deletes every row whose d_start_date and d_market_id equal this entity's values; those are
    /// the only two columns the WHERE clause matches. oldData is not touched.
    /// </summary>
    public bool Delete()
    {
        // The clause is built with a trailing " AND ", and the next line strips it. For market 3
        // the finished statement ends with WHERE d_start_date='...' AND d_market_id='3'. The date
        // is formatted to whole seconds with the invariant culture, as in Add.
        string sqlCmd = "DELETE FROM [crawler_logs] WHERE d_start_date='" + d_start_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "' AND d_market_id='" + d_market_id.ToString() + "' AND ";
        // " AND " is five characters long, so removing five characters leaves the last condition
        // complete.
        sqlCmd = sqlCmd.Substring(0, sqlCmd.Length - 5);

        try
        {
            if (!sqlEngine.NonQueryCommand(sqlCmd)) throw new Exception("Error in Delete function");
            // Runs only after the delete succeeded, and before replication.
            ResetChangesFlags();
            if (replicationActive) if (ClsFenmevik.replicationActive) ClsFenmevik.Replicate(sqlCmd);
            return true;
        }
        catch (Exception ex)
        {
            if (debugMode) MessageBox.Show(ex.Message);
            if (debugExceptionsMode) throw ex;
            return false;
        }
    }

    /// <summary>
    /// Builds the same DELETE as Delete but only queues it. Neither oldData nor the flags change
    /// here.
    /// </summary>
    public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
    {
        string sqlCmd = "DELETE FROM [crawler_logs] WHERE d_start_date='" + d_start_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "' AND d_market_id='" + d_market_id.ToString() + "' AND ";
        sqlCmd = sqlCmd.Substring(0, sqlCmd.Length - 5);

        try
        {
            transactions.Add(sqlCmd);
            // An empty list is appended so that parameters stays index-aligned with transactions,
            // even though this statement has no parameters.
            parameters.Add(new ArrayList());
            if (replicationActive) if (ClsFenmevik.replicationActive) ClsFenmevik.ReplicateSqlCommands(sqlCmd, ref transactions, ref parameters);
            return true;
        }
        catch (Exception ex)
        {
            if (debugMode) MessageBox.Show(ex.Message);
            if (debugExceptionsMode) throw ex;
            return false;
        }
    }

    /// <summary>
    /// Builds an UPDATE whose SET list holds only the flagged columns, taking their values from the
    /// df_ fields. The WHERE clause addresses rows by d_start_date and d_market_id. With no flag
    /// set, it returns true without running anything.
    /// </summary>
    public bool Update()
    {
        string sqlCmd = "UPDATE [crawler_logs] SET ";
        ArrayList sqlParamsItems = new ArrayList();

        try
        {
            string values = "";

            if (d_start_date_changed)
            {
                // Uses the same whole-second invariant format as Add, so the SET value and the
                // WHERE value for d_start_date are formatted alike.
                values = values + "d_start_date=N'" + df_d_start_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "',";
            }
            if (d_end_date_changed)
            {
                // A null value produces d_end_date=null, which assigns SQL NULL.
                if (df_d_end_date == null)
                {
                    values += "d_end_date=null,";
                }
                else
                {
                    values = values + "d_end_date=N'" + df_d_end_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                }
            }
            if (d_market_id_changed)
            {
                values = values + "d_market_id=N'" + df_d_market_id.ToString() + "',";
            }
            if (d_newproduct_changed)
            {
                if (df_d_newproduct == null)
                {
                    values += "d_newproduct=null,";
                }
                else
                {
                    values = values + "d_newproduct=N'" + df_d_newproduct.ToString() + "',";
                }
            }
            if (d_updatedproduct_changed)
            {
                if (df_d_updatedproduct == null)
                {
                    values += "d_updatedproduct=null,";
                }
                else
                {
                    values = values + "d_updatedproduct=N'" + df_d_updatedproduct.ToString() + "',";
                }
            }

            // Nothing flagged: no statement is sent, and oldData and the flags are left as they
            // are.
            if (values == "")
                return true;

            sqlCmd = sqlCmd + values;
            // values is non-empty here and each item ends with a comma, so this removes the
            // trailing comma before WHERE is appended.
            if (sqlCmd[sqlCmd.Length - 1] == ',')
                sqlCmd = sqlCmd.Substring(0, sqlCmd.Length - 1); //the last ch

            string str_where = " WHERE ";
            // Both key conditions read the df_ fields, the same ones the SET list uses. For market
            // 3, after the strip below, this gives WHERE d_start_date='...' AND d_market_id='3'.
            str_where = str_where + "d_start_date='" + df_d_start_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "' AND ";
            str_where = str_where + "d_market_id='" + df_d_market_id.ToString() + "' AND ";
            // Drops the five-character trailing " AND ", as in Delete.
            str_where = str_where.Substring(0, str_where.Length - 5);

            sqlCmd = sqlCmd + str_where;
            if (sqlParamsItems.Count == 0) //un parameter to pass
            {
                if (!sqlEngine.NonQueryCommand(sqlCmd)) throw new Exception("Error in Update function");
            }
            else
            {
                if (!sqlEngine.NonQueryCommand(sqlCmd, sqlParamsItems)) throw new Exception("Error in Update function");
            }
            // Reached only after the update succeeded. The snapshot takes the current values, and
            // then ResetChangesFlags runs.
            oldData.d_start_date = d_start_date;
            oldData.d_end_date = d_end_date;
            oldData.d_market_id = d_market_id;
            oldData.d_newproduct = d_newproduct;
            oldData.d_updatedproduct = d_updatedproduct;
            ResetChangesFlags();

            // The same two-switch replication as Add. The else binds to the innermost if, and an
            // exception from Replicate makes Update return false after the local update has
            // already been applied.
            if (replicationActive) if (ClsFenmevik.replicationActive) if (sqlParamsItems.Count == 0) ClsFenmevik.Replicate(sqlCmd);
                    else ClsFenmevik.Replicate(sqlCmd, sqlParamsItems);
            return true;
        }
        catch (Exception ex)
        {
            if (debugMode) MessageBox.Show(ex.Message);
            if (debugExceptionsMode) throw ex;
            return false;
        }

    }

    /// <summary>
    /// Builds the same UPDATE as Update and appends it with its parameter list to the two parallel
    /// lists without executing anything.
    /// </summary>
    public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
    {
        string sqlCmd = "UPDATE [crawler_logs] SET ";
        ArrayList sqlParamsItems = new ArrayList();

        try
        {
            string values = "";

            if (d_start_date_changed)
            {
                values = values + "d_start_date=N'" + df_d_start_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "',";
            }
            if (d_end_date_changed)
            {
                if (df_d_end_date == null)
                {
                    values += "d_end_date=null,";
                }
                else
                {
                    values = values + "d_end_date=N'" + df_d_end_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                }
            }
            if (d_market_id_changed)
            {
                values = values + "d_market_id=N'" + df_d_market_id.ToString() + "',";
            }
            if (d_newproduct_changed)
            {
                if (df_d_newproduct == null)
                {
                    values += "d_newproduct=null,";
                }
                else
                {
                    values = values + "d_newproduct=N'" + df_d_newproduct.ToString() + "',";
                }
            }
            if (d_updatedproduct_changed)
            {
                if (df_d_updatedproduct == null)
                {
                    values += "d_updatedproduct=null,";
                }
                else
                {
                    values = values + "d_updatedproduct=N'" + df_d_updatedproduct.ToString() + "',";
                }
            }

            // Nothing flagged: nothing is appended, so the lists stay aligned.
            if (values == "")
                return true;

            sqlCmd = sqlCmd + values;
            if (sqlCmd[sqlCmd.Length - 1] == ',')
                sqlCmd = sqlCmd.Substring(0, sqlCmd.Length - 1); //the last ch

            string str_where = " WHERE ";
            str_where = str_where + "d_start_date='" + df_d_start_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "' AND ";
            str_where = str_where + "d_market_id='" + df_d_market_id.ToString() + "' AND ";
            str_where = str_where.Substring(0, str_where.Length - 5);

            sqlCmd = sqlCmd + str_where;
            // The statement and its parameter list are added at the same index of the two lists.
            transactions.Add(sqlCmd);
            parameters.Add(sqlParamsItems);
            // The snapshot and flags are updated at queue time, before the batch runs.
            oldData.d_start_date = d_start_date;
            oldData.d_end_date = d_end_date;
            oldData.d_market_id = d_market_id;
            oldData.d_newproduct = d_newproduct;
            oldData.d_updatedproduct = d_updatedproduct;
            ResetChangesFlags();

            // The replication commands go into the same lists, after this update.
            if (replicationActive) if (ClsFenmevik.replicationActive) if (sqlParamsItems.Count == 0) ClsFenmevik.ReplicateSqlCommands(sqlCmd, ref transactions, ref parameters);
                    else ClsFenmevik.ReplicateSqlCommands(sqlCmd, sqlParamsItems, ref transactions, ref parameters);
            return true;
        }
        catch (Exception ex)
        {
            if (debugMode) MessageBox.Show(ex.Message);
            if (debugExceptionsMode) throw ex;
            return false;
        }

    }
    }
    #endregion

    #region crawler_processes
    [Serializable]
    public partial class ClsCrawler_processes
    {
        /// <summary>
        /// Backing fields, one for each crawler_processes column. The key df_crpr_id is a long, and
        /// the nullable fields can hold null.
        /// </summary>
        private long df_crpr_id;
        private DateTime df_crpr_start_date;
        private DateTime? df_crpr_end_date;
        private string df_crpr_mac_address;
        private string df_crpr_hostname;
        private int? df_crpr_current_market;
        private int? df_crpr_current_categ_id;
        private int? df_crpr_current_sub_categ_id;
        private DateTime? df_crpr_current_date;
        private byte? df_crpr_status;
        private int? df_crpr_current_location;

        /// <summary>
        /// Base SELECT for the table with no WHERE clause.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [crawler_processes]";
        public System.Collections.ArrayList relationshipChecks = new System.Collections.ArrayList();

        /// <summary>
        /// One public flag per column, the counterpart of the d_*_changed flags that the
        /// crawler_logs write paths test.
        /// </summary>
        public bool crpr_id_changed = false;
        public bool crpr_start_date_changed = false;
        public bool crpr_end_date_changed = false;
        public bool crpr_mac_address_changed = false;
        public bool crpr_hostname_changed = false;
        public bool crpr_current_market_changed = false;
        public bool crpr_current_categ_id_changed = false;
        public bool crpr_current_sub_categ_id_changed = false;
        public bool crpr_current_date_changed = false;
        public bool crpr_status_changed = false;
        public bool crpr_current_location_changed = false;

        /// <summary>
        /// Each entity gets its own snapshot object when it is created.
        /// </summary>
        private OldData oldData = new OldData();

        /// <summary>
        /// Constructor
        /// </summary>
        public ClsCrawler_processes()
        {
        }

        /// <summary>
        /// Assigns the key through the crpr_id property rather than df_crpr_id directly, so
        /// whatever that property's setter does also runs here.
        /// </summary>
        public ClsCrawler_processes(long crpr_id)
        {
            this.crpr_id = crpr_id;
        }
    }
    #endregion
}
