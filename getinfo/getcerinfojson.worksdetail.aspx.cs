/*
 * Pulls one works-detail page from a remote registry by numeric id and stores the record it holds.
 * GetCreatCopyright works out the id from the posted start number and page, fetches the HTML with
 * GetPage and keeps the text between the first table tags. GetRegValue then collects the cell
 * texts, GetCopyrightList maps fixed cell positions onto one record, and the record is inserted
 * only when its registration number is not already stored. A one-element JSON array reports the
 * next page, the error text and the running insert count, so the caller can request the following
 * id.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using System.Data;
using oa_manage.BLL;
using ES_CreatCopright = oa_manage.Model.ES_CreatCopright;
using System.Text.RegularExpressions;
using System.Collections;
using System.Text;
using System.IO;
using System.Net;

public partial class getinfo_getcerinfojson : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    ES_ManageUser userbll = new ES_ManageUser();
    DataTable dt = new DataTable();
    /// <summary>
    /// Typed view of the profile for the current request, cast to DefaultProfile.
    /// </summary>
    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)this.Context.Profile;
        }
    }
    protected HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            GetCreatCopyright();
        }
    }
    /// <summary>
    /// Copied into CreationInfo_AddUserID on each insert; if nothing assigns it first, it is 0.
    /// </summary>
    public int userid;
    /// <summary>
    /// Count of rows added during this request; it goes back to the caller as infonum.
    /// </summary>
    public int infonum;
    public void GetCreatCopyright()
    {
        string creatnum = HttpUtility.UrlDecode(Request.Form["creatnum"]);
        string creatname = HttpUtility.UrlDecode(Request.Form["creatname"]);
        string creatcopy = HttpUtility.UrlDecode(Request.Form["creatcopy"]);
        // Convert.ToInt32 turns a missing field into 0 and throws on text that is not a number.
        int page = Convert.ToInt32(Request.Form["page"]);//起始页
        int numstar = Convert.ToInt32(Request.Form["starnum"]);//起始编号
        int worksDetailID = 0;      
        // Both branches give numstar + page, since page 0 adds nothing: starnum 1000 with page 3
        // gives id 1003.
        if (page == 0)
        {
            worksDetailID = numstar;        
        }
        else {
            worksDetailID = numstar + page;
        }
        string url = "http://203.0.113.10:8080/registerinfo/worksDetail.do?id=" + worksDetailID + "";
        string htmcode = GetPage(url, "utf-8");

        // Only the first table is used. If either tag is missing or the end comes first, StrLeft
        // is empty, no cells are found, and the record error below is reported.
        int iStart = htmcode.IndexOf("<table");
        int iEnd = htmcode.IndexOf("</table>");
        string StrLeft = (iStart >= 0 && iEnd > iStart) ? htmcode.Substring(iStart, (iEnd - iStart)) : "";


        string START_TD = @"<td[^>]*>(?<Title>.*?)</td>";
        // RightToLeft makes the list run from the last cell to the first, so the indexes in
        // GetCopyrightList count back from the end of the table.
        ArrayList trlist = GetRegValue(StrLeft, START_TD, "Title", true);

        List<ES_CreatCopright> lmodel = GetCopyrightList(trlist);
        if (lmodel.Count > 0)
        {
            for (int i = 0; i < lmodel.Count; i++)
            {
                oa_manage.BLL.Copyright_CreationInfo das = new oa_manage.BLL.Copyright_CreationInfo();
                oa_manage.Model.Copyright_CreationInfo md = new oa_manage.Model.Copyright_CreationInfo();
                md.CreationInfo_FinishDate = lmodel[i].CreatCopyRight_PublishedFirstDate;
                md.CreationInfo_RegCompName = lmodel[i].CreatCopyRight_Author;
                md.CreationInfo_RegDate = lmodel[i].CreatCopyRight_ApprovalDate;
                md.CreationInfo_RegID = lmodel[i].CreatCopyRight_RegID;
                md.CreationInfo_RegName = lmodel[i].CreatCopyRight_CreatName;
                md.CreationInfo_RegType = lmodel[i].CreatCopyRight_TypeName;
                md.CreationInfo_SucessDate = lmodel[i].CreatCopyRight_SuccessDate;
                md.CreationInfo_Publish = lmodel[i].CreationInfo_Publish;
                md.CreationInfo_worksDetailID = worksDetailID;
                md.CreationInfo_AddUserID = userid;
                // Doubling single quotes keeps a quote in the number inside the SQL string literal
                // of the filter.
                string regId = lmodel[i].CreatCopyRight_RegID == null ? "" : lmodel[i].CreatCopyRight_RegID.Replace("'", "''");
                int cnt = das.GetRecordCount(" CreationInfo_RegID='" + regId + "'");
                // A number that is already stored is skipped silently: infonum does not grow and
                // error is not set.
                if (cnt == 0)
                {
                    bool bok = das.Add(md);
                    if (bok)
                    {
                        infonum = infonum + 1;
                    }
                    else
                    {                 
                        error = "未收录流水号：" + lmodel[i].CreatCopyRight_RegID + "";
                    }
                }
            }
        }
        else {
            error = "未有记录编号：" + worksDetailID + "";
        }
        // webpage is the page to ask for next, and nowpage echoes the page just handled.
        int nowpage = page + 1;
        string call = "[";
        call += "{\"webpage\":\"" + nowpage + "\",\"getcount\":\"" + error + "\",\"infonum\":\"" + infonum + "\",\"nowpage\":\"" + page + "\"}";
        call += "]";

        Response.Write(call);
    }
    /// <summary>
    /// Returns the named group of every match, in match order. With RightToLeft that order is
    /// reversed.
    /// </summary>
    public ArrayList GetRegValue(string HtmlCode, string RegexString, string GroupKey, bool RightToLeft)
    {
        Regex ItemRegex;
        ArrayList NewArrayList = new ArrayList();
        if (RightToLeft)
            ItemRegex = new Regex(RegexString, RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.RightToLeft);
        else
            ItemRegex = new Regex(RegexString, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        MatchCollection matchCollection = ItemRegex.Matches(HtmlCode);
        string[] arr = new string[matchCollection.Count];
        for (int i = 0; i < matchCollection.Count; i++)
        {
            arr[i] = matchCollection[i].Groups[GroupKey].Value;
            NewArrayList.Add(arr[i]);
        }
        return NewArrayList;
    }

    /// <summary>
    /// Builds at most one record. A non-empty list needs at least 23 cells, because the indexer
    /// reaches position 22. Since the cell list is reversed, index 0 is the table's last cell.
    /// </summary>
    public List<ES_CreatCopright> GetCopyrightList(ArrayList trlist)
    {
        List<ES_CreatCopright> list = new List<ES_CreatCopright>();
        if (trlist.Count > 0)
        {
            ES_CreatCopright ess = new ES_CreatCopright();
            ess.CreatCopyRight_PublishedFirstDate = trlist[6].ToString();
            ess.CreatCopyRight_SuccessDate = trlist[8].ToString();
            ess.CreatCopyRight_Author = trlist[18].ToString();
            ess.CreatCopyRight_TypeName = trlist[20].ToString();
            ess.CreatCopyRight_CreatName = trlist[22].ToString();
            ess.CreatCopyRight_ApprovalDate = trlist[2].ToString();
            ess.CreatCopyRight_RegID = trlist[4].ToString();
            ess.CreationInfo_Publish = trlist[0].ToString();
            list.Add(ess);
        }
        return list;
    }

    /// <summary>
    /// Reads the whole response body as text in the named encoding. HttpWebRequest throws
    /// WebException on a failed request or an error status.
    /// </summary>
    private string GetPage(string url, string pagecodeing)//打开网络页面代码
    {
        HttpWebRequest obj_WebRequest = (HttpWebRequest)System.Net.WebRequest.Create(url);
        HttpWebResponse obj_WebResponse = (HttpWebResponse)obj_WebRequest.GetResponse();
        System.IO.StreamReader obj_StreamReader = new System.IO.StreamReader(obj_WebResponse.GetResponseStream(), System.Text.Encoding.GetEncoding(pagecodeing));
        return obj_StreamReader.ReadToEnd();
    }
    /// <summary>
    /// Returns "" for null. Otherwise it removes brackets, single quotes, colons, semicolons, tabs
    /// and line breaks.
    /// </summary>
    public static string softhtmlstr(string chr)
    {
        if (chr == null)
        {
            return "";
        }
        else
        {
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
    /// <summary>
    /// Set when a record cannot be found or an insert fails, and written into the response as
    /// getcount.
    /// </summary>
    public string error = "";

}
