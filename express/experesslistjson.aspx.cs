/*
 * Serves the express list to client-side paging through two calls, chosen by the type query
 * parameter. With type=all the whole table is paged, and with type=find rows are filtered by type,
 * user and number. In each mode a posted current of 0 returns only the row count as plain text;
 * any other current returns that page as JSON built with DBUtility's page.GetPage and
 * DateTableToJson. Any other type value writes nothing. Errors redirect to the message page with
 * z=no.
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

public partial class express_experesslistjson : System.Web.UI.Page
{
    ES_Express_Information bll = new ES_Express_Information();
    ES_ManageUser userbll = new ES_ManageUser();
    /// <summary>
    /// Shared by both methods; each one replaces it with a new table before use.
    /// </summary>
    DataTable dt = new DataTable();
    int userid;
    protected void Page_Load(object sender, EventArgs e)
    {
        string flag = Request.QueryString["type"];
        if (flag == "all")
        {
            GetInfoList();
        }
        if (flag == "find") 
        {
            FindInfoList();
        }
    }

    public void GetInfoList()
    {
        try
        {
            dt = new DataTable();

            // current and perPage are read from the posted form; a missing value becomes 0, which
            // selects count mode.
            int strcurrent = Convert.ToInt32(Request.Form["current"]);

            int strperPage = Convert.ToInt32(Request.Form["perPage"]);

            if (strcurrent == 0)
            {
                // Count mode loads every row with an empty filter and writes the row count.
                DataSet ds  = bll.GetList("");
                dt = ds.Tables[0];
                int cou = dt.Rows.Count;
                Response.Write(cou.ToString());
            }
            else
            {
                dt = new DataTable();

                int strbegin = 0;

                // Page 1 passes 1 as the start value; later pages pass (current - 1) * perPage, so
                // page 3 at 10 per page passes 20.
                if (strcurrent == 1)
                {
                    strbegin = strcurrent;
                }
                else
                {
                    strbegin = (strcurrent) * (strperPage) - strperPage;
                }



                // This column list excludes Express_FileImg; the find query includes it.
                string fidle = "Express_ID,Express_Type,Express_Number,Express_UserID,Express_UseFlag,Express_UseDate,Express_AddDate,Express_AddUser,Express_ReviewFlag,Express_ReviewUser,Express_ReviewDate,Express_MakeUser,Express_MakeDate ";
                string tablename = "ES_Express_Information";
                string order = "Express_ID";
                string strwhere = "Express_ID";
                bool strdayc = false;
                string _PKT = "c";
                string _StrWhere = "1=1 ";
                // GetPage builds the paging SQL from the page size, start, columns, table, order
                // key and filter; the result is run by GetSqlList.
                string pagemodel = oa_manage.DBUtility.page.GetPage(strperPage, strbegin,
                     fidle, tablename, order, strwhere, strdayc, _StrWhere, _PKT);
                DataSet ds = bll.GetSqlList(pagemodel);

                dt = new DataTable();
                dt = ds.Tables[0];
                // Three string columns receive the dates as yyyy-MM-dd text for the JSON.
                dt.Columns.Add("useDate", typeof(string));
                dt.Columns.Add("SignDate", typeof(string));
                dt.Columns.Add("AddDate", typeof(string));

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // DBNull converts to an empty string, so null dates leave the added column
                    // unset.
                    if (dt.Rows[i]["Express_UseDate"].ToString() != "")
                    {
                        dt.Rows[i]["useDate"] = Convert.ToDateTime(dt.Rows[i]["Express_UseDate"]).ToString("yyyy-MM-dd");
                    }
                    if (dt.Rows[i]["Express_ReviewDate"].ToString() != "")
                    {
                        dt.Rows[i]["SignDate"] = Convert.ToDateTime(dt.Rows[i]["Express_ReviewDate"]).ToString("yyyy-MM-dd");
                    }
                    if (dt.Rows[i]["Express_AddDate"].ToString() != "")
                    {
                        dt.Rows[i]["AddDate"] = Convert.ToDateTime(dt.Rows[i]["Express_AddDate"]).ToString("yyyy-MM-dd");
                    }
                }

                string JSONString = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
                Response.Write(JSONString);
            }
        }
        catch (Exception err)
        {
            // Redirect with false lets the request finish after the redirect header is set.
            Response.Redirect("../Message.aspx?message=" + err.Message + "！&z=no", false);
        }
    }

    public void FindInfoList()
    {
        try
        {
            int strcurrent = Convert.ToInt32(Request.Form["current"]);

            int strperPage = Convert.ToInt32(Request.Form["perPage"]);

            if (strcurrent == 0)
            {
                dt = new DataTable();
                // In count mode the filters come from the posted form, and the number is
                // URL-decoded before trimming.
                int exptype = Convert.ToInt32(Request.Form["exptype"]);
                string expnum = System.Web.HttpUtility.UrlDecode(Request.Form["expnum"]).Trim();
                int Userid = Convert.ToInt32(Request.Form["userid"]);
                // FindByInfo returns the filtered rows, and only their count is written.
                DataSet ds = bll.FindByInfo(Userid, exptype,expnum);
                dt = ds.Tables[0];
                Response.Write(dt.Rows.Count);
            }
            else
            {
                // In page mode the same filters are read from the query string as uexptype,
                // uexpnum and uuserid; a missing uexpnum makes Trim throw, which leads to the
                // error redirect.
                int exptype = Convert.ToInt32(Request.QueryString["uexptype"]);
                string expnum = Request.QueryString["uexpnum"].Trim();
                int Userid = Convert.ToInt32(Request.QueryString["uuserid"]);

                dt = new DataTable();

                int strbegin = 0;

                if (strcurrent == 1)
                {
                    strbegin = strcurrent;
                }
                else
                {
                    strbegin = (strcurrent) * (strperPage) - strperPage;
                }

                string fidle = "e.Express_ID,e.Express_Type,e.Express_Number,e.Express_UserID,e.Express_UseFlag,e.Express_UseDate,e.Express_FileImg,e.Express_AddDate,e.Express_AddUser,e.Express_ReviewFlag,e.Express_ReviewUser,e.Express_ReviewDate,e.Express_MakeUser,e.Express_MakeDate,m.ManageUser_ChinaName  ";
                // Joins ES_ManageUser on Express_UserID to add the user's Chinese name to each
                // row.
                string tablename = "ES_Express_Information e,ES_ManageUser m";
                string order = "e.Express_ID";
                string strwhere = "e.Express_ID";
                bool strdayc = false;
                string _PKT = "e";
                // Filters are appended to this base condition: type 0 adds no type filter, user id
                // 0 or less adds no user filter, and an empty number adds no number filter.
                string _StrWhere = "1=1 and e.Express_UserID=m.ManageUser_ID ";

                //过滤
                if (exptype != 0)
                {
                    _StrWhere = _StrWhere + " and e.Express_Type=" + int.Parse(exptype.ToString()) + "";
                }
                if (Userid > 0)
                {
                    _StrWhere = _StrWhere + " and e.Express_UserID=" + int.Parse(Userid.ToString());
                }
                if (expnum != "")
                {
                    // The number matches anywhere in Express_Number, and single quotes are doubled
                    // to stay inside the literal.
                    _StrWhere = _StrWhere + " and e.Express_Number like  " + "'%" + expnum.Replace("'", "''") + "%'";
                }
                string pagemodel = oa_manage.DBUtility.page.GetPage(strperPage, strbegin,
                     fidle, tablename, order, strwhere, strdayc, _StrWhere, _PKT);
                DataSet ds = bll.GetSqlList(pagemodel);
                dt = ds.Tables[0];
                dt.Columns.Add("useDate", typeof(string));
                dt.Columns.Add("SignDate", typeof(string));
                dt.Columns.Add("AddDate", typeof(string));

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["Express_UseDate"].ToString() != "")
                    {
                        dt.Rows[i]["useDate"] = Convert.ToDateTime(dt.Rows[i]["Express_UseDate"]).ToString("yyyy-MM-dd");
                    }
                    if (dt.Rows[i]["Express_ReviewDate"].ToString() != "")
                    {
                        dt.Rows[i]["SignDate"] = Convert.ToDateTime(dt.Rows[i]["Express_ReviewDate"]).ToString("yyyy-MM-dd");
                    }
                    if (dt.Rows[i]["Express_AddDate"].ToString() != "")
                    {
                        dt.Rows[i]["AddDate"] = Convert.ToDateTime(dt.Rows[i]["Express_AddDate"]).ToString("yyyy-MM-dd");
                    }
                }
                // Rows get the same date formatting as GetInfoList before being written as JSON.
                string JSONString = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
                Response.Write(JSONString);
            }
        }
        catch (Exception err)
        {
            Response.Redirect("../Message.aspx?message=" + err.Message + "！&z=no", false);
        }
    }
}
