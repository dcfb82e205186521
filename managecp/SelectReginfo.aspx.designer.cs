public partial class managecp_SelectReginfo
{
    protected global::System.Web.UI.WebControls.TextBox txt_regnum;
    protected global::System.Web.UI.WebControls.Panel panle;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl spdate;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl spuser;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl countflg;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl xiugairen;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl labtype;
    protected global::System.Web.UI.WebControls.Label lab_pic;
    protected global::System.Web.UI.WebControls.Label lab_guanfei;
    protected global::System.Web.UI.WebControls.Label lab_zhengshu;
    protected global::System.Web.UI.WebControls.Label lab_name;
}
