/*
 * Picks whose statistics the page shows, after login and permission checks. A missing session user
 * goes to the login page. A permission value of 0 for this script name gets an alert and is sent
 * to the index page. Otherwise userid and username come from the query string when userid is
 * given, or else from the session user's record.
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
using oa_manage.BLL;
using oa_manage.Model;

public partial class managecp_StatisticsInfoByNum : System.Web.UI.Page
{
    private UserModelRole umr = new UserModelRole();
    private oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    public int userid;
    public string username = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            int p = umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString());
            if (p == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }
            if (Request.QueryString["userid"] != null)
            {
                // A non-numeric userid throws; when userid is given, a missing username throws at
                // ToString.
                userid = Convert.ToInt32(Request.QueryString["userid"]);
                // Decoded as UTF-8, so an encoded non-ASCII name is read back as it was encoded.
                username = HttpUtility.UrlDecode(Request.QueryString["username"].ToString(), System.Text.Encoding.UTF8);
                // Skips the session lookup, so the query values are the ones the page uses.
                return;
            }
            DataSet userds = userbll.GetUserInfoByUserName(Session["username"].ToString());
            this.userid = int.Parse(userds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
            username = userds.Tables[0].Rows[0]["ManageUser_ChinaName"].ToString();
        }
    }
}
