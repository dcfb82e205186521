/*
 * Serves receipt registration records to a client script as plain text: the total row count when
 * the posted "current" page is 0, or a JSON array holding one page of rows otherwise. Page_Load
 * checks the session login and the page permission, then uses the "type" query string to choose
 * the unfiltered list or the filtered search. FindInfoList reads its filters from the form on
 * count requests and from the query string on page requests. When every filter is at its empty
 * default, it hands the request to GetInfoList; otherwise it builds a WHERE fragment for the
 * shared paging helper. Both paths add a formatted date column before serializing the page.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using oa_manage.BLL;

public partial class financemanage_FinanceReceiptInfoListJosn : System.Web.UI.Page
{
    /// <summary>
    /// Business-layer objects: regbll answers the count queries, and bll runs the SQL text built by
    /// the paging helper.
    /// </summary>
    private oa_manage.BLL.ES_Receipt_Reginfo regbll = new oa_manage.BLL.ES_Receipt_Reginfo();
    private oa_manage.BLL.ES_Receipt bll = new oa_manage.BLL.ES_Receipt();
    private oa_manage.Model.ES_Receipt_Reginfo mod = new oa_manage.Model.ES_Receipt_Reginfo();
    private oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    /// <summary>
    /// Holds the current result table; every branch assigns it again before use.
    /// </summary>
    private DataTable dt = new DataTable();

    /// <summary>
    /// Passed as the user filter to both count queries, GetListByUserID and FindByInfo.
    /// </summary>
    private int userid;
    UserModelRole umr = new UserModelRole();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request is answered; postbacks write nothing from this handler.
        if (!IsPostBack)
        {

            // The login redirect goes through a script that changes the parent window's location,
            // not through a server redirect of this response.
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            // The permission is looked up by the current script name and user name; a value of 0
            // means no access.
            int perm = umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString());
            if (perm == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }
            // A missing type gives the unfiltered list and "find" gives the search; any other
            // value writes nothing.
            string t = Request.QueryString["type"];
            if (t == null)
            {
                this.GetInfoList();
            }
            if (t == "find")
            {
                this.FindInfoList();
            }

        }
    }

    #region 转DataTable列为指定的字符串格式为Json调用

    /// <summary>
    /// 获取收款信息列表
    /// </summary>
    public void GetInfoList()
    {
        try
        {
            // 得到收录列表
            dt = new DataTable();

            // Convert.ToInt32 turns a missing form field into 0, so a request without "current" is
            // treated as a count request. Non-numeric text throws and is caught below.
            int page = Convert.ToInt32(Request.Form["current"]);

            int PageSize = Convert.ToInt32(Request.Form["perPage"]);

            //如果为0第一次得到总的记录数
            if (page == 0)
            {
                // Loads every matching row but writes only the count, which the client uses to
                // work out how many pages there are.
                DataSet ds = regbll.GetListByUserID(userid);
                dt = ds.Tables[0];
                int Counts = dt.Rows.Count;
                Response.Write(Counts.ToString());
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
                    // Row offset for later pages, e.g. page 3 with perPage 10 gives 3*10-10 = 20.
                    pageIndex = page * PageSize - PageSize;
                }
                string fldName = " r.ES_Receipt_Reginfo_id,r.ES_Receipt_Reginfo_CopName,";
                fldName += "r.ES_Receipt_Reginfo_Sernum,r.ES_Receipt_Reginfo_Money,";
                fldName += "r.ES_Receipt_Reginfo_Type,r.ES_ReceiptUserID,r.ES_ReceiptInputDate,p.ES_Reginfo_MoneyFlag,m.ManageUser_ChinaName ";
                // Joins receipts to company registrations by serial number and to staff users by
                // user id; the join conditions are in fldStr1.
                string TbName = "ES_Receipt_Reginfo r,ES_Company_Reginfo p,ES_ManageUser m ";
                string OrderfldName = "r.ES_Receipt_Reginfo_id";
                string fldSort = "r.ES_Receipt_Reginfo_id";
                bool IsReCount = false;
                string tbAlisaName = "r";
                string fldStr1 = "r.ES_Receipt_Reginfo_Sernum=p.ES_Reginfo_SerialNum and m.ManageUser_ID=r.ES_ReceiptUserID ";
                // The helper turns these parts into one SQL statement, which GetSqlList then runs.
                string strsql = oa_manage.DBUtility.page.GetPage(PageSize, pageIndex, fldName, TbName, OrderfldName, fldSort, IsReCount, fldStr1, tbAlisaName);
                // 将查询的结果给DataTable
                DataSet ds = bll.GetSqlList(strsql);
                dt = new DataTable();
                dt = ds.Tables[0];
                // Adds a text copy of the input date with no time part. Convert.ToDateTime throws
                // on a DBNull value, and that exception is caught below.
                dt.Columns.Add("ReceiptInputDate", typeof(string));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["ReceiptInputDate"] = Convert.ToDateTime(dt.Rows[i]["ES_ReceiptInputDate"]).ToString("yyyy-MM-dd");
                }
                string jsonStr = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
                Response.Write(jsonStr);
            }

        }
        catch (Exception exc)
        {
            // Passing false stops Redirect from ending the response at once; the exception message
            // goes to the message page in the query string.
            Response.Redirect("../Message.aspx?message=" + exc.Message + "！&z=no", false);
        }


    }
    //根据条件搜索
    public void FindInfoList()
    {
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
                string ucompname = HttpUtility.UrlDecode(Request.Form["compname"]).Trim();
                string usernum = Request.Form["sernum"];
                // A type value of 2 means any type; only other values add a filter (see below).
                int udltype = Convert.ToInt32(Request.Form["dltype"]);
                string uddlname = HttpUtility.UrlDecode(Request.Form["ddlname"]).Trim();
                string ustatedate = Request.Form["statedate"];
                string uenddate = Request.Form["enddate"];
                // With every filter empty, the request is the same as the unfiltered list.
                // GetInfoList reads "current" again, gets 0, and writes the total count.
                if (ucompname == "" && usernum == "" && udltype == 2 && uddlname == "" && ustatedate == "" && uenddate == "")
                {
                    this.GetInfoList();
                }
                else
                {
                    //查询所符合条件的值
                    DataSet ds = regbll.FindByInfo(ucompname, usernum, userid, udltype, uddlname, ustatedate, uenddate);
                    dt = ds.Tables[0];
                    Response.Write(dt.Rows.Count);
                }
            }
            else
            {
                // Page requests take their filters from u-prefixed query-string names, while page
                // and perPage still come from the form.
                dt = new DataTable();
                //获取所查询条件的值
                string ucompname = HttpUtility.UrlDecode(Request.QueryString["ucompname"]).Trim();
                string usernum = Request.QueryString["usernum"];
                int udltype = Convert.ToInt32(Request.QueryString["udltype"]);
                string uddlname = HttpUtility.UrlDecode(Request.QueryString["uddlname"]).Trim();
                string ustatedate = Request.QueryString["ustatedate"];
                string uenddate = Request.QueryString["uenddate"];
                if (ucompname == "" && usernum == "" && udltype == 2 && uddlname == "" && ustatedate == "" && uenddate == "")
                {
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
                    // This query does not join the company table, so search results have no
                    // ES_Reginfo_MoneyFlag column, unlike GetInfoList.
                    string fldName = "r.ES_Receipt_Reginfo_id,r.ES_Receipt_Reginfo_CopName,r.ES_Receipt_Reginfo_Sernum,r.ES_Receipt_Reginfo_Money,r.ES_Receipt_Reginfo_Type,r.ES_ReceiptUserID,r.ES_ReceiptInputDate,m.ManageUser_ChinaName ";
                    string TbName = "ES_Receipt_Reginfo r ,ES_ManageUser m";
                    string OrderfldName = "r.ES_Receipt_Reginfo_id";
                    string fldSort = "r.ES_Receipt_Reginfo_id";
                    bool IsReCount = false;
                    //查询条件
                    string fldStr1 = " m.ManageUser_ID=r.ES_ReceiptUserID";
                    //单位名称
                    if (ucompname != "")
                    {
                        // Text filters go through SafeSqlText because they are placed inside
                        // quoted literals; numeric filters are converted to int and added without
                        // quotes.
                        fldStr1 += " and r.ES_Receipt_Reginfo_CopName like '%" + SafeSqlText(ucompname) + "%' ";
                    }
                    //注册证号
                    if (usernum != "")
                    {
                        fldStr1 += " and r.ES_Receipt_Reginfo_Sernum='" + SafeSqlText(usernum) + "'";
                    }
                    //登记类型
                    if (udltype != 2)
                    {
                        fldStr1 += " and r.ES_Receipt_Reginfo_Type=" + udltype + "";
                    }
                    //业务人员
                    if (uddlname != "")
                    {
                        // The staff field holds a user id; non-numeric text throws a
                        // FormatException, which is caught below.
                        fldStr1 += " and r.ES_ReceiptUserID=" + Convert.ToInt32(uddlname) + "";
                    }
                    //开始时间与结束时间
                    if (ustatedate != "" & uenddate != "")
                    {
                        fldStr1 += " and (CONVERT(varchar(100), r.ES_ReceiptInputDate,23) >=  CONVERT(varchar(100), '" + SafeSqlText(ustatedate) + "',23)) ";
                        fldStr1 += " and (CONVERT(varchar(100), r.ES_ReceiptInputDate,23) <=  CONVERT(varchar(100), '" + SafeSqlText(uenddate) + "',23)) ";
                    }
                    string tbAlisaName = "r";
                    string strsql = oa_manage.DBUtility.page.GetPage(PageSize, pageIndex, fldName, TbName, OrderfldName, fldSort, IsReCount, fldStr1, tbAlisaName);
                    // 将查询的结果给DataTable
                    DataSet ds = bll.GetSqlList(strsql);
                    dt = ds.Tables[0];
                    dt.Columns.Add("ReceiptInputDate", typeof(string));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["ReceiptInputDate"] = Convert.ToDateTime(dt.Rows[i]["ES_ReceiptInputDate"]).ToString("yyyy-MM-dd");
                    }
                    string jsonStr = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
                    Response.Write(jsonStr);
                }
            }
        }
        catch (Exception exc)
        {
            // Same error handling as GetInfoList.
            Response.Redirect("../Message.aspx?message=" + exc.Message + "！&z=no", false);
        }
    }
    #endregion

    /// <summary>
    /// 转义SQL字符串中的单引号
    /// </summary>
    private static string SafeSqlText(string value)
    {
        // Null passes through unchanged; each single quote is doubled, e.g. a'b becomes a''b.
        return value == null ? null : value.Replace("'", "''");
    }
}
