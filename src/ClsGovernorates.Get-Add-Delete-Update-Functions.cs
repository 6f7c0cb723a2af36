/*
 * Maps rows of the [Governorates] table to ClsGovernorates objects and writes them back with
 * INSERT, UPDATE and DELETE statements built from per-field change flags. Each read copies the six
 * columns into the object, mirrors them into the OldData snapshot and then calls
 * ResetChangesFlags, so a freshly loaded object starts with no pending changes. Add and Update
 * include only fields whose _changed flag is set. On success they run the statement through the
 * SQL engine, resync the snapshot, clear the flags, and then pass the same statement to
 * replication when both replication switches are on. The *SqlCommands variants build the same
 * statements but append them, with a matching parameter list, to caller-owned lists instead of
 * running them. Failures are reported by return value unless debugExceptionsMode rethrows, and
 * debugMode also shows the message in a dialog.
 */
#region ClsGovernorates

using System;
using System.Data.SqlClient;
using System.Collections;
using GenericDBEngine;
using System.IO;
using System.Windows.Forms;

public static partial class ClsFenmevik
{
    public partial class ClsGovernorates
    {
        #region Attributes

        /// <summary>
        /// Snapshot of the column values as last read from or written to the database. Each reader
        /// copies every field into it right after setting the live value, and Add and Update
        /// refresh it only after their statement succeeds. Delete leaves it as it was.
        /// </summary>
        [Serializable]
        private class OldData
        {
            public long gov_Id = 0;
            public string gov_Key;
            public string gov_NameAr;
            public string gov_NameEn;
            public string gov_ShortName;
            public byte? gov_Status = null;
        }
        #endregion

        /// <summary>
        /// Table-level replication switch that shadows ClsFenmevik.replicationActive inside this
        /// class; every write path replicates only when both this flag and
        /// ClsFenmevik.replicationActive are true.
        /// </summary>
        public static bool replicationActive = true;
        #region Methods

        #region Instance

