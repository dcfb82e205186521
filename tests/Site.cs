using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using oa_manage.DBUtility;

namespace Tests
{
    /// <summary>A browser session on the running site: cookies, form posts with the page's hidden fields.</summary>
    public class Site
    {
        public const string Root = "http://127.0.0.1:8080/";
        public readonly CookieContainer Cookies = new CookieContainer();
        private readonly HttpClient client;

        public Site()
        {
            client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = true }) { BaseAddress = new Uri(Root) };
        }

        public static Site LoggedIn(string user = "admin", string password = "admin123")
        {
            Site site = new Site();
            string page = site.Login(user, password);
            if (!page.Contains("newleft.aspx")) throw new Exception("login failed: " + page);
            return site;
        }

        /// <summary>Logs in through login.aspx with the captcha answer read off the ValidCode image; returns the page reached.</summary>
        public string Login(string user, string password, string captcha = null)
        {
            string form = Get("login.aspx");
            string answer = ReadCaptcha(client.GetByteArrayAsync("ValidCode.aspx").Result);
            return PostBack("login.aspx", form, new Dictionary<string, string> {
                { "txtusername", user }, { "txtpassword", password }, { "txtverifycode", captcha ?? answer },
                { "ImageButton1.x", "5" }, { "ImageButton1.y", "5" } });
        }

        /// <summary>Reads the captcha as a person does: of the sums and differences the image can show ("a+b=", "a-b=", digits 1-9),
        /// the one whose text, drawn as ValidCode.aspx draws it, colours the same pixels (its grey noise lines aside).</summary>
        private static string ReadCaptcha(byte[] image)
        {
            using (Bitmap shown = new Bitmap(new MemoryStream(image)))
            using (Font font = new Font("Arial", 16, FontStyle.Bold | FontStyle.Italic))
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, shown.Width, shown.Height), Color.Blue, Color.DarkRed, 1.2f, true))
            {
                bool[,] ink = new bool[shown.Width, shown.Height];
                for (int x = 0; x < shown.Width; x++)
                    for (int y = 0; y < shown.Height; y++)
                        ink[x, y] = Coloured(shown.GetPixel(x, y));
                string answer = null;
                int fewest = int.MaxValue;
                for (int a = 1; a < 10; a++)
                    for (int b = 1; b < 10; b++)
                        foreach (char op in "+-")
                        {
                            if (op == '-' && a < b) continue;
                            using (Bitmap drawn = new Bitmap(shown.Width, shown.Height))
                            using (Graphics g = Graphics.FromImage(drawn))
                            {
                                g.Clear(Color.White);
                                g.DrawString(a.ToString() + op + b + "=", font, brush, 1, 1);
                                int differ = 0;
                                for (int x = 0; x < drawn.Width; x++)
                                    for (int y = 0; y < drawn.Height; y++)
                                        if (Coloured(drawn.GetPixel(x, y)) != ink[x, y]) differ++;
                                if (differ < fewest)
                                {
                                    fewest = differ;
                                    answer = (op == '+' ? a + b : a - b).ToString();
                                }
                            }
                        }
                return answer;
            }
        }

        private static bool Coloured(Color c)
        {
            return Math.Max(c.R, Math.Max(c.G, c.B)) - Math.Min(c.R, Math.Min(c.G, c.B)) > 60;
        }

        /// <summary>The address the last request ended at, after redirects.</summary>
        public string LastUrl;

        public string Get(string url)
        {
            return Read(client.GetAsync(url).Result);
        }

        /// <summary>A page opened from a link on another page, with the Referer a browser sends.</summary>
        public string Get(string url, string referer)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, url);
            request.Headers.Referrer = new Uri(Root + referer);
            return Read(client.SendAsync(request).Result);
        }

        public string Post(string url, IDictionary<string, string> fields)
        {
            string body = string.Join("&", fields.Select(f => WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value)));
            return Read(client.PostAsync(url, new StringContent(body, System.Text.Encoding.UTF8, "application/x-www-form-urlencoded")).Result);
        }

        private string Read(HttpResponseMessage response)
        {
            // The site sends a redirect's Chinese text as raw UTF-8 bytes, which the client reads as Latin-1.
            string url = WebUtility.UrlDecode(response.RequestMessage.RequestUri.ToString());
            LastUrl = url.Any(c => c > 255) ? url : System.Text.Encoding.UTF8.GetString(System.Text.Encoding.GetEncoding(28591).GetBytes(url));
            return response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>A link's postback (__doPostBack(target, argument)) from a page, with the given fields.</summary>
        public string PostBackEvent(string url, string page, string target, string argument, IDictionary<string, string> fields)
        {
            Dictionary<string, string> all = new Dictionary<string, string>(fields);
            all["__EVENTTARGET"] = target;
            all["__EVENTARGUMENT"] = argument;
            return PostBack(url, page, all);
        }

        /// <summary>Posts the form of a page back with its hidden fields (__VIEWSTATE …) and the given fields.</summary>
        public string PostBack(string url, string page, IDictionary<string, string> fields)
        {
            return Post(url, Form(page, fields));
        }

        /// <summary>Posts the form of a page back as multipart/form-data, as a browser does a form with file boxes:
        /// its hidden fields, the given fields, and each file box as "box=file name" with the given content (an empty file name is an empty box).</summary>
        public string PostBackFiles(string url, string page, IDictionary<string, string> fields, byte[] content, params string[] files)
        {
            MultipartFormDataContent form = new MultipartFormDataContent();
            foreach (var f in Form(page, fields)) form.Add(new StringContent(f.Value), f.Key);
            foreach (string file in files)
            {
                string box = file.Substring(0, file.IndexOf('=')), name = file.Substring(file.IndexOf('=') + 1);
                ByteArrayContent part = new ByteArrayContent(name == "" ? new byte[0] : content);
                part.Headers.ContentType = new MediaTypeHeaderValue(name == "" ? "application/octet-stream" : System.Web.MimeMapping.GetMimeMapping(name));
                part.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data") { Name = "\"" + box + "\"", FileName = "\"" + name + "\"" };
                form.Add(part);
            }
            return Read(client.PostAsync(url, form).Result);
        }

        private static Dictionary<string, string> Form(string page, IDictionary<string, string> fields)
        {
            Dictionary<string, string> all = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(page, "<input type=\"hidden\" name=\"(__[A-Z]+)\" id=\"__[A-Z]+\" value=\"([^\"]*)\""))
            {
                all[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            }
            foreach (var f in fields) all[f.Key] = f.Value;
            return all;
        }
    }

    public static class Db
    {
        public static int Execute(string sql) { return DbHelperSQL.ExecuteSql(sql); }
        public static object Scalar(string sql) { return DbHelperSQL.GetSingle(sql); }
        /// <summary>Runs an insert and returns the new row's id.</summary>
        public static int Id(string insert) { return Convert.ToInt32(DbHelperSQL.GetSingle(insert + ";select @@IDENTITY")); }
    }

    public static class Forms
    {
        /// <summary>Form fields from name, value pairs.</summary>
        public static Dictionary<string, string> F(params string[] pairs)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            for (int i = 0; i < pairs.Length; i += 2) fields[pairs[i]] = pairs[i + 1];
            return fields;
        }
    }
}
