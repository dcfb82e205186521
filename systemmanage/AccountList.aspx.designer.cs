public partial class systemmanage_AccountList
{
    protected global::System.Web.UI.WebControls.GridView modulelist;
    protected global::System.Web.UI.WebControls.TextBox A_Name;
    protected global::System.Web.UI.WebControls.TextBox A_InfoNum;
    protected global::System.Web.UI.WebControls.TextBox A_Bank;
    protected global::System.Web.UI.WebControls.TextBox A_ShowName;
}
