public partial class managecp_ReviewInfoByReferUser
{
    protected global::System.Web.UI.WebControls.TextBox txt_sernum;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
}
