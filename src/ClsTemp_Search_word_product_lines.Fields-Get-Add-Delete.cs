/*
 * Maps rows of the temp_Search_word_product_lines table, keyed by the two long columns tsp_sw_id
 * and tsp_pl_id, onto ClsTemp_Search_word_product_lines objects and back. Each property setter
 * stores the value, copies it into oldData and sets a _changed flag. Loaders assign through the
 * setters and then call ResetChangesFlags, so loaded objects start unchanged. GetNext,
 * GetPrevious, GetFirst and GetLast add a comparison and ORDER BY so that the first row read is
 * the neighbour wanted. Add inserts only flagged columns, Delete removes by the current key
 * values, and each write replicates when both replication checks pass.
 */
using System;
using System.Collections;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;
using GenericDBEngine;

public static partial class ClsFenmevik
{
    [Serializable]
    public partial class ClsTemp_Search_word_product_lines
    {
        private string basicQueryString = "SELECT * FROM [temp_Search_word_product_lines]";
        /// <summary>
        /// SQL texts that DependanciesExist checks one by one; the list starts empty and callers
        /// add the queries.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList(); // Used to test dependancy manually
        public ClsTemp_Search_word_product_lines()
        {

        }
        /// <summary>
        /// Assigning through the properties sets both _changed flags and oldData, so an object
        /// built here makes Add insert both columns and Delete target these keys.
        /// </summary>
        public ClsTemp_Search_word_product_lines(long tsp_sw_id, long tsp_pl_id)
        {

            this.tsp_sw_id = tsp_sw_id;
            this.tsp_pl_id = tsp_pl_id;
        }
        /* Dependancy Function: Checks for related data in other tables depending on this record*/
        public bool DependanciesExist(out bool dependancyExists)
        {
            // Runs each check through sqlEngine.DataExists and stops at the first one that finds
            // data, returning true with dependancyExists true. A failing DataExists call gives
            // false. With an empty list the loop never runs, so the method returns true and
            // dependancyExists keeps this initial true.
            dependancyExists = true;
            try
            {
                foreach (string sqlRelationshipCheck in relationshipChecks)
                {
                    if (!sqlEngine.DataExists(sqlRelationshipCheck, out dependancyExists))
                        return false;
                    if (dependancyExists)
                        return true;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;
        }
        /* 
        * End of Dependancy Function
        */
        public override string ToString()
        {
            return "temp_Search_word_product_lines";
        }



        public string BasicQueryString { get { return basicQueryString; } set { basicQueryString = value; } }
        /// <summary>
        /// Backing fields for the key properties; the key-based GetRecord overloads read them
        /// directly to build their WHERE clause.
        /// </summary>
        private long df_tsp_sw_id;
        private long df_tsp_pl_id;
        /// <summary>
        /// Every assignment, including those made while loading a row, stores the value, mirrors it
        /// into oldData and marks the column changed; loaders clear the flags afterwards.
        /// </summary>
        public long tsp_sw_id
        {
            get { return df_tsp_sw_id; }
            set { df_tsp_sw_id = value; oldData.tsp_sw_id = value; tsp_sw_id_changed = true; }
        }
        public long tsp_pl_id
        {
            get { return df_tsp_pl_id; }
            set { df_tsp_pl_id = value; oldData.tsp_pl_id = value; tsp_pl_id_changed = true; }
        }

        /// <summary>
        /// Add and AddSqlCommands read these flags to decide which columns enter the INSERT;
        /// ResetChangesFlags clears both.
        /// </summary>
        public bool tsp_sw_id_changed = false;
        public bool tsp_pl_id_changed = false;

        public void ResetChangesFlags()
        {
            tsp_sw_id_changed = false;
            tsp_pl_id_changed = false;
        }



        /// <summary>
        /// Holds the key values; because the setters also write it, it follows the current values
        /// and not only what was loaded.
        /// </summary>
        ClsTemp_Search_word_product_lines.OldData oldData = new ClsTemp_Search_word_product_lines.OldData();
        /// <summary>
        /// Advances the supplied reader by one row and maps that row into a new object, leaving
        /// this instance untouched. The reader stays open for the caller to close. No row gives
        /// true with a null out value; only a caught exception gives false.
        /// </summary>
        public bool GetRecord(SqlDataReader dr,
                                out ClsTemp_Search_word_product_lines temp_Search_word_product_lines)
        {
            temp_Search_word_product_lines = new ClsTemp_Search_word_product_lines();
            try
            {
                if (dr.Read())
                {

                    // A NULL column maps to 0; any other value is converted through its string
                    // form.
                    if (!Convert.IsDBNull(dr["tsp_sw_id"]))
                        temp_Search_word_product_lines.tsp_sw_id = Convert.ToInt64(dr["tsp_sw_id"].ToString());
                    else temp_Search_word_product_lines.tsp_sw_id = 0;
                    temp_Search_word_product_lines.oldData.tsp_sw_id = temp_Search_word_product_lines.tsp_sw_id;

                    if (!Convert.IsDBNull(dr["tsp_pl_id"]))
                        temp_Search_word_product_lines.tsp_pl_id = Convert.ToInt64(dr["tsp_pl_id"].ToString());
                    else temp_Search_word_product_lines.tsp_pl_id = 0;
                    temp_Search_word_product_lines.oldData.tsp_pl_id = temp_Search_word_product_lines.tsp_pl_id;


                    temp_Search_word_product_lines.ResetChangesFlags();
                }
                else
                    temp_Search_word_product_lines = null;

                return true;
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode) throw ex;
            }
            temp_Search_word_product_lines = null;
            return false;
        }

        /// <summary>
        /// The text after WHERE is used verbatim and may carry an ORDER BY, which is how GetNext
        /// and GetPrevious pick a neighbour; only the first row is mapped. It opens its own
        /// SqlEngine from the connection string.
        /// </summary>
        public bool GetRecord(
                                string condition,
                                out ClsTemp_Search_word_product_lines temp_Search_word_product_lines)
        {
            string statement = "SELECT * FROM [temp_Search_word_product_lines]";
            statement += " WHERE " + condition;
            temp_Search_word_product_lines = new ClsTemp_Search_word_product_lines();
            try
            {
                SqlEngine engine = new SqlEngine(ClsFenmevik.connectionString);
                SqlDataReader dr;
                if (!engine.ReadData(statement, out dr))
                    throw (new Exception("Error in Get function"));

                if (dr.Read())
                {

                    if (!Convert.IsDBNull(dr["tsp_sw_id"]))
                        temp_Search_word_product_lines.tsp_sw_id = Convert.ToInt64(dr["tsp_sw_id"].ToString());
                    else temp_Search_word_product_lines.tsp_sw_id = 0;
                    temp_Search_word_product_lines.oldData.tsp_sw_id = temp_Search_word_product_lines.tsp_sw_id;

                    if (!Convert.IsDBNull(dr["tsp_pl_id"]))
                        temp_Search_word_product_lines.tsp_pl_id = Convert.ToInt64(dr["tsp_pl_id"].ToString());
                    else temp_Search_word_product_lines.tsp_pl_id = 0;
                    temp_Search_word_product_lines.oldData.tsp_pl_id = temp_Search_word_product_lines.tsp_pl_id;


                    temp_Search_word_product_lines.ResetChangesFlags();
                }
                else
                    temp_Search_word_product_lines = null;

                dr.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode) throw ex;
            }
            temp_Search_word_product_lines = null;
            return false;
        }

