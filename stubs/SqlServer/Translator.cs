// Part of the SQL Server stand-in (see Program.cs): rewrites one T-SQL statement (its tokens) into
// SQLite's dialect. Names: [x] becomes "x", [db].[dbo].[t] and dbo.t become "t". Literals: N'..'
// becomes '..', date text becomes ISO text, 'True'/'False' and '' compared with or written into
// numeric columns become numbers.
// Clauses: TOP n -> LIMIT, OFFSET/FETCH -> LIMIT/OFFSET. Expressions: T-SQL functions -> SQLite or
// the functions of Functions.cs (full-text CONTAINS too), '+' -> '||' where the operands are
// strings, the schema's scalar functions inlined.
using System.Text;

namespace SqlServerStandIn;

/// <summary>
/// Statement turns the token list into name tokens (with any dbo prefix dropped), rewrites clauses
/// in place, fixes literals, and finally renders SQL text. Rendering tags each expression with a
/// one-letter class ('s' text, 'n' number, '0' NULL, 'd' date, '?' unknown) taken from type hints,
/// and Plus uses these classes to choose between ||, + and tsql_add. Used gathers the lowercased
/// parameter names the SQL refers to, and Items holds a type hint for each select column. A schema
/// function is inlined by a second Translator whose inline map replaces each parameter with the SQL
/// of its argument.
/// </summary>
sealed class Translator
{
    static readonly HashSet<string> Keywords = new(StringComparer.OrdinalIgnoreCase)
    {
        "ALL", "AND", "AS", "ASC", "BETWEEN", "BY", "CASE", "CAST", "DELETE", "DESC", "DISTINCT", "ELSE", "END",
        "EXISTS", "FETCH", "FROM", "GROUP", "IN", "INNER", "INSERT", "INTO", "IS", "JOIN",
        "LEFT", "LIKE", "NEXT", "NOT", "NULL", "OFFSET", "ON",
        "ONLY", "OR", "ORDER", "OVER", "ROW", "ROWS", "SELECT", "SET", "THEN",
        "TOP", "UNION", "UPDATE", "VALUES", "WHEN", "WHERE", "WITH",
    };
    static readonly HashSet<string> StringFunctions = new(StringComparer.OrdinalIgnoreCase)
    {
        "LTRIM", "RTRIM", "UPPER", "REPLACE", "SUBSTRING", "CONCAT", "FORMAT",
    };
    static readonly HashSet<string> IntFunctions = new(StringComparer.OrdinalIgnoreCase)
    {
        "COUNT", "LEN", "CHARINDEX", "OBJECT_ID",
    };
    static readonly HashSet<string> FirstArgFunctions = new(StringComparer.OrdinalIgnoreCase)
    {
        "MAX", "ISNULL",
    };

    public sealed class Item { public SqlType Hint; public bool Named; }

    readonly Engine E;
    readonly Frame F;
    public readonly HashSet<string> Used = new(StringComparer.OrdinalIgnoreCase);
    public string StmtKind = "OTHER";
    public string Target;
    public List<Item> Items;
    Dictionary<string, (string Sql, char K)> inline;

    public Translator(Engine e, Frame f) { E = e; F = f; }

    public static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
    static string Lit(string s) => "'" + s.Replace("'", "''") + "'";
    static char ClassOf(SqlType t) => t == null ? '?' : t.Class;
    static Tok Raw(string s) => new(TK.Raw, s);
    static Tok Word(string s) => new(TK.Word, s);

    // ---------------- entry points ----------------

    public string Statement(List<Tok> src)
    {
        var ts = Prepare(src);
        int m = MainIndex(ts);
        if (m >= 0 && ts[m].IsAny("SELECT", "INSERT", "UPDATE", "DELETE")) StmtKind = ts[m].U;
        CompoundOrderBy(ts);
        if (StmtKind == "SELECT") Items = SelectItems(ts, m);
        OffsetFetch(ts);
        Top(ts);
        if (StmtKind == "INSERT") Insert(ts, m);
        Literals(ts);
        return Render(ts, 0, ts.Count);
    }

    public string Expression(List<Tok> src)
    {
        var ts = Prepare(src);
        OffsetFetch(ts);
        Top(ts);
        Literals(ts);
        return Render(ts, 0, ts.Count);
    }

    // ---------------- pass 1: names, literals, hints ----------------

