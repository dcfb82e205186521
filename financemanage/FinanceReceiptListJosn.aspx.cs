/*
 * Answers the receipt list's paging requests with plain text, sent as either a row count or one
 * page of receipt file rows as JSON, limited to the logged-in user. Page_Load resolves that user's
 * ID into userid. The type query value then picks GetInfoList (no type) or FindInfoList
 * (type=find). Both use the same protocol: a posted current of 0 asks for the count, and any other
 * value asks for that page of perPage rows. Errors are turned into a redirect to the message page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class financemanage_FinanceReceiptListJosn : System.Web.UI.Page
{
    /// <summary>
    /// Page_Load sets this before either list method runs, and both methods build their SQL filter
    /// from it.
    /// </summary>
    public int userid;
    oa_manage.BLL.ES_Receipt bll = new oa_manage.BLL.ES_Receipt();
    oa_manage.Model.ES_Receipt mod = new oa_manage.Model.ES_Receipt();
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();

    DataTable dt = new DataTable();
    UserModelRole umr = new UserModelRole();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first load writes anything; a postback to this page leaves the response empty.
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                // The script sets the parent window's location, so the login page replaces the
                // whole frame set. Returning skips every query.
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            string typestr = Request.QueryString["type"];
            DataSet userds = userbll.GetUserInfoByUserName(Session["username"].ToString());
            userid = int.Parse(userds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
            // A type value other than absent or find matches neither branch, so nothing is
            // written.
            if (typestr == null)
            {
                GetInfoList();
            }
            if (typestr== "find") // 判断
            {
                FindInfoList();
            }
        }
    }

    public void GetInfoList()
    {
        try
        {
            dt = new DataTable();
            // A missing form value converts to 0, so a request without current is handled as a
            // count request.
            int current = Convert.ToInt32(Request.Form["current"]);
            int perpage = Convert.ToInt32(Request.Form["perPage"]); 
            // Count mode loads every receipt row for the user and writes only the row total, e.g.
            // "42", for the client pager.
            if (current == 0)
            {
                //总数
                DataSet total = bll.GetListByUserID(userid);
                dt = total.Tables[0];
                int n = dt.Rows.Count;
                Response.Write(n.ToString());
            }
            else
            {
                dt = new DataTable();
                int stpage = 0;
                // This is the start position passed to the pager. current 1 passes 1 as is, and
                // other pages use (current - 1) * perPage, e.g. current 3 with perPage 10 gives
                // 20.
                if (current == 1)
                {
                    stpage = current;
                }
                else
                {
                    stpage = (current * perpage) - perpage; //记录初始位置
                }
                string selectlist = " r.ES_ReceiptID,r.ES_ReceiptCopName,f.ES_Receipt_FileNum,f.ES_Receipt_FileDate,f.ES_Receipt_FileMoney,f.ES_Receipt_FileID,sc.Company_Name ";
                string tablelist = "ES_Receipt r,ES_System_Company sc,ES_Receipt_File f";
                string conlumnlist = "f.ES_Receipt_FileID";
                string tuijian = "f.ES_Receipt_FileID";
                bool realpage = false;
                string tableid = "r";
                // Joins receipt, company and receipt file rows and keeps receipts whose
                // ES_ReceiptRewID is this user. userid is an int, so it is inserted without
                // quotes.
                string mywhere = "r.ES_ReceiptRewID=" + userid + " and r.ES_ReceiptTypeName=sc.Company_ID and r.ES_ReceiptID=f.ES_Receipt_File_ReceiptID";
                string sql = oa_manage.DBUtility.page.GetPage(perpage, stpage, selectlist, tablelist, conlumnlist, tuijian, realpage, mywhere, tableid);
                //返回结果集
                DataSet reginfo = bll.GetSqlList(sql);
                ///需要转换datatable
                dt = new DataTable();
                dt = reginfo.Tables[0];
                // Adds a string copy of each file date, cut to yyyy-MM-dd, so the JSON carries a
                // plain day value beside the original date column.
                dt.Columns.Add("FileDate", typeof(string));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["FileDate"] =  Convert.ToDateTime(dt.Rows[i]["ES_Receipt_FileDate"]).ToString("yyyy-MM-dd");
                }
                string config = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
                Response.Write(config);
            }
        }
        catch (Exception ex)
        {
            // Passing false lets the redirect go out without ending the response at this point.
            // The exception text travels in the query string.
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);

        }

    }
    /**查询清单*/
    public void FindInfoList()
    {
        try
        {
            int current = Convert.ToInt32(Request.Form["current"]);
            int perpage = Convert.ToInt32(Request.Form["perPage"]);
            if (current == 0)
            {
                dt = new DataTable();

                // Count mode reads the filters from the posted form, with compname URL-decoded.
                // Page mode below reads them from the query string as ucompname and usernum, so
                // the client must send both.
                string title = HttpUtility.UrlDecode(Request.Form["compname"]).Trim();
                string liushui = Request.Form["sernum"];
                // With neither filter set, the request goes to GetInfoList, which rereads current
                // and returns the unfiltered count or page.
                if (title == "" && liushui == "")
                {
                    GetInfoList();
                }
                else
                {
                    // For a filtered count, FindByInfo takes the name text, the serial number and
                    // the user, and only the row total is written.
                    DataSet sumemp = bll.FindByInfo(title, liushui,userid);
                    dt = sumemp.Tables[0];
                    Response.Write(dt.Rows.Count);
                }
            }
            else
            {
                dt = new DataTable();
                //查询名称
                string title = HttpUtility.UrlDecode(Request.QueryString["ucompname"]).Trim();
                string liushui = Request.QueryString["usernum"];
                if (title == "" && liushui == "")
                {
                    GetInfoList();
                }
                else
                {
                    dt = new DataTable();
                    int stpage = 0;
                    if (current == 1)
                    {
                        stpage = current;
                    }
                    else
                    {
                        stpage = (current * perpage) - perpage; //记录初始位置
                    }
                    string selectlist = " r.ES_ReceiptID,r.ES_ReceiptCopName,f.ES_Receipt_FileNum,f.ES_Receipt_FileDate,f.ES_Receipt_FileMoney,f.ES_Receipt_FileID,sc.Company_Name ";
                    string tablelist = "ES_Receipt r,ES_System_Company sc,ES_Receipt_File f";
                    string conlumnlist = "f.ES_Receipt_FileID";
                    string tuijian = "f.ES_Receipt_FileID";
                    bool realpage = false;
                    string tableid = "c";
                    string mywhere = "r.ES_ReceiptRewID=" + userid + " and r.ES_ReceiptID=f.ES_Receipt_File_ReceiptID and sc.Company_ID=r.ES_ReceiptTypeName";
                    if (title != "")
                    {

                        // Single quotes are doubled before the name goes into the LIKE pattern, so
                        // a'b becomes '%a''b%'. The name may match anywhere in ES_ReceiptCopName.
                        mywhere = mywhere + " and r.ES_ReceiptCopName like '%" + title.Replace("'", "''") + "%' ";
                    }
                    if (liushui != "")
                    {

                        // The serial number must equal ES_Receipt_FileNum exactly, with quotes
                        // doubled the same way.
                        mywhere = mywhere + " and f.ES_Receipt_FileNum='" + (liushui == null ? null : liushui.Replace("'", "''")) + "'";
                    }

                    string sql = oa_manage.DBUtility.page.GetPage(perpage, stpage, selectlist, tablelist, conlumnlist, tuijian, realpage, mywhere, tableid);
                    //返回结果集
                    DataSet reginfo = bll.GetSqlList(sql);
                    dt = reginfo.Tables[0];
                    // Adds the same yyyy-MM-dd FileDate column as GetInfoList, so both paths
                    // return rows of one shape.
                    dt.Columns.Add("FileDate", typeof(string));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["FileDate"] = Convert.ToDateTime(dt.Rows[i]["ES_Receipt_FileDate"]).ToString("yyyy-MM-dd");
                    }
                    string config = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
                    Response.Write(config);
                }
            }
        }
        catch (Exception ex)
        {
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);

        }

    }
}
