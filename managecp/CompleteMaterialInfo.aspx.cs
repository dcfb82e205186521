/*
 * Lets the logged-in user look up their own registration records by serial text and date range,
 * then show them in a grid or export them to Excel. Page_Load binds the user dropdown with just
 * the session user, so both buttons query that user's id. Button1 calls GetSoftInfoByUser with
 * fixed filter codes, adds display columns and binds GvList_Info. Button2 runs the same query
 * without the serial text and copies chosen fields into a table with Chinese headers for
 * DateToExcel.ExportExcel.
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
using oa_manage.BLL;
using oa_manage.DBUtility;
using oa_manage.Model;

public partial class managecp_CompleteMaterialInfo : System.Web.UI.Page
{
    public string ProfitFile = System.Configuration.ConfigurationManager.AppSettings["ProfitFile"];
    private oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    public int mysum1;
    protected void Page_Load(object sender, EventArgs e)
    {
        Button1.Attributes.Add("onclick", "return checktxt();");
        // This second Add replaces the first onclick. The script runs checktxt, disables the
        // button so it can't be clicked again, then posts back explicitly, because a disabled
        // button no longer submits itself.
        Button1.Attributes.Add("onclick", "if(!checktxt()) return false;this.disabled=true;" + ClientScript.GetPostBackEventReference(Button1, "")); 
        GvList_Info.Attributes.Add("style", "word-break:keep-all;word-wrap:normal");//超出表格边框，而不换行
        // Replaces the style set on the line above, so grid text wraps.
        GvList_Info.Attributes.Add("style", "word-break:break-all;word-wrap:break-word");//自动换行显示
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            // Bound only on first load; postbacks rely on the dropdown still holding its single
            // item.
            BindUserName();
        }
    }

    //绑定当前登录用户
    public void BindUserName() {
        oa_manage.Model.ES_ManageUser um = new oa_manage.Model.ES_ManageUser();
        DataSet userds = userbll.GetUserInfoByUserName(Session["username"].ToString());
        // Cleared first so the list holds exactly one item: text is the user's display name, value
        // is ManageUser_ID.
        ddl_name.Items.Clear();
        string userid = userds.Tables[0].Rows[0]["ManageUser_ID"].ToString();
        string chinaname = userds.Tables[0].Rows[0]["ManageUser_ChinaName"].ToString();
        ddl_name.Items.Add(new ListItem(chinaname, userid));
    }

    protected void GvList_Info_RowDataBound(object sender, GridViewRowEventArgs e)
    {

    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        string title = txt_sernum.Text.Trim();
        int userid = Convert.ToInt32(ddl_name.SelectedValue);
        string cerdate = txt_statedate.Text.Trim().ToString();
        string endCerdate = txt_enddate.Text.Trim().ToString();
        // Fixed codes 0, 3 and 3 are passed to GetSoftInfoByUser for every search.
        int rewinfo = 0;
        int payinfo = 3;
        int certype = 3;
        oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
        DataSet ds = bll.GetSoftInfoByUser(title, userid, cerdate, endCerdate, rewinfo, payinfo, certype);
        DataTable dtTemp = new DataTable();
        dtTemp = ds.Tables[0];
        dtTemp.Columns.Add("guanfei", typeof(int));
        dtTemp.Columns.Add("subdate", typeof(string));
        dtTemp.Columns.Add("rewinfo", typeof(string));
        for (int i = 0; i < dtTemp.Rows.Count; i++)
        {
            dtTemp.Rows[i]["subdate"] = Convert.ToDateTime(dtTemp.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
            dtTemp.Rows[i]["guanfei"] = Convert.ToInt32(dtTemp.Rows[i]["ES_Reginfo_GovPrice"]);
            // Review 1 shows plain text; any other value shows an HTML span in red.
            int issh = Convert.ToInt32(dtTemp.Rows[i]["ES_Reginfo_Review"]);
            if (issh == 1)
            {
                dtTemp.Rows[i]["rewinfo"] = "已审核";
            }
            else {
                dtTemp.Rows[i]["rewinfo"] = "<span style='color:red'>未审核</span>";
            }
        }
        // Both branches bind, so an empty result also clears rows left from an earlier search; the
        // label shows only when nothing was found.
        if (dtTemp.Rows.Count > 0)
        {
            lab_info.Visible = false;
            GvList_Info.DataSource = dtTemp;
            GvList_Info.DataBind();
        }
        else {
            lab_info.Visible = true;
            lab_info.Text = "没有查询到数据，请重新选择！！！";
            GvList_Info.DataSource = dtTemp;
            GvList_Info.DataBind();
        }
    }

    protected void Button2_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        // Title is empty here, so the export ignores the serial search box and uses only the user
        // and the dates.
        string title = "";
        int userid = Convert.ToInt32(ddl_name.SelectedValue);
        string cerdate = txt_statedate.Text.Trim().ToString();
        string endCerdate = txt_enddate.Text.Trim().ToString();
        int rewinfo = 0;
        int payinfo = 3;
        int certype = 3;
        oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
        DataSet ds = bll.GetSoftInfoByUser(title, userid, cerdate, endCerdate, rewinfo, payinfo, certype);
        DataTable dtTemp = new DataTable();
        dtTemp = ds.Tables[0];
        // These headers become the spreadsheet's column titles, in this order.
        DataTable dt =new DataTable();
        dt .Columns .Add ("编号",typeof (string ));
        dt.Columns.Add("提交日期", typeof(string));
        dt .Columns .Add ("姓名",typeof (string ));
        dt .Columns .Add ("公司名称",typeof (string ));
        dt .Columns .Add ("软件名称",typeof (string ));
        dt .Columns .Add ("流水号",typeof (string ));
        dt .Columns .Add ("登记类型",typeof (string ));
        dt .Columns .Add ("工作日",typeof (string ));
        for (int i = 0; i < dtTemp.Rows.Count; i++)
        {
            DataRow dr = dt.NewRow();
            // Row number starts at 1 and is stored as text in the string column.
            dr["编号"] = i + 1;
            dr["提交日期"] = Convert.ToDateTime(dtTemp.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
            dr["姓名"] = dtTemp.Rows[i]["ManageUser_ChinaName"].ToString();
            dr["公司名称"] = dtTemp.Rows[i]["ES_Reginfo_CompName"].ToString();
            dr["软件名称"] = dtTemp.Rows[i]["ES_Reginfo_SoftName"].ToString();
            dr["流水号"] = dtTemp.Rows[i]["ES_Reginfo_SerialNum"].ToString();
            dr["登记类型"] = dtTemp.Rows[i]["ES_RegTypeName"].ToString();
            dr["工作日"] = dtTemp.Rows[i]["SpeedReg_Name"].ToString();
            dt.Rows.Add(dr);
        }
        // Export runs only when rows exist; otherwise the label is shown and no file is sent.
        if (dtTemp.Rows.Count > 0)
        {
            lab_info.Visible = false;
            DateToExcel.ExportExcel(dt);
        }
        else
        {
            lab_info.Visible = true;
            lab_info.Text = "没有查询到数据，请重新选择！！！";
        }
    }
    protected void GvList_Info_RowCreated(object sender, GridViewRowEventArgs e)
    {
        // Click stores the row's current color in the page variable currentcolor and paints the
        // row; double-click resets the background by row state.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "currentcolor=this.style.backgroundColor;this.style.backgroundColor='#c0c0ff';");
            // The exact comparisons mean a row whose state combines flags, such as Alternate with
            // Selected, gets no double-click handler.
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
