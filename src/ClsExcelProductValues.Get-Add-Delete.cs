/*
 * Reads, inserts and deletes rows of the [excelProductValues] table through ClsExcelProductValues
 * instances. GetRecord, GetRecords and GetAll convert a row's seven columns the same way, copy
 * each value into oldData and then call ResetChangesFlags. GetNext and GetPrevious only build a
 * comparison plus ORDER BY condition and hand it to the condition-based GetRecord. GetFirst and
 * GetLast pass an ordered reader to a GetRecord overload that takes one. Add writes only the
 * columns whose _changed flags are set, while AddSqlCommands and DeleteSqlCommands append their
 * statements to caller-owned parallel lists instead of running them. Most methods report failure
 * by returning false, show the message when debugMode is set, and rethrow when debugExceptionsMode
 * is set.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using GenericDBEngine;
using System.Threading;
using System.Linq.Expressions;
using System.Security.Authentication;
using System.Management;
using System.Security;
using ThreadState = System.Threading.ThreadState;
using System.Security.Cryptography.X509Certificates;
using System.Net.Sockets;
using System.IO.Compression;
using System.Security.AccessControl;
using System.Diagnostics;

static public partial class ClsFenmevik
{
    public partial class ClsExcelProductValues
    {
        /// <summary>
        /// Appends condition after WHERE exactly as given, so it must be a complete SQL predicate
        /// and may carry an ORDER BY, which GetNext and GetPrevious rely on. Only the first row the
        /// reader returns is used. When no row matches, the method returns true with a null out
        /// value. When the query or a conversion throws and debugExceptionsMode is off, it returns
        /// false with null. Callers therefore have to check both the result and the out value.
        /// </summary>
        public bool GetRecord(string condition, out ClsExcelProductValues excelProductValues)
        {
            string sqlCommand;
            sqlCommand = "SELECT * FROM [excelProductValues]";
            sqlCommand = sqlCommand + " WHERE " + condition;

            // A fresh instance receives the row; it is replaced by null below if the reader yields
            // nothing.
            excelProductValues = new ClsExcelProductValues();
            try
            {
                // Opens its own engine from connectionString instead of the shared sqlEngine field
                // that GetRecords, GetAll, GetFirst, GetLast, Add and Delete use.
                GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                SqlDataReader sqlDataReader;
                // A false ReadData is turned into an exception so it takes the same catch path as
                // any other read failure.
                if (!sqlEngine.ReadData(sqlCommand, out sqlDataReader)) throw new Exception("Error in Get function");
                if (sqlDataReader.Read())
                {
                    // Every column follows this pattern. DBNull maps to 0 for the id columns and
                    // to null for status and the text columns. Any other value is converted
                    // through its string form, so a stored 42 becomes "42" and then 42L. A value
                    // that does not parse throws, and the method returns false.
                    if (!Convert.IsDBNull(sqlDataReader["epv_ep_id"]))
                        excelProductValues.epv_ep_id = Convert.ToInt64(sqlDataReader["epv_ep_id"].ToString());
                    else excelProductValues.epv_ep_id = 0;
                    // Mirroring each loaded value into oldData leaves old and current values
                    // equal, matching the row as read.
                    excelProductValues.oldData.epv_ep_id = excelProductValues.epv_ep_id;
                    if (!Convert.IsDBNull(sqlDataReader["epv_pav_pl_id"]))
                        excelProductValues.epv_pav_pl_id = Convert.ToInt64(sqlDataReader["epv_pav_pl_id"].ToString());
                    else excelProductValues.epv_pav_pl_id = 0;
                    excelProductValues.oldData.epv_pav_pl_id = excelProductValues.epv_pav_pl_id;
                    if (!Convert.IsDBNull(sqlDataReader["epv_pav_luv_id"]))
                        excelProductValues.epv_pav_luv_id = Convert.ToInt64(sqlDataReader["epv_pav_luv_id"].ToString());
                    else excelProductValues.epv_pav_luv_id = 0;
                    excelProductValues.oldData.epv_pav_luv_id = excelProductValues.epv_pav_luv_id;
                    if (!Convert.IsDBNull(sqlDataReader["epv_pav_title_id"]))
                        excelProductValues.epv_pav_title_id = Convert.ToInt64(sqlDataReader["epv_pav_title_id"].ToString());
                    else excelProductValues.epv_pav_title_id = 0;
                    excelProductValues.oldData.epv_pav_title_id = excelProductValues.epv_pav_title_id;
                    if (!Convert.IsDBNull(sqlDataReader["epv_pav_value"]))
                        excelProductValues.epv_pav_value = Convert.ToString(sqlDataReader["epv_pav_value"].ToString());
                    else excelProductValues.epv_pav_value = null;
                    excelProductValues.oldData.epv_pav_value = excelProductValues.epv_pav_value;
                    if (!Convert.IsDBNull(sqlDataReader["status"]))
                        excelProductValues.status = Convert.ToInt32(sqlDataReader["status"].ToString());
                    else excelProductValues.status = null;
                    excelProductValues.oldData.status = excelProductValues.status;
                    if (!Convert.IsDBNull(sqlDataReader["epv_pav_value_en"]))
                        excelProductValues.epv_pav_value_en = Convert.ToString(sqlDataReader["epv_pav_value_en"].ToString());
                    else excelProductValues.epv_pav_value_en = null;
                    excelProductValues.oldData.epv_pav_value_en = excelProductValues.epv_pav_value_en;
                    // Runs only after all seven columns and their oldData copies are set, so the
                    // flag reset reflects the fully loaded state.
                    excelProductValues.ResetChangesFlags();
                }
                else excelProductValues = null;
                // Closed on both the found and the not-found paths before returning true.
                sqlDataReader.Close();
                return true;
            }
            catch (Exception exc)
            {
                // Error handling shared by the methods here: debugMode shows the message,
                // debugExceptionsMode rethrows it to the caller, and otherwise control falls
                // through to the false return.
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            }
            excelProductValues = null;
            return false;
        }

        /// <summary>
        /// Reloads this instance from the row whose five key columns equal the df_ values,
        /// overwriting its current fields. Unlike the other GetRecord overloads, a missing row
        /// counts as failure and yields false instead of true.
        /// </summary>
        public bool GetRecord()
        {
            try
            {
                string whereClause;
                whereClause = " WHERE ";
                // Each df_ value is quoted as a literal and followed by " AND "; for example,
                // df_epv_ep_id 7 gives epv_ep_id='7' AND.
                whereClause = whereClause + "epv_ep_id='" + df_epv_ep_id.ToString() + "' AND ";
                whereClause = whereClause + "epv_pav_pl_id='" + df_epv_pav_pl_id.ToString() + "' AND ";
                whereClause = whereClause + "epv_pav_luv_id='" + df_epv_pav_luv_id.ToString() + "' AND ";
                whereClause = whereClause + "epv_pav_title_id='" + df_epv_pav_title_id.ToString() + "' AND ";
                // A null df_epv_pav_value is matched as an empty string, and single quotes are
                // doubled inside the N'' literal, so it's is written N'it''s'.
                whereClause = whereClause + "epv_pav_value=N'" + (df_epv_pav_value ?? "").Replace("'", "''") + "' AND ";
                // Drops the trailing five-character " AND " left by the last clause, so the clause
                // ends at the value literal.
                whereClause = whereClause.Substring(0, whereClause.Length - 5);

                string sqlCommand;
                sqlCommand = "SELECT * FROM [excelProductValues]" + whereClause;

                try
                {
                    GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                    SqlDataReader sqlDataReader;
                    if (!sqlEngine.ReadData(sqlCommand, out sqlDataReader)) throw new Exception("Error in Get function");
                    if (sqlDataReader.Read())
                    {
                        // Same column mapping as the condition-based GetRecord, but assigned to
                        // this instance's own fields and oldData.
                        if (!Convert.IsDBNull(sqlDataReader["epv_ep_id"]))
                            epv_ep_id = Convert.ToInt64(sqlDataReader["epv_ep_id"].ToString());
                        else epv_ep_id = 0;
                        oldData.epv_ep_id = epv_ep_id;
                        if (!Convert.IsDBNull(sqlDataReader["epv_pav_pl_id"]))
                            epv_pav_pl_id = Convert.ToInt64(sqlDataReader["epv_pav_pl_id"].ToString());
                        else epv_pav_pl_id = 0;
                        oldData.epv_pav_pl_id = epv_pav_pl_id;
                        if (!Convert.IsDBNull(sqlDataReader["epv_pav_luv_id"]))
                            epv_pav_luv_id = Convert.ToInt64(sqlDataReader["epv_pav_luv_id"].ToString());
                        else epv_pav_luv_id = 0;
                        oldData.epv_pav_luv_id = epv_pav_luv_id;
                        if (!Convert.IsDBNull(sqlDataReader["epv_pav_title_id"]))
                            epv_pav_title_id = Convert.ToInt64(sqlDataReader["epv_pav_title_id"].ToString());
                        else epv_pav_title_id = 0;
                        oldData.epv_pav_title_id = epv_pav_title_id;
                        if (!Convert.IsDBNull(sqlDataReader["epv_pav_value"]))
                            epv_pav_value = Convert.ToString(sqlDataReader["epv_pav_value"].ToString());
                        else epv_pav_value = null;
                        oldData.epv_pav_value = epv_pav_value;
                        if (!Convert.IsDBNull(sqlDataReader["status"]))
                            status = Convert.ToInt32(sqlDataReader["status"].ToString());
                        else status = null;
                        oldData.status = status;
                        if (!Convert.IsDBNull(sqlDataReader["epv_pav_value_en"]))
                            epv_pav_value_en = Convert.ToString(sqlDataReader["epv_pav_value_en"].ToString());
                        else epv_pav_value_en = null;
                        oldData.epv_pav_value_en = epv_pav_value_en;
                        ResetChangesFlags();
                    }
                    else
                    {
                        // The reader is closed before the throw because the catch below does not
                        // close it; the throw sends the not-found case to the false return.
                        sqlDataReader.Close();
                        throw new Exception("Record not found");
                    }
                    sqlDataReader.Close();
                    return true;
                }
                catch (Exception exc)
                {
                    if (debugMode) MessageBox.Show(exc.Message);
                    if (debugExceptionsMode) throw exc;
                }
                return false;
            }
            catch (Exception exc)
            {
                // Reached by exceptions raised while building the WHERE clause, and also by a
                // rethrow from the inner catch. With debugMode and debugExceptionsMode both on,
                // the same message is therefore shown twice before the exception leaves the
                // method.
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            }
            return false;
        }

        /// <summary>
        /// Looks up the row keyed by the df_ values as GetRecord() does, but returns it in a
        /// separate instance and leaves this one untouched. A missing row yields true with null, as
        /// in the condition-based overload.
        /// </summary>
        public bool GetRecord(out ClsExcelProductValues excelProductValues)
        {
            string whereClause;
            whereClause = " WHERE ";
            // Key clause built and trimmed exactly as in GetRecord(), so both overloads match the
            // same row.
            whereClause = whereClause + "epv_ep_id='" + df_epv_ep_id.ToString() + "' AND ";
            whereClause = whereClause + "epv_pav_pl_id='" + df_epv_pav_pl_id.ToString() + "' AND ";
            whereClause = whereClause + "epv_pav_luv_id='" + df_epv_pav_luv_id.ToString() + "' AND ";
            whereClause = whereClause + "epv_pav_title_id='" + df_epv_pav_title_id.ToString() + "' AND ";
            whereClause = whereClause + "epv_pav_value=N'" + (df_epv_pav_value ?? "").Replace("'", "''") + "' AND ";
            whereClause = whereClause.Substring(0, whereClause.Length - 5);

            // The result is first constructed from the df_ keys. Every column is then overwritten
            // from the row, and the object is replaced by null if no row is read.
            excelProductValues = new ClsExcelProductValues(df_epv_ep_id, df_epv_pav_pl_id, df_epv_pav_luv_id, df_epv_pav_title_id, df_epv_pav_value);
            string sqlCommand;
            sqlCommand = "SELECT * FROM [excelProductValues]" + whereClause;

            try
            {
                GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                SqlDataReader sqlDataReader;
                if (!sqlEngine.ReadData(sqlCommand, out sqlDataReader)) throw new Exception("Error in Get function");
                if (sqlDataReader.Read())
                {
                    if (!Convert.IsDBNull(sqlDataReader["epv_ep_id"]))
                        excelProductValues.epv_ep_id = Convert.ToInt64(sqlDataReader["epv_ep_id"].ToString());
                    else excelProductValues.epv_ep_id = 0;
                    excelProductValues.oldData.epv_ep_id = excelProductValues.epv_ep_id;
                    if (!Convert.IsDBNull(sqlDataReader["epv_pav_pl_id"]))
                        excelProductValues.epv_pav_pl_id = Convert.ToInt64(sqlDataReader["epv_pav_pl_id"].ToString());
                    else excelProductValues.epv_pav_pl_id = 0;
                    excelProductValues.oldData.epv_pav_pl_id = excelProductValues.epv_pav_pl_id;
                    if (!Convert.IsDBNull(sqlDataReader["epv_pav_luv_id"]))
                        excelProductValues.epv_pav_luv_id = Convert.ToInt64(sqlDataReader["epv_pav_luv_id"].ToString());
                    else excelProductValues.epv_pav_luv_id = 0;
                    excelProductValues.oldData.epv_pav_luv_id = excelProductValues.epv_pav_luv_id;
                    if (!Convert.IsDBNull(sqlDataReader["epv_pav_title_id"]))
                        excelProductValues.epv_pav_title_id = Convert.ToInt64(sqlDataReader["epv_pav_title_id"].ToString());
                    else excelProductValues.epv_pav_title_id = 0;
                    excelProductValues.oldData.epv_pav_title_id = excelProductValues.epv_pav_title_id;
                    if (!Convert.IsDBNull(sqlDataReader["epv_pav_value"]))
                        excelProductValues.epv_pav_value = Convert.ToString(sqlDataReader["epv_pav_value"].ToString());
                    else excelProductValues.epv_pav_value = null;
                    excelProductValues.oldData.epv_pav_value = excelProductValues.epv_pav_value;
                    if (!Convert.IsDBNull(sqlDataReader["status"]))
                        excelProductValues.status = Convert.ToInt32(sqlDataReader["status"].ToString());
                    else excelProductValues.status = null;
                    excelProductValues.oldData.status = excelProductValues.status;
                    if (!Convert.IsDBNull(sqlDataReader["epv_pav_value_en"]))
                        excelProductValues.epv_pav_value_en = Convert.ToString(sqlDataReader["epv_pav_value_en"].ToString());
                    else excelProductValues.epv_pav_value_en = null;
                    excelProductValues.oldData.epv_pav_value_en = excelProductValues.epv_pav_value_en;
                    excelProductValues.ResetChangesFlags();
                }
                else excelProductValues = null;
                sqlDataReader.Close();
                return true;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            }
            // Reset to null on failure, so a partly filled object is never handed back.
            excelProductValues = null;
            return false;
        }

        /// <summary>
        /// Returns every row matching condition as a new instance per row, in reader order. No
        /// match gives an empty list and true.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList excelProductValuesRecords)
        {
            // The list is created before the query runs. After a failure the caller therefore
            // still receives any rows converted before the exception, alongside a false result.
            excelProductValuesRecords = new ArrayList();
            ClsExcelProductValues localClassObject;

            string sqlCommand;
            sqlCommand = "SELECT * FROM [excelProductValues]";
            sqlCommand = sqlCommand + " WHERE " + condition;

            try
            {
                SqlDataReader sqlDataReader;
                // Reads through the shared sqlEngine field, not a newly created engine.
                if (!sqlEngine.ReadData(sqlCommand, out sqlDataReader)) throw new Exception("Error in Get function");
                while (sqlDataReader.Read())
                {
                    // A new object per row keeps list entries independent. Each one gets oldData
                    // and the flag reset exactly as a single-record load does.
                    localClassObject = new ClsExcelProductValues();
                    if (!Convert.IsDBNull(sqlDataReader["epv_ep_id"]))
                        localClassObject.epv_ep_id = Convert.ToInt64(sqlDataReader["epv_ep_id"].ToString());
                    else localClassObject.epv_ep_id = 0;
                    localClassObject.oldData.epv_ep_id = localClassObject.epv_ep_id;
                    if (!Convert.IsDBNull(sqlDataReader["epv_pav_pl_id"]))
                        localClassObject.epv_pav_pl_id = Convert.ToInt64(sqlDataReader["epv_pav_pl_id"].ToString());
                    else localClassObject.epv_pav_pl_id = 0;
                    localClassObject.oldData.epv_pav_pl_id = localClassObject.epv_pav_pl_id;
                    if (!Convert.IsDBNull(sqlDataReader["epv_pav_luv_id"]))
                        localClassObject.epv_pav_luv_id = Convert.ToInt64(sqlDataReader["epv_pav_luv_id"].ToString());
                    else localClassObject.epv_pav_luv_id = 0;
                    localClassObject.oldData.epv_pav_luv_id = localClassObject.epv_pav_luv_id;
                    if (!Convert.IsDBNull(sqlDataReader["epv_pav_title_id"]))
                        localClassObject.epv_pav_title_id = Convert.ToInt64(sqlDataReader["epv_pav_title_id"].ToString());
                    else localClassObject.epv_pav_title_id = 0;
                    localClassObject.oldData.epv_pav_title_id = localClassObject.epv_pav_title_id;
                    if (!Convert.IsDBNull(sqlDataReader["epv_pav_value"]))
                        localClassObject.epv_pav_value = Convert.ToString(sqlDataReader["epv_pav_value"].ToString());
                    else localClassObject.epv_pav_value = null;
                    localClassObject.oldData.epv_pav_value = localClassObject.epv_pav_value;
                    if (!Convert.IsDBNull(sqlDataReader["status"]))
                        localClassObject.status = Convert.ToInt32(sqlDataReader["status"].ToString());
                    else localClassObject.status = null;
                    localClassObject.oldData.status = localClassObject.status;
                    if (!Convert.IsDBNull(sqlDataReader["epv_pav_value_en"]))
                        localClassObject.epv_pav_value_en = Convert.ToString(sqlDataReader["epv_pav_value_en"].ToString());
                    else localClassObject.epv_pav_value_en = null;
                    localClassObject.oldData.epv_pav_value_en = localClassObject.epv_pav_value_en;
                    localClassObject.ResetChangesFlags();
                    excelProductValuesRecords.Add(localClassObject);
                }
                sqlDataReader.Close();
                return true;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            }
            return false;
        }

        /// <summary>
        /// Same as GetRecords without a WHERE clause, so every row of the table is loaded into
        /// memory at once.
        /// </summary>
        public bool GetAll(out ArrayList excelProductValuesRecords)
        {
            excelProductValuesRecords = new ArrayList();
            ClsExcelProductValues localClassObject;

            string sqlCommand;
            sqlCommand = "SELECT * FROM [excelProductValues]";

            try
            {
                SqlDataReader sqlDataReader;
                if (!sqlEngine.ReadData(sqlCommand, out sqlDataReader)) throw new Exception("Error in Get function");
                while (sqlDataReader.Read())
                {
                    localClassObject = new ClsExcelProductValues();
                    if (!Convert.IsDBNull(sqlDataReader["epv_ep_id"]))
                        localClassObject.epv_ep_id = Convert.ToInt64(sqlDataReader["epv_ep_id"].ToString());
                    else localClassObject.epv_ep_id = 0;
                    localClassObject.oldData.epv_ep_id = localClassObject.epv_ep_id;
                    if (!Convert.IsDBNull(sqlDataReader["epv_pav_pl_id"]))
                        localClassObject.epv_pav_pl_id = Convert.ToInt64(sqlDataReader["epv_pav_pl_id"].ToString());
                    else localClassObject.epv_pav_pl_id = 0;
                    localClassObject.oldData.epv_pav_pl_id = localClassObject.epv_pav_pl_id;
                    if (!Convert.IsDBNull(sqlDataReader["epv_pav_luv_id"]))
                        localClassObject.epv_pav_luv_id = Convert.ToInt64(sqlDataReader["epv_pav_luv_id"].ToString());
                    else localClassObject.epv_pav_luv_id = 0;
                    localClassObject.oldData.epv_pav_luv_id = localClassObject.epv_pav_luv_id;
                    if (!Convert.IsDBNull(sqlDataReader["epv_pav_title_id"]))
                        localClassObject.epv_pav_title_id = Convert.ToInt64(sqlDataReader["epv_pav_title_id"].ToString());
                    else localClassObject.epv_pav_title_id = 0;
                    localClassObject.oldData.epv_pav_title_id = localClassObject.epv_pav_title_id;
                    if (!Convert.IsDBNull(sqlDataReader["epv_pav_value"]))
                        localClassObject.epv_pav_value = Convert.ToString(sqlDataReader["epv_pav_value"].ToString());
                    else localClassObject.epv_pav_value = null;
                    localClassObject.oldData.epv_pav_value = localClassObject.epv_pav_value;
                    if (!Convert.IsDBNull(sqlDataReader["status"]))
                        localClassObject.status = Convert.ToInt32(sqlDataReader["status"].ToString());
                    else localClassObject.status = null;
                    localClassObject.oldData.status = localClassObject.status;
                    if (!Convert.IsDBNull(sqlDataReader["epv_pav_value_en"]))
                        localClassObject.epv_pav_value_en = Convert.ToString(sqlDataReader["epv_pav_value_en"].ToString());
                    else localClassObject.epv_pav_value_en = null;
                    localClassObject.oldData.epv_pav_value_en = localClassObject.epv_pav_value_en;
                    localClassObject.ResetChangesFlags();
                    excelProductValuesRecords.Add(localClassObject);
                }
                sqlDataReader.Close();
                if (excelProductValuesRecords.Count == 0) localClassObject = null;
                return true;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            }
            return false;
        }

        /// <summary>
        /// Finds the row with the smallest colName value above cmpValue by passing
        /// "colName&gt;'cmpValue' ORDER BY colName" to the condition-based GetRecord, which keeps
        /// the first row. For example, colName epv_pav_value and cmpValue B give WHERE
        /// epv_pav_value&gt;'B' ORDER BY epv_pav_value. cmpValue has its single quotes doubled;
        /// colName is inserted as given. When there is no greater row, the result is true with
        /// null.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsExcelProductValues nextRecord)
        {
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Joins sqlCondition to the comparison with AND. Because AND binds tighter than OR in SQL,
        /// an unbracketed OR inside sqlCondition is not limited by the comparison.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition,
            out ClsExcelProductValues nextRecord)
        {
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName,
                out nextRecord);
        }

        /// <summary>
        /// Mirror of GetNext: a less-than test with descending order makes the first row read the
        /// largest value below cmpValue.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsExcelProductValues prevRecord)
        {
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Filtered form of GetPrevious, joined with AND under the same precedence rule as the
        /// filtered GetNext.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition,
            out ClsExcelProductValues prevRecord)
        {
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC",
                out prevRecord);
        }

        /// <summary>
        /// Orders the whole table by colName and hands the open reader to the GetRecord overload
        /// that takes a reader, which builds firstRecord. A failed query returns false with
        /// firstRecord null. A false result from that overload is thrown as an exception, since
        /// this method has no catch.
        /// </summary>
        public bool GetFirst(string colName, out ClsExcelProductValues firstRecord)
        {
            // Assigned up front so the out parameter is set on the early false return.
            firstRecord = null;
            SqlDataReader sqlDataReader;
            if (!sqlEngine.ReadData("SELECT * FROM [excelProductValues] ORDER BY " + colName, out sqlDataReader)) return false;
            if (!GetRecord(sqlDataReader, out firstRecord)) throw new Exception("Error in Get function");
            sqlDataReader.Close();
            return true;
        }

        /// <summary>
        /// Same as GetFirst but filtered by sqlCondition. That condition sits before ORDER BY, so
        /// it cannot carry its own ordering.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsExcelProductValues firstRecord)
        {
            firstRecord = null;
            SqlDataReader sqlDataReader;
            if (!sqlEngine.ReadData("SELECT * FROM [excelProductValues] WHERE " + sqlCondition + " ORDER BY " + colName,
                out sqlDataReader))
                return false;
            if (!GetRecord(sqlDataReader, out firstRecord)) throw new Exception("Error in Get function");
            sqlDataReader.Close();
            return true;
        }

        /// <summary>
        /// Descending order makes the first row read the one with the largest colName value;
        /// otherwise identical to GetFirst.
        /// </summary>
        public bool GetLast(string colName, out ClsExcelProductValues lastRecord)
        {
            lastRecord = null;
            SqlDataReader sqlDataReader;
            if (!sqlEngine.ReadData("SELECT * FROM [excelProductValues] ORDER BY " + colName + " DESC",
                out sqlDataReader))
                return false;
            if (!GetRecord(sqlDataReader, out lastRecord)) throw new Exception("Error in Get function");
            sqlDataReader.Close();
            return true;
        }

        /// <summary>
        /// Filtered form of GetLast, with sqlCondition placed before ORDER BY as in the filtered
        /// GetFirst.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsExcelProductValues lastRecord)
        {
            lastRecord = null;
            SqlDataReader sqlDataReader;
            if (!sqlEngine.ReadData("SELECT * FROM [excelProductValues] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC",
                out sqlDataReader))
                return false;
            if (!GetRecord(sqlDataReader, out lastRecord)) throw new Exception("Error in Get function");
            sqlDataReader.Close();
            return true;
        }

        /// <summary>
        /// Inserts a row holding only the columns whose _changed flags are set; unlisted columns
        /// are left for the database to fill. The column list and the value list grow in the same
        /// order, so each value lines up with its column. When nothing is flagged, it returns true
        /// without touching the database.
        /// </summary>
        public bool Add()
        {
            string sqlCommand;
            string tempStatementPartOne, tempStatementPartSecond;
            tempStatementPartOne = "";
            tempStatementPartSecond = "";
            SqlParameter sqlParameter;
            ArrayList sqlParameters = new ArrayList();

            try
            {
                // Id columns go in as N'...' literals built from ToString, so 7 becomes N'7', and
                // SQL Server converts the text to the column's type.
                if (epv_ep_id_changed)
                {
                    tempStatementPartSecond += "epv_ep_id,";
                    tempStatementPartOne += "N'" + epv_ep_id.ToString() + "',";
                }

                if (epv_pav_pl_id_changed)
                {
                    tempStatementPartSecond += "epv_pav_pl_id,";
                    tempStatementPartOne += "N'" + epv_pav_pl_id.ToString() + "',";
                }

                if (epv_pav_luv_id_changed)
                {
                    tempStatementPartSecond += "epv_pav_luv_id,";
                    tempStatementPartOne += "N'" + epv_pav_luv_id.ToString() + "',";
                }

                if (epv_pav_title_id_changed)
                {
                    tempStatementPartSecond += "epv_pav_title_id,";
                    tempStatementPartOne += "N'" + epv_pav_title_id.ToString() + "',";
                }

                // Text columns are sent as parameters instead of literals; a null value is stored
                // as an empty string rather than NULL.
                if (epv_pav_value_changed)
                {
                    tempStatementPartSecond += "epv_pav_value,";
                    tempStatementPartOne += "@epv_pav_value,";
                    sqlParameter = new SqlParameter("@epv_pav_value", epv_pav_value ?? "");
                    sqlParameters.Add(sqlParameter);
                }

                // status is written as a quoted literal built from ToString, like the id columns.
                if (status_changed)
                {
                    tempStatementPartSecond += "status,";
                    tempStatementPartOne += "N'" + status.ToString() + "',";
                }

                if (epv_pav_value_en_changed)
                {
                    tempStatementPartSecond += "epv_pav_value_en,";
                    tempStatementPartOne += "@epv_pav_value_en,";
                    sqlParameter = new SqlParameter("@epv_pav_value_en", epv_pav_value_en ?? "");
                    sqlParameters.Add(sqlParameter);
                }

                // An empty column list means no flag was set.
                if (tempStatementPartSecond == "") return true;
                // Drops the trailing comma from both lists. With only epv_ep_id 7 and
                // epv_pav_value flagged, the command becomes INSERT INTO [excelProductValues]
                // (epv_ep_id,epv_pav_value) VALUES (N'7',@epv_pav_value).
                tempStatementPartSecond = tempStatementPartSecond.Substring(0, tempStatementPartSecond.Length - 1);
                tempStatementPartOne = tempStatementPartOne.Substring(0, tempStatementPartOne.Length - 1);
                sqlCommand = "INSERT INTO [excelProductValues] (" + tempStatementPartSecond + ") VALUES (" +
                             tempStatementPartOne + ")";
                // The parameterless NonQueryCommand overload is used when no text column was
                // flagged.
                if (sqlParameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(sqlCommand))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else if (!sqlEngine.NonQueryCommand(sqlCommand, sqlParameters))
                    throw new Exception("Error in Add function, can not execute sql statement");

                // After a successful insert, every field, flagged or not, is copied into oldData
                // before ResetChangesFlags runs.
                oldData.epv_ep_id = epv_ep_id;
                oldData.epv_pav_pl_id = epv_pav_pl_id;
                oldData.epv_pav_luv_id = epv_pav_luv_id;
                oldData.epv_pav_title_id = epv_pav_title_id;
                oldData.epv_pav_value = epv_pav_value;
                oldData.status = status;
                oldData.epv_pav_value_en = epv_pav_value_en;
                ResetChangesFlags();
                // Replicates only when ClsFenmevik.replicationActive and replicationActive are
                // both true. The else binds to the innermost if, so the parameter-taking Replicate
                // is chosen when the insert used parameters.
                if (ClsFenmevik.replicationActive) if (replicationActive) if (sqlParameters.Count == 0)
                            Replicate(sqlCommand);
                        else Replicate(sqlCommand, sqlParameters);

                return true;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            }

            return false;
        }

        /// <summary>
        /// Builds the same INSERT as Add but appends it to the caller's transactions list instead
        /// of running it. Its parameter list goes into parameters at the matching index. Nothing is
        /// executed here, yet oldData and the change flags are updated at once, so the instance
        /// already looks saved before the caller's batch runs.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlCommand;
            string tempStatementPartOne, tempStatementPartSecond;
            tempStatementPartOne = "";
            tempStatementPartSecond = "";
            SqlParameter sqlParameter;
            ArrayList sqlParameters = new ArrayList();

            try
            {
                // Column and value clauses are built exactly as in Add, so both paths produce the
                // same statement for the same flags.
                if (epv_ep_id_changed)
                {
                    tempStatementPartSecond += "epv_ep_id,";
                    tempStatementPartOne += "N'" + epv_ep_id.ToString() + "',";
                }

                if (epv_pav_pl_id_changed)
                {
                    tempStatementPartSecond += "epv_pav_pl_id,";
                    tempStatementPartOne += "N'" + epv_pav_pl_id.ToString() + "',";
                }

                if (epv_pav_luv_id_changed)
                {
                    tempStatementPartSecond += "epv_pav_luv_id,";
                    tempStatementPartOne += "N'" + epv_pav_luv_id.ToString() + "',";
                }

                if (epv_pav_title_id_changed)
                {
                    tempStatementPartSecond += "epv_pav_title_id,";
                    tempStatementPartOne += "N'" + epv_pav_title_id.ToString() + "',";
                }

                if (epv_pav_value_changed)
                {
                    tempStatementPartSecond += "epv_pav_value,";
                    tempStatementPartOne += "@epv_pav_value,";
                    sqlParameter = new SqlParameter("@epv_pav_value", epv_pav_value ?? "");
                    sqlParameters.Add(sqlParameter);
                }

                if (status_changed)
                {
                    tempStatementPartSecond += "status,";
                    tempStatementPartOne += "N'" + status.ToString() + "',";
                }

                if (epv_pav_value_en_changed)
                {
                    tempStatementPartSecond += "epv_pav_value_en,";
                    tempStatementPartOne += "@epv_pav_value_en,";
                    sqlParameter = new SqlParameter("@epv_pav_value_en", epv_pav_value_en ?? "");
                    sqlParameters.Add(sqlParameter);
                }

                // With nothing flagged, neither list receives an entry.
                if (tempStatementPartSecond == "") return true;
                tempStatementPartSecond = tempStatementPartSecond.Substring(0, tempStatementPartSecond.Length - 1);
                tempStatementPartOne = tempStatementPartOne.Substring(0, tempStatementPartOne.Length - 1);
                sqlCommand = "INSERT INTO [excelProductValues] (" + tempStatementPartSecond + ") VALUES (" +
                             tempStatementPartOne + ")";
                transactions.Add(sqlCommand);
                // A parameter list is appended even when empty, which keeps parameters
                // index-aligned with transactions.
                parameters.Add(sqlParameters);
                oldData.epv_ep_id = epv_ep_id;
                oldData.epv_pav_pl_id = epv_pav_pl_id;
                oldData.epv_pav_luv_id = epv_pav_luv_id;
                oldData.epv_pav_title_id = epv_pav_title_id;
                oldData.epv_pav_value = epv_pav_value;
                oldData.status = status;
                oldData.epv_pav_value_en = epv_pav_value_en;
                ResetChangesFlags();
                // Replication entries are queued into the same two lists after the insert, under
                // the same flag and else rules as in Add.
                if (ClsFenmevik.replicationActive) if (replicationActive) if (sqlParameters.Count == 0)
                            ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
                        else ReplicateSqlCommands(sqlCommand, sqlParameters, ref transactions, ref parameters);

                return true;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            }

            return false;
        }

        /// <summary>
        /// Deletes rows matching this instance's current four id values and epv_pav_value; status
        /// and epv_pav_value_en play no part in the match. The ids are matched as quoted literals
        /// such as epv_ep_id='7', and the text value through a parameter.
        /// </summary>
        public bool Delete()
        {
            ArrayList sqlParameters = new ArrayList();
            // A null epv_pav_value is sent as an empty string. It therefore matches rows holding
            // '' but not rows where the column is NULL, since NULL never compares equal in SQL.
            sqlParameters.Add(new SqlParameter("@epv_pav_value", epv_pav_value ?? ""));
            string sqlCommand;
            sqlCommand = "DELETE FROM [excelProductValues] WHERE epv_ep_id='" + epv_ep_id.ToString() + "' AND epv_pav_pl_id='" + epv_pav_pl_id.ToString() + "' AND epv_pav_luv_id='" + epv_pav_luv_id.ToString() + "' AND epv_pav_title_id='" + epv_pav_title_id.ToString() + "' AND epv_pav_value=@epv_pav_value AND ";
            // Cuts the final " AND " so the statement ends with epv_pav_value=@epv_pav_value.
            sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);

            try
            {
                if (!sqlEngine.NonQueryCommand(sqlCommand, sqlParameters)) throw new Exception("Error in Delete function");
                // Called only after the command succeeds; oldData is left as it was.
                ResetChangesFlags();
                // The identical DELETE and its parameter are replicated when both replication
                // flags are true.
                if (ClsFenmevik.replicationActive) if (replicationActive) Replicate(sqlCommand, sqlParameters);

                return true;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            }

            return false;
        }

        /// <summary>
        /// Queues the same DELETE as Delete into the caller's parallel transactions and parameters
        /// lists without running it. Unlike Delete, it does not call ResetChangesFlags.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            ArrayList sqlParameters = new ArrayList();
            sqlParameters.Add(new SqlParameter("@epv_pav_value", epv_pav_value ?? ""));
            string sqlCommand;
            // Same statement text as Delete, so a queued delete and an immediate one match the
            // same rows.
            sqlCommand = "DELETE FROM [excelProductValues] WHERE epv_ep_id='" + epv_ep_id.ToString() + "' AND epv_pav_pl_id='" + epv_pav_pl_id.ToString() + "' AND epv_pav_luv_id='" + epv_pav_luv_id.ToString() + "' AND epv_pav_title_id='" + epv_pav_title_id.ToString() + "' AND epv_pav_value=@epv_pav_value AND ";
            sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);

            try
            {
                transactions.Add(sqlCommand);
                parameters.Add(sqlParameters);
                // ReplicateSqlCommands receives both lists only after the delete entry and its
                // parameters have been added to them.
                if (ClsFenmevik.replicationActive) if (replicationActive) ReplicateSqlCommands(sqlCommand, sqlParameters, ref transactions, ref parameters);

                return true;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            }

            return false;
        }
    }
}