    List<Tok> Prepare(List<Tok> src)
    {
        var r = new List<Tok>(src.Count);
        int n = src.Count;
        for (int i = 0; i < n; i++)
        {
            var k = src[i];
            if (k.K == TK.Str && Dates.TryParse(k.S, out var date)) { r.Add(new Tok(TK.Str, Dates.Iso(date))); continue; }
            if (k.K == TK.QName || (k.K == TK.Word && !Keywords.Contains(k.S)))
            {
                var parts = new List<string> { k.S };
                bool quoted = k.K == TK.QName;
                int j = i + 1;
                while (j < n && src[j].IsOp("."))
                {
                    if (j + 1 < n && (src[j + 1].K == TK.Word || src[j + 1].K == TK.QName))
                    {
                        parts.Add(src[j + 1].S);
                        quoted = src[j + 1].K == TK.QName;
                        j += 2;
                        continue;
                    }
                    break;
                }
                int cut = parts.FindLastIndex(x => x.Equals("dbo", StringComparison.OrdinalIgnoreCase));
                if (cut >= 0 && cut < parts.Count - 1) parts = parts.Skip(cut + 1).ToList();
                // N marks a name that was bracketed (never a function)
                r.Add(new Tok(TK.Name, parts[^1]) { Qual = parts.Count == 2 ? parts[0] : null, N = quoted, Pos = k.Pos });
                i = j - 1;
                continue;
            }
            r.Add(k);
        }
        return r;
    }

    static int Match(List<Tok> ts, int open, int b)
    {
        int d = 0;
        for (int i = open; i < b; i++)
        {
            if (ts[i].IsOp("(")) d++;
            else if (ts[i].IsOp(")") && --d == 0) return i;
        }
        return -1;
    }

    static int MatchEnd(List<Tok> ts, int caseAt, int b)
    {
        int d = 0;
        for (int i = caseAt; i < b; i++)
        {
            if (ts[i].Is("CASE")) d++;
            else if (ts[i].Is("END") && --d == 0) return i;
        }
        throw new SqlError(102, "Incorrect syntax near 'CASE'.");
    }

    static int MainIndex(List<Tok> ts)
    {
        if (ts.Count == 0) return -1;
        if (!ts[0].Is("WITH")) return 0;
        int d = 0;
        for (int i = 1; i < ts.Count; i++)
        {
            if (ts[i].IsOp("(")) d++;
            else if (ts[i].IsOp(")")) d--;
            else if (d == 0 && ts[i].IsAny("SELECT", "INSERT", "UPDATE", "DELETE")) return i;
        }
        return 0;
    }

    // ---------------- pass 2: clauses ----------------

    // ORDER BY after a UNION names the output columns of the first SELECT; SQLite matches a name
    // there only against an alias, so each plain column of that SELECT gets its own name as alias.
    static void CompoundOrderBy(List<Tok> ts)
    {
        for (int s = 0; s < ts.Count; s++)
        {
            if (!ts[s].Is("SELECT") || (s > 0 && ts[s - 1].IsAny("UNION", "ALL"))) continue;
            bool compound = false, order = false;
            for (int i = s + 1, d = 0; i < ts.Count && !order; i++)
            {
                if (ts[i].IsOp("(")) d++;
                else if (ts[i].IsOp(")")) { if (d-- == 0) break; }
                else if (d == 0 && ts[i].IsOp(";")) break;
                else if (d == 0 && ts[i].Is("UNION")) compound = true;
                else if (d == 0 && compound && ts[i].Is("ORDER")) order = true;
            }
            if (!order) continue;
            int a = s + 1;
            while (a < ts.Count && ts[a].IsAny("DISTINCT", "ALL")) a++;
            if (a < ts.Count && ts[a].Is("TOP"))
            {
                a++;
                if (a < ts.Count && ts[a].IsOp("(")) a = Match(ts, a, ts.Count) + 1; else a++;
            }
            for (int i = a, d = 0; i < ts.Count; i++)
            {
                bool end = ts[i].IsOp(";") || (d == 0 && (ts[i].IsOp(")") || ts[i].IsAny("FROM", "WHERE", "GROUP", "ORDER", "UNION")));
                if (ts[i].IsOp("(")) d++;
                else if (ts[i].IsOp(")")) d--;
                if (!end && !(d == 0 && ts[i].IsOp(","))) continue;
                if (i - a == 1 && ts[a].K == TK.Name)
                {
                    ts.InsertRange(i, new[] { Word("AS"), new Tok(TK.Name, ts[a].S) { N = true } });
                    i += 2;
                }
                if (end) break;
                a = i + 1;
            }
        }
    }

