public partial class financemanage_FinanceCompSoftInfoList
{
    protected global::System.Web.UI.HtmlControls.HtmlSelect ddl_name;
}
