/*
 * Builds change-tracked UPDATE statements for the Pull_file_logs table and loads its rows into
 * ClsPull_file_logs objects. UpdateSqlCommands turns the changed flags into one UPDATE text plus a
 * parameter list and appends both to caller-owned ArrayLists at matching positions. It then copies
 * the current values into oldData, clears the flags and, when both replication switches are on,
 * passes the same command to ClsFenmevik.ReplicateSqlCommands. The Functions readers run SELECT *
 * with an optional caller-written WHERE text, map each column with a DBNull fallback, mirror each
 * value into oldData and clear the flags. Each method returns false on an exception unless
 * debugExceptionsMode rethrows it.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;

public static partial class ClsFenmevik
{
    #region Pull_file_logs

    public partial class ClsPull_file_logs
    {
        #region Properties

        /// <summary>
        /// Gives each table column name as a string property, for instance when writing the
        /// condition text passed to GetRecord or GetRecords; each getter returns the same text as
        /// its own property name.
        /// </summary>
        public static class Column_Names
        {
            public static String pfl_filename { get { return "pfl_filename"; } }
            public static String pfl_market_id { get { return "pfl_market_id"; } }
            public static String pfl_emp_id { get { return "pfl_emp_id"; } }
            public static String pfl_pulldate { get { return "pfl_pulldate"; } }
            public static String pfl_fileLastModifiedDate { get { return "pfl_fileLastModifiedDate"; } }
            public static String pfl_productcount { get { return "pfl_productcount"; } }
            public static String pfl_priceChangeOrNewCount { get { return "pfl_priceChangeOrNewCount"; } }
            public static String pfl_format { get { return "pfl_format"; } }
        }        

        #endregion

        #region Update                                        

        /// <summary>
        /// Old Data Holder
        /// </summary>
        [Serializable]
        private class OldData
        {
            /// <summary>
            /// Holds the last loaded or queued value of every column; GetRecord, GetRecords, GetAll
            /// and UpdateSqlCommands fill it field by field, and the nullable fields match the
            /// columns that the readers map to null on DBNull.
            /// </summary>
            public string pfl_filename;
            /// <summary>
            /// Starts at 0, the same value the readers store when pfl_market_id is DBNull, so an
            /// empty snapshot and a NULL column give the same number.
            /// </summary>
            public int pfl_market_id = 0;
            public long? pfl_emp_id = null;
            /// <summary>
            /// default(DateTime) is also what the readers store for a NULL pull date, so the two
            /// cases cannot be told apart from this field.
            /// </summary>
            public DateTime pfl_pulldate = default(DateTime);
            public DateTime? pfl_fileLastModifiedDate = null;
            public int? pfl_productcount = null;
            public int? pfl_priceChangeOrNewCount = null;
            public int? pfl_format = null;
            
        }
        #endregion             

        #region Update and Replication Methods

        /// <summary>
        /// Replication activation flag
        /// </summary>
        public static bool replicationActive = true;

        /// <summary>
        /// Queues an UPDATE for this row when at least one column's changed flag is set and returns
        /// true; when none is set it returns true and adds nothing. The statement text goes into
        /// transactions and its SqlParameter list into parameters, at the same position in both, so
        /// whoever runs them must read the two lists in step. When replication is enabled,
        /// ReplicateSqlCommands receives the same two lists by reference.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            // The SET fragments are appended to this prefix only once at least one changed column
            // has been found.
            string sqlCommand = "UPDATE [Pull_file_logs] SET ";

            SqlParameter param;

            // Only @pfl_filename is ever added to this list, once, and that single parameter
            // serves both the SET placeholder and the WHERE placeholder of the same statement.
            ArrayList paramList = new ArrayList();

            try          
            {
                // setStr collects column=value, fragments in a fixed column order; whereStr is
                // filled only after a non-empty SET has been confirmed.
                string setStr = "";
                string whereStr = "";
                                    
                // The file name is the only SET value sent through a parameter; when it is null,
                // SQL NULL is written literally and the placeholder is then used only by the WHERE
                // clause.
                if (pfl_filename_changed)
                {
                    if (df_pfl_filename == null) setStr += "pfl_filename=null,";

                    else setStr += "pfl_filename=@pfl_filename,";
                }
                // Every other column is written inline as an N'...' text literal built with
                // ToString, which SQL Server converts to the column's type; for example a market
                // id of 12 adds pfl_market_id=N'12', to setStr.
                if (pfl_market_id_changed)
                {
                    if (df_pfl_market_id == null) setStr += "pfl_market_id=null,";

                    else setStr += "pfl_market_id=N'" + df_pfl_market_id.ToString() + "',";
                }
                if (pfl_emp_id_changed)
                {
                    if (df_pfl_emp_id == null) setStr += "pfl_emp_id=null,";

                    else setStr += "pfl_emp_id=N'" + df_pfl_emp_id.ToString() + "',";
                }
                // The pull date is written with InvariantCulture in yyyy-MM-ddTHH:mm:ss form, so
                // the literal reads the same under any machine culture; milliseconds are not
                // written for this column.
                if (pfl_pulldate_changed)
                {
                    if (df_pfl_pulldate == null) setStr += "pfl_pulldate=null,";

                    else setStr += "pfl_pulldate=N'" + df_pfl_pulldate.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "',";
                }
                // The last-modified date keeps milliseconds through the .fff part, unlike the pull
                // date, and is read through .Value because the null case was already handled on
                // the line above.
                if (pfl_fileLastModifiedDate_changed)
                {
                    if (df_pfl_fileLastModifiedDate == null) setStr += "pfl_fileLastModifiedDate=null,";

                    else setStr += "pfl_fileLastModifiedDate=N'" + df_pfl_fileLastModifiedDate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                }
                if (pfl_productcount_changed)
                {
                    if (df_pfl_productcount == null) setStr += "pfl_productcount=null,";

                    else setStr += "pfl_productcount=N'" + df_pfl_productcount.ToString() + "',";
                }
                if (pfl_priceChangeOrNewCount_changed)
                {
                    if (df_pfl_priceChangeOrNewCount == null) setStr += "pfl_priceChangeOrNewCount=null,";

                    else setStr += "pfl_priceChangeOrNewCount=N'" + df_pfl_priceChangeOrNewCount.ToString() + "',";
                }
                if (pfl_format_changed)
                {
                    if (df_pfl_format == null) setStr += "pfl_format=null,";

                    else setStr += "pfl_format=N'" + df_pfl_format.ToString() + "',";
                }
                
                // Nothing changed means nothing to write: the method returns true without adding
                // to either list, without updating oldData and without calling replication.
                if (setStr == "") return true;

                sqlCommand += setStr;

                // Removes the comma left by the last fragment; if pfl_format=N'3', was the last
                // one added, the statement now ends in pfl_format=N'3' and the WHERE text can
                // follow directly.
                if (sqlCommand[sqlCommand.Length - 1] == ',') sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 1);

                // The row is identified by pfl_filename, pfl_market_id and pfl_pulldate together,
                // all read from the current df_ fields at the moment the statement is built.
                whereStr = " WHERE ";

                whereStr += "pfl_filename=@pfl_filename AND ";

                // A null file name is sent as an empty string, so the WHERE then compares the
                // column against '' rather than testing it for NULL.
                param = new SqlParameter("@pfl_filename", df_pfl_filename ?? string.Empty);
                paramList.Add(param);

                // The market id is compared as a quoted literal that SQL Server converts for the
                // comparison; a value of 12 adds pfl_market_id='12' AND to whereStr.
                whereStr += "pfl_market_id='" + df_pfl_market_id.ToString() + "' AND ";

                // Uses the same invariant second-precision format as the SET clause for the
                // pull-date literal.
                whereStr += "pfl_pulldate='" + df_pfl_pulldate.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' AND ";
                
                // Cuts the last five characters, the trailing ' AND ', so the clause ends right
                // after the pull-date literal.
                whereStr = whereStr.Substring(0, whereStr.Length - 5);                

                sqlCommand += whereStr;

                // The statement and its parameter list are added back to back so the two entries
                // sit at matching positions in transactions and parameters.
                transactions.Add(sqlCommand);
                parameters.Add(paramList);

                // Once queued, the current values become the new baseline in oldData, even though
                // the statement has only been added to the list and not yet run.
                oldData.pfl_filename = pfl_filename;
                oldData.pfl_market_id = pfl_market_id;
                oldData.pfl_emp_id = pfl_emp_id;
                oldData.pfl_pulldate = pfl_pulldate;
                oldData.pfl_fileLastModifiedDate = pfl_fileLastModifiedDate;
                oldData.pfl_productcount = pfl_productcount;
                oldData.pfl_priceChangeOrNewCount = pfl_priceChangeOrNewCount;
                oldData.pfl_format = pfl_format;
                
                
                // Clearing the flags means a second call before any further change returns true
                // without queuing the same UPDATE again.
                this.ResetChangesFlags();

                                
                // Replication is attempted only when both ClsFenmevik.replicationActive and this
                // class's replicationActive are true; the overload is chosen by whether paramList
                // has entries, and it holds @pfl_filename at this point, so the parameter travels
                // with the replicated command.
                if (ClsFenmevik.replicationActive) if (replicationActive) 
                    {                        
                        if (paramList.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(sqlCommand, paramList, ref transactions, ref parameters);
                    }
                return true;
            }
            catch (Exception ex)
            {
                // Failure handling: debugMode shows the message in a box, debugExceptionsMode
                // rethrows, and otherwise the caller just gets false.
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);

                if (ClsFenmevik.debugExceptionsMode) throw ex;
                
                return false;
            }
        }
        #endregion

        #region Functions and Utilities for Recordsets

        /// <summary>
        /// Static readers that issue SELECT * against the table and build ClsPull_file_logs objects
        /// whose oldData equals the loaded values and whose change flags are cleared.
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// Loads the first row matching condition, which is placed after WHERE as written and
            /// so must be a full SQL predicate such as pfl_market_id=5. Returns true with a null
            /// result when no row matches, and false with a null result when reading throws, unless
            /// debugExceptionsMode rethrows. Rows after the first are ignored.
            /// </summary>
            public static bool GetRecord(string condition, out ClsPull_file_logs Pull_file_logs)
            {
                Pull_file_logs = new ClsPull_file_logs();

                string sqlCommand = "SELECT * FROM [Pull_file_logs]";

                sqlCommand += " WHERE " + condition;

                try
                {
                    // Creates its own SqlEngine from ClsFenmevik.connectionString rather than
                    // using the shared ClsFenmevik.sqlEngine that GetRecords and GetAll read
                    // through.
                    GenericDBEngine.SqlEngine engine = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);

                    SqlDataReader dr;

                    // A false return from ReadData becomes an exception so it goes through the
                    // same catch path as every other failure.
                    if (!engine.ReadData(sqlCommand, out dr)) throw new Exception("Error in Get function");
                  
                    if (dr.Read())
                    {
                        
                        // Each column repeats one pattern: convert the string form of the value
                        // when it is not DBNull, otherwise store a fallback, then copy the result
                        // into oldData.
                        if (!Convert.IsDBNull(dr["pfl_filename"])) 
                        {                                                
                           Pull_file_logs.pfl_filename = Convert.ToString(dr["pfl_filename"].ToString());
                        }
                        else Pull_file_logs.pfl_filename = null;
                        Pull_file_logs.oldData.pfl_filename = Pull_file_logs.pfl_filename;
                        
                        if (!Convert.IsDBNull(dr["pfl_market_id"])) 
                        {                                                
                           // Numbers are parsed from their string form; a NULL market id becomes 0
                           // because this property is not nullable, while the nullable columns
                           // below become null.
                           Pull_file_logs.pfl_market_id = Convert.ToInt32(dr["pfl_market_id"].ToString());
                        }
                        else Pull_file_logs.pfl_market_id = 0;
                        Pull_file_logs.oldData.pfl_market_id = Pull_file_logs.pfl_market_id;
                        
                        if (!Convert.IsDBNull(dr["pfl_emp_id"])) 
                        {                                                
                           Pull_file_logs.pfl_emp_id = Convert.ToInt64(dr["pfl_emp_id"].ToString());
                        }
                        else Pull_file_logs.pfl_emp_id = null;
                        Pull_file_logs.oldData.pfl_emp_id = Pull_file_logs.pfl_emp_id;
                        
                        if (!Convert.IsDBNull(dr["pfl_pulldate"])) 
                        {                                                
                           // Dates go through ToString and Convert.ToDateTime, both under the
                           // current culture; a NULL pull date becomes default(DateTime).
                           Pull_file_logs.pfl_pulldate = Convert.ToDateTime(dr["pfl_pulldate"].ToString());
                        }
                        else Pull_file_logs.pfl_pulldate = default(DateTime);
                        Pull_file_logs.oldData.pfl_pulldate = Pull_file_logs.pfl_pulldate;
                        
                        if (!Convert.IsDBNull(dr["pfl_fileLastModifiedDate"])) 
                        {                                                
                           Pull_file_logs.pfl_fileLastModifiedDate = Convert.ToDateTime(dr["pfl_fileLastModifiedDate"].ToString());
                        }
                        else Pull_file_logs.pfl_fileLastModifiedDate = null;
                        Pull_file_logs.oldData.pfl_fileLastModifiedDate = Pull_file_logs.pfl_fileLastModifiedDate;
                        
                        if (!Convert.IsDBNull(dr["pfl_productcount"])) 
                        {                                                
                           Pull_file_logs.pfl_productcount = Convert.ToInt32(dr["pfl_productcount"].ToString());
                        }
                        else Pull_file_logs.pfl_productcount = null;
                        Pull_file_logs.oldData.pfl_productcount = Pull_file_logs.pfl_productcount;
                        
                        if (!Convert.IsDBNull(dr["pfl_priceChangeOrNewCount"])) 
                        {                                                
                           Pull_file_logs.pfl_priceChangeOrNewCount = Convert.ToInt32(dr["pfl_priceChangeOrNewCount"].ToString());
                        }
                        else Pull_file_logs.pfl_priceChangeOrNewCount = null;
                        Pull_file_logs.oldData.pfl_priceChangeOrNewCount = Pull_file_logs.pfl_priceChangeOrNewCount;
                        
                        if (!Convert.IsDBNull(dr["pfl_format"])) 
                        {                                                
                           Pull_file_logs.pfl_format = Convert.ToInt32(dr["pfl_format"].ToString());
                        }
                        else Pull_file_logs.pfl_format = null;
                        Pull_file_logs.oldData.pfl_format = Pull_file_logs.pfl_format;


                        // Runs after every column is assigned, so the loaded object reports no
                        // pending change and UpdateSqlCommands queues nothing for it until a
                        // property is edited.
                        Pull_file_logs.ResetChangesFlags();
                    }
                    else Pull_file_logs = null;

                    // Closes the reader whether or not a row was found.
                    dr.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);

                    if (ClsFenmevik.debugExceptionsMode) throw ex;

                    // Failure leaves the out value null even though a new object was created at
                    // the start of the method.
                    Pull_file_logs = null;
                  
                    return false;
                }
            }




            /// <summary>
            /// Adds one new ClsPull_file_logs per row matching condition, in the order the reader
            /// returns them. True with an empty list means no match; on failure the method returns
            /// false and the list keeps any rows read before the error.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList Pull_file_logsRecords)
            {
                Pull_file_logsRecords = new ArrayList();

                ClsPull_file_logs Pull_file_logs;

                string sqlCommand = "SELECT * FROM [Pull_file_logs]";

                sqlCommand += " WHERE " + condition;

                try
                {
                    SqlDataReader dr;

                    // Reads through the shared ClsFenmevik.sqlEngine instead of building a new
                    // engine for each call.
                    if (!ClsFenmevik.sqlEngine.ReadData(sqlCommand, out dr)) throw new Exception("Error in Get function");
                    
                    while (dr.Read())
                    {
                        // A new object per row gives each list entry its own values, oldData and
                        // flags.
                        Pull_file_logs = new ClsPull_file_logs();

                        if (!Convert.IsDBNull(dr["pfl_filename"])) 
                        {                                                
                           Pull_file_logs.pfl_filename = Convert.ToString(dr["pfl_filename"].ToString());
                        }
                        else Pull_file_logs.pfl_filename = null;
                        Pull_file_logs.oldData.pfl_filename = Pull_file_logs.pfl_filename;
                        
                        if (!Convert.IsDBNull(dr["pfl_market_id"])) 
                        {                                                
                           Pull_file_logs.pfl_market_id = Convert.ToInt32(dr["pfl_market_id"].ToString());
                        }
                        else Pull_file_logs.pfl_market_id = 0;
                        Pull_file_logs.oldData.pfl_market_id = Pull_file_logs.pfl_market_id;
                        
                        if (!Convert.IsDBNull(dr["pfl_emp_id"])) 
                        {                                                
                           Pull_file_logs.pfl_emp_id = Convert.ToInt64(dr["pfl_emp_id"].ToString());
                        }
                        else Pull_file_logs.pfl_emp_id = null;
                        Pull_file_logs.oldData.pfl_emp_id = Pull_file_logs.pfl_emp_id;
                        
                        if (!Convert.IsDBNull(dr["pfl_pulldate"])) 
                        {                                                
                           Pull_file_logs.pfl_pulldate = Convert.ToDateTime(dr["pfl_pulldate"].ToString());
                        }
                        else Pull_file_logs.pfl_pulldate = default(DateTime);
                        Pull_file_logs.oldData.pfl_pulldate = Pull_file_logs.pfl_pulldate;
                        
                        if (!Convert.IsDBNull(dr["pfl_fileLastModifiedDate"])) 
                        {                                                
                           Pull_file_logs.pfl_fileLastModifiedDate = Convert.ToDateTime(dr["pfl_fileLastModifiedDate"].ToString());
                        }
                        else Pull_file_logs.pfl_fileLastModifiedDate = null;
                        Pull_file_logs.oldData.pfl_fileLastModifiedDate = Pull_file_logs.pfl_fileLastModifiedDate;
                        
                        if (!Convert.IsDBNull(dr["pfl_productcount"])) 
                        {                                                
                           Pull_file_logs.pfl_productcount = Convert.ToInt32(dr["pfl_productcount"].ToString());
                        }
                        else Pull_file_logs.pfl_productcount = null;
                        Pull_file_logs.oldData.pfl_productcount = Pull_file_logs.pfl_productcount;
                        
                        if (!Convert.IsDBNull(dr["pfl_priceChangeOrNewCount"])) 
                        {                                                
                           Pull_file_logs.pfl_priceChangeOrNewCount = Convert.ToInt32(dr["pfl_priceChangeOrNewCount"].ToString());
                        }
                        else Pull_file_logs.pfl_priceChangeOrNewCount = null;
                        Pull_file_logs.oldData.pfl_priceChangeOrNewCount = Pull_file_logs.pfl_priceChangeOrNewCount;
                        
                        if (!Convert.IsDBNull(dr["pfl_format"])) 
                        {                                                
                           Pull_file_logs.pfl_format = Convert.ToInt32(dr["pfl_format"].ToString());
                        }
                        else Pull_file_logs.pfl_format = null;
                        Pull_file_logs.oldData.pfl_format = Pull_file_logs.pfl_format;


                        
                        // Flags are cleared before the object is added, so each entry in the list
                        // starts with no pending change.
                        Pull_file_logs.ResetChangesFlags();

                        Pull_file_logsRecords.Add(Pull_file_logs);
                    }

                    dr.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                    
                    if (ClsFenmevik.debugExceptionsMode) throw ex;

                    return false;
                }
            }



            /// <summary>
            /// Same row mapping as GetRecords but with no WHERE clause, so the whole table is read
            /// into the list in one call; the list stays empty when the table has no rows.
            /// </summary>
            public static bool GetAll(out ArrayList Pull_file_logsRecords)
            {
                Pull_file_logsRecords = new ArrayList();

                ClsPull_file_logs Pull_file_logs;

                string sqlCommand = "SELECT * FROM [Pull_file_logs]";

                try
                {
                    SqlDataReader dr;

                    if (!ClsFenmevik.sqlEngine.ReadData(sqlCommand, out dr)) throw new Exception("Error in Get function");
                    
                    while (dr.Read())
                    {
                        Pull_file_logs = new ClsPull_file_logs();

                        if (!Convert.IsDBNull(dr["pfl_filename"])) 
                        {                                                
                           Pull_file_logs.pfl_filename = Convert.ToString(dr["pfl_filename"].ToString());
                        }
                        else Pull_file_logs.pfl_filename = null;
                        Pull_file_logs.oldData.pfl_filename = Pull_file_logs.pfl_filename;
                        
                        if (!Convert.IsDBNull(dr["pfl_market_id"])) 
                        {                                                
                           Pull_file_logs.pfl_market_id = Convert.ToInt32(dr["pfl_market_id"].ToString());
                        }
                        else Pull_file_logs.pfl_market_id = 0;
                        Pull_file_logs.oldData.pfl_market_id = Pull_file_logs.pfl_market_id;
                        
                        if (!Convert.IsDBNull(dr["pfl_emp_id"])) 
                        {                                                
                           Pull_file_logs.pfl_emp_id = Convert.ToInt64(dr["pfl_emp_id"].ToString());
                        }
                        else Pull_file_logs.pfl_emp_id = null;
                        Pull_file_logs.oldData.pfl_emp_id = Pull_file_logs.pfl_emp_id;
                        
                        if (!Convert.IsDBNull(dr["pfl_pulldate"])) 
                        {                                                
                           Pull_file_logs.pfl_pulldate = Convert.ToDateTime(dr["pfl_pulldate"].ToString());
                        }
                        else Pull_file_logs.pfl_pulldate = default(DateTime);
                        Pull_file_logs.oldData.pfl_pulldate = Pull_file_logs.pfl_pulldate;
                        
                        if (!Convert.IsDBNull(dr["pfl_fileLastModifiedDate"])) 
                        {                                                
                           Pull_file_logs.pfl_fileLastModifiedDate = Convert.ToDateTime(dr["pfl_fileLastModifiedDate"].ToString());
                        }
                        else Pull_file_logs.pfl_fileLastModifiedDate = null;
                        Pull_file_logs.oldData.pfl_fileLastModifiedDate = Pull_file_logs.pfl_fileLastModifiedDate;
                        
                        if (!Convert.IsDBNull(dr["pfl_productcount"])) 
                        {                                                
                           Pull_file_logs.pfl_productcount = Convert.ToInt32(dr["pfl_productcount"].ToString());
                        }
                        else Pull_file_logs.pfl_productcount = null;
                        Pull_file_logs.oldData.pfl_productcount = Pull_file_logs.pfl_productcount;
                        
                        if (!Convert.IsDBNull(dr["pfl_priceChangeOrNewCount"])) 
                        {                                                
                           Pull_file_logs.pfl_priceChangeOrNewCount = Convert.ToInt32(dr["pfl_priceChangeOrNewCount"].ToString());
                        }
                        else Pull_file_logs.pfl_priceChangeOrNewCount = null;
                        Pull_file_logs.oldData.pfl_priceChangeOrNewCount = Pull_file_logs.pfl_priceChangeOrNewCount;
                        
                        if (!Convert.IsDBNull(dr["pfl_format"])) 
                        {                                                
                           Pull_file_logs.pfl_format = Convert.ToInt32(dr["pfl_format"].ToString());
                        }
                        else Pull_file_logs.pfl_format = null;
                        Pull_file_logs.oldData.pfl_format = Pull_file_logs.pfl_format;


                        
                        Pull_file_logs.ResetChangesFlags();

                        Pull_file_logsRecords.Add(Pull_file_logs);
                    }
                    // Closes the reader once every row has been read.
                    dr.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                    
                    if (ClsFenmevik.debugExceptionsMode) throw ex;

                    return false;
                }
            }

        }

        #endregion        
    }

    #endregion
}
