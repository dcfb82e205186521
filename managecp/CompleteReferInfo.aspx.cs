/*
 * Lets a logged-in manager search the registration records they referred, filtered by submit-date
 * range, certificate-date range and review state, and shows the results in a grid. On first load,
 * the session user's name is looked up and becomes the only entry in the name dropdown, so
 * searches run for that user's ID. On click, the page reads the filters and fetches rows through
 * the registration BLL. It adds display columns for the formatted dates and review text, then
 * binds the grid or shows a no-data notice. Both entry points send the parent frame to the login
 * page when the session has no user name.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using oa_manage.Common;
public partial class managecp_CompleteReferInfo : System.Web.UI.Page
{
    //初始化
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    public int mysum1;
    protected void Page_Load(object sender, EventArgs e)
    {
        this.Button1.Attributes.Add("onclick", "return checktxt();");
        //添加按钮点击处理
        this.Button1.Attributes.Add("onclick", "if(!checktxt()) return false;this.disabled=true;" + this.ClientScript.GetPostBackEventReference(this.Button1, ""));

       //自动换行
        GvList_Info.Attributes.Add("style", "word-break:keep-all;word-wrap:normal");
        GvList_Info.Attributes.Add("style", "word-break:break-all;word-wrap:break-word");

        if (!IsPostBack)
        {
            // This check runs only on first load; postbacks rely on the same check in
            // Button1_Click.
            if (Session["username"] == null)
            {
                // Setting parent.location moves the whole enclosing page, not just this frame, to
                // the login page.
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            BindUserName();
        }
    }
    /// <summary>
    /// 绑定当前登录用户姓名
    /// </summary>
    public void BindUserName()
    { 
         oa_manage.Model.ES_ManageUser   model = new oa_manage.Model.ES_ManageUser ();
         DataSet ds = userbll.GetUserInfoByUserName(Session["username"].ToString());
         this.ddl_name.Items.Clear();
         // Only the first row is used, so the lookup must return at least one row for the session
         // user.
         string ddl_userid = ds.Tables[0].Rows[0]["ManageUser_ID"].ToString();
         string ddl_username = ds.Tables[0].Rows[0]["ManageUser_ChinaName"].ToString();
         // The item's text is the Chinese name and its value is the user ID, which Button1_Click
         // converts to int.
         this.ddl_name.Items.Add((new ListItem(ddl_username, ddl_userid)));
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        int Userid =Convert.ToInt32(this.ddl_name.SelectedValue);
        string sdate = this.txt_statedate.Text.Trim().ToString();
        string edate = this.txt_enddate.Text.Trim().ToString();
        int shstate = Convert.ToInt32(this.ddl_shenhe.SelectedValue);
        string csdate = this.txt_getcersta .Text.Trim().ToString();
        string cedate = txt_getcerend.Text.Trim().ToString();
        oa_manage.BLL.ES_Company_Reginfo reginfobll = new oa_manage.BLL.ES_Company_Reginfo();
        DataSet ds = reginfobll.GetReferInfoByUser(Userid, sdate, edate,csdate,cedate,shstate);
        DataTable dt = new DataTable();
        dt = ds.Tables[0];
        // These added string columns hold display values, e.g. a submit timestamp becomes its
        // yyyy-MM-dd text in subdate.
        dt.Columns.Add("subdate", typeof(string));
        dt.Columns.Add("review", typeof(string));
        dt.Columns.Add("GetCerdate", typeof(string));
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            dt.Rows[i]["subdate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");

            // An empty certificate date (a DBNull converts to "") leaves GetCerdate unset.
            if (dt.Rows[i]["ES_Reginfo_GetCerDate"].ToString() != "")
            {
                dt.Rows[i]["GetCerdate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_GetCerDate"]).ToString("yyyy-MM-dd");
            }

            // Review "1" shows "reviewed" and "0" shows "not reviewed" in red HTML; any other
            // value leaves the review column empty.
            if (dt.Rows[i]["ES_Reginfo_Review"].ToString() == "1")
            {
                dt.Rows[i]["review"] = "已审核";
            }
            if (dt.Rows[i]["ES_Reginfo_Review"].ToString() == "0")
            {
                dt.Rows[i]["review"] = "<span style='color:red'>未审核</span>";
            }

        }
        // When nothing matches, the grid is bound to the empty table and the notice is shown.
        if (dt.Rows.Count > 0)
        {
            this.lab_info.Visible = false;
            this.GvList_Info.DataSource = dt;
            GvList_Info.DataBind();
        }
        else
        {
            this.lab_info.Visible = true;
            // The notice reads "no data found, please choose again".
            this.lab_info.Text = "没有查询到数据，请重新选择！！！";
            this.GvList_Info.DataSource = dt;
            GvList_Info.DataBind();
        }

    }
    protected void GvList_Info_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        
       
    }
}
