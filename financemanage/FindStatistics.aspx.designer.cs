public partial class financemanage_FindStatistics
{
    protected global::System.Web.UI.WebControls.DropDownList ddl_name;
    protected global::System.Web.UI.WebControls.DropDownList ddl_Month;
}
