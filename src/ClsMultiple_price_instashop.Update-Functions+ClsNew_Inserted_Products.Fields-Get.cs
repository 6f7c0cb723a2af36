    /*
     * Saves and loads rows of the multiple_price_instashop table, and holds part of
     * ClsNew_Inserted_Products, a change-tracking record for the New_Inserted_Products table.
     * GetRecord, GetRecords and GetAll read rows into ClsMultiple_price_instashop objects. Each
     * value is also copied into the object's OldData snapshot, and the change flags are then
     * cleared. Update and UpdateSqlCommands build one UPDATE from only the fields whose *_changed
     * flag is set, matching on the three id columns. Update runs the statement at once, while
     * UpdateSqlCommands appends it to caller-owned lists for a later batch. After either succeeds,
     * the snapshot takes the current values, the flags are cleared and replication may follow. All
     * of them rely on the enclosing class's sqlEngine, connectionString, debugMode and
     * debugExceptionsMode.
     */
    using System;
    using System.IO;
    using System.Collections;


    using System.Data.SqlClient;
    using System.Windows.Forms;

    public static partial class ClsFenmevik
    {




        public partial class ClsMultiple_price_instashop
        {
            #region Database Functions

            /// <summary>
            /// Writes the pending changes of this object to its row and returns true on success or
            /// when nothing changed. It returns false when building or running the statement fails
            /// and debugExceptionsMode is off.
            /// </summary>
            public bool Update()
            {
                // SET pieces are appended to this prefix, and the WHERE part goes after them.
                string updateQuery = "UPDATE [multiple_price_instashop] SET ";
                // The count of this list decides which NonQueryCommand and Replicate overload is
                // called further down.
                ArrayList transParams = new ArrayList();

                try
                {
                    // Only fields whose changed flag is true add a piece, so columns that were not
                    // touched keep their stored value in the database.
                    string updates = "";
                    // A null value becomes the SQL literal null. Any other value is embedded as an
                    // N'...' string literal in its default string form, which the server converts
                    // to the column type. For example, a price of 12.5 flagged as changed adds
                    // "mpi_p_price=N'12.5',".
                    if (mpi_p_id_changed)
                        if (mpi_p_id == null)
                        {
                            updates += "mpi_p_id=null,";
                        }
                        else
                            updates += "mpi_p_id=N'" + mpi_p_id + "',";
                    if (mpi_market_Location_id_changed)
                        if (mpi_market_Location_id == null)
                        {
                            updates += "mpi_market_Location_id=null,";
                        }
                        else
                            updates += "mpi_market_Location_id=N'" + mpi_market_Location_id + "',";
                    if (mpi_market_id_changed)
                        if (mpi_market_id == null)
                        {
                            updates += "mpi_market_id=null,";
                        }
                        else
                            updates += "mpi_market_id=N'" + mpi_market_id + "',";
                    if (mpi_p_price_changed)
                        if (mpi_p_price == null)
                        {
                            updates += "mpi_p_price=null,";
                        }
                        else
                            updates += "mpi_p_price=N'" + mpi_p_price + "',";
                    // Dates are written with a fixed invariant pattern down to milliseconds, so
                    // the text does not depend on the machine's culture settings.
                    if (mpi_Creation_date_changed)
                        if (mpi_Creation_date == null)
                        {
                            updates += "mpi_Creation_date=null,";
                        }
                        else
                            updates += "mpi_Creation_date=N'" + mpi_Creation_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    if (mpi_Last_updatedate_changed)
                        if (mpi_Last_updatedate == null)
                        {
                            updates += "mpi_Last_updatedate=null,";
                        }
                        else
                            updates += "mpi_Last_updatedate=N'" + mpi_Last_updatedate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    if (mpi_discount_price_changed)
                        if (mpi_discount_price == null)
                        {
                            updates += "mpi_discount_price=null,";
                        }
                        else
                            updates += "mpi_discount_price=N'" + mpi_discount_price + "',";
                    if (mpi_status_changed)
                        if (mpi_status == null)
                        {
                            updates += "mpi_status=null,";
                        }
                        else
                            updates += "mpi_status=N'" + mpi_status + "',";


                    // With no changed field, the method returns true before any database call,
                    // replication, snapshot copy or flag reset.
                    if (updates == "")
                        return true;
                    updateQuery += updates;
                    // Every piece ends with a comma, so the last one is always trimmed. For
                    // example, "SET mpi_status=N'1'," becomes "SET mpi_status=N'1'".
                    if (updateQuery[updateQuery.Length - 1] == ',')
                        updateQuery = updateQuery.Substring(0, updateQuery.Length - 1);

                    // The row is matched on the current values of the three id fields, each quoted
                    // and joined with " AND ".
                    string wherePart = " WHERE ";
                    wherePart += "mpi_p_id=" + "'" + mpi_p_id + "'" + " AND ";
                    wherePart += "mpi_market_Location_id=" + "'" + mpi_market_Location_id + "'" + " AND ";
                    wherePart += "mpi_market_id=" + "'" + mpi_market_id + "'" + " AND ";

                    // This drops the trailing " AND " (five characters). For example, " WHERE
                    // mpi_p_id='7' AND mpi_market_Location_id='3' AND mpi_market_id='2' AND " ends
                    // at "'2'" after trimming.
                    wherePart = wherePart.Substring(0, wherePart.Length - 5);
                    updateQuery = updateQuery + wherePart;

                    // With an empty parameter list the plain overload runs the text as it is;
                    // otherwise the list is passed along with it.
                    if (transParams.Count == 0)
                    {
                        // A false result from the engine becomes an exception, so it reaches the
                        // catch block and the method returns false instead of going on to the
                        // snapshot copy.
                        if (!sqlEngine.NonQueryCommand(updateQuery))
                            throw new Exception("Error in Update function");

                    }
                    else if (!sqlEngine.NonQueryCommand(updateQuery, transParams))
                        throw new Exception("Error in Update function");


                    // The snapshot is refreshed only after the statement succeeded. On failure
                    // these lines are skipped, so the flags still mark the change and a retry
                    // rebuilds the same SET list.
                    oldData.mpi_p_id = mpi_p_id;
                    oldData.mpi_market_Location_id = mpi_market_Location_id;
                    oldData.mpi_market_id = mpi_market_id;
                    oldData.mpi_p_price = mpi_p_price;
                    oldData.mpi_Creation_date = mpi_Creation_date;
                    oldData.mpi_Last_updatedate = mpi_Last_updatedate;
                    oldData.mpi_discount_price = mpi_discount_price;
                    oldData.mpi_status = mpi_status;


                    // Clearing the flags makes the next Update send only changes made after this
                    // point.
                    ResetChangesFlags();
                    // Replication needs both the global switch on ClsFenmevik and this class's own
                    // static switch to be true. It receives exactly the statement text that was
                    // executed.
                    if (ClsFenmevik.replicationActive)
                        if (replicationActive)
                            if (transParams.Count == 0)
                                ClsFenmevik.Replicate(updateQuery);
                            else
                                ClsFenmevik.Replicate(updateQuery, transParams);
                    return true;
                }
                catch (Exception ex)
                {
                    // In debugMode the message is shown in a dialog. In debugExceptionsMode the
                    // exception is rethrown; otherwise control falls through to return false.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }

            /// <summary>
            /// Builds the same UPDATE as Update but does not run it. It appends the statement and
            /// its parameter list to the caller's lists, which the caller runs later, presumably as
            /// one batch.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string updateQuery = "UPDATE [multiple_price_instashop] SET ";
                ArrayList transParams = new ArrayList();

                try
                {
                    string updates = "";
                    if (mpi_p_id_changed)
                        if (mpi_p_id == null)
                        {
                            updates += "mpi_p_id=null,";
                        }
                        else
                            updates += "mpi_p_id=N'" + mpi_p_id + "',";
                    if (mpi_market_Location_id_changed)
                        if (mpi_market_Location_id == null)
                        {
                            updates += "mpi_market_Location_id=null,";
                        }
                        else
                            updates += "mpi_market_Location_id=N'" + mpi_market_Location_id + "',";
                    if (mpi_market_id_changed)
                        if (mpi_market_id == null)
                        {
                            updates += "mpi_market_id=null,";
                        }
                        else
                            updates += "mpi_market_id=N'" + mpi_market_id + "',";
                    if (mpi_p_price_changed)
                        if (mpi_p_price == null)
                        {
                            updates += "mpi_p_price=null,";
                        }
                        else
                            updates += "mpi_p_price=N'" + mpi_p_price + "',";
                    if (mpi_Creation_date_changed)
                        if (mpi_Creation_date == null)
                        {
                            updates += "mpi_Creation_date=null,";
                        }
                        else
                            updates += "mpi_Creation_date=N'" + mpi_Creation_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    if (mpi_Last_updatedate_changed)
                        if (mpi_Last_updatedate == null)
                        {
                            updates += "mpi_Last_updatedate=null,";
                        }
                        else
                            updates += "mpi_Last_updatedate=N'" + mpi_Last_updatedate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    if (mpi_discount_price_changed)
                        if (mpi_discount_price == null)
                        {
                            updates += "mpi_discount_price=null,";
                        }
                        else
                            updates += "mpi_discount_price=N'" + mpi_discount_price + "',";
                    if (mpi_status_changed)
                        if (mpi_status == null)
                        {
                            updates += "mpi_status=null,";
                        }
                        else
                            updates += "mpi_status=N'" + mpi_status + "',";


                    // When nothing changed, nothing is appended, so the two caller lists keep the
                    // same length and stay paired.
                    if (updates == "")
                        return true;
                    // The trailing-comma trim and the WHERE construction below match Update step
                    // for step.
                    updateQuery += updates;
                    if (updateQuery[updateQuery.Length - 1] == ',')
                        updateQuery = updateQuery.Substring(0, updateQuery.Length - 1);

                    string wherePart = " WHERE ";
                    wherePart += "mpi_p_id=" + "'" + mpi_p_id + "'" + " AND ";
                    wherePart += "mpi_market_Location_id=" + "'" + mpi_market_Location_id + "'" + " AND ";
                    wherePart += "mpi_market_id=" + "'" + mpi_market_id + "'" + " AND ";

                    wherePart = wherePart.Substring(0, wherePart.Length - 5);
                    updateQuery = updateQuery + wherePart;


                    // The query and its parameter list are added together, so index i of
                    // transactions always belongs with index i of parameters.
                    transactions.Add(updateQuery);
                    parameters.Add(transParams);
                    // The snapshot and flags are updated as soon as the command is queued, before
                    // the caller runs it. Once queued, the object no longer reports these changes
                    // even if the batch later fails.
                    oldData.mpi_p_id = mpi_p_id;
                    oldData.mpi_market_Location_id = mpi_market_Location_id;
                    oldData.mpi_market_id = mpi_market_id;
                    oldData.mpi_p_price = mpi_p_price;
                    oldData.mpi_Creation_date = mpi_Creation_date;
                    oldData.mpi_Last_updatedate = mpi_Last_updatedate;
                    oldData.mpi_discount_price = mpi_discount_price;
                    oldData.mpi_status = mpi_status;


                    ResetChangesFlags();
                    // The replication command is built from the same text and receives the
                    // caller's lists by reference, so it can be added to the same batch.
                    if (ClsFenmevik.replicationActive)
                        if (replicationActive)
                            if (transParams.Count == 0)
                                ClsFenmevik.ReplicateSqlCommands(updateQuery, ref transactions, ref parameters);
                            else
                                ClsFenmevik.ReplicateSqlCommands(updateQuery, transParams, ref transactions, ref parameters);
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
            /// This static switch is shared by every instance of this class. Setting it to false
            /// stops replication from Update and UpdateSqlCommands for this table only.
            /// </summary>
            public static bool replicationActive = true;

            #endregion
            #region Column Names

            /// <summary>
            /// Returns the fixed column names as strings, so callers can build condition text for
            /// the Functions methods without typing literals.
            /// </summary>
            public static class Column_Names
            {
                public static string mpi_p_id
                {
                    get { return "mpi_p_id"; }
                }
                public static string mpi_market_Location_id
                {
                    get { return "mpi_market_Location_id"; }
                }
                public static string mpi_market_id
                {
                    get { return "mpi_market_id"; }
                }
                public static string mpi_p_price
                {
                    get { return "mpi_p_price"; }
                }
                public static string mpi_Creation_date
                {
                    get { return "mpi_Creation_date"; }
                }
                public static string mpi_Last_updatedate
                {
                    get { return "mpi_Last_updatedate"; }
                }
                public static string mpi_discount_price
                {
                    get { return "mpi_discount_price"; }
                }
                public static string mpi_status
                {
                    get { return "mpi_status"; }
                }

            }

            #endregion
            #region OldData Class

            /// <summary>
            /// Keeps the values last loaded from or saved to the database. The three id fields are
            /// plain ints defaulting to 0; the other fields are nullable and default to null.
            /// </summary>
            [Serializable]
            class OldData
            {
                public int mpi_p_id = 0;
                public int mpi_market_Location_id = 0;
                public int mpi_market_id = 0;
                public decimal? mpi_p_price = null;
                public DateTime? mpi_Creation_date = null;
                public DateTime? mpi_Last_updatedate = null;
                public decimal? mpi_discount_price = null;
                public byte? mpi_status = null;
            }

            #endregion
            #region Functions Class

            /// <summary>
            /// Static loaders that build ClsMultiple_price_instashop objects from query results,
            /// each filled the same way field by field.
            /// </summary>
            public static class Functions
            {
                /// <summary>
                /// Loads the first row matching condition. It returns true with a filled object,
                /// true with null when no row matches, and false with null on failure.
                /// </summary>
                public static bool GetRecord(string condition, out ClsMultiple_price_instashop multiple_price_instashop)
                {
                    multiple_price_instashop = new ClsMultiple_price_instashop();
                    string queryString = "SELECT * FROM [multiple_price_instashop]";
                    GenericDBEngine.SqlEngine sqlEngine;
                    // The condition is appended as raw SQL after WHERE, so it must be a complete,
                    // valid expression. An empty string leaves a bare WHERE with nothing after it.
                    queryString += " WHERE " + condition;
                    try
                    {
                        // This method builds its own engine from connectionString, while
                        // GetRecords and GetAll use the shared sqlEngine.
                        sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                        if (!sqlEngine.ReadData(queryString, out SqlDataReader dr))
                            throw new Exception("Error in Get function");
                        // Only the first row is read; any further matches are ignored.
                        if (dr.Read())
                        {
                            // Each column is read through its string form and parsed. A DBNull id
                            // becomes 0, and the value is then mirrored into oldData so the
                            // snapshot matches what was loaded.
                            if (!Convert.IsDBNull(dr["mpi_p_id"]))
                            {
                                multiple_price_instashop.mpi_p_id = Convert.ToInt32(dr["mpi_p_id"].ToString());
                            }
                            else
                                multiple_price_instashop.mpi_p_id = 0;
                            multiple_price_instashop.oldData.mpi_p_id = multiple_price_instashop.mpi_p_id;
                            if (!Convert.IsDBNull(dr["mpi_market_Location_id"]))
                            {
                                multiple_price_instashop.mpi_market_Location_id = Convert.ToInt32(dr["mpi_market_Location_id"].ToString());
                            }
                            else
                                multiple_price_instashop.mpi_market_Location_id = 0;
                            multiple_price_instashop.oldData.mpi_market_Location_id = multiple_price_instashop.mpi_market_Location_id;
                            if (!Convert.IsDBNull(dr["mpi_market_id"]))
                            {
                                multiple_price_instashop.mpi_market_id = Convert.ToInt32(dr["mpi_market_id"].ToString());
                            }
                            else
                                multiple_price_instashop.mpi_market_id = 0;
                            multiple_price_instashop.oldData.mpi_market_id = multiple_price_instashop.mpi_market_id;
                            if (!Convert.IsDBNull(dr["mpi_p_price"]))
                            {
                                // Convert.ToDecimal on a string parses with the current culture.
                                // The same applies to the date and byte conversions below.
                                multiple_price_instashop.mpi_p_price = Convert.ToDecimal(dr["mpi_p_price"].ToString());
                            }
                            else
                                multiple_price_instashop.mpi_p_price = null;
                            multiple_price_instashop.oldData.mpi_p_price = multiple_price_instashop.mpi_p_price;
                            if (!Convert.IsDBNull(dr["mpi_Creation_date"]))
                            {
                                multiple_price_instashop.mpi_Creation_date = Convert.ToDateTime(dr["mpi_Creation_date"].ToString());
                            }
                            else
                                multiple_price_instashop.mpi_Creation_date = null;
                            multiple_price_instashop.oldData.mpi_Creation_date = multiple_price_instashop.mpi_Creation_date;
                            if (!Convert.IsDBNull(dr["mpi_Last_updatedate"]))
                            {
                                multiple_price_instashop.mpi_Last_updatedate = Convert.ToDateTime(dr["mpi_Last_updatedate"].ToString());
                            }
                            else
                                multiple_price_instashop.mpi_Last_updatedate = null;
                            multiple_price_instashop.oldData.mpi_Last_updatedate = multiple_price_instashop.mpi_Last_updatedate;
                            if (!Convert.IsDBNull(dr["mpi_discount_price"]))
                            {
                                multiple_price_instashop.mpi_discount_price = Convert.ToDecimal(dr["mpi_discount_price"].ToString());
                            }
                            else
                                multiple_price_instashop.mpi_discount_price = null;
                            multiple_price_instashop.oldData.mpi_discount_price = multiple_price_instashop.mpi_discount_price;
                            if (!Convert.IsDBNull(dr["mpi_status"]))
                            {
                                multiple_price_instashop.mpi_status = Convert.ToByte(dr["mpi_status"].ToString());
                            }
                            else
                                multiple_price_instashop.mpi_status = null;
                            multiple_price_instashop.oldData.mpi_status = multiple_price_instashop.mpi_status;


                            // Runs after every field has been assigned, so the loaded object
                            // starts with no pending changes.
                            multiple_price_instashop.ResetChangesFlags();
                        }
                        else multiple_price_instashop = null;
                        // The reader is closed on both the found and the not-found path before
                        // returning.
                        dr.Close();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode) MessageBox.Show(ex.Message);
                        if (debugExceptionsMode) throw ex;
                    }

                    // Reached only after a caught exception, so the caller never gets a
                    // half-filled object together with a false result.
                    multiple_price_instashop = null;
                    return false;
                }
                /// <summary>
                /// Loads every row matching condition into a list of ClsMultiple_price_instashop.
                /// Zero matches give true and an empty list.
                /// </summary>
                public static bool GetRecords(string condition, out ArrayList multiple_price_instashopRecords)
                {
                    multiple_price_instashopRecords = new ArrayList();
                    ClsMultiple_price_instashop multiple_price_instashop;
                    string queryString = "SELECT * FROM [multiple_price_instashop]";
                    // As in GetRecord, the condition is spliced in as raw SQL text.
                    queryString += " WHERE " + condition;
                    try
                    {
                        if (!sqlEngine.ReadData(queryString, out SqlDataReader dr))
                            throw new Exception("Error in Get function");
                        // A fresh object is created for each row, so no values carry over from one
                        // record to the next.
                        while (dr.Read())
                        {
                            multiple_price_instashop = new ClsMultiple_price_instashop();
                            if (!Convert.IsDBNull(dr["mpi_p_id"]))
                            {
                                multiple_price_instashop.mpi_p_id = Convert.ToInt32(dr["mpi_p_id"].ToString());
                            }
                            else
                                multiple_price_instashop.mpi_p_id = 0;
                            multiple_price_instashop.oldData.mpi_p_id = multiple_price_instashop.mpi_p_id;
                            if (!Convert.IsDBNull(dr["mpi_market_Location_id"]))
                            {
                                multiple_price_instashop.mpi_market_Location_id = Convert.ToInt32(dr["mpi_market_Location_id"].ToString());
                            }
                            else
                                multiple_price_instashop.mpi_market_Location_id = 0;
                            multiple_price_instashop.oldData.mpi_market_Location_id = multiple_price_instashop.mpi_market_Location_id;
                            if (!Convert.IsDBNull(dr["mpi_market_id"]))
                            {
                                multiple_price_instashop.mpi_market_id = Convert.ToInt32(dr["mpi_market_id"].ToString());
                            }
                            else
                                multiple_price_instashop.mpi_market_id = 0;
                            multiple_price_instashop.oldData.mpi_market_id = multiple_price_instashop.mpi_market_id;
                            if (!Convert.IsDBNull(dr["mpi_p_price"]))
                            {
                                multiple_price_instashop.mpi_p_price = Convert.ToDecimal(dr["mpi_p_price"].ToString());
                            }
                            else
                                multiple_price_instashop.mpi_p_price = null;
                            multiple_price_instashop.oldData.mpi_p_price = multiple_price_instashop.mpi_p_price;
                            if (!Convert.IsDBNull(dr["mpi_Creation_date"]))
                            {
                                multiple_price_instashop.mpi_Creation_date = Convert.ToDateTime(dr["mpi_Creation_date"].ToString());
                            }
                            else
                                multiple_price_instashop.mpi_Creation_date = null;
                            multiple_price_instashop.oldData.mpi_Creation_date = multiple_price_instashop.mpi_Creation_date;
                            if (!Convert.IsDBNull(dr["mpi_Last_updatedate"]))
                            {
                                multiple_price_instashop.mpi_Last_updatedate = Convert.ToDateTime(dr["mpi_Last_updatedate"].ToString());
                            }
                            else
                                multiple_price_instashop.mpi_Last_updatedate = null;
                            multiple_price_instashop.oldData.mpi_Last_updatedate = multiple_price_instashop.mpi_Last_updatedate;
                            if (!Convert.IsDBNull(dr["mpi_discount_price"]))
                            {
                                multiple_price_instashop.mpi_discount_price = Convert.ToDecimal(dr["mpi_discount_price"].ToString());
                            }
                            else
                                multiple_price_instashop.mpi_discount_price = null;
                            multiple_price_instashop.oldData.mpi_discount_price = multiple_price_instashop.mpi_discount_price;
                            if (!Convert.IsDBNull(dr["mpi_status"]))
                            {
                                multiple_price_instashop.mpi_status = Convert.ToByte(dr["mpi_status"].ToString());
                            }
                            else
                                multiple_price_instashop.mpi_status = null;
                            multiple_price_instashop.oldData.mpi_status = multiple_price_instashop.mpi_status;

                            // Clearing the flags before the object is added makes every listed
                            // record start unchanged.
                            multiple_price_instashop.ResetChangesFlags();
                            multiple_price_instashopRecords.Add(multiple_price_instashop);
                        }
                        dr.Close();
                        // On success the list is never null, though it may be empty. Check the
                        // return value before relying on its contents.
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
                /// Same as GetRecords but without a WHERE clause, so every row of the table is
                /// loaded.
                /// </summary>
                public static bool GetAll(out ArrayList multiple_price_instashopRecords)
                {
                    multiple_price_instashopRecords = new ArrayList();
                    ClsMultiple_price_instashop multiple_price_instashop;
                    string queryString = "SELECT * FROM [multiple_price_instashop]";
                    try
                    {
                        // Uses the shared sqlEngine; a false result is turned into an exception,
                        // giving a false return.
                        if (!sqlEngine.ReadData(queryString, out SqlDataReader dr))
                            throw new Exception("Error in Get function");
                        while (dr.Read())
                        {
                            multiple_price_instashop = new ClsMultiple_price_instashop();
                            if (!Convert.IsDBNull(dr["mpi_p_id"]))
                            {
                                multiple_price_instashop.mpi_p_id = Convert.ToInt32(dr["mpi_p_id"].ToString());
                            }
                            else
                                multiple_price_instashop.mpi_p_id = 0;
                            multiple_price_instashop.oldData.mpi_p_id = multiple_price_instashop.mpi_p_id;
                            if (!Convert.IsDBNull(dr["mpi_market_Location_id"]))
                            {
                                multiple_price_instashop.mpi_market_Location_id = Convert.ToInt32(dr["mpi_market_Location_id"].ToString());
                            }
                            else
                                multiple_price_instashop.mpi_market_Location_id = 0;
                            multiple_price_instashop.oldData.mpi_market_Location_id = multiple_price_instashop.mpi_market_Location_id;
                            if (!Convert.IsDBNull(dr["mpi_market_id"]))
                            {
                                multiple_price_instashop.mpi_market_id = Convert.ToInt32(dr["mpi_market_id"].ToString());
                            }
                            else
                                multiple_price_instashop.mpi_market_id = 0;
                            multiple_price_instashop.oldData.mpi_market_id = multiple_price_instashop.mpi_market_id;
                            if (!Convert.IsDBNull(dr["mpi_p_price"]))
                            {
                                multiple_price_instashop.mpi_p_price = Convert.ToDecimal(dr["mpi_p_price"].ToString());
                            }
                            else
                                multiple_price_instashop.mpi_p_price = null;
                            multiple_price_instashop.oldData.mpi_p_price = multiple_price_instashop.mpi_p_price;
                            if (!Convert.IsDBNull(dr["mpi_Creation_date"]))
                            {
                                multiple_price_instashop.mpi_Creation_date = Convert.ToDateTime(dr["mpi_Creation_date"].ToString());
                            }
                            else
                                multiple_price_instashop.mpi_Creation_date = null;
                            multiple_price_instashop.oldData.mpi_Creation_date = multiple_price_instashop.mpi_Creation_date;
                            if (!Convert.IsDBNull(dr["mpi_Last_updatedate"]))
                            {
                                multiple_price_instashop.mpi_Last_updatedate = Convert.ToDateTime(dr["mpi_Last_updatedate"].ToString());
                            }
                            else
                                multiple_price_instashop.mpi_Last_updatedate = null;
                            multiple_price_instashop.oldData.mpi_Last_updatedate = multiple_price_instashop.mpi_Last_updatedate;
                            if (!Convert.IsDBNull(dr["mpi_discount_price"]))
                            {
                                multiple_price_instashop.mpi_discount_price = Convert.ToDecimal(dr["mpi_discount_price"].ToString());
                            }
                            else
                                multiple_price_instashop.mpi_discount_price = null;
                            multiple_price_instashop.oldData.mpi_discount_price = multiple_price_instashop.mpi_discount_price;
                            if (!Convert.IsDBNull(dr["mpi_status"]))
                            {
                                multiple_price_instashop.mpi_status = Convert.ToByte(dr["mpi_status"].ToString());
                            }
                            else
                                multiple_price_instashop.mpi_status = null;
                            multiple_price_instashop.oldData.mpi_status = multiple_price_instashop.mpi_status;

                            multiple_price_instashop.ResetChangesFlags();
                            multiple_price_instashopRecords.Add(multiple_price_instashop);
                        }
                        dr.Close();
                        if (multiple_price_instashopRecords.Count == 0)
                            multiple_price_instashop = null;
                        // An empty table still returns true, with an empty list.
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
            #endregion




        }






        [Serializable]
        public partial class ClsNew_Inserted_Products
        {
            #region Class Properties

            /// <summary>
            /// Backing fields for the public properties below. The two long ids are not nullable,
            /// while the other three are.
            /// </summary>
            private long df_id;
            private long df_ep_id;
            private int? df_pr_id;
            private int? df_prf_id;
            private byte? df_status;



            /// <summary>
            /// The default select over the whole table, readable and replaceable through
            /// BasicQueryString.
            /// </summary>
            private string basicQueryString = "SELECT * FROM [New_Inserted_Products]";
            /// <summary>
            /// Each entry is a query string passed to sqlEngine.DataExists by DependanciesExist.
            /// Fill it before calling that method.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();


            /// <summary>
            /// Set by the property setters below and cleared together by ResetChangesFlags.
            /// </summary>
            public bool id_changed = false;
            public bool ep_id_changed = false;
            public bool pr_id_changed = false;
            public bool prf_id_changed = false;
            public bool status_changed = false;


            /// <summary>
            /// Last known values; the nullable setters compare an incoming value with it to decide
            /// whether anything changed.
            /// </summary>
            private OldData oldData = new OldData();
            #endregion


            #region Constructor

            /// <summary>
            /// Leaves every field at its default, with no flags raised.
            /// </summary>
            public ClsNew_Inserted_Products()
            {
            }

            /// <summary>
            /// Assigns through the id property, which also stores the value in oldData and raises
            /// no change flag.
            /// </summary>
            public ClsNew_Inserted_Products(long id)
            {
                this.id = id;
            }

            #endregion


            #region Database Functions



            /// <summary>
            /// Reports whether any relationship check finds rows. The return value only says
            /// whether the checks could be run.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                // The out value starts true, so an empty relationshipChecks list returns true with
                // dependancyExists still true.
                dependancyExists = true;
                try
                {
                    foreach (string relationshipCheck in relationshipChecks)
                    {
                        // If a check cannot be run, the method returns false at once, and the out
                        // value is whatever DataExists left in it.
                        if (!sqlEngine.DataExists(relationshipCheck, out dependancyExists))
                            return false;

                        // Stops at the first check that finds data; the later checks are not run.
                        if (dependancyExists)
                            return true;

                    }
                    // Reached only when every check ran and none found data, so dependancyExists
                    // holds false from the last check.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }



            #endregion


            #region Helper Functions



            /// <summary>
            /// Returns the table name rather than any field values.
            /// </summary>
            public override string ToString()
            {
                return "New_Inserted_Products";
            }



            #endregion




            #region Properties


            public string BasicQueryString
            {
                get { return basicQueryString; }
                set { basicQueryString = value; }
            }
            /// <summary>
            /// Writes both the backing field and oldData but raises no id_changed flag.
            /// </summary>
            public long id
            {
                set
                {
                    df_id = value;
                    oldData.id = value;

                }
                get { return df_id; }
            }
            /// <summary>
            /// Raises ep_id_changed on every assignment, even when the new value equals the old
            /// one.
            /// </summary>
            public long ep_id
            {
                set
                {
                    df_ep_id = value;
                    oldData.ep_id = value;
                    ep_id_changed = true;

                }
                get { return df_ep_id; }
            }
            /// <summary>
            /// Stores and flags the value only when it differs from oldData.pr_id, with nulls
            /// compared as equal. For example, with oldData.pr_id at 5, assigning 5 does nothing,
            /// while assigning 7 stores 7 in both places and raises the flag.
            /// </summary>
            public int? pr_id
            {
                set
                {
                    if (oldData.pr_id != value)
                    {
                        df_pr_id = value;
                        oldData.pr_id = value;
                        pr_id_changed = true;

                    }
                }
                get { return df_pr_id; }
            }
            /// <summary>
            /// Same rule as pr_id: nothing is stored and no flag is raised unless the value differs
            /// from oldData.prf_id.
            /// </summary>
            public int? prf_id
            {
                set
                {
                    if (oldData.prf_id != value)
                    {
                        df_prf_id = value;
                        oldData.prf_id = value;
                        prf_id_changed = true;

                    }
                }
                get { return df_prf_id; }
            }
            /// <summary>
            /// Same rule as pr_id, compared against oldData.status.
            /// </summary>
            public byte? status
            {
                set
                {
                    if (oldData.status != value)
                    {
                        df_status = value;
                        oldData.status = value;
                        status_changed = true;

                    }
                }
                get { return df_status; }
            }


            #endregion


            #region Changes Reset

            /// <summary>
            /// Clears all five flags and leaves the values and oldData untouched.
            /// </summary>
            public void ResetChangesFlags()
            {
                {
                    id_changed = false;
                    ep_id_changed = false;
                    pr_id_changed = false;
                    prf_id_changed = false;
                    status_changed = false;

                }
            }
            #endregion





            #region Private Functions


            /// <summary>
            /// Reads one row from a reader the caller owns and returns a new object; it does not
            /// use this instance's own fields. The reader is advanced but not closed.
            /// </summary>
            public bool GetRecord(SqlDataReader dr, out ClsNew_Inserted_Products New_Inserted_Products)
            {

                New_Inserted_Products = new ClsNew_Inserted_Products();
                try
                {
                    // No remaining row gives true with a null result.
                    if (dr.Read())
                    {
                        // A DBNull id or ep_id becomes 0, while the nullable columns map DBNull to
                        // null.
                        if (!Convert.IsDBNull(dr["id"]))
                        {
                            New_Inserted_Products.id = Convert.ToInt64(dr["id"].ToString());
                        }
                        else
                            New_Inserted_Products.id = 0;
                        New_Inserted_Products.oldData.id = New_Inserted_Products.id;
                        if (!Convert.IsDBNull(dr["ep_id"]))
                        {
                            New_Inserted_Products.ep_id = Convert.ToInt64(dr["ep_id"].ToString());
                        }
                        else
                            New_Inserted_Products.ep_id = 0;
                        New_Inserted_Products.oldData.ep_id = New_Inserted_Products.ep_id;
                        if (!Convert.IsDBNull(dr["pr_id"]))
                        {
                            New_Inserted_Products.pr_id = Convert.ToInt32(dr["pr_id"].ToString());
                        }
                        else
                            New_Inserted_Products.pr_id = null;
                        New_Inserted_Products.oldData.pr_id = New_Inserted_Products.pr_id;
                        if (!Convert.IsDBNull(dr["prf_id"]))
                        {
                            New_Inserted_Products.prf_id = Convert.ToInt32(dr["prf_id"].ToString());
                        }
                        else
                            New_Inserted_Products.prf_id = null;
                        New_Inserted_Products.oldData.prf_id = New_Inserted_Products.prf_id;
                        if (!Convert.IsDBNull(dr["status"]))
                        {
                            New_Inserted_Products.status = Convert.ToByte(dr["status"].ToString());
                        }
                        else
                            New_Inserted_Products.status = null;
                        // After this line, oldData mirrors every loaded value.
                        New_Inserted_Products.oldData.status = New_Inserted_Products.status;

                        // Clears the flags raised by the ep_id and nullable setters during
                        // loading.
                        New_Inserted_Products.ResetChangesFlags();
                    }
                    else New_Inserted_Products = null;
                    // Returns true for both a found row and no row; only a caught exception leads
                    // to false.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }

                // Reached only after a caught exception, so the caller never gets a half-filled
                // object together with a false result.
                New_Inserted_Products = null;
                return false;
            }




            #endregion



        }





    }



