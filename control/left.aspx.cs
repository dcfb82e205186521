/*
 * Reads the user name from the "name" cookie and looks up that user's display name into cname. It
 * then writes a script that sends the parent frame to the login page if the cookie value is empty.
 * The lookup runs before the empty check, so cname simply stays empty when no row matches.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using oa_manage.DBUtility;
using System.Data.SqlClient;

public partial class control_left : System.Web.UI.Page
{
    UserModelRole umr = new UserModelRole();
    public string cname = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            oa_manage.DBUtility.SetCookie SetCookie = new oa_manage.DBUtility.SetCookie();
            string username = SetCookie.getCookie("name");
            oa_manage.BLL.ES_ManageUser UT = new oa_manage.BLL.ES_ManageUser();
            DataSet ds = UT.GetUserInfoByUserName(username);
            DataTable dt = new DataTable();
            dt = ds.Tables[0];
            // Guards against a missing user row, so Rows[0] is read only when a row exists.
            if (dt.Rows.Count > 0)
                cname = dt.Rows[0]["ManageUser_ChinaName"].ToString();
            if (username == "")
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
            }
        }
    }
}
