/*
 * Serves a paged list of registration records that have a payment finish date, as plain-text
 * counts and JSON, to a client that calls it with type=find. Page_Load checks the session and page
 * permission, then hands off to FindInfoList. FindInfoList either counts matching rows (page 0) or
 * builds a filtered, paged SQL query. When every filter is at its default it defers to
 * GetInfoList, which does the same without filters. Both paged branches add yyyy-MM-dd string
 * copies of the date columns before serializing the shared DataTable field dt.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using oa_manage.DBUtility;
using oa_manage.BLL;
using oa_manage.Model;


public partial class financemanage_FinanceSelectInfoListJosn : System.Web.UI.Page
{
    oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
    oa_manage.Model.ES_Company_Reginfo regmol = new oa_manage.Model.ES_Company_Reginfo();
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    /// <summary>
    /// Shared result table; each branch replaces it before filling it, so nothing carries over
    /// between calls within a request.
    /// </summary>
    DataTable dt = new DataTable();
    UserModelRole umr = new UserModelRole();
    /// <summary>
    /// Only read in GetInfoList, where a nonzero value limits rows to that manager; no assignment
    /// appears on this page.
    /// </summary>
    int userid;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Work is done only on the first request, not on postbacks, so every list or count call
        // must arrive as a fresh request.
        if (!IsPostBack)
        {             //记录登录状态
            if (Session["username"] == null)
            {
                // The redirect is applied to the parent window, so a page loaded in a frame sends
                // the whole window to the login page.
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            // A permission value of 0 for this script and user means no access; any other value
            // lets the request continue.
            int perm = umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString());
            if (perm == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }
            // Without type=find nothing is written back, so the response is empty.
            string no = Request.QueryString["type"];
            if (no == "find")
            {
                FindInfoList();
            }

        }

    }
    //获取信息列表
    public void GetInfoList()
    {
        // Any failure, including an unparsable page number or date, redirects to the message page
        // with the exception text; passing false does not end the response at once.
        try
        {
            dt = new DataTable();
            // A current value of 0 (or a missing one, which converts to 0) asks for the total
            // count instead of a page of rows.
            int pageindex = Convert.ToInt32(Request.Form["current"]);//当前第几页
            int rn = Convert.ToInt32(Request.Form["perPage"]);//每页显示多少条记录

            if (pageindex == 0)
            {
                // The count comes from GetListsoftInfo, a separate query from the paged one built
                // below.
                DataSet ds = bll.GetListsoftInfo();
                dt = ds.Tables[0];
                int count = dt.Rows.Count;
                Response.Write(count.ToString());
            }
            else
            {
                dt = new DataTable();
                int rowbegin = 0;//开始行
                // Page 1 passes 1 as the start row; later pages pass (pageindex - 1) * rn, e.g.
                // page 3 with 10 per page gives 20.
                if (pageindex == 1)
                { rowbegin = pageindex; }
                else
                {
                    rowbegin = pageindex * rn - rn;
                }
                    string selects = "c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate," +
               "c.ES_Reginfo_Review,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_TestifyFlag,p.ES_Payinfo_FinishDate,m.ManageUser_ChinaName,c.ES_Reginfo_GetCerDate ";

                    string tables = "ES_Company_Reginfo c,ES_Company_Payinfo p,ES_ManageUser m";

                    string id = "p.ES_Payinfo_FinishDate";

                    string sort = "p.ES_Payinfo_FinishDate";

                    bool position = false;//false是顺序，true是倒序
                    string tablename = "p";
                    // Joins registration, payment and manager rows, keeps only rows with Delfag 1
                    // and a non-empty payment finish date.
                    string strwhere1 = "c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ID=p.ES_Company_Reginfo_ID and c.ES_Reginfo_ManageUser_ID=m.ManageUser_ID and p.ES_Payinfo_FinishDate!=''";

                    if (userid != 0)
                    {
                        strwhere1 = strwhere1 + " and m.ManageUser_ID=" + userid + "";
                    }

                    // GetPage receives the column list, tables, key, ascending sort on finish date
                    // and filter, and returns the SQL for one page.
                    string cmdstr = oa_manage.DBUtility.page.GetPage(rn, rowbegin, selects, tables, id, sort, position, strwhere1, tablename);//取得要执行的命令

                    DataSet ds = bll.GetSqlList(cmdstr);
                    dt = new DataTable();
                    dt = ds.Tables[0];
                    // String columns hold the dates trimmed to yyyy-MM-dd, so the JSON carries
                    // only the date part.
                    dt.Columns.Add("SubDate", typeof(string));
                    dt.Columns.Add("FinishDate", typeof(string));
                    dt.Columns.Add("GetCerdate", typeof(string));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {

                        dt.Rows[i]["SubDate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
                        dt.Rows[i]["FinishDate"] = Convert.ToDateTime(dt.Rows[i]["ES_Payinfo_FinishDate"]).ToString("yyyy-MM-dd");
                        // An empty certificate date leaves GetCerdate unset rather than failing
                        // the conversion.
                        if (dt.Rows[i]["ES_Reginfo_GetCerDate"].ToString() != "")
                        {
                            dt.Rows[i]["GetCerdate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_GetCerDate"]).ToString("yyyy-MM-dd");
                        }
                       
                    }
                    string josnStr = DateToJosn.DateTableToJson(dt);
                    Response.Write(josnStr);
                }
               
            
        }
        catch (System.Exception e)
        { Response.Redirect("../Message.aspx?message=" + e.Message + "！&z=no", false); }
    }


    //查询信息
    //获取前台传过来的数据
    public void FindInfoList()
    {
        // Errors are handled the same way as in GetInfoList: a redirect to the message page with
        // the exception text.
        try
        {
            int pageindex = Convert.ToInt32(Request.Form["current"]);//当前第几页
            int rn = Convert.ToInt32(Request.Form["perPage"]);//每页显示多少条记录
            // Page 0 reads the filters from the posted form; later pages read the same filters
            // from u-prefixed query-string keys.
            if (pageindex == 0)
            {
                dt = new DataTable();
                string title = HttpUtility.UrlDecode(Request.Form["title"]).Trim();
                string liushui = Request.Form["liushui"];
                int rewinfo = Convert.ToInt32(Request.Form["rewinfo"]);
                // Money and certificate flags are fixed at their "any" values here, so only the
                // other fields decide whether a search is the default one.
                int money = 4;
                int zhengshu = 2;
                string stardate = Request.Form["stardate"];
                string enddate = Request.Form["enddate"];
                int yname = Convert.ToInt32(Request.Form["yname"]);


                // All-default filters count as "show everything"; GetInfoList then reads current
                // and perPage from the form itself and writes the unfiltered count.
                if (title == "" && liushui == "" && rewinfo == 3 && money == 4 && zhengshu == 2 && stardate == "" && enddate == "" && yname ==0)
                {
                    //参数都置为初次查询时候的默认值，则转为查询所有
                    GetInfoList();
                }
                else
                {
                    // Only the number of matching rows is written, which the client uses before
                    // requesting pages.
                    DataSet ds = bll.FinanceFindByInfo(title, liushui, yname, rewinfo, money, zhengshu, stardate, enddate);
                    dt = ds.Tables[0];
                    Response.Write(dt.Rows.Count);
                }

            }
            else
            {
                dt = new DataTable();
                // Trimming happens after URL decoding, so encoded spaces around the title are also
                // removed.
                string utitle = HttpUtility.UrlDecode(Request.QueryString["utitle"]).Trim();
                string uliushui = Request.QueryString["uliushui"];
                int urewinfo = Convert.ToInt32(Request.QueryString["urewinfo"]);
                int umoney = 4;
                int uzhengshu = 2;
                string ustardate = Request.QueryString["ustardate"];
                string uenddate = Request.QueryString["uenddate"];
                int uyname = Convert.ToInt32(Request.QueryString["uyname"]);

                // The same default test as for page 0, so an unfiltered search pages through
                // GetInfoList's query instead.
                if (utitle == "" && uliushui == "" && urewinfo == 3 && umoney == 4 && uzhengshu == 2 && ustardate == "" && uenddate == "" && uyname==0)
                {
                    //参数都置为初次查询时候的默认值，则转为查询所有
                    GetInfoList();
                }
                else
                {
                dt = new DataTable();
                int rowbegin = 0;//开始行
                // Same start-row rule as GetInfoList: page 1 passes 1, page n passes (n - 1) * rn.
                if (pageindex == 1)
                { rowbegin = pageindex; }
                else
                {
                    rowbegin = pageindex * rn - rn;
                }
               
                    string selects = "c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate," +
               "c.ES_Reginfo_Review,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_TestifyFlag,m.ManageUser_ChinaName,p.ES_Payinfo_FinishDate,t.ES_RegCont_Name,s.SpeedReg_Name"+
               ",c.ES_Reginfo_GovPrice,p.ES_Reginfo_TotalPrice,p.ES_Payinfo_ProfitTotal,c.ES_Reginfo_GetCerDate ";

                    string tables = "ES_Company_Reginfo c,ES_ManageUser m,ES_Company_Payinfo p,ES_RegCont t,ES_SpeedReg s  ";

                    string id = "p.ES_Payinfo_FinishDate";

                    string sort = "p.ES_Payinfo_FinishDate";

                    bool position = false;//false是顺序，true是倒序

                    string tablename = "p";
                    

                    // Adds the registration-type and speed tables so their names, prices and
                    // profit can be returned alongside each row.
                    string strwhere1 = "c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ManageUser_ID=m.ManageUser_ID and c.ES_Reginfo_ID=p.ES_Company_Reginfo_ID and p.ES_Payinfo_FinishDate!='' ";
                    strwhere1 = strwhere1+"and t.ES_RegCont_ID=c.ES_Reginfo_RegType and s.SpeedReg_ID=c.ES_Reginfo_WorkingDate ";
                    if (uyname != 0)
                    {
                        strwhere1 = strwhere1 + " and c.ES_Reginfo_ManageUser_ID=" + uyname + "";
                    }
                    if (utitle != "")
                    {
                        // The company name is matched anywhere in the field; single quotes are
                        // doubled so they stay inside the SQL string literal.
                        strwhere1 = strwhere1 + " and c.ES_Reginfo_CompName like '%" + utitle.Replace("'", "''") + "%' ";
                    }

                    if (uliushui != "")
                    {
                        strwhere1 = strwhere1 + " and c.ES_Reginfo_SerialNum='" + (uliushui == null ? null : uliushui.Replace("'", "''")) + "'";
                    }

                    // A review value of 3 means "any"; other values must match the Review column
                    // exactly.
                    if (urewinfo != 3)
                    {
                        strwhere1 = strwhere1 + " and c.ES_Reginfo_Review=" + urewinfo + "";
                    }
                    if (umoney != 4)
                    {
                        strwhere1 = strwhere1 + " and c.ES_Reginfo_MoneyFlag=" + umoney + "";
                    }

                    if (uzhengshu != 2)
                    {
                        strwhere1 = strwhere1 + " and c.ES_Reginfo_TestifyFlag=" + uzhengshu + "";
                    }

                    // Both dates must be given for the range to apply. Style 23 turns each side
                    // into yyyy-mm-dd text, so the bounds include whole days, e.g. 2020-01-01 to
                    // 2020-01-31 covers January.
                    if (ustardate != "" & uenddate != "")
                    {
                        strwhere1 = strwhere1 + " and (CONVERT(varchar(100), p.ES_Payinfo_FinishDate,23) >=  CONVERT(varchar(100), '" + (ustardate == null ? null : ustardate.Replace("'", "''")) + "',23)) ";
                        strwhere1 = strwhere1 + " and (CONVERT(varchar(100), p.ES_Payinfo_FinishDate,23) <=  CONVERT(varchar(100), '" + (uenddate == null ? null : uenddate.Replace("'", "''")) + "',23)) ";
                    }

                    string cmdstr = oa_manage.DBUtility.page.GetPage(rn, rowbegin, selects, tables, id, sort, position, strwhere1, tablename);//取得要执行的命令

                    // The table returned by GetSqlList becomes dt, then gets the same three
                    // date-string columns as in GetInfoList.
                    DataSet ds = bll.GetSqlList(cmdstr);
                    dt = ds.Tables[0];
                    dt.Columns.Add("SubDate", typeof(string));
                    dt.Columns.Add("FinishDate", typeof(string));
                    dt.Columns.Add("GetCerdate", typeof(string));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {

                        dt.Rows[i]["SubDate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
                        dt.Rows[i]["FinishDate"] = Convert.ToDateTime(dt.Rows[i]["ES_Payinfo_FinishDate"]).ToString("yyyy-MM-dd");
                        if (dt.Rows[i]["ES_Reginfo_GetCerDate"].ToString() != "")
                        {
                            dt.Rows[i]["GetCerdate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_GetCerDate"]).ToString("yyyy-MM-dd");
                        }
                    }
                    string josnStr = DateToJosn.DateTableToJson(dt);
                    Response.Write(josnStr);
                }
            }
        }
        catch (System.Exception e)
        { Response.Redirect("../Message.aspx?message=" + e.Message + "！&z=no", false); }


    }
}
