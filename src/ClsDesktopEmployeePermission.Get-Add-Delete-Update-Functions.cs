/*
 * Reads, inserts, updates and deletes rows of the [DesktopEmployeePermission] table by building
 * SQL text from its three columns perm_emp_id, perm_module and perm_type. Every read copies the
 * column values into an instance and into its OldData snapshot. Add and Update include only the
 * columns whose _changed flag is set. After a successful write, Add, Update and Delete replay the
 * same statement through Replicate when both replication switches are on. The *SqlCommands
 * variants queue statements into caller-owned parallel lists instead of running them. Most methods
 * report errors with a false return, a message box in debugMode, or a rethrow in
 * debugExceptionsMode.
 */
using System;
using System.Collections;
using System.Data;
using GenericDBEngine;
using System.Data.SqlClient;


public static partial class ClsFenmevik
{
    public partial class ClsDesktopEmployeePermission
    {
        /// <summary>
        /// Per-table replication switch. Add, Delete, Update and their *SqlCommands forms replicate
        /// only while both this field and ClsFenmevik.replicationActive are true. Inside this class
        /// the unqualified name resolves to this field, not to the outer one.
        /// </summary>
        public static bool replicationActive = true;

        /// <summary>
        /// Each property returns the column name exactly as it is written in the SQL below. That
        /// makes them suitable for the colName parameters of GetNext, GetPrevious, GetFirst and
        /// GetLast.
        /// </summary>
        public static class Column_Names
        {
            public static string perm_emp_id { get { return "perm_emp_id"; } }
            public static string perm_module { get { return "perm_module"; } }
            public static string perm_type { get { return "perm_type"; } }
        }

        #region private Class data members
        /// <summary>
        /// This class contains the old recorde data which is returned from the database so that ;
        /// you can check old data against new data before you update
        /// </summary>
        [Serializable()]
        class OldData
        {
            /// <summary>
            /// Filled by every read, and by Add and Update after they succeed. The types match the
            /// Convert.ToInt64 and Convert.ToInt16 conversions used when reading, and the 0
            /// defaults match what a NULL column yields.
            /// </summary>
            public long perm_emp_id = 0;
            public short perm_module = 0;
            public short perm_type = 0;
        };
        #endregion

        #region Functions - PUBLIC INTERFACE OF THE CLASS
        /// <summary>
        /// condition is pasted after WHERE as raw SQL and may carry its own ORDER BY, which GetNext
        /// and GetPrevious rely on, because only the first returned row is read. A matching row
        /// gives true with a filled new object. No match gives true with a null result. A failed
        /// query or conversion gives false with a null result, unless debugExceptionsMode rethrows.
        /// </summary>
        public bool GetRecord(
            string condition,
            out ClsDesktopEmployeePermission DesktopEmployeePermission)
        {
            string SqlStatementString = "SELECT * FROM [DesktopEmployeePermission]";
            SqlStatementString += " WHERE " + condition;
            DesktopEmployeePermission = new ClsDesktopEmployeePermission();
            try
            {
                SqlDataReader SqlDataReader;
                // Opens its own SqlEngine on connectionString rather than using the shared
                // sqlEngine that GetRecords, GetAll and the write methods use.
                SqlEngine sql = new SqlEngine(connectionString);
                if (!sql.ReadData(SqlStatementString, out SqlDataReader))
                    throw new Exception("Error in Get function");
                if (SqlDataReader.Read())
                {
                    // A NULL column becomes 0. A value outside the Int64 range here, or outside
                    // Int16 for the next two columns, makes Convert throw OverflowException, which
                    // lands in the catch and yields false.
                    if (!Convert.IsDBNull(SqlDataReader["perm_emp_id"]))
                        DesktopEmployeePermission.perm_emp_id = Convert.ToInt64(SqlDataReader["perm_emp_id"].ToString());
                    else
                        DesktopEmployeePermission.perm_emp_id = 0;
                    // Each value is mirrored into oldData right after it is read, so the snapshot
                    // equals the loaded row.
                    DesktopEmployeePermission.oldData.perm_emp_id = DesktopEmployeePermission.perm_emp_id;
                    if (!Convert.IsDBNull(SqlDataReader["perm_module"]))
                        DesktopEmployeePermission.perm_module = Convert.ToInt16(SqlDataReader["perm_module"].ToString());
                    else
                        DesktopEmployeePermission.perm_module = 0;
                    DesktopEmployeePermission.oldData.perm_module = DesktopEmployeePermission.perm_module;
                    if (!Convert.IsDBNull(SqlDataReader["perm_type"]))
                        DesktopEmployeePermission.perm_type = Convert.ToInt16(SqlDataReader["perm_type"].ToString());
                    else
                        DesktopEmployeePermission.perm_type = 0;
                    DesktopEmployeePermission.oldData.perm_type = DesktopEmployeePermission.perm_type;

                    // Called only after all three fields and their snapshot copies have been
                    // assigned.
                    DesktopEmployeePermission.ResetChangesFlags();

                }
                else
                    DesktopEmployeePermission = null;
                SqlDataReader.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Shared error policy: debugMode shows the message in a Windows Forms message box,
                // and debugExceptionsMode rethrows it. Otherwise execution falls through to the
                // false return below.
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }

            // Also clears the out value, which was set to a new object before the try.
            DesktopEmployeePermission = null;
            return false;
        }

