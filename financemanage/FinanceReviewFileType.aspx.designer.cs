public partial class financemanage_FinanceReviewFileType
{
    protected global::System.Web.UI.HtmlControls.HtmlSelect ddl_name;
}
