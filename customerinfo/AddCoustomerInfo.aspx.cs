/*
 * Shows one customer record for a call, marks it as taken, and stores the call on submit. The
 * first load checks the session and permission, then looks up the current user's display name. It
 * fills the form from the record named by the id query value, warns if that record's user id field
 * is above zero, and then calls Updatebyid with status 100. Submit repeats the checks, adds a
 * send-mail record from the form, and adds a call record tied to the new mail id. It then writes
 * the selected type to the mail record and the customer record before redirecting to the message
 * page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class customerinfo_AddCoustomerInfo : System.Web.UI.Page
{
    oa_manage.BLL.ES_Customer_Information bll = new oa_manage.BLL.ES_Customer_Information();
    DataTable dt = new DataTable();
    UserModelRole umr = new UserModelRole();
    public string compname = "";
    public string address = "";
    public string linkname = "";
    public string linktel = "";
    public string linkemail = "";
    public string linkphone = "";
    public string province = "";
    public string city = "";
    /// <summary>
    /// Filled during the first load: userchinaname by Page_Load, and compname and linktel by
    /// Bindinfo. userchinaname must be set before Bindinfo and upinfobyid run, because both write
    /// it into controls.
    /// </summary>
    public string userchinaname = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // The submit button only posts back when the page's checktxt script returns true, since a
        // false return cancels the click.
        btn_submit.Attributes.Add("onclick", "return checktxt();");
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                // Returning here stops the record from being loaded after the redirect script is
                // written.
                return;
            }
            int sign = umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString());
            if (sign == 0)//没有权限
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }
            oa_manage.BLL.ES_ManageUser mubll = new oa_manage.BLL.ES_ManageUser();
            DataSet muds = mubll.GetUserInfoByUserName(Session["username"].ToString());
            // Reads the first row, so the session user name is expected to match a user row.
            userchinaname = muds.Tables[0].Rows[0]["ManageUser_ChinaName"].ToString();
            Bindinfo();
            // Order matters: BindCount checks the record before upinfobyid calls Updatebyid on it.
            // The alert script written by BindCount does not end the request, so upinfobyid still
            // runs afterwards.
            BindCount();
            upinfobyid();
        
        }

    }
    public void Bindinfo()
    {

        // The id query value must be present and an integer; otherwise parsing throws before any
        // lookup.
        int ids = int.Parse(Request.QueryString["id"].ToString());
        DataSet ds = bll.GetList(string.Format(" ES_Customer_Information_ID={0}", ids + ""));
        // Only the table count is tested and Rows[0] is read directly, so the id is expected to
        // match a row.
        if (ds.Tables.Count > 0)
        {
            compname = ds.Tables[0].Rows[0]["ES_Customer_Information_CompName"].ToString().Trim();
            linktel = (ds.Tables[0].Rows[0]["ES_Customer_Information_CompTel"]).ToString();

            txt_compinfo_name.Text = ds.Tables[0].Rows[0]["ES_Customer_Information_CompName"].ToString().Trim();
            txt_compinfo_add.Text = ds.Tables[0].Rows[0]["ES_Customer_Information_CompAddress"].ToString();
            txt_compinfo_linkman.Text = ds.Tables[0].Rows[0]["ES_Customer_Information_CompLinkMan"].ToString();
            txt_compinfo_tel.Text = ds.Tables[0].Rows[0]["ES_Customer_Information_CompTel"].ToString();
            txt_compinfo_email.Text = ds.Tables[0].Rows[0]["ES_Customer_Information_CompEmail"].ToString();
            txt_compinfo_phone.Text = ds.Tables[0].Rows[0]["ES_Customer_Information_CompPhone"].ToString();

            txt_compinfo_city.Text = ds.Tables[0].Rows[0]["ES_Customer_Information_CompCity"].ToString();
            txt_compname.Value = compname;
            // The call time defaults to now in this format so that btn_submit_Click can read it
            // back with Convert.ToDateTime.
            txt_teldate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            txt_telname.Text = userchinaname;


        }
    }

    public void upinfobyid()
    {

        int ids = int.Parse(Request.QueryString["id"].ToString());
        int s = 100;//此时此刻是通话状态
        bool ds = bll.Updatebyid(s, ids);
        if (ds)
        {
            lbl_count.Visible = true;
            lbl_count.Text = "本条信息已经被" + userchinaname + "所占有";

        }
        else
        {
            lbl_count.Text = "本条信息已经被" + userchinaname + "所占有失败！！！";
        }
    }
    public void BindCount()
    {

        int sid = int.Parse(Request.QueryString["id"].ToString());
        oa_manage.Model.ES_Customer_Information model = new oa_manage.Model.ES_Customer_Information();
        model = bll.GetModel(sid);

        // A positive user id on the record counts as taken. For example, 0 passes silently, while
        // 7 triggers the alert and the return to CustomerList.aspx, which lists only rows whose
        // user id is 0.
        int count = Convert.ToInt32(model.ES_Customer_Information_UserID);
        if (count > 0)
        {
          
            Response.Write("<script language=javascript>alert('本条信息已经被占用，请查看其它信息！！！');window.location.href='CustomerList.aspx'</script>");
        }
    }
    protected void btn_submit_Click(object sender, EventArgs e)
    {

        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        if (umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString()) == 0)//没有权限
        {
            Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
            Response.Write("<script>parent.location.href='../index.aspx';</script>");
            return;
        }
        int ids = int.Parse(Request.QueryString["id"].ToString());
        oa_manage.BLL.ES_ManageUser mubll = new oa_manage.BLL.ES_ManageUser();
        DataSet muds = mubll.GetUserInfoByUserName(Session["username"].ToString());
        int userid = int.Parse(muds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
        //插入邮件列表

        oa_manage.BLL.ES_SendMailInfo smbll = new oa_manage.BLL.ES_SendMailInfo();
        oa_manage.Model.ES_SendMailInfo smmodel = new oa_manage.Model.ES_SendMailInfo();
        smmodel.ES_SendMailInfo_Mail = txt_compinfo_email.Text;//email
        smmodel.ES_SendMailInfo_CompName = txt_compinfo_name.Text;
        smmodel.ES_SendMailInfo_CompAddress = txt_compinfo_add.Text;
        smmodel.ES_SendMailInfo_LinkName = txt_compinfo_linkman.Text;
        smmodel.ES_SendMailInfo_LinkTel = txt_compinfo_tel.Text;
        smmodel.ES_SendMailInfo_LinkPhone = txt_compinfo_phone.Text;
        smmodel.ES_SendMailInfo_AddDate = DateTime.Now;
        smmodel.ES_SendMailInfo_UserID = userid;
        // The selected type value is reused three ways: as the mail flag, as the call's
        // cooperation flag, and, after both inserts, as the type written to the mail and customer
        // records.
        smmodel.ES_SendMailInfo_Flag = Convert.ToInt32(ddl_type.SelectedValue);
        smmodel.ES_SendMailInfo_CustomerID = ids;
        smmodel.ES_SendMailInfo_CustomerLevel = 0;
        smmodel.ES_SendMailInfo_CompType = 0;
        smmodel.ES_SendMailInfo_SendFlag = 1;
        smmodel.ES_SendMailInfo_SendNum = 0;
        smmodel.ES_SetMailInfo_ID = 1;
        // Add returns the new row's id. A value above zero is taken as success and gates every
        // later step.
        int emailid = smbll.Add(smmodel);

        if (emailid > 0)
        {
            oa_manage.BLL.ES_CustomerInformation_Call cfbll = new oa_manage.BLL.ES_CustomerInformation_Call();
            oa_manage.Model.ES_CustomerInformation_Call cfmodel = new oa_manage.Model.ES_CustomerInformation_Call();

            cfmodel.ES_CustomerInformation_Call_Content = txtbox_count.Text;
            cfmodel.ES_CustomerInformation_Call_Datetime = Convert.ToDateTime(txt_teldate.Text);
            // The next date box must hold a readable date; Convert.ToDateTime throws on empty or
            // unparseable text.
            cfmodel.ES_CustomerInformation_Call_NextDate = Convert.ToDateTime(txt_nextdate.Text);
            cfmodel.ES_CustomerInformation_Call_UserID = userid;
            // The call record is linked to the mail record id just returned, not to the customer
            // id from the query string.
            cfmodel.ES_CustomerInformation_Call_CoustID = emailid;
            cfmodel.ES_CustomerInformation_Call_CooperFlae = Convert.ToInt32(ddl_type.SelectedValue);
            cfmodel.ES_CustomerInformation_Call_ReturnStatus = 0;
            int cfid = cfbll.Add(cfmodel);

            if (cfid > 0)
            {
                oa_manage.BLL.ES_SendMailInfo smbll1 = new oa_manage.BLL.ES_SendMailInfo();
                bool flag = smbll1.UpdateTypeByID(emailid, Convert.ToInt32(ddl_type.SelectedValue));
                // If this update returns false, no redirect is issued and the page simply renders
                // again.
                if (flag)
                {
                    int uids = int.Parse(Request.QueryString["id"].ToString());
                    oa_manage.BLL.ES_Customer_Information bll1 = new oa_manage.BLL.ES_Customer_Information();
                    bll1.UpdateTypebyid(Convert.ToInt32(uids), Convert.ToInt32(ddl_type.SelectedValue));
                    // Passing false lets the request finish normally instead of ending it with a
                    // thread abort.
                    Response.Redirect("../Message.aspx?message=成功添加本次通话记录!&z=yes&oldurl=call", false);

                }
               
            }
            else
            {
                Response.Redirect("../Message.aspx?message=添加本次通话记录成功，保存邮件列表失败!&z=no&oldurl=call", false);
            }
        }
        else
        {
            Response.Redirect("../Message.aspx?message=保存邮件列表失败!&z=no&oldurl=call", false);
        }


    }
}
