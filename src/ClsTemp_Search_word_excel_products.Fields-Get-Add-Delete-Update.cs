/*
 * Maps rows of the temp_Search_word_excel_products table, keyed by the two long columns tse_sw_id
 * and tse_ep_id, to objects of a nested class and back. It builds SQL text and passes it to a
 * GenericDBEngine SqlEngine. Property setters mark a column as changed, and Add and Update write
 * only the changed columns. oldData keeps the key values as last loaded or saved, so Update can
 * still find the row after a key has been changed. The read methods fill an object, copy its keys
 * into oldData and then clear the change flags, in that order. The SqlCommands variants queue
 * statements into caller-owned lists instead of running them.
 */
using GenericDBEngine;
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;


/*
 è preferibile rimanere in 80 caratteri di larghezza con le righe
eventuali riferimenti agli Internal Error devono essere dettagliati - indicare la Function e Class
if(x==null) x.metodo(); è già previsto dalla C# l'Exception della gestione (metodo su null object)
*/

public static partial class ClsFenmevik
{
    [Serializable()]
    public partial class ClsTemp_Search_word_excel_products
    {
        /// <summary>
        /// Only BasicQueryString reads or writes this text. Every query method in this class builds
        /// its own SELECT statement.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [temp_Search_word_excel_products]";
        /// <summary>
        /// DependanciesExist runs each item here as a SQL query. Each item is cast to string by its
        /// foreach loop, so a non-string item throws inside that method's try block and it returns
        /// false.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();
        /// <summary>
        /// Set by the tse_sw_id setter and cleared by ResetChangesFlags. Add and Update include the
        /// column only while this is true.
        /// </summary>
        public bool tse_sw_id_changed = false;
        /// <summary>
        /// Same role as tse_sw_id_changed, for the tse_ep_id column.
        /// </summary>
        public bool tse_ep_id_changed = false;

        /// <summary>
        /// Backing stores for the two key properties. Update and GetRecord() read these directly,
        /// which leaves the change flags untouched.
        /// </summary>
        private long df_tse_sw_id, df_tse_ep_id;
        /// <summary>
        /// Holds the key as it stands in the database. GetRecord, Add and Update refresh it, and
        /// Update's WHERE clause uses it instead of the current values.
        /// </summary>
        private ClsTemp_Search_word_excel_products.OldData oldData = new ClsTemp_Search_word_excel_products.OldData();

        public ClsTemp_Search_word_excel_products()
        {
        }

        /// <summary>
        /// The values go through the property setters, so both change flags end up true. A
        /// following Add therefore inserts both columns.
        /// </summary>
        public ClsTemp_Search_word_excel_products(long tse_sw_id, long tse_ep_id)
        {
            this.tse_sw_id = tse_sw_id;
            this.tse_ep_id = tse_ep_id;

        }

        //Da chiamare prima di delete
        public bool DependanciesExist(out bool dependancyExists)
        {
            // Starts as true. With an empty relationshipChecks list the loop never runs, and the
            // method returns true with this still true.
            dependancyExists = true;
            try
            {
                foreach (string sqlText in relationshipChecks)
                {
                    // A false return from DataExists means the query itself failed. The method
                    // then returns false, and dependancyExists holds whatever DataExists wrote.
                    if (ClsFenmevik.sqlEngine.DataExists(sqlText, out dependancyExists) == false)
                    {
                        return false;
                    }
                    // Stops at the first query that finds rows. If no query finds rows, the loop
                    // ends and the out value is the one from the last check.
                    if (dependancyExists == true)
                    {
                        return true;
                    }
                }
                // True here means every check ran. The answer the caller wants is in
                // dependancyExists, not in this return value.
                return true;
            }
            catch (Exception error)
            {
                // This catch pattern recurs in every method below. A message box appears when
                // debugMode is set, and the exception is rethrown when
                // ClsFenmevik.debugExceptionsMode is set. Otherwise control falls through to a
                // false return.
                if (debugMode) MessageBox.Show(error.Message);
                if (ClsFenmevik.debugExceptionsMode) throw error;
            }

            return false;
        }

