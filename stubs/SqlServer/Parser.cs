// Part of the SQL Server stand-in (see Program.cs): the T-SQL tokenizer and the statement parser.
// A batch becomes a list of statements; control flow (IF, BEGIN/END, SET, EXEC, CREATE/DROP) is
// parsed here and run by Engine, and every plain statement (SELECT, INSERT, UPDATE, DELETE,
// WITH ...) is kept as its tokens for the Translator. DECLARE, WHILE and RETURN are only parsed:
// the program sends them in the bodies of functions that nothing calls (RETURN also holds the
// expression of a function that is inlined).
using System.Text;

namespace SqlServerStandIn;

enum TK { Word, QName, Name, Str, Num, Op, Var, SysVar, Raw }

sealed class Tok
{
    public TK K;
    public string S;          // word, name, string value, number text, operator, @var
    public string Qual;       // Name only: the qualifier (alias or table) in front of the dot
    public bool N;            // Str only: written N'...'
    public int Pos, End;      // place in the source text
    public Tok(TK k, string s) { K = k; S = s; }
    public bool Is(string w) => K == TK.Word && string.Equals(S, w, StringComparison.OrdinalIgnoreCase);
    public bool IsAny(params string[] ws) => K == TK.Word && ws.Any(w => string.Equals(S, w, StringComparison.OrdinalIgnoreCase));
    public bool IsOp(string o) => K == TK.Op && S == o;
    public string U => S.ToUpperInvariant();
    public override string ToString() => K == TK.Str ? "'" + S + "'" : K == TK.QName ? "[" + S + "]" : S;
}

static class Lexer
{
    public static List<Tok> Lex(string s)
    {
        var r = new List<Tok>();
        int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            int start = i;
            Tok t;
            if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; t = new Tok(TK.Str, ReadQuoted(s, ref i, '\'', '\'')) { N = true }; }
            else if (c == '\'') t = new Tok(TK.Str, ReadQuoted(s, ref i, '\'', '\''));
            else if (c == '[') t = new Tok(TK.QName, ReadQuoted(s, ref i, '[', ']'));
            else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                t = new Tok(TK.Num, s.Substring(start, i - start));
            }
            else if (char.IsLetter(c) || c == '_' || c == '@')
            {
                i++;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@')) i++;
                string w = s.Substring(start, i - start);
                t = new Tok(w.StartsWith("@@") ? TK.SysVar : w.StartsWith("@") ? TK.Var : TK.Word, w);
            }
            else
            {
                // The # of a temporary table name and the " of a double-quoted identifier reach
                // this branch and each become a one-character operator, whereas SQL Server reads
                // both as part of an object name.
                string two = i + 1 < n ? s.Substring(i, 2) : "";
                if (two is "<=" or ">=" or "<>" or "!=") { t = new Tok(TK.Op, two); i += 2; }
                else { t = new Tok(TK.Op, c.ToString()); i++; }
            }
            t.Pos = start; t.End = i;
            r.Add(t);
        }
        return r;
    }

    static string ReadQuoted(string s, ref int i, char open, char close)
    {
        var sb = new StringBuilder();
        i++; // opening quote
        while (i < s.Length)
        {
            if (s[i] == close)
            {
                if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i += 2; continue; }
                i++;
                return sb.ToString();
            }
            sb.Append(s[i++]);
        }
        throw new SqlError(105, "Unclosed quotation mark after the character string '" + sb + "'.");
    }
}

// ---- statements ----
abstract class Stmt { }
sealed class SqlStmt : Stmt { public List<Tok> Toks; }
sealed class BlockStmt : Stmt { public List<Stmt> Body = new(); }
sealed class IfStmt : Stmt { public List<Tok> Cond; public Stmt Then; }
sealed class SetStmt : Stmt { public string Var; public List<Tok> Expr; }
sealed class ReturnStmt : Stmt { public List<Tok> Expr; }
sealed class ExecStmt : Stmt { public string Proc; public List<List<Tok>> Args = new(); }
sealed class CreateStmt : Stmt { public string Kind; public string Name; public List<Tok> Toks; public string Source; }
sealed class DropStmt : Stmt { public string Kind; public string Name; }
sealed class NoopStmt : Stmt { }  // SET options; DECLARE and WHILE (only parsed)

