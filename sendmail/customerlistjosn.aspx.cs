/*
 * Returns, for a client-side pager, either a row count or one page of the logged-in user's
 * recipient records as JSON. Page_Load turns the session user name into the numeric userid field
 * and then runs GetInfoList (all records) or FindInfoList (filtered), depending on the "type"
 * query value. Both methods answer in two steps. When the posted "current" page is 0 they write
 * only the total count. Otherwise they build a paging SQL string with page.GetPage, run it through
 * GetSqlList and write the table as JSON. FindInfoList hands off to GetInfoList when every filter
 * holds its "no filter" value.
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
public class sendmail_customerlistjosn : System.Web.UI.Page
{
    oa_manage.BLL.ES_SendMailInfo bll = new oa_manage.BLL.ES_SendMailInfo();
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    /// <summary>
    /// Working table that each method reassigns. Nothing carries over between requests.
    /// </summary>
    DataTable dt = new DataTable();
    /// <summary>
    /// Set in Page_Load before either list method runs, and every query below filters on it.
    /// </summary>
    private int userid;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without a session the page makes the parent frame go to the login page and writes no
        // data.
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        string type = Request.QueryString["type"];

        DataSet ds = userbll.GetUserInfoByUserName(Session["username"].ToString());
        // Uses the first row of the user lookup. Page_Load has no try block, so if the lookup
        // returns no rows the exception is not caught here.
        userid = int.Parse(ds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
        // Any type other than "all" or "find" produces an empty response.
        if (type == "all")
        {
            GetInfoList();
        }
        if (type == "find")
        {
            FindInfoList();
        }
    }


    //获取信息
    public void GetInfoList()
    {
        try
        {
            dt = new DataTable();
            // Convert.ToInt32 turns a missing (null) form value into 0, so a request without
            // "current" is treated as a count request. A non-numeric value throws and ends up in
            // the catch.
            int page = Convert.ToInt32(Request.Form["current"]);
            int pagesize = Convert.ToInt32(Request.Form["perPage"]);          
            if (page == 0)
            {
                //获取总数
                DataSet ds1 = bll.GetListByUserID(userid);
                dt = ds1.Tables[0];
                int total = dt.Rows.Count;
                Response.Write(total.ToString());
            }
            else
            {
                dt = new DataTable();

                //获得开始记录
                int recorstart = 0;
                // Start record for the pager. Page 1 gives 1; any other page gives
                // (page-1)*pagesize, so page 3 with perPage 10 gives 20.
                if (page == 1)
                {
                    recorstart = page;
                }
                else
                {
                    recorstart = page * pagesize - pagesize;
                }

                string fields = "c.ES_SendMailInfo_ID,c.ES_SendMailInfo_CompName,c.ES_SendMailInfo_CompType,c.ES_SendMailInfo_LinkName,"
                    +"c.ES_SendMailInfo_AddDate,c.ES_SendMailInfo_Mail,c.ES_SendMailInfo_Flag,c.ES_SendMailInfo_CustomerLevel ";
                // The two tables are listed with a comma, and the join condition is supplied in
                // sqlwhere.
                string tablename = "ES_SendMailInfo c,ES_ManageUser m";
                string primaryfield = "c.ES_SendMailInfo_ID";
                string sortfield = "c.ES_SendMailInfo_ID";
                bool isdesc = false;
                string aliasstring = "c";
                // Limits the rows to recipients owned by the current user.
                string sqlwhere = " c.ES_SendMailInfo_UserID=m.ManageUser_ID and c.ES_SendMailInfo_UserID="+userid+"";
                string sqlstring = oa_manage.DBUtility.page.GetPage(pagesize, recorstart, fields, tablename, primaryfield, sortfield, isdesc, sqlwhere, aliasstring);
                DataSet ds = bll.GetSqlList(sqlstring);
                dt = new DataTable();
                dt = ds.Tables[0];
                // The JSON built from this table is the whole response body.
                string json = DateToJosn.DateTableToJson(dt);
                Response.Write(json);
            }
        }
        catch (Exception ex)
        {
            // Passing false to Redirect means the response is not ended here, and the exception
            // text is placed in the message query value.
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }

    }



    //查询
    public void FindInfoList()
    {
        try
        {
            int page = Convert.ToInt32(Request.Form["current"]);
           int pagesize = Convert.ToInt32(Request.Form["perPage"]);
            if (page == 0)
            {
                dt = new DataTable();
                // The count request reads its filters from the posted form. The page request below
                // reads the same filters from the query string under "u" names, so the client has
                // to send them both ways.
                string title = System.Web.HttpUtility.UrlDecode(Request.Form["title"]).Trim();
                int type = Convert.ToInt32(Request.Form["type"]);
                int succ = Convert.ToInt32(Request.Form["succ"]);
                string email = Request.Form["email"] ;                
                // Type 2 and succ 3 mean "any", and an empty title or email means no filter. If
                // all four hold, the unfiltered count from GetInfoList is written instead.
                if (title == "" && type == 2 && succ ==3 && email=="")
                {
                    GetInfoList();
                }
                else
                {
                    // FindByInfo applies the filters; only the number of rows it returns is
                    // written.
                    DataSet ds = bll.FindByInfo(userid,title, type,  succ, email);
                    dt = ds.Tables[0];
                    Response.Write(dt.Rows.Count);
                }
            }
            else
            {
                dt = new DataTable();
                string utitle = System.Web.HttpUtility.UrlDecode(Request.QueryString["utitle"]).Trim();
                int utype = Convert.ToInt32(Request.QueryString["utype"]);
                int usucc = Convert.ToInt32(Request.QueryString["usucc"]);
                string  uemail = Request.QueryString["uemail"]; 
              
                // With every filter at its "no filter" value, GetInfoList writes the same page
                // unfiltered.
                if (utitle == "" && utype == 2 && usucc == 3  && uemail == "")
                {
                    GetInfoList();
                }
                else
                {

                    dt = new DataTable();

                    //获得开始记录
                    int recorstart = 0;
                    if (page == 1)
                    {
                        recorstart = page;
                    }
                    else
                    {
                        recorstart = page * pagesize - pagesize;
                    }
                   
                    string fields = "c.ES_SendMailInfo_ID,c.ES_SendMailInfo_CompName,c.ES_SendMailInfo_CompType,c.ES_SendMailInfo_LinkName,"
                         + "c.ES_SendMailInfo_AddDate,c.ES_SendMailInfo_Mail,c.ES_SendMailInfo_Flag,c.ES_SendMailInfo_CustomerLevel ";
                    string tablename = "ES_SendMailInfo c,ES_ManageUser m";
                    string primaryfield = "c.ES_SendMailInfo_ID";
                    string sortfield = "c.ES_SendMailInfo_ID";
                    bool isdesc = false;
                    string aliasstring = "c";
                    // Compares m.ManageUser_ID rather than the recipient column; the join
                    // condition makes the two equal.
                    string sqlwhere = "c.ES_SendMailInfo_UserID=m.ManageUser_ID and m.ManageUser_ID=" + userid+" ";
                   
                    if (utitle != "")
                    {
                        // Single quotes are doubled before the title goes into a substring LIKE,
                        // so O'Neil becomes '%O''Neil%'.
                        sqlwhere += " and c.ES_SendMailInfo_CompName like '%" + utitle.Replace("'", "''") + "%' ";
                    }

                    if (utype != 2)
                    {
                        // Only a type other than 2 adds a condition on the company type.
                        sqlwhere += " and c.ES_SendMailInfo_CompType=" + utype + "";
                    }


                    if (usucc != 3)
                    {
                        // Only a flag other than 3 adds a condition on the flag.
                        sqlwhere += " and c.ES_SendMailInfo_Flag=" + usucc + "";
                    }
                    

                    if (uemail != "")
                    {
                        // A missing uemail is null, which passes the != "" test and is
                        // concatenated as empty, giving like '%%'.
                        sqlwhere += " and c.ES_SendMailInfo_Mail like '%" + (uemail == null ? uemail : uemail.Replace("'", "''")) + "%' ";
                    }                     


                    string sqlstring = oa_manage.DBUtility.page.GetPage(pagesize, recorstart, fields, tablename, primaryfield, sortfield, isdesc, sqlwhere, aliasstring);
                    DataSet ds = bll.GetSqlList(sqlstring);
                    dt = ds.Tables[0];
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
}
