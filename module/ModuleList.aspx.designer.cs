public partial class module_ModuleList
{
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.TextBox M_PageCode;
    protected global::System.Web.UI.WebControls.TextBox M_CName;
    protected global::System.Web.UI.WebControls.DropDownList M_IsSystem;
    protected global::System.Web.UI.WebControls.DropDownList M_Close;
    protected global::System.Web.UI.WebControls.GridView modulelist;
}
