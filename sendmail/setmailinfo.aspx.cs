/*
 * Add/edit form for a sender mail account: address, SMTP host, display name, login, password and
 * company contact details. In edit mode the record named by the id query value is loaded only if
 * it belongs to the logged-in user; otherwise the page redirects to the account list. Submitting
 * copies the controls into the model, stamps the current date and the owner, and then adds the
 * account or updates the one named by id.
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
using oa_manage.BLL;
using oa_manage.Model;
using System.Security.Cryptography;
public class sendmail_setmailinfo : System.Web.UI.Page
{
    protected HtmlInputText txt_mail;
    protected DropDownList ddl_type;
    protected TextBox txt_host;
    protected TextBox txt_showname;
    protected TextBox txt_username;
    protected TextBox txt_pwd;
    protected TextBox txt_compname;
    protected TextBox txt_address;
    protected TextBox txt_linkname;
    protected TextBox txt_tel;
    protected TextBox txt_phone;
    protected TextBox txt_url;
    protected Button btn_submit;
    protected Button Button1;
    protected HtmlForm form1;

    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    oa_manage.BLL.ES_SetMailInfo mailbll = new oa_manage.BLL.ES_SetMailInfo();
    /// <summary>
    /// Filled by BindInfo when displaying and by btn_submit_Click when saving. Each request uses a
    /// new page instance, so nothing is shared between the two.
    /// </summary>
    oa_manage.Model.ES_SetMailInfo mailmod = new oa_manage.Model.ES_SetMailInfo();

    protected void Page_Load(object sender, EventArgs e)
    {
        //调出提交页面
        btn_submit.Attributes.Add("onclick", "return check();");

        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            //修改
            if (Request.QueryString["id"] != null)
            {
                string dstr = Request.QueryString["id"].ToString();
                if (dstr != "")
                {
                    // BindInfo loads and shows the account; Button1 (back to the list) is then
                    // made visible.
                    BindInfo();

                    this.Button1.Visible = true;
                }
            }
        }
    }

    //提交
    protected void btn_submit_Click(object sender, EventArgs e)
    {

        // Postbacks skip the first-load session check, so the submit checks the session again.
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
       DataSet ds=userbll.GetUserInfoByUserName(Session["username"].ToString());
       
        mailmod.ES_SetMailInfo_Address = txt_mail.Value.Trim();
        mailmod.ES_SetMailInfo_Flag = Convert.ToInt32(ddl_type.Items[ddl_type.SelectedIndex].Value);
        mailmod.ES_SetMailInfo_Host = txt_host.Text.Trim();
        mailmod.ES_SetMailInfo_ShowName = txt_showname.Text.Trim();
        mailmod.ES_SetMailInfo_UserName = txt_username.Text.Trim();
        // Host, login and password saved here are what newsendjosn reads to send mail from this
        // account.
        mailmod.ES_SetMailInfo_Pwd = txt_pwd.Text.Trim();
        mailmod.ES_SetMailInfo_CompName = txt_compname.Text.Trim();
        mailmod.ES_SetMailInfo_CompAddress = txt_address.Text.Trim();
        mailmod.ES_SetMailInfo_LinkName = txt_linkname.Text.Trim();
        mailmod.ES_SetMailInfo_LinkTel = txt_tel.Text.Trim();
        mailmod.ES_SetMailInfo_LinkPhone = txt_phone.Text.Trim();
        mailmod.ES_SetMailInfo_URL = txt_url.Text.Trim();
        mailmod.ES_SetMailInfo_SetDate=DateTime.Now;
        // The owner is always the logged-in user. BindInfo compares this value before showing an
        // account.
        mailmod.ES_SetMailInfo_UserID=int.Parse(ds.Tables[0].Rows[0]["ManageUser_ID"].ToString()) ;

        // No id means a new account. With an id present, an id of 0 takes neither path and sends
        // no redirect.
        if (Request.QueryString["id"] == null)
        {
            //新增
            int h = mailbll.Add(mailmod);
            // Add is treated as successful when it returns a value above 0.
            if (h > 0)
            {
                Response.Redirect("../Message.aspx?message=成功添加发件人信息!&z=yes", false);
                return;
            }
            else
            {
                Response.Redirect("../Message.aspx?message=添加发件人信息失败!&z=yes", false);
                return;
            }
        }
        else
        {
            //修改
            int id = int.Parse(Request.QueryString["id"].ToString());
            if (id != 0)
            {
                // The account to update is named by the query string id, not by any form field.
                mailmod.ES_SetMailInfo_ID = int.Parse(Request.QueryString["id"].ToString());
                bool j = mailbll.Update(mailmod);
                if (j)
                {
                    Response.Redirect("../Message.aspx?message=成功修改发件人信息！&z=yes&oldurl=mail", false);
                    return;
                }
                else
                {
                    Response.Redirect("../Message.aspx?message=修改发件人信息失败！&z=no&oldurl=mail", false);
                    return;
                }
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Response.Redirect("mailinfolist.aspx");
    }

    //读取信息
    public void BindInfo()
    {
        mailmod = new oa_manage.Model.ES_SetMailInfo();
        mailmod = mailbll.GetModel(int.Parse(Request.QueryString["id"].ToString()));
        DataSet ds = userbll.GetUserInfoByUserName(Session["username"].ToString());
        // An account owned by another user is not shown. The redirect passes false and the method
        // returns before filling any control.
        if (mailmod.ES_SetMailInfo_UserID != int.Parse(ds.Tables[0].Rows[0]["ManageUser_ID"].ToString()))
        {
            Response.Redirect("mailinfolist.aspx", false);
            return;
        }
        txt_mail.Value = mailmod.ES_SetMailInfo_Address.ToString();

        //绑定客户类型
        ddl_type.Items.FindByValue(mailmod.ES_SetMailInfo_Flag.ToString()).Selected = true;

        txt_host.Text = mailmod.ES_SetMailInfo_Host.ToString();
        txt_showname.Text = mailmod.ES_SetMailInfo_ShowName.ToString();
        txt_username.Text = mailmod.ES_SetMailInfo_UserName.ToString();
        // Writes the stored password back into its text box so the edit form starts from the saved
        // values.
        txt_pwd.Text = mailmod.ES_SetMailInfo_Pwd.ToString();

        txt_compname.Text = mailmod.ES_SetMailInfo_CompName.ToString();
        txt_address.Text = mailmod.ES_SetMailInfo_CompAddress.ToString();
        txt_linkname.Text = mailmod.ES_SetMailInfo_LinkName.ToString();
        txt_tel.Text = mailmod.ES_SetMailInfo_LinkTel.ToString();
        txt_phone.Text = mailmod.ES_SetMailInfo_LinkPhone.ToString();
        txt_url.Text = mailmod.ES_SetMailInfo_URL.ToString();
    }  

  
}
