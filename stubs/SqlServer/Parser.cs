// Part of the SQL Server stand-in (see Program.cs): the T-SQL tokenizer and the statement parser.
// A batch becomes a list of statements; control flow (IF, WHILE, BEGIN/END, DECLARE, SET, EXEC,
// RETURN, transactions, CREATE/DROP) is parsed here and run by Engine, and every plain statement
// (SELECT, INSERT, UPDATE, DELETE, WITH ...) is kept as its tokens for the Translator.
using System.Text;

namespace SqlServerStandIn;

enum TK { Word, QName, Name, Str, Num, Bin, Op, Var, SysVar, Raw }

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
    public bool IsName => K == TK.Word || K == TK.QName || K == TK.Name;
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
            if (c == '/' && i + 1 < n && s[i + 1] == '*')
            {
                int depth = 0;
                do
                {
                    if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { depth++; i += 2; }
                    else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { depth--; i += 2; }
                    else i++;
                } while (i < n && depth > 0);
                continue;
            }
            int start = i;
            Tok t;
            if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; t = new Tok(TK.Str, ReadQuoted(s, ref i, '\'', '\'')) { N = true }; }
            else if (c == '\'') t = new Tok(TK.Str, ReadQuoted(s, ref i, '\'', '\''));
            else if (c == '[') t = new Tok(TK.QName, ReadQuoted(s, ref i, '[', ']'));
            else if (c == '"') t = new Tok(TK.QName, ReadQuoted(s, ref i, '"', '"'));
            else if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
            {
                i += 2;
                while (i < n && Uri.IsHexDigit(s[i])) i++;
                t = new Tok(TK.Bin, s.Substring(start + 2, i - start - 2));
            }
            else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '+' || s[i + 1] == '-') && i + 2 < n && char.IsDigit(s[i + 2]))))
                {
                    i += 2;
                    while (i < n && char.IsDigit(s[i])) i++;
                }
                t = new Tok(TK.Num, s.Substring(start, i - start));
            }
            else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#' || c == '$')
            {
                i++;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                string w = s.Substring(start, i - start);
                t = new Tok(w.StartsWith("@@") ? TK.SysVar : w.StartsWith("@") ? TK.Var : TK.Word, w);
            }
            else
            {
                string two = i + 1 < n ? s.Substring(i, 2) : "";
                if (two is "<=" or ">=" or "<>" or "!=" or "!<" or "!>" or "+=" or "-=" or "*=" or "/=" or "||" or "::") { t = new Tok(TK.Op, two); i += 2; }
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
sealed class IfStmt : Stmt { public List<Tok> Cond; public Stmt Then, Else; }
sealed class WhileStmt : Stmt { public List<Tok> Cond; public Stmt Body; }
sealed class DeclareStmt : Stmt { public List<(string Name, string Type, List<Tok> Init)> Vars = new(); public string TableVar; public List<Tok> TableDef; }
sealed class SetStmt : Stmt { public string Var; public string Op; public List<Tok> Expr; }
sealed class SelectAssignStmt : Stmt { public List<Tok> Prefix; public List<(string Var, List<Tok> Expr)> Items = new(); public List<Tok> Rest; }
sealed class ReturnStmt : Stmt { public List<Tok> Expr; }
sealed class ExecStmt : Stmt { public string ReturnVar; public string Proc; public List<(string Name, List<Tok> Value, bool Output)> Args = new(); }
sealed class TranStmt : Stmt { public string Kind; }
sealed class CreateStmt : Stmt { public string Kind; public string Name; public List<Tok> Toks; public string Source; }
sealed class DropStmt : Stmt { public string Kind; public List<string> Names = new(); public bool IfExists; }
sealed class UseStmt : Stmt { public string Name; }
sealed class FlowStmt : Stmt { public string Kind; }             // BREAK, CONTINUE
sealed class ErrorStmt : Stmt { public List<Tok> Args; }          // RAISERROR / THROW
sealed class NoopStmt : Stmt { public string What; public List<Tok> Toks; }  // SET options, PRINT

sealed class Parser
{
    static readonly HashSet<string> Starters = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT", "INSERT", "UPDATE", "DELETE", "MERGE", "WITH", "EXEC", "EXECUTE", "DECLARE", "SET", "IF", "WHILE",
        "BEGIN", "RETURN", "COMMIT", "ROLLBACK", "SAVE", "CREATE", "DROP", "ALTER", "TRUNCATE", "PRINT", "USE",
        "BREAK", "CONTINUE", "RAISERROR", "THROW", "GO",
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
                if (At(p + 1) != null && At(p + 1).IsAny("TRAN", "TRANSACTION", "DISTRIBUTED"))
                {
                    p++;
                    if (CurIs("DISTRIBUTED")) p++;
                    p++;
                    SkipTranName();
                    return new TranStmt { Kind = "BEGIN" };
                }
                if (At(p + 1) != null && At(p + 1).IsAny("TRY", "CATCH")) throw new SqlError(40000, "BEGIN TRY is not supported by this server.");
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
                    var s = new IfStmt { Cond = Expression(false) };
                    s.Then = Statement();
                    while (Cur != null && Cur.IsOp(";")) p++;
                    if (CurIs("ELSE")) { p++; s.Else = Statement(); }
                    return s;
                }
            case "WHILE":
                {
                    p++;
                    var s = new WhileStmt { Cond = Expression(false) };
                    s.Body = Statement();
                    return s;
                }
            case "DECLARE": return Declare();
            case "SET": return Set();
            case "SELECT":
                {
                    int q = p + 1;
                    while (At(q) != null && At(q).IsAny("DISTINCT", "ALL")) q++;
                    if (At(q) != null && At(q).Is("TOP"))
                    {
                        q++;
                        if (At(q) != null && At(q).IsOp("("))
                            for (int d = 0; At(q) != null; q++) { if (At(q).IsOp("(")) d++; else if (At(q).IsOp(")") && --d == 0) { q++; break; } }
                        else q++;
                    }
                    if (At(q)?.K == TK.Var && At(q + 1) != null && (At(q + 1).IsOp("=") || At(q + 1).IsOp("+=")))
                        return SelectAssign(q);
                    return new SqlStmt { Toks = CollectSql() };
                }
            case "INSERT": case "UPDATE": case "DELETE": case "WITH": case "MERGE":
                return new SqlStmt { Toks = CollectSql() };
            case "TRUNCATE":
                {
                    p++;
                    if (CurIs("TABLE")) p++;
                    var name = QualifiedName();
                    return new SqlStmt { Toks = Lexer.Lex("DELETE FROM [" + name.Replace("]", "]]") + "]") };
                }
            case "EXEC": case "EXECUTE": return Exec();
            case "RETURN":
                {
                    p++;
                    var s = new ReturnStmt();
                    if (!AtEnd && !Cur.IsOp(";") && !IsStarterAt(p) && !CurIs("END") && !CurIs("ELSE")) s.Expr = Expression(false);
                    return s;
                }
            case "COMMIT": case "ROLLBACK": case "SAVE":
                {
                    string kind = k.U;
                    p++;
                    if (Cur != null && Cur.IsAny("TRAN", "TRANSACTION", "WORK")) p++;
                    SkipTranName();
                    return new TranStmt { Kind = kind };
                }
            case "CREATE": case "ALTER": return Create();
            case "DROP": return Drop();
            case "USE": p++; return new UseStmt { Name = QualifiedName() };
            case "PRINT": p++; return new NoopStmt { What = "PRINT", Toks = Expression(false) };
            case "BREAK": case "CONTINUE": p++; return new FlowStmt { Kind = k.U };
            case "RAISERROR": case "THROW":
                {
                    p++;
                    var args = Expression(false);
                    return new ErrorStmt { Args = args };
                }
            case "GO": p++; return new NoopStmt { What = "GO" };
        }
        throw Syntax();
    }

    void SkipTranName()
    {
        if (Cur != null && (Cur.K == TK.QName || Cur.K == TK.Var || (Cur.K == TK.Word && !IsStarterAt(p) && !Cur.IsAny("END", "ELSE"))))
            p++;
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
            if (Cur != null && Cur.IsOp(".")) continue;
            if (AtEnd || !(Cur.K == TK.Word || Cur.K == TK.QName)) throw Syntax();
            name = Cur.S;
            p++;
        }
        return name;
    }

    // Tokens of an expression or condition, up to the next statement, ';', or (when stopAtComma) a ','.
    static readonly HashSet<string> ClauseWords = new(StringComparer.OrdinalIgnoreCase) { "FROM", "WHERE", "GROUP", "HAVING", "ORDER", "UNION", "EXCEPT", "INTERSECT", "INTO" };

    List<Tok> Expression(bool stopAtComma, bool stopAtClause = false)
    {
        int start = p, depth = 0, cases = 0;
        for (; p < t.Count; p++)
        {
            var k = t[p];
            if (k.IsOp("(")) { depth++; continue; }
            if (k.IsOp(")")) { if (depth == 0) break; depth--; continue; }
            if (depth > 0) continue;
            if (k.IsOp(";") || (stopAtComma && k.IsOp(","))) break;
            if (k.K != TK.Word) continue;
            if (k.Is("CASE")) { cases++; continue; }
            if (k.Is("END")) { if (cases > 0) { cases--; continue; } break; }
            if (k.Is("ELSE")) { if (cases > 0) continue; break; }
            if (IsStarterAt(p) || (stopAtClause && ClauseWords.Contains(k.S))) break;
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
            if (w == "ELSE") { if (cases > 0) continue; break; }
            if (w == "VALUES" || w == "DEFAULT") { if (main == "INSERT") body = true; continue; }
            if (!Starters.Contains(w)) continue;
            if (w == "WITH") { if (!IsCteStart(p)) continue; break; }
            if (cte && (w == "SELECT" || w == "INSERT" || w == "UPDATE" || w == "DELETE"))
            {
                cte = false; main = w; continue;
            }
            if (w == "SELECT")
            {
                var prev = t[p - 1];
                if (prev.IsAny("UNION", "ALL", "EXCEPT", "INTERSECT")) continue;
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
        var s = new DeclareStmt();
        while (true)
        {
            if (Cur?.K != TK.Var) throw Syntax();
            string name = Cur.S;
            p++;
            if (CurIs("AS")) p++;
            if (CurIs("TABLE"))
            {
                p++;
                int start = p;
                SkipParens();
                s.TableVar = name;
                s.TableDef = t.GetRange(start, p - start);
                return s;
            }
            if (CurIs("CURSOR")) throw new SqlError(40000, "Cursors are not supported by this server.");
            string type = TypeName();
            List<Tok> init = null;
            if (Cur != null && Cur.IsOp("=")) { p++; init = Expression(true); }
            s.Vars.Add((name, type, init));
            if (Cur != null && Cur.IsOp(",")) { p++; continue; }
            return s;
        }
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
        if (Cur?.K == TK.Var && At(p + 1)?.K == TK.Op && At(p + 1).S is "=" or "+=" or "-=" or "*=" or "/=")
        {
            var s = new SetStmt { Var = Cur.S, Op = At(p + 1).S };
            p += 2;
            s.Expr = Expression(false);
            return s;
        }
        // SET NOCOUNT ON, SET IDENTITY_INSERT t ON, SET ANSI_NULLS ON, SET TRANSACTION ISOLATION LEVEL ...
        int start = p;
        while (!AtEnd && !Cur.IsOp(";") && !IsStarterAt(p) && !CurIs("END") && !CurIs("ELSE")) p++;
        return new NoopStmt { What = "SET", Toks = t.GetRange(start, p - start) };
    }

    Stmt SelectAssign(int q)
    {
        var s = new SelectAssignStmt { Prefix = t.GetRange(p + 1, q - p - 1) };
        p = q;
        while (true)
        {
            string v = Cur.S;
            if (At(p + 1).S == "+=") throw new SqlError(40000, "SELECT @x += is not supported by this server.");
            p += 2;
            var e = Expression(true, true);
            s.Items.Add((v, e));
            if (Cur != null && Cur.IsOp(",") && At(p + 1)?.K == TK.Var && At(p + 2) != null && At(p + 2).IsOp("=")) { p++; continue; }
            break;
        }
        // the rest (FROM ... WHERE ... ORDER BY ...) belongs to the same statement
        if (CurIs("FROM"))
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
                if (k.Is("ELSE")) { if (cases > 0) continue; break; }
                if (k.Is("SELECT") && t[p - 1].IsAny("UNION", "ALL", "EXCEPT", "INTERSECT")) continue;
                if (IsStarterAt(p)) break;
            }
            s.Rest = t.GetRange(start, p - start);
        }
        else s.Rest = new List<Tok>();
        return s;
    }

    Stmt Exec()
    {
        p++;
        var s = new ExecStmt();
        if (Cur != null && Cur.IsOp("(")) throw new SqlError(40000, "Dynamic SQL (EXEC of a string) is not supported by this server.");
        if (Cur?.K == TK.Var && At(p + 1) != null && At(p + 1).IsOp("=")) { s.ReturnVar = Cur.S; p += 2; }
        s.Proc = QualifiedName();
        while (!AtEnd && !Cur.IsOp(";") && !IsStarterAt(p) && !CurIs("END") && !CurIs("ELSE"))
        {
            string name = null;
            if (Cur.K == TK.Var && At(p + 1) != null && At(p + 1).IsOp("=")) { name = Cur.S; p += 2; }
            int start = p, depth = 0;
            for (; p < t.Count; p++)
            {
                var k = t[p];
                if (k.IsOp("(")) depth++;
                else if (k.IsOp(")")) depth--;
                else if (depth == 0 && (k.IsOp(",") || k.IsOp(";") || k.IsAny("OUTPUT", "OUT") || IsStarterAt(p) || k.IsAny("END", "ELSE"))) break;
            }
            var value = t.GetRange(start, p - start);
            bool output = false;
            if (CurIs("OUTPUT") || CurIs("OUT")) { output = true; p++; }
            s.Args.Add((name, value, output));
            if (Cur != null && Cur.IsOp(",")) { p++; continue; }
            break;
        }
        return s;
    }

    Stmt Create()
    {
        int start = p;
        bool alter = Cur.Is("ALTER");
        p++;
        if (CurIs("OR") && At(p + 1) != null && At(p + 1).Is("ALTER")) p += 2;
        while (Cur != null && Cur.IsAny("UNIQUE", "CLUSTERED", "NONCLUSTERED")) p++;
        if (AtEnd) throw Syntax();
        string kind = Cur.U switch { "PROC" => "PROCEDURE", var u => u };
        if (kind is not ("TABLE" or "VIEW" or "FUNCTION" or "PROCEDURE" or "INDEX" or "TRIGGER"))
            throw new SqlError(40000, "CREATE " + Cur.S + " is not supported by this server.");
        if (alter && kind == "TABLE") throw new SqlError(40000, "ALTER TABLE is not supported by this server.");
        p++;
        string name = QualifiedName();
        if (kind == "TABLE")
        {
            SkipParens();
            // ON [PRIMARY], TEXTIMAGE_ON [PRIMARY], WITH (...)
            while (Cur != null && (Cur.IsAny("ON", "TEXTIMAGE_ON") || (Cur.Is("WITH") && At(p + 1) != null && At(p + 1).IsOp("("))))
            {
                if (Cur.Is("WITH")) { p++; SkipParens(); }
                else { p++; if (!AtEnd) p++; }
            }
        }
        else if (kind == "INDEX")
        {
            while (!AtEnd && !Cur.IsOp(";") && !IsStarterAt(p)) { if (Cur.IsOp("(")) SkipParens(); else p++; }
        }
        else p = t.Count; // views, functions, procedures and triggers run to the end of the batch
        var toks = t.GetRange(start, p - start);
        return new CreateStmt { Kind = alter ? "ALTER " + kind : kind, Name = name, Toks = toks, Source = Slice(src, toks) };
    }

    Stmt Drop()
    {
        p++;
        if (AtEnd) throw Syntax();
        string kind = Cur.U switch { "PROC" => "PROCEDURE", var u => u };
        p++;
        var s = new DropStmt { Kind = kind };
        if (CurIs("IF") && At(p + 1) != null && At(p + 1).Is("EXISTS")) { s.IfExists = true; p += 2; }
        while (true)
        {
            s.Names.Add(QualifiedName());
            if (kind == "INDEX" && CurIs("ON")) { p++; QualifiedName(); }
            if (Cur != null && Cur.IsOp(",")) { p++; continue; }
            break;
        }
        return s;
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
        if (!ps.CurIs("CREATE") && !ps.CurIs("ALTER")) throw ps.Syntax();
        ps.p++;
        if (ps.CurIs("OR")) ps.p += 2;
        h.Kind = ps.Cur.U == "PROC" ? "PROCEDURE" : ps.Cur.U;
        ps.p++;
        h.Name = ps.QualifiedName();
        bool paren = ps.Cur != null && ps.Cur.IsOp("(");
        if (paren) ps.p++;
        while (ps.Cur?.K == TK.Var)
        {
            string name = ps.Cur.S;
            ps.p++;
            if (ps.CurIs("AS")) ps.p++;
            string type = ps.TypeName();
            List<Tok> def = null;
            bool output = false;
            if (ps.Cur != null && ps.Cur.IsOp("="))
            {
                ps.p++;
                int start = ps.p;
                if (ps.Cur.IsOp("-")) ps.p++;
                ps.p++;
                def = ps.t.GetRange(start, ps.p - start);
            }
            while (ps.Cur != null && ps.Cur.IsAny("OUTPUT", "OUT", "READONLY", "VARYING"))
            {
                if (!ps.Cur.Is("READONLY") && !ps.Cur.Is("VARYING")) output = true;
                ps.p++;
            }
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
            if (ps.CurIs("TABLE") || ps.Cur?.K == TK.Var) throw new SqlError(40000, "Table-valued functions are not supported by this server.");
            h.ReturnType = ps.TypeName();
        }
        if (ps.CurIs("WITH")) { ps.p++; while (!ps.AtEnd && !ps.CurIs("AS") && !ps.CurIs("BEGIN")) ps.p++; }
        if (ps.CurIs("AS")) ps.p++;
        h.Body = ps.ParseBatch();
        return h;
    }
}
