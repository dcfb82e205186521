public partial class managecp_stateselect
{
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl load;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl f1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl softinfo;
    protected global::System.Web.UI.WebControls.Label lbl_cont;
}
