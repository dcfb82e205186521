public partial class express_addexpresslist
{
    protected global::System.Web.UI.WebControls.Button btn_submit;
    protected global::System.Web.UI.WebControls.DropDownList typenum;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txt_cname;
    protected global::System.Web.UI.WebControls.TextBox txt_expnum;
    protected global::System.Web.UI.WebControls.TextBox oldimgpath;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtImgPath;
    protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
    protected global::System.Web.UI.WebControls.Image Image1;
}
