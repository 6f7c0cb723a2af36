/*
 * Reads, inserts, updates and deletes rows of the productAttributeValues table for
 * ClsProductAttributeValues objects, building each SQL statement as a string. Add, Update and
 * their SqlCommands variants write only the columns whose change flag is set, then copy the
 * current values into the oldData snapshot and call ResetChangesFlags. Delete and
 * DeleteSqlCommands match the row on the three id columns plus pav_value. The plain methods run
 * their statement at once through sqlEngine; the SqlCommands methods only append it to a
 * caller-owned transactions list and a parallel parameters list. The static Functions helpers load
 * rows into new objects, mapping database NULLs to 0 or null and filling oldData alongside each
 * field.
 */
using System;
using System.Collections;
using GenericDBEngine;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Linq.Expressions;
using System.Management;
using System.Drawing.Imaging;
using System.Runtime.ExceptionServices;
using System.Security.AccessControl;

public static partial class ClsFenmevik
{
    public partial class ClsProductAttributeValues
    {
        /// <summary>
        /// Replication switch for this class. Every write method here replicates only when both
        /// this field and ClsFenmevik.replicationActive are true, so setting either one to false
        /// stops replication of these statements. Because it is static, it applies to every
        /// instance at once.
        /// </summary>
        public static bool replicationActive = true;

        /// <summary>
        /// Snapshot of the column values as they were last loaded or written. Add, Update and
        /// AddSqlCommands/UpdateSqlCommands copy the current pav_ values into it after their
        /// statement succeeds or is queued. The Functions loaders fill it field by field as each
        /// column is read. The three ids default to 0 and the nullable columns to null, the same
        /// values the loaders use for database NULLs.
        /// </summary>
        [Serializable]
        private class OldData
        {
            public string pav_value;
            public string pav_value_en;
            public long pav_pl_id = 0;
            public long pav_luv_id = 0;
            public long pav_title_id = 0;
            public int? pav_order = null;
            public decimal? pav_uom_value = null;
            public long? pav_uom_luv_id_unit = null;
            public long? pav_uom_luv_title_id = null;
            public int? status = null;
        }

        /// <summary>
        /// Selects the rows matching sqlCondition in ascending colName order and hands the reader
        /// to GetRecord to fill firstRecord. For example, colName "pav_order" and sqlCondition
        /// "pav_pl_id=5" give "SELECT * FROM [productAttributeValues] WHERE pav_pl_id=5 ORDER BY
        /// pav_order". Both arguments are pasted into the SQL text as they are, so they must be
        /// valid SQL fragments.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsProductAttributeValues firstRecord)
        {
            firstRecord = null;
            SqlDataReader sqlR;
            // Two kinds of failure reach the caller differently: a failed ReadData returns false
            // quietly, while a false from GetRecord raises an exception. Callers need to handle
            // both.
            if (!sqlEngine.ReadData("SELECT * FROM [productAttributeValues] WHERE " + sqlCondition + " ORDER BY " + colName, out sqlR))
                return false;
            if (!GetRecord(sqlR, out firstRecord))
                throw new Exception("Error in Get function");
            sqlR.Close();
            return true;
        }

        /// <summary>
        /// Same as GetFirst but over the whole table, sorted descending, so the row with the
        /// highest colName comes first. For example, colName "pav_order" gives "SELECT * FROM
        /// [productAttributeValues] ORDER BY pav_order DESC".
        /// </summary>
        public bool GetLast(string colName, out ClsProductAttributeValues lastRecord)
        {
            lastRecord = null;
            SqlDataReader sqlR;
            if (!sqlEngine.ReadData("SELECT * FROM [productAttributeValues] ORDER BY " + colName + " DESC", out sqlR))
                return false;
            if (!GetRecord(sqlR, out lastRecord))
                throw new Exception("Error in Get function");
            sqlR.Close();
            return true;
        }

