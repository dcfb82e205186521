public partial class customerinfo_CustomerList
{
    protected global::System.Web.UI.WebControls.GridView modulelist;
}
