public partial class managecp_AddSoftMoney
{
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Label lab_sernum;
    protected global::System.Web.UI.WebControls.TextBox txt_devaddress0;
    protected global::System.Web.UI.WebControls.TextBox txt_lirun;
    protected global::System.Web.UI.WebControls.TextBox txt_yufujin;
    protected global::System.Web.UI.WebControls.TextBox txt_yufudate;
    protected global::System.Web.UI.WebControls.TextBox txt_yufushouxu;
    protected global::System.Web.UI.WebControls.TextBox txt_weikuan;
    protected global::System.Web.UI.WebControls.TextBox txt_weikuandate;
    protected global::System.Web.UI.WebControls.TextBox txt_weikuanfei;
    protected global::System.Web.UI.WebControls.TextBox txt_devaddress3;
    protected global::System.Web.UI.HtmlControls.HtmlSelect typenum;
    protected global::System.Web.UI.HtmlControls.HtmlSelect sel_zhanghu;
    protected global::System.Web.UI.HtmlControls.HtmlSelect sel_zhanghu2;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl img1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl img2;
}
