/*
 * Serves a permission-checked endpoint that lists software registration records from
 * ES_Company_Reginfo, each joined to its managing user, for a paged grid. Page_Load checks the
 * session and the page permission, and on the first request with type=find it hands control to
 * FindInfoList. A request with current=0 gets a plain-text row count, and any other current gets
 * one page of rows as JSON built through the shared GetPage SQL builder. When every filter holds
 * its default, FindInfoList delegates to GetInfoList, the unfiltered list. Errors in either list
 * method redirect to the message page with the exception text.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class financemanage_FinanceSelectSoftInfoListJosn : System.Web.UI.Page
{
    oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
    oa_manage.Model.ES_Company_Reginfo regmol = new oa_manage.Model.ES_Company_Reginfo();
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    /// <summary>
    /// Working table shared by both list methods; each path replaces it before filling it, so no
    /// rows carry over from an earlier step.
    /// </summary>
    DataTable dt = new DataTable();
    /// <summary>
    /// Read by GetInfoList to narrow rows to one manager; it holds 0 unless set, and 0 adds no
    /// manager condition.
    /// </summary>
    int userid;
    UserModelRole umr = new UserModelRole();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the initial request is answered; a postback of this page writes nothing.
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            // Permission is looked up by the current script name and the session user name; a
            // value of 0 means the user may not view this page.
            int perm = umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString());
            if (perm == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }
            // Any type other than find leaves the response empty.
            string typestr = Request.QueryString["type"];
            if (typestr== "find") // 判断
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
            // handled as a count request.
            int current = Convert.ToInt32(Request.Form["current"]);
            int perpage = Convert.ToInt32(Request.Form["perPage"]);
            // current=0 asks only for the total, which the grid needs before it can page; the
            // count is written as bare text rather than JSON.
            if (current == 0)
            {
                //总数
                int status = 0;
                DataSet total = bll.GetListByUserIdType(userid, status);
                dt = total.Tables[0];
                int n = dt.Rows.Count;
                Response.Write(n.ToString());
            }
            else
            {
                dt = new DataTable();
                int stpage = 0;
                // Page 1 passes 1 as the start position. Later pages pass (current − 1) × perPage:
                // current 3 with perPage 10 gives 30 − 10 = 20.
                if (current == 1)
                {
                    stpage = current;
                }
                else
                {
                    stpage = (current * perpage) - perpage; //记录初始位置
                }
                // ManageUser_ChinaName comes from alias m, so the join to ES_ManageUser in mywhere
                // is needed for every row.
                string selectlist = "c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_Review,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_TestifyFlag,m.ManageUser_ChinaName,c.ES_Reginfo_ShangBiaoRegNum,c.ES_Reginfo_Version,c.ES_Reginfo_CertificateNo ";
                string tablelist = "ES_Company_Reginfo c,ES_ManageUser m";
                string conlumnlist = "c.ES_Reginfo_ID";
                string tuijian = "c.ES_Reginfo_ID";
                bool realpage = false;
                string tableid = "c";
                // Only rows with ES_Reginfo_Delfag=1 are listed, and each is matched to its
                // manager through the ManageUser_ID join.
                string mywhere = "c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ManageUser_ID=m.ManageUser_ID";
                // A nonzero userid narrows the list to records whose manager is that user.
                if (userid != 0)
                {
                    tablelist = tablelist + ",ES_ManageUser m";
                    mywhere = mywhere + " and c.ES_Reginfo_ManageUser_ID=m.ManageUser_ID and m.ManageUser_ID=" + userid + "";

                }
                string sql = oa_manage.DBUtility.page.GetPage(perpage, stpage, selectlist, tablelist, conlumnlist, tuijian, realpage, mywhere, tableid);
                //返回结果集
                DataSet reginfo = bll.GetSqlList(sql);
                ///需要转换datatable
                dt = new DataTable();
                dt = reginfo.Tables[0];
                // SubDate is added as a yyyy-MM-dd string, so the JSON carries a date-only value
                // beside the raw ES_Reginfo_SubDate. A null date makes Convert.ToDateTime throw,
                // and the request ends in the catch below.
                dt.Columns.Add("SubDate", typeof(string));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["SubDate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");    
                }
                string config = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
                Response.Write(config);
                
            }
        }
        catch (Exception ex)
        {
            // Passing false to Redirect stops it from aborting the thread with an exception; the
            // user lands on the shared message page with z=no.
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);

        }

    }
    /**查询清单*/
    public void FindInfoList()
    {
        try
        {
            int current = Convert.ToInt32(Request.Form["current"]);
            int perpage = Convert.ToInt32(Request.Form["perPage"]);
            
            // The count request reads its filters from the form. The page request below reads them
            // from the query string, where title, serial, review, pay and certificate take a u
            // prefix and the dates and yname do not.
            if (current == 0)
            {

                dt = new DataTable();
                // A missing title reaches Trim as null and throws, so the request ends in the
                // catch redirect.
                string title = HttpUtility.UrlDecode(Request.Form["title"]).Trim();
                string liushui = Request.Form["liushui"];
                int rewinfo = Convert.ToInt32(Request.Form["rewinfo"]);
                int payinfo = Convert.ToInt32(Request.Form["payinfo"]);
                int certype = Convert.ToInt32(Request.Form["certype"]);
                string stardate = Request.Form["stardate"];
                string enddate = Request.Form["enddate"];
                int yname = Convert.ToInt32(Request.Form["yname"]);
                // Empty text fields, yname 0, review 3, pay 4 and certificate 2 are the no-filter
                // defaults (the same values that skip each clause below), so the unfiltered
                // GetInfoList answers instead.
                if (title == "" && liushui == "" && rewinfo == 3 && payinfo == 4 && certype == 2 && stardate == "" && enddate == ""&& yname==0)
                {
                    GetInfoList();
                }
                else
                {
                    // The filtered total comes from FindAllSoftByInfo, while the rows come from
                    // the where clause built below. Both must apply the same conditions, or the
                    // grid's total and its pages disagree.
                    DataSet sumemp = bll.FindAllSoftByInfo(title, liushui, yname, rewinfo, payinfo, certype, stardate, enddate);
                    dt = sumemp.Tables[0];
                    Response.Write(dt.Rows.Count);
                }
            }
            else
            {
                dt = new DataTable();
                //查询条件
                string title = HttpUtility.UrlDecode(Request.QueryString["utitle"]).Trim();
                string liushui = Request.QueryString["uliushui"];
                int rewinfo = Convert.ToInt32(Request.QueryString["urewinfo"]);
                int payinfo = Convert.ToInt32(Request.QueryString["upayinfo"]);
                int certype = Convert.ToInt32(Request.QueryString["ucertype"]);
                string stardate = Request.QueryString["stardate"];
                string enddate = Request.QueryString["enddate"];
                int yname = Convert.ToInt32(Request.QueryString["yname"]);
                if (title == "" && liushui == "" && rewinfo == 3 && payinfo == 4 && certype == 2 && stardate == "" && enddate == "" && yname == 0)
                {
                    GetInfoList();
                }
                else
                {
                    dt = new DataTable();
                    int stpage = 0;
                    if (current == 1)
                    {
                        stpage = current;
                    }
                    else
                    {
                        stpage = (current * perpage) - perpage; //记录初始位置
                    }
                    // This list omits the trademark number, version and certificate number that
                    // GetInfoList returns, so the JSON has a different shape on the filtered path.
                    string selectlist = "c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_Review,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_TestifyFlag,m.ManageUser_ChinaName ";
                    string tablelist = "ES_Company_Reginfo c ,ES_ManageUser m ";
                    string conlumnlist = "c.ES_Reginfo_ID";
                    string tuijian = "c.ES_Reginfo_ID";
                    bool realpage = false;
                    string tableid = "c";
                    string mywhere = "c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ManageUser_ID=m.ManageUser_ID ";
                    // yname is a manager ID; being an int, it is concatenated into the SQL as a
                    // number.
                    if (yname != 0)
                    {
                        mywhere = mywhere + " and c.ES_Reginfo_ManageUser_ID=" + yname + "";
                    }
                    // Single quotes are doubled to keep the literal intact. The title is matched
                    // as a substring with LIKE, so a % or _ typed in the title also acts as a
                    // wildcard.
                    if (title != "")
                    {

                        mywhere = mywhere + " and c.ES_Reginfo_CompName like '%" + title.Replace("'", "''") + "%' ";
                    }
                    if (liushui != "")
                    {

                        // The serial number is an exact match, not a substring match.
                        mywhere = mywhere + " and c.ES_Reginfo_SerialNum='" + (liushui == null ? null : liushui.Replace("'", "''")) + "'";
                    }
                    // Each flag filter is added only when its value differs from its no-filter
                    // default.
                    if (rewinfo != 3)
                    {
                        mywhere = mywhere + " and ES_Reginfo_Review=" + rewinfo + "";
                    }
                    if (payinfo != 4)
                    {
                        mywhere = mywhere + " and ES_Reginfo_MoneyFlag=" + payinfo + "";
                    }
                    if (certype != 2)
                    {
                        mywhere = mywhere + " and ES_Reginfo_TestifyFlag=" + certype + "";
                    }
                    // Both dates are needed; a lone start or end date adds no condition. Both
                    // sides are compared as SQL Server style-23 yyyy-mm-dd text, so each bound
                    // includes its whole day.
                    if (stardate != "" && enddate != "")
                    {

                        mywhere = mywhere + " and (CONVERT(varchar(100), c.ES_Reginfo_SubDate,23) >=  CONVERT(varchar(100), '" + (stardate == null ? null : stardate.Replace("'", "''")) + "',23)) ";
                        mywhere = mywhere + " and (CONVERT(varchar(100), c.ES_Reginfo_SubDate,23) <=  CONVERT(varchar(100), '" + (enddate == null ? null : enddate.Replace("'", "''")) + "',23)) ";

                    }

                    string sql = oa_manage.DBUtility.page.GetPage(perpage, stpage, selectlist, tablelist, conlumnlist, tuijian, realpage, mywhere, tableid);
                    //返回结果集
                    DataSet reginfo = bll.GetSqlList(sql);
                    dt = reginfo.Tables[0];
                    // Same date-only SubDate column as in GetInfoList, so both paths give the grid
                    // the same formatted date.
                    dt.Columns.Add("SubDate", typeof(string));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["SubDate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
                    }
                    string config = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
                    Response.Write(config);
                }
            }
        }
        catch (Exception ex)
        {
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);

        }

    }
}
