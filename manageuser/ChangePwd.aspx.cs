/*
 * Lets the logged-in user change their own password. On the first request it sends a visitor with
 * no session username to the login page and a user whose permission value is zero to the index
 * page, both through written client script. On submit it loads the user's row by the session
 * username and compares the stored ManageUser_Password with the trimmed old-password field. Only
 * on a match does it ask the user business object to store the new password, then redirects to the
 * message page with the outcome.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class manageuser_ChangePwd : System.Web.UI.Page
{
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    System.Data.DataSet ds = new DataSet();
    private UserModelRole umr = new UserModelRole();
    protected void Page_Load(object sender, EventArgs e)
    {
        //加入一个js脚本
        this.btn_submit.Attributes.Add("onclick", "return check();");
        if (!IsPostBack)
        {

            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            //权限判断
            int per = umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString());
            // Zero means no access; any nonzero value lets the page render.
            if (per == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");

            }
        }
    }
    protected void btn_submit_Click(object sender, EventArgs e)
    {
        // Checked again here because Page_Load only checks the session on the first request, not
        // on postbacks.
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        ds = userbll.GetUserInfoByUserName(Session["username"].ToString());
        string oldpwd = txt_oldpwd.Value.Trim();
        // Takes the stored password from the first row of the first table returned for the session
        // username.
        string dbpwd = ds.Tables[0].Rows[0]["ManageUser_Password"].ToString();
        if (oldpwd == dbpwd)
        {
            string username = Session["username"].ToString();
            string newpwd = txt_newpwd.Value.Trim();
            bool flag = userbll.ChengeUserPwd(username, newpwd);
            if (flag == true)
            {
                // Passing false lets the request finish normally instead of ending it with a
                // ThreadAbortException.
                Response.Redirect("../Message.aspx?message=成功修改用户密码!&z=yes", false);
            }
            else
            {
                Response.Redirect("../Message.aspx?message=修改用户密码失败!&z=yes", false);
            }
        }
        else
        {
            // On a mismatch nothing is saved; only an alert is written and the page is shown
            // again.
            Response.Write("<script>alert('原始密码错误，不能更新密码!!!');</script>");
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {

    }
}
