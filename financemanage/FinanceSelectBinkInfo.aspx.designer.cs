public partial class financemanage_FinanceSelectBinkInfo
{
    protected global::System.Web.UI.WebControls.Repeater key_list;
}
