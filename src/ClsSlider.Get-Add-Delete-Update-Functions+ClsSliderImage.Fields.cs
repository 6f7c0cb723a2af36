/*
 * Maps rows of the Slider table to ClsSlider objects and writes them back with SQL built by string
 * concatenation, and declares the data fields, change flags and properties of ClsSliderImage.
 * Every read path copies s_id, s_name and s_status from a reader into the object and into its
 * oldData snapshot, then clears the change flags; the add and update methods then write only the
 * columns whose flags are set. Each write either runs at once through the shared sqlEngine or, in
 * the SqlCommands variants, is appended to caller-owned transactions and parameters lists that
 * stay index-aligned. Most methods catch failures, show or rethrow them per debugMode and
 * debugExceptionsMode, and otherwise report false; SQL is replicated only when both
 * replicationActive flags are true.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using GenericDBEngine;

public static partial class ClsFenmevik
{
    public partial class ClsSlider
    {
        /// <summary>
        /// Static, so one switch covers every ClsSlider; each replication call in this file also
        /// requires the outer ClsFenmevik.replicationActive to be true, so setting either flag to
        /// false stops replication.
        /// </summary>
        public static bool replicationActive = true;
        /// <summary>
        /// Column names as plain strings, usable as the colName arguments of GetNext, GetPrevious,
        /// GetFirst and GetLast instead of hard-coded text.
        /// </summary>
        public static class Column_Names
        {
            public static string s_id { get { return "s_id"; } }
            public static string s_name { get { return "s_name"; } }
            public static string s_status { get { return "s_status"; } }
        }


        #region methods
        /// <summary>
        /// Look for the next record after the current one, based on the column name and value given.
        /// The result is a boolean and there will be no database changes.
        /// </summary>
        /// <param name="Slider">query result</param>
        /// <returns>boolean</returns>
        public bool GetRecord(SqlDataReader dr, out ClsSlider Slider)
        {
            // Reads at most one row from a reader the caller opened; the reader is neither opened
            // nor closed here, so GetFirst and GetLast close it after this returns. A reader with
            // no rows gives true with Slider set to null, so true means the read worked, not that
            // a record was found.
            Slider = new ClsSlider();

            try
            {

                if (dr.Read())
                {
                    // A NULL s_id becomes 0, and a NULL name or status becomes null. Values pass
                    // through ToString before conversion, so a status outside 0 to 255 makes
                    // Convert.ToByte throw and the catch below handles it.
                    if (!Convert.IsDBNull(dr["s_id"])) Slider.s_id = Convert.ToInt32(dr["s_id"].ToString()); else Slider.s_id = 0;
                    // Each field is mirrored into oldData right after it is set, so the snapshot
                    // matches what was read.
                    Slider.oldData.s_id = Slider.s_id;
                    if (!Convert.IsDBNull(dr["s_name"])) Slider.s_name = Convert.ToString(dr["s_name"].ToString()); else Slider.s_name = null;
                    Slider.oldData.s_name = Slider.s_name;
                    if (!Convert.IsDBNull(dr["s_status"])) Slider.s_status = Convert.ToByte(dr["s_status"].ToString()); else Slider.s_status = null;
                    Slider.oldData.s_status = Slider.s_status;

                    // Clearing the change flags after every field is copied makes the loaded row
                    // the starting point, so a later Update or Add writes only fields changed
                    // after this.
                    Slider.ResetChangesFlags();

                }
                else
                    Slider = null;

                return true;

            }
            catch (Exception e)
            {
                // Error pattern shared across the file: debugMode shows the message,
                // debugExceptionsMode rethrows it to the caller, and with both off the method
                // falls through to report false.
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode == true)
                    throw e;
            }
            // Reached only after a caught failure with rethrow off; the out value is cleared so
            // the caller gets null, not a partly filled object.
            Slider = null;
            return false;
        }

        public bool GetRecord(String condition, out ClsSlider Slider)
        {
            // The condition is appended verbatim after WHERE, so it must be a complete predicate
            // and may carry an ORDER BY, as GetNext and GetPrevious rely on; only the first row is
            // used. Example: condition s_id='3' gives SELECT * FROM [Slider] WHERE s_id='3'.
            String SqlQuery = "SELECT * FROM [Slider]";
            SqlQuery += " WHERE " + condition;

            Slider = new ClsSlider();

            try
            {
                // Opens a separate SqlEngine on connectionString for this call instead of the
                // shared sqlEngine used by GetRecords and GetAll.
                SqlEngine myEngine = new SqlEngine(connectionString);
                SqlDataReader dr;
                // A false return from ReadData is turned into an exception so it lands in the
                // common catch below.
                if (!myEngine.ReadData(SqlQuery, out dr))
                    throw new Exception("Error in Get function");

                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["s_id"])) Slider.s_id = Convert.ToInt32(dr["s_id"].ToString()); else Slider.s_id = 0;
                    Slider.oldData.s_id = Slider.s_id;
                    if (!Convert.IsDBNull(dr["s_name"])) Slider.s_name = Convert.ToString(dr["s_name"].ToString()); else Slider.s_name = null;
                    Slider.oldData.s_name = Slider.s_name;
                    if (!Convert.IsDBNull(dr["s_status"])) Slider.s_status = Convert.ToByte(dr["s_status"].ToString()); else Slider.s_status = null;
                    Slider.oldData.s_status = Slider.s_status;

                    Slider.ResetChangesFlags();

                }
                else
                    Slider = null;

                // The reader is closed on this success path; with no matching row Slider is
                // already null and true is still returned.
                dr.Close();

                return true;

            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode == true)
                    throw e;
            }
            Slider = null;
            return false;
        }

        /// <summary>
        /// Look for the next record after the current one, based on the column name and value given.
        /// The result is a boolean and there will be no database changes.
        /// This Overload uses the current Slider Object to load from, if it can't load the result is False.
        /// </summary>
        /// <returns>boolean</returns>		
        public bool GetRecord()
        {
            // Reloads this instance from the row whose s_id equals the backing field df_s_id,
            // overwriting its fields, oldData and flags. Unlike the out overloads, a missing row
            // counts as a failure: it throws inside the inner try and ends as false.
            try
            {

                String SqlWhere = " WHERE ";
                // The key is written as a quoted literal and the trailing " AND " (five
                // characters) is cut off again; with df_s_id 5 the clause becomes " WHERE
                // s_id='5'".
                SqlWhere += "s_id='" + df_s_id.ToString() + "' AND ";
                SqlWhere = SqlWhere.Substring(0, SqlWhere.Length - 5);

                String SqlQuery = "SELECT * FROM [Slider]" + SqlWhere;

                try
                {
                    SqlEngine myEngine = new SqlEngine(connectionString);
                    SqlDataReader dr;
                    if (!myEngine.ReadData(SqlQuery, out dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {
                        // Fields are written straight into this instance, so if a conversion
                        // throws partway, the fields read before it keep their new values.
                        if (!Convert.IsDBNull(dr["s_id"])) s_id = Convert.ToInt32(dr["s_id"].ToString()); else s_id = 0;
                        oldData.s_id = s_id;
                        if (!Convert.IsDBNull(dr["s_name"])) s_name = Convert.ToString(dr["s_name"].ToString()); else s_name = null;
                        oldData.s_name = s_name;
                        if (!Convert.IsDBNull(dr["s_status"])) s_status = Convert.ToByte(dr["s_status"].ToString()); else s_status = null;
                        oldData.s_status = s_status;

                        ResetChangesFlags();

                    }
                    else
                    {
                        // The reader is closed before throwing because the catch below does not
                        // close it.
                        dr.Close();
                        throw new Exception("Record not found");
                    }
                    dr.Close();

                    return true;

                }
                catch (Exception e)
                {
                    // With debugExceptionsMode on, the rethrow here reaches the outer catch, which
                    // runs the same message and rethrow steps a second time; otherwise this catch
                    // ends in return false and the outer one is not reached.
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    if (debugExceptionsMode == true)
                        throw e;
                }
                return false;

            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode == true)
                    throw e;
            }
            return false;
        }

        public bool GetRecord(out ClsSlider Slider)
        {
            // Looks up the row keyed by this instance's df_s_id but fills a new object, leaving
            // this instance untouched; a missing row yields true with Slider null. The WHERE
            // clause is built as in GetRecord().
            String SqlWhere = " WHERE ";
            SqlWhere += "s_id='" + df_s_id.ToString() + "' AND ";
            SqlWhere = SqlWhere.Substring(0, SqlWhere.Length - 5);

            // Constructed with the key first; if a row is found every field, s_id included, is
            // then overwritten from it.
            Slider = new ClsSlider(df_s_id);

            String SqlQuery = "SELECT * FROM [Slider]" + SqlWhere;

            try
            {
                SqlEngine myEngine = new SqlEngine(connectionString);
                SqlDataReader dr;
                if (!myEngine.ReadData(SqlQuery, out dr))
                    throw new Exception("Error in Get function");

                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["s_id"])) Slider.s_id = Convert.ToInt32(dr["s_id"].ToString()); else Slider.s_id = 0;
                    Slider.oldData.s_id = Slider.s_id;
                    if (!Convert.IsDBNull(dr["s_name"])) Slider.s_name = Convert.ToString(dr["s_name"].ToString()); else Slider.s_name = null;
                    Slider.oldData.s_name = Slider.s_name;
                    if (!Convert.IsDBNull(dr["s_status"])) Slider.s_status = Convert.ToByte(dr["s_status"].ToString()); else Slider.s_status = null;
                    Slider.oldData.s_status = Slider.s_status;

                    Slider.ResetChangesFlags();

                }
                else
                    Slider = null;

                dr.Close();

                return true;

            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode == true)
                    throw e;
            }
            Slider = null;
            return false;


        }


        /// <summary>
        /// Look for an Slider using the SQL condition supplied
        /// The result is a boolean and there will be no database changes.
        /// <param name="SliderRecords">query result</param>
        /// <returns>boolean</returns>
        /// </summary>
        public bool GetRecords(String condition, out ArrayList SliderRecords)
        {
            // The list is created before the query, so callers always get a non-null list; after a
            // failure it holds whatever rows were added before the error.
            SliderRecords = new ArrayList();

            ClsSlider Slider;

            String SqlQuery = "SELECT * FROM [Slider]";

            SqlQuery += " WHERE " + condition;

            try
            {
                SqlDataReader dr;
                // Uses the shared sqlEngine rather than a new engine per call as
                // GetRecord(condition) does.
                if (!sqlEngine.ReadData(SqlQuery, out dr))
                    throw new Exception("Error in Get function");

                while (dr.Read())
                {
                    // A fresh object per row, filled and reset as in GetRecord, so each list entry
                    // is independent of the others.
                    Slider = new ClsSlider();

                    if (!Convert.IsDBNull(dr["s_id"])) Slider.s_id = Convert.ToInt32(dr["s_id"].ToString()); else Slider.s_id = 0;
                    Slider.oldData.s_id = Slider.s_id;
                    if (!Convert.IsDBNull(dr["s_name"])) Slider.s_name = Convert.ToString(dr["s_name"].ToString()); else Slider.s_name = null;
                    Slider.oldData.s_name = Slider.s_name;
                    if (!Convert.IsDBNull(dr["s_status"])) Slider.s_status = Convert.ToByte(dr["s_status"].ToString()); else Slider.s_status = null;
                    Slider.oldData.s_status = Slider.s_status;

                    Slider.ResetChangesFlags();

                    // ArrayList stores object, so callers cast each entry back to ClsSlider.
                    SliderRecords.Add(Slider);

                }
                dr.Close();

                return true;

            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode == true)
                    throw e;
            }
            return false;
        }

        public bool GetAll(out ArrayList SliderRecords)
        {
            // Same row loop as GetRecords but with no WHERE clause, so every row of the Slider
            // table is loaded into memory in reader order.
            SliderRecords = new ArrayList();

            ClsSlider Slider;
            String SqlQuery = "SELECT * FROM [Slider]";

            try
            {
                SqlDataReader dr;
                if (!sqlEngine.ReadData(SqlQuery, out dr))
                    throw new Exception("Error in Get function");

                while (dr.Read())
                {
                    Slider = new ClsSlider();

                    if (!Convert.IsDBNull(dr["s_id"])) Slider.s_id = Convert.ToInt32(dr["s_id"].ToString()); else Slider.s_id = 0;
                    Slider.oldData.s_id = Slider.s_id;
                    if (!Convert.IsDBNull(dr["s_name"])) Slider.s_name = Convert.ToString(dr["s_name"].ToString()); else Slider.s_name = null;
                    Slider.oldData.s_name = Slider.s_name;
                    if (!Convert.IsDBNull(dr["s_status"])) Slider.s_status = Convert.ToByte(dr["s_status"].ToString()); else Slider.s_status = null;
                    Slider.oldData.s_status = Slider.s_status;

                    Slider.ResetChangesFlags();

                    SliderRecords.Add(Slider);

                }
                dr.Close();

                if (SliderRecords.Count == 0)
                    Slider = null;

                // An empty table still returns true with an empty list; false means the query or a
                // conversion failed.
                return true;

            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode == true)
                    throw e;
            }
            return false;
        }

        /// <summary>
        /// Goto the next Slider with field colName greater then specified
        /// </summary>
        /// <param name="colName">column name to search in</param>
        /// <param name="cmpValue">compare to this value</param>
        /// <param name="nextRecord">query result</param>
        /// <returns>boolean no database changes</returns>
        public bool GetNext(string colName, string cmpValue, out ClsSlider nextRecord)
        {
            // Builds colName>'value' ORDER BY colName for GetRecord(condition), which keeps the
            // first row, the smallest value above cmpValue. Quotes in cmpValue are doubled and
            // null becomes an empty string; colName is inserted as is. Example: s_name with O'Neil
            // gives s_name>'O''Neil' ORDER BY s_name. The value is always a quoted literal, which
            // SQL Server converts to the column type.
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Goto the next Slider with field colName greater then specified and condition met
        /// </summary>
        /// <param name="colName">column name to search in</param>
        /// <param name="cmpValue">compare to this value</param>
        /// <param name="sqlCondition">Condition to meet</param>
        /// <param name="nextRecord">query result</param>
        /// <returns>boolean no database changes</returns>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsSlider nextRecord)
        {
            // sqlCondition is ANDed in without parentheses; because AND binds tighter than OR, a
            // condition such as b=1 OR c=2 would match every row with c=2 whatever colName holds,
            // so such a condition is passed already parenthesised.
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Goto the previous Slider with field colName smaller then specified
        /// </summary>
        /// <param name="colName">column name to search in</param>
        /// <param name="cmpValue">compare to this value</param>
        /// <param name="prevRecord">query result</param>
        /// <returns>boolean no database changes</returns>
        public bool GetPrevious(string colName, string cmpValue, out ClsSlider prevRecord)
        {
            // Mirror of GetNext using less-than and DESC ordering, so the first row is the largest
            // value below cmpValue. Example: names Ann, Bob and Cy with cmpValue Cy match Bob and
            // Ann, and Bob is returned.
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Goto the previous Slider with field colName smaller then specified and condition met
        /// </summary>
        /// <param name="colName">column name to search in</param>
        /// <param name="cmpValue">compare to this value</param>
        /// <param name="sqlCondition">Condition to be met</param>
        /// <param name="prevRecord">query result</param>
        /// <returns>boolean no database changes</returns>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsSlider prevRecord)
        {
            // Same composition as the four-argument GetNext, with the comparison reversed and DESC
            // ordering.
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Load the first record alphabetically/number sorted from the Slider table by column colName
        /// </summary>
        /// <param name="colName">Column to order by</param>
        /// <param name="firstRecord">query result</param>
        /// <returns>boolean no database changes</returns>
        public bool GetFirst(string colName, out ClsSlider firstRecord)
        {
            // No try block here: a false from GetRecord(dr) becomes an exception that reaches the
            // caller, while a false from ReadData returns false with firstRecord still null.
            firstRecord = null;

            SqlDataReader dr;
            // colName goes into ORDER BY as is; the first row read is the smallest value, and an
            // empty table gives true with a null record.
            String eSqlQuery = "SELECT * FROM [Slider] ORDER BY " + colName;
            if (sqlEngine.ReadData(eSqlQuery, out dr))
            {
                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");

                // GetRecord(dr) leaves the reader open, so it is closed here after the single row
                // has been taken.
                dr.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Load the first record alphabetically/number sorted from the Slider table by column colName given a SQL condition
        /// </summary>
        /// <param name="colName">Column to order by</param>
        /// <param name="firstRecord">query result</param>
        /// <returns>boolean no database changes</returns>
        public bool GetFirst(string colName, string sqlCondition, out ClsSlider firstRecord)
        {
            firstRecord = null;

            SqlDataReader dr;

            // sqlCondition sits between WHERE and ORDER BY, so it must be a bare predicate without
            // an ORDER BY of its own.
            String eSqlQuery = "SELECT * FROM [Slider] WHERE " + sqlCondition + " ORDER BY " + colName;
            if (sqlEngine.ReadData(eSqlQuery, out dr))
            {
                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Load the last record alphabetically/number sorted from the Slider table by column colName
        /// </summary>
        /// <param name="colName">Column to order by</param>
        /// <param name="lastRecord">query result</param>
        /// <returns>boolean no database changes</returns>
        public bool GetLast(string colName, out ClsSlider lastRecord)
        {
            lastRecord = null;

            SqlDataReader dr;
            // DESC makes the first row read the largest value, which lets GetLast reuse
            // GetRecord(dr) unchanged.
            String eSqlQuery = "SELECT * FROM [Slider] ORDER BY " + colName + " DESC";
            if (sqlEngine.ReadData(eSqlQuery, out dr))
            {
                if (!GetRecord(dr, out lastRecord))
                    throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Load the last record alphabetically/number sorted from the Slider table by column colName given an SQL condition
        /// </summary>
        /// <param name="colName">Column to order by</param>
        /// <param name="lastRecord">query result</param>
        /// <returns>boolean no database changes</returns>
        public bool GetLast(string colName, string sqlCondition, out ClsSlider lastRecord)
        {
            lastRecord = null;

            SqlDataReader dr;
            // Filtered form of GetFirst with DESC ordering; when nothing matches, the result is
            // still true with lastRecord null.
            String eSqlQuery = "SELECT * FROM [Slider] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC";
            if (sqlEngine.ReadData(eSqlQuery, out dr))
            {
                if (!GetRecord(dr, out lastRecord))
                    throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Save all the changes in the curent Slider object to a new permanent record in the Slider table.
        /// The result is a boolean and there will be database changes if any changes were made to this Slider object
        /// </summary>
        /// <returns>boolean</returns>		
        public bool Add()
        {
            // SQL query, we want to load the id of record inserted
            string SqlQuery;

            // Only columns whose change flag is set are written; s_id is never listed, so the
            // database assigns it and the identity is read back below.
            string valueList = "";
            string fieldList = "";

            // Create a command
            ArrayList sqlParameters = new ArrayList();



            try
            {
                // evaluate each field
                if (s_name_changed)
                {
                    fieldList += "s_name,";
                    // A null name is written as the empty literal N'' and single quotes are
                    // doubled; Bob's becomes N'Bob''s'.
                    valueList += "N'" + (s_name ?? "").Replace("'", "''") + "'" + ",";
                }


                if (s_status_changed)
                {
                    fieldList += "s_status,";
                    // The status goes in as a quoted Unicode literal that SQL Server converts to
                    // the column type; a null status yields N'' because ToString on an empty
                    // nullable returns an empty string.
                    valueList += "N'" + s_status.ToString() + "'" + ",";
                }

                // With no flagged column nothing is sent and true is returned, so adding an
                // untouched object inserts nothing.
                if (fieldList == "")
                    // There were no changes, just return true!
                    return true;


                // Remove the trailing "," in the field list and values list
                fieldList = fieldList.Substring(0, fieldList.Length - 1);
                // Trailing commas are removed from both lists; with both fields flagged this
                // yields (s_name,s_status) VALUES (N'Bob''s',N'2').
                valueList = valueList.Substring(0, valueList.Length - 1);

                // Create a sql query
                SqlQuery = "INSERT INTO [Slider] (" + fieldList + ") VALUES (" + valueList + ") select @@identity";

                // Run the add command
                // ExecuteScalar returns the id as an object
                if (sqlParameters.Count == 0)
                {
                    // without byte arrays
                    s_id = Int32.Parse(sqlEngine.ExecuteScalar(SqlQuery).ToString());
                    // The trailing select @@identity makes ExecuteScalar return the new key,
                    // parsed through its string form. Nothing has been added to sqlParameters, so
                    // this scalar branch is taken, and a key of zero or less is treated as a
                    // failed insert.
                    if (s_id <= 0)
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else
                {
                    // with byte arrays
                    if (!sqlEngine.NonQueryCommand(SqlQuery, sqlParameters))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }

                // The snapshot takes the saved values, including the new s_id, before the flags
                // are cleared.
                oldData.s_id = s_id;
                oldData.s_name = s_name;
                oldData.s_status = s_status;


                // Flags are cleared before replication and the id read-back, so an exception after
                // this point returns false although the row is already inserted.
                ResetChangesFlags();


                // SEND SQL TO OTHER DATABASES
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (sqlParameters.Count == 0)
                            Replicate(SqlQuery);
                        else
                            Replicate(SqlQuery, sqlParameters);


                // df_s_id is refreshed by ref through sqlEngine.GetTopRecordID for [Slider].s_id;
                // a false result makes Add throw and report false after the insert and any
                // replication have already run.
                if (!sqlEngine.GetTopRecordID("[Slider]", "s_id", ref df_s_id))
                    throw new Exception("Error in Add function, can't read id");


                return true;

            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode == true)
                    throw e;
            }
            return false;


        }

        /// <summary>
        /// Update this Slider SQL transactions
        /// </summary>
        /// <returns>boolean</returns>		
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            // Builds the same INSERT as Add but queues it instead of running it. No identity
            // select is appended, so the new key is not learned here and oldData keeps the current
            // s_id.
            string SqlQuery;
            string valueList = "";
            string fieldList = "";

            // Create a command
            ArrayList sqlParameters = new ArrayList();



            try
            {
                // evaluate each field
                if (s_name_changed)
                {
                    fieldList += "s_name,";
                    valueList += "N'" + (s_name ?? "").Replace("'", "''") + "',";
                }

                if (s_status_changed)
                {
                    fieldList += "s_status,";
                    valueList += "N'" + s_status.ToString() + "',";
                }


                // No flagged field means nothing is queued and both caller lists stay unchanged.
                if (fieldList == "")
                    // There were no changes, just return true!
                    return true;


                // Remove the trailing "," in the field list and values list
                fieldList = fieldList.Substring(0, fieldList.Length - 1);
                valueList = valueList.Substring(0, valueList.Length - 1);

                // Create a sql query
                SqlQuery = "INSERT INTO [Slider] (" + fieldList + ") VALUES (" + valueList + ")";

                // The query and its parameter list are added as a pair so the two caller lists
                // stay paired index by index; the parameter list here is empty.
                transactions.Add(SqlQuery);
                parameters.Add(sqlParameters);

                oldData.s_id = s_id;
                oldData.s_name = s_name;
                oldData.s_status = s_status;


                // Flags are cleared when the command is queued, not when it runs, so a second call
                // before the batch executes queues nothing more.
                ResetChangesFlags();


                // SEND SQL TO OTHER DATABASES
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (sqlParameters.Count == 0)
                            ReplicateSqlCommands(SqlQuery, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(SqlQuery, sqlParameters, ref transactions, ref parameters);

                return true;

            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode == true)
                    throw e;
            }
            return false;


        }


        /// <summary>
        /// Delete this Slider from the Slider table.
        /// The result is a boolean and there will be a database changes if any changes were made to this Slider object
        /// <returns>boolean</returns>
        public bool Delete()
        {
            // Deletes by the s_id property with the same trim of " AND "; with s_id 7 the query is
            // DELETE FROM [Slider] WHERE s_id='7'. The object keeps its field values afterwards.
            String SqlQuery = "DELETE FROM [Slider] WHERE s_id='" + s_id.ToString() + "' AND ";
            SqlQuery = SqlQuery.Substring(0, SqlQuery.Length - 5);

            try
            {
                // A false from NonQueryCommand becomes an exception for the common catch;
                // replication runs only after the local delete succeeds.
                if (!sqlEngine.NonQueryCommand(SqlQuery))
                    throw new Exception("Error in Delete function");

                ResetChangesFlags();

                // SEND SQL TO OTHER DATABASES
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        Replicate(SqlQuery);

                return true;

            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode == true)
                    throw e;
            }
            return false;

        }

        /// <summary>
        /// Delete this Slider SQL transaction
        /// <returns>boolean</returns>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            // Same DELETE text as Delete, but appended to the caller's list instead of run; change
            // flags are left as they are.
            String SqlQuery = "DELETE FROM [Slider] WHERE s_id='" + s_id.ToString() + "' AND ";
            SqlQuery = SqlQuery.Substring(0, SqlQuery.Length - 5);

            try
            {
                transactions.Add(SqlQuery);
                // An empty parameter list is added so parameters stays the same length as
                // transactions.
                parameters.Add(new ArrayList());

                // SEND SQL TO OTHER DATABASES
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ReplicateSqlCommands(SqlQuery, ref transactions, ref parameters);

                return true;

            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode == true)
                    throw e;
            }
            return false;

        }

        /// <summary>
        /// Update changes to this Slider.
        /// The result is a boolean and there will be a database changes if any changes were made to this Slider object
        /// <returns>boolean</returns>		
        public bool Update()
        {
            // Create a command
            String sqlQuery = "UPDATE [Slider] SET ";

            // Writes only flagged columns, reads the backing df_ fields directly and keys the row
            // by df_s_id. Example: name Main and status 2 flagged with df_s_id 5 give UPDATE
            // [Slider] SET s_name=N'Main',s_status=N'2' WHERE s_id='5'.
            ArrayList sqlParameters = new ArrayList();



            try
            {
                // Create a sql query			
                string fieldList = "";
                string SqlWhere;

                // Look at each field
                if (s_name_changed)
                {
                    // A null name is written as SQL NULL here, while Add writes N'' for it.
                    if (df_s_name == null)
                    {
                        fieldList += "s_name=null,";

                    }
                    else
                    {
                        fieldList += "s_name=N'" + df_s_name.Replace("'", "''") + "',";
                    }
                }
                // Look at each field
                if (s_status_changed)
                {
                    if (df_s_status == null)
                    {
                        fieldList += "s_status=null,";

                    }
                    else
                    {
                        fieldList += "s_status=N'" + df_s_status + "',";
                    }
                }


                // Nothing flagged means no statement is sent and true is returned.
                if (fieldList == "")
                    return true;

                sqlQuery = sqlQuery + fieldList;

                // Every fragment ends in a comma, so this strips exactly the last one.
                if (sqlQuery[sqlQuery.Length - 1] == ',')
                    sqlQuery = sqlQuery.Substring(0, sqlQuery.Length - 1);

                SqlWhere = " WHERE ";
                // Same key clause as GetRecord(): the appended " AND " is cut back, giving " WHERE
                // s_id='5'" for df_s_id 5.
                SqlWhere += "s_id='" + df_s_id.ToString() + "' AND ";
                SqlWhere = SqlWhere.Substring(0, SqlWhere.Length - 5);

                sqlQuery = sqlQuery + SqlWhere;


                // Run the update command
                if (sqlParameters.Count == 0)
                {
                    // without byte[]
                    if (!sqlEngine.NonQueryCommand(sqlQuery))
                        throw new Exception("Error in Update function");

                }
                else
                {
                    if (!sqlEngine.NonQueryCommand(sqlQuery, sqlParameters))
                        throw new Exception("Error in Update function");
                }

                // After a successful update the snapshot takes the current values so it matches
                // the stored row.
                oldData.s_id = s_id;
                oldData.s_name = s_name;
                oldData.s_status = s_status;

                // Flags are cleared before replication, so an exception raised while replicating
                // still returns false although the local row is updated.
                ResetChangesFlags();


                // SEND SQL TO OTHER DATABASES
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (sqlParameters.Count == 0)
                            Replicate(sqlQuery);
                        else
                            Replicate(sqlQuery, sqlParameters);


                return true;

            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode == true)
                    throw e;
            }
            return false;

        }


        /// <summary>
        /// Update changes to this Slider SQL transactions
        /// <returns>boolean</returns>		
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            // Create a command
            String sqlQuery = "UPDATE [Slider] SET ";

            // Builds the same UPDATE as Update but appends it, with an empty parameter list, to
            // the caller's lists instead of running it; oldData and flags are synced at queue
            // time.
            ArrayList sqlParameters = new ArrayList();



            try
            {
                // Create a sql query			
                string fieldList = "";
                string SqlWhere;

                // Look at each field
                if (s_name_changed)
                {
                    if (df_s_name == null)
                    {
                        fieldList += "s_name=null,";

                    }
                    else
                    {
                        fieldList += "s_name=N'" + df_s_name.Replace("'", "''") + "',";
                    }
                }

                // Look at each field
                if (s_status_changed)
                {
                    if (df_s_status == null)
                    {
                        fieldList += "s_status=null,";

                    }
                    else
                    {
                        fieldList += "s_status=N'" + df_s_status + "',";
                    }
                }


                if (fieldList == "")
                    return true;

                sqlQuery = sqlQuery + fieldList;

                if (sqlQuery[sqlQuery.Length - 1] == ',')
                    sqlQuery = sqlQuery.Substring(0, sqlQuery.Length - 1);

                SqlWhere = " WHERE ";
                SqlWhere += "s_id='" + df_s_id.ToString() + "' AND ";
                SqlWhere = SqlWhere.Substring(0, SqlWhere.Length - 5);

                sqlQuery = sqlQuery + SqlWhere;


                // Store transaction                
                transactions.Add(sqlQuery);
                // Adding the parameter list right after the query keeps transactions and
                // parameters paired index by index.
                parameters.Add(sqlParameters);

                oldData.s_id = s_id;
                oldData.s_name = s_name;
                oldData.s_status = s_status;

                ResetChangesFlags();


                // SEND SQL TO OTHER DATABASES
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (sqlParameters.Count == 0)
                            ReplicateSqlCommands(sqlQuery, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(sqlQuery, sqlParameters, ref transactions, ref parameters);


                return true;

            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode == true)
                    throw e;
            }
            return false;

        }
        #endregion

        /// <summary>
        /// Snapshot of the last loaded or saved values; the readers and the add and update methods
        /// copy into it field by field. Serializable so it can be serialized with its owner.
        /// </summary>
        [Serializable]
        private class OldData
        {
            /// <summary>
            /// s_id defaults to 0, the same value the readers store for a NULL key; s_status is
            /// nullable so a NULL status can be held.
            /// </summary>
            public int s_id = 0;
            public string s_name;
            public byte? s_status = null;
        }

        /// <summary>
        /// Static versions of GetRecord(condition), GetRecords and GetAll that need no ClsSlider
        /// instance; they build and fill objects the same way as the instance methods.
        /// </summary>
        public static class Functions
        {
            public static bool GetRecord(String condition, out ClsSlider Slider)
            {
                Slider = new ClsSlider();

                String SqlQuery = "SELECT * FROM [Slider]";
                SqlQuery += " WHERE " + condition;

                try
                {
                    // Opens its own SqlEngine for the call, while GetRecords and GetAll below use
                    // the shared sqlEngine.
                    SqlEngine myEngine = new SqlEngine(connectionString);
                    SqlDataReader dr;
                    if (!myEngine.ReadData(SqlQuery, out dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["s_id"])) Slider.s_id = Convert.ToInt32(dr["s_id"].ToString()); else Slider.s_id = 0;
                        Slider.oldData.s_id = Slider.s_id;
                        if (!Convert.IsDBNull(dr["s_name"])) Slider.s_name = Convert.ToString(dr["s_name"].ToString()); else Slider.s_name = null;
                        Slider.oldData.s_name = Slider.s_name;
                        if (!Convert.IsDBNull(dr["s_status"])) Slider.s_status = Convert.ToByte(dr["s_status"].ToString()); else Slider.s_status = null;
                        Slider.oldData.s_status = Slider.s_status;

                        Slider.ResetChangesFlags();

                    }
                    else
                        Slider = null;

                    dr.Close();

                    return true;

                }
                catch (Exception e)
                {
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    if (debugExceptionsMode == true)
                        throw e;
                }
                Slider = null;
                return false;
            }

            public static bool GetRecords(String condition, out ArrayList SliderRecords)
            {
                // Same loop as the instance GetRecords; the condition follows WHERE verbatim.
                SliderRecords = new ArrayList();

                ClsSlider Slider;

                String SqlQuery = "SELECT * FROM [Slider]";

                SqlQuery += " WHERE " + condition;

                try
                {
                    SqlDataReader dr;
                    if (!sqlEngine.ReadData(SqlQuery, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        Slider = new ClsSlider();

                        if (!Convert.IsDBNull(dr["s_id"])) Slider.s_id = Convert.ToInt32(dr["s_id"].ToString()); else Slider.s_id = 0;
                        Slider.oldData.s_id = Slider.s_id;
                        if (!Convert.IsDBNull(dr["s_name"])) Slider.s_name = Convert.ToString(dr["s_name"].ToString()); else Slider.s_name = null;
                        Slider.oldData.s_name = Slider.s_name;
                        if (!Convert.IsDBNull(dr["s_status"])) Slider.s_status = Convert.ToByte(dr["s_status"].ToString()); else Slider.s_status = null;
                        Slider.oldData.s_status = Slider.s_status;

                        Slider.ResetChangesFlags();

                        SliderRecords.Add(Slider);

                    }
                    dr.Close();

                    return true;

                }
                catch (Exception e)
                {
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    if (debugExceptionsMode == true)
                        throw e;
                }
                return false;
            }

            public static bool GetAll(out ArrayList SliderRecords)
            {
                // Loads every row in reader order; an empty table gives true and an empty list.
                SliderRecords = new ArrayList();

                ClsSlider Slider;
                String SqlQuery = "SELECT * FROM [Slider]";

                try
                {
                    SqlDataReader dr;
                    if (!sqlEngine.ReadData(SqlQuery, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        Slider = new ClsSlider();

                        if (!Convert.IsDBNull(dr["s_id"])) Slider.s_id = Convert.ToInt32(dr["s_id"].ToString()); else Slider.s_id = 0;
                        Slider.oldData.s_id = Slider.s_id;
                        if (!Convert.IsDBNull(dr["s_name"])) Slider.s_name = Convert.ToString(dr["s_name"].ToString()); else Slider.s_name = null;
                        Slider.oldData.s_name = Slider.s_name;
                        if (!Convert.IsDBNull(dr["s_status"])) Slider.s_status = Convert.ToByte(dr["s_status"].ToString()); else Slider.s_status = null;
                        Slider.oldData.s_status = Slider.s_status;

                        Slider.ResetChangesFlags();

                        SliderRecords.Add(Slider);

                    }
                    dr.Close();

                    if (SliderRecords.Count == 0)
                        Slider = null;

                    return true;

                }
                catch (Exception e)
                {
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    if (debugExceptionsMode == true)
                        throw e;
                }
                return false;
            }
        }
    }

    [Serializable]
    public partial class ClsSliderImage
    {
        #region member variables

        /// <summary>
        /// Backing fields read and written by the properties below; df_s_status is nullable so a
        /// NULL column can be held.
        /// </summary>
        private int df_s_img_id;
        private string df_s_img_url;
        private int df_s_img_order;
        private int df_s_id;
        private byte? df_s_status;

        #endregion


        #region constructors

        /// <summary>
        /// Leaves every field at its default and every change flag false.
        /// </summary>
        public ClsSliderImage() { }


        public ClsSliderImage(int s_img_id)
        {
            // Set through the property so oldData gets the key too; that setter raises no flag, so
            // the new object still has no pending changes.
            this.s_img_id = s_img_id;
        }


        #endregion


        #region public member variables

        /// <summary>
        /// Default SELECT for the table, exposed through BasicQueryString so callers can replace
        /// it.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [SliderImage]";

        /// <summary>
        /// SQL queries that DependanciesExist runs in order; any query that returns data counts as
        /// a dependency.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();

        /// <summary>
        /// One flag per column, raised by the setters below and cleared together by
        /// ResetChangesFlags; the s_img_id setter does not raise s_img_id_changed.
        /// </summary>
        public bool s_img_id_changed = false;
        public bool s_img_url_changed = false;
        public bool s_img_order_changed = false;
        public bool s_id_changed = false;
        public bool s_status_changed = false;

        private OldData oldData = new OldData();

        #endregion



        #region public methods

        public bool DependanciesExist(out bool dependancyExists)
        {
            // Starts at true, so an empty relationshipChecks list, or a failure before the first
            // check, leaves the out value true.
            dependancyExists = true;

            try
            {
                foreach (string SqlQuery in relationshipChecks)
                {

                    // A false from DataExists stops the scan and returns false, leaving the out
                    // value from that call.
                    if (!sqlEngine.DataExists(SqlQuery, out dependancyExists))
                        return false;

                    // The first query that finds data ends the scan with true and dependancyExists
                    // true; otherwise the loop ends with the last query's result, which is false.
                    if (dependancyExists)
                        return true;

                }
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);

                if (debugExceptionsMode == true)
                    throw e;
            }
            return false;
        }


        /// <summary>
        /// overrideed default string tostring method
        /// to return a string rather then the class
        /// name
        /// </summary>
        public override string ToString()
        {
            // Fixed text, so every instance shows as SliderImage wherever ToString is used, such
            // as list controls and debugger views.
            return "SliderImage";
        }


        #endregion



        #region class properties

        public string BasicQueryString { get { return basicQueryString; } set { basicQueryString = value; } }

        public int s_img_id
        {
            get
            {
                return df_s_img_id;
            }

            set
            {
                df_s_img_id = value;
                // The id setter updates oldData but raises no change flag.
                oldData.s_img_id = value;
            }
        }

        public string s_img_url
        {
            get
            {
                return df_s_img_url;
            }

            set
            {
                // Compares against oldData, which this setter also updates, so an equal value
                // leaves everything untouched. Example: with oldData holding a.png, setting a.png
                // does nothing, while setting b.png stores it and sets s_img_url_changed.
                if (oldData.s_img_url != value)
                {
                    df_s_img_url = value;
                    oldData.s_img_url = value;
                    s_img_url_changed = true;
                }
            }
        }

        public int s_img_order
        {
            get
            {
                return df_s_img_order;
            }

            set
            {
                // No comparison here: any assignment, even of the current value, marks the order
                // as changed.
                df_s_img_order = value;
                oldData.s_img_order = value;
                s_img_order_changed = true;
            }
        }

        public int s_id
        {
            get
            {
                return df_s_id;
            }

            set
            {
                df_s_id = value;
                oldData.s_id = value;
                // Like s_img_order, any assignment marks s_id as changed.
                s_id_changed = true;
            }
        }

        public byte? s_status
        {
            get
            {
                return df_s_status;
            }

            set
            {
                // Nullable comparison: null against a value counts as a change, null against null
                // does not; oldData is updated along with the field.
                if (oldData.s_status != value)
                {
                    df_s_status = value;
                    oldData.s_status = value;
                    s_status_changed = true;
                }
            }
        }


        #endregion


        #region public methods
        public void ResetChangesFlags()
        {
            // Clears all five flags but leaves the field values and oldData as they are.
            s_img_id_changed = false;
            s_img_url_changed = false;
            s_img_order_changed = false;
            s_id_changed = false;
            s_status_changed = false;
        }
        #endregion
    }
}
