/*
 * Wraps ADO.NET calls against one stored connection string: data readers, filled DataTables,
 * non-queries and scalar reads, plus typed helpers built on top of them. The ArrayList reader goes
 * through the DataTable overload, DataExists goes through the SqlDataReader overload, and
 * GetTopRecordID, ReadDate and ReadInteger go through ExecuteScalar, so they all share Fail's
 * logging. The connection string is the only state kept, so the methods can be called in any
 * order.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GenericDBEngine
{
    /// <summary>
    /// Runs the SQL text the data classes build against one connection string. Every call opens
    /// its own connection; a failure is logged to the console and answered with false (or null),
    /// so the callers decide whether to throw.
    /// </summary>
    public class SqlEngine
    {
        public string ConnectionString { get; }

        public SqlEngine(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>
        /// The reader owns its connection: closing the reader closes the connection.
        /// </summary>
        public bool ReadData(string sql, out SqlDataReader reader)
        {
            // The reader is cleared first so that a caller who gets false also sees a null reader.
            reader = null;
            // No using block here, because on success the connection must outlive this method. The
            // reader closes it through CommandBehavior.CloseConnection, and the catch disposes it
            // when opening or executing fails.
            SqlConnection connection = new SqlConnection(ConnectionString);
            try
            {
                connection.Open();
                reader = new SqlCommand(sql, connection).ExecuteReader(CommandBehavior.CloseConnection);
                return true;
            }
            catch (Exception ex)
            {
                Fail(sql, ex);
                connection.Dispose();
                return false;
            }
        }

        public bool ReadData(string sql, out DataTable table)
        {
            // The table is made before the try, so on failure the caller still gets an empty table
            // rather than null.
            table = new DataTable();
            try
            {
                using (SqlDataAdapter adapter = new SqlDataAdapter(sql, ConnectionString))
                    adapter.Fill(table);
                return true;
            }
            catch (Exception ex)
            {
                Fail(sql, ex);
                return false;
            }
        }

        /// <summary>
        /// A one-column result adds the values themselves; wider rows are added as DataRowView so
        /// that list controls can bind their columns by name.
        /// </summary>
        public bool ReadData(string sql, ref ArrayList rows)
        {
            DataTable table;
            if (!ReadData(sql, out table))
                return false;
            // The rows are appended to whatever the list already holds. For example, "SELECT name
            // FROM t" over 3 rows adds 3 plain values, while "SELECT id, name FROM t" adds 3
            // DataRowView objects.
            foreach (DataRowView row in table.DefaultView)
                rows.Add(table.Columns.Count == 1 ? row[0] : row);
            return true;
        }

        public bool NonQueryCommand(string sql)
        {
            return NonQueryCommand(sql, null);
        }

        public bool NonQueryCommand(string sql, ArrayList sqlParameters)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    // Each list item is cast to SqlParameter. Any other item type throws inside
                    // the try, so the call is logged and answers false.
                    if (sqlParameters != null)
                        foreach (SqlParameter parameter in sqlParameters)
                            command.Parameters.Add(parameter);
                    connection.Open();
                    command.ExecuteNonQuery();
                    // This detaches the caller's SqlParameter objects from this command so the
                    // same list can be passed to a later call. A SqlParameter can belong to only
                    // one parameter collection at a time.
                    command.Parameters.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                Fail(sql, ex);
                return false;
            }
        }

        public bool DataExists(string sql, out bool exists)
        {
            exists = false;
            SqlDataReader reader;
            if (!ReadData(sql, out reader))
                return false;
            // Disposing the reader also closes its connection. The answer is true when the query
            // returns at least one row.
            using (reader)
                exists = reader.Read();
            return true;
        }

        public object ExecuteScalar(string sql)
        {
            return ExecuteScalar(sql, null);
        }

        public object ExecuteScalar(string sql, ArrayList sqlParameters)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    if (sqlParameters != null)
                        foreach (SqlParameter parameter in sqlParameters)
                            command.Parameters.Add(parameter);
                    connection.Open();
                    // ADO.NET gives null when the query returns no rows and DBNull.Value when the
                    // first cell holds SQL NULL. The catch below also gives null.
                    object result = command.ExecuteScalar();
                    command.Parameters.Clear();
                    return result;
                }
            }
            catch (Exception ex)
            {
                Fail(sql, ex);
                return null;
            }
        }

        /// <summary>
        /// The highest value of the column, or 0 for an empty table.
        /// </summary>
        public bool GetTopRecordID(string table, string column, ref long id)
        {
            object top = ExecuteScalar("SELECT MAX(" + column + ") FROM " + table);
            // MAX over an empty table returns one row holding NULL, which arrives as DBNull and
            // becomes 0. With ids 5 and 9 in the table, id becomes 9.
            if (top == null)
                return false;
            id = top == DBNull.Value ? 0 : Convert.ToInt64(top);
            return true;
        }

        public bool GetTopRecordID(string table, string column, ref int id)
        {
            // The caller's id is only overwritten after a successful read, so on false it keeps
            // its old value.
            long top = id;
            if (!GetTopRecordID(table, column, ref top))
                return false;
            id = (int)top;
            return true;
        }

        public bool ReadDate(string sql, out DateTime date)
        {
            object value = ExecuteScalar(sql);
            // A DBNull result gives DateTime.MinValue and still returns true, because the query
            // ran. The answer is false only when ExecuteScalar returned null.
            date = value == null || value == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(value);
            return value != null;
        }

        public bool ReadInteger(string sql, out int number)
        {
            object value = ExecuteScalar(sql);
            // Same rule as ReadDate: a DBNull result gives 0 and returns true, and a null result
            // returns false.
            number = value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
            return value != null;
        }

        private static void Fail(string sql, Exception ex)
        {
            Console.Error.WriteLine("SqlEngine: " + ex.Message + Environment.NewLine + sql);
        }
    }
}
