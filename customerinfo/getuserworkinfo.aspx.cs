/*
 * Reports call counts per date for one chosen staff member over a date range, either as a grid
 * with a total footer or as an exported table. The first load fills the staff drop-down. Button1
 * queries GetWorkByDate, adds the member's name to each row and binds the grid, while
 * GvList_Info_RowDataBound adds up the count column for the footer. Button2 runs the same query
 * and copies the rows into a table with Chinese headers for ExportExcel.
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

public partial class customerinfo_getuserworkinfo : System.Web.UI.Page
{
    /// <summary>
    /// Running total for the footer. It starts at 0 on each request and grows while rows are bound.
    /// </summary>
    public int mysum1 = 0;
    public string ProfitFile = System.Configuration.ConfigurationManager.AppSettings["ProfitFile"];
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    protected void Page_Load(object sender, EventArgs e)
    {
        Button1.Attributes.Add("onclick", "return checktxt();");
        GvList_Info.Attributes.Add("style", "word-break:keep-all;word-wrap:normal");
        GvList_Info.Attributes.Add("style", "word-break:break-all;word-wrap:break-word");
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
         
            BindUserName();

        }
    }
    public void BindUserName()
    {

        oa_manage.Model.ES_ManageUser model = new oa_manage.Model.ES_ManageUser();
        DataSet ds = userbll.GetUserNamebytypeid(0);
        ddl_name.Items.Clear();
        // The placeholder item has an empty value, which Convert.ToInt32 in the button handlers
        // cannot parse, so a staff member must be picked first.
        ddl_name.Items.Add(new ListItem("请选择业务人员", ""));
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            string usernameid = row["ManageUser_ID"].ToString().Trim();
            string username = row["ManageUser_ChinaName"].ToString().Trim();
            ddl_name.Items.Add(new ListItem(username, usernameid));
        }
    }

    protected void GvList_Info_RowDataBound(object sender, GridViewRowEventArgs e)
    {

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView drv = (DataRowView)e.Row.DataItem;
            // Adds the second column of each data row. Data rows are bound before the footer, so
            // the footer sees the full sum; for example, counts 3, 5 and 2 give 10.
            this.mysum1 += Convert.ToInt32(drv[1]);

        }

        //最后一行显示统计
        if (e.Row.RowType == DataControlRowType.Footer)
        {
            e.Row.Cells[0].Text = "合计";
            // The total is shown in the fourth cell of the footer.
            e.Row.Cells[3].Text = this.mysum1.ToString();
        }


        if (e.Row.RowType == DataControlRowType.DataRow)
        {

            // Saves the row's current background in the script variable e so that mouseout can
            // restore it.
            e.Row.Attributes.Add("onmouseover", "e=this.style.backgroundColor; this.style.backgroundColor='#99cc00'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=e");
        }

    }
    /// <summary>
    /// Sums the shown text of one column over the grid's current rows; each cell is expected to
    /// hold a decimal number.
    /// </summary>
    public decimal ReturnTotal(int col)
    {
        decimal total = 0;
        foreach (GridViewRow dr in GvList_Info.Rows)
        {
            if (dr.Cells[col].Text != null)
            {
                total += Convert.ToDecimal(dr.Cells[col].Text);
            }
        }
        return total;
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        int usrid = Convert.ToInt32(ddl_name.SelectedValue);//经理
        string datebegin = txt_statedate.Text;//开始日期
        string dateend = txt_enddate.Text;//结束日期
 
      
     
      
        oa_manage.BLL.ES_SendMailInfo smbll = new oa_manage.BLL.ES_SendMailInfo();
        // The dates are passed on as the text typed into the boxes.
        DataSet sdtSet = smbll.GetWorkByDate(datebegin, dateend, usrid);
        DataTable dt1 = new DataTable();
        dt1 = sdtSet.Tables[0];
        dt1.Columns.Add("username", typeof(string));

        // Every row gets the same name, since the lookup filters by the selected user id rather
        // than by anything in the row. The query repeats once per row.
        for (int s = 0; s < dt1.Rows.Count; s++)
        {
            oa_manage.BLL.ES_ManageUser ls = new oa_manage.BLL.ES_ManageUser();
            DataSet smds = ls.GetList(string.Format(" ManageUser_ID={0}", usrid + ""));
            dt1.Rows[s]["username"] = smds.Tables[0].Rows[0]["ManageUser_ChinaName"];
        }
        // Both branches bind, so an empty result also clears the rows of any earlier search.
        if (dt1.Rows.Count > 0)
        {
            lab_info.Visible = false;
            GvList_Info.DataSource = dt1;
            GvList_Info.DataBind();

        }
        else
        {
            GvList_Info.DataSource = dt1;
            GvList_Info.DataBind();
            lab_info.Visible = true;
            lab_info.Text = "没有查询到数据，请重新选择！！！";

        }


    }

    protected void Button2_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        int usrid = Convert.ToInt32(ddl_name.SelectedValue);//经理
        string datebegin = txt_statedate.Text;//开始日期
        string dateend = txt_enddate.Text;//结束日期


      
        oa_manage.BLL.ES_SendMailInfo smbll = new oa_manage.BLL.ES_SendMailInfo();
        DataSet sdtSet = smbll.GetWorkByDate(datebegin, dateend, usrid);
        DataTable dt = new DataTable();
        dt = sdtSet.Tables[0];
        DataTable dt_f1 = new DataTable();

        dt_f1.Columns.Add("编号", typeof(string));
        dt_f1.Columns.Add("姓名", typeof(string));
        dt_f1.Columns.Add("通话日期", typeof(string));
        dt_f1.Columns.Add("通话数量", typeof(string));
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            DataRow dr1 = dt_f1.NewRow();
            // Rows are numbered from 1, so i = 0 becomes "1".
            dr1["编号"] = ((i + 1)).ToString();
            dr1["通话日期"] = dt.Rows[i]["workdate"].ToString();
            dr1["通话数量"] = dt.Rows[i]["worknum"].ToString();
            oa_manage.BLL.ES_ManageUser ls = new oa_manage.BLL.ES_ManageUser();
            DataSet smds = ls.GetList(string.Format(" ManageUser_ID={0}", usrid + ""));
            dr1["姓名"] = smds.Tables[0].Rows[0]["ManageUser_ChinaName"];
            dt_f1.Rows.Add(dr1);
        }
        // The export happens only when the query returned rows; otherwise the label tells the user
        // that nothing was found.
        if (dt.Rows.Count > 0)
        {
            lab_info.Visible = false;
            oa_manage.DBUtility.DateToExcel.ExportExcel(dt_f1);
        }
        else
        {
            lab_info.Visible = true;
            lab_info.Text = "没有查询到数据，请重新选择！！！";

        }
    }
}
