/*
 * Manages ES_RegCont rows, each tied to an ES_RegType and holding a name, a whole-number price and
 * a remark. Every request first checks the session and ends the response without one. On first
 * load BingGrid binds all rows to modulelist and BindRegType fills the reg_type select from the
 * ES_RegType list. Button1_Click builds a new record from the selected type and three text boxes;
 * RowUpdating saves name, price and remark for the row keyed by the grid's first DataKey value.
 * Exceptions in both go to Message.aspx with the exception message and z=no.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using oa_manage.BLL;
using oa_manage.Model;
using BLL = oa_manage.BLL;
using Model = oa_manage.Model;

public class systemmanage_RegisterList : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

    protected global::System.Web.UI.WebControls.GridView modulelist;

    protected global::System.Web.UI.HtmlControls.HtmlSelect reg_type;

    protected global::System.Web.UI.WebControls.TextBox reg_name;

    protected global::System.Web.UI.WebControls.TextBox reg_price;

    protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr3;

    protected global::System.Web.UI.WebControls.TextBox reg_cont;

    protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr1;

    protected global::System.Web.UI.WebControls.Button Button1;

    protected global::System.Web.UI.HtmlControls.HtmlTableRow SubmitTr;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    BLL.ES_RegCont bll = new BLL.ES_RegCont();
    /// <summary>
    /// Button1_Click fills this page-created instance, while RowUpdating replaces it with a new
    /// one.
    /// </summary>
    Model.ES_RegCont reg = new Model.ES_RegCont();
    DataTable dt = new DataTable();
    public string loginfo = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on postbacks too; Response.End stops the page before any event handler runs.
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            Response.End();
            return;
        }
        if (!this.IsPostBack)
        {
            BingGrid();
            BindRegType();
        }
    }

    /// <summary>
    /// Binds the first table from GetAllList; on failure, loginfo keeps the message and the user is
    /// redirected.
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
    /// Clears the select, adds a first item with value "0", then one item per type with its id as
    /// the value and its name as the text. The items reach postbacks through view state, since this
    /// runs only on first load.
    /// </summary>
    public void BindRegType()
    {
        BLL.ES_RegType regbll = new BLL.ES_RegType();
        Model.ES_RegType manmode = new Model.ES_RegType();
        DataSet ds = regbll.GetAllList();
        this.reg_type.Items.Clear();
        this.reg_type.Items.Add(new ListItem("请选择申请类别", "0"));//默认项
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string cid = dr["ES_RegTypeID"].ToString().Trim();
            string cname = dr["ES_RegTypeName"].ToString().Trim();
            this.reg_type.Items.Add(new ListItem(cname, cid));
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        try
        {
            // The value is read through SelectedIndex; with the first item chosen this gives 0,
            // which is passed on as the type id.
            reg.ES_RegCont_RegType = Convert.ToInt32(this.reg_type.Items[this.reg_type.SelectedIndex].Value);
            reg.ES_RegCont_Name = this.reg_name.Text.Trim();
            // The price must be a whole number: "120" gives 120, while "" or "120.5" throws
            // FormatException and takes the catch path.
            reg.ES_RegCont_Price = Convert.ToInt32(this.reg_price.Text.Trim());
            reg.ES_RegCont_Remark = this.reg_cont.Text.Trim();
            // The success message follows whenever Add does not throw; its return value is not
            // read.
            bll.Add(reg);
            Response.Redirect("../Message.aspx?message=添加官费信息成功！&z=yes", false);
        }
        catch (Exception ex)
        {
            loginfo = ex.Message;
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }
    /// <summary>
    /// Leaves edit mode without saving and rebinds.
    /// </summary>
    protected void modulelist_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        modulelist.EditIndex = -1;
        BingGrid();
    }
    protected void modulelist_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "e=this.style.backgroundColor; this.style.backgroundColor='#99cc00'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=e");

        }
    }
    /// <summary>
    /// Puts the clicked row into edit mode and rebinds to render its edit template.
    /// </summary>
    protected void modulelist_RowEditing(object sender, GridViewEditEventArgs e)
    {
        modulelist.EditIndex = e.NewEditIndex;
        BingGrid();
    }
    /// <summary>
    /// The first DataKey value of the row is the record id, and the edit template must hold
    /// txt_name, txt_price and txt_cont. The type is not read here, so a row's type stays as it
    /// was.
    /// </summary>
    protected void modulelist_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {

        try
        {
            GridViewRow gg = modulelist.Rows[e.RowIndex];
            int tid = Convert.ToInt32(modulelist.DataKeys[e.RowIndex].Values[0].ToString());
            string tname = ((TextBox)gg.FindControl("txt_name")).Text.Trim().ToString();
            string tprice = ((TextBox)gg.FindControl("txt_price")).Text.Trim().ToString();
            string tremark = ((TextBox)gg.FindControl("txt_cont")).Text.Trim().ToString();

            reg = new Model.ES_RegCont();
            reg.ES_RegCont_ID = tid;
            reg.ES_RegCont_Name = tname;
            // Price converts before the name check, so a non-integer price takes the catch path
            // even when the name is blank.
            reg.ES_RegCont_Price = Convert.ToInt32(tprice);
            reg.ES_RegCont_Remark = tremark;
            // A blank name only writes an alert and skips Update.
            if (tname.Trim().ToString() == "")
            {
                Response.Write("<script>alert('不能为空！')</script>");
            }
            else
            {
                bll.Update(reg);
            }
        }
        catch (Exception ex)
        {
            loginfo = ex.Message;
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
        // Runs whether Update succeeded, was skipped or threw.
        modulelist.EditIndex = -1;
        BingGrid();
    }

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
}
