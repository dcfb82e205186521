public partial class managecp_AddReceiptInfo
{
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.HtmlControls.HtmlSelect typenum;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden txt_gettypenum;
    protected global::System.Web.UI.WebControls.TextBox txt_taitou;
    protected global::System.Web.UI.WebControls.TextBox txt_money;
    protected global::System.Web.UI.WebControls.TextBox txt_sernum;
    protected global::System.Web.UI.WebControls.TextBox txt_box;
    protected global::System.Web.UI.WebControls.TextBox txt_complist;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl regnum;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl zzqname;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl sofrname;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl regtype;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl regdate;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl allmoney;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl guanfei;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl guanfeikai;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl dakuanxin;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl verson;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl sernum;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl fapiao;
}
