/*
 * Maps rows of the excelproducts_images table to ClsExcelproducts_images objects and turns their
 * pending changes into SQL text. It also declares the values, change flags and dependency check of
 * ClsExcelproductsTemp. Each column has a "_changed" flag, and the insert and update builders emit
 * only flagged columns; they then copy the current values into oldData and clear the flags, so a
 * second call emits nothing. Statements either run at once through sqlEngine or are appended to a
 * caller's transactions list, with a matching entry in its parameters list so the two lists stay
 * index-aligned. The readers in Functions fill objects from a SqlDataReader, mirror each value
 * into oldData and reset the flags; after a successful write, replication is requested only when
 * both ClsFenmevik.replicationActive and this class's own flag are true.
 */
#region Using
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Windows.Forms;
using GenericDBEngine;
using System.Collections;
#endregion


public static partial class ClsFenmevik
{
	#region excelproducts_images

	#region excelproducts_images_Class

    public partial class ClsExcelproducts_images
    {
        #region Replication flag definition
        /// <summary>
        /// Per-class replication switch. Every write method checks it together with
        /// ClsFenmevik.replicationActive, so setting it false stops replication of statements built
        /// here while the global flag stays untouched.
        /// </summary>
        public static bool replicationActive = true;
        #endregion

        #region Old values to be used in Updates
        /// <summary>
        /// Snapshot of the last column values written or loaded. The insert and update builders
        /// overwrite it after each statement is sent or queued, and the readers fill it when a row
        /// is loaded.
        /// </summary>
        [Serializable]
        private class OldData
        {
            /// <summary>
            /// The two Int64 columns start at 0 and the nullable ones at null, the same values the
            /// readers use when a column holds DBNull.
            /// </summary>
            public Int64 ep_img_id = 0;
            public Int64 ep_img_epid = 0;
            public string ep_img_path;
            public Int64? ep_img_groupid = null;
            public Int64? ep_img_size = null;
            public byte? ep_img_primary = null;
            public byte? ep_img_uploaded = null;
            public DateTime? ep_img_updatedate = null;
        }
        #endregion

 		#region TransactionBlock methods

