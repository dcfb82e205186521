/*
 * Answers script requests about the logged-in manager's registration records, writing plain text
 * or JSON straight to the response. Page_Load checks the session and resolves the user's
 * ManageUser_ID into userid. It then dispatches on the type query value: no type lists all
 * records, find lists filtered records, and findpyflag reports the ES_Reginfo_Make flag for a
 * payment serial number. Both list methods use two kinds of call: with current=0 they write only a
 * row count, otherwise one page of rows as JSON with yyyy-MM-dd date columns added. userid must be
 * set before either list method runs, and each method replaces the shared dt table before filling
 * it.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using oa_manage.DBUtility;

public partial class managecp_CompSoftInfoListJosn :System.Web.UI.Page
{
    oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
    oa_manage.Model.ES_Company_Reginfo regmol = new oa_manage.Model.ES_Company_Reginfo();
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    DataTable dt = new DataTable();
    private int userid;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only initial requests are handled; a postback writes nothing.
        if (!IsPostBack)
        {
            //判断是否登陆超时
            if (Session["username"] == null)
            {
                // A timed-out session gets only a script that sends the parent window to the login
                // page.
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }

            string type = Request.QueryString["type"];
            DataSet ds1 = userbll.GetUserInfoByUserName(Session["username"].ToString());
            // The user's ID is taken from the first row returned for the session's user name, and
            // both list methods use it to restrict rows to that user.
            userid=int.Parse(ds1.Tables[0].Rows[0]["ManageUser_ID"].ToString());
            // These are independent checks, so an unrecognised type value writes nothing at all.
            if(type==null)
            {
                GetInfoList();
            }
            if (type == "find")
            {
                FindInfoList();
            }
            if (type == "findpyflag")
            {
                string sernum = Request.QueryString["sernum"];
                oa_manage.BLL.ES_Company_Payinfo payinfobll = new oa_manage.BLL.ES_Company_Payinfo();
                // The serial number is quote-escaped before it goes into the filter, and the count
                // check makes sure row 0 exists before the second lookup reads it.
                int payinfocount = payinfobll.GetRecordCount(" ES_Payinfo_RunningNumber='" + SqlEscape(sernum) + "'");
                if (payinfocount > 0)
                {
                    DataSet dsreview = payinfobll.GetList(" ES_Payinfo_RunningNumber='" + SqlEscape(sernum) + "'");
                    dt = new DataTable();
                    dt = dsreview.Tables[0];
                    // Only the first matching payment row is reported, as
                    // [{"stateflag":"<ES_Reginfo_Make value>"}]. With no match the flag written is
                    // 0.
                    Response.Write("[{\"stateflag\":\"" + dt.Rows[0]["ES_Reginfo_Make"] + "\"}]");
                }
                else
                {
                    Response.Write("[{\"stateflag\":\"" + 0 + "\"}]");
                }
            }
        }
    }


    public void GetInfoList()
    {
        try
        {
            dt = new DataTable();
            // Convert.ToInt32 turns a missing form field into 0, so a request without current is
            // handled as the count request.
            int cur = Convert.ToInt32(Request.Form["current"]);
            int rows = Convert.ToInt32(Request.Form["perPage"]);
            //首页
            if (cur == 0)
            {
                // The count request calls GetListByUserIdType with type 0 and writes just the
                // number of rows as plain text.
                int typenum = 0;
                DataSet ds=bll.GetListByUserIdType(userid, typenum);
                dt = ds.Tables[0];
                int num = dt.Rows.Count;
                    Response.Write(num.ToString());

            }
            else
            {
                dt = new DataTable();
                int begin = 0;
                // Page 1 starts at 1; every later page starts at (cur - 1) * rows. For example,
                // page 2 with 10 per page gives 10 and page 3 gives 20.
                if (cur == 1)
                {
                    begin = cur;
                }
                else
                {
                    begin = (cur * rows) - rows;
                }
                string filed = "c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_Review,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_TestifyFlag,c.ES_Reginfo_CerDate,c.ES_Reginfo_OffsetFlag,c.ES_Reginfo_TestifyFlag,c.ES_Reginfo_Type,c.ES_Reginfo_ShangBiaoRegNum,c.ES_Reginfo_Version,c.ES_Reginfo_CertificateNo,c.ES_Reginfo_GetCerDate ";
                string table = "ES_Company_Reginfo c,ES_ManageUser m";
                string order = "c.ES_Reginfo_SubDate";
                string sort = "c.ES_Reginfo_SubDate";
                bool isDesc = false;
                string key = "c";
                // Only rows with ES_Reginfo_Delfag=1 are listed, and the join to ES_ManageUser
                // limits them to the current userid. That value is an int, so it is appended
                // unquoted.
                string wherestr = "c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ManageUser_ID=m.ManageUser_ID and m.ManageUser_ID="+userid+" ";
                // page.GetPage puts together the paging query text from the row count, start,
                // field list, tables, order and sort columns, direction, filter and key alias. The
                // returned text is handed to GetSqlList.
                string totaltable = page.GetPage(rows, begin, filed, table, order, sort, isDesc, wherestr, key);
    
                DataSet ds = bll.GetSqlList(totaltable);
                dt = new DataTable();
                dt = ds.Tables[0];
                // String copies of the three dates are added so the JSON carries yyyy-MM-dd text
                // instead of full DateTime values.
                dt.Columns.Add("Subdate", typeof(System.String));
                dt.Columns.Add("Cerdate", typeof(System.String)); 
                dt.Columns.Add("GetCerdate", typeof(System.String)); 
                for(int i=0;i<dt.Rows.Count;i++)
                {
                dt.Rows[i]["Subdate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
                // A null certificate date becomes an empty string. GetCerdate is filled only when
                // the source text is non-empty; otherwise it stays DBNull.
                dt.Rows[i]["Cerdate"] = dt.Rows[i]["ES_Reginfo_CerDate"] == DBNull.Value ? "" : Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_CerDate"]).ToString("yyyy-MM-dd");
                    if (dt.Rows[i]["ES_Reginfo_GetCerDate"].ToString() != "")
                    {
                        dt.Rows[i]["GetCerdate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_GetCerDate"]).ToString("yyyy-MM-dd");
                    }
                }
                string resultdt = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
                Response.Write(resultdt);
            }
            
        }
        catch (Exception ex)
        {
            // Errors redirect to the message page with the exception text. Passing false tells
            // Redirect not to end the response.
            Response.Redirect("../Message.aspx?message="+ex.Message+"！&z=no", false);
        }
        
    }


    public void FindInfoList()
    {
        try
        {
            // Filters come from form fields for the count request and from u-prefixed query-string
            // fields for page requests. Both sources need matching values for the count to
            // describe the pages.
            int cur = Convert.ToInt32(Request.Form["current"]);
            int rows = Convert.ToInt32(Request.Form["perPage"]);
            if (cur == 0)
            {
                
                dt = new DataTable();
                string findtitle = HttpUtility.UrlDecode(Request.Form["title"]).Trim();
                string findsoftname = HttpUtility.UrlDecode(Request.Form["softname"]).Trim();
                string findliushui = Request.Form["liushui"];
                string findcer = Request.Form["cerdate"];
                string findget = Request.Form["getcerdate"];
                int findrewinfo = Convert.ToInt32(Request.Form["rewinfo"]);
                int findpayinfo = Convert.ToInt32(Request.Form["payinfo"]);
                int findcertype = Convert.ToInt32(Request.Form["certype"]);
                string finduserid = "";
                string findtype = "";
                // Empty text and dates, together with the sentinels 3 (review), 4 (payment) and 10
                // (certificate type), mean no filter. The request then falls back to GetInfoList,
                // which writes the unfiltered count because current is still 0.
                if (findtitle == "" && findsoftname == "" && findliushui == "" && findrewinfo == 3 && findpayinfo == 4 && findcertype == 10 && findcer=="" && findget=="" )
                {
                    GetInfoList();
                }
                else
                {

                    int findtypeid = 0;
                    // The filtered count comes from FindByInfoInUser, which gets empty user-id and
                    // type strings and type id 0 alongside the current userid.
                    DataSet ds = bll.FindByInfoInUser(findtitle, findsoftname, findliushui, userid, findrewinfo, findpayinfo, findcertype, finduserid, findtype, findtypeid, findcer, findget);

                    dt = ds.Tables[0];

                    Response.Write(dt.Rows.Count);
                }
            }
            else
            {
                dt = new DataTable();
                string findtitle = HttpUtility.UrlDecode(Request.QueryString["utitle"]).Trim();
                string findsoftname = HttpUtility.UrlDecode(Request.QueryString["usoftname"]).Trim();
                string findliushui = Request.QueryString["uliushui"];
                string findcer = Request.QueryString["ucerdate"];
                string findget = Request.QueryString["ugetcerdate"];
                int findrewinfo = Convert.ToInt32(Request.QueryString["urewinfo"]);
                int findpayinfo = Convert.ToInt32(Request.QueryString["upayinfo"]);
                int findcertype = Convert.ToInt32(Request.QueryString["ucertype"]);
                // This is the same no-filter test as the count branch; GetInfoList reads current
                // from the form, so here it serves the unfiltered page.
                if (findtitle == "" && findsoftname == "" && findliushui == "" && findrewinfo == 3 && findpayinfo == 4 && findcertype == 10 && findcer == "" && findget=="")
                {
                    GetInfoList();
                }
                else
                {
                    dt = new DataTable();
                    int begin = 0;
                    if (cur == 1)
                    {
                        begin = cur;
                    }
                    else
                    {
                        begin = (cur * rows) - rows;
                    }




                    string filed = "c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_Review,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_TestifyFlag,c.ES_Reginfo_CerDate,c.ES_Reginfo_OffsetFlag,c.ES_Reginfo_TestifyFlag,c.ES_Reginfo_Type,c.ES_Reginfo_ShangBiaoRegNum,c.ES_Reginfo_Version,c.ES_Reginfo_CertificateNo,c.ES_Reginfo_GetCerDate ";
                    // Unlike GetInfoList, this query reads ES_Company_Reginfo alone and filters on
                    // its owner column directly.
                    string table = "ES_Company_Reginfo c";
                    string order = "c.ES_Reginfo_SubDate";
                    string sort = "c.ES_Reginfo_SubDate";
                    bool isDesc = false;
                    string key = "c";
                    string wherestr = "c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ManageUser_ID=" + userid + "";




                    // Each non-default filter appends an AND clause. Text values are
                    // quote-escaped, and the three codes are ints appended unquoted. For example,
                    // title "abc" and payinfo 1 add c.ES_Reginfo_CompName like '%abc%' and
                    // ES_Reginfo_MoneyFlag=1.
                    if (findtitle != "")
                    {
                        wherestr = wherestr + " and c.ES_Reginfo_CompName like '%" + SqlEscape(findtitle) + "%' ";
                    }
                    if (findsoftname != "")
                    {
                        wherestr = wherestr + " and c.ES_Reginfo_SoftName like '%" + SqlEscape(findsoftname) + "%' ";
                    }

                    if (findliushui != "")
                    {
                        wherestr = wherestr + " and c.ES_Reginfo_SerialNum='" + SqlEscape(findliushui) + "'";
                    }
                    if (findrewinfo != 3)
                    {
                        wherestr = wherestr + " and ES_Reginfo_Review=" + findrewinfo + "";

                    }

                    if (findpayinfo != 4)
                    {
                        wherestr = wherestr + " and ES_Reginfo_MoneyFlag=" + findpayinfo + "";

                    }

                    if (findcertype != 10)
                    {
                        wherestr = wherestr + " and ES_Reginfo_TestifyFlag=" + findcertype + "";
                    }
                    if (findcer != "")
                    {
                        // Style 23 turns the column's date into yyyy-mm-dd text, which is compared
                        // with the entered text. Only the calendar day counts, and the input must
                        // be written in that same form to match.
                        wherestr = wherestr +" and (CONVERT(varchar(100), c.ES_Reginfo_CerDate,23) =  CONVERT(varchar(100), '" + SqlEscape(findcer) + "',23))";
                    }
                    if (findget != "")
                    {
                        wherestr = wherestr + " and (CONVERT(varchar(100), c.ES_Reginfo_GetCerDate,23) =  CONVERT(varchar(100), '" + SqlEscape(findget) + "',23))";
                    }
                    string totaltable = page.GetPage(rows, begin, filed, table, order, sort, isDesc, wherestr, key);

                    DataSet ds = bll.GetSqlList(totaltable);
                    dt = ds.Tables[0];
                    dt.Columns.Add("Subdate", typeof(System.String));
                    dt.Columns.Add("Cerdate", typeof(System.String));
                    dt.Columns.Add("GetCerdate", typeof(System.String)); 
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["Subdate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
                        dt.Rows[i]["Cerdate"] = dt.Rows[i]["ES_Reginfo_CerDate"] == DBNull.Value ? "" : Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_CerDate"]).ToString("yyyy-MM-dd");
                        if (dt.Rows[i]["ES_Reginfo_GetCerDate"].ToString() != "")
                        {
                            dt.Rows[i]["GetCerdate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_GetCerDate"]).ToString("yyyy-MM-dd");
                        }
                    }
                    string resultdt = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
                    Response.Write(resultdt);
                }
            }

        }
        catch (Exception ex)
        {
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }


    }

    /// <summary>
    /// Doubles every single quote so it is read as part of the SQL string literal; for example, a'b
    /// becomes a''b. A null value is returned as null.
    /// </summary>
    private static string SqlEscape(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

}
