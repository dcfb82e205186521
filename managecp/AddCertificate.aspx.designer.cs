public partial class managecp_AddCertificate
{
    protected global::System.Web.UI.WebControls.Button btn_submit;
    protected global::System.Web.UI.WebControls.TextBox txt_regnum;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl zzqname;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl sname;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl nametype;
    protected global::System.Web.UI.HtmlControls.HtmlImage preview;
}