        /// <summary>
        /// Method for adding the insert command in the transaction block, along with its parameters
        /// </summary>
        /// <param name="transactions">The transactions list</param>
        /// <param name="parameters">transactions parameters</param>        
        /// <returns>true if executed successfully otherwise false</returns>        
        public bool AddSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
        {           
            // Both strings start null. C# concatenation treats null as empty, so the first flagged
            // column yields "ep_img_id," with nothing in front of it, and the null check below can
            // tell that no flag was set.
            string SqlStr1 = null, SqlStr2 = null;
             
            // No values are added to this list here, because every value is inlined as a literal.
            // The list is still queued in parameters so each SQL string has a partner entry.
            System.Collections.ArrayList paraArray = new System.Collections.ArrayList();
        
            try
            {
                // Each flagged column appends its name to SqlStr1 and its literal to SqlStr2 in
                // the same order, which keeps names and values positionally matched. Values are
                // sent as N'...' literals and the server converts them to the column type.
                if (ep_img_id_changed) { SqlStr1 += "ep_img_id,"; SqlStr2 = SqlStr2 + "N'" + ep_img_id.ToString() + "',"; }
                if (ep_img_epid_changed) { SqlStr1 += "ep_img_epid,"; SqlStr2 = SqlStr2 + "N'" + ep_img_epid.ToString() + "',"; }
                // A null path is inserted as an empty string N'' rather than NULL. Embedded single
                // quotes are doubled, so it's a.jpg becomes N'it''s a.jpg'.
                if (ep_img_path_changed) { SqlStr1 += "ep_img_path,"; SqlStr2 = SqlStr2 + "N'" + (ep_img_path ?? "").Replace("'", "''") + "',"; }
                // For nullable columns an empty value becomes an unquoted NULL; otherwise the
                // value is written in the N'...' form.
                if (ep_img_groupid_changed) { SqlStr1 += "ep_img_groupid,"; SqlStr2 = SqlStr2 + (ep_img_groupid == null ? "NULL," : "N'" + ep_img_groupid.ToString() + "',"); }
                if (ep_img_size_changed) { SqlStr1 += "ep_img_size,"; SqlStr2 = SqlStr2 + (ep_img_size == null ? "NULL," : "N'" + ep_img_size.ToString() + "',"); }
                if (ep_img_primary_changed) { SqlStr1 += "ep_img_primary,"; SqlStr2 = SqlStr2 + (ep_img_primary == null ? "NULL," : "N'" + ep_img_primary.ToString() + "',"); }
                if (ep_img_uploaded_changed) { SqlStr1 += "ep_img_uploaded,"; SqlStr2 = SqlStr2 + (ep_img_uploaded == null ? "NULL," : "N'" + ep_img_uploaded.ToString() + "',"); }
                // Dates use the invariant culture and the pattern yyyy-MM-ddTHH:mm:ss.fff with a
                // literal T, so milliseconds are kept and the text does not depend on the
                // machine's regional settings.
                if (ep_img_updatedate_changed) { SqlStr1 += "ep_img_updatedate,"; SqlStr2 = SqlStr2 + (ep_img_updatedate == null ? "NULL," : "N'" + ep_img_updatedate.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',"); }

                // When no column is flagged, nothing is queued and the call still reports success.
                if (SqlStr1 == null)
                    return true;
                // Strips the trailing comma from both lists. Example: with ep_img_epid 5 and
                // ep_img_path a.jpg flagged, the lists become ep_img_epid,ep_img_path and
                // N'5',N'a.jpg'.
                SqlStr1 = SqlStr1.Substring(0, SqlStr1.Length - 1);
                SqlStr2 = SqlStr2.Substring(0, SqlStr2.Length - 1);

                // The table name is bracket-quoted. Columns that were not flagged are left out of
                // the statement, so the table supplies their values.
                string SqlString = "INSERT INTO ["+"excelproducts_images"+ "] (" + SqlStr1 + ") " + "VALUES (" + SqlStr2 + ")";

                // The SQL string and its parameter list are added together, so index i of
                // transactions always pairs with index i of parameters.
                transactions.Add(SqlString); 
                parameters.Add(paraArray);

                #region updating oldData to not transfer the updates performed after inserting the new record, it will be bad
                // Copies the queued values into oldData so later change detection starts from what
                // was handed over for insert.
                oldData.ep_img_id = ep_img_id;
                oldData.ep_img_epid = ep_img_epid;
                oldData.ep_img_path = ep_img_path;
                oldData.ep_img_groupid = ep_img_groupid;
                oldData.ep_img_size = ep_img_size;
                oldData.ep_img_primary = ep_img_primary;
                oldData.ep_img_uploaded = ep_img_uploaded;
                oldData.ep_img_updatedate = ep_img_updatedate;
                #endregion

                // Clearing the flags after the snapshot stops a repeat call from queuing the same
                // insert again. After this, only columns flagged anew are emitted.
                ResetChangesFlags();
                // ReplicateSqlCommands receives the same transactions and parameters lists by
                // reference, after the insert has been added. The overload is chosen by whether
                // paraArray holds any entries.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (paraArray.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(SqlString, ref transactions, ref parameters);

                        else
                            ClsFenmevik.ReplicateSqlCommands(SqlString, paraArray, ref transactions, ref parameters);
                return true;
            }
            catch (Exception ex)
            {
                // Error handling shared by every method here: debugMode shows the message,
                // debugExceptionsMode rethrows, and otherwise the method falls through to return
                // false.
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode) throw ex;
            }
            // Reached only when an exception was caught and not rethrown.
            return false;
        }

        /// <summary>
        /// Method for executing the delete command immediatly
        /// </summary>
        /// <returns>true if executed successfully otherwise false</returns>        
        public bool Delete()
        {
            // The key condition is built with a trailing " AND " that the next line removes. With
            // ep_img_id 42 the result is DELETE FROM [excelproducts_images] WHERE ep_img_id='42'.
            string SqlString = "DELETE FROM ["+"excelproducts_images"+ "] WHERE ep_img_id='"+ 
                    ep_img_id.ToString()+"' AND ";
            // Removes exactly five characters, the length of " AND ", leaving a WHERE on the
            // single key column.
            SqlString = SqlString.Substring(0, SqlString.Length - 5);

            try
            {
                // Runs immediately through the shared sqlEngine. A false return is turned into an
                // exception so it takes the same catch path as any other failure.
                if (!sqlEngine.NonQueryCommand(SqlString))
                    throw new Exception("Error in Delete function");
                // The flags are cleared, but oldData keeps the deleted row's values.
                ResetChangesFlags();
                // Replication is requested only after the database reported the delete as
                // successful.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ClsFenmevik.Replicate(SqlString);
                return true;
            }
            catch(Exception ex)
            {
                if(ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if(ClsFenmevik.debugExceptionsMode)throw ex;
            }
            return false;	
        }

        /// <summary>
        /// Method for adding the delete command in the transaction block, along with its parameters
        /// </summary>
        /// <param name="transactions">The transactions list</param>
        /// <param name="parameters">transactions parameters</param>        
        /// <returns>true if executed successfully otherwise false</returns>
        public bool DeleteSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
        {
            // Builds the same single-key WHERE as Delete, but queues the statement instead of
            // executing it.
            string SqlString = "DELETE FROM ["+"excelproducts_images"+ "] WHERE ep_img_id='"+ 
                    ep_img_id.ToString()+"' AND ";
            SqlString = SqlString.Substring(0, SqlString.Length - 5);

            try
            {
                transactions.Add(SqlString);
                // An empty parameter list keeps parameters index-aligned with transactions.
                parameters.Add(new System.Collections.ArrayList());
                // Unlike Delete, this leaves the change flags and oldData as they were, so the
                // object still reports its pending changes after the delete is queued.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ClsFenmevik.ReplicateSqlCommands(SqlString, ref transactions, ref parameters);
                return true;
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode) throw ex;
            }
            return false;
        }

        /// <summary>
        /// Method for executing the update command immediatly
        /// </summary>
        /// <returns>true if executed successfully otherwise false</returns>
        public bool Update()
        {
            // SqlStr collects "column=value," pairs, and only for flagged columns; their values
            // are read from the df_ backing fields.
            string SqlString = "UPDATE ["+"excelproducts_images"+ "] SET ";
            System.Collections.ArrayList paraArray = new System.Collections.ArrayList();

            try
            {
                string SqlStr = "";

                // Each flagged column becomes column=N'value', or column=null when its backing
                // field is null, quoted the same way as in the insert builder.
                if (ep_img_id_changed) { if (df_ep_img_id == null) { SqlStr += "ep_img_id=null,"; } else { SqlStr = SqlStr + "ep_img_id=N'" + df_ep_img_id.ToString() + "',"; } }
                if (ep_img_epid_changed) { if (df_ep_img_epid == null) { SqlStr += "ep_img_epid=null,"; } else { SqlStr = SqlStr + "ep_img_epid=N'" + df_ep_img_epid.ToString() + "',"; } }
                // Single quotes in the path are doubled before it is wrapped in N'...'.
                if (ep_img_path_changed) { if (df_ep_img_path == null) { SqlStr += "ep_img_path=null,"; } else { SqlStr = SqlStr + "ep_img_path=N'" + df_ep_img_path.Replace("'", "''") + "',"; } }
                if (ep_img_groupid_changed) { if (df_ep_img_groupid == null) { SqlStr += "ep_img_groupid=null,"; } else { SqlStr = SqlStr + "ep_img_groupid=N'" + df_ep_img_groupid.ToString() + "',"; } }
                if (ep_img_size_changed) { if (df_ep_img_size == null) { SqlStr += "ep_img_size=null,"; } else { SqlStr = SqlStr + "ep_img_size=N'" + df_ep_img_size.ToString() + "',"; } }
                if (ep_img_primary_changed) { if (df_ep_img_primary == null) { SqlStr += "ep_img_primary=null,"; } else { SqlStr = SqlStr + "ep_img_primary=N'" + df_ep_img_primary.ToString() + "',"; } }
                if (ep_img_uploaded_changed) { if (df_ep_img_uploaded == null) { SqlStr += "ep_img_uploaded=null,"; } else { SqlStr = SqlStr + "ep_img_uploaded=N'" + df_ep_img_uploaded.ToString() + "',"; } }
                // Same invariant millisecond date format as the insert builder.
                if (ep_img_updatedate_changed) { if (df_ep_img_updatedate == null) { SqlStr += "ep_img_updatedate=null,"; } else { SqlStr = SqlStr + "ep_img_updatedate=N'" + df_ep_img_updatedate.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',"; } }

                // Nothing flagged means no statement is sent, and the call reports success.
                if (SqlStr == "") return true;

                SqlString += SqlStr;
                // Drops the comma left by the last pair.
                if (SqlString[SqlString.Length - 1] == ',') SqlString = SqlString.Substring(0, SqlString.Length - 1);
                string WhereString = " WHERE ";
                // The row is matched by the current df_ep_img_id value. Example: with only
                // ep_img_size flagged at 2048 and id 7, the statement is UPDATE
                // [excelproducts_images] SET ep_img_size=N'2048' WHERE ep_img_id='7'.
                WhereString = WhereString + "ep_img_id='" + df_ep_img_id.ToString() + "' AND ";
                WhereString = WhereString.Substring(0, WhereString.Length - 5);
                SqlString += WhereString;
                // The parameterised overload of NonQueryCommand is used only when paraArray has
                // entries.
                if (paraArray.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(SqlString))
                        throw new Exception("Error in Update function");
                }
                else
                    if (!sqlEngine.NonQueryCommand(SqlString, paraArray))
                        throw new Exception("Error in Update function");

                #region updating old data incase of any update
                // After a successful update, the current values become the new baseline in
                // oldData.
                oldData.ep_img_id = ep_img_id;
                oldData.ep_img_epid = ep_img_epid;
                oldData.ep_img_path = ep_img_path;
                oldData.ep_img_groupid = ep_img_groupid;
                oldData.ep_img_size = ep_img_size;
                oldData.ep_img_primary = ep_img_primary;
                oldData.ep_img_uploaded = ep_img_uploaded;
                oldData.ep_img_updatedate = ep_img_updatedate;
                #endregion

                // The flags are reset only once the statement has succeeded. A failed update jumps
                // to the catch first, so the flags stay set and the same columns are emitted on a
                // retry.
                ResetChangesFlags();
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (paraArray.Count == 0)
                            ClsFenmevik.Replicate(SqlString);
                        else
                            ClsFenmevik.Replicate(SqlString, paraArray);

                return true;
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode) throw ex;
            }
            return false;
        }

        /// <summary>
        /// Method for adding the update command in the transaction block, along with its parameters
        /// </summary>
        /// <param name="transactions">The transactions list</param>
        /// <param name="parameters">transactions parameters</param>        
        /// <returns>true if executed successfully otherwise false</returns>
        public bool UpdateSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
        {
            // Builds the same UPDATE text as Update, but appends it to transactions instead of
            // executing it.
            string SqlString = "UPDATE ["+"excelproducts_images"+ "] SET ";
            System.Collections.ArrayList paraArray = new System.Collections.ArrayList();

            try
            {
                string SqlStr = "";

                if (ep_img_id_changed) { if (df_ep_img_id == null) { SqlStr += "ep_img_id=null,"; } else { SqlStr = SqlStr + "ep_img_id=N'" + df_ep_img_id.ToString() + "',"; } }
                if (ep_img_epid_changed) { if (df_ep_img_epid == null) { SqlStr += "ep_img_epid=null,"; } else { SqlStr = SqlStr + "ep_img_epid=N'" + df_ep_img_epid.ToString() + "',"; } }
                if (ep_img_path_changed) { if (df_ep_img_path == null) { SqlStr += "ep_img_path=null,"; } else { SqlStr = SqlStr + "ep_img_path=N'" + df_ep_img_path.Replace("'", "''") + "',"; } }
                if (ep_img_groupid_changed) { if (df_ep_img_groupid == null) { SqlStr += "ep_img_groupid=null,"; } else { SqlStr = SqlStr + "ep_img_groupid=N'" + df_ep_img_groupid.ToString() + "',"; } }
                if (ep_img_size_changed) { if (df_ep_img_size == null) { SqlStr += "ep_img_size=null,"; } else { SqlStr = SqlStr + "ep_img_size=N'" + df_ep_img_size.ToString() + "',"; } }
                if (ep_img_primary_changed) { if (df_ep_img_primary == null) { SqlStr += "ep_img_primary=null,"; } else { SqlStr = SqlStr + "ep_img_primary=N'" + df_ep_img_primary.ToString() + "',"; } }
                if (ep_img_uploaded_changed) { if (df_ep_img_uploaded == null) { SqlStr += "ep_img_uploaded=null,"; } else { SqlStr = SqlStr + "ep_img_uploaded=N'" + df_ep_img_uploaded.ToString() + "',"; } }
                if (ep_img_updatedate_changed) { if (df_ep_img_updatedate == null) { SqlStr += "ep_img_updatedate=null,"; } else { SqlStr = SqlStr + "ep_img_updatedate=N'" + df_ep_img_updatedate.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',"; } }

                // No flagged column means nothing is queued.
                if (SqlStr == "") return true;

                SqlString += SqlStr;
                if (SqlString[SqlString.Length - 1] == ',') SqlString = SqlString.Substring(0, SqlString.Length - 1);
                string WhereString = " WHERE ";
                WhereString = WhereString + "ep_img_id='" + df_ep_img_id.ToString() + "' AND ";
                WhereString = WhereString.Substring(0, WhereString.Length - 5);
                SqlString += WhereString;
                // The string and its parameter list are queued as a pair to keep both lists
                // index-aligned.
                transactions.Add(SqlString);
                parameters.Add(paraArray);


                #region updating old data incase of any update
                // oldData and the flags are updated when the statement is queued, before the batch
                // runs. If the batch later fails, the object no longer shows those columns as
                // changed.
                oldData.ep_img_id = ep_img_id;
                oldData.ep_img_epid = ep_img_epid;
                oldData.ep_img_path = ep_img_path;
                oldData.ep_img_groupid = ep_img_groupid;
                oldData.ep_img_size = ep_img_size;
                oldData.ep_img_primary = ep_img_primary;
                oldData.ep_img_uploaded = ep_img_uploaded;
                oldData.ep_img_updatedate = ep_img_updatedate;
                #endregion

                ResetChangesFlags();
                // The replication call gets the same lists by reference, after the update entry.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (paraArray.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(SqlString, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(SqlString, paraArray, ref transactions, ref parameters);

                return true;
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode) throw ex;
            }
            return false;
        }

        #endregion

        #region Static Data access methods
        /// <summary>
        /// Static readers that turn rows of excelproducts_images into ClsExcelproducts_images
        /// objects, each with oldData matching the row and no pending change flags.
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// Retrieving a particular record from database
            /// Note: all fields are populated
            /// </summary>
            /// <param name="condition">Sql condition to be applied</param>
            /// <param name="excelproducts_images">out Param.. to hold resultant excelproducts_images Object</param>
            /// <returns>true on success otherwise false</returns>
            public static bool GetRecord(string condition, out ClsExcelproducts_images excelproducts_images)
            {
                // Starts with a fresh object, which is replaced by null when no row matches or an
                // exception is caught.
                excelproducts_images = new ClsExcelproducts_images();
                string SqlString = "SELECT * FROM ["+"excelproducts_images" +"]";
                // condition is appended verbatim after WHERE, so it must be a complete SQL
                // predicate such as ep_img_id=7; Column_Names can supply the column part.
                SqlString = SqlString + " WHERE " + condition;

                SqlEngine sE;
                SqlDataReader sR;
                try
                {
                    // Opens its own SqlEngine on ClsFenmevik.connectionString, instead of the
                    // sqlEngine that GetRecords and GetAll use.
                    sE = new SqlEngine(ClsFenmevik.connectionString);
                    if (!sE.ReadData(SqlString, out sR))
                        throw new Exception("Error in Get function");

                    // Only the first row is read. When there is none, the out value becomes null
                    // yet the method returns true, so callers can tell "not found" (true, null)
                    // from failure (false, null).
                    if (sR.Read())
                    {
                        // DBNull maps to 0 in the two Int64 key columns and to null in the others.
                        // Each present value goes through ToString and is then converted to the
                        // property's type.
                        if (!Convert.IsDBNull(sR["ep_img_id"]))
                        	{
                            excelproducts_images.ep_img_id = Convert.ToInt64(sR["ep_img_id"].ToString());
                        }
                        else
                            excelproducts_images.ep_img_id = 0;
                        // Each value is mirrored into oldData, so the loaded object's baseline
                        // equals the database row.
                        excelproducts_images.oldData.ep_img_id = excelproducts_images.ep_img_id;
                        if (!Convert.IsDBNull(sR["ep_img_epid"]))
                        	{
                            excelproducts_images.ep_img_epid = Convert.ToInt64(sR["ep_img_epid"].ToString());
                        }
                        else
                            excelproducts_images.ep_img_epid = 0;
                        excelproducts_images.oldData.ep_img_epid = excelproducts_images.ep_img_epid;
                        if (!Convert.IsDBNull(sR["ep_img_path"]))
                        	{
                            excelproducts_images.ep_img_path = Convert.ToString(sR["ep_img_path"].ToString());
                        }
                        else
                            excelproducts_images.ep_img_path = null;
                        excelproducts_images.oldData.ep_img_path = excelproducts_images.ep_img_path;
                        if (!Convert.IsDBNull(sR["ep_img_groupid"]))
                        	{
                            excelproducts_images.ep_img_groupid = Convert.ToInt64(sR["ep_img_groupid"].ToString());
                        }
                        else
                            excelproducts_images.ep_img_groupid = null;
                        excelproducts_images.oldData.ep_img_groupid = excelproducts_images.ep_img_groupid;
                        if (!Convert.IsDBNull(sR["ep_img_size"]))
                        	{
                            excelproducts_images.ep_img_size = Convert.ToInt64(sR["ep_img_size"].ToString());
                        }
                        else
                            excelproducts_images.ep_img_size = null;
                        excelproducts_images.oldData.ep_img_size = excelproducts_images.ep_img_size;
                        if (!Convert.IsDBNull(sR["ep_img_primary"]))
                        	{
                            excelproducts_images.ep_img_primary = Convert.ToByte(sR["ep_img_primary"].ToString());
                        }
                        else
                            excelproducts_images.ep_img_primary = null;
                        excelproducts_images.oldData.ep_img_primary = excelproducts_images.ep_img_primary;
                        if (!Convert.IsDBNull(sR["ep_img_uploaded"]))
                        	{
                            excelproducts_images.ep_img_uploaded = Convert.ToByte(sR["ep_img_uploaded"].ToString());
                        }
                        else
                            excelproducts_images.ep_img_uploaded = null;
                        excelproducts_images.oldData.ep_img_uploaded = excelproducts_images.ep_img_uploaded;
                        if (!Convert.IsDBNull(sR["ep_img_updatedate"]))
                        	{
                            excelproducts_images.ep_img_updatedate = Convert.ToDateTime(sR["ep_img_updatedate"].ToString());
                        }
                        else
                            excelproducts_images.ep_img_updatedate = null;
                        excelproducts_images.oldData.ep_img_updatedate = excelproducts_images.ep_img_updatedate;
                        // Clears any change flags, so the loaded object starts with no pending
                        // changes.
                        excelproducts_images.ResetChangesFlags();
                    }
                    else
                        excelproducts_images = null;
                    sR.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw ex;
                }
                // After a caught error the out value is null as well.
                excelproducts_images = null;
                return false;
            }

            /// <summary>
            /// Method for retrieving a collection of all excelproducts_images Objects
            /// </summary>
            /// <param name="excelproducts_imagesRecords">out Param.. to hold resultant Lis of excelproducts_images Objects</param>
            /// <returns>true on success otherwise false</returns>
            public static bool GetRecords(string condition, out ArrayList excelproducts_imagesRecords)
            {
                // The list is created before the query, so callers get an empty list, not null,
                // when no rows match. If a conversion fails midway, the list keeps the rows added
                // so far and the method returns false.
                excelproducts_imagesRecords = new ArrayList();
                ClsExcelproducts_images excelproducts_images;
                string SqlString = "SELECT * FROM ["+"excelproducts_images" +"]";

                // condition is inserted verbatim after WHERE, as in GetRecord.
                SqlString = SqlString + " WHERE " + condition;
                SqlDataReader sR;
                try
                {
                    // Reads through sqlEngine rather than opening a new engine as GetRecord does.
                    if (!sqlEngine.ReadData(SqlString, out sR))
                        throw new Exception("Error in Get function");

                    while (sR.Read())
                    {
                        // Each row gets a new object, with the same DBNull mapping and oldData
                        // mirroring as GetRecord.
                        excelproducts_images = new ClsExcelproducts_images();
                        if (!Convert.IsDBNull(sR["ep_img_id"]))
                        	{
                            excelproducts_images.ep_img_id = Convert.ToInt64(sR["ep_img_id"].ToString());
                        }
                        else
                            excelproducts_images.ep_img_id = 0;
                        excelproducts_images.oldData.ep_img_id = excelproducts_images.ep_img_id;
                        if (!Convert.IsDBNull(sR["ep_img_epid"]))
                        	{
                            excelproducts_images.ep_img_epid = Convert.ToInt64(sR["ep_img_epid"].ToString());
                        }
                        else
                            excelproducts_images.ep_img_epid = 0;
                        excelproducts_images.oldData.ep_img_epid = excelproducts_images.ep_img_epid;
                        if (!Convert.IsDBNull(sR["ep_img_path"]))
                        	{
                            excelproducts_images.ep_img_path = Convert.ToString(sR["ep_img_path"].ToString());
                        }
                        else
                            excelproducts_images.ep_img_path = null;
                        excelproducts_images.oldData.ep_img_path = excelproducts_images.ep_img_path;
                        if (!Convert.IsDBNull(sR["ep_img_groupid"]))
                        	{
                            excelproducts_images.ep_img_groupid = Convert.ToInt64(sR["ep_img_groupid"].ToString());
                        }
                        else
                            excelproducts_images.ep_img_groupid = null;
                        excelproducts_images.oldData.ep_img_groupid = excelproducts_images.ep_img_groupid;
                        if (!Convert.IsDBNull(sR["ep_img_size"]))
                        	{
                            excelproducts_images.ep_img_size = Convert.ToInt64(sR["ep_img_size"].ToString());
                        }
                        else
                            excelproducts_images.ep_img_size = null;
                        excelproducts_images.oldData.ep_img_size = excelproducts_images.ep_img_size;
                        if (!Convert.IsDBNull(sR["ep_img_primary"]))
                        	{
                            excelproducts_images.ep_img_primary = Convert.ToByte(sR["ep_img_primary"].ToString());
                        }
                        else
                            excelproducts_images.ep_img_primary = null;
                        excelproducts_images.oldData.ep_img_primary = excelproducts_images.ep_img_primary;
                        if (!Convert.IsDBNull(sR["ep_img_uploaded"]))
                        	{
                            excelproducts_images.ep_img_uploaded = Convert.ToByte(sR["ep_img_uploaded"].ToString());
                        }
                        else
                            excelproducts_images.ep_img_uploaded = null;
                        excelproducts_images.oldData.ep_img_uploaded = excelproducts_images.ep_img_uploaded;
                        if (!Convert.IsDBNull(sR["ep_img_updatedate"]))
                        	{
                            excelproducts_images.ep_img_updatedate = Convert.ToDateTime(sR["ep_img_updatedate"].ToString());
                        }
                        else
                            excelproducts_images.ep_img_updatedate = null;
                        excelproducts_images.oldData.ep_img_updatedate = excelproducts_images.ep_img_updatedate;
                        // The flags are cleared before the object is added, so every returned
                        // object starts unchanged.
                        excelproducts_images.ResetChangesFlags();
                        excelproducts_imagesRecords.Add(excelproducts_images);
                    }
                    sR.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw ex;
                }
                return false;
            }

            /// <summary>
            /// Method for retrieving a collection of all excelproducts_images Objects
            /// </summary>
            /// <param name="excelproducts_imagesRecords">out Param.. to hold resultant Lis of excelproducts_images Objects</param>
            /// <returns>true on success otherwise false</returns>
            public static bool GetAll(out ArrayList excelproducts_imagesRecords)
            {
                // No WHERE clause: every row of the table is returned, in the order the reader
                // yields them.
                excelproducts_imagesRecords = new ArrayList();
                ClsExcelproducts_images excelproducts_images;
                string SqlString = "SELECT * FROM ["+"excelproducts_images" +"]";
                
                SqlDataReader sR;
                try
                {
                    if (!sqlEngine.ReadData(SqlString, out sR))
                        throw new Exception("Error in Get function");

                    while (sR.Read())
                    {
                        excelproducts_images = new ClsExcelproducts_images();
                        if (!Convert.IsDBNull(sR["ep_img_id"]))
                        	{
                            excelproducts_images.ep_img_id = Convert.ToInt64(sR["ep_img_id"].ToString());
                        }
                        else
                            excelproducts_images.ep_img_id = 0;
                        excelproducts_images.oldData.ep_img_id = excelproducts_images.ep_img_id;
                        if (!Convert.IsDBNull(sR["ep_img_epid"]))
                        	{
                            excelproducts_images.ep_img_epid = Convert.ToInt64(sR["ep_img_epid"].ToString());
                        }
                        else
                            excelproducts_images.ep_img_epid = 0;
                        excelproducts_images.oldData.ep_img_epid = excelproducts_images.ep_img_epid;
                        if (!Convert.IsDBNull(sR["ep_img_path"]))
                        	{
                            excelproducts_images.ep_img_path = Convert.ToString(sR["ep_img_path"].ToString());
                        }
                        else
                            excelproducts_images.ep_img_path = null;
                        excelproducts_images.oldData.ep_img_path = excelproducts_images.ep_img_path;
                        if (!Convert.IsDBNull(sR["ep_img_groupid"]))
                        	{
                            excelproducts_images.ep_img_groupid = Convert.ToInt64(sR["ep_img_groupid"].ToString());
                        }
                        else
                            excelproducts_images.ep_img_groupid = null;
                        excelproducts_images.oldData.ep_img_groupid = excelproducts_images.ep_img_groupid;
                        if (!Convert.IsDBNull(sR["ep_img_size"]))
                        	{
                            excelproducts_images.ep_img_size = Convert.ToInt64(sR["ep_img_size"].ToString());
                        }
                        else
                            excelproducts_images.ep_img_size = null;
                        excelproducts_images.oldData.ep_img_size = excelproducts_images.ep_img_size;
                        if (!Convert.IsDBNull(sR["ep_img_primary"]))
                        	{
                            excelproducts_images.ep_img_primary = Convert.ToByte(sR["ep_img_primary"].ToString());
                        }
                        else
                            excelproducts_images.ep_img_primary = null;
                        excelproducts_images.oldData.ep_img_primary = excelproducts_images.ep_img_primary;
                        if (!Convert.IsDBNull(sR["ep_img_uploaded"]))
                        	{
                            excelproducts_images.ep_img_uploaded = Convert.ToByte(sR["ep_img_uploaded"].ToString());
                        }
                        else
                            excelproducts_images.ep_img_uploaded = null;
                        excelproducts_images.oldData.ep_img_uploaded = excelproducts_images.ep_img_uploaded;
                        if (!Convert.IsDBNull(sR["ep_img_updatedate"]))
                        	{
                            excelproducts_images.ep_img_updatedate = Convert.ToDateTime(sR["ep_img_updatedate"].ToString());
                        }
                        else
                            excelproducts_images.ep_img_updatedate = null;
                        excelproducts_images.oldData.ep_img_updatedate = excelproducts_images.ep_img_updatedate;
                        excelproducts_images.ResetChangesFlags();
                        excelproducts_imagesRecords.Add(excelproducts_images);
                    }
                    sR.Close();
                    if(excelproducts_imagesRecords.Count == 0)excelproducts_images = null;
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw ex;
                }
                return false;
            }
        }
        #endregion

		#region Column Names static Class
		/// <summary>
		/// Column names as strings, for composing the condition text passed to GetRecord and
		/// GetRecords.
		/// </summary>
		public static class Column_Names
		{
            public static string ep_img_id { get { return "ep_img_id"; } }
            public static string ep_img_epid { get { return "ep_img_epid"; } }
            public static string ep_img_path { get { return "ep_img_path"; } }
            public static string ep_img_groupid { get { return "ep_img_groupid"; } }
            public static string ep_img_size { get { return "ep_img_size"; } }
            public static string ep_img_primary { get { return "ep_img_primary"; } }
            public static string ep_img_uploaded { get { return "ep_img_uploaded"; } }
            public static string ep_img_updatedate { get { return "ep_img_updatedate"; } }
		}
		#endregion
	}
	#endregion
	#endregion

