/*
 * Lists one staff member's software registrations within a date range, either shown in a grid or
 * exported to Excel. Page_Load turns away visitors who have no session or no page permission. It
 * fills the staff dropdown only on the first request, so postbacks keep the selection. Both
 * buttons run the same GetSoftInfoByUser query from the dropdown and the two date boxes. Button1
 * adds display columns and binds GvList_Info, while Button2 copies chosen columns into a table
 * with Chinese headers for DateToExcel.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using oa_manage.DBUtility;
using oa_manage.BLL;

public partial class financemanage_CompleteMaterialInfo : System.Web.UI.Page
{
    public int mysum1 = 0;
    private ES_ManageUser userbll = new ES_ManageUser();
    public string ProfitFile = System.Configuration.ConfigurationManager.AppSettings["ProfitFile"];

    UserModelRole umr = new UserModelRole();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Button1 posts back only when the client-side checktxt function returns true; returning
        // false cancels the click.
        Button1.Attributes.Add("onclick", "return checktxt();");
        // Both calls write the same "style" key, so the second value replaces the first and grid
        // cells wrap long unbroken text.
        GvList_Info.Attributes.Add("style", "word-break:keep-all;word-wrap:normal");
        GvList_Info.Attributes.Add("style", "word-break:break-all;word-wrap:break-word");

        // Without a session the whole frameset is sent to the login page, and Response.End stops
        // the rest of the request.
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            Response.End();
            return;
        }
        // The permission lookup is keyed by this page's script name and the session user; 0 means
        // no access.
        int npage = umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString());
        if (npage == 0)
        {
            Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
            Response.Write("<script>parent.location.href='../index.aspx';</script>");
            Response.End();
            return;
        }
        // Filling only on the first request lets the dropdown keep its selection from view state
        // on postbacks.
        if (!IsPostBack)
        {
            BindUserName();
        }
    }


    /// <summary>
    /// 绑定下拉列表的内容
    /// </summary>
    public void BindUserName()
    {
        oa_manage.Model.ES_ManageUser mod = new oa_manage.Model.ES_ManageUser();
        // Only users returned for type id 1 are offered, behind a placeholder whose value is
        // empty.
        DataSet ds = userbll.GetUserNamebytypeid(1);

        this.ddl_name.Items.Clear();
        this.ddl_name.Items.Add(new ListItem("请选择材料人员", ""));

        foreach (DataRow dr_type in ds.Tables[0].Rows)
        {
            string value_id = dr_type["ManageUser_ID"].ToString().Trim();
            string comp_name = dr_type["ManageUser_ChinaName"].ToString().Trim();
            this.ddl_name.Items.Add(new ListItem(comp_name, value_id));
        }
    }

    protected void GvList_Info_RowDataBound(object sender, GridViewRowEventArgs e)
    {

    }

    /// <summary>
    /// 查询按钮
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        string ss = "";
        // A real person must be selected, because the placeholder's empty value cannot be
        // converted to an integer.
        int typeid = Convert.ToInt32(this.ddl_name.SelectedValue);
        string sdate = this.txt_statedate.Text.Trim().ToString();
        string edate = this.txt_enddate.Text.Trim().ToString();
        // These fixed filter values go unchanged to GetSoftInfoByUser with an empty first
        // argument; their meaning lies in that method.
        int check = 0;
        int payoff = 3;
        int website = 3;

        ES_Company_Reginfo bll = new ES_Company_Reginfo();
        DataSet ds = bll.GetSoftInfoByUser(ss, typeid, sdate, edate, check, payoff, website);
        DataTable dt = new DataTable();
        dt = ds.Tables[0];

        dt.Columns.Add("guanfei", typeof(int));
        dt.Columns.Add("subdate");
        dt.Columns.Add("rewinfo");
        for (int n = 0; n < dt.Rows.Count; n++)
        {
            dt.Rows[n]["subdate"] = Convert.ToDateTime(dt.Rows[n]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
            // Convert.ToInt32 rounds a decimal price to the nearest integer, with halves going to
            // the even one: 120.50 becomes 120 and 121.50 becomes 122.
            dt.Rows[n]["guanfei"] = Convert.ToInt32(dt.Rows[n]["ES_Reginfo_GovPrice"]);
            int reginfotype = Convert.ToInt32(dt.Rows[n]["ES_Reginfo_Review"]);
            // Only a review value of 1 counts as reviewed, and any other number gets the red "未审核"
            // text. That text is markup, so it shows red only if the grid column renders it
            // unencoded.
            if (reginfotype == 1)
            {
                dt.Rows[n]["rewinfo"] = "已审核";
            }
            else
            {
                dt.Rows[n]["rewinfo"] = "<span style='color:red'>未审核</span>";
            }
        }
        // On an empty result only the label is shown; the grid is not rebound and keeps what it
        // displayed before.
        if (dt.Rows.Count > 0)
        {
            lab_info.Visible = false;
            GvList_Info.DataSource = dt;
            GvList_Info.DataBind();
        }
        else
        {
            lab_info.Visible = true;
            lab_info.Text = "没有查询到数据，请重新选择！！！";
        }
    }

    protected void Button2_Click(object sender, EventArgs e)
    {
        string ss = "";
        int typeid = Convert.ToInt32(this.ddl_name.SelectedValue);
        string sdate = this.txt_statedate.Text.Trim().ToString();
        string edate = this.txt_enddate.Text.Trim().ToString();
        int check = 0;
        int payoff = 3;
        int website = 3;

        ES_Company_Reginfo bll = new ES_Company_Reginfo();
        DataSet ds = bll.GetSoftInfoByUser(ss, typeid, sdate, edate, check, payoff, website);
        DataTable dt = new DataTable();
        dt = ds.Tables[0];

        DataTable newtable = new DataTable();
        newtable.Columns.Add("编号", typeof(string));
        newtable.Columns.Add("提交日期", typeof(string));
        newtable.Columns.Add("姓名", typeof(string));
        newtable.Columns.Add("公司名称", typeof(string));
        newtable.Columns.Add("软件名称", typeof(string));
        newtable.Columns.Add("流水号", typeof(string));
        newtable.Columns.Add("登记类型", typeof(string));
        newtable.Columns.Add("工作日", typeof(string));
        for (int n = 0; n < dt.Rows.Count; n++)
        {
            DataRow dr = newtable.NewRow();
            // Rows are numbered from 1 in result order, and every column is a string, so the date
            // is stored already formatted as yyyy-MM-dd.
            dr["编号"] = n + 1;
            dr["提交日期"] = Convert.ToDateTime(dt.Rows[n]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
            dr["姓名"] = dt.Rows[n]["ManageUser_ChinaName"].ToString();
            dr["公司名称"] = dt.Rows[n]["ES_Reginfo_CompName"].ToString();
            dr["软件名称"] = dt.Rows[n]["ES_Reginfo_SoftName"].ToString();
            dr["流水号"] = dt.Rows[n]["ES_Reginfo_SerialNum"].ToString();
            dr["登记类型"] = dt.Rows[n]["ES_RegTypeName"].ToString();
            dr["工作日"] = dt.Rows[n]["SpeedReg_Name"].ToString();
            newtable.Rows.Add(dr);
        }
        // Nothing is exported when the query returns no rows, even though the header-only table
        // exists.
        if (dt.Rows.Count > 0)
        {
            lab_info.Visible = false;
            DateToExcel.ExportExcel(newtable);
        }
        else
        {
            lab_info.Visible = true;
            lab_info.Text = "没有查询到数据，请重新选择！！！";
        }
    }
}
