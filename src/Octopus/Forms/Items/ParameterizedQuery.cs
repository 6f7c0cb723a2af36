using System.Data;
using System.Data.SqlClient;

namespace Octopus.Forms.Items
{
    /// <summary>
    /// Reads the rows of a query these forms add; its values go in as parameters.
    /// </summary>
    internal static class ParameterizedQuery
    {
        public static DataTable Read(string sql, params SqlParameter[] parameters)
        {
            DataTable table = new DataTable();
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, ClsFenmevik.ConnectionString))
            {
                adapter.SelectCommand.Parameters.AddRange(parameters);
                adapter.Fill(table);
            }
            return table;
        }
    }
}
