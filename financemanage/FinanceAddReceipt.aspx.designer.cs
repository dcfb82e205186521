public partial class financemanage_FinanceAddReceipt
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.GridView GridView1;
    protected global::System.Web.UI.HtmlControls.HtmlSelect typenum;
    protected global::System.Web.UI.WebControls.TextBox txt_taitou;
    protected global::System.Web.UI.WebControls.TextBox txt_count;
}
