/*
 * Creates or edits a mail template owned by the logged-in user; a template holds a title, a
 * rich-text body and one attachment path. When the query string carries an id, Page_Load binds
 * that template and BindInfo sends other users back to the list. btn_submit_Click saves uploads
 * into a per-day folder under the MailTemp app setting and then adds or updates the record.
 * Whether the id query parameter is present decides between add and update. Ownership is compared
 * by the ManageUser_ID found from the session user name. GetFilesPath turns the stored attachment
 * path into a download link for the edit view.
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
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.IO;

public class sendmail_mailtemplet : System.Web.UI.Page
{
    protected HtmlInputText txt_title;
    protected FredCK.FCKeditorV2.FCKeditor FCKeditor1;
    protected HtmlInputFile txt_file;
    protected HtmlGenericControl showfile;
    protected Button btn_submit;
    protected Button Button1;
    protected HtmlForm form1;

    oa_manage.BLL.ES_MailTemp bll = new oa_manage.BLL.ES_MailTemp();
    oa_manage.Model.ES_MailTemp mod = new oa_manage.Model.ES_MailTemp();
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    /// <summary>
    /// Root of the attachment store from the MailTemp app setting. It is used both with MapPath to
    /// save files and as the link prefix, and stored paths are relative to it.
    /// </summary>
    public string ManageFile = System.Configuration.ConfigurationManager.AppSettings["MailTemp"];
    public string id = "";
    /// <summary>
    /// Holds the link HTML that GetFilesPath builds for the bound template.
    /// </summary>
    public string downloadfiles = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // The client-side check() runs first; if it returns false, the postback is cancelled.
        btn_submit.Attributes.Add("onclick", "return check();");
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>"); return;
            }
            // The attachment area stays hidden unless BindInfo shows it for an existing template.
            showfile.Visible = false;
            if (Request.QueryString["id"] != null)
            {
                id = Request.QueryString["id"].ToString();
                // An empty id is treated like no id, so the page stays in add mode.
                if (id != "")
                {

                    BindInfo();

                    Button1.Visible = true;
                }
            }
        }
    }
    protected void btn_submit_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        // The session user's row supplies the owner ID below; Rows[0] requires that the user name
        // exists.
        DataSet ds = userbll.GetUserInfoByUserName(Session["username"].ToString());
        mod.MailTemp_Title = txt_title.Value.Trim();
        mod.MailTemp_Count = FCKeditor1.Value;
        HttpFileCollection uploadFiles = System.Web.HttpContext.Current.Request.Files;
        string NewFile = "";
        int i;
        try
        {
            // NewFile is overwritten for each saved file, so with several uploads only the last
            // saved one is recorded.
            for (i = 0; i < uploadFiles.Count; i++)
            {
                HttpPostedFile postedFile = uploadFiles[i];
                // Files go into a folder named by the UTC day as yyyyMMdd, created on first use.
                if (!Directory.Exists(System.Web.HttpContext.Current.Server.MapPath(ManageFile + System.DateTime.UtcNow.ToString("yyyyMMdd"))))
                {
                    Directory.CreateDirectory(System.Web.HttpContext.Current.Server.MapPath(ManageFile + System.DateTime.UtcNow.ToString("yyyyMMdd")));
                }
                string filename = Path.GetFileName(postedFile.FileName);
                // An empty file input gives an empty name and is skipped, as is any name
                // IsServerExecutable flags.
                if (filename != "" && !oa_manage.DBUtility.StringHelper.IsServerExecutable(filename))
                {
                    string strPhysicalPath = Server.MapPath(ManageFile) + System.DateTime.UtcNow.ToString("yyyyMMdd") + "\\" + filename;
                    // On a name clash within the day's folder, a 32-hex-digit GUID prefix keeps
                    // the earlier upload from being overwritten.
                    if (File.Exists(strPhysicalPath))
                    {
                        filename = Guid.NewGuid().ToString("N") + "_" + filename;
                        strPhysicalPath = Server.MapPath(ManageFile) + System.DateTime.UtcNow.ToString("yyyyMMdd") + "\\" + filename;
                    }
                    postedFile.SaveAs(strPhysicalPath);
                    // Stored as day/filename with a forward slash, which GetFilesPath later splits
                    // on.
                    NewFile = System.DateTime.UtcNow.ToString("yyyyMMdd") + "/" + filename;
                }
            }
            //修改时没有上传新附件则保留原附件
            mod.MailTemp_File = (NewFile == "" && Request.QueryString["id"] != null) ? bll.GetModel(Int32.Parse(Request.QueryString["id"].ToString())).MailTemp_File : NewFile;
        }
        catch (System.Exception)
        {
        }
        // MailTemp_Date uses local time, while the upload folder above is named by the UTC day.
        mod.MailTemp_Date = DateTime.Now;
        mod.MailTemp_UserID = Int32.Parse(ds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
        if (Request.QueryString["id"] == null)
        {

            int N = bll.Add(mod);
            if (N > 0)
            {
                Response.Redirect("../Message.aspx?message=成功添加邮件模板!&z=yes&oldurl=mailtemp", false);
            }
            else
            {
                Response.Redirect("../Message.aspx?message=添加邮件模板失败!&z=no&oldurl=mailtemp", false);
            }
        }
        else
        {
            int sfid = Int32.Parse(Request.QueryString["id"].ToString());
            // An id of 0 saves nothing and does not redirect.
            if (sfid != 0)
            {
                oa_manage.Model.ES_MailTemp old = bll.GetModel(sfid);
                // The edit is refused when the template no longer exists or belongs to another
                // user, so a posted id cannot rewrite someone else's template.
                if (old == null || old.MailTemp_UserID != mod.MailTemp_UserID)
                {
                    Response.Redirect("../Message.aspx?message=修改邮件模板失败！&z=no&oldurl=mailtemp", false);
                    return;
                }
                mod.MailTemp_ID = Int32.Parse(Request.QueryString["id"].ToString());
                bool N = bll.Update(mod);
                if (N)
                {
                    Response.Redirect("../Message.aspx?message=成功修改邮件模板！&z=yes&oldurl=mailtemp", false);
                }
                else
                {
                    Response.Redirect("../Message.aspx?message=修改邮件模板失败！&z=no&oldurl=mailtemp", false);
                }
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Response.Redirect("mailtemplist.aspx");
    }

    public void BindInfo()
    {

        mod = new oa_manage.Model.ES_MailTemp();
        // An id that is not a number makes Int32.Parse throw here.
        mod = bll.GetModel(Int32.Parse(Request.QueryString["id"].ToString()));//获取信息
        DataSet ds = userbll.GetUserInfoByUserName(Session["username"].ToString());
        // A template owned by another user is not shown; the redirect is followed by return so the
        // controls are never filled with its content.
        if (mod.MailTemp_UserID != int.Parse(ds.Tables[0].Rows[0]["ManageUser_ID"].ToString()))
        {
            Response.Redirect("mailtemplist.aspx", false);
            return;
        }
        txt_title.Value = mod.MailTemp_Title.ToString();
        FCKeditor1.Value = mod.MailTemp_Count.ToString();
        showfile.Visible = true;
        // Shows the attachment link; the stored path is kept on save when no new file is uploaded.
        downloadfiles = GetFilesPath(mod.MailTemp_File.ToString());
    }


    /// <summary>
    /// Splits the stored path on '.' and, for every piece but the last, takes the part after '/' as
    /// the link text. For folder/report.pdf the pieces are folder/report and pdf, giving a link to
    /// ManageFile + folder/report.pdf labelled report. An empty path gives no pieces to loop over,
    /// so the field's current value is returned.
    /// </summary>
    public string GetFilesPath(string files)
    {
        string _filestr = files;
        string[] _fileall;
        _fileall = _filestr.Split('.');
        for (int j = 0; j < _fileall.Length - 1; j++)
        {
            string _reqFiles = (_fileall[j]).ToString();
            string[] eachfilepart;
            eachfilepart = _reqFiles.Split('/');
            string _fileName = eachfilepart[1];
            string filepaths = ManageFile + files;
            // Both href and text are HTML-encoded. Each pass overwrites downloadfiles, so only the
            // last piece's link is returned.
            downloadfiles = "<a href=\"" + HttpUtility.HtmlAttributeEncode(filepaths) + "\">" + HttpUtility.HtmlEncode(_fileName) + "</a>\r\n";
        }
        return downloadfiles;
    }
}
