public partial class financemanage_FinanceReviewBinkInfo
{
    protected global::System.Web.UI.WebControls.Repeater key_list;
}
