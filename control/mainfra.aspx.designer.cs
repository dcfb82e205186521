public partial class control_mainfra
{
    protected global::System.Web.UI.WebControls.Repeater rep_soft;
    protected global::System.Web.UI.WebControls.Repeater rep_noget;
}
