public partial class login
{
    protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
    protected global::System.Web.UI.WebControls.TextBox txtusername;
    protected global::System.Web.UI.WebControls.TextBox txtpassword;
    protected global::System.Web.UI.WebControls.TextBox txtverifycode;
    protected global::System.Web.UI.WebControls.Label lblerr;
}
