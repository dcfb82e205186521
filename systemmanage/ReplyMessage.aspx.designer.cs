public partial class systemmanage_ReplyMessage
{
    protected global::System.Web.UI.WebControls.GridView GridView1;
}
