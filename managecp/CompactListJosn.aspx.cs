/*
 * Returns contract records joined to their managing user, either as a plain total count or as one
 * JSON page. It serves the full list and a search by company name and contract serial number.
 * Page_Load checks the session and the page permission, loads the user's info by user name, then
 * runs GetInfoList for type all or FindInfoList for type find. Any other type writes nothing. Each
 * method writes the row count when current is 0 and the requested page otherwise, adding a
 * yyyy-MM-dd SignDate text column before serialising.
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
using oa_manage.DBUtility;
using oa_manage.BLL;
using oa_manage.Model;
using System.Data.SqlClient;



public partial class managecp_CompactListJosn : System.Web.UI.Page
{
    UserModelRole umr = new UserModelRole();
    oa_manage.BLL.ES_Compact bll = new oa_manage.BLL.ES_Compact();
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    DataTable dt = new DataTable();
    /// <summary>
    /// When greater than zero, both list methods restrict rows to contracts of that user. 0 lists
    /// the contracts of all users.
    /// </summary>
    private int userid;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            else
            {
                // Zero permission writes an alert and sends the parent frame back to the index
                // page.
                int perm = umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString());
                if (perm == 0)
                {
                    Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                    Response.Write("<script>parent.location.href='../index.aspx';</script>");
                    return;
                }
                string type = Request.QueryString["type"];
                DataSet ds1 = userbll.GetUserInfoByUserName(Session["username"].ToString());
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
    }
    //列表
    public void GetInfoList()
    {

        try
        {

            dt = new DataTable();
            int rowCurrent = Convert.ToInt32(Request.Form["current"]);
            int perpagenum = Convert.ToInt32(Request.Form["perPage"]);
            // A missing or zero current gets the count from GetListByUserID, which is passed the
            // same userid that filters the page query below.
            if (rowCurrent == 0)
            {
                DataSet ganc = bll.GetListByUserID(userid);
                dt = ganc.Tables[0];
                int all = dt.Rows.Count;
                Response.Write(all.ToString());
            }
            else
            {
                dt = new DataTable();
                int pageid = 0;
                if (rowCurrent == 1)
                {
                    pageid = rowCurrent;
                }
                else
                {
                    // Start value for GetPage: page 2 with 15 per page gives 2 * 15 - 15 = 15.
                    // Page 1 is passed as 1.
                    pageid = rowCurrent * perpagenum - perpagenum;
                }
                string sqlColumns = "c.ES_Compact_ID,c.ES_Compact_SerNum,c.ES_Compact_SignDate,c.ES_Compact_CompName,c.ES_Compact_Amount,c.ES_Compact_ReviewFlag,m.ManageUser_ChinaName ";
                string sqlTable = "ES_Compact c,ES_ManageUser m";
                string indexName = "c.ES_Compact_ID";
                string primaryKey = "c.ES_Compact_ID";
                bool desc = false;
                string tablename = "c";
                // Every contract is joined to its user through ES_Compact_UserID. No deleted-flag
                // condition is applied to contracts.
                string strWhere = "c.ES_Compact_UserID=m.ManageUser_ID ";
                if (userid > 0)
                {
                    strWhere += " and m.ManageUser_ID=" + userid + "";
                }


                string sql = page.GetPage(perpagenum, pageid, sqlColumns, sqlTable, indexName, primaryKey, desc, strWhere, tablename);
                DataSet tt = bll.GetSqlList(sql);
                dt = new DataTable();
                dt = tt.Tables[0];
                dt.Columns.Add("SignDate", typeof(string));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Converted for every row, so a null or unparseable sign date throws and is
                    // reported through the catch redirect.
                    dt.Rows[i]["SignDate"] = Convert.ToDateTime(dt.Rows[i]["ES_Compact_SignDate"]).ToString("yyyy-MM-dd");
                }
                //初始化一个JSON对象
                string st = DateToJosn.DateTableToJson(dt);
                Response.Write(st);
            }

        }
        catch (Exception ex)
        {
            // Errors redirect to the message page with the exception text. false keeps the request
            // from ending at this call.
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }
    //查找
    public void FindInfoList()
    {

        try
        {
            int rowCurrent = Convert.ToInt32(Request.Form["current"]);
            int perpagenum = Convert.ToInt32(Request.Form["perPage"]);
            if (rowCurrent == 0)
            {
                dt = new DataTable();
                // The count request reads title and cptnum from the posted form. The page request
                // reads utitle and ucptnum from the query string. An absent field makes Trim throw
                // on null, which ends in the catch redirect.
                string gname = HttpUtility.UrlDecode(Request.Form["title"]).Trim();
                string cptnum = HttpUtility.UrlDecode(Request.Form["cptnum"]).Trim();

                // The count comes from FindByInfo with the same user and criteria, while the page
                // uses the where clause built below. The two must select the same rows for the
                // totals to line up.
                DataSet ganc = bll.FindByInfo(userid, gname, cptnum);
                dt = ganc.Tables[0];
                Response.Write(dt.Rows.Count);
            }
            else
            {
                dt = new DataTable();
                string gname = HttpUtility.UrlDecode(Request.QueryString["utitle"]).Trim();
                string cptnum = HttpUtility.UrlDecode(Request.QueryString["ucptnum"]).Trim();


                dt = new DataTable();
                int pageid = 0;
                if (rowCurrent == 1)
                {
                    pageid = rowCurrent;
                }
                else
                {
                    // Same start value as in GetInfoList: current * perPage - perPage, with page 1
                    // passed as 1.
                    pageid = rowCurrent * perpagenum - perpagenum;
                }
                string sqlColumns = "c.ES_Compact_ID,c.ES_Compact_SerNum,c.ES_Compact_SignDate,c.ES_Compact_CompName,c.ES_Compact_Amount,c.ES_Compact_ReviewFlag,m.ManageUser_ChinaName  ";
                string sqlTable = "ES_Compact c,ES_ManageUser m";
                string indexName = "c.ES_Compact_ID";
                string primaryKey = "c.ES_Compact_ID";
                bool desc = false;
                string tablename = "c";
                string strWhere = "c.ES_Compact_UserID=m.ManageUser_ID ";
                // Blank criteria are not sent to GetInfoList. An empty name and number simply add
                // no condition, so this path then returns the full list.
                if (userid > 0)
                {
                    strWhere += " and m.ManageUser_ID=" + userid + "";
                }
                if (gname != "")
                {
                    // Both criteria are substring matches. EscapeSql doubles single quotes so each
                    // value stays inside its quoted literal.
                    strWhere += " and c.ES_Compact_CompName like '%" + EscapeSql(gname) + "%' ";
                }
                if (cptnum != "")
                {
                    strWhere += " and c.ES_Compact_SerNum  like '%" + EscapeSql(cptnum) + "%'";
                }

                string sql = page.GetPage(perpagenum, pageid, sqlColumns, sqlTable, indexName, primaryKey, desc, strWhere, tablename);

                DataSet tt = bll.GetSqlList(sql);
                dt = tt.Tables[0];
                dt.Columns.Add("SignDate", typeof(string));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["SignDate"] = Convert.ToDateTime(dt.Rows[i]["ES_Compact_SignDate"]).ToString("yyyy-MM-dd");
                }
                //初始化一个JSON对象
                string st = DateToJosn.DateTableToJson(dt);
                Response.Write(st);
            }

        }
        catch (Exception ex)
        {
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }

    }

    /// <summary>
    /// Returns null for null and otherwise doubles every single quote, so a'b becomes a''b.
    /// </summary>
    private static string EscapeSql(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }
}
