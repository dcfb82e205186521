public partial class customerinfo_AddCoustomerInfo
{
    protected global::System.Web.UI.WebControls.Button btn_submit;
    protected global::System.Web.UI.WebControls.TextBox txt_compinfo_name;
    protected global::System.Web.UI.WebControls.TextBox txt_compinfo_add;
    protected global::System.Web.UI.WebControls.TextBox txt_compinfo_linkman;
    protected global::System.Web.UI.WebControls.TextBox txt_compinfo_tel;
    protected global::System.Web.UI.WebControls.TextBox txt_compinfo_email;
    protected global::System.Web.UI.WebControls.TextBox txt_compinfo_phone;
    protected global::System.Web.UI.WebControls.TextBox txt_compinfo_city;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden txt_compname;
    protected global::System.Web.UI.WebControls.TextBox txt_teldate;
    protected global::System.Web.UI.WebControls.TextBox txt_telname;
    protected global::System.Web.UI.WebControls.TextBox txtbox_count;
    protected global::System.Web.UI.WebControls.TextBox txt_nextdate;
    protected global::System.Web.UI.WebControls.DropDownList ddl_type;
    protected global::System.Web.UI.WebControls.Label lbl_count;
}
