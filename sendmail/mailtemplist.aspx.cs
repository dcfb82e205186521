/*
 * Lists the mail templates owned by the signed-in user. Page_Load checks the session user name on
 * first load. BingGrid then resolves the user's ManageUser_ID, fetches the ES_MailTemp rows with
 * that MailTemp_UserID, adds a shijian column holding each template's date as text, and binds the
 * grid.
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

public partial class sendmail_mailtemplist : System.Web.UI.Page
{
    private oa_manage.BLL.ES_MailTemp bll = new oa_manage.BLL.ES_MailTemp();//功能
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
            oa_manage.BLL.ES_ManageUser usermanger = new oa_manage.BLL.ES_ManageUser();
            DataSet uds = usermanger.GetUserInfoByUserName(Session["username"].ToString());
            // If the user lookup returns no rows, Rows[0] throws and the catch below redirects to
            // the message page.
            int userid = int.Parse(uds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
            DataSet ds = bll.GetList(" MailTemp_UserID=" + userid + "");
            dt = new DataTable();
            dt = ds.Tables[0];
            dt.Columns.Add("shijian", typeof(string));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each MailTemp_Date loses its time part and is written as a four-digit year,
                // two-digit month and two-digit day joined by hyphens.
                DateTime dt1 = System.Convert.ToDateTime(dt.Rows[i]["MailTemp_Date"]);
                dt.Rows[i]["shijian"] = dt1.ToString("yyyy-MM-dd");
            }
            modulelist.DataSource = dt;
            modulelist.DataBind();
        }
        catch (Exception ex)
        {
            // Errors go to the message page carrying the exception text; passing false lets the
            // request finish instead of aborting it.
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }

    protected void modulelist_RowDataBound(object sender, GridViewRowEventArgs e)
    {

    }
}
