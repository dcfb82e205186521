public partial class module_AddColumns
{
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Label lbl_parname;
    protected global::System.Web.UI.WebControls.TextBox M_PageCode;
    protected global::System.Web.UI.WebControls.TextBox M_CName;
    protected global::System.Web.UI.WebControls.TextBox M_Directory;
    protected global::System.Web.UI.WebControls.DropDownList M_IsSystem;
    protected global::System.Web.UI.WebControls.DropDownList M_Close;
}
