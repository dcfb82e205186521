public partial class managecp_ShowshangbiaoInfo
{
    protected global::System.Web.UI.WebControls.Image img_Tm;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl spdate;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl spuser;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl countflg;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl xiugairen;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl labtype;
    protected global::System.Web.UI.WebControls.Label lab_name;
}
