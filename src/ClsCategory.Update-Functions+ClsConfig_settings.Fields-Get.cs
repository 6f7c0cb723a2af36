/*
 * Maps rows of the Category and config_settings tables to objects and writes changed Category
 * columns back. Update and UpdateSqlCommands build an UPDATE from only the columns whose change
 * flags are set. Update runs it at once through sqlEngine, while UpdateSqlCommands queues it and
 * its parameters into caller-owned lists; both then copy the current values into oldData, clear
 * the flags and may replicate the same command. The loaders read rows, optionally filtered by
 * caller-supplied WHERE text. Each column is converted with DBNull mapped to 0 or null, and the
 * change flags are cleared so a loaded object starts with nothing pending. Every failure is
 * handled the same way: the message is shown when debugMode is set, the exception is rethrown when
 * debugExceptionsMode is set, and otherwise the method returns false.
 */
using System;
using GenericDBEngine;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using System.IO;

public static partial class ClsFenmevik
{

    public partial class ClsCategory
    {
        /// <summary>
        /// Replication switch for the table, shared by every ClsCategory instance. Update and
        /// UpdateSqlCommands replicate only when this field and ClsFenmevik.replicationActive are
        /// both true. Inside ClsCategory the bare name replicationActive means this field, not the
        /// outer one.
        /// </summary>
        public static bool replicationActive = true;

