// Part of the SQL Server stand-in (see Program.cs): the column types the client sees, and the
// conversions between SQLite's values (long, double, string, byte[]), the .NET values that go
// over TDS, and the dates, which SQLite keeps as ISO text "yyyy-MM-dd HH:mm:ss.fff".
using System.Globalization;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

/// <summary>
/// Maps T-SQL types onto SQLite's stored values and back, with fewer types than SQL Server. Parse
/// gives null for names such as DATE, CHAR or MONEY, turns VARCHAR into NVARCHAR, and turns TEXT
/// into NVARCHAR(MAX), whereas SQL Server's TEXT is non-Unicode.
/// </summary>
enum Kind { TinyInt, SmallInt, Int, BigInt, Bit, Decimal, Float, Real, DateTime, NVarChar, VarBinary }

sealed class SqlError : Exception
{
    public readonly int Number;
    public SqlError(int number, string message) : base(message) { Number = number; }
}

sealed class SqlType
{
    public Kind K;
    public int Len;            // characters (NVarChar) or bytes (VarBinary); -1 = MAX
    public byte Prec, Scale;   // Decimal

    public SqlType(Kind k, int len = 0, byte prec = 0, byte scale = 0) { K = k; Len = len; Prec = prec; Scale = scale; }

    public static readonly SqlType Int = new(Kind.Int), BigInt = new(Kind.BigInt),
        DateTime = new(Kind.DateTime), Text = new(Kind.NVarChar, 4000),
        Identity = new(Kind.Decimal, 0, 38, 0);

    public bool IsInt => K is Kind.TinyInt or Kind.SmallInt or Kind.Int or Kind.BigInt;

    // 's' string, 'n' number, 'd' date, 'b' binary
    public char Class => K switch
    {
        Kind.NVarChar => 's',
        Kind.DateTime => 'd',
        Kind.VarBinary => 'b',
        _ => 'n',
    };

    public override string ToString() => K switch
    {
        Kind.Decimal => $"DECIMAL({Prec},{Scale})",
        Kind.NVarChar or Kind.VarBinary => $"{K}({(Len < 0 ? "MAX" : Len.ToString())})",
        _ => K.ToString(),
    };

    // A T-SQL type name as written in a script or a CAST, e.g. "NVARCHAR(50)", "decimal(18, 2)", "IMAGE"
    // (TEXT: the stand-in's own columns).
    public static SqlType Parse(string decl, int defaultLen = 1)
    {
        if (string.IsNullOrWhiteSpace(decl)) return null;
        string d = decl.Replace(" ", "").ToUpperInvariant();
        int paren = d.IndexOf('(');
        string name = paren < 0 ? d : d.Substring(0, paren);
        var args = new List<int>();
        if (paren >= 0)
            foreach (var a in d.Substring(paren + 1).TrimEnd(')').Split(','))
                args.Add(a == "MAX" ? -1 : int.TryParse(a, out int v) ? v : 0);
        int Arg(int i, int def) => args.Count > i ? args[i] : def;
        switch (name)
        {
            case "BIGINT": return new SqlType(Kind.BigInt);
            case "INT": return new SqlType(Kind.Int);
            case "SMALLINT": return new SqlType(Kind.SmallInt);
            case "TINYINT": return new SqlType(Kind.TinyInt);
            case "BIT": return new SqlType(Kind.Bit);
            case "DECIMAL":
                // Precision and scale that are out of range are clamped here, while SQL Server
                // refuses a precision above 38.
                return new SqlType(Kind.Decimal, 0, (byte)Math.Clamp(Arg(0, 18), 1, 38), (byte)Math.Clamp(Arg(1, 0), 0, 38));
            case "FLOAT": return new SqlType(Kind.Float);
            case "REAL": return new SqlType(Kind.Real);
            case "DATETIME":
                return new SqlType(Kind.DateTime);
            case "NVARCHAR": case "VARCHAR":
                return new SqlType(Kind.NVarChar, Arg(0, defaultLen));
            case "TEXT": return new SqlType(Kind.NVarChar, -1);
            case "IMAGE": return new SqlType(Kind.VarBinary, -1);
        }
        return null;
    }

