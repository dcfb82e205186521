/*
 * Lets a permitted user choose a registration type, a registration state and a submission date
 * range, then lists the matching company registrations with their payment state. Page_Load checks
 * the session and the page permission on the first request and fills the type list from
 * ES_RegType. Button1_Click repeats those checks on each search, queries ES_Company_Reginfo, adds
 * formatted columns and binds the grid, while GvList_Info_RowDataBound gives each data row a hover
 * highlight. The umr field supplies the permission check to both handlers.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using oa_manage.DBUtility;
using System.Data.SqlClient;
using oa_manage.BLL;
using oa_manage.Model;

public partial class financemanage_CompleteRegStatistics : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Button1.Attributes.Add("onclick", "return checktxt();");

        // Validates with checktxt, disables the button against double submission and posts back
        // explicitly, since a disabled button does not submit its own click.
        Button1.Attributes.Add("onclick", "if(!checktxt()) return false;this.disabled=true;" + ClientScript.GetPostBackEventReference(Button1, ""));
        GvList_Info.Attributes.Add("style", "word-break:keep-all;word-wrap:normal");
        GvList_Info.Attributes.Add("style", "word-break:break-all;word-wrap:break-word");

        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            else
            {
                // Zero means this user has no permission for this script name, so the page alerts
                // and redirects the parent frame instead of loading the type list.
                int intCompRow = umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString());
                if (intCompRow == 0)
                {
                    Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                    Response.Write("<script>parent.location.href='../index.aspx';</script>");
                    return;
                }
                else
                {
                    BindRegType();
                }
            }
        }
    }

    public void BindRegType()
    {
        oa_manage.BLL.ES_RegType regtype = new oa_manage.BLL.ES_RegType();
        // An empty filter string is passed to GetList; each returned row becomes an item valued by
        // ES_RegTypeID, after a placeholder whose value is empty.
        DataSet ds = regtype.GetList("");
        ddl_name.Items.Clear();
        ddl_name.Items.Add(new ListItem("请选择登记的种类", ""));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string gid = dr["ES_RegTypeID"].ToString().Trim();
            string gname = dr["ES_RegTypeName"].ToString().Trim();
            ddl_name.Items.Add(new ListItem(gname, gid));

        }

    }
    protected void GvList_Info_RowDataBound(object sender, GridViewRowEventArgs e)
    {

        // Only data rows get the highlight; header and footer rows are left alone.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {

            // Stores the current background in the script variable e on mouse over and restores it
            // on mouse out, so a row returns to its own colour, for example an alternating-row
            // colour.
            e.Row.Attributes.Add("onmouseover", "e=this.style.backgroundColor; this.style.backgroundColor='#99cc00'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=e");

        }

    }
    /// <summary>
    /// Permission helper used by Page_Load and Button1_Click; it is initialized before either
    /// handler runs.
    /// </summary>
    UserModelRole umr = new UserModelRole();
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Page_Load checks only the first request, so every search postback checks the session and
        // permission again.
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        if (umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString()) == 0)
        {
            Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
            Response.Write("<script>parent.location.href='../index.aspx';</script>");
            return;
        }
        string strattdateup = txt_statedate.Text.Trim().ToString();
        string strattdatedown = txt_enddate.Text.Trim().ToString();
        // The placeholder's empty value stops a search with no type chosen, before the conversion
        // below.
        if (string.IsNullOrEmpty(ddl_name.SelectedValue))
        {
            lab_info.Visible = true;
            lab_info.Text = "请选择登记的种类！！！";
            return;
        }
        int regtyid = Convert.ToInt32(ddl_name.SelectedValue);
        // ddl_regtype supplies the registration state and must hold a numeric value.
        int regstateid = Convert.ToInt32(ddl_regtype.SelectedValue);
        oa_manage.BLL.ES_Company_Reginfo info = new oa_manage.BLL.ES_Company_Reginfo();
        // The first argument is an empty string; the type, state and both date texts act as the
        // filters.
        DataSet ds = info.GetRegStatisticalInfo("", regtyid, regstateid, strattdateup, strattdatedown);
        DataTable dtlll = new DataTable();
        dtlll = ds.Tables[0];
        // Two string columns are added to the returned table for the formatted submission date and
        // the payment label.
        dtlll.Columns.Add("subdate", typeof(string));
        dtlll.Columns.Add("moneyflag", typeof(string));


        for (int i = 0; i < dtlll.Rows.Count; i++)
        {
            dtlll.Rows[i]["subdate"] = Convert.ToDateTime(dtlll.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");

            // MoneyFlag 0 to 3 maps to not paid, prepaid, settled and reviewed; a row with flag 2,
            // for example, shows the settled label, and any other value leaves moneyflag empty.
            if (Convert.ToInt32(dtlll.Rows[i]["ES_Reginfo_MoneyFlag"]) == 0)
            {
                dtlll.Rows[i]["moneyflag"] = "未打款";
            }
            if (Convert.ToInt32(dtlll.Rows[i]["ES_Reginfo_MoneyFlag"]) == 1)
            {
                dtlll.Rows[i]["moneyflag"] = "已预付";
            }
            if (Convert.ToInt32(dtlll.Rows[i]["ES_Reginfo_MoneyFlag"]) == 2)
            {
                dtlll.Rows[i]["moneyflag"] = "已结款";
            }
            if (Convert.ToInt32(dtlll.Rows[i]["ES_Reginfo_MoneyFlag"]) == 3)
            {
                dtlll.Rows[i]["moneyflag"] = "已审核";
            }
        }
        // The grid is bound only when rows came back; otherwise lab_info shows the no-data prompt.
        if (dtlll.Rows.Count > 0)
        {
            lab_info.Visible = false;
            GvList_Info.DataSource = dtlll;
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
    }
}
