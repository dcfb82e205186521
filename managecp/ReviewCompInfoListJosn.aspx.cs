/*
 * Serves AJAX requests for a company review list, choosing one action from the "type" query value
 * and writing a plain count, a JSON table or a flag straight into the response. Page_Load checks
 * the session user and resolves it to a numeric manager id before dispatch, because the bulk
 * verify action passes that id on. The list and search actions work in two calls: current=0
 * returns the total row count, and any later page returns that page's rows as JSON. Bulk delete
 * and verify take a comma-separated id list and answer with a fresh row count. Errors in these
 * actions redirect to the shared message page.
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
using oa_manage;


public partial class managecp_ReviewCompInfoListJosn : System.Web.UI.Page
{
    /// <summary>
    /// Business-layer objects for companies and manager users; each request gets new instances,
    /// since they are instance fields of the page.
    /// </summary>
    oa_manage.BLL.ES_Company bll = new oa_manage.BLL.ES_Company();
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    /// <summary>
    /// Reused by every action as scratch space for the table that is counted or serialized.
    /// </summary>
    private DataTable dt = new DataTable();
    /// <summary>
    /// Filled in Page_Load before any action runs; YanMore depends on it being set first.
    /// </summary>
    private int userid;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first GET of a request does any work; a postback writes nothing.
        if (!IsPostBack)
        {
           
            if (Session["username"] == null)
            {
                // Without a logged-in user, a script sends the parent frame to the login page and
                // no action runs.
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;

            }
            string type = Request.QueryString["type"];
            DataSet muds = userbll.GetUserInfoByUserName(Session["username"].ToString());
            // Assumes the session user name matches at least one row; the first row's id is the
            // one used.
            userid = int.Parse(muds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
            // The type values are distinct, so at most one of these branches runs; an unknown or
            // missing type writes nothing.
            if (type == "all")
            {
                this.GetInfoList();
            }
            if (type == "find")
            {
                this.FindInfoList();
            }
            if (type == "delmore")
            {
                this.DelMore();
            }
            if (type == "yanmore")
            {
                this.YanMore();
            }
            if (type == "check")
            {
                this.CheckExit();
            }
            if (type == "baidu")
            {
                this.GetBaiduKeyWord();
            }
            
        }
    }
    #region 绑定企业信息
    public void GetInfoList()
    {
        try
        {
            dt = new DataTable();
            // A missing form value converts to 0, so an absent "current" is treated as the count
            // request.
            int page = Convert.ToInt32(Request.Form["current"]);
            int pagecount = Convert.ToInt32(Request.Form["perPage"]);
            if (page == 0)
            {
                 DataSet ds = bll.GetListByUserOfManage();
                dt = ds.Tables[0];
                int count = dt.Rows.Count;
                Response.Write(count);
                   
            }
            else
            {
                dt = new DataTable();
                int selpage = 0;
                // Offset passed to the paging helper: page 1 gives 1, and page 3 with perPage 10
                // gives 3*10-10 = 20.
                if (page == 1)
                {
                    selpage = page;
                }
                else
                {
                    selpage = page * pagecount - pagecount;
                }
                string fields = "c.Company_ID,c.Company_Name,c.Company_Type,c.Company_AddTime,c.Company_verifyType,m.ManageUser_ChinaName ";
                string tables = "ES_Company c,ES_ManageUser m";
                string docolumn = "c.Company_ID";
                string orderStr = "c.Company_ID";
                bool isdesc = false;
                string doname = "c";
                // Only rows with Company_Delflag=1 are listed, joined to their manager for the
                // ManageUser_ChinaName column.
                string strwhere = "c.Company_Delflag=1 and c.ManageUser_ID=m.ManageUser_ID";
                string sel = oa_manage.DBUtility.page.GetPage(pagecount, selpage, fields, tables, docolumn, orderStr, isdesc, strwhere, doname);
                DataSet ds = bll.GetSqlList(sel);
                dt = new DataTable();
                dt = ds.Tables[0];
                // Adds a date-only string copy of Company_AddTime in year-month-day form, so the
                // JSON carries a formatted date.
                dt.Columns.Add("AddTime", typeof(string));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["AddTime"] = Convert.ToDateTime(dt.Rows[i]["Company_AddTime"]).ToString("yyyy-MM-dd");

                }

                string str = DateToJosn.DateTableToJson(dt);
                Response.Write(str);
               

                   
            }           

        }
        catch (Exception ex)
        {
            // Passing false to Redirect lets the rest of the request finish instead of ending it
            // at once.
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }
    #endregion

    public void FindInfoList()
    {
        try
        {
            int page = Convert.ToInt32(Request.Form["current"]);
            int pagecount = Convert.ToInt32(Request.Form["perPage"]);
            if (page == 0)
            {
                dt = new DataTable();
                // The count request (page 0) reads its filters from the form, while the page
                // requests below read them from "utitle" and "uselname" in the query string, so
                // the client must send both forms of the filters.
                string title = HttpUtility.UrlDecode(Request.Form["title"]).Trim();
                int selname=0;
                if (Request.Form["selname"] != "")
                {
                       selname =Convert.ToInt32( Request.Form["selname"]);
                }               
                // With neither filter set, the unfiltered list handles the request; it reads the
                // same "current" value, so a count is still written.
                if (title == "" && selname==0)
                {
                    GetInfoList();
                }
                else
                {
                    string ctype = "";
                    string sourceuse = "";
                    // Empty strings for company type and source are passed, so only the name and
                    // manager filters take part in the count.
                    DataSet ds = bll.FindByInfo(title, selname, ctype, sourceuse);
                    dt = ds.Tables[0];
                    Response.Write(dt.Rows.Count);
                }
            }
            else
            {
                dt = new DataTable();
                string title = HttpUtility.UrlDecode(Request.QueryString["utitle"]).Trim();               
                int selname = 0;
                if (Request.QueryString["uselname"] != "")
                {
                    selname = Convert.ToInt32(Request.QueryString["uselname"]);
                }
                if (title == "" && selname == 0 )
                {
                    GetInfoList();
                }
                else
                {
                    dt = new DataTable();
                    int selpage = 0;
                    if (page == 1)
                    {
                        selpage = page;
                    }
                    else
                    {
                        selpage = page * pagecount - pagecount;
                    }
                    string fields = "c.Company_ID,c.Company_Name,c.Company_Type,c.Company_AddTime,c.Company_verifyType,m.ManageUser_ChinaName ";
                    string tables = "ES_Company c,ES_ManageUser m";
                    string docolumn = "c.Company_ID";
                    string orderStr = "c.Company_ID";
                    bool isdesc = false;
                    string doname = "c";
                    string strwhere = "c.Company_Delflag=1  and c.ManageUser_ID=m.ManageUser_ID";
                    if (title != "")
                    {
                        // Single quotes in the title are doubled before it is placed inside the
                        // LIKE pattern, so the string literal stays closed.
                        strwhere = strwhere + " and c.Company_Name like '%" + title.Replace("'", "''") + "%' ";
                    }
                    if (selname != 0)
                    {
                        // selname is an int here, so only a number can reach this part of the
                        // condition.
                        strwhere = strwhere + " and c.ManageUser_ID=" + selname + "";
                    }
                    string sel = oa_manage.DBUtility.page.GetPage(pagecount, selpage, fields, tables, docolumn, orderStr, isdesc, strwhere, doname);
                    DataSet ds = bll.GetSqlList(sel);
                    dt = ds.Tables[0];
                    dt.Columns.Add("AddTime", typeof(string));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["AddTime"] = Convert.ToDateTime(dt.Rows[i]["Company_AddTime"]).ToString("yyyy-MM-dd");
                    }

                    string str = DateToJosn.DateTableToJson(dt);
                    Response.Write(str);
                   
                }
            }

        }
        catch (Exception ex)
        {
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }

    }

    public void DelMore()
    {
        try
        {
            string id = Request.Form["ids"];
            // Each comma-separated piece must be a whole number; an empty piece, e.g. from a
            // trailing comma, throws at Convert.ToInt32, and the deletions before it are kept.
            string j=id;
            char[] split={','};
            string[] s=j.Split(split);
            for (int i = 0; i < s.Length; i++)
            {
                this.bll.Delete(Convert.ToInt32(s[i]));            
            }
            // The reply is the row count of GetList with an empty filter, which the client uses as
            // the new total.
            DataSet ds = bll.GetList("");
            dt = ds.Tables[0];
            int count = dt.Rows.Count;
            Response.Write(count);
        }
        catch (Exception ex)
        {
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }

    }

    public void YanMore()
    {
        try
        {
            string id = Request.Form["ids"];
            string j = id;
            char[] split = { ',' };
            string[] s = j.Split(split);
            for (int i = 0; i < s.Length; i++)
            {
                // Each company id is passed with the current manager id that Page_Load looked up.
                this.bll.YanMore(Convert.ToInt32(s[i]), userid);
            }
            DataSet ds = bll.GetList("");
            dt = ds.Tables[0];
            int count = dt.Rows.Count;
            Response.Write(count);
        }
        catch (Exception ex)
        {
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }

    }
    //检查企业名称是否存在
    public void CheckExit()
    {
        // The name arrives URL-encoded in the query string and is decoded before the lookup.
        string compname = Request.QueryString["cname"];
        int count = 0;
        DataSet ds = bll.CheckExitByName(HttpUtility.UrlDecode(compname));
        // Writes 1 when at least one matching company exists, otherwise 0.
        if (ds.Tables[0].Rows.Count > 0)
        {
            count = 1;
        }
        Response.Write(count);

    }

    public void GetBaiduKeyWord()
    {
        string keyword = System.Web.HttpUtility.UrlDecode(Request.Form["keyword"]);      
        // Echoes the decoded keyword back HTML-encoded, so characters such as < and & come back as
        // entities.
        Response.Write(HttpUtility.HtmlEncode(keyword));

    }
}
