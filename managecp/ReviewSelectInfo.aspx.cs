/*
 * Lists all polling-soft records in a grid for users with page permission, and lets a user mark
 * one record as submitted for review. Page_Load checks the session and this script's permission
 * value, then calls BingGrid. BingGrid loads every record, adds display columns for the formatted
 * date and the review status with the reviewer's name, and binds the grid. Button1_Click1 sets the
 * review flag, reviewer and date for the record whose ID the clicked button carries, and rebinds
 * the grid after a successful update.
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

public partial class managecp_ReviewSelectInfo : System.Web.UI.Page
{
    UserModelRole umr = new UserModelRole();
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    DataTable dt = new DataTable();
    oa_manage.Model.ES_ManageUser usermod = new oa_manage.Model.ES_ManageUser();
    oa_manage.BLL.ES_PollingSoft bll = new oa_manage.BLL.ES_PollingSoft();
    oa_manage.Model.ES_PollingSoft mod = new oa_manage.Model.ES_PollingSoft();

    protected void Page_Load(object sender, EventArgs e)
    {
        modulelist.Attributes.Add("style", "table-layout:fixed");
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            // The permission value is looked up by the current script name and user. A value of 0
            // means no access and sends the parent window to the index page.
            int rolevalue = umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString());
            if (rolevalue == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }
            BingGrid();
        }
    }

    public void BingGrid()
    {
        try
        {
            DataSet ds = bll.GetAllList();
            dt = new DataTable();
            dt = ds.Tables[0];
            // Two string columns are added to the loaded table so the grid can show text the query
            // does not return.
            dt.Columns.Add("shenhe", typeof(string));
            dt.Columns.Add("regdate", typeof(string));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // regdate holds the selection date as yyyy-MM-dd only.
                dt.Rows[i]["regdate"] = Convert.ToDateTime(dt.Rows[i]["ES_PollingSoftSelDate"]).ToString("yyyy-MM-dd");
                // Flag "0" shows the not-submitted text. Any other value shows the Chinese name of
                // the user stored in ES_PollingSoftRewUser.
                if (dt.Rows[i]["ES_PollingSoftRewFlg"].ToString() == "0")
                {
                    dt.Rows[i]["shenhe"] = "未提交";
                }
                else
                {
                    usermod = userbll.GetModel(Convert.ToInt32(dt.Rows[i]["ES_PollingSoftRewUser"]));//获取部门经理信息
                    dt.Rows[i]["shenhe"] = "已提交(" + usermod.ManageUser_ChinaName + ")";
                }
            }
            modulelist.DataSource = dt;
            modulelist.DataBind();
        }
        catch (Exception ex)
        {
            // The exception message is placed in the message page's query string.
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }
    protected void Button1_Click1(object sender, EventArgs e)
    {
        // The record ID comes from the clicked button's CommandArgument.
        int id = Convert.ToInt32(((Button)sender).CommandArgument.ToString());
        mod = new oa_manage.Model.ES_PollingSoft();
        mod.ES_PollingSoftRewFlg = 1;
        //1、先拿取当前用户的ID
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        DataSet ds1 = userbll.GetUserInfoByUserName(Session["username"].ToString());
        mod.ES_PollingSoftRewUser = int.Parse(ds1.Tables[0].Rows[0]["ManageUser_ID"].ToString());
        mod.ES_PollingSoftRewDate = DateTime.Now;
        mod.ES_PollingSoftid = Convert.ToInt32(id);
        oa_manage.Model.ES_PollingSoft modinfo = new oa_manage.Model.ES_PollingSoft();
        modinfo = bll.GetModel(id);
        // The stored flag is read again so that a record already submitted is not updated a second
        // time; only flag 0 goes ahead.
        if (modinfo.ES_PollingSoftRewFlg == 0)
        {
            bool flag = bll.UpdateRewByid(mod);
            if (flag)
            {
                Response.Write("<script>alert('确定提交审核成功！')</script>");
                // Clears any edit row before the grid is rebuilt.
                modulelist.EditIndex = -1;
                BingGrid();
            }
            else
            {
                Response.Write("<script>alert('确定提交审核失败！')</script>");
            }
        }
        else
        {
            Response.Write("<script>alert('已经确定提交审核，不能重复审核！')</script>");
        }
    }






    protected void modulelist_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The hover highlight saves the row's previous background in the page-global script
            // variable e and restores it on mouse out.
            e.Row.Attributes.Add("onmouseover", "e=this.style.backgroundColor; this.style.backgroundColor='#99cc00'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=e"); 
        }
    }
}
