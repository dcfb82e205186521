public partial class sendmail_newsend
{
    protected global::System.Web.UI.WebControls.DropDownList ddl_temp;
    protected global::System.Web.UI.WebControls.DropDownList ddl_fmail;
}
