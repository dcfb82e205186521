/*
 * Serves registration list data to an ajax caller as plain text, limited to the registration types
 * that the logged-in user's role may see. Page_Load reads those types once into pagetyperole.
 * Then, by the type query value, it lists everything through GetInfoList or searches through
 * FindInfoList; any other type value writes nothing. A posted current of 0 asks for the row count,
 * and any other value for one page as JSON. FindInfoList falls back to GetInfoList when every
 * criterion holds its no-filter value. Both methods redirect to the message page on an exception.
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
using System.Data.SqlClient;
using oa_manage.BLL;

public partial class managecp_ReviewSoftInfoListJosn : System.Web.UI.Page
{
     ES_Company_Reginfo bll = new ES_Company_Reginfo();
     oa_manage.Model.ES_Company_Reginfo regmol = new oa_manage.Model.ES_Company_Reginfo();
     ES_ManageUser userbll = new ES_ManageUser();
     System.Data.DataTable dt = new System.Data.DataTable();
     /// <summary>
     /// Owner filter for GetInfoList's paged query, applied only when non-zero; searches filter by
     /// the yname value instead.
     /// </summary>
     int userid;
     /// <summary>
     /// Type list used verbatim inside the in (...) clauses of both paged queries and passed to
     /// FindByInfoByTijiao; it is filled in Page_Load before either list method runs.
     /// </summary>
     public string pagetyperole = "";   
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            if (Session["username"] == null)
            {
                // Returning ends only Page_Load; the written script moves the parent frame to the
                // login page.
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            string type = Request.QueryString["type"];
            // Page type 1 selects which role permission row is read; this lookup runs outside the
            // methods' try blocks.
            pagetyperole = GetUserPageRole(Session["username"].ToString(), 1);
            // No type value means the plain list, and find means a search.
            if(type==null)
            {
                GetInfoList();
            }
            if (type == "find")
            {
                FindInfoList();
            }
        }
    }
    /// <summary>
    /// 列表信息
    /// </summary>
    public void GetInfoList()
    {
        try
        {
          dt = new DataTable();
            // Convert.ToInt32 turns a missing field into 0, so a request without current gets the
            // count.
            int current = Convert.ToInt32(Request.Form["current"]);
            int pageSize = Convert.ToInt32(Request.Form["perPage"]);
            if (current == 0)
            {
                 string typename="";//类别
                string liushui="";//流水号
                // Count mode with every criterion at its no-filter value: 3 for review, 2 for fee
                // reduction, 10 for certificate state and 0 for staff; FindByInfoByTijiao applies
                // the filters, and pagetyperole limits the types.
                int rewinfo =3;//审核类型
                int payinfo = 2;//费减
                int stateflag = 10;//证书状态
                int yname=0;//业务员
                string cerdate = "";//下达证书日期
                string getcerdate = "";//下达证书日期
                DataSet ds = bll.FindByInfoByTijiao(typename, liushui, yname, rewinfo, payinfo, stateflag,this.pagetyperole, cerdate, getcerdate);
                dt = ds.Tables[0];
                // The response body is only the number of rows.
                Response.Write(dt.Rows.Count);
            }
            else
            {
            dt = new DataTable();
            int startindex=0;
            // Page 1 passes start index 1, and any later page n passes (n-1)*pageSize, so current
            // 4 with perPage 20 gives 60.
            if(current==1){ startindex=current;}
            else{startindex=current*pageSize-pageSize;}
            string getFields = "c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_Type,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_Review,m.ManageUser_ChinaName,c.ES_Reginfo_OffsetFlag,c.ES_Reginfo_TestifyFlag,c.ES_Reginfo_CerDate,c.ES_Reginfo_GetCerDate ";
            string query = "ES_Company_Reginfo c,ES_ManageUser m";
            string sort = "c.ES_Reginfo_SubDate";
            string expr = "c.ES_Reginfo_SubDate";
            bool reverse = false;
            string tabBody = "c";
            // Types are limited to the role's list; e.g. a pagetyperole of 1,3 gives in (1,3).
            // Rows must also have Delfag 1 and a matching manager row.
            string strWhere = "c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ManageUser_ID=m.ManageUser_ID and c.ES_Reginfo_Type in (" + this.pagetyperole + ")";          
            if(userid!=0)
                {
                 strWhere+=" and m.ManageUser_ID="+userid+"";
                }
            // GetPage returns the SQL text for one page sorted on SubDate, which GetSqlList runs.
            string strSql = oa_manage.DBUtility.page.GetPage(pageSize, startindex, getFields, query, sort, expr, reverse, strWhere, tabBody);

            System.Data.DataSet ds = bll.GetSqlList(strSql);
            dt = new DataTable();
            dt = ds.Tables[0];
            // Text copies of the dates in yyyy-MM-dd form for the JSON; a null CerDate becomes an
            // empty string.
            dt.Columns.Add("SubDate", typeof(string));
            dt.Columns.Add("Cerdate", typeof(string));
            dt.Columns.Add("GetCerdate", typeof(string));
             for (int i = 0; i < dt.Rows.Count; i++)
             {
                 dt.Rows[i]["SubDate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
                 dt.Rows[i]["Cerdate"] = dt.Rows[i]["ES_Reginfo_CerDate"] == DBNull.Value ? "" : Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_CerDate"]).ToString("yyyy-MM-dd");
                 // DBNull.ToString() is empty, so a null pickup date leaves GetCerdate as DBNull
                 // rather than the empty string that Cerdate gets.
                 if (dt.Rows[i]["ES_Reginfo_GetCerDate"].ToString() != "")
                 {
                     dt.Rows[i]["GetCerdate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_GetCerDate"]).ToString("yyyy-MM-dd");
                 }
             }
            string jsonString = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
            Response.Write(jsonString);
            }//end else
        }
        catch (Exception ex)
        {
            // Passing false lets the request finish without ending the thread; the exception text
            // goes into the message page's query string.
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }
    /// <summary>
    /// 查询列表信息
    /// </summary>
    public void FindInfoList()
    {
        try
        {
            int current = Convert.ToInt32(Request.Form["current"]);
            int pageSize = Convert.ToInt32(Request.Form["perPage"]);
            if (current == 0)
            {
                dt = new DataTable();
                // UrlDecode of a missing title gives null and Trim then throws into the catch, so
                // title has to be posted even when empty.
                string title = System.Web.HttpUtility.UrlDecode(Request.Form["title"]).Trim();
                string liushui = Request.Form["liushui"];
                int rewinfo = Convert.ToInt32(Request.Form["rewinfo"]);
                // feeflg is the fee-reduction criterion; in page mode it becomes a test on
                // ES_Reginfo_OffsetFlag.
                int payinfo = Convert.ToInt32(Request.Form["feeflg"]);
                int stateflag = Convert.ToInt32(Request.Form["stateflag"]);
                int yname = Convert.ToInt32(Request.Form["yname"]);
                string cerdate = Request.Form["cerdate"];
                string getcerdate = Request.Form["getcerdate"];
                // All eight criteria at their defaults means no search, and the unfiltered count
                // is written instead.
                if (title == "" && liushui == "" && rewinfo == 3 && payinfo == 2 && yname == 0 && stateflag == 10 && cerdate == "" && getcerdate=="")
                {
                    GetInfoList();
                }
                else
                {
                    // The title goes in the first argument, where GetInfoList passes typename. The
                    // count comes from this call while the rows come from the SQL built below, so
                    // both filter sets have to be kept alike for the totals to match the pages.
                    DataSet ds = bll.FindByInfoByTijiao(title, liushui, yname, rewinfo, payinfo, stateflag, this.pagetyperole, cerdate, getcerdate);
                    dt = ds.Tables[0];
                    Response.Write(dt.Rows.Count);
                }
            }
            else
            {
                dt = new DataTable();
                // Page mode reads the same criteria from the query string under names with a u
                // prefix.
                string title = System.Web.HttpUtility.UrlDecode(Request.QueryString["utitle"]).Trim();
                string liushui = Request.QueryString["uliushui"];
                int rewinfo = Convert.ToInt32(Request.QueryString["urewinfo"]);
                int payinfo = Convert.ToInt32(Request.QueryString["ufeeflg"]);
                int stateflag = Convert.ToInt32(Request.QueryString["ustateflag"]);
                int yname = Convert.ToInt32(Request.QueryString["uyname"]);
                string cerdate = Request.QueryString["ucerdate"];
                string getcerdate = Request.QueryString["ugetcerdate"];
                if (title == "" && liushui == "" && rewinfo == 3 && payinfo == 2 && yname == 0 && stateflag == 10 && cerdate == "" && getcerdate == "")
                {
                    // GetInfoList sees current non-zero and writes a page of the unfiltered list.
                    GetInfoList();
                }
                else
                {
                    dt = new DataTable();
                    int startindex = 0;
                    if (current == 1) { startindex = current; }
                    else { startindex = current * pageSize - pageSize; }
                    string getFields = "c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_Review,m.ManageUser_ChinaName,c.ES_Reginfo_OffsetFlag,c.ES_Reginfo_TestifyFlag,c.ES_Reginfo_CerDate,c.ES_Reginfo_GetCerDate ";
                    string query = "ES_Company_Reginfo c,ES_ManageUser m";
                    string sort = "c.ES_Reginfo_SubDate";
                    string expr = "c.ES_Reginfo_SubDate";
                    bool reverse = false;
                    string tabBody = "c";
                    string strWhere = "c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ManageUser_ID=m.ManageUser_ID and c.ES_Reginfo_Type in (" + this.pagetyperole + ")";          
                    // A non-zero yname limits the rows to that staff member's registrations.
                    if(yname!=0)
                    {
                        strWhere+=" and c.ES_Reginfo_ManageUser_ID="+yname+"";
                    }
                    if (title != "")
                    {
                        // EscapeSql keeps any quote inside the literal; the title may match
                        // anywhere in the company name.
                        strWhere += " and c.ES_Reginfo_CompName like '%" + EscapeSql(title) + "%' ";
                    }
                    if (liushui != "")
                    {
                        strWhere += " and c.ES_Reginfo_SerialNum='" + EscapeSql(liushui) + "'";
                    }
                    if (rewinfo != 3)
                    {
                        strWhere += " and ES_Reginfo_Review=" + rewinfo + "";
                    }
                    // 2 is the no-filter value for the fee-reduction flag.
                    if (payinfo != 2)
                    {
                        strWhere += " and ES_Reginfo_OffsetFlag=" + payinfo + "";
                    }
                    // 10 is the no-filter value for certificate state.
                    if (stateflag != 10)
                    {
                        strWhere += " and ES_Reginfo_TestifyFlag=" + stateflag + "";
                    }
                    if (cerdate != "")
                    {
                        // Style 23 renders the stored date as yyyy-mm-dd while the right side
                        // stays as sent, so the date only matches in exactly that form.
                        strWhere += " and (CONVERT(varchar(100), c.ES_Reginfo_CerDate,23) =  CONVERT(varchar(100), '" + EscapeSql(cerdate) + "',23))";
                    }
                    if (getcerdate != "")
                    {
                        // Same exact yyyy-mm-dd text match, on the certificate pickup date.
                        strWhere += " and (CONVERT(varchar(100), c.ES_Reginfo_GetCerDate,23) =  CONVERT(varchar(100), '" + EscapeSql(getcerdate) + "',23))";
                    }
                    string strSql = oa_manage.DBUtility.page.GetPage(pageSize, startindex, getFields, query, sort, expr, reverse, strWhere, tabBody);
                    System.Data.DataSet ds = bll.GetSqlList(strSql);
                    dt = ds.Tables[0];
                    dt.Columns.Add("SubDate", typeof(string));
                    dt.Columns.Add("Cerdate", typeof(string));
                    dt.Columns.Add("GetCerdate", typeof(string));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["SubDate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
                        dt.Rows[i]["Cerdate"] = dt.Rows[i]["ES_Reginfo_CerDate"] == DBNull.Value ? "" : Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_CerDate"]).ToString("yyyy-MM-dd");
                        // A null pickup date leaves GetCerdate as DBNull, as in GetInfoList.
                        if (dt.Rows[i]["ES_Reginfo_GetCerDate"].ToString() != "")
                        {
                            dt.Rows[i]["GetCerdate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_GetCerDate"]).ToString("yyyy-MM-dd");
                        }
                    }
                    string jsonString = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
                    Response.Write(jsonString);
                }
            }
        }
        catch (Exception ex)
        {
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }
  /// <summary>
  /// 查看用户页面权限 
  /// </summary>
  /// <param name="username"></param>
  /// <param name="pagetype"></param>
  /// <returns></returns>
    public string GetUserPageRole(string username,int pagetype)
    {
        // Reads ManageRole_PagePermissions from the first row only; with no row, Rows[0] throws an
        // exception that is not caught here.
        oa_manage.BLL.ES_ManageUser usersbll = new oa_manage.BLL.ES_ManageUser();
           DataSet ds = usersbll.GetUserRoleIdByPageType(username, pagetype);
           string pagepows = ds.Tables[0].Rows[0]["ManageRole_PagePermissions"].ToString();
           return pagepows;
    }

    private static string EscapeSql(string value)
    {
        // Doubles each single quote so a value stays inside a SQL string literal: a'b becomes
        // a''b; null is returned as null.
        return value == null ? null : value.Replace("'", "''");
    }
}
