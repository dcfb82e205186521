/*
 * Checks access when the page first loads: with no session user the parent frame is sent to the
 * login page, and a zero permission value triggers an alert and a redirect to the index page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using oa_manage.BLL;
using oa_manage.Model;
using oa_manage.DBUtility;
using System.Data.OleDb;

public partial class financemanage_StatisticsInfoByUserSum : System.Web.UI.Page
{
    UserModelRole umr = new UserModelRole();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip both checks.
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            // Permission is looked up by current script name and session user.
            int perInt = umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString());
            if (perInt == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }
        }
    }
}