        public override string ToString()
        {
            // Returns the table name, not the field values.
            return "temp_Search_word_excel_products";
        }

        public string BasicQueryString
        {
            get
            {
                return this.basicQueryString;
            }
            set
            {
                this.basicQueryString = value;
            }
        } //BasicQueryString 


        public long tse_sw_id
        {
            get
            {
                return this.df_tse_sw_id;
            }
            set
            {
                // Every assignment marks the column as changed, even when the value is the same.
                // Readers therefore call ResetChangesFlags after loading.
                this.df_tse_sw_id = value;
                this.tse_sw_id_changed = true;
            }
        } //tse_sw_id 


        public long tse_ep_id
        {
            get
            {
                return this.df_tse_ep_id;
            }
            set
            {
                this.df_tse_ep_id = value;
                this.tse_ep_id_changed = true;
            }
        } //tse_ep_id 


        /// <summary>
        /// Called after each load or successful write, so later Add or Update calls write only
        /// columns assigned since then.
        /// </summary>
        public void ResetChangesFlags()
        {
            this.tse_sw_id_changed = false;
            this.tse_ep_id_changed = false;
        }//ResetChangesFlag

        /// <summary>
        /// Consumes at most one row from a reader that the caller opened and must close, as
        /// GetFirst and GetLast do. It returns true with a null out value when the reader has no
        /// rows.
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsTemp_Search_word_excel_products temp_Search_word_excel_products)
        {
            temp_Search_word_excel_products = new ClsTemp_Search_word_excel_products();
            try
            {
                if (dr.Read())
                {
                    // A database NULL becomes 0. Otherwise the value goes through its string form
                    // into Int64.
                    temp_Search_word_excel_products.tse_sw_id = (System.Convert.IsDBNull(dr["tse_sw_id"])) ? 0 : System.Convert.ToInt64(dr["tse_sw_id"].ToString());
                    // The copy into oldData must follow the property assignment. ResetChangesFlags
                    // must come last, or the freshly loaded object would count as changed.
                    temp_Search_word_excel_products.oldData.tse_sw_id = temp_Search_word_excel_products.tse_sw_id;
                    temp_Search_word_excel_products.tse_ep_id = (System.Convert.IsDBNull(dr["tse_ep_id"])) ? 0 : System.Convert.ToInt64(dr["tse_ep_id"].ToString());
                    temp_Search_word_excel_products.oldData.tse_ep_id = temp_Search_word_excel_products.tse_ep_id;

                    temp_Search_word_excel_products.ResetChangesFlags();
                }
                else
                {
                    // No row is not treated as an error. The result is true with a null object, so
                    // callers must check the out value as well as the return value.
                    temp_Search_word_excel_products = null;
                }

                return true;
            }
            catch (Exception error)
            {
                if (debugMode) MessageBox.Show(error.Message);
                if (ClsFenmevik.debugExceptionsMode) throw error;
            }
            temp_Search_word_excel_products = null;
            return false;
        }