        /// <summary>
        /// Loads the row whose gov_Id equals this object's df_gov_Id into a new object passed out.
        /// It returns true with Governorates set to null when no row matches, so callers must test
        /// the out value as well as the result. False comes only from a caught failure while
        /// debugExceptionsMode is off.
        /// </summary>
        public bool GetRecord(out ClsGovernorates Governorates)
        {
            // The key predicate is built as " WHERE gov_Id='7' AND ", and then the trailing
            // five-character " AND " is cut off, leaving " WHERE gov_Id='7'" for a df_gov_Id of 7.
            String condition = " WHERE ";
            condition = condition + "gov_Id='" + df_gov_Id.ToString() + "'" + " AND ";
            condition = condition.Substring(0, condition.Length - 5);
            // The result object is created from df_gov_Id before the query runs; its fields are
            // overwritten only if a row is found, and it is replaced by null otherwise.
            Governorates = new ClsGovernorates(df_gov_Id);
            String sqlStatement = "SELECT * FROM [Governorates]" + condition;
            SqlDataReader myReader;
            #region Code
            try
            {
                // Builds its own SqlEngine from connectionString rather than using the shared
                // sqlEngine that GetRecords and GetAll use.
                SqlEngine sqlEngine;
                sqlEngine = new SqlEngine(connectionString);
                // A false from ReadData is turned into an exception so that it reaches the common
                // catch block below.
                if (!sqlEngine.ReadData(sqlStatement, out myReader))
                    throw new Exception("Error in Get function");
                // Only the first row is consumed; any further rows the reader holds are ignored.
                if (myReader.Read())
                {
                    // Each column is converted from its string form. DBNull maps to 0 for gov_Id
                    // and to null for the other fields, and each value is copied into oldData at
                    // once so the snapshot matches what was read.
                    if (!Convert.IsDBNull(myReader["gov_Id"]))
                        Governorates.gov_Id = Convert.ToInt64(myReader["gov_Id"].ToString());
                    else
                        Governorates.gov_Id = 0;
                    Governorates.oldData.gov_Id = Governorates.gov_Id;
                    if (!Convert.IsDBNull(myReader["gov_Key"]))
                        Governorates.gov_Key = Convert.ToString(myReader["gov_Key"].ToString());
                    else
                        Governorates.gov_Key = null;
                    Governorates.oldData.gov_Key = Governorates.gov_Key;
                    if (!Convert.IsDBNull(myReader["gov_NameAr"]))
                        Governorates.gov_NameAr = Convert.ToString(myReader["gov_NameAr"].ToString());
                    else
                        Governorates.gov_NameAr = null;
                    Governorates.oldData.gov_NameAr = Governorates.gov_NameAr;
                    if (!Convert.IsDBNull(myReader["gov_NameEn"]))
                        Governorates.gov_NameEn = Convert.ToString(myReader["gov_NameEn"].ToString());
                    else
                        Governorates.gov_NameEn = null;
                    Governorates.oldData.gov_NameEn = Governorates.gov_NameEn;
                    if (!Convert.IsDBNull(myReader["gov_ShortName"]))
                        Governorates.gov_ShortName = Convert.ToString(myReader["gov_ShortName"].ToString());
                    else
                        Governorates.gov_ShortName = null;
                    Governorates.oldData.gov_ShortName = Governorates.gov_ShortName;
                    if (!Convert.IsDBNull(myReader["gov_Status"]))
                        Governorates.gov_Status = Convert.ToByte(myReader["gov_Status"].ToString());
                    else
                        Governorates.gov_Status = null;
                    Governorates.oldData.gov_Status = Governorates.gov_Status;
                    // Clears the change flags so the loaded object starts with no pending changes;
                    // a later Update writes only the fields edited after this point.
                    Governorates.ResetChangesFlags();
                }
                else
                {
                    // No matching row: the prepared object is discarded, the out value becomes
                    // null, and the method still returns true.
                    Governorates = null;
                }
                myReader.Close();
                return true;
            }
            catch (Exception ex)
            {
                // debugMode only adds a dialog with the message. debugExceptionsMode separately
                // decides between rethrowing and returning false with a null out value.
                if (debugMode == true) MessageBox.Show(ex.Message);
                if (debugExceptionsMode == true) throw ex;
                else
                {
                Governorates = null;
                    return false;
                }
            }
            #endregion
        }
        /// <summary>
        /// Returns every row matching condition as ClsGovernorates objects in a new ArrayList.
        /// condition is inserted verbatim after WHERE, so it must be a complete SQL predicate such
        /// as gov_Status='1'. When nothing matches, the result is an empty list and true.
        /// </summary>
        public bool GetRecords(String condition, out System.Collections.ArrayList GovernoratesRecords)
        {
            GovernoratesRecords = new System.Collections.ArrayList();
            ClsGovernorates Governorates;
            String sqlStatement = "SELECT * FROM [Governorates]";
            sqlStatement=sqlStatement+" WHERE "+condition;
            SqlDataReader myReader;
            #region Code
            try
            {
                // Runs on the shared sqlEngine instead of creating an engine per call as GetRecord
                // does.
                if (!sqlEngine.ReadData(sqlStatement, out myReader))
                    throw new Exception("Error in Get function");
                while (myReader.Read())
                {
                    // A fresh object per row, filled and snapshotted exactly as in GetRecord.
                    Governorates = new ClsGovernorates();
                    if (!Convert.IsDBNull(myReader["gov_Id"]))
                        Governorates.gov_Id = Convert.ToInt64(myReader["gov_Id"].ToString());
                    else
                        Governorates.gov_Id = 0;
                    Governorates.oldData.gov_Id = Governorates.gov_Id;
                    if (!Convert.IsDBNull(myReader["gov_Key"]))
                        Governorates.gov_Key = Convert.ToString(myReader["gov_Key"].ToString());
                    else
                        Governorates.gov_Key = null;
                    Governorates.oldData.gov_Key = Governorates.gov_Key;
                    if (!Convert.IsDBNull(myReader["gov_NameAr"]))
                        Governorates.gov_NameAr = Convert.ToString(myReader["gov_NameAr"].ToString());
                    else
                        Governorates.gov_NameAr = null;
                    Governorates.oldData.gov_NameAr = Governorates.gov_NameAr;
                    if (!Convert.IsDBNull(myReader["gov_NameEn"]))
                        Governorates.gov_NameEn = Convert.ToString(myReader["gov_NameEn"].ToString());
                    else
                        Governorates.gov_NameEn = null;
                    Governorates.oldData.gov_NameEn = Governorates.gov_NameEn;
                    if (!Convert.IsDBNull(myReader["gov_ShortName"]))
                        Governorates.gov_ShortName = Convert.ToString(myReader["gov_ShortName"].ToString());
                    else
                        Governorates.gov_ShortName = null;
                    Governorates.oldData.gov_ShortName = Governorates.gov_ShortName;
                    if (!Convert.IsDBNull(myReader["gov_Status"]))
                        Governorates.gov_Status = Convert.ToByte(myReader["gov_Status"].ToString());
                    else
                        Governorates.gov_Status = null;
                    Governorates.oldData.gov_Status = Governorates.gov_Status;
                    // Each element's flags are cleared before it joins the list, so every returned
                    // object starts with no pending changes.
                    Governorates.ResetChangesFlags();
                    GovernoratesRecords.Add(Governorates);
                }
                myReader.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Same reporting as GetRecord. On the false path the out list still holds
                // whichever rows were read before the failure.
                if (debugMode == true) MessageBox.Show(ex.Message);
                if (debugExceptionsMode == true) throw ex;
                else return false;
            }
            #endregion
        }
        /// <summary>
        /// Same mapping as GetRecords with no WHERE clause, so the whole table is returned in table
        /// order as the server delivers it. An empty table gives an empty list and true.
        /// </summary>
        public bool GetAll(out System.Collections.ArrayList GovernoratesRecords)
        {
            GovernoratesRecords = new System.Collections.ArrayList();
            ClsGovernorates Governorates;
            String sqlStatement = "SELECT * FROM [Governorates]";
            SqlDataReader myReader;
            #region Code
            try
            {
                // Reads the entire table in one pass through the shared sqlEngine.
                if (!sqlEngine.ReadData(sqlStatement, out myReader))
                    throw new Exception("Error in Get function");
                while (myReader.Read())
                {
                    Governorates = new ClsGovernorates();
                    if (!Convert.IsDBNull(myReader["gov_Id"]))
                        Governorates.gov_Id = Convert.ToInt64(myReader["gov_Id"].ToString());
                    else
                        Governorates.gov_Id = 0;
                    Governorates.oldData.gov_Id = Governorates.gov_Id;
                    if (!Convert.IsDBNull(myReader["gov_Key"]))
                        Governorates.gov_Key = Convert.ToString(myReader["gov_Key"].ToString());
                    else
                        Governorates.gov_Key = null;
                    Governorates.oldData.gov_Key = Governorates.gov_Key;
                    if (!Convert.IsDBNull(myReader["gov_NameAr"]))
                        Governorates.gov_NameAr = Convert.ToString(myReader["gov_NameAr"].ToString());
                    else
                        Governorates.gov_NameAr = null;
                    Governorates.oldData.gov_NameAr = Governorates.gov_NameAr;
                    if (!Convert.IsDBNull(myReader["gov_NameEn"]))
                        Governorates.gov_NameEn = Convert.ToString(myReader["gov_NameEn"].ToString());
                    else
                        Governorates.gov_NameEn = null;
                    Governorates.oldData.gov_NameEn = Governorates.gov_NameEn;
                    if (!Convert.IsDBNull(myReader["gov_ShortName"]))
                        Governorates.gov_ShortName = Convert.ToString(myReader["gov_ShortName"].ToString());
                    else
                        Governorates.gov_ShortName = null;
                    Governorates.oldData.gov_ShortName = Governorates.gov_ShortName;
                    if (!Convert.IsDBNull(myReader["gov_Status"]))
                        Governorates.gov_Status = Convert.ToByte(myReader["gov_Status"].ToString());
                    else
                        Governorates.gov_Status = null;
                    Governorates.oldData.gov_Status = Governorates.gov_Status;
                    Governorates.ResetChangesFlags();
                    GovernoratesRecords.Add(Governorates);
                }
                myReader.Close();
                if (GovernoratesRecords.Count == 0)
                {
                    Governorates = null;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode == true) MessageBox.Show(ex.Message);
                // As in GetRecords, a false return leaves any rows already mapped in the out list.
                if (debugExceptionsMode == true) throw ex;
                else return false;
            }
            #endregion
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' SQL literal; for example,
        /// A'b becomes A''b. A null input returns null, which string concatenation in the callers
        /// turns into an empty literal ''. Only the compared value is escaped: column names and
        /// extra conditions pass through unchanged.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds a condition that selects rows whose colName is greater than cmpValue, in
        /// ascending order, so the first row is the nearest following one. For colName gov_NameEn
        /// and cmpValue A'b, the text passed to the condition-taking GetRecord overload is
        /// gov_NameEn&gt;'A''b' ORDER BY gov_NameEn.
        /// </summary>
        public bool GetNext(String colName, String cmpValue, out ClsGovernorates nextRecord)
        {
            return GetRecord(colName + ">'" + EscapeSqlLiteral(cmpValue) + "' ORDER BY " + colName, out nextRecord);
        }
        /// <summary>
        /// Same as the previous overload, with sqlCondition ANDed after the comparison. ORDER BY is
        /// appended after both, so sqlCondition must be a bare predicate without its own ORDER BY.
        /// </summary>
        public bool GetNext(String colName, String cmpValue, string sqlCondition, out ClsGovernorates nextRecord)
        {
            return GetRecord(colName + ">'" + EscapeSqlLiteral(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }
        /// <summary>
        /// Mirror of GetNext: a less-than test with DESC ordering puts the nearest preceding value
        /// first.
        /// </summary>
        public bool GetPrevious(String colName, String cmpValue, out ClsGovernorates prevRecord)
        {
            return GetRecord(colName + "<'" + EscapeSqlLiteral(cmpValue) + "' ORDER BY " + colName + " DESC", out prevRecord);
        }
        /// <summary>
        /// Filtered form of GetPrevious; sqlCondition is ANDed in before the ORDER BY.
        /// </summary>
        public bool GetPrevious(String colName, String cmpValue, string sqlCondition, out ClsGovernorates prevRecord)
        {
            return GetRecord(colName + "<'" + EscapeSqlLiteral(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Opens a reader over the whole table sorted by colName and hands it to the GetRecord
        /// overload that takes a reader to fill firstRecord. There is no try/catch here: a ReadData
        /// failure returns false, a failing GetRecord throws, and exceptions propagate whatever
        /// debugMode or debugExceptionsMode say.
        /// </summary>
        public bool GetFirst(String colName, out ClsGovernorates firstRecord)
        {
            SqlDataReader myReader;
            firstRecord = null;
            if (!sqlEngine.ReadData("SELECT * FROM [Governorates] ORDER BY " + colName, out myReader))
                return false;
            if (!GetRecord(myReader, out firstRecord))
                throw new Exception("Error in Get function");
            myReader.Close();
            return true;
        }

        /// <summary>
        /// Filtered GetFirst: sqlCondition goes verbatim after WHERE and before ORDER BY; error
        /// handling is the same as the unfiltered version.
        /// </summary>
        public bool GetFirst(String colName, string sqlCondition, out ClsGovernorates firstRecord)
        {
            SqlDataReader myReader;
            firstRecord = null;
            if (!sqlEngine.ReadData("SELECT * FROM [Governorates] WHERE " + sqlCondition + " ORDER BY " + colName, out myReader))
                return false;
            if (!GetRecord(myReader, out firstRecord))
                throw new Exception("Error in Get function");
            myReader.Close();
            return true;
        }

        /// <summary>
        /// Like GetFirst but with DESC ordering, so the row with the largest colName value comes
        /// first.
        /// </summary>
        public bool GetLast(String colName, out ClsGovernorates lastRecord)
        {
            SqlDataReader myReader;
            lastRecord = null;
            if (!sqlEngine.ReadData("SELECT * FROM [Governorates] ORDER BY " + colName + " DESC", out myReader))
                return false;
            if (!GetRecord(myReader, out lastRecord))
                throw new Exception("Error in Get function");
            myReader.Close();
            return true;
        }

        /// <summary>
        /// Filtered GetLast; sqlCondition goes after WHERE and before ORDER BY ... DESC, and errors
        /// behave as in GetFirst.
        /// </summary>
        public bool GetLast(String colName, string sqlCondition, out ClsGovernorates lastRecord)
        {
            SqlDataReader myReader;
            lastRecord = null;
            if (!sqlEngine.ReadData("SELECT * FROM [Governorates] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out myReader))
                return false;
            if (!GetRecord(myReader, out lastRecord))
                throw new Exception("Error in Get function");
            myReader.Close();
            return true;
        }

        /// <summary>
        /// Inserts a row containing only the fields whose change flags are set. With no flag set,
        /// it returns true without running anything, replicating or touching oldData. On success
        /// the snapshot is synced and the flags cleared, so an immediate second Add finds nothing
        /// to insert.
        /// </summary>
        public bool Add()
        {
            String sqlStatement;
            string Values = "";
            string Columns = "";
            SqlParameter param;
            ArrayList parameters = new System.Collections.ArrayList();
            #region Code
            try
            {
                // gov_Id and gov_Status are written as inline N'...' literals rather than as
                // parameters, so they never add to the parameter list.
                if (gov_Id_changed == true)
                {
                    Columns += "gov_Id,";
                    Values += "N'" + gov_Id.ToString() + "',";
                }
                if (gov_Key_changed == true)
                {
                    Columns += "gov_Key,";
                    Values += "@gov_Key,";
                    // String fields are parameterised, and a null value is sent as an empty
                    // string. Add therefore stores '' rather than SQL NULL for these columns,
                    // whereas Update writes null.
                    param = new SqlParameter("@gov_Key", gov_Key ?? "");
                    parameters.Add(param);
                }
                if (gov_NameAr_changed == true)
                {
                    Columns += "gov_NameAr,";
                    Values += "@gov_NameAr,";
                    param = new SqlParameter("@gov_NameAr", gov_NameAr ?? "");
                    parameters.Add(param);
                }
                if (gov_NameEn_changed == true)
                {
                    Columns += "gov_NameEn,";
                    Values += "@gov_NameEn,";
                    param = new SqlParameter("@gov_NameEn", gov_NameEn ?? "");
                    parameters.Add(param);
                }
                if (gov_ShortName_changed == true)
                {
                    Columns += "gov_ShortName,";
                    Values += "@gov_ShortName,";
                    param = new SqlParameter("@gov_ShortName", gov_ShortName ?? "");
                    parameters.Add(param);
                }
                if (gov_Status_changed == true)
                {
                    Columns += "gov_Status,";
                    Values += "N'" + gov_Status.ToString() + "',";
                }
                // No changed field means an empty column list; returning here avoids building
                // INSERT INTO [Governorates] () VALUES ().
                if (Columns == "")
                    return true;
                // Drops the trailing comma left by the last column and value. Example: with
                // gov_Key and gov_Status changed and gov_Status equal to 1, the statement becomes
                // INSERT INTO [Governorates] (gov_Key,gov_Status) VALUES (@gov_Key,N'1') with one
                // parameter.
                Columns = Columns.Substring(0, Columns.Length - 1);
                Values = Values.Substring(0, Values.Length - 1);
                sqlStatement = "INSERT INTO [Governorates] (" + Columns + ") VALUES (" + Values + ")";
                // When every changed field was inlined, the list is empty and the parameterless
                // NonQueryCommand overload runs the statement; otherwise the parameter overload
                // does.
                if (parameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(sqlStatement))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else if (!sqlEngine.NonQueryCommand(sqlStatement, parameters))
                    throw new Exception("Error in Add function, can not execute sql statement");
                #region Replication
                // Reached only after the insert succeeded. The snapshot takes all current values,
                // including unchanged ones, and the flags are cleared.
                oldData.gov_Id = gov_Id;
                oldData.gov_Key = gov_Key;
                oldData.gov_NameAr = gov_NameAr;
                oldData.gov_NameEn = gov_NameEn;
                oldData.gov_ShortName = gov_ShortName;
                oldData.gov_Status = gov_Status;
                ResetChangesFlags();
                // Both the global switch and this table's switch must be on. Replication receives
                // the same statement and parameters that were executed locally, with the overload
                // chosen by whether parameters exist.
                if (ClsFenmevik.replicationActive == true && replicationActive == true)
                {
                    if (parameters.Count == 0) ClsFenmevik.Replicate(sqlStatement);
                    else ClsFenmevik.Replicate(sqlStatement, parameters);
                }
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                // Any failure lands here before the snapshot sync, including the exception thrown
                // for a false NonQueryCommand. The flags therefore stay set, and a retry rebuilds
                // the same statement.
                if (debugMode == true) MessageBox.Show(ex.Message);
                if (debugExceptionsMode == true) throw ex;
                else return false;
            }
            #endregion
        }
        /// <summary>
        /// Builds the same INSERT as Add but queues it instead of executing it. The statement goes
        /// into transactions and its parameter list into parameters at the same position, so the
        /// two lists stay index-aligned: the third statement pairs with the third parameter list.
        /// It returns true and queues nothing when no field is changed.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            String sqlStatement;
            string Values = "";
            string Columns = "";
            SqlParameter param;
            ArrayList Param = new System.Collections.ArrayList();
            #region Code
            try
            {
                if (gov_Id_changed == true)
                {
                    Columns += "gov_Id,";
                    Values += "N'" + gov_Id.ToString() + "',";
                }
                if (gov_Key_changed == true)
                {
                    Columns += "gov_Key,";
                    Values += "@gov_Key,";
                    param = new SqlParameter("@gov_Key", gov_Key ?? "");
                    Param.Add(param);
                }
                if (gov_NameAr_changed == true)
                {
                    Columns += "gov_NameAr,";
                    Values += "@gov_NameAr,";
                    param = new SqlParameter("@gov_NameAr", gov_NameAr ?? "");
                    Param.Add(param);
                }
                if (gov_NameEn_changed == true)
                {
                    Columns += "gov_NameEn,";
                    Values += "@gov_NameEn,";
                    param = new SqlParameter("@gov_NameEn", gov_NameEn ?? "");
                    Param.Add(param);
                }
                if (gov_ShortName_changed == true)
                {
                    Columns += "gov_ShortName,";
                    Values += "@gov_ShortName,";
                    param = new SqlParameter("@gov_ShortName", gov_ShortName ?? "");
                    Param.Add(param);
                }
                if (gov_Status_changed == true)
                {
                    Columns += "gov_Status,";
                    Values += "N'" + gov_Status.ToString() + "',";
                }
                if (Columns == "")
                    return true;
                Columns = Columns.Substring(0, Columns.Length - 1);
                Values = Values.Substring(0, Values.Length - 1);
                sqlStatement = "INSERT INTO [Governorates] (" + Columns + ") VALUES (" + Values + ")";
                // Statement and parameter list are appended together. parameters always receives a
                // list, empty when all values were inlined, to keep the alignment.
                transactions.Add(sqlStatement);
                parameters.Add(Param);
                #region Replication
                // The snapshot and flags are updated at queueing time, before the caller executes
                // the batch, so the object reports no pending changes and a second call queues
                // nothing.
                oldData.gov_Id = gov_Id;
                oldData.gov_Key = gov_Key;
                oldData.gov_NameAr = gov_NameAr;
                oldData.gov_NameEn = gov_NameEn;
                oldData.gov_ShortName = gov_ShortName;
                oldData.gov_Status = gov_Status;
                ResetChangesFlags();
                // Replication receives the statement together with the caller's lists by
                // reference, and the overload is chosen by whether this insert carries parameters.
                if (ClsFenmevik.replicationActive == true && replicationActive == true)
                {
                    if (Param.Count == 0) ClsFenmevik.ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
                    else ClsFenmevik.ReplicateSqlCommands(sqlStatement, Param, ref transactions, ref parameters);
                }
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode == true) MessageBox.Show(ex.Message);
                if (debugExceptionsMode == true) throw ex;
                else return false;
            }
            #endregion
        }
        /// <summary>
        /// Deletes the row whose key equals gov_Id and replicates the statement when both switches
        /// are on. The object's field values and oldData are left as they were; only the change
        /// flags are cleared.
        /// </summary>
        public bool Delete()
        {
            // Same build-then-trim pattern as the readers: the trailing " AND " is removed, giving
            // DELETE FROM [Governorates] WHERE gov_Id='7' for key 7.
            String sqlStatement = "DELETE FROM [Governorates] WHERE gov_Id='" + gov_Id.ToString() + "'" + " AND ";
            sqlStatement = sqlStatement.Substring(0, sqlStatement.Length - 5);
            #region Code
            try
            {
                // A false from the engine becomes an exception, so a failed delete skips flag
                // clearing and replication.
                if (!sqlEngine.NonQueryCommand(sqlStatement))
                    throw new Exception("Error in Delete function");
                ResetChangesFlags();
                #region Replication
                if (ClsFenmevik.replicationActive == true && replicationActive == true) ClsFenmevik.Replicate(sqlStatement);
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode == true) MessageBox.Show(ex.Message);
                if (debugExceptionsMode == true) throw ex;
                else return false;
            }
            #endregion
        }
        /// <summary>
        /// Queues the DELETE instead of running it. It appends an empty parameter list to keep
        /// parameters aligned with transactions. Unlike Delete, it leaves the change flags
        /// untouched.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            String sqlStatement = "DELETE FROM [Governorates] WHERE gov_Id='" + gov_Id.ToString() + "'" + " AND ";
            sqlStatement = sqlStatement.Substring(0, sqlStatement.Length - 5);
            #region Code
            try
            {
                transactions.Add(sqlStatement);
                parameters.Add(new System.Collections.ArrayList());
                #region Replication
                // Replication receives the same statement and the caller's lists, only when both
                // switches are on.
                if (ClsFenmevik.replicationActive == true && replicationActive == true) ClsFenmevik.ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode == true) MessageBox.Show(ex.Message);
                if (debugExceptionsMode == true) throw ex;
                else return false;
            }
            #endregion
        }
        /// <summary>
        /// Writes only the changed fields of the row keyed by df_gov_Id. A changed field holding
        /// null becomes col=null, so unlike Add this path can store SQL NULL. Non-null strings
        /// become parameters, and gov_Id and gov_Status become inline N'...' literals. With no
        /// changed field, it returns true without executing anything.
        /// </summary>
        public bool Update()
        {
            String sqlStatement = "UPDATE [Governorates] SET ";
            SqlParameter param;
            ArrayList parameters = new System.Collections.ArrayList();
            #region Code
            try
            {
                string setClause = "";
                // The inner if/else is the whole body of the flag test, so a field whose flag is
                // clear contributes nothing to the SET clause.
                if (gov_Id_changed == true)
                    if (df_gov_Id == null)
                    {
                        setClause += "gov_Id=null,";
                    }
                    else
                    {
                        setClause += "gov_Id=N'" + df_gov_Id.ToString() + "',";
                    }
                if (gov_Key_changed == true)
                    if (df_gov_Key == null)
                    {
                        setClause += "gov_Key=null,";
                    }
                    else
                    {
                        setClause += "gov_Key=@gov_Key,";
                        param = new SqlParameter("@gov_Key", df_gov_Key);
                        parameters.Add(param);
                    }
                if (gov_NameAr_changed == true)
                    if (df_gov_NameAr == null)
                    {
                        setClause += "gov_NameAr=null,";
                    }
                    else
                    {
                        setClause += "gov_NameAr=@gov_NameAr,";
                        param = new SqlParameter("@gov_NameAr", df_gov_NameAr);
                        parameters.Add(param);
                    }
                if (gov_NameEn_changed == true)
                    if (df_gov_NameEn == null)
                    {
                        setClause += "gov_NameEn=null,";
                    }
                    else
                    {
                        setClause += "gov_NameEn=@gov_NameEn,";
                        param = new SqlParameter("@gov_NameEn", df_gov_NameEn);
                        parameters.Add(param);
                    }
                if (gov_ShortName_changed == true)
                    if (df_gov_ShortName == null)
                    {
                        setClause += "gov_ShortName=null,";
                    }
                    else
                    {
                        setClause += "gov_ShortName=@gov_ShortName,";
                        param = new SqlParameter("@gov_ShortName", df_gov_ShortName);
                        parameters.Add(param);
                    }
                if (gov_Status_changed == true)
                    if (df_gov_Status == null)
                    {
                        setClause += "gov_Status=null,";
                    }
                    else
                    {
                        setClause += "gov_Status=N'" + df_gov_Status.ToString() + "',";
                    }
                // Empty SET clause: nothing to write, no replication, and the flags and snapshot
                // stay as they are.
                if (setClause == "")
                    return true;
                sqlStatement += setClause;
                // Every fragment ends with a comma, so the last one is removed. Example: if only
                // gov_NameEn changed, the statement is UPDATE [Governorates] SET
                // gov_NameEn=@gov_NameEn WHERE gov_Id='7' with a single parameter.
                if (sqlStatement[sqlStatement.Length - 1] == ',')
                    sqlStatement = sqlStatement.Substring(0, sqlStatement.Length - 1);
                // The key predicate uses the same trim of the trailing " AND " as GetRecord.
                string condition = " WHERE ";
                condition = condition + "gov_Id='" + df_gov_Id.ToString() + "'" + " AND ";
                condition = condition.Substring(0, condition.Length - 5);
                sqlStatement += condition;
                // The parameterless overload is used when every changed value was null or an
                // inline literal.
                if (parameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(sqlStatement))
                        throw new Exception("Error in Update function");
                }
                else if (!sqlEngine.NonQueryCommand(sqlStatement, parameters))
                    throw new Exception("Error in Update function");
                #region Replication
                // After success the snapshot takes all current values and the flags are cleared,
                // so calling Update again at once does nothing.
                oldData.gov_Id = gov_Id;
                oldData.gov_Key = gov_Key;
                oldData.gov_NameAr = gov_NameAr;
                oldData.gov_NameEn = gov_NameEn;
                oldData.gov_ShortName = gov_ShortName;
                oldData.gov_Status = gov_Status;
                ResetChangesFlags();
                // Replicates exactly the statement and parameters that were executed, only when
                // both switches are on.
                if (ClsFenmevik.replicationActive == true && replicationActive == true)
                {
                    if (parameters.Count == 0) ClsFenmevik.Replicate(sqlStatement);
                    else ClsFenmevik.Replicate(sqlStatement, parameters);
                }
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                // A failure before or during execution skips the snapshot sync, so the change
                // flags remain set for a retry.
                if (debugMode == true) MessageBox.Show(ex.Message);
                if (debugExceptionsMode == true) throw ex;
                else return false;
            }
            #endregion
        }
        /// <summary>
        /// Queues the same UPDATE as Update into transactions, with its parameter list at the same
        /// index in parameters. Nothing is appended when no field is changed.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            String sqlStatement = "UPDATE [Governorates] SET ";
            SqlParameter param;
            ArrayList Param = new System.Collections.ArrayList();
            #region Code
            try
            {
                string setClause = "";
                if (gov_Id_changed == true)
                    if (df_gov_Id == null)
                    {
                        setClause += "gov_Id=null,";
                    }
                    else
                    {
                        setClause += "gov_Id=N'" + df_gov_Id.ToString() + "',";
                    }
                if (gov_Key_changed == true)
                    if (df_gov_Key == null)
                    {
                        setClause += "gov_Key=null,";
                    }
                    else
                    {
                        setClause += "gov_Key=@gov_Key,";
                        param = new SqlParameter("@gov_Key", df_gov_Key);
                        Param.Add(param);
                    }
                if (gov_NameAr_changed == true)
                    if (df_gov_NameAr == null)
                    {
                        setClause += "gov_NameAr=null,";
                    }
                    else
                    {
                        setClause += "gov_NameAr=@gov_NameAr,";
                        param = new SqlParameter("@gov_NameAr", df_gov_NameAr);
                        Param.Add(param);
                    }
                if (gov_NameEn_changed == true)
                    if (df_gov_NameEn == null)
                    {
                        setClause += "gov_NameEn=null,";
                    }
                    else
                    {
                        setClause += "gov_NameEn=@gov_NameEn,";
                        param = new SqlParameter("@gov_NameEn", df_gov_NameEn);
                        Param.Add(param);
                    }
                if (gov_ShortName_changed == true)
                    if (df_gov_ShortName == null)
                    {
                        setClause += "gov_ShortName=null,";
                    }
                    else
                    {
                        setClause += "gov_ShortName=@gov_ShortName,";
                        param = new SqlParameter("@gov_ShortName", df_gov_ShortName);
                        Param.Add(param);
                    }
                if (gov_Status_changed == true)
                    if (df_gov_Status == null)
                    {
                        setClause += "gov_Status=null,";
                    }
                    else
                    {
                        setClause += "gov_Status=N'" + df_gov_Status.ToString() + "',";
                    }
                if (setClause == "")
                    return true;
                sqlStatement += setClause;
                if (sqlStatement[sqlStatement.Length - 1] == ',')
                    sqlStatement = sqlStatement.Substring(0, sqlStatement.Length - 1);
                string condition = " WHERE ";
                condition = condition + "gov_Id='" + df_gov_Id.ToString() + "'" + " AND ";
                condition = condition.Substring(0, condition.Length - 5);
                sqlStatement += condition;
                transactions.Add(sqlStatement);
                // Always appends a list, possibly empty, so the indexes of the two collections
                // keep pairing each statement with its parameters.
                parameters.Add(Param);
                #region Replication
                // Snapshot and flags are updated at queueing time, so a second call before the
                // batch runs queues nothing.
                oldData.gov_Id = gov_Id;
                oldData.gov_Key = gov_Key;
                oldData.gov_NameAr = gov_NameAr;
                oldData.gov_NameEn = gov_NameEn;
                oldData.gov_ShortName = gov_ShortName;
                oldData.gov_Status = gov_Status;
                ResetChangesFlags();
                // Replication gets the same statement; the overload with parameters is used only
                // when this update has any.
                if (ClsFenmevik.replicationActive == true && replicationActive == true)
                {
                    if (Param.Count == 0) ClsFenmevik.ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
                    else ClsFenmevik.ReplicateSqlCommands(sqlStatement, Param, ref transactions, ref parameters);
                }
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode == true) MessageBox.Show(ex.Message);
                if (debugExceptionsMode == true) throw ex;
                else return false;
            }
            #endregion
        }

