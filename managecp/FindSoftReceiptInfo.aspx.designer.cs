public partial class managecp_FindSoftReceiptInfo
{
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.DropDownList ddl_name;
    protected global::System.Web.UI.WebControls.TextBox txt_sernum;
    protected global::System.Web.UI.WebControls.TextBox txt_statedate;
    protected global::System.Web.UI.WebControls.TextBox txt_enddate;
    protected global::System.Web.UI.WebControls.GridView GvList_Info;
    protected global::System.Web.UI.WebControls.Label lab_info;
}
