using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Net;
using System.Text;
using System.IO;


public partial class getinfo_newsoft_newsoftjson : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        getajax();
    }

    public void getajax()
    {
        CookieContainer cookie = new CookieContainer();
        // The Request.Form indexer yields null for a field that was not posted, so ToString throws
        // here if Vcode or softnum is absent.
        string yanzhenma = Request.Form["Vcode"].ToString().Trim();
        string softnum = Request.Form["softnum"].ToString().Trim();
        string url2 = System.Configuration.ConfigurationManager.AppSettings["CopyrightSite"] + "index.php?com=com_noticeQuery&method=softwareList&optionid=1221";
        // This response is discarded. The call is made only so the container gathers the list
        // page's cookies, which the query request below sends back, with url2 as Referer.
        GetHtml(url2, ref cookie,"");
        string url3 = System.Configuration.ConfigurationManager.AppSettings["CopyrightSite"] + "index.php?ajax=1&com=com_noticeQuery&method=save&softwareType=1&optionid=1221&task=softwareQuery&name=&registerNumber=" + softnum + "&obligee=&Vcode=" + yanzhenma;
        // Whatever GetHtml returns, including an exception message on failure, becomes the
        // response body.
        Response.Write(GetHtml(url3, ref cookie, url2));
        

    }


    //带cookie访问
    public string GetHtml(string url, ref CookieContainer container, string reffer)
    {
        string retString = "";

        HttpWebRequest Http = (HttpWebRequest)WebRequest.Create(url);
        // Cookies set by the response are stored in the caller's container, which is how getajax
        // carries the session from the first call into the second.
        Http.CookieContainer = container;
        Http.Method = "get";
        Http.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64; rv:49.0) Gecko/20100101 Firefox/49.0";
        Http.ContentType = "text/html";
        Http.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
        Http.Referer = reffer;

        try
        {
            using (HttpWebResponse HttpResponses = (HttpWebResponse)Http.GetResponse())
            using (StreamReader getReqStreams = new StreamReader(HttpResponses.GetResponseStream(), Encoding.GetEncoding("utf-8")))
            {
                retString = getReqStreams.ReadToEnd();
            }
        }
        catch (Exception er)
        {
            // On any failure, such as a network error or a WebException from a non-success status,
            // the message text is returned in place of page content.
            retString = er.Message;
        }

        return retString;
    }

    //带cookie ，POST方式
    public string GetHtml(string url, string postData, CookieContainer container, string webrefer)
    {
        // ContentLength comes from the UTF-8 byte count and must match the bytes written to the
        // request stream before GetResponse.
        byte[] data = Encoding.GetEncoding("utf-8").GetBytes(postData);
        HttpWebRequest Http;
        Http = (System.Net.HttpWebRequest)WebRequest.Create(url);
        Http.Method = "POST";
        Http.ContentType = "application/x-www-form-urlencoded";
        Http.ContentLength = data.Length;
        Http.KeepAlive = true;
        //重要提示：添加cookie：这里通过CookieContainer 的参数来传入一个可用的cookie集合，所执行的访问会附带这里的所有cookie。
        Http.CookieContainer = container;
        Http.Referer = webrefer;
        Stream outStream = Http.GetRequestStream();
        outStream.Write(data, 0, data.Length);
        outStream.Close();
        //接收响应流
        using (HttpWebResponse wr = (System.Net.HttpWebResponse)Http.GetResponse())
        using (StreamReader sr = new StreamReader(wr.GetResponseStream(), System.Text.Encoding.Default))
        {
            string str_return = sr.ReadToEnd();
            return str_return;
        }
    }
}
