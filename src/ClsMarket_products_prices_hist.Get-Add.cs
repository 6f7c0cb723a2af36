/*
 * Loads rows of the market_products_prices_hist table into ClsMarket_products_prices_hist objects,
 * and inserts an object's changed fields as a new row. The two GetRecord overloads find one row by
 * the three key values held in the df_ fields. GetRecords and GetAll build a list with one new
 * object per row. GetNext, GetPrevious, GetFirst and GetLast build an ordering query and hand the
 * work to other GetRecord overloads. Every loader copies each column into both the live field and
 * oldData and then clears the change flags, and Add does the same after inserting, so oldData and
 * the flags always describe the last state read from or written to the database. Most methods turn
 * failures into a false result, show the message when debugMode is set, and rethrow when
 * debugExceptionsMode is set.
 */
using System;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Globalization;


    public static partial class ClsFenmevik //we re making many partial declarations of the same class for better overview
    {
        public partial class ClsMarket_products_prices_hist
        {
            /// <summary>
            /// Loads the row whose three key columns equal df_markprh_pr_id, df_markprh_market_id
            /// and df_markprh_changed_date into this instance, overwriting its fields and oldData
            /// and clearing its change flags. Returns true only when a row was found and every
            /// column converted. A missing row is raised as an exception inside the method, so it
            /// ends as false, or as a rethrow when debugExceptionsMode is set.
            /// </summary>
            public bool GetRecord()
            {
                try
                {
                    // Every key clause ends in " AND " so the clauses can be appended the same
                    // way; the last one is cut off further down.
                    string propertyStr = " WHERE ";
                    propertyStr = propertyStr + "markprh_pr_id='" + df_markprh_pr_id.ToString() + "' AND ";
                    propertyStr = propertyStr + "markprh_market_id='" + df_markprh_market_id.ToString() + "' AND ";
                    // The key date is written in sortable ISO form with the invariant culture and
                    // without fractional seconds, so the literal is the same whatever the
                    // machine's regional settings are.
                    propertyStr = propertyStr + "markprh_changed_date='" + df_markprh_changed_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "' AND ";

                    // Removes the five characters of the final " AND ", so " WHERE a='1' AND b='2'
                    // AND " becomes " WHERE a='1' AND b='2'".
                    propertyStr = propertyStr.Substring(0, propertyStr.Length - 5);
                    string sqlCommandStr = "SELECT * FROM [market_products_prices_hist]" + propertyStr;

                    SqlDataReader dr;
                    // A new engine is created from connectionString for this call alone.
                    // GetRecords, GetAll and the GetFirst and GetLast methods use the shared
                    // sqlEngine instead.
                    GenericDBEngine.SqlEngine dbHandle = new GenericDBEngine.SqlEngine(connectionString);

                    try
                    {
                        // A false from ReadData is turned into an exception so that it goes
                        // through the same catch path as any other failure.
                        if (!dbHandle.ReadData(sqlCommandStr, out dr)) throw new Exception("Error in Get function");

                        // Only the first returned row is read; any further rows are ignored.
                        if (dr.Read())
                        {
                            // Each column follows the same pattern. A DBNull sets the field to a
                            // fixed default; otherwise the value is turned into text and parsed
                            // with Convert, so the parsing follows the thread's current culture.
                            if (!Convert.IsDBNull(dr["markprh_pr_id"]))
                            {
                                markprh_pr_id = Convert.ToInt64(dr["markprh_pr_id"].ToString());
                            }
                            else
                                markprh_pr_id = 0;
                            // Each value is copied into oldData right after it is assigned, so
                            // after the load oldData holds the row exactly as read.
                            oldData.markprh_pr_id = markprh_pr_id;

                            // A NULL in either integer key column becomes 0 rather than an error.
                            if (!Convert.IsDBNull(dr["markprh_market_id"]))
                            {
                                markprh_market_id = Convert.ToInt32(dr["markprh_market_id"].ToString());
                            }
                            else
                                markprh_market_id = 0;
                            oldData.markprh_market_id = markprh_market_id;

                            // A NULL key date becomes new DateTime(), which is DateTime.MinValue,
                            // not null, because this field is not nullable.
                            if (!Convert.IsDBNull(dr["markprh_changed_date"]))
                            {
                                markprh_changed_date = Convert.ToDateTime(dr["markprh_changed_date"].ToString());
                            }
                            else
                                markprh_changed_date = new DateTime();
                            oldData.markprh_changed_date = markprh_changed_date;

                            // From here on the fields are nullable, so a NULL column becomes null
                            // instead of a zero or MinValue default.
                            if (!Convert.IsDBNull(dr["markprh_old"]))
                            {
                                markprh_old = Convert.ToDecimal(dr["markprh_old"].ToString());
                            }
                            else
                                markprh_old = null;
                            oldData.markprh_old = markprh_old;

                            if (!Convert.IsDBNull(dr["markprh_new"]))
                            {
                                markprh_new = Convert.ToDecimal(dr["markprh_new"].ToString());
                            }
                            else
                                markprh_new = null;
                            oldData.markprh_new = markprh_new;

                            // Convert.ToByte throws on text outside 0..255 or on text that is not
                            // numeric. That exception ends the whole load as a failure, and the
                            // fields assigned up to that point keep their new values.
                            if (!Convert.IsDBNull(dr["markprh_is_disc"]))
                            {
                                markprh_is_disc = Convert.ToByte(dr["markprh_is_disc"].ToString());
                            }
                            else
                                markprh_is_disc = null;
                            oldData.markprh_is_disc = markprh_is_disc;

                            if (!Convert.IsDBNull(dr["markprh_price_before_disk"]))
                            {
                                markprh_price_before_disk = Convert.ToDecimal(dr["markprh_price_before_disk"].ToString());
                            }
                            else
                                markprh_price_before_disk = null;
                            oldData.markprh_price_before_disk = markprh_price_before_disk;

                            if (!Convert.IsDBNull(dr["markprh_expiry_date"]))
                            {
                                // The expiry date goes through its string form as well, so its
                                // parsing also depends on the current culture.
                                markprh_expiry_date = Convert.ToDateTime(dr["markprh_expiry_date"].ToString());
                            }
                            else
                                markprh_expiry_date = null;
                            oldData.markprh_expiry_date = markprh_expiry_date;

                            if (!Convert.IsDBNull(dr["markpr_status"]))
                            {
                                markpr_status = Convert.ToByte(dr["markpr_status"].ToString());
                            }
                            else
                                markpr_status = null;
                            oldData.markpr_status = markpr_status;

                            if (!Convert.IsDBNull(dr["markprh_emp_id"]))
                            {
                                markprh_emp_id = Convert.ToInt64(dr["markprh_emp_id"].ToString());
                            }
                            else
                                markprh_emp_id = null;
                            oldData.markprh_emp_id = markprh_emp_id;

                            if (!Convert.IsDBNull(dr["markprh_p_id"]))
                            {
                                markprh_p_id = Convert.ToInt32(dr["markprh_p_id"].ToString());
                            }
                            else
                                markprh_p_id = null;
                            oldData.markprh_p_id = markprh_p_id;

                            if (!Convert.IsDBNull(dr["markprh_prf_id"]))
                            {
                                markprh_prf_id = Convert.ToInt32(dr["markprh_prf_id"].ToString());
                            }
                            else
                                markprh_prf_id = null;
                            oldData.markprh_prf_id = markprh_prf_id;

                            if (!Convert.IsDBNull(dr["markprh_location_id"]))
                            {
                                markprh_location_id = Convert.ToInt32(dr["markprh_location_id"].ToString());
                            }
                            else
                                markprh_location_id = null;
                            oldData.markprh_location_id = markprh_location_id;

                            // The flags are cleared after loading, so a later Add on this instance
                            // inserts nothing until some field is set again.
                            ResetChangesFlags();
                        }
                        else
                        {
                            // The reader is closed before throwing because the catch below does
                            // not close it.
                            dr.Close();
                            // This is caught by the inner catch, so a missing key gives false
                            // rather than an exception unless debugExceptionsMode is set.
                            throw new Exception("Record not found");
                        }
                        // The reader is closed on the success path before reporting true.
                        dr.Close();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // With debugMode set, the message is shown in a dialog. With
                        // debugExceptionsMode set, the exception leaves the method. With neither
                        // set, control falls through to return false.
                        if (debugMode) MessageBox.Show(ex.Message);
                        if (debugExceptionsMode) throw ex;
                    }
                    // Reached only after the inner catch has handled an exception without
                    // rethrowing it.
                    return false;
                }
                catch (Exception ex)
                {
                    // The outer catch handles failures from before the inner try, such as building
                    // the key string or creating the engine, in the same way.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                    return false;
                }
            }

            

            /// <summary>
            /// Reads the same keyed row into a new instance and leaves this instance untouched.
            /// There are three outcomes: true with a filled object when the row exists; true with
            /// null when no row matches; false with null after a caught failure. Callers must
            /// therefore check both the result and the object for null.
            /// </summary>
            public bool GetRecord(out ClsMarket_products_prices_hist market_products_prices_hist)
            {
                // Builds the same key clause as the parameterless overload, from this instance's
                // df_ fields.
                string propertyStr = " WHERE ";
                propertyStr = propertyStr + "markprh_pr_id='" + df_markprh_pr_id.ToString() + "' AND ";
                propertyStr = propertyStr + "markprh_market_id='" + df_markprh_market_id.ToString() + "' AND ";
                propertyStr = propertyStr + "markprh_changed_date='" + df_markprh_changed_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "' AND ";

                // Cuts off the trailing " AND " as in the parameterless overload.
                propertyStr = propertyStr.Substring(0, propertyStr.Length - 5);

                // The result object is built from the three key values before the query runs. It
                // is set back to null on the not-found path and on the failure path.
                market_products_prices_hist =
                new ClsMarket_products_prices_hist(df_markprh_pr_id, df_markprh_market_id, df_markprh_changed_date);

                string sqlCommandStr = "SELECT * FROM [market_products_prices_hist]" + propertyStr;
                
                try
                {
                    SqlDataReader dr;

                    GenericDBEngine.SqlEngine dbHandle = new GenericDBEngine.SqlEngine(connectionString);
                    // A false from ReadData becomes an exception, and the catch below turns that
                    // into null and false.
                    if (!dbHandle.ReadData(sqlCommandStr, out dr)) throw new Exception("Error in Get function");

                    // The fields and oldData written below belong to the new object, not to this
                    // one.
                    if (dr.Read())
                    {

                        // Same DBNull rule as above: the keys fall back to 0 or new DateTime(),
                        // and the nullable columns fall back to null.
                        if (!Convert.IsDBNull(dr["markprh_pr_id"]))
                        {
                            market_products_prices_hist.markprh_pr_id = Convert.ToInt64(dr["markprh_pr_id"].ToString());
                        }
                        else
                            market_products_prices_hist.markprh_pr_id = 0;
                        // The new object's oldData mirrors what was read, so its own later changes
                        // are measured against this row.
                        market_products_prices_hist.oldData.markprh_pr_id = market_products_prices_hist.markprh_pr_id;

                        if (!Convert.IsDBNull(dr["markprh_market_id"]))
                        {
                            market_products_prices_hist.markprh_market_id = Convert.ToInt32(dr["markprh_market_id"].ToString());
                        }
                        else
                            market_products_prices_hist.markprh_market_id = 0;
                        market_products_prices_hist.oldData.markprh_market_id = market_products_prices_hist.markprh_market_id;

                        if (!Convert.IsDBNull(dr["markprh_changed_date"]))
                        {
                            market_products_prices_hist.markprh_changed_date = Convert.ToDateTime(dr["markprh_changed_date"].ToString());
                        }
                        else
                            market_products_prices_hist.markprh_changed_date = new DateTime();
                        market_products_prices_hist.oldData.markprh_changed_date = market_products_prices_hist.markprh_changed_date;

                        if (!Convert.IsDBNull(dr["markprh_old"]))
                        {
                            market_products_prices_hist.markprh_old = Convert.ToDecimal(dr["markprh_old"].ToString());
                        }
                        else
                            market_products_prices_hist.markprh_old = null;
                        market_products_prices_hist.oldData.markprh_old = market_products_prices_hist.markprh_old;

                        if (!Convert.IsDBNull(dr["markprh_new"]))
                        {
                            market_products_prices_hist.markprh_new = Convert.ToDecimal(dr["markprh_new"].ToString());
                        }
                        else
                            market_products_prices_hist.markprh_new = null;
                        market_products_prices_hist.oldData.markprh_new = market_products_prices_hist.markprh_new;

                        if (!Convert.IsDBNull(dr["markprh_is_disc"]))
                        {
                            // The byte columns can throw on text out of range. The exception goes
                            // to the catch below, which discards the partly filled object.
                            market_products_prices_hist.markprh_is_disc = Convert.ToByte(dr["markprh_is_disc"].ToString());
                        }
                        else
                            market_products_prices_hist.markprh_is_disc = null;
                        market_products_prices_hist.oldData.markprh_is_disc = market_products_prices_hist.markprh_is_disc;

                        if (!Convert.IsDBNull(dr["markprh_price_before_disk"]))
                        {
                            market_products_prices_hist.markprh_price_before_disk = Convert.ToDecimal(dr["markprh_price_before_disk"].ToString());
                        }
                        else
                            market_products_prices_hist.markprh_price_before_disk = null;
                        market_products_prices_hist.oldData.markprh_price_before_disk = market_products_prices_hist.markprh_price_before_disk;

                        if (!Convert.IsDBNull(dr["markprh_expiry_date"]))
                        {
                            market_products_prices_hist.markprh_expiry_date = Convert.ToDateTime(dr["markprh_expiry_date"].ToString());
                        }
                        else
                            market_products_prices_hist.markprh_expiry_date = null;
                        market_products_prices_hist.oldData.markprh_expiry_date = market_products_prices_hist.markprh_expiry_date;

                        if (!Convert.IsDBNull(dr["markpr_status"]))
                        {
                            market_products_prices_hist.markpr_status = Convert.ToByte(dr["markpr_status"].ToString());
                        }
                        else
                            market_products_prices_hist.markpr_status = null;
                        market_products_prices_hist.oldData.markpr_status = market_products_prices_hist.markpr_status;

                        if (!Convert.IsDBNull(dr["markprh_emp_id"]))
                        {
                            market_products_prices_hist.markprh_emp_id = Convert.ToInt64(dr["markprh_emp_id"].ToString());
                        }
                        else
                            market_products_prices_hist.markprh_emp_id = null;
                        market_products_prices_hist.oldData.markprh_emp_id = market_products_prices_hist.markprh_emp_id;

                        if (!Convert.IsDBNull(dr["markprh_p_id"]))
                        {
                            market_products_prices_hist.markprh_p_id = Convert.ToInt32(dr["markprh_p_id"].ToString());
                        }
                        else
                            market_products_prices_hist.markprh_p_id = null;
                        market_products_prices_hist.oldData.markprh_p_id = market_products_prices_hist.markprh_p_id;

                        if (!Convert.IsDBNull(dr["markprh_prf_id"]))
                        {
                            market_products_prices_hist.markprh_prf_id = Convert.ToInt32(dr["markprh_prf_id"].ToString());
                        }
                        else
                            market_products_prices_hist.markprh_prf_id = null;
                        market_products_prices_hist.oldData.markprh_prf_id = market_products_prices_hist.markprh_prf_id;

                        if (!Convert.IsDBNull(dr["markprh_location_id"]))
                        {
                            market_products_prices_hist.markprh_location_id = Convert.ToInt32(dr["markprh_location_id"].ToString());
                        }
                        else
                            market_products_prices_hist.markprh_location_id = null;
                        market_products_prices_hist.oldData.markprh_location_id = market_products_prices_hist.markprh_location_id;

                        // Clears the new object's change flags, so it starts out with nothing
                        // marked as changed.
                        market_products_prices_hist.ResetChangesFlags();
                    }
                    else
                        market_products_prices_hist = null;
                    // The reader is closed on both the found path and the not-found path before
                    // reporting true.
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    // Uses the same debug handling as above; without debugExceptionsMode the
                    // method continues to the null assignment below.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;

                }
                // Reached only after a caught exception. The out value is set to null here because
                // it may still hold the object created earlier.
                market_products_prices_hist = null;
                return false;
            }

            /// <summary>
            /// Runs a query filtered by a SQL predicate from the caller and returns one new object
            /// per row, in the order the database returns them. The condition text is placed after
            /// WHERE exactly as given, so it must be a complete predicate. An empty string leaves
            /// "WHERE " with nothing after it, which SQL Server rejects, so the method returns
            /// false.
            /// </summary>
            public bool GetRecords(string condition, out ArrayList market_products_prices_histRecords)
            {
                // The list is created before the query, so it is never null for the caller. True
                // with an empty list means no rows matched. On a caught failure the list keeps
                // whatever objects were added before the error.
                market_products_prices_histRecords = new ArrayList();
                ClsMarket_products_prices_hist market_products_prices_histRecord;

                string sqlCommandStr = "SELECT * FROM [market_products_prices_hist]";


                // With the condition "markprh_market_id=3" the statement becomes "SELECT * FROM
                // [market_products_prices_hist] WHERE markprh_market_id=3".
                sqlCommandStr += " WHERE " + condition;

                try
                {
                    SqlDataReader dr;
                    // Uses the shared sqlEngine field rather than a per-call engine as GetRecord
                    // does.
                    if (!sqlEngine.ReadData(sqlCommandStr, out dr)) throw new Exception("Error in Get function");

                    // Each row goes into its own object, so the objects in the list share no
                    // state.
                    while (dr.Read())
                    {
                        // The parameterless constructor is used; all key values come from the row
                        // itself.
                        market_products_prices_histRecord = new ClsMarket_products_prices_hist();

                        // Same column mapping as GetRecord: a NULL key becomes 0 or new
                        // DateTime(), and a NULL nullable column becomes null.
                        if (!Convert.IsDBNull(dr["markprh_pr_id"]))
                        {
                            market_products_prices_histRecord.markprh_pr_id = Convert.ToInt64(dr["markprh_pr_id"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markprh_pr_id = 0;
                        // Each record's oldData is filled from the row, so its change tracking
                        // starts from the database values.
                        market_products_prices_histRecord.oldData.markprh_pr_id = market_products_prices_histRecord.markprh_pr_id;

                        if (!Convert.IsDBNull(dr["markprh_market_id"]))
                        {
                            market_products_prices_histRecord.markprh_market_id = Convert.ToInt32(dr["markprh_market_id"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markprh_market_id = 0;
                        market_products_prices_histRecord.oldData.markprh_market_id = market_products_prices_histRecord.markprh_market_id;

                        if (!Convert.IsDBNull(dr["markprh_changed_date"]))
                        {
                            market_products_prices_histRecord.markprh_changed_date = Convert.ToDateTime(dr["markprh_changed_date"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markprh_changed_date = new DateTime();
                        market_products_prices_histRecord.oldData.markprh_changed_date = market_products_prices_histRecord.markprh_changed_date;

                        if (!Convert.IsDBNull(dr["markprh_old"]))
                        {
                            market_products_prices_histRecord.markprh_old = Convert.ToDecimal(dr["markprh_old"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markprh_old = null;
                        market_products_prices_histRecord.oldData.markprh_old = market_products_prices_histRecord.markprh_old;

                        if (!Convert.IsDBNull(dr["markprh_new"]))
                        {
                            market_products_prices_histRecord.markprh_new = Convert.ToDecimal(dr["markprh_new"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markprh_new = null;
                        market_products_prices_histRecord.oldData.markprh_new = market_products_prices_histRecord.markprh_new;

                        if (!Convert.IsDBNull(dr["markprh_is_disc"]))
                        {
                            // A byte value out of range raises an exception here, which stops the
                            // loop. The objects already in the list stay there and the method
                            // returns false.
                            market_products_prices_histRecord.markprh_is_disc = Convert.ToByte(dr["markprh_is_disc"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markprh_is_disc = null;
                        market_products_prices_histRecord.oldData.markprh_is_disc = market_products_prices_histRecord.markprh_is_disc;

                        if (!Convert.IsDBNull(dr["markprh_price_before_disk"]))
                        {
                            market_products_prices_histRecord.markprh_price_before_disk = Convert.ToDecimal(dr["markprh_price_before_disk"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markprh_price_before_disk = null;
                        market_products_prices_histRecord.oldData.markprh_price_before_disk = market_products_prices_histRecord.markprh_price_before_disk;

                        if (!Convert.IsDBNull(dr["markprh_expiry_date"]))
                        {
                            market_products_prices_histRecord.markprh_expiry_date = Convert.ToDateTime(dr["markprh_expiry_date"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markprh_expiry_date = null;
                        market_products_prices_histRecord.oldData.markprh_expiry_date = market_products_prices_histRecord.markprh_expiry_date;

                        if (!Convert.IsDBNull(dr["markpr_status"]))
                        {
                            market_products_prices_histRecord.markpr_status = Convert.ToByte(dr["markpr_status"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markpr_status = null;
                        market_products_prices_histRecord.oldData.markpr_status = market_products_prices_histRecord.markpr_status;

                        if (!Convert.IsDBNull(dr["markprh_emp_id"]))
                        {
                            market_products_prices_histRecord.markprh_emp_id = Convert.ToInt64(dr["markprh_emp_id"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markprh_emp_id = null;
                        market_products_prices_histRecord.oldData.markprh_emp_id = market_products_prices_histRecord.markprh_emp_id;

                        if (!Convert.IsDBNull(dr["markprh_p_id"]))
                        {
                            market_products_prices_histRecord.markprh_p_id = Convert.ToInt32(dr["markprh_p_id"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markprh_p_id = null;
                        market_products_prices_histRecord.oldData.markprh_p_id = market_products_prices_histRecord.markprh_p_id;

                        if (!Convert.IsDBNull(dr["markprh_prf_id"]))
                        {
                            market_products_prices_histRecord.markprh_prf_id = Convert.ToInt32(dr["markprh_prf_id"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markprh_prf_id = null;
                        market_products_prices_histRecord.oldData.markprh_prf_id = market_products_prices_histRecord.markprh_prf_id;

                        if (!Convert.IsDBNull(dr["markprh_location_id"]))
                        {
                            market_products_prices_histRecord.markprh_location_id = Convert.ToInt32(dr["markprh_location_id"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markprh_location_id = null;
                        market_products_prices_histRecord.oldData.markprh_location_id = market_products_prices_histRecord.markprh_location_id;

                        // The flags are cleared before the object is added, so every listed object
                        // starts out unchanged.
                        market_products_prices_histRecord.ResetChangesFlags();
                        // Records are added in reader order, so an ORDER BY inside the condition
                        // controls the list order.
                        market_products_prices_histRecords.Add(market_products_prices_histRecord);
                    }


                    // The reader is closed only after all rows have been consumed.
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    // Uses the same debug handling as the other loaders; without
                    // debugExceptionsMode the method returns false with the partial list.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }


            /// <summary>
            /// Reads every row of the table into one in-memory list, using the same per-row mapping
            /// as GetRecords but with no WHERE clause. True with an empty list means the table has
            /// no rows. False means a caught failure, in which case the list holds only the rows
            /// read before the error.
            /// </summary>
            public bool GetAll(out ArrayList market_products_prices_histRecords)
            {
                // The list exists before the query, so callers always receive a list object, even
                // when the result is false.
                market_products_prices_histRecords = new ArrayList();
                ClsMarket_products_prices_hist market_products_prices_histRecord;

                // No filter and no ordering are added, so the row order is whatever the server
                // returns.
                string sqlCommandStr = "SELECT * FROM [market_products_prices_hist]";

                try
                {
                    SqlDataReader dr;
                    // A false from ReadData on the shared engine becomes an exception and is
                    // handled by the catch below.
                    if (!sqlEngine.ReadData(sqlCommandStr, out dr)) throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        // A separate object is created for each row.
                        market_products_prices_histRecord = new ClsMarket_products_prices_hist();

                        // Uses the same DBNull defaults as GetRecords for the keys and the
                        // nullable columns.
                        if (!Convert.IsDBNull(dr["markprh_pr_id"]))
                        {
                            market_products_prices_histRecord.markprh_pr_id = Convert.ToInt64(dr["markprh_pr_id"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markprh_pr_id = 0;
                        market_products_prices_histRecord.oldData.markprh_pr_id = market_products_prices_histRecord.markprh_pr_id;

                        if (!Convert.IsDBNull(dr["markprh_market_id"]))
                        {
                            market_products_prices_histRecord.markprh_market_id = Convert.ToInt32(dr["markprh_market_id"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markprh_market_id = 0;
                        market_products_prices_histRecord.oldData.markprh_market_id = market_products_prices_histRecord.markprh_market_id;

                        if (!Convert.IsDBNull(dr["markprh_changed_date"]))
                        {
                            market_products_prices_histRecord.markprh_changed_date = Convert.ToDateTime(dr["markprh_changed_date"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markprh_changed_date = new DateTime();
                        market_products_prices_histRecord.oldData.markprh_changed_date = market_products_prices_histRecord.markprh_changed_date;

                        if (!Convert.IsDBNull(dr["markprh_old"]))
                        {
                            market_products_prices_histRecord.markprh_old = Convert.ToDecimal(dr["markprh_old"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markprh_old = null;
                        market_products_prices_histRecord.oldData.markprh_old = market_products_prices_histRecord.markprh_old;

                        if (!Convert.IsDBNull(dr["markprh_new"]))
                        {
                            market_products_prices_histRecord.markprh_new = Convert.ToDecimal(dr["markprh_new"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markprh_new = null;
                        market_products_prices_histRecord.oldData.markprh_new = market_products_prices_histRecord.markprh_new;

                        if (!Convert.IsDBNull(dr["markprh_is_disc"]))
                        {
                            market_products_prices_histRecord.markprh_is_disc = Convert.ToByte(dr["markprh_is_disc"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markprh_is_disc = null;
                        market_products_prices_histRecord.oldData.markprh_is_disc = market_products_prices_histRecord.markprh_is_disc;

                        if (!Convert.IsDBNull(dr["markprh_price_before_disk"]))
                        {
                            market_products_prices_histRecord.markprh_price_before_disk = Convert.ToDecimal(dr["markprh_price_before_disk"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markprh_price_before_disk = null;
                        market_products_prices_histRecord.oldData.markprh_price_before_disk = market_products_prices_histRecord.markprh_price_before_disk;

                        if (!Convert.IsDBNull(dr["markprh_expiry_date"]))
                        {
                            market_products_prices_histRecord.markprh_expiry_date = Convert.ToDateTime(dr["markprh_expiry_date"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markprh_expiry_date = null;
                        market_products_prices_histRecord.oldData.markprh_expiry_date = market_products_prices_histRecord.markprh_expiry_date;

                        if (!Convert.IsDBNull(dr["markpr_status"]))
                        {
                            market_products_prices_histRecord.markpr_status = Convert.ToByte(dr["markpr_status"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markpr_status = null;
                        market_products_prices_histRecord.oldData.markpr_status = market_products_prices_histRecord.markpr_status;

                        if (!Convert.IsDBNull(dr["markprh_emp_id"]))
                        {
                            market_products_prices_histRecord.markprh_emp_id = Convert.ToInt64(dr["markprh_emp_id"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markprh_emp_id = null;
                        market_products_prices_histRecord.oldData.markprh_emp_id = market_products_prices_histRecord.markprh_emp_id;

                        if (!Convert.IsDBNull(dr["markprh_p_id"]))
                        {
                            market_products_prices_histRecord.markprh_p_id = Convert.ToInt32(dr["markprh_p_id"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markprh_p_id = null;
                        market_products_prices_histRecord.oldData.markprh_p_id = market_products_prices_histRecord.markprh_p_id;

                        if (!Convert.IsDBNull(dr["markprh_prf_id"]))
                        {
                            market_products_prices_histRecord.markprh_prf_id = Convert.ToInt32(dr["markprh_prf_id"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markprh_prf_id = null;
                        market_products_prices_histRecord.oldData.markprh_prf_id = market_products_prices_histRecord.markprh_prf_id;

                        if (!Convert.IsDBNull(dr["markprh_location_id"]))
                        {
                            market_products_prices_histRecord.markprh_location_id = Convert.ToInt32(dr["markprh_location_id"].ToString());
                        }
                        else
                            market_products_prices_histRecord.markprh_location_id = null;
                        market_products_prices_histRecord.oldData.markprh_location_id = market_products_prices_histRecord.markprh_location_id;

                        // Clears the flags so that each object reports no pending changes.
                        market_products_prices_histRecord.ResetChangesFlags();
                        market_products_prices_histRecords.Add(market_products_prices_histRecord);
                    }

                    // The reader is closed once the loop has consumed every row.
                    dr.Close();
                    if (market_products_prices_histRecords.Count == 0) market_products_prices_histRecord = null;
                    return true;
                }
                catch (Exception ex)
                {
                    // Uses the same debug handling; without debugExceptionsMode the method falls
                    // through to false.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }

            /// <summary>
            /// Builds a "greater than, ascending" condition and passes it, with the out parameter,
            /// to the GetRecord overload that takes a condition string. For colName "markprh_pr_id"
            /// and cmpValue "5" the text is "markprh_pr_id&gt;'5' ORDER BY markprh_pr_id". Because
            /// cmpValue is always quoted, the comparison depends on SQL Server converting the
            /// literal to the column's type.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, out ClsMarket_products_prices_hist nextRecord)
            {
                return GetRecord(colName + ">'" + cmpValue + "' ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Same as the overload above, with sqlCondition joined by AND before the ORDER BY.
            /// With sqlCondition "markprh_market_id=3" the text becomes "markprh_pr_id&gt;'5' AND
            /// markprh_market_id=3 ORDER BY markprh_pr_id".
            /// </summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsMarket_products_prices_hist nextRecord)
            {
                return GetRecord(colName + ">'" + cmpValue + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Mirror of GetNext: it uses less-than with DESC ordering, so the largest value below
            /// cmpValue comes first. For "markprh_pr_id" and "5" the text is "markprh_pr_id&lt;'5'
            /// ORDER BY markprh_pr_id DESC".
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, out ClsMarket_products_prices_hist prevRecord )
            {
                return GetRecord(colName + "<'" + cmpValue + "' ORDER BY " + colName + " DESC", out prevRecord); 
            }

            /// <summary>
            /// Adds sqlCondition to the less-than test with AND, ahead of the descending ORDER BY.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsMarket_products_prices_hist prevRecord)
            {
                return GetRecord(colName + "<'" + cmpValue + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }


            /// <summary>
            /// Queries the whole table ordered by colName ascending and passes the open reader to
            /// the GetRecord overload that reads from a reader. If the query fails, it returns
            /// false with a null record. A false from that overload becomes an exception that is
            /// not caught here, so it reaches the caller whatever the debug flags are.
            /// </summary>
            public bool GetFirst(string colName, out ClsMarket_products_prices_hist firstRecord)
            {
                // The out value is set first so it is null on the early false return.
                firstRecord = null;

                SqlDataReader dr;
                // ReadData runs on the shared sqlEngine, and colName is placed directly into the
                // ORDER BY.
                if (!sqlEngine.ReadData("SELECT * FROM [market_products_prices_hist] ORDER BY " + colName, out dr)) return false;
                if (!GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");
                // Closes the reader after the record has been built from it.
                dr.Close();
                return  true;
            }

            /// <summary>
            /// Same as GetFirst with sqlCondition placed after WHERE, so only matching rows are
            /// ordered and the first one is taken.
            /// </summary>
            public bool GetFirst(string colName, string sqlCondition,  out ClsMarket_products_prices_hist firstRecord)
            {
                firstRecord = null;

                SqlDataReader dr;
                // The condition must be a complete predicate, because it is inserted between WHERE
                // and ORDER BY as given.
                if (!sqlEngine.ReadData("SELECT * FROM [market_products_prices_hist] WHERE "+sqlCondition+" ORDER BY " + colName, out dr)) return false;
                if (!GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");
                dr.Close();
                return  true;
            }

            /// <summary>
            /// Same steps as GetFirst, but orders by colName descending, so the row with the
            /// largest value comes first.
            /// </summary>
            public bool GetLast(string colName, out ClsMarket_products_prices_hist lastRecord)
            {
                lastRecord = null;

                SqlDataReader dr;
                // DESC ordering puts the largest colName value at the front of the reader.
                if (!sqlEngine.ReadData("SELECT * FROM [market_products_prices_hist] ORDER BY " + colName + " DESC", out dr)) return false;
                if (!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
                dr.Close();
                return  true;
            }

            /// <summary>
            /// The filtered form of GetLast: sqlCondition goes after WHERE and the matching rows
            /// are ordered descending.
            /// </summary>
            public bool GetLast(string colName, string sqlCondition,out ClsMarket_products_prices_hist lastRecord)
            {
                lastRecord = null;

                SqlDataReader dr;
                if (!sqlEngine.ReadData("SELECT * FROM [market_products_prices_hist] WHERE "+sqlCondition+" ORDER BY " + colName + " DESC", out dr)) return false;
                if (!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
                dr.Close();
                return  true;
            }

            /// <summary>
            /// Inserts a new row that holds only the columns whose change flags are set, then
            /// records the values as the new baseline. It returns true without touching the
            /// database when no flag is set, true after a successful insert, and false after a
            /// caught failure.
            /// </summary>
            public bool Add()
            {
                string sqlCommandStr;
                // propertyStr collects the column names and valuesStr collects their literals in
                // the same order. Each entry ends with a comma that is trimmed afterwards, so the
                // two lists stay aligned position by position.
                string valuesStr = "";
                string propertyStr = "";

                ArrayList sqlParamsAL = new ArrayList();

                try
                {
                    if (markprh_pr_id_changed)
                    {
                        propertyStr += "markprh_pr_id,";
                        // Every value is written as an N-prefixed string literal and left for SQL
                        // Server to convert to the column type; a markprh_pr_id of 7 becomes N'7'.
                        valuesStr = valuesStr + "N'" + markprh_pr_id.ToString() + "',";
                    }

                    if (markprh_market_id_changed)
                    {
                        propertyStr += "markprh_market_id,";
                        valuesStr = valuesStr + "N'" + markprh_market_id.ToString() + "',";
                    }

                    if (markprh_changed_date_changed)
                    {
                        propertyStr += "markprh_changed_date,";
                        // The key date is written to the whole second in invariant ISO form, the
                        // same form GetRecord uses to look the row up.
                        valuesStr = valuesStr + "N'" + markprh_changed_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "',";
                    }

                    if (markprh_old_changed)
                    {
                        propertyStr += "markprh_old,";
                        // Nullable columns write NULL when they have no value. Decimals use the
                        // invariant culture, so the separator is always a dot: 12.5m becomes
                        // N'12.5', and an empty markprh_old becomes NULL.
                        valuesStr = valuesStr + (markprh_old.HasValue ? "N'" + markprh_old.Value.ToString(CultureInfo.InvariantCulture) + "'," : "NULL,");
                    }

                    if (markprh_new_changed)
                    {
                        propertyStr += "markprh_new,";
                        valuesStr = valuesStr + (markprh_new.HasValue ? "N'" + markprh_new.Value.ToString(CultureInfo.InvariantCulture) + "'," : "NULL,");
                    }

                    if (markprh_is_disc_changed)
                    {
                        propertyStr += "markprh_is_disc,";
                        // A byte? with a value prints as its decimal digits, so 1 becomes N'1'.
                        valuesStr = valuesStr + (markprh_is_disc.HasValue ? "N'" + markprh_is_disc.ToString() + "'," : "NULL,");
                    }

                    if (markprh_price_before_disk_changed)
                    {
                        propertyStr += "markprh_price_before_disk,";
                        valuesStr = valuesStr + (markprh_price_before_disk.HasValue ? "N'" + markprh_price_before_disk.Value.ToString(CultureInfo.InvariantCulture) + "'," : "NULL,");
                    }

                    if (markprh_expiry_date_changed)
                    {
                        propertyStr += "markprh_expiry_date,";
                        // The expiry date keeps milliseconds (".fff"), unlike the key date.
                        valuesStr = valuesStr + (markprh_expiry_date.HasValue ? "N'" + markprh_expiry_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'," : "NULL,");
                    }

                    if (markpr_status_changed)
                    {
                        propertyStr += "markpr_status,";
                        valuesStr = valuesStr + (markpr_status.HasValue ? "N'" + markpr_status.ToString() + "'," : "NULL,");
                    }

                    if (markprh_emp_id_changed)
                    {
                        propertyStr += "markprh_emp_id,";
                        valuesStr = valuesStr + (markprh_emp_id.HasValue ? "N'" + markprh_emp_id.ToString() + "'," : "NULL,");
                    }

                    if (markprh_p_id_changed)
                    {
                        propertyStr += "markprh_p_id,";
                        valuesStr = valuesStr + (markprh_p_id.HasValue ? "N'" + markprh_p_id.ToString() + "'," : "NULL,");
                    }

                    if (markprh_prf_id_changed)
                    {
                        propertyStr += "markprh_prf_id,";
                        valuesStr = valuesStr + (markprh_prf_id.HasValue ? "N'" + markprh_prf_id.ToString() + "'," : "NULL,");
                    }

                    if (markprh_location_id_changed)
                    {
                        propertyStr += "markprh_location_id,";
                        valuesStr = valuesStr + (markprh_location_id.HasValue ? "N'" + markprh_location_id.ToString() + "'," : "NULL,");
                    }

                    // If no column was marked as changed, the method reports success without
                    // building or running a statement.
                    if (propertyStr == "") return true; //no properties were changed

                    // Trims the trailing comma from both lists. With only markprh_pr_id = 7 and
                    // markprh_old = 12.5 marked, the statement becomes "INSERT INTO
                    // [market_products_prices_hist] (markprh_pr_id,markprh_old) VALUES
                    // (N'7',N'12.5')".
                    propertyStr = propertyStr.Substring(0, propertyStr.Length - 1);
                    valuesStr = valuesStr.Substring(0, valuesStr.Length - 1);

                    // Columns that are not listed are left out of the INSERT, so the database
                    // supplies their default or NULL.
                    sqlCommandStr = "INSERT INTO [market_products_prices_hist] (" + propertyStr + ") VALUES (" + valuesStr + ")";

                    if (sqlParamsAL.Count == 0)
                    {
                        // A false from NonQueryCommand becomes an exception, which the catch below
                        // turns into false.
                        if (!sqlEngine.NonQueryCommand(sqlCommandStr))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(sqlCommandStr, sqlParamsAL))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }

                    // After a successful insert, all fields, including unchanged ones, are copied
                    // into oldData, so oldData matches the instance as it now stands.
                    oldData.markprh_pr_id = markprh_pr_id;
                    oldData.markprh_market_id = markprh_market_id;
                    oldData.markprh_changed_date = markprh_changed_date;
                    oldData.markprh_old = markprh_old;
                    oldData.markprh_new = markprh_new;
                    oldData.markprh_is_disc = markprh_is_disc;
                    oldData.markprh_price_before_disk = markprh_price_before_disk;
                    oldData.markprh_expiry_date = markprh_expiry_date;
                    oldData.markpr_status = markpr_status;
                    oldData.markprh_emp_id = markprh_emp_id;
                    oldData.markprh_p_id = markprh_p_id;
                    oldData.markprh_prf_id = markprh_prf_id;
                    oldData.markprh_location_id = markprh_location_id;
                    

                    // Clearing the flags means that calling Add again without new edits returns
                    // true and inserts nothing.
                    ResetChangesFlags();

                    // Replication runs only after a successful insert, and only when both
                    // ClsFenmevik.replicationActive and replicationActive are true. The else
                    // belongs to the inner if and picks between the plain and parameter forms of
                    // Replicate, which receive the same statement text that was executed.
                    if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (sqlParamsAL.Count == 0) Replicate(sqlCommandStr);
                        else Replicate(sqlCommandStr, sqlParamsAL);

                    // True is returned only after the insert, the baseline update and any
                    // replication have finished.
                    return true;

                }
                catch (Exception ex)
                {
                    // Uses the same debug handling as the loaders; without debugExceptionsMode the
                    // method returns false.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                // If the failure happened before the insert succeeded, oldData and the change
                // flags are left as they were, so the same Add can be tried again.
                return false;
            }
        }
    }
