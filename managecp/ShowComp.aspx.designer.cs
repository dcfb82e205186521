public partial class managecp_ShowComp
{
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl spuser;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl spdate;
}
