/*
 * Shows one sent-mail record's company and contact details with its call history, and lets the
 * signed-in user log a new call against it. Page_Load fills the form through BindInfo only on the
 * first request, and only when a non-empty id is in the query string. On submit, btn_submit_Click
 * first checks that the signed-in user owns the mail record. It then inserts the call row, marks
 * today's scheduled call as handled, and copies the chosen customer type onto both the mail record
 * and the customer record. The cus_id hidden field that BindInfo filled decides which customer
 * record is updated. Each outcome is reported by redirecting to Message.aspx.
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
using oa_manage.Model;

public partial class sendmail_addnewcallinfo : System.Web.UI.Page
{
    private oa_manage.Model.ES_SendMailInfo mailmod = new oa_manage.Model.ES_SendMailInfo();
    private oa_manage.BLL.ES_SendMailInfo mailbll = new oa_manage.BLL.ES_SendMailInfo();
    private oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    /// <summary>
    /// HTML built by BindInfo, one table per earlier call; it stays empty on postbacks and when no
    /// id is given.
    /// </summary>
    public string lastcallcount = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // The browser runs check() first, and the postback is cancelled when it returns false.
        btn_submit.Attributes.Add("onclick", "return check();");
        // Binding runs only on the first request, so on postback the user's edits in the controls
        // are not overwritten.
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            if (Request.QueryString["id"] != null)
            {
                string sid = Request.QueryString["id"].ToString();
                if (sid != "")
                {
                    BindInfo();
                    // The button that goes back to the list appears only when a record was
                    // requested.
                    Button1.Visible = true;
                }
            }
        }
    }
    #region 添加
    protected void btn_submit_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        oa_manage.BLL.ES_ManageUser user = new oa_manage.BLL.ES_ManageUser();
        // Maps the session user name to its ManageUser_ID; the first row is assumed to exist. A
        // mismatch with the record's owner ends the request before anything is written.
        DataSet uds = user.GetUserInfoByUserName(Session["username"].ToString());
        int userid = int.Parse(uds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
        if (this.mailbll.GetModel(int.Parse(Request.QueryString["id"].ToString())).ES_SendMailInfo_UserID != userid)
        {
            // Passing false keeps the response running instead of aborting it, so the following
            // return is what stops this method.
            Response.Redirect("../Message.aspx?message=添加本次通话记录失败!&z=no&oldurl=newcall", false);
            return;
        }
        oa_manage.BLL.ES_CustomerInformation_Call bll = new oa_manage.BLL.ES_CustomerInformation_Call();
        oa_manage.Model.ES_CustomerInformation_Call model = new oa_manage.Model.ES_CustomerInformation_Call();

        model.ES_CustomerInformation_Call_Content = txtbox_count.Text;
        // Convert.ToDateTime throws on text it cannot parse, so both date boxes must hold valid
        // dates.
        model.ES_CustomerInformation_Call_Datetime = System.Convert.ToDateTime(txt_teldate.Text);
        model.ES_CustomerInformation_Call_NextDate = System.Convert.ToDateTime(txt_nextdate.Text);
        model.ES_CustomerInformation_Call_UserID = userid;
        // The call row is linked to the mail record's id taken from the query string, not to
        // cus_id.
        model.ES_CustomerInformation_Call_CoustID = int.Parse(Request.QueryString["id"].ToString());
        model.ES_CustomerInformation_Call_CooperFlae = Convert.ToInt32(ddl_custype.SelectedValue);
        model.ES_CustomerInformation_Call_ReturnStatus = 0;
        // Only a positive result from Add counts as success; anything else goes to the failure
        // message.
        int i = bll.Add(model);
        if (i > 0)
        {
            int mailid = int.Parse(Request.QueryString["id"].ToString());

            // Fetches the newest call row for this mail record whose next-call date falls on
            // today, comparing both sides as yyyy-MM-dd text. The row just added matches too when
            // its next date is today, and being newest it is the one picked.
            DataSet oldds = bll.GetList(1, "ES_CustomerInformation_Call_CoustID=" + mailid + @" and (CONVERT(varchar(10), ES_CustomerInformation_Call_NextDate,23) = CONVERT(varchar(10), '"+DateTime.Now.ToString("yyyy-MM-dd")+"',23))", " ES_CustomerInformation_Call_ID desc");
            DataTable olddt = new DataTable();
            olddt = oldds.Tables[0];
            if (olddt.Rows.Count > 0)
            {
                int oldid = Convert.ToInt32(oldds.Tables[0].Rows[0]["ES_CustomerInformation_Call_ID"]);

                // Flag 1 plus the current time are written to that row to mark the scheduled call
                // as handled.
                int flag = 1;
                string updatetime = DateTime.Now.ToString();

                bll.Updatebyid(flag, updatetime, oldid);
            }
            oa_manage.BLL.ES_SendMailInfo mailbll = new oa_manage.BLL.ES_SendMailInfo();
            // The two type updates run in order and each failure has its own message; steps that
            // already succeeded are not undone.
            bool isok = mailbll.UpdateTypeByID(int.Parse(Request.QueryString["id"].ToString()), System.Convert.ToInt32(ddl_custype.SelectedValue));
            if (isok)
            {
                oa_manage.BLL.ES_Customer_Information customerbll = new oa_manage.BLL.ES_Customer_Information();
                bool iscustback = customerbll.UpdateTypebyid(Convert.ToInt32(cus_id.Value), Convert.ToInt32(ddl_custype.SelectedValue));
                if (iscustback)
                {
                    Response.Redirect("../Message.aspx?message=成功添加本次通话记录!&z=yes&oldurl=newcall", false);
                }
                else
                {
                    Response.Redirect("../Message.aspx?message=添加本次通话记录失败，更新原始数据失败!&z=no&oldurl=newcall", false);
                }
            }
            else
            {
                Response.Redirect("../Message.aspx?message=添加本次通话记录失败，更新客户信息表数据失败!&z=no&oldurl=newcall", false);
            }
        }
        else
        {
            Response.Redirect("../Message.aspx?message=添加本次通话记录失败!&z=no&oldurl=newcall", false);
        }
    }
    #endregion
    protected void Button1_Click(object sender, EventArgs e)
    {
        Response.Redirect("customerlist.aspx");   
    }
    #region
    public void BindInfo()//绑定公司信息
    {
        //获取公司信息
        mailmod = new oa_manage.Model.ES_SendMailInfo();
        // Records owned by another user send the visitor back to the list with nothing bound.
        mailmod = mailbll.GetModel(int.Parse(Request.QueryString["id"].ToString()));
        if (mailmod.ES_SendMailInfo_UserID != int.Parse(userbll.GetUserInfoByUserName(Session["username"].ToString()).Tables[0].Rows[0]["ManageUser_ID"].ToString()))
        {
            Response.Redirect("customerlist.aspx", false);
            return;
        }

        txt_mail.Value = mailmod.ES_SendMailInfo_Mail.ToString();
        // FindByValue returns null when the stored value has no matching item, which makes this
        // line throw.
        ddl_type.Items.FindByValue(mailmod.ES_SendMailInfo_CompType.ToString()).Selected = true;
        ddl_succ.Items.FindByValue(mailmod.ES_SendMailInfo_Flag.ToString()).Selected = true;
        // The new-call type list starts on the record's current flag, so leaving it unchanged
        // keeps the status.
        ddl_custype.Items.FindByValue(mailmod.ES_SendMailInfo_Flag.ToString()).Selected = true;
        txt_compname.Text = mailmod.ES_SendMailInfo_CompName.ToString();
        txt_address.Text = mailmod.ES_SendMailInfo_CompAddress.ToString();
        txt_linkname.Text = mailmod.ES_SendMailInfo_LinkName.ToString();
        txt_tel.Text = mailmod.ES_SendMailInfo_LinkTel.ToString();
        txt_phone.Text = mailmod.ES_SendMailInfo_LinkPhone.ToString();
        cus_id.Value = mailmod.ES_SendMailInfo_CustomerID.ToString();
        //获取上次通话记录
        oa_manage.BLL.ES_CustomerInformation_Call infobll = new oa_manage.BLL.ES_CustomerInformation_Call();
        int id = mailmod.ES_SendMailInfo_ID;
        // Loads every call row for this mail record, in the order GetList returns them.
        DataSet ds = infobll.GetList(" ES_CustomerInformation_Call_CoustID=" + id + "");
        DataTable dt = new DataTable();
        dt = ds.Tables[0];
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            string stime = System.Convert.ToDateTime(ds.Tables[0].Rows[i]["ES_CustomerInformation_Call_Datetime"]).ToString("yyyy-MM-dd HH:mm");
            string nstime = System.Convert.ToDateTime(ds.Tables[0].Rows[i]["ES_CustomerInformation_Call_NextDate"]).ToString("yyyy-MM-dd HH:mm");
            // Content is HTML-encoded because it is concatenated straight into the markup string.
            string neirong = HttpUtility.HtmlEncode(ds.Tables[0].Rows[i]["ES_CustomerInformation_Call_Content"].ToString());
            int qingkuang = Convert.ToInt32(ds.Tables[0].Rows[i]["ES_CustomerInformation_Call_CooperFlae"]);
            string status = "";
            // Flags 0, 1, 2 and 4 get their own labels; any other value, such as 3, falls to the
            // last label.
            if (qingkuang == 0)
            {
                status = "未有意向客户";
            }
            else if (qingkuang == 1)
            {
                status = "有意向客户";
            }
            else if (qingkuang == 2)
            {
                status = "确定合作客户";
            }
            else if (qingkuang == 4)
            {
                status = "正在洽谈客户";
            }
            else
            {
                status = "客户状态未定";
            }
            lastcallcount += "<table width='100%' border='0' style='height: 90px'>";
            lastcallcount += "<tr><td width='11%'>上次通话时间：</td><td width='14%'>" + stime + "</td><td width='12%'>下次通话时间：</td><td width='14%'>" + nstime + "</td>";
            lastcallcount += "<td width='12%'>本次联系客户状态：</td><td width='63%'>" + status + "</td></tr>";
            lastcallcount += "<tr><td>上次通话备注：</td><td colspan='3'>" + neirong + "</td></tr></table>";
            lastcallcount += "<br><div style='border-bottom:1px dashed #000; height:1px;width:100%'></div>";
        }

        //获取用户信息
        DataSet ms = userbll.GetUserInfoByUserName(Session["username"].ToString());
        // The new call defaults to now, and the caller box is filled from the user's
        // ManageUser_ChinaName.
        txt_teldate.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        txt_telname.Text = ms.Tables[0].Rows[0]["ManageUser_ChinaName"].ToString();
    }
    #endregion
}