    static void OffsetFetch(List<Tok> ts)
    {
        for (int i = 0; i < ts.Count; i++)
        {
            if (!ts[i].Is("OFFSET")) continue;
            int k = i + 1;
            while (k < ts.Count && !ts[k].IsAny("ROW", "ROWS")) k++;
            if (k >= ts.Count) continue;
            var off = ts.GetRange(i + 1, k - i - 1);
            int e = k + 1;
            List<Tok> fetch = null;
            if (e < ts.Count && ts[e].Is("FETCH"))
            {
                int r = e + 2;
                while (r < ts.Count && !ts[r].IsAny("ROW", "ROWS")) r++;
                fetch = ts.GetRange(e + 2, r - e - 2);
                e = r + 1;
                if (e < ts.Count && ts[e].Is("ONLY")) e++;
            }
            ts.RemoveRange(i, e - i);
            var add = new List<Tok> { Raw("LIMIT") };
            add.AddRange(fetch ?? new List<Tok> { new Tok(TK.Num, "-1") });
            add.Add(Raw("OFFSET"));
            add.AddRange(off);
            ts.InsertRange(i, add);
        }
    }

    // TOP n -> LIMIT n at the end of that SELECT; a SELECT that is part of a UNION is wrapped.
    static void Top(List<Tok> ts)
    {
        for (int i = ts.Count - 1; i >= 0; i--)
        {
            if (!ts[i].Is("SELECT")) continue;
            int j = i + 1;
            while (j < ts.Count && ts[j].IsAny("DISTINCT", "ALL")) j++;
            if (j >= ts.Count || !ts[j].Is("TOP")) continue;
            int k = j + 1;
            List<Tok> n;
            if (k < ts.Count && ts[k].IsOp("("))
            {
                int c = Match(ts, k, ts.Count);
                n = ts.GetRange(k, c - k + 1);
                k = c + 1;
            }
            else { n = new List<Tok> { ts[k] }; k++; }
            ts.RemoveRange(j, k - j);
            int end = ts.Count, d = 0;
            bool compound = false;
            for (int m = j; m < ts.Count; m++)
            {
                if (ts[m].IsOp("(")) d++;
                else if (ts[m].IsOp(")")) { if (d == 0) { end = m; break; } d--; }
                else if (d == 0 && ts[m].IsOp(";")) { end = m; break; }
                else if (d == 0 && ts[m].Is("UNION")) { end = m; compound = true; break; }
            }
            d = 0;
            for (int m = i - 1; m >= 0 && !compound; m--)
            {
                if (ts[m].IsOp(")")) d++;
                else if (ts[m].IsOp("(")) { if (d == 0) break; d--; }
                else if (d == 0 && ts[m].Is("UNION")) compound = true;
            }
            var limit = new List<Tok> { Raw("LIMIT") };
            limit.AddRange(n);
            if (compound)
            {
                limit.Add(Raw(")"));
                ts.InsertRange(end, limit);
                ts.Insert(i, Raw("SELECT * FROM ("));
            }
            else ts.InsertRange(end, limit);
        }
    }

    void Insert(List<Tok> ts, int m)
    {
        int i = m + 2;
        if (i >= ts.Count || ts[i].K != TK.Name) return;
        Target = ts[i].S;
        var table = E.Table(Target);
        i++;
        List<string> cols = null;
        if (i < ts.Count && ts[i].IsOp("("))
        {
            int c = Match(ts, i, ts.Count);
            cols = ts.GetRange(i + 1, c - i - 1).Where(x => x.K == TK.Name).Select(x => x.S).ToList();
            i = c + 1;
        }
        if (cols == null || table == null || i >= ts.Count || !ts[i].Is("VALUES")) return;
        i++;
        while (i < ts.Count && ts[i].IsOp("("))
        {
            int c = Match(ts, i, ts.Count), col = 0, start = i + 1, d = 0;
            for (int k = i + 1; k <= c; k++)
            {
                if (ts[k].IsOp("(")) d++;
                else if (ts[k].IsOp(")") && k < c) d--;
                if (k == c || (d == 0 && ts[k].IsOp(",")))
                {
                    if (k - start == 1 && ts[start].K == TK.Str && col < cols.Count)
                        ts[start] = ConvertLiteral(ts[start], table.Column(cols[col])?.Type);
                    col++;
                    start = k + 1;
                }
            }
            i = c + 1;
            if (i < ts.Count && ts[i].IsOp(",")) i++;
            else break;
        }
    }

    // 'True'/'False'/'' compared with or assigned to a bit, integer or datetime column.
    void Literals(List<Tok> ts)
    {
        for (int i = 1; i + 1 < ts.Count; i++)
        {
            if (ts[i].K != TK.Op || ts[i].S is not ("=" or "<>" or "!=" or "<" or ">" or "<=" or ">=")) continue;
            if (ts[i + 1].K == TK.Str) ts[i + 1] = ConvertLiteral(ts[i + 1], TypeOf(ts[i - 1]));
            if (ts[i - 1].K == TK.Str) ts[i - 1] = ConvertLiteral(ts[i - 1], TypeOf(ts[i + 1]));
        }
    }

