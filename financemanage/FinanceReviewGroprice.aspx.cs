/*
 * Shows fee invoice records in two grids: review type 1 in GvList_Info and type 2 in GridView1.
 * Both grids are fetched with the same serial number, code, title, submitter and date filters from
 * the form. The first load hides both tables, fills the submitter list, and checks the session and
 * page permission. The button handler repeats those checks, fills the first grid, then always
 * calls GetSpeedInfoBydate for the second. Each grid's RowDataBound handler adds two columns into
 * page fields and writes the totals into its footer, and the RowCreated handlers attach click
 * highlighting.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class financemanage_FinanceReviewGroprice : System.Web.UI.Page
{
    /// <summary>
    /// This permission helper is used on the first load and again on each search click.
    /// </summary>
    private UserModelRole umr = new UserModelRole();
    /// <summary>
    /// These are running totals filled during binding: mysum1 and mysum2 for GvList_Info, mysum3
    /// and mysum4 for GridView1. Each request creates a new page object, so the totals start at 0
    /// on every bind.
    /// </summary>
    public int mysum1, mysum2,mysum3,mysum4;
    protected void Page_Load(object sender, EventArgs e)
    {
        Button1.Attributes.Add("onclick", "return checktxt();");

        // This onclick disables the button and then triggers the postback, so a second click
        // cannot submit again while the request runs.
        Button1.Attributes.Add("onclick", "this.disabled=true;" + ClientScript.GetPostBackEventReference(Button1, ""));
        if (!IsPostBack)
        {
            // Both result tables stay hidden until a search fills them.
            tab_gov.Visible = false;
            tab_speed.Visible = false;
            BindUserName();
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                // Response.End stops the page, so no permission or grid work runs without a
                // session.
                Response.End();
                return;
            }
            int a = umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString());
            // A permission value of 0 means the user may not view this page. Any other value lets
            // it load.
            if (a == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                Response.End();
            }
        }
    }
    public void BindUserName()
    {
        oa_manage.BLL.ES_ManageUser bll = new oa_manage.BLL.ES_ManageUser();
        oa_manage.Model.ES_ManageUser mol = new oa_manage.Model.ES_ManageUser();
        // Only users returned for type id 5 are offered. The leading item carries value 0 as a
        // placeholder.
        DataSet ds = bll.GetUserNamebytypeid(5);
        ddl_name.Items.Clear();
        ddl_name.Items.Add(new ListItem("请选择提交人员", "0"));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string a = dr["ManageUser_ID"].ToString().Trim();
            string b = dr["ManageUser_ChinaName"].ToString().Trim();
            ddl_name.Items.Add(new ListItem(b, a));
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Page_Load checks the session and permission only on the first request, so the click
        // handler repeats both before querying.
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            Response.End();
            return;
        }
        if (umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString()) == 0)
        {
            Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
            Response.Write("<script>parent.location.href='../index.aspx';</script>");
            Response.End();
            return;
        }
        int reviewtype=1;
        string sername = txt_sernum.Text.Trim();
        string jiaoname = txt_jiaoma.Text.Trim();
        string taitou = txt_taitou.Text.Trim();
        // The placeholder gives 0, which is passed on as the submitter filter like any other ID.
        int username = Convert.ToInt32(ddl_name.SelectedValue);
        string statedate = txt_statedate.Text.Trim().ToString();
        string enddate = txt_enddate.Text.Trim().ToString();
        oa_manage.BLL.ES_FeeInvoice regobj = new oa_manage.BLL.ES_FeeInvoice();
        // reviewtype 1 selects the records for this grid. GetSpeedInfoBydate makes the same call
        // with 2.
        DataSet regds = regobj.GetListInReginBySernum(reviewtype, sername, jiaoname, taitou,username,statedate,enddate);
        DataTable recdt = new DataTable();
        recdt = regds.Tables[0];
        recdt.Columns.Add("govbill", typeof(Int32));
        recdt.Columns.Add("tijiaodate", typeof(string));
        recdt.Columns.Add("jiaokuandate", typeof(string));
        // These display columns are added to the query result: prices as integers, submit and fill
        // dates as yyyy-MM-dd strings, and a colored HTML label for the payment flag.
        recdt.Columns.Add("jiajiprice", typeof(int));
        recdt.Columns.Add("dakuanflag", typeof(string));
        for (int i = 0; i < recdt.Rows.Count; i++)
        {
            // If a stored price has a fraction, Convert.ToInt32 rounds to the nearest whole number
            // with ties to even, so 12.5 becomes 12 and 13.5 becomes 14.
            recdt.Rows[i]["jiajiprice"] = Convert.ToInt32(recdt.Rows[i]["SpeedReg_Price"]);
            recdt.Rows[i]["govbill"] = Convert.ToInt32(recdt.Rows[i]["ES_Reginfo_GovPrice"]);
            recdt.Rows[i]["tijiaodate"] = Convert.ToDateTime(recdt.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
            recdt.Rows[i]["jiaokuandate"] = Convert.ToDateTime(recdt.Rows[i]["FeeInvoice_FillDate"]).ToString("yyyy-MM-dd");
            // Flag values 0 to 3 each map to one label. Any other value leaves dakuanflag empty.
            int a = Convert.ToInt32(recdt.Rows[i]["ES_Reginfo_MoneyFlag"]);
            if (a == 0)//未付款
            {
                recdt.Rows[i]["dakuanflag"] = "<span style='color:red'>未打款</span>";
            }
            if (a == 1)//预付款
            {
                recdt.Rows[i]["dakuanflag"] = "<span style='color:#FF00FF'>已预付</span>";
            }
            if (a == 2)//已结款
            {
                recdt.Rows[i]["dakuanflag"] = "<span style='color:#0000ff'>已结款</span>";
            }
            if (a == 3)//已审核
            {
                recdt.Rows[i]["dakuanflag"] = "<span style='color:black'>已审核</span>";
            }
        }
        // With no rows, the grid and its table are hidden and the label shows a no-data message
        // instead.
        if (recdt.Rows.Count > 0)
        {
            lab_info.Visible = false;
            tab_gov.Visible = true;
            GvList_Info.Visible = true;
            GvList_Info.DataSource = recdt;
            GvList_Info.DataBind();
        }
        else
        {
            GvList_Info.Visible = false;
            tab_gov.Visible = false;
            lab_info.Visible = true;
            lab_info.Text = "没有查询到数据，请重新选择！！！";
        }

        // This runs whatever the first grid found, so the second grid is refreshed on every
        // search.
        GetSpeedInfoBydate();
    }
    /// <summary>
    /// Repeats the Button1_Click steps for reviewtype 2 and binds GridView1. It reads the same form
    /// controls, so it belongs to the postback where they are filled. With no rows it hides its
    /// table but sets no message.
    /// </summary>
    public void GetSpeedInfoBydate()
    {
        int reviewtype = 2;
        string sername = txt_sernum.Text.Trim();
        string jiaoname = txt_jiaoma.Text.Trim();
        string taitou = txt_taitou.Text.Trim();
        int username = Convert.ToInt32(ddl_name.SelectedValue);
        string statedate = txt_statedate.Text.Trim().ToString();
        string enddate = txt_enddate.Text.Trim().ToString();
        oa_manage.BLL.ES_FeeInvoice regobj = new oa_manage.BLL.ES_FeeInvoice();
        DataSet regds = regobj.GetListInReginBySernum(reviewtype, sername, jiaoname, taitou, username,statedate,enddate);
        DataTable recdt = new DataTable();
        recdt = regds.Tables[0];
        recdt.Columns.Add("govbill", typeof(Int32));
        recdt.Columns.Add("tijiaodate", typeof(string));
        recdt.Columns.Add("jiaokuandate", typeof(string));
        recdt.Columns.Add("jiajiprice", typeof(int));
        recdt.Columns.Add("dakuanflag", typeof(string));
        for (int i = 0; i < recdt.Rows.Count; i++)
        {
            recdt.Rows[i]["jiajiprice"] = Convert.ToInt32(recdt.Rows[i]["SpeedReg_Price"]);
            recdt.Rows[i]["govbill"] = Convert.ToInt32(recdt.Rows[i]["ES_Reginfo_GovPrice"]);
            recdt.Rows[i]["tijiaodate"] = Convert.ToDateTime(recdt.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
            recdt.Rows[i]["jiaokuandate"] = Convert.ToDateTime(recdt.Rows[i]["FeeInvoice_FillDate"]).ToString("yyyy-MM-dd");
            int a = Convert.ToInt32(recdt.Rows[i]["ES_Reginfo_MoneyFlag"]);
            if (a == 0)//未付款
            {
                recdt.Rows[i]["dakuanflag"] = "<span style='color:red'>未打款</span>";
            }
            if (a == 1)//预付款
            {
                recdt.Rows[i]["dakuanflag"] = "<span style='color:#FF00FF'>已预付</span>";
            }
            if (a == 2)//已结款
            {
                recdt.Rows[i]["dakuanflag"] = "<span style='color:#0000ff'>已结款</span>";
            }
            if (a == 3)//已审核
            {
                recdt.Rows[i]["dakuanflag"] = "<span style='color:black'>已审核</span>";
            }
        }
        if (recdt.Rows.Count > 0)
        {
            GridView1.Visible = true;
            tab_speed.Visible = true;
            GridView1.DataSource = recdt;
            GridView1.DataBind();
        }
        else
        {
            tab_speed.Visible = false;
            GridView1.Visible = false;
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {

    }
    protected void GvList_Info_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView dr = (DataRowView)e.Row.DataItem;
            // dr[2] and dr[7] are read by position, so a change in the query's column order
            // changes what is summed.
            mysum1 += Convert.ToInt32(dr[2]);
            mysum2 += Convert.ToInt32(dr[7]);

            // Rows with an even RowIndex (0, 2, 4, …) get a SeaShell background.
            if (e.Row.RowIndex % 2 == 0)
            {
                e.Row.BackColor = System.Drawing.Color.SeaShell;
            }
        }
        // The footer is bound after all data rows, so the fields hold the full totals by now. They
        // are written to footer cells 6 and 9.
        if (e.Row.RowType == DataControlRowType.Footer)
        {
            e.Row.Cells[0].Text = "合计";
            e.Row.Cells[6].Text = mysum1.ToString();
            e.Row.Cells[9].Text = mysum2.ToString();
        }
    }
    //获取总计 
    public decimal ReturnTotal(int col)
    {
        // Parses the text of column col in each row GvList_Info currently holds as a decimal and
        // adds them up, so the grid must already be bound.
        decimal sum = 0;
        foreach (GridViewRow row in GvList_Info.Rows)
        {
            if (row.Cells[col].Text != null)
            {
                sum += Convert.ToDecimal(row.Cells[col].Text);
            }
        }
        return sum;
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView dr = (DataRowView)e.Row.DataItem;
            // Positions 19 and 7 of the bound row feed footer cells 7 and 10 below.
            mysum3 += Convert.ToInt32(dr[19]);
            mysum4 += Convert.ToInt32(dr[7]);

            if (e.Row.RowIndex % 2 == 0)
            {
                e.Row.BackColor = System.Drawing.Color.SeaShell;
            }
        }
        if (e.Row.RowType == DataControlRowType.Footer)
        {
            e.Row.Cells[0].Text = "合计";
            e.Row.Cells[7].Text = mysum3.ToString();
            e.Row.Cells[10].Text = mysum4.ToString();
        }
    }
    protected void GvList_Info_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // On click, the row's background is saved in the page script variable currentcolor and
            // the row turns light blue.
            e.Row.Attributes.Add("onclick", "currentcolor=this.style.backgroundColor;this.style.backgroundColor='#c0c0ff';");
            // RowState is a set of flags, so a row that is also in edit or selected state matches
            // neither test and gets no double-click script.
            if (e.Row.RowState == DataControlRowState.Normal)
            {
                // Double-click sets the plain background: #F7F6F3 for normal rows and white for
                // alternate rows.
                e.Row.Attributes["onDblClick"] = "javascript:this.style.background='#F7F6F3';";
            }
            if (e.Row.RowState == DataControlRowState.Alternate)
            {
                e.Row.Attributes["onDblClick"] = "javascript:this.style.background='White';";
            }
        }
    }
    protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Same click and double-click highlighting as GvList_Info_RowCreated.
            e.Row.Attributes.Add("onclick", "currentcolor=this.style.backgroundColor;this.style.backgroundColor='#c0c0ff';");
            if (e.Row.RowState == DataControlRowState.Normal)
            {
                e.Row.Attributes["onDblClick"] = "javascript:this.style.background='#F7F6F3';";
            }
            if (e.Row.RowState == DataControlRowState.Alternate)
            {
                e.Row.Attributes["onDblClick"] = "javascript:this.style.background='White';";
            }
        }
    }
}