sealed class Parser
{
    static readonly HashSet<string> Starters = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT", "INSERT", "UPDATE", "DELETE", "WITH", "EXEC", "DECLARE", "SET", "IF", "WHILE",
        "BEGIN", "RETURN", "CREATE", "DROP",
    };

    readonly List<Tok> t;
    readonly string src;
    int p;

    public Parser(string source) { src = source; t = Lexer.Lex(source); }

    public static string Slice(string src, List<Tok> toks) => toks.Count == 0 ? "" : src.Substring(toks[0].Pos, toks[^1].End - toks[0].Pos);

    Tok Cur => p < t.Count ? t[p] : null;
    Tok At(int i) => i < t.Count ? t[i] : null;
    bool AtEnd => p >= t.Count;
    bool CurIs(string w) => Cur != null && Cur.Is(w);

    SqlError Syntax(string near = null) =>
        new SqlError(102, "Incorrect syntax near '" + (near ?? (Cur?.ToString() ?? "end of batch")) + "'.");

    public List<Stmt> ParseBatch()
    {
        var list = new List<Stmt>();
        while (true)
        {
            while (Cur != null && Cur.IsOp(";")) p++;
            if (AtEnd) break;
            list.Add(Statement());
        }
        return list;
    }

    bool IsStarterAt(int i)
    {
        var k = At(i);
        if (k == null || k.K != TK.Word || !Starters.Contains(k.S)) return false;
        if (k.Is("WITH")) return IsCteStart(i);
        return true;
    }

    bool IsCteStart(int i) // WITH name [(cols)] AS (
    {
        var a = At(i + 1);
        if (a == null || !(a.K == TK.Word || a.K == TK.QName)) return false;
        var b = At(i + 2);
        return b != null && (b.Is("AS") || b.IsOp("("));
    }

    Stmt Statement()
    {
        var k = Cur;
        if (k.K != TK.Word) throw Syntax();
        switch (k.U)
        {
            case "BEGIN":
                {
                    p++;
                    var b = new BlockStmt();
                    while (true)
                    {
                        while (Cur != null && Cur.IsOp(";")) p++;
                        if (AtEnd) throw Syntax();
                        if (CurIs("END")) { p++; break; }
                        b.Body.Add(Statement());
                    }
                    return b;
                }
            case "IF":
                {
                    p++;
                    var s = new IfStmt { Cond = Expression() };
                    s.Then = Statement();
                    return s;
                }
            case "WHILE":
                {
                    p++;
                    Expression();
                    Statement();
                    return new NoopStmt();
                }
            case "DECLARE": return Declare();
            case "SET": return Set();
            case "SELECT": case "INSERT": case "UPDATE": case "DELETE": case "WITH":
                return new SqlStmt { Toks = CollectSql() };
            case "EXEC": return Exec();
            case "RETURN": p++; return new ReturnStmt { Expr = Expression() };
            case "CREATE": return Create();
            case "DROP": return Drop();
        }
        throw Syntax();
    }

    string QualifiedName()
    {
        // [db].[dbo].[name] or dbo.name: the last part names the object.
        if (AtEnd || !(Cur.K == TK.Word || Cur.K == TK.QName)) throw Syntax();
        string name = Cur.S;
        p++;
        while (Cur != null && Cur.IsOp("."))
        {
            p++;
            if (AtEnd || !(Cur.K == TK.Word || Cur.K == TK.QName)) throw Syntax();
            name = Cur.S;
            p++;
        }
        return name;
    }

    // Tokens of an expression or condition, up to the next statement or ';'.
    List<Tok> Expression()
    {
        int start = p, depth = 0, cases = 0;
        for (; p < t.Count; p++)
        {
            var k = t[p];
            if (k.IsOp("(")) { depth++; continue; }
            if (k.IsOp(")")) { if (depth == 0) break; depth--; continue; }
            if (depth > 0) continue;
            if (k.IsOp(";")) break;
            if (k.K != TK.Word) continue;
            if (k.Is("CASE")) { cases++; continue; }
            if (k.Is("END")) { if (cases > 0) { cases--; continue; } break; }
            if (IsStarterAt(p)) break;
        }
        if (p == start) throw Syntax();
        return t.GetRange(start, p - start);
    }

    // A plain statement: from its first keyword up to the start of the next statement.
    List<Tok> CollectSql()
    {
        int start = p, depth = 0, cases = 0;
        string main = Cur.U;
        bool cte = main == "WITH", body = false, updSet = false;
        p++;
        for (; p < t.Count; p++)
        {
            var k = t[p];
            if (k.IsOp("(")) { depth++; continue; }
            if (k.IsOp(")")) { if (depth == 0) break; depth--; continue; }
            if (depth > 0) continue;
            if (k.IsOp(";")) break;
            if (k.K != TK.Word) continue;
            string w = k.U;
            if (w == "CASE") { cases++; continue; }
            if (w == "END") { if (cases > 0) { cases--; continue; } break; }
            if (w == "VALUES") { if (main == "INSERT") body = true; continue; }
            if (!Starters.Contains(w)) continue;
            if (w == "WITH") { if (!IsCteStart(p)) continue; break; }
            if (cte && (w == "SELECT" || w == "INSERT" || w == "UPDATE" || w == "DELETE"))
            {
                cte = false; main = w; continue;
            }
            if (w == "SELECT")
            {
                var prev = t[p - 1];
                if (prev.IsAny("UNION", "ALL")) continue;
                if (main == "INSERT" && !body) { body = true; continue; }
                break;
            }
            if (w == "SET" && main == "UPDATE" && !updSet) { updSet = true; continue; }
            break;
        }
        return t.GetRange(start, p - start);
    }

    Stmt Declare()
    {
        p++;
        if (Cur?.K != TK.Var) throw Syntax();
        p++;
        TypeName();
        return new NoopStmt();
    }

    string TypeName()
    {
        if (AtEnd || !(Cur.K == TK.Word || Cur.K == TK.QName)) throw Syntax();
        string type = Cur.S;
        p++;
        if (Cur != null && Cur.IsOp("("))
        {
            int start = p;
            SkipParens();
            type += string.Concat(t.GetRange(start, p - start).Select(x => x.S));
        }
        return type;
    }

    void SkipParens()
    {
        if (Cur == null || !Cur.IsOp("(")) throw Syntax();
        int depth = 0;
        do
        {
            if (Cur.IsOp("(")) depth++;
            else if (Cur.IsOp(")")) depth--;
            p++;
        } while (depth > 0 && !AtEnd);
        if (depth > 0) throw Syntax();
    }

    Stmt Set()
    {
        p++;
        if (Cur?.K == TK.Var && At(p + 1) != null && At(p + 1).IsOp("="))
        {
            var s = new SetStmt { Var = Cur.S };
            p += 2;
            s.Expr = Expression();
            return s;
        }
        // SET IDENTITY_INSERT t ON
        while (!AtEnd && !Cur.IsOp(";") && !IsStarterAt(p) && !CurIs("END")) p++;
        return new NoopStmt();
    }

    Stmt Exec()
    {
        p++;
        var s = new ExecStmt { Proc = QualifiedName() };
        while (!AtEnd && !Cur.IsOp(";") && !IsStarterAt(p) && !CurIs("END"))
        {
            int start = p, depth = 0;
            for (; p < t.Count; p++)
            {
                var k = t[p];
                if (k.IsOp("(")) depth++;
                else if (k.IsOp(")")) depth--;
                else if (depth == 0 && (k.IsOp(",") || k.IsOp(";") || IsStarterAt(p) || k.Is("END"))) break;
            }
            s.Args.Add(t.GetRange(start, p - start));
            if (Cur != null && Cur.IsOp(",")) { p++; continue; }
            break;
        }
        return s;
    }

    Stmt Create()
    {
        int start = p;
        p++;
        if (AtEnd) throw Syntax();
        string kind = Cur.U;
        if (kind is not ("TABLE" or "FUNCTION" or "PROCEDURE"))
            throw new SqlError(40000, "CREATE " + Cur.S + " is not supported by this server.");
        p++;
        string name = QualifiedName();
        if (kind == "TABLE") SkipParens();
        else p = t.Count; // functions and procedures run to the end of the batch
        var toks = t.GetRange(start, p - start);
        return new CreateStmt { Kind = kind, Name = name, Toks = toks, Source = Slice(src, toks) };
    }

    Stmt Drop()
    {
        p++;
        if (AtEnd) throw Syntax();
        string kind = Cur.U;
        p++;
        // Any word is taken as the kind and the name is read right after it, so DROP TABLE IF
        // EXISTS t, which SQL Server accepts, gets the name IF and then a syntax error at EXISTS.
        return new DropStmt { Kind = kind, Name = QualifiedName() };
    }

    // ---- module headers (procedures and functions) ----
    public sealed class ModuleHeader
    {
        public string Kind, Name, ReturnType;
        public List<(string Name, string Type, List<Tok> Default, bool Output)> Params = new();
        public List<Stmt> Body;
    }

    public static ModuleHeader ParseModule(string source)
    {
        var ps = new Parser(source);
        var h = new ModuleHeader();
        if (!ps.CurIs("CREATE")) throw ps.Syntax();
        ps.p++;
        h.Kind = ps.Cur.U;
        ps.p++;
        h.Name = ps.QualifiedName();
        bool paren = ps.Cur != null && ps.Cur.IsOp("(");
        if (paren) ps.p++;
        while (ps.Cur?.K == TK.Var)
        {
            string name = ps.Cur.S;
            ps.p++;
            string type = ps.TypeName();
            List<Tok> def = null;
            bool output = false;
            if (ps.Cur != null && ps.Cur.IsOp("="))
            {
                // A default is exactly one token, so with a negative default such as -1, which SQL
                // Server takes, the leftover 1 ends the parameter list and leads to a syntax
                // error.
                ps.p++;
                int start = ps.p;
                ps.p++;
                def = ps.t.GetRange(start, ps.p - start);
            }
            if (ps.CurIs("OUTPUT")) { output = true; ps.p++; }
            h.Params.Add((name, type, def, output));
            if (ps.Cur != null && ps.Cur.IsOp(",")) ps.p++;
        }
        if (paren)
        {
            if (ps.Cur == null || !ps.Cur.IsOp(")")) throw ps.Syntax();
            ps.p++;
        }
        if (h.Kind == "FUNCTION")
        {
            if (!ps.CurIs("RETURNS")) throw ps.Syntax();
            ps.p++;
            h.ReturnType = ps.TypeName();
        }
        if (ps.CurIs("AS")) ps.p++;
        h.Body = ps.ParseBatch();
        return h;
    }
}
