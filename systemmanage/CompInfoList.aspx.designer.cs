public partial class systemmanage_CompInfoList
{
    protected global::System.Web.UI.WebControls.GridView modulelist;
}
