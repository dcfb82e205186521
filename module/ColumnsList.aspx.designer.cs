public partial class module_ColumnsList
{
    protected global::System.Web.UI.WebControls.GridView modulelist;
}
