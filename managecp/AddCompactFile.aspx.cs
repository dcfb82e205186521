/*
 * Shows an existing contract's details and saves uploaded scan files for it. Page_Load adds a
 * client check to Button1 and sends a visitor with no session user to the login page. When the
 * query id is nonzero, it fills the public string fields through BindInfo. Button1_Click saves
 * each posted file under the configured folder and a per-day subfolder, adds one ES_Compact_File
 * row per saved file, and redirects to the message page with a success or failure text.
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
using oa_manage.DBUtility;
using oa_manage.BLL;
using oa_manage.Model;
public partial class managecp_AddCompactFile : System.Web.UI.Page
{
    /// <summary>
    /// Virtual root from the "Compact" app setting; it is passed to Server.MapPath, so it must be a
    /// path MapPath accepts.
    /// </summary>
    public string ManageFile = System.Configuration.ConfigurationManager.AppSettings["Compact"];
    /// <summary>
    /// Fixed when the page object is built and not zero padded, so month 3 and day 5 give
    /// "&lt;year&gt;-3-5".
    /// </summary>
    public string DatePath = DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString();
    private oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    public string dailicompname = "";
    public string signum = "";
    public string compname = "";
    public string remark = "";
    public string sernum = "";
    public string retdate = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        Button1.Attributes.Add("onclick", "return checktxt();");
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            if (Request.QueryString["id"] != null)
            {
                // A non-numeric id throws here; an id of 0 leaves every field empty.
                int id = Convert.ToInt32(Request.QueryString["id"].ToString());
                if (id != 0)
                {
                    BindInfo(id);
                }
            }
        }
    }
    public void BindInfo(int id)
    {
        oa_manage.BLL.ES_Compact etcom = new oa_manage.BLL.ES_Compact();
        DataSet ds = new DataSet();
        ds = etcom.GetModelByID(id);
        // Only the first row of the first table is read; each value is copied into a public string
        // field.
        if (ds.Tables.Count > 0)
        {
            dailicompname = ds.Tables[0].Rows[0]["Company_Name"].ToString();
            signum = ds.Tables[0].Rows[0]["ES_Compact_Amount"].ToString();
            compname = ds.Tables[0].Rows[0]["ES_Compact_CompName"].ToString();
            remark = ds.Tables[0].Rows[0]["ES_Compact_Remark"].ToString();
            sernum = ds.Tables[0].Rows[0]["ES_Compact_SerNum"].ToString();
            retdate = Convert.ToDateTime(ds.Tables[0].Rows[0]["ES_Compact_SignDate"]).ToString("yyyy-MM-dd");
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        // Holds the return value of the last Add only, so it alone decides which message is shown.
        int sum = 0;
        // Size limit in kilobytes: 500 * 1024 = 512000 bytes.
        int MaxSize = 500;
        if (Request.QueryString["id"] != null)
        {
            int id = Convert.ToInt32(Request.QueryString["id"].ToString());
            if (id != 0)
            {
                HttpFileCollection uploadFiles = System.Web.HttpContext.Current.Request.Files;
                string sea = "";
                try
                {
                    for (int i = 0; i < uploadFiles.Count; i++)
                    {
                        HttpPostedFile file = uploadFiles[i];
                        int fileSize = file.ContentLength;
                        // A file of 512000 bytes or more ends the whole loop, so files after it
                        // are not saved either.
                        if (fileSize >= MaxSize * 1024)
                        {
                            break;
                        }
                        else
                        {
                            if (!System.IO.Directory.Exists(HttpContext.Current.Server.MapPath(ManageFile + DatePath)))
                            {
                                System.IO.Directory.CreateDirectory(HttpContext.Current.Server.MapPath(ManageFile + DatePath));//不存在文件夹则创建文件夹
                            }
                            string filename = System.IO.Path.GetFileName(file.FileName);
                            // Files that StringHelper.IsServerExecutable flags are skipped without
                            // being saved or recorded.
                            if (StringHelper.IsServerExecutable(filename))
                            {
                                continue;
                            }
                            string Files = Server.MapPath(ManageFile) + DatePath + "\\" + filename;
                            // On a name clash, a 32-character GUID ("N" format) and an underscore
                            // are put in front of the original name.
                            if (System.IO.File.Exists(Files))       //同名文件已存在则另取文件名
                            {
                                filename = Guid.NewGuid().ToString("N") + "_" + filename;
                                Files = Server.MapPath(ManageFile) + DatePath + "\\" + filename;
                            }
                            file.SaveAs(Files);
                            // Stored path is relative to the configured root and uses a forward
                            // slash, e.g. "<DatePath>/scan.pdf".
                            sea = DatePath + "/" + filename + "";
                            oa_manage.BLL.ES_Compact_File bllrec = new oa_manage.BLL.ES_Compact_File();
                            oa_manage.Model.ES_Compact_File Model = new oa_manage.Model.ES_Compact_File();
                            Model.ES_Compact_File_CompactID = id;
                            Model.ES_Compact_File_Srcinfo = sea;
                            Model.ES_Compact_File_DateTime = System.DateTime.Now;
                            sum = bllrec.Add(Model);
                        }
                    }                   
                }
                catch (Exception)
                {
                }
            }

            // Any exception in the loop is swallowed, so sum keeps the result of the last Add made
            // before it. The false argument lets the request finish instead of ending it at once.
            if (sum > 0)
            {
                Response.Redirect("../Message.aspx?message=成功上传合同扫描件!&z=yes&oldurl=hetongfile", false);
            }
            else
            {
                Response.Redirect("../Message.aspx?message=上传合同扫描件失败!&z=yes&oldurl=hetongfile", false);
            }
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
    }
}