        #endregion
        #endregion

        #region Types
        /// <summary>
        /// Returns the column names exactly as the readers look them up in the data reader. They
        /// can be used for colName arguments and for conditions such as Column_Names.gov_NameEn +
        /// "='x'" instead of repeating literal strings.
        /// </summary>
        public static class Column_Names
        {
            public static string gov_Id
            {
                get { return "gov_Id"; }
            }
            public static string gov_Key
            {
                get { return "gov_Key"; }
            }
            public static string gov_NameAr
            {
                get { return "gov_NameAr"; }
            }
            public static string gov_NameEn
            {
                get { return "gov_NameEn"; }
            }
            public static string gov_ShortName
            {
                get { return "gov_ShortName"; }
            }
            public static string gov_Status
            {
                get { return "gov_Status"; }
            }
        }
        #endregion
        #region Functions
        public static partial class Functions
        {


            /// <summary>
            /// Static counterpart of the instance GetRecord: condition is placed verbatim after
            /// WHERE, and only the first matching row is loaded. It returns true with a null out
            /// value when nothing matches. After a caught failure it returns false, also with null,
            /// unless debugExceptionsMode rethrows.
            /// </summary>
            public static bool GetRecord(String condition, out ClsGovernorates Governorates)
            {
                // Created with the parameterless constructor before the query, and replaced by
                // null if no row is found.
                Governorates = new ClsGovernorates();
                String sqlStatement = "SELECT * FROM [Governorates]";
                sqlStatement = sqlStatement + " WHERE " + condition;
                SqlDataReader myReader;
                #region Code
                try
                {
                    // Builds a private SqlEngine from connectionString, as the instance GetRecord
                    // does, instead of using the shared sqlEngine.
                    SqlEngine sqlEngine;
                    sqlEngine = new SqlEngine(connectionString);
                    if (!sqlEngine.ReadData(sqlStatement, out myReader))
                        throw new Exception("Error in Get function");
                    // Field mapping follows GetRecord: DBNull becomes 0 for gov_Id and null
                    // elsewhere, each value is mirrored into oldData, and the flags are reset.
                    if (myReader.Read())
                    {
                        if (!Convert.IsDBNull(myReader["gov_Id"]))
                            Governorates.gov_Id = Convert.ToInt64(myReader["gov_Id"].ToString());
                        else
                            Governorates.gov_Id = 0;
                        Governorates.oldData.gov_Id = Governorates.gov_Id;
                        if (!Convert.IsDBNull(myReader["gov_Key"]))
                            Governorates.gov_Key = Convert.ToString(myReader["gov_Key"].ToString());
                        else
                            Governorates.gov_Key = null;
                        Governorates.oldData.gov_Key = Governorates.gov_Key;
                        if (!Convert.IsDBNull(myReader["gov_NameAr"]))
                            Governorates.gov_NameAr = Convert.ToString(myReader["gov_NameAr"].ToString());
                        else
                            Governorates.gov_NameAr = null;
                        Governorates.oldData.gov_NameAr = Governorates.gov_NameAr;
                        if (!Convert.IsDBNull(myReader["gov_NameEn"]))
                            Governorates.gov_NameEn = Convert.ToString(myReader["gov_NameEn"].ToString());
                        else
                            Governorates.gov_NameEn = null;
                        Governorates.oldData.gov_NameEn = Governorates.gov_NameEn;
                        if (!Convert.IsDBNull(myReader["gov_ShortName"]))
                            Governorates.gov_ShortName = Convert.ToString(myReader["gov_ShortName"].ToString());
                        else
                            Governorates.gov_ShortName = null;
                        Governorates.oldData.gov_ShortName = Governorates.gov_ShortName;
                        if (!Convert.IsDBNull(myReader["gov_Status"]))
                            Governorates.gov_Status = Convert.ToByte(myReader["gov_Status"].ToString());
                        else
                            Governorates.gov_Status = null;
                        Governorates.oldData.gov_Status = Governorates.gov_Status;
                        Governorates.ResetChangesFlags();
                    }
                    else
                    {
                        Governorates = null;
                    }
                    myReader.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode == true) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode == true) throw ex;
                    else
                    {
                        Governorates = null;
                        return false;
                    }
                }
                #endregion
            }


