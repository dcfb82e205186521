public partial class manageuser_ChangePwd
{
    protected global::System.Web.UI.WebControls.Button btn_submit;
    protected global::System.Web.UI.HtmlControls.HtmlInputPassword txt_oldpwd;
    protected global::System.Web.UI.HtmlControls.HtmlInputPassword txt_newpwd;
}
