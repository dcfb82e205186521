public partial class managecp_ReviewSelectInfo
{
    protected global::System.Web.UI.WebControls.GridView modulelist;
}
