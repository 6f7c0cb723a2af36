// SqlServer: a stand-in for Microsoft SQL Server, for the tests and runs of Octopus on a machine
// where SQL Server can't be had. It listens on 127.0.0.1 and speaks enough of TDS (Tds.cs) for the
// System.Data.SqlClient the program uses, rewrites the T-SQL the program sends into SQLite's dialect
// (Translator.cs) and runs it with SQLite through Microsoft.Data.Sqlite (Database.cs): one SQLite
// file per database (Initial Catalog), made from db/<Catalog>.sql and db/<Catalog>.data.sql.
//
//   dotnet SqlServer.dll [--port 1433] [--db DIR] [--data DIR]
//     --db      the folder of the T-SQL scripts (default: the repository's db/, found from this
//               program's folder or the current folder)
//     --data    the folder of the SQLite files (default: stubs/SqlServer/data/); delete it to reset
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

static class Program
{
    static int Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        int port = 1433;
        string db = null, data = null;
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "--port" when i + 1 < args.Length: port = int.Parse(args[++i]); break;
                case "--db" when i + 1 < args.Length: db = args[++i]; break;
                case "--data" when i + 1 < args.Length: data = args[++i]; break;
                default:
                    Console.Error.WriteLine("usage: SqlServer [--port 1433] [--db DIR] [--data DIR]");
                    return 2;
            }
        }
        string repo = FindRepo();
        Catalog.DbDir = Path.GetFullPath(db ?? Path.Combine(repo ?? ".", "db"));
        Catalog.DataDir = Path.GetFullPath(data ?? Path.Combine(repo ?? ".", "stubs", "SqlServer", "data"));
        Directory.CreateDirectory(Catalog.DataDir);

        // make (or open) every database of db/ now, so that a script that does not load shows at once
        foreach (var name in Catalog.Scripts())
        {
            try { Catalog.Open(name); }
            catch (SqlError e) { Console.Error.WriteLine($"database {name}: {e.Message}"); }
        }

        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"listening on 127.0.0.1:{port}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            new Thread(new TdsSession(client).Run) { IsBackground = true }.Start();
        }
    }

    // the repository: the folder holding db/ and stubs/, above this program's folder or the current one
    static string FindRepo()
    {
        foreach (var start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
            for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                if (Directory.Exists(Path.Combine(d.FullName, "db")) && Directory.Exists(Path.Combine(d.FullName, "stubs")))
                    return d.FullName;
        return null;
    }
}