        /// <summary>
        /// Reloads this instance from the row keyed by df_perm_emp_id and df_perm_module. Unlike
        /// the other overloads, a missing row counts as an error: the inner "Record not found"
        /// throw is caught and the method returns false.
        /// </summary>
        public bool GetRecord()
        {
            try
            {
                // Each key clause ends in " AND ", and the last five characters are cut off
                // afterwards. With df_perm_emp_id 12 and df_perm_module 3 this yields " WHERE
                // perm_emp_id='12' AND perm_module='3'". perm_type is not part of the key.
                string condition = " WHERE ";
                condition += "perm_emp_id='" + df_perm_emp_id.ToString() + "' AND ";
                condition += "perm_module='" + df_perm_module.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                string SqlStatementString = "SELECT * FROM [DesktopEmployeePermission]" + condition;
                try
                {
                    SqlDataReader SqlDataReader;
                    SqlEngine sql = new SqlEngine(connectionString);
                    if (!sql.ReadData(SqlStatementString, out SqlDataReader))
                        throw new Exception("Error in Get function");
                    if (SqlDataReader.Read())
                    {
                        if (!Convert.IsDBNull(SqlDataReader["perm_emp_id"]))
                            this.perm_emp_id = Convert.ToInt64(SqlDataReader["perm_emp_id"].ToString());
                        else
                            this.perm_emp_id = 0;
                        oldData.perm_emp_id = this.perm_emp_id;
                        if (!Convert.IsDBNull(SqlDataReader["perm_module"]))
                            this.perm_module = Convert.ToInt16(SqlDataReader["perm_module"].ToString());
                        else
                            this.perm_module = 0;
                        oldData.perm_module = this.perm_module;
                        if (!Convert.IsDBNull(SqlDataReader["perm_type"]))
                            this.perm_type = Convert.ToInt16(SqlDataReader["perm_type"].ToString());
                        else
                            this.perm_type = 0;
                        oldData.perm_type = this.perm_type;

                        ResetChangesFlags();
                    }
                    else
                    {
                        // Closed here because the throw below skips the Close that follows the
                        // if/else.
                        SqlDataReader.Close();
                        throw new Exception("Record not found");
                    }
                    SqlDataReader.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Receives whatever the inner catch rethrows in debugExceptionsMode, so with
                // debugMode also on, the message box appears a second time before the exception is
                // rethrown again. It also receives anything thrown while building the condition.
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
                return false;
            }

        }

        /// <summary>
        /// Uses the same key lookup as GetRecord(), but fills a new object built from the current
        /// key values instead of this instance. A missing row gives true with a null result.
        /// </summary>
        public bool GetRecord(out ClsDesktopEmployeePermission DesktopEmployeePermission)
        {
            string condition = " WHERE ";
            condition += "perm_emp_id='" + df_perm_emp_id.ToString() + "' AND ";
            condition += "perm_module='" + df_perm_module.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);
            DesktopEmployeePermission = new ClsDesktopEmployeePermission(df_perm_emp_id, df_perm_module);
            string SqlStatementString = "SELECT * FROM [DesktopEmployeePermission]" + condition;
            try
            {
                SqlDataReader SqlDataReader;
                SqlEngine sql = new SqlEngine(connectionString);
                if (!sql.ReadData(SqlStatementString, out SqlDataReader))
                    throw new Exception("Error in Get function");
                if (SqlDataReader.Read())
                {
                    if (!Convert.IsDBNull(SqlDataReader["perm_emp_id"]))
                        DesktopEmployeePermission.perm_emp_id = Convert.ToInt64(SqlDataReader["perm_emp_id"].ToString());
                    else
                        DesktopEmployeePermission.perm_emp_id = 0;
                    DesktopEmployeePermission.oldData.perm_emp_id = DesktopEmployeePermission.perm_emp_id;
                    if (!Convert.IsDBNull(SqlDataReader["perm_module"]))
                        DesktopEmployeePermission.perm_module = Convert.ToInt16(SqlDataReader["perm_module"].ToString());
                    else
                        DesktopEmployeePermission.perm_module = 0;
                    DesktopEmployeePermission.oldData.perm_module = DesktopEmployeePermission.perm_module;
                    if (!Convert.IsDBNull(SqlDataReader["perm_type"]))
                        DesktopEmployeePermission.perm_type = Convert.ToInt16(SqlDataReader["perm_type"].ToString());
                    else
                        DesktopEmployeePermission.perm_type = 0;
                    DesktopEmployeePermission.oldData.perm_type = DesktopEmployeePermission.perm_type;

                    DesktopEmployeePermission.ResetChangesFlags();
                }
                else
                    DesktopEmployeePermission = null;
                SqlDataReader.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }

            DesktopEmployeePermission = null;
            return false;
        }