	#region excelproductsTemp

	#region excelproductsTemp Class	

    [Serializable]
    public partial class ClsExcelproductsTemp
    {
        #region Members
        /// <summary>
        /// Default SELECT over the whole excelproductsTemp table.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [" + "excelproductsTemp" + "]";
        /// <summary>
        /// SQL strings run in order by DependanciesExist; the first one that finds data counts as
        /// an existing dependency.
        /// </summary>
        public System.Collections.ArrayList relationshipChecks = new System.Collections.ArrayList();
        #endregion

        #region Fields
        /// <summary>
        /// Backing fields. The properties return these, and their setters write the same value into
        /// oldData.
        /// </summary>
        private Int64 df_ep_id;
        private string df_ep_Barcode;
        private string df_ep_englishName;
        private double? df_ep_price;
        private string df_ep_arabicName;
        private Int64? df_ep_supp_id;
        private Int64? df_ep_Item_Type;
        private Int64? df_ep_product;
        private int? df_ep_size;
        private byte? df_ep_status;
        private Int64? df_ep_Item_id;
        private int? df_ep_market;
        private int? df_ep_category;
        #endregion	

		#region Properties

        /// <summary>
        /// Lets callers replace the default query text; the getter returns whatever was last set.
        /// </summary>
        public string BasicQueryString
        {
            set { basicQueryString = value; }
            get { return basicQueryString; }
        }

