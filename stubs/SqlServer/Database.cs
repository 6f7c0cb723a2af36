// Part of the SQL Server stand-in (see Program.cs): the databases and the statement runner.
// Catalog: one SQLite file per Initial Catalog, made from db/<Catalog>.sql and db/<Catalog>.data.sql
// when it does not exist yet; it also keeps the schema's procedures and functions (their T-SQL
// text is stored in the table _tsql_modules of the file). Engine: one per client connection; runs
// a batch statement by statement (the small interpreter for SET, IF, BEGIN/END, EXEC and
// transactions), hands plain statements to SQLite and returns typed results.
using System.Data;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

interface ISink
{
    void Result(List<OutCol> cols, List<object[]> rows);
    void Done(byte cmd, long count, bool counted);
    void Tran(byte env);   // 8 begin, 9 commit, 10 rollback
}

sealed class NullSink : ISink
{
    public static readonly NullSink Instance = new();
    public void Result(List<OutCol> cols, List<object[]> rows) { }
    public void Done(byte cmd, long count, bool counted) { }
    public void Tran(byte env) { }
}

sealed class OutCol { public string Name; public SqlType Type; }
sealed class Param { public string Name; public SqlType Type; public object Value; public bool Output; }
sealed class Var { public SqlType Type; public object Value = DBNull.Value; }

sealed class Frame
{
    public readonly Dictionary<string, Var> Vars = new(StringComparer.OrdinalIgnoreCase);
    public Var Find(string n) => Vars.TryGetValue(n, out var v) ? v : null;
}

sealed class ColInfo { public string Name; public SqlType Type; public bool Identity; }

sealed class TableInfo
{
    public string Name;
    public List<ColInfo> Cols = new();
    public ColInfo Identity;
    public ColInfo Column(string n) => Cols.FirstOrDefault(c => c.Name.Equals(n, StringComparison.OrdinalIgnoreCase));
}

sealed class Schema
{
    public readonly Dictionary<string, TableInfo> Tables = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, SqlType> byColumn = new(StringComparer.OrdinalIgnoreCase);

    // the type of a column by its name alone (null when tables disagree about it)
    public SqlType ColType(string col) => byColumn.TryGetValue(col, out var t) ? t : null;

    public static Schema Load(SqliteConnection c, string db)
    {
        var s = new Schema();
        var names = new List<string>();
        using (var cmd = c.CreateCommand())
        {
            cmd.CommandText = $"SELECT name FROM {db}.sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite%'";
            using var r = cmd.ExecuteReader();
            while (r.Read()) names.Add(r.GetString(0));
        }
        var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        foreach (var name in names)
        {
            var t = new TableInfo { Name = name };
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = $"PRAGMA {db}.table_info({Translator.Quote(name)})";
                using var r = cmd.ExecuteReader();
                while (r.Read())
                    t.Cols.Add(new ColInfo { Name = r.GetString(1), Type = SqlType.Parse(r.IsDBNull(2) ? null : r.GetString(2)) });
            }
            s.Tables[name] = t;
            if (name.StartsWith("_tsql")) continue;
            foreach (var col in t.Cols)
            {
                if (col.Type == null) continue;
                if (!seen.Add(col.Name))
                {
                    var old = s.ColType(col.Name);
                    if (old != null && (old.K != col.Type.K || old.Scale != col.Type.Scale)) s.byColumn[col.Name] = null;
                    continue;
                }
                s.byColumn[col.Name] = col.Type;
            }
        }
        using (var cmd = c.CreateCommand())
        {
            cmd.CommandText = $"SELECT name, tbl_name FROM {db}.sqlite_master WHERE type = 'trigger' AND name LIKE 'identity|%'";
            using var r = cmd.ExecuteReader();
            while (r.Read())
                if (s.Tables.TryGetValue(r.GetString(1), out var t))
                {
                    var col = t.Column(r.GetString(0).Split('|')[2]);
                    if (col != null) { col.Identity = true; t.Identity = col; }
                }
        }
        return s;
    }
}

sealed class Module
{
    public string Name, Kind, Source;   // Kind: P or FN
    public Parser.ModuleHeader Header;
    public List<Tok> Inline;            // a function whose body is one RETURN expression

    public static Module From(string name, string kind, string source)
    {
        var m = new Module { Name = name, Kind = kind, Source = source, Header = Parser.ParseModule(source) };
        var body = m.Header.Body;
        if (kind == "FN" && body.Count == 1 && body[0] is BlockStmt b && b.Body.Count == 1) body = b.Body;
        if (kind == "FN" && body.Count == 1 && body[0] is ReturnStmt r && r.Expr != null) m.Inline = r.Expr;
        return m;
    }
}