        /// <summary>
        /// Snapshot of column values as last loaded or written. The loaders fill it from each row,
        /// and Update and UpdateSqlCommands overwrite it with the current values once the command
        /// has run or been queued.
        /// </summary>
        [Serializable()]
        class OldData
        {
            /// <summary>
            /// Starts at 0, the same value the loaders use when categ_id is DBNull.
            /// </summary>
            public int categ_id = 0;
            public string categ_name_eng;
            public string categ_name_ar;
            public string categ_url;
            public string categ_code;
            /// <summary>
            /// The nullable fields start as null, which matches a DBNull column.
            /// </summary>
            public Nullable<int> categ_market_id = null;
            public Nullable<byte> categ_status = null;
            public Nullable<System.DateTime> categ_update_date = null;
        }
        /// <summary>
        /// Writes only the changed columns of this row, found by df_categ_id. It returns true on
        /// success and also when nothing changed. Text columns are sent as SqlParameters. Market
        /// id, status and update date are written as literals in the command text. A changed column
        /// whose value is null is written as a null literal with no parameter.
        /// </summary>
        public bool Update()
        {
            string sqlCommand = "UPDATE [Category] SET ";
            SqlParameter param;
            ArrayList parameters = new ArrayList();
            try
            {
                // Collects the SET assignments. Each one ends with a comma, and the last comma is
                // trimmed once the list is complete.
                string set = "";
                if (categ_name_eng_changed)
                {
                    if (df_categ_name_eng == null) set += "categ_name_eng=null,";
                    else
                    {
                        set += "categ_name_eng=@categ_name_eng,";
                        // The parameter name matches the placeholder just added to set, so each
                        // changed non-null text column adds exactly one parameter.
                        param = new SqlParameter("@categ_name_eng", df_categ_name_eng);
                        parameters.Add(param);
                    }
                }
                if (categ_name_ar_changed)
                {
                    if (df_categ_name_ar == null) set += "categ_name_ar=null,";
                    else
                    {
                        set += "categ_name_ar=@categ_name_ar,";
                        param = new SqlParameter("@categ_name_ar", df_categ_name_ar);
                        parameters.Add(param);
                    }
                }
                if (categ_url_changed)
                {
                    if (df_categ_url == null) set += "categ_url=null,";
                    else
                    {
                        set += "categ_url=@categ_url,";
                        param = new SqlParameter("@categ_url", df_categ_url);
                        parameters.Add(param);
                    }
                }
                if (categ_code_changed)
                {
                    if (df_categ_code == null) set += "categ_code=null,";
                    else
                    {
                        set += "categ_code=@categ_code,";
                        param = new SqlParameter("@categ_code", df_categ_code);
                        parameters.Add(param);
                    }
                }
                if (categ_market_id_changed)
                {
                    if (df_categ_market_id == null)
                    {
                        set += "categ_market_id=null,";
                    }
                    else
                    {
                        // The value goes into the text as an N'...' literal with no parameter. For
                        // example, market id 12 becomes categ_market_id=N'12', and SQL Server
                        // converts it to the column type.
                        set += "categ_market_id=N'" + df_categ_market_id.ToString() + "',";
                    }
                }
                if (categ_status_changed)
                {
                    if (df_categ_status == null)
                    {
                        set += "categ_status=null,";
                    }
                    else
                    {
                        // Same literal form as market id; status 2 becomes categ_status=N'2'.
                        set += "categ_status=N'" + df_categ_status.ToString() + "',";
                    }
                }
                if (categ_update_date_changed)
                {
                    if (df_categ_update_date == null)
                    {
                        set += "categ_update_date=null,";
                    }
                    else
                    {
                        // The fixed pattern with InvariantCulture gives the same digits and
                        // separators, milliseconds included, whatever the culture of the running
                        // thread.
                        set += "categ_update_date=N'" + df_categ_update_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    }
                }
                // With no change flag set, no command is sent and nothing is replicated. oldData
                // and the flags stay as they are, and the call still reports success.
                if (set == "")
                {
                    return true;
                }
                else
                {
                    sqlCommand += set;
                }
                // Drops the comma after the last assignment, so a SET list ending in
                // categ_status=N'2', ends in categ_status=N'2'.
                if (sqlCommand[sqlCommand.Length - 1] == ',') sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 1);
                // Builds " WHERE categ_id='7' AND " and then cuts the last five characters, which
                // are the " AND " suffix. This leaves " WHERE categ_id='7'".
                string where = " WHERE ";
                where += "categ_id='" + df_categ_id.ToString() + "' AND ";
                where = where.Substring(0, where.Length - 5);
                sqlCommand += where;
                // The overload without parameters is used when every changed column was written as
                // a literal or as null. For example, changing only status to 2 on row 7 gives
                // UPDATE [Category] SET categ_status=N'2' WHERE categ_id='7' with an empty
                // parameter list.
                if (parameters.Count == 0)
                {
                    // A false result from the engine becomes an exception, so it reaches the
                    // shared catch handling and oldData and the flags are not touched.
                    if (!sqlEngine.NonQueryCommand(sqlCommand))
                        throw new Exception("Error in Update function");
                }
                else
                {
                    if (!sqlEngine.NonQueryCommand(sqlCommand, parameters))
                        throw new Exception("Error in Update function");
                }

                // Reached only after the command succeeded. The snapshot now matches what was
                // written, and clearing the flags means a second Update sends nothing.
                oldData.categ_id = categ_id;
                oldData.categ_name_eng = categ_name_eng;
                oldData.categ_name_ar = categ_name_ar;
                oldData.categ_url = categ_url;
                oldData.categ_code = categ_code;
                oldData.categ_market_id = categ_market_id;
                oldData.categ_status = categ_status;
                oldData.categ_update_date = categ_update_date;
                this.ResetChangesFlags();
                // Replicates the same command text and the same parameter list that were executed.
                // The overload is chosen by whether any parameters exist.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (parameters.Count == 0)
                            ClsFenmevik.Replicate(sqlCommand);
                        else
                            ClsFenmevik.Replicate(sqlCommand, parameters);
                return true;
            }
            catch (Exception exp)
            {
                // If the failure happened before oldData was copied, the flags are still set, so a
                // later Update retries the same columns.
                if (debugMode) MessageBox.Show(exp.Message);
                if (debugExceptionsMode) throw exp;
                return false;
            }
        }
        /// <summary>
        /// Builds the same UPDATE as Update but does not run it. The command text is added to
        /// transactions and its own parameter list to parameters, one entry each per command, even
        /// when the parameter list is empty. This keeps the two caller lists index-aligned for a
        /// later batch run.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlCommand = "UPDATE [Category] SET ";
            SqlParameter param;
            // Parameters for this one command. The whole list becomes a single element of the
            // caller's parameters list rather than being merged into it.
            ArrayList parametersAL = new ArrayList();
            try
            {
                string set = "";
                if (categ_name_eng_changed)
                {
                    if (df_categ_name_eng == null) set += "categ_name_eng=null,";
                    else
                    {
                        set += "categ_name_eng=@categ_name_eng,";
                        param = new SqlParameter("@categ_name_eng", df_categ_name_eng);
                        parametersAL.Add(param);
                    }
                }
                if (categ_name_ar_changed)
                {
                    if (df_categ_name_ar == null) set += "categ_name_ar=null,";
                    else
                    {
                        set += "categ_name_ar=@categ_name_ar,";
                        param = new SqlParameter("@categ_name_ar", df_categ_name_ar);
                        parametersAL.Add(param);
                    }
                }
                if (categ_url_changed)
                {
                    if (df_categ_url == null) set += "categ_url=null,";
                    else
                    {
                        set += "categ_url=@categ_url,";
                        param = new SqlParameter("@categ_url", df_categ_url);
                        parametersAL.Add(param);
                    }
                }
                if (categ_code_changed)
                {
                    if (df_categ_code == null) set += "categ_code=null,";
                    else
                    {
                        set += "categ_code=@categ_code,";
                        param = new SqlParameter("@categ_code", df_categ_code);
                        parametersAL.Add(param);
                    }
                }
                if (categ_market_id_changed)
                {
                    if (df_categ_market_id == null)
                    {
                        set += "categ_market_id=null,";
                    }
                    else
                    {
                        // Same literal form as in Update; no parameter is added for this column.
                        set += "categ_market_id=N'" + df_categ_market_id.ToString() + "',";
                    }
                }
                if (categ_status_changed)
                {
                    if (df_categ_status == null)
                    {
                        set += "categ_status=null,";
                    }
                    else
                    {
                        set += "categ_status=N'" + df_categ_status.ToString() + "',";
                    }
                }
                if (categ_update_date_changed)
                {
                    if (df_categ_update_date == null)
                    {
                        set += "categ_update_date=null,";
                    }
                    else
                    {
                        set += "categ_update_date=N'" + df_categ_update_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    }
                }
                // Nothing changed, so neither caller list gets an entry and alignment is kept.
                if (set == "")
                {
                    return true;
                }
                else
                {
                    sqlCommand += set;
                }
                // Same trailing-comma trim as in Update.
                if (sqlCommand[sqlCommand.Length - 1] == ',') sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 1);
                // Same WHERE building as in Update: the " AND " suffix is cut, leaving " WHERE
                // categ_id='7'" for row 7.
                string where = " WHERE ";
                where += "categ_id='" + df_categ_id.ToString() + "' AND ";
                where = where.Substring(0, where.Length - 5);
                sqlCommand += where;
                // Adding to both lists together keeps transactions[i] paired with parameters[i].
                transactions.Add(sqlCommand);
                parameters.Add(parametersAL);

