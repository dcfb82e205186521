/*
 * Runs the shared session and permission guard on first load and does nothing else; the business
 * objects and table fields are created with the page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using oa_manage.BLL;

public partial class managecp_CompactList : System.Web.UI.Page
{
    private oa_manage.BLL.ES_Company bll = new oa_manage.BLL.ES_Company();
    private oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    private DataTable dt = new DataTable();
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
            int maxflag = umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString());
            // No return follows the redirect script, but nothing comes after it, so the handler
            // ends here either way.
            if (maxflag == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>"); 
            }
          
        }
    }
    
}
