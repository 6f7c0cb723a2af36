// Part of the SQL Server stand-in (see Program.cs): the TDS 7.4 side of one client connection.
// PRELOGIN (answered "encryption not supported"), LOGIN7, SQL batches, RPC (sp_executesql and
// procedures by name, with OUTPUT parameters) and transaction manager requests; the
// answers are token streams (COLMETADATA, ROW, DONE/DONEINPROC/DONEPROC, ERROR, ENVCHANGE,
// RETURNSTATUS, RETURNVALUE) cut into packets of the negotiated size.
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

/// <summary>
/// Serves one client's TDS connection: TdsSession reads each message whole and dispatches it by
/// type. The Engine writes results through the ISink methods into a fresh TdsWriter, and the tokens
/// go back in packets of the negotiated size.
/// </summary>
sealed class TdsWriter
{
    public readonly MemoryStream M = new();
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };   // SQL_Latin1_General_CP1_CI_AS

    public void B(byte b) => M.WriteByte(b);
    public void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
    public void I32(int v) => M.Write(BitConverter.GetBytes(v));
    public void I64(long v) => M.Write(BitConverter.GetBytes(v));
    public void Bytes(byte[] b) => M.Write(b);
    public void BVarChar(string s) { s ??= ""; if (s.Length > 255) s = s.Substring(0, 255); B((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { s ??= ""; U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    public void TypeInfo(SqlType t)
    {
        switch (t.K)
        {
            case Kind.TinyInt: B(0x26); B(1); break;
            case Kind.SmallInt: B(0x26); B(2); break;
            case Kind.Int: B(0x26); B(4); break;
            case Kind.BigInt: B(0x26); B(8); break;
            case Kind.Bit: B(0x68); B(1); break;
            case Kind.Decimal: B(0x6A); B(17); B(t.Prec); B(t.Scale); break;
            case Kind.Float: B(0x6D); B(8); break;
            case Kind.Real: B(0x6D); B(4); break;
            case Kind.DateTime: B(0x6F); B(8); break;
            case Kind.NVarChar: B(0xE7); U16(t.Len < 0 || t.Len > 4000 ? 0xFFFF : t.Len * 2); Bytes(Collation); break;
            case Kind.VarBinary: B(0xA5); U16(t.Len < 0 || t.Len > 8000 ? 0xFFFF : t.Len); break;
        }
    }

    public void Value(SqlType t, object v)
    {
        bool nul = v is null or DBNull;
        switch (t.K)
        {
            case Kind.TinyInt: if (nul) B(0); else { B(1); B(Convert.ToByte(v)); } break;
            case Kind.SmallInt: if (nul) B(0); else { B(2); U16(Convert.ToInt16(v)); } break;
            case Kind.Int: if (nul) B(0); else { B(4); I32(Convert.ToInt32(v)); } break;
            case Kind.BigInt: if (nul) B(0); else { B(8); I64(Convert.ToInt64(v)); } break;
            case Kind.Bit: if (nul) B(0); else { B(1); B((byte)(Convert.ToBoolean(v) ? 1 : 0)); } break;
            case Kind.Decimal: if (nul) B(0); else { B(17); Bytes(SqlType.DecimalBytes(Convert.ToDecimal(v), t.Scale)); } break;
            case Kind.Float: if (nul) B(0); else { B(8); M.Write(BitConverter.GetBytes(Convert.ToDouble(v))); } break;
            case Kind.Real: if (nul) B(0); else { B(4); M.Write(BitConverter.GetBytes(Convert.ToSingle(v))); } break;
            case Kind.DateTime:
                if (nul) { B(0); break; }
                {
                    var d = (DateTime)v;
                    if (d < new DateTime(1753, 1, 1)) d = new DateTime(1753, 1, 1);
                    int days = (d.Date - new DateTime(1900, 1, 1)).Days;
                    long ticks = (long)Math.Round(d.TimeOfDay.Ticks / 10000.0 * 0.3);
                    if (ticks >= 300L * 86400) { days++; ticks = 0; }
                    B(8); I32(days); I32((int)(uint)ticks);
                }
                break;
            case Kind.NVarChar: Var(t, nul ? null : Encoding.Unicode.GetBytes((string)v), 4000 * 2); break;
            case Kind.VarBinary: Var(t, nul ? null : (byte[])v, 8000); break;
        }
    }

    void Var(SqlType t, byte[] b, int limit)
    {
        bool plp = t.Len < 0 || (t.K == Kind.NVarChar ? t.Len * 2 : t.Len) > limit;
        if (!plp)
        {
            if (b == null) U16(0xFFFF); else { U16(b.Length); Bytes(b); }
            return;
        }
        if (b == null) { I64(-1); return; }
        I64(b.Length);
        if (b.Length > 0) { I32(b.Length); Bytes(b); }
        I32(0);
    }

    public void EnvChange(byte type, string now, string old)
    {
        var w = new TdsWriter();
        w.B(type); w.BVarChar(now); w.BVarChar(old);
        B(0xE3); U16((int)w.M.Length); Bytes(w.M.ToArray());
    }

    public void EnvChangeBytes(byte type, byte[] now, byte[] old)
    {
        B(0xE3); U16(3 + now.Length + old.Length);
        B(type); B((byte)now.Length); Bytes(now); B((byte)old.Length); Bytes(old);
    }

    public void Error(int number, byte cls, string message)
    {
        var w = new TdsWriter();
        w.I32(number); w.B(1); w.B(cls); w.UsVarChar(message); w.BVarChar("localhost"); w.BVarChar(""); w.I32(1);
        B(0xAA); U16((int)w.M.Length); Bytes(w.M.ToArray());
    }

    public void Done(byte token, int status, int cmd, long count) { B(token); U16(status); U16(cmd); I64(count); }
}

sealed class TdsSession : ISink
{
    const int DONE_MORE = 0x01, DONE_ERROR = 0x02, DONE_COUNT = 0x10;

    readonly TcpClient client;
    readonly NetworkStream stream;
    int packetSize = 4096;
    byte packetId;
    Engine engine;
    long tranId;
    TdsWriter w;           // the answer being built
    bool inProc;           // statements of an RPC answer with DONEINPROC
    long lastDone = -1;    // where the last DONE token starts

    public TdsSession(TcpClient c) { client = c; stream = c.GetStream(); }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, status, data) = ReadMessage();
                if (data == null) break;
                if ((status & 0x08) != 0 && engine != null) engine.Reset();
                w = new TdsWriter();
                lastDone = -1;
                inProc = false;
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: Login(data); break;
                    case 0x01: Request(() => Batch(data)); break;
                    case 0x03: Request(() => Rpc(data)); break;
                    case 0x0E: Request(() => Tm(data)); break;
                    // Attention (cancel) and bulk load messages get an error here, unlike SQL
                    // Server, which acknowledges an attention with a DONE carrying the attention
                    // flag and accepts bulk load.
                    default: w.Error(40000, 16, $"TDS message type {type} is not supported by this server."); w.Done(0xFD, DONE_ERROR, 0, 0); break;
                }
                Send(0x04, w.M.ToArray());
            }
        }
        catch (Exception) { }   // the connection ends
        finally
        {
            engine?.Dispose();
            client.Close();
        }
    }

    (byte, byte, byte[]) ReadMessage()
    {
        var data = new MemoryStream();
        var h = new byte[8];
        byte type = 0, status = 0;
        bool first = true;
        while (true)
        {
            if (!ReadFull(h)) return (0, 0, null);
            if (first) { type = h[0]; status = h[1]; first = false; }
            int len = (h[2] << 8) | h[3];
            var body = new byte[len - 8];
            if (!ReadFull(body)) return (0, 0, null);
            data.Write(body);
            if ((h[1] & 0x01) != 0) return (type, status, data.ToArray());
        }
    }

    bool ReadFull(byte[] b)
    {
        int off = 0;
        while (off < b.Length)
        {
            int n = stream.Read(b, off, b.Length - off);
            if (n <= 0) return false;
            off += n;
        }
        return true;
    }

    void Send(byte type, byte[] payload)
    {
        int max = packetSize - 8, off = 0;
        do
        {
            int n = Math.Min(max, payload.Length - off);
            bool last = off + n >= payload.Length;
            var p = new byte[n + 8];
            p[0] = type; p[1] = (byte)(last ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
            // Bytes 4 and 5, the session id, stay zero in every packet, unlike SQL Server, which
            // puts the connection's SPID there.
            p[6] = ++packetId;
            Array.Copy(payload, off, p, 8, n);
            stream.Write(p);
            off += n;
        } while (off < payload.Length);
    }

    void PreLogin()
    {
        // VERSION, ENCRYPTION (2 = not supported)
        var opts = new (byte Token, byte[] Data)[] { (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }) };
        int off = opts.Length * 5 + 1;
        foreach (var (token, d) in opts) { w.B(token); w.B((byte)(off >> 8)); w.B((byte)off); w.B(0); w.B((byte)d.Length); off += d.Length; }
        w.B(0xFF);
        foreach (var (_, d) in opts) w.Bytes(d);
    }

    void Login(byte[] d)
    {
        int U16(int at) => d[at] | (d[at + 1] << 8);
        string Str(int at) => Encoding.Unicode.GetString(d, U16(at), U16(at + 2) * 2);
        // Only the packet size and database name are read; login name and password are never
        // checked, so any login is accepted, unlike SQL Server, which authenticates them.
        int size = BitConverter.ToInt32(d, 8);
        string db = Str(68);
        try
        {
            engine = new Engine(Catalog.Open(db));
        }
        catch (Exception e)
        {
            w.Error(e is SqlError se ? se.Number : 4060, 14, e.Message);
            w.Done(0xFD, DONE_ERROR, 0, 0);
            return;
        }
        w.EnvChange(1, db, "master");
        w.EnvChangeBytes(7, TdsWriter.Collation, Array.Empty<byte>());
        var ack = new TdsWriter();
        ack.B(1); ack.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); ack.BVarChar("Microsoft SQL Server"); ack.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
        w.B(0xAD); w.U16((int)ack.M.Length); w.Bytes(ack.M.ToArray());
        w.EnvChange(4, size.ToString(), packetSize.ToString());
        w.Done(0xFD, 0, 0, 0);
        packetSize = size;
    }

    void Request(Action run)
    {
        engine.Sink = this;
        try { run(); }
        catch (Exception ex) when (ex is not IOException)
        {
            var (number, msg) = ex is SqlError se ? (se.Number, se.Message)
                : ex is Microsoft.Data.Sqlite.SqliteException sq ? SqliteMessage(sq) : (50000, ex.Message);
            // Every request error goes out with class 16, unlike SQL Server, whose severity
            // depends on the error, 14 for a key violation such as 2627.
            w.Error(number, 16, msg);
            w.Done(inProc ? (byte)0xFE : (byte)0xFD, DONE_ERROR, 0, 0);
            return;
        }
        finally { engine.Sink = NullSink.Instance; }
    }

    // SQLite's message in SQL Server's words and numbers, where there is a match
    static (int, string) SqliteMessage(Microsoft.Data.Sqlite.SqliteException e)
    {
        string m = e.Message;
        int at = m.IndexOf(": '", StringComparison.Ordinal);
        if (m.StartsWith("SQLite Error ") && at > 0) m = m.Substring(at + 3).TrimEnd('.').TrimEnd('\'');
        string Rest(string prefix) => m.Substring(prefix.Length).Split(' ')[0].Trim('"');
        if (m.StartsWith("no such column: ")) return (207, $"Invalid column name '{Rest("no such column: ")}'.");
        if (m.StartsWith("no such table: ")) return (208, $"Invalid object name '{Rest("no such table: ")}'.");
        if (m.StartsWith("UNIQUE constraint failed: "))
        {
            string t = Rest("UNIQUE constraint failed: ").Split('.')[0];
            // Any UNIQUE failure becomes 2627 naming PK_ plus the table, even for a unique index,
            // where SQL Server names the real constraint or gives 2601.
            return (2627, $"Violation of PRIMARY KEY constraint 'PK_{t}'. Cannot insert duplicate key in object 'dbo.{t}'. The statement has been terminated.");
        }
        return (50000, m);
    }

    static int AllHeaders(byte[] d) => d.Length >= 4 ? BitConverter.ToInt32(d, 0) : 0;

    void Batch(byte[] d)
    {
        int off = AllHeaders(d);
        engine.ExecuteBatch(Encoding.Unicode.GetString(d, off, d.Length - off), null);
        Finish();
    }

    // the last DONE of a batch is the final one; a batch without any gets one
    void Finish()
    {
        if (lastDone >= 0 && lastDone + 13 == w.M.Length)
        {
            var buf = w.M.GetBuffer();
            buf[lastDone + 1] &= unchecked((byte)~DONE_MORE);
        }
        else w.Done(0xFD, 0, 0, 0);
    }

    void Tm(byte[] d)
    {
        int p = AllHeaders(d);
        int req = d[p] | (d[p + 1] << 8);
        switch (req)
        {
            // Only begin, commit and rollback are served, and begin ignores the isolation level
            // and name it carries; SQL Server also serves save, promote, propagate and DTC
            // requests.
            case 5: engine.BeginTran(); break;                              // TM_BEGIN_XACT
            case 7: engine.Commit(); break;                                  // TM_COMMIT_XACT
            case 8: engine.Rollback(); break;                                // TM_ROLLBACK_XACT
            default: throw new SqlError(40000, $"Transaction manager request {req} is not supported by this server.");
        }
        w.Done(0xFD, 0, 0, 0);
    }

    // ---- RPC ----

    void Rpc(byte[] d)
    {
        inProc = true;
        int p = AllHeaders(d);
        int nameLen = d[p] | (d[p + 1] << 8);
        p += 2;
        string proc;
        if (nameLen == 0xFFFF)
        {
            int id = d[p] | (d[p + 1] << 8);
            p += 2;
            proc = id == 10 ? "sp_executesql" : throw new SqlError(40000, $"System procedure {id} is not supported by this server.");
        }
        else { proc = Encoding.Unicode.GetString(d, p, nameLen * 2); p += nameLen * 2; }
        p += 2; // option flags
        var ps = new List<Param>();
        // Only the first RPC of a message runs; a batched RPC after a separator byte is never
        // read, unlike SQL Server, which runs each in turn.
        while (p < d.Length && d[p] != 0x80 && d[p] != 0xFF && d[p] != 0xFE)
        {
            int n = d[p++];
            string name = Encoding.Unicode.GetString(d, p, n * 2);
            p += n * 2;
            byte status = d[p++];
            var (type, value) = ReadParam(d, ref p);
            ps.Add(new Param { Name = name, Type = type, Value = value, Output = (status & 1) != 0 });
        }
        string shortName = proc.Split('.').Last().Trim('[', ']');
        if (shortName.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            if (ps.Count == 0 || ps[0].Value is not string sql) throw new SqlError(214, "Procedure expects parameter '@statement' of type 'ntext/nchar/nvarchar'.");
            // @stmt, then @params (the declarations), then the parameters
            engine.ExecuteBatch(sql, ps.Skip(2).ToList());
        }
        else engine.ExecuteProcedure(shortName, ps);
        // The return status is always 0, unlike SQL Server, which sends the procedure's RETURN
        // value.
        w.B(0x79); w.I32(0);
        for (int i = 0; i < ps.Count; i++)
        {
            var prm = ps[i];
            if (!prm.Output) continue;
            w.B(0xAC); w.U16(i); w.BVarChar(prm.Name); w.B(1); w.I32(0); w.U16(0x0001);
            w.TypeInfo(prm.Type);
            w.Value(prm.Type, prm.Value);
        }
        w.Done(0xFE, 0, 0xE0, 0);
    }

    // the parameter types SqlClient sends for the program's values: INTN, FLTN, DATETIMN, NUMERICN,
    // VARCHAR, NVARCHAR, VARBINARY, BINARY and IMAGE
    static (SqlType, object) ReadParam(byte[] d, ref int p)
    {
        byte t = d[p++];
        int U16(ref int q) { int v = d[q] | (d[q + 1] << 8); q += 2; return v; }
        int len = 0, maxLen = 0;
        byte prec = 0, scale = 0;
        bool unicode = t == 0xE7;
        switch (t)
        {
            case 0x26: case 0x6D: case 0x6F:
                maxLen = d[p++];
                len = d[p++];
                {
                    object v = DBNull.Value;
                    SqlType type = t switch
                    {
                        0x26 => new SqlType(maxLen switch { 1 => Kind.TinyInt, 2 => Kind.SmallInt, 4 => Kind.Int, _ => Kind.BigInt }),
                        0x6D => new SqlType(maxLen == 4 ? Kind.Real : Kind.Float),
                        _ => SqlType.DateTime,
                    };
                    if (len > 0)
                        v = t switch
                        {
                            0x26 => len switch { 1 => (object)d[p], 2 => BitConverter.ToInt16(d, p), 4 => BitConverter.ToInt32(d, p), _ => BitConverter.ToInt64(d, p) },
                            0x6D => len == 4 ? BitConverter.ToSingle(d, p) : BitConverter.ToDouble(d, p),
                            _ => DateTimeFrom(d, p),
                        };
                    p += len;
                    return (type, v);
                }
            case 0x6C:
                maxLen = d[p++]; prec = d[p++]; scale = d[p++];
                len = d[p++];
                {
                    object v = len == 0 ? DBNull.Value : SqlType.DecimalFrom(d, p, len, scale);
                    p += len;
                    return (new SqlType(Kind.Decimal, 0, prec, scale), v);
                }
            case 0xA7: case 0xE7: case 0xA5: case 0xAD:
                {
                    maxLen = U16(ref p);
                    bool text = t is not (0xA5 or 0xAD);
                    if (text) p += 5;
                    byte[] bytes = maxLen == 0xFFFF ? ReadPlp(d, ref p) : ReadShort(d, ref p);
                    var type = text ? new SqlType(Kind.NVarChar, maxLen == 0xFFFF ? -1 : unicode ? maxLen / 2 : maxLen)
                                    : new SqlType(Kind.VarBinary, maxLen == 0xFFFF ? -1 : maxLen);
                    return (type, bytes == null ? DBNull.Value : text ? Decode(bytes, unicode) : bytes);
                }
            case 0x22:
                {
                    maxLen = BitConverter.ToInt32(d, p); p += 4;
                    int n = BitConverter.ToInt32(d, p); p += 4;
                    object v = DBNull.Value;
                    if (n >= 0)
                    {
                        var bytes = new byte[n];
                        Array.Copy(d, p, bytes, 0, n);
                        p += n;
                        v = bytes;
                    }
                    return (new SqlType(Kind.VarBinary, -1), v);
                }
        }
        throw new SqlError(40000, $"Parameter type 0x{t:X2} is not supported by this server.");
    }

    /// <summary>
    /// Non-Unicode text is always decoded as code page 1252, ignoring the collation bytes skipped
    /// above, unlike SQL Server, which uses that collation.
    /// </summary>
    static string Decode(byte[] b, bool unicode) => unicode ? Encoding.Unicode.GetString(b) : Encoding.GetEncoding(1252).GetString(b);

    static byte[] ReadShort(byte[] d, ref int p)
    {
        int n = d[p] | (d[p + 1] << 8);
        p += 2;
        if (n == 0xFFFF) return null;
        var r = new byte[n];
        Array.Copy(d, p, r, 0, n);
        p += n;
        return r;
    }

    static byte[] ReadPlp(byte[] d, ref int p)
    {
        long total = BitConverter.ToInt64(d, p);
        p += 8;
        if (total == -1) return null;
        var m = new MemoryStream();
        while (true)
        {
            int n = BitConverter.ToInt32(d, p);
            p += 4;
            if (n == 0) break;
            m.Write(d, p, n);
            p += n;
        }
        return m.ToArray();
    }

    static DateTime DateTimeFrom(byte[] d, int p)
    {
        int days = BitConverter.ToInt32(d, p);
        uint ticks = BitConverter.ToUInt32(d, p + 4);
        return new DateTime(1900, 1, 1).AddDays(days).AddTicks((long)Math.Round(ticks * 10000000.0 / 300.0));
    }

    // ---- ISink: what the Engine produces while it runs ----

    public void Result(List<OutCol> cols, List<object[]> rows)
    {
        w.B(0x81); w.U16(cols.Count);
        foreach (var c in cols)
        {
            w.I32(0); w.U16(0x0009);    // nullable, updatable unknown
            w.TypeInfo(c.Type);
            w.BVarChar(c.Name);
        }
        foreach (var row in rows)
        {
            w.B(0xD1);
            for (int i = 0; i < cols.Count; i++) w.Value(cols[i].Type, row[i]);
        }
    }

    public void Done(byte cmd, long count, bool counted)
    {
        lastDone = w.M.Length;
        w.Done(inProc ? (byte)0xFF : (byte)0xFD, DONE_MORE | (counted ? DONE_COUNT : 0), cmd, counted ? count : 0);
    }

    public void Tran(byte env)
    {
        if (env == 8) w.EnvChangeBytes(8, BitConverter.GetBytes(++tranId), Array.Empty<byte>());
        else w.EnvChangeBytes(env, Array.Empty<byte>(), BitConverter.GetBytes(tranId));
    }
}
