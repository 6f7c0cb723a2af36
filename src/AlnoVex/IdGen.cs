/*
 * Hands out unique numeric IDs per table and branch from ranges kept in an idregistery table, and
 * maps that table's rows into ClsIdregistery objects. The GetNewId overloads call TakeNewId, which
 * loads the row for the table and the static branchId through Functions.GetRecord, returns its
 * start_id, then saves start_id plus one with Update. When the main range runs out, the row
 * switches to its spare range. An empty spare range is refilled by ReloadSpareIds from the
 * GetIDRange stored procedure on the server connection. Initialize should run first to set both
 * connection strings and branchId; GetNewId reports failures by logging them and returning false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using GenericDBEngine;
using AlnoVex;
using System.IO;
using Octopus;

namespace AlnoVex
{
    /// <summary>
    /// ClsValdaren_db1 class.
    /// </summary>
    public static partial class ClsValdaren_db1
    {
        /// <summary>
        /// our id-registery class
        /// </summary>
        public partial class ClsIdregistery
        {
            /// <summary>
            /// Reads idregistery rows into ClsIdregistery objects. Each method splices the
            /// condition text straight into the SQL, so callers must quote literals themselves, as
            /// IdGen does with SqlQuote. A NULL column becomes 0, or null for table_name, so a
            /// stored NULL and a stored 0 look the same to callers.
            /// </summary>
            public static class Functions
            {

                /// <summary>
                /// Fills idregistery with the database record matching the given condition.
                /// </summary>
                /// <returns>True if the query succeeded, false otherwise.</returns>
                public static bool GetRecord(string condition, out ClsIdregistery idregistery)
                {
                    // A fresh object is created up front; it is replaced by null when no row
                    // matches or the query fails.
                    idregistery = new ClsIdregistery();

                    // The WHERE clause is always appended, so a null or empty condition leaves a
                    // bare WHERE, the query fails and the method returns false.
                    string sqlStmt = "SELECT * FROM [idregistery]";
                    {
                        sqlStmt = sqlStmt + " WHERE " + condition;
                    }
                    try
                    {
                        // Unlike GetRecords and GetAll, which use the shared sqlEngine, this
                        // method opens its own SqlEngine from connectionString.
                        SqlEngine sqlEng = new SqlEngine(connectionString);
                        SqlDataReader rs;
                        // A false result from ReadData is turned into an exception, so both kinds
                        // of failure go through the same catch block.
                        if (!sqlEng.ReadData(sqlStmt, out rs))
                            throw new Exception("Error in Get function");

                        // Only the first row is read; any further rows matching the condition are
                        // ignored.
                        if (rs.Read())
                        {

                            // Values are converted through their string form; for example, a
                            // bigint 1500 becomes "1500" and then 1500L, while NULL gives 0.
                            if (!Convert.IsDBNull(rs[Column_Names.id]))
                                idregistery.id = Convert.ToInt64(rs[Column_Names.id].ToString());
                            else
                                idregistery.id = 0;
                            // Each loaded value is also copied into oldData, so the record carries
                            // both its working value and the value as read.
                            idregistery.oldData.id = idregistery.id;

                            if (!Convert.IsDBNull(rs[Column_Names.start_id]))
                                idregistery.start_id = Convert.ToInt64(rs[Column_Names.start_id].ToString());
                            else
                                idregistery.start_id = 0;
                            idregistery.oldData.start_id = idregistery.start_id;

                            if (!Convert.IsDBNull(rs[Column_Names.end_id]))
                                idregistery.end_id = Convert.ToInt64(rs[Column_Names.end_id].ToString());
                            else
                                idregistery.end_id = 0;
                            idregistery.oldData.end_id = idregistery.end_id;

                            if (!Convert.IsDBNull(rs[Column_Names.spare_start]))
                                idregistery.spare_start = Convert.ToInt64(rs[Column_Names.spare_start].ToString());
                            else
                                idregistery.spare_start = 0;
                            idregistery.oldData.spare_start = idregistery.spare_start;

                            if (!Convert.IsDBNull(rs[Column_Names.spare_end]))
                                idregistery.spare_end = Convert.ToInt64(rs[Column_Names.spare_end].ToString());
                            else
                                idregistery.spare_end = 0;
                            idregistery.oldData.spare_end = idregistery.spare_end;

                            if (!Convert.IsDBNull(rs[Column_Names.table_name]))
                                idregistery.table_name = Convert.ToString(rs[Column_Names.table_name].ToString());
                            else
                                idregistery.table_name = null;
                            idregistery.oldData.table_name = idregistery.table_name;

                            if (!Convert.IsDBNull(rs[Column_Names.branch_id]))
                                idregistery.branch_id = Convert.ToInt64(rs[Column_Names.branch_id].ToString());
                            else
                                idregistery.branch_id = 0;
                            idregistery.oldData.branch_id = idregistery.branch_id;
                            idregistery.ResetChangesFlags();
                        }

                        else
                            idregistery = null;

                        rs.Close();

                        // True is returned even when no row matched, with idregistery set to null,
                        // so callers must check both the result and the object, as TakeNewId and
                        // ReloadSpareIds do.
                        return true;
                    }
                    catch (Exception exception1)
                    {
                        // With debugMode the error is shown in a message box; with
                        // debugExceptionsMode it is rethrown to the caller instead of becoming a
                        // false result.
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(exception1.Message);
                        if (debugExceptionsMode)
                            throw exception1;
                    }
                    idregistery = null;
                    return false;
                }


                /// <summary>
                /// Fills idregisteryRecords with the database records 
                /// </summary>
                /// <returns>True if the query succeeded, false otherwise.</returns>
                public static bool GetRecords(string condition, out ArrayList idregisteryRecords)
                {
                    // The list is created before the query, so if reading fails midway the caller
                    // receives the rows read so far along with false.
                    idregisteryRecords = new ArrayList();
                    ClsIdregistery idregistery;

                    string sqlStmt = "SELECT * FROM [idregistery]";
                    {
                        sqlStmt = sqlStmt + " WHERE " + condition;
                    }
                    try
                    {
                        SqlDataReader rs;
                        if (!sqlEngine.ReadData(sqlStmt, out rs))
                            throw new Exception("Error in Get function");

                        // Every row becomes its own ClsIdregistery, mapped the same way as in
                        // GetRecord; a query with no matches yields an empty list and true.
                        while (rs.Read())
                        {
                            idregistery = new ClsIdregistery();

                            if (!Convert.IsDBNull(rs[Column_Names.id]))
                                idregistery.id = Convert.ToInt64(rs[Column_Names.id].ToString());
                            else
                                idregistery.id = 0;
                            idregistery.oldData.id = idregistery.id;

                            if (!Convert.IsDBNull(rs[Column_Names.start_id]))
                                idregistery.start_id = Convert.ToInt64(rs[Column_Names.start_id].ToString());
                            else
                                idregistery.start_id = 0;
                            idregistery.oldData.start_id = idregistery.start_id;

                            if (!Convert.IsDBNull(rs[Column_Names.end_id]))
                                idregistery.end_id = Convert.ToInt64(rs[Column_Names.end_id].ToString());
                            else
                                idregistery.end_id = 0;
                            idregistery.oldData.end_id = idregistery.end_id;

                            if (!Convert.IsDBNull(rs[Column_Names.spare_start]))
                                idregistery.spare_start = Convert.ToInt64(rs[Column_Names.spare_start].ToString());
                            else
                                idregistery.spare_start = 0;
                            idregistery.oldData.spare_start = idregistery.spare_start;

                            if (!Convert.IsDBNull(rs[Column_Names.spare_end]))
                                idregistery.spare_end = Convert.ToInt64(rs[Column_Names.spare_end].ToString());
                            else
                                idregistery.spare_end = 0;
                            idregistery.oldData.spare_end = idregistery.spare_end;

                            if (!Convert.IsDBNull(rs[Column_Names.table_name]))
                                idregistery.table_name = Convert.ToString(rs[Column_Names.table_name].ToString());
                            else
                                idregistery.table_name = null;
                            idregistery.oldData.table_name = idregistery.table_name;

                            if (!Convert.IsDBNull(rs[Column_Names.branch_id]))
                                idregistery.branch_id = Convert.ToInt64(rs[Column_Names.branch_id].ToString());
                            else
                                idregistery.branch_id = 0;
                            idregistery.oldData.branch_id = idregistery.branch_id;
                            idregistery.ResetChangesFlags();

                            idregisteryRecords.Add(idregistery);
                        }

                        rs.Close();

                        return true;
                    }
                    catch (Exception exception1)
                    {
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(exception1.Message);
                        if (debugExceptionsMode)
                            throw exception1;
                    }
                    return false;
                }

                /// <summary>
                /// Fills idregisteryRecords with the database records 
                /// </summary>
                /// <returns>True if the query succeeded, false otherwise.</returns>
                public static bool GetAll(out ArrayList idregisteryRecords)
                {
                    idregisteryRecords = new ArrayList();
                    ClsIdregistery idregistery;

                    // There is no WHERE clause, so every registry row for all tables and branches
                    // is returned.
                    string sqlStmt = "SELECT * FROM [idregistery]";

                    try
                    {
                        SqlDataReader rs;
                        if (!sqlEngine.ReadData(sqlStmt, out rs))
                            throw new Exception("Error in Get function");

                        while (rs.Read())
                        {
                            idregistery = new ClsIdregistery();

                            if (!Convert.IsDBNull(rs[Column_Names.id]))
                                idregistery.id = Convert.ToInt64(rs[Column_Names.id].ToString());
                            else
                                idregistery.id = 0;
                            idregistery.oldData.id = idregistery.id;

                            if (!Convert.IsDBNull(rs[Column_Names.start_id]))
                                idregistery.start_id = Convert.ToInt64(rs[Column_Names.start_id].ToString());
                            else
                                idregistery.start_id = 0;
                            idregistery.oldData.start_id = idregistery.start_id;

                            if (!Convert.IsDBNull(rs[Column_Names.end_id]))
                                idregistery.end_id = Convert.ToInt64(rs[Column_Names.end_id].ToString());
                            else
                                idregistery.end_id = 0;
                            idregistery.oldData.end_id = idregistery.end_id;

                            if (!Convert.IsDBNull(rs[Column_Names.spare_start]))
                                idregistery.spare_start = Convert.ToInt64(rs[Column_Names.spare_start].ToString());
                            else
                                idregistery.spare_start = 0;
                            idregistery.oldData.spare_start = idregistery.spare_start;

                            if (!Convert.IsDBNull(rs[Column_Names.spare_end]))
                                idregistery.spare_end = Convert.ToInt64(rs[Column_Names.spare_end].ToString());
                            else
                                idregistery.spare_end = 0;
                            idregistery.oldData.spare_end = idregistery.spare_end;

                            if (!Convert.IsDBNull(rs[Column_Names.table_name]))
                                idregistery.table_name = Convert.ToString(rs[Column_Names.table_name].ToString());
                            else
                                idregistery.table_name = null;
                            idregistery.oldData.table_name = idregistery.table_name;

                            if (!Convert.IsDBNull(rs[Column_Names.branch_id]))
                                idregistery.branch_id = Convert.ToInt64(rs[Column_Names.branch_id].ToString());
                            else
                                idregistery.branch_id = 0;
                            idregistery.oldData.branch_id = idregistery.branch_id;
                            idregistery.ResetChangesFlags();

                            idregisteryRecords.Add(idregistery);
                        }

                        rs.Close();

                        if (idregisteryRecords.Count == 0)
                            idregistery = null;

                        return true;
                    }
                    catch (Exception exception1)
                    {
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(exception1.Message);
                        if (debugExceptionsMode)
                            throw exception1;
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// Values are set explicitly to 1, 2 and 3, so this enum's default value 0 names none of
        /// the operations.
        /// </summary>
        public enum RowOperations
        {
            Add = 1,
            Delete = 2,
            Update = 3
        }
    }
    /// <summary>
    /// Holds only static members, so its branch, settings and refill flag are shared by every
    /// caller in the process.
    /// </summary>
    public class IdGen
    {
        #region IdGen

        /// <summary>
        /// Branch used in every registry lookup; it stays 0 until Initialize sets it.
        /// </summary>
        private static short branchId;

        /// <summary>
        /// Timestamp format for log entries; the time parts are separated with periods rather than
        /// colons.
        /// </summary>
        private static string formatFileTimeStamp = "yyyy-MM-dd HH.mm.ss";
        /// <summary>
        /// A relative file name, so the log is written in the process's current directory.
        /// </summary>
        private static string logFile = "IdGen.log";


        /// <summary>
        /// Only the byte overload of GetNewId reads this flag; when it is false, that overload
        /// returns true with 0 and does not touch the registry.
        /// </summary>
        public static bool IsOctopus = true;
        /// <summary>
        /// initialize the two databases connStr
        /// </summary>
        public static void Initialize(string locConnStr, string srvConnStr, short _branchId)
        {
            // Sets the local registry connection, the server connection used by ReloadSpareIds and
            // the replication connection. Call it before any GetNewId so that lookups use the
            // right databases and branch.
            ClsValdaren_db1.ConnectionString = locConnStr;
            ClsValdaren_db1_server.ConnectionString = srvConnStr;
            Replication.SetConnectionString(locConnStr);
            branchId = _branchId;
        }
        public static void LogError(string errorData)
        {
            // Once the log exceeds 512 KiB (524,288 bytes), it is deleted outright before the new
            // entry is written, so earlier entries are lost rather than rotated. A failed delete
            // is ignored and the append still goes ahead.
            FileInfo logFileInfo = new FileInfo(logFile);
            if (logFileInfo.Exists)
                if (logFileInfo.Length > 512 * 1024) //0.5 MB 
                    try { logFileInfo.Delete(); } catch { }
            try
            {
                // Each entry is the timestamp, a colon and the text, followed by a blank line.
                // Write failures are swallowed so a logging error does not reach the caller.
                File.AppendAllText(logFile, DateTime.Now.ToString(formatFileTimeStamp) + ": " + errorData + Environment.NewLine + Environment.NewLine);
            }
            catch
            {
            }
        }
        public static void LogError(Exception ex)
        {
            // Records the message and stack trace of the outer exception only; inner exceptions
            // are not written.
            LogError(ex.Message + Environment.NewLine + ex.StackTrace);
        }

        public static void LogError(Exception ex, string sqlStmt)
        {
            // The SQL text goes first, so the failing statement heads the log entry.
            LogError(sqlStmt + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
        }

        private static string SqlQuote(string value)
        {
            // Doubles each single quote so the value can sit inside a SQL string literal; for
            // example, it's becomes it''s. Null stays null and concatenates as an empty literal.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Set when ReloadSpareIds returns false and never cleared in this class, so after one
        /// failed refill no table gets a spare range again until the process restarts. An exception
        /// from the refill leaves the flag unchanged, so that case is retried on the next ID.
        /// </summary>
        private static bool disableSpareRefill = false;
        private static bool ReloadSpareIds(string tableName)
        {
            ClsValdaren_db1.ClsIdregistery idr;
            // Reads the local row for this table and branch; false is returned when the lookup
            // fails or no row exists.
            if (!ClsValdaren_db1.ClsIdregistery.Functions.GetRecord(
                ClsValdaren_db1.ClsIdregistery.Column_Names.table_name + "='" + SqlQuote(tableName) + "' AND " + ClsValdaren_db1.ClsIdregistery.Column_Names.branch_id + "=" + branchId,
                out idr) || idr == null)
            {
                return false;
            }

            idr.ResetChangesFlags();

            // GetIDRange takes the table name and returns the start and size of a new block
            // through the two output parameters.
            List<SqlParameter> sqlParams = new List<SqlParameter>();

            SqlParameter sqlParam = new SqlParameter();
            sqlParam.ParameterName = "@tablename";
            sqlParam.SqlDbType = SqlDbType.VarChar;
            sqlParam.Direction = ParameterDirection.Input;
            sqlParam.Value = tableName;
            sqlParams.Add(sqlParam);

            sqlParam = new SqlParameter();
            sqlParam.ParameterName = "@newStart";
            sqlParam.SqlDbType = SqlDbType.BigInt;
            sqlParam.Value = DBNull.Value;
            sqlParam.Direction = ParameterDirection.Output;
            sqlParams.Add(sqlParam);

            sqlParam = new SqlParameter();
            sqlParam.ParameterName = "@range";
            sqlParam.SqlDbType = SqlDbType.BigInt;
            sqlParam.Value = DBNull.Value;
            sqlParam.Direction = ParameterDirection.Output;
            sqlParams.Add(sqlParam);

            // The procedure runs on the server connection, while the result is saved to the local
            // registry row by the Update below.
            System.Data.SqlClient.SqlConnection connSrvDtbs = new SqlConnection(ClsValdaren_db1_server.sqlEngine.ConnectionString);
            SqlCommand sqlCmdGetIDRange = new System.Data.SqlClient.SqlCommand("GetIDRange", connSrvDtbs);
            sqlCmdGetIDRange.CommandType = CommandType.StoredProcedure;
            sqlCmdGetIDRange.Parameters.AddRange(sqlParams.ToArray());
            sqlCmdGetIDRange.Connection.Open();
            sqlCmdGetIDRange.ExecuteNonQuery();
            sqlCmdGetIDRange.Connection.Close();

            // The spare range is inclusive: newStart 5000 with range 1000 gives spare_start 5000
            // and spare_end 5999. A DBNull output fails the cast and throws to the caller.
            idr.spare_start = (long)sqlCmdGetIDRange.Parameters["@newStart"].Value;
            idr.spare_end = idr.spare_start + (long)sqlCmdGetIDRange.Parameters["@range"].Value - 1;

            // The result reports whether the local row was saved; a false here stops all further
            // refills in TakeNewId.
            return idr.Update();

        }
        public static bool GetNewId(string tableName, out byte newId)
        {
            // 0 is the result when IsOctopus is false, and in that case the method still returns
            // true.
            newId = 0;

            long _newId;

            try
            {
                _newId = 0;
                if (IsOctopus)
                {
                    if (!TakeNewId(tableName, out _newId))
                        throw new Exception("Id read error");
                }
                // The cast keeps only the low byte in the default unchecked context; for example,
                // 300 becomes 44.
                newId = (byte)_newId;

                return true;
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
            return false;
        }
        public static bool GetNewId(string tableName, out short newId)
        {
            // -1 stays in newId whenever false is returned.
            newId = -1;

            long _newId;

            try
            {
                _newId = -1;
                if (!TakeNewId(tableName, out _newId))
                    throw new Exception("Id read error");

                // Values above 32767 wrap in the default unchecked context; for example, 40000
                // becomes -25536.
                newId = (short)_newId;

                return true;
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
            return false;
        }
        public static bool GetNewId(string tableName, out int newId)
        {
            newId = -1;

            long _newId;

            try
            {
                // TakeNewId logs its own failures, so a failed call is logged twice: once with the
                // cause and once as Id read error.
                if (!TakeNewId(tableName, out _newId))
                    throw new Exception("Id read error");

                newId = (int)_newId;

                return true;
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
            return false;
        }

        public static bool GetNewId(string tableName, out long newId)
        {
            newId = -1;

            try
            {
                // newId is passed straight through, so on false it may hold the start_id that
                // TakeNewId read before failing, rather than -1.
                if (!TakeNewId(tableName, out newId))
                    throw new Exception("Id read error");

                return true;
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
            return false;
        }

        /// <summary>
        /// Returns the row's current start_id and saves start_id + 1, so start_id holds the next ID
        /// to hand out and end_id the last ID of the main range.
        /// </summary>
        private static bool TakeNewId(string tableName, out long newId)
        {
            newId = -1;
            ClsValdaren_db1.ClsIdregistery idr;

            // The replication flag is static and shared, so its value is saved here and restored
            // both after the update and in the catch block.
            bool old_replicationActive = ClsValdaren_db1.ClsIdregistery.replicationActive;
            try
            {
                // The condition reads like table_name='orders' AND branch_id=3; the name is
                // escaped with SqlQuote because GetRecord inserts it as raw SQL.
                if (!ClsValdaren_db1.ClsIdregistery.Functions.GetRecord(
                ClsValdaren_db1.ClsIdregistery.Column_Names.table_name + "='" + SqlQuote(tableName) + "' AND " + ClsValdaren_db1.ClsIdregistery.Column_Names.branch_id + "=" + branchId,
                out idr) || idr == null)
                {
                    throw new Exception("Id read error");
                }

                newId = idr.start_id;

                old_replicationActive = ClsValdaren_db1.ClsIdregistery.replicationActive;
                // For the transactions table the switch happens early, once end_id - start_id is
                // 10 or less. For example, with start 90 and end 100 this call returns 90 and IDs
                // 91 to 100 are left unused. With no spare range this fails even though IDs
                // remain.
                if (tableName == ClsValdaren_db1.Table_Names.transactions
                    && !((idr.end_id - idr.start_id) > 10))
                {
                    if (idr.spare_start != 0)
                    {

                        // start_id is set one below spare_start because the shared increment below
                        // adds one; the spare fields are zeroed to mark the spare range as
                        // consumed.
                        idr.start_id = idr.spare_start - 1;
                        idr.end_id = idr.spare_end;
                        idr.spare_start = 0;
                        idr.spare_end = 0;
                    }
                    else
                        throw new Exception("Spare range used up");
                }
                else
                    if (idr.start_id == idr.end_id)
                {
                    // For other tables the switch happens when the last ID of the main range is
                    // handed out. With start 100, end 100 and spare 500 to 599, this call returns
                    // 100 and the row becomes start 500, end 599 with no spare, so the next call
                    // returns 500.
                    if (idr.spare_start != 0)
                    {
                        idr.start_id = idr.spare_start - 1;
                        idr.end_id = idr.spare_end;
                        idr.spare_start = 0;
                        idr.spare_end = 0;
                    }
                    else
                        throw new Exception("Spare range used up");
                }
                else
                {
                    //disable the replication cause we don't watn to replicate no need, we increment by one each time
                    ClsValdaren_db1.ClsIdregistery.replicationActive = false;
                }
                // Only plain increments are saved with replication off; a range switch is saved
                // with the caller's replication setting.
                idr.start_id += 1;
                if (!idr.Update())
                {
                    throw new Exception("Id update error");
                }
                // When GetRecord or Update throws, the catch below restores the flag instead.
                ClsValdaren_db1.ClsIdregistery.replicationActive = old_replicationActive;//return repl state

                // For the transactions table the row is read again after saving, so the spare
                // check below uses the stored values; the if covers only this GetRecord call.
                if(tableName == ClsValdaren_db1.Table_Names.transactions)
                ClsValdaren_db1.ClsIdregistery.Functions.GetRecord(
                ClsValdaren_db1.ClsIdregistery.Column_Names.table_name + "='" + SqlQuote(tableName) + "' AND " + ClsValdaren_db1.ClsIdregistery.Column_Names.branch_id + "=" + branchId,
                out idr);

                // A spare range that is empty, whether just consumed or never loaded, is refilled
                // at once. A refill error is logged, but the ID already taken is still returned.
                if (idr.spare_start == 0 && !disableSpareRefill)
                {
                    try { disableSpareRefill = !ReloadSpareIds(tableName); }
                    catch (Exception refillEx) { LogError(refillEx); }
                }

                return true;
            }
            catch (Exception ex)
            {
                ClsValdaren_db1.ClsIdregistery.replicationActive = old_replicationActive;
                LogError(ex);
            }
            return false;
        }

        /// <summary>
        /// Returns true when any registry row for the table, on any branch, has new_start inside
        /// its main or spare range, bounds included; for example, 550 matches a row with spare 500
        /// to 599. Any error gives false, the same as no overlap.
        /// </summary>
        private static bool CheckExistsRanges(string tableName, long new_start)
        {
            string selectStatementString = @"SELECT * FROM dbo.idregistery 
                  WHERE table_name='" + SqlQuote(tableName) + @"'AND
                   ((start_id <= " + new_start + " AND end_id >= " + new_start + ") OR(spare_start <= " + new_start + " AND spare_end >= " + new_start + "))";


            ArrayList ids = new ArrayList();
            try
            {
                ClsValdaren_db1.sqlEngine.ReadData(selectStatementString, ref ids);

                if (ids.Count > 0)
                {
                    return true;

                }

                return false;

            }
            catch (Exception)
            {
            }
            return false;
        }
        #endregion
    }
}
