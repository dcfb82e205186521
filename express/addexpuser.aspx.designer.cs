public partial class express_addexpuser
{
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.TextBox txt_devaddress;
    protected global::System.Web.UI.WebControls.TextBox txt_devphone;
    protected global::System.Web.UI.WebControls.TextBox txt_devname;
    protected global::System.Web.UI.WebControls.TextBox txt_devtel;
    protected global::System.Web.UI.WebControls.TextBox txt_email;
    protected global::System.Web.UI.WebControls.DropDownList ddl_addflag0;
    protected global::System.Web.UI.WebControls.DropDownList ddl_addflag;
    protected global::System.Web.UI.WebControls.DropDownList ddl_exnametype;
}
