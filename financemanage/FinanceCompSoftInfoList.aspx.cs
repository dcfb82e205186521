/*
 * Checks login and page permission on the first request, looks up the current user's id and fills
 * the salesperson dropdown with type-0 users. A failed check writes a redirect script and returns
 * from Page_Load without ending the response, so the page still renders. Postbacks skip both
 * checks.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

using oa_manage.BLL;
using oa_manage.Model;
using oa_manage.DBUtility;
public partial class financemanage_FinanceCompSoftInfoList : System.Web.UI.Page
{
    private oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    private DataTable dt = new DataTable();
    private int userid;

    UserModelRole umr = new UserModelRole();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            int npage = umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString());

            if (npage == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }
            DataSet ds = userbll.GetUserInfoByUserName(Session["username"].ToString());
            // The id sits in an instance field, so it is not kept across postbacks; the session
            // user must exist in the user table.
            userid = int.Parse(ds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
            BindUserName();
        }
    }
    public void BindUserName()
    {
        oa_manage.Model.ES_ManageUser mod = new oa_manage.Model.ES_ManageUser();
        DataSet ds = userbll.GetUserNamebytypeid(0);

        this.ddl_name.Items.Clear();
        // The placeholder's value is "0", so it still converts to an integer when no one is
        // chosen.
        this.ddl_name.Items.Add(new ListItem("请选择业务员", "0"));

        foreach (DataRow dr_type in ds.Tables[0].Rows)
        {
            string value_id = dr_type["ManageUser_ID"].ToString().Trim();
            string comp_name = dr_type["ManageUser_ChinaName"].ToString().Trim();
            this.ddl_name.Items.Add(new ListItem(comp_name, value_id));
        }
    }
}
