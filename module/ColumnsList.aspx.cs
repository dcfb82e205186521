/*
 * Lists the child modules of the parent whose ID is in the "id" query string and lets each row be
 * edited in place. BingGrid loads the rows and adds two display columns: the open or closed text
 * and the parent's name. Edit, update and cancel set the grid's EditIndex and call BingGrid again.
 * RowDataBound fills and preselects the close drop-down for the row being edited.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;


public partial class module_ColumnsList : System.Web.UI.Page
{
    oa_manage.BLL.ES_Module bll = new oa_manage.BLL.ES_Module();
    oa_manage.Model.ES_Module model = new oa_manage.Model.ES_Module();
    System.Data.DataTable dt = new System.Data.DataTable();

    public string modulecode = "";
    public string loginfo = "";
    public string logtype = "";
   
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BingGrid();
        }

    }
    public void BingGrid()
    {
        try
        {
            // A missing id converts to 0.
            int id = Convert.ToInt32(Request.QueryString["id"]);
            DataSet ds = bll.GetClassList(id);
            dt = new DataTable();
            dt = ds.Tables[0];
            // Both columns are added after loading, so they hold only text computed in the loop
            // below.
            dt.Columns.Add("isclose", typeof(string));
            dt.Columns.Add("parmodname", typeof(string));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                model = new oa_manage.Model.ES_Module();
                // Makes one GetModel call per row to turn Module_ParentID into the parent's name.
                model = bll.GetModel(Convert.ToInt32(dt.Rows[i]["Module_ParentID"].ToString()));
                dt.Rows[i]["parmodname"] = model.Module_Name;
                // Only "0" counts as open. Any other stored value is shown as closed.
                if (dt.Rows[i]["Module_Close"].ToString() == "0")
                {
                    dt.Rows[i]["isclose"] = "未关闭";
                }
                else
                {
                    dt.Rows[i]["isclose"] = "已关闭";
                }
            }
            modulelist.DataSource = dt;
            modulelist.DataBind();
        }
        catch (Exception er)
        {
            loginfo = er.Message;
            logtype = "错误日志";
            AddLog();
            Response.Redirect("../Message.aspx?message=" + er.Message + "！&z=no", false);
        }
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // The drop-down exists only in the row being edited. The value in drphid must be "0" or
        // "1", because FindByValue returns null for anything else and setting Selected would then
        // throw.
        if ((System.Web.UI.WebControls.DropDownList)e.Row.FindControl("dp_isclose") != null)
        {
            DropDownList dp_isclose = (DropDownList)e.Row.FindControl("dp_isclose");
            dp_isclose.Items.Clear();
            dp_isclose.Items.Add(new ListItem("否", "0"));
            dp_isclose.Items.Add(new ListItem("是", "1"));
            dp_isclose.Items.FindByValue(((HiddenField)e.Row.FindControl("drphid")).Value).Selected = true;
        }
        // Header and footer rows are skipped, so only data rows get the hover colour.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            //当鼠标停留时更改背景色  
            e.Row.Attributes.Add("onmouseover", "e=this.style.backgroundColor; this.style.backgroundColor='#99cc00'");
            //当鼠标移开时还原背景色  
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=e");
        }
    }
    protected void modulelist_RowEditing(object sender, GridViewEditEventArgs e)   
    {
        this.modulelist.EditIndex = e.NewEditIndex;
        // Rebinding is needed so the grid renders the edit template for the chosen row.
        BingGrid();
    }

    protected void modulelist_RowUpdating(object sender, GridViewUpdateEventArgs e)  //行更新事件  
    {
        try
        {
            GridViewRow row = modulelist.Rows[e.RowIndex];       //获得你所指向的列  
            int Module_ID = Convert.ToInt32(modulelist.DataKeys[e.RowIndex].Values[0].ToString());     //获取此GridView的主键  
            string name = ((TextBox)row.FindControl("txt_name")).Text.Trim().ToString();     //在你定义的列里面的控件里得到你所更改的内容  
            string path = ((TextBox)row.FindControl("txt_path")).Text.Trim().ToString();     //在你定义的列里面的控件里得到你所更改的内容  
            int isclose = Convert.ToInt16(((DropDownList)row.FindControl("dp_isclose")).SelectedValue.Trim());     //在你定义的列里面的控件里得到你所更改的内容  
            // An empty name only shows an alert and writes nothing. The row still leaves edit mode
            // below.
            if (name.Trim().ToString() == "")
            {
                Response.Write("<script>alert('栏目名称不能为空！')</script>");
            }
            else
            {
                bll.UpdateInfo(name, path, isclose, Module_ID);
            }
        }
        catch (Exception er)
        {
            loginfo = er.Message;
            logtype = "错误日志";
            AddLog();
            Response.Redirect("../Message.aspx?message=" + er.Message + "！&z=no", false);
        }


        // Runs after a caught error too, because the redirect inside the catch was made with
        // false.
        this.modulelist.EditIndex = -1;
        BingGrid();
    }

    protected void modulelist_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)  //取消按钮事件  
    {
        this.modulelist.EditIndex = -1; //把编辑行索引设置为-1，除它这外其他的返回原来的状态，除它外其他的都不是编辑状态  
        BingGrid();      //绑定显示数据,若不绑定不显示数据  
    }

    public void AddLog()      //添加日志  
    {
    }
}