    SqlType TypeOf(Tok t) => t.K switch
    {
        TK.Name => E.ColType(t.S),
        TK.Var => F?.Find(t.S)?.Type,
        _ => null,
    };

    static Tok ConvertLiteral(Tok s, SqlType t)
    {
        if (t == null) return s;
        string v = s.S.Trim();
        bool? b = v.Equals("true", StringComparison.OrdinalIgnoreCase) ? true : v.Equals("false", StringComparison.OrdinalIgnoreCase) ? false : null;
        if (t.K == Kind.Bit || t.IsInt)
        {
            if (b != null) return new Tok(TK.Num, b.Value ? "1" : "0");
            if (v.Length == 0) return new Tok(TK.Num, "0");
        }
        if (t.K == Kind.DateTime && v.Length == 0) return new Tok(TK.Str, "1900-01-01 00:00:00.000");
        return s;
    }

    // ---------------- select list: column names and type hints ----------------

    List<Item> SelectItems(List<Tok> ts, int m)
    {
        int i = m + 1;
        while (i < ts.Count && ts[i].IsAny("DISTINCT", "ALL")) i++;
        if (i < ts.Count && ts[i].Is("TOP"))
        {
            i++;
            if (i < ts.Count && ts[i].IsOp("(")) i = Match(ts, i, ts.Count) + 1; else i++;
        }
        var items = new List<Item>();
        int start = i, d = 0;
        for (; ; i++)
        {
            bool end = i >= ts.Count, sep = false;
            if (!end)
            {
                var k = ts[i];
                if (k.IsOp("(")) d++;
                else if (k.IsOp(")")) { if (d == 0) end = true; else d--; }
                else if (d == 0 && (k.IsAny("FROM", "WHERE", "GROUP", "ORDER", "UNION", "LIMIT") || k.IsOp(";"))) end = true;
                else if (d == 0 && k.IsOp(",")) sep = true;
            }
            if (end || sep)
            {
                int a = start, b = i;
                if (b - a == 0) return null;
                if ((b - a == 1 && ts[a].IsOp("*")) || (b - a >= 2 && ts[b - 1].IsOp("*") && ts[b - 2].IsOp("."))) return null;
                int e = b;
                bool alias = false;
                if (b - a >= 3 && ts[b - 2].Is("AS") && ts[b - 1].K is TK.Name or TK.Str) { e = b - 2; alias = true; }
                else if (b - a >= 2 && ts[b - 1].K is TK.Name or TK.Str && ts[b - 1].Qual == null)
                {
                    var prev = ts[b - 2];
                    if (prev.K is TK.Name or TK.Str or TK.Num or TK.Var or TK.SysVar || prev.IsOp(")") || prev.Is("END")) { e = b - 1; alias = true; }
                }
                items.Add(new Item { Hint = Hint(ts, a, e), Named = alias || (e - a == 1 && ts[a].K == TK.Name) });
                start = i + 1;
                if (end) break;
            }
        }
        return items;
    }

