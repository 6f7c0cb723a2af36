/*
 * Maps rows of the idregistery table to ClsIdregistery objects and writes changed objects back as
 * INSERT, UPDATE and DELETE statements. Readers copy each column into both the live value and the
 * oldData snapshot, treating database nulls as 0 or null. Writers build SQL only from columns
 * whose changed flag is set, then refresh oldData and call ResetChangesFlags. They replicate only
 * when both ClsFenmevik.replicationActive and this class's replicationActive are true. The plain
 * methods run SQL through ClsFenmevik.sqlEngine at once; the SqlCommands variants only append
 * statements and parameter lists to caller-owned lists. Errors become a false result unless the
 * debug flags show or rethrow them.
 */
using System;
using System.Linq.Expressions;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

public static partial class ClsFenmevik
{
    public partial class ClsIdregistery
    {
        /// <summary>
        /// Exposes the table's column names as strings, so callers can build the condition, colName
        /// and sqlCondition arguments from one source rather than literals.
        /// </summary>
        public static class Column_Names
        {
            public static string id
            {
                get
                {
                    return "id";
                }
            }
            public static string start_id
            {
                get
                {
                    return "start_id";
                }
            }
            public static string end_id
            {
                get
                {
                    return "end_id";
                }
            }
            public static string spare_start
            {
                get
                {
                    return "spare_start";
                }
            }
            public static string spare_end
            {
                get
                {
                    return "spare_end";
                }
            }
            public static string table_name
            {
                get
                {
                    return "table_name";
                }
            }
            public static string branch_id
            {
                get
                {
                    return "branch_id";
                }
            }
        }

        /// <summary>
        /// Class-wide switch for this table; replication happens only when it and
        /// ClsFenmevik.replicationActive are both true, so either one can turn it off.
        /// </summary>
        public static bool replicationActive = true;

        /// <summary>
        /// Snapshot of the column values as last read from or written to the database; every reader
        /// and successful writer copies each field into it, so it tracks the stored row.
        /// </summary>
        [Serializable()]
        private class OldData
        {
            public long id = 0;
            public long start_id = 0;
            public long end_id = 0;
            public long spare_start = 0;
            public long spare_end = 0;
            public string table_name;
            public short branch_id = 0;
            public OldData()
            {

            }
        }

