/*
 * Serves the registration list as plain text to script callers in two steps. When the posted
 * current value is 0, it writes only the matching row count; otherwise it writes one page of rows
 * as JSON. Page_Load checks the session and loads the user's allowed registration types through
 * GetUserPageRole. It then dispatches on the type query value: all runs GetInfoList without
 * filters, and find runs FindInfoList. Both build a paged SQL statement through page.GetPage,
 * limited to rows with Delfag 1 and an allowed type, add a SubDate column formatted yyyy-MM-dd,
 * and serialize the table with DateTableToJson. Errors redirect to the message page with the
 * exception text.
 */
using System; 
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using oa_manage.BLL;
using oa_manage.Model;


public partial class managecp_SelReviewSoftInfoListJosn : System.Web.UI.Page
{
    oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
    oa_manage.Model.ES_Company_Reginfo regmol = new oa_manage.Model.ES_Company_Reginfo();
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    DataTable dt = new DataTable();
    /// <summary>
    /// Text from ManageRole_PagePermissions that is placed inside an SQL IN list, so it must be a
    /// comma-separated list of type values.
    /// </summary>
    public string pagetyperole = "";
    int userid;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            string type = Request.QueryString["type"];
            pagetyperole = GetUserPageRole(Session["username"].ToString(),1);
            // Any other type value writes nothing to the response.
            if (type == "all")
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
            int current = Convert.ToInt32(Request.Form["current"]);
            int perPage = Convert.ToInt32(Request.Form["perPage"]);
            // Count step. A missing current form value also converts to 0 and lands here.
            if (current == 0)
            {
                string typename = "";
                string liushui = "";
                // These are the any values that FindInfoList also treats as no filter: fee 2,
                // review 3, state 10, user 0 and empty text.
                int payinfo = 2;
                int rewinfo = 3;
                int stateflag = 10;
                int yname = 0;
                string cerdate = "";
                string getcerdate = "";
                DataSet ds = bll.FindByInfoByTijiao(typename, liushui, yname, rewinfo, payinfo, stateflag, pagetyperole, cerdate, getcerdate);
                dt = ds.Tables[0];
                // Only the row count of the unfiltered result is written.
                Response.Write(dt.Rows.Count);
            }
            else
            {
                dt = new DataTable();
                int startIndex = 0;
                // Start index for GetPage: page 1 gives 1, and page n gives (n−1)×perPage. With
                // perPage 20, page 2 gives 20 and page 3 gives 40.
                if (current == 1)
                {
                    startIndex = current;
                }
                else
                {
                    startIndex = (current) * perPage - perPage;
                }
                // Fields come from the registration table joined to the manager table on
                // ES_Reginfo_ManageUser_ID. Rows are ordered by ES_Reginfo_ID ascending.
                string strFields = "c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_Review,m.ManageUser_ChinaName,c.ES_Reginfo_TestifyFlag ";
                String strTables = "ES_Company_Reginfo c,ES_ManageUser m";
                String PK = "c.ES_Reginfo_ID";
                String sort = "c.ES_Reginfo_ID";
                bool desc = false;
                String pageflag = "c";
                String strWhere = "c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ManageUser_ID=m.ManageUser_ID and c.ES_Reginfo_Type in (" + pagetyperole + ")";
                if (userid != 0)
                {
                    strWhere = strWhere + " and m.ManageUser_ID=" + userid + "";
                }
                String sql = oa_manage.DBUtility.page.GetPage(perPage, startIndex, strFields, strTables, PK, sort, desc, strWhere, pageflag);
                DataSet ds = bll.GetSqlList(sql);
                dt = new DataTable();
                dt = ds.Tables[0];
                dt.Columns.Add("SubDate", typeof(string));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // SubDate holds the submit date as yyyy-MM-dd text for the JSON output.
                    dt.Rows[i]["SubDate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
                }
                string json = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
                Response.Write(json);
            }
        }
        catch (Exception ex)
        {
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }

    /// <summary>
    /// The count step reads the filters from posted form fields. The page step reads the same
    /// filters from query values prefixed with u, so callers must send them both ways.
    /// </summary>
    public void FindInfoList()
    {
        try
        {
            int current = Convert.ToInt32(Request.Form["current"]);
            int perPage = Convert.ToInt32(Request.Form["perPage"]);
            if (current == 0)
            {
                dt = new DataTable();
                // title is URL-decoded and then trimmed; liushui is used as posted.
                string title = HttpUtility.UrlDecode(Request.Form["title"]).Trim();
                string liushui = Request.Form["liushui"];
                int rewinfo = Convert.ToInt32(Request.Form["rewinfo"]);
                int feeflg = Convert.ToInt32(Request.Form["feeflg"]);
                int stateflag = Convert.ToInt32(Request.Form["stateflag"]);
                int yname = Convert.ToInt32(Request.Form["yname"]);
                // When every filter holds its any value, the request goes to GetInfoList, which
                // writes the unfiltered count.
                if (title == "" && liushui == "" && rewinfo == 3 && feeflg == 2 && yname == 0 && stateflag == 10)
                {
                    GetInfoList();
                }
                else
                {
                    string cerdate = "";
                    string getcerdate = "";
                    DataSet ds = bll.FindByInfoByTijiao(title, liushui, yname, rewinfo, feeflg, stateflag, pagetyperole, cerdate, getcerdate);
                    dt = ds.Tables[0];
                    Response.Write(dt.Rows.Count);
                }
            }
            else
            {
                dt = new DataTable();
                string title = HttpUtility.UrlDecode(Request.QueryString["utitle"]).Trim();
                string liushui = Request.QueryString["uliushui"];
                int rewinfo = Convert.ToInt32(Request.QueryString["urewinfo"]);
                int feeflg = Convert.ToInt32(Request.QueryString["ufeeflg"]);
                int stateflag = Convert.ToInt32(Request.QueryString["ustateflag"]);
                int yname = Convert.ToInt32(Request.QueryString["uyname"]);
                if (title == "" && liushui == "" && rewinfo == 3 && feeflg == 2 && yname == 0 && stateflag == 10)
                {
                    // GetInfoList reads current and perPage from the form again and returns the
                    // unfiltered page for that number.
                    GetInfoList();
                }
                else
                {
                    dt = new DataTable();
                    int startIndex = 0;
                    if (current == 1)
                    {
                        // Same start index rule as GetInfoList: page 1 gives 1, and page n gives
                        // (n−1)×perPage.
                        startIndex = current;
                    }
                    else
                    {
                        startIndex = (current) * perPage - perPage;
                    }
                    // Adds ES_Reginfo_OffsetFlag to the fields. This list is ordered by submit
                    // date ascending, and that date is also the paging key.
                    string strFields = "c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_Review,m.ManageUser_ChinaName,c.ES_Reginfo_OffsetFlag,c.ES_Reginfo_TestifyFlag ";
                    String strTables = "ES_Company_Reginfo c,ES_ManageUser m";
                    String PK = "c.ES_Reginfo_SubDate";
                    String sort = "c.ES_Reginfo_SubDate";
                    bool desc = false;
                    String pageflag = "c";
                    String strWhere = "c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ManageUser_ID=m.ManageUser_ID and c.ES_Reginfo_Type in (" + pagetyperole + ")";
                    // Each filter narrows the WHERE clause only when it differs from its any
                    // value: yname 0, empty title or serial, review 3, fee 2, state 10.
                    if (yname != 0)
                    {
                        strWhere = strWhere + " and c.ES_Reginfo_ManageUser_ID=" + yname + "";
                    }
                    if (title != "")
                    {
                        // Company name is matched as a substring, with quotes doubled. For
                        // example, A'B becomes LIKE '%A''B%'.
                        strWhere = strWhere + " and c.ES_Reginfo_CompName like '%" + title.Replace("'", "''") + "%' ";
                    }
                    if (liushui != "")
                    {
                        // The serial number must match exactly, with quotes doubled.
                        strWhere = strWhere + " and c.ES_Reginfo_SerialNum='" + (liushui == null ? null : liushui.Replace("'", "''")) + "'";
                    }
                    if (rewinfo != 3)
                    {
                        strWhere = strWhere + " and ES_Reginfo_Review=" + rewinfo + "";
                    }
                    if (feeflg != 2)
                    {
                        strWhere = strWhere + " and ES_Reginfo_OffsetFlag=" + feeflg + "";
                    }
                    if (stateflag != 10)
                    {
                        strWhere = strWhere + " and ES_Reginfo_TestifyFlag=" + stateflag + "";
                    }
                    String sql = oa_manage.DBUtility.page.GetPage(perPage, startIndex, strFields, strTables, PK, sort, desc, strWhere, pageflag);
                    DataSet ds = bll.GetSqlList(sql);
                    dt = ds.Tables[0];
                    dt.Columns.Add("SubDate", typeof(string));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["SubDate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
                    }
                    string json = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
                    Response.Write(json);
                }
            }
        }
        catch (Exception ex)
        {
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }
    /// <summary>
    /// Returns the ManageRole_PagePermissions text from the first row found for the user and page
    /// type; an empty result throws.
    /// </summary>
    public string GetUserPageRole(string username, int pagetype)
    {
        oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
        DataSet ds = userbll.GetUserRoleIdByPageType(username, pagetype);
        string role = ds.Tables[0].Rows[0]["ManageRole_PagePermissions"].ToString();
        return role;
    }
}
