public partial class sendmail_tomailinfolist
{
    protected global::System.Web.UI.WebControls.GridView modulelist;
}
