/*
 * Lists, in a paged grid, the customer records whose user id field is 0, after the same session
 * and permission checks used elsewhere. These are the records that AddCoustomerInfo opens without
 * its taken warning.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class customerinfo_CustomerList : System.Web.UI.Page
{
    UserModelRole umr = new UserModelRole();
    oa_manage.BLL.ES_Customer_Information bll = new oa_manage.BLL.ES_Customer_Information();
    DataTable dt = new DataTable();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            int sign = umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString());
            if (sign == 0)//没有权限
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }
            BingGrid();
        }
    }
    public void BingGrid()
    {
        try
        {
         
            // The filter keeps only records with user id 0. The grid is rebound from this query on
            // every call rather than from saved data.
            DataSet ds = bll.GetList(10, "ES_Customer_Information_UserID=0 ", "ES_Customer_Information_ID");
            dt = new DataTable();

            dt = ds.Tables[0];
            modulelist.DataSource = dt;
            modulelist.DataBind();
        }
        catch (System.Exception ex)
        {
            // Any failure sends the exception message to the shared message page with z=no.
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);//操作失败
        }
    }
    protected void modulelist_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new page index is set first so that the rebind shows that page.
        modulelist.PageIndex = e.NewPageIndex;
        BingGrid();
    }
    protected void modulelist_RowDataBound(object sender, GridViewRowEventArgs e)
    {

    }
}
