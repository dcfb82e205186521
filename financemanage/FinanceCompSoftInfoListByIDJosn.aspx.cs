/*
 * Returns the registration records of one company, chosen by the id query value, either as a plain
 * total count or as one page of rows in JSON. Page_Load checks the session and the page
 * permission, then passes the parsed id to GetInfoList only when no type value is given.
 * GetInfoList reads current and perPage from the posted form. When current is 0 it writes the
 * count from the business layer. For any other value it builds a paged query over the
 * registration, user and company tables, adds yyyy-MM-dd text copies of the date columns and
 * writes the JSON.
 */
using System;
using System.Data;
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

public partial class financemanage_FinanceCompSoftInfoListByIDJosn : System.Web.UI.Page
{
    oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
    oa_manage.Model.ES_Company_Reginfo regmol = new oa_manage.Model.ES_Company_Reginfo();
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    DataTable dt = new DataTable();
    private UserModelRole umr = new UserModelRole();
    private int userid;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                // Without a session user name, a script sends the enclosing frame to the login
                // page and nothing else is written.
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            else
            {
                // The permission value is looked up for the current script name and user. Zero
                // means the user may not view this page, so an alert is written and the parent
                // frame is sent back to the index page.
                int perm = umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString());
                if (perm == 0)
                {
                    Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                    Response.Write("<script>parent.location.href='../index.aspx';</script>");
                    return;
                }
                string type = Request.QueryString["type"];
                // Parsed before the type check. A missing id makes ToString throw here, outside
                // the try block in GetInfoList, and a non-numeric id makes Convert.ToInt32 throw.
                int compid = Convert.ToInt32(Request.QueryString["id"].ToString());
                if (type == null)
                {

                    GetInfoList(compid);
                }
            }
        }
    }

    //显示有所公司的有打款信息的记录
    public void GetInfoList(int compid)
    {
        try
        {
            dt = new DataTable();
            // Convert.ToInt32 turns a missing form value into 0, so a request without current gets
            // the count reply below.
            int rowCurrent = Convert.ToInt32(Request.Form["current"]);
            int perpagenum = Convert.ToInt32(Request.Form["perPage"]);
            if (rowCurrent == 0)
            {
                DataSet ganc = bll.GetListByUserID(userid, compid);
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
                    // Start value handed to GetPage: for page 3 with 10 per page, 3 * 10 - 10 =
                    // 20. Page 1 is passed as 1 by the branch above.
                    pageid = rowCurrent * perpagenum - perpagenum;
                }
                string sqlColumns = "c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_Review,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_TestifyFlag,p.Company_Name,c.ES_Reginfo_CerDate ";
                string sqlTable = "ES_Company_Reginfo c,ES_ManageUser m,ES_Company p ";
                string indexName = "c.ES_Reginfo_ID";
                string primaryKey = "c.ES_Reginfo_ID";
                bool desc = false;
                string tablename = "c";
                // compid is an int, so concatenating it keeps this condition numeric. The company
                // is joined through c.ES_Payinfo_CustomID, and only rows with ES_Reginfo_Delfag=1
                // are included.
                string strWhere = "c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ManageUser_ID=m.ManageUser_ID and p.Company_ID=" + compid + "  and p.Company_ID=c.ES_Payinfo_CustomID ";


                string sql = page.GetPage(perpagenum, pageid, sqlColumns, sqlTable, indexName, primaryKey, desc, strWhere, tablename);
                DataSet tt = bll.GetSqlList(sql);
                dt = new DataTable();
                dt = tt.Tables[0];
                // Text columns are added after the query so the JSON carries dates as yyyy-MM-dd.
                // CerDate stays empty when the source value is empty or null, but SubDate is
                // converted for every row, so a null submit date throws and ends in the catch.
                dt.Columns.Add("SubDate", typeof(string));
                dt.Columns.Add("CerDate", typeof(string));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["SubDate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
                    if (dt.Rows[i]["ES_Reginfo_CerDate"].ToString() != "")
                        dt.Rows[i]["CerDate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_CerDate"]).ToString("yyyy-MM-dd");
                }
                //初始化一个JSON对象
                string st = DateToJosn.DateTableToJson(dt);
                Response.Write(st);
            }

        }
        catch (Exception ex)
        {
            // Any failure redirects to the message page with the exception text in the query
            // string. Passing false lets the request keep running instead of ending it.
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }

    }
}
