public partial class rolemanage_RolePermissionEdit
{
    protected global::System.Web.UI.WebControls.Label RoleName_Txt;
    protected global::System.Web.UI.WebControls.Repeater Module_Main;
}