        /// <summary>
        /// Reads every row matching condition through the shared sqlEngine into an ArrayList of new
        /// objects, each with its snapshot filled. An empty result gives true with an empty list.
        /// On failure it returns false, and the list, created before the try, keeps any records
        /// added before the failure.
        /// </summary>
        public bool GetRecords(
            string condition,
            out ArrayList DesktopEmployeePermissionRecords)
        {
            DesktopEmployeePermissionRecords = new ArrayList();
            ClsDesktopEmployeePermission temp;
            string SqlStatementString = "SELECT * FROM [DesktopEmployeePermission]";
            SqlStatementString += " WHERE " + condition;
            try
            {
                SqlDataReader SqlDataReader;
                if (!sqlEngine.ReadData(SqlStatementString, out SqlDataReader))
                    throw new Exception("Error in Get function");
                while (SqlDataReader.Read())
                {
                    temp = new ClsDesktopEmployeePermission();
                    if (!Convert.IsDBNull(SqlDataReader["perm_emp_id"]))
                        temp.perm_emp_id = Convert.ToInt64(SqlDataReader["perm_emp_id"].ToString());
                    else
                        temp.perm_emp_id = 0;
                    temp.oldData.perm_emp_id = temp.perm_emp_id;
                    if (!Convert.IsDBNull(SqlDataReader["perm_module"]))
                        temp.perm_module = Convert.ToInt16(SqlDataReader["perm_module"].ToString());
                    else
                        temp.perm_module = 0;
                    temp.oldData.perm_module = temp.perm_module;
                    if (!Convert.IsDBNull(SqlDataReader["perm_type"]))
                        temp.perm_type = Convert.ToInt16(SqlDataReader["perm_type"].ToString());
                    else
                        temp.perm_type = 0;
                    temp.oldData.perm_type = temp.perm_type;

                    temp.ResetChangesFlags();
                    DesktopEmployeePermissionRecords.Add(temp);

                }
                SqlDataReader.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }

            return false;
        }

