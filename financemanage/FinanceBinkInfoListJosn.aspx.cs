/*
 * Answers data requests from a client-side table plugin by writing plain text, a row count or
 * JSON, with Response.Write. A request with no type lists every bank record through GetInfoList;
 * type=find applies filters through FindInfoList. Both follow a two-step exchange: a request whose
 * form field current is 0 gets the total count, and any other page number gets that page's rows as
 * JSON. The rows come from SQL that page.GetPageByDate builds over bank, user and account tables
 * joined and ordered by bank date. A yyyy-MM-dd BankDate column is added to the rows before they
 * are serialized.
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

public partial class financemanage_FinanceBinkInfoListJosn : System.Web.UI.Page
{
    UserModelRole umr = new UserModelRole();
    private oa_manage.BLL.ES_PlayMoney_Bank bll = new oa_manage.BLL.ES_PlayMoney_Bank();
    private oa_manage.Model.ES_PlayMoney_Bank bankmol = new oa_manage.Model.ES_PlayMoney_Bank();
    private oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    /// <summary>
    /// Shared by both list methods, which replace it on every call.
    /// </summary>
    private DataTable dt = new DataTable();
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
            // Any type other than none or "find" writes nothing.
            if (type == null)//说明是全部显示
            {
                GetInfoList();
            }
            if (type == "find")//说明是查询
            {
                FindInfoList();
            }
        }
    }
    /// <summary>
    /// 开网银信息
    /// </summary>
    public void GetInfoList()
    {
        try
        {
           
            dt = new DataTable();
            // Convert.ToInt32 turns a missing form field (null) into 0, so a request without
            // current is handled as a count request.
            int pages = Convert.ToInt32(Request.Form["current"]);//当前页数
            int num = Convert.ToInt32(Request.Form["perPage"]);//每页显示数量
            if (pages == 0)//获取数量datatables插件必须获取来总数
            {
                DataSet allds = bll.GetAllList();
                dt = allds.Tables[0];
                int numcount = dt.Rows.Count;
                Response.Write(numcount.ToString());
            }
            else
            {
                dt =new DataTable();
                int P_startnum = 0;
                // Start offset: page 1 gives 1; page 3 with 10 per page gives 3*10-10 = 20; page 2
                // gives 10.
                if (pages == 1)
                {
                    P_startnum = pages;
                }
                else
                {
                    P_startnum = pages * num - num;
                }
                string fields = " b.ES_PlayMoney_BankID,b.ES_PlayMoney_BankDate,b.ES_PlayMoney_BankFlag,b.ES_PlayMoney_BankNum,u.ManageUser_ChinaName,a.Account_ShowName,b.ES_PlayMoney_BankInputCount ";
                string tblname = "ES_PlayMoney_Bank b,ES_ManageUser u,ES_Manage_Account a";
                string determine = "b.ES_PlayMoney_BankDate";
                string orderstr = "b.ES_PlayMoney_BankDate";
                string keyord = "b.ES_PlayMoney_BankDate";
                string tyewhere = "b";
                bool shang = false;
                // Join conditions only; this listing adds no filters.
                string swhere = " b.ES_PlayMoney_BankUserID=u.ManageUser_ID and b.ES_PlayMoney_AccountID=a.Account_ID ";
                string sql = page.GetPageByDate(num, P_startnum, fields, tblname, determine, orderstr, shang, swhere, tyewhere, keyord);
                DataSet ds = bll.GetSqlList(sql);
                dt = new DataTable();
                dt = ds.Tables[0];
                // The raw date column stays in the table; BankDate holds the same date as
                // yyyy-MM-dd text, one value per row.
                dt.Columns.Add("BankDate", typeof(string));
                for (int i = 0; i < dt.Rows.Count; i++)//日期用后台的格式转换，前台插件显示不会转换
                {
                    dt.Rows[i]["BankDate"] = Convert.ToDateTime(dt.Rows[i]["ES_PlayMoney_BankDate"]).ToString("yyyy-MM-dd");
                }
                string json = DateToJosn.DateTableToJson(dt);//返回JSON
                Response.Write(json);
            }
        }
        catch (Exception ex)
        {
            // Any failure, including a non-numeric paging field, redirects with the exception
            // message in the query string.
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }
    /// <summary>
    /// 查询开网银信息
    /// </summary>
    public void FindInfoList()
    {
        try
        {
            int pages = Convert.ToInt32(Request.Form["current"]);//当前页数
            int num = Convert.ToInt32(Request.Form["perPage"]);//每页显示数量
            // The count request reads its filters from form fields, while the page request reads
            // them from query-string fields whose names start with u.
            if (pages == 0)//获取数量datatables插件必须获取来总数
            {
                dt = new DataTable();
                string binknum=Request.Form["binknum"];
                string binkdate = Request.Form["binkdate"];
                int flag = Convert.ToInt32(Request.Form["flag"]);
                int binktype = Convert.ToInt32(Request.Form["binktype"]);
                // An empty number, an empty date, flag 2 and account 0 mean no filter, and
                // GetInfoList answers instead. A missing field is null, not "", so it does not
                // count as empty.
                if ( binknum == "" && binkdate == "" && flag == 2 && binktype == 0)
                {
                    GetInfoList();
                }
                else
                {
                    DataSet alldt = bll.FindByInfo(binknum, binkdate, flag, binktype);
                    dt = alldt.Tables[0];
                    Response.Write(dt.Rows.Count);
                }
            }
            else
            {
                dt = new DataTable();
                string bnknum = Request.QueryString["ubinknum"];
                string bnkdate = Request.QueryString["ubinkdate"];
                int flag = Convert.ToInt32(Request.QueryString["uflag"]);
                int bnktype = Convert.ToInt32(Request.QueryString["ubinktype"]);
                // Same no-filter test as the count branch, applied to the query-string values.
                if (bnknum == "" && bnkdate == "" && flag == 2 && bnktype == 0)
                {
                    GetInfoList();
                }
                else
                {
                    dt = new DataTable();
                    int P_startnum = 0;
                    if (pages == 1)
                    {
                        P_startnum = pages;
                    }
                    else
                    {
                        P_startnum = pages * num - num;
                    }
                    string fields = "b.ES_PlayMoney_BankID,b.ES_PlayMoney_BankDate,b.ES_PlayMoney_BankFlag,b.ES_PlayMoney_BankNum,u.ManageUser_ChinaName,a.Account_ShowName,b.ES_PlayMoney_BankInputCount ";
                    string tblname = "ES_PlayMoney_Bank b,ES_ManageUser u,ES_Manage_Account a";
                    string determine = "b.ES_PlayMoney_BankDate";
                    string orderstr = "b.ES_PlayMoney_BankDate";
                    string keyord = "b.ES_PlayMoney_BankDate";
                    bool shang = false;
                    string tyewhere = "b";
                    string swhere = "b.ES_PlayMoney_BankUserID=u.ManageUser_ID and b.ES_PlayMoney_AccountID=a.Account_ID ";
                    // Each filter is appended with AND. Text values pass through SqlText, so a
                    // value such as O'Neil is embedded as O''Neil.
                    if (bnknum != "")
                    {
                        swhere = swhere + " and b.ES_PlayMoney_BankNum= '" + SqlText(bnknum) + "'";
                    }
                    if (bnkdate != "")
                    {
                        // Both sides are converted with style 23 (yyyy-mm-dd), so the comparison
                        // matches on the calendar day and ignores the time.
                        swhere = swhere + " and (CONVERT(varchar(100), b.ES_PlayMoney_BankDate,23) =  CONVERT(varchar(100), '" + SqlText(bnkdate) + "',23))";
                    }
                    // A flag of 2 means any flag, and an account of 0 means any account; the int
                    // values are appended as they are.
                    if (flag != 2)
                    {
                        swhere = swhere + " and b.ES_PlayMoney_BankFlag=" + flag + "";
                    }
                    if (bnktype != 0)//银行账户
                    {
                        swhere = swhere + " and b.ES_PlayMoney_AccountID=" + bnktype + "";
                    }
                    string sql = page.GetPageByDate(num, P_startnum, fields, tblname, determine, orderstr, shang, swhere, tyewhere, keyord);
                    DataSet ds = bll.GetSqlList(sql);
                    dt = ds.Tables[0];
                    dt.Columns.Add("BankDate", typeof(string));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["BankDate"] = Convert.ToDateTime(dt.Rows[i]["ES_PlayMoney_BankDate"]).ToString("yyyy-MM-dd");
                    }
                    string json = DateToJosn.DateTableToJson(dt);//返回JSON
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
    /// Returns null for null; otherwise doubles each single quote so the value fits inside a quoted
    /// SQL literal.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

}
