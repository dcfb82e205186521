public partial class financemanage_FinanceReviewReceInfo
{
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.HtmlControls.HtmlSelect typenum;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txt_taitou;
    protected global::System.Web.UI.WebControls.TextBox txt_piaohao;
    protected global::System.Web.UI.WebControls.TextBox txt_jiner;
    protected global::System.Web.UI.WebControls.TextBox txt_count;
    protected global::System.Web.UI.WebControls.TextBox txt_piaodate;
    protected global::System.Web.UI.WebControls.CheckBox cb_xiugai;
}
