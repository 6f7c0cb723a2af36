/*
 * Reads and writes rows of the productLines table, and holds change tracking for
 * productlines_reviews. ClsProductLines turns its per-column changed flags into INSERT, UPDATE and
 * DELETE text. Delete and Update run that text at once through the shared sqlEngine. The
 * ...SqlCommands methods instead append it to two parallel lists owned by the caller: SQL strings
 * and parameter lists. After each write except the deletes, current values are copied into the
 * oldData snapshot and the flags are cleared; the statement is then replicated when both
 * replicationActive switches are on. The Functions loaders build objects from rows, seed oldData
 * and clear the flags, so a loaded object has no pending changes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using GenericDBEngine;

public static partial class ClsFenmevik
{
    public partial class ClsProductLines
    {
        /// <summary>
        /// Class-level replication switch. Every write method below replicates only when both this
        /// field and ClsFenmevik.replicationActive are true, so setting this false stops
        /// replication for product lines alone.
        /// </summary>
        public static bool replicationActive = true;

        /// <summary>
        /// [Serializable] lets the snapshot be serialized along with the object that owns it.
        /// </summary>
        [Serializable]
        private class OldData
        {
            /// <summary>
            /// pl_id is the only non-nullable number here, and its default of 0 matches the value
            /// the loaders assign when the column is NULL.
            /// </summary>
            public long pl_id = 0;
            public string pl_name;
            public string pl_EnName;
            public long? pl_prim_type = null;
            public long? pl_sec_type = null;
            public long? pl_parent = null;
            public decimal? pl_uom_value = null;
            public long? pl_uom_luv_id = null;
            public long? pl_uom_luv_title_id = null;
            /// <summary>
            /// status is an int rather than a long, matching the Convert.ToInt32 the loaders use
            /// for that column.
            /// </summary>
            public int? status = null;
        }

        /// <summary>
        /// Each getter returns exactly its own name, which is also the column text the SQL in this
        /// class uses.
        /// </summary>
        public static class Column_Names
        {
            public static string pl_id
            {
                get
                {
                    return "pl_id";
                }
            }
            public static string pl_name
            {
                get
                {
                    return "pl_name";
                }
            }
            public static string pl_EnName
            {
                get
                {
                    return "pl_EnName";
                }
            }
            public static string pl_prim_type
            {
                get
                {
                    return "pl_prim_type";
                }
            }
            public static string pl_sec_type
            {
                get
                {
                    return "pl_sec_type";
                }
            }
            public static string pl_parent
            {
                get
                {
                    return "pl_parent";
                }
            }
            public static string pl_uom_value
            {
                get
                {
                    return "pl_uom_value";
                }
            }
            public static string pl_uom_luv_id
            {
                get
                {
                    return "pl_uom_luv_id";
                }
            }
            public static string pl_uom_luv_title_id
            {
                get
                {
                    return "pl_uom_luv_title_id";
                }
            }
            public static string status
            {
                get
                {
                    return "status";
                }
            }
        }

        /// <summary>
        /// Builds an INSERT that covers only the flagged columns. It appends the text to
        /// transactions and its parameter list to parameters, so index i of both lists describes
        /// the same statement, and nothing runs against the database here. Returns true after
        /// queueing, and also when no flag is set; in that case nothing is queued and oldData and
        /// the flags stay as they are. Returns false when an exception is caught and
        /// debugExceptionsMode is off.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            try
            {
                string sqlString = "";
                string columns = "";
                string columnsValues = "";
                // Only the two text columns go through SqlParameter objects; this list is appended
                // to parameters even when it is empty.
                ArrayList sqlParameters = new ArrayList();
                if (pl_id_changed)
                {
                    columns += "pl_id,";
                    // The key is inlined as a quoted literal: pl_id 42 adds N'42', and SQL Server
                    // converts the text to the column type.
                    columnsValues += "N'" + pl_id.ToString() + "',";
                }
                if (pl_name_changed)
                {
                    columns += "pl_name,";
                    columnsValues += "@pl_name,";
                    // A null name is sent as an empty string, not NULL, so a flagged pl_name never
                    // inserts NULL through this method.
                    sqlParameters.Add(new SqlParameter("@pl_name", pl_name ?? ""));
                }
                if (pl_EnName_changed)
                {
                    columns += "pl_EnName,";
                    columnsValues += "@pl_EnName,";
                    sqlParameters.Add(new SqlParameter("@pl_EnName", pl_EnName ?? ""));
                }
                if (pl_prim_type_changed)
                {
                    columns += "pl_prim_type,";
                    // Nullable numbers become the bare keyword NULL when unset, otherwise a quoted
                    // literal: pl_prim_type 7 adds N'7', and null adds NULL.
                    columnsValues += pl_prim_type == null ? "NULL," : "N'" + pl_prim_type.ToString() + "',";
                }
                if (pl_sec_type_changed)
                {
                    columns += "pl_sec_type,";
                    columnsValues += pl_sec_type == null ? "NULL," : "N'" + pl_sec_type.ToString() + "',";
                }
                if (pl_parent_changed)
                {
                    columns += "pl_parent,";
                    columnsValues += pl_parent == null ? "NULL," : "N'" + pl_parent.ToString() + "',";
                }
                if (pl_uom_value_changed)
                {
                    columns += "pl_uom_value,";
                    // InvariantCulture keeps a dot as the decimal separator whatever the machine
                    // culture, so 12.5 is always written as N'12.5'.
                    columnsValues += pl_uom_value == null ? "NULL," : "N'" + Convert.ToString(pl_uom_value, CultureInfo.InvariantCulture) + "',";
                }
                if (pl_uom_luv_id_changed)
                {
                    columns += "pl_uom_luv_id,";
                    columnsValues += pl_uom_luv_id == null ? "NULL," : "N'" + pl_uom_luv_id.ToString() + "',";
                }
                if (pl_uom_luv_title_id_changed)
                {
                    columns += "pl_uom_luv_title_id,";
                    columnsValues += pl_uom_luv_title_id == null ? "NULL," : "N'" + pl_uom_luv_title_id.ToString() + "',";
                }
                if (status_changed)
                {
                    columns += "status,";
                    columnsValues += status == null ? "NULL," : "N'" + status.ToString() + "',";
                }
                // With no flag set, returning here avoids emitting INSERT INTO [productLines] ()
                // VALUES (), which SQL Server rejects.
                if (columns == "")
                {
                    return true;
                }
                // Every flagged column appended one name and one value, each ending in a comma, so
                // one trailing comma is cut from each string. Both are known to be non-empty at
                // this point.
                columns = columns.Substring(0, columns.Length - 1);
                columnsValues = columnsValues.Substring(0, columnsValues.Length - 1);
                // With pl_id 42 and pl_name flagged, the text is INSERT INTO [productLines]
                // (pl_id,pl_name) VALUES (N'42',@pl_name), and one parameter is queued.
                sqlString = "INSERT INTO [productLines] (" + columns + ") " +
                            "VALUES (" + columnsValues + ")";
                // The two appends happen together, which is what keeps transactions and parameters
                // aligned by index.
                transactions.Add(sqlString);
                parameters.Add(sqlParameters);

                // The row is only queued at this point, yet oldData is refreshed and the flags are
                // cleared now. The object therefore counts these values as saved whether or not
                // the caller's batch later succeeds.
                oldData.pl_id = pl_id;
                oldData.pl_name = pl_name;
                oldData.pl_EnName = pl_EnName;
                oldData.pl_prim_type = pl_prim_type;
                oldData.pl_sec_type = pl_sec_type;
                oldData.pl_parent = pl_parent;
                oldData.pl_uom_value = pl_uom_value;
                oldData.pl_uom_luv_id = pl_uom_luv_id;
                oldData.pl_uom_luv_title_id = pl_uom_luv_title_id;
                oldData.status = status;
                // Clearing the flags after the snapshot means a second call with no new changes
                // takes the early return and queues nothing.
                ResetChangesFlags();

                // The replication overload depends on whether any SqlParameter was collected, and
                // the same transactions and parameters lists are passed on by reference.
                if (ClsFenmevik.replicationActive) if (replicationActive) if (sqlParameters.Count == 0) ClsFenmevik.ReplicateSqlCommands(sqlString, ref transactions, ref parameters); else ClsFenmevik.ReplicateSqlCommands(sqlString, sqlParameters, ref transactions, ref parameters);
                return true;
            }
            catch (Exception ex)
            {
                // Failures are reported through the return value. debugMode also shows the
                // message, and debugExceptionsMode rethrows instead of returning false.
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
                return false;
            }
        }

        /// <summary>
        /// Deletes the row whose pl_id equals the current pl_id straight away through the shared
        /// sqlEngine, then clears the flags and replicates the same text. oldData is left
        /// unchanged.
        /// </summary>
        public bool Delete()
        {
            // The WHERE is built as 'column=value AND ' terms and then its last five characters,
            // the trailing ' AND ', are cut. With pl_id 42 the result is DELETE FROM
            // [productLines] WHERE pl_id='42'.
            string sqlString = "DELETE FROM [productLines] WHERE pl_id='" + pl_id.ToString() + "' AND ";
            sqlString = sqlString.Substring(0, sqlString.Length - 5);
            try
            {
                // A false result from the engine becomes an exception, so it follows the same
                // catch path as any other failure.
                if (!sqlEngine.NonQueryCommand(sqlString))
                    throw new Exception("Error in Delete function");
                ResetChangesFlags();
                // Replication happens only after the delete succeeded, because a failure throws
                // before this point.
                if (ClsFenmevik.replicationActive) if (replicationActive) ClsFenmevik.Replicate(sqlString);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
                return false;
            }
        }

        /// <summary>
        /// Queued form of Delete: it builds the same key-only DELETE but only appends it, so
        /// nothing runs against the database. Unlike Delete, it leaves the changed flags untouched.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlString = "DELETE FROM [productLines] WHERE pl_id='" + pl_id.ToString() + "' AND ";
            sqlString = sqlString.Substring(0, sqlString.Length - 5);
            try
            {
                transactions.Add(sqlString);
                // An empty list, not null, fills this statement's slot so the two lists stay
                // aligned by index.
                parameters.Add(new ArrayList());
                if (ClsFenmevik.replicationActive) if (replicationActive) ClsFenmevik.ReplicateSqlCommands(sqlString, ref transactions, ref parameters);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
                return false;
            }
        }

        /// <summary>
        /// Writes only the flagged columns of the row keyed by df_pl_id directly to the database,
        /// then refreshes oldData, clears the flags and replicates. With no flag set it returns
        /// true without contacting the database.
        /// </summary>
        public bool Update()
        {
            string sqlString = "UPDATE [productLines] SET ";
            ArrayList sqlParameters = new ArrayList();
            try
            {
                string setClauses = "";
                if (pl_id_changed)
                {
                    // The new key value and the WHERE below both come from df_pl_id.
                    setClauses += "pl_id=N'" + df_pl_id.ToString() + "',";
                }
                if (pl_name_changed)
                {
                    // A null text value is written as the SQL keyword null rather than as a
                    // parameter, whereas AddSqlCommands sends an empty string in this case.
                    if (df_pl_name == null)
                    {
                        setClauses += "pl_name=null,";
                    }
                    else
                    {
                        setClauses += "pl_name=@pl_name,";
                        // The parameter name matches the @pl_name placeholder appended just above,
                        // so the engine can bind it.
                        sqlParameters.Add(new SqlParameter("@pl_name", df_pl_name));
                    }
                }
                if (pl_EnName_changed)
                {
                    if (df_pl_EnName == null)
                    {
                        setClauses += "pl_EnName=null,";
                    }
                    else
                    {
                        setClauses += "pl_EnName=@pl_EnName,";
                        sqlParameters.Add(new SqlParameter("@pl_EnName", df_pl_EnName));
                    }
                }
                if (pl_prim_type_changed)
                {
                    // Numeric columns never use parameters: null becomes the keyword null, and a
                    // value becomes a quoted literal such as N'7'.
                    if (df_pl_prim_type == null)
                    {
                        setClauses += "pl_prim_type=null,";
                    }
                    else
                    {
                        setClauses += "pl_prim_type=N'" + df_pl_prim_type.ToString() + "',";
                    }
                }
                if (pl_sec_type_changed)
                {
                    if (df_pl_sec_type == null)
                    {
                        setClauses += "pl_sec_type=null,";
                    }
                    else
                    {
                        setClauses += "pl_sec_type=N'" + df_pl_sec_type.ToString() + "',";
                    }
                }
                if (pl_parent_changed)
                {
                    if (df_pl_parent == null)
                    {
                        setClauses += "pl_parent=null,";
                    }
                    else
                    {
                        setClauses += "pl_parent=N'" + df_pl_parent.ToString() + "',";
                    }
                }
                if (pl_uom_value_changed)
                {
                    if (df_pl_uom_value == null)
                    {
                        setClauses += "pl_uom_value=null,";
                    }
                    else
                    {
                        // InvariantCulture is used here for the same reason as in the INSERT: the
                        // decimal text keeps a dot whatever the current culture.
                        setClauses += "pl_uom_value=N'" + Convert.ToString(df_pl_uom_value, CultureInfo.InvariantCulture) + "',";
                    }
                }
                if (pl_uom_luv_id_changed)
                {
                    if (df_pl_uom_luv_id == null)
                    {
                        setClauses += "pl_uom_luv_id=null,";
                    }
                    else
                    {
                        setClauses += "pl_uom_luv_id=N'" + df_pl_uom_luv_id.ToString() + "',";
                    }
                }
                if (pl_uom_luv_title_id_changed)
                {
                    if (df_pl_uom_luv_title_id == null)
                    {
                        setClauses += "pl_uom_luv_title_id=null,";
                    }
                    else
                    {
                        setClauses += "pl_uom_luv_title_id=N'" + df_pl_uom_luv_title_id.ToString() + "',";
                    }
                }
                if (status_changed)
                {
                    if (df_status == null)
                    {
                        setClauses += "status=null,";
                    }
                    else
                    {
                        setClauses += "status=N'" + df_status.ToString() + "',";
                    }
                }
                // Returning before the WHERE is added avoids sending UPDATE ... SET with an empty
                // assignment list.
                if (setClauses == "")
                {
                    return true;
                }
                sqlString += setClauses;
                // Each clause ends in a comma, so the last one is trimmed. With pl_name and status
                // 1 flagged, the text becomes UPDATE [productLines] SET
                // pl_name=@pl_name,status=N'1'.
                if (sqlString[sqlString.Length - 1] == ',')
                    sqlString = sqlString.Substring(0, sqlString.Length - 1);
                string whereClause = " WHERE ";
                // This uses the same append-then-cut pattern as Delete: ' WHERE pl_id='42' AND '
                // loses its last five characters and becomes ' WHERE pl_id='42''.
                whereClause += "pl_id='" + df_pl_id.ToString() + "' AND ";
                whereClause = whereClause.Substring(0, whereClause.Length - 5);
                sqlString += whereClause;
                // The parameterless overload is chosen when every flagged text column was null, or
                // no text column was flagged.
                if (sqlParameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(sqlString))
                        throw new Exception("Error in Update function");
                }
                else
                {
                    if (!sqlEngine.NonQueryCommand(sqlString, sqlParameters))
                        throw new Exception("Error in Update function");
                }

                // The snapshot is taken only after the engine reported success, because a failure
                // throws past it into the catch.
                oldData.pl_id = pl_id;
                oldData.pl_name = pl_name;
                oldData.pl_EnName = pl_EnName;
                oldData.pl_prim_type = pl_prim_type;
                oldData.pl_sec_type = pl_sec_type;
                oldData.pl_parent = pl_parent;
                oldData.pl_uom_value = pl_uom_value;
                oldData.pl_uom_luv_id = pl_uom_luv_id;
                oldData.pl_uom_luv_title_id = pl_uom_luv_title_id;
                oldData.status = status;
                ResetChangesFlags();

                // Replication passes the parameter list only when one was built, mirroring the
                // choice made for execution above.
                if (ClsFenmevik.replicationActive) if (replicationActive) if (sqlParameters.Count == 0) ClsFenmevik.Replicate(sqlString); else ClsFenmevik.Replicate(sqlString, sqlParameters);
                return true;
            }
            catch (Exception ex)
            {
                // On failure oldData and the flags are left as they were before the call, so a
                // later retry rebuilds the same statement.
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
                return false;
            }
        }

        /// <summary>
        /// Builds the same UPDATE as Update but appends it, with its parameter list, to the
        /// caller's index-aligned lists instead of running it. oldData and the flags are still
        /// refreshed at once, and replication goes into the same lists through
        /// ReplicateSqlCommands.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlString = "UPDATE [productLines] SET ";
            ArrayList sqlParameters = new ArrayList();
            try
            {
                string setClauses = "";
                if (pl_id_changed)
                {
                    setClauses += "pl_id=N'" + df_pl_id.ToString() + "',";
                }
                if (pl_name_changed)
                {
                    // As in Update, a null text value becomes the literal null and adds no entry
                    // to sqlParameters.
                    if (df_pl_name == null)
                    {
                        setClauses += "pl_name=null,";
                    }
                    else
                    {
                        setClauses += "pl_name=@pl_name,";
                        sqlParameters.Add(new SqlParameter("@pl_name", df_pl_name));
                    }
                }
                if (pl_EnName_changed)
                {
                    if (df_pl_EnName == null)
                    {
                        setClauses += "pl_EnName=null,";
                    }
                    else
                    {
                        setClauses += "pl_EnName=@pl_EnName,";
                        sqlParameters.Add(new SqlParameter("@pl_EnName", df_pl_EnName));
                    }
                }
                if (pl_prim_type_changed)
                {
                    if (df_pl_prim_type == null)
                    {
                        setClauses += "pl_prim_type=null,";
                    }
                    else
                    {
                        setClauses += "pl_prim_type=N'" + df_pl_prim_type.ToString() + "',";
                    }
                }
                if (pl_sec_type_changed)
                {
                    if (df_pl_sec_type == null)
                    {
                        setClauses += "pl_sec_type=null,";
                    }
                    else
                    {
                        setClauses += "pl_sec_type=N'" + df_pl_sec_type.ToString() + "',";
                    }
                }
                if (pl_parent_changed)
                {
                    if (df_pl_parent == null)
                    {
                        setClauses += "pl_parent=null,";
                    }
                    else
                    {
                        setClauses += "pl_parent=N'" + df_pl_parent.ToString() + "',";
                    }
                }
                if (pl_uom_value_changed)
                {
                    if (df_pl_uom_value == null)
                    {
                        setClauses += "pl_uom_value=null,";
                    }
                    else
                    {
                        // InvariantCulture keeps a dot as the decimal separator, matching Update
                        // and the INSERT.
                        setClauses += "pl_uom_value=N'" + Convert.ToString(df_pl_uom_value, CultureInfo.InvariantCulture) + "',";
                    }
                }
                if (pl_uom_luv_id_changed)
                {
                    if (df_pl_uom_luv_id == null)
                    {
                        setClauses += "pl_uom_luv_id=null,";
                    }
                    else
                    {
                        setClauses += "pl_uom_luv_id=N'" + df_pl_uom_luv_id.ToString() + "',";
                    }
                }
                if (pl_uom_luv_title_id_changed)
                {
                    if (df_pl_uom_luv_title_id == null)
                    {
                        setClauses += "pl_uom_luv_title_id=null,";
                    }
                    else
                    {
                        setClauses += "pl_uom_luv_title_id=N'" + df_pl_uom_luv_title_id.ToString() + "',";
                    }
                }
                if (status_changed)
                {
                    if (df_status == null)
                    {
                        setClauses += "status=null,";
                    }
                    else
                    {
                        setClauses += "status=N'" + df_status.ToString() + "',";
                    }
                }
                // With no flag set nothing is appended, so both lists keep their length.
                if (setClauses == "")
                {
                    return true;
                }
                sqlString += setClauses;
                // This trims the comma that ends the last SET clause, exactly as Update does.
                if (sqlString[sqlString.Length - 1] == ',')
                    sqlString = sqlString.Substring(0, sqlString.Length - 1);
                string whereClause = " WHERE ";
                // The trailing ' AND ' is appended and then cut, leaving only the df_pl_id key
                // condition.
                whereClause += "pl_id='" + df_pl_id.ToString() + "' AND ";
                whereClause = whereClause.Substring(0, whereClause.Length - 5);
                sqlString += whereClause;
                // The SQL text and its parameter list are appended together so they share an index
                // in the two lists.
                transactions.Add(sqlString);
                parameters.Add(sqlParameters);

                // The snapshot and flag reset happen at queue time, before the caller executes the
                // batch.
                oldData.pl_id = pl_id;
                oldData.pl_name = pl_name;
                oldData.pl_EnName = pl_EnName;
                oldData.pl_prim_type = pl_prim_type;
                oldData.pl_sec_type = pl_sec_type;
                oldData.pl_parent = pl_parent;
                oldData.pl_uom_value = pl_uom_value;
                oldData.pl_uom_luv_id = pl_uom_luv_id;
                oldData.pl_uom_luv_title_id = pl_uom_luv_title_id;
                oldData.status = status;
                ResetChangesFlags();

                // The queued statement is handed to replication together with the same lists, so
                // replication gets them only when both switches are on.
                if (ClsFenmevik.replicationActive) if (replicationActive) if (sqlParameters.Count == 0) ClsFenmevik.ReplicateSqlCommands(sqlString, ref transactions, ref parameters); else ClsFenmevik.ReplicateSqlCommands(sqlString, sqlParameters, ref transactions, ref parameters);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
                return false;
            }
        }

        /// <summary>
        /// Static loaders that turn productLines rows into ClsProductLines objects. Each column is
        /// converted, mirrored into oldData, and followed by ResetChangesFlags. A later Update
        /// therefore writes only the columns the caller changes after loading.
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// Loads the first row that matches condition. Returns true with productLines set to
            /// null when no row matches, so callers must check the object as well as the result.
            /// Returns false with null on error. It opens its own SqlEngine from connectionString,
            /// while GetRecords and GetAll use the shared sqlEngine.
            /// </summary>
            public static bool GetRecord(string condition, out ClsProductLines productLines)
            {
                productLines = new ClsProductLines();
                string Query = "SELECT * FROM [productLines]";
                // condition is appended verbatim, so it must be a complete predicate: "pl_id=5"
                // gives SELECT * FROM [productLines] WHERE pl_id=5.
                Query += " WHERE " + condition;
                try
                {
                    SqlEngine SQLengine = new SqlEngine(connectionString);
                    SqlDataReader SQLreader;
                    if (!SQLengine.ReadData(Query, out SQLreader))
                        throw new Exception("Error in Get function");
                    // Only one Read is made, so any further matching rows are ignored.
                    if (SQLreader.Read())
                    {
                        // A NULL key becomes 0 because pl_id is not nullable; every other NULL
                        // column becomes null.
                        if (!Convert.IsDBNull(SQLreader["pl_id"]))
                        {
                            // Values are converted through their string form, which round-trips
                            // any integer stored in the column.
                            productLines.pl_id = Convert.ToInt64(SQLreader["pl_id"].ToString());
                        }
                        else
                            productLines.pl_id = 0;
                        // Copying each value into oldData right after assigning it gives the
                        // object a baseline equal to the stored row.
                        productLines.oldData.pl_id = productLines.pl_id;
                        if (!Convert.IsDBNull(SQLreader["pl_name"]))
                        {
                            productLines.pl_name = Convert.ToString(SQLreader["pl_name"].ToString());
                        }
                        else
                            productLines.pl_name = null;
                        productLines.oldData.pl_name = productLines.pl_name;
                        if (!Convert.IsDBNull(SQLreader["pl_EnName"]))
                        {
                            productLines.pl_EnName = Convert.ToString(SQLreader["pl_EnName"].ToString());
                        }
                        else
                            productLines.pl_EnName = null;
                        productLines.oldData.pl_EnName = productLines.pl_EnName;
                        if (!Convert.IsDBNull(SQLreader["pl_prim_type"]))
                        {
                            productLines.pl_prim_type = Convert.ToInt64(SQLreader["pl_prim_type"].ToString());
                        }
                        else
                            productLines.pl_prim_type = null;
                        productLines.oldData.pl_prim_type = productLines.pl_prim_type;
                        if (!Convert.IsDBNull(SQLreader["pl_sec_type"]))
                        {
                            productLines.pl_sec_type = Convert.ToInt64(SQLreader["pl_sec_type"].ToString());
                        }
                        else
                            productLines.pl_sec_type = null;
                        productLines.oldData.pl_sec_type = productLines.pl_sec_type;
                        if (!Convert.IsDBNull(SQLreader["pl_parent"]))
                        {
                            productLines.pl_parent = Convert.ToInt64(SQLreader["pl_parent"].ToString());
                        }
                        else
                            productLines.pl_parent = null;
                        productLines.oldData.pl_parent = productLines.pl_parent;
                        if (!Convert.IsDBNull(SQLreader["pl_uom_value"]))
                        {
                            // The reader's ToString and Convert.ToDecimal(string) both use the
                            // current culture, so the decimal text parses back in the same format
                            // it was printed in.
                            productLines.pl_uom_value = Convert.ToDecimal(SQLreader["pl_uom_value"].ToString());
                        }
                        else
                            productLines.pl_uom_value = null;
                        productLines.oldData.pl_uom_value = productLines.pl_uom_value;
                        if (!Convert.IsDBNull(SQLreader["pl_uom_luv_id"]))
                        {
                            productLines.pl_uom_luv_id = Convert.ToInt64(SQLreader["pl_uom_luv_id"].ToString());
                        }
                        else
                            productLines.pl_uom_luv_id = null;
                        productLines.oldData.pl_uom_luv_id = productLines.pl_uom_luv_id;
                        if (!Convert.IsDBNull(SQLreader["pl_uom_luv_title_id"]))
                        {
                            productLines.pl_uom_luv_title_id = Convert.ToInt64(SQLreader["pl_uom_luv_title_id"].ToString());
                        }
                        else
                            productLines.pl_uom_luv_title_id = null;
                        productLines.oldData.pl_uom_luv_title_id = productLines.pl_uom_luv_title_id;
                        if (!Convert.IsDBNull(SQLreader["status"]))
                        {
                            productLines.status = Convert.ToInt32(SQLreader["status"].ToString());
                        }
                        else
                            productLines.status = null;
                        productLines.oldData.status = productLines.status;
                        // Clears any flags the assignments above raised, so the new object reports
                        // no pending changes.
                        productLines.ResetChangesFlags();
                    }
                    else
                        productLines = null;
                    SQLreader.Close();
                    // True here means the query ran, not that a row was found.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                    // On failure the out value is set to null, so a partly filled object is never
                    // returned.
                    productLines = null;
                    return false;
                }
            }
            /// <summary>
            /// Loads every row matching condition, which is appended verbatim after WHERE, into a
            /// new ArrayList of ClsProductLines objects in the order the reader returns them. No
            /// match gives an empty list and true.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList productLinesRecords)
            {
                productLinesRecords = new ArrayList();
                ClsProductLines productLines;
                string Query = "SELECT * FROM [productLines]";
                Query += " WHERE " + condition;
                try
                {
                    SqlDataReader SQLreader;
                    if (!sqlEngine.ReadData(Query, out SQLreader))
                        throw new Exception("Error in Get function");
                    while (SQLreader.Read())
                    {
                        // A new object for each row keeps every list entry a separate instance.
                        productLines = new ClsProductLines();
                        if (!Convert.IsDBNull(SQLreader["pl_id"]))
                        {
                            productLines.pl_id = Convert.ToInt64(SQLreader["pl_id"].ToString());
                        }
                        else
                            productLines.pl_id = 0;
                        productLines.oldData.pl_id = productLines.pl_id;
                        if (!Convert.IsDBNull(SQLreader["pl_name"]))
                        {
                            productLines.pl_name = Convert.ToString(SQLreader["pl_name"].ToString());
                        }
                        else
                            productLines.pl_name = null;
                        productLines.oldData.pl_name = productLines.pl_name;
                        if (!Convert.IsDBNull(SQLreader["pl_EnName"]))
                        {
                            productLines.pl_EnName = Convert.ToString(SQLreader["pl_EnName"].ToString());
                        }
                        else
                            productLines.pl_EnName = null;
                        productLines.oldData.pl_EnName = productLines.pl_EnName;
                        if (!Convert.IsDBNull(SQLreader["pl_prim_type"]))
                        {
                            productLines.pl_prim_type = Convert.ToInt64(SQLreader["pl_prim_type"].ToString());
                        }
                        else
                            productLines.pl_prim_type = null;
                        productLines.oldData.pl_prim_type = productLines.pl_prim_type;
                        if (!Convert.IsDBNull(SQLreader["pl_sec_type"]))
                        {
                            productLines.pl_sec_type = Convert.ToInt64(SQLreader["pl_sec_type"].ToString());
                        }
                        else
                            productLines.pl_sec_type = null;
                        productLines.oldData.pl_sec_type = productLines.pl_sec_type;
                        if (!Convert.IsDBNull(SQLreader["pl_parent"]))
                        {
                            productLines.pl_parent = Convert.ToInt64(SQLreader["pl_parent"].ToString());
                        }
                        else
                            productLines.pl_parent = null;
                        productLines.oldData.pl_parent = productLines.pl_parent;
                        if (!Convert.IsDBNull(SQLreader["pl_uom_value"]))
                        {
                            productLines.pl_uom_value = Convert.ToDecimal(SQLreader["pl_uom_value"].ToString());
                        }
                        else
                            productLines.pl_uom_value = null;
                        productLines.oldData.pl_uom_value = productLines.pl_uom_value;
                        if (!Convert.IsDBNull(SQLreader["pl_uom_luv_id"]))
                        {
                            productLines.pl_uom_luv_id = Convert.ToInt64(SQLreader["pl_uom_luv_id"].ToString());
                        }
                        else
                            productLines.pl_uom_luv_id = null;
                        productLines.oldData.pl_uom_luv_id = productLines.pl_uom_luv_id;
                        if (!Convert.IsDBNull(SQLreader["pl_uom_luv_title_id"]))
                        {
                            productLines.pl_uom_luv_title_id = Convert.ToInt64(SQLreader["pl_uom_luv_title_id"].ToString());
                        }
                        else
                            productLines.pl_uom_luv_title_id = null;
                        productLines.oldData.pl_uom_luv_title_id = productLines.pl_uom_luv_title_id;
                        if (!Convert.IsDBNull(SQLreader["status"]))
                        {
                            productLines.status = Convert.ToInt32(SQLreader["status"].ToString());
                        }
                        else
                            productLines.status = null;
                        productLines.oldData.status = productLines.status;
                        // Flags are cleared before the object is added, so each entry starts with
                        // no pending changes.
                        productLines.ResetChangesFlags();
                        productLinesRecords.Add(productLines);
                    }
                    SQLreader.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                    // The out list is not cleared on failure, so it keeps the objects built before
                    // the exception.
                    return false;
                }
            }
            /// <summary>
            /// Same per-row loading as GetRecords, but with no WHERE, so every row in productLines
            /// is returned; an empty table gives an empty list and true.
            /// </summary>
            public static bool GetAll(out ArrayList productLinesRecords)
            {
                productLinesRecords = new ArrayList();
                ClsProductLines productLines;
                string Query = "SELECT * FROM [productLines]";
                try
                {
                    SqlDataReader SQLreader;
                    if (!sqlEngine.ReadData(Query, out SQLreader))
                        throw new Exception("Error in Get function");
                    while (SQLreader.Read())
                    {
                        productLines = new ClsProductLines();
                        if (!Convert.IsDBNull(SQLreader["pl_id"]))
                        {
                            productLines.pl_id = Convert.ToInt64(SQLreader["pl_id"].ToString());
                        }
                        else
                            productLines.pl_id = 0;
                        productLines.oldData.pl_id = productLines.pl_id;
                        if (!Convert.IsDBNull(SQLreader["pl_name"]))
                        {
                            productLines.pl_name = Convert.ToString(SQLreader["pl_name"].ToString());
                        }
                        else
                            productLines.pl_name = null;
                        productLines.oldData.pl_name = productLines.pl_name;
                        if (!Convert.IsDBNull(SQLreader["pl_EnName"]))
                        {
                            productLines.pl_EnName = Convert.ToString(SQLreader["pl_EnName"].ToString());
                        }
                        else
                            productLines.pl_EnName = null;
                        productLines.oldData.pl_EnName = productLines.pl_EnName;
                        if (!Convert.IsDBNull(SQLreader["pl_prim_type"]))
                        {
                            productLines.pl_prim_type = Convert.ToInt64(SQLreader["pl_prim_type"].ToString());
                        }
                        else
                            productLines.pl_prim_type = null;
                        productLines.oldData.pl_prim_type = productLines.pl_prim_type;
                        if (!Convert.IsDBNull(SQLreader["pl_sec_type"]))
                        {
                            productLines.pl_sec_type = Convert.ToInt64(SQLreader["pl_sec_type"].ToString());
                        }
                        else
                            productLines.pl_sec_type = null;
                        productLines.oldData.pl_sec_type = productLines.pl_sec_type;
                        if (!Convert.IsDBNull(SQLreader["pl_parent"]))
                        {
                            productLines.pl_parent = Convert.ToInt64(SQLreader["pl_parent"].ToString());
                        }
                        else
                            productLines.pl_parent = null;
                        productLines.oldData.pl_parent = productLines.pl_parent;
                        if (!Convert.IsDBNull(SQLreader["pl_uom_value"]))
                        {
                            productLines.pl_uom_value = Convert.ToDecimal(SQLreader["pl_uom_value"].ToString());
                        }
                        else
                            productLines.pl_uom_value = null;
                        productLines.oldData.pl_uom_value = productLines.pl_uom_value;
                        if (!Convert.IsDBNull(SQLreader["pl_uom_luv_id"]))
                        {
                            productLines.pl_uom_luv_id = Convert.ToInt64(SQLreader["pl_uom_luv_id"].ToString());
                        }
                        else
                            productLines.pl_uom_luv_id = null;
                        productLines.oldData.pl_uom_luv_id = productLines.pl_uom_luv_id;
                        if (!Convert.IsDBNull(SQLreader["pl_uom_luv_title_id"]))
                        {
                            productLines.pl_uom_luv_title_id = Convert.ToInt64(SQLreader["pl_uom_luv_title_id"].ToString());
                        }
                        else
                            productLines.pl_uom_luv_title_id = null;
                        productLines.oldData.pl_uom_luv_title_id = productLines.pl_uom_luv_title_id;
                        if (!Convert.IsDBNull(SQLreader["status"]))
                        {
                            productLines.status = Convert.ToInt32(SQLreader["status"].ToString());
                        }
                        else
                            productLines.status = null;
                        productLines.oldData.status = productLines.status;
                        // As in the other loaders, each object is reset to no pending changes
                        // before it is listed.
                        productLines.ResetChangesFlags();
                        productLinesRecords.Add(productLines);
                    }
                    SQLreader.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                    return false;
                }
            }
        }
    }

    [Serializable]
    public partial class ClsProductlines_reviews
    {
        /// <summary>
        /// Backing fields read by the getters below; the setters write them together with oldData.
        /// </summary>
        private long df_rpl_id;
        private DateTime df_rpl_date;
        private bool df_rpl_status;
        /// <summary>
        /// Default SELECT for productlines_reviews, which BasicQueryString can read and replace.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [productlines_reviews]";
        /// <summary>
        /// Query strings that DependanciesExist passes one by one, in list order, to
        /// sqlEngine.DataExists.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();
        /// <summary>
        /// Public flags, so callers can read them or set them directly; ResetChangesFlags clears
        /// all three.
        /// </summary>
        public bool rpl_id_changed = false;
        public bool rpl_date_changed = false;
        public bool rpl_status_changed = false;
        /// <summary>
        /// Baseline that the rpl_date and rpl_status setters compare against; each accepted
        /// assignment updates it together with the backing field.
        /// </summary>
        private OldData oldData = new OldData();

        public ClsProductlines_reviews()
        {
        }

        /// <summary>
        /// Assigning through the property marks rpl_id_changed, because that setter raises its flag
        /// unconditionally.
        /// </summary>
        public ClsProductlines_reviews(long rpl_id)
        {
            this.rpl_id = rpl_id;
        }

        /// <summary>
        /// Reports through dependancyExists whether any query in relationshipChecks finds data,
        /// stopping at the first hit. The return value says only whether the checks ran without
        /// failure.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            // The out value starts true, so an empty relationshipChecks list returns true with
            // dependancyExists still true.
            dependancyExists = true;
            try
            {
                foreach (string query in relationshipChecks)
                {
                    // A failed check returns false at once, leaving dependancyExists as DataExists
                    // set it.
                    if (!sqlEngine.DataExists(query, out dependancyExists))
                        return false;
                    // The first query that finds data ends the loop, and later queries are not
                    // run.
                    if (dependancyExists)
                        return true;
                }
                // This point is reached only after every query ran and found nothing, so
                // dependancyExists holds the last query's false.
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
                return false;
            }
        }

        public override string ToString()
        {
            // Returns the table name rather than any field value.
            return "productlines_reviews";
        }

        public string BasicQueryString
        {
            get { return basicQueryString; }
            set { basicQueryString = value; }
        }

        /// <summary>
        /// Unlike the other two setters, this one does not compare with oldData, so even
        /// reassigning the current value raises rpl_id_changed.
        /// </summary>
        public long rpl_id
        {
            get { return df_rpl_id; }
            set
            {
                df_rpl_id = value;
                oldData.rpl_id = value;
                rpl_id_changed = true;
            }
        }

        /// <summary>
        /// An assignment equal to oldData.rpl_date is ignored: the field and the flag stay
        /// unchanged, so re-assigning the value just loaded leaves rpl_date_changed false.
        /// </summary>
        public DateTime rpl_date
        {
            get { return df_rpl_date; }
            set
            {
                if (oldData.rpl_date != value)
                {
                    df_rpl_date = value;
                    oldData.rpl_date = value;
                    rpl_date_changed = true;
                }
            }
        }

        /// <summary>
        /// Assigning the same value twice raises the flag only once, because by the second
        /// assignment oldData already matches and it is dropped.
        /// </summary>
        public bool rpl_status
        {
            get { return df_rpl_status; }
            set
            {
                if (oldData.rpl_status != value)
                {
                    df_rpl_status = value;
                    oldData.rpl_status = value;
                    rpl_status_changed = true;
                }
            }
        }

        /// <summary>
        /// Clears the flags only; the field values and oldData stay as they are.
        /// </summary>
        public void ResetChangesFlags()
        {
            rpl_id_changed = false;
            rpl_date_changed = false;
            rpl_status_changed = false;
        }
    }
}