                // The snapshot is updated and the flags cleared when the command is queued, not
                // when the batch runs. After this call the object reports no pending changes,
                // whatever the later outcome of the batch.
                oldData.categ_id = categ_id;
                oldData.categ_name_eng = categ_name_eng;
                oldData.categ_name_ar = categ_name_ar;
                oldData.categ_url = categ_url;
                oldData.categ_code = categ_code;
                oldData.categ_market_id = categ_market_id;
                oldData.categ_status = categ_status;
                oldData.categ_update_date = categ_update_date;
                this.ResetChangesFlags();
                // The replication step gets this command, its parameters when there are any, and
                // the same transactions and parameters lists by reference.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (parametersAL.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(sqlCommand, parametersAL, ref transactions, ref parameters);
                return true;
            }
            catch (Exception exp)
            {
                if (debugMode) MessageBox.Show(exp.Message);
                if (debugExceptionsMode) throw exp;
                return false;
            }
        }
        /// <summary>
        /// Column names of the Category table as read-only static properties. Each returns the name
        /// exactly as it appears in the SQL text here, for building condition strings passed to the
        /// loaders.
        /// </summary>
        public static class Column_Names
        {
            static public string categ_id { get { return "categ_id"; } }
            static public string categ_name_eng { get { return "categ_name_eng"; } }
            static public string categ_name_ar { get { return "categ_name_ar"; } }
            static public string categ_url { get { return "categ_url"; } }
            static public string categ_code { get { return "categ_code"; } }
            static public string categ_market_id { get { return "categ_market_id"; } }
            static public string categ_status { get { return "categ_status"; } }
            static public string categ_update_date { get { return "categ_update_date"; } }
        }
        /// <summary>
        /// Static loaders that turn Category rows into ClsCategory objects with matching oldData
        /// and cleared change flags.
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// Loads the first row matching condition into a new ClsCategory. condition is inserted
            /// verbatim after WHERE, so it must be valid SQL, such as Column_Names.categ_id + "=5".
            /// Returns true with Category set when a row is found, true with Category null when
            /// nothing matches, and false with Category null on error unless debugExceptionsMode
            /// rethrows.
            /// </summary>
            public static bool GetRecord(string condition, out ClsCategory Category)
            {
                Category = new ClsCategory();
                string sqlCommand = "SELECT * FROM [Category]";
                sqlCommand += " WHERE " + condition;
                GenericDBEngine.SqlEngine sqlEngine;
                SqlDataReader sqlData;
                try
                {
                    // Opens its own engine with ClsFenmevik.connectionString, instead of using the
                    // sqlEngine in scope that GetRecords and GetAll use.
                    sqlEngine = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);
                    if (!sqlEngine.ReadData(sqlCommand, out sqlData))
                        throw new Exception("Error in Get function");
                    // Only the first row is read; any further matches are ignored.
                    if (sqlData.Read())
                    {

                        // Each column is read by name and converted through its text form. DBNull
                        // becomes 0 for categ_id and null for every other column.
                        if (!Convert.IsDBNull(sqlData["categ_id"]))
                        {
                            Category.categ_id = Convert.ToInt32(sqlData["categ_id"].ToString());
                        }
                        else
                        {
                            Category.categ_id = 0;
                        }
                        // The snapshot is filled column by column so that oldData ends up equal to
                        // the loaded row.
                        Category.oldData.categ_id = Category.categ_id;
                        if (!Convert.IsDBNull(sqlData["categ_name_eng"]))
                        {
                            Category.categ_name_eng = Convert.ToString(sqlData["categ_name_eng"].ToString());
                        }
                        else
                        {
                            Category.categ_name_eng = null;
                        }
                        Category.oldData.categ_name_eng = Category.categ_name_eng;
                        if (!Convert.IsDBNull(sqlData["categ_name_ar"]))
                        {
                            Category.categ_name_ar = Convert.ToString(sqlData["categ_name_ar"].ToString());
                        }
                        else
                        {
                            Category.categ_name_ar = null;
                        }
                        Category.oldData.categ_name_ar = Category.categ_name_ar;
                        if (!Convert.IsDBNull(sqlData["categ_url"]))
                        {
                            Category.categ_url = Convert.ToString(sqlData["categ_url"].ToString());
                        }
                        else
                        {
                            Category.categ_url = null;
                        }
                        Category.oldData.categ_url = Category.categ_url;
                        if (!Convert.IsDBNull(sqlData["categ_code"]))
                        {
                            Category.categ_code = Convert.ToString(sqlData["categ_code"].ToString());
                        }
                        else
                        {
                            Category.categ_code = null;
                        }
                        Category.oldData.categ_code = Category.categ_code;
                        if (!Convert.IsDBNull(sqlData["categ_market_id"]))
                        {
                            // Convert.ToInt32 parses the text form, so the stored value must fit
                            // in an int.
                            Category.categ_market_id = Convert.ToInt32(sqlData["categ_market_id"].ToString());
                        }
                        else
                        {
                            Category.categ_market_id = null;
                        }
                        Category.oldData.categ_market_id = Category.categ_market_id;
                        if (!Convert.IsDBNull(sqlData["categ_status"]))
                        {
                            // Convert.ToByte parses the text form, so a status outside 0 to 255
                            // fails here and sends the call to the catch block.
                            Category.categ_status = Convert.ToByte(sqlData["categ_status"].ToString());
                        }
                        else
                        {
                            Category.categ_status = null;
                        }
                        Category.oldData.categ_status = Category.categ_status;
                        if (!Convert.IsDBNull(sqlData["categ_update_date"]))
                        {
                            // The date is parsed back from its text form with Convert.ToDateTime,
                            // which reads it using the current culture.
                            Category.categ_update_date = Convert.ToDateTime(sqlData["categ_update_date"].ToString());
                        }
                        else
                        {
                            Category.categ_update_date = null;
                        }
                        Category.oldData.categ_update_date = Category.categ_update_date;
                        // Clears whatever change flags the assignments above may have set, so the
                        // loaded object has nothing pending and an immediate Update sends no
                        // command.
                        Category.ResetChangesFlags();
                    }
                    else Category = null;
                    // On the success path the reader is closed whether or not a row was found.
                    sqlData.Close();
                    return true;
                }
                catch (Exception exp)
                {
                    if (debugMode) MessageBox.Show(exp.Message);
                    if (debugExceptionsMode) throw exp;
                    Category = null;
                    return false;
                }
            }
            /// <summary>
            /// Loads every row matching condition, in reader order, as a list of ClsCategory. If
            /// nothing matches, the result is an empty list and true. The list is assigned before
            /// the query runs, so on failure the caller gets false together with any objects added
            /// before the error.
            /// </summary>
            public static bool GetRecords(string condition, out System.Collections.ArrayList CategoryRecords)
            {
                CategoryRecords = new System.Collections.ArrayList();
                ClsCategory Category;
                string sqlCommand = "SELECT * FROM [Category]";
                sqlCommand += " WHERE " + condition;
                SqlDataReader sqlData;
                try
                {
                    // Uses the sqlEngine in scope instead of creating an engine per call as
                    // GetRecord does.
                    if (!sqlEngine.ReadData(sqlCommand, out sqlData))
                        throw new Exception("Error in Get function");
                    while (sqlData.Read())
                    {
                        // A new object per row, so no row's values, snapshot or flags carry over
                        // into the next.
                        Category = new ClsCategory();
                        if (!Convert.IsDBNull(sqlData["categ_id"]))
                        {
                            Category.categ_id = Convert.ToInt32(sqlData["categ_id"].ToString());
                        }
                        else
                        {
                            Category.categ_id = 0;
                        }
                        Category.oldData.categ_id = Category.categ_id;
                        if (!Convert.IsDBNull(sqlData["categ_name_eng"]))
                        {
                            Category.categ_name_eng = Convert.ToString(sqlData["categ_name_eng"].ToString());
                        }
                        else
                        {
                            Category.categ_name_eng = null;
                        }
                        Category.oldData.categ_name_eng = Category.categ_name_eng;
                        if (!Convert.IsDBNull(sqlData["categ_name_ar"]))
                        {
                            Category.categ_name_ar = Convert.ToString(sqlData["categ_name_ar"].ToString());
                        }
                        else
                        {
                            Category.categ_name_ar = null;
                        }
                        Category.oldData.categ_name_ar = Category.categ_name_ar;
                        if (!Convert.IsDBNull(sqlData["categ_url"]))
                        {
                            Category.categ_url = Convert.ToString(sqlData["categ_url"].ToString());
                        }
                        else
                        {
                            Category.categ_url = null;
                        }
                        Category.oldData.categ_url = Category.categ_url;
                        if (!Convert.IsDBNull(sqlData["categ_code"]))
                        {
                            Category.categ_code = Convert.ToString(sqlData["categ_code"].ToString());
                        }
                        else
                        {
                            Category.categ_code = null;
                        }
                        Category.oldData.categ_code = Category.categ_code;
                        if (!Convert.IsDBNull(sqlData["categ_market_id"]))
                        {
                            Category.categ_market_id = Convert.ToInt32(sqlData["categ_market_id"].ToString());
                        }
                        else
                        {
                            Category.categ_market_id = null;
                        }
                        Category.oldData.categ_market_id = Category.categ_market_id;
                        if (!Convert.IsDBNull(sqlData["categ_status"]))
                        {
                            Category.categ_status = Convert.ToByte(sqlData["categ_status"].ToString());
                        }
                        else
                        {
                            Category.categ_status = null;
                        }
                        Category.oldData.categ_status = Category.categ_status;
                        if (!Convert.IsDBNull(sqlData["categ_update_date"]))
                        {
                            Category.categ_update_date = Convert.ToDateTime(sqlData["categ_update_date"].ToString());
                        }
                        else
                        {
                            Category.categ_update_date = null;
                        }
                        Category.oldData.categ_update_date = Category.categ_update_date;
                        Category.ResetChangesFlags();
                        // Added only after the whole row converted, so a conversion error leaves
                        // out the row being converted.
                        CategoryRecords.Add(Category);
                    }
                    sqlData.Close();
                    return true;
                }
                catch (Exception exp)
                {
                    if (debugMode) MessageBox.Show(exp.Message);
                    if (debugExceptionsMode) throw exp;
                    return false;
                }
            }
            /// <summary>
            /// Same row mapping as GetRecords but with no WHERE clause, so it returns every row of
            /// the table. An empty table gives an empty list and true.
            /// </summary>
            public static bool GetAll(out System.Collections.ArrayList CategoryRecords)
            {
                CategoryRecords = new System.Collections.ArrayList();
                ClsCategory Category;
                string sqlCommand = "SELECT * FROM [Category]";
                SqlDataReader sqlData;
                try
                {
                    if (!sqlEngine.ReadData(sqlCommand, out sqlData))
                        throw new Exception("Error in Get function");
                    while (sqlData.Read())
                    {
                        Category = new ClsCategory();
                        if (!Convert.IsDBNull(sqlData["categ_id"]))
                        {
                            Category.categ_id = Convert.ToInt32(sqlData["categ_id"].ToString());
                        }
                        else
                        {
                            Category.categ_id = 0;
                        }
                        Category.oldData.categ_id = Category.categ_id;
                        if (!Convert.IsDBNull(sqlData["categ_name_eng"]))
                        {
                            Category.categ_name_eng = Convert.ToString(sqlData["categ_name_eng"].ToString());
                        }
                        else
                        {
                            Category.categ_name_eng = null;
                        }
                        Category.oldData.categ_name_eng = Category.categ_name_eng;
                        if (!Convert.IsDBNull(sqlData["categ_name_ar"]))
                        {
                            Category.categ_name_ar = Convert.ToString(sqlData["categ_name_ar"].ToString());
                        }
                        else
                        {
                            Category.categ_name_ar = null;
                        }
                        Category.oldData.categ_name_ar = Category.categ_name_ar;
                        if (!Convert.IsDBNull(sqlData["categ_url"]))
                        {
                            Category.categ_url = Convert.ToString(sqlData["categ_url"].ToString());
                        }
                        else
                        {
                            Category.categ_url = null;
                        }
                        Category.oldData.categ_url = Category.categ_url;
                        if (!Convert.IsDBNull(sqlData["categ_code"]))
                        {
                            Category.categ_code = Convert.ToString(sqlData["categ_code"].ToString());
                        }
                        else
                        {
                            Category.categ_code = null;
                        }
                        Category.oldData.categ_code = Category.categ_code;
                        if (!Convert.IsDBNull(sqlData["categ_market_id"]))
                        {
                            Category.categ_market_id = Convert.ToInt32(sqlData["categ_market_id"].ToString());
                        }
                        else
                        {
                            Category.categ_market_id = null;
                        }
                        Category.oldData.categ_market_id = Category.categ_market_id;
                        if (!Convert.IsDBNull(sqlData["categ_status"]))
                        {
                            Category.categ_status = Convert.ToByte(sqlData["categ_status"].ToString());
                        }
                        else
                        {
                            Category.categ_status = null;
                        }
                        Category.oldData.categ_status = Category.categ_status;
                        if (!Convert.IsDBNull(sqlData["categ_update_date"]))
                        {
                            Category.categ_update_date = Convert.ToDateTime(sqlData["categ_update_date"].ToString());
                        }
                        else
                        {
                            Category.categ_update_date = null;
                        }
                        Category.oldData.categ_update_date = Category.categ_update_date;
                        Category.ResetChangesFlags();
                        CategoryRecords.Add(Category);
                    }
                    sqlData.Close();
                    if (CategoryRecords.Count == 0) Category = null;
                    return true;
                }
                catch (Exception exp)
                {
                    if (debugMode) MessageBox.Show(exp.Message);
                    if (debugExceptionsMode) throw exp;
                    return false;
                }
            }
        }
    }

    [Serializable()]
    public partial class ClsConfig_settings
    {
        /// <summary>
        /// Default SELECT text for the table, readable and replaceable through BasicQueryString.
        /// The GetRecord overloads build their own SELECT text and do not read it.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [config_settings]";
        /// <summary>
        /// SQL command strings that DependanciesExist runs one by one. The list starts empty for
        /// each new object.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();

        /// <summary>
        /// Each column is stored in a df_ field and exposed through a property of the same name
        /// without the prefix.
        /// </summary>
        private byte df_ctsett_id;
        public byte ctsett_id
        {
            get
            {
                return df_ctsett_id;
            }
            // Unlike the other setters, this one has no equality check. Every assignment, even of
            // the current value, marks ctsett_id changed and copies the value into oldData.
            set
            {
                df_ctsett_id = value;
                oldData.ctsett_id = value;
                ctsett_id_changed = true;
            }
        }
        private string df_ctsett_name;
        public string ctsett_name
        {
            get
            {
                return df_ctsett_name;
            }
            set
            {
                // Assigning the value oldData already holds returns early and leaves the flag as
                // it was. For example, after a load with name A, setting A again keeps
                // ctsett_name_changed false. Setting B stores B in both df_ctsett_name and oldData
                // and sets the flag.
                if (oldData.ctsett_name == value)
                {
                    return;
                }
                df_ctsett_name = value;
                // oldData follows every accepted assignment, so it holds the latest value rather
                // than the one last loaded.
                oldData.ctsett_name = value;
                ctsett_name_changed = true;
            }
        }
        private Nullable<long> df_ctsett_value;
        public Nullable<long> ctsett_value
        {
            get
            {
                return df_ctsett_value;
            }
            set
            {
                // Comparison of nullable values: null equals null, so assigning null over a null
                // is ignored, while null against any number counts as a change.
                if (oldData.ctsett_value == value)
                {
                    return;
                }
                df_ctsett_value = value;
                oldData.ctsett_value = value;
                ctsett_value_changed = true;
            }
        }
        private string df_ctsett_description;
        public string ctsett_description
        {
            get
            {
                return df_ctsett_description;
            }
            set
            {
                if (oldData.ctsett_description == value)
                {
                    return;
                }
                df_ctsett_description = value;
                oldData.ctsett_description = value;
                ctsett_description_changed = true;
            }
        }
        private Nullable<int> df_ctsett_status;
        public Nullable<int> ctsett_status
        {
            get
            {
                return df_ctsett_status;
            }
            set
            {
                if (oldData.ctsett_status == value)
                {
                    return;
                }
                df_ctsett_status = value;
                oldData.ctsett_status = value;
                ctsett_status_changed = true;
            }
        }

        /// <summary>
        /// Leaves every field at its default and every change flag false.
        /// </summary>
        public ClsConfig_settings()
        {
        }
        /// <summary>
        /// Goes through the ctsett_id setter, so the new object starts with ctsett_id_changed true.
        /// Field initializers, oldData included, run before this body, so the setter can already
        /// write into oldData.
        /// </summary>
        public ClsConfig_settings(byte ctsett_id)
        {
            this.ctsett_id = ctsett_id;
        }
        /// <summary>
        /// Runs each command in relationshipChecks through sqlEngine.DataExists. The return value
        /// tells whether the checks ran without failure, and dependancyExists tells whether any
        /// check found data. It stops at the first check that finds data (true, true) or at the
        /// first that fails (false). If every check succeeds and finds nothing, it returns true
        /// with dependancyExists false. With an empty list it returns true with dependancyExists
        /// still true.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            dependancyExists = true;
            try
            {
                // The empty else keeps the following else bound to the outer if. A check that
                // finds nothing moves on to the next command, while a failed check returns false.
                foreach (string sqlCommand in relationshipChecks)
                    if (sqlEngine.DataExists(sqlCommand, out dependancyExists))
                        if (dependancyExists)
                            return true;
                        else { }
                    else
                        return false;
                // Reached when no check found data. dependancyExists holds the result of the last
                // check, or its starting value true when the list was empty.
                return true;
            }
            catch (Exception exp)
            {
                if (debugMode) MessageBox.Show(exp.Message);
                if (debugExceptionsMode) throw exp;
                return false;
            }
        }
        /// <summary>
        /// Flags for changed columns: the property setters set them and ResetChangesFlags clears
        /// them.
        /// </summary>
        public bool ctsett_id_changed = false;
        public bool ctsett_name_changed = false;
        public bool ctsett_value_changed = false;
        public bool ctsett_description_changed = false;
        public bool ctsett_status_changed = false;
        /// <summary>
        /// Created together with the object, so setters and loaders can write into it straight
        /// away.
        /// </summary>
        private OldData oldData = new OldData();
        /// <summary>
        /// Returns the table name rather than any column value.
        /// </summary>
        public override string ToString()
        {
            return "config_settings";
        }
        public string BasicQueryString
        {
            get { return basicQueryString; }
            set { basicQueryString = value; }
        }
        /// <summary>
        /// Clears all five flags. Every loader calls it last, so a freshly read object has nothing
        /// pending.
        /// </summary>
        public void ResetChangesFlags()
        {
            ctsett_id_changed = false;
            ctsett_name_changed = false;
            ctsett_value_changed = false;
            ctsett_description_changed = false;
            ctsett_status_changed = false;
        }
        /// <summary>
        /// Reads the next row from a reader the caller opened and fills a new object, not this one.
        /// The reader is not closed and only one row is consumed, so the caller keeps ownership and
        /// can call again for the next row. Returns true with null once the reader has no more
        /// rows.
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsConfig_settings config_settings)
        {
            config_settings = new ClsConfig_settings();
            try
            {
                if (dr.Read())
                {
                    // Setting through the properties marks columns changed. The explicit oldData
                    // copies and the final ResetChangesFlags leave the object equal to the row
                    // with no pending changes.
                    if (!Convert.IsDBNull(dr["ctsett_id"]))
                    {
                        // Convert.ToByte on the text form means an id outside 0 to 255 fails the
                        // conversion and goes to the catch block.
                        config_settings.ctsett_id = Convert.ToByte(dr["ctsett_id"].ToString());
                    }
                    else
                    {
                        config_settings.ctsett_id = 0;
                    }
                    config_settings.oldData.ctsett_id = config_settings.ctsett_id;
                    if (!Convert.IsDBNull(dr["ctsett_name"]))
                    {
                        config_settings.ctsett_name = Convert.ToString(dr["ctsett_name"].ToString());
                    }
                    else
                    {
                        config_settings.ctsett_name = null;
                    }
                    config_settings.oldData.ctsett_name = config_settings.ctsett_name;
                    if (!Convert.IsDBNull(dr["ctsett_value"]))
                    {
                        // The value is parsed with Convert.ToInt64, so it must fit in a long.
                        config_settings.ctsett_value = Convert.ToInt64(dr["ctsett_value"].ToString());
                    }
                    else
                    {
                        config_settings.ctsett_value = null;
                    }
                    config_settings.oldData.ctsett_value = config_settings.ctsett_value;
                    if (!Convert.IsDBNull(dr["ctsett_description"]))
                    {
                        config_settings.ctsett_description = Convert.ToString(dr["ctsett_description"].ToString());
                    }
                    else
                    {
                        config_settings.ctsett_description = null;
                    }
                    config_settings.oldData.ctsett_description = config_settings.ctsett_description;
                    if (!Convert.IsDBNull(dr["ctsett_status"]))
                    {
                        config_settings.ctsett_status = Convert.ToInt32(dr["ctsett_status"].ToString());
                    }
                    else
                    {
                        config_settings.ctsett_status = null;
                    }
                    config_settings.oldData.ctsett_status = config_settings.ctsett_status;
                    config_settings.ResetChangesFlags();
                }
                else config_settings = null;
                // Reached whether or not a row was read. True with a null result means the reader
                // was already at its end.
                return true;
            }
            catch (Exception exp)
            {
                if (debugMode) MessageBox.Show(exp.Message);
                if (debugExceptionsMode) throw exp;
                config_settings = null;
                return false;
            }
        }
        /// <summary>
        /// Same mapping as the reader overload, but it opens its own engine with connectionString
        /// and runs SELECT with condition inserted verbatim after WHERE. It reads only the first
        /// row and closes the reader. True with null means nothing matched; false means an error.
        /// </summary>
        public bool GetRecord(string condition, out ClsConfig_settings config_settings)
        {
            string sqlCommand = "SELECT * FROM [config_settings]";
            sqlCommand += " WHERE " + condition;
            config_settings = new ClsConfig_settings();
            SqlEngine sqlEngine;
            SqlDataReader sqlData;
            try
            {
                sqlEngine = new SqlEngine(connectionString);
                if (!sqlEngine.ReadData(sqlCommand, out sqlData))
                    throw new Exception("Error in Get function");
                // Any rows after the first are left unread and discarded when the reader closes.
                if (sqlData.Read())
                {

                    if (!Convert.IsDBNull(sqlData["ctsett_id"]))
                    {
                        config_settings.ctsett_id = Convert.ToByte(sqlData["ctsett_id"].ToString());
                    }
                    else
                    {
                        config_settings.ctsett_id = 0;
                    }
                    config_settings.oldData.ctsett_id = config_settings.ctsett_id;
                    if (!Convert.IsDBNull(sqlData["ctsett_name"]))
                    {
                        config_settings.ctsett_name = Convert.ToString(sqlData["ctsett_name"].ToString());
                    }
                    else
                    {
                        config_settings.ctsett_name = null;
                    }
                    config_settings.oldData.ctsett_name = config_settings.ctsett_name;
                    if (!Convert.IsDBNull(sqlData["ctsett_value"]))
                    {
                        config_settings.ctsett_value = Convert.ToInt64(sqlData["ctsett_value"].ToString());
                    }
                    else
                    {
                        config_settings.ctsett_value = null;
                    }
                    config_settings.oldData.ctsett_value = config_settings.ctsett_value;
                    if (!Convert.IsDBNull(sqlData["ctsett_description"]))
                    {
                        config_settings.ctsett_description = Convert.ToString(sqlData["ctsett_description"].ToString());
                    }
                    else
                    {
                        config_settings.ctsett_description = null;
                    }
                    config_settings.oldData.ctsett_description = config_settings.ctsett_description;
                    if (!Convert.IsDBNull(sqlData["ctsett_status"]))
                    {
                        config_settings.ctsett_status = Convert.ToInt32(sqlData["ctsett_status"].ToString());
                    }
                    else
                    {
                        config_settings.ctsett_status = null;
                    }
                    config_settings.oldData.ctsett_status = config_settings.ctsett_status;
                    config_settings.ResetChangesFlags();
                }
                else config_settings = null;
                sqlData.Close();
                return true;
            }
            catch (Exception exp)
            {
                if (debugMode) MessageBox.Show(exp.Message);
                if (debugExceptionsMode) throw exp;
                config_settings = null;
                return false;
            }
        }
        /// <summary>
        /// Reloads this object from the row whose ctsett_id equals df_ctsett_id, overwriting every
        /// column and clearing the change flags. Unlike the other overloads, a missing row counts
        /// as an error, so the result is false rather than true.
        /// </summary>
        public bool GetRecord()
        {
            try
            {
                // For ctsett_id 3 this gives " WHERE ctsett_id='3' AND ", and cutting the last
                // five characters leaves " WHERE ctsett_id='3'".
                string where = " WHERE ";
                where += "ctsett_id='" + df_ctsett_id.ToString() + "' AND ";
                where = where.Substring(0, where.Length - 5);
                string sqlCommand = "SELECT * FROM [config_settings]"+ where;
                // The inner try covers the database work. Its catch does not return, so after the
                // debug handling control falls through to the return false below.
                try
                {
                    SqlEngine sqlEngine = new SqlEngine(ClsFenmevik.connectionString);
                    SqlDataReader sqlData;
                    if (!sqlEngine.ReadData(sqlCommand, out sqlData))
                        throw new Exception("Error in Get function");
                    if (sqlData.Read())
                    {

                        if (!Convert.IsDBNull(sqlData["ctsett_id"]))
                        {
                            // Assigning through the setters updates the df_ fields and oldData
                            // together; ResetChangesFlags afterwards clears the flags they set.
                            ctsett_id = Convert.ToByte(sqlData["ctsett_id"].ToString());
                        }
                        else
                        {
                            ctsett_id = 0;
                        }
                        oldData.ctsett_id = ctsett_id;
                        if (!Convert.IsDBNull(sqlData["ctsett_name"]))
                        {
                            ctsett_name = Convert.ToString(sqlData["ctsett_name"].ToString());
                        }
                        else
                        {
                            ctsett_name = null;
                        }
                        oldData.ctsett_name = ctsett_name;
                        if (!Convert.IsDBNull(sqlData["ctsett_value"]))
                        {
                            ctsett_value = Convert.ToInt64(sqlData["ctsett_value"].ToString());
                        }
                        else
                        {
                            ctsett_value = null;
                        }
                        oldData.ctsett_value = ctsett_value;
                        if (!Convert.IsDBNull(sqlData["ctsett_description"]))
                        {
                            ctsett_description = Convert.ToString(sqlData["ctsett_description"].ToString());
                        }
                        else
                        {
                            ctsett_description = null;
                        }
                        oldData.ctsett_description = ctsett_description;
                        if (!Convert.IsDBNull(sqlData["ctsett_status"]))
                        {
                            ctsett_status = Convert.ToInt32(sqlData["ctsett_status"].ToString());
                        }
                        else
                        {
                            ctsett_status = null;
                        }
                        oldData.ctsett_status = ctsett_status;
                        ResetChangesFlags();
                    }
                    else
                    {
                        // Closes the reader before throwing, because the throw skips the Close
                        // that follows this block.
                        sqlData.Close();
                        // Caught by the inner handler, so with debug modes off a missing row
                        // simply makes the method return false.
                        throw new Exception("Record not found");
                    }
                    sqlData.Close();
                    return true;
                }
                catch (Exception exp)
                {
                    if (debugMode) MessageBox.Show(exp.Message);
                    if (debugExceptionsMode) throw exp;
                }
                return false;
            }
            catch (Exception exp)
            {
                // Outer handler for failures while building the query text, handled the same way
                // as the inner one.
                if (debugMode) MessageBox.Show(exp.Message);
                if (debugExceptionsMode) throw exp;
                return false;
            }
        }
    }
}
