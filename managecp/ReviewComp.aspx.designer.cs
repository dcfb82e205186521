public partial class managecp_ReviewComp
{
    protected global::System.Web.UI.WebControls.Button btn_submit;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txt_cname;
    protected global::System.Web.UI.WebControls.TextBox txt_legal;
    protected global::System.Web.UI.WebControls.TextBox txt_address;
    protected global::System.Web.UI.WebControls.TextBox txt_establish;
    protected global::System.Web.UI.WebControls.TextBox txt_cnote;
    protected global::System.Web.UI.WebControls.TextBox txt_capital;
    protected global::System.Web.UI.WebControls.TextBox txt_regnum;
    protected global::System.Web.UI.WebControls.DropDownList ddl_comptype;
    protected global::System.Web.UI.WebControls.TextBox txt_devname;
    protected global::System.Web.UI.WebControls.TextBox txt_devphone;
    protected global::System.Web.UI.WebControls.TextBox txt_devtel;
    protected global::System.Web.UI.WebControls.TextBox txt_devaddress;
    protected global::System.Web.UI.WebControls.TextBox txt_count;
}
