/*
 * Prepares a send-mail form for the signed-in user. On first load, after the session check, Bind
 * fills ddl_temp with the user's mail templates and BindMail fills ddl_fmail with the user's
 * sender addresses. Both lists start with a prompt item whose value is 0. The check-template
 * button reads the chosen template ID and opens a preview page in a new window, or shows an alert
 * when only the prompt is selected.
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

public partial class sendmail_newsend : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            Bind();
            BindMail();
        }
    }
    #region 
    public void Bind()//绑定模板
    {
        oa_manage.BLL.ES_MailTemp bll = new oa_manage.BLL.ES_MailTemp();
        oa_manage.Model.ES_MailTemp model = new oa_manage.Model.ES_MailTemp();
        oa_manage.BLL.ES_ManageUser user = new oa_manage.BLL.ES_ManageUser();
        DataSet uds = user.GetUserInfoByUserName(Session["username"].ToString());
        // There is no try/catch here, so a user lookup with no rows throws straight out of
        // Page_Load.
        int userid = int.Parse(uds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
        DataSet ds = bll.GetList("MailTemp_UserID=" + userid + "");
        // Clearing first stops items from piling up if Bind runs again; btn_chak_Click treats the
        // prompt's value of 0 as no choice.
        ddl_temp.Items.Clear();
        ddl_temp.Items.Add(new ListItem("请选择要发送的邮件模板", "0"));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string smailtempid = dr["MailTemp_ID"].ToString().Trim();
            string smailtemp = dr["MailTemp_Title"].ToString().Trim();

            ddl_temp.Items.Add(new ListItem(smailtemp, smailtempid));
        }

    }
    #endregion
    #region 
    public void BindMail()//绑定邮箱
    {
        oa_manage.BLL.ES_SetMailInfo mail = new oa_manage.BLL.ES_SetMailInfo();
        oa_manage.BLL.ES_ManageUser user = new oa_manage.BLL.ES_ManageUser();
        DataSet uds = user.GetUserInfoByUserName(Session["username"].ToString());
        int userid = int.Parse(uds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
        DataSet ds = mail.GetList("ES_SetMailInfo_UserID=" + userid + "");
        // The list is cleared and started with a prompt of value 0 in the same way as ddl_temp,
        // and each address is listed with its ES_SetMailInfo_ID as the value.
        ddl_fmail.Items.Clear();
        ddl_fmail.Items.Add(new ListItem("请选择要发送的邮件的邮箱", "0"));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string smailiD = dr["ES_SetMailInfo_ID"].ToString().Trim();
            string smailadd = dr["ES_SetMailInfo_Address"].ToString().Trim();
            ddl_fmail.Items.Add(new ListItem(smailadd, smailiD));
        }
    }
    #endregion
    #region 查询模板
    protected void btn_chak_Click(object sender, EventArgs e)
    {
        // The value is either 0 for the prompt or a MailTemp_ID stored by Bind, and that ID is
        // passed to seetemp.aspx as the id parameter.
        int mailid = Convert.ToInt32(ddl_temp.Items[ddl_temp.SelectedIndex].Value.ToString());
        if (mailid > 0)
        {
            Response.Write("<script>window.open('seetemp.aspx?id=" + mailid + "','_blank')</script>");
        }
        else
        {
            Response.Write("<script>alert('没有选择邮件模板！！！');</script>");
        }
    }
    #endregion
}
