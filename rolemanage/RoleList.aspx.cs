/*
 * Lists every management role in a GridView and lets the user add a role or edit one row in place.
 * Page_Load sends users with no session to the login page and, for users whose type value is 1,
 * requires bit 2 of their permission value for this page. BingGrid reloads all roles, and the edit
 * handlers call it again after each EditIndex change so the grid renders the right template.
 * Button1_Click adds a role from the two text boxes, and modulelist_RowUpdating saves the row
 * being edited.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using oa_manage.DBUtility;

public partial class rolemanage_RoleList : System.Web.UI.Page
{
    /// <summary>
    /// bll loads, adds and updates roles; role is the model filled by Button1_Click and replaced
    /// with a fresh instance in modulelist_RowUpdating.
    /// </summary>
    oa_manage.BLL.ES_ManageRole bll = new oa_manage.BLL.ES_ManageRole();
    oa_manage.Model.ES_ManageRole role = new oa_manage.Model.ES_ManageRole();
    DataTable dt = new DataTable();
    public string loginfo = "";
    public string logtype = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // Makes the add button run the client-side function check first; when it returns false the
        // onclick stops the postback.
        Button1.Attributes.Add("onclick", "return check();");
        if (Session["username"] == null)
        {
            // Sets the parent window's location, so a page shown inside a frame moves the whole
            // frameset to the login page; Response.End stops the rest of the page from running.
            Response.Write("<script>parent.location.href='../Login.aspx';</script>");
            Response.End();
            return;
        }
        UserModelRole userRole = new UserModelRole();
        int PaternTypeValue = userRole.GetUserTypeValue(Session["username"].ToString().Trim());
        // Only users whose type value is 1 are checked against the page permission, and other type
        // values skip the check. Bit 2 must be set: a value of 6 (4+2) passes, while 5 (4+1) is
        // redirected.
        if (PaternTypeValue == 1)
        {
            int i = userRole.GetPermissionsValue(StringHelper.GetScriptName,
                Session["username"].ToString().Trim());
            if ((i & 2) != 2)
            {
                Response.Redirect("../Message.aspx?message=您没有权限查看本页面，请联系管理员！&z=what", true);
                return;
            }
        }
        // Binding only on the first request keeps the grid's view state on postbacks; the edit
        // handlers rebind on their own.
        if (!IsPostBack)
        {
            BingGrid();
        }
    }
    public void BingGrid()
    {
        try
        {
            DataSet ds = bll.GetAllList();
            dt = new DataTable();
            dt = ds.Tables[0];
            // Adds a rolename column that holds the trimmed role name, so 'Admin  ' is shown as
            // 'Admin'.
            dt.Columns.Add("rolename", Type.GetType("System.String"));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["rolename"] = dt.Rows[i]["ManageRole_Name"].ToString().Trim();
            }
            modulelist.DataSource = dt;
            modulelist.DataBind();
        }
        catch (Exception ex)
        {
            loginfo = ex.Message;
            logtype = "错误日志";
            AddLog();
            // With endResponse false the current request finishes instead of being aborted.
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Both values are trimmed, and this handler does no emptiness check of its own.
        role.ManageRole_Name = txt_rolename.Text.Trim().ToString();
        role.ManageRole_Description = txt_descrip.Text.Trim().ToString();
        try
        {
            bll.Add(role);
            // The redirect runs only if Add returned without throwing; an exception from Add
            // leaves the user on this page.
            Response.Redirect("../Message.aspx?message=添加新角色成功！&z=yes");
        }
        catch (Exception)
        {
        }
    }

    protected void GridView1_RowDataBound(Object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Stores the row's current background color in the script variable e on mouseover, so
            // mouseout can restore it.
            e.Row.Attributes.Add("onmouseover", "e=this.style.backgroundColor; this.style.backgroundColor='#99cc00'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=e");
        }
    }
    protected void modulelist_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // The grid is not rebound on postback by Page_Load, so it is rebound here to render the
        // chosen row with its edit template.
        modulelist.EditIndex = e.NewEditIndex;
        BingGrid();
    }
    protected void modulelist_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        try
        {

            GridViewRow row = modulelist.Rows[e.RowIndex];
            // Parses the row's first data key value as the role ID; a non-numeric key makes
            // Convert.ToInt32 throw into the catch below.
            int id =Convert.ToInt32(modulelist.DataKeys[e.RowIndex].Values[0].ToString());
            string name = ((TextBox)row.FindControl("txt_name")).Text.Trim().ToString();
            string despirt = ((TextBox)row.FindControl("txt_despirt")).Text.Trim().ToString();
            role = new oa_manage.Model.ES_ManageRole();
            role.ManageRole_ID = id;
            role.ManageRole_Name = name;
            role.ManageRole_Description = despirt;
            // An empty name shows a browser alert and skips the update, but the steps after the
            // try still leave edit mode and rebind from the database.
            if (name.Trim().ToString() == "")
            {
                Response.Write("<script>alert('角色名称不能为空！')</script>");
            }
            else 
            {
                bll.Update(role);
            }
        }
        catch (Exception ex)
        {
            loginfo = ex.Message;
            logtype = "错误日志";
            AddLog();
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
        // Runs after a successful save, a failed name check and a caught exception alike.
        modulelist.EditIndex = -1;
        BingGrid();
    }
    protected void modulelist_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        modulelist.EditIndex = -1;
        BingGrid();
    }
    public void AddLog()
    { }
}
