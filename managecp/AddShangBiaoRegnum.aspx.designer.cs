public partial class managecp_AddShangBiaoRegnum
{
    protected global::System.Web.UI.WebControls.Button btn_submit;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txt_tmnum;
    protected global::System.Web.UI.WebControls.DropDownList zhuangtai;
    protected global::System.Web.UI.WebControls.Image img_Tm;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl zzqname;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl TmName;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl TmType;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl liushuihao;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl zhucehao;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl TmFlag;
}
