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
    }
}
