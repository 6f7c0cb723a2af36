using System.Data.SqlClient;
using AlnoVex;

namespace Octopus.Tests
{
    /// <summary>
    /// Joins the data layers to the databases of the stand-in the way FormParent does at start.
    /// </summary>
    static class TestDatabase
    {
        static bool connected;

        public static void Connect()
        {
            if (connected) return;
            ClsFenmevik.ConnectionString = CGlobal.ConnectionString;
            ClsValdaren_db1_server.ConnectionString = CGlobal.GarvolinServerConnectionString;
            IdGen.IsOctopus = true;
            IdGen.Initialize(ClsFenmevik.ConnectionString, ClsValdaren_db1_server.ConnectionString, 1);
            connected = true;
        }

        /// <summary>
        /// The first value of a query on the local database, with its parameters.
        /// </summary>
        public static object Scalar(string sql, params (string, object)[] args)
        {
            using (var connection = new SqlConnection(CGlobal.ConnectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                foreach (var (name, value) in args) command.Parameters.AddWithValue(name, value);
                connection.Open();
                return command.ExecuteScalar();
            }
        }
    }
}