    SqlType Hint(List<Tok> ts, int a, int b)
    {
        while (b - a >= 2 && ts[a].IsOp("(") && Match(ts, a, b) == b - 1) { a++; b--; }
        if (b - a <= 0) return null;
        var k = ts[a];
        if (k.Is("SELECT"))
        {
            int s = a + 1, d = 0, e = b;
            while (s < b && ts[s].IsAny("DISTINCT", "ALL")) s++;
            for (int i = s; i < b; i++)
            {
                if (ts[i].IsOp("(")) d++;
                else if (ts[i].IsOp(")")) d--;
                else if (d == 0 && ts[i].IsOp(",")) return null;
                else if (d == 0 && ts[i].IsAny("FROM", "WHERE", "ORDER", "GROUP", "UNION", "LIMIT")) { e = i; break; }
            }
            return Hint(ts, s, e);
        }
        if (b - a == 1)
        {
            switch (k.K)
            {
                case TK.Name: return E.ColType(k.S);
                case TK.Str: return SqlType.Text;
                case TK.Num:
                    if (!k.S.Contains('.'))
                        return long.TryParse(k.S, out long l) && l >= int.MinValue && l <= int.MaxValue ? SqlType.Int : SqlType.BigInt;
                    int scale = k.S.Length - k.S.IndexOf('.') - 1;
                    return new SqlType(Kind.Decimal, 0, (byte)Math.Min(38, Math.Max(k.S.Length - 1, scale + 1)), (byte)scale);
                case TK.Var:
                    if (inline != null && inline.ContainsKey(k.S)) return null;
                    return F?.Find(k.S)?.Type;
                case TK.SysVar:
                    // @@IDENTITY is the only system variable this stub knows; SQL Server also
                    // defines others such as @@ROWCOUNT and @@ERROR, but here they give no hint
                    // and SysVar rejects them.
                    return k.S.ToUpperInvariant() switch { "@@IDENTITY" => SqlType.Identity, _ => null };
            }
            return null;
        }
        if (k.Is("CASE"))
        {
            int d = 0, then = -1;
            for (int i = a + 1; i < b; i++)
            {
                if (ts[i].Is("CASE")) d++;
                else if (ts[i].Is("END")) d--;
                else if (d == 0 && ts[i].Is("THEN")) { then = i; break; }
            }
            if (then < 0) return null;
            d = 0;
            for (int i = then + 1; i < b; i++)
            {
                if (ts[i].Is("CASE") || ts[i].IsOp("(")) d++;
                else if (ts[i].Is("END") || ts[i].IsOp(")")) { if (d == 0) return Hint(ts, then + 1, i); d--; }
                else if (d == 0 && ts[i].IsAny("WHEN", "ELSE")) return Hint(ts, then + 1, i);
            }
            return null;
        }
        if (k.IsOp("-") || k.IsOp("+")) return Hint(ts, a + 1, b);
        if ((k.K == TK.Name || k.K == TK.Word) && a + 1 < b && ts[a + 1].IsOp("("))
        {
            int c = Match(ts, a + 1, b);
            if (c < 0) return null;
            bool whole = c == b - 1 || (c + 1 < b && ts[c + 1].Is("OVER"));
            if (!whole) return null;
            string f = k.S.ToUpperInvariant();
            var args = SplitArgs(ts, a + 2, c);
            var mod = k.K == TK.Name ? E.Function(k.S) : null;
            if (mod != null) return SqlType.Parse(mod.Header.ReturnType, 30);
            if (f == "ROW_NUMBER") return SqlType.BigInt;
            if (IntFunctions.Contains(f)) return SqlType.Int;
            if (StringFunctions.Contains(f)) return SqlType.Text;
            if (f is "GETDATE" or "DATEADD") return SqlType.DateTime;
            if (f == "CAST")
            {
                int asAt = LastAs(ts, a + 2, c);
                return asAt < 0 ? null : SqlType.Parse(string.Concat(ts.GetRange(asAt + 1, c - asAt - 1).Select(x => x.S)), 30);
            }
            if (FirstArgFunctions.Contains(f) && args.Count > 0) return Hint(ts, args[0].a, args[0].b);
        }
        return null;
    }

    static List<(int a, int b)> SplitArgs(List<Tok> ts, int a, int b)
    {
        var r = new List<(int, int)>();
        if (b <= a) return r;
        int start = a, d = 0;
        for (int i = a; i < b; i++)
        {
            if (ts[i].IsOp("(")) d++;
            else if (ts[i].IsOp(")")) d--;
            else if (d == 0 && ts[i].IsOp(",")) { r.Add((start, i)); start = i + 1; }
        }
        r.Add((start, b));
        return r;
    }

    static int LastAs(List<Tok> ts, int a, int b)
    {
        int d = 0, at = -1;
        for (int i = a; i < b; i++)
        {
            if (ts[i].IsOp("(")) d++;
            else if (ts[i].IsOp(")")) d--;
            else if (d == 0 && ts[i].Is("AS")) at = i;
        }
        return at;
    }

    // ---------------- pass 3: expressions ----------------

    string Render(List<Tok> ts, int a, int b)
    {
        var sb = new StringBuilder();
        int i = a;
        while (i < b)
        {
            string piece;
            if (AtomStart(ts, i, b)) piece = Chain(ts, ref i, b).Sql;
            else piece = Plain(ts[i++]);
            if (sb.Length > 0) sb.Append(' ');
            sb.Append(piece);
        }
        return sb.ToString();
    }

    string Plain(Tok k) => k.K switch
    {
        TK.Word => k.S.ToUpperInvariant(),
        TK.Str => Lit(k.S),
        TK.Name => NameSql(k),
        _ => k.S,
    };

    static string NameSql(Tok k) => (k.Qual != null ? Quote(k.Qual) + "." : "") + Quote(k.S);

    static bool AtomStart(List<Tok> ts, int i, int b)
    {
        var k = ts[i];
        switch (k.K)
        {
            case TK.Name: case TK.Str: case TK.Num: case TK.Var: case TK.SysVar: return true;
            case TK.Op:
                if (k.S == "(") return true;
                return k.S is "-" or "+" && i + 1 < b && AtomStart(ts, i + 1, b);
            case TK.Word:
                if (k.IsAny("CASE", "NULL")) return true;
                return k.Is("CAST") && i + 1 < b && ts[i + 1].IsOp("(");
        }
        return false;
    }

