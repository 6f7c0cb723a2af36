/*
 * Reads rows of the AllUserSearchLogs table into ClsAllUserSearchLogs objects. GetRecord takes the
 * first row matching caller-supplied WHERE text, GetRecords collects every matching row, and
 * GetAll collects the whole table. Each row is copied column by column onto the public properties,
 * and each value is mirrored into the private oldData snapshot right after it is set.
 * ResetChangesFlags runs last, so a freshly loaded object reports no pending changes. GetRecord
 * opens its own SqlEngine from connectionString, while GetRecords and GetAll use the shared
 * sqlEngine. Failures go through debugMode and debugExceptionsMode: a message box, then either a
 * rethrow or a false return.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using GenericDBEngine;
using System.Data.SqlClient;
    public static partial class ClsFenmevik
    {
        //#########################################################################################
        //Table Class
        //#########################################################################################
        public partial class ClsAllUserSearchLogs
        {
            //Old Data
            private partial class OldData
            {
                /// <summary>
                /// Holds the column values as loaded, because each Get method writes here
                /// immediately after setting the matching public property. The initial values match
                /// what the Get methods store for a NULL column: 0 for the two required ids and
                /// default(DateTime) for the date.
                /// </summary>
                public Int64 search_log_identity = 0;
                public Int64 search_log_user_id = 0;
                public DateTime search_log_date = default(DateTime);
                /// <summary>
                /// Category, brand and status are nullable, so a NULL column stays null here. This
                /// keeps a missing category distinct from an id of 0, unlike the identity and user
                /// id, which fall back to 0.
                /// </summary>
                public Int64? search_log_category_id = null;
                public Int64? search_log_brand_id = null;
                public Byte? search_log_status = null;
            }
    
    //#########################################################################################
    //Get Functions
    //#########################################################################################
            #region Get Functions
            //Functions
            public static class Functions
            {
                //Get Record
                public static bool GetRecord(string condition, out ClsAllUserSearchLogs AllUserSearchLogs)
                {
                    //Initialize
                    AllUserSearchLogs = new ClsAllUserSearchLogs();

                    //Get sql statement
                    string sql = "SELECT * FROM [AllUserSearchLogs]";
                    // The condition is appended as raw SQL text, so it must be a complete WHERE
                    // expression such as search_log_user_id=42. An empty string leaves a bare
                    // trailing WHERE that the server cannot run, and that failure ends in the
                    // catch block.
                    sql += " WHERE " + condition;

                    //Connect
                    try
                    {
                        // GetRecord builds a private engine from connectionString for this single
                        // read instead of using the shared sqlEngine that GetRecords and GetAll
                        // rely on.
                        SqlEngine sqlEngine = new SqlEngine(connectionString);
                        SqlDataReader dr;

                        // A false from ReadData is turned into an exception so that it follows the
                        // same debugMode / debugExceptionsMode handling as any conversion error
                        // below.
                        if (!sqlEngine.ReadData(sql, out dr)) throw new Exception("Error in Get function");
                        //First row
                        if (dr.Read())
                        {
                            //Attributes
                            if (!Convert.IsDBNull(dr["search_log_identity"]))
                            {
                                // Every column goes through ToString and then a Convert call. Text
                                // that is not a number, or a number beyond the Int64 range, throws
                                // here and makes the whole read end in the catch block.
                                AllUserSearchLogs.search_log_identity = Convert.ToInt64(dr["search_log_identity"].ToString());
                            }
                            else
                            {
                                // A NULL identity becomes 0, matching the non-nullable Int64 used
                                // for it in OldData.
                                AllUserSearchLogs.search_log_identity = 0;
                            }
                            // Copying into the snapshot right after each column keeps oldData and
                            // the public properties holding the same row once the read completes.
                            AllUserSearchLogs.oldData.search_log_identity = AllUserSearchLogs.search_log_identity;
                            if (!Convert.IsDBNull(dr["search_log_user_id"]))
                            {
                                AllUserSearchLogs.search_log_user_id = Convert.ToInt64(dr["search_log_user_id"].ToString());
                            }
                            else
                            {
                                // A NULL user id also becomes 0, so a caller cannot tell a stored
                                // 0 from a missing value.
                                AllUserSearchLogs.search_log_user_id = 0;
                            }
                            AllUserSearchLogs.oldData.search_log_user_id = AllUserSearchLogs.search_log_user_id;
                            if (!Convert.IsDBNull(dr["search_log_word"]))
                            {
                                AllUserSearchLogs.search_log_word = Convert.ToString(dr["search_log_word"].ToString());
                            }
                            else
                            {
                                // A NULL search word stays null rather than becoming an empty
                                // string.
                                AllUserSearchLogs.search_log_word = null;
                            }
                            AllUserSearchLogs.oldData.search_log_word = AllUserSearchLogs.search_log_word;
                            if (!Convert.IsDBNull(dr["search_log_date"]))
                            {
                                // The date makes a round trip through text: ToString formats it
                                // with the current culture and ToDateTime parses it back with that
                                // same culture.
                                AllUserSearchLogs.search_log_date = Convert.ToDateTime(dr["search_log_date"].ToString());
                            }
                            else
                            {
                                // A NULL date becomes DateTime.MinValue, which is what
                                // default(DateTime) equals, so callers test for that value rather
                                // than for null.
                                AllUserSearchLogs.search_log_date = default(DateTime);
                            }
                            AllUserSearchLogs.oldData.search_log_date = AllUserSearchLogs.search_log_date;
                            if (!Convert.IsDBNull(dr["search_log_category_id"]))
                            {
                                AllUserSearchLogs.search_log_category_id = Convert.ToInt64(dr["search_log_category_id"].ToString());
                            }
                            else
                            {
                                AllUserSearchLogs.search_log_category_id = null;
                            }
                            AllUserSearchLogs.oldData.search_log_category_id = AllUserSearchLogs.search_log_category_id;
                            if (!Convert.IsDBNull(dr["search_log_brand_id"]))
                            {
                                AllUserSearchLogs.search_log_brand_id = Convert.ToInt64(dr["search_log_brand_id"].ToString());
                            }
                            else
                            {
                                AllUserSearchLogs.search_log_brand_id = null;
                            }
                            AllUserSearchLogs.oldData.search_log_brand_id = AllUserSearchLogs.search_log_brand_id;
                            if (!Convert.IsDBNull(dr["search_log_status"]))
                            {
                                // Convert.ToByte accepts only 0 to 255. A stored status such as
                                // 300 throws OverflowException and turns the whole read into a
                                // false return, or a rethrow when debugExceptionsMode is set.
                                AllUserSearchLogs.search_log_status = Convert.ToByte(dr["search_log_status"].ToString());
                            }
                            else
                            {
                                AllUserSearchLogs.search_log_status = null;
                            }
                            AllUserSearchLogs.oldData.search_log_status = AllUserSearchLogs.search_log_status;

                            //Reset changes flags
                            AllUserSearchLogs.ResetChangesFlags();
                        }
                        else
                        {
                            //Record not found
                            AllUserSearchLogs = null;
                        }
                        dr.Close();
                    }
                    catch (Exception exc)
                    {
                        // debugMode only decides whether the exception text is shown in a message
                        // box. debugExceptionsMode decides on its own whether the exception goes
                        // back to the caller or is swallowed.
                        if (debugMode) MessageBox.Show(exc.Message);
                        if (debugExceptionsMode) throw exc;
                        else
                        {
                            // On the swallowed path the partly filled object is dropped, so the
                            // caller receives null together with false.
                            AllUserSearchLogs = null;
                            return false;
                        }
                    }

                    // True means the query ran, not that a row was found. When nothing matches,
                    // the out value is null and the result is still true. Only the first row is
                    // used, even if the condition matches several.
                    return true;
                }

                //Get Records
                public static bool GetRecords(string condition, out ArrayList AllUserSearchLogsRecords)
                {
                    //Initialize
                    AllUserSearchLogsRecords = new ArrayList();

                    //Get sql statement
                    string sql = "SELECT * FROM [AllUserSearchLogs]";
                    // Same raw WHERE text as GetRecord, but every matching row is kept instead of
                    // only the first.
                    sql += " WHERE " + condition;

                    //Connect
                    try
                    {
                        SqlDataReader dr;

                        // Reads through the shared sqlEngine rather than a per-call engine.
                        if (!sqlEngine.ReadData(sql, out dr)) throw new Exception("Error in Get function");
                        // Each pass creates a fresh object, so the records in the list share no
                        // state. An empty result leaves the list empty and still returns true.
                        while (dr.Read())
                        {
                            //Initialize
                            ClsAllUserSearchLogs AllUserSearchLogs = new ClsAllUserSearchLogs();

                            //Attributes
                            if (!Convert.IsDBNull(dr["search_log_identity"]))
                            {
                                // Uses the same per-column mapping as GetRecord: NULL ids become
                                // 0, NULL word, category, brand and status become null, and a NULL
                                // date becomes default(DateTime).
                                AllUserSearchLogs.search_log_identity = Convert.ToInt64(dr["search_log_identity"].ToString());
                            }
                            else
                            {
                                AllUserSearchLogs.search_log_identity = 0;
                            }
                            // The snapshot copy is made per object, so each list entry carries its
                            // own oldData.
                            AllUserSearchLogs.oldData.search_log_identity = AllUserSearchLogs.search_log_identity;
                            if (!Convert.IsDBNull(dr["search_log_user_id"]))
                            {
                                AllUserSearchLogs.search_log_user_id = Convert.ToInt64(dr["search_log_user_id"].ToString());
                            }
                            else
                            {
                                AllUserSearchLogs.search_log_user_id = 0;
                            }
                            AllUserSearchLogs.oldData.search_log_user_id = AllUserSearchLogs.search_log_user_id;
                            if (!Convert.IsDBNull(dr["search_log_word"]))
                            {
                                AllUserSearchLogs.search_log_word = Convert.ToString(dr["search_log_word"].ToString());
                            }
                            else
                            {
                                AllUserSearchLogs.search_log_word = null;
                            }
                            AllUserSearchLogs.oldData.search_log_word = AllUserSearchLogs.search_log_word;
                            if (!Convert.IsDBNull(dr["search_log_date"]))
                            {
                                AllUserSearchLogs.search_log_date = Convert.ToDateTime(dr["search_log_date"].ToString());
                            }
                            else
                            {
                                AllUserSearchLogs.search_log_date = default(DateTime);
                            }
                            AllUserSearchLogs.oldData.search_log_date = AllUserSearchLogs.search_log_date;
                            if (!Convert.IsDBNull(dr["search_log_category_id"]))
                            {
                                AllUserSearchLogs.search_log_category_id = Convert.ToInt64(dr["search_log_category_id"].ToString());
                            }
                            else
                            {
                                AllUserSearchLogs.search_log_category_id = null;
                            }
                            AllUserSearchLogs.oldData.search_log_category_id = AllUserSearchLogs.search_log_category_id;
                            if (!Convert.IsDBNull(dr["search_log_brand_id"]))
                            {
                                AllUserSearchLogs.search_log_brand_id = Convert.ToInt64(dr["search_log_brand_id"].ToString());
                            }
                            else
                            {
                                AllUserSearchLogs.search_log_brand_id = null;
                            }
                            AllUserSearchLogs.oldData.search_log_brand_id = AllUserSearchLogs.search_log_brand_id;
                            if (!Convert.IsDBNull(dr["search_log_status"]))
                            {
                                AllUserSearchLogs.search_log_status = Convert.ToByte(dr["search_log_status"].ToString());
                            }
                            else
                            {
                                AllUserSearchLogs.search_log_status = null;
                            }
                            AllUserSearchLogs.oldData.search_log_status = AllUserSearchLogs.search_log_status;

                            //Reset changes flags
                            AllUserSearchLogs.ResetChangesFlags();

                            //Add to records
                            AllUserSearchLogsRecords.Add(AllUserSearchLogs);
                        }
                        // Closing the reader after the loop releases the result set once every row
                        // has been converted.
                        dr.Close();
                    }
                    catch (Exception exc)
                    {
                        if (debugMode) MessageBox.Show(exc.Message);
                        if (debugExceptionsMode) throw exc;
                        else
                        {
                            // The list is not cleared on failure, so it still holds the rows
                            // converted before the failing one. For example, if the third row
                            // holds a status of 300, the caller gets false and a list with two
                            // entries.
                            return false;
                        }
                    }

                    // A true result with an empty list means the condition matched no rows.
                    return true;
                }


                //Get All
                public static bool GetAll(out ArrayList AllUserSearchLogsRecords)
                {
                    //Initialize
                    AllUserSearchLogsRecords = new ArrayList();
    
                    //Get sql statement
                    string sql = "SELECT * FROM [AllUserSearchLogs]";
    
                    //Connect
                    try
                    {
                        // With no WHERE clause, every row of AllUserSearchLogs is read and held in
                        // memory at once.
                        SqlDataReader dr;
    
                        if (!sqlEngine.ReadData(sql, out dr)) throw new Exception("Error in Get function");
                        // Row order is whatever the server returns, because the statement has no
                        // ORDER BY.
                        while (dr.Read())
                        {
                            //Initialize
                            ClsAllUserSearchLogs AllUserSearchLogs = new ClsAllUserSearchLogs();

                            //Attributes
                            if (!Convert.IsDBNull(dr["search_log_identity"]))
                            {
                                // Same column mapping as GetRecord and GetRecords, so a NULL
                                // identity becomes 0 here as well.
                                AllUserSearchLogs.search_log_identity = Convert.ToInt64(dr["search_log_identity"].ToString());
                            }
                            else
                            {
                                AllUserSearchLogs.search_log_identity = 0;
                            }
                            AllUserSearchLogs.oldData.search_log_identity = AllUserSearchLogs.search_log_identity;
                            if (!Convert.IsDBNull(dr["search_log_user_id"]))
                            {
                                AllUserSearchLogs.search_log_user_id = Convert.ToInt64(dr["search_log_user_id"].ToString());
                            }
                            else
                            {
                                AllUserSearchLogs.search_log_user_id = 0;
                            }
                            AllUserSearchLogs.oldData.search_log_user_id = AllUserSearchLogs.search_log_user_id;
                            if (!Convert.IsDBNull(dr["search_log_word"]))
                            {
                                AllUserSearchLogs.search_log_word = Convert.ToString(dr["search_log_word"].ToString());
                            }
                            else
                            {
                                AllUserSearchLogs.search_log_word = null;
                            }
                            AllUserSearchLogs.oldData.search_log_word = AllUserSearchLogs.search_log_word;
                            if (!Convert.IsDBNull(dr["search_log_date"]))
                            {
                                AllUserSearchLogs.search_log_date = Convert.ToDateTime(dr["search_log_date"].ToString());
                            }
                            else
                            {
                                AllUserSearchLogs.search_log_date = default(DateTime);
                            }
                            AllUserSearchLogs.oldData.search_log_date = AllUserSearchLogs.search_log_date;
                            if (!Convert.IsDBNull(dr["search_log_category_id"]))
                            {
                                AllUserSearchLogs.search_log_category_id = Convert.ToInt64(dr["search_log_category_id"].ToString());
                            }
                            else
                            {
                                AllUserSearchLogs.search_log_category_id = null;
                            }
                            AllUserSearchLogs.oldData.search_log_category_id = AllUserSearchLogs.search_log_category_id;
                            if (!Convert.IsDBNull(dr["search_log_brand_id"]))
                            {
                                AllUserSearchLogs.search_log_brand_id = Convert.ToInt64(dr["search_log_brand_id"].ToString());
                            }
                            else
                            {
                                AllUserSearchLogs.search_log_brand_id = null;
                            }
                            AllUserSearchLogs.oldData.search_log_brand_id = AllUserSearchLogs.search_log_brand_id;
                            if (!Convert.IsDBNull(dr["search_log_status"]))
                            {
                                // A status outside the byte range stops the whole scan at that
                                // row.
                                AllUserSearchLogs.search_log_status = Convert.ToByte(dr["search_log_status"].ToString());
                            }
                            else
                            {
                                AllUserSearchLogs.search_log_status = null;
                            }
                            // Each object gets its own snapshot before the flags are reset.
                            AllUserSearchLogs.oldData.search_log_status = AllUserSearchLogs.search_log_status;
    
                            //Reset changes flags
                            AllUserSearchLogs.ResetChangesFlags();
    
                            //Add to records
                            AllUserSearchLogsRecords.Add(AllUserSearchLogs);
                        }
                        // The reader is closed once the last row has been added.
                        dr.Close();
                    }
                    catch (Exception exc)
                    {
                        if (debugMode) MessageBox.Show(exc.Message);
                        if (debugExceptionsMode) throw exc;
                        else
                        {
                            // As in GetRecords, the rows already loaded stay in the list when
                            // false is returned.
                            return false;
                        }
                    }
    
                    // True is returned even for an empty table, with an empty list.
                    return true;
                }
            }
            #endregion

        }
    }
