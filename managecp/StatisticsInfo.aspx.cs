/*
 * Decides whose statistics the page shows, after the session and page-permission checks. A userid
 * query value selects that user, with the display name taken from the username query value decoded
 * as UTF-8. Otherwise the signed-in user's ID and Chinese name are looked up. The results are held
 * in the public fields userid and username.
 */
using System; 
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using oa_manage.BLL;

public partial class managecp_StatisticsInfo : System.Web.UI.Page
{
    UserModelRole umr = new UserModelRole();
    ES_ManageUser userbll = new ES_ManageUser();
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
            // Permission value 0 sends the parent window to the index page.
            int rolevalue = umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString());
            if (rolevalue == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }
            if (Request.QueryString["userid"] != null)
            {
                userid = Convert.ToInt32(Request.QueryString["userid"]);
                // A userid without a username query value throws here.
                username = HttpUtility.UrlDecode(Request.QueryString["username"].ToString(), System.Text.Encoding.UTF8);
            }
            else
            {
                System.Data.DataSet ds1 = userbll.GetUserInfoByUserName(Session["username"].ToString());
                userid = int.Parse(ds1.Tables[0].Rows[0]["ManageUser_ID"].ToString());
                username = ds1.Tables[0].Rows[0]["ManageUser_ChinaName"].ToString();
            }
        }
    }
}
