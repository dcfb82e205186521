public partial class financemanage_CompactReview
{
    protected global::System.Web.UI.WebControls.Button Button2;
    protected global::System.Web.UI.HtmlControls.HtmlSelect typenum;
    protected global::System.Web.UI.HtmlControls.HtmlSelect sel_fapiao;
    protected global::System.Web.UI.HtmlControls.HtmlSelect sel_revtype;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden txt_gettypenum;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden txt_fapiao;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden txt_shenheid;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txt_sernum;
    protected global::System.Web.UI.WebControls.TextBox txt_signum;
    protected global::System.Web.UI.WebControls.TextBox txt_compname;
    protected global::System.Web.UI.WebControls.TextBox txt_remark;
    protected global::System.Web.UI.WebControls.TextBox txt_revcount;
    protected global::System.Web.UI.WebControls.TextBox txt_regdate;
}
