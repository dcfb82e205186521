/*
 * Answers a client-side pager with plain text: a record count when the posted current page is 0,
 * otherwise one page of the logged-in user's receipt records as JSON. Page_Load first resolves the
 * user's numeric id from the session name into userid, which both list methods depend on. It then
 * runs the unfiltered listing when no type is given, or the filtered one for type=find; any other
 * type writes nothing. Failures in either list method redirect to Message.aspx with the exception
 * text.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class managecp_ReceiptInfoListJosn : System.Web.UI.Page
{
    /// <summary>
    /// Set in Page_Load before either list method runs; both use it to limit rows to this user.
    /// </summary>
    private int userid;//定义登陆人的id
    private oa_manage.BLL.ES_Receipt_Reginfo bll = new oa_manage.BLL.ES_Receipt_Reginfo();
    private oa_manage.Model.ES_Receipt_Reginfo mod = new oa_manage.Model.ES_Receipt_Reginfo();
    private oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    /// <summary>
    /// Working table shared by the list methods; each one replaces it before use.
    /// </summary>
    private DataTable dt = new DataTable();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Session["username"] == null)//判断管理员是否已经登录系统
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            string type = Request.QueryString["type"];
            DataSet ds = userbll.GetUserInfoByUserName(Session["username"].ToString());
            // Reads row 0 directly, so the session name must match a manager record.
            userid = int.Parse(ds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
            if (type == null)
            {
                GetInfoList();
            }
            if (type == "find")
            {
                FindInfoList();
            }
        }
    }
    public void GetInfoList()
    {
        try
        {
            dt = new DataTable();
            // Convert.ToInt32 turns a missing form value into 0, so a post without current is
            // treated as a count request.
            int current = Convert.ToInt32(Request.Form["current"]);
            int pagesize = Convert.ToInt32(Request.Form["perPage"]);
            if (current == 0)
            {
                DataSet ds1 = bll.GetListByUserID(userid);
                dt = ds1.Tables[0];
                int count = dt.Rows.Count;
                Response.Write(count.ToString());
            }
            else
            {
                dt = new DataTable();
                int currpage = 0;
                // Page 1 passes 1; later pages pass (current - 1) * pagesize, e.g. current 3 with
                // perPage 10 gives 20.
                if (current == 1)
                {
                    currpage = current;
                }
                else
                {
                    currpage = current * pagesize - pagesize;
                }

                string fields = @"ES_Receipt_Reginfo_id,ES_Receipt_Reginfo_CopName,ES_Receipt_Reginfo_Sernum,ES_Receipt_Reginfo_Money,ES_Receipt_Reginfo_Type,ES_ReceiptUserID,ES_ReceiptInputDate ";
                string tablename = "ES_Receipt_Reginfo";
                string ordercol = "ES_Receipt_Reginfo_id";
                string orderfield = "ES_Receipt_Reginfo_id";
                bool sortcol = false;
                string sortype = "c"; //排序方式 
                string sqlW = "ES_ReceiptUserID=" + userid + " ";
                string sql = oa_manage.DBUtility.page.GetPage(pagesize, currpage, fields, tablename, ordercol, orderfield, sortcol, sqlW, sortype);
                DataSet ds = bll.GetSqlList(sql);

                dt = new DataTable();
                dt = ds.Tables[0];
                // A formatted copy of the input date is added beside the original column, keeping
                // only the yyyy-MM-dd part; a null date makes Convert.ToDateTime throw into the
                // catch.
                dt.Columns.Add("ReceiptInputDate", typeof(string));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["ReceiptInputDate"] = Convert.ToDateTime(dt.Rows[i]["ES_ReceiptInputDate"]).ToString("yyyy-MM-dd");
                }
                string josnstr = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
                Response.Write(josnstr);
            }
        }
        catch (Exception e)
        {
            // endResponse false lets the method return instead of aborting the thread at this
            // call.
            Response.Redirect("../Message.aspx?message=" + e.Message + "！&z=no", false);
        }
    }
    public void FindInfoList()
    {
        try
        {
            int current = Convert.ToInt32(Request.Form["current"]);
            int pagesize = Convert.ToInt32(Request.Form["perPage"]);
            if (current == 0)
            {
                dt = new DataTable();
                // The count request reads its criteria from the form, while the page request below
                // reads them from the query string under other names; a missing compname makes
                // UrlDecode yield null and Trim throw, ending in the catch.
                string compname = HttpUtility.UrlDecode(Request.Form["compname"]).Trim();
                string sernum = Request.Form["sernum"];
                int dltype = Convert.ToInt32(Request.Form["dltype"]);
                // The date filters are always empty, so the all-empty test below depends only on
                // compname, sernum and dltype, where dltype 2 means no type filter.
                string sdate = "";
                string edate = "";
                string datetm = "";

                if (compname == "" && sernum == "" && dltype == 2 && sdate == "" && edate == "" && datetm == "")
                {
                    // With nothing to filter, the unfiltered count from GetInfoList is written
                    // instead.
                    GetInfoList();
                }
                else
                {
                    DataSet ds1 = bll.FindByInfo(compname, sernum, userid, dltype, sdate, edate, datetm);//查询获得记录条数
                    dt = ds1.Tables[0];
                    Response.Write(dt.Rows.Count);
                }
            }
            else
            {
                dt = new DataTable();
                string compname = HttpUtility.UrlDecode(Request.QueryString["ucompname"]).Trim();
                string sernum = Request.QueryString["usernum"];
                int dltype = Convert.ToInt32(Request.QueryString["dltype"]);
                // Same fallback for the page request: with no criteria the unfiltered JSON page is
                // written.
                if (compname == "" && sernum == "" && dltype == 2)
                {
                    //不添加查询条件显示所有
                    GetInfoList();
                }
                else
                {
                    dt = new DataTable();
                    int currpage = 0;
                    if (current == 1)
                    {
                        currpage = current;
                    }
                    else
                    {
                        currpage = current * pagesize - pagesize;
                    }
                    string fields = @"ES_Receipt_Reginfo_id,ES_Receipt_Reginfo_CopName,ES_Receipt_Reginfo_Sernum,ES_Receipt_Reginfo_Money,ES_Receipt_Reginfo_Type,ES_ReceiptUserID,ES_ReceiptInputDate ";
                    string tablename = "ES_Receipt_Reginfo";
                    string ordercol = "ES_Receipt_Reginfo_id";
                    string orderfield = "ES_Receipt_Reginfo_id";
                    bool sortcol = false;
                    string sortype = "c"; //排序方式 
                    // Each given criterion appends an AND clause to the user filter: the company
                    // name as a substring match, the serial number exactly, and the type code as a
                    // number.
                    string sqlW = "ES_ReceiptUserID=" + userid + " ";
                    //按条件查询
                    if (compname != "")
                    {
                        sqlW += " and ES_Receipt_Reginfo_CopName like '%" + SqlText(compname) + "%' ";
                    }
                    // A missing usernum is null, not empty, so it still adds a clause comparing
                    // the serial number with an empty string.
                    if (sernum != "")
                    {
                        sqlW += " and ES_Receipt_Reginfo_Sernum='" + SqlText(sernum) + "'";
                    }
                    if (dltype != 2)
                    {
                        sqlW += " and ES_Receipt_Reginfo_Type=" + dltype + "";
                    }
                    string sql = oa_manage.DBUtility.page.GetPage(pagesize, currpage, fields, tablename, ordercol, orderfield, sortcol, sqlW, sortype);
                    DataSet ds = bll.GetSqlList(sql);

                    dt = new DataTable();
                    dt = ds.Tables[0];
                    dt.Columns.Add("ReceiptInputDate", typeof(string));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["ReceiptInputDate"] = Convert.ToDateTime(dt.Rows[i]["ES_ReceiptInputDate"]).ToString("yyyy-MM-dd");
                    }
                    string josnstr = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
                    Response.Write(josnstr);
                }
            }
        }
        catch (Exception e)
        {
            Response.Redirect("../Message.aspx?message=" + e.Message + "！&z=no", false);
        }
    }
    //转义SQL字符串中的单引号
    private static string SqlText(string value)
    {
        // Doubles each single quote so the value stays inside its quoted SQL literal, e.g. ab'c
        // becomes ab''c; null is returned as null.
        return value == null ? null : value.Replace("'", "''");
    }
}