    (string Sql, char K) Chain(List<Tok> ts, ref int i, int b)
    {
        var acc = Term(ts, ref i, b);
        while (i + 1 < b && ts[i].K == TK.Op && ts[i].S is "+" or "-" && AtomStart(ts, i + 1, b))
        {
            string op = ts[i].S;
            i++;
            var t = Term(ts, ref i, b);
            if (op == "-") acc = (acc.Sql + " - " + t.Sql, acc.K == 'n' && t.K == 'n' ? 'n' : '?');
            else acc = Plus(acc, t);
        }
        return acc;
    }

    static (string, char) Plus((string Sql, char K) a, (string Sql, char K) b)
    {
        bool aS = a.K == 's', bS = b.K == 's';
        if ((aS || a.K == '0') && (bS || b.K == '0') && (aS || bS)) return ("(" + a.Sql + " || " + b.Sql + ")", 's');
        if (a.K is 'n' or '0' && b.K is 'n' or '0') return (a.Sql + " + " + b.Sql, 'n');
        return ("tsql_add(" + a.Sql + ", " + b.Sql + ")", aS || bS ? 's' : '?');
    }

    (string Sql, char K) Term(List<Tok> ts, ref int i, int b)
    {
        var acc = Atom(ts, ref i, b);
        while (i + 1 < b && ts[i].K == TK.Op && ts[i].S is "*" or "/" or "%" && AtomStart(ts, i + 1, b))
        {
            string op = ts[i].S;
            i++;
            var t = Atom(ts, ref i, b);
            acc = (acc.Sql + " " + op + " " + t.Sql, 'n');
        }
        return acc;
    }

    (string Sql, char K) Atom(List<Tok> ts, ref int i, int b)
    {
        var k = ts[i];
        if (k.IsOp("("))
        {
            int c = Match(ts, i, b);
            if (c < 0) throw new SqlError(102, "Incorrect syntax near '('.");
            var r = ("(" + Render(ts, i + 1, c) + ")", ClassOf(Hint(ts, i + 1, c)));
            i = c + 1;
            return r;
        }
        if (k.Is("CASE"))
        {
            int e = MatchEnd(ts, i, b);
            var r = ("CASE " + Render(ts, i + 1, e) + " END", ClassOf(Hint(ts, i, e + 1)));
            i = e + 1;
            return r;
        }
        if (k.K == TK.Op)
        {
            i++;
            var a = Atom(ts, ref i, b);
            return (k.S + a.Sql, 'n');
        }
        if (k.Is("NULL")) { i++; return ("NULL", '0'); }
        if (i + 1 < b && ts[i + 1].IsOp("(") && IsCall(ts, i)) return Call(ts, ref i, b);
        i++;
        switch (k.K)
        {
            case TK.Name: return (NameSql(k), ClassOf(E.ColType(k.S)));
            case TK.Str: return (Lit(k.S), 's');
            case TK.Num: return (k.S, 'n');
            case TK.Var: return VarSql(k);
            case TK.SysVar: return SysVar(k);
        }
        return (Plain(k), '?');
    }

    bool IsCall(List<Tok> ts, int i)
    {
        var k = ts[i];
        if (k.K == TK.Word) return true;
        if (k.K != TK.Name) return false;
        if (E.Function(k.S) != null) return true;
        if (k.N || k.Qual != null) return false;
        return !(i > 0 && ts[i - 1].IsAny("INTO", "JOIN", "FROM", "UPDATE", "WITH"));
    }

    (string, char) VarSql(Tok k)
    {
        if (inline != null && inline.TryGetValue(k.S, out var x)) return ("(" + x.Sql + ")", x.K);
        var v = F?.Find(k.S) ?? throw new SqlError(137, $"Must declare the scalar variable \"{k.S}\".");
        string name = k.S.ToLowerInvariant();   // T-SQL variables ignore case, SQLite parameters do not
        Used.Add(name);
        return (name, ClassOf(v.Type));
    }

    (string, char) SysVar(Tok k)
    {
        switch (k.S.ToUpperInvariant())
        {
            case "@@IDENTITY": Used.Add("@__identity"); return ("@__identity", 'n');
        }
        // Any system variable other than @@IDENTITY raises error 137 in this stub, whereas SQL
        // Server accepts its built-in @@ variables.
        throw new SqlError(137, $"Must declare the scalar variable \"{k.S}\".");
    }

