public partial class financemanage_FinanceReceiptInfoList
{
    protected global::System.Web.UI.HtmlControls.HtmlSelect ddl_name;
}
