/*
 * Reads, inserts, updates and deletes rows of product_multiple_gtins by building SQL text from the
 * object's fields and running it through an SqlEngine. Every read path copies each column into a
 * new object, mirrors it into oldData and then clears the change flags, so a loaded object starts
 * out unchanged. Add and Update write only columns whose _changed flag is set, then refresh
 * oldData and clear the flags. The SqlCommands variants append their statements to caller-owned
 * transactions and parameters lists instead of executing them. The static Functions class repeats
 * the reads for a caller-supplied WHERE condition, and Column_Names returns the column name
 * strings.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using GenericDBEngine;

public static partial class ClsFenmevik
{
    public partial class ClsProduct_multiple_gtins
    {
        #region Variable Declaration
        #endregion Variable Declaration

        #region Public Functions

        /// <summary>
        /// Loads the row whose pmg_id matches this object's df_pmg_id into a new object. It returns
        /// true with a filled object when a row is found, true with null when none is found, and
        /// false with null on failure. That lets callers tell "not found" apart from an error.
        /// </summary>
        public bool GetRecord(out ClsFenmevik.ClsProduct_multiple_gtins product_multiple_gtins)
        {
            // Builds the clause with a trailing " AND " and then cuts the last five characters;
            // for pmg_id 7 this gives " WHERE pmg_id='7' AND " and then " WHERE pmg_id='7'".
            string whereConditionString = " WHERE ";
            whereConditionString += "pmg_id='" + df_pmg_id.ToString() + "' AND ";
            whereConditionString = whereConditionString.Substring(0,whereConditionString.Length-5);

            // The result object starts from the key constructor, so pmg_id is already set before
            // the row is read.
            product_multiple_gtins = new ClsFenmevik.ClsProduct_multiple_gtins(df_pmg_id);
            string sqlCommandString = "SELECT * FROM [product_multiple_gtins]" + whereConditionString;
            SqlEngine sqlEngine;
            System.Data.SqlClient.SqlDataReader sqlReader;
            try
            {
                // Uses its own SqlEngine built from connectionString, unlike GetRecords and
                // GetAll, which use the shared sqlEngine.
                sqlEngine = new SqlEngine(connectionString);
                if (!sqlEngine.ReadData(sqlCommandString, out sqlReader))
                    throw new Exception("Error in Get function");
                
                // Since this function needs to return only one records, we call Read() once, we ignore the possibility
                // that more than one records are returned
                if (sqlReader.Read())
                {
                    // A NULL pmg_id is stored as 0. The nullable columns below are stored as null
                    // instead.
                    if (!Convert.IsDBNull(sqlReader["pmg_id"]))
                    {
                        // The column is read as text and then parsed, so a value that is not a
                        // valid Int32 string throws and lands in the catch block.
                        product_multiple_gtins.pmg_id = Convert.ToInt32(sqlReader["pmg_id"].ToString());
                        // Saving the old data into storage class to verify the data later
                    }
                    else
                        product_multiple_gtins.pmg_id = 0;	
                    // The oldData copy is taken after the property is set, so it holds exactly
                    // what the object now reports.
                    product_multiple_gtins.oldData.pmg_id = product_multiple_gtins.pmg_id;
                    
                    if (!Convert.IsDBNull(sqlReader["pmg_p_id"]))
                    {
                        product_multiple_gtins.pmg_p_id = Convert.ToInt32(sqlReader["pmg_p_id"].ToString());
                        // Saving the old data into storage class to verify the data later
                    }
                    else
                        product_multiple_gtins.pmg_p_id = null;	
                    product_multiple_gtins.oldData.pmg_p_id = product_multiple_gtins.pmg_p_id;
                    
                    if (!Convert.IsDBNull(sqlReader["pmg_prf_id"]))
                    {
                        product_multiple_gtins.pmg_prf_id = Convert.ToInt32(sqlReader["pmg_prf_id"].ToString());
                        // Saving the old data into storage class to verify the data later
                    }
                    else
                        product_multiple_gtins.pmg_prf_id = null;	
                    product_multiple_gtins.oldData.pmg_prf_id = product_multiple_gtins.pmg_prf_id;
                    
                    if (!Convert.IsDBNull(sqlReader["pmg_gtin"]))
                    {
                        product_multiple_gtins.pmg_gtin = Convert.ToString(sqlReader["pmg_gtin"].ToString());
                        // Saving the old data into storage class to verify the data later
                    }
                    else
                        product_multiple_gtins.pmg_gtin = null;	
                    product_multiple_gtins.oldData.pmg_gtin = product_multiple_gtins.pmg_gtin;
                    
                    // The property setters above mark each column as changed, so the flags are
                    // cleared last to leave the loaded object unmodified.
                    product_multiple_gtins.ResetChangesFlags();
                }
                else		// Return null if no record is found
                    product_multiple_gtins = null;
                // Reached both when a row was read and when none was, so the method returns true
                // in either case.
                sqlReader.Close();
                return true;
            }
            catch(Exception error)
            {
                // If debugMode is set, the message is shown. If debugExceptionsMode is set, the
                // exception is rethrown. Otherwise control falls through to the failure return
                // below.
                if (debugMode)
                    MessageBox.Show(error.Message);
                if (debugExceptionsMode)
                    throw error;
            }
            product_multiple_gtins = null;
            return false;
        }

        /// <summary>
        /// The condition is appended verbatim after " WHERE ", for example "pmg_p_id=5" gives
        /// "SELECT * FROM [product_multiple_gtins] WHERE pmg_p_id=5". Every matching row becomes
        /// its own object in the list.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList product_multiple_gtinsRecords)
        {
            product_multiple_gtinsRecords = new ArrayList();
            ClsFenmevik.ClsProduct_multiple_gtins product_multiple_gtins;

            string sqlCommandString = "SELECT * FROM [product_multiple_gtins]";
            // Add the condition to the sqlCommandString
            sqlCommandString += " WHERE " + condition;
            SqlDataReader sqlReader;
            try
            {
                // Runs on the shared sqlEngine rather than a new connection.
                if (!sqlEngine.ReadData(sqlCommandString, out sqlReader))
                    throw new Exception("Error in Get function");
                
                // Since this function needs to return more than one records, so we will continue to call Read() until it returns false
                while(sqlReader.Read())
                {
                    // A fresh object per row keeps each list entry independent; each one gets its
                    // own oldData snapshot and cleared flags.
                    product_multiple_gtins = new ClsFenmevik.ClsProduct_multiple_gtins();
                    if (!Convert.IsDBNull(sqlReader["pmg_id"]))
                    {
                        product_multiple_gtins.pmg_id = Convert.ToInt32(sqlReader["pmg_id"].ToString());
                        // Saving the old data into storage class to verify the data later
                    }
                    else
                        product_multiple_gtins.pmg_id = 0;	
                    product_multiple_gtins.oldData.pmg_id = product_multiple_gtins.pmg_id;
                    
                    if (!Convert.IsDBNull(sqlReader["pmg_p_id"]))
                    {
                        product_multiple_gtins.pmg_p_id = Convert.ToInt32(sqlReader["pmg_p_id"].ToString());
                        // Saving the old data into storage class to verify the data later
                    }
                    else
                        product_multiple_gtins.pmg_p_id = null;	
                    product_multiple_gtins.oldData.pmg_p_id = product_multiple_gtins.pmg_p_id;
                    
                    if (!Convert.IsDBNull(sqlReader["pmg_prf_id"]))
                    {
                        product_multiple_gtins.pmg_prf_id = Convert.ToInt32(sqlReader["pmg_prf_id"].ToString());
                        // Saving the old data into storage class to verify the data later
                    }
                    else
                        product_multiple_gtins.pmg_prf_id = null;	
                    product_multiple_gtins.oldData.pmg_prf_id = product_multiple_gtins.pmg_prf_id;
                    
                    if (!Convert.IsDBNull(sqlReader["pmg_gtin"]))
                    {
                        product_multiple_gtins.pmg_gtin = Convert.ToString(sqlReader["pmg_gtin"].ToString());
                        // Saving the old data into storage class to verify the data later
                    }
                    else
                        product_multiple_gtins.pmg_gtin = null;	
                    product_multiple_gtins.oldData.pmg_gtin = product_multiple_gtins.pmg_gtin;
                    
                    product_multiple_gtins.ResetChangesFlags();
                    product_multiple_gtinsRecords.Add(product_multiple_gtins);
                }
                sqlReader.Close();
                // With no matching rows the list is empty, not null, and the result is still true.
                return true;
            }
            catch(Exception error)
            {
                if (debugMode)
                    MessageBox.Show(error.Message);
                if (debugExceptionsMode)
                    throw error;
            }
            return false;
        }
        
        /// <summary>
        /// Same row-to-object mapping as GetRecords but with no WHERE clause, so every row in the
        /// table is returned.
        /// </summary>
        public bool GetAll(out ArrayList product_multiple_gtinsRecords)
        {
            product_multiple_gtinsRecords = new ArrayList();
            ClsFenmevik.ClsProduct_multiple_gtins product_multiple_gtins;
            string sqlCommandString = "SELECT * FROM [product_multiple_gtins]";
            SqlDataReader sqlReader;
            try
            {
                if (!sqlEngine.ReadData(sqlCommandString, out sqlReader))
                    throw new Exception("Error in Get function");
                
                // Since this function needs to return more than one records, so we will continue to call Read() until it returns false
                while(sqlReader.Read())
                {
                    product_multiple_gtins = new ClsFenmevik.ClsProduct_multiple_gtins();
                    if (!Convert.IsDBNull(sqlReader["pmg_id"]))
                    {
                        product_multiple_gtins.pmg_id = Convert.ToInt32(sqlReader["pmg_id"].ToString());
                        // Saving the old data into storage class to verify the data later
                    }
                    else
                        product_multiple_gtins.pmg_id = 0;	
                    product_multiple_gtins.oldData.pmg_id = product_multiple_gtins.pmg_id;
                    
                    if (!Convert.IsDBNull(sqlReader["pmg_p_id"]))
                    {
                        product_multiple_gtins.pmg_p_id = Convert.ToInt32(sqlReader["pmg_p_id"].ToString());
                        // Saving the old data into storage class to verify the data later
                    }
                    else
                        product_multiple_gtins.pmg_p_id = null;	
                    product_multiple_gtins.oldData.pmg_p_id = product_multiple_gtins.pmg_p_id;
                    
                    if (!Convert.IsDBNull(sqlReader["pmg_prf_id"]))
                    {
                        product_multiple_gtins.pmg_prf_id = Convert.ToInt32(sqlReader["pmg_prf_id"].ToString());
                        // Saving the old data into storage class to verify the data later
                    }
                    else
                        product_multiple_gtins.pmg_prf_id = null;	
                    product_multiple_gtins.oldData.pmg_prf_id = product_multiple_gtins.pmg_prf_id;
                    
                    if (!Convert.IsDBNull(sqlReader["pmg_gtin"]))
                    {
                        product_multiple_gtins.pmg_gtin = Convert.ToString(sqlReader["pmg_gtin"].ToString());
                        // Saving the old data into storage class to verify the data later
                    }
                    else
                        product_multiple_gtins.pmg_gtin = null;	
                    product_multiple_gtins.oldData.pmg_gtin = product_multiple_gtins.pmg_gtin;
                    
                    product_multiple_gtins.ResetChangesFlags();
                    product_multiple_gtinsRecords.Add(product_multiple_gtins);
                }
                sqlReader.Close();
                // This clears only the local variable; the returned list stays an empty ArrayList,
                // not null.
                if (product_multiple_gtinsRecords.Count == 0)
                    product_multiple_gtins = null;
                return true;
            }
            catch(Exception error)
            {
                if (debugMode)
                    MessageBox.Show(error.Message);
                if (debugExceptionsMode)
                    throw error;
            }
            return false;
        }

        /// <summary>
        /// Functions that get the Previous and Next record depending on a certain field (colName).
        /// NOTE : Records will be sorted on this column
        /// </summary>
        /// <returns>True on success, false otherwise</returns>
        public bool GetNext(string colName, string cmpValue, out ClsFenmevik.ClsProduct_multiple_gtins nextRecord)
        {
            // Single quotes in cmpValue are doubled before quoting. For colName "pmg_gtin" and
            // cmpValue "A'1" the condition is "pmg_gtin>'A''1' ORDER BY pmg_gtin", so the first
            // row read is the next one in ascending order.
            return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''")  + "' ORDER BY " + colName, out nextRecord);
        }
        /// <summary>
        /// Functions that get the Previous and Next record depending on a certain field (colName).
        /// NOTE : Records will be sorted on this column
        /// </summary>
        /// <returns>True on success, false otherwise</returns>
        public bool GetNext(string colName, string cmpValue,string sqlCondition, out ClsFenmevik.ClsProduct_multiple_gtins nextRecord)
        {
            // sqlCondition is placed between the comparison and ORDER BY, so it must be a complete
            // boolean expression.
            return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''")  + "' AND " + sqlCondition +" ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Functions that get the Previous and Next record depending on a certain field (colName).
        /// NOTE : Records will be sorted on this column
        /// </summary>
        /// <returns>True on success, false otherwise</returns>
        public bool GetPrevious(string colName, string cmpValue, out ClsFenmevik.ClsProduct_multiple_gtins prevRecord)
        {
            // Compares with < and sorts descending, so the first row read is the nearest smaller
            // value.
            return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''")  + "' ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Functions that get the Previous and Next record depending on a certain field (colName).
        /// NOTE : Records will be sorted on this column
        /// </summary>
        /// <returns>True on success, false otherwise</returns>
        public bool GetPrevious(string colName, string cmpValue,string sqlCondition, out ClsFenmevik.ClsProduct_multiple_gtins prevRecord)
        {
            return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''")  + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Sorts the whole table on colName and hands the open reader to the reader-based GetRecord
        /// overload. It returns false only when the query itself fails; a failure in that overload
        /// throws instead.
        /// </summary>
        public bool GetFirst(string colName, out ClsFenmevik.ClsProduct_multiple_gtins firstRecord)
        {
			firstRecord = null;
            SqlDataReader sqlReader;
			if (!ClsFenmevik.sqlEngine.ReadData("SELECT * FROM [product_multiple_gtins]" + " ORDER BY " + colName, out sqlReader))  
				return false;
			else
			{
				if (!GetRecord(sqlReader, out firstRecord))
                    throw new Exception("Error in Get function");
				sqlReader.Close();
				return true;
			}
        }

        /// <summary>
        /// Same as the overload above, with sqlCondition inserted as the WHERE clause before
        /// sorting.
        /// </summary>
        public bool GetFirst(string colName,string sqlCondition, out ClsFenmevik.ClsProduct_multiple_gtins firstRecord)
        {
			firstRecord = null;
            SqlDataReader sqlReader;
			if (!ClsFenmevik.sqlEngine.ReadData("SELECT * FROM [product_multiple_gtins] WHERE " +
				sqlCondition + " ORDER BY " + colName, out sqlReader))
				return false;
			else
			{
				if (!GetRecord(sqlReader, out firstRecord))
                    throw new Exception("Error in Get function");
				sqlReader.Close();
				return true;
			}
        }
        
        /// <summary>
        /// Mirrors GetFirst with a descending sort, so the first row read is the last by colName.
        /// </summary>
        public bool GetLast(string colName, out ClsFenmevik.ClsProduct_multiple_gtins lastRecord)
        {
			lastRecord = null;
            SqlDataReader sqlReader;
			if (!ClsFenmevik.sqlEngine.ReadData("SELECT * FROM [product_multiple_gtins]" + " ORDER BY " + colName  +" DESC", out sqlReader))
				return false;
			else
			{
				if (!GetRecord(sqlReader, out lastRecord))
                    throw new Exception("Error in Get function");
				sqlReader.Close();
				return true;
			}
        }

        /// <summary>
        /// Mirrors the conditional GetFirst with a descending sort.
        /// </summary>
        public bool GetLast(string colName,string sqlCondition, out ClsFenmevik.ClsProduct_multiple_gtins lastRecord)
        {
			lastRecord = null;
            SqlDataReader sqlReader;
			if (!ClsFenmevik.sqlEngine.ReadData("SELECT * FROM [product_multiple_gtins] WHERE " +
				sqlCondition + " ORDER BY " + colName  +" DESC", out sqlReader))
				return false;
			else
			{
				if (!GetRecord(sqlReader, out lastRecord))
                    throw new Exception("Error in Get function");
				sqlReader.Close();
				return true;
			}
        }
        #region Add
        /// <summary>
        /// Inserts a row made of the changed columns only and stores the new identity in pmg_id. It
        /// returns true without touching the database when no column is flagged as changed.
        /// </summary>
        public bool Add()
        {
            string sqlCommandString;
            string theValues = "";
            string theColumns = "";
            ArrayList sqlParameters = new ArrayList();
            try
            {
				// pmg_id is never written here; the database supplies it through the identity
				// select below.
				if (pmg_p_id_changed)
				{
					theColumns += "pmg_p_id,";
					// A null id becomes the bare word null; otherwise the number is quoted, so 5
					// gives "N'5',".
					theValues += pmg_p_id == null ? "null," : "N'" + pmg_p_id.ToString() + "',";
				}
				if (pmg_prf_id_changed)
				{
					theColumns += "pmg_prf_id,";
					theValues += pmg_prf_id == null ? "null," : "N'" + pmg_prf_id.ToString() + "',";
				}
				if (pmg_gtin_changed)
				{
					theColumns += "pmg_gtin,";
					// Quotes are doubled. A null pmg_gtin gives N'', an empty string rather than
					// SQL null, unlike the two id columns.
					theValues += "N'" + pmg_gtin?.Replace("'", "''") + "',";
				}
				if (theColumns == "")
				    return true;
                // Both lists end in a comma; for pmg_p_id 5 and gtin "X" they become
                // "pmg_p_id,pmg_gtin" and "N'5',N'X'".
                theColumns = theColumns.Substring(0,theColumns.Length-1);	
				theValues = theValues.Substring(0,theValues.Length-1);						
                // The appended select @@identity makes the statement return the identity value of
                // the inserted row.
                sqlCommandString = "INSERT INTO [product_multiple_gtins] (" + theColumns + ") VALUES (" + theValues + ")" +" select @@identity";
                // No parameters are added above, so the count is zero and the insert runs through
                // ExecuteScalar, whose result is parsed as the new pmg_id.
                if (sqlParameters.Count == 0)
                {
                    pmg_id= (Int32.Parse((sqlEngine.ExecuteScalar(sqlCommandString)).ToString()));
                    // A non-positive id is treated as a failed insert.
                    if (pmg_id <= 0)
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else if (!sqlEngine.NonQueryCommand(sqlCommandString,sqlParameters))
                    throw new Exception("Error in Add function, can not execute sql statement");
                // Saving the old data for verification
                oldData.pmg_id = pmg_id;
				oldData.pmg_p_id = pmg_p_id;
				oldData.pmg_prf_id = pmg_prf_id;
				oldData.pmg_gtin = pmg_gtin;
                // Snapshot and flag reset happen only after the insert succeeded; a thrown error
                // leaves the flags set.
                ResetChangesFlags();
                // code to replicate
                #region Replication Command
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (sqlParameters.Count == 0)
                            ClsFenmevik.Replicate(sqlCommandString);
                        else
                            ClsFenmevik.Replicate(sqlCommandString,sqlParameters);
                #endregion
                // also read the Added row identity value
                if (sqlParameters.Count != 0 && !ClsFenmevik.sqlEngine.GetTopRecordID("[product_multiple_gtins]", "pmg_id", ref df_pmg_id))
                    throw new Exception("Error in Add function, can't read id");
				return true;
            }
            catch(Exception error)
            {
                if (debugMode)
                    MessageBox.Show(error.Message);
                if (debugExceptionsMode)
                    throw error;
            }
            return false;
        }

        #region AddSqlCommand
        /// <summary>
        /// Builds the same INSERT as Add but appends it to the caller's lists instead of running
        /// it. The transactions entry and its parameters entry are added as a pair so both lists
        /// stay aligned by index.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlCommandString;
            string theValues = "";
            string theColumns = "";
            ArrayList sqlParameters = new ArrayList();
            try
            {
                if (pmg_p_id_changed)
                {
                    theColumns += "pmg_p_id,";
                    theValues += pmg_p_id == null ? "null," : "N'" + pmg_p_id.ToString() + "',";
                }
                if (pmg_prf_id_changed)
                {
                    theColumns += "pmg_prf_id,";
                    theValues += pmg_prf_id == null ? "null," : "N'" + pmg_prf_id.ToString() + "',";
                }
                if (pmg_gtin_changed)
                {
                    theColumns += "pmg_gtin,";
                    theValues += "N'" + pmg_gtin?.Replace("'", "''") + "',";
                }
                if (theColumns == "")
				    return true;
                theColumns = theColumns.Substring(0,theColumns.Length-1);	
				theValues = theValues.Substring(0,theValues.Length-1);						
                // No identity select is appended, so pmg_id is not updated by this method.
                sqlCommandString = "INSERT INTO [product_multiple_gtins] (" + theColumns + ") VALUES (" + theValues + ")";
                transactions.Add(sqlCommandString);
                parameters.Add(sqlParameters);
                // Saving the old data for verification
                oldData.pmg_id = pmg_id;
				oldData.pmg_p_id = pmg_p_id;
				oldData.pmg_prf_id = pmg_prf_id;
				oldData.pmg_gtin = pmg_gtin;
                // The snapshot is taken and the flags are cleared when the command is queued, not
                // when the caller later executes it.
                ResetChangesFlags();
                // code to replicate
                #region Replication Command
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (sqlParameters.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(sqlCommandString,ref transactions,ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(sqlCommandString,sqlParameters,ref transactions,ref parameters);
                #endregion
				return true;
            }
            catch(Exception error)
            {
                if (debugMode)
                    MessageBox.Show(error.Message);
                if (debugExceptionsMode)
                    throw error;
            }
            return false;
        }
        #endregion
        #endregion
        #region Delete
        /// <summary>
        /// Deletes the row matching this object's pmg_id; the same trim as in GetRecord turns "...
        /// WHERE pmg_id='7' AND " into "... WHERE pmg_id='7'".
        /// </summary>
        public bool Delete()
        {
            string sqlCommandString = "DELETE FROM [product_multiple_gtins] WHERE pmg_id='" + pmg_id.ToString() + "' AND ";
            sqlCommandString = sqlCommandString.Substring(0,sqlCommandString.Length-5);
            try
            {
                if (!sqlEngine.NonQueryCommand(sqlCommandString))
                    throw new Exception("Error in Delete function");
                // Only the change flags are reset; oldData and the field values stay as they were.
                ResetChangesFlags();
                #region Replication Command
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ClsFenmevik.Replicate(sqlCommandString);
                #endregion
                return true;
            }
            catch(Exception error)
            {
                if (debugMode)
                    MessageBox.Show(error.Message);
                if (debugExceptionsMode)
                    throw error;
            }
            return false;
        }

        #region DeleteSqlCommands
        /// <summary>
        /// Queues the DELETE instead of running it. The flags are left unchanged.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlCommandString = "DELETE FROM [product_multiple_gtins] WHERE pmg_id='" + pmg_id.ToString() + "' AND ";
            sqlCommandString = sqlCommandString.Substring(0,sqlCommandString.Length-5);
            try
            {
                transactions.Add(sqlCommandString);
                // An empty parameter list keeps the parameters entry matched to this command.
                parameters.Add(new ArrayList());
                #region Replication Command
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ClsFenmevik.ReplicateSqlCommands(sqlCommandString, ref transactions, ref parameters);
                #endregion
                return true;
            }
            catch(Exception error)
            {
                if (debugMode)
                    MessageBox.Show(error.Message);
                if (debugExceptionsMode)
                    throw error;
            }
            return false;
        }
        #endregion
        #endregion
        #region Update
        /// <summary>
        /// Writes only the changed columns of the row identified by df_pmg_id. When nothing is
        /// flagged, it returns true without running any SQL.
        /// </summary>
        public bool Update()
        {
            string sqlCommandString = "UPDATE [product_multiple_gtins] SET ";  
            ArrayList sqlParameters = new ArrayList();
            try
            {
                string tempString = "";
                // Collects "column=value," pieces; for pmg_p_id 5 and a null gtin this gives
                // "pmg_p_id=N'5',pmg_gtin=null,".
                if (pmg_p_id_changed)
                {
                    if (df_pmg_p_id==null)
                    {
                        tempString += "pmg_p_id=null,";
                    }
                    else
                    {
					tempString += "pmg_p_id=N'" + df_pmg_p_id + "',";
					}
                }
                if (pmg_prf_id_changed)
                {
                    if (df_pmg_prf_id==null)
                    {
                        tempString += "pmg_prf_id=null,";
                    }
                    else
                    {
					tempString += "pmg_prf_id=N'" + df_pmg_prf_id + "',";
					}
                }
                if (pmg_gtin_changed)
                {
                    if (df_pmg_gtin==null)
                    {
                        tempString += "pmg_gtin=null,";
                    }
                    else
                    {
					tempString += "pmg_gtin=N'" + df_pmg_gtin.Replace("'", "''") + "',";
					}
                }
                // An empty piece list means no column was flagged, so no UPDATE is sent.
                if (tempString == "")       // No changes were mad to the table fields
				    return true;
                sqlCommandString += tempString;
                // Drops the trailing comma left by the last piece so the SET list is valid before
                // the WHERE is appended.
                if (sqlCommandString[sqlCommandString.Length-1] == ',')
                    sqlCommandString = sqlCommandString.Substring(0,sqlCommandString.Length-1);
                // Built with the same trailing-" AND " trim as GetRecord, giving " WHERE
                // pmg_id='7'" for key 7.
                string whereConditionString = " WHERE ";
                whereConditionString += "pmg_id='" + df_pmg_id.ToString() + "' AND ";
                whereConditionString = whereConditionString.Substring(0,whereConditionString.Length-5);

                sqlCommandString += whereConditionString;
                // No parameters are added above, so the plain NonQueryCommand path is the one
                // taken.
                if (sqlParameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(sqlCommandString))
                        throw new Exception("Error in Update function");
                }
                else if (!sqlEngine.NonQueryCommand(sqlCommandString,sqlParameters))
                    throw new Exception("Error in Update function");
                // Saving the old data for verification
                oldData.pmg_id = pmg_id;
				oldData.pmg_p_id = pmg_p_id;
				oldData.pmg_prf_id = pmg_prf_id;
				oldData.pmg_gtin = pmg_gtin;
                // Done only after a successful update, so a failed update keeps the flags and
                // oldData unchanged for a retry.
                ResetChangesFlags();
                #region Replication Command
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (sqlParameters.Count == 0)
                            ClsFenmevik.Replicate(sqlCommandString);
                        else
                            ClsFenmevik.Replicate(sqlCommandString,sqlParameters);
                #endregion
                return true;
            }
            catch(Exception error)
            {
                if (debugMode)
                    MessageBox.Show(error.Message);
                if (debugExceptionsMode)
                    throw error;
            }
            return false;
        }

        #region UpdateSqlCommands
        /// <summary>
        /// Builds the same UPDATE as Update and appends it with its parameter list to the caller's
        /// lists instead of executing it. It returns true with nothing queued when no column
        /// changed.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlCommandString = "UPDATE [product_multiple_gtins] SET ";  
            ArrayList sqlParameters = new ArrayList();
            try
            {
                string tempString = "";
                if (pmg_p_id_changed)
                {
                    if (df_pmg_p_id==null)
                    {
                        tempString += "pmg_p_id=null,";
                    }
                    else
                    {
					tempString += "pmg_p_id=N'" + df_pmg_p_id + "',";
					}
                }
                if (pmg_prf_id_changed)
                {
                    if (df_pmg_prf_id==null)
                    {
                        tempString += "pmg_prf_id=null,";
                    }
                    else
                    {
					tempString += "pmg_prf_id=N'" + df_pmg_prf_id + "',";
					}
                }
                if (pmg_gtin_changed)
                {
                    if (df_pmg_gtin==null)
                    {
                        tempString += "pmg_gtin=null,";
                    }
                    else
                    {
					tempString += "pmg_gtin=N'" + df_pmg_gtin.Replace("'", "''") + "',";
					}
                }
                if (tempString == "")       // No changes were mad to the table fields
				    return true;
                sqlCommandString += tempString;
                if (sqlCommandString[sqlCommandString.Length-1] == ',')
                    sqlCommandString = sqlCommandString.Substring(0,sqlCommandString.Length-1);
                string whereConditionString = " WHERE ";
                whereConditionString += "pmg_id='" + df_pmg_id.ToString() + "' AND ";
                whereConditionString = whereConditionString.Substring(0,whereConditionString.Length-5);

                sqlCommandString += whereConditionString;
                // Command and parameter list are added together so both lists stay aligned by
                // index.
                transactions.Add(sqlCommandString);
                parameters.Add(sqlParameters);
                // Saving the old data for verification
                oldData.pmg_id = pmg_id;
				oldData.pmg_p_id = pmg_p_id;
				oldData.pmg_prf_id = pmg_prf_id;
				oldData.pmg_gtin = pmg_gtin;
                // The flags are cleared at queue time, so calling this twice before the batch runs
                // queues the statement only once.
                ResetChangesFlags();
                #region Replication Command
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (sqlParameters.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(sqlCommandString,ref transactions,ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(sqlCommandString,sqlParameters,ref transactions,ref parameters);
                #endregion
                return true;
            }
            catch(Exception error)
            {
                if (debugMode)
                    MessageBox.Show(error.Message);
                if (debugExceptionsMode)
                    throw error;
            }
            return false;
        }
        #endregion
        #endregion
        #endregion Public Functions

        /// <summary>
        /// Per-class switch checked together with ClsFenmevik.replicationActive; both must be true
        /// for any replication call in this class.
        /// </summary>
        public static bool replicationActive = true;

        #region Column Names	
        /// <summary>
        /// Returns the literal column names, for example for the colName and condition arguments of
        /// the methods above.
        /// </summary>
        public static class Column_Names
        {
		public static string pmg_id
		{
			get { return "pmg_id"; }
		}
		public static string pmg_p_id
		{
			get { return "pmg_p_id"; }
		}
		public static string pmg_prf_id
		{
			get { return "pmg_prf_id"; }
		}
		public static string pmg_gtin
		{
			get { return "pmg_gtin"; }
		}
        #endregion Column Names
        }

        #region Functions
        /// <summary>
        /// Static counterparts of the read methods that take a caller-supplied condition and need
        /// no existing instance.
        /// </summary>
        public static class Functions
        {
        #region Get Functions
        /// <summary>
        /// Returns the first row matching condition. The result is true with the object, true with
        /// null when nothing matches, or false with null on error. Extra matching rows are ignored.
        /// </summary>
        public static bool GetRecord(string condition, out ClsFenmevik.ClsProduct_multiple_gtins product_multiple_gtins)
        {
            // Starts from the parameterless constructor, because the key comes from the row rather
            // than from an instance.
            product_multiple_gtins = new ClsFenmevik.ClsProduct_multiple_gtins();
            string sqlCommandString = "SELECT * FROM [product_multiple_gtins]";
            sqlCommandString += " WHERE " + condition;

            SqlEngine sqlEngine;
            SqlDataReader sqlReader;
            try
            {
                // Opens its own SqlEngine from connectionString, as the instance GetRecord does.
                sqlEngine = new SqlEngine(connectionString);
                if (!sqlEngine.ReadData(sqlCommandString, out sqlReader))
                    throw new Exception("Error in Get function");
                
                // Since this function needs to return only one records, we call Read() once, we ignore the possibility
                // that more than one records are returned
                if (sqlReader.Read())
                {
                    if (!Convert.IsDBNull(sqlReader["pmg_id"]))
                    {
                        product_multiple_gtins.pmg_id = Convert.ToInt32(sqlReader["pmg_id"].ToString());
                        // Saving the old data into storage class to verify the data later
                    }
                    else
                        product_multiple_gtins.pmg_id = 0;	
                    product_multiple_gtins.oldData.pmg_id = product_multiple_gtins.pmg_id;
                    
                    if (!Convert.IsDBNull(sqlReader["pmg_p_id"]))
                    {
                        product_multiple_gtins.pmg_p_id = Convert.ToInt32(sqlReader["pmg_p_id"].ToString());
                        // Saving the old data into storage class to verify the data later
                    }
                    else
                        product_multiple_gtins.pmg_p_id = null;	
                    product_multiple_gtins.oldData.pmg_p_id = product_multiple_gtins.pmg_p_id;
                    
                    if (!Convert.IsDBNull(sqlReader["pmg_prf_id"]))
                    {
                        product_multiple_gtins.pmg_prf_id = Convert.ToInt32(sqlReader["pmg_prf_id"].ToString());
                        // Saving the old data into storage class to verify the data later
                    }
                    else
                        product_multiple_gtins.pmg_prf_id = null;	
                    product_multiple_gtins.oldData.pmg_prf_id = product_multiple_gtins.pmg_prf_id;
                    
                    if (!Convert.IsDBNull(sqlReader["pmg_gtin"]))
                    {
                        product_multiple_gtins.pmg_gtin = Convert.ToString(sqlReader["pmg_gtin"].ToString());
                        // Saving the old data into storage class to verify the data later
                    }
                    else
                        product_multiple_gtins.pmg_gtin = null;	
                    product_multiple_gtins.oldData.pmg_gtin = product_multiple_gtins.pmg_gtin;
                    
                    product_multiple_gtins.ResetChangesFlags();
                }
                else		// Return null if no record is found
                    product_multiple_gtins = null;
                // Closed on both the found and the not-found path before returning true.
                sqlReader.Close();
                return true;
            }
            catch(Exception error)
            {
                if (debugMode)
                    MessageBox.Show(error.Message);
                if (debugExceptionsMode)
                    throw error;
            }
            product_multiple_gtins = null;
            return false;
        }

        /// <summary>
        /// Same as the instance GetRecords: the condition goes verbatim after " WHERE " and each
        /// row becomes a new object with cleared flags. No match yields an empty list and true.
        /// </summary>
        public static bool GetRecords(string condition, out ArrayList product_multiple_gtinsRecords)
        {
            product_multiple_gtinsRecords = new ArrayList();
            ClsFenmevik.ClsProduct_multiple_gtins product_multiple_gtins;
            string sqlCommandString = "SELECT * FROM [product_multiple_gtins]";
            sqlCommandString += " WHERE " + condition;
            SqlDataReader sqlReader;
            try
            {
                if (!sqlEngine.ReadData(sqlCommandString, out sqlReader))
                    throw new Exception("Error in Get function");
                
                // Since this function needs to return more than one records, so we will continue to call Read() until it returns false
                while(sqlReader.Read())
                {
                    product_multiple_gtins = new ClsFenmevik.ClsProduct_multiple_gtins();
                    if (!Convert.IsDBNull(sqlReader["pmg_id"]))
                    {
                        product_multiple_gtins.pmg_id = Convert.ToInt32(sqlReader["pmg_id"].ToString());
                        // Saving the old data into storage class to verify the data later
                    }
                    else
                        product_multiple_gtins.pmg_id = 0;	
                    product_multiple_gtins.oldData.pmg_id = product_multiple_gtins.pmg_id;
                    
                    if (!Convert.IsDBNull(sqlReader["pmg_p_id"]))
                    {
                        product_multiple_gtins.pmg_p_id = Convert.ToInt32(sqlReader["pmg_p_id"].ToString());
                        // Saving the old data into storage class to verify the data later
                    }
                    else
                        product_multiple_gtins.pmg_p_id = null;	
                    product_multiple_gtins.oldData.pmg_p_id = product_multiple_gtins.pmg_p_id;
                    
                    if (!Convert.IsDBNull(sqlReader["pmg_prf_id"]))
                    {
                        product_multiple_gtins.pmg_prf_id = Convert.ToInt32(sqlReader["pmg_prf_id"].ToString());
                        // Saving the old data into storage class to verify the data later
                    }
                    else
                        product_multiple_gtins.pmg_prf_id = null;	
                    product_multiple_gtins.oldData.pmg_prf_id = product_multiple_gtins.pmg_prf_id;
                    
                    if (!Convert.IsDBNull(sqlReader["pmg_gtin"]))
                    {
                        product_multiple_gtins.pmg_gtin = Convert.ToString(sqlReader["pmg_gtin"].ToString());
                        // Saving the old data into storage class to verify the data later
                    }
                    else
                        product_multiple_gtins.pmg_gtin = null;	
                    product_multiple_gtins.oldData.pmg_gtin = product_multiple_gtins.pmg_gtin;
                    
                    product_multiple_gtins.ResetChangesFlags();
                    product_multiple_gtinsRecords.Add(product_multiple_gtins);
                }
                sqlReader.Close();
                return true;
            }
            catch(Exception error)
            {
                if (debugMode)
                    MessageBox.Show(error.Message);
                if (debugExceptionsMode)
                    throw error;
            }
            return false;
        }

        /// <summary>
        /// Returns every row of the table as separate objects on the shared sqlEngine; an empty
        /// table gives an empty list and true.
        /// </summary>
        public static bool GetAll(out ArrayList product_multiple_gtinsRecords)
        {
            product_multiple_gtinsRecords = new ArrayList();
            ClsFenmevik.ClsProduct_multiple_gtins product_multiple_gtins;
            string sqlCommandString = "SELECT * FROM [product_multiple_gtins]";
            SqlDataReader sqlReader;
            try
            {
                if (!sqlEngine.ReadData(sqlCommandString, out sqlReader))
                    throw new Exception("Error in Get function");
                
                // Since this function needs to return more than one records, so we will continue to call Read() until it returns false
                while(sqlReader.Read())
                {
                    product_multiple_gtins = new ClsFenmevik.ClsProduct_multiple_gtins();
                    if (!Convert.IsDBNull(sqlReader["pmg_id"]))
                    {
                        product_multiple_gtins.pmg_id = Convert.ToInt32(sqlReader["pmg_id"].ToString());
                        // Saving the old data into storage class to verify the data later
                    }
                    else
                        product_multiple_gtins.pmg_id = 0;	
                    product_multiple_gtins.oldData.pmg_id = product_multiple_gtins.pmg_id;
                    
                    if (!Convert.IsDBNull(sqlReader["pmg_p_id"]))
                    {
                        product_multiple_gtins.pmg_p_id = Convert.ToInt32(sqlReader["pmg_p_id"].ToString());
                        // Saving the old data into storage class to verify the data later
                    }
                    else
                        product_multiple_gtins.pmg_p_id = null;	
                    product_multiple_gtins.oldData.pmg_p_id = product_multiple_gtins.pmg_p_id;
                    
                    if (!Convert.IsDBNull(sqlReader["pmg_prf_id"]))
                    {
                        product_multiple_gtins.pmg_prf_id = Convert.ToInt32(sqlReader["pmg_prf_id"].ToString());
                        // Saving the old data into storage class to verify the data later
                    }
                    else
                        product_multiple_gtins.pmg_prf_id = null;	
                    product_multiple_gtins.oldData.pmg_prf_id = product_multiple_gtins.pmg_prf_id;
                    
                    if (!Convert.IsDBNull(sqlReader["pmg_gtin"]))
                    {
                        product_multiple_gtins.pmg_gtin = Convert.ToString(sqlReader["pmg_gtin"].ToString());
                        // Saving the old data into storage class to verify the data later
                    }
                    else
                        product_multiple_gtins.pmg_gtin = null;	
                    product_multiple_gtins.oldData.pmg_gtin = product_multiple_gtins.pmg_gtin;
                    
                    product_multiple_gtins.ResetChangesFlags();
                    product_multiple_gtinsRecords.Add(product_multiple_gtins);
                }
                sqlReader.Close();
                // Clears only the local variable; the caller still receives the empty list.
                if (product_multiple_gtinsRecords.Count == 0)
                    product_multiple_gtins = null;
                return true;
            }
            catch(Exception error)
            {
                if (debugMode)
                    MessageBox.Show(error.Message);
                if (debugExceptionsMode)
                    throw error;
            }
            return false;
        }
        #endregion
        }
        #endregion
    }
}
