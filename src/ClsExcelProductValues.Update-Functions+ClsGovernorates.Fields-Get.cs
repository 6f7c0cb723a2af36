/*
 * Maps rows of the excelProductValues and Governorates tables onto in-memory objects and writes
 * edits back. Every reader copies each column into the public value, mirrors it into oldData and
 * then clears the change flags, so a freshly loaded object starts with no flags set; NULL columns
 * become 0 for ids and null for text or nullable numbers. Update builds an UPDATE from only the
 * flagged fields and runs it at once, while UpdateSqlCommands appends the same statement and its
 * parameters to caller-owned lists instead of running it. Both then resync oldData, clear the
 * flags and, when both replication switches are on, hand the statement to ClsFenmevik's
 * replication routines. Errors follow one pattern: a message box in debugMode, a rethrow in
 * debugExceptionsMode, otherwise a false return.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using GenericDBEngine;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using System.IO; 


public static partial class ClsFenmevik
{
    public partial class ClsExcelProductValues
    {
        /// <summary>
        /// Class-level replication switch. Update and UpdateSqlCommands replicate only when this
        /// and ClsFenmevik.replicationActive are both true. It is static, so it applies to every
        /// instance at once, and it starts true.
        /// </summary>
        static public bool replicationActive = true;

        /// <summary>
        /// Each property returns a literal equal to its own name. The readers in Functions index
        /// the data reader with their own copies of these literals, not through these properties,
        /// so renaming a value here does not change what gets read.
        /// </summary>
        public static class Column_Names
        {
            static public string epv_ep_id
            {
                get { return "epv_ep_id"; }
            }
            static public string epv_pav_pl_id
            {
                get { return "epv_pav_pl_id"; }
            }
            static public string epv_pav_luv_id
            {
                get { return "epv_pav_luv_id"; }
            }
            static public string epv_pav_title_id
            {
                get { return "epv_pav_title_id"; }
            }
            static public string epv_pav_value
            {
                get { return "epv_pav_value"; }
            }
            static public string status
            {
                get { return "status"; }
            }
            static public string epv_pav_value_en
            {
                get { return "epv_pav_value_en"; }
            }
        }

        /// <summary>
        /// The defaults match what the readers store for NULL columns: 0 for the four ids, and null
        /// for the two texts and status.
        /// </summary>
        [Serializable]
        private class OldData
        { // this members represents the latest update\insert\get values of the record
            public long epv_ep_id = 0;
            public long epv_pav_pl_id = 0;
            public long epv_pav_luv_id = 0;
            public long epv_pav_title_id = 0;
            public String epv_pav_value = null;
            public int? status = null;
            public String epv_pav_value_en = null;
        }

        /// <summary>
        /// Static readers for excelProductValues. Each one builds a SELECT * query, walks the
        /// reader, converts every column behind a DBNull check, and returns the result through an
        /// out parameter. True means the query ran, even when no row matched.
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// The condition is appended verbatim after WHERE, so it must be a complete SQL
            /// predicate. For example, "epv_ep_id=5" gives "SELECT * FROM [excelProductValues]
            /// WHERE epv_ep_id=5". No match returns true with a null record; an error returns false
            /// with null.
            /// </summary>
            static public bool GetRecord(string condition, out ClsFenmevik.ClsExcelProductValues excelProductValues)
            {
                // Created first so the out parameter is assigned on every path. It is replaced by
                // null when no row is read or the query fails.
                excelProductValues = new ClsFenmevik.ClsExcelProductValues();

                string queryString = "SELECT * FROM [excelProductValues]";
                queryString += " WHERE " + condition;

                SqlEngine dB;
                SqlDataReader dr;
                try
                {
                    // Opens its own engine from connectionString, unlike GetRecords and GetAll,
                    // which use the shared sqlEngine.
                    dB = new SqlEngine(connectionString);
                    // A false return from ReadData is turned into an exception so it goes through
                    // the common catch path.
                    if (!dB.ReadData(queryString, out dr))
                        throw new Exception("Error in Get function");

                    // Only the first row is read; any further matching rows are ignored.
                    if (dr.Read())
                    {

                        // A NULL id becomes 0, so a stored 0 and a NULL look the same after
                        // loading. The value goes through ToString and then Int64 parsing, which
                        // accepts any numeric column whose text form is an integer.
                        if (!Convert.IsDBNull(dr["epv_ep_id"]))
                        {
                            excelProductValues.epv_ep_id = System.Convert.ToInt64(dr["epv_ep_id"].ToString());
                        }
                        else excelProductValues.epv_ep_id = 0;
                        // Each value is mirrored into oldData as soon as it is set, so the
                        // snapshot equals the row as loaded.
                        excelProductValues.oldData.epv_ep_id = excelProductValues.epv_ep_id;

                        if (!Convert.IsDBNull(dr["epv_pav_pl_id"]))
                        {
                            excelProductValues.epv_pav_pl_id = System.Convert.ToInt64(dr["epv_pav_pl_id"].ToString());
                        }
                        else excelProductValues.epv_pav_pl_id = 0;
                        excelProductValues.oldData.epv_pav_pl_id = excelProductValues.epv_pav_pl_id;

                        if (!Convert.IsDBNull(dr["epv_pav_luv_id"]))
                        {
                            excelProductValues.epv_pav_luv_id = System.Convert.ToInt64(dr["epv_pav_luv_id"].ToString());
                        }
                        else excelProductValues.epv_pav_luv_id = 0;
                        excelProductValues.oldData.epv_pav_luv_id = excelProductValues.epv_pav_luv_id;

                        if (!Convert.IsDBNull(dr["epv_pav_title_id"]))
                        {
                            excelProductValues.epv_pav_title_id = System.Convert.ToInt64(dr["epv_pav_title_id"].ToString());
                        }
                        else excelProductValues.epv_pav_title_id = 0;
                        excelProductValues.oldData.epv_pav_title_id = excelProductValues.epv_pav_title_id;

                        // A NULL text stays null rather than empty, which later lets Update write
                        // it back as SQL null.
                        if (!Convert.IsDBNull(dr["epv_pav_value"]))
                        {
                            excelProductValues.epv_pav_value = System.Convert.ToString(dr["epv_pav_value"].ToString());
                        }
                        else excelProductValues.epv_pav_value = null;
                        excelProductValues.oldData.epv_pav_value = excelProductValues.epv_pav_value;

                        // status is nullable: NULL maps to null, and any other value is parsed as
                        // an Int32 from its text.
                        if (!Convert.IsDBNull(dr["status"]))
                        {
                            excelProductValues.status = System.Convert.ToInt32(dr["status"].ToString());
                        }
                        else excelProductValues.status = null;
                        excelProductValues.oldData.status = excelProductValues.status;

                        if (!Convert.IsDBNull(dr["epv_pav_value_en"]))
                        {
                            excelProductValues.epv_pav_value_en = System.Convert.ToString(dr["epv_pav_value_en"].ToString());
                        }
                        else excelProductValues.epv_pav_value_en = null;
                        excelProductValues.oldData.epv_pav_value_en = excelProductValues.epv_pav_value_en;

                        // Called after every field has been assigned, so the object returned to
                        // the caller starts with its change flags cleared.
                        excelProductValues.ResetChangesFlags();
                    }//if(dr.Read())
                    else excelProductValues = null;
                    dr.Close();
                    return true;
                }
                catch (Exception e)
                {
                    // Failure handling shared by every method here. debugMode shows the message,
                    // debugExceptionsMode rethrows to the caller, and otherwise execution falls
                    // through to the false return.
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(e.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                        throw e;
                }
                // Reached only after a caught error that was not rethrown; the caller gets false
                // and a null record.
                excelProductValues = null;
                return false;
            }//GetRecord

            /// <summary>
            /// Loads every row matching the condition into an ArrayList of ClsExcelProductValues,
            /// each built and snapshotted the same way as in GetRecord. An empty result returns
            /// true with an empty list. On error the list keeps any records added before the
            /// failure, and the method returns false.
            /// </summary>
            static public bool GetRecords(string condition, out System.Collections.ArrayList excelProductValuesRecords)
            {
                excelProductValuesRecords = new System.Collections.ArrayList();
                ClsFenmevik.ClsExcelProductValues excelProductValues;

                // The condition must be a full predicate. An empty string leaves the query ending
                // in a bare WHERE, which the server rejects; GetAll is the unfiltered form.
                string queryString = "SELECT * FROM [excelProductValues]";
                queryString += " WHERE " + condition;
                SqlDataReader dr;
                try
                {
                    // Reads through the shared sqlEngine rather than opening a new engine.
                    if (!sqlEngine.ReadData(queryString, out dr))
                        throw new Exception("Error in Get function");
                    while (dr.Read())
                    {
                        // A fresh object for each row, so entries in the list never share state or
                        // oldData.
                        excelProductValues = new ClsFenmevik.ClsExcelProductValues();

                        if (!Convert.IsDBNull(dr["epv_ep_id"]))
                        {
                            excelProductValues.epv_ep_id = System.Convert.ToInt64(dr["epv_ep_id"].ToString());
                        }
                        else excelProductValues.epv_ep_id = 0;
                        excelProductValues.oldData.epv_ep_id = excelProductValues.epv_ep_id;

                        if (!Convert.IsDBNull(dr["epv_pav_pl_id"]))
                        {
                            excelProductValues.epv_pav_pl_id = System.Convert.ToInt64(dr["epv_pav_pl_id"].ToString());
                        }
                        else excelProductValues.epv_pav_pl_id = 0;
                        excelProductValues.oldData.epv_pav_pl_id = excelProductValues.epv_pav_pl_id;

                        if (!Convert.IsDBNull(dr["epv_pav_luv_id"]))
                        {
                            excelProductValues.epv_pav_luv_id = System.Convert.ToInt64(dr["epv_pav_luv_id"].ToString());
                        }
                        else excelProductValues.epv_pav_luv_id = 0;
                        excelProductValues.oldData.epv_pav_luv_id = excelProductValues.epv_pav_luv_id;

                        if (!Convert.IsDBNull(dr["epv_pav_title_id"]))
                        {
                            excelProductValues.epv_pav_title_id = System.Convert.ToInt64(dr["epv_pav_title_id"].ToString());
                        }
                        else excelProductValues.epv_pav_title_id = 0;
                        excelProductValues.oldData.epv_pav_title_id = excelProductValues.epv_pav_title_id;

                        if (!Convert.IsDBNull(dr["epv_pav_value"]))
                        {
                            excelProductValues.epv_pav_value = System.Convert.ToString(dr["epv_pav_value"].ToString());
                        }
                        else excelProductValues.epv_pav_value = null;
                        excelProductValues.oldData.epv_pav_value = excelProductValues.epv_pav_value;

                        if (!Convert.IsDBNull(dr["status"]))
                        {
                            excelProductValues.status = System.Convert.ToInt32(dr["status"].ToString());
                        }
                        else excelProductValues.status = null;
                        excelProductValues.oldData.status = excelProductValues.status;

                        if (!Convert.IsDBNull(dr["epv_pav_value_en"]))
                        {
                            excelProductValues.epv_pav_value_en = System.Convert.ToString(dr["epv_pav_value_en"].ToString());
                        }
                        else excelProductValues.epv_pav_value_en = null;
                        excelProductValues.oldData.epv_pav_value_en = excelProductValues.epv_pav_value_en;

                        excelProductValues.ResetChangesFlags();
                        // Added only after its flags are cleared, so every list entry starts
                        // clean.
                        excelProductValuesRecords.Add(excelProductValues);
                    }
                    dr.Close();
                    return true;
                }
                catch (Exception e)
                {
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(e.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                        throw e;
                }
                return false;
            }//GetRecords

            /// <summary>
            /// Same row mapping as GetRecords, but the query has no WHERE clause and returns the
            /// whole table.
            /// </summary>
            static public bool GetAll(out System.Collections.ArrayList excelProductValuesRecords)
            {
                // Assigned first so the out list exists on every path, including failure.
                excelProductValuesRecords = new System.Collections.ArrayList();
                ClsFenmevik.ClsExcelProductValues excelProductValues;

                string queryString = "SELECT * FROM [excelProductValues]";

                SqlDataReader dr;
                try
                {
                    if (!sqlEngine.ReadData(queryString, out dr))
                        throw new Exception("Error in Get function");
                    while (dr.Read())
                    {
                        excelProductValues = new ClsFenmevik.ClsExcelProductValues();

                        if (!Convert.IsDBNull(dr["epv_ep_id"]))
                        {
                            excelProductValues.epv_ep_id = System.Convert.ToInt64(dr["epv_ep_id"].ToString());
                        }
                        else excelProductValues.epv_ep_id = 0;
                        excelProductValues.oldData.epv_ep_id = excelProductValues.epv_ep_id;

                        if (!Convert.IsDBNull(dr["epv_pav_pl_id"]))
                        {
                            excelProductValues.epv_pav_pl_id = System.Convert.ToInt64(dr["epv_pav_pl_id"].ToString());
                        }
                        else excelProductValues.epv_pav_pl_id = 0;
                        excelProductValues.oldData.epv_pav_pl_id = excelProductValues.epv_pav_pl_id;

                        if (!Convert.IsDBNull(dr["epv_pav_luv_id"]))
                        {
                            excelProductValues.epv_pav_luv_id = System.Convert.ToInt64(dr["epv_pav_luv_id"].ToString());
                        }
                        else excelProductValues.epv_pav_luv_id = 0;
                        excelProductValues.oldData.epv_pav_luv_id = excelProductValues.epv_pav_luv_id;

                        if (!Convert.IsDBNull(dr["epv_pav_title_id"]))
                        {
                            excelProductValues.epv_pav_title_id = System.Convert.ToInt64(dr["epv_pav_title_id"].ToString());
                        }
                        else excelProductValues.epv_pav_title_id = 0;
                        excelProductValues.oldData.epv_pav_title_id = excelProductValues.epv_pav_title_id;

                        if (!Convert.IsDBNull(dr["epv_pav_value"]))
                        {
                            excelProductValues.epv_pav_value = System.Convert.ToString(dr["epv_pav_value"].ToString());
                        }
                        else excelProductValues.epv_pav_value = null;
                        excelProductValues.oldData.epv_pav_value = excelProductValues.epv_pav_value;

                        if (!Convert.IsDBNull(dr["status"]))
                        {
                            excelProductValues.status = System.Convert.ToInt32(dr["status"].ToString());
                        }
                        else excelProductValues.status = null;
                        excelProductValues.oldData.status = excelProductValues.status;

                        if (!Convert.IsDBNull(dr["epv_pav_value_en"]))
                        {
                            excelProductValues.epv_pav_value_en = System.Convert.ToString(dr["epv_pav_value_en"].ToString());
                        }
                        else excelProductValues.epv_pav_value_en = null;
                        excelProductValues.oldData.epv_pav_value_en = excelProductValues.epv_pav_value_en;

                        excelProductValues.ResetChangesFlags();
                        excelProductValuesRecords.Add(excelProductValues);
                    }
                    dr.Close();

                    if (excelProductValuesRecords.Count == 0)
                        excelProductValues = null;
                    return true;
                }
                catch (Exception e)
                {
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(e.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                        throw e;
                }
                return false;
            }//GetAll


        } //public static class Functions



        //SQL 
        public bool Update()
        {//****************************************
         //warning: do not change primery keys
         //warning: verify uniqueness constrains

            string queryString = "UPDATE [excelProductValues] SET ";
            // Writes this record's flagged fields back with one UPDATE statement. Ids and status
            // are inlined as quoted literals, while the two text values are bound as
            // SqlParameters. Success resyncs oldData, clears the flags and may replicate the
            // statement. A failure returns false (unless rethrown) and leaves flags and oldData as
            // they were, so calling Update again resends the same fields.
            SqlParameter prm;
            ArrayList prms = new ArrayList();
            try
            {
                // Collects "column=value," pieces in the fixed column order. Each piece ends in a
                // comma, and the last comma is trimmed once the list is complete.
                string changesList = "";


                // Id columns are written as N'...' string literals. For example, an epv_ep_id of 7
                // becomes epv_ep_id=N'7'.
                if (epv_ep_id_changed)
                {
                    if (df_epv_ep_id.Equals(null))
                        changesList += "epv_ep_id=null,";
                    else
                        changesList += "epv_ep_id=N'" + df_epv_ep_id.ToString() + "',";
                }
                if (epv_pav_pl_id_changed)
                {
                    if (df_epv_pav_pl_id.Equals(null))
                        changesList += "epv_pav_pl_id=null,";
                    else
                        changesList += "epv_pav_pl_id=N'" + df_epv_pav_pl_id.ToString() + "',";
                }
                if (epv_pav_luv_id_changed)
                {
                    if (df_epv_pav_luv_id.Equals(null))
                        changesList += "epv_pav_luv_id=null,";
                    else
                        changesList += "epv_pav_luv_id=N'" + df_epv_pav_luv_id.ToString() + "',";
                }
                if (epv_pav_title_id_changed)
                {
                    if (df_epv_pav_title_id.Equals(null))
                        changesList += "epv_pav_title_id=null,";
                    else
                        changesList += "epv_pav_title_id=N'" + df_epv_pav_title_id.ToString() + "',";
                }
                // A non-null text value is bound as @epv_pav_value instead of being inlined; a
                // null value becomes the bare literal null with no parameter.
                if (epv_pav_value_changed)
                {
                    if (df_epv_pav_value == null)
                        changesList += "epv_pav_value=null,";
                    else
                    {
                        // With the (name, object) constructor, SqlParameter infers the parameter
                        // type from the value, which for a string is NVarChar.
                        prm = new SqlParameter("@epv_pav_value", df_epv_pav_value);
                        prms.Add(prm);
                        changesList += "epv_pav_value=@epv_pav_value,";
                    }
                }
                // status becomes a quoted literal such as status=N'3', and a null status sets the
                // column to null.
                if (status_changed)
                {
                    if (!df_status.HasValue || df_status.Equals(null))
                        changesList += "status=null,";
                    else
                        changesList += "status=N'" + df_status + "',";
                }
                if (epv_pav_value_en_changed)
                {
                    if (df_epv_pav_value_en == null)
                        changesList += "epv_pav_value_en=null,";
                    else
                    {
                        // Same binding as epv_pav_value, under its own parameter name.
                        prm = new SqlParameter("@epv_pav_value_en", df_epv_pav_value_en);
                        prms.Add(prm);
                        changesList += "epv_pav_value_en=@epv_pav_value_en,";
                    }
                }


                // An empty list means no field was flagged. Nothing is sent, nothing is
                // replicated, and oldData stays as it is.
                if (changesList == "")
                    return true;


                queryString += changesList;
                // Drops the single trailing comma, so "SET status=N'3'," becomes "SET
                // status=N'3'".
                if (queryString[queryString.Length - 1] == ',')
                    queryString = queryString.Substring(0, queryString.Length - 1);

                // The target row is located by the four id fields and epv_pav_value, all taken
                // from the current df_ values.
                string condition = " WHERE ";

                condition += "epv_ep_id='" + df_epv_ep_id.ToString() + "' AND ";


                condition += "epv_pav_pl_id='" + df_epv_pav_pl_id.ToString() + "' AND ";


                condition += "epv_pav_luv_id='" + df_epv_pav_luv_id.ToString() + "' AND ";


                condition += "epv_pav_title_id='" + df_epv_pav_title_id.ToString() + "' AND ";


                // The value key is always bound as a parameter, and a null epv_pav_value is sent
                // as an empty string. Its name differs from @epv_pav_value, so both can appear in
                // one statement when the value itself is being changed.
                prm = new SqlParameter("@key_epv_pav_value", df_epv_pav_value ?? "");
                prms.Add(prm);
                condition += "epv_pav_value=@key_epv_pav_value AND ";
                // Removes the last " AND " (five characters), so
                // "...epv_pav_value=@key_epv_pav_value AND " ends at "@key_epv_pav_value".
                condition = condition.Substring(0, condition.Length - 5);
                queryString += condition;

                // Picks the NonQueryCommand overload by whether any parameters were collected. A
                // false result is turned into an exception for the common catch.
                if (prms.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(queryString))
                        throw new Exception("Error in Update function");
                }
                else
                if (!sqlEngine.NonQueryCommand(queryString, prms))
                    throw new Exception("Error in Update function");


                // Once the database has accepted the statement, oldData is brought in line with
                // the current values, so the snapshot matches the row as written.
                oldData.epv_ep_id = epv_ep_id;


                oldData.epv_pav_pl_id = epv_pav_pl_id;


                oldData.epv_pav_luv_id = epv_pav_luv_id;


                oldData.epv_pav_title_id = epv_pav_title_id;


                oldData.epv_pav_value = epv_pav_value;


                oldData.status = status;


                oldData.epv_pav_value_en = epv_pav_value_en;


                // Flags are cleared only after a successful write. Replication follows and
                // receives the exact statement and parameter list that were just run.
                ResetChangesFlags();

                // Replicate the statment to another connection if the replicationActive flag is on
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (prms.Count == 0)
                            ClsFenmevik.Replicate(queryString);
                        else ClsFenmevik.Replicate(queryString, prms);
                return true;
            }//try
            catch (Exception e)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw e;
            }
            return false;
        }//Update

        /// <summary>
        /// Builds the same UPDATE as Update but does not run it. The statement goes to transactions
        /// and its parameter list, which always holds at least the key parameter, goes to
        /// parameters. oldData and the change flags are updated at queue time, before the statement
        /// runs anywhere, so the object shows no pending changes even if the queued batch later
        /// fails.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            //****************************************
            //warning: do not change primery keys
            //warning: verify uniqueness constrains

            string queryString = "UPDATE [excelProductValues] SET ";
            SqlParameter prm;
            ArrayList prms = new ArrayList();
            try
            {
                string changesList = "";


                // The SET pieces follow the same literal and parameter rules as in Update.
                if (epv_ep_id_changed)
                {
                    if (df_epv_ep_id.Equals(null))
                        changesList += "epv_ep_id=null,";
                    else
                        changesList += "epv_ep_id=N'" + df_epv_ep_id.ToString() + "',";
                }
                if (epv_pav_pl_id_changed)
                {
                    if (df_epv_pav_pl_id.Equals(null))
                        changesList += "epv_pav_pl_id=null,";
                    else
                        changesList += "epv_pav_pl_id=N'" + df_epv_pav_pl_id.ToString() + "',";
                }
                if (epv_pav_luv_id_changed)
                {
                    if (df_epv_pav_luv_id.Equals(null))
                        changesList += "epv_pav_luv_id=null,";
                    else
                        changesList += "epv_pav_luv_id=N'" + df_epv_pav_luv_id.ToString() + "',";
                }
                if (epv_pav_title_id_changed)
                {
                    if (df_epv_pav_title_id.Equals(null))
                        changesList += "epv_pav_title_id=null,";
                    else
                        changesList += "epv_pav_title_id=N'" + df_epv_pav_title_id.ToString() + "',";
                }
                if (epv_pav_value_changed)
                {
                    if (df_epv_pav_value == null)
                        changesList += "epv_pav_value=null,";
                    else
                    {
                        prm = new SqlParameter("@epv_pav_value", df_epv_pav_value);
                        prms.Add(prm);
                        changesList += "epv_pav_value=@epv_pav_value,";
                    }
                }
                if (status_changed)
                {
                    if (!df_status.HasValue || df_status.Equals(null))
                        changesList += "status=null,";
                    else
                        changesList += "status=N'" + df_status + "',";
                }
                if (epv_pav_value_en_changed)
                {
                    if (df_epv_pav_value_en == null)
                        changesList += "epv_pav_value_en=null,";
                    else
                    {
                        prm = new SqlParameter("@epv_pav_value_en", df_epv_pav_value_en);
                        prms.Add(prm);
                        changesList += "epv_pav_value_en=@epv_pav_value_en,";
                    }
                }


                // With no flagged field, nothing is appended to either list, and the method still
                // returns true.
                if (changesList == "")
                    return true;


                queryString += changesList;
                if (queryString[queryString.Length - 1] == ',')
                    queryString = queryString.Substring(0, queryString.Length - 1);

                string condition = " WHERE ";

                condition += "epv_ep_id='" + df_epv_ep_id.ToString() + "' AND ";


                condition += "epv_pav_pl_id='" + df_epv_pav_pl_id.ToString() + "' AND ";


                condition += "epv_pav_luv_id='" + df_epv_pav_luv_id.ToString() + "' AND ";


                condition += "epv_pav_title_id='" + df_epv_pav_title_id.ToString() + "' AND ";


                prm = new SqlParameter("@key_epv_pav_value", df_epv_pav_value ?? "");
                prms.Add(prm);
                condition += "epv_pav_value=@key_epv_pav_value AND ";
                condition = condition.Substring(0, condition.Length - 5);
                queryString += condition;

                // Adds one entry to each list: the statement text, and this statement's own prms
                // ArrayList.
                transactions.Add(queryString);
                parameters.Add(prms);

                // Synced at queue time, not after execution.
                oldData.epv_ep_id = epv_ep_id;


                oldData.epv_pav_pl_id = epv_pav_pl_id;


                oldData.epv_pav_luv_id = epv_pav_luv_id;


                oldData.epv_pav_title_id = epv_pav_title_id;


                oldData.epv_pav_value = epv_pav_value;


                oldData.status = status;


                oldData.epv_pav_value_en = epv_pav_value_en;


                // Flags are cleared at queue time as well. Replication goes through
                // ReplicateSqlCommands, which receives the same ref lists.
                ResetChangesFlags();

                // Replicate the statment to another connection if the replicationActive flag is on
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (prms.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(queryString, ref transactions, ref parameters);
                        else ClsFenmevik.ReplicateSqlCommands(queryString, prms, ref transactions, ref parameters);
                return true;
            }//try
            catch (Exception e)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw e;
            }
            return false;
        }//UpdateSqlCommands

    }//public class ClsexcelProductValues

    [Serializable]
    public partial class ClsGovernorates
    {
        #region Fields
        /// <summary>
        /// Default SELECT text exposed through BasicQueryString. The GetRecord methods below build
        /// their own query text and do not read it.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [Governorates]";
        /// <summary>
        /// Each entry is passed as-is to sqlEngine.DataExists by DependanciesExist. The list starts
        /// empty, and nothing in this class adds to it.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();



        //Functions

        //dependancyExists is set to true if the data row has any dependancies
        //in other tables
        public bool DependanciesExist(out bool dependancyExists)
        {
            // dependancyExists starts true and is overwritten by each DataExists call. The loop
            // stops at the first check that finds data (returns true, out true) or fails to run
            // (returns false). If every check finds nothing, the result is true with
            // dependancyExists false. The return value reports whether the checks ran, not whether
            // any dependency exists.
            dependancyExists = true;
            try
            {
                foreach (string dependancy in relationshipChecks)
                {
                    // A failed check ends the loop with false, leaving dependancyExists however
                    // DataExists set it.
                    if (!sqlEngine.DataExists(dependancy, out dependancyExists))
                        return false;
                    if (dependancyExists)
                        return true;
                }

                return true;
            }
            catch (Exception e)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw e;
            }
            return false;
        }

        /// <summary>
        /// Returns the table name rather than any field values.
        /// </summary>
        public override string ToString()
        {
            return "Governorates";
        }

        /// <summary>
        /// Only the stored string changes on set; the queries in this class do not use it.
        /// </summary>
        public string BasicQueryString
        {
            get { return basicQueryString; }
            set { basicQueryString = value; }
        }
        #endregion


        //members
        //================================
        long df_gov_Id;
        /// <summary>
        /// Backing fields read and written by the properties below.
        /// </summary>
        String df_gov_Key;
        String df_gov_NameAr;
        String df_gov_NameEn;
        String df_gov_ShortName;
        byte? df_gov_Status;

        //properties
        public long gov_Id { get { return df_gov_Id; } set { df_gov_Id = value; oldData.gov_Id = value; gov_Id_changed = true; } }
        /// <summary>
        /// Except for gov_Id, each setter acts only when the new value differs from oldData's copy,
        /// and then writes the backing field, oldData and the flag together. For example, with
        /// oldData.gov_Key "A", assigning "A" does nothing and leaves the flag as it was, while "B"
        /// sets df_gov_Key, oldData.gov_Key and gov_Key_changed. The gov_Id setter always writes
        /// all three.
        /// </summary>
        public String gov_Key { get { return df_gov_Key; } set { if (oldData.gov_Key != value) { df_gov_Key = value; oldData.gov_Key = value; gov_Key_changed = true; } } }
        public String gov_NameAr { get { return df_gov_NameAr; } set { if (oldData.gov_NameAr != value) { df_gov_NameAr = value; oldData.gov_NameAr = value; gov_NameAr_changed = true; } } }
        public String gov_NameEn { get { return df_gov_NameEn; } set { if (oldData.gov_NameEn != value) { df_gov_NameEn = value; oldData.gov_NameEn = value; gov_NameEn_changed = true; } } }
        public String gov_ShortName { get { return df_gov_ShortName; } set { if (oldData.gov_ShortName != value) { df_gov_ShortName = value; oldData.gov_ShortName = value; gov_ShortName_changed = true; } } }
        /// <summary>
        /// Compared as nullable bytes: null equals null and differs from every value.
        /// </summary>
        public byte? gov_Status { get { return df_gov_Status; } set { if (oldData.gov_Status != value) { df_gov_Status = value; oldData.gov_Status = value; gov_Status_changed = true; } } }

        /// <summary>
        /// Set by the property setters and cleared by ResetChangesFlags; they mark which fields
        /// were assigned since the last load or reset.
        /// </summary>
        public bool gov_Id_changed = false;
        public bool gov_Key_changed = false;
        public bool gov_NameAr_changed = false;
        public bool gov_NameEn_changed = false;
        public bool gov_ShortName_changed = false;
        public bool gov_Status_changed = false;

        //SQL 

        private OldData oldData = new OldData();
        /// <summary>
        /// Clears all six flags without touching the values or oldData. The readers call it last,
        /// so loaded objects start with no flags set.
        /// </summary>
        public void ResetChangesFlags()
        {

            gov_Id_changed = false;

            gov_Key_changed = false;


            gov_NameAr_changed = false;


            gov_NameEn_changed = false;


            gov_ShortName_changed = false;


            gov_Status_changed = false;

        }

        /// <summary>
        /// Leaves the id at 0, the strings and status null, and every flag false.
        /// </summary>
        public ClsGovernorates()
        {
            //warning: null values will cause problems, initialize are fix when needed
        }

        /// <summary>
        /// Goes through the gov_Id property, so gov_Id_changed ends up true and oldData.gov_Id
        /// holds the id. GetRecord() can then load the row for that id.
        /// </summary>
        public ClsGovernorates(long gov_Id)
        {
            //warning: null values will cause problems, initialize are fix when needed
            this.gov_Id = gov_Id;
        }

        // this function reads a record from a data record according to the column names

        // returns the first record


        public bool GetRecord(SqlDataReader dr, out ClsFenmevik.ClsGovernorates Governorates)
        {
            // Reads the next row from a reader that the caller opened and does not close it, so
            // repeated calls on one reader take rows in turn. A new object is filled and returned,
            // and this instance is left unchanged. When no row remains, the method returns true
            // and null.
            Governorates = new ClsFenmevik.ClsGovernorates();
            try
            {
                if (dr.Read())
                {

                    if (!Convert.IsDBNull(dr["gov_Id"]))
                    {
                        // Assigned through the property setter, so gov_Id_changed is set here and
                        // cleared by the ResetChangesFlags call at the end.
                        Governorates.gov_Id = System.Convert.ToInt64(dr["gov_Id"].ToString());
                    }
                    else Governorates.gov_Id = 0;
                    Governorates.oldData.gov_Id = Governorates.gov_Id;

                    if (!Convert.IsDBNull(dr["gov_Key"]))
                    {
                        // Assigned through the comparing setter; a NULL column maps to null.
                        Governorates.gov_Key = System.Convert.ToString(dr["gov_Key"].ToString());
                    }
                    else Governorates.gov_Key = null;
                    Governorates.oldData.gov_Key = Governorates.gov_Key;

                    if (!Convert.IsDBNull(dr["gov_NameAr"]))
                    {
                        Governorates.gov_NameAr = System.Convert.ToString(dr["gov_NameAr"].ToString());
                    }
                    else Governorates.gov_NameAr = null;
                    Governorates.oldData.gov_NameAr = Governorates.gov_NameAr;

                    if (!Convert.IsDBNull(dr["gov_NameEn"]))
                    {
                        Governorates.gov_NameEn = System.Convert.ToString(dr["gov_NameEn"].ToString());
                    }
                    else Governorates.gov_NameEn = null;
                    Governorates.oldData.gov_NameEn = Governorates.gov_NameEn;

                    if (!Convert.IsDBNull(dr["gov_ShortName"]))
                    {
                        Governorates.gov_ShortName = System.Convert.ToString(dr["gov_ShortName"].ToString());
                    }
                    else Governorates.gov_ShortName = null;
                    Governorates.oldData.gov_ShortName = Governorates.gov_ShortName;

                    if (!Convert.IsDBNull(dr["gov_Status"]))
                    {
                        // Read as a byte from its text. A value outside 0–255 makes Convert.ToByte
                        // throw, which ends in the catch and a false return.
                        Governorates.gov_Status = System.Convert.ToByte(dr["gov_Status"].ToString());
                    }
                    else Governorates.gov_Status = null;
                    Governorates.oldData.gov_Status = Governorates.gov_Status;

                    // Clears the flags that the property setters raised during loading.
                    Governorates.ResetChangesFlags();
                }//if(dr.Read())
                else Governorates = null;
                return true;
            }
            catch (Exception e)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw e;
            }
            Governorates = null;
            return false;
        }//GetRecord

        /// <summary>
        /// This method executes a query on Governorates with the given condition
        /// and reads the first record
        /// </summary>
        /// <param name="condition">The condition of the query</param>
        ///<returns>
        ///True or False depends on the status of the method
        ///"Governorates" : the first matching record, or null when none matches
        ///</returns>

        public bool GetRecord(string condition, out ClsFenmevik.ClsGovernorates Governorates)
        {
            // Same mapping as the reader overload, but runs its own query on a new SqlEngine. For
            // example, "gov_Id=3" gives "SELECT * FROM [Governorates] WHERE gov_Id=3". Only the
            // first row is used.
            string queryString = "SELECT * FROM [Governorates]";
            queryString += " WHERE " + condition;

            Governorates = new ClsFenmevik.ClsGovernorates();
            SqlEngine dB;
            SqlDataReader dr;
            try
            {
                dB = new SqlEngine(connectionString);
                if (!dB.ReadData(queryString, out dr))
                    throw new Exception("Error in Get function");

                if (dr.Read())
                {

                    if (!Convert.IsDBNull(dr["gov_Id"]))
                    {
                        Governorates.gov_Id = System.Convert.ToInt64(dr["gov_Id"].ToString());
                    }
                    else Governorates.gov_Id = 0;
                    Governorates.oldData.gov_Id = Governorates.gov_Id;

                    if (!Convert.IsDBNull(dr["gov_Key"]))
                    {
                        Governorates.gov_Key = System.Convert.ToString(dr["gov_Key"].ToString());
                    }
                    else Governorates.gov_Key = null;
                    Governorates.oldData.gov_Key = Governorates.gov_Key;

                    if (!Convert.IsDBNull(dr["gov_NameAr"]))
                    {
                        Governorates.gov_NameAr = System.Convert.ToString(dr["gov_NameAr"].ToString());
                    }
                    else Governorates.gov_NameAr = null;
                    Governorates.oldData.gov_NameAr = Governorates.gov_NameAr;

                    if (!Convert.IsDBNull(dr["gov_NameEn"]))
                    {
                        Governorates.gov_NameEn = System.Convert.ToString(dr["gov_NameEn"].ToString());
                    }
                    else Governorates.gov_NameEn = null;
                    Governorates.oldData.gov_NameEn = Governorates.gov_NameEn;

                    if (!Convert.IsDBNull(dr["gov_ShortName"]))
                    {
                        Governorates.gov_ShortName = System.Convert.ToString(dr["gov_ShortName"].ToString());
                    }
                    else Governorates.gov_ShortName = null;
                    Governorates.oldData.gov_ShortName = Governorates.gov_ShortName;

                    if (!Convert.IsDBNull(dr["gov_Status"]))
                    {
                        Governorates.gov_Status = System.Convert.ToByte(dr["gov_Status"].ToString());
                    }
                    else Governorates.gov_Status = null;
                    Governorates.oldData.gov_Status = Governorates.gov_Status;

                    Governorates.ResetChangesFlags();
                }//if(dr.Read())
                else Governorates = null;
                // Closed once the first row has been handled, whether or not a row was found.
                dr.Close();
                return true;
            }
            catch (Exception e)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw e;
            }
            Governorates = null;
            return false;
        }//GetRecord
        /// <summary>
        /// Reloads this instance from the row whose gov_Id equals df_gov_Id, so the id must be set
        /// first, for example through the long constructor. Unlike the other overloads, a missing
        /// row counts as a failure: the method returns false instead of true with null.
        /// </summary>
        public bool GetRecord()
        {//****************************************

            try
            {
                // For example, a df_gov_Id of 12 gives " WHERE gov_Id='12' AND ", and removing the
                // last five characters leaves " WHERE gov_Id='12'".
                string condition = " WHERE ";
                condition += "gov_Id='" + df_gov_Id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                string queryString = "SELECT * FROM [Governorates]" + condition;
                try
                {
                    // Opens a new engine from connectionString for this call only.
                    SqlEngine dB = new SqlEngine(connectionString);
                    SqlDataReader dr;
                    if (!dB.ReadData(queryString, out dr))
                        throw new Exception("Error in Get function");


                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull(dr["gov_Id"]))
                        {
                            // Assigns through this instance's setters, so stored values overwrite
                            // any pending edits. The ResetChangesFlags call below then clears
                            // every flag, including those raised before the call.
                            gov_Id = System.Convert.ToInt64(dr["gov_Id"].ToString());
                        }
                        else gov_Id = 0;
                        oldData.gov_Id = gov_Id;

                        if (!Convert.IsDBNull(dr["gov_Key"]))
                        {
                            gov_Key = System.Convert.ToString(dr["gov_Key"].ToString());
                        }
                        else gov_Key = null;
                        oldData.gov_Key = gov_Key;

                        if (!Convert.IsDBNull(dr["gov_NameAr"]))
                        {
                            gov_NameAr = System.Convert.ToString(dr["gov_NameAr"].ToString());
                        }
                        else gov_NameAr = null;
                        oldData.gov_NameAr = gov_NameAr;

                        if (!Convert.IsDBNull(dr["gov_NameEn"]))
                        {
                            gov_NameEn = System.Convert.ToString(dr["gov_NameEn"].ToString());
                        }
                        else gov_NameEn = null;
                        oldData.gov_NameEn = gov_NameEn;

                        if (!Convert.IsDBNull(dr["gov_ShortName"]))
                        {
                            gov_ShortName = System.Convert.ToString(dr["gov_ShortName"].ToString());
                        }
                        else gov_ShortName = null;
                        oldData.gov_ShortName = gov_ShortName;

                        if (!Convert.IsDBNull(dr["gov_Status"]))
                        {
                            gov_Status = System.Convert.ToByte(dr["gov_Status"].ToString());
                        }
                        else gov_Status = null;
                        oldData.gov_Status = gov_Status;

                        ResetChangesFlags();
                    }//if(dr.Read())
                    else { dr.Close(); throw new Exception("Record not found"); }
                    dr.Close();
                    return true;
                }
                catch (Exception e)
                {
                    // In debugExceptionsMode the rethrow is caught again by the outer handler.
                    // That handler shows the message a second time in debugMode and then rethrows
                    // once more.
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(e.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                        throw e;
                }
                // Reached when the inner catch handled the error without rethrowing.
                return false;
            }
            catch (Exception e)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw e;
            }
            return false;
        }//GetRecord


    }


}
