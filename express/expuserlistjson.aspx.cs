/*
 * Serves recipient data for the logged-in user's express shipments, filtered by company. Page_Load
 * sends visitors with no session to the login page, then finds the user's ID from the session
 * username and reads compid from the query string. It calls GetInfoList only when type is "all".
 * GetInfoList writes either a bare row count or one page of rows as JSON, depending on the posted
 * current value.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.SessionState;
using oa_manage.DBUtility;
public partial class express_expuserlistjson :System.Web.UI.Page
{
    oa_manage.BLL.ES_Express_Recipient bll = new oa_manage.BLL.ES_Express_Recipient();
 
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    int userid;

    DataTable dt = new DataTable();

    public int compid;


    protected void Page_Load(object sender, EventArgs e)
    {
        // Without a session username, a script sends the parent frame to the login page and
        // nothing else is written.
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        string type = Request.QueryString["type"];

        DataSet userds = userbll.GetUserInfoByUserName(Session["username"].ToString());
        userid = int.Parse(userds.Tables[0].Rows[0]["ManageUser_ID"].ToString());


        // Convert.ToInt32 yields 0 when compid is missing from the query string.
        compid = Convert.ToInt32(Request.QueryString["compid"]);
         

        if (type == "all")
            GetInfoList( compid, userid);
                
    }


    /// <summary>
    /// 获取收件人列表
    /// </summary>
    public void GetInfoList( int compid, int userid)
    {
        try
        {
            dt = new DataTable();

            int state = Convert.ToInt32(Request.Form["current"]);
            int pageSize = Convert.ToInt32(Request.Form["perPage"]);

            // A current of 0, which is also what a missing field converts to, asks only for the
            // total: the whole filtered set is loaded and its row count is written as plain text.
            if (state == 0)
            {

                DataSet ds = bll.GetList(" Recipients_CompID=" + compid + " and Recipients_UserID=" + userid + "");

                dt = ds.Tables[0];
                int count = dt.Rows.Count;
                Response.Write(count.ToString());


                return;
            }


            dt = new DataTable();

            int pageIndex = 0;

            // Page 1 maps to 1; other pages map to a row offset, so current 3 with perPage 10
            // gives 3*10-10 = 20.
            if (state == 1)
            {
                pageIndex = state;
            }
            else
            {
                pageIndex = state * pageSize - pageSize;
            }

            string fldName = "Recipients_ID,Recipients_Type,Recipients_CompID,Recipients_Name,Recipients_Address,Recipients_Tel,Recipients_Mobile,Recipients_AddDate,Recipients_UserID,Recipients_Address_Flag,Recipients_Address_Updown,Recipients_Email ";
            string tblName = "ES_Express_Recipient ";
            string OrderfldName = "Recipients_ID";
            string PrimaryKey = "Recipients_ID";
            bool IsReCount = false;
            string OrderType = "c";
            string strWhere1 = "Recipients_CompID=" + compid + " and Recipients_UserID=" + userid + " ";

            string sqlList = page.GetPage(pageSize, pageIndex, fldName, tblName, OrderfldName, PrimaryKey, IsReCount, strWhere1, OrderType);

            DataSet ds1 = bll.GetSqlList(sqlList);

            dt = new DataTable();
            dt = ds1.Tables[0];
            // The fetched page of rows is converted to JSON and written as the response body.
            string json = DateToJosn.DateTableToJson(dt);
            Response.Write(json);
        }
        catch (Exception e)
        {
           
            // Any failure sends the user to the message page with the exception text; passing
            // false lets the current request finish instead of being aborted.
            Response.Redirect("../Message.aspx?message=" + e.Message + "！&z=no", false);
           
        }
    }
   
   
}
