/*
 * Loads, navigates, inserts, updates and deletes rows of the productAttributes table by building
 * SQL text and running it through ClsFenmevik.sqlEngine. The readers map each row onto a
 * ClsProductAttributes object, copy its values into the OldData snapshot and clear the change
 * flags, so that Add and Update later emit only the columns flagged since. Add, Update and Delete
 * each have a twin ending in SqlCommands that appends the statement and its parameter list to
 * caller-owned lists instead of executing it. Writes are replicated only when both the global and
 * the class-level replicationActive flags are true. Methods with a try block show errors in
 * debugMode, rethrow them in debugExceptionsMode, and otherwise return false.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using GenericDBEngine;
using System.Windows.Forms;

/// <summary>
/// Summary description for commonly accessed data fields
/// </summary>
public static partial class ClsFenmevik
{
    public partial class ClsProductAttributes
    {
        #region Attributes

        /// <summary>
        /// Last values known to match the database. The readers fill it from each row, and Add,
        /// Update and their SqlCommands twins copy the current values into it after writing or
        /// queuing. The ids default to 0 and the nullable columns to null.
        /// </summary>
        [Serializable]
        private class OldData
        {
            public long pa_pl_id = 0;
            public long pa_luv_id = 0;
            public long pa_title_id = 0;
            public Nullable<Int32> pa_order = null;
            public Nullable<Int32> status = null;
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// Class-level switch checked together with ClsFenmevik.replicationActive; both must be
        /// true for Add, Update, Delete and their SqlCommands twins to replicate. Being static, it
        /// applies to every ClsProductAttributes instance at once.
        /// </summary>
        public static bool replicationActive = true;

        /// <summary>
        /// Doubles each single quote so that the value can sit inside a '...' literal, e.g. it's
        /// becomes it''s; null passes through as null. It is called only by GetNext and
        /// GetPrevious, and only on cmpValue.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            if (value == null)
                return null;
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Appends condition after WHERE, so it must be a non-empty SQL predicate written by the
        /// caller. Each row becomes a new object: NULL ids map to 0, NULL pa_order and status map
        /// to null, and every value is parsed from its text form. If an exception stops the loop
        /// midway, the list keeps the rows already added and the method returns false unless the
        /// exception is rethrown.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList productAttributesRecords)
        {
            productAttributesRecords = new ArrayList();
            ClsProductAttributes productAttributes;

            string sqlStr1 = "SELECT * FROM [productAttributes]";
            sqlStr1 = sqlStr1 + " WHERE " + condition;

            SqlDataReader reader;
            try
            {
                if (!ClsFenmevik.sqlEngine.ReadData(sqlStr1, out reader))
                    throw new Exception("Error in Get function");

                // One object per row; the reader is forward-only, so rows are added in the order
                // the database returns them.
                while (reader.Read())
                {
                    productAttributes = new ClsProductAttributes();
                    if (!(Convert.IsDBNull(reader["pa_pl_id"])))
                    {
                        // Parses through the text form; a value that is not a valid Int64 throws
                        // and ends the whole load in the catch below.
                        productAttributes.pa_pl_id = Convert.ToInt64(reader["pa_pl_id"].ToString());
                    }
                    else
                        productAttributes.pa_pl_id = 0;
                    // Mirror each loaded value into oldData so that the snapshot equals the row as
                    // read.
                    productAttributes.oldData.pa_pl_id = productAttributes.pa_pl_id;
                    if (!(Convert.IsDBNull(reader["pa_luv_id"])))
                    {
                        productAttributes.pa_luv_id = Convert.ToInt64(reader["pa_luv_id"].ToString());
                    }
                    else
                        productAttributes.pa_luv_id = 0;
                    productAttributes.oldData.pa_luv_id = productAttributes.pa_luv_id;
                    if (!(Convert.IsDBNull(reader["pa_title_id"])))
                    {
                        productAttributes.pa_title_id = Convert.ToInt64(reader["pa_title_id"].ToString());
                    }
                    else
                        productAttributes.pa_title_id = 0;
                    productAttributes.oldData.pa_title_id = productAttributes.pa_title_id;
                    if (!(Convert.IsDBNull(reader["pa_order"])))
                    {
                        // pa_order and status are nullable, so NULL maps to null here rather than
                        // to 0.
                        productAttributes.pa_order = Convert.ToInt32(reader["pa_order"].ToString());
                    }
                    else
                        productAttributes.pa_order = null;
                    productAttributes.oldData.pa_order = productAttributes.pa_order;
                    if (!(Convert.IsDBNull(reader["status"])))
                    {
                        productAttributes.status = Convert.ToInt32(reader["status"].ToString());
                    }
                    else
                        productAttributes.status = null;
                    productAttributes.oldData.status = productAttributes.status;

                    // Clears the change flags so that a freshly loaded record reports no pending
                    // edits to Add or Update.
                    productAttributes.ResetChangesFlags();
                    productAttributesRecords.Add(productAttributes);
                }

                reader.Close();
                return true;
            }
            catch (Exception f)
            {
                if (ClsFenmevik.debugMode)
                    System.Windows.Forms.MessageBox.Show(f.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw f;

            }
            return false;
        }

        /// <summary>
        /// Same row mapping as GetRecords but with no WHERE clause, so every row of the table ends
        /// up in the list.
        /// </summary>
        public bool GetAll(out ArrayList productAttributesRecords)
        {
            productAttributesRecords = new ArrayList();
            ClsProductAttributes productAttributes;

            string sqlStr1 = "SELECT * FROM [productAttributes]";

            SqlDataReader reader;
            try
            {
                if (!ClsFenmevik.sqlEngine.ReadData(sqlStr1, out reader))
                    throw new Exception("Error in Get function");

                while (reader.Read())
                {
                    productAttributes = new ClsProductAttributes();
                    if (!(Convert.IsDBNull(reader["pa_pl_id"])))
                    {
                        productAttributes.pa_pl_id = Convert.ToInt64(reader["pa_pl_id"].ToString());
                    }
                    else
                        productAttributes.pa_pl_id = 0;
                    productAttributes.oldData.pa_pl_id = productAttributes.pa_pl_id;
                    if (!(Convert.IsDBNull(reader["pa_luv_id"])))
                    {
                        productAttributes.pa_luv_id = Convert.ToInt64(reader["pa_luv_id"].ToString());
                    }
                    else
                        productAttributes.pa_luv_id = 0;
                    productAttributes.oldData.pa_luv_id = productAttributes.pa_luv_id;
                    if (!(Convert.IsDBNull(reader["pa_title_id"])))
                    {
                        productAttributes.pa_title_id = Convert.ToInt64(reader["pa_title_id"].ToString());
                    }
                    else
                        productAttributes.pa_title_id = 0;
                    productAttributes.oldData.pa_title_id = productAttributes.pa_title_id;
                    if (!(Convert.IsDBNull(reader["pa_order"])))
                    {
                        productAttributes.pa_order = Convert.ToInt32(reader["pa_order"].ToString());
                    }
                    else
                        productAttributes.pa_order = null;
                    productAttributes.oldData.pa_order = productAttributes.pa_order;
                    if (!(Convert.IsDBNull(reader["status"])))
                    {
                        productAttributes.status = Convert.ToInt32(reader["status"].ToString());
                    }
                    else
                        productAttributes.status = null;
                    productAttributes.oldData.status = productAttributes.status;

                    productAttributes.ResetChangesFlags();
                    productAttributesRecords.Add(productAttributes);
                }

                reader.Close();
                return true;
            }
            catch (Exception f)
            {
                if (ClsFenmevik.debugMode)
                    System.Windows.Forms.MessageBox.Show(f.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw f;

            }
            return false;
        }

        /// <summary>
        /// Finds the record after cmpValue in colName order: the condition keeps values greater
        /// than cmpValue and the ORDER BY puts the smallest of them first. For example, colName
        /// pa_order and cmpValue 5 give pa_order&gt;'5' ORDER BY pa_order. colName is inserted
        /// unescaped, so it must be a real column name, such as one from Column_Names.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsProductAttributes nextRecord)
        {
            return GetRecord(colName + ">'" + EscapeSqlValue(cmpValue) + "' ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Same as the overload above with sqlCondition ANDed in before the ORDER BY; sqlCondition
        /// is inserted exactly as written.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsProductAttributes nextRecord)
        {
            return GetRecord(colName + ">'" + EscapeSqlValue(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Mirror of GetNext: the less-than test plus descending order puts the largest value below
        /// cmpValue first, e.g. pa_order&lt;'5' ORDER BY pa_order DESC.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsProductAttributes prevRecord)
        {
            return GetRecord(colName + "<'" + EscapeSqlValue(cmpValue) + "' ORDER BY " + colName + " DESC", out prevRecord);
        }

        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsProductAttributes prevRecord)
        {
            return GetRecord(colName + "<'" + EscapeSqlValue(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Returns false only when the read cannot be started. A failure in GetRecord(reader, ...)
        /// throws instead, and no try block here catches it. firstRecord is preset to null so that
        /// it is assigned on every path.
        /// </summary>
        public bool GetFirst(string colName, out ClsProductAttributes firstRecord)
        {
            firstRecord = null;
            SqlDataReader reader;
            // No WHERE here: the whole table is sorted by colName and only the first row read is
            // mapped.
            if (!ClsFenmevik.sqlEngine.ReadData("SELECT * FROM [productAttributes] ORDER BY " + colName, out reader))
                return false;

            if (!GetRecord(reader, out firstRecord))
                throw new Exception("Error in Get function");
            reader.Close();
            return true;

        }

        /// <summary>
        /// Filtered variant: sqlCondition goes between WHERE and ORDER BY, so it must be a bare
        /// predicate with no ORDER BY of its own.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsProductAttributes firstRecord)
        {
            firstRecord = null;
            SqlDataReader reader;
            if (!ClsFenmevik.sqlEngine.ReadData("SELECT * FROM [productAttributes] WHERE " + sqlCondition + " ORDER BY " + colName, out reader))
                return false;

            if (!GetRecord(reader, out firstRecord))
                throw new Exception("Error in Get function");
            reader.Close();
            return true;

        }

        /// <summary>
        /// Same as GetFirst but in descending order, so the row with the largest colName value is
        /// read first.
        /// </summary>
        public bool GetLast(string colName, out ClsProductAttributes lastRecord)
        {
            lastRecord = null;
            SqlDataReader reader;
            if (!ClsFenmevik.sqlEngine.ReadData("SELECT * FROM [productAttributes] ORDER BY " + colName + " DESC", out reader))
                return false;

            if (!GetRecord(reader, out lastRecord))
                throw new Exception("Error in Get function");
            reader.Close();
            return true;

        }

        /// <summary>
        /// Filtered form of GetLast, built the same way as the filtered GetFirst.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsProductAttributes lastRecord)
        {
            lastRecord = null;
            SqlDataReader reader;
            if (!ClsFenmevik.sqlEngine.ReadData("SELECT * FROM [productAttributes] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out reader))
                return false;

            if (!GetRecord(reader, out lastRecord))
                throw new Exception("Error in Get function");
            reader.Close();
            return true;
        }

        /// <summary>
        /// Inserts only the columns whose changed flags are set, each as an N'...' literal built
        /// from ToString. With no flag set it returns true without touching the database. Example:
        /// pa_pl_id 7 and status 1 flagged give INSERT INTO [productAttributes] (pa_pl_id,status)
        /// VALUES (N'7',N'1').
        /// </summary>
        public bool Add()
        {
            string sqlStr;
            string sqlCols = "";
            string sqlVals = "";

            ArrayList queryParameters = new ArrayList();

            try
            {
                if (pa_pl_id_changed)
                {
                    sqlCols = sqlCols + "pa_pl_id,";
                    // Numbers are written as N'...' text literals, which SQL Server converts to
                    // the column type when it runs the insert.
                    sqlVals = sqlVals + "N'" + pa_pl_id.ToString() + "',";
                }

                if (pa_luv_id_changed)
                {
                    sqlCols = sqlCols + "pa_luv_id,";
                    sqlVals = sqlVals + "N'" + pa_luv_id.ToString() + "',";
                }

                if (pa_title_id_changed)
                {
                    sqlCols = sqlCols + "pa_title_id,";
                    sqlVals = sqlVals + "N'" + pa_title_id.ToString() + "',";
                }

                if (pa_order_changed)
                {
                    sqlCols = sqlCols + "pa_order,";
                    sqlVals = sqlVals + "N'" + pa_order.ToString() + "',";
                }

                if (status_changed)
                {
                    sqlCols = sqlCols + "status,";
                    sqlVals = sqlVals + "N'" + status.ToString() + "',";
                }

                // No flagged column means there is nothing to insert, and this is reported as
                // success.
                if (sqlCols == "")
                    return true;

                // Drops the trailing comma that each appended column name and value carries.
                sqlCols = sqlCols.Substring(0, sqlCols.Length - 1);
                sqlVals = sqlVals.Substring(0, sqlVals.Length - 1);
                sqlStr = "INSERT INTO [productAttributes] (" + sqlCols + ") VALUES (" + sqlVals + ")";
                if (queryParameters.Count == 0)
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(sqlStr))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(sqlStr, queryParameters))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }

                // The snapshot takes the current values only after the insert succeeded, and the
                // flags are cleared after that, so an insert that throws leaves the flags raised.
                oldData.pa_pl_id = pa_pl_id;
                oldData.pa_luv_id = pa_luv_id;
                oldData.pa_title_id = pa_title_id;
                oldData.pa_order = pa_order;
                oldData.status = status;


                ResetChangesFlags();
                // Replication runs after the flags are reset and only when both the
                // ClsFenmevik-wide flag and this class's flag are on. An exception from
                // replication still lands in the catch below, so the method can return false even
                // though the insert already ran.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                    {
                        if (queryParameters.Count == 0)
                            ClsFenmevik.Replicate(sqlStr);
                        else
                            ClsFenmevik.Replicate(sqlStr, queryParameters);
                    }

                return true;
            }
            catch (Exception f)
            {
                if (ClsFenmevik.debugMode)
                    System.Windows.Forms.MessageBox.Show(f.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw f;
            }

            return false;
        }

        /// <summary>
        /// Builds the same INSERT as Add but appends it to transactions, and its parameter list to
        /// parameters, without executing it; the caller runs the batch. The snapshot and flags are
        /// updated here, when the command is queued, and replication receives both lists by ref
        /// after this entry has been added.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlStr;
            string sqlCols = "";
            string sqlVals = "";

            ArrayList queryParameters = new ArrayList();

            try
            {
                if (pa_pl_id_changed)
                {
                    sqlCols = sqlCols + "pa_pl_id,";
                    sqlVals = sqlVals + "N'" + pa_pl_id.ToString() + "',";
                }

                if (pa_luv_id_changed)
                {
                    sqlCols = sqlCols + "pa_luv_id,";
                    sqlVals = sqlVals + "N'" + pa_luv_id.ToString() + "',";
                }

                if (pa_title_id_changed)
                {
                    sqlCols = sqlCols + "pa_title_id,";
                    sqlVals = sqlVals + "N'" + pa_title_id.ToString() + "',";
                }

                if (pa_order_changed)
                {
                    sqlCols = sqlCols + "pa_order,";
                    sqlVals = sqlVals + "N'" + pa_order.ToString() + "',";
                }

                if (status_changed)
                {
                    sqlCols = sqlCols + "status,";
                    sqlVals = sqlVals + "N'" + status.ToString() + "',";
                }

                if (sqlCols == "")
                    return true;

                sqlCols = sqlCols.Substring(0, sqlCols.Length - 1);
                sqlVals = sqlVals.Substring(0, sqlVals.Length - 1);
                sqlStr = "INSERT INTO [productAttributes] (" + sqlCols + ") VALUES (" + sqlVals + ")";
                // Keeps the two lists aligned: entry i of parameters belongs to entry i of
                // transactions.
                transactions.Add(sqlStr);
                parameters.Add(queryParameters);

                oldData.pa_pl_id = pa_pl_id;
                oldData.pa_luv_id = pa_luv_id;
                oldData.pa_title_id = pa_title_id;
                oldData.pa_order = pa_order;
                oldData.status = status;


                ResetChangesFlags();
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                    {
                        if (queryParameters.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(sqlStr, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(sqlStr, queryParameters, ref transactions, ref parameters);
                    }

                return true;
            }
            catch (Exception f)
            {
                if (ClsFenmevik.debugMode)
                    System.Windows.Forms.MessageBox.Show(f.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw f;
            }

            return false;
        }

        /// <summary>
        /// Identifies the row by the current values of the three id columns, each as a quoted
        /// literal; change flags and snapshot values are not used. Example: ids 3, 4 and 5 give
        /// DELETE FROM [productAttributes] WHERE pa_pl_id='3' AND pa_luv_id='4' AND
        /// pa_title_id='5'.
        /// </summary>
        public bool Delete()
        {
            string sqlStr = "DELETE FROM [productAttributes] WHERE ";
            sqlStr = sqlStr + "pa_pl_id='" + pa_pl_id.ToString() + "' AND ";
            sqlStr = sqlStr + "pa_luv_id='" + pa_luv_id.ToString() + "' AND ";
            sqlStr = sqlStr + "pa_title_id='" + pa_title_id.ToString() + "' AND ";
            // Removes the last " AND ", whose five characters are what Length - 5 cuts.
            sqlStr = sqlStr.Substring(0, sqlStr.Length - 5);
            try
            {
                if (!ClsFenmevik.sqlEngine.NonQueryCommand(sqlStr))
                    throw new Exception("Error in Delete function");

                // The flags are cleared after the delete, but oldData keeps its previous values.
                ResetChangesFlags();
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ClsFenmevik.Replicate(sqlStr);

                return true;
            }
            catch (Exception f)
            {
                if (ClsFenmevik.debugMode)
                    System.Windows.Forms.MessageBox.Show(f.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw f;
            }
            return false;
        }

        /// <summary>
        /// Queues the same DELETE as Delete and pushes an empty ArrayList so that parameters stays
        /// index-aligned with transactions. Unlike Delete, it leaves the change flags as they are.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlStr = "DELETE FROM [productAttributes] WHERE ";
            sqlStr = sqlStr + "pa_pl_id='" + pa_pl_id.ToString() + "' AND ";
            sqlStr = sqlStr + "pa_luv_id='" + pa_luv_id.ToString() + "' AND ";
            sqlStr = sqlStr + "pa_title_id='" + pa_title_id.ToString() + "' AND ";
            sqlStr = sqlStr.Substring(0, sqlStr.Length - 5);
            try
            {
                transactions.Add(sqlStr);
                parameters.Add(new ArrayList());


                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ClsFenmevik.ReplicateSqlCommands(sqlStr, ref transactions, ref parameters);

                return true;
            }
            catch (Exception f)
            {
                if (ClsFenmevik.debugMode)
                    System.Windows.Forms.MessageBox.Show(f.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw f;
            }
            return false;
        }

        /// <summary>
        /// Writes only the flagged columns into the SET list, and returns true without running a
        /// statement when no column is flagged. Example: pa_order flagged as null, status flagged
        /// as 2, ids 1, 2 and 3 give UPDATE [productAttributes] SET pa_order=null,status=N'2' WHERE
        /// pa_pl_id='1' AND pa_luv_id='2' AND pa_title_id='3'.
        /// </summary>
        public bool Update()
        {
            string sqlStr = "UPDATE [productAttributes] SET ";

            ArrayList queryParameters = new ArrayList();
            {
                string chkStr = "";

                if (pa_pl_id_changed)
                {
                    chkStr = chkStr + "pa_pl_id=N'" + df_pa_pl_id.ToString() + "',";
                }

                if (pa_luv_id_changed)
                {
                    chkStr = chkStr + "pa_luv_id=N'" + df_pa_luv_id.ToString() + "',";
                }

                if (pa_title_id_changed)
                {
                    chkStr = chkStr + "pa_title_id=N'" + df_pa_title_id.ToString() + "',";
                }

                if (pa_order_changed)
                {
                    // A null value is written as the unquoted SQL keyword, so the column is set to
                    // NULL rather than to a text literal.
                    if (df_pa_order == null)
                    {
                        chkStr = chkStr + "pa_order=null,";
                    }
                    else
                    {
                        chkStr = chkStr + "pa_order=N'" + df_pa_order.ToString() + "',";
                    }
                }

                if (status_changed)
                {
                    if (df_status == null)
                    {
                        chkStr = chkStr + "status=null,";
                    }
                    else
                    {
                        chkStr = chkStr + "status=N'" + df_status.ToString() + "',";
                    }
                }

                if (chkStr == "")
                    return true;

                sqlStr = sqlStr + chkStr;
            }


            // Every non-empty SET fragment ends in a comma, so this trims it before the WHERE is
            // appended.
            if (sqlStr[sqlStr.Length - 1] == ',')
                sqlStr = sqlStr.Substring(0, sqlStr.Length - 1);
            // The WHERE names the row by the three id backing fields as they are at call time, and
            // is trimmed of its last five-character " AND " as in Delete.
            string whereCondition = " WHERE ";
            whereCondition = whereCondition + "pa_pl_id='" + df_pa_pl_id.ToString() + "' AND ";
            whereCondition = whereCondition + "pa_luv_id='" + df_pa_luv_id.ToString() + "' AND ";
            whereCondition = whereCondition + "pa_title_id='" + df_pa_title_id.ToString() + "' AND ";
            whereCondition = whereCondition.Substring(0, whereCondition.Length - 5);
            sqlStr += whereCondition;

            try
            {
                if (queryParameters.Count == 0)
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(sqlStr))
                        throw new Exception("Error in Update function");
                }
                else
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(sqlStr, queryParameters))
                        throw new Exception("Error in Update function");
                }

                // The snapshot and flags are updated only after the command succeeds; replication
                // then runs under both replicationActive flags.
                oldData.pa_pl_id = pa_pl_id;
                oldData.pa_luv_id = pa_luv_id;
                oldData.pa_title_id = pa_title_id;
                oldData.pa_order = pa_order;
                oldData.status = status;


                ResetChangesFlags();
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                    {
                        if (queryParameters.Count == 0)
                            ClsFenmevik.Replicate(sqlStr);
                        else
                            ClsFenmevik.Replicate(sqlStr, queryParameters);
                    }

                return true;
            }
            catch (Exception f)
            {
                if (ClsFenmevik.debugMode)
                    System.Windows.Forms.MessageBox.Show(f.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw f;
            }
            return false;
        }

        /// <summary>
        /// Queued form of Update: the same SQL goes into transactions with its parameter list at
        /// the matching index in parameters. The snapshot and flags are updated immediately, not
        /// when the batch later runs.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlStr = "UPDATE [productAttributes] SET ";

            ArrayList queryParameters = new ArrayList();
            {
                string chkStr = "";

                if (pa_pl_id_changed)
                {
                    chkStr = chkStr + "pa_pl_id=N'" + df_pa_pl_id.ToString() + "',";
                }

                if (pa_luv_id_changed)
                {
                    chkStr = chkStr + "pa_luv_id=N'" + df_pa_luv_id.ToString() + "',";
                }

                if (pa_title_id_changed)
                {
                    chkStr = chkStr + "pa_title_id=N'" + df_pa_title_id.ToString() + "',";
                }

                if (pa_order_changed)
                {
                    if (df_pa_order == null)
                    {
                        chkStr = chkStr + "pa_order=null,";
                    }
                    else
                    {
                        chkStr = chkStr + "pa_order=N'" + df_pa_order.ToString() + "',";
                    }
                }

                if (status_changed)
                {
                    if (df_status == null)
                    {
                        chkStr = chkStr + "status=null,";
                    }
                    else
                    {
                        chkStr = chkStr + "status=N'" + df_status.ToString() + "',";
                    }
                }

                if (chkStr == "")
                    return true;

                sqlStr = sqlStr + chkStr;
            }


            if (sqlStr[sqlStr.Length - 1] == ',')
                sqlStr = sqlStr.Substring(0, sqlStr.Length - 1);
            string whereCondition = " WHERE ";
            whereCondition = whereCondition + "pa_pl_id='" + df_pa_pl_id.ToString() + "' AND ";
            whereCondition = whereCondition + "pa_luv_id='" + df_pa_luv_id.ToString() + "' AND ";
            whereCondition = whereCondition + "pa_title_id='" + df_pa_title_id.ToString() + "' AND ";
            whereCondition = whereCondition.Substring(0, whereCondition.Length - 5);
            sqlStr += whereCondition;

            try
            {
                transactions.Add(sqlStr);
                parameters.Add(queryParameters);

                oldData.pa_pl_id = pa_pl_id;
                oldData.pa_luv_id = pa_luv_id;
                oldData.pa_title_id = pa_title_id;
                oldData.pa_order = pa_order;
                oldData.status = status;


                ResetChangesFlags();
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                    {
                        // Replication receives the same lists by ref, so anything it queues is
                        // appended after this UPDATE.
                        if (queryParameters.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(sqlStr, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(sqlStr, queryParameters, ref transactions, ref parameters);
                    }

                return true;
            }
            catch (Exception f)
            {
                if (ClsFenmevik.debugMode)
                    System.Windows.Forms.MessageBox.Show(f.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw f;
            }
            return false;
        }

        /// <summary>
        /// Column names as strings, for passing to the colName and condition arguments above
        /// instead of typing literals.
        /// </summary>
        public static class Column_Names
        {
            public static string pa_pl_id
            {
                get
                {
                    return "pa_pl_id";
                }
            }

            public static string pa_luv_id
            {
                get
                {
                    return "pa_luv_id";
                }
            }

            public static string pa_title_id
            {
                get
                {
                    return "pa_title_id";
                }
            }

            public static string pa_order
            {
                get
                {
                    return "pa_order";
                }
            }

            public static string status
            {
                get
                {
                    return "status";
                }
            }

        }


        /// <summary>
        /// Static helpers that work without an existing instance and map rows the same way as the
        /// instance readers.
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// Opens its own SqlEngine on ClsFenmevik.connectionString instead of the shared
            /// sqlEngine, and maps only the first row the condition yields. No matching row returns
            /// true with productAttributes null; a failure returns false, also with null, so
            /// callers tell the two apart by the return value.
            /// </summary>
            public static bool GetRecord(string condition, out ClsProductAttributes productAttributes)
            {
                productAttributes = new ClsProductAttributes();
                string sqlStr1 = "SELECT * FROM [productAttributes]";
                sqlStr1 = sqlStr1 + " WHERE " + condition;
                GenericDBEngine.SqlEngine sqlEngine1;

                SqlDataReader reader;

                try
                {
                    sqlEngine1 = new SqlEngine(ClsFenmevik.connectionString);
                    if (!sqlEngine1.ReadData(sqlStr1, out reader))
                        throw new Exception("Error in Get function");

                    if (reader.Read())
                    {
                        if (!(Convert.IsDBNull(reader["pa_pl_id"])))
                        {
                            productAttributes.pa_pl_id = Convert.ToInt64(reader["pa_pl_id"].ToString());
                        }
                        else
                            productAttributes.pa_pl_id = 0;
                        productAttributes.oldData.pa_pl_id = productAttributes.pa_pl_id;
                        if (!(Convert.IsDBNull(reader["pa_luv_id"])))
                        {
                            productAttributes.pa_luv_id = Convert.ToInt64(reader["pa_luv_id"].ToString());
                        }
                        else
                            productAttributes.pa_luv_id = 0;
                        productAttributes.oldData.pa_luv_id = productAttributes.pa_luv_id;
                        if (!(Convert.IsDBNull(reader["pa_title_id"])))
                        {
                            productAttributes.pa_title_id = Convert.ToInt64(reader["pa_title_id"].ToString());
                        }
                        else
                            productAttributes.pa_title_id = 0;
                        productAttributes.oldData.pa_title_id = productAttributes.pa_title_id;
                        if (!(Convert.IsDBNull(reader["pa_order"])))
                        {
                            productAttributes.pa_order = Convert.ToInt32(reader["pa_order"].ToString());
                        }
                        else
                            productAttributes.pa_order = null;
                        productAttributes.oldData.pa_order = productAttributes.pa_order;
                        if (!(Convert.IsDBNull(reader["status"])))
                        {
                            productAttributes.status = Convert.ToInt32(reader["status"].ToString());
                        }
                        else
                            productAttributes.status = null;
                        productAttributes.oldData.status = productAttributes.status;
                        productAttributes.ResetChangesFlags();
                    }
                    else
                        productAttributes = null;
                    // Reached both for a found row and for a missing one, so the reader is closed
                    // in either case.
                    reader.Close();
                    return true;
                }
                catch (Exception f)
                {
                    if (ClsFenmevik.debugMode)
                        System.Windows.Forms.MessageBox.Show(f.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                        throw f;

                }
                // Reached only when the exception was not rethrown; any partly filled object is
                // discarded.
                productAttributes = null;
                return false;
            }

            /// <summary>
            /// Static counterpart of the instance GetRecords, using the shared
            /// ClsFenmevik.sqlEngine and the same NULL-to-0 and NULL-to-null mapping.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList productAttributesRecords)
            {
                productAttributesRecords = new ArrayList();
                ClsProductAttributes productAttributes;

                string sqlStr1 = "SELECT * FROM [productAttributes]";
                sqlStr1 = sqlStr1 + " WHERE " + condition;

                SqlDataReader reader;
                try
                {
                    if (!ClsFenmevik.sqlEngine.ReadData(sqlStr1, out reader))
                        throw new Exception("Error in Get function");

                    while (reader.Read())
                    {
                        productAttributes = new ClsProductAttributes();
                        if (!(Convert.IsDBNull(reader["pa_pl_id"])))
                        {
                            productAttributes.pa_pl_id = Convert.ToInt64(reader["pa_pl_id"].ToString());
                        }
                        else
                            productAttributes.pa_pl_id = 0;
                        productAttributes.oldData.pa_pl_id = productAttributes.pa_pl_id;
                        if (!(Convert.IsDBNull(reader["pa_luv_id"])))
                        {
                            productAttributes.pa_luv_id = Convert.ToInt64(reader["pa_luv_id"].ToString());
                        }
                        else
                            productAttributes.pa_luv_id = 0;
                        productAttributes.oldData.pa_luv_id = productAttributes.pa_luv_id;
                        if (!(Convert.IsDBNull(reader["pa_title_id"])))
                        {
                            productAttributes.pa_title_id = Convert.ToInt64(reader["pa_title_id"].ToString());
                        }
                        else
                            productAttributes.pa_title_id = 0;
                        productAttributes.oldData.pa_title_id = productAttributes.pa_title_id;
                        if (!(Convert.IsDBNull(reader["pa_order"])))
                        {
                            productAttributes.pa_order = Convert.ToInt32(reader["pa_order"].ToString());
                        }
                        else
                            productAttributes.pa_order = null;
                        productAttributes.oldData.pa_order = productAttributes.pa_order;
                        if (!(Convert.IsDBNull(reader["status"])))
                        {
                            productAttributes.status = Convert.ToInt32(reader["status"].ToString());
                        }
                        else
                            productAttributes.status = null;
                        productAttributes.oldData.status = productAttributes.status;

                        productAttributes.ResetChangesFlags();
                        productAttributesRecords.Add(productAttributes);
                    }

                    reader.Close();
                    return true;
                }
                catch (Exception f)
                {
                    if (ClsFenmevik.debugMode)
                        System.Windows.Forms.MessageBox.Show(f.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                        throw f;

                }
                return false;
            }

            /// <summary>
            /// Static counterpart of the instance GetAll; it loads every row of the table into the
            /// list.
            /// </summary>
            public static bool GetAll(out ArrayList productAttributesRecords)
            {
                productAttributesRecords = new ArrayList();
                ClsProductAttributes productAttributes;

                string sqlStr1 = "SELECT * FROM [productAttributes]";

                SqlDataReader reader;
                try
                {
                    if (!ClsFenmevik.sqlEngine.ReadData(sqlStr1, out reader))
                        throw new Exception("Error in Get function");

                    while (reader.Read())
                    {
                        productAttributes = new ClsProductAttributes();
                        if (!(Convert.IsDBNull(reader["pa_pl_id"])))
                        {
                            productAttributes.pa_pl_id = Convert.ToInt64(reader["pa_pl_id"].ToString());
                        }
                        else
                            productAttributes.pa_pl_id = 0;
                        productAttributes.oldData.pa_pl_id = productAttributes.pa_pl_id;
                        if (!(Convert.IsDBNull(reader["pa_luv_id"])))
                        {
                            productAttributes.pa_luv_id = Convert.ToInt64(reader["pa_luv_id"].ToString());
                        }
                        else
                            productAttributes.pa_luv_id = 0;
                        productAttributes.oldData.pa_luv_id = productAttributes.pa_luv_id;
                        if (!(Convert.IsDBNull(reader["pa_title_id"])))
                        {
                            productAttributes.pa_title_id = Convert.ToInt64(reader["pa_title_id"].ToString());
                        }
                        else
                            productAttributes.pa_title_id = 0;
                        productAttributes.oldData.pa_title_id = productAttributes.pa_title_id;
                        if (!(Convert.IsDBNull(reader["pa_order"])))
                        {
                            productAttributes.pa_order = Convert.ToInt32(reader["pa_order"].ToString());
                        }
                        else
                            productAttributes.pa_order = null;
                        productAttributes.oldData.pa_order = productAttributes.pa_order;
                        if (!(Convert.IsDBNull(reader["status"])))
                        {
                            productAttributes.status = Convert.ToInt32(reader["status"].ToString());
                        }
                        else
                            productAttributes.status = null;
                        productAttributes.oldData.status = productAttributes.status;

                        productAttributes.ResetChangesFlags();
                        productAttributesRecords.Add(productAttributes);
                    }

                    reader.Close();
                    return true;
                }
                catch (Exception f)
                {
                    if (ClsFenmevik.debugMode)
                        System.Windows.Forms.MessageBox.Show(f.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                        throw f;

                }
                return false;
            }


        }

        #endregion
    }
}
