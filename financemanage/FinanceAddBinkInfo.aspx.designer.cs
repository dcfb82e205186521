public partial class financemanage_FinanceAddBinkInfo
{
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.TextBox txt_jiner;
    protected global::System.Web.UI.WebControls.TextBox txt_count;
    protected global::System.Web.UI.WebControls.TextBox txt_moneydate;
    protected global::System.Web.UI.HtmlControls.HtmlSelect typenum;
}
