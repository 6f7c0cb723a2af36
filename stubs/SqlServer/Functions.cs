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
    /// <summary>
    /// A string such as '1.5' is truncated to 1 here, whereas SQL Server's conversion of that
    /// string to int fails with error 245.
    /// </summary>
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
    static DateTime Date(object v) => v is string s && Dates.TryParse(s, out var d) ? d : throw new SqlError(241, $"Conversion failed when converting date and/or time from character string '{v}'.");

    public static void Register(SqliteConnection c)
    {
        c.CreateFunction("getdate", () => Dates.Iso(DateTime.Now));
        c.CreateFunction("len", (object v) => Null(v) ? null : (object)(long)Str(v).TrimEnd(' ').Length, true);
        // The search ignores case whatever the collation, where SQL Server matches case under a
        // case-sensitive collation, and no third argument for a start position is taken.
        c.CreateFunction("charindex", (object find, object s) =>
            Null(find) || Null(s) ? null : (object)(long)(Str(s).IndexOf(Str(find), StringComparison.OrdinalIgnoreCase) + 1), true);
        c.CreateFunction("tsql_format", (object v, object fmt) => Format(v, fmt), true);
        c.CreateFunction("tsql_cast", (object v, object type) => Cast(v, Str(type)), true);
        // DATEADD(DAY, n, d): the program adds days only
        c.CreateFunction("dateadd", (object n, object d) => Null(n) || Null(d) ? null : (object)Dates.Iso(Date(d).AddDays(Int(n))), true);
        c.CreateFunction("tsql_add", (object a, object b) => Add(a, b), true);
        c.CreateFunction("tsql_objid", (object n) => Null(n) ? null : (object)ObjectId(Str(n)), true);
        c.CreateFunction("tsql_objname", (object n) => Null(n) ? null : (object)Str(n).Split('.').Last().Trim('[', ']', '"'), true);
        c.CreateFunction("tsql_contains", (object v, object cond) => (long)(!Null(v) && !Null(cond) && Contains(Str(v), Str(cond)) ? 1 : 0), true);
    }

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
        }
        catch (FormatException) { }
        return null;
    }

    static object Cast(object v, string typeName)
    {
        if (Null(v)) return null;
        var t = SqlType.Parse(typeName, 30) ?? throw new SqlError(243, $"Type {typeName} is not a defined system type.");
        return t.Coerce(v);
    }

    // Full-text CONTAINS on one column: the text is broken into words (letters and digits); the
    // search condition is one "phrase" (the program sends no other). A phrase matches its words in
    // a row; "word*" makes each word of the phrase a prefix.
    static bool Contains(string text, string cond)
    {
        int p = 0;
        bool found = Term(cond, ref p, Words(text));
        if (p < cond.Length) throw new SqlError(7630, $"Syntax error near '{cond.Substring(p)}' in the full-text search condition '{cond}'.");
        return found;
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

    // the term: "a phrase" ("" inside it is a quote)
    static bool Term(string c, ref int p, List<string> words)
    {
        int start = p;
        for (p++; p < c.Length; p++)
        {
            if (c[p] != '"') continue;
            if (p + 1 < c.Length && c[p + 1] == '"') { p++; continue; }
            p++;
            break;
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
}
