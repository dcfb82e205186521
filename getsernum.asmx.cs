/*
 * Holds an ASMX web service that exposes only a fixed greeting, plus a scraping helper that posts
 * form data or issues GET requests with HttpWebRequest and pulls named regex groups out of the
 * returned HTML. Cookies carry from one request to the next only when the caller passes the same
 * CookieContainer to the overloads that take one, for example a login POST followed by a GET of a
 * page behind that login. The POST overload without a container creates its own, so any cookies it
 * receives are lost when it returns.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Data.SqlClient;
using System.Web.Services;
using oa_manage.BLL;
using oa_manage.Model;
using oa_manage.DBUtility;
using System.Data.OleDb;
using System.Net;
using System.Text.RegularExpressions;

/// <summary>
/// getsernum 的摘要说明
/// </summary>
[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class getsernum : System.Web.Services.WebService
{

    public getsernum()
    {
    }

    /// <summary>
    /// The one web method returns a constant string and touches no state.
    /// </summary>
    [WebMethod]
    public string HelloWorld()
    {
        return "Hello World";
    }
}
/// <summary>
/// 采集网站数据通过 统一资源定位器 cookie登录
/// </summary>
public class GetUrlCookie
{
    
    public GetUrlCookie()
    {
    }
    /// <summary>
    /// 获取网页源码
    /// </summary>
    /// <param name="url">统一资源定位器</param>
    /// <param name="postData">url头设置</param>
    /// <returns></returns>
    public string GetHtml(string url, string postData)
    {   
         CookieContainer container = new CookieContainer();
         ASCIIEncoding encoding = new ASCIIEncoding();
         // The form body is encoded as gb2312 bytes and ContentLength is set from that byte count,
         // so each Chinese character in a field value counts as two bytes. The response, however,
         // is decoded with the platform default encoding.
         byte[] bytes = Encoding.GetEncoding("gb2312").GetBytes(postData);
         HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(url);
         wr.Method = "Post";
         wr.ContentType = "application/x-www-form-urlencoded";
         wr.ContentLength = bytes.Length;
         wr.KeepAlive = true;
         wr.CookieContainer = container;
         Stream newStream = wr.GetRequestStream();
         newStream.Write(bytes, 0, bytes.Length);
         newStream.Close();
         using (HttpWebResponse wp = (HttpWebResponse)wr.GetResponse())
         using (StreamReader sr = new StreamReader(wp.GetResponseStream(), Encoding.Default))
         {
             string sHtml = sr.ReadToEnd();
             return sHtml;
         }
    }
    /// <summary>
    /// Sends the same POST as the overload above but uses the caller's container, so cookies set by
    /// the response stay available to later calls that share it.
    /// </summary>
    public string GetHtml(string url, string postData, CookieContainer container)
    {
        ASCIIEncoding encoding = new ASCIIEncoding();
        byte[] bytes = Encoding.GetEncoding("gb2312").GetBytes(postData);
        HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(url);
        wr.Method = "Post";
        wr.ContentType = "application/x-www-form-urlencoded";
        wr.ContentLength = bytes.Length;
        wr.KeepAlive = true;
        wr.CookieContainer = container;
        Stream newStream = wr.GetRequestStream();
        newStream.Write(bytes, 0, bytes.Length);
        newStream.Close();
        using (HttpWebResponse wp = (HttpWebResponse)wr.GetResponse())
        using (StreamReader sr = new StreamReader(wp.GetResponseStream(), Encoding.Default))
        {
            string sHtml = sr.ReadToEnd();
            return sHtml;
        }
    }
    public string GetHtml(string url,CookieContainer container)
    {
        string htmlcode = "";
        //创建连接对象，用到指定的URl
        HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
        request.CookieContainer = container;
        request.Method = "GET";
        request.UserAgent = "Mozilla/5.0 (Windows NT 6.1; rv:31.0) Gecko/20100101 Firefox/31.0";
        request.ContentType = "application/x-www-form-urlencoded";
        try
        {
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("gb2312")))
            {
                htmlcode = reader.ReadToEnd();
            }
        }
        catch (Exception ex)
        {

            // Any failure, including an HTTP error status that makes GetResponse throw, becomes
            // the exception message and is returned in place of the page, so callers receive text
            // either way.
            htmlcode = ex.Message;
        }

        return htmlcode;
    }
    /// <summary>
    /// 获取需要的值
    /// </summary>
    /// <param name="HtmlCode"></param>
    /// <param name="RegexString"></param>
    /// <param name="GroupKey"></param>
    /// <param name="RightToLeft"></param>
    /// <returns></returns>
    public ArrayList GetRegValue(string HtmlCode, string RegexString, string GroupKey, bool RightToLeft)
    {
        ArrayList al = new ArrayList();
        Regex regex;
        if (RightToLeft)
        {
            regex = new Regex(RegexString, RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.RightToLeft);
        }
        else
        {
            regex = new Regex(RegexString, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }
        MatchCollection matches = regex.Matches(HtmlCode);
        string[] value = new string[matches.Count];
        for (int i = 0; i < matches.Count; i++)
        {
            value[i] = matches[i].Groups[GroupKey].Value;
            al.Add(value[i]);
        }
        return al;
    }
}
