public partial class managecp_ReviewCompInfoList
{
    protected global::System.Web.UI.WebControls.DropDownList ddl_name;
}
