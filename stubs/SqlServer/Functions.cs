// Part of the SQL Server stand-in (see Program.cs): the T-SQL functions SQLite lacks, registered on
// every SQLite connection (the Translator rewrites calls to these names).
using System.Globalization;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

static class Functions
{
    static bool Null(object v) => v is null or DBNull;
    static string Str(object v) => v switch
    {
        string s => s,
        double d => d.ToString("R", CultureInfo.InvariantCulture),
        byte[] b => System.Text.Encoding.UTF8.GetString(b),
        _ => Convert.ToString(v, CultureInfo.InvariantCulture),
    };
    static long Int(object v) => v switch
    {
        long l => l,
        double d => (long)Math.Truncate(d),
        string s when double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) => (long)Math.Truncate(d),
        _ => throw new SqlError(245, $"Conversion failed when converting the value '{v}' to data type int."),
    };
    static bool TryNumber(object v, out object n)
    {
        n = v;
        if (v is long or double) return true;
        if (v is string s)
        {
            s = s.Trim();
            if (long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out long l)) { n = l; return true; }
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) { n = d; return true; }
        }
        return false;
    }
    static DateTime Date(object v) => Dates.From(v) ?? throw new SqlError(241, $"Conversion failed when converting date and/or time from character string '{v}'.");

    public static void Register(SqliteConnection c, Engine engine)
    {
        c.CreateFunction("getdate", () => Dates.Iso(DateTime.Now));
        c.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant());
        c.CreateFunction("len", (object v) => Null(v) ? null : (object)(long)Str(v).TrimEnd(' ').Length, true);
        c.CreateFunction("charindex", (object[] a) =>
        {
            if (a.Length < 2 || Null(a[0]) || Null(a[1])) return null;
            string find = Str(a[0]), s = Str(a[1]);
            int start = a.Length > 2 && !Null(a[2]) ? (int)Math.Max(1, Int(a[2])) : 1;
            if (start > s.Length) return (object)0L;
            return (long)(s.IndexOf(find, start - 1, StringComparison.OrdinalIgnoreCase) + 1);
        }, true);
        c.CreateFunction("tsql_left", (object s, object n) => Null(s) || Null(n) ? null : (object)Left(Str(s), Int(n)), true);
        c.CreateFunction("tsql_right", (object s, object n) => Null(s) || Null(n) ? null : (object)Right(Str(s), Int(n)), true);
        c.CreateFunction("replicate", (object s, object n) => Null(s) || Null(n) ? null : (object)string.Concat(Enumerable.Repeat(Str(s), (int)Math.Max(0, Int(n)))), true);
        c.CreateFunction("space", (object n) => Null(n) ? null : (object)new string(' ', (int)Math.Max(0, Int(n))), true);
        c.CreateFunction("tsql_format", (object[] a) => a.Length < 2 ? null : Format(a[0], a[1]), true);
        c.CreateFunction("tsql_cast", (object[] a) => a.Length < 2 ? null : Cast(a[0], Str(a[1]), a.Length > 2 ? a[2] : null), true);
        c.CreateFunction("dateadd", (object p, object n, object d) => Null(n) || Null(d) ? null : (object)Dates.Iso(DateAdd(Str(p), Int(n), Date(d))), true);
        c.CreateFunction("tsql_add", (object a, object b) => Add(a, b), true);
        c.CreateFunction("tsql_objid", (object n) => Null(n) ? null : (object)ObjectId(Str(n)), true);
        c.CreateFunction("tsql_objname", (object n) => Null(n) ? null : (object)Str(n).Split('.').Last().Trim('[', ']', '"'), true);
        c.CreateFunction("tsql_contains", (object v, object cond) => (long)(!Null(v) && !Null(cond) && Contains(Str(v), Str(cond)) ? 1 : 0), true);
        c.CreateFunction("tsql_udf", (object[] a) => engine.CallFunction(Str(a[0]), a.Skip(1).ToArray()));
    }

    static string Left(string s, long n) => n >= s.Length ? s : s.Substring(0, (int)Math.Max(0, n));
    static string Right(string s, long n) => n >= s.Length ? s : s.Substring(s.Length - (int)Math.Max(0, n));

    static long ObjectId(string name)
    {
        uint h = 2166136261;
        foreach (char ch in name.ToLowerInvariant()) h = (h ^ ch) * 16777619;
        return h & 0x3FFFFFFF;
    }

    // T-SQL '+' whose operand types the Translator could not tell: strings join, numbers add.
    static object Add(object a, object b)
    {
        if (Null(a) || Null(b)) return null;
        if (a is string sa && b is string sb) return sa + sb;
        if (a is string da && Dates.IsStored(da) && b is long or double) return Dates.Iso(Date(da).AddDays(Convert.ToDouble(b)));
        if (TryNumber(a, out var na) && TryNumber(b, out var nb))
            return na is long la && nb is long lb ? la + lb : Convert.ToDouble(na) + Convert.ToDouble(nb);
        return Str(a) + Str(b);
    }

    static object Format(object v, object fmt)
    {
        if (Null(v) || Null(fmt)) return null;
        string f = Str(fmt);
        try
        {
            if (v is string s && Dates.TryParse(s, out var d)) return d.ToString(f, CultureInfo.InvariantCulture);
            if (v is long l) return l.ToString(f, CultureInfo.InvariantCulture);
            if (v is double x) return x.ToString(f, CultureInfo.InvariantCulture);
        }
        catch (FormatException) { }
        return null;
    }

    static object Cast(object v, string typeName, object style)
    {
        if (Null(v)) return null;
        var t = SqlType.Parse(typeName, 30) ?? throw new SqlError(243, $"Type {typeName} is not a defined system type.");
        if (t.K == Kind.NVarChar && v is string s && !Null(style) && Dates.IsStored(s))
        {
            var d = Date(s);
            v = Int(style) switch
            {
                101 => d.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture),
                103 => d.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
                104 => d.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture),
                108 => d.ToString("HH:mm:ss", CultureInfo.InvariantCulture),
                111 => d.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture),
                112 => d.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
                23 => d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                120 => d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                121 => d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
                _ => s,
            };
        }
        if (t.K == Kind.DateTime && v is string ds && !Null(style) && Int(style) == 103 &&
            DateTime.TryParseExact(ds.Trim(), new[] { "dd/MM/yyyy", "d/M/yyyy", "dd/MM/yyyy HH:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out var dmy))
            return Dates.Iso(dmy);
        return t.Coerce(v);
    }

    // Full-text CONTAINS on one column: the text is broken into words (letters and digits); the
    // search condition is "phrase" terms joined by AND, AND NOT and OR. A phrase matches its words
    // in a row; "word*" makes each word of the phrase a prefix.
    static bool Contains(string text, string cond)
    {
        if (cond.Trim().Length == 0) throw new SqlError(7645, "Null or empty full-text predicate.");
        var words = Words(text);
        int p = 0;
        bool any = false, all = true;
        while (true)
        {
            bool not = false;
            if (p > 0 && Keyword(cond, ref p, "NOT")) not = true;
            bool t = Term(cond, ref p, words) != not;
            all &= t;
            if (Keyword(cond, ref p, "AND")) continue;
            any |= all;
            all = true;
            if (Keyword(cond, ref p, "OR")) continue;
            if (p < cond.Length) throw new SqlError(7630, $"Syntax error near '{cond.Substring(p)}' in the full-text search condition '{cond}'.");
            return any;
        }
    }

    static List<string> Words(string s)
    {
        var r = new List<string>();
        for (int i = 0; i < s.Length; )
        {
            while (i < s.Length && !char.IsLetterOrDigit(s[i])) i++;
            int start = i;
            while (i < s.Length && char.IsLetterOrDigit(s[i])) i++;
            if (i > start) r.Add(s.Substring(start, i - start));
        }
        return r;
    }

    static bool Keyword(string c, ref int p, string word)
    {
        while (p < c.Length && char.IsWhiteSpace(c[p])) p++;
        if (string.Compare(c, p, word + " ", 0, word.Length + 1, StringComparison.OrdinalIgnoreCase) != 0) return false;
        p += word.Length;
        return true;
    }

    // one term: "a phrase" ("" inside it is a quote) or a single word
    static bool Term(string c, ref int p, List<string> words)
    {
        while (p < c.Length && char.IsWhiteSpace(c[p])) p++;
        int start = p;
        if (p < c.Length && c[p] == '"')
        {
            for (p++; p < c.Length; p++)
            {
                if (c[p] != '"') continue;
                if (p + 1 < c.Length && c[p + 1] == '"') { p++; continue; }
                p++;
                break;
            }
        }
        else
        {
            while (p < c.Length && !char.IsWhiteSpace(c[p])) p++;
        }
        string phrase = c.Substring(start, p - start);
        bool prefix = phrase.Trim('"').TrimEnd().EndsWith("*");
        var find = Words(phrase);
        for (int i = 0; find.Count > 0 && i + find.Count <= words.Count; i++)
        {
            int k = 0;
            while (k < find.Count && (prefix ? words[i + k].StartsWith(find[k], StringComparison.OrdinalIgnoreCase)
                                             : words[i + k].Equals(find[k], StringComparison.OrdinalIgnoreCase))) k++;
            if (k == find.Count) return true;
        }
        return false;
    }

    static DateTime DateAdd(string part, long n, DateTime d) => part.ToLowerInvariant() switch
    {
        "year" or "yy" or "yyyy" => d.AddYears((int)n),
        "quarter" or "qq" or "q" => d.AddMonths((int)n * 3),
        "month" or "mm" or "m" => d.AddMonths((int)n),
        "week" or "wk" or "ww" => d.AddDays(7 * n),
        "hour" or "hh" => d.AddHours(n),
        "minute" or "mi" or "n" => d.AddMinutes(n),
        "second" or "ss" or "s" => d.AddSeconds(n),
        "millisecond" or "ms" => d.AddMilliseconds(n),
        _ => d.AddDays(n),   // day, dd, d, dayofyear, dy, y, weekday, dw
    };
}
