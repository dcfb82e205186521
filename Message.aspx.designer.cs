public partial class Message
{
    protected global::System.Web.UI.WebControls.Image image_mes;
    protected global::System.Web.UI.WebControls.Label Label_z;
    protected global::System.Web.UI.WebControls.Label Label_message;
    protected global::System.Web.UI.WebControls.HyperLink HyperLink_url;
    protected global::System.Web.UI.WebControls.HyperLink HyperLink_host;
}
