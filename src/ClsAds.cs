/*
 * Maps rows of the Ads table to an in-memory object and writes that object's changes back with SQL
 * text built by hand. Each write method includes only the columns whose *_changed flag is set. The
 * plain variants (Add, Update, Delete) run their statement at once through sqlEngine. The
 * *SqlCommands variants instead append the statement and its parameter list to two caller-owned
 * lists that are kept in step for later batch execution. After a successful write or queueing, Add
 * and Update copy the current values into the oldData snapshot and call ResetChangesFlags;
 * replication runs only when both ClsFenmevik.replicationActive and ClsAds.replicationActive are
 * true. GetRecord loads one row matching a caller-given condition into a new instance, filling
 * oldData the same way.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using GenericDBEngine;
using System.IO;
using System.Globalization;


public static partial class ClsFenmevik
{
    public partial class ClsAds
    {

        /// <summary>
        /// Returns each Ads column name as text, so callers can name columns without spelling the
        /// literal themselves. These names match the ones the write methods below hard-code in
        /// their SQL.
        /// </summary>
        public static class Column_Names
        {

            /// <summary>
            /// Key column: Delete, Update and their queued variants all filter on this name in
            /// their WHERE clauses.
            /// </summary>
            public static string ads_id
            {
                get
                {
                    return "ads_id";
                }
            }
            public static string ads_msg_ar
            {
                get
                {
                    return "ads_msg_ar";
                }
            }
            public static string ads_msg_en
            {
                get
                {
                    return "ads_msg_en";
                }
            }
            public static string ads_imgurl
            {
                get
                {
                    return "ads_imgurl";
                }
            }
            public static string ads_startdate
            {
                get
                {
                    return "ads_startdate";
                }
            }
            public static string ads_expiredate
            {
                get
                {
                    return "ads_expiredate";
                }
            }
            public static string ads_linketo_market_id
            {
                get
                {
                    return "ads_linketo_market_id";
                }
            }
            public static string ads_linketo_pl_id
            {
                get
                {
                    return "ads_linketo_pl_id";
                }
            }
            public static string ads_linketo_ep_id
            {
                get
                {
                    return "ads_linketo_ep_id";
                }
            }
            public static string ads_offeronly
            {
                get
                {
                    return "ads_offeronly";
                }
            }
            public static string ads_status
            {
                get
                {
                    return "ads_status";
                }
            }
            public static string ads_imgUploaded
            {
                get
                {
                    return "ads_imgUploaded";
                }
            }
        }

        /// <summary>
        /// Mirrors every Ads column with the last values that were stored in or loaded from the
        /// database. Add, Update and their queued variants overwrite it after a write, and
        /// GetRecord fills it after a read.
        /// </summary>
        [Serializable()]
        private class OldData
        {
            /// <summary>
            /// Defaults to 0, the same value GetRecord assigns when the database returns NULL for
            /// the key.
            /// </summary>
            public long ads_id = 0;
            public string ads_msg_ar;
            public string ads_msg_en;
            public string ads_imgurl;
            /// <summary>
            /// The nullable mirrors start as null, which is also what GetRecord stores for a
            /// database NULL in these columns.
            /// </summary>
            public DateTime? ads_startdate = null;
            public DateTime? ads_expiredate = null;
            public int? ads_linketo_market_id = null;
            public long? ads_linketo_pl_id = null;
            public long? ads_linketo_ep_id = null;
            public byte? ads_offeronly = null;
            public byte? ads_status = null;
            public byte? ads_imgUploaded = null;

        }

        /// <summary>
        /// Inserts one Ads row made only of the changed columns and returns true on success or when
        /// there was nothing to insert. It returns false on a caught failure, unless
        /// debugExceptionsMode rethrows it.
        /// </summary>
        public bool Add()
        {
            string strSQL;
            string strColumnNames = "";
            string strColumnValues = "";

            SqlParameter pa;
            // Only the three text columns are bound as SqlParameters. Every other value is written
            // into the SQL text, so this list can stay empty, and its count later picks the engine
            // overload.
            ArrayList aplParameters = new ArrayList();


            try
            {
                
                // The key is written as a quoted N'' literal, for example N'42', so SQL Server
                // converts the text to the column type on insert.
                if (ads_id_changed)
                {
                    strColumnNames += "ads_id,";
                    strColumnValues += "N'" + ads_id + "',";
                }
                
                // Text columns go through named parameters. The ?? "" means that a changed but
                // null message is inserted as an empty string, not as NULL.
                if (ads_msg_ar_changed)
                {
                    strColumnNames += "ads_msg_ar,";
                    strColumnValues += "@ads_msg_ar,";
                    pa = new SqlParameter("@ads_msg_ar", ads_msg_ar ?? "");
                    aplParameters.Add(pa);
                }
                
                if (ads_msg_en_changed)
                {
                    strColumnNames += "ads_msg_en,";
                    strColumnValues += "@ads_msg_en,";
                    pa = new SqlParameter("@ads_msg_en", ads_msg_en ?? "");
                    aplParameters.Add(pa);
                }
                
                if (ads_imgurl_changed)
                {
                    strColumnNames += "ads_imgurl,";
                    strColumnValues += "@ads_imgurl,";
                    pa = new SqlParameter("@ads_imgurl", ads_imgurl ?? "");
                    aplParameters.Add(pa);
                }
                
                // A null date becomes the bare keyword NULL. Otherwise the value is formatted as
                // year-month-day, a literal T, then hours, minutes, seconds and milliseconds,
                // using the invariant culture so the text does not depend on the machine's
                // regional settings.
                if (ads_startdate_changed)
                {
                    strColumnNames += "ads_startdate,";
                    strColumnValues += ads_startdate == null ? "NULL," : "N'" + ads_startdate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                }
                
                if (ads_expiredate_changed)
                {
                    strColumnNames += "ads_expiredate,";
                    strColumnValues += ads_expiredate == null ? "NULL," : "N'" + ads_expiredate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                }
                
                // Nullable numbers are concatenated directly. A null nullable concatenates as
                // empty text, so a changed null here produces N'' rather than NULL.
                if (ads_linketo_market_id_changed)
                {
                    strColumnNames += "ads_linketo_market_id,";
                    strColumnValues += "N'" + ads_linketo_market_id + "',";
                }
                
                if (ads_linketo_pl_id_changed)
                {
                    strColumnNames += "ads_linketo_pl_id,";
                    strColumnValues += "N'" + ads_linketo_pl_id + "',";
                }
                
                if (ads_linketo_ep_id_changed)
                {
                    strColumnNames += "ads_linketo_ep_id,";
                    strColumnValues += "N'" + ads_linketo_ep_id + "',";
                }
                
                // Byte values are inlined as quoted text the same way, for example N'1'.
                if (ads_offeronly_changed)
                {
                    strColumnNames += "ads_offeronly,";
                    strColumnValues += "N'" + ads_offeronly + "',";
                }
                
                if (ads_status_changed)
                {
                    strColumnNames += "ads_status,";
                    strColumnValues += "N'" + ads_status + "',";
                }
                
                if (ads_imgUploaded_changed)
                {
                    strColumnNames += "ads_imgUploaded,";
                    strColumnValues += "N'" + ads_imgUploaded + "',";
                }
                

                // With no changed column there is nothing to insert. The method reports success
                // without running SQL, updating oldData or replicating.
                if (strColumnNames == "") return true;
                // Both lists end with a comma from the last appended column, so one character is
                // cut from each. For example, "ads_msg_en,ads_status," becomes
                // "ads_msg_en,ads_status" and "@ads_msg_en,N'3'," becomes "@ads_msg_en,N'3'".
                strColumnNames = strColumnNames.Substring(0, strColumnNames.Length - 1);
                strColumnValues = strColumnValues.Substring(0, strColumnValues.Length - 1);
                // With the example above, this yields INSERT INTO [Ads] (ads_msg_en,ads_status)
                // VALUES (@ads_msg_en,N'3'), with @ads_msg_en supplied from aplParameters.
                strSQL = "INSERT INTO [Ads] (" + strColumnNames + ") VALUES (" + strColumnValues + ")";

                // Statements that contain no @ placeholders use the overload without a parameter
                // list. Statements that do contain placeholders must use the overload that passes
                // aplParameters, or the names would be unbound.
                if (aplParameters.Count == 0)
                {
                    // A false return from the engine is turned into an exception, so every failure
                    // goes through the single catch block below.
                    if (!sqlEngine.NonQueryCommand(strSQL)) throw new Exception("Error in Add function, can not execute sql statement");
                }
                else
                {
                    if (!sqlEngine.NonQueryCommand(strSQL, aplParameters)) throw new Exception("Error in Add function, can not execute sql statement");
                }

                //after successful insert, store the new values in variable for change trakking
                oldData.ads_id = ads_id;
                // The snapshot copy is reached only after the insert succeeded. A failure jumps to
                // the catch block and leaves oldData holding the earlier values.
                oldData.ads_msg_ar = ads_msg_ar;
                oldData.ads_msg_en = ads_msg_en;
                oldData.ads_imgurl = ads_imgurl;
                oldData.ads_startdate = ads_startdate;
                oldData.ads_expiredate = ads_expiredate;
                oldData.ads_linketo_market_id = ads_linketo_market_id;
                oldData.ads_linketo_pl_id = ads_linketo_pl_id;
                oldData.ads_linketo_ep_id = ads_linketo_ep_id;
                oldData.ads_offeronly = ads_offeronly;
                oldData.ads_status = ads_status;
                oldData.ads_imgUploaded = ads_imgUploaded;

                // Runs only after the snapshot is taken, so the values just written are already
                // recorded in oldData at this point.
                ResetChangesFlags();

                //do replication
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                    {
                        // Replication receives the exact statement text and the same parameter
                        // list that was executed locally.
                        if (aplParameters.Count == 0)
                            ClsFenmevik.Replicate(strSQL);
                        else
                            ClsFenmevik.Replicate(strSQL, aplParameters);
                    }

            }
            catch (Exception ex)
            {
                // In debug mode the error text is shown in a message box before the mode flags
                // decide between rethrowing and returning false.
                if (debugMode) MessageBox.Show(ex.Message);
                // debugExceptionsMode lets the exception propagate to the caller. Otherwise the
                // failure is reported only through the false return.
                if (debugExceptionsMode) throw ex;
                else return false;
            }

            // Reached after a successful insert, with or without replication.
            return true;
        }


        /// <summary>
        /// Builds the same INSERT as Add but does not run it. It appends the statement to
        /// transactions and its parameter list to parameters, so the caller can run them later, for
        /// example as one batch.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string strSQL;
            string strColumnNames = "";
            string strColumnValues = "";

            SqlParameter pa;
            // This list is handed to the caller through parameters, so it is never reused for
            // another statement.
            ArrayList aplParameters = new ArrayList();


            try
            {
                
                if (ads_id_changed)
                {
                    strColumnNames += "ads_id,";
                    strColumnValues += "N'" + ads_id + "',";
                }
                
                if (ads_msg_ar_changed)
                {
                    strColumnNames += "ads_msg_ar,";
                    strColumnValues += "@ads_msg_ar,";
                    pa = new SqlParameter("@ads_msg_ar", ads_msg_ar ?? "");
                    aplParameters.Add(pa);
                }
                
                if (ads_msg_en_changed)
                {
                    strColumnNames += "ads_msg_en,";
                    strColumnValues += "@ads_msg_en,";
                    pa = new SqlParameter("@ads_msg_en", ads_msg_en ?? "");
                    aplParameters.Add(pa);
                }
                
                if (ads_imgurl_changed)
                {
                    strColumnNames += "ads_imgurl,";
                    strColumnValues += "@ads_imgurl,";
                    pa = new SqlParameter("@ads_imgurl", ads_imgurl ?? "");
                    aplParameters.Add(pa);
                }
                
                if (ads_startdate_changed)
                {
                    strColumnNames += "ads_startdate,";
                    strColumnValues += ads_startdate == null ? "NULL," : "N'" + ads_startdate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                }
                
                if (ads_expiredate_changed)
                {
                    strColumnNames += "ads_expiredate,";
                    strColumnValues += ads_expiredate == null ? "NULL," : "N'" + ads_expiredate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                }
                
                if (ads_linketo_market_id_changed)
                {
                    strColumnNames += "ads_linketo_market_id,";
                    strColumnValues += "N'" + ads_linketo_market_id + "',";
                }
                
                if (ads_linketo_pl_id_changed)
                {
                    strColumnNames += "ads_linketo_pl_id,";
                    strColumnValues += "N'" + ads_linketo_pl_id + "',";
                }
                
                if (ads_linketo_ep_id_changed)
                {
                    strColumnNames += "ads_linketo_ep_id,";
                    strColumnValues += "N'" + ads_linketo_ep_id + "',";
                }
                
                if (ads_offeronly_changed)
                {
                    strColumnNames += "ads_offeronly,";
                    strColumnValues += "N'" + ads_offeronly + "',";
                }
                
                if (ads_status_changed)
                {
                    strColumnNames += "ads_status,";
                    strColumnValues += "N'" + ads_status + "',";
                }
                
                if (ads_imgUploaded_changed)
                {
                    strColumnNames += "ads_imgUploaded,";
                    strColumnValues += "N'" + ads_imgUploaded + "',";
                }
                

                // When no column has changed, the method returns without touching either list, so
                // the two lists stay aligned.
                if (strColumnNames == "") return true;
                strColumnNames = strColumnNames.Substring(0, strColumnNames.Length - 1);
                strColumnValues = strColumnValues.Substring(0, strColumnValues.Length - 1);
                strSQL = "INSERT INTO [Ads] (" + strColumnNames + ") VALUES (" + strColumnValues + ")";

                // transactions and parameters grow together, one entry each, so the statement at
                // index i always pairs with the parameter list at index i. An insert with no text
                // columns still adds its empty list.
                transactions.Add(strSQL);
                parameters.Add(aplParameters);

                //after successful insert, store the new values in variable for change trakking
                oldData.ads_id = ads_id;
                // oldData is updated when the statement is queued, before it has run against the
                // database.
                oldData.ads_msg_ar = ads_msg_ar;
                oldData.ads_msg_en = ads_msg_en;
                oldData.ads_imgurl = ads_imgurl;
                oldData.ads_startdate = ads_startdate;
                oldData.ads_expiredate = ads_expiredate;
                oldData.ads_linketo_market_id = ads_linketo_market_id;
                oldData.ads_linketo_pl_id = ads_linketo_pl_id;
                oldData.ads_linketo_ep_id = ads_linketo_ep_id;
                oldData.ads_offeronly = ads_offeronly;
                oldData.ads_status = ads_status;
                oldData.ads_imgUploaded = ads_imgUploaded;

                ResetChangesFlags();

                //do replication
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                    {
                        // The replication statement is added to the same two lists by reference,
                        // next to the local insert it mirrors.
                        if (aplParameters.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(strSQL, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(strSQL, aplParameters, ref transactions, ref parameters);
                    }

            }
            catch (Exception ex)
            {
                // Exceptions here can come only from building the SQL, adding to the lists or
                // replication, because nothing is executed.
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
                else return false;
            }

            return true;
        }

        /// <summary>
        /// Deletes the Ads row whose ads_id matches this object's current ads_id property and
        /// returns true on success.
        /// </summary>
        public bool Delete()
        {
            string strSQL;
            string condition;


            condition = " WHERE ";

          // The condition is built in the same shape as a multi-key clause: the key, then a
          // trailing " AND ".
          condition += "ads_id='" + ads_id + "' AND ";


		
			// Removes the last five characters, " AND ". For example, " WHERE ads_id='5' AND "
			// becomes " WHERE ads_id='5'".
			condition = condition.Substring(0, condition.Length - 5);
						

            // The statement is assembled before the try block, so only its execution and
            // replication are guarded by the catch.
            strSQL = "DELETE FROM [Ads]" + condition;


            try
            {
                // As in Add, a false engine result is raised as an exception to reach the shared
                // catch block.
                if (!sqlEngine.NonQueryCommand(strSQL)) throw new Exception("Error in Delete function");
                // Delete leaves oldData untouched and only calls ResetChangesFlags after the row
                // is removed.
                ResetChangesFlags();

                //do replication
                if (ClsFenmevik.replicationActive)
                    if (replicationActive) ClsFenmevik.Replicate(strSQL);
            }
			catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
                else return false;
            }

            return true;
        }

        /// <summary>
        /// Queues the same DELETE as Delete instead of running it, with the same alignment rule for
        /// the two caller lists.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string strSQL;
            string condition;


            condition = " WHERE ";

          condition += "ads_id='" + ads_id + "' AND ";


		
			condition = condition.Substring(0, condition.Length - 5);
						

            strSQL = "DELETE FROM [Ads]" + condition;


            try
            {
                // The statement is queued without executing, so the database is not touched by
                // this call.
                transactions.Add(strSQL);
                // An empty parameter list is added for the DELETE so that index positions in
                // transactions and parameters still line up.
                parameters.Add(new ArrayList());
                


                //do replication
                if (ClsFenmevik.replicationActive)
                    if (replicationActive) ClsFenmevik.ReplicateSqlCommands(strSQL, ref transactions, ref parameters);
            }
			catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
                else return false;
            }

            return true;
        }

        /// <summary>
        /// Updates the changed columns of the row whose key equals df_ads_id, taking the new values
        /// from the df_-prefixed members rather than the plain properties.
        /// </summary>
        public bool Update()
        {
            string strSQL;
            string condition;
            SqlParameter pa;
            ArrayList aplParameters = new ArrayList();

            try
            {
                strSQL = "UPDATE [Ads] SET ";
                string temp;
                temp = "";

                // Each column block follows the same rule: skip it unless its changed flag is set,
                // write the SQL keyword null when the df_ value is null, and otherwise write the
                // value.
                if (ads_id_changed)
                {
                    if (df_ads_id == null)
                    {
                        temp += "ads_id=null,";
                    }
                    else
                    {
                        temp += "ads_id=N'" + df_ads_id + "',";
                    }
                }
                
                if (ads_msg_ar_changed)
                {
                    if (df_ads_msg_ar == null)
                    {
                        temp += "ads_msg_ar=null,";
                    }
                    else
                    {
                        // A parameter is created only for a non-null text value. Setting all
                        // changed text columns to null therefore leaves aplParameters empty, and
                        // the plain overload is used.
                        temp += "ads_msg_ar=@ads_msg_ar,";
                        pa = new SqlParameter("@ads_msg_ar", df_ads_msg_ar);
                        aplParameters.Add(pa);
                    }
                }
                
                if (ads_msg_en_changed)
                {
                    if (df_ads_msg_en == null)
                    {
                        temp += "ads_msg_en=null,";
                    }
                    else
                    {
                        temp += "ads_msg_en=@ads_msg_en,";
                        pa = new SqlParameter("@ads_msg_en", df_ads_msg_en);
                        aplParameters.Add(pa);
                    }
                }
                
                if (ads_imgurl_changed)
                {
                    if (df_ads_imgurl == null)
                    {
                        temp += "ads_imgurl=null,";
                    }
                    else
                    {
                        temp += "ads_imgurl=@ads_imgurl,";
                        pa = new SqlParameter("@ads_imgurl", df_ads_imgurl);
                        aplParameters.Add(pa);
                    }
                }
                
                if (ads_startdate_changed)
                {
                    if (df_ads_startdate == null)
                    {
                        temp += "ads_startdate=null,";
                    }
                    else
                    {
                        // Same invariant date format as in Add, so update and insert text share
                        // one layout.
                        temp += "ads_startdate=N'" + df_ads_startdate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                    }
                }
                
                if (ads_expiredate_changed)
                {
                    if (df_ads_expiredate == null)
                    {
                        temp += "ads_expiredate=null,";
                    }
                    else
                    {
                        temp += "ads_expiredate=N'" + df_ads_expiredate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                    }
                }
                
                if (ads_linketo_market_id_changed)
                {
                    if (df_ads_linketo_market_id == null)
                    {
                        temp += "ads_linketo_market_id=null,";
                    }
                    else
                    {
                        // Numeric and byte values are inlined as quoted N'' literals, so SQL
                        // Server converts them to the column type.
                        temp += "ads_linketo_market_id=N'" + df_ads_linketo_market_id + "',";
                    }
                }
                
                if (ads_linketo_pl_id_changed)
                {
                    if (df_ads_linketo_pl_id == null)
                    {
                        temp += "ads_linketo_pl_id=null,";
                    }
                    else
                    {
                        temp += "ads_linketo_pl_id=N'" + df_ads_linketo_pl_id + "',";
                    }
                }
                
                if (ads_linketo_ep_id_changed)
                {
                    if (df_ads_linketo_ep_id == null)
                    {
                        temp += "ads_linketo_ep_id=null,";
                    }
                    else
                    {
                        temp += "ads_linketo_ep_id=N'" + df_ads_linketo_ep_id + "',";
                    }
                }
                
                if (ads_offeronly_changed)
                {
                    if (df_ads_offeronly == null)
                    {
                        temp += "ads_offeronly=null,";
                    }
                    else
                    {
                        temp += "ads_offeronly=N'" + df_ads_offeronly + "',";
                    }
                }
                
                if (ads_status_changed)
                {
                    if (df_ads_status == null)
                    {
                        temp += "ads_status=null,";
                    }
                    else
                    {
                        temp += "ads_status=N'" + df_ads_status + "',";
                    }
                }
                
                if (ads_imgUploaded_changed)
                {
                    if (df_ads_imgUploaded == null)
                    {
                        temp += "ads_imgUploaded=null,";
                    }
                    else
                    {
                        temp += "ads_imgUploaded=N'" + df_ads_imgUploaded + "',";
                    }
                }
                

                // No changed column means no UPDATE is sent, and the method reports success
                // without updating the snapshot.
                if (temp == "") return true;

                strSQL += temp;
                // Cuts the comma left by the last assignment. For example, "UPDATE [Ads] SET
                // ads_status=N'2'," becomes "UPDATE [Ads] SET ads_status=N'2'".
                if (strSQL[strSQL.Length - 1] == ',') strSQL = strSQL.Substring(0, strSQL.Length - 1);

                condition = " WHERE ";

          // The row is located by df_ads_id, the same member used for the ads_id assignment above.
          condition += "ads_id='" + df_ads_id + "' AND ";


		
			// Trims the trailing " AND " so the clause ends with the key comparison, such as "
			// WHERE ads_id='5'".
			condition = condition.Substring(0, condition.Length - 5);
						
                strSQL += condition;

                // The overload is chosen by whether any text parameter was created, mirroring Add.
                if (aplParameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(strSQL)) throw new Exception("Error in Update function");
                }
                else
                {
                    if (!sqlEngine.NonQueryCommand(strSQL, aplParameters)) throw new Exception("Error in Update function");
                }

            //after successful update, store the new values in variable for change trakking
                oldData.ads_id = ads_id;
                // oldData takes the plain property values, not the df_ values used to build the
                // SQL.
                oldData.ads_msg_ar = ads_msg_ar;
                oldData.ads_msg_en = ads_msg_en;
                oldData.ads_imgurl = ads_imgurl;
                oldData.ads_startdate = ads_startdate;
                oldData.ads_expiredate = ads_expiredate;
                oldData.ads_linketo_market_id = ads_linketo_market_id;
                oldData.ads_linketo_pl_id = ads_linketo_pl_id;
                oldData.ads_linketo_ep_id = ads_linketo_ep_id;
                oldData.ads_offeronly = ads_offeronly;
                oldData.ads_status = ads_status;
                oldData.ads_imgUploaded = ads_imgUploaded;

                // Called only after the update ran and the snapshot was refreshed, because any
                // failure jumps straight to the catch block.
                ResetChangesFlags();

                //do replication
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                    {
                        // The replica receives the same statement text and parameter list that ran
                        // locally.
                        if (aplParameters.Count == 0)
                            ClsFenmevik.Replicate(strSQL);
                        else
                            ClsFenmevik.Replicate(strSQL, aplParameters);
                    }

            }
            catch (Exception ex)
            {
                // Same error policy as Add: show the message in debug mode, then rethrow or return
                // false.
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
                else return false;
            }

            return true;
        }


        /// <summary>
        /// Builds the same UPDATE as Update and appends it with its parameters to the caller's
        /// paired lists instead of executing it.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string strSQL;
            string condition;
            SqlParameter pa;
            ArrayList aplParameters = new ArrayList();

            try
            {
                strSQL = "UPDATE [Ads] SET ";
                string temp;
                temp = "";

                if (ads_id_changed)
                {
                    if (df_ads_id == null)
                    {
                        temp += "ads_id=null,";
                    }
                    else
                    {
                        temp += "ads_id=N'" + df_ads_id + "',";
                    }
                }
                
                if (ads_msg_ar_changed)
                {
                    if (df_ads_msg_ar == null)
                    {
                        temp += "ads_msg_ar=null,";
                    }
                    else
                    {
                        temp += "ads_msg_ar=@ads_msg_ar,";
                        pa = new SqlParameter("@ads_msg_ar", df_ads_msg_ar);
                        aplParameters.Add(pa);
                    }
                }
                
                if (ads_msg_en_changed)
                {
                    if (df_ads_msg_en == null)
                    {
                        temp += "ads_msg_en=null,";
                    }
                    else
                    {
                        temp += "ads_msg_en=@ads_msg_en,";
                        pa = new SqlParameter("@ads_msg_en", df_ads_msg_en);
                        aplParameters.Add(pa);
                    }
                }
                
                if (ads_imgurl_changed)
                {
                    if (df_ads_imgurl == null)
                    {
                        temp += "ads_imgurl=null,";
                    }
                    else
                    {
                        temp += "ads_imgurl=@ads_imgurl,";
                        pa = new SqlParameter("@ads_imgurl", df_ads_imgurl);
                        aplParameters.Add(pa);
                    }
                }
                
                if (ads_startdate_changed)
                {
                    if (df_ads_startdate == null)
                    {
                        temp += "ads_startdate=null,";
                    }
                    else
                    {
                        temp += "ads_startdate=N'" + df_ads_startdate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                    }
                }
                
                if (ads_expiredate_changed)
                {
                    if (df_ads_expiredate == null)
                    {
                        temp += "ads_expiredate=null,";
                    }
                    else
                    {
                        temp += "ads_expiredate=N'" + df_ads_expiredate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                    }
                }
                
                if (ads_linketo_market_id_changed)
                {
                    if (df_ads_linketo_market_id == null)
                    {
                        temp += "ads_linketo_market_id=null,";
                    }
                    else
                    {
                        temp += "ads_linketo_market_id=N'" + df_ads_linketo_market_id + "',";
                    }
                }
                
                if (ads_linketo_pl_id_changed)
                {
                    if (df_ads_linketo_pl_id == null)
                    {
                        temp += "ads_linketo_pl_id=null,";
                    }
                    else
                    {
                        temp += "ads_linketo_pl_id=N'" + df_ads_linketo_pl_id + "',";
                    }
                }
                
                if (ads_linketo_ep_id_changed)
                {
                    if (df_ads_linketo_ep_id == null)
                    {
                        temp += "ads_linketo_ep_id=null,";
                    }
                    else
                    {
                        temp += "ads_linketo_ep_id=N'" + df_ads_linketo_ep_id + "',";
                    }
                }
                
                if (ads_offeronly_changed)
                {
                    if (df_ads_offeronly == null)
                    {
                        temp += "ads_offeronly=null,";
                    }
                    else
                    {
                        temp += "ads_offeronly=N'" + df_ads_offeronly + "',";
                    }
                }
                
                if (ads_status_changed)
                {
                    if (df_ads_status == null)
                    {
                        temp += "ads_status=null,";
                    }
                    else
                    {
                        temp += "ads_status=N'" + df_ads_status + "',";
                    }
                }
                
                if (ads_imgUploaded_changed)
                {
                    if (df_ads_imgUploaded == null)
                    {
                        temp += "ads_imgUploaded=null,";
                    }
                    else
                    {
                        temp += "ads_imgUploaded=N'" + df_ads_imgUploaded + "',";
                    }
                }
                

                // Nothing is queued when no column has changed, so neither list grows.
                if (temp == "") return true;

                strSQL += temp;
                // Removes the trailing comma exactly as Update does before the WHERE clause is
                // added.
                if (strSQL[strSQL.Length - 1] == ',') strSQL = strSQL.Substring(0, strSQL.Length - 1);

                condition = " WHERE ";

          // Like Update, the queued statement targets the row keyed by df_ads_id.
          condition += "ads_id='" + df_ads_id + "' AND ";


		
			condition = condition.Substring(0, condition.Length - 5);
						
                strSQL += condition;

                // One statement and one parameter list are added together, keeping the two lists
                // index-aligned.
                transactions.Add(strSQL);
                parameters.Add(aplParameters);

                //after queuing the update, store the new values in variable for change trakking
                oldData.ads_id = ads_id;
                // As with AddSqlCommands, the snapshot is refreshed at queueing time, before the
                // statement has run.
                oldData.ads_msg_ar = ads_msg_ar;
                oldData.ads_msg_en = ads_msg_en;
                oldData.ads_imgurl = ads_imgurl;
                oldData.ads_startdate = ads_startdate;
                oldData.ads_expiredate = ads_expiredate;
                oldData.ads_linketo_market_id = ads_linketo_market_id;
                oldData.ads_linketo_pl_id = ads_linketo_pl_id;
                oldData.ads_linketo_ep_id = ads_linketo_ep_id;
                oldData.ads_offeronly = ads_offeronly;
                oldData.ads_status = ads_status;
                oldData.ads_imgUploaded = ads_imgUploaded;

                ResetChangesFlags();

                //do replication
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                    {
                        // Replication statements are added to the same lists after the local
                        // update.
                        if (aplParameters.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(strSQL, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(strSQL, aplParameters, ref transactions, ref parameters);
                    }

            }
            catch (Exception ex)
            {
                // Failures here come from building or queueing the statement, because nothing is
                // executed.
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
                else return false;
            }

            return true;
        }


        /// <summary>
        /// This flag set if the table should do replication
        /// by default is TRUE.
        /// </summary>
        public static bool replicationActive = true;

        public static partial class Functions
        {
            /// <summary>
            /// Reads the first Ads row matching the caller's condition into a new ClsAds. It
            /// returns true with Ads set when a row is found, and true with Ads null when none
            /// matches. On a caught error it returns false with Ads null, unless
            /// debugExceptionsMode rethrows.
            /// </summary>
            static public bool GetRecord(string condition, out ClsAds Ads)
            {
                // A fresh instance is created up front. It is replaced with null when no row
                // matches or when an error is caught.
                Ads = new ClsAds();

                string strSQL;
                SqlEngine engine;
                SqlDataReader dr = null;
                strSQL = "SELECT * FROM [Ads]";

                // The condition is appended verbatim after WHERE. For example, "ads_id=5" gives
                // SELECT * FROM [Ads] WHERE ads_id=5, so the caller must supply valid SQL text.
                strSQL += " WHERE " + condition;


                try
                {
                    // Each call opens its own SqlEngine from connectionString instead of using the
                    // shared sqlEngine field used by the write methods.
                    engine = new SqlEngine(connectionString);
                    // A false result from ReadData is raised as an exception, so the reader is
                    // never used when the query failed.
                    if (!engine.ReadData(strSQL, out dr))throw new Exception("Error in Get function");

                    // Only one Read is performed. When the condition matches several rows, the
                    // first row returned is loaded and the rest are ignored.
                    if (dr.Read())
                    {
                        //get ads_id
                        if (!Convert.IsDBNull(dr["ads_id"]))
                        {
                            // Each value is converted from its text form. A NULL key becomes 0,
                            // matching the OldData default.
                            Ads.ads_id = Convert.ToInt64(dr["ads_id"].ToString());
                        }
                        else Ads.ads_id = 0;
                        // Each loaded value is also mirrored into oldData, so the snapshot matches
                        // what was just read.
                        Ads.oldData.ads_id = Ads.ads_id ;

                        //get ads_msg_ar
                        if (!Convert.IsDBNull(dr["ads_msg_ar"]))
                        {
                            // Text columns keep null for a database NULL instead of converting it
                            // to an empty string.
                            Ads.ads_msg_ar = Convert.ToString(dr["ads_msg_ar"].ToString());
                        }
                        else Ads.ads_msg_ar = null;
                        Ads.oldData.ads_msg_ar = Ads.ads_msg_ar ;

                        //get ads_msg_en
                        if (!Convert.IsDBNull(dr["ads_msg_en"]))
                        {
                            Ads.ads_msg_en = Convert.ToString(dr["ads_msg_en"].ToString());
                        }
                        else Ads.ads_msg_en = null;
                        Ads.oldData.ads_msg_en = Ads.ads_msg_en ;

                        //get ads_imgurl
                        if (!Convert.IsDBNull(dr["ads_imgurl"]))
                        {
                            Ads.ads_imgurl = Convert.ToString(dr["ads_imgurl"].ToString());
                        }
                        else Ads.ads_imgurl = null;
                        Ads.oldData.ads_imgurl = Ads.ads_imgurl ;

                        //get ads_startdate
                        if (!Convert.IsDBNull(dr["ads_startdate"]))
                        {
                            // Convert.ToDateTime parses the text produced by ToString, so it
                            // follows the current culture's date formats on both sides.
                            Ads.ads_startdate = Convert.ToDateTime(dr["ads_startdate"].ToString());
                        }
                        else Ads.ads_startdate = null;
                        Ads.oldData.ads_startdate = Ads.ads_startdate ;

                        //get ads_expiredate
                        if (!Convert.IsDBNull(dr["ads_expiredate"]))
                        {
                            Ads.ads_expiredate = Convert.ToDateTime(dr["ads_expiredate"].ToString());
                        }
                        else Ads.ads_expiredate = null;
                        Ads.oldData.ads_expiredate = Ads.ads_expiredate ;

                        //get ads_linketo_market_id
                        if (!Convert.IsDBNull(dr["ads_linketo_market_id"]))
                        {
                            // The market link is parsed as a 32-bit integer, while the two other
                            // link columns below use 64-bit values.
                            Ads.ads_linketo_market_id = Convert.ToInt32(dr["ads_linketo_market_id"].ToString());
                        }
                        else Ads.ads_linketo_market_id = null;
                        Ads.oldData.ads_linketo_market_id = Ads.ads_linketo_market_id ;

                        //get ads_linketo_pl_id
                        if (!Convert.IsDBNull(dr["ads_linketo_pl_id"]))
                        {
                            Ads.ads_linketo_pl_id = Convert.ToInt64(dr["ads_linketo_pl_id"].ToString());
                        }
                        else Ads.ads_linketo_pl_id = null;
                        Ads.oldData.ads_linketo_pl_id = Ads.ads_linketo_pl_id ;

                        //get ads_linketo_ep_id
                        if (!Convert.IsDBNull(dr["ads_linketo_ep_id"]))
                        {
                            Ads.ads_linketo_ep_id = Convert.ToInt64(dr["ads_linketo_ep_id"].ToString());
                        }
                        else Ads.ads_linketo_ep_id = null;
                        Ads.oldData.ads_linketo_ep_id = Ads.ads_linketo_ep_id ;

                        //get ads_offeronly
                        if (!Convert.IsDBNull(dr["ads_offeronly"]))
                        {
                            // Convert.ToByte accepts only 0 to 255. A larger value throws
                            // OverflowException, which the catch block turns into a false return.
                            Ads.ads_offeronly = Convert.ToByte(dr["ads_offeronly"].ToString());
                        }
                        else Ads.ads_offeronly = null;
                        Ads.oldData.ads_offeronly = Ads.ads_offeronly ;

                        //get ads_status
                        if (!Convert.IsDBNull(dr["ads_status"]))
                        {
                            Ads.ads_status = Convert.ToByte(dr["ads_status"].ToString());
                        }
                        else Ads.ads_status = null;
                        Ads.oldData.ads_status = Ads.ads_status ;

                        //get ads_imgUploaded
                        if (!Convert.IsDBNull(dr["ads_imgUploaded"]))
                        {
                            Ads.ads_imgUploaded = Convert.ToByte(dr["ads_imgUploaded"].ToString());
                        }
                        else Ads.ads_imgUploaded = null;
                        Ads.oldData.ads_imgUploaded = Ads.ads_imgUploaded ;



                        // Called once all columns and their oldData mirrors are filled.
                        Ads.ResetChangesFlags();
                    }
                    else
                        Ads = null;
                    // The reader is closed whether or not a row was found.
                    dr.Close();
                }
                catch (Exception ex)
                {
                    // Same debug policy as the write methods: show the error text, then optionally
                    // rethrow.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                    // On a swallowed error the out parameter is set to null, so callers never
                    // receive a partly filled object.
                    Ads = null;
                    return false;
                }

                // A true return does not mean a row was found. Callers must also check Ads for
                // null.
                return true;
            }
        }
    }
}