        /// <summary>
        /// Works like GetRecords with no WHERE clause, so it loads every row of the table in the
        /// order the reader returns them.
        /// </summary>
        public bool GetAll(
            out ArrayList DesktopEmployeePermissionRecords)
        {
            DesktopEmployeePermissionRecords = new ArrayList();
            ClsDesktopEmployeePermission temp;
            string SqlStatementString = "SELECT * FROM [DesktopEmployeePermission]";
            try
            {
                SqlDataReader SqlDataReader;
                if (!sqlEngine.ReadData(SqlStatementString, out SqlDataReader))
                    throw new Exception("Error in Get function");
                while (SqlDataReader.Read())
                {
                    temp = new ClsDesktopEmployeePermission();
                    if (!Convert.IsDBNull(SqlDataReader["perm_emp_id"]))
                        temp.perm_emp_id = Convert.ToInt64(SqlDataReader["perm_emp_id"].ToString());
                    else
                        temp.perm_emp_id = 0;
                    temp.oldData.perm_emp_id = temp.perm_emp_id;
                    if (!Convert.IsDBNull(SqlDataReader["perm_module"]))
                        temp.perm_module = Convert.ToInt16(SqlDataReader["perm_module"].ToString());
                    else
                        temp.perm_module = 0;
                    temp.oldData.perm_module = temp.perm_module;
                    if (!Convert.IsDBNull(SqlDataReader["perm_type"]))
                        temp.perm_type = Convert.ToInt16(SqlDataReader["perm_type"].ToString());
                    else
                        temp.perm_type = 0;
                    temp.oldData.perm_type = temp.perm_type;

                    temp.ResetChangesFlags();
                    DesktopEmployeePermissionRecords.Add(temp);

                }
                SqlDataReader.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }

            return false;
        }

        /// <summary>
        /// Finds the row whose colName value follows cmpValue. The condition compares against a
        /// quoted literal and sorts ascending, and GetRecord keeps only the first row, which is the
        /// smallest value above cmpValue. Single quotes are doubled and null counts as empty, so
        /// ab'c becomes colName&gt;'ab''c'. colName itself is inserted unquoted. No following row
        /// gives true with a null result.
        /// </summary>
        public bool GetNext(
            string colName,
            string cmpValue,
            out ClsDesktopEmployeePermission nextRecord)
        {
            return this.GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);

        }

