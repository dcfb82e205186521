/*
 * ASP.NET page that searches company registration records when its search button is clicked and
 * binds the results to a repeater. The click handler first requires a logged-in session, then
 * passes three trimmed text-box filters to the business layer. It adds display-only columns to the
 * returned table, fills them row by row with formatted dates and HTML status labels, and binds
 * that table to key_list.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using oa_manage.BLL;
using oa_manage.Model;
using System.Data.SqlClient;
using System.Web.Security;
using System.Resources;
using BLL = oa_manage.BLL;

public class systemmanage_DelegateInfo : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.HtmlControls.HtmlInputText txt_cname;

    protected global::System.Web.UI.HtmlControls.HtmlInputText txt_regname;

    protected global::System.Web.UI.HtmlControls.HtmlInputText txt_num;

    protected global::System.Web.UI.WebControls.Button btn_sel;

    protected global::System.Web.UI.WebControls.Repeater key_list;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// Replaced on every search, so it only holds the table from the current click.
    /// </summary>
    DataTable dt = new DataTable();
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void btn_sel_Click(object sender, EventArgs e)
    {
        // With no username in session, a script sends the parent frame to the login page and
        // returns before any query runs.
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        string cname=this.txt_cname.Value.Trim();
        string regname=this.txt_regname.Value.Trim();
        string num = this.txt_num.Value.Trim();

        BLL.ES_Company_Reginfo bll = new BLL.ES_Company_Reginfo();
        DataSet ds = bll.GetReginoInfoBySel(cname, regname, num);
        dt = new DataTable();
        dt = ds.Tables[0];
        // These string columns carry preformatted text and markup, so the repeater can bind them
        // without converting anything itself.
        dt.Columns.Add("subdate",typeof(string));
        dt.Columns.Add("chudate",typeof(string));
        dt.Columns.Add("cailrew",typeof(string));
        dt.Columns.Add("moneyrew",typeof(string));
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // Convert.ToDateTime throws on DBNull, so each row needs both dates; for example, a
            // stored date of 7 March 2015 becomes "2015-03-07".
            dt.Rows[i]["subdate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
            dt.Rows[i]["chudate"] = Convert.ToDateTime(dt.Rows[i]["ES_Reginfo_EnteringDate"]).ToString("yyyy-MM-dd");
            // Only a review value of 1 gets the red label; any other value gets the black one.
            if (Convert.ToInt32(dt.Rows[i]["ES_Reginfo_Review"]) == 1)
            {
                dt.Rows[i]["cailrew"] = "<span style='color:red'>已审核</span>";
            }
            else
            {
                dt.Rows[i]["cailrew"] = "<span style='color:black'>未审核</span>";
            }
            // MoneyFlag 2 gets red markup, 0 and 1 get black labels, and any other value falls
            // through to the final else.
            if (Convert.ToInt32(dt.Rows[i]["ES_Reginfo_MoneyFlag"]) == 2)
            {
                dt.Rows[i]["moneyrew"] = "<span style='color:red'>已结款</span>";
            }
            else if (Convert.ToInt32(dt.Rows[i]["ES_Reginfo_MoneyFlag"]) == 0)
            {
                dt.Rows[i]["moneyrew"] = "<span style='color:black'>未打款</span>";
            }
            else if (Convert.ToInt32(dt.Rows[i]["ES_Reginfo_MoneyFlag"]) == 1)
            {
                dt.Rows[i]["moneyrew"] = "<span style='color:black'>已预付</span>";
            }
            else if (Convert.ToInt32(dt.Rows[i]["ES_Reginfo_MoneyFlag"]) == 2)
            {
                dt.Rows[i]["moneyrew"] = "<span style='color:black'>已结款</span>";
            }
            else
            {
                dt.Rows[i]["moneyrew"] = "<span style='color:red'>已审核</span>";
            }
        }
        key_list.DataSource = dt;
        key_list.DataBind();
    }
    /// <summary>
    /// Casts the context profile to DefaultProfile, so it fails if the configured profile is of
    /// another type.
    /// </summary>
    protected new global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected global::System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
}