    // SQLite value -> .NET value of this type. False when the value does not convert.
    public bool TryFromSqlite(object v, out object r)
    {
        r = DBNull.Value;
        if (v == null || v is DBNull) return true;
        try
        {
            switch (K)
            {
                case Kind.TinyInt: case Kind.SmallInt: case Kind.Int: case Kind.BigInt:
                    {
                        long l;
                        if (v is long x) l = x;
                        else if (v is double dd) l = (long)Math.Truncate(dd);
                        else if (v is string s)
                        {
                            s = s.Trim();
                            // SQL Server fails CAST('1.5' AS INT) and CAST('true' AS INT). Here a
                            // decimal string is truncated (1.5 gives 1), and 'true' or 'false'
                            // gives 1 or 0.
                            if (s.Length == 0) l = 0;
                            else if (long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out long p)) l = p;
                            else if (decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal m)) l = (long)decimal.Truncate(m);
                            else if (bool.TryParse(s, out bool b)) l = b ? 1 : 0;
                            else return false;
                        }
                        else return false;
                        switch (K)
                        {
                            case Kind.TinyInt: if (l < 0 || l > 255) return false; r = (byte)l; break;
                            case Kind.SmallInt: if (l < short.MinValue || l > short.MaxValue) return false; r = (short)l; break;
                            case Kind.Int: if (l < int.MinValue || l > int.MaxValue) return false; r = (int)l; break;
                            default: r = l; break;
                        }
                        return true;
                    }
                case Kind.Bit:
                    if (v is long bl) { r = bl != 0; return true; }
                    if (v is double bd) { r = bd != 0; return true; }
                    if (v is string bs)
                    {
                        bs = bs.Trim();
                        if (bool.TryParse(bs, out bool b)) { r = b; return true; }
                        if (decimal.TryParse(bs, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal m)) { r = m != 0; return true; }
                        if (bs.Length == 0) { r = false; return true; }
                    }
                    return false;
                case Kind.Decimal:
                    {
                        decimal m;
                        if (v is long x) m = x;
                        else if (v is double dd) m = decimal.Parse(dd.ToString("R", CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture);
                        else if (v is string s && decimal.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out decimal p)) m = p;
                        else return false;
                        r = Math.Round(m, Math.Min((int)Scale, 28), MidpointRounding.AwayFromZero);
                        return true;
                    }
                case Kind.Float: case Kind.Real:
                    {
                        double dd;
                        if (v is long x) dd = x;
                        else if (v is double y) dd = y;
                        else if (v is string s && double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double p)) dd = p;
                        else return false;
                        r = K == Kind.Real ? (object)(float)dd : dd;
                        return true;
                    }
                case Kind.DateTime:
                    if (v is string ds && Dates.TryParse(ds, out var dt)) { r = dt; return true; }
                    return false;
                // A byte[] is decoded as UTF-8 here, while SQL Server reads varbinary cast to
                // NVARCHAR as UTF-16.
                case Kind.NVarChar:
                    r = v switch
                    {
                        string s => s,
                        double dd => dd.ToString("R", CultureInfo.InvariantCulture),
                        byte[] b => Encoding.UTF8.GetString(b),
                        _ => Convert.ToString(v, CultureInfo.InvariantCulture),
                    };
                    return true;
                case Kind.VarBinary:
                    if (v is byte[] bb) { r = bb; return true; }
                    if (v is string bs2) { r = Encoding.Unicode.GetBytes(bs2); return true; }
                    return false;
            }
        }
        catch (OverflowException) { }
        return false;
    }

    // Any value -> the value of this type in SQLite's form; used for variables and parameters.
    public object Coerce(object v)
    {
        if (v == null || v is DBNull) return DBNull.Value;
        // Every failed conversion raises 245 here, while SQL Server gives some cases their own
        // number, such as 241 for a string that is not a date. ToSqlite runs first, so a date-like
        // string comes back as ISO text even for NVARCHAR: '12/5/2033 0:00:00' gives '2033-12-05
        // 00:00:00.000', where SQL Server keeps the text as written.
        if (!TryFromSqlite(ToSqlite(v), out object r))
            throw new SqlError(245, $"Conversion failed when converting the value '{v}' to data type {this}.");
        if (r is string s && Len > 0 && s.Length > Len) r = s.Substring(0, Len);
        return ToSqlite(r);
    }

    // A .NET value (from TDS or from a conversion) -> SQLite's form.
    public static object ToSqlite(object v) => v switch
    {
        null or DBNull => DBNull.Value,
        bool b => b ? 1L : 0L,
        byte or short or int or long => Convert.ToInt64(v),
        decimal m => double.Parse(m.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture),   // (double)m is not always the nearest
        float f => (double)f,
        double d => d,
        System.DateTime dt => Dates.Iso(dt),
        string s => Dates.TryParse(s, out var dt) ? Dates.Iso(dt) : s,
        byte[] bytes => bytes,
        _ => Convert.ToString(v, CultureInfo.InvariantCulture),
    };

    // The type of a result column that no table column gives, from the values it holds.
    public static SqlType Infer(IEnumerable<object> values)
    {
        bool any = false, text = false, blob = false, real = false, dates = true, big = false;
        foreach (var v in values)
        {
            switch (v)
            {
                case null or DBNull: continue;
                case string s: text = true; if (!Dates.IsStored(s)) dates = false; break;
                case byte[]: blob = true; break;
                case double: real = true; break;
                case long l: if (l < int.MinValue || l > int.MaxValue) big = true; break;
            }
            any = true;
        }
        if (!any) return new SqlType(Kind.Int);
        if (text) return dates && !real && !blob ? new SqlType(Kind.DateTime) : new SqlType(Kind.NVarChar, 4000);
        if (blob) return new SqlType(Kind.VarBinary, -1);
        if (real) return new SqlType(Kind.Float);
        return new SqlType(big ? Kind.BigInt : Kind.Int);
    }

    // Decimal <-> TDS: sign byte and a 128-bit little-endian integer scaled by 10^Scale.
    public static byte[] DecimalBytes(decimal m, int scale)
    {
        int[] bits = decimal.GetBits(m);
        var mant = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
        int e = (bits[3] >> 16) & 0xFF;
        if (scale >= e) mant *= BigInteger.Pow(10, scale - e);
        else mant /= BigInteger.Pow(10, e - scale);
        var r = new byte[17];
        r[0] = (byte)(m < 0 ? 0 : 1);
        var b = mant.ToByteArray(isUnsigned: true, isBigEndian: false);
        Array.Copy(b, 0, r, 1, Math.Min(16, b.Length));
        return r;
    }

    // (a decimal parameter of the program: it fits System.Decimal)
    public static object DecimalFrom(byte[] data, int offset, int len, int scale)
    {
        bool positive = data[offset] == 1;
        var mant = new BigInteger(new ReadOnlySpan<byte>(data, offset + 1, len - 1), isUnsigned: true, isBigEndian: false);
        if (!positive) mant = -mant;
        return scale == 0 ? (decimal)mant : decimal.Parse(FormatScaled(mant, scale), CultureInfo.InvariantCulture);
    }

    static string FormatScaled(BigInteger mant, int scale)
    {
        string s = BigInteger.Abs(mant).ToString().PadLeft(scale + 1, '0');
        return (mant < 0 ? "-" : "") + s.Substring(0, s.Length - scale) + "." + s.Substring(s.Length - scale);
    }
}

