/*
 * Maps rows of the titles table onto ClsTitles instances and writes instance changes back as
 * INSERT or DELETE statements, with optional audit log rows and replication. Property setters
 * compare each new value with the oldData snapshot and raise a per-field changed flag; Add and
 * AddSqlCommands use those flags to choose the inserted columns, then copy the values into oldData
 * and clear the flags. Every read path copies the three columns the same way (setter, then
 * oldData, then ResetChangesFlags), so a freshly read instance reports no changes. The SqlCommands
 * methods only append statements and parameter lists to caller-owned ArrayLists for a later batch,
 * while Add and Delete execute at once. Failures return false, show a message box in debugMode and
 * rethrow in debugExceptionsMode.
 */
using System;
using System.Collections;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using GenericDBEngine;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        ///<summary><para>Represents rows of the table titles.
        ///</para><para>This class exposs the fields of these rows as wrapper properties, 
        ///and provides also methods to get, add, update, and delete these rows.
        ///</para></summary>
        public partial class ClsTitles
        {
            /// <summary>
            /// Nullable level column. The setter compares against the oldData snapshot, not the
            /// current backing field. Only when they differ does it store the value, update oldData
            /// to match and raise title_level_changed. Setting 3 twice in a row therefore raises
            /// the flag once, and the second call changes nothing because oldData already holds 3.
            /// </summary>
            public System.Nullable<int> title_level
            {
                get { return df_title_level; }
                set
                {
                    if (oldData.title_level != value)
                {
                    df_title_level = value;
                    oldData.title_level = value;
                    // Add and AddSqlCommands include title_level in the INSERT only while this
                    // flag is true.
                    title_level_changed = true;
                }
                }
            }


            /// <summary>
            /// Same pattern as title_level: a value equal to oldData.title_name by string equality
            /// is ignored; otherwise the field, the snapshot and title_name_changed are all
            /// updated. null is accepted and stored as is; the insert paths turn it into an empty
            /// string.
            /// </summary>
            public string title_name
            {
                get { return df_title_name; }
                set
                {
                    if (oldData.title_name != value)
                {
                    df_title_name = value;
                    oldData.title_name = value;
                    title_name_changed = true;
                }
                }
            }

            /// <summary>reset the changes flags for all fields in this class </summary>
            public void ResetChangesFlags()
            {
                // Clears all three flags, title_id_changed included. Every read path calls this
                // last, and Add, AddSqlCommands and Delete call it after the statement is run or
                // queued, so a later Add inserts only fields assigned afterwards.
                title_id_changed = false;
                title_level_changed = false;
                title_name_changed = false;
            }

            #region GetRecord functions

            /// <summary>get one (first) record from table titles into an objects data arrays </summary>
            /// <param name="dr">SqlDataReader carrying query results</param>
            /// <param name="titles">ClsTitles instance</param>
            /// <returns>true for success or false for failure</returns>
            public bool GetRecord(SqlDataReader dr, out ClsTitles titles)
            {
                // The out value starts as a fresh instance but is replaced with null both when the
                // reader has no row and on failure, so callers must check it for null even when
                // true is returned.
                titles = new ClsTitles();
                try
                {
                    // Only one Read is made. The reader stays open and the caller owns closing it,
                    // as GetFirst and GetLast do.
                    if (dr.Read())
                    {
                        // Each column is tested for DBNull before conversion: a null title_id
                        // becomes 0, while the nullable title_level and title_name become null.
                        // Values pass through ToString first, so an int 7 becomes "7" and is
                        // parsed back to 7.
                        if (!Convert.IsDBNull(dr["title_id"]))
                        {
                            titles.title_id = Convert.ToInt32(dr["title_id"].ToString());
                        }
                        else titles.title_id = 0;
                        // Writing oldData after the setter keeps the snapshot equal to the row
                        // value, so after ResetChangesFlags later edits are measured against the
                        // database row.
                        titles.oldData.title_id = titles.title_id;
                        if (!Convert.IsDBNull(dr["title_level"]))
                        {
                            titles.title_level = Convert.ToInt32(dr["title_level"].ToString());
                        }
                        else titles.title_level = null;
                        titles.oldData.title_level = titles.title_level;
                        if (!Convert.IsDBNull(dr["title_name"]))
                        {
                            // The string column passes through ToString and Convert.ToString,
                            // which leaves the text unchanged.
                            titles.title_name = Convert.ToString(dr["title_name"].ToString());
                        }
                        else titles.title_name = null;
                        titles.oldData.title_name = titles.title_name;
                        titles.ResetChangesFlags();
                    }
                    else
                        titles = null;
                    // An empty result is still a success: true with titles set to null.
                    return true;
                }
                catch (Exception ex)
                {
                    // Shared failure handling: the message is shown only in debugMode and rethrown
                    // only in debugExceptionsMode; otherwise control falls through to a null
                    // result and false.
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                // Reached only when the exception was swallowed above.
                titles = null;
                return false;
            }

            /// <summary>get first record in tuples from table titles into an objects data arrays </summary>
            /// <param name="condition">condition part of the SQL string to get tuples from table titles</param>
            /// <param name="titles">ClsTitles instance</param>
            /// <returns>true for success or false for failure</returns>
            public bool GetRecord(string condition, out ClsTitles titles)
            {
                string sql;
                titles = new ClsTitles();

                //form the sql statement
                sql = "SELECT * FROM [titles]";
                // condition is inserted verbatim after WHERE and may carry its own ORDER BY, which
                // GetNext and GetPrevious rely on. For example "title_level>'2' ORDER BY
                // title_level" yields SELECT * FROM [titles] WHERE title_level>'2' ORDER BY
                // title_level.
                sql += " WHERE " + condition;

                try
                {
                    // A new SqlEngine is built from connectionString for this call, unlike
                    // GetRecords, GetAll and the First/Last methods, which use the sqlEngine
                    // field.
                    SqlEngine sqlEngine = new SqlEngine(connectionString);

                    SqlDataReader dr;
                    // A false return from ReadData is turned into an exception so it reaches the
                    // shared handler below.
                    if (!sqlEngine.ReadData(sql, out dr))
                        throw new Exception("Error in Get function");

                    // Only the first row is mapped; any further matching rows are ignored.
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["title_id"]))
                        {
                            titles.title_id = Convert.ToInt32(dr["title_id"].ToString());
                        }
                        else titles.title_id = 0;
                        titles.oldData.title_id = titles.title_id;
                        if (!Convert.IsDBNull(dr["title_level"]))
                        {
                            titles.title_level = Convert.ToInt32(dr["title_level"].ToString());
                        }
                        else titles.title_level = null;
                        titles.oldData.title_level = titles.title_level;
                        if (!Convert.IsDBNull(dr["title_name"]))
                        {
                            titles.title_name = Convert.ToString(dr["title_name"].ToString());
                        }
                        else titles.title_name = null;
                        titles.oldData.title_name = titles.title_name;
                        titles.ResetChangesFlags();
                    }
                    else
                        titles = null;
                    dr.Close();
                    // No match returns true with titles null, as in the reader overload.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                titles = null;
                return false;
            }
            /// <summary>get current instance data from DB </summary>
            /// <returns>true for success or false for failure</returns>
            public bool GetRecord()
            {
                try
                {
                    string condition;

                    // The key condition is built as " WHERE title_id='<id>' AND " and then the
                    // last five characters, the trailing " AND ", are cut off. With df_title_id 12
                    // the result is " WHERE title_id='12'".
                    condition = " WHERE ";
                    condition += "title_id='" + df_title_id.ToString() + "' AND ";
                    condition = condition.Substring(0, condition.Length - 5);

                    //form the sql statement
                    string sql = "SELECT * FROM [titles]" + condition;

                    try
                    {
                        SqlEngine sqlEngine = new SqlEngine(connectionString);

                        SqlDataReader dr;
                        // A failed ReadData becomes an exception caught by the inner handler.
                        if (!sqlEngine.ReadData(sql, out dr))
                            throw new Exception("Error in Get function");

                        // Unlike the other readers, this overload loads the row into the current
                        // instance, overwriting its fields and snapshot and clearing its change
                        // flags, so any unsaved edits are lost.
                        if (dr.Read())
                        {
                            if (!Convert.IsDBNull(dr["title_id"]))
                            {
                                title_id = Convert.ToInt32(dr["title_id"].ToString());
                            }
                            else title_id = 0;
                            oldData.title_id = this.title_id;
                            if (!Convert.IsDBNull(dr["title_level"]))
                            {
                                title_level = Convert.ToInt32(dr["title_level"].ToString());
                            }
                            else title_level = null;
                            oldData.title_level = this.title_level;
                            if (!Convert.IsDBNull(dr["title_name"]))
                            {
                                title_name = Convert.ToString(dr["title_name"].ToString());
                            }
                            else title_name = null;
                            oldData.title_name = this.title_name;
                            ResetChangesFlags();
                        }
                        else
                        {
                            // A missing row counts as an error: the reader is closed first, then
                            // the exception lands in the inner handler, which returns false unless
                            // debugExceptionsMode rethrows.
                            dr.Close();
                            throw new Exception("Record not found");
                        }
                        // Closed here on the found path; the not-found path closed it before
                        // throwing.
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
                    // Reached when the inner handler swallowed the exception. The outer handler
                    // catches what the inner one rethrows in debugExceptionsMode, so that
                    // exception passes through the same debugMode and rethrow checks a second
                    // time.
                    return false;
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
            /// <summary>get record from DB </summary>
            /// <param name="titles">ClsTitles instance</param>
            /// <returns>true for success or false for failure</returns>
            public bool GetRecord(out ClsTitles titles)
            {
                string condition;

                // Builds the same key condition as GetRecord() from df_title_id, but maps the row
                // into a new instance and leaves this one untouched.
                condition = " WHERE ";
                condition += "title_id='" + df_title_id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);

                // The new instance is constructed with the current id. Every field is then
                // overwritten from the row, or the reference becomes null if no row matches or the
                // query fails.
                titles = new ClsTitles(df_title_id);

                //form the sql statement
                string sql = "SELECT * FROM [titles]" + condition;

                try
                {
                    SqlEngine sqlEngine = new SqlEngine(connectionString);

                    SqlDataReader dr;
                    if (!sqlEngine.ReadData(sql, out dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["title_id"]))
                        {
                            titles.title_id = Convert.ToInt32(dr["title_id"].ToString());
                        }
                        else titles.title_id = 0;
                        titles.oldData.title_id = titles.title_id;
                        if (!Convert.IsDBNull(dr["title_level"]))
                        {
                            titles.title_level = Convert.ToInt32(dr["title_level"].ToString());
                        }
                        else titles.title_level = null;
                        titles.oldData.title_level = titles.title_level;
                        if (!Convert.IsDBNull(dr["title_name"]))
                        {
                            titles.title_name = Convert.ToString(dr["title_name"].ToString());
                        }
                        else titles.title_name = null;
                        titles.oldData.title_name = titles.title_name;
                        titles.ResetChangesFlags();
                    }
                    else
                        titles = null;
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
                titles = null;
                return false;
            }
            /// <summary>
            /// get recordset
            /// </summary>
            /// <param name="condition">condition part of the SQL string to get tuples from table titles</param>
            /// <param name="titlesRecords">ArrayList of ClsTitles elements</param>
            /// <returns>true for success or false for failure</returns>
            /// 
            public bool GetRecords(string condition, out ArrayList titlesRecords)
            {
                // The list is created before the query, so the caller always receives a non-null
                // list, even alongside false.
                titlesRecords = new ArrayList();

                string sql;
                ClsTitles titles;

                //form the sql statement
                sql = "SELECT * FROM [titles]";
                sql += " WHERE " + condition;

                try
                {
                    SqlDataReader dr;
                    // Uses the sqlEngine field rather than a per-call engine as GetRecord(string,
                    // out) does.
                    if (!sqlEngine.ReadData(sql, out dr))
                        throw new Exception("Error in Get function");

                    // Each row gets its own ClsTitles, mapped exactly like GetRecord and added in
                    // reader order, so an ORDER BY inside condition controls the list order.
                    while (dr.Read())
                    {
                        titles = new ClsTitles();
                        if (!Convert.IsDBNull(dr["title_id"]))
                        {
                            titles.title_id = Convert.ToInt32(dr["title_id"].ToString());
                        }
                        else titles.title_id = 0;
                        titles.oldData.title_id = titles.title_id;
                        if (!Convert.IsDBNull(dr["title_level"]))
                        {
                            titles.title_level = Convert.ToInt32(dr["title_level"].ToString());
                        }
                        else titles.title_level = null;
                        titles.oldData.title_level = titles.title_level;
                        if (!Convert.IsDBNull(dr["title_name"]))
                        {
                            titles.title_name = Convert.ToString(dr["title_name"].ToString());
                        }
                        else titles.title_name = null;
                        titles.oldData.title_name = titles.title_name;
                        titles.ResetChangesFlags();
                        // The instance is added only after ResetChangesFlags, so every list
                        // element starts with no pending changes.
                        titlesRecords.Add(titles);
                    }
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    // On failure the list keeps any rows already mapped before the exception.
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                    return false;
                }
            }
            /// <summary>
            /// get recordset of all records
            /// </summary>
            /// <param name="titlesRecords">ArrayList of ClsTitles elements</param>
            /// <returns>true for success or false for failure</returns>
            /// 
            public bool GetAll(out ArrayList titlesRecords)
            {
                // No WHERE clause, so every row is loaded into one in-memory list. An empty table
                // yields an empty list and true.
                titlesRecords = new ArrayList();

                string sql;
                ClsTitles titles;

                //form the sql statement
                sql = "SELECT * FROM [titles]";

                try
                {
                    SqlDataReader dr;
                    if (!sqlEngine.ReadData(sql, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        titles = new ClsTitles();
                        if (!Convert.IsDBNull(dr["title_id"]))
                        {
                            titles.title_id = Convert.ToInt32(dr["title_id"].ToString());
                        }
                        else titles.title_id = 0;
                        titles.oldData.title_id = titles.title_id;
                        if (!Convert.IsDBNull(dr["title_level"]))
                        {
                            titles.title_level = Convert.ToInt32(dr["title_level"].ToString());
                        }
                        else titles.title_level = null;
                        titles.oldData.title_level = titles.title_level;
                        if (!Convert.IsDBNull(dr["title_name"]))
                        {
                            titles.title_name = Convert.ToString(dr["title_name"].ToString());
                        }
                        else titles.title_name = null;
                        titles.oldData.title_name = titles.title_name;
                        titles.ResetChangesFlags();
                        titlesRecords.Add(titles);
                    }
                    dr.Close();
                    if (titlesRecords.Count == 0)
                        titles = null;
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                // Reached only after a swallowed exception; the list holds whatever rows were
                // mapped before the failure.
                return false;
            }

            /// <summary> get next record with colName value greater the cmpvalue</summary>
            /// <param name="colName">name of column to compare </param>
            /// <param name="cmpValue">value to compare with</param>
            /// <param name="nextRecord">ClsTitles instance holding next record</param>
            /// <returns>true for success or false for failure</returns>
            public bool GetNext(string colName, string cmpValue, out ClsTitles nextRecord)
            {
                string condition;
                // colName is concatenated into the SQL text, so it is checked against the three
                // column names first. An unknown name returns false with a null record and never
                // reaches the database.
                if (!IsTitlesColumn(colName))
                {
                    nextRecord = null;
                    return false;
                }
                // cmpValue is quoted with single quotes doubled, and a null cmpValue counts as
                // empty. For colName title_name and cmpValue a'b this gives title_name>'a''b'
                // ORDER BY title_name. GetRecord(string, out) prepends WHERE and keeps only the
                // first row, which is the smallest value above cmpValue.
                condition = colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName;
                // True with a null record means no greater value exists.
                return GetRecord(condition, out nextRecord);
            }

            /// <summary> get next record with colName value greater the cmpvalue and SQL Condition</summary>
            /// <param name="colName">name of column to compare </param>
            /// <param name="cmpValue">value to compare with</param>
            /// <param name="sqlCondition">value to sql condition</param>
            /// <param name="nextRecord">ClsTitles instance holding next record</param>
            /// <returns>true for success or false for failure</returns>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsTitles nextRecord)
            {
                string condition;
                if (!IsTitlesColumn(colName))
                {
                    nextRecord = null;
                    return false;
                }
                // sqlCondition is inserted verbatim and joined with AND without parentheses, so
                // callers passing a condition with OR need to wrap it themselves. Example:
                // title_level>'2' AND title_name LIKE 'A%' ORDER BY title_level.
                condition = colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName;
                return GetRecord(condition, out nextRecord);
            }
            /// <summary>get previous record with colName value less the cmpvalue</summary>
            /// <param name="colName">name of column to compare </param>
            /// <param name="cmpValue">value to compare with</param>
            /// <param name="prevRecord">ClsTitles instance holding next record</param>
            /// <returns>true for success or false for failure</returns>
            public bool GetPrevious(string colName, string cmpValue, out ClsTitles prevRecord)
            {
                string condition;
                if (!IsTitlesColumn(colName))
                {
                    prevRecord = null;
                    return false;
                }
                // A less-than comparison with descending order makes the first row the largest
                // value below cmpValue. For title_level and cmpValue 5 the text is title_level<'5'
                // ORDER BY title_level DESC.
                condition = colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC";
                return GetRecord(condition, out prevRecord);
            }

            /// <summary>get previous record with colName value less the cmpvalue  and SQL Condition</summary>
            /// <param name="colName">name of column to compare </param>
            /// <param name="cmpValue">value to compare with</param>
            /// <param name="sqlCondition">value to sql condition</param>
            /// <param name="prevRecord">ClsTitles instance holding next record</param>
            /// <returns>true for success or false for failure</returns>
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsTitles prevRecord)
            {
                string condition;
                if (!IsTitlesColumn(colName))
                {
                    prevRecord = null;
                    return false;
                }
                // Same as the previous overload, with sqlCondition ANDed in unparenthesised before
                // ORDER BY ... DESC.
                condition = colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC";
                return GetRecord(condition, out prevRecord);
            }

            /// <summary>get first record (sorted on colName) in table titles</summary>
            /// <param name="colName">name of column to compare</param>
            /// <param name="firstRecord">ClsTitles instance holding first record</param>
            /// <returns>true for success or false for failure</returns>
            public bool GetFirst(string colName, out ClsTitles firstRecord)
            {
                // firstRecord is null on every early exit: an unknown column or a failed ReadData
                // returns false.
                firstRecord = null;
                SqlDataReader dr;
                if (!IsTitlesColumn(colName))
                    return false;
                // Here a ReadData failure returns false directly, without the debugMode message or
                // rethrow used by the other readers.
                if (!sqlEngine.ReadData("SELECT * FROM [titles] ORDER BY " + colName, out dr))
                    return false;

                // The reader overload maps just the first row and leaves the reader open for the
                // close below. An empty table is not a failure: true comes back with firstRecord
                // null. If that overload returns false, this method throws instead.
                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");

                dr.Close();

                return true;
            }

            /// <summary>get first record (sorted on colName) in table titles</summary>
            /// <param name="colName">name of column to compare</param>
            /// <param name="sqlCondition">value to sql condition</param>
            /// <param name="firstRecord">ClsTitles instance holding first record</param>
            /// <returns>true for success or false for failure</returns>
            public bool GetFirst(string colName, string sqlCondition, out ClsTitles firstRecord)
            {
                firstRecord = null;
                SqlDataReader dr;
                if (!IsTitlesColumn(colName))
                    return false;
                // sqlCondition goes straight after WHERE and before ORDER BY, so it must not carry
                // its own ORDER BY.
                if (!sqlEngine.ReadData("SELECT * FROM [titles] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
                    return false;

                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");

                dr.Close();

                return true;
            }

            /// <summary>get last record (sorted on colName) in table titles</summary>
            /// <param name="colName">name of column to compare</param>
            /// <param name="lastRecord">ClsTitles instance holding last record</param>
            /// <returns>true for success or false for failure</returns>
            public bool GetLast(string colName, out ClsTitles lastRecord)
            {
                lastRecord = null;
                SqlDataReader dr;
                if (!IsTitlesColumn(colName))
                    return false;
                // A descending sort turns the first row read into the last one by colName.
                if (!sqlEngine.ReadData("SELECT * FROM [titles] ORDER BY " + colName + " DESC", out dr))
                    return false;

                if (!GetRecord(dr, out lastRecord))
                    throw new Exception("Error in Get function");

                // Closed here because the reader overload of GetRecord leaves the reader open.
                dr.Close();

                return true;
            }

            /// <summary>get last record (sorted on colName) in table titles</summary>
            /// <param name="colName">name of column to compare</param>
            /// <param name="sqlCondition">value to sql condition</param>
            /// <param name="lastRecord">ClsTitles instance holding last record</param>
            /// <returns>true for success or false for failure</returns>
            public bool GetLast(string colName, string sqlCondition, out ClsTitles lastRecord)
            {
                lastRecord = null;
                SqlDataReader dr;
                if (!IsTitlesColumn(colName))
                    return false;
                // sqlCondition filters before the descending sort; as in GetFirst it must not
                // contain its own ORDER BY.
                if (!sqlEngine.ReadData("SELECT * FROM [titles] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
                    return false;

                if (!GetRecord(dr, out lastRecord))
                    throw new Exception("Error in Get function");

                dr.Close();

                return true;
            }

            /// <summary>checks that colName names a column of table titles (optionally in brackets)</summary>
            private static bool IsTitlesColumn(string colName)
            {
                // A null name is rejected rather than dereferenced.
                if (colName == null)
                    return false;
                string name = colName.Trim();
                // Brackets are stripped only when something lies between them, so "[title_name]"
                // becomes title_name, while "[]" stays as is and fails the lookup.
                if (name.Length > 2 && name.StartsWith("[") && name.EndsWith("]"))
                    name = name.Substring(1, name.Length - 2);
                // The comparison ignores case, so TITLE_LEVEL passes. Callers still put the
                // original colName, brackets and surrounding spaces included, into the SQL.
                return new[] { "title_id", "title_level", "title_name" }.Contains(name, StringComparer.OrdinalIgnoreCase);
            }
            #endregion

            /// <summary>add the current instance record to table titles </summary>
            /// <returns>true for success or false for failure</returns>
            public bool Add()
            {
                string sql, values, columns;

                // columns and values are built as parallel comma-terminated lists, one entry per
                // changed field; the trailing comma is cut off before use.
                values = "";
                columns = "";


                #region audit variables
                ClsAudit_actions audit_actions;
                ClsAudit_logs log;
                // Audit log rows are collected while the statement is built and written only after
                // the INSERT succeeds.
                ArrayList alLogs = new ArrayList();
                #endregion

                // Only title_name travels as a SqlParameter; title_id and title_level are written
                // into the text as N'…' literals.
                ArrayList parameters = new ArrayList();

                try
                {
                    #region create sql sting and parameters array
                    // Only fields whose changed flag is set are inserted. Columns not assigned
                    // since the last read or reset are left out of the statement, and the database
                    // supplies their values.
                    if (title_id_changed)
                    {
                        columns += "title_id,";
                        // The id goes in as a quoted Unicode literal, so title_id 42 becomes
                        // N'42'.
                        values += "N'" + title_id.ToString() + "',";

                        #region Audit bloc
                        // A log row is made only when the ClsValdaren_db1.audit switch,
                        // audit_titles and the column's own switch are all on.
                        if (title_id_changed)
                            if (ClsValdaren_db1.audit)
                                if (audit_titles)
                                    if (audit_title_id)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        // Looks up the audit action row for this table and column
                                        // with a fixed condition; its act_key links the log to
                                        // that action.
                                        audit_actions.GetRecord("act_table_name='titles' AND act_column_name='title_id'", out audit_actions);
                                        log = new ClsAudit_logs();
                                        log.log_act_key = audit_actions.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;     // Add action

                                        log.log_new_value = title_id.ToString();
                                        log.log_user_id = auditUserId;
                                        // log_time is the local time when the statement is built,
                                        // before the insert runs.
                                        log.log_time = System.DateTime.Now;
                                        alLogs.Add(log);
                                    }
                        #endregion
                    }
                    if (title_level_changed)
                    {
                        columns += "title_level,";
                        // A null title_level becomes the empty literal N'', because a
                        // Nullable<int> without a value returns an empty string from ToString.
                        values += "N'" + title_level.ToString() + "',";

                        #region Audit bloc
                        if (title_level_changed)
                            if (ClsValdaren_db1.audit)
                                if (audit_titles)
                                    if (audit_title_level)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='titles' AND act_column_name='title_level'", out audit_actions);
                                        log = new ClsAudit_logs();
                                        log.log_act_key = audit_actions.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;     // Add action

                                        log.log_new_value = title_level.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = System.DateTime.Now;
                                        alLogs.Add(log);
                                    }
                        #endregion
                    }
                    if (title_name_changed)
                    {
                        columns += "title_name,";
                        values += "@title_name_NewValue,";
                        // The name is sent through @title_name_NewValue, and null is sent as an
                        // empty string, so assigning null and then calling Add stores '' rather
                        // than NULL.
                        parameters.Add(new SqlParameter("@title_name_NewValue", title_name ?? ""));

                        #region Audit bloc
                        if (title_name_changed)
                            if (ClsValdaren_db1.audit)
                                if (audit_titles)
                                    if (audit_title_name)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='titles' AND act_column_name='title_name'", out audit_actions);
                                        log = new ClsAudit_logs();
                                        log.log_act_key = audit_actions.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;     // Add action

                                        // The audit value mirrors the stored value, with null
                                        // logged as an empty string.
                                        log.log_new_value = title_name ?? "";
                                        log.log_user_id = auditUserId;
                                        log.log_time = System.DateTime.Now;
                                        alLogs.Add(log);
                                    }
                        #endregion
                    }
                    // With nothing changed there is nothing to insert: true is returned without
                    // touching the database, writing logs or replicating.
                    if (columns == "")
                        return true;
                    // Cutting the last character removes the trailing comma. With only title_level
                    // (3) and title_name changed, the statement becomes INSERT INTO [titles]
                    // (title_level,title_name) VALUES (N'3',@title_name_NewValue).
                    columns = columns.Substring(0, columns.Length - 1);
                    values = values.Substring(0, values.Length - 1);
                    sql = "INSERT INTO [titles] (" + columns + ") VALUES (" + values + ")";
                    #endregion

                    #region execute sql
                    // The parameterless NonQueryCommand overload is used when no parameter was
                    // added, which happens when title_name is not part of the insert.
                    if (parameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(sql))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(sql, parameters))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    #endregion

                    #region make old data the same as new data after applying
                    // After a successful insert the snapshot takes the saved values and the flags
                    // are cleared, so a second Add with no new edits inserts nothing.
                    oldData.title_id = this.title_id;
                    oldData.title_level = this.title_level;
                    oldData.title_name = this.title_name;
                    #endregion

                    ResetChangesFlags();

                    #region replication bloc
                    // Replication runs only when both ClsValdaren_db1.replicationActive and the
                    // replicationActive visible from this class are on. It receives the same SQL
                    // text and parameter list that was executed.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (parameters.Count == 0)
                                ClsValdaren_db1.Replicate(sql);
                            else
                                ClsValdaren_db1.Replicate(sql, parameters);
                    #endregion

                    #region Audit logs
                    // Logs are written one by one after the insert. log_rec_id is taken from
                    // title_id at this point: the value just inserted, or, if title_id was not
                    // among the changed columns, whatever the instance holds.
                    foreach (ClsAudit_logs l in alLogs)
                    {
                        // DoEvents lets the window process pending messages between log inserts.
                        Application.DoEvents();
                        l.log_rec_id = title_id;
                        l.Add();
                    }
                    #endregion

                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                    return false;
                }
            }

            /// <summary>
            /// Builds the same INSERT as Add but does not run it. The SQL text goes onto
            /// transactions and its parameter list onto parameters at the matching position,
            /// followed by any replication and audit entries, so the caller can run them all as one
            /// batch.
            /// </summary>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string sql, values, columns;

                values = "";
                columns = "";


                #region audit variables
                ClsAudit_actions audit_actions;
                ClsAudit_logs log;
                ArrayList alLogs = new ArrayList();
                #endregion

                // sqlParameters holds this statement's parameters and is added to parameters as a
                // single element, so each entry in transactions has exactly one list in
                // parameters.
                ArrayList sqlParameters = new ArrayList();

                try
                {
                    #region create sql sting and parameters array
                    if (title_id_changed)
                    {
                        columns += "title_id,";
                        values += "N'" + title_id.ToString() + "',";

                        #region Audit bloc
                        if (title_id_changed)
                            if (ClsValdaren_db1.audit)
                                if (audit_titles)
                                    if (audit_title_id)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='titles' AND act_column_name='title_id'", out audit_actions);
                                        log = new ClsAudit_logs();
                                        log.log_act_key = audit_actions.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;     // Add action

                                        log.log_new_value = title_id.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = System.DateTime.Now;
                                        alLogs.Add(log);
                                    }
                        #endregion
                    }
                    if (title_level_changed)
                    {
                        columns += "title_level,";
                        values += "N'" + title_level.ToString() + "',";

                        #region Audit bloc
                        if (title_level_changed)
                            if (ClsValdaren_db1.audit)
                                if (audit_titles)
                                    if (audit_title_level)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='titles' AND act_column_name='title_level'", out audit_actions);
                                        log = new ClsAudit_logs();
                                        log.log_act_key = audit_actions.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;     // Add action

                                        log.log_new_value = title_level.ToString();
                                        log.log_user_id = auditUserId;
                                        log.log_time = System.DateTime.Now;
                                        alLogs.Add(log);
                                    }
                        #endregion
                    }
                    if (title_name_changed)
                    {
                        columns += "title_name,";
                        values += "@title_name_NewValue,";
                        sqlParameters.Add(new SqlParameter("@title_name_NewValue", title_name ?? ""));

                        #region Audit bloc
                        if (title_name_changed)
                            if (ClsValdaren_db1.audit)
                                if (audit_titles)
                                    if (audit_title_name)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='titles' AND act_column_name='title_name'", out audit_actions);
                                        log = new ClsAudit_logs();
                                        log.log_act_key = audit_actions.act_key;
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;     // Add action

                                        log.log_new_value = title_name ?? "";
                                        log.log_user_id = auditUserId;
                                        log.log_time = System.DateTime.Now;
                                        alLogs.Add(log);
                                    }
                        #endregion
                    }
                    // With no changed fields nothing is appended to either list.
                    if (columns == "")
                        return true;
                    columns = columns.Substring(0, columns.Length - 1);
                    values = values.Substring(0, values.Length - 1);
                    sql = "INSERT INTO [titles] (" + columns + ") VALUES (" + values + ")";
                    #endregion

                    // transactions and parameters grow together: the SQL at index n pairs with the
                    // parameter list at index n.
                    transactions.Add(sql);
                    parameters.Add(sqlParameters);

                    #region make old data the same as new data after applying
                    // The snapshot and flags are updated when the statement is queued, not when it
                    // runs. If the batch later fails, this instance no longer reports its fields
                    // as changed.
                    oldData.title_id = this.title_id;
                    oldData.title_level = this.title_level;
                    oldData.title_name = this.title_name;
                    #endregion

                    ResetChangesFlags();

                    #region replication bloc
                    // Replication statements are appended after the INSERT, so they follow it
                    // within the caller's batch.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (sqlParameters.Count == 0)
                                ClsValdaren_db1.ReplicateSqlCommands(sql, ref transactions, ref parameters);
                            else
                                ClsValdaren_db1.ReplicateSqlCommands(sql, sqlParameters, ref transactions, ref parameters);
                    #endregion

                    #region Audit logs
                    foreach (ClsAudit_logs l in alLogs)
                    {
                        // log_rec_id is set from title_id before each log queues its own insert
                        // after the earlier entries.
                        l.log_rec_id = title_id;
                        l.AddSqlCommands(ref transactions, ref parameters);
                    }
                    #endregion

                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                    return false;
                }
            }

            #region delete functions with sql & parameters
            /// <summary>delete the current instance record from table titles </summary>
            /// <returns>true for success or false for failure</returns>
            public bool Delete()
            {
                #region preparing sql string + parameters

                ClsAudit_actions audit_actions;
                // oldValue keeps the key of the row being deleted, as a long, for the log_rec_id
                // of each audit entry.
                long oldValue = title_id;
                ClsAudit_logs log;
                ArrayList alLogs = new ArrayList();

                // One delete log is made per audited column. The audit action lookups run before
                // the try block, so an exception from them reaches the caller directly instead of
                // the handler below.
                if (ClsValdaren_db1.audit)
                    if (audit_titles)
                        if (audit_title_id)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='titles' AND act_column_name='title_id'", out audit_actions);
                            log = new ClsAudit_logs();
                            log.log_act_key = audit_actions.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;     // Delete action
                            log.log_user_id = auditUserId;
                            // A delete has no new value, so the log stores an empty string.
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = oldValue;
                            alLogs.Add(log);
                        }

                if (ClsValdaren_db1.audit)
                    if (audit_titles)
                        if (audit_title_level)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='titles' AND act_column_name='title_level'", out audit_actions);
                            log = new ClsAudit_logs();
                            log.log_act_key = audit_actions.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;     // Delete action
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = oldValue;
                            alLogs.Add(log);
                        }

                if (ClsValdaren_db1.audit)
                    if (audit_titles)
                        if (audit_title_name)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='titles' AND act_column_name='title_name'", out audit_actions);
                            log = new ClsAudit_logs();
                            log.log_act_key = audit_actions.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;     // Delete action
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = oldValue;
                            alLogs.Add(log);
                        }

                string condition;

                condition = " WHERE ";

                condition += "title_id='" + title_id.ToString() + "' AND ";
                // Same key condition as GetRecord(): with title_id 12 the statement becomes DELETE
                // FROM [titles] WHERE title_id='12'. Only title_id is used, so the other fields on
                // the instance do not affect which row is removed.
                condition = condition.Substring(0, condition.Length - 5);

                string sql = "DELETE FROM [titles]" + condition;
                #endregion

                try
                {
                    #region execute sql
                    // A failed delete throws into the handler below, which skips replication and
                    // audit logging.
                    if (!sqlEngine.NonQueryCommand(sql))
                        throw new Exception("Error in Delete function");
                    #endregion

                    // Clears the flags but leaves oldData and the field values alone, so the
                    // instance still holds the deleted row's data.
                    ResetChangesFlags();

                    #region replication bloc
                    // Only the SQL text is replicated, because the delete has no parameters.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            ClsValdaren_db1.Replicate(sql);
                    #endregion

                    #region Audit logs
                    // The logs are inserted after the delete succeeds, with DoEvents between them.
                    foreach (ClsAudit_logs l in alLogs)
                    {
                        Application.DoEvents();
                        l.Add();
                    }
                    #endregion
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                    return false;
                }
            }

            /// <summary>
            /// Queues the same DELETE as Delete, plus replication and audit entries, onto the
            /// caller's lists instead of running it. Unlike Delete, it neither resets change flags
            /// nor touches oldData.
            /// </summary>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                #region preparing sql string + parameters

                ClsAudit_actions audit_actions;
                // Audit entries are prepared exactly as in Delete, keyed by the current title_id.
                long oldValue = title_id;
                ClsAudit_logs log;
                ArrayList alLogs = new ArrayList();

                if (ClsValdaren_db1.audit)
                    if (audit_titles)
                        if (audit_title_id)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='titles' AND act_column_name='title_id'", out audit_actions);
                            log = new ClsAudit_logs();
                            log.log_act_key = audit_actions.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;     // Delete action
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = oldValue;
                            alLogs.Add(log);
                        }

                if (ClsValdaren_db1.audit)
                    if (audit_titles)
                        if (audit_title_level)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='titles' AND act_column_name='title_level'", out audit_actions);
                            log = new ClsAudit_logs();
                            log.log_act_key = audit_actions.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;     // Delete action
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = oldValue;
                            alLogs.Add(log);
                        }

                if (ClsValdaren_db1.audit)
                    if (audit_titles)
                        if (audit_title_name)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='titles' AND act_column_name='title_name'", out audit_actions);
                            log = new ClsAudit_logs();
                            log.log_act_key = audit_actions.act_key;
                            log.log_act_type = ClsAudit_actions.Action_Types.Delete;     // Delete action
                            log.log_user_id = auditUserId;
                            log.log_new_value = "";
                            log.log_time = System.DateTime.Now;
                            log.log_rec_id = oldValue;
                            alLogs.Add(log);
                        }

                string condition;

                condition = " WHERE ";

                // Builds the key condition the same way: title_id 12 gives WHERE title_id='12'.
                condition += "title_id='" + title_id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);

                string sql = "DELETE FROM [titles]" + condition;
                #endregion

                try
                {
                    #region make sql string + params
                    // The DELETE is the first entry this method appends.
                    transactions.Add(sql);
                    // An empty parameter list keeps parameters aligned with transactions for this
                    // parameterless statement.
                    parameters.Add(new ArrayList());
                    #endregion

                    #region replication bloc
                    // Replication entries follow the DELETE in the batch.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            ClsValdaren_db1.ReplicateSqlCommands(sql, ref transactions, ref parameters);
                    #endregion

                    #region Audit logs
                    // Audit log inserts are appended last, so within the batch they run after the
                    // row is removed.
                    foreach (ClsAudit_logs l in alLogs)
                        l.AddSqlCommands(ref transactions, ref parameters);
                    #endregion

                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                    return false;
                }
            }
            #endregion
        }
    }
}
