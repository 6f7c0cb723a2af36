/*
 * Maps rows of the ProductLogs SQL Server table to and from ClsProductLogs objects. Each property
 * setter stores the value in its df_ backing field, copies it into oldData and raises a per-column
 * changed flag. The GetRecord overloads and the list readers fill objects from a SqlDataReader and
 * then clear those flags, while Add, Update and AddSqlCommands build INSERT or UPDATE text from
 * only the flagged columns. Most methods catch errors and report them through debugMode message
 * boxes, rethrow them under debugExceptionsMode, or otherwise return false. Write methods also
 * hand the executed SQL to Replicate or ReplicateSqlCommands when both the outer
 * ClsFenmevik.replicationActive flag and the instance replicationActive flag are set.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
// Use Data manipulation classes from Generic database engine project
using GenericDBEngine;



public static partial class ClsFenmevik
{
    public partial class ClsProductLogs
    {
        // ======================================================================== //
        public bool DependanciesExist(out bool dependancyExists)
        {
            // Starts as true, so with an empty relationshipChecks the loop never runs and the
            // method returns true with dependancyExists still true.
            dependancyExists = true;
            try
            {
                // Each entry in relationshipChecks is a complete SQL query passed to
                // sqlEngine.DataExists, and the loop stops at the first query that finds rows.
                foreach (string q in relationshipChecks)
                {
                    // A false return from DataExists ends the method with false, the same result
                    // as a caught exception, and dependancyExists keeps whatever DataExists wrote
                    // into it.
                    if (!sqlEngine.DataExists(q, out dependancyExists))
                        return false;
                    // One matching query is enough to answer the question, so the remaining checks
                    // are skipped.
                    if (dependancyExists)
                        return true;
                }
                // With at least one query, reaching this line means none of them found data, so
                // dependancyExists holds false; with no queries it is still true from the first
                // assignment.
                return true;
            }
            catch (Exception exc)
            {
                // The same error pattern recurs throughout this class: with debugMode the message
                // is shown in a message box, with debugExceptionsMode the exception is rethrown to
                // the caller, and otherwise the method reports failure by returning false.
                if (debugMode)
                    MessageBox.Show(exc.Message);
                if (debugExceptionsMode)
                    throw exc;
                return false;
            }
        }
        // ======================================================================== //
        public override string ToString()
        {
            // Returns a fixed label, the same table name used in every statement below, whatever
            // the field values are.
            return "ProductLogs";
        }
        // ======================================================================== //
        public string BasicQueryString
        {
            // Plain accessor over basicQueryString; no method here reads it.
            get{ return basicQueryString; }
            set { basicQueryString = value; }
        }
        // Column plog_id; primary key; bigint
        // Properties
        //===============
        public Int64 plog_id
        {
            // The getter reads the df_ backing field, not oldData.
            get { return df_plog_id; }
            set
            {
                // This setter always marks plog_id as changed, even when the new value equals the
                // current one, so any assignment puts plog_id into the next Add or Update
                // statement.
                df_plog_id = value;
                // Keep old value in datalayer
                oldData.plog_id = value;
                plog_id_changed = true;
            }
        }
        // Column plog_ep_id; bigint
        // Properties
        //===============
        public Int64 plog_ep_id
        {
            get { return df_plog_ep_id; }
            set
            {
                // Uses the same unconditional pattern as plog_id: every assignment flags
                // plog_ep_id, whether or not the value is equal.
                df_plog_ep_id = value;
                // Keep old value in datalayer
                oldData.plog_ep_id = value;
                plog_ep_id_changed = true;
            }
        }
        // Column plog_emp_id; bigint
        // Properties
        //===============
        public Int64 plog_emp_id
        {
            get { return df_plog_emp_id; }
            set
            {
                // Also unconditional, so assigning 0 still flags the column for the next write.
                df_plog_emp_id = value;
                // Keep old value in datalayer
                oldData.plog_emp_id = value;
                plog_emp_id_changed = true;
            }
        }
        // -------------------------
        // Column plog_log_date; datetime
        // Properties
        //===============
        public DateTime plog_log_date
        {
            get { return df_plog_log_date; }
            set
            {
                // Unlike the id setters, this one raises the flag only when the value differs from
                // oldData, which holds the last assigned value, so assigning the same date twice
                // has no effect the second time.
                if (oldData.plog_log_date != value)
                {
                    df_plog_log_date = value;
                    // Keep old value in datalayer
                    oldData.plog_log_date = value;
                    plog_log_date_changed = true;
                }
            }
        }
        // Column plog_desc; nvarchar
        // Properties
        //===============
        public string plog_desc
        {
            get { return df_plog_desc; }
            set
            {
                // Strings are compared by value, so assigning null when oldData.plog_desc is
                // already null does not flag the column.
                if (oldData.plog_desc != value)
                {
                    df_plog_desc = value;
                    // Keep old value in datalayer
                    oldData.plog_desc = value;
                    plog_desc_changed = true;
                }
            }
        }
        // ========================================================================
        // Column status; int
        // Properties
        //===============
        public Int32? status
        {
            get { return df_status; }
            set
            {
                // The nullable comparison treats null and 3 as different but null and null as
                // equal, so clearing status flags it only if it held a value before.
                if (oldData.status != value)
                {
                    df_status = value;
                    // Keep old value in datalayer
                    oldData.status = value;
                    status_changed = true;
                }
            }
        }


        // What we keep as old values in data layer
        //==========================================
        [Serializable()]
        protected partial class OldData
        {
            /// <summary>
            /// Each field mirrors one column. Setters write here on every accepted change and the
            /// loaders copy the value they read, so the conditional setters compare against these
            /// values.
            /// </summary>
            public Int64 plog_id;
            public Int64 plog_ep_id;
            public Int64 plog_emp_id;
            public DateTime plog_log_date;
            public string plog_desc;
            public Int32? status;
        }
        // Reset flags
        //=============
        // After a get from database we must set the flags to indicate that table values are not changed
        public void ResetChangesFlags()
        {
            // Add, Update and AddSqlCommands pick their columns only from these flags. The loaders
            // call this last because the setters they use raise every flag.
            plog_id_changed = false;
            plog_ep_id_changed = false;
            plog_emp_id_changed = false;
            plog_log_date_changed = false;
            plog_desc_changed = false;
            status_changed = false;
        }
        // Get functions
        //==============

        // Get record from database
        // ========================
        // Read first matching record, assign it to output record and return true
        // If no matching record is found output record is null
        public bool GetRecord(SqlDataReader dr, out ClsProductLogs ProductLogs)
        {
            // A new object is created first, even though it is replaced with null when no row is
            // read.
            ProductLogs = new ClsProductLogs();
            try
            {
                // Only the first row is read and the reader is left open, so closing it is up to
                // the caller, as GetFirst and GetLast do.
                if (dr.Read())
                {
                    // Each column is converted through its string form. A DBNull maps the ids to
                    // 0, the date to new DateTime() (DateTime.MinValue), and desc and status to
                    // null.
                    if (!Convert.IsDBNull(dr["plog_id"]))
                        ProductLogs.plog_id = Convert.ToInt64(dr["plog_id"].ToString());
                    else
                        ProductLogs.plog_id = 0;
                    ProductLogs.oldData.plog_id = ProductLogs.plog_id;

                    if (!Convert.IsDBNull(dr["plog_ep_id"]))
                        ProductLogs.plog_ep_id = Convert.ToInt64(dr["plog_ep_id"].ToString());
                    else
                        ProductLogs.plog_ep_id = 0;
                    ProductLogs.oldData.plog_ep_id = ProductLogs.plog_ep_id;

                    if (!Convert.IsDBNull(dr["plog_emp_id"]))
                        ProductLogs.plog_emp_id = Convert.ToInt64(dr["plog_emp_id"].ToString());
                    else
                        ProductLogs.plog_emp_id = 0;
                    ProductLogs.oldData.plog_emp_id = ProductLogs.plog_emp_id;

                    // Convert.ToDateTime on a string parses with the current culture, matching the
                    // culture that produced the text through ToString on the same machine.
                    if (!Convert.IsDBNull(dr["plog_log_date"]))
                        ProductLogs.plog_log_date = Convert.ToDateTime(dr["plog_log_date"].ToString());
                    else
                        ProductLogs.plog_log_date = new DateTime();
                    ProductLogs.oldData.plog_log_date = ProductLogs.plog_log_date;

                    if (!Convert.IsDBNull(dr["plog_desc"]))
                        ProductLogs.plog_desc = Convert.ToString(dr["plog_desc"].ToString());
                    else
                        ProductLogs.plog_desc = null;
                    ProductLogs.oldData.plog_desc = ProductLogs.plog_desc;

                    if (!Convert.IsDBNull(dr["status"]))
                        ProductLogs.status = Convert.ToInt32(dr["status"].ToString());
                    else
                        ProductLogs.status = null;
                    ProductLogs.oldData.status = ProductLogs.status;

                    // This call is needed because the setters above flagged every column;
                    // afterwards the object counts as unchanged and an immediate Update would send
                    // nothing.
                    ProductLogs.ResetChangesFlags();
                }
                else // no record
                    ProductLogs = null;
                // True covers both a loaded row and an empty reader; a null out value is how a
                // missing row is reported.
                return true;
            }
            catch (Exception exc)
            {
                if (debugMode)
                    MessageBox.Show(exc.Message);
                if (debugExceptionsMode)
                    throw exc;
                // On failure the out value is null and the method returns false.
                ProductLogs = null;
                return false;
            }
        }
        // Get record from database based an input condition
        // Return first matching record
        // Return true/false on success/failure
        public bool GetRecord(string condition, out ClsProductLogs ProductLogs)
        {
            // The caller's condition is appended verbatim after WHERE, for example "plog_ep_id=5",
            // so it must be valid T-SQL for this table. It may end with an ORDER BY, which GetNext
            // and GetPrevious rely on.
            string sqlCommand = "SELECT * FROM [ProductLogs]";
            sqlCommand += " WHERE " + condition;

            ProductLogs = new ClsProductLogs();

            try
            {
                // Opens a new SqlEngine from connectionString instead of using the sqlEngine field
                // that GetRecords and the write methods use.
                SqlEngine sqlEngine = new SqlEngine(connectionString);
                if (!sqlEngine.ReadData(sqlCommand, out SqlDataReader dr))
                    throw new Exception("Error in Get function");
                // Uses the same per-column mapping as the reader overload, and only the first
                // matching row is taken.
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["plog_id"]))
                        ProductLogs.plog_id = Convert.ToInt64(dr["plog_id"].ToString());
                    else
                        ProductLogs.plog_id = 0;
                    ProductLogs.oldData.plog_id = ProductLogs.plog_id;

                    if (!Convert.IsDBNull(dr["plog_ep_id"]))
                        ProductLogs.plog_ep_id = Convert.ToInt64(dr["plog_ep_id"].ToString());
                    else
                        ProductLogs.plog_ep_id = 0;
                    ProductLogs.oldData.plog_ep_id = ProductLogs.plog_ep_id;

                    if (!Convert.IsDBNull(dr["plog_emp_id"]))
                        ProductLogs.plog_emp_id = Convert.ToInt64(dr["plog_emp_id"].ToString());
                    else
                        ProductLogs.plog_emp_id = 0;
                    ProductLogs.oldData.plog_emp_id = ProductLogs.plog_emp_id;

                    if (!Convert.IsDBNull(dr["plog_log_date"]))
                        ProductLogs.plog_log_date = Convert.ToDateTime(dr["plog_log_date"].ToString());
                    else
                        ProductLogs.plog_log_date = new DateTime();
                    ProductLogs.oldData.plog_log_date = ProductLogs.plog_log_date;

                    if (!Convert.IsDBNull(dr["plog_desc"]))
                        ProductLogs.plog_desc = Convert.ToString(dr["plog_desc"].ToString());
                    else
                        ProductLogs.plog_desc = null;
                    ProductLogs.oldData.plog_desc = ProductLogs.plog_desc;

                    if (!Convert.IsDBNull(dr["status"]))
                        ProductLogs.status = Convert.ToInt32(dr["status"].ToString());
                    else
                        ProductLogs.status = null;
                    ProductLogs.oldData.status = ProductLogs.status;

                    ProductLogs.ResetChangesFlags();
                }
                else // no record
                    ProductLogs = null;
                // The reader is closed on both the found and not-found paths before the method
                // returns true.
                dr.Close();

                return true;
            }
            catch (Exception exc)
            {
                if (debugMode)
                    MessageBox.Show(exc.Message);
                if (debugExceptionsMode)
                    throw exc;
                ProductLogs = null;
                return false;
            }
        }
        // ========================================================================
        // Read first matching record, assign it to fields and return true
        // If no matching record is found return false
        public bool GetRecord()
        {
            // Form sql statement
            string condition = " WHERE ";
            // The clause is built with a trailing " AND " that the next line cuts off, so " WHERE
            // plog_id='7' AND " becomes " WHERE plog_id='7'".
            condition += "plog_id='" + df_plog_id.ToString() + "' AND ";

            condition = condition.Substring(0, condition.Length - 5);

            string sqlCommand = "SELECT * FROM [ProductLogs]";
            // The id is embedded as a quoted literal, and SQL Server converts '7' to bigint for
            // the comparison.
            sqlCommand += condition;

            try
            {
                SqlEngine sqlEngine = new SqlEngine(connectionString);
                if (!sqlEngine.ReadData(sqlCommand, out SqlDataReader dr))
                    throw new Exception("Error in Get function");
                // Values are written through the public setters into this same instance, so
                // ResetChangesFlags must run afterwards.
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["plog_id"]))
                        plog_id = Convert.ToInt64(dr["plog_id"].ToString());
                    else
                        plog_id = 0;
                    oldData.plog_id = plog_id;

                    if (!Convert.IsDBNull(dr["plog_ep_id"]))
                        plog_ep_id = Convert.ToInt64(dr["plog_ep_id"].ToString());
                    else
                        plog_ep_id = 0;
                    oldData.plog_ep_id = plog_ep_id;

                    if (!Convert.IsDBNull(dr["plog_emp_id"]))
                        plog_emp_id = Convert.ToInt64(dr["plog_emp_id"].ToString());
                    else
                        plog_emp_id = 0;
                    oldData.plog_emp_id = plog_emp_id;

                    if (!Convert.IsDBNull(dr["plog_log_date"]))
                        plog_log_date = Convert.ToDateTime(dr["plog_log_date"].ToString());
                    else
                        plog_log_date = new DateTime();
                    oldData.plog_log_date = plog_log_date;

                    if (!Convert.IsDBNull(dr["plog_desc"]))
                        plog_desc = Convert.ToString(dr["plog_desc"].ToString());
                    else
                        plog_desc = null;
                    oldData.plog_desc = plog_desc;

                    if (!Convert.IsDBNull(dr["status"]))
                        status = Convert.ToInt32(dr["status"].ToString());
                    else
                        status = null;
                    oldData.status = status;

                    ResetChangesFlags();
                }
                else // no record
                {
                    // With no matching row the reader is closed before the throw. The catch below
                    // then turns "Record not found" into a false return, or a rethrow under
                    // debugExceptionsMode, and this instance keeps its earlier field values.
                    dr.Close();
                    throw new Exception("Record not found");
                }
                dr.Close();

                return true;
            }
            catch (Exception exc)
            {
                if (debugMode)
                    MessageBox.Show(exc.Message);
                if (debugExceptionsMode)
                    throw exc;
            }
            // Reached only after a caught exception when debugExceptionsMode is off.
            return false;
        }
        // Read first matching record, assign it to output record, return true
        // If no matching record is found output record is null
        public bool GetRecord(out ClsProductLogs ProductLogs)
        {
            string condition = " WHERE ";
            condition += "plog_id='" + df_plog_id.ToString() + "' AND ";

            condition = condition.Substring(0, condition.Length - 5);

            // The output object is built with the constructor that takes df_plog_id, then either
            // filled from the row or replaced with null.
            ProductLogs = new ClsProductLogs(df_plog_id);

            string sqlCommand = "SELECT * FROM [ProductLogs]";
            sqlCommand += condition;

            try
            {
                SqlEngine sqlEngine = new SqlEngine(connectionString);
                // Unlike the GetRecord overload without arguments, a missing row is not an error
                // here: the out value becomes null and the method still returns true.
                if (!sqlEngine.ReadData(sqlCommand, out SqlDataReader dr))
                    throw new Exception("Error in Get function");
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["plog_id"]))
                        ProductLogs.plog_id = Convert.ToInt64(dr["plog_id"].ToString());
                    else
                        ProductLogs.plog_id = 0;
                    ProductLogs.oldData.plog_id = ProductLogs.plog_id;

                    if (!Convert.IsDBNull(dr["plog_ep_id"]))
                        ProductLogs.plog_ep_id = Convert.ToInt64(dr["plog_ep_id"].ToString());
                    else
                        ProductLogs.plog_ep_id = 0;
                    ProductLogs.oldData.plog_ep_id = ProductLogs.plog_ep_id;

                    if (!Convert.IsDBNull(dr["plog_emp_id"]))
                        ProductLogs.plog_emp_id = Convert.ToInt64(dr["plog_emp_id"].ToString());
                    else
                        ProductLogs.plog_emp_id = 0;
                    ProductLogs.oldData.plog_emp_id = ProductLogs.plog_emp_id;

                    if (!Convert.IsDBNull(dr["plog_log_date"]))
                        ProductLogs.plog_log_date = Convert.ToDateTime(dr["plog_log_date"].ToString());
                    else
                        ProductLogs.plog_log_date = new DateTime();
                    ProductLogs.oldData.plog_log_date = ProductLogs.plog_log_date;

                    if (!Convert.IsDBNull(dr["plog_desc"]))
                        ProductLogs.plog_desc = Convert.ToString(dr["plog_desc"].ToString());
                    else
                        ProductLogs.plog_desc = null;
                    ProductLogs.oldData.plog_desc = ProductLogs.plog_desc;

                    if (!Convert.IsDBNull(dr["status"]))
                        ProductLogs.status = Convert.ToInt32(dr["status"].ToString());
                    else
                        ProductLogs.status = null;
                    ProductLogs.oldData.status = ProductLogs.status;

                    ProductLogs.ResetChangesFlags();
                }
                else // no record
                    ProductLogs = null;
                dr.Close();
                
                return true;
            }
            catch (Exception exc)
            {
                if (debugMode)
                    MessageBox.Show(exc.Message);
                if (debugExceptionsMode)
                    throw exc;
            }
            // On the failure path the out value is set to null, so callers never receive a partly
            // filled object together with false.
            ProductLogs = null;
            return false;
        }
        // ========================================================================
        // Read all records which match input condition,
        // Return an array of objects and return true
        public bool GetRecords(string condition, out ArrayList ProductLogsRecords)
        {
            // The list is created before the query runs, so after a caught failure the caller gets
            // false along with any rows added before the error.
            ProductLogsRecords = new ArrayList();
            ClsProductLogs ProductLogs;
            string sqlCommand = "SELECT * FROM [ProductLogs]";
            sqlCommand += " WHERE " + condition;

            try
            {
                // Reads through the shared sqlEngine field.
                if (!sqlEngine.ReadData(sqlCommand, out SqlDataReader dr))
                    throw new Exception("Error in Get function");
                // Each row gets its own object, mapped as in GetRecord and cleared of change flags
                // before it is added; when nothing matches, the result is an empty list and true.
                while (dr.Read())
                {
                    ProductLogs = new ClsProductLogs();
                    if (!Convert.IsDBNull(dr["plog_id"]))
                        ProductLogs.plog_id = Convert.ToInt64(dr["plog_id"].ToString());
                    else
                        ProductLogs.plog_id = 0;
                    ProductLogs.oldData.plog_id = ProductLogs.plog_id;

                    if (!Convert.IsDBNull(dr["plog_ep_id"]))
                        ProductLogs.plog_ep_id = Convert.ToInt64(dr["plog_ep_id"].ToString());
                    else
                        ProductLogs.plog_ep_id = 0;
                    ProductLogs.oldData.plog_ep_id = ProductLogs.plog_ep_id;

                    if (!Convert.IsDBNull(dr["plog_emp_id"]))
                        ProductLogs.plog_emp_id = Convert.ToInt64(dr["plog_emp_id"].ToString());
                    else
                        ProductLogs.plog_emp_id = 0;
                    ProductLogs.oldData.plog_emp_id = ProductLogs.plog_emp_id;

                    if (!Convert.IsDBNull(dr["plog_log_date"]))
                        ProductLogs.plog_log_date = Convert.ToDateTime(dr["plog_log_date"].ToString());
                    else
                        ProductLogs.plog_log_date = new DateTime();
                    ProductLogs.oldData.plog_log_date = ProductLogs.plog_log_date;

                    if (!Convert.IsDBNull(dr["plog_desc"]))
                        ProductLogs.plog_desc = Convert.ToString(dr["plog_desc"].ToString());
                    else
                        ProductLogs.plog_desc = null;
                    ProductLogs.oldData.plog_desc = ProductLogs.plog_desc;

                    if (!Convert.IsDBNull(dr["status"]))
                        ProductLogs.status = Convert.ToInt32(dr["status"].ToString());
                    else
                        ProductLogs.status = null;
                    ProductLogs.oldData.status = ProductLogs.status;

                    ProductLogs.ResetChangesFlags();
                    // The non-generic ArrayList stores each element as an object, so callers must
                    // cast each one back to ClsProductLogs.
                    ProductLogsRecords.Add(ProductLogs);
                }
                dr.Close();

                return true;
            }
            catch (Exception exc)
            {
                if (debugMode)
                    MessageBox.Show(exc.Message);

                if (debugExceptionsMode)
                    throw exc;
            }
            return false;
        }

        // Get all records
        //=================
        // Read all records in array of objects and return true
        public bool GetAll(out ArrayList ProductLogsRecords)
        {
            ProductLogsRecords = new ArrayList();
            ClsProductLogs ProductLogs;
            // There is no WHERE and no ORDER BY, so rows come back in whatever order SQL Server
            // returns them.
            string sqlCommand = "SELECT * FROM [ProductLogs]";
            
            try
            {
                if (!sqlEngine.ReadData(sqlCommand, out SqlDataReader dr))
                    throw new Exception("Error in Get function");
                while (dr.Read())
                {
                    ProductLogs = new ClsProductLogs();
                    if (!Convert.IsDBNull(dr["plog_id"]))
                        ProductLogs.plog_id = Convert.ToInt64(dr["plog_id"].ToString());
                    else
                        ProductLogs.plog_id = 0;
                    ProductLogs.oldData.plog_id = ProductLogs.plog_id;

                    if (!Convert.IsDBNull(dr["plog_ep_id"]))
                        ProductLogs.plog_ep_id = Convert.ToInt64(dr["plog_ep_id"].ToString());
                    else
                        ProductLogs.plog_ep_id = 0;
                    ProductLogs.oldData.plog_ep_id = ProductLogs.plog_ep_id;

                    if (!Convert.IsDBNull(dr["plog_emp_id"]))
                        ProductLogs.plog_emp_id = Convert.ToInt64(dr["plog_emp_id"].ToString());
                    else
                        ProductLogs.plog_emp_id = 0;
                    ProductLogs.oldData.plog_emp_id = ProductLogs.plog_emp_id;

                    if (!Convert.IsDBNull(dr["plog_log_date"]))
                        ProductLogs.plog_log_date = Convert.ToDateTime(dr["plog_log_date"].ToString());
                    else
                        ProductLogs.plog_log_date = new DateTime();
                    ProductLogs.oldData.plog_log_date = ProductLogs.plog_log_date;

                    if (!Convert.IsDBNull(dr["plog_desc"]))
                        ProductLogs.plog_desc = Convert.ToString(dr["plog_desc"].ToString());
                    else
                        ProductLogs.plog_desc = null;
                    ProductLogs.oldData.plog_desc = ProductLogs.plog_desc;

                    if (!Convert.IsDBNull(dr["status"]))
                        ProductLogs.status = Convert.ToInt32(dr["status"].ToString());
                    else
                        ProductLogs.status = null;
                    ProductLogs.oldData.status = ProductLogs.status;

                    ProductLogs.ResetChangesFlags();
                    ProductLogsRecords.Add(ProductLogs);
                }
                dr.Close();

                // When the table has no rows, the list itself stays non-null and empty.
                if (ProductLogsRecords.Count == 0)
                    ProductLogs = null;
                return true;
            }
            catch (Exception exc)
            {
                if (debugMode)
                    MessageBox.Show(exc.Message);

                if (debugExceptionsMode)
                    throw exc;
            }
            return false;
        }

        // ======================================================
        // Get next record based in input column and its value
        // This works fine only if records are ordered ascending based on that column
        public bool GetNext(string colName, string cmpValue, out ClsProductLogs nextRecord)
        {
            // Builds a condition for GetRecord(string, out) such as [plog_id]>'10' ORDER BY
            // [plog_id], so the row returned has the smallest value above cmpValue; with no such
            // row the result is true and null.
            string column = QuoteColumnName(colName);
            return GetRecord(column + ">" + QuoteLiteral(cmpValue) + " ORDER BY " + column, out nextRecord);
        }
        public bool GetNext(string colName, string cmpValue, string sqlCondition,
            out ClsProductLogs nextRecord)
        {
            // sqlCondition is inserted without parentheses, so a condition that contains OR should
            // be wrapped by the caller to stay tied to the comparison.
            string column = QuoteColumnName(colName);
            return GetRecord(column + ">" + QuoteLiteral(cmpValue) + " AND " + sqlCondition +
                " ORDER BY " + column, out nextRecord);
        }
        // Quote a column name as a SQL Server identifier
        private static string QuoteColumnName(string colName)
        {
            // Wraps the name in brackets and doubles any closing bracket, so "a]b" becomes
            // "[a]]b]" and null becomes "[]".
            return "[" + (colName ?? "").Replace("]", "]]") + "]";
        }
        // Quote a value as a SQL string literal
        private static string QuoteLiteral(string value)
        {
            // Doubles single quotes inside the value, so it's becomes 'it''s' and null becomes ''.
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }
        // Get previous record based in input column and its value
        // This works fine only if records are ordered ascending based on that column
        public bool GetPrevious(string colName, string cmpValue, out ClsProductLogs prevRecord)
        {
            // Descending order makes the first row the largest value below cmpValue; for example,
            // [plog_id]<'10' ORDER BY [plog_id] DESC returns id 9 if that row exists.
            string column = QuoteColumnName(colName);
            return GetRecord(column + "<" + QuoteLiteral(cmpValue) + " ORDER BY " + column + " DESC", out prevRecord);
        }
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition,
            out ClsProductLogs prevRecord)
        {
            string column = QuoteColumnName(colName);
            return GetRecord(column + "<" + QuoteLiteral(cmpValue) + " AND " + sqlCondition +
                " ORDER BY " + column + " DESC", out prevRecord);
        }
        // Get first record based in input column
        public bool GetFirst(string colName, out ClsProductLogs firstRecord)
        {
            // There is no try/catch here: a false from ReadData returns false, a failed read
            // throws to the caller, and an empty table returns true with a null record.
            firstRecord = null;
            // Sorts ascending on the chosen column, and only the first row is mapped by
            // GetRecord(SqlDataReader, out).
            if (!sqlEngine.ReadData("SELECT * FROM [ProductLogs]" + " ORDER BY " + QuoteColumnName(colName), out SqlDataReader dr))
                return false;
            if (!GetRecord(dr, out firstRecord))
                throw new Exception("Error in Get function");
            // The reader is closed here because the reader overload of GetRecord leaves it open.
            dr.Close();
            return true;
        }
        public bool GetFirst(string colName, string sqlCondition, out ClsProductLogs firstRecord)
        {
            firstRecord = null;
            // sqlCondition goes verbatim after WHERE and before the quoted ORDER BY column.
            if (!sqlEngine.ReadData("SELECT * FROM [ProductLogs]" + " WHERE " + sqlCondition +
                " ORDER BY " + QuoteColumnName(colName), out SqlDataReader dr))
                return false;
            if (!GetRecord(dr, out firstRecord))
                throw new Exception("Error in Get function");
            dr.Close();
            return true;
        }
        // Get last record based in input column
        public bool GetLast(string colName, out ClsProductLogs lastRecord)
        {
            lastRecord = null;
            // Descending order puts the largest value first, so the last record is the first row
            // of this reader.
            if (!sqlEngine.ReadData("SELECT * FROM [ProductLogs]" + " ORDER BY " + QuoteColumnName(colName) + " DESC", out SqlDataReader dr))
                return false;
            if (!GetRecord(dr, out lastRecord))
                throw new Exception("Error in Get function");
            dr.Close();
            return true;
        }
        public bool GetLast(string colName, string sqlCondition, out ClsProductLogs lastRecord)
        {
            lastRecord = null;
            if (!sqlEngine.ReadData("SELECT * FROM [ProductLogs]" + " WHERE " + sqlCondition
                                   + " ORDER BY " + QuoteColumnName(colName) + " DESC", out SqlDataReader dr))
                return false;
            if (!GetRecord(dr, out lastRecord))
                throw new Exception("Error in Get function");
            dr.Close();
            return true;
        }
        // ========================================================================

        // Add current record to database
        // ==============================
        public bool Add()
        {
            string sqlCommand;
            // columns and values grow in step, one entry per flagged column, and each entry ends
            // with a comma that is trimmed below.
            string values = "";
            string columns = "";
            // Excecute nonquery with parameters
            ArrayList parameters = new ArrayList();

            try
            {

                // Only flagged columns go into the statement. For example, with only plog_ep_id=5
                // and plog_desc="x" flagged, it becomes INSERT INTO [ProductLogs]
                // (plog_ep_id,plog_desc) VALUES (N'5',@plog_desc).
                if (plog_id_changed)
                {
                    columns += "plog_id,";
                    // Numbers are sent as N'...' string literals, which SQL Server converts to the
                    // column type.
                    values += "N\'" + plog_id.ToString() + "',";
                }
                if (plog_ep_id_changed)
                {
                    columns += "plog_ep_id,";
                    values += "N\'" + plog_ep_id.ToString() + "',";
                }
                if (plog_emp_id_changed)
                {
                    columns += "plog_emp_id,";
                    values += "N\'" + plog_emp_id.ToString() + "',";
                }
                if (plog_log_date_changed)
                {
                    columns += "plog_log_date,";
                    // DateTime.ToString formats the date in the current culture, so the server has
                    // to parse that text as a datetime.
                    values += "N\'" + plog_log_date.ToString() + "',";
                }
                if (plog_desc_changed)
                {
                    columns += "plog_desc,";
                    // plog_desc is the only column sent as a parameter; here a null description is
                    // inserted as an empty string, whereas Update writes null.
                    values += "@plog_desc,";
                    parameters.Add(new SqlParameter("@plog_desc", plog_desc ?? ""));
                }
                if (status_changed)
                {
                    columns += "status,";
                    values += "N\'" + status.ToString() + "',";
                }
                
                // When no column is flagged there is nothing to insert, and this counts as success
                // without touching the database or replication.
                if (columns == "")
                    return true;
                columns = columns.Substring(0, columns.Length - 1);
                values = values.Substring(0, values.Length - 1);

                sqlCommand = "INSERT INTO " + "[ProductLogs]" + " (" + columns + ") VALUES (" + values + ")";
                // Picks the NonQueryCommand overload according to whether a parameter was
                // collected.
                if (parameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(sqlCommand))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else if (!sqlEngine.NonQueryCommand(sqlCommand, parameters))
                    throw new Exception("Error in Add function, can not execute sql statement");

                // After a successful insert, oldData mirrors the current values and the flags are
                // cleared, so calling Add again right away inserts nothing.
                oldData.plog_id = plog_id;
                oldData.plog_ep_id = plog_ep_id;
                oldData.plog_emp_id = plog_emp_id;
                oldData.plog_log_date = plog_log_date;
                oldData.plog_desc = plog_desc;
                oldData.status = status;

                ResetChangesFlags();

                // Replication
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (parameters.Count == 0)
                            Replicate(sqlCommand);
                        else Replicate(sqlCommand, parameters);

                return true;
            }
            catch (Exception exc)
            {
                if (debugMode)
                    MessageBox.Show(exc.Message);
                if (debugExceptionsMode)
                    throw exc;
            }
            return false;
        }

        // Add sql commands' string with correspondig parameters to received arrays
        // ==============================
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            // Builds the same INSERT as Add but executes nothing: the text goes into transactions
            // and its parameter list into parameters.
            string sqlCommand;
            string values = "";
            string columns = "";
            // Excecute nonquery with parameters
            ArrayList param = new ArrayList();

            try
            {

                if (plog_id_changed)
                {
                    columns += "plog_id,";
                    values += "N\'" + plog_id.ToString() + "',";
                }
                if (plog_ep_id_changed)
                {
                    columns += "plog_ep_id,";
                    values += "N\'" + plog_ep_id.ToString() + "',";
                }
                if (plog_emp_id_changed)
                {
                    columns += "plog_emp_id,";
                    values += "N\'" + plog_emp_id.ToString() + "',";
                }
                if (plog_log_date_changed)
                {
                    columns += "plog_log_date,";
                    values += "N\'" + plog_log_date.ToString() + "',";
                }
                if (plog_desc_changed)
                {
                    columns += "plog_desc,";
                    values += "@plog_desc,";
                    param.Add(new SqlParameter("@plog_desc", plog_desc ?? ""));
                }
                if (status_changed)
                {
                    columns += "status,";
                    values += "N\'" + status.ToString() + "',";
                }
                
                if (columns == "")
                    return true;
                columns = columns.Substring(0, columns.Length - 1);
                values = values.Substring(0, values.Length - 1);

                sqlCommand = "INSERT INTO " + "[ProductLogs]" + " (" + columns + ") VALUES (" + values + ")";
                // transactions and parameters stay index-aligned, with each statement matched by
                // exactly one ArrayList of SqlParameter, which may be empty.
                transactions.Add(sqlCommand);
                parameters.Add(param);

                // Flags and oldData are updated now, before the caller runs the batch, so this
                // object already counts as unchanged even though nothing has been written yet.
                oldData.plog_id = plog_id;
                oldData.plog_ep_id = plog_ep_id;
                oldData.plog_emp_id = plog_emp_id;
                oldData.plog_log_date = plog_log_date;
                oldData.plog_desc = plog_desc;
                oldData.status = status;

                ResetChangesFlags();

                // Replication
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (param.Count == 0)
                            ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
                        else ReplicateSqlCommands(sqlCommand, param, ref transactions, ref parameters);

                return true;
            }
            catch (Exception exc)
            {
                if (debugMode)
                    MessageBox.Show(exc.Message);
                if (debugExceptionsMode)
                    throw exc;
            }
            return false;
        }

        // Delete current recordrecord from database
        // ===================================
        public bool Delete()
        {
            // For id 42 this builds DELETE FROM [ProductLogs] WHERE plog_id='42', using the same
            // trailing " AND " trim as the key clauses above.
            string sqlCommand = "DELETE FROM " + "[ProductLogs]" + " WHERE plog_id='" + plog_id.ToString() + "' AND ";
            sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);

            try
            {
                if (!sqlEngine.NonQueryCommand(sqlCommand))
                    throw new Exception("Error in Delete function");
                // The flags are cleared, but oldData and the field values stay as they were, so
                // the object still holds the deleted row's data.
                ResetChangesFlags();

                // Replication
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        Replicate(sqlCommand);

                return true;
            }
            catch (Exception exc)
            {
                if (debugMode)
                    MessageBox.Show(exc.Message);
                if (debugExceptionsMode)
                    throw exc;
            }
            return false;
        }

        // Add sql command for deletion of current record to database
        // ===================================  
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlCommand = "DELETE FROM " + "[ProductLogs]" + " WHERE plog_id='" + plog_id.ToString() + "' AND ";
            sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);

            try
            {
                transactions.Add(sqlCommand);
                // An empty parameter list keeps the two arrays aligned with the statement just
                // added.
                parameters.Add(new ArrayList());

                // Replication
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);

                return true;
            }
            catch (Exception exc)
            {
                if (debugMode)
                    MessageBox.Show(exc.Message);
                if (debugExceptionsMode)
                    throw exc;
            }
            return false;
        }

        // Update current record to database
        // ================================
        public bool Update()
        {
            // Builds the SET list from the flagged columns, reading the df_ backing fields
            // directly.
            string sqlCommand = "UPDATE " + "[ProductLogs]" + " SET ";
            // Excecute nonquery with parameters
            ArrayList parameters = new ArrayList();

            try
            {
                string columns = "";

                if (plog_id_changed)
                {
                    // If plog_id was changed, both this SET and the WHERE below use the new value,
                    // so the statement targets a row that already has that id.
                    columns += "plog_id=N\'" + df_plog_id.ToString() + "\',";
                }
                if (plog_ep_id_changed)
                {
                    columns += "plog_ep_id=N\'" + df_plog_ep_id.ToString() + "\',";
                }
                if (plog_emp_id_changed)
                {
                    columns += "plog_emp_id=N\'" + df_plog_emp_id.ToString() + "\',";
                }
                if (plog_log_date_changed)
                {
                    columns += "plog_log_date=N\'" + df_plog_log_date.ToString() + "\',";
                }
                if (plog_desc_changed)
                {
                    // A null description becomes SQL null; otherwise it is passed as @plog_desc.
                    // For example, desc "done" and a null status on id 42 give UPDATE
                    // [ProductLogs] SET plog_desc=@plog_desc,status=null WHERE plog_id='42'.
                    if (df_plog_desc == null)
                    {
                        columns += "plog_desc=null,";
                    }
                    else
                    {
                        parameters.Add(new SqlParameter("@plog_desc", df_plog_desc));
                        columns += "plog_desc=@plog_desc,";
                    }
                }
                if (status_changed)
                {
                    if (df_status == null)
                    {
                        columns += "status=null,";
                    }
                    else
                    {
                        columns += "status=N\'" + df_status.ToString() + "\',";
                    }
                }
                
                // When no column is flagged, the method succeeds without a database call.
                if (columns == "")
                    return true;
                sqlCommand += columns;
                // Every appended clause ends with a comma, so once the empty case is excluded this
                // removes exactly one trailing comma.
                if (sqlCommand[sqlCommand.Length - 1] == ',')
                    sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 1);

                string condition = " WHERE ";
                // The key is the current df_plog_id, trimmed the same way as the other key
                // clauses.
                condition += "plog_id='" + df_plog_id.ToString() + "' AND ";

                condition = condition.Substring(0, condition.Length - 5);
                sqlCommand += condition;

                // An empty parameter list means plog_desc was either not flagged or was null.
                if (parameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(sqlCommand))
                        throw new Exception("Error in Update function");
                }
                else if (!sqlEngine.NonQueryCommand(sqlCommand, parameters))
                    throw new Exception("Error in Update function");

                // On success oldData is synced and the flags are cleared, so a repeated Update
                // with no new assignments sends nothing.
                oldData.plog_id = plog_id;
                oldData.plog_ep_id = plog_ep_id;
                oldData.plog_emp_id = plog_emp_id;
                oldData.plog_log_date = plog_log_date;
                oldData.plog_desc = plog_desc;
                oldData.status = status;
                ResetChangesFlags();

                // Replication
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (parameters.Count == 0)
                            Replicate(sqlCommand);
                        else Replicate(sqlCommand, parameters);

                return true;
            }
            catch (Exception exc)
            {
                if (debugMode)
                    MessageBox.Show(exc.Message);
                if (debugExceptionsMode)
                    throw exc;
            }
            // Reached only after a caught exception when debugExceptionsMode is off.
            return false;
        }        

    }
}
