public partial class financemanage_FinanceSelectSoftInfoList
{
    protected global::System.Web.UI.HtmlControls.HtmlSelect ddl_name;
}