		/// <summary>
		/// ep_id writes both the backing field and oldData on every assignment and never sets
		/// ep_id_changed, unlike the other properties.
		/// </summary>
		public Int64 ep_id
		{
			get { return df_ep_id; }
      set { df_ep_id = value; oldData.ep_id = value;}
		}


		/// <summary>
		/// An assigned value is compared with oldData, not with the backing field. Only a different
		/// value updates both and raises ep_Barcode_changed, so assigning the current value again
		/// changes nothing.
		/// </summary>
		public string ep_Barcode
		{
			get { return df_ep_Barcode; }
			set 
			{ 
			  if (oldData.ep_Barcode != value) 
			  {
			    df_ep_Barcode = value; oldData.ep_Barcode = value;
          ep_Barcode_changed = true;
        } 
			}
		}


		public string ep_englishName
		{
			get { return df_ep_englishName; }
			set 
			{ 
			  if (oldData.ep_englishName != value) 
			  {
			    df_ep_englishName = value; oldData.ep_englishName = value;
          ep_englishName_changed = true;
        } 
			}
		}


		/// <summary>
		/// Example: with oldData.ep_price at 10.5, assigning 10.5 does nothing. Assigning 12 stores
		/// 12 in both places and sets ep_price_changed, which stays true even if 10.5 is assigned
		/// back, because oldData now holds 12.
		/// </summary>
		public double? ep_price
		{
			get { return df_ep_price; }
			set 
			{ 
			  if (oldData.ep_price != value) 
			  {
			    df_ep_price = value; oldData.ep_price = value;
          ep_price_changed = true;
        } 
			}
		}


