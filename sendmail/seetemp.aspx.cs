/*
 * Shows a mail template that belongs to the signed-in user: its title, content, date and a
 * download link for its attachment. Page_Load calls Bind on the first request when an id is given.
 * Bind checks ownership and fills the public string fields. GetFilesPath turns the stored file
 * path into an anchor prefixed by the MailTemp app setting.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using oa_manage.BLL;
using oa_manage.Model;

public partial class sendmail_seetemp : System.Web.UI.Page
{
    private oa_manage.BLL.ES_MailTemp bll = new oa_manage.BLL.ES_MailTemp();//功能
    private oa_manage.Model.ES_MailTemp mod = new oa_manage.Model.ES_MailTemp();//功能
    public string title = "";
    public string count = "";
    public string senddate = "";
    /// <summary>
    /// Link prefix taken from the MailTemp app setting in configuration.
    /// </summary>
    public string ManageFile = System.Configuration.ConfigurationManager.AppSettings["MailTemp"];
    public string downloadfiles = "";
    protected void Page_Load(object sender, EventArgs e)
    {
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
                    Bind();
                }
            }
        }
    }
    public void Bind()
    {
        int id = int.Parse(Request.QueryString["id"].ToString());
        // An id of 0 leaves every field empty.
        if (id != 0)
        {
            mod = bll.GetModel(id);
            System.Data.DataSet ds = new oa_manage.BLL.ES_ManageUser().GetUserInfoByUserName(Session["username"].ToString());
            if (mod.MailTemp_UserID != int.Parse(ds.Tables[0].Rows[0]["ManageUser_ID"].ToString()))
            {
                Response.Redirect("mailtemplist.aspx", false);
                return;
            }
            title =mod.MailTemp_Title;
            count = mod.MailTemp_Count;
            senddate = Convert.ToDateTime(mod.MailTemp_Date).ToString("yyyy-MM-dd");
            downloadfiles = GetFilesPath(mod.MailTemp_File.ToString());

        }
    }
    protected void btn_submit_Click(object sender, EventArgs e)
    {
        // Clears the opener and closes the browser window from script.
        Response.Write("<script language=\"javascript\">window.opener=null;window.close();</script>");
    }
    /// <summary>
    /// Splits the path on '.' and visits every segment but the last, overwriting downloadfiles each
    /// time, so only the last pass counts. For files/report.doc there is one pass: files/report
    /// gives the display name report and the link ManageFile + files/report.doc. Without a '.' the
    /// loop never runs and the current field value is returned. A segment with no '/' makes
    /// sArray0[1] throw.
    /// </summary>
    public string GetFilesPath(string files)
    {
        string[] sArray = files.Split('.');
        for (int i = 0; i < sArray.Length - 1; i++)				//循环所有名称
        {
            string all = sArray[i].ToString();

            string[] sArray0 = all.Split('/');
            string showname = sArray0[1];
            string f = ManageFile + files;
            downloadfiles = "<a href=\"" + HttpUtility.HtmlAttributeEncode(f) + "\">" + HttpUtility.HtmlEncode(showname) + "</a>\r\n";
        }
        return downloadfiles;
    }
}
