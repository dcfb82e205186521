public partial class sendmail_mailtemplist
{
    protected global::System.Web.UI.WebControls.GridView modulelist;
}
