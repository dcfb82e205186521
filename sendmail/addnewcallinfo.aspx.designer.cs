public partial class sendmail_addnewcallinfo
{
    protected global::System.Web.UI.WebControls.Button btn_submit;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.TextBox txtbox_count;
    protected global::System.Web.UI.WebControls.TextBox txt_teldate;
    protected global::System.Web.UI.WebControls.TextBox txt_nextdate;
    protected global::System.Web.UI.WebControls.TextBox txt_telname;
    protected global::System.Web.UI.WebControls.DropDownList ddl_custype;
    protected global::System.Web.UI.WebControls.DropDownList ddl_type;
    protected global::System.Web.UI.WebControls.DropDownList ddl_succ;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txt_mail;
    protected global::System.Web.UI.WebControls.TextBox txt_compname;
    protected global::System.Web.UI.WebControls.TextBox txt_address;
    protected global::System.Web.UI.WebControls.TextBox txt_linkname;
    protected global::System.Web.UI.WebControls.TextBox txt_tel;
    protected global::System.Web.UI.WebControls.TextBox txt_phone;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden cus_id;
}
