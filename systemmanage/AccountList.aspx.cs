/*
 * Lists the account records in a GridView and lets a logged-in user add a new account or edit one
 * row inline. Each handler rebuilds the grid through BingGrid, which reads every account from the
 * business layer and binds the first table. The edit, cancel and update handlers set EditIndex
 * before that rebind so the grid draws the right row in edit mode. A missing "username" session
 * value sends the parent frame to the login page, and caught errors are passed to Message.aspx in
 * its query string.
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
using oa_manage.DAL;

public partial class systemmanage_AccountList : System.Web.UI.Page
{
    /// <summary>
    /// Business-layer object used for the list and for Add and Update.
    /// </summary>
    oa_manage.BLL.ES_Manage_Account bll = new oa_manage.BLL.ES_Manage_Account();
    oa_manage.DAL.ES_Manage_Account dal = new oa_manage.DAL.ES_Manage_Account();
    /// <summary>
    /// Filled by Button1_Click; RowUpdating replaces it with a fresh instance before filling it.
    /// </summary>
    oa_manage.Model.ES_Manage_Account account = new oa_manage.Model.ES_Manage_Account();
    DataTable dt = new DataTable();
    /// <summary>
    /// Holds the last caught exception message, set just before each error redirect.
    /// </summary>
    public String loginfo = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            // Checked only on the first load; the handlers that write data repeat the check on
            // postback.
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }

            BingGrid();
        }
        
    }
    /// <summary>
    /// Binds ds.Tables[0] to modulelist; it must run after any EditIndex change so the grid redraws
    /// with that row state.
    /// </summary>
    public void BingGrid()
    {
        try
        {
            DataSet ds = new DataSet();
            ds = bll.GetAllList();
            dt = new DataTable();
            dt = ds.Tables[0];
            modulelist.DataSource = dt;
            modulelist.DataBind();
        }
        catch (Exception ex)
        {
            loginfo = ex.Message;
            // Passing false lets the page finish its lifecycle instead of ending the response
            // here; z=no marks the message as a failure.
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        try
        {
            // Copies the four trimmed text boxes into the model; unlike RowUpdating, no empty-name
            // check is made before Add.
            account.Account_Name = A_Name.Text.Trim();
            account.Account_InfoNum = A_InfoNum.Text.Trim();
            account.Account_BankAccount = A_Bank.Text.Trim();
            account.Account_ShowName = A_ShowName.Text.Trim();
            bll.Add(account);
          
            // On success the user is sent to the message page with z=yes; the grid is not rebound
            // here.
            Response.Redirect("../Message.aspx?message=添加新账户成功！&z=yes", false);
        }
        catch (Exception ex)
        {
            loginfo = ex.Message;
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }


    }
    protected void modulelist_RowEditing(object sender, GridViewEditEventArgs e)
    {

        modulelist.EditIndex = e.NewEditIndex;
        BingGrid();
    }
    protected void modulelist_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The script keeps the row's current colour in a page-global variable e so that
            // onmouseout can restore it; only data rows get the handlers, so the header and footer
            // stay unchanged.
            e.Row.Attributes.Add("onmouseover", "e=this.style.backgroundColor; this.style.backgroundColor='#99cc00'");//当鼠标停留时更改背景色
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=e");//当鼠标移开时还原背景色

        }
    }
    protected void modulelist_RowUpdated(object sender, GridViewUpdatedEventArgs e)
    {
    }
    protected void modulelist_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        // -1 leaves edit mode; the rebind is needed because the grid does not redraw by itself.
        modulelist.EditIndex = -1;
        BingGrid();
    }
    protected void modulelist_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        try
        {
            GridViewRow row = (GridViewRow)modulelist.Rows[e.RowIndex];
            // The first data key of the edited row is taken as the account id, so DataKeyNames
            // must list that key first.
            int id = Convert.ToInt32(modulelist.DataKeys[e.RowIndex].Values[0].ToString());
            // The edit template must hold TextBoxes with these four IDs; if one is absent,
            // FindControl returns null, the Text access throws, and the catch turns that into an
            // error redirect.
            string showname = ((TextBox)row.FindControl("txt_showname")).Text.Trim().ToString();
            string infonum = ((TextBox)row.FindControl("txt_infonum")).Text.Trim().ToString();
            string bank = ((TextBox)row.FindControl("txt_bank")).Text.Trim().ToString();
            string name = ((TextBox)row.FindControl("txt_name")).Text.Trim().ToString();
            account = new oa_manage.Model.ES_Manage_Account();
            account.Account_ID = id;
            account.Account_BankAccount = bank;
            account.Account_InfoNum = infonum;
            account.Account_ShowName = showname;
            account.Account_Name = name;
            // An empty name shows an alert and skips the update, but the grid still leaves edit
            // mode below, so the typed values are dropped.
            if (name.Trim().ToString() == "")
            {
                Response.Write("<script>alert('账户名称不能为空！')</script>");
            }
            else
            {
                bll.Update(account);
            }
            
        }
        catch (Exception ex)
        {
            loginfo = ex.Message;
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
        // Runs after success, a skipped update and failure alike, so the grid always returns to
        // read mode and shows the stored data.
        modulelist.EditIndex = -1;
        BingGrid();


    }
}
