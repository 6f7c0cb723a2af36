/*
 * Maps rows of the ProductBundle table to ClsProductBundle objects and writes changes back as SQL
 * text built from the object's fields. The static readers in Functions run a SELECT and copy each
 * column into a new instance. They mirror every value into the private OldData snapshot and clear
 * the change flags, so a freshly read object reports no pending changes. Add and Update build
 * INSERT or UPDATE text from the fields whose change flags are set, while Delete matches the two
 * key columns; each runs its text through sqlEngine and then, when both replication flags are
 * true, passes the same text on to replication. The ...SqlCommands variants build the same text
 * but append it to caller-supplied lists instead of running it, and failures come back as a false
 * return.
 */
using System;
using System.Collections;
using System.Data.SqlClient;

public static partial class ClsFenmevik
{
    #region Class Definition
    public partial class ClsProductBundle
    {
        /// <summary>
        /// Class-level switch that is checked together with ClsFenmevik.replicationActive; inside
        /// this class the bare name resolves to this field, so replication runs only when both are
        /// true, and setting this to false stops replication for ProductBundle alone.
        /// </summary>
        public static bool replicationActive = true;
        #region Data Members

        //Structure that stores the old data in the field, retrieved from database
        [Serializable]
        class OldData
        {
            /// <summary>
            /// Snapshot of the values last read from or written to the database; the two key
            /// columns start at 0 and the nullable columns start at null until a reader, Add or
            /// Update fills them in.
            /// </summary>
            public long pb_parentid=0;
            public long pb_childid=0;
            public int? pb_quntity=null;
            public long? pb_childlevel_luv_id=null;
            public long? pb_childlevel_title_id=null;
            public string pb_status=null;
            public int? pb_dominant=null;
        }
        #endregion
        #region Column Names Getter
        /// <summary>
        /// The following class contains the names of all the columns associated with this entity
        /// </summary>
        public static class Column_Names
        {
            /// <summary>
            /// Each property returns the literal column name used in the SQL built below, so
            /// condition strings passed to GetRecord, GetRecords or GetLast can refer to columns by
            /// these names.
            /// </summary>
            public static string pb_parentid => "pb_parentid";
            public static string pb_childid => "pb_childid";
            public static string pb_quntity => "pb_quntity";
            public static string pb_childlevel_luv_id => "pb_childlevel_luv_id";
            public static string pb_childlevel_title_id => "pb_childlevel_title_id";
            public static string pb_status => "pb_status";
            public  static string pb_dominant => "pb_dominant";
        }
        #endregion
        #region Static getter methods
        /// <summary>
        /// The following class contains methods for retrieving instances of the ProductBundle class. All such methods are static members of this class
        /// </summary>
        public static class Functions
        {

