/*
 * Loads rows of the ResetPasswordRequests table into ClsResetPasswordRequests objects and writes
 * inserts, updates and deletes back to it. Each read copies every column into a field and into
 * oldData, then calls ResetChangesFlags, so a freshly read object starts with oldData matching its
 * fields. Each write builds SQL from only the columns whose _changed flag is set, runs it through
 * an SqlEngine, copies the fields into oldData and calls ResetChangesFlags. The methods ending in
 * SqlCommands append SQL text and a matching parameter list to two caller-owned ArrayLists instead
 * of running anything. Methods with a catch block show errors in debugMode, rethrow in
 * debugExceptionsMode, and otherwise return false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;

using GenericDBEngine;

public static partial class ClsFenmevik
{
    //
    //CLS: ResetPasswordRequests
    public partial class ClsResetPasswordRequests
    {
        #region ClsResetPasswordRequests

        #region ClsResetPasswordRequests Get Record Functions

        /// <summary>
        /// Reads at most one row from a reader the caller has already opened. It never closes the
        /// reader, so the caller must. Returns true with a filled object, true with a null object
        /// when the reader has no more rows, and false with null when reading or converting throws
        /// and debugExceptionsMode is off.
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsResetPasswordRequests ResetPasswordRequests)
        {
            // A fresh object is made up front so the field copies below have a target. It is
            // replaced by null when no row is found or when the read fails.
            ResetPasswordRequests = new ClsResetPasswordRequests();
            try
            {
                // Only the first available row is used; any further rows are left unread in the
                // reader.
                if (dr.Read())
                {
                    // A NULL id column becomes 0 rather than failing the conversion. Every value
                    // passes through its text form before conversion, so a stored 42 becomes "42"
                    // and then 42L.
                    if (!Convert.IsDBNull(dr["rpr_id"]))
                    {
                        ResetPasswordRequests.rpr_id = (Convert.ToInt64(dr["rpr_id"].ToString()));
                    }
                    else
                        ResetPasswordRequests.rpr_id = 0;
                    // oldData receives the same value right after each field, so oldData holds
                    // what was last read from the database.
                    ResetPasswordRequests.oldData.rpr_id = ResetPasswordRequests.rpr_id;

                    if (!Convert.IsDBNull(dr["rpr_webuser_id"]))
                    {
                        ResetPasswordRequests.rpr_webuser_id = (Convert.ToInt64(dr["rpr_webuser_id"].ToString()));
                    }
                    else
                        ResetPasswordRequests.rpr_webuser_id = 0;
                    ResetPasswordRequests.oldData.rpr_webuser_id = ResetPasswordRequests.rpr_webuser_id;

                    // A NULL expiry date becomes Convert.ToDateTime(null), which is
                    // DateTime.MinValue. The text round trip parses the date with the current
                    // culture's rules.
                    if (!Convert.IsDBNull(dr["rpr_expdate"]))
                    {
                        ResetPasswordRequests.rpr_expdate = (Convert.ToDateTime(dr["rpr_expdate"].ToString()));
                    }
                    else
                        ResetPasswordRequests.rpr_expdate = Convert.ToDateTime(null);
                    ResetPasswordRequests.oldData.rpr_expdate = ResetPasswordRequests.rpr_expdate;

                    // A NULL code maps to null, not to an empty string.
                    if (!Convert.IsDBNull(dr["rpr_verification_code"]))
                    {
                        ResetPasswordRequests.rpr_verification_code = (Convert.ToString(dr["rpr_verification_code"].ToString()));
                    }
                    else
                        ResetPasswordRequests.rpr_verification_code = null;
                    ResetPasswordRequests.oldData.rpr_verification_code = ResetPasswordRequests.rpr_verification_code;

                    // Status is assigned null on NULL, so its field is a nullable type. A non-null
                    // value outside 0 to 255 makes Convert.ToByte throw, which lands in the catch
                    // below.
                    if (!Convert.IsDBNull(dr["rpr_status"]))
                    {
                        ResetPasswordRequests.rpr_status = (Convert.ToByte(dr["rpr_status"].ToString()));
                    }
                    else
                        ResetPasswordRequests.rpr_status = null;
                    ResetPasswordRequests.oldData.rpr_status = ResetPasswordRequests.rpr_status;

                    // Called only after every field and its oldData copy are set. The Add and
                    // Update paths below make the same call after a successful write.
                    ResetPasswordRequests.ResetChangesFlags();
                }
                else
                    ResetPasswordRequests = null;
                // True here covers both the found and the not-found case; callers tell them apart
                // by checking the out value for null.
                return true;
            }
            catch (Exception e)
            {
                // In debugMode the message is shown in a box, and in debugExceptionsMode the
                // exception is rethrown. With both off, the error is swallowed and false is
                // returned.
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            // Reached only when the exception was not rethrown. The out value is cleared so a
            // partly filled object never reaches the caller.
            ResetPasswordRequests = null;
            return false;
        }

        /// <summary>
        /// Selects every column of rows matching a caller-written condition and loads the first row
        /// returned. The condition is pasted after WHERE as raw SQL text, so it must be a valid
        /// predicate and may carry an ORDER BY, as GetNext and GetPrevious rely on. For example,
        /// "rpr_webuser_id=5" gives SELECT * FROM [ResetPasswordRequests] WHERE rpr_webuser_id=5.
        /// </summary>
        public bool GetRecord(string condition, out ClsResetPasswordRequests ResetPasswordRequests)
        {
            String sql_str = "SELECT * FROM [ResetPasswordRequests]";
            sql_str += " WHERE " + condition;
            ResetPasswordRequests = new ClsResetPasswordRequests();
            try
            {
                // A new SqlEngine is built from connectionString on each call here, unlike
                // GetRecords and GetAll, which use the shared sqlEngine.
                SqlEngine sqle = new GenericDBEngine.SqlEngine(connectionString);
                // ReadData returning false is turned into an exception so it takes the same catch
                // path as any other failure.
                if (!sqle.ReadData(sql_str, out SqlDataReader dr))
                    throw new Exception("Error in Get function");

                // Same column-by-column mapping as the reader overload above. Only one row is read
                // even when the condition matches several.
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["rpr_id"]))
                    {
                        ResetPasswordRequests.rpr_id = (Convert.ToInt64(dr["rpr_id"].ToString()));
                    }
                    else
                        ResetPasswordRequests.rpr_id = 0;
                    ResetPasswordRequests.oldData.rpr_id = ResetPasswordRequests.rpr_id;

                    if (!Convert.IsDBNull(dr["rpr_webuser_id"]))
                    {
                        ResetPasswordRequests.rpr_webuser_id = (Convert.ToInt64(dr["rpr_webuser_id"].ToString()));
                    }
                    else
                        ResetPasswordRequests.rpr_webuser_id = 0;
                    ResetPasswordRequests.oldData.rpr_webuser_id = ResetPasswordRequests.rpr_webuser_id;

                    if (!Convert.IsDBNull(dr["rpr_expdate"]))
                    {
                        ResetPasswordRequests.rpr_expdate = (Convert.ToDateTime(dr["rpr_expdate"].ToString()));
                    }
                    else
                        ResetPasswordRequests.rpr_expdate = Convert.ToDateTime(null);
                    ResetPasswordRequests.oldData.rpr_expdate = ResetPasswordRequests.rpr_expdate;

                    if (!Convert.IsDBNull(dr["rpr_verification_code"]))
                    {
                        ResetPasswordRequests.rpr_verification_code = (Convert.ToString(dr["rpr_verification_code"].ToString()));
                    }
                    else
                        ResetPasswordRequests.rpr_verification_code = null;
                    ResetPasswordRequests.oldData.rpr_verification_code = ResetPasswordRequests.rpr_verification_code;

                    if (!Convert.IsDBNull(dr["rpr_status"]))
                    {
                        ResetPasswordRequests.rpr_status = (Convert.ToByte(dr["rpr_status"].ToString()));
                    }
                    else
                        ResetPasswordRequests.rpr_status = null;
                    ResetPasswordRequests.oldData.rpr_status = ResetPasswordRequests.rpr_status;

                    ResetPasswordRequests.ResetChangesFlags();
                }
                else
                    ResetPasswordRequests = null;

                // The reader is closed on the success path, found or not found, before returning
                // true.
                dr.Close();
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            ResetPasswordRequests = null;
            return false;
        }

        /// <summary>
        /// Reloads this same object from the database by key, using df_rpr_id as the key value.
        /// Unlike the out overloads, a missing row counts as a failure: it throws "Record not
        /// found", which the inner catch turns into false.
        /// </summary>
        public bool GetRecord()
        {
            try
            {
                // The key clause is built as "column='value' AND " pieces and then loses its last
                // five characters. With df_rpr_id 42, " WHERE rpr_id='42' AND " becomes " WHERE
                // rpr_id='42'".
                String condition = " WHERE ";
                // The numeric key is compared as a quoted string literal, leaving SQL Server to
                // convert it to the column's type.
                condition += "rpr_id='" + df_rpr_id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);

                String sql_str = "SELECT * FROM [ResetPasswordRequests]" + condition;
                // The inner try handles query and mapping errors. Anything it rethrows in
                // debugExceptionsMode reaches the outer catch, which runs the same debug checks
                // again.
                try
                {
                    SqlEngine sqle = new GenericDBEngine.SqlEngine(connectionString);
                    if (!sqle.ReadData(sql_str, out SqlDataReader dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {
                        // Fields are written straight onto this instance, overwriting any values
                        // set before the call, and oldData is updated alongside each one.
                        if (!Convert.IsDBNull(dr["rpr_id"]))
                        {
                            rpr_id = Convert.ToInt64(dr["rpr_id"].ToString());
                        }
                        else
                            rpr_id = 0;
                        oldData.rpr_id = rpr_id;

                        if (!Convert.IsDBNull(dr["rpr_webuser_id"]))
                        {
                            rpr_webuser_id = Convert.ToInt64(dr["rpr_webuser_id"].ToString());
                        }
                        else
                            rpr_webuser_id = 0;
                        oldData.rpr_webuser_id = rpr_webuser_id;

                        if (!Convert.IsDBNull(dr["rpr_expdate"]))
                        {
                            rpr_expdate = Convert.ToDateTime(dr["rpr_expdate"].ToString());
                        }
                        else
                            rpr_expdate = Convert.ToDateTime(null);
                        oldData.rpr_expdate = rpr_expdate;

                        if (!Convert.IsDBNull(dr["rpr_verification_code"]))
                        {
                            rpr_verification_code = Convert.ToString(dr["rpr_verification_code"].ToString());
                        }
                        else
                            rpr_verification_code = null;
                        oldData.rpr_verification_code = rpr_verification_code;

                        if (!Convert.IsDBNull(dr["rpr_status"]))
                        {
                            rpr_status = Convert.ToByte(dr["rpr_status"].ToString());
                        }
                        else
                            rpr_status = null;
                        oldData.rpr_status = rpr_status;

                        ResetChangesFlags();
                    }
                    else
                    {
                        // The reader is closed before throwing so the not-found path does not
                        // leave it open.
                        dr.Close();
                        throw new Exception("Record not found");
                    }
                    dr.Close();
                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }
                // Reached when the inner catch swallowed the error. The instance may already hold
                // fields from a row whose mapping failed part way through.
                return false;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }

        /// <summary>
        /// Loads the row whose rpr_id equals df_rpr_id into a new object passed back through the
        /// out parameter; this instance's fields are not written here. If no row matches, the out
        /// value is replaced by null and true is returned.
        /// </summary>
        public bool GetRecord(out ClsResetPasswordRequests ResetPasswordRequests)
        {
            String condition = " WHERE ";
            condition += "rpr_id='" + df_rpr_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);

            // The key is passed to the new object's constructor before the query; the mapped
            // values below then set each of the five column fields.
            ResetPasswordRequests = new ClsResetPasswordRequests(df_rpr_id);

            String sql_str = "SELECT * FROM [ResetPasswordRequests]" + condition;
            try
            {
                SqlEngine sqle = new GenericDBEngine.SqlEngine(connectionString);
                if (!sqle.ReadData(sql_str, out SqlDataReader dr))
                    throw new Exception("Error in Get function");

                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["rpr_id"]))
                    {
                        ResetPasswordRequests.rpr_id = Convert.ToInt64(dr["rpr_id"].ToString());
                    }
                    else
                        ResetPasswordRequests.rpr_id = 0;
                    ResetPasswordRequests.oldData.rpr_id = ResetPasswordRequests.rpr_id;

                    if (!Convert.IsDBNull(dr["rpr_webuser_id"]))
                    {
                        ResetPasswordRequests.rpr_webuser_id = Convert.ToInt64(dr["rpr_webuser_id"].ToString());
                    }
                    else
                        ResetPasswordRequests.rpr_webuser_id = 0;
                    ResetPasswordRequests.oldData.rpr_webuser_id = ResetPasswordRequests.rpr_webuser_id;

                    if (!Convert.IsDBNull(dr["rpr_expdate"]))
                    {
                        ResetPasswordRequests.rpr_expdate = Convert.ToDateTime(dr["rpr_expdate"].ToString());
                    }
                    else
                        ResetPasswordRequests.rpr_expdate = Convert.ToDateTime(null);
                    ResetPasswordRequests.oldData.rpr_expdate = ResetPasswordRequests.rpr_expdate;

                    if (!Convert.IsDBNull(dr["rpr_verification_code"]))
                    {
                        ResetPasswordRequests.rpr_verification_code = Convert.ToString(dr["rpr_verification_code"].ToString());
                    }
                    else
                        ResetPasswordRequests.rpr_verification_code = null;
                    ResetPasswordRequests.oldData.rpr_verification_code = ResetPasswordRequests.rpr_verification_code;

                    if (!Convert.IsDBNull(dr["rpr_status"]))
                    {
                        ResetPasswordRequests.rpr_status = Convert.ToByte(dr["rpr_status"].ToString());
                    }
                    else
                        ResetPasswordRequests.rpr_status = null;
                    ResetPasswordRequests.oldData.rpr_status = ResetPasswordRequests.rpr_status;

                    ResetPasswordRequests.ResetChangesFlags();
                }
                else
                    ResetPasswordRequests = null;
                dr.Close();
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            ResetPasswordRequests = null;
            return false;
        }

        /// <summary>
        /// Runs a caller-written condition like GetRecord(string, out) but keeps every matching
        /// row, each mapped into its own new object and appended in reader order. No match gives
        /// true with an empty list. On a swallowed failure, false is returned and the list keeps
        /// whatever rows were added before the error.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList ResetPasswordRequestsRecords)
        {
            ResetPasswordRequestsRecords = new ArrayList();
            ClsResetPasswordRequests ResetPasswordRequests;
            String sql_str = "SELECT * FROM [ResetPasswordRequests]";
            sql_str += " WHERE " + condition;
            try
            {
                // Uses the shared sqlEngine field rather than a new engine per call.
                if (!sqlEngine.ReadData(sql_str, out SqlDataReader dr))
                    throw new Exception("Error in Get function");
                while (dr.Read())
                {
                    // A new object per row is required; reusing one object would add the same
                    // reference to the list several times.
                    ResetPasswordRequests = new ClsResetPasswordRequests();
                    if (!Convert.IsDBNull(dr["rpr_id"]))
                    {
                        ResetPasswordRequests.rpr_id = (Convert.ToInt64(dr["rpr_id"].ToString()));
                    }
                    else
                        ResetPasswordRequests.rpr_id = 0;
                    ResetPasswordRequests.oldData.rpr_id = ResetPasswordRequests.rpr_id;

                    if (!Convert.IsDBNull(dr["rpr_webuser_id"]))
                    {
                        ResetPasswordRequests.rpr_webuser_id = (Convert.ToInt64(dr["rpr_webuser_id"].ToString()));
                    }
                    else
                        ResetPasswordRequests.rpr_webuser_id = 0;
                    ResetPasswordRequests.oldData.rpr_webuser_id = ResetPasswordRequests.rpr_webuser_id;

                    if (!Convert.IsDBNull(dr["rpr_expdate"]))
                    {
                        ResetPasswordRequests.rpr_expdate = (Convert.ToDateTime(dr["rpr_expdate"].ToString()));
                    }
                    else
                        ResetPasswordRequests.rpr_expdate = Convert.ToDateTime(null);
                    ResetPasswordRequests.oldData.rpr_expdate = ResetPasswordRequests.rpr_expdate;

                    if (!Convert.IsDBNull(dr["rpr_verification_code"]))
                    {
                        ResetPasswordRequests.rpr_verification_code = (Convert.ToString(dr["rpr_verification_code"].ToString()));
                    }
                    else
                        ResetPasswordRequests.rpr_verification_code = null;
                    ResetPasswordRequests.oldData.rpr_verification_code = ResetPasswordRequests.rpr_verification_code;

                    if (!Convert.IsDBNull(dr["rpr_status"]))
                    {
                        ResetPasswordRequests.rpr_status = (Convert.ToByte(dr["rpr_status"].ToString()));
                    }
                    else
                        ResetPasswordRequests.rpr_status = null;
                    ResetPasswordRequests.oldData.rpr_status = ResetPasswordRequests.rpr_status;

                    ResetPasswordRequests.ResetChangesFlags();
                    ResetPasswordRequestsRecords.Add(ResetPasswordRequests);
                }
                dr.Close();
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }

        /// <summary>
        /// Same mapping as GetRecords but with no WHERE clause, so every row of the table is loaded
        /// into memory at once.
        /// </summary>
        public bool GetAll(out ArrayList ResetPasswordRequestsRecords)
        {
            ResetPasswordRequestsRecords = new ArrayList();
            ClsResetPasswordRequests ResetPasswordRequests;
            String sql_str = "SELECT * FROM [ResetPasswordRequests]";
            try
            {
                if (!sqlEngine.ReadData(sql_str, out SqlDataReader dr))
                    throw new Exception("Error in Get function");
                while (dr.Read())
                {
                    ResetPasswordRequests = new ClsResetPasswordRequests();
                    if (!Convert.IsDBNull(dr["rpr_id"]))
                    {
                        ResetPasswordRequests.rpr_id = (Convert.ToInt64(dr["rpr_id"].ToString()));
                    }
                    else
                        ResetPasswordRequests.rpr_id = 0;
                    ResetPasswordRequests.oldData.rpr_id = ResetPasswordRequests.rpr_id;

                    if (!Convert.IsDBNull(dr["rpr_webuser_id"]))
                    {
                        ResetPasswordRequests.rpr_webuser_id = (Convert.ToInt64(dr["rpr_webuser_id"].ToString()));
                    }
                    else
                        ResetPasswordRequests.rpr_webuser_id = 0;
                    ResetPasswordRequests.oldData.rpr_webuser_id = ResetPasswordRequests.rpr_webuser_id;

                    if (!Convert.IsDBNull(dr["rpr_expdate"]))
                    {
                        ResetPasswordRequests.rpr_expdate = (Convert.ToDateTime(dr["rpr_expdate"].ToString()));
                    }
                    else
                        ResetPasswordRequests.rpr_expdate = Convert.ToDateTime(null);
                    ResetPasswordRequests.oldData.rpr_expdate = ResetPasswordRequests.rpr_expdate;

                    if (!Convert.IsDBNull(dr["rpr_verification_code"]))
                    {
                        ResetPasswordRequests.rpr_verification_code = (Convert.ToString(dr["rpr_verification_code"].ToString()));
                    }
                    else
                        ResetPasswordRequests.rpr_verification_code = null;
                    ResetPasswordRequests.oldData.rpr_verification_code = ResetPasswordRequests.rpr_verification_code;

                    if (!Convert.IsDBNull(dr["rpr_status"]))
                    {
                        ResetPasswordRequests.rpr_status = (Convert.ToByte(dr["rpr_status"].ToString()));
                    }
                    else
                        ResetPasswordRequests.rpr_status = null;
                    ResetPasswordRequests.oldData.rpr_status = ResetPasswordRequests.rpr_status;

                    ResetPasswordRequests.ResetChangesFlags();
                    ResetPasswordRequestsRecords.Add(ResetPasswordRequests);
                }
                dr.Close();
                if (ResetPasswordRequestsRecords.Count == 0)
                    ResetPasswordRequests = null;
                // An empty table still returns true, with an empty list.
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }

        /// <summary>
        /// Finds the row with the smallest colName value above cmpValue. The comparison plus ORDER
        /// BY is passed to GetRecord(string, out), which keeps only the first row. With colName
        /// rpr_id and cmpValue "7", the query ends WHERE rpr_id&gt;'7' ORDER BY rpr_id.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsResetPasswordRequests nextRecord)
        {
            // Single quotes in cmpValue are doubled and a null cmpValue becomes an empty string,
            // so a value a'b is sent as 'a''b'. colName is inserted unquoted and must be a valid
            // column name.
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "'" + " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Same as the two-argument GetNext, with sqlCondition joined by AND after the comparison
        /// and before the ORDER BY. sqlCondition is raw SQL and is not escaped.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsResetPasswordRequests nextRecord)
        {
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "'" + " AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Mirror of GetNext: the &lt; comparison with DESC order makes the first row read the
        /// largest colName value below cmpValue. When nothing is smaller, prevRecord is null and
        /// true is returned.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsResetPasswordRequests prevRecord)
        {
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "'" + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Adds sqlCondition with AND, as in the matching GetNext overload.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsResetPasswordRequests prevRecord)
        {
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "'" + " AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Opens an ordered query on the shared engine and hands the reader to
        /// GetRecord(SqlDataReader, out), which reads only the first row, so the smallest colName
        /// value wins. An empty table gives true with a null record.
        /// </summary>
        public bool GetFirst(string colName, out ClsResetPasswordRequests firstRecord)
        {
            firstRecord = null;
            SqlDataReader dr;

            // A ReadData failure is reported as false here. A mapping failure from GetRecord is
            // thrown out of this method, since none of the four ordered lookups has a catch block.
            if (!sqlEngine.ReadData("SELECT * FROM [ResetPasswordRequests]" + " ORDER BY " + colName, out dr))
                return false;
            else
            {
                // GetRecord(SqlDataReader, out) leaves the reader open, so it is closed here after
                // a successful read.
                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");
                else
                    dr.Close();
            }
            return true;

        }
        /// <summary>
        /// Same as GetFirst, limited by sqlCondition, which is pasted after WHERE as raw SQL.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsResetPasswordRequests firstRecord)
        {
            firstRecord = null;
            SqlDataReader dr;

            if (!sqlEngine.ReadData("SELECT * FROM [ResetPasswordRequests] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
                return false;
            else
            {
                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");
                else
                    dr.Close();
            }
            return true;

        }

        /// <summary>
        /// DESC ordering makes the single row read by GetRecord the one with the largest colName
        /// value. No row gives true with a null record.
        /// </summary>
        public bool GetLast(string colName, out ClsResetPasswordRequests lastRecord)
        {
            lastRecord = null;
            SqlDataReader dr;

            if (!sqlEngine.ReadData("SELECT * FROM [ResetPasswordRequests]" + " ORDER BY " + colName + " DESC", out dr))
                return false;
            else
            {
                if (!GetRecord(dr, out lastRecord))
                    throw new Exception("Error in Get function");
                else
                    dr.Close();
            }
            return true;

        }

        /// <summary>
        /// GetLast limited by a raw sqlCondition, built the same way as in the conditional
        /// GetFirst.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsResetPasswordRequests lastRecord)
        {
            lastRecord = null;
            SqlDataReader dr;

            if (!sqlEngine.ReadData("SELECT * FROM [ResetPasswordRequests] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
                return false;
            else
            {
                if (!GetRecord(dr, out lastRecord))
                    throw new Exception("Error in Get function");
                else
                    dr.Close();
            }
            return true;

        }

        #endregion

        #region ClsResetPasswordRequests Add Functions

        /// <summary>
        /// Inserts a new row holding only the columns whose _changed flag is set, then reads the
        /// identity value back into rpr_id. rpr_id itself is never among the inserted columns, so
        /// the database assigns it. With nothing changed it returns true without touching the
        /// database, leaving rpr_id as it was.
        /// </summary>
        public bool Add()
        {
            try
            {
                String sql_str;
                String sql_val = "";
                String sql_field = "";
                SqlParameter param;
                ArrayList param_list = new ArrayList();

                // Numbers and dates are written into the SQL text as N'...' literals; only the
                // verification code goes through an SqlParameter.
                if (rpr_webuser_id_changed)
                {
                    sql_field += "rpr_webuser_id,";
                    sql_val += "N'" + rpr_webuser_id.ToString() + "',";
                }

                if (rpr_expdate_changed)
                {
                    sql_field += "rpr_expdate,";
                    // The date is formatted with the invariant culture in an ISO-style pattern
                    // with milliseconds, so the text does not depend on the machine's regional
                    // settings.
                    sql_val += "N'" + rpr_expdate.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                }

                if (rpr_verification_code_changed)
                {
                    sql_field += "rpr_verification_code,";
                    sql_val += "@rpr_verification_code,";
                    // A null code is sent as an empty string, so the column receives '' rather
                    // than NULL on insert; Update below sends NULL instead.
                    param = new SqlParameter("@rpr_verification_code", rpr_verification_code ?? "");
                    param_list.Add(param);
                }

                if (rpr_status_changed)
                {
                    sql_field += "rpr_status,";
                    sql_val += "N'" + rpr_status.ToString() + "',";
                }

                if (sql_field == "")
                    return true;

                // Both lists end in a comma that is cut here. With rpr_webuser_id 5 and rpr_status
                // 1 as the only changes, "rpr_webuser_id,rpr_status," and "N'5',N'1'," give INSERT
                // INTO [ResetPasswordRequests] (rpr_webuser_id,rpr_status) VALUES (N'5',N'1').
                sql_field = sql_field.Substring(0, sql_field.Length - 1);
                sql_val = sql_val.Substring(0, sql_val.Length - 1);

                // select @@identity is appended so the same batch returns the identity value
                // generated by the insert as a scalar.
                sql_str = "INSERT INTO [ResetPasswordRequests] (" + sql_field + ") VALUES (" + sql_val + ") select @@identity";

                // The scalar is turned into text and parsed as a long; text that is not a whole
                // number makes long.Parse throw into the catch.
                rpr_id = long.Parse(sqlEngine.ExecuteScalar(sql_str, param_list).ToString());

                // An identity of zero or less is treated as a failed insert.
                if (rpr_id <= 0)
                    throw new Exception("Error in Add function, can not execute sql statement");
                // oldData is aligned with the fields only after the insert succeeds, so a failed
                // insert leaves oldData and the change flags as they were.
                oldData.rpr_id = rpr_id;

                oldData.rpr_webuser_id = rpr_webuser_id;

                oldData.rpr_expdate = rpr_expdate;

                oldData.rpr_verification_code = rpr_verification_code;

                oldData.rpr_status = rpr_status;

                ResetChangesFlags();

                // Replication runs only when ClsFenmevik.replicationActive and replicationActive
                // are both true. It receives the same INSERT text, including its select @@identity
                // tail, plus the parameter list when one was built.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (param_list.Count == 0)
                            Replicate(sql_str);
                        else
                            Replicate(sql_str, param_list);

                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }

        /// <summary>
        /// Builds the same INSERT as Add without running it. The SQL goes into transactions and its
        /// parameter list into parameters at the same position, so the two lists stay index-aligned
        /// for whoever executes them. No identity is read back, so rpr_id keeps its current value.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            try
            {
                String sql_str;
                String sql_val = "";
                String sql_field = "";
                SqlParameter param;
                ArrayList param_list = new ArrayList();

                if (rpr_webuser_id_changed)
                {
                    sql_field += "rpr_webuser_id,";
                    sql_val += "N'" + rpr_webuser_id.ToString() + "',";
                }

                if (rpr_expdate_changed)
                {
                    sql_field += "rpr_expdate,";
                    sql_val += "N'" + rpr_expdate.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                }

                if (rpr_verification_code_changed)
                {
                    sql_field += "rpr_verification_code,";
                    sql_val += "@rpr_verification_code,";
                    param = new SqlParameter("@rpr_verification_code", rpr_verification_code ?? "");
                    param_list.Add(param);
                }

                if (rpr_status_changed)
                {
                    sql_field += "rpr_status,";
                    sql_val += "N'" + rpr_status.ToString() + "',";
                }

                if (sql_field == "")
                    return true;

                sql_field = sql_field.Substring(0, sql_field.Length - 1);
                sql_val = sql_val.Substring(0, sql_val.Length - 1);

                // There is no select @@identity tail here, since no result is read from the queued
                // command.
                sql_str = "INSERT INTO [ResetPasswordRequests] (" + sql_field + ") VALUES (" + sql_val + ")";

                transactions.Add(sql_str);
                parameters.Add(param_list);


                // oldData and ResetChangesFlags are updated when the command is queued, before it
                // is executed, so a later failure of the queued batch does not restore them here.
                oldData.rpr_id = rpr_id;

                oldData.rpr_webuser_id = rpr_webuser_id;

                oldData.rpr_expdate = rpr_expdate;

                oldData.rpr_verification_code = rpr_verification_code;

                oldData.rpr_status = rpr_status;

                ResetChangesFlags();

                // Replication is handed the same two lists by ref after the insert has been added
                // to them.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (param_list.Count == 0)
                            ReplicateSqlCommands(sql_str, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(sql_str, param_list, ref transactions, ref parameters);

                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }

        #endregion

        #region ClsResetPasswordRequests Delete Functions

        /// <summary>
        /// Deletes the row whose rpr_id equals this object's rpr_id field, whereas GetRecord and
        /// Update key on df_rpr_id. With rpr_id 42 the statement is DELETE FROM
        /// [ResetPasswordRequests] WHERE rpr_id='42'.
        /// </summary>
        public bool Delete()
        {
            String sql_str = "DELETE FROM [ResetPasswordRequests] WHERE " + "rpr_id='" + rpr_id.ToString() + "'" + " AND ";
            // Drops the trailing " AND " as in the other key clauses, leaving the statement ending
            // at the closing quote.
            sql_str = sql_str.Substring(0, sql_str.Length - 5);

            try
            {
                // A false result from NonQueryCommand is raised as an exception so the shared
                // catch handles it.
                if (!sqlEngine.NonQueryCommand(sql_str))
                    throw new Exception("Error in Delete function");

                // The object's field values are kept after the delete; only ResetChangesFlags
                // runs.
                ResetChangesFlags();

                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        Replicate(sql_str);

                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }

        /// <summary>
        /// Queues the same DELETE instead of running it, paired with an empty parameter list so
        /// transactions and parameters keep matching positions.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            String sql_str = "DELETE FROM [ResetPasswordRequests] WHERE " + "rpr_id='" + rpr_id.ToString() + "'" + " AND ";
            sql_str = sql_str.Substring(0, sql_str.Length - 5);

            try
            {
                transactions.Add(sql_str);
                parameters.Add(new ArrayList());

                // As in AddSqlCommands, replication receives the queued lists by ref after the
                // delete is added.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ReplicateSqlCommands(sql_str, ref transactions, ref parameters);

                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }

        #endregion

        #region ClsResetPasswordRequests Update Functions

        /// <summary>
        /// Writes only changed columns back to the row keyed by df_rpr_id, taking new values from
        /// the df_ fields and setting a column to NULL when its df_ value is null. With only
        /// rpr_status changed, df_rpr_status 2 and df_rpr_id 42, the statement is UPDATE
        /// [ResetPasswordRequests] SET rpr_status=N'2' WHERE rpr_id='42'. With nothing changed it
        /// returns true and runs no query.
        /// </summary>
        public bool Update()
        {
            String sql_str = "UPDATE [ResetPasswordRequests] SET ";
            SqlParameter param;
            ArrayList param_list = new ArrayList();

            try
            {
                String set_str = "";

                if (rpr_webuser_id_changed)
                    if (df_rpr_webuser_id == null)
                        set_str += "rpr_webuser_id=null,";
                    else
                        set_str += "rpr_webuser_id=N'" + df_rpr_webuser_id.ToString() + "',";

                if (rpr_expdate_changed)
                    if (df_rpr_expdate == null)
                        set_str += "rpr_expdate=null,";
                    else
                        set_str += "rpr_expdate=N'" + df_rpr_expdate.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";

                // The verification code is parameterized only when non-null; a null code is
                // written as SQL NULL, unlike Add, which stores an empty string.
                if (rpr_verification_code_changed)
                    if (df_rpr_verification_code == null)
                        set_str += "rpr_verification_code=null,";
                    else
                    {
                        set_str += "rpr_verification_code=@rpr_verification_code,";
                        param = new SqlParameter("@rpr_verification_code", df_rpr_verification_code);
                        param_list.Add(param);
                    }

                if (rpr_status_changed)
                    if (df_rpr_status == null)
                        set_str += "rpr_status=null,";
                    else
                        set_str += "rpr_status=N'" + df_rpr_status.ToString() + "',";


                if (set_str == "")
                    return true;
                sql_str += set_str;

                // Every SET fragment ends with a comma, so this removes the last one before the
                // WHERE clause is added.
                if (sql_str[sql_str.Length - 1] == ',')
                    sql_str = sql_str.Substring(0, sql_str.Length - 1);

                // The key comes from df_rpr_id, not from rpr_id, and rpr_id is never in the SET
                // list, so changing rpr_id alone neither alters the key nor redirects the update.
                String condition = " WHERE ";
                condition += "rpr_id='" + df_rpr_id.ToString() + "'" + " AND ";
                condition = condition.Substring(0, condition.Length - 5);

                sql_str += condition;

                // The parameterized overload is used only when the verification code was added as
                // a parameter.
                if (param_list.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(sql_str))
                        throw new Exception("Error in Update function");
                }
                else if (!sqlEngine.NonQueryCommand(sql_str, param_list))
                    throw new Exception("Error in Update function");

                // oldData is filled from the rpr_ fields, not from the df_ values that were
                // written, and only after the statement succeeds.
                oldData.rpr_id = rpr_id;

                oldData.rpr_webuser_id = rpr_webuser_id;

                oldData.rpr_expdate = rpr_expdate;

                oldData.rpr_verification_code = rpr_verification_code;

                oldData.rpr_status = rpr_status;

                ResetChangesFlags();

                // Replication runs the exact UPDATE text, with its parameter list when there is
                // one, after the local update and the flag reset have finished.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (param_list.Count == 0)
                            Replicate(sql_str);
                        else
                            Replicate(sql_str, param_list);
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }

        #endregion
        #endregion
    }
}
