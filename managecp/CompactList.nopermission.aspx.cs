/*
 * On first load, checks only whether the session holds a user name; without one it writes a script
 * that sends the parent frame to the login page and stops.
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
public partial class managecp_CompactList : System.Web.UI.Page
{
    private oa_manage.BLL.ES_Company bll = new oa_manage.BLL.ES_Company();
    private oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    private DataTable dt = new DataTable();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                // The script targets parent.location, so the whole enclosing frame set goes to
                // login, not just this frame.
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
        }
    }
}