    (string Sql, char K) Call(List<Tok> ts, ref int i, int b)
    {
        var k = ts[i];
        string f = k.S.ToUpperInvariant();
        int open = i + 1, close = Match(ts, open, b);
        if (close < 0) throw new SqlError(102, $"Incorrect syntax near '{k.S}'.");
        var args = SplitArgs(ts, open + 1, close);
        i = close + 1;
        string A(int n) => n < args.Count ? Render(ts, args[n].a, args[n].b) : "NULL";
        char K(int n) => n < args.Count ? ClassOf(Hint(ts, args[n].a, args[n].b)) : '?';
        string All(int from = 0) => string.Join(", ", Enumerable.Range(from, Math.Max(0, args.Count - from)).Select(A));
        void Need(int n) { if (args.Count < n) throw new SqlError(174, $"The {k.S.ToLowerInvariant()} function requires {n} argument(s)."); }

        var mod = k.K == TK.Name ? E.Function(k.S) : null;
        (string Sql, char K) r;
        if (mod != null) r = Udf(mod, args.Select(x => (Render(ts, x.a, x.b), ClassOf(Hint(ts, x.a, x.b)))).ToList());
        else switch (f)
        {
            case "ISNULL": Need(2); r = ("ifnull(" + A(0) + ", " + A(1) + ")", K(0)); break;
            case "GETDATE": r = ("getdate()", 'd'); break;
            case "LEN": r = ("len(" + A(0) + ")", 'n'); break;
            case "CHARINDEX": r = ("charindex(" + All() + ")", 'n'); break;
            case "SUBSTRING": Need(3); r = ("substr(" + All() + ")", 's'); break;
            case "FORMAT": r = ("tsql_format(" + All() + ")", 's'); break;
            case "CAST":
                {
                    int asAt = LastAs(ts, open + 1, close);
                    if (asAt < 0) throw new SqlError(102, "Incorrect syntax near 'CAST'.");
                    string type = string.Concat(ts.GetRange(asAt + 1, close - asAt - 1).Select(x => x.S));
                    r = ("tsql_cast(" + Render(ts, open + 1, asAt) + ", " + Lit(type) + ")", ClassOf(SqlType.Parse(type, 30)));
                    // Text compares without case, as in SQL Server's usual collation (DISTINCT as well as =).
                    if (r.Item2 == 's') r = ("(" + r.Item1 + " COLLATE NOCASE)", 's');
                    break;
                }
            // DATEADD(DAY, n, d): the program adds days only
            case "DATEADD": Need(3); r = ("dateadd(" + A(1) + ", " + A(2) + ")", 'd'); break;
            // Only the first argument is used; SQL Server's optional second argument to OBJECT_ID,
            // the object type, is dropped here.
            case "OBJECT_ID": r = ("(SELECT id FROM sysobjects WHERE name = tsql_objname(" + A(0) + "))", 'n'); break;
            case "COUNT": r = ("count(" + Render(ts, open + 1, close) + ")", 'n'); break;
            case "CONTAINS": Need(2); r = ("tsql_contains(" + A(0) + ", " + A(1) + ")", 'n'); break;
            default:
                {
                    char kind = StringFunctions.Contains(f) ? 's' : IntFunctions.Contains(f) ? 'n' : FirstArgFunctions.Contains(f) ? K(0) : '?';
                    r = (f.ToLowerInvariant() + "(" + Render(ts, open + 1, close) + ")", kind);
                    break;
                }
        }
        if (i + 1 < b && ts[i].Is("OVER") && ts[i + 1].IsOp("("))
        {
            int c = Match(ts, i + 1, b);
            r.Sql += " OVER (" + Render(ts, i + 2, c) + ")";
            i = c + 1;
        }
        return r;
    }

    (string, char) Udf(Module mod, List<(string Sql, char K)> args)
    {
        var h = mod.Header;
        if (args.Count != h.Params.Count)
            throw new SqlError(313, $"An insufficient number of arguments were supplied for the procedure or function {mod.Name}.");
        char kind = ClassOf(SqlType.Parse(h.ReturnType, 30));
        if (mod.Inline == null)
            throw new SqlError(40000, $"Calling the function {mod.Name}, whose body is more than one RETURN, is not supported by this server.");
        var sub = new Translator(E, F) { inline = new(StringComparer.OrdinalIgnoreCase) };
        for (int k = 0; k < args.Count; k++)
        {
            char pk = ClassOf(SqlType.Parse(h.Params[k].Type, 30));
            sub.inline[h.Params[k].Name] = (args[k].Sql, pk == '?' ? args[k].K : pk);
        }
        string body = sub.Expression(mod.Inline);
        Used.UnionWith(sub.Used);
        // Text compares without case, as CAST's above.
        return (kind == 's' ? "((" + body + ") COLLATE NOCASE)" : "(" + body + ")", kind);
    }

    // ---------------- DDL ----------------