            //Returns a single ProductBundle class instance that corresponds to the given SQL condition
            public static bool GetRecord(string condition, out ClsProductBundle ProductBundle)
            {
                // The out value is created up front so the column copies below have a target; it
                // is replaced by null when no row matches or when an error occurs.
                ProductBundle = new ClsProductBundle();
                string sqlQuery = "SELECT * FROM [ProductBundle]";
                // The condition is appended as raw SQL after WHERE, so it must be a complete
                // boolean expression such as "pb_parentid=12 AND pb_childid=7"; an empty condition
                // leaves a bare WHERE that the database rejects, and the method then ends in the
                // catch and returns false.
                sqlQuery += " WHERE " + condition;

                try
                {
                    // Unlike the other readers, this one builds its own engine from
                    // connectionString instead of using the shared sqlEngine.
                    GenericDBEngine.SqlEngine engn = new GenericDBEngine.SqlEngine(connectionString);
                    SqlDataReader myReader;
                    // A false result from ReadData is turned into an exception so that it takes
                    // the same catch path as any other failure.
                    if (!engn.ReadData(sqlQuery, out myReader))
                        throw new Exception("Error in Get function");

                    // Only the first row is consumed; any further rows that the condition matches
                    // are ignored.
                    if (myReader.Read())
                    {
                        // Each column follows the same pattern: a DBNull value maps to a default,
                        // otherwise the value is converted, and the result is then copied into
                        // oldData.
                        if (!Convert.IsDBNull(myReader["pb_parentid"]))
                        {
                            // The value is converted through its string form, so a stored 12
                            // becomes "12" and then the long 12.
                            ProductBundle.pb_parentid = Convert.ToInt64(myReader["pb_parentid"].ToString());
                        }
                        else
                        {
                            // A NULL key column is stored as 0 because the key properties are not
                            // nullable.
                            ProductBundle.pb_parentid = 0;
                        }
                        // Mirroring into oldData keeps the snapshot equal to what the database
                        // holds, which the write methods rely on after a read.
                        ProductBundle.oldData.pb_parentid = ProductBundle.pb_parentid;

                        if (!Convert.IsDBNull(myReader["pb_childid"]))
                        {
                            ProductBundle.pb_childid = Convert.ToInt64(myReader["pb_childid"].ToString());
                        }
                        else
                        {
                            ProductBundle.pb_childid = 0;
                        }
                        ProductBundle.oldData.pb_childid = ProductBundle.pb_childid;

                        if (!Convert.IsDBNull(myReader["pb_quntity"]))
                        {
                            ProductBundle.pb_quntity = Convert.ToInt32(myReader["pb_quntity"].ToString());
                        }
                        else
                        {
                            // Nullable columns keep NULL as null rather than collapsing it to 0,
                            // so a stored NULL and a stored 0 stay distinguishable.
                            ProductBundle.pb_quntity = null;
                        }
                        ProductBundle.oldData.pb_quntity = ProductBundle.pb_quntity;

                        if (!Convert.IsDBNull(myReader["pb_childlevel_luv_id"]))
                        {
                            ProductBundle.pb_childlevel_luv_id = Convert.ToInt64(myReader["pb_childlevel_luv_id"].ToString());
                        }
                        else
                        {
                            ProductBundle.pb_childlevel_luv_id = null;
                        }
                        ProductBundle.oldData.pb_childlevel_luv_id = ProductBundle.pb_childlevel_luv_id;

                        if (!Convert.IsDBNull(myReader["pb_childlevel_title_id"]))
                        {
                            ProductBundle.pb_childlevel_title_id = Convert.ToInt64(myReader["pb_childlevel_title_id"].ToString());
                        }
                        else
                        {
                            ProductBundle.pb_childlevel_title_id = null;
                        }
                        ProductBundle.oldData.pb_childlevel_title_id = ProductBundle.pb_childlevel_title_id;

                        if (!Convert.IsDBNull(myReader["pb_status"]))
                        {
                            // Status is kept as text; ToString already yields a string, so
                            // Convert.ToString only passes it through.
                            ProductBundle.pb_status = Convert.ToString(myReader["pb_status"].ToString());
                        }
                        else
                        {
                            ProductBundle.pb_status = null;
                        }
                        ProductBundle.oldData.pb_status = ProductBundle.pb_status;

                        if (!Convert.IsDBNull(myReader["pb_dominant"]))
                        {
                            // Dominant is read as a nullable int in the same way as the quantity
                            // column.
                            ProductBundle.pb_dominant = Convert.ToInt32(myReader["pb_dominant"].ToString());
                        }
                        else
                        {
                            ProductBundle.pb_dominant = null;
                        }
                        ProductBundle.oldData.pb_dominant = ProductBundle.pb_dominant;

                        // Clearing the flags last means the assignments above do not count as user
                        // edits, so a following Update sees no changes.
                        ProductBundle.ResetChangesFlags();
                    }
                    else
                        ProductBundle = null;

                    //Close the reader
                    myReader.Close();
                    // True is returned both when a row was found and when none matched, so callers
                    // must also check the out value for null to tell the two apart.
                    return true;
                }
                catch (Exception e)
                {
                    // debugMode shows the message in a box; debugExceptionsMode then rethrows,
                    // otherwise execution falls through to the false return.
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }
                // On the failure path the out value is reset to null, so a partially filled
                // instance is never handed back.
                ProductBundle = null;
                return false;
            }
			
          
            //Returns an arraylist of ProductBundle class instances, holding records returned by the sql query
            public static bool GetRecords(string condition, out ArrayList ProductBundleRecords)
            {
                // The list is created before the query runs, so callers always receive a non-null
                // list, even on failure.
                ProductBundleRecords = new ArrayList();
                ClsProductBundle ProductBundle;
                string sqlQuery = "SELECT * FROM [ProductBundle]";
                // Same raw-condition rule as GetRecord: the text goes straight after WHERE.
                sqlQuery += " WHERE " + condition;

                try
                {
                    SqlDataReader myReader;
                    // This reader goes through the shared sqlEngine rather than a newly built
                    // engine.
                    if (!sqlEngine.ReadData(sqlQuery, out myReader))
                        throw new Exception("Error in Get function");

                    // Every matching row is processed, in the order the database returns them,
                    // since no ORDER BY is added.
                    while (myReader.Read())
                    {
                        // A fresh instance per row keeps the list entries independent, each with
                        // its own oldData snapshot and flags.
                        ProductBundle = new ClsProductBundle();
                        if (!Convert.IsDBNull(myReader["pb_parentid"]))
                        {
                            ProductBundle.pb_parentid = Convert.ToInt64(myReader["pb_parentid"].ToString());
                        }
                        else
                        {
                            ProductBundle.pb_parentid = 0;
                        }
                        ProductBundle.oldData.pb_parentid = ProductBundle.pb_parentid;

                        if (!Convert.IsDBNull(myReader["pb_childid"]))
                        {
                            ProductBundle.pb_childid = Convert.ToInt64(myReader["pb_childid"].ToString());
                        }
                        else
                        {
                            ProductBundle.pb_childid = 0;
                        }
                        ProductBundle.oldData.pb_childid = ProductBundle.pb_childid;

                        if (!Convert.IsDBNull(myReader["pb_quntity"]))
                        {
                            ProductBundle.pb_quntity = Convert.ToInt32(myReader["pb_quntity"].ToString());
                        }
                        else
                        {
                            ProductBundle.pb_quntity = null;
                        }
                        ProductBundle.oldData.pb_quntity = ProductBundle.pb_quntity;

                        if (!Convert.IsDBNull(myReader["pb_childlevel_luv_id"]))
                        {
                            ProductBundle.pb_childlevel_luv_id = Convert.ToInt64(myReader["pb_childlevel_luv_id"].ToString());
                        }
                        else
                        {
                            ProductBundle.pb_childlevel_luv_id = null;
                        }
                        ProductBundle.oldData.pb_childlevel_luv_id = ProductBundle.pb_childlevel_luv_id;

                        if (!Convert.IsDBNull(myReader["pb_childlevel_title_id"]))
                        {
                            ProductBundle.pb_childlevel_title_id = Convert.ToInt64(myReader["pb_childlevel_title_id"].ToString());
                        }
                        else
                        {
                            ProductBundle.pb_childlevel_title_id = null;
                        }
                        ProductBundle.oldData.pb_childlevel_title_id = ProductBundle.pb_childlevel_title_id;

                        if (!Convert.IsDBNull(myReader["pb_status"]))
                        {
                            ProductBundle.pb_status = Convert.ToString(myReader["pb_status"].ToString());
                        }
                        else
                        {
                            ProductBundle.pb_status = null;
                        }
                        ProductBundle.oldData.pb_status = ProductBundle.pb_status;

                        if (!Convert.IsDBNull(myReader["pb_dominant"]))
                        {
                            ProductBundle.pb_dominant = Convert.ToInt32(myReader["pb_dominant"].ToString());
                        }
                        else
                        {
                            ProductBundle.pb_dominant = null;
                        }
                        ProductBundle.oldData.pb_dominant = ProductBundle.pb_dominant;

                        // Flags are cleared before the instance is added, so every list entry
                        // starts out unchanged.
                        ProductBundle.ResetChangesFlags();
                        ProductBundleRecords.Add(ProductBundle);
                    }

                    //Close the reader
                    myReader.Close();
                    // A query with no matching rows still returns true with an empty list.
                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }
                // If an exception is raised partway through the loop, the out list keeps the rows
                // added before the failure, so a false return can come with a non-empty list.
                return false;
            }
            //Returns an arraylist of all ProductBundle class instances in the table
            public static bool GetAll(out ArrayList ProductBundleRecords)
            {
                // Same column mapping as GetRecords, without any filtering.
                ProductBundleRecords = new ArrayList();
                ClsProductBundle ProductBundle;
                // No WHERE clause is added, so every row in the table is read.
                string sqlQuery = "SELECT * FROM [ProductBundle]";

                try
                {
                    SqlDataReader myReader;
                    if (!sqlEngine.ReadData(sqlQuery, out myReader))
                        throw new Exception("Error in Get function");

                    // Each row becomes a new instance, as in GetRecords.
                    while (myReader.Read())
                    {
                        ProductBundle = new ClsProductBundle();
                        if (!Convert.IsDBNull(myReader["pb_parentid"]))
                        {
                            ProductBundle.pb_parentid = Convert.ToInt64(myReader["pb_parentid"].ToString());
                        }
                        else
                        {
                            ProductBundle.pb_parentid = 0;
                        }
                        ProductBundle.oldData.pb_parentid = ProductBundle.pb_parentid;

                        if (!Convert.IsDBNull(myReader["pb_childid"]))
                        {
                            ProductBundle.pb_childid = Convert.ToInt64(myReader["pb_childid"].ToString());
                        }
                        else
                        {
                            ProductBundle.pb_childid = 0;
                        }
                        ProductBundle.oldData.pb_childid = ProductBundle.pb_childid;

                        if (!Convert.IsDBNull(myReader["pb_quntity"]))
                        {
                            ProductBundle.pb_quntity = Convert.ToInt32(myReader["pb_quntity"].ToString());
                        }
                        else
                        {
                            ProductBundle.pb_quntity = null;
                        }
                        ProductBundle.oldData.pb_quntity = ProductBundle.pb_quntity;

                        if (!Convert.IsDBNull(myReader["pb_childlevel_luv_id"]))
                        {
                            ProductBundle.pb_childlevel_luv_id = Convert.ToInt64(myReader["pb_childlevel_luv_id"].ToString());
                        }
                        else
                        {
                            ProductBundle.pb_childlevel_luv_id = null;
                        }
                        ProductBundle.oldData.pb_childlevel_luv_id = ProductBundle.pb_childlevel_luv_id;

                        if (!Convert.IsDBNull(myReader["pb_childlevel_title_id"]))
                        {
                            ProductBundle.pb_childlevel_title_id = Convert.ToInt64(myReader["pb_childlevel_title_id"].ToString());
                        }
                        else
                        {
                            ProductBundle.pb_childlevel_title_id = null;
                        }
                        ProductBundle.oldData.pb_childlevel_title_id = ProductBundle.pb_childlevel_title_id;

                        if (!Convert.IsDBNull(myReader["pb_status"]))
                        {
                            ProductBundle.pb_status = Convert.ToString(myReader["pb_status"].ToString());
                        }
                        else
                        {
                            ProductBundle.pb_status = null;
                        }
                        ProductBundle.oldData.pb_status = ProductBundle.pb_status;

                        if (!Convert.IsDBNull(myReader["pb_dominant"]))
                        {
                            ProductBundle.pb_dominant = Convert.ToInt32(myReader["pb_dominant"].ToString());
                        }
                        else
                        {
                            ProductBundle.pb_dominant = null;
                        }
                        ProductBundle.oldData.pb_dominant = ProductBundle.pb_dominant;

                        ProductBundle.ResetChangesFlags();
                        // The instance joins the list only after its snapshot and flags are set.
                        ProductBundleRecords.Add(ProductBundle);
                    }

                    //Close the reader
                    myReader.Close();
                    // An empty table gives true with an empty list.
                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }
                // Reached only after the catch without a rethrow; the list may already hold some
                // rows.
                return false;
            }
        }
        #endregion
	