        /// <summary>
        /// Filtered form of GetLast: sqlCondition is inserted after WHERE, and the sort is
        /// descending on colName. For example, "status=1" and "pav_order" give "... WHERE status=1
        /// ORDER BY pav_order DESC".
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsProductAttributeValues lastRecord)
        {
            lastRecord = null;
            SqlDataReader sqlR;
            if (!sqlEngine.ReadData("SELECT * FROM [productAttributeValues] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out sqlR))
                return false;
            if (!GetRecord(sqlR, out lastRecord))
                throw new Exception("Error in Get function");
            sqlR.Close();
            return true;
        }

        /// <summary>
        /// Inserts one row holding only the columns whose change flag is set, then refreshes
        /// oldData, calls ResetChangesFlags and replicates the same statement. Returns true when
        /// the insert ran or there was nothing to insert. On an exception it returns false unless
        /// debugExceptionsMode rethrows it.
        /// </summary>
        public bool Add()
        {
            string sqlSt = "", sqlFld = "", sqlValues = "";
            SqlParameter param;
            ArrayList parameters = new ArrayList();


            try
            {
                // Each changed numeric column is written as an N'...' literal built with ToString,
                // so SQL Server converts the text to the column type. Columns whose flag is not
                // set are left out of the INSERT, and the database fills them with their default
                // or NULL.
                if (pav_pl_id_changed)
                {
                    sqlFld += "pav_pl_id,";
                    sqlValues += "N'" + pav_pl_id.ToString() + "',";
                }
                if (pav_luv_id_changed)
                {
                    sqlFld += "pav_luv_id,";
                    sqlValues += "N'" + pav_luv_id.ToString() + "',";
                }
                if (pav_title_id_changed)
                {
                    sqlFld += "pav_title_id,";
                    sqlValues += "N'" + pav_title_id.ToString() + "',";
                }
                // Text columns go through SqlParameter instead of literals. A changed text column
                // that is null is sent as an empty string rather than NULL.
                if (pav_value_changed)
                {
                    sqlFld += "pav_value,";
                    param = new SqlParameter("@pav_value", pav_value ?? "");
                    parameters.Add(param);
                    sqlValues += "@pav_value,";
                }
                if (pav_value_en_changed)
                {
                    sqlFld += "pav_value_en,";
                    param = new SqlParameter("@pav_value_en", pav_value_en ?? "");
                    parameters.Add(param);
                    sqlValues += "@pav_value_en,";
                }
                if (pav_order_changed)
                {
                    sqlFld += "pav_order,";
                    sqlValues += "N'" + pav_order.ToString() + "',";
                }
                if (pav_uom_value_changed)
                {
                    sqlFld += "pav_uom_value,";
                    sqlValues += "N'" + pav_uom_value.ToString() + "',";
                }
                if (pav_uom_luv_id_unit_changed)
                {
                    sqlFld += "pav_uom_luv_id_unit,";
                    sqlValues += "N'" + pav_uom_luv_id_unit.ToString() + "',";
                }
                if (pav_uom_luv_title_id_changed)
                {
                    sqlFld += "pav_uom_luv_title_id,";
                    sqlValues += "N'" + pav_uom_luv_title_id.ToString() + "',";
                }
                if (status_changed)
                {
                    sqlFld += "status,";
                    sqlValues += "N'" + status.ToString() + "',";
                }
                // No flag set means there is nothing to insert. The method reports success without
                // touching the database, oldData or the flags.
                if (sqlFld == "")
                    return true;
                // Each fragment above ends with a comma, so the last character is dropped from
                // both lists. For example, pav_pl_id=7 and pav_value="Red" changed gives "INSERT
                // INTO [productAttributeValues] (pav_pl_id,pav_value) VALUES (N'7',@pav_value)"
                // with one parameter.
                sqlFld = sqlFld.Substring(0, sqlFld.Length - 1);
                sqlValues = sqlValues.Substring(0, sqlValues.Length - 1);
                sqlSt = "INSERT INTO [productAttributeValues] (" + sqlFld + ") VALUES (" + sqlValues + ")";
                // The parameterless NonQueryCommand overload is used when only numeric columns
                // changed, so no parameter list was built.
                if (parameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(sqlSt))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else if (!sqlEngine.NonQueryCommand(sqlSt, parameters))
                    throw new Exception("Error in Add function, can not execute sql statement");
                // Reached only after the INSERT succeeded. A failure above jumps to the catch
                // block with flags and oldData unchanged, so calling Add again rebuilds the same
                // statement.
                oldData.pav_pl_id = pav_pl_id;
                oldData.pav_luv_id = pav_luv_id;
                oldData.pav_title_id = pav_title_id;
                oldData.pav_value = pav_value;
                oldData.pav_value_en = pav_value_en;
                oldData.pav_order = pav_order;
                oldData.pav_uom_value = pav_uom_value;
                oldData.pav_uom_luv_id_unit = pav_uom_luv_id_unit;
                oldData.pav_uom_luv_title_id = pav_uom_luv_title_id;
                oldData.status = status;
                ResetChangesFlags();
                // Replication receives exactly the same SQL text and, when text columns were
                // involved, the same parameter list that was just executed.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (parameters.Count == 0)
                            Replicate(sqlSt);
                        else
                            Replicate(sqlSt, parameters);
                return true;
            }
            catch (Exception ex)
            {
                // Error policy shared by every method here: debugMode shows the message in a
                // message box, and debugExceptionsMode rethrows. With both off, the exception is
                // swallowed and the method returns false.
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Builds the same INSERT as Add but does not execute it. The statement is appended to
        /// transactions and its parameters to parameters, for the caller to run later. Both lists
        /// are passed by ref and owned by the caller.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlSt = "", sqlFld = "", sqlValues = "";
            SqlParameter param;
            // Holds only this statement's parameters. It is added to parameters as one element
            // even when empty, so parameters[i] always belongs to transactions[i].
            ArrayList parameters1 = new ArrayList();
            try
            {
                if (pav_pl_id_changed)
                {
                    sqlFld += "pav_pl_id,";
                    sqlValues += "N'" + pav_pl_id.ToString() + "',";
                }
                if (pav_luv_id_changed)
                {
                    sqlFld += "pav_luv_id,";
                    sqlValues += "N'" + pav_luv_id.ToString() + "',";
                }
                if (pav_title_id_changed)
                {
                    sqlFld += "pav_title_id,";
                    sqlValues += "N'" + pav_title_id.ToString() + "',";
                }
                if (pav_value_changed)
                {
                    sqlFld += "pav_value,";
                    param = new SqlParameter("@pav_value", pav_value ?? "");
                    parameters1.Add(param);
                    sqlValues += "@pav_value,";
                }
                if (pav_value_en_changed)
                {
                    sqlFld += "pav_value_en,";
                    param = new SqlParameter("@pav_value_en", pav_value_en ?? "");
                    parameters1.Add(param);
                    sqlValues += "@pav_value_en,";
                }
                if (pav_order_changed)
                {
                    sqlFld += "pav_order,";
                    sqlValues += "N'" + pav_order.ToString() + "',";
                }
                if (pav_uom_value_changed)
                {
                    sqlFld += "pav_uom_value,";
                    sqlValues += "N'" + pav_uom_value.ToString() + "',";
                }
                if (pav_uom_luv_id_unit_changed)
                {
                    sqlFld += "pav_uom_luv_id_unit,";
                    sqlValues += "N'" + pav_uom_luv_id_unit.ToString() + "',";
                }
                if (pav_uom_luv_title_id_changed)
                {
                    sqlFld += "pav_uom_luv_title_id,";
                    sqlValues += "N'" + pav_uom_luv_title_id.ToString() + "',";
                }
                if (status_changed)
                {
                    sqlFld += "status,";
                    sqlValues += "N'" + status.ToString() + "',";
                }
                // Nothing changed: nothing is queued, and the lists are left as they were.
                if (sqlFld == "")
                    return true;
                sqlFld = sqlFld.Substring(0, sqlFld.Length - 1);
                sqlValues = sqlValues.Substring(0, sqlValues.Length - 1);
                sqlSt = "INSERT INTO [productAttributeValues] (" + sqlFld + ") VALUES (" + sqlValues + ")";

                // The two lists grow together, one entry each, to keep their positions aligned.
                transactions.Add(sqlSt);
                parameters.Add(parameters1);

                // oldData is refreshed and ResetChangesFlags is called when the statement is
                // queued, not when the batch later executes.
                oldData.pav_pl_id = pav_pl_id;
                oldData.pav_luv_id = pav_luv_id;
                oldData.pav_title_id = pav_title_id;
                oldData.pav_value = pav_value;
                oldData.pav_value_en = pav_value_en;
                oldData.pav_order = pav_order;
                oldData.pav_uom_value = pav_uom_value;
                oldData.pav_uom_luv_id_unit = pav_uom_luv_id_unit;
                oldData.pav_uom_luv_title_id = pav_uom_luv_title_id;
                oldData.status = status;
                ResetChangesFlags();
                // The replication copy is handed the same transactions and parameters lists, after
                // this statement has already been added to them.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (parameters1.Count == 0)
                            ReplicateSqlCommands(sqlSt, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(sqlSt, parameters1, ref transactions, ref parameters);
                return true;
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

        /// <summary>
        /// Deletes the row whose pav_pl_id, pav_luv_id, pav_title_id and pav_value equal this
        /// object's current fields. It reads neither oldData nor the df_ values, so those four
        /// fields must still hold the stored key when Delete is called.
        /// </summary>
        public bool Delete()
        {
            string sqlSt = "DELETE FROM [productAttributeValues] WHERE ";
            sqlSt += "pav_pl_id='" + pav_pl_id.ToString() + "' AND ";
            sqlSt += "pav_luv_id='" + pav_luv_id.ToString() + "' AND ";
            sqlSt += "pav_title_id='" + pav_title_id.ToString() + "' AND ";
            sqlSt += "pav_value=@pav_value AND ";
            // Drops the trailing " AND " (five characters). For ids 7, 3 and 12 this leaves
            // "DELETE FROM [productAttributeValues] WHERE pav_pl_id='7' AND pav_luv_id='3' AND
            // pav_title_id='12' AND pav_value=@pav_value".
            sqlSt = sqlSt.Substring(0, sqlSt.Length - 5);
            ArrayList parameters = new ArrayList();
            // A null pav_value is compared as an empty string, so it matches only rows whose
            // stored value is an empty string.
            parameters.Add(new SqlParameter("@pav_value", pav_value ?? ""));
            try
            {
                // The parameterised overload is always used, because @pav_value is always present.
                if (!sqlEngine.NonQueryCommand(sqlSt, parameters))
                    throw new Exception("Error in Delete function");
                // After a successful delete, ResetChangesFlags is called, but oldData is left as
                // it was.
                ResetChangesFlags();
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        Replicate(sqlSt, parameters);
                return true;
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

        /// <summary>
        /// Queues the same DELETE as Delete instead of running it, with its own one-element
        /// parameter list kept aligned with transactions. Unlike Delete, it does not call
        /// ResetChangesFlags.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlSt = "DELETE FROM [productAttributeValues] WHERE ";
            sqlSt += "pav_pl_id='" + pav_pl_id.ToString() + "' AND ";
            sqlSt += "pav_luv_id='" + pav_luv_id.ToString() + "' AND ";
            sqlSt += "pav_title_id='" + pav_title_id.ToString() + "' AND ";
            sqlSt += "pav_value=@pav_value AND ";
            sqlSt = sqlSt.Substring(0, sqlSt.Length - 5);
            ArrayList parameters1 = new ArrayList();
            parameters1.Add(new SqlParameter("@pav_value", pav_value ?? ""));
            try
            {
                transactions.Add(sqlSt);
                parameters.Add(parameters1);

                // Replication always uses the parameterised ReplicateSqlCommands overload here,
                // since parameters1 always holds @pav_value.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ReplicateSqlCommands(sqlSt, parameters1, ref transactions, ref parameters);
                return true;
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

        public bool Update()
        {
            string sqlSt = "UPDATE [productAttributeValues] SET ";
            SqlParameter param;
            ArrayList parameters = new ArrayList();

            try
            {
                string sqlUpdate = "";
                // The three id columns are not nullable here, so a changed id is always written as
                // an N'...' literal.
                if (pav_pl_id_changed)
                    sqlUpdate += "pav_pl_id=N'" + df_pav_pl_id.ToString() + "',";
                if (pav_luv_id_changed)
                    sqlUpdate += "pav_luv_id=N'" + df_pav_luv_id.ToString() + "',";
                if (pav_title_id_changed)
                    sqlUpdate += "pav_title_id=N'" + df_pav_title_id.ToString() + "',";
                // For text columns, a null df_ value becomes the SQL literal null and any other
                // value becomes a parameter. Add, by contrast, sends null text as an empty string.
                if (pav_value_changed)
                    if (null == df_pav_value)
                        sqlUpdate += "pav_value=null,";
                    else
                    {
                        param = new SqlParameter("@pav_value", df_pav_value);
                        parameters.Add(param);
                        sqlUpdate += "pav_value=@pav_value,";
                    }
                if (pav_value_en_changed)
                    if (null == df_pav_value_en)
                        sqlUpdate += "pav_value_en=null,";
                    else
                    {
                        param = new SqlParameter("@pav_value_en", df_pav_value_en);
                        parameters.Add(param);
                        sqlUpdate += "pav_value_en=@pav_value_en,";
                    }
                // Nullable numeric columns follow the same rule: null writes SQL null, and any
                // other value writes an N'...' literal from ToString.
                if (pav_order_changed)
                    if (df_pav_order == null)
                        sqlUpdate += "pav_order=null,";
                    else
                        sqlUpdate += "pav_order=N'" + df_pav_order.ToString() + "',";
                if (pav_uom_value_changed)
                    if (df_pav_uom_value == null)
                        sqlUpdate += "pav_uom_value=null,";
                    else
                        sqlUpdate += "pav_uom_value=N'" + df_pav_uom_value.ToString() + "',";
                if (pav_uom_luv_id_unit_changed)
                    if (df_pav_uom_luv_id_unit == null)
                        sqlUpdate += "pav_uom_luv_id_unit=null,";
                    else
                        sqlUpdate += "pav_uom_luv_id_unit=N'" + df_pav_uom_luv_id_unit.ToString() + "',";
                if (pav_uom_luv_title_id_changed)
                    if (df_pav_uom_luv_title_id == null)
                        sqlUpdate += "pav_uom_luv_title_id=null,";
                    else
                        sqlUpdate += "pav_uom_luv_title_id=N'" + df_pav_uom_luv_title_id.ToString() + "',";
                if (status_changed)
                    if (df_status == null)
                        sqlUpdate += "status=null,";
                    else
                        sqlUpdate += "status=N'" + df_status.ToString() + "',";
                // No column changed: nothing is executed and the method reports success.
                if (sqlUpdate == "")
                    return true;
                sqlSt += sqlUpdate;
                // Every SET fragment ends with a comma, so the last one is removed before the
                // WHERE clause is appended.
                if (sqlSt[sqlSt.Length - 1] == ',')
                    sqlSt = sqlSt.Substring(0, sqlSt.Length - 1);
                // The key parameter is named @key_pav_value so it can sit beside @pav_value from
                // the SET clause when pav_value itself changes. A null df_pav_value is matched as
                // an empty string.
                string whereCl = " WHERE ";
                whereCl += "pav_pl_id='" + df_pav_pl_id.ToString() + "' AND ";
                whereCl += "pav_luv_id='" + df_pav_luv_id.ToString() + "' AND ";
                whereCl += "pav_title_id='" + df_pav_title_id.ToString() + "' AND ";
                whereCl += "pav_value=@key_pav_value AND ";
                whereCl = whereCl.Substring(0, whereCl.Length - 5);
                param = new SqlParameter("@key_pav_value", df_pav_value ?? "");
                parameters.Add(param);
                sqlSt += whereCl;
                if (parameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(sqlSt))
                        throw new Exception("Error in Update function");
                }
                else if (!sqlEngine.NonQueryCommand(sqlSt, parameters))
                    throw new Exception("Error in Update function");
                // Runs only after the UPDATE succeeded. oldData takes the pav_ fields, not the df_
                // values written above.
                oldData.pav_pl_id = pav_pl_id;
                oldData.pav_luv_id = pav_luv_id;
                oldData.pav_title_id = pav_title_id;
                oldData.pav_value = pav_value;
                oldData.pav_value_en = pav_value_en;
                oldData.pav_order = pav_order;
                oldData.pav_uom_value = pav_uom_value;
                oldData.pav_uom_luv_id_unit = pav_uom_luv_id_unit;
                oldData.pav_uom_luv_title_id = pav_uom_luv_title_id;
                oldData.status = status;
                ResetChangesFlags();
                // Replication reuses the statement and its parameters, including @key_pav_value.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (parameters.Count == 0)
                            Replicate(sqlSt);
                        else
                            Replicate(sqlSt, parameters);
                return true;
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

        /// <summary>
        /// Builds the same UPDATE as Update and queues it instead of running it. The statement goes
        /// to transactions and parameters1 to parameters as one aligned entry. oldData and
        /// ResetChangesFlags are handled at queue time, before the caller runs the batch.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlSt = "UPDATE [productAttributeValues] SET ";
            SqlParameter param;
            ArrayList parameters1 = new ArrayList();

            try
            {
                string sqlUpdate = "";
                if (pav_pl_id_changed)
                    sqlUpdate += "pav_pl_id=N'" + df_pav_pl_id.ToString() + "',";
                if (pav_luv_id_changed)
                    sqlUpdate += "pav_luv_id=N'" + df_pav_luv_id.ToString() + "',";
                if (pav_title_id_changed)
                    sqlUpdate += "pav_title_id=N'" + df_pav_title_id.ToString() + "',";
                if (pav_value_changed)
                    if (null == df_pav_value)
                        sqlUpdate += "pav_value=null,";
                    else
                    {
                        param = new SqlParameter("@pav_value", df_pav_value);
                        parameters1.Add(param);
                        sqlUpdate += "pav_value=@pav_value,";
                    }
                if (pav_value_en_changed)
                    if (null == df_pav_value_en)
                        sqlUpdate += "pav_value_en=null,";
                    else
                    {
                        param = new SqlParameter("@pav_value_en", df_pav_value_en);
                        parameters1.Add(param);
                        sqlUpdate += "pav_value_en=@pav_value_en,";
                    }
                if (pav_order_changed)
                    if (df_pav_order == null)
                        sqlUpdate += "pav_order=null,";
                    else
                        sqlUpdate += "pav_order=N'" + df_pav_order.ToString() + "',";
                if (pav_uom_value_changed)
                    if (df_pav_uom_value == null)
                        sqlUpdate += "pav_uom_value=null,";
                    else
                        sqlUpdate += "pav_uom_value=N'" + df_pav_uom_value.ToString() + "',";
                if (pav_uom_luv_id_unit_changed)
                    if (df_pav_uom_luv_id_unit == null)
                        sqlUpdate += "pav_uom_luv_id_unit=null,";
                    else
                        sqlUpdate += "pav_uom_luv_id_unit=N'" + df_pav_uom_luv_id_unit.ToString() + "',";
                if (pav_uom_luv_title_id_changed)
                    if (df_pav_uom_luv_title_id == null)
                        sqlUpdate += "pav_uom_luv_title_id=null,";
                    else
                        sqlUpdate += "pav_uom_luv_title_id=N'" + df_pav_uom_luv_title_id.ToString() + "',";
                if (status_changed)
                    if (df_status == null)
                        sqlUpdate += "status=null,";
                    else
                        sqlUpdate += "status=N'" + df_status.ToString() + "',";
                // Nothing changed means nothing is queued, so the caller's lists keep their
                // previous length.
                if (sqlUpdate == "")
                    return true;
                sqlSt += sqlUpdate;
                if (sqlSt[sqlSt.Length - 1] == ',')
                    sqlSt = sqlSt.Substring(0, sqlSt.Length - 1);
                string whereCl = " WHERE ";
                whereCl += "pav_pl_id='" + df_pav_pl_id.ToString() + "' AND ";
                whereCl += "pav_luv_id='" + df_pav_luv_id.ToString() + "' AND ";
                whereCl += "pav_title_id='" + df_pav_title_id.ToString() + "' AND ";
                whereCl += "pav_value=@key_pav_value AND ";
                whereCl = whereCl.Substring(0, whereCl.Length - 5);
                // The key parameter is always added, so parameters1 is never empty once the
                // statement is queued.
                param = new SqlParameter("@key_pav_value", df_pav_value ?? "");
                parameters1.Add(param);
                sqlSt += whereCl;
                // The statement and its parameter list are appended as a pair, keeping index i of
                // each list in step.
                transactions.Add(sqlSt);
                parameters.Add(parameters1);

                oldData.pav_pl_id = pav_pl_id;
                oldData.pav_luv_id = pav_luv_id;
                oldData.pav_title_id = pav_title_id;
                oldData.pav_value = pav_value;
                oldData.pav_value_en = pav_value_en;
                oldData.pav_order = pav_order;
                oldData.pav_uom_value = pav_uom_value;
                oldData.pav_uom_luv_id_unit = pav_uom_luv_id_unit;
                oldData.pav_uom_luv_title_id = pav_uom_luv_title_id;
                oldData.status = status;
                ResetChangesFlags();
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (parameters1.Count == 0)
                            ReplicateSqlCommands(sqlSt, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(sqlSt, parameters1, ref transactions, ref parameters);
                return true;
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

        /// <summary>
        /// Column names exactly as they appear in the SQL of this class. They can be passed as
        /// colName to GetFirst or GetLast, or used when composing a condition string.
        /// </summary>
        public static class Column_Names
        {
            public static string pav_pl_id { get { return "pav_pl_id"; } }
            public static string pav_luv_id { get { return "pav_luv_id"; } }
            public static string pav_title_id { get { return "pav_title_id"; } }
            public static string pav_value { get { return "pav_value"; } }
            public static string pav_value_en { get { return "pav_value_en"; } }
            public static string pav_order { get { return "pav_order"; } }
            public static string pav_uom_value { get { return "pav_uom_value"; } }
            public static string pav_uom_luv_id_unit { get { return "pav_uom_luv_id_unit"; } }
            public static string pav_uom_luv_title_id { get { return "pav_uom_luv_title_id"; } }
            public static string status { get { return "status"; } }
        }

        public static partial class Functions
        {
            /// <summary>
            /// Loads the first row matching condition into a new object. It opens its own SqlEngine
            /// on connectionString instead of using the shared sqlEngine. Returns true with a
            /// filled object, true with null when no row matches, or false with null on failure.
            /// Because " WHERE " is always appended, condition must be a non-empty SQL predicate.
            /// </summary>
            public static bool GetRecord(string condition, out ClsFenmevik.ClsProductAttributeValues productAttributeValues)
            {
                productAttributeValues = new ClsFenmevik.ClsProductAttributeValues();
                string sqlSt = "SELECT * FROM [productAttributeValues]";
                sqlSt += " WHERE " + condition;
                try
                {
                    GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                    if (!sqlEngine.ReadData(sqlSt, out SqlDataReader sqlR))
                        throw new Exception("Error in Get function");
                    // Only the first row is read, and any further matches are ignored. With no
                    // ORDER BY, which matching row comes first is up to the database.
                    if (sqlR.Read())
                    {

                        // Each column is tested for DBNull. The three ids fall back to 0 and every
                        // other column to null. Each value is converted through its string form; a
                        // decimal 2.50, for example, becomes "2.50" and then back through
                        // Convert.ToDecimal under the current culture. Each field's value is
                        // copied into oldData right after it is set.
                        if (!Convert.IsDBNull(sqlR["pav_pl_id"]))
                            productAttributeValues.pav_pl_id = Convert.ToInt64(sqlR["pav_pl_id"].ToString());
                        else
                            productAttributeValues.pav_pl_id = 0;
                        productAttributeValues.oldData.pav_pl_id = productAttributeValues.pav_pl_id;
                        if (!Convert.IsDBNull(sqlR["pav_luv_id"]))
                            productAttributeValues.pav_luv_id = Convert.ToInt64(sqlR["pav_luv_id"].ToString());
                        else
                            productAttributeValues.pav_luv_id = 0;
                        productAttributeValues.oldData.pav_luv_id = productAttributeValues.pav_luv_id;
                        if (!Convert.IsDBNull(sqlR["pav_title_id"]))
                            productAttributeValues.pav_title_id = Convert.ToInt64(sqlR["pav_title_id"].ToString());
                        else
                            productAttributeValues.pav_title_id = 0;
                        productAttributeValues.oldData.pav_title_id = productAttributeValues.pav_title_id;
                        if (!Convert.IsDBNull(sqlR["pav_value"]))
                            productAttributeValues.pav_value = Convert.ToString(sqlR["pav_value"].ToString());
                        else
                            productAttributeValues.pav_value = null;
                        productAttributeValues.oldData.pav_value = productAttributeValues.pav_value;
                        if (!Convert.IsDBNull(sqlR["pav_value_en"]))
                            productAttributeValues.pav_value_en = Convert.ToString(sqlR["pav_value_en"].ToString());
                        else
                            productAttributeValues.pav_value_en = null;
                        productAttributeValues.oldData.pav_value_en = productAttributeValues.pav_value_en;
                        if (!Convert.IsDBNull(sqlR["pav_order"]))
                            productAttributeValues.pav_order = Convert.ToInt32(sqlR["pav_order"].ToString());
                        else
                            productAttributeValues.pav_order = null;
                        productAttributeValues.oldData.pav_order = productAttributeValues.pav_order;
                        if (!Convert.IsDBNull(sqlR["pav_uom_value"]))
                            productAttributeValues.pav_uom_value = Convert.ToDecimal(sqlR["pav_uom_value"].ToString());
                        else
                            productAttributeValues.pav_uom_value = null;
                        productAttributeValues.oldData.pav_uom_value = productAttributeValues.pav_uom_value;
                        if (!Convert.IsDBNull(sqlR["pav_uom_luv_id_unit"]))
                            productAttributeValues.pav_uom_luv_id_unit = Convert.ToInt64(sqlR["pav_uom_luv_id_unit"].ToString());
                        else
                            productAttributeValues.pav_uom_luv_id_unit = null;
                        productAttributeValues.oldData.pav_uom_luv_id_unit = productAttributeValues.pav_uom_luv_id_unit;
                        if (!Convert.IsDBNull(sqlR["pav_uom_luv_title_id"]))
                            productAttributeValues.pav_uom_luv_title_id = Convert.ToInt64(sqlR["pav_uom_luv_title_id"].ToString());
                        else
                            productAttributeValues.pav_uom_luv_title_id = null;
                        productAttributeValues.oldData.pav_uom_luv_title_id = productAttributeValues.pav_uom_luv_title_id;
                        if (!Convert.IsDBNull(sqlR["status"]))
                            productAttributeValues.status = Convert.ToInt32(sqlR["status"].ToString());
                        else
                            productAttributeValues.status = null;
                        productAttributeValues.oldData.status = productAttributeValues.status;
                        // ResetChangesFlags runs once, after every field and oldData entry has
                        // been filled.
                        productAttributeValues.ResetChangesFlags();
                    }
                    else
                        productAttributeValues = null;
                    // The reader is closed on both the found and the not-found paths before
                    // returning true.
                    sqlR.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                // On failure, the out value is set back to null, so the caller never receives a
                // partly filled object with a false result.
                productAttributeValues = null;
                return false;
            }

            /// <summary>
            /// Loads every row matching condition, in the order the reader returns them, into a
            /// list of new objects. Zero rows gives true with an empty list. This method uses the
            /// shared sqlEngine, unlike GetRecord. On failure it returns false, and the list keeps
            /// the rows added before the error.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList productAttributeValuesRecords)
            {
                productAttributeValuesRecords = new ArrayList();
                ClsFenmevik.ClsProductAttributeValues productAttributeValues;
                string sqlSt = "SELECT * FROM [productAttributeValues]";
                sqlSt += " WHERE " + condition;
                try
                {
                    if (!sqlEngine.ReadData(sqlSt, out SqlDataReader sqlR))
                        throw new Exception("Error in Get function");
                    // Each row is mapped with the same DBNull defaults and oldData copying as
                    // GetRecord.
                    while (sqlR.Read())
                    {
                        productAttributeValues = new ClsFenmevik.ClsProductAttributeValues();
                        if (!Convert.IsDBNull(sqlR["pav_pl_id"]))
                            productAttributeValues.pav_pl_id = Convert.ToInt64(sqlR["pav_pl_id"].ToString());
                        else
                            productAttributeValues.pav_pl_id = 0;
                        productAttributeValues.oldData.pav_pl_id = productAttributeValues.pav_pl_id;
                        if (!Convert.IsDBNull(sqlR["pav_luv_id"]))
                            productAttributeValues.pav_luv_id = Convert.ToInt64(sqlR["pav_luv_id"].ToString());
                        else
                            productAttributeValues.pav_luv_id = 0;
                        productAttributeValues.oldData.pav_luv_id = productAttributeValues.pav_luv_id;
                        if (!Convert.IsDBNull(sqlR["pav_title_id"]))
                            productAttributeValues.pav_title_id = Convert.ToInt64(sqlR["pav_title_id"].ToString());
                        else
                            productAttributeValues.pav_title_id = 0;
                        productAttributeValues.oldData.pav_title_id = productAttributeValues.pav_title_id;
                        if (!Convert.IsDBNull(sqlR["pav_value"]))
                            productAttributeValues.pav_value = Convert.ToString(sqlR["pav_value"].ToString());
                        else
                            productAttributeValues.pav_value = null;
                        productAttributeValues.oldData.pav_value = productAttributeValues.pav_value;
                        if (!Convert.IsDBNull(sqlR["pav_value_en"]))
                            productAttributeValues.pav_value_en = Convert.ToString(sqlR["pav_value_en"].ToString());
                        else
                            productAttributeValues.pav_value_en = null;
                        productAttributeValues.oldData.pav_value_en = productAttributeValues.pav_value_en;
                        if (!Convert.IsDBNull(sqlR["pav_order"]))
                            productAttributeValues.pav_order = Convert.ToInt32(sqlR["pav_order"].ToString());
                        else
                            productAttributeValues.pav_order = null;
                        productAttributeValues.oldData.pav_order = productAttributeValues.pav_order;
                        if (!Convert.IsDBNull(sqlR["pav_uom_value"]))
                            productAttributeValues.pav_uom_value = Convert.ToDecimal(sqlR["pav_uom_value"].ToString());
                        else
                            productAttributeValues.pav_uom_value = null;
                        productAttributeValues.oldData.pav_uom_value = productAttributeValues.pav_uom_value;
                        if (!Convert.IsDBNull(sqlR["pav_uom_luv_id_unit"]))
                            productAttributeValues.pav_uom_luv_id_unit = Convert.ToInt64(sqlR["pav_uom_luv_id_unit"].ToString());
                        else
                            productAttributeValues.pav_uom_luv_id_unit = null;
                        productAttributeValues.oldData.pav_uom_luv_id_unit = productAttributeValues.pav_uom_luv_id_unit;
                        if (!Convert.IsDBNull(sqlR["pav_uom_luv_title_id"]))
                            productAttributeValues.pav_uom_luv_title_id = Convert.ToInt64(sqlR["pav_uom_luv_title_id"].ToString());
                        else
                            productAttributeValues.pav_uom_luv_title_id = null;
                        productAttributeValues.oldData.pav_uom_luv_title_id = productAttributeValues.pav_uom_luv_title_id;
                        if (!Convert.IsDBNull(sqlR["status"]))
                            productAttributeValues.status = Convert.ToInt32(sqlR["status"].ToString());
                        else
                            productAttributeValues.status = null;
                        productAttributeValues.oldData.status = productAttributeValues.status;
                        productAttributeValues.ResetChangesFlags();
                        // An object is added only after all its columns have been mapped. A
                        // conversion error partway through a row therefore leaves that row out of
                        // the list.
                        productAttributeValuesRecords.Add(productAttributeValues);

                    }
                    // The reader is closed only after the last row has been read.
                    sqlR.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                // Reached after a swallowed exception, when debugExceptionsMode did not rethrow
                // it.
                return false;
            }
        }
    }
}
