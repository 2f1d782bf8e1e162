// Part of the SQL Server stand-in (not Microsoft's client): turns the T-SQL forms the library uses,
// and the T-SQL of src/sql/, into SQLite's at the time a command runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace System.Data.SqlClient
{
    internal static class TSqlRewriter
    {
        public enum K { Ws, Comment, Ident, QIdent, Str, Num, Param, SysVar, Op }
        public sealed class T
        {
            public K Kind; public string Text;
            public T(K k, string t) { Kind = k; Text = t; }
            public override string ToString() => Text;
            public string Name => Kind == K.QIdent ? Text.Substring(1, Text.Length - 2) : Text;
            public bool Is(string w) => (Kind == K.Ident || Kind == K.Op) && string.Equals(Text, w, StringComparison.OrdinalIgnoreCase);
            public bool IsName => Kind == K.Ident || Kind == K.QIdent;
        }

        // ---------------- tokenizer ----------------
        public static List<T> Lex(string s)
        {
            var r = new List<T>(); int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i]; int j = i;
                if (char.IsWhiteSpace(c)) { while (j < n && char.IsWhiteSpace(s[j])) j++; r.Add(new T(K.Ws, s[i..j])); }
                else if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (j < n && s[j] != '\n') j++; r.Add(new T(K.Comment, s[i..j])); }
                else if (c == '/' && i + 1 < n && s[i + 1] == '*') { j = s.IndexOf("*/", i + 2); j = j < 0 ? n : j + 2; r.Add(new T(K.Comment, s[i..j])); }
                else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'' && (i == 0 || !IsId(s[i - 1]))))
                {
                    int st = c == '\'' ? i : i + 1; j = st + 1;
                    while (j < n) { if (s[j] == '\'') { if (j + 1 < n && s[j + 1] == '\'') { j += 2; continue; } j++; break; } j++; }
                    r.Add(new T(K.Str, s[st..j]));                 // N'..' -> '..'
                }
                else if (c == '[') { j = s.IndexOf(']', i); j = j < 0 ? n : j + 1; r.Add(new T(K.QIdent, s[i..j])); }
                else if (c == '"') { j = s.IndexOf('"', i + 1); j = j < 0 ? n : j + 1; r.Add(new T(K.QIdent, s[i..j])); }
                else if (c == '@' && i + 1 < n && s[i + 1] == '@') { j = i + 2; while (j < n && IsId(s[j])) j++; r.Add(new T(K.SysVar, s[i..j])); }
                else if (c == '@') { j = i + 1; while (j < n && IsId(s[j])) j++; r.Add(new T(K.Param, s[i..j])); }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1]))) { while (j < n && (char.IsDigit(s[j]) || s[j] == '.')) j++; r.Add(new T(K.Num, s[i..j])); }
                else if (IsId(c)) { while (j < n && IsId(s[j])) j++; r.Add(new T(K.Ident, s[i..j])); }
                else
                {
                    string two = i + 1 < n ? s.Substring(i, 2) : "";
                    if (two is "<=" or ">=" or "<>" or "!=" or "||" or "!<" or "!>") { r.Add(new T(K.Op, two)); i += 2; continue; }
                    r.Add(new T(K.Op, c.ToString())); j = i + 1;
                }
                i = j;
            }
            return r;
        }
        static bool IsId(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$';
        static string Join(IEnumerable<T> ts) => string.Concat(ts.Select(t => t.Text));

        static int Next(List<T> t, int i) { i++; while (i < t.Count && (t[i].Kind == K.Ws || t[i].Kind == K.Comment)) i++; return i; }
        static int Prev(List<T> t, int i) { i--; while (i >= 0 && (t[i].Kind == K.Ws || t[i].Kind == K.Comment)) i--; return i; }
        static bool At(List<T> t, int i, string w) => i >= 0 && i < t.Count && t[i].Is(w);
        static int Close(List<T> t, int open)          // index of the ')' matching t[open]=='('
        {
            int d = 0;
            for (int i = open; i < t.Count; i++) { if (t[i].Is("(")) d++; else if (t[i].Is(")") && --d == 0) return i; }
            return t.Count - 1;
        }
        static List<List<T>> SplitTop(List<T> t, string sep)
        {
            var parts = new List<List<T>> { new List<T>() }; int d = 0;
            foreach (var x in t)
            {
                if (x.Is("(")) d++; else if (x.Is(")")) d--;
                if (d == 0 && x.Is(sep)) { parts.Add(new List<T>()); continue; }
                parts[^1].Add(x);
            }
            return parts;
        }
        static T Tk(string s) => new T(K.Ident, s);


        // ---------------- entry ----------------
        /// <summary>paramIsText: tells whether a bound @param holds a string (known at execution time).</summary>
        public static string Rewrite(string sql, Func<string, bool> paramIsText = null)
        {
            if (string.IsNullOrWhiteSpace(sql)) return sql;
            var t = Lex(sql);
            t = Spacing(t);
            t = SchemaPrefixes(t);
            t = CompoundAssign(t, paramIsText);
            t = Convert_(t);
            t = DateArithmetic(t);          // before Simple: "getdate() + @text" is days, not text
            t = Simple(t, paramIsText);
            t = Top(t);
            var stmts = SplitTop(t, ";");
            var outp = new List<T>();
            for (int k = 0; k < stmts.Count; k++)
            {
                if (k > 0) outp.Add(new T(K.Op, ";"));
                outp.AddRange(Statement(stmts[k]));
            }
            return Join(outp);
        }

        // U+3000 etc. outside literals -> ' ';  "DR=1AND" -> "DR=1 AND" (T-SQL lexes both)
        static List<T> Spacing(List<T> t)
        {
            var r = new List<T>();
            foreach (var x in t)
            {
                if (x.Kind == K.Ws && x.Text.Any(ch => ch > 127)) { r.Add(new T(K.Ws, " ")); continue; }
                if (x.Kind == K.Ident && r.Count > 0 && r[^1].Kind == K.Num) { r.Add(new T(K.Ws, " ")); }
                r.Add(x);
            }
            return r;
        }

        // SET col += expr  ->  SET col = col || expr (text) / col + expr
        static List<T> CompoundAssign(List<T> t, Func<string, bool> paramIsText)
        {
            for (int i = 1; i < t.Count; i++)
            {
                if (!(t[i].Is("+") || t[i].Is("-")) || i + 1 >= t.Count || !t[i + 1].Is("=")) continue;
                int col = Prev(t, i); if (col < 0 || !t[col].IsName) continue;
                int e = Next(t, i + 1);
                bool text = e < t.Count && (t[e].Kind == K.Str || (t[e].Kind == K.Param && paramIsText != null && paramIsText(t[e].Text)));
                string op = t[i].Is("-") ? "-" : text ? "||" : "+";
                var rep = Lex($"= {t[col].Text} {op} ");
                t.RemoveRange(i, 2); t.InsertRange(i, rep);
            }
            return t;
        }

        // dbo.X, dbo. X, [dbo].[X], [db].[dbo].[X], db.dbo.X  ->  X
        static List<T> SchemaPrefixes(List<T> t)
        {
            var r = new List<T>();
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].IsName && t[i].Name.Equals("dbo", StringComparison.OrdinalIgnoreCase))
                {
                    int dot = Next(t, i);
                    if (At(t, dot, "."))
                    {
                        // drop a preceding "db." too (cross-database: single SQLite file; could map to ATTACH)
                        int p = r.Count - 1; while (p >= 0 && r[p].Kind == K.Ws) p--;
                        if (p >= 1 && r[p].Is(".") && r[p - 1].IsName) { r.RemoveRange(p - 1, r.Count - (p - 1)); }
                        i = dot; while (i + 1 < t.Count && t[i + 1].Kind == K.Ws) i++;
                        continue;
                    }
                }
                r.Add(t[i]);
            }
            return r;
        }

        static readonly HashSet<string> Hints = new(StringComparer.OrdinalIgnoreCase) { "nolock", "rowlock", "updlock", "readpast", "holdlock", "tablock", "xlock", "readuncommitted", "nowait", "paglock" };

        // isnull(, scope_identity(), @@identity, with(nolock), truncate table, len(, datediff/dateadd unit, '+' next to a string, @Name -> @name
        static List<T> Simple(List<T> t, Func<string, bool> paramIsText)
        {
            bool Textish(int k) => k >= 0 && k < t.Count && (t[k].Kind == K.Str || (t[k].Kind == K.Param && paramIsText != null && paramIsText(t[k].Text)));
            var r = new List<T>();
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i]; int nx = Next(t, i);
                if (x.Is("with") && At(t, nx, "(") && Next(t, nx) < t.Count && Hints.Contains(t[Next(t, nx)].Text))
                { i = Close(t, nx); continue; }
                if (x.Kind == K.Ident && At(t, nx, "("))
                {
                    if (x.Is("isnull")) { r.Add(Tk("ifnull")); continue; }
                    if (x.Is("len")) { r.Add(Tk("length")); continue; }
                    if (x.Is("scope_identity")) { r.Add(Tk("last_insert_rowid")); continue; }
                    if ((x.Is("datediff") || x.Is("dateadd")) && t[Next(t, nx)].Kind == K.Ident)
                    {   // unit keyword -> string literal for the registered function
                        int u = Next(t, nx);
                        r.AddRange(t.GetRange(i, u - i)); r.Add(new T(K.Str, "'" + t[u].Text.ToLowerInvariant() + "'")); i = u; continue;
                    }
                }
                if (x.Kind == K.Param) { r.Add(new T(K.Param, x.Text.ToLowerInvariant())); continue; }   // @names match without regard to case
                if (x.Kind == K.SysVar && x.Text.Equals("@@identity", StringComparison.OrdinalIgnoreCase)) { r.Add(Tk("last_insert_rowid()")); continue; }
                if (x.Is("truncate") && At(t, nx, "table") && Next(t, nx) < t.Count)
                {   // the identity starts again, as after TRUNCATE TABLE
                    var tb = t[Next(t, nx)];
                    r.AddRange(Lex($"DELETE FROM {tb.Text}; DELETE FROM sqlite_sequence WHERE name = '{tb.Name}' COLLATE NOCASE")); i = Next(t, nx); continue;
                }
                if (x.Is("+"))
                {
                    int p = Prev(t, i);
                    if (Textish(p) || Textish(nx)) { r.Add(new T(K.Op, "||")); continue; }
                }
                r.Add(x);
            }
            return r;
        }

        // CONVERT(varchar(n), d, style) -> substr(convert_style(d, style), 1, n); CONVERT(type, x) -> CAST(x AS type)
        static List<T> Convert_(List<T> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("convert") || !At(t, Next(t, i), "(")) continue;
                int o = Next(t, i), c = Close(t, o);
                var args = SplitTop(t.GetRange(o + 1, c - o - 1), ",");
                string type = Join(args[0]).Trim();
                List<T> rep;
                if (args.Count == 3 && type.Contains("char", StringComparison.OrdinalIgnoreCase))
                {
                    var m = System.Text.RegularExpressions.Regex.Match(type, @"\(\s*(\d+)\s*\)");
                    string len = m.Success ? m.Groups[1].Value : "30";
                    rep = Lex($"substr(convert_style({Join(args[1])}, {Join(args[2]).Trim()}), 1, {len})");
                }
                else rep = Lex($"CAST({Join(args[1])} AS {type})");
                t.RemoveRange(i, c - i + 1); t.InsertRange(i, rep);
            }
            return t;
        }

        static bool IsCmp(T x) => x.Kind == K.Op && x.Text is "<" or ">" or "<=" or ">=" or "=" or "<>" or "!=";
        static bool IsGetdateCall(List<T> t, int i) => t[i].Is("getdate") && At(t, Next(t, i), "(") && At(t, Next(t, Next(t, i)), ")");

        // getdate() +/- x  ->  dateadd('dayf', +/-(x), getdate())
        // col +/- N <cmp> getdate()   ->  dateadd('dayf', +/-N, col) <cmp> getdate()     (heuristic)
        static List<T> DateArithmetic(List<T> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (IsGetdateCall(t, i))
                {
                    int close = Next(t, Next(t, i)); int op = Next(t, close);
                    if (op < t.Count && (t[op].Is("+") || t[op].Is("-")))
                    {
                        int a = Next(t, op); if (a >= t.Count) continue;
                        int e = a;
                        if (t[a].Is("(")) e = Close(t, a);
                        else if (t[a].IsName) { while (At(t, Next(t, e), ".")) e = Next(t, Next(t, e)); }
                        else if (!(t[a].Kind is K.Num or K.Param or K.Comment)) continue;
                        string operand = Join(t.GetRange(a, e - a + 1));
                        var rep = Lex($"dateadd('dayf', {(t[op].Is("-") ? "-" : "")}({operand}), getdate())");
                        t.RemoveRange(i, e - i + 1); t.InsertRange(i, rep); i += rep.Count - 1;
                    }
                }
                else if ((t[i].Is("+") || t[i].Is("-")))
                {
                    int p = Prev(t, i), nn = Next(t, i);
                    if (p < 0 || nn >= t.Count || !t[p].IsName || t[nn].Kind != K.Num) continue;
                    int cmp = Next(t, nn);
                    bool fwd = cmp < t.Count && IsCmp(t[cmp]) && Next(t, cmp) < t.Count && IsGetdateCall(t, Next(t, cmp));
                    int s = p; while (s >= 2 && t[s - 1].Is(".") && t[s - 2].IsName) s -= 2;
                    int pc = Prev(t, s);
                    bool bwd = pc >= 3 && IsCmp(t[pc]) && t[Prev(t, pc)].Is(")") && IsGetdateCall(t, Prev(t, Prev(t, Prev(t, pc))));
                    if (!fwd && !bwd) continue;
                    var rep = Lex($"dateadd('dayf', {(t[i].Is("-") ? "-" : "")}{t[nn].Text}, {Join(t.GetRange(s, p - s + 1))})");
                    t.RemoveRange(s, nn - s + 1); t.InsertRange(s, rep); i = s + rep.Count - 1;
                }
            }
            return t;
        }

        // SELECT [DISTINCT] TOP n | TOP (expr) ...  ->  SELECT ... LIMIT expr   (wrapped when in a UNION)
        static List<T> Top(List<T> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("select")) continue;
                int k = Next(t, i); if (At(t, k, "distinct") || At(t, k, "all")) k = Next(t, k);
                if (!At(t, k, "top")) continue;
                int a = Next(t, k), e;
                if (At(t, a, "(")) e = Close(t, a); else e = a;
                string limit = Join(t.GetRange(a, e - a + 1));
                // end of this SELECT at this depth
                int d = 0, end = t.Count; bool compound = false;
                for (int j = e + 1; j < t.Count; j++)
                {
                    if (t[j].Is("(")) d++;
                    else if (t[j].Is(")")) { if (d == 0) { end = j; break; } d--; }
                    else if (d == 0 && t[j].Is(";")) { end = j; break; }
                    else if (d == 0 && (t[j].Is("union") || t[j].Is("except") || t[j].Is("intersect"))) { end = j; compound = true; break; }
                }
                int pv = Prev(t, i);
                if (pv >= 0 && (t[pv].Is("union") || t[pv].Is("all") || t[pv].Is("except") || t[pv].Is("intersect"))) compound = true;
                // trim trailing ws before end
                int ins = end; while (ins - 1 > e && t[ins - 1].Kind == K.Ws) ins--;
                var tail = Lex(" LIMIT " + limit + (compound ? ")" : ""));
                t.InsertRange(ins, tail);
                t.RemoveRange(k, e - k + 1);            // drop "TOP n"
                if (compound) { var w = Lex("SELECT * FROM ("); t.InsertRange(i, w); i += w.Count; }
            }
            return t;
        }

        // statement-level: NEXT VALUE FOR, UPDATE t SET .. FROM t a WHERE ..
        static List<T> Statement(List<T> s)
        {
            int f = Next(s, -1);
            if (f >= s.Count) return s;
            if (s[f].Is("create") && At(s, Next(s, f), "table")) return CreateTable(s);
            if (s[f].Is("create") && At(s, Next(s, f), "sequence")) return CreateSequence(s, Next(s, f));
            // SELECT NEXT VALUE FOR seq
            if (s[f].Is("select") && At(s, Next(s, f), "next") && At(s, Next(s, Next(s, f)), "value"))
            {
                int seq = Next(s, Next(s, Next(s, Next(s, f))));
                return Lex($" UPDATE __sequences SET value = value + increment WHERE name = '{s[seq].Name}' RETURNING value");
            }
            if (!s[f].Is("update")) return s;
            int tgt = Next(s, f), set = Next(s, tgt);
            if (!At(s, set, "set")) return s;
            int d = 0, from = -1, where = s.Count;
            for (int j = set + 1; j < s.Count; j++)
            {
                if (s[j].Is("(")) d++; else if (s[j].Is(")")) d--;
                else if (d == 0 && s[j].Is("from") && from < 0) from = j;
                else if (d == 0 && s[j].Is("where") && from >= 0) { where = j; break; }
            }
            if (from < 0) return s;
            string target = s[tgt].Name;
            var items = SplitTop(s.GetRange(from + 1, where - from - 1), ",");
            int hit = -1; string tbl = null, alias = null;
            for (int k = 0; k < items.Count; k++)
            {
                var sig = items[k].Where(x => x.Kind != K.Ws && x.Kind != K.Comment).ToList();
                if (sig.Any(x => x.Is("join"))) { return s; }
                string name = sig[0].Name; string al = sig.Count >= 3 && sig[1].Is("as") ? sig[2].Name : sig.Count >= 2 ? sig[1].Name : null;
                if (name.Equals(target, StringComparison.OrdinalIgnoreCase) || (al != null && al.Equals(target, StringComparison.OrdinalIgnoreCase)))
                { hit = k; tbl = name; alias = al; break; }
            }
            if (hit < 0) return s;                       // a true UPDATE..FROM join: SQLite 3.33+ accepts it as is
            var setClause = s.GetRange(set + 1, from - set - 1);
            // SET a.col = ..  ->  SET col = ..
            var assigns = SplitTop(setClause, ",");
            var sb = new StringBuilder();
            sb.Append(Join(s.GetRange(0, f))).Append("UPDATE ").Append(tbl).Append(alias != null ? " AS " + alias : "").Append(" SET ");
            sb.Append(string.Join(",", assigns.Select(a =>
            {
                var sig = a.Select((x, ix) => (x, ix)).Where(p => p.x.Kind != K.Ws).ToList();
                if (sig.Count >= 4 && sig[0].x.IsName && sig[1].x.Is(".") && sig[3].x.Is("=")) return " " + Join(a.Skip(sig[2].ix));
                return Join(a);
            })));
            var rest = items.Where((_, k) => k != hit).ToList();
            if (rest.Count > 0) sb.Append(" FROM ").Append(string.Join(",", rest.Select(Join)));
            sb.Append(' ').Append(Join(s.GetRange(where, s.Count - where)));
            return Lex(sb.ToString());
        }

        // ---------------- UPDATE through a view ----------------
        static readonly HashSet<string> NotAlias = new(StringComparer.OrdinalIgnoreCase) { "on", "where", "join", "inner", "left", "right", "full", "cross", "outer", "group", "order", "union", "having" };

        /// <summary>SQL Server writes "UPDATE view SET col = .. WHERE .." to the one table the set columns
        /// come from; SQLite views are read-only. Such a statement (of the rewritten text) becomes
        /// "UPDATE table SET basecol = .. WHERE rowid IN (SELECT __rid FROM (view's select with the
        /// table's rowid as __rid) AS view WHERE ..)". viewSql gives the CREATE VIEW text of a view (null
        /// for a table), origin the base table and column of a view column.</summary>
        public static string UpdateViews(string sql, Func<string, string> viewSql, Func<string, string, (string Table, string Column)> origin)
        {
            var stmts = SplitTop(Lex(sql), ";"); bool changed = false;
            for (int k = 0; k < stmts.Count; k++)
            {
                var s = stmts[k];
                int f = Next(s, -1), tgt = Next(s, f), set = Next(s, tgt);
                if (!At(s, f, "update") || tgt >= s.Count || !s[tgt].IsName || !At(s, set, "set")) continue;
                string view = s[tgt].Name, body = viewSql(view);
                if (body == null) continue;
                int d = 0, where = s.Count;
                for (int j = set + 1; j < s.Count && where == s.Count; j++)
                {
                    if (s[j].Is("(")) d++; else if (s[j].Is(")")) d--;
                    else if (d == 0 && s[j].Is("where")) where = j;
                }
                string table = null; var sets = new List<string>();
                foreach (var a in SplitTop(s.GetRange(set + 1, where - set - 1), ","))
                {
                    int eq = a.FindIndex(x => x.Is("="));
                    var col = a.Take(eq).LastOrDefault(x => x.IsName);
                    var (tb, bc) = col == null ? (null, null) : origin(view, col.Name);
                    if (tb == null || (table != null && !tb.Equals(table, StringComparison.OrdinalIgnoreCase))) { table = null; break; }
                    table = tb; sets.Add(bc + " " + Join(a.Skip(eq)));
                }
                if (table == null) continue;
                var v = Lex(body);
                int sel = v.FindIndex(x => x.Is("select")), at = -1;
                for (int j = sel; j < v.Count && at < 0; j++)
                    if (v[j].IsName && v[j].Name.Equals(table, StringComparison.OrdinalIgnoreCase) && Prev(v, j) >= 0 && (v[Prev(v, j)].Is("from") || v[Prev(v, j)].Is("join") || v[Prev(v, j)].Is(","))) at = j;
                if (sel < 0 || at < 0) continue;
                int al = Next(v, at); if (At(v, al, "as")) al = Next(v, al);
                string alias = al < v.Count && v[al].IsName && !NotAlias.Contains(v[al].Text) ? v[al].Text : table;
                string select = "SELECT " + alias + ".rowid AS __rid," + Join(v.Skip(sel + 1));
                string cond = where < s.Count ? Join(s.Skip(where)) : "";
                stmts[k] = Lex(Join(s.Take(f)) + "UPDATE " + table + " SET " + string.Join(",", sets) + " WHERE rowid IN (SELECT __rid FROM (" + select + ") AS " + view + " " + cond + ")");
                changed = true;
            }
            return changed ? string.Join(";", stmts.Select(Join)) : sql;
        }

        // ---------------- DDL of src/sql ----------------
        static readonly HashSet<string> TextTypes = new(StringComparer.OrdinalIgnoreCase) { "nvarchar", "varchar", "nchar", "char", "ntext", "text" };

        // col int IDENTITY(1,1) ... -> col INTEGER PRIMARY KEY AUTOINCREMENT; DEFAULT getdate() -> local time text;
        // text columns compare without regard to case, as under SQL Server's default collation
        static List<T> CreateTable(List<T> s)
        {
            int open = 0; while (!s[open].Is("(")) open++;
            int close = Close(s, open);
            var cols = SplitTop(s.GetRange(open + 1, close - open - 1), ",");
            var outp = new List<T>(s.GetRange(0, open + 1));
            for (int k = 0; k < cols.Count; k++)
            {
                var c = cols[k];
                if (k > 0) outp.Add(new T(K.Op, ","));
                if (c.Any(x => x.Is("identity")))
                {
                    int n = Next(c, -1);
                    outp.AddRange(c.GetRange(0, n + 1));
                    outp.AddRange(Lex(" INTEGER PRIMARY KEY AUTOINCREMENT"));
                    continue;
                }
                for (int i = 0; i < c.Count; i++)
                {
                    if (c[i].Is("default"))
                    {
                        int a = Next(c, i); bool paren = At(c, a, "(");
                        int g = paren ? Next(c, a) : a;
                        if (g < c.Count && IsGetdateCall(c, g))
                        {
                            outp.Add(c[i]);
                            outp.AddRange(Lex(" (strftime('%Y-%m-%d %H:%M:%f','now','localtime'))"));
                            i = Next(c, Next(c, g));
                            if (paren) i = Next(c, i);
                            continue;
                        }
                    }
                    outp.Add(c[i]);
                    if (c[i].Kind == K.Ident && TextTypes.Contains(c[i].Text) && i == Next(c, Next(c, -1)))
                    {
                        if (At(c, Next(c, i), "(")) { int e = Close(c, Next(c, i)); outp.AddRange(c.GetRange(i + 1, e - i)); i = e; }
                        outp.AddRange(Lex(" COLLATE NOCASE"));
                    }
                }
            }
            outp.AddRange(s.GetRange(close, s.Count - close));
            return outp;
        }

        // CREATE SEQUENCE name START WITH a INCREMENT BY b -> a row of __sequences (see NEXT VALUE FOR)
        static List<T> CreateSequence(List<T> s, int kw)
        {
            int nameAt = Next(s, kw);
            string name = s[nameAt].Name;
            long start = 1, inc = 1;
            for (int i = nameAt; i < s.Count; i++)
            {
                if (s[i].Is("start") && At(s, Next(s, i), "with")) start = long.Parse(s[Next(s, Next(s, i))].Text);
                if (s[i].Is("increment") && At(s, Next(s, i), "by")) inc = long.Parse(s[Next(s, Next(s, i))].Text);
            }
            return Lex($"CREATE TABLE IF NOT EXISTS __sequences (name TEXT PRIMARY KEY COLLATE NOCASE, value INTEGER NOT NULL, increment INTEGER NOT NULL); "
                + $"INSERT INTO __sequences (name, value, increment) VALUES ('{name}', {start - inc}, {inc})");
        }

        // ---------------- parameters bound to date columns ----------------
        /// <summary>The @names of the (rewritten) text that are compared with, set into or inserted into a column named in dateColumns.</summary>
        public static HashSet<string> DateParameters(string sql, HashSet<string> dateColumns)
        {
            var found = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            if (dateColumns.Count == 0) return found;
            var t = Lex(sql);
            string ColBefore(int i) { int c = Prev(t, i); return c >= 0 && t[c].IsName ? t[c].Name : null; }
            string ColAfter(int i) { int c = Next(t, i); if (c >= t.Count || !t[c].IsName) return null; while (At(t, Next(t, c), ".") && Next(t, Next(t, c)) < t.Count) c = Next(t, Next(t, c)); return t[c].Name; }
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Kind != K.Param) continue;
                int p = Prev(t, i), n = Next(t, i);
                var cols = new List<string>();
                if (p >= 0 && (IsCmp(t[p]) || t[p].Is("between"))) cols.Add(ColBefore(p));
                if (p >= 1 && t[p].Is("and") && Prev(t, p) >= 0 && t[Prev(t, p)].Kind == K.Param && At(t, Prev(t, Prev(t, p)), "between")) cols.Add(ColBefore(Prev(t, Prev(t, p))));
                if (n < t.Count && IsCmp(t[n])) cols.Add(ColAfter(n));
                if (cols.Any(c => c != null && dateColumns.Contains(c))) found.Add(t[i].Text);
            }
            // INSERT INTO x (c1, c2, ...) VALUES (@p1, @p2, ...)
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("insert")) continue;
                int o = i; while (o < t.Count && !t[o].Is("(") && !t[o].Is("select") && !t[o].Is(";")) o++;
                if (o >= t.Count || !t[o].Is("(")) continue;
                int c = Close(t, o), v = Next(t, c);
                if (!At(t, v, "values") || !At(t, Next(t, v), "(")) continue;
                int vo = Next(t, v), vc = Close(t, vo);
                var names = SplitTop(t.GetRange(o + 1, c - o - 1), ",");
                var vals = SplitTop(t.GetRange(vo + 1, vc - vo - 1), ",");
                for (int k = 0; k < Math.Min(names.Count, vals.Count); k++)
                {
                    var nm = names[k].FirstOrDefault(x => x.IsName); var val = vals[k].Where(x => x.Kind != K.Ws).ToList();
                    if (nm != null && val.Count == 1 && val[0].Kind == K.Param && dateColumns.Contains(nm.Name)) found.Add(val[0].Text);
                }
            }
            return found;
        }
    }
}
