public partial class sendmail_mailinfolist
{
    protected global::System.Web.UI.WebControls.GridView modulelist;
}
