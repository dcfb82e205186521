public partial class control_newleft
{
    protected global::System.Web.UI.WebControls.Repeater LeftMenu;
}