        #region Public instance methods

        //Gets the last ProductBundle record by the order of insertion (or any other column, from biggest to smallest)
        public bool GetLast(string colName, string sqlCondition, out ClsProductBundle lastRecord)
        {
            // Stays null if the read below fails before a record is produced.
            lastRecord = null;
            // Both arguments are raw SQL; colName "pb_childid" with condition "pb_parentid=12"
            // gives "SELECT * FROM [ProductBundle] WHERE pb_parentid=12 ORDER BY pb_childid DESC",
            // so the first row holds the largest child id.
            string sqlQuery = "SELECT * FROM [ProductBundle] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC";
            //Execute reader
            SqlDataReader reader;
            // A read failure returns false directly, since this method has no try block.
            if (!sqlEngine.ReadData(sqlQuery, out reader))
                return false;
            //Retrieve first record
            if (!GetRecord(reader, out lastRecord))
                throw new Exception("Error in Get function");
            // Reached only when the overload of GetRecord that takes a reader reports success;
            // when it reports failure, the exception thrown above propagates to the caller,
            // because nothing here catches it.
            reader.Close();
            return true;
        }
		
        /// <summary>
        /// Inserts a row that contains only the columns whose change flags are set; unflagged
        /// columns are left out of the INSERT entirely.
        /// </summary>
        public bool Add()
        {
            string sqlQuery;
            string valuesString = "";
            string fieldsString = "";
            // The parameter list is kept beside the SQL text, and its Count decides which
            // NonQueryCommand and Replicate overloads are used.
            ArrayList paramsList = new ArrayList();
            try
            {
                //Prepare values string and params list
                if (this.pb_parentid_changed)
                {
                    // Column names and values are accumulated in the same order, each followed by
                    // a trailing comma that is trimmed off later.
                    fieldsString += "pb_parentid,";
                    // Values are written as N'...' literals even for numbers, so the key 5 becomes
                    // N'5'.
                    valuesString += "N'" + this.pb_parentid.ToString() + "',";
                }
                if (this.pb_childid_changed)
                {
                    fieldsString += "pb_childid,";
                    valuesString += "N'" + this.pb_childid.ToString() + "',";
                }
                if (this.pb_quntity_changed)
                {
                    fieldsString += "pb_quntity,";
                    // A null nullable value is written as the bare SQL literal null instead of a
                    // quoted string.
                    valuesString += this.pb_quntity == null ? "null," : "N'" + this.pb_quntity.ToString() + "',";
                }
                if (this.pb_childlevel_luv_id_changed)
                {
                    fieldsString += "pb_childlevel_luv_id,";
                    valuesString += this.pb_childlevel_luv_id == null ? "null," : "N'" + this.pb_childlevel_luv_id.ToString() + "',";
                }
                if (this.pb_childlevel_title_id_changed)
                {
                    fieldsString += "pb_childlevel_title_id,";
                    valuesString += this.pb_childlevel_title_id == null ? "null," : "N'" + this.pb_childlevel_title_id.ToString() + "',";
                }
                if (this.pb_status_changed)
                {
                    fieldsString += "pb_status,";
                    // Single quotes are doubled so that O'K becomes N'O''K'; a null status is
                    // replaced by an empty string, so Add stores '' rather than NULL for it.
                    valuesString += "N'" + (this.pb_status ?? "").Replace("'", "''") + "',";
                }
                if (this.pb_dominant_changed)
                {
                    fieldsString += "pb_dominant,";
                    valuesString += this.pb_dominant == null ? "null," : "N'" + this.pb_dominant.ToString() + "',";
                }

                //Do not execute statement if no changes were made
                if (fieldsString == "")
                    return true;

                //Remove the last comma
                fieldsString = fieldsString.Substring(0, fieldsString.Length - 1);
                // Trimming one character from each string drops the final comma; with parent 5 and
                // a null quantity flagged, the result is INSERT INTO [ProductBundle]
                // (pb_parentid,pb_quntity) VALUES (N'5',null).
                valuesString = valuesString.Substring(0, valuesString.Length - 1);

                //Formulate the SQL statement
                sqlQuery = "INSERT INTO [ProductBundle] (" + fieldsString + ") VALUES (" + valuesString + ")";

                //Execute the command
                if (paramsList.Count == 0)
                {
                    // A false result becomes an exception, which skips the snapshot update, the
                    // flag reset and replication below.
                    if (!sqlEngine.NonQueryCommand(sqlQuery))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else
                {
                    if (!sqlEngine.NonQueryCommand(sqlQuery, paramsList))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }

                //Write old data
                oldData.pb_parentid = this.pb_parentid;
                // The snapshot is refreshed only after the insert has succeeded, so it matches
                // what was written.
                oldData.pb_childid = this.pb_childid;
                oldData.pb_quntity = this.pb_quntity;
                oldData.pb_childlevel_luv_id = this.pb_childlevel_luv_id;
                oldData.pb_childlevel_title_id = this.pb_childlevel_title_id;
                oldData.pb_status = this.pb_status;
                oldData.pb_dominant = this.pb_dominant;

                // Clearing the flags means that calling Add again without new edits finds no
                // flagged columns and returns true without running anything.
                ResetChangesFlags();

                //Replicate sql statement if replication policy is positive
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                    {
                        // Replication runs only after the local command has succeeded, and it
                        // receives the exact SQL text that was executed.
                        if (paramsList.Count == 0)
                            Replicate(sqlQuery);
                        else
                            Replicate(sqlQuery, paramsList);
                    }

                // True also covers the case where no column was flagged and nothing was sent to
                // the database.
                return true;
            }
            catch (Exception e)
            {
                // Any failure above ends here; unless debugExceptionsMode rethrows, the method
                // returns false with the flags still set.
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            // Only reached from the catch block.
            return false;
        }

        //Similar to Add(). But instead of saving the query it adds it to a transaction arraylist parameter
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            // Builds the same INSERT text as Add but queues it instead of executing it; both lists
            // are passed by reference and grow in step.
            string sqlQuery;
            string valuesString = "";
            string fieldsString = "";
            ArrayList paramsList = new ArrayList();
            try
            {
                //Prepare values string and params list
                if (this.pb_parentid_changed)
                {
                    fieldsString += "pb_parentid,";
                    valuesString += "N'" + this.pb_parentid.ToString() + "',";
                }
                if (this.pb_childid_changed)
                {
                    fieldsString += "pb_childid,";
                    valuesString += "N'" + this.pb_childid.ToString() + "',";
                }
                if (this.pb_quntity_changed)
                {
                    fieldsString += "pb_quntity,";
                    valuesString += this.pb_quntity == null ? "null," : "N'" + this.pb_quntity.ToString() + "',";
                }
                if (this.pb_childlevel_luv_id_changed)
                {
                    fieldsString += "pb_childlevel_luv_id,";
                    valuesString += this.pb_childlevel_luv_id == null ? "null," : "N'" + this.pb_childlevel_luv_id.ToString() + "',";
                }
                if (this.pb_childlevel_title_id_changed)
                {
                    fieldsString += "pb_childlevel_title_id,";
                    valuesString += this.pb_childlevel_title_id == null ? "null," : "N'" + this.pb_childlevel_title_id.ToString() + "',";
                }
                if (this.pb_status_changed)
                {
                    fieldsString += "pb_status,";
                    valuesString += "N'" + (this.pb_status ?? "").Replace("'", "''") + "',";
                }
                if (this.pb_dominant_changed)
                {
                    fieldsString += "pb_dominant,";
                    valuesString += this.pb_dominant == null ? "null," : "N'" + this.pb_dominant.ToString() + "',";
                }

                //Do not execute statement if no changes were made
                if (fieldsString == "")
                    return true;

                //Remove the last comma
                fieldsString = fieldsString.Substring(0, fieldsString.Length - 1);
                valuesString = valuesString.Substring(0, valuesString.Length - 1);

                //Formulate the SQL statement
                sqlQuery = "INSERT INTO [ProductBundle] (" + fieldsString + ") VALUES (" + valuesString + ")";

                // The SQL text and its parameter list are added together, so the entries at the
                // same index in transactions and parameters always belong to one command.
                transactions.Add(sqlQuery);
                parameters.Add(paramsList);

                //Write old data
                oldData.pb_parentid = this.pb_parentid;
                // The snapshot and flags are updated when the command is queued, not when the
                // caller later runs the batch.
                oldData.pb_childid = this.pb_childid;
                oldData.pb_quntity = this.pb_quntity;
                oldData.pb_childlevel_luv_id = this.pb_childlevel_luv_id;
                oldData.pb_childlevel_title_id = this.pb_childlevel_title_id;
                oldData.pb_status = this.pb_status;
                oldData.pb_dominant = this.pb_dominant;

                ResetChangesFlags();

                //Replicate sql statement if replication policy is positive
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                    {
                        // The lists are passed on to ReplicateSqlCommands, so any replication work
                        // is handled with the same batch rather than run immediately.
                        if (paramsList.Count == 0)
                            ReplicateSqlCommands(sqlQuery, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(sqlQuery, paramsList, ref transactions, ref parameters);
                    }

                // Returns true even when no column was flagged and nothing was queued.
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }

        /// <summary>
        /// Deletes the row that matches the current pb_parentid and pb_childid; change flags play
        /// no part in building the statement.
        /// </summary>
        public bool Delete()
        {
            //Formulate the SQL statement
            string sqlQuery = "DELETE FROM [ProductBundle] WHERE ";
            
            // Each key term ends with " AND " so that the terms can be joined uniformly before the
            // last one is cut.
            sqlQuery += "pb_parentid='" + this.pb_parentid.ToString() + "' AND ";
            sqlQuery += "pb_childid='" + this.pb_childid.ToString() + "' AND ";
            // Removing the last five characters strips the trailing " AND "; for parent 12 and
            // child 7 this leaves DELETE FROM [ProductBundle] WHERE pb_parentid='12' AND
            // pb_childid='7'.
            sqlQuery = sqlQuery.Substring(0, sqlQuery.Length - 5);
            try
            {
                //Execute the command
                if (!sqlEngine.NonQueryCommand(sqlQuery))
                    throw new Exception("Error in Delete function");

                // Only the flags are cleared; oldData keeps the values of the deleted row.
                ResetChangesFlags();

                //Replicate sql statement if replication policy is positive
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        Replicate(sqlQuery);
                
                // True is returned whenever the command runs, whether or not a row actually
                // matched.
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }

        //Similar to Delete(). But instead of saving the query it adds it to a transaction arraylist parameter
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            //Formulate the SQL statement
            string sqlQuery = "DELETE FROM [ProductBundle] WHERE ";
            
            sqlQuery += "pb_parentid='" + this.pb_parentid.ToString() + "' AND ";
            sqlQuery += "pb_childid='" + this.pb_childid.ToString() + "' AND ";
            // Same key clause as Delete, with the trailing " AND " trimmed off.
            sqlQuery = sqlQuery.Substring(0, sqlQuery.Length - 5);
            try
            {
                // The DELETE is queued rather than run, and the flags are left untouched here.
                transactions.Add(sqlQuery);
                // An empty list is added so that parameters stays index-aligned with transactions.
                parameters.Add(new ArrayList());

                //Replicate sql statement if replication policy is positive
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ReplicateSqlCommands(sqlQuery, ref transactions, ref parameters);
                
                // Replication, when active, is passed the same lists, as in the other queuing
                // methods.
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }

        /// <summary>
        /// Updates the flagged columns of the row whose key matches the current df_pb_parentid and
        /// df_pb_childid values.
        /// </summary>
        public bool Update()
        {
            string sqlQuery = "UPDATE [ProductBundle] SET ";
            ArrayList paramsList = new ArrayList();
            try
            {
                // SET assignments are collected here first, so that the no-change case can be
                // detected before any SQL is finished.
                string updateString = "";
                // Only flagged columns produce an assignment, each written as column=N'value', or
                // column=null when the value is null.
                if (this.pb_parentid_changed == true)
                {
                    if (this.df_pb_parentid == null)
                    {
                        updateString += "pb_parentid=null,";
                    }
                    else
                    {
                        updateString += @"pb_parentid=N'" + this.df_pb_parentid.ToString() + "',";
                    }
                }
                if (this.pb_childid_changed == true)
                {
                    if (this.df_pb_childid == null)
                    {
                        updateString += "pb_childid=null,";
                    }
                    else
                    {
                        updateString += @"pb_childid=N'" + this.df_pb_childid.ToString() + "',";
                    }
                }
                if (this.pb_quntity_changed == true)
                {
                    if (this.df_pb_quntity == null)
                    {
                        updateString += "pb_quntity=null,";
                    }
                    else
                    {
                        // A nullable value is concatenated directly, so a quantity of 3 becomes
                        // pb_quntity=N'3'.
                        updateString += @"pb_quntity=N'" + this.df_pb_quntity + "',";
                    }
                }
                if (this.pb_childlevel_luv_id_changed == true)
                {
                    if (this.df_pb_childlevel_luv_id == null)
                    {
                        updateString += "pb_childlevel_luv_id=null,";
                    }
                    else
                    {
                        updateString += @"pb_childlevel_luv_id=N'" + this.df_pb_childlevel_luv_id + "',";
                    }
                }
                if (this.pb_childlevel_title_id_changed == true)
                {
                    if (this.df_pb_childlevel_title_id == null)
                    {
                        updateString += "pb_childlevel_title_id=null,";
                    }
                    else
                    {
                        updateString += @"pb_childlevel_title_id=N'" + this.df_pb_childlevel_title_id + "',";
                    }
                }
                if (this.pb_status_changed == true)
                {
                    if (this.df_pb_status == null)
                    {
                        updateString += "pb_status=null,";
                    }
                    else
                    {
                        // Quotes are doubled as in Add, but here a null status becomes NULL
                        // instead of an empty string.
                        updateString += @"pb_status=N'" + this.df_pb_status.Replace("'", "''") + "',";
                    }
                }
                if (this.pb_dominant_changed == true)
                {
                    if (this.df_pb_dominant == null)
                    {
                        updateString += "pb_dominant=null,";
                    }
                    else
                    {
                        updateString += @"pb_dominant=N'" + this.df_pb_dominant + "',";
                    }
                }

                //do not execute statement if no changes were made
                if (updateString == "")
                    return true;

                // Reached only when at least one column was flagged, so updateString is non-empty
                // and ends with a comma.
                sqlQuery += updateString;

                //Remove the last comma
                if (sqlQuery[sqlQuery.Length - 1] == ',')
                    sqlQuery = sqlQuery.Substring(0, sqlQuery.Length - 1);

                //Add the where condition
                string whereString = " WHERE ";
                // The key values come from the current df_ fields rather than from oldData.
                whereString += "pb_parentid='" + this.df_pb_parentid.ToString() + "' AND ";
                whereString += "pb_childid='" + this.df_pb_childid.ToString() + "' AND ";
                // Cuts the trailing " AND "; with quantity 3 flagged, parent 12 and child 7 this
                // gives UPDATE [ProductBundle] SET pb_quntity=N'3' WHERE pb_parentid='12' AND
                // pb_childid='7'.
                whereString = whereString.Substring(0, whereString.Length - 5);
                sqlQuery += whereString;
                //Execute the command
                if (paramsList.Count == 0)
                {
                    // A false result is turned into an exception, so the snapshot, the flags and
                    // replication are all left as they were.
                    if (!sqlEngine.NonQueryCommand(sqlQuery))
                        throw new Exception("Error in Update function");
                }
                else
                {
                    if (!sqlEngine.NonQueryCommand(sqlQuery, paramsList))
                        throw new Exception("Error in Update function");
                }

                //Write old data
                oldData.pb_parentid = this.pb_parentid;
                // The snapshot now holds the values just written.
                oldData.pb_childid = this.pb_childid;
                oldData.pb_quntity = this.pb_quntity;
                oldData.pb_childlevel_luv_id = this.pb_childlevel_luv_id;
                oldData.pb_childlevel_title_id = this.pb_childlevel_title_id;
                oldData.pb_status = this.pb_status;
                oldData.pb_dominant = this.pb_dominant;

                // Clearing the flags makes an immediate second Update a no-op that returns true.
                ResetChangesFlags();

                //Replicate sql statement if replication policy is positive
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                    {
                        // Replication receives the same UPDATE text, only after it has succeeded
                        // locally.
                        if (paramsList.Count == 0)
                            Replicate(sqlQuery);
                        else
                            Replicate(sqlQuery, paramsList);
                    }
                
                // Also the result when no column was flagged.
                return true;
            }
            catch (Exception e)
            {
                // A failure here leaves the flags set, so a later Update retries the same columns.
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }

        //Similar to Update(). But instead of saving the query it adds it to a transaction arraylist parameter
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            // Builds the same UPDATE text as Update but appends it to the caller's lists instead
            // of executing it.
            string sqlQuery = "UPDATE [ProductBundle] SET ";
            ArrayList paramsList = new ArrayList();
            try
            {
                string updateString = "";
                if (this.pb_parentid_changed == true)
                {
                    if (this.df_pb_parentid == null)
                    {
                        updateString += "pb_parentid=null,";
                    }
                    else
                    {
                        updateString += @"pb_parentid=N'" + this.df_pb_parentid.ToString() + "',";
                    }
                }
                if (this.pb_childid_changed == true)
                {
                    if (this.df_pb_childid == null)
                    {
                        updateString += "pb_childid=null,";
                    }
                    else
                    {
                        updateString += @"pb_childid=N'" + this.df_pb_childid.ToString() + "',";
                    }
                }
                if (this.pb_quntity_changed == true)
                {
                    if (this.df_pb_quntity == null)
                    {
                        updateString += "pb_quntity=null,";
                    }
                    else
                    {
                        updateString += @"pb_quntity=N'" + this.df_pb_quntity + "',";
                    }
                }
                if (this.pb_childlevel_luv_id_changed == true)
                {
                    if (this.df_pb_childlevel_luv_id == null)
                    {
                        updateString += "pb_childlevel_luv_id=null,";
                    }
                    else
                    {
                        updateString += @"pb_childlevel_luv_id=N'" + this.df_pb_childlevel_luv_id + "',";
                    }
                }
                if (this.pb_childlevel_title_id_changed == true)
                {
                    if (this.df_pb_childlevel_title_id == null)
                    {
                        updateString += "pb_childlevel_title_id=null,";
                    }
                    else
                    {
                        updateString += @"pb_childlevel_title_id=N'" + this.df_pb_childlevel_title_id + "',";
                    }
                }
                if (this.pb_status_changed == true)
                {
                    if (this.df_pb_status == null)
                    {
                        updateString += "pb_status=null,";
                    }
                    else
                    {
                        updateString += @"pb_status=N'" + this.df_pb_status.Replace("'", "''") + "',";
                    }
                }
                if (this.pb_dominant_changed == true)
                {
                    if (this.df_pb_dominant == null)
                    {
                        updateString += "pb_dominant=null,";
                    }
                    else
                    {
                        updateString += @"pb_dominant=N'" + this.df_pb_dominant + "',";
                    }
                }

                //do not execute statement if no changes were made
                if (updateString == "")
                    return true;

                // The method has already returned true with nothing queued if no column was
                // flagged.
                sqlQuery += updateString;

                //Remove the last comma
                if (sqlQuery[sqlQuery.Length - 1] == ',')
                    sqlQuery = sqlQuery.Substring(0, sqlQuery.Length - 1);

                //Add the where condition
                string whereString = " WHERE ";
                whereString += "pb_parentid='" + this.df_pb_parentid.ToString() + "' AND ";
                whereString += "pb_childid='" + this.df_pb_childid.ToString() + "' AND ";
                // Same key clause as Update, taken from the current df_ key values.
                whereString = whereString.Substring(0, whereString.Length - 5);
                sqlQuery += whereString;
                // The text and its parameter list are appended together to keep both lists aligned
                // by index.
                transactions.Add(sqlQuery);
                parameters.Add(paramsList);

                //Write old data
                oldData.pb_parentid = this.pb_parentid;
                // As with AddSqlCommands, the snapshot and flags change at queue time, before the
                // batch has actually run.
                oldData.pb_childid = this.pb_childid;
                oldData.pb_quntity = this.pb_quntity;
                oldData.pb_childlevel_luv_id = this.pb_childlevel_luv_id;
                oldData.pb_childlevel_title_id = this.pb_childlevel_title_id;
                oldData.pb_status = this.pb_status;
                oldData.pb_dominant = this.pb_dominant;

                ResetChangesFlags();

                //Replicate sql statement if replication policy is positive
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                    {
                        // Replication commands are built against the same lists, after the main
                        // command has been queued.
                        if (paramsList.Count == 0)
                            ReplicateSqlCommands(sqlQuery, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(sqlQuery, paramsList, ref transactions, ref parameters);
                    }
								
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            // Only reached from the catch block; anything appended to the lists before the failure
            // stays there.
            return false;
        }
        #endregion
    }
    #endregion
}
