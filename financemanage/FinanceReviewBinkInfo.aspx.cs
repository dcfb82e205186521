/*
 * Shows a read-only list of one bank payment together with its linked registration records, for a
 * logged-in user who has permission for the page. After the same session and permission checks as
 * the entry page, BindBinkInfo fetches rows by the binkid query value, adds four string columns
 * formatted for display, and binds them to key_list.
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
using oa_manage.DBUtility;

public partial class financemanage_FinanceReviewBinkInfo : System.Web.UI.Page
{
    DataTable dt = new DataTable();
    UserModelRole umr = new UserModelRole();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            int flag = umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString());
            if (flag == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }
                BindBinkInfo();            
           
        }
    }
    public void BindBinkInfo()
    {
        // A missing binkid converts to 0.
        int binkid = Convert.ToInt32(Request.QueryString["binkid"]);
        ES_PlayMoney_Bank_RegInfo_Maping bll = new ES_PlayMoney_Bank_RegInfo_Maping();
        DataSet ds = bll.GetBinkAndRegInfo(binkid);
        dt = new DataTable();
        dt = ds.Tables[0];
        // These display columns are added to the fetched table and filled row by row, leaving the
        // source columns unchanged.
        dt.Columns.Add("moneyinfo");
        dt.Columns.Add("binkdate");
        dt.Columns.Add("totalprice");
        dt.Columns.Add("usevalue");
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // Convert.ToInt32 rounds a numeric amount to a whole number, so a value of 1500.5
            // shows as 1500.
            dt.Rows[i]["moneyinfo"] = Convert.ToInt32(dt.Rows[i]["ES_PlayMoney_BankNum"]).ToString();
            dt.Rows[i]["binkdate"] = Convert.ToDateTime(dt.Rows[i]["ES_PlayMoney_BankDate"]).ToString("yyyy-MM-dd");
            dt.Rows[i]["totalprice"] = Convert.ToInt32(dt.Rows[i]["ES_Reginfo_TotalPrice"]).ToString();
            // The use value is shown as stored, without rounding.
            dt.Rows[i]["usevalue"] = dt.Rows[i]["ES_PlayMoney_Bank_RegInfo_UseValue"].ToString();
        }
        key_list.DataSource = dt;
        key_list.DataBind();
    }
}