        /// <summary>
        /// The condition is placed after WHERE as raw SQL and can carry a trailing ORDER BY, which
        /// GetNext and GetPrevious rely on. Only the first returned row is used.
        /// </summary>
        public bool GetRecord(string condition, out ClsTemp_Search_word_excel_products temp_Search_word_excel_products)
        {
            string sqlText = "SELECT * FROM [temp_Search_word_excel_products]";
            //Condizioni
            sqlText += " WHERE " + condition;
            temp_Search_word_excel_products = new ClsTemp_Search_word_excel_products();
            try
            {
                // Opens a fresh SqlEngine on ClsFenmevik.connectionString, whereas GetRecords,
                // GetAll and the write methods use the shared ClsFenmevik.sqlEngine.
                SqlEngine sqlEngine = new SqlEngine(ClsFenmevik.connectionString);
                if (sqlEngine.ReadData(sqlText, out SqlDataReader dataReader) == false) throw new Exception("Error in Get function");
                if (dataReader.Read())
                {
                    //Primary Keys & Columns
                    temp_Search_word_excel_products.tse_sw_id = (System.Convert.IsDBNull(dataReader["tse_sw_id"])) ? 0 : System.Convert.ToInt64(dataReader["tse_sw_id"].ToString());
                    temp_Search_word_excel_products.oldData.tse_sw_id = temp_Search_word_excel_products.tse_sw_id;
                    temp_Search_word_excel_products.tse_ep_id = (System.Convert.IsDBNull(dataReader["tse_ep_id"])) ? 0 : System.Convert.ToInt64(dataReader["tse_ep_id"].ToString());
                    temp_Search_word_excel_products.oldData.tse_ep_id = temp_Search_word_excel_products.tse_ep_id;

                    temp_Search_word_excel_products.ResetChangesFlags();
                }
                else
                {
                    // As with the reader overload, no matching row gives true and a null object.
                    temp_Search_word_excel_products = null;
                }
                dataReader.Close();
                return true;
            }
            catch (Exception error)
            {
                if (debugMode) MessageBox.Show(error.Message);
                if (ClsFenmevik.debugExceptionsMode) throw error;
            }
            temp_Search_word_excel_products = null;
            return false;
        } //GetRecord 

