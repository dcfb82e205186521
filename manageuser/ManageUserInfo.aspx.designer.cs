public partial class manageuser_ManageUserInfo
{
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.HtmlControls.HtmlInputText U_LoginName;
    protected global::System.Web.UI.WebControls.TextBox U_Password;
    protected global::System.Web.UI.WebControls.TextBox U_CName;
    protected global::System.Web.UI.WebControls.DropDownList U_Sex;
    protected global::System.Web.UI.WebControls.TextBox U_BirthDay;
    protected global::System.Web.UI.WebControls.TextBox U_IDCard;
    protected global::System.Web.UI.WebControls.TextBox U_MobileNo;
    protected global::System.Web.UI.WebControls.TextBox U_HomeTel;
    protected global::System.Web.UI.WebControls.TextBox txt_regnum;
    protected global::System.Web.UI.WebControls.TextBox U_WorkStartDate;
    protected global::System.Web.UI.WebControls.DropDownList U_Type;
    protected global::System.Web.UI.WebControls.DropDownList U_Status;
    protected global::System.Web.UI.WebControls.DropDownList ddl_name;
    protected global::System.Web.UI.WebControls.TextBox txt_cnote;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidValue;
    protected global::System.Web.UI.WebControls.ListBox leftbox;
}
