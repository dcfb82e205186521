public partial class sendmail_sendmailinfolist
{
    protected global::System.Web.UI.WebControls.GridView modulelist;
}
