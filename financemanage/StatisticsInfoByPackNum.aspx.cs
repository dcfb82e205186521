/*
 * Checks on the first request that a session exists and that the user may view the page, writing a
 * redirect script when either check fails. Postbacks skip both checks.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using oa_manage.DBUtility;
using oa_manage.BLL;

public partial class financemanage_StatisticsInfoByPackNum : System.Web.UI.Page
{
    UserModelRole umr = new UserModelRole();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            int npage = umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString());
            if (npage == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                // No return follows, but Page_Load ends after this block anyway.
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
            }
        }
    }
}
