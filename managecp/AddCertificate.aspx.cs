/*
 * Records a certificate number and uploaded scans for one registration record, which is chosen by
 * the "id" query-string value. On the first GET the page checks the session and shows the record
 * through BindInfo. The submit handler saves each posted file into a folder named after the UTC
 * date under the configured root. It then points the model at the saved files and rejects a
 * certificate number that another record already uses. Otherwise it updates the record through
 * UpdateCertificateFlag with flag 7 and redirects to the shared message page.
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
using oa_manage.Model;
using oa_manage.DBUtility;
using System.Data.SqlClient;
using System.Web.SessionState;
using System.IO;


public partial class managecp_AddCertificate : System.Web.UI.Page
{

    #region  加载事件和成员
    /// <summary>
    /// Filled from the query string only on the first request. On postback it keeps its default of
    /// 0, so the submit handler reads the query string again.
    /// </summary>
    public int id;
    /// <summary>
    /// Set only when BindInfo proposes a default number prefix; otherwise it stays empty.
    /// </summary>
    public string nowregnum = "";
    /// <summary>
    /// Virtual root taken from the appSettings key "Certificate". The same value serves as the
    /// physical save root (through MapPath) and as the prefix of the preview image URL, so stored
    /// file paths are relative to it.
    /// </summary>
    public string ManageFile = System.Configuration.ConfigurationManager.AppSettings["Certificate"];
    protected void Page_Load(object sender, EventArgs e)
    {
        // The postback happens only when the client-side checktxt() returns true.
        btn_submit.Attributes.Add("onclick", "return checktxt();");

        // The session check and binding run only on the first GET; btn_submit_Click repeats the
        // session check for postbacks.
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            } 
            if (Request.QueryString["id"]!=null)
            {
                // Convert.ToInt32 throws on a non-numeric id.
                id = Convert.ToInt32(Request.QueryString["id"].ToString());
                // An id of 0 leaves the form unbound.
                if (id != 0)
                {
                    BindInfo(id);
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
        oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
        oa_manage.Model.ES_Company_Reginfo mod = new oa_manage.Model.ES_Company_Reginfo();
        mod.ES_Reginfo_CertificateNo=txt_regnum.Text.Trim();
        mod.ES_Reginfo_TestifyFlag = 7;
        // Taken from the query string again because the id field is not kept across postbacks.
        mod.ES_Reginfo_ID = Convert.ToInt32(Request.QueryString["id"].ToString());
        HttpFileCollection files = HttpContext.Current.Request.Files;
        try
        {
            // Files are told apart by their position: index 0 becomes the certificate scan and
            // index 1 the sample file. File inputs left empty are skipped.
            for (int i = 0; i < files.Count; i++)
            {
                HttpPostedFile file = files[i];
                string fileName = file.FileName;
                if (fileName != null && fileName != "")
                {
                    int fileSize = file.ContentLength;
                    // The limit is 3072000 bytes, so a file of exactly that size is rejected. The
                    // return ends the whole submit, but files saved in earlier iterations stay on
                    // disk.
                    if (fileSize >= 3072000)
                    {
                        HttpContext.Current.Response.Write("<script language=javascript>alert('上传的图片不能大于3Mb');window.location='" + Request.RawUrl + "'</script>");
                        return;
                    }
                    // Files are grouped into one folder per UTC day, named in eight-digit yyyyMMdd
                    // form.
                    if (!Directory.Exists(HttpContext.Current.Server.MapPath(ManageFile + System.DateTime.UtcNow.ToString("yyyyMMdd"))))
                    {
                        Directory.CreateDirectory(HttpContext.Current.Server.MapPath(ManageFile + System.DateTime.UtcNow.ToString("yyyyMMdd")));
                    }

                    // GetFileName keeps only the last path segment of the client-supplied name.
                    string FileName = System.IO.Path.GetFileName(file.FileName);

                    if (FileName != "")
                    {
                        string newPath = Server.MapPath(ManageFile) + System.DateTime.UtcNow.ToString("yyyyMMdd") + "\\" + FileName;

                        // On a name clash the file gets a 32-hex-digit GUID ("N" format) and "_"
                        // as a prefix. The new name is not checked again.
                        if (System.IO.File.Exists(newPath))
                        {
                            FileName = Guid.NewGuid().ToString("N") + "_" + FileName;
                            newPath = Server.MapPath(ManageFile) + System.DateTime.UtcNow.ToString("yyyyMMdd") + "\\" + FileName;
                        }
                        file.SaveAs(newPath);
                    }
                    // The stored value is "date folder/file name", relative to ManageFile, which
                    // BindInfo puts in front of it for the preview.
                    if (i == 0 && FileName != "")
                        mod.ES_Reginfo_Certificate_Scanning = System.DateTime.UtcNow.ToString("yyyyMMdd") + "/" + FileName;
                    // Trace: with one posted file, iteration 0 sets the scan and, through the else
                    // branch, an empty sample. With two files the sample is set at i == 1. If the
                    // second input is empty, that iteration is skipped and the sample keeps the
                    // model's default.
                    if (i == 1 && FileName != "")
                    {
                        mod.ES_Reginfo_SampleFile = System.DateTime.UtcNow.ToString("yyyyMMdd") + "/" + FileName;
                    }
                    else if (files.Count <= 1)
                    {
                        mod.ES_Reginfo_SampleFile="";
                    }

                }
            }

            // Looks for other records with the same number and leaves out this id. Single quotes
            // are doubled, so O'Neil is sent as O''Neil.
            DataSet ds = bll.GetList("ES_Reginfo_CertificateNo='" + txt_regnum.Text.Trim().Replace("'", "''") + "' and ES_Reginfo_ID<>" + mod.ES_Reginfo_ID);
            // A duplicate only shows an alert. The record is not updated, and any files already
            // saved remain.
            if (ds.Tables[0].Rows.Count > 0)
            {
                Response.Write("<script>alert('证书号存在，请重新填写再提交！！！');</script>");
            }
            else
            {
                bool flag = bll.UpdateCertificateFlag(mod);
                if (flag)
                {
                    // Passing false for endResponse keeps Redirect from ending the request with a
                    // ThreadAbortException, which the catch below would otherwise intercept.
                    Response.Redirect("../Message.aspx?message=更新证书扫描件成功！！！!&z=yes&oldurl=zhengshu", false);
                }
                else
                {
                    Response.Redirect("../Message.aspx?message=更新证书扫描件失败!!!&z=no&oldurl=zhengshu", false);
                }
            }
        }
        catch(Exception ex)
        {
            // The exception text goes straight into the alert script.
            string kkkmessage = ex.Message;
            Response.Write("<script>alert('" + kkkmessage + "');</script>");
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        // Returns to the list page.
        Response.Redirect("../managecp/CompSoftInfoList.aspx");
    }


    /// <summary>
    /// Loads the record, shows its owner and name, and picks labels by type. Types 1 and 9 are
    /// software and type 2 is works; both either show the existing number with its scan preview or
    /// propose a default prefix. All other types only set the label and return, leaving the number
    /// box and preview untouched.
    /// </summary>
    public void BindInfo(int id)
    {
        oa_manage.Model.ES_Company_Reginfo mod = new oa_manage.Model.ES_Company_Reginfo();
        oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
        mod = bll.GetModel(id);
        zzqname.InnerText = mod.ES_Reginfo_CompName.ToString();
        sname.InnerText = mod.ES_Reginfo_SoftName.ToString();
        if (mod.ES_Reginfo_Type == 1 || mod.ES_Reginfo_Type == 9)
        {
            nametype.InnerText = "软件名称";
            if (mod.ES_Reginfo_CertificateNo!="")
            {
                txt_regnum.Text = mod.ES_Reginfo_CertificateNo.ToString().Trim();
                preview.Src = ManageFile + mod.ES_Reginfo_Certificate_Scanning;
            }
            else
            {
                // The default is the four-digit local year followed by "SR", left for the user to
                // complete.
                txt_regnum.Text = "" + DateTime.Now.Year.ToString() + "SR";
                nowregnum = txt_regnum.Text;
            }
        }
        else if(mod.ES_Reginfo_Type == 2)
        {
            nametype.InnerText = "作品名称";
            if (mod.ES_Reginfo_CertificateNo != "")
            {
                txt_regnum.Text = mod.ES_Reginfo_CertificateNo.ToString().Trim();
                preview.Src = ManageFile + mod.ES_Reginfo_Certificate_Scanning;
            }
            else
            {
                // The default has the form 国作登字-<local year>-F-00, left for the user to complete.
                txt_regnum.Text = "国作登字-" + DateTime.Now.Year.ToString() + "-F-00";
                nowregnum = txt_regnum.Text;
            }
        }
        else if (mod.ES_Reginfo_Type == 3)
        {
            // Types 3 and 4 and the final else branch set only the label.
            nametype.InnerText = "商标名称";
            return;
        }
        else if (mod.ES_Reginfo_Type == 4)
        {
            nametype.InnerText = "专利名称";
            return;
        }
        else
        {
            nametype.InnerText = "其他认证名称";
            return;
        }
    }

    #endregion

}