        /// <summary>
        /// Adds sqlCondition, as written, with AND before the ORDER BY, so the next row is searched
        /// only among rows that also match it.
        /// </summary>
        public bool GetNext(
            string colName,
            string cmpValue,
            string sqlCondition,
            out ClsDesktopEmployeePermission nextRecord)
        {
            return this.GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);

        }

        /// <summary>
        /// Mirror of GetNext, using less-than and descending order, so the single row GetRecord
        /// keeps has the largest colName value below cmpValue. For example, values A, C and F with
        /// cmpValue F give the row holding C.
        /// </summary>
        public bool GetPrevious(
            string colName,
            string cmpValue,
            out ClsDesktopEmployeePermission prevRecord)
        {
            return this.GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);

        }

        /// <summary>
        /// Same as the other GetPrevious, with sqlCondition ANDed in before the ORDER BY.
        /// </summary>
        public bool GetPrevious(
            string colName,
            string cmpValue,
            string sqlCondition,
            out ClsDesktopEmployeePermission prevRecord)
        {
            return this.GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Orders the whole table by colName and hands the open reader to the reader-based
        /// GetRecord overload to build the first record. There is no try/catch here. A failed
        /// ReadData returns false, a false from that overload throws, and any exception reaches the
        /// caller without the debugMode handling the other methods use.
        /// </summary>
        public bool GetFirst(
            string colName,
            out ClsDesktopEmployeePermission firstRecord)
        {
            string SqlStatementString = "SELECT * FROM [DesktopEmployeePermission]" + " ORDER BY " + colName;
            firstRecord = null;
            SqlDataReader SqlDataReader;
            if (!sqlEngine.ReadData(SqlStatementString, out SqlDataReader))
                return false;
            if (!this.GetRecord(SqlDataReader, out firstRecord))
                throw new Exception("Error in Get function");
            SqlDataReader.Close();
            return true;

        }

        /// <summary>
        /// Same as GetFirst, with sqlCondition as the WHERE clause.
        /// </summary>
        public bool GetFirst(
            string colName,
            string sqlCondition,
            out ClsDesktopEmployeePermission firstRecord)
        {
            string SqlStatementString = "SELECT * FROM [DesktopEmployeePermission]" + " WHERE " + sqlCondition + " ORDER BY " + colName;
            firstRecord = null;
            SqlDataReader SqlDataReader;
            if (!sqlEngine.ReadData(SqlStatementString, out SqlDataReader))
                return false;
            if (!this.GetRecord(SqlDataReader, out firstRecord))
                throw new Exception("Error in Get function");
            SqlDataReader.Close();
            return true;

        }

        /// <summary>
        /// Sorts descending, so the record built is the one with the largest colName value. Errors
        /// behave as in GetFirst.
        /// </summary>
        public bool GetLast(
            string colName,
            out ClsDesktopEmployeePermission lastRecord)
        {
            string SqlStatementString = "SELECT * FROM [DesktopEmployeePermission]" + " ORDER BY " + colName + " DESC";
            lastRecord = null;
            SqlDataReader SqlDataReader;
            if (!sqlEngine.ReadData(SqlStatementString, out SqlDataReader))
                return false;
            if (!this.GetRecord(SqlDataReader, out lastRecord))
                throw new Exception("Error in Get function");
            SqlDataReader.Close();
            return true;

        }

        /// <summary>
        /// GetLast restricted to rows matching sqlCondition.
        /// </summary>
        public bool GetLast(
            string colName,
            string sqlCondition,
            out ClsDesktopEmployeePermission lastRecord)
        {
            string SqlStatementString = "SELECT * FROM [DesktopEmployeePermission]" + " WHERE " + sqlCondition + " ORDER BY " + colName + " DESC";
            lastRecord = null;
            SqlDataReader SqlDataReader;
            if (!sqlEngine.ReadData(SqlStatementString, out SqlDataReader))
                return false;
            if (!this.GetRecord(SqlDataReader, out lastRecord))
                throw new Exception("Error in Get function");
            SqlDataReader.Close();
            return true;

        }

        /// <summary>
        /// Inserts this object as a new row, listing only the columns whose _changed flag is set.
        /// Columns left out get whatever the table supplies. With nothing flagged, it returns true
        /// without touching the database or replicating.
        /// </summary>
        public bool Add()
        {
            string SqlStatementString = "";
            string columns = "";
            string values = "";
            ArrayList Params = new ArrayList();
            try
            {
                // Each value is written as an N'...' literal followed by a comma. With perm_emp_id
                // 12 and perm_type 2 flagged, the statement becomes INSERT INTO
                // [DesktopEmployeePermission] (perm_emp_id,perm_type) VALUES (N'12',N'2').
                if (perm_emp_id_changed)
                {
                    columns += "perm_emp_id,";
                    values += "N'" + perm_emp_id + "',";
                }
                if (perm_module_changed)
                {
                    columns += "perm_module,";
                    values += "N'" + perm_module + "',";
                }
                if (perm_type_changed)
                {
                    columns += "perm_type,";
                    values += "N'" + perm_type + "',";
                }

                if (columns == "") return true;

                // Drops the trailing comma from both lists. Neither string can be empty here,
                // because the check above has already returned in that case.
                columns = columns.Substring(0, columns.Length - 1);
                values = values.Substring(0, values.Length - 1);

                SqlStatementString = "INSERT INTO [DesktopEmployeePermission]" +
                    " (" + columns + ") VALUES (" + values + ")";
                if (Params.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(SqlStatementString))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }

                else
                    if (!sqlEngine.NonQueryCommand(SqlStatementString, Params))
                    throw new Exception("Error in Add function, can not execute sql statement");

                // Runs only after the insert succeeded, so the snapshot matches what was stored.
                oldData.perm_emp_id = perm_emp_id; oldData.perm_module = perm_module; oldData.perm_type = perm_type;

                this.ResetChangesFlags();
                // Replication follows the local insert and needs both switches on, so a failed
                // insert never reaches Replicate.
                if (replicationActive)
                    if (ClsFenmevik.replicationActive)
                    {
                        if (Params.Count == 0)
                            Replicate(SqlStatementString);
                        else
                            Replicate(SqlStatementString, Params);
                    }
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
                return false;
            }
        }

        /// <summary>
        /// Builds the same INSERT as Add, but appends it to transactions, and its parameter list to
        /// parameters at the same index, instead of executing it. The snapshot and flags are
        /// updated as soon as the statement is queued, not when the batch later runs. With
        /// replication on, the replicated form is queued into the same lists through
        /// ReplicateSqlCommands.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string SqlStatementString = "";
            string columns = "";
            string values = "";
            ArrayList Params = new ArrayList();
            try
            {
                if (perm_emp_id_changed)
                {
                    columns += "perm_emp_id,";
                    values += "N'" + perm_emp_id + "',";
                }
                if (perm_module_changed)
                {
                    columns += "perm_module,";
                    values += "N'" + perm_module + "',";
                }
                if (perm_type_changed)
                {
                    columns += "perm_type,";
                    values += "N'" + perm_type + "',";
                }

                if (columns == "") return true;

                columns = columns.Substring(0, columns.Length - 1);
                values = values.Substring(0, values.Length - 1);

                SqlStatementString = "INSERT INTO [DesktopEmployeePermission]" +
                    " (" + columns + ") VALUES (" + values + ")";
                // Each statement gets exactly one entry in parameters, which keeps the two lists
                // the same length and index-aligned.
                transactions.Add(SqlStatementString);
                parameters.Add(Params);

                oldData.perm_emp_id = perm_emp_id; oldData.perm_module = perm_module; oldData.perm_type = perm_type;

                this.ResetChangesFlags();
                if (replicationActive)
                    if (ClsFenmevik.replicationActive)
                    {
                        if (Params.Count == 0)
                            ReplicateSqlCommands(SqlStatementString, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(SqlStatementString, Params, ref transactions, ref parameters);
                    }
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
                return false;
            }
        }

        /// <summary>
        /// Deletes the row keyed by perm_emp_id and perm_module; for example, 12 and 3 give DELETE
        /// FROM [DesktopEmployeePermission] WHERE perm_emp_id='12' AND perm_module='3'. It keys on
        /// these fields rather than on df_perm_emp_id and df_perm_module as Update does, and it
        /// leaves oldData unchanged.
        /// </summary>
        public bool Delete()
        {
            string SqlStatementString = "DELETE FROM [DesktopEmployeePermission] WHERE " +
            "perm_emp_id='" + perm_emp_id + "' AND " +
            "perm_module='" + perm_module + "' AND ";
            // remove the last " AND "
            SqlStatementString = SqlStatementString.Substring(0, SqlStatementString.Length - 5);
            try
            {
                if (!sqlEngine.NonQueryCommand(SqlStatementString))
                    throw new Exception("Error in Delete function");
                // Flags are reset only after a successful delete, and the same statement is
                // replicated afterwards.
                this.ResetChangesFlags();
                if (replicationActive)
                    if (ClsFenmevik.replicationActive) Replicate(SqlStatementString);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;
        }

        /// <summary>
        /// Queues the same DELETE instead of running it, adding an empty parameter list to keep
        /// parameters aligned with transactions. Unlike Delete, it does not reset the change flags.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string SqlStatementString = "DELETE FROM [DesktopEmployeePermission] WHERE " +
            "perm_emp_id='" + perm_emp_id + "' AND " +
            "perm_module='" + perm_module + "' AND ";
            // remove the last " AND "
            SqlStatementString = SqlStatementString.Substring(0, SqlStatementString.Length - 5);
            try
            {
                transactions.Add(SqlStatementString);
                parameters.Add(new ArrayList());
                // The replicated DELETE is queued right after the local one, in the same lists.
                if (replicationActive)
                    if (ClsFenmevik.replicationActive) ReplicateSqlCommands(SqlStatementString, ref transactions, ref parameters);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;
        }

        /// <summary>
        /// Updates the row identified by df_perm_emp_id and df_perm_module, setting only the
        /// columns whose _changed flag is set. Both SET and WHERE use the current values, not
        /// oldData. With nothing flagged, it returns true without running SQL.
        /// </summary>
        public bool Update()
        {
            string sqlStatement = "UPDATE [DesktopEmployeePermission] SET ";
            ArrayList Params = new ArrayList();
            try
            {

                // update any thaat has been changed
                string newValues = "";
                // For example, with only perm_type flagged and set to 4 on key 12 and 3, the
                // statement becomes UPDATE [DesktopEmployeePermission] SET perm_type=N'4' WHERE
                // perm_emp_id='12' AND perm_module='3'.
                if (perm_emp_id_changed)
                {
                    newValues += "perm_emp_id=N'" + df_perm_emp_id + "',";
                }
                if (perm_module_changed)
                {
                    newValues += "perm_module=N'" + df_perm_module + "',";
                }
                if (perm_type_changed)
                {
                    newValues += "perm_type=N'" + df_perm_type + "',";
                }

                if (newValues == "") return true;

                sqlStatement += newValues;
                // remove any trailing ',' and add the WHERE
                if (sqlStatement[sqlStatement.Length - 1] == ',')
                    sqlStatement = sqlStatement.Substring(0, sqlStatement.Length - 1);

                string condition = " WHERE ";
                condition += "perm_emp_id='" + df_perm_emp_id.ToString() + "' AND ";
                condition += "perm_module='" + df_perm_module.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                sqlStatement += condition;
                if (Params.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(sqlStatement))
                        throw new Exception("Error in Update function");
                }

                else
                    if (!sqlEngine.NonQueryCommand(sqlStatement, Params))
                    throw new Exception("Error in Update function");
                // After a successful update, copies perm_emp_id, perm_module and perm_type into
                // the snapshot, then resets the flags. If both switches are on, the UPDATE is
                // replicated.
                oldData.perm_emp_id = perm_emp_id; oldData.perm_module = perm_module; oldData.perm_type = perm_type;

                this.ResetChangesFlags();
                if (replicationActive)
                    if (ClsFenmevik.replicationActive)
                    {
                        if (Params.Count == 0)
                            Replicate(sqlStatement);
                        else
                            Replicate(sqlStatement, Params);
                    }
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
                return false;
            }
        }

        /// <summary>
        /// Queues the UPDATE that Update would run into the parallel transactions and parameters
        /// lists. As in AddSqlCommands, the snapshot and flags are updated when the statement is
        /// queued, and replication is queued into the same lists.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlStatement = "UPDATE [DesktopEmployeePermission] SET ";
            ArrayList Params = new ArrayList();
            try
            {

                // update any thaat has been changed
                string newValues = "";
                if (perm_emp_id_changed)
                {
                    newValues += "perm_emp_id=N'" + df_perm_emp_id + "',";
                }
                if (perm_module_changed)
                {
                    newValues += "perm_module=N'" + df_perm_module + "',";
                }
                if (perm_type_changed)
                {
                    newValues += "perm_type=N'" + df_perm_type + "',";
                }

                if (newValues == "") return true;

                sqlStatement += newValues;
                // remove any trailing ',' and add the WHERE
                if (sqlStatement[sqlStatement.Length - 1] == ',')
                    sqlStatement = sqlStatement.Substring(0, sqlStatement.Length - 1);

                string condition = " WHERE ";
                condition += "perm_emp_id='" + df_perm_emp_id.ToString() + "' AND ";
                condition += "perm_module='" + df_perm_module.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                sqlStatement += condition;
                transactions.Add(sqlStatement);
                parameters.Add(Params);
                oldData.perm_emp_id = perm_emp_id; oldData.perm_module = perm_module; oldData.perm_type = perm_type;

                this.ResetChangesFlags();
                if (replicationActive)
                    if (ClsFenmevik.replicationActive)
                    {
                        if (Params.Count == 0)
                            ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(sqlStatement, Params, ref transactions, ref parameters);
                    }
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Static forms of the read methods for callers without an instance. They use the same
        /// static connectionString, sqlEngine, debugMode and debugExceptionsMode as the instance
        /// methods and return results the same way.
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// Like the instance GetRecord(condition, out): it opens its own SqlEngine, reads the
            /// first row only, and returns true with null when nothing matches.
            /// </summary>
            public static bool GetRecord(
                string condition,
                out ClsDesktopEmployeePermission DesktopEmployeePermission)
            {
                DesktopEmployeePermission = new ClsDesktopEmployeePermission();
                string SqlStatementString = "SELECT * FROM [DesktopEmployeePermission]";
                SqlStatementString += " WHERE " + condition;
                try
                {
                    SqlDataReader SqlDataReader;
                    SqlEngine sql = new SqlEngine(connectionString);
                    if (!sql.ReadData(SqlStatementString, out SqlDataReader))
                        throw new Exception("Error in Get function");
                    if (SqlDataReader.Read())
                    {
                        if (!Convert.IsDBNull(SqlDataReader["perm_emp_id"]))
                            DesktopEmployeePermission.perm_emp_id = Convert.ToInt64(SqlDataReader["perm_emp_id"].ToString());
                        else
                            DesktopEmployeePermission.perm_emp_id = 0;
                        DesktopEmployeePermission.oldData.perm_emp_id = DesktopEmployeePermission.perm_emp_id;
                        if (!Convert.IsDBNull(SqlDataReader["perm_module"]))
                            DesktopEmployeePermission.perm_module = Convert.ToInt16(SqlDataReader["perm_module"].ToString());
                        else
                            DesktopEmployeePermission.perm_module = 0;
                        DesktopEmployeePermission.oldData.perm_module = DesktopEmployeePermission.perm_module;
                        if (!Convert.IsDBNull(SqlDataReader["perm_type"]))
                            DesktopEmployeePermission.perm_type = Convert.ToInt16(SqlDataReader["perm_type"].ToString());
                        else
                            DesktopEmployeePermission.perm_type = 0;
                        DesktopEmployeePermission.oldData.perm_type = DesktopEmployeePermission.perm_type;

                        DesktopEmployeePermission.ResetChangesFlags();
                    }
                    else
                        DesktopEmployeePermission = null;
                    SqlDataReader.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }

                DesktopEmployeePermission = null;
                return false;
            }

            /// <summary>
            /// Like the instance GetRecords, reading through the shared sqlEngine.
            /// </summary>
            public static bool GetRecords(
                string condition,
                out ArrayList DesktopEmployeePermissionRecords)
            {
                DesktopEmployeePermissionRecords = new ArrayList();
                ClsDesktopEmployeePermission temp;
                string SqlStatementString = "SELECT * FROM [DesktopEmployeePermission]";
                SqlStatementString += " WHERE " + condition;
                try
                {
                    SqlDataReader SqlDataReader;
                    if (!sqlEngine.ReadData(SqlStatementString, out SqlDataReader))
                        throw new Exception("Error in Get function");
                    while (SqlDataReader.Read())
                    {
                        temp = new ClsDesktopEmployeePermission();
                        if (!Convert.IsDBNull(SqlDataReader["perm_emp_id"]))
                            temp.perm_emp_id = Convert.ToInt64(SqlDataReader["perm_emp_id"].ToString());
                        else
                            temp.perm_emp_id = 0;
                        temp.oldData.perm_emp_id = temp.perm_emp_id;
                        if (!Convert.IsDBNull(SqlDataReader["perm_module"]))
                            temp.perm_module = Convert.ToInt16(SqlDataReader["perm_module"].ToString());
                        else
                            temp.perm_module = 0;
                        temp.oldData.perm_module = temp.perm_module;
                        if (!Convert.IsDBNull(SqlDataReader["perm_type"]))
                            temp.perm_type = Convert.ToInt16(SqlDataReader["perm_type"].ToString());
                        else
                            temp.perm_type = 0;
                        temp.oldData.perm_type = temp.perm_type;

                        temp.ResetChangesFlags();
                        DesktopEmployeePermissionRecords.Add(temp);
                    }
                    SqlDataReader.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }

                return false;
            }

            public static bool GetAll(
                out ArrayList DesktopEmployeePermissionRecords)
            {
                DesktopEmployeePermissionRecords = new ArrayList();
                ClsDesktopEmployeePermission temp;
                string SqlStatementString = "SELECT * FROM [DesktopEmployeePermission]";
                try
                {
                    SqlDataReader SqlDataReader;
                    if (!sqlEngine.ReadData(SqlStatementString, out SqlDataReader))
                        throw new Exception("Error in Get function");
                    while (SqlDataReader.Read())
                    {
                        temp = new ClsDesktopEmployeePermission();
                        if (!Convert.IsDBNull(SqlDataReader["perm_emp_id"]))
                            temp.perm_emp_id = Convert.ToInt64(SqlDataReader["perm_emp_id"].ToString());
                        else
                            temp.perm_emp_id = 0;
                        temp.oldData.perm_emp_id = temp.perm_emp_id;
                        if (!Convert.IsDBNull(SqlDataReader["perm_module"]))
                            temp.perm_module = Convert.ToInt16(SqlDataReader["perm_module"].ToString());
                        else
                            temp.perm_module = 0;
                        temp.oldData.perm_module = temp.perm_module;
                        if (!Convert.IsDBNull(SqlDataReader["perm_type"]))
                            temp.perm_type = Convert.ToInt16(SqlDataReader["perm_type"].ToString());
                        else
                            temp.perm_type = 0;
                        temp.oldData.perm_type = temp.perm_type;

                        temp.ResetChangesFlags();
                        DesktopEmployeePermissionRecords.Add(temp);
                    }
                    SqlDataReader.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }

                return false;
            }
        }
    }
}
