/*
 * Adds or edits an express waybill record and handles upload of its scanned image. Uploading is a
 * separate postback: btnUpFile_OnClick checks size and header bytes, saves a resized copy under a
 * year-month folder of the configured ExpressFile path, and stores the relative path in
 * oldimgpath. btn_submit_Click later reads that path, with the waybill number and type, into the
 * model. The id query parameter selects the mode: absent means insert, present means BindInfo
 * pre-fills the form on first load and submit updates that record. In both modes a number that
 * already exists in another record is rejected.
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
using System.IO;
using System.Drawing.Imaging;
using System.Drawing;
using System.Drawing.Drawing2D;
using Model = oa_manage.Model;
using BLL = oa_manage.BLL;
using oa_manage.DBUtility;

public partial class express_addexpresslist : System.Web.UI.Page
{
    /// <summary>
    /// Base folder for scan images, read from the ExpressFile app setting. It is used with
    /// Server.MapPath for saving and as the URL prefix for display.
    /// </summary>
    public string ManageFile = System.Configuration.ConfigurationManager.AppSettings["ExpressFile"];
    DataSet ds = new DataSet();
    BLL.ES_ManageUser userbll = new BLL.ES_ManageUser();
    /// <summary>
    /// 快递单号扫描件上传服务器路径
    /// </summary>
    public string expfileimg = "";
    public string id = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // The browser runs addok() before posting back; if it returns false the submit is
        // cancelled on the client.
        btn_submit.Attributes.Add("onclick", "return addok();");
        if (!IsPostBack)
        {
            if (Request.QueryString["id"] != null) BindInfo();
        }
    }
    protected void btn_submit_Click(object sender, EventArgs e)
    {
        Model.ES_Express_Information expressmodel = new Model.ES_Express_Information();
        BLL.ES_Express_Information expressbll = new BLL.ES_Express_Information();
        // With no logged-in user, the parent frame is sent to the login page and nothing is saved.
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        // The current user's ManageUser_ID is read from the first row of this lookup, so the
        // session user must exist in that table.
        DataSet usds = userbll.GetUserInfoByUserName(Session["username"].ToString());
        //添加快递信息
        if (Request.QueryString["id"] == null)
        {
            int exptype = Convert.ToInt32(typenum.Items[typenum.SelectedIndex].Value);
            string expnum = txt_cname.Value.Trim();
            // oldimgpath holds the relative path left by an earlier upload, or stays empty if no
            // scan was uploaded.
            string fileimg = oldimgpath.Text.ToString();
            expressmodel.Express_AddDate = DateTime.Now;
            expressmodel.Express_FileImg = fileimg;
            expressmodel.Express_Number = expnum;
            expressmodel.Express_ReviewFlag = 0;
            expressmodel.Express_Type = exptype;
            expressmodel.Express_UseFlag = 0;
            // New records start unused and unreviewed, with user id 1 and no review or edit user;
            // only the creating user comes from the session.
            expressmodel.Express_UserID = 1;
            expressmodel.Express_ReviewUser = 0;
            expressmodel.Express_MakeUser = 0;
            expressmodel.Express_AddUser = int.Parse((usds.Tables[0].Rows[0])["ManageUser_ID"].ToString());

            // Single quotes are doubled so the number stays inside the SQL string literal. Any
            // existing match blocks the insert.
            int reccount = expressbll.GetRecordCount(" Express_Number='" + expnum.Replace("'", "''") + "'");
            if (reccount > 0)
            {
                Response.Write("<script>alert('本快递单号已经存在，不能重复添加！');</script>");
                return;

            }

            int result = expressbll.Add(expressmodel);
            if (result > 0)
            {
                // Redirect with false does not end the response; the message page reads z=yes or
                // z=no to show success or failure.
                Response.Redirect("../Message.aspx?message=成功添加快递单号信息!&z=yes", false);
            }
            else
            {
                Response.Redirect("../Message.aspx?message=添加快递单号信息失败!&z=no", false);
            }


        }
        else
        {
            // Edit mode: the record id comes from the query string, and the editing user and time
            // are recorded.
            expressmodel.Express_ID = Convert.ToInt32(Request.QueryString["id"]);
            expressmodel.Express_Type =Convert.ToInt32(typenum.Items[typenum.SelectedIndex].Value);
            expressmodel.Express_MakeDate = DateTime.Now;
            expressmodel.Express_MakeUser = int.Parse((usds.Tables[0].Rows[0])["ManageUser_ID"].ToString());
            expressmodel.Express_Number = txt_cname.Value.Trim();
            // txt_expnum keeps the number loaded by BindInfo, so comparing it with the edited
            // txt_cname tells whether the number itself changed.
            expressmodel.Express_FileImg = "";
            //修改快递单号信息
            //根据原先信息，查询是修改快递扫描件信息还是修改快递单号信息
            if (txt_cname.Value.Trim() == txt_expnum.Text.Trim())
            {
                // The number is unchanged, so it is cleared in the model and only the image path
                // is set, and only if a file name is present in txtImgPath. The success message
                // names this a scan update.
                expressmodel.Express_Number = "";
                if (txtImgPath.Value != "")
                {
                    expressmodel.Express_FileImg = oldimgpath.Text;
                }
                bool result1 = expressbll.UpdatebyID(expressmodel);

                if (result1)
                {
                    Response.Redirect("../Message.aspx?message=成功修改快递单号扫描件!&z=yes", false);
                    return;
                }
                else
                {
                    Response.Redirect("../Message.aspx?message=修改快递单号扫描件失败!&z=no", false);
                    return;
                }
            }
            else
            {
                

                // Number changed: the image path is kept when txtImgPath is non-empty and cleared
                // otherwise.
                if (txtImgPath.Value == "")
                {
                    expressmodel.Express_FileImg = "";
                }
                else
                {
                    expressmodel.Express_FileImg = oldimgpath.Text;//获取到上传到服务器的文件路径

                }
                // The duplicate check runs only when the number changed, so a record never matches
                // its own unchanged number.
                int reccount = expressbll.GetRecordCount(" Express_Number='" + txt_cname.Value.Replace("'", "''") + "'");
                if (reccount > 0)
                {
                    Response.Write("<script>alert('本快递单号已经存在，不能重复添加！');</script>");
                    return;

                }

                bool result = expressbll.UpdatebyID(expressmodel);

                if (result)
                {
                    Response.Redirect("../Message.aspx?message=成功修改快递单号信息!&z=yes", false);
                    return;
                }
                else
                {
                    Response.Redirect("../Message.aspx?message=修改快递单号信息失败!&z=no", false);
                    return;
                }

               
            
            }
            
        }
       
    }
    
    protected void Button1_Click(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// 绑定信息
    /// </summary>
    public void BindInfo()
    {
        Model.ES_Express_Information expressmodel = new Model.ES_Express_Information();
        BLL.ES_Express_Information expressbll = new BLL.ES_Express_Information();

        expressmodel = expressbll.GetModel(int.Parse(Request.QueryString["id"].ToString()));

        // Both boxes get the stored number: txt_cname is editable and txt_expnum is the reference
        // copy used on submit.
        txt_cname.Value = expressmodel.Express_Number.Trim();
        txt_expnum.Text = expressmodel.Express_Number.Trim();
        // FindByValue returns null when the stored type has no list item, and setting Selected on
        // it then throws.
        typenum.Items.FindByValue(expressmodel.Express_Type.ToString()).Selected = true;
        oldimgpath.Text = expressmodel.Express_FileImg;
        // The stored relative path is appended to the configured base folder to form the display
        // URL.
        Image1.ImageUrl = ManageFile + expressmodel.Express_FileImg;
        int type = Convert.ToInt32(expressmodel.Express_Type);
        // Type 1 is shown at 800x600 and type 2 at 600x800; other types keep the control's default
        // size.
        if (type == 1)
        {
            Image1.Width = 800;
            Image1.Height = 600;
        }
        else if (type == 2)
        {
            Image1.Width = 600;
            Image1.Height = 800;
        }
    }
    protected void btnUpFile_OnClick(object sender, System.EventArgs e)
    {
        // An empty file name means no file was chosen, and an alert is written instead.
        if (FileUpload1.PostedFile.FileName != "")
        {
            //限制图片大小
            if (FileUpload1.PostedFile.ContentLength <= 2048000)
            {
                #region  图片格式限制
                // The upload must pass two checks: its first two bytes must match one of these
                // enum values, and its extension must be one of the listed ones.
                FileExtension[] fileEX ={ FileExtension.Gif, FileExtension.Jpg, FileExtension.Png };
                //检验文件扩展名
                if (FileValidation.IsAllowedExtension(FileUpload1, fileEX))
                {
                    #region  生成文件的名称
                    string fileName = (FileUpload1.PostedFile.FileName);//获取到文件在客户端的文件名
                    // The extension is the text from the last dot, lowercased; a name with no dot
                    // gives an empty extension and is rejected below.
                    int index = fileName.LastIndexOf(".", StringComparison.Ordinal);//文件名的开始位置
                    //利用substring()方法如该文件的名称。进而在服务端生成唯一的文件名称
                    string fileLast = index >= 0 ? fileName.Substring(index).ToLower() : string.Empty;
                    if (fileLast != ".jpg" && fileLast != ".jpeg" && fileLast != ".gif" && fileLast != ".png")
                    {
                        Response.Write("<script>alert('文件格式被禁止，只支持jpg、gif、png格式的图片')</script>");
                        return;
                    }
                    #endregion
                    #region  指定上存到服务器的路径
                    //获取到文件夹名称
                    string yearmonth = System.DateTime.Now.Year + "-" + System.DateTime.Now.Month + "/";
                    // Files go into a subfolder named year, hyphen, unpadded month and slash,
                    // created on first use.
                    string saveUrl = Server.MapPath((ManageFile)) + yearmonth;
                    if (!System.IO.Directory.Exists(saveUrl))
                    {
                        System.IO.Directory.CreateDirectory(saveUrl);
                    }
                    // The saved name is the current time to the second plus the original
                    // extension.
                    string newFileName = DateTime.Now.ToString("yyyyMMddHHmmss");
                    string newFile = saveUrl + newFileName + fileLast;

                    #endregion
                    #region  缩略图
                    // The stream can be read from its start here because IsAllowedExtension resets
                    // Position to 0 after reading the header.
                    System.IO.Stream streamReq = FileUpload1.PostedFile.InputStream;
                    System.Drawing.Image imgReq = System.Drawing.Image.FromStream(streamReq);
                    int sWidth = imgReq.Width;
                    int sHeight = imgReq.Height;
                    // The image is scaled to fit 500 wide (landscape or square) or 800 high
                    // (portrait), keeping its ratio and rounding down. For example, 1000x600
                    // becomes 500x300 and 600x1200 becomes 400x800. Smaller images are scaled up
                    // too.
                    int dWidth = 500;
                    int dHeight = 800;

                    if (sWidth >= sHeight)
                    {
                        dHeight = (int)Math.Floor(Convert.ToDouble(sHeight) * (Convert.ToDouble(dWidth) / Convert.ToDouble(sWidth)));
                    }
                    else
                    {
                        dWidth = (int)Math.Floor(Convert.ToDouble(sWidth) * (Convert.ToDouble(dHeight) / Convert.ToDouble(sHeight)));
                    }
                    Bitmap bmap = new Bitmap(dWidth, dHeight);
                    Graphics g = Graphics.FromImage(bmap);
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    // The canvas is cleared to transparent before drawing, so uncovered pixels
                    // stay clear in formats that keep alpha.
                    g.Clear(System.Drawing.Color.Transparent);
                    g.DrawImage(imgReq, new System.Drawing.Rectangle(0, 0, dWidth, dHeight), new Rectangle(0, 0, sWidth, sHeight), GraphicsUnit.Pixel);
                    try
                    {
                        // The resized bitmap is saved in the source image's format, whatever the
                        // file extension says.
                        bmap.Save(newFile, imgReq.RawFormat);
                        Image1.ImageUrl = ManageFile + yearmonth + newFileName + fileLast;
                        int exptype = Convert.ToInt32(typenum.Items[typenum.SelectedIndex].Value);
                        if (exptype == 1)
                        {
                            Image1.Width = 800;
                            Image1.Height = 600;
                        }
                        else if (exptype == 2)
                        {
                            Image1.Width = 600;
                            Image1.Height = 800;
                        }
                        // Only the path relative to ManageFile is kept in oldimgpath;
                        // btn_submit_Click reads it into Express_FileImg.
                        oldimgpath.Text = yearmonth + newFileName + fileLast;
                    }
                    catch (System.Exception ex)
                    {
                        // Save errors are rethrown with a message, and the finally block still
                        // disposes the source image, the graphics and the bitmap.
                        throw new System.Exception("发生错误，保存失败！", ex);
                    }
                    finally
                    {
                        imgReq.Dispose();
                        g.Dispose();
                        bmap.Dispose();
                    }
                    #endregion
                }
                else
                {
                    var str = string.Empty;
                    Response.Write("<script>alert('文件格式被禁止，只支持" + str + "格式的图片')</script>");
                    return;
                }
                #endregion
            }
            else
            {
                Response.Write("<script>alert('文件大了，请修改大小，勿超过2MB')</script>");
                return;
            }
        }
        else 
        {
            
            Response.Write("<script>alert('没有选择要上传的图片，请重新选择！')</script>");
        }
    }
    private class FileValidation
    {
        /// <summary>
        /// Reads the whole upload into memory, joins the decimal strings of its first two bytes,
        /// and compares the number with the allowed enum values. For example, bytes 12 and 34 give
        /// "1234", which becomes 1234.
        /// </summary>
        public static bool IsAllowedExtension(FileUpload fu, FileExtension[] fileEx)
        {
            //获取指定文件的字节长度.
            int fileLen = fu.PostedFile.ContentLength;
            //创建一个字节数组.
            byte[] imgArray = new byte[fileLen];
            //将文件放置指定的字节数组当中.
            fu.PostedFile.InputStream.Read(imgArray, 0, fileLen);
            // The stream is rewound so that later code reading the same upload starts from the
            // first byte.
            fu.PostedFile.InputStream.Position = 0;
            //创建一个内存流，该内存流基于字节数组而创建的.
            System.IO.MemoryStream ms = new System.IO.MemoryStream(imgArray);
            //创建一个二进制阅读器，该阅读器将基于这个内存流来读取数据.
            System.IO.BinaryReader br = new System.IO.BinaryReader(ms);
            //放置该文件的报头文件类型.
            string fileType = string.Empty;
            byte data;
            // A file shorter than two bytes makes ReadByte throw; the exception is swallowed and
            // the header string stays short or empty.
            try
            {
                //读出该文件的前两个字节的数，以此用来判断该文件的文件类型.
                data = br.ReadByte();
                fileType = data.ToString();
                data = br.ReadByte();
                fileType += data.ToString();
            }
            catch { }
            //关闭二进制阅读器.
            br.Close();
            //关闭内存流.
            ms.Close();
            // A failed parse leaves 0, which matches no allowed value, so the check returns false.
            int resultData = 0;
            //将读出的数据转换成整数.
            int.TryParse(fileType, out resultData);
            //遍历参数文件所允许的文件类型.
            foreach (FileExtension fe in fileEx)
            {
                //如果这些参数值与读出的数据相同，那么就返回True.
                if (resultData == (int)fe)
                {
                    return true;
                }
            }
            return false;
        }
    }
    //定义文件类型.
    private enum FileExtension
    {
        /// <summary>
        /// Each value is compared with the number built from a file's first two bytes in
        /// IsAllowedExtension.
        /// </summary>
        Jpg = 255216,
        Gif = 7173,
        Png = 13780
    }
}
