/*
 * Checks the session login and the page permission on every request, then fills the sel_binktype
 * dropdown with the receiving accounts.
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

public partial class financemanage_FinanceBinkInfoList : System.Web.UI.Page
{
    UserModelRole umr = new UserModelRole();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        int perInt = umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString());
        if (perInt == 0)
        {
            Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
            Response.Write("<script>parent.location.href='../index.aspx';</script>");
            return;
        }
       
        // There is no IsPostBack check, so the list is rebuilt on postbacks too.
        BindAccInfo();
    }
    /// <summary>
    /// Puts a placeholder with value "0" first, then one item per account, with Account_ID as the
    /// value and Account_ShowName as the text.
    /// </summary>
    public void BindAccInfo()
    {
        oa_manage.Model.ES_Manage_Account accmol = new oa_manage.Model.ES_Manage_Account();
        oa_manage.BLL.ES_Manage_Account accbll = new oa_manage.BLL.ES_Manage_Account();
        DataSet SetShenpiType = accbll.GetAllList();
        sel_binktype.Items.Clear();
        sel_binktype.Items.Add(new ListItem("请选择收款账户", "0"));
        foreach (DataRow dr in SetShenpiType.Tables[0].Rows)
        {
            string paybankid = dr["Account_ID"].ToString().Trim();
            string paybanknames = dr["Account_ShowName"].ToString().Trim();
            sel_binktype.Items.Add(new ListItem(paybanknames, paybankid));
        }
    }
}
