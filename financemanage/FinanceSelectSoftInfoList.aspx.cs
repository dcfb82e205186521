/*
 * Prepares the salesperson selection page. On first load it checks the session and page
 * permission, resolves the logged-in user's ID, and fills the salesperson drop-down.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class financemanage_FinanceSelectSoftInfoList : System.Web.UI.Page
{
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    DataTable dt = new DataTable();
    /// <summary>
    /// Set only on the first load. As a page field, it is not kept across postbacks.
    /// </summary>
    int userid;
    UserModelRole umr = new UserModelRole();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                // Returning skips the user lookup and the drop-down binding but does not end the
                // response.
                return;
            }
            int retu = umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString());
            if (retu == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                // Without permission, the user ID is never resolved and the list stays unbound.
                return;
            }
            DataSet userds = userbll.GetUserInfoByUserName(Session["username"].ToString());
            userid = int.Parse(userds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
            BindUserName(); 
        }
    }
    public void BindUserName()
    {
        oa_manage.Model.ES_ManageUser mol = new oa_manage.Model.ES_ManageUser();
        // Lists users for type id 0 behind a placeholder item with value 0.
        DataSet ds = userbll.GetUserNamebytypeid(0);
        ddl_name.Items.Clear();
        ddl_name.Items.Add(new ListItem("请选择业务员", "0"));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string a = dr["ManageUser_ID"].ToString().Trim();
            string b = dr["ManageUser_ChinaName"].ToString().Trim();
            ddl_name.Items.Add(new ListItem(b, a));
        }
    }
}
