/*
 * Shows all company records in a paged GridView, with a computed text column that states whether
 * each company is a general taxpayer. Each page change reloads and rebinds the data from the
 * business layer.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using oa_manage.BLL;
public partial class systemmanage_CompInfoList : System.Web.UI.Page
{
  ES_System_Company bll = new ES_System_Company();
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
      BingGrid();
    }

  }
  /// <summary>
  /// 绑定企业信息记录
  /// </summary>
  public void BingGrid()
  {
    try
    {
      DataSet ds = new DataSet();
      ds = bll.GetAllList();
      dt = new DataTable();
      dt = ds.Tables[0];
      // The extra "zhuangtai" column is filled row by row: Company_GeneralTaxpayer equal to 1 gets
      // the "is" text, and any other value gets the "is not" text. A DBNull value makes
      // Convert.ToInt32 throw, and the catch then redirects.
      dt.Columns.Add("zhuangtai", typeof(string));
      for (int i = 0; i < dt.Rows.Count; i++)
      {
        if (Convert.ToInt32(dt.Rows[i]["Company_GeneralTaxpayer"]) == 1)
        {
          dt.Rows[i]["zhuangtai"] = "是一般纳税人";

        }
        else
        {
          dt.Rows[i]["zhuangtai"] = "不是一般纳税人";
        }
      }
      modulelist.DataSource = dt;
      modulelist.DataBind();
    }
    catch (Exception ex)
    {
      Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
    }

  }
  protected void modulelist_PageIndexChanging(object sender, GridViewPageEventArgs e)
  {
    // The new page index is set before the rebind so the grid shows that page.
    modulelist.PageIndex = e.NewPageIndex;
    BingGrid();
  }
  protected void modulelist_RowDataBound(object sender, GridViewRowEventArgs e)
  {
  }
}
