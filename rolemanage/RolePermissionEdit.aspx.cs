/*
 * Shows a role's permissions for every module page as checkboxes and saves the ticked ones back as
 * one bit value per page. On the first request Page_Load checks the session and the page
 * permission. BindModule then fills the outer repeater with top-level modules, and each outer
 * item's ItemDataBound binds that module's child pages into the nested Module_Sub repeater.
 * Module_Sub's ItemDataBound renders checkboxes for bits 2 through 256 from the stored mapping.
 * Button1_Click deletes all mappings of the role named by the roleid query string and adds one
 * mapping for each page whose checkboxes were posted.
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

public partial class rolemanage_RolePermissionEdit : System.Web.UI.Page
{
    /// <summary>
    /// bll reads modules, rolmodmapbll reads and writes role-to-page permission mappings, and
    /// rolebll reads the role; rolmodmap is reused as the row written on save.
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
        // The session and permission checks run only on the first request; Button1_Click repeats
        // them because postbacks skip this block.
        if (!this.Page.IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../Login.aspx';</script>");
                // Returns without binding, so the page renders empty while the written script
                // moves the parent window to the login page.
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
            // Modules with parent ID 0 form the top level; their child pages are bound item by
            // item in Module_Main_ItemDataBound.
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
            // sends the user to the message page through the catch.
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
            // Builds the filter from the current item's Module_ID, for example
            // 'Module_ParentID=7', to fetch that module's child pages.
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
        try
        {
            // The role is read from the query string for every item, so every checkbox describes
            // the same role.
            int RoleID = Convert.ToInt32(Request.QueryString["roleid"]);
            DataRowView view = (DataRowView)e.Item.DataItem;
            string ModuleCode = Convert.ToString(view["Module_PageCode"]).Trim();
            //当前页的权限
            rolmodmap = rolmodmapbll.GetModelByRoleModCode(RoleID, ModuleCode);
            string perval = "";
            string sel = "";
            int value = 0;
            int i = 1;
            // i is doubled before it is used, so the eight passes try bits 2, 4, 8, 16, 32, 64,
            // 128 and 256, and bit 1 is never shown. Only bits that have a label named
            // Lab{bit}_Txt in the item template get a checkbox.
            for (int j = 0; j < 8; j++)
            {
                i = i + i;
                Label mylabel = (Label)e.Item.FindControl(string.Format("Lab{0}_Txt", i));
                if (mylabel != null)
                {
                    // With no stored mapping, value stays 0 and every box is unchecked. A stored
                    // value of 10 checks the boxes for 2 and 8.
                    if(rolmodmap!=null)
                        value = Convert.ToInt32(rolmodmap.ManagePermissions_Value);
                    if ((value & i) == i)
                    {
                        sel = "checked";
                    }
                    else
                    {
                        sel = "";
                    }
                    // All checkboxes of one page share the name PageCode plus its page code, so
                    // the browser posts that page's ticked values as one comma-separated field,
                    // which Button1_Click reads.
                    perval = string.Format("<input type=checkbox id='PageCode{0}' name='PageCode{0}' value={1}  {2}>", ModuleCode, i, sel);
                    mylabel.Text = perval;
                }
            }
        }
        catch (Exception ex)
        {
            loginfo = ex.Message;
            logtype = "错误日志";
            AddLog();
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Page_Load's checks run only on the first request, so they are repeated here for the save
        // postback.
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../Login.aspx';</script>");
            return;
        }
        UserModelRole userRole = new UserModelRole();
        if (userRole.GetUserTypeValue(Session["username"].ToString().Trim()) == 1)
        {
            int perm = userRole.GetPermissionsValue(StringHelper.GetScriptName,
                Session["username"].ToString().Trim());
            if ((perm & 2) != 2)
            {
                Response.Redirect("../Message.aspx?message=您没有权限查看本页面，请联系管理员！&z=what", false);
                return;
            }
        }
        try
        {
            int RoleID = Convert.ToInt32(Request.QueryString["roleid"]);
            // Removing every mapping of the role first makes the save a full replacement. A page
            // with no ticked box ends up with no mapping at all, because unticked checkboxes are
            // not posted.
            rolmodmapbll.DeleteByRoleID(RoleID); 
            string CheckString = "";
            int permvalue = 0;
            foreach (string key in Request.Form.Keys)
            {
                // Skips keys of eight characters or fewer, which keeps the Substring calls in
                // range; a key that is exactly 'PageCode' with no page code is ignored.
                if (key.Length <= 8) continue;
                CheckString = key.Substring(0, 8);
                if (CheckString == "PageCode")
                {
                    // The part of the key after 'PageCode' is the module page code, so
                    // 'PageCodeA01' gives 'A01'.
                    CheckString = key.Substring(8, key.Length - 8);
                    permvalue = 0;
                    string[] subvalues = Request.Form[key].Split(',');
                    for (int j = 0; j < subvalues.Length; j++)
                    {
                        // Sums the posted bit values; each is a distinct power of two, so the sum
                        // equals their bitwise OR. For example, '2,8,32' gives 42.
                        permvalue = permvalue + Convert.ToInt32(subvalues[j]);
                    }
                    // The same rolmodmap instance is refilled for each page before Add.
                    rolmodmap.Module_PageCode = CheckString;
                    rolmodmap.ManagePermissions_Value = permvalue.ToString();
                    rolmodmap.ManageRole_ID = RoleID;
                    rolmodmapbll.Add(rolmodmap);
                }
            }
            // Reached only when the delete and every Add finished without throwing; an exception
            // goes to the catch with its message instead.
            Response.Redirect("../Message.aspx?message=角色分配权限成功！&z=yes", false);
        }
        catch (Exception ex)
        {
            loginfo = ex.Message;
            logtype = "错误日志";
            AddLog();
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("RoleList.aspx");
    }
    public void AddLog()
    { }
}
