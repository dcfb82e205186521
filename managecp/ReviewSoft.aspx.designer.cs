public partial class managecp_ReviewSoft
{
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.TextBox txt_devaddress0;
    protected global::System.Web.UI.WebControls.TextBox txt_devaddress1;
    protected global::System.Web.UI.WebControls.TextBox txt_devaddress2;
    protected global::System.Web.UI.WebControls.TextBox txt_devaddress3;
    protected global::System.Web.UI.WebControls.TextBox txt_devaddress4;
    protected global::System.Web.UI.WebControls.TextBox txt_devaddress5;
    protected global::System.Web.UI.WebControls.TextBox txt_establish;
    protected global::System.Web.UI.WebControls.TextBox txt_chuzheng;
    protected global::System.Web.UI.WebControls.TextBox txt_tmcount;
    protected global::System.Web.UI.WebControls.TextBox txt_cont;
    protected global::System.Web.UI.WebControls.Label lab_url;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden txt_gettypenum;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden txt_getselecttype;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden txt_getgongzuori;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden txt_typenum;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden txt_selecttype;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden txt_gongzuori;
    protected global::System.Web.UI.HtmlControls.HtmlSelect filetype;
    protected global::System.Web.UI.HtmlControls.HtmlSelect gongzuori;
    protected global::System.Web.UI.HtmlControls.HtmlSelect selecttype;
    protected global::System.Web.UI.WebControls.DropDownList zuopin;
    protected global::System.Web.UI.WebControls.DropDownList ddl_shangbiaotype;
    protected global::System.Web.UI.WebControls.Image img_Tm;
}
