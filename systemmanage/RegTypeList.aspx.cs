/*
 * Maintains the ES_RegType list shown in the modulelist GridView. BingGrid binds all rows from
 * GetAllList, and the editing handlers switch EditIndex and rebind. RowUpdating saves a changed
 * name and remark, and Button1_Click adds a new type. Page_Load checks the session on every
 * request and ends the response when it is missing, so no handler runs without a logged-in
 * session.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using BLL = oa_manage.BLL;
using Model = oa_manage.Model;


/// <summary>
///RegType类常规绑定相关的方法
///</summary>
/// 
public class systemmanage_RegTypeList : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{

    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

    protected global::System.Web.UI.WebControls.GridView modulelist;

    protected global::System.Web.UI.WebControls.TextBox reg_name;

    protected global::System.Web.UI.WebControls.TextBox reg_price;

    protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr3;

    protected global::System.Web.UI.WebControls.Button Button1;

    protected global::System.Web.UI.HtmlControls.HtmlTableRow SubmitTr;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected new global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected global::System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

     BLL.ES_RegType bll = new BLL.ES_RegType();
     /// <summary>
     /// Button1_Click fills this page-created instance, while RowUpdating replaces it with a fresh
     /// one.
     /// </summary>
     Model.ES_RegType spereg = new Model.ES_RegType();
     DataTable dt = new DataTable();
     
    public string loginfo = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // Checked on postbacks too; Response.End stops the page before any event handler, so the
        // handlers below have no session check of their own.
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            Response.End();
            return;
        }
        if (!this.IsPostBack)
        {
            BingGrid();
        }
    }

    /// <summary>
    /// Loads every type and binds the first table; on failure, loginfo keeps the message and the
    /// user is redirected.
    /// </summary>
    public void BingGrid()
    {
        try
        {
            DataSet ds = bll.GetAllList();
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
    /// Leaves edit mode without saving and rebinds to show it.
    /// </summary>
    protected void modulelist_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        modulelist.EditIndex = -1;
        BingGrid();
    }

    /// <summary>
    /// Puts the clicked row into edit mode; the rebind renders its edit template.
    /// </summary>
    protected void modulelist_RowEditing(object sender, GridViewEditEventArgs e)
    {
        modulelist.EditIndex = e.NewEditIndex;
        BingGrid();
    }
    /// <summary>
    /// The type id is the first DataKey value of the row, and the edit template must hold txt_name
    /// and txt_cont text boxes; the remark comes from txt_cont.
    /// </summary>
    protected void modulelist_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {

        try
        {
            GridViewRow gg = modulelist.Rows[e.RowIndex];
            int tid = Convert.ToInt32(modulelist.DataKeys[e.RowIndex].Values[0].ToString());
            string tname = ((TextBox)gg.FindControl("txt_name")).Text.Trim().ToString();
            string tremark = ((TextBox)gg.FindControl("txt_cont")).Text.Trim().ToString();

            spereg = new Model.ES_RegType();
            spereg.ES_RegTypeID = tid;
            spereg.ES_RegTypeName = tname;
            spereg.ES_RegTypeRemark = tremark;
            // A blank name only writes an alert and skips Update; the grid still leaves edit mode
            // below.
            if (tname.Trim().ToString() == "")
            {
                Response.Write("<script>alert('不能为空！')</script>");
            }
            else
            {
                bll.Update(spereg);
            }
        }
        catch (Exception ex)
        {
            loginfo = ex.Message;
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
        modulelist.EditIndex = -1;
        BingGrid();
    }
    protected void modulelist_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // On hover, the script saves the row colour in a script variable e and restores it on
            // mouse-out.
            e.Row.Attributes.Add("onmouseover", "e=this.style.backgroundColor; this.style.backgroundColor='#99cc00'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=e");

        }
    }
    /// <summary>
    /// Sets the flag to 1 and takes the name from reg_name; the remark comes from the reg_price
    /// box. There is no try here, so an exception from Add is not turned into a redirect.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        spereg.ES_RegTypeFlag = 1;
        spereg.ES_RegTypeName = this.reg_name.Text.Trim();
        spereg.ES_RegTypeRemark = this.reg_price.Text.Trim();
        int ret = bll.Add(spereg);
        // Only a return above 0 counts as success; 0 or a negative value reports failure.
        if (ret > 0)
        {
            Response.Redirect("../Message.aspx?message=添加申请类型成功！&z=yes", false);
        }
        else
        {
            Response.Redirect("../Message.aspx?message=添加申请类型失败！&z=no", false);
        }
    }
}
