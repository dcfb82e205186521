/*
 * Shows one trademark registration record for the signed-in manager and records its registration
 * number, status and scanned images. Page_Load binds the record named by the id query value
 * through BindInfo. BindInfo fills the labels, turns the stored count text into lines in TmCount,
 * and builds HTML rows in shagnbiaofile for images already received. On submit, btn_submit_Click
 * first updates the record's number and status. Only if that succeeds does it save each posted
 * image under a per-day folder below the ShangBiaoAcceptance path and add one received-file row
 * per image, keyed by the record's serial number. Every outcome is reported by redirecting to the
 * shared message page.
 */
using System; 
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using oa_manage.BLL;
using oa_manage.Model;

public partial class managecp_AddShangBiaoRegnum : System.Web.UI.Page
{
    /// <summary>
    /// HTML built by BindInfo: the record's count text split on the full-width comma, with a
    /// &lt;br&gt; after each part.
    /// </summary>
    public string TmCount = "";
    /// <summary>
    /// HTML table rows, one per received image with flag 1. Each row holds the image and a delete
    /// button that passes the row ID to the client function deltmimg.
    /// </summary>
    public string shagnbiaofile = "";
    /// <summary>
    /// Prefix from the Acceptance app setting, joined with the record's stored trademark file name
    /// to form the preview image URL.
    /// </summary>
    public string ManageFile = System.Configuration.ConfigurationManager.AppSettings["Acceptance"];
    /// <summary>
    /// Prefix from the ShangBiaoAcceptance app setting. It is mapped to the upload folder on disk,
    /// and it is put in front of stored paths such as yyyyMMdd/name when those paths are shown.
    /// </summary>
    public string ShangBiaoManageFile = System.Configuration.ConfigurationManager.AppSettings["ShangBiaoAcceptance"];
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    oa_manage.Model.ES_Company_Reginfo binmol = new oa_manage.Model.ES_Company_Reginfo();
    oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
    public int id;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Ties the submit button to the client function checktxt; when that function returns
        // false, no postback happens.
        btn_submit.Attributes.Add("onclick", "return checktxt();");
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            if (Request.QueryString["id"] != null)
            {
                // A non-numeric id throws here. An id of 0 skips binding, so the page stays empty.
                id = Convert.ToInt32(Request.QueryString["id"].ToString());
                if (id != 0)
                {
                    BindInfo(id);
                }
            }
        }
    }
    public void BindInfo(int id)
    {
        // The record is fetched by its id together with the current manager's ManageUser_ID from
        // the first row of the user lookup, so that lookup must return at least one row.
        DataSet userds = userbll.GetUserInfoByUserName(Session["username"].ToString());
        int userid = int.Parse(userds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
        binmol = new oa_manage.Model.ES_Company_Reginfo();
        binmol = bll.GetModel(id, userid);
        // GetModel may give null; then all labels stay empty and no images are listed.
        if (binmol != null)
        {
            zzqname.InnerText = binmol.ES_Reginfo_CompName.ToString();
            TmName.InnerText = binmol.ES_Reginfo_SoftName.ToString();
            TmType.InnerText = binmol.ES_Reginfo_Version.ToString();
            liushuihao.InnerText = binmol.ES_Reginfo_SerialNum.ToString();
            // The number, its input box and the status dropdown are filled only when a certificate
            // number exists. The dropdown item whose value equals ES_Reginfo_TestifyFlag is the
            // one selected.
            if (binmol.ES_Reginfo_CertificateNo != null)
            {
                zhucehao.InnerText = binmol.ES_Reginfo_CertificateNo.ToString();
                txt_tmnum.Value = binmol.ES_Reginfo_CertificateNo.ToString();
                zhuangtai.Items.FindByValue(binmol.ES_Reginfo_TestifyFlag.ToString()).Selected = true;
            }

            string shangbiaocount = binmol.ES_Reginfo_ShangBiaoCount.ToString();

            img_Tm.Visible = true;
            img_Tm.ImageUrl = ManageFile + binmol.ES_Reginfo_ShangBiaoFile.ToString();
            string tmcout = "";
            // Splits on the full-width comma '，', not the ASCII one. For example "A，B" becomes
            // "A<br>B<br>", and text without that comma gives one line.
            string[] tmc = shangbiaocount.Split('，');
            foreach (string t in tmc)
            {
                tmcout += t.ToString() + "<br>";
            }
            TmCount = tmcout;
            oa_manage.Model.ES_RegCont modreg = new oa_manage.Model.ES_RegCont();
            oa_manage.BLL.ES_RegCont bllreg = new oa_manage.BLL.ES_RegCont();
            // ES_Reginfo_RegType is converted to an int key to load the registration type whose
            // name goes into TmFlag.
            modreg = bllreg.GetModel(Convert.ToInt32(binmol.ES_Reginfo_RegType));
            TmFlag.InnerText = modreg.ES_RegCont_Name.ToString();
            oa_manage.BLL.ES_ShangBiao_ReciveFile bll = new oa_manage.BLL.ES_ShangBiao_ReciveFile();
            oa_manage.Model.ES_ShangBiao_ReciveFile mod = new oa_manage.Model.ES_ShangBiao_ReciveFile();
            // Single quotes in the serial number are doubled so it stays inside the SQL string
            // literal. Only rows with flag 1 are listed.
            DataSet ds_Time = bll.GetList(" ES_ShangBiao_ReciveFile_SerialNum='" + (binmol.ES_Reginfo_SerialNum == null ? null : binmol.ES_Reginfo_SerialNum.Replace("'", "''")) + "' and ES_ShangBiao_ReciveFile_Flag=1");
            if (ds_Time.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds_Time.Tables[0].Rows.Count; i++)
                {
                    string dosFilePath = ShangBiaoManageFile + ds_Time.Tables[0].Rows[i]["ES_ShangBiao_ReciveFile_Imgsrc"].ToString();
                    int idss = Convert.ToInt32(ds_Time.Tables[0].Rows[i]["ES_ShangBiao_ReciveFile_ID"]);
                    shagnbiaofile += "<tr><td width='11%' height='524'>商标收文：</td>";
                    // The image path is attribute-encoded before it is placed in src. The numeric
                    // row ID serves both as the img id and as the deltmimg argument.
                    shagnbiaofile += "<td width='25%' align='left' valign='middle'><img id='" + idss + "' src='" + HttpUtility.HtmlAttributeEncode(dosFilePath) + "' width='500' height='700'></td>";
                    shagnbiaofile += "<td width='64%' align='left' valign='middle'><input type='button' name='button' value='删除' onclick='deltmimg(" + idss + ")'></td></tr>";
                }
            }
        }
    }
    /// <summary>
    /// Saves the number and status first, then the uploads. The final redirect depends on
    /// yuzhishuju, which holds whatever value the file loop set last.
    /// </summary>
    protected void btn_submit_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        try
        {
            // Outcome for the redirect: 0 means failure. A positive return from dal.Add, or 2 for
            // an empty file slot, means success. Example: a single empty slot gives 2, which
            // produces the success message.
            int yuzhishuju = 0;
            // The id is read from the query again because the field is not kept across postbacks.
            // A missing id throws, and the catch block handles it.
            id = Convert.ToInt32(Request.QueryString["id"].ToString());
            DataSet userds = userbll.GetUserInfoByUserName(Session["username"].ToString());
            int userid = int.Parse(userds.Tables[0].Rows[0]["ManageUser_ID"].ToString());

            //1、修改商标订单状态
            bool flag = bll.UpdateShangBiaoInfo(id, userid, txt_tmnum.Value.Trim(), zhuangtai.Items[zhuangtai.SelectedIndex].Value);
            //2、提交影印件
            if (flag)
            {
                oa_manage.BLL.ES_ShangBiao_ReciveFile picbll = new oa_manage.BLL.ES_ShangBiao_ReciveFile();
                oa_manage.DAL.ES_ShangBiao_ReciveFile dal = new oa_manage.DAL.ES_ShangBiao_ReciveFile();
                // One model is reused for every file, and only ES_ShangBiao_ReciveFile_Imgsrc
                // changes between Add calls. The serial number is read back from the label that
                // BindInfo filled.
                oa_manage.Model.ES_ShangBiao_ReciveFile mod = new oa_manage.Model.ES_ShangBiao_ReciveFile();
                mod.ES_ShangBiao_ReciveFile_Count = "";
                mod.ES_ShangBiao_ReciveFile_Flag = 1;
                mod.ES_ShangBiao_ReciveFile_ReviewDate = DateTime.Now;
                mod.ES_ShangBiao_ReciveFile_ReviewUser = 1;
                mod.ES_ShangBiao_ReciveFile_SerialNum = liushuihao.InnerText;
                mod.ES_ShangBiao_ReciveFile_UpDate = DateTime.Now;
                mod.ES_ShangBiao_ReciveFile_UpUserName = userid;
                HttpFileCollection files = System.Web.HttpContext.Current.Request.Files;
                // Posted file inputs are handled in order. A file that fails a check ends the
                // loop, so the files after it are not saved.
                for (int i = 0; i < files.Count; i++)
                {
                    HttpPostedFile file = files[i];
                    string imgAfter = file.FileName;
                    if (imgAfter != "")
                    {
                        int fileSize = file.ContentLength;//得到文件大小
                        // 3072000 bytes is 3000 × 1024, the limit the alert calls 3Mb. A file of
                        // exactly that size is already refused.
                        if (fileSize >= 3072000)
                        {
                            HttpContext.Current.Response.Write("<script language=javascript>alert('上传的图片不能大于3Mb');window.location='" + Request.RawUrl + "'</script>");
                            // After break, yuzhishuju keeps whatever earlier files set, so one of
                            // the redirects below still runs after the alert script is written.
                            break;
                        }
                        // IsImageFile judges only the name's extension, not the file content.
                        if (!IsImageFile(imgAfter))
                        {
                            HttpContext.Current.Response.Write("<script language=javascript>alert('只能上传图片文件');window.location='" + Request.RawUrl + "'</script>");
                            break;
                        }
                        //文件保存目录路径
                        if (!Directory.Exists(System.Web.HttpContext.Current.Server.MapPath(ShangBiaoManageFile + DateTime.UtcNow.ToString("yyyyMMdd"))))
                        {
                            // Uploads go into one folder per UTC day, named yyyyMMdd under the
                            // mapped ShangBiaoAcceptance path, created on first use.
                            Directory.CreateDirectory(System.Web.HttpContext.Current.Server.MapPath(ShangBiaoManageFile + DateTime.UtcNow.ToString("yyyyMMdd")));
                        }
                        // Path.GetFileName removes any directory part sent with the client file
                        // name and keeps only the name.
                        String filename = Path.GetFileName(file.FileName);
                        if (filename != "")
                        {
                            String fn3 = Server.MapPath(ShangBiaoManageFile) + DateTime.UtcNow.ToString("yyyyMMdd") + "\\" + filename;
                            // If the name already exists in today's folder, a 32-digit hex GUID
                            // and an underscore are put in front. For example, photo.jpg becomes
                            // <guid>_photo.jpg, so the existing file is not overwritten.
                            if (File.Exists(fn3))
                            {
                                filename = Guid.NewGuid().ToString("N") + "_" + filename;
                                fn3 = Server.MapPath(ShangBiaoManageFile) + DateTime.UtcNow.ToString("yyyyMMdd") + "\\" + filename;
                            }
                            file.SaveAs(fn3);
                        }
                        if (Path.GetFileName(files[i].FileName) != "")
                        {
                            // The stored path is relative, yyyyMMdd/name with a forward slash.
                            // BindInfo puts ShangBiaoManageFile in front of it when showing it.
                            mod.ES_ShangBiao_ReciveFile_Imgsrc = DateTime.UtcNow.ToString("yyyyMMdd") + "/" + filename;
                            yuzhishuju = dal.Add(mod);
                        }
                    }
                    else
                    {
                        // An empty file slot sets 2, so a submit with no image still reports a
                        // successful add.
                        yuzhishuju = 2;
                    }
                }
                if (yuzhishuju > 0)
                {
                    // Redirect with false does not end the response, so no ThreadAbortException
                    // reaches the catch block.
                    Response.Redirect("../Message.aspx?message=成功添加商标收文信息!&z=yes&oldurl=money", false);
                }
                else
                {
                    Response.Redirect("../Message.aspx?message=添加商标收文信息失败!&z=yes", false);
                }
            }
            else
            {
                Response.Redirect("../Message.aspx?message=更新失败!&z=yes", false);
            }
        }
        catch (Exception)
        {
            // Any exception here, including a missing or non-numeric id, ends on the failure
            // message.
            Response.Redirect("../Message.aspx?message=添加商标收文信息失败!&z=yes", false);
        }

    }
    /// <summary>
    /// Lower-casing the extension lets names like PHOTO.JPG pass. A name without an extension gives
    /// an empty string and is refused.
    /// </summary>
    private static bool IsImageFile(string fileName)
    {
        string ext = (Path.GetExtension(fileName) ?? "").ToLowerInvariant();
        return ext == ".jpg" || ext == ".jpeg" || ext == ".png" || ext == ".gif" || ext == ".bmp";
    }
    protected void Button1_Click(object sender, EventArgs e)
    {

    }
}
