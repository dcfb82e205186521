/*
 * Sends one templated email per request to the next recipient in a list, so a client can step
 * through the list page by page and show progress. Page_Load reads the posted page number plus the
 * ids of the sender account, customer type, template and flag. It then loads the template's title,
 * body and attachment and the sender's SMTP settings, and queries the current user's matching
 * recipients whose SendFlag is 1. When the query type is "page", it mails the recipient at
 * position page-1, records success or failure on that row, and after the last recipient also mails
 * the MailSend address. It always answers with a small array holding recordcount, page, pagesize
 * and pagecount.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using oa_manage.BLL;
using oa_manage.DBUtility;
using oa_manage.Model;
using System.Data.SqlClient;
public class sendmail_newsendjosn : System.Web.UI.Page
{
    /// <summary>
    /// One recipient per request, so the page number is also the recipient's 1-based position in
    /// the list.
    /// </summary>
    public int pagesize = 1; //每次提取记录数
    public int pagelistsize = 20;//从表中获取的条数
    public int listnum = 5;//显示的page条数 
    public int page = 1; //当前页序号
    public int recordcount;
    public int pagecount;
    /// <summary>
    /// Virtual folder for template attachments. Server.MapPath of it is joined directly to the
    /// stored file name, so the setting must end with a path separator.
    /// </summary>
    public string ManageFile = System.Configuration.ConfigurationManager.AppSettings["MailTemp"];
    /// <summary>
    /// Address that gets one extra copy after the last recipient is mailed.
    /// </summary>
    public string MailSend = System.Configuration.ConfigurationManager.AppSettings["MailSend"];
    protected void Page_Load(object sender, EventArgs e)
    {
        // All the work happens only on the first (non-postback) request.
        if (!IsPostBack)
        {

            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../Login.aspx';</script>");
                return;
            }
            try
            {
                page = System.Convert.ToInt32(Request.Form["page"]);

                //系统参数
                int fmail = System.Convert.ToInt32(Request.Form["fmail"]);
                int temptype = System.Convert.ToInt32(Request.Form["temptype"]);
                int mailtemp = System.Convert.ToInt32(Request.Form["mailtemp"]);
                int custype = System.Convert.ToInt32(Request.Form["custype"]);

                //邮件模板
                oa_manage.BLL.ES_MailTemp tempbll = new oa_manage.BLL.ES_MailTemp();
                DataSet tempds = new DataSet();
                tempds = tempbll.GetList("MailTemp_ID=" + mailtemp + "");
                string title = tempds.Tables[0].Rows[0]["MailTemp_Title"].ToString();
                string content = tempds.Tables[0].Rows[0]["MailTemp_Count"].ToString();

                //附件
                string filedir = "";
                // A template with no file name leaves filedir empty.
                if (tempds.Tables[0].Rows[0]["MailTemp_File"].ToString() != "")
                {
                    filedir = Server.MapPath(ManageFile) + (tempds.Tables[0].Rows[0]["MailTemp_File"].ToString());
                }

                //发送邮件信息

                oa_manage.BLL.ES_SetMailInfo setmailbll = new oa_manage.BLL.ES_SetMailInfo();
                DataSet setmailds = new DataSet();
                setmailds = setmailbll.GetList("ES_SetMailInfo_ID=" + fmail + "");
                string sendemail = setmailds.Tables[0].Rows[0]["ES_SetMailInfo_Address"].ToString();
                string showname = setmailds.Tables[0].Rows[0]["ES_SetMailInfo_ShowName"].ToString();
                string host = setmailds.Tables[0].Rows[0]["ES_SetMailInfo_Host"].ToString();
                string username = setmailds.Tables[0].Rows[0]["ES_SetMailInfo_UserName"].ToString();
                string pwd = setmailds.Tables[0].Rows[0]["ES_SetMailInfo_Pwd"].ToString();

                oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
                DataSet ds = userbll.GetUserInfoByUserName(Session["username"].ToString());
                int userid = int.Parse(ds.Tables[0].Rows[0]["ManageUser_ID"].ToString());

                //客户邮箱列表
                oa_manage.BLL.ES_SendMailInfo bll = new oa_manage.BLL.ES_SendMailInfo();
                DataSet dsmail = new DataSet();
                // The recipient list is queried again on every request. The client's page numbers
                // rely on it coming back in the same order each time.
                dsmail = bll.GetList("ES_SetMailInfo_ID="+fmail+" and ES_SendMailInfo_CompType="+temptype+" and ES_SendMailInfo_UserID="+userid+" and ES_SendMailInfo_Flag="+custype+" and ES_SendMailInfo_SendFlag=1");
                recordcount = dsmail.Tables[0].Rows.Count;
                // Converts the 1-based page to a row index: page 1 reads row 0. Page 0 gives -1,
                // and the indexing below throws into the catch.
                int page1 = page - 1;
                // A missing type query value makes ToString throw, which also ends in the catch.
                if (Request.QueryString["type"].ToString()== "page")
                {

                    // With no matching recipients nothing is sent, but the counts are still
                    // written.
                    if (dsmail.Tables[0].Rows.Count > 0)
                    {
                        string sendtomail = dsmail.Tables[0].Rows[page1]["ES_SendMailInfo_Mail"].ToString();
                        //发送邮件 
                        SendMail sendmail = new SendMail();
                             bool sendflag=sendmail.SendMailByinfo(sendtomail, sendemail, showname, title, content, host, username, pwd, filedir);              
                        if (sendflag == true)
                        {
                            bll.UpdateNumByMailid(System.Convert.ToInt32(dsmail.Tables[0].Rows[page1]["ES_SendMailInfo_ID"]));
                            // The copy to MailSend goes out only if the last recipient's send
                            // succeeded.
                            if (page == recordcount)
                            {
                                string MailSendTo = MailSend;
                                sendmail.SendMailByinfo(MailSendTo, sendemail, showname, title, content, host, username, pwd, filedir);
                            }
                        }
                        else
                        {
                            //更改发送失败的记录类型
                            bll.UpdateTypeByMailid(System.Convert.ToInt32(dsmail.Tables[0].Rows[page1]["ES_SendMailInfo_ID"]));
                        }
                    }
                    // With pagesize 1, pagecount equals recordcount, so 7 recipients give 7.
                    pagecount = recordcount / pagesize;
                    string result = recordcount + "," + page + "," + pagesize + "," + pagecount;
                    //封装成JSON格式 
                    string json = "[";
                    json = json + "{'recordcount':'" + recordcount + "','page':'" + page + "','pagesize':'" + pagesize
                        + "','pagecount':'" + pagecount + "'},";
                    json = json.Substring(0, json.Length - 1);
                    json += "]";
                    Response.Write(json);
                }
            }
            catch (Exception ex)
            {
                Response.Redirect("../Message.aspx?message=" + ex.Message.ToString() + "！&z=no", false);
            }
        }
    }
}
