/*
 * Lets the logged-in user add query records and edit their own in a GridView. Records are tied to
 * the user through ES_PollingSoftSubname, which holds the ManageUser_ID looked up from the session
 * username. BingGrid loads these records and adds two display columns for the submission state and
 * the date. It hides the add button once any record has been submitted for review. The edit,
 * cancel and update handlers change EditIndex and rebind through BingGrid. Button2_Click saves a
 * new record with the review flag 0.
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
using oa_manage.Model;
using oa_manage.DBUtility;
using System.Web.SessionState;

public partial class managecp_AddSelectInfo : System.Web.UI.Page
{
    /// <summary>
    /// The business objects and models live for one request. mod is filled by Button2_Click and
    /// replaced by a fresh instance in RowUpdating.
    /// </summary>
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    oa_manage.Model.ES_ManageUser usermod = new oa_manage.Model.ES_ManageUser();

    oa_manage.BLL.ES_PollingSoft bll = new oa_manage.BLL.ES_PollingSoft();
    oa_manage.Model.ES_PollingSoft mod = new oa_manage.Model.ES_PollingSoft();
    DataTable dt = new DataTable();

    protected void Page_Load(object sender, EventArgs e)
    {
        // The add button posts back only when the client-side checktxt() returns true.
        Button2.Attributes.Add("onclick", "return checktxt();");

        // A fixed table layout makes column widths follow the declared widths rather than the cell
        // contents.
        modulelist.Attributes.Add("style", "table-layout:fixed");
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            // Binds only on the first GET. Later postbacks rebind explicitly through the edit
            // handlers.
            BingGrid();
        }
    }


    /// <summary>
    /// Any exception, such as an unknown username or a bad date or id value, sends the user to the
    /// message page with the exception text.
    /// </summary>
    public void BingGrid()
    {
        try
        {
            DataSet userds = userbll.GetUserInfoByUserName(Session["username"].ToString());
            // Uses the first row returned for the username; an empty result throws and is caught
            // below.
            int userid = int.Parse(userds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
            // The condition string carries both the owner filter and the ORDER BY, which puts the
            // newest ES_PollingSoftid first.
            DataSet ds = bll.GetList(" ES_PollingSoftSubname=" + userid + "  order by ES_PollingSoftid desc");

            if (ds.Tables[0].Rows.Count > 0)
            {
                dt = new DataTable();
                dt = ds.Tables[0];
                // The added string columns hold display text and are filled per row below.
                dt.Columns.Add("shenhe", typeof(string));
                dt.Columns.Add("regdate", typeof(string));

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["regdate"] = Convert.ToDateTime(dt.Rows[i]["ES_PollingSoftSelDate"]).ToString("yyyy-MM-dd");
                    // Flag "0" means not yet submitted. Any other value looks up the reviewer by
                    // ES_PollingSoftRewUser and shows their Chinese name.
                    if (dt.Rows[i]["ES_PollingSoftRewFlg"].ToString() == "0")
                    {
                        dt.Rows[i]["shenhe"] = "未提交";
                    }
                    else
                    {
                        usermod = userbll.GetModel(Convert.ToInt32(dt.Rows[i]["ES_PollingSoftRewUser"]));
                        dt.Rows[i]["shenhe"] = "已提交(" + usermod.ManageUser_ChinaName + ")";
                        // One submitted row is enough to hide the add button. For example, rows
                        // with flags 0 and 1 hide it.
                        Button2.Visible = false;
                    }
                }

                modulelist.DataSource = dt;
                modulelist.DataBind();
                // The info label is hidden only when rows exist; otherwise it shows the no-data
                // text.
                lab_info.Visible = false;
            }
            else
            {
                lab_info.Text = "未查询到数据！！！";
            }
        }
        catch (Exception ex)
        {
            string mess = ex.Message;
            // Passing false keeps Redirect from raising a ThreadAbortException inside the try; the
            // message is put into the URL without encoding.
            Response.Redirect("../Message.aspx?message=" + mess + "！&z=no", false);
        }
    }
    /// <summary>
    /// The model is filled before the session check. An unparsable date makes Convert.ToDateTime
    /// throw here, outside any try.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        mod.ES_PollingSoftCompname = txt_cname.Value.Trim().ToString();
        mod.ES_PollingSoftName = txt_softname.Text.Trim();
        mod.ES_PollingSoftQuery = txt_selnum.Text.Trim();
        mod.ES_PollingSoftRegnum = txt_regnum.Text.Trim();
        mod.ES_PollingSoftSelDate = Convert.ToDateTime(txt_seldate.Text.Trim());
        mod.ES_PollingSoftUsername = txt_devname.Text.Trim();
        mod.ES_PollingSoftPwd = txt_devpwd.Text.Trim();
        mod.ES_PollingSoftSeltype = ddl_type.SelectedValue.ToString();
        // A new record starts unsubmitted, which BingGrid shows as 未提交.
        mod.ES_PollingSoftRewFlg = 0;
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        DataSet userds = userbll.GetUserInfoByUserName(Session["username"].ToString());
        // Setting the owner id makes the new record appear in this user's BingGrid list.
        mod.ES_PollingSoftSubname = int.Parse(userds.Tables[0].Rows[0]["ManageUser_ID"].ToString());

        // Any positive result from Add counts as success.
        int result = bll.Add(mod);
        if (result > 0)
        {
            Response.Redirect("../Message.aspx?message=成功添加查询信息!&z=yes", false);
        }
        else
        {
            Response.Redirect("../Message.aspx?message=添加查询信息失败!&z=yes", false);
        }


    }
    protected void Button1_Click(object sender, EventArgs e)
    {

    }
    protected void modulelist_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        // Setting EditIndex to -1 leaves edit mode; the grid has to be rebound to render the
        // change.
        modulelist.EditIndex = -1;
        BingGrid();
    }
    protected void modulelist_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // Rebinding is needed so the selected row renders its edit template.
        modulelist.EditIndex = e.NewEditIndex;
        BingGrid();
    }
    protected void modulelist_RowUpdated(object sender, GridViewUpdatedEventArgs e)
    {

    }
    /// <summary>
    /// Builds a fresh model from the edit-template text boxes of the edited row. The checks run in
    /// a fixed order, and the first empty field shows an alert and returns with the row still in
    /// edit mode.
    /// </summary>
    protected void modulelist_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        mod = new oa_manage.Model.ES_PollingSoft();
        GridViewRow row = modulelist.Rows[e.RowIndex];

        // The record id is the first DataKeys value of the edited row.
        int id = Convert.ToInt32(modulelist.DataKeys[e.RowIndex].Values[0].ToString());
        mod.ES_PollingSoftid = id;
        mod.ES_PollingSoftQuery = ((TextBox)row.FindControl("txt_selectnum")).Text.Trim().ToString();
        mod.ES_PollingSoftRegnum = ((TextBox)row.FindControl("txt_reginonum")).Text.Trim().ToString();
        mod.ES_PollingSoftCompname = ((TextBox)row.FindControl("txt_zzqname")).Text.Trim().ToString();
        mod.ES_PollingSoftName = ((TextBox)row.FindControl("txt_softname")).Text.Trim().ToString();
        // Convert.ToDateTime throws on empty or invalid text before the checks below run.
        mod.ES_PollingSoftSelDate = Convert.ToDateTime(((TextBox)row.FindControl("txt_selectdate")).Text.Trim().ToString());
        mod.ES_PollingSoftUsername = ((TextBox)row.FindControl("txt_netname")).Text.Trim().ToString();
        mod.ES_PollingSoftPwd = ((TextBox)row.FindControl("txt_netpwd")).Text.Trim().ToString();


        if (mod.ES_PollingSoftQuery == "")
        {
            Response.Write("<script>alert('查询号不能为空！')</script>");
            return;
        }
        if (mod.ES_PollingSoftRegnum == "")
        {
            Response.Write("<script>alert('登记号不能为空！')</script>");
            return;

        }
        if (mod.ES_PollingSoftCompname == "")
        {
            Response.Write("<script>alert('著作权人名称不能为空！')</script>");
            return;

        }
        if (mod.ES_PollingSoftName == "")
        {
            Response.Write("<script>alert('软件名称不能为空！')</script>");
            return;

        }
        if (mod.ES_PollingSoftSelDate.ToString() == "")
        {
            Response.Write("<script>alert('查询时间不能为空！')</script>");
            return;

        }
        if (mod.ES_PollingSoftUsername == "")
        {
            Response.Write("<script>alert('网络用户名不能为空！')</script>");
            return;

        }
        if (mod.ES_PollingSoftPwd == "")
        {
            Response.Write("<script>alert('网络密码不能为空！')</script>");
            return;

        }

        // On success the row leaves edit mode and the grid reloads from the database.
        bool flag = bll.UpdateByid(mod);
        if (flag)
        {
            modulelist.EditIndex =-1;
            BingGrid();
        }
        else
        {
            Response.Write("<script>alert('更新失败，请联系管理员！')</script>");
        }
    }
    protected void modulelist_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The row's original background is saved in the global script variable e and restored
            // on mouseout.
            e.Row.Attributes.Add("onmouseover", "e=this.style.backgroundColor; this.style.backgroundColor='#99cc00'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=e");
        }
    }

}
