using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
public partial class customerinfo_findsoftjosn : System.Web.UI.Page
{
    UserModelRole umr = new UserModelRole();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            int sign = umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString());
            if (sign == 0)//没有权限
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }
            GetSoftCopyright();

        }


    }

    public void GetSoftCopyright()
    {
        // The author name arrives URL-encoded in the softcopy form field and is decoded before
        // being encoded again for the query.
        string softname = HttpUtility.UrlDecode(Request.Form["softcopy"]);
        StringBuilder sb = new StringBuilder();
        // The name is encoded with the server's default code page, while the reply is read as
        // gb2312.
        string url = System.Configuration.ConfigurationManager.AppSettings["CopyrightSite"] + "cpcc/RRegisterAction.do?method=list&no=fck&sql_author=" + HttpUtility.UrlEncode(softname, Encoding.Default) + "&curPage=1&count=500&sortOrder=&sortLabel=";
        string htmlcode = GetPage(url, "gb2312");
        int index_2 = htmlcode.IndexOf("<form");
        int index_3 = htmlcode.IndexOf("</form>");
        // The reply is expected to contain a form; if either tag is missing, IndexOf gives -1 and
        // Substring throws.
        string tablehtml = htmlcode.Substring(index_2, index_3 - index_2);
        int index2 = tablehtml.IndexOf("</table>");
        int index3 = tablehtml.LastIndexOf("</table>");
        // The region starts at the first closing table tag and ends at the last one inside the
        // form, so the content of the first table is left out.
        string rowshtml = tablehtml.Substring(index2, index3 - index2);

        // Title captures the text of a td cell with no tags inside. A cell containing any tag does
        // not match and drops out, which shifts every later group of eight.
        string REG_1 = @"<td[^>]*>(?<Title>[^<]*)</td>";
        // Right-to-left matching returns the cells in reverse page order. That is why
        // GetCopyrightList maps position 0 to the approval date and the output loop runs backward.
        ArrayList cells = this.GetRegValue(rowshtml, REG_1, "Title", true);

        List<oa_manage.Model.ES_SoftCopRight> softlist = new List<oa_manage.Model.ES_SoftCopRight>();
        softlist = GetCopyrightList(cells);

        if (softlist.Count > 0)
        {
            string strdata = "[";
            // Walking backward turns the reversed record list back into page order, so the first
            // row on the page is written first.
            for (int i = softlist.Count - 1; i >= 0; i--)
            {
                // JavaScriptStringEncode escapes quotes and backslashes in each value, so a quote
                // inside a value does not close the surrounding single-quoted string.
                strdata += "{'SoftID':'" + HttpUtility.JavaScriptStringEncode(softlist[i].SoftCopyRight_RegID) + "','SoftName':'" + HttpUtility.JavaScriptStringEncode(oa_manage.DBUtility.StringHelper.softhtmlstr(softlist[i].SoftCopyRight_SoftName)) + "',";
                strdata += " 'ShortName':'" + HttpUtility.JavaScriptStringEncode(oa_manage.DBUtility.StringHelper.softhtmlstr(softlist[i].SoftCopyRight_ShortName)) + "','Verson':'" + HttpUtility.JavaScriptStringEncode(softlist[i].SoftCopyRight_Version) + "',";

                strdata += " 'SoftAuthor':'" + HttpUtility.JavaScriptStringEncode(oa_manage.DBUtility.StringHelper.softhtmlstr(softlist[i].SoftCopyRight_Author)) + "','FirstDate':'" + HttpUtility.JavaScriptStringEncode(softlist[i].SoftCopyRight_PublishedFirstDate) + "',";

                strdata += " 'SuessDate':'" + HttpUtility.JavaScriptStringEncode(softlist[i].SoftCopyRight_ApprovalDate) + "','TypeNum':'" + HttpUtility.JavaScriptStringEncode(softlist[i].SoftCopyRight_CategoriesID) + "'},";
            }
            // Drops the trailing comma left by the last record before the array is closed.
            strdata = strdata.Substring(0, strdata.Length - 1);
            strdata += "]";
            Response.Write(strdata);
        }
        else
        {

            // A one-item array with SoftID '0' marks an empty result for the caller.
            Response.Write("[{'SoftID':'0'}]");
        }
    }
    /// <summary>
    /// 获取页面HTML
    /// </summary>
    /// <param name="url">网页地址</param>
    /// <param name="pagecodeing">编码格式</param>
    /// <returns></returns>
    private string GetPage(string url, string pagecodeing)
    {

        // Reads the whole body as one string in the given encoding. The using blocks close the
        // response, stream and reader even if reading fails.
        System.Net.HttpWebRequest wReq = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
        using (System.Net.HttpWebResponse wResp = (System.Net.HttpWebResponse)wReq.GetResponse())
        using (System.IO.Stream s = wResp.GetResponseStream())
        using (System.IO.StreamReader sr = new System.IO.StreamReader(s, System.Text.Encoding.GetEncoding(pagecodeing)))
        {
            return sr.ReadToEnd();
        }
    }
    /// <summary> 
    /// 抓取需要的内容 
    /// </summary> 
    /// <param name="HtmlCode">HTML正文代码</param> 
    /// <param name="RegexString">正则式</param> 
    /// <param name="GroupKey">组关键字</param> 
    /// <param name="RightToLeft">是否由右向左</param> 
    public ArrayList GetRegValue(string HtmlCode, string RegexString, string GroupKey, bool RightToLeft)
    {
        ArrayList arlist = new ArrayList();
        MatchCollection mc;
        Regex r;
        if (RightToLeft)
        {
            r = new Regex(RegexString, RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.RightToLeft);
        }
        else
        {
            r = new Regex(RegexString, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }
        mc = r.Matches(HtmlCode);
        string[] matchvalue = new string[mc.Count];
        for (int i = 0; i < mc.Count; i++)
        {
            matchvalue[i] = mc[i].Groups[GroupKey].Value;
            arlist.Add(matchvalue[i]);
        }
        return arlist;
    }




    public List<oa_manage.Model.ES_SoftCopRight> GetCopyrightList(ArrayList trlist)
    {
        List<oa_manage.Model.ES_SoftCopRight> softlist = new List<oa_manage.Model.ES_SoftCopRight>();
        // Integer division ignores leftover cells. With 17 cells, two records are built, and the
        // last list entry, which is the earliest cell on the page, is skipped.
        for (int i = 0; i < trlist.Count / 8; i++)
        {
            oa_manage.Model.ES_SoftCopRight soft = new oa_manage.Model.ES_SoftCopRight();
            soft.SoftCopyRight_ApprovalDate = trlist[i * 8 + 0].ToString();
            soft.SoftCopyRight_PublishedFirstDate = trlist[i * 8 + 1].ToString();
            soft.SoftCopyRight_Author = trlist[i * 8 + 2].ToString();
            soft.SoftCopyRight_Version = trlist[i * 8 + 3].ToString();
            soft.SoftCopyRight_ShortName = trlist[i * 8 + 4].ToString();
            soft.SoftCopyRight_SoftName = trlist[i * 8 + 5].ToString();
            soft.SoftCopyRight_CategoriesID = trlist[i * 8 + 6].ToString();
            soft.SoftCopyRight_RegID = trlist[i * 8 + 7].ToString();
            softlist.Add(soft);

        }
        return softlist;
    }
}
