/*
 * Applies a DataTable's pending changes to SQL Server and, when multi-branch mode is on, first
 * records each change as SQL text in a transactions log, a mirrored Replicated_Transactions log,
 * and one link row per other active branch in each of two link tables. Settings come from a
 * boot.stt file that init reads by halving each byte into a character, and log ids come from a
 * registry counter that GetNextId advances and writes back through reg.exe. FullUpdate logs
 * inserts, then deletes, then updates, and only afterwards lets the wrapped SqlDataAdapter apply
 * the changes locally and accepts the rows that have no errors. ExecuteNonQuery logs a single
 * OleDb command the same way, inside that command's own transaction. Seed, Increment, TransMaxId
 * and the branch id array are static, so every instance shares them and each construction rewrites
 * the first three.
 */
namespace Sellelor
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.OleDb;
    using System.Data.SqlClient;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// The static GetNextId depends on Seed, Increment and TransMaxId, which only init fills; with
    /// all three still zero, any registry value of zero or more wraps to Seed, so GetNextId returns
    /// 0 and stores 0.
    /// </summary>
    public class SQLDataAdapter
    {
        /// <summary>
        /// Replaced by the first constructor and by the Adapter setter; FullUpdate ends by calling
        /// Update on it, or calls only Update on it in single-branch mode.
        /// </summary>
        private System.Data.SqlClient.SqlDataAdapter _Adapter = new System.Data.SqlClient.SqlDataAdapter();
        /// <summary>
        /// Rebuilt in each multi-branch FullUpdate call as a snapshot of Added rows, then walked
        /// again at the end to accept the rows that have no errors.
        /// </summary>
        private DataView _added = new DataView();
        /// <summary>
        /// Reused for most writes to the local log tables; FullUpdate often recreates it from
        /// _connection before a new log row.
        /// </summary>
        private System.Data.SqlClient.SqlCommand _com1 = new System.Data.SqlClient.SqlCommand();
        /// <summary>
        /// Taken from the adapter's commands; FullUpdate opens and closes it around every logged
        /// row, so it must be closed whenever a new row starts.
        /// </summary>
        private System.Data.SqlClient.SqlConnection _connection = new System.Data.SqlClient.SqlConnection();
        /// <summary>
        /// Branch id of this installation, read from the second line of boot.stt; init also uses it
        /// to exclude this branch from _OtherClientsSelect.
        /// </summary>
        private long _currentid;
        private DataView _deleted = new DataView();
        /// <summary>
        /// Query that lists the branches which get link rows; its first column is read as a 64-bit
        /// integer.
        /// </summary>
        private string _OtherClientsSelect;
        /// <summary>
        /// Static, so all instances share it; FullUpdate replaces it with a fresh array on every
        /// multi-branch call.
        /// </summary>
        private static long[] _OtherIds = new long[1];
        private DataView _updates = new DataView();
        /// <summary>
        /// Name of the local table that pairs a log id with each receiving branch id.
        /// </summary>
        private string Branchestransactions;
        /// <summary>
        /// Step added to the registry counter by GetNextId.
        /// </summary>
        private static long Increment;
        /// <summary>
        /// False when the first line of boot.stt is "single" in any letter case; FullUpdate then
        /// skips all logging.
        /// </summary>
        private bool MultiBranching;
        /// <summary>
        /// Value GetNextId restarts from once the counter reaches TransMaxId.
        /// </summary>
        private static long Seed;
        /// <summary>
        /// Name of the local log table that receives the id, the SQL text and the tick count.
        /// </summary>
        private string transactions;
        /// <summary>
        /// Exclusive upper bound for ids; a computed id at or above it is replaced by Seed.
        /// </summary>
        private static long TransMaxId;

        static SQLDataAdapter()
        {
            // Keeps the static array as a single zero until a multi-branch FullUpdate reloads the
            // branch ids.
            _OtherIds = new long[] { 0L };
        }

        /// <summary>
        /// Adopts the caller's adapter and takes the connection from the first command that is set,
        /// checked in the order Select, Insert, Update, Delete; if none is set, _connection stays
        /// the new connection with no connection string.
        /// </summary>
        public SQLDataAdapter(System.Data.SqlClient.SqlDataAdapter SqlAdapter)
        {
            this.transactions = "transactions";
            this.Branchestransactions = "BranchesTransactions";
            this._currentid = 2L;
            this.MultiBranching = true;
            this._OtherClientsSelect = "Select br_id FROM branch WHERE br_active = 1 AND br_id!=1";
            // Checked before any member of the adapter is touched, so a null argument never
            // reaches the command lookup below.
            if (SqlAdapter == null)
            {
                throw new Exception("SqlDataAdapter not assigned ");
            }
            this._Adapter = SqlAdapter;
            if (this._Adapter.SelectCommand != null)
            {
                this._connection = this._Adapter.SelectCommand.Connection;
            }
            else if (this._Adapter.InsertCommand != null)
            {
                this._connection = this._Adapter.InsertCommand.Connection;
            }
            else if (this._Adapter.UpdateCommand != null)
            {
                this._connection = this._Adapter.UpdateCommand.Connection;
            }
            else if (this._Adapter.DeleteCommand != null)
            {
                this._connection = this._Adapter.DeleteCommand.Connection;
            }
            // Runs after the field defaults above and overwrites MultiBranching, _currentid and
            // _OtherClientsSelect from boot.stt; a missing file makes FileStream throw out of the
            // constructor.
            this.init();
        }

        /// <summary>
        /// BranchID is not read; the adapter and connection keep their field initializers until
        /// they are assigned through Adapter or Connection.
        /// </summary>
        public SQLDataAdapter(long BranchID)
        {
            this.transactions = "transactions";
            this.Branchestransactions = "BranchesTransactions";
            this._currentid = 2L;
            this.MultiBranching = true;
            this._OtherClientsSelect = "Select br_id FROM branch WHERE br_active = 1 AND br_id!=1";
            this.init();
        }

        /// <summary>
        /// Each added, deleted or modified row becomes one log entry with its own id from
        /// GetNextId, and statements are stored in doubled-quote form because they are placed
        /// inside a quoted string literal of the log insert.
        /// </summary>
        public void FullUpdate(DataTable table)
        {
            int branchCount = 0;
            string timings = "";
            timings = timings + this.TimeStamp(table.TableName + ": Begin Full updates");
            // Single-branch mode writes nothing to the log tables and shows a concurrency failure
            // in a message box instead of throwing it.
            if (!this.MultiBranching)
            {
                try
                {
                    this._Adapter.Update(table);
                }
                catch (DBConcurrencyException exception)
                {
                    MessageBox.Show(exception.Message);
                }
            }
            else
            {
                timings = timings + this.TimeStamp(table.TableName + ": before view ");
                timings = timings + this.TimeStamp(table.TableName + ": after view");
                timings = timings + this.TimeStamp(table.TableName + ": Branch IDs Open connection");
                // Loads the receiving branch ids once per call; every row below reuses them
                // through branchCount.
                this._com1 = this._connection.CreateCommand();
                this._com1.CommandText = this._OtherClientsSelect;
                if (this._connection.State != ConnectionState.Open)
                {
                    this._connection.Open();
                }
                SqlDataReader reader = this._com1.ExecuteReader();
                // Sized for 100 ids; branchCount records how many the reader filled, and the link
                // loops run only up to branchCount.
                _OtherIds = new long[100];
                timings = timings + this.TimeStamp(table.TableName + ": Branch IDs Pull");
                while (reader.Read())
                {
                    _OtherIds[branchCount] = reader.GetInt64(0);
                    branchCount++;
                }
                reader.Close();
                timings = timings + this.TimeStamp(table.TableName + ": Branch IDs Done");
                // Closed here because each row below opens the connection itself and Open on an
                // already open connection throws.
                this._connection.Close();
                timings = timings + this.TimeStamp(table.TableName + ": Inserts...");
                // Column names follow the table's column order, which is the order the VALUES list
                // is built in below.
                string sql = "INSERT INTO [" + table.TableName + "] (";
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    sql = sql + table.Columns[j].ColumnName + ",";
                }
                // Drops the trailing comma left by the loop, e.g. "INSERT INTO [t] (a,b," becomes
                // "INSERT INTO [t] (a,b) VALUES (".
                sql = sql.Substring(0, sql.Length - 1) + ") VALUES (";
                // Holds only rows in the Added state, so rows accepted earlier do not appear here.
                this._added = new DataView(table, "", "", DataViewRowState.Added);
                // Kept so sql can be reset after each row, because the loop appends every row's
                // values onto sql.
                string insertPrefix = sql;
                for (int i = 0; i < this._added.Count; i++)
                {
                    // Second connection, built from the connection string in application settings,
                    // for the Replicated_ tables; a new one is made per row.
                    System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(Octopus.Properties.Settings.Default.Valdaren_DB1ConnectionString);
                    System.Data.SqlClient.SqlCommand ReplicationCmdTrans = conn.CreateCommand();
                    System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();
                    // Item_image rows carry a byte array that cannot go into the text statement,
                    // so they take the parameter path in the else branch.
                    if (table.TableName != "Item_image")
                    {
                        for (int k = 0; k < table.Columns.Count; k++)
                        {
                            // A null value or one whose text is empty is written as Null, so an
                            // empty string is also stored as Null rather than as an empty literal.
                            if ((this._added[i][table.Columns[k].ToString()] == null) || (this._added[i][table.Columns[k].ToString()].ToString() == ""))
                            {
                                sql = sql + "Null,";
                            }
                            else if (((table.Columns[k].DataType == Type.GetType("System.DateTime")) || (table.Columns[k].DataType == Type.GetType("System.String"))) || ((table.Columns[k].DataType == Type.GetType("System.Char")) || (table.Columns[k].DataType == Type.GetType("System.Boolean"))))
                            {
                                // Quotes the value with doubled quotes and turns each single quote
                                // into four; for ("O'Neil") the stored text holds ''O''''Neil'',
                                // which the log insert reads as 'O''Neil', a valid literal when
                                // the stored statement is run later.
                                sql = string.Concat(new object[] { sql, "''", Convert.ToString(this._added[i][table.Columns[k].ToString()]).Replace("'", "''''"), "'',"});
                            }
                            else
                            {
                                // Other types, such as numbers, go in through ToString without
                                // quotes.
                                sql = sql + this._added[i][table.Columns[k].ToString()]?.ToString() + ",";
                            }
                        }
                        // Closes the VALUES list after removing the last comma, completing one
                        // statement for this row only.
                        sql = sql.Substring(0, sql.Length - 1) + ")";
                        // One id per row, used for the log row, the replicated row and every link
                        // row, which is what ties them together.
                        object transId = GetNextId();
                        this._com1 = this._connection.CreateCommand();
                        // The stored date is DateTime.Now in ticks, taken separately for each
                        // insert.
                        this._com1.CommandText = "INSERT INTO " + this.transactions + " (id,trans,date) VALUES(" + transId.ToString() + ",'" + sql + "'," + DateTime.Now.Ticks.ToString() + ")";
                        // Relies on the previous row having closed _connection, since Open on an
                        // open connection throws.
                        this._connection.Open();
                        this._com1.ExecuteNonQuery();
                        conn.Open();
                        // Mirrors the same id and statement into Replicated_Transactions on the
                        // second connection.
                        cmd.CommandText = "INSERT INTO Replicated_Transactions (id,trans,date) VALUES(" + transId.ToString() + ",'" + sql + "'," + DateTime.Now.Ticks.ToString() + ")";
                        cmd.ExecuteNonQuery();
                        // Adds one link row per receiving branch to each link table; the
                        // replicated table lists the branch first and quotes its id.
                        for (int m = 0; m < branchCount; m++)
                        {
                            this._com1.CommandText = "INSERT INTO " + this.Branchestransactions + "(transid,branchid) VALUES( " + transId.ToString() + "," + _OtherIds[m].ToString() + ")";
                            ReplicationCmdTrans.CommandText = "INSERT INTO Replicated_Branches_Transactions (Branch_Id,Transaction_Id)VALUES('" + _OtherIds[m].ToString() + "'," + transId.ToString() + ")";
                            this._com1.ExecuteNonQuery();
                            ReplicationCmdTrans.ExecuteNonQuery();
                        }
                        conn.Close();
                        this._connection.Close();
                        // Resets sql to the column list so the next row starts a fresh VALUES
                        // list.
                        sql = insertPrefix;
                    }
                    else
                    {
                        object transId = GetNextId();
                        // The stored statement refers to @ShImage by name and takes the key from
                        // column 0; the image itself goes into the log row's image column.
                        string imageSql = "INSERT INTO item_image VALUES(" + this._added[i][0].ToString() + ",@ShImage" + ")";
                        // The parameter name carries the id, so each log row's image parameter has
                        // a distinct name.
                        this._com1.CommandText = "INSERT INTO  " + this.transactions + " (id,trans,date,image) VALUES(" + transId.ToString() + ",'" + imageSql + "'," + DateTime.Now.Ticks.ToString() + ",@SellelorImage_" + transId.ToString() + ")";
                        // Column 1 must hold a byte array; the cast throws for anything else,
                        // including DBNull.
                        System.Data.SqlClient.SqlParameter imageParam = new System.Data.SqlClient.SqlParameter
                        {
                            ParameterName = "@SellelorImage_" + transId.ToString(),
                            SqlDbType = System.Data.SqlDbType.Binary,
                            Value = (byte[])this._added[i][1],
                            Size = ((byte[])this._added[i][1]).Length
                        };
                        // A separate parameter object is needed because one SqlParameter cannot
                        // belong to two parameter collections at once.
                        System.Data.SqlClient.SqlParameter replicatedImageParam = new System.Data.SqlClient.SqlParameter
                        {
                            ParameterName = "@SellelorImage_" + transId.ToString(),
                            SqlDbType = System.Data.SqlDbType.Binary,
                            Value = (byte[])this._added[i][1],
                            Size = ((byte[])this._added[i][1]).Length
                        };
                        this._com1.Parameters.AddRange(new object[] { imageParam });
                        cmd.Parameters.Add(replicatedImageParam);
                        // Relies on _connection having been closed at the end of the previous row.
                        this._connection.Open();
                        this._com1.ExecuteNonQuery();
                        conn.Open();
                        cmd.CommandText = "INSERT INTO Replicated_Transactions  (id,trans,date,image) VALUES(" + transId.ToString() + ",'" + imageSql + "'," + DateTime.Now.Ticks.ToString() + ",@SellelorImage_" + transId.ToString() + ")";
                        cmd.ExecuteNonQuery();
                        for (int n = 0; n < branchCount; n++)
                        {
                            this._com1.CommandText = "INSERT INTO " + this.Branchestransactions + " VALUES( " + transId.ToString() + "," + _OtherIds[n].ToString() + ")";
                            ReplicationCmdTrans.CommandText = "INSERT INTO Replicated_Branches_Transactions (Branch_Id,Transaction_Id)VALUES('" + _OtherIds[n].ToString() + "'," + transId.ToString() + ")";
                            this._com1.ExecuteNonQuery();
                            ReplicationCmdTrans.ExecuteNonQuery();
                        }
                        conn.Close();
                        this._connection.Close();
                    }
                }
                timings = timings + this.TimeStamp(table.TableName + ": Deletes...");
                // Rows in a Deleted view expose their original values, which is what makes the key
                // values below readable.
                this._deleted = new DataView(table, "", "", DataViewRowState.Deleted);
                sql = "DELETE FROM [" + table.TableName + "] WHERE ";
                // Requires at least one primary key column whenever there are deleted rows or
                // non-image modified rows, since primaryKey[0] is read for each of them.
                DataColumn[] primaryKey = table.PrimaryKey;
                string deletePrefix = sql;
                for (int j = 0; j < this._deleted.Count; j++)
                {
                    System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(Octopus.Properties.Settings.Default.Valdaren_DB1ConnectionString);
                    System.Data.SqlClient.SqlCommand ReplicationCmdTrans = conn.CreateCommand();
                    System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();
                    // Key columns of DateTime, String, Char or Boolean type are quoted with the
                    // same doubled-quote rule as inserted values.
                    if (((table.Columns[primaryKey[0].ToString()].DataType == Type.GetType("System.DateTime")) || (table.Columns[primaryKey[0].ToString()].DataType == Type.GetType("System.String"))) || ((table.Columns[primaryKey[0].ToString()].DataType == Type.GetType("System.Char")) || (table.Columns[primaryKey[0].ToString()].DataType == Type.GetType("System.Boolean"))))
                    {
                        sql = string.Concat(new object[] { sql, primaryKey[0].ColumnName, "=''", Convert.ToString(this._deleted[j][primaryKey[0].ColumnName]).Replace("'", "''''"), "''" });
                    }
                    else
                    {
                        sql = string.Concat(new object[] { sql, primaryKey[0].ColumnName, "=", this._deleted[j][primaryKey[0].ColumnName] });
                    }
                    // Further key columns are joined with AND, e.g. a two-column key gives "DELETE
                    // FROM [t] WHERE a=3 AND b=''x''".
                    for (int keyIndex = 1; keyIndex < primaryKey.Length; keyIndex++)
                    {
                        if (((table.Columns[primaryKey[keyIndex].ToString()].DataType == Type.GetType("System.DateTime")) || (table.Columns[primaryKey[keyIndex].ToString()].DataType == Type.GetType("System.String"))) || ((table.Columns[primaryKey[keyIndex].ToString()].DataType == Type.GetType("System.Char")) || (table.Columns[primaryKey[keyIndex].ToString()].DataType == Type.GetType("System.Boolean"))))
                        {
                            sql = string.Concat(new object[] { sql, " AND ", primaryKey[keyIndex].ColumnName, "=''", Convert.ToString(this._deleted[j][primaryKey[keyIndex].ColumnName]).Replace("'", "''''"), "''" });
                        }
                        else
                        {
                            sql = string.Concat(new object[] { sql, " AND ", primaryKey[keyIndex].ColumnName, "=", this._deleted[j][primaryKey[keyIndex].ColumnName] });
                        }
                    }
                    object transId = GetNextId();
                    this._com1 = this._connection.CreateCommand();
                    this._com1.CommandText = "INSERT INTO  " + this.transactions + " (id,trans,date) VALUES(" + transId.ToString() + ",'" + sql + "'," + DateTime.Now.Ticks.ToString() + ")";
                    cmd.CommandText = "INSERT INTO Replicated_Transactions (id,trans,date) VALUES(" + transId.ToString() + ",'" + sql + "'," + DateTime.Now.Ticks.ToString() + ")";
                    this._connection.Open();
                    conn.Open();
                    this._com1.ExecuteNonQuery();
                    cmd.ExecuteNonQuery();
                    for (int m = 0; m < branchCount; m++)
                    {
                        this._com1.CommandText = "INSERT INTO " + this.Branchestransactions + "(transid,branchid) VALUES( " + transId.ToString() + "," + _OtherIds[m].ToString() + ")";
                        ReplicationCmdTrans.CommandText = "INSERT INTO Replicated_Branches_Transactions (Branch_Id,Transaction_Id)VALUES('" + _OtherIds[m].ToString() + "'," + transId.ToString() + ")";
                        this._com1.ExecuteNonQuery();
                        ReplicationCmdTrans.ExecuteNonQuery();
                    }
                    conn.Close();
                    this._connection.Close();
                    // Resets sql to the DELETE prefix before the next deleted row.
                    sql = deletePrefix;
                }
                timings = timings + this.TimeStamp(table.TableName + ": Begin updates");
                // The two views list the same modified rows, one with current and one with
                // original values, and the code pairs them by index.
                this._updates = new DataView(table, "", "", DataViewRowState.ModifiedCurrent);
                DataView view = new DataView(table, "", "", DataViewRowState.ModifiedOriginal);
                sql = "UPDATE [" + table.TableName + "] SET ";
                string updatePrefix = sql;
                // When true, the row's statement is run directly on _connection and the row is
                // accepted, so the adapter's Update later skips it.
                bool applyLocally = false;
                // Item_image updates store a parameterised statement keyed on column 0 and send
                // the whole image, whether or not it changed.
                if (table.TableName == "Item_image")
                {
                    System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(Octopus.Properties.Settings.Default.Valdaren_DB1ConnectionString);
                    System.Data.SqlClient.SqlCommand ReplicationCmdTrans = conn.CreateCommand();
                    System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();
                    // Walks backwards, so if the view drops a row while the loop runs, rows not
                    // yet visited keep their indexes.
                    for (int rowIndex = this._updates.Count - 1; rowIndex >= 0; rowIndex--)
                    {
                        applyLocally = false;
                        this._com1 = this._connection.CreateCommand();
                        object transId = GetNextId();
                        string imageSql = "UPDATE item_image SET image=@ShImage WHERE image_id=" + this._updates[rowIndex][0].ToString();
                        this._com1.CommandText = "INSERT INTO  " + this.transactions + " (id,trans,date,image) VALUES(" + transId.ToString() + ",'" + imageSql + "'," + DateTime.Now.Ticks.ToString() + ",@SellelorImage_" + transId.ToString() + ")";
                        cmd.CommandText = "INSERT INTO  Replicated_Transactions (id,trans,date,image) VALUES(" + transId.ToString() + ",'" + imageSql + "'," + DateTime.Now.Ticks.ToString() + ",@SellelorImage_" + transId.ToString() + ")";
                        System.Data.SqlClient.SqlParameter imageParam = new System.Data.SqlClient.SqlParameter
                        {
                            ParameterName = "@SellelorImage_" + transId.ToString(),
                            SqlDbType = System.Data.SqlDbType.Binary,
                            Value = (byte[])this._updates[rowIndex][1],
                            Size = ((byte[])this._updates[rowIndex][1]).Length
                        };
                        System.Data.SqlClient.SqlParameter replicatedImageParam = new System.Data.SqlClient.SqlParameter
                        {
                            ParameterName = "@SellelorImage_" + transId.ToString(),
                            SqlDbType = System.Data.SqlDbType.Binary,
                            Value = (byte[])this._updates[rowIndex][1],
                            Size = ((byte[])this._updates[rowIndex][1]).Length
                        };
                        cmd.Parameters.Add(replicatedImageParam);
                        this._com1.Parameters.AddRange(new object[] { imageParam });
                        this._connection.Open();
                        conn.Open();
                        this._com1.ExecuteNonQuery();
                        cmd.ExecuteNonQuery();
                        for (int m = 0; m < branchCount; m++)
                        {
                            this._com1.CommandText = "INSERT INTO " + this.Branchestransactions + " VALUES( " + transId.ToString() + "," + _OtherIds[m].ToString() + ")";
                            ReplicationCmdTrans.CommandText = "INSERT INTO Replicated_Branches_Transactions (Branch_Id,Transaction_Id)VALUES('" + _OtherIds[m].ToString() + "'," + transId.ToString() + ")";
                            ReplicationCmdTrans.ExecuteNonQuery();
                            this._com1.ExecuteNonQuery();
                        }
                        conn.Close();
                        this._connection.Close();
                    }
                }
                else
                {
                    System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(Octopus.Properties.Settings.Default.Valdaren_DB1ConnectionString);
                    System.Data.SqlClient.SqlCommand ReplicationCmdTrans = conn.CreateCommand();
                    System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();
                    // Walks backwards because AcceptChanges on a row removes it from the
                    // ModifiedCurrent view, which would shift any later indexes.
                    for (int rowIndex = this._updates.Count - 1; rowIndex >= 0; rowIndex--)
                    {
                        applyLocally = false;
                        string setClause = "";
                        // Rows of item and branch_items are always applied locally here, even when
                        // no column change is found.
                        if ((table.TableName == "item") || (table.TableName == "branch_items"))
                        {
                            applyLocally = true;
                        }
                        // Starts at column 1, so column 0 is never placed in the SET clause.
                        for (int columnIndex = 1; columnIndex < table.Columns.Count; columnIndex++)
                        {
                            // A column counts as changed when the hash codes of its current and
                            // original values differ.
                            if (this._updates[rowIndex][columnIndex].GetHashCode() != view[rowIndex][columnIndex].GetHashCode())
                            {
                                if ((this._updates[rowIndex][table.Columns[columnIndex].ToString()] == null) || (this._updates[rowIndex][table.Columns[columnIndex].ToString()].ToString() == ""))
                                {
                                    setClause = setClause + ((setClause == "") ? "" : " , ");
                                    setClause = setClause + table.Columns[columnIndex].ColumnName + "=Null";
                                }
                                else if (((table.Columns[columnIndex].DataType == Type.GetType("System.DateTime")) || (table.Columns[columnIndex].DataType == Type.GetType("System.String"))) || ((table.Columns[columnIndex].DataType == Type.GetType("System.Char")) || (table.Columns[columnIndex].DataType == Type.GetType("System.Boolean"))))
                                {
                                    setClause = setClause + ((setClause == "") ? "" : " , ");
                                    setClause = string.Concat(new object[] { setClause, table.Columns[columnIndex].ColumnName, "=''", Convert.ToString(this._updates[rowIndex][table.Columns[columnIndex].ColumnName]).Replace("'", "''''"), "''" });
                                }
                                else if (table.Columns[columnIndex].DataType == Type.GetType("System.Byte[]"))
                                {
                                    setClause = setClause + ((setClause == "") ? "" : " , ");
                                    // Byte array columns are written as a hex literal built by
                                    // ToHexLiteral, without quotes.
                                    setClause = setClause + table.Columns[columnIndex].ColumnName + "=" + this.ToHexLiteral((byte[])this._updates[rowIndex][table.Columns[columnIndex].ToString()]);
                                }
                                else if ((table.TableName == "item") && (table.Columns[columnIndex].ColumnName == "item_count"))
                                {
                                    // Stores a relative change instead of the new count, e.g.
                                    // original 10 and current 7 give "item_count = item_count +
                                    // -3"; it reads columns 5 of the row rather than the column
                                    // being tested.
                                    int countChange = ((int)this._updates[rowIndex][5]) - ((int)view[rowIndex][5]);
                                    setClause = setClause + ((setClause == "") ? "" : " , ");
                                    setClause = setClause + table.Columns[columnIndex].ColumnName + " = " + table.Columns[columnIndex].ColumnName + " + " + countChange.ToString();
                                    applyLocally = true;
                                }
                                else if ((table.TableName == "branch_items") && (table.Columns[columnIndex].ColumnName == "bri_item_count"))
                                {
                                    // Same relative form for branch_items, reading the counts from
                                    // column 2 of the current and original rows.
                                    int countChange = ((int)this._updates[rowIndex][2]) - ((int)view[rowIndex][2]);
                                    setClause = setClause + ((setClause == "") ? "" : " , ");
                                    setClause = setClause + table.Columns[columnIndex].ColumnName + " = " + table.Columns[columnIndex].ColumnName + " + " + countChange.ToString();
                                    applyLocally = true;
                                }
                                else
                                {
                                    setClause = setClause + ((setClause == "") ? "" : " , ");
                                    setClause = string.Concat(new object[] { setClause, table.Columns[columnIndex].ColumnName, "=", this._updates[rowIndex][table.Columns[columnIndex].ColumnName] });
                                }
                            }
                        }
                        // Appends only the changed columns, comma separated, e.g. "UPDATE [t] SET
                        // name=''A'' , price=5".
                        sql = sql + setClause;
                        // The WHERE clause uses the key's current values, with the same quoting
                        // rule as the SET values.
                        if (((table.Columns[primaryKey[0].ToString()].DataType == Type.GetType("System.DateTime")) || (table.Columns[primaryKey[0].ToString()].DataType == Type.GetType("System.String"))) || ((table.Columns[primaryKey[0].ToString()].DataType == Type.GetType("System.Char")) || (table.Columns[primaryKey[0].ToString()].DataType == Type.GetType("System.Boolean"))))
                        {
                            sql = string.Concat(new object[] { sql, " WHERE ", primaryKey[0].ColumnName, "=''", Convert.ToString(this._updates[rowIndex][primaryKey[0].ColumnName]).Replace("'", "''''"), "''" });
                        }
                        else
                        {
                            sql = string.Concat(new object[] { sql, " WHERE ", primaryKey[0].ColumnName, "=", this._updates[rowIndex][primaryKey[0].ColumnName] });
                        }
                        for (int keyIndex = 1; keyIndex < primaryKey.Length; keyIndex++)
                        {
                            if (((table.Columns[primaryKey[keyIndex].ToString()].DataType == Type.GetType("System.DateTime")) || (table.Columns[primaryKey[keyIndex].ToString()].DataType == Type.GetType("System.String"))) || ((table.Columns[primaryKey[keyIndex].ToString()].DataType == Type.GetType("System.Char")) || (table.Columns[primaryKey[keyIndex].ToString()].DataType == Type.GetType("System.Boolean"))))
                            {
                                sql = string.Concat(new object[] { sql, " AND ", primaryKey[keyIndex].ColumnName, "=''", Convert.ToString(this._updates[rowIndex][primaryKey[keyIndex].ColumnName]).Replace("'", "''''"), "''" });
                            }
                            else
                            {
                                sql = string.Concat(new object[] { sql, " AND ", primaryKey[keyIndex].ColumnName, "=", this._updates[rowIndex][primaryKey[keyIndex].ColumnName] });
                            }
                        }
                        // Rows with no changed column are not logged; for item and branch_items
                        // they are still accepted below.
                        if (setClause != "")
                        {
                            object transId = GetNextId();
                            this._com1 = this._connection.CreateCommand();
                            this._com1.CommandText = "INSERT INTO  " + this.transactions + " (id,trans,date) VALUES(" + transId.ToString() + ",'" + sql + "'," + DateTime.Now.Ticks.ToString() + ")";
                            cmd.CommandText = "INSERT INTO  Replicated_Transactions (id,trans,date) VALUES(" + transId.ToString() + ",'" + sql + "'," + DateTime.Now.Ticks.ToString() + ")";
                            this._connection.Open();
                            conn.Open();
                            try
                            {
                                this._com1.ExecuteNonQuery();
                                cmd.ExecuteNonQuery();
                            }
                            catch (DBConcurrencyException exception)
                            {
                                MessageBox.Show(exception.Message + "2");
                            }
                            // Accepting the row before running the statement directly keeps the
                            // later adapter Update from writing the absolute values over this
                            // relative change.
                            if (applyLocally)
                            {
                                this._updates[rowIndex].Row.AcceptChanges();
                                // Turns the doubled-quote log form back into runnable SQL, e.g.
                                // name=''O''''Neil'' becomes name='O''Neil'; _connection is still
                                // open here.
                                this._com1.CommandText = sql.Replace("''", "'");
                                this._com1.ExecuteNonQuery();
                            }
                            // The link rows for this id are written after the log rows, using the
                            // branch ids loaded at the start of the call.
                            for (int m = 0; m < branchCount; m++)
                            {
                                this._com1.CommandText = "INSERT INTO " + this.Branchestransactions + " (transid,branchid) VALUES( " + transId.ToString() + "," + _OtherIds[m].ToString() + ")";
                                ReplicationCmdTrans.CommandText = "INSERT INTO Replicated_Branches_Transactions (Branch_Id,Transaction_Id)VALUES('" + _OtherIds[m].ToString() + "'," + transId.ToString() + ")";
                                try
                                {
                                    this._com1.ExecuteNonQuery();
                                    ReplicationCmdTrans.ExecuteNonQuery();
                                }
                                catch (DBConcurrencyException exception)
                                {
                                    MessageBox.Show(exception.Message + "2");
                                }
                            }
                            conn.Close();
                            this._connection.Close();
                        }
                        else if (applyLocally)
                        {
                            this._updates[rowIndex].Row.AcceptChanges();
                        }
                        // Resets sql to the UPDATE prefix so the next row's SET and WHERE clauses
                        // start empty.
                        sql = updatePrefix;
                    }
                }
                timings = timings + this.TimeStamp(table.TableName + ": Done with trans");
                // With this set, a failing row gets a RowError instead of stopping Update, so the
                // remaining rows are still applied.
                this._Adapter.ContinueUpdateOnError = true;
                // Applies the changes that are still pending to the adapter's own database, after
                // all log rows for this table are written.
                this._Adapter.Update(table);
                if (table.HasErrors)
                {
                    // Shows one message box per failed row, with the table name appended to the
                    // row error.
                    DataRow[] rowArray = table.GetErrors();
                    for (int errorIndex = 0; errorIndex < rowArray.Length; errorIndex++)
                    {
                        MessageBox.Show(rowArray[errorIndex].RowError.ToString() + table.TableName);
                    }
                }
                timings = timings + this.TimeStamp(table.TableName + ": Done with updates");
                // Accepts only rows without errors, so failed rows keep their pending state; the
                // loop runs backwards because accepting removes a row from the view.
                for (int rowIndex = this._added.Count - 1; rowIndex >= 0; rowIndex--)
                {
                    if (!this._added[rowIndex].Row.HasErrors)
                    {
                        this._added[rowIndex].Row.AcceptChanges();
                    }
                }
                for (int rowIndex = this._deleted.Count - 1; rowIndex >= 0; rowIndex--)
                {
                    if (!this._deleted[rowIndex].Row.HasErrors)
                    {
                        this._deleted[rowIndex].Row.AcceptChanges();
                    }
                }
                for (int rowIndex = this._updates.Count - 1; rowIndex >= 0; rowIndex--)
                {
                    if (!this._updates[rowIndex].Row.HasErrors)
                    {
                        this._updates[rowIndex].Row.AcceptChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Reads one named value under HKLM\Software\Tiffany as text; any failure, including a
        /// missing key or value, is shown in a message box and yields an empty string, which
        /// long.Parse in GetNextId rejects with a FormatException.
        /// </summary>
        private static string GetCurrentRegValue(string TableName)
        {
            string value;
            try
            {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software").OpenSubKey("Tiffany");
                value = key.GetValue(TableName).ToString();
                // Closed so that the next read sees the value "reg add" wrote: under Mono an open
                // key keeps the values it first read.
                key.Close();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                value = "";
            }
            return value;
        }

        private void init()
        {
            // The file is looked up in the application's startup folder; a file shorter than seven
            // lines makes the index below throw.
            string[] strArray = ReadArr(System.Windows.Forms.Application.StartupPath + @"\boot.stt");
            if (strArray[0].ToLower() == "single")
            {
                this.MultiBranching = false;
            }
            else
            {
                this.MultiBranching = true;
            }
            this._currentid = long.Parse(strArray[1]);
            // Excludes this installation's own branch id, so it never gets link rows for its own
            // changes.
            this._OtherClientsSelect = "Select br_id FROM branch WHERE br_active = 1 AND br_id!=" + this._currentid.ToString();
            string[] idRange = strArray[6].Split(new char[] { ',' });
            // Seed is taken from the first number; TransMaxId is assigned the third number on the
            // next line but one.
            Seed = TransMaxId = long.Parse(idRange[0]);
            Increment = long.Parse(idRange[1]);
            TransMaxId = long.Parse(idRange[2]);
        }

        /// <summary>
        /// Builds a string by halving each byte and taking the result as a character, e.g. byte 200
        /// becomes 100, the character 'd'; the whole file is read and the stream is then closed.
        /// </summary>
        private static string Read(string FileName)
        {
            FileStream stream = new FileStream(FileName, FileMode.Open, FileAccess.Read);
            string text1 = "";
            // Bounded by the stream length, so ReadByte never reaches its end-of-stream value of
            // -1 inside the loop.
            for (int i = 0; i < stream.Length; i++)
            {
                byte num2 = (byte)stream.ReadByte();
                num2 = (byte)(num2 / 2);
                text1 = text1 + ((char)num2).ToString();
            }
            stream.Close();
            return text1;
        }

        /// <summary>
        /// Splits on '\n' only, so any '\r' before a newline stays at the end of the line.
        /// </summary>
        private static string[] ReadArr(string FileName)
        {
            return Read(FileName).Split(new char[] { '\n' });
        }

        /// <summary>
        /// Formats minute, second and millisecond without zero padding, e.g. 5 minutes, 7 seconds
        /// and 42 ms give "5:7:42 ==&gt; msg" followed by a newline.
        /// </summary>
        public string TimeStamp(string msg)
        {
            return (DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString() + ":" + DateTime.Now.Millisecond.ToString() + " ==> " + msg + "\n");
        }

        /// <summary>
        /// Produces a SQL Server hex literal with two uppercase digits per byte, e.g. {0x0A, 0xFF}
        /// gives "0x0AFF"; an empty array gives "0x".
        /// </summary>
        public string ToHexLiteral(byte[] arr)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder("0x", 0x989680);
            for (int i = 0; i < arr.Length; i++)
            {
                builder.Append(arr[i].ToString("X2"));
            }
            return builder.ToString();
        }

        /// <summary>
        /// Writes a registry value by running reg.exe and waiting for it to finish, so the caller
        /// continues only after the write has completed or failed.
        /// </summary>
        private static void updateReg(string TableName, string val)
        {
            try
            {
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                // The /f switch overwrites an existing value without asking.
                process.StartInfo = new System.Diagnostics.ProcessStartInfo("reg", "add HKLM\\software\\Tiffany /v " + TableName + " /d " + val.ToString() + " /f");
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                process.Start();
                process.WaitForExit();
                // A non-zero exit code is turned into an exception, shown in a message box, then
                // rethrown, so GetNextId returns no id when the write fails.
                if (process.ExitCode != 0)
                {
                    throw new Exception("Unable to store registry value " + TableName);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                throw;
            }
        }

        /// <summary>
        /// Reads the stored counter, adds Increment, and wraps to Seed at TransMaxId; with seed 1,
        /// increment 3 and maximum 100, a stored 90 gives 93 and a stored 97 gives 100, which wraps
        /// to 1.
        /// </summary>
        public static long GetNextId()
        {
            long nextId = long.Parse(GetCurrentRegValue("transactions"));
            nextId += Increment;
            if (nextId >= TransMaxId)
            {
                nextId = Seed;
            }
            // Saved before returning, so the next call, from this or any other instance, continues
            // from this id.
            updateReg("transactions", nextId.ToString());
            return nextId;
        }

        /// <summary>
        /// Runs one OleDb command and then logs its text like FullUpdate does; all helper commands
        /// share the command's connection and transaction, so the log rows commit or roll back with
        /// the change.
        /// </summary>
        public void ExecuteNonQuery(string TableName, System.Data.OleDb.OleDbCommand NonQueryCommand)
        {
            OleDbConnection connection = NonQueryCommand.Connection;
            OleDbTransaction transaction = NonQueryCommand.Transaction;
            OleDbCommand command = connection.CreateCommand();
            command.Transaction = transaction;
            OleDbCommand replicationCmd = connection.CreateCommand();
            replicationCmd.Transaction = transaction;
            OleDbCommand branchIdsCmd = connection.CreateCommand();
            branchIdsCmd.Transaction = transaction;
            // Opens the connection only if needed and does not close it afterwards, leaving it
            // open for the caller's transaction.
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
            }
            // Runs first, so if it throws, no id is taken and no log row is written.
            NonQueryCommand.ExecuteNonQuery();
            long nextId = GetNextId();
            // Command text is raw SQL here, so each quote is doubled only once to fit inside the
            // log literal.
            command.CommandText = "INSERT INTO " + this.transactions + " (id,trans,date) VALUES(" + nextId.ToString() + ",'" + NonQueryCommand.CommandText.Replace("'", "''") + "'," + DateTime.Now.Ticks.ToString() + ")";
            replicationCmd.CommandText = "INSERT INTO Replicated_Transactions (id,trans,date) VALUES(" + nextId.ToString() + ",'" + NonQueryCommand.CommandText.Replace("'", "''") + "'," + DateTime.Now.Ticks.ToString() + ")";
            branchIdsCmd.CommandText = this._OtherClientsSelect;
            List<long> list = new List<long>();
            command.ExecuteNonQuery();
            replicationCmd.ExecuteNonQuery();
            // Branch ids are read into a local list on every call and do not touch the shared
            // static array.
            OleDbDataReader reader = branchIdsCmd.ExecuteReader();
            while (reader.Read())
            {
                list.Add(reader.GetInt64(0));
            }
            reader.Close();
            for (int i = 0; i < list.Count; i++)
            {
                command.CommandText = "INSERT INTO " + this.Branchestransactions + "(transid,branchid) VALUES( " + nextId.ToString() + "," + list[i].ToString() + ")";
                replicationCmd.CommandText = "INSERT INTO Replicated_Branches_Transactions (Branch_Id,Transaction_Id)VALUES('" + list[i].ToString() + "'," + nextId.ToString() + ")";
                command.ExecuteNonQuery();
                replicationCmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Assigning an adapter takes the connection from its first command that is set, checked in
        /// the order Select, Update, Delete, Insert, and rereads the mode from boot.stt.
        /// </summary>
        public System.Data.SqlClient.SqlDataAdapter Adapter
        {
            get
            {
                return this._Adapter;
            }
            set
            {
                this._Adapter = value;
                if (this._Adapter.SelectCommand != null)
                {
                    this._connection = this._Adapter.SelectCommand.Connection;
                }
                else if (this._Adapter.UpdateCommand != null)
                {
                    this._connection = this._Adapter.UpdateCommand.Connection;
                }
                else if (this._Adapter.DeleteCommand != null)
                {
                    this._connection = this._Adapter.DeleteCommand.Connection;
                }
                else if (this._Adapter.InsertCommand != null)
                {
                    this._connection = this._Adapter.InsertCommand.Connection;
                }
                // This path is relative, so it resolves against the current working directory
                // rather than the startup folder used by init; only the mode is reread, not the
                // branch id or id range.
                string[] strArray = ReadArr("boot.stt");
                if (strArray[0].ToLower() == "single")
                {
                    this.MultiBranching = false;
                }
                else
                {
                    this.MultiBranching = true;
                }
            }
        }

        /// <summary>
        /// Renames the link table used by FullUpdate and ExecuteNonQuery for later calls.
        /// </summary>
        public string BranchesTransactionsTableName
        {
            get
            {
                return this.Branchestransactions;
            }
            set
            {
                this.Branchestransactions = value;
            }
        }

        /// <summary>
        /// Replacing the connection changes where FullUpdate reads branch ids and writes local log
        /// rows, but not which connection the adapter's own commands use.
        /// </summary>
        public System.Data.SqlClient.SqlConnection Connection
        {
            get
            {
                return this._connection;
            }
            set
            {
                this._connection = value;
            }
        }

        /// <summary>
        /// The setter discards the value; only init sets the branch id.
        /// </summary>
        public long CurrentBranchId
        {
            get
            {
                return this._currentid;
            }
            set
            {
            }
        }

        /// <summary>
        /// Whatever is assigned is run as a reader whose first column must be a 64-bit integer.
        /// </summary>
        public string OtherClientsSelectStatement
        {
            get
            {
                return this._OtherClientsSelect;
            }
            set
            {
                this._OtherClientsSelect = value;
            }
        }

        /// <summary>
        /// Renames the local log table for later calls; the Replicated_ table names do not change.
        /// </summary>
        public string TransactionsTableName
        {
            get
            {
                return this.transactions;
            }
            set
            {
                this.transactions = value;
            }
        }
    }
}
