public partial class managecp_ReviewReceiptInfo
{
    protected global::System.Web.UI.WebControls.Repeater rep_soft;
}