		public string ep_arabicName
		{
			get { return df_ep_arabicName; }
			set 
			{ 
			  if (oldData.ep_arabicName != value) 
			  {
			    df_ep_arabicName = value; oldData.ep_arabicName = value;
          ep_arabicName_changed = true;
        } 
			}
		}


		/// <summary>
		/// Comparison uses lifted nullable equality: null against null counts as unchanged, while
		/// null against any number counts as a change.
		/// </summary>
		public Int64? ep_supp_id
		{
			get { return df_ep_supp_id; }
			set 
			{ 
			  if (oldData.ep_supp_id != value) 
			  {
			    df_ep_supp_id = value; oldData.ep_supp_id = value;
          ep_supp_id_changed = true;
        } 
			}
		}


		public Int64? ep_Item_Type
		{
			get { return df_ep_Item_Type; }
			set 
			{ 
			  if (oldData.ep_Item_Type != value) 
			  {
			    df_ep_Item_Type = value; oldData.ep_Item_Type = value;
          ep_Item_Type_changed = true;
        } 
			}
		}


		public Int64? ep_product
		{
			get { return df_ep_product; }
			set 
			{ 
			  if (oldData.ep_product != value) 
			  {
			    df_ep_product = value; oldData.ep_product = value;
          ep_product_changed = true;
        } 
			}
		}


