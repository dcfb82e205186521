/*
 * Lists price items joined to their application category and lets a logged-in user add one, or
 * edit an item's name, price and remark inline. On the first load the category drop-down is filled
 * from ES_RegCont, with a placeholder of value 0 at the top. The session check runs on every
 * request, postbacks included, and Response.End stops the page, so no event handler runs without a
 * session.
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
using oa_manage.Model;

public partial class systemmanage_SpeedRegList : System.Web.UI.Page
{
    oa_manage.BLL.ES_SpeedReg bll = new oa_manage.BLL.ES_SpeedReg();
    oa_manage.Model.ES_SpeedReg spereg = new oa_manage.Model.ES_SpeedReg();
    DataTable dt = new DataTable();
    public String loginfo = "";
    public String speedtype = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            Response.End();
            return;
        }
        if (!IsPostBack)
        {
            BingGrid();

            //绑定绩效分类
            BindRegType();
           
        }

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        try
        {
            // Takes the selected item's value, so leaving the placeholder gives category 0, and
            // nothing here rejects it.
            spereg.SpeedReg_RegContType = Convert.ToInt32(reg_type.Items[reg_type.SelectedIndex].Value);
            spereg.SpeedReg_SalesFlag = Convert.ToInt32(ddp_ticheng.SelectedValue);
            spereg.SpeedReg_RapidFlag =Convert.ToInt32(ddl_septype.SelectedValue);
            spereg.SpeedReg_Name=reg_name.Text.Trim();
            // The price must be whole-number text; input such as "12.5" or a blank makes
            // Convert.ToInt32 throw, and the catch redirects with the error.
            spereg.SpeedReg_Price = Convert.ToInt32(reg_price.Text.Trim());
            spereg.SpeedReg_Remark = reg_cont.Text.Trim();
            bll.Add(spereg);

            Response.Redirect("../Message.aspx?message=添加新绩效成功！&z=yes", false);
        }
        catch (Exception ex)
        {
            loginfo = ex.Message;
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }


    }
    /// <summary>
    /// 绑定信息
    /// </summary>
    public void BingGrid()
    {
        try
        {
            DataSet ds = new DataSet();
            // The filter ties alias c's ES_RegCont_ID to alias s's SpeedReg_RegContType, linking
            // each item to its category.
            ds=bll.GetList("c.ES_RegCont_ID=s.SpeedReg_RegContType");
            dt = new DataTable();
            dt = ds.Tables[0];
            modulelist.DataSource = dt;
            modulelist.DataBind();
        }
        catch (Exception ex)
        {
            loginfo = ex.Message;
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }
    /// <summary>
    /// 绑定申请类别
    /// </summary>
    public void BindRegType()
    {
        // This local bll hides the page's ES_SpeedReg field inside this method.
        oa_manage.BLL.ES_RegCont bll = new oa_manage.BLL.ES_RegCont();
        oa_manage.Model.ES_RegCont model = new oa_manage.Model.ES_RegCont();
        DataSet ds = bll.GetAllList();

        // Clearing first keeps repeated calls from adding duplicate items.
        reg_type.Items.Clear();
        reg_type.Items.Add(new ListItem("请选择申请类别", "0"));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            String Typeid, Typename;
            Typeid = dr["ES_RegCont_ID"].ToString().Trim();
            Typename = dr["ES_RegCont_Name"].ToString().Trim();
            reg_type.Items.Add(new ListItem(Typename, Typeid));
        }
    }
    protected void modulelist_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        modulelist.EditIndex = -1;
        BingGrid();
    }
    /// <summary>
    /// 更改背景色
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void modulelist_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "e=this.style.backgroundColor; this.style.backgroundColor='#99cc00'");//当鼠标停留时更改背景色
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=e");//当鼠标移开时还原背景色

        }
    }
    protected void modulelist_RowEditing(object sender, GridViewEditEventArgs e)
    {

        modulelist.EditIndex = e.NewEditIndex;
        BingGrid();
    }
    protected void modulelist_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        try
        {
            GridViewRow row = (GridViewRow)modulelist.Rows[e.RowIndex];
            // The first data key of the edited row is the item id passed to UpdateByID.
            int id = Convert.ToInt32(modulelist.DataKeys[e.RowIndex].Values[0].ToString());
            String name = ((TextBox)row.FindControl("txt_name")).Text.Trim().ToString();
            String price = ((TextBox)row.FindControl("txt_price")).Text.Trim().ToString();
            String cont = ((TextBox)row.FindControl("txt_cont")).Text.Trim().ToString();
            // The fresh model carries only id, name, price and remark; category and flag fields
            // stay at their defaults for the update.
            spereg = new oa_manage.Model.ES_SpeedReg();
            spereg.SpeedReg_ID = id;
            spereg.SpeedReg_Name = name;
            // The price is converted before the empty-name check, so bad price text fails even
            // when the name is blank.
            spereg.SpeedReg_Price = Convert.ToInt32(price);
            spereg.SpeedReg_Remark = cont;
            // An empty name shows an alert and skips the update, but the grid still returns to
            // read mode below.
            if (name.Trim().ToString() == "")
            {
                Response.Write("<script>alert('不能为空！')</script>");
            }
            else
            {
                bll.UpdateByID(spereg);
            }
        }
        catch (Exception ex)
        {
            loginfo = ex.Message;
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
        // Runs after success, a skipped update and failure alike, so edit mode always ends with a
        // fresh bind.
        modulelist.EditIndex = -1;
        BingGrid();
    }
}
