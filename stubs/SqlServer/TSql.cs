// Stands in for SQL Server's T-SQL dialect: turns the T-SQL the program sends into statements MariaDB runs
// (session sql_mode MSSQL). Works on tokens: a tokenizer, groups for (..) and CASE..END, general rewrite rules.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// Turns T-SQL text into MariaDB statements. Tokenize makes a flat token list, Group nests it
    /// into (..) and CASE..END groups, and Statements cuts a batch into Stmt trees for blocks,
    /// TRY/CATCH, IF, transactions and simple statements. Translator rewrites one simple statement
    /// level by level, innermost groups first, then expands bare stars and turns + chains into
    /// concat or date arithmetic. Vars, filled by DECLARE, together with Params and the ColumnKind
    /// callback decide whether a + joins strings or adds numbers, so a DECLARE has to pass through
    /// Translate before the statements that use its variables.
    /// </summary>
    enum TokKind { Word, Quoted, Str, Num, Var, Op }
    enum Kind { Unknown, Str, Num, Date }

    class Node
    {
        public TokKind K;
        public string T;            // token text (for a group: "(" or "case")
        public List<Node> Kids;     // not null for a group
        public bool IsGroup => Kids != null;
        public bool IsParen => Kids != null && T == "(";
        public string Low => T.ToLowerInvariant();
        public bool Is(string w) => Kids == null && (K == TokKind.Word || K == TokKind.Op) && string.Equals(T, w, StringComparison.OrdinalIgnoreCase);
        public static Node Tok(TokKind k, string t) => new Node { K = k, T = t };
        public override string ToString() => TSql.Text(new List<Node> { this });
    }

    // a statement of a batch
    class Stmt
    {
        public string Type;             // simple, block, try, if, tran, return, noop
        public List<Node> Tokens;       // simple: the statement; if: the condition
        public List<Stmt> Body, Else;   // block / try (Else = catch) / if
        public string Tran;             // begin, commit, rollback
    }

    static class TSql
    {
        // ---------- tokenizer ----------
        public static List<Node> Tokenize(string s)
        {
            var r = new List<Node>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; continue; }
                int st = i;
                if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; r.Add(Node.Tok(TokKind.Str, "N" + ReadQuoted(s, ref i, '\'', '\''))); continue; }
                if ((c == 'X' || c == 'x') && i + 1 < n && s[i + 1] == '\'') { i++; r.Add(Node.Tok(TokKind.Num, "X" + ReadQuoted(s, ref i, '\'', '\''))); continue; }
                if (c == '\'') { r.Add(Node.Tok(TokKind.Str, ReadQuoted(s, ref i, '\'', '\''))); continue; }
                if (c == '[') { string q = ReadQuoted(s, ref i, '[', ']'); r.Add(Node.Tok(TokKind.Quoted, Inner(q).Replace("]]", "]"))); continue; }
                if (c == '"') { string q = ReadQuoted(s, ref i, '"', '"'); r.Add(Node.Tok(TokKind.Quoted, Inner(q).Replace("\"\"", "\""))); continue; }
                if (c == '`') { string q = ReadQuoted(s, ref i, '`', '`'); r.Add(Node.Tok(TokKind.Quoted, Inner(q).Replace("``", "`"))); continue; }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++;
                    r.Add(Node.Tok(TokKind.Num, s.Substring(st, i - st))); continue;
                }
                if (c == '@' || c == '#' || char.IsLetter(c) || c == '_')
                {
                    i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    string w = s.Substring(st, i - st);
                    r.Add(Node.Tok(c == '@' ? TokKind.Var : TokKind.Word, w)); continue;
                }
                string two = i + 1 < n ? s.Substring(i, 2) : "";
                if (two == "<>" || two == "!=" || two == "<=" || two == ">=" || two == ":=" || two == "!<" || two == "!>") { r.Add(Node.Tok(TokKind.Op, two)); i += 2; continue; }
                r.Add(Node.Tok(TokKind.Op, c.ToString())); i++;
            }
            return r;
        }

        static string Inner(string q) => q.Length >= 2 ? q.Substring(1, q.Length - 2) : "";

        static string ReadQuoted(string s, ref int i, char open, char close)
        {
            int st = i; i++;
            while (i < s.Length)
            {
                if (s[i] == close) { if (i + 1 < s.Length && s[i + 1] == close) { i += 2; continue; } i++; break; }
                i++;
            }
            return s.Substring(st, i - st);
        }

        // ---------- groups ----------
        public static List<Node> Group(List<Node> toks)
        {
            int i = 0;
            return GroupUntil(toks, ref i, null);
        }

        static List<Node> GroupUntil(List<Node> t, ref int i, string close)
        {
            var r = new List<Node>();
            while (i < t.Count)
            {
                var x = t[i];
                if (close != null && x.Is(close)) { i++; return r; }
                i++;
                if (x.Is("(")) r.Add(new Node { K = TokKind.Op, T = "(", Kids = GroupUntil(t, ref i, ")") });
                else if (x.Is("case")) r.Add(new Node { K = TokKind.Word, T = "case", Kids = GroupUntil(t, ref i, "end") });
                else r.Add(x);
            }
            return r;
        }

        public static List<Node> Parse(string sql) => Group(Tokenize(sql));

        public static string Text(List<Node> nodes)
        {
            var sb = new StringBuilder();
            Write(sb, nodes);
            return sb.ToString().Trim();
        }

        static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "and", "or", "not", "in", "exists", "from", "join", "on", "when", "then", "else", "as", "select", "where", "values", "by", "is", "like", "between", "into", "set", "union", "all", "interval", "table" };

        static void Write(StringBuilder sb, List<Node> nodes)
        {
            Node prev = null;
            foreach (var x in nodes)
            {
                var p = prev; prev = x;
                if (x.IsParen)
                {
                    if (p != null && !p.IsGroup && (p.K == TokKind.Word && !Keywords.Contains(p.T) || p.K == TokKind.Quoted)) Trim(sb);
                    sb.Append('('); Write(sb, x.Kids); Trim(sb); sb.Append(") "); continue;
                }
                if (x.IsGroup) { sb.Append("case "); Write(sb, x.Kids); sb.Append("end "); continue; }
                // a name holding @ or # after its first character (valid in T-SQL, not in MariaDB) is quoted
                if (x.K == TokKind.Quoted || x.K == TokKind.Word && x.T.IndexOfAny(new[] { '@', '#' }, 1) > 0) { sb.Append('`').Append(x.T.Replace("`", "``")).Append("` "); continue; }
                if (x.T == "," || x.T == "." || x.T == ")") Trim(sb);
                sb.Append(x.T);
                if (x.T != ".") sb.Append(' ');
            }
        }

        static void Trim(StringBuilder sb)
        {
            // keep the space after a keyword such as "in" or "values" only when it is not a function name
            if (sb.Length > 0 && sb[sb.Length - 1] == ' ') sb.Length--;
        }

        // ---------- statements ----------
        static readonly HashSet<string> StmtWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "select", "insert", "update", "delete", "declare", "set", "if", "begin", "end", "while", "return", "print",
          "create", "drop", "alter", "truncate", "exec", "execute", "commit", "rollback", "else", "use", "raiserror" };

        public static List<Stmt> Statements(string batch)
        {
            var toks = Tokenize(batch);
            int i = 0;
            var r = new List<Stmt>();
            while (i < toks.Count) { var s = ParseStmt(toks, ref i); if (s != null) r.Add(s); }
            return r;
        }

        static string W(List<Node> t, int i) => i < t.Count && t[i].K == TokKind.Word ? t[i].Low : null;

        static Stmt ParseStmt(List<Node> t, ref int i)
        {
            string w = W(t, i);
            if (t[i].Is(";")) { i++; return null; }
            if (w == "begin")
            {
                string n = W(t, i + 1);
                if (n == "try")
                {
                    i += 2;
                    var body = ParseList(t, ref i, "try");
                    var c = new List<Stmt>();
                    if (W(t, i) == "begin" && W(t, i + 1) == "catch") { i += 2; c = ParseList(t, ref i, "catch"); }
                    return new Stmt { Type = "try", Body = body, Else = c };
                }
                if (n == "tran" || n == "transaction") { i += 2; return new Stmt { Type = "tran", Tran = "begin" }; }
                i++;
                return new Stmt { Type = "block", Body = ParseList(t, ref i, null) };
            }
            if (w == "commit" || w == "rollback")
            {
                i++;
                string n = W(t, i);
                if (n == "tran" || n == "transaction" || n == "work") i++;
                return new Stmt { Type = "tran", Tran = w };
            }
            if (w == "return") { i++; return new Stmt { Type = "return" }; }
            if (w == "if")
            {
                i++;
                var cond = Collect(t, ref i, "if");
                var s = new Stmt { Type = "if", Tokens = cond, Body = new List<Stmt>() };
                var th = i < t.Count ? ParseStmt(t, ref i) : null;
                if (th != null) s.Body.Add(th);
                if (W(t, i) == "else") { i++; s.Else = new List<Stmt>(); var el = ParseStmt(t, ref i); if (el != null) s.Else.Add(el); }
                return s;
            }
            // PRINT is parsed and dropped as a noop here, so no message is sent, unlike SQL
            // Server, which returns the text to the client.
            if (w == "print") { i++; Collect(t, ref i, "print"); return new Stmt { Type = "noop" }; }
            if (w == "end" || w == "else") { i++; return null; }
            var toks = Collect(t, ref i, w);
            return new Stmt { Type = "simple", Tokens = toks };
        }

        // statements until END [word]
        static List<Stmt> ParseList(List<Node> t, ref int i, string endWord)
        {
            var r = new List<Stmt>();
            while (i < t.Count)
            {
                if (W(t, i) == "end" && (endWord == null || W(t, i + 1) == endWord)) { i += endWord == null ? 1 : 2; break; }
                var s = ParseStmt(t, ref i);
                if (s != null) r.Add(s);
            }
            return r;
        }

        // the tokens of one statement: up to the next statement word at depth 0
        static List<Node> Collect(List<Node> t, ref int i, string first)
        {
            var r = new List<Node>();
            int depth = 0;
            bool selectSeen = false, setSeen = false, valuesSeen = false;
            while (i < t.Count)
            {
                var x = t[i];
                if (depth == 0 && r.Count > 0)
                {
                    if (x.Is(";")) { i++; break; }
                    string w = x.K == TokKind.Word ? x.Low : null;
                    if (w != null && StmtWords.Contains(w))
                    {
                        bool cont = false;
                        string prev = r[r.Count - 1].Low;
                        if (w == "select" && (prev == "union" || prev == "all" || prev == "except" || prev == "intersect" || (first == "insert" && !selectSeen && !valuesSeen))) cont = true;
                        if (w == "set" && first == "update" && !setSeen) cont = true;
                        if ((w == "update" || w == "delete") && prev == "on") cont = true;
                        if (!cont) break;
                    }
                    if (w == "end" && depth == 0) break;
                }
                if (x.Is("(") || x.Is("case")) depth++;
                else if ((x.Is(")") || x.Is("end")) && depth > 0) depth--;
                if (x.Is("select")) selectSeen = true;
                if (x.Is("set")) setSeen = true;
                if (x.Is("values")) valuesSeen = true;
                r.Add(x);
                i++;
            }
            return r;
        }

        // batches of a script: lines holding only GO
        public static List<string> SplitGo(string script)
        {
            var r = new List<string>();
            var sb = new StringBuilder();
            foreach (var line in script.Replace("\r", "").Split('\n'))
            {
                if (line.Trim().Equals("go", StringComparison.OrdinalIgnoreCase)) { r.Add(sb.ToString()); sb.Clear(); }
                else sb.AppendLine(line);
            }
            r.Add(sb.ToString());
            return r.Where(b => b.Trim().Length > 0).ToList();
        }
    }

    // translates one statement to MariaDB
    class Translator
    {
        public Func<string, Kind> ColumnKind = c => Kind.Unknown;
        public Func<string, bool> BitColumn = c => false;
        public Func<string> Database = () => "";
        public Dictionary<string, Kind> Vars = new Dictionary<string, Kind>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, string> Params = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase); // name -> literal
        public string ErrorMessage; // of the error the last CATCH took

        static readonly Dictionary<string, string> DateStyles = new Dictionary<string, string>
        {
            ["0"] = "%b %e %Y %l:%i%p", ["100"] = "%b %e %Y %l:%i%p", ["1"] = "%m/%d/%y", ["101"] = "%m/%d/%Y", ["2"] = "%y.%m.%d", ["102"] = "%Y.%m.%d",
            ["3"] = "%d/%m/%y", ["103"] = "%d/%m/%Y", ["4"] = "%d.%m.%y", ["104"] = "%d.%m.%Y", ["5"] = "%d-%m-%y", ["105"] = "%d-%m-%Y",
            ["8"] = "%H:%i:%s", ["108"] = "%H:%i:%s", ["10"] = "%m-%d-%y", ["110"] = "%m-%d-%Y", ["11"] = "%y/%m/%d", ["111"] = "%Y/%m/%d",
            ["12"] = "%y%m%d", ["112"] = "%Y%m%d", ["120"] = "%Y-%m-%d %H:%i:%s", ["121"] = "%Y-%m-%d %H:%i:%s.%f", ["126"] = "%Y-%m-%dT%H:%i:%s.%f",
        };

        static readonly HashSet<string> StrFuncs = new HashSet<string> { "concat", "char", "nchar", "left", "right", "substring", "replace", "ltrim", "rtrim", "trim",
            "upper", "lower", "lpad", "rpad", "insert", "date_format", "dayname", "uuid", "space", "monthname", "format" };
        static readonly HashSet<string> DateFuncs = new HashSet<string> { "now", "curdate", "utc_timestamp", "str_to_date", "timestampadd", "date_add", "date_sub" };
        static readonly HashSet<string> NumFuncs = new HashSet<string> { "count", "sum", "avg", "char_length", "datediff", "timestampdiff", "round", "abs", "floor", "ceiling", "year", "month", "day", "last_insert_id", "row_count" };

        // MariaDB keywords that T-SQL code uses as plain names
        static readonly HashSet<string> Reserved = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "limit", "div", "mod", "usage", "lines", "xor", "regexp", "rlike", "dual", "interval", "condition", "change", "match", "row" };

        public string Translate(List<Node> tokens)
        {
            tokens = tokens.Select(n => n.K == TokKind.Word && Reserved.Contains(n.T) ? Node.Tok(TokKind.Quoted, n.T) : n).ToList();
            var nodes = TSql.Group(tokens);
            string first = nodes.Count > 0 ? nodes[0].Low : "";
            if (first == "declare") return Declare(nodes);
            // A SET of a session option such as NOCOUNT, ANSI_NULLS or DATEFIRST translates to
            // null here and is dropped, while SQL Server applies it to the session; only SET
            // TRANSACTION passes through as text.
            if (first == "set" && nodes.Count > 1 && nodes[1].K == TokKind.Word && !nodes.Any(n => n.Is("=")))
                return nodes[1].Is("transaction") ? TSql.Text(nodes) : null; // SET NOCOUNT ON and the like
            bool ddl = (first == "create" || first == "alter") && nodes.Count > 1 && nodes[1].Is("table");
            nodes = Level(nodes, ddl, true);
            if (first == "select") nodes = SelectInto(nodes);
            if (first == "update") nodes = UpdateFrom(nodes);
            if (first == "insert" && nodes.Count > 2 && nodes[nodes.Count - 2].Is("default") && nodes[nodes.Count - 1].Is("values"))
            { nodes.RemoveRange(nodes.Count - 2, 2); nodes.AddRange(P("() values ()")); }
            if (first == "delete" && nodes.Count > 1 && !nodes[1].Is("from") && (nodes.Count < 3 || !nodes[2].Is("from"))) nodes.Insert(1, Node.Tok(TokKind.Word, "from"));
            if (ddl) nodes = Ddl(nodes);
            // a new database takes the Polish collation of the program's server (Polish_CI_AS)
            if (first == "create" && nodes.Count == 3 && nodes[1].Is("database")) nodes.AddRange(P("character set utf8mb4 collate utf8mb4_polish_ci"));
            return TSql.Text(nodes);
        }

        public string Expression(List<Node> tokens) => TSql.Text(Level(TSql.Group(tokens), false, false));

        string Declare(List<Node> nodes)
        {
            // declare @a type [= value], @b type ...  ->  set @a = value|null, ...
            var parts = new List<string>();
            var items = Split(nodes.Skip(1).ToList(), ",");
            foreach (var it in items)
            {
                if (it.Count == 0 || it[0].K != TokKind.Var) continue;
                string name = it[0].T;
                int eq = it.FindIndex(n => n.Is("="));
                var type = it.Skip(1).Take((eq < 0 ? it.Count : eq) - 1).ToList();
                if (type.Count > 0 && type[0].Is("as")) type.RemoveAt(0);
                Vars[name] = TypeKind(type.Count > 0 ? type[0].Low : "");
                string val = eq < 0 ? "null" : TSql.Text(Level(it.Skip(eq + 1).ToList(), false, false));
                parts.Add(name + " = " + val);
            }
            return parts.Count == 0 ? null : "set " + string.Join(", ", parts);
        }

        static Kind TypeKind(string t)
        {
            if (t.Contains("char") || t.Contains("text") || t == "sysname" || t == "xml") return Kind.Str;
            if (t.Contains("date") || t == "time") return Kind.Date;
            if (t == "") return Kind.Unknown;
            return Kind.Num;
        }

        static List<List<Node>> Split(List<Node> nodes, string sep)
        {
            var r = new List<List<Node>> { new List<Node>() };
            foreach (var n in nodes) { if (n.Is(sep)) r.Add(new List<Node>()); else r[r.Count - 1].Add(n); }
            return r;
        }

        // rewrites one level (a statement, the inside of a (..) or a CASE..END), children first
        List<Node> Level(List<Node> nodes, bool ddl, bool top)
        {
            var r = new List<Node>();
            foreach (var x in nodes)
                r.Add(x.IsGroup ? new Node { K = x.K, T = x.T, Kids = Level(x.Kids, ddl, false) } : x);
            nodes = r;
            r = new List<Node>();
            string limit = null;
            for (int i = 0; i < nodes.Count; i++)
            {
                var x = nodes[i];
                var next = i + 1 < nodes.Count ? nodes[i + 1] : null;
                // dbo.
                if ((x.Is("dbo") || x.K == TokKind.Quoted && x.T.Equals("dbo", StringComparison.OrdinalIgnoreCase)) && next != null && next.Is(".")) { i++; continue; }
                // collate with a SQL Server collation: a binary one compares bytes, the others as the server's Polish
                if (x.Is("collate") && next != null && next.K == TokKind.Word)
                { r.AddRange(P("collate " + (next.Low.EndsWith("_bin") || next.Low.EndsWith("_bin2") ? "utf8mb4_bin" : "utf8mb4_polish_ci"))); i++; continue; }
                // [db].[CDN].[table]: the current database's schema is [CDN].[table] (the MariaDB database CDN), another's the MariaDB database db_CDN
                if ((x.K == TokKind.Word || x.K == TokKind.Quoted) && next != null && next.Is(".") && i + 4 < nodes.Count && nodes[i + 3].Is(".")
                    && (nodes[i + 2].K == TokKind.Word || nodes[i + 2].K == TokKind.Quoted) && !nodes[i + 2].T.Equals("dbo", StringComparison.OrdinalIgnoreCase))
                {
                    r.Add(x.T.Equals(Database(), StringComparison.OrdinalIgnoreCase) ? nodes[i + 2] : Node.Tok(TokKind.Quoted, x.T + "_" + nodes[i + 2].T));
                    i += 2;
                    continue;
                }
                // parameters of sp_executesql
                if (x.K == TokKind.Var && Params.TryGetValue(x.T, out var lit)) { r.AddRange(TSql.Parse(lit)); continue; }
                if (x.K == TokKind.Var && Vars.TryGetValue(x.T, out var vk) && vk == Kind.Date && !Params.ContainsKey(x.T) && !(next != null && (next.Is("=") || next.Is(":="))))
                { r.AddRange(TSql.Parse("cast(" + x.T + " as datetime)")); continue; }
                if (x.K == TokKind.Var && (x.Low == "@@identity")) { r.AddRange(TSql.Parse("last_insert_id()")); continue; }
                if (x.K == TokKind.Var && (x.Low == "@@rowcount")) { r.AddRange(TSql.Parse("row_count()")); continue; }
                // select @x = expr
                if (x.K == TokKind.Var && next != null && next.Is("=") && r.Count > 0 && (r[r.Count - 1].Is("select") || r[r.Count - 1].Is(",")) && IsSelectList(r))
                { r.Add(x); r.Add(Node.Tok(TokKind.Op, ":=")); i++; continue; }
                // top n / top (n)
                if (x.Is("top") && next != null && (next.K == TokKind.Num || next.IsParen || next.K == TokKind.Var))
                {
                    limit = next.IsParen ? TSql.Text(next.Kids) : next.K == TokKind.Var && Params.TryGetValue(next.T, out var l2) ? l2 : next.T;
                    i++;
                    // TOP n PERCENT is treated as TOP n rows here, so TOP 10 PERCENT becomes limit
                    // 10 instead of a tenth of the rows, as SQL Server returns.
                    if (i + 1 < nodes.Count && nodes[i + 1].Is("percent")) i++;
                    continue;
                }
                // SQL Server's catalog views
                if (x.Is("sys") && next != null && next.Is(".") && i + 2 < nodes.Count && Catalog.TryGetValue(nodes[i + 2].Low, out var view))
                {
                    r.AddRange(P(view));
                    var after = i + 3 < nodes.Count ? nodes[i + 3] : null;
                    if (after == null || !(after.Is("as") || after.K == TokKind.Quoted || after.K == TokKind.Word && !NotAlias.Contains(after.T) && !FromEnd.Contains(after.T)))
                        r.Add(Node.Tok(TokKind.Quoted, nodes[i + 2].Low));
                    i += 2;
                    continue;
                }
                // table hints
                if (x.Is("with") && next != null && next.IsParen && next.Kids.Count == 1 && next.Kids[0].Is("nolock")) { i++; continue; }
                // cross apply of the split function
                if (x.Is("cross") && next != null && next.Is("apply") && i + 3 < nodes.Count && nodes[i + 2].T.EndsWith("Split_List", StringComparison.OrdinalIgnoreCase) && nodes[i + 3].IsParen)
                {
                    var arg = TSql.Text(Split(nodes[i + 3].Kids, ",")[0]);
                    r.AddRange(TSql.Parse("cross join json_table(concat('[\"', replace(" + arg + ", ';', '\",\"'), '\"]'), '$[*]' columns(value varchar(4000) path '$'))"));
                    i += 3;
                    continue;
                }
                // a table-valued function in FROM reads the table of its name
                if ((x.K == TokKind.Word || x.K == TokKind.Quoted) && next != null && next.IsParen && r.Count > 0 && (r[r.Count - 1].Is("from") || r[r.Count - 1].Is("join")))
                { r.Add(x); i++; continue; }
                // function calls
                if ((x.K == TokKind.Word || x.K == TokKind.Quoted) && next != null && next.IsParen && !ddl && !(r.Count > 0 && r[r.Count - 1].Is("as")))
                {
                    var call = Call(x.Low, next.Kids);
                    if (call != null) { r.AddRange(call); i++; continue; }
                }
                if (limit != null && (x.Is("union") || x.Is("except") || x.Is("intersect")))
                { r.Add(Node.Tok(TokKind.Word, "limit")); r.Add(Node.Tok(TokKind.Num, limit)); limit = null; }
                r.Add(x);
            }
            if (limit != null) { r.Add(Node.Tok(TokKind.Word, "limit")); r.Add(Node.Tok(TokKind.Num, limit)); }
            return Plus(Star(r));
        }

        /// <summary>
        /// Only sys.tables, sys.objects and sys.databases are rewritten, each to a query that gives
        /// just a few of SQL Server's columns. object_id and the other columns of the real views
        /// are absent, and any other sys view passes through unchanged.
        /// </summary>
        static readonly Dictionary<string, string> Catalog = new Dictionary<string, string>
        {
            ["tables"] = "(select table_name name, create_time create_date, ifnull(update_time, create_time) modify_date from information_schema.tables where table_schema = database() and table_type = 'BASE TABLE')",
            ["objects"] = "(select table_name name, if(table_type = 'VIEW', 'V', 'U') type, if(table_type = 'VIEW', 'VIEW', 'USER_TABLE') type_desc, create_time create_date, ifnull(update_time, create_time) modify_date from information_schema.tables where table_schema = database())",
            ["databases"] = "(select schema_name name, if(schema_name in ('mysql', 'information_schema', 'performance_schema', 'sys'), 1, 5) database_id from information_schema.schemata)",
        };

        static readonly HashSet<string> FromEnd = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "where", "group", "order", "having", "union", "except", "intersect", "limit", "into" };
        static readonly HashSet<string> NotAlias = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "where", "group", "order", "having", "union", "except", "intersect", "limit", "join", "inner", "left", "right", "full", "outer", "cross", "on", "with" };

        // MariaDB takes a bare * only first in the select list: "a, *" -> "a, t1.*, t2.*"
        static List<Node> Star(List<Node> r)
        {
            for (int s = 0; s < r.Count; s++)
            {
                if (!r[s].Is("select")) continue;
                int from = -1, k = s + 1;
                for (; k < r.Count && !r[k].Is("union") && !r[k].Is("except") && !r[k].Is("intersect"); k++) if (from < 0 && r[k].Is("from")) from = k;
                if (from < 0) continue;
                bool bare = false;
                for (int i = s + 2; i < from; i++) if (r[i].Is("*") && r[i - 1].Is(",")) bare = true;
                if (!bare) continue;
                var refs = new List<Node>();
                for (int i = from; i < k && !(r[i].K == TokKind.Word && FromEnd.Contains(r[i].T)); i++)
                {
                    if (!(r[i].Is("from") || r[i].Is("join") || r[i].Is(",")) || i + 1 >= k) continue;
                    int j = i + 1;
                    var name = new List<Node> { r[j] };
                    while (j + 2 < k && r[j + 1].Is(".")) { name.Add(r[j + 1]); name.Add(r[j + 2]); j += 2; }
                    j++;
                    if (j < k && r[j].IsParen) j++;
                    if (j < k && r[j].Is("as")) j++;
                    if (j < k && (r[j].K == TokKind.Quoted || r[j].K == TokKind.Word && !NotAlias.Contains(r[j].T) && !FromEnd.Contains(r[j].T))) name = new List<Node> { r[j] };
                    if (refs.Count > 0) refs.Add(Node.Tok(TokKind.Op, ","));
                    refs.AddRange(name);
                    refs.Add(Node.Tok(TokKind.Op, "."));
                    refs.Add(Node.Tok(TokKind.Op, "*"));
                }
                if (refs.Count == 0) continue;
                for (int i = from - 1; i > s + 1; i--)
                    if (r[i].Is("*") && r[i - 1].Is(",")) { r.RemoveAt(i); r.InsertRange(i, refs); }
            }
            return r;
        }

        static bool IsSelectList(List<Node> r)
        {
            for (int k = r.Count - 1; k >= 0; k--)
            {
                if (r[k].Is("select")) return true;
                if (r[k].Is("from") || r[k].Is("where") || r[k].Is("set")) return false;
            }
            return false;
        }

        static List<Node> P(string sql) => TSql.Parse(sql);

        List<Node> Call(string name, List<Node> args)
        {
            var a = Split(args, ",");
            string A(int k) => k < a.Count ? TSql.Text(a[k]) : "";
            switch (name)
            {
                case "isnull":
                    if (a.Count != 2) break;
                    // ISNULL has the type of its first argument: a bit column stays bit
                    if ((a[0].Count == 1 || a[0].Count == 3 && a[0][1].Is(".")) && !a[0].Last().IsGroup && BitColumn(a[0].Last().T))
                        return P("cast(ifnull(" + A(0) + ", " + A(1) + ") as decimal(1,0))");
                    return P("ifnull(" + A(0) + ", " + A(1) + ")");
                case "getdate": case "sysdatetime": return P("now()");
                case "getutcdate": return P("utc_timestamp()");
                case "len": return P("char_length(rtrim(" + A(0) + "))");
                case "newid": return P("uuid()");
                case "iif": return P("if(" + A(0) + ", " + A(1) + ", " + A(2) + ")");
                case "stuff": return P("insert(" + A(0) + ", " + A(1) + ", " + A(2) + ", " + A(3) + ")");
                case "char": case "nchar":
                    // a constant character is a literal (its collation gives way as a string's does)
                    if (a.Count == 1 && a[0].Count == 1 && a[0][0].K == TokKind.Num && int.TryParse(a[0][0].T, out int code) && code > 0 && code < 65536)
                        return new List<Node> { Node.Tok(TokKind.Str, "'" + ((char)code).ToString().Replace("'", "''") + "'") };
                    if (a.Count == 1 && !args.Any(n => n.Is("using"))) return P("char(" + A(0) + " using utf8mb4)");
                    break;
                case "str": return P("lpad(cast(" + A(0) + " as decimal(38," + (a.Count > 2 ? A(2) : "0") + ")), " + (a.Count > 1 ? A(1) : "10") + ", ' ')");
                // The name is only wrapped in brackets here, so a ] inside it is not doubled, and
                // the optional quote character argument is ignored, unlike SQL Server's QUOTENAME.
                case "quotename": return P("concat('[', " + A(0) + ", ']')");
                // Only an optionally signed decimal number with optional surrounding spaces
                // matches here, so '1e5' or '$12' give false, while SQL Server's ISNUMERIC returns
                // 1 for both.
                case "isnumeric": return P("(" + A(0) + " regexp '^ *[-+]?[0-9]+([.][0-9]*)? *$')");
                // This gives 1 when a table or view of that name exists in the current database,
                // and null otherwise, instead of the object's id number as SQL Server returns;
                // other kinds of objects, such as procedures, are never found.
                case "object_id": return P("(select 1 from information_schema.tables where table_schema = database() and table_name = " + A(0) + ")");
                // Only a part starting with m gives the month name, and every other part gives the
                // weekday name, so DATENAME(year, d) yields a day name here, while SQL Server
                // returns the year as text.
                case "datename": return P((a[0].Count > 0 && a[0][0].Low.StartsWith("m") ? "monthname(" : "dayname(") + A(1) + ")");
                case "datepart": return P("extract(" + Unit(A(0)) + " from " + A(1) + ")");
                case "scope_identity": return P("last_insert_id()");
                case "error_message": return P(ErrorMessage == null ? "null" : "'" + ErrorMessage.Replace("'", "''") + "'");
                case "datediff":
                    {
                        string u = Unit(A(0)), d1 = DateArg(a[1]), d2 = DateArg(a[2]);
                        // A unit other than day uses timestampdiff, which counts whole elapsed
                        // units, while SQL Server counts boundaries crossed. For example, from
                        // 2020-12-31 to 2021-01-01 in years gives 0 here and 1 in SQL Server.
                        return P(u == "day" ? "datediff(" + d2 + ", " + d1 + ")" : "timestampdiff(" + u + ", " + d1 + ", " + d2 + ")");
                    }
                case "dateadd":
                    return P("timestampadd(" + Unit(A(0)) + ", " + A(1) + ", " + DateArg(a[2]) + ")");
                case "convert":
                    {
                        if (a.Count < 2) break;
                        string type = Type(a[0]);
                        string val = A(1);
                        if (type.StartsWith("char") && a.Count > 2 && a[2].Count == 1)
                        {
                            string style = a[2][0].T;
                            var k = KindOf(a[1]);
                            string len = a[0].Count > 1 && a[0][1].IsParen ? TSql.Text(a[0][1].Kids.TakeWhile(n => !n.Is("using")).ToList()) : "30";
                            if (len.Equals("max", StringComparison.OrdinalIgnoreCase)) len = "65535";
                            // A style that is not in DateStyles, such as 113, is not applied here,
                            // so the value falls through to a plain cast, whereas SQL Server
                            // formats it by that style.
                            if ((k == Kind.Date || (k != Kind.Num && style != "0" && style != "1" && style != "2")) && DateStyles.TryGetValue(style, out var f))
                                return P("left(date_format(" + val + ", '" + f + "'), " + len + ")");
                            if (style == "1") return P("left(format(" + val + ", 2, 'en_US'), " + len + ")");
                            if (style == "2") return P("left(cast(round(" + val + ", 4) as char), " + len + ")");
                        }
                        // a string in SQL Server's unseparated form (yyyyMMdd HH:mm[:ss]), read whatever the style, which MariaDB's cast leaves NULL
                        if (type == "datetime" && KindOf(a[1]) == Kind.Str)
                            return P("ifnull(cast(" + val + " as datetime), str_to_date(" + val + ", '%Y%m%d %H:%i:%s'))");
                        return P("cast(" + val + " as " + type + ")");
                    }
                case "cast":
                    {
                        int asAt = args.FindLastIndex(n => n.Is("as"));
                        if (asAt < 0) break;
                        return P("cast(" + TSql.Text(args.Take(asAt).ToList()) + " as " + Type(args.Skip(asAt + 1).ToList()) + ")");
                    }
            }
            return null;
        }

        // a date given as a number of days since 1900-01-01
        string DateArg(List<Node> arg)
        {
            string s = TSql.Text(arg);
            if (arg.Count == 1 && arg[0].K == TokKind.Num || arg.Count > 0 && (arg[0].Is("datediff") || arg[0].Is("timestampdiff")))
                return "timestampadd(day, " + s + ", cast('1900-01-01' as datetime))";
            return s;
        }

        static string Unit(string u)
        {
            switch (u.ToLowerInvariant())
            {
                case "yy": case "yyyy": case "year": return "year";
                case "qq": case "q": case "quarter": return "quarter";
                case "mm": case "m": case "month": return "month";
                case "wk": case "ww": case "week": return "week";
                case "hh": case "hour": return "hour";
                case "mi": case "n": case "minute": return "minute";
                case "ss": case "s": case "second": return "second";
                // ms maps to microsecond here, so DATEADD(ms, 5, d) adds 5 microseconds, where SQL
                // Server adds 5 milliseconds.
                case "ms": case "millisecond": return "microsecond";
                case "dw": case "weekday": return "weekday";
                // Any unit not listed above, including dy and y (day of year in SQL Server) and
                // unknown names, becomes day here. SQL Server would compute the day of year or
                // reject the name.
                default: return "day";
            }
        }

        // T-SQL type of cast/convert -> MariaDB cast type
        static string Type(List<Node> t)
        {
            string name = t.Count > 0 ? t[0].Low : "";
            string args = t.Count > 1 && t[1].IsParen ? TSql.Text(t[1].Kids.TakeWhile(n => !n.Is("using")).ToList()) : null;
            bool max = args != null && args.Equals("max", StringComparison.OrdinalIgnoreCase);
            switch (name)
            {
                case "varchar": case "nvarchar": case "char": case "nchar": case "text": case "ntext": case "sysname":
                    return args == null || max ? "char" : "char(" + args + ")";
                case "int": case "bigint": case "smallint": case "tinyint": return "signed";
                case "bit": return "decimal(1,0)"; // sent back as bit (see Session.Columns)
                case "decimal": case "numeric": return "decimal(" + (args ?? "18,0") + ")";
                case "money": return "decimal(19,4)";
                case "smallmoney": return "decimal(10,4)";
                case "float": case "real": return "double";
                case "date": return "date";
                case "time": return "time";
                case "varbinary": case "binary": case "image": return "binary";
                // Any target type not listed, uniqueidentifier and datetime2 among them, casts to
                // datetime here, while SQL Server converts to the named type.
                default: return "datetime";
            }
        }

        // DDL types and options
        List<Node> Ddl(List<Node> nodes)
        {
            // alter table T add [constraint C] default (v) for col  ->  alter table T alter column col set default v
            int def = nodes.FindIndex(n => n.Is("default")), fr = nodes.FindIndex(n => n.Is("for"));
            if (nodes[0].Is("alter") && def > 0 && fr == def + 2 && fr + 1 < nodes.Count)
                return P("alter table " + TSql.Text(nodes.Skip(2).Take(1).ToList()) + " alter column " + TSql.Text(nodes.Skip(fr + 1).Take(1).ToList()) + " set default " + TSql.Text(nodes.Skip(def + 1).Take(1).ToList()));
            bool hasKey = Flat(nodes).Any(n => n.Is("primary"));
            return DdlLevel(nodes, hasKey);
        }

        static IEnumerable<Node> Flat(List<Node> nodes)
        {
            foreach (var n in nodes) { yield return n; if (n.IsGroup) foreach (var k in Flat(n.Kids)) yield return k; }
        }

        static readonly HashSet<string> SqlTypes = new HashSet<string> { "int", "bigint", "smallint", "tinyint", "bit", "decimal", "numeric", "money", "smallmoney",
            "float", "real", "date", "datetime", "datetime2", "smalldatetime", "time", "char", "varchar", "nchar", "nvarchar", "text", "ntext", "binary", "varbinary",
            "image", "uniqueidentifier", "xml", "sysname", "sql_variant" };

        List<Node> DdlLevel(List<Node> nodes, bool hasKey)
        {
            var r = new List<Node>();
            for (int i = 0; i < nodes.Count; i++)
            {
                var x = nodes[i];
                var next = i + 1 < nodes.Count ? nodes[i + 1] : null;
                bool max = next != null && next.IsParen && next.Kids.Count == 1 && next.Kids[0].Is("max");
                if (x.IsGroup) { r.Add(new Node { K = x.K, T = x.T, Kids = DdlLevel(x.Kids, hasKey) }); continue; }
                string w = x.K == TokKind.Word || x.K == TokKind.Quoted ? x.Low : null;
                if (w == null) { r.Add(x); continue; }
                if (x.K == TokKind.Quoted && SqlTypes.Contains(w) && r.Count > 0 && !r[r.Count - 1].IsGroup && (r[r.Count - 1].K == TokKind.Quoted || r[r.Count - 1].K == TokKind.Word))
                    x = Node.Tok(TokKind.Word, x.T);
                bool typePos = r.Count > 0 && !r[r.Count - 1].IsGroup && (r[r.Count - 1].K == TokKind.Word || r[r.Count - 1].K == TokKind.Quoted);
                if (w == "identity")
                {
                    // The seed and increment of IDENTITY(seed, increment) are skipped here, so
                    // numbering follows MariaDB's auto_increment defaults instead of SQL Server's
                    // given seed and step.
                    if (next != null && next.IsParen) i++;
                    int at = r.Count > 0 && r[r.Count - 1].IsParen ? r.Count - 2 : r.Count - 1;
                    if (at >= 0 && (r[at].Is("numeric") || r[at].Is("decimal"))) { r.RemoveRange(at, r.Count - at); r.Add(Node.Tok(TokKind.Word, "bigint")); }
                    r.AddRange(P(hasKey ? "auto_increment" : "auto_increment primary key")); continue; }
                if (w == "clustered" || w == "nonclustered") continue;
                if (w == "with" && next != null && next.IsParen) { i++; continue; }
                if ((w == "on" || w == "textimage_on") && next != null && next.K != TokKind.Op && next.Low == "primary") { i++; continue; }
                if (w == "asc" || w == "desc") continue;
                if (typePos || r.Count > 0 && r[r.Count - 1].Is("as"))
                {
                    string t = null;
                    switch (w)
                    {
                        case "nvarchar": case "varchar": t = max ? "longtext" : "varchar"; break;
                        case "nchar": t = "char"; break;
                        case "ntext": case "text": case "xml": t = "longtext"; break;
                        case "varbinary": t = max ? "longblob" : "varbinary"; break;
                        case "image": t = "longblob"; break;
                        case "money": t = "decimal(19,4)"; break;
                        case "smallmoney": t = "decimal(10,4)"; break;
                        case "bit": t = "tinyint(1)"; break;
                        case "float": t = "double"; break;
                        case "real": t = "float"; break;
                        case "datetime2": case "smalldatetime": t = "datetime"; break;
                        case "uniqueidentifier": t = "char(36)"; break;
                        case "sysname": t = "varchar(128)"; break;
                        case "sql_variant": t = "varchar(8000)"; break;
                    }
                    if (t != null)
                    {
                        r.AddRange(P(t));
                        if (max || (next != null && next.IsParen && (w == "datetime2" || w == "float"))) i++;
                        continue;
                    }
                }
                if (w == "getdate" && next != null && next.IsParen) { r.AddRange(P("current_timestamp")); i++; continue; }
                if (w == "newid" && next != null && next.IsParen) { r.AddRange(P("(uuid())")); i++; continue; }
                r.Add(x);
            }
            return r;
        }

        // update T set ... from X [where ...]  ->  update X set ... [where ...] (T named in X) or update T, X set ...
        static List<Node> UpdateFrom(List<Node> nodes)
        {
            int set = nodes.FindIndex(n => n.Is("set"));
            int from = set < 0 ? -1 : nodes.FindIndex(set, n => n.Is("from"));
            if (from < 0) return nodes;
            int where = nodes.FindIndex(from, n => n.Is("where"));
            if (where < 0) where = nodes.Count;
            var target = nodes.Skip(1).Take(set - 1).ToList();
            var src = nodes.Skip(from + 1).Take(where - from - 1).ToList();
            string t = TSql.Text(target);
            bool named = src.Any(n => !n.IsGroup && (n.K == TokKind.Word || n.K == TokKind.Quoted) && n.T.Equals(target[target.Count - 1].T, StringComparison.OrdinalIgnoreCase));
            var r = new List<Node> { nodes[0] };
            if (!named) { r.AddRange(target); r.Add(Node.Tok(TokKind.Op, ",")); }
            r.AddRange(src);
            r.AddRange(nodes.Skip(set).Take(from - set));
            r.AddRange(nodes.Skip(where));
            return r;
        }

        // select ... into T from ...  ->  create table T as select ... from ...
        static List<Node> SelectInto(List<Node> nodes)
        {
            int at = nodes.FindIndex(n => n.Is("into"));
            if (at < 0 || at + 1 >= nodes.Count) return nodes;
            var name = nodes[at + 1];
            var r = P("create table");
            r.Add(name);
            r.Add(Node.Tok(TokKind.Word, "as"));
            r.AddRange(nodes.Take(at));
            r.AddRange(nodes.Skip(at + 2));
            return r;
        }

        // ---------- + between strings, dates and numbers ----------
        static readonly HashSet<string> Stop = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "select", "from", "where", "and", "or", "not", "like", "between", "in", "is", "then", "else", "when", "as", "on", "join",
          "order", "group", "by", "having", "union", "all", "set", "values", "into", "desc", "asc", "distinct", "exists", "insert",
          "update", "delete", "inner", "outer", "left", "right", "cross", "full", "limit", "escape", "collate", "null", "top", "declare", "if", "return" };

        static bool IsOperator(Node n) => !n.IsGroup && n.K == TokKind.Op && n.T != "." ;

        // one operand starting at i: [-] primary {(* / %) primary}; returns end index (exclusive) or -1
        static int Operand(List<Node> nodes, int i)
        {
            int j = i;
            while (true)
            {
                if (j < nodes.Count && (nodes[j].Is("-") || nodes[j].Is("+") || nodes[j].Is("~"))) j++;
                int p = Primary(nodes, j);
                if (p < 0) return -1;
                j = p;
                if (j < nodes.Count && (nodes[j].Is("*") || nodes[j].Is("/") || nodes[j].Is("%"))) { j++; continue; }
                return j;
            }
        }

        static int Primary(List<Node> nodes, int i)
        {
            if (i >= nodes.Count) return -1;
            var x = nodes[i];
            if (x.IsGroup) return i + 1;
            if (x.K == TokKind.Str || x.K == TokKind.Num || x.K == TokKind.Var) return i + 1;
            if (x.K == TokKind.Op) return -1;
            if (x.K == TokKind.Word && Stop.Contains(x.T) && !(i + 1 < nodes.Count && nodes[i + 1].IsParen && (x.Is("left") || x.Is("right") || x.Is("insert")))) return -1;
            int j = i + 1;
            while (j + 1 < nodes.Count && nodes[j].Is(".") && (nodes[j + 1].K == TokKind.Word || nodes[j + 1].K == TokKind.Quoted || nodes[j + 1].Is("*"))) j += 2;
            if (j < nodes.Count && nodes[j].IsParen) j++;
            return j;
        }

        List<Node> Plus(List<Node> nodes)
        {
            if (!nodes.Any(n => n.Is("+") || n.Is("-"))) return nodes;
            var r = new List<Node>();
            int i = 0;
            while (i < nodes.Count)
            {
                bool start = r.Count == 0 || !(IsOperator(r[r.Count - 1]) && (r[r.Count - 1].Is("+") || r[r.Count - 1].Is("-")));
                int e = start ? Operand(nodes, i) : -1;
                if (e < 0 || e >= nodes.Count || !(nodes[e].Is("+") || nodes[e].Is("-"))) { if (e > i) { r.AddRange(nodes.Skip(i).Take(e - i)); i = e; } else { r.Add(nodes[i]); i++; } continue; }
                // a chain: op0 (+|-) op1 ...
                var ops = new List<List<Node>> { nodes.Skip(i).Take(e - i).ToList() };
                var signs = new List<string>();
                int j = e;
                while (j < nodes.Count && (nodes[j].Is("+") || nodes[j].Is("-")))
                {
                    int f = Operand(nodes, j + 1);
                    if (f < 0) break;
                    signs.Add(nodes[j].T);
                    ops.Add(nodes.Skip(j + 1).Take(f - j - 1).ToList());
                    j = f;
                }
                if (signs.Count == 0) { r.AddRange(ops[0]); i = e; continue; }
                r.AddRange(Fold(ops, signs));
                i = j;
            }
            return r;
        }

        List<Node> Fold(List<List<Node>> ops, List<string> signs)
        {
            var acc = ops[0];
            Kind k = KindOf(acc);
            var concat = new List<string>();
            for (int n = 0; n < signs.Count; n++)
            {
                var b = ops[n + 1];
                Kind kb = KindOf(b);
                if (signs[n] == "+" && (k == Kind.Str || kb == Kind.Str))
                {
                    if (concat.Count == 0) concat.Add(TSql.Text(acc));
                    concat.Add(TSql.Text(b));
                    k = Kind.Str;
                    continue;
                }
                if (concat.Count > 0) { acc = P("concat(" + string.Join(", ", concat) + ")"); concat.Clear(); }
                if (k == Kind.Date && kb != Kind.Date) { acc = P("timestampadd(day, " + (signs[n] == "-" ? "-" : "") + "(" + TSql.Text(b) + "), " + TSql.Text(acc) + ")"); continue; }
                var l = new List<Node>(acc) { Node.Tok(TokKind.Op, signs[n]) };
                l.AddRange(b);
                acc = l;
                k = k == Kind.Num || kb == Kind.Num ? Kind.Num : Kind.Unknown;
            }
            if (concat.Count > 0) acc = P("concat(" + string.Join(", ", concat) + ")");
            return acc;
        }

        public Kind KindOf(List<Node> op)
        {
            if (op.Count == 0) return Kind.Unknown;
            var x = op[0];
            if (x.Is("-") || x.Is("+")) return op.Count > 1 ? KindOf(op.Skip(1).ToList()) : Kind.Unknown;
            if (op.Count > 1 && (op[1].Is("*") || op[1].Is("/") || op[1].Is("%"))) return Kind.Num;
            if (x.K == TokKind.Str) return Kind.Str;
            if (x.K == TokKind.Num) return Kind.Num;
            if (x.K == TokKind.Var) return Vars.TryGetValue(x.T, out var vk) ? vk : Kind.Unknown;
            if (x.IsParen)
            {
                var kids = x.Kids;
                if (kids.Count > 0 && kids[0].Is("select")) kids = kids.Skip(1).ToList();
                int e = Operand(kids, 0);
                return e > 0 ? KindOf(kids.Take(e).ToList()) : Kind.Unknown;
            }
            if (x.IsGroup)
            {
                int t = x.Kids.FindIndex(n => n.Is("then"));
                if (t < 0) return Kind.Unknown;
                int e = Operand(x.Kids, t + 1);
                return e > 0 ? KindOf(x.Kids.Skip(t + 1).Take(e - t - 1).ToList()) : Kind.Unknown;
            }
            if (op.Count > 1 && op[op.Count - 1].IsParen && (x.K == TokKind.Word))
            {
                string f = x.Low;
                var args = op[op.Count - 1].Kids;
                if (StrFuncs.Contains(f)) return Kind.Str;
                if (DateFuncs.Contains(f)) return Kind.Date;
                if (NumFuncs.Contains(f)) return Kind.Num;
                if (f == "cast")
                {
                    var last = args.FindLastIndex(n => n.Is("as"));
                    return last < 0 || last + 1 >= args.Count ? Kind.Unknown : args[last + 1].Is("char") ? Kind.Str : args[last + 1].Is("date") || args[last + 1].Is("datetime") ? Kind.Date : Kind.Num;
                }
                if (f == "ifnull" || f == "coalesce" || f == "max" || f == "min" || f == "if")
                {
                    var a = Split(args, ",");
                    var first = a[f == "if" ? Math.Min(1, a.Count - 1) : 0];
                    int e = Operand(first, 0);
                    return e > 0 ? KindOf(first.Take(e).ToList()) : Kind.Unknown;
                }
                return Kind.Unknown;
            }
            if (x.K == TokKind.Word || x.K == TokKind.Quoted)
                return ColumnKind(op[op.Count - 1].T);
            return Kind.Unknown;
        }
    }
}
