/*
 * Shows every ES_SendMailInfo record in the grid, with no filter by user, after the session check
 * on first load. BingGrid adds a zhuangtai column that labels each record by its
 * ES_SendMailInfo_CompType.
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

public partial class sendmail_sendmailinfolist : System.Web.UI.Page
{
    private oa_manage.BLL.ES_SendMailInfo bll = new oa_manage.BLL.ES_SendMailInfo();//功能
    private DataTable dt = new DataTable();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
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
            DataSet ds = bll.GetAllList();
            dt = new DataTable();
            dt = ds.Tables[0];
            dt.Columns.Add("zhuangtai", typeof(string));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Only a CompType of 1 gets the first label; 0, 2 or any other value gets the
                // second.
                if (System.Convert.ToInt32(dt.Rows[i]["ES_SendMailInfo_CompType"]) == 1)
                {
                    dt.Rows[i]["zhuangtai"] = "代理客户";
                }
                else
                {
                    dt.Rows[i]["zhuangtai"] = "直接客户";
                }
            }
            modulelist.DataSource = dt;
            modulelist.DataBind();
        }
        catch (Exception ex)
        {
            // Errors, such as a null CompType or a value that Convert.ToInt32 cannot convert,
            // redirect to the message page with the exception text.
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }

    protected void modulelist_RowDataBound(object sender, GridViewRowEventArgs e)
    {

    }
}
