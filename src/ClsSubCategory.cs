/*
 * Reads and writes rows of the SubCategory table for ClsSubCategory objects. Update and
 * UpdateSqlCommands turn the properties whose change flags are set into one UPDATE keyed on
 * subcateg_id. Update runs that statement at once through sqlEngine, while UpdateSqlCommands only
 * appends it to query and parameter lists the caller owns. After a successful write or a load, the
 * current values are copied into the oldData snapshot and the change flags are reset, so the
 * object and its row start out matching again. The Functions loaders build objects from SELECT
 * results, and both write paths pass the statement on for replication when both replicationActive
 * switches are on.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using GenericDBEngine;
/// <summary>
/// Summary description for ClsSubCategory
/// </summary>
public static partial class ClsFenmevik
{
    public partial class ClsSubCategory
    {
        // there are separate objects for showing with old data and the old object data to keep the object content in sync with its corresponding records in the database
        [Serializable]
        private class OldData
        {
            // primary keys
            public int subcateg_id = 0;
            // other fields
            public string subcateg_name_en;
            public string subcateg_name_ar;
            public string subcateg_url;
            /// <summary>
            /// Nullable so that a NULL column read by the Functions loaders can be kept as null,
            /// unlike subcateg_id, which those loaders set to 0 instead.
            /// </summary>
            public int? subcateg_categ_id = null;
            public DateTime? subcateg_update_date = null;
            public int? subcateg_status = null;
        }
        /// <summary>
        /// Class-wide switch for this table. Replication after a write happens only when this field
        /// and ClsFenmevik.replicationActive are both true. Inside this class the unqualified name
        /// refers to this field, not the outer one.
        /// </summary>
        public static bool replicationActive = true;
        public bool Update()
        {
            string stQuery = "UPDATE [SubCategory] SET ";
            // Holds one SqlParameter for each changed string column that is not null. Its count
            // later decides which NonQueryCommand overload runs and which Replicate overload is
            // called.
            ArrayList paramList = new ArrayList();
            try
            {
                // Each changed column appends a fragment that ends in a comma. Unchanged columns
                // are left out, so their stored values stay as they are.
                string updateFields = "";
                // compute update fields of this query
                if (subcateg_name_en_changed)
                {
                    // A null string is written as the literal null instead of a placeholder, so no
                    // parameter is added for it.
                    if (df_subcateg_name_en == null)
                        updateFields += "subcateg_name_en=null,";
                    else
                    {
                        // The placeholder text must match the name of the SqlParameter added on
                        // the next line; renaming one without the other leaves the placeholder
                        // unbound.
                        updateFields += "subcateg_name_en=@subcateg_name_en,";
                        paramList.Add(new SqlParameter("@subcateg_name_en", df_subcateg_name_en));
                    }
                }
                if (subcateg_name_ar_changed)
                {
                    if (df_subcateg_name_ar == null)
                        updateFields += "subcateg_name_ar=null,";
                    else
                    {
                        updateFields += "subcateg_name_ar=@subcateg_name_ar,";
                        paramList.Add(new SqlParameter("@subcateg_name_ar", df_subcateg_name_ar));
                    }
                }
                if (subcateg_url_changed)
                {
                    if (df_subcateg_url == null)
                        updateFields += "subcateg_url=null,";
                    else
                    {
                        updateFields += "subcateg_url=@subcateg_url,";
                        paramList.Add(new SqlParameter("@subcateg_url", df_subcateg_url));
                    }
                }
                if (subcateg_categ_id_changed)
                {
                    // Numeric and date columns go into the text as quoted literals rather than
                    // parameters. For example, a category id of 12 yields
                    // subcateg_categ_id=N'12',.
                    if (df_subcateg_categ_id == null)
                        updateFields += "subcateg_categ_id=null,";
                    else
                        updateFields += "subcateg_categ_id=N'" + df_subcateg_categ_id + "',";
                }
                if (subcateg_update_date_changed)
                {
                    // A non-null date is formatted as yyyy-MM-ddTHH:mm:ss.fff with the invariant
                    // culture, so the literal has the same shape whatever the machine's regional
                    // settings. Precision below milliseconds is dropped.
                    if (df_subcateg_update_date == null)
                        updateFields += "subcateg_update_date=null,";
                    else
                        updateFields += "subcateg_update_date=N'" + df_subcateg_update_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                }
                if (subcateg_status_changed)
                {
                    if (df_subcateg_status == null)
                        updateFields += "subcateg_status=null,";
                    else
                        updateFields += "subcateg_status=N'" + df_subcateg_status + "',";
                }
                // check if no fields to update
                if (updateFields == "")
                    return true;
                // form entire update query
                stQuery += updateFields;
                // remove the last comma
                if (stQuery[stQuery.Length - 1] == ',')
                    stQuery = stQuery.Substring(0, stQuery.Length - 1);
                // form condition string
                string condition = " WHERE ";
                // The key condition is built with a trailing AND and then cut back by five
                // characters, the length of " AND ". For subcateg_id 7, " WHERE subcateg_id='7'
                // AND " becomes " WHERE subcateg_id='7'".
                condition += "subcateg_id='" + df_subcateg_id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                // continue forming the complete query
                stQuery += condition;
                // execute this query
                if (paramList.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(stQuery))
                        throw new Exception("Error in Update function");
                }
                else
                {
                    // This overload is used only when at least one string column was sent as a
                    // parameter; otherwise the text has no placeholders. A false result from
                    // either call is raised as an exception so that it ends in the same catch
                    // block as any other failure.
                    if (!sqlEngine.NonQueryCommand(stQuery, paramList))
                        throw new Exception("Error in Update function");
                }
                // Save the new data into the old data object
                oldData.subcateg_id = this.subcateg_id;
                // The snapshot is brought up to date only after the write succeeds. A failed write
                // therefore leaves oldData and the change flags as they were, and calling Update
                // again resends the same columns.
                oldData.subcateg_name_en = this.subcateg_name_en;
                oldData.subcateg_name_ar = this.subcateg_name_ar;
                oldData.subcateg_url = this.subcateg_url;
                oldData.subcateg_categ_id = this.subcateg_categ_id;
                oldData.subcateg_update_date = this.subcateg_update_date;
                oldData.subcateg_status = this.subcateg_status;
                // After the flags are reset, the statement and the parameter list that were just
                // executed are handed to Replicate, but only when both replication switches are
                // on. This point is reached only after a successful write.
                ResetChangesFlags();
                // perform replication if active
                if (replicationActive)
                    if (ClsFenmevik.replicationActive)
                        if (paramList.Count == 0)
                            ClsFenmevik.Replicate(stQuery);
                        else
                            ClsFenmevik.Replicate(stQuery, paramList);
                return true;
            }
            catch (Exception ex)
            {
                // Failures are handled according to two switches: debugMode shows the message in a
                // dialog box, and debugExceptionsMode rethrows the exception. With both off, the
                // caller sees only the false result.
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;
        }
        /// <summary>
        /// Builds the same UPDATE as Update but does not run it. The query text is appended to
        /// transactions and its parameter list, which may be empty, is appended to parameters. When
        /// no flag is set, nothing is appended and true is returned.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string stQuery = "UPDATE [SubCategory] SET ";
            ArrayList paramList = new ArrayList();
            try
            {
                // The SET clause is built the same way as in Update. Any change to the column
                // handling must be made in both methods, or the queued statement and the direct
                // statement will differ.
                string updateFields = "";
                // compute update fields of this query
                if (subcateg_name_en_changed)
                {
                    if (df_subcateg_name_en == null)
                        updateFields += "subcateg_name_en=null,";
                    else
                    {
                        updateFields += "subcateg_name_en=@subcateg_name_en,";
                        paramList.Add(new SqlParameter("@subcateg_name_en", df_subcateg_name_en));
                    }
                }
                if (subcateg_name_ar_changed)
                {
                    if (df_subcateg_name_ar == null)
                        updateFields += "subcateg_name_ar=null,";
                    else
                    {
                        updateFields += "subcateg_name_ar=@subcateg_name_ar,";
                        paramList.Add(new SqlParameter("@subcateg_name_ar", df_subcateg_name_ar));
                    }
                }
                if (subcateg_url_changed)
                {
                    if (df_subcateg_url == null)
                        updateFields += "subcateg_url=null,";
                    else
                    {
                        updateFields += "subcateg_url=@subcateg_url,";
                        paramList.Add(new SqlParameter("@subcateg_url", df_subcateg_url));
                    }
                }
                if (subcateg_categ_id_changed)
                {
                    if (df_subcateg_categ_id == null)
                        updateFields += "subcateg_categ_id=null,";
                    else
                        updateFields += "subcateg_categ_id=N'" + df_subcateg_categ_id + "',";
                }
                if (subcateg_update_date_changed)
                {
                    if (df_subcateg_update_date == null)
                        updateFields += "subcateg_update_date=null,";
                    else
                        updateFields += "subcateg_update_date=N'" + df_subcateg_update_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                }
                if (subcateg_status_changed)
                {
                    if (df_subcateg_status == null)
                        updateFields += "subcateg_status=null,";
                    else
                        updateFields += "subcateg_status=N'" + df_subcateg_status + "',";
                }
                // check if no fields to update
                if (updateFields == "")
                    return true;
                // form entire update query
                stQuery += updateFields;
                // remove the last comma
                if (stQuery[stQuery.Length - 1] == ',')
                    stQuery = stQuery.Substring(0, stQuery.Length - 1);
                // form condition string
                string condition = " WHERE ";
                condition += "subcateg_id='" + df_subcateg_id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                // continue forming the complete query
                stQuery += condition;
                // Both lists grow together on every call that reaches this point, so the query at
                // each index of transactions matches the parameter list at the same index of
                // parameters.
                transactions.Add(stQuery);
                parameters.Add(paramList);
                // Save the new data into the old data object
                oldData.subcateg_id = this.subcateg_id;
                // The snapshot and flags are updated as soon as the command is queued, before
                // anything runs. Once queued, this object counts as saved whether or not the lists
                // are executed later.
                oldData.subcateg_name_en = this.subcateg_name_en;
                oldData.subcateg_name_ar = this.subcateg_name_ar;
                oldData.subcateg_url = this.subcateg_url;
                oldData.subcateg_categ_id = this.subcateg_categ_id;
                oldData.subcateg_update_date = this.subcateg_update_date;
                oldData.subcateg_status = this.subcateg_status;
                // ReplicateSqlCommands receives the query and, by reference, the same two lists
                // the caller passed in; nothing is executed here.
                ResetChangesFlags();
                // perform replication if active
                if (replicationActive)
                    if (ClsFenmevik.replicationActive)
                        if (paramList.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(stQuery, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(stQuery, paramList, ref transactions, ref parameters);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;
        }
        /// <summary>
        /// Each property returns the column's name exactly as the queries in this class spell it.
        /// For example, Column_Names.subcateg_url returns "subcateg_url".
        /// </summary>
        public static class Column_Names
        {
            public static string subcateg_id
            {
                get { return "subcateg_id"; }
            }
            public static string subcateg_name_en
            {
                get { return "subcateg_name_en"; }
            }
            public static string subcateg_name_ar
            {
                get { return "subcateg_name_ar"; }
            }
            public static string subcateg_url
            {
                get { return "subcateg_url"; }
            }
            public static string subcateg_categ_id
            {
                get { return "subcateg_categ_id"; }
            }
            public static string subcateg_update_date
            {
                get { return "subcateg_update_date"; }
            }
            public static string subcateg_status
            {
                get { return "subcateg_status"; }
            }
        }
        /// <summary>
        /// Static loaders that run SELECT * on SubCategory and turn each row into a ClsSubCategory
        /// whose oldData matches that row.
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// Loads the first row that matches condition. The condition is inserted verbatim after
            /// WHERE, so it must be valid SQL such as subcateg_id=7. It returns true with
            /// SubCategory null when no row matches, and false with null on an error, so callers
            /// must check both the result and the object.
            /// </summary>
            public static bool GetRecord(string condition, out ClsSubCategory SubCategory)
            {
                SubCategory = new ClsSubCategory();
                string stQuery = "SELECT * FROM [SubCategory]";
                stQuery += " WHERE " + condition;
                try
                {
                    // Builds a new SqlEngine from connectionString for this call, whereas
                    // GetRecords and GetAll use sqlEngine.
                    SqlEngine sqlEngine = new SqlEngine(connectionString);
                    SqlDataReader dr;
                    if (!sqlEngine.ReadData(stQuery, out dr))
                        throw new Exception("Error in Get function");
                    // Only the first row is read; any further matching rows are ignored.
                    if (dr.Read())
                    {
                        // A NULL key becomes 0, and other NULL columns become null. Each value
                        // goes through ToString before Convert parses it, so its text form must be
                        // parseable as the target type.
                        if (!Convert.IsDBNull(dr["subcateg_id"]))
                            SubCategory.subcateg_id = Convert.ToInt32(dr["subcateg_id"].ToString());
                        else
                            SubCategory.subcateg_id = 0;
                        // Each loaded value is also copied straight into oldData, so the snapshot
                        // starts out equal to the row just read.
                        SubCategory.oldData.subcateg_id = SubCategory.subcateg_id;
                        if (!Convert.IsDBNull(dr["subcateg_name_en"]))
                            SubCategory.subcateg_name_en = Convert.ToString(dr["subcateg_name_en"].ToString());
                        else
                            SubCategory.subcateg_name_en = null;
                        SubCategory.oldData.subcateg_name_en = SubCategory.subcateg_name_en;
                        if (!Convert.IsDBNull(dr["subcateg_name_ar"]))
                            SubCategory.subcateg_name_ar = Convert.ToString(dr["subcateg_name_ar"].ToString());
                        else
                            SubCategory.subcateg_name_ar = null;
                        SubCategory.oldData.subcateg_name_ar = SubCategory.subcateg_name_ar;
                        if (!Convert.IsDBNull(dr["subcateg_url"]))
                            SubCategory.subcateg_url = Convert.ToString(dr["subcateg_url"].ToString());
                        else
                            SubCategory.subcateg_url = null;
                        SubCategory.oldData.subcateg_url = SubCategory.subcateg_url;
                        if (!Convert.IsDBNull(dr["subcateg_categ_id"]))
                            SubCategory.subcateg_categ_id = Convert.ToInt32(dr["subcateg_categ_id"].ToString());
                        else
                            SubCategory.subcateg_categ_id = null;
                        SubCategory.oldData.subcateg_categ_id = SubCategory.subcateg_categ_id;
                        if (!Convert.IsDBNull(dr["subcateg_update_date"]))
                            SubCategory.subcateg_update_date = Convert.ToDateTime(dr["subcateg_update_date"].ToString());
                        else
                            SubCategory.subcateg_update_date = null;
                        SubCategory.oldData.subcateg_update_date = SubCategory.subcateg_update_date;
                        if (!Convert.IsDBNull(dr["subcateg_status"]))
                            SubCategory.subcateg_status = Convert.ToInt32(dr["subcateg_status"].ToString());
                        else
                            SubCategory.subcateg_status = null;
                        SubCategory.oldData.subcateg_status = SubCategory.subcateg_status;
                        // Resetting the change flags last means that an Update right after the
                        // load finds no changed column and returns without querying.
                        SubCategory.ResetChangesFlags();
                    }
                    else
                        SubCategory = null;
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                SubCategory = null;
                return false;
            }
            /// <summary>
            /// Loads every row that matches condition into SubCategoryRecords, in reader order. No
            /// match gives an empty list and true. On an error the method returns false, and the
            /// list keeps any records read before the failure.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList SubCategoryRecords)
            {
                SubCategoryRecords = new ArrayList();
                ClsSubCategory ctSubCategory;
                string stQuery = "SELECT * FROM [SubCategory]";
                stQuery += " WHERE " + condition;
                try
                {
                    SqlDataReader dr;
                    if (!sqlEngine.ReadData(stQuery, out dr))
                        throw new Exception("Error in Get function");
                        while (dr.Read())
                        {
                            // A new object is created for each row and is filled and snapshotted
                            // as in GetRecord, so each list entry can be changed and updated on
                            // its own.
                            ctSubCategory = new ClsSubCategory();
                            if (!Convert.IsDBNull(dr["subcateg_id"]))
                                ctSubCategory.subcateg_id = Convert.ToInt32(dr["subcateg_id"].ToString());
                            else
                                ctSubCategory.subcateg_id = 0;
                            ctSubCategory.oldData.subcateg_id = ctSubCategory.subcateg_id;
                            if (!Convert.IsDBNull(dr["subcateg_name_en"]))
                                ctSubCategory.subcateg_name_en = Convert.ToString(dr["subcateg_name_en"].ToString());
                            else
                                ctSubCategory.subcateg_name_en = null;
                            ctSubCategory.oldData.subcateg_name_en = ctSubCategory.subcateg_name_en;
                            if (!Convert.IsDBNull(dr["subcateg_name_ar"]))
                                ctSubCategory.subcateg_name_ar = Convert.ToString(dr["subcateg_name_ar"].ToString());
                            else
                                ctSubCategory.subcateg_name_ar = null;
                            ctSubCategory.oldData.subcateg_name_ar = ctSubCategory.subcateg_name_ar;
                            if (!Convert.IsDBNull(dr["subcateg_url"]))
                                ctSubCategory.subcateg_url = Convert.ToString(dr["subcateg_url"].ToString());
                            else
                                ctSubCategory.subcateg_url = null;
                            ctSubCategory.oldData.subcateg_url = ctSubCategory.subcateg_url;
                            if (!Convert.IsDBNull(dr["subcateg_categ_id"]))
                                ctSubCategory.subcateg_categ_id = Convert.ToInt32(dr["subcateg_categ_id"].ToString());
                            else
                                ctSubCategory.subcateg_categ_id = null;
                            ctSubCategory.oldData.subcateg_categ_id = ctSubCategory.subcateg_categ_id;
                            if (!Convert.IsDBNull(dr["subcateg_update_date"]))
                                ctSubCategory.subcateg_update_date = Convert.ToDateTime(dr["subcateg_update_date"].ToString());
                            else
                                ctSubCategory.subcateg_update_date = null;
                            ctSubCategory.oldData.subcateg_update_date = ctSubCategory.subcateg_update_date;
                            if (!Convert.IsDBNull(dr["subcateg_status"]))
                                ctSubCategory.subcateg_status = Convert.ToInt32(dr["subcateg_status"].ToString());
                            else
                                ctSubCategory.subcateg_status = null;
                            ctSubCategory.oldData.subcateg_status = ctSubCategory.subcateg_status;
                            ctSubCategory.ResetChangesFlags();
                            // Each object is added only after its flags are reset, so every entry
                            // starts with no pending changes.
                            SubCategoryRecords.Add(ctSubCategory);
                        }
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }
            /// <summary>
            /// Works like GetRecords without a WHERE clause and returns every SubCategory row. An
            /// empty table yields an empty list and true.
            /// </summary>
            public static bool GetAll(out ArrayList SubCategoryRecords)
            {
                SubCategoryRecords = new ArrayList();
                ClsSubCategory ctSubCategory;
                string stQuery = "SELECT * FROM [SubCategory]";
                try
                {
                    SqlDataReader dr;
                    if (!sqlEngine.ReadData(stQuery, out dr))
                        throw new Exception("Error in Get function");
                    while (dr.Read())
                    {
                        ctSubCategory = new ClsSubCategory();
                        if (!Convert.IsDBNull(dr["subcateg_id"]))
                            ctSubCategory.subcateg_id = Convert.ToInt32(dr["subcateg_id"].ToString());
                        else
                            ctSubCategory.subcateg_id = 0;
                        ctSubCategory.oldData.subcateg_id = ctSubCategory.subcateg_id;
                        if (!Convert.IsDBNull(dr["subcateg_name_en"]))
                            ctSubCategory.subcateg_name_en = Convert.ToString(dr["subcateg_name_en"].ToString());
                        else
                            ctSubCategory.subcateg_name_en = null;
                        ctSubCategory.oldData.subcateg_name_en = ctSubCategory.subcateg_name_en;
                        if (!Convert.IsDBNull(dr["subcateg_name_ar"]))
                            ctSubCategory.subcateg_name_ar = Convert.ToString(dr["subcateg_name_ar"].ToString());
                        else
                            ctSubCategory.subcateg_name_ar = null;
                        ctSubCategory.oldData.subcateg_name_ar = ctSubCategory.subcateg_name_ar;
                        if (!Convert.IsDBNull(dr["subcateg_url"]))
                            ctSubCategory.subcateg_url = Convert.ToString(dr["subcateg_url"].ToString());
                        else
                            ctSubCategory.subcateg_url = null;
                        ctSubCategory.oldData.subcateg_url = ctSubCategory.subcateg_url;
                        if (!Convert.IsDBNull(dr["subcateg_categ_id"]))
                            ctSubCategory.subcateg_categ_id = Convert.ToInt32(dr["subcateg_categ_id"].ToString());
                        else
                            ctSubCategory.subcateg_categ_id = null;
                        ctSubCategory.oldData.subcateg_categ_id = ctSubCategory.subcateg_categ_id;
                        if (!Convert.IsDBNull(dr["subcateg_update_date"]))
                            ctSubCategory.subcateg_update_date = Convert.ToDateTime(dr["subcateg_update_date"].ToString());
                        else
                            ctSubCategory.subcateg_update_date = null;
                        ctSubCategory.oldData.subcateg_update_date = ctSubCategory.subcateg_update_date;
                        if (!Convert.IsDBNull(dr["subcateg_status"]))
                            ctSubCategory.subcateg_status = Convert.ToInt32(dr["subcateg_status"].ToString());
                        else
                            ctSubCategory.subcateg_status = null;
                        ctSubCategory.oldData.subcateg_status = ctSubCategory.subcateg_status;
                        ctSubCategory.ResetChangesFlags();
                        SubCategoryRecords.Add(ctSubCategory);
                    }
                    dr.Close();
                    if (SubCategoryRecords.Count == 0)
                        ctSubCategory = null;
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }
        }
    }
}