        /// <summary>
        /// Reloads this instance from the database using its own current key values. Unlike the out
        /// overloads, a missing row counts as a failure and returns false.
        /// </summary>
        public bool GetRecord()
        {
            try
            {
                string condition = " WHERE ";

                // Each key is quoted as a string literal and followed by " AND ".
                condition = condition + "tse_sw_id='" + this.df_tse_sw_id.ToString() + "' AND ";
                condition = condition + "tse_ep_id='" + this.df_tse_ep_id.ToString() + "' AND ";

                // Drops the five characters of the trailing " AND ". For keys 3 and 7 the clause
                // becomes " WHERE tse_sw_id='3' AND tse_ep_id='7'".
                condition = condition.Substring(0, condition.Length - 5);

                string sqlText = "SELECT * FROM [temp_Search_word_excel_products]" + condition;
                SqlDataReader dataReader = null;
                try
                {
                    SqlEngine sqlEngine = new SqlEngine(ClsFenmevik.connectionString);
                    if (sqlEngine.ReadData(sqlText, out dataReader) == false) throw new Exception("Error in Get function");
                    if (dataReader.Read())
                    {
                        //Primary Keys & Columns
                        tse_sw_id = (System.Convert.IsDBNull(dataReader["tse_sw_id"])) ? 0 : System.Convert.ToInt64(dataReader["tse_sw_id"].ToString());
                        oldData.tse_sw_id = tse_sw_id;
                        tse_ep_id = (System.Convert.IsDBNull(dataReader["tse_ep_id"])) ? 0 : System.Convert.ToInt64(dataReader["tse_ep_id"].ToString());
                        oldData.tse_ep_id = tse_ep_id;

                        ResetChangesFlags();
                    }
                    else
                    {
                        // The inner catch below turns this into a false return. It also closes the
                        // reader, which is still open at this point.
                        throw new Exception("Record not found");
                    }
                    dataReader.Close();
                    return true;
                }
                catch (Exception error)
                {
                    // dataReader starts as null, so this check skips Close when ReadData failed
                    // before producing a reader.
                    if (dataReader != null) dataReader.Close();
                    if (debugMode) MessageBox.Show(error.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw error;
                }
                return false;
            }
            catch (Exception error)
            {
                if (debugMode) MessageBox.Show(error.Message);
                if (ClsFenmevik.debugExceptionsMode) throw error;
            }
            return false;
        } //GetRecord

        /// <summary>
        /// Leaves this instance unchanged and returns a separate object for the same key.
        /// </summary>
        public bool GetRecord(out ClsTemp_Search_word_excel_products temp_Search_word_excel_products)
        {
            string condition = " WHERE ";

            condition = condition + "tse_sw_id='" + this.df_tse_sw_id.ToString() + "' AND ";
            condition = condition + "tse_ep_id='" + this.df_tse_ep_id.ToString() + "' AND ";

            condition = condition.Substring(0, condition.Length - 5);

            // The constructor copies the key and sets both change flags. These stay set only if
            // the object is replaced by null below, because a found row overwrites the fields and
            // resets the flags.
            temp_Search_word_excel_products = new ClsTemp_Search_word_excel_products(this.df_tse_sw_id, this.df_tse_ep_id);
            string sqlText = "SELECT * FROM [temp_Search_word_excel_products]" + condition;
            try
            {
                SqlEngine sqlEngine = new SqlEngine(ClsFenmevik.connectionString);
                if (sqlEngine.ReadData(sqlText, out SqlDataReader dataReader) == false) throw new Exception("Error in Get function");
                if (dataReader.Read())
                {
                    //Primary Keys & Columns
                    temp_Search_word_excel_products.tse_sw_id = (System.Convert.IsDBNull(dataReader["tse_sw_id"])) ? 0 : System.Convert.ToInt64(dataReader["tse_sw_id"].ToString());
                    temp_Search_word_excel_products.oldData.tse_sw_id = temp_Search_word_excel_products.tse_sw_id;
                    temp_Search_word_excel_products.tse_ep_id = (System.Convert.IsDBNull(dataReader["tse_ep_id"])) ? 0 : System.Convert.ToInt64(dataReader["tse_ep_id"].ToString());
                    temp_Search_word_excel_products.oldData.tse_ep_id = temp_Search_word_excel_products.tse_ep_id;

                    temp_Search_word_excel_products.ResetChangesFlags();
                }
                else
                {
                    // The object created above is dropped. A missing row gives true with null,
                    // unlike GetRecord() which returns false.
                    temp_Search_word_excel_products = null;
                }
                dataReader.Close();
                return true;
            }
            catch (Exception error)
            {
                if (debugMode) MessageBox.Show(error.Message);
                if (ClsFenmevik.debugExceptionsMode) throw error;
            }
            temp_Search_word_excel_products = null;
            return false;
        } //GetRecord

        /// <summary>
        /// Returns one object per matching row, in the order the database returns them. No match
        /// gives an empty list and true.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList temp_Search_word_excel_productsRecords)
        {
            // The list is created before the try block. On failure the caller still receives a
            // list, which may hold the rows read before the error, together with false.
            temp_Search_word_excel_productsRecords = new ArrayList();
            ClsTemp_Search_word_excel_products temp_Search_word_excel_products;
            string sqlText = "SELECT * FROM [temp_Search_word_excel_products]";

            //Condizioni
            sqlText += " WHERE " + condition;

            try
            {
                if (ClsFenmevik.sqlEngine.ReadData(sqlText, out SqlDataReader dataReader) == false) throw new Exception("Error in Get function");
                while (dataReader.Read())
                {
                    // A new object for each row, so the list entries are independent of each other
                    // and of this instance.
                    temp_Search_word_excel_products = new ClsTemp_Search_word_excel_products();
                    //Primary Keys & Columns
                    temp_Search_word_excel_products.tse_sw_id = (System.Convert.IsDBNull(dataReader["tse_sw_id"])) ? 0 : System.Convert.ToInt64(dataReader["tse_sw_id"].ToString());
                    temp_Search_word_excel_products.oldData.tse_sw_id = temp_Search_word_excel_products.tse_sw_id;
                    temp_Search_word_excel_products.tse_ep_id = (System.Convert.IsDBNull(dataReader["tse_ep_id"])) ? 0 : System.Convert.ToInt64(dataReader["tse_ep_id"].ToString());
                    temp_Search_word_excel_products.oldData.tse_ep_id = temp_Search_word_excel_products.tse_ep_id;

                    temp_Search_word_excel_products.ResetChangesFlags();
                    temp_Search_word_excel_productsRecords.Add(temp_Search_word_excel_products);
                }
                dataReader.Close();
                return true;
            }
            catch (Exception error)
            {
                if (debugMode) MessageBox.Show(error.Message);
                if (ClsFenmevik.debugExceptionsMode) throw error;
            }
            return false;
        } //Get_Temp_Search_word_excel_productsRecords

        /// <summary>
        /// Same as GetRecords but with no WHERE clause, so every row of the table is loaded.
        /// </summary>
        public bool GetAll(out ArrayList temp_Search_word_excel_productsRecords)
        {
            temp_Search_word_excel_productsRecords = new ArrayList();
            ClsTemp_Search_word_excel_products temp_Search_word_excel_products;
            string sqlText = "SELECT * FROM [temp_Search_word_excel_products]";
            try
            {
                if (ClsFenmevik.sqlEngine.ReadData(sqlText, out SqlDataReader dataReader) == false) throw new Exception("Error in Get function");
                while (dataReader.Read())
                {
                    temp_Search_word_excel_products = new ClsTemp_Search_word_excel_products();
                    //Primary Keys & Columns
                    temp_Search_word_excel_products.tse_sw_id = (System.Convert.IsDBNull(dataReader["tse_sw_id"])) ? 0 : System.Convert.ToInt64(dataReader["tse_sw_id"].ToString());
                    temp_Search_word_excel_products.oldData.tse_sw_id = temp_Search_word_excel_products.tse_sw_id;
                    temp_Search_word_excel_products.tse_ep_id = (System.Convert.IsDBNull(dataReader["tse_ep_id"])) ? 0 : System.Convert.ToInt64(dataReader["tse_ep_id"].ToString());
                    temp_Search_word_excel_products.oldData.tse_ep_id = temp_Search_word_excel_products.tse_ep_id;

                    temp_Search_word_excel_products.ResetChangesFlags();
                    temp_Search_word_excel_productsRecords.Add(temp_Search_word_excel_products);
                }
                dataReader.Close();
                // Only the loop variable is affected. The out list is still returned, empty,
                // together with true.
                if (temp_Search_word_excel_productsRecords.Count == 0) temp_Search_word_excel_products = null;
                return true;
            }
            catch (Exception error)
            {
                if (debugMode) MessageBox.Show(error.Message);
                if (ClsFenmevik.debugExceptionsMode) throw error;
            }
            return false;
        } //Get_Temp_Search_word_excel_productsRecords


        /// <summary>
        /// Finds the row whose colName value is the smallest one greater than cmpValue. The
        /// ascending ORDER BY makes it the first row, which is the only one GetRecord(string)
        /// reads.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsTemp_Search_word_excel_products nextRecord)
        {
            // A null cmpValue becomes an empty string, and single quotes are doubled. For example
            // O'Neil is sent as 'O''Neil'. colName itself is inserted unquoted.
            return GetRecord(colName + ">" + "'" + (cmpValue ?? "").Replace("'", "''") + "'" + " ORDER BY " + colName, out nextRecord);
        }
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsTemp_Search_word_excel_products nextRecord)
        {
            // sqlCondition is ANDed after the comparison without parentheses, so a condition
            // containing OR binds by normal SQL precedence.
            return GetRecord(colName + ">" + "'" + (cmpValue ?? "").Replace("'", "''") + "'" + " AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }

        public bool GetPrevious(string colName, string cmpValue, out ClsTemp_Search_word_excel_products prevRecord)
        {
            // The less-than test with a descending order returns the largest value below cmpValue,
            // which is the previous row.
            return GetRecord(colName + "<" + "'" + (cmpValue ?? "").Replace("'", "''") + "'" + " ORDER BY " + colName + " DESC", out prevRecord);
        }
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsTemp_Search_word_excel_products prevRecord)
        {
            return GetRecord(colName + "<" + "'" + (cmpValue ?? "").Replace("'", "''") + "'" + " AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// No try block here. A false from ReadData returns false, but a failure inside GetRecord
        /// is thrown to the caller as an exception.
        /// </summary>
        public bool GetFirst(string colName, out ClsTemp_Search_word_excel_products firstRecord)
        {
            // An empty table leaves this null while the method still returns true.
            firstRecord = null;
            string sqlText = "SELECT * FROM [temp_Search_word_excel_products] ORDER BY " + colName;
            if (ClsFenmevik.sqlEngine.ReadData(sqlText, out SqlDataReader dataReader) == false) return false;
            else
            {
                // The reader overload reads only the first row, which the ORDER BY makes the one
                // with the smallest colName value.
                if (GetRecord(dataReader, out firstRecord) == false) throw new Exception("Error in Get function");
                dataReader.Close();
                return true;
            }
        }//GetFirst
        public bool GetFirst(string colName, string sqlCondition, out ClsTemp_Search_word_excel_products firstRecord)
        {
            firstRecord = null;
            string sqlText = "SELECT * FROM [temp_Search_word_excel_products] " + "WHERE " + sqlCondition + " ORDER BY " + colName;
            if (ClsFenmevik.sqlEngine.ReadData(sqlText, out SqlDataReader dataReader) == false) return false;
            else
            {
                if (GetRecord(dataReader, out firstRecord) == false) throw new Exception("Error in Get function");
                dataReader.Close();
                return true;
            }
        }//GetFirst
        /// <summary>
        /// The same as GetFirst, but the descending order makes the first row read the one with the
        /// largest colName value.
        /// </summary>
        public bool GetLast(string colName, out ClsTemp_Search_word_excel_products lastRecord)
        {
            lastRecord = null;
            string sqlText = "SELECT * FROM [temp_Search_word_excel_products]" + " ORDER BY " + colName + " DESC";
            if (ClsFenmevik.sqlEngine.ReadData(sqlText, out SqlDataReader dataReader) == false) return false;
            else
            {
                if (GetRecord(dataReader, out lastRecord) == false) throw new Exception("Error in Get function");
                dataReader.Close();
                return true;
            }
        }//GetLast
        /// <summary>
        /// Filters with sqlCondition before sorting, then takes the top row of the descending
        /// order.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsTemp_Search_word_excel_products lastRecord)
        {
            lastRecord = null;
            string sqlText = "SELECT * FROM [temp_Search_word_excel_products] " + "WHERE " + sqlCondition + " ORDER BY " + colName + " DESC";
            if (ClsFenmevik.sqlEngine.ReadData(sqlText, out SqlDataReader dataReader) == false) return false;
            else
            {
                if (GetRecord(dataReader, out lastRecord) == false) throw new Exception("Error in Get function");
                dataReader.Close();
                return true;
            }
        }//GetLast

        /// <summary>
        /// Inserts only the columns whose change flags are set. With neither flag set it returns
        /// true and sends nothing to the database.
        /// </summary>
        public bool Add()
        {
            string sqlText1;
            string strCampi = "";
            string strValori = "";
            ArrayList parameters = new ArrayList();


            try
            {
                if (this.tse_sw_id_changed == true)
                {
                    strCampi += "tse_sw_id,";
                    // Values are written as N-prefixed quoted literals, each followed by a comma
                    // that is trimmed later.
                    strValori = strValori + "N'" + this.tse_sw_id.ToString() + "',";
                }
                if (this.tse_ep_id_changed == true)
                {
                    strCampi += "tse_ep_id,";
                    strValori = strValori + "N'" + this.tse_ep_id.ToString() + "',";
                }

                if (strCampi == "")
                {
                    return true;
                }
                // Removes the trailing comma from both lists. With only tse_ep_id set to 7, this
                // gives "INSERT INTO [temp_Search_word_excel_products] (tse_ep_id) VALUES (N'7')".
                strCampi = strCampi.Substring(0, strCampi.Length - 1);
                strValori = strValori.Substring(0, strValori.Length - 1);

                sqlText1 = "INSERT INTO [temp_Search_word_excel_products] (" + strCampi + ") VALUES (" + strValori + ")";

                // Nothing in this method adds to parameters, so Count is 0 here and the plain
                // NonQueryCommand call runs.
                if (parameters.Count == 0)
                {
                    if (ClsFenmevik.sqlEngine.NonQueryCommand(sqlText1) == false) throw new Exception("Error in Add function, can not execute sql statement");
                }
                else
                {
                    if (ClsFenmevik.sqlEngine.NonQueryCommand(sqlText1, parameters) == false) throw new Exception("Error in Add function, can not execute sql statement");
                }

                // Runs only after the insert has succeeded. oldData then matches the new row, so a
                // later Update locates it by these keys.
                this.oldData.tse_sw_id = tse_sw_id;
                this.oldData.tse_ep_id = tse_ep_id;
                this.ResetChangesFlags();

                // Replication needs both the ClsFenmevik flag and the instance-level
                // replicationActive to be true. It is reached only after the local statement
                // succeeded, because a failure jumps to the catch.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (parameters.Count == 0)
                            ClsFenmevik.Replicate(sqlText1);
                        else
                            ClsFenmevik.Replicate(sqlText1, parameters);

                return true;
            }
            catch (Exception error)
            {
                if (debugMode) MessageBox.Show(error.Message);
                if (ClsFenmevik.debugExceptionsMode) throw error;
            }
            return false;
        }

        /// <summary>
        /// Builds the same INSERT as Add but appends it to the caller's transactions list instead
        /// of running it, leaving execution to the caller.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlText1;
            string strCampi = "";
            string strValori = "";
            ArrayList parametersTemp = new ArrayList();


            try
            {
                if (this.tse_sw_id_changed == true)
                {
                    strCampi += "tse_sw_id,";
                    strValori = strValori + "N'" + this.tse_sw_id.ToString() + "',";
                }
                if (this.tse_ep_id_changed == true)
                {
                    strCampi += "tse_ep_id,";
                    strValori = strValori + "N'" + this.tse_ep_id.ToString() + "',";
                }

                if (strCampi == "")
                {
                    return true;
                }
                strCampi = strCampi.Substring(0, strCampi.Length - 1);
                strValori = strValori.Substring(0, strValori.Length - 1);

                sqlText1 = "INSERT INTO [temp_Search_word_excel_products] (" + strCampi + ") VALUES (" + strValori + ")";
                // Each statement is paired with a parameter list at the same index in parameters.
                // An empty list is added here to keep the two lists aligned.
                transactions.Add(sqlText1);
                parameters.Add(parametersTemp);

                // oldData and the flags are updated when the statement is queued, before the
                // caller has run the batch.
                this.oldData.tse_sw_id = tse_sw_id;
                this.oldData.tse_ep_id = tse_ep_id;
                this.ResetChangesFlags();

                // Any replication statements are appended to the same two lists, after the insert.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (parametersTemp.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(sqlText1, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(sqlText1, parametersTemp, ref transactions, ref parameters);

                return true;
            }
            catch (Exception error)
            {
                if (debugMode) MessageBox.Show(error.Message);
                if (ClsFenmevik.debugExceptionsMode) throw error;
            }
            return false;
        }

        /// <summary>
        /// Deletes by the current property values, not by oldData. After a key property has
        /// changed, this targets the new key.
        /// </summary>
        public bool Delete()
        {
            string sqlText = "DELETE FROM [temp_Search_word_excel_products]" + " WHERE " + "tse_sw_id='"+this.tse_sw_id.ToString()+"' AND " + "tse_ep_id='"+this.tse_ep_id.ToString()+"' AND ";
            // Trims the trailing " AND " as in the read methods, leaving exactly two equality
            // tests.
            sqlText = sqlText.Substring(0, sqlText.Length - 5);

            try
            {
                if (ClsFenmevik.sqlEngine.NonQueryCommand(sqlText) == false) throw new Exception("Error in Delete function");
                // The flags are cleared, but the fields keep their values, so a later Add would
                // write nothing until a property is assigned again.
                this.ResetChangesFlags();
                if (ClsFenmevik.replicationActive) if (replicationActive) ClsFenmevik.Replicate(sqlText);
                return true;
            }
            catch (Exception error)
            {
                if (debugMode) MessageBox.Show(error.Message);
                if (ClsFenmevik.debugExceptionsMode) throw error;
            }
            return false;
        } //Delete 

        /// <summary>
        /// Queues the DELETE and its empty parameter list at matching positions, without running it
        /// and without clearing the change flags.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlText = "DELETE FROM [temp_Search_word_excel_products]" + " WHERE " + "tse_sw_id='" + this.tse_sw_id.ToString() + "' AND " + "tse_ep_id='" + this.tse_ep_id.ToString() + "' AND ";
            sqlText = sqlText.Substring(0, sqlText.Length - 5);

            try
            {
                transactions.Add(sqlText);
                parameters.Add(new ArrayList());
                if (ClsFenmevik.replicationActive) if (replicationActive) ClsFenmevik.ReplicateSqlCommands(sqlText, ref transactions, ref parameters);
                return true;
            }
            catch (Exception error)
            {
                if (debugMode) MessageBox.Show(error.Message);
                if (ClsFenmevik.debugExceptionsMode) throw error;
            }
            return false;
        } //DeleteSqlCommands 

        /// <summary>
        /// Sets only the changed columns and locates the row by oldData. Loading (3,7) and then
        /// setting tse_ep_id to 9 sends "UPDATE [temp_Search_word_excel_products] SET
        /// tse_ep_id=N'9' WHERE tse_sw_id='3' AND tse_ep_id='7'".
        /// </summary>
        public bool Update()
        {
            string sqlText = "UPDATE [temp_Search_word_excel_products] SET ";
            string tmp;

            ArrayList parameters = new ArrayList();


            try
            {
                tmp = "";
                if (this.tse_sw_id_changed == true)
                {
                    // Reads the backing fields directly. They match the properties, since the
                    // setters store into them.
                    tmp = tmp + "tse_sw_id=N'" + this.df_tse_sw_id.ToString() + "',";
                }
                if (this.tse_ep_id_changed == true)
                {
                    tmp = tmp + "tse_ep_id=N'" + this.df_tse_ep_id.ToString() + "',";
                }
                // With no column changed, it returns true without building a WHERE clause or
                // sending anything.
                if (tmp == "")
                {
                    return true;
                }
                sqlText = sqlText + tmp;
                // Each SET item ends with a comma, so this check always succeeds once tmp is
                // non-empty, and it drops that last comma.
                if (sqlText[sqlText.Length - 1] == ',') sqlText = sqlText.Substring(0, sqlText.Length - 1);

                string condition = " WHERE ";
                // The WHERE clause uses the keys as last loaded or saved, so the row is still
                // found after a key column has been changed.
                condition = condition + "tse_sw_id='" + this.oldData.tse_sw_id.ToString() + "' AND ";
                condition = condition + "tse_ep_id='" + this.oldData.tse_ep_id.ToString() + "' AND ";

                condition = condition.Substring(0, condition.Length - 5);
                sqlText = sqlText + condition;



                if (parameters.Count == 0)
                {
                    if (ClsFenmevik.sqlEngine.NonQueryCommand(sqlText) == false) throw new Exception("Error in Update function");
                }
                else
                {
                    if (ClsFenmevik.sqlEngine.NonQueryCommand(sqlText, parameters) == false) throw new Exception("Error in Update function");
                }
                // After success the new key becomes the stored one. A second Update would then
                // target (3,9) in the example above.
                oldData.tse_sw_id = tse_sw_id;
                oldData.tse_ep_id = tse_ep_id;
                this.ResetChangesFlags();

                // As in Add, the same statement text is replicated only when both replication
                // flags are set and the local update succeeded.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (parameters.Count == 0)
                            ClsFenmevik.Replicate(sqlText);
                        else
                            ClsFenmevik.Replicate(sqlText, parameters);

                return true;
            }
            catch (Exception error)
            {
                if (debugMode) MessageBox.Show(error.Message);
                if (ClsFenmevik.debugExceptionsMode) throw error;
            }
            return false;

        } //Update 

    }
}