		/// <summary>
		/// Same compare-then-store rule as the other nullable properties. The flag is only ever set
		/// here, never cleared.
		/// </summary>
		public int? ep_size
		{
			get { return df_ep_size; }
			set 
			{ 
			  if (oldData.ep_size != value) 
			  {
			    df_ep_size = value; oldData.ep_size = value;
          ep_size_changed = true;
        } 
			}
		}
		#endregion

        #region Properties "Changed" Flags
        #region Primary Keys :flags
        /// <summary>
        /// Key flag; the ep_id setter shown here does not set it.
        /// </summary>
        public bool ep_id_changed = false;
        #endregion

        public bool ep_Barcode_changed = false;
        public bool ep_englishName_changed = false;
        public bool ep_price_changed = false;
        public bool ep_arabicName_changed = false;
        public bool ep_supp_id_changed = false;
        public bool ep_Item_Type_changed = false;
        public bool ep_product_changed = false;
        public bool ep_size_changed = false;
        public bool ep_status_changed = false;
        public bool ep_Item_id_changed = false;
        public bool ep_market_changed = false;
        public bool ep_category_changed = false;
        #endregion

        #region Old values to be used in Updates
        /// <summary>
        /// Baseline that the setters compare against and update on every accepted change.
        /// </summary>
        private OldData oldData = new OldData();
        #endregion

        #region Methods

        /// <summary>
        /// Method for dependancies Integrity checks prior to any DML operation
        /// </summary>
        /// <returns>true if the check executed successfully otherwise false</returns>
        public bool DependanciesExist(out bool dependancyExists)
        {
            // Starts true, so with an empty relationshipChecks list the method returns true and
            // reports a dependency.
            dependancyExists = true;
            try
            {
                foreach (string SqlString in relationshipChecks)
                {
                    // If a DataExists call fails, the method returns false, and dependancyExists
                    // holds whatever that call set.
                    if (!ClsFenmevik.sqlEngine.DataExists(SqlString, out dependancyExists))
                        return false;
                    // Stops at the first check that finds data. If none does, the out value is
                    // false from the last check.
                    if (dependancyExists) return true;
                }
                // The return value signals that the checks ran, not whether a dependency was
                // found; read dependancyExists for that.
                return true;
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode) throw ex;
            }
            return false;

        }

        public override string ToString()
        {
            // Returns the table name, not any field values.
            return "excelproductsTemp";
        }

      
        #endregion
    }
	#endregion

	#endregion
}