    // CREATE TABLE name ( ... ): the SQLite table (T-SQL type names kept as declared types, text
    // columns case-insensitive) and, for an IDENTITY column, the trigger that numbers new rows.
    public List<string> CreateTable(string name, List<Tok> toks)
    {
        int open = toks.FindIndex(x => x.IsOp("("));
        int close = open < 0 ? -1 : Match(toks, open, toks.Count);
        if (close < 0) throw new SqlError(102, $"Incorrect syntax near '{name}'.");
        var cols = new List<string>();
        List<string> pk = null;
        (string Col, long Seed, long Incr)? identity = null;
        foreach (var (a, b) in SplitArgs(toks, open + 1, close))
        {
            if (b <= a) continue;
            int i = a;
            if (toks[i].Is("CONSTRAINT")) i += 2;
            if (i >= b) continue;
            if (toks[i].Is("PRIMARY"))
            {
                int o = toks.FindIndex(i, b - i, x => x.IsOp("("));
                if (o < 0) continue;
                pk = NameList(toks, o);
                continue;
            }
            string col = toks[i].S;
            i++;
            int typeStart = i;
            if (i < b) i++;
            if (i < b && toks[i].IsOp("(")) i = Match(toks, i, b) + 1;
            string decl = string.Concat(toks.GetRange(typeStart, i - typeStart).Select(x => x.S)).ToUpperInvariant().Replace("(MAX)", "(-1)");
            var type = SqlType.Parse(decl) ?? throw new SqlError(2715, $"Column, parameter, or variable: Cannot find data type {decl}.");
            bool notNull = false;
            string def = null;
            // After the type, only IDENTITY, NULL, NOT NULL and DEFAULT are accepted here. Other
            // column options that SQL Server allows, such as UNIQUE, CHECK or REFERENCES, reach
            // the final branch and raise error 102.
            while (i < b)
            {
                var k = toks[i];
                if (k.Is("IDENTITY"))
                {
                    long seed = 1, incr = 1;
                    i++;
                    if (i < b && toks[i].IsOp("("))
                    {
                        int c = Match(toks, i, b);
                        var nums = toks.GetRange(i + 1, c - i - 1).Where(x => x.K == TK.Num).Select(x => long.Parse(x.S)).ToList();
                        if (nums.Count == 2) { seed = nums[0]; incr = nums[1]; }
                        i = c + 1;
                    }
                    identity = (col, seed, incr);
                }
                else if (k.Is("NOT") && i + 1 < b && toks[i + 1].Is("NULL")) { notNull = true; i += 2; }
                else if (k.Is("NULL")) i++;
                else if (k.Is("DEFAULT"))
                {
                    int s = ++i;
                    while (i < b && !toks[i].IsAny("NOT", "NULL", "IDENTITY"))
                        i = toks[i].IsOp("(") ? Match(toks, i, b) + 1 : i + 1;
                    def = "(" + Expression(toks.GetRange(s, i - s)) + ")";
                }
                else throw new SqlError(102, $"Incorrect syntax near '{k}'.");
            }
            var sb = new StringBuilder(Quote(col) + " " + decl);
            // NOT NULL is left off the identity column because SQLite checks it before the AFTER
            // INSERT trigger has filled the value.
            if (notNull && identity?.Col != col) sb.Append(" NOT NULL");
            if (def != null) sb.Append(" DEFAULT " + def);
            if (type.K == Kind.NVarChar) sb.Append(" COLLATE NOCASE");
            cols.Add(sb.ToString());
        }
        if (pk != null) cols.Add("PRIMARY KEY (" + string.Join(", ", pk.Select(Quote)) + ")");
        var r = new List<string> { "CREATE TABLE " + Quote(name) + " (" + string.Join(", ", cols) + ")" };
        if (identity is var (icol, seed2, incr2))
        {
            string q = Quote(name), c = Quote(icol);
            // A new row with no value gets the column's current maximum plus the increment, or the
            // seed when the table is empty. For example, with IDENTITY(1,1) the rows get 1, 2, 3.
            // Unlike SQL Server, which keeps its own counter, deleting the row with 3 means the
            // next insert gets 3 again.
            r.Add($"CREATE TRIGGER {Quote("identity|" + name + "|" + icol)} AFTER INSERT ON {q} FOR EACH ROW WHEN NEW.{c} IS NULL BEGIN " +
                  $"UPDATE {q} SET {c} = (SELECT ifnull(max({c}), {seed2 - incr2}) + {incr2} FROM {q}) WHERE rowid = NEW.rowid; END");
        }
        return r;
    }

    static List<string> NameList(List<Tok> ts, int open)
    {
        int c = Match(ts, open, ts.Count);
        return ts.GetRange(open + 1, c - open - 1).Where(x => x.K == TK.QName || (x.K == TK.Word && !x.IsAny("ASC", "DESC"))).Select(x => x.S).ToList();
    }
}
