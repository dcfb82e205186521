public partial class getinfo_grabsoftinfo
{
    protected global::System.Web.UI.HtmlControls.HtmlInputText txt_startime;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txt_endtime;
    protected global::System.Web.UI.WebControls.TextBox txt_sr;
}
