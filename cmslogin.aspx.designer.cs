public partial class cmslogin
{
    protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtusername;
    protected global::System.Web.UI.HtmlControls.HtmlInputPassword txtpassword;
    protected global::System.Web.UI.WebControls.Label lblerr;
}