static class Dates
{
    // the stored form (and CGlobal.DateTimeFormat), ISO 8601, and DateTime.ToString() of the
    // invariant and the en-US culture, which the program writes into its SQL
    static readonly string[] Formats =
    {
        "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "M/d/yyyy H:mm:ss", "M/d/yyyy h:mm:ss tt",
    };
    static readonly Regex Stored = new(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d\d\d$", RegexOptions.Compiled);
    static readonly Regex Candidate = new(@"^\s*\d{1,4}[-/]\d{1,2}[-/]\d{1,4}([ T]\d{1,2}:\d\d(:\d\d(\.\d{1,7})?)?(\s*[AaPp][Mm])?)?\s*$", RegexOptions.Compiled);

    /// <summary>
    /// Keeps whole milliseconds, while SQL Server's DATETIME rounds them to steps of .000, .003 or
    /// .007 seconds.
    /// </summary>
    public static string Iso(System.DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
    public static bool IsStored(string s) => s.Length == 23 && Stored.IsMatch(s);

    public static bool TryParse(string s, out System.DateTime d)
    {
        d = default;
        if (s == null || s.Length < 8 || s.Length > 40 || !Candidate.IsMatch(s)) return false;
        return System.DateTime.TryParseExact(s.Trim(), Formats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d);
    }
}
