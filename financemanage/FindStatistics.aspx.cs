/*
 * Lets a permitted user pick a salesperson and a statistic type, then opens a statistics page in a
 * new window. First load runs the session and permission guard and then fills the dropdown; the
 * button handler builds the target URL from the two selections.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using oa_manage.BLL;
using System.Text;


public partial class financemanage_FindStatistics : System.Web.UI.Page
{
    UserModelRole umr = new UserModelRole();
   
    private oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            int maxflag = umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString());
            if (maxflag == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }
            this.BindUserName();
        }
    }

    /// <summary>
    /// 绑定业务员姓名
    /// </summary>
    public void BindUserName()
    {
        oa_manage.Model.ES_ManageUser model = new oa_manage.Model.ES_ManageUser();
        DataSet ds = userbll.GetUserNamebytypeid(0);
        ddl_name.Items.Clear();
        // The placeholder has value 0 so Button1_Click can parse it; choosing it passes userid 0.
        ddl_name.Items.Add(new ListItem("请选择业务人员", "0"));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            String id = dr["ManageUser_ID"].ToString().Trim();
            String name = dr["ManageUser_ChinaName"].ToString().Trim();
            ddl_name.Items.Add(new ListItem(name, id));
        }
    }

  
    protected void Button1_Click(object sender, EventArgs e)
    {
        int userid = Convert.ToInt32(ddl_name.SelectedValue);
        // The display name is URL-encoded as UTF-8 so Chinese text survives in the query string.
        string username = HttpUtility.UrlEncode(ddl_name.SelectedItem.Text, System.Text.Encoding.UTF8);
        int statistype =Convert.ToInt32( ddl_Month.SelectedValue);
        // Type 1 opens StatisticsInfo.aspx, and any other value opens StatisticsInfoByNum.aspx,
        // both through a written window.open script.
        if (statistype == 1)
        {
            Response.Write("<script>window.open('../managecp/StatisticsInfo.aspx?userid=" + userid + "&username=" + username + "','_blank')</script>");
        }
        else
        {
            Response.Write("<script>window.open('../managecp/StatisticsInfoByNum.aspx?userid=" + userid + "&username=" + username + "','_blank')</script>");
        }

    }

}
