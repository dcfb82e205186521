public partial class express_experesslist
{
    protected global::System.Web.UI.WebControls.DropDownList ddl_name;
}
