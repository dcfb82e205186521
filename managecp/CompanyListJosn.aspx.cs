/*
 * Answers the customer list page's background requests, with the query-string value "type"
 * choosing one handler. Page_Load checks the session, turns the session username into the userid
 * field and checks permissions before any handler runs, so every handler that filters by owner
 * depends on that order. The list and search handlers work in two calls: a request with current 0
 * writes only a row count, and any other value writes one page of rows as JSON. The batch handlers
 * and the reorder handler write a plain number back, and the list, search and batch handlers
 * redirect to Message.aspx on an exception.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using oa_manage.BLL;
using oa_manage.DBUtility;
public partial class managecp_CompanyListJosn : System.Web.UI.Page
{
    ES_Company bll = new ES_Company();
    ES_ManageUser userbll = new ES_ManageUser();
    /// <summary>
    /// Scratch table that each handler replaces; no data is carried between requests.
    /// </summary>
    private DataTable dt = new DataTable();
    /// <summary>
    /// Filled in Page_Load from ManageUser_ID; the list, search and verify handlers use it.
    /// </summary>
    private int userid;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The redirect is written as script that sets parent.location, so it takes effect when the
        // page is loaded inside a frame.
        if (Session["username"] == null) { Response.Write("<script>parent.location.href='../login.aspx';</script>"); return; }

        string type = Request.QueryString["type"];
        DataSet muds = userbll.GetUserInfoByUserName(Session["username"].ToString());
        // Takes the first matching user row, so a username with no row throws here before any
        // handler runs.
        userid = int.Parse(muds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
        //查重名(type=check)由添加客户页调用，其余操作需有客户列表权限
        if (type != "check" && new UserModelRole().GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString()) == 0)
        {
            Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
            Response.Write("<script>parent.location.href='../index.aspx';</script>");
            return;
        }
        // Each test is separate, but type holds a single value, so at most one handler runs. An
        // unknown or missing type writes nothing.
        if (type == "all")
        {
            GetInfoList();
        }
        if (type == "find")
        {
            FindInfoList();
        }
        if (type == "delmore")
        {
            DelMore();
        }
        if (type == "yanmore")
        {
            YanMore();
        }
        if (type == "check")
        {
            CheckExit();
        }
        if (type == "baidu")
        {
            GetBaiduKeyWord();
        }
        if (type == "uprec")
        {
            // Convert.ToInt32 turns a missing compid into 0 rather than throwing.
            int compid = Convert.ToInt32(Request.QueryString["compid"]);
            UpCompRecordByid(compid);
        }
       
    }
    //显示商家客户列表
    public void GetInfoList()
    {
        try
        {

            dt = new DataTable();
            // A missing current field converts to 0 and takes the count branch.
            int current = Convert.ToInt32(Request.Form["current"]);
            int perpage = Convert.ToInt32(Request.Form["perPage"]);
            if (current == 0)
            {
                DataSet ds = bll.GetListByUserID(userid);
                dt = ds.Tables[0];
                int count = dt.Rows.Count;
                Response.Write(count.ToString());
            }
            else
            {
                dt = new DataTable();
                int start = 0;
                // Gives the row offset passed to the paging query. For example, current 1 gives 1,
                // and current 3 with perPage 10 gives 3*10-10 = 20.
                if (current == 1)
                {
                    start = current;
                }
                else
                {
                    start = current * perpage - perpage;
                }
                string fldlist = "c.Company_ID,c.Company_Name,c.Company_Type,c.Company_AddTime,c.Company_verifyType,c.Company_Reorder ";
                string tablelist = "ES_Company c,ES_ManageUser m";
                string orderfld = "c.Company_Reorder";
                string keyfld = "c.Company_Reorder";
                string pagefld = "c.Company_Reorder";
                bool pasc = false;
                string tname = "c";
                // Limits rows to companies with Company_Delflag 1 that belong to the logged-in
                // user, joined through ES_ManageUser.
                string querystring = " c.Company_Delflag=1 and c.ManageUser_ID=m.ManageUser_ID and m.ManageUser_ID=" + userid + "";
                String strSQL = page.GetPageByDate(perpage, start, fldlist, tablelist, orderfld, keyfld, pasc, querystring, tname, pagefld);
                DataSet ds = bll.GetSqlList(strSQL);
                dt = new DataTable();
                dt = ds.Tables[0];
                // Both columns are added after the query, so the JSON carries a date string
                // without time and a count beside the raw fields.
                dt.Columns.Add("AddTime", typeof(string));
                dt.Columns.Add("regcount", typeof(int));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["AddTime"] = Convert.ToDateTime(dt.Rows[i]["Company_AddTime"]).ToString("yyyy-MM-dd");
                    ES_Company_Reginfo CR = new ES_Company_Reginfo();
                    // Runs one count query per row, counting the records whose ES_Payinfo_CustomID
                    // equals that company's id.
                    dt.Rows[i]["regcount"] = CR.GetRecordCount("ES_Payinfo_CustomID=" + dt.Rows[i]["Company_ID"] + "");
                }
                String strJosn = DateToJosn.DateTableToJson(dt);
                Response.Write(strJosn);
            }
        }
        catch (Exception ex)
        {
            // Passing false to Redirect leaves the response open instead of ending it with a
            // ThreadAbortException.
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }
    //搜索客户
    public void FindInfoList()
    {
        try
        {
            int current = Convert.ToInt32(Request.Form["current"]);
            int perpage = Convert.ToInt32(Request.Form["perPage"]);
            if (current == 0)
            {
                dt = new DataTable();
                // The count call reads the name from the form field title, while the page call
                // reads utitle from the query string. A missing value makes Trim throw, which ends
                // in the redirect.
                string camname = System.Web.HttpUtility.UrlDecode(Request.Form["title"]).Trim();
                string btime = "";
                string etime = "";

                DataSet ds = bll.FindByInfo(camname, userid, btime, etime);
                dt = ds.Tables[0];
                Response.Write(dt.Rows.Count);
            }
            else
            {

                dt = new DataTable();
                string fcamname = System.Web.HttpUtility.UrlDecode(Request.QueryString["utitle"]).Trim();
                dt = new DataTable();
                int start = 0;
                if (current == 1)
                {
                    start = current;
                }
                else
                {
                    start = current * perpage - perpage;
                }
                string fldlist = "c.Company_ID,c.Company_Name,c.Company_Type,c.Company_AddTime,c.Company_verifyType ";
                string tablelist = "ES_Company c,ES_ManageUser m";
                string orderfld = "c.Company_ID";
                string keyfld = "c.Company_ID";
                bool pasc = false;
                string tname = "c";
                string querystring = "c.Company_Delflag=1 and c.ManageUser_ID=m.ManageUser_ID and m.ManageUser_ID=" + userid + " ";
                // An empty name leaves the filter as owner only, so the search then pages through
                // all of the user's companies.
                if (fcamname != "")
                {
                    // Single quotes are doubled so the name stays inside the LIKE literal.
                    querystring = querystring + " and c.Company_Name like '%" + fcamname.Replace("'", "''") + "%' ";
                }
                // Search pages are ordered by Company_ID through GetPage, while the plain list
                // uses Company_Reorder and GetPageByDate.
                String strSQL = page.GetPage(perpage, start, fldlist, tablelist, orderfld, keyfld, pasc, querystring, tname);
                DataSet ds = bll.GetSqlList(strSQL);
                dt = ds.Tables[0];
                dt.Columns.Add("AddTime", typeof(string));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["AddTime"] = Convert.ToDateTime(dt.Rows[i]["Company_AddTime"]).ToString("yyyy-MM-dd");
                }
                String strJosn = DateToJosn.DateTableToJson(dt);
                Response.Write(strJosn);
            }
        }
        catch (Exception ex)
        {
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }
    //删除多个客户
    public void DelMore()
    {
        try
        {
            string ids = Request.Form["ids"];
            string allids = ids;
            // ids is a comma-separated list such as "4,9,12". A part that is not a number throws
            // partway through the loop, and the deletes already done remain.
            string[] IdArr = allids.Split(',');
            for (int i = 0; i < IdArr.Length; i++)
            {
                bll.Delete(Convert.ToInt32(IdArr[i]));
            }
            // The count written back comes from GetList with an empty filter, not from this user's
            // list.
            DataSet ds = bll.GetList("");
            dt = ds.Tables[0];
            int count = dt.Rows.Count;
            Response.Write(count.ToString());
        }
        catch (Exception ex)
        {
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }
    //验证批量客户
    public void YanMore()
    {
        try
        {
            string ids = Request.Form["ids"];
            string allids = ids;
            string[] IdArr = allids.Split(',');
            for (int i = 0; i < IdArr.Length; i++)
            {
                // Passes the current userid with each id.
                bll.YanMore(Convert.ToInt32(IdArr[i]), userid);
            }
            DataSet ds = bll.GetList("");
            dt = ds.Tables[0];
            int count = dt.Rows.Count;
            Response.Write(count.ToString());
        }
        catch (Exception ex)
        {
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }
    //验证是否已存在
    public void CheckExit()
    {
        // This method has no try block, so a failing lookup is not turned into a redirect.
        string cname = Request.QueryString["cname"];
        int flag = 0;
        DataSet ds = bll.CheckExitByName(System.Web.HttpUtility.UrlDecode(cname));
        // Writes 1 if any company with the decoded name exists and 0 otherwise.
        if (ds.Tables[0].Rows.Count > 0)
        {
            flag = 1;
        }
        Response.Write(flag);
    }
    //挖客户关键词替换
    public void GetBaiduKeyWord()
    {
        string key = System.Web.HttpUtility.UrlDecode(Request.Form["keyword"]);
        // The decoded keyword is echoed back as plain text, and nosniff stops the browser from
        // treating it as HTML.
        Response.ContentType = "text/plain";
        Response.AddHeader("X-Content-Type-Options", "nosniff");
        Response.Write(key);
    }
    //修改排序
    public void UpCompRecordByid(int compid)
    {
        ES_Company compbll = new ES_Company();
        // Asks for one row ordered by Company_Reorder descending, which gives the current highest
        // order value. An empty table makes the Rows[0] read throw.
        DataSet ds = compbll.GetList(1, "", "Company_Reorder desc");
        dt = new DataTable();
        dt = ds.Tables[0];
        int maxorder = Convert.ToInt32(dt.Rows[0]["Company_Reorder"]);
        // For example, a highest value of 57 gives the chosen company 58, which puts it above
        // every other company in the Company_Reorder ordering that the list uses.
        int neworder = maxorder + 1;
        bool flag = compbll.UpCompRecord(neworder, compid);
        if (flag)
        {
            Response.Write("1");
        }
        else
        {
            Response.Write("0");
        }
    }
}
