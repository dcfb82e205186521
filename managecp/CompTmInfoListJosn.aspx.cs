/*
 * Serves list data for registrations of type 3 to an ajax caller as plain text. A posted current
 * of 0 asks for the row count, and any other value asks for one page of rows as JSON. Page_Load
 * answers first loads through GetInfoList, which returns the unfiltered list. FindInfoList builds
 * a filtered list from posted or query-string criteria, and hands back to GetInfoList when all six
 * criteria hold their no-filter values. Both methods read the same current and perPage fields,
 * reuse the shared dt field and write straight into the response; on an exception they send the
 * browser to the message page instead.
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


public partial class managecp_CompTmInfoListJosn : System.Web.UI.Page
{
     ES_Company_Reginfo bll = new ES_Company_Reginfo();
     oa_manage.Model.ES_Company_Reginfo regmol = new oa_manage.Model.ES_Company_Reginfo();
     ES_ManageUser userbll = new ES_ManageUser();
     /// <summary>
     /// Shared result table; each branch assigns a fresh table or a query result before filling it,
     /// so nothing from one call carries into the next.
     /// </summary>
     System.Data.DataTable dt = new System.Data.DataTable();
    /// <summary>
    /// Owner filter: when non-zero, GetInfoList's paged query keeps only that manager's rows, while
    /// FindInfoList's paged query always compares ES_Reginfo_ManageUser_ID with it, even when it is
    /// 0.
    /// </summary>
    int userid;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first GET answers; a postback writes nothing from here.
        if (!IsPostBack)
        {
            GetInfoList();
        }
    }
    /// <summary>
    /// 加载已登记的信息
    /// </summary>
    public void GetInfoList()
    {
        try
        {
          dt = new DataTable();
            // Convert.ToInt32 turns a missing field into 0, so a request without current is
            // answered with the count.
            int current = Convert.ToInt32(Request.Form["current"]);
            int pageSize = Convert.ToInt32(Request.Form["perPage"]);
            // Two-step exchange: a call with current 0 gets the total, then calls with current 1,
            // 2 and so on get the pages.
            if (current == 0)
            {
            int type = 3;//已登记
            DataSet ds = bll.GetListByUserIdType(userid, type);
            dt = ds.Tables[0];
            // The response body is just the number, e.g. 57, with no JSON around it.
            int currentnum = dt.Rows.Count;
            Response.Write(currentnum.ToString());
            }
            else
            {
            dt = new DataTable();
            int startindex=0;
            // Start index handed to the paging helper: page 1 passes 1, and any later page n
            // passes (n-1)*pageSize, so current 3 with perPage 10 gives 20.
            if(current==1){ startindex=current;}
            else{startindex=current*pageSize-pageSize;}
            string getFields = "c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_Review,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_TestifyFlag,c.ES_Reginfo_CerDate,c.ES_Reginfo_OffsetFlag,c.ES_Reginfo_TestifyFlag,c.ES_Reginfo_Type,c.ES_Reginfo_ShangBiaoRegNum,c.ES_Reginfo_Version ";
            string query = "ES_Company_Reginfo c,ES_ManageUser m";
            string sort = "c.ES_Reginfo_SubDate";
            string expr = "c.ES_Reginfo_SubDate";
            bool reverse = false;
            string tabBody = "c";
            // Keeps rows with Delfag 1, joined to their manager, of type 3 only; the count branch
            // gets its total from GetListByUserIdType instead, so a change here has to be matched
            // there for the totals to agree with the pages.
            string strWhere = "c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ManageUser_ID=m.ManageUser_ID and c.ES_Reginfo_Type in (3)";          
            if(userid!=0)
                {
                 strWhere+=" and m.ManageUser_ID="+userid+"";
                }
            // GetPage returns the SQL text for one page, sorted on SubDate, which GetSqlList then
            // runs.
            string strSql = oa_manage.DBUtility.page.GetPage(pageSize, startindex, getFields, query, sort, expr, reverse, strWhere, tabBody);

            System.Data.DataSet ds = bll.GetSqlList(strSql);
            dt = new DataTable();
            dt = ds.Tables[0];
            // Adds text copies of the dates in yyyy-MM-dd form for the JSON; a null CerDate
            // becomes an empty string, while SubDate is converted on every row without a null
            // check.
            dt.Columns.Add("Subdate", typeof(string));
            dt.Columns.Add("Cerdate", typeof(string));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["Subdate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
                dt.Rows[i]["Cerdate"] = dt.Rows[i]["ES_Reginfo_CerDate"] == DBNull.Value ? "" : Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_CerDate"]).ToString("yyyy-MM-dd");
            }
            string jsonString = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
            Response.Write(jsonString);
            }//end else
        }
        catch (Exception ex)
        {
         // Passing false lets the request finish instead of ending the thread, so no
         // ThreadAbortException is raised inside the catch; the exception text goes into the
         // message page's query string.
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
            // Count mode reads the criteria from the posted form; page mode below reads the same
            // ones from the query string under names with a u prefix.
            if (current == 0)
            {
                dt = new DataTable();
                // UrlDecode of a missing title gives null, so Trim throws and the catch redirects;
                // title has to be sent even when empty.
                string title = System.Web.HttpUtility.UrlDecode(Request.Form["title"]).Trim();
                string typename = "";
                string liushui = Request.Form["liushui"];
                string cerdate = Request.Form["cerdate"];
                // The certificate-pickup date is read from the query string even in count mode.
                string getcerdate = Request.QueryString["ugetcerdate"];
                int rewinfo = Convert.ToInt32(Request.Form["rewinfo"]);
                int payinfo = Convert.ToInt32(Request.Form["payinfo"]);
                int certype = Convert.ToInt32(Request.Form["certype"]);
                string putcerflag = "";
                string shipflag = "";
                // 3, 4 and 10 are the no-filter values for review, payment and certificate state;
                // with every criterion at its default the unfiltered list answers instead of a
                // search.
                if (title == "" && liushui == "" && rewinfo == 3 && payinfo == 4 && certype == 10 && cerdate == "")
                {
                    // GetInfoList reads current again and, as it is 0 here, writes the unfiltered
                    // count.
                    GetInfoList();
                }
                else
                {
                    int isout = 0;
                    // The filtered count comes from FindByInfoInUser while the page rows come from
                    // the SQL built below, so a new criterion has to be added in both places for
                    // the totals to match the pages.
                    DataSet ds = bll.FindByInfoInUser(title, typename, liushui, userid, rewinfo, payinfo, certype, putcerflag, shipflag, isout,cerdate,getcerdate);
                    dt = ds.Tables[0];
                    Response.Write(dt.Rows.Count);
                }
            }
            else
            {
                dt = new DataTable();
                string title = System.Web.HttpUtility.UrlDecode(Request.QueryString["utitle"]).Trim();
                string liushui = Request.QueryString["uliushui"];
                string cerdate = Request.QueryString["ucerdate"];
                int rewinfo = Convert.ToInt32(Request.QueryString["urewinfo"]);
                int payinfo = Convert.ToInt32(Request.QueryString["upayinfo"]);
                int certype = Convert.ToInt32(Request.QueryString["ucertype"]);
                if (title == "" && liushui == "" && rewinfo == 3 && payinfo == 4 && certype == 10 && cerdate=="")
                {
                    // With current non-zero this writes one page of the unfiltered list as JSON.
                    GetInfoList();
                }
                else
                {
                    dt = new DataTable();
                    int startindex = 0;
                    if (current == 1) { startindex = current; }
                    else { startindex = current * pageSize - pageSize; }
                    string getFields = "c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_Review,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_TestifyFlag,c.ES_Reginfo_CerDate,c.ES_Reginfo_OffsetFlag,c.ES_Reginfo_TestifyFlag,c.ES_Reginfo_Type ";
                    string query = "ES_Company_Reginfo c";
                    string sort = "c.ES_Reginfo_SubDate";
                    string expr = "c.ES_Reginfo_SubDate";
                    bool reverse = false;
                    string tabBody = "c";
                    // Unlike GetInfoList, this query reads ES_Company_Reginfo alone, always
                    // restricts it to the userid owner and sets no type filter.
                    string strWhere = "c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ManageUser_ID=" + userid + "";
                    if (title != "")
                    {
                        // The title may match anywhere in the company name; EscapeSql keeps any
                        // quote inside the LIKE literal.
                        strWhere += " and c.ES_Reginfo_CompName like '%" + EscapeSql(title) + "%' ";
                    }                   
                    if (liushui != "")
                    {
                        strWhere += " and c.ES_Reginfo_SerialNum='" + EscapeSql(liushui) + "'";
                    }
                    if (rewinfo != 3)
                    {
                        // Numeric criteria went through Convert.ToInt32, so they are appended as
                        // plain numbers.
                        strWhere += " and ES_Reginfo_Review=" + rewinfo + "";
                    }
                    if (payinfo != 4)
                    {
                        strWhere += " and ES_Reginfo_MoneyFlag=" + payinfo + "";
                    }
                    if (certype != 10)
                    {
                        strWhere += " and ES_Reginfo_TestifyFlag=" + certype + "";
                    }
                    if (cerdate != "")
                    {
                        // Style 23 renders the stored date as yyyy-mm-dd, but the right side is
                        // already text and stays unchanged, so cerdate matches only when sent in
                        // exactly that form.
                        strWhere += " and (CONVERT(varchar(100), c.ES_Reginfo_CerDate,23) =  CONVERT(varchar(100), '" + EscapeSql(cerdate) + "',23))";
                    }

                    string strSql = oa_manage.DBUtility.page.GetPage(pageSize, startindex, getFields, query, sort, expr, reverse, strWhere, tabBody);
                    System.Data.DataSet ds = bll.GetSqlList(strSql);
                    dt = ds.Tables[0];
                    dt.Columns.Add("Subdate", typeof(string));
                    dt.Columns.Add("Cerdate", typeof(string));
                    
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["Subdate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
                        dt.Rows[i]["Cerdate"] = dt.Rows[i]["ES_Reginfo_CerDate"] == DBNull.Value ? "" : Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_CerDate"]).ToString("yyyy-MM-dd");
                        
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
    /// Doubles each single quote so a value can sit inside a SQL string literal: a'b becomes a''b;
    /// null is returned as null.
    /// </summary>
    private static string EscapeSql(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }
}