        /// <summary>
        /// Reloads this object from the row whose keys equal the current backing fields. Example:
        /// with 3 and 8 the condition is " WHERE tsp_sw_id='3' AND tsp_pl_id='8'" once the trailing
        /// " AND " is cut. Here a missing row is an error: it throws "Record not found", which the
        /// inner catch turns into false.
        /// </summary>
        public bool GetRecord()
        {
            try
            {
                string condition = " WHERE ";
                condition += "tsp_sw_id='" + df_tsp_sw_id.ToString() + "' AND ";
                condition += "tsp_pl_id='" + df_tsp_pl_id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);

                string statement = "SELECT * FROM [temp_Search_word_product_lines]" + condition;
                try
                {
                    SqlEngine engine = new SqlEngine(ClsFenmevik.connectionString);
                    SqlDataReader dr;
                    if (!engine.ReadData(statement, out dr))
                        throw (new Exception("Error in Get function"));

                    if (dr.Read())
                    {


                        // Assigning through the properties sets the flags and oldData; the
                        // ResetChangesFlags call below then clears the flags.
                        if (!Convert.IsDBNull(dr["tsp_sw_id"]))
                            tsp_sw_id = Convert.ToInt64(dr["tsp_sw_id"].ToString());
                        else tsp_sw_id = 0;
                        oldData.tsp_sw_id = tsp_sw_id;


                        if (!Convert.IsDBNull(dr["tsp_pl_id"]))
                            tsp_pl_id = Convert.ToInt64(dr["tsp_pl_id"].ToString());
                        else tsp_pl_id = 0;
                        oldData.tsp_pl_id = tsp_pl_id;


                        ResetChangesFlags();
                    }
                    else
                    {
                        // The reader is closed here because the throw skips the Close that follows
                        // the if.
                        dr.Close();
                        throw (new Exception("Record not found"));
                    }

                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw ex;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Catches exceptions from building the condition, and anything the inner catch
                // rethrows in debugExceptionsMode, which then passes through the same debug
                // handling again.
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode) throw ex;
            }
            return false;



        }
        /// <summary>
        /// Looks up the row for the current keys like GetRecord() but maps it into a new object,
        /// seeded with the keys through the constructor, and leaves this instance as it is. A
        /// missing row is not an error here: the result is true with a null out value.
        /// </summary>
        public bool GetRecord(
                                out ClsTemp_Search_word_product_lines temp_Search_word_product_lines)
        {
            string condition = " WHERE ";
            condition += "tsp_sw_id='" + df_tsp_sw_id.ToString() + "' AND ";
            condition += "tsp_pl_id='" + df_tsp_pl_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);
            temp_Search_word_product_lines = new ClsTemp_Search_word_product_lines(df_tsp_sw_id, df_tsp_pl_id);
            string statement = "SELECT * FROM [temp_Search_word_product_lines]" + condition;
            try
            {
                SqlEngine engine = new SqlEngine(ClsFenmevik.connectionString);
                SqlDataReader dr;
                if (!engine.ReadData(statement, out dr))
                    throw (new Exception("Error in Get function"));

                if (dr.Read())
                {

                    if (!Convert.IsDBNull(dr["tsp_sw_id"]))
                        temp_Search_word_product_lines.tsp_sw_id = Convert.ToInt64(dr["tsp_sw_id"].ToString());
                    else temp_Search_word_product_lines.tsp_sw_id = 0;
                    temp_Search_word_product_lines.oldData.tsp_sw_id = temp_Search_word_product_lines.tsp_sw_id;

                    if (!Convert.IsDBNull(dr["tsp_pl_id"]))
                        temp_Search_word_product_lines.tsp_pl_id = Convert.ToInt64(dr["tsp_pl_id"].ToString());
                    else temp_Search_word_product_lines.tsp_pl_id = 0;
                    temp_Search_word_product_lines.oldData.tsp_pl_id = temp_Search_word_product_lines.tsp_pl_id;


                    temp_Search_word_product_lines.ResetChangesFlags();
                }
                else
                    temp_Search_word_product_lines = null;

                dr.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode) throw ex;
            }
            temp_Search_word_product_lines = null;
            return false;

        }

        /// <summary>
        /// Maps every row matching the raw condition into a new object in the list, using the
        /// shared ClsFenmevik.sqlEngine rather than a new engine. No match gives an empty list and
        /// true. On a caught exception the list keeps any objects already added, and the result is
        /// false.
        /// </summary>
        public bool GetRecords(
                                        string condition,
                                        out ArrayList temp_Search_word_product_linesRecords)
        {
            temp_Search_word_product_linesRecords = new ArrayList();
            string statement = "SELECT * FROM [temp_Search_word_product_lines]";
            statement += " WHERE " + condition;
            try
            {
                SqlDataReader dr;
                if (!ClsFenmevik.sqlEngine.ReadData(statement, out dr))
                    throw (new Exception("Error in Get function"));

                while (dr.Read())
                {
                    ClsTemp_Search_word_product_lines temp_Search_word_product_lines = new ClsTemp_Search_word_product_lines();

                    if (!Convert.IsDBNull(dr["tsp_sw_id"]))
                        temp_Search_word_product_lines.tsp_sw_id = Convert.ToInt64(dr["tsp_sw_id"].ToString());
                    else temp_Search_word_product_lines.tsp_sw_id = 0;
                    temp_Search_word_product_lines.oldData.tsp_sw_id = temp_Search_word_product_lines.tsp_sw_id;

                    if (!Convert.IsDBNull(dr["tsp_pl_id"]))
                        temp_Search_word_product_lines.tsp_pl_id = Convert.ToInt64(dr["tsp_pl_id"].ToString());
                    else temp_Search_word_product_lines.tsp_pl_id = 0;
                    temp_Search_word_product_lines.oldData.tsp_pl_id = temp_Search_word_product_lines.tsp_pl_id;


                    temp_Search_word_product_lines.ResetChangesFlags();
                    temp_Search_word_product_linesRecords.Add(temp_Search_word_product_lines);
                }

                dr.Close();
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
        /// Same as GetRecords, for the whole table without a WHERE clause.
        /// </summary>
        public bool GetAll(out ArrayList temp_Search_word_product_linesRecords)
        {
            temp_Search_word_product_linesRecords = new ArrayList();
            string statement = "SELECT * FROM [temp_Search_word_product_lines]";
            try
            {
                SqlDataReader dr;
                if (!ClsFenmevik.sqlEngine.ReadData(statement, out dr))
                    throw (new Exception("Error in Get function"));

                while (dr.Read())
                {
                    ClsTemp_Search_word_product_lines temp_Search_word_product_lines = new ClsTemp_Search_word_product_lines();

                    if (!Convert.IsDBNull(dr["tsp_sw_id"]))
                        temp_Search_word_product_lines.tsp_sw_id = Convert.ToInt64(dr["tsp_sw_id"].ToString());
                    else temp_Search_word_product_lines.tsp_sw_id = 0;
                    temp_Search_word_product_lines.oldData.tsp_sw_id = temp_Search_word_product_lines.tsp_sw_id;

                    if (!Convert.IsDBNull(dr["tsp_pl_id"]))
                        temp_Search_word_product_lines.tsp_pl_id = Convert.ToInt64(dr["tsp_pl_id"].ToString());
                    else temp_Search_word_product_lines.tsp_pl_id = 0;
                    temp_Search_word_product_lines.oldData.tsp_pl_id = temp_Search_word_product_lines.tsp_pl_id;


                    temp_Search_word_product_lines.ResetChangesFlags();
                    temp_Search_word_product_linesRecords.Add(temp_Search_word_product_lines);
                }

                dr.Close();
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
        /// Builds a condition for GetRecord(condition, out) that picks the smallest value above
        /// cmpValue. Example: colName tsp_pl_id and cmpValue 8 give "tsp_pl_id&gt;'8' ORDER BY
        /// tsp_pl_id", so the first row read is the next one. Single quotes in cmpValue are doubled
        /// so they stay inside the literal; colName is inserted as is.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsTemp_Search_word_product_lines nextRecord)
        {
            return GetRecord(colName + ">'" + cmpValue.Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
        }
        /// <summary>
        /// sqlCondition is joined to the comparison with AND before the ORDER BY and inserted
        /// unchanged.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsTemp_Search_word_product_lines nextRecord)
        {
            return GetRecord(colName + ">'" + cmpValue.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }
        /// <summary>
        /// Uses &lt; with descending order, so the first row read is the largest value below
        /// cmpValue; if there is no such row the result is true and null.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsTemp_Search_word_product_lines prevRecord)
        {
            return GetRecord(colName + "<'" + cmpValue.Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
        }
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsTemp_Search_word_product_lines prevRecord)
        {
            return GetRecord(colName + "<'" + cmpValue.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }
        /// <summary>
        /// Orders the whole table by colName and maps the first row through
        /// GetRecord(SqlDataReader, out). It returns false only when ReadData fails, and an empty
        /// table gives true and null. A GetRecord failure throws out of this method, since nothing
        /// here catches it.
        /// </summary>
        public bool GetFirst(string colName, out ClsTemp_Search_word_product_lines firstRecord)
        {
            firstRecord = null;
            SqlDataReader dr;
            if (!ClsFenmevik.sqlEngine.ReadData("SELECT * FROM [temp_Search_word_product_lines] ORDER BY " + colName, out dr))
                return false;
            else
            {
                if (!GetRecord(dr, out firstRecord))
                    throw (new Exception("Error in Get function"));
                dr.Close();
                return true;
            }
        }
        /// <summary>
        /// Same as GetFirst, with sqlCondition placed after WHERE.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsTemp_Search_word_product_lines firstRecord)
        {
            firstRecord = null;
            SqlDataReader dr;
            if (!ClsFenmevik.sqlEngine.ReadData("SELECT * FROM [temp_Search_word_product_lines] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
                return false;
            else
            {
                if (!GetRecord(dr, out firstRecord))
                    throw (new Exception("Error in Get function"));
                dr.Close();
                return true;
            }
        }
        /// <summary>
        /// Descending order makes the first row read the last one by colName.
        /// </summary>
        public bool GetLast(string colName, out ClsTemp_Search_word_product_lines lastRecord)
        {
            lastRecord = null;
            SqlDataReader dr;
            if (!ClsFenmevik.sqlEngine.ReadData("SELECT * FROM [temp_Search_word_product_lines] ORDER BY " + colName + " DESC", out dr))
                return false;
            else
            {
                if (!GetRecord(dr, out lastRecord))
                    throw (new Exception("Error in Get function"));
                dr.Close();
                return true;
            }
        }
        /// <summary>
        /// Same as GetLast, with sqlCondition placed after WHERE.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsTemp_Search_word_product_lines lastRecord)
        {
            lastRecord = null;
            SqlDataReader dr;
            if (!ClsFenmevik.sqlEngine.ReadData("SELECT * FROM [temp_Search_word_product_lines] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
                return false;
            else
            {
                if (!GetRecord(dr, out lastRecord))
                    throw (new Exception("Error in Get function"));
                dr.Close();
                return true;
            }
        }
        /// <summary>
        /// Inserts only the columns whose _changed flag is set. Example: an object built with (3,
        /// 8) gives "INSERT INTO [temp_Search_word_product_lines] (tsp_sw_id,tsp_pl_id) VALUES
        /// (N'3',N'8')" once the trailing commas are trimmed. With no flag set it returns true
        /// without running or replicating anything.
        /// </summary>
        public bool Add()
        {
            string statement;

            String s_values = "";
            String s_columns = "";
            ArrayList sqlParams = new ArrayList();

            try
            {


                if (tsp_sw_id_changed)
                {
                    s_columns += "tsp_sw_id,";
                    s_values += "N'" + tsp_sw_id.ToString() + "',";
                }
                if (tsp_pl_id_changed)
                {
                    s_columns += "tsp_pl_id,";
                    s_values += "N'" + tsp_pl_id.ToString() + "',";
                }
                if (s_columns == "")
                    return true;

                // Each fragment above ends with a comma, so one character is cut from both lists.
                s_columns = s_columns.Substring(0, s_columns.Length - 1);
                s_values = s_values.Substring(0, s_values.Length - 1);

                statement = "INSERT INTO [temp_Search_word_product_lines] (" + s_columns + ") VALUES ("
                                                                            + s_values + ")";



                if (sqlParams.Count == 0)
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(statement))
                        throw (new Exception("Error in Add function, can not execute sql statement"));
                }
                else
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(statement, sqlParams))
                        throw (new Exception("Error in Add function, can not execute sql statement"));
                }
                // oldData is refreshed and the flags cleared only after the INSERT succeeds. A
                // failed insert leaves the flags set, so a retry sends the same columns.
                oldData.tsp_sw_id = tsp_sw_id;
                oldData.tsp_pl_id = tsp_pl_id;

                ResetChangesFlags();

                // Replication runs only when both replicationActive checks pass, and it receives
                // the executed statement.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (sqlParams.Count == 0)
                            ClsFenmevik.Replicate(statement);
                        else
                            ClsFenmevik.Replicate(statement, sqlParams);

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
        /// Builds the same INSERT as Add, but appends it and its parameter list to the caller's
        /// transactions and parameters instead of executing it.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string statement;

            String s_values = "";
            String s_columns = "";
            ArrayList sqlParams = new ArrayList();
            try
            {

                if (tsp_sw_id_changed)
                {
                    s_columns += "tsp_sw_id,";
                    s_values += "N'" + tsp_sw_id.ToString() + "',";
                }
                if (tsp_pl_id_changed)
                {
                    s_columns += "tsp_pl_id,";
                    s_values += "N'" + tsp_pl_id.ToString() + "',";
                }
                if (s_columns == "")
                    return true;

                s_columns = s_columns.Substring(0, s_columns.Length - 1);
                s_values = s_values.Substring(0, s_values.Length - 1);

                statement = "INSERT INTO [temp_Search_word_product_lines] (" + s_columns + ") VALUES ("
                                                                            + s_values + ")";



                transactions.Add(statement);
                parameters.Add(sqlParams);

                // oldData and the flags are updated as soon as the INSERT is queued, before the
                // caller runs the batch.
                oldData.tsp_sw_id = tsp_sw_id;
                oldData.tsp_pl_id = tsp_pl_id;

                ResetChangesFlags();

                // ReplicateSqlCommands gets the caller's lists by ref, after the INSERT has been
                // appended.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (sqlParams.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(statement, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(statement, sqlParams, ref transactions, ref parameters);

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
        /// Deletes by the current property values. Example: keys 3 and 8 give "DELETE FROM
        /// [temp_Search_word_product_lines] WHERE tsp_sw_id='3' AND tsp_pl_id='8'" once the
        /// trailing " AND " is cut.
        /// </summary>
        public bool Delete()
        {
            string statement = "DELETE FROM [temp_Search_word_product_lines] WHERE tsp_sw_id='"
                                                    + tsp_sw_id.ToString() + "' AND "
                                                    + "tsp_pl_id='"
                                                    + tsp_pl_id.ToString() + "' AND ";

            statement = statement.Substring(0, statement.Length - 5);
            try
            {
                if (!ClsFenmevik.sqlEngine.NonQueryCommand(statement))
                    throw (new Exception("Error in Delete function"));

                // The flags are cleared but the property values and oldData stay. So the object
                // still holds the deleted keys, and calling Add next inserts nothing until a key
                // is assigned again.
                ResetChangesFlags();

                // Replicates the same DELETE text when both replicationActive checks pass.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ClsFenmevik.Replicate(statement);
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
}
