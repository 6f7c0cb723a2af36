/*
 * Maps rows of a BrandsImage table and a product_multiple_gtins table to in-memory objects and
 * back, building SQL text by string concatenation. For BrandsImage, Add, Update and Delete turn
 * the fields marked by changed flags into INSERT, UPDATE or DELETE text and either run it at once
 * on the shared sqlEngine or, in the SqlCommands variants, append it to caller-owned statement and
 * parameter lists for a later batch. After success they copy the current values into an OldData
 * snapshot, clear the changed flags and hand the same text to replication when both the global and
 * the class-level replicationActive switches are on. The Get functions fill new objects from a
 * data reader and then clear their flags, so a freshly read object has no pending changes. The
 * database methods catch exceptions, show the message in debugMode, rethrow in debugExceptionsMode
 * and otherwise report failure as a false return.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using GenericDBEngine;
using System.Data;
using System.Windows.Forms;

public static partial class ClsFenmevik
{
    public partial class ClsBrandsImage
    {
        /// <summary>
        /// Class-wide switch, not per instance: setting it false stops replication for every
        /// BrandsImage object, and replication also needs ClsFenmevik.replicationActive to be true.
        /// </summary>
        public static bool replicationActive = true;

        #region Column Names
        /// <summary>
        /// Each property returns the exact column name that the SQL text below also spells out
        /// literally, so a renamed column must be changed in both places.
        /// </summary>
        public static class Column_Names
        {
            public static string br_img_pl_id
            {
                get { return "br_img_pl_id"; }
            }

            public static string br_img_imgurl
            {
                get { return "br_img_imgurl"; }
            }

            public static string br_img_imguploaded
            {
                get { return "br_img_imguploaded"; }
            }

            public static string br_img_status
            {
                get { return "br_img_status"; }
            }
        }
        #endregion

        #region Old Data shadow class

        /// <summary>
        /// Snapshot of the values last read from or written to the table; Add, Update and the Get
        /// functions fill it, and its defaults (0 and nulls) match a never-loaded record.
        /// </summary>
        [Serializable]
        private class OldData
        {
            public OldData() { }

            public long br_img_pl_id = 0;
            public string br_img_imgurl = null;
            public byte? br_img_imguploaded = null;
            public byte? br_img_status = null;
        }

        #endregion


        #region Database Process functions

        /// <summary>
        /// Builds the INSERT from only the columns whose changed flags are set, so untouched
        /// columns take their table defaults; for example, with only pl_id 5 and status 1 changed,
        /// the text becomes INSERT INTO [BrandsImage] (br_img_pl_id,br_img_status) VALUES
        /// (N'5',N'1'). Every value is sent as an N'' string literal, so the database does the
        /// conversion to the column type.
        /// </summary>
        public bool Add()
        {
            string SqlCmd;
            bool retValue;

            string sVals = "";
            string sCols = "";
            ArrayList _params = new ArrayList();


            try
            {
                #region ADD_UPDATE_EXECUTE_SQL_STATEMENT

                if (br_img_pl_id_changed)
                {
                    sCols += "br_img_pl_id,";
                    sVals += "N'" + br_img_pl_id.ToString() + "',";
                }

                if (br_img_imgurl_changed)
                {
                    sCols += "br_img_imgurl,";
                    // Single quotes are doubled to keep the literal intact; a null URL makes ?.
                    // return null, which concatenates as nothing, so the inserted value is N''
                    // rather than SQL NULL.
                    sVals += "N'" + br_img_imgurl?.Replace("'", "''") + "',";
                }

                if (br_img_imguploaded_changed)
                {
                    sCols += "br_img_imguploaded,";
                    // A null byte? turns into an empty string through ToString, so here too an
                    // unset value is written as N''.
                    sVals += "N'" + br_img_imguploaded.ToString() + "',";
                }

                if (br_img_status_changed)
                {
                    sCols += "br_img_status,";
                    sVals += "N'" + br_img_status.ToString() + "',";
                }



                // With no changed column there is nothing to insert: the method reports success
                // without touching the database, the snapshot, the flags or replication.
                if (sCols == "")
                {
                    retValue = true;
                    goto EndProc;
                }

                // Each column and value was appended with a trailing comma, so exactly one
                // character is cut from both lists.
                sCols = sCols.Substring(0, sCols.Length - 1);
                sVals = sVals.Substring(0, sVals.Length - 1);

                SqlCmd = "INSERT INTO [BrandsImage] (" + sCols + ") VALUES (" + sVals + ")";

                #endregion

                #region EXECUTE_SQL_COMMAND
                // Chooses the engine overload by whether any parameters were collected; a false
                // return from the engine is turned into an exception so it takes the common error
                // path.
                if (_params.Count == 0)
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(SqlCmd))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(SqlCmd, _params))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }


                // The snapshot is updated only after the INSERT succeeded, so oldData mirrors what
                // the table now holds.
                oldData.br_img_pl_id = br_img_pl_id;
                oldData.br_img_imgurl = br_img_imgurl;
                oldData.br_img_imguploaded = br_img_imguploaded;
                oldData.br_img_status = br_img_status;


                // Clearing the flags means a later Add or Update writes only what changes after
                // this point.
                this.ResetChangesFlags();

                // Replication runs after the local statement succeeded, so a statement that failed
                // here is never passed on.
                if (ClsFenmevik.replicationActive)
                {
                    if (replicationActive)
                    {
                        if (_params.Count == 0) ClsFenmevik.Replicate(SqlCmd);
                        else ClsFenmevik.Replicate(SqlCmd, _params);
                    }
                }
                retValue = true;
                #endregion
            }
            catch (Exception exc)
            {
                // In debugExceptionsMode the exception leaves the method, so retValue is never set
                // and callers must handle the throw; otherwise control falls to ErrorHandler and
                // false is returned.
                if (ClsFenmevik.debugMode) MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode) throw exc;
                goto ErrorHandler;
            }
            goto EndProc;

        ErrorHandler:
            retValue = false;

        EndProc:
            return retValue;
        }

        
        /// <summary>
        /// Produces the same INSERT as Add but, instead of running it, appends it to transactions
        /// and its parameter list to parameters, keeping both lists at the same index for the
        /// caller's batch. The snapshot and flags are updated when the statement is queued, not
        /// when the batch runs.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string SqlCmd;
            bool retValue;

            string sVals = "";
            string sCols = "";
            ArrayList _params = new ArrayList();


            try
            {
                #region ADD_UPDATE_EXECUTE_SQL_STATEMENT

                if (br_img_pl_id_changed)
                {
                    sCols += "br_img_pl_id,";
                    sVals += "N'" + br_img_pl_id.ToString() + "',";
                }

                if (br_img_imgurl_changed)
                {
                    sCols += "br_img_imgurl,";
                    sVals += "N'" + br_img_imgurl?.Replace("'", "''") + "',";
                }

                if (br_img_imguploaded_changed)
                {
                    sCols += "br_img_imguploaded,";
                    sVals += "N'" + br_img_imguploaded.ToString() + "',";
                }

                if (br_img_status_changed)
                {
                    sCols += "br_img_status,";
                    sVals += "N'" + br_img_status.ToString() + "',";
                }



                // No changed column means nothing is queued and both lists stay as they were.
                if (sCols == "")
                {
                    retValue = true;
                    goto EndProc;
                }

                sCols = sCols.Substring(0, sCols.Length - 1);
                sVals = sVals.Substring(0, sVals.Length - 1);

                SqlCmd = "INSERT INTO [BrandsImage] (" + sCols + ") VALUES (" + sVals + ")";

                #endregion

                #region ADD_SQL_COMMAND_TO_ARRAYLIST
                // Every statement added to transactions gets exactly one matching entry in
                // parameters, so the two lists line up by index.
                transactions.Add(SqlCmd);
                parameters.Add(_params);
                oldData.br_img_pl_id = br_img_pl_id;
                oldData.br_img_imgurl = br_img_imgurl;
                oldData.br_img_imguploaded = br_img_imguploaded;
                oldData.br_img_status = br_img_status;


                this.ResetChangesFlags();

                // Replication here goes through ReplicateSqlCommands with the same ref lists
                // instead of executing anything directly.
                if (ClsFenmevik.replicationActive)
                {
                    if (replicationActive)
                    {
                        if (_params.Count == 0) ClsFenmevik.ReplicateSqlCommands(SqlCmd, ref transactions, ref parameters);
                        else ClsFenmevik.ReplicateSqlCommands(SqlCmd, _params, ref transactions, ref parameters);
                    }
                }
                retValue = true;
                #endregion
            }
            catch (Exception exc)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode) throw exc;
                goto ErrorHandler;
            }
            goto EndProc;

        ErrorHandler:
            retValue = false;

        EndProc:
            return retValue;
        }


        /// <summary>
        /// Deletes by the br_img_pl_id key alone and does not look at the changed flags; for pl_id
        /// 7 the text becomes DELETE FROM [BrandsImage] WHERE br_img_pl_id='7'.
        /// </summary>
        public bool Delete()
        {
            string SqlCmd;
            bool retValue;


            SqlCmd = "DELETE FROM [BrandsImage] WHERE br_img_pl_id='" + br_img_pl_id.ToString() + "' AND ";


            // The key clause was written with a trailing " AND "; cutting the last five characters
            // removes exactly that suffix.
            SqlCmd = SqlCmd.Substring(0, SqlCmd.Length - 5);



            try
            {
                if (!ClsFenmevik.sqlEngine.NonQueryCommand(SqlCmd))
                    throw new Exception("Error in Delete function");

                // Only the flags are cleared; oldData keeps the deleted row's values.
                ResetChangesFlags();
                if (ClsFenmevik.replicationActive)
                {
                    if (replicationActive)
                        ClsFenmevik.Replicate(SqlCmd);
                }

                retValue = true;
            }
            catch (Exception exc)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode) throw exc;
                goto ErrorHandler;
            }
            goto EndProc;

        ErrorHandler:
            retValue = false;

        EndProc:
            return retValue;
        }


        /// <summary>
        /// Queues the same DELETE as Delete instead of running it; unlike Delete, it leaves the
        /// changed flags as they are.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string SqlCmd;
            bool retValue;


            SqlCmd = "DELETE FROM [BrandsImage] WHERE br_img_pl_id='" + br_img_pl_id.ToString() + "' AND ";


            SqlCmd = SqlCmd.Substring(0, SqlCmd.Length - 5);



            try
            {
                transactions.Add(SqlCmd);
                // An empty parameter list is added so parameters stays index-aligned with
                // transactions.
                parameters.Add(new ArrayList());

                if (ClsFenmevik.replicationActive)
                {
                    if (replicationActive)
                        ClsFenmevik.ReplicateSqlCommands(SqlCmd, ref transactions, ref parameters);
                }


                retValue = true;
            }
            catch (Exception exc)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode) throw exc;
                goto ErrorHandler;
            }
            goto EndProc;

        ErrorHandler:
            retValue = false;

        EndProc:
            return retValue;
        }


        /// <summary>
        /// Builds an UPDATE whose SET lists only the changed columns and whose WHERE matches on the
        /// current df_br_img_pl_id value; unlike Add, a null field is written as SQL null here. For
        /// example, with only status changed to 2 and pl_id 7, the text becomes UPDATE
        /// [BrandsImage] SET br_img_status=N'2' WHERE br_img_pl_id='7'.
        /// </summary>
        public bool Update()
        {
            string SqlCmd = "UPDATE [BrandsImage] SET ";
            ArrayList _params = new ArrayList();

            string update = "";
            string where;


            bool retValue;

            try
            {

                #region SQL_UPDATE_STATEMENT

                update = "";

                if (br_img_pl_id_changed)
                {
                    update += "br_img_pl_id=N'" + df_br_img_pl_id.ToString() + "',";
                }

                if (br_img_imgurl_changed)
                {
                    if (df_br_img_imgurl == null)
                    {
                        update += "br_img_imgurl=null,";
                    }
                    else
                    {
                        // Doubling single quotes keeps a URL such as O'Neil.png inside one
                        // literal.
                        update += "br_img_imgurl=N'" + df_br_img_imgurl.Replace("'", "''") + "',";
                    }
                }

                if (br_img_imguploaded_changed)
                {
                    if (df_br_img_imguploaded == null)
                    {
                        update += "br_img_imguploaded=null,";
                    }
                    else
                    {
                        update += "br_img_imguploaded=N'" + df_br_img_imguploaded.ToString() + "',";
                    }
                }

                if (br_img_status_changed)
                {
                    if (df_br_img_status == null)
                    {
                        update += "br_img_status=null,";
                    }
                    else
                    {
                        update += "br_img_status=N'" + df_br_img_status.ToString() + "',";
                    }
                }



                // No changed column means no statement at all: success is returned with the
                // database, snapshot, flags and replication untouched.
                if (update == "")
                {
                    retValue = true;
                    goto EndProc;
                }

                SqlCmd += update;
                // Every SET item ends with a comma, so the last character is removed before the
                // WHERE clause is appended.
                if (SqlCmd[SqlCmd.Length - 1] == ',')
                    SqlCmd = SqlCmd.Substring(0, SqlCmd.Length - 1);

                #endregion

                #region SQL_WHERE_STATEMENT

                where = " WHERE ";

                where += "br_img_pl_id='" + df_br_img_pl_id.ToString() + "' AND ";



                where = where.Substring(0, where.Length - 5);

                // The WHERE clause was built with a trailing " AND " that the Substring above cut
                // off, leaving one key condition.
                SqlCmd += where;

                #endregion

                #region UPDATE_EXECUTE_SQL_COMMAND

                if (_params.Count == 0)
                {

                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(SqlCmd))
                        throw new Exception("Error in Update function");
                }
                else
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(SqlCmd, _params))
                        throw new Exception("Error in Update function");

                }


                // The snapshot and flags are updated only after the engine reported success.
                oldData.br_img_pl_id = br_img_pl_id;
                oldData.br_img_imgurl = br_img_imgurl;
                oldData.br_img_imguploaded = br_img_imguploaded;
                oldData.br_img_status = br_img_status;
                ResetChangesFlags();

                // Replication gets the exact text that ran locally, including the same WHERE
                // value.
                if (ClsFenmevik.replicationActive)
                {
                    if (replicationActive)
                    {
                        if (_params.Count == 0) ClsFenmevik.Replicate(SqlCmd);
                        else ClsFenmevik.Replicate(SqlCmd, _params);
                    }
                }

                retValue = true;
                #endregion
            }
            catch (Exception exc)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode) throw exc;
                goto ErrorHandler;
            }

            goto EndProc;


        ErrorHandler:
            retValue = false;

        EndProc:
            return retValue;
        }


        /// <summary>
        /// Builds the same UPDATE text as Update but queues it with its parameter list in the
        /// caller's lists instead of executing it; the snapshot and flags change at queue time.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string SqlCmd = "UPDATE [BrandsImage] SET ";
            ArrayList _params = new ArrayList();

            string update = "";
            string where;


            bool retValue;

            try
            {

                #region SQL_UPDATE_STATEMENT

                update = "";

                if (br_img_pl_id_changed)
                {
                    update += "br_img_pl_id=N'" + df_br_img_pl_id.ToString() + "',";
                }

                if (br_img_imgurl_changed)
                {
                    if (df_br_img_imgurl == null)
                    {
                        update += "br_img_imgurl=null,";
                    }
                    else
                    {
                        update += "br_img_imgurl=N'" + df_br_img_imgurl.Replace("'", "''") + "',";
                    }
                }

                if (br_img_imguploaded_changed)
                {
                    if (df_br_img_imguploaded == null)
                    {
                        update += "br_img_imguploaded=null,";
                    }
                    else
                    {
                        update += "br_img_imguploaded=N'" + df_br_img_imguploaded.ToString() + "',";
                    }
                }

                if (br_img_status_changed)
                {
                    if (df_br_img_status == null)
                    {
                        update += "br_img_status=null,";
                    }
                    else
                    {
                        update += "br_img_status=N'" + df_br_img_status.ToString() + "',";
                    }
                }



                // Nothing changed means nothing is queued and both lists are left untouched.
                if (update == "")
                {
                    retValue = true;
                    goto EndProc;
                }

                SqlCmd += update;
                if (SqlCmd[SqlCmd.Length - 1] == ',')
                    SqlCmd = SqlCmd.Substring(0, SqlCmd.Length - 1);

                #endregion

                #region SQL_WHERE_STATEMENT

                where = " WHERE ";

                where += "br_img_pl_id='" + df_br_img_pl_id.ToString() + "' AND ";



                where = where.Substring(0, where.Length - 5);

                SqlCmd += where;

                #endregion

                #region ADD_UPDATE_SQL_COMMAND_TO_ARRAYLIST

                // Statement and parameters go in as a pair at the same index.
                transactions.Add(SqlCmd);
                parameters.Add(_params);
                oldData.br_img_pl_id = br_img_pl_id;
                oldData.br_img_imgurl = br_img_imgurl;
                oldData.br_img_imguploaded = br_img_imguploaded;
                oldData.br_img_status = br_img_status;
                ResetChangesFlags();

                if (ClsFenmevik.replicationActive)
                {
                    if (replicationActive)
                    {
                        if (_params.Count == 0) ClsFenmevik.ReplicateSqlCommands(SqlCmd, ref transactions, ref parameters);
                        else ClsFenmevik.ReplicateSqlCommands(SqlCmd, _params, ref transactions, ref parameters);
                    }
                }

                retValue = true;
                #endregion
            }
            catch (Exception exc)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode) throw exc;
                goto ErrorHandler;
            }

            goto EndProc;


        ErrorHandler:
            retValue = false;

        EndProc:
            return retValue;
        }

        #endregion

        #region Database Functions

        /// <summary>
        /// Static readers that turn query results into new ClsBrandsImage objects; condition is raw
        /// SQL text pasted after WHERE, so callers supply the complete predicate.
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// Returns only the first row the condition matches. The return value reports whether
            /// the query ran, and the out object reports whether a row was found: a query with no
            /// match yields true with BrandsImage set to null, so callers must check both.
            /// </summary>
            public static bool GetRecord(string condition, out ClsBrandsImage BrandsImage)
            {
                BrandsImage = new ClsBrandsImage();
                string SqlCmd = "SELECT * FROM [BrandsImage]";

                SqlCmd += " WHERE " + condition;

                SqlEngine engine;
                SqlDataReader dr;
                bool retValue;

                try
                {
                    // This method opens its own SqlEngine from the connection string instead of
                    // using the shared ClsFenmevik.sqlEngine.
                    engine = new SqlEngine(ClsFenmevik.connectionString);

                    if (!engine.ReadData(SqlCmd, out dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {
                        // Values go through ToString before conversion; a NULL key becomes 0 while
                        // the nullable columns below become null.
                        if (!Convert.IsDBNull(dr["br_img_pl_id"])) BrandsImage.br_img_pl_id = Convert.ToInt64(dr["br_img_pl_id"].ToString());
                        else BrandsImage.br_img_pl_id = 0;

                        // Each field's snapshot is set right after the field, so the loaded
                        // object's oldData matches the row.
                        BrandsImage.oldData.br_img_pl_id = BrandsImage.br_img_pl_id;

                        if (!Convert.IsDBNull(dr["br_img_imgurl"])) BrandsImage.br_img_imgurl = Convert.ToString(dr["br_img_imgurl"].ToString());
                        else BrandsImage.br_img_imgurl = null;

                        BrandsImage.oldData.br_img_imgurl = BrandsImage.br_img_imgurl;

                        if (!Convert.IsDBNull(dr["br_img_imguploaded"])) BrandsImage.br_img_imguploaded = Convert.ToByte(dr["br_img_imguploaded"].ToString());
                        else BrandsImage.br_img_imguploaded = null;

                        BrandsImage.oldData.br_img_imguploaded = BrandsImage.br_img_imguploaded;

                        if (!Convert.IsDBNull(dr["br_img_status"])) BrandsImage.br_img_status = Convert.ToByte(dr["br_img_status"].ToString());
                        else BrandsImage.br_img_status = null;

                        BrandsImage.oldData.br_img_status = BrandsImage.br_img_status;

                        // Clearing the flags after filling makes a freshly read record carry no
                        // pending changes, so an immediate Update writes nothing.
                        BrandsImage.ResetChangesFlags();
                    }
                    else BrandsImage = null;

                    // The reader is closed only on this success path.
                    dr.Close();
                    retValue = true;
                }
                catch (Exception exc)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(exc.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw exc;
                    goto ErrorHandler;
                }

                goto EndProc;

            // On failure the out object is set to null, so the caller never gets a half-filled
            // record.
            ErrorHandler:
                BrandsImage = null;
                retValue = false;

            EndProc:
                return (retValue);
            }

            /// <summary>
            /// Reads every matching row into its own new object, in the order the reader returns
            /// them; no match gives an empty list and true. If a row fails to convert, the rows
            /// read before it stay in the list while false is returned.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList BrandsImageRecords)
            {
                BrandsImageRecords = new ArrayList();

                ClsBrandsImage tmpClsBrandsImage;
                string SqlCmd = "SELECT * FROM [BrandsImage]";
                SqlCmd += " WHERE " + condition;

                SqlDataReader dr;
                bool retValue;

                try
                {
                    // Unlike GetRecord, this uses the shared ClsFenmevik.sqlEngine.
                    if (!ClsFenmevik.sqlEngine.ReadData(SqlCmd, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {

                        tmpClsBrandsImage = new ClsBrandsImage();

                        if (!Convert.IsDBNull(dr["br_img_pl_id"])) tmpClsBrandsImage.br_img_pl_id = Convert.ToInt64(dr["br_img_pl_id"].ToString());
                        else tmpClsBrandsImage.br_img_pl_id = 0;

                        tmpClsBrandsImage.oldData.br_img_pl_id = tmpClsBrandsImage.br_img_pl_id;

                        if (!Convert.IsDBNull(dr["br_img_imgurl"])) tmpClsBrandsImage.br_img_imgurl = Convert.ToString(dr["br_img_imgurl"].ToString());
                        else tmpClsBrandsImage.br_img_imgurl = null;

                        tmpClsBrandsImage.oldData.br_img_imgurl = tmpClsBrandsImage.br_img_imgurl;

                        if (!Convert.IsDBNull(dr["br_img_imguploaded"])) tmpClsBrandsImage.br_img_imguploaded = Convert.ToByte(dr["br_img_imguploaded"].ToString());
                        else tmpClsBrandsImage.br_img_imguploaded = null;

                        tmpClsBrandsImage.oldData.br_img_imguploaded = tmpClsBrandsImage.br_img_imguploaded;

                        if (!Convert.IsDBNull(dr["br_img_status"])) tmpClsBrandsImage.br_img_status = Convert.ToByte(dr["br_img_status"].ToString());
                        else tmpClsBrandsImage.br_img_status = null;

                        tmpClsBrandsImage.oldData.br_img_status = tmpClsBrandsImage.br_img_status;

                        // Flags are cleared per object before it is added, so every returned
                        // record starts with no pending changes.
                        tmpClsBrandsImage.ResetChangesFlags();
                        BrandsImageRecords.Add(tmpClsBrandsImage);
                    }
                    dr.Close();

                    retValue = true;
                }
                catch (Exception exc)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(exc.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw exc;
                    goto ErrorHandler;
                }

                goto EndProc;

            ErrorHandler:
                retValue = false;

            EndProc:
                return (retValue);
            }

      
            /// <summary>
            /// Same as GetRecords but with no WHERE clause, so it loads the whole table into
            /// memory.
            /// </summary>
            public static bool GetAll(out ArrayList BrandsImageRecords)
            {
                BrandsImageRecords = new ArrayList();

                ClsBrandsImage tmpClsBrandsImage;
                string SqlCmd = "SELECT * FROM [BrandsImage]";

                SqlDataReader dr;
                bool retValue;

                try
                {
                    if (!ClsFenmevik.sqlEngine.ReadData(SqlCmd, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {

                        tmpClsBrandsImage = new ClsBrandsImage();

                        if (!Convert.IsDBNull(dr["br_img_pl_id"])) tmpClsBrandsImage.br_img_pl_id = Convert.ToInt64(dr["br_img_pl_id"].ToString());
                        else tmpClsBrandsImage.br_img_pl_id = 0;

                        tmpClsBrandsImage.oldData.br_img_pl_id = tmpClsBrandsImage.br_img_pl_id;

                        if (!Convert.IsDBNull(dr["br_img_imgurl"])) tmpClsBrandsImage.br_img_imgurl = Convert.ToString(dr["br_img_imgurl"].ToString());
                        else tmpClsBrandsImage.br_img_imgurl = null;

                        tmpClsBrandsImage.oldData.br_img_imgurl = tmpClsBrandsImage.br_img_imgurl;

                        if (!Convert.IsDBNull(dr["br_img_imguploaded"])) tmpClsBrandsImage.br_img_imguploaded = Convert.ToByte(dr["br_img_imguploaded"].ToString());
                        else tmpClsBrandsImage.br_img_imguploaded = null;

                        tmpClsBrandsImage.oldData.br_img_imguploaded = tmpClsBrandsImage.br_img_imguploaded;

                        if (!Convert.IsDBNull(dr["br_img_status"])) tmpClsBrandsImage.br_img_status = Convert.ToByte(dr["br_img_status"].ToString());
                        else tmpClsBrandsImage.br_img_status = null;

                        tmpClsBrandsImage.oldData.br_img_status = tmpClsBrandsImage.br_img_status;

                        tmpClsBrandsImage.ResetChangesFlags();
                        BrandsImageRecords.Add(tmpClsBrandsImage);
                    }
                    dr.Close();
                    if (BrandsImageRecords.Count == 0) tmpClsBrandsImage = null;
                    retValue = true;
                }
                catch (Exception exc)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(exc.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw exc;
                    goto ErrorHandler;
                }

                goto EndProc;

            ErrorHandler:
                retValue = false;

            EndProc:
                return (retValue);
            }
            }
        #endregion

    }

    [Serializable]
	public partial class ClsProduct_multiple_gtins
	{

        /// <summary>
        /// Leaves every field at its default: key 0, other values null, no changed flags set.
        /// </summary>
        public ClsProduct_multiple_gtins()
        {
        }

        /// <summary>
        /// Goes through the pmg_id property, so the key is also copied into oldData without raising
        /// any changed flag; the object can then be loaded with GetRecord().
        /// </summary>
        public ClsProduct_multiple_gtins(int pmg_id)
        {
            this.pmg_id = pmg_id;
        }

        /// <summary>
        /// The return value says whether the checks could run, and dependancyExists holds the
        /// answer. Each query in relationshipChecks runs in list order and the first one that finds
        /// data stops the loop with dependancyExists true; a query the engine cannot run returns
        /// false at once. With an empty list, the method returns true and dependancyExists keeps
        /// its starting value of true.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            dependancyExists = true;
            try
            {
                foreach (string SqlCmd in relationshipChecks)
                {
                    if (!ClsFenmevik.sqlEngine.DataExists(SqlCmd, out dependancyExists)) return false;
                    if (dependancyExists) return true;
                }

                return true;
            }
            catch (Exception exc)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode) throw exc;
            }
            return false;
        }


        /// <summary>
        /// Returns the table name, not the record's values.
        /// </summary>
        public override string ToString()
		{
			return "product_multiple_gtins";
		}

        /// <summary>
        /// Default query over the whole table; callers can replace it through BasicQueryString.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [product_multiple_gtins]";
        public string BasicQueryString { get { return basicQueryString; } set { basicQueryString = value; } }
		/// <summary>
		/// The loop in DependanciesExist reads each item as a string, so anything other than a
		/// string in this list throws inside that loop.
		/// </summary>
		public ArrayList relationshipChecks = new ArrayList();

		#region Data Fields

		/// <summary>
		/// Backing fields behind the properties; the Get methods read them through the properties
		/// and GetRecord() builds its key from df_pmg_id.
		/// </summary>
		private int df_pmg_id;
        private int? df_pmg_p_id;
        private int? df_pmg_prf_id;
        private string df_pmg_gtin;

		#endregion


		#region Changed Flags

        /// <summary>
        /// Public, so callers can set or clear a flag without going through a property.
        /// </summary>
        public bool pmg_id_changed = false;
        public bool pmg_p_id_changed = false;
        public bool pmg_prf_id_changed = false;
        public bool pmg_gtin_changed = false;

		public void ResetChangesFlags()
		{
            pmg_id_changed = false;
            pmg_p_id_changed = false;
            pmg_prf_id_changed = false;
            pmg_gtin_changed = false;
		}

		#endregion


		#region Properties


        /// <summary>
        /// The key setter writes the backing field and the snapshot together but sets no changed
        /// flag.
        /// </summary>
        public int pmg_id
		{
            set 
            { 
                df_pmg_id = value; 
                oldData.pmg_id= value; 
            }

			get 
            {
                return df_pmg_id;
			}
		}


        /// <summary>
        /// Compares the new value with the snapshot rather than the backing field and then updates
        /// both, so the snapshot follows the latest assignment. For example: loaded 5, set to 7
        /// (flag raised, snapshot 7), then set back to 5 (flag stays raised). Assigning null over a
        /// null snapshot counts as no change.
        /// </summary>
        public int? pmg_p_id
		{
            set
            {
                if (oldData.pmg_p_id != value)
                {
                    df_pmg_p_id = value;
                    oldData.pmg_p_id = value;
                    pmg_p_id_changed = true;
                }
            }

			get 
            {
                return df_pmg_p_id;
			}
		}


        /// <summary>
        /// Same compare-then-update rule as pmg_p_id: only a value that differs from the snapshot
        /// is stored and flagged.
        /// </summary>
        public int? pmg_prf_id
		{
            set
            {
                if (oldData.pmg_prf_id != value)
                {
                    df_pmg_prf_id = value;
                    oldData.pmg_prf_id = value;
                    pmg_prf_id_changed = true;
                }
            }

			get 
            {
                return df_pmg_prf_id;
			}
		}


        /// <summary>
        /// String != compares contents, so assigning an equal but separate string instance is not a
        /// change.
        /// </summary>
        public string pmg_gtin
		{
            set
            {
                if (oldData.pmg_gtin != value)
                {
                    df_pmg_gtin = value;
                    oldData.pmg_gtin = value;
                    pmg_gtin_changed = true;
                }
            }

			get 
            {
                return df_pmg_gtin;
			}
		}


		#endregion


		#region Old Data shadow class

        /// <summary>
        /// Shadow values the setters compare against; the nullable defaults mean that assigning
        /// null to a new object counts as no change.
        /// </summary>
        [Serializable]
        private class OldData
        {
            public OldData() { }

            public int pmg_id = 0;
            public int? pmg_p_id = null;
            public int? pmg_prf_id = null;
            public string pmg_gtin = null;
        }

        /// <summary>
        /// One snapshot per object; the setters read and write it on every assignment.
        /// </summary>
        OldData oldData = new OldData();

		#endregion

		#region Database Process functions

        /// <summary>
        /// Reads the next row from a reader the caller owns and leaves it open, so calling it again
        /// moves on to the following row. It fills a new object, not this one; when no row is left
        /// it returns true with the out object set to null.
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsProduct_multiple_gtins product_multiple_gtins)
        {
            product_multiple_gtins = new ClsProduct_multiple_gtins();
            try
            {

                if (dr.Read())
                {
                    // Assigning through the setters raises flags wherever a value differs from the
                    // default snapshot, for example pmg_p_id going from null to 5;
                    // ResetChangesFlags below clears them.
                    if (!Convert.IsDBNull(dr["pmg_id"])) product_multiple_gtins.pmg_id = Convert.ToInt32(dr["pmg_id"].ToString());
                    else product_multiple_gtins.pmg_id = 0;

                    product_multiple_gtins.oldData.pmg_id = product_multiple_gtins.pmg_id;

                    if (!Convert.IsDBNull(dr["pmg_p_id"])) product_multiple_gtins.pmg_p_id = Convert.ToInt32(dr["pmg_p_id"].ToString());
                    else product_multiple_gtins.pmg_p_id = null;

                    product_multiple_gtins.oldData.pmg_p_id = product_multiple_gtins.pmg_p_id;

                    if (!Convert.IsDBNull(dr["pmg_prf_id"])) product_multiple_gtins.pmg_prf_id = Convert.ToInt32(dr["pmg_prf_id"].ToString());
                    else product_multiple_gtins.pmg_prf_id = null;

                    product_multiple_gtins.oldData.pmg_prf_id = product_multiple_gtins.pmg_prf_id;

                    if (!Convert.IsDBNull(dr["pmg_gtin"])) product_multiple_gtins.pmg_gtin = Convert.ToString(dr["pmg_gtin"].ToString());
                    else product_multiple_gtins.pmg_gtin = null;

                    product_multiple_gtins.oldData.pmg_gtin = product_multiple_gtins.pmg_gtin;

                    // After this the object counts as unchanged, so reading a record never queues
                    // writes.
                    product_multiple_gtins.ResetChangesFlags();
                }
                else product_multiple_gtins = null;

                return true;
            }
            catch (Exception exc)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode) throw exc;
                goto ErrorHandler;
            }

        ErrorHandler:
            product_multiple_gtins = null;
            return false;
        }

        /// <summary>
        /// Same rules as the reader overload, but it runs its own query on a new SqlEngine and
        /// closes the reader itself. A missing row gives true with a null out object, while a
        /// failed query gives false.
        /// </summary>
        public bool GetRecord(string condition, out ClsProduct_multiple_gtins product_multiple_gtins)
        {
            string SqlCmd = "SELECT * FROM [product_multiple_gtins]";

            SqlCmd += " WHERE " + condition;

            product_multiple_gtins = new ClsProduct_multiple_gtins();

            SqlEngine engine;
            SqlDataReader dr;
            bool retValue;

            try
            {
                engine = new SqlEngine(ClsFenmevik.connectionString);

                if (!engine.ReadData(SqlCmd, out dr))
                    throw new Exception("Error in Get function");

                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["pmg_id"])) product_multiple_gtins.pmg_id = Convert.ToInt32(dr["pmg_id"].ToString());
                    else product_multiple_gtins.pmg_id = 0;

                    product_multiple_gtins.oldData.pmg_id = product_multiple_gtins.pmg_id;

                    if (!Convert.IsDBNull(dr["pmg_p_id"])) product_multiple_gtins.pmg_p_id = Convert.ToInt32(dr["pmg_p_id"].ToString());
                    else product_multiple_gtins.pmg_p_id = null;

                    product_multiple_gtins.oldData.pmg_p_id = product_multiple_gtins.pmg_p_id;

                    if (!Convert.IsDBNull(dr["pmg_prf_id"])) product_multiple_gtins.pmg_prf_id = Convert.ToInt32(dr["pmg_prf_id"].ToString());
                    else product_multiple_gtins.pmg_prf_id = null;

                    product_multiple_gtins.oldData.pmg_prf_id = product_multiple_gtins.pmg_prf_id;

                    if (!Convert.IsDBNull(dr["pmg_gtin"])) product_multiple_gtins.pmg_gtin = Convert.ToString(dr["pmg_gtin"].ToString());
                    else product_multiple_gtins.pmg_gtin = null;

                    product_multiple_gtins.oldData.pmg_gtin = product_multiple_gtins.pmg_gtin;

                    product_multiple_gtins.ResetChangesFlags();
                }
                else product_multiple_gtins = null;

                dr.Close();
                retValue = true;
            }
            catch (Exception exc)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode) throw exc;
                goto ErrorHandler;
            }

            goto EndProc;

        ErrorHandler:
            product_multiple_gtins = null;
            retValue = false;

        EndProc:
            return retValue;
        }

        /// <summary>
        /// Reloads this object by its current key. For key 12 the condition " WHERE pmg_id='12' AND
        /// " is trimmed by five characters to " WHERE pmg_id='12'". A missing row counts as failure
        /// here, unlike the overloads that return a null object.
        /// </summary>
        public bool GetRecord()
        {
            string SqlCmd;
            bool retValue;

            try
            {

                string condition = " WHERE ";

                condition += "pmg_id='" + df_pmg_id.ToString() + "' AND ";


                condition = condition.Substring(0, condition.Length - 5);
                SqlCmd = "SELECT * FROM [product_multiple_gtins]" + condition;
                SqlEngine engine;
                SqlDataReader dr;

                // The inner catch handles reading errors, including the not-found exception, and
                // falls through to set false. In debugExceptionsMode its rethrow lands in the
                // outer catch, which can show the message a second time before rethrowing.
                try
                {
                    engine = new SqlEngine(ClsFenmevik.connectionString);

                    if (!engine.ReadData(SqlCmd, out dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {

                        // Values are assigned through the properties, so the setters compare them
                        // with the existing snapshot; the flags they raise are cleared at the end
                        // of the block.
                        if (!Convert.IsDBNull(dr["pmg_id"])) pmg_id = Convert.ToInt32(dr["pmg_id"].ToString());
                        else pmg_id = 0;

                        oldData.pmg_id = pmg_id;

                        if (!Convert.IsDBNull(dr["pmg_p_id"])) pmg_p_id = Convert.ToInt32(dr["pmg_p_id"].ToString());
                        else pmg_p_id = null;

                        oldData.pmg_p_id = pmg_p_id;

                        if (!Convert.IsDBNull(dr["pmg_prf_id"])) pmg_prf_id = Convert.ToInt32(dr["pmg_prf_id"].ToString());
                        else pmg_prf_id = null;

                        oldData.pmg_prf_id = pmg_prf_id;

                        if (!Convert.IsDBNull(dr["pmg_gtin"])) pmg_gtin = Convert.ToString(dr["pmg_gtin"].ToString());
                        else pmg_gtin = null;

                        oldData.pmg_gtin = pmg_gtin;

                        ResetChangesFlags();
                    }
                    else
                    {
                        // The throw skips the Close below, so the reader is closed here first.
                        dr.Close();
                        throw new Exception("Record not found");
                    }

                    dr.Close();
                    retValue = true;
                    goto EndProc;
                }
                catch (Exception exc)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(exc.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw exc;
                }
                // Reached only after the inner catch has handled an error without rethrowing.
                retValue = false;
            }
            catch (Exception exc)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode) throw exc;
                goto ErrorHandler;
            }

            goto EndProc;

        ErrorHandler:
            retValue = false;

        EndProc:
            return retValue;
        }
        #endregion

	}
}