        #region Get
        /// <summary>
        /// Runs SELECT * with the caller's condition appended after WHERE, so condition must be a
        /// complete, non-empty SQL predicate. Returns true with one object per row, or an empty
        /// list when nothing matches.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList idregisteryRecords)
        {
            // The list is created before the query, so on failure the caller still gets a usable
            // empty list alongside false.
            idregisteryRecords = new ArrayList();
            string sqlString = "SELECT * FROM [idregistery]";
            sqlString = sqlString + " WHERE " + condition;
            ClsFenmevik.ClsIdregistery idregistery;
            try
            {
                SqlDataReader sqldr;
                // A failed read is turned into an exception so it reaches the shared catch below
                // instead of needing its own return path.
                if (!ClsFenmevik.sqlEngine.ReadData(sqlString, out sqldr))
                {
                    throw new Exception("Error in Get function");
                }
                while (sqldr.Read())
                {
                    idregistery = new ClsFenmevik.ClsIdregistery();
                    // Each column is tested for DBNull first, because ToString on DBNull yields an
                    // empty string that Convert.ToInt64 would reject.
                    if (!Convert.IsDBNull(sqldr["id"]))
                    {
                        idregistery.id = Convert.ToInt64(sqldr["id"].ToString());
                    }
                    else
                        idregistery.id = 0;
                    // Mirroring the loaded value into oldData keeps the snapshot equal to the
                    // stored row.
                    idregistery.oldData.id = idregistery.id;

                    if (!Convert.IsDBNull(sqldr["start_id"]))
                    {
                        idregistery.start_id = Convert.ToInt64(sqldr["start_id"].ToString());
                    }
                    else
                        idregistery.start_id = 0;
                    idregistery.oldData.start_id = idregistery.start_id;

                    if (!Convert.IsDBNull(sqldr["end_id"]))
                    {
                        idregistery.end_id = Convert.ToInt64(sqldr["end_id"].ToString());
                    }
                    else
                        idregistery.end_id = 0;
                    idregistery.oldData.end_id = idregistery.end_id;

                    if (!Convert.IsDBNull(sqldr["spare_start"]))
                    {
                        idregistery.spare_start = Convert.ToInt64(sqldr["spare_start"].ToString());
                    }
                    else
                        idregistery.spare_start = 0;
                    idregistery.oldData.spare_start = idregistery.spare_start;

                    if (!Convert.IsDBNull(sqldr["spare_end"]))
                    {
                        idregistery.spare_end = Convert.ToInt64(sqldr["spare_end"].ToString());
                    }
                    else
                        idregistery.spare_end = 0;
                    idregistery.oldData.spare_end = idregistery.spare_end;

                    if (!Convert.IsDBNull(sqldr["table_name"]))
                    {
                        idregistery.table_name = Convert.ToString(sqldr["table_name"].ToString());
                    }
                    else
                        idregistery.table_name = null;
                    idregistery.oldData.table_name = idregistery.table_name;

                    // Convert.ToInt16 throws for a stored value outside -32768..32767; that
                    // exception ends the loop and lands in the catch, so the method returns false.
                    if (!Convert.IsDBNull(sqldr["branch_id"]))
                    {
                        idregistery.branch_id = Convert.ToInt16(sqldr["branch_id"].ToString());
                    }
                    else
                        idregistery.branch_id = 0;
                    idregistery.oldData.branch_id = idregistery.branch_id;

                    // ResetChangesFlags is called once all fields are set, because the assignments
                    // above go through the properties.
                    idregistery.ResetChangesFlags();
                    idregisteryRecords.Add(idregistery);
                }
                // The reader is closed only after every row has been consumed; the catch path
                // skips this.
                sqldr.Close();
                return true;
            }
            catch (Exception exc)
            {
                // Shared error policy: in debugMode the message is shown, in debugExceptionsMode
                // the exception is rethrown, otherwise the method falls through to return false.
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw exc;
            }
            return false;
        }
        /// <summary>
        /// Same row mapping as GetRecords but with no WHERE clause, so every row of the table is
        /// returned; an empty table yields an empty list and true.
        /// </summary>
        public bool GetAll(out ArrayList idregisteryRecords)
        {
            idregisteryRecords = new ArrayList();
            string sqlString = "SELECT * FROM [idregistery]";
            ClsFenmevik.ClsIdregistery idregistery;
            try
            {
                SqlDataReader sqldr;
                if (!ClsFenmevik.sqlEngine.ReadData(sqlString, out sqldr))
                {
                    throw new Exception("Error in Get function");
                }
                while (sqldr.Read())
                {
                    idregistery = new ClsFenmevik.ClsIdregistery();
                    if (!Convert.IsDBNull(sqldr["id"]))
                    {
                        idregistery.id = Convert.ToInt64(sqldr["id"].ToString());
                    }
                    else
                        idregistery.id = 0;
                    idregistery.oldData.id = idregistery.id;

                    if (!Convert.IsDBNull(sqldr["start_id"]))
                    {
                        idregistery.start_id = Convert.ToInt64(sqldr["start_id"].ToString());
                    }
                    else
                        idregistery.start_id = 0;
                    idregistery.oldData.start_id = idregistery.start_id;

                    if (!Convert.IsDBNull(sqldr["end_id"]))
                    {
                        idregistery.end_id = Convert.ToInt64(sqldr["end_id"].ToString());
                    }
                    else
                        idregistery.end_id = 0;
                    idregistery.oldData.end_id = idregistery.end_id;

                    if (!Convert.IsDBNull(sqldr["spare_start"]))
                    {
                        idregistery.spare_start = Convert.ToInt64(sqldr["spare_start"].ToString());
                    }
                    else
                        idregistery.spare_start = 0;
                    idregistery.oldData.spare_start = idregistery.spare_start;

                    if (!Convert.IsDBNull(sqldr["spare_end"]))
                    {
                        idregistery.spare_end = Convert.ToInt64(sqldr["spare_end"].ToString());
                    }
                    else
                        idregistery.spare_end = 0;
                    idregistery.oldData.spare_end = idregistery.spare_end;

                    if (!Convert.IsDBNull(sqldr["table_name"]))
                    {
                        idregistery.table_name = Convert.ToString(sqldr["table_name"].ToString());
                    }
                    else
                        idregistery.table_name = null;
                    idregistery.oldData.table_name = idregistery.table_name;

                    if (!Convert.IsDBNull(sqldr["branch_id"]))
                    {
                        idregistery.branch_id = Convert.ToInt16(sqldr["branch_id"].ToString());
                    }
                    else
                        idregistery.branch_id = 0;
                    idregistery.oldData.branch_id = idregistery.branch_id;

                    idregistery.ResetChangesFlags();
                    idregisteryRecords.Add(idregistery);
                }
                sqldr.Close();
                return true;
            }
            catch (Exception exc)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw exc;
            }
            return false;
        }
        /// <summary>
        /// Finds the row following cmpValue in colName order by passing "colName&gt;'value' ORDER
        /// BY colName" to GetRecord. Single quotes in cmpValue are doubled and null becomes an
        /// empty string; e.g. colName table_name, cmpValue O'Hare gives table_name&gt;'O''Hare'
        /// ORDER BY table_name.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsIdregistery nextRecord)
        {
            return GetRecord((colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName), out nextRecord);
        }
        /// <summary>
        /// As the overload above, with sqlCondition joined by AND before the ORDER BY; sqlCondition
        /// is inserted as written, so it must be a complete predicate.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsIdregistery nextRecord)
        {
            return GetRecord((colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName), out nextRecord);
        }
        /// <summary>
        /// Mirror of GetNext: uses &lt; and orders DESC, so the first row found is the nearest one
        /// below cmpValue.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsIdregistery prevRecord)
        {
            return GetRecord((colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC"), out prevRecord);
        }
        /// <summary>
        /// As the overload above, with sqlCondition joined by AND before the ORDER BY.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsIdregistery prevRecord)
        {
            return GetRecord((colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC"), out prevRecord);
        }
        /// <summary>
        /// Orders the whole table ascending by colName and lets GetRecord read from the open
        /// reader. There is no try/catch here, so exceptions reach the caller directly.
        /// </summary>
        public bool GetFirst(string colName, out ClsIdregistery firstRecord)
        {
            firstRecord = null;
            string sqlString = "SELECT * FROM [idregistery] ORDER BY " + colName;
            SqlDataReader sqldr;
            // A failed query returns false; a failed read from an open reader throws instead.
            if (!ClsFenmevik.sqlEngine.ReadData(sqlString, out sqldr))
                return false;
            else
            {
                if (!GetRecord(sqldr, out firstRecord))
                    throw new Exception("Error in Get function");
                sqldr.Close();
                return true;
            }
        }
        /// <summary>
        /// Same as GetFirst above, with sqlCondition placed after WHERE to restrict the rows before
        /// ordering.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsIdregistery firstRecord)
        {
            firstRecord = null;
            string sqlString = "SELECT * FROM [idregistery] WHERE " + sqlCondition + " ORDER BY " + colName;
            SqlDataReader sqldr;
            if (!ClsFenmevik.sqlEngine.ReadData(sqlString, out sqldr))
                return false;
            else
            {
                if (!GetRecord(sqldr, out firstRecord))
                    throw new Exception("Error in Get function");
                sqldr.Close();
                return true;
            }
        }
        /// <summary>
        /// Same as GetFirst but orders DESC, so the reader starts at the greatest colName value.
        /// </summary>
        public bool GetLast(string colName, out ClsIdregistery lastRecord)
        {
            lastRecord = null;
            string sqlString = "SELECT * FROM [idregistery] ORDER BY " + colName + " DESC";
            SqlDataReader sqldr;
            if (!ClsFenmevik.sqlEngine.ReadData(sqlString, out sqldr))
                return false;
            else
            {
                if (!GetRecord(sqldr, out lastRecord))
                    throw new Exception("Error in Get function");
                sqldr.Close();
                return true;
            }
        }
        /// <summary>
        /// As GetLast, restricted by sqlCondition after WHERE.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsIdregistery lastRecord)
        {
            lastRecord = null;
            string sqlString = "SELECT * FROM [idregistery] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC";
            SqlDataReader sqldr;
            if (!ClsFenmevik.sqlEngine.ReadData(sqlString, out sqldr))
                return false;
            else
            {
                if (!GetRecord(sqldr, out lastRecord))
                    throw new Exception("Error in Get function");
                sqldr.Close();
                return true;
            }
        }
        #endregion
        /// <summary>
        /// Inserts a new row holding only the columns whose changed flag is set. If no flag is set
        /// it returns true without touching the database. After the insert, df_id is filled from
        /// GetTopRecordID, so the object knows its new id.
        /// </summary>
        public bool Add()
        {
            string sqlString;
            // colNames and values are built in step, each entry ending in a comma, so column and
            // value positions always match.
            string values = "";
            string colNames = "";
            ArrayList paramsList = new ArrayList();

            try
            {
                if (start_id_changed)
                {
                    colNames = colNames + "start_id,";
                    // Numeric values are written as N'...' literals; e.g. start_id 500 adds
                    // start_id to colNames and N'500' to values.
                    values = values + "N'" + start_id.ToString() + "',";
                }

                if (end_id_changed)
                {
                    colNames = colNames + "end_id,";
                    values = values + "N'" + end_id.ToString() + "',";
                }

                if (spare_start_changed)
                {
                    colNames = colNames + "spare_start,";
                    values = values + "N'" + spare_start.ToString() + "',";
                }

                if (spare_end_changed)
                {
                    colNames = colNames + "spare_end,";
                    values = values + "N'" + spare_end.ToString() + "',";
                }

                if (table_name_changed)
                {
                    colNames = colNames + "table_name,";
                    // table_name is the only text column, so it goes in as the @table_name
                    // parameter, and null is sent as an empty string.
                    values = values + "@table_name,";
                    paramsList.Add(new SqlParameter("@table_name", table_name ?? ""));
                }

                if (branch_id_changed)
                {
                    colNames = colNames + "branch_id,";
                    values = values + "N'" + branch_id.ToString() + "',";
                }

                if (colNames == "")
                    return true;
                // Removes the final comma from both lists; e.g. with start_id and table_name
                // changed this gives INSERT INTO [idregistery] (start_id,table_name) VALUES
                // (N'500',@table_name).
                colNames = colNames.Substring(0, colNames.Length - 1);
                values = values.Substring(0, values.Length - 1);
                sqlString = "INSERT INTO [idregistery] (" + colNames + ") VALUES (" + values + ")";
                // The parameter overload is used only when @table_name was added.
                if (paramsList.Count == 0)
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(sqlString))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(sqlString, paramsList))
                    throw new Exception("Error in Add function, can not execute sql statement");

                // oldData takes the values just written; id still holds its pre-insert value here,
                // because df_id is read from the database only below.
                oldData.id = id;

                oldData.start_id = start_id;

                oldData.end_id = end_id;

                oldData.spare_start = spare_start;

                oldData.spare_end = spare_end;

                oldData.table_name = table_name;

                oldData.branch_id = branch_id;

                ResetChangesFlags();

                // Replication gets the same SQL text and parameter list that was executed.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (paramsList.Count == 0)
                            ClsFenmevik.Replicate(sqlString);
                        else
                            ClsFenmevik.Replicate(sqlString, paramsList);

                // df_id is passed by ref and set by GetTopRecordID from the id column; if that
                // read fails the method reports failure even though the insert already ran.
                if (!ClsFenmevik.sqlEngine.GetTopRecordID("[idregistery]", "id", ref df_id))
                    throw new Exception("Error in Add function, can't read id");
                return true;
            }
            catch (Exception exc)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw exc;
            }
            return false;
        }
        /// <summary>
        /// Builds the same INSERT as Add but only queues it: the SQL goes into transactions and its
        /// parameter list into parameters, for the caller to execute together later. It reads no id
        /// back, since nothing runs here.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlString;
            string values = "";
            string colNames = "";
            ArrayList paramsList = new ArrayList();
            try
            {
                if (start_id_changed)
                {
                    colNames = colNames + "start_id,";
                    values = values + "N'" + start_id.ToString() + "',";
                }

                if (end_id_changed)
                {
                    colNames = colNames + "end_id,";
                    values = values + "N'" + end_id.ToString() + "',";
                }

                if (spare_start_changed)
                {
                    colNames = colNames + "spare_start,";
                    values = values + "N'" + spare_start.ToString() + "',";
                }

                if (spare_end_changed)
                {
                    colNames = colNames + "spare_end,";
                    values = values + "N'" + spare_end.ToString() + "',";
                }

                if (table_name_changed)
                {
                    colNames = colNames + "table_name,";
                    values = values + "@table_name,";
                    paramsList.Add(new SqlParameter("@table_name", table_name ?? ""));
                }

                if (branch_id_changed)
                {
                    colNames = colNames + "branch_id,";
                    values = values + "N'" + branch_id.ToString() + "',";
                }

                // With no changed flags nothing is appended, and the state is left as it was.
                if (colNames == "")
                    return true;
                colNames = colNames.Substring(0, colNames.Length - 1);
                values = values.Substring(0, values.Length - 1);
                sqlString = "INSERT INTO [idregistery] (" + colNames + ") VALUES (" + values + ")";
                // transactions and parameters are appended in pairs, even when paramsList is
                // empty, so index i of one always matches index i of the other.
                transactions.Add(sqlString);

                parameters.Add(paramsList);

                // oldData and the flags are updated as if the INSERT had succeeded, even though it
                // has only been queued; if the batch later fails, they no longer match the
                // database.
                oldData.id = id;

                oldData.start_id = start_id;

                oldData.end_id = end_id;

                oldData.spare_start = spare_start;

                oldData.spare_end = spare_end;

                oldData.table_name = table_name;

                oldData.branch_id = branch_id;

                ResetChangesFlags();

                // Replication statements are appended to the same two lists, so they run in the
                // caller's batch after the INSERT.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (paramsList.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(sqlString, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(sqlString, paramsList, ref transactions, ref parameters);
                return true;
            }
            catch (Exception exc)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw exc;
            }
            return false;
        }
        /// <summary>
        /// Deletes the row matching id, table_name and branch_id. table_name goes in as a
        /// parameter, with null sent as an empty string.
        /// </summary>
        public bool Delete()
        {
            // Each clause ends in " AND ", so the Substring below drops the last five characters.
            // E.g. id 7 and branch_id 2 give DELETE FROM [idregistery] WHERE id='7' AND
            // table_name=@table_name AND branch_id='2'.
            string sqlString = "DELETE FROM [idregistery] WHERE " + "id='" + id.ToString() + "' AND " + "table_name=@table_name AND " + "branch_id='" + branch_id.ToString() + "' AND ";
            sqlString = sqlString.Substring(0, sqlString.Length - 5);
            ArrayList paramsList = new ArrayList();
            paramsList.Add(new SqlParameter("@table_name", table_name ?? ""));
            try
            {
                if (!ClsFenmevik.sqlEngine.NonQueryCommand(sqlString, paramsList))
                    throw new Exception("Error in Delete function");


                // The field values are kept after the delete; only ResetChangesFlags is called.
                ResetChangesFlags();

                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ClsFenmevik.Replicate(sqlString, paramsList);
                return true;
            }
            catch (Exception exc)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw exc;
            }
            return false;
        }
        /// <summary>
        /// Queues the same DELETE as Delete and its parameter list as a pair in transactions and
        /// parameters. It leaves the object's flags and snapshot as they are.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlString = "DELETE FROM [idregistery] WHERE " + "id='" + id.ToString() + "' AND " + "table_name=@table_name AND " + "branch_id='" + branch_id.ToString() + "' AND ";
            sqlString = sqlString.Substring(0, sqlString.Length - 5);
            ArrayList paramsList = new ArrayList();
            paramsList.Add(new SqlParameter("@table_name", table_name ?? ""));
            try
            {
                transactions.Add(sqlString);

                parameters.Add(paramsList);

                // Replication statements join the same lists, so they run in the caller's batch.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ClsFenmevik.ReplicateSqlCommands(sqlString, paramsList, ref transactions, ref parameters);
                return true;
            }
            catch (Exception exc)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw exc;
            }
            return false;
        }
        /// <summary>
        /// Writes each changed column through the df_ fields in one UPDATE. It returns true with no
        /// database call when no flag is set. Rows are matched by df_id, df_table_name and
        /// df_branch_id.
        /// </summary>
        public bool Update()
        {
            string sqlString = "UPDATE [idregistery] SET ";
            ArrayList paramsList = new ArrayList();
            string tmp;
            try
            {
                tmp = "";
                if (start_id_changed)
                {
                    // Numeric columns are written as N'...' literals, each followed by a comma
                    // that is trimmed once the list is complete.
                    tmp = tmp + "start_id=N'" + df_start_id.ToString() + "',";
                }

                if (end_id_changed)
                {
                    tmp = tmp + "end_id=N'" + df_end_id.ToString() + "',";
                }

                if (spare_start_changed)
                {
                    tmp = tmp + "spare_start=N'" + df_spare_start.ToString() + "',";
                }

                if (spare_end_changed)
                {
                    tmp = tmp + "spare_end=N'" + df_spare_end.ToString() + "',";
                }

                if (table_name_changed)
                {
                    // A null table_name is written as SQL null directly, while a non-null one goes
                    // through the @table_name parameter.
                    if (df_table_name == null)
                    {
                        tmp = tmp + "table_name=null,";
                    }
                    else
                    {
                        tmp = tmp + "table_name=@table_name,";
                    }
                }

                if (branch_id_changed)
                {
                    tmp = tmp + "branch_id=N'" + df_branch_id.ToString() + "',";
                }

                if (tmp == "")
                    return true;

                sqlString = sqlString + tmp;
                // Every SET entry ends in a comma, so the last character is always one here and is
                // removed; e.g. only end_id 900 changed gives UPDATE [idregistery] SET
                // end_id=N'900'.
                if (sqlString[sqlString.Length - 1] == ',')
                    sqlString = sqlString.Substring(0, sqlString.Length - 1);
                tmp = " WHERE ";
                tmp = tmp + "id='" + df_id.ToString() + "' AND ";
                tmp = tmp + "table_name=@table_name AND ";
                tmp = tmp + "branch_id='" + df_branch_id.ToString() + "' AND ";

                // Drops the trailing " AND " (five characters), leaving WHERE id='…' AND
                // table_name=@table_name AND branch_id='…'.
                tmp = tmp.Substring(0, tmp.Length - 5);
                sqlString = sqlString + tmp;
                // The parameter is always added because the WHERE clause always refers to
                // @table_name; null is sent as an empty string.
                paramsList.Add(new SqlParameter("@table_name", df_table_name ?? ""));
                if (paramsList.Count == 0)
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(sqlString))
                        throw new Exception("Error in Update function");
                }
                else
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(sqlString, paramsList))
                        throw new Exception("Error in Update function");

                // After a successful update, oldData takes the current values so it again matches
                // the stored row.
                oldData.id = id;

                oldData.start_id = start_id;

                oldData.end_id = end_id;

                oldData.spare_start = spare_start;

                oldData.spare_end = spare_end;

                oldData.table_name = table_name;

                oldData.branch_id = branch_id;

                ResetChangesFlags();

                // Replication gets the same SQL and parameter list that was executed.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (paramsList.Count == 0)
                            ClsFenmevik.Replicate(sqlString);
                        else
                            ClsFenmevik.Replicate(sqlString, paramsList);
                return true;
            }
            catch (Exception exc)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw exc;
            }
            return false;
        }
        /// <summary>
        /// Builds the same UPDATE as Update but only queues it, appending the SQL to transactions
        /// and its parameter list to parameters at matching positions.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlString = "UPDATE [idregistery] SET ";
            ArrayList paramsList = new ArrayList();
            string tmp;
            try
            {
                tmp = "";
                if (start_id_changed)
                {
                    tmp = tmp + "start_id=N'" + df_start_id.ToString() + "',";
                }

                if (end_id_changed)
                {
                    tmp = tmp + "end_id=N'" + df_end_id.ToString() + "',";
                }

                if (spare_start_changed)
                {
                    tmp = tmp + "spare_start=N'" + df_spare_start.ToString() + "',";
                }

                if (spare_end_changed)
                {
                    tmp = tmp + "spare_end=N'" + df_spare_end.ToString() + "',";
                }

                if (table_name_changed)
                {
                    if (df_table_name == null)
                    {
                        tmp = tmp + "table_name=null,";
                    }
                    else
                    {
                        tmp = tmp + "table_name=@table_name,";
                    }
                }

                if (branch_id_changed)
                {
                    tmp = tmp + "branch_id=N'" + df_branch_id.ToString() + "',";
                }

                // With no changed columns nothing is queued and the method still reports success.
                if (tmp == "")
                    return true;

                sqlString = sqlString + tmp;
                if (sqlString[sqlString.Length - 1] == ',')
                    sqlString = sqlString.Substring(0, sqlString.Length - 1);
                tmp = " WHERE ";
                tmp = tmp + "id='" + df_id.ToString() + "' AND ";
                tmp = tmp + "table_name=@table_name AND ";
                tmp = tmp + "branch_id='" + df_branch_id.ToString() + "' AND ";

                tmp = tmp.Substring(0, tmp.Length - 5);
                sqlString = sqlString + tmp;
                paramsList.Add(new SqlParameter("@table_name", df_table_name ?? ""));
                transactions.Add(sqlString);

                parameters.Add(paramsList);

                // oldData and the flags are refreshed when the statement is queued, not when it
                // runs, so they assume the caller's batch will succeed.
                oldData.id = id;

                oldData.start_id = start_id;

                oldData.end_id = end_id;

                oldData.spare_start = spare_start;

                oldData.spare_end = spare_end;

                oldData.table_name = table_name;

                oldData.branch_id = branch_id;

                ResetChangesFlags();

                // Replication statements are appended after the UPDATE, so they run later in the
                // same batch.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (paramsList.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(sqlString, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(sqlString, paramsList, ref transactions, ref parameters);
                return true;
            }
            catch (Exception exc)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw exc;
            }
            return false;
        }

        /// <summary>
        /// Static entry points that load records without an existing ClsIdregistery instance.
        /// </summary>
        public static class Functions
        {
            #region Get
            /// <summary>
            /// Loads the first row matching condition. It returns true with a populated object,
            /// true with null when no row matches, and false with null on error.
            /// </summary>
            public static bool GetRecord(string condition, out ClsFenmevik.ClsIdregistery idregistery)
            {
                idregistery = new ClsFenmevik.ClsIdregistery();
                string sqlString = "SELECT * FROM [idregistery]";
                sqlString = sqlString + " WHERE " + condition;
                try
                {
                    // Opens its own SqlEngine from ClsFenmevik.connectionString instead of using
                    // the shared ClsFenmevik.sqlEngine the other readers use.
                    GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);
                    SqlDataReader sqldr;
                    if (!sqlEngine.ReadData(sqlString, out sqldr))
                    {
                        throw new Exception("Error in Get function");
                    }
                    // Only the first row is read; any further matching rows are ignored.
                    if (sqldr.Read())
                    {
                        if (!Convert.IsDBNull(sqldr["id"]))
                        {
                            idregistery.id = Convert.ToInt64(sqldr["id"].ToString());
                        }
                        else
                            idregistery.id = 0;
                        idregistery.oldData.id = idregistery.id;

                        if (!Convert.IsDBNull(sqldr["start_id"]))
                        {
                            idregistery.start_id = Convert.ToInt64(sqldr["start_id"].ToString());
                        }
                        else
                            idregistery.start_id = 0;
                        idregistery.oldData.start_id = idregistery.start_id;

                        if (!Convert.IsDBNull(sqldr["end_id"]))
                        {
                            idregistery.end_id = Convert.ToInt64(sqldr["end_id"].ToString());
                        }
                        else
                            idregistery.end_id = 0;
                        idregistery.oldData.end_id = idregistery.end_id;

                        if (!Convert.IsDBNull(sqldr["spare_start"]))
                        {
                            idregistery.spare_start = Convert.ToInt64(sqldr["spare_start"].ToString());
                        }
                        else
                            idregistery.spare_start = 0;
                        idregistery.oldData.spare_start = idregistery.spare_start;

                        if (!Convert.IsDBNull(sqldr["spare_end"]))
                        {
                            idregistery.spare_end = Convert.ToInt64(sqldr["spare_end"].ToString());
                        }
                        else
                            idregistery.spare_end = 0;
                        idregistery.oldData.spare_end = idregistery.spare_end;

                        if (!Convert.IsDBNull(sqldr["table_name"]))
                        {
                            idregistery.table_name = Convert.ToString(sqldr["table_name"].ToString());
                        }
                        else
                            idregistery.table_name = null;
                        idregistery.oldData.table_name = idregistery.table_name;

                        if (!Convert.IsDBNull(sqldr["branch_id"]))
                        {
                            idregistery.branch_id = Convert.ToInt16(sqldr["branch_id"].ToString());
                        }
                        else
                            idregistery.branch_id = 0;
                        idregistery.oldData.branch_id = idregistery.branch_id;

                        idregistery.ResetChangesFlags();
                    }
                    else
                        idregistery = null;
                    sqldr.Close();
                    return true;
                }
                catch (Exception exc)
                {
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(exc.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                        throw exc;
                }
                // Clears the out value on the error path, so a partly filled object is never
                // returned.
                idregistery = null;
                return false;
            }
            /// <summary>
            /// Static counterpart of the instance GetRecords, using the shared
            /// ClsFenmevik.sqlEngine and the same condition, null and snapshot rules.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList idregisteryRecords)
            {
                idregisteryRecords = new ArrayList();
                string sqlString = "SELECT * FROM [idregistery]";
                sqlString = sqlString + " WHERE " + condition;
                ClsFenmevik.ClsIdregistery idregistery;
                try
                {
                    SqlDataReader sqldr;
                    if (!ClsFenmevik.sqlEngine.ReadData(sqlString, out sqldr))
                    {
                        throw new Exception("Error in Get function");
                    }
                    while (sqldr.Read())
                    {
                        idregistery = new ClsFenmevik.ClsIdregistery();
                        if (!Convert.IsDBNull(sqldr["id"]))
                        {
                            idregistery.id = Convert.ToInt64(sqldr["id"].ToString());
                        }
                        else
                            idregistery.id = 0;
                        idregistery.oldData.id = idregistery.id;

                        if (!Convert.IsDBNull(sqldr["start_id"]))
                        {
                            idregistery.start_id = Convert.ToInt64(sqldr["start_id"].ToString());
                        }
                        else
                            idregistery.start_id = 0;
                        idregistery.oldData.start_id = idregistery.start_id;

                        if (!Convert.IsDBNull(sqldr["end_id"]))
                        {
                            idregistery.end_id = Convert.ToInt64(sqldr["end_id"].ToString());
                        }
                        else
                            idregistery.end_id = 0;
                        idregistery.oldData.end_id = idregistery.end_id;

                        if (!Convert.IsDBNull(sqldr["spare_start"]))
                        {
                            idregistery.spare_start = Convert.ToInt64(sqldr["spare_start"].ToString());
                        }
                        else
                            idregistery.spare_start = 0;
                        idregistery.oldData.spare_start = idregistery.spare_start;

                        if (!Convert.IsDBNull(sqldr["spare_end"]))
                        {
                            idregistery.spare_end = Convert.ToInt64(sqldr["spare_end"].ToString());
                        }
                        else
                            idregistery.spare_end = 0;
                        idregistery.oldData.spare_end = idregistery.spare_end;

                        if (!Convert.IsDBNull(sqldr["table_name"]))
                        {
                            idregistery.table_name = Convert.ToString(sqldr["table_name"].ToString());
                        }
                        else
                            idregistery.table_name = null;
                        idregistery.oldData.table_name = idregistery.table_name;

                        if (!Convert.IsDBNull(sqldr["branch_id"]))
                        {
                            idregistery.branch_id = Convert.ToInt16(sqldr["branch_id"].ToString());
                        }
                        else
                            idregistery.branch_id = 0;
                        idregistery.oldData.branch_id = idregistery.branch_id;

                        idregistery.ResetChangesFlags();
                        idregisteryRecords.Add(idregistery);
                    }
                    sqldr.Close();
                    return true;
                }
                catch (Exception exc)
                {
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(exc.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                        throw exc;
                }
                return false;
            }
            /// <summary>
            /// Static counterpart of the instance GetAll: every row of the table, or an empty list
            /// with true when the table is empty.
            /// </summary>
            public static bool GetAll(out ArrayList idregisteryRecords)
            {
                idregisteryRecords = new ArrayList();
                string sqlString = "SELECT * FROM [idregistery]";
                ClsFenmevik.ClsIdregistery idregistery;
                try
                {
                    SqlDataReader sqldr;
                    if (!ClsFenmevik.sqlEngine.ReadData(sqlString, out sqldr))
                    {
                        throw new Exception("Error in Get function");
                    }
                    while (sqldr.Read())
                    {
                        idregistery = new ClsFenmevik.ClsIdregistery();
                        if (!Convert.IsDBNull(sqldr["id"]))
                        {
                            idregistery.id = Convert.ToInt64(sqldr["id"].ToString());
                        }
                        else
                            idregistery.id = 0;
                        idregistery.oldData.id = idregistery.id;

                        if (!Convert.IsDBNull(sqldr["start_id"]))
                        {
                            idregistery.start_id = Convert.ToInt64(sqldr["start_id"].ToString());
                        }
                        else
                            idregistery.start_id = 0;
                        idregistery.oldData.start_id = idregistery.start_id;

                        if (!Convert.IsDBNull(sqldr["end_id"]))
                        {
                            idregistery.end_id = Convert.ToInt64(sqldr["end_id"].ToString());
                        }
                        else
                            idregistery.end_id = 0;
                        idregistery.oldData.end_id = idregistery.end_id;

                        if (!Convert.IsDBNull(sqldr["spare_start"]))
                        {
                            idregistery.spare_start = Convert.ToInt64(sqldr["spare_start"].ToString());
                        }
                        else
                            idregistery.spare_start = 0;
                        idregistery.oldData.spare_start = idregistery.spare_start;

                        if (!Convert.IsDBNull(sqldr["spare_end"]))
                        {
                            idregistery.spare_end = Convert.ToInt64(sqldr["spare_end"].ToString());
                        }
                        else
                            idregistery.spare_end = 0;
                        idregistery.oldData.spare_end = idregistery.spare_end;

                        if (!Convert.IsDBNull(sqldr["table_name"]))
                        {
                            idregistery.table_name = Convert.ToString(sqldr["table_name"].ToString());
                        }
                        else
                            idregistery.table_name = null;
                        idregistery.oldData.table_name = idregistery.table_name;

                        if (!Convert.IsDBNull(sqldr["branch_id"]))
                        {
                            idregistery.branch_id = Convert.ToInt16(sqldr["branch_id"].ToString());
                        }
                        else
                            idregistery.branch_id = 0;
                        idregistery.oldData.branch_id = idregistery.branch_id;

                        idregistery.ResetChangesFlags();
                        idregisteryRecords.Add(idregistery);
                    }
                    sqldr.Close();
                    return true;
                }
                catch (Exception exc)
                {
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(exc.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                        throw exc;
                }
                return false;
            }
            #endregion
        }
    }
}
