public partial class systemmanage_SpeedRegList
{
    protected global::System.Web.UI.WebControls.GridView modulelist;
    protected global::System.Web.UI.HtmlControls.HtmlSelect reg_type;
    protected global::System.Web.UI.WebControls.DropDownList ddp_ticheng;
    protected global::System.Web.UI.WebControls.DropDownList ddl_septype;
    protected global::System.Web.UI.WebControls.TextBox reg_name;
    protected global::System.Web.UI.WebControls.TextBox reg_price;
    protected global::System.Web.UI.WebControls.TextBox reg_cont;
}
