/*
 * Shows, read-only, which permission bits a role holds on each module page, with a tick or a cross
 * image for each bit. The flow follows the editing page: the first request checks the session and
 * the permission and binds top-level modules to Module_Main. Each of those modules has its child
 * pages bound into Module_Sub. Each child's Lab{bit}_Txt labels are then filled from the role's
 * stored mapping. Button1_Click goes back to the role list.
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
public partial class rolemanage_RolePermissionList : System.Web.UI.Page
{
    /// <summary>
    /// bll reads modules, rolmodmapbll reads the stored permission value for each role and page,
    /// and rolebll loads the role whose name is shown.
    /// </summary>
    oa_manage.BLL.ES_Module bll = new oa_manage.BLL.ES_Module();
    oa_manage.Model.ES_Module module = new oa_manage.Model.ES_Module();
    oa_manage.BLL.ES_Manage_Role_Module_Maping rolmodmapbll = new oa_manage.BLL.ES_Manage_Role_Module_Maping();
    oa_manage.Model.ES_Manage_Role_Module_Maping rolmodmap = new oa_manage.Model.ES_Manage_Role_Module_Maping();
    oa_manage.BLL.ES_ManageRole rolebll = new oa_manage.BLL.ES_ManageRole();
    oa_manage.Model.ES_ManageRole mangrole = new oa_manage.Model.ES_ManageRole();
    public string loginfo = "";
    public string logtype = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // Everything, the checks included, runs only on the first request; the page's button
        // handler just redirects.
        if (!this.Page.IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../Login.aspx';</script>");
                return;
            }
            UserModelRole userRole = new UserModelRole();
            int PaternTypeValue = userRole.GetUserTypeValue(Session["username"].ToString().Trim());
            if (PaternTypeValue == 1)
            {
                int i = userRole.GetPermissionsValue(StringHelper.GetScriptName,
                    Session["username"].ToString().Trim());
                if ((i & 2) != 2)
                {
                    // With endResponse false the page keeps running, so this return is what keeps
                    // the repeaters from being bound.
                    Response.Redirect("../Message.aspx?message=您没有权限查看本页面，请联系管理员！&z=what", false);
                    return;
                }
            }
            BindModule();
            BindRoleName();
        }
    }
    private void BindModule()
    {
        try
        {
            DataSet ds = new DataSet();
            // Modules with parent ID 0 form the top level; their child pages are bound in
            // Module_Main_ItemDataBound.
            ds = bll.GetList("Module_ParentID=0");
            Module_Main.DataSource = ds;
            Module_Main.DataBind();
        }
        catch (Exception ex)
        {
            loginfo = ex.Message;
            logtype = "错误日志";
            AddLog();
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }
    public void BindRoleName()
    {
        try
        {
            // Convert.ToInt32 turns a missing roleid into 0 and throws on a non-numeric one, which
            // the catch turns into a redirect to the message page.
            int RoleID = Convert.ToInt32(Request.QueryString["roleid"]);
            mangrole = new oa_manage.Model.ES_ManageRole();
            mangrole = rolebll.GetModel(RoleID);
            RoleName_Txt.Text = mangrole.ManageRole_Name.ToString().Trim();
        }
        catch (Exception ex)
        {
            loginfo = ex.Message;
            logtype = "错误日志";
            AddLog();
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }
    protected void Module_Main_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        try
        {
            DataRowView view = (DataRowView)e.Item.DataItem;
            string ModuleID = Convert.ToString(view["Module_ID"]);
            DataSet ds1 = new DataSet();
            // The filter uses the current item's Module_ID, for example 'Module_ParentID=7', to
            // load its child pages.
            ds1 = bll.GetList("Module_ParentID=" + ModuleID + "");
            Repeater Module_Sub = (Repeater)e.Item.FindControl("Module_Sub");
            Module_Sub.DataSource = ds1;
            Module_Sub.DataBind();
        }
        catch (Exception ex)
        {
            loginfo = ex.Message;
            logtype = "错误日志";
            AddLog();
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }
    protected void Module_Sub_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Both image tags are built once per child item and reused for every bit; ResolveClientUrl
        // makes each path usable from the client.
        string Browimg = string.Format("<img src='{0}'>", ResolveClientUrl("../images/right.gif"));
        string Noimg = string.Format("<img src='{0}'>", ResolveClientUrl("../images/wrong.gif"));
        int RoleID = Convert.ToInt32(Request.QueryString["roleid"]);
        DataRowView view = (DataRowView)e.Item.DataItem;
        string ModuleCode = Convert.ToString(view["Module_PageCode"]).Trim();
        //当前页的权限
        rolmodmap = rolmodmapbll.GetModelByRoleModCode(RoleID, ModuleCode);
        string tmp = "";
        int value = 0;
        int i = 1;
        // i is doubled before use, so the bits tried are 2, 4, 8, 16, 32, 64, 128 and 256; a bit
        // is shown only if the item template has a label named Lab{bit}_Txt.
        for (int j = 0; j < 8; j++)
        {
            i = i + i;
            Label mylabel = (Label)e.Item.FindControl(string.Format("Lab{0}_Txt", i));
            if (mylabel != null)
            {
                if(rolmodmap!=null)
                    value = Convert.ToInt32(rolmodmap.ManagePermissions_Value);
                // A stored value of 6 shows the tick for bits 2 and 4 and the cross for every
                // other label.
                if ((value & i) == i)
                {
                    tmp = Browimg;
                }
                else
                {
                    tmp = Noimg;
                }
                mylabel.Text = tmp;
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Goes back to the role list without saving anything.
        Response.Redirect("RoleList.aspx");
    }
    public void AddLog()
    { }
}
