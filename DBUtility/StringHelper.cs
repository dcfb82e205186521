/*
 * Provides small request and string helpers: the page path and client address from the current
 * HttpContext, HTML-to-text cleanup, and extension checks for uploaded file names. Only
 * GetPagePathName tolerates a missing HttpContext; the other request members read
 * HttpContext.Current directly.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;

namespace oa_manage.DBUtility
{
    /// <summary>
    /// 字符串与请求相关的帮助方法
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// 当前请求的网页路径，如 /managecp/CompanyList.aspx
        /// </summary>
        public static string GetScriptName
        {
            get { return HttpContext.Current.Request.Path; }
        }

        /// <summary>
        /// 网页相对站点根目录的路径，如 managecp/CompanyList.aspx
        /// </summary>
        public static string GetPagePathName(string scriptName)
        {
            string appPath = HttpContext.Current == null ? "/" : HttpContext.Current.Request.ApplicationPath;
            // At the site root ApplicationPath is "/", so nothing is cut. Under "/oa", the script
            // "/oa/managecp/CompanyList.aspx" becomes "managecp/CompanyList.aspx" after the trim.
            if (appPath.Length > 1 && scriptName.StartsWith(appPath, StringComparison.OrdinalIgnoreCase))
            {
                scriptName = scriptName.Substring(appPath.Length);
            }
            return scriptName.TrimStart('/');
        }

        /// <summary>
        /// 客户端IP地址
        /// </summary>
        public static string GetIPAddress()
        {
            HttpRequest request = HttpContext.Current.Request;
            string ip = request.ServerVariables["HTTP_X_FORWARDED_FOR"];
            if (string.IsNullOrEmpty(ip))
            {
                ip = request.ServerVariables["REMOTE_ADDR"];
            }
            // The forwarding header can list several comma-separated hops, and only the first is
            // returned, trimmed. UserHostAddress is the last fallback.
            return string.IsNullOrEmpty(ip) ? request.UserHostAddress : ip.Split(',')[0].Trim();
        }

        /// <summary>
        /// 去掉抓取的网页文字中的标签、实体与空白
        /// </summary>
        public static string softhtmlstr(string html)
        {
            if (html == null) return "";
            // Tags are removed before entities are decoded, so an encoded "&lt;b&gt;" survives as
            // literal "<b>". For example, "<p>a&amp;b\n  c</p>" ends as "a&b c".
            string text = Regex.Replace(html, "<[^>]*>", "");
            text = HttpUtility.HtmlDecode(text);
            return Regex.Replace(text, @"\s+", " ").Trim();
        }

        private static readonly string[] ImageExtensions = { ".jpg", ".jpeg", ".png", ".gif", ".bmp" };
        private static readonly string[] ServerExecutableExtensions = { ".aspx", ".asp", ".ashx", ".asmx", ".ascx", ".asax", ".axd", ".asa", ".cer", ".cdx", ".config", ".cs", ".vb", ".cshtml", ".vbhtml", ".svc", ".soap", ".rem", ".master", ".shtml", ".shtm", ".stm", ".php", ".jsp", ".exe", ".dll", ".bat", ".cmd" };

        /// <summary>
        /// 上传的文件名是否是图片（按扩展名）
        /// </summary>
        public static bool IsImageFileName(string fileName)
        {
            return Array.IndexOf(ImageExtensions, System.IO.Path.GetExtension(fileName).ToLower()) >= 0;
        }

        /// <summary>
        /// 上传的文件名是否是服务器会执行的类型（按扩展名）
        /// </summary>
        public static bool IsServerExecutable(string fileName)
        {
            // Trailing dots and spaces are trimmed first, so "page.aspx." and "page.aspx " are
            // both judged by ".aspx".
            return Array.IndexOf(ServerExecutableExtensions, System.IO.Path.GetExtension(fileName.TrimEnd('.', ' ')).ToLowerInvariant()) >= 0;
        }
    }
}
