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

public partial class getinfo_getsoftinfojson : System.Web.UI.Page
{
    /// <summary>
    /// Inserted-row count echoed in the reply.
    /// </summary>
    public int infonum = 0;
    /// <summary>
    /// Collects messages: an insert failure replaces its contents, while a not-found note or an
    /// exception message is appended.
    /// </summary>
    public string error = "";
    /// <summary>
    /// Holds the JSON written to the response by either the normal path or the catch block.
    /// </summary>
    public string result = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            GetSoftCopyright();
        }
    }
    public void GetSoftCopyright()
    {
        try
        {
            // A missing field converts to 0; non-numeric text throws and is handled by the catch
            // block below.
            int nowpage = Convert.ToInt32(Request.Form["page"]);
            int starnum = Convert.ToInt32(Request.Form["starnum"]);
            int regnum = 0;

            // Both branches yield starnum + page, because adding page 0 changes nothing: starnum
            // 100 with page 3 gives 103.
            if (nowpage == 0)
            {
                regnum = starnum;
            }
            else
            {
                regnum = starnum + nowpage;
            }
            StringBuilder sb = new StringBuilder();
            // The number is padded to six digits after the fixed prefix, so 103 becomes
            // 2016SR000103. PadLeft never truncates, so a number above 999999 keeps all its
            // digits.
            string regid = "2016SR" + regnum.ToString().PadLeft(6, '0');
            oa_manage.BLL.Copyright_SoftInfo bll = new oa_manage.BLL.Copyright_SoftInfo();
            // This count filters on the bare number rather than the padded regid. When it is
            // nonzero, the fetch is skipped and the reply reports zero rows.
            int recc = bll.GetRecordCount(" SoftInfo_RegID='" + regnum + "'");
            if (recc == 0)
            {

                // The query carries only sql_regnum, with no paging or count parameters.
                string url = System.Configuration.ConfigurationManager.AppSettings["CopyrightSite"] + "cpcc/RRegisterAction.do?method=list&no=fck&sql_regnum=" + regid + "";
                string htmlcode = GetPage(url, "gb2312");
                // As with the other markers, a missing <form or </form> makes IndexOf return -1,
                // and Substring throws into the catch block.
                int index_form = htmlcode.IndexOf("<form");
                int index_endform = htmlcode.IndexOf("</form>");
                string form_html = htmlcode.Substring(index_form, index_endform - index_form);
                int index_table = form_html.IndexOf("</table>");
                // The end marker is the last </table> in the form, so everything between the first
                // and last table close is scanned for cells.
                int index_endtable = form_html.LastIndexOf("</table>");
                string table_html = form_html.Substring(index_table, index_endtable - index_table);
                string ss = "<td[^>]*>(?<Title>.*?)</td>";
                // With RightToLeft, cells arrive last column first, and the index mapping in
                // GetCopyrightList depends on that order.
                ArrayList tr_List = GetRegValue(table_html, ss, "Title", true);
                List<oa_manage.Model.ES_SoftCopRight> list1 = GetCopyrightList(tr_List);
                // When no rows are parsed, the number is appended to error as not found.
                if (list1.Count > 0)
                {
                    for (int u = 0; u < list1.Count; u++)
                    {
                        oa_manage.BLL.Copyright_SoftInfo BLL = new oa_manage.BLL.Copyright_SoftInfo();
                        oa_manage.Model.Copyright_SoftInfo Model = new oa_manage.Model.Copyright_SoftInfo();
                        Model.SoftInfo_RegDate = list1[u].SoftCopyRight_ApprovalDate;
                        Model.SoftInfo_RegPubDate = list1[u].SoftCopyRight_PublishedFirstDate;
                        Model.SoftInfo_RegCompName = list1[u].SoftCopyRight_Author;
                        Model.SoftInfo_RegVersion = list1[u].SoftCopyRight_Version;
                        Model.SoftInfo_RegShortName = list1[u].SoftCopyRight_ShortName;
                        Model.SoftInfo_RegName = list1[u].SoftCopyRight_SoftName;
                        Model.SoftInfo_RegCategories = list1[u].SoftCopyRight_CategoriesID;
                        Model.SoftInfo_RegID = list1[u].SoftCopyRight_RegID;
                        // The year is fixed to match the 2016SR prefix used to build regid.
                        Model.SoftInfo_RegYear = "2016";

                        // Quotes are doubled for the SQL literal. This check uses the parsed
                        // registration id, so an id already stored is skipped without a message.
                        int recc2 = BLL.GetRecordCount(" SoftInfo_RegID='" + list1[u].SoftCopyRight_RegID.Replace("'", "''") + "'");
                        if (recc2 == 0)
                        {
                            bool res = BLL.Add(Model);

                            if (res == true)
                            {
                                infonum = infonum + 1;

                            }
                            else
                            {
                                error = "数据库未收录流水号：" + System.Web.HttpUtility.HtmlEncode(list1[u].SoftCopyRight_RegID) + "";
                            }
                        }

                    }
                }
                else
                {
                    error = error + "不存在流水号" + regnum + "<br>";
                }
            }


            // webpage reports the next page index, from which the caller can request the following
            // number.
            int nownum = nowpage + 1;
            string gettitle = "当前流水号";
            gettitle = gettitle + "" + regid + "获取" + "" + infonum + "条数据<br>";
            gettitle += error;
            result = "[";
            // getcount carries error alone, which stays empty when every step succeeded.
            result += "{\"webpage\":\"" + nownum + "\",\"getcount\":\"" + error + "\",\"infonum\":\"" + infonum + "\",\"nowpage\":\"" + nowpage + "\"}";
            result += "]";
            Response.Write(result);
        }
        catch (Exception ex)
        {
            // The HTML-encoded exception text is appended after any earlier messages, and every
            // numeric field in the reply is 0.
            error += System.Web.HttpUtility.HtmlEncode(ex.Message);
            result = "[";
            result += "{\"webpage\":\"" + 0 + "\",\"getcount\":\"" + error + "\",\"infonum\":\"" + 0 + "\",\"nowpage\":\"" +0+ "\"}";
            result += "]";
            Response.Write(result);
        }
    }
    /// <summary>
    /// Fetches the URL synchronously and decodes the body with the given code page; both using
    /// blocks release the response on any exit.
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
    /// Returns the named group from each match in scan order. RightToLeft makes the scan begin at
    /// the end of the text, so the first entry is the last cell.
    /// </summary>
    public ArrayList GetRegValue(string HtmlCode, string RegexString, string GroupKey, bool RightToLeft)
    {
        ArrayList list = new ArrayList();
        MatchCollection mc;
        Regex re;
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
        mc = re.Matches(HtmlCode);
        string[] id = new string[mc.Count];  // 数组
        for (int i = 0; i < mc.Count; i++)
        {
            id[i] = mc[i].Groups[GroupKey].Value;
            list.Add(id[i]);
        }

        return list;
    }
    /// <summary>
    /// Groups cells eight per row and ignores any remainder, so 17 cells give two models. Index 0
    /// of each block, the page's last column, becomes the approval date, and index 7 becomes the
    /// registration id.
    /// </summary>
    public List<oa_manage.Model.ES_SoftCopRight> GetCopyrightList(ArrayList trlist)
    {

        List<oa_manage.Model.ES_SoftCopRight> lis1 = new List<oa_manage.Model.ES_SoftCopRight>();
        oa_manage.Model.ES_SoftCopRight Model;
        for (int i = 0; i < trlist.Count / 8; i++)
        {
            Model = new oa_manage.Model.ES_SoftCopRight();
            Model.SoftCopyRight_ApprovalDate = trlist[i * 8].ToString();
            Model.SoftCopyRight_PublishedFirstDate = trlist[i * 8 + 1].ToString();
            Model.SoftCopyRight_Author = trlist[i * 8 + 2].ToString();
            Model.SoftCopyRight_Version = trlist[i * 8 + 3].ToString();
            Model.SoftCopyRight_ShortName = trlist[i * 8 + 4].ToString();
            Model.SoftCopyRight_SoftName = trlist[i * 8 + 5].ToString();
            Model.SoftCopyRight_CategoriesID = trlist[i * 8 + 6].ToString();
            Model.SoftCopyRight_RegID = trlist[i * 8 + 7].ToString();


            lis1.Add(Model);
        }
        return lis1;
    }
    /// <summary>
    /// Applies the same stripping as the creation page's version, plus backslashes and forward
    /// slashes; null becomes an empty string.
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
        chr = chr.Replace("\\", "");
        chr = chr.Replace("/", "");
        return chr;
    }
}
