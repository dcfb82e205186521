public partial class ceshi
{
    protected global::System.Web.UI.WebControls.Label Label1;
}