sealed class Catalog
{
    public static string DbDir, DataDir;
    static readonly Dictionary<string, Catalog> all = new(StringComparer.OrdinalIgnoreCase);
    static readonly object gate = new();

    public readonly string Name, File;
    public volatile Schema Schema;
    readonly Dictionary<string, Module> modules = new(StringComparer.OrdinalIgnoreCase);

    Catalog(string name)
    {
        Name = name;
        File = Path.Combine(DataDir, name.ToLowerInvariant() + ".sqlite");
    }

    public static Catalog Open(string name)
    {
        lock (gate)
        {
            if (all.TryGetValue(name, out var c)) return c;
            c = new Catalog(name);
            if (!System.IO.File.Exists(c.File)) c.Create();
            using (var e = new Engine(c)) e.Load();
            all[name] = c;
            return c;
        }
    }

    public static IEnumerable<string> Scripts() =>
        Directory.Exists(DbDir)
            ? Directory.GetFiles(DbDir, "*.sql").Where(f => !f.EndsWith(".data.sql", StringComparison.OrdinalIgnoreCase)).Select(f => Path.GetFileNameWithoutExtension(f))
            : Enumerable.Empty<string>();

    string Script(string suffix) =>
        Directory.Exists(DbDir) ? Directory.GetFiles(DbDir).FirstOrDefault(f => Path.GetFileName(f).Equals(Name + suffix, StringComparison.OrdinalIgnoreCase)) : null;

    void Create()
    {
        string schema = Script(".sql"), data = Script(".data.sql");
        if (schema == null)
            throw new SqlError(4060, $"Cannot open database \"{Name}\" requested by the login. The login failed.");
        Directory.CreateDirectory(DataDir);
        string tmp = File + ".new";
        foreach (var f in new[] { tmp, tmp + "-wal", tmp + "-shm", tmp + "-journal" }) System.IO.File.Delete(f);
        int failed = 0;
        using (var e = new Engine(this, tmp))
        {
            e.Load();
            failed += e.RunScript(schema);
            if (data != null) failed += e.RunScript(data);
        }
        SqliteConnection.ClearAllPools();
        System.IO.File.Move(tmp, File, true);
        Console.Error.WriteLine($"database {Name}: created {File} from {Path.GetFileName(schema)}" + (data != null ? " and " + Path.GetFileName(data) : "") +
                                (failed > 0 ? $", {failed} statement(s) failed" : ""));
    }

    public void LoadModules(SqliteConnection c)
    {
        var list = new List<Module>();
        using (var cmd = c.CreateCommand())
        {
            cmd.CommandText = "SELECT name, kind, definition FROM _tsql_modules";
            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                try { list.Add(Module.From(r.GetString(0), r.GetString(1), r.GetString(2))); }
                catch (SqlError ex) { Console.Error.WriteLine($"database {Name}: {r.GetString(0)} does not parse: {ex.Message}"); }
            }
        }
        lock (modules)
        {
            modules.Clear();
            foreach (var m in list) modules[m.Name] = m;
        }
    }

    public Module GetModule(string name, string kind)
    {
        lock (modules) return modules.TryGetValue(name, out var m) && m.Kind == kind ? m : null;
    }

    public void SetModule(Module m) { lock (modules) modules[m.Name] = m; }
    public void RemoveModule(string name) { lock (modules) modules.Remove(name); }
}

sealed class Engine : IDisposable
{
    public Catalog Cat;
    readonly string file;
    SqliteConnection conn;
    public ISink Sink = NullSink.Instance;
    public int TranCount;
    object lastIdentity = DBNull.Value;

    public Engine(Catalog cat, string file = null)
    {
        Cat = cat;
        this.file = file ?? cat.File;
        Open();
    }

