/*
 * Maps rows of the CrawlerprocessUI table onto ClsCrawlerprocessUI objects and writes them back
 * with SQL text built by string concatenation. It also holds the field storage, change flags and
 * setters for ClsEmployee. Readers fill each field from a data reader, turning DBNull into 0 or
 * null, copy the values into an oldData snapshot and clear the change flags, so a freshly read
 * object starts with nothing pending. Add, Update and Delete either run their statement at once
 * through sqlEngine or, in the SqlCommands forms, append it to caller-owned transactions and
 * parameters lists at matching positions. Replication runs only after the local step succeeds, and
 * only when both the outer and the class-level replicationActive switches are true.
 */
using System;
using System.Collections;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using GenericDBEngine;


public static partial class ClsFenmevik
    {

#region Class CrawlerprocessUI

public partial class ClsCrawlerprocessUI
    {
    #region Behavior flags
    /// <summary>
    /// Static, so one switch covers every ClsCrawlerprocessUI instance. Writes replicate only when
    /// this and ClsFenmevik.replicationActive are both true, so setting either to false stops
    /// replication for this table.
    /// </summary>
    static public bool replicationActive = true;
    #endregion

    #region Helpers
    /// <summary>
    /// Makes a value fit inside a single-quoted SQL literal by doubling each quote, so it's becomes
    /// it''s. A null input becomes the empty string, so callers that wrap the result in N'...' send
    /// N'' rather than NULL.
    /// </summary>
    private static string EscapeSqlValue(string value)
        {
        return ((value ?? "").Replace("'", "''"));
        }
    #endregion

    #region Old data for data integrity check
    /// <summary>
    /// Snapshot of the column values as last read from or written to the database. The readers fill
    /// it right after loading each field, and Add and Update copy the current values into it after
    /// a successful write.
    /// </summary>
    [Serializable]
    private class OldData
        {
        #region Old data variables
        /// <summary>
        /// Defaults of 0 and null match what the readers store when a column is DBNull, so a record
        /// with a null column and a new snapshot hold the same value.
        /// </summary>
        public int uip_id = 0;
        public string uip_controlname = null;
        public byte? uip_controlenable = null;
        public byte? uip_controlvalue = null;
        public long? uip_processid = null;

        #endregion
        }
    #endregion


    #region Reading

    /// <summary>
    /// Loads every row of the table into new ClsCrawlerprocessUI objects, one per row, in the order
    /// the reader returns them. It returns true on success. On failure it returns false, unless
    /// debugExceptionsMode rethrows. Rows read before a failure stay in the list, so the list is
    /// empty only if the first row or the query fails.
    /// </summary>
    public bool GetAll (out ArrayList CrawlerprocessUIRecords)
        {
        CrawlerprocessUIRecords = new ArrayList(); // This will return empty list incase of error
        try
            {
            ClsCrawlerprocessUI record;
            System.Data.SqlClient.SqlDataReader sqldr;

            // No WHERE or ORDER BY, so the whole table is read and the order is whatever SQL
            // Server returns.
            string queryString = "SELECT * FROM [CrawlerprocessUI]";

            // A false result from ReadData is turned into an exception so that it reaches the
            // shared catch block below.
            if (!sqlEngine.ReadData(queryString, out  sqldr))
                throw (new System.Exception ("Error in Get function"));

            // Add Columns

            while (sqldr.Read())
                {
                // A fresh object per row keeps the records in the list independent of one another.
                record = new ClsCrawlerprocessUI();

                // uip_id
                if (!Convert.IsDBNull (sqldr["uip_id"]))
                    {
                    // The column value goes through ToString and then Convert, so any type whose
                    // text parses as an int is accepted, for example a decimal column holding 12
                    // gives "12" and then 12. A value outside the int range throws and ends the
                    // whole read.
                    record.uip_id = Convert.ToInt32 (sqldr["uip_id"].ToString());}
                else
                    record.uip_id = 0;

                // The snapshot is filled field by field alongside the live values, so after the
                // loop oldData equals what was read.
                record.oldData.uip_id = record.uip_id;

                // uip_controlname
                if (!Convert.IsDBNull (sqldr["uip_controlname"]))
                    {
                    // A DBNull name is kept as null here, unlike uip_id, which falls back to 0.
                    record.uip_controlname = Convert.ToString (sqldr["uip_controlname"].ToString());}
                else
                    record.uip_controlname = null;

                record.oldData.uip_controlname = record.uip_controlname;

                // uip_controlenable
                if (!Convert.IsDBNull (sqldr["uip_controlenable"]))
                    {
                    // Convert.ToByte accepts only 0 to 255, so a stored value such as 300 throws
                    // OverflowException and the read fails.
                    record.uip_controlenable = Convert.ToByte (sqldr["uip_controlenable"].ToString());}
                else
                    record.uip_controlenable = null;

                record.oldData.uip_controlenable = record.uip_controlenable;

                // uip_controlvalue
                if (!Convert.IsDBNull (sqldr["uip_controlvalue"]))
                    {
                    record.uip_controlvalue = Convert.ToByte (sqldr["uip_controlvalue"].ToString());}
                else
                    record.uip_controlvalue = null;

                record.oldData.uip_controlvalue = record.uip_controlvalue;

                // uip_processid
                if (!Convert.IsDBNull (sqldr["uip_processid"]))
                    {
                    // A nullable long, so a NULL process id stays distinguishable from 0.
                    record.uip_processid = Convert.ToInt64 (sqldr["uip_processid"].ToString());}
                else
                    record.uip_processid = null;

                record.oldData.uip_processid = record.uip_processid;


                // Clearing the flags last makes the loaded record look unchanged, so a following
                // Update with no assignments builds no SQL and returns true.
                record.ResetChangesFlags();

                // The record is added only after every field has been converted, so a conversion
                // error never leaves a half-filled record in the list.
                CrawlerprocessUIRecords.Add(record);
                }
            // Closed only on the success path; the catch block does not close the reader.
            sqldr.Close();

            return (true);
            }
        catch (System.Exception e)
            {
            // debugMode shows the message first, then debugExceptionsMode decides between
            // rethrowing and returning false.
            if (ClsFenmevik.debugMode)
                MessageBox.Show (e.Message);
            if (ClsFenmevik.debugExceptionsMode)
                    throw (e);
            else
                return (false);
            }
        }
        
    /// <summary>
    /// Gives callers the column names as properties, so they can build the condition strings used
    /// by GetRecord and GetNext without typing the literals. Each getter returns the same text as
    /// its property name.
    /// </summary>
    static public class Column_Names
        {
        static public string uip_id { get { return "uip_id"; } }
        static public string uip_controlname { get { return "uip_controlname"; } }
        static public string uip_controlenable { get { return "uip_controlenable"; } }
        static public string uip_controlvalue { get { return "uip_controlvalue"; } }
        static public string uip_processid { get { return "uip_processid"; } }
        } // End of Column Names class

    #region data reading methods manual type
    /// <summary>
    /// Static reading helpers that need no instance. They build the same SELECT as the instance
    /// reader, with an optional WHERE clause supplied by the caller.
    /// </summary>
    static public class Functions
        {
     
        /// <summary>
        /// Reads at most one row: the first row the query returns for the condition. If no row
        /// matches, the out value becomes null while the method still returns true, so callers must
        /// check for null as well as for false, which means an error. The condition text is pasted
        /// unchanged after WHERE, so it may end with an ORDER BY that picks which row comes first.
        /// </summary>
        static public bool GetRecord(string condition, out ClsCrawlerprocessUI CrawlerprocessUI)
            {
            CrawlerprocessUI = new ClsCrawlerprocessUI();

            string queryString = "SELECT * FROM [CrawlerprocessUI]";
            // Example: the condition "uip_processid=4" gives SELECT * FROM [CrawlerprocessUI]
            // WHERE uip_processid=4.
            queryString += " WHERE " + condition;

            try
                {
                // This method opens its own SqlEngine from connectionString, whereas GetRecords
                // and GetAll in this class use sqlEngine.
                SqlEngine sqlEngine = new SqlEngine(connectionString);
                SqlDataReader sqldr;

                if (!sqlEngine.ReadData(queryString, out sqldr))
                    throw (new System.Exception ("Error in Get function"));


                // Add Columns

                if (sqldr.Read())
                    {
                    // uip_id
                    if (!Convert.IsDBNull (sqldr["uip_id"]))
                        {
                        CrawlerprocessUI.uip_id = Convert.ToInt32 (sqldr["uip_id"].ToString());}
                    else
                        CrawlerprocessUI.uip_id = 0;

                    CrawlerprocessUI.oldData.uip_id = CrawlerprocessUI.uip_id;

                    // uip_controlname
                    if (!Convert.IsDBNull (sqldr["uip_controlname"]))
                        {
                        CrawlerprocessUI.uip_controlname = Convert.ToString (sqldr["uip_controlname"].ToString());}
                    else
                        CrawlerprocessUI.uip_controlname = null;

                    CrawlerprocessUI.oldData.uip_controlname = CrawlerprocessUI.uip_controlname;

                    // uip_controlenable
                    if (!Convert.IsDBNull (sqldr["uip_controlenable"]))
                        {
                        CrawlerprocessUI.uip_controlenable = Convert.ToByte (sqldr["uip_controlenable"].ToString());}
                    else
                        CrawlerprocessUI.uip_controlenable = null;

                    CrawlerprocessUI.oldData.uip_controlenable = CrawlerprocessUI.uip_controlenable;

                    // uip_controlvalue
                    if (!Convert.IsDBNull (sqldr["uip_controlvalue"]))
                        {
                        CrawlerprocessUI.uip_controlvalue = Convert.ToByte (sqldr["uip_controlvalue"].ToString());}
                    else
                        CrawlerprocessUI.uip_controlvalue = null;

                    CrawlerprocessUI.oldData.uip_controlvalue = CrawlerprocessUI.uip_controlvalue;

                    // uip_processid
                    if (!Convert.IsDBNull (sqldr["uip_processid"]))
                        {
                        CrawlerprocessUI.uip_processid = Convert.ToInt64 (sqldr["uip_processid"].ToString());}
                    else
                        CrawlerprocessUI.uip_processid = null;

                    CrawlerprocessUI.oldData.uip_processid = CrawlerprocessUI.uip_processid;


                    CrawlerprocessUI.ResetChangesFlags();

                    }
                else
                    CrawlerprocessUI = null;

                sqldr.Close();

                return (true);
                }
            catch (System.Exception e)
                {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show (e.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw (e);
                else
                    {
                    // The object created at the start is replaced by null, so on failure the
                    // caller never sees a partly filled record.
                    CrawlerprocessUI = null;
                    return (false);
                    }
                }
            }
        
        /// <summary>
        /// Same row mapping as GetAll, but limited by a caller-supplied condition placed after
        /// WHERE. An empty condition string would leave a bare WHERE in the SQL.
        /// </summary>
        static public bool GetRecords(string condition, out  ArrayList CrawlerprocessUIRecords)
            {
            CrawlerprocessUIRecords = new ArrayList(); // This will return empty list incase of error

            ClsCrawlerprocessUI record;

            string queryString = "SELECT * FROM [CrawlerprocessUI]";
            queryString += " WHERE " + condition;

            try
                {
                System.Data.SqlClient.SqlDataReader sqldr;

                // Uses sqlEngine, not a new engine as GetRecord does.
                if (!sqlEngine.ReadData(queryString, out  sqldr))
                    throw (new System.Exception ("Error in Get function"));

                // Add Columns

                while (sqldr.Read())
                    {
                    record = new ClsCrawlerprocessUI();

                    // uip_id
                    if (!Convert.IsDBNull (sqldr["uip_id"]))
                        {
                        record.uip_id = Convert.ToInt32 (sqldr["uip_id"].ToString());}
                    else
                        record.uip_id = 0;

                    record.oldData.uip_id = record.uip_id;

                    // uip_controlname
                    if (!Convert.IsDBNull (sqldr["uip_controlname"]))
                        {
                        record.uip_controlname = Convert.ToString (sqldr["uip_controlname"].ToString());}
                    else
                        record.uip_controlname = null;

                    record.oldData.uip_controlname = record.uip_controlname;

                    // uip_controlenable
                    if (!Convert.IsDBNull (sqldr["uip_controlenable"]))
                        {
                        record.uip_controlenable = Convert.ToByte (sqldr["uip_controlenable"].ToString());}
                    else
                        record.uip_controlenable = null;

                    record.oldData.uip_controlenable = record.uip_controlenable;

                    // uip_controlvalue
                    if (!Convert.IsDBNull (sqldr["uip_controlvalue"]))
                        {
                        record.uip_controlvalue = Convert.ToByte (sqldr["uip_controlvalue"].ToString());}
                    else
                        record.uip_controlvalue = null;

                    record.oldData.uip_controlvalue = record.uip_controlvalue;

                    // uip_processid
                    if (!Convert.IsDBNull (sqldr["uip_processid"]))
                        {
                        record.uip_processid = Convert.ToInt64 (sqldr["uip_processid"].ToString());}
                    else
                        record.uip_processid = null;

                    record.oldData.uip_processid = record.uip_processid;


                    record.ResetChangesFlags();

                    CrawlerprocessUIRecords.Add(record);
                    }
                sqldr.Close();

                return (true);
                }
            catch (System.Exception e)
                {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show (e.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw (e);
                else
                    return (false);
                }
            }

        /// <summary>
        /// Static twin of the instance GetAll, with the same mapping, the same snapshot filling and
        /// the same partial-list behaviour on failure.
        /// </summary>
        static public bool GetAll (out ArrayList CrawlerprocessUIRecords)
            {
            CrawlerprocessUIRecords = new ArrayList(); // This will return empty list incase of error
            try
                {
                ClsCrawlerprocessUI record;
                System.Data.SqlClient.SqlDataReader sqldr;

                string queryString = "SELECT * FROM [CrawlerprocessUI]";

                if (!sqlEngine.ReadData(queryString, out  sqldr))
                    throw (new System.Exception ("Error in Get function"));

                // Add Columns

                while (sqldr.Read())
                    {
                    record = new ClsCrawlerprocessUI();

                    // uip_id
                    if (!Convert.IsDBNull (sqldr["uip_id"]))
                        {
                        record.uip_id = Convert.ToInt32 (sqldr["uip_id"].ToString());}
                    else
                        record.uip_id = 0;

                    record.oldData.uip_id = record.uip_id;

                    // uip_controlname
                    if (!Convert.IsDBNull (sqldr["uip_controlname"]))
                        {
                        record.uip_controlname = Convert.ToString (sqldr["uip_controlname"].ToString());}
                    else
                        record.uip_controlname = null;

                    record.oldData.uip_controlname = record.uip_controlname;

                    // uip_controlenable
                    if (!Convert.IsDBNull (sqldr["uip_controlenable"]))
                        {
                        record.uip_controlenable = Convert.ToByte (sqldr["uip_controlenable"].ToString());}
                    else
                        record.uip_controlenable = null;

                    record.oldData.uip_controlenable = record.uip_controlenable;

                    // uip_controlvalue
                    if (!Convert.IsDBNull (sqldr["uip_controlvalue"]))
                        {
                        record.uip_controlvalue = Convert.ToByte (sqldr["uip_controlvalue"].ToString());}
                    else
                        record.uip_controlvalue = null;

                    record.oldData.uip_controlvalue = record.uip_controlvalue;

                    // uip_processid
                    if (!Convert.IsDBNull (sqldr["uip_processid"]))
                        {
                        record.uip_processid = Convert.ToInt64 (sqldr["uip_processid"].ToString());}
                    else
                        record.uip_processid = null;

                    record.oldData.uip_processid = record.uip_processid;


                    record.ResetChangesFlags();

                    CrawlerprocessUIRecords.Add(record);
                    }
                sqldr.Close();

                return (true);
                }
            catch (System.Exception e)
                {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show (e.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw (e);
                else
                    return (false);
                }
            }

        }
        #endregion

    /// <summary>
    /// Finds the row whose colName value comes right after cmpValue. It filters with greater-than
    /// and sorts ascending, so the first row returned is the smallest value above cmpValue.
    /// Example: colName "uip_id" and cmpValue "7" give the condition uip_id&gt;'7' ORDER BY uip_id.
    /// colName is not escaped, only cmpValue is. A null result with true means there is no later
    /// row.
    /// </summary>
    public bool GetNext(string colName, string cmpValue, out ClsCrawlerprocessUI nextRecord)
            {return (GetRecord(colName + ">'" + EscapeSqlValue(cmpValue) + "' ORDER BY " + colName, out nextRecord));}

        /// <summary>
        /// Same as GetNext above, with an extra caller condition joined by AND before the ORDER BY.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsCrawlerprocessUI nextRecord)
            {return (GetRecord(colName + ">'" + EscapeSqlValue(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord));}

        /// <summary>
        /// Mirror of GetNext. It filters with less-than and sorts descending, so the first row
        /// returned is the largest value below cmpValue. Example: uip_id&lt;'7' ORDER BY uip_id
        /// DESC returns id 6 if it exists.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsCrawlerprocessUI prevRecord)
            {return (GetRecord(colName + "<'" + EscapeSqlValue(cmpValue) + "' ORDER BY " + colName + " DESC", out prevRecord));}

        /// <summary>
        /// GetPrevious with an extra caller condition joined by AND ahead of the ORDER BY.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsCrawlerprocessUI prevRecord)
            {return (GetRecord(colName + "<'" + EscapeSqlValue(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord));}

        /// <summary>
        /// Returns the row with the lowest colName value by sorting ascending and taking the first
        /// row through the GetRecord overload that takes a reader. There is no catch here: a failed
        /// ReadData returns false, while a failed GetRecord throws straight to the caller.
        /// </summary>
        public bool GetFirst(string colName, out ClsCrawlerprocessUI firstRecord)
            {
            firstRecord = null;
            SqlDataReader sqlReader = null;

            // colName goes into ORDER BY as it is, so it must be a valid column expression.
            if (!sqlEngine.ReadData("SELECT * FROM [CrawlerprocessUI] ORDER BY " + colName, out sqlReader))
                return (false);

            // If GetRecord throws or fails, the Close below is skipped.
            if (!GetRecord(sqlReader,out firstRecord))
                throw (new System.Exception ("Error in Get function"));
            
            sqlReader.Close();

            return (true);
            }

        /// <summary>
        /// GetFirst limited by a WHERE condition. The condition comes before ORDER BY, so it must
        /// not contain its own ORDER BY.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsCrawlerprocessUI firstRecord)
            {
            firstRecord = null;
            SqlDataReader sqlReader = null;

            if (!sqlEngine.ReadData("SELECT * FROM [CrawlerprocessUI] WHERE " + sqlCondition + " ORDER BY " + colName, out sqlReader))
                return (false);

            if (!GetRecord(sqlReader,out firstRecord))
                throw (new System.Exception ("Error in Get function"));
            
            sqlReader.Close();

            return (true);
            }

        /// <summary>
        /// Returns the row with the highest colName value by sorting descending and taking the
        /// first row, with the same error behaviour as GetFirst.
        /// </summary>
        public bool GetLast(string colName, out ClsCrawlerprocessUI lastRecord)
            {
            lastRecord = null;
            SqlDataReader sqlReader = null;

            if (!sqlEngine.ReadData("SELECT * FROM [CrawlerprocessUI] ORDER BY " + colName + " DESC", out sqlReader))
                return (false);

            if (!GetRecord(sqlReader,out lastRecord))
                throw (new System.Exception ("Error in Get function"));
            
            sqlReader.Close();

            return (true);
            }

        /// <summary>
        /// GetLast limited by a WHERE condition placed before the descending ORDER BY.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsCrawlerprocessUI lastRecord)
            {
            lastRecord = null;
            SqlDataReader sqlReader = null;

            if (!sqlEngine.ReadData("SELECT * FROM [CrawlerprocessUI] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out sqlReader))
                return (false);

            if (!GetRecord(sqlReader,out lastRecord))
                throw (new System.Exception ("Error in Get function"));
            
            sqlReader.Close();

            return (true);
            }
    #endregion

    #region Adding

        /// <summary>
        /// Inserts this object as a new row, using only the columns whose change flags are set. It
        /// then stores the database-generated id in uip_id, refreshes oldData, clears the flags and
        /// replicates. It returns true with no database call when nothing has changed. uip_id is
        /// never part of the column list, because the database generates it.
        /// </summary>
        public bool Add()
            {
            string insertSql, columnNames, values;
            columnNames = values = "";
            ArrayList parameters = new ArrayList();

            try
                {
                // Each changed column adds its name and a quoted value with a trailing comma; the
                // last comma is cut off further down.
                if (uip_controlname_changed)
                    {
                    columnNames += "uip_controlname,";
                    // Only the name goes through EscapeSqlValue; the numeric fields are written
                    // from ToString. Example: name O'Neil becomes N'O''Neil'.
                    values += "N'" + EscapeSqlValue(uip_controlname) + "'" + ",";
                    }
                if (uip_controlenable_changed)
                    {
                    columnNames += "uip_controlenable,";
                    // A null byte? gives an empty ToString, so the value sent is N'' and not NULL.
                    values += "N'" + uip_controlenable.ToString() + "'" + ",";
                    }
                if (uip_controlvalue_changed)
                    {
                    columnNames += "uip_controlvalue,";
                    values += "N'" + uip_controlvalue.ToString() + "'" + ",";
                    }
                if (uip_processid_changed)
                    {
                    columnNames += "uip_processid,";
                    values += "N'" + uip_processid.ToString() + "'" + ",";
                    }

                // No flagged column means there is nothing to insert, and this counts as success
                // without touching oldData.
                if (columnNames == "") return (true);

                // Removes the trailing comma. Example: "uip_controlname,uip_processid," becomes
                // "uip_controlname,uip_processid".
                columnNames = columnNames.Substring(0, columnNames.Length - 1);
                values = values.Substring(0, values.Length - 1);


                // The trailing select @@identity makes the batch return the id generated by the
                // insert, which ExecuteScalar reads back as the first column of the first row.
                insertSql = "INSERT INTO [CrawlerprocessUI] (" + columnNames + ") VALUES (" + values + ") select @@identity";


                if (parameters.Count == 0)
                    {
                    // The scalar goes through ToString and int.Parse, so a null or non-numeric
                    // result throws and is handled by the catch below.
                    uip_id = int.Parse(sqlEngine.ExecuteScalar(insertSql).ToString());
                    // An id of zero or less is treated as a failed insert.
                    if (uip_id <= 0)
                        throw new System.Exception("Error in Add function, can not execute sql statement");
                    }
                else
                    if (!sqlEngine.NonQueryCommand(insertSql, parameters))
                        throw new System.Exception("Error in Add function, can not execute sql statement");
                

                // The snapshot now matches the inserted row, including the new uip_id.
                oldData.uip_id = uip_id;
                oldData.uip_controlname = uip_controlname;
                oldData.uip_controlenable = uip_controlenable;
                oldData.uip_controlvalue = uip_controlvalue;
                oldData.uip_processid = uip_processid;

                // Flags are cleared before replication, so a failure in Replicate still leaves the
                // object marked as saved.
                ResetChangesFlags();

                // Both switches must be true; the outer ClsFenmevik flag is checked first.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive == true)
                        if (parameters.Count == 0)
                            Replicate(insertSql);
                        else
                            Replicate(insertSql, parameters);
                if (parameters.Count != 0 && !sqlEngine.GetTopRecordID  ("[CrawlerprocessUI]", "uip_id", ref df_uip_id))
                    throw new System.Exception("Error in Add function, can't read id");
                return (true);
                }
            catch (System.Exception e)
                {
                if (debugMode)
                    MessageBox.Show (e.Message);
                if (debugExceptionsMode)
                    throw (e);
                else
                    return (false);
                }
            }

        public bool AddSqlCommands (ref ArrayList transactions, ref ArrayList parameters)
            {
            string insertSql, columnNames, values;
            columnNames = values = "";
            ArrayList parametersTemp = new ArrayList();

            try
                {
                if (uip_controlname_changed)
                    {
                    columnNames += "uip_controlname,";
                    values += "N'" + EscapeSqlValue(uip_controlname) + "'" + ",";
                    }
                if (uip_controlenable_changed)
                    {
                    columnNames += "uip_controlenable,";
                    values += "N'" + uip_controlenable.ToString() + "'" + ",";
                    }
                if (uip_controlvalue_changed)
                    {
                    columnNames += "uip_controlvalue,";
                    values += "N'" + uip_controlvalue.ToString() + "'" + ",";
                    }
                if (uip_processid_changed)
                    {
                    columnNames += "uip_processid,";
                    values += "N'" + uip_processid.ToString() + "'" + ",";
                    }

                if (columnNames == "") return (true);

                columnNames = columnNames.Substring(0, columnNames.Length - 1);
                values = values.Substring(0, values.Length - 1);


                // With no @@identity select, the caller's batch never tells this object the new
                // id.
                insertSql = "INSERT INTO [CrawlerprocessUI] (" + columnNames + ") VALUES (" + values + ")";
                // Both lists grow together, which keeps their indexes aligned for whoever runs the
                // batch.
                transactions.Add (insertSql);
                parameters.Add (parametersTemp);

                // oldData and the flags are updated now, before the caller runs the batch, so if
                // the batch later fails the object still looks saved.
                oldData.uip_id = uip_id;
                oldData.uip_controlname = uip_controlname;
                oldData.uip_controlenable = uip_controlenable;
                oldData.uip_controlvalue = uip_controlvalue;
                oldData.uip_processid = uip_processid;

                ResetChangesFlags();

                // The replication step gets the same lists by ref, so its statements go into the
                // same batch right after this insert.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive == true)
                        if (parametersTemp.Count == 0)
                            ReplicateSqlCommands (insertSql, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands (insertSql, parametersTemp, ref transactions, ref parameters);

                return (true);
                }
            catch (System.Exception e)
                {
                if (debugMode)
                    MessageBox.Show (e.Message);
                if (debugExceptionsMode)
                    throw (e);
                else
                    return (false);
                }
            }

    #endregion
    
    #region Deleting

        /// <summary>
        /// Deletes the row whose id equals the current uip_id and runs the statement at once. On
        /// success it clears the change flags, but oldData and the field values stay as they were.
        /// </summary>
        public bool Delete()
            {
            string deleteSql;

            // Example: uip_id 5 gives DELETE FROM [CrawlerprocessUI] WHERE uip_id='5' AND, and the
            // next line cuts the five characters of " AND " from the end.
            deleteSql = "DELETE FROM [CrawlerprocessUI] WHERE uip_id='" + uip_id.ToString() + "' AND ";


            deleteSql = deleteSql.Substring(0, deleteSql.Length-5); // remove last " AND " from sql string

            try
                {

                // A false result from NonQueryCommand becomes an exception handled by the catch
                // below. Whether any row was actually removed is not checked.
                if (!sqlEngine.NonQueryCommand (deleteSql))
                    throw (new System.Exception ("Error in Delete function"));

                ResetChangesFlags();

                // Replication gets exactly the same DELETE text that ran locally.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive == true)
                        Replicate(deleteSql);

                return (true);
                }
            catch (System.Exception e)
                {
                if (debugMode)
                    MessageBox.Show (e.Message);
                if (debugExceptionsMode)
                    throw (e);
                else
                    return (false);
                }
            }

        /// <summary>
        /// Queues the same DELETE as Delete into the caller's batch lists, with an empty parameter
        /// list at the matching index. Unlike Delete, it leaves the change flags as they are.
        /// </summary>
        public bool DeleteSqlCommands (ref ArrayList transactions, ref ArrayList parameters)
            {
            string deleteSql;

            deleteSql = "DELETE FROM [CrawlerprocessUI] WHERE uip_id='" + uip_id.ToString() + "' AND ";


            deleteSql = deleteSql.Substring(0, deleteSql.Length-5); // remove last " AND " from sql string

            try
                {

                // The SQL and its empty parameter list are added as a pair to keep the two lists
                // aligned.
                transactions.Add (deleteSql);
                parameters.Add (new ArrayList());

                if (ClsFenmevik.replicationActive)
                    if (replicationActive == true)
                        ReplicateSqlCommands (deleteSql, ref transactions, ref parameters);

                return (true);
                }
            catch (System.Exception e)
                {
                if (debugMode)
                    MessageBox.Show (e.Message);
                if (debugExceptionsMode)
                    throw (e);
                else
                    return (false);
                }
            }
    #endregion

    #region Updating

        /// <summary>
        /// Writes only the flagged columns back to the row identified by df_uip_id, taking the
        /// values straight from the df_ backing fields. A null field becomes an SQL NULL, unlike in
        /// Add. With no flags set it returns true and runs nothing.
        /// </summary>
        public bool Update()
            {
            string updateSql, condition;
            ArrayList parameters = new ArrayList();

            updateSql = "UPDATE [CrawlerprocessUI] SET ";

            try
                {
                condition = "";

                // The SET list is built in the variable named condition, one "column=value," entry
                // per changed column.
                if (uip_controlname_changed)
                    {
                    // Here a null name gives uip_controlname=null, not N''.
                    if (df_uip_controlname == null)
                        {
                        condition += "uip_controlname=null,";
                        }
                    else
                        {
                        condition += "uip_controlname=N'" +  EscapeSqlValue(df_uip_controlname) + "',";
                        }
                    }
                if (uip_controlenable_changed)
                    {
                    if (df_uip_controlenable == null)
                        {
                        condition += "uip_controlenable=null,";
                        }
                    else
                        {
                        // Example: a controlenable value of 1 gives uip_controlenable=N'1'; SQL
                        // Server converts the text to the column type.
                        condition += "uip_controlenable=N'" +  df_uip_controlenable.ToString() + "',";
                        }
                    }
                if (uip_controlvalue_changed)
                    {
                    if (df_uip_controlvalue == null)
                        {
                        condition += "uip_controlvalue=null,";
                        }
                    else
                        {
                        condition += "uip_controlvalue=N'" +  df_uip_controlvalue.ToString() + "',";
                        }
                    }
                if (uip_processid_changed)
                    {
                    if (df_uip_processid == null)
                        {
                        condition += "uip_processid=null,";
                        }
                    else
                        {
                        condition += "uip_processid=N'" +  df_uip_processid.ToString() + "',";
                        }
                    }


                // An empty SET list means nothing to write, so the method stops before any
                // database call.
                if (condition == "") return (true);

                updateSql += condition;

                // Drops the comma left by the last SET entry.
                if (updateSql[updateSql.Length -1] == ',')
                    updateSql = updateSql.Substring(0, updateSql.Length - 1);

                
                condition = " WHERE ";

                // The row is chosen by df_uip_id, the id currently held in the object. Example: id
                // 9 gives WHERE uip_id='9' once the trailing " AND " is cut.
                condition += "uip_id='" + df_uip_id.ToString() + "' AND ";

                // Subtracting 5 removes " AND " including its leading space, leaving the quoted id
                // as the end of the statement.
                condition = condition.Substring(0, condition.Length - 5); // to remove last "And " string

                updateSql += condition;


                if (parameters.Count == 0)
                    {
                    // A false result from NonQueryCommand becomes an exception handled by the
                    // catch. Zero affected rows still count as success.
                    if (!sqlEngine.NonQueryCommand(updateSql))
                        throw (new System.Exception("Error in Update function"));
                    }
                else
                    if (!sqlEngine.NonQueryCommand(updateSql, parameters))
                        throw (new System.Exception("Error in Update function"));

                // The snapshot is refreshed only after the statement has run, so a failed update
                // keeps the earlier snapshot and the flags.
                oldData.uip_id = uip_id;
                oldData.uip_controlname = uip_controlname;
                oldData.uip_controlenable = uip_controlenable;
                oldData.uip_controlvalue = uip_controlvalue;
                oldData.uip_processid = uip_processid;

                ResetChangesFlags();

                // Replicates the same UPDATE text only after the local update and the flag reset.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive == true)
                        if (parameters.Count == 0)
                            Replicate(updateSql);
                        else
                            Replicate(updateSql, parameters);
                return (true);
                }
            catch (System.Exception e)
                {
                if (debugMode)
                    MessageBox.Show (e.Message);
                if (debugExceptionsMode)
                    throw (e);
                else
                    return (false);
                }
            }

        /// <summary>
        /// Builds the same UPDATE as Update and queues it in the caller's batch lists instead of
        /// running it. oldData and the flags are updated right away, before the batch is run.
        /// </summary>
        public bool UpdateSqlCommands (ref ArrayList transactions, ref ArrayList parameters)
            {
            string updateSql, condition;
            ArrayList parametersTemp = new ArrayList();

            updateSql = "UPDATE [CrawlerprocessUI] SET ";

            try
                {
                condition = "";

                if (uip_controlname_changed)
                    {
                    if (df_uip_controlname == null)
                        {
                        condition += "uip_controlname=null,";
                        }
                    else
                        {
                        condition += "uip_controlname=N'" +  EscapeSqlValue(df_uip_controlname) + "',";
                        }
                    }
                if (uip_controlenable_changed)
                    {
                    if (df_uip_controlenable == null)
                        {
                        condition += "uip_controlenable=null,";
                        }
                    else
                        {
                        condition += "uip_controlenable=N'" +  df_uip_controlenable.ToString() + "',";
                        }
                    }
                if (uip_controlvalue_changed)
                    {
                    if (df_uip_controlvalue == null)
                        {
                        condition += "uip_controlvalue=null,";
                        }
                    else
                        {
                        condition += "uip_controlvalue=N'" +  df_uip_controlvalue.ToString() + "',";
                        }
                    }
                if (uip_processid_changed)
                    {
                    if (df_uip_processid == null)
                        {
                        condition += "uip_processid=null,";
                        }
                    else
                        {
                        condition += "uip_processid=N'" +  df_uip_processid.ToString() + "',";
                        }
                    }


                // No changed column means nothing is added to either list.
                if (condition == "") return (true);

                updateSql += condition;

                if (updateSql[updateSql.Length -1] == ',')
                    updateSql = updateSql.Substring(0, updateSql.Length - 1);

                
                condition = " WHERE ";

                // Same WHERE as in Update, keyed on df_uip_id.
                condition += "uip_id='" + df_uip_id.ToString() + "' AND ";

                condition = condition.Substring(0, condition.Length - 5); // to remove last "And " string

                updateSql += condition;

                // Statement and parameter list are added together so both lists stay
                // index-aligned.
                transactions.Add (updateSql);
                parameters.Add (parametersTemp);

                // The snapshot is refreshed before the caller's batch runs, so a rollback later
                // leaves it ahead of the database.
                oldData.uip_id = uip_id;
                oldData.uip_controlname = uip_controlname;
                oldData.uip_controlenable = uip_controlenable;
                oldData.uip_controlvalue = uip_controlvalue;
                oldData.uip_processid = uip_processid;

                ResetChangesFlags();

                // Replication statements are added to the same lists, right after this UPDATE.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive == true)
                        if (parametersTemp.Count == 0)
                            ReplicateSqlCommands (updateSql, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands (updateSql, parametersTemp, ref transactions, ref parameters);
                return (true);
                }
            catch (System.Exception e)
                {
                if (debugMode)
                    MessageBox.Show (e.Message);
                if (debugExceptionsMode)
                    throw (e);
                else
                    return (false);
                }
            }
    #endregion

    }
    #endregion Class CrawlerprocessUI


#region Class Employee

[Serializable]
public partial class ClsEmployee
    {
    #region Private variables
    /// <summary>
    /// Backing storage for the employee columns. The getters return these fields, and setters write
    /// them together with oldData and a change flag.
    /// </summary>
    private long df_emp_id;
    private string df_emp_name = null;
    private int df_emp_title;
    private string df_emp_login = null;
    private string df_emp_pwd = null;
    private string df_emp_homePhone = null;
    private string df_emp_mobile = null;
    private string df_emp_address = null;
    private string df_emp_email = null;
    private long? df_emp_worksin = null;
    private DateTime? df_emp_birthdate = null;
    private long? df_emp_image = null;
    #endregion

    #region Query strings
    /// <summary>
    /// Default SELECT for the employee table; callers can replace it through BasicQueryString.
    /// </summary>
    private string basicQueryString = "SELECT * FROM [employee]";
    #endregion

    #region public variables
    /// <summary>
    /// Each entry is passed to sqlEngine.DataExists by DependanciesExist, in list order.
    /// </summary>
    public ArrayList relationshipChecks = new ArrayList();
        /// <summary>
        /// One flag per column, set by the matching setter. They start false, so a new object has
        /// no pending changes.
        /// </summary>
        public bool emp_id_changed = false;
        public bool emp_name_changed = false;
        public bool emp_title_changed = false;
        public bool emp_login_changed = false;
        public bool emp_pwd_changed = false;
        public bool emp_homePhone_changed = false;
        public bool emp_mobile_changed = false;
        public bool emp_address_changed = false;
        public bool emp_email_changed = false;
        public bool emp_worksin_changed = false;
        public bool emp_birthdate_changed = false;
        public bool emp_image_changed = false;
    #endregion

    #region Constructors
    /// <summary>
    /// Leaves every field at its default and every change flag false.
    /// </summary>
    public ClsEmployee()
        {
    }

    /// <summary>
    /// Goes through the emp_id setter, so the id is also written to oldData and emp_id_changed
    /// becomes true.
    /// </summary>
    public ClsEmployee(long emp_id)
        {
        this.emp_id = emp_id;
        }
    #endregion
    
    #region Old data for data integrity check
    /// <summary>
    /// Instance snapshot that the setters compare against and update.
    /// </summary>
    OldData oldData = new OldData();
    #endregion

    #region Relationshipdata
    /// <summary>
    /// Checks each entry of relationshipChecks in turn and stops at the first one that reports
    /// existing data. The return value tells whether the checks ran, and the out parameter tells
    /// whether a dependency was found. With an empty relationshipChecks the loop never runs, so the
    /// method returns true with dependancyExists still true.
    /// </summary>
    public bool DependanciesExist(out bool dependancyExists)
        {
        dependancyExists = true;

        try
            {
            foreach (string relation in relationshipChecks)
                {

                // If DataExists fails, the method returns false at once and the later checks are
                // skipped.
                if (!sqlEngine.DataExists(relation, out dependancyExists))
                    return (false);

                // One existing dependency is enough, so the remaining checks are not run.
                if (dependancyExists)
                    return (true);
                }

            // Reached only when every check ran and reported no data, so dependancyExists is false
            // here, unless the list was empty.
            return (true);
            }
        catch (System.Exception e)
            {
            if (debugMode)
                MessageBox.Show(e.Message);
            if (debugExceptionsMode)
                throw (e);
            else
                return (false);
            }

        }
        #endregion

    #region Class specific methods

    /// <summary>
    /// Returns the fixed text "employee", the table name used in basicQueryString, whatever the
    /// field values are.
    /// </summary>
    public override string ToString()
        {
        return("employee");
        }
    #endregion

    #region Properties
    public string BasicQueryString
        {
        get { return basicQueryString; }
        set { basicQueryString = value; }
        }

    /// <summary>
    /// Assigning always sets the flag, even when the value is unchanged, because there is no
    /// comparison here.
    /// </summary>
    public long emp_id
        {
        get { return df_emp_id; }
        set { df_emp_id = value; oldData.emp_id = value; emp_id_changed=true; }
        }
        /// <summary>
        /// The setter compares with oldData, not with the backing field, and writes the new value
        /// into oldData too. So oldData follows the last assigned value, and assigning the same
        /// value twice sets the flag only on the first assignment. Example: after "A" has been
        /// assigned, assigning "A" again does nothing.
        /// </summary>
        public string emp_name
        {
        get { return df_emp_name; }
        set
            {
            if (oldData.emp_name!= value)
                {
                df_emp_name = value;
                oldData.emp_name = value; emp_name_changed=true;
                }
            }
        }
        /// <summary>
        /// Like emp_id: the int is stored and flagged unconditionally on every assignment.
        /// </summary>
        public int emp_title
        {
        get { return df_emp_title; }
        set { df_emp_title = value; oldData.emp_title = value; emp_title_changed=true; }
        }
        /// <summary>
        /// Same compare-with-oldData pattern as emp_name; assigning null when oldData already holds
        /// null changes nothing.
        /// </summary>
        public string emp_login
        {
        get { return df_emp_login; }
        set
            {
            if (oldData.emp_login!= value)
                {
                df_emp_login = value;
                oldData.emp_login = value; emp_login_changed=true;
                }
            }
        }
        /// <summary>
        /// Same compare-with-oldData pattern; the value is stored as given.
        /// </summary>
        public string emp_pwd
        {
        get { return df_emp_pwd; }
        set
            {
            if (oldData.emp_pwd!= value)
                {
                df_emp_pwd = value;
                oldData.emp_pwd = value; emp_pwd_changed=true;
                }
            }
        }
        public string emp_homePhone
        {
        get { return df_emp_homePhone; }
        set
            {
            if (oldData.emp_homePhone!= value)
                {
                df_emp_homePhone = value;
                oldData.emp_homePhone = value; emp_homePhone_changed=true;
                }
            }
        }
        public string emp_mobile
        {
        get { return df_emp_mobile; }
        set
            {
            if (oldData.emp_mobile!= value)
                {
                df_emp_mobile = value;
                oldData.emp_mobile = value; emp_mobile_changed=true;
                }
            }
        }
        public string emp_address
        {
        get { return df_emp_address; }
        set
            {
            if (oldData.emp_address!= value)
                {
                df_emp_address = value;
                oldData.emp_address = value; emp_address_changed=true;
                }
            }
        }
        public string emp_email
        {
        get { return df_emp_email; }
        set
            {
            if (oldData.emp_email!= value)
                {
                df_emp_email = value;
                oldData.emp_email = value; emp_email_changed=true;
                }
            }
        }
        /// <summary>
        /// Nullable compare: null against null counts as equal, while null against a value counts
        /// as a change and sets the flag.
        /// </summary>
        public long? emp_worksin
        {
        get { return df_emp_worksin; }
        set
            {
            if (oldData.emp_worksin!= value)
                {
                df_emp_worksin = value;
                oldData.emp_worksin = value; emp_worksin_changed=true;
                }
            }
        }
    #endregion

    }
    #endregion Class Employee

}
