/*
 * Answers the review screen's data requests with plain text or JSON instead of a rendered page.
 * Page_Load picks a handler from the type query value: no value lists registrations with file type
 * 2 to 4 and review flag 0, find applies the user's filters, and upstate updates a comma-separated
 * set of serial numbers through the business layer. Both list handlers work in two steps: a call
 * with current 0 writes only a row count, and later calls with a page number write that page as
 * JSON, using SQL built by the paging helper.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using oa_manage.BLL;

public partial class financemanage_FinanceReviewFileTypeJosn : System.Web.UI.Page
{
    private oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
    private oa_manage.Model.ES_Company_Reginfo mod = new oa_manage.Model.ES_Company_Reginfo();
    private oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    /// <summary>
    /// Shared result table; every handler replaces it before use, so nothing carries over between
    /// calls.
    /// </summary>
    private DataTable dt = new DataTable();

    /// <summary>
    /// Passed to FindByFileType; nothing in this class assigns it, so it holds 0.
    /// </summary>
    private int userid;
    UserModelRole umr = new UserModelRole();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

           
            // A type value other than none, find or upstate matches no branch and leaves the
            // response empty.
            string t = Request.QueryString["type"];
            if (t == null)
            {
                this.GetInfoList();
            }
            if (t == "find")
            {
                this.FindInfoList();
            }
            if (t == "upstate")
            {
                this.UpdateFileRewFlag();
            }
        }
    }

    #region 转DataTable列为指定的字符串格式为Json调用

    /// <summary>
    /// 获取待审核的档案类型信息列表
    /// </summary>
    public void GetInfoList()
    {
        try
        {
            // 得到收录列表
            dt = new DataTable();

            // Convert.ToInt32 turns a missing form value into 0, so a request without current
            // takes the count branch.
            int page = Convert.ToInt32(Request.Form["current"]);

            int PageSize = Convert.ToInt32(Request.Form["perPage"]);

            //如果为0第一次得到总的记录数
            if (page == 0)
            {
                // The count is the number of rows GetList returns for the same filter the page
                // query uses, written as plain text so the client can size its pager.
                DataSet ds = bll.GetList("ES_Reginfo_FileType BETWEEN 2 AND 4 and ES_Reginfo_FileTypeRewFlag=0");
                dt = ds.Tables[0];
                int Counts = dt.Rows.Count;
                Response.Write(Counts.ToString());
            }
            else
            {
                //初始化DataTable
                dt = new DataTable();
                int pageIndex = 0;
                // The second argument to GetPage: page 1 passes 1 itself, and later pages pass
                // (page − 1) × PageSize, e.g. page 3 with perPage 10 gives 20.
                if (page == 1)
                {
                    pageIndex = page;
                }
                else
                {
                    pageIndex = page * PageSize - PageSize;
                }
                // The column list, table pair and join condition go to GetPage, which returns the
                // SQL text; the join attaches each registration's salesperson name.
                string fldName = " r.ES_Reginfo_CompName,r.ES_Reginfo_SoftName,r.ES_Reginfo_SerialNum,r.ES_Reginfo_SubDate,r.ES_Reginfo_FileType,r.ES_Reginfo_FileTypeRewFlag,m.ManageUser_ChinaName";
                string TbName = "ES_Company_Reginfo r,ES_ManageUser m ";
                string OrderfldName = "r.ES_Reginfo_ID";
                string fldSort = "r.ES_Reginfo_ID";
                bool IsReCount = false;
                string tbAlisaName = "r";
                string fldStr1 =" m.ManageUser_ID=r.ES_Reginfo_ManageUser_ID and r.ES_Reginfo_FileType BETWEEN 2 AND 4 and r.ES_Reginfo_FileTypeRewFlag=0";
                string strsql = oa_manage.DBUtility.page.GetPage(PageSize, pageIndex, fldName, TbName, OrderfldName, fldSort, IsReCount, fldStr1, tbAlisaName);
                // 将查询的结果给DataTable
                DataSet ds = bll.GetSqlList(strsql);
                dt = new DataTable();
                dt = ds.Tables[0];
                // A text copy of the submission date in yyyy-MM-dd form goes into the JSON; a null
                // date makes Convert.ToDateTime throw, and the catch below handles it.
                dt.Columns.Add("subdate", typeof(string));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["subdate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
                }
                string jsonStr = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
                Response.Write(jsonStr);
            }

        }
        catch (Exception exc)
        {
            // Any failure sends the client to the message page with the exception text; false lets
            // the current response finish instead of ending it at once.
            Response.Redirect("../Message.aspx?message=" + exc.Message + "！&z=no", false);
        }


    }
    //根据条件搜索
    public void FindInfoList()
    {
        // Filter values come from the posted form on the count call and from the query string on
        // page calls, so the client has to send the same criteria both ways.
        try
        {
            // 得到收录列表
            int page = Convert.ToInt32(Request.Form["current"]);

            int PageSize = Convert.ToInt32(Request.Form["perPage"]);

            //如果为0第一次得到总的记录数
            if (page == 0)
            {
                dt = new DataTable();
                //获取所查询条件的值
                string usoftname = HttpUtility.UrlDecode(Request.Form["softname"]).Trim();
                string usernum = Request.Form["sernum"];
                int udltype = Convert.ToInt32(Request.Form["dltype"]);
                int udlshenhe = Convert.ToInt32(Request.Form["dlshenhe"]);
                // UrlDecode of a missing ddlname or softname gives null, the Trim call then
                // throws, and the catch turns that into a redirect.
                string uddlname = HttpUtility.UrlDecode(Request.Form["ddlname"]).Trim();
                string ustatedate = Request.Form["statedate"];
                string uenddate = Request.Form["enddate"];
                // With every filter blank or 0, the request falls back to the unfiltered list,
                // which writes its own count because current is still 0.
                if (usoftname == "" && usernum == "" && udltype == 0 && udlshenhe == 0 && uddlname == "" && ustatedate == "" && uenddate == "")
                {
                    this.GetInfoList();
                }
                else
                {
                    //查询所符合条件的值
                    DataSet ds = bll.FindByFileType(usoftname, usernum, userid, udltype, udlshenhe,uddlname, ustatedate, uenddate);
                    // This count comes from FindByFileType rather than from the paging SQL below,
                    // so the pager total matches the pages only when both apply the same filters.
                    dt = ds.Tables[0];
                    Response.Write(dt.Rows.Count);
                }
            }
            else
            {
                dt = new DataTable();
                //获取所查询条件的值
                string usoftname = HttpUtility.UrlDecode(Request.QueryString["usoftname"]).Trim();
                string usernum = Request.QueryString["usernum"];
                int udltype = Convert.ToInt32(Request.QueryString["udltype"]);
                int udlshenhe = Convert.ToInt32(Request.QueryString["udlshenhe"]);
                string uddlname = HttpUtility.UrlDecode(Request.QueryString["uddlname"]).Trim();
                string ustatedate = Request.QueryString["ustatedate"];
                string uenddate = Request.QueryString["uenddate"];
                if (usoftname == "" && usernum == "" && udltype == 0 && udlshenhe == 0 && uddlname == "" && ustatedate == "" && uenddate == "")
                {
                    // Blank criteria on a page call return the unfiltered page from GetInfoList.
                    this.GetInfoList();
                }
                else
                {
                    //初始化DataTable
                    dt = new DataTable();
                    int pageIndex = 0;
                    if (page == 1)
                    {
                        pageIndex = page;
                    }
                    else
                    {
                        pageIndex = page * PageSize - PageSize;
                    }
                    string fldName = "r.ES_Reginfo_CompName,r.ES_Reginfo_SoftName,r.ES_Reginfo_SerialNum,r.ES_Reginfo_SubDate,r.ES_Reginfo_FileType,r.ES_Reginfo_FileTypeRewFlag,m.ManageUser_ChinaName ";
                    string TbName = "ES_Company_Reginfo r ,ES_ManageUser m";
                    string OrderfldName = "r.ES_Reginfo_ID";
                    string fldSort = "r.ES_Reginfo_ID";
                    bool IsReCount = false;
                    //查询条件
                    string fldStr1 = " m.ManageUser_ID=r.ES_Reginfo_ManageUser_ID and ES_Reginfo_FileType BETWEEN 2 AND 4";
                    //软件名称
                    if (usoftname != "")
                    {
                        // Text filters are added with single quotes doubled by SafeSqlText; the
                        // software name is a substring match and the serial number an exact match.
                        fldStr1 += " and r.ES_Reginfo_SoftName like '%" + SafeSqlText(usoftname) + "%' ";
                    }
                    //注册证号
                    if (usernum != "")
                    {
                        fldStr1 += " and r.ES_Reginfo_SerialNum='" + SafeSqlText(usernum) + "'";
                    }
                    //登记类型
                    if (udltype != 0)
                    {
                        // Numeric filters are added only when non-zero, because 0 is the "any"
                        // value from the form.
                        fldStr1 += " and r.ES_Reginfo_FileType=" + udltype + "";
                    }
                    //审核状态
                    if (udlshenhe != 0)
                    {
                        fldStr1 += " and r.ES_Reginfo_FileTypeRewFlag=" + udlshenhe + "";
                    }
                    //业务人员
                    if (uddlname != "")
                    {
                        // The value is the ManageUser_ID from the dropdown; a non-numeric value
                        // makes Convert.ToInt32 throw.
                        fldStr1 += " and r.ES_Reginfo_ManageUser_ID=" + Convert.ToInt32(uddlname) + "";
                    }
                    //开始时间与结束时间
                    if (ustatedate != "" & uenddate != "")
                    {
                        fldStr1 += " and (CONVERT(varchar(100), r.ES_Reginfo_SubDate,23) >=  CONVERT(varchar(100), '" + SafeSqlText(ustatedate) + "',23)) ";
                        fldStr1 += " and (CONVERT(varchar(100), r.ES_Reginfo_SubDate,23) <=  CONVERT(varchar(100), '" + SafeSqlText(uenddate) + "',23)) ";
                    }
                    string tbAlisaName = "r";
                    string strsql = oa_manage.DBUtility.page.GetPage(PageSize, pageIndex, fldName, TbName, OrderfldName, fldSort, IsReCount, fldStr1, tbAlisaName);
                    // 将查询的结果给DataTable
                    DataSet ds = bll.GetSqlList(strsql);
                    dt = ds.Tables[0];
                    dt.Columns.Add("subdate", typeof(string));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["subdate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
                    }
                    string jsonStr = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
                    Response.Write(jsonStr);
                }
            }
        }
        catch (Exception exc)
        {
            Response.Redirect("../Message.aspx?message=" + exc.Message + "！&z=no", false);
        }

    }
    #endregion

    #region 审核客户档案类型
    public void UpdateFileRewFlag()
    {
        string sernums = "";
        // serm is the comma-separated serial list; if it is missing, ChangeString throws on Split,
        // and with no catch here the request fails.
        string serm = Request.QueryString["sernum"];
        sernums=ChangeString(serm);
        // The flag reports whether the business-layer update succeeded; the reply is a one-element
        // JSON array holding a success or failure message.
        bool flag = bll.UpdateFileRewFlagBySernum( sernums);
        if (flag)
        {
            Response.Write("[{\"stateflag\":\"成功审核\"}]");
        }
        else
        {
            Response.Write("[{\"stateflag\":\"审核失败\"}]");
        }
    }


    /// <summary>
    /// 字符转换
    /// </summary>
    /// <param name="str">按“，”分隔的字符串</param>
    /// <returns>按“，”分隔的字符串</returns>
    public static string ChangeString(string str)
    {
        // Builds a quoted SQL list. Each item loses its surrounding single quotes, has inner
        // quotes doubled and is wrapped in quotes, then the last comma is removed, e.g. A1,'B2'
        // becomes 'A1','B2'. Spaces are kept, so "A1, B2" yields 'A1',' B2'.
        StringBuilder sbr = new StringBuilder();
        string[] args = str.Split(',');
        for (int i = 0; i < args.Length; i++)
        {
            string item = args[i].Trim('\'').Replace("'", "''");
            sbr.Append(string.Format("'{0}',", item));
        }
        return sbr.Remove(sbr.Length - 1, 1).ToString();
    }
    #endregion

    /// <summary>
    /// 转义SQL字符串中的单引号
    /// </summary>
    private static string SafeSqlText(string value)
    {
        // Returns null for null; otherwise it doubles single quotes so the value stays inside its
        // SQL string literal.
        return value == null ? null : value.Replace("'", "''");
    }
}
