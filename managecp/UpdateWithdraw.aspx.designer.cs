public partial class managecp_UpdateWithdraw
{
    protected global::System.Web.UI.WebControls.TextBox txt_sernum;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl sernum;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl zzqname;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl sofrname;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl regtype;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl regdate;
}