    void Open()
    {
        conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false, DefaultTimeout = 30 }.ToString());
        conn.Open();
        SQLitePCL.raw.sqlite3_db_config(conn.Handle, 1013 /* SQLITE_DBCONFIG_DQS_DML */, 0, out _);
        // Foreign keys are switched off here, so declared foreign key constraints are never
        // checked, whereas SQL Server rejects rows that break an enabled foreign key.
        NonQuery("PRAGMA busy_timeout = 10000; PRAGMA trusted_schema = ON; PRAGMA foreign_keys = OFF; PRAGMA synchronous = NORMAL");
        Functions.Register(conn);
    }

    // the tables the stand-in keeps in every database file, then the schema and the modules
    public void Load()
    {
        NonQuery("PRAGMA journal_mode = WAL");
        NonQuery("CREATE TABLE IF NOT EXISTS _tsql_modules (name TEXT PRIMARY KEY COLLATE NOCASE, kind TEXT, definition TEXT)");
        NonQuery("CREATE VIEW IF NOT EXISTS sysobjects AS " +
                 "SELECT tsql_objid(name) AS id, name, CASE type WHEN 'table' THEN 'U' ELSE 'V' END AS xtype FROM sqlite_master " +
                 "WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite%' AND name NOT LIKE '\\_tsql%' ESCAPE '\\' AND name <> 'sysobjects' " +
                 "UNION ALL SELECT tsql_objid(name), name, kind FROM _tsql_modules");
        Cat.Schema = Schema.Load(conn, "main");
        Cat.LoadModules(conn);
    }

    public void Dispose()
    {
        if (TranCount > 0) { try { NonQuery("ROLLBACK"); } catch (SqliteException) { } }
        conn?.Dispose();
    }

    // sp_reset_connection: what a pooled connection gets when it is taken again
    public void Reset()
    {
        // Only the last identity value is cleared here, while SQL Server's sp_reset_connection
        // also resets other session state, such as temporary tables and SET options.
        lastIdentity = DBNull.Value;
    }

    void NonQuery(string sql)
    {
        using var cmd = conn.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }

    // ---------------- schema lookups for the Translator ----------------

    public TableInfo Table(string name) => Cat.Schema.Tables.TryGetValue(name, out var t) ? t : null;

    public SqlType ColType(string col) => Cat.Schema.ColType(col);

    public Module Function(string name) => Cat.GetModule(name, "FN");

    // ---------------- running batches ----------------

    public int RunScript(string path)
    {
        string text = System.IO.File.ReadAllText(path);
        var batches = System.Text.RegularExpressions.Regex.Split(text, @"^\s*GO\s*;?\s*$", System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        int failed = 0, line = 1;
        NonQuery("BEGIN");
        foreach (var batch in batches)
        {
            try { ExecuteBatch(batch, null); }
            catch (Exception ex) when (ex is SqlError || ex is SqliteException)
            {
                failed++;
                var first = batch.Split('\n').Select((l, i) => (l, i)).FirstOrDefault(x => x.l.Trim().Length > 0 && !x.l.TrimStart().StartsWith("--"));
                Console.Error.WriteLine($"{Path.GetFileName(path)}:{line + first.i}: {ex.Message}  [{first.l?.Trim()}]");
            }
            line += batch.Count(ch => ch == '\n') + 1;
        }
        NonQuery("COMMIT");
        return failed;
    }

    public void ExecuteBatch(string text, List<Param> ps)
    {
        var stmts = new Parser(text).ParseBatch();
        var f = new Frame();
        if (ps != null)
            foreach (var p in ps) f.Vars[p.Name] = new Var { Type = p.Type, Value = SqlType.ToSqlite(p.Value) };
        Run(stmts, f);
    }

    public void ExecuteProcedure(string name, List<Param> ps)
    {
        var m = Cat.GetModule(name, "P") ?? throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
        var args = ps.Select(p => new Arg { Name = p.Name, Value = SqlType.ToSqlite(p.Value), Output = p.Output }).ToList();
        CallProcedure(m, args);
        for (int i = 0; i < ps.Count; i++)
            if (ps[i].Output && args[i].Returned)
                ps[i].Value = ps[i].Type.TryFromSqlite(args[i].Result, out var v) ? v : DBNull.Value;
    }

    sealed class Arg { public string Name; public object Value; public bool Output, Returned; public object Result; }

    void Run(List<Stmt> stmts, Frame f)
    {
        foreach (var s in stmts) Exec(s, f);
    }

    void Exec(Stmt s, Frame f)
    {
        switch (s)
        {
            case SqlStmt q: RunSql(q.Toks, f); break;
            case BlockStmt b: Run(b.Body, f); break;
            case IfStmt i:
                if (Cond(i.Cond, f)) Exec(i.Then, f);
                break;
            case SetStmt st:
                {
                    var v = f.Find(st.Var) ?? throw new SqlError(137, $"Must declare the scalar variable \"{st.Var}\".");
                    v.Value = v.Type.Coerce(Eval(st.Expr, f));
                    break;
                }
            case ExecStmt ex: Call(ex, f); break;
            case CreateStmt c: Create(c, f); break;
            case DropStmt d: Drop(d); break;
        }
    }

    object Eval(List<Tok> expr, Frame f)
    {
        var tr = new Translator(this, f);
        return Scalar("SELECT " + tr.Expression(expr), tr.Used, f);
    }

    bool Cond(List<Tok> cond, Frame f)
    {
        var tr = new Translator(this, f);
        return Scalar("SELECT CASE WHEN " + tr.Expression(cond) + " THEN 1 ELSE 0 END", tr.Used, f) is long l && l == 1;
    }

    object Scalar(string sql, HashSet<string> used, Frame f)
    {
        using var cmd = Command(sql, used, f);
        var v = cmd.ExecuteScalar();
        return v ?? DBNull.Value;
    }

    SqliteCommand Command(string sql, HashSet<string> used, Frame f)
    {
        var cmd = conn.CreateCommand();
        cmd.CommandText = sql;
        foreach (var name in used)
        {
            object v = name.ToLowerInvariant() switch
            {
                "@__identity" => lastIdentity,
                _ => (f?.Find(name) ?? throw new SqlError(137, $"Must declare the scalar variable \"{name}\".")).Value,
            };
            cmd.Parameters.AddWithValue(name, v ?? DBNull.Value);
        }
        return cmd;
    }

    void RunSql(List<Tok> toks, Frame f)
    {
        var tr = new Translator(this, f);
        string sql = tr.Statement(toks);
        long count;
        byte cmdKind = tr.StmtKind switch { "SELECT" => 0xC1, "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 };
        {
            using var cmd = Command(sql, tr.Used, f);
            using var r = cmd.ExecuteReader();
            if (r.FieldCount > 0)
            {
                var (cols, rows) = ReadResult(r, tr.Items);
                count = rows.Count;
                cmdKind = 0xC1;
                Sink.Result(cols, rows);
            }
            else count = Math.Max(0, r.RecordsAffected);
        }
        if (tr.StmtKind == "INSERT" && count > 0 && tr.Target != null)
        {
            var t = Table(tr.Target);
            if (t?.Identity != null)
                lastIdentity = Scalar($"SELECT {Translator.Quote(t.Identity.Name)} FROM {Translator.Quote(t.Name)} WHERE rowid = last_insert_rowid()", new(), f);
        }
        Sink.Done(cmdKind, count, cmdKind != 0);
    }

    void Call(ExecStmt ex, Frame f)
    {
        var m = Cat.GetModule(ex.Proc, "P") ?? throw new SqlError(2812, $"Could not find stored procedure '{ex.Proc}'.");
        CallProcedure(m, ex.Args.Select(a => new Arg { Value = Eval(a, f) }).ToList());
    }

    void CallProcedure(Module m, List<Arg> args)
    {
        var h = m.Header;
        var f = new Frame();
        var bound = new Arg[h.Params.Count];
        for (int k = 0; k < h.Params.Count; k++)
        {
            var p = h.Params[k];
            var a = args.FirstOrDefault(x => x.Name != null && x.Name.Equals(p.Name, StringComparison.OrdinalIgnoreCase))
                    ?? (k < args.Count && args[k].Name == null ? args[k] : null);
            bound[k] = a;
            var type = SqlType.Parse(p.Type) ?? throw new SqlError(2715, $"Cannot find data type {p.Type}.");
            object v;
            if (a != null) v = a.Value;
            else if (p.Default != null) v = Eval(p.Default, f);
            else throw new SqlError(201, $"Procedure or function '{m.Name}' expects parameter '{p.Name}', which was not supplied.");
            f.Vars[p.Name] = new Var { Type = type, Value = type.Coerce(v) };
        }
        Run(h.Body, f);
        for (int k = 0; k < h.Params.Count; k++)
            if (h.Params[k].Output && bound[k] is Arg a && a.Output) { a.Returned = true; a.Result = f.Vars[h.Params[k].Name].Value; }
    }

    // ---------------- DDL ----------------

    void Create(CreateStmt c, Frame f)
    {
        var tr = new Translator(this, f);
        switch (c.Kind)
        {
            case "TABLE":
                {
                    foreach (var sql in tr.CreateTable(c.Name, c.Toks)) NonQuery(sql);
                    Cat.Schema = Schema.Load(conn, "main");
                    break;
                }
            case "PROCEDURE": case "FUNCTION":
                {
                    string kind = c.Kind == "PROCEDURE" ? "P" : "FN";
                    var m = Module.From(c.Name, kind, c.Source);
                    bool exists = Cat.GetModule(c.Name, "P") != null || Cat.GetModule(c.Name, "FN") != null || Cat.Schema.Tables.ContainsKey(c.Name);
                    if (exists)
                        throw new SqlError(2714, $"There is already an object named '{c.Name}' in the database.");
                    using var cmd = conn.CreateCommand();
                    cmd.CommandText = "INSERT OR REPLACE INTO _tsql_modules (name, kind, definition) VALUES (@n, @k, @d)";
                    cmd.Parameters.AddWithValue("@n", c.Name);
                    cmd.Parameters.AddWithValue("@k", kind);
                    cmd.Parameters.AddWithValue("@d", c.Source);
                    cmd.ExecuteNonQuery();
                    Cat.SetModule(m);
                    break;
                }
        }
    }

    // DROP FUNCTION (the program drops the functions it makes again)
    void Drop(DropStmt d)
    {
        // Any DROP other than DROP FUNCTION fails here with error 40000, whereas SQL Server also
        // drops tables, views and procedures.
        if (d.Kind != "FUNCTION") throw new SqlError(40000, $"DROP {d.Kind} is not supported by this server.");
        using var cmd = conn.CreateCommand();
        cmd.CommandText = "DELETE FROM _tsql_modules WHERE name = @n";
        cmd.Parameters.AddWithValue("@n", d.Name);
        cmd.ExecuteNonQuery();
        Cat.RemoveModule(d.Name);
    }

    // ---------------- transactions ----------------
    // (the transaction manager requests of SqlTransaction: one transaction at a time)

    public void BeginTran()
    {
        NonQuery("BEGIN IMMEDIATE");
        Sink.Tran(8);
        // TranCount is set to 1 rather than increased, so a nested BEGIN TRAN does not count up as
        // @@TRANCOUNT does in SQL Server.
        TranCount = 1;
    }

    public void Commit()
    {
        // One commit ends the whole transaction here; in SQL Server a COMMIT inside a nested
        // transaction only lowers @@TRANCOUNT by one and commits at the outermost level.
        TranCount = 0;
        NonQuery("COMMIT");
        Sink.Tran(9);
    }

    public void Rollback()
    {
        TranCount = 0;
        NonQuery("ROLLBACK");
        Sink.Tran(10);
    }

    // ---------------- results ----------------

    (List<OutCol>, List<object[]>) ReadResult(SqliteDataReader r, List<Translator.Item> items)
    {
        int n = r.FieldCount;
        var declared = new SqlType[n];
        var st = r.GetSchemaTable();
        for (int i = 0; i < n; i++)
        {
            var row = st.Rows[i];
            string table = row["BaseTableName"] as string, col = row["BaseColumnName"] as string;
            if (string.IsNullOrEmpty(table) || string.IsNullOrEmpty(col)) continue;
            if (Cat.Schema.Tables.TryGetValue(table, out var t)) declared[i] = t.Column(col)?.Type;
        }
        if (items != null && items.Count != n) items = null;
        var raw = new List<object[]>();
        while (r.Read())
        {
            var v = new object[n];
            r.GetValues(v);
            raw.Add(v);
        }
        var cols = new List<OutCol>();
        var rows = raw.Select(_ => new object[n]).ToList();
        for (int i = 0; i < n; i++)
        {
            string name = r.GetName(i);
            if (items != null && !items[i].Named) name = "";
            var type = declared[i];
            bool strict = type != null;
            type ??= items?[i].Hint;
            if (type != null && !strict && raw.Any(v => !type.TryFromSqlite(v[i], out _))) type = null;
            type ??= SqlType.Infer(raw.Select(v => v[i]));
            int longest = 0;
            for (int k = 0; k < raw.Count; k++)
            {
                if (!type.TryFromSqlite(raw[k][i], out var v)) v = DBNull.Value;   // not of the column's type: sent as NULL
                rows[k][i] = v;
                if (v is string s) longest = Math.Max(longest, s.Length);
                else if (v is byte[] b) longest = Math.Max(longest, b.Length);
            }
            if (type.K is Kind.NVarChar or Kind.VarBinary && type.Len >= 0)
            {
                int limit = type.K == Kind.NVarChar ? 4000 : 8000;
                int len = Math.Max(type.Len, 1);
                if (longest > len) len = longest <= limit ? limit : -1;
                type = new SqlType(type.K, len);
            }
            cols.Add(new OutCol { Name = name, Type = type });
        }
        return (cols, rows);
    }
}
