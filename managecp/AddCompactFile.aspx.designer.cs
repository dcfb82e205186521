public partial class managecp_AddCompactFile
{
    protected global::System.Web.UI.WebControls.Button Button1;
}
