/*
 * Lists revision requests newest first and lets a logged-in user reply to one inline. BingGrid
 * adds three display columns: a handled or unhandled status taken from ES_ApplyRevise_Checkflg,
 * and the request and check dates as yyyy-MM-dd text. RowUpdating writes the reply, the current
 * time, a check flag of 1 and the session user's ManageUser_ChinaName. It then leaves edit mode
 * and rebinds the grid.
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

public partial class systemmanage_ReplyMessage : System.Web.UI.Page
{
    oa_manage.BLL.ES_ApplyRevise bll = new oa_manage.BLL.ES_ApplyRevise();
    oa_manage.Model.ES_ApplyRevise appmod = new oa_manage.Model.ES_ApplyRevise();
    DataTable dt = new DataTable();
    public String loginfo = "";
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
    public void BingGrid()
    {
        try
        {
            DataSet ds = new DataSet();
            // The text is passed as a filter clause: "1=1" matches every row, and the ordering is
            // appended after it.
            ds = bll.GetList(" 1=1 order by ES_ApplyRevise_DateTime desc");
            dt = new DataTable();
            dt = ds.Tables[0];
            // These columns exist only in the bound table and serve display alone.
            dt.Columns.Add("rewtype", typeof(string));
            dt.Columns.Add("rewdate", typeof(string));
            dt.Columns.Add("messagedate", typeof(string));
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                // Reads through ds.Tables[0], the same table as dt, so index i matches; 0 means
                // unhandled, and any other value means handled.
                int flag = Convert.ToInt32(ds.Tables[0].Rows[i]["ES_ApplyRevise_Checkflg"]);
                if (flag == 0)
                {
                    //未处理
                    dt.Rows[i]["rewtype"] = "未处理";
                }
                else
                {
                    //已处理
                    dt.Rows[i]["rewtype"] = "已处理";
                }
                // DBNull turns into "" through ToString, so missing dates are never converted. A
                // missing request date leaves messagedate empty, while a missing check date shows
                // the "none" text.
                if (dt.Rows[i]["ES_ApplyRevise_DateTime"].ToString() != "")
                {
                    dt.Rows[i]["messagedate"] = Convert.ToDateTime(dt.Rows[i]["ES_ApplyRevise_DateTime"]).ToString("yyyy-MM-dd");
                }
                if (dt.Rows[i]["ES_ApplyRevise_CheckDate"].ToString() != "")
                {
                    dt.Rows[i]["rewdate"] = Convert.ToDateTime(dt.Rows[i]["ES_ApplyRevise_CheckDate"]).ToString("yyyy-MM-dd");
                }
                else
                {
                    dt.Rows[i]["rewdate"] = "无";
                }
            }
            GridView1.DataSource = dt;
            GridView1.DataBind();
        }
        catch (Exception ex)
        {
            loginfo = ex.Message;
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }



    }
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
    }
    protected void Button1_Click(object sender, EventArgs e)
    {

    }

    protected void GridView1_RowEditing(object sender, GridViewEditEventArgs e)
    {

        GridView1.EditIndex = e.NewEditIndex;
        BingGrid();


    }
    protected void GridView1_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        GridView1.EditIndex = -1;
        BingGrid();

    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Saves the row's colour in a page-global e on hover and restores it on leave; only
            // data rows get this.
            e.Row.Attributes.Add("onmouseover", "e=this.style.backgroundColor; this.style.backgroundColor='#99cc00'");//当鼠标停留时更改背景色
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=e");//当鼠标移开时还原背景色

        }
    }
    protected void GridView1_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        try
        {
            GridViewRow row = (GridViewRow)GridView1.Rows[e.RowIndex];
            // The first data key is the request id that UpdateByRewID uses.
            int id = Convert.ToInt32(GridView1.DataKeys[e.RowIndex].Values[0].ToString());
            String reward = ((TextBox)row.FindControl("txt_cont")).Text.Trim().ToString();
            appmod = new oa_manage.Model.ES_ApplyRevise();
            appmod.ES_ApplyRevise_id = id;
            // Set before the empty-reply check but used only if the update runs.
            appmod.ES_ApplyRevise_CheckDate = DateTime.Now;
            appmod.ES_ApplyRevise_Checkflg = 1;
            oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
            DataSet userds = new DataSet();
            userds = userbll.GetUserInfoByUserName(Session["username"].ToString());
            // Rows[0] expects a row for the session user; without one, the exception goes to the
            // catch and its error redirect.
            appmod.ES_ApplyRevise_CheckName = userds.Tables[0].Rows[0]["ManageUser_ChinaName"].ToString();
            appmod.ES_ApplyRevise_ReplyCount = reward;
            // An empty reply shows an alert and skips the update, but the grid still leaves edit
            // mode below.
            if (reward.Trim().ToString() == "")
            {
                Response.Write("<script>alert('修改意见不能为空！')</script>");
            }
            else
            {
                bll.UpdateByRewID(appmod);
               
            }

        }
        catch (Exception ex)
        {
            loginfo = ex.Message;
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
        // Runs whether the update succeeded, was skipped or failed.
        GridView1.EditIndex = -1;
        BingGrid();
    }
}
