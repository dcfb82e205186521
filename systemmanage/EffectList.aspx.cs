/*
 * Lists, adds and edits ES_Manage_Effects rows, each with a grade, least and max profit, rate and
 * pay, in the modulelist GridView. BingGrid loads every row from GetAllList and binds it. The
 * edit, cancel and update handlers change EditIndex and call BingGrid again, because a manually
 * bound grid shows a new edit state only after DataBind. Button1_Click builds a record from the
 * five text boxes and adds it; RowUpdating builds one from the edit row's text boxes, keyed by the
 * grid's first DataKey value. Exceptions in loading, adding or updating are caught and redirected
 * to Message.aspx with the exception message and z=no.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;

using System.Data.SqlClient;
using System.Web.Security;
using System.Resources;

using BLL = oa_manage.BLL;
using Model = oa_manage.Model;
using DAL = oa_manage.DAL;

public class systemmanage_EffectList : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

    protected global::System.Web.UI.WebControls.GridView modulelist;

    protected global::System.Web.UI.WebControls.TextBox E_Gread;

    protected global::System.Web.UI.WebControls.TextBox E_Last;

    protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr3;

    protected global::System.Web.UI.WebControls.TextBox E_Max;

    protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr1;

    protected global::System.Web.UI.WebControls.TextBox E_Rate;

    protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr2;

    protected global::System.Web.UI.WebControls.TextBox E_Pay;

    protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr4;

    protected global::System.Web.UI.WebControls.Button Button1;

    protected global::System.Web.UI.HtmlControls.HtmlTableRow SubmitTr;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    BLL.ES_Manage_Effects bll = new BLL.ES_Manage_Effects();
 
    DAL.ES_Manage_Account dal = new DAL.ES_Manage_Account();
    /// <summary>
    /// Button1_Click fills the instance created with the page, while RowUpdating replaces it with a
    /// fresh one before filling it.
    /// </summary>
    Model.ES_Manage_Effects effect = new Model.ES_Manage_Effects();
    DataTable dt = new DataTable();
    public string loginfo = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // The session check and first binding run only on the initial GET; postbacks keep the grid
        // rows from view state until a handler rebinds.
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
    /// On failure, loginfo keeps the message and the user is redirected.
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
    /// Every numeric field goes through Convert.ToInt32, so blank or non-integer input such as
    /// "1.5" throws FormatException. The catch then redirects with that message, and nothing is
    /// added.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        try
        {
            effect.effects_Grade = this.E_Gread.Text.Trim();
            effect.effects_LeastProfit = Convert.ToInt32(this.E_Last.Text.Trim());
            effect.effects_MaxProfit = Convert.ToInt32(this.E_Max.Text.Trim());
            effect.effects_Pay = Convert.ToInt32(this.E_Pay.Text.Trim());
            effect.effects_Rate = Convert.ToInt32(this.E_Rate.Text.Trim());
            this.bll.Add(effect);
            Response.Redirect("../Message.aspx?message=添加新绩效成功！&z=yes", false);
        }
        catch (Exception ex)
        {
            loginfo = ex.Message;
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }

    /// <summary>
    /// Leaves edit mode without saving by resetting EditIndex to -1 and rebinding.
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
            // On hover, the script saves the row's current colour in a script variable e and
            // restores it on mouse-out; this e is unrelated to the C# event argument.
            e.Row.Attributes.Add("onmouseover", "e=this.style.backgroundColor; this.style.backgroundColor='#99cc00'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=e");

        }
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
    /// DataKeys[e.RowIndex].Values[0] must be the effect id, so the grid's DataKeyNames must list
    /// it first. Text boxes with these five ids must exist in the edit template, or the cast yields
    /// null and reading Text throws.
    /// </summary>
    protected void modulelist_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        try
        {
            GridViewRow gg = modulelist.Rows[e.RowIndex];
            int tid = Convert.ToInt32(modulelist.DataKeys[e.RowIndex].Values[0].ToString());
            string tGrade = ((TextBox)gg.FindControl("txt_gread")).Text.Trim().ToString();
            string tLast = ((TextBox)gg.FindControl("txt_last")).Text.Trim().ToString();
            string tMax = ((TextBox)gg.FindControl("txt_Max")).Text.Trim().ToString();
            string tRate = ((TextBox)gg.FindControl("txt_rate")).Text.Trim().ToString();
            string tPay = ((TextBox)gg.FindControl("txt_pay")).Text.Trim().ToString();

            effect = new Model.ES_Manage_Effects();
            effect.effects_ID = tid;
            effect.effects_Grade = tGrade;
            // The conversions run before the grade check, so a non-numeric profit takes the catch
            // path even when the grade is blank.
            effect.effects_LeastProfit = Convert.ToInt32(tLast);
            effect.effects_MaxProfit = Convert.ToInt32(tMax);
            effect.effects_Pay = Convert.ToInt32(tPay);
            effect.effects_Rate = Convert.ToInt32(tRate);
            // An empty grade only writes an alert and skips Update; the lines after the try still
            // leave edit mode.
            if (tGrade.Trim().ToString() == "")
            {
                Response.Write("<script>alert('绩效等级不能为空！')</script>");
            }
            else
            {
                bll.Update(effect);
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
