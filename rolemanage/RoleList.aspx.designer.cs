public partial class rolemanage_RoleList
{
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.TextBox txt_rolename;
    protected global::System.Web.UI.WebControls.TextBox txt_descrip;
    protected global::System.Web.UI.WebControls.GridView modulelist;
}