            /// <summary>
            /// Static counterpart of the instance GetRecords, running on the shared sqlEngine.
            /// condition must be a full predicate, and an empty result yields an empty list and
            /// true.
            /// </summary>
            public static bool GetRecords(String condition, out System.Collections.ArrayList GovernoratesRecords)
            {
                GovernoratesRecords = new System.Collections.ArrayList();
                ClsGovernorates Governorates;
                String sqlStatement = "SELECT * FROM [Governorates]";
                sqlStatement = sqlStatement + " WHERE " + condition;
                SqlDataReader myReader;
                #region Code
                try
                {
                    if (!sqlEngine.ReadData(sqlStatement, out myReader))
                        throw new Exception("Error in Get function");
                    // Each row becomes a fresh object with a synced snapshot and cleared flags
                    // before it is added to the list.
                    while (myReader.Read())
                    {
                        Governorates = new ClsGovernorates();
                        if (!Convert.IsDBNull(myReader["gov_Id"]))
                            Governorates.gov_Id = Convert.ToInt64(myReader["gov_Id"].ToString());
                        else
                            Governorates.gov_Id = 0;
                        Governorates.oldData.gov_Id = Governorates.gov_Id;
                        if (!Convert.IsDBNull(myReader["gov_Key"]))
                            Governorates.gov_Key = Convert.ToString(myReader["gov_Key"].ToString());
                        else
                            Governorates.gov_Key = null;
                        Governorates.oldData.gov_Key = Governorates.gov_Key;
                        if (!Convert.IsDBNull(myReader["gov_NameAr"]))
                            Governorates.gov_NameAr = Convert.ToString(myReader["gov_NameAr"].ToString());
                        else
                            Governorates.gov_NameAr = null;
                        Governorates.oldData.gov_NameAr = Governorates.gov_NameAr;
                        if (!Convert.IsDBNull(myReader["gov_NameEn"]))
                            Governorates.gov_NameEn = Convert.ToString(myReader["gov_NameEn"].ToString());
                        else
                            Governorates.gov_NameEn = null;
                        Governorates.oldData.gov_NameEn = Governorates.gov_NameEn;
                        if (!Convert.IsDBNull(myReader["gov_ShortName"]))
                            Governorates.gov_ShortName = Convert.ToString(myReader["gov_ShortName"].ToString());
                        else
                            Governorates.gov_ShortName = null;
                        Governorates.oldData.gov_ShortName = Governorates.gov_ShortName;
                        if (!Convert.IsDBNull(myReader["gov_Status"]))
                            Governorates.gov_Status = Convert.ToByte(myReader["gov_Status"].ToString());
                        else
                            Governorates.gov_Status = null;
                        Governorates.oldData.gov_Status = Governorates.gov_Status;
                        Governorates.ResetChangesFlags();
                        GovernoratesRecords.Add(Governorates);
                    }
                    myReader.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode == true) MessageBox.Show(ex.Message);
                    // On the false path the out list keeps any rows mapped before the failure, as
                    // in the instance version.
                    if (debugExceptionsMode == true) throw ex;
                    else return false;
                }
                #endregion
            }

        }
        #endregion
    }
}
#endregion
