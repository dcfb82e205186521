/*
 * Serves registration records that have a payment finish date, either as a plain total count or as
 * one JSON page, for an unfiltered list or a filtered search. Page_Load checks the session and the
 * page permission, then dispatches on the type query value: none runs GetInfoList, find runs
 * FindInfoList, and any other value writes nothing. Both methods use the same two-step reply: a
 * request with current 0 gets a row count, and any other current gets the rows of that page.
 * FindInfoList falls back to GetInfoList when every criterion is blank.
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


public partial class financemanage_FinanceCompSoftInfoListJosn : System.Web.UI.Page
{
    oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
    oa_manage.Model.ES_Company_Reginfo regmol = new oa_manage.Model.ES_Company_Reginfo();
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    DataTable dt = new DataTable();
    private UserModelRole umr = new UserModelRole();
    /// <summary>
    /// When non-zero, GetInfoList limits rows to that manager. 0 means no manager filter.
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
                // Zero permission for this script and user writes an alert and sends the parent
                // frame to the index page.
                int perm = umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString());
                if (perm == 0)
                {
                    Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                    Response.Write("<script>parent.location.href='../index.aspx';</script>");
                    return;
                }
                string type = Request.QueryString["type"];
                // type is tested against both values in turn. Null and find are exclusive, and any
                // other value produces an empty response.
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
    }

    //显示有打款信息的记录
    public void GetInfoList()
    {
        try
        {
            dt = new DataTable();
            int rowCurrent = Convert.ToInt32(Request.Form["current"]);
            int perpagenum = Convert.ToInt32(Request.Form["perPage"]);
            // current 0, or a missing value (which Convert.ToInt32 turns into 0), asks only for
            // the total. That count comes from GetListsoftInfo, separately from the where clause
            // built below, so both must select the same rows for the pager's total to match the
            // pages.
            if (rowCurrent == 0)
            {
                DataSet ganc = bll.GetListsoftInfo();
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
                    // Start value for GetPage: page 4 with 20 per page gives 4 * 20 - 20 = 60.
                    // Page 1 keeps the value 1 from the branch above.
                    pageid = rowCurrent * perpagenum - perpagenum;
                }
                string sqlColumns = "c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_Review,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_TestifyFlag,p.ES_Payinfo_FinishDate,m.ManageUser_ChinaName,c.ES_Reginfo_GetCerDate ";
                string sqlTable = "ES_Company_Reginfo c,ES_Company_Payinfo p,ES_ManageUser m";
                string indexName = "p.ES_Payinfo_FinishDate";
                string primaryKey = "p.ES_Payinfo_FinishDate";
                bool desc = false;
                string tablename = "p";
                // Joins each registration to its payment and manager rows. It keeps only
                // registrations with Delfag=1 whose payment has a non-empty finish date, and the
                // rows are ordered ascending by that finish date.
                string strWhere = "c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ID=p.ES_Company_Reginfo_ID and c.ES_Reginfo_ManageUser_ID=m.ManageUser_ID and p.ES_Payinfo_FinishDate!=''";
                if (userid != 0)
                {
                    // userid is an int, so the appended condition contains only digits.
                    strWhere += " and m.ManageUser_ID=" + userid + "";
                }


                string sql = page.GetPage(perpagenum, pageid, sqlColumns, sqlTable, indexName, primaryKey, desc, strWhere, tablename);
                DataSet tt = bll.GetSqlList(sql);
                dt = new DataTable();
                dt = tt.Tables[0];
                dt.Columns.Add("FinishDate", typeof(string));
                dt.Columns.Add("GetCerdate", typeof(string));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // FinishDate is converted for every row, relying on the where clause to
                    // exclude empty finish dates. GetCerdate is filled only when the certificate
                    // date is present.
                    dt.Rows[i]["FinishDate"] = Convert.ToDateTime(dt.Rows[i]["ES_Payinfo_FinishDate"]).ToString("yyyy-MM-dd");
                    if (dt.Rows[i]["ES_Reginfo_GetCerDate"].ToString() != "")
                    {
                        dt.Rows[i]["GetCerdate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_GetCerDate"]).ToString("yyyy-MM-dd");
                    }
                }
                //初始化一个JSON对象
                string st = DateToJosn.DateTableToJson(dt);
                Response.Write(st);
            }

        }
        catch (Exception ex)
        {
            // Failures redirect to the message page with the exception text. The false argument
            // keeps the response from being ended here.
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }

    }

    public void FindInfoList()
    {

        try
        {
            // The count request and the page request read the criteria from different places. The
            // count takes them from the posted form (title, liushui, stardate, enddate, yname).
            // The page takes them from the query string with a u prefix (utitle, uliushui,
            // ustardate, uenddate, uyname). The caller must send the same values both ways.
            int rowCurrent = Convert.ToInt32(Request.Form["current"]);
            int perpagenum = Convert.ToInt32(Request.Form["perPage"]);
            if (rowCurrent == 0)
            {
                dt = new DataTable();
                // If title is absent, UrlDecode returns null and Trim throws, which the catch
                // turns into a redirect.
                string gname = HttpUtility.UrlDecode(Request.Form["title"]).Trim();
                string gliushui = Request.Form["liushui"];
                // 3, 4 and 2 are the no-filter values for the review, payment and testify flags.
                // The query below adds a flag condition only when the value differs from these.
                int regnum = 3;
                int moneynum = 4;
                int test = 2;
                string statedate = Request.Form["stardate"];
                string enddate = Request.Form["enddate"];
                int username = Convert.ToInt32(Request.Form["yname"]);
                // When every criterion is blank, the search equals the plain list and GetInfoList
                // answers, reusing the same form values. A missing liushui, stardate or enddate
                // field is null, not empty, so it does not count as blank here.
                if (gname == "" && gliushui == "" && regnum == 3 && moneynum == 4 && test == 2 && statedate == "" && enddate == "" && username == 0)
                {
                    GetInfoList();
                }
                else
                {
                    // FindByInfo receives the same criteria, and its row count is written as the
                    // total. It must select the same rows as the where clause built in the page
                    // branch.
                    DataSet ganc = bll.FindByInfo(gname, gliushui, username, regnum, moneynum, test, statedate, enddate);
                    dt = ganc.Tables[0];
                    Response.Write(dt.Rows.Count);
                }
            }
            else
            {
                dt = new DataTable();
                string gname = HttpUtility.UrlDecode(Request.QueryString["utitle"]).Trim();
                string gliushui = Request.QueryString["uliushui"];
                int regnum = 3;
                int moneynum = 4;
                int test = 2;
                string statedate = Request.QueryString["ustardate"];
                string enddate = Request.QueryString["uenddate"];
                int username = Convert.ToInt32(Request.QueryString["uyname"]);
                if (gname == "" && gliushui == "" && regnum == 3 && moneynum == 4 && test == 2 && statedate == "" && enddate == "" && username == 0)
                {
                    // A blank search on a page request also goes to GetInfoList, which reads
                    // current and perPage from the form, not from the query string.
                    GetInfoList();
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
                        pageid = rowCurrent * perpagenum - perpagenum;
                    }
                    string sqlColumns = "c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_Review,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_TestifyFlag,m.ManageUser_ChinaName,p.ES_Payinfo_FinishDate ";
                    string sqlTable = "ES_Company_Reginfo c,ES_ManageUser m,ES_Company_Payinfo p ";
                    string indexName = "p.ES_Payinfo_FinishDate";
                    string primaryKey = "p.ES_Payinfo_FinishDate";
                    bool desc = false;
                    string tablename = "p";
                    string strWhere = "c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ManageUser_ID=m.ManageUser_ID and c.ES_Reginfo_ID=p.ES_Company_Reginfo_ID and p.ES_Payinfo_FinishDate!=''";

                    if (username != 0)
                    {
                        // username is parsed as an int, so this condition is numeric. 0 means any
                        // manager.
                        strWhere += " and c.ES_Reginfo_ManageUser_ID=" + username + "";
                    }
                    if (gname != "")
                    {
                        // Text criteria pass through EscapeSql so they stay inside the quoted
                        // literal. The company name matches anywhere in the name, while the serial
                        // number must match exactly.
                        strWhere += " and c.ES_Reginfo_CompName like '%" + EscapeSql(gname) + "%' ";

                    }
                    if (gliushui != "")
                    {
                        strWhere += " and c.ES_Reginfo_SerialNum='" + EscapeSql(gliushui) + "'";
                    }
                    if (regnum != 3)
                    {
                        strWhere += " and c.ES_Reginfo_Review=" + regnum + "";
                    }
                    if (moneynum != 4)
                    {
                        strWhere += " and c.ES_Reginfo_MoneyFlag=" + moneynum + "";
                    }
                    if (test != 2)
                    {
                        strWhere += " and c.ES_Reginfo_TestifyFlag=" + test + "";
                    }
                    // The date range applies only when both ends are given. With one end alone, no
                    // date condition is added. & on two bools evaluates both sides and gives the
                    // same result as &&.
                    if (statedate != "" & enddate != "")
                    {
                        strWhere += " and p.ES_Payinfo_FinishDate>='" + EscapeSql(statedate) + "' and p.ES_Payinfo_FinishDate<='" + EscapeSql(enddate) + "'";
                    }


                    string sql = page.GetPage(perpagenum, pageid, sqlColumns, sqlTable, indexName, primaryKey, desc, strWhere, tablename);
                    DataSet tt = bll.GetSqlList(sql);
                    dt = tt.Tables[0];
                    // Only FinishDate is added here, because this column set has no certificate
                    // date.
                    dt.Columns.Add("FinishDate", typeof(string));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["FinishDate"] = Convert.ToDateTime(dt.Rows[i]["ES_Payinfo_FinishDate"]).ToString("yyyy-MM-dd");

                    }
                    //初始化一个JSON对象
                    string st = DateToJosn.DateTableToJson(dt);
                    Response.Write(st);
                }
            }

        }
        catch (Exception ex)
        {
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }

    /// <summary>
    /// Returns null for null and otherwise replaces each ' with '', so a'b becomes a''b.
    /// </summary>
    private static string EscapeSql(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }
}
