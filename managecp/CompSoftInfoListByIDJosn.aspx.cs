/*
 * Answers AJAX requests for one company's registration records that belong to the logged-in user.
 * Page_Load finds the user id from the session user name, reads the company id from the query, and
 * dispatches on type "all" or "find". Each list method works in two modes: with form "current" at
 * 0 it writes only a row count as plain text; otherwise it writes one page of rows as JSON, built
 * with SQL from DBUtility.page.GetPage. FindInfoList falls back to GetInfoList when every filter
 * holds its no-filter value. Errors inside either method redirect to Message.aspx with the
 * exception text.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using oa_manage.BLL;
using oa_manage.Model;
using oa_manage.DBUtility;

public partial class managecp_CompSoftInfoListByIDJosn : System.Web.UI.Page
{
    /// <summary>
    /// Set in Page_Load before either list method runs; both methods put it into their SQL.
    /// </summary>
    private int userid;

    private oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
    private oa_manage.Model.ES_Company_Reginfo regmol = new oa_manage.Model.ES_Company_Reginfo();
    private oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    /// <summary>
    /// Shared working table, replaced on every query.
    /// </summary>
    private DataTable dt = new DataTable();
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            // Any type other than "all" or "find" writes nothing.
            string myType = Request.QueryString["type"];
            DataSet userds = userbll.GetUserInfoByUserName(Session["username"].ToString());
            userid = int.Parse(userds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
            // This runs outside the list methods' try blocks, so a missing or non-numeric id
            // throws from Page_Load itself.
            int compid = Convert.ToInt32(Request.QueryString["id"].ToString());
            if (myType == "all")
            {
                GetInfoList(compid);

            }
            if (myType == "find")
            {
                FindInfoList(compid);
            }
        }
    }
    public void GetInfoList(int compid)
    {
        try
        {
            dt = new DataTable();
            // Convert.ToInt32 turns a missing form value into 0, so a request without "current"
            // gets count mode.
            int current = Convert.ToInt32(Request.Form["current"]);
            int perPage = Convert.ToInt32(Request.Form["perPage"]);
            if (current == 0)
            {
                DataSet dstemp = bll.GetListByUserID(userid, compid);
                dt = dstemp.Tables[0];
                int pp = dt.Rows.Count;
                // Count mode writes the bare number, which the client uses to size its pager.
                Response.Write(pp.ToString());
            }
            else
            {
                dt = new DataTable();
                int start = 0;
                // Page 1 gives start 1; page 3 with 10 per page gives 3 * 10 - 10 = 20.
                if (current == 1)
                {
                    start = current;
                }
                else
                {
                    start = current * perPage - perPage;
                }
                string fields = "c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_Review,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_TestifyFlag,p.Company_Name,c.ES_Reginfo_CerDate,c.ES_Reginfo_OffsetFlag,c.ES_Reginfo_TestifyFlag,c.ES_Reginfo_Type,c.ES_Reginfo_GetCerDate ";
                string Table = "ES_Company_Reginfo c,ES_ManageUser m,ES_Company p ";
                string orderField = "c.ES_Reginfo_ID";
                string orderType = "c.ES_Reginfo_ID";
                bool isDesc = false;
                string tempTable = "c";
                // userid and compid are ints, so they go into the SQL as numeric literals. Only
                // rows with ES_Reginfo_Delfag = 1 are listed.
                string where = "c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ManageUser_ID=m.ManageUser_ID and m.ManageUser_ID=" + userid + " and p.Company_ID=" + compid + "  and p.Company_ID=c.ES_Payinfo_CustomID ";
                string sql = oa_manage.DBUtility.page.GetPage(perPage, start, fields, Table, orderField, orderType, isDesc, where, tempTable);

                DataSet dstemp = bll.GetSqlList(sql);
                dt = new DataTable();
                dt = dstemp.Tables[0];
                // Added string columns carry the dates as yyyy-MM-dd text next to the raw date
                // columns.
                dt.Columns.Add("SubDate", typeof(string));
                dt.Columns.Add("CerDate", typeof(string));
                dt.Columns.Add("GetCerdate", typeof(string));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["SubDate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
                    // A null certificate date becomes an empty string, while a null SubDate would
                    // make Convert.ToDateTime throw into the catch.
                    dt.Rows[i]["CerDate"] = dt.Rows[i]["ES_Reginfo_CerDate"] == DBNull.Value ? "" : Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_CerDate"]).ToString("yyyy-MM-dd");
                    // DBNull.ToString() is empty, so GetCerdate stays DBNull when there is no
                    // received date.
                    if (dt.Rows[i]["ES_Reginfo_GetCerDate"].ToString() != "")
                    {
                        dt.Rows[i]["GetCerdate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_GetCerDate"]).ToString("yyyy-MM-dd");
                    }
                }
                // The whole table is serialized, raw date columns included.
                string json = DateToJosn.DateTableToJson(dt);
                Response.Write(json);
            }
        }
        catch (Exception ex)
        {
            // The exception message goes into the message parameter; false lets the request
            // finish.
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }
    public void FindInfoList(int compid)
    {
        try
        {
            int current = Convert.ToInt32(Request.Form["current"]);
            int perPage = Convert.ToInt32(Request.Form["perPage"]);
            if (current == 0)
            {
                dt = new DataTable();
                // HttpUtility.UrlDecode returns null for a missing field, so Trim throws and the
                // catch redirects.
                string title = HttpUtility.UrlDecode(Request.Form["title"]).Trim();
                string softname = HttpUtility.UrlDecode(Request.Form["softname"]).Trim();
                string liushui = Request.Form["liushui"];
                string cerdate = Request.Form["cerdate"];
                string getcerdate = Request.Form["getcerdate"];
                // The values 3, 4 and 10 mean "no filter" for these three codes; a missing field
                // becomes 0, which does filter.
                int rewinfo = Convert.ToInt32(Request.Form["rewinfo"]);
                int payinfo = Convert.ToInt32(Request.Form["payinfo"]);
                int certype = Convert.ToInt32(Request.Form["certype"]);
                string username = "";
                string powerStr = "";
                // With every filter at its no-filter value, GetInfoList reads current from the
                // form again, finds 0 and writes the total count.
                if (title == "" && softname == "" && liushui == "" && rewinfo == 3 && payinfo == 4 && certype == 10 && cerdate == "" && getcerdate == "")
                {
                    GetInfoList(compid);
                }
                else
                {
                    // The user name and permission string are passed empty, so only userid and
                    // compid limit the search to this user and company.
                    DataSet ds = bll.FindByInfoInUser(title, softname, liushui, userid, rewinfo, payinfo, certype, username, powerStr, compid, cerdate, getcerdate);
                    dt = ds.Tables[0];
                    Response.Write(dt.Rows.Count);
                }
            }
            else
            {
                dt = new DataTable();
                // Paging requests carry the filters in the query string with a "u" prefix, not in
                // the form as the count request does.
                string utitle = HttpUtility.UrlDecode(Request.QueryString["utitle"]).Trim();
                string usoftname = HttpUtility.UrlDecode(Request.QueryString["usoftname"]).Trim();
                string uliushui = Request.QueryString["uliushui"];
                string ucerdate = Request.QueryString["ucerdate"];
                string ugetcerdate = Request.QueryString["ugetcerdate"];
                int urewinfo = Convert.ToInt32(Request.QueryString["urewinfo"]);
                int upayinfo = Convert.ToInt32(Request.QueryString["upayinfo"]);
                int ucertype = Convert.ToInt32(Request.QueryString["ucertype"]);
                if (utitle == "" && usoftname == "" && uliushui == "" && urewinfo == 3 && upayinfo == 4 && ucertype == 10 && ucerdate == "" && ugetcerdate == "")
                {
                    // Here current is above 0, so GetInfoList writes the unfiltered page as JSON.
                    GetInfoList(compid);
                }
                else
                {
                    dt = new DataTable();
                    int start = 0;
                    if (current == 1)
                    {
                        start = current;
                    }
                    else
                    {
                        start = current * perPage - perPage;
                    }
                    string fields = "c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_Review,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_TestifyFlag,p.Company_Name,c.ES_Reginfo_CerDate,c.ES_Reginfo_OffsetFlag,c.ES_Reginfo_TestifyFlag,c.ES_Reginfo_Type,c.ES_Reginfo_GetCerDate ";
                    // Unlike GetInfoList, this joins no user table; the user is matched directly
                    // on c.ES_Reginfo_ManageUser_ID.
                    string Table = "ES_Company_Reginfo c,ES_Company p";
                    string orderField = "c.ES_Reginfo_ID";
                    string orderType = "c.ES_Reginfo_ID";
                    bool isDesc = false;
                    string tempTable = "c";
                    string where = "c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ManageUser_ID=" + userid + " and p.Company_ID=" + compid + "  and p.Company_ID=c.ES_Payinfo_CustomID ";
                    // Text filters are quote-escaped by SqlEscape before going into a LIKE
                    // pattern; % or _ typed by the user still act as wildcards.
                    if (utitle != "")
                    {
                        where += " and c.ES_Reginfo_CompName like '%" + SqlEscape(utitle) + "%' ";
                    }
                    if (usoftname != "")
                    {
                        where += " and c.ES_Reginfo_SoftName like '%" + SqlEscape(usoftname) + "%' ";
                    }
                    if (uliushui != "")
                    {
                        where += " and c.ES_Reginfo_SerialNum='" + SqlEscape(uliushui) + "'";
                    }
                    // The numeric filters are ints and are added only when they differ from their
                    // no-filter value.
                    if (urewinfo != 3)
                    {
                        where += " and ES_Reginfo_Review=" + urewinfo + "";
                    }
                    if (upayinfo != 4)
                    {
                        where += " and ES_Reginfo_MoneyFlag=" + upayinfo + "";
                    }
                    if (ucertype != 10)
                    {
                        where += " and ES_Reginfo_TestifyFlag=" + ucertype + "";
                    }
                    // Style 23 in CONVERT gives yyyy-mm-dd text, so the stored date and the given
                    // date are compared as text.
                    if (ucerdate != "")
                    {
                        where += " and (CONVERT(varchar(100), c.ES_Reginfo_CerDate,23) =  CONVERT(varchar(100), '" + SqlEscape(ucerdate) + "',23))";
                    }
                    if (ugetcerdate != "")
                    {
                        where += " and (CONVERT(varchar(100), c.ES_Reginfo_GetCerDate,23) =  CONVERT(varchar(100), '" + SqlEscape(ugetcerdate) + "',23))";
                    }
                    string sql = oa_manage.DBUtility.page.GetPage(perPage, start, fields, Table, orderField, orderType, isDesc, where, tempTable);

                    DataSet dstemp = bll.GetSqlList(sql);
                    dt = dstemp.Tables[0];
                    dt.Columns.Add("SubDate", typeof(string));
                    dt.Columns.Add("CerDate", typeof(string));
                    dt.Columns.Add("GetCerdate", typeof(string));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["SubDate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
                        dt.Rows[i]["CerDate"] = dt.Rows[i]["ES_Reginfo_CerDate"] == DBNull.Value ? "" : Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_CerDate"]).ToString("yyyy-MM-dd");
                        if (dt.Rows[i]["ES_Reginfo_GetCerDate"].ToString() != "")
                        {
                            dt.Rows[i]["GetCerdate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_GetCerDate"]).ToString("yyyy-MM-dd");
                        }
                    }
                    string json = DateToJosn.DateTableToJson(dt);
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
    /// Doubles each single quote so the value stays inside a SQL string literal, e.g. it's becomes
    /// it''s; null is returned unchanged.
    /// </summary>
    private static string SqlEscape(string value)
    {
        return value == null ? value : value.Replace("'", "''");
    }
}
