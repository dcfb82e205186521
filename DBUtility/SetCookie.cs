/*
 * Writes and reads cookies for the current request. Values are URL-encoded on write and decoded on
 * read, so the pair round-trips any string.
 */
using System;
using System.Web;

namespace oa_manage.DBUtility
{
    /// <summary>
    /// 写入与读取Cookie
    /// </summary>
    public class SetCookie
    {
        /// <summary>
        /// 写入Cookie，days天后过期
        /// </summary>
        public void setCookie(string name, string value, int days)
        {
            HttpCookie cookie = new HttpCookie(name, HttpUtility.UrlEncode(value));
            // Zero or negative days gives an expiry at or before now, which makes the browser drop
            // the cookie.
            cookie.Expires = DateTime.Now.AddDays(days);
            HttpContext.Current.Response.Cookies.Add(cookie);
        }

        /// <summary>
        /// 读取Cookie，不存在时返回空串
        /// </summary>
        public string getCookie(string name)
        {
            HttpCookie cookie = HttpContext.Current.Request.Cookies[name];
            return cookie == null || cookie.Value == null ? "" : HttpUtility.UrlDecode(cookie.Value);
        }
    }
}
