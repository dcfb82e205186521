/*
 * Scans a request's query string and form values against one case-insensitive pattern of SQL-like
 * fragments. SqlCheckerHelper must be called first to remember the request for the current thread.
 * Check then consumes it, so a second Check without a new helper call returns "".
 */
using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using System.Web;

namespace oa_manage.DBUtility
{
    /// <summary>
    /// 检查提交的数据中是否有SQL注入的字符
    /// </summary>
    public static class SqlChecker
    {
        private const string Message = "您提交的数据中含有非法字符，请勿尝试SQL注入！";
        private static readonly Regex Suspicious = new Regex(
            @"'|--|;|/\*|\b(exec|execute|insert|select|delete|update|drop|truncate|declare|xp_cmdshell|union)\b\s|\b(and|or)\b\s+\S+\s*=|\b(char|chr|mid|count)\s*\(",
            RegexOptions.IgnoreCase);

        /// <summary>
        /// ThreadStatic stops requests served on different threads from seeing each other's stored
        /// request.
        /// </summary>
        [ThreadStatic]
        private static HttpRequest request;

        /// <summary>
        /// 记下要检查的请求
        /// </summary>
        public static void SqlCheckerHelper(HttpRequest Request, HttpResponse Response)
        {
            request = Request;
        }

        /// <summary>
        /// 检查记下的请求的查询串与表单，无可疑内容返回空串，否则返回提示
        /// </summary>
        public static string Check()
        {
            if (request == null) return "";
            HttpRequest checkedRequest = request;
            request = null;
            return HasSuspicious(checkedRequest.QueryString) || HasSuspicious(checkedRequest.Form) ? Message : "";
        }

        private static bool HasSuspicious(NameValueCollection values)
        {
            foreach (string key in values.AllKeys)
            {
                // Keys starting with "__" are skipped. Values are matched, not keys, and a missing
                // value is matched as "".
                if (key != null && key.StartsWith("__")) continue;
                if (Suspicious.IsMatch(values[key] ?? "")) return true;
            }
            return false;
        }
    }
}
