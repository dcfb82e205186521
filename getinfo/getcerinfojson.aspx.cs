using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Net;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;   

public partial class getinfo_getcerinfojson : System.Web.UI.Page
{
    /// <summary>
    /// Number of rows inserted in this request. It starts at zero for each page instance and is
    /// echoed in the JSON reply.
    /// </summary>
    public int infonum = 0;
    /// <summary>
    /// Each failed insert overwrites this, so only the last failure's message survives.
    /// </summary>
    public string error = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            GetCreatCopyright();
        }
    }
    public void GetCreatCopyright()
    {
        // The posted values are URL-decoded here and later re-encoded with Encoding.Default, the
        // server's ANSI code page, when placed in the remote query.
        string creatnum = System.Web.HttpUtility.UrlDecode(Request.Form["creatnum"]);
        string creatname = System.Web.HttpUtility.UrlDecode(Request.Form["creatname"]);
        string creatcopy = System.Web.HttpUtility.UrlDecode(Request.Form["creatcopy"]);
        // Convert.ToInt32 turns a missing (null) field into 0, but non-numeric text throws a
        // FormatException out of Page_Load.
        int nowpage = Convert.ToInt32(Request.Form["page"]);
        int endnum = Convert.ToInt32(Request.Form["endnum"]);
        // count=10 asks for ten rows per remote page, and curPage selects which page.
        string url = System.Configuration.ConfigurationManager.AppSettings["CopyrightSite"] + "cpcc/ZRegisterAction.do?method=list&no=fck&sql_opusName=" + System.Web.HttpUtility.UrlEncode(creatname, System.Text.Encoding.Default) + "&sql_regnum=" + System.Web.HttpUtility.UrlEncode(creatnum, System.Text.Encoding.Default) + "&sql_obligee=" + System.Web.HttpUtility.UrlEncode(creatcopy, System.Text.Encoding.Default) + "&curPage=" + nowpage + "&count=10&sortOrder=&sortLabel=";
        string htmlcode = GetPage(url, "gb2312");
        // Both markers must exist: IndexOf returns -1 when one is absent, and the Substring below
        // then throws.
        int index_form = htmlcode.IndexOf("<form");
        int index_endform = htmlcode.IndexOf("</form>");
        string form_html = htmlcode.Substring(index_form, index_endform - index_form);
        // The slice runs from the first </table> inside the form up to the right-aligned colspan=4
        // cell, so the form's first table is left out of the cell scan.
        int index_table = form_html.IndexOf("</table>");
        int index_endtable = form_html.IndexOf("<td width=\"100%\" colspan=\"4\" class=\"datacell\" align=\"right\">");
        string table_html = form_html.Substring(index_table, index_endtable - index_table);
        string ss = "<td[^>]*>(?<Title>.*?)</td>";
        // With RightToLeft, the matches come back last cell first. That is why the mapping in
        // GetCopyrightList starts with the final column of the page's row.
        ArrayList tr_List = GetRegValue(table_html, ss, "Title", true);
        List<oa_manage.Model.ES_CreatCopright> list1 = GetCopyrightList(tr_List);
        // When no rows are parsed, nothing at all is written to the response.
        if (list1.Count > 0)
        {
            for (int u = 0; u < list1.Count; u++)
            {
                oa_manage.BLL.Copyright_CreationInfo BLL = new oa_manage.BLL.Copyright_CreationInfo();
                oa_manage.Model.Copyright_CreationInfo Model = new oa_manage.Model.Copyright_CreationInfo();
                Model.CreationInfo_FinishDate = list1[u].CreatCopyRight_PublishedFirstDate;
                Model.CreationInfo_RegCompName = list1[u].CreatCopyRight_Author;
                Model.CreationInfo_RegDate = list1[u].CreatCopyRight_ApprovalDate;
                Model.CreationInfo_RegID = list1[u].CreatCopyRight_RegID;
                Model.CreationInfo_RegName = list1[u].CreatCopyRight_CreatName;
                Model.CreationInfo_RegType = list1[u].CreatCopyRight_TypeName;
                Model.CreationInfo_SucessDate = list1[u].CreatCopyRight_SuccessDate;
                // Single quotes are doubled because the id sits inside a quoted SQL literal. A
                // nonzero count means the registration is already stored, so the row is skipped
                // without changing infonum or error.
                int reccc = BLL.GetRecordCount(" CreationInfo_RegID='" + list1[u].CreatCopyRight_RegID.Replace("'", "''") + "'");

                if (reccc == 0)
                {
                    bool res = BLL.Add(Model);

                    if (res == true)
                    {
                        infonum = infonum + 1;

                    }
                    else
                    {
                        error = "未收录流水号：" + System.Web.HttpUtility.HtmlEncode(list1[u].CreatCopyRight_RegID) + "";
                    }
                }

            }
            // The page label counts down from endnum: with endnum 5 and page 2, nownum is 5 - 2 +
            // 1 = 4.
            int nownum = endnum - nowpage + 1;
            string gettitle = "第" + nownum + "页获取" + "" + infonum + "条数据<br>";
            gettitle += error;
            string result = "[";
            // The JSON is assembled by string concatenation; gettitle already contains <br> and
            // the HTML-encoded error text.
            result += "{\"webpage\":\"" + nownum + "\",\"getcount\":\"" + gettitle + "\",\"infonum\":\"" + infonum + "\",\"nowpage\":\"" + nowpage + "\"}";
            result += "]";
            Response.Write(result);
        }
    }

    /// <summary>
    /// Collects the named group's value from every match into an ArrayList, in the order Matches
    /// yields them. Singleline lets .*? span line breaks inside a cell, the lazy quantifier stops
    /// at the nearest &lt;/td&gt;, and IgnoreCase also accepts &lt;TD&gt;.
    /// </summary>
    public ArrayList GetRegValue(string HtmlCode, string RegexString, string GroupKey, bool RightToLeft)
    {
        Regex re;
        ArrayList list = new ArrayList();
        if (RightToLeft)
        {
            re = new Regex(
                RegexString,
                RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.RightToLeft
                );
        }
        else
        {
            re = new Regex(
                RegexString,
                RegexOptions.IgnoreCase | RegexOptions.Singleline
                );
        }
        MatchCollection mc = re.Matches(HtmlCode);
        string[] id = new string[mc.Count];  // 数组
        for (int i = 0; i < mc.Count; i++)
        {
            id[i] = mc[i].Groups[GroupKey].Value;
            list.Add(id[i]);
        }

        return list;
    }
    /// <summary>
    /// Consumes the cell list in blocks of seven, one block per registry row. Cells after the last
    /// full block are dropped, so 23 cells give three models. Because the list arrives reversed,
    /// index 0 of each block is the row's final column, and index 6, its first column, becomes the
    /// registration id.
    /// </summary>
    public List<oa_manage.Model.ES_CreatCopright> GetCopyrightList(ArrayList trlist)
    {

        List<oa_manage.Model.ES_CreatCopright> lis1 = new List<oa_manage.Model.ES_CreatCopright>();
        oa_manage.Model.ES_CreatCopright Model;
        for (int i = 0; i < trlist.Count / 7; i++)
        {
            Model = new oa_manage.Model.ES_CreatCopright();
            Model.CreatCopyRight_PublishedFirstDate = trlist[i * 7].ToString();
            Model.CreatCopyRight_SuccessDate = trlist[i * 7 + 1].ToString();
            Model.CreatCopyRight_Author = trlist[i * 7 + 2].ToString();
            Model.CreatCopyRight_TypeName = trlist[i * 7 + 3].ToString();
            Model.CreatCopyRight_CreatName = trlist[i * 7 + 4].ToString();
            Model.CreatCopyRight_ApprovalDate = trlist[i * 7 + 5].ToString();
            Model.CreatCopyRight_RegID = trlist[i * 7 + 6].ToString();


            lis1.Add(Model);
        }
        return lis1;
    }
    /// <summary>
    /// Downloads the page synchronously and decodes it with the named code page. The using blocks
    /// dispose the response and reader even if ReadToEnd throws.
    /// </summary>
    private string GetPage(string url, string pagecodeing)
    {

        HttpWebRequest res = (HttpWebRequest)WebRequest.Create(url);      //获取web请求
        using (HttpWebResponse ret = (HttpWebResponse)res.GetResponse())       //接收web响应
        using (StreamReader s = new StreamReader(ret.GetResponseStream(), System.Text.Encoding.GetEncoding(pagecodeing)))        //读入响应流给一个流读取器，因为.net使用UTF—8作为其默认编码，所以要指定页面编码输入
        {
            return s.ReadToEnd();  //返回流读取器中存储的字符串
        }
    }
    /// <summary>
    /// Removes brackets, single quotes, colons, semicolons, tabs and line breaks, and maps null to
    /// an empty string. \r\n is removed before a lone \r or \n.
    /// </summary>
    public static string softhtmlstr(string chr)
    {
        if (chr == null)
        {
            return "";
        }
        chr = chr.Replace("[", "");
        chr = chr.Replace("]", "");
        chr = chr.Replace("'", "");
        chr = chr.Replace(":", "");
        chr = chr.Replace("\r\n", "");
        chr = chr.Replace("\r", "");
        chr = chr.Replace("\n", "");
        chr = chr.Replace(";", "");
        chr = chr.Replace("\t", "");

        return chr;
    }
}
