/*
 * Maps rows of the SliderImage table onto ClsSliderImage objects and writes objects back as
 * INSERT, UPDATE and DELETE statements assembled as SQL text. Every reader copies the five columns
 * both into the object and into its oldData snapshot, then calls ResetChangesFlags so a freshly
 * loaded object has nothing pending. Add and Update put into their statements only the columns
 * whose changed flag is set. They either run the statement at once through sqlEngine or, in the
 * SqlCommands variants, append it to caller-owned transaction and parameter lists without running
 * it. After a write succeeds, the snapshot and flags are refreshed and, when both
 * replicationActive switches are true, the same SQL text is handed on for replication. Failures
 * return false, and debugMode and debugExceptionsMode decide whether a message box is shown or the
 * exception is rethrown.
 */
using GenericDBEngine;
    using System;
    using System.Data.SqlClient;
    using System.IO;
    using System.Windows.Forms;
    using System.Collections;
    using Microsoft.Win32;
    using System.Diagnostics.Eventing.Reader;

    public static partial class ClsFenmevik
    {
        public partial class ClsSliderImage {

        /// <summary>
        /// Class-level replication switch. Writes replicate only when this flag and
        /// ClsFenmevik.replicationActive are both true, so clearing either one stops replication
        /// for this table.
        /// </summary>
        public static bool replicationActive = true;

        /// <summary>
        /// Each property returns exactly its own name as a string, so a caller can pass one as the
        /// colName argument of GetNext, GetPrevious, GetFirst or GetLast instead of writing a
        /// literal.
        /// </summary>
        public static class Column_Names
        {
            public static string s_img_id { get { return "s_img_id"; } }
            public static string s_img_url { get { return "s_img_url"; } }
            public static string s_img_order { get { return "s_img_order"; } }
            public static string s_id { get { return "s_id"; } }
            public static string s_status { get { return "s_status"; } }
        }

            /// <summary>
            /// Snapshot of the values last read from or written to the database. Each read path and
            /// each successful write copies the current fields into it.
            /// </summary>
            [Serializable]
            class OldData
            {
                public int s_img_id = 0;
                public string s_img_url;
                public int s_img_order = 0;
                public int s_id = 0;
                /// <summary>
                /// Nullable, matching s_status on the object, which is set to null when the column
                /// holds DBNull.
                /// </summary>
                public byte? s_status = null;
            }


            /// <summary>
            /// Reads one row from a reader the caller has already opened and leaves the reader
            /// open, so the caller must close it, as GetFirst and GetLast do. Returns true with a
            /// null record when no row is left, and false with a null record when reading or
            /// converting throws without being rethrown.
            /// </summary>
            public bool GetRecord(SqlDataReader dr, out ClsSliderImage SliderImage)
            {
                // Assigned first so the out parameter holds a value on every path through the
                // method.
                SliderImage = new ClsSliderImage();

                try
                {
                    // Only the row under the cursor is consumed. Any further rows in the reader
                    // are left unread.
                    if (dr.Read())
                    {
                        #region Reading Record Fields

                        // Every column follows the same pattern: DBNull becomes 0 for the integer
                        // fields and null for s_img_url and s_status. Otherwise the value is
                        // turned into text and parsed, so a stored 7 becomes "7" and then 7.
                        if (!Convert.IsDBNull(dr["s_img_id"]))
                            SliderImage.s_img_id = Convert.ToInt32(dr["s_img_id"].ToString());
                        else
                            SliderImage.s_img_id = 0;
                        // Keeps oldData equal to what the row held, field by field, as each value
                        // is loaded.
                        SliderImage.oldData.s_img_id = SliderImage.s_img_id;
                        if (!Convert.IsDBNull(dr["s_img_url"]))
                            SliderImage.s_img_url = Convert.ToString(dr["s_img_url"].ToString());
                        else
                            SliderImage.s_img_url = null;
                        SliderImage.oldData.s_img_url = SliderImage.s_img_url;
                        if (!Convert.IsDBNull(dr["s_img_order"]))
                            SliderImage.s_img_order = Convert.ToInt32(dr["s_img_order"].ToString());
                        else
                            SliderImage.s_img_order = 0;
                        SliderImage.oldData.s_img_order = SliderImage.s_img_order;
                        if (!Convert.IsDBNull(dr["s_id"]))
                            SliderImage.s_id = Convert.ToInt32(dr["s_id"].ToString());
                        else
                            SliderImage.s_id = 0;
                        SliderImage.oldData.s_id = SliderImage.s_id;
                        // Convert.ToByte accepts only 0 to 255, so a stored status outside that
                        // range throws and the method takes the catch path.
                        if (!Convert.IsDBNull(dr["s_status"]))
                            SliderImage.s_status = Convert.ToByte(dr["s_status"].ToString());
                        else
                            SliderImage.s_status = null;
                        SliderImage.oldData.s_status = SliderImage.s_status;
                        #endregion

                        // Runs after all fields are assigned, so the assignments above leave the
                        // flags clear for the loaded record.
                        SliderImage.ResetChangesFlags();
                    }
                    else
                        SliderImage = null;

                    // Returned whether or not a row was found. Callers tell the two cases apart by
                    // checking whether SliderImage is null.
                    return true;
                }
                catch (Exception exc)
                {
                    // With neither debug flag set, the exception is swallowed and control falls
                    // through to the false return below.
                    if (debugMode)
                        MessageBox.Show(exc.Message);
                    if (debugExceptionsMode)
                        throw exc;
                }
                // Clears the partly filled object so a failed read never hands back half-loaded
                // data.
                SliderImage = null;
                return false;
            }

            /// <summary>
            /// The condition is raw SQL placed after WHERE. For example, "s_id='3'" gives SELECT *
            /// FROM [SliderImage] WHERE s_id='3'. It can also carry an ORDER BY, which is how
            /// GetNext and GetPrevious pick the nearest row, because only the first row returned is
            /// loaded.
            /// </summary>
            public bool GetRecord(string condition, out ClsSliderImage SliderImage)
            {
                string sqlText = "SELECT * FROM [SliderImage]";
                sqlText += " WHERE " + condition;
                SliderImage = new ClsSliderImage();

                try
                {
                    // Opens its own engine on connectionString for this call instead of using the
                    // shared sqlEngine.
                    GenericDBEngine.SqlEngine SqlEngine = new SqlEngine(connectionString);
                    SqlDataReader dr;
                    // Turns a false result from ReadData into an exception so it reaches the
                    // shared catch block.
                    if (!SqlEngine.ReadData(sqlText, out dr))
                        throw new Exception("Error in Get function");
                    // Loads only the first matching row. Other matches are ignored.
                    if (dr.Read())
                    {
                        #region Reading Record Fields

                        if (!Convert.IsDBNull(dr["s_img_id"]))
                            SliderImage.s_img_id = Convert.ToInt32(dr["s_img_id"].ToString());
                        else
                            SliderImage.s_img_id = 0;
                        SliderImage.oldData.s_img_id = SliderImage.s_img_id;
                        if (!Convert.IsDBNull(dr["s_img_url"]))
                            SliderImage.s_img_url = Convert.ToString(dr["s_img_url"].ToString());
                        else
                            SliderImage.s_img_url = null;
                        SliderImage.oldData.s_img_url = SliderImage.s_img_url;
                        if (!Convert.IsDBNull(dr["s_img_order"]))
                            SliderImage.s_img_order = Convert.ToInt32(dr["s_img_order"].ToString());
                        else
                            SliderImage.s_img_order = 0;
                        SliderImage.oldData.s_img_order = SliderImage.s_img_order;
                        if (!Convert.IsDBNull(dr["s_id"]))
                            SliderImage.s_id = Convert.ToInt32(dr["s_id"].ToString());
                        else
                            SliderImage.s_id = 0;
                        SliderImage.oldData.s_id = SliderImage.s_id;
                        if (!Convert.IsDBNull(dr["s_status"]))
                            SliderImage.s_status = Convert.ToByte(dr["s_status"].ToString());
                        else
                            SliderImage.s_status = null;
                        SliderImage.oldData.s_status = SliderImage.s_status;
                        #endregion

                        SliderImage.ResetChangesFlags();
                    }
                    else
                        SliderImage = null;
                    // Closed on both the found and the not-found paths before returning true.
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
                SliderImage = null;
                return false;
            }

            /// <summary>
            /// Reloads this instance in place from the row whose s_img_id equals df_s_img_id.
            /// Unlike the out-parameter overloads, a missing row counts as a failure and the method
            /// returns false. The inner try handles query and reading errors. The outer try catches
            /// errors raised while building the text, and also exceptions the inner catch rethrows
            /// when debugExceptionsMode is set.
            /// </summary>
            public bool GetRecord()
            {
                try
                {
                    // The key clause is built with a trailing " AND ", which is then cut off. With
                    // df_s_img_id = 5, " WHERE s_img_id='5' AND " becomes " WHERE s_img_id='5'".
                    string condition = " WHERE ";
                    condition += "s_img_id='" + df_s_img_id + "' AND ";
                    // The 5 removed here is the length of " AND ".
                    condition = condition.Substring(0, condition.Length - 5);

                    string sqlText = "SELECT * FROM [SliderImage]" + condition;

                    try
                    {
                        GenericDBEngine.SqlEngine SqlEngine = new SqlEngine(connectionString);
                        SqlDataReader dr;
                        if (!SqlEngine.ReadData(sqlText, out dr))
                            throw new Exception("Error in Get function");
                        if (dr.Read())
                        {
                            #region Reading Record Fields

                            // Writes straight into this object's own fields and its own snapshot
                            // rather than into a new instance.
                            if (!Convert.IsDBNull(dr["s_img_id"]))
                                s_img_id = Convert.ToInt32(dr["s_img_id"].ToString());
                            else
                                s_img_id = 0;
                            oldData.s_img_id = s_img_id;
                            if (!Convert.IsDBNull(dr["s_img_url"]))
                                s_img_url = Convert.ToString(dr["s_img_url"].ToString());
                            else
                                s_img_url = null;
                            oldData.s_img_url = s_img_url;
                            if (!Convert.IsDBNull(dr["s_img_order"]))
                                s_img_order = Convert.ToInt32(dr["s_img_order"].ToString());
                            else
                                s_img_order = 0;
                            oldData.s_img_order = s_img_order;
                            if (!Convert.IsDBNull(dr["s_id"]))
                                s_id = Convert.ToInt32(dr["s_id"].ToString());
                            else
                                s_id = 0;
                            oldData.s_id = s_id;
                            if (!Convert.IsDBNull(dr["s_status"]))
                                s_status = Convert.ToByte(dr["s_status"].ToString());
                            else
                                s_status = null;
                            oldData.s_status = s_status;
                            #endregion
                            ResetChangesFlags();

                        }
                        else
                        {
                            // Closed before the throw, because the throw skips the Close call
                            // after this block.
                            dr.Close();
                            // Sends the not-found case through the inner catch, so the method
                            // returns false, or rethrows under debugExceptionsMode.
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
                    // Reached only when the inner catch did not rethrow.
                    return false;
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

            /// <summary>
            /// Runs the same key lookup on df_s_img_id as GetRecord() but loads the row into a new
            /// instance and leaves this object untouched. A missing row returns true with a null
            /// record, not false.
            /// </summary>
            public bool GetRecord(out ClsSliderImage SliderImage)
            {
                string condition = " WHERE ";
                condition += "s_img_id='" + df_s_img_id + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);

                // Built with df_s_img_id. When the row is found, its fields are overwritten from
                // the row.
                SliderImage = new ClsSliderImage(df_s_img_id);

                string sqlText = "SELECT * FROM [SliderImage]" + condition;

                try
                {
                    GenericDBEngine.SqlEngine SqlEngine = new SqlEngine(connectionString);
                    SqlDataReader dr;
                    if (!SqlEngine.ReadData(sqlText, out dr))
                        throw new Exception("Error in Get function");
                    if (dr.Read())
                    {
                        #region Reading Record Fields

                        if (!Convert.IsDBNull(dr["s_img_id"]))
                            SliderImage.s_img_id = Convert.ToInt32(dr["s_img_id"].ToString());
                        else
                            SliderImage.s_img_id = 0;
                        SliderImage.oldData.s_img_id = SliderImage.s_img_id;
                        if (!Convert.IsDBNull(dr["s_img_url"]))
                            SliderImage.s_img_url = Convert.ToString(dr["s_img_url"].ToString());
                        else
                            SliderImage.s_img_url = null;
                        SliderImage.oldData.s_img_url = SliderImage.s_img_url;
                        if (!Convert.IsDBNull(dr["s_img_order"]))
                            SliderImage.s_img_order = Convert.ToInt32(dr["s_img_order"].ToString());
                        else
                            SliderImage.s_img_order = 0;
                        SliderImage.oldData.s_img_order = SliderImage.s_img_order;
                        if (!Convert.IsDBNull(dr["s_id"]))
                            SliderImage.s_id = Convert.ToInt32(dr["s_id"].ToString());
                        else
                            SliderImage.s_id = 0;
                        SliderImage.oldData.s_id = SliderImage.s_id;
                        if (!Convert.IsDBNull(dr["s_status"]))
                            SliderImage.s_status = Convert.ToByte(dr["s_status"].ToString());
                        else
                            SliderImage.s_status = null;
                        SliderImage.oldData.s_status = SliderImage.s_status;
                        #endregion
                        SliderImage.ResetChangesFlags();

                    }
                    else
                        SliderImage = null;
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
                SliderImage = null;
                return false;
            }

            /// <summary>
            /// Loads every row that matches the raw WHERE condition, each as its own object in the
            /// ArrayList. It runs on the shared sqlEngine rather than a new engine. No match gives
            /// an empty list and true. If a failure happens midway, the list keeps the rows already
            /// added and the method returns false.
            /// </summary>
            public bool GetRecords(string condition, out ArrayList SliderImageRecords)
            {
                SliderImageRecords = new ArrayList();
                ClsSliderImage SliderImageRecord;

                string sqlText = "SELECT * FROM [SliderImage]";
                sqlText += " WHERE " + condition;

                try
                {
                    SqlDataReader dr;
                    if (!sqlEngine.ReadData(sqlText, out dr))
                        throw new Exception("Error in Get function");
                    while (dr.Read())
                    {
                        #region Reading Record Fields
                        // A fresh object for each row keeps the list entries independent of one
                        // another.
                        SliderImageRecord = new ClsSliderImage();
                        if (!Convert.IsDBNull(dr["s_img_id"]))
                            SliderImageRecord.s_img_id = Convert.ToInt32(dr["s_img_id"].ToString());
                        else
                            SliderImageRecord.s_img_id = 0;
                        SliderImageRecord.oldData.s_img_id = SliderImageRecord.s_img_id;
                        if (!Convert.IsDBNull(dr["s_img_url"]))
                            SliderImageRecord.s_img_url = Convert.ToString(dr["s_img_url"].ToString());
                        else
                            SliderImageRecord.s_img_url = null;
                        SliderImageRecord.oldData.s_img_url = SliderImageRecord.s_img_url;
                        if (!Convert.IsDBNull(dr["s_img_order"]))
                            SliderImageRecord.s_img_order = Convert.ToInt32(dr["s_img_order"].ToString());
                        else
                            SliderImageRecord.s_img_order = 0;
                        SliderImageRecord.oldData.s_img_order = SliderImageRecord.s_img_order;
                        if (!Convert.IsDBNull(dr["s_id"]))
                            SliderImageRecord.s_id = Convert.ToInt32(dr["s_id"].ToString());
                        else
                            SliderImageRecord.s_id = 0;
                        SliderImageRecord.oldData.s_id = SliderImageRecord.s_id;
                        if (!Convert.IsDBNull(dr["s_status"]))
                            SliderImageRecord.s_status = Convert.ToByte(dr["s_status"].ToString());
                        else
                            SliderImageRecord.s_status = null;
                        SliderImageRecord.oldData.s_status = SliderImageRecord.s_status;
                        #endregion
                        // Clears the flags on each loaded record, so none of them has pending
                        // changes for Add or Update.
                        SliderImageRecord.ResetChangesFlags();
                        SliderImageRecords.Add(SliderImageRecord);
                    }
                    // Closed only after the loop has consumed every row.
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

            /// <summary>
            /// Same as GetRecords but with no WHERE and no ORDER BY, so it returns every row in
            /// whatever order the server sends them. An empty table gives an empty list and true.
            /// </summary>
            public bool GetAll(out ArrayList SliderImageRecords)
            {

                SliderImageRecords = new ArrayList();
                ClsSliderImage SliderImageRecord;

                string sqlText = "SELECT * FROM [SliderImage]";

                try
                {
                    SqlDataReader dr;
                    if (!sqlEngine.ReadData(sqlText, out dr))
                        throw new Exception("Error in Get function");
                    while (dr.Read())
                    {
                        #region Reading Record Fields
                        SliderImageRecord = new ClsSliderImage();
                        if (!Convert.IsDBNull(dr["s_img_id"]))
                            SliderImageRecord.s_img_id = Convert.ToInt32(dr["s_img_id"].ToString());
                        else
                            SliderImageRecord.s_img_id = 0;
                        SliderImageRecord.oldData.s_img_id = SliderImageRecord.s_img_id;
                        if (!Convert.IsDBNull(dr["s_img_url"]))
                            SliderImageRecord.s_img_url = Convert.ToString(dr["s_img_url"].ToString());
                        else
                            SliderImageRecord.s_img_url = null;
                        SliderImageRecord.oldData.s_img_url = SliderImageRecord.s_img_url;
                        if (!Convert.IsDBNull(dr["s_img_order"]))
                            SliderImageRecord.s_img_order = Convert.ToInt32(dr["s_img_order"].ToString());
                        else
                            SliderImageRecord.s_img_order = 0;
                        SliderImageRecord.oldData.s_img_order = SliderImageRecord.s_img_order;
                        if (!Convert.IsDBNull(dr["s_id"]))
                            SliderImageRecord.s_id = Convert.ToInt32(dr["s_id"].ToString());
                        else
                            SliderImageRecord.s_id = 0;
                        SliderImageRecord.oldData.s_id = SliderImageRecord.s_id;
                        if (!Convert.IsDBNull(dr["s_status"]))
                            SliderImageRecord.s_status = Convert.ToByte(dr["s_status"].ToString());
                        else
                            SliderImageRecord.s_status = null;
                        SliderImageRecord.oldData.s_status = SliderImageRecord.s_status;
                        #endregion
                        SliderImageRecord.ResetChangesFlags();
                        SliderImageRecords.Add(SliderImageRecord);
                    }
                    dr.Close();

                    if (SliderImageRecords.Count == 0)
                        SliderImageRecord = null;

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

            /// <summary>
            /// Finds the row with the smallest colName value above cmpValue. The filter keeps
            /// larger values, and the ascending sort puts the nearest one first, which is the only
            /// row GetRecord loads. A null cmpValue is treated as an empty string, and quotes are
            /// doubled, so O'Neil becomes 'O''Neil'. For example, s_img_order and "3" give
            /// s_img_order&gt;'3' ORDER BY s_img_order.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, out ClsSliderImage nextRecord)
            {
                return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// sqlCondition is ANDed after the comparison, as in s_img_order&gt;'3' AND s_id='2'
            /// ORDER BY s_img_order. Because AND binds tighter than OR, a condition containing OR
            /// needs its own parentheses from the caller.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsSliderImage nextRecord)
            {
                return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Mirror of GetNext. The filter keeps smaller values, and the descending sort puts the
            /// largest of them, the nearest previous row, first.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, out ClsSliderImage prevRecord)
            {
                return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Same as the overload above, with sqlCondition ANDed after the less-than comparison
            /// and before the descending ORDER BY.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsSliderImage prevRecord)
            {
                return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Loads the row with the lowest colName value, using the shared sqlEngine and
            /// GetRecord(dr) to read the fields. There is no try block here. A failed ReadData
            /// returns false, while a false result from GetRecord(dr) becomes an exception that
            /// reaches the caller. An empty table returns true with a null record.
            /// </summary>
            public bool GetFirst(string colName, out ClsSliderImage firstRecord)
            {
                firstRecord = null;

                string sqlText = "SELECT * FROM [SliderImage] ORDER BY " + colName;

                SqlDataReader dr;
                if (!sqlEngine.ReadData(sqlText, out dr))
                    return false;

                // GetRecord(dr) consumes only the first row of the sorted result, which is the
                // lowest value.
                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");
                // Needed here because GetRecord(dr) leaves the reader open.
                dr.Close();

                return true;
            }

            /// <summary>
            /// Same as the overload above, with sqlCondition inserted between WHERE and ORDER BY.
            /// </summary>
            public bool GetFirst(string colName, string sqlCondition, out ClsSliderImage firstRecord)
            {
                firstRecord = null;


                string sqlText = "SELECT * FROM [SliderImage] WHERE " + sqlCondition + " ORDER BY " + colName;

                SqlDataReader dr;
                if (!sqlEngine.ReadData(sqlText, out dr))
                    return false;

                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");
                dr.Close();

                return true;
            }

            /// <summary>
            /// Same as GetFirst but sorted DESC, so the first row read holds the highest colName
            /// value.
            /// </summary>
            public bool GetLast(string colName, out ClsSliderImage lastRecord)
            {
                lastRecord = null;

                string sqlText = "SELECT * FROM [SliderImage] ORDER BY " + colName + " DESC";

                SqlDataReader dr;
                if (!sqlEngine.ReadData(sqlText, out dr))
                    return false;

                if (!GetRecord(dr, out lastRecord))
                    throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }

            /// <summary>
            /// Filtered variant of GetLast. sqlCondition goes after WHERE, and the descending sort
            /// picks the highest matching value.
            /// </summary>
            public bool GetLast(string colName, string sqlCondition, out ClsSliderImage lastRecord)
            {
                lastRecord = null;


                string sqlText = "SELECT * FROM [SliderImage] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC";

                SqlDataReader dr;
                if (!sqlEngine.ReadData(sqlText, out dr))
                    return false;

                if (!GetRecord(dr, out lastRecord))
                    throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }

            public bool Add()
            {

                string sqlText;
                string columns = "";
                string values = "";

                ArrayList myArrayList = new ArrayList();

                try
                {
                    // Each changed field appends a "name," and a "value," pair, keeping columns
                    // and values in the same order. The trailing commas are trimmed after the last
                    // field.
                    if (s_img_url_changed == true)
                    {
                        columns += "s_img_url,";
                        values += "N'" + (s_img_url ?? "").Replace("'", "''") + "',";
                    }
                    if (s_img_order_changed == true)
                    {
                        columns += "s_img_order,";
                        values += "N'" + s_img_order + "',";
                    }
                    if (s_id_changed == true)
                    {
                        columns += "s_id,";
                        values += "N'" + s_id + "',";
                    }
                    if (s_status_changed == true)
                    {
                        columns += "s_status,";
                        values += "N'" + s_status + "',";
                    }

                    // Nothing pending: returns true without touching the database or replicating.
                    if (columns == "")
                        return true;

                    // Drops the final comma from both lists, so s_img_url,s_img_order, becomes
                    // s_img_url,s_img_order.
                    columns = columns.Substring(0, columns.Length - 1);
                    values = values.Substring(0, values.Length - 1);

                    // The trailing select @@identity runs in the same batch, so the scalar
                    // returned is the identity value generated by the INSERT.
                    sqlText = "INSERT INTO [SliderImage] (" + columns + ") VALUES (" + values + ") select @@identity";

                    // With an empty parameter list, the statement runs through ExecuteScalar so
                    // that the identity value is returned.
                    if (myArrayList.Count == 0)
                    {
                        // The scalar is parsed as a short before it is stored, so this path
                        // accepts identities up to 32767. A larger value throws and ends in the
                        // catch.
                        this.s_img_id = short.Parse(sqlEngine.ExecuteScalar(sqlText).ToString());
                        // An id of zero or less is treated as a failed insert.
                        if (!(this.s_img_id > 0))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(sqlText, myArrayList))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    // The snapshot and flags are updated only after the statement has succeeded. A
                    // failed insert leaves the pending changes in place for a retry.
                    oldData.s_img_id = s_img_id;
                    oldData.s_img_url = s_img_url;
                    oldData.s_img_order = s_img_order;
                    oldData.s_id = s_id;
                    oldData.s_status = s_status;
                    ResetChangesFlags();
                    // The exact text that ran, including the trailing select, is what gets passed
                    // on for replication.
                    if (ClsFenmevik.replicationActive == true)
                        if (replicationActive == true)
                            if (myArrayList.Count == 0)
                                Replicate(sqlText);
                            else
                                Replicate(sqlText, myArrayList);

                    // Reads into df_s_img_id through ref. If this read fails, Add returns false
                    // even though the row was inserted and the snapshot was already refreshed.
                    if (!sqlEngine.GetTopRecordID("[SliderImage]", "s_img_id", ref df_s_img_id))
                        throw new Exception("Error in Add function, can't read id");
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


            /// <summary>
            /// Builds the same INSERT as Add, without the identity select, and only queues it.
            /// Nothing runs here, so s_img_id is not filled in. The snapshot and flags are updated
            /// at queue time, so if the caller's batch later fails, the object still reports no
            /// pending changes.
            /// </summary>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {

                string sqlText;
                string columns = "";
                string values = "";

                ArrayList myArrayList = new ArrayList();

                try
                {
                    if (s_img_url_changed == true)
                    {
                        columns += "s_img_url,";
                        values += "N'" + (s_img_url ?? "").Replace("'", "''") + "',";
                    }
                    if (s_img_order_changed == true)
                    {
                        columns += "s_img_order,";
                        values += "N'" + s_img_order + "',";
                    }
                    if (s_id_changed == true)
                    {
                        columns += "s_id,";
                        values += "N'" + s_id + "',";
                    }
                    if (s_status_changed == true)
                    {
                        columns += "s_status,";
                        values += "N'" + s_status + "',";
                    }

                    // Nothing changed: nothing is queued and the lists are left as they were.
                    if (columns == "")
                        return true;

                    columns = columns.Substring(0, columns.Length - 1);
                    values = values.Substring(0, values.Length - 1);

                    sqlText = "INSERT INTO [SliderImage] (" + columns + ") VALUES (" + values + ")";

                    // transactions and parameters are parallel lists. Each statement's parameter
                    // list is added at the same index as the statement itself.
                    transactions.Add(sqlText);
                    parameters.Add(myArrayList);
                    oldData.s_img_id = s_img_id;
                    oldData.s_img_url = s_img_url;
                    oldData.s_img_order = s_img_order;
                    oldData.s_id = s_id;
                    oldData.s_status = s_status;
                    ResetChangesFlags();
                    // Replication statements are appended to the same two lists through ref, so
                    // they run in whatever batch the caller later executes.
                    if (ClsFenmevik.replicationActive == true)
                        if (replicationActive == true)
                            if (myArrayList.Count == 0)
                                ClsFenmevik.ReplicateSqlCommands(sqlText, ref transactions, ref parameters);
                            else
                                ClsFenmevik.ReplicateSqlCommands(sqlText, myArrayList, ref transactions, ref parameters);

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

            /// <summary>
            /// Deletes by the current s_img_id field, not by df_s_img_id. With s_img_id = 12 the
            /// text is DELETE FROM [SliderImage] WHERE s_img_id='12'. The object's fields and
            /// snapshot stay as they were, and only the flags are reset.
            /// </summary>
            public bool Delete()
            {
                string condition = "DELETE FROM [SliderImage] WHERE ";
                condition += "s_img_id='" + s_img_id + "' AND ";
                // Same trim as the other key clauses: the trailing " AND " is removed.
                condition = condition.Substring(0, condition.Length - 5);
                try
                {
                    if (!sqlEngine.NonQueryCommand(condition))
                        throw new Exception("Error in Delete function");
                    ResetChangesFlags();
                    // Replication happens only after the delete statement has succeeded.
                    if (ClsFenmevik.replicationActive == true)
                        if (replicationActive == true)
                            Replicate(condition);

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

            /// <summary>
            /// Queues the same DELETE as Delete without running it. Unlike Delete, it leaves the
            /// changed flags untouched.
            /// </summary>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string condition = "DELETE FROM [SliderImage] WHERE ";
                condition += "s_img_id='" + s_img_id + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                try
                {
                    transactions.Add(condition);
                    // An empty parameter list is added so that parameters stays index-aligned with
                    // transactions.
                    parameters.Add(new ArrayList());
                    if (ClsFenmevik.replicationActive == true)
                        if (replicationActive == true)
                            ClsFenmevik.ReplicateSqlCommands(condition, ref transactions, ref parameters);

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

            /// <summary>
            /// Builds SET clauses from the df_ members for each changed field and targets the row
            /// keyed by df_s_img_id. A null url or status is written as SQL null rather than as a
            /// quoted literal. With only the order changed to 4 on id 5, the text is UPDATE
            /// [SliderImage] SET s_img_order=N'4' WHERE s_img_id='5'.
            /// </summary>
            public bool Update()
            {

                string sqlText = "UPDATE [SliderImage] SET ";

                ArrayList myArrayList = new ArrayList();
                try
                {
                    string columns = "";
                    // Quotes in the url are doubled before it is embedded, the same way Add
                    // escapes it.
                    if (s_img_url_changed == true)
                    {
                        if (df_s_img_url == null)
                            columns += "s_img_url=null,";
                        else
                            columns += "s_img_url=N'" + df_s_img_url.Replace("'", "''") + "',";
                    }
                    if (s_img_order_changed == true)
                    {
                        columns += "s_img_order=N'" + df_s_img_order + "',";
                    }
                    if (s_id_changed == true)
                    {
                        columns += "s_id=N'" + df_s_id + "',";
                    }
                    if (s_status_changed == true)
                    {
                        if (df_s_status == null)
                            columns += "s_status=null,";
                        else
                            columns += "s_status=N'" + df_s_status + "',";
                    }

                    // No changed fields means no statement at all, and the method returns true.
                    if (columns == "")
                        return true;

                    sqlText += columns;
                    // After at least one clause the text ends in a comma, which is removed before
                    // the WHERE clause is appended.
                    if (sqlText[sqlText.Length - 1] == ',')
                        sqlText = sqlText.Substring(0, sqlText.Length - 1);

                    // Key clause built and trimmed the same way as in GetRecord(): " WHERE
                    // s_img_id='5' AND " becomes " WHERE s_img_id='5'".
                    string condition = " WHERE ";
                    condition += "s_img_id='" + df_s_img_id + "' AND ";
                    condition = condition.Substring(0, condition.Length - 5);

                    sqlText += condition;

                    if (myArrayList.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(sqlText))
                            throw new Exception("Error in Update function");
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(sqlText, myArrayList))
                            throw new Exception("Error in Update function");
                    }

                    // Runs only after the statement has succeeded. A failed update leaves the
                    // flags set so the same change can be tried again.
                    oldData.s_img_id = s_img_id;
                    oldData.s_img_url = s_img_url;
                    oldData.s_img_order = s_img_order;
                    oldData.s_id = s_id;
                    oldData.s_status = s_status;
                    ResetChangesFlags();

                    // The final UPDATE text, with its WHERE clause, is what gets replicated.
                    if (ClsFenmevik.replicationActive == true)
                        if (replicationActive == true)
                            if (myArrayList.Count == 0)
                                Replicate(sqlText);
                            else
                                Replicate(sqlText, myArrayList);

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

            /// <summary>
            /// Builds the same UPDATE as Update and queues it on the caller's lists instead of
            /// running it. The snapshot and flags are refreshed at queue time, before the batch has
            /// run.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string sqlText = "UPDATE [SliderImage] SET ";

                ArrayList myArrayList = new ArrayList();
                try
                {
                    string columns = "";

                    if (s_img_url_changed == true)
                    {
                        if (df_s_img_url == null)
                            columns += "s_img_url=null,";
                        else
                            columns += "s_img_url=N'" + df_s_img_url.Replace("'", "''") + "',";
                    }
                    if (s_img_order_changed == true)
                    {
                        columns += "s_img_order=N'" + df_s_img_order + "',";
                    }
                    if (s_id_changed == true)
                    {
                        columns += "s_id=N'" + df_s_id + "',";
                    }
                    if (s_status_changed == true)
                    {
                        if (df_s_status == null)
                            columns += "s_status=null,";
                        else
                            columns += "s_status=N'" + df_s_status + "',";
                    }

                    // Nothing changed: nothing is queued.
                    if (columns == "")
                        return true;

                    sqlText += columns;
                    if (sqlText[sqlText.Length - 1] == ',')
                        sqlText = sqlText.Substring(0, sqlText.Length - 1);

                    string condition = " WHERE ";
                    condition += "s_img_id='" + df_s_img_id + "' AND ";
                    condition = condition.Substring(0, condition.Length - 5);

                    sqlText += condition;

                    // The statement and its parameter list go in at matching indexes, followed by
                    // any replication statements.
                    transactions.Add(sqlText);
                    parameters.Add(myArrayList);
                    oldData.s_img_id = s_img_id;
                    oldData.s_img_url = s_img_url;
                    oldData.s_img_order = s_img_order;
                    oldData.s_id = s_id;
                    oldData.s_status = s_status;
                    ResetChangesFlags();

                    if (ClsFenmevik.replicationActive == true)
                        if (replicationActive == true)
                            if (myArrayList.Count == 0)
                                ClsFenmevik.ReplicateSqlCommands(sqlText, ref transactions, ref parameters);
                            else
                                ClsFenmevik.ReplicateSqlCommands(sqlText, myArrayList, ref transactions, ref parameters);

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

            public static partial class Functions
            {
                /// <summary>
                /// Static form of GetRecord(condition) that needs no instance. The raw condition
                /// follows WHERE, the first row is loaded, and a new engine is opened on
                /// connectionString. No match gives true with null, and a swallowed error gives
                /// false with null.
                /// </summary>
                public static bool GetRecord(string condition, out ClsSliderImage SliderImage)
                {
                    SliderImage = new ClsSliderImage();
                    string sqlText = "SELECT * FROM [SliderImage]";
                    sqlText += " WHERE " + condition;

                    try
                    {
                        GenericDBEngine.SqlEngine SqlEngine = new SqlEngine(connectionString);
                        SqlDataReader dr;
                        if (!SqlEngine.ReadData(sqlText, out dr))
                            throw new Exception("Error in Get function");
                        // Only the first row is read. Conversions and defaults match the instance
                        // readers: 0 for integer DBNull, and null for url and status.
                        if (dr.Read())
                        {
                            #region Reading Record Fields

                            if (!Convert.IsDBNull(dr["s_img_id"]))
                                SliderImage.s_img_id = Convert.ToInt32(dr["s_img_id"].ToString());
                            else
                                SliderImage.s_img_id = 0;
                            SliderImage.oldData.s_img_id = SliderImage.s_img_id;
                            if (!Convert.IsDBNull(dr["s_img_url"]))
                                SliderImage.s_img_url = Convert.ToString(dr["s_img_url"].ToString());
                            else
                                SliderImage.s_img_url = null;
                            SliderImage.oldData.s_img_url = SliderImage.s_img_url;
                            if (!Convert.IsDBNull(dr["s_img_order"]))
                                SliderImage.s_img_order = Convert.ToInt32(dr["s_img_order"].ToString());
                            else
                                SliderImage.s_img_order = 0;
                            SliderImage.oldData.s_img_order = SliderImage.s_img_order;
                            if (!Convert.IsDBNull(dr["s_id"]))
                                SliderImage.s_id = Convert.ToInt32(dr["s_id"].ToString());
                            else
                                SliderImage.s_id = 0;
                            SliderImage.oldData.s_id = SliderImage.s_id;
                            if (!Convert.IsDBNull(dr["s_status"]))
                                SliderImage.s_status = Convert.ToByte(dr["s_status"].ToString());
                            else
                                SliderImage.s_status = null;
                            SliderImage.oldData.s_status = SliderImage.s_status;
                            #endregion

                            SliderImage.ResetChangesFlags();
                        }
                        else
                            SliderImage = null;
                        // Closed on both branches before returning true.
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
                    // A failure clears the partly built object before returning false.
                    SliderImage = null;
                    return false;
                }
            }
        }
    }
