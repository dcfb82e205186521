public partial class financemanage_FinanceBinkInfoList
{
    protected global::System.Web.UI.HtmlControls.HtmlSelect sel_binktype;
}
