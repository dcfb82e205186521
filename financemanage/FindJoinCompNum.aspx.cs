/*
 * Lists the companies linked to a chosen salesperson in a grid, optionally filtered by a start and
 * end date. Page_Load sends users without a session, or with a permission value of zero, to
 * another page, and fills the salesperson dropdown only on the first request. Button1_Click takes
 * one of two paths depending on the selected registration type. Type 0 queries companies by user
 * directly. Any other type looks up a system company name, resolves it to a company ID and then
 * fetches registration records. Both paths add the same five string columns, so the grid binds
 * either result the same way.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Resources;

public partial class financemanage_FindJoinCompNum : System.Web.UI.Page
{

    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    UserModelRole umr = new UserModelRole();
    #region 页面加载
    protected void Page_Load(object sender, EventArgs e)
    {
        Button1.Attributes.Add("onclick", "return checktxt();");
        // The button disables itself on click, so the postback is started through the generated
        // event reference rather than by the button's own submit.
        Button1.Attributes.Add("onclick", "this.disabled=true;" + ClientScript.GetPostBackEventReference(Button1, string.Empty));

        GvList_Info.Attributes.Add("style", "word-break:keep-all;word-wrap:normal");
        GvList_Info.Attributes.Add("style", "word-break:break-all;word-wrap:break-word");

        // Response.End ends the request, so nothing below runs for a user without a session.
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            Response.End();
            return;
        }
        // The permission is looked up from the current script name and the session user name, and
        // zero means no access.
        int PageModelsValue = umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString());
        if (PageModelsValue == 0)
        {
            Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
            Response.Write("<script>parent.location.href='../index.aspx';</script>");
            Response.End();
            return;
        }

        // The dropdown is filled only on the first load, so a postback keeps the salesperson the
        // user selected.
        if (!IsPostBack)
        {
            BindUserName();
        }

    }
    #endregion


    #region 查询 业务员绑定的公司
    /// <summary>
    /// 查询 业务员绑定的公司
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void GvList_Info_SelectedIndexChanged(object sender, EventArgs e)
    {
       
        
    }
    #endregion


    #region 查询
    protected void Button1_Click(object sender, EventArgs e)
    {
        oa_manage.BLL.ES_Company bll = new oa_manage.BLL.ES_Company();
        string compname = "";//公司名称
        // The placeholder item has an empty value, so the search stops here if no salesperson is
        // chosen.
        if (string.IsNullOrEmpty(ddl_name.SelectedValue))
        {
            lab_info.Visible = true;
            lab_info.Text = "请选择业务人员！！！";
            return;
        }
        int UserID = Convert.ToInt32(ddl_name.SelectedValue);//业务员
        string statedate = "";
        string enddate = "";
        // A selected value of 0 takes the direct per-user query below, and any other value is
        // treated as a system company ID.
        int ES_System_Company_ID = Convert.ToInt32(ddl_regtype.SelectedValue);//公司ID
        DataSet ds;
        DataTable dt;
        if(ES_System_Company_ID==0)
        {
            //0为自由人
            statedate = txt_statedate.Text.Trim().ToString();
            enddate = txt_enddate.Text.Trim().ToString();
            ds = bll.GetCompinfoByUser(compname, UserID, statedate, enddate);//地区为0，为自由人
            dt = new DataTable();
            dt = ds.Tables[0];

            // These derived columns are the names the grid binds, which lets both query shapes
            // share one display.
            dt.Columns.Add("compid", typeof(string));
            dt.Columns.Add("adddate", typeof(string));
            dt.Columns.Add("vardate", typeof(string));
            dt.Columns.Add("dailicomp", typeof(string));
            dt.Columns.Add("compname", typeof(string));

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["compid"] = dt.Rows[i]["Company_ID"].ToString();

                dt.Rows[i]["dailicomp"] = dt.Rows[i]["Company_Name"].ToString();
                dt.Rows[i]["compname"] = dt.Rows[i]["Company_Name"].ToString();

                // adddate and vardate both come from the same timestamp, formatted as
                // year-month-day with no time part.
                dt.Rows[i]["adddate"] = Convert.ToDateTime(dt.Rows[i]["Company_AddTime"]).ToString("yyyy-MM-dd");
                dt.Rows[i]["vardate"] = Convert.ToDateTime(dt.Rows[i]["Company_AddTime"]).ToString("yyyy-MM-dd");

            }
            // The grid is rebound even when the table is empty, so rows from an earlier search are
            // cleared, and the message label is shown only in that case.
            if (dt.Rows.Count > 0)
            {
                lab_info.Visible = false;
                GvList_Info.DataSource = dt;
                GvList_Info.DataBind();
            }
            else
            {
                GvList_Info.DataSource = dt;
                GvList_Info.DataBind();
                lab_info.Visible = true;
                lab_info.Text = "没有查询到数据，请重新选择！！！";
            }

            return;
        }
        oa_manage.BLL.ES_System_Company syscompbll = new oa_manage.BLL.ES_System_Company();
        oa_manage.Model.ES_System_Company model = new oa_manage.Model.ES_System_Company();

        model = syscompbll.GetModel(ES_System_Company_ID);
        // The trimmed name of the selected system company becomes the search key for FindByInfo.
        compname = model.Company_Name.Trim();//公司名称

        DataSet comds = bll.FindByInfo(compname, UserID, statedate, enddate);
        int compid = 0;
        DataTable comdt = new DataTable();
        comdt = comds.Tables[0];
        // The loop leaves compid holding the ID from the last row, or 0 if no rows were returned.
        for (int i = 0; i < comdt.Rows.Count; i++)
        {
            compid = Convert.ToInt32(comdt.Rows[i]["Company_ID"]);
        }

        statedate = txt_statedate.Text.Trim().ToString();
        enddate = txt_enddate.Text.Trim().ToString();
        oa_manage.BLL.ES_Company_Reginfo reginfobll = new oa_manage.BLL.ES_Company_Reginfo();
        ds = reginfobll.GetOuerCompInfo(compid, UserID, statedate, enddate);
        dt = new DataTable();
        dt = ds.Tables[0];

        dt.Columns.Add("compid", typeof(string));
        dt.Columns.Add("adddate", typeof(string));
        dt.Columns.Add("vardate", typeof(string));
        dt.Columns.Add("dailicomp", typeof(string));
        dt.Columns.Add("compname", typeof(string));

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            dt.Rows[i]["compid"] = dt.Rows[i]["Company_ID"].ToString();

            dt.Rows[i]["dailicomp"] = dt.Rows[i]["Company_Name"].ToString();
            // Unlike the type 0 path, compname here comes from the registration record, while
            // dailicomp keeps the company name.
            dt.Rows[i]["compname"] = dt.Rows[i]["ES_Reginfo_CompName"].ToString();
            
            // In this path both display dates come from the registration submit time instead of
            // the company add time.
            dt.Rows[i]["adddate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
            dt.Rows[i]["vardate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");

        }
        if (dt.Rows.Count > 0)
        {
            lab_info.Visible = false;
            GvList_Info.DataSource = dt;
            GvList_Info.DataBind();
        }
        else
        {
            GvList_Info.DataSource = dt;
            GvList_Info.DataBind();
            lab_info.Visible = true;
            lab_info.Text = "没有查询到数据，请重新选择！！！";
        }
    }
    #endregion 


    #region 表数据绑定
    protected void GvList_Info_RowDataBound(object sender, GridViewRowEventArgs e)
    {
    }
    #endregion 

    #region 绑定业务人员
    public void BindUserName()
    {

        oa_manage.Model.ES_ManageUser model = new oa_manage.Model.ES_ManageUser();
        // Each returned row becomes one dropdown item, with the trimmed Chinese name as text and
        // the trimmed user ID as value.
        DataSet ds = userbll.GetUserNamebytypeid(0);
        this.ddl_name.Items.Clear();
        // The placeholder item has an empty value, and Button1_Click checks for that before it
        // converts the selection to an integer.
        this.ddl_name.Items.Add(new ListItem("请选择业务人员", ""));
        DataRow dr;
        string userid = "";
        string username = "";
        foreach (DataRow dr_loopVariable in ds.Tables[0].Rows)
        {
             dr = dr_loopVariable;
            userid = dr["ManageUser_ID"].ToString().Trim();//业务员ID

            username = dr["ManageUser_ChinaName"].ToString().Trim();//业务员姓名
            this.ddl_name.Items.Add(new ListItem(username, userid));
        }
    }
    #endregion 


 
  
}
