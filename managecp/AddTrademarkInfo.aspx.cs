/*
 * Fetches two result pages from the site set in the TrademarkSite app setting and shows a trimmed
 * part of each in Label1 and Label2, on first load only. Each query uses fixed regNum values, and
 * the second also passes intcls. GetSoftCopyright does the work, calling GetPage for the raw
 * response text. It cuts each page to the text between the first <body and </body>, then narrows
 * that from the first <CENTER> up to the last </CENTER>, and strips opening anchor tags.
 * GetRegValue is a standalone helper that collects one named regex group from every match.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Net;
using System.Text.RegularExpressions;
using oa_manage.DBUtility;


public partial class managecp_AddTrademarkInfo : System.Web.UI.Page
{
    
    
    
    
   
    protected void Page_Load(object sender, EventArgs e)
    {
        // The remote fetch runs only on the initial request, so postbacks do not request the two
        // pages again.
        if (!IsPostBack)
        {

            GetSoftCopyright();
            
        }
    }



    public void GetSoftCopyright()
    {
        string headname = HttpUtility.UrlDecode(Request.Form["softcopy"]);
        StringBuilder builder = new StringBuilder();
            string url =System.Configuration.ConfigurationManager.AppSettings["TrademarkSite"] + "tmois/wsztcx_getListByRegNum.xhtml?regNum=15961928";
            string pagecode = GetPage(url, "utf-8");
            // The guard skips a page that lacks either body marker or has </body> before <body.
            // The kept span starts at "<body" and stops just before "</body>".
            int firstIndex = pagecode.IndexOf("<body");
            int lastIndex = pagecode.IndexOf("</body>");
            if (firstIndex >= 0 && lastIndex > firstIndex)
            {
            string fill = pagecode.Substring(firstIndex, lastIndex - firstIndex);
            int centerstart = fill.IndexOf("<CENTER>");
            int centerend = fill.LastIndexOf("</CENTER>");
            string centerhtml = fill.Substring(centerstart, centerend - centerstart);
            // Removes only opening <a ...href=...> tags, ignoring case and spanning lines. Link
            // text and closing </a> tags stay, so the content remains but the link targets are
            // gone.
            string nolinkhtml = Regex.Replace(centerhtml, @"(?is)<a[^>]*?href=(['""\s]?)(?<href>[^'""\s]*)\1[^>]*?>", string.Empty); 
            Label1.Text = nolinkhtml;
            }



        StringBuilder builder1 = new StringBuilder();

            // The same extraction runs on the second query, and its result goes to Label2.
            string url2 = System.Configuration.ConfigurationManager.AppSettings["TrademarkSite"] + "tmois/wsztcx_getStatesByRegInt.xhtml?regNum=15961928&intcls=39";
            string pagecode2 = GetPage(url2, "utf-8");
            int firstIndex2 = pagecode2.IndexOf("<body");
            int lastIndex2 = pagecode2.IndexOf("</body>");
            if (firstIndex2 >= 0 && lastIndex2 > firstIndex2)
            {
            string fill2 = pagecode2.Substring(firstIndex2, lastIndex2 - firstIndex2);
            int centerstart2 = fill2.IndexOf("<CENTER>");
            int centerend2 = fill2.LastIndexOf("</CENTER>");

            string centerhtml2 = fill2.Substring(centerstart2, centerend2 - centerstart2);
            string nolinkhtml2 = Regex.Replace(centerhtml2, @"(?is)<a[^>]*?href=(['""\s]?)(?<href>[^'""\s]*)\1[^>]*?>", string.Empty);
            Label2.Text = nolinkhtml2;
            }
        

    }



    #region 获取html
    /// <summary>
    /// Performs a blocking GET and decodes the whole body with the named encoding (both callers
    /// pass utf-8). The using blocks dispose the response and the reader. Network failures and HTTP
    /// error statuses surface as exceptions from GetResponse.
    /// </summary>
    private string GetPage(string url, string pagecodeing)
    {
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
        using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
        using (StreamReader stream = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(pagecodeing)))
        {
            return stream.ReadToEnd();
        }
    }
    #endregion
    #region 应用正则表达式，截取信息
    /// <summary>
    /// 应用正则表达式，截取信息  
    /// </summary>
    /// <param name="HtmlCode">源码</param>
    /// <param name="RegexString">正则表达式字符串</param>
    /// <param name="GroupKey">正则表达式分组关键字</param>
    /// <param name="RightToLeft">是否向左查找</param>
    /// <returns></returns>

    public ArrayList GetRegValue(string HtmlCode, string RegexString,
        string GroupKey, bool RightToLeft)
    {
        ArrayList list = new ArrayList();
        MatchCollection mc;
        Regex re;
        // RightToLeft makes the engine scan from the end, so the list comes back in reverse
        // document order. Both modes ignore case and let "." match newlines.
        if (RightToLeft)
            re = new Regex(RegexString, RegexOptions.RightToLeft
                | RegexOptions.IgnoreCase | RegexOptions.Singleline);
        else
            re = new Regex(RegexString, RegexOptions.IgnoreCase
                | RegexOptions.Singleline);
        mc = re.Matches(HtmlCode);
        string[] arrStr = new string[mc.Count];
        for (int i = 0; i < mc.Count; i++)
        {
            // A GroupKey that names no group in the pattern gives an empty string for each match
            // rather than an error.
            arrStr[i] = mc[i].Groups[GroupKey].Value;
            list.Add(arrStr[i]);
        }
        return list;
    }
    #endregion

}
