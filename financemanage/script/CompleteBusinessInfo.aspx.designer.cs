public partial class financemanage_script_CompleteBusinessInfo
{
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.DropDownList ddl_name;
    protected global::System.Web.UI.WebControls.DropDownList ddl_Month;
    protected global::System.Web.UI.HtmlControls.HtmlSelect sel_year;
    protected global::System.Web.UI.WebControls.GridView GvList_Info;
    protected global::System.Web.UI.WebControls.Label lab_info;
    protected global::System.Web.UI.WebControls.Label lab_packnum;
    protected global::System.Web.UI.WebControls.Label lab_count;
}
