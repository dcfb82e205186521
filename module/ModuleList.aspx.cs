/*
 * Manages top-level modules, which are stored with Module_ParentID 0. The grid shows each module's
 * open or closed text and a count of rows from GetClassList for its ID, and rows can be renamed or
 * closed in place. Below the grid, a form adds a new top-level module whose code BindCodeNum
 * proposes. Button1_Click and modulelist_RowUpdating repeat the session and permission checks that
 * Page_Load runs only on the first request. Every change ends by calling BingGrid again, or by
 * redirecting to Message.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

public partial class module_ModuleList : System.Web.UI.Page
{
    oa_manage.BLL.ES_Module bll = new oa_manage.BLL.ES_Module();
    oa_manage.Model.ES_Module model = new oa_manage.Model.ES_Module();
    System.Data.DataTable dt = new System.Data.DataTable();

    public string modulecode = "";
    public string loginfo = "";
    public string logtype = "";
   
    protected void Page_Load(object sender, EventArgs e)
    {
        Button1.Attributes.Add("onclick", "return check();");
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>" + "parent.location.href='../Login.aspx';" + "</script>"); //跳出<>符号加上这段代码可以让整个网页的框架跳转  
                return;     //是页面返回原状态,既用户停留在当前页面上  
            }   //如果为false，程序载入页面  
            //用户有相关权限处理▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼
            UserModelRole user = new UserModelRole();
            int utype = user.GetUserTypeValue(Session["username"].ToString().Trim());                   //获取用户类型   只有系统管理员和员工负责人才能做增加、修改和删除操作(1 员工等级)
            // Only user type 1 is tested against bit 2 of the page's permission value. Other types
            // pass without a lookup.
            if (utype == 1)
            {
                int Roleconstants = user.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString().Trim());                   //获取本页面权限值  
                if ((Roleconstants & 2) != 2)             //新增权限验证  
                {
                    Response.Redirect("../Message.aspx?message=您没有权限查看本页面，请联系管理员！&z=what", false);
                    // The redirect uses false, so this return is what keeps BingGrid and
                    // BindCodeNum from running.
                    return;
                }
            }   //用户有相关权限处理▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲
            BingGrid();
            BindCodeNum();
        }

    }
    public void BingGrid()
    {
        try
        {
            // Passing 0 loads the modules stored with Module_ParentID 0.
            DataSet ds = bll.GetClassList(0);
            dt = new DataTable();
            dt = ds.Tables[0];
            dt.Columns.Add("isclose", typeof(string));

            // Filled per row in the loop below and bound with the grid as a display column.
            dt.Columns.Add("num", typeof(int));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Issues one GetClassList query per top-level row and stores only the row count.
                // For example, three rows returned for module 5 shows 3.
                DataSet ds1 = bll.GetClassList(Convert.ToInt32(dt.Rows[i]["Module_ID"].ToString()));
                dt.Rows[i]["num"] = ds1.Tables[0].Rows.Count;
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
    public void BindCodeNum()
    {
        // This runs outside any try block, so a code that fails to parse escapes Page_Load instead
        // of redirecting to Message.aspx.
        dt = new System.Data.DataTable();
        // Reads only the first row. Under "Module_ID desc" ordering, that is the returned
        // top-level module with the highest ID.
        DataSet ds = bll.GetList(1, "Module_ParentID=0", "Module_ID desc");
        if (ds.Tables[0].Rows.Count == 0)
        {
            modulecode = "M0";
        }
        else
        {
            string id1 = ds.Tables[0].Rows[0]["Module_PageCode"].ToString();
            // Drops the first character and adds one: "M7" gives 7, so the proposed code is "M8".
            // An empty table gives "M0" above.
            string code = id1.Substring(1, id1.Length - 1);
            int num = Convert.ToInt32(code) + 1;
            modulecode = "M" + num;
        }
        M_PageCode.Text = modulecode;
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../Login.aspx';</script>");
            return;
        }
        UserModelRole user = new UserModelRole();
        if (user.GetUserTypeValue(Session["username"].ToString().Trim()) == 1)
        {
            int Roleconstants = user.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString().Trim());
            if ((Roleconstants & 2) != 2)
            {
                Response.Redirect("../Message.aspx?message=您没有权限查看本页面，请联系管理员！&z=what", false);
                return;
            }
        }
        // The value posted in M_PageCode is saved as is and is not recomputed from the database.
        model.Module_PageCode = M_PageCode.Text.Trim();
        model.Module_Name = M_CName.Text.Trim();
        model.Module_IsSystem = Convert.ToInt32(M_IsSystem.SelectedValue);
        model.Module_Close = Convert.ToInt32(M_Close.SelectedValue);
        // Top-level modules always get parent 0 and an empty directory. This matches the empty
        // path that modulelist_RowUpdating writes.
        model.Module_ParentID = 0;
        model.Module_OrderLevel = 1;
        model.Module_Directory = "";
        try
        {
            bll.Add(model);
            Response.Redirect("../Message.aspx?message=添加新模块成功！&z=yes", false);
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
        if ((System.Web.UI.WebControls.DropDownList)e.Row.FindControl("dp_isclose") != null)
        {
            DropDownList dp_isclose = (DropDownList)e.Row.FindControl("dp_isclose");
            dp_isclose.Items.Clear();

            // The options are listed with "是" first. Selection goes by value, so the order changes
            // only what is displayed.
            dp_isclose.Items.Add(new ListItem("是", "1"));
            dp_isclose.Items.Add(new ListItem("否", "0"));


            //无检错机制，若被搜索数值不存在会抛出异常  
            dp_isclose.Items.FindByValue(((HiddenField)e.Row.FindControl("drphid")).Value).Selected = true;
            
        }
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            //当鼠标停留时更改背景色  
            e.Row.Attributes.Add("onmouseover", "e=this.style.backgroundColor; this.style.backgroundColor='#99cc00'");
            //当鼠标移开时还原背景色  
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=e");
        }
    }
    /// <summary>
    /// Rebinding after setting EditIndex makes the grid render that row with its edit template.
    /// </summary>
    protected void modulelist_RowEditing(object sender, GridViewEditEventArgs e)    //进入编辑模式  
    {
        this.modulelist.EditIndex = e.NewEditIndex;
        BingGrid();
    }

    protected void modulelist_RowUpdating(object sender, GridViewUpdateEventArgs e)  //行更新事件  
    {
        // Updates repeat the login and permission checks from Page_Load. Returning here leaves the
        // row in edit mode, because the reset at the end is skipped.
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../Login.aspx';</script>");
            return;
        }
        UserModelRole user = new UserModelRole();
        if (user.GetUserTypeValue(Session["username"].ToString().Trim()) == 1)
        {
            int Roleconstants = user.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString().Trim());
            if ((Roleconstants & 2) != 2)
            {
                Response.Redirect("../Message.aspx?message=您没有权限查看本页面，请联系管理员！&z=what", false);
                return;
            }
        }
        try
        {
            GridViewRow row = modulelist.Rows[e.RowIndex];       //获得你所指向的列  
            int Module_ID = Convert.ToInt32(modulelist.DataKeys[e.RowIndex].Values[0].ToString());     //获取此GridView的主键  
            string name = ((TextBox)row.FindControl("txt_name")).Text.Trim().ToString();     //在你定义的列里面的控件里得到你所更改的内容  
            int isclose = Convert.ToInt16(((DropDownList)row.FindControl("dp_isclose")).SelectedValue.Trim());     //在你定义的列里面的控件里得到你所更改的内容  
            // Top-level modules keep an empty directory, so any stored path is overwritten with
            // "".
            string path = "";
            if (name.Trim().ToString() == "")
            {
                // An empty name shows an alert and skips the update, but the row still leaves edit
                // mode below.
                Response.Write("<script>alert('模块名称不能为空！')</script>");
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


        // Also runs after a caught error, because that redirect was made with false.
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
