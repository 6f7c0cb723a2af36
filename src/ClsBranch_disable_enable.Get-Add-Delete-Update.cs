/*
 * Writes branch_disable_enable records to SQL Server and reads them back as lists or in column
 * order. The readers build each instance from a row the same way as the GetRecord overloads: they
 * copy values into the OldData snapshot and then clear the change flags. Add, Update and Delete
 * build SQL text from the fields whose _changed flag is set, run it through sqlEngine and clear
 * the flags; Add and Update also bring oldData up to date. The SqlCommands variants append the
 * same text to caller-owned transactions and parameters lists instead of running it. When
 * ClsFenmevik.replicationActive and this class's replicationActive are both true, each statement
 * is also handed to Replicate or ReplicateSqlCommands.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data.SqlClient;
using System.IO;
using System.Net.Mail;
using System.Data;

public static partial class ClsFenmevik
{
    public partial class ClsBranch_disable_enable
    {

        /// <summary>
        /// Works as a per-class switch. Replication runs only when this and
        /// ClsFenmevik.replicationActive are both true.
        /// </summary>
        public static bool replicationActive = true;

        /// <summary>
        /// Each property returns the column name exactly as it appears in the SQL, so it can be
        /// passed as colName to GetNext, GetPrevious, GetFirst and GetLast.
        /// </summary>
        public static class Column_Names
        {
            public static string brendis_br_id { get { return "brendis_br_id"; } }
            public static string brendis_Is_disabled { get { return "brendis_Is_disabled"; } }
            public static string brendis_status_sent_date { get { return "brendis_status_sent_date"; } }
            public static string brendis_acknowledgement_status { get { return "brendis_acknowledgement_status"; } }
            public static string brendis_acknowledgement_date { get { return "brendis_acknowledgement_date"; } }
            public static string brendis_status { get { return "brendis_status"; } }
        }
        /// <summary>
        /// Holds the last loaded or saved values. Its defaults match what the loaders store for
        /// NULL in non-nullable columns: 0, and default(DateTime), which equals DateTime.MinValue.
        /// </summary>
        [Serializable]
        private class OldData
        {
            public long brendis_br_id = 0;
            public byte brendis_Is_disabled = 0;
            public DateTime brendis_status_sent_date = default;
            public byte brendis_acknowledgement_status = 0;
            public DateTime? brendis_acknowledgement_date = default;
            public byte? brendis_status = default;
        }

        /// <summary>
        /// Loads a separate instance for the row whose key equals this instance's df_brendis_br_id,
        /// leaving this one unchanged. If no row is found it returns true with null. If an
        /// exception is caught it returns false with null, unless debugExceptionsMode rethrows it.
        /// </summary>
        public bool GetRecord(out ClsBranch_disable_enable branch_disable_enable)
        {
            string cmd = " WHERE ";

            {
                cmd += "brendis_br_id='" + df_brendis_br_id.ToString() + "' AND ";
            }

            {
                // Drops the trailing five-character  AND, which leaves  WHERE brendis_br_id='7'
                // for key 7.
                cmd = cmd.Substring(0, cmd.Length - 5);
            }

            {
                // This constructor raises brendis_br_id_changed; ResetChangesFlags clears it again
                // once the row has been read.
                branch_disable_enable = new ClsBranch_disable_enable(df_brendis_br_id);
            }

            {
                string sqlCommand = @"SELECT * FROM [branch_disable_enable]" + cmd;
                try
                {
                    var sqlEngine = new GenericDBEngine.SqlEngine(connectionString);

                    // A false from ReadData becomes an exception, so it takes the same path as any
                    // other failure.
                    if (!sqlEngine.ReadData(sqlCommand, out SqlDataReader sqlReader)) throw new Exception("Error in Get function");

                    if (sqlReader.Read())
                    {

                        {
                            // Missing values become 0, default(DateTime) or null, the same values
                            // OldData starts with.
                            if (!Convert.IsDBNull(sqlReader["brendis_br_id"]))
                            {
                                branch_disable_enable.brendis_br_id = Convert.ToInt64(sqlReader["brendis_br_id"].ToString());
                            }
                            else
                            {
                                branch_disable_enable.brendis_br_id = 0;
                            }
                            // The br_id setter leaves oldData alone, so this line is what records
                            // the key that Update later uses.
                            branch_disable_enable.oldData.brendis_br_id = branch_disable_enable.brendis_br_id;
                        }

                        {
                            if (!Convert.IsDBNull(sqlReader["brendis_Is_disabled"]))
                            {
                                branch_disable_enable.brendis_Is_disabled = Convert.ToByte(sqlReader["brendis_Is_disabled"].ToString());
                            }
                            else
                            {
                                branch_disable_enable.brendis_Is_disabled = 0;
                            }
                            branch_disable_enable.oldData.brendis_Is_disabled = branch_disable_enable.brendis_Is_disabled;
                        }

                        {
                            if (!Convert.IsDBNull(sqlReader["brendis_status_sent_date"]))
                            {
                                branch_disable_enable.brendis_status_sent_date = Convert.ToDateTime(sqlReader["brendis_status_sent_date"].ToString());
                            }
                            else
                            {
                                branch_disable_enable.brendis_status_sent_date = default(DateTime);
                            }
                            branch_disable_enable.oldData.brendis_status_sent_date = branch_disable_enable.brendis_status_sent_date;
                        }

                        {
                            if (!Convert.IsDBNull(sqlReader["brendis_acknowledgement_status"]))
                            {
                                branch_disable_enable.brendis_acknowledgement_status = Convert.ToByte(sqlReader["brendis_acknowledgement_status"].ToString());
                            }
                            else
                            {
                                branch_disable_enable.brendis_acknowledgement_status = 0;
                            }
                            branch_disable_enable.oldData.brendis_acknowledgement_status = branch_disable_enable.brendis_acknowledgement_status;
                        }

                        {
                            if (!Convert.IsDBNull(sqlReader["brendis_acknowledgement_date"]))
                            {
                                branch_disable_enable.brendis_acknowledgement_date = Convert.ToDateTime(sqlReader["brendis_acknowledgement_date"].ToString());
                            }
                            else
                            {
                                branch_disable_enable.brendis_acknowledgement_date = null;
                            }
                            branch_disable_enable.oldData.brendis_acknowledgement_date = branch_disable_enable.brendis_acknowledgement_date;
                        }

                        {
                            if (!Convert.IsDBNull(sqlReader["brendis_status"]))
                            {
                                branch_disable_enable.brendis_status = Convert.ToByte(sqlReader["brendis_status"].ToString());
                            }
                            else
                            {
                                branch_disable_enable.brendis_status = null;
                            }
                            branch_disable_enable.oldData.brendis_status = branch_disable_enable.brendis_status;
                        }

                        branch_disable_enable.ResetChangesFlags();
                    }
                    else
                    {
                        // No matching row gives a null result while the method still returns true.
                        branch_disable_enable = null;
                    }

                    sqlReader.Close();
                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode) MessageBox.Show(e.Message);
                    if (debugExceptionsMode) throw e;
                }
            }

            // Reached only after the catch has handled an exception; the success paths return
            // inside the try.
            branch_disable_enable = null;
            return false;

        }

        /// <summary>
        /// Fills a list with one new instance per row matching condition, which is appended after
        /// WHERE as raw SQL. No match gives an empty list and true. When an exception is caught the
        /// method returns false, and the list keeps any rows added before the failure.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList branch_disable_enableRecords)
        {

            branch_disable_enableRecords = new ArrayList();

            ClsBranch_disable_enable sqlData;

            string sqlCommand = @"SELECT * FROM [branch_disable_enable]";

            sqlCommand += " WHERE " + condition;
            try
            {
                // Uses sqlEngine rather than opening a new engine from connectionString as
                // GetRecord(condition) does.
                if (!sqlEngine.ReadData(sqlCommand, out SqlDataReader sqlReader))
                    throw new Exception("Error in Get function");

                while (sqlReader.Read())
                {
                    sqlData = new ClsBranch_disable_enable();

                    {
                        if (!Convert.IsDBNull(sqlReader["brendis_br_id"]))
                        {
                            sqlData.brendis_br_id = Convert.ToInt64(sqlReader["brendis_br_id"].ToString());
                        }
                        else
                        {
                            sqlData.brendis_br_id = 0;
                        }
                        sqlData.oldData.brendis_br_id = sqlData.brendis_br_id;
                    }

                    {
                        if (!Convert.IsDBNull(sqlReader["brendis_Is_disabled"]))
                        {
                            sqlData.brendis_Is_disabled = Convert.ToByte(sqlReader["brendis_Is_disabled"].ToString());
                        }
                        else
                        {
                            sqlData.brendis_Is_disabled = 0;
                        }
                        sqlData.oldData.brendis_Is_disabled = sqlData.brendis_Is_disabled;
                    }

                    {
                        if (!Convert.IsDBNull(sqlReader["brendis_status_sent_date"]))
                        {
                            sqlData.brendis_status_sent_date = Convert.ToDateTime(sqlReader["brendis_status_sent_date"].ToString());
                        }
                        else
                        {
                            sqlData.brendis_status_sent_date = default(DateTime);
                        }
                        sqlData.oldData.brendis_status_sent_date = sqlData.brendis_status_sent_date;
                    }

                    {
                        if (!Convert.IsDBNull(sqlReader["brendis_acknowledgement_status"]))
                        {
                            sqlData.brendis_acknowledgement_status = Convert.ToByte(sqlReader["brendis_acknowledgement_status"].ToString());
                        }
                        else
                        {
                            sqlData.brendis_acknowledgement_status = 0;
                        }
                        sqlData.oldData.brendis_acknowledgement_status = sqlData.brendis_acknowledgement_status;
                    }

                    {
                        if (!Convert.IsDBNull(sqlReader["brendis_acknowledgement_date"]))
                        {
                            sqlData.brendis_acknowledgement_date = Convert.ToDateTime(sqlReader["brendis_acknowledgement_date"].ToString());
                        }
                        else
                        {
                            sqlData.brendis_acknowledgement_date = null;
                        }
                        sqlData.oldData.brendis_acknowledgement_date = sqlData.brendis_acknowledgement_date;
                    }

                    {
                        if (!Convert.IsDBNull(sqlReader["brendis_status"]))
                        {
                            sqlData.brendis_status = Convert.ToByte(sqlReader["brendis_status"].ToString());
                        }
                        else
                        {
                            sqlData.brendis_status = null;
                        }
                        sqlData.oldData.brendis_status = sqlData.brendis_status;
                    }

                    // The setters raised flags while loading; clearing them before the record is
                    // listed makes it look unchanged.
                    sqlData.ResetChangesFlags();
                    branch_disable_enableRecords.Add(sqlData);
                }

                sqlReader.Close();
                return true;
            }
            catch (Exception e)
            {
                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw e;
            }

            return false;
        }

        /// <summary>
        /// Works like GetRecords with no WHERE clause and returns every row of the table. With no
        /// ORDER BY, the row order is whatever the server returns.
        /// </summary>
        public bool GetAll(out ArrayList branch_disable_enableRecords)
        {

            branch_disable_enableRecords = new ArrayList();

            ClsBranch_disable_enable sqlData;

            string sqlCommand = @"SELECT * FROM [branch_disable_enable]";
            try
            {
                if (!sqlEngine.ReadData(sqlCommand, out SqlDataReader sqlReader))
                    throw new Exception("Error in Get function");

                while (sqlReader.Read())
                {
                    sqlData = new ClsBranch_disable_enable();

                    {
                        if (!Convert.IsDBNull(sqlReader["brendis_br_id"]))
                        {
                            sqlData.brendis_br_id = Convert.ToInt64(sqlReader["brendis_br_id"].ToString());
                        }
                        else
                        {
                            sqlData.brendis_br_id = 0;
                        }
                        sqlData.oldData.brendis_br_id = sqlData.brendis_br_id;
                    }

                    {
                        if (!Convert.IsDBNull(sqlReader["brendis_Is_disabled"]))
                        {
                            sqlData.brendis_Is_disabled = Convert.ToByte(sqlReader["brendis_Is_disabled"].ToString());
                        }
                        else
                        {
                            sqlData.brendis_Is_disabled = 0;
                        }
                        sqlData.oldData.brendis_Is_disabled = sqlData.brendis_Is_disabled;
                    }

                    {
                        if (!Convert.IsDBNull(sqlReader["brendis_status_sent_date"]))
                        {
                            sqlData.brendis_status_sent_date = Convert.ToDateTime(sqlReader["brendis_status_sent_date"].ToString());
                        }
                        else
                        {
                            sqlData.brendis_status_sent_date = default(DateTime);
                        }
                        sqlData.oldData.brendis_status_sent_date = sqlData.brendis_status_sent_date;
                    }

                    {
                        if (!Convert.IsDBNull(sqlReader["brendis_acknowledgement_status"]))
                        {
                            sqlData.brendis_acknowledgement_status = Convert.ToByte(sqlReader["brendis_acknowledgement_status"].ToString());
                        }
                        else
                        {
                            sqlData.brendis_acknowledgement_status = 0;
                        }
                        sqlData.oldData.brendis_acknowledgement_status = sqlData.brendis_acknowledgement_status;
                    }

                    {
                        if (!Convert.IsDBNull(sqlReader["brendis_acknowledgement_date"]))
                        {
                            sqlData.brendis_acknowledgement_date = Convert.ToDateTime(sqlReader["brendis_acknowledgement_date"].ToString());
                        }
                        else
                        {
                            sqlData.brendis_acknowledgement_date = null;
                        }
                        sqlData.oldData.brendis_acknowledgement_date = sqlData.brendis_acknowledgement_date;
                    }

                    {
                        if (!Convert.IsDBNull(sqlReader["brendis_status"]))
                        {
                            sqlData.brendis_status = Convert.ToByte(sqlReader["brendis_status"].ToString());
                        }
                        else
                        {
                            sqlData.brendis_status = null;
                        }
                        sqlData.oldData.brendis_status = sqlData.brendis_status;
                    }

                    sqlData.ResetChangesFlags();
                    branch_disable_enableRecords.Add(sqlData);
                }

                sqlReader.Close();

                if (branch_disable_enableRecords.Count == 0)
                {
                    sqlData = null;
                }

                return true;
            }
            catch (Exception e)
            {
                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw e;
            }

            return false;
        }

        /// <summary>
        /// Finds the row with the smallest colName value above cmpValue. For brendis_br_id and 5
        /// the condition is brendis_br_id&gt;'5' ORDER BY brendis_br_id, and GetRecord(condition)
        /// keeps the first row. No such row gives true with null.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsBranch_disable_enable nextRecord)
        {
            return GetRecord("" + colName + ">'" + cmpValue + "' ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// sqlCondition is joined with AND but has no parentheses. Because SQL binds AND tighter
        /// than OR, an OR inside it applies to the whole condition rather than only to
        /// sqlCondition.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsBranch_disable_enable nextRecord)
        {
            return GetRecord("" + colName + ">'" + cmpValue + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }


        /// <summary>
        /// Mirrors GetNext by using &lt; with DESC, which picks the largest value below cmpValue.
        /// For example, brendis_br_id&lt;'5' ORDER BY brendis_br_id DESC returns the row just
        /// before key 5.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsBranch_disable_enable prevRecord)
        {
            return GetRecord("" + colName + "<'" + cmpValue + "' ORDER BY " + colName + " DESC", out prevRecord);
        }


        /// <summary>
        /// The same caution about OR inside sqlCondition applies here as in the GetNext overload.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsBranch_disable_enable prevRecord)
        {
            return GetRecord("" + colName + "<'" + cmpValue + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Reads the row with the smallest colName value through sqlEngine and GetRecord(reader). A
        /// failed ReadData returns false with null; an empty table returns true with null.
        /// </summary>
        public bool GetFirst(string colName, out ClsBranch_disable_enable firstRecord)
        {
            firstRecord = null;

            if (!sqlEngine.ReadData("SELECT * FROM [branch_disable_enable] ORDER BY " + colName, out SqlDataReader sqlReader)) { return false; }
            else
            {
                // A false from GetRecord becomes an exception that nothing here catches. It
                // therefore reaches the caller instead of a false result, and the reader is not
                // closed on that path.
                if (!GetRecord(sqlReader, out firstRecord)) throw new Exception("Error in Get function");
                 sqlReader.Close();
                 return true;
            }
        }

        /// <summary>
        /// sqlCondition goes straight after WHERE and before ORDER BY, so it may not contain its
        /// own ORDER BY.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsBranch_disable_enable firstRecord)
        {
            firstRecord = null;

            if (!sqlEngine.ReadData("SELECT * FROM [branch_disable_enable] WHERE " + sqlCondition + " ORDER BY " + colName, out SqlDataReader sqlReader)) { return false; }
            else
            {
                if (!GetRecord(sqlReader, out firstRecord)) throw new Exception("Error in Get function");
                sqlReader.Close();
                return true;
            }
        }

        /// <summary>
        /// Like GetFirst but ordered DESC, so the first row read holds the largest colName value.
        /// </summary>
        public bool GetLast(string colName, out ClsBranch_disable_enable lastRecord)
        {
            lastRecord = null;
            if (!sqlEngine.ReadData("SELECT * FROM [branch_disable_enable] ORDER BY " + colName + " DESC", out SqlDataReader sqlReader)) { return false; }
            else
            {
                if (!GetRecord(sqlReader, out lastRecord)) throw new Exception("Error in Get function");
                sqlReader.Close();
                return true;
            }
        }

        public bool GetLast(string colName, string sqlCondition, out ClsBranch_disable_enable lastRecord)
        {
            lastRecord = null;
            if (!sqlEngine.ReadData("SELECT * FROM [branch_disable_enable] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out SqlDataReader sqlReader)) { return false; }
            else
            {
                if (!GetRecord(sqlReader, out lastRecord)) throw new Exception("Error in Get function");
                sqlReader.Close();
                return true;
            }
        }


        /// <summary>
        /// Inserts a row containing only the columns whose flag is set, and leaves the other
        /// columns to the database. For example, with brendis_br_id 12 and brendis_Is_disabled 1
        /// set, the statement is INSERT INTO [branch_disable_enable]
        /// (brendis_br_id,brendis_Is_disabled) VALUES (N'12',N'1').
        /// </summary>
        public bool Add()
        {
            string sqlCommand, columns = "", values = "";
            ArrayList sqlArgs = new ArrayList();


            {
                if (brendis_br_id_changed)
                {
                    columns += "brendis_br_id,";
                    // Every value, including a number, is sent as an N'' text literal and left to
                    // the server to convert to the column type.
                    values += "N'" + brendis_br_id.ToString() + "',";
                }
            }
            {
                if (brendis_Is_disabled_changed)
                {
                    columns += "brendis_Is_disabled,";
                    values += "N'" + brendis_Is_disabled.ToString() + "',";
                }
            }
            {
                if (brendis_status_sent_date_changed)
                {
                    columns += "brendis_status_sent_date,";
                    // Dates are written with a fixed invariant pattern, so the text does not
                    // depend on the machine's culture, unlike the culture-based parse in the
                    // readers.
                    values += "N'" + brendis_status_sent_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                }
            }
            {
                if (brendis_acknowledgement_status_changed)
                {
                    columns += "brendis_acknowledgement_status,";
                    values += "N'" + brendis_acknowledgement_status.ToString() + "',";
                }
            }
            {
                if (brendis_acknowledgement_date_changed)
                {
                    columns += "brendis_acknowledgement_date,";
                    // A null date is written as the bare keyword null rather than as a quoted
                    // value.
                    values += brendis_acknowledgement_date == null ? "null," : "N'" + brendis_acknowledgement_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                }
            }
            {
                if (brendis_status_changed)
                {
                    columns += "brendis_status,";
                    values += brendis_status == null ? "null," : "N'" + brendis_status.ToString() + "',";
                }
            }

            // When no flag is set there is nothing to insert, so the method reports success
            // without touching the database.
            if (columns == "")
            {
                return true;
            }

            // Drops the trailing comma from both lists so the column and value counts stay paired.
            columns = columns.Substring(0, columns.Length - 1);
            values = values.Substring(0, values.Length - 1);

            sqlCommand = @"INSERT INTO [branch_disable_enable] (" + columns + ") VALUES (" + values + ")";
            try
            {
                if (sqlArgs.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(sqlCommand)) throw new Exception("Error in Add function, can not execute sql statement");
                }
                else
                {
                    if (!sqlEngine.NonQueryCommand(sqlCommand, sqlArgs)) throw new Exception("Error in Add function, can not execute sql statement");
                }

                // The snapshot is updated only after the insert has succeeded, so a later Update
                // targets the key just inserted.
                oldData.brendis_br_id = brendis_br_id;
                oldData.brendis_Is_disabled = brendis_Is_disabled;
                oldData.brendis_status_sent_date = brendis_status_sent_date;
                oldData.brendis_acknowledgement_status = brendis_acknowledgement_status;
                oldData.brendis_acknowledgement_date = brendis_acknowledgement_date;
                oldData.brendis_status = brendis_status;

                // With the flags cleared, a second Add with no new assignments returns true
                // without inserting a duplicate row.
                ResetChangesFlags();
                // Replication receives the same statement text after the local insert, and only
                // when both switches are on.
                if (ClsFenmevik.replicationActive && replicationActive)
                    if (sqlArgs.Count == 0)
                        Replicate(sqlCommand);
                    else
                        Replicate(sqlCommand, sqlArgs);

                return true;
            }
            catch (Exception e)
            {
                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw e;
            }

        return false;
        }

        /// <summary>
        /// Builds the same INSERT as Add but runs nothing. It appends the SQL to transactions and
        /// an argument list to parameters, so position i in one matches position i in the other.
        /// When no flag is set it returns true and adds nothing.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlCommand, columns = "", values = "";
            ArrayList sqlArgs = new ArrayList();


            {
                if (brendis_br_id_changed)
                {
                    columns += "brendis_br_id,";
                    values += "N'" + brendis_br_id.ToString() + "',";
                }
            }
            {
                if (brendis_Is_disabled_changed)
                {
                    columns += "brendis_Is_disabled,";
                    values += "N'" + brendis_Is_disabled.ToString() + "',";
                }
            }
            {
                if (brendis_status_sent_date_changed)
                {
                    columns += "brendis_status_sent_date,";
                    values += "N'" + brendis_status_sent_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                }
            }
            {
                if (brendis_acknowledgement_status_changed)
                {
                    columns += "brendis_acknowledgement_status,";
                    values += "N'" + brendis_acknowledgement_status.ToString() + "',";
                }
            }
            {
                if (brendis_acknowledgement_date_changed)
                {
                    columns += "brendis_acknowledgement_date,";
                    values += brendis_acknowledgement_date == null ? "null," : "N'" + brendis_acknowledgement_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                }
            }
            {
                if (brendis_status_changed)
                {
                    columns += "brendis_status,";
                    values += brendis_status == null ? "null," : "N'" + brendis_status.ToString() + "',";
                }
            }

            if (columns == "")
            {
                return true;
            }

            columns = columns.Substring(0, columns.Length - 1);
            values = values.Substring(0, values.Length - 1);

            sqlCommand = @"INSERT INTO [branch_disable_enable] (" + columns + ") VALUES (" + values + ")";

            transactions.Add(sqlCommand);
            parameters.Add(sqlArgs);

            // The snapshot and flags are updated when the command is queued. After this call the
            // object reports no changes whether or not the caller ever runs the batch.
            oldData.brendis_br_id = brendis_br_id;
            oldData.brendis_Is_disabled = brendis_Is_disabled;
            oldData.brendis_status_sent_date = brendis_status_sent_date;
            oldData.brendis_acknowledgement_status = brendis_acknowledgement_status;
            oldData.brendis_acknowledgement_date = brendis_acknowledgement_date;
            oldData.brendis_status = brendis_status;

            ResetChangesFlags();
            // ReplicateSqlCommands receives the same lists by reference along with the statement.
            if (ClsFenmevik.replicationActive && replicationActive)
                if (sqlArgs.Count == 0)
                    ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
                else
                    ReplicateSqlCommands(sqlCommand, sqlArgs, ref transactions, ref parameters);

            return true;
        }


        /// <summary>
        /// Deletes by the current brendis_br_id, not by oldData as Update does. If the key was
        /// changed from 5 to 9 since loading, the statement targets brendis_br_id='9'.
        /// </summary>
        public bool Delete()
        {

            string sqlCommand = @"DELETE FROM [branch_disable_enable] WHERE ";

            {
                sqlCommand += "brendis_br_id='" + brendis_br_id.ToString() + "' AND ";
            }

            {
                // Cuts the trailing  AND, giving DELETE FROM [branch_disable_enable] WHERE
                // brendis_br_id='5' for key 5.
                sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);
            }
            try
            {
                if (!sqlEngine.NonQueryCommand(sqlCommand)) throw new Exception("Error in Delete function");

                // Only the flags are cleared; oldData still holds the deleted row's values.
                ResetChangesFlags();
                if (ClsFenmevik.replicationActive && replicationActive) Replicate(sqlCommand);
                return true;
            }
            catch (Exception e)
            {
                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw e;
            }

            return false;
        }

        /// <summary>
        /// Queues the DELETE instead of running it. An empty ArrayList goes to parameters so both
        /// lists stay aligned by index. Unlike Delete, this method leaves the change flags as they
        /// were.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {

            string sqlCommand = @"DELETE FROM [branch_disable_enable] WHERE ";

            {
                sqlCommand += "brendis_br_id='" + brendis_br_id.ToString() + "' AND ";
            }

            {
                sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);
            }
            try
            {

                transactions.Add(sqlCommand);
                parameters.Add(new ArrayList());
                if (ClsFenmevik.replicationActive && replicationActive) ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);

                return true;
            }
            catch (Exception e)
            {
                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw e;
            }

            return false;
        }

        /// <summary>
        /// Sends only the changed columns, taken from the backing fields, and finds the row by
        /// oldData.brendis_br_id. For example, a record loaded with key 5 and status 2, then given
        /// brendis_br_id = 9 and brendis_status = null, produces UPDATE [branch_disable_enable] SET
        /// brendis_br_id=N'9',brendis_status=null WHERE brendis_br_id='5'.
        /// </summary>
        public bool Update()
        {
            var sqlCommand = @"UPDATE [branch_disable_enable] SET ";

            ArrayList sqlArgs = new ArrayList();

            if (brendis_br_id_changed)
            {
                sqlCommand += "brendis_br_id=N'" + df_brendis_br_id.ToString() + "',";
            }
            if (brendis_Is_disabled_changed)
            {
                sqlCommand += "brendis_Is_disabled=N'" + df_brendis_Is_disabled.ToString() + "',";
            }
            if (brendis_status_sent_date_changed)
            {
                sqlCommand += "brendis_status_sent_date=N'" + df_brendis_status_sent_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
            }
            if (brendis_acknowledgement_status_changed)
            {
                sqlCommand += "brendis_acknowledgement_status=N'" + df_brendis_acknowledgement_status.ToString() + "',";
            }
            if (brendis_acknowledgement_date_changed)
            {
                // A null date becomes the bare keyword null, which clears the column instead of
                // writing a quoted value.
                if (df_brendis_acknowledgement_date == null)
                {
                    sqlCommand += "brendis_acknowledgement_date=null,";
                }
                else
                {
                    sqlCommand += "brendis_acknowledgement_date=N'" + df_brendis_acknowledgement_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                }
            }
            if (brendis_status_changed)
            {
                if (df_brendis_status == null)
                {
                    sqlCommand += "brendis_status=null,";
                }
                else
                {
                    // The byte? is concatenated directly, which writes its number, for example
                    // N'2'.
                    sqlCommand += "brendis_status=N'" + df_brendis_status + "',";
                }
            }

            // If the text still ends in SET, no flag was set, so there is nothing to send and the
            // method returns true.
            if (sqlCommand.EndsWith("SET ", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            // Removes the comma left by the last assignment before the WHERE clause is added.
            if (sqlCommand[sqlCommand.Length - 1] == ',')
                sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 1);

            var sqlCondition = @" WHERE ";

            // oldData holds the key as it was loaded or last saved. The br_id setter never changes
            // it, so a key change still finds the row under its old key.
            sqlCondition += "brendis_br_id='" + oldData.brendis_br_id.ToString() + "' AND ";
            sqlCondition = sqlCondition.Substring(0, sqlCondition.Length - 5);
            sqlCommand += sqlCondition;

            try
            {
                if (sqlArgs.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(sqlCommand)) throw new Exception("Error in Update function");
                }
                else
                {
                    if (!sqlEngine.NonQueryCommand(sqlCommand, sqlArgs)) throw new Exception("Error in Update function");
                }

                // Copied only after the update succeeds, so the next Update looks for the row
                // under its new key.
                oldData.brendis_br_id = brendis_br_id;
                oldData.brendis_Is_disabled = brendis_Is_disabled;
                oldData.brendis_status_sent_date = brendis_status_sent_date;
                oldData.brendis_acknowledgement_status = brendis_acknowledgement_status;
                oldData.brendis_acknowledgement_date = brendis_acknowledgement_date;
                oldData.brendis_status = brendis_status;

                // After this, a repeated Update with no new assignments stops at the SET check and
                // sends nothing.
                ResetChangesFlags();

                if (ClsFenmevik.replicationActive && replicationActive)
                    if (sqlArgs.Count == 0)
                        Replicate(sqlCommand);
                    else
                        Replicate(sqlCommand, sqlArgs);

                return true;
            }
            catch (Exception e)
            {
                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw e;
            }

            return false;
        }

        /// <summary>
        /// Queues the same UPDATE as Update without running it, appending to transactions and
        /// parameters at matching positions. The snapshot and flags change immediately, so a second
        /// call before the batch runs builds its WHERE from the new key and adds nothing when no
        /// further field was assigned.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            var sqlCommand = @"UPDATE [branch_disable_enable] SET ";

            ArrayList sqlArgs = new ArrayList();

            if (brendis_br_id_changed)
            {
                sqlCommand += "brendis_br_id=N'" + df_brendis_br_id.ToString() + "',";
            }
            if (brendis_Is_disabled_changed)
            {
                sqlCommand += "brendis_Is_disabled=N'" + df_brendis_Is_disabled.ToString() + "',";
            }
            if (brendis_status_sent_date_changed)
            {
                sqlCommand += "brendis_status_sent_date=N'" + df_brendis_status_sent_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
            }
            if (brendis_acknowledgement_status_changed)
            {
                sqlCommand += "brendis_acknowledgement_status=N'" + df_brendis_acknowledgement_status.ToString() + "',";
            }
            if (brendis_acknowledgement_date_changed)
            {
                if (df_brendis_acknowledgement_date == null)
                {
                    sqlCommand += "brendis_acknowledgement_date=null,";
                }
                else
                {
                    sqlCommand += "brendis_acknowledgement_date=N'" + df_brendis_acknowledgement_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                }
            }
            if (brendis_status_changed)
            {
                if (df_brendis_status == null)
                {
                    sqlCommand += "brendis_status=null,";
                }
                else
                {
                    sqlCommand += "brendis_status=N'" + df_brendis_status + "',";
                }
            }

            if (sqlCommand.EndsWith("SET ", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            if (sqlCommand[sqlCommand.Length - 1] == ',')
                sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 1);

            var sqlCondition = @" WHERE ";

            // The key comes from oldData as in Update, so a queued key change still targets the
            // row under its previous key.
            sqlCondition += "brendis_br_id='" + oldData.brendis_br_id.ToString() + "' AND ";
            sqlCondition = sqlCondition.Substring(0, sqlCondition.Length - 5);
            sqlCommand += sqlCondition;

            try
            {

                transactions.Add(sqlCommand);
                parameters.Add(sqlArgs);

                oldData.brendis_br_id = brendis_br_id;
                oldData.brendis_Is_disabled = brendis_Is_disabled;
                oldData.brendis_status_sent_date = brendis_status_sent_date;
                oldData.brendis_acknowledgement_status = brendis_acknowledgement_status;
                oldData.brendis_acknowledgement_date = brendis_acknowledgement_date;
                oldData.brendis_status = brendis_status;

                ResetChangesFlags();

                // Replication is queued into the same lists right after the local statement, so it
                // runs in the caller's batch order.
                if (ClsFenmevik.replicationActive && replicationActive)
                    if (sqlArgs.Count == 0)
                        ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
                    else
                        ReplicateSqlCommands(sqlCommand, sqlArgs, ref transactions, ref parameters);

                return true;
            }
            catch (Exception e)
            {
                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw e;
            }

            return false;
        }
    }
}
