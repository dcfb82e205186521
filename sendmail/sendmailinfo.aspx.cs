/*
 * Add/edit form for a recipient (customer) record. On the first load it fills the sender-account
 * drop-down. If a non-empty id is in the query string, it loads that record into the controls and
 * builds an HTML history of calls into lastcallcount. A setid query value preselects a sender
 * account. Submitting copies the controls into the model and then either adds a new record or
 * updates the one named by id, and redirects to Message.aspx with a result message.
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
public class sendmail_sendmailinfo : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected HtmlInputText txt_mail;
    protected DropDownList ddl_type;
    protected DropDownList ddl_succ;
    protected TextBox txt_compname;
    protected TextBox txt_address;
    protected TextBox txt_linkname;
    protected TextBox txt_tel;
    protected TextBox txt_phone;
    protected DropDownList ddl_email;
    protected HtmlTableRow call_show;
    protected Button btn_submit;
    protected Button Button1;
    protected HtmlInputText pingjia_id;
    protected HtmlForm form1;

    oa_manage.Model.ES_SendMailInfo mailmod = new oa_manage.Model.ES_SendMailInfo();
    oa_manage.BLL.ES_SendMailInfo mailbll = new oa_manage.BLL.ES_SendMailInfo();
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
   /// <summary>
   /// HTML built by BindInfo, one table per call record; empty when no id is given or the customer
   /// has no calls.
   /// </summary>
   public string lastcallcount = "";   
    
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
            // Has to run before BindInfo and the setid selection, because both select items in
            // ddl_email.
            DdlMenu_bind();
            //修改
            if (Request.QueryString["id"] != null)
            {
                string dstr = Request.QueryString["id"].ToString();
                if (dstr != "")
                {
                    BindInfo();
                    this.Button1.Visible = true;
                    // Shows the back button and the call history row only in edit mode.
                    call_show.Visible = true;
                }
                
               
            }

            //查看
            if (Request.QueryString["setid"] != null)
            {
                // If setid matches no bound item, FindByValue returns null and this assignment
                // throws.
                ddl_email.Items.FindByValue(Request.QueryString["setid"].ToString()).Selected = true;
              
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
       
        mailmod.ES_SendMailInfo_Mail = txt_mail.Value.Trim();
        mailmod.ES_SendMailInfo_CompType = Convert.ToInt32(ddl_type.Items[ddl_type.SelectedIndex].Value);
        mailmod.ES_SendMailInfo_CompName = txt_compname.Text.Trim();
        mailmod.ES_SendMailInfo_CompAddress = txt_address.Text.Trim();
        mailmod.ES_SendMailInfo_LinkName = txt_linkname.Text.Trim();
        mailmod.ES_SendMailInfo_LinkTel = txt_tel.Text.Trim();
        mailmod.ES_SendMailInfo_LinkPhone = txt_phone.Text.Trim();
        mailmod.ES_SendMailInfo_AddDate = DateTime.Now;
        mailmod.ES_SendMailInfo_Flag = Convert.ToInt32(ddl_succ.Items[ddl_succ.SelectedIndex].Value);
        // The record's owner is always the logged-in user, never a value from the form.
        mailmod.ES_SendMailInfo_UserID = int.Parse(ds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
        // The customer level is read as text from the pingjia_id input and parsed as an integer.
        mailmod.ES_SendMailInfo_CustomerLevel = Convert.ToInt32(pingjia_id.Value); 
        // The presence of id decides between adding and updating. An id of 0 takes neither path
        // and sends no redirect.
        if (Request.QueryString["id"] == null)
        {
            //新增
            int setid = Convert.ToInt32(ddl_email.Items[ddl_email.SelectedIndex].Value);
            mailmod.ES_SetMailInfo_ID = setid;
            // New records start with SendFlag 1, which the mailing query in newsendjosn requires
            // before it will pick a recipient.
            mailmod.ES_SendMailInfo_SendFlag = 1;
            // Add is treated as successful when it returns a value above 0.
            int h = mailbll.Add(mailmod);
            if (h > 0)
            {
                Response.Redirect("../Message.aspx?message=成功添加收件人信息!&z=yes", false);
                return;
            }
            else
            {
                Response.Redirect("../Message.aspx?message=添加收件人信息失败!&z=yes", false);
                return;
            }
        }
        else
        {
            //修改
            int id = int.Parse(Request.QueryString["id"].ToString());
            if (id != 0)
            {               
                mailmod.ES_SetMailInfo_ID =Convert.ToInt32( ddl_email.Items[ddl_email.SelectedIndex].Value);
                // The record to update is named by the query string id, not by any form field.
                mailmod.ES_SendMailInfo_ID = int.Parse(Request.QueryString["id"].ToString());
                bool j = mailbll.UpdateByID(mailmod); 
 
                if (j)
                {
                    Response.Redirect("../Message.aspx?message=成功修改收件人信息！&z=yes&oldurl=sendmail", false);
                    return;
                }
                else
                {
                    Response.Redirect("../Message.aspx?message=修改收件人信息失败！&z=no&oldurl=sendmail", false);
                    return;
                }
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Response.Redirect("customerlist.aspx");
    }

    //读取信息
    public void BindInfo()
    {
        mailmod = new oa_manage.Model.ES_SendMailInfo();
        // Loads the record named by the query string id.
        mailmod = mailbll.GetModel(int.Parse(Request.QueryString["id"].ToString()));
        txt_mail.Value = mailmod.ES_SendMailInfo_Mail.ToString();

        //绑定客户类型
        ddl_type.Items.FindByValue(mailmod.ES_SendMailInfo_CompType.ToString()).Selected = true;
        ddl_succ.Items.FindByValue(mailmod.ES_SendMailInfo_Flag.ToString()).Selected = true;
        txt_compname.Text = mailmod.ES_SendMailInfo_CompName.ToString();
        txt_address.Text = mailmod.ES_SendMailInfo_CompAddress.ToString();
        txt_linkname.Text = mailmod.ES_SendMailInfo_LinkName.ToString();
        txt_tel.Text = mailmod.ES_SendMailInfo_LinkTel.ToString();
        txt_phone.Text = mailmod.ES_SendMailInfo_LinkPhone.ToString();     
        pingjia_id.Value = mailmod.ES_SendMailInfo_CustomerLevel.ToString(); 
        ddl_email.Items.FindByValue(mailmod.ES_SetMailInfo_ID.ToString()).Selected = true;

        oa_manage.BLL.ES_CustomerInformation_Call bll = new oa_manage.BLL.ES_CustomerInformation_Call();
        int coustid = mailmod.ES_SendMailInfo_ID;
       // Loads every call record for this customer's id.
       DataSet ds = bll.GetList(" ES_CustomerInformation_Call_CoustID=" + coustid + "");
       DataTable dt = new DataTable();
       dt = ds.Tables[0];
       for (int i = 0; i < dt.Rows.Count; i++)
       {
           string callDate = (Convert.ToDateTime(ds.Tables[0].Rows[i]["ES_CustomerInformation_Call_Datetime"])).ToString("yyyy-MM-dd HH:mm");
           string callnext = (Convert.ToDateTime(ds.Tables[0].Rows[i]["ES_CustomerInformation_Call_NextDate"])).ToString("yyyy-MM-dd HH:mm"); 
           string uniteddescription = ds.Tables[0].Rows[i]["ES_CustomerInformation_Call_Content"].ToString();
           int nextstatus = System.Convert.ToInt32(ds.Tables[0].Rows[i]["ES_CustomerInformation_Call_CooperFlae"]);
           string flaetext="";
           // Maps the cooperation status code to a label. Codes 0, 1, 2 and 4 have their own
           // labels; 3 and any other value get the default label.
           switch (nextstatus)
           {
               case 0:
                   flaetext = "未有意向客户";
                   break;
               case 1:
                   flaetext = "有意向客户";
                   break;
               case 2:
                   flaetext = "确定合作客户";
                   break;
               case 4:
                   flaetext = "正在洽谈客户";
                   break;
               default:
                   flaetext = "客户状态未定";
                   break;
           }
           
           // Each call adds its own table followed by a dashed divider. The call content is
           // inserted into the HTML as stored.
           lastcallcount += "<table width='100%' border='0' style='height: 90px'>";
           lastcallcount = lastcallcount + "<tr><td width='11%'>上次通话时间：</td><td width='14%'>" + callDate + "</td><td width='12%'>下次通话时间：</td><td width='14%'>" + callnext + "</td>";
           lastcallcount = lastcallcount + "<td width='12%'>本次联系客户状态：</td><td width='63%'>" + flaetext + "</td></tr>";
           lastcallcount = lastcallcount + "<tr><td>上次通话备注：</td><td colspan='3'>" + uniteddescription + "</td></tr></table>";
           lastcallcount += "<br><div style='border-bottom:1px dashed #000; height:1px;width:100%'></div>";
       }
                
        DataSet ds1=userbll.GetUserInfoByUserName(Session["username"].ToString());
    }
    //绑定邮件发送信息
    public void DdlMenu_bind()
    {
        // Lists every sender account returned by GetAllList, showing the address as text and using
        // the id as the value.
        oa_manage.BLL.ES_SetMailInfo bll = new oa_manage.BLL.ES_SetMailInfo();
        oa_manage.Model.ES_SetMailInfo model = new oa_manage.Model.ES_SetMailInfo();
        DataSet ds = bll.GetAllList();       
        // Clearing first means a repeat call does not add the items twice.
        ddl_email.Items.Clear();
        foreach (DataRow drow in ds.Tables[0].Rows)
        {
            string id = drow["ES_SetMailInfo_ID"].ToString().Trim();
            string text = drow["ES_SetMailInfo_Address"].ToString().Trim();
            ddl_email.Items.Add(new ListItem(text, id));
        }
    }
}
