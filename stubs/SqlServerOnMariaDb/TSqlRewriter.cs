// Stand-in for SQL Server: rewrites the T-SQL forms the site's SQL uses that MariaDB lacks.
// select [distinct] top N ...          -> select [distinct] ... limit N
// CONVERT(varchar(n), x, 23)           -> the date x as yyyy-mm-dd text
// datename(year|month, x)              -> year(x) / month(x)
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerOnMariaDb
{
    public static class TSqlRewriter
    {
        private static readonly Regex Top = new Regex(@"\bselect(\s+distinct)?\s+top\s+(\d+)\s", RegexOptions.IgnoreCase);
        private static readonly Regex Convert23 = new Regex(@"\bconvert\s*\(\s*n?varchar\s*\(\s*\d+\s*\)\s*,", RegexOptions.IgnoreCase);
        private static readonly Regex DateName = new Regex(@"\bdatename\s*\(\s*(year|month)\s*,", RegexOptions.IgnoreCase);

        public static string Rewrite(string sql)
        {
            if (string.IsNullOrEmpty(sql)) return sql;
            // The varchar length is dropped here, unlike SQL Server, which cuts the text to that
            // length: convert(varchar(4), x, 23) gives only the year there but the full yyyy-mm-dd
            // date here. Other style numbers are left as they are.
            sql = RewriteCalls(sql, Convert23, (m, args) => args.Length == 2 && args[1].Trim() == "23"
                ? "date_format(" + args[0] + ",'%Y-%m-%d')" : null);
            // Unlike SQL Server, whose datename(month, x) gives the month's name and both forms
            // give text, month(x) and year(x) give numbers: a March date yields 3 here but "March"
            // there.
            sql = RewriteCalls(sql, DateName, (m, args) => args.Length == 1
                ? m.Groups[1].Value + "(" + args[0] + ")" : null);
            int from = 0;
            Match top;
            while ((top = NextOutsideQuotes(Top, sql, from)) != null)
            {
                int end = ScopeEnd(sql, top.Index + top.Length);
                string select = "select" + top.Groups[1].Value + " ";
                sql = sql.Substring(0, top.Index) + select + sql.Substring(top.Index + top.Length, end - top.Index - top.Length)
                    + " limit " + top.Groups[2].Value + sql.Substring(end);
                from = top.Index + select.Length;
            }
            return sql;
        }

        // Rewrites each call whose opening the pattern matches; the arguments after the match run to its closing parenthesis.
        private static string RewriteCalls(string sql, Regex opening, Func<Match, string[], string> replace)
        {
            int from = 0;
            Match m;
            while ((m = NextOutsideQuotes(opening, sql, from)) != null)
            {
                int close = ScopeEnd(sql, m.Index + m.Length);
                string replacement = close < sql.Length ? replace(m, SplitArgs(sql.Substring(m.Index + m.Length, close - m.Index - m.Length))) : null;
                if (replacement == null) { from = m.Index + m.Length; continue; }
                sql = sql.Substring(0, m.Index) + replacement + sql.Substring(close + 1);
                from = m.Index;
            }
            return sql;
        }

        private static Match NextOutsideQuotes(Regex regex, string sql, int from)
        {
            for (Match m = regex.Match(sql, from); m.Success; m = m.NextMatch())
            {
                if (!InQuotes(sql, m.Index)) return m;
            }
            return null;
        }

        private static bool InQuotes(string sql, int index)
        {
            bool quoted = false;
            for (int i = 0; i < index; i++)
            {
                if (sql[i] == '\'') quoted = !quoted;
            }
            return quoted;
        }

        // The position of the ')' that closes the current level, or of the ';' ending the statement, or the end.
        private static int ScopeEnd(string sql, int start)
        {
            int depth = 0;
            bool quoted = false;
            for (int i = start; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'') quoted = !quoted;
                if (quoted) continue;
                if (c == '(') depth++;
                else if (c == ')') { if (depth == 0) return i; depth--; }
                else if (c == ';' && depth == 0) return i;
            }
            return sql.Length;
        }

        private static string[] SplitArgs(string args)
        {
            var parts = new System.Collections.Generic.List<string>();
            int depth = 0, last = 0;
            bool quoted = false;
            for (int i = 0; i < args.Length; i++)
            {
                char c = args[i];
                if (c == '\'') quoted = !quoted;
                if (quoted) continue;
                if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (c == ',' && depth == 0) { parts.Add(args.Substring(last, i - last)); last = i + 1; }
            }
            parts.Add(args.Substring(last));
            return parts.ToArray();
        }
    }
}
