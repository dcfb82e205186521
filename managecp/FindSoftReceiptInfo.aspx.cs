/*
 * Searches software registrations by serial number and date range and shows their invoice status
 * in GvList_Info. Page_Load only requires a session and makes the search button disable itself on
 * click. Button1_Click picks a query from the dropdown value: 3 lists registrations and looks up
 * each one's receipt state, 1 lists receipt-linked registrations, and any other value lists those
 * without a receipt. Each branch adds a formatted date and a status column before binding.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

using oa_manage.BLL;
using oa_manage.Model;
using oa_manage.DBUtility;

public partial class managecp_FindSoftReceiptInfo : System.Web.UI.Page
{
    private oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    private oa_manage.BLL.ES_Receipt_Reginfo recbll = new oa_manage.BLL.ES_Receipt_Reginfo();
    private oa_manage.BLL.ES_Company_Reginfo regbll = new oa_manage.BLL.ES_Company_Reginfo();
    protected void Page_Load(object sender, EventArgs e)
    {
        // A disabled button is not posted with the form, so this explicit postback reference still
        // raises Button1_Click after the button disables itself against a second submit.
        Button1.Attributes.Add("onclick", "this.disabled=true;" + ClientScript.GetPostBackEventReference(Button1, ""));

        GvList_Info.Attributes.Add("style", "word-break:keep-all;word-wrap:normal");
        GvList_Info.Attributes.Add("style", "word-break:break-all;word-wrap:break-word");
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            Response.End();
            return;
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        DataTable dt = new DataTable();
        string sername = txt_sernum.Text.ToString();

        string sdate = this.txt_statedate.Text.Trim().ToString();
        string edate = this.txt_enddate.Text.Trim().ToString();
        int recepit = Convert.ToInt32(ddl_name.SelectedValue);
        if (recepit == 3)
        {
            // Each returned row triggers one more GetRecNotSoftInfo call with its serial number
            // and empty dates, so the work grows with the row count.
            DataSet ds1 = regbll.GetRegStatisticalInfo(sername, 0, 0, sdate, edate);
            dt = ds1.Tables[0];
            dt.Columns.Add("recepit", typeof(string));
            dt.Columns.Add("subdate");
            // ES_Reginfo_TotalPrice must not already be in this result, or Columns.Add throws a
            // DuplicateNameException; its value comes from the per-row lookup.
            dt.Columns.Add("ES_Reginfo_TotalPrice");
            for (int n = 0; n < dt.Rows.Count; n++)
            {
                dt.Rows[n]["subdate"] = Convert.ToDateTime(dt.Rows[n]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
                string sernum = dt.Rows[n]["ES_Reginfo_SerialNum"].ToString();
                DataSet ds = recbll.GetRecNotSoftInfo(sernum, "", "");
                DataTable dt1 = new DataTable();
                dt1 = ds.Tables[0];
                if (recepit == 3)
                {
                    // With a lookup row: null type gives red "未开票", 1 gives "已开票", 0 gives blue
                    // "已录入", other numbers leave it empty. With no lookup row, "已开票" is shown.
                    if (dt1.Rows.Count > 0)
                    {
                        dt.Rows[n]["ES_Reginfo_TotalPrice"] = dt1.Rows[0]["ES_Reginfo_TotalPrice"];
                        if (dt1.Rows[0]["ES_Receipt_Reginfo_Type"] != System.DBNull.Value)
                        {
                            int recepitinfo = Convert.ToInt32(dt1.Rows[0]["ES_Receipt_Reginfo_Type"]);
                            if (recepitinfo == 1)
                            {
                                dt.Rows[n]["recepit"] = "已开票";
                            }
                            else if (recepitinfo == 0)
                            {
                                dt.Rows[n]["recepit"] = "<span style='color:blue'>已录入</span>";
                            }
                        }
                        else
                        {
                            dt.Rows[n]["recepit"] = "<span style='color:red'>未开票</span>";
                        }
                    }
                    else
                    {
                        dt.Rows[n]["recepit"] = "已开票";
                    }
                }
            }
            // An empty result here leaves the grid as it was, while the other two branches rebind
            // to the empty table and clear old rows.
            if (dt.Rows.Count > 0)
            {
                lab_info.Visible = false;
                this.GvList_Info.DataSource = dt;
                this.GvList_Info.DataBind();
            }
            else
            {
                lab_info.Visible = true;
                lab_info.Text = "没有查询到数据，请重新选择！！！";
            }
        }
        else if (recepit == 1)
        {
            DataSet ds = recbll.GetRecSoftInfo(sername, sdate, edate);
            dt = ds.Tables[0];
            dt.Columns.Add("recepit", typeof(string));
            dt.Columns.Add("subdate");
            for (int n = 0; n < dt.Rows.Count; n++)
            {
                dt.Rows[n]["subdate"] = Convert.ToDateTime(dt.Rows[n]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
                // The type must be non-null in every row, since Convert.ToInt32 throws on DBNull;
                // values other than 0 and 1 leave the status empty.
                int recepitinfo = Convert.ToInt32(dt.Rows[n]["ES_Receipt_Reginfo_Type"]);
                if (recepitinfo == 1)
                {
                    dt.Rows[n]["recepit"] = "已开票";
                }
                else if (recepitinfo == 0)
                {
                    dt.Rows[n]["recepit"] = "<span style='color:blue'>已录入</span>";
                }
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
        else
        {
            DataSet ds = recbll.GetRecNotSoftInfo(sername, sdate, edate);
            dt = ds.Tables[0];
            dt.Columns.Add("recepit", typeof(string));
            dt.Columns.Add("subdate");
            for (int n = 0; n < dt.Rows.Count; n++)
            {
                dt.Rows[n]["subdate"] = Convert.ToDateTime(dt.Rows[n]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
                // Every row of this query is labelled "未开票" without reading a type column.
                dt.Rows[n]["recepit"] = "未开票";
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
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
    }

    protected void GvList_Info_RowDataBound(object sender, GridViewRowEventArgs e)
    {

    }
    protected void GvList_Info_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // A click stores the current background in the script variable currentcolor and
            // highlights the row.
            e.Row.Attributes.Add("onclick", "currentcolor=this.style.backgroundColor;this.style.backgroundColor='#c0c0ff';");
            // Row state is compared for equality, so a row with combined flags, e.g. Alternate
            // with Edit, gets no double-click reset color.
            if (e.Row.RowState == DataControlRowState.Normal) { e.Row.Attributes["onDblClick"] = "javascript:this.style.background='#F7F6F3';"; }
            if (e.Row.RowState == DataControlRowState.Alternate) { e.Row.Attributes["onDblClick"] = "javascript:this.style.background='White';"; }
        }
    }
    
}
