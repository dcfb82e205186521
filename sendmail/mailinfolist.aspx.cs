/*
 * Lists the mailbox settings owned by the signed-in user in the modulelist grid. On first load,
 * Page_Load checks the session user name. BingGrid then looks up that user's ManageUser_ID,
 * fetches the matching ES_SetMailInfo rows, adds a zhuangtai text column derived from each row's
 * flag, and binds the grid. A page change rebinds the same way.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using oa_manage.BLL;

public partial class sendmail_mailinfolist : System.Web.UI.Page
{
    private oa_manage.BLL.ES_SetMailInfo bll = new oa_manage.BLL.ES_SetMailInfo();//功能
    private DataTable dt = new DataTable();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // With no session user name, the parent frame is sent to the login page and no grid is
            // bound.
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            BingGrid();
        }
    }
    public void BingGrid()
    {
        try
        {
            oa_manage.BLL.ES_ManageUser usermanger = new oa_manage.BLL.ES_ManageUser();
            DataSet uds = usermanger.GetUserInfoByUserName(Session["username"].ToString());
            // Takes the ID from the first row of the user lookup; if the lookup returns no rows,
            // Rows[0] throws and control goes to the catch below.
            int userid = int.Parse(uds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
            DataSet ds = bll.GetList(" ES_SetMailInfo_UserID=" + userid + "");
            dt = new DataTable();
            dt = ds.Tables[0];
            dt.Columns.Add("zhuangtai", typeof(string));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // A flag of 1 gets one label, and any other value, including 0, gets the other.
                if (System.Convert.ToInt32(dt.Rows[i]["ES_SetMailInfo_Flag"]) == 1)
                {
                    dt.Rows[i]["zhuangtai"] = "正常使用";
                }
                else
                { 
                    dt.Rows[i]["zhuangtai"] = "停用邮箱";
                }
            }
            modulelist.DataSource = dt;
            modulelist.DataBind();
        }
        catch (Exception ex)
        {
            // Any failure sends the browser to the message page with the exception text; passing
            // false lets the current request finish instead of aborting it.
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }

    protected void modulelist_RowDataBound(object sender, GridViewRowEventArgs e)
    {

    }
    protected void modulelist_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index is set before BingGrid runs so that the grid, bound again from fresh data,
        // shows the requested page.
        modulelist.PageIndex = e.NewPageIndex;
        BingGrid();
    }
}
