public partial class financemanage_FinanceReviewGroprice
{
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tab_gov;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tab_speed;
    protected global::System.Web.UI.WebControls.DropDownList ddl_name;
    protected global::System.Web.UI.WebControls.TextBox txt_sernum;
    protected global::System.Web.UI.WebControls.TextBox txt_jiaoma;
    protected global::System.Web.UI.WebControls.TextBox txt_taitou;
    protected global::System.Web.UI.WebControls.TextBox txt_statedate;
    protected global::System.Web.UI.WebControls.TextBox txt_enddate;
    protected global::System.Web.UI.WebControls.Label lab_info;
    protected global::System.Web.UI.WebControls.GridView GvList_Info;
    protected global::System.Web.UI.WebControls.GridView GridView1;
}
