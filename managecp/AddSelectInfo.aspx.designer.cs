public partial class managecp_AddSelectInfo
{
    protected global::System.Web.UI.WebControls.Button Button2;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txt_cname;
    protected global::System.Web.UI.WebControls.TextBox txt_softname;
    protected global::System.Web.UI.WebControls.TextBox txt_selnum;
    protected global::System.Web.UI.WebControls.TextBox txt_regnum;
    protected global::System.Web.UI.WebControls.TextBox txt_seldate;
    protected global::System.Web.UI.WebControls.TextBox txt_devname;
    protected global::System.Web.UI.WebControls.TextBox txt_devpwd;
    protected global::System.Web.UI.WebControls.DropDownList ddl_type;
    protected global::System.Web.UI.WebControls.Label lab_info;
    protected global::System.Web.UI.WebControls.GridView modulelist;
}
