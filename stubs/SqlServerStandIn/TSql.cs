// T-SQL text -> PostgreSQL text: a tokenizer, a splitter of batches into statements, and a
// token-level rewriter of the T-SQL forms that the WMS code, Dapper and EF6 send.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// Turns a T-SQL batch into PostgreSQL text. Lex cuts the text into tokens, and Split groups
    /// them into statements at depth-0 semicolons or at keywords that open a new statement. A
    /// PgRewriter built from one statement's tokens emits that statement's PostgreSQL through
    /// Rewrite and records name spellings in the Names dictionary it was given. Several T-SQL forms
    /// are only approximated, so some results differ from what SQL Server would return.
    /// </summary>
    enum K { Word, QId, Str, Num, Var, SysVar, Op, Raw }

    sealed class Tok
    {
        public K Kind;
        public string Text;                      // word/op text, identifier or string value without quotes
        public int Pos;                          // where the token starts in the batch text
        public string Up => Text.ToUpperInvariant();
        public bool Is(string s) => (Kind == K.Word || Kind == K.Op) && string.Equals(Text, s, StringComparison.OrdinalIgnoreCase);
        public bool IsName => Kind == K.Word || Kind == K.QId;
        public override string ToString() => Kind == K.Str ? "'" + Text + "'" : Kind == K.QId ? "[" + Text + "]" : Text;
    }

    /// <summary>An error that goes back to the client as a SQL Server error number and message.</summary>
    sealed class SqlError : Exception
    {
        public readonly int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }

    static class TSql
    {
        public static List<Tok> Lex(string s)
        {
            var r = new List<Tok>();
            int i = 0, n = s.Length, start = 0;
            Tok Mk(K kind, string text) => new Tok { Kind = kind, Text = text, Pos = start };
            while (i < n)
            {
                char c = s[i];
                start = i;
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
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    r.Add(Mk(K.Str, Quoted(s, ref i, '\'')));
                    continue;
                }
                if (c == '[') { r.Add(Mk(K.QId, Quoted(s, ref i, ']'))); continue; }
                if (c == '"') { r.Add(Mk(K.QId, Quoted(s, ref i, '"'))); continue; }
                if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                {
                    int st = i += 2;
                    while (i < n && Uri.IsHexDigit(s[i])) i++;
                    r.Add(Mk(K.Raw, "'\\x" + s.Substring(st, i - st) + "'::bytea"));
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int st = i;
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '+' || s[i + 1] == '-') && i + 2 < n && char.IsDigit(s[i + 2]))))
                    {
                        i += 2;
                        while (i < n && char.IsDigit(s[i])) i++;
                    }
                    r.Add(Mk(K.Num, s.Substring(st, i - st)));
                    continue;
                }
                if (c == '@')
                {
                    int st = i;
                    bool sys = i + 1 < n && s[i + 1] == '@';
                    i += sys ? 2 : 1;
                    while (i < n && IsWordChar(s[i])) i++;
                    r.Add(Mk(sys ? K.SysVar : K.Var, s.Substring(st, i - st)));
                    continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    int st = i;
                    while (i < n && IsWordChar(s[i])) i++;
                    r.Add(Mk(K.Word, s.Substring(st, i - st)));
                    continue;
                }
                string two = i + 1 < n ? s.Substring(i, 2) : null;
                if (two is "<>" or "!=" or "<=" or ">=" or "!<" or "!>" or "::" or "||")
                {
                    r.Add(Mk(K.Op, two == "!<" ? ">=" : two == "!>" ? "<=" : two));
                    i += 2;
                    continue;
                }
                r.Add(Mk(K.Op, c.ToString()));
                i++;
            }
            return r;
        }

        static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$' || c == '@';

        static string Quoted(string s, ref int i, char close)
        {
            var sb = new StringBuilder();
            i++;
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

        /// <summary>Splits a batch into statements: at ';' and where a keyword begins a new statement
        /// (T-SQL does not need semicolons).</summary>
        public static List<List<Tok>> Split(List<Tok> toks)
        {
            var res = new List<List<Tok>>();
            var cur = new List<Tok>();
            int depth = 0;
            bool bodySeen = false, setSeen = false;   // INSERT/WITH: VALUES/SELECT or main statement seen; UPDATE: SET seen
            for (int i = 0; i < toks.Count; i++)
            {
                var t = toks[i];
                if (t.Is("(")) depth++;
                else if (t.Is(")")) depth--;
                else if (t.Is(";") && depth == 0)
                {
                    if (cur.Count > 0) res.Add(cur);
                    cur = new List<Tok>(); bodySeen = setSeen = false;
                    continue;
                }
                else if (depth == 0 && t.Kind == K.Word && cur.Count > 0)
                {
                    string kind = cur[0].Up, u = t.Up, prev = cur[cur.Count - 1].Up;
                    bool fresh = false;
                    switch (u)
                    {
                        case "SELECT":
                            if (prev is "UNION" or "ALL" or "EXCEPT" or "INTERSECT" or "(") break;
                            if ((kind == "INSERT" || kind == "WITH") && !bodySeen) { bodySeen = true; break; }
                            fresh = kind is not ("CREATE" or "ALTER");
                            break;
                        case "VALUES":
                            if (kind == "INSERT") bodySeen = true;
                            break;
                        case "INSERT": case "UPDATE": case "DELETE": case "MERGE":
                            if (kind == "WITH" && !bodySeen) { bodySeen = true; break; }
                            fresh = kind is not ("CREATE" or "ALTER" or "MERGE");
                            break;
                        case "SET":
                            if (kind == "UPDATE" && !setSeen) { setSeen = true; break; }
                            fresh = kind is not ("CREATE" or "ALTER" or "MERGE");
                            break;
                        case "WITH":
                            fresh = i + 2 < toks.Count && toks[i + 1].IsName && !toks[i + 1].Is("TIES") &&
                                    (toks[i + 2].Is("AS") || toks[i + 2].Is("(")) && kind is not ("CREATE" or "ALTER");
                            break;
                        case "DECLARE": case "EXEC": case "EXECUTE": case "BEGIN": case "COMMIT": case "ROLLBACK": case "SAVE":
                        case "PRINT": case "RAISERROR": case "THROW": case "IF": case "WHILE": case "RETURN": case "USE":
                        case "TRUNCATE": case "DROP": case "CREATE": case "ALTER": case "GO":
                            fresh = !(u is "EXEC" or "EXECUTE" && kind == "INSERT") && kind is not ("CREATE" or "ALTER");
                            break;
                    }
                    if (fresh) { res.Add(cur); cur = new List<Tok>(); bodySeen = setSeen = false; }
                }
                cur.Add(t);
            }
            if (cur.Count > 0) res.Add(cur);
            return res;
        }

        /// <summary>The statement as written in the batch (for messages and the log).</summary>
        public static string Source(string batch, List<List<Tok>> stmts, int k)
        {
            int from = stmts[k][0].Pos, to = k + 1 < stmts.Count ? stmts[k + 1][0].Pos : batch.Length;
            return batch.Substring(from, to - from).Trim().TrimEnd(';').Trim();
        }

        /// <summary>Splits tokens [s,e) at depth-0 commas into ranges.</summary>
        public static List<(int s, int e)> Args(List<Tok> t, int s, int e)
        {
            var r = new List<(int, int)>();
            int depth = 0, st = s;
            for (int i = s; i < e; i++)
            {
                if (t[i].Is("(")) depth++;
                else if (t[i].Is(")")) depth--;
                else if (t[i].Is(",") && depth == 0) { r.Add((st, i)); st = i + 1; }
            }
            if (e > s) r.Add((st, e));
            return r;
        }
    }

    /// <summary>Rewrites one T-SQL statement (tokens) into PostgreSQL text.</summary>
    sealed class PgRewriter
    {
        readonly List<Tok> T;
        readonly int[] M;                          // index of the matching paren
        readonly Func<string, string> _var;        // @name -> $n
        readonly Func<string, string> _sysVar;     // @@NAME -> SQL
        public readonly Dictionary<string, string> Names;   // lower-case name -> spelling in the T-SQL text
        List<string> _out = new List<string>();

        public PgRewriter(List<Tok> toks, Func<string, string> var, Func<string, string> sysVar, Dictionary<string, string> names)
        {
            T = toks; _var = var; _sysVar = sysVar; Names = names;
            M = new int[T.Count];
            var st = new Stack<int>();
            for (int i = 0; i < T.Count; i++)
            {
                M[i] = -1;
                if (T[i].Is("(")) st.Push(i);
                else if (T[i].Is(")") && st.Count > 0) { int o = st.Pop(); M[o] = i; M[i] = o; }
            }
            if (st.Count > 0) throw new SqlError(102, "Incorrect syntax near '('.");
        }

        public string Rewrite() => JoinedUpdateOrDelete() ?? Rewrite(0, T.Count);

        /// <summary>UPDATE a SET ... FROM t a JOIN ... WHERE ... (and DELETE a FROM t a JOIN ...) as PostgreSQL:
        /// UPDATE t AS a SET ... WHERE a.ctid IN (SELECT a.ctid FROM t a JOIN ... WHERE ...). SET expressions
        /// that read the joined tables are computed in that subquery.</summary>
        string JoinedUpdateOrDelete()
        {
            int n = T.Count, i = 1;
            bool upd = T[0].Is("UPDATE"), del = T[0].Is("DELETE");
            if (!upd && !del) return null;
            if (del && Is(i, "FROM")) i++;
            if (i >= n || !T[i].IsName) return null;
            while (Is(i + 1, ".") && i + 2 < n && T[i + 2].IsName) i += 2;
            string target = T[i].Text;
            int set = -1, from = -1, where = -1, depth = 0;
            for (int k = i + 1; k < n; k++)
            {
                if (T[k].Is("(")) depth++;
                else if (T[k].Is(")")) depth--;
                else if (depth > 0) continue;
                else if (upd && set < 0 && T[k].Is("SET")) set = k;
                else if (from < 0 && T[k].Is("FROM") && (del || set > 0)) from = k;
                else if (from > 0 && where < 0 && T[k].Is("WHERE")) where = k;
            }
            if (from < 0 || (upd && set != i + 1) || (del && from != i + 1)) return null;
            int end = where < 0 ? n : where;
            // the FROM item that the target names (by alias or table name)
            int ts = -1, te = -1, aliasAt = -1;
            for (int k = from + 1; k < end && ts < 0; k++)
            {
                if (T[k].Is("(")) { k = M[k]; continue; }
                if (!T[k].IsName || !(k == from + 1 || T[k - 1].Is("JOIN") || T[k - 1].Is(","))) continue;
                int a = k;
                while (Is(a + 1, ".") && a + 2 < end && T[a + 2].IsName) a += 2;
                int al = Is(a + 1, "AS") ? a + 2 : a + 1;
                if (al >= end || !T[al].IsName || (T[al].Kind == K.Word && (Keyword(T[al].Up) || T[al].Is("WITH")))) al = a;
                if (T[al].Text.Equals(target, StringComparison.OrdinalIgnoreCase) || T[a].Text.Equals(target, StringComparison.OrdinalIgnoreCase))
                { ts = k; te = a + 1; aliasAt = al; }
            }
            if (ts < 0) return null;
            string table = Rewrite(ts, te), alias = Rewrite(aliasAt, aliasAt + 1);
            string sub = "SELECT " + alias + ".ctid AS tds_ctid{0} FROM " + Rewrite(from + 1, end) + (where < 0 ? "" : " WHERE " + Rewrite(where + 1, n));
            if (del) return "DELETE FROM " + table + " AS " + alias + " WHERE " + alias + ".ctid IN (" + string.Format(sub, "") + ")";
            var assign = TSql.Args(T, set + 1, from);
            bool foreign = false;       // does a SET expression read another FROM item?
            foreach (var (s, e) in assign)
                for (int k = s; k + 1 < e; k++)
                    if (T[k].IsName && T[k + 1].Is(".") && !(k > s && T[k - 1].Is(".")) && !T[k].Text.Equals(T[aliasAt].Text, StringComparison.OrdinalIgnoreCase)) foreign = true;
            var sets = new List<string>();
            var values = new StringBuilder();
            for (int j = 0; j < assign.Count; j++)
            {
                var (s, e) = assign[j];
                int eq = s;
                while (eq < e && !T[eq].Is("=")) eq++;
                if (eq >= e) return null;
                string col = Rewrite(eq - 1, eq), expr = Rewrite(eq + 1, e);
                if (foreign) { sets.Add(col + " = tds_u.v" + j); values.Append(", " + expr + " AS v" + j); }
                else sets.Add(col + " = " + expr);
            }
            string head = "UPDATE " + table + " AS " + alias + " SET " + string.Join(", ", sets);
            return foreign
                ? head + " FROM (" + string.Format(sub, values) + ") AS tds_u WHERE " + alias + ".ctid = tds_u.tds_ctid"
                : head + " WHERE " + alias + ".ctid IN (" + string.Format(sub, "") + ")";
        }

        public string Rewrite(int s, int e)
        {
            var save = _out;
            _out = new List<string>();
            Rw(s, e);
            var sb = new StringBuilder();
            string prev = null;
            foreach (var p in _out)
            {
                bool glue = prev == null || prev.EndsWith("(") || prev.EndsWith(".") || p == ")" || p == "," || p == "." ||
                            (p == "(" && prev.Length > 0 && (char.IsLetterOrDigit(prev[prev.Length - 1]) || prev[prev.Length - 1] == '"' || prev[prev.Length - 1] == '_'));
                if (!glue) sb.Append(' ');
                sb.Append(p);
                prev = p;
            }
            _out = save;
            return sb.ToString();
        }

        void E(string s) => _out.Add(s);
        bool Is(int i, string s) => i < T.Count && T[i].Is(s);
        bool Open(int i) => i < T.Count && T[i].Is("(") && M[i] > i;
        string LastUp => _out.Count == 0 ? "" : _out[_out.Count - 1].ToUpperInvariant();

        static readonly HashSet<string> Hints = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "NOLOCK", "READUNCOMMITTED", "UPDLOCK", "ROWLOCK", "HOLDLOCK", "PAGLOCK", "TABLOCK", "TABLOCKX", "READPAST",
            "XLOCK", "NOWAIT", "SERIALIZABLE", "REPEATABLEREAD", "READCOMMITTED", "READCOMMITTEDLOCK", "INDEX", "FORCESEEK",
            "FORCESCAN", "NOEXPAND", "SNAPSHOT"
        };

        static readonly Dictionary<string, string> DateParts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["year"] = "year", ["yy"] = "year", ["yyyy"] = "year", ["quarter"] = "quarter", ["qq"] = "quarter", ["q"] = "quarter",
            ["month"] = "month", ["mm"] = "month", ["m"] = "month", ["dayofyear"] = "dayofyear", ["dy"] = "dayofyear", ["y"] = "dayofyear",
            ["day"] = "day", ["dd"] = "day", ["d"] = "day", ["week"] = "week", ["wk"] = "week", ["ww"] = "week",
            ["weekday"] = "weekday", ["dw"] = "weekday", ["w"] = "weekday", ["hour"] = "hour", ["hh"] = "hour",
            ["minute"] = "minute", ["mi"] = "minute", ["n"] = "minute", ["second"] = "second", ["ss"] = "second", ["s"] = "second",
            ["millisecond"] = "millisecond", ["ms"] = "millisecond", ["microsecond"] = "microsecond", ["mcs"] = "microsecond"
        };

        void Rw(int s, int e)
        {
            string limit = null;
            int i = s;
            while (i < e)
            {
                var t = T[i];
                int nx = i + 1;
                bool call = nx < e && Open(nx);
                if (t.Kind == K.Word)
                {
                    string u = t.Up;
                    if (u == "TOP" && LastUp is "SELECT" or "DISTINCT" or "ALL")
                    {
                        if (call) { limit = Rewrite(nx + 1, M[nx]); i = M[nx] + 1; }
                        else { limit = Rewrite(nx, nx + 1); i = nx + 1; }
                        // PERCENT is skipped, so TOP (10) PERCENT becomes LIMIT 10 and returns ten
                        // rows, unlike SQL Server, which returns ten percent of the rows.
                        if (Is(i, "PERCENT")) i++;
                        // WITH TIES is dropped as well, so rows tied with the last returned row
                        // are cut off, whereas SQL Server returns them.
                        if (Is(i, "WITH") && Is(i + 1, "TIES")) i += 2;
                        continue;
                    }
                    if (call) { int end = Function(u, i, e); if (end > 0) { i = end; continue; } }
                    if (u == "CURRENT_TIMESTAMP") { E("LOCALTIMESTAMP"); i++; continue; }
                    // These hints are removed without any replacement, so locking hints such as
                    // UPDLOCK, XLOCK or HOLDLOCK take no lock here, unlike SQL Server, which
                    // honours them.
                    if ((u == "WITH" && call && nx + 1 < e && Hints.Contains(T[nx + 1].Text)) || (u == "OPTION" && call))
                    {
                        i = M[nx] + 1;       // table hints WITH (NOLOCK), query hints OPTION (...)
                        continue;
                    }
                    if ((u == "INSERT" && !Is(nx, "INTO") || u == "DELETE" && !Is(nx, "FROM") && !Is(nx, ")")) && LastUp is "" or ")")
                    {
                        E(u); E(u == "INSERT" ? "INTO" : "FROM"); i++;             // INSERT [dbo].[T] / DELETE [dbo].[T]
                        continue;
                    }
                    if (u == "LIKE") { E("ILIKE"); i++; continue; }      // SQL Server's collation compares case-insensitively
                    if (u == "CROSS" && Is(nx, "APPLY")) { E("CROSS JOIN LATERAL"); i = nx + 1; continue; }
                    if (u == "OUTER" && Is(nx, "APPLY")) { i = OuterApply(nx + 1, e); continue; }
                }
                if (t.IsName)
                {
                    // three-part name db.dbo.x -> dbo.x
                    if (Is(nx, ".") && nx + 2 < e && T[nx + 1].IsName && T[nx + 1].Text.Equals("dbo", StringComparison.OrdinalIgnoreCase) && Is(nx + 2, "."))
                    { i = nx + 1; continue; }
                    E(Name(t, LastUp == "AS"));
                    i++;
                    continue;
                }
                if (t.Is("("))
                {
                    int m = M[i];
                    if (m == i + 2 && Hints.Contains(T[i + 1].Text) && i > 0 && T[i - 1].IsName) { i = m + 1; continue; }  // t (NOLOCK)
                    E("("); Rw(i + 1, m); E(")");
                    i = m + 1;
                    continue;
                }
                switch (t.Kind)
                {
                    case K.Var: E(_var(t.Text)); break;
                    case K.SysVar: E(_sysVar(t.Text.ToUpperInvariant())); break;
                    case K.Str: E(Lit(t.Text)); break;
                    default: E(t.Text); break;
                }
                i++;
            }
            if (limit != null) { E("LIMIT"); E(limit); }
        }

        public static string Lit(string s) => "'" + s.Replace("'", "''") + "'";

        string Name(Tok t, bool alias)
        {
            string low = t.Text.ToLowerInvariant();
            if (alias || !Names.ContainsKey(low)) Names[low] = t.Text;
            if (t.Kind == K.Word && !low.Contains('#') && !low.Contains('$') && !low.Contains('@')) return t.Text;
            return "\"" + low.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>Function-call forms that need rewriting: returns the index after the call, or -1 to
        /// leave the call as written.</summary>
        int Function(string u, int i, int e)
        {
            int o = i + 1, c = M[o];
            int end = c + 1;
            switch (u)
            {
                // TRY_CAST and TRY_CONVERT are emitted as a plain CAST, so a value that cannot be
                // converted raises an error here, whereas SQL Server returns NULL.
                case "CAST": case "TRY_CAST":
                    {
                        int asAt = -1, depth = 0;
                        for (int k = o + 1; k < c; k++)
                        {
                            if (T[k].Is("(")) depth++; else if (T[k].Is(")")) depth--;
                            else if (depth == 0 && T[k].Is("AS")) asAt = k;
                        }
                        if (asAt < 0) return -1;
                        E("CAST"); E("("); Rw(o + 1, asAt); E("AS"); E(PgType(asAt + 1, c)); E(")");
                        return end;
                    }
                case "CONVERT": case "TRY_CONVERT":
                    {
                        var a = TSql.Args(T, o + 1, c);
                        if (a.Count < 2) return -1;
                        string type = PgType(a[0].s, a[0].e), expr = Rewrite(a[1].s, a[1].e);
                        // SQL Server reads an empty string as 1900-01-01 00:00:00
                        if ((type == "timestamp" || type == "date") && a[1].e == a[1].s + 1 && T[a[1].s].Kind == K.Str && T[a[1].s].Text.Trim() == "") expr = "'1900-01-01'";
                        int style = a.Count > 2 && T[a[2].s].Kind == K.Num ? int.Parse(T[a[2].s].Text, CultureInfo.InvariantCulture) : 0;
                        string fmt = StyleFormat(style);
                        bool toText = type.StartsWith("varchar") || type.StartsWith("char") || type == "text";
                        if (toText && fmt != null) E($"CAST(to_char(CAST({expr} AS timestamp), '{fmt}') AS {type})");
                        else if (!toText && style is 103 or 104 or 105 && (type == "timestamp" || type == "date")) E($"CAST(to_timestamp({expr}, '{fmt}') AS {type})");
                        else E($"CAST({expr} AS {type})");
                        return end;
                    }
                case "COUNT": case "COUNT_BIG":
                    E("CAST("); E("count"); E("("); Rw(o + 1, c); E(")");
                    if (Is(c + 1, "OVER") && Open(c + 2) && M[c + 2] < e) { E("OVER"); E("("); Rw(c + 3, M[c + 2]); E(")"); end = M[c + 2] + 1; }
                    E("AS"); E(u == "COUNT" ? "int" : "bigint"); E(")");
                    return end;
                case "ISNULL":
                    E("COALESCE"); E("("); Rw(o + 1, c); E(")");
                    return end;
                case "GETDATE": case "SYSDATETIME":
                    E("LOCALTIMESTAMP");
                    return end;
                case "GETUTCDATE": case "SYSUTCDATETIME":
                    E("(now() AT TIME ZONE 'utc')");
                    return end;
                case "DATEADD": case "DATEDIFF": case "DATEPART": case "DATENAME": case "DATEDIFF_BIG":
                    {
                        if (o + 1 >= c || !T[o + 1].IsName || !DateParts.TryGetValue(T[o + 1].Text, out var part)) return -1;
                        E(u.ToLowerInvariant()); E("("); E(Lit(part)); Rw(o + 2, c); E(")");
                        return end;
                    }
                case "CHAR": case "NCHAR":
                    E("chr"); E("("); Rw(o + 1, c); E(")");
                    return end;
                // A property given as a variable or an expression, rather than a string literal,
                // yields NULL here, whereas SQL Server evaluates it. Listed properties return
                // fixed values, not values read from a running server.
                case "SERVERPROPERTY":
                    E(o + 1 < c && T[o + 1].Kind == K.Str ? ServerProperty(T[o + 1].Text) : "NULL");
                    return end;
                case "OBJECT_ID":
                    E("to_regclass"); E("("); Rw(o + 1, c); E(")");
                    return end;
            }
            return -1;
        }

        int OuterApply(int i, int e)
        {
            E("LEFT JOIN LATERAL");
            int j = i;
            if (Open(j)) { E("("); Rw(j + 1, M[j]); E(")"); j = M[j] + 1; }
            else
            {
                while (j < e && (T[j].IsName || T[j].Is("."))) j++;
                if (Open(j)) j = M[j] + 1;
                Rw(i, j);
            }
            if (Is(j, "AS") && j + 1 < e) { Rw(j, j + 2); j += 2; }
            else if (j < e && T[j].IsName && !(T[j].Kind == K.Word && Keyword(T[j].Up))) { Rw(j, j + 1); j++; }
            E("ON TRUE");
            return j;
        }

        static bool Keyword(string u) => u is "WHERE" or "ORDER" or "GROUP" or "LEFT" or "RIGHT" or "INNER" or "JOIN" or "CROSS"
            or "OUTER" or "ON" or "UNION" or "HAVING" or "FULL" or "OPTION";

        /// <summary>T-SQL type tokens [s,e) -> PostgreSQL type.</summary>
        string PgType(int s, int e)
        {
            if (s >= e) throw new SqlError(102, "Incorrect syntax: missing type.");
            string n = T[s].Text.ToLowerInvariant();
            string a = null;
            if (Open(s + 1)) a = string.Concat(T.Skip(s + 2).Take(M[s + 1] - s - 2).Select(x => x.Text)).ToLowerInvariant();
            switch (n)
            {
                case "nvarchar": case "varchar": case "sysname":
                    return a == null ? "varchar(30)" : a == "max" ? "text" : "varchar(" + a + ")";
                case "nchar": case "char":
                    return "char(" + (a ?? "30") + ")";
                case "ntext": case "text": case "xml": case "sql_variant": return "text";
                case "int": case "integer": return "int";
                case "bigint": return "bigint";
                // tinyint widens to smallint, so values outside 0 to 255 are accepted here, though
                // SQL Server rejects them.
                case "smallint": case "tinyint": return "smallint";
                case "bit": return "boolean";
                case "decimal": case "numeric": return a == null ? "numeric(18,0)" : "numeric(" + a + ")";
                case "money": return "numeric(19,4)";
                case "smallmoney": return "numeric(10,4)";
                case "float": return a != null && int.TryParse(a, out var f) && f <= 24 ? "real" : "double precision";
                case "real": return "real";
                // smalldatetime keeps its seconds here, while SQL Server rounds it to the minute.
                case "datetime": case "smalldatetime": case "datetime2": return "timestamp";
                case "date": return "date";
                case "time": return "time";
                // timestamptz stores the instant but not the offset that was written, unlike SQL
                // Server's datetimeoffset, which keeps that offset.
                case "datetimeoffset": return "timestamptz";
                case "uniqueidentifier": return "uuid";
                case "varbinary": case "binary": case "image": case "rowversion": return "bytea";
            }
            return string.Join(" ", T.Skip(s).Take(e - s).Select(x => x.IsName ? x.Text.ToLowerInvariant() : x.Text));
        }

        /// <summary>CONVERT date styles as to_char patterns.</summary>
        static string StyleFormat(int style) => style switch
        {
            1 => "MM/DD/YY", 101 => "MM/DD/YYYY", 2 => "YY.MM.DD", 102 => "YYYY.MM.DD", 3 => "DD/MM/YY", 103 => "DD/MM/YYYY",
            4 => "DD.MM.YY", 104 => "DD.MM.YYYY", 5 => "DD-MM-YY", 105 => "DD-MM-YYYY", 106 => "DD Mon YYYY",
            8 or 24 or 108 => "HH24:MI:SS", 10 => "MM-DD-YY", 110 => "MM-DD-YYYY", 11 => "YY/MM/DD", 111 => "YYYY/MM/DD",
            12 => "YYMMDD", 112 => "YYYYMMDD", 14 or 114 => "HH24:MI:SS:MS", 20 or 120 => "YYYY-MM-DD HH24:MI:SS",
            21 or 25 or 121 => "YYYY-MM-DD HH24:MI:SS.MS", 23 => "YYYY-MM-DD", 126 or 127 => "YYYY-MM-DD\"T\"HH24:MI:SS.MS",
            _ => null
        };

        static string ServerProperty(string p) => p.ToLowerInvariant() switch
        {
            "engineedition" => "3",
            "productversion" => "'13.0.5026.0'",
            "productmajorversion" => "'13'",
            "productlevel" => "'SP2'",
            "edition" => "'Enterprise Edition (64-bit)'",
            "editionid" => "1804890536",
            "servername" or "machinename" => "'localhost'",
            "collation" => "'SQL_Latin1_General_CP1_CI_AS'",
            "isfulltextinstalled" or "isintegratedsecurityonly" or "isclustered" or "ishadrenabled" => "0",
            _ => "NULL"
        };
    }
}
